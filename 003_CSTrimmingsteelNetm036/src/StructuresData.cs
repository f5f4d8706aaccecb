namespace CS_Trimming_steel_Net_m036
{
    using Tekla.Structures.Plugins;

    /// <summary>The dialog values of the plugin, bound by the names in [StructuresField] (the dialog binds the same names).</summary>
    public class StructuresData
    {
        [StructuresField("space")]
        public double space;
        [StructuresField("MainbeamOffset")]
        public double MainbeamOffset;
        [StructuresField("SupporthandOffset")]
        public double SupporthandOffset;
        [StructuresField("SupporthandOffsetEnlarge")]
        public double SupporthandOffsetEnlarge;
        [StructuresField("SupporthandOffsetCenter")]
        public double SupporthandOffsetCenter;
        [StructuresField("LoadValue")]
        public double LoadValue;
        [StructuresField("loadPoint")]
        public int loadPoint;
        [StructuresField("BasePlateProfile")]
        public string BasePlateProfile;
        [StructuresField("material")]
        public string material;
        [StructuresField("name")]
        public string name;
        [StructuresField("Class")]
        public string Class;
        [StructuresField("mainBeamPrefix")]
        public string mainBeamPrefix;
        [StructuresField("mainBeamStartNo")]
        public int mainBeamStartNo;
        [StructuresField("mainAsmNoPrefix")]
        public string mainAsmNoPrefix;
        [StructuresField("mainAsmStartNo")]
        public int mainAsmStartNo;
        [StructuresField("groupedLMNo")]
        public int groupedLMNo;
        [StructuresField("stiffenerProfile")]
        public string stiffenerProfile;
        [StructuresField("MainBeamMaterial")]
        public string MainBeamMaterial;
        [StructuresField("mainBeamName")]
        public string mainBeamName;
        [StructuresField("mainBeamClass")]
        public string mainBeamClass;
        [StructuresField("stiffenerPrefix")]
        public string stiffenerPrefix;
        [StructuresField("stiffenerStartNo")]
        public int stiffenerStartNo;
        [StructuresField("stiffenerAsmNoPrefix")]
        public string stiffenerAsmNoPrefix;
        [StructuresField("stiffenerAsmStartNo")]
        public int stiffenerAsmStartNo;
        [StructuresField("stiffenerGroupedLMNo")]
        public int stiffenerGroupedLMNo;
        [StructuresField("lengthWeld")]
        public double lengthWeld;
        [StructuresField("legLengthWeld")]
        public double legLengthWeld;
        [StructuresField("typeAboveWeld")]
        public int typeAboveWeld;
        [StructuresField("typeBelowWeld")]
        public int typeBelowWeld;
        [StructuresField("angleAbove")]
        public double angleAbove;
        [StructuresField("angleBelow")]
        public double angleBelow;
        [StructuresField("ContourAbove")]
        public int ContourAbove;
        [StructuresField("ContourBelow")]
        public int ContourBelow;
        [StructuresField("FinishAbove")]
        public int FinishAbove;
        [StructuresField("FinishBelow")]
        public int FinishBelow;
        [StructuresField("LengthAbove")]
        public double LengthAbove;
        [StructuresField("LengthBelow")]
        public double LengthBelow;
        [StructuresField("PitchAbove")]
        public double PitchAbove;
        [StructuresField("PitchBelow")]
        public double PitchBelow;
        [StructuresField("AroundWeldEnum")]
        public int AroundWeldEnum;
        [StructuresField("weldToFieldEnum")]
        public int weldToFieldEnum;
        [StructuresField("RootFace")]
        public double RootFace;
        [StructuresField("RootValue")]
        public double RootValue;
        [StructuresField("ArrowPitchFinish")]
        public double ArrowPitchFinish;
        [StructuresField("IntermittentNumber")]
        public int IntermittentNumber;
        [StructuresField("weldConnected")]
        public int weldConnected;
        [StructuresField("Prefix")]
        public string Prefix;
    }
}
