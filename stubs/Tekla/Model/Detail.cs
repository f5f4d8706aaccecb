// Stand-in for the host CAD program's API: a detail on a primary part at a reference point.
namespace Tekla.Structures.Model
{
    using System.Linq;
    using Tekla.Structures.Geometry3d;
    using Tekla.Structures.Host;

    /// <summary>Kept with `Primary=ID ReferencePoint=x,y,z`.</summary>
    public class Detail : BaseComponent
    {
        public Vector UpVector { get; set; } = new Vector();
        public PositionTypeEnum PositionType { get; set; } = PositionTypeEnum.MIDDLE_PLANE;
        public AutoDirectionTypeEnum AutoDirectionType { get; set; } = AutoDirectionTypeEnum.AUTODIR_NA;

        ModelObject primary;
        Point reference;

        public bool SetPrimaryObject(ModelObject obj) { primary = obj; return obj != null; }
        public bool SetReferencePoint(Point point) { reference = point == null ? null : new Point(point); return point != null; }

        internal override bool CanInsert(ModelStore s) { return primary != null && primary.Record != null && reference != null; }

        internal override void WriteTo(ModelStore s, HostRecord r)
        {
            base.WriteTo(s, r);
            r["Primary"] = primary != null && primary.Identifier.ID > 0 ? primary.Identifier.ID.ToString() : null;
            r.Set("ReferencePoint", reference == null ? null : s.Plane.ToGlobal(reference));
        }

        internal override void ReadFrom(ModelStore s, HostRecord r)
        {
            base.ReadFrom(s, r);
            primary = s.Load(ModelStore.Ids(RecordMapper.Get(r, "Primary")).FirstOrDefault());
            var p = RecordMapper.Get(r, "ReferencePoint");
            reference = string.IsNullOrEmpty(p) ? null : s.Plane.ToLocal(HostRecord.ParsePoint(p));
        }
    }
}
