// Stand-in for the host CAD program's API: the enumerators over a solid's faces, a face's loops
// and a loop's vertices (MoveNext first, then Current).
using System.Collections;
using System.Collections.Generic;
using Tekla.Structures.Geometry3d;

namespace Tekla.Structures.Solid
{
    public class FaceEnumerator : IEnumerator
    {
        readonly List<Face> items; int index = -1;
        internal FaceEnumerator(List<Face> faces) { items = faces; }
        public bool MoveNext() => ++index < items.Count;
        public void Reset() { index = -1; }
        public Face Current => index >= 0 && index < items.Count ? items[index] : null;
        object IEnumerator.Current => Current;
    }

    public class LoopEnumerator : IEnumerator
    {
        readonly List<Loop> items; int index = -1;
        internal LoopEnumerator(List<Loop> loops) { items = loops; }
        public bool MoveNext() => ++index < items.Count;
        public void Reset() { index = -1; }
        public Loop Current => index >= 0 && index < items.Count ? items[index] : null;
        object IEnumerator.Current => Current;
    }

    /// <summary>Current is a copy of the vertex: changing it leaves the solid as it is.</summary>
    public class VertexEnumerator : IEnumerator
    {
        readonly List<Point> items; int index = -1;
        internal VertexEnumerator(List<Point> vertices) { items = vertices; }
        public bool MoveNext() => ++index < items.Count;
        public void Reset() { index = -1; }
        public Point Current => index >= 0 && index < items.Count ? new Point(items[index]) : null;
        object IEnumerator.Current => Current;
    }
}
