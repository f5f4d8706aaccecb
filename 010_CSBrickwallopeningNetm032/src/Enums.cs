namespace CS_Brick_wall_opening_Net_m032
{
    /// <summary>How a created part joins the wall (settings selected / sideAssemblyMode), in the order the plugin's switch lists them.</summary>
    public enum AssemblyMode
    {
        AddPart,
        Weld,
        AddSubAssembly
    }

    /// <summary>The opening edge an edge member stands at.</summary>
    public enum EdgeSide
    {
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight
    }

    /// <summary>
    /// Where the lintel above the opening lies (setting lowerFloorHeightType; 0 makes none). 3 and 4 are the wall's near
    /// and far face, as the zone cut reads them.
    /// </summary>
    public enum OpeningSide
    {
        WallBetweenBottomPlank = 1,
        WallBetweenTopPlank = 2,
        SameHeight = 3,
        Below = 4
    }

    /// <summary>How the opening's width and horizontal place are found (setting horizontalType), in the order of the plugin's switch.</summary>
    public enum HorizontalAnchor
    {
        BetweenPoints,
        AtFirstPoint,
        AtSecondPoint,
        AtWallStart,
        WallStartToPoint,
        AtWallEnd,
        PointToWallEnd
    }

    /// <summary>How the opening's height and vertical place are found (setting verticalType), in the order of the plugin's switch.</summary>
    public enum VerticalAnchor
    {
        BetweenPoints,
        AtFirstPoint,
        AtSecondPoint,
        AboveBottomOffset,
        BelowTopOffset,
        AtWallBottom,
        WallBottomToPoint,
        AtWallTop,
        PointToWallTop
    }
}
