// Stand-in for the host CAD program's API: a connection between a primary part and secondary parts.
namespace Tekla.Structures.Model
{
    using System.Collections;
    using System.Linq;
    using Tekla.Structures.Geometry3d;
    using Tekla.Structures.Host;

    /// <summary>Kept with `Primary=ID Secondaries=ID,ID`.</summary>
    public class Connection : BaseComponent
    {
        public Vector UpVector { get; set; } = new Vector();
        public PositionTypeEnum PositionType { get; set; } = PositionTypeEnum.MIDDLE_PLANE;
        public AutoDirectionTypeEnum AutoDirectionType { get; set; } = AutoDirectionTypeEnum.AUTODIR_NA;

        ModelObject primary;
        ArrayList secondaries = new ArrayList();

        public bool SetPrimaryObject(ModelObject obj) { primary = obj; return obj != null; }
        public bool SetSecondaryObject(ModelObject obj) { if (obj == null) return false; secondaries = new ArrayList { obj }; return true; }

        internal override bool CanInsert(ModelStore s) { return primary != null && primary.Record != null; }

        internal override void WriteTo(ModelStore s, HostRecord r)
        {
            base.WriteTo(s, r);
            r["Primary"] = primary != null && primary.Identifier.ID > 0 ? primary.Identifier.ID.ToString() : null;
            ModelStore.SetIds(r, "Secondaries", secondaries);
        }

        internal override void ReadFrom(ModelStore s, HostRecord r)
        {
            base.ReadFrom(s, r);
            primary = s.Load(ModelStore.Ids(RecordMapper.Get(r, "Primary")).FirstOrDefault());
            secondaries = s.LoadAll(RecordMapper.Get(r, "Secondaries"));
        }
    }
}
