namespace CS_Roof_plates_Net_m024
{
    using System;
    using System.Windows.Forms;
    using Tekla.Structures.Dialog;

    /// <summary>
    /// The plugin's dialog: one bound box per attribute of <see cref="StructuresData"/> (named after it), and the
    /// OK/Apply/Modify/Get/On-Off/Cancel row.
    /// </summary>
    public partial class CSRoofPlatesNetm024Form : PluginFormBase
    {
        public CSRoofPlatesNetm024Form()
        {
            InitializeComponent();
        }

        private void okApplyModifyGetOnOffCancel1_OkClicked(object sender, EventArgs e)
        { Apply(); this.Close(); }

        private void okApplyModifyGetOnOffCancel1_ApplyClicked(object sender, EventArgs e)
        { Apply(); }

        private void okApplyModifyGetOnOffCancel1_ModifyClicked(object sender, EventArgs e)
        { Modify(); }

        private void okApplyModifyGetOnOffCancel1_GetClicked(object sender, EventArgs e)
        { Get(); }

        private void okApplyModifyGetOnOffCancel1_OnOffClicked(object sender, EventArgs e)
        { ToggleSelection(); }

        private void okApplyModifyGetOnOffCancel1_CancelClicked(object sender, EventArgs e)
        { this.Close(); }
    }
}
