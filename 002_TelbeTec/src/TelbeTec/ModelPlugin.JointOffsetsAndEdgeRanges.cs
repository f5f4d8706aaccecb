/*
 * Lays bricks along wall courses by computing where each brick falls within the repeating
 * brick-plus-mortar pitch, measured back from wallLimits.MaximumLength or the part solid's maximum
 * X. Horizontal line segments grouped by course (upperLineSets for the upper course data,
 * bottomLineSets for the bottom) then clamp each brick's X range. PlaceBricks2 drives the work:
 * for each point it picks upper or bottom course data, sets the brick's height, moves its X by
 * CalculateBrickOffset or HasEndJoint, fits the range to a segment through ResolveEdgeRange, and
 * creates the brick when IntersectsSolid accepts it. The edge-range methods share one pattern:
 * pick a segment row by height, cut each segment with the vertical plane X = point.X, and copy the
 * chosen segment's end X values into startPoint and endPoint. OffsetSegments builds such rows by
 * swapping Y and Z of source segments.
 */
using pelnovel;
using System;
using System.Collections;
using System.Collections.Generic;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Plugins;


namespace TelbeTec
{
    public partial class ModelPlugin : PluginBase
    {
        /// <summary>
        /// Returns where point.X sits inside the brick pitch (brickLength + mortarWidth), counted
        /// from the course's far end. The upper course uses MortarWidth1, UpperLength and
        /// BrickPartLength1; the bottom course uses the matching "2" fields. The two branches are
        /// identical apart from these fields and the corner flag they read.
        /// </summary>
        private double CalculateBrickOffset(Point point, Part part, bool isUpBrick)
        {
            Solid solid = part.GetSolid();
            double zSide2 = 0.0;
            double mortarWidth = 0.0;
            double brickLength = 0.0;
            double offsetXSide1 = 0.0;

            // isUpBrick comes from the caller; PlaceBricks2 sets it from point.Z against
            // baseHeight.
            if (isUpBrick)
            {
                mortarWidth = this.structuresData.MortarWidth1;
                brickLength = this.structuresData.UpperLength;
                offsetXSide1 = this.structuresData.BrickPartLength1;
                // Outside a mortar layer the course is shifted by half a brick plus half a joint,
                // giving the stagger between courses. Example: BrickPartLength1 120, UpperLength
                // 240, MortarWidth1 10 gives 120 - 120 - 5 = -5.
                if (!this.IsMortarLayer(point, part, isUpBrick))
                {
                    double partOffset = offsetXSide1 - brickLength / 2.0 - mortarWidth / 2.0;
                    if (Compare.LT(partOffset, 0.0))
                    {
                        // Fallback that shifts by half a pitch the other way; in the example
                        // above, -5 becomes 120 + 120 + 5 = 245.
                        partOffset = brickLength / 2.0 + offsetXSide1 + mortarWidth / 2.0;
                    }
                    offsetXSide1 = partOffset;
                }
                double x = point.X;
                // LeftTopCoComBox set to 1 measures from this part's own solid; any other value
                // measures from the wall-wide maximum length.
                double maximumPointX = this.structuresData.LeftTopCoComBox == 1 ? solid.MaximumPoint.X : this.wallLimits.MaximumLength;
                // C# % keeps the sign of the dividend, so a point beyond maximumPointX -
                // offsetXSide1 gives a negative remainder here. Example: maximumPointX 5000, x
                // 4000, offset 120, pitch 250 gives 880 % 250 = 130.
                zSide2 = ((maximumPointX - x - offsetXSide1) % (brickLength + mortarWidth));
                // Converts the remainder into the distance to the next joint: 240 - (130 - 10) =
                // 120 in the example. A remainder of 0 gives brickLength + mortarWidth = 250.
                zSide2 = brickLength - (zSide2 - mortarWidth);
                // Brings results above one brick length back down. With offset 245 from the
                // stagger example, 755 % 250 = 5 gives 245, and the guard reduces it to 5.
                if (Compare.GT(zSide2, brickLength))
                {
                    zSide2 -= brickLength;
                }
            }
            else
            {
                // Bottom course: the same steps using the bottom-course dimensions and
                // LeftBotCoComBox.
                mortarWidth = this.structuresData.MortarWidth2;
                brickLength = this.structuresData.BottomLength;
                offsetXSide1 = this.structuresData.BrickPartLength2;
                if (!this.IsMortarLayer(point, part, isUpBrick))
                {
                    double partOffset = offsetXSide1 - brickLength / 2.0 - mortarWidth / 2.0;
                    if (Compare.LT(partOffset, 0.0))
                    {
                        partOffset = brickLength / 2.0 + offsetXSide1 + mortarWidth / 2.0;
                    }
                    offsetXSide1 = partOffset;
                }
                double x = point.X;
                double maximumPointX = this.structuresData.LeftBotCoComBox == 1 ? solid.MaximumPoint.X : this.wallLimits.MaximumLength;
                zSide2 = ((maximumPointX - x - offsetXSide1) % (brickLength + mortarWidth));
                zSide2 = brickLength - (zSide2 - mortarWidth);
                if (Compare.GT(zSide2, brickLength))
                {
                    zSide2 -= brickLength;
                }
            }

            return zSide2;
        }

        /// <summary>
        /// Same pitch arithmetic as CalculateBrickOffset, except that the conversion to a joint
        /// distance is applied only when the raw remainder passes the check against 0.0, and
        /// brickLength is never subtracted. A point exactly on a pitch boundary therefore returns 0
        /// here, while CalculateBrickOffset returns brickLength + mortarWidth or that value minus
        /// brickLength.
        /// </summary>
        internal double CalculateAlignedOffset(Point point, Part part, bool isUpBrick)
        {
            Solid solid = part.GetSolid();
            double zSide2 = 0.0;
            double mortarWidth = 0.0;
            double brickLength = 0.0;
            double offsetXSide1 = 0.0;

            if (isUpBrick)
            {
                mortarWidth = this.structuresData.MortarWidth1;
                brickLength = this.structuresData.UpperLength;
                offsetXSide1 = this.structuresData.BrickPartLength1;
                if (!this.IsMortarLayer(point, part, isUpBrick))
                {
                    double partOffset = offsetXSide1 - brickLength / 2.0 - mortarWidth / 2.0;
                    if (Compare.LT(partOffset, 0.0))
                    {
                        partOffset = brickLength / 2.0 + offsetXSide1 + mortarWidth / 2.0;
                    }
                    offsetXSide1 = partOffset;
                }
                double x = point.X;
                double maximumPointX = this.structuresData.LeftTopCoComBox == 1 ? solid.MaximumPoint.X : this.wallLimits.MaximumLength;
                // Raw remainder, signed as the dividend is; a zero or non-passing value is
                // returned unchanged.
                zSide2 = ((maximumPointX - x - offsetXSide1) % (brickLength + mortarWidth));
                if (Compare.GT(zSide2, 0.0))
                {
                    zSide2 = brickLength - (zSide2 - mortarWidth);
                }
            }
            else
            {
                mortarWidth = this.structuresData.MortarWidth2;
                brickLength = this.structuresData.BottomLength;
                offsetXSide1 = this.structuresData.BrickPartLength2;
                if (!this.IsMortarLayer(point, part, isUpBrick))
                {
                    double partOffset = offsetXSide1 - brickLength / 2.0 - mortarWidth / 2.0;
                    if (Compare.LT(partOffset, 0.0))
                    {
                        partOffset = brickLength / 2.0 + offsetXSide1 + mortarWidth / 2.0;
                    }
                    offsetXSide1 = partOffset;
                }
                double x = point.X;
                double maximumPointX = this.structuresData.LeftBotCoComBox == 1 ? solid.MaximumPoint.X : this.wallLimits.MaximumLength;
                // Bottom course: same steps using MortarWidth2, BottomLength, BrickPartLength2 and
                // LeftBotCoComBox.
                zSide2 = ((maximumPointX - x - offsetXSide1) % (brickLength + mortarWidth));
                if (Compare.GT(zSide2, 0.0))
                {
                    zSide2 = brickLength - (zSide2 - mortarWidth);
                }
            }

            return zSide2;
        }

        /// <summary>
        /// Remainder of the distance from x to the wall's maximum length, minus the part length,
        /// modulo the course pitch. There is no stagger and no corner flag, and the result is not
        /// converted into a joint distance.
        /// </summary>
        private double GetCourseRemainder2(double x, Part part, bool isUpBrick)
        {
            double length = 0.0;
            double remainder = 0.0;
            if (isUpBrick)
            {
                length = this.wallLimits.MaximumLength - x - this.structuresData.BrickPartLength1;
                // Casting to int truncates toward zero, so this matches length % pitch (negative
                // when length is negative) while length / pitch fits in an int. Example: length
                // 880, pitch 250 gives 880 - 3 * 250 = 130.
                remainder = length - (int)(length / (this.structuresData.UpperLength + this.structuresData.MortarWidth1)) * (this.structuresData.UpperLength + this.structuresData.MortarWidth1);
            }
            else
            {
                length = this.wallLimits.MaximumLength - x - this.structuresData.BrickPartLength2;
                remainder = length - (int)(length / (this.structuresData.BottomLength + this.structuresData.MortarWidth2)) * (this.structuresData.BottomLength + this.structuresData.MortarWidth2);
            }

            return remainder;
        }

        /// <summary>
        /// Lays one brick per point in pointsList and changes each point's X in place. When
        /// keepPointsList is set and there is no double-brick offset, it recurses on a copy of the
        /// original point. The offset passed down is the distance already covered, which repeats
        /// the bricks along the row. Only a non-zero offset is passed down, so the recursion goes
        /// only one level deep.
        /// </summary>
        private void PlaceBricks2(
            ArrayList pointsList,
            Part part,
            bool isDoubleBrick,
            bool keepPointsList,
            double xOffsetDoubleBricks = 0.0)
        {
            var solid = part.GetSolid();
            var lowestPart = this.baseHeight;

            // Each point is mutated in place. Its X may be shifted by the repeat offset and by the
            // SecondMaximumLengthStruct remap, so the caller's list holds the shifted coordinates
            // afterward.
            foreach (Point point in pointsList)
            {
                // Unshifted copy, used for edge resolution and as the seed of the repeat pass.
                Point originalPoint = new Point(point);
                double mortarWidth = this.structuresData.MortarWidth1;
                double brickLength = this.structuresData.UpperLength;
                bool isUpBrick = true;
                // Points whose Z compares under baseHeight use the bottom course's mortar width
                // and brick length.
                if (Compare.LT(point.Z, lowestPart))
                {
                    isUpBrick = false;
                    mortarWidth = this.structuresData.MortarWidth2;
                    brickLength = this.structuresData.BottomLength;
                }

                if (Compare.NZ(xOffsetDoubleBricks))
                {
                    if (Compare.LT(xOffsetDoubleBricks, 0.0))
                    {
                        // Adding brickLength keeps a short overshoot within one brick, e.g. -40
                        // with brickLength 240 becomes 200.
                        xOffsetDoubleBricks += brickLength;
                    }

                    // Steps the point back by the covered length plus one joint so the repeated
                    // brick starts past the previous one.
                    point.X -= xOffsetDoubleBricks + mortarWidth;
                }

                // A point lying on the second maximum-length origin's X, inside the
                // ZLower..ZHigher band, is moved to NewPoint.X. Both Origin and NewPoint must be
                // set.
                if (this.wallLimits.SecondMaximumLengthStruct.Origin != null)
                {
                    if (this.wallLimits.SecondMaximumLengthStruct.NewPoint != null)
                    {
                        if (Compare.EQ(point.X, this.wallLimits.SecondMaximumLengthStruct.Origin.X) && Compare.GE(point.Z, this.wallLimits.SecondMaximumLengthStruct.ZLower) && Compare.LE(point.Z, this.wallLimits.SecondMaximumLengthStruct.ZHigher))
                            point.X = this.wallLimits.SecondMaximumLengthStruct.NewPoint.X;
                    }
                }

                double brickType = this.structuresData.BrickType1;
                double brickHeight = this.structuresData.UpperHeight;
                double mortarHeight = this.structuresData.MortarHeight1;
                // A course whose brick type is 0 is skipped entirely: no brick and no repeat pass.
                // The point keeps any X shift already applied.
                if (Compare.LT(point.Z, lowestPart))
                {
                    if (this.structuresData.BrickType2 == 0)
                        continue;

                    brickType = this.structuresData.BrickType2;
                    brickHeight = this.structuresData.BottomHeight;
                    mortarHeight = this.structuresData.MortarHeight2;
                }
                else if (this.structuresData.BrickType1 == 0)
                    continue;

                // Both points start on the solid's maximum-Y face; a non-zero wallSide moves them
                // to the minimum-Y face.
                var basePoint = new Point(point.X, solid.MaximumPoint.Y, point.Z);
                var startPoint = new Point(point.X, solid.MaximumPoint.Y, point.Z);
                Point endPoint = null;
                CutPlane cutPlane = null;

                if (this.wallSide != 0)
                {
                    basePoint.Y = solid.MinimumPoint.Y;
                    startPoint.Y = basePoint.Y;
                }

                if (this.structuresData.BrickCorner == 1)
                {
                    startPoint.X -= this.structuresData.OffsetWallRight;
                }

                else if (this.structuresData.BrickCorner == 2)
                {
                    // For BrickCorner 2, the right-wall offset is applied only when it passes the
                    // check against 0.0; otherwise the start stays at point.X.
                    if (Compare.GE(this.structuresData.OffsetWallRight, 0.0))
                    {
                        startPoint.X -= this.structuresData.OffsetWallRight;
                    }

                }
                else
                {
                    // For any BrickCorner other than 1 or 2, the start is offset and a cut plane
                    // is prepared at the unshifted base point.
                    startPoint.X -= this.structuresData.OffsetWallRight;

                    cutPlane = new CutPlane();
                    cutPlane.Plane = new Plane();
                    cutPlane.Plane.Origin = new Point(basePoint);
                    // Start and base share Y and Z, so AxisX is (-OffsetWallRight, 0, 0), i.e.
                    // along X with the offset's length. AxisY is vertical.
                    cutPlane.Plane.AxisX = new Vector(startPoint.X - basePoint.X, startPoint.Y - basePoint.Y, 0.0);
                    cutPlane.Plane.AxisY = new Vector(0.0, 0.0, -1000.0);
                }

                // Default brick span: one brick length toward lower X from the start point.
                endPoint = new Point(startPoint.X - brickLength, startPoint.Y, startPoint.Z);
                if (this.wallSide != 0)
                    endPoint.Y = basePoint.Y;

                // This value is passed on both as the row-search height to ResolveEdgeRange (which
                // names it mortarHeight) and to IntersectsSolid.
                double courseHeight = brickHeight;

                if (brickType == 1.0)
                {
                    if (isDoubleBrick)
                    {
                        // createBrick gates only AdjustVerticalOffset. The brick itself is still
                        // created later unless IntersectsSolid or the final condition stops it.
                        bool createBrick = true;
                        if (Compare.GT(point.Z, solid.MinimumPoint.Z))
                        {
                            // Course height adjustment applies only above the solid's lowest Z.
                            double courseOffset = this.GetCourseOffset(point.Z, part, isUpBrick);
                            if (Compare.EQ(courseOffset, brickHeight))
                            {

                                // On a full-course offset, a successful mortar lookup with a zero
                                // result skips the vertical adjustment, but only outside the
                                // repeat mode.
                                if (this.TryGetMortarOffset(point, part, isUpBrick, courseHeight, out double intermidiatePoint) && Compare.ZR(intermidiatePoint) && !keepPointsList)
                                {
                                    createBrick = false;
                                }
                            }
                            else if (!keepPointsList && !this.TryGetMortarOffset(point, part, isUpBrick, courseHeight, out double intermidiatePoint2) && intermidiatePoint2 == 0.0)
                            {
                                // Raises the brick by two full courses. Example: brickHeight 71
                                // and mortarHeight 10 give 162.
                                startPoint.Z += 2.0 * brickHeight + 2.0 * mortarHeight;
                                endPoint.Z += 2.0 * brickHeight + 2.0 * mortarHeight;
                            }

                            // Added in both branches after any two-course lift.
                            startPoint.Z += courseOffset;
                            endPoint.Z += courseOffset;
                        }

                        if (createBrick)
                            this.AdjustVerticalOffset(part, keepPointsList, xOffsetDoubleBricks, point, isUpBrick, originalPoint, brickHeight, mortarHeight, startPoint, endPoint, courseHeight);
                        Point levelPoint = new Point(point.X, point.Y, startPoint.Z);
                        // The pitch offset is measured at the brick's final height, not at the
                        // original point's Z. A zero offset means a full pitch.
                        double pointMovement = this.CalculateBrickOffset(levelPoint, part, isUpBrick);
                        if (Compare.ZR(pointMovement))
                            pointMovement = brickLength + mortarWidth;

                        // X is repositioned only in the first pass; in the repeat pass the shifted
                        // point already carries the spacing.
                        if (Compare.ZR(xOffsetDoubleBricks))
                        {
                            // An end joint replaces the pitch by the pitch minus the joint offset.
                            // Example: pitch 250, jointOffset 30 gives 220.
                            if (this.HasEndJoint(levelPoint, part, isUpBrick, out var jointOffset))
                                pointMovement = brickLength + mortarWidth - jointOffset;
                            // With point.X 5000 and movement 220, endPoint.X = 4780 and
                            // startPoint.X = 5020.
                            endPoint.X = point.X - pointMovement;
                            startPoint.X = endPoint.X + brickLength;
                        }
                    }
                    else
                    {
                        if (Compare.GT(point.Z, solid.MinimumPoint.Z))
                        {
                            double courseOffset = this.GetCourseOffset(point.Z, part, isUpBrick);
                            // Drops the brick from the course top to its base: brickHeight -
                            // courseOffset + mortarHeight.
                            double minHeightMovement = brickHeight - courseOffset + mortarHeight;
                            startPoint.Z -= minHeightMovement;
                            endPoint.Z -= minHeightMovement;
                            // ModeFlag 1 lifts the brick by two courses, as in the double-brick
                            // branch.
                            if (this.ModeFlag == 1)
                            {
                                startPoint.Z += 2.0 * brickHeight + 2.0 * mortarHeight;
                                endPoint.Z += 2.0 * brickHeight + 2.0 * mortarHeight;
                            }
                        }
                        // A non-zero corner offset overrides the CalculateBrickOffset result with
                        // a full pitch. HasEndJoint, checked next, overrides both.
                        double pointMovement = this.ComputeCornerOffset(point.X, part, isUpBrick, point);
                        Point levelPoint = new Point(point.X, point.Y, endPoint.Z);
                        double xMovement = this.CalculateBrickOffset(levelPoint, part, isUpBrick);
                        if (Compare.ZR(xMovement))
                            xMovement = brickLength + mortarWidth;
                        if (Compare.NZ(pointMovement))
                            xMovement = brickLength + mortarWidth;
                        if (Compare.ZR(xOffsetDoubleBricks))
                        {
                            if (this.HasEndJoint(levelPoint, part, isUpBrick, out var jointOffset))
                                xMovement = brickLength + mortarWidth - jointOffset;
                            endPoint.X = point.X - xMovement;
                            startPoint.X = endPoint.X + brickLength;
                        }
                    }
                }
                else if (brickType == 2.0 || brickType == 3.0)
                {
                    if (isDoubleBrick)
                    {
                        if (Compare.GT(point.Z, solid.MinimumPoint.Z))
                        {
                            double courseOffset = this.GetCourseOffset(point.Z, part, isUpBrick);
                            startPoint.Z += courseOffset;
                            endPoint.Z += courseOffset;
                        }

                        this.AdjustVerticalOffset(part, keepPointsList, xOffsetDoubleBricks, point, isUpBrick, originalPoint, brickHeight, mortarHeight, startPoint, endPoint, courseHeight);
                        this.ComputeCornerOffset(point.X, part, isUpBrick, point);
                        // Unlike the other branches, this offset is measured at the unshifted
                        // point's Z, not at the brick's adjusted height.
                        double pointMovement = this.CalculateBrickOffset(point, part, isUpBrick);
                        if (Compare.ZR(xOffsetDoubleBricks))
                        {
                            Point levelPoint = new Point(point.X, point.Y, startPoint.Z);
                            if (this.HasEndJoint(levelPoint, part, isUpBrick, out var jointOffset))
                            {
                                // For types 2 and 3 the joint offset itself becomes the movement,
                                // not pitch minus joint.
                                pointMovement = jointOffset;
                            }

                            // Absolute vertical distance from the wall's minimum height, used to
                            // number the course.
                            double pointHeight = Distance.PointToPoint(new Point(0.0, 0.0, this.wallLimits.MinimumHeight), new Point(0.0, 0.0, point.Z));
                            // Course index = truncated height / course pitch. Type 3 repositions
                            // only on odd courses; type 2 always does. Example: 500 / 81 truncates
                            // to 6, which is even, so a type 3 brick keeps its corner-based X.
                            if (Compare.NZ((int)(pointHeight / (brickHeight + mortarHeight)) % 2) || brickType != 3.0)
                            {
                                endPoint.X = point.X - pointMovement;
                                startPoint.X = endPoint.X + brickLength;
                            }
                        }
                    }
                    else
                    {
                        if (Compare.GT(point.Z, solid.MinimumPoint.Z))
                        {
                            double courseOffset = this.GetCourseOffset(point.Z, part, isUpBrick);
                            double heightMovement = brickHeight - courseOffset + mortarHeight;
                            endPoint.Z -= heightMovement;
                            startPoint.Z -= heightMovement;
                            if (this.ModeFlag == 1)
                            {
                                startPoint.Z += 2.0 * brickHeight + 2.0 * mortarHeight;
                                endPoint.Z += 2.0 * brickHeight + 2.0 * mortarHeight;
                            }
                        }
                        // The lowered end height is used both for the corner lookup and for the
                        // pitch offset.
                        Point levelPoint = new Point(point.X, point.Y, endPoint.Z);
                        this.ComputeCornerOffset(point.X, part, isUpBrick, levelPoint);
                        double pointMovement = this.CalculateBrickOffset(levelPoint, part, isUpBrick);
                        if (Compare.ZR(xOffsetDoubleBricks))
                        {
                            // Types 2 and 3 move by whole brick lengths without a mortar width:
                            // brickLength + jointOffset, or brickLength alone when the pitch
                            // offset is zero.
                            if (this.HasEndJoint(levelPoint, part, isUpBrick, out var jointOffset))
                                pointMovement = brickLength + jointOffset;
                            else if (Compare.EQ(pointMovement, 0.0))
                                pointMovement = brickLength;
                            endPoint.X = point.X - pointMovement;
                            startPoint.X = endPoint.X + brickLength;
                        }
                    }
                }

                // Only a positive repeat offset moves the copy; a negative one that was raised by
                // brickLength still leaves originalPoint unshifted.
                if (Compare.GT(xOffsetDoubleBricks, 0.0))
                    originalPoint.X -= xOffsetDoubleBricks;

                // ResolveEdgeRange can move originalPoint.X through SnapToNearestEdge, because it
                // shares that object. This changes both the repeat offset and the copied seed
                // below.
                this.ResolveEdgeRange(isUpBrick, ref startPoint, ref endPoint, originalPoint, courseHeight, ModelPlugin.AxisDirection.Right);
                // Bricks that do not meet the part's solid are skipped, together with their repeat
                // pass.
                bool isPartCreated = this.IntersectsSolid(startPoint, endPoint, Position.DepthEnum.BEHIND, part, courseHeight);
                if (!isPartCreated)
                    continue;

                // Creation is skipped only when all of these hold: single brick, type 1, ModeFlag
                // 1, and the end past point.X. The repeat pass below still runs in that case.
                if (isDoubleBrick || brickType != 1.0 || this.ModeFlag != 1 || !Compare.GT(endPoint.X, point.X))
                    this.CreateBrick(startPoint, endPoint, point, cutPlane, Position.DepthEnum.BEHIND, isUpBrick, courseHeight, part, isDoubleBrick, keepPointsList, xOffsetDoubleBricks, null);
                // A brick already cut back to the original point (its end clamped to the wall's
                // edge) has covered nothing: repeating with offset 0 would recurse without end.
                if (Compare.ZR(xOffsetDoubleBricks) && keepPointsList && Compare.NZ(originalPoint.X - endPoint.X))
                {
                    // The repeat pass gets a fresh one-point list, so the seed copy is what gets
                    // shifted, not the caller's point.
                    ArrayList bricksList = this.CopyPointList(originalPoint);
                    this.PlaceBricks2(bricksList, part, isDoubleBrick, keepPointsList, originalPoint.X - endPoint.X);
                }
            }
        }

        /// <summary>
        /// Chooses upper or bottom segment rows with posNeg and takes the row nearest startPoint.Z
        /// - mortarWidth. It then takes the first segment whose Point2.X matches point.X, or whose
        /// Point2 lies before the crossing, or, with no crossing, whose Point2 lies within
        /// sensitivity. That segment's Point2.X becomes startPoint.X and its Point1.X becomes
        /// endPoint.X. If nothing matches, both are left unchanged.
        /// </summary>
        private void FindEdgeRange(
            bool posNeg,
            ref Point startPoint,
            ref Point endPoint,
            Point point,
            double mortarWidth,
            ModelPlugin.AxisDirection direction,
            double sensitivity)
        {
            List<List<LineSegment>> lineSegmentsList = this.bottomLineSets;
            if (posNeg)
                lineSegmentsList = this.upperLineSets;
            // The returned index must be valid for the list; an out-of-range index throws
            // ArgumentOutOfRangeException on the indexer.
            int rowIndex = this.FindClosestRowIndex(lineSegmentsList, startPoint.Z - mortarWidth, direction);
            for (int index = 0; index < lineSegmentsList[rowIndex].Count; ++index)
            {
                LineSegment lineSegment = lineSegmentsList[rowIndex][index];
                // Axes (0,0,1) and (0,1,0) span a plane of constant X through point, so the
                // crossing tells whether the segment spans point.X.
                GeometricPlane geometricPlane = new GeometricPlane(point, new Vector(0.0, 0.0, 1.0), new Vector(0.0, 1.0, 0.0));
                Point crossingPoint = Intersection.LineSegmentToPlane(lineSegment, geometricPlane);
                // An exact end match wins before the crossing test.
                if (Compare.EQ(lineSegment.Point2.X, point.X))
                {
                    startPoint.X = lineSegment.Point2.X;
                    endPoint.X = lineSegment.Point1.X;
                    return;
                }

                if (crossingPoint != null)
                {
                    if (Compare.LT(lineSegment.Point2.X, crossingPoint.X))
                    {
                        startPoint.X = lineSegment.Point2.X;
                        endPoint.X = lineSegment.Point1.X;
                        return;
                    }
                }
                else if (Compare.LE(Math.Abs(point.X - lineSegment.Point2.X), sensitivity))
                {
                    // Sensitivity applies only to segments that do not reach point.X.
                    startPoint.X = lineSegment.Point2.X;
                    endPoint.X = lineSegment.Point1.X;
                    return;
                }
            }
        }

        /// <summary>
        /// Like FindEdgeRange, but a segment that spans point.X yields the range from the crossing
        /// to its Point1. If no segment fits, it falls back to a brick-length range started from
        /// the nearest Point2.
        /// </summary>
        private void FindNextEdgeRange(
            bool posNeg,
            ref Point startPoint,
            ref Point endPoint,
            Point point,
            double mortarWidth,
            ModelPlugin.AxisDirection direction,
            double sensitivity)
        {
            List<List<LineSegment>> lineSegmentsList = this.bottomLineSets;
            double brickLength = this.structuresData.BottomLength;
            if (posNeg)
            {
                lineSegmentsList = this.upperLineSets;
                brickLength = this.structuresData.UpperLength;
            }
            int rowIndex = this.FindClosestRowIndex(lineSegmentsList, startPoint.Z - mortarWidth, direction);
            for (int index = 0; index < lineSegmentsList[rowIndex].Count; ++index)
            {
                LineSegment lineSegment = lineSegmentsList[rowIndex][index];
                GeometricPlane geometricPlane = new GeometricPlane(point, new Vector(0.0, 0.0, 1.0), new Vector(0.0, 1.0, 0.0));
                Point crossingPoint = Intersection.LineSegmentToPlane(lineSegment, geometricPlane);
                if (crossingPoint != null)
                {
                    // A crossing at least 0.1 from Point1 leaves a usable piece from the crossing
                    // to Point1.
                    if (Compare.GE(Math.Abs(crossingPoint.X - lineSegment.Point1.X), 0.1))
                    {
                        startPoint.X = crossingPoint.X;
                        endPoint.X = lineSegment.Point1.X;
                        return;
                    }

                    // A crossing too close to Point1 moves on to the following segment. On the
                    // last segment nothing is assigned and the loop ends with start and end
                    // unchanged.
                    if (index < lineSegmentsList[rowIndex].Count - 1)
                    {
                        lineSegment = lineSegmentsList[rowIndex][index + 1];
                        startPoint.X = lineSegment.Point2.X;
                        endPoint.X = lineSegment.Point1.X;
                        return;
                    }
                    continue;
                }

                // Only reached for segments that do not span point.X.
                if (Compare.EQ(lineSegment.Point2.X, point.X))
                {
                    startPoint.X = lineSegment.Point2.X;
                    endPoint.X = lineSegment.Point1.X;
                    return;
                }

                // Earlier non-matching segments are passed over; only the last one triggers the
                // fallback below.
                if (index == lineSegmentsList[rowIndex].Count - 1)
                {
                    // Here the point's distance to the last segment's Point2 is compared with
                    // sensitivity.
                    if (Compare.LE(Math.Abs(point.X - lineSegment.Point2.X), sensitivity))
                    {
                        lineSegment = lineSegmentsList[rowIndex][index];
                        startPoint.X = lineSegment.Point2.X;
                        endPoint.X = lineSegment.Point1.X;
                        return;
                    }

                    // Fallback range: snap to the closest Point2 (minus 0.1), then extend one
                    // brick length toward higher X.
                    startPoint.X = point.X;
                    this.SnapToNearestEdge(ref startPoint, lineSegmentsList, rowIndex, 2);
                    endPoint.X = startPoint.X + brickLength;
                    return;
                }
            }
        }

        /// <summary>
        /// Exchanges two doubles through ref, so it can swap fields of Point objects in place.
        /// </summary>
        private void SwapValues(ref double first, ref double second)
        {
            double temp = first;
            first = second;
            second = temp;
        }

        /// <summary>
        /// Appends to targetList one new row per source row, holding deep copies of the segments
        /// with Y and Z swapped and Z lowered by half of mortarHeight. Example: (100, 50, 0) with
        /// mortarHeight 10 becomes (100, 0, 45). Existing rows in targetList are kept, and it must
        /// not be null.
        /// </summary>
        private void OffsetSegments(
            List<List<LineSegment>> sourceList,
            ref List<List<LineSegment>> targetList,
            bool isUpBrick,
            double mortarHeight,
            double offset)
        {
            for (int rowIndex = 0; rowIndex < sourceList.Count; ++rowIndex)
            {
                List<LineSegment> row = new List<LineSegment>();
                for (int index = 0; index < sourceList[rowIndex].Count; ++index)
                {
                    // New Point instances keep the source segments unchanged by the swaps below.
                    row.Add(new LineSegment(new Point(sourceList[rowIndex][index].Point1), new Point(sourceList[rowIndex][index].Point2)));
                    this.SwapValues(ref row[index].Point1.Y, ref row[index].Point1.Z);
                    this.SwapValues(ref row[index].Point2.Y, ref row[index].Point2.Z);
                    row[index].Point1.Z -= mortarHeight / 2.0;
                    row[index].Point2.Z -= mortarHeight / 2.0;
                }
                // Row order and segment order follow the source exactly.
                targetList.Add(row);
            }
        }

        /// <summary>
        /// Mirror of FindNextEdgeRange for the other direction. Segments reaching point.X count
        /// only when Point2 lies before the crossing. The range then runs from the crossing to
        /// Point2, or covers the next segment from Point1 to Point2.
        /// </summary>
        private void FindPreviousEdgeRange(
            bool posNeg,
            ref Point startPoint,
            ref Point endPoint,
            Point point,
            double mortarWidth,
            ModelPlugin.AxisDirection direction,
            double sensitivity)
        {
            List<List<LineSegment>> lineSegmentsList = this.bottomLineSets;
            if (posNeg)
                lineSegmentsList = this.upperLineSets;
            int pointsListIndex = this.FindClosestRowIndex(lineSegmentsList, startPoint.Z - mortarWidth, direction);
            for (int index = 0; index < lineSegmentsList[pointsListIndex].Count; ++index)
            {
                LineSegment lineSegment = lineSegmentsList[pointsListIndex][index];
                GeometricPlane geometricPlane = new GeometricPlane(point, new Vector(0.0, 0.0, 1.0), new Vector(0.0, 1.0, 0.0));
                Point crossingPoint = Intersection.LineSegmentToPlane(lineSegment, geometricPlane);
                if (crossingPoint != null)
                {
                    // Segments whose Point2 is not before the crossing are skipped rather than
                    // ending the search.
                    if (!Compare.LT(lineSegment.Point2.X, crossingPoint.X))
                        continue;

                    // A crossing at least 0.1 from Point2 gives a partial range from the crossing
                    // to Point2.
                    if (Compare.GE(Math.Abs(crossingPoint.X - lineSegment.Point2.X), 0.1))
                    {
                        startPoint.X = crossingPoint.X;
                        endPoint.X = lineSegment.Point2.X;
                        return;
                    }

                    if (index < lineSegmentsList[pointsListIndex].Count - 1)
                    {
                        lineSegment = lineSegmentsList[pointsListIndex][index + 1];
                        startPoint.X = lineSegment.Point1.X;
                        endPoint.X = lineSegment.Point2.X;
                    }
                    // Returns even when no next segment exists, leaving start and end unchanged.
                    return;
                }

                if (Compare.EQ(lineSegment.Point1.X, point.X))
                {
                    startPoint.X = lineSegment.Point1.X;
                    endPoint.X = lineSegment.Point2.X;
                    return;
                }

                // Non-spanning segments match when Point1 lies before point.X within sensitivity.
                if (Compare.LT(lineSegment.Point1.X, point.X) && Compare.LE(Math.Abs(point.X - lineSegment.Point1.X), sensitivity))
                {
                    startPoint.X = lineSegment.Point1.X;
                    endPoint.X = lineSegment.Point2.X;
                    return;
                }
            }
        }

        /// <summary>
        /// Moves point.X to 0.1 below the nearest segment end in the given row. rounding 1 measures
        /// to Point1; any other value measures to Point2. An empty row leaves the point untouched.
        /// </summary>
        private void SnapToNearestEdge(
            ref Point point,
            List<List<LineSegment>> list,
            int pointsListIndex,
            int rounding)
        {
            int closestIndex = -1;
            double minDistance = double.MaxValue;
            for (int index = 0; index < list[pointsListIndex].Count; ++index)
            {
                double distance = Math.Abs(list[pointsListIndex][index].Point1.X - point.X);
                // The Point1 distance is computed first and overwritten for Point2 mode.
                if (rounding != 1)
                    distance = Math.Abs(list[pointsListIndex][index].Point2.X - point.X);
                if (Compare.LT(distance, minDistance))
                {
                    minDistance = distance;
                    closestIndex = index;
                }
            }

            // closestIndex stays -1 only when the row is empty.
            if (closestIndex > -1)
            {
                if (rounding == 1)
                    point.X = list[pointsListIndex][closestIndex].Point1.X - 0.1;
                else
                    point.X = list[pointsListIndex][closestIndex].Point2.X - 0.1;
            }
        }

        /// <summary>
        /// Sets startPoint and endPoint X to a segment of the row nearest startPoint.Z -
        /// mortarHeight. If no segment fits point.X, it snaps point toward the nearest Point1 and
        /// tries once more. If the second attempt also finds nothing, start and end keep the values
        /// PlaceBricks2 computed.
        /// </summary>
        private void ResolveEdgeRange(
            bool isUpBrick,
            ref Point startPoint,
            ref Point endPoint,
            Point point,
            double mortarHeight,
            ModelPlugin.AxisDirection direction)
        {
            List<List<LineSegment>> lineSegmentsList = this.bottomLineSets;
            if (isUpBrick)
                lineSegmentsList = this.upperLineSets;
            int rowIndex = this.FindClosestRowIndex(lineSegmentsList, startPoint.Z - mortarHeight, direction);
            bool isPointChanged = this.TryFindCrossingSegment(ref startPoint, ref endPoint, point, lineSegmentsList, rowIndex);
            if (!isPointChanged)
            {
                // Changes point.X on the caller's object (originalPoint in PlaceBricks2), not just
                // a local copy.
                this.SnapToNearestEdge(ref point, lineSegmentsList, rowIndex, 1);
                isPointChanged = this.TryFindCrossingSegment(ref startPoint, ref endPoint, point, lineSegmentsList, rowIndex);
            }
        }

        /// <summary>
        /// Returns true after writing a full segment's Point1.X and Point2.X into start and end.
        /// That segment either spans point.X with Point2 at least 0.1 before the crossing, follows
        /// such a segment whose Point2 is too close, or has Point1 matching point.X. An empty row
        /// returns false.
        /// </summary>
        private bool TryFindCrossingSegment(
            ref Point startPoint,
            ref Point endPoint,
            Point point,
            List<List<LineSegment>> list,
            int invisibleLinesListIndex)
        {
            bool flag = false;
            for (int index = 0; index < list[invisibleLinesListIndex].Count; ++index)
            {
                LineSegment lineSegment = list[invisibleLinesListIndex][index];
                GeometricPlane geometricPlane = new GeometricPlane(point, new Vector(0.0, 0.0, 1.0), new Vector(0.0, 1.0, 0.0));
                Point crossingPoint = Intersection.LineSegmentToPlane(lineSegment, geometricPlane);
                if (crossingPoint != null)
                {
                    // Spanning segments whose Point2 is not before the crossing are skipped.
                    if (!Compare.LT(lineSegment.Point2.X, crossingPoint.X))
                        continue;

                    // Unlike FindPreviousEdgeRange, the whole segment is used, not the part from
                    // the crossing.
                    if (Compare.GE(Math.Abs(crossingPoint.X - lineSegment.Point2.X), 0.10))
                    {
                        startPoint.X = lineSegment.Point1.X;
                        endPoint.X = lineSegment.Point2.X;
                        flag = true;
                        break;
                    }

                    // Too close to Point2: the next segment is taken. The search stops here either
                    // way, returning false when this was the last segment.
                    if (index < list[invisibleLinesListIndex].Count - 1)
                    {
                        lineSegment = list[invisibleLinesListIndex][index + 1];
                        startPoint.X = lineSegment.Point1.X;
                        endPoint.X = lineSegment.Point2.X;
                        flag = true;
                    }
                    break;
                }

                // Only segments that do not reach point.X are matched by an exact Point1.
                if (Compare.EQ(lineSegment.Point1.X, point.X))
                {
                    startPoint.X = lineSegment.Point1.X;
                    endPoint.X = lineSegment.Point2.X;
                    flag = true;
                    break;
                }
            }

            return flag;
        }
    }
}
