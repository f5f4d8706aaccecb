/*
 * Extension and static helpers built on pelnovel's tolerant Compare: angular ordering of points in
 * the XY or XZ plane, growing and testing numeric ranges, and mapping TorroZo.Constants enums to
 * and from integer codes.
 */
using System;
using pelnovel;
using Tekla.Structures.Geometry3d;

static class GeometryHelpers
{
  /// <summary>
  /// Convert radians to degrees
  /// </summary>
  public static double ToDegrees(this double rad)
  {
    // For example, Math.PI / 2 gives 90.
    return rad * (180 / Math.PI);
  }

  /// <summary>
  /// Returns 1, -1 or 0 like CompareTo, except that values Compare judges equal give 0.
  /// </summary>
  public static int CompareWithTolerance(this double a, double b)
  {
    if (Compare.GT(a, b))
      return 1;
    else if (Compare.LT(a, b))
      return -1;
    else
      return 0;
  }

  /// <summary>
  /// Orders points by polar angle about the origin, with angles from -π up to but not including π.
  /// When the angles match or either point sits at the origin, the nearer point comes first. For
  /// example, (1,0) sorts before (0,1) because 0 &lt; π/2.
  /// </summary>
  public static int CompareAngleXY(this Point a, Point b)
  {
    double aa = PointsAngle(a.Y, a.X);
    double bb = PointsAngle(b.Y, b.X);
    double aMagn = Math.Sqrt(Math.Pow(a.X, 2.0) + Math.Pow(a.Y, 2.0));
    double bMagn = Math.Sqrt(Math.Pow(b.X, 2.0) + Math.Pow(b.Y, 2.0));
    if (Compare.EQ(aa, bb) || Compare.ZR(aMagn) || Compare.ZR(bMagn))
      return aMagn.CompareTo(bMagn);
    else
      return aa.CompareTo(bb);
  }

  public static int CompareAngleXZ(this Point a, Point b)
  {
    double aa = PointsAngle(a.Z, a.X);
    double bb = PointsAngle(b.Z, b.X);
    double aMagn = Math.Sqrt(Math.Pow(a.X, 2.0) + Math.Pow(a.Z, 2.0));
    double bMagn = Math.Sqrt(Math.Pow(b.X, 2.0) + Math.Pow(b.Z, 2.0));
    // Angles are matched exactly here, not with tolerance. For points lying straight along +Z
    // (90°), the magnitude order is reversed so the farther point sorts first.
    if (aa == bb || Compare.ZR(aMagn) || Compare.ZR(bMagn))
    {
      // take the longest point in case the angles are equal
      if (aa == bb && Compare.EQ(aa, TorroZo.Constants.radians90))
        return CompareWithTolerance(bMagn, aMagn);
      else
        return CompareWithTolerance(aMagn, bMagn);
    }
    else
      return aa.CompareTo(bb);
  }

  private static double PointsAngle(double x, double y)
  {
    // Polar coordinates (magnitude & argument)
    double angle = Math.Atan2(x, y);
    // Moves points on the negative axis from π to -π: for (-5, 0), Atan2 gives π, which becomes
    // -π, so such points sort before every other angle.
    if (Compare.ZR(x))
    {
      if (Compare.LT(y, 0))
        angle = -1 * Math.Abs(angle);
    }
    return angle;
  }

  /// <summary>
  /// The two checks are independent, so a single coordinate can set both bounds; this happens
  /// against the seed extremes in AssemblyBounds.
  /// </summary>
  public static void ExpandRange(double dCoord, ref double dMin, ref double dMax)
  {
    if (Compare.LT(dCoord, dMin))
    {
      dMin = dCoord;
    }
    if (Compare.GT(dCoord, dMax))
    {
      dMax = dCoord;
    }
  }

  /// <summary>
  /// x1 must be the lower bound because the bounds are never reordered. The flags choose inclusive
  /// or exclusive ends; for example, x=10 in [0,10) gives false.
  /// </summary>
  public static bool IsWithinRange(double x1, double x2, double x, bool bMinInclude, bool bMaxInclude)
  {  // is the value inside the range

    // boundary conditions
    if (bMinInclude && bMaxInclude)
    {
      // both boundaries included
      if (Compare.LE(x, x2))
        if (Compare.GE(x, x1))
          return true;
    }
    else if (bMinInclude && !bMaxInclude)
    {
      // only min boundary included
      if (Compare.LT(x, x2))
        if (Compare.GE(x, x1))
          return true;
    }
    else if (bMaxInclude && !bMinInclude)
    {
      // only max boundary included
      if (Compare.LE(x, x2))
        if (Compare.GT(x, x1))
          return true;
    }
    else // min and max are excluded
    {
      if (Compare.LT(x, x2))
        if (Compare.GT(x, x1))
          return true;
    }

    return false;
  }

  public static int ToProcessCode(TorroZo.Constants.ProcessType type)
  {
    // Each code is the enum's ordinal plus one, from Nail 1 through FreeContourMillShape 7; any
    // other value gives 0.
    switch (type)
    {
      case TorroZo.Constants.ProcessType.Nail:
        return 1;
      case TorroZo.Constants.ProcessType.Screw:
        return 2;
      case TorroZo.Constants.ProcessType.Drill:
        return 3;
      case TorroZo.Constants.ProcessType.NotUsed:
        return 4;
      case TorroZo.Constants.ProcessType.MillAndCircular:
        return 5;
      case TorroZo.Constants.ProcessType.SlotHole:
        return 6;
      case TorroZo.Constants.ProcessType.FreeContourMillShape:
        return 7;
      default:
        return 0;
    }
  }

  public static TorroZo.Constants.ContentType ToContentType(int num)
  {
    // Numbers 0 to 6 follow the ContentType declaration order; any other number falls back to
    // Remark, the same as 0.
    switch (num)
    {
      case 0:
        return TorroZo.Constants.ContentType.Remark;
      case 1:
        return TorroZo.Constants.ContentType.CoordX;
      case 2:
        return TorroZo.Constants.ContentType.CoordY;
      case 3:
        return TorroZo.Constants.ContentType.Diameter;
      case 4:
        return TorroZo.Constants.ContentType.Type;
      case 5:
        return TorroZo.Constants.ContentType.Remark2;
      case 6:
        return TorroZo.Constants.ContentType.Remark3;
      default:
        return TorroZo.Constants.ContentType.Remark;
    }
  }
}
