// Stand-in for the host CAD program's API: the component catalog pick button.
namespace Tekla.Structures.Dialog.UIControls
{
    /// <summary>The picked component: its name and number (a number of 0 or less means a plugin picked by name).</summary>
    public class ComponentCatalog : CatalogButton
    {
        public string SelectedName { get; set; }
        public int SelectedNumber { get; set; }

        protected override string Picked { get { return SelectedName + " " + SelectedNumber; } }
    }
}
