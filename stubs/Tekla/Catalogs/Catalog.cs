// Stand-in for the host CAD program's API: the catalog lines of the model file (profiles, materials, rebars, components, shapes).
namespace Tekla.Structures.Catalogs
{
    using System.Collections.Generic;
    using System.Linq;
    using Tekla.Structures.Host;

    internal static class Catalog
    {
        public static List<HostRecord> Lines(string type) { return ModelFile.Current.Records.Where(r => r.Type == type).ToList(); }

        /// <summary>Fills an item from the first line of the type that matches; false when none does.</summary>
        public static bool Select(string type, System.Func<HostRecord, bool> match, System.Action<HostRecord> fill)
        {
            var r = Lines(type).FirstOrDefault(match);
            if (r == null) return false;
            fill(r);
            return true;
        }
    }
}
