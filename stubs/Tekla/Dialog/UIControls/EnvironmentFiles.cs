// Stand-in for the host CAD program's API: the folders where property and attribute files are looked for.
namespace Tekla.Structures.Dialog.UIControls
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using Tekla.Structures.Host;

    public static class EnvironmentFiles
    {
        /// <summary>The existing folders of the search order: model attributes, model, XS_PROJECT, XS_FIRM, XS_SYSTEM.</summary>
        public static List<string> GetStandardPropertyFileDirectories()
        {
            string model = ModelFile.Current.Path;
            var files = new TeklaStructuresFiles(model == null ? null : Path.GetDirectoryName(model));
            return files.SearchFolders.Where(Directory.Exists).Distinct().ToList();
        }

        public static List<string> PropertyFileDirectories { get { return GetStandardPropertyFileDirectories(); } }

        /// <summary>The names (without the ending) of the files NAME.ENDING found in the folders, each once, sorted.</summary>
        public static List<string> GetMultiDirectoryFileList(List<string> directories, string ending)
        {
            string suffix = "." + ending.TrimStart('.');
            var names = new SortedSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (var dir in directories)
            {
                if (!Directory.Exists(dir)) continue;
                foreach (var file in Directory.GetFiles(dir))
                {
                    string name = Path.GetFileName(file);
                    if (name.Length > suffix.Length && name.EndsWith(suffix, StringComparison.OrdinalIgnoreCase))
                        names.Add(name.Substring(0, name.Length - suffix.Length));
                }
            }
            return names.ToList();
        }
    }
}
