/*
 * Geometry and property helpers for building Tekla Structures parts from existing model objects.
 * RemoveRedundantVertices drops vertices that lie on a straight run of an outline, and RotatePoint
 * turns a point about a centre in the XY plane. AdjustPolygonCorners picks facing edges of two
 * point lists and measures a fillet between them with BuildFilletPoints inside a temporary
 * pelnovel.SetPlane, then moves those edges in place. CopyPartProperties, SetBeamPlane and
 * ApplyBeamReportProperties copy names, numbering, placing and report values onto parts, steered
 * by the shared Settings fields.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using System.Linq;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using TeklaStructures = Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Plugins;
using Tekla.Structures.Filtering;
using Tekla.Structures.Filtering.Categories;
using LorbeVik;

    partial class PlateConverter
    {
        public enum ToggleMode
        {
            Disabled = 0,
            Enabled = 1
        }

        public enum SideMode
        {
            Left = 0,
            Right = 1
        }

        public enum StateMode
        {
            Inactive = 0,
            Active = 1
        }

        public enum VisibilityMode
        {
            Hidden = 0,
            Visible = 1
        }

        public enum ExtendMode
        {
            Start = 0,
            End = 1
        }

        public enum CornerIndex
        {
            First = 0,
            Second = 1,
            Third = 2,
            Fourth = 3
        }

        /// <summary>
        /// ABOVE and BELOW share the values 1 and 2 with Medium and High, so casting the integer 1
        /// or 2 to LevelMode gives a value that compares equal to both names.
        /// </summary>
        public enum LevelMode
        {
            Low = 0,
            Medium = 1,
            High = 2,
            // The names the contour-plate placing switch uses: placing 1 and 2 (0 is the middle).
            ABOVE = 1,
            BELOW = 2
        }

        public enum FlagMode
        {
            NotSet = 0,
            Set = 1
        }

        /// <summary>
        /// A vertex is dropped when the path from the last kept vertex through it to the next input
        /// vertex is as long as the direct distance, using pelnovel.Compare.EQ's tolerance. For
        /// example, with (0,0),(5,0),(10,0),(10,10), vertex (5,0) gives 5+5 = 10 and is dropped,
        /// while (10,0) gives 10+10 against 14.14 and is kept. Returns true if any vertex was
        /// dropped.
        /// </summary>
        bool RemoveRedundantVertices(ref Polygon polygon)
        {
            bool removed = false;
            Polygon result = new Polygon { };
            Point previous = new Point { };
            Point current = new Point { }, next = new Point { };

            // The first vertex is kept without any test; only the closing check below looks at it
            // again.
            result.Points.Add(polygon.Points[0]);
            for (int index = 1; index < polygon.Points.Count; index++)
            {
                // Measuring from the last kept vertex rather than the previous input vertex lets a
                // run of several collinear vertices collapse into one edge.
                Point lastKept = (Point)result.Points[result.Points.Count - 1];
                previous = lastKept;
                current = (Point)polygon.Points[index];
                // The modulo wraps the last vertex's neighbour to vertex 0, so the closing edge is
                // included.
                next = (Point)polygon.Points[(index + 1) % polygon.Points.Count];
                double length = Distance.PointToPoint(previous, current) + Distance.PointToPoint(current, next);
                if (!pelnovel.Compare.EQ(length, Distance.PointToPoint(previous, next)))
                {
                    result.Points.Add(current);
                }
                else
                {
                    removed = true;
                }
            }

            // The closing vertex is only rechecked for outlines left with four or fewer points.
            // The removal acts on the input polygon, and the caller then receives the kept points
            // in result.
            if (result.Points.Count <= 4)
            {
                previous = (Point)result.Points[result.Points.Count - 1];
                current = (Point)result.Points[0];
                next = (Point)result.Points[1];
                double closingLength = Distance.PointToPoint(previous, current) + Distance.PointToPoint(current, next);
                int offset;
                // The sum equals current-to-next only when previous-to-current is about zero,
                // which means the last kept vertex coincides with the first one.
                if (pelnovel.Compare.EQ(closingLength, Distance.PointToPoint(current, next)))
                {
                    offset = 1;
                }
                else
                {
                    offset = 0;
                }

                polygon.Points.Remove(result.Points.Count - offset);
            }

            polygon = result;

            return removed;
        }

        /// <summary>
        /// Uses the standard 2D rotation about center, counterclockwise for positive degrees; the
        /// result is built from X and Y only. Angles of 360 or more are treated as 0, so 450 gives
        /// no rotation, not 90. Negative angles pass through unchanged. For example, center (0,0),
        /// point (10,0) and 90 give (0,10).
        /// </summary>
        Point RotatePoint(Point center, Point point, double angle)
        {
            double requestedAngle = angle;
            double degrees = requestedAngle;
            if (pelnovel.Compare.GE(angle, 360.0))
            {
                degrees = 0;
            }

            double radians = degrees * Math.PI / 180.0;
            double sin = Math.Sin(radians);
            double cos = Math.Cos(radians);

            Point relative = new Point(point.X - center.X, point.Y - center.Y);
            return new Point(relative.X * cos - relative.Y * sin + center.X, relative.X * sin + relative.Y * cos + center.Y);
        }

        /// <summary>
        /// Each value is passed through SelectStringOrDefault or SelectIntOrDefault with the
        /// Settings field and the source's value.
        /// </summary>
        void CopyPartProperties(Part part, Part source)
        {
            part.Name = SelectStringOrDefault(Settings.name, source.Name);

            part.Material.MaterialString = SelectStringOrDefault(Settings.material, source.Material.MaterialString);

            part.Class = SelectStringOrDefault(Settings.classString, source.Class);

            // A prefix mode of 0 selects the prefix, 1 clears it, and any other value leaves the
            // part's own prefix as it was. The start number below goes through the selection in
            // every mode.
            if (Settings.copyOrEmptyPartPrefix == 0)
            {
                part.PartNumber.Prefix = SelectStringOrDefault(Settings.partPref, source.PartNumber.Prefix);
            }
            else if (Settings.copyOrEmptyPartPrefix == 1)
            {
                part.PartNumber.Prefix = string.Empty;
            }

            part.PartNumber.StartNumber = SelectIntOrDefault(Settings.partStNum, source.PartNumber.StartNumber);

            if (Settings.copyOrEmptyAssemblyPrefix == 0)
            {
                part.AssemblyNumber.Prefix = SelectStringOrDefault(Settings.assemblyPref, source.AssemblyNumber.Prefix);
            }
            else if (Settings.copyOrEmptyAssemblyPrefix == 1)
            {
                part.AssemblyNumber.Prefix = string.Empty;
            }

            part.AssemblyNumber.StartNumber = SelectIntOrDefault(Settings.assemblyStNum, source.AssemblyNumber.StartNumber);
        }

        /// <summary>
        /// Placing 0 gives MIDDLE. Placing 1 and 2 choose LEFT or RIGHT from the sign of
        /// direction.Z, mirrored between the two modes. Any other placing value leaves the plane
        /// untouched. The direction is passed by ref but is not changed here.
        /// </summary>
        void SetBeamPlane(Beam beam, ref Vector direction)
        {
            switch (Settings.placing)
            {
                case 0:
                    beam.Position.Plane = Position.PlaneEnum.MIDDLE;
                    break;
                default:
                    switch (Settings.placing)
                    {
                        case 1:
                            // The comparisons are strict, so Z = 0 gives RIGHT under both placing
                            // 1 and 2. With placing 1 and Z = -1, the result is LEFT.
                            if (pelnovel.Compare.LT(direction.Z, 0.0))
                            {
                                beam.Position.Plane = Position.PlaneEnum.LEFT;
                            }
                            else
                            {
                                beam.Position.Plane = Position.PlaneEnum.RIGHT;
                            }

                            break;
                        case 2:
                            if (pelnovel.Compare.GT(direction.Z, 0.0))
                            {
                                beam.Position.Plane = Position.PlaneEnum.LEFT;
                            }
                            else
                            {
                                beam.Position.Plane = Position.PlaneEnum.RIGHT;
                            }

                            break;
                    }

                    break;
            }
        }

        /// <summary>
        /// Both lists are changed in place, since first and second alias the arguments. The second
        /// polygon's edge moves by the longer fillet distance and the first polygon's edge by the
        /// shorter one.
        /// </summary>
        void AdjustPolygonCorners(List<Point> firstPoints, List<Point> secondPoints, double radius)
        {
            int[] edgeIndices = MatchClosestEdges(firstPoints, secondPoints);

            List<Point> first = firstPoints;
            // The centroid is the average of the vertices, so an empty list makes Aggregate throw.
            Point firstCentroid = first.Aggregate((sum, point) => sum + point);
            firstCentroid = new Point(firstCentroid.X / firstPoints.Count, firstCentroid.Y / firstPoints.Count, firstCentroid.Z / firstPoints.Count);
            // An edge starting at the last vertex closes back to vertex 0.
            int firstNext = edgeIndices[0] + 1 >= firstPoints.Count ? 0 : edgeIndices[0] + 1;
            LineSegment firstEdge = new LineSegment(firstPoints[edgeIndices[0]], firstPoints[firstNext]);
            Point firstClosest = pelnovel.Geo.GetClosestPointBetweenPointAndLineSegment3D(firstCentroid, firstEdge, true);
            // The vector points from the edge toward the centroid and is used as the edge's unit
            // normal.
            Vector firstNormal = new Vector(firstCentroid - firstClosest);
            firstNormal.GetLength();
            firstNormal.Normalize();

            List<Point> second = secondPoints;
            Point secondCentroid = second.Aggregate((sum, point) => sum + point);
            secondCentroid = new Point(secondCentroid.X / secondPoints.Count, secondCentroid.Y / secondPoints.Count, secondCentroid.Z / secondPoints.Count);
            int secondNext = edgeIndices[1] + 1 >= secondPoints.Count ? 0 : edgeIndices[1] + 1;
            LineSegment secondEdge = new LineSegment(secondPoints[edgeIndices[1]], secondPoints[secondNext]);
            Point secondClosest = pelnovel.Geo.GetClosestPointBetweenPointAndLineSegment3D(secondCentroid, secondEdge, true);
            Vector secondNormal = new Vector(secondCentroid - secondClosest);
            secondNormal.GetLength();
            secondNormal.Normalize();

            // closestPoints[0] becomes the corner, and closestPoints[1] is the target that the
            // second edge is shifted toward.
            Point[] closestPoints = pelnovel.Geo.GetClosestPointsBetweenTwoLineSegments3D(firstCentroid, firstClosest, secondCentroid, secondClosest, true);
            Point corner = closestPoints[0];
            Point secondAxisPoint = pelnovel.Geo.GetClosestPointBetweenPointAndLineSegment3D(secondCentroid, corner, corner + secondNormal, true);
            Point firstAxisPoint = pelnovel.Geo.GetClosestPointBetweenPointAndLineSegment3D(firstCentroid, corner, corner + firstNormal, true);
            Vector firstShift = new Vector(corner - firstClosest);
            firstShift.Normalize();
            double firstShiftLength = pelnovel.Geo.GetDistanceBeetveenTwoPoints3D(firstClosest, corner);
            Vector secondShift = new Vector(closestPoints[1] - secondClosest);
            secondShift.Normalize();
            double secondShiftLength = pelnovel.Geo.GetDistanceBeetveenTwoPoints3D(secondClosest, closestPoints[1]);

            // BuildFilletPoints reads only X and Y, so the three points go to a SetPlane whose
            // coordinate system is built from the same points. End is called once the distances
            // have been measured and before any vertex is moved.
            pelnovel.SetPlane plane = new pelnovel.SetPlane(model);
            plane.AddPoints(new Point[] { corner, secondAxisPoint, firstAxisPoint });
            plane.Begin(pelnovel.Geo.GetCoordinateSystemFromPolygon(new List<Point> { corner, secondAxisPoint, firstAxisPoint }));
            List<Point> filletPoints = BuildFilletPoints(corner, secondAxisPoint, firstAxisPoint, radius, 0);
            double longerDistance = 0;
            double shorterDistance = 0;
            // Fillet points 0 and 3 lie at the two tangent angles. When the two distances are
            // equal within tolerance, the else branch runs and both values are the same.
            if (pelnovel.Compare.GT(pelnovel.Geo.GetDistanceBeetveenTwoPoints3D(corner, filletPoints[3]), pelnovel.Geo.GetDistanceBeetveenTwoPoints3D(corner, filletPoints[0])))
            {
                longerDistance = pelnovel.Geo.GetDistanceBeetveenTwoPoints3D(corner, filletPoints[3]);
                shorterDistance = pelnovel.Geo.GetDistanceBeetveenTwoPoints3D(corner, filletPoints[0]);
            }
            else
            {
                longerDistance = pelnovel.Geo.GetDistanceBeetveenTwoPoints3D(corner, filletPoints[0]);
                shorterDistance = pelnovel.Geo.GetDistanceBeetveenTwoPoints3D(corner, filletPoints[3]);
            }

            plane.End();

            // Both vertices of an edge get the same translation, so the edge moves parallel to
            // itself and keeps its length.
            second[edgeIndices[1]] = second[edgeIndices[1]] + (secondNormal * longerDistance + secondShift * secondShiftLength);
            second[secondNext] = second[secondNext] + (secondNormal * longerDistance + secondShift * secondShiftLength);

            first[edgeIndices[0]] = first[edgeIndices[0]] + (firstNormal * shorterDistance + firstShift * firstShiftLength);
            first[firstNext] = first[firstNext] + (firstNormal * shorterDistance + firstShift * firstShiftLength);
        }

        /// <summary>
        /// Fits a fillet of the given radius between the legs from corner toward firstPoint and
        /// secondPoint, in X and Y. segment is the distance from the corner to each tangent point.
        /// For legs (10,0) and (0,10) from the origin with radius 2, the half angle is 3π/4 and its
        /// absolute tangent is 1, so segment = 2. The angle parameter is not read.
        /// </summary>
        List<Point> BuildFilletPoints(Point corner, Point firstPoint, Point secondPoint, double radius, double angle)
        {
            Point firstDirection = new Point(corner - firstPoint);
            Point secondDirection = new Point(corner - secondPoint);
            double halfAngle = (Math.Atan2(firstDirection.Y, firstDirection.X) - Math.Atan2(secondDirection.Y, secondDirection.X)) / 2;
            double tangent = Math.Abs(Math.Tan(halfAngle));
            double segment = radius / tangent;
            double filletRadius = radius;
            double firstLength = CalculateHypotenuse(firstDirection.X, firstDirection.Y);
            double secondLength = CalculateHypotenuse(secondDirection.X, secondDirection.Y);
            var shortest = Math.Min(firstLength, secondLength);
            // If the tangent points would fall past the shorter leg, segment is clamped to it and
            // the radius shrinks to fit. For example, radius 20 on legs of length 10 at a right
            // angle gives segment 10 and a radius of 10.
            if (segment > shortest)
            {
                segment = shortest;
                filletRadius = shortest * tangent;
            }

            Point firstTangentPoint = OffsetPoint(corner, segment, firstLength, firstDirection.X, firstDirection.Y);
            Point secondTangentPoint = OffsetPoint(corner, segment, secondLength, secondDirection.X, secondDirection.Y);
            Point bisector = new Point(corner.X * 2 - firstTangentPoint.X - secondTangentPoint.X, corner.Y * 2 - firstTangentPoint.Y - secondTangentPoint.Y);
            double bisectorLength = CalculateHypotenuse(bisector.X, bisector.Y);
            // The corner, a tangent point and the centre form a right triangle with legs segment
            // and filletRadius, so the corner-to-centre distance is its hypotenuse.
            double centerDistance = CalculateHypotenuse(segment, filletRadius);
            Point center = OffsetPoint(corner, centerDistance, bisectorLength, bisector.X, bisector.Y);
            double minAngle = Math.Min(GetAngleBetweenPoints(center, secondTangentPoint, false), GetAngleBetweenPoints(center, firstTangentPoint, false));
            double maxAngle = Math.Max(GetAngleBetweenPoints(center, secondTangentPoint, false), GetAngleBetweenPoints(center, firstTangentPoint, false));
            List<Point> points = new List<Point> { };
            // Indices 0 and 3 sit at the two tangent angles. Indices 1 and 2 (minAngle-90,
            // maxAngle+90) and indices 4 and 5 (minAngle+90, maxAngle-90) are two candidate pairs
            // on opposite sides.
            var angles = new List<double> { minAngle, minAngle - 90, maxAngle + 90, maxAngle, minAngle + 90, maxAngle - 90 };

            foreach (double value in angles)
            {
                double degrees = (double)value;
                // The -π/2 shift maps 0 degrees to the point directly below the centre, at (cx, cy
                // - r).
                double x = center.X + Math.Cos(degrees * Math.PI / 180 - Math.PI / 2) * filletRadius;
                double y = center.Y + Math.Sin(degrees * Math.PI / 180 - Math.PI / 2) * filletRadius;
                Point point = new Point(x, y);
                points.Add(point);
            }

            // Copies the 4/5 pair into slots 1 and 2 when point 4 is nearer the corner, so slots 1
            // and 2 always hold the pair closer to the corner.
            if (pelnovel.Compare.LT(pelnovel.Geo.GetDistanceBeetveenTwoPoints2D(points[4], corner), pelnovel.Geo.GetDistanceBeetveenTwoPoints2D(points[1], corner)))
            {
                points[1] = points[4];
                points[2] = points[5];
            }

            return points;
        }

        /// <summary>
        /// The same three values, the beam's profile and its part and assembly position report
        /// properties, are written to every part in the list.
        /// </summary>
        void ApplyBeamReportProperties(List<Part> parts, Beam beam)
        {
            string partPosition = string.Empty;
            string assemblyPosition = string.Empty;

            // Both strings start empty and the bool result is not checked, so whatever they hold
            // after the calls is written.
            beam.GetReportProperty(StringResourceTable.GetResourceString(22659), ref partPosition);
            beam.GetReportProperty(StringResourceTable.GetResourceString(22664), ref assemblyPosition);

            foreach (Part part in parts)
            {
                SetUserPropertyIfDefined(part, Settings.profileUDA, beam.Profile.ProfileString);
                SetUserPropertyIfDefined(part, Settings.partPosUDA, partPosition);
                SetUserPropertyIfDefined(part, Settings.asmPosUDA, assemblyPosition);
            }
        }

        /// <summary>
        /// A UDA name equal to pelnovel.Constants.DEF_STR means no property is set. The result of
        /// SetUserProperty is ignored.
        /// </summary>
        void SetUserPropertyIfDefined(Part part, string propertyName, string value)
        {
            if (propertyName != pelnovel.Constants.DEF_STR)
            {
                part.SetUserProperty(propertyName, value);
            }
        }

        /// <summary>
        /// ClonePoint and DuplicatePoint do the same thing, as do AddPoints and OffsetPoint.
        /// </summary>
        static Point ClonePoint(Point point) { return new Point(point); }
        static Point DuplicatePoint(Point point) { return new Point(point); }
        static Point AddPoints(Point first, Point second) { return first + second; }
        static Point OffsetPoint(Point first, Point second) { return first + second; }
        static bool IsBooleanPart(ModelObject modelObject) { return (modelObject is BooleanPart); }
        /// <summary>
        /// Expects an ArrayList of Point. Another type or a non-Point element makes the cast throw.
        /// </summary>
        static List<Point> ToPointList(object points) { return ((ArrayList)(points)).Cast<Point>().ToList(); }
        static List<Point> ConvertArrayListToPoints(object points) { return ((ArrayList)(points)).Cast<Point>().ToList(); }
    }
