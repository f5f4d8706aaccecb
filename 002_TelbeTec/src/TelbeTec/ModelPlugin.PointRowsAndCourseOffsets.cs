/*
 * Lays bricks along a wall part. Each input point is snapped to the part's solid bounds and the
 * wallLimits values, and it is classed as a bottom or upper course by comparing its Z with
 * baseHeight. It is then turned into a brick start and end point on a face of the wall, moved
 * vertically onto a course level and handed to CreateBrick or CreateCorBrick. PlaceBricks passes
 * AxisDirection.X to its range search and PlaceBrickRow passes AxisDirection.Z, and both call
 * themselves with a one-point list and an offset equal to the length already covered to lay the
 * next brick of the row. The course helpers measure where a level falls inside the repeating step
 * of brick height plus mortar height, all reading the shared baseHeight, structuresData,
 * wallLimits, wallSide and ModeFlag fields, which nothing here assigns.
 */
namespace TelbeTec
{
    using System;
    using System.Collections;
    using Tekla.Structures;
    using Tekla.Structures.Model;
    using Tekla.Structures.Geometry3d;
    using Tekla.Structures.Plugins;
    using pelnovel;

    public partial class ModelPlugin : PluginBase
    {
        /// <summary>
        /// Places one brick per input point and, when continueRow is set, follows it with a further
        /// brick through recursion. offset is 0 on the first call; each recursive call receives the
        /// X distance from the anchor point to the end of the brick just made. Points of a course
        /// whose BrickType is 0 are skipped with no brick and no recursion.
        /// </summary>
        private void PlaceBricks(ArrayList points, Part part, bool alignToCourses, bool continueRow, double offset = 0) {
            Solid solid = part.GetSolid();
            // baseHeight splits the courses: points whose Z passes Compare.LT against it use the
            // bottom values (MortarWidth2, BottomLength, BottomHeight, MortarHeight2), all others
            // the upper ones.
            double deltaZ = baseHeight;
            foreach (Point point in points) {
                Point currentPoint = point;
                bool canAdjust = true;
                Point brickPoint = new Point();
                // The coordinates go into a new object, so the snapping below does not alter the
                // Point held in the caller's list.
                CopyPoint(currentPoint, ref brickPoint);
                double width = structuresData.MortarWidth1;
                // Points whose Z passes Compare.LE against the solid's lowest Z are moved to the
                // wall's minimum height.
                if (pelnovel.Compare.LE(brickPoint.Z, solid.MinimumPoint.Z)) {
                    brickPoint.Z = wallLimits.MinimumHeight;
                }
                bool isUpper = true;
                if (pelnovel.Compare.LT(brickPoint.Z, deltaZ)) {
                    isUpper = false;
                    width = structuresData.MortarWidth2;
                }
                // On a recursive call the point moves along X by the covered length plus one
                // mortar joint; for example a point at X 0 after a 240 long brick with a joint
                // width of 10 moves to X 250.
                if (pelnovel.Compare.NZ(offset)) {
                    brickPoint.X += offset + width;
                }
                // Door entries are matched on X and Z rounded to whole units, with X taken after
                // the offset but Z from the unmoved point; a match moves X to the entry's new
                // point and turns off canAdjust, which later reaches AdjustTopCourse. Every entry
                // is tested, each against the X left by earlier matches.
                if (wallLimits.DoorFirstPointsList != null) {
                    foreach (VariablePoint.SecondaryPoints doorPoint in wallLimits.DoorFirstPointsList) {
                        if (doorPoint.Origin != null && doorPoint.NewPoint != null
                            && pelnovel.Compare.EQ((int)Math.Round(brickPoint.X, 0), (int)Math.Round(doorPoint.Origin.X, 0))
                            && pelnovel.Compare.EQ((int)Math.Round(currentPoint.Z, 0), (int)Math.Round(doorPoint.Origin.Z, 0))) {
                            brickPoint.X = doorPoint.NewPoint.X;
                            canAdjust = false;
                        }
                    }
                }
                bool extendRight;
                bool extendLeft;
                // The two flags from SetCutFlags for this course type decide, in the steps below,
                // whether X is set to the wallLimits length bounds or to the solid's own X bounds.
                SetCutFlags(isUpper, out extendRight, out extendLeft);
                if (pelnovel.Compare.LT(brickPoint.X, solid.MinimumPoint.X)) {
                    if (extendLeft && pelnovel.Compare.ZR(offset)) {
                        brickPoint.X = wallLimits.MinimumLenght;
                    }
                }
                if (pelnovel.Compare.EQ(brickPoint.X, solid.MinimumPoint.X) && extendLeft) {
                    brickPoint.X = wallLimits.MinimumLenght;
                    // When Compare.LT holds for the wall minimum length against the solid's
                    // minimum X, the point is also marked as not adjustable for AdjustTopCourse.
                    if (pelnovel.Compare.LT(wallLimits.MinimumLenght, solid.MinimumPoint.X)) {
                        canAdjust = false;
                    }
                }
                else if (pelnovel.Compare.LT(brickPoint.X, wallLimits.MinimumLenght) && !extendLeft) {
                    brickPoint.X = solid.MinimumPoint.X;
                }
                else if (pelnovel.Compare.LT(brickPoint.X, wallLimits.MaximumLength) && pelnovel.Compare.GT(brickPoint.X, solid.MaximumPoint.X) && !extendRight) {
                    brickPoint.X = solid.MaximumPoint.X;
                }
                if (pelnovel.Compare.EQ(brickPoint.Z, solid.MinimumPoint.Z)) {
                    brickPoint.Z = wallLimits.MinimumHeight;
                }
                // A point whose X matches the origin of the second minimum-length entry takes that
                // entry's new X; both points of the entry must be set before the test runs.
                if (wallLimits.SecondMinimumLenghtStruct.Origin != null) {
                    if (wallLimits.SecondMinimumLenghtStruct.NewPoint != null) {
                        if (pelnovel.Compare.EQ(brickPoint.X, wallLimits.SecondMinimumLenghtStruct.Origin.X)) {
                            brickPoint.X = wallLimits.SecondMinimumLenghtStruct.NewPoint.X;
                        }
                    }
                }
                // The same remapping is done for Z through the second minimum-height entry.
                if (wallLimits.SecondMinimumHeightStruct.Origin != null) {
                    if (wallLimits.SecondMinimumHeightStruct.NewPoint != null) {
                        if (pelnovel.Compare.EQ(brickPoint.Z, wallLimits.SecondMinimumHeightStruct.Origin.Z)) {
                            brickPoint.Z = wallLimits.SecondMinimumHeightStruct.NewPoint.Z;
                        }
                    }
                }
                // rowStart keeps the snapped point before any corner shift and is compared with
                // the brick end to decide whether the row continues; putKomponentto is the anchor
                // given to the range searches and copied for the next recursive call.
                Point rowStart = new Point();
                CopyPoint(brickPoint, ref rowStart);
                Point putKomponentto = new Point(brickPoint);
                double length = structuresData.UpperLength;
                double brickHeight = structuresData.UpperHeight;
                double mortarHeight = structuresData.MortarHeight1;
                double cornerStart = wallLimits.MinimumLenght;
                bool isCornerBrick = false;
                // Bottom courses swap in the bottom length, height and mortar height; with
                // BrickType2 at 0 the point is dropped, and with RiBotCoComBox at 1 cornerStart
                // lies CoBotRWidth before the solid's minimum X.
                if (pelnovel.Compare.LT(brickPoint.Z, deltaZ)) {
                    if (structuresData.BrickType2 == 0) {
                        continue;
                    }
                    length = structuresData.BottomLength;
                    brickHeight = structuresData.BottomHeight;
                    mortarHeight = structuresData.MortarHeight2;
                    if (structuresData.RiBotCoComBox == 1) {
                        cornerStart = solid.MinimumPoint.X;
                        cornerStart -= structuresData.CoBotRWidth;
                        // A first brick (offset passing Compare.ZR) on the solid's minimum X
                        // starts at cornerStart and becomes a corner brick; a follow-on brick
                        // there is set to that X plus offset plus joint width instead.
                        if (pelnovel.Compare.EQ(brickPoint.X, solid.MinimumPoint.X)) {
                            if (pelnovel.Compare.ZR(offset)) {
                                brickPoint.X = cornerStart;
                                isCornerBrick = true;
                            }
                            else {
                                brickPoint.X = solid.MinimumPoint.X + offset + width;
                            }
                        }
                    }
                }
                else {
                    // Upper courses follow the same corner rule with BrickType1, RiTopCoComBox and
                    // CoTopRWidth.
                    if (structuresData.BrickType1 == 0) {
                        continue;
                    }
                    if (structuresData.RiTopCoComBox == 1) {
                        cornerStart = solid.MinimumPoint.X;
                        cornerStart -= structuresData.CoTopRWidth;
                        if (pelnovel.Compare.EQ(brickPoint.X, solid.MinimumPoint.X)) {
                            if (pelnovel.Compare.ZR(offset)) {
                                brickPoint.X = cornerStart;
                                isCornerBrick = true;
                            }
                            else {
                                brickPoint.X = solid.MinimumPoint.X + offset + width;
                            }
                        }
                    }
                }
                // facePoint and brickStart lie on the solid's maximum Y, or on its minimum Y when
                // wallSide is nonzero.
                Point facePoint = new Point(brickPoint.X, solid.MaximumPoint.Y, brickPoint.Z);
                Point brickStart = new Point(brickPoint.X, solid.MaximumPoint.Y, brickPoint.Z);
                CutPlane cutPlane = null;
                if (wallSide != 0) {
                    facePoint.Y = solid.MinimumPoint.Y;
                    brickStart.Y = facePoint.Y;
                }
                // BrickCorner 1 shifts the start by OffsetWallRight, 2 does so only when
                // OffsetWallRight passes Compare.GE against 0, and any other value shifts it and
                // builds a cut plane through facePoint.
                if (structuresData.BrickCorner == 1) {
                    brickStart.X -= structuresData.OffsetWallRight;
                }
                else if (structuresData.BrickCorner == 2) {
                    if (pelnovel.Compare.GE(structuresData.OffsetWallRight, 0)) {
                        brickStart.X -= structuresData.OffsetWallRight;
                    }
                }
                else {
                    brickStart.X -= structuresData.OffsetWallRight;
                    cutPlane = new CutPlane();
                    cutPlane.Plane = new Plane();
                    cutPlane.Plane.Origin = new Point(facePoint);
                    // Both points share Y, so AxisX is (-OffsetWallRight, 0, 0) while AxisY points
                    // straight down, giving a vertical plane through the face point; with
                    // OffsetWallRight 30, AxisX is (-30, 0, 0).
                    cutPlane.Plane.AxisX = new Vector(brickStart.X - facePoint.X, brickStart.Y - facePoint.Y, 0);
                    cutPlane.Plane.AxisY = new Vector(0, 0, -1000);
                }
                // brickEnd lies one brick length along X from brickStart, on the same Y.
                Point brickEnd = new Point(brickStart.X + length, brickStart.Y, brickStart.Z);
                double courseHeight = brickHeight;
                if (wallSide != 0) {
                    brickEnd.Y = facePoint.Y;
                }
                // levelHeight is the height passed to the course adjusters: baseHeight for upper
                // courses, the wall minimum height for bottom ones.
                double levelHeight;
                if (isUpper) {
                    levelHeight = baseHeight;
                }
                else {
                    levelHeight = wallLimits.MinimumHeight;
                }
                // AdjustTopCourse receives brickStart, brickEnd, canAdjust and courseHeight by ref
                // and may change them; without alignToCourses, ShiftRowByMortar gets the start and
                // end by ref with the heights and levelHeight.
                if (alignToCourses) {
                    AdjustTopCourse(brickPoint, ref brickStart, ref brickEnd, part, isUpper, ref canAdjust, brickHeight, length, mortarHeight, width, ref courseHeight, offset, continueRow, levelHeight);
                }
                else {
                    ShiftRowByMortar(brickPoint, ref brickStart, ref brickEnd, brickHeight, mortarHeight, levelHeight);
                }
                // A normal brick is made only when brickEnd.X passes Compare.GT against
                // brickStart.X; FindNextEdgeRange runs first because it may rewrite both points by
                // ref before CreateBrick reads them.
                if (pelnovel.Compare.GT(brickEnd.X, brickStart.X) && !isCornerBrick) {
                    FindNextEdgeRange(isUpper, ref brickStart, ref brickEnd, putKomponentto, courseHeight, AxisDirection.X, width);
                    CreateBrick(brickStart, brickEnd, brickPoint, cutPlane, Position.DepthEnum.FRONT, isUpper, courseHeight, part, alignToCourses, continueRow, offset, cornerStart);
                }
                else if (pelnovel.Compare.GT(brickEnd.X, brickStart.X)) {
                    if (isCornerBrick) {
                        // A corner brick starts one corner width before the anchor, and
                        // CreateCorBrick gets the brick length and the distance from the anchor
                        // back to brickStart; for an anchor at X 0 with CoTopRWidth 100,
                        // cornerPoint.X is -100.
                        Point cornerPoint = new Point(brickStart);
                        if (isUpper) {
                            cornerPoint.X = putKomponentto.X - structuresData.CoTopRWidth;
                        }
                        else {
                            cornerPoint.X = putKomponentto.X - structuresData.CoBotRWidth;
                        }
                        FindNextEdgeRange(isUpper, ref brickStart, ref brickEnd, putKomponentto, courseHeight, AxisDirection.X, width);
                        CreateCorBrick(Math.Abs(brickEnd.X - brickStart.X), Math.Abs(putKomponentto.X - brickStart.X), cornerPoint, brickEnd, rowStart, cutPlane, Position.DepthEnum.FRONT, isUpper, courseHeight, part, alignToCourses, ResourceStringLoader.LookUpString(21462), cornerPoint.Z, cornerStart);
                        // When Compare.EQ holds for rowStart.X and brickEnd.X, brickEnd.X is
                        // pulled back 0.1 so the two values differ by that amount for the
                        // Compare.NE test below.
                        if (pelnovel.Compare.EQ(rowStart.X, brickEnd.X)) {
                            brickEnd.X -= 0.1;
                        }
                    }
                }
                // The row continues only from a call whose offset passes Compare.ZR with
                // continueRow set; FindNextEdgeRange runs again with the anchor lifted to the
                // brick end's Z, and the recursion gets a fresh copy of the anchor.
                if (pelnovel.Compare.ZR(offset) && pelnovel.Compare.NE(rowStart.X, brickEnd.X) && continueRow) {
                    FindNextEdgeRange(isUpper, ref brickStart, ref brickEnd, new Point(putKomponentto.X, putKomponentto.Y, brickEnd.Z), courseHeight, AxisDirection.X, width);
                    ArrayList nextPoints = new ArrayList();
                    Point nextPoint = new Point();
                    CopyPoint(putKomponentto, ref nextPoint);
                    nextPoints.Add(nextPoint);
                    PlaceBricks(nextPoints, part, alignToCourses, continueRow, brickEnd.X - putKomponentto.X);
                }
            }
        }

        /// <summary>
        /// Returns the brick height minus the absolute position of level inside its course step,
        /// the step being brick height plus mortar height. When Compare.EQ holds for baseHeight and
        /// level on an upper course, a full step is returned. Bottom example: wall minimum height
        /// 0, level 100, BottomHeight 65, MortarHeight2 10 gives distance -100, -100 % 75 = -25
        /// since C# keeps the dividend's sign, and a result of 65 - 25 = 40.
        /// </summary>
        internal double GetCourseOffset(double level, Part part, bool isUpper) {
            Solid solid = part.GetSolid();
            double deltaZ = baseHeight;
            if (pelnovel.Compare.EQ(deltaZ, level)) {
                if (isUpper) {
                    return structuresData.UpperHeight + structuresData.MortarHeight1;
                }
            }
            double distance = 0;
            double remainder = 0;
            if (isUpper) {
                // Upper courses count from the wall minimum height plus TypeDistance; the
                // five-digit rounding only survives when TypeDistance is not positive, because the
                // positive case recomputes distance and adds one mortar layer.
                distance = wallLimits.MinimumHeight + structuresData.TypeDistance - level;
                if (structuresData.CornerTypeBrick == 0) {
                    distance = Math.Round(distance, 5);
                }
                if (structuresData.TypeDistance > 0) {
                    distance = wallLimits.MinimumHeight + structuresData.TypeDistance - level;
                    distance += structuresData.MortarHeight1;
                }
                // Example: base 0, TypeDistance 0, level 310, UpperHeight 65, MortarHeight1 10
                // gives -310 % 75 = -10 and a result of 55; level 300 gives 0 and the full brick
                // height 65.
                remainder = distance % (structuresData.UpperHeight + structuresData.MortarHeight1);
                remainder = structuresData.UpperHeight - Math.Abs(remainder);
                // When the result is 0 at one mortar layer above the solid's bottom plus
                // TypeDistance, it is replaced by the distance from level to the course base plus
                // one mortar layer; these tests use plain double equality, not the Compare
                // helpers.
                if (remainder == 0 && level == solid.MinimumPoint.Z + structuresData.TypeDistance + structuresData.MortarHeight1 && structuresData.TypeDistance > 0) {
                    remainder = wallLimits.MinimumHeight + structuresData.TypeDistance - level + structuresData.MortarHeight1;
                }
            }
            else {
                distance = wallLimits.MinimumHeight - level;
                remainder = distance % (structuresData.BottomHeight + structuresData.MortarHeight2);
                remainder = structuresData.BottomHeight - Math.Abs(remainder);
            }
            return remainder;
        }

        /// <summary>
        /// Works like GetCourseOffset but removes whole steps by truncating distance / course to an
        /// int instead of using %, and for upper courses with positive TypeDistance counts from
        /// baseHeight plus one mortar layer.
        /// </summary>
        private double GetCourseRemainder(double level, Part part, bool isUpper) {
            double deltaZ = baseHeight;
            if (pelnovel.Compare.EQ(deltaZ, level)) {
                if (isUpper) {
                    return structuresData.UpperHeight + structuresData.MortarHeight1;
                }
            }
            double distance = 0;
            double remainder = 0;
            if (isUpper) {
                double course = structuresData.UpperHeight + structuresData.MortarHeight1;
                distance = wallLimits.MinimumHeight + structuresData.TypeDistance - level;
                if (structuresData.TypeDistance > 0) {
                    distance = baseHeight - level;
                    distance += structuresData.MortarHeight1;
                }
                // The fractional part of distance becomes a digit string with leading zeros,
                // separators and signs trimmed, so comma and dot cultures give the same digits;
                // firstDigit is the index of the first digit other than 9, firstNine that of the
                // first 9, and -1 means none.
                double fraction = distance % 1;
                string digits = fraction.ToString().TrimStart(new char[] { '0', ',', '.', '+', '-' });
                int firstDigit = digits.IndexOfAny(new char[] { '0', '1', '2', '3', '4', '5', '6', '7', '8' });
                int firstNine = digits.IndexOf('9');
                remainder = distance - (int)(distance / course) * course;
                remainder = structuresData.UpperHeight - Math.Abs(remainder);
                if (remainder == 0 && level == baseHeight + structuresData.MortarHeight1 && structuresData.TypeDistance > 0) {
                    remainder = wallLimits.MinimumHeight + structuresData.TypeDistance - level + structuresData.MortarHeight1;
                }
                // A negative result is recomputed; when the fraction starts with at least six
                // nines followed by another digit, e.g. 0.99999987 gives "99999987" with firstNine
                // 0 and firstDigit 6, distance is first rounded to a whole number and reduced by
                // one step.
                if (remainder < 0) {
                    if (firstDigit > 5 && firstNine == 0 && digits.Length > 5) {
                        distance = Math.Round(distance, 0);
                        distance -= course;
                    }
                    remainder = distance - (int)(distance / course) * course;
                    remainder = structuresData.UpperHeight - Math.Abs(remainder);
                    if (remainder == 0 && level == baseHeight + structuresData.MortarHeight1 && structuresData.TypeDistance > 0) {
                        remainder = wallLimits.MinimumHeight + structuresData.TypeDistance - level + structuresData.MortarHeight1;
                    }
                }
            }
            else {
                // Bottom courses use the same truncation from the wall minimum height, with no
                // retry.
                double course = structuresData.BottomHeight + structuresData.MortarHeight2;
                distance = wallLimits.MinimumHeight - level;
                remainder = distance - (int)(distance / course) * course;
                remainder = structuresData.BottomHeight - Math.Abs(remainder);
            }
            return remainder;
        }

        /// <summary>
        /// first keeps its object and takes second's coordinates, while second is replaced by a new
        /// Point holding first's old coordinates, so the object second referred to before is left
        /// unchanged.
        /// </summary>
        private void ExchangePoints(ref Point first, ref Point second) {
            Point point = new Point();
            point.X = first.X;
            point.Y = first.Y;
            point.Z = first.Z;
            first.X = second.X;
            first.Y = second.Y;
            first.Z = second.Z;
            second = point;
        }

        /// <summary>
        /// Writes into the existing target object, so every reference to target sees the new
        /// coordinates; a null target throws NullReferenceException on the first assignment.
        /// </summary>
        internal void CopyPoint(Point source, ref Point target) {
            target.X = source.X;
            target.Y = source.Y;
            target.Z = source.Z;
        }

        /// <summary>
        /// Places one brick per point like PlaceBricks, but sets the point within the wallLimits
        /// box, searches its range with AxisDirection.Z, uses BEHIND depth and makes no corner
        /// bricks, and for edge types 1 to 3 moves the brick onto a course level itself. Recursion
        /// passes the covered X length as offset, or 0.1 after an end joint is found.
        /// </summary>
        private void PlaceBrickRow(ArrayList points, Part part, bool alignToCourses, bool continueRow, double offset = 0) {
            Solid solid = part.GetSolid();
            double deltaZ = baseHeight;
            foreach (Point point in points) {
                // No copy is made here: Tekla's Point is a class, so the offset and limit steps
                // below change the Point stored in the caller's list.
                Point currentPoint = point;
                double width = structuresData.MortarWidth1;
                // height holds the brick length along X (UpperLength or BottomLength) and places
                // brickEnd below.
                double height = structuresData.UpperLength;
                bool isUpper = true;
                if (pelnovel.Compare.LT(currentPoint.Z, deltaZ)) {
                    isUpper = false;
                    width = structuresData.MortarWidth2;
                    height = structuresData.BottomLength;
                }
                if (pelnovel.Compare.NZ(offset)) {
                    currentPoint.X += offset + width;
                }
                // Each coordinate is set to the wall limit it is tested against with Compare.GT or
                // Compare.LT, then remapped through the second minimum-length and second
                // maximum-height entries when their origin matches.
                if (pelnovel.Compare.GT(currentPoint.Z, wallLimits.MaximumHeight)) {
                    currentPoint.Z = wallLimits.MaximumHeight;
                }
                if (pelnovel.Compare.LT(currentPoint.Z, wallLimits.MinimumHeight)) {
                    currentPoint.Z = wallLimits.MinimumHeight;
                }
                if (pelnovel.Compare.GT(currentPoint.X, wallLimits.MaximumLength)) {
                    currentPoint.X = wallLimits.MaximumLength;
                }
                if (pelnovel.Compare.LT(currentPoint.X, wallLimits.MinimumLenght)) {
                    currentPoint.X = wallLimits.MinimumLenght;
                }
                if (wallLimits.SecondMinimumLenghtStruct.Origin != null) {
                    if (wallLimits.SecondMinimumLenghtStruct.NewPoint != null) {
                        if (pelnovel.Compare.EQ(currentPoint.X, wallLimits.SecondMinimumLenghtStruct.Origin.X)) {
                            currentPoint.X = wallLimits.SecondMinimumLenghtStruct.NewPoint.X;
                        }
                    }
                }
                if (wallLimits.SecondMaximumHeightStruct.Origin != null) {
                    if (wallLimits.SecondMaximumHeightStruct.NewPoint != null) {
                        if (pelnovel.Compare.EQ(currentPoint.Z, wallLimits.SecondMaximumHeightStruct.Origin.Z)) {
                            currentPoint.Z = wallLimits.SecondMaximumHeightStruct.NewPoint.Z;
                        }
                    }
                }
                Point rowStart = new Point();
                Point putKomponentto = new Point(currentPoint);
                CopyPoint(currentPoint, ref rowStart);
                // EdgeType takes BrickType1 or BrickType2 by course; 0 skips the point, and only
                // 1, 2 and 3 get the vertical course shift below.
                int EdgeType = structuresData.BrickType1;
                double brickHeight = structuresData.UpperHeight;
                double mortarHeight = structuresData.MortarHeight1;
                if (pelnovel.Compare.LT(currentPoint.Z, deltaZ)) {
                    if (structuresData.BrickType2 == 0) {
                        continue;
                    }
                    isUpper = false;
                    EdgeType = structuresData.BrickType2;
                    brickHeight = structuresData.BottomHeight;
                    mortarHeight = structuresData.MortarHeight2;
                }
                else if (structuresData.BrickType1 == 0) {
                    continue;
                }
                Point facePoint = new Point(currentPoint.X, solid.MaximumPoint.Y, currentPoint.Z);
                Point brickStart = new Point(currentPoint.X, solid.MaximumPoint.Y, currentPoint.Z);
                CutPlane cutPlane = null;
                if (wallSide != 0) {
                    facePoint.Y = solid.MinimumPoint.Y;
                    brickStart.Y = facePoint.Y;
                }
                if (structuresData.BrickCorner == 1) {
                    brickStart.X -= structuresData.OffsetWallRight;
                }
                else if (structuresData.BrickCorner == 2) {
                    if (pelnovel.Compare.GE(structuresData.OffsetWallRight, 0)) {
                        brickStart.X -= structuresData.OffsetWallRight;
                    }
                }
                else {
                    brickStart.X -= structuresData.OffsetWallRight;
                    cutPlane = new CutPlane();
                    cutPlane.Plane = new Plane();
                    cutPlane.Plane.Origin = new Point(facePoint);
                    cutPlane.Plane.AxisX = new Vector(brickStart.X - facePoint.X, brickStart.Y - facePoint.Y, 0);
                    cutPlane.Plane.AxisY = new Vector(0, 0, -1000);
                }
                Point brickEnd = new Point(brickStart.X + height, brickStart.Y, brickStart.Z);
                double courseHeight = brickHeight;
                if (wallSide != 0) {
                    brickEnd.Y = facePoint.Y;
                }
                if (EdgeType == 1 || EdgeType == 2 || EdgeType == 3) {
                    if (alignToCourses) {
                        bool adjust = true;
                        // Points above the solid's bottom are raised by their course offset;
                        // AdjustVerticalOffset is skipped only when that offset matches the brick
                        // height, the mortar test succeeds with an offset passing Compare.ZR and
                        // the row is not continued, and TryGetMortarOffset is reached only after
                        // the first test passes.
                        if (pelnovel.Compare.GT(currentPoint.Z, solid.MinimumPoint.Z)) {
                            double courseOffset = GetCourseOffset(currentPoint.Z, part, isUpper);
                            double mortarOffset;
                            if (pelnovel.Compare.EQ(courseOffset, brickHeight) && TryGetMortarOffset(currentPoint, part, isUpper, courseHeight, out mortarOffset) && pelnovel.Compare.ZR(mortarOffset) && !continueRow) {
                                adjust = false;
                            }
                            brickStart.Z += courseOffset;
                            brickEnd.Z += courseOffset;
                        }
                        if (adjust) {
                            AdjustVerticalOffset(part, continueRow, offset, currentPoint, isUpper, rowStart, brickHeight, mortarHeight, brickStart, brickEnd, courseHeight);
                        }
                    }
                    else if (pelnovel.Compare.GT(currentPoint.Z, solid.MinimumPoint.Z)) {
                        // Without alignment the brick moves by the course offset minus brick
                        // height and mortar: with offset 40, brick 65 and mortar 10 it drops 35.
                        // ModeFlag 1 then lifts it two full steps, 150 in that example.
                        double courseOffset = GetCourseOffset(currentPoint.Z, part, isUpper);
                        double shift = -courseOffset + brickHeight + mortarHeight;
                        brickStart.Z -= shift;
                        brickEnd.Z -= shift;
                        if (ModeFlag == 1) {
                            brickStart.Z += 2 * brickHeight + 2 * mortarHeight;
                            brickEnd.Z += 2 * brickHeight + 2 * mortarHeight;
                        }
                    }
                }
                // FindEdgeRange may rewrite brickStart and brickEnd by ref, so it runs before
                // CreateBrick and before the continuation tests read brickEnd.X.
                FindEdgeRange(isUpper, ref brickStart, ref brickEnd, putKomponentto, courseHeight, AxisDirection.Z, width);
                // The brick is skipped only when all four hold: alignment on, EdgeType 1, ModeFlag
                // 1 and brickEnd.X passing Compare.LT against the point's X.
                if (!alignToCourses || EdgeType != 1 || ModeFlag != 1 || !pelnovel.Compare.LT(brickEnd.X, currentPoint.X)) {
                    CreateBrick(brickStart, brickEnd, currentPoint, cutPlane, Position.DepthEnum.BEHIND, isUpper, courseHeight, part, alignToCourses, continueRow, offset, null);
                }
                // With continueRow, a first brick whose end X differs from the row start starts a
                // recursive call from a copy of rowStart with the covered length as offset, and
                // continue skips the end-joint check below.
                if (pelnovel.Compare.ZR(offset) && pelnovel.Compare.NE(rowStart.X, brickEnd.X)) {
                    if (continueRow) {
                        ArrayList nextPoints = CopyPointList(rowStart);
                        PlaceBrickRow(nextPoints, part, alignToCourses, continueRow, brickEnd.X - rowStart.X);
                        continue;
                    }
                }
                double jointOffset;
                // When Compare.EQ holds for rowStart.X and brickEnd.X and HasEndJoint succeeds,
                // the row restarts from rowStart with an offset of 0.1.
                if (pelnovel.Compare.ZR(offset) && pelnovel.Compare.EQ(rowStart.X, brickEnd.X) && continueRow && HasEndJoint(brickEnd, part, isUpper, out jointOffset)) {
                    ArrayList nextPoints = CopyPointList(rowStart);
                    PlaceBrickRow(nextPoints, part, alignToCourses, continueRow, 0.1);
                }
            }
        }

        /// <summary>
        /// Lifts brickStart, brickEnd and rowStart by two full course steps, only when the rounded
        /// mortar test succeeds, ModeFlag is 1, offset passes Compare.ZR and either continueRow is
        /// off or the mortar offset passes Compare.NZ. The points change in place, which reaches
        /// the caller because Point is a class, so the lifted rowStart Z carries into
        /// PlaceBrickRow's recursive call. With brick 65 and mortar 10 the lift is 150.
        /// </summary>
        private void AdjustVerticalOffset(Part part, bool continueRow, double offset, Point basePoint, bool isUpper, Point rowStart, double brickHeight, double mortarHeight, Point brickStart, Point brickEnd, double courseHeight) {
            double mortarOffset;
            if (!TryGetMortarOffsetRounded(basePoint, part, isUpper, courseHeight, out mortarOffset)) {
                return;
            }
            if (ModeFlag != 1 || !pelnovel.Compare.ZR(offset)) {
                return;
            }
            if (!continueRow || pelnovel.Compare.NZ(mortarOffset)) {
                brickStart.Z += 2 * mortarHeight + 2 * brickHeight;
                brickEnd.Z += 2 * mortarHeight + 2 * brickHeight;
                rowStart.Z += 2 * mortarHeight + 2 * brickHeight;
            }
        }

        /// <summary>
        /// Takes the absolute distance from the course base modulo one step and succeeds when that
        /// remainder passes Compare.LE against 0.1; otherwise it is replaced by the gap to the next
        /// step, which succeeds when it matches 0 or the mortar height or lies in that range. On
        /// failure offset still holds the gap. Example: base 0, level 305, step 75 gives remainder
        /// 5, then a gap of 70 tested against a mortar height of 10.
        /// </summary>
        internal bool TryGetMortarOffset(Point point, Part part, bool isUpper, double courseHeight, out double offset) {
            double level = point.Z;
            double deltaZ = baseHeight;
            // When Compare.EQ holds for baseHeight and level, an upper course returns one mortar
            // height with success.
            if (pelnovel.Compare.EQ(deltaZ, level)) {
                if (isUpper) {
                    offset = structuresData.MortarHeight1;
                    return true;
                }
            }
            double distance = 0;
            double remainder = 0;
            if (isUpper) {
                distance = wallLimits.MinimumHeight + structuresData.TypeDistance - level;
                distance = Math.Abs(distance);
                remainder = distance % (structuresData.UpperHeight + structuresData.MortarHeight1);
                if (pelnovel.Compare.LE(remainder, 0.1)) {
                    offset = remainder;
                    return true;
                }
                remainder = structuresData.UpperHeight + structuresData.MortarHeight1 - remainder;
                if (pelnovel.Compare.EQ(remainder, 0) || pelnovel.Compare.EQ(remainder, structuresData.MortarHeight1)) {
                    offset = remainder;
                    return true;
                }
                if (pelnovel.Compare.GE(remainder, 0) && pelnovel.Compare.LE(remainder, structuresData.MortarHeight1)) {
                    offset = remainder;
                    return true;
                }
                offset = remainder;
                return false;
            }
            // Bottom courses count from the wall minimum height with BottomHeight and
            // MortarHeight2 and ignore TypeDistance.
            distance = wallLimits.MinimumHeight - level;
            distance = Math.Abs(distance);
            remainder = distance % (structuresData.BottomHeight + structuresData.MortarHeight2);
            if (pelnovel.Compare.LE(remainder, 0.1)) {
                offset = remainder;
                return true;
            }
            remainder = structuresData.BottomHeight + structuresData.MortarHeight2 - remainder;
            if (pelnovel.Compare.GE(remainder, 0) && pelnovel.Compare.LE(remainder, structuresData.MortarHeight2)) {
                offset = remainder;
                return true;
            }
            offset = remainder;
            return false;
        }

        /// <summary>
        /// Same test as TryGetMortarOffset, but upper remainders are rounded to 5 and then 2
        /// decimals, bottom ones to whole units, and on failure offset is 0. With positive
        /// TypeDistance, one mortar layer is taken off the absolute distance before the modulo.
        /// </summary>
        private bool TryGetMortarOffsetRounded(Point point, Part part, bool isUpper, double courseHeight, out double offset) {
            double level = point.Z;
            double deltaZ = baseHeight;
            if (pelnovel.Compare.EQ(deltaZ, level)) {
                if (isUpper) {
                    offset = structuresData.MortarHeight1;
                    return true;
                }
            }
            double distance = 0;
            double remainder = 0;
            if (isUpper) {
                distance = wallLimits.MinimumHeight + structuresData.TypeDistance - level;
                // Example: base 0, TypeDistance 20, level 300, MortarHeight1 10: distance -280,
                // absolute 280 minus 10 gives 270, and 270 % 75 = 45.
                if (structuresData.TypeDistance > 0) {
                    distance = wallLimits.MinimumHeight + structuresData.TypeDistance - level;
                    distance = Math.Abs(distance) - structuresData.MortarHeight1;
                }
                distance = Math.Abs(distance);
                remainder = Math.Round(distance % (structuresData.UpperHeight + structuresData.MortarHeight1), 5);
                if (pelnovel.Compare.LE(remainder, 0.1)) {
                    offset = remainder;
                    return true;
                }
                remainder = Math.Round(structuresData.UpperHeight + structuresData.MortarHeight1 - remainder, 2);
                if (pelnovel.Compare.EQ(remainder, 0) || pelnovel.Compare.EQ(remainder, structuresData.MortarHeight1)) {
                    offset = remainder;
                    return true;
                }
                if (pelnovel.Compare.GE(remainder, 0) && pelnovel.Compare.LE(remainder, structuresData.MortarHeight1)) {
                    offset = remainder;
                    return true;
                }
                offset = 0;
                return false;
            }
            distance = wallLimits.MinimumHeight - level;
            distance = Math.Abs(distance);
            // Math.Round without digits rounds to whole units using the default to-even rule, so
            // 2.5 becomes 2 and 3.5 becomes 4.
            remainder = Math.Round(distance % (structuresData.BottomHeight + structuresData.MortarHeight2));
            if (pelnovel.Compare.LE(remainder, 0.1)) {
                offset = remainder;
                return true;
            }
            remainder = Math.Round(structuresData.BottomHeight + structuresData.MortarHeight2 - remainder);
            if (pelnovel.Compare.GE(remainder, 0) && pelnovel.Compare.LE(remainder, structuresData.MortarHeight2)) {
                offset = remainder;
                return true;
            }
            offset = 0;
            return false;
        }
    }
}
