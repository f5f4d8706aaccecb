// Stand-in for the host CAD program's API: a part-shaped cut (or addition) on its father part.
namespace Tekla.Structures.Model
{
    using Tekla.Structures.Geometry3d;
    using Tekla.Structures.Host;

    /// <summary>The operative part's values are kept in the boolean's own record as `OperativePart=Beam OperativePart.StartPoint=...`.</summary>
    public class BooleanPart : Boolean
    {
        public enum BooleanTypeEnum { BOOLEAN_CUT, BOOLEAN_ADD, BOOLEAN_WELDPREP }

        [NotStored]
        public Part OperativePart { get; set; }
        public BooleanTypeEnum Type { get; set; } = BooleanTypeEnum.BOOLEAN_CUT;

        public bool SetOperativePart(Part part) { OperativePart = part; return part != null; }

        internal override bool CanInsert(ModelStore s) { return base.CanInsert(s) && OperativePart != null; }

        internal override void WriteTo(ModelStore s, HostRecord r)
        {
            base.WriteTo(s, r);
            if (OperativePart == null) return;
            r["OperativePart"] = OperativePart.GetType().Name;
            RecordMapper.Write(OperativePart, r, s.Plane, "OperativePart.");
        }

        internal override void ReadFrom(ModelStore s, HostRecord r)
        {
            base.ReadFrom(s, r);
            var t = r["OperativePart"];
            System.Type type;
            if (t == null || !ModelStore.Types.TryGetValue(t, out type) || !typeof(Part).IsAssignableFrom(type)) return;
            OperativePart = (Part)System.Activator.CreateInstance(type);
            RecordMapper.Read(OperativePart, r, s.Plane, "OperativePart.");
            OperativePart.ReadPlane = s.Plane;
        }

        public override CoordinateSystem GetCoordinateSystem()
        {
            return OperativePart == null ? base.GetCoordinateSystem() : OperativePart.GetCoordinateSystem();
        }
    }
}
