// Stand-in for the host CAD program's API: an area load (force per area P1 over Point1, Point2, Point3: a parallelogram or a triangle).
namespace Tekla.Structures.Model
{
    using Tekla.Structures.Geometry3d;

    public class LoadArea : Load
    {
        public enum AreaLoadFormEnum { LOAD_FORM_AREA_PARALLELOGRAM, LOAD_FORM_AREA_TRIANGLE }

        public Point Point1 { get; set; } = new Point();
        public Point Point2 { get; set; } = new Point();
        public Point Point3 { get; set; } = new Point();
        public Vector P1 { get; set; } = new Vector();
        public AreaLoadFormEnum LoadForm { get; set; }
    }
}
