using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Tekla.Structures.Geometry3d;
using Polygon = Tekla.Structures.Model.Polygon;

namespace pelnovel
{
    /// <summary>
    /// Plane and space geometry on points, segments and polygons. "2D" members work in the XY plane of the current
    /// work plane (Z is ignored); comparisons use the Compare tolerance.
    /// </summary>
    public static class Geo
    {
        public static bool CompareTwoPoints2D(Point a, Point b)
        {
            return Compare.EQ(a.X, b.X) && Compare.EQ(a.Y, b.Y);
        }

        public static bool CompareTwoPoints3D(Point a, Point b)
        {
            return Compare.EQ(a.X, b.X) && Compare.EQ(a.Y, b.Y) && Compare.EQ(a.Z, b.Z);
        }

        /// <summary>Same start and same end points (in this order), in XY.</summary>
        public static bool CompareTwoLinesSegment2D(LineSegment a, LineSegment b)
        {
            return CompareTwoPoints2D(a.Point1, b.Point1) && CompareTwoPoints2D(a.Point2, b.Point2);
        }

        public static double GetDistanceBeetveenTwoPoints2D(Point a, Point b)
        {
            return Math.Sqrt((b.X - a.X) * (b.X - a.X) + (b.Y - a.Y) * (b.Y - a.Y));
        }

        public static double GetDistanceBeetveenTwoPoints3D(Point a, Point b)
        {
            return Distance.PointToPoint(a, b);
        }

        /// <summary>The vector from the first point to the second.</summary>
        public static Vector GetVectorLineSegment(Point start, Point end)
        {
            return new Vector(end.X - start.X, end.Y - start.Y, end.Z - start.Z);
        }

        public static Vector GetVectorLineSegment(LineSegment segment)
        {
            return GetVectorLineSegment(segment.Point1, segment.Point2);
        }

        /// <summary>The middle of two points in XY; Z is taken from the first point.</summary>
        public static Point GetCenterPoint2D(Point a, Point b)
        {
            return new Point((a.X + b.X) / 2.0, (a.Y + b.Y) / 2.0, a.Z);
        }

        public static Point GetCenterPoint3D(Point a, Point b)
        {
            return new Point((a.X + b.X) / 2.0, (a.Y + b.Y) / 2.0, (a.Z + b.Z) / 2.0);
        }

        public static Polygon ConvertPolygonFromListPoint(List<Point> points)
        {
            Polygon polygon = new Polygon();
            foreach (Point p in points)
                polygon.Points.Add(p);
            return polygon;
        }

        public static List<Point> ConvertListPointsFromPolygon(Polygon polygon)
        {
            return polygon.Points.Cast<Point>().ToList();
        }

        /// <summary>Distance of a point from an (endless) line.</summary>
        public static double GetDistancePointFromLine(Point point, Line line)
        {
            return Distance.PointToLine(point, line);
        }

        public static double GetDistancePointFromLine(Point point, Point linePoint1, Point linePoint2)
        {
            return Distance.PointToLine(point, new Line(linePoint1, linePoint2));
        }

        /// <summary>The point of the line through start and end nearest to the point; kept between start and end when onSegment.</summary>
        public static Point GetClosestPointBetweenPointAndLineSegment3D(Point point, Point start, Point end, bool onSegment)
        {
            Vector d = GetVectorLineSegment(start, end);
            double len2 = d.Dot(d);
            if (len2 == 0.0) return new Point(start);
            double t = GetVectorLineSegment(start, point).Dot(d) / len2;
            if (onSegment) t = Math.Max(0.0, Math.Min(1.0, t));
            return new Point(start.X + d.X * t, start.Y + d.Y * t, start.Z + d.Z * t);
        }

        public static Point GetClosestPointBetweenPointAndLineSegment3D(Point point, LineSegment segment, bool onSegment)
        {
            return GetClosestPointBetweenPointAndLineSegment3D(point, segment.Point1, segment.Point2, onSegment);
        }

        /// <summary>
        /// The nearest pair of points of two segments (onSegments) or of the two endless lines through them:
        /// [0] on the first, [1] on the second. Parallel lines pair the first segment's start with its foot on the second.
        /// </summary>
        public static Point[] GetClosestPointsBetweenTwoLineSegments3D(Point a1, Point a2, Point b1, Point b2, bool onSegments)
        {
            Vector d1 = GetVectorLineSegment(a1, a2), d2 = GetVectorLineSegment(b1, b2), r = GetVectorLineSegment(b1, a1);
            double a = d1.Dot(d1), e = d2.Dot(d2), f = d2.Dot(r);
            double s, t;
            if (a <= Constants.CS_EPSILON && e <= Constants.CS_EPSILON) { s = 0; t = 0; }
            else if (a <= Constants.CS_EPSILON) { s = 0; t = f / e; if (onSegments) t = Clamp01(t); }
            else
            {
                double c = d1.Dot(r);
                if (e <= Constants.CS_EPSILON) { t = 0; s = -c / a; if (onSegments) s = Clamp01(s); }
                else
                {
                    double b = d1.Dot(d2), denom = a * e - b * b;
                    s = Math.Abs(denom) > 1e-9 * a * e ? (b * f - c * e) / denom : 0.0;
                    if (onSegments) s = Clamp01(s);
                    t = (b * s + f) / e;
                    if (onSegments && (t < 0 || t > 1))
                    {
                        t = Clamp01(t);
                        s = Clamp01((b * t - c) / a);
                    }
                }
            }
            return new[] { new Point(a1.X + d1.X * s, a1.Y + d1.Y * s, a1.Z + d1.Z * s), new Point(b1.X + d2.X * t, b1.Y + d2.Y * t, b1.Z + d2.Z * t) };
        }

        public static Point[] GetClosestPointsBetweenTwoLineSegments3D(LineSegment first, LineSegment second, bool onSegments)
        {
            return GetClosestPointsBetweenTwoLineSegments3D(first.Point1, first.Point2, second.Point1, second.Point2, onSegments);
        }

        public static double GetDistanceBetweenTwoLineSegments3D(Point a1, Point a2, Point b1, Point b2, bool onSegments)
        {
            Point[] p = GetClosestPointsBetweenTwoLineSegments3D(a1, a2, b1, b2, onSegments);
            return Distance.PointToPoint(p[0], p[1]);
        }

        public static double GetDistanceBetweenTwoLineSegments3D(LineSegment first, LineSegment second, bool onSegments)
        {
            return GetDistanceBetweenTwoLineSegments3D(first.Point1, first.Point2, second.Point1, second.Point2, onSegments);
        }

        /// <summary>The unit vector square to the first vector in the plane of both (the second's part square to the first).</summary>
        public static Vector GetNormalVectorInPlane(Vector vector, Vector inPlane)
        {
            Vector v = vector.GetNormal();
            double k = inPlane.Dot(v);
            return new Vector(inPlane.X - v.X * k, inPlane.Y - v.Y * k, inPlane.Z - v.Z * k).GetNormal();
        }

        /// <summary>The point at the given distance from the first point towards the second (backwards when negative).</summary>
        public static Point MovePointOnLine(Point from, Point toward, double distance)
        {
            Vector d = GetVectorLineSegment(from, toward).GetNormal();
            return new Point(from.X + d.X * distance, from.Y + d.Y * distance, from.Z + d.Z * distance);
        }

        /// <summary>
        /// The segment p1-p2 moved square to itself in XY by the given offset (positive to the left of p1 to p2),
        /// returned in r1 and r2.
        /// </summary>
        public static void PointParallel(ref Point r1, ref Point r2, Point p1, Point p2, double offset)
        {
            Vector d = new Vector(p2.X - p1.X, p2.Y - p1.Y, 0).GetNormal();
            Vector n = new Vector(-d.Y, d.X, 0);
            r1 = new Point(p1.X + n.X * offset, p1.Y + n.Y * offset, p1.Z);
            r2 = new Point(p2.X + n.X * offset, p2.Y + n.Y * offset, p2.Z);
        }

        /// <summary>The angle in radians between the vectors a1-a2 and b1-b2.</summary>
        public static double VectorAngle(Point a1, Point a2, Point b1, Point b2)
        {
            return GetVectorLineSegment(a1, a2).GetAngleBetween(GetVectorLineSegment(b1, b2));
        }

        /// <summary>The angle in radians at the first point between the directions to the other two.</summary>
        public static double GetAngle3D(Point vertex, Point first, Point second)
        {
            return GetVectorLineSegment(vertex, first).GetAngleBetween(GetVectorLineSegment(vertex, second));
        }

        /// <summary>
        /// A coordinate system on the polygon's plane: origin at the first point, X towards the second,
        /// Y square to X towards the first later point off that line.
        /// </summary>
        public static CoordinateSystem GetCoordinateSystemFromPolygon(List<Point> points)
        {
            Point origin = points[0];
            Vector x = GetVectorLineSegment(origin, points[1]);
            for (int i = 2; i < points.Count; i++)
            {
                Vector v = GetVectorLineSegment(origin, points[i]);
                if (Vector.Cross(x, v).GetLength() > Constants.CS_EPSILON * x.GetLength() * v.GetLength())
                    return new CoordinateSystem(new Point(origin), x.GetNormal(), GetNormalVectorInPlane(x, v));
            }
            return new CoordinateSystem(new Point(origin), x.GetNormal(), GetNormalVectorInPlane(x, new Vector(-x.Y, x.X, x.Z)));
        }

        public static CoordinateSystem GetCoordinateSystemFromPolygon(Polygon polygon)
        {
            return GetCoordinateSystemFromPolygon(ConvertListPointsFromPolygon(polygon));
        }

        public static bool IsPointInsideBoundingBox(Point point, Point minimum, Point maximum)
        {
            return Compare.GE(point.X, minimum.X) && Compare.LE(point.X, maximum.X) &&
                   Compare.GE(point.Y, minimum.Y) && Compare.LE(point.Y, maximum.Y) &&
                   Compare.GE(point.Z, minimum.Z) && Compare.LE(point.Z, maximum.Z);
        }

        /// <summary>True when the point lies on the segment start-end in XY (within the tolerance).</summary>
        public static bool IsPointInLineSegment2D(Point start, Point end, Point point, double tolerance = Constants.CS_EPSILON)
        {
            double dx = end.X - start.X, dy = end.Y - start.Y, len = Math.Sqrt(dx * dx + dy * dy);
            if (len <= tolerance) return GetDistanceBeetveenTwoPoints2D(start, point) <= tolerance;
            double cross = (dx * (point.Y - start.Y) - dy * (point.X - start.X)) / len;
            double along = (dx * (point.X - start.X) + dy * (point.Y - start.Y)) / len;
            return Math.Abs(cross) <= tolerance && along >= -tolerance && along <= len + tolerance;
        }

        /// <summary>Ray-casting test in XY; a point on an edge counts as inside only when considerBorders.</summary>
        public static bool IsPointInsidePolygon2D(List<Point> polygon, Point point, bool considerBorders = false)
        {
            int n = polygon.Count;
            for (int i = 0; i < n; i++)
                if (IsPointInLineSegment2D(polygon[i], polygon[(i + 1) % n], point))
                    return considerBorders;
            bool inside = false;
            for (int i = 0, j = n - 1; i < n; j = i++)
            {
                Point a = polygon[i], b = polygon[j];
                if ((a.Y > point.Y) != (b.Y > point.Y) &&
                    point.X < (b.X - a.X) * (point.Y - a.Y) / (b.Y - a.Y) + a.X)
                    inside = !inside;
            }
            return inside;
        }

        public static bool IsPointInsidePolygon2D(Polygon polygon, Point point, bool considerBorders = false)
        {
            return IsPointInsidePolygon2D(ConvertListPointsFromPolygon(polygon), point, considerBorders);
        }

        /// <summary>
        /// Cuts the segment at the polygon's edges (XY) and returns the pieces inside the polygon (inside) or outside it.
        /// A piece running along an edge counts as inside only when considerBorders.
        /// </summary>
        public static List<LineSegment> CutLineByPolygon2D(LineSegment line, List<Point> polygon, bool inside, bool considerBorders)
        {
            List<double> cuts = new List<double> { 0.0, 1.0 };
            Point p = line.Point1, q = line.Point2;
            double rx = q.X - p.X, ry = q.Y - p.Y;
            int n = polygon.Count;
            for (int i = 0; i < n; i++)
            {
                Point a = polygon[i], b = polygon[(i + 1) % n];
                double sx = b.X - a.X, sy = b.Y - a.Y, denom = rx * sy - ry * sx;
                if (Math.Abs(denom) < 1e-12)
                {
                    // parallel: the edge's ends that lie on the line cut it
                    foreach (Point e in new[] { a, b })
                        if (IsPointInLineSegment2D(p, q, e)) cuts.Add(Param(p, rx, ry, e));
                    continue;
                }
                double t = ((a.X - p.X) * sy - (a.Y - p.Y) * sx) / denom;
                double u = ((a.X - p.X) * ry - (a.Y - p.Y) * rx) / denom;
                if (t > 0 && t < 1 && u >= -1e-9 && u <= 1 + 1e-9) cuts.Add(t);
            }
            cuts.Sort();
            List<LineSegment> result = new List<LineSegment>();
            for (int i = 0; i + 1 < cuts.Count; i++)
            {
                double t0 = cuts[i], t1 = cuts[i + 1];
                Point s = At(p, q, t0), e = At(p, q, t1);
                if (Distance.PointToPoint(s, e) <= Constants.CS_EPSILON) continue;
                bool isInside = IsPointInsidePolygon2D(polygon, At(p, q, (t0 + t1) / 2.0), considerBorders);
                if (isInside != inside) continue;
                if (result.Count > 0 && CompareTwoPoints3D(result[result.Count - 1].Point2, s))
                    result[result.Count - 1].Point2 = e;
                else
                    result.Add(new LineSegment(s, e));
            }
            return result;
        }

        public static List<LineSegment> CutLineByPolygon2D(LineSegment line, Polygon polygon, bool inside, bool considerBorders)
        {
            return CutLineByPolygon2D(line, ConvertListPointsFromPolygon(polygon), inside, considerBorders);
        }

        private static double Param(Point p, double rx, double ry, Point e)
        {
            double len2 = rx * rx + ry * ry;
            return len2 == 0 ? 0 : ((e.X - p.X) * rx + (e.Y - p.Y) * ry) / len2;
        }

        private static Point At(Point p, Point q, double t)
        {
            return new Point(p.X + (q.X - p.X) * t, p.Y + (q.Y - p.Y) * t, p.Z + (q.Z - p.Z) * t);
        }

        private static double Clamp01(double v) { return Math.Max(0.0, Math.Min(1.0, v)); }

        /// <summary>
        /// Replaces the points by their convex hull in XY (Andrew's monotone chain), counter-clockwise when
        /// counterClockwise is set, clockwise otherwise (062's outline walk, which calls it with false, follows the
        /// outside only clockwise).
        /// </summary>
        public static void ConvexHull(ref List<Point> points, bool counterClockwise)
        {
            List<Point> sorted = points.OrderBy(p => p.X).ThenBy(p => p.Y).ToList();
            if (sorted.Count < 3) return;
            List<Point> hull = new List<Point>();
            for (int pass = 0; pass < 2; pass++)
            {
                int start = hull.Count;
                foreach (Point p in sorted)
                {
                    while (hull.Count >= start + 2 && Cross2D(hull[hull.Count - 2], hull[hull.Count - 1], p) <= Constants.CS_EPSILON)
                        hull.RemoveAt(hull.Count - 1);
                    hull.Add(p);
                }
                hull.RemoveAt(hull.Count - 1);
                sorted.Reverse();
            }
            if (!counterClockwise) hull.Reverse();
            points = hull;
        }

        private static double Cross2D(Point o, Point a, Point b)
        {
            return (a.X - o.X) * (b.Y - o.Y) - (a.Y - o.Y) * (b.X - o.X);
        }

        /// <summary>
        /// The bar path in XY with each inner corner replaced by an arc of its bending radius (given per corner) plus
        /// half the bar diameter, as points every 5 degrees at most.
        /// </summary>
        public static List<Point> RoundPath2D(List<Point> points, ArrayList bendingRadiuses, double diameter)
        {
            List<Point> result = new List<Point> { new Point(points[0]) };
            for (int i = 1; i < points.Count - 1; i++)
            {
                double radius = (i - 1 < bendingRadiuses.Count ? Convert.ToDouble(bendingRadiuses[i - 1]) : 0.0) + diameter / 2.0;
                Point prev = points[i - 1], corner = points[i], next = points[i + 1];
                Vector d1 = new Vector(prev.X - corner.X, prev.Y - corner.Y, 0), d2 = new Vector(next.X - corner.X, next.Y - corner.Y, 0);
                double l1 = d1.GetLength(), l2 = d2.GetLength();
                double angle = (l1 > 0 && l2 > 0) ? d1.GetAngleBetween(d2) : Math.PI;
                double turn = Math.PI - angle;
                if (radius <= 0 || turn <= 1e-6)
                {
                    result.Add(new Point(corner));
                    continue;
                }
                double tangent = Math.Min(radius * Math.Tan(turn / 2.0), Math.Min(l1, l2));
                double r = tangent / Math.Tan(turn / 2.0);
                Point t1 = MovePointOnLine(corner, prev, tangent), t2 = MovePointOnLine(corner, next, tangent);
                Vector bis = (d1.GetNormal() + d2.GetNormal()).GetNormal();
                double centerDist = r / Math.Sin(angle / 2.0);
                Point center = new Point(corner.X + bis.X * centerDist, corner.Y + bis.Y * centerDist, corner.Z);
                double a1 = Math.Atan2(t1.Y - center.Y, t1.X - center.X), a2 = Math.Atan2(t2.Y - center.Y, t2.X - center.X);
                double sweep = a2 - a1;
                while (sweep > Math.PI) sweep -= 2 * Math.PI;
                while (sweep < -Math.PI) sweep += 2 * Math.PI;
                int steps = Math.Max(1, (int)Math.Ceiling(Math.Abs(sweep) / (5.0 * Constants.DEG_TO_RAD)));
                for (int k = 0; k <= steps; k++)
                {
                    double a = a1 + sweep * k / steps;
                    result.Add(new Point(center.X + r * Math.Cos(a), center.Y + r * Math.Sin(a), corner.Z));
                }
            }
            result.Add(new Point(points[points.Count - 1]));
            return result;
        }
    }

    /// <summary>The same geometry under the other name some parts use.</summary>
    public static class GeometryUtils
    {
        public static bool CompareTwoPoints2D(Point a, Point b) { return Geo.CompareTwoPoints2D(a, b); }
        public static bool CompareTwoPoints3D(Point a, Point b) { return Geo.CompareTwoPoints3D(a, b); }
        public static bool CompareTwoLinesSegment2D(LineSegment a, LineSegment b) { return Geo.CompareTwoLinesSegment2D(a, b); }
        public static double GetDistanceBeetveenTwoPoints2D(Point a, Point b) { return Geo.GetDistanceBeetveenTwoPoints2D(a, b); }
        public static bool IsPointInsidePolygon2D(List<Point> polygon, Point point, bool considerBorders = false) { return Geo.IsPointInsidePolygon2D(polygon, point, considerBorders); }
        public static bool IsPointInsidePolygon2D(Polygon polygon, Point point, bool considerBorders = false) { return Geo.IsPointInsidePolygon2D(polygon, point, considerBorders); }
        public static void ConvexHull(ref List<Point> points, bool counterClockwise) { Geo.ConvexHull(ref points, counterClockwise); }
    }
}
