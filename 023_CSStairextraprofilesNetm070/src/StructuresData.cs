namespace CS_Stair_extra_profiles_Net_m070
{
    using Tekla.Structures.Plugins;

    /// <summary>
    /// The dialog values of the plugin, bound by the names in [StructuresField]. Nothing in the code names the
    /// attributes, so each is named after the setting it feeds; a detail's fields carry the detail's name first
    /// (Detail1type, Spacingprofile ...). Kinds: 0 NONE (also unset), 1 BEAM, 2 PROFILE, 3 custom part;
    /// rotations: 0 keeps 0, 1 INSIDE, 2 RIGHT, 3 OUTSIDE.
    /// </summary>
    public class StructuresData
    {
        [StructuresField("Width")]
        public double Width;
        [StructuresField("WallWidth")]
        public double WallWidth;
        [StructuresField("VerticalPoints")]
        public int VerticalPoints;
        [StructuresField("DimensionL")]
        public double DimensionL;
        [StructuresField("DimensionH")]
        public double DimensionH;
        [StructuresField("DimensionK")]
        public double DimensionK;
        [StructuresField("Spacingtype")]
        public int Spacingtype;
        [StructuresField("Spacingrotation")]
        public int Spacingrotation;
        [StructuresField("SpacingassemblyPrefix")]
        public string SpacingassemblyPrefix;
        [StructuresField("SpacingassemblyNumber")]
        public int SpacingassemblyNumber;
        [StructuresField("Spacingclasss")]
        public int Spacingclasss;
        [StructuresField("Spacingmaterial")]
        public string Spacingmaterial;
        [StructuresField("Spacingname")]
        public string Spacingname;
        [StructuresField("SpacingnumberPrefix")]
        public string SpacingnumberPrefix;
        [StructuresField("Spacingnumber")]
        public int Spacingnumber;
        [StructuresField("Spacingprofile")]
        public string Spacingprofile;
        [StructuresField("SpacingcomponentNumber")]
        public string SpacingcomponentNumber;
        [StructuresField("SpacingattributesFile")]
        public string SpacingattributesFile;
        [StructuresField("Detail1type")]
        public int Detail1type;
        [StructuresField("Detail1rotation")]
        public int Detail1rotation;
        [StructuresField("Detail1assemblyPrefix")]
        public string Detail1assemblyPrefix;
        [StructuresField("Detail1assemblyNumber")]
        public int Detail1assemblyNumber;
        [StructuresField("Detail1classs")]
        public int Detail1classs;
        [StructuresField("Detail1material")]
        public string Detail1material;
        [StructuresField("Detail1name")]
        public string Detail1name;
        [StructuresField("Detail1numberPrefix")]
        public string Detail1numberPrefix;
        [StructuresField("Detail1number")]
        public int Detail1number;
        [StructuresField("Detail1profile")]
        public string Detail1profile;
        [StructuresField("Detail1componentNumber")]
        public string Detail1componentNumber;
        [StructuresField("Detail1attributesFile")]
        public string Detail1attributesFile;
        [StructuresField("Detail2type")]
        public int Detail2type;
        [StructuresField("Detail2rotation")]
        public int Detail2rotation;
        [StructuresField("Detail2assemblyPrefix")]
        public string Detail2assemblyPrefix;
        [StructuresField("Detail2assemblyNumber")]
        public int Detail2assemblyNumber;
        [StructuresField("Detail2classs")]
        public int Detail2classs;
        [StructuresField("Detail2material")]
        public string Detail2material;
        [StructuresField("Detail2name")]
        public string Detail2name;
        [StructuresField("Detail2numberPrefix")]
        public string Detail2numberPrefix;
        [StructuresField("Detail2number")]
        public int Detail2number;
        [StructuresField("Detail2profile")]
        public string Detail2profile;
        [StructuresField("Detail2componentNumber")]
        public string Detail2componentNumber;
        [StructuresField("Detail2attributesFile")]
        public string Detail2attributesFile;
        [StructuresField("Detail3type")]
        public int Detail3type;
        [StructuresField("Detail3rotation")]
        public int Detail3rotation;
        [StructuresField("Detail3assemblyPrefix")]
        public string Detail3assemblyPrefix;
        [StructuresField("Detail3assemblyNumber")]
        public int Detail3assemblyNumber;
        [StructuresField("Detail3classs")]
        public int Detail3classs;
        [StructuresField("Detail3material")]
        public string Detail3material;
        [StructuresField("Detail3name")]
        public string Detail3name;
        [StructuresField("Detail3numberPrefix")]
        public string Detail3numberPrefix;
        [StructuresField("Detail3number")]
        public int Detail3number;
        [StructuresField("Detail3profile")]
        public string Detail3profile;
        [StructuresField("Detail3componentNumber")]
        public string Detail3componentNumber;
        [StructuresField("Detail3attributesFile")]
        public string Detail3attributesFile;
        [StructuresField("Detail4type")]
        public int Detail4type;
        [StructuresField("Detail4rotation")]
        public int Detail4rotation;
        [StructuresField("Detail4assemblyPrefix")]
        public string Detail4assemblyPrefix;
        [StructuresField("Detail4assemblyNumber")]
        public int Detail4assemblyNumber;
        [StructuresField("Detail4classs")]
        public int Detail4classs;
        [StructuresField("Detail4material")]
        public string Detail4material;
        [StructuresField("Detail4name")]
        public string Detail4name;
        [StructuresField("Detail4numberPrefix")]
        public string Detail4numberPrefix;
        [StructuresField("Detail4number")]
        public int Detail4number;
        [StructuresField("Detail4profile")]
        public string Detail4profile;
        [StructuresField("Detail4componentNumber")]
        public string Detail4componentNumber;
        [StructuresField("Detail4attributesFile")]
        public string Detail4attributesFile;
        [StructuresField("Detail5type")]
        public int Detail5type;
        [StructuresField("Detail5rotation")]
        public int Detail5rotation;
        [StructuresField("Detail5assemblyPrefix")]
        public string Detail5assemblyPrefix;
        [StructuresField("Detail5assemblyNumber")]
        public int Detail5assemblyNumber;
        [StructuresField("Detail5classs")]
        public int Detail5classs;
        [StructuresField("Detail5material")]
        public string Detail5material;
        [StructuresField("Detail5name")]
        public string Detail5name;
        [StructuresField("Detail5numberPrefix")]
        public string Detail5numberPrefix;
        [StructuresField("Detail5number")]
        public int Detail5number;
        [StructuresField("Detail5profile")]
        public string Detail5profile;
        [StructuresField("Detail5componentNumber")]
        public string Detail5componentNumber;
        [StructuresField("Detail5attributesFile")]
        public string Detail5attributesFile;
        [StructuresField("Detail6type")]
        public int Detail6type;
        [StructuresField("Detail6rotation")]
        public int Detail6rotation;
        [StructuresField("Detail6assemblyPrefix")]
        public string Detail6assemblyPrefix;
        [StructuresField("Detail6assemblyNumber")]
        public int Detail6assemblyNumber;
        [StructuresField("Detail6classs")]
        public int Detail6classs;
        [StructuresField("Detail6material")]
        public string Detail6material;
        [StructuresField("Detail6name")]
        public string Detail6name;
        [StructuresField("Detail6numberPrefix")]
        public string Detail6numberPrefix;
        [StructuresField("Detail6number")]
        public int Detail6number;
        [StructuresField("Detail6profile")]
        public string Detail6profile;
        [StructuresField("Detail6componentNumber")]
        public string Detail6componentNumber;
        [StructuresField("Detail6attributesFile")]
        public string Detail6attributesFile;
    }
}
