/*
 * Static helpers for geometry in the Tekla model: extreme values of lists, arrays and point sets,
 * centroids, midpoints and local coordinate systems of polygons, and point and range tests. Most
 * comparisons go through pelnovel's Compare instead of raw operators. GetPartSideDimensions sends
 * a part's face points through RemoveFacesInYPlanes and then groups their Y values to find a pair
 * of side planes at +Y and -Y. ClampToLimit reads the shared static Slope, Intercept and Limit
 * fields, so callers set those first. The parsing helpers turn text into doubles.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using pelnovel;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;

class GeometryHelper
{
    /// <summary>
    /// Area is pi times d squared over 4. For example, d = 10 gives about 78.54.
    /// </summary>
    internal static double CircleArea(double diameter)
    {
        return diameter * diameter * 3.141592653589793 / 4.0;
    }
    /// <summary>
    /// Evaluates the line Slope * a + Intercept and raises the result to Limit when it is lower.
    /// Example: Slope 2, Intercept 10, Limit 50 and a = 15 give 40, which is raised to 50.
    /// </summary>
    internal static double ClampToLimit(double a)
    {
        double value = GeometryHelper.Slope * a + GeometryHelper.Intercept;
        if (pelnovel.Compare.LT(value, GeometryHelper.Limit))
        {
            value = GeometryHelper.Limit;
        }
        return value;
    }
    /// <summary>
    /// Face points come from the part's fitted solid. Every Y value is grouped with identical
    /// values, and the largest group whose value has a negated partner among the groups gives the
    /// side planes. Example: groups for Y = 150 with 8 entries and Y = -150 with 8 entries give
    /// upper 150 and lower -150. When no group qualifies, both outputs are 0.
    /// </summary>
    internal static void GetPartSideDimensions(Part part, out double lower, out double upper)
    {
        List<List<Point>> list = GeometryHelper.RemoveFacesInYPlanes(pelnovel.Intersect.GetPartFacesPoints(part, Solid.SolidCreationTypeEnum.FITTED));
        List<List<double>> list2 = new List<List<double>>();
        foreach (List<Point> list3 in list)
        {
            foreach (Point point in list3)
            {
                // A group takes a Y only when it already holds that exact value, because
                // List.Contains does not use Compare's tolerance.
                bool flag = false;
                foreach (List<double> list4 in list2)
                {
                    if (list4.Contains(point.Y))
                    {
                        list4.Add(point.Y);
                        flag = true;
                        break;
                    }
                }
                if (!flag)
                {
                    list2.Add(new List<double>());
                    list2[list2.Count - 1].Add(point.Y);
                }
            }
        }
        // num is the size of the best group so far and num2 is that group's Y value.
        int num = 0;
        double num2 = 0.0;
        foreach (List<double> list5 in list2)
        {
            // The test is strictly greater, so on equal counts the group found first is kept.
            if (list5.Count > num)
            {
                bool flag2 = false;
                num = list5.Count;
                num2 = list5[0];
                foreach (List<double> list6 in list2)
                {
                    // A group also matches itself here when its value is 0.
                    if (Compare.EQ(num2, -list6[0]))
                    {
                        flag2 = true;
                        break;
                    }
                }
                // Without a mirrored group, the choice is reset to count 0. Any later non-empty
                // group can then take its place.
                if (!flag2)
                {
                    num = 0;
                    num2 = 0.0;
                }
            }
        }
        // The sign is normalised so that upper is never below lower.
        if (num2 > 0.0)
        {
            upper = num2;
            lower = -num2;
            return;
        }
        upper = -num2;
        lower = num2;
    }
    /// <summary>
    /// On an empty array, double.MinValue is returned. MaxOfList, MinOfList and MinOfArray likewise
    /// return double.MinValue or double.MaxValue when their input is empty.
    /// </summary>
    internal static double MaxOfArray(double[] a)
    {
        double num = double.MinValue;
        foreach (double num2 in a)
        {
            if (Compare.GT(num2, num))
            {
                num = num2;
            }
        }
        return num;
    }
    internal static double MaxOfList(List<double> a)
    {
        double num = double.MinValue;
        foreach (double num3 in a)
        {
            double num2 = (double)num3;
            if (Compare.GT(num2, num))
            {
                num = num2;
            }
        }
        return num;
    }
    internal static double MinOfList(List<double> a)
    {
        double num = double.MaxValue;
        foreach (double num3 in a)
        {
            double num2 = (double)num3;
            if (Compare.LT(num2, num))
            {
                num = num2;
            }
        }
        return num;
    }
    internal static double MinOfArray(double[] a)
    {
        double num = double.MaxValue;
        foreach (double num2 in a)
        {
            if (Compare.LT(num2, num))
            {
                num = num2;
            }
        }
        return num;
    }
    /// <summary>
    /// A blank string gives the text of double.MinValue. A token that is not a number makes
    /// double.Parse throw.
    /// </summary>
    internal static string MaxFromString(string a)
    {
        return GeometryHelper.MaxOfList(GeometryHelper.ParseNumbers(a)).ToString();
    }
    /// <summary>
    /// Only Point1 of each segment is read. With no segments, maxZ stays double.MinValue and minZ
    /// stays double.MaxValue.
    /// </summary>
    internal static void GetZRange(List<LineSegment> segments, out double maxZ, out double minZ)
    {
        maxZ = double.MinValue;
        minZ = double.MaxValue;
        foreach (LineSegment lineSegment in segments)
        {
            if (Compare.GT(minZ, lineSegment.Point1.Z))
            {
                minZ = lineSegment.Point1.Z;
            }
            if (Compare.LT(maxZ, lineSegment.Point1.Z))
            {
                maxZ = lineSegment.Point1.Z;
            }
        }
    }
    /// <summary>
    /// Only X and Z are tracked, and Y is ignored. The out parameters come in max-then-min order.
    /// </summary>
    internal static void GetPointBounds(List<Point> points, out double maxX, out double minX, out double maxZ, out double minZ)
    {
        maxX = double.MinValue;
        minX = double.MaxValue;
        maxZ = double.MinValue;
        minZ = double.MaxValue;
        foreach (Point point in points)
        {
            if (Compare.GT(minX, point.X))
            {
                minX = point.X;
            }
            if (Compare.GT(minZ, point.Z))
            {
                minZ = point.Z;
            }
            if (Compare.LT(maxZ, point.Z))
            {
                maxZ = point.Z;
            }
            if (Compare.LT(maxX, point.X))
            {
                maxX = point.X;
            }
        }
    }
    /// <summary>
    /// Works like GetPointBounds, but over the polygon's point list.
    /// </summary>
    internal static void GetPolygonBounds(Polygon polygon, out double maxX, out double minX, out double maxZ, out double minZ)
    {
        maxX = double.MinValue;
        minX = double.MaxValue;
        maxZ = double.MinValue;
        minZ = double.MaxValue;
        foreach (Point point in polygon.Points)
        {
            if (Compare.GT(minX, point.X))
            {
                minX = point.X;
            }
            if (Compare.GT(minZ, point.Z))
            {
                minZ = point.Z;
            }
            if (Compare.LT(maxZ, point.Z))
            {
                maxZ = point.Z;
            }
            if (Compare.LT(maxX, point.X))
            {
                maxX = point.X;
            }
        }
    }
    internal static void GetPolygonBounds3D(Polygon polygon, out double maxX, out double minX, out double maxY, out double minY, out double maxZ, out double minZ)
    {
        maxX = double.MinValue;
        minX = double.MaxValue;
        maxY = double.MinValue;
        minY = double.MaxValue;
        maxZ = double.MinValue;
        minZ = double.MaxValue;
        foreach (Point point in polygon.Points)
        {
            if (Compare.GT(minX, point.X))
            {
                minX = point.X;
            }
            if (Compare.GT(minZ, point.Z))
            {
                minZ = point.Z;
            }
            if (Compare.GT(minY, point.Y))
            {
                minY = point.Y;
            }
            if (Compare.LT(maxZ, point.Z))
            {
                maxZ = point.Z;
            }
            if (Compare.LT(maxY, point.Y))
            {
                maxY = point.Y;
            }
            if (Compare.LT(maxX, point.X))
            {
                maxX = point.X;
            }
        }
    }
    /// <summary>
    /// The origin is a[0]. The X axis points towards a[1] and the Y axis towards a[2]. With fewer
    /// than three points, a default-constructed system is returned.
    /// </summary>
    internal static CoordinateSystem CreateCoordinateSystem(List<Point> a)
    {
        CoordinateSystem result = new CoordinateSystem();
        if (a.Count > 2)
        {
            Vector vector = new Vector(a[1] - a[0]);
            Vector vector2 = new Vector(a[2] - a[0]);
            result = new CoordinateSystem(a[0], vector, vector2);
        }
        return result;
    }
    /// <summary>
    /// Polygon.Points holds untyped items, so each point is cast with as.
    /// </summary>
    internal static CoordinateSystem CreatePolygonCoordinateSystem(Polygon a)
    {
        CoordinateSystem result = new CoordinateSystem();
        if (a.Points.Count > 2)
        {
            Point p = a.Points[0] as Point;
            Vector vector = new Vector((a.Points[1] as Point) - p);
            Vector vector2 = new Vector((a.Points[2] as Point) - p);
            result = new CoordinateSystem(a.Points[0] as Point, vector, vector2);
        }
        return result;
    }
    /// <summary>
    /// The centroid is the plain mean of the vertices, not an area centroid. With no points each
    /// coordinate becomes 0/0, which is NaN.
    /// </summary>
    internal static Point GetCentroid(Polygon a)
    {
        int num = 0;
        Point point = new Point();
        foreach (Point point2 in a.Points)
        {
            point += point2;
            num++;
        }
        point.X /= num;
        point.Y /= num;
        point.Z /= num;
        return point;
    }
    /// <summary>
    /// Example: (0,0,0) and (10,4,2) give (5,2,1).
    /// </summary>
    internal static Point Midpoint(Point a, Point c)
    {
        Point point = a + c;
        point.X /= 2;
        point.Y /= 2;
        point.Z /= 2;
        return point;
    }
    /// <summary>
    /// A null enumerator gives an empty list.
    /// </summary>
    internal static List<ModelObject> ToModelObjectList(ModelObjectEnumerator a)
    {
        List<ModelObject> list = new List<ModelObject>();
        if (a != null)
        {
            while (a.MoveNext())
            {
                list.Add(a.Current);
            }
        }
        return list;
    }
    /// <summary>
    /// Splits on single spaces and drops the empty tokens that runs of spaces leave. Example: "10
    /// 20" gives [10, 20]. double.Parse uses the current culture.
    /// </summary>
    internal static List<double> ParseNumbers(string a)
    {
        List<double> list = new List<double>();
        char[] array = new char[1];
        for (int i = 0; i < array.Length; i++)
        {
            array[i] = ' ';
        }
        string[] array2 = a.Split(array);
        for (int i = 0; i < array2.Length; i++)
        {
            string text = array2[i];
            if (text != string.Empty)
            {
                list.Add(double.Parse(text));
            }
        }
        return list;
    }
    /// <summary>
    /// An empty string gives 0.
    /// </summary>
    internal static double ParseLength(string a)
    {
        double num = 0.0;
        if (a != string.Empty)
        {
            // One looked-up string is swapped for another. If that text parses, it is kept.
            // Otherwise the reverse swap is made on the original text.
            string text = a.Replace(EmbeddedStrings.LookupString(26379), EmbeddedStrings.LookupString(14880));
            if (double.TryParse(text, out num))
            {
                a = text;
            }
            else
            {
                a = a.Replace(EmbeddedStrings.LookupString(14880), EmbeddedStrings.LookupString(26379));
            }
            // The final TryParse fixes the result. When it fails, num is 0.
            double.TryParse(a, out num);
        }
        return num;
    }
    /// <summary>
    /// Points match when all three coordinates are equal by Compare.
    /// </summary>
    internal static bool ContainsPoint(Polygon a, Point c)
    {
        bool result = false;
        foreach (Point b in a.Points)
        {
            if (GeometryHelper.IsSamePoint(b, c))
            {
                result = true;
                break;
            }
        }
        return result;
    }
    /// <summary>
    /// Each entry of a is the centre of an interval of width d. The result is true when either end
    /// of the interval of width d around c falls inside one of them. Example: a = [100], d = 50 and
    /// c = 130 put the end 105 inside [75,125], which gives true. c = 160 gives ends 135 and 185,
    /// which gives false.
    /// </summary>
    internal static bool OverlapsAnyInterval(List<double> a, double c, double d)
    {
        bool result = false;
        for (int i = 0; i < a.Count; i++)
        {
            bool flag = GeometryHelper.IsWithinRange(c - d / 2.0, a[i] - d / 2.0, a[i] + d / 2.0);
            if (GeometryHelper.IsWithinRange(c + d / 2.0, a[i] - d / 2.0, a[i] + d / 2.0) || flag)
            {
                result = true;
                break;
            }
        }
        return result;
    }
    internal static bool IsSamePoint(Point a, Point c)
    {
        return Compare.EQ(a.X, c.X) && Compare.EQ(a.Y, c.Y) && Compare.EQ(a.Z, c.Z);
    }
    /// <summary>
    /// True when a lies between c and d, ends included, whichever of the two is larger.
    /// </summary>
    internal static bool IsWithinRange(double a, double c, double d)
    {
        return Compare.GE(c, a) && Compare.LE(d, a) || Compare.GE(d, a) && Compare.LE(c, a);
    }
    /// <summary>
    /// Drops each face whose points all share one Y value, meaning faces that lie in a plane of
    /// constant Y. A face with no points throws at index 0.
    /// </summary>
    private static List<List<Point>> RemoveFacesInYPlanes(List<List<Point>> a)
    {
        List<List<Point>> list = new List<List<Point>>();
        for (int i = 0; i < a.Count; i++)
        {
            bool flag = false;
            double num = a[i][0].Y;
            int num2 = 0;
            int num3 = 0;
            foreach (Point point in a[i])
            {
                if (Compare.EQ(point.Y, num))
                {
                    num2++;
                }
                if (Compare.EQ(point.Y, -num))
                {
                    num3++;
                }
            }
            // num2 counts the first point too, so a face whose points all share its first Y is
            // always dropped.
            if (num2 == a[i].Count || num3 == a[i].Count)
            {
                flag = true;
            }
            if (!flag)
            {
                list.Add(a[i]);
            }
        }
        return list;
    }
    /// <summary>
    /// Slope, Intercept and Limit are read only by ClampToLimit and start at 0 until assigned.
    /// </summary>
    internal static double Slope;
    internal static double Intercept;
    internal static double Limit;
}
