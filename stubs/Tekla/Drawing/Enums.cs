// Stand-in for the host CAD program's API: the colours, line, frame and arrowhead kinds of drawing objects.
namespace Tekla.Structures.Drawing
{
    /// <summary>Drawing colours: the named ones, then the numbered pen colours.</summary>
    public enum DrawingColors
    {
        Invisible = -2,
        Black = 1,
        Red,
        Green,
        Blue,
        Cyan,
        Yellow,
        Magenta,
        Brown,
        DarkGreen,
        DarkBlue,
        Forest,
        Orange,
        Gray,
        Color1 = 101, Color2, Color3, Color4, Color5, Color6, Color7, Color8,
        Color9, Color10, Color11, Color12, Color13, Color14, Color15, Color16,
    }

    public enum DrawingHatchColors
    {
        Invisible = -2,
        Black = 1,
        Red,
        Green,
        Blue,
        Cyan,
        Yellow,
        Magenta,
        Brown,
        DarkGreen,
        DarkBlue,
        Forest,
        Orange,
        Gray,
        White,
    }

    public enum LineTypes
    {
        SolidLine = 1,
        DashedLine,
        SlashedLine,
        DashDot,
        DottedLine,
        DashDoubleDot,
        SlashDash,
        UndefinedLine = 999,
    }

    public enum FrameTypes
    {
        None,
        Rectangular,
        Line,
        Sharpened,
        Triangle,
    }

    public enum ArrowheadTypes
    {
        NoArrow,
        LineArrow,
        FilledArrow,
        FilledCircleArrow,
    }

    public enum ArrowheadPositions
    {
        None,
        Start,
        End,
    }
}
