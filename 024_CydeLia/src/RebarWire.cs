using Tekla.Structures;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Plugins;
using CydeLia;

/// <summary>
/// A wire between two points, with a section kind and flags for direction and position in a run.
/// Wire, IsFirst, IsLast, HasPattern and Pattern have protected setters, so outside code sets them
/// only through the constructors and AssignPattern.
/// </summary>
class RebarWire
{
    private WireLine _wire;
    private Point _startPoint;
    private Point _endPoint;
    private SectionKind _mode;
    private bool _isFlipped;
    private bool _isFirst;
    private bool _isLast;
    private bool _hasPattern;
    private RebarHookSet _pattern;

    public WireLine Wire
    {
        get { return this._wire; }
        protected set { this._wire = value; }
    }
    public Point StartPoint2
    {
        get { return this._startPoint; }
        set { this._startPoint = value; }
    }
    public Point EndPoint2
    {
        get { return this._endPoint; }
        set { this._endPoint = value; }
    }
    public SectionKind Mode
    {
        get { return this._mode; }
        set { this._mode = value; }
    }
    public bool IsFlipped
    {
        get { return this._isFlipped; }
        set { this._isFlipped = value; }
    }
    public bool IsFirst
    {
        get { return this._isFirst; }
        protected set { this._isFirst = value; }
    }
    public bool IsLast
    {
        get { return this._isLast; }
        protected set { this._isLast = value; }
    }
    /// <summary>A control wire read back from a tagged group: its outline is closed.</summary>
    public bool HasPattern
    {
        get { return this._hasPattern; }
        protected set { this._hasPattern = value; }
    }
    public RebarHookSet Pattern
    {
        get { return this._pattern; }
        protected set { this._pattern = value; }
    }

    // The callers name the same members in three ways (plugin and planners, feature, outlines and
    // spacing planner); each name below reads and writes the field of the same meaning above.
    public WireLine uninterSpace { get { return this._wire; } }
    public WireLine diameter { get { return this._wire; } }
    public Point startPoint { get { return this._startPoint; } set { this._startPoint = value; } }
    public Point P0 { get { return this._startPoint; } set { this._startPoint = value; } }
    public Point endPoint { get { return this._endPoint; } set { this._endPoint = value; } }
    public Point P1 { get { return this._endPoint; } set { this._endPoint = value; } }
    public SectionKind kind { get { return this._mode; } set { this._mode = value; } }
    public SectionKind lineType { get { return this._mode; } set { this._mode = value; } }
    public SectionKind Section { get { return this._mode; } set { this._mode = value; } }
    /// <summary>A wire fixed by the reduction (shortened or added there); cut pieces keep the flag.</summary>
    public bool isFixed { get { return this._isFlipped; } set { this._isFlipped = value; } }
    public bool Modified { get { return this._isFlipped; } set { this._isFlipped = value; } }
    /// <summary>An extension (stretch) wire: the rows laid out at the slab's ends and the extra bars.</summary>
    public bool isStretch { get { return this._isFirst; } }
    public bool isBorderBar { get { return this._isLast; } }
    public RebarHookSet wireMark { get { return this._pattern; } }

    #region Enums
    public enum SectionKind { line, stretch, wirelineContainerStretch, wirelineContainerUninterStretch, Inner, Start, End, Both, Complete, Extra, Trash, ALignedTrash, Boundary, ReducedBegin, ReducedEnd, ReducedBoth, azt, azu, azw, azx, azy };
    #endregion

    /// <summary>
    /// The shorter overloads fill the missing arguments with line and false. HasPattern always
    /// starts false.
    /// </summary>
    public RebarWire(WireLine input, Point start, Point end)
    {
        Wire = input;
        StartPoint2 = start;
        EndPoint2 = end;
        Mode = SectionKind.line;
        IsFlipped = false;
        IsFirst = false;
        IsLast = false;
        HasPattern = false;
    }
    public RebarWire(WireLine input, Point start, Point end, SectionKind mode, bool flipped)
    {
        Wire = input;
        StartPoint2 = start;
        EndPoint2 = end;
        Mode = mode;
        IsFlipped = flipped;
        IsFirst = false;
        IsLast = false;
        HasPattern = false;
    }
    public RebarWire(WireLine input, Point start, Point end, SectionKind mode, bool flipped, bool first)
    {
        Wire = input;
        StartPoint2 = start;
        EndPoint2 = end;
        Mode = mode;
        IsFlipped = flipped;
        IsFirst = first;
        IsLast = false;
        HasPattern = false;
    }
    public RebarWire(WireLine input, Point start, Point end, SectionKind mode, bool flipped, bool first, bool last)
    {
        Wire = input;
        StartPoint2 = start;
        EndPoint2 = end;
        Mode = mode;
        IsFlipped = flipped;
        IsFirst = first;
        IsLast = last;
        HasPattern = false;
    }

    /// <summary>
    /// Sets HasPattern on every call, whatever pattern is passed. No member here sets it back to
    /// false.
    /// </summary>
    public void AssignPattern(RebarHookSet pattern)
    {
        this.HasPattern = true;
        this.Pattern = pattern;
    }

}
