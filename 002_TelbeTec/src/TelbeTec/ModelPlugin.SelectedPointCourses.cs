/*
 * Places brick solids along wall courses that start at picked points on a Tekla part.
 * PlaceBrickCourse and PlaceBrickCourseWithSides each move every point onto the wall limits and
 * the replacement points, and choose the upper or bottom brick set by comparing Z with baseHeight.
 * Helper methods then shift the brick ends, and CreateBrick is called. In test mode with a zero
 * offset, each method calls itself again on a copy of the start point to fill the gap left behind.
 * Both read shared state in structuresData, wallLimits, baseHeight and wallSide, and the parity
 * helpers at the end turn a height into a course index.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using pelnovel;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Plugins;

namespace TelbeTec
{
    public partial class ModelPlugin : PluginBase
    {
        #region SelePoint methods

        /// <summary>
        /// Places the bricks of a course starting from each point
        /// </summary>
        /// <param name="pointList">Start points</param>
        /// <param name="inputPart">Part of the geometry to select point</param>
        /// <param name="print">is printed</param>
        /// <param name="test">Only to plugin test (true) for modeling</param>
        /// <param name="offset">Left offsett to point</param>
        private void PlaceBrickCourse(ArrayList pointList, Part inputPart, bool print, bool test, double offset = 0.0)
        {
            // The solid's bounding points supply the wall face Y for both brick ends and, in the
            // non-print branch, the Z at or below which type 1 bricks get no end correction.
            Tekla.Structures.Model.Solid wallSolid = inputPart.GetSolid();
            // Points with Z below baseHeight belong to the bottom brick set, which uses BrickType2
            // and the bottom sizes; all others use the upper set.
            double startSideValue = baseHeight;
            // Each point object in pointList is changed in place by the clamps and shifts below,
            // so the caller's points carry the adjusted coordinates afterwards.
            foreach (Point newPoint in pointList)
            {
                // Start each point with the upper-set values; the zone tests below swap in
                // bottom-set values.
                int bType = structuresData.BrickType1;
                bool underSize = true;
                double viewBrickLength = structuresData.UpperLength;
                double brickHeight = structuresData.UpperHeight;
                double viewMortarHeight = structuresData.MortarHeight1;
                double viewMortarWidth = structuresData.MortarWidth1;

                // underSize stays true for points at or above baseHeight. A point below it takes
                // the bottom length and mortar width here, but brick height and mortar height are
                // chosen later from the clamped Z.
                if (Compare.LT(newPoint.Z, startSideValue))
                {
                    underSize = false;
                    viewMortarWidth = structuresData.MortarWidth2;
                    viewBrickLength = structuresData.BottomLength;
                }

                // A nonzero offset, as passed by the recursive calls below, moves newPoint.X left
                // by offset plus mortar width, and a negative offset may grow by one brick length
                // first. The returned offset is used for the rest of this iteration.
                offset = ApplyMortarOffset(inputPart, offset, newPoint, underSize,
                    viewBrickLength, brickHeight,
                    viewMortarWidth);
                // Clamp the point into the wall's height and length range before the replacement
                // lookups below, which match on the clamped coordinates.
                if (Compare.GT(newPoint.Z, wallLimits.MaximumHeight))
                {
                    newPoint.Z = wallLimits.MaximumHeight;
                }

                if (Compare.LT(newPoint.Z, wallLimits.MinimumHeight))
                {
                    newPoint.Z = wallLimits.MinimumHeight;
                }

                if (Compare.GT(newPoint.X, wallLimits.MaximumLength))
                {
                    newPoint.X = wallLimits.MaximumLength;
                }

                if (Compare.LT(newPoint.X, wallLimits.MinimumLenght))
                {
                    newPoint.X = wallLimits.MinimumLenght;
                }

                // A point lying on the origin of the second maximum length entry takes that
                // entry's new X, and only when both the origin and the new point are set.
                if (wallLimits.SecondMaximumLengthStruct.Origin != null)
                {
                    if (wallLimits.SecondMaximumLengthStruct.NewPoint != null)
                    {
                        if (Compare.EQ(newPoint.X, wallLimits.SecondMaximumLengthStruct.Origin.X))
                        {
                            newPoint.X = wallLimits.SecondMaximumLengthStruct.NewPoint.X;
                        }
                    }
                }

                // The same replacement for Z, using the second minimum height entry.
                if (wallLimits.SecondMinimumHeightStruct.Origin != null)
                {
                    if (wallLimits.SecondMinimumHeightStruct.NewPoint != null)
                    {
                        if (Compare.EQ(newPoint.Z, wallLimits.SecondMinimumHeightStruct.Origin.Z))
                        {
                            newPoint.Z = wallLimits.SecondMinimumHeightStruct.NewPoint.Z;
                        }
                    }
                }



                // Door replacement points need both X and Z to match. Entries are applied in list
                // order, so a later entry is compared against coordinates an earlier entry has
                // already replaced.
                if (wallLimits.DoorThirdPointsList != null)
                {
                    foreach (VariablePoint.SecondaryPoints third in wallLimits.DoorThirdPointsList)
                    {
                        if (third.Origin != null && third.NewPoint != null)
                        {
                            if (Compare.EQ(newPoint.X, third.Origin.X) && Compare.EQ(newPoint.Z, third.Origin.Z))
                            {
                                newPoint.X = third.NewPoint.X;
                                newPoint.Z = third.NewPoint.Z;
                            }
                        }
                    }
                }

                // PointCopy keeps the normalized start point. ResolveEdgeRange and the gap check
                // at the end compare against it after rightPoint and sideNewPoint have moved.
                Point PointCopy = new Point();
                CopyPoint(newPoint, ref PointCopy);

                // This test reads the clamped and replaced Z, so it can differ from the first
                // test. A brick type of zero for the zone skips the point and creates no brick.
                if (Compare.LT(newPoint.Z, startSideValue))
                {
                    if (structuresData.BrickType2 == 0)
                    {
                        continue;
                    }

                    bType = structuresData.BrickType2;
                    brickHeight = structuresData.BottomHeight;
                    viewMortarHeight = structuresData.MortarHeight2;
                }
                else
                {
                    if (structuresData.BrickType1 == 0)
                    {
                        continue;
                    }
                }

                // Both brick ends start on the wall face: at the solid's maximum Y by default, or
                // at its minimum Y when wallSide is nonzero.
                Point leftPoint = new Point(newPoint.X, wallSolid.MaximumPoint.Y, newPoint.Z);
                Point rightPoint = new Point(newPoint.X, wallSolid.MaximumPoint.Y, newPoint.Z);
                Point sideNewPoint = null;
                CutPlane mainPlane = null;

                if (wallSide != 0)
                {
                    leftPoint.Y = wallSolid.MinimumPoint.Y;
                    rightPoint.Y = leftPoint.Y;
                }

                // rightPoint is pulled back by OffsetWallRight. The cut plane starts at leftPoint,
                // runs along that offset in X, and has its Y axis pointing straight down.
                // sideNewPoint sits one brick length before rightPoint. Example: X 1000, offset 20
                // and length 240 give rightPoint 980 and sideNewPoint 740.
                rightPoint.X = rightPoint.X - structuresData.OffsetWallRight;
                mainPlane = new CutPlane();
                mainPlane.Plane = new Plane();
                mainPlane.Plane.Origin = new Point(leftPoint);
                mainPlane.Plane.AxisX = new Vector(rightPoint.X - leftPoint.X, rightPoint.Y - leftPoint.Y, 0);
                mainPlane.Plane.AxisY = new Vector(0, 0, -1000);
                sideNewPoint = new Point(rightPoint.X - viewBrickLength, rightPoint.Y, rightPoint.Z);

                if (wallSide != 0)
                {
                    sideNewPoint.Y = leftPoint.Y;
                }

                // viewBrickHeight starts as the zone height and may be changed through the ref
                // parameters of the alignment and edge helpers.
                var viewBrickHeight = brickHeight;
                CopyPoint(newPoint, ref PointCopy);
                double allHeight;
                // allHeight is the base the course heights are counted from: baseHeight in the
                // upper zone, and the wall minimum height in the bottom zone.
                if (underSize)
                {
                    allHeight = startSideValue;
                }
                else
                {
                    allHeight = wallLimits.MinimumHeight;
                }

                // Print mode aligns the course to the height grid, and otherwise the corner shift
                // is used. Both receive rightPoint and sideNewPoint by ref, so the steps below
                // read their updated positions.
                if (print == true)
                {
                    AlignCourseToHeight(newPoint, ref rightPoint, ref sideNewPoint, inputPart,
                        underSize, brickHeight,
                        viewBrickLength, viewMortarHeight, viewMortarWidth,
                        ref viewBrickHeight, offset, test, allHeight);
                }
                else
                {
                    ShiftCornerCourse(newPoint, ref rightPoint, ref sideNewPoint, inputPart,
                        underSize, brickHeight,
                        viewBrickLength, viewMortarHeight, viewMortarWidth,
                        ref viewBrickHeight, offset, test, allHeight);
                }

                // Type 1 places the brick end from CalculateBrickOffset, measured at the Z that
                // rightPoint now has. A zero result falls back to one brick plus one joint.
                // Example: length 240, mortar 10, point X 1000 and no end joint give corLength
                // 250, sideNewPoint 750 and rightPoint 990.
                if (bType == 1)
                {
                    if (print)
                    {
                        Point moveZcor1 = new Point(newPoint.X, newPoint.Y, rightPoint.Z);
                        var corLength = CalculateBrickOffset(moveZcor1, inputPart, underSize);

                        if (Compare.ZR(corLength))
                        {
                            corLength = viewBrickLength + viewMortarWidth;
                        }

                        // The ends are rewritten only for the first brick of a course, where
                        // offset is zero; with an offset the positions from the helpers are kept.
                        if (Compare.ZR(offset))
                        {
                            // When an end joint is found, its length checkLenght is taken off the
                            // brick-plus-joint length, so the brick ends that much closer to the
                            // point.
                            if (HasEndJoint(moveZcor1, inputPart, underSize, out double checkLenght))
                            {
                                corLength = viewBrickLength + viewMortarWidth - checkLenght;
                            }

                            sideNewPoint.X = newPoint.X - corLength;
                            rightPoint.X = sideNewPoint.X + viewBrickLength;
                        }
                    }
                    else
                    {
                        // Without print, type 1 bricks get the end correction only when the point
                        // lies above the solid's lowest Z.
                        if (Compare.GT(newPoint.Z, wallSolid.MinimumPoint.Z))
                        {
                            Point moveZcor1 = new Point(newPoint.X, newPoint.Y, rightPoint.Z);
                            var corLength = CalculateBrickOffset(moveZcor1, inputPart, underSize);

                            if (Compare.ZR(corLength))
                            {
                                corLength = viewBrickLength + viewMortarWidth;
                            }

                            if (Compare.ZR(offset))
                            {
                                if (HasEndJoint(moveZcor1, inputPart, underSize, out double checkLenght))
                                {
                                    corLength = viewBrickLength + viewMortarWidth - checkLenght;
                                }

                                sideNewPoint.X = newPoint.X - corLength;
                                rightPoint.X = sideNewPoint.X + viewBrickLength;
                            }
                        }
                    }
                }
                else if (bType == 2 || bType == 3)
                {
                    // Types 2 and 3 measure at sideNewPoint's Z, and unlike type 1 they use a zero
                    // corLength as it is.
                    if (print == true)
                    {
                        ComputeCornerOffset(newPoint.X, inputPart, underSize, newPoint);
                        Point moveZcor1 = new Point(newPoint.X, newPoint.Y, sideNewPoint.Z);
                        var corLength = CalculateBrickOffset(moveZcor1, inputPart, underSize);

                        if (Compare.ZR(offset))
                        {
                            if (HasEndJoint(moveZcor1, inputPart, underSize, out double checkLenght))
                            {
                                corLength = viewBrickLength + viewMortarWidth - checkLenght;
                            }

                            sideNewPoint.X = newPoint.X - corLength;
                            rightPoint.X = sideNewPoint.X + viewBrickLength;
                        }
                        else
                        {
                            // With an offset in print mode the brick is placed whole, with
                            // rightPoint ending exactly at the point's X.
                            sideNewPoint.X = newPoint.X - viewBrickLength;
                            rightPoint.X = sideNewPoint.X + viewBrickLength;
                        }
                    }
                    else
                    {
                        ComputeCornerOffset(newPoint.X, inputPart, underSize, newPoint);
                        Point moveZcor1 = new Point(newPoint.X, newPoint.Y, sideNewPoint.Z);
                        var corLength = CalculateBrickOffset(moveZcor1, inputPart, underSize);

                        if (Compare.ZR(offset))
                        {
                            if (HasEndJoint(moveZcor1, inputPart, underSize, out double checkLenght))
                            {
                                corLength = viewBrickLength + viewMortarWidth - checkLenght;
                            }

                            sideNewPoint.X = newPoint.X - corLength;
                            rightPoint.X = sideNewPoint.X + viewBrickLength;
                        }
                    }

                    // Type 3 also hands the final ends to CutBrickSection.
                    if (bType == 3)
                    {
                        CutBrickSection(inputPart, print, test, wallSolid, newPoint, underSize, viewBrickLength,
                            viewMortarWidth, rightPoint, sideNewPoint, true);
                    }
                }

                // ResolveEdgeRange works backward from the saved start point and may move both
                // ends and change the height again before the brick is created.
                ResolveEdgeRange(underSize, ref rightPoint, ref sideNewPoint, PointCopy, viewBrickHeight, AxisDirection.Backward);
                // The brick is skipped only when all four hold together: not printing, type 1,
                // ModeFlag equal to 1, and sideNewPoint lying past the point in X.
                if (print != false || bType != 1 || ModeFlag != 1 || !Compare.GT(sideNewPoint.X, newPoint.X))
                {
                    CreateBrick(rightPoint, sideNewPoint, newPoint, mainPlane, Position.DepthEnum.BEHIND,
                        underSize, viewBrickHeight, inputPart, print, test, offset, null);
                }

                // In test mode, the first brick of a course is followed by one more call on a copy
                // of the start point, with PointCopy.X minus sideNewPoint.X as the offset.
                // Example: PointCopy.X 1000, sideNewPoint.X 750 and mortar 10 give offset 250, and
                // the next call starts from X 1000 - (250 + 10) = 740.
                if (Compare.ZR(offset))
                {
                    if (Compare.NE(PointCopy.X, sideNewPoint.X))
                    {
                        if (test == true)
                        {
                            ArrayList tmpPoints = CopyPointList(PointCopy);
                            PlaceBrickCourse(tmpPoints, inputPart, print, test, PointCopy.X - sideNewPoint.X);
                        }
                    }
                    else if (Compare.ZR(offset) && Compare.EQ(PointCopy.X, sideNewPoint.X) && test
                          && HasEndJoint(sideNewPoint, inputPart, underSize, out double checkLenght))
                    {
                        // When the brick ends exactly on the start point but an end joint is found
                        // there, a single follow-up call is made with a 0.1 offset.
                        ArrayList tmpPoints = CopyPointList(PointCopy);
                        PlaceBrickCourse(tmpPoints, inputPart, print, test, 0.1);
                    }
                }
            }
        }

        /// <summary>
        /// Wraps a copy of one point in a new list, so the recursive call can change its point
        /// without touching PointCopy.
        /// </summary>
        private ArrayList CopyPointList(Point inputPoint)
        {
            ArrayList secPoints = new ArrayList();
            Point newPoint = new Point();
            CopyPoint(inputPoint, ref newPoint);
            secPoints.Add(newPoint);
            return secPoints;
        }
        #endregion

        #region Methods

        /// <summary>
        /// Both while loops run at most once and act as breakable blocks. A zero offset leaves
        /// newPoint and offset unchanged. A negative offset with no end joint one brick height
        /// above the point grows by one brick length, and then X moves left by offset plus mortar
        /// width. Example: offset -100, length 240, mortar 10 and no joint: offset becomes 140 and
        /// X drops by 150; with a joint, X rises by 90.
        /// </summary>
        private double ApplyMortarOffset(Part inputPart, double offset, Point newPoint, bool underSize, double viewBrickLength,
            double brickHeight, double viewMortarWidth)
        {
            bool left = Compare.NZ(offset);
            while (left)
            {
                bool right = Compare.LT(offset, 0);
                while (right)
                {
                    Point checkPoint = new Point(newPoint.X, newPoint.Y, newPoint.Z + brickHeight);

                    if (HasEndJoint(checkPoint, inputPart, underSize, out double seondCorLength))
                    {
                        break;
                    }

                    offset = offset + viewBrickLength;
                    break;
                }

                newPoint.X = newPoint.X - (offset + viewMortarWidth);
                break;
            }

            return offset;
        }

        /// <summary>
        /// The counterpart of PlaceBrickCourse: it creates bricks with FRONT depth, passes
        /// LimitMaximumLength to CreateBrick, and can build a corner brick at the solid's end when
        /// the zone's corner option is set. runList is a separate list, but it holds the same point
        /// objects, which are modified in place.
        /// </summary>
        private void PlaceBrickCourseWithSides(ArrayList pointList, Part inputPart, bool print, bool test, double offset = 0.0)
        {
            Tekla.Structures.Model.Solid wallSolid = inputPart.GetSolid();
            double startSideValue = baseHeight;
            ArrayList runList = new ArrayList();
            runList.AddRange(pointList);
            // PointCopy is shared across iterations but is reset from each point before it is
            // read.
            Point PointCopy = new Point();
            foreach (Point newPoint in runList)
            {
                bool fullBrick = true;
                // PointCopyInList keeps the point as it was passed in. Its Z, not the clamped one,
                // is matched against the door fourth points.
                Point PointCopyInList = new Point();
                CopyPoint(newPoint, ref PointCopyInList);

                double viewMortarWidth = structuresData.MortarWidth1;
                // Points at or below the solid's bottom, or below the wall minimum height, are
                // lifted to the wall minimum height.
                if (Compare.LE(newPoint.Z, wallSolid.MinimumPoint.Z))
                {
                    newPoint.Z = wallLimits.MinimumHeight;
                }

                if (Compare.LT(newPoint.Z, wallLimits.MinimumHeight))
                {
                    newPoint.Z = wallLimits.MinimumHeight;
                }

                bool underSize = true;
                if (Compare.LT(newPoint.Z, startSideValue))
                {
                    underSize = false;
                    viewMortarWidth = structuresData.MortarWidth2;
                }

                // Unlike ApplyMortarOffset, a negative offset is applied here as it is, with no
                // end-joint check.
                if (Compare.NZ(offset))
                {
                    newPoint.X = newPoint.X - (offset + viewMortarWidth);
                }

                // fromEnd decides whether points past the solid's end go out to the wall maximum
                // length or are pulled back to the solid's maximum X.
                SetCutFlags(underSize, out bool fromEnd, out _);

                // Example: with solid maximum X 3000 and wall maximum length 3120, a point at 3000
                // moves to 3120 when fromEnd is set, and a point at 3060 moves back to 3000 when
                // it is not.
                if (Compare.EQ(newPoint.X, wallSolid.MaximumPoint.X) && fromEnd != false)
                {
                    newPoint.X = wallLimits.MaximumLength;
                }
                else if (Compare.GT(newPoint.X, wallLimits.MaximumLength) && !fromEnd)
                {
                    newPoint.X = wallSolid.MaximumPoint.X;
                }
                else if (Compare.LT(newPoint.X, wallLimits.MaximumLength) && Compare.GT(newPoint.X, wallSolid.MaximumPoint.X) &&
                         !fromEnd)
                {
                    newPoint.X = wallSolid.MaximumPoint.X;
                }


                if (wallLimits.DoorFourthPointsList != null)
                {
                    foreach (VariablePoint.SecondaryPoints fourth in wallLimits.DoorFourthPointsList)
                    {
                        if (fourth.Origin != null && fourth.NewPoint != null)
                        {
                            // Door fourth points match on X and on the original Z, both rounded to
                            // whole units. A match replaces X and clears fullBrick, which skips
                            // TrySnapToSolid below.
                            if (Compare.EQ((int)Math.Round(newPoint.X, 0), (int)Math.Round(fourth.Origin.X, 0)) &&
                                Compare.EQ((int)Math.Round(PointCopyInList.Z, 0), (int)Math.Round(fourth.Origin.Z, 0)))
                            {
                                newPoint.X = fourth.NewPoint.X;
                                fullBrick = false;
                            }
                        }
                    }
                }

                // A second clamp after the door replacement. A point pulled to a wall maximum
                // length that is shorter than the solid also loses fullBrick.
                if (Compare.GT(newPoint.X, wallLimits.MaximumLength) && fromEnd != false)
                {
                    newPoint.X = wallLimits.MaximumLength;
                    if (Compare.LT(wallLimits.MaximumLength, wallSolid.MaximumPoint.X))
                    {
                        fullBrick = false;
                    }
                }
                else if (Compare.GT(newPoint.X, wallLimits.MaximumLength) && !fromEnd)
                {
                    newPoint.X = wallSolid.MaximumPoint.X;
                }
                else if (Compare.LT(newPoint.X, wallLimits.MaximumLength) && Compare.GT(newPoint.X, wallSolid.MaximumPoint.X) &&
                         !fromEnd)
                {
                    newPoint.X = wallSolid.MaximumPoint.X;
                }

                if (wallLimits.SecondMaximumLengthStruct.Origin != null)
                {
                    if (wallLimits.SecondMaximumLengthStruct.NewPoint != null)
                    {
                        if (Compare.EQ(newPoint.X, wallLimits.SecondMaximumLengthStruct.Origin.X))
                        {
                            newPoint.X = wallLimits.SecondMaximumLengthStruct.NewPoint.X;
                        }
                    }
                }

                if (wallLimits.SecondMinimumHeightStruct.Origin != null)
                {
                    if (wallLimits.SecondMinimumHeightStruct.NewPoint != null)
                    {
                        if (Compare.EQ(newPoint.Z, wallLimits.SecondMinimumHeightStruct.Origin.Z))
                        {
                            newPoint.Z = wallLimits.SecondMinimumHeightStruct.NewPoint.Z;
                        }
                    }
                }

                // newPointForward keeps the normalized start point. FindPreviousEdgeRange and the
                // corner brick measure from it.
                Point newPointForward = new Point(newPoint);
                double brickLength = structuresData.UpperLength;
                var brickHeight = structuresData.UpperHeight;
                var mortarHeight = structuresData.MortarHeight1;
                double LimitMaximumLength = wallLimits.MaximumLength;
                bool LeftBB = false;

                CopyPoint(newPoint, ref PointCopy);
                if (Compare.LT(newPoint.Z, startSideValue))
                {
                    if (structuresData.BrickType2 == 0)
                    {
                        continue;
                    }

                    brickLength = structuresData.BottomLength;
                    brickHeight = structuresData.BottomHeight;
                    mortarHeight = structuresData.MortarHeight2;


                    // With the bottom corner option, the length limit reaches past the solid by
                    // CoBotLWidth; for example, solid maximum X 3000 and width 115 give 3115. A
                    // first brick at the solid's end jumps to that limit and sets LeftBB for a
                    // corner brick, while a brick with an offset is placed back from the solid's
                    // end instead.
                    if (structuresData.LeftBotCoComBox == 1)
                    {
                        LimitMaximumLength = wallSolid.MaximumPoint.X;
                        LimitMaximumLength += structuresData.CoBotLWidth;
                        if (Compare.EQ(newPoint.X, wallSolid.MaximumPoint.X))
                        {
                            if (Compare.ZR(offset))
                            {
                                newPoint.X = LimitMaximumLength;
                                LeftBB = true;
                            }
                            else
                            {
                                newPoint.X = wallSolid.MaximumPoint.X - offset - viewMortarWidth;
                            }
                        }
                    }
                }
                else
                {
                    if (structuresData.BrickType1 == 0)
                    {
                        continue;
                    }

                    // The same corner handling for the upper zone, using CoTopLWidth.
                    if (structuresData.LeftTopCoComBox == 1)
                    {
                        LimitMaximumLength = wallSolid.MaximumPoint.X;
                        LimitMaximumLength += structuresData.CoTopLWidth;
                        if (Compare.EQ(newPoint.X, wallSolid.MaximumPoint.X))
                        {
                            if (Compare.ZR(offset))
                            {
                                newPoint.X = LimitMaximumLength;
                                LeftBB = true;
                            }
                            else
                            {
                                newPoint.X = wallSolid.MaximumPoint.X - offset - viewMortarWidth;
                            }
                        }
                    }
                }

                // At the wall end with RightBottPart set, check whether the length left after that
                // end part is a whole number of brick-plus-joint modules plus exactly one joint;
                // if so, the point moves in by one mortar width. Example: length 2010,
                // RightBottPart 240, mortar 10, brick 240: (2010 - 250) % 250 = 10, so X becomes
                // 2000.
                if (Compare.EQ(newPoint.X, wallLimits.MaximumLength) && !IsDefaultValue(structuresData.RightBottPart))
                {
                    var checkAbsMaxLenght = Math.Round(wallLimits.MaximumLength, 5);
                    var endCorrect = (checkAbsMaxLenght - (structuresData.RightBottPart + viewMortarWidth)) % (brickLength + viewMortarWidth);
                    if (Compare.EQ(endCorrect, viewMortarWidth))
                    {
                        newPoint.X -= viewMortarWidth;
                    }
                }

                Point leftPoint = new Point(newPoint.X, wallSolid.MaximumPoint.Y, newPoint.Z);
                Point rightPoint = new Point(newPoint.X, wallSolid.MaximumPoint.Y, newPoint.Z);
                CutPlane mainPlane = null;
                if (wallSide != 0)
                {
                    leftPoint.Y = wallSolid.MinimumPoint.Y;
                    rightPoint.Y = leftPoint.Y;
                }


                // BrickCorner 1 and 2 leave mainPlane null, and 2 applies the right offset only
                // when it is not negative. Any other value also builds the cut plane, as in
                // PlaceBrickCourse.
                if (structuresData.BrickCorner == 1)
                {
                    rightPoint.X -= structuresData.OffsetWallRight;
                }
                else if (structuresData.BrickCorner == 2)
                {
                    if (Compare.GE(structuresData.OffsetWallRight, 0))
                    {
                        rightPoint.X -= structuresData.OffsetWallRight;
                    }
                }
                else
                {
                    rightPoint.X -= structuresData.OffsetWallRight;
                    mainPlane = new CutPlane();
                    mainPlane.Plane = new Plane();
                    mainPlane.Plane.Origin = new Point(leftPoint);
                    mainPlane.Plane.AxisX = new Vector(rightPoint.X - leftPoint.X, rightPoint.Y - leftPoint.Y, 0);
                    mainPlane.Plane.AxisY = new Vector(0, 0, -1000);
                }


                // sideNewPoint starts one brick length before rightPoint, on the same face and
                // height.
                Point sideNewPoint = new Point(rightPoint.X - brickLength, rightPoint.Y, rightPoint.Z);

                if (wallSide != 0)
                {
                    sideNewPoint.Y = leftPoint.Y;
                }

                var viewBrickHeight = brickHeight;

                double allHeight;
                if (underSize)
                {
                    allHeight = startSideValue;
                }
                else
                {
                    allHeight = wallLimits.MinimumHeight;
                }

                // Print mode may clear fullBrick through its ref parameter. Only the non-print
                // branch copies the shifted Z into newPointForward.
                if (print == true)
                {
                    AdjustTopCourse(newPoint, ref rightPoint, ref sideNewPoint, inputPart,
                        underSize, ref fullBrick,
                        brickHeight, brickLength, mortarHeight, viewMortarWidth,
                        ref viewBrickHeight, offset, test, allHeight);
                }
                else
                {
                    ShiftRowByMortar(newPoint, ref rightPoint, ref sideNewPoint,
                        brickHeight, mortarHeight, allHeight);

                    newPointForward.Z = rightPoint.Z;
                }

                // cutPlaneCreate stays true for partial bricks and in test mode. For a full brick
                // outside test mode it takes TrySnapToSolid's result, which gates the normal
                // creation branch below.
                bool cutPlaneCreate = true;
                if (fullBrick && !test)
                {
                    cutPlaneCreate = TrySnapToSolid(inputPart, rightPoint, sideNewPoint, cutPlaneCreate, viewBrickHeight,
                        true, PointCopy);
                }

                // For the first brick, a brick that came out shorter than brickLength, with its
                // end not before the point, is restored to full length. With an offset, the brick
                // is made full whenever it stays within the wall minimum length.
                if (Compare.ZR(offset))
                {
                    if (Compare.GE(sideNewPoint.X, newPoint.X))
                    {
                        if (Compare.LT(rightPoint.X - sideNewPoint.X, brickLength))
                        {
                            sideNewPoint.X = rightPoint.X - brickLength;
                        }
                    }
                }
                else
                {
                    if (Compare.GE(rightPoint.X - brickLength, wallLimits.MinimumLenght))
                    {
                        sideNewPoint.X = rightPoint.X - brickLength;
                    }
                }

                // Corner bricks skip this step here and run it later on their own copies of the
                // ends.
                if (!LeftBB)
                {
                    FindPreviousEdgeRange(underSize, ref rightPoint, ref sideNewPoint, newPointForward, viewBrickHeight,
                        AxisDirection.Forward, viewMortarWidth);
                }


                // Normal case: the ends are in order and the snap succeeded.
                if (Compare.LT(sideNewPoint.X, rightPoint.X) && cutPlaneCreate != false && !LeftBB)
                {
                    CreateBrick(rightPoint, sideNewPoint, newPoint, mainPlane, Position.DepthEnum.FRONT, underSize,
                        viewBrickHeight, inputPart, print, test, offset, LimitMaximumLength);
                }
                else if (!LeftBB)
                {
                    // Equal ends: rightPoint moves back one brick length, so the brick spans
                    // brickLength on the lower side of sideNewPoint.
                    if (Compare.EQ(sideNewPoint.X, rightPoint.X))
                    {
                        rightPoint.X -= brickLength;
                        CreateBrick(rightPoint, sideNewPoint, newPoint, mainPlane, Position.DepthEnum.FRONT,
                            underSize, viewBrickHeight, inputPart, print, test, offset, LimitMaximumLength);
                    }
                    else if (Compare.GT(sideNewPoint.X, rightPoint.X))
                    {
                        // Reversed ends: the overshoot past PointCopy is turned into a joint on
                        // the other side. Example: mortar 10, PointCopy.X 1000 and sideNewPoint.X
                        // 1004 give endBriCom 6, sideNewPoint 994 and rightPoint 754.
                        var endBriCom = (viewMortarWidth - (sideNewPoint.X - PointCopy.X));
                        sideNewPoint.X = PointCopy.X - endBriCom;
                        rightPoint.X = sideNewPoint.X - brickLength;
                        CreateBrick(rightPoint, sideNewPoint, newPoint, mainPlane, Position.DepthEnum.FRONT,
                            underSize, viewBrickHeight, inputPart, print, test, offset, LimitMaximumLength);
                    }
                    else
                    {
                        // Here the ends are in order but the snap failed. A brick ending exactly
                        // one joint past the start point is pulled back to end on it.
                        if (Compare.EQ(sideNewPoint.X - viewMortarWidth, PointCopy.X))
                        {
                            sideNewPoint.X = PointCopy.X;
                            rightPoint.X = sideNewPoint.X - brickLength;
                        }

                        CreateBrick(rightPoint, sideNewPoint, newPoint, mainPlane, Position.DepthEnum.FRONT,
                            underSize, viewBrickHeight, inputPart, print, test, offset, LimitMaximumLength);
                    }
                }
                else
                {
                    if (Compare.LE(sideNewPoint.X, rightPoint.X))
                    {
                        if (LeftBB)
                        {
                            // Corner brick: the ends from before FindPreviousEdgeRange are kept in
                            // CorrectW and CorrectR. CreateCorBrick receives the adjusted width,
                            // the distance from the start to rightPoint, these saved ends and the
                            // looked-up text resource.
                            Point CorrectW = new Point(rightPoint);
                            Point CorrectR = new Point(sideNewPoint);
                            FindPreviousEdgeRange(underSize, ref rightPoint, ref sideNewPoint, newPointForward, viewBrickHeight,
                                AxisDirection.Forward, viewMortarWidth);
                            CreateCorBrick(Math.Abs(sideNewPoint.X - rightPoint.X),
                                Math.Abs(newPointForward.X - rightPoint.X), CorrectW, CorrectR,
                                PointCopy, mainPlane, Position.DepthEnum.FRONT, underSize, viewBrickHeight, inputPart,
                                print, ResourceStringLoader.LookUpString(21459), CorrectW.Z, LimitMaximumLength);
                            // If the corner brick ends on the start point, sideNewPoint.X moves
                            // 0.1 past it; the follow-up check below compares these two X values.
                            if (Compare.EQ(PointCopy.X, sideNewPoint.X))
                            {
                                sideNewPoint.X += 0.1;
                            }
                        }
                    }
                }

                // The same single follow-up call in test mode as in PlaceBrickCourse, here without
                // the end-joint case.
                if (Compare.ZR(offset))
                {
                    if (Compare.NE(PointCopy.X, sideNewPoint.X))
                    {
                        if (test == true)
                        {
                            ArrayList tmpPoints = CopyPointList(PointCopy);
                            PlaceBrickCourseWithSides(tmpPoints, inputPart, print, test, PointCopy.X - sideNewPoint.X);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Calculates the corner offset when the part length lies within half a brick and its mortar joint
        /// </summary>
        /// <param name="pointX">X coordinate of the point</param>
        /// <param name="inputPart">Part of the geometry to select point</param>
        /// <param name="underSize">True if the point is in the upper brick zone</param>
        /// <param name="newPoint">Point of the course</param>
        /// <returns>Corner offset, 0 if none</returns>
        private double ComputeCornerOffset(double pointX, Part inputPart, bool underSize, Point newPoint)
        {
            // Only a part length strictly within half a mortar width of half a brick counts, and
            // only on a course that IsHalfBrickCourse accepts. The result then lies strictly
            // between 0 and one mortar width. Example: length 240, mortar 10 and part length 118
            // give the range 115 to 125 and a result of 118 + 5 - 120 = 3.
            double result = 0;
            if (underSize)
            {
                if (Compare.GT(structuresData.BrickPartLength1, structuresData.UpperLength / 2 - structuresData.MortarWidth1 / 2) &&
                    Compare.LT(structuresData.BrickPartLength1, structuresData.UpperLength / 2 + structuresData.MortarWidth1 / 2) &&
                    IsHalfBrickCourse(newPoint, inputPart, underSize))
                {
                    result = structuresData.BrickPartLength1 + structuresData.MortarWidth1 / 2 - structuresData.UpperLength / 2;
                }
            }
            else
            {
                if (Compare.GT(structuresData.BrickPartLength2, structuresData.BottomLength / 2 - structuresData.MortarWidth2 / 2) &&
                    Compare.LT(structuresData.BrickPartLength2, structuresData.BottomLength / 2 + structuresData.MortarWidth2 / 2) &&
                    IsHalfBrickCourse(newPoint, inputPart, underSize))
                {
                    result = structuresData.BrickPartLength2 + structuresData.MortarWidth2 / 2 - structuresData.BottomLength / 2;
                }
            }

            return result;
        }

        /// <summary>
        /// Checks by the course number whether the brick type gives a half brick at the point
        /// </summary>
        /// <param name="newPoint">Point of the course</param>
        /// <param name="inputPart">Part of the geometry to select point</param>
        /// <param name="underSize">True if the point is in the upper brick zone</param>
        /// <returns>True if the course takes a half brick</returns>
        private bool IsHalfBrickCourse(Point newPoint, Part inputPart, bool underSize)
        {
            // The height above the base becomes a course index. In the upper zone the base is the
            // wall minimum plus TypeDistance. With a positive TypeDistance it is baseHeight, and
            // points above baseHeight also lose one upper mortar height.
            double offPoint = Math.Abs(wallLimits.MinimumHeight - newPoint.Z);
            int typeOfBrick = structuresData.BrickType1;
            if (underSize)
            {
                offPoint = Math.Abs(wallLimits.MinimumHeight + structuresData.TypeDistance - newPoint.Z);
                if (structuresData.TypeDistance > 0)
                {
                    if (Compare.GT(newPoint.Z, baseHeight))
                    {
                        offPoint = Math.Abs(baseHeight - newPoint.Z) - structuresData.MortarHeight1;
                    }
                    else
                    {
                        offPoint = Math.Abs(baseHeight - newPoint.Z);
                    }
                }
            }

            // The cast truncates toward zero, so a slightly negative height counts as course 0.
            // Example: upper height 65 and mortar 10 give 75 per course, so a height of 160 is
            // course 2 and a height of 80 is course 1.
            int numOfBrick;
            if (underSize)
            {
                numOfBrick = (int)(offPoint / (structuresData.UpperHeight + structuresData.MortarHeight1));
            }
            else
            {
                numOfBrick = (int)(offPoint / (structuresData.BottomHeight + structuresData.MortarHeight2));
                typeOfBrick = structuresData.BrickType2;
            }

            // Type 2 takes the half brick on even courses, course 0 included, and type 3 on odd
            // courses; any other type returns false.
            var resultNumberOfBrick = numOfBrick % 2;
            if (resultNumberOfBrick == 0 || numOfBrick == 0)
            {
                if (typeOfBrick == 2)
                {
                    return true;
                }
            }

            if (resultNumberOfBrick != 0 && numOfBrick != 0 && typeOfBrick == 3)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Checks if the point plus the length stays within the wall length limits
        /// </summary>
        /// <param name="newPoint">One point</param>
        /// <param name="addLength">Length added to the point</param>
        /// <returns>True if within the limits</returns>
        private bool FitsWithinMaxLength(Point newPoint, double addLength)
        {
            // The loop runs once and acts as a breakable block. X plus addLength must not exceed
            // the wall maximum length, nor the second maximum length's new X when that exists.
            // Example: X 2800, addLength 250, maximum 3120 and replacement X 3000 give 3050, which
            // passes the first check and fails the second.
            bool result = false;
            while (true)
            {
                VariablePoint.SecondaryPoints second = wallLimits.SecondMaximumLengthStruct;
                if (second.NewPoint == null)
                {
                    if (Compare.LE(newPoint.X + addLength, wallLimits.MaximumLength))
                    {
                        result = true;
                    }
                }
                else
                {
                    if (Compare.LE(newPoint.X + addLength, wallLimits.MaximumLength))
                    {
                        if (Compare.LE(newPoint.X + addLength, Convert.ToDouble(wallLimits.SecondMaximumLengthStruct.NewPoint.X)))
                        {
                            result = true;
                        }
                    }
                }

                break;
            }

            return result;
        }

        /// <summary>
        /// Checks if the course at the point is odd, rounding heights that lie just below a whole number
        /// </summary>
        /// <param name="newPoint">Point of the course</param>
        /// <param name="inputPart">Part of the geometry to select point</param>
        /// <param name="underSize">True if the point is in the upper brick zone</param>
        /// <returns>True if the course is odd</returns>
        private bool IsOddCourseRounded(Point newPoint, Part inputPart, bool underSize)
        {
            // The same course base as IsOddCourse, except that a positive TypeDistance subtracts
            // the mortar height for every point, not only for those above baseHeight.
            double offPoint = Math.Abs(wallLimits.MinimumHeight - newPoint.Z);
            if (underSize)
            {
                offPoint = Math.Abs(wallLimits.MinimumHeight + structuresData.TypeDistance - newPoint.Z);
                if (structuresData.TypeDistance > 0)
                {
                    offPoint = Math.Abs(baseHeight - newPoint.Z) - structuresData.MortarHeight1;
                }
            }

            int numOfBrick;
            // The fractional part is turned into text in the current culture and stripped of
            // leading zeros, sign and either decimal separator. When that text begins with at
            // least six nines followed by another digit, offPoint is rounded to a whole number.
            // For example, a height of 149.99999992 becomes 150, which is course 2 instead of 1 at
            // 75 per course. Text made only of nines has no other digit and is not rounded.
            double fraction = offPoint % 1;
            string sLen = fraction.ToString().TrimStart(new char[] { '0', ',', '.', '+', '-' });
            int iLen = sLen.IndexOfAny(new char[] { '0', '1', '2', '3', '4', '5', '6', '7', '8' });
            int itLen = sLen.IndexOf('9');
            if (iLen > 5 && itLen == 0 && sLen.Length > 5)
            {
                offPoint = Math.Round(offPoint, 0);
            }

            // The zone picks the course module: upper height plus upper mortar, or bottom height
            // plus bottom mortar.
            if (underSize)
            {
                numOfBrick = (int)(offPoint / (structuresData.UpperHeight + structuresData.MortarHeight1));
            }
            else
            {
                numOfBrick = (int)(offPoint / (structuresData.BottomHeight + structuresData.MortarHeight2));
            }

            // Only odd course indexes return true; course 0 counts as even.
            return numOfBrick % 2 != 0 && numOfBrick != 0;
        }

        /// <summary>
        /// Checks if the course at the point is odd
        /// </summary>
        /// <param name="newPoint">Point of the course</param>
        /// <param name="inputPart">Part of the geometry to select point</param>
        /// <param name="underSize">True if the point is in the upper brick zone</param>
        /// <returns>True if the course is odd</returns>
        private bool IsOddCourse(Point newPoint, Part inputPart, bool underSize)
        {
            // The base height follows the same rules as IsHalfBrickCourse, so both methods give
            // the same course index for a point.
            double offPoint = Math.Abs(wallLimits.MinimumHeight - newPoint.Z);
            if (underSize)
            {
                offPoint = Math.Abs(wallLimits.MinimumHeight + structuresData.TypeDistance - newPoint.Z);
                if (structuresData.TypeDistance > 0)
                {
                    if (Compare.GT(newPoint.Z, baseHeight))
                    {
                        offPoint = Math.Abs(baseHeight - newPoint.Z) - structuresData.MortarHeight1;
                    }
                    else
                    {
                        offPoint = Math.Abs(baseHeight - newPoint.Z);
                    }
                }
            }

            int numOfBrick;
            if (underSize)
            {
                numOfBrick = (int)(offPoint / (structuresData.UpperHeight + structuresData.MortarHeight1));
            }
            else
            {
                numOfBrick = (int)(offPoint / (structuresData.BottomHeight + structuresData.MortarHeight2));
            }

            // True for odd course indexes. For example, at 75 per course, heights of 75 to 149
            // give course 1 and return true.
            return numOfBrick % 2 != 0 && numOfBrick != 0;
        }

        #endregion
    }
}
