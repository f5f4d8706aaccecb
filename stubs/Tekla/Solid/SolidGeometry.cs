// Stand-in for the host CAD program's API: the plane and line arithmetic behind the solids
// (no host type of its own; used by Model.Solid).
using System;
using System.Collections.Generic;
using Tekla.Structures.Geometry3d;

namespace Tekla.Structures.Solid
{
    internal static class SolidGeometry
    {
        internal const double Eps = 1e-6;

        /// <summary>Newell normal of a loop (length = twice the loop area).</summary>
        internal static Vector Newell(IList<Point> loop)
        {
            double x = 0, y = 0, z = 0;
            for (int i = 0; i < loop.Count; i++)
            {
                Point a = loop[i], b = loop[(i + 1) % loop.Count];
                x += (a.Y - b.Y) * (a.Z + b.Z);
                y += (a.Z - b.Z) * (a.X + b.X);
                z += (a.X - b.X) * (a.Y + b.Y);
            }
            return new Vector(x, y, z);
        }

        /// <summary>Two unit axes spanning the plane with the given normal.</summary>
        internal static void Basis(Vector normal, out Vector u, out Vector v)
        {
            var n = normal.GetNormal();
            var helper = Math.Abs(n.X) < 0.9 ? new Vector(1, 0, 0) : new Vector(0, 1, 0);
            u = Vector.Cross(helper, n).GetNormal();
            v = Vector.Cross(n, u);
        }

        internal static double Dot(Point a, Vector b) => a.X * b.X + a.Y * b.Y + a.Z * b.Z;

        /// <summary>Whether q (lying in the face's plane) is inside the face or on its boundary.</summary>
        internal static bool InFace(Face face, Point q)
        {
            Vector u, v;
            Basis(face.Normal, out u, out v);
            double qx = Dot(q, u), qy = Dot(q, v);
            bool inside = false;
            foreach (var loop in face.Loops)
            {
                var pts = loop.Vertices;
                for (int i = 0; i < pts.Count; i++)
                {
                    Point a = pts[i], b = pts[(i + 1) % pts.Count];
                    if (Distance.PointToLineSegment(q, new LineSegment(a, b)) < 1e-4) return true;
                    double ax = Dot(a, u), ay = Dot(a, v), bx = Dot(b, u), by = Dot(b, v);
                    if ((ay > qy) != (by > qy) && qx < ax + (qy - ay) * (bx - ax) / (by - ay))
                        inside = !inside;
                }
            }
            return inside;
        }

        /// <summary>Crossings of the segment p1-p2 with the faces, ordered from p1, each point once.</summary>
        internal static List<Point> SegmentCrossings(List<Face> faces, Point p1, Point p2)
        {
            var d = new Vector(p2 - p1);
            var hits = new List<KeyValuePair<double, Point>>();
            double len = d.GetLength();
            if (len < Eps) return new List<Point>();
            foreach (var face in faces)
            {
                var n = face.Normal;
                double den = Vector.Dot(d, n);
                if (Math.Abs(den) < Eps * len) continue;
                var o = face.Loops[0].Vertices[0];
                double t = Vector.Dot(new Vector(o - p1), n) / den;
                if (t < -1e-4 / len || t > 1 + 1e-4 / len) continue;
                var q = new Point(p1.X + d.X * t, p1.Y + d.Y * t, p1.Z + d.Z * t);
                if (InFace(face, q)) hits.Add(new KeyValuePair<double, Point>(t, q));
            }
            hits.Sort((a, b) => a.Key.CompareTo(b.Key));
            var result = new List<Point>();
            foreach (var h in hits)
                if (result.Count == 0 || Distance.PointToPoint(result[result.Count - 1], h.Value) > 1e-4)
                    result.Add(h.Value);
            return result;
        }

        /// <summary>Section of the faces by a plane: closed polygons grouped as outer loop + holes.</summary>
        internal static List<List<List<Point>>> Section(List<Face> faces, Point origin, Vector normal)
        {
            var n = normal.GetNormal();
            var segments = new List<Point[]>();
            foreach (var face in faces)
            {
                var dir = Vector.Cross(face.Normal, n);
                if (dir.GetLength() < 1e-9) continue;
                var cuts = new List<KeyValuePair<double, Point>>();
                foreach (var loop in face.Loops)
                {
                    var pts = loop.Vertices;
                    for (int i = 0; i < pts.Count; i++)
                    {
                        Point a = pts[i], b = pts[(i + 1) % pts.Count];
                        double da = Vector.Dot(new Vector(a - origin), n), db = Vector.Dot(new Vector(b - origin), n);
                        if (Math.Abs(da) < Eps) da = 0;
                        if (Math.Abs(db) < Eps) db = 0;
                        if ((da >= 0) == (db >= 0)) continue; // half-open rule: a vertex on the plane counts as above
                        double t = da / (da - db);
                        var q = new Point(a.X + (b.X - a.X) * t, a.Y + (b.Y - a.Y) * t, a.Z + (b.Z - a.Z) * t);
                        cuts.Add(new KeyValuePair<double, Point>(Dot(q, dir), q));
                    }
                }
                cuts.Sort((x, y) => x.Key.CompareTo(y.Key));
                for (int i = 0; i + 1 < cuts.Count; i += 2)
                    if (Distance.PointToPoint(cuts[i].Value, cuts[i + 1].Value) > 1e-4)
                        segments.Add(new[] { cuts[i].Value, cuts[i + 1].Value });
            }

            var loops = Chain(segments);
            Vector u, v;
            Basis(n, out u, out v);
            var areas = new List<double>();
            foreach (var l in loops) areas.Add(Vector.Dot(Newell(l), n) / 2);
            // make every loop counter-clockwise seen from the normal, then holes clockwise
            var depth = new int[loops.Count];
            var parent = new int[loops.Count];
            for (int i = 0; i < loops.Count; i++)
            {
                parent[i] = -1;
                for (int j = 0; j < loops.Count; j++)
                {
                    if (i == j || Math.Abs(areas[j]) <= Math.Abs(areas[i])) continue;
                    if (!Inside2D(loops[j], loops[i][0], u, v)) continue;
                    depth[i]++;
                    if (parent[i] < 0 || Math.Abs(areas[j]) < Math.Abs(areas[parent[i]])) parent[i] = j;
                }
            }
            var result = new List<List<List<Point>>>();
            var regionOf = new Dictionary<int, List<List<Point>>>();
            for (int i = 0; i < loops.Count; i++)
            {
                if (depth[i] % 2 != 0) continue;
                if (areas[i] < 0) loops[i].Reverse();
                var region = new List<List<Point>> { loops[i] };
                regionOf[i] = region;
                result.Add(region);
            }
            for (int i = 0; i < loops.Count; i++)
            {
                if (depth[i] % 2 == 0 || !regionOf.ContainsKey(parent[i])) continue;
                if (areas[i] > 0) loops[i].Reverse();
                regionOf[parent[i]].Add(loops[i]);
            }
            return result;
        }

        static bool Inside2D(List<Point> loop, Point q, Vector u, Vector v)
        {
            double qx = Dot(q, u), qy = Dot(q, v);
            bool inside = false;
            for (int i = 0; i < loop.Count; i++)
            {
                Point a = loop[i], b = loop[(i + 1) % loop.Count];
                double ax = Dot(a, u), ay = Dot(a, v), bx = Dot(b, u), by = Dot(b, v);
                if ((ay > qy) != (by > qy) && qx < ax + (qy - ay) * (bx - ax) / (by - ay))
                    inside = !inside;
            }
            return inside;
        }

        /// <summary>Joins segments end to end into loops; drops repeated and collinear middle points.</summary>
        static List<List<Point>> Chain(List<Point[]> segments)
        {
            var loops = new List<List<Point>>();
            var left = new List<Point[]>(segments);
            while (left.Count > 0)
            {
                var loop = new List<Point> { left[0][0], left[0][1] };
                left.RemoveAt(0);
                bool grown = true;
                while (grown && Distance.PointToPoint(loop[0], loop[loop.Count - 1]) > 1e-4)
                {
                    grown = false;
                    var end = loop[loop.Count - 1];
                    for (int i = 0; i < left.Count; i++)
                    {
                        Point next = null;
                        if (Distance.PointToPoint(left[i][0], end) <= 1e-4) next = left[i][1];
                        else if (Distance.PointToPoint(left[i][1], end) <= 1e-4) next = left[i][0];
                        if (next == null) continue;
                        loop.Add(next);
                        left.RemoveAt(i);
                        grown = true;
                        break;
                    }
                }
                if (loop.Count > 2 && Distance.PointToPoint(loop[0], loop[loop.Count - 1]) <= 1e-4)
                    loop.RemoveAt(loop.Count - 1);
                Simplify(loop);
                if (loop.Count > 0) loops.Add(loop);
            }
            return loops;
        }

        static void Simplify(List<Point> loop)
        {
            bool changed = true;
            while (changed && loop.Count > 2)
            {
                changed = false;
                for (int i = 0; i < loop.Count && loop.Count > 2; i++)
                {
                    Point a = loop[(i + loop.Count - 1) % loop.Count], b = loop[i], c = loop[(i + 1) % loop.Count];
                    if (Distance.PointToPoint(a, b) <= 1e-4 ||
                        Distance.PointToLineSegment(b, new LineSegment(a, c)) <= 1e-6)
                    {
                        loop.RemoveAt(i);
                        changed = true;
                        break;
                    }
                }
            }
        }
    }
}
