namespace CS_Brick_wall_splitting_Net_m033
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using Tekla.Structures.Geometry3d;
    using Tekla.Structures.Model.UI;
    using Polygon = Tekla.Structures.Model.Polygon;

    /// <summary>Polygon and vector helpers of the split, in the current work plane's XY.</summary>
    public static class Tools
    {
        private const double Tolerance = 1e-3;

        /// <summary>Drops points repeating the one before them (and a last point closing the outline on the first).</summary>
        public static void TrimPolygon(ref Polygon polygon)
        {
            if (polygon == null)
                return;
            var points = polygon.Points.Cast<Point>().ToList();
            for (int i = points.Count - 1; i > 0; i--)
                if (pelnovel.Geo.CompareTwoPoints2D(points[i], points[i - 1]))
                    points.RemoveAt(i);
            if (points.Count > 1 && pelnovel.Geo.CompareTwoPoints2D(points[0], points[points.Count - 1]))
                points.RemoveAt(points.Count - 1);
            polygon.Points = new ArrayList(points);
        }

        /// <summary>Drops repeated points and points on the line of their neighbours.</summary>
        public static void CorrectPolygon(ref Polygon polygon)
        {
            if (polygon == null)
                return;
            pelnovel.PolygonOperation.RemoveUnnecessaryPolygonPoints(polygon);
        }

        /// <summary>The box's rectangle in XY (at the box's lowest Z); null for no box.</summary>
        public static Polygon GetPolygonFromArea2D(AABB area)
        {
            if (area == null)
                return null;
            double z = area.MinPoint.Z;
            var polygon = new Polygon();
            polygon.Points.Add(new Point(area.MinPoint.X, area.MinPoint.Y, z));
            polygon.Points.Add(new Point(area.MaxPoint.X, area.MinPoint.Y, z));
            polygon.Points.Add(new Point(area.MaxPoint.X, area.MaxPoint.Y, z));
            polygon.Points.Add(new Point(area.MinPoint.X, area.MaxPoint.Y, z));
            return polygon;
        }

        /// <summary>The box round the polygon's points (new points).</summary>
        public static AABB GetPolygonBoundingBox(Polygon polygon)
        {
            var points = polygon.Points.Cast<Point>().ToList();
            if (points.Count == 0)
                return new AABB();
            return new AABB(new Point(points.Min(p => p.X), points.Min(p => p.Y), points.Min(p => p.Z)),
                            new Point(points.Max(p => p.X), points.Max(p => p.Y), points.Max(p => p.Z)));
        }

        /// <summary>Sorts a section's contours into outlines and holes: a contour inside an odd number of the others is a hole.</summary>
        public static void SeparatePolygons(ref List<List<Point>> outlines, ref List<List<Point>> holes, List<List<Point>> polygons)
        {
            var operation = new pelnovel.PolygonOperation();
            var shapes = polygons.Select(pelnovel.Geo.ConvertPolygonFromListPoint).ToList();
            for (int i = 0; i < polygons.Count; i++)
            {
                if (polygons[i].Count < 3)
                    continue;
                int around = 0;
                for (int j = 0; j < polygons.Count; j++)
                    if (i != j && polygons[j].Count >= 3 && operation.CsCmpTwoPolygons(shapes[j], shapes[i]) == pelnovel.PolygonOperation.ComparePolygonTypeEnum.POL2_IN_POL1)
                        around++;
                if (around % 2 == 0)
                    outlines.Add(polygons[i]);
                else
                    holes.Add(polygons[i]);
            }
        }

        public static void SeparatePolygons(ref List<Polygon> outlines, ref List<Polygon> holes, List<List<Point>> polygons)
        {
            var outerPoints = new List<List<Point>>();
            var holePoints = new List<List<Point>>();
            SeparatePolygons(ref outerPoints, ref holePoints, polygons);
            outlines.AddRange(outerPoints.Select(pelnovel.Geo.ConvertPolygonFromListPoint));
            holes.AddRange(holePoints.Select(pelnovel.Geo.ConvertPolygonFromListPoint));
        }

        /// <summary>The polygon's edges, the last closing it.</summary>
        public static List<LineSegment> GetLineSegmentsFromPolygon(Polygon polygon)
        {
            var segments = new List<LineSegment>();
            var points = polygon.Points.Cast<Point>().ToList();
            for (int i = 0; i < points.Count; i++)
                segments.Add(new LineSegment(points[i], points[(i + 1) % points.Count]));
            return segments;
        }

        /// <summary>Draws the polygon's edges and its name (at its first point) in the model view.</summary>
        public static void DrawPolygon(Polygon polygon, string name)
        {
            var drawer = new GraphicsDrawer();
            var color = new Color(0, 0, 1);
            foreach (var segment in GetLineSegmentsFromPolygon(polygon))
                drawer.DrawLineSegment(segment, color);
            if (polygon.Points.Count > 0)
                drawer.DrawText(polygon.Points[0] as Point, name, color);
        }

        /// <summary>Along X in the work plane (no Y or Z part).</summary>
        public static bool IsVectorHorizontal(Vector vector)
        {
            double length = vector.GetLength();
            return length > Tolerance && Math.Abs(vector.Y) <= Tolerance * length && Math.Abs(vector.Z) <= Tolerance * length;
        }

        /// <summary>Along Y in the work plane (no X or Z part).</summary>
        public static bool IsVectorVertical(Vector vector)
        {
            double length = vector.GetLength();
            return length > Tolerance && Math.Abs(vector.X) <= Tolerance * length && Math.Abs(vector.Z) <= Tolerance * length;
        }

        /// <summary>A beam piece's rectangular profile, height*thickness (rounded to 0.01).</summary>
        public static string ConstructWallProfileString(double height, double thickness)
        {
            return Math.Round(height, 2).ToString(CultureInfo.InvariantCulture) + "*" + Math.Round(thickness, 2).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>At least three points, not all on one line.</summary>
        public static bool IsCorrectPolygonPoints(ArrayList points)
        {
            if (points == null || points.Count < 3)
                return false;
            var list = points.Cast<Point>().ToList();
            return pelnovel.PolygonOperation.SummaryPolygonArea2D(list) > Tolerance;
        }

        /// <summary>The culture of the name, the invariant culture when the name is none.</summary>
        public static CultureInfo GetCulture(string name)
        {
            try { return new CultureInfo(name); }
            catch (CultureNotFoundException) { return CultureInfo.InvariantCulture; }
        }
    }
}
