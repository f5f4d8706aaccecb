// Stand-in for the host CAD program: the drawings database, held in memory and kept as records of the model file.
namespace Tekla.Structures.Host
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Tekla.Structures.Drawing;

    /// <summary>
    /// The drawings, views and drawing objects of the open model file, one record each (see drawingfile-format.md):
    /// `Drawing id=.. type=Assembly ...`, `View id=.. drawing=..`, `DrawingPart id=.. view=.. model=..`, `DrawingText ...`,
    /// `DimensionSet ...`; the drawing selection comes from `Selected drawingobject=..` and `Selected drawing=..` lines.
    /// Objects in the parts' hands are copies: Insert/Modify write them here, Select reads them. Kept as side "drawing"
    /// of the model file; saving the file writes the records back.
    /// </summary>
    public class DrawingStore
    {
        public static DrawingStore Current { get { return ModelFile.Current.Side("drawing", f => new DrawingStore(f)); } }

        static Dictionary<string, Type> types;

        /// <summary>Record type of each drawing object class: `View`, `DimensionSet` (straight dimension set), `DrawingReinforcement`, else `Drawing` + class name.</summary>
        public static string RecordType(Type t)
        {
            if (t == typeof(View)) return "View";
            if (t == typeof(StraightDimensionSet)) return "DimensionSet";
            if (t == typeof(ReinforcementBase)) return "DrawingReinforcement";
            return "Drawing" + t.Name;
        }

        /// <summary>Drawing object classes by record type.</summary>
        public static Dictionary<string, Type> Types
        {
            get
            {
                if (types == null)
                    types = typeof(DrawingObject).Assembly.GetTypes()
                        .Where(t => typeof(DrawingObject).IsAssignableFrom(t) && !t.IsAbstract && t.Namespace == typeof(DrawingObject).Namespace && t != typeof(ContainerView))
                        .ToDictionary(RecordType, t => t);
                return types;
            }
        }

        public static bool IsStoreRecord(string type) { return type == "Drawing" || Types.ContainsKey(type); }

        public readonly ModelFile File;
        /// <summary>All drawing, view and object records in file order.</summary>
        public readonly List<HostRecord> Records = new List<HostRecord>();
        public readonly List<int> SelectedObjects = new List<int>();
        public readonly List<int> SelectedDrawings = new List<int>();
        public readonly List<int> Inserted = new List<int>();
        public readonly List<int> Modified = new List<int>();
        public readonly List<HostRecord> Deleted = new List<HostRecord>();
        /// <summary>The open (active) drawing's id, 0 when none is open.</summary>
        public int Active;
        public int Commits;

        readonly Dictionary<int, HostRecord> byId = new Dictionary<int, HostRecord>();
        int nextId = 1;

        public DrawingStore(ModelFile file)
        {
            File = file;
            // The model store rewrites all `Selected` lines when saved: make it first so the drawing selection is written after it.
            var model = ModelStore.Current;
            var fresh = new List<HostRecord>();
            foreach (var r in file.Records)
            {
                if (r.Type == "Selected")
                {
                    SelectedObjects.AddRange(ModelStore.Ids(r["drawingobject"]));
                    SelectedDrawings.AddRange(ModelStore.Ids(r["drawing"]));
                    continue;
                }
                if (!IsStoreRecord(r.Type)) continue;
                Records.Add(r);
                int id = r.GetInt("id", 0);
                if (id > 0 && !byId.ContainsKey(id)) { byId[id] = r; nextId = Math.Max(nextId, id + 1); }
                else fresh.Add(r);
                if (r.Type == "Drawing" && Active == 0 && r.GetInt("active", 0) == 1) Active = id;
            }
            foreach (var r in fresh) { ModelStore.SetId(r, nextId); byId[nextId++] = r; }
            file.Savers.Add(Save);
        }

        void Save(ModelFile file)
        {
            foreach (var d in Records.Where(r => r.Type == "Drawing")) d["active"] = IdOf(d) == Active ? "1" : null;
            file.Replace(new[] { "Drawing" }.Concat(Types.Keys), Records.ToList());
            file.Records.RemoveAll(r => r.Type == "Selected" && (r.Has("drawingobject") || r.Has("drawing")));
            if (SelectedObjects.Count > 0) { var s = new HostRecord("Selected"); s["drawingobject"] = ModelStore.IdText(SelectedObjects); file.Records.Add(s); }
            if (SelectedDrawings.Count > 0) { var s = new HostRecord("Selected"); s["drawing"] = ModelStore.IdText(SelectedDrawings); file.Records.Add(s); }
        }

        public static int IdOf(HostRecord r) { return r.GetInt("id", 0); }

        public HostRecord this[int id] { get { HostRecord r; return byId.TryGetValue(id, out r) ? r : null; } }

        /// <summary>The container of an object record: its view (or sheet, the drawing's id); for a view, its drawing.</summary>
        public static int ParentOf(HostRecord r) { return r.Type == "View" ? r.GetInt("drawing", 0) : r.GetInt("view", 0); }

        /// <summary>The drawing an object record belongs to.</summary>
        public int DrawingOf(HostRecord r)
        {
            for (int i = 0; r != null && i < 10; i++)
            {
                if (r.Type == "Drawing") return IdOf(r);
                if (r.Type == "View") return r.GetInt("drawing", 0);
                r = this[ParentOf(r)];
            }
            return 0;
        }

        public IEnumerable<HostRecord> Drawings { get { return Records.Where(r => r.Type == "Drawing").ToList(); } }

        /// <summary>Records held directly by the container (a view, a dimension set, or a drawing's sheet).</summary>
        public List<HostRecord> Children(int container)
        {
            var c = this[container];
            if (c != null && c.Type == "Drawing")
                return Records.Where(r => r.Type != "Drawing" && ParentOf(r) == container).ToList();
            return Records.Where(r => r.Type != "Drawing" && r.Type != "View" && r.GetInt("view", 0) == container).ToList();
        }

        /// <summary>Everything inside the container, nested views' objects included.</summary>
        public List<HostRecord> AllChildren(int container)
        {
            var list = new List<HostRecord>();
            foreach (var r in Children(container))
            {
                list.Add(r);
                if (IdOf(r) != container) list.AddRange(AllChildren(IdOf(r)));
            }
            return list;
        }

        public HostRecord Add(HostRecord r)
        {
            int id = nextId++;
            ModelStore.SetId(r, id);
            Records.Add(r);
            byId[id] = r;
            Inserted.Add(id);
            return r;
        }

        public void Touch(int id)
        {
            if (!Inserted.Contains(id) && !Modified.Contains(id) && byId.ContainsKey(id)) Modified.Add(id);
        }

        /// <summary>Removes the record and everything it holds.</summary>
        public void Remove(int id)
        {
            HostRecord r;
            if (!byId.TryGetValue(id, out r)) return;
            foreach (var c in Children(id)) Remove(IdOf(c));
            byId.Remove(id);
            Records.Remove(r);
            SelectedObjects.Remove(id);
            SelectedDrawings.Remove(id);
            Modified.Remove(id);
            if (Active == id) Active = 0;
            if (!Inserted.Remove(id)) Deleted.Add(r);
        }

        /// <summary>A new API object read from the record, or null.</summary>
        public DatabaseObject Load(int id) { var r = this[id]; return r == null ? null : Load(r); }

        public DatabaseObject Load(HostRecord r)
        {
            if (r.Type == "Drawing") return Tekla.Structures.Drawing.Drawing.FromRecord(r);
            Type t;
            if (!Types.TryGetValue(r.Type, out t)) return null;
            var o = (DrawingObject)Activator.CreateInstance(t, true);
            o.Load(r);
            return o;
        }

        /// <summary>What was inserted, modified and deleted since the file was loaded, one line each.</summary>
        public List<string> Changes()
        {
            var lines = new List<string>();
            lines.AddRange(Inserted.Select(id => "inserted " + this[id]));
            lines.AddRange(Modified.Select(id => "modified " + this[id]));
            lines.AddRange(Deleted.Select(r => "deleted " + r));
            return lines;
        }

        /// <summary>The records of the objects inserted since loading (all views, or one view or sheet), one line each.</summary>
        public List<string> Describe() { return Inserted.Select(id => this[id].ToString()).ToList(); }

        public List<string> Describe(int view)
        {
            return Inserted.Select(id => this[id]).Where(r => r.Type != "Drawing" && ParentOf(r) == view).Select(r => r.ToString()).ToList();
        }
    }
}
