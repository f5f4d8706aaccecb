/*
 * Handles the form's lookup controls, which get their choices from a lookup table built from the
 * file path. The mode list decides which type, detail, file and spacing controls are shown or
 * enabled. The table's distinct keys fill the type list, and the values for the selected key fill
 * the detail list. The chosen detail is written to the attribute box. Browsing for a file rebuilds
 * the table and refills the type list from it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Tekla;
using Tekla.Structures;
using Tekla.Structures.Datatype;
using Tekla.Structures.Dialog;

using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Catalogs;
using Tekla.Structures.Geometry3d;
namespace CydeLia
{
    public partial class CydeLiaForm
    {
        void OnDetailComboChanged(object sender, System.EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected (the list was cleared); nothing is set then.
            int Index = detailComboBox.SelectedIndex;
            if (Index < 0)
                return;
            string Selection = detailComboBox.Items[Index].ToString();
            // If SetAttributeValue throws, the selection is written straight into the text box so
            // it is still shown.
            try
            {
                SetAttributeValue(attributeTextBox, Selection);
            }
            catch { attributeTextBox.Text = Selection; }

        }
        void OnFileTextLoad(object sender, System.EventArgs e)
        {
            LoadPropertyFiles();
            // The table is rebuilt from the current file path, replacing the one the type and
            // detail lists were read from; those lists are not refilled here.
            dataProvider = new LookupTable(this, fileTextBox.Text);
        }
        void OnBrowsePathClick(object sender, System.EventArgs e)
        {
            OpenFileDialog ofd = openFileDialog;

            // A new Model object is created only to get the open model's folder, which becomes the
            // dialog's start directory.
            string ap = new Tekla.Structures.Model.Model().GetInfo().ModelPath;

            ofd.InitialDirectory = ap;
            ofd.FilterIndex = 1;
            ofd.Filter = EmbeddedStrings.LookupString(14528);
            ofd.FileName = pathTextBox.Text;
            ofd.ShowDialog();

            // The dialog result is not checked, so the box takes whatever FileName holds when the
            // dialog closes.
            pathTextBox.Text = ofd.FileName;
        }
        void OnBrowseFileClick(object sender, System.EventArgs e)
        {
            OpenFileDialog ofd = openFileDialog;

            string ap = new Tekla.Structures.Model.Model().GetInfo().ModelPath;

            ofd.InitialDirectory = ap;
            ofd.FilterIndex = 1;
            ofd.Filter = EmbeddedStrings.LookupString(14528);
            ofd.FileName = fileTextBox.Text;
            ofd.ShowDialog();
            fileTextBox.Text = ofd.FileName;
            SetAttributeValue(fileTextBox, ofd.FileName);
            // The table must be rebuilt before PopulateTypeList reads its keys; in the other
            // order, the type list would show the previous file's keys.
            dataProvider = new LookupTable(this, fileTextBox.Text);
            PopulateTypeList();
        }

        void OnModeChanged(object sender, EventArgs e)
        {
            // The detail list is emptied for every mode; indices other than 1, 2 and 3 change no
            // visibility.
            detailComboBox.Items.Clear();
            // Index 2 shows every type, detail and file control.
            if (modeComboBox.SelectedIndex == 2)
            {
                PopulateTypeList();
                typeComboBox.Visible = true;
                typeCheckBox.Visible = true;
                detailComboBox.Visible = true;
                reinforcementCheckBox.Visible = true;
                typeLabel.Visible = true;
                detailLabel.Visible = true;
                fileLabel.Visible = true;
                fileCheckBox.Visible = true;
                fileTextBox.Visible = true;
                browseButton.Visible = true;
            }
            else
            {
                detailComboBox.Items.Clear();
                if (modeComboBox.SelectedIndex == 1)
                {
                    // Index 1 loads property files and hides the type and file controls, keeping
                    // the detail list.
                    LoadPropertyFiles();
                    typeComboBox.Visible = false;
                    typeCheckBox.Visible = false;
                    detailComboBox.Visible = true;
                    reinforcementCheckBox.Visible = true;
                    typeLabel.Visible = false;
                    detailLabel.Visible = true;
                    fileLabel.Visible = false;
                    fileCheckBox.Visible = false;
                    fileTextBox.Visible = false;
                    browseButton.Visible = false;
                }
                else if (modeComboBox.SelectedIndex == 3)
                {
                    // Index 3 shows the type and file controls but hides the detail list and the
                    // reinforcement check box.
                    PopulateTypeList();
                    typeComboBox.Visible = true;
                    typeCheckBox.Visible = true;
                    detailComboBox.Visible = false;
                    reinforcementCheckBox.Visible = false;
                    typeLabel.Visible = true;
                    detailLabel.Visible = false;
                    fileLabel.Visible = true;
                    fileCheckBox.Visible = true;
                    fileTextBox.Visible = true;
                    browseButton.Visible = true;
                }
            }

            // Spacing, count and offset inputs are enabled only for index 3; for example,
            // switching from 3 to 2 disables all six again.
            if (modeComboBox.SelectedIndex == 3)
            {
                spacingTextBox.Enabled = true;
                countTextBox.Enabled = true;
                offsetTextBox.Enabled = true;
                spacingCheckBox.Enabled = true;
                countCheckBox.Enabled = true;
                offsetCheckBox.Enabled = true;
            }
            else
            {
                spacingTextBox.Enabled = false;
                countTextBox.Enabled = false;
                offsetTextBox.Enabled = false;
                spacingCheckBox.Enabled = false;
                countCheckBox.Enabled = false;
                offsetCheckBox.Enabled = false;
            }
        }
        /// <summary>
        /// dataProvider must already be set, because its keys are read without a null check.
        /// </summary>
        void PopulateTypeList()
        {

            typeComboBox.Items.Clear();
            typeComboBox.Items.AddRange(dataProvider.GetDistinctKeys().ToArray());
            // With no keys, SelectedIndex stays -1 after Clear, so the type list has no selection.
            if (typeComboBox.Items.Count > 0)
                typeComboBox.SelectedIndex = 0;
        }
        void OnTypeChanged(object sender, EventArgs e)
        {
            detailComboBox.Items.Clear();
            int nSelectedIndex = typeComboBox.SelectedIndex;
            if (nSelectedIndex < 0)
                return;

            // OnTypeChanged can run after the type list is cleared with no selection, and an index
            // of -1 would throw here.
            String str1 = typeComboBox.Items[nSelectedIndex].ToString();
            // The detail choices are the table's values for the chosen type key, and the first one
            // is selected when any exist.
            detailComboBox.Items.AddRange(dataProvider.GetValuesForKey(str1).ToArray());

            if (detailComboBox.Items.Count > 0)
            {
                detailComboBox.SelectedIndex = 0;
            }
        }
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only when disposing is true, not when Dispose runs
            // from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
