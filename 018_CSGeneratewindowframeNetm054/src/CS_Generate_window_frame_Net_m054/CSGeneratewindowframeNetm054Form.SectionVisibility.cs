namespace CS_Generate_window_frame_Net_m054
{
    using System;
    using System.Windows.Forms;
    using Tekla.Structures.Dialog;

    /// <summary>
    /// Generate window frame - member, plate
    /// </summary>
    public partial class CSGeneratewindowframeNetm054Form : PluginFormBase
    {
        /// <summary>
        /// Enables and disables the side fields and the parts depending on the frame type
        /// </summary>
        /// <param name="sender">frame type list</param>
        /// <param name="e">just Event arguments</param>
        private void UpdateControlStates(object sender, System.EventArgs e)
        {
            // Index 0 enables every side field. Odd indices disable Text04 and SideCheck2, indices
            // 2 and 3 disable SideText4 and SideCheck4, and indices 4 and 5 disable SideText3 and
            // SideCheck3. SideText1 and SideCheck1 stay enabled for all six. Any other index, such
            // as -1 with nothing selected, leaves the side fields as they were.
            if (ImageCombo67.SelectedIndex == 0)
            {
                SideText1.Enabled = true;
                SideCheck1.Enabled = true;
                Text04.Enabled = true;
                SideCheck2.Enabled = true;
                SideText3.Enabled = true;
                SideCheck3.Enabled = true;
                SideText4.Enabled = true;
                SideCheck4.Enabled = true;
            }
            else if (ImageCombo67.SelectedIndex == 1)
            {
                SideText1.Enabled = true;
                SideCheck1.Enabled = true;
                Text04.Enabled = false;
                SideCheck2.Enabled = false;
                SideText3.Enabled = true;
                SideCheck3.Enabled = true;
                SideText4.Enabled = true;
                SideCheck4.Enabled = true;
            }
            else if (ImageCombo67.SelectedIndex == 2)
            {
                SideText1.Enabled = true;
                SideCheck1.Enabled = true;
                Text04.Enabled = true;
                SideCheck2.Enabled = true;
                SideText3.Enabled = true;
                SideCheck3.Enabled = true;
                SideText4.Enabled = false;
                SideCheck4.Enabled = false;
            }
            else if (ImageCombo67.SelectedIndex == 3)
            {
                SideText1.Enabled = true;
                SideCheck1.Enabled = true;
                Text04.Enabled = false;
                SideCheck2.Enabled = false;
                SideText3.Enabled = true;
                SideCheck3.Enabled = true;
                SideText4.Enabled = false;
                SideCheck4.Enabled = false;
            }
            else if (ImageCombo67.SelectedIndex == 4)
            {
                SideText1.Enabled = true;
                SideCheck1.Enabled = true;
                Text04.Enabled = true;
                SideCheck2.Enabled = true;
                SideText3.Enabled = false;
                SideCheck3.Enabled = false;
                SideText4.Enabled = true;
                SideCheck4.Enabled = true;
            }
            else if (ImageCombo67.SelectedIndex == 5)
            {
                SideText1.Enabled = true;
                SideCheck1.Enabled = true;
                Text04.Enabled = false;
                SideCheck2.Enabled = false;
                SideText3.Enabled = false;
                SideCheck3.Enabled = false;
                SideText4.Enabled = true;
                SideCheck4.Enabled = true;
            }

            // Parts A, B and C can only be edited for indices 0 and 1. Every other index,
            // including -1, disables all three.
            if (ImageCombo67.SelectedIndex == 0 || ImageCombo67.SelectedIndex == 1)
            {
                // The checks run in the order A, then B, so a positive value in A locks B and C
                // even when B is also positive. All three are open only when neither value is
                // above zero. For example, A = 0 and B = 2 enables A and B and disables C.
                if (columnBehavior1.Value > 0)
                {
                    columnBehavior1.IsEnabled = true;
                    columnBehavior2.IsEnabled = false;
                    columnBehavior3.IsEnabled = false;
                }
                else if (columnBehavior2.Value > 0)
                {
                    columnBehavior1.IsEnabled = true;
                    columnBehavior2.IsEnabled = true;
                    columnBehavior3.IsEnabled = false;
                }
                else
                {
                    columnBehavior1.IsEnabled = true;
                    columnBehavior2.IsEnabled = true;
                    columnBehavior3.IsEnabled = true;
                }
            }
            else
            {
                columnBehavior1.IsEnabled = false;
                columnBehavior2.IsEnabled = false;
                columnBehavior3.IsEnabled = false;
            }

            // Parts D, F and E follow the same chain for the even indices 0, 2 and 4. Odd or unset
            // indices disable all three.
            if (ImageCombo67.SelectedIndex == 0 || ImageCombo67.SelectedIndex == 2 || ImageCombo67.SelectedIndex == 4)
            {
                // The chain order here is D, then F, then E. A positive D locks F and E, and a
                // positive F locks only E.
                if (rowBehavior1.Value > 0)
                {
                    rowBehavior1.IsEnabled = true;
                    rowBehavior3.IsEnabled = false;
                    rowBehavior2.IsEnabled = false;
                }
                else if (rowBehavior3.Value > 0)
                {
                    rowBehavior1.IsEnabled = true;
                    rowBehavior3.IsEnabled = true;
                    rowBehavior2.IsEnabled = false;
                }
                else
                {
                    rowBehavior1.IsEnabled = true;
                    rowBehavior3.IsEnabled = true;
                    rowBehavior2.IsEnabled = true;
                }
            }
            else
            {
                rowBehavior1.IsEnabled = false;
                rowBehavior3.IsEnabled = false;
                rowBehavior2.IsEnabled = false;
            }
        }
        
        /// <summary>
        /// Very simple version of AttributesValue button click event, that allows to do what we need
        /// </summary>
        /// <param name="sender">AttributesValue button</param>
        /// <param name="e">just Event arguments</param>
        private void OnAttributeButtonClick(object sender, System.EventArgs e)
        {
            // The sender must be a Button. Its name, with every occurrence of the resource string
            // removed, must equal the name of a TextBox.
            System.Windows.Forms.Button button = sender as System.Windows.Forms.Button;
            string textBoxName = button.Name.Replace(ResourceStrings.GetString(11060), string.Empty);
            // The search also looks inside nested containers, and only the first match is used. If
            // no control has that name, indexing with [0] throws.
            System.Windows.Forms.TextBox textBox = Controls.Find(textBoxName, true)[0] as System.Windows.Forms.TextBox;
            MaterialSelector selector = new MaterialSelector(this);
            // The current text is passed in so the selector starts from it, and its result is
            // written back into the same attribute field.
            string value = GetAttributeValue<string>(textBox);
            value = selector.SelectMaterial(value);
            SetAttributeValue(textBox, value);
        }
        
        /// <summary>
        /// Toggles the segment of the clicked picture and redraws the preview
        /// </summary>
        /// <param name="sender">picture box</param>
        /// <param name="e">Event arguments</param>
        private void OnPictureToggleClick(object sender, System.EventArgs e)
        {
            // The picture box name, with the resource string removed, must be a whole number, or
            // int.Parse throws FormatException.
            System.Windows.Forms.PictureBox pictureBox = sender as System.Windows.Forms.PictureBox;
            string number = pictureBox.Name.Replace(ResourceStrings.GetString(11029), string.Empty);
            // Picture names count from 1 and segment indices from 0, so a name that leaves "3"
            // selects index 2.
            int index = int.Parse(number) - 1;
            // The index is resolved against the HorizontalCells and VerticalCells counts at the
            // moment of the click.
            DrawSegment segment = DrawSegment.FromIndex(index, HorizontalCells, VerticalCells);
            // The segment is toggled before the redraw so that the preview shows its new state.
            segment.IsActive = !segment.IsActive;
            RedrawPreview();
            // UpdateControlStates reads neither sender nor e. It depends only on the frame type
            // and the part values.
            UpdateControlStates(sender, e);
        }
        
        /// <summary>
        /// Starts the refresh timer
        /// </summary>
        /// <param name="sender">the itself</param>
        /// <param name="e">just Event arguments</param>
        private void OnHelpClick(object sender, System.EventArgs e)
        {
            RefreshTimer.Start();
        }
        
        /// <summary>
        /// Shows the frame group fields that match the selected option
        /// </summary>
        /// <param name="sender">framing group list</param>
        /// <param name="e">just Event arguments</param>
        private void UpdateSectionAVisibility(object sender, System.EventArgs e)
        {
            // Indices 0 and 1 show the first check and field, and every other index, including -1,
            // shows the second. Exactly one pair is visible afterwards.
            if (SectionASelector.SelectedIndex == 0 || SectionASelector.SelectedIndex == 1)
            {
                SectionACheck1.Visible = true;
                SectionAField1.Visible = true;
                SectionACheck2.Visible = false;
                SectionAField2.Visible = false;
            }
            else
            {
                SectionACheck1.Visible = false;
                SectionAField1.Visible = false;
                SectionACheck2.Visible = true;
                SectionAField2.Visible = true;
            }
        }
        
        /// <summary>
        /// Shows the first frame group field when its selector is visible, otherwise updates the fields by the frame group type
        /// </summary>
        /// <param name="sender">framing group visibility control</param>
        /// <param name="e">just Event arguments</param>
        private void UpdateSectionBVisibility(object sender, System.EventArgs e)
        {
            // Visible reads false whenever a parent container is hidden, not only when the field
            // itself was hidden. For that reason this must run after UpdateSectionAVisibility and
            // while the section is shown, or else the type list decides.
            if (SectionAField1.Visible)
            {
                SectionCField1.Visible = true;
                SectionCCheck1.Visible = true;
                SectionCField2.Visible = false;
                SectionCCheck2.Visible = false;
                SectionCField3.Visible = false;
                SectionCCheck3.Visible = false;
            }
            else
            {
                UpdateSectionCVisibility(sender, e);
            }
        }
        
        /// <summary>
        /// Changes frame group type
        /// </summary>
        /// <param name="sender">framing group type list</param>
        /// <param name="e">just Event arguments</param>
        private void UpdateSectionCVisibility(object sender, System.EventArgs e)
        {
            // Indices 2 and 3 share the third pair. Any index outside 0 to 3, such as -1, leaves
            // all six controls unchanged.
            if (SectionAField2.SelectedIndex == 0)
            {
                SectionCField1.Visible = true;
                SectionCCheck1.Visible = true;
                SectionCField2.Visible = false;
                SectionCCheck2.Visible = false;
                SectionCField3.Visible = false;
                SectionCCheck3.Visible = false;
            }
            else if (SectionAField2.SelectedIndex == 1)
            {
                SectionCField1.Visible = false;
                SectionCCheck1.Visible = false;
                SectionCField2.Visible = true;
                SectionCCheck2.Visible = true;
                SectionCField3.Visible = false;
                SectionCCheck3.Visible = false;
            }
            else if (SectionAField2.SelectedIndex == 2 || SectionAField2.SelectedIndex == 3)
            {
                SectionCField1.Visible = false;
                SectionCCheck1.Visible = false;
                SectionCField2.Visible = false;
                SectionCCheck2.Visible = false;
                SectionCField3.Visible = true;
                SectionCCheck3.Visible = true;
            }
        }
        
        /// <summary>
        /// Shows the frame group field that matches the selection of the combo
        /// </summary>
        /// <param name="sender">framing group selection combo</param>
        /// <param name="e">just Event arguments</param>
        private void UpdateComboAVisibility(object sender, System.EventArgs e)
        {
            // Changes from a hidden combo are ignored, so only the visible one drives these
            // fields. Visible also reads false while any parent is hidden, for example before the
            // form is shown.
            System.Windows.Forms.ComboBox comboBox = sender as System.Windows.Forms.ComboBox;
            if (comboBox.Visible)
            {
                // Index 0 shows the first pair, and any other index, including -1, shows the
                // second. Check92 is part of the second pair here.
                if (comboBox.SelectedIndex == 0)
                {
                    ComboAField1.Visible = true;
                    ComboACheck1.Visible = true;
                    ComboAField2.Visible = false;
                    Check92.Visible = false;
                }
                else
                {
                    ComboAField1.Visible = false;
                    ComboACheck1.Visible = false;
                    ComboAField2.Visible = true;
                    Check92.Visible = true;
                }
            }
        }
        
        /// <summary>
        /// Shows the frame group field that matches the selection of the image combo
        /// </summary>
        /// <param name="sender">framing group selection combo</param>
        /// <param name="e">just Event arguments</param>
        private void UpdateImageComboAVisibility(object sender, System.EventArgs e)
        {
            // This follows the same rule for the image combo. Both handlers write the same four
            // controls, so whichever fires last while visible decides what is shown.
            Tekla.Structures.Dialog.UIControls.ImageListComboBox comboBox = sender as Tekla.Structures.Dialog.UIControls.ImageListComboBox;
            if (comboBox.Visible)
            {
                if (comboBox.SelectedIndex == 0)
                {
                    ComboAField1.Visible = true;
                    ComboACheck1.Visible = true;
                    ComboAField2.Visible = false;
                    Check92.Visible = false;
                }
                else
                {
                    ComboAField1.Visible = false;
                    ComboACheck1.Visible = false;
                    ComboAField2.Visible = true;
                    Check92.Visible = true;
                }
            }
        }
        
        /// <summary>
        /// Shows the first plate group fields that match the selected option
        /// </summary>
        /// <param name="sender">first plate group type list</param>
        /// <param name="e">just Event arguments</param>
        private void UpdateSectionDVisibility(object sender, System.EventArgs e)
        {
            // Indices 0 and 1 show the first pair, and every other index, including -1, shows the
            // second.
            if (SectionDSelector.SelectedIndex == 0 || SectionDSelector.SelectedIndex == 1)
            {
                SectionDCheck1.Visible = true;
                SectionDField1.Visible = true;
                SectionDCheck2.Visible = false;
                SectionDField2.Visible = false;
            }
            else
            {
                SectionDCheck1.Visible = false;
                SectionDField1.Visible = false;
                SectionDCheck2.Visible = true;
                SectionDField2.Visible = true;
            }
        }
        
        /// <summary>
        /// Shows the first plate group field when its selector is visible, otherwise updates the fields by the plate group type
        /// </summary>
        /// <param name="sender">first plate group visibility control</param>
        /// <param name="e">just Event arguments</param>
        private void UpdateSectionEVisibility(object sender, System.EventArgs e)
        {
            // This depends on SectionDField1.Visible, which also reads false while a parent is
            // hidden, so it must run after UpdateSectionDVisibility.
            if (SectionDField1.Visible)
            {
                SectionFField1.Visible = true;
                SectionFCheck1.Visible = true;
                SectionFField2.Visible = false;
                SectionFCheck2.Visible = false;
                SectionFField3.Visible = false;
                SectionFCheck3.Visible = false;
            }
            else
            {
                UpdateSectionFVisibility(sender, e);
            }
        }
        
        /// <summary>
        /// Changes first plate group type
        /// </summary>
        /// <param name="sender">first frame plate type list</param>
        /// <param name="e">just Event arguments</param>
        private void UpdateSectionFVisibility(object sender, System.EventArgs e)
        {
            // Indices 2 and 3 share the third pair. Any index outside 0 to 3 leaves the six
            // controls unchanged.
            if (SectionDField2.SelectedIndex == 0)
            {
                SectionFField1.Visible = true;
                SectionFCheck1.Visible = true;
                SectionFField2.Visible = false;
                SectionFCheck2.Visible = false;
                SectionFField3.Visible = false;
                SectionFCheck3.Visible = false;
            }
            else if (SectionDField2.SelectedIndex == 1)
            {
                SectionFField1.Visible = false;
                SectionFCheck1.Visible = false;
                SectionFField2.Visible = true;
                SectionFCheck2.Visible = true;
                SectionFField3.Visible = false;
                SectionFCheck3.Visible = false;
            }
            else if (SectionDField2.SelectedIndex == 2 || SectionDField2.SelectedIndex == 3)
            {
                SectionFField1.Visible = false;
                SectionFCheck1.Visible = false;
                SectionFField2.Visible = false;
                SectionFCheck2.Visible = false;
                SectionFField3.Visible = true;
                SectionFCheck3.Visible = true;
            }
        }
        
        /// <summary>
        /// Shows the first plate group field that matches the selection of the combo
        /// </summary>
        /// <param name="sender">first plate group selection combo</param>
        /// <param name="e">just Event arguments</param>
        private void UpdateComboBVisibility(object sender, System.EventArgs e)
        {
            // A hidden combo changes nothing. Index 0 shows the first pair, and any other index
            // shows the second.
            System.Windows.Forms.ComboBox comboBox = sender as System.Windows.Forms.ComboBox;
            if (comboBox.Visible)
            {
                if (comboBox.SelectedIndex == 0)
                {
                    ComboBField1.Visible = true;
                    ComboBCheck1.Visible = true;
                    ComboBField2.Visible = false;
                    ComboBCheck2.Visible = false;
                }
                else
                {
                    ComboBField1.Visible = false;
                    ComboBCheck1.Visible = false;
                    ComboBField2.Visible = true;
                    ComboBCheck2.Visible = true;
                }
            }
        }
        
        /// <summary>
        /// Shows the first plate group field that matches the selection of the image combo
        /// </summary>
        /// <param name="sender">first plate group selection combo</param>
        /// <param name="e">just Event arguments</param>
        private void UpdateImageComboBVisibility(object sender, System.EventArgs e)
        {
            // This writes the same controls as UpdateComboBVisibility, so whichever visible combo
            // fires last decides.
            Tekla.Structures.Dialog.UIControls.ImageListComboBox comboBox = sender as Tekla.Structures.Dialog.UIControls.ImageListComboBox;
            if (comboBox.Visible)
            {
                if (comboBox.SelectedIndex == 0)
                {
                    ComboBField1.Visible = true;
                    ComboBCheck1.Visible = true;
                    ComboBField2.Visible = false;
                    ComboBCheck2.Visible = false;
                }
                else
                {
                    ComboBField1.Visible = false;
                    ComboBCheck1.Visible = false;
                    ComboBField2.Visible = true;
                    ComboBCheck2.Visible = true;
                }
            }
        }
        
        /// <summary>
        /// Shows the second plate group fields that match the selected option
        /// </summary>
        /// <param name="sender">second plate group type list</param>
        /// <param name="e">just Event arguments</param>
        private void UpdateSectionGVisibility(object sender, System.EventArgs e)
        {
            // Indices 0 and 1 show the first pair, and every other index, including -1, shows the
            // second.
            if (SectionGSelector.SelectedIndex == 0 || SectionGSelector.SelectedIndex == 1)
            {
                SectionGCheck1.Visible = true;
                SectionGField1.Visible = true;
                SectionGCheck2.Visible = false;
                SectionGField2.Visible = false;
            }
            else
            {
                SectionGCheck1.Visible = false;
                SectionGField1.Visible = false;
                SectionGCheck2.Visible = true;
                SectionGField2.Visible = true;
            }
        }
        
        /// <summary>
        /// Shows the second plate group field when its selector is visible, otherwise updates the fields by the plate group type
        /// </summary>
        /// <param name="sender">second plate group visibility control</param>
        /// <param name="e">just Event arguments</param>
        private void UpdateSectionHVisibility(object sender, System.EventArgs e)
        {
            // This depends on SectionGField1.Visible, which also reads false while a parent is
            // hidden, so it must run after UpdateSectionGVisibility.
            if (SectionGField1.Visible)
            {
                SectionIField1.Visible = true;
                SectionICheck1.Visible = true;
                SectionIField2.Visible = false;
                SectionICheck2.Visible = false;
                SectionIField3.Visible = false;
                SectionICheck3.Visible = false;
            }
            else
            {
                UpdateSectionIVisibility(sender, e);
            }
        }
        
        /// <summary>
        /// Changes second plate group type
        /// </summary>
        /// <param name="sender">second frame plate type list</param>
        /// <param name="e">just Event arguments</param>
        private void UpdateSectionIVisibility(object sender, System.EventArgs e)
        {
            // Indices 2 and 3 share the third pair. Any index outside 0 to 3 leaves the six
            // controls unchanged.
            if (SectionGField2.SelectedIndex == 0)
            {
                SectionIField1.Visible = true;
                SectionICheck1.Visible = true;
                SectionIField2.Visible = false;
                SectionICheck2.Visible = false;
                SectionIField3.Visible = false;
                SectionICheck3.Visible = false;
            }
            else if (SectionGField2.SelectedIndex == 1)
            {
                SectionIField1.Visible = false;
                SectionICheck1.Visible = false;
                SectionIField2.Visible = true;
                SectionICheck2.Visible = true;
                SectionIField3.Visible = false;
                SectionICheck3.Visible = false;
            }
            else if (SectionGField2.SelectedIndex == 2 || SectionGField2.SelectedIndex == 3)
            {
                SectionIField1.Visible = false;
                SectionICheck1.Visible = false;
                SectionIField2.Visible = false;
                SectionICheck2.Visible = false;
                SectionIField3.Visible = true;
                SectionICheck3.Visible = true;
            }
        }
        
        /// <summary>
        /// Shows the second plate group field that matches the selection of the combo
        /// </summary>
        /// <param name="sender">second plate group selection combo</param>
        /// <param name="e">just Event arguments</param>
        private void UpdateComboCVisibility(object sender, System.EventArgs e)
        {
            // A hidden combo changes nothing. Index 0 shows the first pair, and any other index
            // shows the second.
            System.Windows.Forms.ComboBox comboBox = sender as System.Windows.Forms.ComboBox;
            if (comboBox.Visible)
            {
                if (comboBox.SelectedIndex == 0)
                {
                    ComboCField1.Visible = true;
                    ComboCCheck1.Visible = true;
                    ComboCField2.Visible = false;
                    ComboCCheck2.Visible = false;
                }
                else
                {
                    ComboCField1.Visible = false;
                    ComboCCheck1.Visible = false;
                    ComboCField2.Visible = true;
                    ComboCCheck2.Visible = true;
                }
            }
        }
        
        /// <summary>
        /// Shows the second plate group field that matches the selection of the image combo
        /// </summary>
        /// <param name="sender">second plate group selection combo</param>
        /// <param name="e">just Event arguments</param>
        private void UpdateImageComboCVisibility(object sender, System.EventArgs e)
        {
            // This writes the same controls as UpdateComboCVisibility, so whichever visible combo
            // fires last decides.
            Tekla.Structures.Dialog.UIControls.ImageListComboBox comboBox = sender as Tekla.Structures.Dialog.UIControls.ImageListComboBox;
            if (comboBox.Visible)
            {
                if (comboBox.SelectedIndex == 0)
                {
                    ComboCField1.Visible = true;
                    ComboCCheck1.Visible = true;
                    ComboCField2.Visible = false;
                    ComboCCheck2.Visible = false;
                }
                else
                {
                    ComboCField1.Visible = false;
                    ComboCCheck1.Visible = false;
                    ComboCField2.Visible = true;
                    ComboCCheck2.Visible = true;
                }
            }
        }
        
        /// <summary>
        /// Shows the third plate group fields that match the selected option
        /// </summary>
        /// <param name="sender">third plate group type list</param>
        /// <param name="e">just Event arguments</param>
        private void UpdateSectionJVisibility(object sender, System.EventArgs e)
        {
            // Indices 0 and 1 show the first pair, and every other index, including -1, shows the
            // second.
            if (SectionJSelector.SelectedIndex == 0 || SectionJSelector.SelectedIndex == 1)
            {
                SectionJCheck1.Visible = true;
                SectionJField1.Visible = true;
                SectionJCheck2.Visible = false;
                SectionJField2.Visible = false;
            }
            else
            {
                SectionJCheck1.Visible = false;
                SectionJField1.Visible = false;
                SectionJCheck2.Visible = true;
                SectionJField2.Visible = true;
            }
        }
        
        /// <summary>
        /// Shows the third plate group field when its selector is visible, otherwise updates the fields by the plate group type
        /// </summary>
        /// <param name="sender">third plate group visibility control</param>
        /// <param name="e">just Event arguments</param>
        private void UpdateSectionKVisibility(object sender, System.EventArgs e)
        {
            // This depends on SectionJField1.Visible, which also reads false while a parent is
            // hidden, so it must run after UpdateSectionJVisibility.
            if (SectionJField1.Visible)
            {
                SectionLField1.Visible = true;
                SectionLCheck1.Visible = true;
                SectionLField2.Visible = false;
                SectionLCheck2.Visible = false;
                SectionLField3.Visible = false;
                SectionLCheck3.Visible = false;
            }
            else
            {
                UpdateSectionLVisibility(sender, e);
            }
        }
        
        /// <summary>
        /// Changes third plate group type
        /// </summary>
        /// <param name="sender">third plate group type list</param>
        /// <param name="e">just Event arguments</param>
        private void UpdateSectionLVisibility(object sender, System.EventArgs e)
        {
            // Indices 2 and 3 share the third pair. Any index outside 0 to 3 leaves the six
            // controls unchanged.
            if (SectionJField2.SelectedIndex == 0)
            {
                SectionLField1.Visible = true;
                SectionLCheck1.Visible = true;
                SectionLField2.Visible = false;
                SectionLCheck2.Visible = false;
                SectionLField3.Visible = false;
                SectionLCheck3.Visible = false;
            }
            else if (SectionJField2.SelectedIndex == 1)
            {
                SectionLField1.Visible = false;
                SectionLCheck1.Visible = false;
                SectionLField2.Visible = true;
                SectionLCheck2.Visible = true;
                SectionLField3.Visible = false;
                SectionLCheck3.Visible = false;
            }
            else if (SectionJField2.SelectedIndex == 2 || SectionJField2.SelectedIndex == 3)
            {
                SectionLField1.Visible = false;
                SectionLCheck1.Visible = false;
                SectionLField2.Visible = false;
                SectionLCheck2.Visible = false;
                SectionLField3.Visible = true;
                SectionLCheck3.Visible = true;
            }
        }
        
        /// <summary>
        /// Shows the third plate group field that matches the selection of the combo
        /// </summary>
        /// <param name="sender">third plate group selection combo</param>
        /// <param name="e">just Event arguments</param>
        private void UpdateComboDVisibility(object sender, System.EventArgs e)
        {
            // A hidden combo changes nothing. Index 0 shows the first pair, and any other index
            // shows the second.
            System.Windows.Forms.ComboBox comboBox = sender as System.Windows.Forms.ComboBox;
            if (comboBox.Visible)
            {
                if (comboBox.SelectedIndex == 0)
                {
                    ComboDField1.Visible = true;
                    ComboDCheck1.Visible = true;
                    ComboDField2.Visible = false;
                    ComboDCheck2.Visible = false;
                }
                else
                {
                    ComboDField1.Visible = false;
                    ComboDCheck1.Visible = false;
                    ComboDField2.Visible = true;
                    ComboDCheck2.Visible = true;
                }
            }
        }
        
        /// <summary>
        /// Shows the third plate group field that matches the selection of the image combo
        /// </summary>
        /// <param name="sender">third plate group selection combo</param>
        /// <param name="e">just Event arguments</param>
        private void UpdateImageComboDVisibility(object sender, System.EventArgs e)
        {
            // This writes the same controls as UpdateComboDVisibility, so whichever visible combo
            // fires last decides.
            Tekla.Structures.Dialog.UIControls.ImageListComboBox comboBox = sender as Tekla.Structures.Dialog.UIControls.ImageListComboBox;
            if (comboBox.Visible)
            {
                if (comboBox.SelectedIndex == 0)
                {
                    ComboDField1.Visible = true;
                    ComboDCheck1.Visible = true;
                    ComboDField2.Visible = false;
                    ComboDCheck2.Visible = false;
                }
                else
                {
                    ComboDField1.Visible = false;
                    ComboDCheck1.Visible = false;
                    ComboDField2.Visible = true;
                    ComboDCheck2.Visible = true;
                }
            }
        }
        
        /// <summary>
        /// Changes colour type
        /// </summary>
        /// <param name="sender">colour type list</param>
        /// <param name="e">just Event arguments</param>
        private void UpdateSectionMVisibility(object sender, System.EventArgs e)
        {
            // Indices 0 and 1 show the first pair, and every other index, including -1, shows the
            // second.
            if (SectionMSelector.SelectedIndex == 0 || SectionMSelector.SelectedIndex == 1)
            {
                SectionMCheck1.Visible = true;
                SectionMField1.Visible = true;
                SectionMCheck2.Visible = false;
                SectionMField2.Visible = false;
            }
            else
            {
                SectionMCheck1.Visible = false;
                SectionMField1.Visible = false;
                SectionMCheck2.Visible = true;
                SectionMField2.Visible = true;
            }
        }
        
        /// <summary>
        /// Hides/shows colour adjustment combo
        /// </summary>
        /// <param name="sender">colour visibility control</param>
        /// <param name="e">just Event arguments</param>
        private void UpdateSectionNVisibility(object sender, System.EventArgs e)
        {
            // This depends on SectionMField1.Visible, which also reads false while a parent is
            // hidden, so it must run after UpdateSectionMVisibility.
            if (SectionMField1.Visible)
            {
                SectionNField1.Visible = true;
                SectionNCheck1.Visible = true;
                SectionNField2.Visible = false;
                SectionNCheck2.Visible = false;
                SectionNField3.Visible = false;
                SectionNCheck3.Visible = false;
            }
            else
            {
                // When the first colour field is not visible, the SectionN controls are left to
                // UpdateFrameTypeLayout.
                UpdateFrameTypeLayout(sender, e);
            }
        }
    }
}
