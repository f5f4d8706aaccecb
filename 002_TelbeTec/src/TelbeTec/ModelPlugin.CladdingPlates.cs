/*
 * Creates contour plates for a wall part and cuts their outlines to the part's solid.
 * CreateOuterPlates builds the wall polygons first. It then checks how the outer contour sits
 * against the solid and passes a fresh outline to section, brick or edge-cut routines. Last, it
 * inserts one plate for each further contour. CreateDoorPlates looks for a rectangular step next
 * to each door corner point using TryFindStepCorners, and turns each match into a plate. Plates
 * made in these two methods have their point lists appended to contourPointLists, and those that
 * insert successfully are added to createdPlates, which DeleteContourPlates walks.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using pelnovel;
using Tekla.Structures;
using Tekla.Structures.Catalogs;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Plugins;
using Point = Tekla.Structures.Geometry3d.Point;


using TSM = Tekla.Structures.Model;

namespace TelbeTec
{
    public partial class ModelPlugin : PluginBase
    {
        /// <summary>
        /// Returns true only when all four corners of the beam's bounding box, seen in X and Z, lie
        /// inside the treatment's contour polygon. It returns false early if useData is null, if
        /// Bricks2 is null or empty, if the contour has no points, or if the beam has no solid.
        /// </summary>
        private bool IsBeamInsideSurface(SurfaceTreatment useData, Beam beam)
        {
            if (useData == null)
                return false;

            if (Bricks2 == null || Bricks2.Count == 0)
                return false;

            Contour contour = useData.Polygon;

            ArrayList ptList = contour.ContourPoints;

            if (ptList == null || (ptList.Count == 0))
                return false;

            Polygon polygon = new Polygon();
            polygon.Points = ptList;
            // The test points take their Y from the first contour point, which puts them in the
            // contour's plane, so only the bounding box's X and Z spans are tested.
            double planeY = ((Point)ptList[0]).Y;

            Solid solid = beam.GetSolid();

            if (solid == null)
                return false;

            // Lower left, upper left, upper right and lower right corners of the solid's X–Z
            // extent, in that order.
            Point firstPoint = new Point(solid.MinimumPoint.X, planeY, solid.MinimumPoint.Z);
            Point secondPoint = new Point(solid.MinimumPoint.X, planeY, solid.MaximumPoint.Z);
            Point thirdPoint = new Point(solid.MaximumPoint.X, planeY, solid.MaximumPoint.Z);
            Point fourthPoint = new Point(solid.MaximumPoint.X, planeY, solid.MinimumPoint.Z);

            // The first corner found outside the polygon ends the check with false, so any corner
            // sticking out rejects the beam.
            if (!IsPointInsidePolygon(polygon, firstPoint, false))
                return false;

            if (!IsPointInsidePolygon(polygon, secondPoint, false))
                return false;

            if (!IsPointInsidePolygon(polygon, thirdPoint, false))
                return false;

            if (!IsPointInsidePolygon(polygon, fourthPoint, false))
                return false;

            return true;
        }

        /// <summary>
        /// Stores in structuresData the leftover length of the top and bottom brick courses after
        /// whole bricks and their mortar joints have been fitted into the part's X span, less the
        /// two outer margins.
        /// </summary>
        private void SetBrickPartLengths(Part part)
        {
            var solid = part.GetSolid();
            var length = solid.MaximumPoint.X - solid.MinimumPoint.X;

            // The margins are taken off and the result is rounded to five decimals, so
            // floating-point noise does not shift the remainder below.
            length -= structuresData.OutVerMALeft + structuresData.OutVerMARight;
            length = Math.Round(length, 5);

            // Worked example: length 1000, RightTopPart 100, MortarWidth1 10 and UpperLength 240
            // give (1000 − 100 − 10) % 250 = 890 % 250 = 140. Double % keeps the sign of the left
            // side, so a negative difference gives a negative remainder. Each course is updated
            // only when its right part is not Constants.DEF.
            if (Compare.NE(structuresData.RightTopPart, Constants.DEF))
            {
                structuresData.BrickPartLength1 = (length - structuresData.RightTopPart - structuresData.MortarWidth1) %
                                       (structuresData.UpperLength + structuresData.MortarWidth1);
            }

            if (Compare.NE(structuresData.RightBottPart, Constants.DEF))
            {
                structuresData.BrickPartLength2 = (length - structuresData.RightBottPart - structuresData.MortarWidth2) %
                                       (structuresData.BottomLength + structuresData.MortarWidth2);
            }
        }

        /// <summary>
        /// For each door point under key 8 of cornerPoints[0], finds its position in the outer
        /// contour (contours[0]). It tests the contour around that point for a rectangular step
        /// and, on a match, inserts a plate through the step's four corners. Each corner may first
        /// be moved to a position given in the wallLimits door point lists.
        /// </summary>
        private void CreateDoorPlates(Part part, ArrayList contours,
            Dictionary<int, ArrayList>[] cornerPoints)
        {
            Dictionary<int, ArrayList> dictionary = cornerPoints[0];
            ArrayList doorPoints = new ArrayList();
            // TryGetValue leaves doorPoints null when key 8 is missing, so the null test also
            // covers that case. The method returns when there is no door point.
            if (!(dictionary.TryGetValue(8, out doorPoints) & doorPoints != null && doorPoints.Count >= 1))
                return;

            ArrayList outerContour = contours[0] as ArrayList;
            foreach (Point doorPoint in doorPoints)
            {
                ArrayList contourPts = new ArrayList();
                contourPts.AddRange(outerContour);
                // If the door point is not in the contour, pointIndex is −1, and the index check
                // further down keeps TryFindStepCorners from being called.
                int pointIndex = contourPts.IndexOf(doorPoint);
                int neighbourIndex = pointIndex + 1;
                bool found = false;
                ArrayList validPts = null;
                // When the door point is the last contour point, a second copy of the contour is
                // appended so pointIndex + 1 still names a real point, its wrap-around successor.
                if (pointIndex == contourPts.Count - 1)
                    contourPts.AddRange(outerContour);
                // A next point at the same height means the step runs the other way, so the
                // previous point becomes the neighbour, and TryFindStepCorners then uses its
                // backward pattern.
                if (Compare.EQ(doorPoint.Z, (contourPts[pointIndex + 1] as Point).Z))
                    neighbourIndex = pointIndex - 1;
                if (pointIndex > -1 && neighbourIndex > -1)
                    found = TryFindStepCorners(pointIndex, neighbourIndex, contourPts, out validPts);
                if (found && validPts != null)
                {
                    // Plate thickness is the larger of the upper and bottom widths plus 2.0; equal
                    // widths use the bottom one.
                    double width = structuresData.BottomWidth + 2.0;

                    if (Compare.GT(structuresData.UpperWidth, structuresData.BottomWidth))
                        width = structuresData.UpperWidth + 2.0;


                    ArrayList platePoints = new ArrayList();
                    ContourPlate contourPlate = new ContourPlate();
                    for (int index = 0; index < validPts.Count; ++index)
                    {
                        Point platePoint = new Point();
                        Point cornerPoint = validPts[index] as Point;
                        CopyPoint(cornerPoint, ref platePoint);

                        platePoints.Add(platePoint);
                        // Corner order follows TryFindStepCorners: the two lower corners (0 and 3)
                        // only take a new X, while the two upper corners (1 and 2) take a new X
                        // and Z. A replacement is used only when its Origin lies at exactly zero
                        // distance from the point.
                        if (index == 0)
                        {
                            foreach (VariablePoint.SecondaryPoints firstPointsList in wallLimits.DoorFirstPointsList)
                            {
                                if (Distance.PointToPoint(firstPointsList.Origin, platePoint) == 0.0)
                                    platePoint.X = firstPointsList.NewPoint.X;
                            }
                        }
                        else if (index == 1)
                        {
                            foreach (VariablePoint.SecondaryPoints secondPointsList in wallLimits.DoorSecondPointsList)
                            {
                                if (Distance.PointToPoint(secondPointsList.Origin, platePoint) == 0.0)
                                {
                                    platePoint.X = secondPointsList.NewPoint.X;
                                    platePoint.Z = secondPointsList.NewPoint.Z;
                                }
                            }
                        }
                        else if (index == 2)
                        {
                            foreach (VariablePoint.SecondaryPoints thirdPointsList in wallLimits.DoorThirdPointsList)
                            {
                                if (Distance.PointToPoint(thirdPointsList.Origin, platePoint) == 0.0)
                                {
                                    platePoint.X = thirdPointsList.NewPoint.X;
                                    platePoint.Z = thirdPointsList.NewPoint.Z;
                                }
                            }
                        }
                        else if (index == 3)
                        {
                            foreach (VariablePoint.SecondaryPoints fourthPointsList in wallLimits.DoorFourthPointsList)
                            {
                                if (Distance.PointToPoint(fourthPointsList.Origin, platePoint) == 0.0)
                                    platePoint.X = fourthPointsList.NewPoint.X;
                            }
                        }

                        // The plate's contour is placed at Y = 0, whatever Y the contour points
                        // have.
                        var pos = new Point(platePoint.X, 0, platePoint.Z);
                        contourPlate.AddContourPoint(new ContourPoint(pos, null));
                    }

                    contourPlate.Contour = contourAdjuster.ShapeContourAdjustment(contourPlate.Contour);
                    contourPlate.Class = ResourceStringLoader.LookUpString(27403);
                    contourPlate.Material.MaterialString = ResourceStringLoader.LookUpString(21420);
                    // The profile string is just the thickness number, formatted with the plugin's
                    // culture.
                    contourPlate.Profile.ProfileString = width.ToString(culture);
                    contourPlate.Position.Depth = Position.DepthEnum.FRONT;
                    contourPlate.Name = ResourceStringLoader.LookUpString(21471);
                    // Depth flips to BEHIND for the wall side numbered 1, so the plate grows
                    // toward the other face.
                    if (wallSide == 1)
                        contourPlate.Position.Depth = Position.DepthEnum.BEHIND;

                    // The adjusted point list is added to contourPointLists even when Insert
                    // fails. Only an inserted plate goes into createdPlates.
                    bool result = false;
                    result = contourPlate.Insert();
                    platePoints = contourAdjuster.ShapeContourAdjustment(platePoints);
                    contourPointLists.Add(platePoints);
                    if (result)
                        createdPlates.Add(contourPlate);
                }
            }
        }

        /// <summary>
        /// Checks whether the contour around pointIndex forms a raised rectangular step and returns
        /// its four corners. The corners come in the order lower right, upper right, upper left,
        /// lower left. Which way the contour is read depends on whether neighbourIndex is ahead of
        /// or behind pointIndex. corners stays null when there is no match.
        /// </summary>
        private bool TryFindStepCorners(int pointIndex, int neighbourIndex, ArrayList contour, out ArrayList corners)
        {
            corners = null;
            ArrayList contourPts = new ArrayList();
            contourPts.AddRange(contour);

            if (pointIndex < neighbourIndex)
            {
                // Forward case: the pattern reads pointIndex − 2 to pointIndex + 5. Near the
                // start, the list is doubled and pointIndex moves into the second copy. Example:
                // with 10 points and pointIndex 0 it becomes 10, and the second test doubles the
                // list again to 40 entries, so indexes 8 to 15 exist.
                if (pointIndex - 5 < 0)
                {
                    contourPts.AddRange(contourPts);
                    pointIndex += contour.Count;
                }

                if (pointIndex + 5 >= contour.Count)
                    contourPts.AddRange(contourPts);

                Point point1 = contourPts[pointIndex - 2] as Point;
                Point point2 = contourPts[pointIndex - 1] as Point;
                Point point3 = contourPts[pointIndex] as Point;
                Point point4 = contourPts[pointIndex + 1] as Point;
                Point point5 = contourPts[pointIndex + 2] as Point;
                Point point6 = contourPts[pointIndex + 3] as Point;
                Point point7 = contourPts[pointIndex + 4] as Point;
                Point point8 = contourPts[pointIndex + 5] as Point;

                // Required shape, read in list order: point2 to point3 runs level toward smaller
                // X, point3 to point4 rises straight up, point4 to point5 runs level toward
                // smaller X, point5 to point6 drops straight down, and point6 to point7 runs level
                // toward smaller X. point1 must not be below or left of point2, and point8 must
                // not be below or right of point7.
                if (Compare.EQ(point2.Z, point3.Z) && Compare.GT(point2.X, point3.X) &&
                    (Compare.EQ(point3.X, point4.X) && Compare.GT(point4.Z, point3.Z) &&
                     (Compare.EQ(point4.Z, point5.Z) && Compare.GT(point4.X, point5.X))) &&
                    ((Compare.EQ(point5.X, point6.X) && Compare.GT(point5.Z, point6.Z) &&
                      (Compare.EQ(point6.Z, point7.Z) && Compare.GT(point6.X, point7.X))) &&
                     (Compare.GE(point1.Z, point2.Z) && Compare.GE(point1.X, point2.X) &&
                      (Compare.GE(point8.Z, point7.Z) && Compare.LE(point8.X, point7.X)))))
                {
                    // point3 to point6 are the lower right, upper right, upper left and lower left
                    // corners, the order CreateDoorPlates relies on when it applies the door point
                    // lists.
                    corners = new ArrayList();
                    corners.Add(point3);
                    corners.Add(point4);
                    corners.Add(point5);
                    corners.Add(point6);
                    return true;
                }

                return false;
            }

            // Backward case: the pattern reads points pointIndex + 1 down to pointIndex - 4. Near
            // the start, pointIndex is moved into the second copy of the list, so pointIndex - 4
            // still falls on a real point. The list is doubled when the forward neighbour could
            // run past its end.
            if (pointIndex - 4 < 0)
            {
                contourPts.AddRange(contourPts);
                pointIndex += contour.Count;
            }

            if (pointIndex + 4 > contourPts.Count)
                contourPts.AddRange(contourPts);
            else if (pointIndex + 4 >= contour.Count)
                contourPts.AddRange(contourPts);

            Point point9 = contourPts[pointIndex + 1] as Point;
            Point point10 = contourPts[pointIndex] as Point;
            Point point11 = contourPts[pointIndex - 1] as Point;
            Point point12 = contourPts[pointIndex - 2] as Point;
            Point point13 = contourPts[pointIndex - 3] as Point;
            Point point14 = contourPts[pointIndex - 4] as Point;

            // Same step shape as the forward case, read from pointIndex + 1 downward, but only
            // these six points are tested: there are no flanking-point conditions like those on
            // point1 and point8.
            if (!Compare.EQ(point9.Z, point10.Z) || !Compare.GT(point9.X, point10.X) ||
                !Compare.EQ(point10.X, point11.X) || !Compare.GT(point11.Z, point10.Z) ||
                (!Compare.EQ(point11.Z, point12.Z) || !Compare.GT(point11.X, point12.X)) ||
                (!Compare.EQ(point12.X, point13.X) || !Compare.GT(point12.Z, point13.Z) ||
                 (!Compare.EQ(point13.Z, point14.Z) || !Compare.GT(point13.X, point14.X))))
                return false;

            // point10 to point13 give the same corner order as the forward case.
            corners = new ArrayList();
            corners.Add(point10);
            corners.Add(point11);
            corners.Add(point12);
            corners.Add(point13);
            return true;
        }

        /// <summary>
        /// Deletes from the model each plate recorded as inserted. The createdPlates list itself is
        /// left unchanged.
        /// </summary>
        private void DeleteContourPlates()
        {
            foreach (ContourPlate contourPlate in createdPlates)
                contourPlate.Delete();
        }

        /// <summary>
        /// Makes the plates for a wall part. The thickness is the larger of the two widths plus
        /// 2.0. Inner plates are placed 1.0 inside the solid's Y face on the side given by
        /// wallSide.
        /// </summary>
        private void CreateOuterPlates(ArrayList contours, Part part)
        {
            Solid solid = part.GetSolid();
            double width = structuresData.BottomWidth + 2.0;
            double yPosition = solid.MaximumPoint.Y - 1.0;

            if (wallSide == 1)
                yPosition = solid.MinimumPoint.Y + 1.0;

            if (Compare.GT(structuresData.UpperWidth, structuresData.BottomWidth))
                width = structuresData.UpperWidth + 2.0;

            // Runs before any outline work, ahead of the contour checks that follow.
            CreateWallPolygons(part);

            double length;
            ArrayList outline;
            // The four checks are independent, so several routines may run for one part. Each one
            // rebuilds the outline from contours[0] rather than sharing one list.
            if ((contours[0] as ArrayList).Count > 0)
            {
                if (!IsAboveSolid(contours[0] as ArrayList, solid))
                {
                    BuildWallOutline(contours[0] as ArrayList, true, solid, out length, out outline);
                    AddSectionPlates(outline, part);
                }

                if (!IsClearOfSolid(contours[0] as ArrayList, solid))
                {
                    BuildWallOutline(contours[0] as ArrayList, true, solid, out length, out outline);
                    BuildBrickOutline(outline, length, part);
                }

                if (!IsRightEdgeValid(contours[0] as ArrayList, solid))
                {
                    BuildWallOutline(contours[0] as ArrayList, true, solid, out length, out outline);
                    ApplyMinLengthCut(outline, length, solid);
                }

                if (!IsLeftEdgeValid(contours[0] as ArrayList, solid))
                {
                    BuildWallOutline(contours[0] as ArrayList, true, solid, out length, out outline);
                    ApplyMaxLengthCut(outline, length, solid);
                }
            }

            // Contours from index 1 on each become a plate directly, with no contour adjustment
            // and no name. The stored copies keep the original Y, while the plate points use
            // yPosition.
            for (int index = 1; index < contours.Count; ++index)
            {
                ArrayList platePoints = new ArrayList();
                ContourPlate contourPlate = new ContourPlate();
                foreach (Point point in contours[index] as ArrayList)
                {
                    // new Point copies are stored, so contourPointLists does not hold the caller's
                    // contour points.
                    platePoints.Add(new Point(point));
                    Point origin = new Point(point);
                    Point pos = new Point(origin.X, yPosition, origin.Z);
                    contourPlate.AddContourPoint(new ContourPoint(pos, null));
                }

                contourPlate.Class = ResourceStringLoader.LookUpString(27403);
                contourPlate.Material.MaterialString = ResourceStringLoader.LookUpString(21420);
                contourPlate.Profile.ProfileString = width.ToString(culture);
                contourPlate.Position.Depth = Position.DepthEnum.FRONT;
                if (wallSide == 1)
                    contourPlate.Position.Depth = Position.DepthEnum.BEHIND;
                bool result = false;
                result = contourPlate.Insert();
                contourPointLists.Add(platePoints);
                if (result)
                    createdPlates.Add(contourPlate);
            }
        }

        /// <summary>
        /// Moves each point of every list in verticaList by offsets chosen by the dictionary key
        /// whose corner list holds the point. The offset is taken for that list's position in
        /// verticaList. The shifted point is then written back into the dictionary list. When pts3
        /// is null nothing changes.
        /// </summary>
        private void ShiftPointsByOffsets(ref ArrayList verticaList, ref Dictionary<int, ArrayList> pts3)
        {
            for (int index = 0; index < verticaList.Count; ++index)
            {
                foreach (Point point in verticaList[index] as ArrayList)
                {
                    // Point is a reference type here (its fields are set through the foreach
                    // variable), so these shifts change the points inside verticaList itself.
                    if (pts3 == null)
                        continue;

                    foreach (int key in pts3.Keys)
                    {
                        ArrayList cornerList = null;
                        if (!pts3.TryGetValue(key, out cornerList) || !cornerList.Contains(point))
                            continue;

                        int pointIndex = cornerList.IndexOf(point);
                        // Key to direction: 1 and 7 move +X and −Z, 2 and 8 move +X and +Z, 3 and
                        // 6 move −X and −Z, 4 and 5 move −X and +Z.
                        switch (key)
                        {
                            case 1:
                                point.X += GetListItemOrLast(XPositiveOffsets, index);
                                point.Z -= GetListItemOrLast(ZNegativeOffsets, index);
                                break;
                            case 2:
                                point.X += GetListItemOrLast(XPositiveOffsets, index);
                                point.Z += GetListItemOrLast(ZPositiveOffsets, index);
                                break;
                            case 3:
                                point.X -= GetListItemOrLast(XNegativeOffsets, index);
                                point.Z -= GetListItemOrLast(ZNegativeOffsets, index);
                                break;
                            case 4:
                                point.X -= GetListItemOrLast(XNegativeOffsets, index);
                                point.Z += GetListItemOrLast(ZPositiveOffsets, index);
                                break;
                            case 5:
                                point.X -= GetListItemOrLast(XNegativeOffsets, index);
                                point.Z += GetListItemOrLast(ZPositiveOffsets, index);
                                break;
                            case 6:
                                point.X -= GetListItemOrLast(XNegativeOffsets, index);
                                point.Z -= GetListItemOrLast(ZNegativeOffsets, index);
                                break;
                            case 7:
                                point.X += GetListItemOrLast(XPositiveOffsets, index);
                                point.Z -= GetListItemOrLast(ZNegativeOffsets, index);
                                break;
                            case 8:
                                point.X += GetListItemOrLast(XPositiveOffsets, index);
                                point.Z += GetListItemOrLast(ZPositiveOffsets, index);
                                break;
                        }

                        // Only the first matching entry of the key's list is replaced, and it gets
                        // a copy rather than the shared point.
                        pts3[key][pointIndex] = new Point(point);
                    }
                }
            }
        }

        /// <summary>
        /// Cuts plates off the contour where it leaves and comes back to the solid's maximum X
        /// edge. It reorders the points to start at the lowest point on that edge, then walks
        /// backward from the highest edge point. Each run of points off the edge, bounded by edge
        /// points, goes to CreateContourPlate.
        /// </summary>
        private void ApplyMaxLengthCut(ArrayList points, double length, Solid solid)
        {
            ArrayList contourPts = new ArrayList();
            contourPts.AddRange(points);
            // lowestPoint starts at the solid's top Z and highestPoint at its bottom Z, so any
            // point on the maximum X edge replaces them in the scan below.
            Point lowestPoint = solid.MinimumPoint;
            Point highestPoint = solid.MinimumPoint;
            lowestPoint.Z = solid.MaximumPoint.Z;
            bool extend = false;
            double maximumPoint_X = solid.MaximumPoint.X;
            // When wallLimits.MaximumLength lies beyond the solid, the target X becomes that
            // length + 1 and extend is set.
            if (Compare.GT(wallLimits.MaximumLength, maximumPoint_X))
            {
                maximumPoint_X = wallLimits.MaximumLength + 1.0;
                extend = true;
            }

            foreach (Point second in contourPts)
            {
                if (Compare.EQ(second.X, solid.MaximumPoint.X) && Compare.LE(second.Z, lowestPoint.Z))
                    CopyPoint(second, ref lowestPoint);
                if (Compare.EQ(second.X, solid.MaximumPoint.X) && Compare.GE(second.Z, highestPoint.Z))
                    CopyPoint(second, ref highestPoint);
            }

            // If no point lies on the maximum X edge, lowestPoint keeps the solid's minimum X and
            // the method makes no plate.
            if (Compare.NE(lowestPoint.X, solid.MaximumPoint.X))
                return;

            // Reorders the list so the lowest edge point comes first.
            int index = contourPts.IndexOf(lowestPoint);
            if (index != 0)
            {
                bool reachesMinimum = false;
                for (int i = index; i < contourPts.Count; i++)
                {
                    if (Compare.EQ((contourPts[i] as Point).X, solid.MinimumPoint.X))
                    {
                        reachesMinimum = true;
                        break;
                    }
                }

                // Example of this branch with [a, b, c, L, d] and index 3: the loop gives [L, c,
                // b, a, d]. The points before L are reversed in front of the rest rather than
                // moved to the end.
                if (reachesMinimum)
                {
                    int insertIndex = index + 1;
                    for (int j = 0; j < index; ++j)
                    {
                        contourPts.Insert(insertIndex - j, contourPts[0]);
                        contourPts.RemoveAt(0);
                    }
                }
                else
                {
                    // Plain rotation: [a, b, c, L, d] becomes [L, d, a, b, c].
                    for (int k = 0; k < index; ++k)
                    {
                        contourPts.Add(contourPts[0]);
                        contourPts.RemoveAt(0);
                    }
                }
            }

            // The walk runs from the highest edge point down to index 1. Index 0 is only read as a
            // predecessor. Points are inserted at the front, so each plate list ends up in forward
            // contour order.
            int startIndex = contourPts.IndexOf(highestPoint);
            bool open = false;
            ArrayList platePoints = new ArrayList();
            for (int pointIndex = startIndex; pointIndex > 0; --pointIndex)
            {
                // An edge point whose predecessor is off the edge opens a run. It is stored as a
                // copy moved 1.0 past the solid's maximum X so the plate overlaps the edge.
                if (Compare.EQ((contourPts[pointIndex] as Point).X, solid.MaximumPoint.X) &&
                    Compare.NE((contourPts[pointIndex - 1] as Point).X, solid.MaximumPoint.X))
                {
                    open = true;
                    Point p_a_pt_out = new Point();
                    CopyPoint(contourPts[pointIndex] as Point, ref p_a_pt_out);
                    p_a_pt_out.X = solid.MaximumPoint.X + 1.0;
                    platePoints.Insert(0, p_a_pt_out);
                }
                else if (Compare.NE((contourPts[pointIndex] as Point).X, solid.MaximumPoint.X))
                    platePoints.Insert(0, contourPts[pointIndex]);
                else if (Compare.EQ((contourPts[pointIndex] as Point).X, solid.MaximumPoint.X) && open)
                {
                    Point p_a_pt_out = new Point();
                    CopyPoint(contourPts[pointIndex] as Point, ref p_a_pt_out);
                    p_a_pt_out.X = solid.MaximumPoint.X + 1.0;
                    platePoints.Insert(0, p_a_pt_out);
                    open = false;
                    // With extend set, collected points lying exactly on the solid's maximum X are
                    // moved to the extended X before the plate is made.
                    if (extend)
                    {
                        foreach (Point point3 in platePoints)
                        {
                            if (Compare.EQ(point3.X, solid.MaximumPoint.X))
                                point3.X = maximumPoint_X;
                        }
                    }

                    // The list is cleared after each plate, so the next run starts empty.
                    CreateContourPlate(platePoints, solid);
                    platePoints.Clear();
                }
            }
        }

        /// <summary>
        /// Mirror of ApplyMaxLengthCut for the solid's minimum X edge, with plain rotation only.
        /// Here every stored point is a copy, and the copies may first take replacement X or Z
        /// values from wallLimits.
        /// </summary>
        private void ApplyMinLengthCut(ArrayList points, double length, Solid solid)
        {
            ArrayList contourPts = new ArrayList();
            contourPts.AddRange(points);
            // lowestPoint starts at the solid's top Z and highestPoint at its bottom Z, so points
            // on the minimum X edge replace them in the scan.
            Point lowestPoint = solid.MaximumPoint;
            Point highestPoint = solid.MaximumPoint;
            highestPoint.Z = solid.MinimumPoint.Z;
            double minimumPoint_X = solid.MinimumPoint.X;
            bool extend = false;

            // Example: solid minimum X 0 and MinimumLenght −500 give minimumPoint_X = −501. The
            // edge copies, placed at −1, are then moved to −501 when each plate closes.
            if (Compare.LT(wallLimits.MinimumLenght, minimumPoint_X))
            {
                minimumPoint_X = wallLimits.MinimumLenght - 1.0;
                extend = true;
            }

            foreach (Point second in contourPts)
            {
                if (Compare.EQ(second.X, solid.MinimumPoint.X) && Compare.LE(second.Z, lowestPoint.Z))
                    CopyPoint(second, ref lowestPoint);
                if (Compare.EQ(second.X, solid.MinimumPoint.X) && Compare.GE(second.Z, highestPoint.Z))
                    CopyPoint(second, ref highestPoint);
            }

            if (Compare.NE(lowestPoint.X, solid.MinimumPoint.X))
                return;

            // Rotates the list so the lowest point on the minimum X edge comes first, e.g. [a, b,
            // L, c] becomes [L, c, a, b].
            int index = contourPts.IndexOf(lowestPoint);
            if (index != 0)
            {
                for (int i = 0; i < index; ++i)
                {
                    contourPts.Add(contourPts[0]);
                    contourPts.RemoveAt(0);
                }
            }

            int startIndex = contourPts.IndexOf(highestPoint);
            bool open = false;
            ArrayList platePoints = new ArrayList();
            for (int pointIndex = startIndex; pointIndex > 0; --pointIndex)
            {
                Point p_a_pt_out = new Point();
                CopyPoint(contourPts[pointIndex] as Point, ref p_a_pt_out);
                // A copy whose X matches the SecondMinimumLenghtStruct origin takes its new X.
                // Edge points are set to minimum X − 1 afterwards, so this replacement does not
                // survive on them.
                if (wallLimits.SecondMinimumLenghtStruct.Origin != null && wallLimits.SecondMinimumLenghtStruct.NewPoint != null &&
                    Compare.EQ(p_a_pt_out.X, wallLimits.SecondMinimumLenghtStruct.Origin.X))
                    p_a_pt_out.X = wallLimits.SecondMinimumLenghtStruct.NewPoint.X;
                if (wallLimits.SecondMaximumHeightStruct.Origin != null && wallLimits.SecondMaximumHeightStruct.NewPoint != null &&
                    Compare.EQ(p_a_pt_out.Z, wallLimits.SecondMaximumHeightStruct.Origin.Z))
                {
                    // The height replacement is applied only when the segment from the point to
                    // the origin meets the solid in at most two points.
                    ArrayList intersections = solid.Intersect(p_a_pt_out, wallLimits.SecondMaximumHeightStruct.Origin);
                    if (intersections != null && intersections.Count >= 0 && intersections.Count <= 2)
                        p_a_pt_out.Z = wallLimits.SecondMaximumHeightStruct.NewPoint.Z;
                }

                // Same open and close rule as the maximum-side walk, with edge points moved 1.0
                // below the solid's minimum X.
                if (Compare.EQ((contourPts[pointIndex] as Point).X, solid.MinimumPoint.X) &&
                    Compare.NE((contourPts[pointIndex - 1] as Point).X, solid.MinimumPoint.X))
                {
                    open = true;
                    p_a_pt_out.X = solid.MinimumPoint.X - 1.0;
                    platePoints.Insert(0, p_a_pt_out);
                }
                else if (Compare.NE((contourPts[pointIndex] as Point).X, solid.MinimumPoint.X))
                    platePoints.Insert(0, p_a_pt_out);
                else if (Compare.EQ((contourPts[pointIndex] as Point).X, solid.MinimumPoint.X) && open)
                {
                    p_a_pt_out.X = solid.MinimumPoint.X - 1.0;
                    platePoints.Insert(0, p_a_pt_out);
                    open = false;
                    if (extend)
                    {
                        foreach (Point point3 in platePoints)
                        {
                            // Only the moved edge points sit at minimum X − 1, so extend pulls
                            // just those out to minimumPoint_X.
                            if (Compare.EQ(point3.X, solid.MinimumPoint.X - 1.0))
                                point3.X = minimumPoint_X;
                        }
                    }

                    // Each closed run becomes one plate, and the list is cleared for the next run.
                    CreateContourPlate(platePoints, solid);
                    platePoints.Clear();
                }
            }
        }
    }
}
