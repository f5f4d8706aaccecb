/*
 * Cuts and places brick and mortar pieces along a wall part, and tests whether points fall inside
 * polygons. CreateBrickCuts drives the work. For each input point it picks upper or lower course
 * settings by comparing Z with baseHeight, clamps the point to wallLimits and the brick solid, and
 * builds a brick span from mPoint1 back to refBrick. It then hands that span to CreateBrick or
 * CreateCorBrick, and may call itself once more with a mortar offset. CalculateBrickOffset and
 * IsMortarLayer derive joint positions from course parity, while CutBrickSection shifts points
 * only when copies of them lie inside polygons from polygonPointLists. The methods share instance
 * state (structuresData, wallLimits, baseHeight, wallSide, polygonPointLists), which must be
 * filled before any of them runs.
 */
using Tekla.Structures.Model;
using Tekla.Structures;
using System;
using System.Collections;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Plugins;
using pelnovel;
using Part = Tekla.Structures.Model.Part;
using Point = Tekla.Structures.Geometry3d.Point;
using Polygon = Tekla.Structures.Model.Polygon;
using Position = Tekla.Structures.Model.Position;
using Vector = Tekla.Structures.Geometry3d.Vector;

namespace TelbeTec
{
    #region Input  

    public partial class ModelPlugin : PluginBase
    {
        #region Methods
        /// <summary>
        /// Only a nonzero offset changes anything. A negative offset is counted from the far end by
        /// adding partLength, a result of exactly zero is nudged to 0.1, and basePoint (the
        /// caller's object) moves by offset plus axis. Example: offset -200 with partLength 1000
        /// becomes 800 and basePoint.X grows by 800 + axis; offset -1000 becomes 0 and then 0.1.
        /// </summary>
        private static double AdjustOffset(double offset, Point basePoint, double axis, double partLength)
        {
            if (Compare.NZ(offset))
            {
                if (Compare.LT(offset, 0))
                {
                    offset += partLength;
                }
                if (Compare.ZR(offset))
                {
                    offset += 0.1;
                }
                basePoint.X += offset + axis;
            }
            return offset;
        }
        /// <summary>
        /// Returns how far basePoint lies inside a joint band measured back from the brick solid's
        /// maximum X, or 0 when it is outside that band. upDown true selects the upper-course
        /// length, brick length and mortar width, and false selects the lower ones. When
        /// IsMortarLayer is false for startPoint, the band start moves back by half a brick.
        /// </summary>
        private double CalculateBrickOffset(double basePoint, Part brick, bool upDown, Point startPoint)
        {
            var solid = brick.GetSolid();
            var maximumX = solid.MaximumPoint.X;
            var finalOffset = 0.0;
            var upDownFlag = upDown;
            var BMLength = structuresData.BrickPartLength2;
            var BMBottomLength = structuresData.BottomLength;
            var BMWidth = structuresData.MortarWidth2;
            if (upDownFlag) // top
            {
                BMLength = structuresData.BrickPartLength1;
                BMBottomLength = structuresData.UpperLength;
                BMWidth = structuresData.MortarWidth1;
            }
            var newPos = BMLength;
            if (!IsMortarLayer(startPoint, brick, upDownFlag))
            {
                // Half-brick stagger that wraps into the next brick when it goes negative.
                // Example: BMLength 100 and BMBottomLength 240 give -20, which becomes -20 + 240 +
                // BMWidth / 2.
                newPos -= BMBottomLength / 2;
                if (Compare.LT(newPos, 0))
                {
                    newPos += BMBottomLength + BMWidth / 2;
                }
            }
            // The course index comes from an integer division. Example: maximumX 1000, length 240
            // and width 10 give 1000 / 250 = 4, so the joint band starts at 4 * 250 + newPos.
            var pose = (int)(maximumX / (BMBottomLength + BMWidth));
            var azOff = pose * (BMBottomLength + BMWidth);
            azOff += newPos;
            var azWidth = azOff + BMWidth;
            // mortarEnd is the band's far edge and secondOffset lies BMWidth closer, so basePoint
            // must fall strictly between them. Example: maximumX 1200, length 240, width 10 and
            // newPos 100 give azOff 1100, mortarEnd 100 and secondOffset 90, so a basePoint of 95
            // returns 5.
            var mortarEnd = maximumX - azOff;
            var secondOffset = maximumX - azWidth;
            if (Compare.GT(basePoint, secondOffset))
            {
                if (Compare.LT(basePoint, mortarEnd))
                {
                    finalOffset = mortarEnd - basePoint;
                }
            }
            return finalOffset;
        }
        /// <summary>
        /// Counts whole courses from the wall bottom up to coord.Z and returns a result from the
        /// brick type. Type 1 is true on every course, type 3 only on even courses (course 0
        /// included), type 2 only on odd ones, and any other type is false. toggle true measures
        /// from MinimumHeight plus TypeDistance using the upper heights and BrickType1; false uses
        /// the lower heights and BrickType2.
        /// </summary>
        private bool IsMortarLayer(Point coord, Part brick, bool toggle)
        {
            var solid = brick.GetSolid();
            var verticalSwitch = Math.Abs(wallLimits.MinimumHeight - coord.Z);
            var widthStart = baseHeight;
            var brickType = structuresData.BrickType1;
            if (toggle)
            {
                verticalSwitch = Math.Abs(wallLimits.MinimumHeight + structuresData.TypeDistance - coord.Z);
                if (structuresData.TypeDistance > 0)
                {
                    if (Compare.GT(coord.Z, widthStart))
                    {
                        // Above baseHeight with a positive TypeDistance, one upper mortar height
                        // is taken off the distance before courses are counted.
                        verticalSwitch = Math.Abs(wallLimits.MinimumHeight + structuresData.TypeDistance - coord.Z) -
                                         structuresData.MortarHeight1;
                    }
                    else
                    {
                        verticalSwitch = Math.Abs(wallLimits.MinimumHeight + structuresData.TypeDistance - coord.Z);
                    }
                }
            }
            // Rounding to five decimals keeps a value such as 519.9999999 from losing a course in
            // the integer division below; Math.Abs keeps the index from going negative.
            verticalSwitch = Math.Round(verticalSwitch, 5);
            var i = 0;
            if (toggle)
            {
                i = (int)(verticalSwitch / (structuresData.UpperHeight + structuresData.MortarHeight1));
            }
            else
            {
                // Example: a distance of 530 with BottomHeight 250 and MortarHeight2 10 gives 530
                // / 260 = 2, an even course.
                i = (int)(verticalSwitch / (structuresData.BottomHeight + structuresData.MortarHeight2));
                brickType = structuresData.BrickType2;
            }
            if (i % 2 == 0 || i == 0)
            {
                if (brickType == 3)
                {
                    return true;
                }
            }
            if (i % 2 != 0 && (i != 0))
            {
                if (brickType == 2)
                {
                    return true;
                }
            }
            if (brickType == 1)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Moves the caller's endPoint and startPoint along X only when three things hold: skipCut
        /// is false, and both copies, after any course offset, lie inside some polygon. moveBack
        /// shifts them back by offset + width; otherwise they go forward by offset + width / 2.
        /// </summary>
        private void CutBrickSection(Part brick, bool upDownFlag, bool skipCut, Solid solid, Point checkPoint, bool toggle,
            double offset, double width, Point endPoint, Point startPoint, bool moveBack)
        {
            // Copies take the Z course offset, so the caller's points only ever receive the X
            // shift at the end.
            var mortarOffsetEnd1 = new Point();
            var mortarOffsetStart1 = new Point();
            CopyPoint(endPoint, ref mortarOffsetEnd1);
            CopyPoint(startPoint, ref mortarOffsetStart1);
            if (skipCut)
            {
                return;
            }
            // The course offset is applied only when checkPoint is above the solid's bottom.
            if (Compare.GT(checkPoint.Z, solid.MinimumPoint.Z))
            {
                double courseOffset = GetCourseOffset(checkPoint.Z, brick, toggle);
                mortarOffsetEnd1.Z += courseOffset;
                mortarOffsetStart1.Z += courseOffset;
            }
            solid.Intersect(mortarOffsetEnd1, mortarOffsetStart1);
            if (!IsInsideAnyPolygon(mortarOffsetEnd1) || !IsInsideAnyPolygon(mortarOffsetStart1))
            {
                return;
            }
            if (moveBack)
            {
                endPoint.X -= offset + width;
                startPoint.X -= offset + width;
                return;
            }
            endPoint.X += offset + width / 2;
            startPoint.X += offset + width / 2;
        }
        /// <summary>
        /// Checks every point list in polygonPointLists except the one at index 0, counting edges
        /// as inside, and stops at the first hit. With one entry or none it returns false.
        /// </summary>
        private bool IsInsideAnyPolygon(Point checkPoint)
        {
            var checkResult = false;
            for (var i = 1; i < polygonPointLists.Count; i++)
            {
                var polygon = new Polygon();
                var brickFramePoints = polygonPointLists[i] as ArrayList;
                polygon.Points = brickFramePoints;
                checkResult = IsPointInsidePolygon(polygon, checkPoint, true);
                if (checkResult)
                {
                    return true;
                }
            }
            return checkResult;
        }
        /// <summary>
        /// Even-odd test in the XY plane. With withBorder, a point on any edge returns true at
        /// once. Otherwise each edge whose Y range straddles basePoint.Y, and whose crossing X lies
        /// left of the point, flips the result.
        /// </summary>
        private bool IsInsideByCrossing(Polygon basePolygon, Point basePoint, bool withBorder)
        {
            var num = 0;
            var result = false;
            if (withBorder)
            {
                for (var index = 0; index < basePolygon.Points.Count; ++index)
                {
                    // num runs one ahead of index and wraps to 0, so the last vertex pairs with
                    // the first and the polygon closes.
                    ++num;
                    if (num == basePolygon.Points.Count)
                        num = 0;
                    if (IsPointBetweenPoints(basePolygon.Points[index] as Point, basePolygon.Points[num] as Point, basePoint))
                        return true;
                }
            }
            num = 0;
            for (var index = 0; index < basePolygon.Points.Count; ++index)
            {
                ++num;
                if (num == basePolygon.Points.Count)
                    num = 0;
                var point1 = basePolygon.Points[index] as Point;
                var point2 = basePolygon.Points[num] as Point;
                // One end strictly below and the other at or above basePoint.Y means a vertex
                // lying on the ray is counted for only one of its two edges.
                if (Compare.LT(point1.Y, basePoint.Y) && Compare.GE(point2.Y, basePoint.Y) ||
                    Compare.LT(point2.Y, basePoint.Y) && Compare.GE(point1.Y, basePoint.Y))
                {
                    if (point1.X + (basePoint.Y - point1.Y) / (point2.Y - point1.Y) * (point2.X - point1.X) < basePoint.X)
                        result = !result;
                }
            }
            return result;
        }
        /// <summary>
        /// Uses X and Y only. The point is on the segment when its distances to both ends add up to
        /// the segment length under Compare.EQ. Example: ends (0,0) and (10,0) with point (4,0)
        /// give 4 + 6 = 10.
        /// </summary>
        private bool IsPointBetweenPoints(Point startPoint, Point endPoint, Point basePoint)
        {
            var toStart = Math.Sqrt((basePoint.X - startPoint.X) * (basePoint.X - startPoint.X) + (basePoint.Y - startPoint.Y) * (basePoint.Y - startPoint.Y));
            var toEnd = Math.Sqrt((basePoint.X - endPoint.X) * (basePoint.X - endPoint.X) + (basePoint.Y - endPoint.Y) * (basePoint.Y - endPoint.Y));
            var length = Math.Sqrt((endPoint.X - startPoint.X) * (endPoint.X - startPoint.X) + (endPoint.Y - startPoint.Y) * (endPoint.Y - startPoint.Y));
            return Compare.EQ(toStart + toEnd, length);
        }
        /// <summary>
        /// Even-odd test in the wall's XZ plane. The point and every vertex are copied with Y set
        /// to 0, so the caller's polygon is left unchanged. A null polygon, a null point, or fewer
        /// than three vertices returns false.
        /// </summary>
        public bool IsPointInsidePolygon(Polygon basePolygon, Point basePoint, bool withBorder)
        {
            var result = false;
            if (basePolygon == null)
            {
                return false;
            }
            if (basePoint == null)
            {
                return false;
            }
            if (basePolygon.Points.Count < 3)
            {
                return false;
            }
            var pointPolygon = new Polygon();
            var point2 = new Point(basePoint.X, 0.0, basePoint.Z);
            for (var index = 0; index < basePolygon.Points.Count; ++index)
            {
                var point1 = new Point(basePolygon.Points[index] as Point);
                pointPolygon.Points.Add(new Point(point1.X, 0.0, point1.Z));
            }

            var num = 0;
            // Each edge whose X range straddles the point's X, and whose Z at that X lies below
            // the point, flips the result, which amounts to a ray cast downward. Example: a
            // rectangle X 0–1000, Z 0–500 with point (200, 300): only the bottom edge straddles X
            // 200 with Z 0 below 300, so one flip gives true. The top edge is above the point, and
            // the vertical edges do not straddle it.
            for (var index = 0; index < pointPolygon.Points.Count; ++index)
            {
                ++num;
                if (num == pointPolygon.Points.Count)
                    num = 0;
                var point1 = pointPolygon.Points[index] as Point;
                var nextPoint = pointPolygon.Points[num] as Point;
                if (Compare.LT(point1.X, point2.X) && Compare.GE(nextPoint.X, point2.X) ||
                    Compare.LT(nextPoint.X, point2.X) && Compare.GE(point1.X, point2.X))
                {
                    if (Compare.LT(point1.Z + (point2.X - point1.X) / (nextPoint.X - point1.X) * (nextPoint.Z - point1.Z), point2.Z))
                        result = !result;
                }
            }
            // The edge check runs only when withBorder is set and the crossing test said outside.
            // A point exactly on an edge can come out either way in the crossing test: on the
            // bottom edge it is not counted, and on the top edge it is.
            if (!withBorder || result)
                return result;
            for (var index1 = 0; index1 < pointPolygon.Points.Count; ++index1)
            {
                var line = new LineSegment(pointPolygon.Points[index1] as Point,
                    pointPolygon.Points[(index1 + 1) % pointPolygon.Points.Count] as Point);
                if (IsPointOnLineSegment(line, point2))
                    return true;
            }
            return result;
        }
        /// <summary>
        /// Works in X and Z. It finds how far along the segment the point would sit, from X when
        /// both ends share a Z and from Z otherwise, and requires that distance to lie between 0
        /// and the segment length. It then requires the other coordinate to match with exact
        /// equality. A zero-length segment matches only its own X and Z.
        /// </summary>
        private bool IsPointOnLineSegment(LineSegment lineSegment, Point basePoint)
        {
            if (lineSegment == null)
            {
                return false;
            }
            if (basePoint == null)
            {
                return false;
            }
            var point1 = lineSegment.Point1;
            var point2 = lineSegment.Point2;
            var num1 = Distance.PointToPoint(point1, point2);
            // The exact 0.0 test chooses the formula, so any Z difference at all takes the Z-based
            // branch below.
            if (point2.Z - point1.Z == 0.0)
            {
                if (point2.X - point1.X == 0.0)
                {
                    if (point1.Z == basePoint.Z && point1.X == basePoint.X)
                        return true;
                    return false;
                }
                // Example: segment X 0 to 1000 at Z 0 and point X 250 give 1000 * 250 / 1000 =
                // 250, which is within 0..1000, and Z matches, so the result is true.
                double num2 = num1 * (basePoint.X - point1.X) / (point2.X - point1.X);
                if (num2 >= 0.0 && num2 <= num1)
                {
                    if ((point2.Z - point1.Z) * num2 / num1 + point1.Z - basePoint.Z == 0.0)
                        return true;
                    return false;
                }
                return false;
            }
            var num3 = num1 * (basePoint.Z - point1.Z) / (point2.Z - point1.Z);
            if (Compare.GE(num3, 0))
            {
                if (Compare.LE(num3, num1) && (point2.X - point1.X) * num3 / num1 + point1.X - basePoint.X == 0.0)
                    return true;
                return false;
            }
            return false;
        }
        /// <summary>
        /// For each point, picks upper or lower course values, clamps the point to wall and solid
        /// limits, and places a brick span on the solid's face, then creates a brick or a corner
        /// brick from it. Points in pointsArray can be changed in place. A nonzero mortarOffset
        /// first moves the point back by that offset plus the mortar width; the method passes such
        /// an offset to itself for the leftover length.
        /// </summary>
        private void CreateBrickCuts(ArrayList pointsArray, Part brick, bool hasThickness, bool toggle2, double mortarOffset = 0)
        {
            var solid = brick.GetSolid();
            var toggle = baseHeight;
            foreach (Point point in pointsArray)
            {
                var basePoint = point;
                var upDownFlag = true;
                var nTrimedValue = structuresData.MortarWidth1;
                var BMLength = structuresData.UpperLength;
                // toggle holds baseHeight; points below it use the lower-course values.
                if (Compare.LT(basePoint.Z, toggle))
                {
                    upDownFlag = false;
                    nTrimedValue = structuresData.MortarWidth2;
                    BMLength = structuresData.BottomLength;
                }
                bool vDirection, hDirection;
                SetCutFlags(upDownFlag, out vDirection, out hDirection);
                if (Compare.NZ(mortarOffset))
                {
                    basePoint.X -= mortarOffset + nTrimedValue;
                }
                // Z is capped at the wall's maximum height, and X at the wall's maximum length,
                // but X only when vDirection is set.
                if (Compare.GT(basePoint.Z, wallLimits.MaximumHeight))
                {
                    basePoint.Z = wallLimits.MaximumHeight;
                }
                if (Compare.GT(basePoint.X, wallLimits.MaximumLength))
                {
                    if (vDirection)
                    {
                        basePoint.X = wallLimits.MaximumLength;
                    }
                }
                // A point on the solid's top rises to the wall's maximum height. With vDirection,
                // a point at the solid's maximum X is pushed to the wall's end; without it, X past
                // the solid is pulled back to the solid's maximum X.
                if (Compare.EQ(basePoint.Z, solid.MaximumPoint.Z))
                {
                    basePoint.Z = wallLimits.MaximumHeight;
                }
                if (Compare.EQ(basePoint.X, solid.MaximumPoint.X) && vDirection != false)
                {
                    basePoint.X = wallLimits.MaximumLength;
                }
                else if (Compare.GT(basePoint.X, wallLimits.MaximumLength) && !vDirection)
                {
                    basePoint.X = solid.MaximumPoint.X;
                }
                else if (Compare.LT(basePoint.X, wallLimits.MaximumLength) && Compare.GT(basePoint.X, solid.MaximumPoint.X) &&
                         !vDirection)
                {
                    basePoint.X = solid.MaximumPoint.X;
                }
                // When a second maximum length or height is recorded, a point sitting exactly on
                // its origin takes the recorded new coordinate.
                if (wallLimits.SecondMaximumLengthStruct.Origin != null && wallLimits.SecondMaximumLengthStruct.NewPoint != null)
                {
                    if (Compare.EQ(basePoint.X, wallLimits.SecondMaximumLengthStruct.Origin.X))
                    {
                        basePoint.X = wallLimits.SecondMaximumLengthStruct.NewPoint.X;
                    }
                }
                if (wallLimits.SecondMaximumHeightStruct.Origin != null && wallLimits.SecondMaximumHeightStruct.NewPoint != null)
                {
                    if (Compare.EQ(basePoint.Z, wallLimits.SecondMaximumHeightStruct.Origin.Z))
                    {
                        basePoint.Z = wallLimits.SecondMaximumHeightStruct.NewPoint.Z;
                    }
                }
                var brickPosition = new Point();
                // Snapshots taken after clamping. brickPosition is compared with mortarOffsetStart
                // later and seeds the nested call; brickPips supplies the reference point for the
                // course helpers and the corner brick width.
                var brickPips = new Point(basePoint);
                CopyPoint(basePoint, ref brickPosition);

                var startOfElement = structuresData.UpperHeight;
                var mortHeight = structuresData.MortarHeight1;
                var maxLen = wallLimits.MaximumLength;
                var maxCheck = false;
                if (Compare.LT(basePoint.Z, toggle)) // bottom
                {
                    // A course whose brick type is 0 gets no brick for this point.
                    if (structuresData.BrickType2 == 0)
                        continue;
                    startOfElement = structuresData.BottomHeight;
                    mortHeight = structuresData.MortarHeight2;
                    // With the lower corner option set, maxLen reaches past the solid by
                    // CoBotLWidth. A point at the solid's end then jumps to maxLen and sets
                    // maxCheck on a top-level pass, or is set back by mortarOffset plus the mortar
                    // width on a nested pass.
                    if (structuresData.LeftBotCoComBox == 1)
                    {
                        maxLen = solid.MaximumPoint.X;
                        maxLen += structuresData.CoBotLWidth;
                        if (Compare.EQ(basePoint.X, solid.MaximumPoint.X))
                        {
                            if (Compare.ZR(mortarOffset))
                            {
                                basePoint.X = maxLen;
                                maxCheck = true;
                            }
                            else
                            {
                                basePoint.X = solid.MaximumPoint.X - mortarOffset - nTrimedValue;
                            }
                        }
                    }
                }
                else // top
                {
                    if (structuresData.BrickType1 == 0)
                        continue;
                    // The same corner handling applies to the upper course, using CoTopLWidth.
                    if (structuresData.LeftTopCoComBox == 1)
                    {
                        maxLen = solid.MaximumPoint.X;
                        maxLen += structuresData.CoTopLWidth;
                        if (Compare.EQ(basePoint.X, solid.MaximumPoint.X))
                        {
                            if (Compare.ZR(mortarOffset))
                            {
                                basePoint.X = maxLen;
                                maxCheck = true;
                            }
                            else
                            {
                                basePoint.X = solid.MaximumPoint.X - mortarOffset - nTrimedValue;
                            }
                        }
                    }
                }

                // Both ends start on the solid's maximum Y face, or on its minimum Y face when
                // wallSide is nonzero.
                var mTop = new Point(basePoint.X, solid.MaximumPoint.Y, basePoint.Z);
                var mPoint1 = new Point(basePoint.X, solid.MaximumPoint.Y, basePoint.Z);
                Point refBrick = null;
                CutPlane cutPlane = null;
                if (wallSide != 0)
                {
                    mTop.Y = solid.MinimumPoint.Y;
                    mPoint1.Y = mTop.Y;
                }
                // BrickCorner 1 always shifts mPoint1 left by OffsetWallRight, and 2 shifts it
                // only when that offset is not negative; cutPlane stays null for both. Any other
                // value shifts it and builds a plane through mTop whose X axis runs horizontally
                // toward mPoint1 and whose Y axis points straight down.
                if (structuresData.BrickCorner == 1)
                {
                    mPoint1.X -= structuresData.OffsetWallRight;
                }
                else if (structuresData.BrickCorner == 2)
                {
                    if (Compare.GE(structuresData.OffsetWallRight, 0))
                    {
                        mPoint1.X -= structuresData.OffsetWallRight;
                    }
                }
                else
                {
                    mPoint1.X -= structuresData.OffsetWallRight;
                    cutPlane = new CutPlane();
                    cutPlane.Plane = new Tekla.Structures.Model.Plane();
                    cutPlane.Plane.Origin = new Point(mTop);
                    cutPlane.Plane.AxisX = new Vector(mPoint1.X - mTop.X, mPoint1.Y - mTop.Y, 0);
                    cutPlane.Plane.AxisY = new Vector(0, 0, -1000);
                }
                // refBrick starts one brick length (UpperLength or BottomLength) before mPoint1.
                refBrick = new Point(mPoint1.X - BMLength, mPoint1.Y, mPoint1.Z);
                if (wallSide != 0)
                {
                    refBrick.Y = mTop.Y;
                }
                var mHeight = startOfElement;
                var length = 0.0;
                // Reference height for the course helpers: baseHeight for the upper course, the
                // wall's minimum height for the lower one.
                if (upDownFlag)
                {
                    length = baseHeight;
                }
                else
                {
                    length = wallLimits.MinimumHeight;
                }
                // Both helpers move mPoint1 and refBrick onto a course; only SetCourseStartHeight
                // receives mHeight by ref and can change it.
                if (hasThickness)
                {
                    SetCourseStartHeight(brickPips, ref mPoint1, ref refBrick, length, upDownFlag, startOfElement, ref mHeight, mortHeight);
                }
                else
                {
                    ApplyLowerCourseOffset(brickPips, ref mPoint1, ref refBrick, length, upDownFlag, startOfElement, mortHeight);
                }
                // On a nested pass refBrick is re-anchored one brick length before mPoint1. Any
                // span longer than one brick has refBrick moved forward by one length; for
                // example, mPoint1.X 1500, refBrick.X 1000 and length 240 give 1240.
                if (Compare.NZ(mortarOffset))
                {
                    refBrick.X = mPoint1.X - BMLength;
                }
                if (mPoint1.X - refBrick.X > BMLength)
                {
                    refBrick.X += BMLength;
                }
                if (!hasThickness)
                {
                    brickPips.Z = mPoint1.Z;
                }
                // FindPreviousEdgeRange adjusts copies, so mPoint1 and refBrick keep their values
                // for TrySnapToSolid and the corner brick.
                var mortarOffsetEnd = new Point();
                var mortarOffsetStart = new Point();
                CopyPoint(mPoint1, ref mortarOffsetEnd);
                CopyPoint(refBrick, ref mortarOffsetStart);
                FindPreviousEdgeRange(upDownFlag, ref mortarOffsetEnd, ref mortarOffsetStart, brickPips, mHeight, AxisDirection.Horizontal, nTrimedValue);
                var write = true;
                write = TrySnapToSolid(brick, mPoint1, refBrick, write, mHeight, false, brickPosition);
                // A normal brick needs a span that is not reversed, a true result from
                // TrySnapToSolid, and maxCheck unset. With maxCheck set, a corner brick is made
                // instead, its widths being the span length and the distance from brickPips to the
                // span end.
                if (Compare.LE(refBrick.X, mPoint1.X) && write && !maxCheck)
                {
                    CreateBrick(mortarOffsetEnd, mortarOffsetStart, basePoint, cutPlane, Position.DepthEnum.BEHIND, upDownFlag, mHeight, brick,
                        hasThickness, toggle2, mortarOffset, maxLen);
                }
                else if (Compare.LE(refBrick.X, mPoint1.X))
                {
                    if (maxCheck)
                    {
                        CreateCorBrick(Math.Abs(mortarOffsetStart.X - mortarOffsetEnd.X), Math.Abs(brickPips.X - mortarOffsetEnd.X), mPoint1, refBrick, brickPips, cutPlane,
                            Position.DepthEnum.BEHIND, upDownFlag, mHeight, brick, hasThickness, ResourceStringLoader.LookUpString(20503), mPoint1.Z, maxLen);

                        // After a corner brick, the remaining start moves to refBrick. It is
                        // nudged by 0.1 when it coincides with brickPosition, so the check below
                        // still sees a difference.
                        mortarOffsetStart.X = refBrick.X;
                        if (Compare.EQ(brickPosition.X, refBrick.X))
                        {
                            mortarOffsetStart.X += 0.1;
                        }
                    }
                }
                // Only a top-level call (mortarOffset zero) with toggle2 set, and with a start
                // differing from brickPosition, recurses; the nested call's nonzero offset stops
                // it here. Example: brickPosition.X 1500 and mortarOffsetStart.X 1260 pass 240,
                // and the nested call first moves its copy back to 1260 minus the mortar width.
                if (!Compare.ZR(mortarOffset) || !Compare.NE(brickPosition.X, mortarOffsetStart.X) || !toggle2)
                {
                    continue;
                }
                var pointsList = new ArrayList();
                var mPoint3 = new Point();
                CopyPoint(brickPosition, ref mPoint3);
                pointsList.Add(mPoint3);
                CreateBrickCuts(pointsList, brick, hasThickness, toggle2, brickPosition.X - mortarOffsetStart.X);
            }
        }
        #endregion
    }
    #endregion
}
