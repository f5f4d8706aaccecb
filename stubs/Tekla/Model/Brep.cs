// Stand-in for the host CAD program's API: a part of a catalog shape placed from StartPoint to EndPoint (its solid is the box of its profile).
namespace Tekla.Structures.Model
{
    using Tekla.Structures.Geometry3d;
    using Tekla.Structures.Host;

    public class Brep : Part
    {
        public Point StartPoint { get; set; } = new Point();
        public Point EndPoint { get; set; } = new Point();
        public Offset StartPointOffset { get; set; } = new Offset();
        public Offset EndPointOffset { get; set; } = new Offset();

        internal override PartShape Shape(Frame plane) { return Beam.Box(this, StartPoint, EndPoint, StartPointOffset, EndPointOffset, plane); }
    }
}
