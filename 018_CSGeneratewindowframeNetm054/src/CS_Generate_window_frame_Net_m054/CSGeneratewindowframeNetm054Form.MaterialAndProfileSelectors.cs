/*
 * Provides two dialog helpers for the plugin form, one for choosing a material and one for
 * choosing a profile from the catalogs read through CatalogHandler, plus static parsers that turn
 * a profile name into six dimension values. Catalog contents are read on the first selection
 * request and kept in static lists, so all selector instances in the process share one load. Each
 * selection method opens a modal dialog seeded with the current value and returns the dialog's
 * choice only on OK. The parsers first try a name made of two numbers joined by '*', then fall
 * back to catalog lookups that map parameter symbols to dimension slots through dictionaries
 * cached in ProfileSymbolCache, and finally order the slots by the given rotation.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;
using Tekla.Structures;
using Tekla.Structures.Catalogs;
using Tekla.Structures.Dialog;
using Tekla.Structures.Dialog.UIControls;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Plugins;
using Point = Tekla.Structures.Geometry3d.Point;

namespace CS_Generate_window_frame_Net_m054
{
    /// <summary>
    /// dialog of the window frame plugin
    /// </summary>
    public partial class CSGeneratewindowframeNetm054Form : PluginFormBase
    {
        #region Nested type: MaterialSelector

        /// <summary>
        /// lets the user pick a material from the material catalog
        /// </summary>
        internal class MaterialSelector
        {
            /// <summary>
            /// Static, so it is shared by every MaterialSelector instance and filled at most once
            /// while it stays non-null; an empty catalog still leaves a non-null empty list, so no
            /// reload is tried later.
            /// </summary>
            private static List<MaterialItem> materialItems;
            /// <summary>
            /// Kept only so the selection dialog can reuse the owner's icon.
            /// </summary>
            private readonly Form parentForm;

            public MaterialSelector(Form form)
            {
                // The stored form must be non-null, because SelectMaterial reads its Icon without
                // a null check.
                parentForm = form;
            }

            #region Methods

            /// <summary>
            /// shows the material selection dialog and returns the chosen material
            /// </summary>
            public string SelectMaterial(string material)
            {
                // Starts from the incoming value so that closing the dialog any way other than OK
                // returns the material unchanged.
                var result = material;
                // Lazy load: the catalog is queried only on the first call, and later calls reuse
                // the cached list.
                if (materialItems == null)
                {
                    LoadMaterialItems();
                }
                // The current material is passed in so the dialog can start from it; the icon is
                // copied from the owner form.
                var materialSelectionForm = new MaterialSelectionForm(materialItems, material)
                                                {
                                                    Icon = parentForm.Icon
                                                };
                // ShowDialog blocks until the user closes the dialog, so DialogResult is final
                // when it is read below.
                materialSelectionForm.ShowDialog();
                // Only OK accepts the pick; for example, Cancel with "S235" passed in returns
                // "S235".
                if (materialSelectionForm.DialogResult == DialogResult.OK)
                {
                    result = materialSelectionForm.SelectedMaterial;
                }
                return result;
            }

            /// <summary>
            /// help method to query the available building materials
            /// </summary>
            private void LoadMaterialItems()
            {
                // Shows a wait cursor while the catalog is enumerated, which can take a while for
                // large catalogs.
                Cursor.Current = Cursors.WaitCursor;
                // The list is assigned before filling, so the null check in SelectMaterial treats
                // even a partially filled list as loaded.
                materialItems = new List<MaterialItem>();
                var catalogHandler = new CatalogHandler();
                MaterialItemEnumerator materialItemEnumerator = catalogHandler.GetMaterialItems();
                // Walks the catalog enumerator to its end, copying each non-null item; an
                // exception from a single item is swallowed and that item is skipped.
                while (materialItemEnumerator.MoveNext())
                {
                    try
                    {
                        if (materialItemEnumerator.Current != null)
                        {
                            materialItems.Add(materialItemEnumerator.Current);
                        }
                    }
                    catch
                    {
                    }
                }
                // Restores the normal cursor once enumeration has finished.
                Cursor.Current = Cursors.Default;
            }

            #endregion
        }

        #endregion

        #region Nested type: ProfileSelector

        /// <summary>
        /// lets the user pick a profile from the profile catalog and reads profile dimensions
        /// </summary>
        internal class ProfileSelector
        {
            /// <summary>
            /// Static cache of library profiles shared by all ProfileSelector instances and filled
            /// in LoadProfileItems.
            /// </summary>
            private static List<LibraryProfileItem> libraryProfiles;
            /// <summary>
            /// Static cache of parametric profiles, loaded together with the library list;
            /// SelectProfile reloads both if either is null.
            /// </summary>
            private static List<ParametricProfileItem> parametricProfiles;
            /// <summary>
            /// Used only to give the profile dialog the owner's icon, so it must be non-null when
            /// SelectProfile runs.
            /// </summary>
            private readonly Form ownerForm;

            public ProfileSelector(Form form)
            {
                ownerForm = form;
            }

            #region Static methods

            /// <summary>
            /// reads the dimensions of a library profile, ordered by the given rotation
            /// </summary>
            public static List<double> ParseLibraryProfileDimensions(string profileName, Position.RotationEnum rotation)
            {
                // Returns six values in all branches; each slot stays 0.0 unless the name or a
                // catalog parameter sets it.
                var result = new List<double>();
                var dimension1 = 0.0;
                var dimension2 = 0.0;
                var dimension3 = 0.0;
                var dimension4 = 0.0;
                var dimension5 = 0.0;
                var dimension6 = 0.0;
                // A name such as "300*10" splits into two parts and is read as plain numbers,
                // bypassing the catalog.
                string[] parts = profileName.Split(new[]
                                                       {
                                                           '*'
                                                       });
                var parsed = false;
                // Exactly two parts are required; "HEA300" gives one part and "1*2*3" gives three,
                // so both go to the catalog lookup.
                if (parts.Length == 2)
                {
                    // double.Parse follows the current culture, so the decimal separator that is
                    // accepted depends on the machine settings.
                    try
                    {
                        dimension1 = double.Parse(parts[0]);
                        dimension4 = double.Parse(parts[1]);
                        parsed = true;
                    }
                    catch
                    {
                        // On a failed parse, such as "300*abc", both slots are reset and parsed
                        // stays false, so the full name is then looked up in the catalog.
                        dimension1 = 0.0;
                        dimension4 = 0.0;
                    }
                }
                // Catalog fallback, used only for library profiles in this method; an unknown name
                // leaves all six slots at 0.0.
                if (!parsed)
                {
                    var libraryProfileItem = new LibraryProfileItem();
                    if (libraryProfileItem.Select(profileName))
                    {
                        // Each catalog parameter is matched by its symbol; parameters with no
                        // symbol or with a symbol not in the map are ignored.
                        foreach (ProfileItemParameter profileItemParameter in libraryProfileItem.aProfileItemParameters)
                        {
                            string symbol;
                            if ((symbol = profileItemParameter.Symbol) == null) continue;
                            // Builds the symbol-to-slot map on first use and stores it in
                            // ProfileSymbolCache.bik, so later calls reuse it while it stays set.
                            if (ProfileSymbolCache.bik == null)
                            {
                                // The eight resource strings must differ, because Dictionary.Add
                                // throws on a duplicate key.
                                var dictionary = new Dictionary<string, int>(8);
                                dictionary.Add(ResourceStrings.GetString(25266), 0);
                                dictionary.Add(ResourceStrings.GetString(25264), 1);
                                dictionary.Add(ResourceStrings.GetString(25278), 2);
                                dictionary.Add(ResourceStrings.GetString(25276), 3);
                                dictionary.Add(ResourceStrings.GetString(25275), 4);
                                dictionary.Add(ResourceStrings.GetString(25273), 5);
                                dictionary.Add(ResourceStrings.GetString(25252), 6);
                                dictionary.Add(ResourceStrings.GetString(25251), 7);
                                ProfileSymbolCache.bik = dictionary;
                            }

                            int index;
                            if (!ProfileSymbolCache.bik.TryGetValue(symbol, out index)) continue;
                            // Map indices 2 and 3 both feed dimension2, and 4 and 5 both feed
                            // dimension3; if both symbols of a pair are present, the later
                            // parameter in catalog order wins.
                            switch (index)
                            {
                                case 0:
                                    dimension1 = profileItemParameter.Value;
                                    break;

                                case 1:
                                    dimension4 = profileItemParameter.Value;
                                    break;

                                case 2:
                                case 3:
                                    dimension2 = profileItemParameter.Value;
                                    break;

                                case 4:
                                case 5:
                                    dimension3 = profileItemParameter.Value;
                                    break;

                                case 6:
                                    dimension5 = profileItemParameter.Value;
                                    break;

                                case 7:
                                    dimension6 = profileItemParameter.Value;
                                    break;
                            }
                        }
                    }
                }
                // FRONT and BACK swap the first and fourth slots; for "300*10" FRONT gives [10, 0,
                // 0, 300, 0, 0], while TOP or BELOW gives [300, 0, 0, 10, 0, 0].
                if (rotation == Position.RotationEnum.FRONT || rotation == Position.RotationEnum.BACK)
                {
                    result.Add(dimension4);
                    result.Add(dimension2);
                    result.Add(dimension3);
                    result.Add(dimension1);
                    result.Add(dimension5);
                    result.Add(dimension6);
                }
                else
                {
                    result.Add(dimension1);
                    result.Add(dimension2);
                    result.Add(dimension3);
                    result.Add(dimension4);
                    result.Add(dimension5);
                    result.Add(dimension6);
                }
                return result;
            }

            /// <summary>
            /// reads the dimensions of a library or parametric profile, ordered by the given rotation
            /// </summary>
            public static List<double> ParseProfileDimensions(string profileName, Position.RotationEnum rotation)
            {
                // Same contract as ParseLibraryProfileDimensions, except that a name the library
                // catalog does not know is also tried as a parametric profile.
                var result = new List<double>();
                var dimension1 = 0.0;
                var dimension2 = 0.0;
                var dimension3 = 0.0;
                var dimension4 = 0.0;
                var dimension5 = 0.0;
                var dimension6 = 0.0;
                // The '*' numeric form is checked first, exactly as in the library-only parser;
                // for example, "200*8" sets dimension1 to 200 and dimension4 to 8.
                string[] parts = profileName.Split(new[]
                                                       {
                                                           '*'
                                                       });
                var parsed = false;
                if (parts.Length == 2)
                {
                    try
                    {
                        dimension1 = double.Parse(parts[0]);
                        dimension4 = double.Parse(parts[1]);
                        parsed = true;
                    }
                    catch
                    {
                        dimension1 = 0.0;
                        dimension4 = 0.0;
                    }
                }
                // Fallback order: library catalog first, then parametric catalog only when the
                // library Select fails; if both fail, all slots stay 0.0.
                if (!parsed)
                {
                    var libraryProfileItem = new LibraryProfileItem();
                    if (libraryProfileItem.Select(profileName))
                    {
                        foreach (ProfileItemParameter profileItemParameter in libraryProfileItem.aProfileItemParameters)
                        {
                            string symbol;
                            if ((symbol = profileItemParameter.Symbol) != null)
                            {
                                // Uses its own cached map in ProfileSymbolCache.bil, built from
                                // the same eight resource strings and slot numbers as the map in
                                // ParseLibraryProfileDimensions.
                                if (ProfileSymbolCache.bil == null)
                                {
                                    var dictionary = new Dictionary<string, int>(8);
                                    dictionary.Add(ResourceStrings.GetString(25266), 0);
                                    dictionary.Add(ResourceStrings.GetString(25264), 1);
                                    dictionary.Add(ResourceStrings.GetString(25278), 2);
                                    dictionary.Add(ResourceStrings.GetString(25276), 3);
                                    dictionary.Add(ResourceStrings.GetString(25275), 4);
                                    dictionary.Add(ResourceStrings.GetString(25273), 5);
                                    dictionary.Add(ResourceStrings.GetString(25252), 6);
                                    dictionary.Add(ResourceStrings.GetString(25251), 7);
                                    ProfileSymbolCache.bil = dictionary;
                                }

                                int index;
                                // Symbols missing from the map are skipped, leaving their slots at
                                // the value set so far.
                                if (ProfileSymbolCache.bil.TryGetValue(symbol, out index))
                                {
                                    // Slot mapping matches the library-only parser, so a library
                                    // profile yields the same six values from either method.
                                    switch (index)
                                    {
                                        case 0:
                                            dimension1 = profileItemParameter.Value;
                                            break;

                                        case 1:
                                            dimension4 = profileItemParameter.Value;
                                            break;

                                        case 2:
                                        case 3:
                                            dimension2 = profileItemParameter.Value;
                                            break;

                                        case 4:
                                        case 5:
                                            dimension3 = profileItemParameter.Value;
                                            break;

                                        case 6:
                                            dimension5 = profileItemParameter.Value;
                                            break;

                                        case 7:
                                            dimension6 = profileItemParameter.Value;
                                            break;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Reached only when the name is not found in the library catalog.
                        var parametricProfileItem = new ParametricProfileItem();
                        if (parametricProfileItem.Select(profileName))
                        {
                            foreach (ProfileItemParameter profileItemParameter2 in parametricProfileItem.aProfileItemParameters)
                            {
                                string symbol2;
                                if ((symbol2 = profileItemParameter2.Symbol) == null) continue;
                                // The parametric map has nine entries, one more than the library
                                // map, and is cached separately in ProfileSymbolCache.bim.
                                if (ProfileSymbolCache.bim == null)
                                {
                                    // As with the other maps, the nine resource strings must be
                                    // distinct or Add throws.
                                    var dictionary2 = new Dictionary<string, int>(9);
                                    dictionary2.Add(ResourceStrings.GetString(25266), 0);
                                    dictionary2.Add(ResourceStrings.GetString(25262), 1);
                                    dictionary2.Add(ResourceStrings.GetString(25264), 2);
                                    dictionary2.Add(ResourceStrings.GetString(25278), 3);
                                    dictionary2.Add(ResourceStrings.GetString(25276), 4);
                                    dictionary2.Add(ResourceStrings.GetString(25275), 5);
                                    dictionary2.Add(ResourceStrings.GetString(25273), 6);
                                    dictionary2.Add(ResourceStrings.GetString(25252), 7);
                                    dictionary2.Add(ResourceStrings.GetString(25251), 8);
                                    ProfileSymbolCache.bim = dictionary2;
                                }

                                int index2;
                                // Unmatched symbols are skipped; the indices here are shifted by
                                // one against the library map because of the extra entry at index
                                // 1.
                                if (!ProfileSymbolCache.bim.TryGetValue(symbol2, out index2)) continue;
                                switch (index2)
                                {
                                    case 0:
                                        dimension1 = profileItemParameter2.Value;
                                        break;

                                    // Index 1 writes one value into both dimension1 and
                                    // dimension4; a later parameter mapped to index 0 or 2 can
                                    // still overwrite one of them.
                                    case 1:
                                        dimension1 = profileItemParameter2.Value;
                                        dimension4 = profileItemParameter2.Value;
                                        break;

                                    case 2:
                                        dimension4 = profileItemParameter2.Value;
                                        break;

                                    case 3:
                                    case 4:
                                        dimension2 = profileItemParameter2.Value;
                                        break;

                                    case 5:
                                    case 6:
                                        dimension3 = profileItemParameter2.Value;
                                        break;

                                    case 7:
                                        dimension5 = profileItemParameter2.Value;
                                        break;

                                    case 8:
                                        dimension6 = profileItemParameter2.Value;
                                        break;
                                }
                            }
                        }
                    }
                }
                // Same rotation rule as the library-only parser: FRONT and BACK put dimension4
                // first and dimension1 fourth, and every other rotation keeps the natural order.
                if (rotation == Position.RotationEnum.FRONT || rotation == Position.RotationEnum.BACK)
                {
                    result.Add(dimension4);
                    result.Add(dimension2);
                    result.Add(dimension3);
                    result.Add(dimension1);
                    result.Add(dimension5);
                    result.Add(dimension6);
                }
                else
                {
                    result.Add(dimension1);
                    result.Add(dimension2);
                    result.Add(dimension3);
                    result.Add(dimension4);
                    result.Add(dimension5);
                    result.Add(dimension6);
                }
                return result;
            }

            #endregion

            #region Methods

            /// <summary>
            /// shows the profile selection dialog and returns the chosen profile
            /// </summary>
            public string SelectProfile(string profile)
            {
                // Starts from the incoming profile, so any result other than OK returns it
                // unchanged.
                var result = profile;
                // Reloads both catalog lists if either is missing, which keeps the two caches
                // filled together.
                if (libraryProfiles == null || parametricProfiles == null)
                {
                    LoadProfileItems();
                }
                // The dialog receives the cached library profiles, a new empty parametric list and
                // the current profile, and reuses the owner's icon.
                var profileSelectionForm = new ProfileSelectionForm(libraryProfiles, new List<ParametricProfileItem>(), profile)
                                               {
                                                   Icon = ownerForm.Icon
                                               };
                // Modal call: execution resumes only after the user closes the dialog.
                profileSelectionForm.ShowDialog();
                // Only OK replaces the result with the dialog's SelectedProfile.
                if (profileSelectionForm.DialogResult == DialogResult.OK)
                {
                    result = profileSelectionForm.SelectedProfile;
                }
                return result;
            }

            /// <summary>
            /// generate data from tekla catalogs
            /// </summary>
            private void LoadProfileItems()
            {
                // Wait cursor for the two catalog enumerations; it is reset at the end of the
                // method.
                Cursor.Current = Cursors.WaitCursor;
                var catalogHandler = new CatalogHandler();
                ProfileItemEnumerator libraryProfileItems = catalogHandler.GetLibraryProfileItems();
                // Pre-sizes the list from the enumerator's reported size; the as cast adds null
                // for any item that is not a LibraryProfileItem.
                libraryProfiles = new List<LibraryProfileItem>(libraryProfileItems.GetSize());
                while (libraryProfileItems.MoveNext())
                {
                    try
                    {
                        if (libraryProfileItems.Current != null)
                        {
                            libraryProfiles.Add(libraryProfileItems.Current as LibraryProfileItem);
                        }
                    }
                    catch
                    {
                    }
                }
                // Parametric profiles are read with the same skip-on-null and swallow-exception
                // pattern as the library profiles.
                parametricProfiles = new List<ParametricProfileItem>();
                ProfileItemEnumerator parametricProfileItems = catalogHandler.GetParametricProfileItems();
                while (parametricProfileItems.MoveNext())
                {
                    try
                    {
                        if (parametricProfileItems.Current != null)
                        {
                            parametricProfiles.Add(parametricProfileItems.Current as ParametricProfileItem);
                        }
                    }
                    catch
                    {
                    }
                }
                // Restores the default cursor after both lists are filled.
                Cursor.Current = Cursors.Default;
            }
            #endregion
        }

        #endregion
    }
}
