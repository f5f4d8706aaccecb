using System;
using System.Globalization;
using Tekla.Structures.Geometry3d;

/// <summary>
/// Number helpers of the export: angles for the range tests, numbers as XML text and the point
/// order used to sort points and parts.
/// </summary>
internal static class NumberFormat2
{
    /// <summary>
    /// An angle in radians as degrees, rounded to 2 decimals (so 45.000000001 counts as 45).
    /// </summary>
    public static double ToRoundedDegrees(double radians)
    {
        return Math.Round(radians * 180.0 / Math.PI, 2);
    }

    /// <summary>
    /// A number as XML text: invariant culture, round trip.
    /// </summary>
    public static string ToXmlText(double value)
    {
        return value.ToString("R", CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Orders points by X, then Y, then Z; coordinates equal within the compare tolerance count
    /// as equal.
    /// </summary>
    public static int ComparePoints(Point point1, Point point2)
    {
        if (!pelnovel.Compare.EQ(point1.X, point2.X))
            return point1.X.CompareTo(point2.X);
        if (!pelnovel.Compare.EQ(point1.Y, point2.Y))
            return point1.Y.CompareTo(point2.Y);
        if (!pelnovel.Compare.EQ(point1.Z, point2.Z))
            return point1.Z.CompareTo(point2.Z);
        return 0;
    }
}
