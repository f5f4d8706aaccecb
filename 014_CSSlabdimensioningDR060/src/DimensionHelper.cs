/*
 * Merges, filters, aligns and formats drawing dimensions held as lists of DimensionGroup, where
 * each group carries a dimensionType kind and an ordered list of DimensionSegment. Most public
 * methods take the group list by ref, build a fresh list and assign it back. In that fresh list,
 * groups of other kinds are copied through whole, and segments of the processed kind are
 * re-inserted through AddOrMergeDimension so they regroup by length, kind, direction and line.
 * Overlap checks share one geometric test: cross segments are built through a segment's start and
 * end, and another segment's points are tested against them. GetDimensionText creates a throwaway
 * dimension set in a drawing view to read its formatted value, then deletes it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Drawing;
using pelnovel;
using static CS_Slab_dimensioning_DR060.MainDialog;
using static CS_Slab_dimensioning_DR060.Constants;
using Line = Tekla.Structures.Geometry3d.Line;

/// <summary>
/// Stateless helpers; every method works only on the arguments passed in, so calls on different
/// lists do not affect each other.
/// </summary>
internal static class DimensionHelper
{
    /// <summary>
    /// Adds nd to the first group in dims that has the same segment lengths, the same kind and an
    /// equal direction, and whose first lines or second lines coincide with nd's; if no group
    /// passes all checks, a new group holding only nd is appended. Because the scan stops at the
    /// first match, the order of dims decides which of several equally valid groups receives the
    /// segment.
    /// </summary>
    public static void AddOrMergeDimension(DimensionSegment nd, dimensionType markType, ref System.Collections.Generic.List<DimensionGroup> dims)
    {
        bool match = false;
        for (int i = 0; i < dims.Count; i++)
        {
            DimensionGroup n = dims[i];
            // The length check is the cheapest test, so it runs first and rejects most groups
            // before any direction or line geometry is computed.
            if (!nd.HasSameLengths(n.GetSegmentLengths()))
            {
                continue;
            }

            if (markType == n.GetDimensionKind() && PolygonHelper.AreVectorsEqual(nd.GetDirection(), n.GetDirection()))
            {
                // A match on either pair of lines is enough, so segments that share only one side
                // with the group are still merged.
                if (IsCoincidentLine(nd.GetLine(), n.GetLine()) || IsCoincidentLine(nd.GetSecondLine(), n.GetSecondLine()))
                {
                    dims[i].AddSegment(nd);
                    match = true;
                    break;
                }
            }
        }

        // Reached when dims is empty or nothing matched; the new group takes markType as its kind.
        if (match == false)
        {
            DimensionGroup neighbour_dimension = new DimensionGroup(nd, markType);
            dims.Add(neighbour_dimension);
        }
    }

    /// <summary>
    /// Treats l1 and l2 as the same line when two points on l2, its origin and the point one
    /// Direction further along, both lie less than 1.0 from l1 after rounding to one decimal. For
    /// example, distances of 0.3 and 0.6 pass, while 0.3 and 1.2 fail. Only l2's points are tested,
    /// so the result need not be symmetric in l1 and l2.
    /// </summary>
    public static bool IsCoincidentLine(Line l1, Line l2)
    {
        bool pass = false;
        Vector direction2 = new Vector(l2.Direction);
        // The second point sits one Direction length from the origin, so a longer direction vector
        // samples a point farther along l2.
        var boundaryPoints = new List<Point>() { l2.Origin, l2.Origin + (Point)direction2 };

        var dist1 = pelnovel.Geo.GetDistancePointFromLine(boundaryPoints[0], l1);
        var dist2 = pelnovel.Geo.GetDistancePointFromLine(boundaryPoints[1], l1);

        if (Compare.LT(Math.Round(dist1, 1), 1.0))
        {
            if (Compare.LT(Math.Round(dist2, 1), 1.0))
            {
                pass = true;
            }
        }
        return pass;
    }

    /// <summary>
    /// Returns the point at fraction percent of the way from start_point to end_point. For example,
    /// (0,0,0) to (10,0,0) with percent 0.25 gives (2.5,0,0); a percent below 0 or above 1 lands
    /// outside the segment on the same line.
    /// </summary>
    public static Point PointAlongLine(Point start_point, Point end_point, double percent)
    {
        double length = Distance.PointToPoint(start_point, end_point);
        Vector direction = new Vector(end_point - start_point);
        direction.Normalize();
        return new Point(start_point + (Point)(direction * (length * percent)));
    }

    /// <summary>
    /// Rebuilds listNeighbour with neighbour handling for groups of kind markType. Each of their
    /// segments is looked up against listNeghborItem by FindNearestNeighbour and re-merged into the
    /// new list. With rowValue 1 the lookup only adjusts the segment itself. With rowValue 2 an
    /// extra segment towards the nearest neighbour can also be added.
    /// </summary>
    public static void AttachNeighbours(ref System.Collections.Generic.List<DimensionGroup> listNeighbour, System.Collections.Generic.List<NeighbourItem> listNeghborItem, dimensionType markType, int rowValue, double maxDistance)
    {
        System.Collections.Generic.List<DimensionGroup> tempList = new System.Collections.Generic.List<DimensionGroup>();

        for (int i = 0; i < listNeighbour.Count; i++)
        {
            var mark = listNeighbour[i];
            var segments = mark.GetSegments();
            // Groups of other kinds are carried over unchanged and keep their position ahead of
            // any segments merged later.
            if (mark.GetDimensionKind() != markType)
            {
                tempList.Add(mark);
                continue;
            }

            for (int ii = 0; ii < segments.Count; ii++)
            {
                var prop = segments[ii];
                DimensionSegment nd;
                // prop is merged after FindNearestNeighbour because with rowValue 1 that call
                // moves prop's start or end, and the moved segment is what gets stored.
                FindNearestNeighbour(ref prop, listNeghborItem, rowValue, maxDistance, out nd);
                AddOrMergeDimension(prop, markType, ref tempList);
                // The neighbour segment is merged only after prop is already in tempList, so the
                // duplicate check below also sees prop's own group.
                if (rowValue == 2)
                {
                    if (nd != null && CheckNeighbourDimensionPropInAlreadyExsit(nd, markType, tempList) == false)
                    {
                        AddOrMergeDimension(nd, markType, ref tempList);
                    }
                }
            }
        }
        listNeighbour = tempList;
    }

    /// <summary>
    /// For the segment's first line l1 and second line l2, searches every item's two lead lines for
    /// the nearest one that is not coincident with that line. Each line is treated as a segment
    /// from Origin to Origin + Direction. The nearest nonzero distance for l1 ends in maxDist with
    /// line m1, and for l2 in minDist with line m2. Returns true if either distance is within
    /// maxDistance. rowValue 0 or below only measures and returns false.
    /// </summary>
    public static bool FindNearestNeighbour(ref DimensionSegment nd, System.Collections.Generic.List<NeighbourItem> items, int rowValue, double maxDistance, out DimensionSegment a)
    {
        // int.MaxValue marks "nothing found"; it stays above any realistic maxDistance, so that
        // side is then skipped.
        double maxDist = int.MaxValue;
        double minDist = int.MaxValue;
        bool pass = false;
        a = null;
        Line l1 = nd.GetLine();
        Line l2 = nd.GetSecondLine();
        Line m1 = null;
        Line m2 = null;
        for (int i = 0; i < items.Count; i++)
        {
            Line t2 = items[i].leadLine;
            Line t_2 = items[i].leadLine2;

            // A lead line coincident with the segment's own line is the segment's own edge rather
            // than a neighbour, so it is left out of the search.
            if (!IsCoincidentLine(l1, t2) && !IsCoincidentLine(l1, t_2))
            {
                var dist1ndMidMax = pelnovel.Geo.GetDistanceBetweenTwoLineSegments3D(t2.Origin, t2.Origin + (Point)t2.Direction, l1.Origin, l1.Origin + (Point)l1.Direction, false);
                var dist2ndMidMax = pelnovel.Geo.GetDistanceBetweenTwoLineSegments3D(t_2.Origin, t_2.Origin + (Point)t_2.Direction, l1.Origin, l1.Origin + (Point)l1.Direction, false);
                // Zero distances are excluded, so a lead line that touches or crosses l1 is never
                // chosen as the nearest neighbour.
                if (Compare.NZ(dist1ndMidMax) && Compare.LT(dist1ndMidMax, maxDist))
                {
                    maxDist = dist1ndMidMax;
                    m1 = t2;
                }

                if (Compare.NZ(dist2ndMidMax) && Compare.LT(dist2ndMidMax, maxDist))
                {
                    maxDist = dist2ndMidMax;
                    m1 = t_2;
                }
            }

            if (!IsCoincidentLine(l2, t2) && !IsCoincidentLine(l2, t_2))
            {
                var dist1ndMidMin = pelnovel.Geo.GetDistanceBetweenTwoLineSegments3D(t2.Origin, t2.Origin + (Point)t2.Direction, l2.Origin, l2.Origin + (Point)l2.Direction, false);
                var dist2ndMidMin = pelnovel.Geo.GetDistanceBetweenTwoLineSegments3D(t_2.Origin, t_2.Origin + (Point)t_2.Direction, l2.Origin, l2.Origin + (Point)l2.Direction, false);
                if (Compare.NZ(dist1ndMidMin) && Compare.LT(dist1ndMidMin, minDist))
                {
                    minDist = dist1ndMidMin;
                    m2 = t2;
                }
                if (Compare.NZ(dist2ndMidMin) && Compare.LT(dist2ndMidMin, minDist))
                {
                    minDist = dist2ndMidMin;
                    m2 = t_2;
                }
            }
        }

        // With rowValue 1 the segment is stretched by half of each gap. For example, a 300 gap on
        // the start side with maxDistance 500 calls MoveStartBy(150). Other positive values build
        // a separate DimensionSegment instead.
        if (rowValue > 0)
        {
            if (Compare.NZ(maxDist) && Compare.LE(maxDist, maxDistance))
            {
                pass = true;
                if (rowValue == 1)
                {
                    nd.MoveStartBy(maxDist / 2);
                }
                else
                {
                    a = new DimensionSegment(nd, l1, m1, maxDist, true);
                }
            }

            if (Compare.NZ(minDist) && Compare.LE(minDist, maxDistance))
            {
                pass = true;
                if (rowValue == 1)
                {
                    nd.MoveEndBy(minDist / 2);
                }
                else
                {
                    // When both sides are within range and rowValue is not 1, this end-side
                    // segment replaces the start-side one in a, so the caller receives only one.
                    a = new DimensionSegment(nd, l2, m2, minDist, false);
                }
            }
        }

        return pass;
    }

    /// <summary>
    /// Returns true if dims already holds a segment of kind markType that covers neighbourProp.
    /// Such a segment lies on the mirrored side, with its first line on neighbourProp's second line
    /// or the reverse. It also has a stretch of neighbourProp's first length whose end points pass
    /// the cross-segment test in CheckBeamOverlapping.
    /// </summary>
    private static bool CheckNeighbourDimensionPropInAlreadyExsit(DimensionSegment neighbourProp,
        dimensionType markType, System.Collections.Generic.List<DimensionGroup> dims)
    {
        bool pass = false;
        Vector direction = neighbourProp.GetDirection();
        // (Y, -X, 0) is the direction turned a quarter turn in the XY plane. Scaled by the line
        // length, each cross segment reaches that far on both sides of the start or end point, so
        // for a unit direction it is twice the line length long.
        Vector perpendicular = new Vector(direction.Y, direction.X * -1, 0);
        perpendicular = perpendicular * neighbourProp.GetLineLength();
        LineSegment startSegment = new LineSegment(neighbourProp.GetStartPoint() - (Point)perpendicular, neighbourProp.GetStartPoint() + (Point)perpendicular);
        LineSegment endSegment = new LineSegment(neighbourProp.GetEndPoint() - (Point)perpendicular, neighbourProp.GetEndPoint() + (Point)perpendicular);
        // Only the first entry of GetLengths is compared, so a multi-length neighbour is matched
        // on its first length alone.
        double length = neighbourProp.GetLengths()[0];

        for (int i = 0; i < dims.Count; i++)
        {
            DimensionGroup n = dims[i];
            List<DimensionSegment> segments = n.GetSegments();
            if (n.GetDimensionKind() != markType)
            {
                continue;
            }

            for (int ii = 0; ii < segments.Count; ii++)
            {
                DimensionSegment other = segments[ii];
                if (PolygonHelper.AreVectorsEqual(other.GetDirection(), n.GetDirection()))
                {
                    // The test pairs opposite lines, first with second, so it finds segments that
                    // sit on the facing side of the same edge.
                    if (IsCoincidentLine(other.GetLine(), neighbourProp.GetSecondLine()) || IsCoincidentLine(other.GetSecondLine(), neighbourProp.GetLine()))
                    {
                        pass = CheckBeamOverlapping(other, startSegment, endSegment, length);
                        if (pass)
                        {
                            return pass;
                        }
                    }
                }
            }
        }
        return pass;
    }

    /// <summary>
    /// Drops two-point segments of PARTLONG and GRIDTRAN groups that another dimension already
    /// covers, then re-merges the survivors. Groups of any other kind are copied through whole. The
    /// overlap checks read the original dims, not returnLst, so removing one copy of a duplicate
    /// does not change the decision for the other.
    /// </summary>
    public static void RemoveRedundantDimensions(ref System.Collections.Generic.List<DimensionGroup> dims)
    {
        System.Collections.Generic.List<DimensionGroup> returnLst = new System.Collections.Generic.List<DimensionGroup>();
        for (int i = 0; i < dims.Count; i++)
        {
            DimensionGroup dim = dims[i];
            List<DimensionSegment> segments = dim.GetSegments();
            if (dim.GetDimensionKind() == dimensionType.PARTLONG || dim.GetDimensionKind() == dimensionType.GRIDTRAN)
            {
                for (int ii = 0; ii < segments.Count; ii++)
                {
                    DimensionSegment segment = segments[ii];
                    // Segments with more than two points are always kept; only plain two-point
                    // segments can be removed.
                    if (segment.GetPointList().Count > 2 || !CheckOverlapWithOtherDimensions(segment, dim.GetDimensionKind(), i, ii, dims))
                    {
                        AddOrMergeDimension(segment, dim.GetDimensionKind(), ref returnLst);
                    }
                }
            }
            else
            {
                returnLst.Add(dim);
            }
        }
        dims = returnLst;
    }

    /// <summary>
    /// Decides whether segment, at position segmentIndex in group groupIndex, is covered elsewhere.
    /// Any covering segment in an earlier group of the same kind counts. In its own group, only a
    /// covering segment that comes earlier or has more than two points counts. In later groups,
    /// only covering multi-point segments count. So of two identical two-point segments, the first
    /// one met is kept and the other is reported as overlapping.
    /// </summary>
    private static bool CheckOverlapWithOtherDimensions(DimensionSegment segment, dimensionType markType, int groupIndex, int segmentIndex, System.Collections.Generic.List<DimensionGroup> dims)
    {
        bool overlap = false;
        Vector direction = segment.GetDirection();
        Vector perpendicular = new Vector(direction.Y, direction.X * -1, 0);
        perpendicular = perpendicular * segment.GetLineLength();
        LineSegment startSegment = new LineSegment(segment.GetStartPoint() - (Point)perpendicular, segment.GetStartPoint() + (Point)perpendicular);
        LineSegment endSegment = new LineSegment(segment.GetEndPoint() - (Point)perpendicular, segment.GetEndPoint() + (Point)perpendicular);
        double length = segment.GetLengths()[0];

        // Earlier groups win outright, but only segments whose direction equals their group's
        // direction and whose lines face segment's lines are considered.
        for (int i = 0; i < groupIndex; i++)
        {
            DimensionGroup group = dims[i];
            List<DimensionSegment> segments = group.GetSegments();
            if (group.GetDimensionKind() != markType)
            {
                continue;
            }

            for (int ii = 0; ii < segments.Count; ii++)
            {
                DimensionSegment other = segments[ii];
                if (PolygonHelper.AreVectorsEqual(other.GetDirection(), group.GetDirection()))
                {
                    if (IsCoincidentLine(other.GetLine(), segment.GetSecondLine()) || IsCoincidentLine(other.GetSecondLine(), segment.GetLine()))
                    {
                        overlap = CheckBeamOverlapping(other, startSegment, endSegment, length);
                        if (overlap)
                        {
                            return overlap;
                        }
                    }
                }
            }
        }

        // Within its own group, lines are not compared, and a covering segment that is both later
        // and two-point is ignored by resetting overlap. Without this reset, each of two equal
        // segments would remove the other.
        List<DimensionSegment> ownSegments = dims[groupIndex].GetSegments();
        for (int ii = 0; ii < ownSegments.Count; ii++)
        {
            if (ii == segmentIndex)
            {
                continue;
            }

            DimensionSegment other = ownSegments[ii];
            overlap = CheckBeamOverlapping(other, startSegment, endSegment, length);
            if (overlap)
            {
                // break keeps overlap true, so the check below returns it without scanning later
                // groups.
                if (other.GetPointList().Count > 2 || ii < segmentIndex)
                {
                    break;
                }
                overlap = false;
            }
        }

        if (overlap)
        {
            return overlap;
        }

        // Later groups can only remove segment through multi-point segments, which
        // RemoveRedundantDimensions always keeps, so no dimension is lost on both sides.
        for (int i = groupIndex + 1; i < dims.Count; i++)
        {
            DimensionGroup group = dims[i];
            List<DimensionSegment> segments = group.GetSegments();
            if (group.GetDimensionKind() != markType)
            {
                continue;
            }

            for (int ii = 0; ii < segments.Count; ii++)
            {
                DimensionSegment other = segments[ii];
                if (other.GetPointList().Count > 2 && PolygonHelper.AreVectorsEqual(other.GetDirection(), group.GetDirection()))
                {
                    if (IsCoincidentLine(other.GetLine(), segment.GetSecondLine()) || IsCoincidentLine(other.GetSecondLine(), segment.GetLine()))
                    {
                        overlap = CheckBeamOverlapping(other, startSegment, endSegment, length);
                        if (overlap)
                        {
                            return overlap;
                        }
                    }
                }
            }
        }

        return overlap;
    }

    /// <summary>
    /// Returns true when a has a stretch of the given length, as located by FindLengthIndexes, that
    /// starts at a's first point and ends at the point at that index. The first point must pass
    /// IsPointInLineSegment2D against perp_lS1 and the index point against perp_lS2. With no
    /// matching length index, the result is false without any geometry test.
    /// </summary>
    private static bool CheckBeamOverlapping(DimensionSegment a, LineSegment perp_lS1, LineSegment perp_lS2, double length)
    {
        bool overlap = false;
        List<int> idx = a.FindLengthIndexes(length);
        int idxLen = idx.Count;
        if (idxLen > 0)
        {
            PointList polPoints = a.GetPointList();
            for (int i = 0; i < idxLen; i++)
            {
                // The Count guard skips indexes that would fall outside a's point list.
                if (polPoints.Count > idx[i] && pelnovel.Geo.IsPointInLineSegment2D(perp_lS1.Point1, perp_lS1.Point2, polPoints[0]))
                {
                    if (pelnovel.Geo.IsPointInLineSegment2D(perp_lS2.Point1, perp_lS2.Point2, polPoints[idx[i]]))
                    {
                        overlap = true;
                        break;
                    }
                }
            }
        }

        return overlap;
    }

    /// <summary>
    /// Rebuilds dims with two optional filters. When checkBox is set, a PARTTRAN group is dropped
    /// if one of its lengths equals nonExtendLoc. The chain of a GRIDLONG group (when
    /// elementControl is set) or of a remaining PARTTRAN group (when checkBox is set) is thinned by
    /// SimplifyChain. Groups are changed in place, so the caller's group objects see the new
    /// segments too.
    /// </summary>
    public static void ApplyPartFilters(ref System.Collections.Generic.List<DimensionGroup> dims, bool elementControl, bool checkBox, double nonExtendLoc)
    {
        System.Collections.Generic.List<DimensionGroup> returnLst = new System.Collections.Generic.List<DimensionGroup>();
        for (int i = 0; i < dims.Count; i++)
        {
            DimensionGroup dim = dims[i];
            List<DimensionSegment> segments = dim.GetSegments();
            List<double> lengths = dim.GetSegmentLengths();
            // List.Contains compares doubles exactly, so a length that differs from nonExtendLoc
            // by any rounding does not drop the group.
            if (checkBox && dim.GetDimensionKind() == dimensionType.PARTTRAN && lengths.Contains(nonExtendLoc))
            {
                continue;
            }

            if ((elementControl && dim.GetDimensionKind() == dimensionType.GRIDLONG) || (checkBox && dim.GetDimensionKind() == dimensionType.PARTTRAN))
            {
                List<DimensionSegment> simplified = new List<DimensionSegment>();
                // The group's longest length is the gap limit. PARTTRAN keeps the first segment of
                // each run and GRIDLONG keeps the middle one. Segments are replaced only when
                // SimplifyChain returns true.
                if (SimplifyChain(segments, ref simplified, dim.GetLongestLength(), dim.GetDimensionKind() == dimensionType.PARTTRAN))
                {
                    dim.SetSegments(simplified);
                }
            }

            returnLst.Add(dim);
        }
        dims = returnLst;
    }

    /// <summary>
    /// Walks segments in list order and splits them into runs of neighbours. Two neighbours count
    /// as one run when the previous segment's line end is within maxDistance of the next segment's
    /// line origin, or the previous origin is within it of the next line end. One segment is added
    /// to result per run: the first when takeFirst is set, otherwise the middle. Returns false for
    /// a single segment, so the caller keeps its list unchanged. An empty list adds nothing and
    /// returns true.
    /// </summary>
    public static bool SimplifyChain(List<DimensionSegment> segments, ref List<DimensionSegment> result, double maxDistance, bool takeFirst)
    {
        int index = segments.Count - 1;
        if (index == 0)
        {
            result.Add(segments[index]);
            return false;
        }

        int sameCount = 1;
        for (int i = 1; i < segments.Count; i++)
        {
            double endToStart = Distance.PointToPoint(segments[i - 1].GetLineEnd(), segments[i].GetLine().Origin);
            double startToEnd = Distance.PointToPoint(segments[i - 1].GetLine().Origin, segments[i].GetLineEnd());
            // Both distances must exceed maxDistance to break a run; being close in either order
            // keeps it going.
            if (Compare.GT(endToStart, maxDistance) && Compare.GT(startToEnd, maxDistance))
            {
                index = i - 1;
                // Example with runs {0,1,2} and {3,4}: at i = 3, index 2 and sameCount 3 give 0
                // with takeFirst, or 2 - 1 = 1 otherwise. The integer division means that for an
                // even run the later of the two middle segments is chosen.
                if (sameCount > 1)
                {
                    if (takeFirst)
                    {
                        index -= sameCount - 1;
                    }
                    else
                    {
                        index -= (sameCount - 1) / 2;
                    }
                }
                result.Add(segments[index]);
                sameCount = 1;
            }
            else
            {
                sameCount++;
            }

            // The last run is closed here, because no later gap triggers it. For the run {3,4}
            // above, this gives 3 with takeFirst, and otherwise 4 - (1/2) = 4.
            if (i == segments.Count - 1)
            {
                index = i;
                if (sameCount > 1)
                {
                    if (takeFirst)
                    {
                        index -= sameCount - 1;
                    }
                    else
                    {
                        index -= (sameCount - 1) / 2;
                    }
                }
                result.Add(segments[index]);
                break;
            }
        }

        return true;
    }

    /// <summary>
    /// Moves large chains out of dims and returns them. A group is moved when its first segment has
    /// a drawing part and it is GRIDLONG with more than gridLimit segments, or PARTTRAN with more
    /// than partLimit segments. A limit of 0 or less turns that test off. For example, partLimit 3
    /// moves a PARTTRAN group with 4 segments but not one with 3.
    /// </summary>
    public static System.Collections.Generic.List<DimensionGroup> SplitByCondition(ref System.Collections.Generic.List<DimensionGroup> dims, int gridLimit, int partLimit)
    {
        System.Collections.Generic.List<DimensionGroup> selected = new System.Collections.Generic.List<DimensionGroup>();
        System.Collections.Generic.List<DimensionGroup> returnLst = new System.Collections.Generic.List<DimensionGroup>();
        for (int i = 0; i < dims.Count; i++)
        {
            DimensionGroup dim = dims[i];
            List<DimensionSegment> segments = dim.GetSegments();
            // segments[0] is read before any count check, so every group here must hold at least
            // one segment.
            if (segments[0].GetDrawingPart() != null)
            {
                if ((gridLimit > 0 && gridLimit < segments.Count && dim.GetDimensionKind() == dimensionType.GRIDLONG) ||
                    (partLimit > 0 && partLimit < segments.Count && dim.GetDimensionKind() == dimensionType.PARTTRAN))
                {
                    selected.Add(dim);
                    continue;
                }
            }
            returnLst.Add(dim);
        }
        dims = returnLst;
        return selected;
    }

    /// <summary>
    /// Gathers segments of kind markType into chains of equal-direction segments lying within
    /// maxDistance of one another. Each chain with more than one member is aligned onto the line of
    /// its member with the shortest first or second line. All chain segments are then merged back
    /// through AddOrMergeDimension. Groups of other kinds go straight into the result and come
    /// first.
    /// </summary>
    public static void GroupAndAlignDimensions(ref System.Collections.Generic.List<DimensionGroup> dims, dimensionType markType, double maxDistance)
    {
        System.Collections.Generic.List<DimensionGroup> returnLst = new System.Collections.Generic.List<DimensionGroup>();
        List<List<DimensionSegment>> chains = new List<List<DimensionSegment>>();
        List<DimensionSegment> chain = new List<DimensionSegment>();
        // usedIndexes runs parallel to dims and records, per group, which segment indexes already
        // belong to a chain, so no segment joins two chains.
        List<List<int>> usedIndexes = new List<List<int>>();
        for (int i = 0; i < dims.Count; i++)
        {
            usedIndexes.Add(new List<int>());
        }

        for (int i = 0; i < dims.Count; i++)
        {
            DimensionGroup dim = dims[i];
            List<DimensionSegment> segments = dim.GetSegments();
            if (dim.GetDimensionKind() == markType)
            {
                for (int ii = 0; ii < segments.Count; ii++)
                {
                    DimensionSegment segment = segments[ii];
                    if (!usedIndexes[i].Contains(ii))
                    {
                        chain.Add(segment);
                        usedIndexes[i].Add(ii);
                        // Each unused segment starts a new chain that CollectConnectedItems then
                        // grows; a chain can have just that one segment.
                        CollectConnectedItems(dims, ref chain, ref usedIndexes, markType, maxDistance);
                        chains.Add(chain);
                        chain = new List<DimensionSegment>();
                    }
                }
            }
            else
            {
                returnLst.Add(dim);
            }
        }

        for (int i = 0; i < chains.Count; i++)
        {
            chain = chains[i];
            // The reference is the segment with the shortest line, either first or second. Ties
            // keep the earliest segment because the comparison is strict.
            if (chain.Count > 1)
            {
                int shortestIndex = 0;
                double shortest = int.MaxValue;
                for (int ii = 0; ii < chain.Count; ii++)
                {
                    DimensionSegment segment = chain[ii];
                    if (Compare.LT(segment.GetLineLength(), shortest))
                    {
                        shortest = segment.GetLineLength();
                        shortestIndex = ii;
                    }
                    if (Compare.LT(segment.GetSecondLineLength(), shortest))
                    {
                        shortest = segment.GetSecondLineLength();
                        shortestIndex = ii;
                    }
                }

                // Every other member's start and end are projected onto the infinite line through
                // the reference's start and end, so they all share one dimension line. The
                // reference itself is left untouched.
                LineSegment reference = new LineSegment(chain[shortestIndex].GetStartPoint(), chain[shortestIndex].GetEndPoint());
                for (int ii = 0; ii < chain.Count; ii++)
                {
                    if (ii != shortestIndex)
                    {
                        DimensionSegment segment = chain[ii];
                        Point start = segment.GetStartPoint();
                        Point end = segment.GetEndPoint();
                        ProjectOntoLine(ref start, ref end, reference);
                        segment.SetEndpoints(start, end);
                        chain[ii] = segment;
                    }
                }
            }
        }

        for (int i = 0; i < chains.Count; i++)
        {
            chain = chains[i];
            for (int ii = 0; ii < chain.Count; ii++)
            {
                // Re-merging regroups the aligned segments, and segments that now coincide can
                // join one group.
                AddOrMergeDimension(chain[ii], markType, ref returnLst);
            }
        }

        dims = returnLst;
    }

    /// <summary>
    /// Adds to chain each unused segment of kind markType that has the same direction as some chain
    /// member and lies within maxDistance of it. It makes one pass over dims in order. A new member
    /// can attract segments later in dims, but segments already passed over are not checked again
    /// against it.
    /// </summary>
    public static void CollectConnectedItems(System.Collections.Generic.List<DimensionGroup> dims, ref List<DimensionSegment> chain, ref List<List<int>> usedIndexes, dimensionType markType, double maxDistance)
    {
        for (int i = 0; i < dims.Count; i++)
        {
            DimensionGroup dim = dims[i];
            List<DimensionSegment> segments = dim.GetSegments();
            if (dim.GetDimensionKind() != markType)
            {
                continue;
            }

            for (int ii = 0; ii < segments.Count; ii++)
            {
                if (usedIndexes[i].Contains(ii))
                {
                    continue;
                }

                DimensionSegment segment = segments[ii];
                for (int iii = 0; iii < chain.Count; iii++)
                {
                    if (PolygonHelper.AreVectorsEqual(segment.GetDirection(), chain[iii].GetDirection()) && AreWithinDistance(segment, chain[iii], maxDistance))
                    {
                        chain.Add(segment);
                        usedIndexes[i].Add(ii);
                        break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Measures the shortest distance between the start-to-end segments of a and b, so a short gap
    /// between nearby ends is enough even when the segments are far apart elsewhere.
    /// </summary>
    public static bool AreWithinDistance(DimensionSegment a, DimensionSegment b, double maxDistance)
    {
        return Compare.LE(pelnovel.Geo.GetDistanceBetweenTwoLineSegments3D(a.GetStartPoint(), a.GetEndPoint(), b.GetStartPoint(), b.GetEndPoint(), false), maxDistance);
    }

    /// <summary>
    /// Replaces start and end by their perpendicular projections onto the infinite line through
    /// line.Point1 and line.Point2. For example, with the line (0,0,0)-(10,0,0), start (3,5,0)
    /// becomes (3,0,0). A point beyond either end projects past that end, and is not clamped to the
    /// segment.
    /// </summary>
    public static void ProjectOntoLine(ref Point start, ref Point end, LineSegment line)
    {
        Vector direction = new Vector(line.Point2 - line.Point1);
        direction.Normalize();
        double position = direction.Dot(new Vector(start - line.Point1));
        start = line.Point1 + (Point)(direction * position);
        position = direction.Dot(new Vector(end - line.Point1));
        end = line.Point1 + (Point)(direction * position);
    }

    /// <summary>
    /// Collects segments of kind markType that share at least one point and run parallel or
    /// opposite into chains. Each chain becomes one segment: the first member receives the union of
    /// all members' points and is merged back. The other members are not added on their own, so
    /// they leave the result. Groups of other kinds are kept first.
    /// </summary>
    public static void GroupByDimensionType(ref System.Collections.Generic.List<DimensionGroup> dims, dimensionType markType)
    {
        System.Collections.Generic.List<DimensionGroup> returnLst = new System.Collections.Generic.List<DimensionGroup>();
        List<List<DimensionSegment>> chains = new List<List<DimensionSegment>>();
        List<DimensionSegment> chain = new List<DimensionSegment>();
        List<List<int>> usedIndexes = new List<List<int>>();
        for (int i = 0; i < dims.Count; i++)
        {
            usedIndexes.Add(new List<int>());
        }

        for (int i = 0; i < dims.Count; i++)
        {
            DimensionGroup dim = dims[i];
            List<DimensionSegment> segments = dim.GetSegments();
            if (dim.GetDimensionKind() == markType)
            {
                for (int ii = 0; ii < segments.Count; ii++)
                {
                    DimensionSegment segment = segments[ii];
                    if (!usedIndexes[i].Contains(ii))
                    {
                        chain.Add(segment);
                        usedIndexes[i].Add(ii);
                        CollectLinkedItems(dims, ref chain, ref usedIndexes, markType);
                        chains.Add(chain);
                        chain = new List<DimensionSegment>();
                    }
                }
            }
            else
            {
                returnLst.Add(dim);
            }
        }

        for (int i = 0; i < chains.Count; i++)
        {
            chain = chains[i];
            // MergePoints adds only points not yet in points, so the first segment's own list and
            // any shared points add nothing twice, and the original point order comes first.
            DimensionSegment first = chain[0];
            PointList points = first.GetPointList();
            for (int ii = 0; ii < chain.Count; ii++)
            {
                MergePoints(chain[ii].GetPointList(), ref points);
            }
            first.SetPointList(points);
            AddOrMergeDimension(first, markType, ref returnLst);
        }

        dims = returnLst;
    }

    /// <summary>
    /// Grows chain with every unused segment of kind markType that runs parallel or opposite to a
    /// chain member and shares a point with it.
    /// </summary>
    public static void CollectLinkedItems(System.Collections.Generic.List<DimensionGroup> dims, ref List<DimensionSegment> chain, ref List<List<int>> usedIndexes, dimensionType markType)
    {
        // The loop reads chain.Count on every pass, so segments added during the loop are expanded
        // too, and the chain reaches every segment linked through shared points.
        for (int i = 0; i < chain.Count; i++)
        {
            DimensionSegment current = chain[i];
            for (int ii = 0; ii < dims.Count; ii++)
            {
                DimensionGroup dim = dims[ii];
                List<DimensionSegment> segments = dim.GetSegments();
                if (dim.GetDimensionKind() != markType)
                {
                    continue;
                }

                for (int iii = 0; iii < segments.Count; iii++)
                {
                    if (usedIndexes[ii].Contains(iii))
                    {
                        continue;
                    }

                    DimensionSegment segment = segments[iii];
                    if (PolygonHelper.AreVectorsEqual(segment.GetDirection(), current.GetDirection()) || PolygonHelper.AreVectorsEqual(segment.GetDirection() * -1, current.GetDirection()))
                    {
                        if (ArePointListsEqual(segment, current))
                        {
                            chain.Add(segment);
                            usedIndexes[ii].Add(iii);
                            // After a match, the rest of that group is skipped for this member.
                            // Further segments of the same group can still join through later
                            // members.
                            break;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Despite checking full lists, this returns true as soon as any point of a equals any point of
    /// b under PolygonHelper.ArePointsEqual; either list being empty gives false.
    /// </summary>
    public static bool ArePointListsEqual(DimensionSegment a, DimensionSegment b)
    {
        PointList points1 = a.GetPointList();
        PointList points2 = b.GetPointList();
        for (int i = 0; i < points1.Count; i++)
        {
            for (int ii = 0; ii < points2.Count; ii++)
            {
                if (PolygonHelper.ArePointsEqual(points1[i], points2[ii]))
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Appends each source point that target.Contains does not report as present, keeping source
    /// order.
    /// </summary>
    private static void MergePoints(PointList source, ref PointList target)
    {
        for (int i = 0; i < source.Count; i++)
        {
            if (!target.Contains(source[i]))
            {
                target.Add(source[i]);
            }
        }
    }

    /// <summary>
    /// Formats value as the drawing would show it. A straight dimension set of length value, with
    /// the given format, unit and precision, is built in view. The text of its first
    /// StraightDimension is trimmed, and then adjusted for sign and for inch units. The temporary
    /// objects are deleted before returning. The view must accept new drawing objects, since the
    /// set is really inserted into it.
    /// </summary>
    public static string GetDimensionText(View view, double value, DimensionSetBaseAttributes.DimensionValueFormats format, DimensionSetBaseAttributes.DimensionValueUnits unit, DimensionSetBaseAttributes.DimensionValuePrecisions precision)
    {
        bool negative = false;
        StraightDimension dimension = null;
        DimensionSetBaseAttributes.DimensionFormatAttributes formatAttributes = new DimensionSetBaseAttributes.DimensionFormatAttributes(precision, format, unit);
        StraightDimensionSet.StraightDimensionSetAttributes attributes = new StraightDimensionSet.StraightDimensionSetAttributes((ModelObject)null);
        attributes.Format = formatAttributes;
        StraightDimensionSetHandler handler = new StraightDimensionSetHandler();
        PointList points = new PointList();
        points.Add(new Point(0, 0, 0));
        points.Add(new Point(value, 0, 0));
        // The points run from the origin along X for value, so the measured length is |value|. The
        // sign is restored separately below.
        StraightDimensionSet dimensionSet = handler.CreateDimensionSet(view, points, new Vector(0, 0.1, 0), 0, attributes);

        if (Compare.LT(value, 0))
        {
            negative = true;
        }

        DrawingObjectEnumerator objects = dimensionSet.GetObjects();
        bool searching = true;
        // The single & evaluates MoveNext on every pass, but searching stops the loop after the
        // first StraightDimension is found.
        while (objects.MoveNext() & searching)
        {
            if (objects.Current is StraightDimension)
            {
                dimension = (StraightDimension)objects.Current;
                searching = false;
            }
        }

        string text = dimension.Value.GetUnformattedString();
        // Strings longer than 4 characters lose their first 2 and last 2 characters, and a
        // negative value gets a resource prefix. Shorter strings are replaced completely by
        // another resource string.
        if (text.Length > 4)
        {
            text = text.Substring(2, text.Length - 4);
            if (negative)
            {
                text = StringResources.GetString(71972) + text;
            }
        }
        else
        {
            text = StringResources.GetString(17805);
        }

        // For inch units the text goes through ConvertFeetToInches. An inch-mark resource is then
        // appended when the text has no '"' and contains '-' or a backslash, or has no feet mark.
        if (unit == DimensionSetBaseAttributes.DimensionValueUnits.Inch)
        {
            text = ConvertFeetToInches(text);
        }

        if (unit == DimensionSetBaseAttributes.DimensionValueUnits.Inch && !text.Contains('"'))
        {
            if (text.Contains('-') || text.Contains('\\') || !text.Contains('\''))
            {
                text += StringResources.GetString(17276);
            }
        }

        // Both the set and the found dimension are deleted, so the drawing is left as it was
        // before the call.
        dimensionSet.Delete();
        if (dimension != null)
        {
            dimension.Delete();
        }

        return text;
    }

    /// <summary>
    /// Rewrites a feet-and-inches string as whole inches. The text before the first backslash is
    /// converted: feet before the apostrophe times 12, plus the integer inches after the '-'. Any
    /// part after a comma is kept as a fraction behind a resource separator. The pieces are
    /// rejoined with another resource string, and an inch mark is appended if none is present.
    /// Empty input returns empty.
    /// </summary>
    private static string ConvertFeetToInches(string text)
    {
        string result = string.Empty;
        int inches = 0;
        int rest = 0;
        char inchMark = '"';
        if (text == string.Empty)
        {
            return result;
        }

        // Backslash splits off the trailing pieces, which are rejoined unchanged at the end; only
        // parts[0] is rewritten.
        string[] parts = text.Split(new char[] { '\\' });
        string[] feetParts = parts[0].Split(new char[] { '\'' });
        // Example: 5'-3" gives 5 * 12 = 60. The text after '-' is 3", which becomes 3 once the
        // trailing mark is removed, so the result is 63. If the feet value does not parse, result
        // stays empty, and parts[0] becomes empty.
        if (int.TryParse(feetParts[0], out inches) && parts[0].Contains('\''))
        {
            inches *= 12;
            if (feetParts.Length > 1 && feetParts[1].Contains('-'))
            {
                result = feetParts[1].Substring(feetParts[1].IndexOf('-') + 1);
            }
            if (feetParts.Length == 1)
            {
                result = feetParts[0];
            }
            // The removed character is assumed to be the last one, so an inch mark elsewhere in
            // the string would cut off a different character.
            if (result.Contains(inchMark))
            {
                result = result.Substring(0, result.Length - 1);
            }

            string[] inchParts = result.Split(new char[] { ',' });
            if (int.TryParse(inchParts[0], out rest))
            {
                inches += rest;
            }

            if (inchParts.Length > 1)
            {
                result = inches + StringResources.GetString(72037) + inchParts[1];
            }
            else
            {
                result = inches.ToString();
            }
        }

        // Text with no feet mark is kept as it stands, and only the separator join and inch mark
        // are applied to it.
        if (feetParts.Length == 1 && !parts[0].Contains('\''))
        {
            result = feetParts[0];
        }

        parts[0] = result;
        result = string.Join(StringResources.GetString(17162), parts);
        if (!result.Contains('"'))
        {
            result += StringResources.GetString(17276);
        }

        return result;
    }
}
