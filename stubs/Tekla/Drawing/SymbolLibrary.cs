// Stand-in for the host CAD program's API: the symbol files (*.sym) the model can use.
namespace Tekla.Structures.Drawing
{
    using System.IO;
    using System.Linq;
    using Tekla.Structures.Host;

    public static class SymbolLibrary
    {
        /// <summary>The names (without extension) of the symbol files in the model folder and its `symbols` folder; sorted when asked.</summary>
        public static StringList GetSymbolLibraries(bool sorted)
        {
            var list = new StringList();
            var path = ModelFile.Current.Path;
            if (path == null) return list;
            var dir = Path.GetDirectoryName(path);
            foreach (var d in new[] { dir, Path.Combine(dir, "symbols") })
                if (Directory.Exists(d))
                    foreach (var f in Directory.GetFiles(d, "*.sym"))
                    {
                        var name = Path.GetFileNameWithoutExtension(f);
                        if (!list.Contains(name)) list.Add(name);
                    }
            if (sorted) list.Sort();
            return list;
        }
    }
}
