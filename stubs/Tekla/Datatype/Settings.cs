// Stand-in for the host CAD program's API: the host's settings by name (its advanced options).
namespace Tekla.Structures.Datatype
{
    public static class Settings
    {
        /// <summary>The advanced option's text, or null when it is not set.</summary>
        public static object GetValue(string name)
        {
            string value = null;
            return TeklaStructuresSettings.GetAdvancedOption(name, ref value) ? value : null;
        }
    }
}
