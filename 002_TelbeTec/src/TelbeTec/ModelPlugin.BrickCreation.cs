/*
 * Places one brick as a Tekla beam between two points and records it in the plugin's shared brick
 * state. CreateBrick clamps the end point to the wall limits, lets ClampToSecondaryPoints move the
 * start point, and caps the run at the upper or bottom brick length. It then trims, shifts or
 * rejects the brick by height against the wall limits and baseHeight, and asks IsInsideOpening and
 * RemoveOverlappingBricks whether to go on. Inserted bricks go into BrickListType1 or
 * BrickListType2 with a parallel outside-flag list and counters that RemoveOverlappingBricks later
 * reads and undoes by index. RegisterBrick then groups bricks by normal vector, either always or
 * only when probe lines hit temporary contour plates.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Tekla.Structures.Model;
using Tekla.Structures.Geometry3d;
using pelnovel;
using TSM = Tekla.Structures.Model;
using TSD = Tekla.Structures.Drawing;
using TSMUI = Tekla.Structures.Model.UI;
using TS = Tekla.Structures;
using TSG = Tekla.Structures.Geometry3d;
using Boolean = System.Boolean;

namespace TelbeTec
{
    public partial class ModelPlugin : Tekla.Structures.Plugins.PluginBase
    {
        // Insert beam
        private TSM.Beam CreateBrick(
            // Set start point, end points, and plane
                        Point startPoint          // (x,y,z)
                      , Point endPoint            // (x,y,z)
                      , Point normalVector
                      , CutPlane particalCut
                      , Position.DepthEnum depth  // Position Depth : Front, Middle, Behind
                      , bool isUpper              // Is the brick an upper brick
                      , double height
                      , Part SolidPart                      // Wall Solid
                      , bool removeOverlapping
                      , bool isOutside            // Is the brick the outside brick
                      , double TriangleBeamHeight
                      , double? SecondMaximumLength = null
            )
        {
            // Uses SecondMaximumLength when given, otherwise wallLimits.MaximumLength; this cap is
            // only used when ClampToSecondaryPoints moves the start point.
            double tempMaximumLength = this.GetLengthOrDefault(SecondMaximumLength);
            bool secTrySolution = false;
            // A zero-length segment skips all work and falls through to the final null. The passed
            // Point objects are changed in place from here on, because the clamps below assign to
            // their coordinates.
            if (Compare.NZ(Distance.PointToPoint(startPoint, endPoint)))
            {
                // Keeps the end X within [MinimumLenght, MaximumLength]; with MaximumLength 5000
                // an end at X 5200 becomes 5000.
                if (Compare.LT(endPoint.X, wallLimits.MinimumLenght)) { endPoint.X = wallLimits.MinimumLenght; }

                if (Compare.GT(endPoint.X, wallLimits.MaximumLength)) { endPoint.X = wallLimits.MaximumLength; }

                // Returns nothing and works by moving startPoint.X, so it must run before the span
                // below is measured.
                ClampToSecondaryPoints(startPoint, tempMaximumLength, SolidPart);

                double tryLong = this.structuresData.BottomLength;
                if (isUpper)
                    tryLong = this.structuresData.UpperLength;

                // Caps the horizontal span at the brick length and keeps the run direction. With
                // tryLong 290, start 1000 and end 1500 give end 1290, and start 1500 and end 1000
                // give end 1210.
                if (Compare.GT(Math.Abs(startPoint.X - endPoint.X), tryLong))
                {
                    if (Compare.GT(startPoint.X, endPoint.X))
                        endPoint.X = startPoint.X - tryLong;
                    else
                        endPoint.X = startPoint.X + tryLong;
                }

                // Taken before the new beam exists; it gives the wall's Y extent for the probe
                // lines and is passed to the overlap check.
                Solid wallFinishingSolid = SolidPart.GetSolid();


                Beam tempBeam = new Beam();
                // baseHeight splits the bottom bricks from the upper bricks in all the height
                // checks below.
                double uWallH = baseHeight;
                if (isUpper)
                {
                    tempBeam.Material.MaterialString = structuresData.UpperMaterial;
                    tempBeam.Class = structuresData.UpperClass;
                }
                else
                {
                    tempBeam.Material.MaterialString = structuresData.BottomMaterial;
                    tempBeam.Class = structuresData.BottomClass;
                }

                // Reversing the run direction swaps LEFT and RIGHT, and wallSide 0 versus any
                // other value swaps them again.
                if (Compare.LT(startPoint.X, endPoint.X))
                {
                    if (wallSide == 0)
                        tempBeam.Position.Plane = Position.PlaneEnum.LEFT;
                    else
                        tempBeam.Position.Plane = Position.PlaneEnum.RIGHT;
                }
                else
                {
                    if (wallSide == 0)
                        tempBeam.Position.Plane = Position.PlaneEnum.RIGHT;
                    else
                        tempBeam.Position.Plane = Position.PlaneEnum.LEFT;
                }

                if (depth.ToString() != string.Empty)
                    tempBeam.Position.Depth = depth;

                // Bounds the brick against the whole wall. For BEHIND, a start at or below
                // MinimumHeight gives no brick. If start.Z + height does not clear MinimumHeight,
                // height becomes MinimumHeight - start.Z; with MinimumHeight 0, start 50 and
                // height -80 this gives -50.
                if (depth == TSM.Position.DepthEnum.BEHIND)
                {
                    if (Compare.LE(startPoint.Z, wallLimits.MinimumHeight)) { return null; }
                    if (Compare.LE(startPoint.Z + height, wallLimits.MinimumHeight)) { height = wallLimits.MinimumHeight - startPoint.Z; }
                }
                else if (depth == TSM.Position.DepthEnum.FRONT)
                {
                    // For FRONT the top is capped at MaximumHeight. With MaximumHeight 3000, start
                    // 2950 and height 100 the height becomes 50, and a start at 3000 or above is
                    // rejected.
                    if (Compare.GE(startPoint.Z, wallLimits.MaximumHeight)) { return null; }
                    if (Compare.GE(startPoint.Z + height, wallLimits.MaximumHeight)) { height = wallLimits.MaximumHeight - startPoint.Z; }
                }
                // Bounds the brick against baseHeight. Upper BEHIND bricks must stay above it, and
                // bottom FRONT bricks must stay below it. With uWallH 1000, a bottom FRONT brick
                // at 950 with height 80 is cut to 50.
                if (depth == TSM.Position.DepthEnum.BEHIND && isUpper)
                {
                    if (Compare.LE(startPoint.Z, uWallH)) { return null; }
                    if (Compare.LE(startPoint.Z + height, uWallH)) { height = uWallH - startPoint.Z; }
                }
                else if (depth == TSM.Position.DepthEnum.FRONT && !isUpper)
                {
                    if (Compare.GE(startPoint.Z, uWallH)) { return null; }
                    if (Compare.GE(startPoint.Z + height, uWallH)) { height = uWallH - startPoint.Z; }

                }
                else
                    if (depth == TSM.Position.DepthEnum.BEHIND && !isUpper && Compare.GE(structuresData.TypeDistance, wallLimits.MaximumHeight))
                    {
                        // Lowers the line to MaximumHeight and shrinks the brick by the same drop.
                        // Start 3050, MaximumHeight 3000 and height 100 give height 50 at Z 3000.
                        if (Compare.GE(startPoint.Z, wallLimits.MaximumHeight))
                        {
                            height = height + wallLimits.MaximumHeight - startPoint.Z;
                            startPoint.Z = wallLimits.MaximumHeight;
                            endPoint.Z = wallLimits.MaximumHeight;
                        }
                    }
                    else
                        if (depth == TSM.Position.DepthEnum.BEHIND && !isUpper && Compare.GE(startPoint.Z, uWallH))
                        {
                            // When the whole bottom brick sits above baseHeight, it moves down two
                            // courses including mortar. With start 1500, height 100 and
                            // MortarHeight2 10 it lands at 1280, or gives no brick if that falls
                            // below MinimumHeight.
                            if (Compare.GE(startPoint.Z - height, uWallH))
                            {
                                if (Compare.GE(startPoint.Z - (2 * height + 2 * structuresData.MortarHeight2), wallLimits.MinimumHeight))
                                {
                                    startPoint.Z = startPoint.Z - (2 * height + 2 * structuresData.MortarHeight2);
                                    endPoint.Z = startPoint.Z;
                                }
                                else
                                {
                                    return null;

                                }

                                // A moved brick that still meets the solid is marked so it is also
                                // stored in Bricks2 at the end.
                                if (IntersectsSolid(startPoint, endPoint, depth, SolidPart, height))
                                {
                                    secTrySolution = true;
                                }
                            }
                            else if (Compare.LT(startPoint.Z - height, uWallH))
                            {
                                // A brick crossing baseHeight is set on baseHeight and loses the
                                // part below it. Start 1030, height 80 and uWallH 1000 give height
                                // 50 at Z 1000.
                                height -= (startPoint.Z - uWallH);
                                startPoint.Z -= (startPoint.Z - uWallH);
                                endPoint.Z -= (endPoint.Z - uWallH);
                            }
                        }

                // A brick is built only when IsInsideOpening reports that one of its end points
                // lies in a surface treatment outline.
                if (!IsInsideOpening(startPoint, endPoint)) { return null; }

                // Runs before Insert. It may delete one earlier overlapping brick and return
                // false, letting this one be placed, or return true to drop this one. The end and
                // start points are passed swapped.
                bool overlaps = RemoveOverlappingBricks(endPoint, startPoint, normalVector, wallFinishingSolid, height, uWallH, isUpper, depth, removeOverlapping);
                if (overlaps) { return null; }

                tempBeam.StartPoint = startPoint;
                // Both ends shift in Y by DepthOffset, and brickDirection sets the sign.
                tempBeam.StartPoint.Y = tempBeam.StartPoint.Y + structuresData.DepthOffset * brickDirection;
                tempBeam.EndPoint = endPoint;
                tempBeam.EndPoint.Y = tempBeam.EndPoint.Y + structuresData.DepthOffset * brickDirection;

                if (isUpper)
                {
                    // The profile is "height*width" formatted with the culture field, e.g. height
                    // 65 and UpperWidth 100 give "65*100".
                    tempBeam.Profile.ProfileString = height.ToString(culture) + "*" + this.structuresData.UpperWidth.ToString(culture);
                }
                else
                {
                    tempBeam.Profile.ProfileString = height.ToString(culture) + "*" + this.structuresData.BottomWidth.ToString(culture);
                }

                bool hasInsert = false;
                // The clamps can collapse the segment, and a zero-length beam is never inserted.
                if (Compare.ZR(Distance.PointToPoint(tempBeam.StartPoint, tempBeam.EndPoint)))
                { return null; }
                if (isUpper)
                {
                    tempBeam.Name = structuresData.BrickNameTop;
                }
                else
                {
                    tempBeam.Name = structuresData.BrickNameBottom;
                }

                hasInsert = tempBeam.Insert();

                // These user properties are written whether or not Insert succeeded. Triangle_Beam
                // is marked only when TriangleBeamHeight is zero.
                tempBeam.SetUserProperty("ETEZ_Brick_Offset", "ETEZ_Brick_Offset");

                if (Compare.ZR(TriangleBeamHeight))
                { tempBeam.SetUserProperty("Triangle_Beam", "Triangle_Beam"); }
                else
                { tempBeam.SetUserProperty("Triangle_Beam", string.Empty); }


                // Only inserted bricks with positive height are counted and listed. Each flag is
                // added in the same step as its beam so that index i matches in
                // RemoveOverlappingBricks.
                if (hasInsert)
                {
                    if (Compare.GT(height, 0))
                    {
                        if (isUpper)
                        {
                            if (isOutside)
                                UpperOutsideBricksCount++;
                            else
                                UpperInsideBricksCount++;

                            BrickListType1.Add(tempBeam);

                            BrickListType1Flags.Add(isOutside);

                            // Bricks with a non-zero TriangleBeamHeight are also kept in the
                            // second list for that layer.
                            if (Compare.NZ(TriangleBeamHeight))//Store Second BeamList
                            {
                                SecondBrickListType1.Add(tempBeam);
                            }
                        }
                        else
                        {
                            if (isOutside)
                                BottomOutsideBricksCount++;
                            else
                                BottomInsideBricksCount++;

                            BrickListType2.Add(tempBeam);

                            BrickListType2Flags.Add(isOutside);

                            if (Compare.NZ(TriangleBeamHeight))//Store Second BeamList
                            {
                                SecondBrickListType2.Add(tempBeam);
                            }
                        }
                    }
                }

                // With addExtraParts every brick is grouped under normalVector, even one whose
                // Insert failed.
                if (addExtraParts)
                {
                    RegisterBrick(normalVector, tempBeam);
                }
                else
                {
                    Solid brickSolid = tempBeam.GetSolid();

                    // Four probe lines run along Y through the brick's bounding-box corner edges.
                    // Each spans the wall solid's Y extent plus 1 on each side, so they cross any
                    // plate lying across the wall thickness.
                    Point upperRightStart = new TSG.Point(brickSolid.MaximumPoint.X, wallFinishingSolid.MinimumPoint.Y - 1, brickSolid.MaximumPoint.Z);
                    Point upperRightEnd = new TSG.Point(brickSolid.MaximumPoint.X, wallFinishingSolid.MaximumPoint.Y + 1, brickSolid.MaximumPoint.Z);
                    Point lowerRightStart = new TSG.Point(brickSolid.MaximumPoint.X, wallFinishingSolid.MinimumPoint.Y - 1, brickSolid.MinimumPoint.Z);
                    Point lowerRightEnd = new TSG.Point(brickSolid.MaximumPoint.X, wallFinishingSolid.MaximumPoint.Y + 1, brickSolid.MinimumPoint.Z);
                    Point upperLeftStart = new TSG.Point(brickSolid.MinimumPoint.X, wallFinishingSolid.MinimumPoint.Y - 1, brickSolid.MaximumPoint.Z);
                    Point upperLeftEnd = new TSG.Point(brickSolid.MinimumPoint.X, wallFinishingSolid.MaximumPoint.Y + 1, brickSolid.MaximumPoint.Z);
                    Point lowerLeftStart = new TSG.Point(brickSolid.MinimumPoint.X, wallFinishingSolid.MinimumPoint.Y - 1, brickSolid.MinimumPoint.Z);
                    Point lowerLeftEnd = new TSG.Point(brickSolid.MinimumPoint.X, wallFinishingSolid.MaximumPoint.Y + 1, brickSolid.MinimumPoint.Z);

                    var intersector = new pelnovel.Intersect.LineSolidIntersect(this.model);

                    List<ContourPlate> cplts = new List<ContourPlate>();
                    // Each contour point list becomes a temporary PL1 plate. Only plates that
                    // insert are tested, and each is deleted after its test.
                    foreach (ArrayList points in this.contourPointLists)
                    {
                        ContourPlate cpl = new ContourPlate();

                        foreach (Point pnt in points)
                        {
                            cpl.AddContourPoint(new ContourPoint(pnt, null));
                        }

                        cpl.Profile.ProfileString = "PL1";
                        cpl.Material.MaterialString = "Concrete";
                        if (cpl.Insert())
                        {
                            cplts.Add(cpl);
                        }
                    }

                    foreach (ContourPlate cpl in cplts)
                    {
                        int upperRightCount = intersector.LineIntersect(cpl, upperRightStart, upperRightEnd, Solid.SolidCreationTypeEnum.RAW).Count;
                        int lowerRightCount = intersector.LineIntersect(cpl, lowerRightStart, lowerRightEnd, Solid.SolidCreationTypeEnum.RAW).Count;
                        int upperLeftCount = intersector.LineIntersect(cpl, upperLeftStart, upperLeftEnd, Solid.SolidCreationTypeEnum.RAW).Count;
                        int lowerLeftCount = intersector.LineIntersect(cpl, lowerLeftStart, lowerLeftEnd, Solid.SolidCreationTypeEnum.RAW).Count;

                        // A hit by any of the four lines on any plate groups the brick.
                        // RegisterBrick ignores repeats, so several hits add it once.
                        if (upperRightCount > 0 || lowerRightCount > 0 || upperLeftCount > 0 || lowerLeftCount > 0)
                        {
                            RegisterBrick(normalVector, tempBeam);
                        }

                        cpl.Delete();
                    }
                }

                if (secTrySolution)
                {
                    // Bricks2 collects bricks moved down two courses that still meet the wall
                    // solid.
                    this.Bricks2.Add(tempBeam);
                }

                return tempBeam;
            }

            return null;
        }
        /// <summary>
        /// Checks whether any of the two points lies inside one of the surface treatment outlines.
        /// </summary>
        private Boolean IsInsideOpening(Point startPoint, Point endPoint)
        {
            // Outlines from both surface treatment collections are tested together, and a null
            // collection adds nothing.
            var contours = new List<Contour>();
            if (this.FirstSurfaceTreatments != null)
            {
                foreach (SurfaceTreatment surfaceTreatment in this.FirstSurfaceTreatments)
                {
                    contours.Add(surfaceTreatment.Polygon);
                }
            }
            if (this.SecondSurfaceTreatments != null)
            {
                foreach (SurfaceTreatment surfaceTreatment in this.SecondSurfaceTreatments)
                {
                    contours.Add(surfaceTreatment.Polygon);
                }
            }

            var point1 = FlattenPoint(startPoint);
            var point2 = FlattenPoint(endPoint);

            var collide = false;

            // With no outlines this returns false, so CreateBrick builds nothing. The loop does
            // not stop at the first hit, but the result is the same.
            foreach (var contour1 in contours)
            {
                TSM.Polygon polygon = new TSM.Polygon();
                polygon.Points.AddRange(FlattenPoints(contour1.ContourPoints));

                if (Geo.IsPointInsidePolygon2D(polygon, point1, true) ||
                    Geo.IsPointInsidePolygon2D(polygon, point2, true))
                {
                    collide = true;
                }
            }
            return collide;
        }

        /// <summary>
        /// Adds the brick to the list of bricks stored for the given point.
        /// </summary>
        private void RegisterBrick(Point keyPoint, Beam brick)
        {
            // The first brick for a key creates its list. Later bricks are appended once each, and
            // a key mapped to null keeps nothing.
            if (!this.beamsByPoint.ContainsKey(keyPoint))
            {
                List<Beam> beams = new List<Beam>();
                beams.Add(brick);
                this.beamsByPoint.Add(keyPoint, beams);
            }
            else
            {
                List<Beam> beams;
                if (this.beamsByPoint.TryGetValue(keyPoint, out beams))
                {
                    if (beams != null && !beams.Contains(brick))
                    {
                        beams.Add(brick);
                    }
                }
            }
        }

        private double GetLengthOrDefault(double? SecondMaximumLength)
        {
            // Falls back to the wall maximum length when no secondary length is passed.
            double tempMaximumLength = wallLimits.MaximumLength;
            if (SecondMaximumLength.HasValue)
            {
                tempMaximumLength = SecondMaximumLength.Value;
            }

            return tempMaximumLength;
        }

        /// <summary>
        /// Moves the start point to the secondary maximum or minimum points of the wall when it lies in their zone.
        /// </summary>
        private void ClampToSecondaryPoints(Point startPoint, double tempMaximumLength, Part SolidPart)
        {
            // Max side: acts only when a secondary point exists, the start is past both
            // tempMaximumLength and that point, and start.Z lies within [ZLower, ZHigher].
            if (wallLimits.SecondMaximumLengthStruct.NewPoint != null)
            {
                if (Compare.GT(startPoint.X, tempMaximumLength))
                {
                    if (Compare.GT(startPoint.X, wallLimits.SecondMaximumLengthStruct.NewPoint.X) && Compare.GE(startPoint.Z, wallLimits.SecondMaximumLengthStruct.ZLower) && Compare.LE(startPoint.Z, wallLimits.SecondMaximumLengthStruct.ZHigher))
                    {
                        if (Compare.GE(wallLimits.SecondMaximumLengthStruct.NewPoint.X, tempMaximumLength))
                        {
                            // Two horizontal probes 0.1 below and 0.1 above start.Z run from just
                            // inside NewPoint to just inside Origin. The far end moves to start.X
                            // when the start is beyond Origin.
                            Point newPoint1 = new Point(wallLimits.SecondMaximumLengthStruct.NewPoint.X - 0.1, wallLimits.SecondMaximumLengthStruct.NewPoint.Y, startPoint.Z - 0.1);
                            Point newPoint2 = new Point(wallLimits.SecondMaximumLengthStruct.Origin.X + 0.1, wallLimits.SecondMaximumLengthStruct.Origin.Y, startPoint.Z - 0.1);
                            Point newPoint3 = new Point(wallLimits.SecondMaximumLengthStruct.NewPoint.X - 0.1, wallLimits.SecondMaximumLengthStruct.NewPoint.Y, startPoint.Z + 0.1);
                            Point newPoint4 = new Point(wallLimits.SecondMaximumLengthStruct.Origin.X + 0.1, wallLimits.SecondMaximumLengthStruct.Origin.Y, startPoint.Z + 0.1);

                            if (Compare.GT(startPoint.X, wallLimits.SecondMaximumLengthStruct.Origin.X)) { newPoint2.X = startPoint.X; }

                            int counter = SolidPart.GetSolid().Intersect(newPoint1, newPoint2).Count;
                            int counter2 = SolidPart.GetSolid().Intersect(newPoint3, newPoint4).Count;

                            // One crossing of the wall solid on either probe snaps the start to
                            // NewPoint.X, e.g. start 5300 becomes 5200.
                            if (counter == 1 || counter2 == 1)
                                startPoint.X = wallLimits.SecondMaximumLengthStruct.NewPoint.X;
                        }
                        else
                        {
                            // When the secondary point lies inside the cap, e.g. NewPoint.X 4800
                            // with cap 5000, a start at 5300 is pulled back to 5000.
                            startPoint.X = tempMaximumLength;
                        }
                    }
                }
            }

            // Min side: also runs after the max side, and acts only when the start lies left of
            // both MinimumLenght and the secondary point.
            if (wallLimits.SecondMinimumLenghtStruct.NewPoint != null)
            {
                if (Compare.LT(startPoint.X, wallLimits.MinimumLenght) && Compare.LT(startPoint.X, wallLimits.SecondMinimumLenghtStruct.NewPoint.X))
                {
                    if (Compare.LE(wallLimits.SecondMinimumLenghtStruct.NewPoint.X, wallLimits.MinimumLenght) && Compare.GE(startPoint.Z, wallLimits.SecondMinimumLenghtStruct.ZLower) && Compare.LE(startPoint.Z, wallLimits.SecondMinimumLenghtStruct.ZHigher))
                    {
                        // A secondary point at or left of MinimumLenght takes the start when Z is
                        // in its band, and the method ends here.
                        startPoint.X = wallLimits.SecondMinimumLenghtStruct.NewPoint.X;
                        return;
                    }
                    else
                        if (Compare.GE(startPoint.Z, wallLimits.SecondMinimumLenghtStruct.ZLower) && Compare.LE(startPoint.Z, wallLimits.SecondMinimumLenghtStruct.ZHigher))
                        {
                            // Within the band the start is left as is when it is above baseHeight
                            // and RiTopCoComBox is 1, or at or below it and RiBotCoComBox is 1. In
                            // every other case it snaps to MinimumLenght.
                            if (Compare.LT(baseHeight, startPoint.Z) && structuresData.RiTopCoComBox == 1 && Compare.LE(startPoint.X, wallLimits.MinimumLenght))
                            {
                                return;
                            }
                            else
                                if (Compare.GE(baseHeight, startPoint.Z) && structuresData.RiBotCoComBox == 1 && Compare.LE(startPoint.X, wallLimits.MinimumLenght))
                                {
                                    return;
                                }

                            startPoint.X = wallLimits.MinimumLenght;
                        }
                }
            }
        }

        /// <summary>
        /// Looks for an already created brick that overlaps the new one.
        /// Either deletes it and returns false, or keeps it and returns true.
        /// </summary>
        private Boolean RemoveOverlappingBricks(Point firstPoint, Point secondPoint, Point keyPoint, Solid wallSolid, double height, double limitHeight, bool isUpper, TSM.Position.DepthEnum depth, bool removeOverlapping)
        {
            List<Beam> bricks;
            List<Boolean> outsideFlags;
            // Upper and bottom bricks are checked only against their own layer, with the flag list
            // that parallels it.
            if (isUpper)
            {
                bricks = BrickListType1;
                outsideFlags = BrickListType1Flags;
            }
            else
            {
                bricks = BrickListType2;
                outsideFlags = BrickListType2Flags;
            }

            for (int i = 0; i < bricks.Count; i++)
            {
                Beam item = bricks[i];
                if (item != null)
                {
                    bool c = false;
                    // FRONT bricks use FilterBrickBeam and BEHIND bricks use
                    // FilterBrickBeamByDepth. Any other depth never matches, so it never removes
                    // or blocks a brick.
                    if (depth == TSM.Position.DepthEnum.FRONT)
                    {
                        c = FilterBrickBeam(firstPoint, secondPoint, item, height, limitHeight, isUpper);
                    }
                    if (!c && depth == TSM.Position.DepthEnum.BEHIND)
                    {
                        c = FilterBrickBeamByDepth(firstPoint, secondPoint, item, height, limitHeight, depth, isUpper);
                    }

                    if (c)
                    {
                        // At most one match is handled per call, the first found in list order.
                        if (removeOverlapping)
                        {
                            item.Delete();
                            // Remove drops the first equal entry, which is entry i as long as each
                            // beam is listed once. That keeps RemoveAt(i) on the flags aligned.
                            bricks.Remove(item);
                            SecondBrickListType1.Remove(item);
                            SecondBrickListType2.Remove(item);
                            this.Bricks2.Remove(item);
                            foreach (List<Beam> groupBeams in this.beamsByPoint.Values)
                            {
                                if (groupBeams != null) { groupBeams.Remove(item); }
                            }

                            if (isUpper)
                            {
                                // The counter to undo comes from the flag stored at the same
                                // index, before that flag is removed.
                                if (outsideFlags[i])
                                    UpperOutsideBricksCount--;
                                else
                                    UpperInsideBricksCount--;
                            }
                            else
                            {
                                if (outsideFlags[i])
                                    BottomOutsideBricksCount--;
                                else
                                    BottomInsideBricksCount--;
                            }

                            outsideFlags.RemoveAt(i);

                            return false;
                        }

                        // Without removeOverlapping the earlier brick stays, and true makes
                        // CreateBrick return null.
                        return true;
                    }
                }
            }

            return false;
        }
    }
}
