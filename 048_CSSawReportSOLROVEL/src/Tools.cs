namespace CS_Saw_Report_SOLROVEL {
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using Tekla.Structures.Geometry3d;
    using Point = Tekla.Structures.Geometry3d.Point;

    /// <summary>Conversions between model points and picture coordinates, image names and rounded texts.</summary>
    public static class Tools {

        /// <summary>The closed outline of the points: one segment from each point to the next, the last back to the first.</summary>
        public static List<LineSegment> ConvertShapePointsIntoEdgeLines(ArrayList shapePoints) {
            List<LineSegment> edges = new List<LineSegment>();
            for (int i = 0; shapePoints != null && shapePoints.Count > 1 && i < shapePoints.Count; i++) {
                edges.Add(new LineSegment((Point)shapePoints[i], (Point)shapePoints[(i + 1) % shapePoints.Count]));
            }
            return edges;
        }

        public static System.Drawing.Point ConvertPointToGraphicPoint(Point point) {
            return new System.Drawing.Point(ConvertDoubleToAccurateInteger(point.X), ConvertDoubleToAccurateInteger(point.Y));
        }

        /// <summary>prefix + view + "_" + side + "_" + position + extension, e.g. "saw_Front_End_P12.jpg".</summary>
        public static string CreateImageName(ViewScanType view, PartSideTypes side, string partPosition, string prefix, string extension) {
            return prefix + view + "_" + side + "_" + partPosition + extension;
        }

        public static string GetRoundedAngleValueString(double angle) {
            return Precision.GetRoundedValueString(angle, PrecisionTypes.Angle);
        }

        /// <summary>The nearest integer, halves away from zero.</summary>
        public static int ConvertDoubleToAccurateInteger(double value) {
            return (int)Math.Round(value, MidpointRounding.AwayFromZero);
        }

        /// <summary>The box around the points (an ArrayList of Points).</summary>
        public static AABB GetBoundingBoxOfShape(ArrayList shapePoints) {
            AABB box = new AABB { MinPoint = new Point(double.MaxValue, double.MaxValue, double.MaxValue), MaxPoint = new Point(double.MinValue, double.MinValue, double.MinValue) };
            foreach (Point p in shapePoints) {
                box.MinPoint = new Point(Math.Min(box.MinPoint.X, p.X), Math.Min(box.MinPoint.Y, p.Y), Math.Min(box.MinPoint.Z, p.Z));
                box.MaxPoint = new Point(Math.Max(box.MaxPoint.X, p.X), Math.Max(box.MaxPoint.Y, p.Y), Math.Max(box.MaxPoint.Z, p.Z));
            }
            return box;
        }

        /// <summary>The rectangle's four corners: (Left, Top), (Right, Top), (Right, Bottom), (Left, Bottom).</summary>
        public static List<Point> ConvertSystemDrawingRectangleToTSPointList(System.Drawing.Rectangle rectangle) {
            return new List<Point> {
                new Point(rectangle.Left, rectangle.Top, 0.0),
                new Point(rectangle.Right, rectangle.Top, 0.0),
                new Point(rectangle.Right, rectangle.Bottom, 0.0),
                new Point(rectangle.Left, rectangle.Bottom, 0.0)
            };
        }

        /// <summary>The rectangle around the points, corners rounded to whole pixels.</summary>
        public static System.Drawing.Rectangle ConvertTSPointListToSystemDrawingRectangle(List<Point> points) {
            AABB box = GetBoundingBoxOfShape(new ArrayList(points));
            int left = ConvertDoubleToAccurateInteger(box.MinPoint.X);
            int top = ConvertDoubleToAccurateInteger(box.MinPoint.Y);
            return new System.Drawing.Rectangle(left, top, ConvertDoubleToAccurateInteger(box.MaxPoint.X) - left, ConvertDoubleToAccurateInteger(box.MaxPoint.Y) - top);
        }
    }

    /// <summary>Orders points along a direction (by their projection on it).</summary>
    public class PointsComparer : IComparer<Point> {
        private readonly Vector direction;

        public PointsComparer(Vector direction) {
            this.direction = direction;
        }

        public int Compare(Point a, Point b) {
            return Vector.Dot(new Vector(a), direction).CompareTo(Vector.Dot(new Vector(b), direction));
        }
    }
}
