// Stand-in for the host CAD program's API: a list of points (weld, rebar and surface outlines).
namespace Tekla.Structures.Model
{
    using System.Collections;
    using Tekla.Structures.Geometry3d;
    using Tekla.Structures.Host;

    /// <summary>Kept in a record as `x,y,z;x,y,z...`.</summary>
    public class Polygon : IRecordValue
    {
        public ArrayList Points { get; set; } = new ArrayList();

        bool IRecordValue.IsGeometric { get { return true; } }

        string IRecordValue.ToText(Frame plane) { return Contour.PointText(Points, plane); }

        void IRecordValue.FromText(string text, Frame plane)
        {
            Points = new ArrayList();
            foreach (Point p in Contour.ParsePoints(text, plane)) Points.Add(new Point(p));
        }
    }
}
