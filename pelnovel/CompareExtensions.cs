namespace pelnovel
{
    /// <summary>Compare's tests called on the value itself (structuresData.TypeDistance.EQ(Constants.DEF), length.GT(0)).</summary>
    public static class CompareExtensions
    {
        public static bool EQ(this double a, double b) { return Compare.EQ(a, b); }
        public static bool EQ(this int a, double b) { return Compare.EQ(a, b); }
        public static bool NE(this double a, double b) { return Compare.NE(a, b); }
        public static bool GT(this double a, double b) { return Compare.GT(a, b); }
        public static bool LT(this double a, double b) { return Compare.LT(a, b); }
        public static bool GE(this double a, double b) { return Compare.GE(a, b); }
        public static bool LE(this double a, double b) { return Compare.LE(a, b); }
        public static bool ZR(this double a) { return Compare.ZR(a); }
        public static bool NZ(this double a) { return Compare.NZ(a); }
    }
}
