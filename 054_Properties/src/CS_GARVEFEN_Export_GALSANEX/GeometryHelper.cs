using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using pelnovel;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using TSM = Tekla.Structures.Model;

namespace CS_GARVEFEN_Export_GALSANEX
{
    /// <summary>
    /// Written for this build from PartExportItem's calls: the polygon work that matches a part's section with its NC
    /// contour (points are read in the current work plane; NC values are the contour's own 2D coordinates).
    /// </summary>
    static class GeometryHelper
    {
        /// <summary>How far (mm) a section point may lie from the matching NC point, or a hole from a part hole.</summary>
        private const double MatchTolerance = 1.0;
        /// <summary>The largest turn (radians) at a facet point of an arc.</summary>
        private const double ArcFacetAngle = Math.PI / 7;

        /// <summary>A polygon of copies of the points (section points or contour points).</summary>
        public static TSM.Polygon ToPolygon(ArrayList points)
        {
            TSM.Polygon polygon = new TSM.Polygon();
            foreach (Point p in points)
                polygon.Points.Add(new Point(p.X, p.Y, p.Z));
            return polygon;
        }

        /// <summary>Drops repeated points and points lying on the line of their neighbours.</summary>
        public static void RemoveCollinearPoints(ref TSM.Polygon polygon)
        {
            PolygonOperation.RemoveUnnecessaryPolygonPoints(polygon);
        }

        /// <summary>
        /// A section of a deformed (warped) part is not flat: its points are moved into the plane parallel to the part's
        /// XY plane through the first point.
        /// </summary>
        public static void StraightenPrimitives(Part part, ref TSM.Polygon polygon, Model model)
        {
            if (polygon == null || polygon.Points.Count == 0) return;
            CoordinateSystem cs = part.GetCoordinateSystem();
            Vector normal = Vector.Cross(cs.AxisX, cs.AxisY).GetNormal();
            Point first = polygon.Points[0] as Point;
            ArrayList straight = new ArrayList();
            foreach (Point p in polygon.Points)
                straight.Add(p - normal * Vector.Dot(new Vector(p - first), normal));
            polygon.Points = straight;
        }

        /// <summary>
        /// The contour with its arcs found: a run of two or more points where the outline turns a little, by the same
        /// radius, is a faceted arc. Its inner points are dropped; the arc's start point (index into the result) and
        /// radius are listed. polygonWithoutArc keeps every point.
        /// </summary>
        public static Constants.ArcPolygon FromPolyGetArc(Part part, ref TSM.Polygon polygon, bool closed)
        {
            List<Point> pts = polygon.Points.Cast<Point>().ToList();
            int n = pts.Count;
            double[] radius = new double[n];
            for (int i = 0; i < n; i++)
            {
                radius[i] = 0;
                if (!closed && (i == 0 || i == n - 1)) continue;
                Point a = pts[(i + n - 1) % n], b = pts[i], c = pts[(i + 1) % n];
                Vector ab = new Vector(b - a), bc = new Vector(c - b);
                double turn = ab.GetAngleBetween(bc);
                if (Compare.GT(turn, 0) && turn < ArcFacetAngle)
                    radius[i] = new Vector(c - a).GetLength() / (2 * Math.Sin(turn));
            }

            Constants.ArcPolygon result = new Constants.ArcPolygon();
            result.polygon = new TSM.Polygon();
            result.polygonWithoutArc = ToPolygon(polygon.Points);
            for (int i = 0; i < n; i++)
            {
                bool inner = radius[i] > 0 && (SameArc(radius, i, i - 1, n) || SameArc(radius, i, i + 1, n));
                if (inner) continue;
                result.polygon.Points.Add(pts[i]);
                int next = (i + 1) % n;
                if ((closed || i < n - 1) && radius[next] > 0 && SameArc(radius, next, next + 1, n))
                {
                    result.arcPointIndex.Add(result.polygon.Points.Count - 1);
                    result.arcPointList.Add(radius[next]);
                }
            }
            return result;
        }

        private static bool SameArc(double[] radius, int i, int j, int n)
        {
            j = (j + n) % n;
            return radius[i] > 0 && radius[j] > 0 && Math.Abs(radius[i] - radius[j]) <= MatchTolerance + 0.01 * radius[i];
        }

        /// <summary>
        /// The index of the section point that is the NC contour's first point, with the axes that carry the NC contour
        /// onto the section (each NC point x, y lies at that point + x * X + y * Y, within 1 mm); -1 when no start point,
        /// direction and side match (the part's own axes are given then). arcPointIdx is the section's first arc start
        /// (-1: none). The NC vertical offset and the second polygon are not read.
        /// </summary>
        public static int GetOriginIndex(ref Constants.ArcPolygon partPolygon, Constants.ArcPolygon ncPolygon, CoordinateSystem cs, bool alternative, Part part,
            out Vector xAxis, out Vector yAxis, out int arcPointIdx, ref TSM.Polygon polygonD, double verticalOffset)
        {
            xAxis = new Vector(cs.AxisX).GetNormal();
            yAxis = new Vector(cs.AxisY).GetNormal();
            arcPointIdx = partPolygon.arcPointIndex != null && partPolygon.arcPointIndex.Count > 0 ? partPolygon.arcPointIndex[0] : -1;
            if (partPolygon.polygon == null || ncPolygon.polygon == null) return -1;

            List<Point> section = Open(partPolygon.polygon);
            List<Point> nc = Open(ncPolygon.polygon);
            int n = section.Count;
            if (n < 3 || n != nc.Count) return -1;

            Vector normal = Normal(section);
            foreach (Vector side in new[] { normal, normal * -1 })
                for (int start = 0; start < n; start++)
                    foreach (int step in new[] { 1, -1 })
                    {
                        Point origin = section[start];
                        Vector sectionEdge = new Vector(section[(start + step + n) % n] - origin);
                        Vector ncEdge = new Vector(nc[1] - nc[0]);
                        if (Math.Abs(sectionEdge.GetLength() - new Vector(ncEdge.X, ncEdge.Y, 0).GetLength()) > MatchTolerance) continue;

                        double angle = Math.Atan2(ncEdge.Y, ncEdge.X);
                        Vector u = sectionEdge.GetNormal();
                        Vector w = Vector.Cross(side, u);
                        Vector x = u * Math.Cos(angle) - w * Math.Sin(angle);
                        Vector y = Vector.Cross(side, x);

                        bool match = true;
                        for (int k = 0; k < n && match; k++)
                        {
                            Point expected = origin + x * (nc[k].X - nc[0].X) + y * (nc[k].Y - nc[0].Y);
                            match = Distance.PointToPoint(expected, section[(start + step * k + n * n) % n]) <= MatchTolerance;
                        }
                        if (!match) continue;

                        xAxis = x.GetNormal();
                        yAxis = y.GetNormal();
                        return start;
                    }
            return -1;
        }

        /// <summary>The points' extent in the current plane (the polygon is carried into it by SetPlane).</summary>
        public static MainDialog.PolygonProperties GetTransformedBoundingBox(ArrayList points)
        {
            MainDialog.PolygonProperties box = new MainDialog.PolygonProperties();
            List<Point> pts = points.Cast<Point>().ToList();
            box.minX = pts.Min(p => p.X);
            box.minY = pts.Min(p => p.Y);
            box.maxX = pts.Max(p => p.X);
            box.maxY = pts.Max(p => p.Y);
            return box;
        }

        /// <summary>Reads the part again, so its solid and holes are given in the current plane.</summary>
        public static void PreparePolygon(Part part)
        {
            part.Select();
        }

        /// <summary>
        /// Whether the NC holes (centre x, y in the current plane) each lie on a hole of the part (its bolt positions,
        /// within 1 mm); true when the NC lists none. The flags tell where the part's holes lie in the current plane:
        /// below its X axis (bottom), or on the average in the upper (top) or right half of the part's extent.
        /// </summary>
        public static bool AssessBoltsPlacement(Part part, Dictionary<Point, double> bolts, out bool top, out bool right, out bool bottom)
        {
            List<Point> holes = new List<Point>();
            ModelObjectEnumerator groups = part.GetBolts();
            while (groups.MoveNext())
            {
                BoltGroup group = groups.Current as BoltGroup;
                if (group != null)
                    holes.AddRange(group.BoltPositions.Cast<Point>());
            }

            Solid solid = part.GetSolid();
            Point min = solid.MinimumPoint, max = solid.MaximumPoint;
            bottom = holes.Any(h => Compare.LT(h.Y, 0, MatchTolerance));
            top = holes.Count > 0 && Compare.GT(holes.Average(h => h.Y), (min.Y + max.Y) / 2, MatchTolerance);
            right = holes.Count > 0 && Compare.GT(holes.Average(h => h.X), (min.X + max.X) / 2, MatchTolerance);

            return bolts.Keys.All(b => holes.Any(h => Math.Abs(h.X - b.X) <= MatchTolerance && Math.Abs(h.Y - b.Y) <= MatchTolerance));
        }

        /// <summary>The polygon's points without a last point repeating the first.</summary>
        private static List<Point> Open(TSM.Polygon polygon)
        {
            List<Point> pts = polygon.Points.Cast<Point>().ToList();
            if (pts.Count > 1 && Distance.PointToPoint(pts[0], pts[pts.Count - 1]) <= 0.001)
                pts.RemoveAt(pts.Count - 1);
            return pts;
        }

        /// <summary>The unit normal of a polygon (Newell's method).</summary>
        private static Vector Normal(List<Point> pts)
        {
            Vector normal = new Vector();
            for (int i = 0; i < pts.Count; i++)
            {
                Point a = pts[i], b = pts[(i + 1) % pts.Count];
                normal.X += (a.Y - b.Y) * (a.Z + b.Z);
                normal.Y += (a.Z - b.Z) * (a.X + b.X);
                normal.Z += (a.X - b.X) * (a.Y + b.Y);
            }
            return normal.GetNormal();
        }
    }
}
