using Tekla.Structures;
using System.Collections.Generic;
using System.Linq;
using Tekla.Structures.Model;
using Tekla.Structures.Geometry3d;
using System.Collections;
using System;

namespace pelnovel
{
    public static class Unfold
    {
        public static List<LineSegment> RebarAuto(List<Reinforcement> reinforcements, bool unfoldByLongest, Model model)
        {
            Reinforcement single = reinforcements.First();
            if (single is Tekla.Structures.Model.RebarGroup)
            {
                try
                {
                    List<RebarGroup> rebarGroupping = new List<RebarGroup>();
                    foreach (RebarGroup reinforcement in reinforcements)
                    {
                        rebarGroupping.Add(reinforcement);

                    }
                    return RebarGroupList(rebarGroupping, model);
                }
                catch
                {

                }
            }

            List<LineSegment> unfoldedRebars = new List<LineSegment>();
            foreach (Reinforcement reinforcement in reinforcements)
            {
                if (reinforcement is SingleRebar)
                {
                    unfoldedRebars.AddRange(RebarSingle((SingleRebar)reinforcement, unfoldByLongest, model));
                }
                else if (reinforcement is Tekla.Structures.Model.RebarMesh)
                {
                    unfoldedRebars.AddRange(RebarMesh((RebarMesh)reinforcement, unfoldByLongest, model));
                }
                else if (reinforcement is Tekla.Structures.Model.RebarGroup)
                {
                    unfoldedRebars.AddRange(RebarGroup((RebarGroup)reinforcement, model));
                }
            }
            return unfoldedRebars;
        }

        public static List<LineSegment> RebarGroup(RebarGroup rebarGroup, Model model)
        {
            List<RebarGroup> rebarGroupping = new List<RebarGroup>();
            rebarGroupping.Add(rebarGroup);
            return RebarGroupList(rebarGroupping, model);
        }

        public static List<LineSegment> RebarGroupList(List<RebarGroup> rebarGroupList, Model model)
        {
            List<LineSegment> unfoldedRebars = new List<LineSegment>();
            foreach (RebarGroup reinforcement in rebarGroupList)
            {
                ArrayList rebarGeometries = reinforcement.GetRebarGeometries(true);
                for (int i = 0; i < rebarGeometries.Count; i++)
                {
                    if (unfoldedRebars.Count > 0)
                    {
                        ArrayList rebarsPoints = ((RebarGeometry)rebarGeometries[i]).Shape.Points;
                        double length = Double.MaxValue;
                        int pointIndex = -1;
                        for (int j = 0; j < rebarsPoints.Count - 1; j++)
                        {
                            Point firstPoint = (Point)rebarsPoints[j];
                            Point secondPoint = (Point)rebarsPoints[j + 1];

                            double result = Geo.GetDistanceBetweenTwoLineSegments3D(firstPoint, secondPoint, unfoldedRebars[unfoldedRebars.Count - 1].Point1, unfoldedRebars[unfoldedRebars.Count - 1].Point2, false);
                            if (result < length && IsParallel(firstPoint, secondPoint, unfoldedRebars[0].Point1, unfoldedRebars[0].Point2))
                            {

                                length = result;
                                pointIndex = j + 1;
                            }
                        }

                        if (pointIndex == -1)
                        {
                            for (int j = 0; j < rebarsPoints.Count - 1; j++)
                            {
                                foreach (LineSegment lineSegment in unfoldedRebars)
                                {
                                    double result = Geo.GetDistanceBetweenTwoLineSegments3D((Point)rebarsPoints[j], (Point)rebarsPoints[j + 1], lineSegment.Point1, lineSegment.Point2, false);
                                    if (result < length)
                                    {
                                        length = result;
                                        pointIndex = j + 1;
                                    }

                                }
                            }
                        }
                        if (pointIndex != -1)
                        {
                            unfoldedRebars.Add(RebarGeometry((RebarGeometry)rebarGeometries[i], model, false, pointIndex));
                        }
                        else
                        {
                            unfoldedRebars.Add(RebarGeometry((RebarGeometry)rebarGeometries[i], model, true));

                        }
                    }
                    else
                    {
                        unfoldedRebars.Add(RebarGeometry((RebarGeometry)rebarGroupList[0].GetRebarGeometries(true)[0], model, true));
                    }
                }
            }
            return unfoldedRebars;
        }

        public static List<LineSegment> RebarMesh(RebarMesh rebarMesh, bool unfoldByLongest, Model model)
        {
            List<object[]> unfoldedRebars = new List<object[]>();
            RebarGeometry longitudinalRebarMax = rebarMesh.GetRebarGeometries(false)[0] as RebarGeometry;
            RebarGeometry crossRebarMax = rebarMesh.GetRebarGeometries(false)[1] as RebarGeometry;
            int highestPoint = 1;
            double gapX = 0;
            double minZValue = double.MaxValue;
            double leftDistance = 0.0d, rightDistance = 0.0d;
            double temp = 0.0d;
            double mergeRightPoint = 0.0d;
            double leftOverhangCross = rebarMesh.LeftOverhangCross;

            ArrayList rebarGeometries = rebarMesh.GetRebarGeometries(true);


            List<int> longitudinalRebars = new List<int>();
            List<int> crossRebars = new List<int>();
            List<ArrayList> circleRadiusList = new List<ArrayList>();
            List<double> diameterList = new List<double>();

            List<Point[]> geometryPointList = RebarMeshGeometryToPointArray(rebarGeometries, out longitudinalRebars, out crossRebars, out circleRadiusList, out diameterList);

            if (longitudinalRebars.Count < 2)
            {
                return new List<LineSegment>();
            }

            RebarGeometry firstRebar = rebarGeometries[0] as RebarGeometry;

            SetPlane setPlaneAll = new SetPlane(model);
            List<Point> points = new List<Point>();
            for (int i = 0; i < firstRebar.Shape.Points.Count; i++)
            {
                points.Add(firstRebar.Shape.Points[i] as Point);
            }
            setPlaneAll.AddList(points);
            setPlaneAll.Begin(Geo.GetCoordinateSystemFromPolygon(points));
            List<Point> roundPoints = Geo.RoundPath2D(points, firstRebar.BendingRadiuses, firstRebar.Diameter);
            setPlaneAll.RemoveAllPoints();
            setPlaneAll.AddList(roundPoints);
            setPlaneAll.End();

            double longestLengthLongRebar = GetShapeLength(roundPoints);
            double halfDiameterSum = diameterList[crossRebars[0]] / 2 + diameterList[longitudinalRebars[0]] / 2;
            double left = GetDeductionOfPolygon(roundPoints.ToArray(), geometryPointList[crossRebars[0]][0], geometryPointList[crossRebars[0]][1], out leftDistance, halfDiameterSum);
            double right = GetDeductionOfPolygon(roundPoints.ToArray(), geometryPointList[crossRebars[crossRebars.Count - 1]][0], geometryPointList[crossRebars[crossRebars.Count - 1]][1], out rightDistance, halfDiameterSum);
            gapX = Math.Min(left, right);
            minZValue = GetLongitudinalMinLength(Math.Max(leftDistance, halfDiameterSum), Math.Max(rightDistance, halfDiameterSum));

            if (rebarMesh.CrossBarLocation == Tekla.Structures.Model.RebarMesh.RebarMeshCrossBarLocationEnum.LOCATION_ABOVE)
            {
                minZValue *= -1;
            }

            SetPlane setPlaneLong = new SetPlane(model);
            SetPlane setPlaneSpeical = new SetPlane(model);

            setPlaneLong.AddArrayList(crossRebarMax.Shape.Points);
            setPlaneLong.Begin(longitudinalRebarMax.Shape.Points[0] as Point, longitudinalRebarMax.Shape.Points[1] as Point, crossRebarMax.Shape.Points[0] as Point);


            rebarGeometries = rebarMesh.GetRebarGeometries(true);
            Point firstPointMax = (rebarGeometries[0] as RebarGeometry).Shape.Points[0] as Point;
            Point lastPointMax = (rebarGeometries[0] as RebarGeometry).Shape.Points[1] as Point;
            temp = RebarMeshGetDeduction((rebarGeometries[0] as RebarGeometry), 1);

            if (unfoldByLongest)
            {
                highestPoint = GetHighestPoint((rebarGeometries[0] as RebarGeometry).Shape);
                firstPointMax = (rebarGeometries[0] as RebarGeometry).Shape.Points[highestPoint - 1] as Point;
                lastPointMax = (rebarGeometries[0] as RebarGeometry).Shape.Points[highestPoint] as Point;

                temp = RebarMeshGetDeduction((rebarGeometries[0] as RebarGeometry), highestPoint);
                setPlaneSpeical.Begin(firstPointMax, lastPointMax, (rebarGeometries[1] as RebarGeometry).Shape.Points[highestPoint - 1] as Point);
                rebarGeometries = rebarMesh.GetRebarGeometries(true);
            }

            firstPointMax = null;
            lastPointMax = null;

            foreach (int longitudinalRebar in longitudinalRebars)
            {

                LineSegment result = new LineSegment();

                result.Point1 = ((RebarGeometry)rebarGeometries[longitudinalRebar]).Shape.Points[highestPoint - 1] as Point;

                result.Point1.X -= temp;
                result.Point2 = new Point(result.Point1.X + longestLengthLongRebar, result.Point1.Y, result.Point1.Z);



                if (firstPointMax == null)
                {
                    firstPointMax = result.Point1;
                    lastPointMax = result.Point2;
                }

                if (unfoldByLongest)
                {
                    setPlaneSpeical.AddPoints(new Point[] { result.Point1, result.Point2 });
                }
                else
                {
                    result.Point1.Z = 0.0;
                    result.Point2.Z = 0.0;
                }

                setPlaneLong.AddPoints(new Point[] { result.Point1, result.Point2 });
                unfoldedRebars.Add(new object[] { result, longitudinalRebar });
            }

            int index = 0;
            int distanceIndex = rebarMesh.CrossDistances.Count - 1;
            ArrayList distances = rebarMesh.CrossDistances;

            List<double> gaps = new List<double>();
            bool keepCrossDistances = distanceIndex != (rebarMesh.LongitudinalDistances.Count - 1);

            for (int i = 0; i < unfoldedRebars.Count - 1 && !keepCrossDistances; i++)
            {
                Point previousPoint = ((LineSegment)unfoldedRebars[i][0]).Point1;
                Point lastPoint = ((LineSegment)unfoldedRebars[i + 1][0]).Point1;
                gaps.Add(Geo.GetDistanceBeetveenTwoPoints3D(previousPoint, lastPoint));
            }

            for (int i = 0; i < gaps.Count && !keepCrossDistances && i < distanceIndex; i++)
            {
                if (!Compare.EQ(gaps[i], (double)rebarMesh.CrossDistances[i]))
                {
                    keepCrossDistances = true;
                }
            }

            if (distanceIndex != rebarMesh.LongitudinalDistances.Count - 1)
            {
                keepCrossDistances = rebarMesh.LongitudinalDistances.Count + 1 == unfoldedRebars.Count;
            }

            if (!keepCrossDistances)
            {
                distanceIndex = rebarMesh.LongitudinalDistances.Count - 1;
                distances = rebarMesh.LongitudinalDistances;
            }

            foreach (int crossRebar in crossRebars)
            {
                Point start = ((RebarGeometry)rebarGeometries[crossRebar]).Shape.Points[0] as Point;
                Point end = ((RebarGeometry)rebarGeometries[crossRebar]).Shape.Points[1] as Point;
                Point intersect = Intersect.IntersectionPointBetweenTwoLinesegments3D(start, end, firstPointMax, lastPointMax, true);
                Point closestLocation = GetClosestPointBetweenTwoPointAndPointToLine(start, end, intersect);
                double changedX = closestLocation.X - firstPointMax.X;
                LineSegment crossRebarResult = new LineSegment();
                crossRebarResult.Point1.X = start.X - changedX + mergeRightPoint + gapX;
                crossRebarResult.Point2.X = end.X - changedX + mergeRightPoint + gapX;
                crossRebarResult.Point1.Z = minZValue;
                crossRebarResult.Point2.Z = minZValue;
                crossRebarResult.Point1.Y = start.Y;
                crossRebarResult.Point2.Y = end.Y;
                double crossLength = Geo.GetDistanceBeetveenTwoPoints3D(start, end);
                Point[] closestLocations = Geo.GetClosestPointsBetweenTwoLineSegments3D(crossRebarResult.Point1, crossRebarResult.Point2, firstPointMax, lastPointMax, false);
                SetPlane setPlaneCross = new SetPlane(model);
                Point crossPoint3 = crossRebarResult.Point2;
                crossPoint3.Y += 1;
                setPlaneCross.Begin(closestLocations[0], crossRebarResult.Point2, closestLocations[1]);
                Point crossPoint1 = new Point(-leftOverhangCross, 0, 0);
                Point crossPoint2 = new Point(crossLength + crossPoint1.X, 0, 0);
                setPlaneCross.AddPoints(new Point[] { crossPoint1, crossPoint2 });
                setPlaneCross.End();
                crossRebarResult.Point1 = crossPoint1;
                crossRebarResult.Point2 = crossPoint2;
                mergeRightPoint += (double)distances[GetRepeatValue(0, distanceIndex, index++)];
                if (unfoldByLongest)
                {
                    setPlaneSpeical.AddPoints(new Point[] { crossRebarResult.Point1, crossRebarResult.Point2 });
                }
                setPlaneLong.AddPoints(new Point[] { crossRebarResult.Point1, crossRebarResult.Point2 });
                unfoldedRebars.Add(new object[] { crossRebarResult, crossRebar });
            }

            if (unfoldByLongest)
            {
                setPlaneSpeical.End();
            }
            setPlaneLong.End();

            unfoldedRebars = unfoldedRebars.OrderByDescending(x => (int)x[1]).ToList();
            return unfoldedRebars.Select(x => (LineSegment)x[0]).ToList();
        }

        public static List<LineSegment> RebarSingle(SingleRebar rebarSingle, bool unfoldByLongest, Model model)
        {
            List<LineSegment> result = new List<LineSegment>();
            result.Add(RebarGeometry((RebarGeometry)rebarSingle.GetRebarGeometries(true)[0], model, unfoldByLongest));
            return result;
        }

        #region help functions

        private static double GetLongitudinalMinLength(double a, double b)
        {
            if (Compare.LT(Math.Abs(a), Math.Abs(b)))
            {
                return (a);
            }
            else
            {
                return (b);
            }
        }

        private static double GetDeductionOfPolygon(Point[] polygon, Point firstPoint, Point secondPoint, out double distance, double halfDiameterSum)
        {
            distance = 0;
            double deduction = 0;
            int pointIndex = 0;
            double length = double.MaxValue;

            for (int i = 0; i < polygon.Length - 1; i++)
            {
                LineSegment polyLine = new LineSegment();
                LineSegment rebarLine = new LineSegment();
                polyLine.Point1 = polygon[i];
                polyLine.Point2 = polygon[i + 1];
                rebarLine.Point1 = firstPoint;
                rebarLine.Point2 = secondPoint;
                double result = Geo.GetDistanceBetweenTwoLineSegments3D(rebarLine.Point1, rebarLine.Point2, polyLine.Point1, polyLine.Point2, true);
                if (Compare.LT(result, length) && Compare.GE(result, halfDiameterSum))
                {
                    pointIndex = i;
                    length = result;
                }
            }

            Point intersect = Intersect.IntersectionPointBetweenTwoLinesegments3D(polygon[pointIndex], polygon[pointIndex + 1], firstPoint, secondPoint, true);
            Point closestLocation = GetClosestPointBetweenTwoPointAndPointToLine(polygon[pointIndex], polygon[pointIndex + 1], intersect);

            distance = Geo.GetDistanceBeetveenTwoPoints3D(intersect, closestLocation) * 2;

            for (int i = 0; i < pointIndex; i++)
            {
                deduction += Geo.GetDistanceBeetveenTwoPoints3D(polygon[i], polygon[i + 1]);
            }

            deduction += Geo.GetDistanceBeetveenTwoPoints3D(polygon[pointIndex], closestLocation);

            return (deduction);
        }

        private static double RebarMeshGetDeduction(RebarGeometry rebarGeometry, int indexPoint)
        {
            ArrayList listOfRadius = rebarGeometry.BendingRadiuses;
            double deduction = 0;
            double diameter = rebarGeometry.Diameter;

            for (int i = 0; i < indexPoint - 1; i++)
            {
                Point currentCheckPoint = (Point)rebarGeometry.Shape.Points[i];
                Point nextPoint = (Point)rebarGeometry.Shape.Points[i + 1];
                deduction += Geo.GetDistanceBeetveenTwoPoints3D(currentCheckPoint, nextPoint);

                if (i != 0)
                {
                    Point previousPoint = (Point)rebarGeometry.Shape.Points[i - 1];
                    double rebarRadius = (double)listOfRadius[GetRepeatValue(0, listOfRadius.Count - 1, i - 1)] + diameter / 2;

                    double firstAngle = Geo.VectorAngle(currentCheckPoint, previousPoint, currentCheckPoint, nextPoint);

                    deduction -= rebarRadius / Math.Tan(firstAngle / 2);
                    deduction += 2 * Math.PI * rebarRadius * ((Math.PI / 2 - firstAngle / 2) / (2 * Math.PI));
                }

                if (i + 2 < rebarGeometry.Shape.Points.Count)
                {
                    Point nextNextPoint = (Point)rebarGeometry.Shape.Points[i + 2];
                    double rebarRadius = (double)listOfRadius[GetRepeatValue(0, listOfRadius.Count - 1, i)] + diameter / 2;

                    double firstAngle = Geo.VectorAngle(nextPoint, currentCheckPoint, nextPoint, nextNextPoint);

                    deduction -= rebarRadius / Math.Tan(firstAngle / 2);
                    deduction += 2 * Math.PI * rebarRadius * ((Math.PI / 2 - firstAngle / 2) / (2 * Math.PI));
                }

            }

            if (indexPoint - 1 > 0)
            {
                double rebarRadius = (double)listOfRadius[GetRepeatValue(0, listOfRadius.Count - 1, indexPoint - 2)] + diameter / 2;
                double firstAngle = Geo.VectorAngle((Point)rebarGeometry.Shape.Points[indexPoint - 1], (Point)rebarGeometry.Shape.Points[indexPoint - 2], (Point)rebarGeometry.Shape.Points[indexPoint - 1], (Point)rebarGeometry.Shape.Points[indexPoint]);
                deduction -= rebarRadius / Math.Tan(firstAngle / 2);
                deduction += 2 * Math.PI * rebarRadius * ((Math.PI / 2 - firstAngle / 2) / (2 * Math.PI));
            }

            return (deduction);

        }

        private static int GetHighestPoint(PolyLine polygon)
        {
            int result = 1;
            double distance = Double.MinValue;

            for (int i = 1; i < polygon.Points.Count; i++)
            {
                Point previousPoint = (Point)polygon.Points[i - 1];
                Point nextPoint = (Point)polygon.Points[i];

                double result2 = Geo.GetDistanceBeetveenTwoPoints3D(previousPoint, nextPoint);
                if (distance < result2)
                {
                    distance = result2;
                    result = i;
                }
            }

            return (result);
        }

        private static double GetShapeLength(List<Point> polygon)
        {
            double result = 0.0d;

            for (int i = 0; i < polygon.Count - 1; i++)
            {
                result += Geo.GetDistanceBeetveenTwoPoints3D(polygon[i], polygon[i + 1]);
            }

            return (result);
        }

        private static bool IsParallel(Point point1, Point point2, Point line1, Point line2)
        {
            Point firstPosition = Geo.GetClosestPointBetweenPointAndLineSegment3D(point1, line1, line2, true);
            Point secondPosition = Geo.GetClosestPointBetweenPointAndLineSegment3D(point2, line1, line2, true);



            return (Compare.EQ(Geo.GetDistanceBeetveenTwoPoints3D(firstPosition, point1), Geo.GetDistanceBeetveenTwoPoints3D(secondPosition, point2)));
        }

        private static bool IsPointEqual(Point point1, Point point2, Point line1, Point line2)
        {
            Point firstPosition = Geo.GetClosestPointBetweenPointAndLineSegment3D(point1, line1, line2, true);
            Point secondPosition = Geo.GetClosestPointBetweenPointAndLineSegment3D(point2, line1, line2, true);

            Point secondPointFirstLocation = Geo.GetClosestPointBetweenPointAndLineSegment3D(line1, point1, point2, true);
            Point secondPointSecondLocation = Geo.GetClosestPointBetweenPointAndLineSegment3D(line2, point1, point2, true);

            if (Geo.CompareTwoPoints3D(firstPosition, secondPosition))
            {
                return (true);
            }

            return (Geo.CompareTwoPoints3D(secondPointFirstLocation, secondPointSecondLocation));
        }

        private static int GetRepeatValue(int start, int end, int repeatIndex)
        {
            if (repeatIndex >= start)
            {
                if (repeatIndex > end)
                {
                    return (end);
                }

                return (repeatIndex);
            }

            return (start);
        }

        private static Point GetClosestPointBetweenTwoPointAndPointToLine(Point linePoint1, Point linePoint2, Point pointNotOnLine)
        {
            Vector AP = new Vector(pointNotOnLine - linePoint1);

            Vector AB = new Vector(linePoint2 - linePoint1);

            double magnitudeAB = Vector.Dot(AP, AB) / Vector.Dot(AB, AB);

            Point closestPoint = linePoint1 + (Point)(magnitudeAB * AB);

            return (closestPoint);
        }

        #region rebar mesh function

        private static List<Point[]> RebarMeshGeometryToPointArray(ArrayList rebarGeometries, out List<int> longitudinalRebars, out List<int> crossRebars,
            out List<ArrayList> geometryRadiusPoints, out List<double> geometryDiameters)
        {
            List<Point[]> geometryPointList = new List<Point[]>();

            int index = 0;
            longitudinalRebars = new List<int>();
            crossRebars = new List<int>();
            geometryRadiusPoints = new List<ArrayList>();
            geometryDiameters = new List<double>();

            foreach (object rebarGeometry in rebarGeometries)
            {
                RebarGeometry rg = (RebarGeometry)rebarGeometry;
                geometryRadiusPoints.Add(rg.BendingRadiuses);
                geometryDiameters.Add(rg.Diameter);
                if (rg.Shape.Points.Count != 2)
                {
                    longitudinalRebars.Add(index);

                    List<Point> points = new List<Point>();
                    foreach (Point geometry in rg.Shape.Points)
                    {
                        points.Add(geometry);
                    }
                    geometryPointList.Add(points.ToArray());
                }
                else
                {
                    crossRebars.Add(index);
                    geometryPointList.Add(new Point[] { (Point)rg.Shape.Points[0], (Point)rg.Shape.Points[1] });
                }
                index++;
            }
            return geometryPointList;
        }

        #endregion




        #endregion

        private static LineSegment RebarGeometry(RebarGeometry nameData, Model model, bool otherShape, int selectedIndex = 1)
        {
            if (nameData.Shape.Points.Count < 3)
            {
                return new LineSegment(nameData.Shape.Points[0] as Point, nameData.Shape.Points[1] as Point);
            }

                LineSegment outlineLine = new LineSegment();
                SetPlane setplaneRebar = new SetPlane(model);
                List<Point> points = new List<Point>();
                for (int i = 0; i < nameData.Shape.Points.Count; i++)
                {
                    points.Add(nameData.Shape.Points[i] as Point);
                }
                setplaneRebar.AddPoints(points.ToArray());
                setplaneRebar.Begin(Geo.GetCoordinateSystemFromPolygon(points));
                setplaneRebar.RemoveAllPoints();
                List<Point> roundPoints = Geo.RoundPath2D(points, nameData.BendingRadiuses, nameData.Diameter);
                double longestLength = GetShapeLength(roundPoints);
                double temp = 0.0d;

                if (otherShape)
                {
                    selectedIndex = GetHighestPoint(nameData.Shape);
                }

                temp = RebarMeshGetDeduction(nameData, selectedIndex);

                SetPlane setplane = new SetPlane(model);

                Point point1Max = new Point(points[selectedIndex - 1]);
                point1Max.Z += 10;



                setplane.AddPoints(new Point[] { points[selectedIndex - 1], points[selectedIndex] });
                setplane.Begin(points[selectedIndex - 1], points[selectedIndex], point1Max);


                outlineLine.Point1 = new Point(0, points[selectedIndex - 1].Y, points[selectedIndex].Z);
                outlineLine.Point1.X -= temp;
                outlineLine.Point2 = new Point(longestLength - temp, outlineLine.Point1.Y, outlineLine.Point1.Z);

                setplane.RemoveAllPoints();
                setplane.AddPoints(new Point[] { outlineLine.Point1, outlineLine.Point2 });

                setplane.End();

                setplaneRebar.AddPoints(new Point[] { outlineLine.Point1, outlineLine.Point2 });
                setplaneRebar.End();



                return outlineLine;

        }

    }
}
