/// <summary>
/// Angle helpers of the roof cutters.
/// </summary>
internal static class GeometryHelper
{
    /// <summary>
    /// Brings an angle in degrees outside 0..180 back into that range (200 gives 20, -30 gives 150).
    /// </summary>
    public static double NormalizeAngle180(double angle)
    {
        double a = angle % 180;
        if (a < 0) {
            a += 180;
        }
        return a;
    }
}
