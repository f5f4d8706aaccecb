namespace ZendaTix
{
	/// <summary>
	/// Constants classes: the installation's identity and payload names (written for this build; the piece holding
	/// them was missing).
	/// </summary>
	public static partial class clsConstants
	{
		/// <summary>
		/// Name of the Programs and Features key and of the installer folder %windir%\Installer\&lt;installGUID&gt;.
		/// Written in lower case: the installer compares its paths in lower case.
		/// </summary>
		public const string installGUID = "{4b1e7c52-9d3a-4e8f-a6c1-2f5d8e0b7a93}";

		/// <summary>
		/// Language of this installation; the embedded manual is Installation_nld.pdf.
		/// </summary>
		public const clsEnums.ELanguage installLanguage = clsEnums.ELanguage.nld;

		/// <summary>
		/// The optional country environments archive, merged into environments.zip's tree.
		/// </summary>
		public const string fileNameCountryEnvironmentsZip = @"environments_nld.zip";

		/// <summary>
		/// Base64 of the model ribbon file seeded when the user has none yet (its Format is stamped with the version).
		/// </summary>
		public const string DefaultToolbarModel = "PD94bWwgdmVyc2lvbj0iMS4wIiBlbmNvZGluZz0idXRmLTgiPz4KPFJpYmJvbiBGb3JtYXQ9IiI+CiAgPFRhYiBIZWFkZXI9ImFsYmxfU3RlZWwiIC8+CiAgPFRhYiBIZWFkZXI9ImFsYmxfQ29uY3JldGUiIC8+CjwvUmliYm9uPgo=";

		/// <summary>
		/// Base64 of the drawing ribbon file seeded when the user has none yet.
		/// </summary>
		public const string DefaultToolbarDrawing = "PD94bWwgdmVyc2lvbj0iMS4wIiBlbmNvZGluZz0idXRmLTgiPz4KPFJpYmJvbiBGb3JtYXQ9IiI+CiAgPFRhYiBIZWFkZXI9ImFsYmxfRHJhd2luZyIgLz4KICA8VGFiIEhlYWRlcj0iYWxibF9Bbm5vdGF0ZSIgLz4KPC9SaWJib24+Cg==";
	}
}
