/*
 * Opens a modal material selection dialog listing the material catalog and returns the selected
 * material, or the given default if the dialog is not closed with OK. The catalog list is loaded
 * on first use and kept in a static field shared by every picker, so later dialogs reuse it.
 */
using System.Collections.Generic;
using Tekla.Structures.Catalogs;
using Tekla.Structures.Dialog.UIControls;

namespace LanroTia
{
    public partial class TypeSetting
    {
        internal class MaterialPicker
        {
            /// <summary>
            /// Stays null until the first SelectMaterial call; once assigned it is never reloaded.
            /// </summary>
            static List<MaterialItem> materialItems;

            public string SelectMaterial(string defaultMaterial)
            {
                if (materialItems == null)
                    GetMaterialItems();

                MaterialSelectionForm teklaOpenMaterials = new MaterialSelectionForm(materialItems, defaultMaterial);
                teklaOpenMaterials.ShowDialog();

                if (teklaOpenMaterials.DialogResult == System.Windows.Forms.DialogResult.OK)
                    return teklaOpenMaterials.SelectedMaterial;

                return defaultMaterial;
            }

            void GetMaterialItems()
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                materialItems = new List<MaterialItem>();
                CatalogHandler cHandler = new CatalogHandler();
                MaterialItemEnumerator matItemEnum = cHandler.GetMaterialItems();

                while (matItemEnum.MoveNext())
                {
                    try
                    {
                        // Items that throw when read are skipped, so one bad catalog entry does
                        // not stop the rest from loading.
                        if (matItemEnum.Current != null)
                            materialItems.Add(matItemEnum.Current);
                    }
                    catch
                    {}
                }
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }
    }
}
