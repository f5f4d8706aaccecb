/*
 * Nested helpers for the stair-profiles plugin dialog that show the Tekla catalog material and
 * profile pickers and return the user's choice. Each picker reads the catalog once into static
 * lists, which every instance in the process then shares. It builds a selection popup from those
 * lists, seeded with the current value, and uses the owner form's icon for it. A cancelled popup
 * hands back the value that was passed in, so a caller can always assign the result straight to
 * its field.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using CS_Stair_extra_profiles_Net_m070;
using Tekla.Structures.Catalogs;
using Tekla.Structures.Dialog;
using Tekla.Structures.Dialog.UIControls;
using Tekla.Structures.Geometry3d;

namespace CS_Stair_extra_profiles_Net_m070
{
    public partial class CSStairExtraProfilesNetm070Form : PluginFormBase
    {
        private class MaterialPicker
        {
            /// <summary>
            /// Used only for its icon, which the popup takes on so it looks like part of the owning
            /// dialog.
            /// </summary>
            public Form OwnerForm;
            /// <summary>
            /// Static cache: it stays null until the first pick and is then reused by every
            /// MaterialPicker for the rest of the process.
            /// </summary>
            private static List<MaterialItem> materialItems;

            public MaterialPicker(Form form)
            {
                OwnerForm = form;
            }

            /// <summary>
            /// Returns the chosen material string, or the given material unchanged when the dialog
            /// ends with anything but OK.
            /// </summary>
            public string PickMaterial(string material)
            {
                Tekla.Structures.Dialog.UIControls.MaterialSelectionForm matSelectionPopUp = null;

                if (materialItems == null)
                    LoadMaterialItems();

                matSelectionPopUp = new Tekla.Structures.Dialog.UIControls.MaterialSelectionForm(materialItems, material);
                matSelectionPopUp.Icon = OwnerForm.Icon;
                matSelectionPopUp.ShowDialog();

                if (matSelectionPopUp.DialogResult != DialogResult.OK)
                    return material;

                return matSelectionPopUp.SelectedMaterial;
            }

            /// <summary>
            /// Walks the catalog material enumerator into the shared list while showing a wait
            /// cursor. Null entries are left out, and any entry whose read throws is skipped
            /// without stopping the walk.
            /// </summary>
            void LoadMaterialItems()
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                materialItems = new System.Collections.Generic.List<Tekla.Structures.Catalogs.MaterialItem>();
                Tekla.Structures.Catalogs.CatalogHandler catHandler = new Tekla.Structures.Catalogs.CatalogHandler();
                Tekla.Structures.Catalogs.MaterialItemEnumerator ienumerator = catHandler.GetMaterialItems();
                while (ienumerator.MoveNext())
                {
                    try
                    {
                        if (ienumerator.Current != null)
                            materialItems.Add(ienumerator.Current);
                    }
                    catch
                    {
                    }
                }

                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        private class ProfilePicker
        {
            public Form OwnerForm;
            /// <summary>
            /// Both profile lists are static and filled together by one loader, so after the first
            /// pick neither is null and later pickers reuse them.
            /// </summary>
            private static List<LibraryProfileItem> libraryProfileList;
            private static List<ParametricProfileItem> parametricProfileList;

            public ProfilePicker(Form form)
            {
                OwnerForm = form;
            }

            public string PickProfile(string profile)
            {
                Tekla.Structures.Dialog.UIControls.ProfileSelectionForm profileSelectionPopUp = null;

                // Either null list triggers the same loader, which rebuilds both lists.
                if (libraryProfileList == null)
                    LoadLibraryProfileItems();
                if (parametricProfileList == null)
                    LoadLibraryProfileItems();

                profileSelectionPopUp = new Tekla.Structures.Dialog.UIControls.ProfileSelectionForm(libraryProfileList, parametricProfileList, profile);
                profileSelectionPopUp.Icon = OwnerForm.Icon;
                profileSelectionPopUp.ShowDialog();

                if (profileSelectionPopUp.DialogResult != DialogResult.OK)
                    return profile;

                return profileSelectionPopUp.SelectedProfile;
            }

            /// <summary>
            /// Splits each catalog profile item by runtime type: library items go to one list and
            /// parametric items to the other. An item of neither type is dropped, and items that
            /// throw are skipped.
            /// </summary>
            void LoadLibraryProfileItems()
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                libraryProfileList = new System.Collections.Generic.List<Tekla.Structures.Catalogs.LibraryProfileItem>();
                parametricProfileList = new System.Collections.Generic.List<Tekla.Structures.Catalogs.ParametricProfileItem>();
                Tekla.Structures.Catalogs.CatalogHandler catHandler = new Tekla.Structures.Catalogs.CatalogHandler();
                Tekla.Structures.Catalogs.ProfileItemEnumerator ienumerator = catHandler.GetProfileItems();
                while (ienumerator.MoveNext())
                {
                    try
                    {
                        Tekla.Structures.Catalogs.ProfileItem item = ienumerator.Current;
                        if (item != null)
                        {
                            Tekla.Structures.Catalogs.LibraryProfileItem carlibraryItem = item as Tekla.Structures.Catalogs.LibraryProfileItem;
                            if (carlibraryItem != null)
                                libraryProfileList.Add(carlibraryItem);
                            Tekla.Structures.Catalogs.ParametricProfileItem parametricItem = item as Tekla.Structures.Catalogs.ParametricProfileItem;
                            if (parametricItem != null)
                                parametricProfileList.Add(parametricItem);
                        }
                    }
                    catch
                    {
                    }
                }

                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }
    }
}
