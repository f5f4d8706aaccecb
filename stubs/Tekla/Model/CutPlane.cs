// Stand-in for the host CAD program's API: a plane that cuts its father part.
namespace Tekla.Structures.Model
{
    using Tekla.Structures.Geometry3d;

    public class CutPlane : Boolean
    {
        public Plane Plane { get; set; } = new Plane();

        public override CoordinateSystem GetCoordinateSystem() { return new CoordinateSystem(Plane.Origin, Plane.AxisX, Plane.AxisY); }
    }
}
