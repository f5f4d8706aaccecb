// Stand-in for the host CAD program's API: temporary graphics in the model view, printed and recorded as "draw" lines.
namespace Tekla.Structures.Model.UI
{
    using Tekla.Structures.Geometry3d;
    using Tekla.Structures.Host;

    /// <summary>Coordinates are printed global.</summary>
    public class GraphicsDrawer
    {
        static string G(Point p) { return HostRecord.Format(ModelStore.Current.Plane.ToGlobal(p)); }

        public bool DrawText(Point location, string text, Color color)
        {
            if (location == null) return false;
            HostLog.Write("draw", "text " + G(location) + " \"" + text + "\" " + color);
            return true;
        }

        public bool DrawLineSegment(LineSegment segment, Color color)
        {
            if (segment == null || segment.Point1 == null || segment.Point2 == null) return false;
            HostLog.Write("draw", "line " + G(segment.Point1) + " " + G(segment.Point2) + " " + color);
            return true;
        }
    }
}
