// Stand-in for the host CAD program's API: a chain of points (e.g. a bar's centre line).
using System;
using System.Collections;

namespace Tekla.Structures.Geometry3d
{
    [Serializable]
    public class PolyLine
    {
        public ArrayList Points;

        public PolyLine(ICollection points) { Points = points == null ? new ArrayList() : new ArrayList(points); }
    }
}
