/*
 * Turns the plugin's stored StructuresData into a flat set of public settings and derives per-zone
 * mesh layouts from them. The constructor copies each value and builds the five-slot reduction
 * arrays. It also loads wire patterns when a pattern file name is given and writes the anchor
 * constants into the static GeometryHelper. Last, DefaultNotSetValues replaces the values it
 * covers that are still unset. SetInputObjects must then be given the plugin input to resolve the
 * selected model object and the validity flag. ZonesLong and ZonesCross clamp a length, split it
 * into at most five Zone objects through CheckZoneWidthCorrectness and ZonesSelect, and apply
 * spacing, grid and overhang settings to each zone.
 */
using System;
using System.Collections.Generic;
using Tekla.Structures;
using Tekla.Structures.Plugins;
using Tekla.Structures.Model;
using pelnovel;

namespace CydeLia
{
    /// <summary>
    /// Most fields are public and written by the constructor and DefaultNotSetValues. ZonesLong
    /// also appends to widthToUseLong and areaToUseLong and may replace unset reduction fields, so
    /// some values read later depend on whether ZonesLong has run.
    /// </summary>
    public class StructuresDataPlugin
    {
        //Plugin
        private List<PluginBase.InputDefinition> _input;
        /// <summary>
        /// Owning plugin. DefaultNotSetValues and DefaultReductionValues pass every field through
        /// its IsDefaultValue, so it must be set before either runs, which the constructor does
        /// first.
        /// </summary>
        public CydeLiaPlugin plugin;
        //Long rebar
        public string prefixLong;
        public int startNoLong;
        public string gradeLong;
        public string nameLong;
        public int classLong;

        //Cross rebar
        public string prefixCross;
        public int startNoCross;
        public string gradeCross;
        public string nameCross;
        public int classCross;

        //extend rebar
        public string prefixExtend;
        public int startNoExtend;
        public string gradeExtend;
        public string nameExtend;
        public int classExtend;

        //loose rebar
        public string prefixLoose;
        public int startNoLoose;
        public string gradeLoose;
        public string nameLoose;
        public int classLoose;

        //LooseBar
        public string embedFiltr;
        public double looseRebarAngle;
        public double maxDistanceRebar;
        public int adaptExistRebar;
        public int addingLong;
        public double minDensityOpLong;
        public double minDensityEmLong;
        public string looseDiamLong;
        public int addingCross;
        public double minDensityOpCross;
        public double minDensityEmCross;
        public string looseDiamCross;
        public double longSideHoleCover;
        public double crossHoleCover;
        public double longHoleCover;
        public double crossSideHoleCover;

        //BorderBar
        public int extraBorderBar;
        public double distanceToBorderBar;
        public double borderBarDiameter;

        //ExtendBar start
        public int extendBegin;
        public double extendStartUpCover;
        public double extendStartDwCover;
        public int extendTypeStart;
        public double startExtendDiam;
        public int startExtendNumber;
        public double startExtendDis;
        public double extendStLength;
        public double extendStartCover;
        //ExtendBarBend start
        public double bendLengthStart;
        public double disToBendStart;
        public double bendHeightStart;

        //spacing type start
        public bool spacingTypeStart;
        public int intersectBegin;

        //ExtendBar End
        public int extendEnd;
        public double extendEndUpCover;
        public double extendEndDwCover;
        public int extendTypeEnd;
        public double endExtendDiam;
        public int endExtendNumber;
        public double endExtendDis;
        public double extendEndLength;
        public double extendEndCover;
        //ExtendBarBend end
        public double bendLengthEnd;
        public double disToBendEnd;
        public double bendHeightEnd;

        //spacing type end
        public bool spacingTypeEnd;
        public int intersectEnd;

        //ReductionBar
        public double zone1MeshRedBegin;
        public double zone2MeshRedBegin;
        public double zone3MeshRedBegin;
        public double zone4MeshRedBegin;
        public double zone5MeshRedBegin;
        public double zone1RedPercentBeg;
        public double zone2RedPercentBeg;
        public double zone3RedPercentBeg;
        public double zone4RedPercentBeg;
        public double zone5RedPercentBeg;
        public double zone1MeshRedEnd;
        public double zone2MeshRedEnd;
        public double zone3MeshRedEnd;
        public double zone4MeshRedEnd;
        public double zone5MeshRedEnd;
        public double zone1RedPercentEnd;
        public double zone2RedPercentEnd;
        public double zone3RedPercentEnd;
        public double zone4RedPercentEnd;
        public double zone5RedPercentEnd;
        /// <summary>
        /// Five per-zone start reduction lengths. Reduction option 1 fills each slot from its own
        /// zone input; otherwise the single common length is copied into all five. Unset slots
        /// become 0 in DefaultReductionValues.
        /// </summary>
        public double[] reductionLegthBeg;
        /// <summary>
        /// End counterpart of reductionLegthBeg, using the same option split.
        /// </summary>
        public double[] reductionLegthEnd;
        /// <summary>
        /// Per-zone distance types, five slots for each end. They follow the same option split as
        /// the lengths, and the constructor shifts the common value before copying it.
        /// </summary>
        public int[] reductionDistanceBeginType;
        public int[] reductionDistanceEndType;
        public int redValType;
        public int zoneEqual;
        /// <summary>
        /// 1 when data.OptionType is 1, and 0 for any other value. It chooses between per-zone and
        /// common reduction inputs for both ends.
        /// </summary>
        public int reductionOptionType;

        //Grids
        public double sideCoverStLong;
        public double sideCoverEndLong;
        public double sideCoverStCross;
        public double sideCoverEndCross;
        //Overhang
        public double minOverStartLong;
        public double maxOverStartLong;
        public double minOverEndLong;
        public double maxOverEndLong;
        public double minOverStartCross;
        public double maxOverStartCross;
        public double minOverEndCross;
        public double maxOverEndCross;
        //TypeOfGrid
        public int gridWireCountLong;
        public double gridSizeLong;
        public int gridWireCountCross;
        public double gridSizeCross;
        public double minSpacingCross;
        public double maxSpacingCross;
        public double minSpacingLong;
        public double maxSpacingLong;
        public int gridTypeCross;
        public int gridTypeLong;
        public int showGrid;


        //Zones
        public int minMeshAreaCross;
        public double minMeshAreaCA;
        public double minMeshAreaCP;
        public double minMeshAreaL;
        public int minWeldPointsLong;
        public int minWeldPointsCross;
        public int minWeldPointsExtend;
        public double maxPatternWidthL;
        public double maxPatternWidthC;
        //Diameters
        public string longDiameters;
        public string crossDiameters;
        public double rebarLengMinL;
        public double rebarLengMaxL;
        public double rebarLengMinC;
        public double rebarLengMaxC;
        public double minMeshDimensionL;
        public double maxMeshDimensionL;
        public double minMeshDimensionC;
        public double maxMeshDimensionC;

        //RebarCreationCrit
        public int createRebars;
        public int longDirection;
        public int upDirection;
        public double topDistance;
        public double bottomDistance;
        public int diamPriority;
        public int rebarGrouping;
        public double gapBetweenBars;
        public int createExtendedOnly;
        public int groupDefinitionTypeLong;
        public int groupDefinitionTypeCross;

        public double zone1AreaCross;
        public double zone1AreaLong;
        public double zone1AreaCrossFix;
        public double zone1AreaLongFix;
        public double zone1WidthCross;
        public double zone1WidthCrossPc;
        public double zone1WidthLong;
        public double zone1WidthLongPc;

        public double zone2AreaCross;
        public double zone2AreaLong;
        public double zone2AreaCrossFix;
        public double zone2AreaLongFix;
        public double zone2WidthCross;
        public double zone2WidthCrossPc;
        public double zone2WidthLong;
        public double zone2WidthLongPc;

        public double zone3AreaCross;
        public double zone3AreaLong;
        public double zone3AreaCrossFix;
        public double zone3AreaLongFix;
        public double zone3WidthCross;
        public double zone3WidthCrossPc;
        public double zone3WidthLong;
        public double zone3WidthLongPc;

        public double zone4AreaCross;
        public double zone4AreaLong;
        public double zone4AreaCrossFix;
        public double zone4AreaLongFix;
        public double zone4WidthCross;
        public double zone4WidthCrossPc;
        public double zone4WidthLong;
        public double zone4WidthLongPc;

        public double zone5AreaCross;
        public double zone5AreaLong;
        public double zone5AreaCrossFix;
        public double zone5AreaLongFix;
        public double zone5WidthCross;
        public double zone5WidthCrossPc;
        public double zone5WidthLong;
        public double zone5WidthLongPc;

        public int zoneWidthTypeCross;
        public int zoneWidthTypeLong;

        /// <summary>
        /// ZonesLong appends the normalised long-zone widths here. ZonesSelect receives this list
        /// directly and may shorten its entries in place.
        /// </summary>
        public List<double> widthToUseLong = new List<double>();
        /// <summary>
        /// ZonesLong appends the long-zone areas here after scaling. For group definition type 0,
        /// an area of 150 on a 2000-wide zone is stored as 300. DefaultReductionValues reads
        /// entries 0 to 4.
        /// </summary>
        public List<double> areaToUseLong = new List<double>();

        /// <summary>
        /// Stays null when the long pattern file name is empty. ReadPatternsFromFile also returns
        /// null when the file yields no pattern, so readers must handle null.
        /// </summary>
        public List<List<WireLine>> patternsFromFile;

        public int creationMethod;

        public double abovePlateScan, underPlateScan;
        public string classList, nameList;
        public int scanHeightType;

        public string longUDA;
        public string crossUDA;

        public double endBracedGirdersCoverThickness;
        public double lastGirderSpacing;
        public double braceGirderSpacing;
        public double firstGirderSpacing;
        public double startBracedGirderCoverThickness;
        public string bracedGirderStandard;
        public double frontBracedGirdersCoverThickness;
        public double behindBracedGirdersCoverThickness;
        public double bracedGirderMinSpacing;
        public double roundGirderLength;
        /// <summary>
        /// True when the stored CountWithBracedGirders value is 0, and false for any other value.
        /// As a bool it takes no part in the defaulting pass.
        /// </summary>
        public bool countWithBracedGirders;
        public double bracedGirderMinLegth;
        public double bracedGirderOpeningSideCover;
        public double bracedGirderOpeningCover;
        public double bracedGirderIgnoreOpening;
        public int braceGirderSpacingType;
        public int bracedGirderType;
        public int extraGirders;
        public double extraGirderOpeningBiggerThan;
        public double extraGirderEmbedBiggerThan;
        public string embedFiltrGirder;
        public double girderAnchorLength;
        public double girderAnchorAngle;
        public double upBarCover;
        public double floorThickness;
        public double upBarDiameter;
        public int mainGirder;

        /// <summary>
        /// The constructor creates a new Model for each instance, and SetInputObjects selects the
        /// input object through it.
        /// </summary>
        public Model model { get; protected set; }
        /// <summary>
        /// Starts true in the constructor. SetInputObjects can only clear it, so once false it
        /// stays false for this instance.
        /// </summary>
        public bool isInputValid { get; protected set; }
        /// <summary>
        /// Null until SetInputObjects resolves the first input identifier.
        /// </summary>
        public ModelObject selectedObject { get; protected set; }

        //Braced girder library
        private string _bracedGirderExcelLibrary;
        /// <summary>
        /// Pass-through property over its backing field. The constructor sets it from data, and
        /// nothing here supplies a default for it.
        /// </summary>
        public string BracedGirderExcelLibrary
        {
            get
            {
                return _bracedGirderExcelLibrary;
            }
            set
            {
                _bracedGirderExcelLibrary = value;
            }
        }
        private string _bracedGirderGroup;
        public string BracedGirderGroup
        {
            get
            {
                return _bracedGirderGroup;
            }
            set
            {
                _bracedGirderGroup = value;
            }
        }

        public double longSideBigHoleCover;
        public double longSpaceBigHole;
        public double crossSpaceBigHole;
        public double crossSideBigHoleCover;

        public int addingLongBig;
        public double minOpSizeLong;
        public int numExtraBarsLong;
        public string extraBarsDiamLong;
        public int bigOpeningAbove;

        public int addingCrossBig;
        public double minOpSizeCross;
        public int numExtraBarsCross;
        public string extraBarsDiamCross;
        public int bigOpeningNextTo;
        public double maxDistanceExtraBarsOpening;
        public int adaptExistBarsBig;
        public double maxDistanceNeighbourBarOpening;
        public int addLooseBarBig;


        //Parameter for selecting type of Anchor calculation
        public int anchorCalculationType;
        //Name of the Excel anchor library
        public string excelAnchorLibrary;

        //pi_Default
        #region original pi_Default
        public StructuresDataPlugin(CydeLiaPlugin parrentPlugin, StructuresData data)
		{
            // Every value is first copied as stored in data. Defaults are applied only at the very
            // end by DefaultNotSetValues, so fields read while copying can still hold unset
            // markers.
            this.isInputValid = true;

            // Must be assigned before DefaultNotSetValues runs, because every defaulting check
            // goes through it.
            this.plugin = parrentPlugin;
            this.model = new Model();

            this.prefixLong = data.PrefixLong;
            this.startNoLong = data.StartNoLong;
            this.gradeLong = data.GradeLong;
            this.nameLong = data.NameLong;
            this.classLong = data.ClassLong;

            this.prefixCross = data.PrefixCross;
            this.startNoCross = data.StartNoCross;
            this.gradeCross = data.GradeCross;
            this.nameCross = data.NameCross;
            this.classCross = data.ClassCross;

            this.prefixExtend = data.PrefixExtend;
            this.startNoExtend = data.StartNoExtend;
            this.gradeExtend = data.GradeExtend;
            this.nameExtend = data.NameExtend;
            this.classExtend = data.ClassExtend;

            this.prefixLoose = data.PrefixLoose;
            this.startNoLoose = data.StartNoLoose;
            this.gradeLoose = data.GradeLoose;
            this.nameLoose = data.NameLoose;
            this.classLoose = data.ClassLoose;
            this.embedFiltr = data.EmbedFiltr;
            this.looseRebarAngle = data.LooseRebarAngle;
            this.maxDistanceRebar = data.MaxDistanceRebar;
            this.adaptExistRebar = data.AdaptExistRebar;
            this.addingLong = data.AddingLong;
            this.minDensityOpLong = data.MinDensityOpLong;
            this.minDensityEmLong = data.MinDensityEmLong;
            this.looseDiamLong = data.LooseDiamLong;
            this.addingCross = data.AddingCross;
            this.minDensityOpCross = data.MinDensityOpCross;
            this.minDensityEmCross = data.MinDensityEmCross;
            this.looseDiamCross = data.LooseDiamCross;
            this.longSideHoleCover = data.LongSideHoleCover;
            this.crossHoleCover = data.CrossHoleCover;
            this.longHoleCover = data.LongHoleCover;
            this.crossSideHoleCover = data.CrossSideHoleCover;

            this.extraBorderBar = data.ExtraBorderBar;
            this.distanceToBorderBar = data.DistanceToBorderBar;
            this.borderBarDiameter = data.BorderBarDiam;

            // An empty name leaves patternsFromFile null. Any other name is read at once, and a
            // missing or unreadable file also ends with null because ReadPatternsFromFile swallows
            // the error.
            if (data.DatFileNameLong != string.Empty)
            {
                this.patternsFromFile = ReadPatternsFromFile(data.DatFileNameLong);
            }

            this.bendHeightStart = data.BendHeightStart;
            this.bendHeightEnd = data.BendHeightEnd;

            this.disToBendStart = data.DisToBendStart;
            this.disToBendEnd = data.DisToBendEnd;

            this.bendLengthStart = data.BendLengthStart;
            this.bendLengthEnd = data.BendLengthEnd;

            this.extendStartCover = data.ExtendStartCover;
            this.extendEndCover = data.ExtendEndCover;

            this.extendEndLength = data.ExtendEndLength;
            this.extendStLength = data.ExtendStLength;

            this.extendBegin = data.ExtendBegin;
            this.extendStartUpCover = data.ExStartUpCover;
            this.extendStartDwCover = data.ExStartDwCover;
            this.extendTypeStart = data.ExtendTypeStart;
            this.startExtendDiam = data.StartExtendDiam;
            this.startExtendNumber = data.StartExtendNumber;
            this.startExtendDis = data.StartExtendDis;
            this.intersectBegin = data.IntersectBegin;
            this.spacingTypeStart = true;
            this.extendEnd = data.ExtendEnd;
            this.extendEndUpCover = data.ExEndUpCover;
            this.extendEndDwCover = data.ExEndDwCover;
            this.extendTypeEnd = data.ExtendTypeEnd;
            this.endExtendDiam = data.EndExtendDiam;
            this.endExtendNumber = data.EndExtendNumber;
            this.endExtendDis = data.EndExtendDis;
            this.intersectEnd = data.IntersectEnd;
            this.spacingTypeEnd = true;

            this.zone1MeshRedBegin = data.Zone1MeshRedBegin;
            this.zone2MeshRedBegin = data.Zone2MeshRedBegin;
            this.zone3MeshRedBegin = data.Zone3MeshRedBegin;
            this.zone4MeshRedBegin = data.Zone4MeshRedBegin;
            this.zone5MeshRedBegin = data.Zone5MeshRedBegin;
            this.zone1RedPercentBeg = data.Zone1RedPercentBeg;
            this.zone2RedPercentBeg = data.Zone2RedPercentBeg;
            this.zone3RedPercentBeg = data.Zone3RedPercentBeg;
            this.zone4RedPercentBeg = data.Zone4RedPercentBeg;
            this.zone5RedPercentBeg = data.Zone5RedPercentBeg;
            this.zone1MeshRedEnd = data.Zone1MeshRedEnd;
            this.zone2MeshRedEnd = data.Zone2MeshRedEnd;
            this.zone3MeshRedEnd = data.Zone3MeshRedEnd;
            this.zone4MeshRedEnd = data.Zone4MeshRedEnd;
            this.zone5MeshRedEnd = data.Zone5MeshRedEnd;
            this.zone1RedPercentEnd = data.Zone1RedPercentEnd;
            this.zone2RedPercentEnd = data.Zone2RedPercentEnd;
            this.zone3RedPercentEnd = data.Zone3RedPercentEnd;
            this.zone4RedPercentEnd = data.Zone4RedPercentEnd;
            this.zone5RedPercentEnd = data.Zone5RedPercentEnd;
            // OptionType 1 takes each zone's own start length. Any other value copies the common
            // ReductionLegthBeg into all five slots and fixes reductionOptionType at 0.
            this.reductionLegthBeg = new double[5];
            if (data.OptionType == 1)
            {
                this.reductionLegthBeg[0] = data.ReductionLegthStart1;
                this.reductionLegthBeg[1] = data.ReductionLegthStart2;
                this.reductionLegthBeg[2] = data.ReductionLegthStart3;
                this.reductionLegthBeg[3] = data.ReductionLegthStart4;
                this.reductionLegthBeg[4] = data.ReductionLegthStart5;
                this.reductionOptionType = 1;
            }
            else
            {
                this.reductionLegthBeg[0] = data.ReductionLegthBeg;
                this.reductionLegthBeg[1] = data.ReductionLegthBeg;
                this.reductionLegthBeg[2] = data.ReductionLegthBeg;
                this.reductionLegthBeg[3] = data.ReductionLegthBeg;
                this.reductionLegthBeg[4] = data.ReductionLegthBeg;
                this.reductionOptionType = 0;
            }

            // The end lengths check reductionOptionType from above rather than data.OptionType
            // again, so both ends use the same mode.
            this.reductionLegthEnd = new double[5];
            if (this.reductionOptionType == 1)
            {
                this.reductionLegthEnd[0] = data.ReductionLegthEnd1;
                this.reductionLegthEnd[1] = data.ReductionLegthEnd2;
                this.reductionLegthEnd[2] = data.ReductionLegthEnd3;
                this.reductionLegthEnd[3] = data.ReductionLegthEnd4;
                this.reductionLegthEnd[4] = data.ReductionLegthEnd5;
            }
            else
            {
                this.reductionLegthEnd[0] = data.ReductionLegthEnd;
                this.reductionLegthEnd[1] = data.ReductionLegthEnd;
                this.reductionLegthEnd[2] = data.ReductionLegthEnd;
                this.reductionLegthEnd[3] = data.ReductionLegthEnd;
                this.reductionLegthEnd[4] = data.ReductionLegthEnd;
            }

            // The common distance type is shifted up by one, while per-zone types are stored
            // unchanged. An unset common type stays unset, so DefaultReductionValues sets it to 0.
            int redDistanceType = parrentPlugin.IsDefaultValue(data.RedDistanceType) ? data.RedDistanceType : data.RedDistanceType + 1;
            // Option 0 gives all five start zones the one common type computed above. Option 1
            // copies each zone's own type unchanged.
            this.reductionDistanceBeginType = new int[5];
            if (this.reductionOptionType == 0)
            {
                this.reductionDistanceBeginType[0] = redDistanceType;
                this.reductionDistanceBeginType[1] = redDistanceType;
                this.reductionDistanceBeginType[2] = redDistanceType;
                this.reductionDistanceBeginType[3] = redDistanceType;
                this.reductionDistanceBeginType[4] = redDistanceType;
            }
            else
            {
                this.reductionDistanceBeginType[0] = data.RedTypeStart1;
                this.reductionDistanceBeginType[1] = data.RedTypeStart2;
                this.reductionDistanceBeginType[2] = data.RedTypeStart3;
                this.reductionDistanceBeginType[3] = data.RedTypeStart4;
                this.reductionDistanceBeginType[4] = data.RedTypeStart5;
            }

            // End types follow the same split as the start types, so in option 0 all ten slots
            // hold the same value.
            this.reductionDistanceEndType = new int[5];
            if (this.reductionOptionType == 0)
            {
                this.reductionDistanceEndType[0] = redDistanceType;
                this.reductionDistanceEndType[1] = redDistanceType;
                this.reductionDistanceEndType[2] = redDistanceType;
                this.reductionDistanceEndType[3] = redDistanceType;
                this.reductionDistanceEndType[4] = redDistanceType;
            }
            else
            {
                this.reductionDistanceEndType[0] = data.RedTypeEnd1;
                this.reductionDistanceEndType[1] = data.RedTypeEnd2;
                this.reductionDistanceEndType[2] = data.RedTypeEnd3;
                this.reductionDistanceEndType[3] = data.RedTypeEnd4;
                this.reductionDistanceEndType[4] = data.RedTypeEnd5;
            }

            this.redValType = data.RedValType;
            this.zoneEqual = data.ZoneEqual;

            this.sideCoverStLong = data.SideCoverStLong;
            this.sideCoverEndLong = data.SideCoverEndLong;
            this.sideCoverStCross = data.SideCoverStCross;
            this.sideCoverEndCross = data.SideCoverEndCross;
            this.minOverStartLong = data.MinOverStartLong;
            this.maxOverStartLong = data.MaxOverStartLong;
            this.minOverEndLong = data.MinOverEndLong;
            this.maxOverEndLong = data.MaxOverEndLong;
            this.minOverStartCross = data.MinOverStartCross;
            this.maxOverStartCross = data.MaxOverStartCross;
            this.minOverEndCross = data.MinOverEndCross;
            this.maxOverEndCross = data.MaxOverEndCross;
            this.gridWireCountLong = data.GridWireCountLong;
            this.gridSizeLong = data.GridSizeLong;
            this.gridWireCountCross = data.GridWireCountCross;
            this.gridSizeCross = data.GridSizeCross;
            this.minSpacingCross = data.MinSpacingCross;
            this.maxSpacingCross = data.MaxSpacingCross;
            this.minSpacingLong = data.MinSpacingLong;
            this.maxSpacingLong = data.MaxSpacingLong;
            this.gridTypeCross = data.GridTypeCross;
            this.gridTypeLong = data.GridTypeLong;

            this.minMeshAreaCross = data.MinMeshAreaCross;
            this.minMeshAreaCA = data.MinMeshAreaCA;
            this.minMeshAreaCP = data.MinMeshAreaCP;
            this.minMeshAreaL = data.MinMeshAreaL;
            this.minWeldPointsLong = data.MinWeldPointsL;
            this.minWeldPointsCross = data.MinWeldPointsC;
            this.maxPatternWidthL = data.MaxPatternWidthL;
            this.maxPatternWidthC = data.MaxPatternWidthC;
            this.longDiameters = data.LongDiameters;
            this.crossDiameters = data.CrossDiameters;
            this.rebarLengMinL = data.RebarLengMinL;
            this.rebarLengMaxL = data.RebarLengMaxL;
            this.rebarLengMinC = data.RebarLengMinC;
            this.rebarLengMaxC = data.RebarLengMaxC;
            this.minMeshDimensionL = data.MinMeshDimensionL;
            this.maxMeshDimensionL = data.MaxMeshDimensionL;
            this.minMeshDimensionC = data.MinMeshDimensionC;
            this.maxMeshDimensionC = data.MaxMeshDimensionC;
            this.createRebars = data.CreateBars;
            this.longDirection = data.LongDirection;
            this.upDirection = data.UpDirection;
            this.topDistance = data.TopDistance;
            this.bottomDistance = data.BottomDistance;

            this.zone1AreaCross = data.Zone1AreaCross;
            this.zone1AreaLong = data.Zone1AreaLong;
            this.zone1AreaCrossFix = data.Zone1AreaCrossFix;
            this.zone1AreaLongFix = data.Zone1AreaLongFix;
            this.zone1WidthCross = data.Zone1WidthCross;
            this.zone1WidthCrossPc = data.Zone1WidthCrossPc;
            this.zone1WidthLong = data.Zone1WidthLong;
            this.zone1WidthLongPc = data.Zone1WidthLongPc;

            this.zone2AreaCross = data.Zone2AreaCross;
            this.zone2AreaLong = data.Zone2AreaLong;
            this.zone2AreaCrossFix = data.Zone2AreaCrossFix;
            this.zone2AreaLongFix = data.Zone2AreaLongFix;
            this.zone2WidthCross = data.Zone2WidthCross;
            this.zone2WidthCrossPc = data.Zone2WidthCrossPc;
            this.zone2WidthLong = data.Zone2WidthLong;
            this.zone2WidthLongPc = data.Zone2WidthLongPc;

            this.zone3AreaCross = data.Zone3AreaCross;
            this.zone3AreaLong = data.Zone3AreaLong;
            this.zone3AreaCrossFix = data.Zone3AreaCrossFix;
            this.zone3AreaLongFix = data.Zone3AreaLongFix;
            this.zone3WidthCross = data.Zone3WidthCross;
            this.zone3WidthCrossPc = data.Zone3WidthCrossPc;
            this.zone3WidthLong = data.Zone3WidthLong;
            this.zone3WidthLongPc = data.Zone3WidthLongPc;

            this.zone4AreaCross = data.Zone4AreaCross;
            this.zone4AreaLong = data.Zone4AreaLong;
            this.zone4AreaCrossFix = data.Zone4AreaCrossFix;
            this.zone4AreaLongFix = data.Zone4AreaLongFix;
            this.zone4WidthCross = data.Zone4WidthCross;
            this.zone4WidthCrossPc = data.Zone4WidthCrossPc;
            this.zone4WidthLong = data.Zone4WidthLong;
            this.zone4WidthLongPc = data.Zone4WidthLongPc;

            this.zone5AreaCross = data.Zone5AreaCross;
            this.zone5AreaLong = data.Zone5AreaLong;
            this.zone5AreaCrossFix = data.Zone5AreaCrossFix;
            this.zone5AreaLongFix = data.Zone5AreaLongFix;
            this.zone5WidthCross = data.Zone5WidthCross;
            this.zone5WidthCrossPc = data.Zone5WidthCrossPc;
            this.zone5WidthLong = data.Zone5WidthLong;
            this.zone5WidthLongPc = data.Zone5WidthLongPc;

            this.zoneWidthTypeCross = data.ZoneWidthTypeCross;
            this.zoneWidthTypeLong = data.ZoneWidthTypeLong;
            this.showGrid = data.ShowGrid;
            this.creationMethod = data.CreationMethod;
            this.rebarGrouping = data.RebarGrouping;
            this.gapBetweenBars = data.GapBetweenBars;
            this.minWeldPointsExtend = data.MinWeldPointsE;
            this.createExtendedOnly = data.CreatExtendOnly;
            this.diamPriority = data.DiamPriority;
            this.groupDefinitionTypeLong = data.GroupDefinitionTypeLong;
            this.groupDefinitionTypeCross = data.GroupDefinitionTypeCross;
            this.abovePlateScan = data.AbovePlateScan;
            this.underPlateScan = data.UnderPlateScan;

            this.classList = data.ClassList;
            this.nameList = data.NameList;
            this.scanHeightType = data.ScanHeightType;
            this.longUDA = data.LongUDA;
            this.crossUDA = data.CrossUDA;

            this.endBracedGirdersCoverThickness = data.EndBracedGirdersCoverThickness;
            this.lastGirderSpacing = data.LastGirderSpacing;
            this.braceGirderSpacing = data.BraceGirderSpacing;
            this.firstGirderSpacing = data.FirstGirderSpacing;
            this.startBracedGirderCoverThickness = data.StartBracedGirderCoverThickness;
            this.bracedGirderStandard = data.BracedGirderStandard;
            this.frontBracedGirdersCoverThickness = data.FrontBracedGirdersCoverThickness;
            this.behindBracedGirdersCoverThickness = data.BehindBracedGirdersCoverThickness;
            this.bracedGirderMinSpacing = data.BracedGirderMinSpacing;
            this.roundGirderLength = data.RoundGirderLength;
            this.countWithBracedGirders = data.CountWithBracedGirders == 0;
            this.bracedGirderMinLegth = data.BracedGirderMinLength;
            this.bracedGirderOpeningSideCover = data.BracedGirderOpeningSideCover;
            this.bracedGirderOpeningCover = data.BracedGirderOpeningCover;
            this.bracedGirderIgnoreOpening = data.BracedGirderIgnoreOpening;
            this.braceGirderSpacingType = data.BraceGirderSpacingType;
            this.bracedGirderType = data.BracedGirderType;        
            this.extraGirders = data.ExtraGirders;
            this.extraGirderOpeningBiggerThan = data.ExtraGirderOpeningBiggerThan;
            this.extraGirderEmbedBiggerThan = data.ExtraGirderEmbedBiggerThan;
            this.embedFiltrGirder = data.EmbedFiltrGirder;
            this.girderAnchorLength = data.GirderAnchorLength;
            this.girderAnchorAngle = data.GirderAnchorAngle;
            this.upBarCover = data.UpBarCover;
            this.floorThickness = data.FloorThickness;
            this.upBarDiameter = data.UpBarDiameter;
            this.mainGirder = data.MainGirder;
            // Set through the properties, whose setters only store the value.
            this.BracedGirderExcelLibrary = data.BracedGirderExcelLibrary;
            this.BracedGirderGroup = data.BracedGirderGroup;

            this.longSideBigHoleCover = data.LongSideBigHoleCover;
            this.longSpaceBigHole = data.LongSpaceBigHole;
            this.crossSpaceBigHole = data.CrossSpaceBigHole;
            this.crossSideBigHoleCover = data.CrossSideBigHoleCover;

            this.addingLongBig = data.AddingLongBig;
            this.minOpSizeLong = data.MinOpSizeLong;
            this.numExtraBarsLong = data.NumExtraBarsLong;
            this.extraBarsDiamLong = data.ExtraBarsDiamLong;
            this.bigOpeningAbove = data.BigOpeningAbove;
            this.addingCrossBig = data.AddingCrossBig;
            this.minOpSizeCross = data.MinOpSizeCross;
            this.numExtraBarsCross = data.NumExtraBarsCross;
            this.extraBarsDiamCross = data.ExtraBarsDiamCross;
            this.bigOpeningNextTo = data.BigOpeningNextTo;
            this.maxDistanceExtraBarsOpening = data.MaxDistanceExtraBarsOpening;
            this.adaptExistBarsBig = data.AdaptExistBarsBig;
            this.maxDistanceNeighbourBarOpening = data.MaxDistanceNeighbourBarOpening;
            this.addLooseBarBig = data.AddLooseBarBig;

            //Data for anchor calculation
            this.anchorCalculationType = data.AnchorCalculationType;
            this.excelAnchorLibrary = data.ExcelAnchorLibrary;
            // These three anchor values go to static members of GeometryHelper. They are therefore
            // shared by every user of GeometryHelper and replaced whenever another instance is
            // built. DefaultNotSetValues fills any that are unset.
            GeometryHelper.Intercept = data.AnchorConstant;
            GeometryHelper.Limit = data.AnchorMinLength;
            GeometryHelper.Slope = data.MultiplicatorBarDiam;
            // Must run last, because it derives some defaults from fields copied above. For
            // example, extendStartUpCover defaults to sideCoverStCross.
            DefaultNotSetValues();
        }
        #endregion
        /// <summary>
        /// Stores the plugin input and resolves its first entry, cast to Identifier, through this
        /// instance's Model; later entries are ignored. Any of these clears isInputValid: null or
        /// empty input, a selection that yields no object, or any exception.
        /// </summary>
        public void SetInputObjects(List<PluginBase.InputDefinition> inputPlugin)
        {
            try
            {
                this._input = inputPlugin;
                // No selection is tried here, because the flag is already cleared. The null check
                // below ends the same way unless an earlier call left selectedObject set.
                if ((this._input == null) || (this._input.Count == 0))
                    this.isInputValid = false;
                else
                    this.selectedObject = this.model.SelectModelObject(this._input[0].GetInput() as Identifier);

                // A resolved object returns early and leaves isInputValid as it was; otherwise the
                // flag is cleared.
                if (this.selectedObject != null)
                    return;
                this.isInputValid = false;
            }
            catch
            {
                // Exceptions from reading the input or selecting the object are swallowed and
                // reported only through the flag.
                this.isInputValid = false;
            }
        }

        /// <summary>
        /// Builds cross-direction zones over length. It gathers the five width, percent, area and
        /// fixed-size inputs, clamps length to maxPatternWidthC and normalises the widths.
        /// ZonesSelect then cuts the zones, with crossDiameters as candidate sizes. Unlike
        /// ZonesLong, it uses local lists and leaves the reduction fields untouched.
        /// </summary>
        public List<Zone> ZonesCross(double length)
        {
            double[] zoneWidthInput = new double[5]
            {
        zone1WidthCross,
        zone2WidthCross,
        zone3WidthCross,
        zone4WidthCross,
        zone5WidthCross
            };

            double[] zoneWidthPercentInput = new double[5]
            {
        zone1WidthCrossPc,
        zone2WidthCrossPc,
        zone3WidthCrossPc,
        zone4WidthCrossPc,
        zone5WidthCrossPc
            };

            double[] zoneRebarAreaInput = new double[5]
            {
        zone1AreaCross,
        zone2AreaCross,
        zone3AreaCross,
        zone4AreaCross,
        zone5AreaCross
            };

            double[] zoneRebarAreaFixInput = new double[5]
            {
        zone1AreaCrossFix,
        zone2AreaCrossFix,
        zone3AreaCrossFix,
        zone4AreaCrossFix,
        zone5AreaCrossFix
            };

            // Width type 1 makes percentType true, and CheckZoneWidthCorrectness then uses the
            // absolute widths. Any other value makes it derive the widths from the percentages.
            bool percentType = (zoneWidthTypeCross == 1);

            // Check if maximum length of pattern is longer than our part
            if (Compare.LT(this.maxPatternWidthC, length))
                length = this.maxPatternWidthC;
            double[] zoneWidhtOutput = CheckZoneWidthCorrectness(percentType, zoneWidthInput, zoneWidthPercentInput, length); // Check numbers incorrect input

            // Selecting rebar sizes
            List<double> widthList = new List<double>();
            List<double> areaList = new List<double>();
            List<double> wiresDistanceFixedList = new List<double>();
            // Each normalised width gets an area. Group definition type 0 scales the per-zone area
            // by the width: area 150 on a 2000-wide zone gives 150 * 2000 / 1000 = 300. Any other
            // type keeps the raw area.
            for (int i = 0; i < zoneWidhtOutput.Length; i++)
            {
                widthList.Add(zoneWidhtOutput[i]);

                if (groupDefinitionTypeCross == 0) // Area divided
                    areaList.Add(zoneRebarAreaInput[i] * zoneWidhtOutput[i] / 1000); // conversion unit: cm to m
                else
                    areaList.Add(zoneRebarAreaInput[i]);

                // The fixed value goes into its own list. ZonesSelect uses it as the zone's single
                // size unless Compare.ZR accepts it.
                wiresDistanceFixedList.Add(zoneRebarAreaFixInput[i]);

                if (zoneWidhtOutput.Length - 1 == i)
                    break;
            }

            // May return fewer than five zones. ZonesSelect skips widths that are not positive and
            // stops once the running total reaches length.
            List<Zone> zones = ZonesSelect(length, widthList, areaList, wiresDistanceFixedList, crossDiameters, groupDefinitionTypeCross);

            foreach (Zone zone in zones)
            {
                // Type 1 turns each zone into a fixed-spacing zone. Whatever requiredDensity the
                // Zone holds after ZonesSelect becomes both minimum and maximum spacing.
                // requiredDensity is then set to double.MaxValue, and GridType to 5. Other types
                // use the cross spacing range and grid type from the settings, including values
                // above 1, which ZonesSelect handled by size.
                if (this.groupDefinitionTypeCross == 1)
                {
                    zone.MinSpace = zone.requiredDensity;
                    zone.MaxSpace = zone.requiredDensity;
                    zone.requiredDensity = double.MaxValue;
                    zone.GridType = 5;
                }
                else
                {
                    zone.MinSpace = this.minSpacingCross;
                    zone.MaxSpace = this.maxSpacingCross;
                    zone.GridType = this.gridTypeCross;
                }
                // Grid size and overhang limits are applied to every zone, whichever branch ran.
                zone.GridSize = this.gridSizeCross;
                zone.MinOverHangStart = this.minOverStartCross;
                zone.MaxOverHangStart = this.maxOverStartCross;
                zone.MinOverHangEnd = this.minOverEndCross;
                zone.MaxOverHangEnd = this.maxOverEndCross;
            }

            return zones;
        }

        /// <summary>
        /// Same steps as ZonesCross for the long direction, with two differences. Widths and areas
        /// are appended to the instance lists widthToUseLong and areaToUseLong instead of locals.
        /// DefaultReductionValues also runs before ZonesSelect, so unset reduction areas take the
        /// per-zone areas just computed.
        /// </summary>
        public List<Zone> ZonesLong(double length)
        {
            double[] zoneWidthInput = new double[5]
            {
        zone1WidthLong,
        zone2WidthLong,
        zone3WidthLong,
        zone4WidthLong,
        zone5WidthLong
            };

            double[] zoneWidthPercentInput = new double[5]
            {
        zone1WidthLongPc,
        zone2WidthLongPc,
        zone3WidthLongPc,
        zone4WidthLongPc,
        zone5WidthLongPc
            };

            double[] zoneRebarAreaInput = new double[5]
            {
        zone1AreaLong,
        zone2AreaLong,
        zone3AreaLong,
        zone4AreaLong,
        zone5AreaLong
            };

            double[] zoneRebarAreaFixInput = new double[5]
            {
        zone1AreaLongFix,
        zone2AreaLongFix,
        zone3AreaLongFix,
        zone4AreaLongFix,
        zone5AreaLongFix
            };


            bool percentType = (zoneWidthTypeLong == 1);

            // Check if maximum length of pattern is longer than our part
            if (Compare.LT(this.maxPatternWidthL, length))
                length = this.maxPatternWidthL;
            double[] zoneWidhtOutput = CheckZoneWidthCorrectness(percentType, zoneWidthInput, zoneWidthPercentInput, length); // Check numbers incorrect input

            // Selecting rebar sizes
            List<double> wiresDistanceFixedList = new List<double>();
            // Each pass appends one width and one area to the instance lists, so a single loop
            // adds five entries to each.
            for (int i = 0; i < zoneWidhtOutput.Length; i++)
            {
                this.widthToUseLong.Add(zoneWidhtOutput[i]);

                if (groupDefinitionTypeLong == 0) // Area divided
                    areaToUseLong.Add(zoneRebarAreaInput[i] * zoneWidhtOutput[i] / 1000); // conversion unit: cm to m
                else
                    areaToUseLong.Add(zoneRebarAreaInput[i]);

                wiresDistanceFixedList.Add(zoneRebarAreaFixInput[i]);

                if (zoneWidhtOutput.Length - 1 == i)
                    break;
            }

            // Must come after the loop, because DefaultReductionValues reads areaToUseLong[0] to
            // [4].
            DefaultReductionValues();

            // widthToUseLong is passed as the width list, so any width ZonesSelect cuts at length
            // is written back into the instance list.
            List<Zone> zones = ZonesSelect(length, widthToUseLong, areaToUseLong, wiresDistanceFixedList, longDiameters, groupDefinitionTypeLong);

            foreach (Zone zone in zones)
            {
                if (this.groupDefinitionTypeLong == 1)
                {
                    zone.MinSpace = zone.requiredDensity;
                    zone.MaxSpace = zone.requiredDensity;
                    zone.requiredDensity = double.MaxValue;
                    zone.GridType = 5;
                }
                else
                {
                    zone.MinSpace = this.minSpacingLong;
                    zone.MaxSpace = this.maxSpacingLong;
                    zone.GridType = this.gridTypeLong;
                }
                zone.GridSize = this.gridSizeLong;
                zone.MinOverHangStart = this.minOverStartLong;
                zone.MaxOverHangStart = this.maxOverStartLong;
                zone.MinOverHangEnd = this.minOverEndLong;
                zone.MaxOverHangEnd = this.maxOverEndLong;
            }

            return zones;
        }

        /// <summary>
        /// Returns five zone widths for length. It writes into and returns the zoneInput array it
        /// was given, and the percent branch also overwrites zonePercentInput. Callers pass fresh
        /// local arrays, so the fields those arrays were built from stay as they were.
        /// </summary>
        private double[] CheckZoneWidthCorrectness(bool percentType, double[] zoneInput, double[] zonePercentInput, double length)
        {
            // Zone widths from percent values
            if (!percentType)
            {
                // This branch runs when percentType is false. Trace with [60, 0, 0, 0, 0] and
                // length 1000: zone 1 spends 60 and gets width 600. Each later zone has no
                // positive value left and is given the remaining 40, so it gets 400. The fill does
                // not add to percentSpent, so every trailing zone gets 400, and ZonesSelect later
                // stops at a total of 1000.
                const double maxPossibleValues = 100; // 100 percent
                double percentSpent = 0;

                for (int i = 0; i < zoneInput.Length; i++)
                {
                    // Trace with [30, 50, 40, 0, 0] and length 1000: 30 and 50 are spent as given.
                    // 40 takes the total to 120, so it is reduced by 20 to 20. The trailing zeros
                    // then match neither the fill nor the spending branch and become 0. The widths
                    // are 300, 500, 200, 0, 0.
                    if (HasNoPositiveValue(i, zonePercentInput) && Compare.LT(percentSpent, maxPossibleValues))
                        zonePercentInput[i] = maxPossibleValues - percentSpent; // remaining zones take the rest
                    else if (Compare.LE(zonePercentInput[i], 0) || Compare.EQ(percentSpent, maxPossibleValues))
                        zonePercentInput[i] = 0;
                    else if (Compare.LT(percentSpent, maxPossibleValues)) // check if remain values available 
                    {
                        percentSpent += zonePercentInput[i];

                        if (Compare.GT(percentSpent, maxPossibleValues))
                        {
                            double remainPercent = maxPossibleValues - percentSpent;
                            zonePercentInput[i] += remainPercent;
                        }
                    }

                    // Widths come from the possibly adjusted percentage of length. A zone left at
                    // 0 percent gets width 0, and ZonesSelect skips it.
                    zoneInput[i] = zonePercentInput[i] * length / 100;
                }

                // Fallback for when no percentage ended up positive: the first zone covers the
                // whole length.
                if (HasNoPositiveValue(0, zonePercentInput))
                    zoneInput[0] = length;

                return zoneInput;
            }

            // Check input values
            double avaibleSurface = 0;
            // Absolute branch: each width is clamped between 0 and length, and the widths are
            // summed. If the sum falls short of length, the last slot takes the difference, so
            // [200, 300, 0, 0, 0] with length 1000 becomes [200, 300, 0, 0, 500]. A sum above
            // length is left here and cut by ZonesSelect, so [800, 800, 0, 0, 0] yields zones of
            // 800 and 200.
            for (int i = 0; i < zoneInput.Length; i++)
            {
                if (Compare.LE(zoneInput[i], 0))
                    zoneInput[i] = 0;

                if (Compare.GT(zoneInput[i], length))
                    zoneInput[i] = length;

                avaibleSurface += zoneInput[i];
            }

            if (Compare.LT(avaibleSurface, length))
                zoneInput[zoneInput.Length - 1] += length - avaibleSurface;

            return zoneInput;
        }

        /// <summary>
        /// Returns true unless some entry from startPoint onward passes Compare.GT against 0. The
        /// scan stops at the first such entry, and an empty range returns true.
        /// </summary>
        private bool HasNoPositiveValue(int startPoint, double[] array)
        {
            bool noPositiveValue = true;
            for (int index = startPoint; index < array.Length; index++)
            {
                if (Compare.GT(array[index], 0))
                {
                    noPositiveValue = false;
                    break;
                }
            }
            return noPositiveValue;
        }

        /// <summary>
        /// Walks the widths in order with a running total. A width that would carry the total past
        /// maxLength is cut to the remainder, a width that is then not positive is skipped, and the
        /// walk stops once the total reaches maxLength. Cuts are written back into rebarSpacing,
        /// which callers may hold. The method argument selects area-based zones (0) or size-based
        /// zones (anything else).
        /// </summary>
        private List<Zone> ZonesSelect(double maxLength, List<double> rebarSpacing, List<double> rebarArea, List<double> rebarAreaFix, string rebarSizes, int method)
        {
            double length = 0; // current length
            List<Zone> zoneList = new List<Zone>();

            for (int zone = 0; zone < rebarSpacing.Count; zone++)
            {
                // Example: maxLength 1000 with widths [600, 400, 400, 400, 400]. The first zone
                // ends at 600, and the second fits exactly and brings the total to 1000, so the
                // walk stops with two zones.
                double totaledLength = length + rebarSpacing[zone];
                double maxCurrentLength = maxLength;

                if (totaledLength > maxCurrentLength)
                    rebarSpacing[zone] = maxCurrentLength - length;

                if (Compare.GT(rebarSpacing[zone], 0))
                {
                    if (method == 0) // by Area
                    {
                        Zone newZone = new Zone(rebarSpacing[zone], rebarArea[zone]);
                        zoneList.Add(newZone);

                        // When Compare.ZR accepts the fixed value, the zone gets every size parsed
                        // from rebarSizes; otherwise the fixed value becomes its only size.
                        if (Compare.ZR(rebarAreaFix[zone]))
                        {
                            newZone.WireSizes = StringListToDoubleArray(rebarSizes);
                        }
                        else
                        {
                            newZone.WireSizes = new double[1];
                            newZone.WireSizes[0] = rebarAreaFix[zone];
                        }
                    }
                    else // by size
                    {
                        // Size-based zones always get exactly one size. That size is the fixed
                        // value unless Compare.ZR accepts it. In that case it is whatever
                        // GeometryHelper.MinOfArray returns for the parsed size list.
                        double wireSize = rebarAreaFix[zone];
                        if (Compare.ZR(wireSize))
                        {
                            wireSize = GeometryHelper.MinOfArray(StringListToDoubleArray(rebarSizes));
                        }

                        Zone zone_ = new Zone(rebarSpacing[zone], rebarArea[zone]);
                        zone_.WireSizes = new double[1];
                        zone_.WireSizes[0] = wireSize;
                        zoneList.Add(zone_);
                    }
                    // Only zones actually added advance the running total, so skipped widths take
                    // up no length.
                    length += rebarSpacing[zone];
                }

                // Stop once the total has reached maxLength; later widths are not looked at.
                if (Compare.GE(length, maxLength))
                    break;
            }

            return zoneList;
        }

        /// <summary>
        /// Reads a text file of wire patterns. A line whose first token contains PATTERN starts a
        /// new pattern. A line whose first two tokens parse as numbers adds a WireLine built from
        /// them to the current pattern. Each pattern is pushed when the next PATTERN line or the
        /// end of the file is reached. Any exception stops reading and keeps only the patterns
        /// already pushed.
        /// </summary>
        private List<List<WireLine>> ReadPatternsFromFile(string path)
        {
            List<List<WireLine>> patterns = new List<List<WireLine>>();
            try
            {
                using (System.IO.StreamReader reader = new System.IO.StreamReader(path))
                {
                    string line;
                    List<WireLine> pattern = null;

                    while ((line = reader.ReadLine()) != null)
                    {
                        // Each line is trimmed and upper-cased so the keyword matches in any case,
                        // then split on spaces and semicolons. Consecutive separators produce
                        // empty tokens. So '100;200' gives a WireLine, but '100  200' with two
                        // spaces does not, because its second token is empty and fails to parse.
                        string line2 = line.Trim(new char[] { ' ', '\n', '\r' });
                        string upperCase = line2.ToUpper();
                        char[] charSeparators = new char[] { ' ', ';' };

                        line = upperCase;
                        string[] numbersArray = line.Split(charSeparators);

                        if (numbersArray.Length > 0)
                        {
                            // The test uses Contains, not equality, so a first token such as
                            // PATTERN1 also starts a new pattern.
                            if (numbersArray[0].Contains("PATTERN"))
                            {
                                // The first PATTERN line has no earlier pattern to push.
                                if (pattern != null)
                                {
                                    patterns.Add(pattern);
                                }
                                pattern = new List<WireLine>();
                            }

                            double x, y;

                            // Parsing uses the current culture's number format. Short-circuit
                            // evaluation means the second token is read only when the first
                            // parses, so a lone keyword token never reaches the second index.
                            if (double.TryParse(numbersArray[0], out x) && double.TryParse(numbersArray[1], out y))
                            {
                                WireLine vector = new WireLine(x, y);
                                pattern.Add(vector);
                            }
                        }
                    }

                    // The last pattern has no PATTERN line after it, so it is pushed here.
                    if (pattern != null)
                    {
                        patterns.Add(pattern);
                    }
                }
            }
            catch (Exception)
            {
            }

            // When nothing was read, callers get null rather than an empty list.
            if (patterns.Count <= 0)
            {
                return null;
            }

            return patterns;
        }

        /// <summary>
        /// Parses a space-separated list, so "2 5  6" gives [2, 5, 6]. Empty tokens from repeated
        /// spaces are skipped. Other tokens go through double.Parse with the current culture, which
        /// throws on text like "2;5" that is not a single number.
        /// </summary>
        private double[] StringListToDoubleArray(string rebarString)
        {
            List<double> rebarDiameters = new List<double>();
            char[] spaceOnly = new char[1];
            spaceOnly[0] = ' ';

            string[] diametersStringArray = rebarString.Split(spaceOnly);

            foreach (string stringDouble in diametersStringArray)
            {
                if (stringDouble != string.Empty)
                {
                    rebarDiameters.Add(double.Parse(stringDouble));
                }
            }

            return rebarDiameters.ToArray();
        }

        /// <summary>
        /// Gives the default cross-zone area according to minMeshAreaCross. Mode 0 returns
        /// minMeshAreaCA as it is. Mode 1 scales what GeometryHelper.MaxOfArray returns for the
        /// five long-zone areas by minMeshAreaCP percent. Any other mode scales minMeshAreaL by
        /// that percent. With the defaults CA 100, CP 20 and L 150, mode 0 gives 100 and mode 2
        /// gives 150 * 20 / 100 = 30.
        /// </summary>
        private double CalculateMinimalMeshArea()
        {
            switch (minMeshAreaCross)
            {
                case 0:
                    {
                        return minMeshAreaCA;
                    }
                case 1:
                    {
                        // Called from DefaultNotSetValues after the long-zone areas are
                        // defaulted.
                        double[] rebarLengthArray = new double[]
                        {
                    zone1AreaLong,
                    zone2AreaLong,
                    zone3AreaLong,
                    zone4AreaLong,
                    zone5AreaLong
                        };

                        // Example: with the long areas all 200 and CP 25, this returns 200 * 0.25
                        // = 50.
                        double percentModificator = minMeshAreaCP / 100;
                        return GeometryHelper.MaxOfArray(rebarLengthArray) * percentModificator;
                    }
                default:
                    {
                        double percentModificator = minMeshAreaCP / 100;
                        return minMeshAreaL * percentModificator;
                    }
            }
        }

        /// <summary>
        /// Replaces each value that plugin.IsDefaultValue flags with a fixed or derived default.
        /// Order matters, because several defaults copy fields set earlier in this method. Examples
        /// are the extend covers from the cross side covers, the braced girder covers from the long
        /// covers, the big-hole spacings from the grid sizes, and the extra bar diameters from the
        /// diameter lists. Reduction values are left to DefaultReductionValues.
        /// </summary>
        private void DefaultNotSetValues()
        {
            if (plugin.IsDefaultValue(prefixLong))
                prefixLong = string.Empty;
            if (plugin.IsDefaultValue(startNoLong))
                startNoLong = 1;
            // Unset grades become the literal text NULL, not a null reference.
            if (plugin.IsDefaultValue(gradeLong))
                gradeLong = "NULL";
            if (plugin.IsDefaultValue(nameLong))
                nameLong = string.Empty;
            // A class of 0 is treated like an unset one. The four bar kinds get 14, 2, 3 and 4 in
            // turn: long, cross, extend and loose.
            if (plugin.IsDefaultValue(classLong) || classLong == 0) classLong = 14;

            if (plugin.IsDefaultValue(prefixCross))
                prefixCross = string.Empty;
            if (plugin.IsDefaultValue(startNoCross))
                startNoCross = 1;
            if (plugin.IsDefaultValue(gradeCross))
                gradeCross = "NULL";
            if (plugin.IsDefaultValue(nameCross))
                nameCross = string.Empty;
            if (plugin.IsDefaultValue(classCross) || classCross == 0) classCross = 2;

            if (plugin.IsDefaultValue(prefixExtend))
                prefixExtend = string.Empty;
            if (plugin.IsDefaultValue(startNoExtend))
                startNoExtend = 1;
            if (plugin.IsDefaultValue(gradeExtend))
                gradeExtend = "NULL";
            if (plugin.IsDefaultValue(nameExtend))
                nameExtend = string.Empty;
            if (plugin.IsDefaultValue(classExtend) || classExtend == 0) classExtend = 3;

            if (plugin.IsDefaultValue(prefixLoose))
                prefixLoose = string.Empty;
            if (plugin.IsDefaultValue(startNoLoose))
                startNoLoose = 1;
            if (plugin.IsDefaultValue(gradeLoose))
                gradeLoose = "NULL";
            if (plugin.IsDefaultValue(nameLoose))
                nameLoose = string.Empty;
            if (plugin.IsDefaultValue(classLoose) || classLoose == 0) classLoose = 4;

            if (plugin.IsDefaultValue(gapBetweenBars))
                gapBetweenBars = 0;
            if (plugin.IsDefaultValue(diamPriority))
                diamPriority = 0;

            if (plugin.IsDefaultValue(minMeshAreaCross))
                minMeshAreaCross = 0;
            if (plugin.IsDefaultValue(minMeshAreaCA))
                minMeshAreaCA = 100;
            if (plugin.IsDefaultValue(minMeshAreaCP))
                minMeshAreaCP = 20;
            if (plugin.IsDefaultValue(minMeshAreaL))
                minMeshAreaL = 150;
            if (plugin.IsDefaultValue(minWeldPointsLong))
                minWeldPointsLong = 2;
            if (plugin.IsDefaultValue(minWeldPointsCross))
                minWeldPointsCross = 2;
            // Extend bars take the long-bar weld count, which was defaulted just above.
            if (plugin.IsDefaultValue(minWeldPointsExtend))
                minWeldPointsExtend = this.minWeldPointsLong;
            if (plugin.IsDefaultValue(maxPatternWidthL))
                maxPatternWidthL = 100000;
            if (plugin.IsDefaultValue(maxPatternWidthC))
                maxPatternWidthC = 100000;

            // An empty diameter list counts as unset. The default list is space separated, as
            // StringListToDoubleArray expects.
            if (plugin.IsDefaultValue(longDiameters) || longDiameters.Length == 0)
                longDiameters = "2 5 6 8 10 12 16 20 25 28";
            if (plugin.IsDefaultValue(crossDiameters) || crossDiameters.Length == 0)
                crossDiameters = "2 5 6 8 10 12 16 20 25 28";
            if (plugin.IsDefaultValue(rebarLengMinL))
                rebarLengMinL = 200;
            if (plugin.IsDefaultValue(rebarLengMaxL))
                rebarLengMaxL = 100000;
            if (plugin.IsDefaultValue(rebarLengMinC))
                rebarLengMinC = 200;
            if (plugin.IsDefaultValue(rebarLengMaxC))
                rebarLengMaxC = 100000;
            if (plugin.IsDefaultValue(minMeshDimensionL))
                minMeshDimensionL = 200;
            if (plugin.IsDefaultValue(maxMeshDimensionL))
                maxMeshDimensionL = 100000;
            if (plugin.IsDefaultValue(minMeshDimensionC))
                minMeshDimensionC = 200;
            if (plugin.IsDefaultValue(maxMeshDimensionC))
                maxMeshDimensionC = 100000;
            if (plugin.IsDefaultValue(createRebars))
                createRebars = 0;

            if (plugin.IsDefaultValue(longDirection))
                longDirection = 0;
            if (plugin.IsDefaultValue(upDirection))
                upDirection = 0;
            if (plugin.IsDefaultValue(topDistance))
                topDistance = 25;
            if (plugin.IsDefaultValue(bottomDistance))
                bottomDistance = 25;
            if (plugin.IsDefaultValue(rebarGrouping))
                rebarGrouping = 0;
            if (plugin.IsDefaultValue(createExtendedOnly))
                createExtendedOnly = 1;
            if (plugin.IsDefaultValue(groupDefinitionTypeLong))
                groupDefinitionTypeLong = 0;
            if (plugin.IsDefaultValue(groupDefinitionTypeCross))
                groupDefinitionTypeCross = 0;

            // The cross-zone area is derived through CalculateMinimalMeshArea, so
            // minMeshAreaCross, minMeshAreaCA, minMeshAreaCP, minMeshAreaL and the long-zone
            // areas must already be defaulted.
            if (plugin.IsDefaultValue(zone1AreaLong))
                zone1AreaLong = minMeshAreaL;
            if (plugin.IsDefaultValue(zone2AreaLong))
                zone2AreaLong = minMeshAreaL;
            if (plugin.IsDefaultValue(zone3AreaLong))
                zone3AreaLong = minMeshAreaL;
            if (plugin.IsDefaultValue(zone4AreaLong))
                zone4AreaLong = minMeshAreaL;
            if (plugin.IsDefaultValue(zone5AreaLong))
                zone5AreaLong = minMeshAreaL;
            // With the defaults (mode 0, CA 100), each unset cross area becomes 100, while each
            // unset long area above becomes minMeshAreaL, which is 150 by default.
            if (plugin.IsDefaultValue(zone1AreaCross))
                zone1AreaCross = this.CalculateMinimalMeshArea();
            if (plugin.IsDefaultValue(zone1AreaCrossFix))
                zone1AreaCrossFix = 0;
            if (plugin.IsDefaultValue(zone1AreaLongFix))
                zone1AreaLongFix = 0;
            // Zero widths leave the split to CheckZoneWidthCorrectness. All-zero percentages give
            // the first zone the whole length. All-zero absolute widths put the whole length into
            // the last slot, so ZonesSelect yields only that zone.
            if (plugin.IsDefaultValue(zone1WidthCross))
                zone1WidthCross = 0;
            if (plugin.IsDefaultValue(zone1WidthCrossPc))
                zone1WidthCrossPc = 0;
            if (plugin.IsDefaultValue(zone1WidthLong))
                zone1WidthLong = 0;
            if (plugin.IsDefaultValue(zone1WidthLongPc))
                zone1WidthLongPc = 0;

            if (plugin.IsDefaultValue(zone2AreaCross))
                zone2AreaCross = this.CalculateMinimalMeshArea();
            if (plugin.IsDefaultValue(zone2AreaCrossFix))
                zone2AreaCrossFix = 0;
            if (plugin.IsDefaultValue(zone2AreaLongFix))
                zone2AreaLongFix = 0;

            if (plugin.IsDefaultValue(zone3AreaCross))
                zone3AreaCross = CalculateMinimalMeshArea();
            if (plugin.IsDefaultValue(zone3AreaCrossFix))
                zone3AreaCrossFix = 0;
            if (plugin.IsDefaultValue(zone3AreaLongFix))
                zone3AreaLongFix = 0;

            if (plugin.IsDefaultValue(zone4AreaCross))
                zone4AreaCross = CalculateMinimalMeshArea();
            if (plugin.IsDefaultValue(zone4AreaCrossFix))
                zone4AreaCrossFix = 0;
            if (plugin.IsDefaultValue(zone4AreaLongFix))
                zone4AreaLongFix = 0;

            if (plugin.IsDefaultValue(zone5AreaCross))
                zone5AreaCross = CalculateMinimalMeshArea();
            if (plugin.IsDefaultValue(zone5AreaCrossFix))
                zone5AreaCrossFix = 0;
            if (plugin.IsDefaultValue(zone5AreaLongFix))
                zone5AreaLongFix = 0;

            // Width type 0 selects the percent branch of CheckZoneWidthCorrectness, since only 1
            // selects absolute widths there.
            if (plugin.IsDefaultValue(zoneWidthTypeCross))
                zoneWidthTypeCross = 0;
            if (plugin.IsDefaultValue(zoneWidthTypeLong))
                zoneWidthTypeLong = 0;

            if (plugin.IsDefaultValue(zone2WidthCross))
                zone2WidthCross = 0;
            if (plugin.IsDefaultValue(zone2WidthCrossPc))
                zone2WidthCrossPc = 0;
            if (plugin.IsDefaultValue(zone2WidthLong))
                zone2WidthLong = 0;
            if (plugin.IsDefaultValue(zone2WidthLongPc))
                zone2WidthLongPc = 0;

            if (plugin.IsDefaultValue(zone3WidthCross))
                zone3WidthCross = 0;
            if (plugin.IsDefaultValue(zone3WidthCrossPc))
                zone3WidthCrossPc = 0;
            if (plugin.IsDefaultValue(zone3WidthLong))
                zone3WidthLong = 0;
            if (plugin.IsDefaultValue(zone3WidthLongPc))
                zone3WidthLongPc = 0;

            if (plugin.IsDefaultValue(zone4WidthCross))
                zone4WidthCross = 0;
            if (plugin.IsDefaultValue(zone4WidthCrossPc))
                zone4WidthCrossPc = 0;
            if (plugin.IsDefaultValue(zone4WidthLong))
                zone4WidthLong = 0;
            if (plugin.IsDefaultValue(zone4WidthLongPc))
                zone4WidthLongPc = 0;

            if (plugin.IsDefaultValue(zone5WidthCross))
                zone5WidthCross = 0;
            if (plugin.IsDefaultValue(zone5WidthCrossPc))
                zone5WidthCrossPc = 0;
            if (plugin.IsDefaultValue(zone5WidthLong))
                zone5WidthLong = 0;
            if (plugin.IsDefaultValue(zone5WidthLongPc))
                zone5WidthLongPc = 0;

            if (plugin.IsDefaultValue(creationMethod))
                creationMethod = 0;

            if (plugin.IsDefaultValue(sideCoverStLong))
                sideCoverStLong = 25;
            if (plugin.IsDefaultValue(sideCoverEndLong))
                sideCoverEndLong = 25;
            if (plugin.IsDefaultValue(sideCoverStCross))
                sideCoverStCross = 25;
            if (plugin.IsDefaultValue(sideCoverEndCross))
                sideCoverEndCross = 25;

            if (plugin.IsDefaultValue(minOverStartLong))
                minOverStartLong = 25;
            if (plugin.IsDefaultValue(maxOverStartLong))
                maxOverStartLong = 800;
            if (plugin.IsDefaultValue(minOverEndLong))
                minOverEndLong = 25;
            if (plugin.IsDefaultValue(maxOverEndLong))
                maxOverEndLong = 800;
            if (plugin.IsDefaultValue(minOverStartCross))
                minOverStartCross = 25;
            if (plugin.IsDefaultValue(maxOverStartCross))
                maxOverStartCross = 800;
            if (plugin.IsDefaultValue(minOverEndCross))
                minOverEndCross = 25;
            if (plugin.IsDefaultValue(maxOverEndCross))
                maxOverEndCross = 800;

            if (plugin.IsDefaultValue(gridWireCountLong))
                gridWireCountLong = 1000;
            if (plugin.IsDefaultValue(gridSizeLong))
                gridSizeLong = 50;
            if (plugin.IsDefaultValue(gridWireCountCross))
                gridWireCountCross = 1000;
            if (plugin.IsDefaultValue(gridSizeCross))
                gridSizeCross = 50;
            if (plugin.IsDefaultValue(minSpacingCross))
                minSpacingCross = 50;
            if (plugin.IsDefaultValue(maxSpacingCross))
                maxSpacingCross = 200;
            if (plugin.IsDefaultValue(minSpacingLong))
                minSpacingLong = 50;
            if (plugin.IsDefaultValue(maxSpacingLong))
                maxSpacingLong = 200;
            if (plugin.IsDefaultValue(gridTypeCross))
                gridTypeCross = 0;
            if (plugin.IsDefaultValue(gridTypeLong))
                gridTypeLong = 0;

            // An empty filter string counts as unset and gets the default filter pattern.
            if (plugin.IsDefaultValue(embedFiltr) || embedFiltr == string.Empty)
                embedFiltr = "ENA*";
            if (plugin.IsDefaultValue(looseRebarAngle))
                looseRebarAngle = 45;
            if (plugin.IsDefaultValue(adaptExistRebar))
                adaptExistRebar = 0;
            if (plugin.IsDefaultValue(addingLong))
                addingLong = 0;
            if (plugin.IsDefaultValue(minDensityOpLong))
                minDensityOpLong = 200;
            if (plugin.IsDefaultValue(minDensityEmLong))
                minDensityEmLong = 200;
            if (plugin.IsDefaultValue(looseDiamLong))
                looseDiamLong = "10";
            if (plugin.IsDefaultValue(addingCross))
                addingCross = 0;
            if (plugin.IsDefaultValue(minDensityOpCross))
                minDensityOpCross = 200;
            if (plugin.IsDefaultValue(minDensityEmCross))
                minDensityEmCross = 200;
            if (plugin.IsDefaultValue(looseDiamCross))
                looseDiamCross = "10";
            if (plugin.IsDefaultValue(longSideHoleCover))
                longSideHoleCover = 25;
            if (plugin.IsDefaultValue(crossHoleCover))
                crossHoleCover = 25;
            if (plugin.IsDefaultValue(longHoleCover))
                longHoleCover = 25;
            if (plugin.IsDefaultValue(crossSideHoleCover))
                crossSideHoleCover = 25;

            if (plugin.IsDefaultValue(extraBorderBar))
                extraBorderBar = 0;
            if (plugin.IsDefaultValue(distanceToBorderBar))
                distanceToBorderBar = 100;
            if (plugin.IsDefaultValue(borderBarDiameter))
                borderBarDiameter = 6;

            if (plugin.IsDefaultValue(bendHeightStart))
                bendHeightStart = 200;
            if (plugin.IsDefaultValue(bendHeightEnd))
                bendHeightEnd = 200;
            if (plugin.IsDefaultValue(disToBendStart))
                disToBendStart = 100;
            if (plugin.IsDefaultValue(disToBendEnd))
                disToBendEnd = 100;
            if (plugin.IsDefaultValue(bendLengthStart))
                bendLengthStart = 200;
            if (plugin.IsDefaultValue(bendLengthEnd))
                bendLengthEnd = 200;

            if (plugin.IsDefaultValue(extendStartCover))
                extendStartCover = 500;
            if (plugin.IsDefaultValue(extendEndCover))
                extendEndCover = 500;

            if (plugin.IsDefaultValue(extendEndLength))
                extendEndLength = 300;
            if (plugin.IsDefaultValue(extendStLength))
                extendStLength = 300;

            if (plugin.IsDefaultValue(extendBegin))
                extendBegin = 0;
            // The extend covers copy the cross side covers, which are defaulted further up.
            if (plugin.IsDefaultValue(extendStartUpCover))
                extendStartUpCover = sideCoverStCross;
            if (plugin.IsDefaultValue(extendStartDwCover))
                extendStartDwCover = sideCoverEndCross;
            if (plugin.IsDefaultValue(extendTypeStart))
                extendTypeStart = 0;
            if (plugin.IsDefaultValue(startExtendDiam))
                startExtendDiam = 8;
            // Count and distance are defaulted together. If both are unset, the result is 10 bars
            // at distance 100, and spacingTypeStart stays true. A distance without a count sets
            // the count to 0 and clears spacingTypeStart. A given count leaves spacingTypeStart
            // true whatever the distance.
            if (plugin.IsDefaultValue(startExtendNumber) && plugin.IsDefaultValue(startExtendDis))
                startExtendNumber = 10;
            else if (plugin.IsDefaultValue(startExtendNumber))
            {
                startExtendNumber = 0;
                spacingTypeStart = false;
            }
            if (plugin.IsDefaultValue(startExtendDis))
                startExtendDis = 100;
            if (plugin.IsDefaultValue(extendEnd))
                extendEnd = 0;
            if (plugin.IsDefaultValue(extendEndUpCover))
                extendEndUpCover = sideCoverStCross;
            if (plugin.IsDefaultValue(extendEndDwCover))
                extendEndDwCover = sideCoverEndCross;
            if (plugin.IsDefaultValue(extendTypeEnd))
                extendTypeEnd = 0;
            if (plugin.IsDefaultValue(endExtendDiam))
                endExtendDiam = 8;
            // Same count and distance rule for the end side, applied to spacingTypeEnd.
            if (plugin.IsDefaultValue(endExtendNumber) && plugin.IsDefaultValue(endExtendDis))
                endExtendNumber = 10;
            else if (plugin.IsDefaultValue(endExtendNumber))
            {
                endExtendNumber = 0;
                spacingTypeEnd = false;
            }
            if (plugin.IsDefaultValue(endExtendDis))
                endExtendDis = 100;
            if (plugin.IsDefaultValue(abovePlateScan))
                abovePlateScan = 2000;
            if (plugin.IsDefaultValue(underPlateScan))
                underPlateScan = 2000;
            // Default class list is space separated, and the default name list is semicolon
            // separated with wildcards.
            if (plugin.IsDefaultValue(classList))
                classList = "1 7 8 9";
            if (plugin.IsDefaultValue(nameList))
                nameList = "B*;R*;P*;D*;Q*";
            if (plugin.IsDefaultValue(scanHeightType))
                scanHeightType = 1;

            if (plugin.IsDefaultValue(longUDA))
                longUDA = "CubeLongbars";
            if (plugin.IsDefaultValue(crossUDA))
                crossUDA = "CubeCrossbars";

            if (plugin.IsDefaultValue(endBracedGirdersCoverThickness))
                endBracedGirdersCoverThickness = 200;
            if (plugin.IsDefaultValue(lastGirderSpacing))
                lastGirderSpacing = 0;

            if (plugin.IsDefaultValue(braceGirderSpacing))
                braceGirderSpacing = 500;
            if (plugin.IsDefaultValue(firstGirderSpacing))
                firstGirderSpacing = 0;

            if (plugin.IsDefaultValue(startBracedGirderCoverThickness))
                startBracedGirderCoverThickness = 200;
            if (plugin.IsDefaultValue(bracedGirderStandard))
                bracedGirderStandard = "ENA*";
            // The braced girder front and back covers copy the long side covers. The opening
            // covers further down copy the long hole covers, which were defaulted earlier.
            if (plugin.IsDefaultValue(frontBracedGirdersCoverThickness))
                frontBracedGirdersCoverThickness = sideCoverStLong;
            if (plugin.IsDefaultValue(behindBracedGirdersCoverThickness))
                behindBracedGirdersCoverThickness = sideCoverEndLong;
            if (plugin.IsDefaultValue(bracedGirderMinSpacing))
                bracedGirderMinSpacing = 0;
            if (plugin.IsDefaultValue(roundGirderLength))
                roundGirderLength = 50;
            if (plugin.IsDefaultValue(bracedGirderMinLegth))
                bracedGirderMinLegth = 0;
            if (plugin.IsDefaultValue(bracedGirderOpeningSideCover))
                bracedGirderOpeningSideCover = longSideHoleCover;
            if (plugin.IsDefaultValue(bracedGirderOpeningCover))
                bracedGirderOpeningCover = longHoleCover;
            if (plugin.IsDefaultValue(bracedGirderIgnoreOpening))
                bracedGirderIgnoreOpening = 0;
            if (plugin.IsDefaultValue(braceGirderSpacingType))
                braceGirderSpacingType = 0;
            if (plugin.IsDefaultValue(bracedGirderType))
                bracedGirderType = 0;
            if (plugin.IsDefaultValue(extraGirders))
                extraGirders = 1;
            if (plugin.IsDefaultValue(extraGirderOpeningBiggerThan))
                extraGirderOpeningBiggerThan = 300;
            if (plugin.IsDefaultValue(extraGirderEmbedBiggerThan))
                extraGirderEmbedBiggerThan = 300;
            if (plugin.IsDefaultValue(embedFiltrGirder) || embedFiltrGirder == string.Empty)
                embedFiltrGirder = "ENA*";
            if (plugin.IsDefaultValue(girderAnchorLength))
                girderAnchorLength = 300;
            if (plugin.IsDefaultValue(girderAnchorAngle))
                girderAnchorAngle = 45;
            if (plugin.IsDefaultValue(upBarCover))
                upBarCover = 30;
            if (plugin.IsDefaultValue(floorThickness))
                floorThickness = 250;
            if (plugin.IsDefaultValue(upBarDiameter))
                upBarDiameter = 12;
            if (plugin.IsDefaultValue(mainGirder))
                mainGirder = 3;

            if (plugin.IsDefaultValue(longSideBigHoleCover))
                longSideBigHoleCover = 25;
            // The big-hole spacings default to the grid size of the same direction, which is 50
            // unless it was set.
            if (plugin.IsDefaultValue(longSpaceBigHole))
                longSpaceBigHole = gridSizeLong;
            if (plugin.IsDefaultValue(crossSpaceBigHole))
                crossSpaceBigHole = gridSizeCross;
            if (plugin.IsDefaultValue(crossSideBigHoleCover))
                crossSideBigHoleCover = 25;

            if (plugin.IsDefaultValue(addingLongBig))
                addingLongBig = 0;
            if (plugin.IsDefaultValue(minOpSizeLong))
                minOpSizeLong = 1000;
            if (plugin.IsDefaultValue(numExtraBarsLong))
                numExtraBarsLong = 2;
            // The default extra diameter is what GeometryHelper.MinOfList returns for the parsed
            // long diameter list, cast to int and stored as text. longDiameters has already been
            // defaulted above.
            if (plugin.IsDefaultValue(extraBarsDiamLong))
                extraBarsDiamLong = ((int)GeometryHelper.MinOfList(GeometryHelper.ParseNumbers(longDiameters))).ToString();
            if (plugin.IsDefaultValue(bigOpeningAbove))
                bigOpeningAbove = 0;

            if (plugin.IsDefaultValue(addingCrossBig))
                addingCrossBig = 0;
            if (plugin.IsDefaultValue(minOpSizeCross))
                minOpSizeCross = 500;
            if (plugin.IsDefaultValue(numExtraBarsCross))
                numExtraBarsCross = 2;
            if (plugin.IsDefaultValue(extraBarsDiamCross))
                extraBarsDiamCross = ((int)GeometryHelper.MinOfList(GeometryHelper.ParseNumbers(crossDiameters))).ToString();
            if (plugin.IsDefaultValue(bigOpeningNextTo))
                bigOpeningNextTo = 0;
            if (plugin.IsDefaultValue(maxDistanceExtraBarsOpening))
                maxDistanceExtraBarsOpening = 300;
            if (plugin.IsDefaultValue(adaptExistBarsBig))
                adaptExistBarsBig = 0;
            if (plugin.IsDefaultValue(maxDistanceNeighbourBarOpening))
                maxDistanceNeighbourBarOpening = 400;
            if (plugin.IsDefaultValue(addLooseBarBig))
                addLooseBarBig = 0;

            /* Anchorage calculations */
            if (plugin.IsDefaultValue(anchorCalculationType))
                anchorCalculationType = 0;
            // These check the static GeometryHelper members the constructor just wrote. A
            // replacement made here is therefore also shared through GeometryHelper.
            if (plugin.IsDefaultValue(GeometryHelper.Intercept))
                GeometryHelper.Intercept = 0;
            if (plugin.IsDefaultValue(GeometryHelper.Limit))
                GeometryHelper.Limit = 150;
            if (plugin.IsDefaultValue(GeometryHelper.Slope))
                GeometryHelper.Slope = 40;
        }

        /// <summary>
        /// Fills unset start and end reduction areas zone by zone from areaToUseLong, and sets
        /// unset percentages to 100. Unset lengths, distance types, redValType and zoneEqual become
        /// 0. It indexes areaToUseLong[0] to [4], so it needs the five areas ZonesLong adds just
        /// before calling it.
        /// </summary>
        private void DefaultReductionValues()
        {
            // Example: with group type 0, a zone 1 of width 2000 and area 150, an unset
            // zone1MeshRedBegin becomes 300, the scaled area, not the raw 150.
            if (plugin.IsDefaultValue(zone1MeshRedBegin))
                zone1MeshRedBegin = this.areaToUseLong[0];
            if (plugin.IsDefaultValue(zone2MeshRedBegin))
                zone2MeshRedBegin = this.areaToUseLong[1];
            if (plugin.IsDefaultValue(zone3MeshRedBegin))
                zone3MeshRedBegin = this.areaToUseLong[2];
            if (plugin.IsDefaultValue(zone4MeshRedBegin))
                zone4MeshRedBegin = this.areaToUseLong[3];
            if (plugin.IsDefaultValue(zone5MeshRedBegin))
                zone5MeshRedBegin = this.areaToUseLong[4];
            if (plugin.IsDefaultValue(zone1RedPercentBeg))
                zone1RedPercentBeg = 100;
            if (plugin.IsDefaultValue(zone2RedPercentBeg))
                zone2RedPercentBeg = 100;
            if (plugin.IsDefaultValue(zone3RedPercentBeg))
                zone3RedPercentBeg = 100;
            if (plugin.IsDefaultValue(zone4RedPercentBeg))
                zone4RedPercentBeg = 100;
            if (plugin.IsDefaultValue(zone5RedPercentBeg))
                zone5RedPercentBeg = 100;
            if (plugin.IsDefaultValue(zone1MeshRedEnd))
                zone1MeshRedEnd = this.areaToUseLong[0];
            if (plugin.IsDefaultValue(zone2MeshRedEnd))
            {
                zone2MeshRedEnd = this.areaToUseLong[1];
            }
            if (plugin.IsDefaultValue(zone3MeshRedEnd))
                zone3MeshRedEnd = this.areaToUseLong[2];
            if (plugin.IsDefaultValue(zone4MeshRedEnd))
                zone4MeshRedEnd = this.areaToUseLong[3];
            if (plugin.IsDefaultValue(zone5MeshRedEnd))
                zone5MeshRedEnd = this.areaToUseLong[4];
            if (plugin.IsDefaultValue(zone1RedPercentEnd))
                zone1RedPercentEnd = 100;
            if (plugin.IsDefaultValue(zone2RedPercentEnd))
                zone2RedPercentEnd = 100;
            if (plugin.IsDefaultValue(zone3RedPercentEnd))
                zone3RedPercentEnd = 100;
            if (plugin.IsDefaultValue(zone4RedPercentEnd))
                zone4RedPercentEnd = 100;
            if (plugin.IsDefaultValue(zone5RedPercentEnd))
                zone5RedPercentEnd = 100;

            // In option 0 all five slots were copied from one common value, so either all of them
            // are unset or none are.
            for (int i = 0; i < this.reductionLegthBeg.Length; i++)
            {
                if (plugin.IsDefaultValue(this.reductionLegthBeg[i]))
                    this.reductionLegthBeg[i] = 0;
            }
            for (int j = 0; j < reductionLegthEnd.Length; j++)
            {
                if (plugin.IsDefaultValue(this.reductionLegthEnd[j]))
                    this.reductionLegthEnd[j] = 0;
            }
            // In option 0 these types hold RedDistanceType + 1, or stay unset when it is unset.
            for (int h = 0; h < reductionDistanceBeginType.Length; h++)
            {
                if (plugin.IsDefaultValue(this.reductionDistanceBeginType[h]))
                    this.reductionDistanceBeginType[h] = 0;
            }
            for (int k = 0; k < reductionDistanceEndType.Length; k++)
            {
                if (plugin.IsDefaultValue(this.reductionDistanceEndType[k]))
                    this.reductionDistanceEndType[k] = 0;
            }
            if (plugin.IsDefaultValue(redValType))
                redValType = 0;
            if (plugin.IsDefaultValue(zoneEqual))
                zoneEqual = 0;
        }
    }
}
