using System.Collections.Generic;
using Tekla.Structures.Drawing;
using Tekla.Structures.Drawing.Tools;
using Tekla.Structures.Plugins;

namespace CS_Ordinate_dim_function_Net_m035
{
    /// <summary>
    /// The plugin's attributes as the note uses them, with a default for each field the host leaves empty
    /// (int.MinValue for a number, "" for text), and the plugin's input.
    /// Setting1 angle, Setting2 x, Setting3 y, Setting4..7 values 1..4, Setting8 the setting file.
    /// </summary>
    public class OrdinateDimensionData
    {
        private readonly StructuresData data;
        private List<DrawingPluginBase.InputDefinition> input;

        public OrdinateDimensionData(CSOrdinatedimfunctionNetm035Plugin plugin, StructuresData data)
        {
            this.data = data;
        }

        public void SetInput(List<DrawingPluginBase.InputDefinition> inputs)
        {
            input = inputs;
        }

        /// <summary>Two point inputs, the first in a view.</summary>
        public bool IsValid
        {
            get
            {
                return input != null && input.Count == 2
                    && InputDefinitionFactory.GetView(input[0]) is View
                    && InputDefinitionFactory.GetPoint(input[0]) != null && InputDefinitionFactory.GetPoint(input[1]) != null;
            }
        }

        public int NoteType { get { return Int(data.imageList1, 0); } }
        public int LabelPosition { get { return Int(data.imageList2, 0); } }

        /// <summary>The ordinate system's angle (degrees).</summary>
        public double Setting1 { get { return Number(data.angle, 0); } }
        /// <summary>The ordinate system's origin x.</summary>
        public double Setting2 { get { return Number(data.x, 0); } }
        /// <summary>The ordinate system's origin y.</summary>
        public double Setting3 { get { return Number(data.y, 0); } }
        /// <summary>Value 1: how far the note's line reaches past both points (paper units).</summary>
        public double Setting4 { get { return Number(data.value1, 0); } }
        /// <summary>Value 2: the number of decimals of the note's text.</summary>
        public double Setting5 { get { return Number(data.value2, 2); } }
        /// <summary>Value 3: the text height (paper units).</summary>
        public double Setting6 { get { return Number(data.value3, 2.5); } }
        /// <summary>Value 4: the gap between the line and the text (paper units).</summary>
        public double Setting7 { get { return Number(data.value4, 1); } }
        /// <summary>The setting file: the text attribute file of the note's text ("" = the standard one).</summary>
        public string Setting8 { get { return data.settingFile ?? ""; } }

        static int Int(int value, int empty) { return value == int.MinValue ? empty : value; }

        static double Number(double value, double empty) { return value == int.MinValue ? empty : value; }
    }
}
