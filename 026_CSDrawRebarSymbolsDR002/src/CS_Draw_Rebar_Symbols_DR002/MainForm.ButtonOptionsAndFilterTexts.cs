/*
 * Part of the main Tekla dialog form. It declares an enumeration of button choices numbered from
 * zero, and two static filter strings that both start empty.
 */
using System.Windows.Forms;


using Tekla.Structures.Drawing;
using Tekla.Structures.Drawing.Tools;
using Tekla.Structures.Drawing.ModelInformation;
using Tekla.Structures.Drawing.DatabaseManipulation;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Drawing.LoadingData;


using Tekla.Structures.Dialog;
using Tekla.Structures.Dialog.UIControls;
using Tekla.Structures;
using Dr = Tekla.Structures.Drawing;

using PG = System.Drawing.Printing;
using TGeo = Tekla.Structures.Geometry3d;

namespace CS_Draw_Rebar_Symbols_DR002
{
    public partial class MainForm : Tekla.Structures.Dialog.ApplicationFormBase
    {
        /// <summary>
        /// Only SELECTED_PARTS is given a value, so the rest follow as 1 to 4 and APPLY is 4.
        /// </summary>
        public enum ButtonClickedOptions
        {
            SELECTED_PARTS = 0,
            SELECTED_VIEWS,
            SELECTED_DRAWINGS,
            SELECTED_REBARS,
            APPLY
        }


        #region Variable Declarations

        /// <summary>
        /// Static, so both filter texts are shared by every MainForm instance.
        /// </summary>
        private static string primaryFilterText = string.Empty;
        private static string secondaryFilterText = string.Empty;


        #endregion
    }
}
