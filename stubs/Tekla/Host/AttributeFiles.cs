// Stand-in for the host CAD program: saved attribute sets (a dialog's Save/Save as, FormBase.SaveValues).
namespace Tekla.Structures.Host
{
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;

    /// <summary>
    /// One saved set of attribute values: the file attributes/NAME.EXTENSION beside the model file (the current
    /// folder when no model file is open), one `attr=value` a line. The extension is the plugin's name for a plugin
    /// dialog (so Component.LoadAttributesFromFile(NAME) of that plugin finds it), else the form's type name.
    /// </summary>
    public static class AttributeFiles
    {
        public static string PathOf(string name, string extension)
        {
            string model = ModelFile.Current.Path;
            string folder = model == null ? Directory.GetCurrentDirectory() : Path.GetDirectoryName(model);
            return Path.Combine(folder, "attributes", name + "." + extension);
        }

        public static void Save(string name, string extension, IDictionary<string, string> values)
        {
            string file = PathOf(name, extension);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllLines(file, values.Select(kv => kv.Key + "=" + kv.Value));
        }

        /// <summary>The saved values, or null when there is no such set.</summary>
        public static Dictionary<string, string> Load(string name, string extension)
        {
            string file = PathOf(name, extension);
            if (!File.Exists(file)) return null;
            var values = new Dictionary<string, string>();
            foreach (var line in File.ReadAllLines(file))
            {
                int eq = line.IndexOf('=');
                if (eq > 0) values[line.Substring(0, eq)] = line.Substring(eq + 1);
            }
            return values;
        }
    }
}
