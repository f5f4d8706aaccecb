/*
 * Keeps a working copy of the plugin settings, the model object picked as input and a flag saying
 * whether there is anything to build. The constructor copies each listed field of the given
 * StructuresData into a new instance and then calls NormalizeSettings, which replaces out-of-range
 * or unset values with fixed fallbacks. ResolveInput then looks up the first input definition in
 * the model and clears IsActive when it cannot. IsActive starts true and, through its private
 * setter, can only become false, so one failed resolution leaves the context inactive for its
 * lifetime.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using pelnovel;
using Tekla.Structures;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Plugins;
using VelroRex;

internal class PluginContext
{
  /// <summary>
  /// Last list handed to ResolveInput, kept as given, including null.
  /// </summary>
  private List<PluginBase.InputDefinition> input;
  /// <summary>
  /// Owning plugin; NormalizeSettings uses it only to call IsDefaultValue on the welding fields.
  /// </summary>
  private PluginBase plugin;
  /// <summary>
  /// Separate instance from the data passed to the constructor, so normalization edits this copy
  /// and leaves the caller's value-type fields unchanged.
  /// </summary>
  public StructuresData Settings;
  private string lastErrorMessage;
  private bool objectInput;
  private Tekla.Structures.Model.Model model;
  private ModelObject part;

  /// <summary>
  /// Fields are copied one by one, so a field added to StructuresData but not listed here keeps the
  /// StructuresData initializer value rather than the caller's value.
  /// </summary>
  public PluginContext(PluginBase p, StructuresData t_data)
  {
    this.IsActive = true;
    this.plugin = p;
    this.Model = new Tekla.Structures.Model.Model();
    this.Settings = new StructuresData();
    this.Settings.BoxPosition = t_data.BoxPosition;
    this.Settings.OffsetAbove = t_data.OffsetAbove;
    this.Settings.OffsetBeneath = t_data.OffsetBeneath;
    this.Settings.OffsetZ = t_data.OffsetZ;
    this.Settings.TubeAbove = t_data.TubeAbove;
    this.Settings.TubeBeneath = t_data.TubeBeneath;
    this.Settings.Zone = t_data.Zone;
    this.Settings.BoxModel = t_data.BoxModel;
    this.Settings.BoxDiameter = t_data.BoxDiameter;
    this.Settings.BoxHeight = t_data.BoxHeight;
    this.Settings.BoxWidth = t_data.BoxWidth;
    this.Settings.BoxThickness = t_data.BoxThickness;
    this.Settings.BoxDepth = t_data.BoxDepth;
    this.Settings.TubeDiameter = t_data.TubeDiameter;
    this.Settings.CPNames2Excl = t_data.CPNames2Excl;
    this.Settings.CPMats2Excl = t_data.CPMats2Excl;
    this.Settings.BeamNamesToExclude = t_data.BeamNamesToExclude;
    this.Settings.BeamMaterialsToExclude = t_data.BeamMaterialsToExclude;
    this.Settings.MillBox = t_data.MillBox;
    this.Settings.MillAbove = t_data.MillAbove;
    this.Settings.MillBeneath = t_data.MillBeneath;
    this.Settings.MillTolerance = t_data.MillTolerance;
    this.Settings.MillAboveTolerance = t_data.MillAboveTolerance;
    this.Settings.MillBeneathTolerance = t_data.MillBeneathTolerance;
    this.Settings.MillAboveType = t_data.MillAboveType;
    this.Settings.MillBeneathType = t_data.MillBeneathType;
    this.Settings.TubeName = t_data.TubeName;
    this.Settings.TubeMaterial = t_data.TubeMaterial;
    this.Settings.BoxName = t_data.BoxName;
    this.Settings.BoxMaterial = t_data.BoxMaterial;
    this.Settings.MillBoxName = t_data.MillBoxName;
    this.Settings.MillAboveName = t_data.MillAboveName;
    this.Settings.MillBeneathName = t_data.MillBeneathName;
    this.Settings.weldingSizeAbove = t_data.weldingSizeAbove;
    this.Settings.weldingSizeBelow = t_data.weldingSizeBelow;
    this.Settings.weldingTypeAbove = t_data.weldingTypeAbove;
    this.Settings.weldingTypeBelow = t_data.weldingTypeBelow;
    this.Settings.weldingAngleAbove = t_data.weldingAngleAbove;
    this.Settings.weldingAngleBelow = t_data.weldingAngleBelow;
    this.Settings.weldingContourAbove = t_data.weldingContourAbove;
    this.Settings.weldingContourBelow = t_data.weldingContourBelow;
    this.Settings.weldingFinishAbove = t_data.weldingFinishAbove;
    this.Settings.weldingFinishBelow = t_data.weldingFinishBelow;
    this.Settings.weldingLengthAbove = t_data.weldingLengthAbove;
    this.Settings.weldingLengthBelow = t_data.weldingLengthBelow;
    this.Settings.weldingPitchAbove = t_data.weldingPitchAbove;
    this.Settings.weldingPitchBelow = t_data.weldingPitchBelow;
    this.Settings.weldingEdge = t_data.weldingEdge;
    this.Settings.weldingShop = t_data.weldingShop;
    this.Settings.weldingRFT = t_data.weldingRFT;
    this.Settings.weldingStitch = t_data.weldingStitch;
    this.Settings.weldingText = t_data.weldingText;
    this.Settings.weldingEfThroat = t_data.weldingEfThroat;
    this.Settings.weldingRootOpening = t_data.weldingRootOpening;
    this.Settings.weldingConnect = t_data.weldingConnect;
    // Runs after every copy so that the settings are normalized as soon as the context exists; the
    // plugin may call it again later.
    this.NormalizeSettings();
  }

  public string StatusText
  {
    get
    {
      return this.lastErrorMessage;
    }
    private set
    {
      this.lastErrorMessage = value;
    }
  }

  public bool IsActive
  {
    get
    {
      return this.objectInput;
    }
    private set
    {
      this.objectInput = value;
    }
  }

  public Tekla.Structures.Model.Model Model
  {
    get
    {
      return this.model;
    }
    private set
    {
      this.model = value;
    }
  }

  public ModelObject SelectedObject
  {
    get
    {
      return this.part;
    }
    private set
    {
      this.part = value;
    }
  }

  /// <summary>
  /// Marks the context inactive when the list is null or empty or its first entry is null;
  /// otherwise selects the model object named by that entry's input.
  /// </summary>
  public void ResolveInput(List<PluginBase.InputDefinition> t_input)
  {
    try
    {
      this.input = t_input;
      if (this.input == null || this.input.Count == 0 || this.input[0] == null)
        this.IsActive = false;
      else
        this.SelectedObject = this.Model.SelectModelObject(t_input[0].GetInput() as Identifier);
      // Also covers the branch that skipped selection, since SelectedObject then keeps its
      // previous value, which is null on a first call.
      if (this.SelectedObject == null)
        this.IsActive = false;
    }
    catch
    {
      // Any exception from the lookup only clears IsActive; nothing is rethrown and StatusText is
      // not set.
      this.IsActive = false;
    }
  }

  /// <summary>
  /// Each check clamps one field to a fallback and leaves in-range values as they are, so calling
  /// this twice gives the same result as calling it once.
  /// </summary>
  public void NormalizeSettings()
  {
    // Runs before the range check below, so a negative model such as -3 becomes 0 and never
    // reaches that check.
    if (this.Settings.BoxModel < 0)
      this.Settings.BoxModel = 0;

    if (this.Settings.BoxPosition < -100000.0)
      this.Settings.BoxPosition = 300.0;

    // Because negatives were already raised to 0, only models above 2 zero MillAbove; 0 lies
    // inside the MillAbove range checked later, so it stays 0.
    if (this.Settings.BoxModel < 0 || this.Settings.BoxModel > 2)
    {
      this.Settings.MillAbove = 0;
    }

    // Models 0 and 1 need a diameter of at least 1, falling back to 60; for any other model only
    // negatives are cleared, so model 2 with diameter 0.5 keeps 0.5.
    if (this.Settings.BoxModel == 0 || this.Settings.BoxModel == 1)
    {
      if (this.Settings.BoxDiameter < 1.0)
        this.Settings.BoxDiameter = 60.0;
    }
    else if (this.Settings.BoxDiameter < 0.0)
    {
      this.Settings.BoxDiameter = 0.0;
    }

    // Width, height, thickness and depth below 1 fall back to 60, 60, 2 and 40, the same as the
    // StructuresData initializers.
    if (this.Settings.BoxWidth < 1.0)
      this.Settings.BoxWidth = 60.0;

    if (this.Settings.BoxHeight < 1.0)
      this.Settings.BoxHeight = 60.0;

    if (this.Settings.BoxThickness < 1.0)
      this.Settings.BoxThickness = 2.0;

    if (this.Settings.BoxDepth < 1.0)
      this.Settings.BoxDepth = 40.0;

    // Values below -100000 are treated as unset; any larger value, negative ones included, is
    // kept.
    if (this.Settings.OffsetZ < -100000.0)
      this.Settings.OffsetZ = 0.0;

    // Tube flags accept 0 to 2; anything else, such as 5 or -1, becomes 1.
    if (this.Settings.TubeAbove < 0 || this.Settings.TubeAbove > 2)
      this.Settings.TubeAbove = 1;

    if (this.Settings.TubeBeneath < 0 || this.Settings.TubeBeneath > 2)
      this.Settings.TubeBeneath = 1;

    if (this.Settings.TubeDiameter < 1.0)
      this.Settings.TubeDiameter = 12.0;

    if (this.Settings.OffsetAbove < -100000.0)
      this.Settings.OffsetAbove = 0.0;

    if (this.Settings.OffsetBeneath < -100000.0)
      this.Settings.OffsetBeneath = 0.0;

    if (this.Settings.Zone < -100000)
      this.Settings.Zone = 0;

    // Mill switches accept only 0 or 1 and fall back to 1.
    if (this.Settings.MillBox < 0 || this.Settings.MillBox > 1)
      this.Settings.MillBox = 1;

    if (this.Settings.MillTolerance < 0.0)
      this.Settings.MillTolerance = 0.0;

    if (this.Settings.MillAbove < 0 || this.Settings.MillAbove > 1)
      this.Settings.MillAbove = 1;

    if (this.Settings.MillAboveTolerance < 0.0)
      this.Settings.MillAboveTolerance = 0.0;

    // Out-of-range mill types fall back to 0, although StructuresData initializes them to 1.
    if (this.Settings.MillAboveType < 0 || this.Settings.MillAboveType > 2)
      this.Settings.MillAboveType = 0;

    if (this.Settings.MillBeneath < 0 || this.Settings.MillBeneath > 1)
      this.Settings.MillBeneath = 1;

    if (this.Settings.MillBeneathTolerance < 0.0)
      this.Settings.MillBeneathTolerance = 0.0;

    if (this.Settings.MillBeneathType < 0 || this.Settings.MillBeneathType > 2)
      this.Settings.MillBeneathType = 0;

    if (this.Settings.CPNames2Excl == string.Empty)
      this.Settings.CPNames2Excl = string.Empty;

    if (this.Settings.CPMats2Excl == string.Empty)
      this.Settings.CPMats2Excl = string.Empty;

    if (this.Settings.BeamNamesToExclude == string.Empty)
      this.Settings.BeamNamesToExclude = string.Empty;

    if (this.Settings.BeamMaterialsToExclude == string.Empty)
      this.Settings.BeamMaterialsToExclude = string.Empty;

    // Empty names and materials get a text from EmbeddedStringLoader; tube and box material share
    // one lookup key, as do the three mill names.
    if (this.Settings.TubeName == string.Empty)
      this.Settings.TubeName = EmbeddedStringLoader.LookupString(8735);

    if (this.Settings.TubeMaterial == string.Empty)
      this.Settings.TubeMaterial = EmbeddedStringLoader.LookupString(8706);

    if (this.Settings.BoxName == string.Empty)
      this.Settings.BoxName = EmbeddedStringLoader.LookupString(8718);

    if (this.Settings.BoxMaterial == string.Empty)
      this.Settings.BoxMaterial = EmbeddedStringLoader.LookupString(8706);

    if (this.Settings.MillBoxName == string.Empty)
      this.Settings.MillBoxName = EmbeddedStringLoader.LookupString(8754);

    if (this.Settings.MillAboveName == string.Empty)
      this.Settings.MillAboveName = EmbeddedStringLoader.LookupString(8754);

    if (this.Settings.MillBeneathName == string.Empty)
      this.Settings.MillBeneathName = EmbeddedStringLoader.LookupString(8754);

    // Welding values that the plugin reports as default are replaced by 0 or an empty string; the
    // weld type, contour, finish and connect fields are not checked here.
    if (this.plugin.IsDefaultValue(this.Settings.weldingSizeAbove))
      this.Settings.weldingSizeAbove = 0.0;

    if (this.plugin.IsDefaultValue(this.Settings.weldingSizeBelow))
      this.Settings.weldingSizeBelow = 0.0;

    if (this.plugin.IsDefaultValue(this.Settings.weldingAngleAbove))
      this.Settings.weldingAngleAbove = 0.0;

    if (this.plugin.IsDefaultValue(this.Settings.weldingAngleBelow))
      this.Settings.weldingAngleBelow = 0.0;

    if (this.plugin.IsDefaultValue(this.Settings.weldingLengthAbove))
      this.Settings.weldingLengthAbove = 0.0;

    if (this.plugin.IsDefaultValue(this.Settings.weldingLengthBelow))
      this.Settings.weldingLengthBelow = 0.0;

    if (this.plugin.IsDefaultValue(this.Settings.weldingPitchAbove))
      this.Settings.weldingPitchAbove = 0.0;

    if (this.plugin.IsDefaultValue(this.Settings.weldingPitchBelow))
      this.Settings.weldingPitchBelow = 0.0;

    if (this.plugin.IsDefaultValue(this.Settings.weldingEdge))
      this.Settings.weldingEdge = 0;

    if (this.plugin.IsDefaultValue(this.Settings.weldingShop))
      this.Settings.weldingShop = 0;

    if (this.plugin.IsDefaultValue(this.Settings.weldingRFT))
      this.Settings.weldingRFT = 0.0;

    if (this.plugin.IsDefaultValue(this.Settings.weldingStitch))
      this.Settings.weldingStitch = 0;

    if (this.plugin.IsDefaultValue(this.Settings.weldingText))
      this.Settings.weldingText = "";

    if (this.plugin.IsDefaultValue(this.Settings.weldingEfThroat))
      this.Settings.weldingEfThroat = 0.0;

    if (this.plugin.IsDefaultValue(this.Settings.weldingRootOpening))
      this.Settings.weldingRootOpening = 0.0;
  }
}
