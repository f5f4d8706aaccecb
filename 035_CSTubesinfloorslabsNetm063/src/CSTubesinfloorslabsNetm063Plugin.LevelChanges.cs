/*
 * Computes, for pipes that pass through slabs, the points where each pipe meets each slab, groups
 * the resulting pieces by slab, and joins two pieces at the point where their lines meet.
 * CutPipesFromSlabs picks a height inside each slab from the plugin's position mode and offset,
 * and stores four border points for every pipe–slab intersection. ApplyLevelOffsets resolves the
 * start and end offsets and parses the rdl/ldl lists; GroupCutSegments then splits consecutive
 * intersections into groups by slab and passes them to the chunk-creation methods. ConnectPipes,
 * with GetCutEndPoints, builds a local frame where two pieces meet and hands each piece to
 * createCSandGetPolyBeam. Every step shares planeBuilder: objects and points are added to it,
 * Begin and End run around the geometric work, and the same objects are removed afterwards.
 */
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using System;
using System.Linq;

using Tekla.Structures.Model;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Plugins;

using pelnovel;

namespace CS_Tubes_in_floor_slabs_Net_m063
{
    public partial class CSTubesinfloorslabsNetm063Plugin : PluginBase
    {
        /// <summary>
        /// Finds where the second piece's line crosses the vertical plane that holds the first
        /// piece's end segment, and builds a local frame there: X along the bisector of the two
        /// pieces' directions, Y horizontal and square to it. With that frame active it calls
        /// createCSandGetPolyBeam once per piece and records both parts in
        /// outConnection.partsForConnection.
        /// </summary>
        private void ConnectPipes(LevelChange firstPatr, LevelChange secondPart, ref Connections outConnection)
        {
            Point firstMainCut = new Point();
            Point secondMainCut = new Point();
            Point firstOtverstiy = new Point();
            Point secondOtverstiy = new Point();
            Point firstPipeStartPoint = new Point();
            Point secondPipeStartPoint = new Point();
            Point firstPipeEndPoint = new Point();
            Point secondPipeEndPoint = new Point();
            Part mainPlitaFirst = firstPatr.cuttedPipe;
            bool mainReverseFirst = firstPatr.reverse;
            // For the first piece, the end points go to firstMainCut and secondMainCut, and the
            // same points, ordered by the reverse flag, go to the two start points that fix its
            // direction.
            GetCutEndPoints(mainPlitaFirst, ref firstMainCut, ref secondMainCut, mainReverseFirst, ref firstPipeStartPoint, ref secondPipeStartPoint);
            Part mainPlitaSecond = secondPart.cuttedPipe;
            bool mainReverseSecond = secondPart.reverse;
            // The second piece's ordered points are written into swapped slots (newTrue into
            // secondPipeEndPoint), so dlinnavect2 below runs from newFalse to newTrue, the
            // opposite sense to dlinnavect for the first piece.
            GetCutEndPoints(mainPlitaSecond, ref firstOtverstiy, ref secondOtverstiy, mainReverseSecond, ref secondPipeEndPoint, ref firstPipeEndPoint);

            // A point 100 above the first cut point gives a vertical second direction, so
            // mainPlite is the vertical plane that contains the first piece's segment.
            Point mainCornerPoint = new Point(firstMainCut.X, firstMainCut.Y, firstMainCut.Z + 100);
            Line normalNapravlenieForOtverstiya = new Line(firstOtverstiy, secondOtverstiy);
            GeometricPlane mainPlite = new GeometricPlane(firstMainCut, new Vector(secondMainCut - firstMainCut), new Vector(mainCornerPoint - firstMainCut));
            // If the second piece's line is parallel to that plane, there is no single
            // intersection point, and every step below depends on that point.
            Point intersectPoint = Intersection.LineToPlane(normalNapravlenieForOtverstiya, mainPlite);
            Vector dlinnavect = new Vector(secondPipeStartPoint - firstPipeStartPoint);
            dlinnavect.Normalize(500);
            // otvp1 and otvp2 lie 500 from the intersection along each piece's direction, and
            // their midpoint otvpc makes vector1 the bisector. Example: directions (1,0,0) and
            // (0,1,0) give otvpc = intersection + (250,250,0) and vector1 = (250,250,0).
            Point otvp1 = new Point(intersectPoint.X + dlinnavect.X, intersectPoint.Y + dlinnavect.Y, intersectPoint.Z + dlinnavect.Z);
            Vector dlinnavect2 = new Vector(secondPipeEndPoint - firstPipeEndPoint);
            dlinnavect2.Normalize(500);
            Point otvp2 = new Point(intersectPoint.X + dlinnavect2.X, intersectPoint.Y + dlinnavect2.Y, intersectPoint.Z + dlinnavect2.Z);
            Point otvpc = new Point((otvp1.X + otvp2.X) / 2, (otvp1.Y + otvp2.Y) / 2, (otvp1.Z + otvp2.Z) / 2);
            Vector vector1 = new Vector(otvpc - intersectPoint);
            Vector vector2 = new Vector(otvpc.X - intersectPoint.X, otvpc.Y - intersectPoint.Y, otvpc.Z - intersectPoint.Z + 100);
            // vector2 is vector1 lifted by 100 in Z, so the cross product reduces to (0,0,100) ×
            // vector1 = (-100·y, 100·x, 0), which is horizontal and perpendicular to vector1. For
            // vector1 = (250,250,0) it is (-25000,25000,0); a purely vertical vector1 gives a zero
            // vector.
            Vector formVector = vector2.Cross(vector1);
            planeBuilder.Begin(intersectPoint, vector1, formVector);
            mainPlitaFirst.Select();
            mainPlitaSecond.Select();
            // The two calls use opposite axis vectors, (-X,-Z) for the first part and (+X,+Z) for
            // the second, both at the origin of the frame set by Begin.
            createCSandGetPolyBeam(new Point(0, 0, 0), new Vector(-1000, 0, 0), new Vector(0, 0, -1000), mainPlitaFirst);
            createCSandGetPolyBeam(new Point(0, 0, 0), new Vector(1000, 0, 0), new Vector(0, 0, 1000), mainPlitaSecond);
            outConnection.partsForConnection.Add(mainPlitaFirst);
            outConnection.partsForConnection.Add(mainPlitaSecond);
            planeBuilder.End();
            // Both parts are selected again after End, so their properties are reloaded from the
            // model.
            mainPlitaFirst.Select();
            mainPlitaSecond.Select();
        }
        /// <summary>
        /// Returns the end points of one part's run: for a PolyBeam, the segment next to a vertical
        /// one among its first three contour points; for a Beam, its start and end. The first pair
        /// is not ordered by the flag. newTrue and newFalse receive the same points ordered by
        /// mainReverse: when it is true, newTrue gets the reversedTrue point; otherwise the two are
        /// swapped.
        /// </summary>
        private void GetCutEndPoints(Part mainPart, ref Point reversedTruePoint, ref Point reversedFalsePoint, bool mainReverse, ref Point newTrue, ref Point newFalse)
        {
            // The part's string form is matched against resource entry 27397; a match takes the
            // PolyBeam path, and anything else is cast to Beam.
            bool flag = mainPart.ToString() == ResourceStrings.GetString(27397);
            if (flag)
            {
                var castPolyBeam = mainPart as PolyBeam;
                castPolyBeam.Select();
                ArrayList points = castPolyBeam.Contour.ContourPoints;
                ContourPoint kqPoint1 = points[0] as ContourPoint;
                ContourPoint kqPoint2 = points[1] as ContourPoint;
                ContourPoint slPoint = points[2] as ContourPoint;
                // The first two contour points share X and Y, so the first segment is vertical,
                // and the next one, from point 2 to point 3, is returned. Example: (0,0,0),
                // (0,0,-300), (2000,0,-300) gives (0,0,-300) and (2000,0,-300).
                if (Compare.EQ(kqPoint1.X, kqPoint2.X) && Compare.EQ(kqPoint1.Y, kqPoint2.Y))
                {
                    reversedTruePoint = new Point(kqPoint2.X, kqPoint2.Y, kqPoint2.Z);
                    reversedFalsePoint = new Point(slPoint.X, slPoint.Y, slPoint.Z);
                }
                // Points 2 and 3 share X and Y, so the vertical drop is at the far end, and the
                // first segment, from point 1 to point 2, is returned with point 2 on the false
                // side. This test runs after the first one and overrides it when both match; when
                // neither matches, the caller's incoming points are left in place.
                if (Compare.EQ(kqPoint2.X, slPoint.X) && Compare.EQ(kqPoint2.Y, slPoint.Y))
                {
                    reversedFalsePoint = new Point(kqPoint2.X, kqPoint2.Y, kqPoint2.Z);
                    reversedTruePoint = new Point(kqPoint1.X, kqPoint1.Y, kqPoint1.Z);
                }
                // The reverse flag maps the points the same way as in the Beam branch below.
                if (mainReverse)
                {
                    newFalse = reversedFalsePoint;
                    newTrue = reversedTruePoint;
                }
                else
                {
                    newTrue = reversedFalsePoint;
                    newFalse = reversedTruePoint;
                }
            }
            else
            {
                Beam beam = mainPart as Beam;
                beam.Select();
                // A straight beam gives its start as the true-side point and its end as the
                // false-side point.
                reversedTruePoint = beam.StartPoint;
                reversedFalsePoint = beam.EndPoint;
                if (mainReverse)
                {
                    newTrue = reversedTruePoint;
                    newFalse = reversedFalsePoint;
                }
                else
                {
                    newTrue = reversedFalsePoint;
                    newFalse = reversedTruePoint;
                }
            }
        }
        /// <summary>
        /// Empties every pipe's cutOutBox before RefillCutOutBoxes runs, so the refill starts from
        /// empty lists instead of adding to old entries.
        /// </summary>
        private void ClearCutOutBoxes(ref List<Pipes> outputList)
        {
            for (int i = 0; i < outputList.Count; i++)
            {
                Pipes plazma = outputList[i];
                plazma.cutOutBox.Clear();
            }
            RefillCutOutBoxes(ref outputList);
        }
        /// <summary>
        /// For every intersection of every pipe, picks a height inside the slab, lays the pipe's
        /// line at that height, and intersects two lines offset ±5 sideways from it with the slab
        /// solid. The outer hits of both lines become four border points in partBorderPoints,
        /// ordered first-line start, second-line start, second-line end, first-line end, which
        /// walks round a strip 10 wide.
        /// </summary>
        private void CutPipesFromSlabs(ref List<Pipes> CutOutBox)
        {
            for (int i = 0; i < CutOutBox.Count; i++)
            {
                Pipes plazma = CutOutBox[i];
                plazma.pipe.Select();
                Point firstIntersectionPoint = new Point(plazma.pipe.StartPoint);
                Point secondIntersectionPoint = new Point(plazma.pipe.EndPoint);
                // The pipe's end points stay registered with planeBuilder for all of its
                // intersections and are removed only after the inner loop.
                planeBuilder.AddPoints(firstIntersectionPoint);
                planeBuilder.AddPoints(secondIntersectionPoint);
                for (int j = 0; j < plazma.cutOutBox.Count; j++)
                {
                    var intersection = plazma.cutOutBox[j] as Pipes.Intersection;
                    Part plita = intersection.slab;
                    plita.Select();
                    CoordinateSystem koordinati = plita.GetCoordinateSystem();
                    planeBuilder.AddModelObjects(new[] { plita });
                    // Sets a frame at the slab's origin with global X and Y directions; the solid
                    // bounds read next are taken while it is active.
                    planeBuilder.Begin(koordinati.Origin, new Vector(1000, 0, 0), new Vector(0, 1000, 0));
                    Solid sld = plita.GetSolid();
                    // The diagonal of the solid's bounding box, from its minimum to its maximum
                    // corner, is passed to toFitpresstoneShirina as a length.
                    double presstoneShirina = Distance.PointToPoint(sld.MinimumPoint, sld.MaximumPoint);
                    double bridge = 0.0;
                    int mode = dataPlugin.positionPlaneCB;
                    Input.Def(ref dataPlugin.positionNumber, 0);
                    double insertOffset = dataPlugin.positionNumber;
                    // positionPlaneCB picks the reference: 0 is mid-height plus the offset, 1 is
                    // the top minus it, 2 is the bottom plus it, and any other value leaves bridge
                    // at 0. Example with bottom 0, top 200 and offset 20: 120, 180 and 20.
                    switch (mode)
                        {
                            case 0:
                                bridge = (sld.MaximumPoint.Z + sld.MinimumPoint.Z) / 2 + insertOffset;
                                break;
                            case 1:
                                bridge = sld.MaximumPoint.Z + (-1) * insertOffset;
                                break;
                            case 2:
                                bridge = sld.MinimumPoint.Z + 1 * insertOffset;
                                break;
                        }
                    Point firstBridgePoint = new Point(firstIntersectionPoint);
                    Point secondBridgePoint = new Point(secondIntersectionPoint);
                    // Copies of the pipe ends are used, so the pipe's own points stay unchanged;
                    // after fitting, both copies are set to the same height, which gives a level
                    // line.
                    toFitpresstoneShirina(ref firstBridgePoint, ref secondBridgePoint, presstoneShirina);
                    firstBridgePoint.Z = bridge;
                    secondBridgePoint.Z = bridge;
                    CoordinateSystem pipeCoordinates = intersection.cuttedPipe.GetCoordinateSystem();
                    // AxisY × AxisX is the negative of the pipe's local Z, so the new frame keeps
                    // the pipe's X axis and uses its reversed Z as Y.
                    Vector yVectorAxis = (pipeCoordinates.AxisY.Cross(pipeCoordinates.AxisX));
                    CoordinateSystem pipeNewCoordinates = new CoordinateSystem(pipeCoordinates.Origin, pipeCoordinates.AxisX, yVectorAxis);
                    planeBuilder.AddPoints(firstBridgePoint);
                    planeBuilder.AddPoints(secondBridgePoint);
                    planeBuilder.Begin(pipeNewCoordinates.Origin, pipeNewCoordinates.AxisX, pipeNewCoordinates.AxisY);
                    // The slab is reloaded and its solid read again after the second Begin, so the
                    // intersections below use the solid as read under the pipe-based frame.
                    plita.Select();
                    sld = plita.GetSolid();
                    double offset = 5;
                    
                    // Two lines are shifted 5 in Y to either side of the bridge line, and each is
                    // intersected with the solid.
                    Point notFirstfirstBridgePoint = new Point(firstBridgePoint.X, firstBridgePoint.Y + offset, firstBridgePoint.Z);
                    Point notFirstSecondBridgePoint = new Point(secondBridgePoint.X, secondBridgePoint.Y + offset, secondBridgePoint.Z);

                    Point notSecondfirstBridgePoint = new Point(firstBridgePoint.X, firstBridgePoint.Y - offset, firstBridgePoint.Z);
                    Point notSecondSecondBridgePoint = new Point(secondBridgePoint.X, secondBridgePoint.Y - offset, secondBridgePoint.Z);

                    ArrayList firstIntersection = sld.Intersect(notFirstfirstBridgePoint, notFirstSecondBridgePoint);
                    ArrayList secondIntersection = sld.Intersect(notSecondfirstBridgePoint, notSecondSecondBridgePoint);
                    filterArray(ref firstIntersection);
                    filterArray(ref secondIntersection);
                    IComparer myComparer = new myReverserClass();
                    firstIntersection.Sort(myComparer);
                    secondIntersection.Sort(myComparer);
                    ArrayList mainArray = new ArrayList();
                    // After filtering and sorting, the first and last hit of each line are taken;
                    // each list needs at least one hit left after filterArray for these indexes.
                    mainArray.Add(firstIntersection[0]);
                    mainArray.Add(secondIntersection[0]);
                    mainArray.Add(secondIntersection[secondIntersection.Count - 1]);
                    mainArray.Add(firstIntersection[firstIntersection.Count - 1]);
                    intersection.partBorderPoints.AddRange(mainArray);
                    foreach (Point intersect in mainArray)
                    {
                        planeBuilder.AddPoints(intersect);
                    }
                    // The three End calls are interleaved with removing the bridge points and then
                    // the slab, undoing the registrations made in this iteration.
                    planeBuilder.End();
                    planeBuilder.RemovePoints(firstBridgePoint);
                    planeBuilder.RemovePoints(secondBridgePoint);
                    planeBuilder.End();
                    planeBuilder.RemoveModelObjects(new[] { plita });
                    planeBuilder.End();
                }
                planeBuilder.RemovePoints(firstIntersectionPoint);
                planeBuilder.RemovePoints(secondIntersectionPoint);
            }
        }
        /// <summary>
        /// Resolves the start and end offsets, parses the rdl and ldl lists into up and down, and
        /// registers the first slab, the main pipe, every collision point, FR and FE with
        /// planeBuilder. It then opens a frame at the pipe's insert end with the slab's X and Y
        /// axes, runs GroupCutSegments inside it, and removes the slab, pipe, FR and FE afterwards.
        /// </summary>
        private void ApplyLevelOffsets(ref List<Pipes> CutOutBox, ref Double shifting, double frameWidth, Point FR, Point FE, ref ArrayList forvardBox, double ankerBolShirina)
        {
            int i = dataPlugin.j_slopesCB1;
            {
                if (dataPlugin.j_slopesCB1 == 0)
                {
                    // levelCB1 gets a default of 0 only while j_slopesCB1 is 0.
                    Input.Def(ref dataPlugin.levelCB1, 0);
                }
            }

            double lyamda1 = dataPlugin.levelCB1;
            Input.Def(ref dataPlugin.off_st, Constants.DEF);
            Input.Def(ref dataPlugin.off_end, Constants.DEF);
            double off1 = dataPlugin.off_st;
            double off2 = dataPlugin.off_end;
            // A missing offset is taken from the other one, and when both are missing both become
            // 0. Example: off_st 50 with off_end unset gives 50 and 50.
            if (off1 == Constants.DEF && off2 == Constants.DEF)
            {
                off1 = 0;
                off2 = 0;
            }
            else if (off1 != Constants.DEF && off2 == Constants.DEF)
            {
                off2 = off1;
            }
            else if (off1 == Constants.DEF && off2 != Constants.DEF)
            {
                off1 = off2;
            }
            string upSh = dataPlugin.rdl;
            string downSh = dataPlugin.ldl;
            List<double> up = new List<double>();
            List<double> down = new List<double>();
            Input.ParseFloatList(upSh, ref up);
            Input.ParseFloatList(downSh, ref down);
            // Needs at least one pipe with at least one slab; the first pipe supplies the slab and
            // the main pipe for the frame.
            Pipes plazma = CutOutBox[0];
            Part mainPlita = (plazma.slabs[0]) as Part;
            Beam mainPipe = new Beam();
            // The first cut piece is preferred, and the whole pipe is used only when there are no
            // cut pieces.
            if (plazma.cuttedPipes.Count != 0)
            {
                mainPipe = plazma.cuttedPipes[0] as Beam;
            }
            else
            {
                mainPipe = plazma.pipe;
            }
            planeBuilder.AddModelObjects(new[] { mainPlita });
            planeBuilder.AddModelObjects(new[] { mainPipe });
            for (int j = 0; j < CutOutBox.Count; j++)
            {
                Pipes plazma1 = CutOutBox[j];
                for (int q = 0; q < plazma1.cutOutBox.Count; q++)
                {
                    var intersection = plazma1.cutOutBox[q] as Pipes.Intersection;
                    Point kqq = new Point();
                    for (int w = 0; w < intersection.collision.Count; w++)
                    {
                        kqq = intersection.collision[w] as Point;
                        planeBuilder.AddPoints(kqq);
                    }
                }
            }
            planeBuilder.AddPoints(FR);
            planeBuilder.AddPoints(FE);
            Point insertPoint = new Point();
            // The insert point is the main pipe's end when the first pipe is reversed, and its
            // start otherwise.
            if (plazma.reverse)
            {
                insertPoint = mainPipe.EndPoint;
            }
            else
            {
                insertPoint = mainPipe.StartPoint;
            }
            planeBuilder.Begin(insertPoint, mainPlita.GetCoordinateSystem().AxisX, mainPlita.GetCoordinateSystem().AxisY);
            GroupCutSegments(shifting, CutOutBox, ref down, ref up, off1, off2, ankerBolShirina, FR, FE, ref forvardBox, frameWidth);
            planeBuilder.End();
            planeBuilder.RemoveModelObjects(new[] { mainPlita });
            planeBuilder.RemoveModelObjects(new[] { mainPipe });
            planeBuilder.RemovePoints(FR);
            planeBuilder.RemovePoints(FE);
        }
        /// <summary>
        /// Walks every pipe's intersections in order and splits them into groups of LevelChange
        /// entries: a run continues while the slab stays the same, and a change of slab closes the
        /// current group into forvardBox. Empty groups are then dropped, and the groups go to
        /// launchTheCreateChunkPipe and then createChunkPipe.
        /// </summary>
        private void GroupCutSegments(double shifting, List<Pipes> CutOutBox, ref List<double> down, ref List<double> up, double off1, double off2, double ankerBolShirina, Point FR, Point FE, ref ArrayList forvardBox, double frameWidth)
        {
            // down and up go to zerofyElement with the start and end offsets respectively before
            // grouping.
            bool halfTrigger = zerofyElement(down, off1);
            zerofyElement(up, off2);
            List<double> itemData = new List<double>();
            double keyStart = 0;
            ArrayList mainArray = new ArrayList();
            for (int j = 0; j < CutOutBox.Count; j++)
            {
                Pipes plazma1 = CutOutBox[j];
                // A pipe without intersections joins the current group as one element, built from
                // its first cut piece and first slab.
                if (plazma1.cutOutBox.Count == 0)
                {
                    LevelChange levelChangeFirst = new LevelChange();
                    Beam mainPipeFirst = plazma1.cuttedPipes[0] as Beam;
                    levelChangeFirst.cuttedPipe = mainPipeFirst;
                    levelChangeFirst.reverse = plazma1.reverse;
                    levelChangeFirst.slab = plazma1.slabs[0] as Part;
                    levelChangeFirst.thickness = plazma1.thickness;
                    Beam mainPipeMain = levelChangeFirst.cuttedPipe as Beam;
                    keyStart += Distance.PointToPoint(mainPipeMain.StartPoint, mainPipeMain.EndPoint);
                    mainArray.Add(levelChangeFirst);
                }
                else
                {
                    for (int q = 0; q < plazma1.cutOutBox.Count; q++)
                    {
                        var intersection = plazma1.cutOutBox[q] as Pipes.Intersection;
                        if (mainArray.Count != 0)
                        {
                            LevelChange lastElement = mainArray[mainArray.Count - 1] as LevelChange;
                            // ReferenceEquals compares the Identifier objects themselves, so the
                            // slab counts as the same only when both records hold the very same
                            // Identifier instance, not merely equal ID values.
                            if (ReferenceEquals(intersection.slab.Identifier, lastElement.slab.Identifier))
                            {
                                LevelChange divisibleElement = new LevelChange();
                                divisibleElement.cuttedPipe = intersection.cuttedPipe;
                                divisibleElement.cuttedPipe.Select();
                                divisibleElement.reverse = plazma1.reverse;
                                divisibleElement.slab = intersection.slab;
                                divisibleElement.thickness = plazma1.thickness;
                                divisibleElement.collision.AddRange(intersection.collision);
                                keyStart += Distance.PointToPoint(plazma1.pipe.StartPoint, plazma1.pipe.EndPoint);
                                mainArray.Add(divisibleElement);
                            }
                            else
                            {
                                ArrayList oldPipeArray = new ArrayList();
                                LevelChange previousElement = new LevelChange();
                                previousElement.cuttedPipe = intersection.cuttedPipe;
                                previousElement.cuttedPipe.Select();
                                previousElement.reverse = plazma1.reverse;
                                previousElement.slab = intersection.slab;
                                previousElement.thickness = plazma1.thickness;
                                previousElement.collision.AddRange(intersection.collision);
                                oldPipeArray.Add(previousElement);
                                // The finished group is stored before a new one starts. An element
                                // with exactly two collision points becomes a group of its own and
                                // the next group starts empty; otherwise the element opens the
                                // next group. Example for slabs A, A, B (two collisions), C:
                                // groups [A, A], [B], then C starts a new group through the
                                // empty-group branch below.
                                forvardBox.Add(mainArray);
                                if (previousElement.collision.Count == 2)
                                {
                                    forvardBox.Add(oldPipeArray);
                                }
                                mainArray = new ArrayList();
                                if (previousElement.collision.Count != 2)
                                {
                                    mainArray.Add(previousElement);
                                }
                            }
                        }
                        else
                        {
                            // Starts a group when none is open, either at the very first
                            // intersection or right after a two-collision split.
                            LevelChange levelChangeFirst = new LevelChange();
                            levelChangeFirst.cuttedPipe = intersection.cuttedPipe;
                            levelChangeFirst.reverse = plazma1.reverse;
                            levelChangeFirst.cuttedPipe.Select();
                            levelChangeFirst.slab = intersection.slab;
                            levelChangeFirst.thickness = plazma1.thickness;
                            levelChangeFirst.collision.AddRange(intersection.collision);
                            keyStart += Distance.PointToPoint(plazma1.pipe.StartPoint, plazma1.pipe.EndPoint);
                            mainArray.Add(levelChangeFirst);
                        }
                    }
                }
            }
            // The last open group is stored; entries that forvardBox already held from the caller
            // are kept along with the new ones.
            forvardBox.Add(mainArray);
            ArrayList fixBox = new ArrayList();
            // A group can be empty, for example the one left open after a two-collision split at
            // the very end; only non-empty groups are kept, in their order.
            for (int n = 0; n < forvardBox.Count; n++)
            {
                ArrayList kqqArray = forvardBox[n] as ArrayList;
                if (kqqArray.Count != 0)
                {
                    fixBox.Add(kqqArray);
                }
            }
            forvardBox.Clear();
            forvardBox.AddRange(fixBox);
            // itemData is passed by reference to launchTheCreateChunkPipe and then handed to
            // createChunkPipe together with shifting and frameWidth.
            launchTheCreateChunkPipe(ref forvardBox, off1, down, off2, up, ref CutOutBox, FR, FE, ankerBolShirina, ref itemData);
            createChunkPipe(ref forvardBox, itemData, shifting, frameWidth);
        }
    }
}
