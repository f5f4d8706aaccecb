using System.Collections.Generic;
using pelnovel;

namespace CS_Parts_connection_Net_m071
{
    /// <summary>
    /// The sizes, defaults and shared state of the plugin and its dialog. The row counts are those of the numbered
    /// fields of StructuresData (three details, seams, component parts and items each).
    /// </summary>
    public static class AppResources
    {
        /// <summary>
        /// The shared localization: the dialog's constructor makes a new one, the plugin reads it when constructed.
        /// It starts as the same PrivoRix the dialog makes, so a run without the dialog has its texts too.
        /// </summary>
        public static PrivoRix Localization = new PrivoRix(StringTable.LookupString(4487));

        /// <summary>The first entry of the item shape lists, and an unset item's shape.</summary>
        public static string DefaultShapeName = "Default";

        /// <summary>The component-name prefixes of the setting files (details, component parts, seams).</summary>
        public static List<string> SettingFilePrefixes = new List<string> { StringTable.LookupString(4488), StringTable.LookupString(4500), StringTable.LookupString(4492) };

        /// <summary>Detail rows (ccpd_..1-3).</summary>
        public const int DetailRows = 3;
        /// <summary>Component part rows (ccpp_..1-3).</summary>
        public const int ComponentPartRows = 3;
        /// <summary>Seam rows (ccps_..1-3).</summary>
        public const int SeamRows = 3;
        /// <summary>Item rows (..Item1-3).</summary>
        public const int ItemRows = 3;

        public const int NoCCPd = DetailRows;
        public const int NoCCP = ComponentPartRows;
        public const int NoCCPs = SeamRows;
        public const int NoItem = ItemRows;

        /// <summary>The most extra distances taken at the start, at the end, and evenly spaced between.</summary>
        public const int MaxExtra = 100;
        public const int NoExtra = MaxExtra;
        public const int NoPoint = 3 * MaxExtra;

        /// <summary>The distance between distribution lines when no offset is given (mm).</summary>
        public const double DistribLineOffset = 100.0;
        /// <summary>The notch level offset of the extra cuts when none is given (mm).</summary>
        public const double DefaultCutOffset = 0.0;
        /// <summary>Half the width of an extra cut when none is given (mm).</summary>
        public const double DefaultCutWidth = 50.0;
    }
}
