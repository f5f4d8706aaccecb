/*
 * Turns the selected beams into parts built from their profile dimensions, and measures distances
 * and plane cuts between contours, solids and parts. The constructor applies defaults, stores the
 * settings and collects the beam items. ProcessBeams then handles each beam in turn: it reads the
 * beam's points, picks a start point, opens a SetPlane work plane, parses the profile into
 * dimensions, builds the parts, copies features and closes the plane. The distance methods nest:
 * MinDistanceBetweenSolids picks one loop per face, MinDistanceBetweenContours tests edge
 * crossings through SegmentIntersectsContours, and DistanceToPolygon measures each vertex. The
 * geometry methods wrap their checks in SetPlane Begin/End pairs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Tekla.Structures;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Solid;
using TSG = Tekla.Structures.Geometry3d;

using pelnovel;
using LorbeVik;

partial class PlateConverter
{
    private const string PlatePrefix = "PL";
    private const double MaxPlateArea = 50000d;
    private const int MinPointCount = 3;
    private const int MinPolygonSides = 3;
    private const string BllProfileCode = "BLL";
    private const string LProfileCode = "L";
    private const string TProfileCode = "T";
    private const string WiProfileCode = "WI";
    private const int DefaultStepCount = 1;
    private const int RotationSteps = 4;
    private const int PairCount = 2;
    private const int SearchDepth = 6;
    private const int SearchStepLimit = 3;
    private const int SampleCount = 5;
    private const int GridDivisions = 4;
    private const int MaxIterations = 7;
    private const int EdgeSampleCount = 5;
    private const int ProbeCount = 6;
    private const int ClusterSize = 3;
    private const int ContourLimit = 6;

    /// <summary>
    /// Set to true then false in the constructor.
    /// </summary>
    private List<bool> FlagPair;
    private PluginData Settings;
    private CoordinateSystem WorkingPlane;
    private Model model;
    private bool UseFixedOrigin;
    /// <summary>
    /// Starts at -1 because ProcessBeams increments it before handling each beam, so the first beam
    /// sees 0.
    /// </summary>
    private int CurrentIndex = -1;
    /// <summary>
    /// Used as the start point for every beam when UseFixedOrigin is false; otherwise it is
    /// overwritten with each beam's computed start point.
    /// </summary>
    private TSG.Point BasePoint;
    private List<BeamItem> BeamItems;
    private bool ReverseOrder;
    private static List<Tuple<int, List<TSG.Point>>> PolygonCache;

    public PlateConverter(PluginData data, TSG.Point startPointTemp, Identifier id, bool useFixedOrigin, bool reverseOrder)
    {
        model = new Model();
        FlagPair = new List<bool>(new bool[] { true, false, });
        WorkingPlane = new CoordinateSystem();

        // Runs before the assignment so that Settings holds the data with defaults already
        // applied.
        ApplyDefaults(ref data);

        Settings = data;
        BasePoint = startPointTemp;
        BeamItems = SelectBeams(id);
        UseFixedOrigin = useFixedOrigin;
        ReverseOrder = reverseOrder;
    }

    public void ProcessBeams(PrivoRix cSL)
    {
        if (BeamItems != null && BeamItems.Count > 0)
        {
            for (int i = 0; i < BeamItems.Count; i++)
            {
                Beam selectedBeam = BeamItems[i].Beam;
                selectedBeam.Select();

                List<Part> parts;

                //get solid
                List<TSG.Point> pointList = GetBeamPoints(selectedBeam, model, false);

                // The first and last entries of the beam's point list serve as the center and the
                // far point that, with the start point, define the work plane.
                TSG.Point center = pointList.First();
                TSG.Point max = pointList.Last();
                TSG.Point currentStartPoint;

                // When UseFixedOrigin is false, every beam starts at the same BasePoint. When it
                // is true, the start is the beam's center plus the offsets from Settings, and
                // BasePoint follows it.
                if (UseFixedOrigin == false)
                {
                    currentStartPoint = new TSG.Point(BasePoint);
                }
                else
                {
                    currentStartPoint = new TSG.Point(center.X + Settings.offsetX, center.Y + Settings.offsetY, center.Z + Settings.offsetZ);
                    BasePoint = new TSG.Point(currentStartPoint);
                }

                SetPlane sPlane = new SetPlane(model);
                sPlane.AddPoints(new TSG.Point[] { currentStartPoint, center, max });
                // The work plane stays open until End at the bottom of the loop, so the transform,
                // the part building and the feature copy all run inside it.
                sPlane.Begin(selectedBeam.GetCoordinateSystem());

                CurrentIndex++;
                // The bool result is passed on to BuildProfileParts and is not tested here.
                bool check = TransformPointToBeam(selectedBeam, ref currentStartPoint);
                List<double> plane;
                if (BeamItems[i].IsParametric == true)
                {
                    // For a parametric profile, the profile prefix is cut off before parsing: with
                    // a prefix of length 2, "PL10*200" becomes "10*200". The dimension-count
                    // classification is passed on as the type argument.
                    int sourceTypeChar = ClassifyDimensionCount(selectedBeam.Profile.ProfileString);

                    plane = ParseDimensionValues(selectedBeam.Profile.ProfileString.Remove(0, BeamItems[i].ProfilePrefix.Length));
                    parts = BuildProfileParts(selectedBeam, plane, currentStartPoint, sourceTypeChar, center, max, check,
                        BeamItems[i].ProfileType, cSL);
                }
                else
                {
                    // Library profiles get their dimensions read from the full profile string, and
                    // the type argument is fixed at 5.
                    plane = ReadProfileDimensions(selectedBeam.Profile.ProfileString);
                    parts = BuildProfileParts(selectedBeam, plane, currentStartPoint, 5, center, max, check,
                        BeamItems[i].ProfileType, cSL);
                }

                // Features are copied only when at least one part was built.
                if (parts != null && parts.Count > 0)
                {
                    CopyPartFeatures(parts, selectedBeam, currentStartPoint);
                }

                sPlane.End();
            }
            return;
        }

        // Reached only when there are no beam items. A throwaway beam from the origin to
        // (10,10,10) is inserted and then deleted again if the insert succeeded.
        Beam temp = new Beam();
        temp.Profile.ProfileString = "PL3_6+3_6*PL3_6";
        temp.StartPoint = new TSG.Point();
        temp.EndPoint = new TSG.Point(10, 10, 10);

        if (temp.Insert())
        {
            temp.Delete();
        }
    }

    /// <summary> Returns the distance from a point to a polygon with holes, measured in the plane of the polygon.
    /// </summary>
    public double DistanceToPolygon(TSG.Point begin, List<TSG.Point> points,
                                  List<List<TSG.Point>> hiddenPoint, Model model)
    {
        // A contour with fewer than three points has no plane, so 0 is returned.
        if (points.Count < 3)
        {
            return 0;
        }

        SetPlane s = new SetPlane(model);

        // The holes, the outline and the query point all go into the same SetPlane, so the later
        // checks can read them relative to the outline's own coordinate system.
        if (hiddenPoint != null)
        {
            foreach (List<TSG.Point> list in hiddenPoint)
            {
                s.AddList(list);
            }
        }

        s.AddList(points);
        s.AddPoints(new TSG.Point[] { begin });

        s.Begin(Geo.GetCoordinateSystemFromPolygon(points));

        double min = 0;

        bool mPointInside = false;
        // The empty-bodied loop tests holes one by one in its iterator and stops as soon as the
        // point lies inside any hole.
        for (int i = 0; hiddenPoint != null && i < hiddenPoint.Count && !mPointInside; mPointInside = Geo.IsPointInsidePolygon2D(hiddenPoint[i], begin), i++)
        {
        }

        // If the point projects inside the outline and outside every hole, its distance is its
        // height Z above the polygon plane.
        if (!mPointInside && Geo.IsPointInsidePolygon2D(points, begin))
        {
            min = begin.Z;
        }
        else
        {
            // Otherwise the distance is the nearest point on any edge. Edges wrap around: with
            // four points, i = 3 pairs with point 0. Hole edges are included too.
            min = double.MaxValue;
            for (int i = 0; i < points.Count; i++)
            {
                int firstPointInLine = i + 1 >= points.Count ? 0 : i + 1;
                TSG.Point temp = Geo.GetClosestPointBetweenPointAndLineSegment3D(begin, points[i], points[firstPointInLine], false);
                min = Math.Min(min, Geo.GetDistanceBeetveenTwoPoints3D(temp, begin));
            }

            for (int j = 0; hiddenPoint != null && j < hiddenPoint.Count; j++)
            {
                for (int i = 0; i < hiddenPoint[j].Count; i++)
                {
                    int firstPointInLine = i + 1 >= hiddenPoint[j].Count ? 0 : i + 1;
                    TSG.Point temp = Geo.GetClosestPointBetweenPointAndLineSegment3D(
                                                begin,
                                                hiddenPoint[j][i],
                                                hiddenPoint[j][firstPointInLine], false);

                    min = Math.Min(min, Geo.GetDistanceBeetveenTwoPoints3D(temp, begin));
                }
            }
        }
        s.End();

        // Abs is taken because Z is negative for points below the plane.
        return Math.Abs(min);
    }

    /// <summary> Returns the minimum distance between two contours with holes, or 0 when their edges cross.
    /// </summary>
    public double MinDistanceBetweenContours(List<TSG.Point> small, List<List<TSG.Point>> sHiddenPoint,
        List<TSG.Point> big, List<List<TSG.Point>> bHiddenPoint, Model model)
    {
        bool isVerySmall = false;

        // Each edge of the big contour is tested against the small one, then each small edge
        // against the big one. Any crossing means the contours touch, and the answer is 0.
        int j = 0;
        while (!isVerySmall && j < big.Count)
        {
            int firstPointInLine = j + 1 >= big.Count ? 0 : j + 1;
            LineSegment isNewLine = new LineSegment(big[j], big[firstPointInLine]);
            isVerySmall = SegmentIntersectsContours(isNewLine, small, sHiddenPoint, model);
            j++;
        }

        for (int k = 0; !isVerySmall && k < small.Count; k++)
        {
            int firstPointInLine = k + 1 >= small.Count ? 0 : k + 1;
            LineSegment isNewLine = new LineSegment(small[k], small[firstPointInLine]);
            isVerySmall = SegmentIntersectsContours(isNewLine, big, bHiddenPoint, model);
        }

        if (isVerySmall == true)
        {
            return 0;
        }

        // With no crossing, the minimum is searched over every vertex of each contour and its
        // holes, measured to the other contour.
        double min = Double.MaxValue;

        foreach (TSG.Point tempPointS in small)
        {
            min = Math.Min(min, DistanceToPolygon(tempPointS, big, bHiddenPoint, model));
        }
        for (int i = 0; sHiddenPoint != null && i < sHiddenPoint.Count; i++)
        {
            foreach (TSG.Point tempPointS in sHiddenPoint[i])
            {
                min = Math.Min(min, DistanceToPolygon(tempPointS, big, bHiddenPoint, model));
            }
        }
        foreach (TSG.Point tempPointB in big)
        {
            min = Math.Min(min, DistanceToPolygon(tempPointB, small, sHiddenPoint, model));
        }
        for (int i = 0; bHiddenPoint != null && i < bHiddenPoint.Count; i++)
        {
            foreach (TSG.Point tempPointB in bHiddenPoint[i])
            {
                min = Math.Min(min, DistanceToPolygon(tempPointB, small, sHiddenPoint, model));
            }
        }

        return min;
    }

    /// <summary>
    /// Builds a list of faces, each a list of loops, each a list of vertex points, in the order the
    /// solid's enumerators return them.
    /// </summary>
    public List<List<List<TSG.Point>>> ExtractFaceLoops(Solid s)
    {
        FaceEnumerator faceEnum = s.GetFaceEnumerator();
        List<List<List<TSG.Point>>> allPoints = new List<List<List<TSG.Point>>>();
        while (faceEnum.MoveNext())
        {
            LoopEnumerator loopEnum = faceEnum.Current.GetLoopEnumerator();
            List<List<TSG.Point>> outList = new List<List<TSG.Point>>();
            while (loopEnum.MoveNext())
            {
                VertexEnumerator vertexEnum = loopEnum.Current.GetVertexEnumerator();
                List<TSG.Point> innList = new List<TSG.Point>();
                while (vertexEnum.MoveNext())
                {
                    innList.Add(vertexEnum.Current);
                }
                outList.Add(innList);
            }

            allPoints.Add(outList);
        }

        return allPoints;
    }

    public double MinDistanceBetweenSolids(Solid first, Solid second, Model model)
    {
        List<List<List<TSG.Point>>> fAllPoints = ExtractFaceLoops(first);
        List<List<List<TSG.Point>>> sAllPoints = ExtractFaceLoops(second);

        double min = Double.MaxValue;

        foreach (List<List<TSG.Point>> fList in fAllPoints)
        {
            // Starts from a face's first loop and switches to a later loop whenever a point of the
            // current one lies inside it, so an enclosing loop is preferred.
            List<TSG.Point> fActualList = fList[0];
            for (int i = 1; i < fList.Count; i++)
            {
                if (IsPolygonInside(fActualList, fList[i], model))
                {
                    fActualList = fList[i];
                }
            }

            foreach (List<List<TSG.Point>> sList in sAllPoints)
            {
                List<TSG.Point> sActualList = sList[0];
                for (int i = 1; i < sList.Count; i++)
                {
                    if (IsPolygonInside(sActualList, sList[i], model))
                    {
                        sActualList = sList[i];
                    }
                }

                // Holes are passed as null, so only the chosen loop of each face is compared.
                // Every face of one solid is paired with every face of the other. With no faces,
                // double.MaxValue is returned.
                min = Math.Min(min, MinDistanceBetweenContours(fActualList, null, sActualList, null, model));
            }
        }
        return min;
    }

    /// <summary> Checks whether a line segment crosses a polygon outside of its holes.
    /// </summary>
    public bool SegmentIntersectsContours(LineSegment line, List<TSG.Point> polygon, List<List<TSG.Point>> hiddenPoint, Model model)
    {
        Vector oVector = new Vector(line.Point2 - line.Point1);
        // The direction is normalized, so the ray parameter below is a distance along the segment
        // from Point1.
        oVector.Normalize();

        // A null result means the ray is parallel to the polygon plane or meets it behind Point1.
        TSG.Point needed = IntersectRayWithPolygon(line.Point1, oVector, polygon);
        if (needed == null)
        {
            return false;
        }

        // The hit is clamped to the box spanned by the segment ends. If clamping moves it, the hit
        // lies past the segment: for segment (0,0,0)-(10,0,0), a hit at (12,0,0) clamps to
        // (10,0,0), so the result is false.
        if (!Geo.CompareTwoPoints3D(ClampPointToBox(needed, line.Point1, line.Point2), needed))
        {
            return false;
        }

        SetPlane s = new SetPlane(model);
        s.AddPoints(new TSG.Point[] { needed });
        s.AddList(polygon);
        for (int k = 0; hiddenPoint != null && k < hiddenPoint.Count; k++)
        {
            s.AddList(hiddenPoint[k]);
        }

        s.Begin(Geo.GetCoordinateSystemFromPolygon(polygon));

        bool continueInside = false;
        // The segment counts as crossing only when the hit point is inside the outline and outside
        // every hole. The loop stops at the first hole that contains it.
        continueInside = Geo.IsPointInsidePolygon2D(polygon, needed);

        for (int j = 0; hiddenPoint != null && j < hiddenPoint.Count && continueInside; j++)
        {
            continueInside = !Geo.IsPointInsidePolygon2D(hiddenPoint[j], needed);
        }

        s.End();
        return continueInside;
    }

    /// <summary> Checks whether any point of the anchor polygon lies inside the test polygon.
    /// </summary>
    public bool IsPolygonInside(List<TSG.Point> anchor, List<TSG.Point> test, Model model)
    {
        bool isInside = false;

        SetPlane s = new SetPlane(model);
        s.AddList(anchor);
        s.AddList(test);
        s.Begin(Geo.GetCoordinateSystemFromPolygon(test));

        // Stops at the first anchor point found inside the test polygon, measured in the test
        // polygon's plane.
        int i = 0;
        while (!isInside && i < anchor.Count)
        {
            isInside = Geo.IsPointInsidePolygon2D(test, anchor[i]);
            i++;
        }

        s.End();
        return isInside;
    }

    public TSG.Point IntersectRayWithPolygon(TSG.Point position, Vector normalDirection, List<TSG.Point> polygon)
    {
        if (polygon.Count > 2)
        {
            Vector normalVector = new Vector();

            for (int i = 0; i < polygon.Count; i++)
            {
                // Summing the cross products of consecutive vertex position vectors gives a vector
                // normal to the polygon's plane, whatever the vertex order.
                Vector cross = new Vector(polygon[i]).Cross(new Vector(polygon[(i + 1) % polygon.Count]));
                normalVector = new Vector((TSG.Point)normalVector + (TSG.Point)cross);
            }
            normalVector.Normalize();

            // The plane is taken to pass through the vertex average.
            TSG.Point center = new TSG.Point(0, 0, 0);
            foreach (var p in polygon)
                center += p;
            center.X /= polygon.Count;
            center.Y /= polygon.Count;
            center.Z /= polygon.Count;

            double dot = normalVector.Dot(normalDirection);
            if (Math.Abs(dot) > 0.0)
            {
                // param is the distance along the ray to the plane. For a polygon in z = 5, a
                // start at the origin and direction (0,0,1) gives param 5 and hit (0,0,5).
                double param = new Vector(center - position).Dot(normalVector) / dot;
                // Only hits strictly ahead of the start point are returned. A zero or negative
                // param falls through to null.
                if (param > 0.0)
                {
                    return position + (TSG.Point)(normalDirection * param);
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Each element is cast to ArrayList. The result is true once any contour has more than two
    /// points, and false for an empty list.
    /// </summary>
    public bool HasValidIntersection(ArrayList intersection)
    {
        foreach (ArrayList item in intersection)
        {
            if (item.Count > 2)
            {
                return true;
            }
        }
        return false;
    }

    public bool AreEquidistant(TSG.Point first, TSG.Point second, TSG.Point lineStart, TSG.Point lineEnd)
    {
        TSG.Point firstClosest = Geo.GetClosestPointBetweenPointAndLineSegment3D(first, lineStart, lineEnd, true);
        TSG.Point secondClosest = Geo.GetClosestPointBetweenPointAndLineSegment3D(second, lineStart, lineEnd, true);

        // The two distances are compared with Compare.EQ rather than ==.
        return Compare.EQ(Geo.GetDistanceBeetveenTwoPoints3D(firstClosest, first), Geo.GetDistanceBeetveenTwoPoints3D(secondClosest, second));
    }

    /// <summary> Intersects a plane given by three points with a part, moving the plane slightly when no usable contour is found.
    /// </summary>
    public ArrayList IntersectPlaneWithPart(Part part, TSG.Point point1, TSG.Point point2, TSG.Point point3, Model model, List<List<TSG.Point>> polygons)
    {
        // Retries move all three plane points by the same vector, growing by this step each time:
        // 0.25, 0.5, 0.75, 1.0 and 1.25 on each axis.
        double step = 0.25;

        pelnovel.Intersect.PlaneSolidIntersect intersect = new pelnovel.Intersect.PlaneSolidIntersect(model);
        ArrayList result = intersect.PlaneIntersect(polygons, point1, point2, point3);

        // Up to four stages are tried, each only if the previous one gave no contour with more
        // than two points: the pelnovel polygon intersection, the same shifted, the part solid's
        // face intersection, then that shifted.
        if (result.Count != 0 && HasValidIntersection(result))
        {
            return result;
        }

        result.Clear();
        // Shifting every point by (s,s,s) translates the plane. How far it moves along its normal
        // depends on the normal's angle to (1,1,1).
        Vector shift = new Vector(step, step, step);
        for (int i = 0; i < 5; i++)
        {
            result = intersect.PlaneIntersect(polygons, point1 + (TSG.Point)shift, point2 + (TSG.Point)shift, point3 + (TSG.Point)shift);
            if (result.Count != 0 && HasValidIntersection(result))
            {
                break;
            }
            shift = new Vector(shift.X + step, shift.Y + step, shift.Z + step);
        }

        if (result.Count != 0 && HasValidIntersection(result))
        {
            return result;
        }

        result.Clear();
        // The fallback cuts the part's own solid and collects the contours from every intersected
        // face into one list.
        Solid solid = part.GetSolid();
        IEnumerator faces = solid.IntersectAllFaces(point1, point2, point3);
        while (faces.MoveNext())
        {
            ArrayList faceList = faces.Current as ArrayList;
            result.AddRange(faceList);
        }

        if (result.Count != 0 && HasValidIntersection(result))
        {
            return result;
        }

        result.Clear();
        shift = new Vector(step, step, step);
        for (int i = 0; i < 5; i++)
        {
            faces = solid.IntersectAllFaces(point1 + (TSG.Point)shift, point2 + (TSG.Point)shift, point3 + (TSG.Point)shift);
            while (faces.MoveNext())
            {
                ArrayList faceList = faces.Current as ArrayList;
                result.AddRange(faceList);
            }
            // The last shifted stage accepts any non-empty result without the more-than-two-points
            // test. An empty list is returned if every stage fails.
            if (result.Count != 0)
            {
                break;
            }
            shift = new Vector(shift.X + step, shift.Y + step, shift.Z + step);
        }

        return result;
    }
}
