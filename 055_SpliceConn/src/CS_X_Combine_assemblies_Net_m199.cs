/*
 * Routes each button of the bottom control bar to the matching PluginFormBase action; OK calls
 * Apply and then Close, while Cancel only closes the form.
 */
using System;
using Tekla.Structures.Dialog;

public partial class CS_X_Combine_assemblies_Net_m199 : PluginFormBase
{
    public CS_X_Combine_assemblies_Net_m199()
    {
        InitializeComponent();
    }

    private void okApplyModifyGetOnOffCancel_ApplyClicked(object sender, EventArgs e)
    {
        this.Apply();
    }

    private void okApplyModifyGetOnOffCancel_CancelClicked(object sender, EventArgs e)
    {
        this.Close();
    }

    private void okApplyModifyGetOnOffCancel_GetClicked(object sender, EventArgs e)
    {
        this.Get();
    }

    private void okApplyModifyGetOnOffCancel_ModifyClicked(object sender, EventArgs e)
    {
        this.Modify();
    }

    private void okApplyModifyGetOnOffCancel_OkClicked(object sender, EventArgs e)
    {
        // Apply comes before Close so the dialog values are applied while the form is still open.
        this.Apply();
        this.Close();
    }

    private void okApplyModifyGetOnOffCancel_OnOffClicked(object sender, EventArgs e)
    {
        this.ToggleSelection();
    }
}
