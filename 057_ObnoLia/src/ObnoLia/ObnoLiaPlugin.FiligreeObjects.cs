/*
 * Builds filigree slab objects from polygon outlines and files them into the plugin's per-side
 * lists. AddFiligreeObjects and AddSideFiligree clean and project a polygon and orient it with a
 * pelnovel.SetPlane through paired Begin and End calls. Depending on settings.SlabType, they then
 * create either a bounded beam or a contour plate, wrap it in a FiligreeObject and append it to
 * beamObjects, mainRightObjects or lowerObjects. AssignMainShape and AssignShapeGroup group
 * four-point outlines into shared shape lists when slab unification is on. AddSplitPart adds
 * border beams beside an existing FiligreeObject, and ComputeWorkingPlane derives a plane,
 * coordinate system and direction from a point list and two given planes.
 */
using System;
using System.Collections.Generic;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Plugins;
using cs_set_plane = pelnovel.SetPlane;


namespace ObnoLia
{
    public partial class ObnoLiaPlugin : PluginBase
    {
        #region Private methods
        /// <summary>
        /// Creates the main filigree for one polygon and appends it to beamObjects, or appends null
        /// when creation fails. plane and direction are outputs. coordinateSystem is passed by ref
        /// and its AxisX is overwritten with the computed normal, so the caller sees the reoriented
        /// system.
        /// </summary>
        private void AddFiligreeObjects(List<Point> points, out GeometricPlane plane, Line middleLine, Line edgeLine, Line partLine, ref List<Part> parts, GeometricPlane referencePlane, ref CoordinateSystem coordinateSystem, out Vector direction, bool anyDirection, List<Point> rightIntersectionPoints, List<Point> leftIntersectionPoints)
        {
            // Without a reference plane these defaults are what the caller gets back: an empty
            // plane and the global Y axis.
            plane = new GeometricPlane();
            direction = new Vector(0.0, 1.0, 0.0);
            #region Select CoordinateSystem and Plane
            // With a reference plane, the outputs follow it and the coordinate system's Y axis,
            // even when the method exits early below.
            if (referencePlane != null)
            {
                plane = referencePlane;
                direction = coordinateSystem.AxisY;
            }
            #endregion
            // Fewer than three points cannot form a plate, but null is still appended so
            // beamObjects gets an entry for this call.
            if (points.Count <= 2)
            {
                beamObjects.Add(null);
                return;
            }
            #region Optimize plate
            PolygonGeometry.RemoveDuplicatePoints(ref points);
            PolygonGeometry.RemoveCollinearPoints(ref points);
            // The second duplicate pass catches equal points that end up next to each other once
            // collinear ones are gone.
            PolygonGeometry.RemoveDuplicatePoints(ref points);
            if (referencePlane != null)
            {
                plane = referencePlane;
                // The outline is flattened onto referencePlane using middleLine and edgeLine.
                // Intersection lists are projected only when they hold at least two points;
                // otherwise they are passed on unchanged.
                points = ProjectPointsToPlane(points, referencePlane, middleLine, edgeLine);
                if (rightIntersectionPoints.Count > 1)
                {
                    rightIntersectionPoints = ProjectPointsToPlane(rightIntersectionPoints, referencePlane, middleLine, edgeLine);
                }
                if (leftIntersectionPoints.Count > 1)
                {
                    leftIntersectionPoints = ProjectPointsToPlane(leftIntersectionPoints, referencePlane, middleLine, edgeLine);
                }
            }
            #endregion
            #region Exit method. Filigree plate too small to create.
            // A triangle whose first two sides both pass Compare.LE against 15.0 is dropped.
            // Unlike the other early exits, this one appends no null entry to beamObjects.
            if (points.Count == 3)
            {
                if (pelnovel.Compare.LE(Distance.PointToPoint(points[0], points[1]), 15.0))
                {
                    if (pelnovel.Compare.LE(Distance.PointToPoint(points[2], points[1]), 15.0)) { return; }
                }
            }
            // Cleanup can shrink the list, so the size check is repeated here.
            if (points.Count <= 2)
            {
                beamObjects.Add(null);
                return;
            }
            #endregion
            #region 1.) Find a point between the left/right most polygon, half way up
            // The outline is registered with setPlane before Begin, so the extents below are read
            // while coordinateSystem is active. bottomPoint and topPoint are registered before
            // End, so they go through End together with the outline.
            cs_set_plane setPlane = new cs_set_plane(model);
            setPlane.AddList(points);
            setPlane.Begin(coordinateSystem);
            Constants.PolygonProperties properties = PolygonGeometry.GetPolygonProperties(points);
            // For minX 200 and maxX 1800, middleX is 1000. bottomPoint and topPoint sit at that X
            // on the lowest and highest Y, both at minZ.
            double middleX = (properties.minX + properties.maxX) / 2.0;
            Point bottomPoint = new Point(middleX, properties.minY, properties.minZ);
            Point topPoint = new Point(middleX, properties.maxY, properties.minZ);
            setPlane.AddPoints(new Point[] { bottomPoint, topPoint });
            setPlane.End();
            #endregion
            #region 2.) Find the left-most point
            // Extents are measured again after End. leftPoint and rightPoint use the outline's
            // current coordinates, but take their Z from bottomPoint and topPoint as those stand
            // after End.
            properties = PolygonGeometry.GetPolygonProperties(points);
            middleX = (properties.minX + properties.maxX) / 2.0;
            Point leftPoint = new Point(middleX, properties.minY, bottomPoint.Z);
            Point rightPoint = new Point(middleX, properties.maxY, topPoint.Z);
            #endregion
            #region 3.) Make sure that the first point is the left-most point
            // If topPoint is nearer to leftPoint than bottomPoint is, the Y values are swapped so
            // leftPoint ends at maxY and rightPoint at minY.
            if (pelnovel.Compare.LT(Distance.PointToPoint(topPoint, leftPoint), Distance.PointToPoint(bottomPoint, leftPoint)))
            {
                leftPoint.Y = properties.maxY;
                rightPoint.Y = properties.minY;
            }
            #endregion
            #region 4.) Project the points onto the part line for rotated plates
            // A zero partLine direction counts as no part line; otherwise both ends are snapped
            // onto the line.
            if (partLine != null && partLine.Direction != new Vector())
            {
                leftPoint = Projection.PointToLine(leftPoint, partLine);
                rightPoint = Projection.PointToLine(rightPoint, partLine);
            }
            #endregion
            // direction is the unit vector from leftPoint to rightPoint. It becomes the Y axis of
            // every filigree coordinate system built below.
            direction = new Vector(rightPoint - leftPoint);
            direction.Normalize();
            setPlane.AddPoints(new Point[] { leftPoint, rightPoint });
            setPlane.Begin(coordinateSystem.Origin, coordinateSystem.AxisX, direction);
            Vector lineDirection = new Vector(rightPoint - leftPoint);
            // Swapping X and Y and negating one gives a horizontal perpendicular: lineDirection
            // (3, 4, 0) yields normal (4, -3, 0), and their dot product is 12 - 12 = 0. The vector
            // is registered with setPlane as a point before End.
            Vector normal = new Vector(lineDirection.Y, -lineDirection.X, 0.0);
            setPlane.AddPoints(new Point[] { normal });
            setPlane.End();
            // After End, the vector from normal to the origin, normalized, becomes the new AxisX
            // of the caller's coordinate system.
            normal = new Vector(coordinateSystem.Origin - normal);
            normal.Normalize();
            coordinateSystem.AxisX = normal;
            // SlabType 0 builds the filigree as a beam between leftPoint and rightPoint; any other
            // value builds a contour plate from the outline.
            if (settings.SlabType == 0)
            {
                Beam beam;
                List<Point> beamIntersectionPoints;
                // setPlane is begun again in the reoriented system. The same origin, axis and
                // direction build the coordinate system stored in the FiligreeObject.
                setPlane.Begin(coordinateSystem.Origin, coordinateSystem.AxisX, direction);
                CoordinateSystem filigreeCoordinate = new CoordinateSystem(coordinateSystem.Origin, coordinateSystem.AxisX, direction);
                if (TryCreateBoundedBeam(leftPoint, rightPoint, out beam, out beamIntersectionPoints, Position.PlaneEnum.MIDDLE))
                {
                    // The beam's intersection points are kept with the filigree, and the shape
                    // group is assigned before the object is appended.
                    FiligreeObject filigree = new FiligreeObject(points, filigreeCoordinate, beam, beamIntersectionPoints, middleLine, partLine, rightIntersectionPoints, leftIntersectionPoints, anyDirection, settings.UnifyAngleTolerance);
                    AssignMainShape(points, ref filigree);
                    beamObjects.Add(filigree);
                }
                else { beamObjects.Add(null); }
                // End is called after either outcome, matching the Begin above.
                setPlane.End();
                return;
            }
            ContourPlate plate;
            // No Begin is pending at this point, so a failed plate can return with a null entry
            // directly.
            if (!TryCreateContourPlate(points, out plate))
            {
                beamObjects.Add(null);
                return;
            }
            // The plate is registered before Begin. It gets an empty intersection list because no
            // bounding beam exists.
            setPlane.AddModelObjects(new ModelObject[] { plate });
            setPlane.Begin(coordinateSystem.Origin, coordinateSystem.AxisX, direction);
            CoordinateSystem plateCoordinate = new CoordinateSystem(coordinateSystem.Origin, coordinateSystem.AxisX, direction);
            FiligreeObject plateFiligree = new FiligreeObject(points, plateCoordinate, plate, new List<Point>(), middleLine, partLine, rightIntersectionPoints, leftIntersectionPoints, anyDirection, settings.UnifyAngleTolerance);
            AssignMainShape(points, ref plateFiligree);
            beamObjects.Add(plateFiligree);
            setPlane.End();
        }

        /// <summary>
        /// Adds a border beam along linePoints beside an existing filigree and appends it to parts.
        /// It runs only when the side's border and main-slab settings both equal 1 and at least two
        /// line points exist. The left side uses a primary beam and the right a secondary beam.
        /// </summary>
        private void AddSplitPart(FiligreeObject filigree, ref List<Part> parts, bool leftSide, List<Point> linePoints)
        {
            bool leftEnabled = leftSide && settings.LeftBorder == 1 && settings.MainLeftSlab == 1;
            bool rightEnabled = !leftSide && settings.RightBorder == 1 && settings.MainRightSlab == 1;
            if (!leftEnabled && !rightEnabled) { return; }
            if (linePoints.Count <= 1) { return; }
            Beam beam;
            int sign = 1;
            // slabPoint is the filigree origin raised by the slab profile thickness. After Begin,
            // its local Z decides the sign of the offset applied below.
            Point slabPoint = new Point(filigree.filigreeCoordinate.Origin);
            slabPoint += new Vector(0.0, 0.0, (double)settings.SlabProfileThickness);
            Point lineStart = new Point(filigree.middleLine.Origin);
            // lineStart and lineEnd mark the middle line with a 100-unit segment, which is later
            // used to cut the beam.
            Point lineEnd = new Point(filigree.middleLine.Origin + 100.0 * filigree.middleLine.Direction);
            cs_set_plane setPlane = new cs_set_plane(model);
            // Everything the method reads in local coordinates is registered before Begin,
            // including the existing parts.
            setPlane.AddList(filigree.intersectionPoints);
            setPlane.AddList(linePoints);
            setPlane.AddPoints(new Point[] { lineStart, lineEnd });
            setPlane.AddPoints(new Point[] { slabPoint });
            setPlane.AddList(parts);
            setPlane.Begin(filigree.filigreeCoordinate);
            // The minimum Z of the intersection points is the default level for both beam ends.
            Constants.PolygonProperties properties = PolygonGeometry.GetPolygonProperties(filigree.intersectionPoints);
            if (pelnovel.Compare.LT(slabPoint.Z, 0.0)) { sign = -1; }
            Point startPoint = new Point(linePoints[0]);
            Point endPoint = new Point(linePoints[1]);
            double level = properties.minZ;
            // For beam slabs that already have parts, the level continues from the last part in
            // parts. It uses that part's end Z on the left side and its start Z on the right.
            if (settings.SlabType == 0)
            {
                if (parts.Count > 0)
                {
                    level = (parts[parts.Count - 1] as Beam).EndPoint.Z;
                    if (!leftSide)
                    {
                        level = (parts[parts.Count - 1] as Beam).StartPoint.Z;
                    }
                    startPoint.Z = level;
                    endPoint.Z = level;
                }
                else
                {
                    startPoint.Z = properties.minZ;
                    endPoint.Z = properties.minZ;
                }
            }
            else
            {
                startPoint.Z = level;
                endPoint.Z = level;
            }
            // BorderPosition 0 shifts both ends by the thickness in the direction of sign. For
            // example, thickness 60 with sign -1 moves Z by -60.
            if (settings.BorderPosition == 0)
            {
                startPoint.Z += settings.SlabProfileThickness * sign;
                endPoint.Z += settings.SlabProfileThickness * sign;
            }
            Position.PlaneEnum planeSide = Position.PlaneEnum.LEFT;
            // The plane side is RIGHT when startDir differs from leftSide, and LEFT when they
            // agree.
            if (!filigree.startDir && leftSide || filigree.startDir && !leftSide) { planeSide = Position.PlaneEnum.RIGHT; }
            // Short-circuit evaluation means only the creator for the current side runs.
            if ((leftSide && TryCreatePrimaryBeam(startPoint, endPoint, out beam, planeSide)) || (!leftSide && TryCreateSecondaryBeam(startPoint, endPoint, out beam, planeSide)))
            {
                // The beam is cut using the intersection outline and the middle line segment. It
                // is then registered and taken through End, and only afterwards are its depth and
                // plane set and saved with Modify.
                AddBeamCuts(ref beam, filigree.intersectionPoints, lineStart, lineEnd);
                setPlane.AddModelObjects(new ModelObject[] { beam });
                setPlane.End();
                if (settings.BorderPosition == 0)
                {
                    beam.Position.Depth = Position.DepthEnum.FRONT;
                }
                else
                {
                    beam.Position.Depth = Position.DepthEnum.BEHIND;
                }
                beam.Position.Plane = planeSide;
                beam.Modify();
                parts.Add(beam);
                // Begin is reopened so that the final End below stays matched on both paths.
                setPlane.Begin(filigree.filigreeCoordinate);
            }
            setPlane.End();
        }

        /// <summary>
        /// Creates a side filigree and appends it, or null, to mainRightObjects when addToMainRight
        /// is true and to lowerObjects otherwise. Unlike AddFiligreeObjects, it always projects
        /// onto the given plane and reuses the given direction instead of recomputing it.
        /// </summary>
        private void AddSideFiligree(List<Point> points, GeometricPlane plane, Line middleLine, Line edgeLine, Line partLine, ref List<Part> parts, CoordinateSystem coordinateSystem, Vector direction, bool addToMainRight, bool anyDirection, List<Point> intersectionPoints)
        {
            if (points.Count <= 2)
            {
                if (addToMainRight) { mainRightObjects.Add(null); }
                else { lowerObjects.Add(null); }
                return;
            }
            #region Optimize plate
            PolygonGeometry.RemoveDuplicatePoints(ref points);
            PolygonGeometry.RemoveCollinearPoints(ref points);
            PolygonGeometry.RemoveDuplicatePoints(ref points);
            // intersectionPoints are projected only when they hold two or more points.
            points = ProjectPointsToPlane(points, plane, middleLine, edgeLine);
            if (intersectionPoints.Count > 1)
            {
                intersectionPoints = ProjectPointsToPlane(intersectionPoints, plane, middleLine, edgeLine);
            }
            #endregion
            // If cleanup leaves two points or fewer, the method returns without appending anything
            // to either list.
            if (points.Count <= 2) { return; }
            if (settings.SlabType == 0)
            {
                Beam beam;
                List<Point> beamIntersectionPoints;
                cs_set_plane setPlane = new cs_set_plane(model);
                setPlane.AddList(points);
                setPlane.Begin(coordinateSystem.Origin, coordinateSystem.AxisX, direction);
                // Extents are taken in the local system as in AddFiligreeObjects, with bottomPoint
                // and topPoint going through End alongside the outline.
                Constants.PolygonProperties properties = PolygonGeometry.GetPolygonProperties(points);
                double middleX = (properties.minX + properties.maxX) / 2.0;
                Point bottomPoint = new Point(middleX, properties.minY, properties.minZ);
                Point topPoint = new Point(middleX, properties.maxY, properties.minZ);
                setPlane.AddPoints(new Point[] { bottomPoint, topPoint });
                setPlane.End();
                properties = PolygonGeometry.GetPolygonProperties(points);
                middleX = (properties.minX + properties.maxX) / 2.0;
                Point leftPoint = new Point(middleX, properties.minY, bottomPoint.Z);
                Point rightPoint = new Point(middleX, properties.maxY, topPoint.Z);
                // The swap test here differs from AddFiligreeObjects: leftPoint takes maxY and
                // rightPoint minY if bottomPoint's Y after End is nearer to maxY than topPoint's.
                // For example, maxY 500, bottomPoint.Y 480 and topPoint.Y 0 give 20 < 500, so the
                // values swap.
                if (pelnovel.Compare.LT(Math.Abs(properties.maxY - bottomPoint.Y), Math.Abs(properties.maxY - topPoint.Y)))
                {
                    leftPoint.Y = properties.maxY;
                    rightPoint.Y = properties.minY;
                }
                if (partLine != null && partLine.Direction != new Vector())
                {
                    leftPoint = Projection.PointToLine(leftPoint, partLine);
                    rightPoint = Projection.PointToLine(rightPoint, partLine);
                }
                setPlane.AddPoints(new Point[] { leftPoint, rightPoint });
                setPlane.Begin(coordinateSystem.Origin, coordinateSystem.AxisX, direction);
                // The beam is created while the local system is active. On failure, a null entry
                // still goes to the chosen list.
                if (TryCreateBoundedBeam(leftPoint, rightPoint, out beam, out beamIntersectionPoints, Position.PlaneEnum.MIDDLE))
                {
                    CoordinateSystem filigreeCoordinate = new CoordinateSystem(coordinateSystem.Origin, coordinateSystem.AxisX, direction);
                    FiligreeObject filigree;
                    if (addToMainRight)
                    {
                        // Intersection points go into the right-side slot for mainRight objects
                        // and into the left-side slot for lower objects, with an empty list in the
                        // other slot.
                        filigree = new FiligreeObject(points, filigreeCoordinate, beam, beamIntersectionPoints, middleLine, partLine, intersectionPoints, new List<Point>(), anyDirection, settings.UnifyAngleTolerance);
                        AssignShapeGroup(points, anyDirection, addToMainRight, ref filigree);
                        mainRightObjects.Add(filigree);
                    }
                    else
                    {
                        filigree = new FiligreeObject(points, filigreeCoordinate, beam, beamIntersectionPoints, middleLine, partLine, new List<Point>(), intersectionPoints, anyDirection, settings.UnifyAngleTolerance);
                        AssignShapeGroup(points, anyDirection, addToMainRight, ref filigree);
                        lowerObjects.Add(filigree);
                    }
                }
                else if (addToMainRight) { mainRightObjects.Add(null); }
                else { lowerObjects.Add(null); }
                setPlane.End();
                return;
            }
            // On the plate path the outline is registered before the plate is created. Begin is
            // called only once a plate exists, so the early return needs no End.
            cs_set_plane platePlane = new cs_set_plane(model);
            platePlane.AddList(points);
            ContourPlate plate;
            if (!TryCreateContourPlate(points, out plate))
            {
                if (addToMainRight) { mainRightObjects.Add(null); }
                else { lowerObjects.Add(null); }
                return;
            }
            platePlane.AddModelObjects(new ModelObject[] { plate });
            platePlane.Begin(coordinateSystem.Origin, coordinateSystem.AxisX, direction);
            CoordinateSystem plateCoordinate = new CoordinateSystem(coordinateSystem.Origin, coordinateSystem.AxisX, direction);
            FiligreeObject plateFiligree;
            if (addToMainRight)
            {
                plateFiligree = new FiligreeObject(points, plateCoordinate, plate, new List<Point>(), middleLine, partLine, intersectionPoints, new List<Point>(), anyDirection, settings.UnifyAngleTolerance);
                AssignShapeGroup(points, anyDirection, addToMainRight, ref plateFiligree);
                mainRightObjects.Add(plateFiligree);
            }
            else
            {
                plateFiligree = new FiligreeObject(points, plateCoordinate, plate, new List<Point>(), middleLine, partLine, new List<Point>(), intersectionPoints, anyDirection, settings.UnifyAngleTolerance);
                AssignShapeGroup(points, anyDirection, addToMainRight, ref plateFiligree);
                lowerObjects.Add(plateFiligree);
            }
            platePlane.End();
        }

        /// <summary>
        /// Puts a four-point outline into a group in beamShapes when UnifySlabs is 1; other
        /// outlines get no group. A matching stored shape is replaced by the new shape and its
        /// index reused. Otherwise the shape is appended and its new index used, so with two stored
        /// shapes and no match the filigree gets group 2.
        /// </summary>
        private void AssignMainShape(List<Point> points, ref FiligreeObject filigree)
        {
            if (settings.UnifySlabs != 1 || points.Count != 4) { return; }
            Constants.ShapeStruct shape;
            int index = filigree.FindSimilarShapeInList(beamShapes, offsets, pointTolerance, out shape, null);
            if (index < 0)
            {
                beamShapes.Add(shape);
                filigree.SetShapeGroup(beamShapes.Count - 1, FiligreeObject.ListType.Main);
            }
            else
            {
                beamShapes[index] = shape;
                filigree.SetShapeGroup(index, FiligreeObject.ListType.Main);
            }
        }

        /// <summary>
        /// Applies the same grouping to side filigrees. The list is secondaryShapes when mainRight
        /// and anyDirection are equal (both true or both false) and lowerShapes otherwise. The
        /// group is tagged Left for mainRight objects and Right for the rest.
        /// </summary>
        private void AssignShapeGroup(List<Point> points, bool anyDirection, bool mainRight, ref FiligreeObject filigree)
        {
            FiligreeObject.ListType listType = FiligreeObject.ListType.Left;
            bool useSecondary = mainRight && anyDirection || !mainRight && !anyDirection;
            if (!mainRight) { listType = FiligreeObject.ListType.Right; }
            if (settings.UnifySlabs != 1 || points.Count != 4) { return; }
            List<Constants.ShapeStruct> shapes = useSecondary ? secondaryShapes : lowerShapes;
            Constants.ShapeStruct shape;
            int index = filigree.FindSimilarShapeInList(shapes, offsets, pointTolerance, out shape, null);
            if (index < 0)
            {
                shapes.Add(shape);
                filigree.SetShapeGroup(shapes.Count - 1, listType);
            }
            else
            {
                shapes[index] = shape;
                filigree.SetShapeGroup(index, listType);
            }
            // The chosen list is written back to the field it came from.
            if (useSecondary) { secondaryShapes = shapes; }
            else { lowerShapes = shapes; }
        }

        /// <summary>
        /// With more than three points, it tries ComputeSlabPlane from each start index; with
        /// exactly three, it builds the plane from the triangle. With fewer, neither branch runs,
        /// direction stays (1, 0, 0), and the default plane and coordinate system are returned.
        /// </summary>
        private GeometricPlane ComputeWorkingPlane(GeometricPlane firstPlane, GeometricPlane secondPlane, ref List<Point> points, out CoordinateSystem coordinateSystem, out Vector direction)
        {
            List<double> deviations = new List<double>();
            List<int> deviationIndices = new List<int>();
            bool found = false;
            GeometricPlane plane = new GeometricPlane();
            coordinateSystem = new CoordinateSystem();
            direction = new Vector(1.0, 0.0, 0.0);
            // The fallbacks start as a horizontal plane with global X and Y axes, placed at
            // secondPlane's origin, or at the first point when there is one. They are used only if
            // the final direction is the zero vector.
            Vector fallbackDirection = direction;
            GeometricPlane fallbackPlane = new GeometricPlane(secondPlane.Origin, new Vector(0.0, 0.0, 1.0));
            CoordinateSystem fallbackCoordinateSystem = new CoordinateSystem(secondPlane.Origin, direction, new Vector(0.0, 1.0, 0.0));
            if (points.Count > 0)
            {
                fallbackPlane = new GeometricPlane(points[0], new Vector(0.0, 0.0, 1.0));
                fallbackCoordinateSystem = new CoordinateSystem(points[0], direction, new Vector(0.0, 1.0, 0.0));
            }
            if (points.Count > 3)
            {
                int pointIndex = 0;
                // Each candidate is checked against points.Count - 3 points, walking from its
                // start index and wrapping to 0. With five points and start index 4, it checks
                // indices 4 and 0.
                int pointsToCheck = points.Count - 3;
                for (int i = 0; i < points.Count; i++)
                {
                    CoordinateSystem candidateCoordinateSystem;
                    Vector candidateDirection;
                    int startIndex;
                    GeometricPlane candidate = ComputeSlabPlane(firstPlane, secondPlane, points, i, out candidateCoordinateSystem, out candidateDirection, out startIndex);
                    // Start indices where ComputeSlabPlane returns null are skipped and get no
                    // deviation entry.
                    if (candidate == null) { continue; }
                    plane = candidate;
                    coordinateSystem = candidateCoordinateSystem;
                    pointIndex = startIndex;
                    direction = candidateDirection;
                    double deviation = 0.0;
                    // Only candidates with a non-zero direction update the fallbacks, so the
                    // fallbacks hold the last such candidate.
                    if (direction != new Vector())
                    {
                        fallbackDirection = direction;
                        fallbackPlane = plane;
                        fallbackCoordinateSystem = coordinateSystem;
                    }
                    for (int j = 0; j < pointsToCheck; j++)
                    {
                        double distance = Distance.PointToPlane(points[pointIndex], plane);
                        // A distance is added only when Compare.GT reports it above zero after
                        // scaling by 1000.
                        if (pelnovel.Compare.GT(distance * 1000.0, 0.0)) { deviation += distance; }
                        pointIndex++;
                        if (pointIndex >= points.Count) { pointIndex = 0; }
                    }
                    // A candidate whose deviation passes Compare.ZR is accepted at once, and the
                    // search stops.
                    if (pelnovel.Compare.ZR(deviation))
                    {
                        found = true;
                        break;
                    }
                    // deviationIndices keeps the start index for each recorded deviation, because
                    // skipped indices make positions in deviations differ from i.
                    deviations.Add(deviation);
                    deviationIndices.Add(i);
                }
                // Without an exact fit, the smallest deviation wins, and the strict less-than
                // keeps the earliest of equal values. Its plane is rebuilt because plane now holds
                // the last candidate tried; if the rebuild returns null, that last candidate
                // stays.
                if (!found && deviations.Count > 0)
                {
                    double minDeviation = deviations[0];
                    int minIndex = 0;
                    for (int i = 1; i < deviations.Count; i++)
                    {
                        if (pelnovel.Compare.LT(deviations[i] * 1000.0, minDeviation * 1000.0))
                        {
                            minDeviation = deviations[i];
                            minIndex = i;
                        }
                    }
                    CoordinateSystem bestCoordinateSystem;
                    Vector bestDirection;
                    int bestStartIndex;
                    GeometricPlane best = ComputeSlabPlane(firstPlane, secondPlane, points, deviationIndices[minIndex], out bestCoordinateSystem, out bestDirection, out bestStartIndex);
                    if (best != null)
                    {
                        plane = best;
                        coordinateSystem = bestCoordinateSystem;
                        pointIndex = bestStartIndex;
                        direction = bestDirection;
                    }
                }
            }
            else if (points.Count == 3)
            {
                // In the triangle case, both edge vectors start at the middle point, points[1],
                // which becomes the origin.
                Vector firstDirection = new Vector(points[0] - points[1]);
                Vector secondDirection = new Vector(points[2] - points[1]);
                firstDirection.Normalize();
                secondDirection.Normalize();
                int pointIndex;
                // The corner whose edge has the larger X component, points[0] or points[2], is
                // used to set the first axis.
                if (pelnovel.Compare.GT(Math.Abs(firstDirection.X * 100.0), Math.Abs(secondDirection.X * 100.0)))
                {
                    pointIndex = 0;
                }
                else
                {
                    pointIndex = 2;
                }
                plane = new GeometricPlane(new Point(points[1]), firstDirection, secondDirection);
                // direction is taken from the line where the triangle's plane meets firstPlane.
                Line firstLine = Intersection.PlaneToPlane(plane, firstPlane);
                firstDirection = new Vector(firstLine.Direction);
                direction = new Vector(firstDirection);
                Line secondLine = Intersection.PlaneToPlane(plane, secondPlane);
                secondDirection = new Vector(secondLine.Direction);
                // footPoint is reached from secondLine's origin by the dot product of the chosen
                // corner's offset with the line direction. The first axis then runs from footPoint
                // to that corner.
                double length = secondDirection.Dot(new Vector(points[pointIndex] - secondLine.Origin));
                Point footPoint = new Point(secondLine.Origin + length * secondDirection);
                firstDirection = new Vector(points[pointIndex] - footPoint);
                firstDirection.Normalize();
                secondDirection.Normalize();
                // If that axis is zero, or equal or opposite to the second axis, it cannot span a
                // plane, so the firstPlane intersection direction is used instead.
                if (firstDirection.Equals(new Vector()) || firstDirection.Equals(secondDirection) || firstDirection.Equals(secondDirection * -1.0))
                {
                    firstDirection = direction;
                }
                firstDirection.Normalize();
                // The coordinate system and plane are rebuilt at points[1] from the final pair of
                // axes.
                coordinateSystem = new CoordinateSystem(new Point(points[1]), firstDirection, secondDirection);
                plane = new GeometricPlane(new Point(points[1]), firstDirection, secondDirection);
            }
            // A zero direction from either branch is replaced by the stored fallbacks.
            if (direction == new Vector())
            {
                direction = fallbackDirection;
                plane = fallbackPlane;
                coordinateSystem = fallbackCoordinateSystem;
            }
            return plane;
        }
        #endregion
    }
}
