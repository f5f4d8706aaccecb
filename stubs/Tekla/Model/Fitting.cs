// Stand-in for the host CAD program's API: a plane that fits (trims or extends) the end of its father part.
namespace Tekla.Structures.Model
{
    using Tekla.Structures.Geometry3d;

    public class Fitting : Boolean
    {
        public Plane Plane { get; set; } = new Plane();

        public override CoordinateSystem GetCoordinateSystem() { return new CoordinateSystem(Plane.Origin, Plane.AxisX, Plane.AxisY); }
    }
}
