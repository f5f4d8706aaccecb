// Stand-in for the host CAD program's API: a plane that cuts its father part.
namespace Tekla.Structures.Model
{
    using Tekla.Structures.Geometry3d;

    public class CutPlane : Boolean
    {
        public Plane Plane { get; set; } = new Plane();

        /// <summary>As the host: the stored plane read in the current work plane (this object's plane while it is not stored).</summary>
        public override CoordinateSystem GetCoordinateSystem()
        {
            var r = Record;
            var p = r == null ? Plane : ((CutPlane)Store.Load(r)).Plane;
            return new CoordinateSystem(p.Origin, p.AxisX, p.AxisY);
        }
    }
}
