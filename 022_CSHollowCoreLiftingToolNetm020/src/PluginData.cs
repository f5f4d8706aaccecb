namespace CS_Hollow_Core_Lifting_Tool_Net_m020
{
    using Tekla.Structures.Plugins;

    /// <summary>The plugin's values, bound by the names in [StructuresField] (the dialog binds the same names).</summary>
    public class PluginData
    {
        [StructuresField("cutType")]
        public int cutType;
        [StructuresField("location")]
        public int location;
        [StructuresField("length")]
        public double length;
        [StructuresField("fillingMaterial")]
        public string fillingMaterial;
        [StructuresField("lifterComponent")]
        public string lifterComponent;
        [StructuresField("lifterProperties")]
        public string lifterProperties;
        [StructuresField("lifterAngle")]
        public double lifterAngle;
        [StructuresField("lifterOffsetDx")]
        public double lifterOffsetDx;
        [StructuresField("lifterOffsetDy")]
        public double lifterOffsetDy;
        [StructuresField("lifterOffsetDz")]
        public double lifterOffsetDz;
        [StructuresField("lifterRotation")]
        public int lifterRotation;
        [StructuresField("lifterUpDirection")]
        public int lifterUpDirection;
    }
}
