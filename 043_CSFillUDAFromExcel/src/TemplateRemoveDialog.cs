/*
 * A modal dialog lets the user remove names from a drop-down one at a time, and it records each
 * removed name in a list the caller gets through the constructor's out parameter. The caller must
 * call FillComboboxWithItems after construction, because the constructor leaves the box empty.
 * Names are recorded whether the dialog ends with OK or Cancel, so the caller has to check
 * DialogResult.
 */
namespace CS_Fill_UDA_From_Excel
{
    using pelnovel;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class TemplateRemoveDialog : Form
    {
        /// <summary>
        /// allItems is a separate copy, so removals leave the caller's additionalStrings list
        /// unchanged. removedItems is the same instance the caller receives.
        /// </summary>
        public TemplateRemoveDialog(PrivoRix privoRix, List<string> additionalStrings, out List<string> removedItems)
        {
            this.InitializeComponent();
            this.privoRix = privoRix;
            this.privoRix.Localize(this);
            this.additionalStrings = additionalStrings;
            removedItems = new List<string>();
            this.removedItems = removedItems;
            this.allItems = new List<string>();
            this.allItems.AddRange(this.additionalStrings);
        }

        /// <summary>
        /// Add all avaible items to Combobox
        /// </summary>
        public void FillComboboxWithItems()
        {
            string[] items = new string[this.allItems.Count];
            for (int i = 0; i < this.allItems.Count; i++)
            {
                items[i] = this.allItems[i];
            }
            // AddRange appends, so the box must be cleared before a refill, as RemoveButtonClick
            // does.
            this.templateNameCombobox.Items.AddRange(items);

            if (this.templateNameCombobox.Items.Count > 0)
            {
                this.templateNameCombobox.SelectedIndex = 0;
            }

            this.CheckDropdownWidth();
        }

        void CheckDropdownWidth()
        {
            // 189 is the combo box's own designer width, so the drop-down is never narrower than
            // the box but widens to fit the longest item.
            if (MaxDropDownItemWidth(this.templateNameCombobox) > 189)
            {
                this.templateNameCombobox.DropDownWidth = MaxDropDownItemWidth(this.templateNameCombobox);
            }
            else
            {
                this.templateNameCombobox.DropDownWidth = 189;
            }
        }

        /// <summary>
        /// Returns the widest item's rendered pixel width in the box's font, or 0 when the box is
        /// empty.
        /// </summary>
        int MaxDropDownItemWidth(ComboBox myCombo)
        {
            int maxWidth = 0;
            foreach (var item in myCombo.Items)
            {
                float tmpWidth = TextRenderer.MeasureText(item.ToString(), myCombo.Font).Width;
                if (tmpWidth > maxWidth)
                {
                    maxWidth = (int)tmpWidth;
                }
            }
            return maxWidth;
        }

        void RemoveButtonClick(object sender, EventArgs e)
        {
            int count = this.templateNameCombobox.Items.Count;
            if (count > 0)
            {
                // allItems and the box are filled in the same order, so the selected index names
                // the same entry in both. The index-0 selection made by each fill keeps a
                // non-empty box selected.
                this.removedItems.Add(this.allItems[this.templateNameCombobox.SelectedIndex]);
                this.allItems.RemoveAt(this.templateNameCombobox.SelectedIndex);
                this.templateNameCombobox.Items.Clear();
                this.FillComboboxWithItems();
                this.CheckDropdownWidth();
            }
        }

        void CancelButtonClick(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        void OkButtonClick(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        #region Variables
        PrivoRix privoRix;

        List<string> additionalStrings;
        List<string> removedItems;
        List<string> allItems;
        #endregion
    }
}
