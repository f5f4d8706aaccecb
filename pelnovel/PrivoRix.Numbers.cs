namespace pelnovel
{
    public partial class PrivoRix
    {
        /// <summary>The language file a dialog localizes from; empty is the default file, as `new PrivoRix()` reads.</summary>
        public static string languageFile = "";

        /// <summary>The help key a dialog hands to UIHelp.</summary>
        public static string helpFile = "";

        /// <summary>Texts keyed by number are looked up under the number's text.</summary>
        public string GetText(int text)
        {
            return GetText(text.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }

        /// <summary>Where the localization files stand.</summary>
        public static class LocalePath
        {
            /// <summary>The folder of the plugin assembly that holds pelnovel.</summary>
            public static string PluginFolder
            {
                get { return System.IO.Path.GetDirectoryName(typeof(PrivoRix).Assembly.Location); }
            }
        }
    }
}
