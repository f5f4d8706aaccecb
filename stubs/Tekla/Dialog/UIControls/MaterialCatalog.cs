// Stand-in for the host CAD program's API: the material catalog pick button.
namespace Tekla.Structures.Dialog.UIControls
{
    public class MaterialCatalog : CatalogButton
    {
        public string SelectedMaterial { get; set; }

        protected override string Picked { get { return SelectedMaterial; } }
    }
}
