// Stand-in for the outside library ClipperLib (Clipper 6): the clipper, its work done by Clipper2's Clipper64.
using System.Collections.Generic;
using Clipper2Lib;

namespace ClipperLib
{
    public enum PolyType { ptSubject, ptClip }

    public enum ClipType { ctIntersection, ctUnion, ctDifference, ctXor }

    public class Clipper
    {
        private readonly Clipper64 clipper = new Clipper64();

        /// <summary>Clipper 6's constructor with its init options (none of them is used by the parts).</summary>
        public Clipper(int InitOptions = 0)
        {
        }

        /// <summary>Clipper 4's name: adds closed subject or clip polygons (false when none was taken).</summary>
        public bool AddPolygons(List<List<IntPoint>> ppg, PolyType polyType)
        {
            bool added = false;
            foreach (List<IntPoint> pg in ppg)
                added |= AddPath(pg, polyType, true);
            return added;
        }

        /// <summary>Adds a subject or clip path; Clipper 6 refuses an open clip path and a closed path of fewer than 3 points.</summary>
        public bool AddPath(List<IntPoint> pg, PolyType polyType, bool Closed)
        {
            if (!Closed && polyType == PolyType.ptClip) return false;
            if (pg.Count < (Closed ? 3 : 2)) return false;
            Path64 path = new Path64(pg.Count);
            foreach (IntPoint p in pg) path.Add(new Point64(p.X, p.Y));
            if (polyType == PolyType.ptClip) clipper.AddClip(path);
            else if (Closed) clipper.AddSubject(path);
            else clipper.AddOpenSubject(path);
            return true;
        }

        /// <summary>The closed outlines of the operation in solution (filled even-odd, Clipper 6's default).</summary>
        public bool Execute(ClipType clipType, List<List<IntPoint>> solution)
        {
            Paths64 closed = new Paths64();
            bool ok = clipper.Execute(Convert(clipType), FillRule.EvenOdd, closed);
            solution.Clear();
            foreach (Path64 path in closed)
            {
                List<IntPoint> pg = new List<IntPoint>(path.Count);
                foreach (Point64 p in path) pg.Add(new IntPoint(p.X, p.Y));
                solution.Add(pg);
            }
            return ok;
        }

        private static Clipper2Lib.ClipType Convert(ClipType clipType)
        {
            switch (clipType)
            {
                case ClipType.ctIntersection: return Clipper2Lib.ClipType.Intersection;
                case ClipType.ctUnion: return Clipper2Lib.ClipType.Union;
                case ClipType.ctDifference: return Clipper2Lib.ClipType.Difference;
                default: return Clipper2Lib.ClipType.Xor;
            }
        }
    }
}
