/*
 * Filters brick beams by comparing their end points with a pair of reference points, and cuts
 * openings into bricks and surface treatments using temporary contour plates. The two filter
 * methods share one end-point match test and both finish with IsAtMortarJoint, which reads mortar
 * widths and row heights from structuresData. CreateSurfaceCutPlates inserts cut plates into a
 * surface treatment and appends each plate's contour to contourPointLists. CreateHoleOpenings
 * reads those lists back in the beam's coordinate system, so it only has work once contours have
 * been recorded there. The polygon helpers flatten points to Z = 0, test convexity, drop colliding
 * polygons and reorder polygon lists.
 */
namespace TelbeTec
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using Tekla.Structures;
    using Tekla.Structures.Catalogs;
    using Tekla.Structures.Datatype;
    using Tekla.Structures.Geometry3d;
    using Tekla.Structures.Model;
    using Tekla.Structures.Plugins;
    using pelnovel;
    using static pelnovel.Compare;
    using static System.Math;

    public partial class ModelPlugin : PluginBase
    {
        /// <summary>
        /// Returns true when the beam counts as matching the point pair. It may also delete a FRONT
        /// beam from the model and from the type's second-brick list when its start height is off
        /// from secondPoint.
        /// </summary>
        private bool FilterBrickBeam(Point firstPoint, Point secondPoint, Beam beam, double mortarWidth, double heightOffset, bool isFirstType)
        {
            // X and Z are cast to int, which truncates, so 1000.7 and 1000.2 both compare as 1000.
            // Some clauses allow a mortar-width step: secondPoint.Z 2400, mortarWidth 10 and
            // beam.StartPoint.Z 2410 match the fourth clause.
            if ((EQ((int)firstPoint.X, (int)beam.EndPoint.X) && EQ((int)firstPoint.Z, (int)beam.EndPoint.Z)) ||
                (EQ((int)secondPoint.X, (int)beam.StartPoint.X) && EQ((int)secondPoint.Z, (int)beam.StartPoint.Z)) ||
                (EQ((int)firstPoint.X, (int)beam.EndPoint.X) && EQ((int)Round(firstPoint.Z + mortarWidth, 0), (int)Round(beam.EndPoint.Z, 0))) ||
                (EQ((int)secondPoint.X, (int)beam.StartPoint.X) && EQ((int)Round(secondPoint.Z + mortarWidth, 0), (int)Round(beam.StartPoint.Z, 0))) ||
                (EQ((int)firstPoint.X, (int)beam.EndPoint.X) && EQ((int)Round(firstPoint.Z - mortarWidth, 0), (int)Round(beam.EndPoint.Z, 0))) ||
                (EQ((int)secondPoint.X, (int)beam.StartPoint.X) && EQ((int)Round(secondPoint.Z - mortarWidth, 0), (int)Round(beam.StartPoint.Z, 0))) ||
                (EQ((int)secondPoint.X, (int)beam.EndPoint.X) && EQ((int)Round(secondPoint.Z + mortarWidth, 0), (int)Round(beam.StartPoint.Z, 0))) ||
                (EQ((int)firstPoint.X, (int)beam.StartPoint.X) && EQ((int)Round(firstPoint.Z - mortarWidth, 0), (int)Round(beam.EndPoint.Z, 0))) ||
                (EQ((int)secondPoint.X, (int)beam.EndPoint.X) && EQ((int)Round(secondPoint.Z - mortarWidth, 0), (int)Round(beam.StartPoint.Z, 0))) ||
                (EQ((int)secondPoint.X, (int)beam.StartPoint.X) && GE((int)Round(beam.StartPoint.Z, 0), (int)Round(secondPoint.Z, 0)) &&
                 LE((int)Round(beam.StartPoint.Z, 0), (int)Round(secondPoint.Z - mortarWidth, 0))) ||
                (((EQ((int)firstPoint.X, (int)beam.EndPoint.X) && EQ((int)firstPoint.Z, (int)beam.EndPoint.Z)) &&
                  EQ((int)secondPoint.X, (int)beam.StartPoint.X)) && EQ((int)secondPoint.Z, (int)beam.StartPoint.Z)) ||
                (((EQ((int)secondPoint.X, (int)beam.EndPoint.X) && EQ((int)secondPoint.Z, (int)beam.EndPoint.Z)) &&
                  EQ((int)firstPoint.X, (int)beam.StartPoint.X)) && EQ((int)firstPoint.Z, (int)beam.StartPoint.Z)))
            {
                // Only FRONT beams whose solid can be read get the height and length checks below;
                // every other matched beam goes straight to the mortar-joint test.
                if (beam.Position.Depth == Position.DepthEnum.FRONT)
                {
                    var solid = beam.GetSolid();
                    if (solid != null)
                    {
                        // Reached when secondPoint.Z plus the mortar width differs from the beam
                        // start height in either direction.
                        if (LT(secondPoint.Z + mortarWidth, beam.StartPoint.Z) || GT(secondPoint.Z + mortarWidth, beam.StartPoint.Z))
                        {
                            
                            // A start height equal to secondPoint.Z itself is still accepted; any
                            // other height rejects the beam and removes it.
                            if (NE(secondPoint.Z, beam.StartPoint.Z))
                            {
                                List<Beam> list = null;
                                if (isFirstType)
                                {
                                    list = this.SecondBrickListType1;
                                }
                                else
                                {
                                    list = this.SecondBrickListType2;
                                }
                                // The beam is deleted only if it is in the list for the requested
                                // type, so a beam missing from that list is rejected but stays in
                                // the model.
                                if (list.Contains(beam))
                                {
                                    list.Remove(beam);
                                    beam.Delete();
                                }
                                return false;
                            }
                        }

                        // Beams whose start and end share X but differ in Y are treated as a span
                        // along X, with a length equal to their Y extent.
                        if (EQ(beam.StartPoint.X, beam.EndPoint.X) && NE(beam.StartPoint.Y, beam.EndPoint.Y))
                        {
                            double segmentEndX;
                            // The span runs towards decreasing X when firstPoint lies right of
                            // secondPoint. For example, start X 500 and a Y extent of 240 give an
                            // end of 260 in that case, or 740 otherwise.
                            if (GT(firstPoint.X, secondPoint.X))
                            {
                                segmentEndX = beam.StartPoint.X -
                                       Abs(beam.StartPoint.Y - beam.EndPoint.Y);
                            }
                            else
                            {
                                segmentEndX = beam.StartPoint.X +
                                       Abs(beam.StartPoint.Y - beam.EndPoint.Y);
                            }
                            // Only the X range of this segment is used, so Y and Z are set to
                            // zero.
                            LineSegment segment =
                                new LineSegment(new Point(beam.StartPoint.X, 0.0, 0.0), new Point(segmentEndX, 0.0, 0.0));

                            // With the segment from 500 to 260 and secondPoint.X 500, a
                            // firstPoint.X of 600 lies past both ends and is rejected, while 400
                            // falls inside and is accepted.
                            if (EQ(secondPoint.X, segment.Point1.X))
                            {
                                if (GT(firstPoint.X, segment.Point2.X) && GT(firstPoint.X, segment.Point1.X))
                                {
                                    return false;
                                }
                                if (LT(firstPoint.X, segment.Point2.X))
                                {
                                    if (LT(firstPoint.X, segment.Point1.X))
                                    {
                                        return false;
                                    }
                                }
                                return true;
                            }
                            return true;
                        }
                    }
                }
                // This test uses the mortar width from structuresData, not the mortarWidth
                // parameter.
                if (this.IsAtMortarJoint(isFirstType, beam, firstPoint))
                {
                    return false;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Uses the same end-point match as FilterBrickBeam, but applies the height checks that fit
        /// BEHIND and FRONT beams, and it never deletes anything.
        /// </summary>
        private bool FilterBrickBeamByDepth(Point firstPoint, Point secondPoint, Beam beam, double mortarWidth, double heightOffset, Position.DepthEnum depth, bool isFirstType)
        {
            // Unlike FilterBrickBeam, an exact match of secondPoint with the beam start only
            // counts here while structuresData.MortarWidth1 is non-zero.
            if ((EQ((int)firstPoint.X, (int)beam.EndPoint.X) && EQ((int)firstPoint.Z, (int)beam.EndPoint.Z)) ||
                (EQ((int)secondPoint.X, (int)beam.StartPoint.X) && EQ((int)secondPoint.Z, (int)beam.StartPoint.Z) && NZ(this.structuresData.MortarWidth1)) ||
                (EQ((int)firstPoint.X, (int)beam.EndPoint.X) && EQ((int)Round(firstPoint.Z + mortarWidth, 0), (int)Round(beam.EndPoint.Z, 0))) ||
                (EQ((int)secondPoint.X, (int)beam.StartPoint.X) && EQ((int)Round(secondPoint.Z + mortarWidth, 0), (int)Round(beam.StartPoint.Z, 0))) ||
                (EQ((int)firstPoint.X, (int)beam.EndPoint.X) && EQ((int)Round(firstPoint.Z - mortarWidth, 0), (int)Round(beam.EndPoint.Z, 0))) ||
                (EQ((int)secondPoint.X, (int)beam.StartPoint.X) && EQ((int)Round(secondPoint.Z - mortarWidth, 0), (int)Round(beam.StartPoint.Z, 0))) ||
                (EQ((int)secondPoint.X, (int)beam.EndPoint.X) && EQ((int)Round(secondPoint.Z + mortarWidth, 0), (int)Round(beam.StartPoint.Z, 0))) ||
                (EQ((int)firstPoint.X, (int)beam.StartPoint.X) && EQ((int)Round(firstPoint.Z - mortarWidth, 0), (int)Round(beam.EndPoint.Z, 0))) ||
                (EQ((int)secondPoint.X, (int)beam.EndPoint.X) && EQ((int)Round(secondPoint.Z - mortarWidth, 0), (int)Round(beam.StartPoint.Z, 0))) ||
                (EQ((int)secondPoint.X, (int)beam.StartPoint.X) && GE((int)Round(beam.StartPoint.Z, 0), (int)Round(secondPoint.Z, 0)) &&
                 LE((int)Round(beam.StartPoint.Z, 0), (int)Round(secondPoint.Z - mortarWidth, 0))) ||
                (((EQ((int)firstPoint.X, (int)beam.EndPoint.X) && EQ((int)firstPoint.Z, (int)beam.EndPoint.Z)) &&
                  EQ((int)secondPoint.X, (int)beam.StartPoint.X)) && EQ((int)secondPoint.Z, (int)beam.StartPoint.Z)) ||
                ((EQ((int)secondPoint.X, (int)beam.EndPoint.X) && EQ((int)secondPoint.Z, (int)beam.EndPoint.Z)) &&
                 (EQ((int)firstPoint.X, (int)beam.StartPoint.X) && EQ((int)firstPoint.Z, (int)beam.StartPoint.Z))))
            {
                // A BEHIND beam is rejected when secondPoint sits lower than one solid height
                // below the beam start. A FRONT beam is rejected when both of its ends lie above
                // the matching reference points.
                if (beam.Position.Depth == Position.DepthEnum.BEHIND)
                {
                    Solid solid = beam.GetSolid();
                    // The height of the solid's bounding box. For example, a box from 0 to 65 with
                    // a start Z of 200 rejects any secondPoint.Z below 135.
                    double solidHeight = (solid.MaximumPoint.Z - solid.MinimumPoint.Z);
                    if (LT(secondPoint.Z, beam.StartPoint.Z - solidHeight))
                    {
                        return false;
                    }
                }
                else if ((GT(beam.EndPoint.Z, firstPoint.Z) && GT(beam.StartPoint.Z, secondPoint.Z)) &&
                         (beam.Position.Depth == Position.DepthEnum.FRONT))
                {
                    return false;
                }
                // Beams that pass the depth checks can still be rejected by the mortar-joint test.
                if (this.IsAtMortarJoint(isFirstType, beam, firstPoint))
                {
                    return false;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true only when the chosen mortar width is zero and the point lies on the beam's
        /// end X, either at its end Z or exactly one row height away from it.
        /// </summary>
        private bool IsAtMortarJoint(bool isFirstType, Beam beam, Point point)
        {
            double mortarWidth = 0.0;
            double rowHeight ;
            // Type one uses MortarWidth1 with UpperHeight, and the other type uses MortarWidth2
            // with BottomHeight.
            if (!isFirstType)
            {
                mortarWidth = this.structuresData.MortarWidth2;

                rowHeight = this.structuresData.BottomHeight;
            }
            else
            {
                mortarWidth = this.structuresData.MortarWidth1;

                rowHeight = this.structuresData.UpperHeight;
            }
            // For example, with MortarWidth1 zero, UpperHeight 65 and an end Z of 65, a point at Z
            // 130 with the same X is a joint.
            if (ZR(mortarWidth) && (EQ(point.X, beam.EndPoint.X) && (EQ(point.Z, beam.EndPoint.Z) || EQ(Abs(point.Z - beam.EndPoint.Z), rowHeight))))
            {
                return true;
            }
            return false;
        }

        #region Split bricks with holes
        /// <summary>
        /// Sets Z to zero on the polygon's point objects themselves, so every other list that holds
        /// those points sees the change too.
        /// </summary>
        private void FlattenPolygon(ref Polygon polygon)
        {
            for (int i = 0; i < polygon.Points.Count; i++)
            {
                Point ppp = (polygon.Points[i] as Point);
                FlattenPoint(ref ppp);
                polygon.Points[i] = ppp;
            }
        }

        /// <summary>
        /// Null points are left as they are.
        /// </summary>
        private void FlattenPoint(ref Point point)
        {
            if (point != null)
            {
                point.Z = 0;
            }
        }

        /// <summary>
        /// Keeps, from the last to the first, the polygons that do not collide with one already kept.
        /// </summary>
        private ArrayList RemoveOverlappingPolygons(ArrayList polygons)
        {
            // The first candidate taken, which is the last polygon in the input, is always kept.
            // The result therefore comes out in reverse input order, and an empty input gives an
            // empty list.
            var polygonOutHoles = new ArrayList();

            for (int i = polygons.Count - 1; i >= 0; i--)
            {
                if (polygonOutHoles.Count == 0)
                {
                    polygonOutHoles.Add(polygons[i] as ArrayList);
                }
                else
                {
                    bool isHole = false;
                    for (int j = 0; j < polygonOutHoles.Count; j++)
                    {
                        ArrayList arrayPointHole = polygonOutHoles[j] as ArrayList;
                        Polygon polyHole = new Polygon();
                        ArrayList arrayPointOut = polyHole.Points;
                        // Both the candidate and the kept polygon are flattened before the
                        // comparison, so only their X and Y outlines decide whether they collide.
                        arrayPointOut.AddRange(FlattenPoints(polygons[i] as ArrayList));
                        FlattenPolygon(ref polyHole);
                        Polygon polyOut = new Polygon();
                        polyOut.Points.AddRange(FlattenPoints(arrayPointHole));
                        FlattenPolygon(ref polyOut);
                        var poc = new PolygonOperation();
                        // One collision with any polygon already kept is enough to drop the
                        // candidate.
                        if (poc.CsCmpTwoPolygons(polyHole, polyOut) == PolygonOperation.ComparePolygonTypeEnum.POL1_COLLIDE_POL2)
                        {
                            isHole = true;
                            break;
                        }
                    }
                    if (isHole == false)
                    {
                        polygonOutHoles.Add(polygons[i] as ArrayList);
                    }
                }
            }
            return polygonOutHoles;
        }

        /// <summary>
        /// Returns true when all corners of the polygon turn the same way.
        /// </summary>
        private bool IsConvexPolygon(ArrayList points)
        {
            bool kq = false;
            // Builds closed edges, with the last edge running from the final point back to the
            // first. An empty list gives no edges and counts as convex.
            var listLines = new List<LineSegment>();
            for (int i = 0; i < points.Count; i++)
            {
                int j = (i + 1) % points.Count;
                listLines.Add(new LineSegment((points[i] as Point), (points[j] as Point)));
            }

            // Each pair of consecutive edges is put into one of two groups, depending on whether
            // its signed turn angle is below π. For a counter-clockwise square, each turn maps to
            // 3π/2, so all four corners fall in the same group.
            int totalAngleLessThan180 = 0;
            int totalAngleMoreThan180 = 0;
            for (int j = 0; j < listLines.Count; j++)
            {
                // Wraps around so that the last edge is paired with the first one. This works
                // because there are as many edges as points.
                int k = (j + 1) % points.Count;
                var v1 = Geo.GetVectorLineSegment(listLines[j]);
                var v2 = Geo.GetVectorLineSegment(listLines[k]);
                double angle = GetSignedAngle(v1, v2);
                // A straight-through vertex has an angle of 0 and is counted below π.
                if (GE(angle, 3.141592653589793))
                {
                    totalAngleMoreThan180 += 1;
                }
                else
                {
                    totalAngleLessThan180 += 1;
                }
            }
            // The polygon is convex only when all of its turns fall on the same side of π.
            if ((totalAngleLessThan180 == 0) || (totalAngleMoreThan180 == 0))
            {
                kq = true;
            }
            return kq;
        }

        /// <summary>
        /// Maps the unsigned angle, which lies in the range 0 to π, onto 0 to 2π, using the sign of
        /// the Z part of the cross product. A left turn of π/2 becomes 3π/2, while a right turn
        /// stays π/2. Only Z is read, so the result is only meaningful for vectors in the XY plane.
        /// </summary>
        private double GetSignedAngle(Vector first, Vector second) {
            double angle = first.GetAngleBetween(second);
            double radian;
            if (GT((first.Cross(second)).Z, 0.0))
            {
                radian = 6.283185307179586 - angle;
            }
            else
            {
                radian = angle;
            }
            return radian;
        }

        /// <summary>
        /// The exact negation of IsConvexPolygon, so an empty list counts as not concave.
        /// </summary>
        private bool IsConcavePolygon(ArrayList points)
        {
            bool kq = false;
            kq = !(this.IsConvexPolygon(points));
            return kq;
        }
        #endregion
        
        /// <summary>
        /// Returns early when the beam has no coordinate system. Only convex contours are used as
        /// openings.
        /// </summary>
        private void CreateHoleOpenings(Beam beam)
        {
            if (!HasCoordinateSystem(beam))
            {
                return;
            }
            CoordinateSystem coordinateSystem = beam.GetCoordinateSystem();
            // The recorded contours are registered with the plane helper before Begin switches to
            // the beam's coordinate system. End is called after the loop to close the plane again.
            SetPlane plane = new SetPlane(new Model());
            plane.AddArrayList(this.contourPointLists);
            plane.Begin(coordinateSystem);
            Polygon outline = this.GetPartOutline(beam);
            // Each contour recorded in contourPointLists is checked against this beam's outline.
            foreach (ArrayList contourPoints in this.contourPointLists)
            {
                Polygon polygon = new Polygon();
                polygon.Points.AddRange(contourPoints);
                if (!IsConcavePolygon(contourPoints))
                {
                    // Copies the points before flattening, because FlattenPolygon changes the
                    // point objects themselves and would otherwise set Z to zero on the stored
                    // contours.
                    Polygon flatPolygon = new Polygon();
                    foreach (Point contourPoint in polygon.Points)
                    {
                        flatPolygon.Points.Add(new Point(contourPoint.X, contourPoint.Y, contourPoint.Z));
                    }
                    this.FlattenPolygon(ref flatPolygon);
                    PolygonOperation operation = new PolygonOperation();
                    PolygonOperation.ComparePolygonTypeEnum compareResult = 
                        operation.CsCmpTwoPolygons(flatPolygon, outline);

                    // Only contours that collide with the outline are cut, and only the first
                    // intersection piece is used.
                    if (compareResult == PolygonOperation.ComparePolygonTypeEnum.POL1_COLLIDE_POL2)
                    {
                        List<PolygonOperation.PolygonWithHoles> intersections = operation.PolygonOperations(flatPolygon,
                                                            outline,
                                                            PolygonOperation.PolygonOperationsEnum.INTERSECT);
                        if (intersections.Count > 0)
                        {
                            Polygon contourPolygon = intersections[0].contourPolygon;
                            if (contourPolygon.Points.Count >= 3)
                            {
                                Solid solid = beam.GetSolid();
                                // For example, a solid whose lowest local Z is -55 gives a
                                // thickness of 110, which spans the solid on both sides of the
                                // flattened, middle-depth plate.
                                double thickness = 2.0 * Abs(solid.MinimumPoint.Z);
                                ContourPlate plate =
                                    this.CreateContourPlate(contourPolygon, beam.GetCoordinateSystem().Origin.Y, thickness);
                                if (plate != null)
                                {
                                    plate.Class = ResourceStringLoader.LookUpString(27403);
                                    plate.Position.Depth = Position.DepthEnum.MIDDLE;
                                    plate.Name = ResourceStringLoader.LookUpString(20532);
                                    if (plate.Insert())
                                    {
                                        BooleanPart part =
                                        new BooleanPart
                                        {
                                            Father = beam,
                                            OperativePart = plate
                                        };
                                        // The plate is deleted only after the BooleanPart insert
                                        // succeeds. If that insert fails, the plate stays in the
                                        // model.
                                        if (part.Insert())
                                        {
                                            plate.Delete();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            plane.End();
        }

        /// <summary>
        /// Returns null for fewer than three points. The plate is not inserted here, and originY is
        /// not read.
        /// </summary>
        private ContourPlate CreateContourPlate(Polygon polygon, double originY, double thickness)
        {
            ContourPlate contourPlate = null;

            if (polygon.Points.Count >= 3)
            {
                ContourPlate plate = new ContourPlate();
                // Rounds the thickness to two decimals, so 109.996 becomes 110. The profile text
                // then formats the number with this.culture, which sets its decimal separator.
                thickness = Round(thickness, 2);
                string profileString = ResourceStringLoader.LookUpString(27646) + thickness.ToString(this.culture);
                foreach (Point point in polygon.Points)
                {
                    ContourPoint contourPoint = new ContourPoint(point, null);
                    plate.Contour.ContourPoints.Add(contourPoint);
                }
                plate.Profile.ProfileString = profileString;
                contourPlate = plate;
            }

            return contourPlate;
        }

        /// <summary>
        /// Uses a 1-based index: with values 10, 20, 30, index 2 gives 20, while index 0 or 5 gives
        /// the last value, 30. An empty list throws, because of the index Count - 1.
        /// </summary>
        internal static double GetListItemOrLast(List<double> values, int index)
        {
            double value = 0.0;

            if ((values.Count < index) || (index <= 0))
            {
                value = values[values.Count - 1];
            }
            else
            {
                value = values[index - 1];
            }

            return value;
        }

        /// <summary>
        /// The polygon at index 0 is never turned into a plate. Each non-empty polygon from index 1
        /// onwards becomes a cut plate in the surface treatment.
        /// </summary>
        private void CreateSurfaceCutPlates(Part wallPart, ArrayList polygons, SurfaceTreatment surfaceTreatment)
        {
            Solid solid = wallPart.GetSolid();
            // Plates are placed 1 below the wall solid's largest Y, then shifted by DepthOffset in
            // the direction given by brickDirection.
            double topY = solid.MaximumPoint.Y - 1.0;
            for (int i = 1; i < polygons.Count; i++)
            {
                ArrayList list = polygons[i] as ArrayList;
                if (list.Count > 0)
                {
                    ContourPlate plate = new ContourPlate();
                    // The points are adjusted first, and only X and Z of the adjusted points are
                    // kept; Y is replaced by the computed depth.
                    list = this.contourAdjuster.WindowHoleAdjustment(list);
                    for (int j = 0; j < list.Count; j++)
                    {
                        var point = (list[j] as Point);
                        var ptAdd = new Point(point.X, topY + this.structuresData.DepthOffset * this.brickDirection, point.Z);
                        plate.AddContourPoint(new ContourPoint(ptAdd, null));
                    }

                    plate.Class = ResourceStringLoader.LookUpString(27403);
                    plate.Material.MaterialString = ResourceStringLoader.LookUpString(21420);
                    // The thickness is twice the surface treatment thickness plus 10, so a
                    // thickness of 20 gives 50.
                    plate.Profile.ProfileString = ResourceStringLoader.LookUpString(27646) +
                                                  ((2.0 * surfaceTreatment.Thickness) + 10.0)
                                                  .ToString(this.culture);
                    plate.Position.Depth = Position.DepthEnum.MIDDLE;

                    bool inserted = false;
                    inserted = plate.Insert();
                    BooleanPart part = null;

                    // The boolean part is inserted whether or not the plate insert succeeded.
                    part = new BooleanPart();
                    part.Father = surfaceTreatment;
                    part.SetOperativePart(plate);
                    part.Insert();

                    // The contour is recorded for CreateHoleOpenings even when the insert failed,
                    // but only inserted plates are added to createdPlates.
                    this.contourPointLists.Add(plate.Contour.ContourPoints);

                    if (inserted)
                    {
                        this.createdPlates.Add(plate);
                    }
                }
            }
        }

        /// <summary>
        /// Keeps the first polygon in front and orders the rest by descending MaxPointX. With two
        /// or fewer polygons, the list is left unchanged.
        /// </summary>
        private void SortPolygonsByArea(ref ArrayList polygons)
        {
            if (polygons.Count > 2)
            {
                List<List<Point>> polyListsBrick = new List<List<Point>>();
                var polyTemps = new Polygon();
                ArrayList arrayStart = new ArrayList();
                arrayStart.Add(polygons[0] as ArrayList);
                for (int i = 1; i < polygons.Count; i++)
                {
                    // The same Polygon is reused as a carrier; only its point list is swapped on
                    // each pass before conversion.
                    polyTemps.Points = polygons[i] as ArrayList;
                    var temp = Geo.ConvertListPointsFromPolygon(polyTemps);
                    polyListsBrick.Add(temp);
                }

                polyListsBrick = polyListsBrick.OrderByDescending(b => MaxPointX(b)).ToList();
                foreach (var item in polyListsBrick)
                {
                    arrayStart.Add(Geo.ConvertPolygonFromListPoint(item).Points);
                }
                // Replaces the caller's reference with a newly built list, rather than reordering
                // the original list.
                polygons = arrayStart;
            }
        }

        /// <summary>
        /// Closes a plane opened with Begin.
        /// </summary>
        private void EndPlane(SetPlane plane)
        {
            plane.End();

        }
    }
}
