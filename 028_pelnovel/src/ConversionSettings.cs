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
    // bvt 0: all around; bwd 1: shop weld; bwb root face, bvu effective throat, bwc root opening; bwg 1: staggered.
    public double bwe;
    public double bwf;
    public BaseWeld.WeldTypeEnum bwh = BaseWeld.WeldTypeEnum.WELD_TYPE_FILLET;
    public BaseWeld.WeldTypeEnum bwi = BaseWeld.WeldTypeEnum.WELD_TYPE_NONE;
    public double bvp;
    public double bvq;
    public int bvr;
    public int bvs;
    public int bvv;
    public int bvw;
    public double bvx;
    public double bvy;
    public double bvz;
    public double bwa;
    public int bvt;
    public int bwd;
    public double bwb;
    public double bvu;
    public double bwc;
    public int bwg;

    // Weld reference text (PartModifier.GetRepeatString): bvo 0 degrees and minutes, else decimals by bvl (0-6);
    // bvn before the number, bvm after it.
    public int bvo;
    public int bvl;
    public string bvn = string.Empty;
    public string bvm = string.Empty;
}
