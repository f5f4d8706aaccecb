// Stand-in for the host CAD program's API: tolerances of the geometry functions.
namespace Tekla.Structures.Geometry3d
{
    public static class GeometryConstants
    {
        /// <summary>Distance below which two points are the same (mm).</summary>
        public const double DISTANCE_EPSILON = 0.0001;
        /// <summary>Angle below which two directions are parallel (radians).</summary>
        public const double ANGULAR_EPSILON = 0.0001;
    }
}
