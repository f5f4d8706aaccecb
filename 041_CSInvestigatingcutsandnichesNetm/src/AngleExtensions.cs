/*
 * Converts an angle from radians to degrees by multiplying by 180/π.
 */
using System;

internal static class AngleExtensions
{
  public static double ToDegrees(this double ra)
  {
    return ra * (180 / Math.PI);
  }
}
