// Stand-in for the host CAD program's API: the look and the value format of dimensions.
namespace Tekla.Structures.Drawing
{
    using System;
    using System.Globalization;

    public class DimensionSetBaseAttributes : AttributesBase
    {
        /// <summary>How the value is written: a decimal number, or whole units and a fraction.</summary>
        public enum DimensionValueFormats
        {
            Decimal,
            Fraction,
        }

        /// <summary>The unit of the value (model lengths are millimetres; Automatic keeps millimetres).</summary>
        public enum DimensionValueUnits
        {
            Automatic,
            Millimeter,
            Centimeter,
            Meter,
            Inch,
        }

        /// <summary>The step the value is rounded to.</summary>
        public enum DimensionValuePrecisions
        {
            OnePerOne,
            OnePerTwo,
            OnePerFour,
            OnePerEight,
            OnePerTen,
            OnePerSixteen,
            OnePerHundred,
        }

        public enum FrameTypes
        {
            None,
            Rectangular,
            Line,
            Sharpened,
            Triangle,
        }

        public class DimensionFormatAttributes
        {
            public DimensionValuePrecisions Precision { get; set; }
            public DimensionValueFormats Format { get; set; }
            public DimensionValueUnits Unit { get; set; }

            public DimensionFormatAttributes() { Precision = DimensionValuePrecisions.OnePerOne; }

            public DimensionFormatAttributes(DimensionValuePrecisions precision, DimensionValueFormats format, DimensionValueUnits unit)
            {
                Precision = precision;
                Format = format;
                Unit = unit;
            }

            static int Denominator(DimensionValuePrecisions p)
            {
                switch (p)
                {
                    case DimensionValuePrecisions.OnePerTwo: return 2;
                    case DimensionValuePrecisions.OnePerFour: return 4;
                    case DimensionValuePrecisions.OnePerEight: return 8;
                    case DimensionValuePrecisions.OnePerTen: return 10;
                    case DimensionValuePrecisions.OnePerSixteen: return 16;
                    case DimensionValuePrecisions.OnePerHundred: return 100;
                    default: return 1;
                }
            }

            /// <summary>A length in millimetres written in this unit, rounded to this precision, in this format.</summary>
            internal string Write(double millimetres)
            {
                double v = Math.Abs(millimetres);
                switch (Unit)
                {
                    case DimensionValueUnits.Centimeter: v /= 10; break;
                    case DimensionValueUnits.Meter: v /= 1000; break;
                    case DimensionValueUnits.Inch: v /= 25.4; break;
                }
                int den = Denominator(Precision);
                long steps = (long)Math.Round(v * den, MidpointRounding.AwayFromZero);
                if (Format == DimensionValueFormats.Fraction && den > 1 && steps % den != 0)
                {
                    long whole = steps / den, num = steps % den, d = den;
                    for (long g = Gcd(num, d); g > 1; g = Gcd(num, d)) { num /= g; d /= g; }
                    return (whole > 0 ? whole.ToString(CultureInfo.InvariantCulture) + " " : "") + num + "/" + d;
                }
                return ((double)steps / den).ToString("0.##", CultureInfo.InvariantCulture);
            }

            static long Gcd(long a, long b) { return b == 0 ? a : Gcd(b, a % b); }
        }

        public class DimensionTextAttributes
        {
            public FontAttributes Font { get; set; }
            public FrameTypes Frame { get; set; }

            public DimensionTextAttributes() { Font = new FontAttributes(); Frame = FrameTypes.None; }
        }

        public DrawingColors Color { get; set; }
        public DimensionFormatAttributes Format { get; set; }
        public DimensionTextAttributes Text { get; set; }

        public DimensionSetBaseAttributes()
        {
            Color = DrawingColors.Black;
            Format = new DimensionFormatAttributes();
            Text = new DimensionTextAttributes();
        }
    }
}
