// Stand-in for the host CAD program's API: the material catalog window.
namespace Tekla.Structures.Dialog.UIControls
{
    using System.Collections.Generic;
    using System.Windows.Forms;
    using Tekla.Structures.Catalogs;
    using Tekla.Structures.Host;

    /// <summary>Not shown: ShowDialog takes the material given (the one typed) as the pick and answers OK.</summary>
    public class MaterialSelectionForm : Form
    {

        public MaterialSelectionForm(List<MaterialItem> materialItems, string material)
        {
            SelectedMaterial = material;
        }

        public string SelectedMaterial { get; set; }

        public new DialogResult DialogResult { get; set; }

        public new DialogResult ShowDialog()
        {
            HostLog.Write("catalog", "material: " + SelectedMaterial);
            return DialogResult = DialogResult.OK;
        }
    }
}
