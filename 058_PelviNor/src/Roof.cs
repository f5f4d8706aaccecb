/*
 * Turns a closed roof outline, with per-edge slope angles, heights and flags, into a list of
 * RoofPlates, one plane per edge, each plane rising from its edge towards the inside of the
 * outline. CreateRoof drives the run. It builds the first layer with CreateOneRoof, cuts every
 * plate at height levels with CheckHeights and merges parallel neighbours. Then, level by level,
 * it takes the outlines where neighbouring plates meet that level (GetBanPointList) and builds a
 * further layer on them with SecondLevel. The per-edge settings for each upper layer come from the
 * plates below, with the caller's second lists as fallback read through a running offset. Peak
 * groups from GetPeaksForContour can rescale angles and rebuild the whole roof through a nested
 * CreateRoof call.
 */
namespace PelviNor
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Tekla.Structures.Geometry3d;
    using pelnovel;
    /// <summary>
    /// Holds no state of its own. Several methods change the lists and plates passed in:
    /// CheckHeights adds points, the merge methods remove plates, and GetBanPointList appends
    /// plates. Callers must therefore use the returned list and not a copy taken before the call.
    /// </summary>
    public class Roof
    {
        /// <summary>
        /// Per-edge lists (angles, heights, createPlates, maxHeight, roofTypes, roofLimits) are
        /// read at the index of a contour edge, where edge i runs from point i to point i+1 and the
        /// last edge wraps to point 0. Each of these lists needs at least as many entries as the
        /// contour has points. The lists ending in 2 feed the upper layers through an offset. When
        /// fixingHeight is true, the closing merge and the overHeight pass are skipped and no
        /// second-layer fields are drawn; GetIntersectionWithBuiltTower calls back in this mode.
        /// </summary>
        public List<RoofPlates> CreateRoof(List<Point> roofContourInput, double minHeight, List<double> angles, List<double> heights, List<int> createPlates, List<double> angles2, List<double> heights2, List<int> createPlates2, List<double> maxHeight, List<int> roofTypes, List<int> roofLimits, List<int> roofLimitsTower, bool fixingHeight, List<double> overHeight, List<double> maxHeightTower, Dictionary<Point, int> cornerType)
        {
            // _levels[0] caps the first layer. Each later entry is the cut height for one more
            // upper layer, and the list always ends at 20000.
            List<double> _levels = this.CheckLevels(heights, maxHeight);
            // No layer list is passed, so every first-layer plate is built with the first-layer
            // flag. counter 0 makes edge i read index i of each list.
            List<RoofPlates> plates = this.CreateOneRoof(roofContourInput, angles, heights, createPlates, 0, maxHeight, roofLimits, roofTypes, null);
            // The levels are plate heights up to _levels[0] plus the Z values where three plate
            // planes meet between minHeight and _levels[0]. CheckHeights adds the cut points at
            // each of these levels so that touching plates get shared corner points.
            List<double> topPoints = this.GetLevels(plates, minHeight, _levels[0]);
            plates = this.CheckHeights(topPoints, plates);
            // Each outline is sorted and stripped of points on straight runs before merging,
            // because MergeNeighborPlates, FixingPoints and MergePlatePoints all walk outlines by
            // index.
            for (int i = 0; i < plates.Count; i++)
            {
                plates[i].SortRoofPoints();
                plates[i].RemovePointsOnLine();
            }
            // With removeMerged true, a plate absorbed into its neighbour leaves the list.
            plates = this.MergeNeighborPlates(plates, true);
            List<RoofPlates> nextLevel;
            string indexesToSkip;
            string indexesToSkip2;
            // Upper layers are built only when some level exists above the first; a single level
            // leaves only the first layer.
            if (_levels.Count > 1)
            {
                // indexesToSkip persists across all levels, growing as GetAnglesForNextLevel
                // records edges that fell back to angles2, and its entry count sets where later
                // levels start reading angles2. indexesToSkip2 is never written, so
                // GetPlatesToCreate reads createPlates2 from index 0 at every level.
                indexesToSkip = string.Empty;
                indexesToSkip2 = string.Empty;
                // Returns the outlines along which neighbouring plates meet Z = _levels[0]. Flat
                // outlines are appended to plates as new RoofPlates instead of being returned.
                List<List<Point>> banPointList = this.GetBanPointList(plates, _levels[0]);
                List<bool> isAnglesFromPlate = new List<bool>();
                List<int> plateIndexesForSecondLayer = new List<int>();
                // The next-layer settings are built edge by edge over the outlines in banPointList
                // order, one entry per edge. This lets SecondLevel and CreateOneRoof find an
                // edge's angle, create flag, maximum height and type at the same index.
                // heightsNext holds the gap between the two levels, one entry per first-layer
                // height.
                List<double> anglesForNextLevel = this.GetAnglesForNextLevel(angles2, plates, _levels[1], banPointList, ref isAnglesFromPlate, ref indexesToSkip, ref plateIndexesForSecondLayer, fixingHeight);
                List<int> platesToCreateNext = this.GetPlatesToCreate(createPlates2, plates, _levels[1], banPointList, indexesToSkip2);
                List<double> heightsNext = this.GetHeightsForNextLevel(heights, _levels[1] - _levels[0]);
                List<double> maxHeightsNext = this.GetMaxHeightForNextLevel(maxHeight, plates, _levels[1], banPointList);
                List<int> roofTypeNext = this.GetRoofTypeForNextLevel(roofTypes, plates, _levels[1], banPointList);
                // Each pass builds a layer at _levels[i] on the current outlines. It then takes
                // the outlines at that same level from the new plates and prepares the settings
                // for _levels[i + 1]. The loop stops when no outline is left or the last level has
                // been built.
                for (int i = 1; i < _levels.Count; i++)
                {
                    if (banPointList.Count <= 0)
                    {
                        break;
                    }
                    // The outlines are passed by ref because SecondLevel reverses clockwise ones
                    // in place; they are replaced on the next line anyway.
                    nextLevel = this.SecondLevel(ref banPointList, anglesForNextLevel, heightsNext, platesToCreateNext, _levels[i], isAnglesFromPlate, maxHeightsNext, roofLimits, roofTypeNext);
                    // GetBanPointList may append flat plates to nextLevel, and these enter plates
                    // with the rest on the following line.
                    banPointList = this.GetBanPointList(nextLevel, _levels[i]);
                    plates.AddRange(nextLevel);
                    // separateLayers true keeps first-layer plates and upper-layer plates from
                    // merging with each other.
                    plates = this.CheckAndMergeNeighborPlates(plates, true);
                    if (banPointList.Count > 0 && i < _levels.Count - 1)
                    {
                        isAnglesFromPlate = new List<bool>();
                        anglesForNextLevel = this.GetAnglesForNextLevel(angles2, plates, _levels[i + 1], banPointList, ref isAnglesFromPlate, ref indexesToSkip, ref plateIndexesForSecondLayer, fixingHeight);
                        platesToCreateNext = this.GetPlatesToCreate(createPlates2, plates, _levels[i + 1], banPointList, indexesToSkip2);
                        heightsNext = this.GetHeightsForNextLevel(heights, _levels[i + 1] - _levels[i]);
                        maxHeightsNext = this.GetMaxHeightForNextLevel(maxHeight, plates, _levels[i + 1], banPointList);
                        roofTypeNext = this.GetRoofTypeForNextLevel(roofTypes, plates, _levels[i + 1], banPointList);
                    }
                    else
                    {
                        break;
                    }
                }
            }
            // Copies of the outlines are drawn; the lists are new, but the Point objects are the
            // plates' own. Outlines of two points or fewer are not drawn.
            List<List<Point>> tempContour = this.GetContourInList(plates);
            foreach (List<Point> item in tempContour)
            {
                if (item.Count > 2)
                {
                    DrawContour.DrawImage(item, true);
                }
            }
            // contourPeaks maps peak numbers 0, 1, 2 and so on to the plate indexes around each
            // peak. They come from a separate roof built on the same contour with every height at
            // 20000.
            Dictionary<int, List<int>> contourPeaks = this.GetPeaksForContour(roofContourInput, minHeight, angles);
            // May scale angles and rebuild the roof through a nested CreateRoof call; the list it
            // returns replaces plates.
            plates = this.GetIntersectionWithBuiltTower(plates, contourPeaks, roofLimitsTower, roofLimits, maxHeight, angles, maxHeightTower);
            // The nested call runs with fixingHeight true, so only the outermost CreateRoof runs
            // the last merge and the overHeight corner pass.
            if (!fixingHeight)
            {
                plates = this.CheckAndMergeNeighborPlates(plates, false);
                if (overHeight.Count > 0)
                {
                    plates = this.CheckPlateWithOverHeight(overHeight, plates, cornerType);
                }
            }
            return plates;
        }
        /// <summary>
        /// Reshapes the corners of first-layer plates for each overHeight value, working on pairs
        /// of first-layer plates whose first lines meet, either directly or through lines kept from
        /// merged plates. Each plate gets a lower plane at Z = -sin(angle)·overHeight. The
        /// cornerType entry near both lines picks the rule. Value 0 inserts a projected point
        /// beside the first-line end that lies on the line where the two roof planes meet. Any
        /// other value, including -1 for no entry, replaces the shared end with the point where
        /// that line meets the lower plane.
        /// </summary>
        private List<RoofPlates> CheckPlateWithOverHeight(List<double> overHeight, List<RoofPlates> plates, Dictionary<Point, int> cornerType)
        {
            for (int j = 0; j < overHeight.Count; j++)
            {
                for (int i = 0; i < plates.Count; i++)
                {
                    if (plates[i].firstLayer)
                    {
                        // sin(angle)·overHeight is the drop over a length overHeight measured
                        // along the slope. For example, angle π/6 and overHeight 300 give 0.5 ·
                        // 300 = 150, so the lower plane lies at Z = -150.
                        double offSet = Math.Sin(plates[i].angle) * overHeight[j];
                        Point shiftPoint = new Point(0, 0, -offSet);
                        GeometricPlane bottomPlane = new GeometricPlane(shiftPoint, new Vector(0, 0, 100));
                        // The Compare.NZ test on overHeight[j] sits in the loop condition, so when
                        // it fails the whole neighbour scan is skipped for that value.
                        for (int z = 0; z < plates.Count && Compare.NZ(overHeight[j]); z++)
                        {
                            if (i != z)
                            {
                                if (plates[z].firstLayer)
                                {
                                    List<Point> firstLinesIntercection = new List<Point>();
                                    // New segments are built from the first-line ends because the
                                    // ref call below may swap them for merged-plate lines. The
                                    // swap changes only these locals, not plates[i].firstLine.
                                    LineSegment firstLineCurrentPlate = new LineSegment(plates[i].firstLine.Point1, plates[i].firstLine.Point2);
                                    LineSegment firstLineNeighborPlate = new LineSegment(plates[z].firstLine.Point1, plates[z].firstLine.Point2);
                                    // firstLinesIntercection receives the meeting points. The else
                                    // branch uses it to tell which end of the current line is the
                                    // shared corner.
                                    if (this.CheckIfIntercectSecondFieldOfPlate(ref firstLineCurrentPlate, ref firstLineNeighborPlate, ref firstLinesIntercection, plates[i], plates[z]))
                                    {
                                        // GetCorner gives -1 when no cornerType key passes its
                                        // distance test for both lines, and -1 takes the else
                                        // branch like any non-zero value.
                                        int neighborShift = this.GetCorner(firstLineCurrentPlate, firstLineNeighborPlate, cornerType);
                                        // mirorLine is the line where both roof planes meet. In
                                        // the shift-0 branch it picks the end that gets a new
                                        // point; in the else branch its hit on the lower plane
                                        // becomes the new corner.
                                        Line mirorLine = Intersection.PlaneToPlane(plates[i].roofPlane, plates[z].roofPlane);
                                        if (neighborShift == 0)
                                        {
                                            // The line where plate i's roof plane meets the lower
                                            // plane. Two points, one Direction step on either side
                                            // of its origin, fix it as a line for the projection
                                            // below.
                                            Line Shift0CreationLine = Intersection.PlaneToPlane(plates[i].roofPlane, bottomPlane);
                                            Point CreationPoint1 = Shift0CreationLine.Origin + (Point)Shift0CreationLine.Direction;
                                            Point CreationPoint2 = Shift0CreationLine.Origin - (Point)Shift0CreationLine.Direction;
                                            SetPlane set = new SetPlane(new Tekla.Structures.Model.Model());
                                            set.AddLineSegment(firstLineCurrentPlate);
                                            set.AddPoints(CreationPoint1, CreationPoint2);
                                            set.Begin(Tools.GetCoordFromPointList(plates[i].roofPoints));
                                            Line mirorLine2 = new Line(CreationPoint1, CreationPoint2);
                                            // Both first-line ends are carried along mirorVector1
                                            // onto mirorLine2. Intersection.LineToLine returns the
                                            // shortest segment between two lines, and the Point1
                                            // of each result is the point inserted below.
                                            Vector mirorVector1 = Geo.GetNormalVectorInPlane(mirorLine2.Direction, new Vector(1, 1, 0));
                                            Line beforeMirorLinePlate1 = new Line(firstLineCurrentPlate.Point1, mirorVector1);
                                            Line beforeMirorLinePlate2 = new Line(firstLineCurrentPlate.Point2, mirorVector1);
                                            LineSegment newFirstLineCurrentPlate1 = Intersection.LineToLine(beforeMirorLinePlate1, mirorLine2);
                                            LineSegment newFirstLineCurrentPlate2 = Intersection.LineToLine(beforeMirorLinePlate2, mirorLine2);
                                            set.AddLineSegment(newFirstLineCurrentPlate1);
                                            set.AddLineSegment(newFirstLineCurrentPlate2);
                                            set.End();
                                            // Only an end of the first line whose distance to
                                            // mirorLine passes Compare.ZR gets a new point. Point2
                                            // is tested first, so if both ends pass, only the
                                            // Point2 side changes.
                                            if (Compare.ZR(Distance.PointToLine(firstLineCurrentPlate.Point2, mirorLine)))
                                            {
                                                // LastIndexOf gives the last occurrence. A result of
                                                // 0 becomes 1, so the new point goes after the first
                                                // point instead of in front of it. A result of -1
                                                // (not found) stays negative and skips the insert.
                                                int point1Index = plates[i].roofPoints.LastIndexOf(firstLineCurrentPlate.Point2);
                                                point1Index = (point1Index == 0) ? 1 : point1Index;
                                                if (point1Index >= 0)
                                                {
                                                    plates[i].roofPoints.Insert(point1Index, newFirstLineCurrentPlate2.Point1);
                                                }
                                            }
                                            else if (Compare.ZR(Distance.PointToLine(firstLineCurrentPlate.Point1, mirorLine)))
                                            {
                                                int point2Index = plates[i].roofPoints.LastIndexOf(firstLineCurrentPlate.Point1);
                                                point2Index = (point2Index == 0) ? 1 : point2Index;
                                                if (point2Index >= 0)
                                                {
                                                    plates[i].roofPoints.Insert(point2Index, newFirstLineCurrentPlate1.Point1);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Where the line shared by the two roof planes meets
                                            // the lower plane. It replaces whichever first-line
                                            // end is also among the meeting points in
                                            // firstLinesIntercection.
                                            Point newContourPoint = Intersection.LineToPlane(mirorLine, bottomPlane);
                                            if (Tools.ListPointContains(firstLineCurrentPlate.Point1, firstLinesIntercection))
                                            {
                                                // The new point goes in through InsertPoint at the
                                                // old corner's index before the old corner is
                                                // removed by value; removing first would change the
                                                // index that InsertPoint receives.
                                                int point1Index = plates[i].roofPoints.IndexOf(firstLineCurrentPlate.Point1);
                                                if (point1Index >= 0)
                                                {
                                                    plates[i].InsertPoint(newContourPoint, point1Index);
                                                    plates[i].roofPoints.Remove(firstLineCurrentPlate.Point1);
                                                }
                                            }
                                            else if (Tools.ListPointContains(firstLineCurrentPlate.Point2, firstLinesIntercection))
                                            {
                                                int point2Index = plates[i].roofPoints.IndexOf(firstLineCurrentPlate.Point2);
                                                if (point2Index >= 0)
                                                {
                                                    plates[i].InsertPoint(newContourPoint, point2Index);
                                                    plates[i].roofPoints.Remove(firstLineCurrentPlate.Point2);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return plates;
        }
        /// <summary>
        /// Reports whether the two plates' first lines meet. If a and b do not, it tries every pair
        /// of lines from a1 and b1 that were kept from merged plates and whose ends all pass
        /// Compare.ZR on Z. On the first pair that meets, it writes those lines back into a and b
        /// through ref, so the caller goes on with them.
        /// Intersect.IntersectLineSegmentToLineSegment3D fills firstLinesIntercection through ref
        /// on every attempt.
        /// </summary>
        private bool CheckIfIntercectSecondFieldOfPlate(ref LineSegment a, ref LineSegment b, ref List<Point> firstLinesIntercection, RoofPlates a1, RoofPlates b1)
        {
            bool intercected = Intersect.IntersectLineSegmentToLineSegment3D(a, b, ref firstLinesIntercection);
            if (!intercected)
            {
                for (int i = 0; i < a1.firstLinesFromMergedPlates.Count; i++)
                {
                    bool zeroZ = Compare.ZR(a1.firstLinesFromMergedPlates[i].Point1.Z);
                    if (zeroZ && Compare.ZR(a1.firstLinesFromMergedPlates[i].Point2.Z))
                    {
                        for (int z = 0; z < b1.firstLinesFromMergedPlates.Count; z++)
                        {
                            if (Compare.ZR(b1.firstLinesFromMergedPlates[z].Point1.Z)
                                && Compare.ZR(b1.firstLinesFromMergedPlates[z].Point2.Z))
                            {
                                intercected = Intersect.IntersectLineSegmentToLineSegment3D(a1.firstLinesFromMergedPlates[i], b1.firstLinesFromMergedPlates[z], ref firstLinesIntercection);
                                if (intercected)
                                {
                                    a = a1.firstLinesFromMergedPlates[i];
                                    b = b1.firstLinesFromMergedPlates[z];
                                    break;
                                }
                            }
                        }
                    }
                    // The inner break leaves only the z loop, so this check stops the scan of a1's
                    // lines once a pair has met.
                    if (intercected)
                    {
                        break;
                    }
                }
            }
            return intercected;
        }
        /// <summary>
        /// Returns the cornerType value of the first key, in dictionary enumeration order, whose
        /// distances to both segments pass Compare.LT against 1. Returns -1 when no key does, which
        /// includes an empty dictionary.
        /// </summary>
        private int GetCorner(LineSegment currentLine, LineSegment neighborLine, Dictionary<Point, int> dictCorner)
        {
            int shift = -1;
            foreach (Point item in dictCorner.Keys)
            {
                double distCurFirst = Distance.PointToLineSegment(item, currentLine);
                double distNeighbFirst = Distance.PointToLineSegment(item, neighborLine);
                if (Compare.LT(distCurFirst, 1) && Compare.LT(distNeighbFirst, 1))
                {
                    shift = dictCorner[item];
                    break;
                }
            }
            return shift;
        }

        /// <summary>
        /// Makes tower peaks match their height limit. For each peak group whose roofLimitsTower
        /// entry is not 0, it finds the chosen top point of the plates around that peak. If
        /// Compare.GT holds between that Z and the group's maxHeightTower, or Compare.LT holds and
        /// the limit is 1, it scales every angle in the group so the slope reaches the tower
        /// height. If any angle changed, the roof is rebuilt from the scaled plates through
        /// CheckPlates and a nested CreateRoof call.
        /// </summary>
        private List<RoofPlates> GetIntersectionWithBuiltTower(List<RoofPlates> plates, Dictionary<int, List<int>> contourPeaks, List<int> roofLimitsTower, List<int> roofLimitsForNextLevel, List<double> maxHeights, List<double> angles, List<double> maxHeightTower)
        {
            bool changedValues = false;
            for (int contPeakInd = 0; contPeakInd < roofLimitsTower.Count; contPeakInd++)
            {
                // GetPeaksForContour numbers its groups from 0 to Count - 1, so this index check
                // is enough to guard the contourPeaks lookup below.
                if (roofLimitsTower[contPeakInd] != 0 && contPeakInd < contourPeaks.Count)
                {
                    List<RoofPlates> platesForIntersection = new List<RoofPlates>();
                    double maxHeightTowerInCorner = 0;
                    // Indexes from contourPeaks are used directly as positions in plates, and only
                    // type 0 plates take part. Each entry is replaced by the upper-layer plate
                    // attached to it when one exists. The entries are the plate objects of plates
                    // itself, so the angle scaling below changes plates directly.
                    foreach (int item in contourPeaks[contPeakInd])
                    {
                        if (plates[item].type == 0)
                        {
                            RoofPlates lastRoofRlate = this.GetRoofPlateListOfPoints(plates, item, ref maxHeightTowerInCorner);
                            platesForIntersection.Add(lastRoofRlate);
                        }
                    }
                    if (platesForIntersection.Count > 0)
                    {
                        int peakInd = 0;
                        // peakInd receives the index of the plate whose point was chosen. It stays
                        // 0 when GetMinimumPegPoint chooses none and returns the origin.
                        Point peakPoint = this.GetMinimumPegPoint(platesForIntersection, ref peakInd, maxHeightTowerInCorner);
                        if (Compare.GT(peakPoint.Z, maxHeightTower[contPeakInd]) || (Compare.LT(peakPoint.Z, maxHeightTower[contPeakInd]) && roofLimitsTower[contPeakInd] == 1))
                        {
                            peakPoint.Z = maxHeightTower[contPeakInd];
                            // p is the raised peak moved to the Z of the plate's first line, so c
                            // is its distance to the first line and b is the rise to the tower
                            // height. atan(b / c) is the slope that reaches that height. With c =
                            // 4000 and b = 4000 the slope is π/4, and a current angle of π/3 gives
                            // rotate = 0.75. Every angle in the group is then multiplied by 0.75.
                            Point p = new Point(peakPoint.X, peakPoint.Y, platesForIntersection[peakInd].firstLine.Point1.Z);
                            double c = Distance.PointToLineSegment(p, platesForIntersection[peakInd].firstLine);
                            double b = Distance.PointToPoint(peakPoint, p);
                            double tg = b / c;
                            double x = Math.Atan(tg);
                            double rotate = x / platesForIntersection[peakInd].angle;
                            // Angles change and a rebuild is requested only when rotate passes
                            // Compare.NE against 1.
                            if (Compare.NE(rotate, 1))
                            {
                                changedValues = true;
                                for (int i = 0; i < platesForIntersection.Count; i++)
                                {
                                    platesForIntersection[i].angle *= rotate;
                                }
                            }
                        }
                    }
                }
            }
            // The rebuild reads the already-scaled plates. CheckPlates collects the base outline
            // and per-plate settings, each padded to 20 entries. The nested CreateRoof starts from
            // minHeight 0 with no overHeight and no corner types, and keeps the caller's
            // maxHeights, limits and tower data.
            if (changedValues)
            {
                List<Point> roofContourInput = new List<Point>();
                List<double> angles_inside = new List<double>();
                List<double> heights_inside = new List<double>();
                List<int> createPlates = new List<int>();
                List<int> roofTypes_inside = new List<int>();
                List<double> angles2_inside = new List<double>();
                List<double> heights2_inside = new List<double>();
                List<int> createPlates2 = new List<int>();
                this.CheckPlates(plates, ref roofContourInput, ref angles_inside, ref heights_inside, ref createPlates,
                    ref roofTypes_inside, ref angles2_inside, ref heights2_inside, ref createPlates2);
                plates = this.CreateRoof(roofContourInput, 0, angles_inside, heights_inside, createPlates, angles2_inside, heights2_inside, createPlates2,
                    maxHeights, roofTypes_inside, roofLimitsForNextLevel, roofLimitsTower, true, new List<double>(), maxHeightTower, new Dictionary<Point, int>());
            }
            return plates;
        }

        /// <summary>
        /// Starts from plates[item] and returns the first upper-layer plate that shares exactly two
        /// points with it according to GetPointsOnSamePlate. In that case the starting plate's
        /// maxPlateHeight is written into maxHeightTowerInCorner. With no such plate, plates[item]
        /// is returned and the ref value is left as it was, so the caller keeps the value from the
        /// last plate in the group that had an upper plate.
        /// </summary>
        private RoofPlates GetRoofPlateListOfPoints(List<RoofPlates> plates, int item, ref double maxHeightTowerInCorner)
        {
            RoofPlates lastRoofRlate = plates[item];
            for (int i = 0; i < plates.Count; i++)
            {
                if (!plates[i].firstLayer)
                {
                    List<Point> connectionPoints = this.GetPointsOnSamePlate(plates[i], lastRoofRlate);
                    if (connectionPoints.Count == 2)
                    {
                        maxHeightTowerInCorner = lastRoofRlate.maxPlateHeight;
                        lastRoofRlate = plates[i];
                        break;
                    }
                }
            }
            return lastRoofRlate;
        }
        /// <summary>
        /// Rebuilds CreateRoof inputs from finished plates. Each first-layer plate adds its points
        /// that pass Compare.EQ on Z against 0 to the contour, skipping points already there, in
        /// plate order and point order. It also adds one angle, height, type and create entry. All
        /// other plates fill the second-layer lists instead. A create value of true is written as 0
        /// and false as 1.
        /// </summary>
        private void CheckPlates(List<RoofPlates> plates, ref List<Point> roofContourInput, ref List<double> angles_inside, ref List<double> heights_inside,
            ref List<int> createPlates, ref List<int> roofTypes_inside, ref List<double> angles2_inside, ref List<double> heights2_inside,
            ref List<int> createPlates2)
        {
            for (int i = 0; i < plates.Count; i++)
            {
                if (plates[i].firstLayer)
                {
                    foreach (Point tempPoint in plates[i].roofPoints)
                    {
                        bool contained = Tools.ListPointContains(tempPoint, roofContourInput);
                        if (!contained)
                        {
                            if (Compare.EQ(tempPoint.Z, 0))
                            {
                                roofContourInput.Add(tempPoint);
                            }
                        }
                    }
                    angles_inside.Add(plates[i].angle);
                    heights_inside.Add(plates[i].maxPlateHeight);
                    roofTypes_inside.Add(plates[i].type);
                    createPlates.Add((plates[i].create) ? 0 : 1);
                }
                else
                {
                    angles2_inside.Add(plates[i].angle);
                    heights2_inside.Add(plates[i].maxPlateHeight);
                    createPlates2.Add((plates[i].create) ? 0 : 1);
                }
            }
            // All lists are padded to 20 entries: angles with π/4, heights with 20000 and the int
            // lists with 0. This way the nested CreateRoof finds a value at every edge index up to
            // 19, even past the plates collected here.
            this.ModifyVector(ref angles_inside);
            this.ModifyVector(ref angles2_inside);
            this.ModifyVector(ref heights_inside, 20000);
            this.ModifyVector(ref heights2_inside, 20000);
            this.ModifyVector(ref createPlates);
            this.ModifyVector(ref createPlates2);
            this.ModifyVector(ref roofTypes_inside);
        }
        /// <summary>
        /// Appends 0 until the list holds 20 entries; a list that already has 20 or more is left
        /// unchanged.
        /// </summary>
        private void ModifyVector(ref List<int> list)
        {
            while (list.Count < 20)
            {
                list.Add(0);
            }
        }
        /// <summary>
        /// Same padding to 20 entries, using valueAdd as the filler.
        /// </summary>
        private void ModifyVector(ref List<double> list, double valueAdd)
        {
            while (list.Count < 20)
            {
                list.Add(valueAdd);
            }
        }
        /// <summary>
        /// Same padding to 20 entries, with π/4 (45 degrees) as the filler angle.
        /// </summary>
        private void ModifyVector(ref List<double> list)
        {
            while (list.Count < 20)
            {
                list.Add(Math.PI / 4);
            }
        }
        /// <summary>
        /// Picks a top point for a tower peak. For each plate, it meets its plane with those of the
        /// next two plates in cyclic order and keeps each distinct Z. It then builds a new
        /// RoofPlates on the same plane, with height 20000 and the same angle, seeded with the
        /// plate's points whose Z passes Compare.EQ against maxHeightTowerInCorner. CheckHeights
        /// adds the cut points at the collected Z values. The method returns the GetHighestPoint of
        /// one of these plates and writes that plate's index to minIndex.
        /// </summary>
        private Point GetMinimumPegPoint(List<RoofPlates> plates, ref int minIndex, double maxHeightTowerInCorner)
        {
            Point p = new Point();
            List<double> notRepeatedZ = new List<double>();
            List<RoofPlates> notRepeatedAngleList = new List<RoofPlates>();
            for (int i = 0; i < plates.Count; i++)
            {
                // The indexes wrap around. With two plates, next2 comes back to i; with one plate,
                // all three indexes are i.
                int next = (i + 1) % plates.Count;
                int next2 = (i + 2) % plates.Count;
                GeometricPlane Intersectionplane = Tools.GetPlaneFromPointList(plates[i].roofPoints);
                GeometricPlane newInterPlane = Tools.GetPlaneFromPointList(plates[next].roofPoints);
                GeometricPlane newInterPlane2 = Tools.GetPlaneFromPointList(plates[next2].roofPoints);
                Line l1 = Intersection.PlaneToPlane(Intersectionplane, newInterPlane);
                // The cast to object makes the null check a plain reference comparison,
                // independent of any == operator defined for Line.
                Point intPoint = ((object)l1 != null) ? Intersection.LineToPlane(l1, newInterPlane2) : null;
                if (intPoint != null && !Tools.ContainsDoubleValue(notRepeatedZ, intPoint.Z))
                {
                    notRepeatedZ.Add(intPoint.Z);
                }
                GeometricPlane platePlane = Tools.GetPlaneFromPointList(plates[i].roofPoints);
                RoofPlates temp = new RoofPlates(platePlane, 20000, 0, plates[i].angle, 20000, 0, true);
                notRepeatedAngleList.Add(temp);

                foreach (Point item in plates[i].roofPoints)
                {
                    if (Compare.EQ(item.Z, maxHeightTowerInCorner))
                    {
                        notRepeatedAngleList[notRepeatedAngleList.Count - 1].AddPoint(item);
                    }
                }
            }

            // Sorted ascending because CheckHeights cuts at each Z in list order.
            notRepeatedZ.Sort((a, b) => a.CompareTo(b));
            notRepeatedAngleList = this.CheckHeights(notRepeatedZ, notRepeatedAngleList);
            for (int i = 0; i < notRepeatedAngleList.Count; i++)
            {
                // p starts at the origin, and a plate's point replaces it only when Compare.GT
                // holds between its Z and the Z kept so far. If that never happens, the origin is
                // returned and minIndex keeps the caller's value.
                Point temp = notRepeatedAngleList[i].GetHighestPoint();
                if (Compare.GT(temp.Z, p.Z))
                {
                    p = new Point(temp);
                    minIndex = i;
                }
            }
            return p;
        }
        /// <summary>
        /// Returns one copy of startLength per entry of the given list. CreateRoof passes the
        /// first-layer heights and the gap between two levels, so levels 3000 and 5000 give a list
        /// of 2000s.
        /// </summary>
        private List<double> GetHeightsForNextLevel(List<double> angles, double startLength)
        {
            List<double> lenghts = new List<double>();
            foreach (double item in angles)
            {
                lenghts.Add(startLength);
            }
            return lenghts;
        }

        /// <summary>
        /// Collects the distinct heights, then the distinct maxHeight values, adds 20000 if it is
        /// missing and sorts ascending. Tools.ContainsDoubleValue decides duplicates. For example,
        /// heights [3000, 3000, 5000] with maxHeight [4000] give [3000, 4000, 5000, 20000].
        /// </summary>
        private List<double> CheckLevels(List<double> heights, List<double> maxHeight)
        {
            List<double> _levels = new List<double>();
            foreach (double item in heights)
            {
                double tempItem = (double)item;
                if (!Tools.ContainsDoubleValue(_levels, tempItem))
                {
                    _levels.Add(tempItem);
                }
            }
            for (int i = 0; i < maxHeight.Count; i++)
            {
                if (!Tools.ContainsDoubleValue(_levels, maxHeight[i]))
                {
                    _levels.Add(maxHeight[i]);
                }
            }
            if (!Tools.ContainsDoubleValue(_levels, 20000))
            {
                _levels.Add(20000);
            }
            _levels.Sort((a, b) => a.CompareTo(b));
            return _levels;
        }
        /// <summary>
        /// Takes the type of the first plate that holds both ends of each outline edge. When no
        /// plate matches, the edge gets the plain type 0, so the list keeps one entry per edge.
        /// </summary>
        private List<int> GetRoofTypeForNextLevel(List<int> roofTypes, List<RoofPlates> plates, double height, List<List<Point>> banPointList)
        {
            List<int> roofTypesNext = new List<int>();

            foreach (List<Point> p in banPointList)
            {
                for (int i = 0; i < p.Count; i++)
                {
                    // next wraps to 0, so the closing edge from the last point back to the first
                    // also gets an entry. Entries are appended outline by outline in banPointList
                    // order, the same order GetAnglesForNextLevel and GetMaxHeightForNextLevel
                    // use.
                    int next = (i + 1) % p.Count;
                    bool changedType = false;
                    foreach (RoofPlates tempPlate in plates)
                    {
                        if (Tools.ListPointContains(p[i], tempPlate.roofPoints)
                            && Tools.ListPointContains(p[next], tempPlate.roofPoints))
                        {
                            roofTypesNext.Add(tempPlate.type);
                            changedType = true;
                            break;
                        }
                    }
                    if (!changedType)
                    {
                        roofTypesNext.Add(0);
                    }
                }
            }
            return roofTypesNext;
        }
        /// <summary>
        /// Gives each outline edge a create flag for the next layer. An edge takes the flag of the
        /// first plate that holds both its ends and whose maxPlateHeight passes Compare.GE against
        /// the level. That plate is refused if another plate touching it (HasSameParallelPlane in
        /// either order) holds an edge end and Compare.GT holds between the level and that plate's
        /// maxPlateHeight. A plate's create true is written as 0 and false as 1. An edge without an
        /// accepted plate reads platesToCreate at its index plus an offset.
        /// </summary>
        private List<int> GetPlatesToCreate(List<int> platesToCreate, List<RoofPlates> plates, double height, List<List<Point>> banPointList, string indexesToSkip2)
        {
            List<int> platesToCreateNext = new List<int>();
            // The offset starts at the number of entries in indexesToSkip2. "3;7;" splits into
            // three pieces and gives 2, while an empty string splits into one piece and gives 0.
            // The offset then grows by each outline's point count.
            int plateCount = indexesToSkip2.Split(';').Length - 1;

            foreach (List<Point> p in banPointList)
            {
                for (int i = 0; i < p.Count; i++)
                {
                    bool changedPlateInd = false;
                    for (int j = 0; j < plates.Count; j++)
                    {
                        int next = (i + 1) % p.Count;
                        if (Tools.ListPointContains(p[i], plates[j].roofPoints)
                            && Tools.ListPointContains(p[next], plates[j].roofPoints)
                            && Compare.GE(plates[j].maxPlateHeight, height))
                        {
                            bool canPlace = true;
                            for (int z = 0; z < plates.Count; z++)
                            {
                                if (j != z)
                                {
                                    if ((this.HasSameParallelPlane(plates[j], plates[z])
                                    || this.HasSameParallelPlane(plates[z], plates[j])))
                                    {
                                        if (Tools.ListPointContains(p[i], plates[z].roofPoints)
                                            || Tools.ListPointContains(p[next], plates[z].roofPoints))
                                        {
                                            if (Compare.GT(height, plates[z].maxPlateHeight))
                                            {
                                                canPlace = false;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                            if (canPlace)
                            {
                                platesToCreateNext.Add((plates[j].create) ? 0 : 1);
                                changedPlateInd = true;
                                break;
                            }
                        }
                    }
                    if (!changedPlateInd)
                    {
                        // Fallback for an edge no plate covers. platesToCreate must hold at least
                        // offset + edge entries, or the lookup throws ArgumentOutOfRangeException.
                        platesToCreateNext.Add(platesToCreate[i + plateCount]);
                    }
                }
                plateCount += p.Count;
            }
            return platesToCreateNext;
        }
        /// <summary>
        /// Each outline edge inherits the remaining height of the first plate that holds both of
        /// its ends; an edge that no plate holds gets 20000, no limit.
        /// </summary>
        private List<double> GetMaxHeightForNextLevel(List<double> maxHeight, List<RoofPlates> plates, double height, List<List<Point>> banPointList)
        {
            List<double> maxHeightsNext = new List<double>();

            foreach (List<Point> p in banPointList)
            {
                for (int i = 0; i < p.Count; i++)
                {
                    int next = (i + 1) % p.Count;
                    bool changedHeight = false;
                    foreach (RoofPlates tempPlate in plates)
                    {
                        if (Tools.ListPointContains(p[i], tempPlate.roofPoints)
                            && Tools.ListPointContains(p[next], tempPlate.roofPoints))
                        {
                            // remainingHeight is passed on, not maxPlateHeight. SecondLevel hands
                            // this list to CreateOneRoof, which reads it as each edge's maxHeight
                            // for the new layer.
                            maxHeightsNext.Add(tempPlate.remainingHeight);
                            changedHeight = true;
                            break;
                        }
                    }
                    if (!changedHeight)
                    {
                        maxHeightsNext.Add(20000);
                    }
                }
            }
            return maxHeightsNext;
        }
        /// <summary>
        /// Gives each outline edge an angle for the next layer and a matching isAnglesFromPlate
        /// flag. An edge takes the angle of the first plate holding both its ends for which
        /// Compare.LE holds between the level and its maxPlateHeight; at level 20000 any
        /// upper-layer plate also qualifies. That plate is refused when more than one other
        /// touching plate holds an edge end and fails the level test below. An edge with no plate
        /// falls back to angles at its index plus an offset, with flag false.
        /// </summary>
        private List<double> GetAnglesForNextLevel(List<double> angles, List<RoofPlates> plates, double height, List<List<Point>> banPointList, ref List<bool> isAnglesFromPlate, ref string indexesToSkip, ref List<int> plateIndexesForSecondLayer, bool fixingHeight)
        {
            List<double> anglesNext = new List<double>();
            // indexesToSkip "3;7;" splits into ["3", "7", ""], so the offset starts at 2. On the
            // first call the string is empty and the offset starts at 0. Indexes appended during
            // this call take effect only on the next call.
            int plateCount = indexesToSkip.Split(';').Length - 1;

            foreach (List<Point> p in banPointList)
            {
                for (int i = 0; i < p.Count; i++)
                {
                    bool changedAngle = false;
                    int next = (i + 1) % p.Count;
                    for (int j = 0; j < plates.Count; j++)
                    {
                        if (Tools.ListPointContains(p[i], plates[j].roofPoints)
                            && Tools.ListPointContains(p[next], plates[j].roofPoints)
                            && (Compare.LE(height, plates[j].maxPlateHeight)
                            || (Compare.EQ(height, 20000) && !plates[j].firstLayer)))
                        {
                            bool angleIsLower = true;
                            int higherHeights = 0;

                            for (int z = 0; z < plates.Count; z++)
                            {
                                if (j != z)
                                {
                                    if (this.HasSameParallelPlane(plates[j], plates[z])
                                        || this.HasSameParallelPlane(plates[z], plates[j]))
                                    {

                                        if (Tools.ListPointContains(p[i], plates[z].roofPoints)
                                            || Tools.ListPointContains(p[next], plates[z].roofPoints))
                                        {
                                            if (Compare.GT(height, plates[z].maxPlateHeight))
                                            {
                                                // At level 20000, blocking plates are not counted
                                                // when plate j is an upper-layer plate. One counted
                                                // blocker is still tolerated; only a second one sets
                                                // angleIsLower to false.
                                                if (Compare.NE(height, 20000) || plates[j].firstLayer)
                                                {
                                                    higherHeights++;
                                                    if (higherHeights > 1)
                                                    {
                                                        angleIsLower = false;
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            if (angleIsLower)
                            {
                                anglesNext.Add(plates[j].angle);
                                changedAngle = true;
                                // The flag records whether the angle came from a first-layer
                                // plate. CreateOneRoof passes it as the last RoofPlates
                                // constructor argument, the slot where first-layer plates get
                                // true.
                                isAnglesFromPlate.Add(plates[j].firstLayer);
                                break;
                            }
                        }
                    }
                    if (!changedAngle)
                    {
                        anglesNext.Add(angles[i + plateCount]);
                        isAnglesFromPlate.Add(false);
                        // Each fallback index is recorded once. An edge that falls back again on a
                        // later level does not grow indexesToSkip or draw its field a second time.
                        // The field is drawn only when the angle passes Compare.NZ and
                        // fixingHeight is false.
                        if (!plateIndexesForSecondLayer.Contains(i + plateCount))
                        {
                            plateIndexesForSecondLayer.Add(i + plateCount);
                            indexesToSkip += (i + plateCount).ToString() + ";";
                            if (Compare.NZ(angles[i + plateCount]) && !fixingHeight)
                            {
                                DrawContour.PlaceFieldsForSecondLayer(p[i], p[next], indexesToSkip);
                            }
                        }
                    }
                }
                plateCount += p.Count;
            }
            return anglesNext;
        }

        /// <summary>
        /// Groups the plates of the contour roof around its peaks and returns peak number → plate
        /// indexes. It builds a separate roof with every height at 20000, then cuts and merges it
        /// without dropping merged plates. Every point where three pairwise-connected plates meet,
        /// lying in all three outlines and a top point of all three, is recorded with the three
        /// indexes. Points that two or more plates share in pairs become ridge lines. Every plate
        /// not yet named then joins a group, and the groups are drawn and numbered, ridges first.
        /// </summary>
        private Dictionary<int, List<int>> GetPeaksForContour(List<Point> roofContourInput, double minHeight, List<double> angles)
        {
            List<double> heights_inside = new List<double>();
            List<int> createPlates = new List<int>();
            List<int> roofTypes_inside = new List<int>();
            Dictionary<int, List<int>> contourPeaks = new Dictionary<int, List<int>>();

            foreach (double item in angles)
            {
                heights_inside.Add(20000);
                createPlates.Add(0);
                roofTypes_inside.Add(0);
            }
            // roofTypes_inside, all zeros, is passed as both roofLimits and roofTypes.
            // CreateOneRoof therefore takes its first branch for every edge, giving maxPlateHeight
            // from heights_inside (20000) and remainingHeight 20000.
            List<RoofPlates> plates = this.CreateOneRoof(roofContourInput, angles, heights_inside, createPlates, 0,
                heights_inside, roofTypes_inside, roofTypes_inside, null);

            List<double> finalLvl = this.GetLevels(plates, minHeight, 20000);
            plates = this.CheckHeights(finalLvl, plates);
            for (int i = 0; i < plates.Count; i++)
            {
                plates[i].SortRoofPoints();
                plates[i].RemovePointsOnLine();
            }
            // removeMerged false keeps every plate at its index. Merged plates end up sharing one
            // point list, so both indexes describe the joined outline.
            plates = this.MergeNeighborPlates(plates, false);

            int plateNumber1 = 0;
            var crossedPoints = new Dictionary<Point, string>();
            List<PeakLines> removeLinesOnWhichIntersectionWasCalculated = new List<PeakLines>();

            for (int k = 0; k < plates.Count; k++)
            {
                for (int i = k + 1; i < plates.Count; i++)
                {
                    for (int j = i + 1; j < plates.Count; j++)
                    {
                        // Only triples in which each pair has a connection point from
                        // GetConectionPointBetween are tested.
                        if (this.GetConectionPointBetween(plates[k], plates[i]) != null &&
                            this.GetConectionPointBetween(plates[k], plates[j]) != null &&
                            this.GetConectionPointBetween(plates[i], plates[j]) != null)
                        {
                            Line intersection = Intersection.PlaneToPlane(plates[k].roofPlane, plates[i].roofPlane);
                            if (intersection != null)
                            {
                                Point common1 = Intersection.LineToPlane(intersection, plates[j].roofPlane);
                                if (common1 != null)
                                {
                                    if (Tools.ListPointContains(common1, plates[k].roofPoints) &&
                                        Tools.ListPointContains(common1, plates[i].roofPoints) &&
                                        Tools.ListPointContains(common1, plates[j].roofPoints))
                                    {
                                        // The meeting point counts when IsMaxHeightFromPlate holds
                                        // on all three outlines, or when its Z passes Compare.EQ
                                        // with the highest point of each of the three plates.
                                        if ((this.IsMaxHeightFromPlate(plates[k], common1) &&
                                        this.IsMaxHeightFromPlate(plates[i], common1) &&
                                        this.IsMaxHeightFromPlate(plates[j], common1)) ||
                                        (Compare.EQ(common1.Z, plates[i].GetHighestPoint().Z) &&
                                        Compare.EQ(common1.Z, plates[k].GetHighestPoint().Z) &&
                                        Compare.EQ(common1.Z, plates[j].GetHighestPoint().Z)))
                                        {
                                            // A point met by several triples keeps one entry whose
                                            // string collects all the plate indexes. For example,
                                            // "0;1;2" followed by triple 1;2;3 gives "0;1;2;3".
                                            if (!crossedPoints.ContainsKey(common1))
                                            {
                                                crossedPoints.Add(common1, k + ";" + i + ";" + j);
                                            }
                                            else
                                            {
                                                crossedPoints[common1] = this.MergeSidesList(crossedPoints[common1], k + ";" + i + ";" + j);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // The end points of each ridge line are removed from crossedPoints, so the
            // single-point groups numbered later do not repeat a ridge's ends.
            removeLinesOnWhichIntersectionWasCalculated = this.FindTopLining(crossedPoints, plates);

            foreach (PeakLines item in removeLinesOnWhichIntersectionWasCalculated)
            {
                crossedPoints.Remove(item.topLine.Point1);
                crossedPoints.Remove(item.topLine.Point2);
            }
            // Each plate index not yet named by any group is placed by the first rule that
            // applies. In order: a ridge line with at least two of the plate's points on it; a
            // ridge line one of whose ends the plate holds; a crossed point the plate holds, or
            // the only crossed point; and last, the crossed point whose plates the most
            // connections were counted for.
            for (int i = 0; i < plates.Count; i++)
            {
                bool valueAdded = false;
                foreach (PeakLines peakLine in removeLinesOnWhichIntersectionWasCalculated)
                {
                    if (Tools.SidesContains(peakLine.sides, i))
                    {
                        valueAdded = true;
                        break;
                    }
                }
                if (!valueAdded)
                {
                    foreach (string pointCross in crossedPoints.Values)
                    {
                        if (Tools.SidesContains(pointCross, i))
                        {
                            valueAdded = true;
                            break;
                        }
                    }
                }
                if (!valueAdded)
                {
                    for (int j = 0; j < removeLinesOnWhichIntersectionWasCalculated.Count; j++)
                    {
                        if (this.PlateIsOnLineOfRoofTop(removeLinesOnWhichIntersectionWasCalculated[j].topLine, plates[i].roofPoints))
                        {
                            removeLinesOnWhichIntersectionWasCalculated[j].AddSide(i);
                            valueAdded = true;
                            break;
                        }
                    }
                }
                if (!valueAdded)
                {
                    for (int j = 0; j < removeLinesOnWhichIntersectionWasCalculated.Count; j++)
                    {
                        if (Tools.ListPointContains(removeLinesOnWhichIntersectionWasCalculated[j].topLine.Point1, plates[i].roofPoints)
                            || Tools.ListPointContains(removeLinesOnWhichIntersectionWasCalculated[j].topLine.Point2, plates[i].roofPoints))
                        {
                            removeLinesOnWhichIntersectionWasCalculated[j].AddSide(i);
                            valueAdded = true;
                            break;
                        }
                    }
                }
                if (!valueAdded)
                {
                    Point crossPoint = null;
                    int numberOfRepeat = 0;
                    int maxNumberOfRepeat = 0;
                    foreach (Point item in crossedPoints.Keys)
                    {
                        // The break right after writing the entry keeps the key enumeration from
                        // going on after the dictionary has changed.
                        if (Tools.ListPointContains(item, plates[i].roofPoints) || crossedPoints.Count == 1)
                        {
                            crossedPoints[item] += ";" + i;
                            valueAdded = true;
                            break;
                        }
                        else
                        {
                            List<int> ind = this.ParseSidesToIndexes(crossedPoints[item]);

                            foreach (int item2 in ind)
                            {
                                if (this.GetConectionPointBetween(plates[i], plates[item2]) != null)
                                {
                                    numberOfRepeat++;
                                }
                            }
                            if (maxNumberOfRepeat < numberOfRepeat)
                            {
                                maxNumberOfRepeat = numberOfRepeat;
                                crossPoint = item;
                            }
                        }
                    }
                    if (!valueAdded && crossPoint != null)
                    {
                        crossedPoints[crossPoint] += ";" + i;
                    }
                }
            }

            // Overlapping or continuing ridge lines are merged before numbering, so each ridge
            // gets one number.
            this.FindPeakLinesWithSamePoints(removeLinesOnWhichIntersectionWasCalculated, plates);

            // Numbers run from 0, ridge lines first, then single points, and each is marked at the
            // ridge middle or at the point. GetIntersectionWithBuiltTower relies on these keys
            // being 0 to Count - 1 and matches them by position with roofLimitsTower and
            // maxHeightTower.
            DrawContour.ClearSides();
            foreach (PeakLines item in removeLinesOnWhichIntersectionWasCalculated)
            {
                Point middlePoint = Tools.GetMiddlePoint(item.topLine);
                DrawContour.PlacePeakMark(middlePoint, plateNumber1, item.sides);
                contourPeaks.Add(plateNumber1, this.SplitSidesToIndexes(item.sides));
                plateNumber1++;
            }
            foreach (Point item in crossedPoints.Keys)
            {
                DrawContour.PlacePeakMark(item, plateNumber1, crossedPoints[item]);
                contourPeaks.Add(plateNumber1, this.SplitSidesToIndexes(crossedPoints[item]));
                plateNumber1++;
            }
            return contourPeaks;
        }
        /// <summary>
        /// Turns an "a;b;c" string into ints, skipping empty pieces and pieces int.TryParse
        /// rejects. For example, "0;;2;x" gives [0, 2].
        /// </summary>
        private List<int> SplitSidesToIndexes(string sides)
        {
            string[] sidesInd = sides.Split(';');
            List<int> ind = new List<int>();
            for (int j = 0; j < sidesInd.Length; j++)
            {
                if (sidesInd[j] != string.Empty)
                {
                    int indx;
                    if (int.TryParse(sidesInd[j], out indx))
                    {
                        ind.Add(indx);
                    }
                }
            }

            return ind;
        }
        /// <summary>
        /// Reports whether Compare.GT holds between p's Z and the Z of both its neighbours in the
        /// outline, wrapping at the ends. p is located with IndexOf. If it is absent, the index is
        /// -1, so next becomes 0 and previous becomes the last point, and the test runs against the
        /// two ends of the outline.
        /// </summary>
        private bool IsMaxHeightFromPlate(RoofPlates plate, Point p)
        {
            int index = plate.roofPoints.IndexOf(p);
            int next = (index + 1) % plate.roofPoints.Count;
            int previous = (index - 1 >= 0) ? index - 1 : plate.roofPoints.Count - 1;
            if (Compare.GT(p.Z, plate.roofPoints[next].Z))
            {
                return Compare.GT(p.Z, plate.roofPoints[previous].Z);
            }
            return false;
        }
        /// <summary>
        /// Every piece goes through int.Parse, so the string may hold only numbers joined by single
        /// semicolons. An empty piece, such as one left by a trailing ";", throws FormatException.
        /// The sides strings built in GetPeaksForContour have no trailing separator.
        /// </summary>
        private List<int> ParseSidesToIndexes(string sides)
        {
            List<int> ind = new List<int>();
            string[] sidesInd = sides.Split(';');
            for (int j = 0; j < sidesInd.Length; j++)
            {
                ind.Add(int.Parse(sidesInd[j]));
            }
            return ind;
        }
        /// <summary>
        /// True once at least two outline points pass Compare.ZR on their distance to topLine; the
        /// scan stops at the second such point.
        /// </summary>
        private bool PlateIsOnLineOfRoofTop(LineSegment topLine, List<Point> plate)
        {
            int counter = 0;
            foreach (Point p in plate)
            {
                if (Compare.ZR(Distance.PointToLineSegment(p, topLine)))
                {
                    counter++;
                }
                if (counter > 1)
                {
                    break;
                }
            }
            return counter > 1;
        }
        /// <summary>
        /// Turns pairs of crossed points into ridge lines. Both orders of each pair of different
        /// points are visited, and a pair is first checked against removeLines with
        /// Tools.ListPointContains2. It then counts the plates whose outlines hold both points.
        /// When more than one plate holds both, the segment between them becomes a PeakLines whose
        /// sides merge the plate lists of the two points.
        /// </summary>
        private List<PeakLines> FindTopLining(Dictionary<Point, string> crossedPoints, List<RoofPlates> plates)
        {
            List<PeakLines> removeLines = new List<PeakLines>();
            int a;
            string sides;
            LineSegment ls;
            foreach (Point p1 in crossedPoints.Keys)
            {
                foreach (Point p2 in crossedPoints.Keys)
                {
                    if (!Tools.PointsAreSame(p1, p2))
                    {
                        if (Tools.ListPointContains2(p1, p2, removeLines) < 0)
                        {
                            a = 0;
                            for (int i = 0; i < plates.Count; i++)
                            {
                                if (Tools.ListPointContains(p1, plates[i].roofPoints))
                                {
                                    if (Tools.ListPointContains(p2, plates[i].roofPoints))
                                    {
                                        a++;
                                    }
                                }
                            }
                            // a > 1 means at least two plates share both points, as the two slopes
                            // on either side of one ridge do.
                            if (a > 1)
                            {
                                sides = this.MergeSidesList(crossedPoints[p1], crossedPoints[p2]);
                                ls = new LineSegment(p1, p2);

                                removeLines.Add(new PeakLines(ls, sides));
                            }
                        }
                    }
                }
            }

            return removeLines;
        }
        /// <summary>
        /// Appends to a each piece of b not found among a's pieces, joined with ";". For example, a
        /// = "0;1;2" and b = "1;3" give "0;1;2;3". Pieces are compared as strings.
        /// </summary>
        private string MergeSidesList(string a, string b)
        {
            string[] sides = a.Split(';');
            string[] newSides = b.Split(';');

            for (int i = 0; i < newSides.Length; i++)
            {
                bool contained = false;
                for (int h = 0; h < sides.Length; h++)
                {
                    if (sides[h] == newSides[i])
                    {
                        contained = true;
                        break;
                    }
                }
                if (!contained)
                {
                    a += ";" + newSides[i];
                }
            }

            return a;
        }
        /// <summary>
        /// Tidies the ridge lines in place. A line whose two ends both pass Compare.ZR in distance
        /// to a later line is dropped. Two lines that share an end are replaced by one line between
        /// their far ends when PointsPassOnPlate accepts the span; the new line carries the merged
        /// sides. New lines wait in removeLinesTemp and are appended only after the scan, so they
        /// are not compared again in this pass.
        /// </summary>
        private void FindPeakLinesWithSamePoints(List<PeakLines> removeLines, List<RoofPlates> plates)
        {
            List<PeakLines> removeLinesTemp = new List<PeakLines>();
            for (int i = 0; i < removeLines.Count; i++)
            {
                int next = i + 1;
                for (; next < removeLines.Count; next++)
                {
                    bool Connect1 = Compare.ZR(Distance.PointToLineSegment(removeLines[i].topLine.Point1, removeLines[next].topLine));
                    bool Connect2 = Compare.ZR(Distance.PointToLineSegment(removeLines[i].topLine.Point2, removeLines[next].topLine));
                    if (Connect1 && Connect2)
                    {
                        // After RemoveAt(i), the i-- makes the outer loop revisit the same
                        // position, which now holds the following line.
                        removeLines.RemoveAt(i);
                        i--;
                        break;
                    }
                    if (Tools.PointsAreSame(removeLines[next].topLine.Point1, removeLines[i].topLine.Point1))
                    {
                        if (this.PointsPassOnPlate(plates, removeLines[next].topLine.Point2, removeLines[next].topLine.Point1, removeLines[i].topLine.Point1, removeLines[i].topLine.Point2))
                        {
                            LineSegment tempLS = new LineSegment(removeLines[i].topLine.Point2, removeLines[next].topLine.Point2);
                            removeLinesTemp.Add(new PeakLines(tempLS, this.MergeSidesList(removeLines[next].sides, removeLines[i].sides)));
                            // next is always above i, so removing i first moves the partner down
                            // to next - 1, which is the index removed second.
                            removeLines.RemoveAt(i);
                            removeLines.RemoveAt(next - 1);
                            i--;
                            break;
                        }
                    }
                    else if (Tools.PointsAreSame(removeLines[next].topLine.Point2, removeLines[i].topLine.Point2))
                    {
                        if (this.PointsPassOnPlate(plates, removeLines[next].topLine.Point1, removeLines[next].topLine.Point2, removeLines[i].topLine.Point2, removeLines[i].topLine.Point1))
                        {
                            LineSegment tempLS = new LineSegment(removeLines[i].topLine.Point1, removeLines[next].topLine.Point1);
                            removeLinesTemp.Add(new PeakLines(tempLS, this.MergeSidesList(removeLines[next].sides, removeLines[i].sides)));
                            removeLines.RemoveAt(i);
                            removeLines.RemoveAt(next - 1);
                            i--;
                            break;
                        }
                    }
                    else if (Tools.PointsAreSame(removeLines[next].topLine.Point1, removeLines[i].topLine.Point2))
                    {
                        if (this.PointsPassOnPlate(plates, removeLines[next].topLine.Point2, removeLines[next].topLine.Point1, removeLines[i].topLine.Point2, removeLines[i].topLine.Point1))
                        {
                            LineSegment tempLS = new LineSegment(removeLines[i].topLine.Point1, removeLines[next].topLine.Point2);
                            removeLinesTemp.Add(new PeakLines(tempLS, this.MergeSidesList(removeLines[next].sides, removeLines[i].sides)));
                            removeLines.RemoveAt(i);
                            removeLines.RemoveAt(next - 1);
                            i--;
                            break;
                        }
                    }
                    else if (Tools.PointsAreSame(removeLines[next].topLine.Point2, removeLines[i].topLine.Point1))
                    {
                        if (this.PointsPassOnPlate(plates, removeLines[next].topLine.Point1, removeLines[next].topLine.Point2, removeLines[i].topLine.Point1, removeLines[i].topLine.Point2))
                        {
                            LineSegment tempLS = new LineSegment(removeLines[i].topLine.Point2, removeLines[next].topLine.Point1);
                            removeLinesTemp.Add(new PeakLines(tempLS, this.MergeSidesList(removeLines[next].sides, removeLines[i].sides)));
                            removeLines.RemoveAt(i);
                            removeLines.RemoveAt(next - 1);
                            i--;
                            break;
                        }
                    }
                }
            }

            foreach (PeakLines item in removeLinesTemp)
            {
                removeLines.Add(item);
            }
        }
        private bool PointsPassOnPlate(List<RoofPlates> plates, Point A, Point B, Point A2, Point B2)
        {
            bool retFun = false;
            LineSegment newls = new LineSegment(A, B2);
            bool ZR = Compare.ZR(Distance.PointToLineSegment(B, newls));

            if (ZR)
            {
                for (int i = 0; i < plates.Count; i++)
                {
                    if (Tools.ListPointContains(A, plates[i].roofPoints) && Tools.ListPointContains(B2, plates[i].roofPoints))
                    {
                        retFun = true;
                        break;
                    }
                }
            }
            return retFun;
        }
        /// <summary>
        /// Builds one layer on each outline of more than two points. Outlines that
        /// Tools.IsClockwise reports are reversed first. CreateOneRoof reads all per-edge lists at
        /// counter + edge, and counter grows by the point count of each outline that is built. The
        /// plates are then cut at levels up to height, sorted, cleaned and merged with absorbed
        /// plates removed, the same way as the first layer.
        /// </summary>
        private List<RoofPlates> SecondLevel(ref List<List<Point>> banPointList, List<double> angles, List<double> heights, List<int> createPlates, double height, List<bool> isAnglesFromPlate, List<double> maxHeights, List<int> roofLimits, List<int> roofTypes)
        {
            int counter = 0;
            List<RoofPlates> secondLevelPlates = new List<RoofPlates>();
            for (int i = 0; i < banPointList.Count; i++)
            {
                // Outlines of two points or fewer are skipped, and counter does not move for them.
                if (banPointList[i].Count > 2)
                {
                    SetPlane set = new SetPlane(new Tekla.Structures.Model.Model());
                    set.AddPoints(banPointList[i].ToArray());
                    set.Begin(Tools.GetCoordFromPointListMinimum(banPointList[i]));
                    // The reversal changes the caller's list, since each outline is the caller's
                    // own list object.
                    if (Tools.IsClockwise(banPointList[i]))
                    {
                        banPointList[i].Reverse();
                    }
                    List<RoofPlates> plates = this.CreateOneRoof(banPointList[i], angles, heights, createPlates, counter, maxHeights, roofLimits, roofTypes, isAnglesFromPlate);
                    counter += banPointList[i].Count;
                    // minHeight 0 and the level height bound the Z values GetLevels keeps for this
                    // layer's cuts.
                    List<double> levels = this.GetLevels(plates, 0, height);
                    plates = this.CheckHeights(levels, plates);
                    for (int j = 0; j < plates.Count; j++)
                    {
                        plates[j].SortRoofPoints();
                        plates[j].RemovePointsOnLine();
                        set.AddList(plates[j].roofPoints);
                    }
                    set.End();
                    plates = this.MergeNeighborPlates(plates, true);
                    secondLevelPlates.AddRange(plates);
                }
            }
            return secondLevelPlates;
        }
        /// <summary>
        /// Finds the outlines where neighbouring plates meet a level. For each ordered pair of
        /// neighbours, their planes are met with the plane Z = height, and the hit is kept when
        /// both outlines hold it. A hit joins a single-point group when it is adjacent to that
        /// point in either outline. Groups that share a point are then joined. Flat groups are
        /// appended as new RoofPlates to the passed plates list; the other groups are returned.
        /// </summary>
        private List<List<Point>> GetBanPointList(List<RoofPlates> plates, double height)
        {
            List<TopPoints> topPointsList = new List<TopPoints>();
            List<List<Point>> banPointList = new List<List<Point>>();
            for (int i = 0; i < plates.Count; i++)
            {
                GeometricPlane cutPlane = new GeometricPlane(new Point(0, 0, height), new Vector(0, 0, 100));
                for (int j = 0; j < plates.Count; j++)
                {
                    if (i == j)
                    {
                        continue;
                    }
                    // A pair takes part when both remainingHeight values pass Compare.GT against
                    // 0. It also takes part when both pass Compare.EQ against 0 and neither type
                    // is 0, and that case marks it flat.
                    bool isFlat = false;
                    if (Compare.EQ(plates[i].remainingHeight, 0))
                    {
                        if (Compare.EQ(plates[j].remainingHeight, 0) && plates[i].type != 0 && plates[j].type != 0)
                        {
                            isFlat = true;
                        }
                    }
                    if (!((Compare.GT(plates[i].remainingHeight, 0) && Compare.GT(plates[j].remainingHeight, 0)) || isFlat))
                    {
                        continue;
                    }
                    // AreNeighborPlates tests parallelism only against its second argument, so it
                    // is called in both orders here.
                    if (!this.AreNeighborPlates(plates[i], plates[j], plates) && !this.AreNeighborPlates(plates[j], plates[i], plates))
                    {
                        continue;
                    }
                    // The planes are refitted to the current points with
                    // Tools.GetPlaneFromPointList instead of being taken from roofPlane.
                    Line intersectionLine = Intersection.PlaneToPlane(Tools.GetPlaneFromPointList(plates[i].roofPoints), Tools.GetPlaneFromPointList(plates[j].roofPoints));
                    if ((object)intersectionLine == null)
                    {
                        continue;
                    }
                    Point topPoint = Intersection.LineToPlane(intersectionLine, cutPlane);
                    // The hit counts only when both plates' outlines already hold that exact
                    // point.
                    if (topPoint == null || !Tools.ListPointContains(topPoint, plates[i].roofPoints) || !Tools.ListPointContains(topPoint, plates[j].roofPoints))
                    {
                        continue;
                    }
                    if (topPointsList.Count > 0)
                    {
                        for (int k = 0; k < topPointsList.Count; k++)
                        {
                            // Only single-point groups can take the hit. A hit already in the
                            // group, or one PlatesAttachedToChoosenPlate rejects, is skipped for
                            // that group, and the scan moves on to the next group.
                            if (topPointsList[k].topPoints.Count == 1)
                            {
                                if (this.PointsAreNeighbors(topPointsList[k].topPoints[0], topPoint, plates[i].roofPoints)
                                    || this.PointsAreNeighbors(topPointsList[k].topPoints[0], topPoint, plates[j].roofPoints))
                                {
                                    if (Tools.ListPointContains(topPoint, topPointsList[k].topPoints)
                                        || !this.PlatesAttachedToChoosenPlate(topPoint, topPointsList[k].topPoints[0], plates, i, j, intersectionLine))
                                    {
                                        continue;
                                    }
                                    SetPlane set = new SetPlane(new Tekla.Structures.Model.Model());
                                    set.AddList(topPointsList[k].topPoints);
                                    set.AddPoints(topPoint);
                                    // SetPlane Begin uses plate i's outline, or plate j's when
                                    // plate i was merged. The X comparison below sorts the new
                                    // point in front of or after the existing one.
                                    if (!plates[i].wasMerged)
                                    {
                                        set.Begin(Tools.GetCoordFromPointList(plates[i].roofPoints));
                                    }
                                    else
                                    {
                                        set.Begin(Tools.GetCoordFromPointList(plates[j].roofPoints));
                                    }
                                    if (Compare.GT(topPoint.X, topPointsList[k].topPoints[0].X))
                                    {
                                        topPointsList[k].topPoints.Add(topPoint);
                                    }
                                    else
                                    {
                                        topPointsList[k].topPoints.Insert(0, topPoint);
                                    }
                                    set.End();
                                    // A hit that joins a group is still tested against the later
                                    // groups.
                                    continue;
                                }
                                // A hit that reaches the last group without joining it starts a
                                // new group. The break ends the scan, since that new group is now
                                // the last entry.
                                if (k != topPointsList.Count - 1)
                                {
                                    continue;
                                }
                                TopPoints newTopPoints = new TopPoints(isFlat);
                                newTopPoints.topPoints.Add(topPoint);
                                topPointsList.Add(newTopPoints);
                                break;
                            }
                            if (k == topPointsList.Count - 1)
                            {
                                TopPoints newTopPoints = new TopPoints(isFlat);
                                newTopPoints.topPoints.Add(topPoint);
                                topPointsList.Add(newTopPoints);
                                break;
                            }
                        }
                    }
                    else
                    {
                        TopPoints newTopPoints = new TopPoints(isFlat);
                        newTopPoints.topPoints.Add(topPoint);
                        topPointsList.Add(newTopPoints);
                    }
                }
            }
            // Groups that share any point are joined with Tools.JoinLists. The j-- rechecks the
            // position that the removed group freed.
            for (int i = 0; i < topPointsList.Count; i++)
            {
                for (int j = i + 1; j < topPointsList.Count; j++)
                {
                    for (int k = 0; k < topPointsList[j].topPoints.Count; k++)
                    {
                        if (Tools.ListPointContains(topPointsList[j].topPoints[k], topPointsList[i].topPoints))
                        {
                            topPointsList[i].topPoints = Tools.JoinLists(topPointsList[i].topPoints, topPointsList[j].topPoints);
                            topPointsList.RemoveAt(j);
                            j--;
                            break;
                        }
                    }
                }
            }
            // Flat groups are added to plates, the caller's own list, so in CreateRoof they end up
            // among the returned plates.
            foreach (TopPoints item in topPointsList)
            {
                if (item.isFlat)
                {
                    plates.Add(new RoofPlates(item.topPoints));
                }
                else
                {
                    banPointList.Add(item.topPoints);
                }
            }
            return banPointList;
        }
        /// <summary>
        /// True when a and b have a connection point. Also true when a third plate whose plane is
        /// parallel to b's, by Parallel.PlaneToPlane, has connection points with both a and b.
        /// </summary>
        private bool AreNeighborPlates(RoofPlates a, RoofPlates b, List<RoofPlates> plates)
        {
            if (this.GetConectionPointBetween(a, b) != null)
            {
                return true;
            }
            for (int i = 0; i < plates.Count; i++)
            {
                // Compared through object, so only the very same plate instances are skipped.
                if ((object)plates[i] == (object)a || (object)plates[i] == (object)b)
                {
                    continue;
                }
                if (Parallel.PlaneToPlane(b.roofPlane, plates[i].roofPlane)
                    && this.GetConectionPointBetween(b, plates[i]) != null
                    && this.GetConectionPointBetween(a, plates[i]) != null)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Returns false when some plate other than i and j holds both ss and rr and has no
        /// intersection line (PlaneToPlane gives null) with plate i or plate j. It also returns
        /// false when any of ll, l1 and l2 has a direction Z that passes Compare.ZR. Otherwise it
        /// returns true.
        /// </summary>
        private bool PlatesAttachedToChoosenPlate(Point ss, Point rr, List<RoofPlates> plates, int i, int j, Line ll)
        {
            bool retValue = true;

            for (int s = 0; s < plates.Count; s++)
            {
                if (s == i || s == j)
                {
                    continue;
                }
                if (Tools.ListPointContains(ss, plates[s].roofPoints) && Tools.ListPointContains(rr, plates[s].roofPoints))
                {
                    Line l1 = Intersection.PlaneToPlane(plates[s].roofPlane, plates[i].roofPlane);
                    Line l2 = Intersection.PlaneToPlane(plates[s].roofPlane, plates[j].roofPlane);
                    if ((object)l1 == null || (object)l2 == null
                        || Compare.ZR(ll.Direction.Z) || Compare.ZR(l1.Direction.Z) || Compare.ZR(l2.Direction.Z))
                    {
                        return false;
                    }
                }
            }

            return retValue;
        }
        /// <summary>
        /// True when both points are in the list and their IndexOf positions differ by exactly one.
        /// Wrap-around does not count: in a four-point outline, the last and first points (indexes
        /// 3 and 0) differ by 3.
        /// </summary>
        private bool PointsAreNeighbors(Point a, Point b, List<Point> points)
        {
            int firstIndex = points.IndexOf(a);
            int secondIndex = points.IndexOf(b);
            return Math.Abs(firstIndex - secondIndex) <= 1 && firstIndex != secondIndex && firstIndex >= 0 && secondIndex >= 0;
        }
        /// <summary>
        /// Joins pairs of parallel plates into one outline. For each pair, it finds the first point
        /// of i that j also holds, then compares the X of both start points after SetPlane Begin.
        /// The plate whose start has the smaller X absorbs the other through MergePlatePoints. This
        /// happens only when FixingPoints agrees and HasPlateBetween finds no parallel plate
        /// between them. With removeMerged, the absorbed plate leaves the list; without it, the
        /// plate stays and gets the same point list.
        /// </summary>
        private List<RoofPlates> MergeNeighborPlates(List<RoofPlates> plates, bool removeMerged)
        {
            for (int i = 0; i < plates.Count; i++)
            {
                for (int j = i + 1; j < plates.Count; j++)
                {
                    if (!Parallel.PlaneToPlane(plates[i].roofPlane, plates[j].roofPlane))
                    {
                        continue;
                    }
                    int firstIndex = 0;
                    int secondIndex = 0;
                    bool pointFound = false;
                    // firstIndex counts the points of i passed before the first shared one. With
                    // no shared point it ends equal to the point count and pointFound stays false,
                    // and FixingPoints then picks the indexes.
                    foreach (Point item in plates[i].roofPoints)
                    {
                        if (Tools.ListPointContains(item, plates[j].roofPoints))
                        {
                            secondIndex = plates[j].roofPoints.IndexOf(item);
                            pointFound = true;
                            break;
                        }
                        firstIndex++;
                    }
                    Point firstStart = plates[i].roofPoints[0];
                    Point secondStart = plates[j].roofPoints[0];
                    SetPlane set = new SetPlane(new Tekla.Structures.Model.Model());
                    set.AddPoints(firstStart, secondStart);
                    set.Begin(Tools.GetCoordFromPointList(plates[i].roofPoints));
                    bool firstIsLeft = Compare.GT(secondStart.X, firstStart.X);
                    set.End();
                    bool noPlateBetween = !this.HasPlateBetween(plates[i], plates[j], plates);
                    if (this.FixingPoints(plates[i], plates[j], ref firstIndex, ref secondIndex, pointFound, removeMerged, firstIsLeft) && noPlateBetween)
                    {
                        if (firstIsLeft)
                        {
                            if (this.MergePlatePoints(plates[i], plates[j], firstIndex, secondIndex, removeMerged))
                            {
                                plates[i].WasMerged(plates[j]);
                                if (removeMerged)
                                {
                                    plates.RemoveAt(j);
                                    j--;
                                }
                                else
                                {
                                    // Both plates now hold the same list object, so any later
                                    // change to one outline shows in the other.
                                    plates[j].roofPoints = plates[i].roofPoints;
                                }
                            }
                        }
                        else if (this.MergePlatePoints(plates[j], plates[i], secondIndex, firstIndex, removeMerged))
                        {
                            plates[j].WasMerged(plates[i]);
                            if (removeMerged)
                            {
                                plates.RemoveAt(i);
                                i--;
                            }
                            else
                            {
                                plates[i].roofPoints = plates[j].roofPoints;
                            }
                            break;
                        }
                    }
                }
            }
            return plates;
        }
        /// <summary>
        /// True when some third plate, parallel to a, has the midpoint of its first edge between
        /// the X of a[0] and b[1] and between the X of b[0] and a[1], per Tools.IsBetween. Its
        /// midpoint Z must also pass Compare.GE against 0, measured after SetPlane Begin with a's
        /// outline. Every plate tested needs at least two points, and each pass calls End before
        /// moving on or returning.
        /// </summary>
        private bool HasPlateBetween(RoofPlates a, RoofPlates b, List<RoofPlates> plates)
        {
            bool retFunc = false;
            foreach (RoofPlates plate in plates)
            {
                if ((object)a != (object)plate && (object)b != (object)plate)
                {
                    SetPlane set = new SetPlane(new Tekla.Structures.Model.Model());
                    set.AddList(a.roofPoints);
                    set.AddList(b.roofPoints);
                    set.AddList(plate.roofPoints);
                    set.Begin(Tools.GetCoordFromPointList(a.roofPoints));
                    Point middlePoint = Tools.GetMiddlePoint(new LineSegment(plate.roofPoints[0], plate.roofPoints[1]));
                    if (Tools.IsBetween(middlePoint.X, a.roofPoints[0].X, b.roofPoints[1].X)
                        && Tools.IsBetween(middlePoint.X, b.roofPoints[0].X, a.roofPoints[1].X)
                        && Parallel.PlaneToPlane(plate.roofPlane, a.roofPlane)
                        && Compare.GE(middlePoint.Z, 0))
                    {
                        retFunc = true;
                        set.End();
                        break;
                    }
                    set.End();
                }
            }
            return retFunc;
        }
        /// <summary>
        /// Decides whether two plates can merge and, if needed, picks the merge indexes. With a
        /// shared point (ff), it returns false only when IsLastPoint holds for both shared points
        /// and sameHeigts is true, and it leaves the indexes as they are. Without a shared point,
        /// maxPlateHeight must pass Compare.EQ. It then searches for two edges, neither parallel to
        /// its plate's first edge, whose lines meet in one point that passes Compare.GT in Z
        /// against all four edge ends. Each end must also pass Compare.LT against its plate's
        /// highest point.
        /// </summary>
        private bool FixingPoints(RoofPlates a, RoofPlates b, ref int banPoint, ref int ii, bool ff, bool sameHeigts, bool aFirst)
        {
            bool found = false;

            if (ff)
            {
                return !(this.IsLastPoint(a.roofPoints[banPoint], a.roofPoints)
                    && this.IsLastPoint(b.roofPoints[ii], b.roofPoints)
                    && sameHeigts);
            }
            if (!Compare.EQ(a.maxPlateHeight, b.maxPlateHeight))
            {
                return found;
            }
            Line ll1 = new Line(a.roofPoints[0], a.roofPoints[1]);
            Line ll2 = new Line(b.roofPoints[0], b.roofPoints[1]);
            for (int i = 1; i < a.roofPoints.Count; i++)
            {
                int second = (i + 1) % a.roofPoints.Count;
                Line newvector = new Line(a.roofPoints[i], a.roofPoints[second]);
                if (!Parallel.LineToLine(newvector, ll1))
                {
                    for (int j = 1; j < b.roofPoints.Count; j++)
                    {
                        int second2 = (j + 1) % b.roofPoints.Count;
                        Line currentVector = new Line(b.roofPoints[j], b.roofPoints[second2]);
                        if (Parallel.LineToLine(currentVector, ll2))
                        {
                            continue;
                        }
                        // Intersection.LineToLine returns the shortest segment between two lines,
                        // or null for parallel lines. Matching ends mean the lines truly meet.
                        LineSegment ls = Intersection.LineToLine(newvector, currentVector);
                        if (ls != null)
                        {
                            if (Tools.PointsAreSame(ls.Point1, ls.Point2) && (Compare.GT(ls.Point1.Z, a.roofPoints[i].Z) && Compare.GT(ls.Point1.Z, a.roofPoints[second].Z) && Compare.GT(ls.Point1.Z, b.roofPoints[j].Z) && Compare.GT(ls.Point1.Z, b.roofPoints[second2].Z)) && (Compare.LT(a.roofPoints[i].Z, a.GetHighestPoint().Z)) && (Compare.LT(b.roofPoints[j].Z, b.GetHighestPoint().Z)) && (Compare.LT(a.roofPoints[second].Z, a.GetHighestPoint().Z)) && (Compare.LT(b.roofPoints[second2].Z, b.GetHighestPoint().Z)))
                            {
                                // The four cases pick which edge ends share the same Z. The index
                                // conditions keep the compared ends off points 0 and 1, the ends
                                // of each plate's first edge. The break after these cases uses
                                // only the first qualifying meeting point, even when no case
                                // matched.
                                if (Compare.EQ(a.roofPoints[i].Z, b.roofPoints[j].Z) && i != 1 && j != 1)
                                {
                                    banPoint = i;
                                    ii = j - 1;
                                    found = true;
                                }
                                else if (Compare.EQ(a.roofPoints[i].Z, b.roofPoints[second2].Z) && i != 1 && second2 != 0)
                                {
                                    banPoint = i;
                                    ii = j;
                                    found = true;
                                }
                                else if (Compare.EQ(a.roofPoints[second].Z, b.roofPoints[j].Z) && second != 0 && j != 1)
                                {
                                    banPoint = second;
                                    ii = j - 1;
                                    found = true;
                                }
                                else if (Compare.EQ(a.roofPoints[second].Z, b.roofPoints[second2].Z) && second != 0 && second2 != 0)
                                {
                                    banPoint = second;
                                    ii = j;
                                    found = true;
                                }
                                // When aFirst is false, MergeNeighborPlates swaps the roles: ii
                                // becomes the index on the absorbing plate and banPoint the index
                                // on the absorbed one. Both are shifted one step for that call.
                                if (found && !aFirst)
                                {
                                    banPoint = banPoint - 1;
                                    ii = ii + 1;
                                }
                                break;
                            }
                        }
                    }

                    if (found)
                    {
                        break;
                    }
                }
            }
            return found;
        }
        /// <summary>
        /// Puts every point of b into a after aIndex. The insertion starts at b[bIndex + 1], wraps
        /// around b and ends with b[bIndex]. For example, with four points in b and bIndex 1, the
        /// inserted order is b[2], b[3], b[0], b[1]. Unless force is set, it first returns false
        /// without inserting when a[aIndex] fails Compare.NZ on its distance to the segment from
        /// a's next point to b's point before bIndex.
        /// </summary>
        private bool MergePlatePoints(RoofPlates a, RoofPlates b, int aIndex, int bIndex, bool force)
        {
            int nextA = (aIndex + 1) % a.roofPoints.Count;
            int previousB = (bIndex - 1 < 0) ? b.roofPoints.Count - 1 : bIndex - 1;
            LineSegment checkLine = new LineSegment(a.roofPoints[nextA], b.roofPoints[previousB]);
            if (!Compare.NZ(Distance.PointToLineSegment(a.roofPoints[aIndex], checkLine)) && !force)
            {
                return false;
            }
            int current = bIndex + 1;
            int counter = bIndex + 1;
            while (current != bIndex)
            {
                current = counter % b.roofPoints.Count;
                a.InsertPoint(b.roofPoints[current], aIndex + 1);
                aIndex++;
                counter++;
            }
            return true;
        }
        /// <summary>
        /// Joins plates that have parallel planes, the same create flag and, when separateLayers is
        /// set, the same layer. For each point of i that j also holds, it walks j's outline from
        /// that point. It inserts j's points into i after it until the next j point is one i
        /// already holds; then j is removed and i is cleaned. If the walk comes back to the start
        /// first, i's points are restored from the backup.
        /// </summary>
        private List<RoofPlates> CheckAndMergeNeighborPlates(List<RoofPlates> plates, bool separateLayers)
        {
            for (int i = 0; i < plates.Count; i++)
            {
                for (int j = 0; j < plates.Count; j++)
                {
                    bool firstLayerI = plates[i].firstLayer;
                    bool firstLayerJ = plates[j].firstLayer;
                    if (firstLayerI != firstLayerJ && separateLayers)
                    {
                        continue;
                    }
                    bool createI = plates[i].create;
                    bool createJ = plates[j].create;
                    if (createI != createJ)
                    {
                        continue;
                    }
                    if (!Parallel.PlaneToPlane(plates[i].roofPlane, plates[j].roofPlane) || i == j)
                    {
                        continue;
                    }
                    bool found = false;
                    int banPoint = 0;
                    for (int foreignPointCounter = 0; foreignPointCounter < plates[i].roofPoints.Count; foreignPointCounter++)
                    {
                        List<Point> backupPoints = new List<Point>(plates[i].roofPoints);
                        if (Tools.ListPointContains(plates[i].roofPoints[foreignPointCounter], plates[j].roofPoints))
                        {
                            banPoint = plates[j].roofPoints.IndexOf(plates[i].roofPoints[foreignPointCounter]);
                            for (int k = 0; k < plates[j].roofPoints.Count; k++)
                            {
                                // For example, i = [A, B, C, D] and j = [B, E, F, C]. At B,
                                // foreignPointCounter is 1 and banPoint is 0. F is not in i, so
                                // InsertPoint(E, 2) runs. At the next step C is in i, so
                                // InsertPoint(F, 3) runs and the merge finishes.
                                int kk = (banPoint + 1 + k) % plates[j].roofPoints.Count;
                                int kkk = (kk + 1) % plates[j].roofPoints.Count;
                                if (Tools.ListPointContains(plates[j].roofPoints[kkk], plates[i].roofPoints) && banPoint != kkk)
                                {
                                    found = true;
                                    plates[i].WasMerged(plates[j]);
                                    plates[i].InsertPoint(plates[j].roofPoints[kk], foreignPointCounter + 1);
                                    plates[i].RemovePointsOnLine();
                                    // After j is removed, i moves down one if j was before it.
                                    // Setting j to 0 and then the loop's j++ restarts the partner
                                    // scan at index 1.
                                    plates.RemoveAt(j);
                                    if (j < i)
                                    {
                                        i--;
                                    }
                                    j = 0;
                                    break;
                                }
                                else
                                {
                                    if (banPoint == kkk)
                                    { break; }
                                    else
                                    {
                                        plates[i].InsertPoint(plates[j].roofPoints[kk], foreignPointCounter + 1);
                                        foreignPointCounter++;
                                    }
                                }
                            }
                            if (found)
                            {
                                break;
                            }
                            else
                            {
                                // No closing point was found from this start point, so the inserts
                                // made for it are undone.
                                plates[i].roofPoints = backupPoints;
                            }
                        }
                    }
                }
            }

            return plates;
        }
        /// <summary>
        /// Cuts the plates at each level in plateZ. For every pair of touching plates
        /// (HasSameParallelPlane in either order) whose maxPlateHeight values both pass Compare.LE
        /// against the level, the line they share is met with Z = level. The resulting point goes
        /// to both plates when plate j has no repeat plate and
        /// IntersectPointIsBetweenConnectionPoints accepts it. CheckPointInside then passes points
        /// between each plate and every other plate in both directions.
        /// </summary>
        private List<RoofPlates> CheckHeights(List<double> plateZ, List<RoofPlates> roofs)
        {
            for (int i = 0; i < plateZ.Count; i++)
            {
                double currentZ = plateZ[i];

                GeometricPlane cutPlane = new GeometricPlane(new Point(0, 0, currentZ), new Vector(0, 0, 100));
                for (int j = 0; j < roofs.Count; j++)
                {
                    if (Compare.LE(plateZ[i], roofs[j].maxPlateHeight))
                    {
                        for (int k = 0; k < roofs.Count; k++)
                        {
                            if (j == k)
                            {
                                continue;
                            }
                            if (this.HasSameParallelPlane(roofs[j], roofs[k]) || this.HasSameParallelPlane(roofs[k], roofs[j]))
                            {
                                if (Compare.LE(plateZ[i], roofs[k].maxPlateHeight))
                                {
                                    if (!this.HasRepeatPlate(roofs, j))
                                    {
                                        Line ss = Intersection.PlaneToPlane(roofs[k].roofPlane, roofs[j].roofPlane);
                                        if (ss != null)
                                        {
                                            Point planeIntersect = Intersection.LineToPlane(ss, cutPlane);
                                            // j and k are passed in swapped parameter order, but
                                            // that method tests its two plates alike, so the
                                            // result does not depend on the order.
                                            if (planeIntersect != null && this.IntersectPointIsBetweenConnectionPoints(roofs, planeIntersect, j, k, ss))
                                            {
                                                // Each plate gets its own Point copy, so the two
                                                // outlines do not share one Point object.
                                                roofs[j].AddPoint(new Point(planeIntersect));
                                                roofs[k].AddPoint(new Point(planeIntersect));
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        for (int t = 0; t < roofs.Count; t++)
                        {
                            if (j != t)
                            {
                                this.CheckPointInside(roofs[j], roofs[t]);
                                this.CheckPointInside(roofs[t], roofs[j]);
                            }
                        }
                    }
                }
            }
            return roofs;
        }
        /// <summary>
        /// Rejects a level point for plates k and j based on any third plate s with more than two
        /// points. It rejects when ISPointBetweenTwoConnectionsPoints fails for s against both
        /// plates, s has a point on their shared line, and the point's Z after SetPlane Begin with
        /// s passes Compare.LT against 0. It also rejects when the check holds for either plate, s
        /// is within one list position of k or j, and that Z passes Compare.GT against 0.
        /// </summary>
        private bool IntersectPointIsBetweenConnectionPoints(List<RoofPlates> roofs, Point planeIntersect, int k, int j, Line ss)
        {
            bool trueOrFalse = true;
            for (int s = 0; s < roofs.Count; s++)
            {
                if (s == k || s == j || roofs[s].roofPoints.Count <= 2)
                {
                    continue;
                }
                if (!this.ISPointBetweenTwoConnectionsPoints(roofs[s], roofs[k], roofs, k)
                    && !this.ISPointBetweenTwoConnectionsPoints(roofs[s], roofs[j], roofs, j)
                    && this.HasPointOnLine(roofs[s], ss))
                {
                    SetPlane t2 = new SetPlane(new Tekla.Structures.Model.Model());
                    t2.AddPoints(planeIntersect);
                    t2.Begin(Tools.GetCoordFromPointList(roofs[s].roofPoints));
                    if (Compare.LT(planeIntersect.Z, 0))
                    {
                        t2.End();
                        return false;
                    }
                    t2.End();
                }

                // Adjacency here is by index in roofs, not by geometry.
                if ((!this.ISPointBetweenTwoConnectionsPoints(roofs[s], roofs[k], roofs, k) && !this.ISPointBetweenTwoConnectionsPoints(roofs[s], roofs[j], roofs, j)) || (Math.Abs(j - s) > 1 && Math.Abs(k - s) > 1))
                {
                    continue;
                }
                SetPlane t = new SetPlane(new Tekla.Structures.Model.Model());
                t.AddPoints(planeIntersect);
                t.Begin(Tools.GetCoordFromPointList(roofs[s].roofPoints));
                if (Compare.GT(planeIntersect.Z, 0))
                {
                    t.End();
                    return false;
                }
                t.End();
            }

            return trueOrFalse;
        }
        /// <summary>
        /// Starts from b's first edge and widens it with the first edges of other plates that are
        /// parallel to plates[banPlate], lie in its plane and touch it. ConnectingPoint keeps the
        /// pair of points farthest apart. When a has more than two points, it returns whether both
        /// ends pass Compare.LE against 0 in Z after SetPlane Begin with a's coordinates; otherwise
        /// it returns true.
        /// </summary>
        private bool ISPointBetweenTwoConnectionsPoints(RoofPlates a, RoofPlates b, List<RoofPlates> plates, int banPlate)
        {
            bool retFunc = true;
            Point connetion1 = new Point(b.roofPoints[0]);
            Point connetion2 = new Point(b.roofPoints[1]);
            for (int i = 0; i < plates.Count; i++)
            {
                if (i != banPlate && Parallel.PlaneToPlane(plates[i].roofPlane, plates[banPlate].roofPlane))
                {
                    if (Compare.LT(Distance.PointToPlane(plates[i].roofPoints[0], plates[banPlate].roofPlane), 1)
                        && this.HasSameParallelPlane(plates[i], plates[banPlate]))
                    {
                        this.ConnectingPoint(ref connetion1, ref connetion2, plates[i].roofPoints[0], plates[i].roofPoints[1]);
                    }
                }
            }

            if (a.roofPoints.Count > 2)
            {
                SetPlane set = new SetPlane(new Tekla.Structures.Model.Model());
                set.AddPoints(connetion1, connetion2);
                set.Begin(Tools.GetCoordFromPointList(a.roofPoints));
                retFunc = Compare.LE(connetion1.Z, 0) && Compare.LE(connetion2.Z, 0);
                set.End();
            }

            return retFunc;
        }
        /// <summary>
        /// Replaces (a, b) with whichever of the six pairs among the four points wins the
        /// Compare.GT checks against the other five distances. When no pair does, a and b stay as
        /// they are. For example, on one line with a = 0, b = 10, c = 5 and d = 20, the distances
        /// are 10, 15, 5, 10, 20 and 5. The a–d branch then sets b to d, giving the span 0 to 20.
        /// </summary>
        private void ConnectingPoint(ref Point a, ref Point b, Point c, Point d)
        {
            double dis1 = Distance.PointToPoint(a, b);
            double dis2 = Distance.PointToPoint(c, d);
            double dis3 = Distance.PointToPoint(a, c);

            double dis4 = Distance.PointToPoint(b, d);
            double dis5 = Distance.PointToPoint(a, d);
            double dis6 = Distance.PointToPoint(b, c);

            if (Compare.GT(dis2, dis1) && Compare.GT(dis2, dis3) && Compare.GT(dis2, dis4) && Compare.GT(dis2, dis5) && Compare.GT(dis2, dis6))
            {
                a = new Point(c);
                b = new Point(d);
                return;
            }
            if (Compare.GT(dis3, dis1) && Compare.GT(dis3, dis2) && Compare.GT(dis3, dis4) && Compare.GT(dis3, dis5) && Compare.GT(dis3, dis6))
            {
                b = new Point(c);
                return;
            }
            if (Compare.GT(dis4, dis1) && Compare.GT(dis4, dis3) && Compare.GT(dis4, dis2) && Compare.GT(dis4, dis5) && Compare.GT(dis4, dis6))
            {
                a = new Point(d);
                return;
            }
            if (Compare.GT(dis5, dis1) && Compare.GT(dis5, dis3) && Compare.GT(dis5, dis2) && Compare.GT(dis5, dis4) && Compare.GT(dis5, dis6))
            {
                b = new Point(d);
                return;
            }
            if (Compare.GT(dis6, dis1) && Compare.GT(dis6, dis3))
            {
                if (Compare.GT(dis6, dis2))
                {
                    if (Compare.GT(dis6, dis4))
                    {
                        if (Compare.GT(dis6, dis5))
                        {
                            a = new Point(c);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// True when another plate has a plane parallel to plates[ban], a first point whose
        /// distance to that plane passes Compare.LT against 1, and HasSameParallelPlane toward it.
        /// When this holds, CheckHeights skips adding level points for that plate.
        /// </summary>
        private bool HasRepeatPlate(List<RoofPlates> roofs, int ban)
        {
            bool retFunc = false;
            for (int i = 0; i < roofs.Count; i++)
            {
                if (i == ban)
                {
                    continue;
                }
                if (Parallel.PlaneToPlane(roofs[i].roofPlane, roofs[ban].roofPlane))
                {
                    if (Compare.LT(Distance.PointToPlane(roofs[i].roofPoints[0], roofs[ban].roofPlane), 1))
                    {
                        if (this.HasSameParallelPlane(roofs[i], roofs[ban]))
                        {
                            retFunc = true;
                            break;
                        }
                    }
                }
            }

            return retFunc;
        }
        /// <summary>
        /// Adds to test2 each point of test1 whose distance to test2's plane passes Compare.LT
        /// against 1 and that sits in test2 after SetPlane Begin with test2's coordinates. For a
        /// two-point test2 this means on its segment; otherwise inside its outline by
        /// Geo.IsPointInsidePolygon2D, or with X between test2's first two points by
        /// Tools.IsBetween. An empty test2 is left alone. In every branch End runs before AddPoint.
        /// </summary>
        private void CheckPointInside(RoofPlates test1, RoofPlates test2)
        {
            if (test2.roofPoints.Count > 0)
            {
                foreach (Point item1 in test1.roofPoints)
                {
                    if (Compare.LT(Distance.PointToPlane(item1, test2.roofPlane), 1))
                    {
                        SetPlane set = new SetPlane(new Tekla.Structures.Model.Model());
                        set.AddPoints(test2.roofPoints.ToArray());
                        set.AddPoints(item1);
                        set.Begin(Tools.GetCoordFromPointList(test2.roofPoints));

                        if (test2.roofPoints.Count == 2)
                        {
                            LineSegment ls = new LineSegment(test2.roofPoints[0], test2.roofPoints[1]);
                            if (Compare.EQ(Distance.PointToLineSegment(item1, ls), 0))
                            {
                                set.End();
                                test2.AddPoint(item1);
                            }
                            else
                            {
                                set.End();
                            }
                        }
                        else if (Geo.IsPointInsidePolygon2D(test2.roofPoints, item1, true) || Tools.IsBetween(item1.X, test2.roofPoints[0].X, test2.roofPoints[1].X))
                        {
                            set.End();
                            test2.AddPoint(item1);
                        }
                        else
                        {
                            set.End();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Returns the first point GetPointsOnSamePlate finds, or null when there is none. Callers
        /// treat null as "not connected".
        /// </summary>
        private Point GetConectionPointBetween(RoofPlates a, RoofPlates b)
        {
            Point retValue = null;
            List<Point> retList = new List<Point>();
            retList = this.GetPointsOnSamePlate(a, b);

            if (retList.Count > 0)
            {
                retValue = retList[0];
            }
            return retValue;
        }
        /// <summary>
        /// Returns the points of a that sit in b. Each point's distance to a plane fitted to b's
        /// points must pass Compare.LT against 1. After SetPlane Begin with b's coordinates, the
        /// point must also lie on b's segment when b has two points, or inside b's outline by
        /// Geo.IsPointInsidePolygon2D. The plane is refitted for every point of a.
        /// </summary>
        private List<Point> GetPointsOnSamePlate(RoofPlates a, RoofPlates b)
        {
            List<Point> outPoints = new List<Point>();
            foreach (Point item in a.roofPoints)
            {
                if (Compare.LT(Distance.PointToPlane(item, Tools.GetPlaneFromPointList(b.roofPoints)), 1))
                {
                    SetPlane set = new SetPlane(new Tekla.Structures.Model.Model());
                    set.AddPoints(b.roofPoints.ToArray());
                    set.AddPoints(item);
                    set.Begin(Tools.GetCoordFromPointList(b.roofPoints));
                    if (b.roofPoints.Count == 2)
                    {
                        LineSegment ls = new LineSegment(b.roofPoints[0], b.roofPoints[1]);
                        if (Compare.EQ(Distance.PointToLineSegment(item, ls), 0))
                        {
                            outPoints.Add(item);
                        }
                    }
                    else if (Geo.IsPointInsidePolygon2D(b.roofPoints, item, true))
                    {
                        outPoints.Add(item);
                    }
                    set.End();
                }
            }

            return outPoints;
        }
        /// <summary>
        /// Shallow copies: each list is new, but it holds the plates' own Point objects.
        /// </summary>
        private List<List<Point>> GetContourInList(List<RoofPlates> roofList)
        {
            List<List<Point>> retList = new List<List<Point>>();
            for (int i = 0; i < roofList.Count; i++)
            {
                retList.Add(new List<Point>(roofList[i].roofPoints));
            }

            return retList;
        }

        /// <summary>
        /// Finds the outline's top Z by keeping each Z that passes Compare.GT against the current
        /// maximum, starting from Double.MinValue. It then returns whether the gap between
        /// purposedPoint.Z and that maximum passes Compare.LT against 1. An empty list leaves the
        /// maximum at Double.MinValue.
        /// </summary>
        private bool IsLastPoint(Point purposedPoint, List<Point> listOfPoints)
        {
            double maxZ = Double.MinValue;
            foreach (Point item in listOfPoints)
            {
                if (Compare.GT(item.Z, maxZ))
                {
                    maxZ = item.Z;
                }
            }
            return Compare.LT(Math.Abs(purposedPoint.Z - maxZ), 1);
        }
        /// <summary>
        /// Collects the Z values where CheckHeights must cut. Each plate adds its maxPlateHeight
        /// when it is new and passes Compare.LE against maxLevel; otherwise maxLevel is added if it
        /// is missing. The point where three plate planes meet adds its Z when it is within
        /// minHeight and maxLevel by Tools.IsBetween, passes Compare.NZ and is new. The result is
        /// sorted ascending.
        /// </summary>
        private List<double> GetLevels(List<RoofPlates> plates, double minHeight, double maxLevel)
        {
            List<double> levels = new List<double>();
            for (int i = 0; i < plates.Count; i++)
            {
                if (!Tools.ContainsDoubleValue(levels, plates[i].maxPlateHeight) && Compare.LE(plates[i].maxPlateHeight, maxLevel))
                {
                    levels.Add(plates[i].maxPlateHeight);
                }
                else if (!Tools.ContainsDoubleValue(levels, maxLevel))
                {
                    levels.Add(maxLevel);
                }
                for (int j = i + 1; j < plates.Count; j++)
                {
                    Line tempLine = Intersection.PlaneToPlane(plates[j].roofPlane, plates[i].roofPlane);
                    for (int z = j + 1; z < plates.Count; z++)
                    {
                        if (i != z && z != j && tempLine != null)
                        {
                            Point planeInterPoint = Intersection.LineToPlane(tempLine, plates[z].roofPlane);
                            if (planeInterPoint != null)
                            {
                                if (Tools.IsBetween(planeInterPoint.Z, minHeight, maxLevel))
                                {
                                    if (Compare.NZ(planeInterPoint.Z))
                                    {
                                        if (!Tools.ContainsDoubleValue(levels, planeInterPoint.Z))
                                        {
                                            levels.Add(planeInterPoint.Z);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            levels.Sort((a, b) => a.CompareTo(b));
            return levels;
        }
        /// <summary>
        /// Reports whether any point of test1 sits in test2, without testing that the planes are
        /// parallel. The point's distance to test2's plane must pass Compare.LT against 1. After
        /// SetPlane Begin with test2's coordinates, it must lie on test2's segment (two points) or
        /// inside its outline. The test is one-sided, so callers run it in both orders.
        /// </summary>
        private bool HasSameParallelPlane(RoofPlates test1, RoofPlates test2)
        {
            bool WZ = false;
            foreach (Point item in test1.roofPoints)
            {
                if (Compare.LT(Distance.PointToPlane(item, test2.roofPlane), 1))
                {
                    SetPlane set = new SetPlane(new Tekla.Structures.Model.Model());
                    set.AddPoints(test2.roofPoints.ToArray());
                    set.AddPoints(item);
                    set.Begin(Tools.GetCoordFromPointList(test2.roofPoints));
                    if (test2.roofPoints.Count == 2)
                    {
                        LineSegment ls = new LineSegment(test2.roofPoints[0], test2.roofPoints[1]);
                        if (Compare.EQ(Distance.PointToLineSegment(item, ls), 0))
                        {
                            WZ = true;
                            set.End();
                            break;
                        }
                    }
                    else if (Geo.IsPointInsidePolygon2D(test2.roofPoints, item, true))
                    {
                        WZ = true;
                        set.End();
                        break;
                    }
                    set.End();
                }
            }
            return WZ;
        }
        /// <summary>
        /// True when any point of test1 passes Compare.ZR on its distance to line l.
        /// </summary>
        private bool HasPointOnLine(RoofPlates test1, Line l)
        {
            bool retFunc = false;
            foreach (Point item in test1.roofPoints)
            {
                if (Compare.ZR(Distance.PointToLine(item, l)))
                {
                    retFunc = true;
                    break;
                }
            }
            return retFunc;
        }
        /// <summary>
        /// Builds one plate per contour edge, reading every per-edge list at i + counter so that
        /// several outlines can share flat lists. The plate's plane passes through the edge and
        /// through a point beside the edge midpoint, on the inside of the contour, at height tg.
        /// maxPlateHeight and remainingHeight come from heights, maxHeight, roofLimits and
        /// roofTypes. The edge is stored as the plate's first line. areFirstLayersList, when given,
        /// supplies the last constructor argument; otherwise true is passed.
        /// </summary>
        private List<RoofPlates> CreateOneRoof(List<Point> roofContourInput, List<double> angles, List<double> heights, List<int> createPlates, int counter,
            List<double> maxHeight, List<int> roofLimits, List<int> roofTypes, List<bool> areFirstLayersList = null)
        {
            List<RoofPlates> plates = new List<RoofPlates>();
            Tekla.Structures.Model.Polygon polygon2 = Geo.ConvertPolygonFromListPoint(roofContourInput);
            //getting a roof
            for (int i = 0; i < roofContourInput.Count; i++)
            {
                int second = (i + 1) % roofContourInput.Count;
                // third wraps like second. xC gives a second direction in the contour plane for
                // Geo.GetNormalVectorInPlane.
                int third = (i + 2) % roofContourInput.Count;
                Point xA = roofContourInput[i];
                Point xB = roofContourInput[second];
                //tg(a) and tg(a+180)
                double tg = Math.Abs(Math.Tan(angles[i + counter]));
                if (Compare.GT(angles[i + counter], Math.PI / 2))
                {
                    tg *= -1;
                }
                Point xC = roofContourInput[third];
                Vector v1 = new Vector(xB - xA);
                Vector v2 = Geo.GetNormalVectorInPlane(v1, new Vector(xC - xA));
                Point centerPoint = xA + xB;
                centerPoint.X /= 2;
                centerPoint.Y /= 2;
                centerPoint.Z /= 2;
                // GetNormal gives a unit vector, so centerPoint2 lies one unit from the midpoint.
                // It sits on the side Geo.IsPointInsidePolygon2D reports as inside the contour, or
                // on the other side if not. With its Z set to tg, the plane rises tg per unit of
                // distance from an edge lying at Z 0.
                Point centerPoint2 = centerPoint + (Point)v2.GetNormal();
                if (!Geo.IsPointInsidePolygon2D(polygon2, centerPoint2, true))
                {
                    centerPoint2 = centerPoint - (Point)v2.GetNormal();
                }
                centerPoint2.Z = tg;
                //making the plane
                GeometricPlane roofPlaneTemp = new GeometricPlane(xA, new Vector(xB - xA), new Vector(centerPoint2 - centerPoint));
                RoofPlates tempPlate = new RoofPlates();
                double maxPlateHeight = 0;
                double remainingHeight = 0;

                // With limit 0 and type 0, maxPlateHeight is heights and remainingHeight is 20000.
                // Otherwise, if Compare.GT holds between heights and maxHeight, both become
                // maxHeight (for example 4000 and 4000). If it does not, maxPlateHeight is heights
                // and remainingHeight is maxHeight (for example 3000 and 4000).
                if (roofLimits[i + counter] == 0 && roofTypes[i + counter] == 0)
                {
                    maxPlateHeight = heights[i + counter];
                    remainingHeight = 20000;
                }
                else if (Compare.GT(heights[i + counter], maxHeight[i + counter]))
                {
                    maxPlateHeight = maxHeight[i + counter];
                    remainingHeight = maxHeight[i + counter];
                }
                else
                {
                    maxPlateHeight = heights[i + counter];
                    remainingHeight = maxHeight[i + counter];
                }

                if (areFirstLayersList != null)
                {
                    tempPlate = new RoofPlates(roofPlaneTemp, maxPlateHeight, createPlates[i + counter], angles[i + counter], remainingHeight, roofTypes[i + counter], areFirstLayersList[i + counter]);
                }
                else
                {
                    tempPlate = new RoofPlates(roofPlaneTemp, maxPlateHeight, createPlates[i + counter], angles[i + counter], remainingHeight, roofTypes[i + counter], true);
                }
                tempPlate.AddFirstLine(xA, xB);
                // Only plates whose maxPlateHeight passes Compare.GT against 0 are kept, so the
                // result can be shorter than the contour and its positions need not match edge
                // indexes.
                if (Compare.GT(maxPlateHeight, 0))
                {
                    plates.Add(tempPlate);
                }
            }

            return plates;
        }
        public Roof()
        {
        }

    }
}
