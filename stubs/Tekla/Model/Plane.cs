// Stand-in for the host CAD program's API: a plane of a cut or fitting (origin and two axes; the normal is X x Y).
namespace Tekla.Structures.Model
{
    using Tekla.Structures.Geometry3d;

    public class Plane
    {
        public Point Origin { get; set; } = new Point();
        public Vector AxisX { get; set; } = new Vector(1, 0, 0);
        public Vector AxisY { get; set; } = new Vector(0, 1, 0);
    }
}
