using System;
using System.Windows.Forms;
using Tekla.Structures.Dialog;
using Tekla.Structures.Dialog.UIControls;
using System.Collections.Generic;

namespace SeldaTra
{
	public partial class SteelFrameConnectionDialog : PluginFormBase
	{
        public SteelFrameConnectionDialog()
		{
			// This must run first: the helpers below take the form and its controls, which exist
			// only after this call.
			InitializeComponent();

			pelnovel.UIPosition ClassPosition = new pelnovel.UIPosition(this);

            // The instance is not stored; the constructor call alone wires help to m_HelpProvider
            // and m_SaveLoad.
            pelnovel.UIHelp ClassHelp = new pelnovel.UIHelp(this, m_HelpProvider, m_SaveLoad, "Scripted connections");

			// Localization runs after InitializeComponent so that every designer-created control
			// already exists to be translated.
			localization = new pelnovel.PrivoRix("Language.txt");
			localization.Localize(this);

			// This replaces the designer's empty text for this label at runtime.
			m_lblAppVersionNameMainText.Text = pelnovel.Constants.GetProtectedVersion();
        }

        private bool IsOnList(System.Windows.Forms.Control control, List<System.Windows.Forms.Control> list)
        {
            bool retval = false;

            foreach (System.Windows.Forms.Control item in list)
            {
                // Controls match by Name, not by reference, so any control whose name equals a
                // skip-list entry is skipped too.
                if (item.Name == control.Name)
                {
                    retval = true;
                    break;
                }
            }

            return retval;
        }

        /// <summary>
        /// Make tab button work.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Dialog_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 9 is Tab. The call moves forward through tab-stop controls, including
            // nested ones, and wraps from the last control back to the first.
            if (e.KeyChar == 9)
            {
                SelectNextControl(this.ActiveControl, true, true, true, true);
            }
        }

        /// <summary>
        /// Helper function to enabled or disable fields
        /// </summary>
        /// <param name="collection">parent control collection</param>
        /// <param name="skip_list">list of controls to not set</param>
        /// <param name="enabled">enable or disable controls</param>
        private void SetEnableGui(Control.ControlCollection collection, bool enabled, params Control[] skip_list)
        {
            //Creat list of controls that should not be changed
            List<Control> skip = new List<Control>();
            // With an empty skip_list, every control in the collection except Label and PictureBox
            // is toggled.
            skip.AddRange(skip_list);

            //Iterate through al controls
            foreach (System.Windows.Forms.Control item in collection)
            {
                //if current control is not on skip list
                if (!IsOnList(item, skip))
                {
                    // do not toggle on Labels and PictureBoxes
                    if (item.GetType() != typeof(System.Windows.Forms.Label) && item.GetType() != typeof(System.Windows.Forms.PictureBox))
                    {
                        //Enable/disable control
                        item.Enabled = enabled;
                    }
                }
            }
        }

        #region TabControl Eventhandlers
        #region OkButton
        /// <summary>
        /// This methods controls the OK button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OkButton_Click(object sender, EventArgs e)
        {
            // Apply runs before Close so the values are taken while the form and its controls
            // still exist.
            this.Apply();
            this.Close();
        }
        #endregion
        #region ApplyButton
        /// <summary>
        /// This method controls the Apply button.
        /// </summary>
        private void ApplyButton_Click(object sender, EventArgs e)
        {
            this.Apply();
        }
        #endregion
        #region ModifyButton
        /// <summary>
        /// Apply changes to part or assembly selected by user
        /// </summary>
        private void ModifyButton_Click(object sender, EventArgs e)
        {
            this.Modify();
        }
        #endregion
        #region GetButton
        /// <summary>
        /// This methods controls the Get button
        /// </summary>
        private void GetButton_Click(object sender, EventArgs e)
        {
            this.Get();
        }
        #endregion
        #region OnOffButton
        /// <summary>
        /// This method controls the On = Off of the dialog.
        /// </summary>
        private void OnOffButton_Click(object sender, EventArgs e)
        {
            this.ToggleSelection();
        }
        #endregion
        #region CancelButton
        /// <summary>
        /// This methods controls the CancelButton Button
        /// </summary>
        private void CancelButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
        /// <summary>
        /// Selects every tab in turn and returns to the first one.
        /// </summary>
        private void TwoSide_Checked(object sender, EventArgs e)
        {
            // The loop starts at 1 because tab 0 is selected last anyway. With a single tab the
            // loop does nothing.
            for (int i = 1; i < m_TabMain.TabCount; i++)
            {
                m_TabMain.SelectedIndex = i;
            }

            m_TabMain.SelectedIndex = 0;
        }
        #endregion
        /// <summary>
        /// Index 0 ("Default") and 1 ("Assemble") enable the m_c048 / m_p009 group and disable the
        /// m_txt3050 / profile group. Index 2 ("Part") and -1 (no selection) take the default
        /// branch, which does the reverse.
        /// </summary>
        private void m_cBoltRotation_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (m_c04134.SelectedIndex)
            {
                case 0:
                case 1:
                    m_txt3050.Enabled = false;
                    m_chk3704.Enabled = false;
                    cmbProfileMain.Enabled = false;
                    m_chkTwoSided.Enabled = false;
                    m_c048.Enabled = true;
                    m_chk3707.Enabled = true;
                    m_chk3708.Enabled = true;
                    m_p009.Enabled = true;
                    break;
                default:
                    m_txt3050.Enabled = true;
                    m_chk3704.Enabled = true;
                    cmbProfileMain.Enabled = true;
                    m_chkTwoSided.Enabled = true;
                    m_c048.Enabled = false;
                    m_chk3707.Enabled = false;
                    m_chk3708.Enabled = false;
                    m_p009.Enabled = false;
                break;
            }
        }
    }
}
