using System;
using Tekla.Structures.Geometry3d;

namespace pelnovel
{
    /// <summary>Comparisons of numbers (and points) within a tolerance, Constants.CS_EPSILON unless given.</summary>
    public static class Compare
    {
        public static bool EQ(double a, double b, double tolerance = Constants.CS_EPSILON) { return Math.Abs(a - b) <= tolerance; }
        public static bool NE(double a, double b, double tolerance = Constants.CS_EPSILON) { return !EQ(a, b, tolerance); }
        public static bool GT(double a, double b, double tolerance = Constants.CS_EPSILON) { return a - b > tolerance; }
        public static bool LT(double a, double b, double tolerance = Constants.CS_EPSILON) { return b - a > tolerance; }
        public static bool GE(double a, double b, double tolerance = Constants.CS_EPSILON) { return !LT(a, b, tolerance); }
        public static bool LE(double a, double b, double tolerance = Constants.CS_EPSILON) { return !GT(a, b, tolerance); }
        public static bool ZR(double a, double tolerance = Constants.CS_EPSILON) { return EQ(a, 0.0, tolerance); }
        public static bool NZ(double a, double tolerance = Constants.CS_EPSILON) { return !ZR(a, tolerance); }
        /// <summary>True when a lies between low and high (both included, within the tolerance).</summary>
        public static bool IN(double a, double low, double high, double tolerance = Constants.CS_EPSILON) { return GE(a, low, tolerance) && LE(a, high, tolerance); }

        public static bool EQ(Point a, Point b, double tolerance = Constants.CS_EPSILON)
        {
            return EQ(a.X, b.X, tolerance) && EQ(a.Y, b.Y, tolerance) && EQ(a.Z, b.Z, tolerance);
        }
        public static bool NE(Point a, Point b, double tolerance = Constants.CS_EPSILON) { return !EQ(a, b, tolerance); }
        public static bool ZR(Point a, double tolerance = Constants.CS_EPSILON) { return EQ(a, new Point(), tolerance); }
        public static bool NZ(Point a, double tolerance = Constants.CS_EPSILON) { return !ZR(a, tolerance); }

        public static void Swap<T>(ref T a, ref T b) { T t = a; a = b; b = t; }
    }
}
