// Stand-in for the host CAD program's API: a point load (force P and moment at Position).
namespace Tekla.Structures.Model
{
    using Tekla.Structures.Geometry3d;

    public class LoadPoint : Load
    {
        public Point Position { get; set; } = new Point();
        public Vector P { get; set; } = new Vector();
        public Vector Moment { get; set; } = new Vector();

        public override CoordinateSystem GetCoordinateSystem() { return new CoordinateSystem(Position, new Vector(1, 0, 0), new Vector(0, 1, 0)); }
    }
}
