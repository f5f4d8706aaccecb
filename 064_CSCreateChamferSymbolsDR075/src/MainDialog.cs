/*
 * Declares a parameterless delegate type and a helper invoking closeDialogDelegate.
 */
using Tekla.Structures.Dialog;
using System.Windows.Forms;

namespace CS_Create_Chamfer_Symbols_DR075
{
    public partial class MainDialog : ApplicationFormBase
    {
        private void InvokeCloseDialog()
        {
            // Throws NullReferenceException if closeDialogDelegate is null.
            closeDialogDelegate();
        }

        public delegate void CloseDialog();
    }
}
