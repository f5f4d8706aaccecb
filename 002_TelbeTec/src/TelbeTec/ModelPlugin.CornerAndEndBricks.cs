/*
 * Generates corner bricks for a wall part and the pieces attached to them. ClassifyPoints sorts
 * the vertices of a part's contours into eight numbered groups by comparing each vertex with its
 * wrap-around neighbours. CreateCorBrick sizes a brick from structuresData, choosing
 * GetBrickLengths or GetEdgeBrickLengths by corner type, inserts it as a Beam and cuts it through
 * CreateOpeningCut. It then hands the brick to PlaceLeftEndBricks or PlaceRightEndBricks, which
 * derive a back brick from its solid and build it with CreateBackBrick. The methods share
 * structuresData, wallSide, brickDirection, culture and the lists that collect inserted beams.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Tekla.Structures.Model;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Plugins;
using pelnovel;

namespace TelbeTec
{
    public partial class ModelPlugin : PluginBase
    {
        /// <summary>
        /// Fills one slot of cornerGroups with a dictionary whose keys 1 to 8 each hold the contour
        /// points that matched one combination of Compare tests. The outer contour goes to slot 0,
        /// and all other contours, pooled together, go to slot 1.
        /// </summary>
        private void ClassifyPoints(Tekla.Structures.Model.Part part, System.Collections.ArrayList contours, ref System.Collections.Generic.Dictionary<System.Int32, System.Collections.ArrayList>[] cornerGroups, System.Boolean isOuterContour)
        {
            // For inner contours the loop covers indexes 1 to Count-1, so contour 0 is treated as
            // the outer one; with isOuterContour only index 0 is visited. A contours list with
            // fewer than two entries therefore gives an inner result with eight empty groups.
            int firstIndex = 1;
            int lastIndex = contours.Count;
            if (isOuterContour)
            {
                firstIndex = 0;
                lastIndex = 1;
            }
            // All eight keys are created up front so every Add below finds its list and callers
            // can read any group even when it stays empty. A new dictionary per call means a
            // second call replaces, not extends, the slot's earlier groups.
            System.Collections.Generic.Dictionary<System.Int32, System.Collections.ArrayList> groups = new System.Collections.Generic.Dictionary<System.Int32, System.Collections.ArrayList> { { 1, new System.Collections.ArrayList() }, { 2, new System.Collections.ArrayList() }, { 3, new System.Collections.ArrayList() }, { 4, new System.Collections.ArrayList() }, { 5, new System.Collections.ArrayList() }, { 6, new System.Collections.ArrayList() }, { 7, new System.Collections.ArrayList() }, { 8, new System.Collections.ArrayList() } };
            for (int contourIndex = firstIndex; contourIndex < lastIndex; contourIndex++)
            {
                // Each contour entry is expected to be an ArrayList of Point objects; contours
                // with no points are skipped entirely.
                System.Collections.ArrayList points = contours[contourIndex] as System.Collections.ArrayList;
                if (points.Count > 0)
                {
                    for (int pointIndex = 0; pointIndex < points.Count; pointIndex++)
                    {
                        // The previous and next neighbours wrap around the closed contour: index 0
                        // takes the last point as previous, and the last index takes point 0 as
                        // next. With a single point both neighbours are that same point.
                        Tekla.Structures.Geometry3d.Point previous = null;
                        if (pointIndex > 0)
                        {
                            previous = points[pointIndex - 1] as Tekla.Structures.Geometry3d.Point;
                        }
                        else if (pointIndex == 0)
                        {
                            previous = points[points.Count - 1] as Tekla.Structures.Geometry3d.Point;
                        }
                        Point current = points[pointIndex] as Tekla.Structures.Geometry3d.Point;
                        Point next = null;
                        if (pointIndex < points.Count - 1)
                        {
                            next = points[pointIndex + 1] as Tekla.Structures.Geometry3d.Point;
                        }
                        else
                        {
                            next = points[0] as Tekla.Structures.Geometry3d.Point;
                        }
                        // The tests form one else-if chain, so each point lands in at most one
                        // group, and points matching none of the branches are left out. Here
                        // groups 1 and 2 follow the Compare.GT test of current Z against the
                        // previous Z, groups 3 and 4 the Compare.LT test, and within each pair the
                        // odd key takes the case where Compare.LT of current X against next X
                        // holds.
                        if (Compare.EQ(current.Z, next.Z))
                        {
                            if (Compare.GT(current.Z, previous.Z))
                            {
                                if (Compare.LT(current.X, next.X))
                                {
                                    groups[1].Add(current);
                                }
                                else
                                {
                                    groups[2].Add(current);
                                }
                            }
                            else if (Compare.LT(current.Z, previous.Z))
                            {
                                if (Compare.LT(current.X, next.X))
                                {
                                    groups[3].Add(current);
                                }
                                else
                                {
                                    groups[4].Add(current);
                                }
                            }
                        }
                        else if (Compare.GT(current.Z, next.Z))
                        {
                            // Groups 5 and 6 also need the Compare.EQ test against the previous Z;
                            // here the X split uses the previous point instead of the next one,
                            // with group 5 taking the Compare.LT case.
                            if (Compare.EQ(current.Z, previous.Z))
                            {
                                if (Compare.LT(current.X, previous.X))
                                {
                                    groups[5].Add(current);
                                }
                                else
                                {
                                    groups[6].Add(current);
                                }
                            }
                        }
                        else if (Compare.LT(current.Z, next.Z) && Compare.EQ(current.Z, previous.Z))
                        {
                            // Counterpart of groups 5 and 6 for the Compare.LT test against the
                            // next Z; group 7 takes the case where Compare.GT of current X against
                            // previous X holds, and group 8 takes everything else in this branch.
                            if (Compare.GT(current.X, previous.X))
                            {
                                groups[7].Add(current);
                            }
                            else
                            {
                                groups[8].Add(current);
                            }
                        }
                    }
                }
            }
            // Slot 0 is reserved for the outer contour and slot 1 for the pooled inner contours,
            // so cornerGroups needs at least two elements.
            if (isOuterContour)
            {
                cornerGroups[0] = groups;
            }
            else
            {
                cornerGroups[1] = groups;
            }
        }
        /// <summary>
        /// Builds one corner brick as a Tekla Beam starting at startPoint, sized from
        /// structuresData and, at the corner X, from one of four corner-type strings; it then
        /// inserts, cuts and registers the brick and adds its back brick. endPoint only supplies
        /// the direction, because its X is overwritten with startPoint.X plus or minus the computed
        /// brick length.
        /// </summary>
        private void CreateCorBrick(System.Double baseLength, System.Double extraLength, Tekla.Structures.Geometry3d.Point startPoint, Tekla.Structures.Geometry3d.Point endPoint, Tekla.Structures.Geometry3d.Point referencePoint, Tekla.Structures.Model.CutPlane cutPlane, Tekla.Structures.Model.Position.DepthEnum depth, System.Boolean isUpper, System.Double brickHeight, Tekla.Structures.Model.Part wallPart, System.Boolean alternate, System.String cornerType, System.Double rowCoordinate, System.Nullable<System.Double> length = null)
        {
            // Returns before any work when the Compare.ZR test on the start-to-end distance holds;
            // the same test is repeated after endPoint.X is recomputed.
            if (Compare.ZR(Tekla.Structures.Geometry3d.Distance.PointToPoint(startPoint, endPoint)))
            {
                return;
            }
            // cornerX is the value GetLengthOrDefault gives for the optional length. The
            // corner-type sizing below runs only when startPoint.X passes the Compare.EQ test
            // against it; otherwise the defaults from the next lines are kept.
            System.Double cornerX = GetLengthOrDefault(length);
            // Defaults before any corner-type adjustment: brickLength and courseWidth come from
            // the upper settings, and sideLength from the upper left second-brick length; the
            // lower branch swaps in bottom values.
            System.Double brickLength = isUpper ? structuresData.UpperLength : structuresData.BottomLength;
            System.Double sideLength = structuresData.CoTopLSeBrickLen;
            System.Double courseWidth = structuresData.UpperWidth;

            // levelPoint is referencePoint moved to the height of startPoint, so the course parity
            // queries below are made at this brick's level.
            Tekla.Structures.Geometry3d.Point levelPoint = new Tekla.Structures.Geometry3d.Point();
            CopyPoint(referencePoint, ref levelPoint);
            levelPoint.Z = startPoint.Z;
            Tekla.Structures.Model.Solid wallSolid = wallPart.GetSolid();
            // Both parity values are computed on every call, but only the GetBrickLengths calls
            // receive them; the edge calls rely on rowCoordinate instead.
            System.Boolean oddCourseRounded = IsOddCourseRounded(levelPoint, wallPart, isUpper);
            System.Boolean oddCourse = IsOddCourse(levelPoint, wallPart, isUpper);
            System.Boolean isClosingEnd = false;
            if (isUpper)
            {
                if (Compare.EQ(startPoint.X, cornerX))
                {
                    // Four corner-type strings are recognised. Ids 21459 and 20503 size the brick
                    // through GetBrickLengths with the left corner width, while ids 20496 and
                    // 21462 go through GetEdgeBrickLengths with the right corner width. Only 20503
                    // and 20496 set isClosingEnd, which CreateOpeningCut later receives.
                    if (cornerType == ResourceStringLoader.LookUpString(21459))
                    {
                        GetBrickLengths(alternate, ref brickLength, ref sideLength, oddCourseRounded, oddCourse, isUpper, structuresData.CoTopLWidth, baseLength, extraLength);
                    }
                    else if (cornerType == ResourceStringLoader.LookUpString(20503))
                    {
                        GetBrickLengths(alternate, ref brickLength, ref sideLength, oddCourseRounded, oddCourse, isUpper, structuresData.CoTopLWidth, baseLength, extraLength);
                        isClosingEnd = true;
                    }
                    else if (cornerType == ResourceStringLoader.LookUpString(20496))
                    {
                        sideLength = structuresData.CoTopRSecBriLen;

                        // For these types GetEdgeBrickLengths sets both brickLength and
                        // sideLength, picking the second length from the row parity found near
                        // rowCoordinate with AxisDirection.Both.
                        GetEdgeBrickLengths(rowCoordinate, ref brickLength, ref sideLength, isUpper, structuresData.CoTopRWidth, baseLength, extraLength, AxisDirection.Both);
                        isClosingEnd = true;
                    }
                    else if (cornerType == ResourceStringLoader.LookUpString(21462))
                    {
                        sideLength = structuresData.CoTopRSecBriLen;

                        GetEdgeBrickLengths(rowCoordinate, ref brickLength, ref sideLength, isUpper, structuresData.CoTopRWidth, baseLength, extraLength, AxisDirection.Both);
                    }
                }
            }
            else
            {
                // The bottom course repeats the same four-way choice with the CoBot settings.
                // courseWidth and sideLength are switched to bottom values first, so they also
                // hold when no corner type matches.
                courseWidth = structuresData.BottomWidth;
                sideLength = structuresData.CoBotLSeBrickLen;
                if (Compare.EQ(startPoint.X, cornerX))
                {
                    if (cornerType == ResourceStringLoader.LookUpString(21459))
                    {
                        GetBrickLengths(alternate, ref brickLength, ref sideLength, oddCourseRounded, oddCourse, isUpper, structuresData.CoBotLWidth, baseLength, extraLength);
                    }
                    else if (cornerType == ResourceStringLoader.LookUpString(20503))
                    {
                        GetBrickLengths(alternate, ref brickLength, ref sideLength, oddCourseRounded, oddCourse, isUpper, structuresData.CoBotLWidth, baseLength, extraLength);
                        isClosingEnd = true;
                    }
                    else if (cornerType == ResourceStringLoader.LookUpString(20496))
                    {
                        sideLength = structuresData.CoBotRSecBriLen;
                        GetEdgeBrickLengths(rowCoordinate, ref brickLength, ref sideLength, isUpper, structuresData.CoBotRWidth, baseLength, extraLength, AxisDirection.Both);
                        isClosingEnd = true;
                    }
                    else if (cornerType == ResourceStringLoader.LookUpString(21462))
                    {
                        sideLength = structuresData.CoBotRSecBriLen;
                        GetEdgeBrickLengths(rowCoordinate, ref brickLength, ref sideLength, isUpper, structuresData.CoBotRWidth, baseLength, extraLength, AxisDirection.Both);
                    }
                }
            }
            // endPoint.X is rebuilt from startPoint.X. It steps brickLength backwards when the
            // Compare.GT test of start X over end X holds, or when start X passes the Compare.GE
            // test against the wall solid's maximum X, and forwards otherwise. Example: start X
            // 1000, end X 3000 and brickLength 250, with start X below the wall's maximum X, give
            // end X 1250.
            if (Compare.GT(startPoint.X, endPoint.X) || Compare.GE(startPoint.X, wallSolid.MaximumPoint.X))
            {
                endPoint.X = startPoint.X - brickLength;

            }
            else
            {
                endPoint.X = startPoint.X + brickLength;
            }
            // The Compare.ZR test is applied again, now to the length that brickLength produced,
            // before any beam is built.
            if (Compare.ZR(Tekla.Structures.Geometry3d.Distance.PointToPoint(startPoint, endPoint)))
            {
                return;
            }
            Tekla.Structures.Model.Beam brick = new Tekla.Structures.Model.Beam();
            Tekla.Structures.Geometry3d.Point brickStart = new Tekla.Structures.Geometry3d.Point();
            Tekla.Structures.Geometry3d.Point brickEnd = new Tekla.Structures.Geometry3d.Point();
            CopyPoint(startPoint, ref brickStart);
            CopyPoint(endPoint, ref brickEnd);
            // The four shift variables are only assigned in the second layout branch, each in one
            // wall-side and direction combination.
            System.Double forwardShift, forwardShiftMirrored, backwardShift, backwardShiftMirrored;
            bool inserted;
            // There are two layouts. The first branch keeps the brick running along X from
            // brickStart to brickEnd; the second, taken when the X span fails the Compare.GT test
            // against sideLength, turns the brick to run along Y at a single X.
            if (Compare.GT(System.Math.Abs(brickStart.X - brickEnd.X), sideLength))
            {
                brick.StartPoint = brickStart;
                // Both beam ends are shifted in Y by DepthOffset times brickDirection, so the sign
                // of brickDirection decides which way the brick moves from the given line.
                brick.StartPoint.Y += structuresData.DepthOffset * brickDirection;
                brick.EndPoint = brickEnd;
                brick.EndPoint.Y += structuresData.DepthOffset * brickDirection;
                brick.Position.Depth = depth;
                if (isUpper)
                {
                    brick.Material.MaterialString = structuresData.UpperMaterial;
                    brick.Class = structuresData.UpperClass;
                }
                else
                {
                    brick.Material.MaterialString = structuresData.BottomMaterial;
                    brick.Class = structuresData.BottomClass;
                }
                // Position.Plane depends on travel direction and wallSide: forward travel gives
                // LEFT for wallSide 0 and RIGHT otherwise, and backward travel gives the reverse.
                if (Compare.LT(brickStart.X, brickEnd.X))
                {
                    if (wallSide == 0)
                    {
                        brick.Position.Plane = Tekla.Structures.Model.Position.PlaneEnum.LEFT;

                        // brickStart and brickEnd are shifted by sideLength minus courseWidth
                        // after being handed to the beam, and these shifted points are what
                        // PlaceLeftEndBricks or PlaceRightEndBricks receive later. The shift goes
                        // toward negative Y for wallSide 0 and toward positive Y otherwise.
                        brickStart.Y -= sideLength - courseWidth;

                        brickEnd.Y -= sideLength - courseWidth;
                    }
                    else
                    {
                        brick.Position.Plane = Tekla.Structures.Model.Position.PlaneEnum.RIGHT;

                        brickStart.Y += sideLength - courseWidth;

                        brickEnd.Y += sideLength - courseWidth;
                    }
                }
                else if (wallSide == 0)
                {
                    brick.Position.Plane = Tekla.Structures.Model.Position.PlaneEnum.RIGHT;

                    brickStart.Y -= sideLength - courseWidth;

                    brickEnd.Y -= sideLength - courseWidth;
                }
                else
                {
                    brick.Position.Plane = Tekla.Structures.Model.Position.PlaneEnum.LEFT;

                    brickStart.Y += sideLength - courseWidth;

                    brickEnd.Y += sideLength - courseWidth;
                }
            }
            else
            {
                // In the Y-running layout the X span from startPoint to endPoint becomes both the
                // X offset of the brick line and the new sideLength, so the profile's second
                // dimension equals that span.
                if (isUpper)
                {
                    brick.Material.MaterialString = structuresData.UpperMaterial;
                    brick.Class = structuresData.UpperClass;
                }
                else
                {
                    brick.Material.MaterialString = structuresData.BottomMaterial;
                    brick.Class = structuresData.BottomClass;
                }
                if (Compare.LT(startPoint.X, endPoint.X))
                {
                    if (wallSide == 0)
                    {
                        // Example for forward travel with wallSide 0: start (1000, 0), end X 1120,
                        // courseWidth 100 and sideLength 215 give forwardShift 120, brickStart
                        // (1120, 100), brickEnd (1120, -115) and sideLength 120. brickEnd.Y must
                        // be taken before sideLength is replaced, or the line would use the span
                        // instead.
                        forwardShift = endPoint.X - startPoint.X;
                        brickStart.Y += courseWidth;
                        brickEnd.Y = (brickStart.Y - sideLength);
                        brickStart.X += forwardShift;
                        brickEnd.X = brickStart.X;
                        sideLength = forwardShift;
                        brick.Position.Plane = Tekla.Structures.Model.Position.PlaneEnum.RIGHT;
                    }
                    else
                    {
                        // With a non-zero wallSide the Y steps are mirrored: the start moves down
                        // by courseWidth and the end lies sideLength above it, with plane LEFT
                        // instead of RIGHT.
                        forwardShiftMirrored = endPoint.X - startPoint.X;
                        brickStart.Y -= courseWidth;
                        brickEnd.Y = (brickStart.Y + sideLength);
                        brickStart.X += forwardShiftMirrored;
                        brickEnd.X = brickStart.X;
                        sideLength = forwardShiftMirrored;
                        brick.Position.Plane = Tekla.Structures.Model.Position.PlaneEnum.LEFT;
                    }
                }
                else if (wallSide == 0)
                {
                    // Backward travel moves the line to lower X by the span; the Y handling
                    // matches the forward case for the same wallSide, but the plane choice is
                    // swapped.
                    backwardShift = startPoint.X - endPoint.X;

                    brickStart.Y += courseWidth;
                    brickEnd.Y = (brickStart.Y - sideLength);

                    brickStart.X -= backwardShift;
                    brickEnd.X = brickStart.X;

                    sideLength = backwardShift;
                    brick.Position.Plane = Tekla.Structures.Model.Position.PlaneEnum.LEFT;
                }
                else
                {
                    backwardShiftMirrored = startPoint.X - endPoint.X;

                    brickStart.Y -= courseWidth;
                    brickEnd.Y = (brickStart.Y + sideLength);

                    brickStart.X -= backwardShiftMirrored;
                    brickEnd.X = brickStart.X;

                    sideLength = backwardShiftMirrored;
                    brick.Position.Plane = Tekla.Structures.Model.Position.PlaneEnum.RIGHT;
                }
                // Unlike the first branch, the beam ends here are assigned after the X and Y
                // adjustments, and then get the same DepthOffset times brickDirection shift.
                brick.StartPoint = brickStart;
                brick.StartPoint.Y += structuresData.DepthOffset * brickDirection;
                brick.EndPoint = brickEnd;
                brick.EndPoint.Y += structuresData.DepthOffset * brickDirection;
            }
            // Depth is set here for both layouts; the first branch has already set the same value.
            brick.Position.Depth = depth;
            // The profile string joins brickHeight, the separator text from resource 20995 and
            // sideLength, with both numbers formatted by culture. sideLength is the adjusted
            // second length in the first layout and the X span in the second.
            brick.Profile.ProfileString = brickHeight.ToString(culture) + ResourceStringLoader.LookUpString(20995) + sideLength.ToString(culture);
            // Naming, insertion, cutting, end bricks and registration all depend on the Compare.GT
            // test of brickHeight against 0; when it fails, the method ends without creating
            // anything.
            if (Compare.GT(brickHeight, 0))
            {
                if (isUpper)
                {
                    brick.Name = structuresData.CorBrickNameTop;
                }
                else
                {
                    brick.Name = structuresData.CorBrickNameBot;
                }

                // The user property from resource 27621 is written after Insert whatever its
                // result, while the second property and the opening cut need a successful insert.
                inserted = brick.Insert();

                brick.SetUserProperty(ResourceStringLoader.LookUpString(27621), ResourceStringLoader.LookUpString(27621));

                if (inserted)
                {
                    brick.SetUserProperty(ResourceStringLoader.LookUpString(20493), ResourceStringLoader.LookUpString(20482));
                    CreateOpeningCut(brick, isClosingEnd, isUpper, referencePoint);
                }

                // Corner types 21459 and 20503 get left end bricks; every other value, including
                // one that matched no corner type, takes the right-hand path. Both paths read the
                // brick's solid and run whether or not Insert succeeded.
                if (cornerType == ResourceStringLoader.LookUpString(21459) || cornerType == ResourceStringLoader.LookUpString(20503))
                    PlaceLeftEndBricks(brickStart, brickEnd, referencePoint, ref wallPart, brickHeight, sideLength, isUpper, alternate, isClosingEnd, brick);
                else
                    PlaceRightEndBricks(brickStart, brickEnd, referencePoint, wallPart, brickHeight, sideLength, isUpper, alternate, isClosingEnd, brick);

                // Each inserted brick is added together with a false entry in the parallel flags
                // list, which keeps the brick and flag lists index-aligned.
                if (inserted)
                {
                    if (isUpper)
                    {
                        BrickListType1.Add(brick);
                        BrickListType1Flags.Add(false);
                    }
                    else
                    {
                        BrickListType2.Add(brick);
                        BrickListType2Flags.Add(false);
                    }

                }
                // RegisterBrick is reached whenever addExtraParts is set, independently of the
                // insert result.
                if (addExtraParts)
                {
                    RegisterBrick(referencePoint, brick);
                }
            }
        }
        /// <summary>
        /// Builds the right-hand back brick for cornerBrick from its solid's bounding box. The back
        /// brick starts one mortar joint outside the corner brick in Y, and its length is the right
        /// total length minus the corner brick's Y extent and that joint.
        /// </summary>
        private void PlaceRightEndBricks(Tekla.Structures.Geometry3d.Point brickStart, Tekla.Structures.Geometry3d.Point brickEnd, Tekla.Structures.Geometry3d.Point referencePoint, Tekla.Structures.Model.Part wallPart, System.Double brickHeight, System.Double sideLength, System.Boolean isUpper, System.Boolean alternate, System.Boolean isClosingEnd, Tekla.Structures.Model.Beam cornerBrick)
        {
            Tekla.Structures.Model.Solid brickSolid = cornerBrick.GetSolid();
            // The back brick starts from the minimum corner of the solid box, so its X and Z are
            // the box's lowest values before CreateBackBrick shifts X by the width.
            Tekla.Structures.Geometry3d.Point backPoint = brickSolid.MinimumPoint;
            System.Double backLength = 0;
            System.Double backWidth = structuresData.CoTopRWidth;
            Tekla.Structures.Model.Position.DepthEnum backDepth = Tekla.Structures.Model.Position.DepthEnum.FRONT;
            // Right end bricks use depth FRONT and plane RIGHT, switched to LEFT when wallSide is
            // non-zero.
            Tekla.Structures.Model.Position.PlaneEnum backPlane = Tekla.Structures.Model.Position.PlaneEnum.RIGHT;
            if (wallSide != 0)
            {
                backPlane = Tekla.Structures.Model.Position.PlaneEnum.LEFT;
            }
            if (isUpper)
            {
                // Example for the upper course: CoTopRTotalLen 500, a corner brick 215 deep in Y
                // and MortarWidth1 10 give a back brick length of 275. For wallSide 0 the start
                // sits 10 below the box's minimum Y; otherwise it is moved to 10 above the maximum
                // Y.
                backLength = structuresData.CoTopRTotalLen - (brickSolid.MaximumPoint.Y - brickSolid.MinimumPoint.Y) - structuresData.MortarWidth1;
                backPoint.Y -= structuresData.MortarWidth1;
                if (wallSide != 0)
                {
                    backPoint.Y = brickSolid.MaximumPoint.Y;
                    backPoint.Y += structuresData.MortarWidth1;
                }
            }
            else if (!isUpper)
            {
                // The bottom course uses CoBotRTotalLen, MortarWidth2 and CoBotRWidth in place of
                // the upper values, with the same Y placement rule.
                backLength = structuresData.CoBotRTotalLen - (brickSolid.MaximumPoint.Y - brickSolid.MinimumPoint.Y) - structuresData.MortarWidth2;
                backWidth = structuresData.CoBotRWidth;
                backPoint.Y -= structuresData.MortarWidth2;
                if (wallSide != 0)
                {
                    backPoint.Y = brickSolid.MaximumPoint.Y;
                    backPoint.Y += structuresData.MortarWidth2;
                }
            }
            CreateBackBrick(brickHeight, backPoint, backLength, backWidth, backDepth, backPlane, isUpper);
        }
        /// <summary>
        /// Left-hand counterpart of PlaceRightEndBricks. It uses the same length and mortar rule
        /// with the left total lengths and widths, but the start takes the solid's maximum X and Z,
        /// with depth BEHIND and plane LEFT, or RIGHT for a non-zero wallSide.
        /// </summary>
        private void PlaceLeftEndBricks(Tekla.Structures.Geometry3d.Point brickStart, Tekla.Structures.Geometry3d.Point brickEnd, Tekla.Structures.Geometry3d.Point referencePoint, ref Tekla.Structures.Model.Part wallPart, System.Double brickHeight, System.Double sideLength, System.Boolean isUpper, System.Boolean alternate, System.Boolean isClosingEnd, Tekla.Structures.Model.Beam cornerBrick)
        {
            Tekla.Structures.Model.Solid brickSolid = cornerBrick.GetSolid();
            Tekla.Structures.Geometry3d.Point backPoint = brickSolid.MaximumPoint;
            System.Double backLength = 0;
            System.Double backWidth = structuresData.CoTopLWidth;
            // Y is reset to the box's minimum so the mortar offset below is measured from the same
            // face as in the right-hand case.
            backPoint.Y = brickSolid.MinimumPoint.Y;
            Tekla.Structures.Model.Position.DepthEnum backDepth = Tekla.Structures.Model.Position.DepthEnum.BEHIND;
            Tekla.Structures.Model.Position.PlaneEnum backPlane = Tekla.Structures.Model.Position.PlaneEnum.LEFT;
            if (wallSide != 0)
            {
                backPlane = Tekla.Structures.Model.Position.PlaneEnum.RIGHT;
            }
            if (isUpper)
            {
                // Example: CoTopLTotLen 480, a corner brick Y extent of 215 and MortarWidth1 10
                // give a back brick length of 255.
                backLength = structuresData.CoTopLTotLen - (brickSolid.MaximumPoint.Y - brickSolid.MinimumPoint.Y) - structuresData.MortarWidth1;
                backPoint.Y -= structuresData.MortarWidth1;
                if (wallSide != 0)
                {
                    backPoint.Y = brickSolid.MaximumPoint.Y;
                    backPoint.Y += structuresData.MortarWidth1;
                }
            }
            else if (!isUpper)
            {
                backLength = structuresData.CoBotLTotLen - (brickSolid.MaximumPoint.Y - brickSolid.MinimumPoint.Y) - structuresData.MortarWidth2;
                backWidth = structuresData.CoBotLWidth;
                backPoint.Y -= structuresData.MortarWidth2;
                if (wallSide != 0)
                {
                    backPoint.Y = brickSolid.MaximumPoint.Y;
                    backPoint.Y += structuresData.MortarWidth2;
                }
            }
            CreateBackBrick(brickHeight, backPoint, backLength, backWidth, backDepth, backPlane, isUpper);
        }
        /// <summary>
        /// Cuts an inserted brick with a temporary beam whose line is the brick's own start-to-end
        /// line pinned to referencePoint.X, applied through a BooleanPart. The cut profile is the
        /// brick's Z extent plus 2 high, and its width runs from referencePoint.X toward the
        /// brick's far X.
        /// </summary>
        private void CreateOpeningCut(Tekla.Structures.Model.Beam brick, System.Boolean isClosingEnd, System.Boolean isUpper, Tekla.Structures.Geometry3d.Point referencePoint)
        {
            Tekla.Structures.Geometry3d.Point startCopy = new Tekla.Structures.Geometry3d.Point();
            Tekla.Structures.Geometry3d.Point endCopy = new Tekla.Structures.Geometry3d.Point();
            Tekla.Structures.Geometry3d.Point brickStart = brick.StartPoint;
            CopyPoint(brickStart, ref startCopy);
            Tekla.Structures.Geometry3d.Point brickEnd = brick.EndPoint;
            CopyPoint(brickEnd, ref endCopy);
            Tekla.Structures.Model.Solid brickSolid = brick.GetSolid();
            System.Double startX = brick.StartPoint.X;
            Tekla.Structures.Geometry3d.Point cutStart = new Tekla.Structures.Geometry3d.Point();
            Tekla.Structures.Geometry3d.Point cutEnd = new Tekla.Structures.Geometry3d.Point();
            // The copied brick ends are pinned to referencePoint.X, so the cut beam lies entirely
            // in the plane X = referencePoint.X.
            CopyPoint(brick.StartPoint, ref cutStart);
            CopyPoint(brick.EndPoint, ref cutEnd);
            cutStart.X = referencePoint.X;
            cutEnd.X = referencePoint.X;
            // brickWidth is the solid's Y extent, read before any cut is applied to the brick.
            System.Double brickWidth = System.Math.Abs(brickSolid.MaximumPoint.Y - brickSolid.MinimumPoint.Y);
            System.Double cutWidth = 0;
            // The cut line moves 1 in Z, up for BEHIND depth and down otherwise; cutHeight later
            // adds 2 to the brick's Z extent.
            if (brick.Position.Depth == Tekla.Structures.Model.Position.DepthEnum.BEHIND)
            {
                cutStart.Z += 1;
                cutEnd.Z += 1;
            }
            else
            {
                cutStart.Z -= 1;
                cutEnd.Z -= 1;
            }
            // Brick running along Y (its start and end X pass the Compare.EQ test): cutStart is
            // moved by the upper or bottom course width, in a direction chosen by the Compare.LT
            // test of cutStart.Y against 0. cutEnd is then pushed 1 further away from cutStart.
            if (Compare.EQ(startCopy.X, endCopy.X))
            {
                if (isUpper)
                {
                    if (Compare.LT(cutStart.Y, 0))
                    {
                        cutStart.Y += structuresData.UpperWidth;
                    }
                    else
                    {
                        cutStart.Y -= structuresData.UpperWidth;
                    }
                }
                else if (Compare.LT(cutStart.Y, 0))
                {
                    cutStart.Y += structuresData.BottomWidth;
                }
                else
                {
                    cutStart.Y -= structuresData.BottomWidth;
                }
                if (Compare.ZR(Tekla.Structures.Geometry3d.Distance.PointToPoint(cutStart, cutEnd)))
                {
                    return;
                }
                if (Compare.GT(cutStart.Y, cutEnd.Y))
                {
                    cutEnd.Y -= 1;
                }
                else
                {
                    cutEnd.Y += 1;
                }
                // Both width branches measure the same distance, since cutStart.X already equals
                // referencePoint.X. They differ only in the extra 1 added when referencePoint
                // passes the Compare.GE test against the brick start and the distance passes
                // Compare.NZ. Example: a brick at X 1120 with reference X 1000 takes the second
                // branch and gives width 120.
                if (Compare.GE(referencePoint.X, startX))
                {
                    cutWidth = System.Math.Abs(brick.StartPoint.X - cutStart.X);
                    if (Compare.NZ(cutWidth))
                    {
                        cutWidth += 1;
                    }
                }
                else
                {
                    cutWidth = System.Math.Abs(brick.StartPoint.X - referencePoint.X);
                }
            }
            else
            {
                // Brick running along X: cutEnd.Y moves by the brick's Y extent minus
                // structuresData.UpperWidth in both courses, downward when it sits on the maximum
                // Y face and upward otherwise. cutStart is then pushed 1 away from cutEnd.
                Tekla.Structures.Model.Solid currentSolid = brick.GetSolid();
                if (Compare.EQ(cutEnd.Y, currentSolid.MaximumPoint.Y))
                {
                    cutEnd.Y -= brickWidth - structuresData.UpperWidth;
                }
                else
                {
                    cutEnd.Y += brickWidth - structuresData.UpperWidth;
                }
                if (Compare.ZR(Tekla.Structures.Geometry3d.Distance.PointToPoint(cutStart, cutEnd)))
                {
                    return;
                }
                if (Compare.GT(cutStart.Y, cutEnd.Y))
                {
                    cutStart.Y += 1;
                }
                else
                {
                    cutStart.Y -= 1;
                }
                // The width reaches from referencePoint.X to the solid's X face on the side away
                // from the brick start, plus 1. Example: brick start X 1000, reference X 1000 and
                // solid maximum X 1250 give cutWidth 251.
                if (Compare.GE(referencePoint.X, startX))
                {
                    cutWidth = brickSolid.MaximumPoint.X - referencePoint.X;
                }
                else
                {
                    cutWidth = referencePoint.X - brickSolid.MinimumPoint.X;
                }
                cutWidth += 1;
            }
            // The 2 added here pairs with the 1 Z shift of the cut line, making the cut taller
            // than the brick.
            System.Double cutHeight = brickSolid.MaximumPoint.Z - brickSolid.MinimumPoint.Z + 2;
            // A final Compare.ZR check on the cut line's length returns without inserting
            // anything.
            if (Compare.ZR(Tekla.Structures.Geometry3d.Distance.PointToPoint(cutStart, cutEnd)))
            {
                return;
            }
            Tekla.Structures.Model.Beam cut = new Tekla.Structures.Model.Beam();
            cut.StartPoint = cutStart;
            cut.EndPoint = cutEnd;
            cut.Position.Depth = brick.Position.Depth;
            // The cut takes the brick's depth but the opposite plane, so a LEFT brick gets a
            // RIGHT-planed cut and vice versa.
            if (brick.Position.Plane == Tekla.Structures.Model.Position.PlaneEnum.LEFT)
            {
                cut.Position.Plane = Tekla.Structures.Model.Position.PlaneEnum.RIGHT;
            }
            else
            {
                cut.Position.Plane = Tekla.Structures.Model.Position.PlaneEnum.LEFT;
            }
            cut.Profile.ProfileString = cutHeight.ToString(culture) + ResourceStringLoader.LookUpString(20995) + cutWidth.ToString(culture);
            // The class comes from resource 27403; the helper beam exists only to supply the cut
            // shape.
            cut.Class = ResourceStringLoader.LookUpString(27403);
            System.Boolean inserted = cut.Insert();
            if (inserted)
            {
                // Once the BooleanPart with the brick as Father and the helper as operative part
                // is inserted, the helper beam is deleted. If the helper's own Insert fails, no
                // BooleanPart is made.
                Tekla.Structures.Model.BooleanPart cutPart = null;
                cutPart = new Tekla.Structures.Model.BooleanPart();
                cutPart.Father = brick;
                cutPart.SetOperativePart(cut);
                cutPart.Insert();
                cut.Delete();
            }
        }
        /// <summary>
        /// Inserts one back brick from startPoint running length along Y and offset in X by width,
        /// with a profile of brickHeight by width and the given depth and plane. The X shift is
        /// applied to startPoint itself. Inserted back bricks go to BackBrickListType1 or
        /// BackBrickListType2, without the flag list kept for corner bricks.
        /// </summary>
        private void CreateBackBrick(System.Double brickHeight, Tekla.Structures.Geometry3d.Point startPoint, System.Double length, System.Double width, Tekla.Structures.Model.Position.DepthEnum depth, Tekla.Structures.Model.Position.PlaneEnum plane, System.Boolean isUpper)
        {
            Tekla.Structures.Geometry3d.Point endPoint = new Tekla.Structures.Geometry3d.Point();
            CopyPoint(startPoint, ref endPoint);
            // wallSide 0 runs toward negative Y; since the callers place the start below the
            // corner brick's minimum Y for that side, the back brick extends away from the corner
            // brick.
            if (wallSide == 0)
            {
                endPoint.Y -= length;
            }
            else
            {
                endPoint.Y += length;
            }
            Tekla.Structures.Model.Beam backBrick = new Tekla.Structures.Model.Beam();
            if (isUpper)
            {
                backBrick.Material.MaterialString = structuresData.UpperMaterial;
                backBrick.Class = structuresData.UpperClass;
            }
            else
            {
                backBrick.Material.MaterialString = structuresData.BottomMaterial;
                backBrick.Class = structuresData.BottomClass;
            }
            // endPoint was copied before this shift, so both ends move by width: plus width when
            // startPoint.X passes the Compare.LE test against 0, minus width otherwise.
            if (Compare.LE(startPoint.X, 0))
            {
                startPoint.X += width;
                endPoint.X += width;
            }
            else
            {
                startPoint.X -= width;
                endPoint.X -= width;
            }
            backBrick.StartPoint = startPoint;
            backBrick.EndPoint = endPoint;
            // The profile uses the same resource 20995 separator as the corner brick, with width
            // as the second dimension.
            backBrick.Profile.ProfileString = brickHeight.ToString(culture) + ResourceStringLoader.LookUpString(20995) + width.ToString(culture);
            backBrick.Position.Depth = depth;
            backBrick.Position.Plane = plane;
            if (isUpper)
            {
                backBrick.Name = structuresData.BrickNameTop;
            }
            else
            {
                backBrick.Name = structuresData.BrickNameBottom;
            }
            // Both user properties are written only after a successful Insert, unlike the corner
            // brick, where the resource 27621 property is written regardless.
            if (backBrick.Insert())
            {
                backBrick.SetUserProperty(ResourceStringLoader.LookUpString(20493), ResourceStringLoader.LookUpString(20482));
                backBrick.SetUserProperty(ResourceStringLoader.LookUpString(27621), ResourceStringLoader.LookUpString(27621));
                if (isUpper)
                {
                    BackBrickListType1.Add(backBrick);
                }
                else
                {
                    BackBrickListType2.Add(backBrick);
                }
            }
        }
        /// <summary>
        /// Picks the first brick length and the second-brick length for the left-hand corner types
        /// from BrickType1 or BrickType2 and the course parity. Type 1 always gives partLength and
        /// nextLength. Type 2 gives firstLength and firstPartLength when oddCourse is false, and
        /// otherwise only partLength, leaving secondLength as passed in. Type 3 splits on
        /// oddCourseRounded and sets both values in either case. Any other type leaves both refs
        /// unchanged.
        /// </summary>
        private void GetBrickLengths(System.Boolean alternate, ref System.Double length, ref System.Double secondLength, System.Boolean oddCourseRounded, System.Boolean oddCourse, System.Boolean isUpper, System.Double width, System.Double baseLength, System.Double extraLength)
        {
            // firstLength is baseLength plus the corner width, with extraLength added below; for
            // example, baseLength 250, width 100 and extraLength 10 give 360.
            System.Double firstLength = baseLength + width;
            System.Double firstPartLength = structuresData.CoTopLFirBrPaLen;
            // partLength is the configured part length plus the width. When BrickPartLength1
            // passes the Compare.LE test against 0 it is instead added to a full brick plus joint:
            // UpperLength 250, MortarWidth1 10, width 100 and BrickPartLength1 -50 give 310.
            System.Double partLength = structuresData.BrickPartLength1 + width;
            System.Double nextLength = structuresData.CoTopLSeBrickLen;
            int brickType = structuresData.BrickType1;
            if (Compare.LE(structuresData.BrickPartLength1, 0))
            {
                partLength = structuresData.UpperLength + structuresData.MortarWidth1 + width + structuresData.BrickPartLength1;
            }
            // For the bottom course every setting is replaced by its CoBot or course-2
            // counterpart, with the same fallback rule for BrickPartLength2.
            if (!isUpper)
            {
                firstPartLength = structuresData.CoBotLFirBrPaLen;
                partLength = structuresData.BrickPartLength2 + width;
                nextLength = structuresData.CoBotLSeBrickLen;
                brickType = structuresData.BrickType2;
                if (Compare.LE(structuresData.BrickPartLength2, 0))
                {
                    partLength = structuresData.BottomLength + structuresData.MortarWidth2 + width + structuresData.BrickPartLength2;
                }
            }
            firstLength += extraLength;
            if (alternate)
            {
                if (brickType == 1)
                {
                    length = partLength;
                    secondLength = nextLength;
                    return;
                }
                if (brickType == 2)
                {
                    if (!oddCourse)
                    {
                        length = firstLength;
                        secondLength = firstPartLength;
                    }
                    else if (oddCourse)
                    {
                        length = partLength;
                    }
                }
                else if (brickType == 3)
                {
                    if (oddCourseRounded)
                    {
                        length = firstLength;
                        secondLength = firstPartLength;
                    }
                    else if (!oddCourseRounded)
                    {
                        length = partLength;
                        secondLength = nextLength;
                    }
                }
            }
            else
            {
                if (brickType == 1)
                {
                    length = partLength;
                    secondLength = nextLength;
                    return;
                }
                if (brickType == 2)
                {
                    if (!oddCourse)
                    {
                        length = firstLength;
                        secondLength = firstPartLength;
                    }
                    else if (oddCourse)
                    {
                        length = partLength;
                    }
                }
                else if (brickType == 3)
                {
                    if (oddCourseRounded)
                    {
                        length = firstLength;
                        secondLength = firstPartLength;
                    }
                    else
                    {
                        length = partLength;
                        secondLength = nextLength;
                    }
                }
            }
        }
        /// <summary>
        /// Picks lengths for the right-hand corner types. length is always baseLength plus width
        /// plus extraLength, and secondLength depends on the parity of the row index that
        /// FindClosestRowIndex returns for rowCoordinate in the upper or bottom line sets. Unlike
        /// GetBrickLengths, both refs are always written.
        /// </summary>
        private void GetEdgeBrickLengths(System.Double rowCoordinate, ref System.Double length, ref System.Double secondLength, System.Boolean isUpper, System.Double width, System.Double baseLength, System.Double extraLength, ModelPlugin.AxisDirection direction)
        {
            System.Double edgeLength = baseLength + width;
            System.Double firstPartLength = structuresData.CoTopRFiBrPartLen;
            System.Double nextLength = structuresData.CoTopRSecBriLen;
            int brickType = structuresData.BrickType1;
            int rowIndex = 0;
            if (!isUpper)
            {
                firstPartLength = structuresData.CoBotRFiBrPartLen;
                nextLength = structuresData.CoBotRSecBriLen;
                brickType = structuresData.BrickType2;
            }
            edgeLength += extraLength;
            if (isUpper)
            {
                rowIndex = FindClosestRowIndex(upperLineSets, rowCoordinate, direction);
            }
            else
            {
                rowIndex = FindClosestRowIndex(bottomLineSets, rowCoordinate, direction);
            }
            // Even rows with brick type 2 and odd rows with type 3 take nextLength; every other
            // pairing, including any row for type 1, takes firstPartLength. Example: row index 4
            // gives nextLength with type 2 and firstPartLength with type 3.
            if ((rowIndex % 2 == 0 && brickType == 2) || (rowIndex % 2 == 1 && brickType == 3))
            {
                length = edgeLength;
                secondLength = nextLength;
                return;
            }
            length = edgeLength;
            secondLength = firstPartLength;
        }
    }
}
