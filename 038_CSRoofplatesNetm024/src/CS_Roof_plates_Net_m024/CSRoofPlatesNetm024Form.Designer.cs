namespace CS_Roof_plates_Net_m024
{
    using System.Windows.Forms;
    using Tekla.Structures.Dialog;
    using Tekla.Structures.Dialog.UIControls;

    partial class CSRoofPlatesNetm024Form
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
            this.AddPage("Edges", "angleEdge11:Double", "angleEdge12:Double", "angleEdge13:Double", "angleEdge14:Double",
                "angleEdge21:Double", "angleEdge22:Double", "angleEdge23:Double", "angleEdge24:Double", "typeOfAngles:Integer",
                "minimalAngle:Double", "maximalAngle:Double", "offsetE1:Distance", "offsetE2:Distance", "offsetE3:Distance",
                "offsetE4:Distance", "level1MaxH:Distance", "aboveDistance:Distance", "typeOfAboveDist:Integer");
            this.AddPage("Apex", "ApexType:Integer", "ApexX:Distance", "ApexY:Distance", "AngleEdge12Ap:Double",
                "AngleEdge14Ap:Double", "Level1MaxHAp:Distance", "aboveDistanceAp:Distance", "typeOfAboveDistAp:Integer");
            this.AddPage("Hang over", "hangOverType:Integer", "hangOverA:Distance", "hangOverB:Distance", "hangOverC:Distance",
                "hangOverD:Distance", "hangOverType1a:Integer", "hangOverType2b:Integer", "hangOverType3c:Integer",
                "hangOverType4d:Integer", "fitPlates:Integer", "joinPlates:Integer", "typeOfCreate:Integer");
            this.AddPage("Plates", "plProfile:String", "plMaterial:String", "plName:String", "plClass:String", "plComment:String",
                "plPrefix1:String", "plStartNumber1:Integer", "plPrefix2:String", "plStartNumber2:Integer", "plDepth:Integer",
                "plDepthValue:Distance");
            this.AddPage("UDA", "udaName1:String", "udaType1:Integer", "udaValue1:String", "udaName2:String", "udaType2:Integer",
                "udaValue2:String", "udaName3:String", "udaType3:Integer", "udaValue3:String", "udaName4:String",
                "udaType4:Integer", "udaValue4:String", "udaName5:String", "udaType5:Integer", "udaValue5:String",
                "udaArea:String", "udaAreaWrite:Integer");
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.okApplyModifyGetOnOffCancel1);
            this.ClientSize = new System.Drawing.Size(520, 640);
            this.Name = "CSRoofPlatesNetm024Form";
            this.Text = "CS_Roof_plates_Net_m024";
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
