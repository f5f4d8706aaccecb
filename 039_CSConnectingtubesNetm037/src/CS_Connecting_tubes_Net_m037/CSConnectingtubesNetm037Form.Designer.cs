namespace CS_Connecting_tubes_Net_m037
{
    using System.Windows.Forms;
    using Tekla.Structures.Dialog;
    using Tekla.Structures.Dialog.UIControls;

    partial class CSConnectingtubesNetm037Form
    {
        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel table;
        private OkApplyModifyGetOnOffCancel okApplyModifyGetOnOffCancel1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.structuresExtender = new StructuresExtender(this.components);
            this.table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true };
            this.okApplyModifyGetOnOffCancel1 = new OkApplyModifyGetOnOffCancel { Dock = DockStyle.Bottom, Height = 40 };
            this.okApplyModifyGetOnOffCancel1.OkClicked += this.okApplyModifyGetOnOffCancel1_OkClicked;
            this.okApplyModifyGetOnOffCancel1.ApplyClicked += this.okApplyModifyGetOnOffCancel1_ApplyClicked;
            this.okApplyModifyGetOnOffCancel1.ModifyClicked += this.okApplyModifyGetOnOffCancel1_ModifyClicked;
            this.okApplyModifyGetOnOffCancel1.GetClicked += this.okApplyModifyGetOnOffCancel1_GetClicked;
            this.okApplyModifyGetOnOffCancel1.OnOffClicked += this.okApplyModifyGetOnOffCancel1_OnOffClicked;
            this.okApplyModifyGetOnOffCancel1.CancelClicked += this.okApplyModifyGetOnOffCancel1_CancelClicked;
            this.AddFields("embedsProfile:String", "embedsMaterial:String", "nameEmbeds:String", "classEmbeds:String",
                "prefixEmbeds:String", "startNumEmbeds:Integer", "prefix2Embeds:String", "startNum2Embeds:Integer",
                "commentEmbeds:String", "cutoutsProfile:String", "offsetX:String", "offsetY:String");
            this.Controls.Add(this.table);
            this.Controls.Add(this.okApplyModifyGetOnOffCancel1);
            this.ClientSize = new System.Drawing.Size(420, 420);
            this.Name = "CSConnectingtubesNetm037Form";
            this.Text = "CS_Connecting_tubes_Net_m037";
        }

        /// <summary>One label and one bound text box per "attribute:type".</summary>
        private void AddFields(params string[] fields)
        {
            foreach (var field in fields)
            {
                this.table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
                string[] f = field.Split(':');
                var box = new TextBox { Name = f[0], Width = 200 };
                this.structuresExtender.SetAttributeName(box, f[0]);
                this.structuresExtender.SetAttributeTypeName(box, f[1]);
                this.structuresExtender.SetBindPropertyName(box, "Text");
                this.table.Controls.Add(new Label { Text = f[0], AutoSize = true, Anchor = AnchorStyles.Left });
                this.table.Controls.Add(box);
            }
            this.table.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
        }
    }
}
