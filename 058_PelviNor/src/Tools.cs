/*
 * Geometry helpers for point lists and polygons in a Tekla Structures model, plus a small holder
 * for top points with a flat flag. Point matching goes through PointsAreSame, which compares Z, Y
 * and X one at a time with pelnovel.Compare.EQ. ListPointContains, JoinLists and ResizePolygon all
 * rely on that test. ResizePolygon offsets each edge, turns crossings of neighbouring offset lines
 * into corners, splits the outline at its self-crossings through CutSegments, drops pieces that
 * run too close to the input edges and rebuilds one polygon from what is left. Several methods
 * change the lists passed to them in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Tekla.Structures.Geometry3d;
using Polygon = Tekla.Structures.Model.Polygon;


namespace PelviNor
{
    public class Tools
    {
        /// <summary>
        /// Integer codes and limits grouped by name; groups reuse 0, 1 and 2, so a value means
        /// something only together with the setting it is read for.
        /// </summary>
        public const int HipRoof = 0;
        public const int WIDTH = 740; 
        public const int HEIGHT = 500;
        public const int XOFFSET = 50;
        public const int YOFFSET = 20;
        public const int LAST = 999;
        public const int COORDMAXLENGTH = 50;
        public const int MAXIMUMSIDE = 20;
        public const int AllHeightsSame = 1;
        public const int DepthTypeMiddle = 0;
        public const int DepthTypeFront = 1;
        public const int DepthTypeBehind = 2;
        public const int CreatePlate = 0;
        public const int CreateConstrLines = 1;
        public const int CreatePlatesAndConstrLines = 2;
        public const int CreateLines = 3;
        public const int CreatePlatesAndLines = 4;
        public const int STRING = 0;
        public const int INTEGER = 1;
        public const int DOUBLE = 2;
        public const int NoLimits = 0;
        public const int ExactLimit = 1;
        public const int MaxHeightLimit = 2;
        public const int SplitCorners = 0;
        public const int JoinCorners = 1;
        public const double MaximumHeight = 20000;

        public static bool PointsAreSame(Point point1, Point point2)
        {
            if (pelnovel.Compare.EQ(point1.Z, point2.Z))
                if (pelnovel.Compare.EQ(point1.Y, point2.Y))
                    if (pelnovel.Compare.EQ(point1.X, point2.X))
                        return true;
            return false;
        }

        /// <summary>
        /// Origin is points[0] and the first axis runs from points[0] to points[1]; the second axis
        /// comes from pelnovel.Geo.GetNormalVectorInPlane applied to that axis and the points[0] to
        /// points[2] vector. With fewer than three points the default CoordinateSystem is returned.
        /// </summary>
        public static CoordinateSystem GetCoordFromPointList(List<Point> points)
        {
            CoordinateSystem coord = new CoordinateSystem();
            if (points.Count > 2)
            {  
                Vector vect1 = new Vector(points[1] - points[0]);
                Vector vect2 = pelnovel.Geo.GetNormalVectorInPlane(vect1, new Vector(points[2] - points[0]));

                coord = new CoordinateSystem(points[0],vect1,vect2);      
            }
            return coord;
        }
        
        /// <summary>
        /// When the plane through the first three points has a normal with positive Z, the result
        /// matches GetCoordFromPointList; otherwise the origin moves to points[1] and the first
        /// axis is reversed to point from points[1] to points[0].
        /// </summary>
        public static CoordinateSystem GetCoordFromPointListPlus(List<Point> points)
        {
            GeometricPlane plane = GetPlaneFromPointList(points);
            CoordinateSystem coord = new CoordinateSystem();
            if (pelnovel.Compare.GT(plane.Normal.Z, 0))
                coord = GetCoordFromPointList(points);
            else
            {
                Vector vect1 = new Vector(points[0] - points[1]);
                Vector vect2 = pelnovel.Geo.GetNormalVectorInPlane(vect1, new Vector(points[2] - points[1]));
                coord = new CoordinateSystem(points[1], vect1, vect2);
            }
            return coord;
        }

        public static GeometricPlane GetPlaneFromPointList(Point point1, Point point2, Point point3)
        {
            List<Point> list = new List<Point>{ point1,point2,point3};
            return GetPlaneFromPointList(list);
        }
        /// <summary>
        /// Built the same way as GetCoordFromPointList's axes, from the first three points only;
        /// with fewer than three points a default GeometricPlane is returned.
        /// </summary>
        public static GeometricPlane GetPlaneFromPointList(List<Point> points)
        {
            GeometricPlane plane = new GeometricPlane();
            if (points.Count > 2)
            {
                Vector vect1 = new Vector(points[1] - points[0]);
                Vector vect2 = pelnovel.Geo.GetNormalVectorInPlane(vect1, new Vector(points[2] - points[0]));

                plane = new GeometricPlane(points[0], vect1, vect2);
            }
            return plane;
        }
        /// <summary>
        /// Each minimum is taken on its own axis, so the origin can be a corner no input point
        /// occupies: for (0,5,1) and (3,2,4) it is (0,2,1). Axes always follow global X and Y. For
        /// an empty list every coordinate stays at double.MaxValue.
        /// </summary>
        public static CoordinateSystem GetCoordFromPointListMinimum(List<Point> points)
        {
            double minX = double.MaxValue;
            double minY = double.MaxValue;
            double minZ = double.MaxValue;

            foreach (var p in points)
            {
                if (pelnovel.Compare.LT(p.X, minX))
                    minX = p.X;
                if (pelnovel.Compare.LT(p.Y, minY))
                    minY = p.Y;
                if (pelnovel.Compare.LT(p.Z, minZ))
                    minZ = p.Z;
            }
            var minPoint = new Point(minX, minY, minZ);
            var res_coord = new CoordinateSystem(minPoint, new Vector(100, 0, 0), new Vector(0, 100, 0));
            return res_coord;
        }

        public static bool ContainsDoubleValue(List<double> list, double value)
        {
            bool b = false;
            foreach (var d in list)
            {
                double dd = (double)d;
                if (pelnovel.Compare.EQ(dd, value))
                {
                    b = true;
                    break;
                }
            }
            return b;
        }
        /// <summary>
        /// Inclusive test that works with the bounds in either order: IsBetween(5, 10, 0) fails the
        /// first branch, then passes LE(5,10) and GE(5,0) and returns true. x equal to either bound
        /// returns true.
        /// </summary>
        public static bool IsBetween(double x, double a, double b)
        {
            if (pelnovel.Compare.GE(x, a))
            {
                if (pelnovel.Compare.LE(x, b))
                    return true;
            }
            if (pelnovel.Compare.LE(x, a))
            {
                if (pelnovel.Compare.GE(x, b))
                    return true;
                return false;
            }
            return false;
        }
        /// <summary>
        /// Exclusive version of IsBetween in either bound order: IsBetween2(5, 0, 10) is true, but
        /// x equal to a or b gives false, since neither GT nor LT holds.
        /// </summary>
        public static bool IsBetween2(double x, double a, double b)
        {
            if (pelnovel.Compare.GT(x, a))
            {
                if (pelnovel.Compare.LT(x, b))
                    return true;
                return false;
            }
            else if (pelnovel.Compare.LT(x, a))
            {
                if (pelnovel.Compare.GT(x, b))
                    return true;
                return false;
            }
            return false;
        }
        public static bool ListPointContains(Point point, List<Point> list)
        {
            bool b = false;
            foreach (var p in list)
            {
                if (PointsAreSame(point, p))
                {
                    b = true;
                    break;
                }
            }
            return b;
        }
        public static List<Point> ArrayListToList(System.Collections.ArrayList input)
        {
            List<Point> list = new List<Point>();
            foreach (Point p in input)
                list.Add(p);
            return list;
        }
        /// <summary>
        /// Uses the first point with the greatest Y; later points with equal Y do not replace it.
        /// The result is false when the point after it has greater X, or equal X while the point
        /// before has smaller X. For [(0,0),(5,10),(10,0)] the top is (5,10), the next point has X
        /// 10 &gt; 5, so false is returned.
        /// </summary>
        public static bool IsClockwise(List<Point> hullList)
        {
            bool clockwise = true;
            double maxY = double.MinValue;
            Point maxPoint = new Point();

            foreach (Point p in hullList)
            {
                if (pelnovel.Compare.GT(p.Y,maxY))
                {
                    maxY = p.Y;
                    maxPoint = p;
                }
            }
            int index = hullList.IndexOf(maxPoint);
            // Neighbour indexes wrap around so the list is treated as a closed ring.
            int indextNext = (index + 1) == hullList.Count ? 0 : index + 1;
            int indextPrev = (index - 1) < 0 ? hullList.Count - 1 : index - 1;
            Point pointNext = hullList[indextNext];
            Point pointPrev = hullList[indextPrev];

            if (pelnovel.Compare.GT(pointNext.X, maxPoint.X))
                clockwise = false;
            else if (pelnovel.Compare.EQ(pointNext.X, maxPoint.X))
                if (pelnovel.Compare.GT(maxPoint.X, pointPrev.X))
                    clockwise = false;
            return clockwise;
        }
        /// <summary>
        /// Adds list2's points to list1 in place and returns list1 itself. Repeats already in list1
        /// are kept, while repeats inside list2 are added only once, since each added point is
        /// checked by later iterations.
        /// </summary>
        public static List<Point> JoinLists(List<Point> list1, List<Point> list2)
        {
            foreach (var p in list2)
            {
                if (ListPointContains(p, list1))
                    continue;
                else
                    list1.Add(p);
            }
            return list1;
        }
        /// <summary>
        /// Walks the list as a closed ring and removes any point lying on the segment between its
        /// two neighbours, or coinciding with one of them. After a removal the index steps back so
        /// the same start point is checked against its new neighbours. For
        /// [(0,0),(5,0),(10,0),(10,10)], (5,0) is removed first and (0,0) is then tested against
        /// (10,0) and (10,10).
        /// </summary>
        public static void RemovePointsOnLine(List<Point> list)
        {
            int index = 0;
            while (index < list.Count)
            {
                int indexNext = (index + 2) % list.Count;
                int indexMiddle = (index + 1) % list.Count;
                LineSegment segment = new LineSegment(list[index], list[indexNext]);
                if (pelnovel.Compare.ZR(Distance.PointToLineSegment(list[indexMiddle], segment)))
                {
                    list.RemoveAt(indexMiddle);
                    index--;
                }
                index++;
            }
        }
        /// <summary>
        /// Plain average of the coordinates; an empty list gives 0/0 per coordinate, which is NaN.
        /// </summary>
        public static Point GetMiddlePoint(List<Point> list)
        {
            Point result = new Point();
            foreach (var p in list)
                result += p;
            result.X = result.X/list.Count;
            result.Y /= list.Count;
            result.Z /= list.Count;
            return result;
        }
        public static Point GetMiddlePoint(LineSegment line)
        {
            var list = new List<Point>() {line.Point1, line.Point2 };
            return Tools.GetMiddlePoint(list);
        }
        /// <summary>
        /// Returns the index of the first entry whose topLine equals the segment in either
        /// direction, or -1 when none does.
        /// </summary>
        public static int ListPointContains2(Point point, Point point_2, List<PeakLines> doublePoints)
        {
            int index = -1;
            LineSegment segmentLine1 = new LineSegment(point, point_2);
            LineSegment segmentLine2 = new LineSegment(point_2, point);

            int i = 0;
            foreach (var d in doublePoints)
            {
                if ((d.topLine == segmentLine1) || (d.topLine == segmentLine2))
                {
                    index = i;
                    break;
                }
                i++;
            }
            return index;
        }
        /// <summary>
        /// Exact text match on the ';'-separated items: "0;3;5" with 3 gives true, but " 3" with a
        /// leading space does not match, and an empty string yields one empty item and false.
        /// </summary>
        public static bool SidesContains(string sides, int sideIndex)
        {
            bool b = false;
            foreach (var item in sides.Split(';'))
                if (item == sideIndex.ToString())
                {
                    b = true;
                    break;
                }
            return b;
        }
        /// <summary>
        /// Returns inputPolygon itself when offsets are missing or the polygon has fewer than three
        /// points. Otherwise the result is a new list, or null when the cleaned segments do not
        /// form exactly one polygon. Both input lists are reordered during the call and restored
        /// before the normal return.
        /// </summary>
        public static List<Point> ResizePolygon(List<Point> inputPolygon, List<double> offsets)
        {
            if ((offsets == null) || (offsets.Count < 1) || (inputPolygon == null))
                return inputPolygon;

            if (inputPolygon.Count < 3)
                return inputPolygon;

            bool inputPolygonClockwise = pelnovel.PolygonOperation.GetPolygonOrientation(inputPolygon);
            if (inputPolygonClockwise)
            {
                // Reversing and then moving the last point to the front keeps the start point
                // first: [A,B,C,D] becomes [A,D,C,B], so new edge i is old edge Count-1-i.
                // Applying the same steps again gives back [A,B,C,D], which is how the block near
                // the end undoes it.
                inputPolygon.Reverse();
                inputPolygon.Insert(0, inputPolygon[inputPolygon.Count - 1]);
                inputPolygon.RemoveAt(inputPolygon.Count - 1);
                offsets.Reverse();
            }

            List<Point> outputPolygon = new List<Point>(inputPolygon.Count);
            List<Line> lines = new List<Line>();
            List<double> offsetsNew = new List<double>();

            for (int i = 0; i < inputPolygon.Count; i++)
            {
                int iNext = i + 1;
                if (iNext >= inputPolygon.Count)    iNext = 0;
                double offset = 0;
                // Edges past the end of the offsets list reuse the last offset, so a single offset
                // applies to every side. Reversed, edge i was edge Count-1-i, whose offset now sits
                // at i + offsets.Count - Count, or at 0 (the last offset) when that is below 0.
                if (inputPolygonClockwise) offset = offsets[Math.Max(i + offsets.Count - inputPolygon.Count, 0)];
                else if (i < offsets.Count)  offset = offsets[i];
                else offset = offsets[offsets.Count - 1];

                // The edge's start point, its direction and that direction turned in XY by (Y, -X)
                // are passed to a pelnovel.SetPlane. The endpoints are registered before Begin and
                // the shifted copies after it, with End called before the line is stored; the
                // copies take offset added to Y. offsetsNew keeps the offset chosen for each edge
                // in the same order as inputPolygon.
                Vector vectLineSegment = pelnovel.Geo.GetVectorLineSegment(inputPolygon[iNext], inputPolygon[i]); 
                Vector vectNormalVector = new Vector(vectLineSegment.Y, -vectLineSegment.X, vectLineSegment.Z);

                pelnovel.SetPlane plane = new pelnovel.SetPlane(new Tekla.Structures.Model.Model());
                plane.AddPoints(inputPolygon[i], inputPolygon[iNext]);
                plane.Begin(new Point(inputPolygon[i]), vectLineSegment, vectNormalVector); 
                Point p1 = new Point(inputPolygon[i].X, inputPolygon[i].Y + offset, inputPolygon[i].Z);
                Point p2 = new Point(inputPolygon[iNext].X, inputPolygon[iNext].Y + offset, inputPolygon[iNext].Z);
                plane.AddPoints(p1, p2);
                plane.End();
                lines.Add(new Line(p1, p2));
                offsetsNew.Add(offset);
            }

            for (int i = 0; i < lines.Count; i++)
            {
                int iNext = i + 1;
                if (iNext >= lines.Count) iNext = 0;
                // A corner is kept only where the returned segment collapses to one point, i.e.
                // the two offset lines meet; consecutive lines that give null or two distinct
                // points add no corner.
                LineSegment sl = Intersection.LineToLine(lines[i], lines[iNext]);
                if (sl != null && PointsAreSame(sl.Point1, sl.Point2))
                    outputPolygon.Add(new Point(sl.Point1));
            }

            // Line i meets line i+1 at the corner of vertex i+1, so the last result belongs to
            // vertex 0; moving it to the front lines output index k up with input vertex k.
            Point p = outputPolygon[outputPolygon.Count - 1];
            outputPolygon.RemoveAt(outputPolygon.Count - 1);
            outputPolygon.Insert(0, p);


            // The closed outline is built twice as separate segment copies: one list is cut, the
            // other serves as the cutting masks, so the outline is split at every point where it
            // crosses itself.
            List<LineSegment> mainList = new List<LineSegment>();
            for (int i = 0; i < outputPolygon.Count; i++)
            {
                int iNext = i + 1;
                if (iNext >= outputPolygon.Count) iNext = 0;
                mainList.Add(new LineSegment(new Point(outputPolygon[i]), new Point(outputPolygon[iNext])));
            }

            List<LineSegment> maskList = new List<LineSegment>();
            for (int i = 0; i < outputPolygon.Count; i++)
            {
                int iNext = i + 1;
                if (iNext >= outputPolygon.Count) iNext = 0;
                maskList.Add(new LineSegment(new Point(outputPolygon[i]), new Point(outputPolygon[iNext])));
            }
            List<LineSegment> resultList = new List<LineSegment>();
            CutSegments(mainList, maskList, resultList);
            // Walks backwards so RemoveAt does not shift pieces not yet visited. For each piece
            // only the first input edge closer than that edge's absolute offset is checked: the
            // piece is removed when its direction matches that edge's to within
            // pelnovel.Constants.CS_EPSILON, and kept otherwise.
            for (int i = resultList.Count - 1; i >= 0; i--)
            {
                for (int j = 0; j < inputPolygon.Count; j++)
                {
                    int jNext = j + 1;
                    if (jNext >= inputPolygon.Count) jNext -= inputPolygon.Count;
                    double offset = Math.Abs(offsetsNew[j]);
                    double distance = pelnovel.Geo.GetDistanceBetweenTwoLineSegments3D(resultList[i].Point1, resultList[i].Point2, inputPolygon[j], inputPolygon[jNext], false);
                    if (pelnovel.Compare.LT(distance, offset))
                    {
                        Vector vect = pelnovel.Geo.GetVectorLineSegment(resultList[i]);
                        Vector vect1 = pelnovel.Geo.GetVectorLineSegment(inputPolygon[j], inputPolygon[jNext]);
                        // Cosine of the angle between the piece and the input edge; values near 1
                        // mean the same direction, while opposite directions give about -1 and
                        // keep the piece.
                        double angle = (vect.Dot(vect1) / (vect.GetLength() * vect1.GetLength()));
                        if (!pelnovel.Compare.GT(angle, 1 - pelnovel.Constants.CS_EPSILON))
                            break;

                        resultList.RemoveAt(i);
                        break;
                    }
                }
            }
            List<LineSegment> resultList_ = new List<LineSegment>(resultList);

            List<Polygon> polygonResults = new List<Polygon>();
            pelnovel.PolygonOperation.CreatePolygons cp = new pelnovel.PolygonOperation.CreatePolygons();
            cp.Create(resultList_, ref polygonResults);

            // Only a single rebuilt polygon is accepted; its redundant points are removed and its
            // direction is flipped when needed to match the orientation found for the input.
            if (polygonResults.Count == 1)
            {
                outputPolygon = pelnovel.Geo.ConvertListPointsFromPolygon(polygonResults[0]);
                pelnovel.PolygonOperation.RemoveUnnecessaryPolygonPoints(outputPolygon);
                bool orientation = pelnovel.PolygonOperation.GetPolygonOrientation(outputPolygon);
                if (inputPolygonClockwise != orientation)
                    outputPolygon.Reverse();
            }
            else
                outputPolygon = null;

            if (inputPolygonClockwise)
            {
                inputPolygon.Reverse();
                inputPolygon.Insert(0, inputPolygon[inputPolygon.Count - 1]);
                inputPolygon.RemoveAt(inputPolygon.Count - 1);
                offsets.Reverse();
            }

            return outputPolygon;
        }
        /// <summary>
        /// Each mask in turn splits every current piece, and the pieces replace the list before the
        /// next mask, so later masks also cut earlier pieces. Pieces are appended to result, which
        /// is not cleared first.
        /// </summary>
        static void CutSegments(List<LineSegment> segments, List<LineSegment> masks, List<LineSegment> result)
        {
            for (int i = 0; i < masks.Count; i++)
            {
                List<LineSegment> cut = new List<LineSegment>(segments.Count);
                for (int j = 0; j < segments.Count; j++)
                {
                    List<Point> intersectPoints = new List<Point>();
                    bool exist = pelnovel.Intersect.IntersectLineSegmentToLineSegment2D(segments[j], masks[i], ref intersectPoints, false);
                    // One crossing inside the segment splits it in two: (0,0)-(10,0) crossed at
                    // (4,0) becomes (0,0)-(4,0) and (4,0)-(10,0). A crossing at either endpoint
                    // leaves the segment whole.
                    if ((intersectPoints.Count == 1) && !pelnovel.Geo.CompareTwoPoints2D(segments[j].Point1, intersectPoints[0]) && !pelnovel.Geo.CompareTwoPoints2D(segments[j].Point2, intersectPoints[0]))
                    {
                        cut.Add(new LineSegment(new Point(segments[j].Point1), new Point(intersectPoints[0])));
                        cut.Add(new LineSegment(new Point(intersectPoints[0]), new Point(segments[j].Point2)));
                    }
                    else if ((intersectPoints.Count == 2) && (!(pelnovel.Geo.CompareTwoPoints2D(segments[j].Point1, intersectPoints[0]) && pelnovel.Geo.CompareTwoPoints2D(segments[j].Point2, intersectPoints[1]))))
                    {
                        if (!pelnovel.Geo.CompareTwoPoints2D(segments[j].Point1, intersectPoints[0]))
                            cut.Add(new LineSegment(new Point(segments[j].Point1), new Point(intersectPoints[0])));
                        cut.Add(new LineSegment(new Point(intersectPoints[0]), new Point(intersectPoints[1])));
                        if (!pelnovel.Geo.CompareTwoPoints2D(segments[j].Point2, intersectPoints[1]))
                            cut.Add(new LineSegment(new Point(intersectPoints[1]), new Point(segments[j].Point2)));
                    }
                    else
                        cut.Add(new LineSegment(new Point(segments[j].Point1), new Point(segments[j].Point2)));
                }
                segments = cut;
            }

            foreach (var item in segments)
                result.Add(item);
        }
    }

    /// <summary>
    /// Holds a list of points and a flat flag; the constructor starts with an empty list and the
    /// flag passed in.
    /// </summary>
    public class TopPoints
    {
        List<Point> points;
        bool flat;

        public List<Point> topPoints { get { return points; } set { points = value; } }
        public bool isFlat { get { return flat; } set { flat = value; } }

        public TopPoints(bool isFlat)
        {
            topPoints = new List<Point>();
            this.isFlat = isFlat;
        }
    }
}
