/*
 * Event handlers for a plugin dialog. Some handlers switch groups of controls on or off from the
 * selected index of an image combo. Ten parallel sets each tie together a catalog picker, a text
 * box, a name combo and a second text box. In each set, typing a number moves the picker to that
 * number. Applying the picker writes its number or name back into the box, looks up the
 * component's type in the catalog to choose a file-name prefix, fills the combo with matching
 * property-file base names, and copies the combo's text into the second box. Load handlers refill
 * the same combo and reselect a stored attribute value, and store handlers copy the combo's text
 * on its own.
 */
namespace GarraVio
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;

    using Tekla.Structures.Catalogs;
    using Tekla.Structures.Dialog;
    using Tekla.Structures.Dialog.UIControls;
    using Tekla.Structures.Model.UI;
    using System.IO;


    public partial class GarraVioForm : PluginFormBase
    {
        /// <summary>
        /// Index 0 disables the text box and its check box, and any other index enables both. That
        /// includes -1, which means no selection. For example, choosing the third image (index 2)
        /// enables the pair, and going back to the first image disables it.
        /// </summary>
        private void SetWoEnabledOnSelection(Object sender, EventArgs e)
        {
            if (ImageCombo15.SelectedIndex != 0)
            {
                ValueText19.Enabled = true;
                OptionCheck47.Enabled = true;
            }
            else
            {
                ValueText19.Enabled = false;
                OptionCheck47.Enabled = false;
            }
        }

        /// <summary>
        /// Same rule as the handler above, applied to another combo and pair: only index 0 disables
        /// them.
        /// </summary>
        private void SetAaeEnabledOnSelection(Object sender, EventArgs e)
        {
            if (ImageCombo22.SelectedIndex != 0)
            {
                ValueText36.Enabled = true;
                OptionCheck87.Enabled = true;
            }
            else
            {
                ValueText36.Enabled = false;
                OptionCheck87.Enabled = false;
            }
        }

        /// <summary>
        /// Only index 0 of this combo disables the pair. Any other index, including -1, enables it.
        /// </summary>
        private void SetAadEnabledOnSelection(Object sender, EventArgs e)
        {
            if (ImageCombo27.SelectedIndex != 0)
            {
                ValueText35.Enabled = true;
                OptionCheck88.Enabled = true;
            }
            else
            {
                ValueText35.Enabled = false;
                OptionCheck88.Enabled = false;
            }
        }

        /// <summary>
        /// Only index 0 of this combo disables the pair. Any other index, including -1, enables it.
        /// </summary>
        private void SetAacEnabledOnSelection(Object sender, EventArgs e)
        {
            if (ImageCombo24.SelectedIndex != 0)
            {
                ValueText34.Enabled = true;
                OptionCheck89.Enabled = true;
            }
            else
            {
                ValueText34.Enabled = false;
                OptionCheck89.Enabled = false;
            }
        }

        /// <summary>
        /// One flag is computed once and assigned to six value controls and their six check boxes,
        /// so the whole group shares a single state. Index 0 turns it all off.
        /// </summary>
        private void SetAcrGroupEnabledOnSelection(Object sender, EventArgs e)
        {
            bool enabled = ImageCombo30.SelectedIndex != 0;
            ValueCombo33.Enabled = enabled;
            OptionCheck115.Enabled = enabled;
            ValueCombo32.Enabled = enabled;
            OptionCheck114.Enabled = enabled;
            ValueText48.Enabled = enabled;
            OptionCheck125.Enabled = enabled;
            ValueText47.Enabled = enabled;
            OptionCheck124.Enabled = enabled;
            ValueText53.Enabled = enabled;
            OptionCheck131.Enabled = enabled;
            ValueText52.Enabled = enabled;
            OptionCheck130.Enabled = enabled;
        }

        /// <summary>
        /// Index 0 disables all three value controls and their check boxes together. Any other
        /// index enables them.
        /// </summary>
        private void SetAdbGroupEnabledOnSelection(Object sender, EventArgs e)
        {
            bool enabled = ImageCombo29.SelectedIndex != 0;
            ValueCombo37.Enabled = enabled;
            OptionCheck119.Enabled = enabled;
            ValueCombo36.Enabled = enabled;
            OptionCheck118.Enabled = enabled;
            ValueText44.Enabled = enabled;
            OptionCheck121.Enabled = enabled;
        }

        private void SetCheckBoxGroupEnabled(Object sender, EventArgs e)
        {
            // Unlike the handlers above, this one enables its controls only at index 2. Indexes 0,
            // 1, 3 and -1 all disable the four controls.
            bool enabled = ImageCombo28.SelectedIndex == 2;
            OptionCheck120.Enabled = enabled;
            ValueText43.Enabled = enabled;
            ValueText49.Enabled = enabled;
            OptionCheck126.Enabled = enabled;
        }

        /// <summary>
        /// Writes the picker's choice into the target control. A positive catalog number takes
        /// precedence and is written as decimal text. A number of 0 or below falls back to the
        /// picker's name, which may be empty.
        /// </summary>
        private void ApplyComponentSelection(ComponentCatalog catalog, Control target)
        {
            if (catalog.SelectedNumber > 0)
            {
                base.SetAttributeValue(target, catalog.SelectedNumber.ToString());
            }
            else
            {
                base.SetAttributeValue(target, catalog.SelectedName);
            }
        }

        /// <summary>
        /// Returns a file-name prefix, not an error text. The result is empty unless the catalog
        /// entry matching the box's text has one of the handled types.
        /// </summary>
        private string GetComponentLookupError(TextBox input)
        {
            string prefix = string.Empty;
            // A new handler and a full item enumeration are created on every call, so each apply
            // or load scans the catalog again.
            CatalogHandler handler = new CatalogHandler();
            ComponentItemEnumerator items = handler.GetComponentItems();
            int number = 0;
            // A failed parse leaves number at 0. Text such as a name, and also "0" or a negative
            // number, is then matched against item names instead of numbers.
            int.TryParse(input.Text, out number);
            // This keeps the enum's zero value when nothing matches. Zero is none of the handled
            // type numbers, so an unmatched entry yields an empty prefix.
            ComponentItem.ComponentTypeEnum componentType = default(ComponentItem.ComponentTypeEnum);
            // The first matching item ends the scan, so later items with the same number or name
            // are never considered.
            while (items.MoveNext())
            {
                bool found = number > 0
                    ? items.Current.Number == number
                    : items.Current.Name == input.Text;
                if (found)
                {
                    componentType = items.Current.Type;
                    break;
                }
            }

            // The type is compared by its numeric value. Types 25 and 26 share one prefix, 24 and
            // 27 share another, and 43 has its own. Any other type, matched or not, leaves the
            // prefix empty.
            int typeNumber = (int)componentType;
            if (typeNumber == 25 || typeNumber == 26)
            {
                prefix = StringTableLoader.GetString(9659);
            }
            else if (typeNumber == 24 || typeNumber == 27)
            {
                prefix = StringTableLoader.GetString(9663);
            }
            else if (typeNumber == 43)
            {
                prefix = StringTableLoader.GetString(9651);
            }
            return prefix;
        }

        /// <summary>
        /// Parses the first box and moves the first picker to that number. Text that does not parse
        /// as an integer leaves the picker unchanged, so typing a name has no effect here.
        /// </summary>
        private void SetCatalogNumberFromInput(Object sender, EventArgs e)
        {
            int number;
            if (int.TryParse(ValueText18.Text, out number))
            {
                ComponentPicker3.SelectedNumber = number;
            }
        }

        /// <summary>
        /// The order of steps matters. The box is first overwritten from the picker, and only then
        /// does its new text drive the type lookup and the file pattern. The combo's resulting text
        /// is then copied into ValueText68. Looking up the type before the write would search with
        /// the typed text rather than the picker's value.
        /// </summary>
        private void ApplyComponentNameInput(Object sender, EventArgs e)
        {
            ApplyComponentSelection(ComponentPicker3, ValueText18);
            string prefix = GetComponentLookupError(ValueText18);
            LoadComboFromPropertyFiles(ValueCombo42, prefix + ValueText18.Text, string.Empty);
            base.SetAttributeValue(ValueText68, ValueCombo42.Text);
        }

        /// <summary>
        /// The second to tenth sets repeat the first set's handlers on their own controls. For
        /// example, the second set uses ValueText17, ComponentPicker2, ValueCombo43 and
        /// ValueText67.
        /// </summary>
        private void SetSecondCatalogNumberFromInput(Object sender, EventArgs e)
        {
            int number;
            if (int.TryParse(ValueText17.Text, out number))
            {
                ComponentPicker2.SelectedNumber = number;
            }
        }

        /// <summary>
        /// The pattern is built from the box after the picker has written to it, and the chosen
        /// name is then copied into ValueText67.
        /// </summary>
        private void ApplySecondComponentNameInput(Object sender, EventArgs e)
        {
            ApplyComponentSelection(ComponentPicker2, ValueText17);
            string prefix = GetComponentLookupError(ValueText17);
            LoadComboFromPropertyFiles(ValueCombo43, prefix + ValueText17.Text, string.Empty);
            base.SetAttributeValue(ValueText67, ValueCombo43.Text);
        }

        private void SetThirdCatalogNumberFromInput(Object sender, EventArgs e)
        {
            int number;
            if (int.TryParse(ValueText16.Text, out number))
            {
                ComponentPicker1.SelectedNumber = number;
            }
        }

        private void ApplyThirdComponentNameInput(Object sender, EventArgs e)
        {
            ApplyComponentSelection(ComponentPicker1, ValueText16);
            string prefix = GetComponentLookupError(ValueText16);
            LoadComboFromPropertyFiles(ValueCombo44, prefix + ValueText16.Text, string.Empty);
            base.SetAttributeValue(ValueText66, ValueCombo44.Text);
        }

        private void SetFourthCatalogNumberFromInput(Object sender, EventArgs e)
        {
            int number;
            if (int.TryParse(ValueText27.Text, out number))
            {
                ComponentPicker6.SelectedNumber = number;
            }
        }

        private void ApplyFourthComponentNameInput(Object sender, EventArgs e)
        {
            ApplyComponentSelection(ComponentPicker6, ValueText27);
            string prefix = GetComponentLookupError(ValueText27);
            LoadComboFromPropertyFiles(ValueCombo46, prefix + ValueText27.Text, string.Empty);
            base.SetAttributeValue(ValueText71, ValueCombo46.Text);
        }

        private void SetFifthCatalogNumberFromInput(Object sender, EventArgs e)
        {
            int number;
            if (int.TryParse(ValueText26.Text, out number))
            {
                ComponentPicker5.SelectedNumber = number;
            }
        }

        private void ApplyFifthComponentNameInput(Object sender, EventArgs e)
        {
            ApplyComponentSelection(ComponentPicker5, ValueText26);
            string prefix = GetComponentLookupError(ValueText26);
            LoadComboFromPropertyFiles(ValueCombo45, prefix + ValueText26.Text, string.Empty);
            base.SetAttributeValue(ValueText70, ValueCombo45.Text);
        }

        private void SetSixthCatalogNumberFromInput(Object sender, EventArgs e)
        {
            int number;
            if (int.TryParse(ValueText25.Text, out number))
            {
                ComponentPicker4.SelectedNumber = number;
            }
        }

        private void ApplySixthComponentNameInput(Object sender, EventArgs e)
        {
            ApplyComponentSelection(ComponentPicker4, ValueText25);
            string prefix = GetComponentLookupError(ValueText25);
            LoadComboFromPropertyFiles(ValueCombo47, prefix + ValueText25.Text, string.Empty);
            base.SetAttributeValue(ValueText69, ValueCombo47.Text);
        }

        private void SetSeventhCatalogNumberFromInput(Object sender, EventArgs e)
        {
            int number;
            if (int.TryParse(ValueText33.Text, out number))
            {
                ComponentPicker9.SelectedNumber = number;
            }
        }

        private void ApplySeventhComponentNameInput(Object sender, EventArgs e)
        {
            ApplyComponentSelection(ComponentPicker9, ValueText33);
            string prefix = GetComponentLookupError(ValueText33);
            LoadComboFromPropertyFiles(ValueCombo50, prefix + ValueText33.Text, string.Empty);
            base.SetAttributeValue(ValueText74, ValueCombo50.Text);
        }

        private void SetEighthCatalogNumberFromInput(Object sender, EventArgs e)
        {
            int number;
            if (int.TryParse(ValueText32.Text, out number))
            {
                ComponentPicker8.SelectedNumber = number;
            }
        }

        private void ApplyEighthComponentNameInput(Object sender, EventArgs e)
        {
            ApplyComponentSelection(ComponentPicker8, ValueText32);
            string prefix = GetComponentLookupError(ValueText32);
            LoadComboFromPropertyFiles(ValueCombo49, prefix + ValueText32.Text, string.Empty);
            base.SetAttributeValue(ValueText73, ValueCombo49.Text);
        }

        private void SetNinthCatalogNumberFromInput(Object sender, EventArgs e)
        {
            int number;
            if (int.TryParse(ValueText31.Text, out number))
            {
                ComponentPicker7.SelectedNumber = number;
            }
        }

        private void ApplyNinthComponentNameInput(Object sender, EventArgs e)
        {
            ApplyComponentSelection(ComponentPicker7, ValueText31);
            string prefix = GetComponentLookupError(ValueText31);
            LoadComboFromPropertyFiles(ValueCombo48, prefix + ValueText31.Text, string.Empty);
            base.SetAttributeValue(ValueText72, ValueCombo48.Text);
        }

        private void SetTenthCatalogNumberFromInput(Object sender, EventArgs e)
        {
            int number;
            if (int.TryParse(ValueText40.Text, out number))
            {
                ComponentPicker10.SelectedNumber = number;
            }
        }

        /// <summary>
        /// The tenth set works the same way with ValueText40, ComponentPicker10, ValueCombo51 and
        /// ValueText75.
        /// </summary>
        private void ApplyTenthComponentNameInput(Object sender, EventArgs e)
        {
            ApplyComponentSelection(ComponentPicker10, ValueText40);
            string prefix = GetComponentLookupError(ValueText40);
            LoadComboFromPropertyFiles(ValueCombo51, prefix + ValueText40.Text, string.Empty);
            base.SetAttributeValue(ValueText75, ValueCombo51.Text);
        }

        /// <summary>
        /// Rebuilds the combo's items from each property-file directory in turn. A base name is
        /// added once even if files in several directories produce it, and the list keeps
        /// first-seen order. The shown text is then chosen from selectedName or from the names
        /// found.
        /// </summary>
        private void LoadComboFromPropertyFiles(ComboBox combo, string searchPattern, string selectedName)
        {
            combo.Items.Clear();
            List<string> names = new List<string>();
            foreach (string directory in EnvironmentFiles.PropertyFileDirectories)
            {
                // The pattern is the type prefix followed by the raw text from the input box. A
                // name with characters that are not valid in a path, or a directory that no longer
                // exists, makes this call throw, and that directory is then skipped.
                string[] files;
                try
                {
                    files = Directory.GetFiles(directory, searchPattern);
                }
                catch (ArgumentException)
                {
                    continue;
                }
                catch (IOException)
                {
                    continue;
                }
                for (int i = 0; i < files.Length; i++)
                {
                    AddFileNameIfNew(files[i], ref names, combo);
                }
            }

            // With no requested name, the combo shows the name from the string-table entry used
            // here if that name was found, and otherwise the first name found. If no file matched,
            // the text is left as it was even though the item list is now empty.
            if (selectedName == string.Empty)
            {
                if (names.Contains(StringTableLoader.GetString(10861)))
                {
                    combo.Text = StringTableLoader.GetString(10861);
                }
                else if (names.Count > 0)
                {
                    combo.Text = names[0];
                }
                return;
            }
            // A requested name is shown even if no file with that name was found. A stored value
            // is therefore still displayed when the directories no longer hold it.
            combo.Text = selectedName;
        }

        /// <summary>
        /// The names list mirrors combo.Items and is used for the duplicate test. Both lists grow
        /// together, so they keep the same order.
        /// </summary>
        private void AddFileNameIfNew(string path, ref List<string> names, ComboBox combo)
        {
            string name = GetBaseNameFromPath(path);
            if (names.Contains(name))
            {
                return;
            }
            combo.Items.Add(name);
            names.Add(name);
        }

        /// <summary>
        /// Walks backward from the end of the path, building the name in reverse and clearing it at
        /// every dot. The result is the file-name text before its first dot. Example:
        /// C:\props\abc.part.ext gives abc, a name with no dot is returned whole, and .ext gives an
        /// empty string.
        /// </summary>
        private string GetBaseNameFromPath(string path)
        {
            string reversed = string.Empty;
            for (int i = path.Length - 1; i >= 0; i--)
            {
                if (path[i] == '\\' || path[i] == '/')
                {
                    return ReverseString(reversed);
                }
                reversed = reversed + path[i];
                if (path[i] == '.')
                {
                    reversed = string.Empty;
                }
            }
            // This is reached only when the path contains no slash or backslash, and the caller
            // then adds a null name.
            return null;
        }

        /// <summary>
        /// Builds the reversed copy one character at a time, which undoes the backward accumulation
        /// in the method above.
        /// </summary>
        private string ReverseString(string text)
        {
            string reversed = string.Empty;
            for (int i = text.Length - 1; i >= 0; i--)
            {
                reversed = reversed + text[i];
            }
            return reversed;
        }

        /// <summary>
        /// Refills the first combo as the apply handler does, but passes the attribute read under
        /// the string-table key as the name to reselect, so a stored choice is shown again. The box
        /// is not rewritten from the picker here, so its current text forms the pattern. An empty
        /// attribute falls back to the default choice.
        /// </summary>
        private void LoadDefaultNameForFirstInput(Object sender, EventArgs e)
        {
            string prefix = GetComponentLookupError(ValueText18);
            LoadComboFromPropertyFiles(ValueCombo42, prefix + ValueText18.Text, base.GetAttributeValue<string>(StringTableLoader.GetString(9652)));
        }

        private void LoadDefaultNameForSecondInput(Object sender, EventArgs e)
        {
            string prefix = GetComponentLookupError(ValueText17);
            LoadComboFromPropertyFiles(ValueCombo43, prefix + ValueText17.Text, base.GetAttributeValue<string>(StringTableLoader.GetString(9603)));
        }

        private void LoadDefaultNameForThirdInput(Object sender, EventArgs e)
        {
            string prefix = GetComponentLookupError(ValueText16);
            LoadComboFromPropertyFiles(ValueCombo44, prefix + ValueText16.Text, base.GetAttributeValue<string>(StringTableLoader.GetString(9630)));
        }

        /// <summary>
        /// Copies the combo's current text into the paired attribute control without rebuilding the
        /// list or touching the picker.
        /// </summary>
        private void StoreFirstComponentName(Object sender, EventArgs e)
        {
            base.SetAttributeValue(ValueText68, ValueCombo42.Text);
        }

        private void StoreSecondComponentName(Object sender, EventArgs e)
        {
            base.SetAttributeValue(ValueText67, ValueCombo43.Text);
        }

        private void StoreThirdComponentName(Object sender, EventArgs e)
        {
            base.SetAttributeValue(ValueText66, ValueCombo44.Text);
        }

        /// <summary>
        /// Same restore step for the fourth set. Its pattern comes from ValueText27, and the stored
        /// name it reselects is read under its own attribute key.
        /// </summary>
        private void LoadDefaultNameForFourthInput(Object sender, EventArgs e)
        {
            string prefix = GetComponentLookupError(ValueText27);
            LoadComboFromPropertyFiles(ValueCombo46, prefix + ValueText27.Text, base.GetAttributeValue<string>(StringTableLoader.GetString(9621)));
        }

        private void LoadDefaultNameForFifthInput(Object sender, EventArgs e)
        {
            string prefix = GetComponentLookupError(ValueText26);
            LoadComboFromPropertyFiles(ValueCombo45, prefix + ValueText26.Text, base.GetAttributeValue<string>(StringTableLoader.GetString(9696)));
        }

        private void LoadDefaultNameForSixthInput(Object sender, EventArgs e)
        {
            string prefix = GetComponentLookupError(ValueText25);
            LoadComboFromPropertyFiles(ValueCombo47, prefix + ValueText25.Text, base.GetAttributeValue<string>(StringTableLoader.GetString(9727)));
        }

        private void StoreFourthComponentName(Object sender, EventArgs e)
        {
            base.SetAttributeValue(ValueText71, ValueCombo46.Text);
        }

        private void StoreFifthComponentName(Object sender, EventArgs e)
        {
            base.SetAttributeValue(ValueText70, ValueCombo45.Text);
        }

        private void StoreSixthComponentName(Object sender, EventArgs e)
        {
            base.SetAttributeValue(ValueText69, ValueCombo47.Text);
        }

        /// <summary>
        /// Same restore step for the seventh set. Its pattern comes from ValueText33, and its
        /// results fill ValueCombo50.
        /// </summary>
        private void LoadDefaultNameForSeventhInput(Object sender, EventArgs e)
        {
            string prefix = GetComponentLookupError(ValueText33);
            LoadComboFromPropertyFiles(ValueCombo50, prefix + ValueText33.Text, base.GetAttributeValue<string>(StringTableLoader.GetString(9674)));
        }

        private void LoadDefaultNameForEighthInput(Object sender, EventArgs e)
        {
            string prefix = GetComponentLookupError(ValueText32);
            LoadComboFromPropertyFiles(ValueCombo49, prefix + ValueText32.Text, base.GetAttributeValue<string>(StringTableLoader.GetString(9665)));
        }

        private void LoadDefaultNameForNinthInput(Object sender, EventArgs e)
        {
            string prefix = GetComponentLookupError(ValueText31);
            LoadComboFromPropertyFiles(ValueCombo48, prefix + ValueText31.Text, base.GetAttributeValue<string>(StringTableLoader.GetString(9692)));
        }

        private void StoreSeventhComponentName(Object sender, EventArgs e)
        {
            base.SetAttributeValue(ValueText74, ValueCombo50.Text);
        }

        private void StoreEighthComponentName(Object sender, EventArgs e)
        {
            base.SetAttributeValue(ValueText73, ValueCombo49.Text);
        }

        private void StoreNinthComponentName(Object sender, EventArgs e)
        {
            base.SetAttributeValue(ValueText72, ValueCombo48.Text);
        }

        /// <summary>
        /// Same restore step for the tenth set. Its pattern comes from ValueText40, and its results
        /// fill ValueCombo51.
        /// </summary>
        private void LoadDefaultNameForTenthInput(Object sender, EventArgs e)
        {
            string prefix = GetComponentLookupError(ValueText40);
            LoadComboFromPropertyFiles(ValueCombo51, prefix + ValueText40.Text, base.GetAttributeValue<string>(StringTableLoader.GetString(9515)));
        }

        /// <summary>
        /// Copies the tenth combo's text into ValueText75, the same control that the tenth apply
        /// handler writes.
        /// </summary>
        private void StoreTenthComponentName(Object sender, EventArgs e)
        {
            base.SetAttributeValue(ValueText75, ValueCombo51.Text);
        }

        /// <summary>
        /// When disposing from code, releases the designer's component container first and then
        /// lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
