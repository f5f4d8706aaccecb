using System;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Plugins;
using pelnovel;

/// <summary>
/// One bar of the 3x3 frame grid, written from its uses in FrameGenerator, FrameBuilder and the plugin.
/// The bars are numbered in the order they are made: FrameGenerator makes the 12 horizontal bars first
/// (1-12, row by row) and then the 12 vertical ones (13-24), which is the numbering the plugin's
/// switches read; the plugin resets InstanceCounter to 1 for every run.
/// </summary>
internal class FrameItem
{
    public static int InstanceCounter = 1;

    /// <param name="isActive">the bar is chosen (its flag in ActiveBlocks)</param>
    /// <param name="templateIndex">index of its part template (MemberNProfile); unset or outside the ten templates gives 0</param>
    /// <param name="isSplit">the inner joint at the bar's start is marked (FourSegmentActive)</param>
    /// <param name="kind">which way runs through that joint (FourSegmentsN)</param>
    public FrameItem(bool isActive, int templateIndex, bool isSplit, FrameGenerator.SegmentKind kind, PluginBase plugin)
    {
        Number = InstanceCounter++;
        IsActive = isActive;
        TemplateIndex = (plugin.IsDefaultValue(templateIndex) || templateIndex < 0 || templateIndex > 9) ? 0 : templateIndex;
        IsSplit = isSplit;
        Kind = kind;
    }

    public int Number { get; private set; }
    /// <summary>Panels match bars by this id; it is the bar's number.</summary>
    public int Id { get { return Number; } }

    public bool IsActive { get; private set; }
    public bool Enabled { get { return IsActive; } }
    public bool IsOccupied { get { return IsActive; } }

    public int TemplateIndex { get; set; }
    public bool IsSplit { get; private set; }
    public FrameGenerator.SegmentKind Kind { get; private set; }

    /// <summary>Ends on the plugin's unit grid (SetupSegmentGeometry).</summary>
    public Point StartPoint { get; set; }
    public Point EndPoint { get; set; }
    public bool IsInternal { get; set; }
    public bool IsReversed { get; set; }

    /// <summary>The beam made for the bar (a merged beam is shared by its bars); Part is the same beam.</summary>
    public Beam CreatedBeam { get; set; }
    public Beam Part { get { return CreatedBeam; } }

    public bool IsHorizontal { get { return Compare.EQ(StartPoint.Y, EndPoint.Y); } }
    public Point MidPoint { get { return Geo.GetCenterPoint3D(StartPoint, EndPoint); } }
}
