/// <summary>Angle units used by SectionBuilder.</summary>
static class AngleUtil
{
    /// <summary>Radians to degrees.</summary>
    public static double RadiansToDegrees(double radians)
    {
        return radians * 180.0 / System.Math.PI;
    }
}
