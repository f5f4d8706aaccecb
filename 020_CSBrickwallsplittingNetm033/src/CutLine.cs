namespace CS_Brick_wall_splitting_Net_m033
{
    using System;
    using System.Collections.Generic;
    using Tekla.Structures.Geometry3d;
    using Polygon = Tekla.Structures.Model.Polygon;

    /// <summary>
    /// A line along which the wall is cut, taken from a cutting part (in the wall's plane): its points, the part's box
    /// (Shape) and the part's width across the line (Density), the gap a "profile" play leaves.
    /// </summary>
    public class CutLine
    {
        public AABB Shape;

        public List<Point> CutLinePoints = new List<Point>();

        public CutLine(AABB shape)
        {
            Shape = shape;
        }

        /// <summary>A straight line from start to end (turned to run towards +X, or +Y when it is steeper), of the part whose centre line starts at centerStart.</summary>
        public CutLine(AABB shape, Point start, Point end, Point centerStart)
            : this(shape)
        {
            if (start == null || end == null)
                return;
            double dx = end.X - start.X, dy = end.Y - start.Y;
            bool reverse = Math.Abs(dx) >= Math.Abs(dy) ? dx < 0 : dy < 0;
            CutLinePoints.Add(new Point(reverse ? end : start));
            CutLinePoints.Add(new Point(reverse ? start : end));
        }

        public Point StartPoint { get { return CutLinePoints.Count > 0 ? CutLinePoints[0] : null; } }

        public Point EndPoint { get { return CutLinePoints.Count > 0 ? CutLinePoints[CutLinePoints.Count - 1] : null; } }

        /// <summary>The cutting part's width across the line in the wall's plane (its box's Y size for a horizontal line, X size otherwise).</summary>
        public double Density
        {
            get
            {
                if (Shape == null)
                    return 0.0;
                return IsHorizontal() ? Math.Abs(Shape.MaxPoint.Y - Shape.MinPoint.Y) : Math.Abs(Shape.MaxPoint.X - Shape.MinPoint.X);
            }
        }

        public void AddCutPoint(Point point)
        {
            if (point != null)
                CutLinePoints.Add(new Point(point));
        }

        /// <summary>At least two points, the ends apart.</summary>
        public bool IsValid()
        {
            return CutLinePoints.Count >= 2 && !pelnovel.Geo.CompareTwoPoints2D(StartPoint, EndPoint);
        }

        public bool IsHorizontal()
        {
            return IsValid() && Tools.IsVectorHorizontal(new Vector(EndPoint - StartPoint));
        }

        public bool IsVertical()
        {
            return IsValid() && Tools.IsVectorVertical(new Vector(EndPoint - StartPoint));
        }

        /// <summary>The segments between the points in order.</summary>
        public List<LineSegment> GetLineSegments()
        {
            var segments = new List<LineSegment>();
            for (int i = 0; i + 1 < CutLinePoints.Count; i++)
                segments.Add(new LineSegment(CutLinePoints[i], CutLinePoints[i + 1]));
            return segments;
        }

        /// <summary>Drops points repeating the one before them.</summary>
        public void Trim()
        {
            for (int i = CutLinePoints.Count - 1; i > 0; i--)
                if (pelnovel.Geo.CompareTwoPoints3D(CutLinePoints[i], CutLinePoints[i - 1]))
                    CutLinePoints.RemoveAt(i);
        }

        /// <summary>A copy whose ends are moved outwards along the line by extend.</summary>
        public CutLine GetExtendedMarginsCutLine(double extend)
        {
            var line = new CutLine(Shape);
            foreach (var point in CutLinePoints)
                line.AddCutPoint(point);
            if (!IsValid())
                return line;
            var direction = new Vector(EndPoint - StartPoint).GetNormal();
            line.CutLinePoints[0] = StartPoint - (Point)(direction * extend);
            line.CutLinePoints[line.CutLinePoints.Count - 1] = EndPoint + (Point)(direction * extend);
            return line;
        }

        /// <summary>The band of the given width centred on the line from its start to its end (in the line's plane); null for no line or no width.</summary>
        public Polygon GetCutDensityPolygonByValue(double value)
        {
            if (!IsValid() || value <= 0)
                return null;
            var direction = new Vector(EndPoint.X - StartPoint.X, EndPoint.Y - StartPoint.Y, 0).GetNormal();
            var side = new Vector(-direction.Y, direction.X, 0) * (value / 2);
            var polygon = new Polygon();
            polygon.Points.Add(new Point(StartPoint.X - side.X, StartPoint.Y - side.Y, StartPoint.Z));
            polygon.Points.Add(new Point(EndPoint.X - side.X, EndPoint.Y - side.Y, StartPoint.Z));
            polygon.Points.Add(new Point(EndPoint.X + side.X, EndPoint.Y + side.Y, StartPoint.Z));
            polygon.Points.Add(new Point(StartPoint.X + side.X, StartPoint.Y + side.Y, StartPoint.Z));
            return polygon;
        }

        /// <summary>Draws the line and its name in the model view.</summary>
        public void DrawCut(string name)
        {
            var drawer = new Tekla.Structures.Model.UI.GraphicsDrawer();
            var color = new Tekla.Structures.Model.UI.Color(1, 0, 0);
            foreach (var segment in GetLineSegments())
                drawer.DrawLineSegment(segment, color);
            if (StartPoint != null)
                drawer.DrawText(StartPoint, name, color);
        }
    }

    /// <summary>Orders cut lines by where their start lies along the vector.</summary>
    public class CutLineVectorComparer : IComparer<CutLine>
    {
        private readonly Vector vector;

        public CutLineVectorComparer(Vector vector)
        {
            this.vector = vector;
        }

        public int Compare(CutLine first, CutLine second)
        {
            double a = Vector.Dot(new Vector(first.StartPoint), vector), b = Vector.Dot(new Vector(second.StartPoint), vector);
            return a.CompareTo(b);
        }
    }
}
