/*
 * Lays brick rows along a wall part. For each start point it picks the upper course (at or above
 * baseHeight) or the lower one, clamps and remaps the point onto the shared wallLimits and their
 * substitute points, aligns the brick's start and end in height and to the wall edges, and places
 * it with CreateBrick or CreateCorBrick. LayBrickRow handles ordinary rows. LayCornerBrickRow
 * handles rows that may start at the solid's minimum X, using SetCutFlags and the corner settings,
 * and calls TrySnapToSolid to pull the first segment onto the wall solid. Both row methods change
 * the points of the list they are given, and for each point they call themselves once with a
 * single-point list to lay the following brick. IntersectsSolid and IsPointInWallBounds are probe
 * helpers that read the wall solid and wallLimits.
 */
using System;
using System.Collections;
using Tekla.Structures;
using Tekla.Structures.Plugins;
using Tekla.Structures.Model;
using pelnovel;
using TS = Tekla.Structures.Model;
using T3D = Tekla.Structures.Geometry3d;

namespace TelbeTec
{
    public partial class ModelPlugin : PluginBase
    {
        #region Segment vom Punkt nach unten
        // Prüft an beiden Segmentpunkten (und um theMove versetzt), ob eine Linie quer durch die Wand das Bauteil schneidet
        private bool IntersectsSolid(T3D.Point point2, T3D.Point point3,
            TS.Position.DepthEnum depthEnum, 
            Part theWall, double theMove)
        {
            // Each probe line uses the solid's bounding box in Y. It runs from one unit beyond the
            // maximum Y to one unit beyond the minimum Y, so it crosses the whole wall thickness
            // at the given X and Z.
            Solid solid = theWall.GetSolid();

            // The second pair of probes is shifted in Z by theMove, downwards when the depth is
            // BEHIND. For example, theMove 250 with BEHIND probes at Z - 250, and otherwise at Z +
            // 250.
            double num1 = theMove;

            if (depthEnum == TS.Position.DepthEnum.BEHIND)
                num1 *= -1;

            // One intersector, built on the plugin's model field, serves all four probes. Only the
            // count of each returned collection is used.
            var lineIntersect = new Intersect.LineSolidIntersect(model);

            var iCount = lineIntersect.LineIntersect(
                    theWall,
                    new T3D.Point(point2.X, solid.MaximumPoint.Y + 1, point2.Z),
                    new T3D.Point(point2.X, solid.MinimumPoint.Y - 1, point2.Z),
                    Solid.SolidCreationTypeEnum.FITTED)
                .Count;

            if (iCount > 0) //There are intersected parts
            {
                return true;
            }

            iCount = lineIntersect.LineIntersect(
                theWall,
                new T3D.Point(point3.X, solid.MaximumPoint.Y + 1, point3.Z),
                new T3D.Point(point3.X, solid.MinimumPoint.Y - 1, point3.Z),
                Solid.SolidCreationTypeEnum.FITTED).Count;

            if (iCount > 0) //There are intersected parts
            {
                return true;
            }

            //second layer
            iCount = lineIntersect.LineIntersect(
                    theWall,
                    new T3D.Point(point2.X, (solid).MaximumPoint.Y + 1, point2.Z + num1),
                    new T3D.Point(point2.X, solid.MinimumPoint.Y - 1, point2.Z + num1),
                    Solid.SolidCreationTypeEnum.FITTED)
                .Count;

            if (iCount > 0)
                return true;

            iCount = lineIntersect.LineIntersect(
                    theWall,
                    new T3D.Point(point3.X, (solid).MaximumPoint.Y + 1, point3.Z + num1),
                    new T3D.Point(point3.X, solid.MinimumPoint.Y - 1, point3.Z + num1),
                    Solid.SolidCreationTypeEnum.FITTED)
                .Count;

            if (iCount > 0)
                return true;

            // Reached only when all four lines missed: point2 and point3 at their own height, then
            // both at the shifted height, tried in that order.
            return false;
        }
        #endregion

        #region Segment vom Punkt zum MaxLenght
        // Passt das Segment an den Wandkörper an
        // liefert true, wenn der Brick erstellt werden soll
        private bool TrySnapToSolid(Part theWall,
            T3D.Point middlePoint,
            T3D.Point firstPoint,
            bool good,
            double heightz,
            bool inverted,
            T3D.Point point4)
        {
            //Index der PointList
            int indexOfPoint = outlinePoints.IndexOf(point4);

            // point4 is looked up in the shared outlinePoints list, with the previous index
            // wrapping to the last vertex. If the edge to the next vertex or from the previous one
            // changes both X and Z, the segment is accepted as it is, without snapping. Example:
            // vertex (0,0) followed by (100,50) differs in both coordinates, so true is returned.
            if (indexOfPoint >= 0 && outlinePoints != null && outlinePoints.Count > 0)
            {
                //Punkt vor der Steg
                int index = indexOfPoint - 1 < 0 ? outlinePoints.Count - 1 : indexOfPoint - 1;

                // && binds tighter than ||, so this reads as (sloped edge to next) or (sloped edge
                // from previous). A vertex whose edges on both sides are purely horizontal or
                // vertical falls through to the solid checks.
                if (Compare.NE((outlinePoints[indexOfPoint] as T3D.Point).X,
                        (outlinePoints[(indexOfPoint + 1) % outlinePoints.Count] as T3D.Point).X) &&
                    Compare.NE((outlinePoints[indexOfPoint] as T3D.Point).Z,
                        (outlinePoints[(indexOfPoint + 1) % outlinePoints.Count] as T3D.Point).Z) ||
                    Compare.NE((outlinePoints[indexOfPoint] as T3D.Point).X,
                        (outlinePoints[index] as T3D.Point).X) &&
                    Compare.NE((outlinePoints[indexOfPoint] as T3D.Point).Z,
                        (outlinePoints[index] as T3D.Point).Z))
                {
                    return true;
                }
            }

            Solid solid = theWall.GetSolid();

            var lineIntersect = new Intersect.LineSolidIntersect(model);
            // A line across the wall thickness at middlePoint. If it hits the wall, the end
            // already lies on the solid, so good is returned unchanged and no point is moved.
            var iCount = lineIntersect.LineIntersect(
                    theWall,
                    new T3D.Point(middlePoint.X, solid.MaximumPoint.Y + 1, middlePoint.Z),
                    new T3D.Point(middlePoint.X, solid.MinimumPoint.Y - 1, middlePoint.Z),
                    Solid.SolidCreationTypeEnum.FITTED)
                .Count;

            if (iCount != 0) //There are intersected parts
                return good;

            // Otherwise the segment from firstPoint to middlePoint is intersected with the solid,
            // and the caller's points are moved onto the hits in place. With one hit only
            // firstPoint moves; with two, firstPoint takes the first hit and middlePoint the
            // second.
            ArrayList intersections = solid.Intersect(firstPoint, middlePoint);

            if (intersections.Count == 1)
            {
                firstPoint.X = (intersections[0] as T3D.Point).X;
                return good;
            }

            if (intersections.Count == 2)
            {
                firstPoint.X = (intersections[0] as T3D.Point).X;
                middlePoint.X = (intersections[1] as T3D.Point).X;
                return good;
            }

            if (intersections.Count > 2)
            {
                // With more than two hits, firstPoint takes the second-to-last hit for an even
                // count and the last hit for an odd count. For example, four hits use the third
                // and five use the fifth. In every case only X changes.
                if (intersections.Count % 2 == 0)
                    firstPoint.X = (intersections[intersections.Count - 2] as T3D.Point).X;
                else
                    firstPoint.X = (intersections[intersections.Count - 1] as T3D.Point).X;
                return good;
            }

            // The segment missed the solid, so the brick is rejected unless one of the checks
            // below sets good back to true.
            good = false;

            // eine Ziegelhöhe versetzt erneut prüfen
            double num1 = -heightz;
            // The retry segment is one brick height lower, or higher when inverted. For example,
            // heightz 249 with inverted false gives Z - 249.
            if (inverted)
                num1 *= -1;

            T3D.Point lowerFirstPoint = new T3D.Point(firstPoint.X, firstPoint.Y, firstPoint.Z + num1);
            T3D.Point lowerMiddlePoint = new T3D.Point(middlePoint.X, middlePoint.Y, middlePoint.Z + num1);

            intersections = solid.Intersect(lowerFirstPoint, lowerMiddlePoint);

            // Nothing at the shifted height either: keep the brick only if middlePoint lies
            // outside the solid but inside the wall limits.
            if (intersections.Count <= 0)
            {
                good = IsPointInWallBounds(solid, middlePoint, good);
                return good;
            }

            // Only the first hit of the shifted segment is compared below.
            T3D.Point hitPoint = intersections[0] as T3D.Point;

            // This case is a segment ending at the solid's right edge, which is also the wall's
            // maximum length, whose lowered hit lies away from firstPoint. The brick is kept if
            // the shifted start lies above the second minimum height's new point.
            if (Compare.EQ(middlePoint.X, solid.MaximumPoint.X) &&
                Compare.EQ(middlePoint.X, wallLimits.MaximumLength) &&
                Compare.NE(firstPoint.X, hitPoint.X))
            {
                if (wallLimits.SecondMinimumHeightStruct.Origin != null &&
                    wallLimits.SecondMinimumHeightStruct.NewPoint != null)
                {
                    if (Compare.GT(lowerFirstPoint.Z, wallLimits.SecondMinimumHeightStruct.NewPoint.Z))
                        good = true;
                }
            }

            // For a hit at an X matching neither end point, a set second minimum height keeps the
            // brick above its new point and otherwise falls back to the bounds test. Without that
            // setting, good keeps its value, which the block above may already have made true. A
            // hit at either end's X leaves the decision to the bounds test alone.
            if (Compare.NE(middlePoint.X, hitPoint.X) && Compare.NE(firstPoint.X, hitPoint.X))
            {
                if (wallLimits.SecondMinimumHeightStruct.Origin != null &&
                    wallLimits.SecondMinimumHeightStruct.NewPoint != null)
                {
                    if (Compare.GT(lowerFirstPoint.Z, wallLimits.SecondMinimumHeightStruct.NewPoint.Z))
                        good = true;
                    else
                        good = IsPointInWallBounds(solid, middlePoint, good);
                }
            }
            else
            {
                good = IsPointInWallBounds(solid, middlePoint, good);
            }

            return good;
        }

        // Liegt der Punkt außerhalb des Wandkörpers, aber noch innerhalb der Wandgrenzen
        private bool IsPointInWallBounds(Solid solid, T3D.Point point, bool inBounds)
        {
            // Each test covers one side: the point lies past the solid's bounding box but not past
            // the matching wall limit. Any passing test gives true; otherwise the incoming value
            // is returned, so a true argument never becomes false. Example: solid maximum Z 2500,
            // wall maximum height 2750 and point Z 2600 give true.
            if (Compare.LT(point.Z, solid.MinimumPoint.Z) && Compare.GE(point.Z, wallLimits.MinimumHeight))
                inBounds = true;

            if (Compare.GT(point.Z, solid.MaximumPoint.Z) && Compare.LE(point.Z, wallLimits.MaximumHeight))
                inBounds = true;

            if (Compare.GT(point.X, solid.MaximumPoint.X) && Compare.LE(point.X, wallLimits.MaximumLength))
                inBounds = true;

            if (Compare.LT(point.X, solid.MinimumPoint.X) && Compare.GE(point.X, wallLimits.MinimumLenght))
                inBounds = true;

            return inBounds;
        }

        #endregion

        #region
        /// <summary>
        /// Places one brick per point of pointList. When withInfoAdded is set and stegAddX is zero,
        /// it adds a second brick after it through a recursive call. The points in pointList are
        /// changed in place by the clamping and remapping below. todirectrion selects
        /// AlignCourseToHeight or ShiftCornerCourse for the height alignment. A non-zero stegAddX
        /// is the distance, before the mortar joint, from the start point to where this brick
        /// begins.
        /// </summary>
        private void LayBrickRow(ArrayList pointList,
            Part theWall,
            bool todirectrion, 
            bool withInfoAdded, 
            double stegAddX = 0)
        {
            // The solid is read once per call; its Y extremes give the face the bricks are drawn
            // on.
            Solid solid = theWall.GetSolid();
            // die Kerndicke
            double kernmittel = baseHeight;

            // loop der PointList
            foreach (T3D.Point point2 in pointList)
            {
                T3D.Point point3 = new T3D.Point();

                // anfang Point
                CopyPoint(point2, ref point3);

                double mortarWidth = structuresData.MortarWidth1;
                double startLength = structuresData.UpperLength;
                bool upperCourse = true;

                // Points below baseHeight belong to the lower course and take its mortar width and
                // brick length. Points at or above it keep the upper course values.
                if (Compare.LT(point2.Z, kernmittel))
                {
                    upperCourse = false;
                    mortarWidth = structuresData.MortarWidth2; //Fugemittel width
                    startLength = structuresData.BottomLength;
                }

                // A follow-on brick moves past the previous brick plus one joint. For example,
                // stegAddX 365 with mortar width 10 moves X by 375.
                if (Compare.NZ(stegAddX))
                    point2.X += stegAddX + mortarWidth;

                // Punkt in die Wandgrenzen legen
                if (Compare.GT(point2.Z, wallLimits.MaximumHeight))
                    point2.Z = wallLimits.MaximumHeight;
                if (Compare.LT(point2.Z, wallLimits.MinimumHeight))
                    point2.Z = wallLimits.MinimumHeight;
                if (Compare.GT(point2.X, wallLimits.MaximumLength))
                    point2.X = wallLimits.MaximumLength;
                if (Compare.LT(point2.X, wallLimits.MinimumLenght))
                    point2.X = wallLimits.MinimumLenght;

                // After clamping, a point that lands exactly on a substitute origin is moved to
                // its new point. The length substitute is matched and applied on X, the height
                // substitute on Z.
                if (wallLimits.SecondMinimumLenghtStruct.Origin != null && wallLimits.SecondMinimumLenghtStruct.NewPoint != null)
                {
                    if (Compare.EQ(point2.X, wallLimits.SecondMinimumLenghtStruct.Origin.X))
                        point2.X = wallLimits.SecondMinimumLenghtStruct.NewPoint.X;
                }

                if (wallLimits.SecondMinimumHeightStruct.Origin != null && wallLimits.SecondMinimumHeightStruct.NewPoint != null)
                {
                    if (Compare.EQ(point2.Z, wallLimits.SecondMinimumHeightStruct.Origin.Z))
                        point2.Z = wallLimits.SecondMinimumHeightStruct.NewPoint.Z;
                }

                // Door substitutes need both X and Z to match. Entries are tested in list order
                // against the point as already moved, so one substitution can make a later entry
                // match too.
                if (wallLimits.DoorSecondPointsList != null)
                {
                    foreach (VariablePoint.SecondaryPoints doorPoint in wallLimits.DoorSecondPointsList)
                    {
                        if (doorPoint.Origin != null && doorPoint.NewPoint != null &&
                            Compare.EQ(point2.X, doorPoint.Origin.X) && Compare.EQ(point2.Z, doorPoint.Origin.Z))
                        {
                            point2.X = doorPoint.NewPoint.X;
                            point2.Z = doorPoint.NewPoint.Z;
                        }
                    }
                }

                T3D.Point lastPoint = new T3D.Point();
                // lastPoint keeps the adjusted start for the follow-on check. firstPoint2 is the
                // fixed reference handed to FindEdgeRange after middlePoint and firstPoint have
                // been moved.
                T3D.Point firstPoint2 = new T3D.Point(point2);
                CopyPoint(point2, ref lastPoint);

                // Wandhöhe (Motrelband Oberste höhe)   
                double valueHeight = structuresData.UpperHeight;
                double MortarHeight = structuresData.MortarHeight1;

                // If the course's brick type is 0, the point is skipped after it has already been
                // adjusted in the list.
                if (Compare.LT(point2.Z, kernmittel))
                {
                    if (structuresData.BrickType2 == 0)
                        continue;

                    valueHeight = structuresData.BottomHeight; // Hoehe 
                    MortarHeight = structuresData.MortarHeight2; //Schichterhöhe Mittel
                }
                else if (structuresData.BrickType1 == 0)
                    continue;

                // Create 1st Point
                T3D.Point topPoint = new T3D.Point(point2.X, solid.MaximumPoint.Y, point2.Z);

                // Create 1st Short
                T3D.Point middlePoint = new T3D.Point(point2.X, solid.MaximumPoint.Y, point2.Z);

                CutPlane cutPlane = null;

                //wenn Richtung Innenseite vom Ziegel True
                if (wallSide != 0)
                {
                    // A non-zero wallSide puts the bricks on the minimum Y face instead of the
                    // maximum one.
                    topPoint.Y = solid.MinimumPoint.Y;
                    middlePoint.Y = topPoint.Y;
                }

                // The brick spans from middlePoint to firstPoint along X and is one course brick
                // length long. For example, start X 0 and upper length 365 give firstPoint X 365
                // before alignment.
                T3D.Point firstPoint = new T3D.Point(middlePoint.X + startLength,
                    middlePoint.Y,
                    middlePoint.Z);

                // Neue Height des Brick
                double _heightz = valueHeight;

                // This is the height floor used during alignment: baseHeight for the upper course,
                // the wall's minimum height for the lower one.
                double limitHeight;
                if (upperCourse)
                    limitHeight = baseHeight;
                else
                    limitHeight = wallLimits.MinimumHeight;

                // Both helpers take the points and the height by ref and may move them and change
                // _heightz before the edge search.
                if (todirectrion)
                    AlignCourseToHeight(point2, ref middlePoint, ref firstPoint, theWall, upperCourse, valueHeight,
                        startLength, MortarHeight, mortarWidth, ref _heightz, stegAddX, withInfoAdded, limitHeight);
                else
                    ShiftCornerCourse(point2, ref middlePoint, ref firstPoint, theWall, upperCourse, valueHeight,
                        startLength, MortarHeight, mortarWidth, ref _heightz, stegAddX, withInfoAdded, limitHeight);

                // The edge search runs to the left, with firstPoint2 as the reference that the
                // alignment did not move.
                FindEdgeRange(upperCourse, ref middlePoint, ref firstPoint, firstPoint2, _heightz, AxisDirection.Left, mortarWidth);

                // CreateBrick gets null as its last argument, where the corner variant passes
                // topDoorLength.
                CreateBrick(middlePoint, firstPoint, point2, cutPlane, TS.Position.DepthEnum.BEHIND, upperCourse, _heightz,
                    theWall, todirectrion, 
                    withInfoAdded, 
                    stegAddX, 
                    null);

                // A zero-length result is nudged by 0.1 so the follow-on test still sees a
                // difference. The follow-on then starts 0.1 plus one joint past the start.
                if (Compare.EQ(lastPoint.X, firstPoint.X))
                    firstPoint.X += 0.1;

                // Only a call with stegAddX zero spawns a follow-on, and that nested call gets a
                // non-zero offset, so each input point yields at most two bricks here. Example:
                // lastPoint X 0 and firstPoint X 365 pass stegAddX 365.
                if (Compare.ZR(stegAddX) && Compare.NE(lastPoint.X, firstPoint.X) && withInfoAdded)
                {
                    ArrayList newList = new ArrayList();
                    T3D.Point h_point = new T3D.Point();
                    CopyPoint(lastPoint, ref h_point);
                    newList.Add(h_point);
                    
                    LayBrickRow(newList, theWall, todirectrion, 
                        withInfoAdded, 
                        firstPoint.X - lastPoint.X);
                }
            }
        }
        #endregion

        #region
        /// <summary>
        /// Corner variant of LayBrickRow. Besides clamping, it decides whether the first segment is
        /// snapped to the solid (normalSegment), may move the start to a frame position and place
        /// that brick with CreateCorBrick (correction), and sets a cut plane depending on the
        /// corner setting. Like LayBrickRow, it changes the list's points and recurses once per
        /// point for the following brick.
        /// </summary>
        private void LayCornerBrickRow(ArrayList pointList,
            Part theWall,
            bool todirectrion,
            bool withInfoAdded,
            double stegAddX = 0)
        {
            Solid solid = theWall.GetSolid();
            // die Kerndicke
            double kernmittel = baseHeight;

            // loop der PointList
            foreach (T3D.Point point2 in pointList)
            {
                // point3 keeps the start before any change. It is the key TrySnapToSolid uses to
                // find the point in outlinePoints.
                T3D.Point point3 = new T3D.Point();

                // anfang Point
                CopyPoint(point2, ref point3);

                double mortarWidth = structuresData.MortarWidth1;
                bool upperCourse = true;
                bool normalSegment = true;

                if (Compare.LT(point2.Z, kernmittel))
                {
                    upperCourse = false;
                    mortarWidth = structuresData.MortarWidth2;
                }

                if (Compare.NZ(stegAddX))
                    point2.X += stegAddX + mortarWidth;

                // Check 
                bool leftCorner;
                bool BrickDoorcorner;
                // The second flag is false when this course's right corner setting is 1. It
                // decides below how a start at or left of the solid's edge is treated.
                SetCutFlags(upperCourse, out leftCorner, out BrickDoorcorner);

                //befindet sich im oberen Bereich der Mauerbandöme                
                if (Compare.EQ(point2.X, solid.MinimumPoint.X))
                {
                    // A start at the solid's left edge moves to the wall's minimum length. When
                    // that limit lies left of the solid, the start is then outside it and snapping
                    // is turned off.
                    if (BrickDoorcorner)
                    {
                        point2.X = wallLimits.MinimumLenght;
                        if (Compare.LT(wallLimits.MinimumLenght, solid.MinimumPoint.X))
                            normalSegment = false;
                    }
                }

                //bei Stumpfzarge
                if (Compare.LT(point2.X, wallLimits.MinimumLenght) && BrickDoorcorner != false)
                {
                    point2.X = wallLimits.MinimumLenght;
                    if (Compare.LT(wallLimits.MinimumLenght, solid.MinimumPoint.X))
                        normalSegment = false;
                }
                else if (Compare.LT(point2.X, wallLimits.MinimumLenght) && !BrickDoorcorner)
                {
                    // Without the flag, a start left of the solid is pulled onto the solid's
                    // minimum X, whether it lies before or after the wall's minimum length.
                    point2.X = solid.MinimumPoint.X;
                }
                else if (Compare.GT(point2.X, wallLimits.MinimumLenght) && Compare.LT(point2.X, solid.MinimumPoint.X) && !BrickDoorcorner)
                {
                    point2.X = solid.MinimumPoint.X;
                }
                else if (Compare.EQ(point2.X, wallLimits.MinimumLenght))
                {
                    // A start already at the minimum length also turns snapping off when that
                    // limit lies left of the solid. This covers starts moved there by the first
                    // block as well.
                    if (BrickDoorcorner && Compare.LT(wallLimits.MinimumLenght, solid.MinimumPoint.X))
                        normalSegment = false;
                }

                //Pflichtzarge bearbeiten
                if (Compare.EQ(point2.Z, solid.MaximumPoint.Z))
                {
                    // A start at the solid's top is raised to the wall's maximum height, and
                    // anything above that height is lowered to it.
                    point2.Z = wallLimits.MaximumHeight;
                }
                if (Compare.GT(point2.Z, wallLimits.MaximumHeight))
                {
                    point2.Z = wallLimits.MaximumHeight;
                }

                if (wallLimits.SecondMinimumLenghtStruct.Origin != null && wallLimits.SecondMinimumLenghtStruct.NewPoint != null)
                {
                    if (Compare.EQ(point2.X, wallLimits.SecondMinimumLenghtStruct.Origin.X) == true)
                    {
                        point2.X = wallLimits.SecondMinimumLenghtStruct.NewPoint.X;
                    }
                }

                // right Corner
                if (wallLimits.SecondMaximumHeightStruct.Origin != null)
                {
                    // The right-corner height substitute is matched on Z alone.
                    if (Compare.EQ(point2.Z, wallLimits.SecondMaximumHeightStruct.Origin.Z) == true)
                    {
                        point2.Z = wallLimits.SecondMaximumHeightStruct.NewPoint.Z;
                    }
                }

                // Upper course values are the default; the lower-course branch below replaces
                // them.
                int BrickType = structuresData.BrickType1;
                double startLength = structuresData.UpperLength;
                double valueHeight = structuresData.UpperHeight;
                double MortarHeight = structuresData.MortarHeight1;
                double topDoorLength = wallLimits.MinimumLenght;
                bool correction = false;
                T3D.Point sPoint2 = new T3D.Point();
                // sPoint2 keeps the start after clamping but before the frame and height shifts
                // below. It later restores Z for the follow-on and is passed to CreateCorBrick.
                CopyPoint(point2, ref sPoint2);

                // point4 is a separate copy, used as the reference for FindNextEdgeRange and as
                // the follow-on start.
                T3D.Point point4 = new T3D.Point(point2);

                if (Compare.LT(point2.Z, kernmittel))
                {
                    if (structuresData.BrickType2 == 0)
                        continue;
                    BrickType = structuresData.BrickType2;
                    startLength = structuresData.BottomLength;
                    valueHeight = structuresData.BottomHeight;
                    MortarHeight = structuresData.MortarHeight2;

                    //wenn im Zarge !!!
                    if (structuresData.RiBotCoComBox == 1)
                    {
                        // With the bottom right corner setting at 1, topDoorLength lies left of
                        // the solid by the configured width. For example, solid minimum X 0 and
                        // width 50 give -50.
                        topDoorLength = solid.MinimumPoint.X;
                        topDoorLength -= structuresData.CoBotRWidth;

                        if (Compare.EQ(point2.X, solid.MinimumPoint.X))
                        {
                            // When stegAddX is zero, a start at the solid's edge jumps to that
                            // position and becomes a correction brick. In a follow-on call it
                            // starts one offset plus one joint to the right of the edge instead.
                            if (Compare.ZR(stegAddX))
                            {
                                point2.X = topDoorLength;
                                correction = true;
                            }
                            else
                                point2.X = solid.MinimumPoint.X + stegAddX + mortarWidth;
                        }
                    }
                }
                else
                {
                    if (structuresData.BrickType1 == 0)
                        continue;

                    // The upper course gets the same frame handling, using the top right corner
                    // setting and its width.
                    if (structuresData.RiTopCoComBox == 1)
                    {
                        topDoorLength = solid.MinimumPoint.X;
                        topDoorLength -= structuresData.CoTopRWidth;

                        if (Compare.EQ(point2.X, solid.MinimumPoint.X))
                        {
                            if (Compare.ZR(stegAddX))
                            {
                                point2.X = topDoorLength;
                                correction = true;
                            }
                            else
                                point2.X = solid.MinimumPoint.X + stegAddX + mortarWidth;
                        }
                    }
                }

                // Create 1st Point
                T3D.Point topPoint = new T3D.Point(point2.X, solid.MaximumPoint.Y, point2.Z);

                // Create 1st Short
                T3D.Point middlePoint = new T3D.Point(point2.X, solid.MaximumPoint.Y, point2.Z);

                CutPlane cutPlane = null;

                //wenn Richtung Innenseite vom Ziegel True
                if (wallSide != 0)
                {
                    topPoint.Y = solid.MinimumPoint.Y;
                    middlePoint.Y = topPoint.Y;
                }

                // check corner property
                if (structuresData.BrickCorner == 1)
                {
                    // BrickCorner 1 shifts the start left by OffsetWallRight. Setting 2 does so
                    // only for a non-negative offset. Any other value shifts it and also adds a
                    // cut plane.
                    middlePoint.X -= structuresData.OffsetWallRight;
                }
                else if (structuresData.BrickCorner == 2)
                {
                    if (Compare.GE(structuresData.OffsetWallRight, 0))
                        middlePoint.X -= structuresData.OffsetWallRight;
                }
                else
                {
                    middlePoint.X -= structuresData.OffsetWallRight;

                    cutPlane = new TS.CutPlane();
                    cutPlane.Plane = new TS.Plane();
                    // The plane passes through the unshifted topPoint. Since middlePoint has the
                    // same Y, AxisX runs along -X by the offset (offset 20 gives (-20, 0, 0)), and
                    // AxisY points straight down.
                    cutPlane.Plane.Origin = new T3D.Point(topPoint);
                    cutPlane.Plane.AxisX = new T3D.Vector(middlePoint.X - topPoint.X,
                                                          middlePoint.Y - topPoint.Y, 0);
                    cutPlane.Plane.AxisY = new T3D.Vector(0, 0, -1000);
                }

                T3D.Point firstPoint = new T3D.Point(middlePoint.X + startLength,
                    middlePoint.Y,
                    middlePoint.Z);

                // Neue Height des Brick
                double _heightz = valueHeight;

                if (wallSide != 0)
                {
                    firstPoint.Y = topPoint.Y;
                }

                // Brick type 1 adjusts the height and decides about snapping. Types 2 and 3 make
                // the same height moves but without the snapping decision or the lower-course
                // trim. Any other type keeps the values unchanged.
                if (BrickType == 1)
                {
                    if (todirectrion)
                    {
                        if (Compare.GT(point2.Z, wallLimits.MinimumHeight))
                        {
                            // _heightz becomes the course height minus the offset GetCourseOffset
                            // returns for this Z.
                            var BigZDistanz = GetCourseOffset(point2.Z, theWall, upperCourse);
                            _heightz = valueHeight - BigZDistanz;
                        }

                        // A zero remainder drops all three points by one joint and restores the
                        // full height. For example, height 249 with offset 249 gives 0, so Z falls
                        // by MortarHeight and the brick stays 249 high.
                        if (Compare.ZR(_heightz)) //lower Height is zero
                        {
                            point2.Z -= MortarHeight;
                            middlePoint.Z -= MortarHeight;
                            firstPoint.Z -= MortarHeight;
                            _heightz = valueHeight;
                        }

                        // Starts at the wall top, and any row without withInfoAdded, are not
                        // snapped to the solid.
                        if (Compare.EQ(point2.Z, wallLimits.MaximumHeight))
                            normalSegment = false;

                        if(withInfoAdded==false)
                            normalSegment = false;
                    }
                    else
                    {
                        if (Compare.GT(point2.Z, wallLimits.MinimumHeight))
                        {
                            var BigZDistanz = GetCourseOffset(point2.Z, theWall, upperCourse);
                            // Here the brick is moved down instead. For example, height 249,
                            // offset 100 and joint 12 lower it by 161.
                            var BigZDistanzAdded = _heightz - BigZDistanz + MortarHeight;

                            firstPoint.Z -= BigZDistanzAdded;
                            middlePoint.Z -= BigZDistanzAdded;
                        }

                        //Untere Brickenverlängerung
                        if (Compare.LT(point2.Z, kernmittel))
                        {
                            // A lower-course brick whose start ended above baseHeight is trimmed
                            // to it. For example, Z 1010 with baseHeight 1000 and height 249 gives
                            // Z 1000 and height 239.
                            if (Compare.GT(middlePoint.Z, kernmittel))
                            {
                                _heightz -= (middlePoint.Z - kernmittel);
                                middlePoint.Z = kernmittel;
                                firstPoint.Z = kernmittel;
                            }
                        }

                        if (Compare.EQ(point2.Z, wallLimits.MaximumHeight)||Compare.EQ(sPoint2.Z, wallLimits.MaximumHeight))
                            normalSegment = false;

                        if(withInfoAdded==false)
                            normalSegment = false;
                    }
                }
                else if (BrickType == 2 || BrickType == 3)
                {
                    if (todirectrion)
                    {
                        if (Compare.GT(point2.Z, wallLimits.MinimumHeight))
                        {
                            var BigZDistanz = GetCourseOffset(point2.Z, theWall, upperCourse);
                            _heightz = valueHeight - BigZDistanz;
                        }

                        if (Compare.ZR(_heightz)) //lower Height is zero
                        {
                            point2.Z -= MortarHeight;
                            middlePoint.Z -= MortarHeight;
                            firstPoint.Z -= MortarHeight;
                            _heightz = valueHeight;
                        }
                    }
                    else if (Compare.GT(point2.Z, wallLimits.MinimumHeight))
                    {
                        var BigZDistanz = GetCourseOffset(point2.Z, theWall, upperCourse);
                        var BigZDistanzAdded = _heightz - BigZDistanz + MortarHeight;
                        firstPoint.Z -= BigZDistanzAdded;
                        middlePoint.Z -= BigZDistanzAdded;
                    }
                }

                // check if it larger than calculatuon Height
                // change the height if 
                if (upperCourse && _heightz > valueHeight)
                {
                    // Upper-course bricks taller than the course height are lowered by the excess
                    // and capped. For example, 260 against 249 lowers both points by 11.
                    var newHeight = _heightz - valueHeight;
                    middlePoint.Z -= newHeight;
                    firstPoint.Z -= newHeight;
                    _heightz = valueHeight;
                }

                // A follow-on brick's end is reset to one full brick length from its start.
                if (Compare.NZ(stegAddX))
                    firstPoint.X = middlePoint.X + startLength;

                // lege Mauerwerksegment liegt im Mauerband (Um Liegefugen-Mauerwerk besser zu verschieben)
                bool good = true;
                // Without todirectrion, the reference point follows the brick's lowered Z.
                if (!todirectrion)
                    point4.Z = middlePoint.Z;

                // Correction bricks skip this edge search; they run it later on their own copies.
                if (!correction)
                    FindNextEdgeRange(upperCourse, ref middlePoint, ref firstPoint, point4, _heightz, AxisDirection.Right, mortarWidth);

                // Überprüfen erster Segment nach dem Mauerband
                if (normalSegment == true)
                    good = TrySnapToSolid(theWall, middlePoint, firstPoint, good, _heightz, false, point3);

                //ab hier für den neuen Brick
                if (Compare.LE(middlePoint.X + startLength, wallLimits.MaximumLength) && Compare.NZ(stegAddX))
                    firstPoint.X = middlePoint.X + startLength;

                // A normal brick needs a positive length along X and must have been accepted.
                if (Compare.GT(firstPoint.X, middlePoint.X) && good != false && !correction)
                    CreateBrick(middlePoint, firstPoint, point2, cutPlane, TS.Position.DepthEnum.BEHIND, upperCourse, _heightz,
                        theWall, todirectrion,
                        withInfoAdded,
                        stegAddX,
                        topDoorLength);
                else if (correction)
                {
                    // The copies keep the positions from before the second edge search. The
                    // searched points only supply the two lengths passed to CreateCorBrick.
                    var middlePoint2 = new T3D.Point(middlePoint);
                    var firstPoint2 = new T3D.Point(firstPoint);

                    FindNextEdgeRange(upperCourse, ref middlePoint, ref firstPoint, point4, _heightz,
                        AxisDirection.Right, mortarWidth);

                    CreateCorBrick(Math.Abs(firstPoint.X - middlePoint.X), Math.Abs(point4.X - middlePoint.X),
                        middlePoint2, firstPoint2,
                        sPoint2,
                        cutPlane,
                        TS.Position.DepthEnum.BEHIND, upperCourse, _heightz,
                        theWall, todirectrion, 
                        ResourceStringLoader.LookUpString(20496),
                        middlePoint2.Z,
                        topDoorLength);

                    // As with the 0.1 nudge in LayBrickRow, a correction ending at the start's X
                    // is moved so that the two still differ.
                    if (Compare.EQ(sPoint2.X, firstPoint.X)) 
                        firstPoint.X -= 0.1;
                }

                // As in LayBrickRow, each input point gets at most one follow-on brick. It starts
                // from point4 with Z restored to the clamped start and is offset by the absolute
                // distance to firstPoint. Because that offset is non-zero, the nested call does
                // not recurse again.
                if (Compare.ZR(stegAddX) && Compare.NE(point4.X, firstPoint.X) && withInfoAdded)
                {
                    ArrayList newList = new ArrayList();
                    T3D.Point h_point = new T3D.Point();
                    point4.Z = sPoint2.Z;
                    CopyPoint(point4, ref h_point);
                    newList.Add(h_point);
                    LayCornerBrickRow(newList, theWall, todirectrion, 
                        withInfoAdded, Math.Abs(firstPoint.X - point4.X));
                }
            }
        }
        #endregion

        #region Axis Know Props
        // Zargen-Einstellungen: darf links bzw. rechts geschnitten werden

        private void SetCutFlags(bool upperCourse, out bool matL, out bool matR)
        {
            // Both flags start true, and each corner setting equal to 1 clears one flag for its
            // own course only: top settings for the upper course, bottom settings for the lower.
            // For example, RiTopCoComBox 1 with upperCourse false leaves matR true.
            matL = true;
            matR = true;

            // Right Top Corner
            if (structuresData.RiTopCoComBox == 1)
            {
                if (upperCourse)
                    matR = false;
            }
            // Left Top Corner
            if (structuresData.LeftTopCoComBox == 1)
            {
                if (upperCourse)
                    matL = false;
            }
            // Right Bottom Corner
            if (structuresData.RiBotCoComBox == 1)
            {
                if (!upperCourse)
                    matR = false;
            }
            // Left Bottom Corner
            if (structuresData.LeftBotCoComBox == 1)
            {
                if (!upperCourse)
                    matL = false;
            }
        }
        #endregion
    }
}
