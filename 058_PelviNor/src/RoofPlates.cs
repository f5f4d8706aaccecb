namespace PelviNor
{
    using System.Collections.Generic;

    using pelnovel;

    using Tekla.Structures.Geometry3d;

    public class RoofPlates
    {
        public GeometricPlane roofPlane { get; private set; }

        public double maxPlateHeight { get; private set; }

        public double remainingHeight { get; private set; }

        public double angle { get; set; }

        public List<Point> roofPoints { get; set; }

        public bool create { get; private set; }

        public bool wasMerged { get; private set; }

        public bool firstLayer { get; private set; }

        public int type { get; private set; }

        public LineSegment firstLine { get; private set; }

        public List<LineSegment> firstLinesFromMergedPlates { get; private set; }

        // Constructor
        public RoofPlates(GeometricPlane roofPlane, double height, int create, double angle, double remainingHeight, int type, bool firstLayer = true)
        {
            this.roofPlane = roofPlane;
            this.roofPoints = new List<Point>();
            this.maxPlateHeight = height;
            // A create value of 0 means the plate is to be created; any other value means it is
            // not.
            this.create = create == 0;
            this.angle = angle;
            this.wasMerged = false;
            this.firstLayer = firstLayer;
            this.remainingHeight = remainingHeight;
            this.type = type;
            this.firstLinesFromMergedPlates = new List<LineSegment>();
        }

        // Constructor
        public RoofPlates()
        {
            // This assigns the property to itself, so roofPlane remains null unless it is set
            // elsewhere.
            this.roofPlane = roofPlane;
            this.roofPoints = new List<Point>();
            this.wasMerged = false;
            this.firstLinesFromMergedPlates = new List<LineSegment>();
        }

        // Constructor
        public RoofPlates(List<Point> topPoints)
        {
            this.roofPlane = Tools.GetPlaneFromPointList(topPoints);
            this.roofPoints = topPoints;
            this.maxPlateHeight = 0;
            this.create = true;
            this.angle = 0;
            // A plate built from a list of top points counts as already merged, with no height
            // budget left.
            this.wasMerged = true;
            this.firstLayer = false;
            this.remainingHeight = 0;
            this.type = 0;
            this.firstLinesFromMergedPlates = new List<LineSegment>();
        }

        /// <summary>
        /// Both points go through AddPoint, so ones above maxPlateHeight are left out of the
        /// outline, but the line still records them.
        /// </summary>
        public void AddFirstLine(Point point1, Point point2)
        {
            foreach (Point point in new List<Point> { point1, point2 })
            {
                this.AddPoint(point);
            }

            this.firstLine = new LineSegment(point1, point2);
            this.firstLinesFromMergedPlates.Add(this.firstLine);
        }

        public void AddPoint(Point point)
        {
            if (!Tools.ListPointContains(point, this.roofPoints))
            {
                // Points above maxPlateHeight are silently ignored, and points already in the
                // outline are never added twice.
                if (Compare.LE(point.Z, this.maxPlateHeight))
                {
                    // The highest Z is read before the add so that only the rise above the
                    // previous top is charged against remainingHeight.
                    double height = this.GetHighestPoint().Z;
                    this.roofPoints.Add(point);
                    if (Compare.GT(point.Z, height))
                    {
                        // Example: a top at 200 and a new point at 350 reduce remainingHeight by
                        // 150; a point at or below 200 leaves it unchanged.
                        this.remainingHeight -= point.Z - height;
                    }
                }
            }
        }

        /// <summary>
        /// Unlike AddPoint, this does not check maxPlateHeight.
        /// </summary>
        public void InsertPoint(Point point, int index)
        {
            if (!Tools.ListPointContains(point, this.roofPoints))
            {
                double height = this.GetHighestPoint().Z;
                this.roofPoints.Insert(index, point);
                if (Compare.GT(point.Z, height))
                {
                    this.remainingHeight -= point.Z - height;
                }
            }
        }

        public void SortRoofPoints()
        {
            // The work plane is switched to the plate's own coordinate system while sorting, so
            // the XY tests in the helpers work in plate coordinates.
            SetPlane plane = new SetPlane(new Tekla.Structures.Model.Model());
            #region Sorting points to build consistent outline of plate
            Point[] plateBoundaries = this.roofPoints.ToArray();
            plane.AddPoints(plateBoundaries);
            plane.Begin(Tools.GetCoordFromPointList(this.roofPoints));
            Point center = Tools.GetMiddlePoint(this.roofPoints);
            Vector centerToFirstPoint = new Vector(this.roofPoints[0] - center);
            // The reference point lies one unit from the first point back towards the center, so
            // angles are measured from a point inside the outline rather than from the raw
            // centroid.
            Point normal = this.roofPoints[0] - centerToFirstPoint.GetNormal();
            centerToFirstPoint = new Vector(this.roofPoints[0] - normal);
            // Sorting points in List
            this.roofPoints.Sort((a, b) => CCWSortPoints(b, a, normal, centerToFirstPoint));
            List<Point> temporaryPoints = CCWOrderPoints();
            FixInternalCurve(temporaryPoints);
            List<Point> oldRoofPoints = FillInGaps();
            plane.AddPoints(oldRoofPoints.ToArray());
            plane.End();
            #endregion
            // The sorted and reordered outline replaces the list only after the work plane has
            // been restored by plane.End().
            roofPoints = oldRoofPoints;
        }

        /// <summary>
        /// Removes points that are same in the same line (overlapping)
        /// </summary>
        public void RemovePointsOnLine()
        {
            Tools.RemovePointsOnLine(this.roofPoints);
        }

        public Point GetHighestPoint()
        {
            // The search starts from the origin, so with no points or only negative Z values the
            // result has Z equal to 0.
            Point higherHeight = new Point();
            foreach (Point point in this.roofPoints)
            {
                if (Compare.GT(point.Z, higherHeight.Z))
                {
                    higherHeight = new Point(point);
                }
            }

            return higherHeight;
        }

        public void WasMerged(RoofPlates anotherPlate)
        {
            this.wasMerged = true;
            // Only the other plate's first lines are taken; its points and heights are not merged
            // here.
            this.firstLinesFromMergedPlates.AddRange(anotherPlate.firstLinesFromMergedPlates);
        }

        /// <summary>
        /// This returns deep copies of the points without adding any, so the result never shares
        /// Point objects with roofPoints.
        /// </summary>
        private List<Point> FillInGaps()
        {
            List<Point> oldPoints = new List<Point>();
            foreach (Point point in this.roofPoints)
            {
                oldPoints.Add(new Point(point));
            }

            return oldPoints;
        }

        private void FixInternalCurve(List<Point> temporaryPoints)
        {
            Dictionary<Point, int> pointsToInsert = new Dictionary<Point, int>();
            for (int n = 0; n < temporaryPoints.Count; n++)
            {
                // Check for new points not on roofPoints
                if (!Tools.ListPointContains(temporaryPoints[n], this.roofPoints))
                {
                    // The loop starts at 1 and wraps j to 0, so the last segment joins the end of
                    // the outline back to index 0.
                    for (int i = 1; i < this.roofPoints.Count; i++)
                    {
                        // Store CurrentIndex
                        int j = (i + 1) % this.roofPoints.Count;

                        // Create line between two points
                        LineSegment line = new LineSegment(this.roofPoints[i], this.roofPoints[j]);

                        // Find if point lies on line
                        if (Compare.ZR(Distance.PointToLineSegment(temporaryPoints[n], line)))
                        {
                            // Insert new point unless the segment reaches the start of the outline
                            if (j != 0 && j != 1)
                            {
                                this.roofPoints.Insert(j, temporaryPoints[n]);
                            }

                            // Remove handled point from temporaryPoints
                            temporaryPoints.RemoveAt(n);
                            // Decrementing n compensates for RemoveAt so the next point is not
                            // skipped.
                            --n;
                            break;
                        }
                    }
                }
            }

            // Insert remaining points lying between the X values of neighbouring outline points
            for (int j = 1; j < this.roofPoints.Count; j++)
            {
                int next = (j + 1) % this.roofPoints.Count;
                LineSegment segment = new LineSegment(this.roofPoints[j], this.roofPoints[next]);

                for (int i = 0; i < temporaryPoints.Count; i++)
                {
                    // CurrentPoint from list not from roofPoints
                    if (Tools.ListPointContains(temporaryPoints[i], this.roofPoints))
                    {
                        continue;
                    }

                    // Check if between on X axis
                    if (!Tools.IsBetween(temporaryPoints[i].X, this.roofPoints[j].X, this.roofPoints[next].X))
                    {
                        continue;
                    }

                    if (this.IsInside(j, next, temporaryPoints[i]))
                    {
                        // Don't Insert when collinear with the segment - point then lies on segment anyway
                        if (next != 0 && next != 1 && Compare.NZ(Distance.PointToLineSegment(temporaryPoints[i], segment)))
                        {
                            // Insert new point
                            this.roofPoints.Insert(next, temporaryPoints[i]);

                            // Remove point from insert list and from temporaryPoints
                            pointsToInsert.Remove(temporaryPoints[i]);
                            temporaryPoints.RemoveAt(i);

                            // Check the same segment again
                            --j;
                            break;
                        }
                        else if (Compare.NZ(Distance.PointToLineSegment(temporaryPoints[i], segment)) && !pointsToInsert.ContainsKey(temporaryPoints[i]))
                        {
                            // Add Point to add list
                            pointsToInsert.Add(temporaryPoints[i], next);
                        }
                    }
                }
            }

            // Only points not removed here
            foreach (Point p in pointsToInsert.Keys)
            {
                this.roofPoints.Insert(pointsToInsert[p], p);
            }
        }

        /// <summary>
        /// Check if no outline edge from B onward above the checked point lies higher than segment AB
        /// </summary>
        /// <param name="indexA"> Begin of AB segment </param>
        /// <param name="indexB"> End of AB segment </param>
        /// <param name="checkedPoint"> Point to be checked </param>
        /// <returns> True if no higher edge is found, False if one is </returns>
        private bool IsInside(int indexA, int indexB, Point checkedPoint)
        {
            bool result = true;

            // An index B of 0 means the segment wraps to the start of the outline, and it always
            // counts as inside.
            if (indexB == 0)
            {
                return result;
            }

            // Side from B to end
            for (int i = indexB; i < this.roofPoints.Count; ++i)
            {
                int j = (i + 1) % this.roofPoints.Count;

                // Process pair of neighbour points to check if intersect
                if (!Tools.IsBetween(checkedPoint.X, this.roofPoints[i].X, this.roofPoints[j].X))
                {
                    continue;
                }
                else if (Compare.GT(this.roofPoints[i].Y, this.roofPoints[indexA].Y) || Compare.GT(this.roofPoints[j].Y, this.roofPoints[indexB].Y) || Compare.GT(this.roofPoints[j].Y, this.roofPoints[indexA].Y)) //// If any point in pair has higher Y set ended with false
                {
                    return false;
                }
                else if (Compare.GT(this.roofPoints[i].Y, this.roofPoints[indexB].Y))
                {
                    return false;
                }
            }

            return result;
        }

        /// <summary>
        /// Fix point order for sorted points
        /// </summary>
        /// <returns> Copy of the points before reordering </returns>
        private List<Point> CCWOrderPoints()
        {
            // The copy is taken before the insert and the swaps, so it still holds every point,
            // including ones later cut off by RemoveRange.
            List<Point> temporaryPoints = new List<Point>(this.roofPoints);
            int i1 = 1;
            int j = 0;

            // Take last and copy in-place
            Point lastPoint = new Point(this.roofPoints[this.roofPoints.Count - 1]);
            // sortedPoint is the same list as roofPoints, so this insert shifts every index of
            // roofPoints by one and places a copy of the last point at index 0.
            List<Point> sortedPoint = this.roofPoints;
            sortedPoint.Insert(0, lastPoint);

            bool stopSorting = false;
            for (int index = 2; index < this.roofPoints.Count; index++)
            {
                // Step back while the points do not make a left turn
                while (this.Orientation(this.roofPoints[j], this.roofPoints[i1], this.roofPoints[index]) <= 0)
                {
                    if (i1 > 0)
                    {
                        --i1;
                        j = i1 - 1 < 0 ? this.roofPoints.Count - 1 : i1 - 1;
                    }
                    else
                    {
                        // Reaching the last point ends the outline
                        if (Tools.PointsAreSame(this.roofPoints[index], lastPoint))
                        {
                            // Everything from the repeated last point onwards is dropped because
                            // the outline has closed.
                            this.roofPoints.RemoveRange(index, this.roofPoints.Count - index);
                            stopSorting = true;
                            break;
                        }

                        // With i1 at 0 no further backtracking is possible, so the candidate index
                        // is advanced instead.
                        ++index;
                    }
                }

                if (stopSorting)
                {
                    continue;
                }

                ++i1;
                j = i1 - 1 < 0 ? this.roofPoints.Count - 1 : i1 - 1;

                // Save swapped point i
                Point temporary = new Point(this.roofPoints[i1]);

                // Set value is swapped for i from index
                this.roofPoints[i1] = new Point(this.roofPoints[index]);

                // Set value of index to point stored i
                this.roofPoints[index] = temporary;

                // If swapped with the last point remove remaining points
                if (Tools.PointsAreSame(this.roofPoints[i1], lastPoint))
                {
                    this.roofPoints.RemoveRange(i1, this.roofPoints.Count - i1);
                    break;
                }
            }

            return temporaryPoints;
        }

        /// <summary>
        /// Cross product of AB and AC in XY plane
        /// </summary>
        /// <param name="a"> First Point </param>
        /// <param name="b"> Second Point </param>
        /// <param name="c"> Third Point </param>
        /// <returns> Positive for a counter-clockwise turn, negative for clockwise, 0 if collinear </returns>
        private double Orientation(Point a, Point b, Point c)
        {
            return (b.X - a.X) * (c.Y - a.Y) - (b.Y - a.Y) * (c.X - a.X);
        }

        /// <summary>
        /// Sorting function used to order points by angle around the center
        /// </summary>
        /// <param name="a"> Fist Point </param>
        /// <param name="b"> Second Point </param>
        /// <param name="center"> Center of the angles </param>
        /// <param name="centerToFirstPoint"> Reference vector of the angles </param>
        /// <returns> 0, if the points are equal, negative if A is before B, positive vice versa</returns>
        private int CCWSortPoints(Point a, Point b, Point center, Vector centerToFirstPoint)
        {
            int result = 0;

            // Angles lie in the range 0 to 360 degrees from the reference vector; points at an
            // equal angle are ordered by distance.
            double angleA = this.vectorsAngle(centerToFirstPoint, new Vector(a - center));

            double angleB = this.vectorsAngle(centerToFirstPoint, new Vector(b - center));

            // Distance calculation
            double distanceToA = Distance.PointToPoint(a, center);
            double distanceToB = Distance.PointToPoint(b, center);

            // If angle is not same that means not on same line from the center, so compare pair by angle
            if (!Compare.EQ(angleA, angleB))
            {
                if (!Compare.ZR(distanceToA) && !Compare.ZR(distanceToB))
                {
                    result = angleA.CompareTo(angleB);
                }
                else
                {
                    // A point lying on the center is compared by distance
                    result = distanceToA.CompareTo(distanceToB);
                }
            }
            else
            {
                result = distanceToA.CompareTo(distanceToB);
            }

            return result;
        }

        private double vectorsAngle(Vector firstVector, Vector secondVector)
        {
            double result = 0;

            // Angle between the vectors in degrees
            double angle = this.convertRadToDeg(firstVector.GetAngleBetween(secondVector));

            // Cross product
            Vector c = firstVector.GetNormal().Cross(secondVector.GetNormal()).GetNormal();

            // A positive Z in the cross product mirrors the angle, turning the unsigned 0 to 180
            // degree angle into a full 0 to 360 degree turn; for example, 90 becomes 270.
            if (Compare.GT(c.Z, 0))
            {
                result = 360 - angle; // Mirror angle
            }
            else
            {
                result = angle;
            }

            return result;
        }

        /// <summary>
        /// Converts Radians to degrees
        /// </summary>
        /// <param name="angle"> Angle to be converted </param>
        /// <returns> Converted angle in degrees </returns>
        private double convertRadToDeg(double angle)
        {
            // This factor is 180 divided by pi.
            return angle * 57.29577951308232;
        }
    }
}
