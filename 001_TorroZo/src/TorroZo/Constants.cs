using System;
using System.Collections.Generic;
using System.Linq;

namespace TorroZo
{
  public class PointDistanceSorter : IComparer<Tekla.Structures.Geometry3d.Point>
  {
    private Tekla.Structures.Geometry3d.Point origin;

    public PointDistanceSorter(Tekla.Structures.Geometry3d.Point origin)
    {
      this.origin = origin;
    }

    /// <summary>
    /// Orders points by straight-line distance from the origin. Equal distances compare as 0, so
    /// List.Sort may leave them in any order.
    /// </summary>
    public int Compare(Tekla.Structures.Geometry3d.Point point1, Tekla.Structures.Geometry3d.Point point2)
    {
      double dist1 = Tekla.Structures.Geometry3d.Distance.PointToPoint(origin, point1);
      double dist2 = Tekla.Structures.Geometry3d.Distance.PointToPoint(origin, point2);

      return dist1.CompareTo(dist2);
    }
  }

  public static class Constants
  {
    /// <summary>
    /// The number of decimals RoundValue uses for lengths and positions, so 0.1 is the resolution
    /// for equality.
    /// </summary>
    public const int roundPlaces = 1;
    public const double radians90 = 1.5707963267948966;

    /// <summary>
    /// type of processing data
    /// </summary>
    public enum ProcessType
    {
      Nail = 0,     //point
      Screw,        //point
      Drill,        //polyline
      NotUsed,
      // from here machining routines
      MillAndCircular,  // 4
      SlotHole,         // 5
      FreeContourMillShape // 6
    }

    public enum ContentType
    {
      Remark,
      CoordX,
      CoordY,
      Diameter,
      Type,
      Remark2,
      Remark3
    }

    public struct ContentStruct
    {
      public ContentType contentType;
      public int precision;
    }

    /// <summary>
    /// INFO should be used for information that you would like to log
    /// WARNING should be used for a minor problem such as if the user has entered invalid data in a text field.
    /// ERROR should be used for an error that normall means the tool has to stop and return to normal Tekla Structures operation
    /// </summary>
    public enum eventTypes
    {
      INFO = 0,
      ERROR,
      WARNING
    }

    /// <summary>
    /// Input data type of Excel file row
    /// </summary>
    public enum StanchionDataType
    {
      Type         = 0,
      Type_Length  = 1,
      Type_PartNum = 2,
      Type_Length_PartNum = 3,
    }

    /// <summary>
    /// Stanchion Types
    /// </summary>
    public enum StanchionType
    {
      A,
      B,
      C,
      D,
      Undefined
    }

    internal static double RoundValue(double dVal, int places = Constants.roundPlaces)
    {
      return Math.Round(dVal, places);
    }

    public static string fileDialogTitle = "Export Data To Excel File";
    public static string defaultExportFileName = "Framing_Machine_Position_Data";
    public static string defaultClass = "72";

    public static string defaultFolderName = "GT-Framing-Machine-Export";
    public static string firstColName = "Assembly Number";
    public static string secondColName = "Count";
    public static string thirdColName = "Info";
    public static string stanchTypeName = "Stanchion Type";
    public static string stanchPosName = "Stanchion Position";
    public static string defaultMillExportFileName = "Framing_Machine_Position_Data_Mill";
    public static string innerSuffix = "-IL";
    public static string outerSuffix = "-OL";

    public const string idleString = "albl_Idle";
    public const string processString = "albl_Process";

    public const int pointsCircleCount = 18;

    // UDA Tags
    public const string udaNailLine = "NAIL_LINE_NAME";
    public const string udaIdPlateSides = "ID_PLATE_SIDES";
    public const string udaIdPlateFaces = "ID_PLATE_FACES";
    public const string udaPithPlateSides = "PITCH_PLATE_SIDES";
    public const string udaPithPlateFaces = "PITCH_PLATE_FACES";

    // Columns
    public static string columnA = ",";
    public static string columnB = ";";
    public static string columnC = "Freehole";
    public static string columnD = "_UN_500x500_Hole";
    public static string columnE = "Hole";
    public static string columnF = ",";
    public static string columnG = ",";

    public static string innerStr = "LH-NC3S";
    public static string outerStr = "RH-NC3S";

    /// <summary>
    /// Array order differs from the names: index 2 holds columnG, not columnC.
    /// </summary>
    public static string[] cellContent = new string[7] { columnA, columnB, columnG, columnD, columnE, columnF,
                                                           columnG};
  }
}
