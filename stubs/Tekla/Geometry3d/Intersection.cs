// Stand-in for the host CAD program's API: intersections (null where there is none).
using System;

namespace Tekla.Structures.Geometry3d
{
    public static class Intersection
    {
        /// <summary>Shortest segment between two lines (both ends the same point where they cross);
        /// null for parallel lines.</summary>
        public static LineSegment LineToLine(Line a, Line b)
        {
            var d1 = a.Direction; var d2 = b.Direction;
            var r = new Vector(a.Origin - b.Origin);
            double aa = Vector.Dot(d1, d1), bb = Vector.Dot(d1, d2), cc = Vector.Dot(d2, d2);
            double dd = Vector.Dot(d1, r), ee = Vector.Dot(d2, r);
            double den = aa * cc - bb * bb;
            if (aa < 1e-24 || cc < 1e-24 || Parallel.VectorToVector(d1, d2)) return null;
            double s = (bb * ee - cc * dd) / den;
            double t = (aa * ee - bb * dd) / den;
            var p1 = new Point(a.Origin.X + d1.X * s, a.Origin.Y + d1.Y * s, a.Origin.Z + d1.Z * s);
            var p2 = new Point(b.Origin.X + d2.X * t, b.Origin.Y + d2.Y * t, b.Origin.Z + d2.Z * t);
            return new LineSegment(p1, p2);
        }

        /// <summary>Crossing point of a line and a plane; null when the line is parallel to it.</summary>
        public static Point LineToPlane(Line line, GeometricPlane plane)
        {
            double t;
            if (!Param(line.Origin, line.Direction, plane, out t)) return null;
            var d = line.Direction;
            return new Point(line.Origin.X + d.X * t, line.Origin.Y + d.Y * t, line.Origin.Z + d.Z * t);
        }

        /// <summary>Crossing point of a segment and a plane; null when the segment does not reach the plane.</summary>
        public static Point LineSegmentToPlane(LineSegment s, GeometricPlane plane)
        {
            var d = new Vector(s.Point2 - s.Point1);
            double t;
            if (!Param(s.Point1, d, plane, out t)) return null;
            double tol = GeometryConstants.DISTANCE_EPSILON / Math.Max(d.GetLength(), 1e-12);
            if (t < -tol || t > 1 + tol) return null;
            return new Point(s.Point1.X + d.X * t, s.Point1.Y + d.Y * t, s.Point1.Z + d.Z * t);
        }

        /// <summary>Line where two planes meet; null for parallel planes.</summary>
        public static Line PlaneToPlane(GeometricPlane a, GeometricPlane b)
        {
            var n1 = a.Normal.GetNormal(); var n2 = b.Normal.GetNormal();
            var dir = Vector.Cross(n1, n2);
            if (Parallel.VectorToVector(n1, n2)) return null;
            // point on both planes nearest to a's origin: solve within the span of n1, n2
            double h1 = Vector.Dot(n1, new Vector(a.Origin)), h2 = Vector.Dot(n2, new Vector(b.Origin));
            double c = Vector.Dot(n1, n2), det = 1 - c * c;
            double k1 = (h1 - h2 * c) / det, k2 = (h2 - h1 * c) / det;
            var p = new Point(n1.X * k1 + n2.X * k2, n1.Y * k1 + n2.Y * k2, n1.Z * k1 + n2.Z * k2);
            var origin = Projection.PointToLine(a.Origin, new Line(p, dir));
            return new Line(origin, dir.GetNormal());
        }

        static bool Param(Point o, Vector d, GeometricPlane plane, out double t)
        {
            t = 0;
            if (d.GetLength() < 1e-12 || Parallel.LineToPlane(new Line(o, d), plane)) return false;
            t = Vector.Dot(new Vector(plane.Origin - o), plane.Normal) / Vector.Dot(d, plane.Normal);
            return true;
        }
    }
}
