// Stand-in for the host CAD program's API: one planar face of a solid (outer loop first, then holes).
using System.Collections.Generic;
using Tekla.Structures.Geometry3d;

namespace Tekla.Structures.Solid
{
    public class Face
    {
        internal readonly List<Loop> Loops;

        internal Face(List<Loop> loops, Vector normal)
        {
            Loops = loops;
            Normal = normal;
        }

        /// <summary>Outward unit normal of the face.</summary>
        public Vector Normal { get; }

        public LoopEnumerator GetLoopEnumerator() => new LoopEnumerator(Loops);
    }
}
