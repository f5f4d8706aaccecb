// Stand-in for the host CAD program's API: the solid of a part, held as planar faces (each an
// outer loop and optional hole loops, outward normals). The model store builds it through the
// internal FromPrism / FromFaces.
using System;
using System.Collections;
using System.Collections.Generic;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Solid;

namespace Tekla.Structures.Model
{
    public class Solid
    {
        public enum SolidCreationTypeEnum
        {
            RAW,
            FITTED,
            NORMAL,
            HIGH_ACCURACY,
            PLANECUTTED,
            NORMAL_WITHOUT_EDGECHAMFERS
        }

        readonly List<Face> faces = new List<Face>();

        Solid() { }

        /// <summary>A prism: the contour (3+ points in one plane, either turning sense) swept along
        /// the extrusion vector, optionally with hole contours through its whole length (hollow
        /// sections). A box is a 4-point rectangle swept by its length.</summary>
        internal static Solid FromPrism(IList<Point> contour, Vector extrusion, IList<IList<Point>> holes = null)
        {
            var solid = new Solid();
            var outer = Copy(contour);
            var nc = SolidGeometry.Newell(outer).GetNormal();
            double side = Vector.Dot(nc, extrusion) >= 0 ? 1 : -1;
            var bottomNormal = nc * -side;
            var holeLoops = new List<List<Point>>();
            if (holes != null) foreach (var h in holes) holeLoops.Add(Copy(h));

            var bottom = new List<List<Point>> { outer };
            var top = new List<List<Point>> { Shift(outer, extrusion) };
            foreach (var h in holeLoops) { bottom.Add(h); top.Add(Shift(h, extrusion)); }
            solid.AddFace(bottom, bottomNormal);
            solid.AddFace(top, -bottomNormal);

            AddSides(solid, outer, extrusion, false);
            foreach (var h in holeLoops) AddSides(solid, h, extrusion, true);
            return solid;
        }

        /// <summary>A solid from closed planar faces; each face is its outer loop followed by any hole
        /// loops. Normals are turned to point out of the solid whatever the loops' sense.</summary>
        internal static Solid FromFaces(IEnumerable<IList<IList<Point>>> faceLoops)
        {
            var solid = new Solid();
            var raw = new List<List<List<Point>>>();
            foreach (var f in faceLoops)
            {
                var loops = new List<List<Point>>();
                foreach (var l in f) loops.Add(Copy(l));
                if (loops.Count > 0 && loops[0].Count >= 3) raw.Add(loops);
            }
            foreach (var loops in raw) solid.AddFace(loops, SolidGeometry.Newell(loops[0]).GetNormal());

            // outward test: a point just off each face, on the normal side, must be outside
            var min = solid.MinimumPoint; var max = solid.MaximumPoint;
            double reach = Distance.PointToPoint(min, max) * 2 + 1000;
            var ray = new Vector(0.5773, 0.5779, 0.5768).GetNormal() * reach;
            for (int i = 0; i < solid.faces.Count; i++)
            {
                var face = solid.faces[i];
                var q = InnerPoint(face);
                if (q == null) continue;
                var probe = q + face.Normal * 1e-3;
                int count = SolidGeometry.SegmentCrossings(solid.faces, probe, probe + ray).Count;
                if (count % 2 == 1)
                {
                    foreach (var l in face.Loops) l.Vertices.Reverse();
                    solid.faces[i] = new Face(face.Loops, -face.Normal);
                }
            }
            return solid;
        }

        /// <summary>
        /// The solid less what lies on the side of the plane (through origin) that removeSide points to: each face
        /// clipped to the kept side (a hole loop the plane crosses is dropped), and the section closing the cut.
        /// The solid itself when the plane takes nothing away.
        /// </summary>
        internal Solid CutOff(Point origin, Vector removeSide)
        {
            var n = removeSide.GetNormal();
            Func<Point, double> side = p => Vector.Dot(new Vector(p - origin), n);
            bool cuts = false;
            foreach (var p in AllVertices()) if (side(p) > SolidGeometry.Eps) { cuts = true; break; }
            if (!cuts) return this;
            var solid = new Solid();
            foreach (var face in faces)
            {
                var loops = new List<List<Point>>();
                for (int i = 0; i < face.Loops.Count; i++)
                {
                    var pts = face.Loops[i].Vertices;
                    var kept = new List<Point>();
                    bool crossed = false;
                    for (int j = 0; j < pts.Count; j++)
                    {
                        Point a = pts[j], b = pts[(j + 1) % pts.Count];
                        double da = side(a), db = side(b);
                        if (da <= SolidGeometry.Eps) kept.Add(new Point(a));
                        else crossed = true;
                        if ((da < -SolidGeometry.Eps && db > SolidGeometry.Eps) || (da > SolidGeometry.Eps && db < -SolidGeometry.Eps))
                        {
                            double t = da / (da - db);
                            kept.Add(new Point(a.X + (b.X - a.X) * t, a.Y + (b.Y - a.Y) * t, a.Z + (b.Z - a.Z) * t));
                        }
                    }
                    for (int j = kept.Count - 1; j > 0 && kept.Count > 1; j--)
                        if (Distance.PointToPoint(kept[j], kept[j - 1]) < 1e-6) kept.RemoveAt(j);
                    if (kept.Count > 1 && Distance.PointToPoint(kept[0], kept[kept.Count - 1]) < 1e-6) kept.RemoveAt(kept.Count - 1);
                    if (i == 0 && kept.Count < 3) break;
                    if (i > 0 && (crossed || kept.Count < 3)) continue;
                    loops.Add(kept);
                }
                if (loops.Count > 0 && loops[0].Count >= 3) solid.AddFace(loops, face.Normal);
            }
            foreach (var region in SolidGeometry.Section(faces, origin, n))
                if (region.Count > 0 && region[0].Count >= 3) solid.AddFace(region, n);
            return solid;
        }

        public Point MinimumPoint
        {
            get
            {
                var r = new Point(double.MaxValue, double.MaxValue, double.MaxValue);
                foreach (var p in AllVertices()) { r.X = Math.Min(r.X, p.X); r.Y = Math.Min(r.Y, p.Y); r.Z = Math.Min(r.Z, p.Z); }
                return faces.Count == 0 ? new Point() : r;
            }
        }

        public Point MaximumPoint
        {
            get
            {
                var r = new Point(double.MinValue, double.MinValue, double.MinValue);
                foreach (var p in AllVertices()) { r.X = Math.Max(r.X, p.X); r.Y = Math.Max(r.Y, p.Y); r.Z = Math.Max(r.Z, p.Z); }
                return faces.Count == 0 ? new Point() : r;
            }
        }

        public FaceEnumerator GetFaceEnumerator() => new FaceEnumerator(faces);

        /// <summary>Points where the segment from point1 to point2 crosses the solid's faces, in order
        /// from point1, each point once.</summary>
        public ArrayList Intersect(Point point1, Point point2)
        {
            var hits = SolidGeometry.SegmentCrossings(faces, point1, point2);
            if (CutSource != null && cuts == null) cuts = CutSource();
            if (cuts == null || cuts.Count == 0) return new ArrayList(hits);
            return new ArrayList(OutsideCuts(point1, point2));
        }

        /// <summary>The solids of the part's boolean cuts (in the same plane), taken when Intersect first needs them.</summary>
        internal Func<List<Solid>> CutSource;
        List<Solid> cuts;

        /// <summary>
        /// As the host's solid of a cut part: the ends of the segment's stretches that lie in this solid and in
        /// none of its cuts, in order from point1 (the stretches inside a cut are left out).
        /// </summary>
        List<Point> OutsideCuts(Point point1, Point point2)
        {
            var d = new Vector(point2 - point1);
            double len = d.GetLength();
            var marks = new List<double>();
            var all = new List<Point>(SolidGeometry.SegmentCrossings(faces, point1, point2));
            foreach (var c in cuts) all.AddRange(SolidGeometry.SegmentCrossings(c.faces, point1, point2));
            foreach (var p in all) marks.Add(Vector.Dot(new Vector(p - point1), d) / (len * len));
            marks.Sort();
            var unique = new List<double>();
            foreach (var t in marks) if (unique.Count == 0 || (t - unique[unique.Count - 1]) * len > 1e-4) unique.Add(t);
            double step = 1e-2 / len;
            Func<double, bool> solidAt = t =>
            {
                if (t < 0 || t > 1) return false;
                var q = new Point(point1.X + d.X * t, point1.Y + d.Y * t, point1.Z + d.Z * t);
                if (!Contains(q)) return false;
                foreach (var c in cuts) if (c.Contains(q)) return false;
                return true;
            };
            var result = new List<Point>();
            for (int i = 0; i < unique.Count; i++)
            {
                double t = unique[i];
                double before = i > 0 ? Math.Max((unique[i - 1] + t) / 2, t - step) : t - step;
                double after = i + 1 < unique.Count ? Math.Min((unique[i + 1] + t) / 2, t + step) : t + step;
                if (solidAt(before) != solidAt(after)) result.Add(new Point(point1.X + d.X * t, point1.Y + d.Y * t, point1.Z + d.Z * t));
            }
            return result;
        }

        /// <summary>Whether the point is inside the solid: a slanted ray from it crosses the faces an odd number of times.</summary>
        bool Contains(Point q)
        {
            var min = MinimumPoint; var max = MaximumPoint;
            double reach = Distance.PointToPoint(min, max) + Distance.PointToPoint(q, min) + 1000;
            var ray = new Vector(0.5773, 0.5779, 0.5768).GetNormal() * reach;
            return SolidGeometry.SegmentCrossings(faces, q, q + ray).Count % 2 == 1;
        }

        public ArrayList Intersect(LineSegment lineSegment) => Intersect(lineSegment.Point1, lineSegment.Point2);

        /// <summary>Section of the solid by the plane through the three points. Each item is one
        /// region: an ArrayList of contours (ArrayLists of Points), the outline first and its
        /// openings after it.</summary>
        public IEnumerator IntersectAllFaces(Point point1, Point point2, Point point3)
        {
            var result = new ArrayList();
            var normal = Vector.Cross(new Vector(point2 - point1), new Vector(point3 - point1));
            if (normal.GetLength() < 1e-12) return result.GetEnumerator();
            foreach (var region in SolidGeometry.Section(faces, point1, normal))
            {
                var contours = new ArrayList();
                foreach (var loop in region) contours.Add(new ArrayList(loop));
                result.Add(contours);
            }
            return result.GetEnumerator();
        }

        void AddFace(List<List<Point>> loops, Vector normal)
        {
            var n = normal.GetNormal();
            // outer loop counter-clockwise seen from outside, holes clockwise
            for (int i = 0; i < loops.Count; i++)
            {
                double s = Vector.Dot(SolidGeometry.Newell(loops[i]), n);
                if (i == 0 ? s < 0 : s > 0) loops[i].Reverse();
            }
            var list = new List<Loop>();
            foreach (var l in loops) list.Add(new Loop(l));
            faces.Add(new Face(list, n));
        }

        static void AddSides(Solid solid, List<Point> loop, Vector extrusion, bool hole)
        {
            var nl = SolidGeometry.Newell(loop).GetNormal();
            for (int i = 0; i < loop.Count; i++)
            {
                Point a = loop[i], b = loop[(i + 1) % loop.Count];
                var edge = new Vector(b - a);
                if (edge.GetLength() < 1e-9) continue;
                var n = Vector.Cross(edge, extrusion);
                var away = Vector.Cross(edge, nl); // away from the loop's inside
                if (Vector.Dot(n, away) < 0) n = -n;
                if (hole) n = -n;
                solid.AddFace(new List<List<Point>> { new List<Point> { new Point(a), new Point(b), b + extrusion, a + extrusion } }, n);
            }
        }

        static Point InnerPoint(Face face)
        {
            var pts = face.Loops[0].Vertices;
            for (int i = 1; i + 1 < pts.Count; i++)
            {
                var c = new Point((pts[0].X + pts[i].X + pts[i + 1].X) / 3, (pts[0].Y + pts[i].Y + pts[i + 1].Y) / 3, (pts[0].Z + pts[i].Z + pts[i + 1].Z) / 3);
                if (SolidGeometry.InFace(face, c) && OnNoEdge(face, c)) return c;
            }
            return null;
        }

        static bool OnNoEdge(Face face, Point q)
        {
            foreach (var l in face.Loops)
                for (int i = 0; i < l.Vertices.Count; i++)
                    if (Distance.PointToLineSegment(q, new LineSegment(l.Vertices[i], l.Vertices[(i + 1) % l.Vertices.Count])) < 1e-3)
                        return false;
            return true;
        }

        IEnumerable<Point> AllVertices()
        {
            foreach (var f in faces)
                foreach (var l in f.Loops)
                    foreach (var p in l.Vertices)
                        yield return p;
        }

        static List<Point> Copy(IList<Point> pts)
        {
            var r = new List<Point>();
            foreach (var p in pts) r.Add(new Point(p));
            return r;
        }

        static List<Point> Shift(List<Point> pts, Vector by)
        {
            var r = new List<Point>();
            foreach (var p in pts) r.Add(p + by);
            return r;
        }
    }
}
