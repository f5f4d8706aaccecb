// Stand-in for the host CAD program's API: the attribute groups shared by drawing objects (line, arrowhead, font, frame, hatch, placing).
namespace Tekla.Structures.Drawing
{
    public class LineTypeAttributes
    {
        public LineTypes Type { get; set; }
        public DrawingColors Color { get; set; }

        public LineTypeAttributes() { Type = LineTypes.SolidLine; Color = DrawingColors.Black; }
    }

    public class ArrowheadAttributes
    {
        public ArrowheadTypes Head { get; set; }
        public ArrowheadPositions ArrowPosition { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }

        public ArrowheadAttributes() { Head = ArrowheadTypes.NoArrow; ArrowPosition = ArrowheadPositions.None; Width = 2; Height = 1; }
    }

    public class FontAttributes
    {
        public string Name { get; set; }
        public double Height { get; set; }
        public DrawingColors Color { get; set; }
        public bool Bold { get; set; }
        public bool Italic { get; set; }

        public FontAttributes() { Name = "Arial"; Height = 2.5; Color = DrawingColors.Black; }
    }

    public class Frame
    {
        public FrameTypes Type { get; set; }
        public DrawingColors Color { get; set; }

        public Frame() { Type = FrameTypes.None; Color = DrawingColors.Black; }
    }

    public class HatchAttributes
    {
        public string Name { get; set; }
        public DrawingHatchColors Color { get; set; }
        public double Angle { get; set; }
        public double ScaleX { get; set; }
        public double ScaleY { get; set; }

        public HatchAttributes() { Name = ""; Color = DrawingHatchColors.Black; ScaleX = 1; ScaleY = 1; }
    }

    public class PlacingAttributes
    {
        public class PlacingQuarterAttributes
        {
            public bool TopLeft { get; set; }

            public PlacingQuarterAttributes() { TopLeft = true; }
        }

        public class PlacingDistanceAttributes
        {
            public double MinimalDistance { get; set; }
            public double SearchMargin { get; set; }

            public PlacingDistanceAttributes() { MinimalDistance = 2; SearchMargin = 20; }
        }

        public bool IsFixed { get; set; }
        public PlacingQuarterAttributes PlacingQuarter { get; set; }
        public PlacingDistanceAttributes PlacingDistance { get; set; }

        public PlacingAttributes() { PlacingQuarter = new PlacingQuarterAttributes(); PlacingDistance = new PlacingDistanceAttributes(); }
    }

    /// <summary>An attribute set that can be loaded from a saved attribute file of the model.</summary>
    public abstract class AttributesBase
    {
        /// <summary>Loads the named attribute file: true when the model holds it (the stand-in keeps the values already set).</summary>
        public bool LoadAttributes(string attributesFile) { return AttributeFiles.Exists(attributesFile); }
    }
}
