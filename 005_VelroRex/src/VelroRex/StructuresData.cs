/*
 * Declares the plugin attributes that Tekla Structures binds to the user interface and stores with
 * the plugin, one public field per attribute key. The VelroRexPlugin constructor receives an
 * instance, and PluginContext copies its fields into its own instance before clamping them. The
 * string in each StructuresField attribute is the stored key and need not match the field name, so
 * a field can be renamed freely but changing a key changes which stored value it reads. Fields
 * without initializers start at 0, or null for weldingText; the rest start at the same values
 * NormalizeSettings falls back to.
 */
using Tekla.Structures.Plugins;

namespace VelroRex
{
  public class StructuresData
  {
    [StructuresField("OffsetAbove")]
    public double OffsetAbove;
    [StructuresField("OffsetBeneath")]
    public double OffsetBeneath;
    [StructuresField("OffsetZ")]
    public double OffsetZ;
    [StructuresField("Zone")]
    public int Zone;
    [StructuresField("BoxModel")]
    public int BoxModel;
    [StructuresField("MillTolerance")]
    public double MillTolerance;
    [StructuresField("MillAboveTolerance")]
    public double MillAboveTolerance;
    /// <summary>
    /// Key is shortened here and for BeamMaterialsToExclude; CPNames2Excl and CPMats2Excl use a
    /// different capitalization from their keys.
    /// </summary>
    [StructuresField("MillBeneathTol")]
    public double MillBeneathTolerance;
    [StructuresField("WeldingSizeAbove")]
    public double weldingSizeAbove;
    [StructuresField("WeldingSizeBelow")]
    public double weldingSizeBelow;
    [StructuresField("WeldingTypeAbove")]
    public int weldingTypeAbove;
    [StructuresField("WeldingTypeBelow")]
    public int weldingTypeBelow;
    [StructuresField("WeldingAngleAbove")]
    public double weldingAngleAbove;
    [StructuresField("WeldingAngleBelow")]
    public double weldingAngleBelow;
    [StructuresField("WeldingContourAbove")]
    public int weldingContourAbove;
    [StructuresField("WeldingContourBelow")]
    public int weldingContourBelow;
    [StructuresField("WeldingFinishAbove")]
    public int weldingFinishAbove;
    [StructuresField("WeldingFinishBelow")]
    public int weldingFinishBelow;
    [StructuresField("WeldingLengthAbove")]
    public double weldingLengthAbove;
    [StructuresField("WeldingLengthBelow")]
    public double weldingLengthBelow;
    [StructuresField("WeldingPitchAbove")]
    public double weldingPitchAbove;
    [StructuresField("WeldingPitchBelow")]
    public double weldingPitchBelow;
    [StructuresField("WeldingEdge")]
    public int weldingEdge;
    [StructuresField("WeldingShop")]
    public int weldingShop;
    [StructuresField("WeldingRFT")]
    public double weldingRFT;
    [StructuresField("WeldingStitch")]
    public int weldingStitch;
    [StructuresField("WeldingText")]
    public string weldingText;
    [StructuresField("WeldingEfThroat")]
    public double weldingEfThroat;
    [StructuresField("WeldingRootOpening")]
    public double weldingRootOpening;
    [StructuresField("WeldingConnect")]
    public int weldingConnect;
    /// <summary>
    /// A value below -100000 is reset to this 300 by NormalizeSettings.
    /// </summary>
    [StructuresField("BoxPosition")]
    public double BoxPosition = 300.0;
    [StructuresField("TubeAbove")]
    public int TubeAbove = 1;
    [StructuresField("TubeBeneath")]
    public int TubeBeneath = 1;
    [StructuresField("BoxDiameter")]
    public double BoxDiameter = 60.0;
    [StructuresField("BoxHeight")]
    public double BoxHeight = 60.0;
    [StructuresField("BoxWidth")]
    public double BoxWidth = 60.0;
    [StructuresField("BoxThickness")]
    public double BoxThickness = 2.0;
    [StructuresField("BoxDepth")]
    public double BoxDepth = 40.0;
    [StructuresField("TubeDiameter")]
    public double TubeDiameter = 12.0;
    [StructuresField("CpNames2Excl")]
    public string CPNames2Excl = "";
    [StructuresField("CpMats2Excl")]
    public string CPMats2Excl = string.Empty;
    [StructuresField("BeamNamesToExclude")]
    public string BeamNamesToExclude = string.Empty;
    [StructuresField("BeamMatToExcl")]
    public string BeamMaterialsToExclude = string.Empty;
    [StructuresField("MillBox")]
    public int MillBox = 1;
    [StructuresField("MillAbove")]
    public int MillAbove = 1;
    [StructuresField("MillBeneath")]
    public int MillBeneath = 1;
    /// <summary>
    /// Initialized to 1, while NormalizeSettings resets out-of-range types to 0, so a fresh
    /// instance and a clamped one can differ here.
    /// </summary>
    [StructuresField("MillAboveType")]
    public int MillAboveType = 1;
    [StructuresField("MillBeneathType")]
    public int MillBeneathType = 1;
    [StructuresField("TubeName")]
    public string TubeName = string.Empty;
    [StructuresField("TubeMaterial")]
    public string TubeMaterial = string.Empty;
    [StructuresField("BoxName")]
    public string BoxName = string.Empty;
    [StructuresField("BoxMaterial")]
    public string BoxMaterial = string.Empty;
    [StructuresField("MillBoxName")]
    public string MillBoxName = string.Empty;
    [StructuresField("MillAboveName")]
    public string MillAboveName = string.Empty;
    [StructuresField("MillBeneathName")]
    public string MillBeneathName = string.Empty;

    /// <summary>
    /// Empty, so a fresh instance carries only the field initializers above.
    /// </summary>
    public StructuresData()
    {
    }
  }
}
