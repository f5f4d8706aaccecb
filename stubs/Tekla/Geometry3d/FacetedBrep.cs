// Stand-in for the host CAD program's API: a faceted boundary representation (vertices and
// faces given as vertex index loops: one outer loop per face, optional inner loops by face index).
using System;
using System.Collections.Generic;

namespace Tekla.Structures.Geometry3d
{
    [Serializable]
    public class FacetedBrep
    {
        public FacetedBrep(Vector[] vertices, int[][] outerWires, IDictionary<int, int[][]> innerWires)
        {
            Vertices = vertices;
            OuterWires = outerWires;
            InnerWires = innerWires ?? new Dictionary<int, int[][]>();
        }

        public IList<Vector> Vertices { get; }
        public int[][] OuterWires { get; }
        public IDictionary<int, int[][]> InnerWires { get; }
    }
}
