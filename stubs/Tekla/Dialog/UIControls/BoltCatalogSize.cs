// Stand-in for the host CAD program's API: the bolt size box of the bolt catalog.
namespace Tekla.Structures.Dialog.UIControls
{
    using System.Linq;
    using System.Windows.Forms;
    using Tekla.Structures.Datatype;
    using Tekla.Structures.Host;

    /// <summary>The sizes (as Distance items) of the standard chosen in the linked BoltCatalogStandard.</summary>
    public class BoltCatalogSize : ComboBox
    {
        internal void Fill(string standard)
        {
            string text = Text;
            Items.Clear();
            foreach (var r in ModelFile.Current.OfType("BoltCatalog").Where(r => r["standard"] == standard))
                Items.Add(new Distance(r.GetDouble("size", 0)));
            Text = text;
        }
    }
}
