namespace CS_Part_to_part_fitting
{
    using Tekla.Structures.Model;
    using Tekla.Structures.Plugins;

    /// <summary>
    /// The plugin's working data (written for this build from its callers): the settings copied from StructuresData,
    /// an unset one (the host's empty value) taken as 0 or "", the model and the two beams Run selects.
    /// </summary>
    public class FittingData
    {
        public Model Model;
        public Beam MainPart;
        public Beam SecondaryPart;

        public int Type;
        public int Variant;
        public double Gap;
        public int MainCutType;
        public int SecondaryCutType;
        public int AssemblyMode;
        public double WeldSizeAbove;
        public double WeldSizeBelow;
        public int WeldTypeAbove;
        public int WeldTypeBelow;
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
        public int WeldAround;
        public int WeldShop;
        public double WeldRootFace;
        public int WeldIntermittent;
        public string WeldReferenceText;
        public double WeldEffectiveThroat;
        public double WeldRootOpening;
        public int WeldConnectAssemblies;

        /// <summary>Both parts were selected as beams.</summary>
        public bool IsValid
        {
            get { return MainPart != null && SecondaryPart != null; }
        }

        public FittingData(ConnectionBase plugin, StructuresData data)
        {
            Model = new Model();
            Type = plugin.IsDefaultValue(data.Type) ? 0 : data.Type;
            Variant = plugin.IsDefaultValue(data.Variant) ? 0 : data.Variant;
            Gap = plugin.IsDefaultValue(data.Gap) ? 0 : data.Gap;
            MainCutType = plugin.IsDefaultValue(data.MainCutType) ? 0 : data.MainCutType;
            SecondaryCutType = plugin.IsDefaultValue(data.SecondaryCutType) ? 0 : data.SecondaryCutType;
            AssemblyMode = plugin.IsDefaultValue(data.AssemblyMode) ? 0 : data.AssemblyMode;
            WeldSizeAbove = plugin.IsDefaultValue(data.WeldSizeAbove) ? 0 : data.WeldSizeAbove;
            WeldSizeBelow = plugin.IsDefaultValue(data.WeldSizeBelow) ? 0 : data.WeldSizeBelow;
            WeldTypeAbove = plugin.IsDefaultValue(data.WeldTypeAbove) ? 0 : data.WeldTypeAbove;
            WeldTypeBelow = plugin.IsDefaultValue(data.WeldTypeBelow) ? 0 : data.WeldTypeBelow;
            WeldAngleAbove = plugin.IsDefaultValue(data.WeldAngleAbove) ? 0 : data.WeldAngleAbove;
            WeldAngleBelow = plugin.IsDefaultValue(data.WeldAngleBelow) ? 0 : data.WeldAngleBelow;
            WeldContourAbove = plugin.IsDefaultValue(data.WeldContourAbove) ? 0 : data.WeldContourAbove;
            WeldContourBelow = plugin.IsDefaultValue(data.WeldContourBelow) ? 0 : data.WeldContourBelow;
            WeldFinishAbove = plugin.IsDefaultValue(data.WeldFinishAbove) ? 0 : data.WeldFinishAbove;
            WeldFinishBelow = plugin.IsDefaultValue(data.WeldFinishBelow) ? 0 : data.WeldFinishBelow;
            WeldLengthAbove = plugin.IsDefaultValue(data.WeldLengthAbove) ? 0 : data.WeldLengthAbove;
            WeldLengthBelow = plugin.IsDefaultValue(data.WeldLengthBelow) ? 0 : data.WeldLengthBelow;
            WeldPitchAbove = plugin.IsDefaultValue(data.WeldPitchAbove) ? 0 : data.WeldPitchAbove;
            WeldPitchBelow = plugin.IsDefaultValue(data.WeldPitchBelow) ? 0 : data.WeldPitchBelow;
            WeldAround = plugin.IsDefaultValue(data.WeldAround) ? 0 : data.WeldAround;
            WeldShop = plugin.IsDefaultValue(data.WeldShop) ? 0 : data.WeldShop;
            WeldRootFace = plugin.IsDefaultValue(data.WeldRootFace) ? 0 : data.WeldRootFace;
            WeldIntermittent = plugin.IsDefaultValue(data.WeldIntermittent) ? 0 : data.WeldIntermittent;
            WeldReferenceText = plugin.IsDefaultValue(data.WeldReferenceText) ? "" : data.WeldReferenceText;
            WeldEffectiveThroat = plugin.IsDefaultValue(data.WeldEffectiveThroat) ? 0 : data.WeldEffectiveThroat;
            WeldRootOpening = plugin.IsDefaultValue(data.WeldRootOpening) ? 0 : data.WeldRootOpening;
            WeldConnectAssemblies = plugin.IsDefaultValue(data.WeldConnectAssemblies) ? 0 : data.WeldConnectAssemblies;
        }
    }
}
