// Stand-in for the host CAD program's API: a seam along two input positions between a primary and secondary parts.
namespace Tekla.Structures.Model
{
    using System.Collections;
    using System.Linq;
    using Tekla.Structures.Geometry3d;
    using Tekla.Structures.Host;

    /// <summary>Kept with `Primary=ID Secondaries=ID,ID InputPositions=x,y,z;x,y,z`.</summary>
    public class Seam : BaseComponent
    {
        public Vector UpVector { get; set; } = new Vector();
        public AutoDirectionTypeEnum AutoDirectionType { get; set; } = AutoDirectionTypeEnum.AUTODIR_NA;
        public bool AutoPosition { get; set; }

        ModelObject primary;
        ArrayList secondaries = new ArrayList();
        Point start, end;

        public bool SetPrimaryObject(ModelObject obj) { primary = obj; return obj != null; }
        public bool SetSecondaryObject(ModelObject obj) { if (obj == null) return false; secondaries = new ArrayList { obj }; return true; }
        public bool SetInputPositions(Point startPoint, Point endPoint)
        {
            if (startPoint == null || endPoint == null) return false;
            start = new Point(startPoint); end = new Point(endPoint); return true;
        }

        internal override bool CanInsert(ModelStore s) { return primary != null && primary.Record != null; }

        internal override void WriteTo(ModelStore s, HostRecord r)
        {
            base.WriteTo(s, r);
            r["Primary"] = primary != null && primary.Identifier.ID > 0 ? primary.Identifier.ID.ToString() : null;
            ModelStore.SetIds(r, "Secondaries", secondaries);
            if (start != null) r.Set("InputPositions", new[] { s.Plane.ToGlobal(start), s.Plane.ToGlobal(end) });
        }

        internal override void ReadFrom(ModelStore s, HostRecord r)
        {
            base.ReadFrom(s, r);
            primary = s.Load(ModelStore.Ids(RecordMapper.Get(r, "Primary")).FirstOrDefault());
            secondaries = s.LoadAll(RecordMapper.Get(r, "Secondaries"));
            var k = RecordMapper.Find(r, "InputPositions");
            var pts = k == null ? null : r.GetPoints(k);
            if (pts != null && pts.Count == 2) { start = s.Plane.ToLocal(pts[0]); end = s.Plane.ToLocal(pts[1]); }
        }
    }
}
