namespace CS_Stair_extra_profiles_Net_m070
{
    using System;
    using Tekla.Structures.Geometry3d;

    /// <summary>A point ordered by its signed distance to a plane (along the plane's normal).</summary>
    public class PlanePoint : IComparable
    {
        public Point point;
        private readonly GeometricPlane plane;

        public PlanePoint(Point point, GeometricPlane plane)
        {
            this.point = point;
            this.plane = plane;
        }

        /// <summary>Signed distance to the plane: positive on the side the normal points to.</summary>
        public double Distance
        {
            get
            {
                Vector n = plane.GetNormal();
                return n.X * (point.X - plane.Origin.X) + n.Y * (point.Y - plane.Origin.Y) + n.Z * (point.Z - plane.Origin.Z);
            }
        }

        public int CompareTo(object obj)
        {
            return Distance.CompareTo(((PlanePoint)obj).Distance);
        }

        public static explicit operator Point(PlanePoint planePoint)
        {
            return planePoint.point;
        }
    }
}
