// Stand-in for the host CAD program's API: where a text or mark is placed, and the preferred placing kinds.
namespace Tekla.Structures.Drawing
{
    using System.Linq;
    using Tekla.Structures.Geometry3d;
    using Tekla.Structures.Host;

    public abstract class PlacingBase : IDrawingText
    {
        public abstract string ToText();

        /// <summary>`AlongLine:x,y,z;x,y,z`.</summary>
        internal static PlacingBase FromText(string s)
        {
            if (!s.StartsWith("AlongLine:")) return null;
            var p = s.Substring(10).Split(';').Select(HostRecord.ParsePoint).ToArray();
            return new AlongLinePlacing(p[0], p[1]);
        }
    }

    /// <summary>Placed along the line from StartPoint to EndPoint.</summary>
    public class AlongLinePlacing : PlacingBase
    {
        public Point StartPoint { get; set; }
        public Point EndPoint { get; set; }

        public AlongLinePlacing(Point startPoint, Point endPoint) { StartPoint = new Point(startPoint); EndPoint = new Point(endPoint); }

        public override string ToText() { return "AlongLine:" + HostRecord.Format(StartPoint) + ";" + HostRecord.Format(EndPoint); }
    }

    /// <summary>A preferred placing kind, kept by its name.</summary>
    public class PlacingTypeBase : IDrawingText
    {
        public string Name { get; private set; }

        internal PlacingTypeBase(string name) { Name = name; }

        public string ToText() { return Name; }

        internal static PlacingTypeBase FromText(string s) { return new PlacingTypeBase(s); }
    }

    public static class PreferredPlacingTypes
    {
        public static PlacingTypeBase PointPlacingType() { return new PlacingTypeBase("PointPlacing"); }
        public static PlacingTypeBase AlongLinePlacingType() { return new PlacingTypeBase("AlongLinePlacing"); }
    }

    public static class PreferredTextPlacingTypes
    {
        public static PlacingTypeBase PointPlacingType() { return PreferredPlacingTypes.PointPlacingType(); }
        public static PlacingTypeBase AlongLinePlacingType() { return PreferredPlacingTypes.AlongLinePlacingType(); }
    }

    public static class PreferredSymbolPlacingTypes
    {
        public static PlacingTypeBase PointPlacingType() { return PreferredPlacingTypes.PointPlacingType(); }
    }

    public static class PreferredMarkPlacingTypes
    {
        public static PlacingTypeBase AlongLineOrWithLeaderLineAndParentObjectAlongPartPlacingType()
        {
            return new PlacingTypeBase("AlongLineOrWithLeaderLineAndParentObjectAlongPartPlacing");
        }
    }
}
