// Stand-in for the host CAD program's API: the catalog lines of the model file (profiles, materials, rebars, components, shapes).
namespace Tekla.Structures.Catalogs
{
    using System.Collections.Generic;
    using System.Linq;
    using Tekla.Structures.Host;

    internal static class Catalog
    {
        public static List<HostRecord> Lines(string type) { return ModelFile.Current.Records.Where(r => r.Type == type).ToList(); }
    }
}
