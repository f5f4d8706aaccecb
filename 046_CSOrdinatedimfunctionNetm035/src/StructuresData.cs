using Tekla.Structures.Plugins;

namespace CS_Ordinate_dim_function_Net_m035
{
    /// <summary>
    /// The plugin's attributes, one field per value the dialog binds. The dialog's attribute names are hidden strings,
    /// so each field is bound under the number the dialog binds in this build.
    /// </summary>
    public class StructuresData
    {
        /// <summary>Image list 1 (two pictures): the note type, 0 angle, else sloped distance.</summary>
        [StructuresField("12857")]
        public int imageList1;
        /// <summary>Image list 2 (three pictures): the label position, 0 top, 1 bottom, else middle.</summary>
        [StructuresField("13552")]
        public int imageList2;
        [StructuresField("13103")]
        public double value1;
        [StructuresField("13173")]
        public double value2;
        [StructuresField("13163")]
        public double value3;
        [StructuresField("13246")]
        public double value4;
        [StructuresField("13306")]
        public double x;
        [StructuresField("13254")]
        public double y;
        [StructuresField("13729")]
        public double angle;
        [StructuresField("13808")]
        public string settingFile;
    }
}
