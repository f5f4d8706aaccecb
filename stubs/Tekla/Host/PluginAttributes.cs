// Stand-in for the host CAD program: the attribute values a plugin dialog hands to its plugin.
namespace Tekla.Structures.Host
{
    using System.Collections.Generic;

    /// <summary>
    /// What a dialog's Apply/Modify stores by attribute name, and what the runner binds into a plugin's data class
    /// (fields marked [StructuresField("name")]). Values are kept as invariant-culture text.
    /// </summary>
    public static class PluginAttributes
    {
        public static readonly Dictionary<string, string> Values = new Dictionary<string, string>();
    }
}
