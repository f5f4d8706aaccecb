/*
 * Builds and trims the point lists that trace where a part's section meets the left and right end
 * planes. FindSlabEdgePoints cuts the part's fitted solid with vertical planes through leftEdge
 * and endLine. When a cut gives too few points, it falls back to plate outline points or to a
 * fitting inserted on the part. TrimSectionPoints shifts the main and secondary lists by the
 * configured distances and clips each one to ML and MR through ClipPointsToPlanes.
 * CollectPlanePoints walks a list from a starting index to the point where it crosses one end
 * plane, and appends each crossing to the caller's Oldlpp list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Tekla.Structures;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Plugins;

using pelnovel;

namespace ObnoLia
{
    public partial class ObnoLiaPlugin : PluginBase
    {
        /// <summary>
        /// Modifikovanie vysek do bodov podla globalnej osi X
        /// </summary>
        /// <param name="ML">rovina vlavo</param>
        /// <param name="MR">rovina vpravo</param>
        /// <param name="MindoorL1">uhol koncovej plosky (L)</param>
        /// <param name="MindoorR2">uhol koncovej plosky (R)</param>
        void TrimSectionPoints(GeometricPlane ML, GeometricPlane MR, bool MindoorL1, bool MindoorR2)
        {
            // Each main list is copied into its matching SecIn list before it is clipped, so the
            // SecIn list starts from the unclipped points and is clipped separately further down
            // with its own offset and the same end flag.
            if (LeftMainFillerObject != null)
            {
                LeftSecInObjList = new List<Point>(LeftMainObjList);
                // With a filler object the main list keeps its current order. Otherwise it is
                // sorted by X first, because ClipPointsToPlanes treats the first and last entries
                // as the ends nearest ML and MR.
                LeftMainObjList = ClipPointsToPlanes(LeftMainObjList, settings.MainLeftDist, ML, MR, MindoorL1);
            }
            else
            {
                // Sorting before the copy gives the main list and its SecIn copy the same X order.
                LeftMainObjList.Sort(PolygonGeometry.CompareByX);
                LeftSecInObjList = new List<Point>(LeftMainObjList);
                List<Point> tmpObjList = ClipPointsToPlanes(LeftMainObjList, settings.MainLeftDist, ML, MR, MindoorL1);
                LeftMainObjList = tmpObjList;
            }
            if (RightMainFillerObject != null)
            {
                RightSecInObjList = new List<Point>(RightMainObjList);
                // The right main list passes MainRightDist negated, while the left one passes
                // MainLeftDist as given, so equal settings shift the two lists in opposite senses.
                RightMainObjList = ClipPointsToPlanes(RightMainObjList, -settings.MainRightDist, ML, MR, MindoorR2);
            }
            else
            {
                RightMainObjList.Sort(PolygonGeometry.CompareByX);
                RightSecInObjList = new List<Point>(RightMainObjList);
                RightMainObjList = ClipPointsToPlanes(RightMainObjList, -settings.MainRightDist, ML, MR, MindoorR2);
            }
            /////////////////////////////////////////////
            LeftSecObjList.Sort(PolygonGeometry.CompareByX);
            // The outer secondary lists are clipped with mind false, so their points past a plane
            // are dropped and the crossing is added. The SecIn lists pass the end flags instead.
            LeftSecObjList = ClipPointsToPlanes(LeftSecObjList, -settings.LeftLeftDist, ML, MR, false);
            // LeftSecInObjList holds the left main points copied above, taken before that list was
            // clipped. It is clipped here with the negated LeftRightDist and the left end flag.
            LeftSecInObjList = ClipPointsToPlanes(LeftSecInObjList, -settings.LeftRightDist, ML, MR, MindoorL1);
            //////////////////////////////////////////////                
            RightSecObjList.Sort(PolygonGeometry.CompareByX);
            RightSecObjList = ClipPointsToPlanes(RightSecObjList, settings.RightRightDist, ML, MR, false);
            // The right secondary offsets are passed unnegated, opposite in sign to the two left
            // secondary offsets.
            RightSecInObjList = ClipPointsToPlanes(RightSecInObjList, settings.RightLeftDist, ML, MR, MindoorR2);
        }

        /// <summary>
        /// Modifyfying list
        /// </summary>
        /// <param name="jList">Input List</param>
        /// <param name="offSet">Value of offset</param>
        /// <param name="ML">Plane left</param>
        /// <param name="MR">Plane right</param>
        /// <param name="mind">Marker to add extra point</param>
        /// <returns>Результування</returns>
        List<Point> ClipPointsToPlanes(List<Point> jList, double offSet, GeometricPlane ML, GeometricPlane MR, bool mind)
        {
            // MPl and MPr are the crossings of the first and last segments with ML and MR. The Sec
            // variants are the crossings of the second pair of segments, used only in mind mode on
            // lists longer than seven points.
            Point MPl = null;
            Point MPr = null;
            Point MPlSec = null;
            Point MPrSec = null;
            int cnt = jList.Count;
            // The offset is applied through ShiftPointsInY before any crossing is computed, so the
            // plane cuts fall on the shifted points. A zero offset or an empty list skips the
            // shift.
            if ((cnt > 0) && Compare.NZ(offSet)) PolygonGeometry.ShiftPointsInY(ref jList, offSet);
            if (jList.Count > 1)
            {
                // The crossing extends the line through the first two points, so it lands on ML
                // even when ML lies outside the span of the points.
                MPl = Intersection.LineToPlane(new Line(jList[0], jList[1]), ML);
                // The second left crossing uses points 2 and 3. It is computed only under the same
                // conditions, mind set and more than seven points, that guard its use further
                // down.
                if (mind && jList.Count > 7)
                    MPlSec = Intersection.LineToPlane(new Line(jList[2], jList[3]), ML);
            }
            else
                if (jList.Count == 1)
                    MPl = Intersection.LineToPlane(new Line(jList[0], new Point(jList[0].X + 100.0, jList[0].Y, jList[0].Z)), ML);
            // A single point gets a crossing above but is not trimmed on the left, because this
            // block needs at least two points.
            if ((MPl != null) && (jList.Count > 1))
            {
                // Without mind, points left of ML are dropped and the crossing is put first.
                // Example: X values 0, 100, 200 and 300 on one line, with ML crossing at X 150,
                // lose 0 and 100 and become 150, 200, 300.
                if (!mind)
                {
                    // This loop removes every point left of the plane. If the plane lies right of
                    // all the points, the loop stops once the list is empty.
                    while ((jList.Count > 0) && Compare.LT(jList[0].X, MPl.X))
                        jList.RemoveAt(0);
                    // If every point was removed, the list holds only MPl, and the right-side step
                    // then works on that single point.
                    jList.Insert(0, MPl);
                }
                else
                {
                    // With mind the list keeps its length: the first point is moved onto ML
                    // instead of points being removed, and only when it lies left of the crossing.
                    if (Compare.LT(jList[0].X, MPl.X))
                    {
                        // If the second point already equals the crossing, it is pushed further
                        // along the first segment by that segment's own length. Example: points at
                        // X 0 and 100 with the crossing at 100 end as 100 and 200, not as two
                        // equal points that RemoveDuplicatePoints would merge.
                        if (object.Equals(jList[1], MPl))
                        {
                            Vector toMove = new Vector(jList[1] - jList[0]);
                            jList[1] += toMove;
                        }
                        // new Point builds a fresh point from the crossing, so the list entry is
                        // not the MPl object itself.
                        jList[0] = new Point(MPl);
                    }
                    // The same slide is repeated on points 2 and 3 against MPlSec, which shapes a
                    // second line of points at the same end.
                    if (jList.Count > 7)
                        if (Compare.LT(jList[2].X, MPlSec.X))
                        {
                            if (object.Equals(jList[3], MPlSec))
                            {
                                Vector toMove2 = new Vector(jList[3] - jList[2]);
                                jList[3] += toMove2;
                            }
                            jList[2] = new Point(MPlSec);
                        }
                }
            }
            // The left results are cleared so that nothing from the left step carries into the
            // right-side step.
            MPl = null;
            MPlSec = null;
            if (jList.Count > 1)
            {
                // The right crossing extends the last segment, which after the left trim may end
                // at the left crossing when few points remain.
                MPr = Intersection.LineToPlane(new Line(jList[jList.Count - 2], jList[jList.Count - 1]), MR);
                // MPrSec comes from points Count-4 and Count-3, mirroring points 2 and 3 on the
                // left.
                if (mind)
                    if (jList.Count > 7)
                        MPrSec = Intersection.LineToPlane(new Line(jList[jList.Count - 3], jList[jList.Count - 4]), MR);
            }
            else
                if (jList.Count == 1)
                    MPr = Intersection.LineToPlane(new Line(jList[0], new Point(jList[0].X + 100.0, jList[0].Y, jList[0].Z)), MR);
            // Unlike the left side, there is no count check here, so with mind unset a single
            // remaining point is still cut against MR.
            if (MPr != null)
            {
                if (!mind)
                {
                    // Points right of MR are removed from the end and the crossing is appended. A
                    // list emptied by the loop ends up holding only MPr.
                    while ((jList.Count > 0) && Compare.GT(jList[jList.Count - 1].X, MPr.X))
                        jList.RemoveAt(jList.Count - 1);
                    jList.Add(MPr);
                }
                else
                {
                    ///////////////////////////////////////////                
                    if (Compare.GT(jList[jList.Count - 1].X, MPr.X))
                    {
                        // Mirror of the left slide: a point at Count-2 that equals the crossing is
                        // pushed back by the last segment's length before the last point is
                        // replaced.
                        if (object.Equals(jList[jList.Count - 2], MPr))
                        {
                            Vector toMove = new Vector(jList[jList.Count - 2] - jList[jList.Count - 1]);
                            jList[jList.Count - 2] += toMove;
                        }
                        jList[jList.Count - 1] = new Point(MPr);
                    }
                    // The second pair, points Count-4 and Count-3, is slid onto MR with MPrSec in
                    // the same way.
                    if (jList.Count > 7)
                        if (Compare.GT(jList[jList.Count - 3].X, MPrSec.X))
                        {
                            if (object.Equals(jList[jList.Count - 4], MPrSec))
                            {
                                Vector toMove = new Vector(jList[jList.Count - 4] - jList[jList.Count - 3]);
                                jList[jList.Count - 4] += toMove;
                            }
                            jList[jList.Count - 3] = new Point(MPrSec);
                        }
                }
            }
            // Duplicates, such as a crossing that falls on an existing point, are removed last.
            // jList is passed by ref here and in the shift, so callers should use the returned
            // list.
            PolygonGeometry.RemoveDuplicatePoints(ref jList);
            return jList;
        }

        /// <summary>
        /// Создание базовых списков точек - выстроенных по оси X
        /// </summary>
        /// <param name="Wbranch">часть</param>
        /// <param name="ML">Левая плоскоть сечения</param>
        /// <param name="MR">Правая плоскоть сечения</param>
        /// <param name="pList">Список точек, возвращаемый, если не найдено ни одной точки</param>
        /// <param name="flg">Открывается ли часть концом под углом (true - да)</param>
        /// <returns>Главный список точек присоединения подгонок</returns>
        List<Point> FindSlabEdgePoints(ref Part Wbranch, GeometricPlane ML, GeometricPlane MR, List<Point> pList, out bool flg)
        {
            // pTmp ends up as the part the method worked on: the plate itself, or Wbranch after
            // Insert and a fitting. At the end it is written back through Wbranch.
            Part pTmp = null;
            flg = false;
            if (Wbranch is ContourPlate)
                pTmp = Wbranch as ContourPlate;
            // np marks a section that had more than four points and was passed through
            // SortAndTrimPoints, which lets a trimmed result shorter than three points still count
            // as usable.
            bool np = false;
            List<Point> cpList = new List<Point>();
            Intersect.PlaneSolidIntersect PSIn = new Intersect.PlaneSolidIntersect(model);
            // Faces come from the fitted solid, so fittings already on the part shape the section.
            // partPoints is reused below for the inner plate cuts.
            List<List<Point>> partPoints = Intersect.GetPartFacesPoints(Wbranch, Solid.SolidCreationTypeEnum.FITTED);
            // The cut plane is vertical: it passes through leftEdge.Point1, a point 100 above it,
            // and leftEdge.Point2.
            List<List<Point>> lpp = PSIn.PlaneIntersectList(partPoints, leftEdge.Point1, new Point(leftEdge.Point1 + new Vector(0.0, 0.0, 100.0)), leftEdge.Point2);
            // A first polygon that IsPlanarAtZ accepts is discarded, so it is handled the same as
            // no intersection.
            if (lpp != null)
                if (lpp.Count > 0)
                    if (PolygonGeometry.IsPlanarAtZ(lpp[0]))
                        lpp = null;
            if ((lpp != null) && (lpp.Count > 0) && (lpp[0].Count > 4))
            {
                lpp[0] = PolygonGeometry.SortAndTrimPoints(lpp[0]);
                np = true;
            }
            // The section is unusable when there is no polygon, or when it has fewer than three
            // points and was not trimmed. Plates then fall back to outline points on ML and set
            // flg. Other parts get a fitting near ML and are cut again.
            if ((lpp == null) || (lpp.Count <= 0) || (lpp[0] == null) || ((lpp[0].Count < 3) && (!np)))
                if (Wbranch is ContourPlate)
                {
                    cpList.AddRange(GetPlateOutlinePoints(Wbranch as ContourPlate, true, ML));
                    flg = true;
                }
                else
                {
                    if (Wbranch is Beam)
                    {
                        pTmp = new Beam();
                    }
                    else
                    {
                        pTmp = new PolyBeam();
                    }
                    pTmp = Wbranch;
                    // Insert is called on the part before the fitting is attached to it as Father.
                    pTmp.Insert();
                    Plane local = new Plane();
                    Fitting ftl = new Fitting();
                    // The fitting plane stands 50 left of ML's origin in X, with its axes along Z
                    // and Y.
                    local.Origin = (ML.Origin - new Vector(50.0, 0.0, 0.0));
                    local.AxisX = new Vector(0.0, 0.0, 100.0);
                    local.AxisY = new Vector(0.0, 100.0, 0.0);
                    ftl.Plane = local;
                    ftl.Father = pTmp;
                    ftl.Insert();
                    // Each inserted fitting is kept in the fittings field, which the class shares
                    // between calls.
                    fittings.Add(ftl);
                    // The faces are read again after the fitting is inserted, so the recut
                    // reflects the fitting.
                    lpp = PSIn.PlaneIntersectList(Intersect.GetPartFacesPoints(pTmp, Solid.SolidCreationTypeEnum.FITTED), leftEdge.Point1, new Point(leftEdge.Point1 + new Vector(0.0, 0.0, 100.0)), leftEdge.Point2);
                    if ((lpp != null) && (lpp.Count > 0) && (lpp[0].Count > 4))
                    {
                        lpp[0] = PolygonGeometry.SortAndTrimPoints(lpp[0]);
                    }
                    if ((lpp != null) && (lpp.Count > 0) && (lpp[0] != null) && (lpp[0].Count > 1))
                    {
                        List<Point> tmpPointsList = lpp[0];
                        // Sorting by Z makes entries 0 and 1 the two lowest points. When those two
                        // share Y, the second point keeps its X and Z but takes the third point's
                        // Y. Example: lowest points at Y 0 and Y 0, with a third point at Y 200,
                        // give a second point at Y 200.
                        tmpPointsList.Sort(PolygonGeometry.CompareByZ);
                        cpList.Add(tmpPointsList[0]);
                        if ((tmpPointsList.Count > 2) && (Compare.EQ(tmpPointsList[0].Y, tmpPointsList[1].Y)))
                        {
                            cpList.Add(new Point(tmpPointsList[1].X, tmpPointsList[2].Y, tmpPointsList[1].Z));
                        }
                        else
                            cpList.Add(tmpPointsList[1]);
                    }
                }
            else
                if ((lpp != null) && (lpp.Count > 0) && (lpp[0] != null) && (lpp[0].Count > 1))
                {
                    // A usable section supplies its two lowest points by the same rule as the
                    // fallback above.
                    List<Point> lb = lpp[0];
                    lb.Sort(PolygonGeometry.CompareByZ);
                    cpList.Add(lb[0]);
                    if ((lb.Count > 2) && (Compare.EQ(lb[0].Y, lb[1].Y)))
                    {
                        cpList.Add(new Point(lb[1].X, lb[2].Y, lb[1].Z));
                    }
                    else
                        cpList.Add(lb[1]);

                    // Plates get a second cut 50 inside the left edge in X. Its two lowest points
                    // are placed after each of the two edge points.
                    if (Wbranch is ContourPlate)
                    {
                        // cpList ends ordered by X, with the Y sort applied first.
                        cpList.Sort(PolygonGeometry.CompareByY);
                        cpList.Sort(PolygonGeometry.CompareByX);
                        lpp = PSIn.PlaneIntersectList(partPoints, leftEdge.Point1 + new Vector(50.0, 0.0, 0.0), new Point(leftEdge.Point1 + new Vector(50.0, 0.0, 100.0)), new Point(leftEdge.Point2 + new Vector(50.0, 0.0, 0.0)));
                        if (lpp != null)
                            if (lpp.Count > 0)
                                if (PolygonGeometry.IsPlanarAtZ(lpp[0]))
                                    lpp = null;
                        if ((lpp != null) && (lpp.Count > 0) && (lpp[0].Count > 4))
                        {
                            lpp[0] = PolygonGeometry.SortAndTrimPoints(lpp[0]);
                        }
                        if ((lpp != null) && (lpp.Count > 0) && (lpp[0] != null) && (lpp[0].Count > 1))
                        {
                            flg = true;
                            lb = lpp[0];
                            lb.Sort(PolygonGeometry.CompareByZ);
                            List<Point> leproc1 = new List<Point>();
                            leproc1.Add(lb[0]);
                            leproc1.Add(lb[1]);
                            leproc1.Sort(PolygonGeometry.CompareByY);
                            leproc1.Sort(PolygonGeometry.CompareByX);
                            // With edge points a0 and a1 and inner points b0 and b1, the list
                            // becomes a0, b0, a1, b1.
                            cpList.Insert(1, leproc1[0]);
                            cpList.Add(leproc1[1]);
                        }
                        else
                        {
                            // If the inner cut gives nothing usable, the edge points are discarded
                            // and the plate outline on ML is used instead.
                            cpList.Clear();
                            cpList.AddRange(GetPlateOutlinePoints(Wbranch as ContourPlate, true, ML));
                        }
                    }
                }
            // np is cleared so that the right-end check starts fresh.
            np = false;
            ////////////Right///////////////
            lpp = PSIn.PlaneIntersectList(Intersect.GetPartFacesPoints(Wbranch, Solid.SolidCreationTypeEnum.FITTED), endLine.Point1, new Point(endLine.Point1 + new Vector(0.0, 0.0, 100.0)), endLine.Point2);
            if (lpp != null)
                if (lpp.Count > 0)
                    if (PolygonGeometry.IsPlanarAtZ(lpp[0]))
                        lpp = null;
            if ((lpp != null) && (lpp.Count > 0) && (lpp[0].Count > 4))
            {
                lpp[0] = PolygonGeometry.SortAndTrimPoints(lpp[0]);
                np = true;
            }
            // The same usability rule as on the left decides between the plate outline on MR and a
            // fitting near MR.
            if ((lpp == null) || (lpp.Count <= 0) || (lpp[0] == null) || ((lpp[0].Count < 3) && (!np)))
                if (Wbranch is ContourPlate)
                {
                    cpList.AddRange(GetPlateOutlinePoints(Wbranch as ContourPlate, false, MR));
                    flg = true;
                }
                else
                {
                    // pTmp is reused when the left side already inserted the part, so Insert runs
                    // at most once per call.
                    if (pTmp == null)
                    {
                        if (Wbranch is Beam)
                        {
                            pTmp = new Beam();
                        }
                        else
                        {
                            pTmp = new PolyBeam();
                        }
                        pTmp = Wbranch;
                        pTmp.Insert();
                    }
                    Plane local = new Plane();
                    Fitting ftr = new Fitting();
                    // This fitting plane sits 50 past MR's origin in X, on the outer side of MR,
                    // as the left fitting is on the outer side of ML.
                    local.Origin = (MR.Origin + new Vector(50.0, 0.0, 0.0));
                    local.AxisX = new Vector(0.0, 0.0, 100.0);
                    local.AxisY = new Vector(0.0, 100.0, 0.0);
                    ftr.Plane = local;
                    ftr.Father = pTmp;
                    ftr.Insert();
                    fittings.Add(ftr);
                    lpp = PSIn.PlaneIntersectList(Intersect.GetPartFacesPoints(pTmp, Solid.SolidCreationTypeEnum.FITTED), endLine.Point1, new Point(endLine.Point1 + new Vector(0.0, 0.0, 100.0)), endLine.Point2);
                    if ((lpp != null) && (lpp.Count > 0) && (lpp[0].Count > 4))
                    {
                        lpp[0] = PolygonGeometry.SortAndTrimPoints(lpp[0]);
                    }
                    if ((lpp != null) && (lpp.Count > 0) && (lpp[0] != null) && (lpp[0].Count > 1))
                    {
                        List<Point> tmpPointsList = lpp[0];
                        tmpPointsList.Sort(PolygonGeometry.CompareByZ);
                        cpList.Add(tmpPointsList[0]);
                        if ((tmpPointsList.Count > 2) && (Compare.EQ(tmpPointsList[0].Y, tmpPointsList[1].Y)))
                        {
                            cpList.Add(new Point(tmpPointsList[1].X, tmpPointsList[2].Y, tmpPointsList[1].Z));
                        }
                        else
                            cpList.Add(tmpPointsList[1]);
                    }
                }
            else
                if ((lpp != null) && (lpp.Count > 0) && (lpp[0] != null) && (lpp[0].Count > 1))
                {
                    List<Point> lb = lpp[0];
                    lb.Sort(PolygonGeometry.CompareByZ);
                    // leproc2 holds the two lowest points ordered by X, with the Y sort first. The
                    // third-lowest point follows when there is one, and it supplies the Y for a
                    // corrected second point.
                    List<Point> leproc2 = new List<Point>();
                    leproc2.Add(lb[0]);
                    leproc2.Add(lb[1]);
                    leproc2.Sort(PolygonGeometry.CompareByY);
                    leproc2.Sort(PolygonGeometry.CompareByX);
                    if (lb.Count > 2)
                        leproc2.Add(lb[2]);
                    cpList.Add(leproc2[0]);
                    // For plates, the second point is inserted before the first, so the plate list
                    // ends with the right points as second then first.
                    if ((lb.Count > 2) && (Compare.EQ(leproc2[0].Y, leproc2[1].Y)))
                    {
                        if (Wbranch is ContourPlate)
                        {
                            cpList.Insert(cpList.Count - 1, new Point(leproc2[1].X, leproc2[2].Y, leproc2[1].Z));
                        }
                        else
                            cpList.Add(new Point(leproc2[1].X, leproc2[2].Y, leproc2[1].Z));
                    }
                    else
                        if (Wbranch is ContourPlate)
                    {
                        cpList.Insert(cpList.Count - 1, leproc2[1]);
                    }
                    else
                        cpList.Add(leproc2[1]);
                    if (Wbranch is ContourPlate)
                    {
                        // The inner right cut lies 50 before endLine in X and reads partPoints,
                        // the faces taken before any fitting.
                        lpp = PSIn.PlaneIntersectList(partPoints, endLine.Point1 - new Vector(50.0, 0.0, 0.0), new Point(endLine.Point1 + new Vector(-50.0, 0.0, 100.0)), new Point(endLine.Point2 - new Vector(50.0, 0.0, 0.0)));
                        flg = true;
                        if (lpp != null)
                            if (lpp.Count > 0)
                                if (PolygonGeometry.IsPlanarAtZ(lpp[0]))
                                    lpp = null;
                        if ((lpp != null) && (lpp.Count > 0) && (lpp[0].Count > 4))
                        {
                            lpp[0] = PolygonGeometry.SortAndTrimPoints(lpp[0]);
                        }
                        if ((lpp != null) && (lpp.Count > 0) && (lpp[0] != null) && (lpp[0].Count > 1))
                        {
                            lb = lpp[0];
                            lb.Sort(PolygonGeometry.CompareByZ);
                            leproc2 = new List<Point>();
                            leproc2.Add(lb[0]);
                            leproc2.Add(lb[1]);
                            leproc2.Sort(PolygonGeometry.CompareByY);
                            leproc2.Sort(PolygonGeometry.CompareByX);
                            if (lb.Count > 2)
                                leproc2.Add(lb[2]);
                            // The insert index is derived from cpList, between the two right-end points.
                            cpList.Insert(cpList.Count - 2, leproc2[0]);
                            if ((lb.Count > 2) && (Compare.EQ(leproc2[0].Y, leproc2[1].Y)))
                            {
                                // Example: four left points L0 to L3 followed by R1 and R0 become
                                // L0, L1, L2, L3, c1, c0, R1, R0 once both inner points are
                                // inserted, eight points in all.
                                cpList.Insert(cpList.Count - 3, new Point(leproc2[1].X, leproc2[2].Y, leproc2[1].Z));
                            }
                            else
                                cpList.Insert(cpList.Count - 3, leproc2[1]);
                        }
                        else
                        {
                            // If the inner cut gives nothing usable, the two right-edge points
                            // just added are removed and replaced by the plate outline on MR.
                            cpList.RemoveAt(cpList.Count - 1);
                            cpList.RemoveAt(cpList.Count - 1);
                            cpList.AddRange(GetPlateOutlinePoints(Wbranch as ContourPlate, false, MR));
                        }
                    }
                }
            // When neither end yields a point, the caller's pList is returned as is.
            if (cpList.Count == 0)
                cpList = pList;
            // The ref parameter is set to pTmp, so the caller continues with the part that carries
            // the fittings.
            if (pTmp != null)
                Wbranch = pTmp;
            return cpList;
        }

        /// <summary>
        /// Создание списка точек присоединения торцов на одном торце (левом или правом)
        /// </summary>
        /// <param name="cpList">Список входных точек</param>
        /// <param name="aGP">Плоскость, от которой отступать не следует</param>
        /// <param name="cGP">Плоскость того торца, по которой следует сделать присоединения</param>
        /// <param name="right">Выбираемый торец - правый</param>
        /// <param name="who">Двигающаяся точка для перенесения</param>
        /// <param name="index">Индекс точки последней точки прибавки</param>
        /// <param name="Oldlpp">Последний список двигающихся точек - проекция линии на оси основной пластины</param>
        /// <param name="isTrySing">Следует ли перестать прибавляьт дополнительные точки</param>
        /// <returns>Сформированный список</returns>
        List<Point> CollectPlanePoints(List<Point> cpList, GeometricPlane aGP, GeometricPlane cGP, bool right, List<Point> who, ref int index, ref List<Point> Oldlpp, bool isTrySing = false)
        {
            // index is the starting position in cpList. The walk below moves it, and the new value
            // goes back to the caller by ref.
            List<Point> resultPoints = new List<Point>();
            // An index outside the list skips the walk. The only result is the crossing of cGP
            // with the segment from the cpList end to the matching end of who, or nothing if that
            // crossing is null.
            if ((index < 0) || (index >= cpList.Count))
            {
                Point edgePoint;
                if (right)
                {
                    edgePoint = FindSegmentPlaneIntersection(cpList[0], who[0], cGP, right);
                }
                else
                    edgePoint = FindSegmentPlaneIntersection(cpList[cpList.Count - 1], who[who.Count - 1], cGP, right);
                if (edgePoint != null)
                    resultPoints.Add(edgePoint);
                return resultPoints;
            }
            if (right)
            {
                // At the right end the walk moves down while the point lies beyond the plane
                // origin's X. It stops at the first point at or before that X, or runs off below
                // zero.
                while (Compare.GT(cpList[index].X, cGP.Origin.X))
                {
                    index--;
                    if (index < 0)
                        break;
                }
            }
            else
            {
                // At the left end the walk moves up while the point lies before the plane origin's
                // X, and it may run off past the last index.
                while (Compare.LT(cpList[index].X, cGP.Origin.X))
                {
                    index++;
                    if (index == cpList.Count)
                        break;
                }
            }
            // Example: right end, X values 0, 100, 200 and 300, index 3 and a plane origin at X
            // 150. The walk stops at index 1, and the crossing is taken on the segment from 100 to
            // 200.
            if ((index >= 0) && (index < cpList.Count))
            {
                // Without a neighbour on the far side of the plane there is no segment to cross,
                // and the list is returned empty.
                if (right ? (index + 1 >= cpList.Count) : (index == 0))
                    return resultPoints;
                if (right)
                {
                    // The crossing uses the segment from index to index+1. After a downward walk,
                    // index+1 is the last point found beyond the plane.
                    resultPoints.Add(Intersection.LineToPlane(new Line(cpList[index], cpList[index + 1]), cGP));
                }
                else
                    resultPoints.Add(Intersection.LineToPlane(new Line(cpList[index - 1], cpList[index]), cGP));
                // Each crossing is also appended to Oldlpp as a new point, when the caller passes
                // a list.
                if (Oldlpp != null)
                    Oldlpp.Add(new Point(resultPoints[resultPoints.Count - 1]));
            }
            else
            {
                // The walk ran off the list, so every point it passed lies beyond the plane,
                // including the end point at 0 or Count-1.
                Point additional = null;
                if (right)
                {
                    // The end point is kept. isTrySing only decides whether it goes before the
                    // crossing with who or after it.
                    if (Compare.GE(cpList[0].X, cGP.Origin.X))
                    {
                        if (isTrySing)
                        {
                            additional = cpList[0];
                        }
                        else
                            resultPoints.Add(cpList[0]);
                        if (Oldlpp != null)
                            Oldlpp.Add(new Point(cpList[0]));
                    }
                    // The crossing uses the segment from the cpList end point to the first point
                    // of who.
                    Point lpp = FindSegmentPlaneIntersection(cpList[0], who[0], cGP, right);
                    if (lpp != null)
                        resultPoints.Add(lpp);
                    if (additional != null)
                        resultPoints.Add(additional);
                }
                else
                {
                    if (Compare.LE(cpList[cpList.Count - 1].X, cGP.Origin.X))
                    {
                        if (isTrySing)
                        {
                            additional = cpList[cpList.Count - 1];
                        }
                        else
                            resultPoints.Add(cpList[cpList.Count - 1]);
                        if (Oldlpp != null)
                            Oldlpp.Add(new Point(cpList[cpList.Count - 1]));
                    }
                    // The left end mirrors the right one, using the last point of cpList and the
                    // last point of who.
                    Point lpp = FindSegmentPlaneIntersection(cpList[cpList.Count - 1], who[who.Count - 1], cGP, right);
                    if (lpp != null)
                        resultPoints.Add(lpp);
                    if (additional != null)
                        resultPoints.Add(additional);
                }
                // When the last two results lie within 15.0 of each other, the crossing with who
                // is dropped and the end point kept. Without isTrySing the crossing is the last
                // entry; with it, the crossing is the one before.
                if (resultPoints.Count > 1)
                    if (Compare.LE(Distance.PointToPoint(resultPoints[resultPoints.Count - 1], resultPoints[resultPoints.Count - 2]), 15.0))
                        if (additional == null)
                            resultPoints.RemoveAt(resultPoints.Count - 1);
                        else
                            resultPoints.RemoveAt(resultPoints.Count - 2);
            }
            return resultPoints;
        }
    }
}
