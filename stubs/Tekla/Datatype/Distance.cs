// Stand-in for the host CAD program's API: a length in millimetres with the unit conversions.
namespace Tekla.Structures.Datatype
{
    using System.Globalization;

    /// <summary>A length kept in millimetres (Value); CurrentUnitType is the unit lengths are shown in.</summary>
    public struct Distance
    {
        public enum UnitType { Millimeter, Centimeter, Meter, Inch, Foot }

        public static UnitType CurrentUnitType { get; set; }

        public double Value { get; }

        public Distance(double millimetres) { Value = millimetres; }

        public Distance(double value, UnitType unit) { Value = value * Millimetres(unit); }

        static double Millimetres(UnitType unit)
        {
            switch (unit)
            {
                case UnitType.Centimeter: return 10;
                case UnitType.Meter: return 1000;
                case UnitType.Inch: return 25.4;
                case UnitType.Foot: return 304.8;
                default: return 1;
            }
        }

        /// <summary>The length in the given unit.</summary>
        public double ConvertTo(UnitType unit) { return Value / Millimetres(unit); }

        public override string ToString() { return ConvertTo(CurrentUnitType).ToString(CultureInfo.CurrentCulture); }
    }
}
