namespace CS_Tubes_in_floor_slabs_Net_m063
{
    using System.Collections.Generic;
    using Tekla.Structures.Model;
    using Tekla.Structures.Plugins;

    /// <summary>
    /// The plugin's view of its data: the dialog values copied into fields the plugin defaults itself (unset numbers stay
    /// at the host's empty value, pelnovel.Constants.DEF; an unset list choice is its first entry, 0), and the picked pipe.
    /// </summary>
    public class StructuresDataPlugin
    {
        private readonly PluginBase plugin;

        /// <summary>True once SetInputObjects found a picked beam.</summary>
        public bool isInputValid;
        /// <summary>The picked pipe beam.</summary>
        public ModelObject selectedObject;

        public string classListPipe;
        public string nameListPipe;
        public string slabClassList;
        public string slabNameList;
        public string slabMaterial;
        public string resultClass;
        public string rdl;
        public string ldl;
        public int startCBup;
        public int startCBdown;
        public int endCBup;
        public int endCBdown;
        public int positionPlaneCB;
        public int j_slopesCB1;
        public double topLevelLimit;
        public double bottomLevelLimit;
        public double positionNumber;
        public double levelCB1;
        public double off_st;
        public double off_end;
        public double rValue;
        public double rValueEnd;
        public double e_start;
        public double e_end;
        public double sCBdownTop;
        public double sCBdownMid;
        public double sCBdownDown;
        public double eCBdownTop;
        public double eCBdownMid;
        public double eCBdownDown;
        public double d_min;
        public double h1;
        public double d_ext;
        public double wl;
        public double wr;
        public double d_minEnd;
        public double h1End;
        public double d_extEnd;
        public double wlEnd;
        public double wrEnd;
        public double d_minIn;
        public double h1In;
        public double d_extIn;
        public double wlIn;
        public double wrIn;
        public double d_minOut;
        public double h1Out;
        public double d_extOut;
        public double wlOut;
        public double wrOut;

        public StructuresDataPlugin(PluginBase plugin, StructuresData data)
        {
            this.plugin = plugin;
            classListPipe = data.classListPipe ?? "";
            nameListPipe = data.nameListPipe ?? "";
            slabClassList = data.slabClassList ?? "";
            slabNameList = data.slabNameList ?? "";
            slabMaterial = data.slabMaterial ?? "";
            resultClass = data.resultClass ?? "";
            rdl = data.rdl ?? "";
            ldl = data.ldl ?? "";
            startCBup = data.startCBup == int.MinValue ? 0 : data.startCBup;
            startCBdown = data.startCBdown == int.MinValue ? 0 : data.startCBdown;
            endCBup = data.endCBup == int.MinValue ? 0 : data.endCBup;
            endCBdown = data.endCBdown == int.MinValue ? 0 : data.endCBdown;
            positionPlaneCB = data.positionPlaneCB == int.MinValue ? 0 : data.positionPlaneCB;
            j_slopesCB1 = data.j_slopesCB1 == int.MinValue ? 0 : data.j_slopesCB1;
            topLevelLimit = data.topLevelLimit;
            bottomLevelLimit = data.bottomLevelLimit;
            positionNumber = data.positionNumber;
            levelCB1 = data.levelCB1;
            off_st = data.off_st;
            off_end = data.off_end;
            rValue = data.rValue;
            rValueEnd = data.rValueEnd;
            e_start = data.e_start;
            e_end = data.e_end;
            sCBdownTop = data.sCBdownTop;
            sCBdownMid = data.sCBdownMid;
            sCBdownDown = data.sCBdownDown;
            eCBdownTop = data.eCBdownTop;
            eCBdownMid = data.eCBdownMid;
            eCBdownDown = data.eCBdownDown;
            d_min = data.d_min;
            h1 = data.h1;
            d_ext = data.d_ext;
            wl = data.wl;
            wr = data.wr;
            d_minEnd = data.d_minEnd;
            h1End = data.h1End;
            d_extEnd = data.d_extEnd;
            wlEnd = data.wlEnd;
            wrEnd = data.wrEnd;
            d_minIn = data.d_minIn;
            h1In = data.h1In;
            d_extIn = data.d_extIn;
            wlIn = data.wlIn;
            wrIn = data.wrIn;
            d_minOut = data.d_minOut;
            h1Out = data.h1Out;
            d_extOut = data.d_extOut;
            wlOut = data.wlOut;
            wrOut = data.wrOut;
        }

        /// <summary>Reads the picked pipe from the input (its first identifier); the input is valid when that is a beam in the model.</summary>
        public void SetInputObjects(List<PluginBase.InputDefinition> inputs)
        {
            isInputValid = false;
            selectedObject = null;
            if (inputs == null || inputs.Count == 0) return;
            var id = inputs[0].GetInput() as Tekla.Structures.Identifier;
            if (id == null) return;
            selectedObject = new Model().SelectModelObject(id);
            isInputValid = selectedObject is Beam;
        }
    }
}
