// Stand-in for the host CAD program's API: a mesh of longitudinal and cross bars over a polygon.
namespace Tekla.Structures.Model
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using Tekla.Structures.Geometry3d;
    using Tekla.Structures.Host;

    /// <summary>
    /// In the polygon's frame (X along its first edge): longitudinal bars run along X, the first at the edge and one
    /// after each of LongitudinalDistances; cross bars run along Y, the first LeftOverhangCross in from the edge and
    /// one after each of CrossDistances, above or below the longitudinal ones. Longitudinal bars come first.
    /// </summary>
    public class RebarMesh : Reinforcement
    {
        public enum RebarMeshCrossBarLocationEnum { LOCATION_ABOVE, LOCATION_BELOW }

        public Polygon Polygon { get; set; } = new Polygon();
        public string LongitudinalSize { get; set; } = "";
        public string CrossSize { get; set; } = "";
        [ListOf(typeof(double))]
        public ArrayList LongitudinalDistances { get; set; } = new ArrayList();
        [ListOf(typeof(double))]
        public ArrayList CrossDistances { get; set; } = new ArrayList();
        public RebarMeshCrossBarLocationEnum CrossBarLocation { get; set; } = RebarMeshCrossBarLocationEnum.LOCATION_ABOVE;
        public double LeftOverhangCross { get; set; }

        static List<double> Steps(ArrayList distances, double start)
        {
            var list = new List<double> { start };
            foreach (var d in distances) list.Add(list[list.Count - 1] + Convert.ToDouble(d));
            return list;
        }

        public override ArrayList GetRebarGeometries(bool withHooks)
        {
            var g = Stored<RebarMesh>();
            var result = new ArrayList();
            var pts = g.Polygon.Points.Cast<Point>().ToList();
            if (pts.Count < 3) return result;
            var n = PartGeometry.Normal(pts);
            var f = new Frame(pts[0], new Vector(pts[1] - pts[0]), Vector.Cross(n, new Vector(pts[1] - pts[0])));
            var loc = pts.Select(f.ToLocal).ToList();
            double minX = loc.Min(p => p.X), maxX = loc.Max(p => p.X), minY = loc.Min(p => p.Y), maxY = loc.Max(p => p.Y);
            double dl = Diameter(g.LongitudinalSize), dc = Diameter(g.CrossSize);
            double z = (dl + dc) / 2 * (g.CrossBarLocation == RebarMeshCrossBarLocationEnum.LOCATION_ABOVE ? 1 : -1);
            foreach (var y in Steps(g.LongitudinalDistances, minY))
                result.Add(new RebarGeometry { Shape = new PolyLine(new List<Point> { f.ToGlobal(new Point(minX, y, 0)), f.ToGlobal(new Point(maxX, y, 0)) }), Diameter = dl });
            foreach (var x in Steps(g.CrossDistances, minX + g.LeftOverhangCross))
                result.Add(new RebarGeometry { Shape = new PolyLine(new List<Point> { f.ToGlobal(new Point(x, minY, z)), f.ToGlobal(new Point(x, maxY, z)) }), Diameter = dc });
            return result;
        }
    }
}
