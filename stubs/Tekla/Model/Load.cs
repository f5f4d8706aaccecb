// Stand-in for the host CAD program's API: the base of loads (where they spread and to which parts).
namespace Tekla.Structures.Model
{
    using Tekla.Structures.Geometry3d;

    public abstract class Load : ModelObject
    {
        public enum LoadPartNamesEnum { LOAD_PART_NAMES_INCLUDE, LOAD_PART_NAMES_EXCLUDE }
        public enum LoadSpanningEnum { LOAD_SPANNING_SINGLE, LOAD_SPANNING_DOUBLE }

        /// <summary>The part the load hangs on (kept as `FatherId=ID`).</summary>
        public Identifier FatherId { get; set; } = new Identifier();
        /// <summary>The load group the load belongs to (kept as `Group=ID` of a `LoadGroup` record).</summary>
        public LoadGroup Group { get; set; }
        public LoadPartNamesEnum PartNames { get; set; }
        public bool AutomaticPrimaryAxisWeight { get; set; }
        public Vector PrimaryAxisDirection { get; set; } = new Vector();
        public double Weight { get; set; } = 1;
        public LoadSpanningEnum Spanning { get; set; }
        public double LoadDispersionAngle { get; set; }
        public bool CreateFixedSupportConditionsAutomatically { get; set; }
        public double BoundingBoxDx { get; set; }
        public double BoundingBoxDy { get; set; }
        public double BoundingBoxDz { get; set; }
    }
}
