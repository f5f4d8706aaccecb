namespace CS_Trimming_steel_Net_m036
{
    using System.Windows.Forms;
    using Tekla.Structures.Dialog;
    using Tekla.Structures.Dialog.UIControls;

    partial class CSTrimmingsteelNetm036Form
    {
        private System.ComponentModel.IContainer components = null;
        private TabControl tabControl1;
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
            this.tabControl1 = new TabControl { Dock = DockStyle.Fill };
            this.okApplyModifyGetOnOffCancel1 = new OkApplyModifyGetOnOffCancel { Dock = DockStyle.Bottom, Height = 40 };
            this.okApplyModifyGetOnOffCancel1.OkClicked += this.okApplyModifyGetOnOffCancel1_OkClicked;
            this.okApplyModifyGetOnOffCancel1.ApplyClicked += this.okApplyModifyGetOnOffCancel1_ApplyClicked;
            this.okApplyModifyGetOnOffCancel1.ModifyClicked += this.okApplyModifyGetOnOffCancel1_ModifyClicked;
            this.okApplyModifyGetOnOffCancel1.GetClicked += this.okApplyModifyGetOnOffCancel1_GetClicked;
            this.okApplyModifyGetOnOffCancel1.OnOffClicked += this.okApplyModifyGetOnOffCancel1_OnOffClicked;
            this.okApplyModifyGetOnOffCancel1.CancelClicked += this.okApplyModifyGetOnOffCancel1_CancelClicked;
            this.AddPage("Plate", "BasePlateProfile:String", "material:String", "name:String", "Class:String",
                "mainBeamPrefix:String", "mainBeamStartNo:Integer", "mainAsmNoPrefix:String", "mainAsmStartNo:Integer",
                "groupedLMNo:Integer", "MainbeamOffset:Distance");
            this.AddPage("Stiffeners", "stiffenerProfile:String", "MainBeamMaterial:String", "mainBeamName:String",
                "mainBeamClass:String", "stiffenerPrefix:String", "stiffenerStartNo:Integer", "stiffenerAsmNoPrefix:String",
                "stiffenerAsmStartNo:Integer", "stiffenerGroupedLMNo:Integer", "space:Distance", "SupporthandOffset:Distance",
                "SupporthandOffsetEnlarge:Distance", "SupporthandOffsetCenter:Distance", "loadPoint:Integer", "LoadValue:Double");
            this.AddPage("Weld", "lengthWeld:Distance", "legLengthWeld:Distance", "typeAboveWeld:Integer", "typeBelowWeld:Integer",
                "angleAbove:Double", "angleBelow:Double", "ContourAbove:Integer", "ContourBelow:Integer", "FinishAbove:Integer",
                "FinishBelow:Integer", "LengthAbove:Distance", "LengthBelow:Distance", "PitchAbove:Distance", "PitchBelow:Distance",
                "AroundWeldEnum:Integer", "weldToFieldEnum:Integer", "RootFace:Distance", "RootValue:Distance",
                "ArrowPitchFinish:Distance", "IntermittentNumber:Integer", "weldConnected:Integer", "Prefix:String");
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.okApplyModifyGetOnOffCancel1);
            this.ClientSize = new System.Drawing.Size(520, 640);
            this.Name = "CSTrimmingsteelNetm036Form";
            this.Text = "CS_Trimming_steel_Net_m036";
        }

        /// <summary>A tab with one label and one bound text box per "attribute:type".</summary>
        private void AddPage(string title, params string[] fields)
        {
            var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = fields.Length + 1, AutoScroll = true };
            foreach (var field in fields)
            {
                table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
                string[] f = field.Split(':');
                var box = new TextBox { Name = f[0], Width = 200 };
                this.structuresExtender.SetAttributeName(box, f[0]);
                this.structuresExtender.SetAttributeTypeName(box, f[1]);
                this.structuresExtender.SetBindPropertyName(box, "Text");
                table.Controls.Add(new Label { Text = f[0], AutoSize = true, Anchor = AnchorStyles.Left });
                table.Controls.Add(box);
            }
            table.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
            var page = new TabPage(title);
            page.Controls.Add(table);
            this.tabControl1.TabPages.Add(page);
        }
    }
}
