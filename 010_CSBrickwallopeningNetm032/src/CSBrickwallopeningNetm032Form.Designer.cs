namespace CS_Brick_wall_opening_Net_m032
{
    using System.Windows.Forms;
    using Tekla.Structures.Dialog;
    using Tekla.Structures.Dialog.UIControls;

    partial class CSBrickwallopeningNetm032Form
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
            this.AddPage("Opening", "offsetX1:Distance", "offsetX2:Distance", "offsetY1:Distance", "offsetY2:Distance",
                "distance:Distance", "horizontalType:Integer", "horizontalPoint:Integer", "openingWidth:Distance",
                "verticalType:Integer", "verticalPoint:Integer", "openingHeight:Distance", "bottomOffset:Distance",
                "topOffset:Distance", "maxExists:Distance");
            this.AddPage("Lintel", "lowerFloorHeightType:Integer", "existhigh1:Distance", "existhigh2:Distance",
                "extend1:Distance", "extend2:Distance", "extendOnPlan:Distance", "min1:Distance", "lintelProfile:String",
                "lintelExtend1:Distance", "lintelExtend2:Distance", "wallheight:Distance", "wallRotation:Integer",
                "positionHigh:Distance", "wallForPlank:Integer", "reverseWall:Integer", "material:String", "name:String",
                "rGB_class:String", "prefixPosNum:String", "startPosNum:Integer", "prefixAsbNum:String",
                "startAsbNum:Integer", "mark:String", "position:String", "selected:Integer");
            this.AddPage("Edge members", "topLeftBeam:Integer", "topRightBeam:Integer", "bottomLeftBeam:Integer",
                "bottomRightBeam:Integer", "profile:String", "rotation:Integer", "sideMaterial:String", "sideName:String",
                "sideClass:String", "sidePrefixPosNum:String", "sideStartPosNum:Integer", "sidePrefixAsbNum:String",
                "sideStartAsbNum:Integer", "sideAssemblyMode:Integer");
            this.AddPage("Weld", "weldSizeAbove:Distance", "weldSizeBelow:Distance", "weldTypeAbove:Integer",
                "weldTypeBelow:Integer", "weldAngleAbove:Double", "weldAngleBelow:Double", "weldContourAbove:Integer",
                "weldContourBelow:Integer", "weldFinishAbove:Integer", "weldFinishBelow:Integer", "weldLengthAbove:Distance",
                "weldLengthBelow:Distance", "weldPitchAbove:Distance", "weldPitchBelow:Distance", "weldAround:Integer",
                "weldShopWeld:Integer", "weldRootFaceAbove:Distance", "weldIndependent:Integer", "weldText:String",
                "dim:Distance", "root:Distance", "createWeld:Integer");
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.okApplyModifyGetOnOffCancel1);
            this.ClientSize = new System.Drawing.Size(520, 640);
            this.Name = "CSBrickwallopeningNetm032Form";
            this.Text = "CS_Brick_wall_opening_Net_m032";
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
