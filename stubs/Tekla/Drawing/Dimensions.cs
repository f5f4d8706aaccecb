// Stand-in for the host CAD program's API: straight dimensions and dimension sets (records `DrawingStraightDimension`, `DimensionSet`).
namespace Tekla.Structures.Drawing
{
    using System.Collections.Generic;
    using Tekla.Structures.Geometry3d;

    /// <summary>The measured length: the part of (end - start) square to the up direction, in the view plane.</summary>
    internal static class Measure
    {
        public static double Length(Point start, Point end, Vector up)
        {
            var d = new Vector(end.X - start.X, end.Y - start.Y, end.Z - start.Z);
            var u = new Vector(up);
            if (u.Normalize() == 0) return d.GetLength();
            double k = Vector.Dot(d, u);
            return new Vector(d.X - k * u.X, d.Y - k * u.Y, d.Z - k * u.Z).GetLength();
        }
    }

    public class StraightDimension : DrawingObject
    {
        public class StraightDimensionAttributes : DimensionSetBaseAttributes
        {
            public StraightDimensionAttributes() { }
            public StraightDimensionAttributes(string attributesFile) { LoadAttributes(attributesFile); }
        }

        internal StraightDimension() { Attributes = new StraightDimensionAttributes(); }

        public StraightDimension(ViewBase view, Point startPoint, Point endPoint, Vector upDirection, double distance)
            : this(view, startPoint, endPoint, upDirection, distance, new StraightDimensionAttributes()) { }

        public StraightDimension(ViewBase view, Point startPoint, Point endPoint, Vector upDirection, double distance, DimensionSetBaseAttributes attributes)
            : base(view)
        {
            StartPoint = new Point(startPoint);
            EndPoint = new Point(endPoint);
            UpDirection = new Vector(upDirection);
            Distance = distance;
            Attributes = attributes ?? new StraightDimensionAttributes();
        }

        public Point StartPoint { get; set; }
        public Point EndPoint { get; set; }
        public Vector UpDirection { get; set; }
        public double Distance { get; set; }
        public DimensionSetBaseAttributes Attributes { get; set; }

        /// <summary>The dimension's value text, written by the attributes' format.</summary>
        public ContainerElement Value
        {
            get
            {
                var c = new ContainerElement();
                c.Add(new TextElement(Attributes.Format.Write(Measure.Length(StartPoint, EndPoint, UpDirection)), Attributes.Text.Font));
                return c;
            }
        }
    }

    public class StraightDimensionSet : DrawingObject
    {
        public class StraightDimensionSetAttributes : DimensionSetBaseAttributes
        {
            public StraightDimensionSetAttributes() { }
            public StraightDimensionSetAttributes(ModelObject modelObject) { }
            public StraightDimensionSetAttributes(ModelObject modelObject, string attributesFile) { LoadAttributes(attributesFile); }
        }

        internal StraightDimensionSet() { Points = new PointList(); UpVector = new Vector(0, 1, 0); Attributes = new StraightDimensionSetAttributes(); }

        /// <summary>The dimensioned points, in order.</summary>
        public PointList Points { get; set; }
        public Vector UpVector { get; set; }
        public double Distance { get; set; }
        public StraightDimensionSetAttributes Attributes { get; set; }

        /// <summary>The set's dimensions, one from each point to the next.</summary>
        public DrawingObjectEnumerator GetObjects()
        {
            var list = new List<DrawingObject>();
            for (int i = 0; i + 1 < Points.Count; i++)
            {
                var d = new StraightDimension(GetView(), Points[i], Points[i + 1], UpVector, Distance, Attributes);
                d.ViewId = ViewId;
                list.Add(d);
            }
            return new DrawingObjectEnumerator(list);
        }
    }

    public class StraightDimensionSetHandler
    {
        public StraightDimensionSetHandler() { }

        /// <summary>Inserts a dimension set through the points, its dimension line at distance along upDirection; null when it cannot be made.</summary>
        public StraightDimensionSet CreateDimensionSet(ViewBase view, PointList points, Vector upDirection, double distance, StraightDimensionSet.StraightDimensionSetAttributes attributes)
        {
            if (view == null || points == null || points.Count < 2) return null;
            var set = new StraightDimensionSet { Distance = distance, Attributes = attributes ?? new StraightDimensionSet.StraightDimensionSetAttributes() };
            set.SetView(view);
            foreach (Point p in points) set.Points.Add(new Point(p));
            set.UpVector = new Vector(upDirection);
            return set.Insert() ? set : null;
        }
    }
}
