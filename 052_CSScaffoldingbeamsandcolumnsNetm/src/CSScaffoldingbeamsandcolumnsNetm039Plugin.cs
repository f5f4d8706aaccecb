using System.Collections.Generic;
using Tekla.Structures.Plugins;

namespace CS_Scaffolding_beams_and_columns_Net_m039
{
    /// <summary>
    /// The plugin of CSScaffoldingbeamsandcolumnsNetm039Form. Its model work is in no part of this project, so
    /// nothing is made: it asks for no input and takes the dialog's values as its data.
    /// </summary>
    [Plugin("CS_Scaffolding_beams_and_columns_Net_m039")]
    [PluginUserInterface("CS_Scaffolding_beams_and_columns_Net_m039.CSScaffoldingbeamsandcolumnsNetm039Form")]
    public class CSScaffoldingbeamsandcolumnsNetm039Plugin : PluginBase
    {
        private readonly StructuresData data;

        public CSScaffoldingbeamsandcolumnsNetm039Plugin(StructuresData data)
        {
            this.data = data;
        }

        public override List<InputDefinition> DefineInput()
        {
            return new List<InputDefinition>();
        }

        public override bool Run(List<InputDefinition> Input)
        {
            return true;
        }
    }
}
