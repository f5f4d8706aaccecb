using System.Collections.Generic;
using System.Windows.Forms;
using Tekla.Structures.Catalogs;
using Tekla.Structures.Dialog.UIControls;

namespace CS_Unfold_surface_Net_m021
{
    // Written for this build: the dialog's profile and material pickers, the catalog selection forms
    // over the host's catalogs.

    /// <summary>Profile picker: the profile catalog window over the library and parametric profiles.</summary>
    internal class ProfilePicker
    {
        private readonly Form owner;

        public ProfilePicker(Form owner)
        {
            this.owner = owner;
        }

        /// <summary>The profile chosen, or the given one unless the window is closed with OK.</summary>
        public string SelectProfile(string profile)
        {
            List<LibraryProfileItem> library = new List<LibraryProfileItem>();
            List<ParametricProfileItem> parametric = new List<ParametricProfileItem>();
            CatalogHandler catalog = new CatalogHandler();
            ProfileItemEnumerator items = catalog.GetLibraryProfileItems();
            while (items.MoveNext())
            {
                LibraryProfileItem item = items.Current as LibraryProfileItem;
                if (item != null)
                    library.Add(item);
            }
            items = catalog.GetParametricProfileItems();
            while (items.MoveNext())
            {
                ParametricProfileItem item = items.Current as ParametricProfileItem;
                if (item != null)
                    parametric.Add(item);
            }
            ProfileSelectionForm form = new ProfileSelectionForm(library, parametric, profile);
            form.Icon = owner.Icon;
            form.ShowDialog();
            return form.DialogResult == DialogResult.OK ? form.SelectedProfile : profile;
        }
    }

    /// <summary>Material picker: the material catalog window.</summary>
    internal class MaterialPicker
    {
        private readonly Form owner;

        public MaterialPicker(Form owner)
        {
            this.owner = owner;
        }

        /// <summary>The material chosen, or the given one unless the window is closed with OK.</summary>
        public string SelectMaterial(string material)
        {
            List<MaterialItem> materials = new List<MaterialItem>();
            MaterialItemEnumerator items = new CatalogHandler().GetMaterialItems();
            while (items.MoveNext())
            {
                if (items.Current != null)
                    materials.Add(items.Current);
            }
            MaterialSelectionForm form = new MaterialSelectionForm(materials, material);
            form.Icon = owner.Icon;
            form.ShowDialog();
            return form.DialogResult == DialogResult.OK ? form.SelectedMaterial : material;
        }
    }
}
