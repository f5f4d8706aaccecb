// Stand-in for the host CAD program's API: a construction point in the model.
namespace Tekla.Structures.Model
{
    using Tekla.Structures.Geometry3d;

    public class ControlPoint : ModelObject
    {
        public Point Point { get; set; } = new Point();

        public ControlPoint() { }
        public ControlPoint(Point point) { Point = new Point(point); }
    }
}
