// Stand-in for the host CAD program's API: a line and a polygon drawn in a view (records `DrawingLine`, `DrawingPolygon`).
namespace Tekla.Structures.Drawing
{
    using Tekla.Structures.Geometry3d;

    public class Line : DrawingObject
    {
        public class LineAttributes : AttributesBase
        {
            public LineTypeAttributes Line { get; set; }
            public ArrowheadAttributes Arrowhead { get; set; }

            public LineAttributes() { Line = new LineTypeAttributes(); Arrowhead = new ArrowheadAttributes(); }
            public LineAttributes(string attributesFile) : this() { LoadAttributes(attributesFile); }
        }

        internal Line() { Attributes = new LineAttributes(); }

        public Line(ViewBase view, Point startPoint, Point endPoint) : this(view, startPoint, endPoint, new LineAttributes()) { }

        public Line(ViewBase view, Point startPoint, Point endPoint, LineAttributes attributes) : base(view)
        {
            StartPoint = new Point(startPoint);
            EndPoint = new Point(endPoint);
            Attributes = attributes ?? new LineAttributes();
        }

        public Point StartPoint { get; set; }
        public Point EndPoint { get; set; }
        /// <summary>The arc height of a bent line (0 = straight).</summary>
        public double Bulge { get; set; }
        public LineAttributes Attributes { get; set; }
    }

    public class Polygon : DrawingObject
    {
        public class PolygonAttributes : AttributesBase
        {
            public LineTypeAttributes Line { get; set; }
            public HatchAttributes Hatch { get; set; }

            public PolygonAttributes() { Line = new LineTypeAttributes(); Hatch = new HatchAttributes(); }
            public PolygonAttributes(string attributesFile) : this() { LoadAttributes(attributesFile); }
        }

        internal Polygon() { Points = new PointList(); Attributes = new PolygonAttributes(); }

        public Polygon(ViewBase view, PointList points) : this(view, points, new PolygonAttributes()) { }

        public Polygon(ViewBase view, PointList points, PolygonAttributes attributes) : base(view)
        {
            Points = new PointList();
            foreach (Point p in points) Points.Add(new Point(p));
            Attributes = attributes ?? new PolygonAttributes();
        }

        public PointList Points { get; set; }
        public PolygonAttributes Attributes { get; set; }
    }
}
