/*
 * Shared fixed names: a process name, an INI file with its section and keys, relative file and
 * folder paths, and registry key paths.
 */
namespace ZendaTix
{
	/// <summary>
	/// Constants classes.
	/// </summary>
	public static partial class clsConstants
	{
		/// <summary>
		/// Cosntant to compute real progress value.
		/// </summary>
		public const int PROGRESS_CONST = 10000;

		public const string processNameTS = "TeklaStructures";

		public const string tsSetupIniFile = "TS_Setup.ini";
		/// <summary>
		/// The three key names below are looked up inside this section of the TS_Setup.ini file.
		/// </summary>
		public const string tsSetupIniSection = "ENVIRONMENT";
		public const string tsSetupIniKeyRegisterVersion = "RegisterVersion";
		public const string tsSetupIniKeyVersionZipName = "VersionZipName";
		public const string tsSetupIniKeyLanguage = "Language";

		public const string fileNameAIL = @"trans\ZendaTix.ail";
		/// <summary>
		/// The {0} placeholder takes a value through string.Format, so a value such as "X" gives
		/// doc\Installation_X.pdf.
		/// </summary>
		public const string fileNameManual = @"doc\Installation_{0}.pdf";
		public const string fileNameReg = @"reg\CS_All_Toolbars_TS{0}.reg";
		public const string fileNameUnReg = @"reg\CS_Remove_Toolbars_TS{0}.reg";
		public const string fileNameEnvironmentsZip = @"environments.zip";

		public const string dirData = "data";
		public const string dirEnvironments = "environments";
		public const string dirNewFiles = "newFiles";
		public const string dirBackupData = "backupData";
		public const string dirBitmaps = "bitmaps";
		public const string dirHelp = "help";

		public const string strIdentificationCampus = "Learning";

		public const string uninstallRegKeyPath = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";
		/// <summary>
		/// The Wow6432Node path is the 32-bit registry view on 64-bit Windows, and the next
		/// constant is the native-view path of the same key.
		/// </summary>
		public const string environmenthRegKeyPathFirst = @"SOFTWARE\Wow6432Node\Tekla\Structures Environments";
		public const string environmenthRegKeyPathSecond = @"SOFTWARE\Tekla\Structures Environments";
	}
}
