using System;
using System.Collections.Generic;
using System.Linq;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using TSG = Tekla.Structures.Geometry3d;
using TSMUI = Tekla.Structures.Model.UI;
using Compare = pelnovel.Compare;
using Geo = pelnovel.Geo;
using Polygon = Tekla.Structures.Model.Polygon;

namespace RalreDexs_to_profiles_ML052
{
    /// <summary>
    /// Every comparison here is tolerance based; coordinates, lengths and angles are matched within
    /// a fixed band rather than exactly.
    /// </summary>
    public static class PolygonOperations
    {
        /**
         * Directly compares two polygons (orientation of polygon points is strictly respected)
         */
        public static bool CompareTwoPolygons(Polygon polygon1, Polygon polygon2)
        {
            //nothing to compare
            if (polygon1.Points.Count != polygon2.Points.Count)
                return false;

            //compare all polygon points
            for (int i = 0; i < polygon1.Points.Count; i++)
            {
                // Points are paired by index, so the same outline starting at another corner or
                // running the other way counts as different.
                if (!CompareTwoPointsWithTollerance(polygon1.Points[i] as Point, polygon2.Points[i] as Point))
                    return false;
            }

            return true;
        }

        /**
         * Compares two polygons rotated in all possible configurations
         */
        public static bool CompareTwoPolygons(Polygon newPolygon, List<double> polygonList, Polygon origPolygon, List<double> polygonListOrigin, bool checkOriginPoints)
        {
            // Set when the outline had to be re-ordered so it lines up with the origin list; it
            // triggers the Z flip below.
            bool permutationSuccess = false;
            bool success = false;
            Point reversePoint;

            // Replaced by newPolygon whenever a full match is found, so an empty polygon is never
            // compared.
            Polygon permutedPolygon = new Polygon();

            // Lists of different length cannot match; this also keeps the permutation helpers from
            // reading past either list.
            if (polygonListOrigin.Count != polygonList.Count)
                return false;

            //go through all the points
            for (int i = 0; i < polygonList.Count; i++)
            {
                // Neighbours of candidate index i, wrapped below so index 0 and the last index are
                // treated as adjacent.
                int jNext = i + 1;
                int jPrev = i - 1;
                //found the first point
                if (!CompareDoubleWithTollerance(polygonListOrigin[0], polygonList[i], 1.0))
                    continue;

                // With one entry both neighbours wrap to index 0; the later read of
                // polygonListOrigin[1] needs at least two entries.
                if (jPrev < 0)
                    jPrev = polygonList.Count - 1;
                if (jNext >= polygonList.Count)
                    jNext = 0;

                //all points must match - go forwards
                if (CompareDoubleWithTollerance(polygonListOrigin[1], polygonList[jNext], 1.0))
                {
                    // Walks the whole list forwards from i, wrapping at the end, with a tolerance
                    // of 1.0 per entry.
                    if (checkIfPointsFormPermutation(polygonListOrigin, polygonList, i, true))
                    {
                        // Assignment shares the reference, and MovePolygonFormIndex then swaps in
                        // a new polygon, so newPolygon itself is not re-ordered here.
                        permutedPolygon = newPolygon;

                        //permutation has the same origin - it is rotated
                        if (i == 0)
                        {
                            success = true;
                        }
                        //it is another polygon - it needs a permutation
                        else
                        {
                            // Rotates the point order so index i comes first, e.g. with 4 points
                            // and i = 2 the order becomes 2,3,0,1.
                            MovePolygonFormIndex(ref permutedPolygon, i);
                            permutationSuccess = true;
                        }
                    }
                }
                //also all points must match - go backwards
                else if (CompareDoubleWithTollerance(polygonListOrigin[1], polygonList[jPrev], 1.0))
                {
                    // Same walk as above but stepping backwards, which matches an outline listed
                    // in the opposite direction.
                    if (checkIfPointsFormPermutation(polygonListOrigin, polygonList, i, false))
                    {
                        // From here the Z flip below writes new points into this list, and that
                        // list is newPolygon's own.
                        permutedPolygon = newPolygon;

                        //was a first point of newPolygon matched or not
                        if (i + 1 < newPolygon.Points.Count)
                            ReversePolygonFromPoint(ref permutedPolygon, i + 1);
                        else
                            ReversePolygonFromPoint(ref permutedPolygon, 0);

                        //this is a permutation
                        permutationSuccess = true;
                    }
                }

                //reverse third dimension of possible permutation
                if (permutationSuccess)
                {
                    //compare origin points?
                    if (!checkOriginPoints)
                        return true;

                    //reverse points along z
                    for (int k = 0; k < permutedPolygon.Points.Count; k++)
                    {
                        // A new point is built for each index, so the flip does not touch the
                        // Point objects held by the original list.
                        reversePoint = new TSG.Point(permutedPolygon.Points[k] as Point);
                        reversePoint.Z *= (-1);
                        permutedPolygon.Points[k] = reversePoint;
                    }

                    // Cleared so the next candidate i does not flip Z again unless it also needs a
                    // permutation.
                    permutationSuccess = false;
                    success = true;
                }

                // Only a match at i == 0 or a permuted, Z-flipped outline gets this far.
                if (!success)
                    continue;

                //compare origin points?
                if (!checkOriginPoints)
                    return true;

                //compare only with z
                if (CompareTwoPolygons(permutedPolygon, origPolygon))
                    return true;

                // A failed position comparison resets the flag so the next candidate index is
                // judged on its own.
                success = false;
            }

            // No starting index gave an order whose points also matched origPolygon.
            return false;
        }

        /**
         * Compares two list of polygon angles in every possible configuration
         */
        public static bool CompareTwoPolygons(List<double> angleList1, List<double> angleList2)
        {
            // Angle lists of different length never match; two empty lists also return false
            // because the loop never runs.
            if (angleList1.Count != angleList2.Count)
                return false;

            //go through angles of first polygon - all possible configurations
            for (int i = 0; i < angleList1.Count; i++)
            {
                int jNext = i + 1;
                int jPrev = i - 1;

                // Angles are degrees rounded to two places, matched within 1.5 degrees; each index
                // whose angle fits angleList2[0] is a candidate start.
                if (!CompareDoubleWithTollerance(angleList2[0], angleList1[i], 1.5))
                    continue;

                if (jPrev < 0)
                    jPrev = angleList1.Count - 1;
                if (jNext >= angleList1.Count)
                    jNext = 0;

                // One-angle lists are skipped so the read of angleList2[1] stays in range; such
                // lists therefore never match.
                if (angleList2.Count <= 1)
                    continue;

                //try next points
                if (CompareDoubleWithTollerance(angleList2[1], angleList1[jNext], 1.5))
                {
                    if (!checkIfAnglesFormPermutation(angleList2, angleList1, i, true))
                        continue;
                }
                else if (CompareDoubleWithTollerance(angleList2[1], angleList1[jPrev], 1.5))
                {
                    if (!checkIfAnglesFormPermutation(angleList2, angleList1, i, false))
                        continue;
                }
                else
                    continue;

                // The whole ring matched from index i in one direction or the other.
                return true;
            }

            return false;
        }

        /** Helper method needed only for polygon permutations - compares two list of angles */
        static bool checkIfPointsFormPermutation(List<double> referencePolygon, List<double> polygonToCompare, int position, bool moveForward)
        {
            // Walks referencePolygon.Count steps over polygonToCompare and wraps the index at both
            // ends; callers make the counts equal.
            for (int j = 0; j < referencePolygon.Count; j++)
            {
                if (position >= polygonToCompare.Count)
                    position = 0;
                else if (position < 0)
                    position = polygonToCompare.Count - 1;

                if (!CompareDoubleWithTollerance(referencePolygon[j], polygonToCompare[position], 1.0))
                    return false;

                if (moveForward)
                    position++;
                else
                    position--;
            }

            return true;
        }

        /** Needed only for polygon permutations */
        public static void ReversePolygonFromPoint(ref Polygon polygon, int index)
        {
            Polygon tempPolygonReversOrder = new Polygon();

            // Output runs index, index-1, ..., 0, then last, ..., index+1; e.g. 4 points and index
            // 1 give 1,0,3,2.
            for (int i = index; i >= 0; i--)
                tempPolygonReversOrder.Points.Add(polygon.Points[i]);

            for (int i = polygon.Points.Count - 1; i > index; i--)
                tempPolygonReversOrder.Points.Add(polygon.Points[i]);

            polygon = tempPolygonReversOrder;
        }

        /// <summary>
        /// Rotates the points so index comes first while keeping their direction.
        /// </summary>
        static void MovePolygonFormIndex(ref Polygon polygon, int index)
        {
            Polygon tempMovedPolygon = new Polygon();

            for (int i = index; i < polygon.Points.Count; i++)
                tempMovedPolygon.Points.Add(polygon.Points[i]);

            for (int i = 0; i < index; i++)
                tempMovedPolygon.Points.Add(polygon.Points[i]);

            polygon = tempMovedPolygon;
        }

        /**
         * Calculates angles of all polygon corners
         */
        public static List<double> GetAngleList(Polygon polygon)
        {
            // Polygons with fewer than three points give an empty list.
            List<double> angleList = new List<double>();

            if (polygon.Points.Count > 2)
            {
                double angle = 0;

                int currentVertex = 0;
                int nextVertex = 1;
                int previousVertex = polygon.Points.Count - 1;
                bool flagPrev = true;

                //poloha staršího bodu
                double dlzka = Distance.PointToPoint(polygon.Points[previousVertex] as Point, polygon.Points[currentVertex] as Point);
                // Skips earlier points closer than 1.5 to the first corner, so near-duplicate
                // points add no corner; if every point is that close the index goes below zero.
                while (Compare.LT(dlzka, 1.5))
                {
                    previousVertex--;
                    dlzka = Distance.PointToPoint(polygon.Points[previousVertex] as Point, polygon.Points[currentVertex] as Point);
                }

                //poloha nasledujúceho bodu
                double dlzkaNext = Distance.PointToPoint(polygon.Points[nextVertex] as Point, polygon.Points[currentVertex] as Point);
                // Same skip forwards; nothing stops the index at the end of the list.
                while (Compare.LT(dlzkaNext, 1.5))
                {
                    nextVertex++;
                    dlzkaNext = Distance.PointToPoint(polygon.Points[nextVertex] as Point, polygon.Points[currentVertex] as Point);
                }

                // calculate the angle
                if (Compare.GT(dlzka, 1.5) && Compare.GT(dlzkaNext, 1.5))
                {
                    // Vectors from the corner to its neighbours; after normalizing, only their
                    // directions set the angle.
                    Vector vec1 = new Vector((polygon.Points[previousVertex] as Point) - (polygon.Points[currentVertex] as Point));
                    Vector vec2 = new Vector((polygon.Points[nextVertex] as Point) - (polygon.Points[currentVertex] as Point));

                    vec1.Normalize();
                    vec2.Normalize();

                    angle = GetAngleBetween2Vectors(vec1, vec2);
                    angleList.Add(Math.Round(angle, 2));
                }

                int lastVertex = 0;

                // Visits the remaining corners; the flag clears once the next index wraps to 0, so
                // the last corner is measured against the first point.
                while (flagPrev)
                {
                    previousVertex = lastVertex;
                    currentVertex = nextVertex;

                    if (nextVertex + 1 >= polygon.Points.Count)
                    {
                        nextVertex = 0;
                        flagPrev = false;
                    }
                    else
                        nextVertex = nextVertex + 1;

                    // The previous neighbour is the last corner visited, so skipped near-duplicate
                    // points are never used as neighbours.
                    dlzka = Distance.PointToPoint(polygon.Points[previousVertex] as Point, polygon.Points[currentVertex] as Point);

                    //poloha nasledujúceho bodu
                    dlzkaNext = Distance.PointToPoint(polygon.Points[currentVertex] as Point, polygon.Points[nextVertex] as Point);
                    while (Compare.LT(dlzkaNext, 1.5))
                    {
                        nextVertex++;
                        if (nextVertex >= polygon.Points.Count)
                        {
                            nextVertex = 0;
                            flagPrev = false;
                        }
                        dlzkaNext = Distance.PointToPoint(polygon.Points[nextVertex] as Point, polygon.Points[currentVertex] as Point);
                    }

                    // calculate the angle
                    if (Compare.GT(dlzka, 1.5) && Compare.GT(dlzkaNext, 1.5))
                    {
                        Vector vec1 = new Vector((polygon.Points[previousVertex] as Point) - (polygon.Points[currentVertex] as Point));
                        Vector vec2 = new Vector((polygon.Points[nextVertex] as Point) - (polygon.Points[currentVertex] as Point));

                        vec1.Normalize();
                        vec2.Normalize();

                        angle = GetAngleBetween2Vectors(vec1, vec2);
                        angleList.Add(Math.Round(angle, 2));
                    }

                    lastVertex = currentVertex;
                }
            }

            return angleList;
        }

        /** Calculates angle between two vectors */
        public static double GetAngleBetween2Vectors(Vector vector1, Vector vector2)
        {
            double angle = 0.0;

            angle = vector1.GetAngleBetween(vector2).ToDegrees();

            // Uses the sign of X of the cross product, turning the 0..180 result into 0..360 to
            // tell convex from reflex corners; this assumes outlines lying in a plane normal to X.
            if (Compare.GT((vector1.GetNormal().Cross(vector2.GetNormal())).GetNormal().X, 0.0))
            {
                angle = 360 - angle;
            }

            return angle;
        }

        /** Creates a normal vectors from three points and calculates an angle between them */
        public static double GetAngleBetween3Points(Point point1, Point point2, Point point3)
        {
            Vector vector1 = new Vector(point1 - point2);
            Vector vector2 = new Vector(point3 - point2);

            vector1.Normalize();
            vector2.Normalize();

            return GetAngleBetween2Vectors(vector1, vector2);
        }

        /** Needed just for polygon positions equality comparison */
        static bool checkIfAnglesFormPermutation(List<double> referencePolygon, List<double> polygonToCompare, int position, bool moveForward)
        {
            for (int j = 0; j < referencePolygon.Count; j++)
            {
                if (position >= polygonToCompare.Count)
                    position = 0;
                else if (position < 0)
                    position = polygonToCompare.Count - 1;

                if (!CompareDoubleWithTollerance(referencePolygon[j], polygonToCompare[position], 1.5))
                    return false;

                if (moveForward)
                    position++;
                else
                    position--;
            }

            return true;
        }

        /// <summary>
        /// Holds one length per edge, including the closing edge from the last point back to the
        /// first; an empty polygon throws.
        /// </summary>
        public static List<double> calculateDistanceList(Polygon polygon)
        {
            List<double> distanceList = new List<double>();
            double distance;

            for (int i = 0; i < polygon.Points.Count - 1; i++)
            {
                distance = Distance.PointToPoint(polygon.Points[i] as Point, polygon.Points[i + 1] as Point);
                distanceList.Add(Math.Round(distance, 2));
            }

            distance = Distance.PointToPoint(polygon.Points[polygon.Points.Count - 1] as Point, polygon.Points[0] as Point);
            distanceList.Add(Math.Round(distance, 2));

            return distanceList;
        }

        /** Simple method for moving a polygon to origin */
        public static void MovePolygonToOrigin(ref Polygon polygon, Point origin)
        {
            if (polygon == null)
                return;

            // Moves the whole outline so its first point lands on origin; e.g. first point (5,5,0)
            // and origin (0,0,0) shift every point by (-5,-5,0).
            Vector vector = new Vector((polygon.Points[0] as Point) - origin);

            for (int i = 0; i < polygon.Points.Count; i++)
            {
                Point newPoint = new Point((polygon.Points[i] as Point) - vector);
                polygon.Points[i] = newPoint;
            }
        }

        /**Compare two points with tollerance in all 3 axis */
        public static bool CompareTwoPointsWithTollerance(Point point1, Point point2)
        {
            if (CompareDoubleWithTollerance(point1.X, point2.X, 1))
                if (CompareDoubleWithTollerance(point1.Y, point2.Y, 1))
                    return CompareDoubleWithTollerance(point1.Z, point2.Z, 1);
            return false;
        }

        /** Compare one vectors with another with the specified precision in all 3 axis */
        public static bool CompareTwoVectorWithPrecision(Vector vector1, Vector vector2, double precision)
        {
            // Scaling both values by precision scales the gap that Compare.EQ measures.
            if (Compare.EQ(vector1.X * precision, vector2.X * precision))
                if (Compare.EQ(vector1.Y * precision, vector2.Y * precision))
                    return (Compare.EQ(vector1.Z * precision, vector2.Z * precision));
            return false;
        }

        /** Compares two double values with a tollerance limit */
        public static bool CompareDoubleWithTollerance(double number1, double number2, double tollerance)
        {
            // Inclusive band; e.g. 10 with tolerance 1 accepts 9 through 11.
            return (Compare.LE(number1, number2 + tollerance) && Compare.GE(number1, number2 - tollerance));
        }

        /**
         * Uses a basic algorithm for polygon inclusion.
         * Also algorithm detects point "no man's land", if a point is in no man's land, it was not sure
         * if a point was inside the polygon or not. That means, the point is on the edge of mainPolygon,
         * but is still inside. The algorithm solves this by calculating a middle between two points and checks if
         * the point middle is inside the tested polygon.
         * The last part of this alg was made because of a special case where the ribs of one polygon cut the 
         * ribs of the second polygon. All the polygon points are inside the polygon, but these two polygons
         * does not overlap.
         * @param testPolygon - polygon we want to test if it is inside the mainPolygon
         * @return true if testPolygon is inside mainPolygon
         */
        public static bool IsPolygonInsideAnotherPolygon(Polygon mainPolygon, Polygon testPolygon)
        {
            bool returnBool = true;
            int previousIndex;

            System.Collections.ArrayList testPoints = testPolygon.Points;

            for (int i = 0; i < testPoints.Count; i++)
            {
                // Each test point and the midpoint of its edge to the previous point must be
                // inside; the edge midpoints catch edges that leave mainPolygon between corners.
                if (!Geo.IsPointInsidePolygon2D(mainPolygon, testPoints[i] as Point, true))
                {
                    returnBool = false;
                    break;
                }

                previousIndex = i - 1;
                if (i == 0)
                    previousIndex = testPoints.Count - 1;

                if (!Geo.IsPointInsidePolygon2D(mainPolygon, GetMiddlePoint(testPoints[i] as Point, testPoints[previousIndex] as Point), true))
                {
                    returnBool = false;
                    break;
                }
            }

            if (!returnBool)
                return returnBool;

            // Reverse check: no main corner or main edge midpoint may fall inside testPolygon,
            // which rejects outlines whose edges cross.
            for (int i = 0; i < mainPolygon.Points.Count; i++)
            {
                if (Geo.IsPointInsidePolygon2D(testPolygon, mainPolygon.Points[i] as Point, false))
                    return false;

                previousIndex = i - 1;
                if (i == 0)
                    previousIndex = mainPolygon.Points.Count - 1;

                if (Geo.IsPointInsidePolygon2D(testPolygon, GetMiddlePoint(mainPolygon.Points[i] as Point, mainPolygon.Points[previousIndex] as Point), false))
                    return false;
            }

            return returnBool;
        }

        /** Calculates the middle point between two points */
        static Point GetMiddlePoint(Point point1, Point point2)
        {
            // Two equal points give a zero direction vector.
            Vector direction = new Vector(point2 - point1);
            direction.Normalize();

            double halfDistance = Distance.PointToPoint(point2, point1) / 2.0;

            return new Point(point1 + (halfDistance * direction));
        }
    }
}
