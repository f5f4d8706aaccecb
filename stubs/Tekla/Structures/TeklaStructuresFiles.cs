// Stand-in for the host CAD program's API: finds attribute/settings files in the model folder and the environment folders.
namespace Tekla.Structures
{
    using System.Collections.Generic;
    using System.IO;

    public class TeklaStructuresFiles
    {
        readonly string modelPath;

        public TeklaStructuresFiles(string modelPath) { this.modelPath = modelPath; }

        /// <summary>The folders searched in order: the model's attributes folder, the model folder, then XS_PROJECT, XS_FIRM, XS_SYSTEM.</summary>
        internal List<string> SearchFolders
        {
            get
            {
                var list = new List<string>();
                if (!string.IsNullOrEmpty(modelPath)) { list.Add(Path.Combine(modelPath, "attributes")); list.Add(modelPath); }
                foreach (var option in new[] { "XS_PROJECT", "XS_FIRM", "XS_SYSTEM" })
                {
                    string v = null;
                    if (TeklaStructuresSettings.GetAdvancedOption(option, ref v))
                        foreach (var d in v.Split(';')) if (d.Trim().Length > 0) list.Add(d.Trim());
                }
                return list;
            }
        }

        /// <summary>The first file of that name in the search folders, or null.</summary>
        public FileInfo GetAttributeFile(string fileName)
        {
            foreach (var d in SearchFolders)
            {
                var p = Path.Combine(d, fileName);
                if (File.Exists(p)) return new FileInfo(p);
            }
            return null;
        }
    }
}
