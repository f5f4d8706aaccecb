// Stand-in for the host CAD program's API: one bar along a polygon.
namespace Tekla.Structures.Model
{
    using System.Collections;
    using System.Linq;
    using Tekla.Structures.Geometry3d;

    public class SingleRebar : Reinforcement
    {
        public Polygon Polygon { get; set; } = new Polygon();
        public string Size { get; set; } = "";

        public override ArrayList GetRebarGeometries(bool withHooks)
        {
            var g = Stored<SingleRebar>();
            return new ArrayList
            {
                new RebarGeometry { Shape = new PolyLine(g.Polygon.Points.Cast<Point>().ToList()), Diameter = Diameter(g.Size), BendingRadiuses = new ArrayList(g.RadiusValues) }
            };
        }
    }
}
