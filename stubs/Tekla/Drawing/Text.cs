// Stand-in for the host CAD program's API: a text in a view (record `DrawingText id=.. view=.. TextString=.. InsertionPoint=x,y,z`).
namespace Tekla.Structures.Drawing
{
    using System.Linq;
    using Tekla.Structures.Geometry3d;

    public class Text : DrawingObject
    {
        public class TextAttributes : AttributesBase
        {
            public FontAttributes Font { get; set; }
            public double Angle { get; set; }
            public Frame Frame { get; set; }
            public ArrowheadAttributes ArrowHead { get; set; }
            public PlacingAttributes PlacingAttributes { get; set; }
            public PlacingTypeBase PreferredPlacing { get; set; }
            public bool UseWordWrapping { get; set; }

            public TextAttributes()
            {
                Font = new FontAttributes();
                Frame = new Frame();
                ArrowHead = new ArrowheadAttributes();
                PlacingAttributes = new PlacingAttributes();
                PreferredPlacing = PreferredTextPlacingTypes.PointPlacingType();
            }

            public TextAttributes(string attributesFile) : this() { LoadAttributes(attributesFile); }
        }

        internal Text() { Attributes = new TextAttributes(); TextString = ""; }

        public Text(ViewBase view, Point insertionPoint, string textString) : this(view, insertionPoint, textString, new TextAttributes()) { }

        public Text(ViewBase view, Point insertionPoint, string textString, TextAttributes attributes) : base(view)
        {
            InsertionPoint = new Point(insertionPoint);
            TextString = textString ?? "";
            Attributes = attributes ?? new TextAttributes();
        }

        public Text(ViewBase view, Point insertionPoint, string textString, PlacingBase placing, TextAttributes attributes)
            : this(view, insertionPoint, textString, attributes)
        {
            Placing = placing;
        }

        public string TextString { get; set; }
        public Point InsertionPoint { get; set; }
        public PlacingBase Placing { get; set; }
        public TextAttributes Attributes { get; set; }

        /// <summary>The box of the text: its lines, each character 0.75 font heights wide, at the view's scale.</summary>
        public RectangleBoundingBox GetObjectAlignedBoundingBox()
        {
            var lines = TextString.Split('\n');
            double h = Attributes.Font.Height;
            double width = lines.Max(l => l.Length) * 0.75 * h;
            return RectangleBoundingBox.Scaled(GetView(), InsertionPoint, width, lines.Length * h, Attributes.Angle);
        }
    }
}
