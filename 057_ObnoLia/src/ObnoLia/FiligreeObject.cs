/*
 * Wraps one model part (a Beam or ContourPlate) together with the outline where it meets its
 * neighbours, and fits that part to a shape that is shared with other objects through a list of
 * ShapeStruct groups. The constructor moves the intersection outline to a local origin as
 * originShape, and may square its corners. SetShapeGroup must be called before RefreshShapes,
 * ModifyBeam or ModifySlab, because shapeGroupIndex starts at -1 and those methods index the shape
 * list with it. RefreshShapes picks or creates the group whose shape does not collide with the
 * neighbouring start and end shapes, and ModifyBeam or ModifySlab then apply that shape to the
 * part. For Main objects they also update the border points.
 */
namespace ObnoLia
{
    using pelnovel;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using Tekla.Structures.Geometry3d;
    using Tekla.Structures.Model;

    public class FiligreeObject
    {
        /// <summary>
        /// Indexes of every shape group this object was assigned or matched. FindSimilarShapeInList
        /// skips them, so a group that was rejected once is not matched again.
        /// </summary>
        private List<int> m_shapeGroups;
        /// <summary>
        /// Chooses which outline of the group applies: Main uses mainShape, Left and Right use
        /// minShape. It defaults to Main until SetShapeGroup sets it.
        /// </summary>
        private ListType m_shapeGroupNumber;
        /// <summary>
        /// Offset that moves intersectionPoints to the local origin. Callers subtract it again
        /// after TransformShape to bring a group shape back to the part's position.
        /// </summary>
        private Vector m_pointsOffset;
        /// <summary>
        /// Shift produced when right-angle corners are aligned in CalculateOriginShapeAngle. It
        /// stays a zero vector when the tolerance is not positive.
        /// </summary>
        private Vector m_alignOffset;
        public List<Point> intersectionPoints { get; protected set; }
        public CoordinateSystem filigreeCoordinate { get; protected set; }
        public Part beam { get; protected set; }
        public List<Point> beamPoints { get; protected set; }
        public Line intersectLine { get; protected set; }
        public Line middleLine { get; protected set; }
        public List<Point> leftBorderPoints { get; protected set; }
        public List<Point> rightBorderPoints { get; protected set; }
        public bool startDir { get; protected set; }
        public List<Point> originShape { get; protected set; }
        public bool shapeNeedsChange { get; protected set; }
        public int shapeGroupIndex { get; protected set; }

        public enum ListType
        {
            Main,
            Left,
            Right
        }

        /// <summary>
        /// Stores the geometry and computes originShape and both offsets at once. The point lists
        /// are kept by reference, so later updates through beamPoints, leftBorderPoints and
        /// rightBorderPoints change the caller's lists too.
        /// </summary>
        public FiligreeObject(List<Point> intersectPoints, CoordinateSystem coord, Part beamOrigin,
            List<Point> beamShapePoints, Line    intersectLine, Line middleLine, List<Point> leftBorderPt,
            List<Point> rightBorderPt, bool startDir, double angleTolerance)
        {
            intersectionPoints = intersectPoints;
            filigreeCoordinate = coord;
            beam = beamOrigin;
            beamPoints = beamShapePoints;
            this.intersectLine = intersectLine;
            this.middleLine = middleLine;
            leftBorderPoints = leftBorderPt;
            rightBorderPoints = rightBorderPt;
            this.startDir = startDir;
            CalculateOriginShapeAngle(angleTolerance);
            shapeGroupIndex = -1;
            m_shapeGroups = new List<int>();
        }

        /// <summary>
        /// Undoes the corner alignment on a group shape. Left and Right shapes are only shifted
        /// back by the align offset. A Main shape is also lowered in Y by half the smaller distance
        /// between its points 1 and 2 and the matching points of originShape. Example: distances 10
        /// and 6 give min 6, so every point moves by Y -3.
        /// </summary>
        private List<Point> TransformShape(List<Point> m_Shape)
        {
            switch (m_shapeGroupNumber)
            {
                case ListType.Left:
                    return PolygonGeometry.TranslatePoints(m_Shape, -1.0 * m_alignOffset, false);
                case ListType.Right:
                    return PolygonGeometry.TranslatePoints(m_Shape, -1.0 * m_alignOffset, false);
                case ListType.Main:
                default:

                    // The same shift is applied to originShape below, so the corner distances are
                    // measured in one frame.
                    m_Shape = PolygonGeometry.TranslatePoints(m_Shape, -1.0 * m_alignOffset, false);

                    List<Point> tempOriginPoints = PolygonGeometry.TranslatePoints(originShape, -1.0 * m_alignOffset, false);
                    double lenLeftSide = Geo.GetDistanceBeetveenTwoPoints2D(m_Shape[1], tempOriginPoints[1]);
                    double lenRightSide = Geo.GetDistanceBeetveenTwoPoints2D(m_Shape[2], tempOriginPoints[2]);

                    List<Point> tempPoints = new List<Point>();
                    for (int i = 0; i < m_Shape.Count; i++)
                    {
                        tempPoints.Add(new Point(m_Shape[i]));
                    }

                    // If either corner already coincides with the origin shape, a plain copy is
                    // returned with no Y shift.
                    if (Compare.ZR(lenLeftSide) || Compare.ZR(lenRightSide))
                    {
                        return tempPoints;
                    }

                    if (Compare.LT(lenRightSide, lenLeftSide))
                    {
                        lenLeftSide = lenRightSide;
                    }
                    // Only quadrilaterals get the Y shift, because the rule pairs corners 1 and 2
                    // of a four-point outline.
                    if (tempPoints.Count != 4)
                    {
                        return tempPoints;
                    }
                    double offsetModifier = lenLeftSide / 2.0;
                    if (!Compare.GT(offsetModifier, 0.0))
                    {
                        return tempPoints;
                    }

                    tempPoints = PolygonGeometry.TranslatePoints(tempPoints, new Vector(0.0, -offsetModifier, 0.0), false);
                    
                    return tempPoints;
            }
        }
        

        /// <summary>
        /// Applies the group's shape to a Beam. The shape is moved back to the part position, the
        /// beam's end points are clamped to the shape's Y range, and cut planes are inserted along
        /// its edges. For Main objects the intersection outline and the border points are then
        /// refreshed. With a null list, no shape is applied and only cuts from the current
        /// intersection outline are made.
        /// </summary>
        public void ModifyBeam(Model model, List<Constants.ShapeStruct> shapeStructList)
        {
            // tempPoints starts as the current outline, so UpdateFilBounds still has a polygon
            // when no group shape is applied.
            List<Point> tempPoints = intersectionPoints;
            List<Point> m_Shape = null;
            bool refreshSlabs = false;
            if (shapeStructList != null)
            {
                m_Shape = new List<Point>(shapeStructList[shapeGroupIndex].mainShape);
                if (m_shapeGroupNumber != ListType.Main)
                {
                    m_Shape = new List<Point>(shapeStructList[shapeGroupIndex].minShape);
                }
            }
            // The beam and the outline are registered with SetPlane before Begin, so they are
            // handled in the filigree coordinate system until End.
            SetPlane planeOffset = new SetPlane(model);
            planeOffset.AddModelObjects(new ModelObject[] { beam });
            planeOffset.AddList(intersectionPoints);
            planeOffset.Begin(filigreeCoordinate);
            if (m_Shape != null)
            {
                tempPoints = TransformShape(m_Shape);
                tempPoints = PolygonGeometry.TranslatePoints(tempPoints, -1.0 * m_pointsOffset, false);
                if (beam is Beam)
                {
                    Point startPoint = (beam as Beam).StartPoint;
                    Point endPoint = (beam as Beam).EndPoint;
                    // The end points are written back and beamPoints rebuilt only when clamping
                    // reports a change. beamPoints has to be current before UpdateFilBounds
                    // compares against it.
                    if (PolygonGeometry.ClampSegmentToPolygonY(ref startPoint, ref endPoint, tempPoints))
                    {
                        (beam as Beam).StartPoint = new Point(startPoint);
                        (beam as Beam).EndPoint = new Point(endPoint);
                        beam.Modify();
                        UpdateBeamPoints();
                    }
                }
                // Only Main objects replace their intersection outline. Left and Right objects
                // keep theirs and only reshape the part.
                if (m_shapeGroupNumber == ListType.Main)
                {
                    planeOffset.AddList(tempPoints);
                    intersectionPoints = new List<Point>(tempPoints);
                    refreshSlabs = true;
                }
                beam.Modify();
            }
            
            // Cuts are made while SetPlane is still active, so the cut planes use the same
            // coordinates as tempPoints and beamPoints.
            UpdateFilBounds(tempPoints, beamPoints);
            planeOffset.End();
            // Borders are refreshed after End, so they are matched against the updated
            // intersectionPoints rather than the plane-local copy.
            if (refreshSlabs)
            {
                UpdateBorders();
            }
            beam.Position.Depth = Position.DepthEnum.FRONT;
            beam.Modify();
        }

        /// <summary>
        /// Same flow as ModifyBeam, but for a ContourPlate: the contour points are updated to the
        /// group shape. No cut planes are inserted and the depth is not changed.
        /// </summary>
        public void ModifySlab(Model model, List<Constants.ShapeStruct> shapeStructList)
        {
            List<Point> tempPoints = intersectionPoints;
            List<Point> m_Shape = null;
            bool refreshSlabs = false;
            if (shapeStructList != null)
            {
                m_Shape = new List<Point>(shapeStructList[shapeGroupIndex].mainShape);
                if (m_shapeGroupNumber != ListType.Main)
                {
                    m_Shape = new List<Point>(shapeStructList[shapeGroupIndex].minShape);
                }
            }
            SetPlane planeOffset = new SetPlane(model);
            planeOffset.AddModelObjects(new ModelObject[] { beam });
            planeOffset.AddList(intersectionPoints);
            planeOffset.Begin(filigreeCoordinate);
            if (m_Shape != null)
            {
                tempPoints = TransformShape(m_Shape);
                tempPoints = PolygonGeometry.TranslatePoints(tempPoints, -1.0 * m_pointsOffset, false);
                if (beam is ContourPlate)
                {
                    ArrayList contour = (beam as ContourPlate).Contour.ContourPoints;
                    if (PolygonGeometry.UpdateContourPoints(ref contour, tempPoints))
                    {
                        (beam as ContourPlate).Contour.ContourPoints = contour;
                        beam.Modify();
                    }
                }

                if (m_shapeGroupNumber == ListType.Main)
                {
                    planeOffset.AddList(tempPoints);
                    intersectionPoints = new List<Point>(tempPoints);
                    refreshSlabs = true;
                }
                beam.Modify();
            }

            planeOffset.End();

            if (refreshSlabs)
            {
                UpdateBorders();
            }
        }

        /// <summary>
        /// Tests whether a neighbour shape overlaps the new shape along Y, on the neighbour's side
        /// nearer to currentRotatedZ. Edges 0-1 and 2-lastIndex of the neighbour are reduced to Y
        /// intervals on the axis. On an overlap of more than one point, the distances from the
        /// matching intersection edge to that interval lower the tolerances: slots 2 and 3 for the
        /// left side, 0 and 1 for the right.
        /// </summary>
        private bool FindNearestLineAndShape(List<Point> shape, double currentRotatedZ, LineSegment leftSegment, LineSegment rightSegment, LineSegment intersectLeft, LineSegment intersectRight, ref List<double> toggleTolerances)
        {
            bool found = false;
            int lastIndex = 3;
            // A triangle has no point 3, so the second interval runs from point 2 to itself.
            if (shape.Count < 4)
            {
                lastIndex = 2;
            }
            LineSegment tempLeft = new LineSegment(new Point(0.0, shape[0].Y, 0.0), new Point(0.0, shape[1].Y, 0.0));
            LineSegment tempRight = new LineSegment(new Point(0.0, shape[2].Y, 0.0), new Point(0.0, shape[lastIndex].Y, 0.0));
            // Swaps the two sides when point 0 is farther from currentRotatedZ than point 2, so
            // tempLeft is always the side facing the new shape.
            if (Compare.GT(Math.Abs(currentRotatedZ - shape[0].X), Math.Abs(currentRotatedZ - shape[2].X)))
            {
                LineSegment temp = tempRight;
                tempRight = tempLeft;
                tempLeft = temp;
            }
            List<Point> intersectPoints = new List<Point>();
            // The right side is tested only when the left side does not intersect, so at most one
            // pair of tolerance slots changes per call.
            if (Intersect.IntersectLineSegmentToLineSegment2D(leftSegment, tempLeft, ref intersectPoints, false))
            {
                found = true;
                if (intersectPoints.Count > 1)
                {
                    double distPoint1 = Distance.PointToLineSegment(intersectLeft.Point1, tempLeft);
                    double distPoint2 = Distance.PointToLineSegment(intersectLeft.Point2, tempLeft);
                    SetSimilarTolerance(ref toggleTolerances, 2, distPoint1);
                    SetSimilarTolerance(ref toggleTolerances, 3, distPoint2);
                }
            }
            else if (Intersect.IntersectLineSegmentToLineSegment2D(rightSegment, tempRight, ref intersectPoints, false))
            {
                found = true;
                if (intersectPoints.Count > 1)
                {
                    double distPoint1 = Distance.PointToLineSegment(intersectRight.Point1, tempRight);
                    double distPoint2 = Distance.PointToLineSegment(intersectRight.Point2, tempRight);
                    SetSimilarTolerance(ref toggleTolerances, 0, distPoint1);
                    SetSimilarTolerance(ref toggleTolerances, 1, distPoint2);
                }
            }
            return found;
        }

        /// <summary>
        /// Returns true when the new shape collides with a start or end neighbour and an existing
        /// group was matched instead. The caller then retries with that group's shape. When no
        /// unused group matches, a new group built from originShape is added and false is returned,
        /// which ends the retry loop.
        /// </summary>
        public bool CheckCollisionAndFindShape(ref List<Constants.ShapeStruct> shapeStructList, List<Point> newShape, List<Point> startShapePoints, 
            List<Point> endShapePoints, Constants.PointTolerance originTolerances, List<double> originBigTolerances)
        {
            bool collides = false;
            Constants.ShapeStruct tempShapeStruct = new Constants.ShapeStruct();
            List<double> toggleTolerances = new List<double>();
            // This is the caller's list itself, not a copy, so the lowered tolerances stay in
            // originBigTolerances after the call.
            toggleTolerances = originBigTolerances;
            // The outlines are reduced to Y intervals at X=0, so only the spans across Y are
            // compared.
            LineSegment leftSegment = new LineSegment(new Point(0, newShape[0].Y, 0), new Point(0, newShape[1].Y, 0));
            LineSegment rightSegment = new LineSegment(new Point(0, newShape[2].Y, 0), new Point(0, newShape[3].Y, 0));
            LineSegment intersectLeft = new LineSegment(new Point(0, intersectionPoints[0].Y, 0), new Point(0, intersectionPoints[1].Y, 0));
            LineSegment intersectRight = new LineSegment(new Point(0, intersectionPoints[2].Y, 0), new Point(0, intersectionPoints[3].Y, 0));
            // If newShape's point 2 lies nearer to intersection point 0 than to point 2, the
            // intersection sides are swapped so each one faces the matching side of newShape.
            if (Compare.GT(Math.Abs(newShape[2].X - intersectionPoints[2].X), Math.Abs(newShape[2].X - intersectionPoints[0].X)))
            {
                LineSegment temp = intersectRight;
                intersectRight = intersectLeft;
                intersectLeft = temp;
            }

            if (startShapePoints != null)
            {
                // The right and left arguments are passed in swapped order, so a hit on the new
                // shape's right edge adjusts slots 2 and 3.
                collides = FindNearestLineAndShape(startShapePoints, newShape[2].X, rightSegment, leftSegment, intersectRight, intersectLeft, ref toggleTolerances);
            }
            if (endShapePoints != null)
            {
                // OR-ing keeps a collision found at the start even when the end is clear.
                collides |= FindNearestLineAndShape(endShapePoints, newShape[2].X, rightSegment, leftSegment, intersectRight, intersectLeft, ref toggleTolerances);
            }
            if (collides)
            {
                // Groups already in m_shapeGroups are excluded, so each retry moves to a different
                // group or ends with a new one.
                int foundShapeIndex = FindSimilarShapeInList(shapeStructList, toggleTolerances, originTolerances, out tempShapeStruct, m_shapeGroups);
                if (foundShapeIndex < 0)
                {
                    shapeStructList.Add(tempShapeStruct);
                    shapeGroupIndex = shapeStructList.Count - 1;
                    m_shapeGroups.Add(shapeGroupIndex);
                    collides = false;
                }
                else
                {
                    shapeStructList[foundShapeIndex] = tempShapeStruct;
                    shapeGroupIndex = foundShapeIndex;
                    m_shapeGroups.Add(foundShapeIndex);
                }
            }
            return collides;
        }

        /// <summary>
        /// Settles which shape group this object uses. The current group shape is moved back to the
        /// part position and checked against the start and end neighbours. While it collides, the
        /// next matching group is tried. The loop always ends because every match is added to
        /// m_shapeGroups and excluded afterwards, and a miss adds a new group and returns false.
        /// </summary>
        public void RefreshShapes(Model model, ref List<Constants.ShapeStruct> shapeStructList,  List<Point> startShapePoints,
            List<Point> endShapePoints, Constants.PointTolerance originTolerances, List<double> originBigTolerances)
        {
            List<Point> tempPoints = intersectionPoints;
            List<Point> m_Shape = null;
            bool refreshSlabs = false;
            if (shapeStructList != null)
            {
                m_Shape = new List<Point>(shapeStructList[shapeGroupIndex].mainShape);
                if(m_shapeGroupNumber != ListType.Main)
                {
                    m_Shape = new List<Point>(shapeStructList[shapeGroupIndex].minShape);
                }
            }
            SetPlane planeOffset = new SetPlane(model);
            planeOffset.AddModelObjects(new ModelObject[] { beam });
            planeOffset.AddList(intersectionPoints);

            // Neighbour outlines are given to SetPlane only when IsVerticalWall returns false for
            // them. The Main flag is passed so the test knows which list type is involved.
            if (startShapePoints != null && !PolygonGeometry.IsVerticalWall(startShapePoints, m_shapeGroupNumber == ListType.Main))
            {
                planeOffset.AddList(startShapePoints);
            }
            if (endShapePoints != null && !PolygonGeometry.IsVerticalWall(endShapePoints, m_shapeGroupNumber == ListType.Main))
            {
                planeOffset.AddList(endShapePoints);
            }
            planeOffset.Begin(filigreeCoordinate);
            if (m_Shape != null)
            {
                tempPoints = TransformShape(m_Shape);
                tempPoints = PolygonGeometry.TranslatePoints(tempPoints, -1.0 * m_pointsOffset, false);
                while (CheckCollisionAndFindShape(ref shapeStructList, tempPoints, startShapePoints, endShapePoints, 
                    originTolerances, originBigTolerances))
                {
                    // shapeGroupIndex now points to the group matched by the last check, so its
                    // outline is reloaded before testing again.
                    m_Shape = new List<Point>(m_shapeGroupNumber == ListType.Main ? shapeStructList[shapeGroupIndex].mainShape : shapeStructList[shapeGroupIndex].minShape);
                    tempPoints = TransformShape(m_Shape);
                    tempPoints = PolygonGeometry.TranslatePoints(tempPoints, -1.0 * m_pointsOffset, false);
                }
                if (m_shapeGroupNumber == ListType.Main)
                {
                    planeOffset.AddList(tempPoints);
                    intersectionPoints = new List<Point>(tempPoints);
                    refreshSlabs = true;
                }
            }

            planeOffset.End();

            if (refreshSlabs)
            {
                UpdateBorders();
            }
        }

        /// <summary>
        /// Inserts cut planes into the part along edges of m_Shape that do not lie on the part's
        /// outline shape. For each vertex, the edge from the previous vertex is cut when the vertex
        /// or that edge's midpoint is off the outline, or when the polygon is a triangle. The
        /// polygon orientation sets pointStep, so the 100-unit Z axis of each plane flips with the
        /// winding direction.
        /// </summary>
        private void UpdateFilBounds(List<Point> m_Shape, List<Point> shape)
        {
            int pointStep = -1;
            if (PolygonOperation.GetPolygonOrientation(m_Shape))
            {
                pointStep = 1;
            }
            for (int i = 0; i < m_Shape.Count; i++)
            {
                int prevStep = i - 1;
                if (i == 0)
                {
                    // Vertex 0 wraps around to the last vertex as its previous neighbour.
                    prevStep = m_Shape.Count - 1;
                }
                if (!PolygonGeometry.IsPointOnPolygonEdge(m_Shape[i], shape) || !PolygonGeometry.IsPointOnPolygonEdge(Geo.GetCenterPoint2D(m_Shape[i], m_Shape[prevStep]), shape) || m_Shape.Count == 3)
                {
                    var userNormal = new Plane();
                    userNormal.Origin = m_Shape[i];
                    userNormal.AxisX = new Vector(m_Shape[prevStep] - m_Shape[i]);
                    userNormal.AxisY = new Vector(0, 0, pointStep * 100);
                    CutPlane cutSth = new CutPlane();
                    cutSth.Plane = userNormal;
                    cutSth.Father = beam;
                    cutSth.Insert();
                    // prevStep is reused here for the following vertex, wrapping to 0 after the
                    // last.
                    prevStep = i + 1;
                    if (i == m_Shape.Count - 1)
                    {
                        prevStep = 0;
                    }
                    // When the outgoing edge lies on the outline, a second plane is inserted along
                    // it with the Z axis reversed. Triangles are left out.
                    if (PolygonGeometry.IsPointOnPolygonEdge(m_Shape[prevStep], shape) && PolygonGeometry.IsPointOnPolygonEdge(Geo.GetCenterPoint2D(m_Shape[i], m_Shape[prevStep]), shape) && m_Shape.Count > 3)
                    {
                        userNormal = new Plane();
                        userNormal.Origin = m_Shape[i];
                        userNormal.AxisX = new Vector(m_Shape[prevStep] - m_Shape[i]);
                        userNormal.AxisY = new Vector(0, 0, -1 * pointStep * 100);
                        cutSth.Plane = userNormal;
                        cutSth.Father = beam;
                        cutSth.Insert();
                    }
                }
            }
        }

        /// <summary>
        /// Moves each of the four border points (left 0 and 1, right 0 and 1) onto the nearest
        /// intersection point. A border list that is null or has fewer than two points is left
        /// alone. A point already within 0.00001 of its nearest match is not replaced. Ties keep
        /// the first index, because only a strictly smaller distance replaces the current nearest.
        /// </summary>
        private void UpdateBorders()
        {
            // int.MaxValue serves as the starting minimum, so the first measured distance always
            // becomes the nearest.
            double currMinDist = int.MaxValue;
            double currMinDist2 = int.MaxValue;
            double currMinDist3 = int.MaxValue;
            double currMinDist4 = int.MaxValue;
            int minDistRetPoint = -1;
            int minDistRetPoint2 = -1;
            int minDistRetPoint3 = -1;
            int minDistRetPoint4 = -1;
            for (int i = 0; i < intersectionPoints.Count; i++)
            {
                if((leftBorderPoints != null) && (leftBorderPoints.Count >= 2))
                {
                    double tempDist = Distance.PointToPoint(intersectionPoints[i], leftBorderPoints[0]);
                    if (Compare.LT(tempDist, currMinDist))
                    {
                        currMinDist = tempDist;
                        minDistRetPoint = i;
                    }
                    tempDist = Distance.PointToPoint(intersectionPoints[i], leftBorderPoints[1]);
                    if (Compare.LT(tempDist, currMinDist2))
                    {
                        currMinDist2 = tempDist;
                        minDistRetPoint2 = i;
                    }
                }
                if((rightBorderPoints!= null) && (rightBorderPoints.Count >= 2))
                {
                    double tempDist2 = Distance.PointToPoint(intersectionPoints[i], rightBorderPoints[0]);
                    if (Compare.LT(tempDist2, currMinDist3))
                    {
                        currMinDist3 = tempDist2;
                        minDistRetPoint3 = i;
                    }
                    tempDist2 = Distance.PointToPoint(intersectionPoints[i], rightBorderPoints[1]);
                    if (Compare.LT(tempDist2, currMinDist4))
                    {
                        currMinDist4 = tempDist2;
                        minDistRetPoint4 = i;
                    }
                }
            }
            double toggleTolerance = 0.00001;
            // An index of -1 means the matching border list was skipped or intersectionPoints was
            // empty.
            if (minDistRetPoint >= 0)
            {
                if (Compare.GT(currMinDist, toggleTolerance))
                {
                    leftBorderPoints[0] = new Point(intersectionPoints[minDistRetPoint]);
                }
            }
            if (minDistRetPoint2 >= 0)
            {
                if (Compare.GT(currMinDist2, toggleTolerance))
                {
                    leftBorderPoints[1] = new Point(intersectionPoints[minDistRetPoint2]);
                }
            }
            if (minDistRetPoint3 >= 0)
            {
                if (Compare.GT(currMinDist3, toggleTolerance))
                {
                    rightBorderPoints[0] = new Point(intersectionPoints[minDistRetPoint3]);
                }
            }
            if (minDistRetPoint4 >= 0)
            {
                if (Compare.GT(currMinDist4, toggleTolerance))
                {
                    rightBorderPoints[1] = new Point(intersectionPoints[minDistRetPoint4]);
                }
            }
        }

        /// <summary>
        /// Sets m_pointsOffset from the intersection outline and builds originShape from it. When
        /// tolerance is positive, corners within that tolerance are squared, and the shift this
        /// causes is stored in m_alignOffset for TransformShape to undo.
        /// </summary>
        private void CalculateOriginShapeAngle(double tolerance)
        {
            m_pointsOffset = PolygonGeometry.GetOffsetToOrigin(intersectionPoints);
            m_alignOffset = new Vector();
            originShape = PolygonGeometry.GetRoundedOffsetPoints(intersectionPoints, m_pointsOffset);
            if (Compare.GT(tolerance, 0))
            {
                originShape = PolygonGeometry.AlignRightAngleCorners(tolerance, originShape, out m_alignOffset);
            }
        }

        /// <summary>
        /// Returns the first group not in oldIndexes whose mainShape and minShape both match
        /// originShape within the group's point tolerances and the given tolerances, or -1. On a
        /// match, shapeStruct is that group updated with originShape. Otherwise it is a new group
        /// whose two shapes are copies of originShape, with a tolerance entry built for each of the
        /// four points.
        /// </summary>
        public int FindSimilarShapeInList(List<Constants.ShapeStruct> originList, List<double> tolerances, Constants.PointTolerance originTolerances, out Constants.ShapeStruct shapeStruct, List<int> oldIndexes = null)
        {
            int retValue = -1;
            // The loop stops at the first match, so earlier groups win over later similar ones.
            for (int i = 0; (i < originList.Count) && (retValue < 0); i++){
                if (((oldIndexes == null) || (!oldIndexes.Contains(i))) 
                    && PolygonGeometry.IsSamePolygonWithTolerances(originList[i].mainShape, originShape, originList[i].pointTolerances, tolerances) 
                    && PolygonGeometry.IsSamePolygonWithTolerances(originList[i].minShape, originShape, originList[i].pointTolerances, tolerances))
                {
                    retValue = i;
                }
            }
            if (retValue >= 0)
            {
                shapeStruct = originList[retValue];
                PolygonGeometry.UpdateShapeWithPoints(ref shapeStruct, originShape, tolerances);
            }
            else
            {
                shapeStruct = new Constants.ShapeStruct();
                shapeStruct.mainShape = new List<Point>(originShape);
                shapeStruct.minShape = new List<Point>(originShape);
                shapeStruct.pointTolerances = ChangeTolerancesToList(tolerances, originTolerances.maxSmallerTolerance);
            }
            return retValue;
        }

        /// <summary>
        /// Keeps the smaller of the stored tolerance and the distance. Example: a[2]=5 and dist=3
        /// set a[2] to 3, while dist=7 leaves it at 5.
        /// </summary>
        private void SetSimilarTolerance(ref List<double> a, int step, double dist)
        {
            if (Compare.GT(a[step], dist))
            {
                a[step] = dist;
            }
        }

        /// <summary>
        /// Rebuilds beamPoints in place as the solid's bounding rectangle at minimum Z: min corner,
        /// then (minX,maxY), (maxX,maxY), (maxX,minY). Because the list is cleared in place, the
        /// list passed to the constructor changes as well.
        /// </summary>
        private void UpdateBeamPoints()
        {
            Point minPoint = beam.GetSolid().MinimumPoint;
            Point maxPoint = beam.GetSolid().MaximumPoint;
            beamPoints.Clear();
            beamPoints.Add(minPoint);
            beamPoints.Add(new Point(minPoint.X, maxPoint.Y, minPoint.Z));
            beamPoints.Add(new Point(maxPoint.X, maxPoint.Y, minPoint.Z));
            beamPoints.Add(new Point(maxPoint.X, minPoint.Y, minPoint.Z));
        }

        /// <summary>
        /// Assigns the group and the list type, and records the index so later similarity searches
        /// skip it.
        /// </summary>
        public void SetShapeGroup(int number, ListType type)
        {
            shapeGroupIndex = number;
            m_shapeGroupNumber = type;
            m_shapeGroups.Add(number);
        }

        /// <summary>
        /// Builds count tolerance entries. Entry i takes its bigger tolerance from xTolerances[i],
        /// and every entry shares yBigValue as its smaller tolerance. xTolerances must hold at
        /// least count values.
        /// </summary>
        private List<Constants.PointTolerance> ChangeTolerancesToList(List<double> xTolerances, double yBigValue, int count = 4)
        {
            List<Constants.PointTolerance> retList = new List<Constants.PointTolerance>();
            for (int i = 0; i < count; i++)
            {
                Constants.PointTolerance temp = new Constants.PointTolerance();
                double maxBiggerPointTolerance = xTolerances[i];
                double maxSmallerPointTolerance = yBigValue;
                temp.maxSmallerTolerance = maxSmallerPointTolerance;
                temp.maxBiggerTolerance = maxBiggerPointTolerance;
                retList.Add(temp);
            }
            return retList;
        }
    }
}
