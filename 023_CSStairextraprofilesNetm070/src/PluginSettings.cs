namespace CS_Stair_extra_profiles_Net_m070
{
    using System.Collections.Generic;
    using Tekla.Structures;
    using Tekla.Structures.Model;
    using Tekla.Structures.Plugins;

    /// <summary>
    /// The settings the plugin reads: the dialog values of its data (unset text is empty, unset numbers 0, unset
    /// start numbers 1, an unset kind NONE) and, from the input, the stair plate and its assembly.
    /// </summary>
    public class PluginSettings
    {
        /// <summary>What one detail (or the spacing) places at its point.</summary>
        public class ComponentSettings
        {
            /// <summary>NONE places nothing; any kind other than BEAM and PROFILE inserts a custom part.</summary>
            public enum PlacementKind { NONE, BEAM, PROFILE, CUSTOM_PART }

            /// <summary>The custom part's rotation offset: LEFT keeps 0 (the name is not in the code), then 90, 180, 270.</summary>
            public enum RotationKind { LEFT, INSIDE, RIGHT, OUTSIDE }

            public PlacementKind type;
            public RotationKind rotation;
            public string assemblyPrefix;
            public int assemblyNumber;
            public int classs;
            public string material;
            public string name;
            public string numberPrefix;
            public int number;
            public string profile;
            public string componentNumber;
            public string attributesFile;
        }

        private readonly PluginBase plugin;
        private readonly StructuresData data;

        public Model WorkPlane;
        public bool InputObjectsValid;
        public ContourPlate Stair;
        public Assembly StairAssembly;

        public double Width;
        public double WallWidth;
        public int VerticalPoints;
        public double DimensionL;
        public double DimensionH;
        public double DimensionK;

        public ComponentSettings Spacing;
        public ComponentSettings Detail1;
        public ComponentSettings Detail2;
        public ComponentSettings Detail3;
        public ComponentSettings Detail4;
        public ComponentSettings Detail5;
        public ComponentSettings Detail6;

        public PluginSettings(PluginBase plugin, StructuresData data)
        {
            this.plugin = plugin;
            this.data = data;
            WorkPlane = new Model();

            Width = Double(data.Width, 0);
            WallWidth = Double(data.WallWidth, 0);
            VerticalPoints = Int(data.VerticalPoints, 0);
            DimensionL = Double(data.DimensionL, 0);
            DimensionH = Double(data.DimensionH, 0);
            DimensionK = Double(data.DimensionK, 0);

            Spacing = Component(data.Spacingtype, data.Spacingrotation, data.SpacingassemblyPrefix, data.SpacingassemblyNumber, data.Spacingclasss, data.Spacingmaterial,
                data.Spacingname, data.SpacingnumberPrefix, data.Spacingnumber, data.Spacingprofile, data.SpacingcomponentNumber, data.SpacingattributesFile);
            Detail1 = Component(data.Detail1type, data.Detail1rotation, data.Detail1assemblyPrefix, data.Detail1assemblyNumber, data.Detail1classs, data.Detail1material,
                data.Detail1name, data.Detail1numberPrefix, data.Detail1number, data.Detail1profile, data.Detail1componentNumber, data.Detail1attributesFile);
            Detail2 = Component(data.Detail2type, data.Detail2rotation, data.Detail2assemblyPrefix, data.Detail2assemblyNumber, data.Detail2classs, data.Detail2material,
                data.Detail2name, data.Detail2numberPrefix, data.Detail2number, data.Detail2profile, data.Detail2componentNumber, data.Detail2attributesFile);
            Detail3 = Component(data.Detail3type, data.Detail3rotation, data.Detail3assemblyPrefix, data.Detail3assemblyNumber, data.Detail3classs, data.Detail3material,
                data.Detail3name, data.Detail3numberPrefix, data.Detail3number, data.Detail3profile, data.Detail3componentNumber, data.Detail3attributesFile);
            Detail4 = Component(data.Detail4type, data.Detail4rotation, data.Detail4assemblyPrefix, data.Detail4assemblyNumber, data.Detail4classs, data.Detail4material,
                data.Detail4name, data.Detail4numberPrefix, data.Detail4number, data.Detail4profile, data.Detail4componentNumber, data.Detail4attributesFile);
            Detail5 = Component(data.Detail5type, data.Detail5rotation, data.Detail5assemblyPrefix, data.Detail5assemblyNumber, data.Detail5classs, data.Detail5material,
                data.Detail5name, data.Detail5numberPrefix, data.Detail5number, data.Detail5profile, data.Detail5componentNumber, data.Detail5attributesFile);
            Detail6 = Component(data.Detail6type, data.Detail6rotation, data.Detail6assemblyPrefix, data.Detail6assemblyNumber, data.Detail6classs, data.Detail6material,
                data.Detail6name, data.Detail6numberPrefix, data.Detail6number, data.Detail6profile, data.Detail6componentNumber, data.Detail6attributesFile);
        }

        /// <summary>Takes the stair plate (the one input object) and its assembly; valid when both are found.</summary>
        public void UpdateInputDef(List<PluginBase.InputDefinition> input)
        {
            InputObjectsValid = false;
            Stair = null;
            StairAssembly = null;
            if (input == null || input.Count != 1)
                return;
            Identifier id = input[0].GetInput() as Identifier;
            if (id == null)
                return;
            Stair = WorkPlane.SelectModelObject(id) as ContourPlate;
            if (Stair == null)
                return;
            StairAssembly = Stair.GetAssembly();
            InputObjectsValid = StairAssembly != null;
        }

        private ComponentSettings Component(int type, int rotation, string assemblyPrefix, int assemblyNumber, int classs, string material,
            string name, string numberPrefix, int number, string profile, string componentNumber, string attributesFile)
        {
            ComponentSettings c = new ComponentSettings();
            c.type = (ComponentSettings.PlacementKind)Int(type, 0);
            c.rotation = (ComponentSettings.RotationKind)Int(rotation, 0);
            c.assemblyPrefix = Text(assemblyPrefix, "");
            c.assemblyNumber = Int(assemblyNumber, 1);
            c.classs = Int(classs, 0);
            c.material = Text(material, "");
            c.name = Text(name, "");
            c.numberPrefix = Text(numberPrefix, "");
            c.number = Int(number, 1);
            c.profile = Text(profile, "");
            c.componentNumber = Text(componentNumber, "");
            c.attributesFile = Text(attributesFile, "");
            return c;
        }

        private int Int(int value, int def) { return plugin.IsDefaultValue(value) ? def : value; }
        private double Double(double value, double def) { return plugin.IsDefaultValue(value) ? def : value; }
        private string Text(string value, string def) { return plugin.IsDefaultValue(value) ? def : value; }
    }
}
