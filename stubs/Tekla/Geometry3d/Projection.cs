// Stand-in for the host CAD program's API: orthogonal projections.
namespace Tekla.Structures.Geometry3d
{
    public static class Projection
    {
        public static Point PointToLine(Point p, Line line)
        {
            var d = line.Direction;
            double dd = Vector.Dot(d, d);
            if (dd < 1e-24) return new Point(line.Origin);
            double t = Vector.Dot(new Vector(p - line.Origin), d) / dd;
            return new Point(line.Origin.X + d.X * t, line.Origin.Y + d.Y * t, line.Origin.Z + d.Z * t);
        }

        public static Point PointToPlane(Point p, GeometricPlane plane)
        {
            var n = plane.Normal.GetNormal();
            double t = Vector.Dot(new Vector(p - plane.Origin), n);
            return new Point(p.X - n.X * t, p.Y - n.Y * t, p.Z - n.Z * t);
        }

        /// <summary>The point of the segment nearest to p.</summary>
        internal static Point ClosestOnSegment(Point p, LineSegment s)
        {
            var d = new Vector(s.Point2 - s.Point1);
            double dd = Vector.Dot(d, d);
            if (dd < 1e-24) return new Point(s.Point1);
            double t = Vector.Dot(new Vector(p - s.Point1), d) / dd;
            if (t < 0) t = 0; else if (t > 1) t = 1;
            return new Point(s.Point1.X + d.X * t, s.Point1.Y + d.Y * t, s.Point1.Z + d.Z * t);
        }
    }
}
