namespace CS_Hollow_Core_Lifting_Tool_Net_m020
{
    using System;
    using System.Windows.Forms;
    using Tekla.Structures.Dialog;
    using Tekla.Structures.Dialog.UIControls;

    /// <summary>
    /// The plugin's dialog: one bound box per attribute of <see cref="PluginData"/> (named after it), and the
    /// OK/Apply/Modify/Get/On-Off/Cancel row.
    /// </summary>
    public class MainForm : PluginFormBase
    {
        private OkApplyModifyGetOnOffCancel okApplyModifyGetOnOffCancel1;

        public MainForm()
        {
            var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true };
            foreach (var field in new[] { "cutType:Integer", "location:Integer", "length:Distance", "fillingMaterial:String",
                "lifterComponent:String", "lifterProperties:String", "lifterAngle:Double", "lifterOffsetDx:Distance",
                "lifterOffsetDy:Distance", "lifterOffsetDz:Distance", "lifterRotation:Integer", "lifterUpDirection:Integer" })
            {
                string[] f = field.Split(':');
                var box = new TextBox { Name = f[0], Width = 200 };
                this.structuresExtender.SetAttributeName(box, f[0]);
                this.structuresExtender.SetAttributeTypeName(box, f[1]);
                this.structuresExtender.SetBindPropertyName(box, "Text");
                table.Controls.Add(new Label { Text = f[0], AutoSize = true, Anchor = AnchorStyles.Left });
                table.Controls.Add(box);
            }
            this.okApplyModifyGetOnOffCancel1 = new OkApplyModifyGetOnOffCancel { Dock = DockStyle.Bottom, Height = 40 };
            this.okApplyModifyGetOnOffCancel1.OkClicked += delegate(object sender, EventArgs e) { Apply(); this.Close(); };
            this.okApplyModifyGetOnOffCancel1.ApplyClicked += delegate(object sender, EventArgs e) { Apply(); };
            this.okApplyModifyGetOnOffCancel1.ModifyClicked += delegate(object sender, EventArgs e) { Modify(); };
            this.okApplyModifyGetOnOffCancel1.GetClicked += delegate(object sender, EventArgs e) { Get(); };
            this.okApplyModifyGetOnOffCancel1.OnOffClicked += delegate(object sender, EventArgs e) { ToggleSelection(); };
            this.okApplyModifyGetOnOffCancel1.CancelClicked += delegate(object sender, EventArgs e) { this.Close(); };
            this.Controls.Add(table);
            this.Controls.Add(this.okApplyModifyGetOnOffCancel1);
            this.ClientSize = new System.Drawing.Size(420, 420);
            this.Name = "MainForm";
            this.Text = "CS_Hollow_Core_Lifting_Tool_Net_m020";
        }
    }
}
