using System;
using System.Collections.Generic;
using Tekla.Structures.Dialog;
using Tekla.Structures.Dialog.UIControls;

namespace CS_Investigating_cuts_and_niches_Net_m034
{
  /// <summary>
  /// Written for this build: the plugin's dialog, one bound box per attribute of <see cref="StructuresData"/> (named
  /// after it), the filter boxes listing the known selection filters, and the OK/Apply/Modify/Get/On-Off/Cancel row.
  /// </summary>
  public partial class CSInvestigatingcutsandnichesm034Form : PluginFormBase
  {
    /// <summary>
    /// The known selection filters: the names of the NAME.SObjGrp files in the model's property folders (model
    /// attributes, model, XS_PROJECT, XS_FIRM, XS_SYSTEM), read each time. A filter setting naming one is applied.
    /// </summary>
    public static List<string> filters
    {
      get { return EnvironmentFiles.GetMultiDirectoryFileList(EnvironmentFiles.GetStandardPropertyFileDirectories(), "SObjGrp"); }
    }

    public CSInvestigatingcutsandnichesm034Form()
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
