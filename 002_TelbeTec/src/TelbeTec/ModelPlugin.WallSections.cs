/*
 * Cuts a wall outline, given as points lying at one Y, into contour plates along the top of a wall
 * part and around its gaps. AddSectionPlates and SplitWallSection walk the outline from chosen
 * corners, stop at the solid's bounding-box edges, close each piece with a box corner and pass it
 * through ApplyJointOffsets to CreateContourPlate. CreateContourPlate inserts the plate 1 unit
 * inside the wall face chosen by the shared wallSide field and records it in contourPointLists and
 * createdPlates. CreateWallPolygons fills holePolygons with the areas of the wall's bounding
 * rectangle that the wall does not cover. Point lookups use Contains and IndexOf, so they depend
 * on Point equality and on a shared Y.
 */
namespace TelbeTec
{
    using System;
    using System.Collections.Generic;
    using System.Collections;
    using System.Linq;
    using System.Windows.Forms;
    using Tekla.Structures.Catalogs;
    using Tekla.Structures.Geometry3d;
    using Tekla.Structures.Model;
    using Tekla.Structures.Plugins;

    public partial class ModelPlugin : PluginBase
    {
        /// <summary>
        /// Returns true only when both bottom corners of the solid's box, taken at the outline's Y,
        /// are outline points and the segment between them meets the solid at no more than two
        /// points.
        /// </summary>
        private bool IsClearOfSolid(ArrayList pointsFromPlug, Solid part)
        {
            Point p1, p2;
            // Both corners take Y from the first outline point, because Contains matches on Point
            // equality and would miss them at any other Y.
            p1 = new Point(part.MaximumPoint.X, ((Point)pointsFromPlug[0]).Y, part.MinimumPoint.Z);
            p2 = new Point(part.MinimumPoint.X, ((Point)pointsFromPlug[0]).Y, part.MinimumPoint.Z);
            bool contain = pointsFromPlug.Contains(p1);
            if (!contain)
            {
                return false;
            }
            if (!pointsFromPlug.Contains(p2))
            {
                return false;
            }
            // More than two hits means the bottom edge passes in and out of the solid, so the
            // outline is not a single run along it.
            ArrayList intersect = part.Intersect(p2, p1);
            if (intersect.Count > 2)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Builds up to two plates from one outline: a left piece from the topmost-leftmost point
        /// to the solid's minimum X, and a right piece from the topmost-rightmost point to its
        /// maximum X. Each piece is closed with the matching top corner of the solid's box and
        /// needs at least three points.
        /// </summary>
        private void AddSectionPlates(ArrayList pointsFromPlug, Part plate)
        {
            Part p = plate;
            if (p == null)
            {
                return;
            }
            // Nothing is done for a null plate; otherwise its solid supplies the X limits and top
            // Z used to cut and close both pieces.
            Solid s = plate.GetSolid();
            ArrayList resultPoints = FlattenPoints(pointsFromPlug);
            // The Y is read before flattening, so it is the outline's real plane Y and is reused
            // for the closing corners.
            double y = ((Point)pointsFromPlug[0]).Y;
            Polygon poly = new Polygon();
            poly.Points.AddRange(resultPoints);
            ArrayList localPoints = new ArrayList();
            // The polygon is built from flattened points so the orientation test works in the wall
            // plane; the left piece is walked with one orientation and the right piece below with
            // the opposite one.
            if (pelnovel.PolygonOperation.GetPolygonOrientation(poly))
            {
                poly.Points.Reverse();
            }
            // Flattening a second time swaps Y and Z back, so resultPoints is again in model axes,
            // now in the chosen order and without nulls.
            resultPoints = FlattenPoints(poly.Points);
            ArrayList localResultPoints = GetTopmostPoints(resultPoints);
            ArrayList pointsForTop = GetLeftmostPoints(localResultPoints);
            if (pointsForTop.Count > 0)
            {
                Point indexInList = (Point)pointsForTop[0];
                // The start point is an element of resultPoints itself, so IndexOf finds it unless
                // the list is empty.
                int contourList = resultPoints.IndexOf(indexInList);
                if (contourList != -1)
                {
                    // Rotating makes the walk begin at the start corner and wrap around the
                    // outline, stopping at the first point on the solid's minimum X.
                    resultPoints = RotatePointsFrom(resultPoints, contourList);
                    localPoints = new ArrayList();
                    foreach (Point pt in resultPoints)
                    {
                        if (pt != null)
                        {
                            localPoints.Add(pt);
                            if (pelnovel.Compare.EQ(pt.X, s.MinimumPoint.X))
                            {
                                break;
                            }
                        }
                    }
                    // The top-left corner of the solid's box closes the piece back to the start
                    // level.
                    localPoints.Add(new Point(s.MinimumPoint.X, y, s.MaximumPoint.Z));
                    if (localPoints.Count >= 3)
                    {
                        ApplyJointOffsets(localPoints, plate);
                        CreateContourPlate(localPoints, s);
                    }
                }
            }
            // The right piece starts again from the unmodified input, so the left pass does not
            // affect it.
            resultPoints = FlattenPoints(pointsFromPlug);
            Polygon polyCut = new Polygon();
            polyCut.Points.AddRange(resultPoints);
            localPoints = new ArrayList();
            if (!pelnovel.PolygonOperation.GetPolygonOrientation(polyCut))
            {
                polyCut.Points.Reverse();
            }
            resultPoints = FlattenPoints(polyCut.Points);
            localResultPoints = GetTopmostPoints(resultPoints);
            // If the outline has no points, this list is empty, localPoints stays empty and the
            // count check below ends the method.
            ArrayList rightPoint = GetRightmostPoints(localResultPoints);
            if (rightPoint.Count > 0)
            {
                Point index = (Point)rightPoint[0];
                int indexInList = resultPoints.IndexOf(index);
                // A start point that cannot be found ends the method without a right plate.
                if (indexInList == -1)
                {
                    return;
                }
                resultPoints = RotatePointsFrom(resultPoints, indexInList);
                localPoints = new ArrayList();
                foreach (Point pt in resultPoints)
                {
                    if (pt != null)
                    {
                        localPoints.Add(pt);
                        if (pelnovel.Compare.EQ(pt.X, s.MaximumPoint.X))
                        {
                            break;
                        }
                    }

                }
                // The top-right corner of the solid's box closes the right piece.
                localPoints.Add(new Point(s.MaximumPoint.X, y, s.MaximumPoint.Z));
            }

            if (localPoints.Count < 3)
            {
                return;
            }
            ApplyJointOffsets(localPoints, plate);
            CreateContourPlate(localPoints, s);
        }

        /// <summary>
        /// Returns a cyclic copy starting at index, for example [a,b,c,d] with index 2 gives
        /// [c,d,a,b]; an empty list gives an empty result.
        /// </summary>
        private ArrayList RotatePointsFrom(ArrayList listResultPoints, int index)
        {
            ArrayList resList = new ArrayList();
            int listCount = listResultPoints.Count;
            for (int j = index; j < listCount + index; j++)
            {
                resList.Add(listResultPoints[j % listCount]);
            }
            return resList;
        }

        /// <summary>
        /// Finds the highest Z, then returns every point equal to it within the Compare tolerance,
        /// so tied corners all come back in list order. An empty or all-null list gives an empty
        /// result.
        /// </summary>
        private ArrayList GetTopmostPoints(ArrayList points)
        {
            ArrayList res = new ArrayList();
            double pointsTop = double.MinValue;
            foreach (Point pt in points)
            {
                if (pt != null && pelnovel.Compare.GT(pt.Z, pointsTop))
                {
                    pointsTop = pt.Z;
                }
            }
            foreach (Point pt in points)
            {
                if (pt is object && pelnovel.Compare.EQ(pt.Z, pointsTop))
                {
                    res.Add(pt);
                }
            }
            return res;
        }

        /// <summary>
        /// Same two-pass scheme as GetTopmostPoints on X: the smallest X is found first, then all
        /// points matching it within tolerance are returned.
        /// </summary>
        private ArrayList GetLeftmostPoints(ArrayList points)
        {
            ArrayList res = new ArrayList();
            double leftPoints = double.MaxValue;
            foreach (Point pt in points)
            {
                if (pt is object && pelnovel.Compare.LT(pt.X, leftPoints))
                {
                    leftPoints = pt.X;
                }
            }
            foreach (Point pt in points)
            {
                if (pt is object && pelnovel.Compare.EQ(pt.X, leftPoints))
                {
                    res.Add(pt);
                }
            }
            return res;
        }

        /// <summary>
        /// Mirror of GetLeftmostPoints keeping the points with the largest X.
        /// </summary>
        private ArrayList GetRightmostPoints(ArrayList points)
        {
            ArrayList res = new ArrayList();
            double rightPointValue = double.MinValue;
            foreach (Point pt in points)
            {
                if (pt is object && pelnovel.Compare.GT(pt.X, rightPointValue))
                {
                    rightPointValue = pt.X;
                }
            }
            foreach (Point pt in points)
            {
                if (pt is object && pelnovel.Compare.EQ(pt.X, rightPointValue))
                {
                    res.Add(pt);
                }
            }
            return res;
        }

        /// <summary>
        /// Splits an outline into plates for a wall part: a right piece from the start up to the
        /// solid's maximum X, a left piece from the topmost-rightmost point up to the top edge, and
        /// one plate for each dip of the outline below the top edge.
        /// </summary>
        private void SplitWallSection(ArrayList pointsListPrChecheniu, double coordinate, Part plate)
        {
            Solid part = plate.GetSolid();
            // The right piece is only built when the outline does not already start on the solid's
            // maximum X.
            if (pelnovel.Compare.NE(((Point)pointsListPrChecheniu[0]).X, part.MaximumPoint.X))
            {
                ArrayList maxPoint = new ArrayList();
                foreach (Point localPoint in pointsListPrChecheniu)
                {
                    maxPoint.Add(localPoint);
                    if (pelnovel.Compare.EQ(localPoint.X, part.MaximumPoint.X))
                    {
                        break;
                    }
                }
                // The closing corner always makes the list non-empty, so too-short pieces are
                // rejected by the point check inside CreateContourPlate, not by this count test.
                maxPoint.Add(new Point(part.MaximumPoint.X, ((Point)pointsListPrChecheniu[0]).Y, part.MaximumPoint.Z));
                if (maxPoint.Count > 0)
                {
                    ApplyJointOffsets(maxPoint, plate);
                    CreateContourPlate(maxPoint, part);
                }
            }
            // The top-left corner of the box, at the outline's Y; if it is already an outline
            // point no left piece is built.
            Point point1 = new Point(part.MinimumPoint.X, ((Point)pointsListPrChecheniu[0]).Y, part.MaximumPoint.Z);

            int lastPoints = -1;
            if (!pointsListPrChecheniu.Contains(point1))
            {
                ArrayList arrayList = new ArrayList();
                // FindStartIndex returns -1 when no matching point is found, and then the left
                // piece holds only the closing corner and is skipped.
                lastPoints = FindStartIndex(pointsListPrChecheniu, part);
                if (lastPoints >= 0)
                {
                    for (int i = lastPoints; i < pointsListPrChecheniu.Count; i++)
                    {
                        Point pt = (Point)pointsListPrChecheniu[i];
                        arrayList.Add(pt);
                        // The walk stops at the first point on the top edge, so the left piece
                        // runs from the start point to where the outline reaches the top again.
                        if (pelnovel.Compare.EQ(pt.Z, part.MaximumPoint.Z))
                        {
                            break;
                        }
                    }
                }
                arrayList.Add(new Point(part.MinimumPoint.X, ((Point)pointsListPrChecheniu[0]).Y, part.MaximumPoint.Z));
                if (arrayList.Count >= 3)
                {
                    ApplyJointOffsets(arrayList, plate);
                    CreateContourPlate(arrayList, part);
                }
            }

            // The backward pass below prepends points so arrayList1 keeps forward order; boolean
            // marks an open run started at a point on the top edge.
            bool boolean = false;
            ArrayList arrayList1 = new ArrayList();
            // Index 0 is never visited, and reaching the start index of the left piece ends the
            // method so its points are not reused; when no left piece was searched, lastPoints
            // stays -1 and never matches.
            for (int i = pointsListPrChecheniu.Count - 1; i > 0; i--)
            {
                if (i == lastPoints)
                {
                    return;
                }
                // A top-edge point whose predecessor is below the top edge starts a run; if a run
                // is already open, it is closed with a copy of this point and emitted first.
                if (pelnovel.Compare.EQ(((Point)pointsListPrChecheniu[i]).Z, part.MaximumPoint.Z) && pelnovel.Compare.NE(((Point)pointsListPrChecheniu[i - 1]).Z, part.MaximumPoint.Z))
                {
                    if (boolean)
                    {
                        arrayList1.Insert(0, new Point((Point)pointsListPrChecheniu[i]));
                        CreateContourPlate(arrayList1, part);
                        arrayList1.Clear();
                    }
                    boolean = true;
                    arrayList1.Insert(0, pointsListPrChecheniu[i]);
                }
                else if (pelnovel.Compare.NE(((Point)pointsListPrChecheniu[i]).Z, part.MaximumPoint.Z))
                {
                    arrayList1.Insert(0, pointsListPrChecheniu[i]);
                }
                else if (pelnovel.Compare.EQ(((Point)pointsListPrChecheniu[i]).Z, part.MaximumPoint.Z) && boolean)
                {
                    arrayList1.Insert(0, pointsListPrChecheniu[i]);
                    boolean = false;
                    CreateContourPlate(arrayList1, part);
                    arrayList1.Clear();
                }
            }
        }

        /// <summary>
        /// Returns the index of the highest point, with ties broken by larger X, starting from the
        /// solid's minimum point. The candidate is rebuilt at the first point's Y, so IndexOf only
        /// finds points that share that Y; -1 comes back for a null or empty list or no match.
        /// </summary>
        private int FindStartIndex(ArrayList points, Solid part)
        {
            Point point = part.MinimumPoint;
            int resultIndex = -1;
            if (points is object && points.Count > 0)
            {
                double yPos = ((Point)points[0]).Y;
                foreach (Point pt in points)
                {
                    if (pelnovel.Compare.GT(pt.Z, point.Z))
                    {
                        CopyPoint(new Point(pt.X, yPos, pt.Z), ref point);
                    }
                    else if (pelnovel.Compare.EQ(pt.Z, point.Z) && pelnovel.Compare.GT(pt.X, point.X))
                    {
                        CopyPoint(new Point(pt.X, yPos, pt.Z), ref point);
                    }
                }
                resultIndex = points.IndexOf(point);
            }
            return resultIndex;
        }

        /// <summary>
        /// Returns the index of the point with the smallest X, with ties broken by smaller Z,
        /// starting from the solid's maximum point; -1 if the chosen point is not in the list.
        /// </summary>
        internal int FindBottomLeftIndex2(ArrayList pointsList, Solid solid)
        {
            int pointIndex;
            Point point;
            pointIndex = -1;
            point = solid.MaximumPoint;
            foreach (Point pt in pointsList)
            {
                if (pelnovel.Compare.LT(pt.X, point.X))
                {
                    CopyPoint(pt, ref point);
                    continue;
                }
                if (pelnovel.Compare.EQ(pt.X, point.X))
                {
                    if (pelnovel.Compare.LT(pt.Z, point.Z))
                    {
                        CopyPoint(pt, ref point);
                    }
                }
            }
            pointIndex = pointsList.IndexOf(point);
            return pointIndex;
        }

        /// <summary>
        /// Cuts the part's solid with the XY plane of its own coordinate system and keeps the first
        /// returned contour; a null part or no contour gives an empty polygon.
        /// </summary>
        private Polygon GetPartOutline(Part part)
        {
            Polygon projectionPoints = new Polygon();
            Part p = part;
            if (p != null)
            {
                Solid s = part.GetSolid();
                CoordinateSystem cs = part.GetCoordinateSystem();
                Point P2 = cs.Origin + (Vector)cs.AxisX;
                Point P3 = cs.Origin + (Vector)cs.AxisY;
                ArrayList faceContour = pelnovel.Intersect.IntersectAllFaces(s, cs.Origin, P2, P3);
                if (faceContour != null)
                {
                    if (faceContour.Count > 0)
                    {
                        projectionPoints.Points.AddRange(faceContour[0] as ArrayList);
                    }
                }
            }
            return projectionPoints;
        }

        /// <summary>
        /// Cuts the wall solid with a plane 1 unit inside the face chosen by wallSide, then adds to
        /// holePolygons the parts of the section's bounding rectangle not covered by its first
        /// contour, plus every further contour. Returns true if anything was added.
        /// </summary>
        private bool CreateWallPolygons(Part gigant)
        {
            bool inside = false;
            if (gigant != null)
            {
                Solid gig = gigant.GetSolid();
                // Cutting 1 unit inside the face rather than on it yields a full section of the
                // solid.
                double yPos = gig.MaximumPoint.Y - 1D;
                if (wallSide == 1)
                {
                    yPos = gig.MinimumPoint.Y + 1D;
                }
                CoordinateSystem cs = gigant.GetCoordinateSystem();
                cs.Origin.Y = yPos;
                cs.AxisX.Cross(cs.AxisY);
                Point P2 = cs.Origin + (Vector)cs.AxisX;
                Point P3 = cs.Origin + (Vector)cs.AxisY;
                ArrayList faceContour = pelnovel.Intersect.IntersectAllFaces(gig, cs.Origin, P2, P3);
                Polygon gigantPoly;
                ArrayList resultPoints;
                List<Point> listPoints;
                pelnovel.PolygonOperation poly;
                List<pelnovel.PolygonOperation.PolygonWithHoles> polyResult;
                Polygon resultPolygon;
                if (faceContour != null)
                {
                    if (faceContour.Count > 0)
                    {
                        gigantPoly = new Polygon();
                        Polygon cutPoly = new Polygon();
                        // The contour is flattened so its X and Z lie in the polygon plane, which
                        // lets the 2D difference below run in the wall's elevation.
                        gigantPoly.Points.AddRange(FlattenPoints(faceContour[0] as ArrayList));
                        resultPoints = FlattenPoints(faceContour[0] as ArrayList);
                        listPoints = new List<Point>();
                        foreach (Point pt in resultPoints)
                        {
                            if (pt is object)
                            {
                                listPoints.Add(pt);
                            }
                        }

                        // The rectangle is built at Z 0 from the flattened bounds, so it lies in
                        // the same plane as the flattened contour.
                        cutPoly = CreateRectangle(GetBoundingBox(listPoints), 0D);
                        poly = new pelnovel.PolygonOperation();
                        // Subtracting the outline from its bounding rectangle leaves the notches
                        // and recesses along its edge.
                        polyResult = poly.PolygonOperations(cutPoly, gigantPoly, pelnovel.PolygonOperation.PolygonOperationsEnum.DIFFERENCE);
                        foreach (pelnovel.PolygonOperation.PolygonWithHoles item in polyResult)
                        {
                            resultPolygon = item.contourPolygon;
                            holePolygons.Add(resultPolygon);
                            inside = true;
                        }
                    }
                }
                // Contours after the first are taken as openings inside the section and added to
                // holePolygons unchanged apart from flattening.
                if (faceContour is object && faceContour.Count > 1)
                {
                    int index = 1;
                    while (index < faceContour.Count)
                    {
                        ArrayList points = FlattenPoints(faceContour[index] as ArrayList);
                        Polygon polygon = new Polygon();
                        polygon.Points.AddRange(points);
                        holePolygons.Add(polygon);
                        inside = true;
                        index++;
                    }
                }

            }
            return inside;
        }

        /// <summary>
        /// Uses tolerant comparisons for each axis. An empty list gives a box whose minimum is
        /// double.MaxValue and maximum double.MinValue.
        /// </summary>
        private AABB GetBoundingBox(List<Point> pointsList)
        {
            double X = double.MaxValue;
            double Y = double.MaxValue;
            double Z = double.MaxValue;
            double maxX = double.MinValue;
            double maxY = double.MinValue;
            double maxZ = double.MinValue;
            foreach (Point localPoint in pointsList)
            {
                if (pelnovel.Compare.LT(localPoint.X, X))
                {
                    X = localPoint.X;
                }
                if (pelnovel.Compare.LT(localPoint.Y, Y))
                {
                    Y = localPoint.Y;
                }
                if (pelnovel.Compare.LT(localPoint.Z, Z))
                {
                    Z = localPoint.Z;
                }
                if (pelnovel.Compare.GT(localPoint.X, maxX))
                {
                    maxX = localPoint.X;
                }
                if (pelnovel.Compare.GT(localPoint.Y, maxY))
                {
                    maxY = localPoint.Y;
                }
                if (pelnovel.Compare.GT(localPoint.Z, maxZ))
                {
                    maxZ = localPoint.Z;
                }
            }
            return new AABB(new Point(X, Y, Z), new Point(maxX, maxY, maxZ));
        }

        /// <summary>
        /// Lays the four corners of the box's X-Y extent at the given Z, in the order max-max,
        /// max-min, min-min, min-max; a null box gives an empty polygon.
        /// </summary>
        private Polygon CreateRectangle(AABB rectPlane, double Z)
        {
            Polygon polygon1 = new Polygon();
            if (rectPlane is object)
            {
                Point point = new Point(rectPlane.MinPoint.X, rectPlane.MinPoint.Y, Z);
                Point point2 = new Point(rectPlane.MaxPoint.X, rectPlane.MinPoint.Y, Z);
                Point point3 = new Point(rectPlane.MaxPoint.X, rectPlane.MaxPoint.Y, Z);
                Point point4 = new Point(rectPlane.MinPoint.X, rectPlane.MaxPoint.Y, Z);
                polygon1.Points.Add(point3);
                polygon1.Points.Add(point2);
                polygon1.Points.Add(point);
                polygon1.Points.Add(point4);
            }
            return polygon1;
        }

        /// <summary>
        /// Returns a new point with Y and Z swapped, so applying it twice gives back the original
        /// coordinates; null stays null.
        /// </summary>
        private Point FlattenPoint(Point point)
        {
            Point point2 = null;
            if (point != null)
            {
                point2 = new Point
                {
                    X = point.X,
                    Y = point.Z,
                    Z = point.Y
                };
            }
            return point2;
        }

        /// <summary>
        /// Builds new flattened points and drops null entries, so the result can be shorter than
        /// the input.
        /// </summary>
        private ArrayList FlattenPoints(ArrayList points)
        {
            ArrayList arrayList = new ArrayList();
            foreach (Point item in points)
            {
                if (item != null)
                {
                    arrayList.Add(FlattenPoint(item));
                }
            }
            return arrayList;
        }

        /// <summary>
        /// Inserts one contour plate from the given points, projected to 1 unit inside the wall
        /// face chosen by wallSide. Returns false when the points fail HasDuplicatePoints2 or the
        /// insert fails, and only records successful plates.
        /// </summary>
        private bool CreateContourPlate(ArrayList pointsFromPlug, Solid sol)
        {
            var localPoints = new ArrayList();
            bool result = false;
            // Thickness is the larger of BottomWidth and UpperWidth plus 2; for example widths 100
            // and 120 give a profile of 122.
            double profileWidth = structuresData.BottomWidth + 2.0;
            double yPos = sol.MaximumPoint.Y - 1.0;
            if (wallSide == 1)
            {
                yPos = sol.MinimumPoint.Y + 1.0;
            }
            if (pelnovel.Compare.GT(structuresData.UpperWidth, structuresData.BottomWidth))
            {
                profileWidth = structuresData.UpperWidth + 2.0;
            }
            if (!HasDuplicatePoints2(pointsFromPlug))
            {
                return result;
            }
            var plate = new ContourPlate();
            foreach (Point item in pointsFromPlug)
            {
                // AdjustPointForOpenings gets the caller's point object, and the same object is
                // stored in localPoints.
                AdjustPointForOpenings(item, sol, true);
                localPoints.Add(item);
                var point3 = new Point(item.X, yPos, item.Z);
                plate.AddContourPoint(new ContourPoint(point3, null));
            }
            plate.Class = ResourceStringLoader.LookUpString(27403);
            plate.Material.MaterialString = ResourceStringLoader.LookUpString(21420);
            plate.Profile.ProfileString = profileWidth.ToString(culture);
            plate.Position.Depth = Tekla.Structures.Model.Position.DepthEnum.FRONT;
            if (wallSide == 1)
            {
                plate.Position.Depth = Tekla.Structures.Model.Position.DepthEnum.BEHIND;
            }
            var insertSucceeded = plate.Insert();
            result = insertSucceeded;
            if (!insertSucceeded)
            {
                return result;
            }

            // After insertion the solid is checked: on side 0, a plate whose maximum Y does not
            // pass the wall's maximum Y is flipped to BEHIND; on any other side, a plate whose
            // minimum Y does not pass the wall's minimum Y is flipped to FRONT.
            Solid solid = plate.GetSolid();
            if (wallSide == 0)
            {
                if (pelnovel.Compare.LE(solid.MaximumPoint.Y, sol.MaximumPoint.Y))
                {
                    plate.Position.Depth = Tekla.Structures.Model.Position.DepthEnum.BEHIND;
                    plate.Modify();
                }
            }
            else if (pelnovel.Compare.GE(solid.MinimumPoint.Y, sol.MinimumPoint.Y))
            {
                plate.Position.Depth = Tekla.Structures.Model.Position.DepthEnum.FRONT;
                plate.Modify();
            }
            // The point list is stored in contourPointLists beside the plate in createdPlates.
            contourPointLists.Add(localPoints);
            if (insertSucceeded)
            {
                createdPlates.Add(plate);
            }
            return result;
        }

        /// <summary>
        /// Returns true only when there are at least three points and no two are equal. The check
        /// is pairwise, so its cost grows with the square of the count.
        /// </summary>
        private bool HasDuplicatePoints2(ArrayList points)
        {
            bool isPointsValid = true;
            if (points.Count >= 3)
            {
                for (int i = 0; i < points.Count; i++)
                {
                    for (int j = 0; j < points.Count; j++)
                    {
                        if (i != j)
                        {
                            Point tekPoin = points[i] as Point;
                            Point viborkaPoint = points[j] as Point;
                            // Casting to object still calls the Point type's own Equals override,
                            // so equality is the same as in Contains and IndexOf.
                            if (((object)tekPoin).Equals(viborkaPoint))
                            {
                                isPointsValid = false;
                                break;
                            }
                        }
                    }
                }
            }
            else
            {
                isPointsValid = false;
            }
            return isPointsValid;
        }

        /// <summary>
        /// Same test as IsClearOfSolid on the top edge: both top corners of the solid's box at the
        /// outline's Y must be outline points, and the segment between them must meet the solid at
        /// most twice.
        /// </summary>
        internal bool IsAboveSolid(ArrayList pointsFromPlug, Solid part)
        {
            Point p1, p2;
            p1 = new Point(part.MaximumPoint.X, ((Point)pointsFromPlug[0]).Y, part.MaximumPoint.Z);
            p2 = new Point(part.MinimumPoint.X, ((Point)pointsFromPlug[0]).Y, part.MaximumPoint.Z);
            bool contain = pointsFromPlug.Contains(p1);
            if (!contain)
            {
                return false;
            }
            if (!pointsFromPlug.Contains(p2))
            {
                return false;
            }
            ArrayList intersect = part.Intersect(p2, p1);
            if (intersect.Count > 2)
            {
                return false;
            }
            return true;
        }
    }
}
