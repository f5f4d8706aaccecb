/*
 * Backs the plugin dialog whose controls the designer builds. The constructor sets up position,
 * help and localization, then writes the version string into label28. The OK, Apply, Modify, Get,
 * On/Off and Cancel buttons route to PluginFormBase's Apply, Modify, Get and ToggleSelection.
 * Material catalog picks are copied into text boxes through SetAttributeValue. Dependency0
 * switches fields on and off by hole type; it runs when the form is shown and on each selection
 * change.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Tekla.Structures.Dialog;
using Tekla.Structures.Dialog.UIControls;

using Tekla.Structures;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;

namespace VelroRex
{
    public partial class VelroRexForm : PluginFormBase
    {
        /// <summary>
        /// Kept as a field, while the position and help helpers are only local objects.
        /// </summary>
        pelnovel.PrivoRix cs_loc;

        public VelroRexForm()
        {
            // Has to come before the helpers below, since they read fields that
            // InitializeComponent assigns, such as HelpKeywords and SaveLoad.
            InitializeComponent();

            // Set UI position - Must be first
            pelnovel.UIPosition f = new pelnovel.UIPosition(this);
            pelnovel.UIHelp h = new pelnovel.UIHelp(this, this.HelpKeywords, SaveLoad, EmbeddedStringLoader.LookupString(14589));

            // localization - Must be 2nd
            cs_loc = new pelnovel.PrivoRix(EmbeddedStringLoader.LookupString(14584));
            // Call this to do localization on the form and all its components
            cs_loc.Localize(this);

            // Set version string
            label28.Text = pelnovel.Constants.GetProtectedVersion();
        }

        /// <summary>
        /// Matches by Name, not by reference, so any control sharing a name with one in B counts as
        /// excluded. An empty B gives false.
        /// </summary>
        private bool is_excluded(Control A, List<Control> B)
        {
            bool C = false;
            foreach (Control B1 in B)
            {
                if (B1.Name == A.Name)
                { C = true; break; }
            }
            return C;
        }

        private void VelroRexForm_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character code 9 is tab; focus moves to the next control forward, wrapping past the
            // last one.
            if (e.KeyChar == (char)9)
            {
                this.SelectNextControl(this.ActiveControl
                    , true, true, true, true);
            }
        }

        /// <summary>
        /// Visits only the direct children in controls, not controls nested inside group boxes or
        /// tab pages. The Label and PictureBox test compares exact types, so subclasses of those
        /// are still switched.
        /// </summary>
        private void enable_disable_controls(Control.ControlCollection controls, bool enable_disable, params Control[] exceptions)
        {
            List<Control> exceptions_list = new List<Control>();
            exceptions_list.AddRange((Control[])exceptions);

            foreach (Control control in controls)
            {
                if (!is_excluded(control, exceptions_list))
                {
                    if ((control.GetType() != typeof(Label)) && (control.GetType() != typeof(PictureBox)))
                    { control.Enabled = enable_disable; }
                }
            }
        }

        #region Custom code

        /// <summary>
        /// Apply runs before Close, so the values are written before the form goes away.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        { Apply(); this.Close(); }

        // Set
        private void btnApply_Click(object sender, EventArgs e)
        { Apply(); }

        private void btnModify_Click(object sender, EventArgs e)
        { Modify(); }

        // Get
        private void btnGet_Click(object sender, EventArgs e)
        { Get(); }

        private void btnOnOff_Click(object sender, EventArgs e)
        { ToggleSelection(); }

        private void btnClose_Click(object sender, EventArgs e)
        { this.Close(); }
        // End Buttons

        // Material catalog selection events
        private void materialEarthing_SelectionDone(object sender, EventArgs e)
        { 
            // Copies the catalog choice into the bound text box, so it is stored like a typed
            // value.
            SetAttributeValue(textboxPlateMaterial_1, materialEarthing.SelectedMaterial);
        }

        private void materialCommon_SelectionDone(object sender, EventArgs e)
        { 
            // The common catalog choice goes into textboxPlateProfile, not into a material box.
            SetAttributeValue(textboxPlateProfile, materialCommon.SelectedMaterial); 
        }

        private void comboboxHoleType_SelectedIndexChanged(object sender, EventArgs e)
        { Dependency0(); }

        private void VelroRexForm_Shown(object sender, EventArgs e)
        { Dependency0(); }

        /// <summary>
        /// Each case sets three paired text box and checkbox states together. Cases 1 and 2 are the
        /// same, so they differ from case 0 only in which fields are enabled.
        /// </summary>
        private void Dependency0()
        {
            switch (comboboxHoleType.SelectedIndex)
            {
                case 0:
                    textboxSlotDirection.Enabled = true;
                    textboxIsHex.Enabled = false;
                    textboxShortenedHole.Enabled = false;
                    checkboxSlotDirection.Enabled = true;
                    checkboxIsHex.Enabled = false;
                    checkboxShortenedHole_.Enabled = false;
                    break;

                case 1:
                    textboxSlotDirection.Enabled = false;
                    textboxIsHex.Enabled = true;
                    textboxShortenedHole.Enabled = true;
                    checkboxSlotDirection.Enabled = false;
                    checkboxIsHex.Enabled = true;
                    checkboxShortenedHole_.Enabled = true;
                    break;

                case 2:
                    textboxSlotDirection.Enabled = false;
                    textboxIsHex.Enabled = true;
                    textboxShortenedHole.Enabled = true;
                    checkboxSlotDirection.Enabled = false;
                    checkboxIsHex.Enabled = true;
                    checkboxShortenedHole_.Enabled = true;
                    break;

                // With no selection (index -1), the enabled states stay as they were.
                default:
                    break;
            }
        }

        private void VelroRexForm_Load(object sender, EventArgs e)
        {
            // A negative stored index, for example -1 when nothing is selected, is replaced by 0,
            // so this drop-down-only list starts on its first item.
            if (GetAttributeValue<int>(comboboxR3C4) < 0)
            { SetAttributeValue(comboboxR3C4, 0); }

            if (GetAttributeValue<int>(comboboxR4) < 0)
            { SetAttributeValue(comboboxR4, 0); }
        }
        #endregion
    }
}
