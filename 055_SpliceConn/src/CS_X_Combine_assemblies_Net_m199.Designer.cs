using Tekla.Structures.Dialog;

partial class CS_X_Combine_assemblies_Net_m199
{
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.textBox_PlateLength = new System.Windows.Forms.TextBox();
        this.okApplyModifyGetOnOffCancel = new Tekla.Structures.Dialog.UIControls.OkApplyModifyGetOnOffCancel();
        this.saveLoad = new Tekla.Structures.Dialog.UIControls.SaveLoad();
        this.tabControl = new System.Windows.Forms.TabControl();
        this.tabPageInput = new System.Windows.Forms.TabPage();
        this.tabControl.SuspendLayout();
        this.tabPageInput.SuspendLayout();
        this.SuspendLayout();
        // 
        // textBox_PlateLength
        // 
        this.structuresExtender.SetAttributeName(this.textBox_PlateLength, "PlateLength");
        this.structuresExtender.SetAttributeTypeName(this.textBox_PlateLength, "Double");
        this.structuresExtender.SetBindPropertyName(this.textBox_PlateLength, null);
        this.textBox_PlateLength.Location = new System.Drawing.Point(128, 21);
        this.textBox_PlateLength.Name = "text2_PlateLength";
        this.textBox_PlateLength.Size = new System.Drawing.Size(90, 20);
        this.textBox_PlateLength.TabIndex = 1;
        // 
        // okApplyModifyGetOnOffCancel
        // 
        this.structuresExtender.SetAttributeName(this.okApplyModifyGetOnOffCancel, null);
        this.structuresExtender.SetAttributeTypeName(this.okApplyModifyGetOnOffCancel, null);
        this.structuresExtender.SetBindPropertyName(this.okApplyModifyGetOnOffCancel, null);
        this.okApplyModifyGetOnOffCancel.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.okApplyModifyGetOnOffCancel.Location = new System.Drawing.Point(0, 392);
        this.okApplyModifyGetOnOffCancel.Margin = new System.Windows.Forms.Padding(4);
        this.okApplyModifyGetOnOffCancel.Name = "okApplyModifyGetOnOffCancel";
        this.okApplyModifyGetOnOffCancel.Size = new System.Drawing.Size(523, 29);
        this.okApplyModifyGetOnOffCancel.TabIndex = 8;
        this.okApplyModifyGetOnOffCancel.OkClicked += new System.EventHandler(this.okApplyModifyGetOnOffCancel_OkClicked);
        this.okApplyModifyGetOnOffCancel.ApplyClicked += new System.EventHandler(this.okApplyModifyGetOnOffCancel_ApplyClicked);
        this.okApplyModifyGetOnOffCancel.ModifyClicked += new System.EventHandler(this.okApplyModifyGetOnOffCancel_ModifyClicked);
        this.okApplyModifyGetOnOffCancel.GetClicked += new System.EventHandler(this.okApplyModifyGetOnOffCancel_GetClicked);
        this.okApplyModifyGetOnOffCancel.OnOffClicked += new System.EventHandler(this.okApplyModifyGetOnOffCancel_OnOffClicked);
        this.okApplyModifyGetOnOffCancel.CancelClicked += new System.EventHandler(this.okApplyModifyGetOnOffCancel_CancelClicked);
        //
        // saveLoad
        //
        this.structuresExtender.SetAttributeName(this.saveLoad, null);
        this.structuresExtender.SetAttributeTypeName(this.saveLoad, null);
        this.saveLoad.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.structuresExtender.SetBindPropertyName(this.saveLoad, null);
        this.saveLoad.Dock = System.Windows.Forms.DockStyle.Top;
        this.saveLoad.HelpFileType = Tekla.Structures.Dialog.UIControls.SaveLoad.HelpFileTypeEnum.General;
        this.saveLoad.HelpKeyword = "";
        this.saveLoad.HelpUrl = "";
        this.saveLoad.Location = new System.Drawing.Point(0, 0);
        this.saveLoad.Margin = new System.Windows.Forms.Padding(4);
        this.saveLoad.Name = "saveLoad";
        this.saveLoad.SaveAsText = "";
        this.saveLoad.Size = new System.Drawing.Size(523, 43);
        this.saveLoad.TabIndex = 9;
        this.saveLoad.UserDefinedHelpFilePath = null;
        //
        // tabControl
        // 
        this.structuresExtender.SetAttributeName(this.tabControl, null);
        this.structuresExtender.SetAttributeTypeName(this.tabControl, null);
        this.structuresExtender.SetBindPropertyName(this.tabControl, null);
        this.tabControl.Controls.Add(this.tabPageInput);
        this.tabControl.Location = new System.Drawing.Point(0, 49);
        this.tabControl.Name = "tabControl";
        this.tabControl.SelectedIndex = 0;
        this.tabControl.Size = new System.Drawing.Size(523, 337);
        this.tabControl.TabIndex = 10;
        // 
        // tabPageInput
        // 
        this.structuresExtender.SetAttributeName(this.tabPageInput, null);
        this.structuresExtender.SetAttributeTypeName(this.tabPageInput, null);
        this.tabPageInput.BackColor = System.Drawing.Color.WhiteSmoke;
        this.structuresExtender.SetBindPropertyName(this.tabPageInput, null);
        this.tabPageInput.Controls.Add(this.textBox_PlateLength);
        this.tabPageInput.Location = new System.Drawing.Point(4, 22);
        this.tabPageInput.Name = "tabPageInput";
        this.tabPageInput.Padding = new System.Windows.Forms.Padding(3);
        this.tabPageInput.Size = new System.Drawing.Size(515, 311);
        this.tabPageInput.TabIndex = 0;
        this.tabPageInput.Text = "Input";
        //
        // CS_X_Combine_assemblies_Net_m199
        //
        this.structuresExtender.SetAttributeName(this, null);
        this.structuresExtender.SetAttributeTypeName(this, null);
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.structuresExtender.SetBindPropertyName(this, null);
        this.ClientSize = new System.Drawing.Size(523, 421);
        this.Controls.Add(this.tabControl);
        this.Controls.Add(this.saveLoad);
        this.Controls.Add(this.okApplyModifyGetOnOffCancel);
        this.Name = "CS_X_Combine_assemblies_Net_m199";
        this.Text = "CS_X_Combine_assemblies_Net_m199";
        this.tabControl.ResumeLayout(false);
        this.tabPageInput.ResumeLayout(false);
        this.tabPageInput.PerformLayout();
        this.ResumeLayout(false);
    }

    #endregion

    private Tekla.Structures.Dialog.UIControls.OkApplyModifyGetOnOffCancel okApplyModifyGetOnOffCancel;
    private System.Windows.Forms.TabControl tabControl;
    private System.Windows.Forms.TextBox textBox_PlateLength;
    private System.Windows.Forms.TabPage tabPageInput;
    private Tekla.Structures.Dialog.UIControls.SaveLoad saveLoad;
}
