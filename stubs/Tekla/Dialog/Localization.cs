// Stand-in for the host CAD program's API: the host's translation table (none is installed here).
namespace Tekla.Structures.Dialog
{
    /// <summary>The host has no translation files here, so a text is its own translation.</summary>
    public class Localization
    {
        public string GetText(string text) { return text; }
    }
}
