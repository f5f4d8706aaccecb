// Stand-in for the host CAD program's API: where a part's cross section lies around its reference line.
namespace Tekla.Structures.Model
{
    /// <summary>
    /// Plane shifts the section across the part (local z): LEFT puts it on the +z side, RIGHT on the -z side.
    /// Depth shifts it up or down (local y; for a plate, along the plate normal): FRONT puts it on the + side,
    /// BEHIND on the - side. Rotation turns it about the part axis (FRONT 0, TOP 90, BACK 180, BELOW 270 degrees,
    /// plus RotationOffset degrees). Offsets move it further along the same directions.
    /// </summary>
    public class Position
    {
        public enum PlaneEnum { MIDDLE, LEFT, RIGHT }
        public enum RotationEnum { FRONT, TOP, BACK, BELOW }
        public enum DepthEnum { MIDDLE, FRONT, BEHIND }

        public PlaneEnum Plane { get; set; } = PlaneEnum.MIDDLE;
        public double PlaneOffset { get; set; }
        public RotationEnum Rotation { get; set; } = RotationEnum.FRONT;
        public double RotationOffset { get; set; }
        public DepthEnum Depth { get; set; } = DepthEnum.MIDDLE;
        public double DepthOffset { get; set; }
    }
}
