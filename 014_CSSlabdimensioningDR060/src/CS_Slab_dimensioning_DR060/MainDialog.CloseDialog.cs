/*
 * Gives MainDialog a private way to close through whatever callback is stored in
 * closeDialogDelegate.
 */
#region Catalog

#endregion

using Tekla.Structures.Drawing;
using Tekla.Structures.Geometry3d;
using Dialog = Tekla.Structures.Dialog;
using Drawing = Tekla.Structures.Drawing;
using Model = Tekla.Structures.Model;
using Tekla.Structures.Drawing.UI;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model.UI;
using Distance = Tekla.Structures.Geometry3d.Distance;

using System.Windows.Forms;

namespace CS_Slab_dimensioning_DR060
{
    public partial class MainDialog : Dialog.ApplicationFormBase
    {
        private void InvokeCloseDialog()
        {
            // Throws NullReferenceException if no method was assigned to the delegate.
            closeDialogDelegate();
        }
    }
}
