/*
 * Holds settings shared across the program: numeric tolerances, rounding digit counts, export file
 * and folder names, attribute names and localized texts. The texts are read from ResourceStrings
 * by number when the class is first initialized: the two arrays through their field initializers,
 * which run before the static constructor body, and the two single strings and the index inside
 * that body.
 */
using Tsm = Tekla.Structures.Model;
using Tsd = Tekla.Structures.Datatype;

namespace RalreDexs_to_profiles_ML052
{
	public class Constants
	{
		/// <summary>
		/// Filled once by the static constructor. The field is not readonly, so any code may
		/// replace it later.
		/// </summary>
		public static string m_profiled;
		public static string m_notProfiled;
		/// <summary>
		/// Shared mutable state that is set to zero on initialization.
		/// </summary>
		public static int actualNameIndex;

		/// <summary>
		/// With no explicit values, the members get the underlying ints 0, 1 and 2 in the order
		/// listed.
		/// </summary>
		public enum ResetCodingEnum
		{
			NO,
			YES_ALL,
			YES_ONLY_CHANGED
		}

		public const double tollerance = 1.0;
		public const int roundConstant = 4;
		public const int roundAngleConstant = 2;
		public const double pointTollerance = 0.25; //equals are if delta (abs) < pointTollerance 
		public const double distanceTollerance = 1.5;
		public const double lineAngleTollerance = 2.5; //to check if it's a line or curve

		public const double minPolygonPointDistance = 3.0; //Min distance for 2 consecutive vertical points of a polygon profile
		public const double minLineDistance = 5.0; //Min distance for 2 parallel lines of a polygon (to consider them one and the same)

		public const string filterDefault = "standard";
		public const string fileDialogTitle = "albl_Select_a_file";

		public const string sAppName = "CS Codes to profiled parts";
		public const string exportTimberFileName = "RalreDexs_to_profiles_ML052_Timber.xml";
		public const string exportSteelFileName = "RalreDexs_to_profiles_ML052_Steel.xml";
		public const string exportConcreteFileName = "RalreDexs_to_profiles_ML052_Concrete.xml";
		public const string exportFolderName = "RalreDexs_to_profiles_ML052";
		public const string exportTmpName = "RalreDexs_to_profiles_ML052_Temp.xml";

		public const string idleString = "albl_Idle";
		public const string processString = "albl_Process";

		public const char separ = '*';

		public const string udaPrefix = "CODE_PREFIX";
		public const string udaCode = "CODE_DIMENSIONS";
		public const string materialUDAName = "MATERIAL_TYPE";

		/// <summary>
		/// Const fields are copied into the code that reads them, so reading only a const never
		/// triggers this constructor.
		/// </summary>
		static Constants()
		{
			m_profiled = ResourceStrings.GetResourceString(24145);
			m_notProfiled = ResourceStrings.GetResourceString(24103);

			actualNameIndex = 0;
		}

		/// <summary>
		/// Holds 26 localized names in exactly this order, so code that picks an entry by position
		/// depends on the order. The array elements can be changed at run time.
		/// </summary>
		public static string[] ProfilesNames = new string[] { ResourceStrings.GetResourceString(24113), ResourceStrings.GetResourceString(24115), ResourceStrings.GetResourceString(24125), ResourceStrings.GetResourceString(24127), ResourceStrings.GetResourceString(24121), ResourceStrings.GetResourceString(24123), ResourceStrings.GetResourceString(24069), ResourceStrings.GetResourceString(24071), ResourceStrings.GetResourceString(24065), ResourceStrings.GetResourceString(24067), ResourceStrings.GetResourceString(24077), ResourceStrings.GetResourceString(24079), ResourceStrings.GetResourceString(24073), ResourceStrings.GetResourceString(24075), ResourceStrings.GetResourceString(24085), ResourceStrings.GetResourceString(24087), ResourceStrings.GetResourceString(24081), ResourceStrings.GetResourceString(24083), ResourceStrings.GetResourceString(24093), ResourceStrings.GetResourceString(24095), ResourceStrings.GetResourceString(24089), ResourceStrings.GetResourceString(24091), ResourceStrings.GetResourceString(24293), ResourceStrings.GetResourceString(21787), ResourceStrings.GetResourceString(22762), ResourceStrings.GetResourceString(22772) };

		public const double angleTolerance = 1.5;
		public const double anglePerpTolerance = 0.1;

		/// <summary>
		/// Holds three localized entries, kept in this order.
		/// </summary>
		public static string[] SelectedMaterialList = new string[] { ResourceStrings.GetResourceString(24295), ResourceStrings.GetResourceString(24302), ResourceStrings.GetResourceString(24308) };

		/// <summary>
		/// Scale factor of 100000, for example 2.5 * 1e5 = 250000.
		/// </summary>
		public const double DoubleToLong = 1e5;

		public const double maxProgressValue = 1000;
	}
}
