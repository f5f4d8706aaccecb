using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CS_Generate_window_frame_Net_m054;
using pelnovel;
using Point = Tekla.Structures.Geometry3d.Point;

/// <summary>
/// One bar of the dialog's preview grid (12 horizontal, 12 vertical), written from its uses in the form and
/// FrameDrawer. A bar is on or off (IsActive; IsBarred and IsOccupied read the same state); its picture box shows
/// the state (dark when on), its part combo and check box are usable only while it is on, and the size
/// behaviours and joint triggers it belongs to follow it.
/// </summary>
internal class DrawSegment
{
    /// <summary>The drawing mode the form sets before it makes its bars (1 for this dialog).</summary>
    public static int Mode;

    /// <summary>The bars of the form made last, in the order they were made.</summary>
    private static readonly List<DrawSegment> made = new List<DrawSegment>();

    private readonly PictureBox picture;
    private readonly List<CellBehavior> behaviors;
    private readonly ComboBox profileCombo;
    private readonly CheckBox check;
    private readonly List<CellTrigger> triggers;
    private readonly Form form;
    private bool isActive;

    public DrawSegment(PictureBox picture, List<CellBehavior> behaviors, ComboBox profileCombo, CheckBox check, Control host, List<CellTrigger> triggers, Control options, Form form)
    {
        this.picture = picture;
        this.behaviors = behaviors;
        this.profileCombo = profileCombo;
        this.check = check;
        this.triggers = triggers;
        this.form = form;
        if (made.Count > 0 && made[0].form != form) made.Clear();
        made.Add(this);
        foreach (CellTrigger trigger in triggers) trigger.Add(this);
        Show();
    }

    public Point StartPoint { get; set; }
    public Point EndPoint { get; set; }

    public bool IsActive
    {
        get { return isActive; }
        set
        {
            if (isActive == value) return;
            isActive = value;
            foreach (CellBehavior behavior in behaviors) behavior.Count(value);
            foreach (CellTrigger trigger in triggers) trigger.Update();
            Show();
        }
    }

    public bool IsBarred { get { return IsActive; } set { IsActive = value; } }
    public bool IsOccupied { get { return isActive; } }

    private void Show()
    {
        if (picture != null) picture.BackColor = isActive ? Color.DimGray : Color.Gainsboro;
        if (profileCombo != null) profileCombo.Enabled = isActive;
        if (check != null) check.Enabled = isActive;
    }

    /// <summary>Flat index 0..11 = horizontal bars row by row, 12..23 = vertical bars row by row.</summary>
    public static DrawSegment FromIndex(int index, DrawSegment[,] horizontal, DrawSegment[,] vertical)
    {
        if (index < horizontal.Length)
        {
            int columns = horizontal.GetLength(0);
            return horizontal[index % columns, index / columns];
        }
        index -= horizontal.Length;
        int lines = vertical.GetLength(0);
        return vertical[index % lines, index / lines];
    }

    /// <summary>
    /// Turns both bars on, and every bar that lies on the same straight line between them (bars 0 and 2 of a
    /// horizontal line take bar 1 with them; two parallel vertical bars take nothing between).
    /// </summary>
    public static void Connect(DrawSegment first, DrawSegment second)
    {
        first.IsActive = true;
        second.IsActive = true;
        foreach (DrawSegment bar in made)
        {
            if (bar == first || bar == second || bar.form != first.form) continue;
            if (Lies(bar.StartPoint, first, second) && Lies(bar.EndPoint, first, second)) bar.IsActive = true;
        }
    }

    private static bool Lies(Point point, DrawSegment first, DrawSegment second)
    {
        Point from = first.StartPoint, to = second.EndPoint;
        if (Compare.GT(Geo.GetDistancePointFromLine(point, from, to), 0)) return false;
        return Compare.GE(point.X, System.Math.Min(from.X, to.X)) && Compare.LE(point.X, System.Math.Max(from.X, to.X))
            && Compare.GE(point.Y, System.Math.Min(from.Y, to.Y)) && Compare.LE(point.Y, System.Math.Max(from.Y, to.Y));
    }

    /// <summary>
    /// A column's or row's size fields (option check, size box) as the bars need them: Value counts the bars that
    /// are on and use the size; IsEnabled switches the fields. The fields are usable while any such bar is on.
    /// </summary>
    public class CellBehavior
    {
        private readonly Control option;
        private readonly Control size;

        public CellBehavior(Control option, Control size, Control sizeMode, Form form)
        {
            this.option = option;
            this.size = size;
            IsEnabled = false;
        }

        public int Value { get; private set; }

        public bool IsEnabled
        {
            get { return size == null || size.Enabled; }
            set
            {
                if (option != null) option.Enabled = value;
                if (size != null) size.Enabled = value;
            }
        }

        internal void Count(bool on)
        {
            Value += on ? 1 : -1;
            IsEnabled = Value > 0;
        }
    }

    /// <summary>
    /// An inner joint's fields (split check, which way runs through): usable only while every bar meeting there is on.
    /// </summary>
    public class CellTrigger
    {
        private readonly Control trigger;
        private readonly Control value;
        private readonly List<DrawSegment> bars = new List<DrawSegment>();

        public CellTrigger(Control trigger, Control value, Control shared, Form form)
        {
            this.trigger = trigger;
            this.value = value;
        }

        internal void Add(DrawSegment bar)
        {
            bars.Add(bar);
            Update();
        }

        internal void Update()
        {
            bool all = bars.Count > 0 && bars.TrueForAll(b => b.IsActive);
            if (trigger != null) trigger.Enabled = all;
            if (value != null) value.Enabled = all;
        }
    }
}
