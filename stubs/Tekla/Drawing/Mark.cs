// Stand-in for the host CAD program's API: a mark of a drawing object (record `DrawingMark id=.. view=.. object=ID Attributes.Content=..`).
namespace Tekla.Structures.Drawing
{
    using System.Globalization;
    using System.Linq;
    using Tekla.Structures.Geometry3d;
    using Tekla.Structures.Host;

    public class Mark : DrawingObject
    {
        public class MarkAttributes : AttributesBase
        {
            public ContainerElement Content { get; set; }
            public Frame Frame { get; set; }
            public double Angle { get; set; }

            public MarkAttributes() { Content = new ContainerElement(); Frame = new Frame(); }
            public MarkAttributes(string attributesFile) : this() { LoadAttributes(attributesFile); }
        }

        /// <summary>The id of the marked object.</summary>
        int objectId;

        internal Mark() { Attributes = new MarkAttributes(); InsertionPoint = new Point(); }

        public Mark(DrawingObject markedObject) : this()
        {
            if (markedObject == null) return;
            objectId = markedObject.Id;
            SetView(markedObject.GetView());
        }

        public Point InsertionPoint { get; set; }
        public PlacingBase Placing { get; set; }
        public MarkAttributes Attributes { get; set; }

        /// <summary>The box of the mark's text: its elements in one line, each character 0.75 font heights wide, at the view's scale.</summary>
        public RectangleBoundingBox GetObjectAlignedBoundingBox()
        {
            double width = 0, height = 0;
            foreach (ElementBase e in Attributes.Content)
            {
                var t = e as TextElement;
                double h = t != null ? t.Font.Height : new FontAttributes().Height;
                width += e.Content.Length * 0.75 * h;
                height = System.Math.Max(height, h);
            }
            return RectangleBoundingBox.Scaled(GetView(), InsertionPoint, width, height, Attributes.Angle);
        }

        internal override void Load(HostRecord r)
        {
            base.Load(r);
            objectId = r.GetInt("object", 0);
        }

        internal override void Save(HostRecord r)
        {
            base.Save(r);
            r["object"] = objectId > 0 ? objectId.ToString(CultureInfo.InvariantCulture) : null;
        }
    }

    /// <summary>A rectangle around a drawing object: centre, width, height and angle (degrees).</summary>
    public class RectangleBoundingBox
    {
        /// <summary>A box of the given paper size around the point, enlarged by the scale of the view holding it.</summary>
        internal static RectangleBoundingBox Scaled(ViewBase view, Point center, double width, double height, double angle)
        {
            var v = view as View;
            double scale = v == null ? 1 : v.Attributes.Scale;
            return new RectangleBoundingBox(center, width * scale, height * scale, angle);
        }

        internal RectangleBoundingBox(Point center, double width, double height, double angle)
        {
            Width = width;
            Height = height;
            Angle = angle;
            var a = angle * System.Math.PI / 180;
            var x = new Vector(System.Math.Cos(a) * width / 2, System.Math.Sin(a) * width / 2, 0);
            var y = new Vector(-System.Math.Sin(a) * height / 2, System.Math.Cos(a) * height / 2, 0);
            LowerLeft = new Point(center.X - x.X - y.X, center.Y - x.Y - y.Y, center.Z);
            LowerRight = new Point(center.X + x.X - y.X, center.Y + x.Y - y.Y, center.Z);
            UpperRight = new Point(center.X + x.X + y.X, center.Y + x.Y + y.Y, center.Z);
            UpperLeft = new Point(center.X - x.X + y.X, center.Y - x.Y + y.Y, center.Z);
        }

        public double Width { get; private set; }
        public double Height { get; private set; }
        public double Angle { get; private set; }
        public Point LowerLeft { get; private set; }
        public Point LowerRight { get; private set; }
        public Point UpperRight { get; private set; }
        public Point UpperLeft { get; private set; }
    }
}
