using System.Reflection;

namespace pelnovel
{
    /// <summary>Values the parts share: the unset markers of plugin data, the comparison tolerance and angle units.</summary>
    public static class Constants
    {
        /// <summary>An unset number in plugin data (the host leaves unset fields at int.MinValue).</summary>
        public const double DEF = int.MinValue;
        /// <summary>An unset text in plugin data.</summary>
        public const string DEF_STR = "";
        /// <summary>The tolerance of Compare.</summary>
        public const double CS_EPSILON = 0.0001;
        public const double PI = System.Math.PI;
        public const double DEG_TO_RAD = System.Math.PI / 180.0;
        public const double RAD_TO_DEG = 180.0 / System.Math.PI;

        /// <summary>The number cultures Misc.SetCultureInfo sets.</summary>
        public enum Culture { USA, SWE }

        /// <summary>How Connection.ConnectPartToPart joins two parts (the numbers are the dialogs' list indexes).</summary>
        public enum ConnectionType { CREATE_NO_CONNECTION = 0, CAST_UNIT = 1, WELD = 2, SUBASSEMBLY = 3 }

        /// <summary>Where a wall component's input points lie across the wall's thickness (021: the plugin data's position, 0-2).</summary>
        public enum Position { FRONT, MIDDLE, BEHIND }

        /// <summary>Which bottom corner of the wall is the component's origin (021: the plugin data's posOrigin, 0-2).</summary>
        public enum OriginPosition { START, END, GLOBAL }

        /// <summary>The kind of a wall opening as the wall component reads it (OPENING_TYPEn; 0 marks an unused slot).</summary>
        public enum OpeningType { WINDOW = 1, DOOR = 2 }

        /// <summary>The calling program's name (its localization and help files are named after it).</summary>
        public static string GetAssemblyName()
        {
            return Assembly.GetCallingAssembly().GetName().Name;
        }

        /// <summary>The calling program's help entry: its name.</summary>
        public static string GetKeyValue()
        {
            return Assembly.GetCallingAssembly().GetName().Name;
        }

        /// <summary>The calling program's help entry: its name.</summary>
        public static string getMemoEntry()
        {
            return Assembly.GetCallingAssembly().GetName().Name;
        }

        /// <summary>The version of the calling program, as shown on its dialogs.</summary>
        public static string GetProtectedVersion()
        {
            return Assembly.GetCallingAssembly().GetName().Version.ToString();
        }
    }
}
