// Stand-in for the host CAD program's API: the host's own translations for dialogs.
namespace Tekla.Structures.Dialog.UIControls
{
    public static class LocalizeForm
    {
        private static readonly Localization localization = new Localization();

        public static Localization Localization { get { return localization; } }
    }
}
