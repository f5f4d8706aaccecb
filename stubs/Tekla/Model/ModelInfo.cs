// Stand-in for the host CAD program's API: the open model's name and folder.
namespace Tekla.Structures.Model
{
    using System;
    using System.IO;
    using System.Linq;
    using Tekla.Structures.Host;

    /// <summary>From a `ModelInfo name=... path=...` line, else the model file's own name and folder.</summary>
    public class ModelInfo
    {
        public string ModelName { get; set; }
        public string ModelPath { get; set; }

        internal ModelInfo(ModelFile file)
        {
            var r = file.Records.FirstOrDefault(x => x.Type == "ModelInfo");
            string dir = file.Path == null ? Environment.CurrentDirectory : Path.GetDirectoryName(file.Path);
            ModelName = r != null && r.Has("name") ? r["name"] : file.Path == null ? "" : Path.GetFileNameWithoutExtension(file.Path);
            ModelPath = r != null && r.Has("path") ? r["path"] : dir;
        }
    }
}
