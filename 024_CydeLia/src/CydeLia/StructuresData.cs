/*
 * Holds the user-set options of a Tekla Structures plugin as public fields. Each field carries a
 * StructuresField attribute naming the stored attribute that the plugin framework reads into it.
 * There are no methods and no logic; other code only reads the values. The fields come in repeated
 * groups: a naming set for each of four bar kinds, then hole covers, start and end extensions,
 * five-zone tables, mesh limits, grid, scan, girder, big-opening and anchor settings. The binding
 * rests on the key string in each attribute, not on the field name, and many fields have names
 * that differ from their keys.
 */
using Tekla.Structures.Plugins;

namespace CydeLia
{
    /// <summary>
    /// Every field is public and writable because the framework assigns it directly. Adding a
    /// setting takes both a field and an attribute whose key exactly matches the name under which
    /// the value is stored. Renaming a field is harmless as long as its key string stays the same.
    /// Changing a key string cuts the field off from values already saved under the old key.
    /// </summary>
    public class StructuresData
    {
        /// <summary>
        /// First of four naming groups, with suffixes Long, Cross, Extend and Loose. Each group has
        /// the same five members in the same order: Prefix, Grade and Name as strings, and StartNo
        /// and Class as ints. The key of each member equals its field name.
        /// </summary>
        [StructuresField("PrefixLong")]
        public string PrefixLong;
        /// <summary>
        /// StartNo and Class are ints, so whatever is stored under these keys must be a whole
        /// number to be held here.
        /// </summary>
        [StructuresField("StartNoLong")]
        public int StartNoLong;
        [StructuresField("GradeLong")]
        public string GradeLong;
        [StructuresField("NameLong")]
        public string NameLong;
        [StructuresField("ClassLong")]
        public int ClassLong;
        /// <summary>
        /// Cross group: same five members and types as the Long group above.
        /// </summary>
        [StructuresField("PrefixCross")]
        public string PrefixCross;
        [StructuresField("StartNoCross")]
        public int StartNoCross;
        [StructuresField("GradeCross")]
        public string GradeCross;
        [StructuresField("NameCross")]
        public string NameCross;
        [StructuresField("ClassCross")]
        public int ClassCross;
        /// <summary>
        /// Extend group: same five members and types as the Long group.
        /// </summary>
        [StructuresField("PrefixExtend")]
        public string PrefixExtend;
        [StructuresField("StartNoExtend")]
        public int StartNoExtend;
        [StructuresField("GradeExtend")]
        public string GradeExtend;
        [StructuresField("NameExtend")]
        public string NameExtend;
        [StructuresField("ClassExtend")]
        public int ClassExtend;
        /// <summary>
        /// Loose group: the last of the four, again Prefix, StartNo, Grade, Name and Class.
        /// </summary>
        [StructuresField("PrefixLoose")]
        public string PrefixLoose;
        [StructuresField("StartNoLoose")]
        public int StartNoLoose;
        [StructuresField("GradeLoose")]
        public string GradeLoose;
        [StructuresField("NameLoose")]
        public string NameLoose;
        [StructuresField("ClassLoose")]
        public int ClassLoose;
        /// <summary>
        /// Held as a string under the key EmbedFiltr. EmbedFiltrGirder further down is a separate
        /// key and a separate value, so setting one leaves the other unchanged.
        /// </summary>
        [StructuresField("EmbedFiltr")]
        public string EmbedFiltr;
        /// <summary>
        /// LooseRebarAngle and MaxDistanceRebar are doubles. AdaptExistRebar, just below, is an
        /// int.
        /// </summary>
        [StructuresField("LooseRebarAngle")]
        public double LooseRebarAngle;
        [StructuresField("MaxDistanceRebar")]
        public double MaxDistanceRebar;
        [StructuresField("AdaptExistRebar")]
        public int AdaptExistRebar;
        /// <summary>
        /// The Long members here mirror the Cross members that follow: Adding is an int, the two
        /// MinDensity values are doubles, and LooseDiam is a string.
        /// </summary>
        [StructuresField("AddingLong")]
        public int AddingLong;
        [StructuresField("MinDensityOpLong")]
        public double MinDensityOpLong;
        [StructuresField("MinDensityEmLong")]
        public double MinDensityEmLong;
        /// <summary>
        /// The diameter is kept as text here. BorderBarDiam and StartExtendDiam are doubles, so
        /// diameters in this class do not share one type.
        /// </summary>
        [StructuresField("LooseDiamLong")]
        public string LooseDiamLong;
        [StructuresField("AddingCross")]
        public int AddingCross;
        [StructuresField("MinDensityOpCross")]
        public double MinDensityOpCross;
        [StructuresField("MinDensityEmCross")]
        public double MinDensityEmCross;
        [StructuresField("LooseDiamCross")]
        public string LooseDiamCross;
        /// <summary>
        /// Four hole-cover doubles, declared in the order LongSide, Cross, Long, CrossSide. Pair
        /// them by name rather than by position.
        /// </summary>
        [StructuresField("LongSideHoleCover")]
        public double LongSideHoleCover;
        [StructuresField("CrossHoleCover")]
        public double CrossHoleCover;
        [StructuresField("LongHoleCover")]
        public double LongHoleCover;
        [StructuresField("CrossSideHoleCover")]
        public double CrossSideHoleCover;
        /// <summary>
        /// ExtraBorderBar is an int. The border distance and diameter that follow are doubles.
        /// </summary>
        [StructuresField("ExtraBorderBar")]
        public int ExtraBorderBar;
        /// <summary>
        /// The field is DistanceToBorderBar but the key is DistanceToBorder; search for the key
        /// when tracing stored values.
        /// </summary>
        [StructuresField("DistanceToBorder")]
        public double DistanceToBorderBar;
        [StructuresField("BorderBarDiam")]
        public double BorderBarDiam;
        /// <summary>
        /// Thirteen start-side extension settings, from ExtendBegin to IntersectBegin, mirrored one
        /// for one by thirteen end-side settings of the same types. The start side mixes "Begin",
        /// "Start", "St" and "ExStart" in its names, so a search for one spelling misses some of
        /// the members.
        /// </summary>
        [StructuresField("ExtendBegin")]
        public int ExtendBegin;
        [StructuresField("ExStartUpCover")]
        public double ExStartUpCover;
        [StructuresField("ExStartDwCover")]
        public double ExStartDwCover;
        /// <summary>
        /// ExtendTypeStart is an int. The extension diameter, spacing, length, cover and bend
        /// values around it are doubles, and StartExtendNumber is an int.
        /// </summary>
        [StructuresField("ExtendTypeStart")]
        public int ExtendTypeStart;
        [StructuresField("StartExtendDiam")]
        public double StartExtendDiam;
        [StructuresField("StartExtendNumber")]
        public int StartExtendNumber;
        [StructuresField("StartExtendDis")]
        public double StartExtendDis;
        [StructuresField("ExtendStLength")]
        public double ExtendStLength;
        [StructuresField("ExtendStartCover")]
        public double ExtendStartCover;
        /// <summary>
        /// BendLengthStart, DisToBendStart and BendHeightStart have end-side counterparts at
        /// BendLengthEnd, DisToBendEnd and BendHeightEnd.
        /// </summary>
        [StructuresField("BendLengthStart")]
        public double BendLengthStart;
        [StructuresField("DisToBendStart")]
        public double DisToBendStart;
        [StructuresField("BendHeightStart")]
        public double BendHeightStart;
        [StructuresField("IntersectBegin")]
        public int IntersectBegin;
        /// <summary>
        /// End-side mirror of the start extension block; each field here has the same type as its
        /// start-side counterpart.
        /// </summary>
        [StructuresField("ExtendEnd")]
        public int ExtendEnd;
        [StructuresField("ExEndUpCover")]
        public double ExEndUpCover;
        [StructuresField("ExEndDwCover")]
        public double ExEndDwCover;
        [StructuresField("ExtendTypeEnd")]
        public int ExtendTypeEnd;
        [StructuresField("EndExtendDiam")]
        public double EndExtendDiam;
        [StructuresField("EndExtendNumber")]
        public int EndExtendNumber;
        [StructuresField("EndExtendDis")]
        public double EndExtendDis;
        [StructuresField("ExtendEndLength")]
        public double ExtendEndLength;
        [StructuresField("ExtendEndCover")]
        public double ExtendEndCover;
        [StructuresField("BendLengthEnd")]
        public double BendLengthEnd;
        [StructuresField("DisToBendEnd")]
        public double DisToBendEnd;
        [StructuresField("BendHeightEnd")]
        public double BendHeightEnd;
        /// <summary>
        /// IntersectEnd is an int, like IntersectBegin.
        /// </summary>
        [StructuresField("IntersectEnd")]
        public int IntersectEnd;
        /// <summary>
        /// Four sets of five per-zone doubles: MeshRedBegin, RedPercentBeg, MeshRedEnd and
        /// RedPercentEnd, each for zones 1 to 5. The zones are separate fields rather than an
        /// array, so adding a zone means adding a field and a key in each set.
        /// </summary>
        [StructuresField("Zone1MeshRedBegin")]
        public double Zone1MeshRedBegin;
        [StructuresField("Zone2MeshRedBegin")]
        public double Zone2MeshRedBegin;
        [StructuresField("Zone3MeshRedBegin")]
        public double Zone3MeshRedBegin;
        [StructuresField("Zone4MeshRedBegin")]
        public double Zone4MeshRedBegin;
        [StructuresField("Zone5MeshRedBegin")]
        public double Zone5MeshRedBegin;
        /// <summary>
        /// This set uses the suffix "Beg", while the set above uses "Begin". Keys and field names
        /// match exactly within each set.
        /// </summary>
        [StructuresField("Zone1RedPercentBeg")]
        public double Zone1RedPercentBeg;
        [StructuresField("Zone2RedPercentBeg")]
        public double Zone2RedPercentBeg;
        [StructuresField("Zone3RedPercentBeg")]
        public double Zone3RedPercentBeg;
        [StructuresField("Zone4RedPercentBeg")]
        public double Zone4RedPercentBeg;
        [StructuresField("Zone5RedPercentBeg")]
        public double Zone5RedPercentBeg;
        /// <summary>
        /// End-side mesh values for zones 1 to 5, laid out like the begin-side set.
        /// </summary>
        [StructuresField("Zone1MeshRedEnd")]
        public double Zone1MeshRedEnd;
        [StructuresField("Zone2MeshRedEnd")]
        public double Zone2MeshRedEnd;
        [StructuresField("Zone3MeshRedEnd")]
        public double Zone3MeshRedEnd;
        [StructuresField("Zone4MeshRedEnd")]
        public double Zone4MeshRedEnd;
        [StructuresField("Zone5MeshRedEnd")]
        public double Zone5MeshRedEnd;
        /// <summary>
        /// End-side percentage values for zones 1 to 5.
        /// </summary>
        [StructuresField("Zone1RedPercentEnd")]
        public double Zone1RedPercentEnd;
        [StructuresField("Zone2RedPercentEnd")]
        public double Zone2RedPercentEnd;
        [StructuresField("Zone3RedPercentEnd")]
        public double Zone3RedPercentEnd;
        [StructuresField("Zone4RedPercentEnd")]
        public double Zone4RedPercentEnd;
        [StructuresField("Zone5RedPercentEnd")]
        public double Zone5RedPercentEnd;
        /// <summary>
        /// "Legth" is spelled this way in both field and key, so a search for "Length" does not
        /// find these two.
        /// </summary>
        [StructuresField("ReductionLegthBeg")]
        public double ReductionLegthBeg;
        [StructuresField("ReductionLegthEnd")]
        public double ReductionLegthEnd;
        /// <summary>
        /// Four int settings. Their keys equal their field names.
        /// </summary>
        [StructuresField("RedDistanceType")]
        public int RedDistanceType;
        [StructuresField("RedValType")]
        public int RedValType;
        [StructuresField("ZoneEqual")]
        public int ZoneEqual;
        [StructuresField("OptionType")]
        public int OptionType;
        /// <summary>
        /// Ten doubles for zones 1 to 5 at start and end. Each field is named ReductionLegth… while
        /// its key is RedLegth…, for example ReductionLegthStart1 is stored under RedLegthStart1.
        /// </summary>
        [StructuresField("RedLegthStart1")]
        public double ReductionLegthStart1;
        [StructuresField("RedLegthStart2")]
        public double ReductionLegthStart2;
        [StructuresField("RedLegthStart3")]
        public double ReductionLegthStart3;
        [StructuresField("RedLegthStart4")]
        public double ReductionLegthStart4;
        [StructuresField("RedLegthStart5")]
        public double ReductionLegthStart5;
        [StructuresField("RedLegthEnd1")]
        public double ReductionLegthEnd1;
        [StructuresField("RedLegthEnd2")]
        public double ReductionLegthEnd2;
        [StructuresField("RedLegthEnd3")]
        public double ReductionLegthEnd3;
        [StructuresField("RedLegthEnd4")]
        public double ReductionLegthEnd4;
        [StructuresField("RedLegthEnd5")]
        public double ReductionLegthEnd5;
        /// <summary>
        /// Ten int settings for zones 1 to 5 at start and end. Here the keys equal the field names.
        /// </summary>
        [StructuresField("RedTypeStart1")]
        public int RedTypeStart1;
        [StructuresField("RedTypeStart2")]
        public int RedTypeStart2;
        [StructuresField("RedTypeStart3")]
        public int RedTypeStart3;
        [StructuresField("RedTypeStart4")]
        public int RedTypeStart4;
        [StructuresField("RedTypeStart5")]
        public int RedTypeStart5;
        [StructuresField("RedTypeEnd1")]
        public int RedTypeEnd1;
        [StructuresField("RedTypeEnd2")]
        public int RedTypeEnd2;
        [StructuresField("RedTypeEnd3")]
        public int RedTypeEnd3;
        [StructuresField("RedTypeEnd4")]
        public int RedTypeEnd4;
        [StructuresField("RedTypeEnd5")]
        public int RedTypeEnd5;
        /// <summary>
        /// MinMeshAreaCross is an int, while the three MinMeshArea fields after it are doubles.
        /// </summary>
        [StructuresField("MinMeshAreaCross")]
        public int MinMeshAreaCross;
        [StructuresField("MinMeshAreaCA")]
        public double MinMeshAreaCA;
        [StructuresField("MinMeshAreaCP")]
        public double MinMeshAreaCP;
        [StructuresField("MinMeshAreaL")]
        public double MinMeshAreaL;
        /// <summary>
        /// MinWeldPointsL and MinWeldPointsC are ints. MinWeldPointsE, further down, is a third
        /// such count under its own key.
        /// </summary>
        [StructuresField("MinWeldPointsL")]
        public int MinWeldPointsL;
        [StructuresField("MinWeldPointsC")]
        public int MinWeldPointsC;
        /// <summary>
        /// Maximum pattern widths per direction, as doubles.
        /// </summary>
        [StructuresField("MaxPatternWidthL")]
        public double MaxPatternWidthL;
        [StructuresField("MaxPatternWidthC")]
        public double MaxPatternWidthC;
        /// <summary>
        /// Diameter lists per direction, each held as one string; any list of several values has to
        /// be packed into that text.
        /// </summary>
        [StructuresField("LongDiameters")]
        public string LongDiameters;
        [StructuresField("CrossDiameters")]
        public string CrossDiameters;
        /// <summary>
        /// Rebar length limits as min and max per direction. Nothing in this class checks that each
        /// min is at most its max.
        /// </summary>
        [StructuresField("RebarLengMinL")]
        public double RebarLengMinL;
        [StructuresField("RebarLengMaxL")]
        public double RebarLengMaxL;
        [StructuresField("RebarLengMinC")]
        public double RebarLengMinC;
        [StructuresField("RebarLengMaxC")]
        public double RebarLengMaxC;
        /// <summary>
        /// Mesh dimension limits, again min and max per direction with no ordering check here.
        /// </summary>
        [StructuresField("MinMeshDimensionL")]
        public double MinMeshDimensionL;
        [StructuresField("MaxMeshDimensionL")]
        public double MaxMeshDimensionL;
        [StructuresField("MinMeshDimensionC")]
        public double MinMeshDimensionC;
        [StructuresField("MaxMeshDimensionC")]
        public double MaxMeshDimensionC;
        /// <summary>
        /// CreateBars, LongDirection and UpDirection are ints.
        /// </summary>
        [StructuresField("CreateBars")]
        public int CreateBars;
        [StructuresField("LongDirection")]
        public int LongDirection;
        [StructuresField("UpDirection")]
        public int UpDirection;
        /// <summary>
        /// TopDistance and BottomDistance are doubles.
        /// </summary>
        [StructuresField("TopDistance")]
        public double TopDistance;
        [StructuresField("BottomDistance")]
        public double BottomDistance;
        [StructuresField("DiamPriority")]
        public int DiamPriority;
        /// <summary>
        /// The field is RebarGrouping but the key is RebarGroups.
        /// </summary>
        [StructuresField("RebarGroups")]
        public int RebarGrouping;
        [StructuresField("GapBetweenBars")]
        public double GapBetweenBars;
        [StructuresField("MinWeldPointsE")]
        public int MinWeldPointsE;
        [StructuresField("CreatExtendOnly")]
        public int CreatExtendOnly;
        /// <summary>
        /// The fields are named GroupDefinitionType… while the keys are shortened to GroupDefType….
        /// </summary>
        [StructuresField("GroupDefTypeLong")]
        public int GroupDefinitionTypeLong;
        [StructuresField("GroupDefTypeCross")]
        public int GroupDefinitionTypeCross;
        /// <summary>
        /// Zones 1 to 5 each get eight doubles in the same order: AreaCross, AreaLong,
        /// AreaCrossFix, AreaLongFix, WidthCross, WidthCrossPc, WidthLong, WidthLongPc. That gives
        /// forty fields up to the ZoneWidthType ints.
        /// </summary>
        [StructuresField("Zone1AreaCross")]
        public double Zone1AreaCross;
        [StructuresField("Zone1AreaLong")]
        public double Zone1AreaLong;
        [StructuresField("Zone1AreaCrossFix")]
        public double Zone1AreaCrossFix;
        [StructuresField("Zone1AreaLongFix")]
        public double Zone1AreaLongFix;
        [StructuresField("Zone1WidthCross")]
        public double Zone1WidthCross;
        [StructuresField("Zone1WidthCrossPc")]
        public double Zone1WidthCrossPc;
        [StructuresField("Zone1WidthLong")]
        public double Zone1WidthLong;
        [StructuresField("Zone1WidthLongPc")]
        public double Zone1WidthLongPc;
        /// <summary>
        /// Zone 2 block, same eight members as zone 1.
        /// </summary>
        [StructuresField("Zone2AreaCross")]
        public double Zone2AreaCross;
        [StructuresField("Zone2AreaLong")]
        public double Zone2AreaLong;
        [StructuresField("Zone2AreaCrossFix")]
        public double Zone2AreaCrossFix;
        [StructuresField("Zone2AreaLongFix")]
        public double Zone2AreaLongFix;
        [StructuresField("Zone2WidthCross")]
        public double Zone2WidthCross;
        [StructuresField("Zone2WidthCrossPc")]
        public double Zone2WidthCrossPc;
        [StructuresField("Zone2WidthLong")]
        public double Zone2WidthLong;
        [StructuresField("Zone2WidthLongPc")]
        public double Zone2WidthLongPc;
        /// <summary>
        /// Zone 3 block, same eight members.
        /// </summary>
        [StructuresField("Zone3AreaCross")]
        public double Zone3AreaCross;
        [StructuresField("Zone3AreaLong")]
        public double Zone3AreaLong;
        [StructuresField("Zone3AreaCrossFix")]
        public double Zone3AreaCrossFix;
        [StructuresField("Zone3AreaLongFix")]
        public double Zone3AreaLongFix;
        [StructuresField("Zone3WidthCross")]
        public double Zone3WidthCross;
        [StructuresField("Zone3WidthCrossPc")]
        public double Zone3WidthCrossPc;
        [StructuresField("Zone3WidthLong")]
        public double Zone3WidthLong;
        [StructuresField("Zone3WidthLongPc")]
        public double Zone3WidthLongPc;
        /// <summary>
        /// Zone 4 block, same eight members.
        /// </summary>
        [StructuresField("Zone4AreaCross")]
        public double Zone4AreaCross;
        [StructuresField("Zone4AreaLong")]
        public double Zone4AreaLong;
        [StructuresField("Zone4AreaCrossFix")]
        public double Zone4AreaCrossFix;
        [StructuresField("Zone4AreaLongFix")]
        public double Zone4AreaLongFix;
        [StructuresField("Zone4WidthCross")]
        public double Zone4WidthCross;
        [StructuresField("Zone4WidthCrossPc")]
        public double Zone4WidthCrossPc;
        [StructuresField("Zone4WidthLong")]
        public double Zone4WidthLong;
        [StructuresField("Zone4WidthLongPc")]
        public double Zone4WidthLongPc;
        /// <summary>
        /// Zone 5 block, the last of the five.
        /// </summary>
        [StructuresField("Zone5AreaCross")]
        public double Zone5AreaCross;
        [StructuresField("Zone5AreaLong")]
        public double Zone5AreaLong;
        [StructuresField("Zone5AreaCrossFix")]
        public double Zone5AreaCrossFix;
        [StructuresField("Zone5AreaLongFix")]
        public double Zone5AreaLongFix;
        [StructuresField("Zone5WidthCross")]
        public double Zone5WidthCross;
        [StructuresField("Zone5WidthCrossPc")]
        public double Zone5WidthCrossPc;
        [StructuresField("Zone5WidthLong")]
        public double Zone5WidthLong;
        [StructuresField("Zone5WidthLongPc")]
        public double Zone5WidthLongPc;
        /// <summary>
        /// Two int settings, one per direction, placed after the five zone blocks.
        /// </summary>
        [StructuresField("ZoneWidthTypeCross")]
        public int ZoneWidthTypeCross;
        [StructuresField("ZoneWidthTypeLong")]
        public int ZoneWidthTypeLong;
        /// <summary>
        /// A single file-name string for the Long direction; no Cross counterpart is declared.
        /// </summary>
        [StructuresField("DatFileNameLong")]
        public string DatFileNameLong;
        [StructuresField("CreationMethod")]
        public int CreationMethod;
        /// <summary>
        /// Minimum and maximum spacing per direction as doubles, followed by an int grid type per
        /// direction.
        /// </summary>
        [StructuresField("MinSpacingCross")]
        public double MinSpacingCross;
        [StructuresField("MaxSpacingCross")]
        public double MaxSpacingCross;
        [StructuresField("MinSpacingLong")]
        public double MinSpacingLong;
        [StructuresField("MaxSpacingLong")]
        public double MaxSpacingLong;
        [StructuresField("GridTypeCross")]
        public int GridTypeCross;
        [StructuresField("GridTypeLong")]
        public int GridTypeLong;
        /// <summary>
        /// Four side covers: start and end for each direction.
        /// </summary>
        [StructuresField("SideCoverStLong")]
        public double SideCoverStLong;
        [StructuresField("SideCoverEndLong")]
        public double SideCoverEndLong;
        [StructuresField("SideCoverStCross")]
        public double SideCoverStCross;
        [StructuresField("SideCoverEndCross")]
        public double SideCoverEndCross;
        /// <summary>
        /// Eight doubles, a min and a max at start and at end for each direction.
        /// </summary>
        [StructuresField("MinOverStartLong")]
        public double MinOverStartLong;
        [StructuresField("MaxOverStartLong")]
        public double MaxOverStartLong;
        [StructuresField("MinOverEndLong")]
        public double MinOverEndLong;
        [StructuresField("MaxOverEndLong")]
        public double MaxOverEndLong;
        [StructuresField("MinOverStartCross")]
        public double MinOverStartCross;
        [StructuresField("MaxOverStartCross")]
        public double MaxOverStartCross;
        [StructuresField("MinOverEndCross")]
        public double MinOverEndCross;
        [StructuresField("MaxOverEndCross")]
        public double MaxOverEndCross;
        /// <summary>
        /// Each grid direction pairs an int wire count with a double size.
        /// </summary>
        [StructuresField("GridWireCountLong")]
        public int GridWireCountLong;
        [StructuresField("GridSizeLong")]
        public double GridSizeLong;
        [StructuresField("GridWireCountCross")]
        public int GridWireCountCross;
        [StructuresField("GridSizeCross")]
        public double GridSizeCross;
        /// <summary>
        /// ShowGrid is an int. The two scan distances after it are doubles.
        /// </summary>
        [StructuresField("ShowGrid")]
        public int ShowGrid;
        [StructuresField("AbovePlateScan")]
        public double AbovePlateScan;
        [StructuresField("UnderPlateScan")]
        public double UnderPlateScan;
        /// <summary>
        /// ClassList and NameList are single strings despite their names; any list is held in one
        /// text value.
        /// </summary>
        [StructuresField("ClassList")]
        public string ClassList;
        [StructuresField("NameList")]
        public string NameList;
        /// <summary>
        /// ScanHeightType is an int. LongUDA and CrossUDA that follow are strings.
        /// </summary>
        [StructuresField("ScanHeightType")]
        public int ScanHeightType;
        [StructuresField("LongUDA")]
        public string LongUDA;
        [StructuresField("CrossUDA")]
        public string CrossUDA;
        /// <summary>
        /// From here the girder settings use long field names over short keys, for example
        /// EndBracedGirdersCoverThickness under EndBrGirCovThick. Match the key, not the field
        /// name, when relating these to stored values.
        /// </summary>
        [StructuresField("EndBrGirCovThick")]
        public double EndBracedGirdersCoverThickness;
        [StructuresField("LastGirderSpace")]
        public double LastGirderSpacing;
        [StructuresField("BrGirderSpacing")]
        public double BraceGirderSpacing;
        [StructuresField("FirstGirderSpace")]
        public double FirstGirderSpacing;
        [StructuresField("StBrGirCoverThick")]
        public double StartBracedGirderCoverThickness;
        /// <summary>
        /// BracedGirderStandard is the only string among the girder cover and spacing values around
        /// it.
        /// </summary>
        [StructuresField("BrGirderStandard")]
        public string BracedGirderStandard;
        [StructuresField("FrBrGirCovThick")]
        public double FrontBracedGirdersCoverThickness;
        [StructuresField("BeBrGirCovThick")]
        public double BehindBracedGirdersCoverThickness;
        [StructuresField("BrGirderMinSpace")]
        public double BracedGirderMinSpacing;
        [StructuresField("RoundGirderLength")]
        public double RoundGirderLength;
        /// <summary>
        /// CountWithBracedGirders is an int flag-sized setting among doubles.
        /// </summary>
        [StructuresField("CountWithBrGir")]
        public int CountWithBracedGirders;
        /// <summary>
        /// The key is spelled BrGriMinLegth; it must stay exactly so, or values saved under it are
        /// no longer read.
        /// </summary>
        [StructuresField("BrGriMinLegth")]
        public double BracedGirderMinLength;
        [StructuresField("BrGirOpSideCover")]
        public double BracedGirderOpeningSideCover;
        [StructuresField("BrGirOpCover")]
        public double BracedGirderOpeningCover;
        /// <summary>
        /// BracedGirderIgnoreOpening is a double, unlike the int type settings that follow.
        /// </summary>
        [StructuresField("BrGirIgnoreOp")]
        public double BracedGirderIgnoreOpening;
        /// <summary>
        /// The field prefix here is "Brace" rather than "Braced", and the key is BrGirdSpacingType.
        /// </summary>
        [StructuresField("BrGirdSpacingType")]
        public int BraceGirderSpacingType;
        [StructuresField("BracedGirderType")]
        public int BracedGirderType;
        [StructuresField("ExtraGirders")]
        public int ExtraGirders;
        /// <summary>
        /// The keys are ExGirOpBiger and ExGirEmBiger, while the field names spell out
        /// "BiggerThan".
        /// </summary>
        [StructuresField("ExGirOpBiger")]
        public double ExtraGirderOpeningBiggerThan;
        [StructuresField("ExGirEmBiger")]
        public double ExtraGirderEmbedBiggerThan;
        [StructuresField("EmbedFiltrGirder")]
        public string EmbedFiltrGirder;
        /// <summary>
        /// GirderAnchorLength is stored under the shorter key GirderAnchor.
        /// </summary>
        [StructuresField("GirderAnchor")]
        public double GirderAnchorLength;
        [StructuresField("GirderAnchorAngle")]
        public double GirderAnchorAngle;
        /// <summary>
        /// UpBarCover, FloorThickness and UpBarDiameter are doubles; MainGirder after them is an
        /// int.
        /// </summary>
        [StructuresField("UpBarCover")]
        public double UpBarCover;
        [StructuresField("FloorThickness")]
        public double FloorThickness;
        [StructuresField("UpBarDiameter")]
        public double UpBarDiameter;
        [StructuresField("MainGirder")]
        public int MainGirder;
        /// <summary>
        /// BracedGirderExcelLibrary and BracedGirderGroup are strings under the keys
        /// BrGirderExcelLib and BrGirderGroup.
        /// </summary>
        [StructuresField("BrGirderExcelLib")]
        public string BracedGirderExcelLibrary;
        [StructuresField("BrGirderGroup")]
        public string BracedGirderGroup;
        /// <summary>
        /// LongSideBigHoleCover is stored under LngSideBigHoleCvr, and CrossSideBigHoleCover under
        /// CrssSideBigHoleCvr.
        /// </summary>
        [StructuresField("LngSideBigHoleCvr")]
        public double LongSideBigHoleCover;
        [StructuresField("LongSpaceBigHole")]
        public double LongSpaceBigHole;
        [StructuresField("CrossSpaceBigHole")]
        public double CrossSpaceBigHole;
        [StructuresField("CrssSideBigHoleCvr")]
        public double CrossSideBigHoleCover;
        /// <summary>
        /// The Long big-opening group, AddingLongBig through BigOpeningAbove, has a Cross mirror,
        /// AddingCrossBig through BigOpeningNextTo. The extra-bar diameter in each is a string.
        /// </summary>
        [StructuresField("AddingLongBig")]
        public int AddingLongBig;
        [StructuresField("MinOpSizeLong")]
        public double MinOpSizeLong;
        [StructuresField("NumExtraBarsLong")]
        public int NumExtraBarsLong;
        [StructuresField("ExtraBarsDiamLong")]
        public string ExtraBarsDiamLong;
        [StructuresField("BigOpeningAbove")]
        public int BigOpeningAbove;
        [StructuresField("AddingCrossBig")]
        public int AddingCrossBig;
        [StructuresField("MinOpSizeCross")]
        public double MinOpSizeCross;
        [StructuresField("NumExtraBarsCross")]
        public int NumExtraBarsCross;
        [StructuresField("ExtraBarsDiamCross")]
        public string ExtraBarsDiamCross;
        [StructuresField("BigOpeningNextTo")]
        public int BigOpeningNextTo;
        /// <summary>
        /// MaxDistanceExtraBarsOpening is stored under MaxDisToBigOpen, and
        /// MaxDistanceNeighbourBarOpening under MaxDisBarToBigOpen.
        /// </summary>
        [StructuresField("MaxDisToBigOpen")]
        public double MaxDistanceExtraBarsOpening;
        [StructuresField("AdaptExistBarsBig")]
        public int AdaptExistBarsBig;
        [StructuresField("MaxDisBarToBigOpen")]
        public double MaxDistanceNeighbourBarOpening;
        /// <summary>
        /// AddLooseBarBig is an int; its key equals its name.
        /// </summary>
        [StructuresField("AddLooseBarBig")]
        public int AddLooseBarBig;
        /// <summary>
        /// The anchor settings use shortened keys: AnchorCalcType for AnchorCalculationType and
        /// MultiBarDiam for MultiplicatorBarDiam.
        /// </summary>
        [StructuresField("AnchorCalcType")]
        public int AnchorCalculationType;
        [StructuresField("MultiBarDiam")]
        public double MultiplicatorBarDiam;
        [StructuresField("AnchorConstant")]
        public double AnchorConstant;
        [StructuresField("AnchorMinLength")]
        public double AnchorMinLength;
        /// <summary>
        /// ExcelAnchorLibrary is a string stored under ExcelAnchorLib. It is the last field, so a
        /// new setting appended here needs its own unique key.
        /// </summary>
        [StructuresField("ExcelAnchorLib")]
        public string ExcelAnchorLibrary;
    }
}
