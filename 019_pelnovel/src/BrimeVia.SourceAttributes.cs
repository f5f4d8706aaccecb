/*
 * Enumerates the value sources that ManageUDA maps from dialog combo indexes and advanced-input
 * tokens, then resolves against the created beam, its assembly, the project or plugin data.
 */
using Tekla.Structures.Dialog;
using Tekla.Structures.Dialog.UIControls;
using Tekla.Structures.Geometry3d;
using TSD = Tekla.Structures.Datatype;
using TSG = Tekla.Structures.Geometry3d;
using TSM = Tekla.Structures.Model;
using TSMUI = Tekla.Structures.Model.UI;
using System.Windows.Forms;

public partial class BrimeVia : PluginFormBase
{
    //is use to crate collect SourceAttributes data
    public enum SourceAttributes
    {
        PART_NAME,
        PART_PROFILE,
        PART_MATERIAL,
        PART_PREFIX,
        PART_START_NUMBER,
        PART_POSITION_NUMBER,
        PART_CLASS,
        PART_FINISH,
        /// <summary>
        /// Reads a report property named by the text box, with its type taken from
        /// ContentAttributesGlobalReader.GetTargetType.
        /// </summary>
        PART_TEMPLATE,
        PART_UDA,
        ASSEMBLY_NAME,
        ASSEMBLY_TYPE,
        ASSEMBLY_PREFIX,
        ASSEMBLY_START_NUMBER,
        ASSEMBLY_POSITON_NUMBER,
        ASSEMBLY_TEMPLATE,
        ASSEMBLY_UDA,
        /// <summary>
        /// The project combo index 0 maps to PROJECT_NAME and 1 to PROJECT_NUMBER, the reverse of
        /// this order.
        /// </summary>
        PROJECT_NUMBER,
        PROJECT_NAME,
        PROJECT_BUILDER,
        PROJECT_OBJECT,
        PROJECT_ADDRESS,
        PROJECT_DESIGNER,
        PROJECT_START_DATE,
        PROJECT_END_DATE,
        PROJECT_INFO1,
        PROJECT_INFO2,
        PROJECT_UDA,
        USER_INPUT,
        DRAWING_COUNTER,
        DRAWING_COUNTER_LAST_NUMBER,
        /// <summary>
        /// Its value joins each parsed sub-source value in the order given by the
        /// semicolon-separated text.
        /// </summary>
        ADVANCED_INPUT, //maybe combination of various outputs
        // Pile values (ManageUDA: TOPOFPILE, DOWELLENGTH, PILETOPINCONC).
        TOP_FOUNDATION_PILE,
        /// <summary>
        /// Resolves to the plugin data's dowelHeight.
        /// </summary>
        DOWELLENGTH,
        PILETOP_IN_CON
    }

}
