/*
 * Lays out brick courses along a wall part from an origin point and turns the wall outline into
 * surface treatments. PlaceBrickCourse first clamps the origin to the wall limits, the solid's
 * extents and door openings. It then works out the X span of one brick in the top or bottom course
 * and creates it through FindPreviousEdgeRange and CreateBrick, or CreateCorBrick at an extended
 * corner. When called with a zero CoPlusMove, it calls itself once more with the leftover gap as
 * CoPlusMove, which places a second brick further left. HasEndJoint uses a modulo test, and its
 * results feed the brick offsets. GetSurfaceTreatments splits a simplified contour into treatment
 * regions at its top height.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Tekla.Structures.Model;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Plugins;
using TSM = Tekla.Structures.Model;
using TSD = Tekla.Structures.Datatype;
using TSG = Tekla.Structures.Geometry3d;
using pelnovel;
using Tekla.Structures.Catalogs;
using T3D = Tekla.Structures.Geometry3d;
using System.Windows.Forms;
using System.Resources;
using Tekla.Structures.Model.Operations;


namespace TelbeTec
{
    public partial class ModelPlugin: PluginBase
    {
        #region Methods
        /// <summary>
        /// Places bricks in one course of the given part. leftRight selects the top course
        /// (UpperLength, MortarWidth1, BrickType1) or the bottom course (BottomLength,
        /// MortarWidth2, BrickType2). topBottom decides whether the course Z is shifted by one
        /// brick height. possiblePointSecondary and connecterPointList are only read in the bottom
        /// course. CoPlusMove is zero on the outer call and carries the remaining gap on the nested
        /// call. Bricks are appended to Bricks, and early returns skip positions that are already
        /// occupied.
        /// </summary>
        private void PlaceBrickCourse(TSG.Point origin, Part part, bool topBottom, bool leftRight, Dictionary<int, ArrayList>[] possiblePointSecondary, ArrayList connecterPointList, double CoPlusMove = 0)
        {
            // The solid's bounding points serve as the part's real extents, both for clamping and
            // as the reference edge for the corner options below.
            Solid solid = part.GetSolid();
            // Keeps the X from before any clamping or shifting, so the corner test can match
            // either value and the corner branch can restore origin.X afterwards.
            double originX = origin.X;
            bool moveLeftOfLastAllowed = false;
            // Only cutLeft is read here. It decides whether an X outside the wall limits snaps to
            // the wall limit or to the solid's own extent.
            SetCutFlags(leftRight, out bool cutLeft, out bool cutRight);
            // Starts as the wall limit but is replaced by the solid's maximum X plus the corner
            // width when a corner option is on. Origins below it take the "inside the wall"
            // branch, and others take the "at the end" branch.
            double maximumLength = wallLimits.MaximumLength;
            double brickLength = structuresData.UpperLength;
            double mortarWidth = structuresData.MortarWidth1;
            if (!leftRight)
            {
                mortarWidth = structuresData.MortarWidth2;
                brickLength = structuresData.BottomLength;
            }
            // On the nested call, the origin moves left by the gap plus one joint. For example,
            // origin 5000, CoPlusMove 240 and mortar 10 give 4750.
            if (Compare.NZ(CoPlusMove))
            {
                origin.X -= Math.Abs(CoPlusMove) + mortarWidth;
            }
            // Stays true only when the origin needed no clamping or door shift. It is passed to
            // CreateBrick as its arrayCompare argument.
            bool arrayComparegorg = true;
            if (Compare.GT(origin.Z, wallLimits.MaximumHeight))
            {
                origin.Z = wallLimits.MaximumHeight;
                arrayComparegorg = false;
            }
            else if (Compare.LT(origin.Z, wallLimits.MinimumHeight))
            {
                origin.Z = wallLimits.MinimumHeight;
                arrayComparegorg = false;
            }
            // With cutLeft, an out-of-range X is clamped to the wall limits. Without it, X is
            // clamped to the solid's own extents.
            if (Compare.GT(origin.X, wallLimits.MaximumLength) && cutLeft)
            {
                origin.X = wallLimits.MaximumLength;
                arrayComparegorg = false;
            }
            else if (Compare.LT(origin.X, wallLimits.MinimumLenght) && cutLeft)
            {
                origin.X = wallLimits.MinimumLenght;
                arrayComparegorg = false;
            }
            else if (Compare.GT(origin.X, wallLimits.MaximumLength) && !cutLeft)
            {
                origin.X = solid.MaximumPoint.X;
                arrayComparegorg = false;
            }
            else if (Compare.LT(origin.X, wallLimits.MinimumLenght) && !cutLeft)
            {
                origin.X = solid.MinimumPoint.X;
                arrayComparegorg = false;
            }
            // A second pass maps points that sit exactly on the solid's edges onto the wall
            // limits. Without cutLeft, an X pulled to the solid's maximum above is moved on to
            // wallLimits.MaximumLength at the check that follows.
            if (Compare.EQ(origin.X, solid.MaximumPoint.X) && cutLeft)
            {
                origin.X = wallLimits.MaximumLength;
            }
            else if (Compare.GT(origin.X, wallLimits.MaximumLength) && !cutLeft)
            {
                origin.X = solid.MaximumPoint.X;
            }
            else if (Compare.LT(origin.X, wallLimits.MaximumLength) && Compare.GT(origin.X, solid.MaximumPoint.X) && !cutLeft)
            {
                origin.X = solid.MaximumPoint.X;
            }
            if (Compare.EQ(origin.Z, solid.MaximumPoint.Z))
            {
                origin.Z = wallLimits.MaximumHeight;
            }
            if (Compare.EQ(origin.X, solid.MaximumPoint.X) && !cutLeft)
            {
                origin.X = wallLimits.MaximumLength;
            }
            if (Compare.EQ(origin.Z, solid.MinimumPoint.Z))
            {
                origin.Z = wallLimits.MinimumHeight;
            }
            if (Compare.EQ(origin.X, solid.MinimumPoint.X) && !cutLeft)
            {
                origin.X = wallLimits.MinimumLenght;
            }
            // When the origin lies on a door's fourth point X and between the Z of the fourth and
            // third points, it moves to the door's replacement X and counts as adjusted.
            if (wallLimits.DoorFourthPointsList != null && wallLimits.DoorThirdPointsList != null)
            {
                foreach (VariablePoint.SecondaryPoints fourthPoint in wallLimits.DoorFourthPointsList)
                {
                    if (fourthPoint.Origin != null && fourthPoint.NewPoint != null)
                    {
                        foreach (VariablePoint.SecondaryPoints thirdPoint in wallLimits.DoorThirdPointsList)
                        {
                            if (thirdPoint.Origin != null && thirdPoint.NewPoint != null &&
                                Compare.EQ(origin.X, fourthPoint.Origin.X) &&
                                Compare.GE(origin.Z, fourthPoint.Origin.Z) &&
                                Compare.LE(origin.Z, thirdPoint.Origin.Z))
                            {
                                origin.X = fourthPoint.NewPoint.X;
                                arrayComparegorg = false;
                            }
                        }
                    }
                }
            }
            // cutPoint and originBeforeOrder freeze the clamped origin before the corner and
            // course shifts. cutPoint seeds the nested call, and originBeforeOrder bounds
            // FindPreviousEdgeRange.
            TSG.Point cutPoint = new TSG.Point();
            CopyPoint(origin, ref cutPoint);
            TSG.Point originBeforeOrder = new TSG.Point(origin);
            // With a corner option on, the course may run past the solid by the corner width. An
            // origin at the solid's maximum X then jumps to that extended end on the first call
            // and flags the corner-brick path. On the nested call it steps back from the solid
            // edge instead.
            if (leftRight)
            {
                if (structuresData.LeftTopCoComBox == 1)
                {
                    maximumLength = solid.MaximumPoint.X;
                    maximumLength += structuresData.CoTopLWidth;
                    if (Compare.EQ(origin.X, solid.MaximumPoint.X) || Compare.EQ(originX, solid.MaximumPoint.X))
                    {
                        if (Compare.ZR(CoPlusMove))
                        {
                            origin.X = maximumLength;
                            moveLeftOfLastAllowed = true;
                        }
                        else
                        {
                            // For example, solid maximum 6000, CoPlusMove 240 and mortar 10 give
                            // origin.X 5750.
                            origin.X = solid.MaximumPoint.X - CoPlusMove - mortarWidth;
                        }
                    }
                }
            }
            else if (structuresData.LeftBotCoComBox == 1)
            {
                maximumLength = solid.MaximumPoint.X;
                maximumLength += structuresData.CoBotLWidth;
                if (Compare.EQ(origin.X, solid.MaximumPoint.X) || Compare.EQ(originX, solid.MaximumPoint.X))
                {
                    if (Compare.ZR(CoPlusMove))
                    {
                        origin.X = maximumLength;
                        moveLeftOfLastAllowed = true;
                    }
                    else
                    {
                        origin.X = solid.MaximumPoint.X - CoPlusMove - mortarWidth;
                    }
                }
            }
            if (leftRight)
            {
                // minimumHight records the course Z before the mortar joint is added. It is
                // compared with baseHeight to detect the first course.
                double w_top = baseHeight;
                double minimumHight = origin.Z;
                int typeBrick1 = structuresData.BrickType1;
                bool part_top = true;
                double height_top = structuresData.UpperHeight;
                double mortarHeight1 = structuresData.MortarHeight1;
                // The top course sits one mortar joint above the origin.
                origin.Z += mortarHeight1;
                // temp1 is the fixed wall-face point. temp2 is the brick's right end, and temp3,
                // set below, is its left end.
                TSG.Point temp1 = new TSG.Point(origin.X, solid.MaximumPoint.Y, origin.Z);
                TSG.Point temp2 = new TSG.Point(origin.X, solid.MaximumPoint.Y, origin.Z);
                TSG.Point temp3 = null;
                CutPlane TopCut = null;
                // A non-zero wallSide builds the course on the solid's minimum Y face instead of
                // the maximum one.
                if (wallSide != 0)
                {
                    temp1.Y = solid.MinimumPoint.Y;
                    temp2.Y = temp1.Y;
                }
                // BrickCorner 1 always offsets the brick end by OffsetWallRight. Mode 2 applies
                // only a non-negative offset. Any other value also offsets the end and builds a
                // vertical cut plane.
                if (structuresData.BrickCorner == 1)
                {
                    temp2.X -= structuresData.OffsetWallRight;
                }
                else if (structuresData.BrickCorner == 2)
                {
                    if (Compare.GE(structuresData.OffsetWallRight, 0))
                    {
                        temp2.X -= structuresData.OffsetWallRight;
                    }
                }
                else
                {
                    temp2.X -= structuresData.OffsetWallRight;

                    // The plane passes through the wall-face point, runs horizontally toward the
                    // offset end, and points its second axis straight down, giving a vertical cut
                    // at the corner.
                    TopCut = new CutPlane();
                    TopCut.Plane = new Plane();
                    TopCut.Plane.Origin = new TSG.Point(temp1);
                    TopCut.Plane.AxisX = new Vector((temp2.X - temp1.X), (temp2.Y - temp1.Y), 0);
                    TopCut.Plane.AxisY = new Vector(0, 0, -1000);
                }
                // The default brick spans exactly one brickLength to the left of its right end.
                temp3 = new TSG.Point((temp2.X - brickLength), temp2.Y, temp2.Z);
                if (wallSide != 0)
                {
                    temp3.Y = temp1.Y;
                }
                double tempHeight_top = height_top;
                // Type 1 bricks. Inside the wall, the left end comes from the brick offset at this
                // height, and a zero offset counts as a full brick plus joint.
                if (typeBrick1 == 1)
                {
                    if (!topBottom)
                    {
                        origin.Z += height_top;
                        temp2.Z += height_top;
                        temp3.Z += height_top;
                    }
                    if (Compare.LT(origin.X, maximumLength))
                    {
                        TSG.Point temp = new TSG.Point(origin.X, origin.Y, temp2.Z);
                        double moveTemp = CalculateBrickOffset(temp, part, part_top);
                        if (Compare.EQ(moveTemp, 0))
                        {
                            moveTemp = brickLength + mortarWidth;
                        }
                        if (Compare.EQ(CoPlusMove, 0))
                        {
                            // When the position falls inside a joint, the step shrinks by the
                            // joint rest. For example, brick 240, mortar 10 and rest 5 give
                            // moveTemp 245, so temp3 = origin - 245 and temp2 = origin - 5.
                            if (HasEndJoint(temp, part, part_top, out double exceedLength))
                            {
                                moveTemp = (brickLength + mortarWidth) - exceedLength;
                            }
                            temp3.X = origin.X - moveTemp;
                            temp2.X = temp3.X + brickLength;
                        }
                    }
                    else
                    {
                        // At or beyond maximumLength, the right end is pulled back by the corner
                        // offset. A non-zero corner offset forces a full brick-plus-joint span for
                        // the left end.
                        double moveFromDb = ComputeCornerOffset(origin.X, part, part_top, origin);
                        TSG.Point temp = new TSG.Point(origin.X, origin.Y, temp3.Z);
                        double moveTemp = CalculateBrickOffset(temp, part, part_top);
                        if (Compare.NE(moveFromDb, 0))
                        {
                            moveTemp = brickLength + mortarWidth;
                        }


                        if (Compare.EQ(CoPlusMove, 0))
                        {
                            temp2.X = origin.X - moveFromDb;
                            temp3.X = temp2.X - moveTemp + mortarWidth;
                        }
                    }
                }
                else if (typeBrick1 == 2)
                {
                    // Type 2 matches type 1 at the ends, but the corner offset is computed up
                    // front. On the nested call the brick is realigned to exactly brickLength left
                    // of temp2.
                    if (!topBottom)
                    {
                        origin.Z += height_top;
                        temp2.Z += height_top;
                        temp3.Z += height_top;
                    }
                    double moveFromDb = ComputeCornerOffset(origin.X, part, part_top, origin);
                    if (Compare.LT(origin.X, maximumLength))
                    {
                        double moveCornerStart = CalculateBrickOffset(origin, part, part_top);
                        if (Compare.EQ(CoPlusMove, 0))
                        {
                            TSG.Point temp = new TSG.Point(origin.X, origin.Y, temp2.Z);
                            if (HasEndJoint(temp, part, part_top, out double startMiterMove))
                            {
                                moveCornerStart = brickLength + startMiterMove;
                            }
                            temp3.X = origin.X - moveCornerStart;
                            temp2.X = temp3.X + brickLength;
                        }
                    }
                    else
                    {
                        TSG.Point temp = new TSG.Point(origin.X, origin.Y, temp3.Z);
                        double startMove = CalculateBrickOffset(temp, part, part_top);
                        if (Compare.NE(moveFromDb,0))
                        {
                            startMove = brickLength + mortarWidth;
                        }
                        if (Compare.EQ(CoPlusMove, 0) && !moveLeftOfLastAllowed)
                        {
                            temp2.X = origin.X - moveFromDb;
                            temp3.X = temp2.X - startMove + mortarWidth;
                        }
                    }
                    if (Compare.NE(CoPlusMove, 0))
                    {
                        temp3.X = temp2.X - brickLength;
                    }
                }
                else if (typeBrick1 == 3)
                {
                    // Type 3 repeats the type 2 placement without the final realignment for a
                    // non-zero CoPlusMove.
                    if (!topBottom)
                    {
                        origin.Z += height_top;
                        temp2.Z += height_top;
                        temp3.Z += height_top;
                    }
                    double moveFromDb = ComputeCornerOffset(origin.X, part, part_top, origin);
                    if (Compare.LT(origin.X, maximumLength))
                    {
                        double moveCornerStart = CalculateBrickOffset(origin, part, part_top);
                        if (Compare.EQ(CoPlusMove, 0))
                        {
                            TSG.Point temp = new TSG.Point(origin.X, origin.Y, temp2.Z);
                            if (HasEndJoint(temp, part, part_top, out double startMiterMove))
                            {
                                moveCornerStart = brickLength + startMiterMove;
                            }
                            temp3.X = origin.X - moveCornerStart;
                            temp2.X = temp3.X + brickLength;
                        }
                    }
                    else
                    {
                        TSG.Point temp = new TSG.Point(origin.X, origin.Y, temp3.Z);
                        double startMove = CalculateBrickOffset(temp, part, part_top);
                        if (Compare.NE(moveFromDb,0))
                        {
                            startMove = mortarWidth + brickLength;
                        }
                        if (Compare.EQ(CoPlusMove, 0) && !moveLeftOfLastAllowed)
                        {
                            temp2.X = origin.X - moveFromDb;
                            temp3.X = temp2.X - startMove + mortarWidth;
                        }
                    }
                }

                // On the first course, the brick is skipped when a type 1 brick already starts or
                // ends at the same X one UpperHeight higher.
                if (Compare.EQ(minimumHight, w_top))
                {
                    foreach (var item in BrickListType1)
                    {
                        if ((Compare.EQ(item.StartPoint.X, temp2.X) &&
                            Compare.EQ(item.StartPoint.Z, temp2.Z + structuresData.UpperHeight)) ||
                            (Compare.EQ(item.EndPoint.X, temp3.X) &&
                            Compare.EQ(item.EndPoint.Z, temp3.Z + structuresData.UpperHeight)))
                        {
                            return;
                        }
                    }
                }

                // A vertical segment from temp2 up by one brick height is intersected with the
                // solid. A hit trims the brick to the distance from temp2 to the first
                // intersection, so the brick stops at a sloped or lower top edge.
                ArrayList IntersectPoints = solid.Intersect(temp2, new TSG.Point(temp2.X, temp2.Y, (temp2.Z + tempHeight_top)));
                if (IntersectPoints != null && IntersectPoints.Count > 0)
                {
                    TSG.Point pt_ = IntersectPoints[0] as TSG.Point;
                    tempHeight_top = Math.Abs(pt_.Z - temp2.Z);
                }
                // Without topBottom, the trimmed height is discarded and the full course height is
                // used.
                if (!topBottom)
                {
                    tempHeight_top = height_top;
                }
                // The normal path applies when the brick runs left of its right end and no corner
                // brick is pending.
                if (Compare.LE(temp3.X,temp2.X) && !moveLeftOfLastAllowed)
                {
                    // Given the outer test, this holds only when both ends coincide with cutPoint.
                    // For example, with cut 1000, both ends at 1000, mortar 10 and brick 240,
                    // temp3 becomes 990 and temp2 becomes 750.
                    if (Compare.EQ(temp2.X,cutPoint.X) && Compare.GE(temp3.X,temp2.X))
                    {
                        double updateValue = mortarWidth - (temp3.X - cutPoint.X);
                        temp3.X = cutPoint.X - updateValue;
                        temp2.X = temp3.X - brickLength;
                    }
                    FindPreviousEdgeRange(part_top, ref temp2, ref temp3, originBeforeOrder, tempHeight_top, AxisDirection.Top, mortarWidth);
                    AddBeam(ref Bricks, CreateBrick(temp2, temp3, origin, TopCut, TSM.Position.DepthEnum.FRONT, part_top, tempHeight_top, part, true, arrayComparegorg, CoPlusMove, null));
                }
                else if(moveLeftOfLastAllowed)
                {
                    // Corner path. The copies keep the span from before FindPreviousEdgeRange
                    // narrows it. The narrowed length and the distance to the original origin are
                    // passed to CreateCorBrick, with maximumLength as the extended end.
                    cutPoint.X = originX;
                    TSG.Point temp2_ = new TSG.Point(temp2);
                    TSG.Point temp3_ = new TSG.Point(temp3);
                    FindPreviousEdgeRange(part_top, ref temp2, ref temp3, originBeforeOrder, tempHeight_top, AxisDirection.Top, mortarWidth);
                    CreateCorBrick(Math.Abs(temp3.X - temp2.X), Math.Abs(originBeforeOrder.X - temp2.X), temp2_, temp3_, cutPoint, TopCut, TSM.Position.DepthEnum.FRONT, part_top, tempHeight_top, part, topBottom, ResourceStringLoader.LookUpString(21459), temp2_.Z, maximumLength);
                    // Restores the pre-corner X so that cutPoint and origin agree again for the
                    // nested call.
                    origin.X = originX;
                    // Moves temp3 off cutPoint by 0.1, so the not-equal test below still triggers
                    // the nested call after a corner brick.
                    if (Compare.EQ(cutPoint.X, temp3.X))
                    {
                        temp3.X += 0.1;
                    }
                }
                // Only the outer call continues. The gap between cutPoint and the brick's left end
                // becomes CoPlusMove, so the nested call starts one gap plus one joint further
                // left.
                if (Compare.ZR(CoPlusMove) &&  Compare.NE(cutPoint.X, temp3.X))
                {
                    TSG.Point pointNew = new TSG.Point();
                    CopyPoint(cutPoint, ref pointNew);
                    PlaceBrickCourse(pointNew, part, topBottom, leftRight, possiblePointSecondary, connecterPointList, cutPoint.X - temp3.X);
                }
            }
            else
            {
                ArrayList arrayNotCornerList = new ArrayList();
                ArrayList arrayListMiddleCorner = new ArrayList();
                bool part_top = false;
                int typeBrick = structuresData.BrickType2;
                double height_bottom = structuresData.BottomHeight;
                double mortarHight2 = structuresData.MortarHeight2;

                // Key 4 of the first dictionary must exist, and index 1 must exist, because a
                // missing key yields null and ArrayList.AddRange throws on null.
                possiblePointSecondary[0].TryGetValue(4, out arrayNotCornerList);
                arrayListMiddleCorner.AddRange(arrayNotCornerList);
                // With more than one dictionary, keys 4 and 3 of every non-null entry are added.
                // The first entry's key 4 points are therefore collected twice, which only repeats
                // the skip test.
                if (possiblePointSecondary.Length > 1)
                {
                    foreach (var item in possiblePointSecondary)
                    {
                        if (item != null)
                        {
                            ArrayList tempArray = new ArrayList();
                            item.TryGetValue(4, out tempArray);
                            arrayListMiddleCorner.AddRange(tempArray);

                            item.TryGetValue(3, out tempArray);
                            arrayListMiddleCorner.AddRange(tempArray);
                        }
                    }
                }
                Dictionary<int, ArrayList> possiblePointSecondaryTemp = possiblePointSecondary[1];
                ArrayList arrayKeyline = null;
                bool arrayCompareb = true;
                bool HasPoints = false;
                if (possiblePointSecondaryTemp != null)
                {
                    HasPoints = possiblePointSecondaryTemp.TryGetValue(3, out arrayKeyline);
                }
                // For brick types other than 1, an origin inside a key-line point's band (from its
                // Z up to BottomHeight above it) turns off the skip test below.
                if (HasPoints && arrayKeyline.Count > 0 && typeBrick != 1)
                {
                    foreach (TSG.Point pt in arrayKeyline)
                    {
                        if (Compare.EQ(origin.X, pt.X) && Compare.GE(origin.Z, pt.Z) &&
                            Compare.LE(origin.Z, pt.Z + structuresData.BottomHeight))
                        {
                            arrayCompareb = false;
                            break;
                        }
                    }
                }
                // An origin inside any collected corner point's vertical band already has a brick,
                // so nothing is placed.
                if (arrayCompareb)
                {
                    foreach (TSG.Point point in arrayListMiddleCorner)
                    {
                        if (Compare.EQ(origin.X, point.X) && Compare.GE(origin.Z, point.Z) &&
                            Compare.LE(origin.Z, (point.Z + structuresData.BottomHeight)))
                        {
                            return;
                        }
                    }
                }
                TSG.Point temp1 = new TSG.Point(origin.X, solid.MaximumPoint.Y, origin.Z);
                TSG.Point temp2 = new TSG.Point(origin.X, solid.MaximumPoint.Y, origin.Z);
                TSG.Point temp3 = null;
                CutPlane BottomCut = null;
                if (wallSide != 0)
                {
                    temp1.Y = solid.MinimumPoint.Y;
                    temp2.Y = temp1.Y;
                }
                if (structuresData.BrickCorner == 1)
                {
                    temp2.X -= structuresData.OffsetWallRight;
                }
                else if (structuresData.BrickCorner == 2)
                {
                    if (Compare.GE(structuresData.OffsetWallRight, 0))
                    {
                        temp2.X -= structuresData.OffsetWallRight;
                    }
                }
                else
                {
                    temp2.X -= structuresData.OffsetWallRight;
                    BottomCut = new CutPlane();
                    BottomCut.Plane = new Plane();
                    BottomCut.Plane.Origin = new TSG.Point(temp1);
                    BottomCut.Plane.AxisX = new Vector(temp2.X - temp1.X, temp2.Y - temp1.Y, 0);
                    BottomCut.Plane.AxisY = new Vector(0, 0, -1000);
                }
                temp3 = new TSG.Point(temp2.X - brickLength, temp2.Y, temp2.Z);
                if (wallSide != 0)
                {
                    temp3.Y = temp1.Y;
                }
                double actHeight = height_bottom;

                // AdjustLowestCourse may change origin, temp2 and temp3 before the type branches
                // apply their own Z shifts.
                AdjustLowestCourse(ref origin, ref temp2, ref temp3, height_bottom, mortarHight2);

                if (typeBrick == 1)
                {
                    // Without topBottom, the whole bottom course drops by one brick height plus
                    // one joint.
                    if (!topBottom)
                    {
                        origin.Z = origin.Z - (height_bottom + mortarHight2);
                        temp2.Z = temp2.Z - (height_bottom + mortarHight2);
                        temp3.Z = temp3.Z - (height_bottom + mortarHight2);
                    }
                    // Type 1 uses the same offset and end-joint placement as the top course's type
                    // 1, with the bottom dimensions.
                    if (Compare.LT(origin.X, maximumLength))
                    {
                        TSG.Point temp = new TSG.Point(origin.X, origin.Y, temp2.Z);
                        double moveFromDb = CalculateBrickOffset(temp, part, part_top);
                        if (Compare.EQ(moveFromDb, 0))
                        {
                            moveFromDb = brickLength + mortarWidth;
                        }
                        if (Compare.EQ(CoPlusMove, 0))
                        {
                            if (HasEndJoint(temp, part, part_top, out double judge))
                            {
                                moveFromDb = (brickLength + mortarWidth) - judge;
                            }
                            temp3.X = origin.X - moveFromDb;
                            temp2.X = temp3.X + brickLength;
                        }
                    }
                    else
                    {
                        double moveFromDb = ComputeCornerOffset(origin.X, part, part_top, origin);
                        TSG.Point temp = new TSG.Point(origin.X, origin.Y, temp3.Z);
                        double moveStart = CalculateBrickOffset(temp, part, part_top);
                        if (Compare.NE(moveFromDb, 0))
                        {
                            moveStart = brickLength + mortarWidth;
                        }
                        if (Compare.EQ(CoPlusMove, 0))
                        {
                            temp2.X = origin.X - moveFromDb;
                            temp3.X = temp2.X - moveStart + mortarWidth;
                        }
                    }
                    // Above the wall bottom, the brick height is reduced by the course offset at
                    // that Z. For example, height 65 and offset 15 give actHeight 50.
                    if (Compare.GT(origin.Z, wallLimits.MinimumHeight))
                    {
                        double checkMiddle = GetCourseOffset(origin.Z, part, part_top);
                        actHeight = height_bottom - checkMiddle;
                    }
                }
                else if (typeBrick == 2)
                {
                    if (!topBottom)
                    {
                        origin.Z = origin.Z - (height_bottom + mortarHight2);
                        temp2.Z = temp2.Z - (height_bottom + mortarHight2);
                        temp3.Z = temp3.Z - (height_bottom + mortarHight2);
                    }
                    if (Compare.GT(origin.Z, wallLimits.MinimumHeight))
                    {
                        double checkMiddle = GetCourseOffset(origin.Z, part, part_top);
                        actHeight = height_bottom - checkMiddle;
                    }
                    // Types 2 and 3 measure the corner offset at temp3 rather than at origin.
                    double moveFromDb = ComputeCornerOffset(origin.X, part, part_top, temp3);
                    // This test uses wallLimits.MaximumLength rather than maximumLength, so a
                    // corner extension does not move this split.
                    if (Compare.LT(origin.X, wallLimits.MaximumLength))
                    {
                        TSG.Point temp = new TSG.Point(origin.X, origin.Y, temp3.Z);
                        double moveTemp = CalculateBrickOffset(temp, part, part_top);
                        if (Compare.EQ(CoPlusMove, 0))
                        {
                            if (HasEndJoint(temp, part, part_top, out double moveFromMiter))
                            {
                                moveTemp = brickLength + mortarWidth - moveFromMiter;
                            }
                            temp3.X = origin.X - moveTemp;
                            temp2.X = temp3.X + brickLength;
                        }
                    }
                    else
                    {
                        TSG.Point temp = new TSG.Point(origin.X, origin.Y, temp3.Z);
                        double moveFromGetMiddel = CalculateBrickOffset(temp, part, part_top);
                        if (Compare.NE(moveFromDb,0))
                        {
                            moveFromGetMiddel = brickLength + mortarWidth;
                        }
                        if (Compare.EQ(CoPlusMove, 0) && !moveLeftOfLastAllowed)
                        {
                            temp2.X = origin.X - moveFromDb;
                            temp3.X = temp2.X - moveFromGetMiddel + mortarWidth;
                        }
                    }
                }
                else if (typeBrick == 3)
                {
                    if (!topBottom)
                    {
                        origin.Z = origin.Z - (height_bottom + mortarHight2);
                        temp2.Z = temp2.Z - (height_bottom + mortarHight2);
                        temp3.Z = temp3.Z - (height_bottom + mortarHight2);
                    }
                    double moveFromDb = ComputeCornerOffset(origin.X, part, part_top, temp3);
                    if (Compare.LT(origin.X, wallLimits.MaximumLength))
                    {
                        TSG.Point startPointForMove = new TSG.Point(origin.X, origin.Y, temp3.Z);
                        double startMove = CalculateBrickOffset(startPointForMove, part, part_top);
                        if (Compare.EQ(CoPlusMove, 0))
                        {
                            if (HasEndJoint(startPointForMove, part, part_top, out double moveFromMiter))
                            {
                                startMove = brickLength + mortarWidth - moveFromMiter;
                            }
                            temp3.X = origin.X - startMove;
                            temp2.X = temp3.X + brickLength;
                        }
                    }
                    else
                    {
                        TSG.Point temp = new TSG.Point(origin.X, origin.Y, temp3.Z);
                        double moveFromGetMiddel = CalculateBrickOffset(temp, part, part_top);
                        if (Compare.NE(moveFromDb,0))
                        {
                            moveFromGetMiddel = brickLength + mortarWidth;
                        }
                        if (Compare.EQ(CoPlusMove, 0) && !moveLeftOfLastAllowed)
                        {
                            temp2.X = origin.X - moveFromDb;
                            temp3.X = temp2.X - moveFromGetMiddel + mortarWidth;
                        }
                    }
                    if (Compare.GT(origin.Z, wallLimits.MinimumHeight))
                    {
                        double checkMiddle = GetCourseOffset(origin.Z, part, part_top);
                        actHeight = height_bottom - checkMiddle;
                    }
                    // With a corner offset, a span longer than one brick is cut back to
                    // brickLength from temp2. Otherwise, when temp3.X is at most -mortarWidth/2,
                    // temp3 moves right by one brick plus half a joint.
                    if (Compare.NZ(moveFromDb) && Compare.GT(temp2.X - temp3.X, brickLength))
                    {
                        temp3.X = temp2.X - brickLength;
                    }
                    else if (Compare.GT(temp2.X - temp3.X, brickLength) && Compare.GE(brickLength,temp3.X + brickLength + (mortarWidth / 2)))
                    {
                        temp3.X = temp3.X + brickLength + mortarWidth / 2;
                    }
                    // On the nested call, the brick is forced to exactly brickLength left of its
                    // right end.
                    if (Compare.NZ(CoPlusMove))
                    {
                        temp3.X = temp2.X - brickLength;
                    }
                }

                // ArrayList.IndexOf finds origin by Equals. Only a match after the first entry
                // applies, and then the previous connector's X is the lowest allowed left end.
                int pos = connecterPointList.IndexOf(origin);
                if (pos > 0)
                {
                    TSG.Point point_ = connecterPointList[pos - 1] as TSG.Point;
                    if (Compare.LT(temp3.X, point_.X))
                    {
                        temp3.X = point_.X;
                    }
                }

                // A brick already spanning the same X range means this position is done.
                foreach (Beam beam in Bricks)
                {
                    if (beam != null)
                    {
                        if (Compare.EQ(beam.StartPoint.X, temp3.X) && Compare.EQ(beam.EndPoint.X, temp2.X))
                        {
                            return;
                        }
                    }
                }

                // Without topBottom, the removed height shifts the brick up and the full height is
                // restored. For example, height 65 and actHeight 50 raise Z by 15.
                if (!topBottom)
                {
                    double tempHeight_bottom = height_bottom - actHeight;
                    actHeight = height_bottom;
                    temp2.Z += tempHeight_bottom;
                    temp3.Z += tempHeight_bottom;
                }
                // The bottom course uses the same collapse-to-cutPoint step as the top course,
                // with BEHIND depth instead of FRONT.
                if (!moveLeftOfLastAllowed)
                {
                    if (Compare.EQ(temp2.X,cutPoint.X) && Compare.GE(temp3.X,temp2.X))
                    {
                        double mortarWith = mortarWidth - (temp3.X - cutPoint.X);
                        temp3.X = cutPoint.X - mortarWith;
                        temp2.X = temp3.X - brickLength;
                    }
                    FindPreviousEdgeRange(part_top, ref temp2, ref temp3, originBeforeOrder, actHeight, AxisDirection.Bottom, mortarWidth);
                    AddBeam(ref Bricks, CreateBrick(temp2, temp3, origin, BottomCut, TSM.Position.DepthEnum.BEHIND, part_top, actHeight, part, true, arrayComparegorg, CoPlusMove, null));
                }
                else
                {
                    // Corner path for the bottom course. CreateCorBrick receives the pre-narrowed
                    // copies and the extended end, and origin.X is restored afterwards.
                    cutPoint.X = originX;
                    TSG.Point tempPoint2 = new TSG.Point(temp2);
                    TSG.Point tempPoint3 = new TSG.Point(temp3);
                    FindPreviousEdgeRange(part_top, ref temp2, ref temp3, originBeforeOrder, actHeight, AxisDirection.Bottom, mortarWidth);
                    CreateCorBrick(Math.Abs(temp3.X - temp2.X), Math.Abs(originBeforeOrder.X - temp2.X), tempPoint2, tempPoint3, cutPoint, BottomCut, TSM.Position.DepthEnum.BEHIND, part_top, actHeight, part, true, ResourceStringLoader.LookUpString(21459), tempPoint2.Z, maximumLength);
                    origin.X = originX;
                    if (Compare.EQ(cutPoint.X, temp3.X))
                    {
                        temp3.X += 0.1;
                    }
                }
                
                // As in the top course, the leftover gap starts the single nested call.
                if (Compare.ZR(CoPlusMove) && Compare.NE(cutPoint.X,temp3.X))
                {
                    TSG.Point pointNew = new TSG.Point();
                    CopyPoint(cutPoint, ref pointNew);
                    PlaceBrickCourse(pointNew, part, topBottom, leftRight, possiblePointSecondary, connecterPointList, cutPoint.X - temp3.X);
                }
            }

        }
        /// <summary>
        /// Reports whether origin's X falls inside a mortar joint when the wall is measured from
        /// its maximum end in steps of brick plus joint. jointRest returns the remainder in every
        /// case. type1 selects the top dimensions, otherwise the bottom ones.
        /// </summary>
        internal bool HasEndJoint(TSG.Point origin, Part part, bool type1, out double jointRest)
        {
            double originX = origin.X;
            double remainingLength = 0;
            double rest = 0;
            double correctedPartLength = 0;
            double mortarWidth = 0;
            double brickLength = 0;
            double partLength = 0;
            bool isJoint = false;
            if (type1)
            {
                mortarWidth = structuresData.MortarWidth1;
                brickLength = structuresData.UpperLength;
                partLength = structuresData.BrickPartLength1;
                // Outside a mortar layer, the partial-brick length is corrected by half a brick
                // and half a joint. If that goes negative, those halves are added instead. For
                // example, brick 240, mortar 10 and part 60 give 185.
                if (!IsMortarLayer(origin, part, type1))
                {
                    correctedPartLength = partLength - brickLength / 2 - mortarWidth / 2;
                    if (Compare.LT(correctedPartLength, 0))
                    {
                        correctedPartLength = brickLength / 2 + partLength + mortarWidth / 2;
                    }
                    partLength = correctedPartLength;
                }
                // With the top corner option, the outer left allowance extends the measured
                // length.
                remainingLength = wallLimits.MaximumLength - originX - partLength;
                if (structuresData.LeftTopCoComBox == 1)
                {
                    remainingLength += structuresData.OutVerMALeft;
                }
                // For example, wall end 5000, origin 2495, part 0, brick 240 and mortar 10 give
                // remaining 2505 and rest 5, which is below 10 and so counts as a joint. A
                // negative remaining yields a negative rest, which is never a joint.
                rest = remainingLength % (brickLength + mortarWidth);
                if (Compare.GE(rest, 0) && Compare.LT(rest, mortarWidth))
                {
                    isJoint = true;
                }
            }
            else
            {
                mortarWidth = structuresData.MortarWidth2;
                brickLength = structuresData.BottomLength;
                partLength = structuresData.BrickPartLength2;
                if (!IsMortarLayer(origin, part, type1))
                {
                    correctedPartLength = partLength - brickLength / 2 - mortarWidth / 2;
                    if (Compare.LT(correctedPartLength, 0))
                    {
                        correctedPartLength = brickLength / 2 + partLength + mortarWidth / 2;
                    }
                    partLength = correctedPartLength;
                }
                remainingLength = wallLimits.MaximumLength - originX - partLength;
                if (structuresData.LeftBotCoComBox == 1)
                {
                    remainingLength += structuresData.OutVerMALeft;
                }
                // Only the bottom course rounds to two decimals before the modulo, which removes
                // floating-point noise from the remainder.
                remainingLength = Math.Round(remainingLength, 2);
                rest = remainingLength % (brickLength + mortarWidth);
                if (Compare.GE(rest, 0) && rest < mortarWidth)
                {
                    isJoint = true;
                }
            }
            jointRest = rest;
            return isJoint;
        }
        /// <summary>
        /// Appends the beam to Bricks when CreateBrick returned one. A null result is ignored.
        /// </summary>
        private void AddBeam(ref List<Beam> toList, Beam beam)
        {
            if (beam != null)
            {
                Bricks.Add(beam);
            }
        }
        /// <summary>
        /// Builds surface treatments for the part from an outline derived from exceedList. Returns
        /// null for a null or empty list, and otherwise a list of SurfaceTreatment, which can be
        /// empty.
        /// </summary>
        private ArrayList GetSurfaceTreatments(Part part, ArrayList exceedList, bool type1)
        {
            if (exceedList == null || exceedList.Count <= 0)
            {
                return null;
            }
            Solid solid = part.GetSolid();
            ArrayList returnList = new ArrayList();
            double maximumHeight;
            ArrayList tempPointBigger;
            // BuildWallOutline supplies the outline points and a maximum height. For the top
            // course, that height is replaced just below.
            BuildWallOutline(exceedList, type1, solid, out maximumHeight, out tempPointBigger);
            bool handleNumber2 = false;
            bool handleNumber3 = false;
            if (type1)
            {
                // The top course caps the height at the lower of the wall limit and the solid's
                // top. When this lies below the solid's top, the outline points are flattened in
                // place down to it.
                maximumHeight = wallLimits.MaximumHeight;
                if (Compare.GT(wallLimits.MaximumHeight, solid.MaximumPoint.Z))
                {
                    maximumHeight = solid.MaximumPoint.Z;
                }
                if (Compare.NE(maximumHeight, solid.MaximumPoint.Z))
                {
                    foreach (TSG.Point point in tempPointBigger)
                    {
                        if (Compare.GE(point.Z, maximumHeight))
                        {
                            point.Z = maximumHeight;
                        }
                    }
                }
            }
            ArrayList tempPointList = new ArrayList();
            SimplifyContour(tempPointBigger);
            // Points accumulate in order. A point at maximum height opens a run when none is open.
            // A later top-height point, other than the one directly after the opener, closes the
            // run, turns it into a treatment and clears the list. Points left after the last close
            // form no treatment of their own.
            foreach (TSG.Point point in tempPointBigger)
            {
                if (Compare.EQ(point.Z, maximumHeight) && !handleNumber2)
                {
                    tempPointList.Add(point);
                    handleNumber2 = true;
                    handleNumber3 = true;
                }
                else if (Compare.EQ(point.Z, maximumHeight) && handleNumber2 != false && !handleNumber3)
                {
                    tempPointList.Add(point);
                    handleNumber2 = false;
                    SurfaceTreatment tempPoints = CreateBrickTreatment(part, tempPointList, type1);
                    if (tempPoints != null)
                    {
                        returnList.Add(tempPoints);
                    }
                    tempPointList.Clear();
                }
                else
                {
                    tempPointList.Add(point);
                    handleNumber3 = false;
                }
            }
            // When no run closed, the whole simplified contour becomes a single treatment.
            if (returnList.Count == 0)
            {
                SurfaceTreatment wholeTreatment = CreateBrickTreatment(part, tempPointBigger, type1);
                if (wholeTreatment != null)
                {
                    returnList.Add(wholeTreatment);
                }
            }
            return returnList;
        }
        #endregion
    }
}
