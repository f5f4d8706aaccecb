using System;

/// <summary>
/// Angle conversion called by PolygonHelper.GetAngleBetweenVectors (written for this build from its caller).
/// </summary>
internal static class AngleConversion
{
	/// <summary>Radians to degrees: the caller folds the result to 0..360.</summary>
	public static double RadiansToDegrees(double radians)
	{
		return radians * 180.0 / Math.PI;
	}
}
