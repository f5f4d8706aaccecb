// Stand-in for the host CAD program's API: the bolt standard box of the bolt catalog.
namespace Tekla.Structures.Dialog.UIControls
{
    using System;
    using System.Linq;
    using System.Windows.Forms;
    using Tekla.Structures.Host;

    /// <summary>
    /// The bolt standards of the catalog (model file lines `BoltCatalog standard=7990 size=20`). Choosing a
    /// standard fills the linked size box with that standard's sizes.
    /// </summary>
    public class BoltCatalogStandard : ComboBox
    {
        private BoltCatalogSize linked;

        public BoltCatalogStandard()
        {
            foreach (var s in ModelFile.Current.OfType("BoltCatalog").Select(r => r["standard"]).Where(s => s != null).Distinct())
                Items.Add(s);
        }

        public BoltCatalogSize LinkedBoltCatalogSize
        {
            get { return linked; }
            set { linked = value; FillSizes(); }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            FillSizes();
        }

        private void FillSizes()
        {
            if (linked != null) linked.Fill(Text);
        }
    }
}
