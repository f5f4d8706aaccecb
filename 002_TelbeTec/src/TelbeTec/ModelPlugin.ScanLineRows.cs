/*
 * Lays brick courses along a wall part in a Tekla Structures model. PlaceBricksOnWall cuts the
 * wall solid with two horizontal scan lines, just above and just below baseHeight, and hands each
 * crossing point to a row or course placer for the rows above (top) and below (bottom).
 * PlaceBrickRow turns one point into a brick: it clamps the point into wallLimits, moves it past
 * doors and corner returns, sizes the brick from structuresData, and creates it through
 * CreateBrick or CreateCorBrick. It then calls itself once with the finished brick's length as
 * offset, so the next brick starts one mortar joint further on. Both methods read the plugin's
 * fields structuresData, wallLimits, wallSide and baseHeight, and they change the Point objects
 * they are given.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Tekla.Structures.Model;
using Tekla.Structures.Plugins;
using pelnovel;
using TSM = Tekla.Structures.Model;
using TSG = Tekla.Structures.Geometry3d;
using Point = Tekla.Structures.Geometry3d.Point;
using Line = Tekla.Structures.Geometry3d.Line;
using Vector = Tekla.Structures.Geometry3d.Vector;
using TS = Tekla.Structures.Geometry3d;


namespace TelbeTec
{
    public partial class ModelPlugin : PluginBase
    {
        #region Methods
        /// <summary>
        /// Brick types outside 1..3 switch a side off. Both scans must hit the solid before
        /// anything is placed, even when only one side is enabled. Even-indexed crossings start a
        /// row through PlaceBrickRow and odd-indexed ones a course through PlaceBrickCourse. Each
        /// is called twice, first with firstHalf true and then false.
        /// </summary>
        private void PlaceBricksOnWall(Part wall, Dictionary<int, ArrayList>[] wallLists)
        {
            bool buildTopRows = false;
            bool buildBottomRows = false;
            // BrickType1 drives the rows above baseHeight and BrickType2 the rows below; only the
            // values 1, 2 and 3 enable a side.
            if (structuresData.BrickType1 > 0 && structuresData.BrickType1 < 4)
                buildTopRows = true;
            if (structuresData.BrickType2 > 0 && structuresData.BrickType2 < 4)
                buildBottomRows = true;
            TSM.Solid solid = wall.GetSolid();
            double height = baseHeight;
            // The scan line lies ScanPosition inside the face chosen by wallSide: 0 measures from the
            // maximum Y face, 1 from the minimum Y face, and 2 from the middle of the wall
            // thickness.
            double scanY = solid.MaximumPoint.Y - structuresData.ScanPosition;
            // Any wallSide other than 1 or 2 keeps the maximum-face default.
            if (wallSide == 1)
                scanY = solid.MinimumPoint.Y + structuresData.ScanPosition;
            else if (wallSide == 2)
                scanY = (solid.MaximumPoint.Y - solid.MinimumPoint.Y) / 2 + solid.MinimumPoint.Y + structuresData.ScanPosition;
            // The scan runs 10 units past both X ends of the solid, so it starts and ends outside
            // it. It sits 1 unit above baseHeight, so it samples the wall just over that level.
            Point upperStart = new Point(solid.MinimumPoint.X - 10, scanY, height + 1);
            Point upperEnd = new Point(solid.MaximumPoint.X + 10, scanY, height + 1);
            ArrayList upperPoints = solid.Intersect(upperStart, upperEnd);
            // A second scan 1 unit below baseHeight gives the crossings for the courses
            // underneath; the two lists can differ where the wall's outline changes at baseHeight.
            Point lowerStart = new Point(solid.MinimumPoint.X - 10, scanY, height - 1);
            Point lowerEnd = new Point(solid.MaximumPoint.X + 10, scanY, height - 1);
            ArrayList lowerPoints = solid.Intersect(lowerStart, lowerEnd);
            // Nothing is placed unless both scans return crossings, so a wall that exists on only
            // one side of baseHeight gets no bricks.
            if (upperPoints != null && lowerPoints != null)
            {
                if (upperPoints.Count > 0 && lowerPoints.Count > 0)
                {
                    int index;
                    if (buildTopRows == true)
                    {
                        for (index = 0; index < upperPoints.Count; index++)
                        {
                            // The list element itself is changed: Z-- puts it back on baseHeight.
                            // PlaceBrickRow then moves its Z (and can move its X), so the second
                            // call of each pair receives the point as the first call left it.
                            Point upperPoint = upperPoints[index] as Point;
                            upperPoint.Z--;
                            // Index parity picks row placement for even crossings and course
                            // placement for odd ones. The trailing 0 is the offset that marks a
                            // fresh start rather than a continuation.
                            if (index % 2 == 0)
                            {
                                PlaceBrickRow(upperPoint, wall, true, true, wallLists, upperPoints, 0);
                                PlaceBrickRow(upperPoint, wall, false, true, wallLists, upperPoints, 0);
                            }
                            else
                            {
                                PlaceBrickCourse(upperPoint, wall, true, true, wallLists, upperPoints, 0);
                                PlaceBrickCourse(upperPoint, wall, false, true, wallLists, upperPoints, 0);
                            }
                        }
                    }
                    if (buildBottomRows == true)
                        for (int lowerIndex = 0; lowerIndex < lowerPoints.Count; lowerIndex++)
                        {
                            // Z++ returns the lower crossing to baseHeight; the bottom calls use
                            // the default offset of 0.
                            Point lowerPoint = lowerPoints[lowerIndex] as Point;
                            lowerPoint.Z++;
                            if (lowerIndex % 2 == 0)
                            {
                                PlaceBrickRow(lowerPoint, wall, true, false, wallLists, lowerPoints);
                                PlaceBrickRow(lowerPoint, wall, false, false, wallLists, lowerPoints);
                            }
                            else
                            {
                                PlaceBrickCourse(lowerPoint, wall, true, false, wallLists, lowerPoints);
                                PlaceBrickCourse(lowerPoint, wall, false, false, wallLists, lowerPoints);
                            }
                        }
                }
            }
        }

        /// <summary>
        /// Places one brick of a top (isTopRow) or bottom row starting at point. When offsetPoint
        /// is 0, it then recurses with the distance from the anchor to the new brick's end. That
        /// continuation call has a non-zero offset, so it never recurses again, and each call from
        /// PlaceBricksOnWall makes at most two placement steps. firstHalf false moves the brick one
        /// course up for the top row or down for the bottom row. rowPoints supplies the next
        /// crossing used to trim first-course bricks.
        /// </summary>
        private void PlaceBrickRow(Point point, Part wall, bool firstHalf, bool isTopRow, Dictionary<int, ArrayList>[] wallLists, ArrayList rowPoints, double offsetPoint = 0)
        {
            TSM.Solid solid = wall.GetSolid();
            double originalX = point.X;
            bool isCorner = false;
            bool cutStart;
            bool limitToWall;
            // Only limitToWall is used here. When it is true, X is clamped to wallLimits' length
            // range; otherwise X is clamped to the solid's own X extent.
            SetCutFlags(isTopRow, out cutStart, out limitToWall);
            // minimumLength starts as the wall's minimum length and is replaced by the
            // corner-return start when the matching corner option is on. It is later compared with
            // point.X and passed to CreateCorBrick.
            double minimumLength = wallLimits.MinimumLenght;
            double brickLength = structuresData.UpperLength;
            double mortarWidth = structuresData.MortarWidth1;
            if (isTopRow == false)
            {
                mortarWidth = structuresData.MortarWidth2;
                brickLength = structuresData.BottomLength;
            }
            // A non-zero offset marks a continuation call, and the start moves past the previous
            // brick by its length plus one mortar joint. For example, anchor X 1000, previous end
            // 1240 and mortar 10 give offset 240 and a new X of 1250.
            if (Compare.NZ(offsetPoint))
            {
                if (Compare.ZR(offsetPoint))
                {
                    offsetPoint += 0.10;
                }
                point.X = point.X + offsetPoint + mortarWidth;
            }
            // Each clamp and door shift below clears this flag, while the exact-face snaps do not.
            // It reaches CreateBrick as isOutside.
            bool wallDoorCheck = true;
            // Z is held inside wallLimits' height range.
            if (Compare.GT(point.Z, wallLimits.MaximumHeight))
            {
                point.Z = wallLimits.MaximumHeight;
                wallDoorCheck = false;
            }
            else if (Compare.LT(point.Z, wallLimits.MinimumHeight))
            {
                point.Z = wallLimits.MinimumHeight;
                wallDoorCheck = false;
            }
            // With limitToWall the X range is MinimumLenght..MaximumLength; without it the range
            // is the solid's X extent. The chain stops at the first branch that applies.
            if (Compare.GT(point.X, wallLimits.MaximumLength) && limitToWall != false)
            {
                point.X = wallLimits.MaximumLength;
                wallDoorCheck = false;
            }
            else if (Compare.LT(point.X, wallLimits.MinimumLenght) && limitToWall != false)
            {
                point.X = wallLimits.MinimumLenght;
                wallDoorCheck = false;
            }

            else if (Compare.GT(point.X, wallLimits.MaximumLength) && limitToWall == false)//for vertical brick
            {
                point.X = solid.MaximumPoint.X;
                wallDoorCheck = false;
            }
            else if (Compare.LT(point.X, wallLimits.MinimumLenght) && limitToWall == false)
            {
                point.X = solid.MinimumPoint.X;
                wallDoorCheck = false;
            }

            // A point lying exactly on a face of the solid's bounding box is moved onto the
            // matching wallLimits bound, even though it was not outside. The X snaps apply only
            // with limitToWall.
            if (Compare.EQ(point.Z, solid.MaximumPoint.Z))
            {
                point.Z = wallLimits.MaximumHeight;
            }
            if (Compare.EQ(point.X, solid.MaximumPoint.X) && limitToWall != false)
            {
                point.X = wallLimits.MaximumLength;
            }
            else if (Compare.EQ(point.X, solid.MaximumPoint.X) && limitToWall == false)
            {
                point.X = solid.MaximumPoint.X;
            }

            if (Compare.EQ(point.Z, solid.MinimumPoint.Z))
            {
                point.Z = wallLimits.MinimumHeight;
            }
            if (Compare.EQ(point.X, solid.MinimumPoint.X) && limitToWall != false)
            {
                point.X = wallLimits.MinimumLenght;
            }
            else if (Compare.EQ(point.X, solid.MinimumPoint.X) && limitToWall == false)
            {
                point.X = solid.MinimumPoint.X;
            }

            //if members in wall for brick (door etc.)
            if (wallLimits.DoorFirstPointsList != null && wallLimits.DoorSecondPointsList != null)
                foreach (VariablePoint.SecondaryPoints doorFirst in wallLimits.DoorFirstPointsList)
                {
                    if (doorFirst.Origin != null && doorFirst.NewPoint != null)
                        foreach (VariablePoint.SecondaryPoints doorSecond in wallLimits.DoorSecondPointsList)
                        {
                            // Every first point is tested against every second point, not paired
                            // by index. The point moves to doorFirst.NewPoint.X when it sits
                            // exactly on doorFirst.Origin.X and its Z lies between the two origin
                            // heights.
                            if (doorSecond.Origin != null && doorSecond.NewPoint != null)
                                if (Compare.EQ(point.X, doorFirst.Origin.X) && Compare.GE(point.Z, doorFirst.Origin.Z) && Compare.LE(point.Z, doorSecond.Origin.Z))
                                {
                                    double newX = doorFirst.NewPoint.X;
                                    point.X = newX;
                                    wallDoorCheck = false;
                                }
                        }
                }

            //if member in wall for brick in MinimumLength (last brick)
            if (wallLimits.SecondMinimumLenghtStruct.Origin != null)
                if (wallLimits.SecondMinimumLenghtStruct.NewPoint != null)
                {
                    // Only an exact X match moves the point; its Z is not checked here.
                    if (Compare.EQ(point.X, wallLimits.SecondMinimumLenghtStruct.Origin.X))
                    {
                        point.X = wallLimits.SecondMinimumLenghtStruct.NewPoint.X;
                    }
                }

            // anchorPoint and startPoint capture the point after clamping and door shifts but
            // before the corner move below. anchorPoint is the base for the continuation offset.
            // startPoint feeds FindNextEdgeRange and the corner brick's inset length.
            Point anchorPoint = new Point();
            //end member in wall for brick for last brick
            CopyPoint(point, ref anchorPoint);
            Point startPoint = new Point(point);
            if (isTopRow == true)
            {
                // With the top corner option set, the row's minimum length becomes the solid's
                // minimum X less the corner width; for example, minimum X 0 and CoTopRWidth 100
                // give -100. A point on the solid's minimum X, before or after clamping, becomes a
                // corner start there on a fresh call. On a continuation it restarts just past the
                // wall edge by offset plus mortar.
                if (structuresData.RiTopCoComBox == 1)
                {
                    minimumLength = solid.MinimumPoint.X;
                    minimumLength = minimumLength - structuresData.CoTopRWidth;
                    if (Compare.EQ(point.X, solid.MinimumPoint.X) || Compare.EQ(originalX, solid.MinimumPoint.X))
                    {
                        if (Compare.ZR(offsetPoint))
                        {
                            point.X = minimumLength;
                            isCorner = true;
                        }
                        else
                        {
                            point.X = solid.MinimumPoint.X + offsetPoint + mortarWidth;
                        }
                    }
                }
            }
            else
            {
                // Same corner handling for the bottom row, driven by RiBotCoComBox and
                // CoBotRWidth.
                if (structuresData.RiBotCoComBox == 1)
                {
                    minimumLength = solid.MinimumPoint.X;
                    minimumLength = minimumLength - structuresData.CoBotRWidth;
                    if (Compare.EQ(point.X, solid.MinimumPoint.X) || Compare.EQ(originalX, solid.MinimumPoint.X))
                    {
                        if (Compare.ZR(offsetPoint))
                        {
                            point.X = minimumLength;
                            isCorner = true;
                        }
                        else
                        {
                            point.X = solid.MinimumPoint.X + offsetPoint + mortarWidth;
                        }
                    }
                }
            }
            //		POINTS CAN BE INTERSECTED - NEXT PART
            if (isTopRow == true)
            {
                double firstHeight;
                double pointHeight;
                int brickType;
                bool upperRow;
                // pointHeight keeps Z before the mortar bed is added, so the check further down
                // can tell whether this brick starts at baseHeight.
                firstHeight = baseHeight;
                pointHeight = point.Z;
                brickType = structuresData.BrickType1;
                upperRow = true;
                double brickHeight = structuresData.UpperHeight;
                double mortarHeight = structuresData.MortarHeight1;
                // The top row starts one mortar joint above the point.
                point.Z = point.Z + mortarHeight;
                // wallPoint stays on the unshifted X and becomes the cut plane's origin;
                // brickStart is moved by the corner settings.
                Point wallPoint = new Point(point.X, solid.MaximumPoint.Y, point.Z);
                Point brickStart = new Point(point.X, solid.MaximumPoint.Y, point.Z);
                Point brickEnd = null;
                TSM.CutPlane cutPlane = null;
                // Whenever wallSide is not 0, bricks are placed on the minimum Y face instead of the
                // maximum Y face.
                if (wallSide != 0)
                {
                    wallPoint.Y = solid.MinimumPoint.Y;
                    brickStart.Y = wallPoint.Y;
                }
                // BrickCorner 1 always shifts the start back by OffsetWallRight, and 2 shifts it
                // only for a non-negative offset. Any other value shifts it and also builds a
                // vertical cut plane at wallPoint, whose X axis points along the shift and whose Y
                // axis points straight down.
                if (structuresData.BrickCorner == 1)
                {
                    brickStart.X = brickStart.X - structuresData.OffsetWallRight;
                }
                else if (structuresData.BrickCorner == 2)
                {
                    if (Compare.GE(structuresData.OffsetWallRight, 0.0))
                    {
                        brickStart.X = brickStart.X - structuresData.OffsetWallRight;
                    }
                }
                else
                {
                    brickStart.X = brickStart.X - structuresData.OffsetWallRight;
                    cutPlane = new TSM.CutPlane();
                    cutPlane.Plane = new TSM.Plane();
                    cutPlane.Plane.Origin = new Point(wallPoint);
                    cutPlane.Plane.AxisX = new TSG.Vector(brickStart.X - wallPoint.X, brickStart.Y - wallPoint.Y, 0);
                    cutPlane.Plane.AxisY = new TSG.Vector(0, 0, -1000);
                }
                // The default end is one full brick length along +X; the type branches below may
                // replace it.
                brickEnd = new Point(brickStart.X + brickLength, brickStart.Y, brickStart.Z);
                double height = brickHeight;

                if (wallSide != 0)
                {
                    brickEnd.Y = wallPoint.Y;
                }
                if (brickType == 1)
                {
                    // The second half is the next course, one brick height higher.
                    if (firstHalf == false)
                    {
                        point.Z = point.Z + brickHeight;
                        brickStart.Z = brickStart.Z + brickHeight;
                        brickEnd.Z = brickEnd.Z + brickHeight;
                    }
                    // A remainder of 0 from GetCourseRemainder2 means a full-length brick. When
                    // HasEndJoint reports a joint, the start moves by jointOffset and the
                    // remainder becomes brickLength + 2 * mortarWidth - jointOffset. For example,
                    // 240 + 20 - 50 = 210, which gives a brick 200 long once the mortar is taken
                    // off.
                    double remainder = GetCourseRemainder2(point.X, wall, upperRow);
                    Point jointPoint = new Point(point.X, point.Y, brickEnd.Z);
                    double jointOffset;
                    if (HasEndJoint(jointPoint, wall, upperRow, out jointOffset))
                    {
                        remainder = brickLength + 2 * mortarWidth - jointOffset;
                        brickStart.X = brickStart.X + jointOffset;
                    }
                    // A continuation (non-zero offset) always gets a full brick length; otherwise
                    // the remainder sets the length, less one mortar joint.
                    if (Compare.NZ(offsetPoint))
                        brickEnd.X = brickStart.X + brickLength;
                    else
                        if (Compare.ZR(remainder))
                        brickEnd.X = brickStart.X + brickLength;
                    else
                        brickEnd.X = brickStart.X + remainder - mortarWidth;
                    // Above the wall's minimum height, the top brick's height comes straight from
                    // GetCourseOffset.
                    if (Compare.GT(point.Z, wallLimits.MinimumHeight))
                    {
                        double courseOffset = GetCourseOffset(point.Z, wall, upperRow);
                        height = courseOffset;
                    }
                }
                else
                if (brickType == 2 || brickType == 3)
                {
                    if (firstHalf == false)
                    {
                        point.Z = point.Z + brickHeight;
                        brickStart.Z = brickStart.Z + brickHeight;
                        brickEnd.Z = brickEnd.Z + brickHeight;
                    }
                    if (Compare.GT(point.Z, wallLimits.MinimumHeight))
                    {
                        double courseOffset = GetCourseOffset(point.Z, wall, upperRow);
                        height = courseOffset;
                    }

                    // At the minimum-length edge, when not in a corner, the brick is shortened by
                    // CalculateAlignedOffset. An end joint instead sets the length to brickLength
                    // + mortarWidth - jointOffset and shifts the start by jointOffset.
                    if (Compare.EQ(point.X, minimumLength) && isCorner == false)
                    {
                        double alignedLength = CalculateAlignedOffset(point, wall, upperRow);
                        alignedLength = brickLength - alignedLength;
                        Point jointPoint = new Point(point.X, point.Y, brickEnd.Z);
                        double jointOffset;

                        if (HasEndJoint(jointPoint, wall, upperRow, out jointOffset))
                        {
                            alignedLength = brickLength + mortarWidth - jointOffset;
                            brickStart.X = brickStart.X + jointOffset;
                        }
                        brickEnd.X = brickStart.X + alignedLength;
                    }
                    else if (isCorner == false && Compare.ZR(offsetPoint))
                    {
                        // Any other fresh start also uses the aligned length, but an end joint
                        // restores the full brick length and moves the start by mortarWidth -
                        // jointOffset. Continuation calls skip both branches and keep the
                        // full-length default.
                        Point jointPoint = new Point(point.X, point.Y, brickEnd.Z);
                        double alignedLength = CalculateAlignedOffset(point, wall, upperRow);
                        alignedLength = brickLength - alignedLength;
                        double jointOffset;
                        if (HasEndJoint(jointPoint, wall, upperRow, out jointOffset))
                        {
                            alignedLength = brickLength;
                            brickStart.X = brickStart.X + mortarWidth - jointOffset;
                        }
                        brickEnd.X = brickStart.X + alignedLength;
                    }
                }
                // Only a brick starting at baseHeight is trimmed to the next crossing on the scan
                // line and checked against the bricks already in BrickListType1.
                if (Compare.EQ(pointHeight, firstHeight))
                {
                    // The brick may not reach past the next crossing in rowPoints; for example, a
                    // next crossing at X 900 cuts an end at 950 back to 900. An index of -1, or no
                    // following crossing, skips the trim.
                    int index = rowPoints.IndexOf(point);
                    if (index >= 0)

                        if (rowPoints.Count > index + 1)
                            if (Compare.GT(brickEnd.X, (rowPoints[(index + 1)] as Point).X))
                                brickEnd.X = (rowPoints[(index + 1)] as Point).X;

                    //don't build first row on [2n row] if wall is eqval (height)
                    foreach (Beam brick in BrickListType1)
                    {
                        // A brick that already starts or ends at the same X, exactly one
                        // UpperHeight higher, ends this call; this also skips the continuation
                        // brick.
                        if (Compare.EQ(brick.StartPoint.X, brickStart.X) && Compare.EQ(brick.StartPoint.Z, brickStart.Z + structuresData.UpperHeight))
                        {
                            return;
                        }
                        else if (Compare.EQ(brick.EndPoint.X, brickEnd.X) && Compare.EQ(brick.EndPoint.Z, brickEnd.Z + structuresData.UpperHeight))
                        {
                            return;
                        }
                    }
                }

                //            LENGTH CHECK FOR BRICK ON WALL FLOOR 
                ArrayList intersection = solid.Intersect(brickStart, new Point(brickStart.X, brickStart.Y, brickStart.Z + height));
                // A vertical probe from brickStart over the planned height finds where it first
                // crosses the solid, and the height is cut to that distance. The second half then
                // resets this to the full brick height.
                if (intersection != null && intersection.Count > 0)
                {
                    Point topPoint = intersection[0] as Point;
                    height = System.Math.Abs(topPoint.Z - brickStart.Z);
                }
                if (!firstHalf)
                    height = brickHeight;
                // Non-corner bricks are fitted between edges by FindNextEdgeRange, working upward,
                // and created at FRONT depth; offsetPoint is passed on as TriangleBeamHeight.
                if (!isCorner)
                {
                    FindNextEdgeRange(upperRow, ref brickStart, ref brickEnd, startPoint, height, ModelPlugin.AxisDirection.Up, mortarWidth);

                    AddBeam(ref Bricks, CreateBrick(brickStart, brickEnd, point, cutPlane, Position.DepthEnum.FRONT, upperRow, height, wall, removeOverlapping: true, isOutside: wallDoorCheck, TriangleBeamHeight: offsetPoint));
                }
                else if (isCorner)
                {

                    // For a corner, the anchor goes back to the original scan X, so the
                    // continuation is measured from there rather than from the extended corner
                    // start.
                    anchorPoint.X = originalX;
                    //when contypeRight  =none and door at the minimumlenght(right corner) 
                    if (Compare.LT(brickEnd.X, brickStart.X))
                    {
                        // A reversed end is replaced by a fixed corner part length:
                        // CoTopRSeMaPartLen for the first half and CoTopRFiMainLen for the second.
                        if (firstHalf)
                        {
                            brickEnd.X = brickStart.X + structuresData.CoTopRSeMaPartLen;
                        }
                        else
                        {
                            brickEnd.X = brickStart.X + structuresData.CoTopRFiMainLen;
                        }
                    }

                    // The corner brick receives copies taken before FindNextEdgeRange, along with
                    // the fitted length and the distance from startPoint to the fitted start.
                    Point cornerStart = new Point(brickStart);
                    Point cornerEnd = new Point(brickEnd);
                    FindNextEdgeRange(upperRow, ref brickStart, ref brickEnd, startPoint, height, ModelPlugin.AxisDirection.Up, mortarWidth);

                    CreateCorBrick(System.Math.Abs(brickEnd.X - brickStart.X), System.Math.Abs(startPoint.X - brickStart.X),
                        cornerStart, cornerEnd, anchorPoint, cutPlane, Position.DepthEnum.FRONT, upperRow, height, wall, true, ResourceStringLoader.LookUpString(21462), cornerStart.Z, minimumLength);
                    // point gets back its pre-corner X, since PlaceBricksOnWall passes the same
                    // object to the second-half call.
                    point.X = originalX;
                    // Nudging the end by 0.10 when it equals the anchor keeps the continuation
                    // check below true, so the row still gets its next brick.
                    if (Compare.EQ(anchorPoint.X, brickEnd.X))
                        brickEnd.X = brickEnd.X + 0.10;
                }

                #region new offsetpoint test1
                // Only a fresh call continues the row. The new call starts from a copy of the
                // anchor with the offset measured to this brick's end, and because that offset is
                // non-zero it does not recurse again.
                if (Compare.ZR(offsetPoint) && Compare.NE(anchorPoint.X, brickEnd.X))
                {
                    Point nextPoint = new Point();
                    CopyPoint(anchorPoint, ref nextPoint);
                    PlaceBrickRow(nextPoint, wall, firstHalf, isTopRow, wallLists, rowPoints, offsetPoint: brickEnd.X - anchorPoint.X);
                }
                #endregion new offsetpoint test1
            }
            else
            {
                ArrayList fullWall = new ArrayList();
                ArrayList wallPoints = new ArrayList();
                wallLists[0].TryGetValue(8, out fullWall); //base.wall list  full wall           
                wallPoints.AddRange(fullWall);

                if (wallLists.Length > 1)
                {
                    foreach (Dictionary<int, ArrayList> wallList in wallLists)
                    {
                        if (wallList != null)
                        {
                            ArrayList list = new ArrayList();
                            wallList.TryGetValue(8, out list); //base.wall list  full wall   
                            wallPoints.AddRange(list);
                            wallList.TryGetValue(7, out list); // base.wall list  main wall
                            wallPoints.AddRange(list);
                        }
                    }
                }
                #region [1SONG settings] and apply settings variables
                // The bottom row has no first-course trim, no duplicate check against
                // BrickListType1 and no vertical probe of the solid. Its course position comes
                // from AdjustLowestCourse and the type rules.
                bool upperRow;
                int brickType;
                double brickHeight;
                double mortarHeight;
                upperRow = false;
                brickType = structuresData.BrickType2;
                brickHeight = structuresData.BottomHeight;
                mortarHeight = structuresData.MortarHeight2;
                #endregion

                #region [3MINIMUNLENGHT] and Bottom areas
                // Start, corner shift and cut plane are set up as for the top row, but without a
                // mortar bed added first.
                Point wallPoint = new Point(point.X, solid.MaximumPoint.Y, point.Z);
                Point brickStart = new Point(point.X, solid.MaximumPoint.Y, point.Z);
                Point brickEnd = null;
                TSM.CutPlane cutPlane = null;
                if (wallSide != 0)
                {
                    wallPoint.Y = solid.MinimumPoint.Y;
                    brickStart.Y = wallPoint.Y;
                }
                if (structuresData.BrickCorner == 1)
                {
                    brickStart.X = brickStart.X - structuresData.OffsetWallRight;
                }
                else if (structuresData.BrickCorner == 2)
                {
                    if (Compare.GE(structuresData.OffsetWallRight, 0.0))
                    {
                        brickStart.X = brickStart.X - structuresData.OffsetWallRight;
                    }
                }
                else
                {
                    brickStart.X = brickStart.X - structuresData.OffsetWallRight;
                    cutPlane = new TSM.CutPlane();
                    cutPlane.Plane = new TSM.Plane();
                    cutPlane.Plane.Origin = new Point(wallPoint);
                    cutPlane.Plane.AxisX = new TSG.Vector(brickStart.X - wallPoint.X, brickStart.Y - wallPoint.Y, 0);
                    cutPlane.Plane.AxisY = new TSG.Vector(0, 0, -1000);

                }
                brickEnd = new Point(brickStart.X + brickLength, brickStart.Y, brickStart.Z);
                double height;
                height = brickHeight;
                if (wallSide != 0)
                {
                    brickEnd.Y = wallPoint.Y;
                }
                double remainder;

                // AdjustLowestCourse may move the point and both ends before the type rules run,
                // which is why all three are passed by reference.
                AdjustLowestCourse(ref point, ref brickStart, ref brickEnd, brickHeight, mortarHeight);


                if (brickType == 1)
                {

                    // The bottom second half is one course lower: brick height plus mortar height
                    // below.
                    if (firstHalf == false)
                    {
                        point.Z = point.Z - brickHeight - mortarHeight;
                        brickStart.Z = brickStart.Z - brickHeight - mortarHeight;
                        brickEnd.Z = brickEnd.Z - brickHeight - mortarHeight;
                    }
                    remainder = GetCourseRemainder2(point.X, wall, upperRow);
                    Point jointPoint = new Point(point.X, point.Y, brickEnd.Z);
                    double jointOffset;
                    if (HasEndJoint(jointPoint, wall, upperRow, out jointOffset))
                    {
                        remainder = brickLength + 2 * mortarWidth - jointOffset;
                        brickStart.X = brickStart.X + jointOffset;
                    }
                    if (Compare.NZ(offsetPoint))
                        brickEnd.X = brickStart.X + brickLength;
                    else
                        if (Compare.ZR(remainder))
                        brickEnd.X = brickStart.X + brickLength;
                    else
                        brickEnd.X = brickStart.X + remainder - mortarWidth;
                    // For bottom bricks, GetCourseOffset gives the part to remove, so the height
                    // is what is left; for example, 65 - 25 = 40.
                    if (Compare.GT(point.Z, wallLimits.MinimumHeight))
                    {
                        double courseOffset = GetCourseOffset(point.Z, wall, upperRow);
                        height = brickHeight - courseOffset;
                    }
                }
                else
                if (brickType == 2 || brickType == 3)
                {
                    if (firstHalf == false)
                    {
                        point.Z = point.Z - brickHeight - mortarHeight;
                        brickStart.Z = brickStart.Z - brickHeight - mortarHeight;
                        brickEnd.Z = brickEnd.Z - brickHeight - mortarHeight;
                    }
                    if (Compare.GT(point.Z, wallLimits.MinimumHeight))
                    {
                        double courseOffset = GetCourseOffset(point.Z, wall, upperRow);
                        height = brickHeight - courseOffset;
                    }
                }
                // For continuation calls, the full length overrides any remainder set above.
                if (Compare.NZ(offsetPoint))
                    brickEnd.X = brickStart.X + brickLength;
                // The second half keeps the full brick height and instead lifts both ends by the
                // missing part; for example, brick height 65 and computed height 40 lift them by
                // 25.
                if (firstHalf == false)
                {
                    double raise = brickHeight - height;
                    height = brickHeight;
                    brickStart.Z = brickStart.Z + raise;
                    brickEnd.Z = brickEnd.Z + raise;
                }

                //			CREATE ROW FOR BOTTOM BRICKS
                if (isCorner == false)
                {
                    // Bottom bricks are fitted downward and created at BEHIND depth.
                    FindNextEdgeRange(upperRow, ref brickStart, ref brickEnd, startPoint, height, ModelPlugin.AxisDirection.Down, mortarWidth);
                    AddBeam(ref Bricks, CreateBrick(brickStart, brickEnd, point, cutPlane, Position.DepthEnum.BEHIND,
                                   upperRow, height, wall, removeOverlapping: true, isOutside: wallDoorCheck, TriangleBeamHeight: offsetPoint));
                }
                //			CREATE ROW FOR BOTTOM TOP
                else
                {
                    // Unlike the top row, a reversed corner end is not replaced here, and the
                    // corner brick's height reference is cornerStart.Z less the bottom brick
                    // height.
                    anchorPoint.X = originalX;
                    #region IfSecondBlockMainPartVariation
                    Point cornerStart = new Point(brickStart);
                    Point cornerEnd = new Point(brickEnd);
                    #endregion IfSecondBlockMainPartVariation

                    FindNextEdgeRange(upperRow, ref brickStart, ref brickEnd, startPoint, height, ModelPlugin.AxisDirection.Down, mortarWidth);

                    CreateCorBrick(System.Math.Abs(brickEnd.X - brickStart.X), System.Math.Abs(startPoint.X - brickStart.X),
                        cornerStart, cornerEnd, anchorPoint, cutPlane, Position.DepthEnum.BEHIND, upperRow, height, wall, true, ResourceStringLoader.LookUpString(21462),
                        cornerStart.Z - structuresData.BottomHeight, minimumLength);
                    point.X = originalX;
                    if (Compare.EQ(anchorPoint.X, brickEnd.X))
                        brickEnd.X = brickEnd.X + 0.10;
                }

                #region new offsetpoint for bottom row             
                // The same single continuation step as for the top row.
                if (Compare.ZR(offsetPoint) && Compare.NE(anchorPoint.X, brickEnd.X))
                {
                    Point nextPoint = new Point();
                    CopyPoint(anchorPoint, ref nextPoint);
                    PlaceBrickRow(nextPoint, wall, firstHalf, isTopRow, wallLists, rowPoints, offsetPoint: brickEnd.X - anchorPoint.X);
                }
                #endregion new offsetpoint for bottom row
                #endregion [3MINIMUNLENGHT] and Bottom areas
            }
        }
        #endregion Methods 
    }
}
