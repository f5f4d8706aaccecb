namespace CS_Tubes_in_floor_slabs_Net_m063
{
    using Tekla.Structures.Plugins;

    /// <summary>The dialog values of the plugin, bound by the names in [StructuresField] (each named after its field).</summary>
    public class StructuresData
    {
        [StructuresField("classListPipe")]
        public string classListPipe;
        [StructuresField("nameListPipe")]
        public string nameListPipe;
        [StructuresField("slabClassList")]
        public string slabClassList;
        [StructuresField("slabNameList")]
        public string slabNameList;
        [StructuresField("slabMaterial")]
        public string slabMaterial;
        [StructuresField("resultClass")]
        public string resultClass;
        [StructuresField("rdl")]
        public string rdl;
        [StructuresField("ldl")]
        public string ldl;
        [StructuresField("startCBup")]
        public int startCBup;
        [StructuresField("startCBdown")]
        public int startCBdown;
        [StructuresField("endCBup")]
        public int endCBup;
        [StructuresField("endCBdown")]
        public int endCBdown;
        [StructuresField("positionPlaneCB")]
        public int positionPlaneCB;
        [StructuresField("j_slopesCB1")]
        public int j_slopesCB1;
        [StructuresField("topLevelLimit")]
        public double topLevelLimit;
        [StructuresField("bottomLevelLimit")]
        public double bottomLevelLimit;
        [StructuresField("positionNumber")]
        public double positionNumber;
        [StructuresField("levelCB1")]
        public double levelCB1;
        [StructuresField("off_st")]
        public double off_st;
        [StructuresField("off_end")]
        public double off_end;
        [StructuresField("rValue")]
        public double rValue;
        [StructuresField("rValueEnd")]
        public double rValueEnd;
        [StructuresField("e_start")]
        public double e_start;
        [StructuresField("e_end")]
        public double e_end;
        [StructuresField("sCBdownTop")]
        public double sCBdownTop;
        [StructuresField("sCBdownMid")]
        public double sCBdownMid;
        [StructuresField("sCBdownDown")]
        public double sCBdownDown;
        [StructuresField("eCBdownTop")]
        public double eCBdownTop;
        [StructuresField("eCBdownMid")]
        public double eCBdownMid;
        [StructuresField("eCBdownDown")]
        public double eCBdownDown;
        [StructuresField("d_min")]
        public double d_min;
        [StructuresField("h1")]
        public double h1;
        [StructuresField("d_ext")]
        public double d_ext;
        [StructuresField("wl")]
        public double wl;
        [StructuresField("wr")]
        public double wr;
        [StructuresField("d_minEnd")]
        public double d_minEnd;
        [StructuresField("h1End")]
        public double h1End;
        [StructuresField("d_extEnd")]
        public double d_extEnd;
        [StructuresField("wlEnd")]
        public double wlEnd;
        [StructuresField("wrEnd")]
        public double wrEnd;
        [StructuresField("d_minIn")]
        public double d_minIn;
        [StructuresField("h1In")]
        public double h1In;
        [StructuresField("d_extIn")]
        public double d_extIn;
        [StructuresField("wlIn")]
        public double wlIn;
        [StructuresField("wrIn")]
        public double wrIn;
        [StructuresField("d_minOut")]
        public double d_minOut;
        [StructuresField("h1Out")]
        public double h1Out;
        [StructuresField("d_extOut")]
        public double d_extOut;
        [StructuresField("wlOut")]
        public double wlOut;
        [StructuresField("wrOut")]
        public double wrOut;
    }
}
