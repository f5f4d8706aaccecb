// Stand-in for the host CAD program's API: one bar of a reinforcement: its centre line, diameter and bending radii.
namespace Tekla.Structures.Model
{
    using System.Collections;
    using Tekla.Structures.Geometry3d;

    public class RebarGeometry
    {
        public PolyLine Shape { get; set; }
        public double Diameter { get; set; }
        public ArrayList BendingRadiuses { get; set; } = new ArrayList();
    }
}
