namespace CS_Brick_wall_opening_Net_m032
{
    using Tekla.Structures.Plugins;

    /// <summary>The dialog values of the plugin, bound by the names in [StructuresField] (the dialog binds the same names).</summary>
    public class StructuresData
    {
        [StructuresField("offsetX1")]
        public double offsetX1;
        [StructuresField("offsetX2")]
        public double offsetX2;
        [StructuresField("offsetY1")]
        public double offsetY1;
        [StructuresField("offsetY2")]
        public double offsetY2;
        [StructuresField("distance")]
        public double distance;
        [StructuresField("horizontalType")]
        public int horizontalType;
        [StructuresField("horizontalPoint")]
        public int horizontalPoint;
        [StructuresField("openingWidth")]
        public double openingWidth;
        [StructuresField("verticalType")]
        public int verticalType;
        [StructuresField("verticalPoint")]
        public int verticalPoint;
        [StructuresField("openingHeight")]
        public double openingHeight;
        [StructuresField("bottomOffset")]
        public double bottomOffset;
        [StructuresField("topOffset")]
        public double topOffset;
        [StructuresField("maxExists")]
        public double maxExists;
        [StructuresField("lowerFloorHeightType")]
        public int lowerFloorHeightType;
        [StructuresField("existhigh1")]
        public double existhigh1;
        [StructuresField("existhigh2")]
        public double existhigh2;
        [StructuresField("extend1")]
        public double extend1;
        [StructuresField("extend2")]
        public double extend2;
        [StructuresField("extendOnPlan")]
        public double extendOnPlan;
        [StructuresField("min1")]
        public double min1;
        [StructuresField("lintelProfile")]
        public string lintelProfile;
        [StructuresField("lintelExtend1")]
        public double lintelExtend1;
        [StructuresField("lintelExtend2")]
        public double lintelExtend2;
        [StructuresField("wallheight")]
        public double wallheight;
        [StructuresField("wallRotation")]
        public int wallRotation;
        [StructuresField("positionHigh")]
        public double positionHigh;
        [StructuresField("wallForPlank")]
        public int wallForPlank;
        [StructuresField("reverseWall")]
        public int reverseWall;
        [StructuresField("material")]
        public string material;
        [StructuresField("name")]
        public string name;
        [StructuresField("rGB_class")]
        public string rGB_class;
        [StructuresField("prefixPosNum")]
        public string prefixPosNum;
        [StructuresField("startPosNum")]
        public int startPosNum;
        [StructuresField("prefixAsbNum")]
        public string prefixAsbNum;
        [StructuresField("startAsbNum")]
        public int startAsbNum;
        [StructuresField("mark")]
        public string mark;
        [StructuresField("position")]
        public string position;
        [StructuresField("selected")]
        public int selected;
        [StructuresField("topLeftBeam")]
        public int topLeftBeam;
        [StructuresField("topRightBeam")]
        public int topRightBeam;
        [StructuresField("bottomLeftBeam")]
        public int bottomLeftBeam;
        [StructuresField("bottomRightBeam")]
        public int bottomRightBeam;
        [StructuresField("profile")]
        public string profile;
        [StructuresField("rotation")]
        public int rotation;
        [StructuresField("sideMaterial")]
        public string sideMaterial;
        [StructuresField("sideName")]
        public string sideName;
        [StructuresField("sideClass")]
        public string sideClass;
        [StructuresField("sidePrefixPosNum")]
        public string sidePrefixPosNum;
        [StructuresField("sideStartPosNum")]
        public int sideStartPosNum;
        [StructuresField("sidePrefixAsbNum")]
        public string sidePrefixAsbNum;
        [StructuresField("sideStartAsbNum")]
        public int sideStartAsbNum;
        [StructuresField("sideAssemblyMode")]
        public int sideAssemblyMode;
        [StructuresField("weldSizeAbove")]
        public double weldSizeAbove;
        [StructuresField("weldSizeBelow")]
        public double weldSizeBelow;
        [StructuresField("weldTypeAbove")]
        public int weldTypeAbove;
        [StructuresField("weldTypeBelow")]
        public int weldTypeBelow;
        [StructuresField("weldAngleAbove")]
        public double weldAngleAbove;
        [StructuresField("weldAngleBelow")]
        public double weldAngleBelow;
        [StructuresField("weldContourAbove")]
        public int weldContourAbove;
        [StructuresField("weldContourBelow")]
        public int weldContourBelow;
        [StructuresField("weldFinishAbove")]
        public int weldFinishAbove;
        [StructuresField("weldFinishBelow")]
        public int weldFinishBelow;
        [StructuresField("weldLengthAbove")]
        public double weldLengthAbove;
        [StructuresField("weldLengthBelow")]
        public double weldLengthBelow;
        [StructuresField("weldPitchAbove")]
        public double weldPitchAbove;
        [StructuresField("weldPitchBelow")]
        public double weldPitchBelow;
        [StructuresField("weldAround")]
        public int weldAround;
        [StructuresField("weldShopWeld")]
        public int weldShopWeld;
        [StructuresField("weldRootFaceAbove")]
        public double weldRootFaceAbove;
        [StructuresField("weldIndependent")]
        public int weldIndependent;
        [StructuresField("weldText")]
        public string weldText;
        [StructuresField("dim")]
        public double dim;
        [StructuresField("root")]
        public double root;
        [StructuresField("createWeld")]
        public int createWeld;
    }
}
