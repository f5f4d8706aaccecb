/*
 * Drives the per-row controls of a ten-row plug-in dialog, keeping each row's parameter combos,
 * value box, target controls, flag checkboxes and mask preview consistent with the current
 * selections. Shared event handlers find the row from the sender's control name, using lazily
 * built static name-to-row dictionaries, and then call one row-level helper with that row's
 * controls. A mask-type change runs UpdateRowControls, which sets visibility and enabled state and
 * then calls RefreshUdaState and UpdateValueEnabled in that order. Mask edits and refreshes go
 * through FileNameForm, which turns the stored two-part mask string into preview text.
 * SetAttributeValue writes the values back to the plug-in attributes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Tekla.Structures.Dialog;

using pelnovel;

public partial class BrimeVia : PluginFormBase
{
    /// <summary>
    /// Maps a mask-type combo's control name to its row, 0 to 9. The map is static, so every form
    /// instance shares it, and it is built on the first OnMaskTypeChanged call. Dictionary.Add
    /// throws ArgumentException if two lookups return the same name.
    /// </summary>
    private static Dictionary<string, int> maskTypeComboRows;
    /// <summary>
    /// Maps each of 40 parameter combo names to an index 0 to 39. Each row owns four consecutive
    /// indices, and OnParameterTypeChanged turns the index back into a row.
    /// </summary>
    private static Dictionary<string, int> parameterComboRows;
    /// <summary>
    /// Maps each target text box name to its row, 0 to 9. The map is built lazily by
    /// OnTargetTextChanged and shared by all instances.
    /// </summary>
    private static Dictionary<string, int> targetTextBoxRows;
    /// <summary>
    /// Maps the name of the checkbox that controls a row's flags to that row, 0 to 9. The map is
    /// built lazily by OnFlagCheckChanged.
    /// </summary>
    private static Dictionary<string, int> flagCheckBoxRows;

    /// <summary>
    /// Opens the mask editor for row 7 and, on OK, writes the edited mask back to the row's
    /// preview, its two part text boxes and the matching plug-in attributes. The other
    /// EditFoundationMask handlers do the same for rows 8, 9 and 10.
    /// </summary>
    private void EditFoundationMaskFirst(object sender, EventArgs e)
    {
        FileNameForm FF1 = new FileNameForm(this);
        // The mask is kept as two text boxes, and the dialog receives the two parts joined into
        // one string.
        FF1.FileNameMaskPartsString = maskFirstPartTextBox7.Text + maskSecondPartTextBox7.Text;

        // The dialog is shown modally, owned by the Tekla main window. Only DialogResult.OK
        // changes anything; any other result just disposes the dialog.
        if (FF1.ShowDialog(Tekla.Structures.TeklaStructures.MainWindow) == DialogResult.OK)
        {
            maskPreviewBox7.Select();
            // The preview shows the dialog's exported form of the mask, not the raw parts string.
            maskPreviewBox7.Text = FF1.ExportFileNameMask;
            maskFirstPartTextBox7.Select();
            // The edited string is split at its midpoint, with the extra character going to the
            // second part. For example, a 5-character string gives i = 2, so the first part holds
            // characters 0 to 1 and the second holds characters 2 to 4. An empty string gives i =
            // 0, which leaves both parts empty.
            int i = FF1.FileNameMaskPartsString.ToString().Length / 2;
            maskFirstPartTextBox7.Text = FF1.FileNameMaskPartsString.Substring(0, i);
            // Each half is written both to the visible text box and to its attribute, so the
            // stored value matches the display. RefreshFileNameOutputs later reads the attributes,
            // not the text boxes.
            SetAttributeValue(maskFirstPartTextBox7, FF1.FileNameMaskPartsString.Substring(0, i));
            maskSecondPartTextBox7.Text = FF1.FileNameMaskPartsString.Substring(i);
            SetAttributeValue(maskSecondPartTextBox7, FF1.FileNameMaskPartsString.Substring(i));
        }
        // This runs whether or not the user pressed OK, so each call creates and releases exactly
        // one dialog.
        FF1.Close();
        FF1.Dispose();
    }

    /// <summary>
    /// Row 8 version of EditFoundationMaskFirst. Only the control suffix differs, so the same
    /// midpoint split and attribute writes apply.
    /// </summary>
    private void EditFoundationMaskSecond(object sender, EventArgs e)
    {
        FileNameForm FF2 = new FileNameForm(this);
        FF2.FileNameMaskPartsString = maskFirstPartTextBox8.Text + maskSecondPartTextBox8.Text;

        if (FF2.ShowDialog(Tekla.Structures.TeklaStructures.MainWindow) == DialogResult.OK)
        {
            maskPreviewBox8.Select();
            maskPreviewBox8.Text = FF2.ExportFileNameMask;
            maskFirstPartTextBox8.Select();
            int i = FF2.FileNameMaskPartsString.ToString().Length / 2;
            maskFirstPartTextBox8.Text = FF2.FileNameMaskPartsString.Substring(0, i);
            SetAttributeValue(maskFirstPartTextBox8, FF2.FileNameMaskPartsString.Substring(0, i));
            maskSecondPartTextBox8.Text = FF2.FileNameMaskPartsString.Substring(i);
            SetAttributeValue(maskSecondPartTextBox8, FF2.FileNameMaskPartsString.Substring(i));
        }
        FF2.Close();
        FF2.Dispose();
    }

    /// <summary>
    /// Row 9 version of the same edit-and-split sequence.
    /// </summary>
    private void EditFoundationMaskThird(object sender, EventArgs e)
    {
        FileNameForm FF3 = new FileNameForm(this);
        FF3.FileNameMaskPartsString = maskFirstPartTextBox9.Text + maskSecondPartTextBox9.Text;

        if (FF3.ShowDialog(Tekla.Structures.TeklaStructures.MainWindow) == DialogResult.OK)
        {
            maskPreviewBox9.Select();
            maskPreviewBox9.Text = FF3.ExportFileNameMask;
            maskFirstPartTextBox9.Select();
            int i = FF3.FileNameMaskPartsString.ToString().Length / 2;
            maskFirstPartTextBox9.Text = FF3.FileNameMaskPartsString.Substring(0, i);
            SetAttributeValue(maskFirstPartTextBox9, FF3.FileNameMaskPartsString.Substring(0, i));
            maskSecondPartTextBox9.Text = FF3.FileNameMaskPartsString.Substring(i);
            SetAttributeValue(maskSecondPartTextBox9, FF3.FileNameMaskPartsString.Substring(i));
        }
        FF3.Close();
        FF3.Dispose();
    }

    /// <summary>
    /// Row 10 version of the same edit-and-split sequence.
    /// </summary>
    private void EditFoundationMaskFourth(object sender, EventArgs e)
    {
        FileNameForm FF4 = new FileNameForm(this);
        FF4.FileNameMaskPartsString = maskFirstPartTextBox10.Text + maskSecondPartTextBox10.Text;

        if (FF4.ShowDialog(Tekla.Structures.TeklaStructures.MainWindow) == DialogResult.OK)
        {
            maskPreviewBox10.Select();
            maskPreviewBox10.Text = FF4.ExportFileNameMask;
            maskFirstPartTextBox10.Select();
            int i = FF4.FileNameMaskPartsString.ToString().Length / 2;
            maskFirstPartTextBox10.Text = FF4.FileNameMaskPartsString.Substring(0, i);
            SetAttributeValue(maskFirstPartTextBox10, FF4.FileNameMaskPartsString.Substring(0, i));
            maskSecondPartTextBox10.Text = FF4.FileNameMaskPartsString.Substring(i);
            SetAttributeValue(maskSecondPartTextBox10, FF4.FileNameMaskPartsString.Substring(i));
        }
        FF4.Close();
        FF4.Dispose();
    }

    /// <summary>
    /// Shared handler for all ten mask-type combos. It resolves the sender's name to a row and
    /// re-lays out that row's controls through UpdateRowControls.
    /// </summary>
    private void OnMaskTypeChanged(object sender, EventArgs e)
    {
        ComboBox comboBox = sender as ComboBox;
        string name = comboBox.Name;
        // A control with a null name cannot be matched to a row, so the event is ignored.
        if (name == null)
            return;

        // The map is filled on first use and then reused for every later event. Its keys come from
        // StringTable.Lookup rather than literal names.
        if (maskTypeComboRows == null)
        {
            Dictionary<string, int> rows = new Dictionary<string, int>(10);
            rows.Add(StringTable.Lookup(13321), 0);
            rows.Add(StringTable.Lookup(13342), 1);
            rows.Add(StringTable.Lookup(13548), 2);
            rows.Add(StringTable.Lookup(13554), 3);
            rows.Add(StringTable.Lookup(13504), 4);
            rows.Add(StringTable.Lookup(13526), 5);
            rows.Add(StringTable.Lookup(13476), 6);
            rows.Add(StringTable.Lookup(13482), 7);
            rows.Add(StringTable.Lookup(13496), 8);
            rows.Add(StringTable.Lookup(13454), 9);
            maskTypeComboRows = rows;
        }

        int row;
        // A sender whose name is not in the map leaves every row untouched.
        if (!maskTypeComboRows.TryGetValue(name, out row))
            return;

        // Row 0 passes the controls suffixed 1, row 9 passes those suffixed 10, and so on. Each
        // case hands UpdateRowControls one row's full set of nine controls.
        switch (row)
        {
            case 0:
                {
                    UpdateRowControls(maskTypeCombo1, firstParameterCombo1, secondParameterCombo1, thirdParameterCombo1, editMaskButton1, valueTextBox1, targetTextBox1, targetTypeCombo1, maskPreviewBox1);
                    break;
                }
            case 1:
                {
                    UpdateRowControls(maskTypeCombo2, firstParameterCombo2, secondParameterCombo2, thirdParameterCombo2, editMaskButton2, valueTextBox2, targetTextBox2, targetTypeCombo2, maskPreviewBox2);
                    break;
                }
            case 2:
                {
                    UpdateRowControls(maskTypeCombo3, firstParameterCombo3, secondParameterCombo3, thirdParameterCombo3, editMaskButton3, valueTextBox3, targetTextBox3, targetTypeCombo3, maskPreviewBox3);
                    break;
                }
            case 3:
                {
                    UpdateRowControls(maskTypeCombo4, firstParameterCombo4, secondParameterCombo4, thirdParameterCombo4, editMaskButton4, valueTextBox4, targetTextBox4, targetTypeCombo4, maskPreviewBox4);
                    break;
                }
            case 4:
                {
                    UpdateRowControls(maskTypeCombo5, firstParameterCombo5, secondParameterCombo5, thirdParameterCombo5, editMaskButton5, valueTextBox5, targetTextBox5, targetTypeCombo5, maskPreviewBox5);
                    break;
                }
            case 5:
                {
                    UpdateRowControls(maskTypeCombo6, firstParameterCombo6, secondParameterCombo6, thirdParameterCombo6, editMaskButton6, valueTextBox6, targetTextBox6, targetTypeCombo6, maskPreviewBox6);
                    break;
                }
            case 6:
                {
                    UpdateRowControls(maskTypeCombo7, firstParameterCombo7, secondParameterCombo7, thirdParameterCombo7, editMaskButton7, valueTextBox7, targetTextBox7, targetTypeCombo7, maskPreviewBox7);
                    break;
                }
            case 7:
                {
                    UpdateRowControls(maskTypeCombo8, firstParameterCombo8, secondParameterCombo8, thirdParameterCombo8, editMaskButton8, valueTextBox8, targetTextBox8, targetTypeCombo8, maskPreviewBox8);
                    break;
                }
            case 8:
                {
                    UpdateRowControls(maskTypeCombo9, firstParameterCombo9, secondParameterCombo9, thirdParameterCombo9, editMaskButton9, valueTextBox9, targetTextBox9, targetTypeCombo9, maskPreviewBox9);
                    break;
                }
            case 9:
                {
                    UpdateRowControls(maskTypeCombo10, firstParameterCombo10, secondParameterCombo10, thirdParameterCombo10, editMaskButton10, valueTextBox10, targetTextBox10, targetTypeCombo10, maskPreviewBox10);
                    break;
                }
        }
    }

    /// <summary>
    /// Sets visibility and enabled state for one row according to the mask-type selection, then
    /// refreshes the target-type lock and the value box. A maintainer adding a mask type must
    /// handle it here and in UpdateValueEnabled, which tests the same indices.
    /// </summary>
    private void UpdateRowControls(ComboBox maskTypeCombo, ComboBox firstParameterCombo, ComboBox secondParameterCombo, ComboBox thirdParameterCombo, Button editMaskButton, TextBox valueTextBox, TextBox targetTextBox, ComboBox targetTypeCombo, RichTextBox maskPreviewBox)
    {
        if (maskTypeCombo.SelectedIndex == 0)
        {
            // Indices 0, 1 and 2 each show exactly one of the three parameter combos, hide the
            // edit button and enable the shown combo. Other controls keep their previous enabled
            // state.
            firstParameterCombo.Visible = true;
            secondParameterCombo.Visible = false;
            thirdParameterCombo.Visible = false;
            editMaskButton.Visible = false;
            firstParameterCombo.Enabled = true;
        }
        else if (maskTypeCombo.SelectedIndex == 1)
        {
            // Index 1 swaps in the second parameter combo. UpdateValueEnabled later tests its
            // indices 5 and 6.
            firstParameterCombo.Visible = false;
            secondParameterCombo.Visible = true;
            thirdParameterCombo.Visible = false;
            editMaskButton.Visible = false;
            secondParameterCombo.Enabled = true;
        }
        else if (maskTypeCombo.SelectedIndex == 2)
        {
            // Index 2 shows only the third parameter combo. UpdateValueEnabled later tests its
            // index 10.
            firstParameterCombo.Visible = false;
            secondParameterCombo.Visible = false;
            thirdParameterCombo.Visible = true;
            editMaskButton.Visible = false;
            thirdParameterCombo.Enabled = true;
        }
        else if (maskTypeCombo.SelectedIndex == 3)
        {
            // Index 3 disables the parameter combos and the edit button without changing their
            // visibility. Because no parameter combo is then both visible and enabled,
            // UpdateValueEnabled falls through and enables the value box.
            firstParameterCombo.Enabled = false;
            secondParameterCombo.Enabled = false;
            thirdParameterCombo.Enabled = false;
            editMaskButton.Enabled = false;
        }
        else if (maskTypeCombo.SelectedIndex == 4)
        {
            // Index 4 replaces the parameter combos with the edit-mask button and the preview box
            // and disables the value box. UpdateValueEnabled keeps it disabled for this index, and
            // this is the only index that keeps the preview visible after the final check.
            editMaskButton.Visible = true;
            firstParameterCombo.Visible = false;
            secondParameterCombo.Visible = false;
            thirdParameterCombo.Visible = false;
            editMaskButton.Enabled = true;
            valueTextBox.Enabled = false;
            maskPreviewBox.Enabled = true;
            maskPreviewBox.Visible = true;
        }
        else if (maskTypeCombo.SelectedIndex == 5)
        {
            // Index 5 disables every control in the row, including the target controls and the
            // preview. No later step in this method re-enables anything for this index.
            firstParameterCombo.Enabled = false;
            secondParameterCombo.Enabled = false;
            thirdParameterCombo.Enabled = false;
            valueTextBox.Enabled = false;
            editMaskButton.Enabled = false;
            targetTextBox.Enabled = false;
            targetTypeCombo.Enabled = false;
            maskPreviewBox.Enabled = false;
        }
        else
        {
            // Any other index, including -1 when nothing is selected, disables the combos, button
            // and value box. UpdateValueEnabled then sees no usable combo and, since the index is
            // not 4, re-enables the value box.
            firstParameterCombo.Enabled = false;
            secondParameterCombo.Enabled = false;
            thirdParameterCombo.Enabled = false;
            editMaskButton.Enabled = false;
            valueTextBox.Enabled = false;
        }

        // Index 5 stops here, so the target controls and the value box stay disabled and the
        // preview's visibility is left unchanged.
        if (maskTypeCombo.SelectedIndex == 5)
            return;

        // The visibility and enabled flags set above must already be in place, because
        // UpdateValueEnabled decides from the Enabled and Visible state of the combos.
        RefreshUdaState(maskTypeCombo, targetTypeCombo, targetTextBox);
        UpdateValueEnabled(maskTypeCombo, firstParameterCombo, secondParameterCombo, thirdParameterCombo, valueTextBox);

        // The preview is hidden for every index except 4. Index 5 never reaches this line.
        if (maskTypeCombo.SelectedIndex != 4)
            maskPreviewBox.Visible = false;
    }

    /// <summary>
    /// Shared handler for the 40 parameter combos. It maps the sender's name to a row and
    /// re-evaluates only that row's value box.
    /// </summary>
    private void OnParameterTypeChanged(object sender, EventArgs e)
    {
        ComboBox comboBox = sender as ComboBox;
        string name = comboBox.Name;
        if (name == null)
            return;

        if (parameterComboRows == null)
        {
            Dictionary<string, int> rows = new Dictionary<string, int>(40);
            rows.Add(StringTable.Lookup(13469), 0);
            rows.Add(StringTable.Lookup(14190), 1);
            rows.Add(StringTable.Lookup(14203), 2);
            rows.Add(StringTable.Lookup(14167), 3);
            rows.Add(StringTable.Lookup(14172), 4);
            rows.Add(StringTable.Lookup(14126), 5);
            rows.Add(StringTable.Lookup(14084), 6);
            rows.Add(StringTable.Lookup(14097), 7);
            rows.Add(StringTable.Lookup(14110), 8);
            rows.Add(StringTable.Lookup(14312), 9);
            rows.Add(StringTable.Lookup(14278), 10);
            rows.Add(StringTable.Lookup(14291), 11);
            rows.Add(StringTable.Lookup(14296), 12);
            rows.Add(StringTable.Lookup(14250), 13);
            rows.Add(StringTable.Lookup(14208), 14);
            rows.Add(StringTable.Lookup(14237), 15);
            rows.Add(StringTable.Lookup(14234), 16);
            rows.Add(StringTable.Lookup(13940), 17);
            rows.Add(StringTable.Lookup(13890), 18);
            rows.Add(StringTable.Lookup(13919), 19);
            rows.Add(StringTable.Lookup(13860), 20);
            rows.Add(StringTable.Lookup(13878), 21);
            rows.Add(StringTable.Lookup(13836), 22);
            rows.Add(StringTable.Lookup(13849), 23);
            rows.Add(StringTable.Lookup(14054), 24);
            rows.Add(StringTable.Lookup(14064), 25);
            rows.Add(StringTable.Lookup(14030), 26);
            rows.Add(StringTable.Lookup(14043), 27);
            rows.Add(StringTable.Lookup(13984), 28);
            rows.Add(StringTable.Lookup(14002), 29);
            rows.Add(StringTable.Lookup(13960), 30);
            rows.Add(StringTable.Lookup(12645), 31);
            rows.Add(StringTable.Lookup(12642), 32);
            rows.Add(StringTable.Lookup(12668), 33);
            rows.Add(StringTable.Lookup(12618), 34);
            rows.Add(StringTable.Lookup(12583), 35);
            rows.Add(StringTable.Lookup(12588), 36);
            rows.Add(StringTable.Lookup(12607), 37);
            rows.Add(StringTable.Lookup(12566), 38);
            rows.Add(StringTable.Lookup(12780), 39);
            parameterComboRows = rows;
        }

        int index;
        // Names that are not in the map are ignored, the same as in the other shared handlers.
        if (!parameterComboRows.TryGetValue(name, out index))
            return;

        // Indices are grouped four per row, so row = index / 4. For example, index 31 falls in 28
        // to 31 and updates the controls suffixed 8.
        switch (index)
        {
            case 0:
            case 1:
            case 2:
            case 3:
                {
                    UpdateValueEnabled(maskTypeCombo1, firstParameterCombo1, secondParameterCombo1, thirdParameterCombo1, valueTextBox1);
                    break;
                }
            case 4:
            case 5:
            case 6:
            case 7:
                {
                    UpdateValueEnabled(maskTypeCombo2, firstParameterCombo2, secondParameterCombo2, thirdParameterCombo2, valueTextBox2);
                    break;
                }
            case 8:
            case 9:
            case 10:
            case 11:
                {
                    UpdateValueEnabled(maskTypeCombo3, firstParameterCombo3, secondParameterCombo3, thirdParameterCombo3, valueTextBox3);
                    break;
                }
            case 12:
            case 13:
            case 14:
            case 15:
                {
                    UpdateValueEnabled(maskTypeCombo4, firstParameterCombo4, secondParameterCombo4, thirdParameterCombo4, valueTextBox4);
                    break;
                }
            case 16:
            case 17:
            case 18:
            case 19:
                {
                    UpdateValueEnabled(maskTypeCombo5, firstParameterCombo5, secondParameterCombo5, thirdParameterCombo5, valueTextBox5);
                    break;
                }
            case 20:
            case 21:
            case 22:
            case 23:
                {
                    UpdateValueEnabled(maskTypeCombo6, firstParameterCombo6, secondParameterCombo6, thirdParameterCombo6, valueTextBox6);
                    break;
                }
            case 24:
            case 25:
            case 26:
            case 27:
                {
                    UpdateValueEnabled(maskTypeCombo7, firstParameterCombo7, secondParameterCombo7, thirdParameterCombo7, valueTextBox7);
                    break;
                }
            case 28:
            case 29:
            case 30:
            case 31:
                {
                    UpdateValueEnabled(maskTypeCombo8, firstParameterCombo8, secondParameterCombo8, thirdParameterCombo8, valueTextBox8);
                    break;
                }
            case 32:
            case 33:
            case 34:
            case 35:
                {
                    UpdateValueEnabled(maskTypeCombo9, firstParameterCombo9, secondParameterCombo9, thirdParameterCombo9, valueTextBox9);
                    break;
                }
            case 36:
            case 37:
            case 38:
            case 39:
                {
                    UpdateValueEnabled(maskTypeCombo10, firstParameterCombo10, secondParameterCombo10, thirdParameterCombo10, valueTextBox10);
                    break;
                }
        }
    }

    /// <summary>
    /// Enables the value box only when the row's active parameter choice needs a value. The active
    /// choice is the first combo, in first, second, third order, that is both enabled and visible.
    /// </summary>
    private void UpdateValueEnabled(ComboBox maskTypeCombo, ComboBox firstParameterCombo, ComboBox secondParameterCombo, ComboBox thirdParameterCombo, TextBox valueTextBox)
    {
        // Index 5 leaves the value box as UpdateRowControls set it, which is disabled.
        if (maskTypeCombo.SelectedIndex == 5)
            return;

        if (firstParameterCombo.Enabled && firstParameterCombo.Visible)
        {
            // On the first parameter combo, selections 8 and 9 enable the value box and every
            // other selection disables it. The return stops the later combos from being checked.
            if (firstParameterCombo.SelectedIndex == 8 || firstParameterCombo.SelectedIndex == 9)
                valueTextBox.Enabled = true;
            else
                valueTextBox.Enabled = false;
            return;
        }

        if (secondParameterCombo.Enabled && secondParameterCombo.Visible)
        {
            // On the second combo, only selections 5 and 6 enable the value box.
            if (secondParameterCombo.SelectedIndex == 5 || secondParameterCombo.SelectedIndex == 6)
                valueTextBox.Enabled = true;
            else
                valueTextBox.Enabled = false;
            return;
        }

        if (thirdParameterCombo.Enabled && thirdParameterCombo.Visible)
        {
            // On the third combo, only selection 10 enables the value box.
            if (thirdParameterCombo.SelectedIndex == 10)
                valueTextBox.Enabled = true;
            else
                valueTextBox.Enabled = false;
            return;
        }

        // With no usable combo, the value box is enabled for every mask type except 4. For type 4
        // it is left as it was, which UpdateRowControls has already set to disabled.
        if (maskTypeCombo.SelectedIndex != 4)
            valueTextBox.Enabled = true;
    }

    /// <summary>
    /// Locks the target-type combo when the parser recognises the target text, and unlocks it
    /// otherwise. The target text box stays enabled in both cases.
    /// </summary>
    private void RefreshUdaState(ComboBox maskTypeCombo, ComboBox targetTypeCombo, TextBox targetTextBox)
    {
        if (maskTypeCombo.SelectedIndex == 5)
            return;

        ParserInp.TargetTypes targetType;
        // GetUdaType reports through its return value whether the text resolves to a type. The out
        // value is not used here; SyncTargetTypeCombo is the method that applies it.
        if (parser.GetUdaType(targetTextBox.Text, out targetType))
        {
            targetTextBox.Enabled = true;
            targetTypeCombo.Enabled = false;
        }
        else
        {
            targetTextBox.Enabled = true;
            targetTypeCombo.Enabled = true;
        }
    }

    /// <summary>
    /// Shared handler for the ten target text boxes. It finds the row and syncs that row's
    /// target-type combo with the new text.
    /// </summary>
    private void OnTargetTextChanged(object sender, EventArgs e)
    {
        TextBox textBox = sender as TextBox;
        string name = textBox.Name;
        if (name == null)
            return;

        if (targetTextBoxRows == null)
        {
            Dictionary<string, int> rows = new Dictionary<string, int>(10);
            rows.Add(StringTable.Lookup(12778), 0);
            rows.Add(StringTable.Lookup(12796), 1);
            rows.Add(StringTable.Lookup(12743), 2);
            rows.Add(StringTable.Lookup(12746), 3);
            rows.Add(StringTable.Lookup(12765), 4);
            rows.Add(StringTable.Lookup(12704), 5);
            rows.Add(StringTable.Lookup(12715), 6);
            rows.Add(StringTable.Lookup(12734), 7);
            rows.Add(StringTable.Lookup(12673), 8);
            rows.Add(StringTable.Lookup(12692), 9);
            targetTextBoxRows = rows;
        }

        int row;
        if (!targetTextBoxRows.TryGetValue(name, out row))
            return;

        switch (row)
        {
            case 0:
                {
                    // The sender itself is passed on, so the text that is checked is the text that
                    // just changed.
                    SyncTargetTypeCombo(textBox, targetTypeCombo1);
                    break;
                }
            case 1:
                {
                    SyncTargetTypeCombo(textBox, targetTypeCombo2);
                    break;
                }
            case 2:
                {
                    SyncTargetTypeCombo(textBox, targetTypeCombo3);
                    break;
                }
            case 3:
                {
                    SyncTargetTypeCombo(textBox, targetTypeCombo4);
                    break;
                }
            case 4:
                {
                    SyncTargetTypeCombo(textBox, targetTypeCombo5);
                    break;
                }
            case 5:
                {
                    SyncTargetTypeCombo(textBox, targetTypeCombo6);
                    break;
                }
            case 6:
                {
                    SyncTargetTypeCombo(textBox, targetTypeCombo7);
                    break;
                }
            case 7:
                {
                    SyncTargetTypeCombo(textBox, targetTypeCombo8);
                    break;
                }
            case 8:
                {
                    SyncTargetTypeCombo(textBox, targetTypeCombo9);
                    break;
                }
            case 9:
                {
                    SyncTargetTypeCombo(textBox, targetTypeCombo10);
                    break;
                }
        }
    }

    /// <summary>
    /// Resolves the target text through the parser. If it resolves, this method selects the
    /// matching target type, stores both values as attributes and locks the combo. If it does not
    /// resolve, it only unlocks the combo.
    /// </summary>
    private void SyncTargetTypeCombo(TextBox targetTextBox, ComboBox targetTypeCombo)
    {
        ParserInp.TargetTypes targetType;
        if (!parser.GetUdaType(targetTextBox.Text, out targetType))
        {
            // On failure the current selection and the stored attributes are left unchanged, so
            // the user can pick a type by hand.
            targetTypeCombo.Enabled = true;
            return;
        }

        // The combo index is the enum's integer value, except that value 4 is shown as index 1.
        // For example, a type with value 2 selects index 2, and one with value 4 selects index 1.
        int index = (int)targetType;
        if (index == 4)
            index = 1;

        // Both the text and the chosen index are written to attributes, so the stored state
        // follows the resolved type, not only the display.
        SetAttributeValue(targetTextBox, targetTextBox.Text);
        targetTypeCombo.SelectedIndex = index;
        SetAttributeValue(targetTypeCombo, index);
        // Disabling comes last, after the selection has been set.
        targetTypeCombo.Enabled = false;
    }

    /// <summary>
    /// Copies one checkbox's state to the eight flag checkboxes of its row.
    /// </summary>
    private void OnFlagCheckChanged(object sender, EventArgs e)
    {
        CheckBox checkBox = sender as CheckBox;
        // Only CheckState.Checked counts as true. Unchecked and Indeterminate both clear the row's
        // flags.
        bool isChecked = false;
        if (checkBox.CheckState == CheckState.Checked)
            isChecked = true;

        string name = checkBox.Name;
        if (name == null)
            return;

        if (flagCheckBoxRows == null)
        {
            Dictionary<string, int> rows = new Dictionary<string, int>(10);
            rows.Add(StringTable.Lookup(12696), 0);
            rows.Add(StringTable.Lookup(12397), 1);
            rows.Add(StringTable.Lookup(12403), 2);
            rows.Add(StringTable.Lookup(12353), 3);
            rows.Add(StringTable.Lookup(12375), 4);
            rows.Add(StringTable.Lookup(12325), 5);
            rows.Add(StringTable.Lookup(12331), 6);
            rows.Add(StringTable.Lookup(12345), 7);
            rows.Add(StringTable.Lookup(12303), 8);
            rows.Add(StringTable.Lookup(12317), 9);
            flagCheckBoxRows = rows;
        }

        int row;
        // Checkboxes whose names are not in the map change nothing.
        if (!flagCheckBoxRows.TryGetValue(name, out row))
            return;

        switch (row)
        {
            case 0:
                {
                    // Row 0 passes the row1 flags, and so on up to row10 for row 9.
                    ApplyCheckStates(isChecked, row1Flag1CheckBox, row1Flag2CheckBox, row1Flag3CheckBox, row1Flag4CheckBox, row1Flag5CheckBox, row1Flag6CheckBox, row1Flag7CheckBox, row1Flag8CheckBox);
                    break;
                }
            case 1:
                {
                    ApplyCheckStates(isChecked, row2Flag1CheckBox, row2Flag2CheckBox, row2Flag3CheckBox, row2Flag4CheckBox, row2Flag5CheckBox, row2Flag6CheckBox, row2Flag7CheckBox, row2Flag8CheckBox);
                    break;
                }
            case 2:
                {
                    ApplyCheckStates(isChecked, row3Flag1CheckBox, row3Flag2CheckBox, row3Flag3CheckBox, row3Flag4CheckBox, row3Flag5CheckBox, row3Flag6CheckBox, row3Flag7CheckBox, row3Flag8CheckBox);
                    break;
                }
            case 3:
                {
                    ApplyCheckStates(isChecked, row4Flag1CheckBox, row4Flag2CheckBox, row4Flag3CheckBox, row4Flag4CheckBox, row4Flag5CheckBox, row4Flag6CheckBox, row4Flag7CheckBox, row4Flag8CheckBox);
                    break;
                }
            case 4:
                {
                    ApplyCheckStates(isChecked, row5Flag1CheckBox, row5Flag2CheckBox, row5Flag3CheckBox, row5Flag4CheckBox, row5Flag5CheckBox, row5Flag6CheckBox, row5Flag7CheckBox, row5Flag8CheckBox);
                    break;
                }
            case 5:
                {
                    ApplyCheckStates(isChecked, row6Flag1CheckBox, row6Flag2CheckBox, row6Flag3CheckBox, row6Flag4CheckBox, row6Flag5CheckBox, row6Flag6CheckBox, row6Flag7CheckBox, row6Flag8CheckBox);
                    break;
                }
            case 6:
                {
                    ApplyCheckStates(isChecked, row7Flag1CheckBox, row7Flag2CheckBox, row7Flag3CheckBox, row7Flag4CheckBox, row7Flag5CheckBox, row7Flag6CheckBox, row7Flag7CheckBox, row7Flag8CheckBox);
                    break;
                }
            case 7:
                {
                    ApplyCheckStates(isChecked, row8Flag1CheckBox, row8Flag2CheckBox, row8Flag3CheckBox, row8Flag4CheckBox, row8Flag5CheckBox, row8Flag6CheckBox, row8Flag7CheckBox, row8Flag8CheckBox);
                    break;
                }
            case 8:
                {
                    ApplyCheckStates(isChecked, row9Flag1CheckBox, row9Flag2CheckBox, row9Flag3CheckBox, row9Flag4CheckBox, row9Flag5CheckBox, row9Flag6CheckBox, row9Flag7CheckBox, row9Flag8CheckBox);
                    break;
                }
            case 9:
                {
                    ApplyCheckStates(isChecked, row10Flag1CheckBox, row10Flag2CheckBox, row10Flag3CheckBox, row10Flag4CheckBox, row10Flag5CheckBox, row10Flag6CheckBox, row10Flag7CheckBox, row10Flag8CheckBox);
                    break;
                }
        }
    }

    /// <summary>
    /// Sets all eight given checkboxes to the same value, in order from flag1 to flag8.
    /// </summary>
    private void ApplyCheckStates(bool isChecked, CheckBox flag1, CheckBox flag2, CheckBox flag3, CheckBox flag4, CheckBox flag5, CheckBox flag6, CheckBox flag7, CheckBox flag8)
    {
        flag1.Checked = isChecked;
        flag2.Checked = isChecked;
        flag3.Checked = isChecked;
        flag4.Checked = isChecked;
        flag5.Checked = isChecked;
        flag6.Checked = isChecked;
        flag7.Checked = isChecked;
        flag8.Checked = isChecked;
    }

    /// <summary>
    /// Puts all ten rows back to their starting state and then recomputes the previews. Each row
    /// gets mask type 5, parameter and target-type index 0, only the first parameter combo visible,
    /// and borderless mask part boxes.
    /// </summary>
    private void ResetControlDefaults(object sender, EventArgs e)
    {
        // Index 5 is the mask type that UpdateRowControls treats as fully disabled.
        maskTypeCombo1.SelectedIndex = 5;
        firstParameterCombo1.SelectedIndex = 0;
        secondParameterCombo1.SelectedIndex = 0;
        thirdParameterCombo1.SelectedIndex = 0;
        targetTypeCombo1.SelectedIndex = 0;
        firstParameterCombo1.Visible = true;
        secondParameterCombo1.Visible = false;
        thirdParameterCombo1.Visible = false;
        maskFirstPartTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
        maskSecondPartTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;

        maskTypeCombo2.SelectedIndex = 5;
        firstParameterCombo2.SelectedIndex = 0;
        secondParameterCombo2.SelectedIndex = 0;
        thirdParameterCombo2.SelectedIndex = 0;
        targetTypeCombo2.SelectedIndex = 0;
        firstParameterCombo2.Visible = true;
        secondParameterCombo2.Visible = false;
        thirdParameterCombo2.Visible = false;
        maskFirstPartTextBox2.BorderStyle = System.Windows.Forms.BorderStyle.None;
        maskSecondPartTextBox2.BorderStyle = System.Windows.Forms.BorderStyle.None;

        maskTypeCombo3.SelectedIndex = 5;
        firstParameterCombo3.SelectedIndex = 0;
        secondParameterCombo3.SelectedIndex = 0;
        thirdParameterCombo3.SelectedIndex = 0;
        targetTypeCombo3.SelectedIndex = 0;
        firstParameterCombo3.Visible = true;
        secondParameterCombo3.Visible = false;
        thirdParameterCombo3.Visible = false;
        maskFirstPartTextBox3.BorderStyle = System.Windows.Forms.BorderStyle.None;
        maskSecondPartTextBox3.BorderStyle = System.Windows.Forms.BorderStyle.None;

        maskTypeCombo4.SelectedIndex = 5;
        firstParameterCombo4.SelectedIndex = 0;
        secondParameterCombo4.SelectedIndex = 0;
        thirdParameterCombo4.SelectedIndex = 0;
        targetTypeCombo4.SelectedIndex = 0;
        firstParameterCombo4.Visible = true;
        secondParameterCombo4.Visible = false;
        thirdParameterCombo4.Visible = false;
        maskFirstPartTextBox4.BorderStyle = System.Windows.Forms.BorderStyle.None;
        maskSecondPartTextBox4.BorderStyle = System.Windows.Forms.BorderStyle.None;

        maskTypeCombo5.SelectedIndex = 5;
        firstParameterCombo5.SelectedIndex = 0;
        secondParameterCombo5.SelectedIndex = 0;
        thirdParameterCombo5.SelectedIndex = 0;
        targetTypeCombo5.SelectedIndex = 0;
        firstParameterCombo5.Visible = true;
        secondParameterCombo5.Visible = false;
        thirdParameterCombo5.Visible = false;
        maskFirstPartTextBox5.BorderStyle = System.Windows.Forms.BorderStyle.None;
        maskSecondPartTextBox5.BorderStyle = System.Windows.Forms.BorderStyle.None;

        maskTypeCombo6.SelectedIndex = 5;
        firstParameterCombo6.SelectedIndex = 0;
        secondParameterCombo6.SelectedIndex = 0;
        thirdParameterCombo6.SelectedIndex = 0;
        targetTypeCombo6.SelectedIndex = 0;
        firstParameterCombo6.Visible = true;
        secondParameterCombo6.Visible = false;
        thirdParameterCombo6.Visible = false;
        maskFirstPartTextBox6.BorderStyle = System.Windows.Forms.BorderStyle.None;
        maskSecondPartTextBox6.BorderStyle = System.Windows.Forms.BorderStyle.None;

        maskTypeCombo7.SelectedIndex = 5;
        firstParameterCombo7.SelectedIndex = 0;
        secondParameterCombo7.SelectedIndex = 0;
        thirdParameterCombo7.SelectedIndex = 0;
        targetTypeCombo7.SelectedIndex = 0;
        firstParameterCombo7.Visible = true;
        secondParameterCombo7.Visible = false;
        thirdParameterCombo7.Visible = false;
        maskFirstPartTextBox7.BorderStyle = System.Windows.Forms.BorderStyle.None;
        maskSecondPartTextBox7.BorderStyle = System.Windows.Forms.BorderStyle.None;

        maskTypeCombo8.SelectedIndex = 5;
        firstParameterCombo8.SelectedIndex = 0;
        secondParameterCombo8.SelectedIndex = 0;
        thirdParameterCombo8.SelectedIndex = 0;
        targetTypeCombo8.SelectedIndex = 0;
        firstParameterCombo8.Visible = true;
        secondParameterCombo8.Visible = false;
        thirdParameterCombo8.Visible = false;
        maskFirstPartTextBox8.BorderStyle = System.Windows.Forms.BorderStyle.None;
        maskSecondPartTextBox8.BorderStyle = System.Windows.Forms.BorderStyle.None;

        maskTypeCombo9.SelectedIndex = 5;
        firstParameterCombo9.SelectedIndex = 0;
        secondParameterCombo9.SelectedIndex = 0;
        thirdParameterCombo9.SelectedIndex = 0;
        targetTypeCombo9.SelectedIndex = 0;
        firstParameterCombo9.Visible = true;
        secondParameterCombo9.Visible = false;
        thirdParameterCombo9.Visible = false;
        maskFirstPartTextBox9.BorderStyle = System.Windows.Forms.BorderStyle.None;
        maskSecondPartTextBox9.BorderStyle = System.Windows.Forms.BorderStyle.None;

        maskTypeCombo10.SelectedIndex = 5;
        firstParameterCombo10.SelectedIndex = 0;
        secondParameterCombo10.SelectedIndex = 0;
        thirdParameterCombo10.SelectedIndex = 0;
        targetTypeCombo10.SelectedIndex = 0;
        firstParameterCombo10.Visible = true;
        secondParameterCombo10.Visible = false;
        thirdParameterCombo10.Visible = false;
        maskFirstPartTextBox10.BorderStyle = System.Windows.Forms.BorderStyle.None;
        maskSecondPartTextBox10.BorderStyle = System.Windows.Forms.BorderStyle.None;

        // Runs after every row is reset, so each preview is rebuilt from the stored attribute
        // values.
        RefreshFileNameOutputs();
    }

    /// <summary>
    /// Only recomputes the previews from the stored attributes. No control selections are changed.
    /// </summary>
    private void OnResetClicked(object sender, EventArgs e)
    {
        RefreshFileNameOutputs();
    }

    /// <summary>
    /// Rebuilds each row's preview text from its two stored mask parts, using a new FileNameForm
    /// for every row. The dialog is never shown; only its conversion properties are used.
    /// </summary>
    private void RefreshFileNameOutputs()
    {
        FileNameForm FF17 = new FileNameForm(this);
        // The parts are read with GetAttributeValue rather than from the text boxes. A preview
        // therefore reflects what SetAttributeValue last stored.
        string s = GetAttributeValue<string>(this.maskFirstPartTextBox1) + GetAttributeValue<string>(this.maskSecondPartTextBox1);
        // If the joined parts are empty, the row's preview keeps whatever text it already had.
        if (s.Length != 0)
        {
            FF17.FileNameMaskPartsString = s;
            this.maskPreviewBox1.Text = FF17.ExportFileNameMask;
        }

        // A new FileNameForm is created for each row, so nothing carries over from the previous
        // row's mask.
        FF17 = new FileNameForm(this);
        s = GetAttributeValue<string>(this.maskFirstPartTextBox2) + GetAttributeValue<string>(this.maskSecondPartTextBox2);
        if (s.Length != 0)
        {
            FF17.FileNameMaskPartsString = s;
            this.maskPreviewBox2.Text = FF17.ExportFileNameMask;
        }
        FF17 = new FileNameForm(this);
        s = GetAttributeValue<string>(this.maskFirstPartTextBox3) + GetAttributeValue<string>(this.maskSecondPartTextBox3);
        if (s.Length != 0)
        {
            FF17.FileNameMaskPartsString = s;
            this.maskPreviewBox3.Text = FF17.ExportFileNameMask;
        }
        FF17 = new FileNameForm(this);
        s = GetAttributeValue<string>(this.maskFirstPartTextBox4) + GetAttributeValue<string>(this.maskSecondPartTextBox4);
        if (s.Length != 0)
        {
            FF17.FileNameMaskPartsString = s;
            this.maskPreviewBox4.Text = FF17.ExportFileNameMask;
        }
        FF17 = new FileNameForm(this);
        s = GetAttributeValue<string>(this.maskFirstPartTextBox5) + GetAttributeValue<string>(this.maskSecondPartTextBox5);
        if (s.Length != 0)
        {
            FF17.FileNameMaskPartsString = s;
            this.maskPreviewBox5.Text = FF17.ExportFileNameMask;
        }
        FF17 = new FileNameForm(this);
        s = GetAttributeValue<string>(this.maskFirstPartTextBox6) + GetAttributeValue<string>(this.maskSecondPartTextBox6);
        if (s.Length != 0)
        {
            FF17.FileNameMaskPartsString = s;
            this.maskPreviewBox6.Text = FF17.ExportFileNameMask;
        }
        FF17 = new FileNameForm(this);
        s = GetAttributeValue<string>(this.maskFirstPartTextBox7) + GetAttributeValue<string>(this.maskSecondPartTextBox7);
        if (s.Length != 0)
        {
            FF17.FileNameMaskPartsString = s;
            this.maskPreviewBox7.Text = FF17.ExportFileNameMask;
        }
        FF17 = new FileNameForm(this);
        s = GetAttributeValue<string>(this.maskFirstPartTextBox8) + GetAttributeValue<string>(this.maskSecondPartTextBox8);
        if (s.Length != 0)
        {
            FF17.FileNameMaskPartsString = s;
            this.maskPreviewBox8.Text = FF17.ExportFileNameMask;
        }
        FF17 = new FileNameForm(this);
        s = GetAttributeValue<string>(this.maskFirstPartTextBox9) + GetAttributeValue<string>(this.maskSecondPartTextBox9);
        if (s.Length != 0)
        {
            FF17.FileNameMaskPartsString = s;
            this.maskPreviewBox9.Text = FF17.ExportFileNameMask;
        }
        FF17 = new FileNameForm(this);
        // The last row follows the same rule: the preview changes only when at least one of its
        // two parts is non-empty.
        s = GetAttributeValue<string>(this.maskFirstPartTextBox10) + GetAttributeValue<string>(this.maskSecondPartTextBox10);
        if (s.Length != 0)
        {
            FF17.FileNameMaskPartsString = s;
            this.maskPreviewBox10.Text = FF17.ExportFileNameMask;
        }
    }
}
