using System;

/// <summary>
/// Angle conversion called by PolygonHelper.GetAngleBetweenVectors (written for this build from its caller).
/// </summary>
internal static class ak
{
	/// <summary>Radians to degrees: the caller folds the result to 0..360.</summary>
	public static double ahn(double radians)
	{
		return radians * 180.0 / Math.PI;
	}
}
