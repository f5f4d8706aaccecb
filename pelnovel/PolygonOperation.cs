using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Clipper2Lib;
using Tekla.Structures.Geometry3d;
using Polygon = Tekla.Structures.Model.Polygon;

namespace pelnovel
{
    /// <summary>
    /// Polygons in the XY plane of the current work plane: orientation, area, offsets, comparison, boolean
    /// operations (through the Clipper2 library) and polygons built from segments. Results keep the first input's Z.
    /// </summary>
    public class PolygonOperation
    {
        private const int Precision = 4;

        public enum PolygonOperationsEnum { UNION, INTERSECT, DIFFERENCE }

        public enum ComparePolygonTypeEnum { POL_OUTSIDE, POL_INSIDE, POL1_IN_POL2, POL2_IN_POL1, POL1_EQ_POL2, POL1_COLLIDE_POL2 }

        /// <summary>An outline with its openings.</summary>
        public struct PolygonWithHoles
        {
            public Polygon contourPolygon;
            public List<Polygon> innerPolygons;
        }

        /// <summary>The boolean operation of two polygons; each resulting outline comes with the openings inside it.</summary>
        public List<PolygonWithHoles> PolygonOperations(Polygon first, Polygon second, PolygonOperationsEnum operation)
        {
            ClipType type = operation == PolygonOperationsEnum.UNION ? ClipType.Union :
                            operation == PolygonOperationsEnum.INTERSECT ? ClipType.Intersection : ClipType.Difference;
            double z = first.Points.Count > 0 ? ((Point)first.Points[0]).Z : 0.0;
            PolyTreeD tree = new PolyTreeD();
            Clipper.BooleanOp(type, new PathsD { ToPath(first) }, new PathsD { ToPath(second) }, tree, FillRule.NonZero, Precision);
            List<PolygonWithHoles> result = new List<PolygonWithHoles>();
            AddOutlines(tree, z, result);
            return result;
        }

        private static void AddOutlines(PolyPathD node, double z, List<PolygonWithHoles> result)
        {
            for (int i = 0; i < node.Count; i++)
            {
                PolyPathD outline = node[i];
                PolygonWithHoles item = new PolygonWithHoles { contourPolygon = ToPolygon(outline.Polygon, z), innerPolygons = new List<Polygon>() };
                for (int j = 0; j < outline.Count; j++)
                {
                    PolyPathD hole = outline[j];
                    item.innerPolygons.Add(ToPolygon(hole.Polygon, z));
                    AddOutlines(hole, z, result);
                }
                result.Add(item);
            }
        }

        /// <summary>How two polygons lie to each other: apart (or only touching), equal, one inside the other, or overlapping.</summary>
        public ComparePolygonTypeEnum CsCmpTwoPolygons(Polygon first, Polygon second)
        {
            PathD a = ToPath(first), b = ToPath(second);
            double areaA = Math.Abs(Clipper.Area(a)), areaB = Math.Abs(Clipper.Area(b));
            double common = Math.Abs(Clipper.Area(Clipper.Intersect(new PathsD { a }, new PathsD { b }, FillRule.NonZero, Precision)));
            double tolerance = Math.Max(Constants.CS_EPSILON, 1e-6 * Math.Max(areaA, areaB));
            if (common <= tolerance) return ComparePolygonTypeEnum.POL_OUTSIDE;
            bool aInB = Math.Abs(common - areaA) <= tolerance, bInA = Math.Abs(common - areaB) <= tolerance;
            if (aInB && bInA) return ComparePolygonTypeEnum.POL1_EQ_POL2;
            if (aInB) return ComparePolygonTypeEnum.POL1_IN_POL2;
            if (bInA) return ComparePolygonTypeEnum.POL2_IN_POL1;
            return ComparePolygonTypeEnum.POL1_COLLIDE_POL2;
        }

        /// <summary>True when the points run clockwise in XY.</summary>
        public static bool GetPolygonOrientation(List<Point> points)
        {
            return SignedArea(points) < 0;
        }

        public static bool GetPolygonOrientation(Polygon polygon)
        {
            return GetPolygonOrientation(Geo.ConvertListPointsFromPolygon(polygon));
        }

        /// <summary>The area enclosed by the points in XY.</summary>
        public static double SummaryPolygonArea2D(List<Point> points)
        {
            return Math.Abs(SignedArea(points));
        }

        private static double SignedArea(List<Point> points)
        {
            double area = 0;
            for (int i = 0; i < points.Count; i++)
            {
                Point a = points[i], b = points[(i + 1) % points.Count];
                area += a.X * b.Y - b.X * a.Y;
            }
            return area / 2.0;
        }

        public static void RemoveUnnecessaryPolygonPoints(Polygon polygon)
        {
            List<Point> points = Geo.ConvertListPointsFromPolygon(polygon);
            RemoveUnnecessaryPolygonPoints(points);
            polygon.Points = new ArrayList(points);
        }

        /// <summary>Removes repeated points and points lying on the line of their neighbours.</summary>
        public static void RemoveUnnecessaryPolygonPoints(List<Point> points)
        {
            bool removed = true;
            while (removed && points.Count > 2)
            {
                removed = false;
                for (int i = 0; i < points.Count && points.Count > 2; i++)
                {
                    Point prev = points[(i + points.Count - 1) % points.Count], p = points[i], next = points[(i + 1) % points.Count];
                    if (Geo.CompareTwoPoints3D(prev, p) || Geo.IsPointInLineSegment2D(prev, next, p) && Compare.ZR(Geo.GetDistancePointFromLine(p, prev, next)))
                    {
                        points.RemoveAt(i);
                        removed = true;
                        i--;
                    }
                }
            }
        }

        /// <summary>
        /// Moves each edge square to itself by its offset (the list holds one per edge, edge i running from point i to
        /// point i+1; the last offset serves the edges after it): inwards when inwards, outwards otherwise. The polygon's
        /// points are replaced by the corners of the moved edges.
        /// </summary>
        public static void PolygonOffset(Polygon polygon, List<double> offsets, bool inwards, bool removeUnnecessaryPoints)
        {
            List<Point> points = Geo.ConvertListPointsFromPolygon(polygon);
            List<Point> moved = OffsetEdges(points, offsets, inwards);
            if (removeUnnecessaryPoints) RemoveUnnecessaryPolygonPoints(moved);
            polygon.Points = new ArrayList(moved);
        }

        /// <summary>The polygon with each edge moved inwards by its offset (one per edge, the last one serving the rest).</summary>
        public static List<Point> ResizePolygon(List<Point> polygon, List<double> offsets)
        {
            if (offsets == null || offsets.Count < 1 || polygon == null || polygon.Count < 3) return polygon;
            return OffsetEdges(polygon, offsets, true);
        }

        /// <summary>The polygon grown (positive) or shrunk (negative) by the distance on every side; shrinking may split it.</summary>
        public static List<Polygon> ReduseSizePolygon(List<Point> polygon, double distance)
        {
            double z = polygon.Count > 0 ? polygon[0].Z : 0.0;
            PathsD result = Clipper.InflatePaths(new PathsD { ToPath(polygon) }, distance, JoinType.Miter, EndType.Polygon, 2.0, Precision);
            return result.Select(p => ToPolygon(p, z)).ToList();
        }

        /// <summary>The pieces of the polygon on either side of the (endless) line through the segment.</summary>
        public static List<Polygon> SplitPolygonByLineSegment(Polygon polygon, LineSegment segment)
        {
            List<Point> points = Geo.ConvertListPointsFromPolygon(polygon);
            double z = points.Count > 0 ? points[0].Z : 0.0;
            double minX = points.Min(p => p.X), maxX = points.Max(p => p.X), minY = points.Min(p => p.Y), maxY = points.Max(p => p.Y);
            double size = (maxX - minX) + (maxY - minY) + Geo.GetDistanceBeetveenTwoPoints2D(segment.Point1, segment.Point2) + 1000.0;
            Vector d = new Vector(segment.Point2.X - segment.Point1.X, segment.Point2.Y - segment.Point1.Y, 0).GetNormal();
            Vector n = new Vector(-d.Y, d.X, 0);
            Point center = segment.Point1;
            List<Polygon> result = new List<Polygon>();
            foreach (int side in new[] { 1, -1 })
            {
                PathD half = new PathD
                {
                    new PointD(center.X - d.X * size, center.Y - d.Y * size),
                    new PointD(center.X + d.X * size, center.Y + d.Y * size),
                    new PointD(center.X + d.X * size + n.X * size * side, center.Y + d.Y * size + n.Y * size * side),
                    new PointD(center.X - d.X * size + n.X * size * side, center.Y - d.Y * size + n.Y * size * side)
                };
                foreach (PathD piece in Clipper.Intersect(new PathsD { ToPath(points) }, new PathsD { half }, FillRule.NonZero, Precision))
                    result.Add(ToPolygon(piece, z));
            }
            return result;
        }

        private static List<Point> OffsetEdges(List<Point> points, List<double> offsets, bool inwards)
        {
            int count = points.Count;
            // left of the running direction is inside for counter-clockwise polygons
            double sign = (GetPolygonOrientation(points) ? -1.0 : 1.0) * (inwards ? 1.0 : -1.0);
            List<Point[]> lines = new List<Point[]>();
            for (int i = 0; i < count; i++)
            {
                Point a = points[i], b = points[(i + 1) % count];
                double offset = (i < offsets.Count ? offsets[i] : offsets[offsets.Count - 1]) * sign;
                Vector d = new Vector(b.X - a.X, b.Y - a.Y, 0).GetNormal();
                Vector n = new Vector(-d.Y, d.X, 0);
                lines.Add(new[] { new Point(a.X + n.X * offset, a.Y + n.Y * offset, a.Z), new Point(b.X + n.X * offset, b.Y + n.Y * offset, b.Z) });
            }
            List<Point> result = new List<Point>();
            for (int i = 0; i < count; i++)
            {
                Point[] before = lines[(i + count - 1) % count], after = lines[i];
                List<Point> crossing = new List<Point>();
                if (Intersect.IntersectLineToLineSegment2D(new Line(before[0], before[1]), new LineSegment(after[0], after[1]), ref crossing) && crossing.Count == 1)
                    result.Add(new Point(crossing[0].X, crossing[0].Y, points[i].Z));
                else
                {
                    Point[] on = CrossLines(before, after);
                    result.Add(on != null ? new Point(on[0].X, on[0].Y, points[i].Z) : new Point(after[0]));
                }
            }
            return result;
        }

        private static Point[] CrossLines(Point[] first, Point[] second)
        {
            double rx = first[1].X - first[0].X, ry = first[1].Y - first[0].Y, sx = second[1].X - second[0].X, sy = second[1].Y - second[0].Y;
            double denom = rx * sy - ry * sx;
            if (Math.Abs(denom) < 1e-12) return null;
            double t = ((second[0].X - first[0].X) * sy - (second[0].Y - first[0].Y) * sx) / denom;
            return new[] { new Point(first[0].X + rx * t, first[0].Y + ry * t, first[0].Z) };
        }

        private static PathD ToPath(Polygon polygon)
        {
            return ToPath(Geo.ConvertListPointsFromPolygon(polygon));
        }

        private static PathD ToPath(List<Point> points)
        {
            PathD path = new PathD();
            foreach (Point p in points) path.Add(new PointD(p.X, p.Y));
            return path;
        }

        private static Polygon ToPolygon(PathD path, double z)
        {
            Polygon polygon = new Polygon();
            foreach (PointD p in path) polygon.Points.Add(new Point(p.x, p.y, z));
            return polygon;
        }

        /// <summary>Closed polygons made of segments that meet end to end.</summary>
        public class CreatePolygons
        {
            public void Create(List<LineSegment> segments, ref List<Polygon> polygons)
            {
                if (polygons == null) polygons = new List<Polygon>();
                List<LineSegment> left = segments.Where(s => !Geo.CompareTwoPoints3D(s.Point1, s.Point2)).ToList();
                while (left.Count > 0)
                {
                    LineSegment first = left[0];
                    left.RemoveAt(0);
                    List<Point> loop = new List<Point> { new Point(first.Point1) };
                    Point end = first.Point2;
                    bool closed = false;
                    while (true)
                    {
                        if (Geo.CompareTwoPoints3D(end, loop[0])) { closed = true; break; }
                        int k = left.FindIndex(s => Geo.CompareTwoPoints3D(s.Point1, end) || Geo.CompareTwoPoints3D(s.Point2, end));
                        if (k < 0) break;
                        LineSegment next = left[k];
                        left.RemoveAt(k);
                        loop.Add(new Point(end));
                        end = Geo.CompareTwoPoints3D(next.Point1, end) ? next.Point2 : next.Point1;
                    }
                    if (closed && loop.Count >= 3)
                        polygons.Add(Geo.ConvertPolygonFromListPoint(loop));
                }
            }
        }
    }
}
