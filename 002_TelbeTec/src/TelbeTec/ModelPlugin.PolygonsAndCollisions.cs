/*
 * Writes door and opening user properties onto a part, deletes surface treatments, splits a wall
 * outline into polygons below and above a height, and lays out brick courses as rows of line
 * segments. It also builds collision polygons between surface treatments and offset brick
 * outlines, adds bricks to an assembly and deletes bricks that lie in no surface treatment. Shared
 * plugin state is read throughout: structuresData settings, wallLimits, the offset lists, the
 * surface treatment lists and Bricks2. Before a 2D polygon operation, wall points are mapped from
 * (X, Y, Z) to (X, Z, Y), so the wall's Z becomes the plane's Y. Results are mapped back with the
 * same swap.
 */
using System.Collections;
using pelnovel;
using Tekla.Structures.Plugins;

namespace TelbeTec
{
    public partial class ModelPlugin : PluginBase
    {
        /// <summary>
        /// Copies seven door and opening strings from structuresData into same-named user
        /// properties on the part, then sets ALTO from FaceIndex.
        /// </summary>
        private void ApplyDoorAndOpeningProperties(Tekla.Structures.Model.Part part)
        {
            // A null, empty or whitespace string is written as a single space rather than skipped,
            // so each of the seven properties gets a value on every call.
            if (string.IsNullOrWhiteSpace(structuresData.DoorBottLeftString))
            {
                part.SetUserProperty("DoorBottLeft", " ");
            }
            else
            {
                part.SetUserProperty("DoorBottLeft", structuresData.DoorBottLeftString);
            }
            if (string.IsNullOrWhiteSpace(structuresData.DoorBottRightString))
            {
                part.SetUserProperty("DoorBottRight", " ");
            }
            else
            {
                part.SetUserProperty("DoorBottRight", structuresData.DoorBottRightString);
            }
            if (string.IsNullOrWhiteSpace(structuresData.DoorTopString))
            {
                part.SetUserProperty("DoorTop", " ");
            }
            else
            {
                part.SetUserProperty("DoorTop", structuresData.DoorTopString);
            }
            if (string.IsNullOrWhiteSpace(structuresData.VerOpAtRightString))
            {
                part.SetUserProperty("VerOpAtRight", " ");
            }
            else
            {
                part.SetUserProperty("VerOpAtRight", structuresData.VerOpAtRightString);
            }
            if (string.IsNullOrWhiteSpace(structuresData.VerOpAtLeftString))
            {
                part.SetUserProperty("VerOpAtLeft", " ");
            }
            else
            {
                part.SetUserProperty("VerOpAtLeft", structuresData.VerOpAtLeftString);
            }
            if (string.IsNullOrWhiteSpace(structuresData.HorOpAtBottomString))
            {
                part.SetUserProperty("HorOpAtBottom", " ");
            }
            else
            {
                part.SetUserProperty("HorOpAtBottom", structuresData.HorOpAtBottomString);
            }
            if (string.IsNullOrWhiteSpace(structuresData.HorOpAtTopString))
            {
                part.SetUserProperty("HorOpAtTop", " ");
            }
            else
            {
                part.SetUserProperty("HorOpAtTop", structuresData.HorOpAtTopString);
            }
            // FaceIndex 0 or -1 gives ALTO 0; any other value, for example 2, gives ALTO 1.
            if (FaceIndex == 0 || FaceIndex == -1) part.SetUserProperty("ALTO", 0);
            else part.SetUserProperty("ALTO", 1);
        }

        /// <summary>
        /// Returns a new list of exactly two CourseLayout entries, each built with a fixed name and
        /// the same structuresData instance.
        /// </summary>
        private System.Collections.Generic.List<CourseLayout> CreateSettingsItems()
        {
            System.Collections.Generic.List<CourseLayout> list = new System.Collections.Generic.List<CourseLayout>();
            list.Add(new CourseLayout("Klinkier Steen vast", structuresData));
            list.Add(new CourseLayout("Klinkier Steen leeg", structuresData));

            return list;
        }

        /// <summary>
        /// Deletes every treatment in both FirstSurfaceTreatments and SecondSurfaceTreatments when
        /// the surface kind matches the given side; otherwise nothing is deleted.
        /// </summary>
        private void DeleteSurfaceTreatments(int side)
        {
            // && binds tighter than ||, so this reads as (kind 1 and side 0) or (kind 3 and side
            // 1) or (kind 4 and side 1); for example, kind 3 with side 0 deletes nothing.
            if (structuresData.KindOfSurface == 1 && side == 0 || structuresData.KindOfSurface == 3 && side == 1 || structuresData.KindOfSurface == 4 && side == 1)
            {
                if (FirstSurfaceTreatments != null)
                {
                    foreach (Tekla.Structures.Model.SurfaceTreatment treatment in FirstSurfaceTreatments)
                    {
                        treatment.Delete();
                    }
                }
                if (SecondSurfaceTreatments != null)
                {
                    foreach (Tekla.Structures.Model.SurfaceTreatment treatment in SecondSurfaceTreatments)
                    {
                        treatment.Delete();
                    }
                }
            }
        }

        /// <summary>
        /// Returns true only for a non-null beam whose GetCoordinateSystem call returns a non-null
        /// value; a null beam gives false without any call.
        /// </summary>
        private bool HasCoordinateSystem(Tekla.Structures.Model.Beam beam)
        {
            bool result = false;
            if (beam != null)
            {
                if (beam.GetCoordinateSystem() != null) result = true;
            }
            return result;
        }

        /// <summary>
        /// Cuts the wall outline at splitHeight and appends the part below it to lowerPolygons and
        /// the part above it to upperPolygons, each as an ArrayList of points. The results are
        /// appended to lists the caller has already created, and nothing is cleared first.
        /// </summary>
        private void ComputeBrickPolygons(System.Collections.ArrayList points, double splitHeight, ref System.Collections.ArrayList lowerPolygons, ref System.Collections.ArrayList upperPolygons)
        {
            System.Collections.Generic.List<Tekla.Structures.Geometry3d.Point> list = new System.Collections.Generic.List<Tekla.Structures.Geometry3d.Point>();
            Tekla.Structures.Geometry3d.Point point = null;
            foreach (Tekla.Structures.Geometry3d.Point current in points)
            {
                point = current;
                if (point != null)
                {
                    // Swaps Y and Z so the wall's height (Z) becomes the 2D Y axis used by the
                    // polygon operations; null entries in points are skipped.
                    list.Add(new Tekla.Structures.Geometry3d.Point(point.X, point.Z, point.Y));
                }
            }
            // With no usable points, neither output list is touched.
            if (list.Count > 0)
            {
                // Only the Y of splitPoint is read below; it marks the cut height in the swapped
                // plane.
                Tekla.Structures.Geometry3d.Point splitPoint = new Tekla.Structures.Geometry3d.Point(list[0].X, splitHeight, 0.0);
                Tekla.Structures.Model.Polygon wallPolygon = new Tekla.Structures.Model.Polygon();
                wallPolygon.Points.AddRange(list);
                double minX = double.MaxValue;
                double maxX = double.MinValue;
                double minY = double.MaxValue;
                double maxY = double.MinValue;
                foreach (Tekla.Structures.Geometry3d.Point listPoint in list)
                {
                    if (Compare.LT(listPoint.X, minX))
                    {
                        minX = listPoint.X;
                    }
                    if (Compare.GT(listPoint.X, maxX))
                    {
                        maxX = listPoint.X;
                    }
                    if (Compare.LT(listPoint.Y, minY))
                    {
                        minY = listPoint.Y;
                    }
                    if (Compare.GT(listPoint.Y, maxY))
                    {
                        maxY = listPoint.Y;
                    }
                }
                // The boxes extend 10 units past the wall's bounding box on every outer side, so
                // edges lying on the bounds fall inside the box during intersection.
                double margin = 10.0;
                Tekla.Structures.Geometry3d.Point corner;
                Tekla.Structures.Model.Polygon upperBox = new Tekla.Structures.Model.Polygon();
                Tekla.Structures.Model.Polygon lowerBox = new Tekla.Structures.Model.Polygon();
                // For a wall spanning X 0..3000 and height 0..2700 cut at 1200, the lower box is
                // (-10,-10) to (3010,1200) and the upper box is (-10,1200) to (3010,2710); the two
                // boxes share the cut line.
                corner = new Tekla.Structures.Geometry3d.Point(minX - margin, minY - margin, 0.0);
                lowerBox.Points.Add(corner);
                corner = new Tekla.Structures.Geometry3d.Point(maxX + margin, minY - margin, 0.0);
                lowerBox.Points.Add(corner);
                corner = new Tekla.Structures.Geometry3d.Point(maxX + margin, splitPoint.Y, 0.0);
                lowerBox.Points.Add(corner);
                corner = new Tekla.Structures.Geometry3d.Point(minX - margin, splitPoint.Y, 0.0);
                lowerBox.Points.Add(corner);
                corner = new Tekla.Structures.Geometry3d.Point(minX - margin, splitPoint.Y, 0.0);
                upperBox.Points.Add(corner);
                corner = new Tekla.Structures.Geometry3d.Point(maxX + margin, splitPoint.Y, 0.0);
                upperBox.Points.Add(corner);
                corner = new Tekla.Structures.Geometry3d.Point(maxX + margin, maxY + margin, 0.0);
                upperBox.Points.Add(corner);
                corner = new Tekla.Structures.Geometry3d.Point(minX - margin, maxY + margin, 0.0);
                upperBox.Points.Add(corner);
                PolygonOperation polygonOperation = new PolygonOperation();
                System.Collections.Generic.List<PolygonOperation.PolygonWithHoles> results;
                // Each intersection can return several pieces (for example, a wall with a notch at
                // the cut), and each piece becomes its own entry in the output list.
                results = polygonOperation.PolygonOperations(wallPolygon, lowerBox, PolygonOperation.PolygonOperationsEnum.INTERSECT);
                foreach (PolygonOperation.PolygonWithHoles result in results)
                {
                    // Only the outer contour of each result is used; hole polygons in the result
                    // are not copied.
                    Tekla.Structures.Model.Polygon contourPolygon = result.contourPolygon;
                    contourPolygon = NormalizePolygonOrientation(contourPolygon);
                    ArrayList lowerPoints = new ArrayList();
                    foreach (Tekla.Structures.Geometry3d.Point contourPoint in contourPolygon.Points)
                    {
                        if (contourPoint != null)
                        {
                            // Applying the same swap again restores the original axes, so the
                            // output points are back in the input's (X, Y, Z) layout.
                            lowerPoints.Add(new Tekla.Structures.Geometry3d.Point(contourPoint.X, contourPoint.Z, contourPoint.Y));
                        }
                    }
                    lowerPolygons.Add(lowerPoints);
                }
                results = polygonOperation.PolygonOperations(wallPolygon, upperBox, PolygonOperation.PolygonOperationsEnum.INTERSECT);
                foreach (PolygonOperation.PolygonWithHoles result in results)
                {
                    Tekla.Structures.Model.Polygon contourPolygon = result.contourPolygon;
                    contourPolygon = NormalizePolygonOrientation(contourPolygon);
                    ArrayList upperPoints = new ArrayList();
                    foreach (Tekla.Structures.Geometry3d.Point contourPoint in contourPolygon.Points)
                    {
                        if (contourPoint != null)
                        {
                            upperPoints.Add(new Tekla.Structures.Geometry3d.Point(contourPoint.X, contourPoint.Z, contourPoint.Y));
                        }
                    }
                    upperPolygons.Add(upperPoints);
                }
            }
        }

        /// <summary>
        /// Reverses the polygon's points in place when its orientation flag is on one side and
        /// returns the same instance. Triangles are flipped when GetPolygonOrientation is true, and
        /// every other polygon when it is false, so triangles end up with the opposite flag value.
        /// </summary>
        private Tekla.Structures.Model.Polygon NormalizePolygonOrientation(Tekla.Structures.Model.Polygon polygon)
        {
            if (polygon.Points.Count == 3)
            {
                if (PolygonOperation.GetPolygonOrientation(polygon))
                {
                    System.Collections.ArrayList points = polygon.Points;
                    // points refers to the same list as polygon.Points, so Reverse changes the
                    // polygon itself.
                    points.Reverse();
                    // Moving the last point to the front after reversing keeps the original first
                    // vertex first: [A,B,C] reverses to [C,B,A], then becomes [A,C,B,A], and after
                    // RemoveAt it is [A,C,B].
                    polygon.Points.Insert(0, polygon.Points[polygon.Points.Count - 1]);
                    polygon.Points.RemoveAt(polygon.Points.Count - 1);
                }
            }
            else if (!PolygonOperation.GetPolygonOrientation(polygon))
            {
                polygon.Points.Reverse();
                polygon.Points.Insert(0, polygon.Points[polygon.Points.Count - 1]);
                polygon.Points.RemoveAt(polygon.Points.Count - 1);
            }
            return polygon;
        }

        /// <summary>
        /// Picks the row whose first segment's Point1.Z is closest to height, limited to rows
        /// strictly above (Up), strictly below (Down) or on either side (Both). Empty rows are
        /// ignored. For rows at Z 100, 175 and 250 with height 200: Up gives the row at 250, while
        /// Down and Both give the row at 175.
        /// </summary>
        private int FindClosestRowIndex(System.Collections.Generic.List<System.Collections.Generic.List<Tekla.Structures.Geometry3d.LineSegment>> rows, double height, ModelPlugin.AxisDirection direction)
        {
            int closestIndex = 0;
            double closestDistance = double.MaxValue;
            for (int i = 0; i < rows.Count; i++)
            {
                if (rows[i].Count > 0)
                {
                    double distance = System.Math.Abs(rows[i][0].Point1.Z - height);
                    // A row at the height itself (within Compare's tolerance) wins at once,
                    // whatever the direction.
                    if (Compare.ZR(distance))
                    {
                        closestIndex = i;
                        break;
                    }
                    if (Compare.LT(distance, closestDistance) && ((direction == ModelPlugin.AxisDirection.Up && Compare.GT(rows[i][0].Point1.Z, height)) || (direction == ModelPlugin.AxisDirection.Down && Compare.LT(rows[i][0].Point1.Z, height)) || direction == ModelPlugin.AxisDirection.Both))
                    {
                        closestDistance = distance;
                        closestIndex = i;
                    }
                }
            }
            // Returns 0 when no row qualifies, including for an empty rows list, so index 0 is
            // also the fallback.
            return closestIndex;
        }

        /// <summary>
        /// Appends one polygon list per surface treatment to collisions. The first item in each
        /// list is the treatment's own contour, and the items after it are the offset brick
        /// outlines that lie wholly inside that contour.
        /// </summary>
        private void BuildCollisionPolygons(ArrayList surfaceTreatments, ref System.Collections.Generic.List<System.Collections.Generic.List<Tekla.Structures.Model.Polygon>> collisions, bool isFirstSide, ArrayList outlines, Tekla.Structures.Model.Part part)
        {
            System.Collections.Generic.List<Tekla.Structures.Model.Polygon> outlinePolygons = new System.Collections.Generic.List<Tekla.Structures.Model.Polygon>();
            if (outlines != null)
            {
                if (outlines.Count > 0)
                {
                    // Starts at index 1, so outlines[0] is never converted; i is also the index
                    // passed on for the offset lookups.
                    for (int i = 1; i < outlines.Count; i++)
                    {
                        ArrayList outline = CalculateBrickOutline(outlines[i] as ArrayList, part, isFirstSide, i);
                        Tekla.Structures.Model.Polygon polygon = new Tekla.Structures.Model.Polygon();
                        for (int j = 0; j < outline.Count; j++)
                        {
                            // Same (X, Z, Y) swap as elsewhere, so outlines and treatment contours
                            // are compared in the same 2D plane.
                            polygon.Points.Add(new Tekla.Structures.Geometry3d.Point((outline[j] as Tekla.Structures.Geometry3d.Point).X, (outline[j] as Tekla.Structures.Geometry3d.Point).Z, (outline[j] as Tekla.Structures.Geometry3d.Point).Y));
                        }
                        outlinePolygons.Add(polygon);
                    }
                }
            }
            if (surfaceTreatments != null)
            {
                if (surfaceTreatments.Count > 0)
                {
                    foreach (Tekla.Structures.Model.SurfaceTreatment surfaceTreatment in surfaceTreatments)
                    {
                        // A list is added even for a null treatment, where it stays empty, so
                        // collisions[n] keeps matching surfaceTreatments[n].
                        System.Collections.Generic.List<Tekla.Structures.Model.Polygon> collision = new System.Collections.Generic.List<Tekla.Structures.Model.Polygon>();
                        if (surfaceTreatment != null)
                        {
                            Tekla.Structures.Model.Polygon surfacePolygon = new Tekla.Structures.Model.Polygon();
                            for (int k = 0; k < surfaceTreatment.Polygon.ContourPoints.Count; k++)
                            {
                                surfacePolygon.Points.Add(new Tekla.Structures.Geometry3d.Point((surfaceTreatment.Polygon.ContourPoints[k] as Tekla.Structures.Geometry3d.Point).X, (surfaceTreatment.Polygon.ContourPoints[k] as Tekla.Structures.Geometry3d.Point).Z, (surfaceTreatment.Polygon.ContourPoints[k] as Tekla.Structures.Geometry3d.Point).Y));
                            }
                            collision.Add(surfacePolygon);
                            for (int l = 0; l < outlinePolygons.Count; l++)
                            {
                                PolygonOperation polygonOperation = new PolygonOperation();
                                PolygonOperation.ComparePolygonTypeEnum comparison = polygonOperation.CsCmpTwoPolygons(surfacePolygon, outlinePolygons[l]);
                                int insideCount = 0;
                                // When the polygons are only reported as colliding, the outline
                                // still counts as inside if every one of its points passes the
                                // crossing test against the treatment contour.
                                if (comparison == PolygonOperation.ComparePolygonTypeEnum.POL1_COLLIDE_POL2)
                                {
                                    foreach (Tekla.Structures.Geometry3d.Point outlinePoint in outlinePolygons[l].Points)
                                    {
                                        if (this.IsInsideByCrossing(surfacePolygon, outlinePoint, true))
                                        {
                                            insideCount++;
                                        }
                                    }
                                }
                                // An outline is kept when the comparison says it lies inside the
                                // treatment, or when all of its points tested inside; for example,
                                // 3 of 4 points inside does not keep it.
                                if (comparison == PolygonOperation.ComparePolygonTypeEnum.POL2_IN_POL1 || insideCount == outlinePolygons[l].Points.Count)
                                {
                                    collision.Add(outlinePolygons[l]);
                                }
                            }
                        }
                        collisions.Add(collision);
                    }
                }
            }
        }

        /// <summary>
        /// Fills rows with one list of brick line segments per course, from startHeight upward.
        /// Each segment runs from a right end at position to a left end at position - brickLength,
        /// along the course centre height, with Z 0.
        /// </summary>
        private void CreateRowSegments(bool applyDistance, int bondType, double startHeight, double endHeight, double offset, double brickLength, double brickHeight, double headJoint, double bedJoint, ref System.Collections.Generic.List<System.Collections.Generic.List<Tekla.Structures.Geometry3d.LineSegment>> rows)
        {
            if (applyDistance)
            {
                if (Compare.GT(structuresData.TypeDistance, 0.0))
                {
                    // When a distance type is set, the first course starts one bed joint higher.
                    startHeight = startHeight + bedJoint;
                }
            }
            // One course per brick height plus bed joint, rounded up: start 0, end 2700, brick 50
            // and bed 12.5 give 2700 / 62.5 = 43.2, so 44 rows.
            int rowCount = (int)System.Math.Ceiling((endHeight - startHeight) / (brickHeight + bedJoint));
            // Segments sit on the course centreline: the first one at start + half a brick, and
            // each later one a brick height plus a bed joint higher.
            double rowHeight = startHeight + brickHeight / 2.0;
            for (int i = 0; i < rowCount; i++)
            {
                double position = 0.0;

                // Bond 1, and any row that the bond 2 or 3 rule does not pick, starts with its
                // right end at brickLength - offset beyond the wall's maximum length.
                if (bondType == 1)
                {
                    position = wallLimits.MaximumLength + (brickLength - offset);
                }
                else if ((i % 2 == 0 && bondType == 2) || (i % 2 == 1 && bondType == 3))
                {
                    // The shift is measured from half a brick plus half a head joint and rounded
                    // to 5 decimals so near-zero values compare as zero. With brickLength 210 and
                    // headJoint 10, offset 110 gives shift 0 and a start of Max - 10.
                    double shift = System.Math.Round(offset - (brickLength / 2.0 + headJoint / 2.0), 5);
                    if (shift == 0.0)
                    {
                        position = wallLimits.MaximumLength - headJoint;
                    }
                    else if (shift < 0.0)
                    {
                        // With a negative shift, for example offset 50 with shift -60, the start
                        // is Max - (10 - 60) = Max + 50.
                        position = wallLimits.MaximumLength - (headJoint + shift);
                    }
                    else if (shift > 0.0)
                    {
                        // With a positive shift, for example offset 200 with shift 90, the start
                        // is Max + 210 - 90 = Max + 120.
                        position = wallLimits.MaximumLength + (brickLength - shift);
                    }
                }
                else
                {
                    position = wallLimits.MaximumLength + (brickLength - offset);
                }
                System.Collections.Generic.List<Tekla.Structures.Geometry3d.LineSegment> list = new System.Collections.Generic.List<Tekla.Structures.Geometry3d.LineSegment>();
                while (true)
                {
                    Tekla.Structures.Geometry3d.LineSegment lineSegment = new Tekla.Structures.Geometry3d.LineSegment(new Tekla.Structures.Geometry3d.Point(position, rowHeight, 0.0), new Tekla.Structures.Geometry3d.Point(position - brickLength, rowHeight, 0.0));
                    // A brick is kept only if it overlaps the wall's length range, so bricks
                    // partly past either end are included.
                    if (Compare.LT(position - brickLength, wallLimits.MaximumLength) && Compare.GT(position, wallLimits.MinimumLenght))
                    {
                        list.Add(lineSegment);
                    }
                    // Steps left by one brick plus one head joint until a brick reaches or passes
                    // the wall's minimum length; that last brick is tested before the loop stops.
                    if (!Compare.LE(position - brickLength, wallLimits.MinimumLenght))
                    {
                        position = position - brickLength - headJoint;
                    }
                    else
                    {
                        break;
                    }
                }
                // Each course is added even when it holds no segments, so rows[i] always matches
                // course i.
                rows.Add(list);
                rowHeight = rowHeight + brickHeight + bedJoint;
            }
        }

        /// <summary>
        /// Builds a wall outline from points and the part's solid, then moves each corner by offset
        /// values picked by index, choosing the direction from how the corner connects to its
        /// neighbours. The result is passed through SimplifyContour before it is returned.
        /// </summary>
        private ArrayList CalculateBrickOutline(ArrayList points, Tekla.Structures.Model.Part part, bool isFirstSide, int index)
        {
            Tekla.Structures.Model.Solid solid = part.GetSolid();
            double extent;
            ArrayList contour;
            // The extent output is not read here; only contour is used.
            this.BuildWallOutline(points, isFirstSide, solid, out extent, out contour);
            ArrayList arrayList = new ArrayList();
            for (int i = 0; i < contour.Count; i++)
            {
                Tekla.Structures.Geometry3d.Point point = contour[i] as Tekla.Structures.Geometry3d.Point;
                // Neighbours wrap around, so the first vertex's previous point is the last vertex
                // and the last vertex's next point is the first.
                Tekla.Structures.Geometry3d.Point next = contour[(i + 1) % contour.Count] as Tekla.Structures.Geometry3d.Point;
                Tekla.Structures.Geometry3d.Point previous = contour[(i - 1 < 0) ? (contour.Count - 1) : (i - 1)] as Tekla.Structures.Geometry3d.Point;
                // The branches overlap and the first match wins. For previous (100,y,0), point
                // (100,y,500) and next (400,y,500), this branch applies and gives (100 + X
                // positive offset, y, 500 - Z negative offset).
                if (Compare.EQ(previous.X, point.X) && Compare.GE(point.Z, previous.Z) && Compare.LE(point.X, next.X))
                {
                    arrayList.Add(new Tekla.Structures.Geometry3d.Point(point.X + GetListItemOrLast(XPositiveOffsets, index), point.Y, point.Z - GetListItemOrLast(ZNegativeOffsets, index)));
                }
                else if (Compare.EQ(previous.Z, point.Z) && Compare.LE(point.X, previous.X) && Compare.LE(point.Z, next.Z))
                {
                    arrayList.Add(new Tekla.Structures.Geometry3d.Point(point.X + GetListItemOrLast(XPositiveOffsets, index), point.Y, point.Z + GetListItemOrLast(ZPositiveOffsets, index)));
                }
                else if (Compare.EQ(previous.Z, point.Z) && Compare.LE(point.X, previous.X) && Compare.GE(point.Z, next.Z))
                {
                    arrayList.Add(new Tekla.Structures.Geometry3d.Point(point.X - GetListItemOrLast(XNegativeOffsets, index), point.Y, point.Z + GetListItemOrLast(ZPositiveOffsets, index)));
                }
                else if (Compare.GE(previous.Z, point.Z) && Compare.EQ(point.X, previous.X) && Compare.LE(point.X, next.X))
                {
                    arrayList.Add(new Tekla.Structures.Geometry3d.Point(point.X - GetListItemOrLast(XNegativeOffsets, index), point.Y, point.Z - GetListItemOrLast(ZNegativeOffsets, index)));
                }
                else if (Compare.EQ(previous.Z, point.Z) && Compare.GE(point.X, previous.X) && Compare.GE(point.Z, next.Z))
                {
                    arrayList.Add(new Tekla.Structures.Geometry3d.Point(point.X - GetListItemOrLast(XNegativeOffsets, index), point.Y, point.Z - GetListItemOrLast(ZNegativeOffsets, index)));
                }
                else if (Compare.EQ(previous.Z, point.Z) && Compare.GE(point.X, previous.X) && Compare.LE(point.Z, next.Z))
                {
                    arrayList.Add(new Tekla.Structures.Geometry3d.Point(point.X + GetListItemOrLast(XPositiveOffsets, index), point.Y, point.Z - GetListItemOrLast(ZNegativeOffsets, index)));
                }
                else if (Compare.LE(previous.Z, point.Z) && Compare.EQ(point.X, previous.X) && Compare.GE(point.X, next.X))
                {
                    arrayList.Add(new Tekla.Structures.Geometry3d.Point(point.X + GetListItemOrLast(XPositiveOffsets, index), point.Y, point.Z + GetListItemOrLast(ZPositiveOffsets, index)));
                }
                else if (Compare.GE(previous.Z, point.Z) && Compare.EQ(point.X, previous.X) && Compare.GE(point.X, next.X))
                {
                    arrayList.Add(new Tekla.Structures.Geometry3d.Point(point.X - GetListItemOrLast(XNegativeOffsets, index), point.Y, point.Z + GetListItemOrLast(ZPositiveOffsets, index)));
                }
                else
                {
                    // A corner that fits no pattern, for example one on a diagonal edge, is copied
                    // unmoved.
                    arrayList.Add(new Tekla.Structures.Geometry3d.Point(point.X, point.Y, point.Z));
                }
            }
            SimplifyContour(arrayList);
            return arrayList;
        }

        /// <summary>
        /// Adds the bricks from each list passed in to the part's assembly, then calls Modify once
        /// after all lists. Each argument must be a List&lt;Beam&gt; or null; any other type makes
        /// the cast throw.
        /// </summary>
        private void AddBricksToAssembly(Tekla.Structures.Model.Part part, params object[] brickLists)
        {
            if (brickLists != null)
            {
                Tekla.Structures.Model.Assembly assembly = part.GetAssembly();
                object[] array = brickLists;
                for (int i = 0; i < array.Length; i++)
                {
                    System.Collections.Generic.List<Tekla.Structures.Model.Beam> list = (System.Collections.Generic.List<Tekla.Structures.Model.Beam>)array[i];
                    if (list != null && list.Count > 0)
                    {
                        bool addBeams = false;
                        foreach (Tekla.Structures.Model.Beam beam in list)
                        {
                            // Only the first non-null beam with a non-zero ID decides for the
                            // whole list. Concrete material adds the beams themselves, and any
                            // other material adds each beam's own assembly.
                            if (beam != null && beam.Identifier.ID != 0)
                            {
                                Tekla.Structures.Catalogs.MaterialItem materialItem = new Tekla.Structures.Catalogs.MaterialItem();
                                materialItem.Select(beam.Material.MaterialString);
                                if (materialItem.Type == Tekla.Structures.Catalogs.MaterialItem.MaterialItemTypeEnum.MATERIAL_CONCRETE)
                                {
                                    addBeams = true;
                                    break;
                                }
                                addBeams = false;
                                break;
                            }
                        }
                        if (addBeams)
                        {
                            foreach (Tekla.Structures.Model.Beam beam in list)
                            {
                                // Beams that are null or have ID 0 are skipped in both paths.
                                if (beam != null && beam.Identifier.ID != 0)
                                {
                                    assembly.Add(beam);
                                }
                            }
                        }
                        else
                        {
                            foreach (Tekla.Structures.Model.Beam beam in list)
                            {
                                if (beam != null && beam.Identifier.ID != 0)
                                {
                                    assembly.Add(beam.GetAssembly());
                                }
                            }
                        }
                    }
                }
                // Modify is called even when no list added anything.
                assembly.Modify();
            }
        }

        /// <summary>
        /// Despite the name, nothing is removed from points. Each point that has both X and Z
        /// different from its previous or next neighbour, meaning it sits on a diagonal edge, is
        /// recorded in RemovedPoints and sets HasDuplicatePoints.
        /// </summary>
        private void RemoveDuplicatePoints(ArrayList points, Tekla.Structures.Model.Part part)
        {
            for (int i = 0; i < points.Count; i++)
            {
                Tekla.Structures.Geometry3d.Point point = points[i] as Tekla.Structures.Geometry3d.Point;
                Tekla.Structures.Geometry3d.Point next = points[(i + 1) % points.Count] as Tekla.Structures.Geometry3d.Point;
                Tekla.Structures.Geometry3d.Point previous = points[(i - 1 < 0) ? (points.Count - 1) : (i - 1)] as Tekla.Structures.Geometry3d.Point;
                // With previous (0,_,0) and point (100,_,50), both coordinates differ, so point is
                // recorded. Both ends of a diagonal edge get recorded, because each is checked
                // against the other.
                if ((Compare.NE(point.X, previous.X) && Compare.NE(point.Z, previous.Z)) || (Compare.NE(point.X, next.X) && Compare.NE(point.Z, next.Z)))
                {
                    this.HasDuplicatePoints = true;
                    this.RemovedPoints.Add(point);
                }
            }
        }

        /// <summary>
        /// Appends a fresh copy of each point in source to target, made through CopyPoint; a null
        /// source adds nothing.
        /// </summary>
        private void CopyPoints(ArrayList target, ArrayList source)
        {
            if (source == null)
            {
                return;
            }
            if (target == null)
            {
                // This new list exists only inside this method, because target is not passed by
                // ref.
                target = new ArrayList();
            }
            foreach (Tekla.Structures.Geometry3d.Point point in source)
            {
                Tekla.Structures.Geometry3d.Point copy = new Tekla.Structures.Geometry3d.Point();
                this.CopyPoint(point, ref copy);
                target.Add(copy);
            }
        }

        /// <summary>
        /// Deletes from the model, and removes from Bricks2, every brick whose solid lies inside
        /// none of the first or second side surface treatments. It runs only when CutOutBricks is 0
        /// and Bricks2 is not empty.
        /// </summary>
        private void DeleteCollidingBricks(ArrayList firstSurfaces, ArrayList secondSurfaces)
        {
            if (structuresData.CutOutBricks != 0)
            {
                return;
            }
            if (this.Bricks2.Count <= 0)
            {
                return;
            }
            int count = this.Bricks2.Count;
            for (int i = 0; i < count; i++)
            {
                // A brick stays only if at least one treatment on either side contains it; bricks
                // whose GetSolid returns null are never removed.
                bool outside = true;
                Tekla.Structures.Model.Beam beam = this.Bricks2[i];
                Tekla.Structures.Model.Solid solid = beam.GetSolid();
                if (solid != null)
                {
                    if (firstSurfaces != null)
                    {
                        foreach (Tekla.Structures.Model.SurfaceTreatment surfaceTreatment in firstSurfaces)
                        {
                            if (this.IsBeamInsideSurface(surfaceTreatment, beam))
                            {
                                outside = false;
                            }
                        }
                    }
                    if (this.Bricks2.Count > 0 && secondSurfaces != null)
                    {
                        foreach (Tekla.Structures.Model.SurfaceTreatment surfaceTreatment in secondSurfaces)
                        {
                            if (this.IsBeamInsideSurface(surfaceTreatment, beam))
                            {
                                outside = false;
                            }
                        }
                    }
                    // Removing at i moves the next brick into slot i, so i and count are lowered
                    // to check that slot again. With [A,B,C] and B outside, i goes back to 0 and
                    // then on to 1, which now holds C.
                    if (outside)
                    {
                        this.Bricks2.Remove(beam);
                        beam.Delete();
                        count--;
                        i--;
                    }
                    // Stops as soon as every brick has been removed.
                    if (this.Bricks2.Count <= 0)
                    {
                        return;
                    }
                }
            }
        }
    }
}
