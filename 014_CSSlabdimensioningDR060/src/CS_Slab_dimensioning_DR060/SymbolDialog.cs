using System.Windows.Forms;
using pelnovel;

namespace CS_Slab_dimensioning_DR060
{
    /// <summary>
    /// Asks for the symbol of a Symbol mark item (written for this build from its callers in
    /// MainDialog.MarkItems.cs): the same one text box, OK and Cancel as UserDefinedDialog.
    /// </summary>
    public class SymbolDialog : UserDefinedDialog
    {
        public SymbolDialog(Form owner, PrivoRix localization) : base(owner, localization)
        {
        }
    }
}
