/*
 * Static helpers for lists of Tekla points that describe polygons. They measure corner angles,
 * bounds and offsets, test whether a polygon is planar or still matches an earlier four-point
 * shape within tolerances, and reorder, shift, round, trim or prune point lists.
 * GetRoundedOffsetPoints chains TranslatePoints, GetPointLeftBottomIndex and
 * ChangePointOrderStartLastPoint. AlignRightAngleCorners combines GetAngleAtPoint,
 * IsWithinTolerance, GetOffsetToOrigin and TranslatePoints, and RemoveCollinearPoints builds on
 * IsBentCorner and GetAngleAtPoint. The class holds no state, but several methods mutate the lists
 * or Point objects they receive, either in place or by reassigning a ref parameter.
 */
using System;
using System.Collections;

using System.Linq;
using System.Collections.Generic;

using Tekla.Structures.Model;

using Tekla.Structures.Geometry3d;

using pelnovel;
using ObnoLia.Constants;

internal static class PolygonGeometry
{
    #region points
    /// <summary>
    /// Measures the angle at other, between the directions to original and to tetjes, in
    /// GetAngleAtPoint's 0 to 360 range. It returns true at once when that angle lies outside
    /// IsWithinTolerance's 2.5-degree band around both 180 and 0, for example 90 or 270.
    /// </summary>
    public static bool IsBentCorner(Point original, Point other, Point tetjes)
    {
        bool results = false;
        double rki = GetAngleAtPoint(original, other, tetjes);

        if (IsWithinTolerance(rki, 180, 2.5) == false && IsWithinTolerance(rki, 0, 2.5) == false)
        {
            return true;
        }
        // This test is reached only for angles inside one of the two bands, and it can still
        // accept such an angle as a corner.
        if (pelnovel.Compare.NZ(rki) && pelnovel.Compare.NE(rki, 180))
            return true;

        // results is never set to true, so reaching this line means the corner counts as straight.
        return results;
    }
    /// <summary>
    /// Fails as soon as a point's Z passes Compare.NZ. With fMinTo0 set, the list must also hold at
    /// least one point whose X passes Compare.ZR. An empty list returns true when fMinTo0 is false
    /// and false when it is true.
    /// </summary>
    public static bool IsVerticalWall(List<Point> polygonPointsCount, bool fMinTo0)
    {
        bool results = true;
        bool foundZeroX = false;

        // The loop condition includes results, so scanning stops after the first failing Z.
        for (int x = 0; x < polygonPointsCount.Count && results; x++)
        {
            if ((Compare.NZ(polygonPointsCount[x].Z)) == true)
            {
                results = false;
            }
            if ((fMinTo0 == true) && (Compare.ZR(polygonPointsCount[x].X)))
            {
                foundZeroX = true;
            }
        }
        if (fMinTo0 && results && foundZeroX == false)
            results = false;

        return results;
    }
    /// <summary>
    /// Needs at least four points and throws ArgumentOutOfRangeException otherwise. It builds
    /// copies in the order 2, 3, 0, 1 and drops anything past index 3. The caller's variable then
    /// refers to the new list, and other references to the old list still see it unchanged.
    /// </summary>
    public static void RotatePointOrder(ref List<Point> polygonPointsCount)
    {
        List<Point> tempLP = new List<Point>();

        tempLP.Add(new Point(polygonPointsCount[2]));
        tempLP.Add(new Point(polygonPointsCount[3]));
        tempLP.Add(new Point(polygonPointsCount[0]));
        tempLP.Add(new Point(polygonPointsCount[1]));

        polygonPointsCount = tempLP;
    }
    /// <summary>
    /// Returns false for null or empty input and true for a single point. Otherwise every Z is
    /// compared with the first point's Z through Compare.NE, and the check fails on the first
    /// mismatch.
    /// </summary>
    public static bool IsPlanarAtZ(List<Point> p)
    {
        if (p == null)
            return false;

        bool found = false;

        for(int i = 0; i < p.Count; i++)
        {
            // Only the i == 0 pass does any work, so the comparison runs once; later outer
            // iterations leave found as it is.
            if(i == 0)
            {
                found = true;

                double itemToSort = p[i].Z;
                for (int j = 1; j < p.Count; j++)
                {
                    if ((Compare.NE(itemToSort, p[j].Z)))
                    {
                        found = false;
                        break;
                    }
                }
            }
        }

        return found;
    }
    #endregion

    #region p-t-l-ls
    /// <summary>
    /// Inclusive band test without wrap-around. For example, (91.5, 90, 2.5) checks 91.5 against
    /// 87.5 to 92.5, while an angle of 359 tested against 0 is checked against -2.5 to 2.5.
    /// </summary>
    public static bool IsWithinTolerance(double anglein, double angleout, double accuracy)
    {
        if (pelnovel.Compare.LE(anglein, angleout + accuracy) && pelnovel.Compare.GE(anglein, angleout- accuracy))
            return true;
        else
            return false;
    }
    #endregion

    #region PointTolerance
    /// <summary>
    /// Judges whether pListNew is still the same four-point shape as pListOriginal. Counts must
    /// match, the new points 0 and 1 must lie on the line through the original points 0 and 1, and
    /// the same holds for points 2 and 3. Only four-point lists get past these gates. Indices in
    /// permittedPointIndicies may then move up to tDifference in any direction, while other moved
    /// points are limited by the direction of their Y change.
    /// </summary>
    public static bool IsSamePolygon(List<Point> pListOriginal, List<Point> pListNew, double tDifference, List<int> permittedPointIndicies)
    {
        bool found = false;

        int oCount = pListOriginal.Count;
        int nCount = pListNew.Count;

        // Equal counts alone are not enough: both lists need at least two points before indices 0
        // and 1 are read.
        if ((oCount == nCount))
        {
            if ((AreSegmentsCollinear(pListOriginal[0], pListOriginal[1], pListNew[0], pListNew[1]))==false)
            {
                return found;
            }
            else if ((pListOriginal.Count != 4 || 
                pListNew.Count != 4 || 
                AreSegmentsCollinear(pListOriginal[2], pListOriginal[3], pListNew[2], pListNew[3]) == false))
            {
                return found;
            }
            else
            {
                bool bFoundTemp = true;

                for (int pp = 0; pp < pListOriginal.Count; pp++)
                {
                    if ((permittedPointIndicies.Contains(pp))==false)
                    {
                        if (Point.AreEqual(pListOriginal[pp], pListNew[pp]) == false)
                        {
                            // For points 1 and 2, the check fails when Compare.LT(original Y, new
                            // Y) holds, and otherwise allows a move of up to tDifference. Points 0
                            // and 3 below are the mirror case.
                            if (pp == 1 || pp == 2)
                            {
                                if ((Compare.LT(pListOriginal[pp].Y, pListNew[pp].Y)))
                                {
                                    bFoundTemp = false;
                                }
                                else
                                {
                                    if ((Compare.GT(Distance.PointToPoint(pListOriginal[pp], pListNew[pp]), tDifference)))
                                    {
                                        bFoundTemp = false;
                                    }
                                }
                            }
                            else
                            {

                                if ((Compare.LT(pListOriginal[pp].Y, pListNew[pp].Y)))
                                {
                                    if ((Compare.GT(Distance.PointToPoint(pListOriginal[pp], pListNew[pp]), tDifference)))
                                    {
                                        bFoundTemp = false;
                                    }
                                }
                                else
                                {
                                    bFoundTemp = false;
                                } 
                            }
                        }
                    }
                    else
                    {
                        if ((Compare.GT(Distance.PointToPoint(pListOriginal[pp], pListNew[pp]), tDifference)))
                        {
                            bFoundTemp = false;
                        }
                    }
                    // Stops at the first point that breaks its rule, so found reports whether
                    // every point passed.
                    if (bFoundTemp == false)
                    {
                        break;
                    }
                }
                found = bFoundTemp;
            }
        }
        return found;
    }
    /// <summary>
    /// Uses the same gates as IsSamePolygon, but the limits are set per point by tDifference and
    /// differenceRates, both indexed like the point lists. For points 1 and 2, a
    /// Compare.GT(original Y, new Y) move is limited by maxSmallerTolerance and any other move by
    /// actDiffRate; for points 0 and 3 the test that selects maxSmallerTolerance is Compare.LT.
    /// </summary>
    public static bool IsSamePolygonWithTolerances(List<Point> pListOriginal, List<Point> pListNew, List<PointTolerance> tDifference, List<double> differenceRates)
    {
        bool found = false;

        int oCount = pListOriginal.Count;
        int nCount = pListNew.Count;

        if ((oCount == nCount))
        {
            if ((AreSegmentsCollinear(pListOriginal[0], pListOriginal[1], pListNew[0], pListNew[1])) == false)
            {
                found = false;
                return found;
            }
            else if ((pListOriginal.Count != 4 ||
                pListNew.Count != 4 ||
                AreSegmentsCollinear(pListOriginal[2], pListOriginal[3], pListNew[2], pListNew[3]) == false))
            {
                found = false;
                return found;
            }
            else
            {
                found = true;
                double actDiffRate;

                for (int pp = 0; pp < pListOriginal.Count; pp++)
                {
                    // The rate acts as a capped limit: it is replaced by maxBiggerTolerance when
                    // Compare.GT(rate, tolerance) holds. For example, a rate of 12 with a
                    // tolerance of 8 gives 8, while a rate of 5 stays 5.
                    actDiffRate = differenceRates[pp];
                    if (Compare.GT(differenceRates[pp], tDifference[pp].maxBiggerTolerance))
                    {
                        actDiffRate = tDifference[pp].maxBiggerTolerance; 
                    }

                    // Only points whose Y changed are checked, so a point moved purely in X or Z
                    // passes.
                    if (Compare.NE(pListOriginal[pp].Y, pListNew[pp].Y))
                    {
                        if (pp == 1 || pp == 2)
                        {
                            if ((Compare.GT(pListOriginal[pp].Y, pListNew[pp].Y)))
                            {
                                if ((Compare.GT(Distance.PointToPoint(pListOriginal[pp], pListNew[pp]), tDifference[pp].maxSmallerTolerance)))
                                {
                                    found = false;
                                }
                            }
                            else
                            {
                                if ((Compare.GT(Distance.PointToPoint(pListOriginal[pp], pListNew[pp]), actDiffRate)))
                                {
                                    found = false;
                                }
                            }
                        }
                        else
                        {

                            if ((Compare.LT(pListOriginal[pp].Y, pListNew[pp].Y)))
                            {
                                if ((Compare.GT(Distance.PointToPoint(pListOriginal[pp], pListNew[pp]), tDifference[pp].maxSmallerTolerance)))
                                {
                                    found = false;
                                }
                            }
                            else
                            {
                                if ((Compare.GT(Distance.PointToPoint(pListOriginal[pp], pListNew[pp]), actDiffRate)))
                                {
                                    found = false;
                                } 
                            }
                        }
                    }

                    if (found == false)
                    {
                        break;
                    }
                }
            }
        }
        return found;
    }
    #endregion

    #region Polygon
    /// <summary>
    /// Returns the shift that moves the bounding box's minimum X and Y to zero; for example, minX
    /// 120 and minY -40 give (-120, 40, 0). Z is never set, and a component stays 0 when the
    /// minimum passes neither Compare.LT nor Compare.GT against 0.
    /// </summary>
    public static Vector GetOffsetToOrigin(List<Point> p)
    {
        PolygonProperties pp = GetPolygonProperties(p);
        Vector orientationVector = new Vector();

        if (Compare.LT(pp.minX, 0.0) || Compare.GT(pp.minX, 0.0))
        {
            orientationVector.X = -pp.minX;
        }
        if ((Compare.LT(pp.minY, 0.0)) || (Compare.GT(pp.minY, 0.0)))
        {
            orientationVector.Y = -pp.minY;
        }

        return orientationVector;
    }
    /// <summary>
    /// Updates the caller's running minimum Y, minimum and maximum Z, and minimum X in place.
    /// Values only ever move outward, so callers must seed them, for example from the first point.
    /// An empty list leaves them unchanged, and maximum X and maximum Y are not tracked.
    /// </summary>
    public static void GetBounds(List<Point> rs, ref double minY, ref double minZ, ref double maxZ, ref double minX)
    {
        for (int ii = 0; ii < rs.Count; ii++)
        {
            if ((Compare.LT(rs[ii].Y, minY)))
            {
                minY = rs[ii].Y;
            }
            if ((Compare.LT(rs[ii].Z, minZ)))
            {
                minZ = rs[ii].Z;
            }
            if ((Compare.GT(rs[ii].Z, maxZ)))
            {
                maxZ = rs[ii].Z;
            }
            if ((Compare.LT(rs[ii].X, minX)))
            {
                minX = rs[ii].X;
            }
        }
    }
    /// <summary>
    /// Returns the angle at firstcenter in degrees. GetAngleBetween gives an unsigned angle in
    /// radians between the unit vectors. The X component of their normalised cross product picks
    /// the side, and when that component passes Compare.GT against 0 the result becomes 360 minus
    /// the angle, so 90 turns into 270. For points in a plane parallel to XY the cross product has
    /// no X component.
    /// </summary>
    public static double GetAngleAtPoint(Point a,Point firstcenter, Point other )
    {
        Vector first = new Vector(a - firstcenter);
        Vector second = new Vector(other - firstcenter);

        first.Normalize();
        second.Normalize();

        double angle = (first.GetAngleBetween(second) * (180/Math.PI));

        //RHR Determing if angle is postive or negative
        Vector theNormal = first.GetNormal().Cross(second.GetNormal()).GetNormal();

        //if the X component is greater than 0 then the angle is beyond 180 degrees
        if (Compare.GT(theNormal.X, 0))
        {
            angle = 360 - angle;
        }

        return angle;
    }
    /// <summary>
    /// Makes a single pass seeded with the first point, so it needs at least one point. The else-if
    /// pairs are safe because the running min never exceeds the running max, so no point can be
    /// both a new max and a new min.
    /// </summary>
    public static PolygonProperties GetPolygonProperties(List<Point> p)
    {
        PolygonProperties pp = new PolygonProperties();
        double minX = p[0].X, minY = p[0].Y, minZ = p[0].Z;
        double maxX = p[0].X, maxY = p[0].Y, maxZ = p[0].Z;

        for (int ii = 1; ii < p.Count; ii++)
        {
            if ((Compare.GT(p[ii].X, maxX)))
            {
                maxX = p[ii].X;
            }
            else if ((Compare.LT(p[ii].X, minX)))
            {
                minX = p[ii].X;
            }

            if ((Compare.GT(p[ii].Y, maxY)))
            {
                maxY = p[ii].Y;
            }
            else if ((Compare.LT(p[ii].Y, minY)))
            {
                minY = p[ii].Y;
            }

            if ((Compare.LT(p[ii].Z, minZ)))
            {
                minZ = p[ii].Z;
            }
            else if ((Compare.GT(p[ii].Z, maxZ)))
            {
                maxZ = p[ii].Z;
            }
        }
        pp.minX = minX;
        pp.maxX = maxX;

        pp.minY = minY;
        pp.maxY = maxY;

        pp.minZ = minZ;
        pp.maxZ = maxZ;

        return pp;
    }
    /// <summary>
    /// TranslatePoints rebuilds each point from X and Y only, so every result has Z equal to v.Z
    /// and rounded X and Y. The list is then rotated to start at the point nearest its minimum
    /// X/minimum Y corner, and may be reversed.
    /// </summary>
    public static List<Point> GetRoundedOffsetPoints(List<Point> p, Vector v)
    {
        List<Point> newlp = TranslatePoints(p, v, true);
        int pLeftBottomIndex = GetPointLeftBottomIndex(newlp);
        ChangePointOrderStartLastPoint(ref newlp, pLeftBottomIndex);

        return newlp;
    }
    /// <summary>
    /// Works only on four-point polygons. When the corners at points 0 and 3 both fall within
    /// angleTolerance of 90 degrees but pass Compare.NE against 90, the point at the smaller angle
    /// takes the other's Y; for example, 91 at point 0 and 89 at point 3 moves point 3. Points 1
    /// and 2 are then treated the same way. The Point objects passed in are edited in place.
    /// </summary>
    public static List<Point> AlignRightAngleCorners(double angleTolerance, List<Point> points, out Vector translationVector)
    {
        translationVector = new Vector();
        bool bChanged = false;

        if (points.Count == 4)
        {
            int last = points.Count - 1;

            double firstAngle = GetAngleAtPoint(points[last], points[0], points[1]);
            double secondAngle = GetAngleAtPoint(points[last - 1], points[last], points[0]);
            if (Compare.NE(firstAngle, 90) && IsWithinTolerance(firstAngle, 90, angleTolerance) &&
                Compare.NE(secondAngle, 90) && IsWithinTolerance(secondAngle, 90, angleTolerance))
            {
                if (Compare.GT(firstAngle, secondAngle))
                {
                    points[last].Y = points[0].Y;
                }
                else
                {
                    points[0].Y = points[last].Y;
                }
                bChanged = true;
            }

            firstAngle = GetAngleAtPoint(points[0], points[1], points[last - 1]);
            secondAngle = GetAngleAtPoint(points[1], points[last - 1], points[last]);
            if (Compare.NE(firstAngle, 90) && IsWithinTolerance(firstAngle, 90, angleTolerance) &&
                Compare.NE(secondAngle, 90) && IsWithinTolerance(secondAngle, 90, angleTolerance))
            {
                if (Compare.GT(firstAngle, secondAngle))
                {
                    points[last - 1].Y = points[1].Y;
                }
                else
                {
                    points[1].Y = points[last - 1].Y;
                }
                bChanged = true;
            }
        }

        // Only after a snap is the list shifted to start at X and Y zero. translationVector
        // reports that shift, or stays zero, and the returned list is new and takes Z from the
        // shift vector.
        if (bChanged)
        {
            translationVector = GetOffsetToOrigin(points);
            points = TranslatePoints(points, translationVector, false);
        }

        return points;
    }
    /// <summary>
    /// Enumerates Solid.IntersectAllFaces to the end and keeps only the last item. An empty
    /// enumeration returns an empty ArrayList, and a last item that is not an ArrayList gives null.
    /// </summary>
    public static ArrayList GetIntersectingFaces(Solid solid, Point firstPoint, Point secondPoint, Point thirdPoint)
    {
        IEnumerator faceEnumerator = solid.IntersectAllFaces(firstPoint, secondPoint, thirdPoint);
        ArrayList results = new ArrayList();

        while (faceEnumerator.MoveNext())
        {
            results = faceEnumerator.Current as ArrayList;
        }

        return results;
    }
    /// <summary>
    /// Only ever stretches the segment outward in Y so that it covers the polygon's Y range,
    /// whichever end is lower. For example, a segment from Y 100 to 500 and a polygon spanning Y 50
    /// to 400 move the start to 50 and leave the end at 500, returning true. The caller's Point
    /// objects are modified in place.
    /// </summary>
    public static bool ClampSegmentToPolygonY(ref Point startPoint, ref Point endPoint, List<Point> polygon)
    {
        bool bChanged = false;
        PolygonProperties pp = GetPolygonProperties(polygon);

        if (Compare.LT(startPoint.Y, endPoint.Y))
        {
            if (Compare.LT(pp.minY, startPoint.Y))
            {
                startPoint.Y = pp.minY;
                bChanged = true;
            }
            if (Compare.GT(pp.maxY, endPoint.Y))
            {
                endPoint.Y = pp.maxY;
                bChanged = true;
            }
        }
        else
        {
            if (Compare.LT(pp.minY, endPoint.Y))
            {
                endPoint.Y = pp.minY;
                bChanged = true;
            }
            if (Compare.GT(pp.maxY, startPoint.Y))
            {
                startPoint.Y = pp.maxY;
                bChanged = true;
            }
        }

        return bChanged;
    }
    /// <summary>
    /// Replaces, by index, each entry that differs from newPoints according to Point.AreEqual with
    /// a new ContourPoint that has no chamfer. contourPoints must have at least newPoints.Count
    /// entries; entries past that count are left as they are.
    /// </summary>
    public static bool UpdateContourPoints(ref ArrayList contourPoints, List<Point> newPoints)
    {
        bool bChanged = false;

        for (int x = 0; x < newPoints.Count; x++)
        {
            if (Point.AreEqual(newPoints[x], contourPoints[x] as Point) == false)
            {
                contourPoints[x] = new ContourPoint(newPoints[x], null);
                bChanged = true;
            }
        }

        return bChanged;
    }
    /// <summary>
    /// i trails j, so the first edge tested is the closing edge from the last point to the first. A
    /// point within 1.5 of an edge is accepted only when Geo.IsPointInsidePolygon2D also accepts
    /// it. An empty polygon returns false.
    /// </summary>
    public static bool IsPointOnPolygonEdge(Point pointTest, List<Point> polygon)
    {
        int i = polygon.Count - 1;

        for (int j = 0; j < polygon.Count; j++)
        {
            if (Geo.IsPointInLineSegment2D(polygon[i], polygon[j], pointTest))
            {
                return true;
            }

            double distance = Distance.PointToLineSegment(pointTest, new LineSegment(polygon[i], polygon[j]));
            if (Compare.LE(distance, 1.5) && Geo.IsPointInsidePolygon2D(polygon, pointTest, true))
            {
                return true;
            }
            i = j;
        }

        return false;
    }
    /// <summary>
    /// Z is dropped before adding v, so the input list is untouched and each result has Z equal to
    /// v.Z. Math.Round rounds midpoints to even, so 2.5 becomes 2 and 3.5 becomes 4.
    /// </summary>
    public static List<Point> TranslatePoints(List<Point> pl, Vector v, bool bRound = false)
    {
        List<Point> results = new List<Point>();
        Point temp;
        for (int x = 0; x < pl.Count; x++)
        {
            temp = new Point(pl[x].X, pl[x].Y) + v;
            if (bRound == true)
            {
                temp.X = Math.Round(temp.X);
                temp.Y = Math.Round(temp.Y);
            }
            results.Add(temp);
        }
        return results;
    }
    /// <summary>
    /// Each list slot receives a new point moved by d in Y. The Point objects originally in the
    /// list are not edited, but the list itself is.
    /// </summary>
    public static void ShiftPointsInY(ref List<Point> lp, double d)
    {
        Vector v = new Vector(0, d, 0);
        for (int x = 0; x < lp.Count; x++)
        {
            lp[x] = new Point(lp[x] + (Point)v);
        }
    }
    /// <summary>
    /// Sorts the points by descending Z, keeps the top four, and drops points at index 2 or 3 that
    /// sit more than 20 below the top Z. If more than two remain, it keeps only the lowest-Y and
    /// highest-Y points. For example, Z values 100, 99, 50 and 40 lose 50 and then 40, which has
    /// shifted to index 2 when i drops to 2. The input list is modified and returned.
    /// </summary>
    public static List<Point> SortAndTrimPoints(List<Point> p)
    {
        p.Sort(CompareByZ);
        while (p.Count > 4)
        {
            p.RemoveAt(4);
        }

        int i = 3;
        if ((p.Count >= 3 && Compare.LT(p[2].Z, p[0].Z - 20)))
        {
            p.RemoveAt(2);

            i--;
        }
        if((p.Count > i && Compare.LT(p[i].Z, p[0].Z - 20)))
        {
            p.RemoveAt(i);
        }
        if (p.Count > 2)
        {
            p.Sort(CompareByY);

            while (p.Count > 2)
            {
                p.RemoveAt(1);
            }
        }

        return p;
    }
    /// <summary>
    /// Removes nulls from index 1 onward and, for each pair of neighbours that
    /// Geo.CompareTwoPoints3D matches, the earlier one. Decrementing the index rechecks the
    /// survivor, so A, A, A, B becomes A, B. A final point that matches the first is also dropped.
    /// </summary>
    public static void RemoveDuplicatePoints(ref List<Point> pl)
    {
        if (pl.Count > 1)
        {
            for (int ppInner = 1; ppInner < pl.Count; ppInner++)
            {
                if (pl[ppInner] == null)
                {
                    pl.RemoveAt(ppInner);
                    ppInner--;
                }
                else if ((Geo.CompareTwoPoints3D(pl[ppInner], pl[ppInner - 1])))
                {
                    pl.RemoveAt(ppInner - 1);
                    ppInner--;
                }
            }
            if ((Geo.CompareTwoPoints3D(pl[0], pl[pl.Count - 1])))
            {
                pl.RemoveAt(pl.Count - 1);
            }
        }
    }
    /// <summary>
    /// Runs only when there are more than three points. Each vertex is kept in order when
    /// IsBentCorner accepts it against its neighbours; ppInner makes vertex 0 use the last point,
    /// and the last vertex is tested separately against Count-2 and point 0. All tests read the
    /// original list, so removing one vertex does not change how its neighbours are judged.
    /// </summary>
    public static void RemoveCollinearPoints(ref List<Point> pl)
    {
        List<Point> tempLP = new List<Point>();

        if (pl.Count > 3)
        {
            int ppInner = pl.Count - 1;
            for (int pp = 1; pp < pl.Count; pp++)
            {
                if ((IsBentCorner(pl[ppInner], pl[pp - 1], pl[pp])) == true)
                {
                    tempLP.Add(pl[pp - 1]);
                }
                ppInner = pp - 1;
            }

            if ((IsBentCorner(pl[pl.Count - 2], pl[pl.Count - 1], pl[0])) == true)
            {
                tempLP.Add(pl[pl.Count - 1]);
            }
            pl = tempLP;
        }
    } 
    #endregion

    #region Other
    public static int CompareByX(Point a, Point b)
    {
        if (Compare.LT(a.X, b.X))
            return -1;
        else if (Compare.GT(a.X, b.X))
            return 1;
        return 0;
    }
    public static int CompareByY(Point a, Point b)
    {
        if (Compare.LT(a.Y, b.Y))
            return -1;
        else if (Compare.GT(a.Y, b.Y))
            return 1;
        return 0;
    }
    /// <summary>
    /// The signs are reversed, so sorting gives descending Z; SortAndTrimPoints relies on this to
    /// put the highest point at index 0.
    /// </summary>
    public static int CompareByZ(Point a, Point b)
    {
        if (Compare.LT(a.Z, b.Z))
            return 1;
        else if (Compare.GT(a.Z, b.Z))
            return -1;
        return 0;
    }
    /// <summary>
    /// The polygons are built once before the loop, so later points are still tested against the
    /// original shapes even after minShape changes. For a point inside the min polygon, its
    /// distance from the min-shape point with the same index is taken from maxSmallerTolerance,
    /// which is set to 0 when the distance is larger. A point outside the main polygon uses
    /// maxBiggerTolerance and mainShape in the same way. For example, tolerance 10 and distance 4
    /// leave 6, while distance 12 leaves 0.
    /// </summary>
    public static void UpdateShapeWithPoints(ref ShapeStruct ss, List<Point> newpoints, List<double> differenceRates)
    {
        var mainShapePoly = Geo.ConvertPolygonFromListPoint(ss.mainShape);
        var minShapePoly = Geo.ConvertPolygonFromListPoint(ss.minShape);

        Polygon mainBufferPolygon;
        Polygon minBufferPolygon;

        mainBufferPolygon = mainShapePoly;
        minBufferPolygon = minShapePoly;

        for (int x = 0; x < newpoints.Count; x++)
        {
            PointTolerance pt = ss.pointTolerances[x];

            if ((Geo.IsPointInsidePolygon2D(minBufferPolygon, newpoints[x], true)))
            {
                double dSmallerThen = Distance.PointToPoint(ss.minShape[x], newpoints[x]);

                if (Compare.GT(dSmallerThen, pt.maxSmallerTolerance))
                {
                    pt.maxSmallerTolerance = 0.0f;
                }
                else if (Compare.GT(dSmallerThen, 0.0f))
                {
                    pt.maxSmallerTolerance -= dSmallerThen;
                }
                ss.minShape[x] = new Point(newpoints[x]);
            }
            else if ((Geo.IsPointInsidePolygon2D(mainBufferPolygon, newpoints[x], true)))
            {
                //do nothing if the point is between min & max lines
                //because there is no recalculation of points
            }
            else
            {
                double dBiggerThen = Distance.PointToPoint(ss.mainShape[x], newpoints[x]);

                if (Compare.GT(dBiggerThen, pt.maxBiggerTolerance))
                {
                    pt.maxBiggerTolerance = 0.0f;
                }
                else if (Compare.GT(dBiggerThen, 0.0f))
                {
                    pt.maxBiggerTolerance -= dBiggerThen;
                }
                ss.mainShape[x] = new Point(newpoints[x]);
            }


            // Storing pt back by index keeps the change whether PointTolerance is a value type or
            // a reference type.
            ss.pointTolerances[x] = pt;
        }
    } 
    #region sortLists
    /// <summary>
    /// Returns the index of the point nearest the bounding box's minimum X/minimum Y corner, with
    /// the corner given the first point's Z. A later point replaces the current best only when it
    /// passes Compare.LT, so the earlier index wins ties. For example, (0,10), (10,0) and (1,1)
    /// give index 2.
    /// </summary>
    private static int GetPointLeftBottomIndex(List<Point> rs)
    {
        PolygonProperties pp = GetPolygonProperties(rs);

        Point lowestXPoint = new Point(pp.minX, pp.minY);
        Point pOutput = new Point(rs[0]);
        lowestXPoint.Z = pOutput.Z;

        int lowestIndex = 0;
        double lowestDistance = Distance.PointToPoint(lowestXPoint, pOutput);

        for (int i = 1; i < rs.Count; i++)
        {
            double actualDistance = Distance.PointToPoint(lowestXPoint, new Point(rs[i]));

            if ((Compare.LT(actualDistance * 100, lowestDistance * 100)))
            {
                lowestDistance = actualDistance;
                lowestIndex = i;
            }
        }
        return lowestIndex;
    }
    /// <summary>
    /// Computes minimums only, over an ArrayList whose entries must all be Points. The max fields
    /// are set to 0 and are not bounds.
    /// </summary>
    private static PolygonProperties GetPolygonMinimums(ArrayList p)
    {
        PolygonProperties pp = new PolygonProperties();

        Point pBuff = (p[0] as Point);
        double minX = pBuff.X, minY = pBuff.Y, minZ = pBuff.Z;

        for (int ii = 1; ii < p.Count; ii++)
        {
            pBuff = (p[ii] as Point);

            if ((Compare.LT(pBuff.X, minX)))
            {
                minX = pBuff.X;
            }

            if ((Compare.LT(pBuff.Y, minY)))
            {
                minY = pBuff.Y;
            }

            if ((Compare.LT(pBuff.Z, minZ)))
            {
                minZ = pBuff.Z;
            }
        }

        pp.minX = minX;
        pp.minY = minY;
        pp.minZ = minZ;

        pp.maxX = 0.0;
        pp.maxY = 0.0;
        pp.maxZ = 0.0;

        return pp;
    }
    /// <summary>
    /// Both points must project onto the infinite line through lineStart and lineEnd without moving
    /// under Point.AreEqual. This is a line test, so the second segment may lie anywhere along that
    /// line.
    /// </summary>
    private static bool AreSegmentsCollinear(Point lineStart, Point lineEnd, Point firstPoint, Point secondPoint)
    {
        bool found = false;

        Point projected = Projection.PointToLine(firstPoint, new Line(lineStart, lineEnd));
        if (Point.AreEqual(projected, firstPoint) == false)
        {
            return found;
        }

        projected = Projection.PointToLine(secondPoint, new Line(lineStart, lineEnd));
        if (Point.AreEqual(projected, secondPoint))
        {
            found = true;
        }

        return found;
    }
    #endregion
    /// <summary>
    /// Rotates the list to start at pointIndex. If the last point passes Compare.LE against the
    /// second point's X, or Compare.GE against its Y, the remaining points are reversed behind the
    /// first. For example, start (0,0), second (10,0), last (0,10) becomes (0,0), (0,10), ...,
    /// (10,0), while start (0,0), second (0,10), last (10,0) is kept.
    /// </summary>
    private static void ChangePointOrderStartLastPoint(ref List<Point> points, int pointIndex)
    {
        List<Point> newListPoints = new List<Point>();

        for (int i = pointIndex; i < points.Count; i++)
        {
            newListPoints.Add(points[i]);
        }
        for (int i = 0; i < pointIndex; i++)
        {
            newListPoints.Add(points[i]);
        }

        if ((newListPoints.Count > 1))
        {
            Point secondPoint = newListPoints[1];
            Point lastPoint = newListPoints[newListPoints.Count - 1];

            points = newListPoints;

            // The reversed copy is read from points, which already holds the rotated list, so the
            // start point stays first.
            if ((Compare.LE(lastPoint.X, secondPoint.X)) || (Compare.GE(lastPoint.Y, secondPoint.Y)))
            {
                newListPoints = new List<Point>();
                newListPoints.Add(points[0]);

                for (int i = points.Count - 1; i > 0; i--)
                {
                    newListPoints.Add(points[i]);
                }
            }
        }

        points = newListPoints;
    } 
    #endregion

}
