// Stand-in for the host CAD program's API: a line load (force per length P1 from StartPoint to EndPoint).
namespace Tekla.Structures.Model
{
    using Tekla.Structures.Geometry3d;

    public class LoadLine : Load
    {
        public Point StartPoint { get; set; } = new Point();
        public Point EndPoint { get; set; } = new Point();
        public Vector P1 { get; set; } = new Vector();
    }
}
