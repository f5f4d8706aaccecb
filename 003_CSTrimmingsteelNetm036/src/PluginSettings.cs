namespace CS_Trimming_steel_Net_m036
{
    using System.Collections.Generic;
    using Tekla.Structures.Model;
    using Tekla.Structures.Plugins;

    /// <summary>
    /// The settings the plugin reads: the dialog values of its data, with the plugin's defaults where a field is unset
    /// (unset text is empty, unset numbers are 0 unless the plugin has a constant for them).
    /// </summary>
    public class PluginSettings
    {
        private readonly PluginBase plugin;
        private readonly StructuresData data;

        public Model Model;
        public bool IsValid;

        public double space;
        public double MainbeamOffset;
        public double SupporthandOffset;
        public double SupporthandOffsetEnlarge;
        public double SupporthandOffsetCenter;
        public double LoadValue;
        public int loadPoint;
        public string BasePlateProfile;
        public string material;
        public string name;
        public string Class;
        public string mainBeamPrefix;
        public int mainBeamStartNo;
        public string mainAsmNoPrefix;
        public int mainAsmStartNo;
        public int groupedLMNo;
        public string stiffenerProfile;
        public string MainBeamMaterial;
        public string mainBeamName;
        public string mainBeamClass;
        public string stiffenerPrefix;
        public int stiffenerStartNo;
        public string stiffenerAsmNoPrefix;
        public int stiffenerAsmStartNo;
        public int stiffenerGroupedLMNo;
        public double lengthWeld;
        public double legLengthWeld;
        public int typeAboveWeld;
        public int typeBelowWeld;
        public double angleAbove;
        public double angleBelow;
        public int ContourAbove;
        public int ContourBelow;
        public int FinishAbove;
        public int FinishBelow;
        public double LengthAbove;
        public double LengthBelow;
        public double PitchAbove;
        public double PitchBelow;
        public int AroundWeldEnum;
        public int weldToFieldEnum;
        public double RootFace;
        public double RootValue;
        public double ArrowPitchFinish;
        public int IntermittentNumber;
        public int weldConnected;
        public string Prefix;

        public PluginSettings(PluginBase plugin, StructuresData data)
        {
            this.plugin = plugin;
            this.data = data;
        }

        /// <summary>Reads the data; valid while the model is open.</summary>
        public void LoadFromModelInfo()
        {
            Model = new Model();
            IsValid = Model.GetConnectionStatus();
            space = Double(data.space, CSTrimmingsteelNetm036Plugin.supHandLen);
            MainbeamOffset = Double(data.MainbeamOffset, CSTrimmingsteelNetm036Plugin.offsetMB);
            SupporthandOffset = Double(data.SupporthandOffset, CSTrimmingsteelNetm036Plugin.offsetSH);
            SupporthandOffsetEnlarge = Double(data.SupporthandOffsetEnlarge, 0);
            SupporthandOffsetCenter = Double(data.SupporthandOffsetCenter, CSTrimmingsteelNetm036Plugin.offsetSHCenter);
            LoadValue = Double(data.LoadValue, 0);
            loadPoint = Int(data.loadPoint, 0);
            BasePlateProfile = Text(data.BasePlateProfile, "");
            material = Text(data.material, "");
            name = Text(data.name, "");
            Class = Text(data.Class, "");
            mainBeamPrefix = Text(data.mainBeamPrefix, "");
            mainBeamStartNo = Int(data.mainBeamStartNo, 1);
            mainAsmNoPrefix = Text(data.mainAsmNoPrefix, "");
            mainAsmStartNo = Int(data.mainAsmStartNo, 1);
            groupedLMNo = Int(data.groupedLMNo, 0);
            stiffenerProfile = Text(data.stiffenerProfile, "");
            MainBeamMaterial = Text(data.MainBeamMaterial, "");
            mainBeamName = Text(data.mainBeamName, "");
            mainBeamClass = Text(data.mainBeamClass, "");
            stiffenerPrefix = Text(data.stiffenerPrefix, "");
            stiffenerStartNo = Int(data.stiffenerStartNo, 1);
            stiffenerAsmNoPrefix = Text(data.stiffenerAsmNoPrefix, "");
            stiffenerAsmStartNo = Int(data.stiffenerAsmStartNo, 1);
            stiffenerGroupedLMNo = Int(data.stiffenerGroupedLMNo, 0);
            lengthWeld = Double(data.lengthWeld, 0);
            legLengthWeld = Double(data.legLengthWeld, 0);
            typeAboveWeld = Int(data.typeAboveWeld, 0);
            typeBelowWeld = Int(data.typeBelowWeld, 0);
            angleAbove = Double(data.angleAbove, 0);
            angleBelow = Double(data.angleBelow, 0);
            ContourAbove = Int(data.ContourAbove, 0);
            ContourBelow = Int(data.ContourBelow, 0);
            FinishAbove = Int(data.FinishAbove, 0);
            FinishBelow = Int(data.FinishBelow, 0);
            LengthAbove = Double(data.LengthAbove, 0);
            LengthBelow = Double(data.LengthBelow, 0);
            PitchAbove = Double(data.PitchAbove, 0);
            PitchBelow = Double(data.PitchBelow, 0);
            AroundWeldEnum = Int(data.AroundWeldEnum, 0);
            weldToFieldEnum = Int(data.weldToFieldEnum, 0);
            RootFace = Double(data.RootFace, 0);
            RootValue = Double(data.RootValue, 0);
            ArrowPitchFinish = Double(data.ArrowPitchFinish, 0);
            IntermittentNumber = Int(data.IntermittentNumber, 0);
            weldConnected = Int(data.weldConnected, 0);
            Prefix = Text(data.Prefix, "");
        }

        /// <summary>Reads the data for the given input; valid only with some input.</summary>
        public void LoadFromModelInfo(List<PluginBase.InputDefinition> input)
        {
            LoadFromModelInfo();
            IsValid = IsValid && input != null && input.Count > 0;
        }

        private int Int(int value, int def) { return plugin.IsDefaultValue(value) ? def : value; }
        private double Double(double value, double def) { return plugin.IsDefaultValue(value) ? def : value; }
        private string Text(string value, string def) { return plugin.IsDefaultValue(value) ? def : value; }
    }
}
