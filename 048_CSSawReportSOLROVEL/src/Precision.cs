namespace CS_Saw_Report_SOLROVEL {
    using System;
    using System.Globalization;

    /// <summary>Rounds report values for their kind: lengths to whole millimetres, angles to one decimal (a trailing zero dropped).</summary>
    public static class Precision {
        public static string GetRoundedValueString(double value, PrecisionTypes type) {
            int decimals = type == PrecisionTypes.Angle ? 1 : 0;
            return Math.Round(value, decimals, MidpointRounding.AwayFromZero).ToString("0.#", CultureInfo.InvariantCulture);
        }
    }
}
