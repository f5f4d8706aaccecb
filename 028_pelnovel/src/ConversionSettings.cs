using Tekla.Structures.Model;

/// <summary>
/// The settings of a plate-to-beam conversion (PlateBeamConverter) and of the welds PartModifier makes: what is made
/// (mode, output, cutters), the new beams' class, name, material, numbering and profiles, the names of the five user
/// properties that carry the original part's values, and the weld values with their reference-text format.
/// </summary>
class ConversionSettings
{
    /// <summary>AUTO: no beams, only the cutters (when tron_duong); PART: a beam on each fold line; PART_CENTER: one beam between them.</summary>
    public enum ConversionMode { AUTO, PART, PART_CENTER }

    /// <summary>A: the beams are cut by the plate (PartModifier.AllCut); E: their ends are extended to its faces (PartModifier.ExtendedPointUtilization).</summary>
    public enum OutputMode { A, E }

    public Model model = new Model();

    /// <summary>Cut the plate along the fold lines with cutters of Profilestring_cutter.</summary>
    public bool tron_duong;
    public ConversionMode PP_result = ConversionMode.AUTO;
    public OutputMode A_or_E = OutputMode.A;

    /// <summary>User property names for the original part's assembly number, class, name, part number and profile; empty: not written.</summary>
    public string CP_PropertyName0 = string.Empty;
    public string CP_PropertyName1 = string.Empty;
    public string CP_PropertyName2 = string.Empty;
    public string CP_PropertyName3 = string.Empty;
    public string CP_PropertyName4 = string.Empty;

    public string Class = string.Empty;
    public string Name = string.Empty;
    public string Material = string.Empty;
    public string HienTienToPart = string.Empty;
    public int SoThuTuPart = 1;
    public string HienTienToAssembly = string.Empty;
    public int SoThuTuAssembly = 1;

    public string Profilestring_cutter = string.Empty;
    /// <summary>The profile of the beams on the fold lines (PART).</summary>
    public string CutHeaderpartFollowTwoPlane_Height = string.Empty;
    /// <summary>The profile of the centre beam (PART_CENTER) before its height.</summary>
    public string ProfilestringCenterpart = string.Empty;

    // Weld values (PartModifier.CreateWeld): size, type, angle, contour, finish, length, pitch above and below;
    // WeldAroundOption 0: all around; WeldShopOption 1: shop weld; root face, effective throat and root opening on
    // both sides; WeldStaggeredOption 1: staggered.
    public double WeldSizeAbove;
    public double WeldSizeBelow;
    public BaseWeld.WeldTypeEnum WeldTypeAbove = BaseWeld.WeldTypeEnum.WELD_TYPE_FILLET;
    public BaseWeld.WeldTypeEnum WeldTypeBelow = BaseWeld.WeldTypeEnum.WELD_TYPE_NONE;
    public double WeldAngleAbove;
    public double WeldAngleBelow;
    public int WeldContourAbove;
    public int WeldContourBelow;
    public int WeldFinishAbove;
    public int WeldFinishBelow;
    public double WeldLengthAbove;
    public double WeldLengthBelow;
    public double WeldPitchAbove;
    public double WeldPitchBelow;
    public int WeldAroundOption;
    public int WeldShopOption;
    public double WeldRootFace;
    public double WeldEffectiveThroat;
    public double WeldRootOpening;
    public int WeldStaggeredOption;

    // Weld reference text (PartModifier.GetRepeatString): ReferenceTextFormat 0 degrees and minutes, else decimals
    // by ReferenceTextPrecision (0-6); ReferenceTextPrefix before the number, ReferenceTextSuffix after it.
    public int ReferenceTextFormat;
    public int ReferenceTextPrecision;
    public string ReferenceTextPrefix = string.Empty;
    public string ReferenceTextSuffix = string.Empty;
}
