// Stand-in for the host CAD program's API: the user's picks in the model, taken in order from the model file's Pick lines.
namespace Tekla.Structures.Model.UI
{
    using System;
    using System.Collections;
    using System.Linq;
    using Tekla.Structures.Geometry3d;
    using Tekla.Structures.Host;

    /// <summary>
    /// `Pick object=ID`, `Pick objects=ID,ID`, `Pick point=x,y,z`, `Pick points=x,y,z;x,y,z` (global; returned in the
    /// current work plane). No pick left, or `Pick cancel`, is the user's interrupt: an ApplicationException.
    /// </summary>
    public class Picker
    {
        public enum PickObjectEnum { PICK_ONE_OBJECT, PICK_ONE_PART, PICK_ONE_WELD, PICK_ONE_BOLTGROUP, PICK_ONE_REINFORCEMENT }
        public enum PickObjectsEnum { PICK_N_OBJECTS, PICK_N_PARTS, PICK_N_WELDS, PICK_N_BOLTGROUPS, PICK_N_REINFORCEMENTS }
        public enum PickPointEnum { PICK_ONE_POINT, PICK_TWO_POINTS, PICK_POLYGON, PICK_LINE }

        static HostRecord Next(string prompt)
        {
            var r = Picks.Next(prompt);
            if (r == null) throw new ApplicationException("User interrupt");
            return r;
        }

        static Point Local(Point p) { return ModelStore.Current.Plane.ToLocal(p); }

        static ArrayList PointsOf(HostRecord r)
        {
            var list = new ArrayList();
            if (r.Has("points")) foreach (var p in r.GetPoints("points")) list.Add(Local(p));
            else if (r.Has("point")) list.Add(Local(r.GetPoint("point")));
            return list;
        }

        public ModelObject PickObject(PickObjectEnum type) { return PickObject(type, null); }

        public ModelObject PickObject(PickObjectEnum type, string prompt)
        {
            var r = Next(prompt);
            var o = ModelStore.Current.Load(ModelStore.Ids(r["object"] ?? r["objects"]).FirstOrDefault());
            if (o == null) throw new ApplicationException("User interrupt");
            return o;
        }

        public ModelObjectEnumerator PickObjects(PickObjectsEnum type) { return PickObjects(type, null); }

        public ModelObjectEnumerator PickObjects(PickObjectsEnum type, string prompt)
        {
            var r = Next(prompt);
            return new ModelObjectEnumerator(ModelStore.Ids(r["objects"] ?? r["object"]));
        }

        public Point PickPoint() { return PickPoint(null); }

        public Point PickPoint(string prompt)
        {
            var pts = PointsOf(Next(prompt));
            if (pts.Count == 0) throw new ApplicationException("User interrupt");
            return (Point)pts[0];
        }

        public ArrayList PickPoints(PickPointEnum type) { return PickPoints(type, null); }

        /// <summary>Two points (or a line) from one `points=` line or two `point=` lines; a polygon from one `points=` line.</summary>
        public ArrayList PickPoints(PickPointEnum type, string prompt)
        {
            var pts = PointsOf(Next(prompt));
            int need = type == PickPointEnum.PICK_ONE_POINT ? 1 : type == PickPointEnum.PICK_POLYGON ? 3 : 2;
            while (pts.Count < need && type != PickPointEnum.PICK_POLYGON) pts.AddRange(PointsOf(Next(prompt)));
            if (pts.Count < need) throw new ApplicationException("User interrupt");
            return pts;
        }

        public ArrayList PickLine() { return PickPoints(PickPointEnum.PICK_LINE, null); }

        public ArrayList PickLine(string prompt) { return PickPoints(PickPointEnum.PICK_LINE, prompt); }
    }
}
