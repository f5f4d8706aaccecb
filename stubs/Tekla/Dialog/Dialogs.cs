// Stand-in for the host CAD program's API: host-wide dialog settings.
namespace Tekla.Structures.Dialog
{
    public static class Dialogs
    {
        /// <summary>The settings last given.</summary>
        public static string Settings { get; private set; }

        public static void SetSettings(string settings) { Settings = settings; }
    }
}
