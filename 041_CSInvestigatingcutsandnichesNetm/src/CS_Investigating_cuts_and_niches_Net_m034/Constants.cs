using Tekla.Structures.Geometry3d;

namespace CS_Investigating_cuts_and_niches_Net_m034
{
  /// <summary>
  /// Written for this build from the callers (PartHandler, ScanedPolygon). The lengths, the scan offset and the
  /// marker attribute are chosen here: no source gives them.
  /// </summary>
  public static class Constants
  {
    // Unit points on the axes of the current system; the scan registers copies of them.
    public static readonly Point defaultXPoint = new Point(1, 0, 0);
    public static readonly Point defaultYPoint = new Point(0, 1, 0);
    public static readonly Point defaultZPoint = new Point(0, 0, 1);

    // Length of a chamfer part (and of a notch part's default) when ChamferLength is empty or not positive.
    public const double notchLength = 100.0;
    // Length of a narrowing part when NarLength is empty or not positive.
    public const double narrowingLength = 100.0;

    // Distance of the first and last scan lines from the edges of a scanned polygon.
    public const double polygonScanOffset = 10.0;

    // Marker written on every part the plugin makes.
    public const string internalUDAName = "CS_CUTS_AND_NICHES_PART";
    public const int internalUDAValue = 1;

    // The kinds of part the plugin makes; a UDAkPart value of 0 means all of them, 1..3 one of them (CHAMFER..NOTCH).
    public enum partTypes { CHAMFER, NARROWING, NOTCH }
  }
}
