// Stand-in for the host CAD program's API: a model view (`ModelView id=1 name=3d visible=true workarea=x,y,z;x,y,z depthup=.. depthdown=..`).
namespace Tekla.Structures.Model.UI
{
    using System.Collections.Generic;
    using System.Linq;
    using Tekla.Structures.Geometry3d;
    using Tekla.Structures.Host;

    public class View
    {
        public Identifier Identifier { get; set; } = new Identifier();
        public string Name { get; set; } = "";
        public AABB WorkArea { get; set; } = new AABB();
        public double ViewDepthUp { get; set; }
        public double ViewDepthDown { get; set; }
        internal bool Visible;

        /// <summary>The model views of the model file (kept as side "modelviews", written back on save).</summary>
        internal static List<HostRecord> Records
        {
            get
            {
                return ModelFile.Current.Side("modelviews", f =>
                {
                    var list = f.Records.Where(r => r.Type == "ModelView").ToList();
                    f.Savers.Add(file => file.Replace(new[] { "ModelView" }, list));
                    return list;
                });
            }
        }

        internal static View From(HostRecord r)
        {
            var v = new View { Identifier = new Identifier(r.GetInt("id", 0)), Name = r.Get("name", ""), Visible = r.Get("visible", "true") != "false" };
            var box = r.GetPoints("workarea");
            if (box.Count == 2) v.WorkArea = new AABB(box[0], box[1]);
            v.ViewDepthUp = r.GetDouble("depthup", 0);
            v.ViewDepthDown = r.GetDouble("depthdown", 0);
            return v;
        }

        internal HostRecord Record { get { return Records.FirstOrDefault(r => r.GetInt("id", 0) == Identifier.ID); } }

        public bool IsVisible() { return Visible; }

        /// <summary>
        /// A view the named macro opens: a run of it shows the first hidden view whose line names it
        /// (`ModelView id=2 visible=false macro=NAME`), as the host's macro would open a new view.
        /// </summary>
        internal static void OpenedBy(string macro)
        {
            var r = Records.FirstOrDefault(v => v["macro"] == macro && v.Get("visible", "true") == "false");
            if (r != null) r["visible"] = "true";
        }

        public bool Select()
        {
            var r = Record;
            if (r == null) return false;
            var v = From(r);
            Name = v.Name; WorkArea = v.WorkArea; ViewDepthUp = v.ViewDepthUp; ViewDepthDown = v.ViewDepthDown; Visible = v.Visible;
            return true;
        }

        public bool Modify()
        {
            var r = Record;
            if (r == null) return false;
            r["name"] = Name;
            if (WorkArea != null) r.Set("workarea", new[] { WorkArea.MinPoint, WorkArea.MaxPoint });
            r.Set("depthup", ViewDepthUp);
            r.Set("depthdown", ViewDepthDown);
            return true;
        }

        public bool Delete()
        {
            var r = Record;
            if (r == null) return false;
            Records.Remove(r);
            Visible = false;
            return true;
        }
    }
}
