using System.Collections.Generic;
using Tekla.Structures.Model;

namespace CS_GARVEFEN_Export_GALSANEX
{
    /// <summary>
    /// Written for this build: the exporter's dialog is not in the repository. Only the static settings the pieces
    /// read are here (the window that would fill them is not); a caller sets them before collecting and exporting.
    /// </summary>
    static class MainDialog
    {
        /// <summary>The model the plane-solid sections are taken in.</summary>
        public static Model model;

        /// <summary>The export's event log.</summary>
        public static ExportLog logFile = new ExportLog();

        /// <summary>Where the plates' NC files are looked up first, and their extension (with the dot).</summary>
        public static string plateFolder;
        public static string plateExtension;

        /// <summary>Where the profiles' NC files are looked up first, and their extension (with the dot).</summary>
        public static string profileFolder;
        public static string profileExtension;

        /// <summary>Every NC folder, searched last with the extension of the part's kind.</summary>
        public static List<string> allNCFolders = new List<string>();

        /// <summary>A polygon's extent in the current plane.</summary>
        public class PolygonProperties
        {
            public double minX;
            public double minY;
            public double maxX;
            public double maxY;
        }
    }

    /// <summary>Written for this build: the export's events, kept in order (type and text).</summary>
    class ExportLog
    {
        public readonly List<KeyValuePair<Constants.eventTypes, string>> events = new List<KeyValuePair<Constants.eventTypes, string>>();

        public void AddEvent(Constants.eventTypes type, string text)
        {
            events.Add(new KeyValuePair<Constants.eventTypes, string>(type, text));
        }
    }
}
