// Stand-in for the host CAD program's API: a dialog radio button (the parts only name its type).
namespace Tekla.Structures.Dialog.UIControls
{
    public class BindableRadioButton : System.Windows.Forms.RadioButton
    {
    }
}
