// Stand-in for the host CAD program's API: distances (never negative).
using System;

namespace Tekla.Structures.Geometry3d
{
    public static class Distance
    {
        public static double PointToPoint(Point a, Point b)
        {
            double dx = a.X - b.X, dy = a.Y - b.Y, dz = a.Z - b.Z;
            return Math.Sqrt(dx * dx + dy * dy + dz * dz);
        }

        public static double PointToLine(Point p, Line line) => PointToPoint(p, Projection.PointToLine(p, line));

        public static double PointToLineSegment(Point p, LineSegment s) => PointToPoint(p, Projection.ClosestOnSegment(p, s));

        public static double PointToPlane(Point p, GeometricPlane plane)
        {
            var n = plane.Normal.GetNormal();
            return Math.Abs(Vector.Dot(new Vector(p - plane.Origin), n));
        }
    }
}
