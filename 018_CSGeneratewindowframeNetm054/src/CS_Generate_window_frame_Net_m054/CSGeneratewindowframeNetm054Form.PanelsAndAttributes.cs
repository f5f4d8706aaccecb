using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using Tekla.Structures.Dialog;
using Tekla.Structures.Dialog.UIControls;
using Tekla.Structures.Model;

namespace CS_Generate_window_frame_Net_m054
{
    public partial class CSGeneratewindowframeNetm054Form : PluginFormBase
    {
        #region FrameType
        /// <summary>
        /// Shows one image combo and checkbox pair for the frame type. Index 0 shows the first
        /// pair, index 1 the second, and indices 2 and 3 share the third. Any other index, such as
        /// -1 when nothing is selected, matches no branch and leaves the current visibility as it
        /// was.
        /// </summary>
        private void UpdateFrameTypeLayout(object sender, EventArgs e)
        {
            if (frameTypeCombo.SelectedIndex == 0)
            {
                frameFirstImageCombo.Visible = true;
                frameFirstCheckBox.Visible = true;
                frameSecondImageCombo.Visible = false;
                frameSecondCheckBox.Visible = false;
                frameThirdImageCombo.Visible = false;
                frameThirdCheckBox.Visible = false;
            }
            else if (frameTypeCombo.SelectedIndex == 1)
            {
                frameFirstImageCombo.Visible = false;
                frameFirstCheckBox.Visible = false;
                frameSecondImageCombo.Visible = true;
                frameSecondCheckBox.Visible = true;
                frameThirdImageCombo.Visible = false;
                frameThirdCheckBox.Visible = false;
            }
            else if ((frameTypeCombo.SelectedIndex == 2) || (frameTypeCombo.SelectedIndex == 3))
            {
                frameFirstImageCombo.Visible = false;
                frameFirstCheckBox.Visible = false;
                frameSecondImageCombo.Visible = false;
                frameSecondCheckBox.Visible = false;
                frameThirdImageCombo.Visible = true;
                frameThirdCheckBox.Visible = true;
            }
        }
        #endregion

        #region PanelA
        /// <summary>
        /// The sender is cast to ComboBox. A hidden sender returns early, so a combo the user
        /// cannot see does not change panel A's layout. Index 0 shows the first pair and every
        /// other index, including -1, shows the second, so one pair is visible after a run that
        /// passes the check.
        /// </summary>
        private void OnPanelAComboChanged(object sender, EventArgs e)
        {
            var ddlB = sender as ComboBox;
            if (!ddlB.Visible) return;
            if (ddlB.SelectedIndex == 0)
            {
                panelAFirstImageCombo.Visible = true;
                panelAFirstCheckBox.Visible = true;
                panelASecondImageCombo.Visible = false;
                panelASecondCheckBox.Visible = false;
            }
            else
            {
                panelAFirstImageCombo.Visible = false;
                panelAFirstCheckBox.Visible = false;
                panelASecondImageCombo.Visible = true;
                panelASecondCheckBox.Visible = true;
            }
        }

        /// <summary>
        /// Applies the same two-way mapping as OnPanelAComboChanged to an ImageListComboBox sender,
        /// so either kind of selector can drive panel A's pairs. The visibility check again stops a
        /// hidden selector from acting.
        /// </summary>
        private void OnPanelAImageComboChanged(object sender, EventArgs e)
        {
            var ddlImageCombox = sender as ImageListComboBox;
            if (!ddlImageCombox.Visible) return;
            if (ddlImageCombox.SelectedIndex == 0)
            {
                panelAFirstImageCombo.Visible = true;
                panelAFirstCheckBox.Visible = true;
                panelASecondImageCombo.Visible = false;
                panelASecondCheckBox.Visible = false;
            }
            else
            {
                panelAFirstImageCombo.Visible = false;
                panelAFirstCheckBox.Visible = false;
                panelASecondImageCombo.Visible = true;
                panelASecondCheckBox.Visible = true;
            }
        }
        #endregion

        #region PanelB
        /// <summary>
        /// Chooses panel B's selector. Mode indices 0 and 1 show the mode checkbox and image combo;
        /// any other index, 2 and up or -1, shows the type checkbox and combo instead. This only
        /// swaps selectors: OnPanelBCheckChanged and UpdatePanelBLayout read the visibility set
        /// here to pick the pairs.
        /// </summary>
        private void OnPanelBIndexChanged(object sender, EventArgs e)
        {
            if ((panelBModeCombo.SelectedIndex == 0) || (panelBModeCombo.SelectedIndex == 1))
            {
                panelBModeCheckBox.Visible = true;
                panelBModeImageCombo.Visible = true;
                panelBTypeCheckBox.Visible = false;
                panelBTypeCombo.Visible = false;
            }
            else
            {
                panelBModeCheckBox.Visible = false;
                panelBModeImageCombo.Visible = false;
                panelBTypeCheckBox.Visible = true;
                panelBTypeCombo.Visible = true;
            }
        }

        /// <summary>
        /// Picks panel B's pairs from the visibility left by OnPanelBIndexChanged. While the mode
        /// image combo is shown, the first pair is forced whatever the type combo holds. For
        /// example, with mode index 1 the first pair stays even if the type combo is at index 2.
        /// Otherwise the choice goes to UpdatePanelBLayout.
        /// </summary>
        private void OnPanelBCheckChanged(object sender, EventArgs e)
        {
            if (panelBModeImageCombo.Visible)
            {
                panelBFirstImageCombo.Visible = true;
                panelBFirstCheckBox.Visible = true;
                panelBSecondImageCombo.Visible = false;
                panelBSecondCheckBox.Visible = false;
                panelBThirdImageCombo.Visible = false;
                panelBThirdCheckBox.Visible = false;
                // Returning here stops UpdatePanelBLayout from replacing the forced first pair
                // with the type combo's choice.
                return;
            }
            UpdatePanelBLayout(sender, e);
        }

        /// <summary>
        /// Maps panel B's type combo index to one of three pairs: 0 to the first, 1 to the second,
        /// and 2 and 3 both to the third. Indices outside 0 to 3 change nothing, so the previously
        /// visible pair remains.
        /// </summary>
        private void UpdatePanelBLayout(object sender, EventArgs e)
        {
            if (panelBTypeCombo.SelectedIndex == 0)
            {
                panelBFirstImageCombo.Visible = true;
                panelBFirstCheckBox.Visible = true;
                panelBSecondImageCombo.Visible = false;
                panelBSecondCheckBox.Visible = false;
                panelBThirdImageCombo.Visible = false;
                panelBThirdCheckBox.Visible = false;
            }
            else if (panelBTypeCombo.SelectedIndex == 1)
            {
                panelBFirstImageCombo.Visible = false;
                panelBFirstCheckBox.Visible = false;
                panelBSecondImageCombo.Visible = true;
                panelBSecondCheckBox.Visible = true;
                panelBThirdImageCombo.Visible = false;
                panelBThirdCheckBox.Visible = false;
            }
            else if ((panelBTypeCombo.SelectedIndex == 2) || (panelBTypeCombo.SelectedIndex == 3))
            {
                panelBFirstImageCombo.Visible = false;
                panelBFirstCheckBox.Visible = false;
                panelBSecondImageCombo.Visible = false;
                panelBSecondCheckBox.Visible = false;
                panelBThirdImageCombo.Visible = true;
                panelBThirdCheckBox.Visible = true;
            }
        }
        #endregion

        #region PanelC
        /// <summary>
        /// Panel C copy of the panel A combo handler. A hidden sender is ignored, index 0 shows the
        /// first pair and any other index shows the second.
        /// </summary>
        private void OnPanelCComboChanged(object sender, EventArgs e)
        {
            var ddlB = sender as ComboBox;
            if (!ddlB.Visible) return;
            if (ddlB.SelectedIndex == 0)
            {
                panelCFirstImageCombo.Visible = true;
                panelCFirstCheckBox.Visible = true;
                panelCSecondImageCombo.Visible = false;
                panelCSecondCheckBox.Visible = false;
            }
            else
            {
                panelCFirstImageCombo.Visible = false;
                panelCFirstCheckBox.Visible = false;
                panelCSecondImageCombo.Visible = true;
                panelCSecondCheckBox.Visible = true;
            }
        }

        /// <summary>
        /// Panel C image-combo copy of OnPanelAImageComboChanged, with the same early return for a
        /// hidden sender and the same 0-versus-other mapping.
        /// </summary>
        private void OnPanelCImageComboChanged(object sender, EventArgs e)
        {
            var ddlImageCombox = sender as ImageListComboBox;
            if (!ddlImageCombox.Visible) return;
            if (ddlImageCombox.SelectedIndex == 0)
            {
                panelCFirstImageCombo.Visible = true;
                panelCFirstCheckBox.Visible = true;
                panelCSecondImageCombo.Visible = false;
                panelCSecondCheckBox.Visible = false;
            }
            else
            {
                panelCFirstImageCombo.Visible = false;
                panelCFirstCheckBox.Visible = false;
                panelCSecondImageCombo.Visible = true;
                panelCSecondCheckBox.Visible = true;
            }
        }
        #endregion

        #region PanelD
        /// <summary>
        /// Same selector swap as OnPanelBIndexChanged, for panel D. OnPanelDCheckChanged depends on
        /// the mode image combo's visibility set here.
        /// </summary>
        private void OnPanelDIndexChanged(object sender, EventArgs e)
        {
            if ((panelDModeCombo.SelectedIndex == 0) || (panelDModeCombo.SelectedIndex == 1))
            {
                panelDModeCheckBox.Visible = true;
                panelDModeImageCombo.Visible = true;
                panelDTypeCheckBox.Visible = false;
                panelDTypeCombo.Visible = false;
            }
            else
            {
                panelDModeCheckBox.Visible = false;
                panelDModeImageCombo.Visible = false;
                panelDTypeCheckBox.Visible = true;
                panelDTypeCombo.Visible = true;
            }
        }

        /// <summary>
        /// Panel D counterpart of OnPanelBCheckChanged. A visible mode image combo forces the first
        /// pair and returns; otherwise UpdatePanelDLayout decides from the type combo.
        /// </summary>
        private void OnPanelDCheckChanged(object sender, EventArgs e)
        {
            if (panelDModeImageCombo.Visible)
            {
                panelDFirstImageCombo.Visible = true;
                panelDFirstCheckBox.Visible = true;
                panelDSecondImageCombo.Visible = false;
                panelDSecondCheckBox.Visible = false;
                panelDThirdImageCombo.Visible = false;
                panelDThirdCheckBox.Visible = false;
                return;
            }
            UpdatePanelDLayout(sender, e);
        }

        /// <summary>
        /// Panel D type mapping, as for panel B: 0 gives the first pair, 1 the second, 2 or 3 the
        /// third, and other values leave the pairs untouched.
        /// </summary>
        private void UpdatePanelDLayout(object sender, EventArgs e)
        {
            if (panelDTypeCombo.SelectedIndex == 0)
            {
                panelDFirstImageCombo.Visible = true;
                panelDFirstCheckBox.Visible = true;
                panelDSecondImageCombo.Visible = false;
                panelDSecondCheckBox.Visible = false;
                panelDThirdImageCombo.Visible = false;
                panelDThirdCheckBox.Visible = false;
            }
            else if (panelDTypeCombo.SelectedIndex == 1)
            {
                panelDFirstImageCombo.Visible = false;
                panelDFirstCheckBox.Visible = false;
                panelDSecondImageCombo.Visible = true;
                panelDSecondCheckBox.Visible = true;
                panelDThirdImageCombo.Visible = false;
                panelDThirdCheckBox.Visible = false;
            }
            else if ((panelDTypeCombo.SelectedIndex == 2) || (panelDTypeCombo.SelectedIndex == 3))
            {
                panelDFirstImageCombo.Visible = false;
                panelDFirstCheckBox.Visible = false;
                panelDSecondImageCombo.Visible = false;
                panelDSecondCheckBox.Visible = false;
                panelDThirdImageCombo.Visible = true;
                panelDThirdCheckBox.Visible = true;
            }
        }
        #endregion

        #region PanelE
        /// <summary>
        /// Panel E copy of the panel A combo handler: a hidden sender is skipped, index 0 gives the
        /// first pair and anything else gives the second.
        /// </summary>
        private void OnPanelEComboChanged(object sender, EventArgs e)
        {
            var ddlB = sender as ComboBox;
            if (!ddlB.Visible) return;
            if (ddlB.SelectedIndex == 0)
            {
                panelEFirstImageCombo.Visible = true;
                panelEFirstCheckBox.Visible = true;
                panelESecondImageCombo.Visible = false;
                panelESecondCheckBox.Visible = false;
            }
            else
            {
                panelEFirstImageCombo.Visible = false;
                panelEFirstCheckBox.Visible = false;
                panelESecondImageCombo.Visible = true;
                panelESecondCheckBox.Visible = true;
            }
        }

        /// <summary>
        /// Panel E image-combo handler with the same visibility guard and two-way mapping as the
        /// panel A version.
        /// </summary>
        private void OnPanelEImageComboChanged(object sender, EventArgs e)
        {
            var ddlImageCombox = sender as ImageListComboBox;
            if (!ddlImageCombox.Visible) return;
            if (ddlImageCombox.SelectedIndex == 0)
            {
                panelEFirstImageCombo.Visible = true;
                panelEFirstCheckBox.Visible = true;
                panelESecondImageCombo.Visible = false;
                panelESecondCheckBox.Visible = false;
            }
            else
            {
                panelEFirstImageCombo.Visible = false;
                panelEFirstCheckBox.Visible = false;
                panelESecondImageCombo.Visible = true;
                panelESecondCheckBox.Visible = true;
            }
        }
        #endregion

        #region PanelF
        /// <summary>
        /// Panel F selector swap. Mode indices 0 and 1 show the mode controls and every other index
        /// shows the type controls, which OnPanelFCheckChanged then reads.
        /// </summary>
        private void OnPanelFIndexChanged(object sender, EventArgs e)
        {
            if ((panelFModeCombo.SelectedIndex == 0) || (panelFModeCombo.SelectedIndex == 1))
            {
                panelFModeCheckBox.Visible = true;
                panelFModeImageCombo.Visible = true;
                panelFTypeCheckBox.Visible = false;
                panelFTypeCombo.Visible = false;
            }
            else
            {
                panelFModeCheckBox.Visible = false;
                panelFModeImageCombo.Visible = false;
                panelFTypeCheckBox.Visible = true;
                panelFTypeCombo.Visible = true;
            }
        }

        /// <summary>
        /// Panel F counterpart of OnPanelBCheckChanged. The mode image combo's visibility decides
        /// whether the first pair is forced or UpdatePanelFLayout picks from the type combo.
        /// </summary>
        private void OnPanelFCheckChanged(object sender, EventArgs e)
        {
            if (panelFModeImageCombo.Visible)
            {
                panelFFirstImageCombo.Visible = true;
                panelFFirstCheckBox.Visible = true;
                panelFSecondImageCombo.Visible = false;
                panelFSecondCheckBox.Visible = false;
                panelFThirdImageCombo.Visible = false;
                panelFThirdCheckBox.Visible = false;
                return;
            }
            UpdatePanelFLayout(sender, e);
        }

        /// <summary>
        /// Panel F type mapping: 0 gives the first pair, 1 the second, 2 or 3 the third. Any other
        /// index keeps the current pairs.
        /// </summary>
        private void UpdatePanelFLayout(object sender, EventArgs e)
        {
            if (panelFTypeCombo.SelectedIndex == 0)
            {
                panelFFirstImageCombo.Visible = true;
                panelFFirstCheckBox.Visible = true;
                panelFSecondImageCombo.Visible = false;
                panelFSecondCheckBox.Visible = false;
                panelFThirdImageCombo.Visible = false;
                panelFThirdCheckBox.Visible = false;
            }
            else if (panelFTypeCombo.SelectedIndex == 1)
            {
                panelFFirstImageCombo.Visible = false;
                panelFFirstCheckBox.Visible = false;
                panelFSecondImageCombo.Visible = true;
                panelFSecondCheckBox.Visible = true;
                panelFThirdImageCombo.Visible = false;
                panelFThirdCheckBox.Visible = false;
            }
            else if ((panelFTypeCombo.SelectedIndex == 2) || (panelFTypeCombo.SelectedIndex == 3))
            {
                panelFFirstImageCombo.Visible = false;
                panelFFirstCheckBox.Visible = false;
                panelFSecondImageCombo.Visible = false;
                panelFSecondCheckBox.Visible = false;
                panelFThirdImageCombo.Visible = true;
                panelFThirdCheckBox.Visible = true;
            }
        }
        #endregion

        #region PanelG
        /// <summary>
        /// Panel G copy of the panel A combo handler, with the hidden-sender guard and the
        /// 0-versus-other split between its two pairs.
        /// </summary>
        private void OnPanelGComboChanged(object sender, EventArgs e)
        {
            var ddlB = sender as ComboBox;
            if (!ddlB.Visible) return;
            if (ddlB.SelectedIndex == 0)
            {
                panelGFirstImageCombo.Visible = true;
                panelGFirstCheckBox.Visible = true;
                panelGSecondImageCombo.Visible = false;
                panelGSecondCheckBox.Visible = false;
            }
            else
            {
                panelGFirstImageCombo.Visible = false;
                panelGFirstCheckBox.Visible = false;
                panelGSecondImageCombo.Visible = true;
                panelGSecondCheckBox.Visible = true;
            }
        }

        /// <summary>
        /// Panel G image-combo handler, mirroring OnPanelAImageComboChanged.
        /// </summary>
        private void OnPanelGImageComboChanged(object sender, EventArgs e)
        {
            var ddlImageCombox = sender as ImageListComboBox;
            if (!ddlImageCombox.Visible) return;
            if (ddlImageCombox.SelectedIndex == 0)
            {
                panelGFirstImageCombo.Visible = true;
                panelGFirstCheckBox.Visible = true;
                panelGSecondImageCombo.Visible = false;
                panelGSecondCheckBox.Visible = false;
            }
            else
            {
                panelGFirstImageCombo.Visible = false;
                panelGFirstCheckBox.Visible = false;
                panelGSecondImageCombo.Visible = true;
                panelGSecondCheckBox.Visible = true;
            }
        }
        #endregion

        #region PanelH
        /// <summary>
        /// Panel H selector swap, as for panel B. It runs independently of the check handler, which
        /// reads the visibility it leaves behind.
        /// </summary>
        private void OnPanelHIndexChanged(object sender, EventArgs e)
        {
            if ((panelHModeCombo.SelectedIndex == 0) || (panelHModeCombo.SelectedIndex == 1))
            {
                panelHModeCheckBox.Visible = true;
                panelHModeImageCombo.Visible = true;
                panelHTypeCheckBox.Visible = false;
                panelHTypeCombo.Visible = false;
            }
            else
            {
                panelHModeCheckBox.Visible = false;
                panelHModeImageCombo.Visible = false;
                panelHTypeCheckBox.Visible = true;
                panelHTypeCombo.Visible = true;
            }
        }

        /// <summary>
        /// Panel H counterpart of OnPanelBCheckChanged. A visible mode image combo forces the first
        /// pair; otherwise UpdatePanelHLayout applies the type combo.
        /// </summary>
        private void OnPanelHCheckChanged(object sender, EventArgs e)
        {
            if (panelHModeImageCombo.Visible)
            {
                panelHFirstImageCombo.Visible = true;
                panelHFirstCheckBox.Visible = true;
                panelHSecondImageCombo.Visible = false;
                panelHSecondCheckBox.Visible = false;
                panelHThirdImageCombo.Visible = false;
                panelHThirdCheckBox.Visible = false;
                return;
            }
            UpdatePanelHLayout(sender, e);
        }

        /// <summary>
        /// Panel H type mapping: 0 gives the first pair, 1 the second, 2 or 3 the third, and other
        /// values change nothing.
        /// </summary>
        private void UpdatePanelHLayout(object sender, EventArgs e)
        {
            if (panelHTypeCombo.SelectedIndex == 0)
            {
                panelHFirstImageCombo.Visible = true;
                panelHFirstCheckBox.Visible = true;
                panelHSecondImageCombo.Visible = false;
                panelHSecondCheckBox.Visible = false;
                panelHThirdImageCombo.Visible = false;
                panelHThirdCheckBox.Visible = false;
            }
            else if (panelHTypeCombo.SelectedIndex == 1)
            {
                panelHFirstImageCombo.Visible = false;
                panelHFirstCheckBox.Visible = false;
                panelHSecondImageCombo.Visible = true;
                panelHSecondCheckBox.Visible = true;
                panelHThirdImageCombo.Visible = false;
                panelHThirdCheckBox.Visible = false;
            }
            else if ((panelHTypeCombo.SelectedIndex == 2) || (panelHTypeCombo.SelectedIndex == 3))
            {
                panelHFirstImageCombo.Visible = false;
                panelHFirstCheckBox.Visible = false;
                panelHSecondImageCombo.Visible = false;
                panelHSecondCheckBox.Visible = false;
                panelHThirdImageCombo.Visible = true;
                panelHThirdCheckBox.Visible = true;
            }
        }
        #endregion

        #region PanelI
        private void OnPanelIComboChanged(object sender, EventArgs e)
        {
            var ddlB = sender as ComboBox;
            if (!ddlB.Visible) return;
            if (ddlB.SelectedIndex == 0)
            {
                panelIFirstImageCombo.Visible = true;
                panelIFirstCheckBox.Visible = true;
                panelISecondImageCombo.Visible = false;
                panelISecondCheckBox.Visible = false;
            }
            else
            {
                panelIFirstImageCombo.Visible = false;
                panelIFirstCheckBox.Visible = false;
                panelISecondImageCombo.Visible = true;
                panelISecondCheckBox.Visible = true;
            }
        }

        private void OnPanelIImageComboChanged(object sender, EventArgs e)
        {
            var ddlImageCombox = sender as ImageListComboBox;
            if (!ddlImageCombox.Visible) return;
            if (ddlImageCombox.SelectedIndex == 0)
            {
                panelIFirstImageCombo.Visible = true;
                panelIFirstCheckBox.Visible = true;
                panelISecondImageCombo.Visible = false;
                panelISecondCheckBox.Visible = false;
            }
            else
            {
                panelIFirstImageCombo.Visible = false;
                panelIFirstCheckBox.Visible = false;
                panelISecondImageCombo.Visible = true;
                panelISecondCheckBox.Visible = true;
            }
        }
        #endregion

        #region Attributes
        /// <summary>
        /// Opens a profile selection for the text box that belongs to the clicked button. It
        /// derives the box's name by removing a resource string from the button's name, so buttons
        /// and boxes must follow that naming for the lookup to find a box.
        /// </summary>
        private void SaveControlAttribute(object sender, EventArgs e)
        {
            var me = sender as Button;
            var id = me.Name.Replace(ResourceStrings.GetString(11060), string.Empty);
            // Controls.Find with true also searches nested containers, and the first match is
            // used.
            var tb = this.Controls.Find(id, true)[0] as TextBox;
            var selector = new ProfileSelector(this);
            // The box's current attribute value seeds SelectProfile. The returned text goes back
            // through SetAttributeValue, not through Text directly.
            var content = GetAttributeValue<string>(tb);
            content = selector.SelectProfile(content);
            this.SetAttributeValue(tb, content);
        }

        /// <summary>
        /// Brings the dialog into a consistent state from the loaded attribute values. It rebuilds
        /// the barred flags of the cell grid, redraws the preview, corrects the scale field, and
        /// checks six numeric fields. The Shown handler is called last, after all of these.
        /// </summary>
        private void InitializeFromAttributes(object sender, EventArgs e)
        {
            var content = GetAttributeValue<string>(this.dtbPycu3);

            // The stored value is a ';'-separated list with one entry per cell. A value without
            // ';' splits into a single entry, which is dropped, so every cell then takes the
            // default.
            var list = new List<string>(content.Split(';'));
            if (list.Count == 1)
            {
                list.Clear();
            }
            // Pads the list to at least 24 entries with a default resource string. A longer list
            // is kept whole, and the loop below visits every entry. For example, 'x;y;z' gives 3
            // entries and 21 defaults are added.
            while (list.Count < 24)
            {
                list.Add(ResourceStrings.GetString(11071));
            }
            for (int k = 0; k < list.Count; k++)
            {
                // Each index k becomes a segment through DrawSegment.FromIndex, using
                // HorizontalCells and VerticalCells. IsBarred ends up true exactly when the entry
                // equals a second resource string, and it is written only when it differs from
                // that.
                var ccl = DrawSegment.FromIndex(k, HorizontalCells, VerticalCells);
                if (ccl.IsBarred != (list[k] == ResourceStrings.GetString(11069))) ccl.IsBarred = !ccl.IsBarred;
            }
            // The preview is redrawn once, after all flags are set, not once per cell.
            RedrawPreview();
            int band;
            // The scale must be an integer of at least 1. Text that fails to parse, including
            // overflow, or a value below 1 is replaced by 1. So '0', '-3' and 'abc' all become 1,
            // while '5' stays.
            try
            {
                band = Int32.Parse(this.dtbScale.Text);
                if (band < 1) this.SetAttributeValue(this.dtbScale, 1);
            }
            catch { this.SetAttributeValue(this.dtbScale, 1); }
            // Six fields go through ValidateNumericInput one by one, each with its own number
            // (1000, 2000 or 3000). These checks run after the scale check and before the Shown
            // handler.
            ValidateNumericInput(this.tce1HCM_PFDTB, 1000);
            ValidateNumericInput(this.tce2HCM_PFDTB, 2000);
            ValidateNumericInput(this.tce3HCM_PFDTB, 3000);
            ValidateNumericInput(this.tcc1HCM_PFDTB, 1000);
            ValidateNumericInput(this.tcc1BTM_PFDTB, 2000);
            ValidateNumericInput(this.tc3BTM_PFDTB, 3000);
            // The Shown handler is called directly, with the form as sender, so its work follows
            // the attribute-driven setup above.
            CSGeneratewindowframeNetm054Form_Shown(this, e);
        }

        /// <summary>
        /// Stopping the timer first makes this a one-shot tick, so InitializeFromAttributes runs
        /// once per start, not on every interval. After that, the Value of each revision control
        /// rises by 1, primary before secondary.
        /// </summary>
        private void OnStartupTimerTick(object sender, EventArgs e)
        {
            startupTimer.Stop();
            InitializeFromAttributes(sender, e);
            primaryRevision.Value += 1;
            secondaryRevision.Value += 1;
        }
        #endregion

        #region Controls
        /// <summary>
        /// On a tab character from KeyPress, moves focus to the next control: forward, tab stops
        /// only, into nested containers, and wrapping from the last control back to the first.
        /// </summary>
        private void OnKeyPressTabNavigation(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\t')
            {
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
        }

        /// <summary>
        /// Matches by Name, not by reference, so a different control with the same name counts as
        /// found. An empty list returns false, and the scan stops at the first hit.
        /// </summary>
        private bool ContainsControlName(Control control, List<Control> controls)
        {
            bool found = false;
            foreach (Control item in controls)
            {
                if (item.Name == control.Name)
                {
                    found = true;
                    break;
                }
            }
            return found;
        }

        /// <summary>
        /// Sets Enabled only on the direct members of the given collection; controls inside child
        /// containers are not visited one by one. Excluded controls are matched by name. Label and
        /// PictureBox are skipped by exact type, so a class derived from either is still changed.
        /// </summary>
        private void SetControlsEnabled(Control.ControlCollection controls, bool enabled, params Control[] excluded)
        {
            var excludedList = new List<Control>();
            excludedList.AddRange(excluded);
            foreach (Control control in controls)
            {
                if (!ContainsControlName(control, excludedList) && control.GetType() != typeof(Label) && control.GetType() != typeof(PictureBox))
                {
                    control.Enabled = enabled;
                }
            }
        }

        /// <summary>
        /// Passes the dialog's values through PluginFormBase.Apply. The form is not closed here.
        /// </summary>
        private void OnApplyClicked(object sender, EventArgs e)
        {
            this.Apply();
        }

        /// <summary>
        /// Closes the form without calling Apply first.
        /// </summary>
        private void OnCancelClicked(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// base.Get() fills the controls from the stored attribute values. The timer then defers
        /// InitializeFromAttributes to its first tick, so the grid, scale and numeric checks read
        /// values that loading has already put in place.
        /// </summary>
        private void OnFormLoaded(object sender, EventArgs e)
        {
            base.Get();
            startupTimer.Start();
        }
        #endregion
    }
}
