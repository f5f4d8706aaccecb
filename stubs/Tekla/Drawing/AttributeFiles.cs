// Stand-in for the host CAD program's API: finds the saved attribute files of the model (attributes folder or model folder).
namespace Tekla.Structures.Drawing
{
    using System.IO;
    using System.Linq;
    using Tekla.Structures.Host;

    internal static class AttributeFiles
    {
        /// <summary>True when a file `name.*` (or `name`) stands in the model's attributes folder or the model folder.</summary>
        public static bool Exists(string name)
        {
            var path = ModelFile.Current.Path;
            if (string.IsNullOrEmpty(name) || path == null) return false;
            var dir = Path.GetDirectoryName(path);
            foreach (var d in new[] { Path.Combine(dir, "attributes"), dir })
                if (Directory.Exists(d) && Directory.GetFiles(d).Any(f => Path.GetFileName(f) == name || Path.GetFileNameWithoutExtension(f) == name)) return true;
            return false;
        }
    }
}
