using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Solid;
using Point = Tekla.Structures.Geometry3d.Point;
using Vector = Tekla.Structures.Geometry3d.Vector;

namespace pelnovel
{
    /// <summary>Intersections of lines, segments, planes and parts' solids.</summary>
    public static class Intersect
    {
        /// <summary>Sections of solids (a part's, or one given as its faces' point lists) by a plane through three points.</summary>
        public class PlaneSolidIntersect
        {
            private readonly Tekla.Structures.Model.Model model;

            public PlaneSolidIntersect(Tekla.Structures.Model.Model model)
            {
                this.model = model;
            }

            /// <summary>The section's contours (ArrayLists of points), outlines and openings alike.</summary>
            public ArrayList PlaneIntersect(Part part, Point point1, Point point2, Point point3, Solid.SolidCreationTypeEnum type = Solid.SolidCreationTypeEnum.NORMAL)
            {
                return Flatten(PlaneIntersectPolygonsWithHoles(part, point1, point2, point3, type));
            }

            public ArrayList PlaneIntersect(List<List<Point>> faces, Point point1, Point point2, Point point3)
            {
                return Flatten(PlaneIntersectPolygonsWithHoles(faces, point1, point2, point3));
            }

            /// <summary>The section's contours as point lists, outlines and openings alike.</summary>
            public List<List<Point>> PlaneIntersectList(Part part, Point point1, Point point2, Point point3, Solid.SolidCreationTypeEnum type = Solid.SolidCreationTypeEnum.NORMAL)
            {
                return ToLists(PlaneIntersect(part, point1, point2, point3, type));
            }

            public List<List<Point>> PlaneIntersectList(List<List<Point>> faces, Point point1, Point point2, Point point3)
            {
                return ToLists(PlaneIntersect(faces, point1, point2, point3));
            }

            /// <summary>The section's regions: each an ArrayList of contours (ArrayLists of points), the outline first, its openings after it.</summary>
            public ArrayList PlaneIntersectPolygonsWithHoles(Part part, Point point1, Point point2, Point point3, Solid.SolidCreationTypeEnum type = Solid.SolidCreationTypeEnum.NORMAL)
            {
                ArrayList result = new ArrayList();
                IEnumerator regions = part.GetSolid(type).IntersectAllFaces(point1, point2, point3);
                while (regions.MoveNext())
                    result.Add(regions.Current);
                return result;
            }

            public ArrayList PlaneIntersectPolygonsWithHoles(List<List<Point>> faces, Point point1, Point point2, Point point3)
            {
                return SectionOfFaces(faces, point1, point2, point3);
            }

            private static ArrayList Flatten(ArrayList regions)
            {
                ArrayList contours = new ArrayList();
                foreach (ArrayList region in regions)
                    contours.AddRange(region);
                return contours;
            }

            private static List<List<Point>> ToLists(ArrayList contours)
            {
                return contours.Cast<ArrayList>().Select(c => c.Cast<Point>().ToList()).ToList();
            }
        }

        /// <summary>Crossings of a segment with a part's solid.</summary>
        public class LineSolidIntersect
        {
            private readonly Tekla.Structures.Model.Model model;

            public LineSolidIntersect(Tekla.Structures.Model.Model model)
            {
                this.model = model;
            }

            /// <summary>The points where the segment point1-point2 crosses the part's faces, in order from point1.</summary>
            public List<Point> LineIntersect(Part part, Point point1, Point point2, Solid.SolidCreationTypeEnum type)
            {
                return part.GetSolid(type).Intersect(point1, point2).Cast<Point>().ToList();
            }
        }

        /// <summary>Every contour (ArrayList of points) of the solid's section by the plane through the three points.</summary>
        public static ArrayList IntersectAllFaces(Solid solid, Point point1, Point point2, Point point3)
        {
            ArrayList contours = new ArrayList();
            IEnumerator regions = solid.IntersectAllFaces(point1, point2, point3);
            while (regions.MoveNext())
                contours.AddRange((ArrayList)regions.Current);
            return contours;
        }

        /// <summary>The outline points of each face of the part's solid.</summary>
        public static List<List<Point>> GetPartFacesPoints(Part part, Solid.SolidCreationTypeEnum type)
        {
            List<List<Point>> faces = new List<List<Point>>();
            FaceEnumerator faceEnumerator = part.GetSolid(type).GetFaceEnumerator();
            while (faceEnumerator.MoveNext())
            {
                LoopEnumerator loops = faceEnumerator.Current.GetLoopEnumerator();
                if (!loops.MoveNext()) continue;
                List<Point> points = new List<Point>();
                VertexEnumerator vertices = loops.Current.GetVertexEnumerator();
                while (vertices.MoveNext())
                    points.Add(vertices.Current);
                faces.Add(points);
            }
            return faces;
        }

        public static Line IntersectPlaneToPlane(GeometricPlane first, GeometricPlane second)
        {
            return Intersection.PlaneToPlane(first, second);
        }

        /// <summary>
        /// Adds to points where the two segments meet in XY (the overlap's ends when they lie on each other);
        /// clearPoints empties the list first. True when they meet.
        /// </summary>
        public static bool IntersectLineSegmentToLineSegment2D(LineSegment first, LineSegment second, ref List<Point> points, bool clearPoints = false)
        {
            if (points == null || clearPoints) points = new List<Point>();
            List<Point> found = SegmentCrossings2D(first.Point1, first.Point2, second.Point1, second.Point2, true, true);
            points.AddRange(found);
            return found.Count > 0;
        }

        /// <summary>Adds to points where the endless line meets the segment in XY. True when they meet.</summary>
        public static bool IntersectLineToLineSegment2D(Line line, LineSegment segment, ref List<Point> points)
        {
            if (points == null) points = new List<Point>();
            List<Point> found = SegmentCrossings2D(line.Origin, line.Origin + line.Direction, segment.Point1, segment.Point2, false, true);
            points.AddRange(found);
            return found.Count > 0;
        }

        /// <summary>Adds to points where the two segments meet in space (the overlap's ends when they lie on each other). True when they meet.</summary>
        public static bool IntersectLineSegmentToLineSegment3D(LineSegment first, LineSegment second, ref List<Point> points)
        {
            if (points == null) points = new List<Point>();
            List<Point> found = Crossings3D(first.Point1, first.Point2, second.Point1, second.Point2, true);
            points.AddRange(found);
            return found.Count > 0;
        }

        /// <summary>Adds to points where the endless line meets the segment in space. True when they meet.</summary>
        public static bool IntersectLineToLineSegment3D(Line line, LineSegment segment, ref List<Point> points)
        {
            if (points == null) points = new List<Point>();
            List<Point> found = Crossings3D(line.Origin, line.Origin + line.Direction, segment.Point1, segment.Point2, false);
            points.AddRange(found);
            return found.Count > 0;
        }

        /// <summary>The point where the two segments (onSegments) or the endless lines through them meet in space; null when they do not.</summary>
        public static Point IntersectionPointBetweenTwoLinesegments3D(Point a1, Point a2, Point b1, Point b2, bool onSegments)
        {
            Point[] closest = Geo.GetClosestPointsBetweenTwoLineSegments3D(a1, a2, b1, b2, onSegments);
            if (Distance.PointToPoint(closest[0], closest[1]) > Constants.CS_EPSILON * 10) return null;
            Vector da = Geo.GetVectorLineSegment(a1, a2), db = Geo.GetVectorLineSegment(b1, b2);
            if (Vector.Cross(da, db).GetLength() <= Constants.CS_EPSILON * da.GetLength() * db.GetLength()) return null;
            return closest[0];
        }

        private static List<Point> Crossings3D(Point a1, Point a2, Point b1, Point b2, bool firstIsSegment)
        {
            List<Point> result = new List<Point>();
            Vector da = Geo.GetVectorLineSegment(a1, a2), db = Geo.GetVectorLineSegment(b1, b2);
            if (Vector.Cross(da, db).GetLength() <= Constants.CS_EPSILON * da.GetLength() * db.GetLength())
            {
                // parallel: on each other when b1 lies on the line of a
                if (Distance.PointToLine(b1, new Line(a1, a2)) > Constants.CS_EPSILON * 10) return result;
                foreach (Point p in new[] { a1, a2, b1, b2 })
                {
                    bool onA = !firstIsSegment || Distance.PointToLineSegment(p, new LineSegment(a1, a2)) <= Constants.CS_EPSILON * 10;
                    bool onB = Distance.PointToLineSegment(p, new LineSegment(b1, b2)) <= Constants.CS_EPSILON * 10;
                    if (onA && onB && !result.Any(q => Geo.CompareTwoPoints3D(q, p))) result.Add(new Point(p));
                }
                return result;
            }
            Point[] closest = Geo.GetClosestPointsBetweenTwoLineSegments3D(a1, a2, b1, b2, false);
            if (Distance.PointToPoint(closest[0], closest[1]) > Constants.CS_EPSILON * 10) return result;
            Point x = closest[0];
            bool inA = !firstIsSegment || Distance.PointToLineSegment(x, new LineSegment(a1, a2)) <= Constants.CS_EPSILON * 10;
            bool inB = Distance.PointToLineSegment(x, new LineSegment(b1, b2)) <= Constants.CS_EPSILON * 10;
            if (inA && inB) result.Add(x);
            return result;
        }

        private static List<Point> SegmentCrossings2D(Point p, Point p2, Point q, Point q2, bool firstIsSegment, bool secondIsSegment)
        {
            List<Point> result = new List<Point>();
            double rx = p2.X - p.X, ry = p2.Y - p.Y, sx = q2.X - q.X, sy = q2.Y - q.Y;
            double denom = rx * sy - ry * sx;
            double eps = Constants.CS_EPSILON;
            if (Math.Abs(denom) <= 1e-12)
            {
                if (Math.Abs((q.X - p.X) * ry - (q.Y - p.Y) * rx) > eps * Math.Sqrt(rx * rx + ry * ry)) return result;
                foreach (Point e in new[] { p, p2, q, q2 })
                {
                    bool onFirst = !firstIsSegment || Geo.IsPointInLineSegment2D(p, p2, e);
                    bool onSecond = !secondIsSegment || Geo.IsPointInLineSegment2D(q, q2, e);
                    if (onFirst && onSecond && !result.Any(r => Geo.CompareTwoPoints2D(r, e))) result.Add(new Point(e));
                }
                return result;
            }
            double t = ((q.X - p.X) * sy - (q.Y - p.Y) * sx) / denom;
            double u = ((q.X - p.X) * ry - (q.Y - p.Y) * rx) / denom;
            double tolT = eps / Math.Max(eps, Math.Sqrt(rx * rx + ry * ry)), tolU = eps / Math.Max(eps, Math.Sqrt(sx * sx + sy * sy));
            if (firstIsSegment && (t < -tolT || t > 1 + tolT)) return result;
            if (secondIsSegment && (u < -tolU || u > 1 + tolU)) return result;
            result.Add(new Point(p.X + rx * t, p.Y + ry * t, p.Z + (p2.Z - p.Z) * t));
            return result;
        }

        /// <summary>The section of a solid given by its faces' outlines: regions as in PlaneIntersectPolygonsWithHoles.</summary>
        private static ArrayList SectionOfFaces(List<List<Point>> faces, Point point1, Point point2, Point point3)
        {
            Vector normal = Vector.Cross(Geo.GetVectorLineSegment(point1, point2), Geo.GetVectorLineSegment(point1, point3));
            ArrayList regions = new ArrayList();
            if (normal.GetLength() < 1e-12) return regions;
            normal = normal.GetNormal();
            double eps = Constants.CS_EPSILON * 10;
            List<LineSegment> segments = new List<LineSegment>();
            foreach (List<Point> face in faces)
            {
                if (face.Count < 3) continue;
                double[] d = face.Select(p => Geo.GetVectorLineSegment(point1, p).Dot(normal)).ToArray();
                if (d.All(x => Math.Abs(x) <= eps)) continue;
                List<Point> crossings = new List<Point>();
                for (int i = 0; i < face.Count; i++)
                {
                    int j = (i + 1) % face.Count;
                    if (Math.Abs(d[i]) <= eps) crossings.Add(new Point(face[i]));
                    else if (Math.Abs(d[j]) > eps && (d[i] < 0) != (d[j] < 0))
                    {
                        double t = d[i] / (d[i] - d[j]);
                        crossings.Add(new Point(face[i].X + (face[j].X - face[i].X) * t, face[i].Y + (face[j].Y - face[i].Y) * t, face[i].Z + (face[j].Z - face[i].Z) * t));
                    }
                }
                if (crossings.Count < 2) continue;
                Vector faceNormal = Newell(face);
                Vector along = Vector.Cross(normal, faceNormal);
                if (along.GetLength() < 1e-12) continue;
                crossings = crossings.OrderBy(p => Geo.GetVectorLineSegment(point1, p).Dot(along)).ToList();
                for (int i = 0; i + 1 < crossings.Count; i += 2)
                {
                    Point a = crossings[i], b = crossings[i + 1];
                    if (Geo.CompareTwoPoints3D(a, b)) continue;
                    // only the pieces inside the face (a vertex touching the plane may pair wrongly otherwise)
                    if (!InFace(face, faceNormal, Geo.GetCenterPoint3D(a, b))) { i--; continue; }
                    if (!segments.Any(s => SameSegment(s, a, b))) segments.Add(new LineSegment(a, b));
                }
            }
            List<List<Point>> loops = ChainLoops(segments);
            CoordinateSystem cs = new CoordinateSystem(point1, Geo.GetVectorLineSegment(point1, point2), Geo.GetNormalVectorInPlane(Geo.GetVectorLineSegment(point1, point2), Geo.GetVectorLineSegment(point1, point3)));
            Matrix toLocal = MatrixFactory.ToCoordinateSystem(cs);
            List<List<Point>> flat = loops.Select(l => l.Select(p => toLocal.Transform(p)).ToList()).ToList();
            int[] depth = new int[loops.Count];
            for (int i = 0; i < loops.Count; i++)
                for (int j = 0; j < loops.Count; j++)
                    if (i != j && Geo.IsPointInsidePolygon2D(flat[j], Inner(flat[i]), false)) depth[i]++;
            for (int i = 0; i < loops.Count; i++)
            {
                if (depth[i] % 2 != 0) continue;
                ArrayList region = new ArrayList { new ArrayList(loops[i]) };
                for (int j = 0; j < loops.Count; j++)
                    if (depth[j] == depth[i] + 1 && Geo.IsPointInsidePolygon2D(flat[i], Inner(flat[j]), false))
                        region.Add(new ArrayList(loops[j]));
                regions.Add(region);
            }
            return regions;
        }

        private static Point Inner(List<Point> loop)
        {
            return Geo.GetCenterPoint3D(loop[0], Geo.GetCenterPoint3D(loop[1 % loop.Count], loop[2 % loop.Count]));
        }

        private static bool SameSegment(LineSegment s, Point a, Point b)
        {
            return (Geo.CompareTwoPoints3D(s.Point1, a) && Geo.CompareTwoPoints3D(s.Point2, b)) ||
                   (Geo.CompareTwoPoints3D(s.Point1, b) && Geo.CompareTwoPoints3D(s.Point2, a));
        }

        private static List<List<Point>> ChainLoops(List<LineSegment> segments)
        {
            List<List<Point>> loops = new List<List<Point>>();
            List<LineSegment> left = new List<LineSegment>(segments);
            while (left.Count > 0)
            {
                LineSegment first = left[0];
                left.RemoveAt(0);
                List<Point> loop = new List<Point> { first.Point1 };
                Point end = first.Point2;
                while (!Geo.CompareTwoPoints3D(end, loop[0]))
                {
                    int k = left.FindIndex(s => Geo.CompareTwoPoints3D(s.Point1, end) || Geo.CompareTwoPoints3D(s.Point2, end));
                    if (k < 0) break;
                    LineSegment next = left[k];
                    left.RemoveAt(k);
                    loop.Add(end);
                    end = Geo.CompareTwoPoints3D(next.Point1, end) ? next.Point2 : next.Point1;
                }
                if (loop.Count >= 3) loops.Add(loop);
            }
            return loops;
        }

        private static Vector Newell(List<Point> loop)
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

        private static bool InFace(List<Point> face, Vector faceNormal, Point p)
        {
            Vector x = Geo.GetVectorLineSegment(face[0], face[1]);
            CoordinateSystem cs = new CoordinateSystem(face[0], x, Vector.Cross(faceNormal, x));
            Matrix toLocal = MatrixFactory.ToCoordinateSystem(cs);
            return Geo.IsPointInsidePolygon2D(face.Select(q => toLocal.Transform(q)).ToList(), toLocal.Transform(p), true);
        }
    }
}
