namespace CS_Part_to_part_fitting
{
    using Tekla.Structures.Plugins;

    /// <summary>
    /// The connection's settings, bound by the names in [StructuresField] (written for this build: the host's input-file
    /// dialog is not in the project, so the attribute names are the FittingData members they feed).
    /// </summary>
    public class StructuresData
    {
        [StructuresField("Type")]
        public int Type;
        [StructuresField("Variant")]
        public int Variant;
        [StructuresField("Gap")]
        public double Gap;
        [StructuresField("MainCutType")]
        public int MainCutType;
        [StructuresField("SecondaryCutType")]
        public int SecondaryCutType;
        [StructuresField("AssemblyMode")]
        public int AssemblyMode;
        [StructuresField("WeldSizeAbove")]
        public double WeldSizeAbove;
        [StructuresField("WeldSizeBelow")]
        public double WeldSizeBelow;
        [StructuresField("WeldTypeAbove")]
        public int WeldTypeAbove;
        [StructuresField("WeldTypeBelow")]
        public int WeldTypeBelow;
        [StructuresField("WeldAngleAbove")]
        public double WeldAngleAbove;
        [StructuresField("WeldAngleBelow")]
        public double WeldAngleBelow;
        [StructuresField("WeldContourAbove")]
        public int WeldContourAbove;
        [StructuresField("WeldContourBelow")]
        public int WeldContourBelow;
        [StructuresField("WeldFinishAbove")]
        public int WeldFinishAbove;
        [StructuresField("WeldFinishBelow")]
        public int WeldFinishBelow;
        [StructuresField("WeldLengthAbove")]
        public double WeldLengthAbove;
        [StructuresField("WeldLengthBelow")]
        public double WeldLengthBelow;
        [StructuresField("WeldPitchAbove")]
        public double WeldPitchAbove;
        [StructuresField("WeldPitchBelow")]
        public double WeldPitchBelow;
        [StructuresField("WeldAround")]
        public int WeldAround;
        [StructuresField("WeldShop")]
        public int WeldShop;
        [StructuresField("WeldRootFace")]
        public double WeldRootFace;
        [StructuresField("WeldIntermittent")]
        public int WeldIntermittent;
        [StructuresField("WeldReferenceText")]
        public string WeldReferenceText;
        [StructuresField("WeldEffectiveThroat")]
        public double WeldEffectiveThroat;
        [StructuresField("WeldRootOpening")]
        public double WeldRootOpening;
        [StructuresField("WeldConnectAssemblies")]
        public int WeldConnectAssemblies;
    }
}
