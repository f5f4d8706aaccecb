// Stand-in for the host CAD program's API: the profile catalog pick button.
namespace Tekla.Structures.Dialog.UIControls
{
    public class ProfileCatalog : CatalogButton
    {
        public string SelectedProfile { get; set; }

        protected override string Picked { get { return SelectedProfile; } }
    }
}
