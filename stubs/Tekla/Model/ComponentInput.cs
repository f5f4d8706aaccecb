// Stand-in for the host CAD program's API: the inputs handed to a component, in order.
namespace Tekla.Structures.Model
{
    using System.Collections;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using Tekla.Structures.Geometry3d;
    using Tekla.Structures.Host;

    /// <summary>Kept in the component's record as `Input="object:5|point:x,y,z|points:x,y,z;x,y,z|polygon:...|objects:1,2"` (global).</summary>
    public class ComponentInput : IEnumerable
    {
        internal readonly List<InputItem> Items = new List<InputItem>();

        public bool AddInputObject(ModelObject obj) { if (obj == null) return false; Items.Add(new InputItem(InputItem.InputTypeEnum.INPUT_1_OBJECT, obj)); return true; }

        internal bool AddInputObjects(ArrayList objects) { if (objects == null) return false; Items.Add(new InputItem(InputItem.InputTypeEnum.INPUT_N_OBJECTS, new ArrayList(objects))); return true; }

        public bool AddOneInputPosition(Point point) { if (point == null) return false; Items.Add(new InputItem(InputItem.InputTypeEnum.INPUT_1_POINT, new Point(point))); return true; }

        public bool AddInputPolygon(Polygon polygon)
        {
            if (polygon == null) return false;
            Items.Add(new InputItem(InputItem.InputTypeEnum.INPUT_POLYGON, new ArrayList(polygon.Points.Cast<Point>().Select(p => new Point(p)).ToList())));
            return true;
        }

        public IEnumerator GetEnumerator() { return Items.GetEnumerator(); }

        internal string ToText(Frame plane)
        {
            return string.Join("|", Items.Select(i =>
            {
                var d = i.GetData();
                switch (i.GetInputType())
                {
                    case InputItem.InputTypeEnum.INPUT_1_OBJECT: return "object:" + ((ModelObject)d).Identifier.ID.ToString(CultureInfo.InvariantCulture);
                    case InputItem.InputTypeEnum.INPUT_N_OBJECTS: return "objects:" + ModelStore.IdText(((ArrayList)d).OfType<ModelObject>().Select(o => o.Identifier.ID));
                    case InputItem.InputTypeEnum.INPUT_1_POINT: return "point:" + HostRecord.Format(plane.ToGlobal((Point)d));
                    case InputItem.InputTypeEnum.INPUT_2_POINTS: return "points:" + string.Join(";", ((ArrayList)d).Cast<Point>().Select(p => HostRecord.Format(plane.ToGlobal(p))));
                    default: return "polygon:" + string.Join(";", ((ArrayList)d).Cast<Point>().Select(p => HostRecord.Format(plane.ToGlobal(p))));
                }
            }));
        }

        internal static ComponentInput Parse(string text, ModelStore s)
        {
            var input = new ComponentInput();
            var plane = s.Plane;
            foreach (var item in (text ?? "").Split('|'))
            {
                int c = item.IndexOf(':');
                if (c < 0) continue;
                string kind = item.Substring(0, c), v = item.Substring(c + 1);
                var pts = v.Split(';').Where(x => x.Trim().Length > 0);
                switch (kind)
                {
                    case "object": { var o = s.Load(ModelStore.Ids(v).FirstOrDefault()); if (o != null) input.AddInputObject(o); break; }
                    case "objects": input.AddInputObjects(s.LoadAll(v)); break;
                    case "point": input.AddOneInputPosition(plane.ToLocal(HostRecord.ParsePoint(v))); break;
                    case "points": input.Items.Add(new InputItem(InputItem.InputTypeEnum.INPUT_2_POINTS, new ArrayList(pts.Select(p => plane.ToLocal(HostRecord.ParsePoint(p))).ToList()))); break;
                    case "polygon": input.Items.Add(new InputItem(InputItem.InputTypeEnum.INPUT_POLYGON, new ArrayList(pts.Select(p => plane.ToLocal(HostRecord.ParsePoint(p))).ToList()))); break;
                }
            }
            return input;
        }
    }
}
