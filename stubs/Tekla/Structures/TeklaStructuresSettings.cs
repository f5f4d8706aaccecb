// Stand-in for the host CAD program's API: the host's advanced options, read from `Advanced name=XS_... value=...` lines.
namespace Tekla.Structures
{
    using System.Globalization;
    using System.Linq;
    using Tekla.Structures.Host;

    public static class TeklaStructuresSettings
    {
        static string Find(string name)
        {
            var r = ModelFile.Current.Records.LastOrDefault(x => x.Type == "Advanced" && x["name"] == name);
            return r == null ? null : r.Get("value", "");
        }

        public static bool GetAdvancedOption(string name, ref string value)
        {
            var v = Find(name);
            if (v == null) return false;
            value = v; return true;
        }

        public static bool GetAdvancedOption(string name, ref bool value)
        {
            var v = Find(name);
            if (v == null) return false;
            var s = v.Trim().ToUpperInvariant();
            value = s == "TRUE" || s == "1" || s == "YES"; return true;
        }

        public static bool GetAdvancedOption(string name, ref int value)
        {
            int i;
            if (!int.TryParse(Find(name), NumberStyles.Integer, CultureInfo.InvariantCulture, out i)) return false;
            value = i; return true;
        }

        public static bool GetAdvancedOption(string name, ref double value)
        {
            double d;
            if (!double.TryParse(Find(name), NumberStyles.Float, CultureInfo.InvariantCulture, out d)) return false;
            value = d; return true;
        }
    }
}
