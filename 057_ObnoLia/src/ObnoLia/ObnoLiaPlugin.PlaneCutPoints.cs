/*
 * Finds where a cut plane meets a part, or a given polygon, and turns the result into the one or
 * two points that mark the start or end of a point contour. CollectPlanePoints first intersects
 * the plane with the polygon or the part's faces and, when that gives fewer than two points, works
 * from the end pairs of firstPoints instead. Along both paths FindSegmentPlaneIntersection
 * supplies plane crossings of contour segments. State is shared with the caller through ref and
 * list arguments: collectedPoints accumulates chosen points, isOutside is cleared when the plane
 * hits, and currentIndex marks a contour end as consumed. FindFirstGreaterIndex places a point
 * inside a list by its X value.
 */
using System;
using System.Collections.Generic;
using Tekla.Structures;
using Tekla.Structures.Model;
using Tekla.Structures.Plugins;

namespace ObnoLia
{
    public partial class ObnoLiaPlugin : PluginBase
    {
        /// <summary>
        /// Returns the points to add at the start (fromStart true) or end of the contour for this
        /// cut plane, and may return an empty list. firstPoints needs at least two entries on every
        /// path that reads its end pair, and secondPoints must be non-empty wherever a
        /// first-to-second segment crossing is computed. Side effects: the chosen corner point is
        /// also appended to collectedPoints when it is non-null, isOutside is set only to false
        /// here, and currentIndex becomes -1 (start consumed), firstPoints.Count (end consumed) or
        /// 0.
        /// </summary>
        private List<Tekla.Structures.Geometry3d.Point> CollectPlanePoints(Part part, List<Tekla.Structures.Geometry3d.Point> firstPoints, List<Tekla.Structures.Geometry3d.Point> secondPoints, List<Tekla.Structures.Geometry3d.Point> polygonPoints, Tekla.Structures.Geometry3d.GeometricPlane basePlane, Tekla.Structures.Geometry3d.GeometricPlane cutPlane, bool fromStart, double offset, ref List<Tekla.Structures.Geometry3d.Point> collectedPoints, bool useMaxY, ref bool isOutside, ref int currentIndex, bool addPointLast = false)
        {
            List<Tekla.Structures.Geometry3d.Point> result = new List<Tekla.Structures.Geometry3d.Point>();
            // Stays true unless the plane intersection yields at least two points, or the contour
            // plate case resets it; while true, the contour fallback near the end of the method
            // runs.
            bool useContourPoints = true;
            pelnovel.Intersect.PlaneSolidIntersect pl = new pelnovel.Intersect.PlaneSolidIntersect(model);
            List<List<Tekla.Structures.Geometry3d.Point>> li = null;
            {
                // When the polygon gives no intersection points, li stays null and the part's
                // solid is used by the fallback below.
                if (polygonPoints != null)
                {
                    {
                        List<Tekla.Structures.Geometry3d.Point> lpoint1 = GetPlaneIntersectionPoints(polygonPoints, cutPlane);
                        if (lpoint1.Count > 0)
                        {
                            li = new List<List<Tekla.Structures.Geometry3d.Point>>();
                            li.Add(lpoint1);
                        }
                    }
                }
                else
                {
                    // The three points span the plane through cutPlane.Origin that contains the
                    // global Z and Y directions. Only the origin's X coordinate matters for this
                    // call, not cutPlane.Normal.
                    li = pl.PlaneIntersectList(pelnovel.Intersect.GetPartFacesPoints(part, Tekla.Structures.Model.Solid.SolidCreationTypeEnum.FITTED), cutPlane.Origin, new Tekla.Structures.Geometry3d.Point(cutPlane.Origin + new Tekla.Structures.Geometry3d.Vector(0, 0, 100)), new Tekla.Structures.Geometry3d.Point(cutPlane.Origin + new Tekla.Structures.Geometry3d.Vector(0, 100, 0)));
                }
            }
            Tekla.Structures.Geometry3d.Point minPoint = null;
            Tekla.Structures.Geometry3d.Point maxPoint = null;
            // Second attempt, taken when both the polygon route and the face route found nothing.
            // It uses the same three-point plane against part.GetSolid().
            if ((li == null || li.Count <= 0))
            {
                System.Collections.ArrayList arr = PolygonGeometry.GetIntersectingFaces(part.GetSolid(), cutPlane.Origin, new Tekla.Structures.Geometry3d.Point(cutPlane.Origin + new Tekla.Structures.Geometry3d.Vector(0, 0, 100)), new Tekla.Structures.Geometry3d.Point(cutPlane.Origin + new Tekla.Structures.Geometry3d.Vector(0, 100, 0)));
                if (arr.Count > 0)
                {
                    // Only the first face list is read. Entries that are not Point objects become
                    // null through the "as" casts.
                    System.Collections.ArrayList arrArray = arr[0] as System.Collections.ArrayList;
                    List<Tekla.Structures.Geometry3d.Point> list = new List<Tekla.Structures.Geometry3d.Point>();
                    for (int index = 0; (index < arrArray.Count); index++)
                    {
                        list.Add(arrArray[index] as Tekla.Structures.Geometry3d.Point);
                    }
                    if (li == null)
                    {
                        li = new List<List<Tekla.Structures.Geometry3d.Point>>();
                    }
                    li.Add(list);
                }
            }
            if (((li != null) 
                        && (li.Count > 0)))
            {
                // Lists of four or fewer points are kept as they are. Longer lists are replaced in
                // li[0] by the SortAndTrimPoints result.
                if ((li[0].Count > 4))
                {
                    li[0] = PolygonGeometry.SortAndTrimPoints(li[0]);
                }
            }
            // Two points are needed because the first two entries, after sorting, are taken as the
            // pair of this cut.
            if ((
                        (li != null) 
                        && ((li.Count > 0) 
                        && ((li[0] != null) 
                        && (li[0].Count > 1)))))
            {
                List<Tekla.Structures.Geometry3d.Point> intPoints = li[0];
                // Sorts li[0] in place. Whatever CompareByZ puts first becomes minPoint and the
                // next entry becomes maxPoint.
                intPoints.Sort(PolygonGeometry.CompareByZ);
                minPoint = intPoints[0];
                maxPoint = intPoints[1];
                useContourPoints = false;
                if (((minPoint != null) 
                            && (maxPoint != null)))
                {
                    // calc_z starts as a Y coordinate and min_z as a Z coordinate. Both may later
                    // be replaced by the other point's values.
                    double calc_z = minPoint.Y;
                    double min_z = minPoint.Z;
                    {
                        // Tests whether the cut lies beyond the contour's end pair in X. With
                        // fromStart, firstPoints[0].X = 100, firstPoints[1].X = 120 and minPoint.X
                        // = 50, the test is true because 50 is less than both. Without fromStart,
                        // minPoint.X must exceed both of the last two X values.
                        if (((fromStart 
                                    && (pelnovel.Compare.LT(minPoint.X, firstPoints[0].X) 
                                    && pelnovel.Compare.LT(minPoint.X, firstPoints[1].X))) 
                                    || (!fromStart 
                                    && (pelnovel.Compare.GT(minPoint.X, firstPoints[(firstPoints.Count - 1)].X) 
                                    && pelnovel.Compare.GT(minPoint.X, firstPoints[(firstPoints.Count - 2)].X)))))
                        {
                            Tekla.Structures.Geometry3d.Point tempPoint = null;
                            // A contour plate cut in exactly two points is handed to the contour
                            // fallback instead of being handled here.
                            if (((intPoints.Count == 2) 
                                        && (part is ContourPlate)))
                            {
                                useContourPoints = true;
                            }
                            else
                            {
                                {
                                    // The corner point of the end pair is added only while
                                    // currentIndex still lies inside firstPoints. Once that side
                                    // is consumed (-1 or Count), only the segment crossing below
                                    // is added.
                                    if (((currentIndex >= 0) 
                                                && (currentIndex < firstPoints.Count)))
                                    {
                                        {
                                            if (fromStart)
                                            {
                                                minPoint = new Tekla.Structures.Geometry3d.Point(firstPoints[0]);
                                                maxPoint = new Tekla.Structures.Geometry3d.Point(firstPoints[1]);
                                            }
                                            else
                                            {
                                                minPoint = new Tekla.Structures.Geometry3d.Point(firstPoints[(firstPoints.Count - 1)]);
                                                maxPoint = new Tekla.Structures.Geometry3d.Point(firstPoints[(firstPoints.Count - 2)]);
                                            }
                                            min_z = minPoint.Z;
                                            calc_z = minPoint.Y;
                                            // min_z becomes the higher Z of the pair. For Z values
                                            // 0 and 300 it becomes 300.
                                            if (pelnovel.Compare.GT(maxPoint.Z, minPoint.Z))
                                            {
                                                min_z = maxPoint.Z;
                                            }
                                            // With useMaxY the larger Y wins; otherwise the
                                            // smaller Y wins. For minPoint Y = 20 and maxPoint Y =
                                            // 35 with useMaxY, the point takes maxPoint.X, Y = 35
                                            // and min_z. With useMaxY false, it takes minPoint.X
                                            // and Y = 20.
                                            if ((maxPoint != null) 
                                                        && ((useMaxY 
                                                        && pelnovel.Compare.GT(maxPoint.Y, calc_z)) 
                                                        || (!useMaxY 
                                                        && pelnovel.Compare.LT(maxPoint.Y, calc_z))))
                                            {
                                                calc_z = maxPoint.Y;
                                                // With addPointLast the corner point is held in
                                                // tempPoint and appended after the segment crossing.
                                                // Otherwise it goes first in the result.
                                                if (addPointLast)
                                                {
                                                    tempPoint = new Tekla.Structures.Geometry3d.Point(maxPoint.X, calc_z, min_z);
                                                }
                                                else
                                                {
                                                    result.Add(new Tekla.Structures.Geometry3d.Point(maxPoint.X, calc_z, min_z));
                                                }
                                                if ((collectedPoints != null))
                                                {
                                                    collectedPoints.Add(new Tekla.Structures.Geometry3d.Point(maxPoint.X, calc_z, min_z));
                                                }
                                            }
                                            else
                                            {
                                                if (addPointLast)
                                                {
                                                    tempPoint = new Tekla.Structures.Geometry3d.Point(minPoint.X, calc_z, min_z);
                                                }
                                                else
                                                {
                                                    result.Add(new Tekla.Structures.Geometry3d.Point(minPoint.X, calc_z, min_z));
                                                }
                                                if ((collectedPoints != null))
                                                {
                                                    collectedPoints.Add(new Tekla.Structures.Geometry3d.Point(minPoint.X, calc_z, min_z));
                                                }
                                            }
                                            // Marks the contour end on this side as consumed, so
                                            // that later calls with the same currentIndex skip the
                                            // corner point.
                                            currentIndex = -1;
                                            if (!fromStart)
                                            {
                                                currentIndex = firstPoints.Count;
                                            }
                                        }
                                    }
                                    {
                                        // Adds the crossing of the segment from the end of
                                        // firstPoints to the matching end of secondPoints, if the
                                        // plane cuts that segment. currentIndex is set to the
                                        // consumed value even when no corner point was added.
                                        Tekla.Structures.Geometry3d.Point inPoint = null;
                                        if (fromStart)
                                        {
                                            inPoint = FindSegmentPlaneIntersection(firstPoints[0], secondPoints[0], cutPlane, fromStart);
                                            currentIndex = -1;
                                        }
                                        else
                                        {
                                            inPoint = FindSegmentPlaneIntersection(firstPoints[(firstPoints.Count - 1)], secondPoints[(secondPoints.Count - 1)], cutPlane, fromStart);
                                            currentIndex = firstPoints.Count;
                                        }
                                        if (inPoint != null)
                                        {
                                            result.Add(inPoint);
                                        }
                                        // Completes the ordering for addPointLast: crossing first,
                                        // then the deferred corner point.
                                        if ((addPointLast 
                                                    && (tempPoint != null)))
                                        {
                                            result.Add(tempPoint);
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // The cut lies within the contour's X range. The single result point
                            // keeps minPoint.X and the higher Z, and its Y is moved inward by
                            // offset. For Y values 10 and 50 with useMaxY and offset 5, Y = 50 − 5
                            // = 45. Without useMaxY, Y = 10 + 5 = 15.
                            if (pelnovel.Compare.GT(maxPoint.Z, minPoint.Z))
                            {
                                min_z = maxPoint.Z;
                            }
                            if (useMaxY)
                            {
                                if (pelnovel.Compare.GT(maxPoint.Y, minPoint.Y))
                                {
                                    calc_z = maxPoint.Y;
                                }
                                result.Add(new Tekla.Structures.Geometry3d.Point(minPoint.X, (calc_z - offset), min_z));
                            }
                            else
                            {
                                if (pelnovel.Compare.LT(maxPoint.Y, minPoint.Y))
                                {
                                    calc_z = maxPoint.Y;
                                }
                                result.Add(new Tekla.Structures.Geometry3d.Point(minPoint.X, (calc_z + offset), min_z));
                            }
                            {
                                isOutside = false;
                            }
                            if (collectedPoints != null)
                            {
                                // result[0] is the single point added just above.
                                collectedPoints.Add(result[0]);
                            }
                        }
                    }
                }
            }
            // Contour fallback, which builds the points from the end segments of firstPoints
            // instead of the plane intersection.
            if (useContourPoints)
            {
                Tekla.Structures.Geometry3d.Point minPoint2 = null;
                Tekla.Structures.Geometry3d.Point maxPoint2 = null;
                // With fewer than two contour points nothing is added and the result stays empty.
                if (firstPoints.Count > 1)
                {
                    bool checkX1 = fromStart;
                    // For contours longer than four points, the end nearer to (cutPlane.Origin.X,
                    // 0, 0) decides the side instead of fromStart. If firstPoints[0] is 200 away
                    // and the last point 900 away, checkX1 is true and the start pair is used.
                    if (firstPoints.Count > 4)
                    {
                        checkX1 = pelnovel.Compare.LE(Math.Abs(Tekla.Structures.Geometry3d.Distance.PointToPoint(firstPoints[0], new Tekla.Structures.Geometry3d.Point(cutPlane.Origin.X, 0, 0))), Math.Abs(Tekla.Structures.Geometry3d.Distance.PointToPoint(firstPoints[(firstPoints.Count - 1)], new Tekla.Structures.Geometry3d.Point(cutPlane.Origin.X, 0, 0))));
                    }
                    {
                        if (checkX1)
                        {
                            minPoint = new Tekla.Structures.Geometry3d.Point(firstPoints[0]);
                            maxPoint = new Tekla.Structures.Geometry3d.Point(firstPoints[1]);
                        }
                        else
                        {
                            minPoint = new Tekla.Structures.Geometry3d.Point(firstPoints[(firstPoints.Count - 1)]);
                            maxPoint = new Tekla.Structures.Geometry3d.Point(firstPoints[(firstPoints.Count - 2)]);
                        }
                    }
                    Tekla.Structures.Geometry3d.Point testP1 = new Tekla.Structures.Geometry3d.Point(minPoint);
                    Tekla.Structures.Geometry3d.Point testP2 = new Tekla.Structures.Geometry3d.Point(maxPoint);
                    bool sec = false;
                    // For more than four points, a second pair next to the end pair is also tested
                    // against the plane. sec records that this second pair exists.
                    if (firstPoints.Count > 4)
                    {
                        {
                            if (checkX1)
                            {
                                // At eight points or more, [2] and [3] are always used. Below
                                // eight, they are used only when [2] is no farther from minPoint
                                // than [Count − 4].
                                if (((firstPoints.Count >= 8) 
                                            || ((firstPoints.Count < 8) 
                                            && pelnovel.Compare.LE(Tekla.Structures.Geometry3d.Distance.PointToPoint(minPoint, firstPoints[2]), Tekla.Structures.Geometry3d.Distance.PointToPoint(minPoint, firstPoints[(firstPoints.Count - 4)])))))
                                {
                                    testP1 = new Tekla.Structures.Geometry3d.Point(firstPoints[2]);
                                    testP2 = new Tekla.Structures.Geometry3d.Point(firstPoints[3]);
                                    sec = true;
                                }
                            }
                            else if (((firstPoints.Count >= 8) 
                                        || ((firstPoints.Count < 8) 
                                        && pelnovel.Compare.LE(Tekla.Structures.Geometry3d.Distance.PointToPoint(minPoint, firstPoints[(firstPoints.Count - 3)]), Tekla.Structures.Geometry3d.Distance.PointToPoint(minPoint, firstPoints[2])))))
                            {
                                testP1 = new Tekla.Structures.Geometry3d.Point(firstPoints[(firstPoints.Count - 3)]);
                                testP2 = new Tekla.Structures.Geometry3d.Point(firstPoints[(firstPoints.Count - 4)]);
                                sec = true;
                            }
                        }
                    }
                    // If the end pair crosses the plane and minPoint lies on the approach side (X
                    // ≤ crossing X for fromStart, ≥ otherwise), minPoint is moved onto the
                    // crossing. Otherwise the original endpoint is kept in minPoint2, marking it
                    // as lying past the plane.
                    Tekla.Structures.Geometry3d.Point tp = FindSegmentPlaneIntersection(minPoint, maxPoint, cutPlane, fromStart);
                    if (tp != null)
                    {
                        isOutside = false;
                        if (((fromStart 
                                    && pelnovel.Compare.LE(minPoint.X, tp.X)) 
                                    || (!fromStart 
                                    && pelnovel.Compare.GE(minPoint.X, tp.X))))
                        {
                            minPoint = tp;
                        }
                        else
                        {
                            minPoint2 = minPoint;
                        }
                    }
                    else
                    {
                        minPoint2 = minPoint;
                    }
                    // The same test is applied to the second pair, updating maxPoint or recording
                    // testP1 in maxPoint2.
                    if (sec)
                    {
                        tp = FindSegmentPlaneIntersection(testP1, testP2, cutPlane, fromStart);
                        if ((tp != null))
                        {
                            isOutside = false;
                            if (((fromStart 
                                        && pelnovel.Compare.LE(testP1.X, tp.X)) 
                                        || (!fromStart 
                                        && pelnovel.Compare.GE(testP1.X, tp.X))))
                            {
                                maxPoint = tp;
                            }
                            else
                            {
                                maxPoint2 = testP1;
                            }
                        }
                        else
                        {
                            // With no crossing on the second pair, testP1 serves as both the
                            // fallback corner and maxPoint.
                            maxPoint2 = testP1;
                            maxPoint = testP1;
                        }
                    }
                    double logic_x = minPoint.X;
                    double calc_z = minPoint.Y;
                    double min_z = minPoint.Z;
                    // Both tested segments were clipped onto the plane. A single point is built
                    // from them and returned straight away.
                    if (((minPoint2 == null) 
                                && (maxPoint2 == null)))
                    {
                        // The point is built only while this side's currentIndex is not yet
                        // consumed: ≥ 0 at the start, < Count at the end.
                        if (((fromStart 
                                    && (currentIndex >= 0)) 
                                    || (!fromStart 
                                    && (currentIndex < firstPoints.Count))))
                        {
                            if (pelnovel.Compare.GT(maxPoint.Z, minPoint.Z))
                            {
                                min_z = maxPoint.Z;
                            }
                            // logic_x takes the outer X of the pair: the smaller X for fromStart
                            // and the larger X otherwise. For X values 40 and 30 with fromStart,
                            // it becomes 30.
                            if (((fromStart 
                                        && pelnovel.Compare.LT(maxPoint.X, minPoint.X)) 
                                        || (!fromStart 
                                        && pelnovel.Compare.GT(maxPoint.X, minPoint.X))))
                            {
                                logic_x = maxPoint.X;
                            }
                            // Y is the larger value with useMaxY and the smaller one otherwise,
                            // with no offset applied, unlike the in-range intersection branch.
                            if (useMaxY)
                            {
                                if (pelnovel.Compare.GT(maxPoint.Y, minPoint.Y))
                                {
                                    calc_z = maxPoint.Y;
                                }
                                result.Add(new Tekla.Structures.Geometry3d.Point(logic_x, calc_z, min_z));
                            }
                            else
                            {
                                if (pelnovel.Compare.LT(maxPoint.Y, minPoint.Y))
                                {
                                    calc_z = maxPoint.Y;
                                }
                                result.Add(new Tekla.Structures.Geometry3d.Point(logic_x, calc_z, min_z));
                            }
                            if (((result.Count > 0) 
                                        && (collectedPoints != null)))
                            {
                                collectedPoints.Add(result[0]);
                            }
                            return result;
                        }
                        {
                            // With this side already consumed, only the first-to-second segment
                            // crossing is returned, and currentIndex is set again.
                            Tekla.Structures.Geometry3d.Point inPoint = null;
                            if (fromStart)
                            {
                                inPoint = FindSegmentPlaneIntersection(firstPoints[0], secondPoints[0], cutPlane, fromStart);
                                currentIndex = -1;
                            }
                            else
                            {
                                inPoint = FindSegmentPlaneIntersection(firstPoints[(firstPoints.Count - 1)], secondPoints[(secondPoints.Count - 1)], cutPlane, fromStart);
                                currentIndex = firstPoints.Count;
                            }
                            if (inPoint != null)
                            {
                                result.Add(inPoint);
                            }
                            return result;
                        }
                    }
                    Tekla.Structures.Geometry3d.Point inPoint2 = null;
                    // At least one endpoint lay past the plane, so a corner point is built from
                    // minPoint2/maxPoint2 while the side is unconsumed.
                    if (((minPoint2 != null) 
                                || (maxPoint2 != null)))
                    {
                        if (((fromStart 
                                    && (currentIndex >= 0)) 
                                    || (!fromStart 
                                    && (currentIndex < firstPoints.Count))))
                        {
                            // Any missing member of the pair is taken from the current
                            // minPoint/maxPoint, which may already be plane crossings.
                            if ((minPoint2 == null))
                            {
                                minPoint2 = minPoint;
                            }
                            if ((maxPoint2 == null))
                            {
                                maxPoint2 = maxPoint;
                            }
                            // The corner is used only when minPoint is not beyond minPoint2 in the
                            // direction of travel. This always holds when minPoint2 was copied
                            // from minPoint itself.
                            if (((fromStart 
                                        && pelnovel.Compare.LE(minPoint.X, minPoint2.X)) 
                                        || (!fromStart 
                                        && pelnovel.Compare.GE(minPoint.X, minPoint2.X))))
                            {
                                min_z = minPoint2.Z;
                                if (((maxPoint2 != null) 
                                            && pelnovel.Compare.GT(maxPoint2.Z, minPoint2.Z)))
                                {
                                    min_z = maxPoint2.Z;
                                }
                                calc_z = minPoint2.Y;
                                // The same rules as above pick the corner: higher Z, then the
                                // larger Y with useMaxY or the smaller Y without it, taking the X
                                // of the point that supplied the Y.
                                if ((maxPoint2 != null) 
                                            && ((useMaxY 
                                            && pelnovel.Compare.GT(maxPoint2.Y, calc_z)) 
                                            || (!useMaxY 
                                            && pelnovel.Compare.LT(maxPoint2.Y, calc_z))))
                                {
                                    calc_z = maxPoint2.Y;
                                    if (addPointLast)
                                    {
                                        inPoint2 = new Tekla.Structures.Geometry3d.Point(maxPoint2.X, calc_z, min_z);
                                    }
                                    else
                                    {
                                        result.Add(new Tekla.Structures.Geometry3d.Point(maxPoint2.X, calc_z, min_z));
                                    }
                                    if ((collectedPoints != null))
                                    {
                                        collectedPoints.Add(new Tekla.Structures.Geometry3d.Point(maxPoint2.X, calc_z, min_z));
                                    }
                                }
                                else
                                {
                                    if (addPointLast)
                                    {
                                        inPoint2 = new Tekla.Structures.Geometry3d.Point(minPoint2.X, calc_z, min_z);
                                    }
                                    else
                                    {
                                        result.Add(new Tekla.Structures.Geometry3d.Point(minPoint2.X, calc_z, min_z));
                                    }
                                    if ((collectedPoints != null))
                                    {
                                        collectedPoints.Add(new Tekla.Structures.Geometry3d.Point(minPoint2.X, calc_z, min_z));
                                    }
                                }
                                currentIndex = -1;
                                if (!fromStart)
                                {
                                    currentIndex = firstPoints.Count;
                                }
                            }
                        }
                    }
                    // Whenever an endpoint lay past the plane, the first-to-second segment
                    // crossing is added whether or not a corner was added. currentIndex is marked
                    // consumed either way.
                    if (((minPoint2 != null) 
                                || (maxPoint2 != null)))
                    {
                        tp = null;
                        if (fromStart)
                        {
                            tp = FindSegmentPlaneIntersection(firstPoints[0], secondPoints[0], cutPlane, fromStart);
                            currentIndex = -1;
                        }
                        else
                        {
                            tp = FindSegmentPlaneIntersection(firstPoints[(firstPoints.Count - 1)], secondPoints[(secondPoints.Count - 1)], cutPlane, fromStart);
                            currentIndex = firstPoints.Count;
                        }
                        if (tp != null)
                        {
                            result.Add(tp);
                        }
                    }
                    // A deferred corner point goes after the crossing, as in the intersection
                    // path.
                    if ((addPointLast 
                                && (inPoint2 != null)))
                    {
                        result.Add(inPoint2);
                    }
                    // When distance, not fromStart, chose the side for a long contour,
                    // currentIndex is reset to 0 instead of keeping the consumed marker.
                    if (((firstPoints.Count > 4) 
                                && (fromStart != checkX1)))
                    {
                        currentIndex = 0;
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Returns the point where the plane cuts the segment start–end, or null when it cuts only
        /// the extended line or not at all.
        /// </summary>
        private Tekla.Structures.Geometry3d.Point FindSegmentPlaneIntersection(Tekla.Structures.Geometry3d.Point start, Tekla.Structures.Geometry3d.Point end, Tekla.Structures.Geometry3d.GeometricPlane plane, bool fromStart)
        {
            Tekla.Structures.Geometry3d.Point retP = null;
            // LineToPlane works on the infinite line through both points and yields null when no
            // intersection is found, for example when the line is parallel to the plane.
            Tekla.Structures.Geometry3d.Point interSectionPoint = Tekla.Structures.Geometry3d.Intersection.LineToPlane(new Tekla.Structures.Geometry3d.Line(start, end), plane);
            if ((interSectionPoint != null))
            {
                // The hit is kept only if pelnovel.Geo.IsPointInLineSegment2D accepts it as lying
                // on the segment.
                if (pelnovel.Geo.IsPointInLineSegment2D(start, end, interSectionPoint))
                {
                    retP = interSectionPoint;
                }
            }
            return retP;
        }
        /// <summary>
        /// Returns the index of the last point before the first one whose X exceeds point.X. It
        /// returns −1 for an empty list, and 0 for a single point or when no later X is greater.
        /// </summary>
        private int FindFirstGreaterIndex(Tekla.Structures.Geometry3d.Point point, List<Tekla.Structures.Geometry3d.Point> points)
        {
            int returnValue = 0;
            int count = points.Count;
            if (count <= 0)
            {
                returnValue = -1;
            }
            else
            {
                // The scan starts at index 1 so that index − 1 is always valid. For X values [0,
                // 10, 20] and point.X = 15, index 2 is the first greater one, so 1 is returned.
                // For point.X = 25 no X is greater and 0 remains.
                for (int index = 1; (index < points.Count); index++)
                {
                    if (pelnovel.Compare.GT(points[index].X, point.X))
                    {
                        returnValue = (index - 1);
                        break;
                    }
                }
            }
            return returnValue;
        }
    }
}
