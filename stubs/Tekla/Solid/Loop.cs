// Stand-in for the host CAD program's API: a closed loop of vertices of a face.
using System.Collections.Generic;
using Tekla.Structures.Geometry3d;

namespace Tekla.Structures.Solid
{
    public class Loop
    {
        internal readonly List<Point> Vertices;

        internal Loop(List<Point> vertices) { Vertices = vertices; }

        public VertexEnumerator GetVertexEnumerator() => new VertexEnumerator(Vertices);
    }
}
