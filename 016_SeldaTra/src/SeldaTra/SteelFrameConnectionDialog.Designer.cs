namespace SeldaTra
{
    partial class SteelFrameConnectionDialog
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager c0_SteelFrameConnectionDialog = new System.ComponentModel.ComponentResourceManager(typeof(SteelFrameConnectionDialog));
            this.m_TableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.m_OkApplyModifyGetOnOffCancelCmpnt = new Tekla.Structures.Dialog.UIControls.OkApplyModifyGetOnOffCancel();
            this.m_TabMain = new System.Windows.Forms.TabControl();
            this.m_TabMainUserInputs = new System.Windows.Forms.TabPage();
            this.m_chk4502 = new System.Windows.Forms.CheckBox();
            this.m_c051 = new System.Windows.Forms.ComboBox();
            this.m_lbl4502 = new System.Windows.Forms.Label();
            this.m_chk4501 = new System.Windows.Forms.CheckBox();
            this.m_c050 = new System.Windows.Forms.ComboBox();
            this.m_lbl4501 = new System.Windows.Forms.Label();
            this.m_chk3701 = new System.Windows.Forms.CheckBox();
            this.m_c049 = new System.Windows.Forms.ComboBox();
            this.m_lbl3701 = new System.Windows.Forms.Label();
            this.m_lblSelection = new System.Windows.Forms.Label();
            this.m_chkTwoSided = new System.Windows.Forms.CheckBox();
            this.cmbProfileMain = new Tekla.Structures.Dialog.UIControls.ImageListComboBox();
            this.c0_BoltImages = new System.Windows.Forms.ImageList(this.components);
            this.m_chk3708 = new System.Windows.Forms.CheckBox();
            this.m_chk3707 = new System.Windows.Forms.CheckBox();
            this.m_chk3706 = new System.Windows.Forms.CheckBox();
            this.m_chk3705 = new System.Windows.Forms.CheckBox();
            this.m_chk3704 = new System.Windows.Forms.CheckBox();
            this.m_chk3702 = new System.Windows.Forms.CheckBox();
            this.m_clrBoltSize = new System.Windows.Forms.ComboBox();
            this.m_c048 = new System.Windows.Forms.ComboBox();
            this.m_c04134 = new System.Windows.Forms.ComboBox();
            this.m_lblBoltType = new System.Windows.Forms.Label();
            this.m_lblApplicationName = new System.Windows.Forms.Label();
            this.m_lblSlipCritical = new System.Windows.Forms.Label();
            this.m_lblMachineBoltSizes = new System.Windows.Forms.Label();
            this.m_lblPlateSizes = new System.Windows.Forms.Label();
            this.m_lblPlateSizeSelection = new System.Windows.Forms.Label();
            this.m_lblPlateColumnSpacing = new System.Windows.Forms.Label();
            this.m_txt3051 = new System.Windows.Forms.TextBox();
            this.m_txt3050 = new System.Windows.Forms.TextBox();
            this.m_p009 = new System.Windows.Forms.TextBox();
            this.m_TabMainSelfDefinedComponent = new System.Windows.Forms.TabPage();
            this.m_chk5004 = new System.Windows.Forms.CheckBox();
            this.m_chk5003 = new System.Windows.Forms.CheckBox();
            this.m_chk5002 = new System.Windows.Forms.CheckBox();
            this.m_chk5001 = new System.Windows.Forms.CheckBox();
            this.m_chk5000 = new System.Windows.Forms.CheckBox();
            this.m_lbl5004 = new System.Windows.Forms.Label();
            this.m_lbl5003 = new System.Windows.Forms.Label();
            this.m_lbl5002 = new System.Windows.Forms.Label();
            this.m_lbl5001 = new System.Windows.Forms.Label();
            this.m_lbl5000 = new System.Windows.Forms.Label();
            this.m_txt5004 = new System.Windows.Forms.TextBox();
            this.m_txt5003 = new System.Windows.Forms.TextBox();
            this.m_txt5002 = new System.Windows.Forms.TextBox();
            this.m_txt5001 = new System.Windows.Forms.TextBox();
            this.m_txt5000 = new System.Windows.Forms.TextBox();
            this.m_TabMainAboutApplication = new System.Windows.Forms.TabPage();
            this.m_lblAppVersionNameMainText = new System.Windows.Forms.Label();
            this.m_lblAppVersionNumberMainText = new System.Windows.Forms.Label();
            this.m_lblAppVersionLabelMainText = new System.Windows.Forms.Label();
            this.m_ptbxLogo = new System.Windows.Forms.PictureBox();
            this.m_SaveLoad = new Tekla.Structures.Dialog.UIControls.SaveLoad();
            this.m_HelpProvider = new System.Windows.Forms.HelpProvider();
            this.label8 = new System.Windows.Forms.Label();
            this.m_TableLayoutPanel.SuspendLayout();
            this.m_TabMain.SuspendLayout();
            this.m_TabMainUserInputs.SuspendLayout();
            this.m_TabMainSelfDefinedComponent.SuspendLayout();
            this.m_TabMainAboutApplication.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_ptbxLogo)).BeginInit();
            this.SuspendLayout();
            // m_TableLayoutPanel
            structuresExtender.SetAttributeName(this.m_TableLayoutPanel, null);
            structuresExtender.SetAttributeTypeName(this.m_TableLayoutPanel, null);
            this.m_TableLayoutPanel.ColumnCount = 1;
            this.m_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            structuresExtender.SetBindPropertyName(this.m_TableLayoutPanel, null);
            this.m_TableLayoutPanel.Controls.Add(this.m_OkApplyModifyGetOnOffCancelCmpnt, 0, 2);
            this.m_TableLayoutPanel.Controls.Add(this.m_TabMain, 0, 1);
            this.m_TableLayoutPanel.Controls.Add(this.m_SaveLoad, 0, 0);
            this.m_TableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.m_TableLayoutPanel.Name = "m_TableLayoutPanel";
            this.m_TableLayoutPanel.RowCount = 3;
            this.m_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_TableLayoutPanel.Size = new System.Drawing.Size(534, 436);
            this.m_TableLayoutPanel.TabIndex = 1;
            // m_OkApplyModifyGetOnOffCancelCmpnt
            structuresExtender.SetAttributeName(this.m_OkApplyModifyGetOnOffCancelCmpnt, null);
            structuresExtender.SetAttributeTypeName(this.m_OkApplyModifyGetOnOffCancelCmpnt, null);
            structuresExtender.SetBindPropertyName(this.m_OkApplyModifyGetOnOffCancelCmpnt, null);
            this.m_OkApplyModifyGetOnOffCancelCmpnt.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_OkApplyModifyGetOnOffCancelCmpnt.Location = new System.Drawing.Point(3, 404);
            this.m_OkApplyModifyGetOnOffCancelCmpnt.Name = "m_OkApplyModifyGetOnOffCancelCmpnt";
            this.m_OkApplyModifyGetOnOffCancelCmpnt.Size = new System.Drawing.Size(528, 29);
            this.m_OkApplyModifyGetOnOffCancelCmpnt.TabIndex = 3;
            this.m_OkApplyModifyGetOnOffCancelCmpnt.OkClicked += new System.EventHandler(this.OkButton_Click);
            this.m_OkApplyModifyGetOnOffCancelCmpnt.ApplyClicked += new System.EventHandler(this.ApplyButton_Click);
            this.m_OkApplyModifyGetOnOffCancelCmpnt.ModifyClicked += new System.EventHandler(this.ModifyButton_Click);
            this.m_OkApplyModifyGetOnOffCancelCmpnt.GetClicked += new System.EventHandler(this.GetButton_Click);
            this.m_OkApplyModifyGetOnOffCancelCmpnt.OnOffClicked += new System.EventHandler(this.OnOffButton_Click);
            this.m_OkApplyModifyGetOnOffCancelCmpnt.CancelClicked += new System.EventHandler(this.CancelButton_Click);
            // m_TabMain
            structuresExtender.SetAttributeName(this.m_TabMain, null);
            structuresExtender.SetAttributeTypeName(this.m_TabMain, null);
            structuresExtender.SetBindPropertyName(this.m_TabMain, null);
            this.m_TabMain.Controls.Add(this.m_TabMainUserInputs);
            this.m_TabMain.Controls.Add(this.m_TabMainSelfDefinedComponent);
            this.m_TabMain.Controls.Add(this.m_TabMainAboutApplication);
            this.m_TabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TabMain.Location = new System.Drawing.Point(3, 52);
            this.m_TabMain.Name = "m_TabMain";
            this.m_TabMain.SelectedIndex = 0;
            this.m_TabMain.Size = new System.Drawing.Size(528, 346);
            this.m_TabMain.TabIndex = 2;
            // m_TabMainUserInputs
            structuresExtender.SetAttributeName(this.m_TabMainUserInputs, null);
            structuresExtender.SetAttributeTypeName(this.m_TabMainUserInputs, null);
            structuresExtender.SetBindPropertyName(this.m_TabMainUserInputs, null);
            this.m_TabMainUserInputs.Controls.Add(this.label8);
            this.m_TabMainUserInputs.Controls.Add(this.m_chk4502);
            this.m_TabMainUserInputs.Controls.Add(this.m_c051);
            this.m_TabMainUserInputs.Controls.Add(this.m_lbl4502);
            this.m_TabMainUserInputs.Controls.Add(this.m_chk4501);
            this.m_TabMainUserInputs.Controls.Add(this.m_c050);
            this.m_TabMainUserInputs.Controls.Add(this.m_lbl4501);
            this.m_TabMainUserInputs.Controls.Add(this.m_chk3701);
            this.m_TabMainUserInputs.Controls.Add(this.m_c049);
            this.m_TabMainUserInputs.Controls.Add(this.m_lbl3701);
            this.m_TabMainUserInputs.Controls.Add(this.m_lblSelection);
            this.m_TabMainUserInputs.Controls.Add(this.m_chkTwoSided);
            this.m_TabMainUserInputs.Controls.Add(this.cmbProfileMain);
            this.m_TabMainUserInputs.Controls.Add(this.m_chk3708);
            this.m_TabMainUserInputs.Controls.Add(this.m_chk3707);
            this.m_TabMainUserInputs.Controls.Add(this.m_chk3706);
            this.m_TabMainUserInputs.Controls.Add(this.m_chk3705);
            this.m_TabMainUserInputs.Controls.Add(this.m_chk3704);
            this.m_TabMainUserInputs.Controls.Add(this.m_chk3702);
            this.m_TabMainUserInputs.Controls.Add(this.m_clrBoltSize);
            this.m_TabMainUserInputs.Controls.Add(this.m_c048);
            this.m_TabMainUserInputs.Controls.Add(this.m_c04134);
            this.m_TabMainUserInputs.Controls.Add(this.m_lblBoltType);
            this.m_TabMainUserInputs.Controls.Add(this.m_lblApplicationName);
            this.m_TabMainUserInputs.Controls.Add(this.m_lblSlipCritical);
            this.m_TabMainUserInputs.Controls.Add(this.m_lblMachineBoltSizes);
            this.m_TabMainUserInputs.Controls.Add(this.m_lblPlateSizes);
            this.m_TabMainUserInputs.Controls.Add(this.m_lblPlateSizeSelection);
            this.m_TabMainUserInputs.Controls.Add(this.m_lblPlateColumnSpacing);
            this.m_TabMainUserInputs.Controls.Add(this.m_txt3051);
            this.m_TabMainUserInputs.Controls.Add(this.m_txt3050);
            this.m_TabMainUserInputs.Controls.Add(this.m_p009);
            this.m_TabMainUserInputs.Location = new System.Drawing.Point(4, 22);
            this.m_TabMainUserInputs.Name = "m_TabMainUserInputs";
            this.m_TabMainUserInputs.Padding = new System.Windows.Forms.Padding(3);
            this.m_TabMainUserInputs.Size = new System.Drawing.Size(520, 320);
            this.m_TabMainUserInputs.TabIndex = 1;
            this.m_TabMainUserInputs.Text = "User Inputs";
            this.m_TabMainUserInputs.UseVisualStyleBackColor = true;
            // m_chk4502
            structuresExtender.SetAttributeName(this.m_chk4502, "btn_Selection");
            structuresExtender.SetAttributeTypeName(this.m_chk4502, null);
            this.m_chk4502.AutoSize = true;
            structuresExtender.SetBindPropertyName(this.m_chk4502, null);
            this.m_chk4502.Checked = true;
            this.m_chk4502.CheckState = System.Windows.Forms.CheckState.Checked;
            structuresExtender.SetIsFilter(this.m_chk4502, true);
            this.m_chk4502.Location = new System.Drawing.Point(228, 193);
            this.m_chk4502.Name = "m_chk4502";
            this.m_chk4502.Size = new System.Drawing.Size(15, 14);
            this.m_chk4502.TabIndex = 30;
            this.m_chk4502.UseVisualStyleBackColor = true;
            // m_c051
            structuresExtender.SetAttributeName(this.m_c051, "btn_Selection");
            structuresExtender.SetAttributeTypeName(this.m_c051, "Tekla.Structures.String");
            structuresExtender.SetBindPropertyName(this.m_c051, "COMBOBOX_TEXT");
            this.m_c051.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_c051.FormattingEnabled = true;
            this.m_c051.Items.AddRange(new object[] {
            "True",
            "False"});
            this.m_c051.Location = new System.Drawing.Point(249, 190);
            this.m_c051.Name = "m_c051";
            this.m_c051.Size = new System.Drawing.Size(121, 21);
            this.m_c051.TabIndex = 29;
            // m_lbl4502
            structuresExtender.SetAttributeName(this.m_lbl4502, null);
            structuresExtender.SetAttributeTypeName(this.m_lbl4502, null);
            this.m_lbl4502.AutoSize = true;
            structuresExtender.SetBindPropertyName(this.m_lbl4502, null);
            this.m_lbl4502.Location = new System.Drawing.Point(25, 193);
            this.m_lbl4502.Name = "m_lbl4502";
            this.m_lbl4502.Size = new System.Drawing.Size(87, 13);
            this.m_lbl4502.TabIndex = 28;
            this.m_lbl4502.Text = "Selection System";
            // m_chk4501
            structuresExtender.SetAttributeName(this.m_chk4501, "chk_SlipCritical");
            structuresExtender.SetAttributeTypeName(this.m_chk4501, null);
            this.m_chk4501.AutoSize = true;
            structuresExtender.SetBindPropertyName(this.m_chk4501, null);
            this.m_chk4501.Checked = true;
            this.m_chk4501.CheckState = System.Windows.Forms.CheckState.Checked;
            structuresExtender.SetIsFilter(this.m_chk4501, true);
            this.m_chk4501.Location = new System.Drawing.Point(228, 166);
            this.m_chk4501.Name = "m_chk4501";
            this.m_chk4501.Size = new System.Drawing.Size(15, 14);
            this.m_chk4501.TabIndex = 27;
            this.m_chk4501.UseVisualStyleBackColor = true;
            // m_c050
            structuresExtender.SetAttributeName(this.m_c050, "chk_SlipCritical");
            structuresExtender.SetAttributeTypeName(this.m_c050, "Tekla.Structures.String");
            structuresExtender.SetBindPropertyName(this.m_c050, "COMBOBOX_TEXT");
            this.m_c050.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_c050.FormattingEnabled = true;
            this.m_c050.Items.AddRange(new object[] {
            "True",
            "False"});
            this.m_c050.Location = new System.Drawing.Point(249, 163);
            this.m_c050.Name = "m_c050";
            this.m_c050.Size = new System.Drawing.Size(121, 21);
            this.m_c050.TabIndex = 26;
            // m_lbl4501
            structuresExtender.SetAttributeName(this.m_lbl4501, null);
            structuresExtender.SetAttributeTypeName(this.m_lbl4501, null);
            this.m_lbl4501.AutoSize = true;
            structuresExtender.SetBindPropertyName(this.m_lbl4501, null);
            this.m_lbl4501.Location = new System.Drawing.Point(25, 166);
            this.m_lbl4501.Name = "m_lbl4501";
            this.m_lbl4501.Size = new System.Drawing.Size(83, 13);
            this.m_lbl4501.TabIndex = 25;
            this.m_lbl4501.Text = "Slip Critical Joint";
            // m_chk3701
            structuresExtender.SetAttributeName(this.m_chk3701, "btn_Orientation");
            structuresExtender.SetAttributeTypeName(this.m_chk3701, null);
            this.m_chk3701.AutoSize = true;
            structuresExtender.SetBindPropertyName(this.m_chk3701, null);
            this.m_chk3701.Checked = true;
            this.m_chk3701.CheckState = System.Windows.Forms.CheckState.Checked;
            structuresExtender.SetIsFilter(this.m_chk3701, true);
            this.m_chk3701.Location = new System.Drawing.Point(228, 139);
            this.m_chk3701.Name = "m_chk3701";
            this.m_chk3701.Size = new System.Drawing.Size(15, 14);
            this.m_chk3701.TabIndex = 24;
            this.m_chk3701.UseVisualStyleBackColor = true;
            // m_c049
            structuresExtender.SetAttributeName(this.m_c049, "btn_Orientation");
            structuresExtender.SetAttributeTypeName(this.m_c049, "Tekla.Structures.String");
            structuresExtender.SetBindPropertyName(this.m_c049, "COMBOBOX_TEXT");
            this.m_c049.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_c049.FormattingEnabled = true;
            this.m_c049.Items.AddRange(new object[] {
            "True",
            "False"});
            this.m_c049.Location = new System.Drawing.Point(249, 136);
            this.m_c049.Name = "m_c049";
            this.m_c049.Size = new System.Drawing.Size(121, 21);
            this.m_c049.TabIndex = 23;
            // m_lbl3701
            structuresExtender.SetAttributeName(this.m_lbl3701, null);
            structuresExtender.SetAttributeTypeName(this.m_lbl3701, null);
            this.m_lbl3701.AutoSize = true;
            structuresExtender.SetBindPropertyName(this.m_lbl3701, null);
            this.m_lbl3701.Location = new System.Drawing.Point(25, 139);
            this.m_lbl3701.Name = "m_lbl3701";
            this.m_lbl3701.Size = new System.Drawing.Size(83, 13);
            this.m_lbl3701.TabIndex = 22;
            this.m_lbl3701.Text = "Alternate Bolt?";
            // m_lblSelection
            structuresExtender.SetAttributeName(this.m_lblSelection, null);
            structuresExtender.SetAttributeTypeName(this.m_lblSelection, null);
            this.m_lblSelection.AutoSize = true;
            structuresExtender.SetBindPropertyName(this.m_lblSelection, null);
            this.m_lblSelection.Location = new System.Drawing.Point(8, 287);
            this.m_lblSelection.Name = "m_lblSelection";
            this.m_lblSelection.Size = new System.Drawing.Size(11, 13);
            this.m_lblSelection.TabIndex = 21;
            this.m_lblSelection.Text = "?";
            // m_chkTwoSided
            structuresExtender.SetAttributeName(this.m_chkTwoSided, "chk_TwoSided");
            structuresExtender.SetAttributeTypeName(this.m_chkTwoSided, null);
            this.m_chkTwoSided.AutoSize = true;
            structuresExtender.SetBindPropertyName(this.m_chkTwoSided, null);
            this.m_chkTwoSided.Checked = true;
            this.m_chkTwoSided.CheckState = System.Windows.Forms.CheckState.Checked;
            structuresExtender.SetIsFilter(this.m_chkTwoSided, true);
            this.m_chkTwoSided.Location = new System.Drawing.Point(396, 33);
            this.m_chkTwoSided.Name = "m_chkTwoSided";
            this.m_chkTwoSided.Size = new System.Drawing.Size(15, 14);
            this.m_chkTwoSided.TabIndex = 20;
            this.m_chkTwoSided.UseVisualStyleBackColor = true;
            // cmbProfileMain
            structuresExtender.SetAttributeName(this.cmbProfileMain, "chk_TwoSided");
            structuresExtender.SetAttributeTypeName(this.cmbProfileMain, "Tekla.Structures.String");
            this.cmbProfileMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cmbProfileMain.BackColor = System.Drawing.Color.Transparent;
            this.cmbProfileMain.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            structuresExtender.SetBindPropertyName(this.cmbProfileMain, "COMBOBOX_TEXT");
            this.cmbProfileMain.DefaultValue = "";
            this.cmbProfileMain.HoverColor = System.Drawing.Color.DodgerBlue;
            this.cmbProfileMain.ImageList = this.c0_BoltImages;
            this.cmbProfileMain.Location = new System.Drawing.Point(417, 30);
            this.cmbProfileMain.MaximumSize = new System.Drawing.Size(5000, 5000);
            this.cmbProfileMain.MinimumSize = new System.Drawing.Size(82, 55);
            this.cmbProfileMain.Name = "cmbProfileMain";
            this.cmbProfileMain.SelectedIndex = 0;
            this.cmbProfileMain.SelectedItem = ((object)(c0_SteelFrameConnectionDialog.GetObject("cmbProfileMain.SelectedItem")));
            this.cmbProfileMain.Size = new System.Drawing.Size(82, 55);
            this.cmbProfileMain.TabIndex = 19;
            this.cmbProfileMain.ToolTipText = "";
            // c0_BoltImages
            this.c0_BoltImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(c0_SteelFrameConnectionDialog.GetObject("c0_BoltImages.ImageStream")));
            this.c0_BoltImages.TransparentColor = System.Drawing.Color.Transparent;
            this.c0_BoltImages.Images.SetKeyName(0, "ConnectionStandard.png");
            this.c0_BoltImages.Images.SetKeyName(1, "ConnectionNonStandard.png");
            // m_chk3708
            structuresExtender.SetAttributeName(this.m_chk3708, "model_Name");
            structuresExtender.SetAttributeTypeName(this.m_chk3708, null);
            this.m_chk3708.AutoSize = true;
            structuresExtender.SetBindPropertyName(this.m_chk3708, null);
            this.m_chk3708.Checked = true;
            this.m_chk3708.CheckState = System.Windows.Forms.CheckState.Checked;
            structuresExtender.SetIsFilter(this.m_chk3708, true);
            this.m_chk3708.Location = new System.Drawing.Point(228, 247);
            this.m_chk3708.Name = "m_chk3708";
            this.m_chk3708.Size = new System.Drawing.Size(15, 14);
            this.m_chk3708.TabIndex = 18;
            this.m_chk3708.UseVisualStyleBackColor = true;
            // m_chk3707
            structuresExtender.SetAttributeName(this.m_chk3707, "plate_PreferredHeight");
            structuresExtender.SetAttributeTypeName(this.m_chk3707, null);
            this.m_chk3707.AutoSize = true;
            structuresExtender.SetBindPropertyName(this.m_chk3707, null);
            this.m_chk3707.Checked = true;
            this.m_chk3707.CheckState = System.Windows.Forms.CheckState.Checked;
            structuresExtender.SetIsFilter(this.m_chk3707, true);
            this.m_chk3707.Location = new System.Drawing.Point(228, 220);
            this.m_chk3707.Name = "m_chk3707";
            this.m_chk3707.Size = new System.Drawing.Size(15, 14);
            this.m_chk3707.TabIndex = 17;
            this.m_chk3707.UseVisualStyleBackColor = true;
            // m_chk3706
            structuresExtender.SetAttributeName(this.m_chk3706, "plate_PreferredWidth");
            structuresExtender.SetAttributeTypeName(this.m_chk3706, null);
            this.m_chk3706.AutoSize = true;
            structuresExtender.SetBindPropertyName(this.m_chk3706, null);
            this.m_chk3706.Checked = true;
            this.m_chk3706.CheckState = System.Windows.Forms.CheckState.Checked;
            structuresExtender.SetIsFilter(this.m_chk3706, true);
            this.m_chk3706.Location = new System.Drawing.Point(228, 112);
            this.m_chk3706.Name = "m_chk3706";
            this.m_chk3706.Size = new System.Drawing.Size(15, 14);
            this.m_chk3706.TabIndex = 16;
            this.m_chk3706.UseVisualStyleBackColor = true;
            // m_chk3705
            structuresExtender.SetAttributeName(this.m_chk3705, "plate_PreferredColumnSpacing");
            structuresExtender.SetAttributeTypeName(this.m_chk3705, null);
            this.m_chk3705.AutoSize = true;
            structuresExtender.SetBindPropertyName(this.m_chk3705, null);
            this.m_chk3705.Checked = true;
            this.m_chk3705.CheckState = System.Windows.Forms.CheckState.Checked;
            structuresExtender.SetIsFilter(this.m_chk3705, true);
            this.m_chk3705.Location = new System.Drawing.Point(228, 86);
            this.m_chk3705.Name = "m_chk3705";
            this.m_chk3705.Size = new System.Drawing.Size(15, 14);
            this.m_chk3705.TabIndex = 15;
            this.m_chk3705.UseVisualStyleBackColor = true;
            // m_chk3704
            structuresExtender.SetAttributeName(this.m_chk3704, "btn_PlateFindSize");
            structuresExtender.SetAttributeTypeName(this.m_chk3704, null);
            this.m_chk3704.AutoSize = true;
            structuresExtender.SetBindPropertyName(this.m_chk3704, null);
            this.m_chk3704.Checked = true;
            this.m_chk3704.CheckState = System.Windows.Forms.CheckState.Checked;
            structuresExtender.SetIsFilter(this.m_chk3704, true);
            this.m_chk3704.Location = new System.Drawing.Point(228, 60);
            this.m_chk3704.Name = "m_chk3704";
            this.m_chk3704.Size = new System.Drawing.Size(15, 14);
            this.m_chk3704.TabIndex = 14;
            this.m_chk3704.UseVisualStyleBackColor = true;
            // m_chk3702
            structuresExtender.SetAttributeName(this.m_chk3702, "btn_MachineBoltSized");
            structuresExtender.SetAttributeTypeName(this.m_chk3702, null);
            this.m_chk3702.AutoSize = true;
            structuresExtender.SetBindPropertyName(this.m_chk3702, null);
            this.m_chk3702.Checked = true;
            this.m_chk3702.CheckState = System.Windows.Forms.CheckState.Checked;
            structuresExtender.SetIsFilter(this.m_chk3702, true);
            this.m_chk3702.Location = new System.Drawing.Point(228, 33);
            this.m_chk3702.Name = "m_chk3702";
            this.m_chk3702.Size = new System.Drawing.Size(15, 14);
            this.m_chk3702.TabIndex = 13;
            this.m_chk3702.UseVisualStyleBackColor = true;
            // m_clrBoltSize
            structuresExtender.SetAttributeName(this.m_clrBoltSize, "plate_PreferredWidth");
            structuresExtender.SetAttributeTypeName(this.m_clrBoltSize, "Tekla.Structures.String");
            structuresExtender.SetBindPropertyName(this.m_clrBoltSize, "COMBOBOX_TEXT");
            this.m_clrBoltSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_clrBoltSize.FormattingEnabled = true;
            this.m_clrBoltSize.Items.AddRange(new object[] {
            "True",
            "False"});
            this.m_clrBoltSize.Location = new System.Drawing.Point(249, 109);
            this.m_clrBoltSize.Name = "m_clrBoltSize";
            this.m_clrBoltSize.Size = new System.Drawing.Size(121, 21);
            this.m_clrBoltSize.TabIndex = 12;
            // m_c048
            structuresExtender.SetAttributeName(this.m_c048, "plate_PreferredHeight");
            structuresExtender.SetAttributeTypeName(this.m_c048, "Tekla.Structures.String");
            structuresExtender.SetBindPropertyName(this.m_c048, "COMBOBOX_TEXT");
            this.m_c048.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_c048.FormattingEnabled = true;
            this.m_c048.Items.AddRange(new object[] {
            "True",
            "False"});
            this.m_c048.Location = new System.Drawing.Point(249, 217);
            this.m_c048.Name = "m_c048";
            this.m_c048.Size = new System.Drawing.Size(121, 21);
            this.m_c048.TabIndex = 11;
            // m_c04134
            structuresExtender.SetAttributeName(this.m_c04134, "btn_MachineBoltSized");
            structuresExtender.SetAttributeTypeName(this.m_c04134, "Tekla.Structures.String");
            structuresExtender.SetBindPropertyName(this.m_c04134, "COMBOBOX_TEXT");
            this.m_c04134.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_c04134.FormattingEnabled = true;
            this.m_c04134.Items.AddRange(new object[] {
            "Default",
            "Assemble",
            "Part"});
            this.m_c04134.Location = new System.Drawing.Point(249, 30);
            this.m_c04134.Name = "m_c04134";
            this.m_c04134.Size = new System.Drawing.Size(121, 21);
            this.m_c04134.TabIndex = 10;
            this.m_c04134.SelectedIndexChanged += new System.EventHandler(this.m_cBoltRotation_SelectedIndexChanged);
            // m_lblBoltType
            structuresExtender.SetAttributeName(this.m_lblBoltType, null);
            structuresExtender.SetAttributeTypeName(this.m_lblBoltType, null);
            this.m_lblBoltType.AutoSize = true;
            structuresExtender.SetBindPropertyName(this.m_lblBoltType, null);
            this.m_lblBoltType.Location = new System.Drawing.Point(25, 247);
            this.m_lblBoltType.Name = "m_lblBoltType";
            this.m_lblBoltType.Size = new System.Drawing.Size(100, 13);
            this.m_lblBoltType.TabIndex = 9;
            this.m_lblBoltType.Text = "Bolt Build Position";
            // m_lblApplicationName
            structuresExtender.SetAttributeName(this.m_lblApplicationName, null);
            structuresExtender.SetAttributeTypeName(this.m_lblApplicationName, null);
            this.m_lblApplicationName.AutoSize = true;
            structuresExtender.SetBindPropertyName(this.m_lblApplicationName, null);
            this.m_lblApplicationName.Location = new System.Drawing.Point(25, 220);
            this.m_lblApplicationName.Name = "m_lblApplicationName";
            this.m_lblApplicationName.Size = new System.Drawing.Size(99, 13);
            this.m_lblApplicationName.TabIndex = 8;
            this.m_lblApplicationName.Text = "Plate Placing Order";
            // m_lblSlipCritical
            structuresExtender.SetAttributeName(this.m_lblSlipCritical, null);
            structuresExtender.SetAttributeTypeName(this.m_lblSlipCritical, null);
            this.m_lblSlipCritical.AutoSize = true;
            structuresExtender.SetBindPropertyName(this.m_lblSlipCritical, null);
            this.m_lblSlipCritical.Location = new System.Drawing.Point(16, 287);
            this.m_lblSlipCritical.Name = "m_lblSlipCritical";
            this.m_lblSlipCritical.Size = new System.Drawing.Size(188, 13);
            this.m_lblSlipCritical.TabIndex = 7;
            this.m_lblSlipCritical.Text = "Bolt Grid Spacing (Vertical Columns):";
            // m_lblMachineBoltSizes
            structuresExtender.SetAttributeName(this.m_lblMachineBoltSizes, null);
            structuresExtender.SetAttributeTypeName(this.m_lblMachineBoltSizes, null);
            this.m_lblMachineBoltSizes.AutoSize = true;
            structuresExtender.SetBindPropertyName(this.m_lblMachineBoltSizes, null);
            this.m_lblMachineBoltSizes.Location = new System.Drawing.Point(25, 112);
            this.m_lblMachineBoltSizes.Name = "m_lblMachineBoltSizes";
            this.m_lblMachineBoltSizes.Size = new System.Drawing.Size(91, 13);
            this.m_lblMachineBoltSizes.TabIndex = 6;
            this.m_lblMachineBoltSizes.Text = "Plate Height Cutoff";
            // m_lblPlateSizes
            structuresExtender.SetAttributeName(this.m_lblPlateSizes, null);
            structuresExtender.SetAttributeTypeName(this.m_lblPlateSizes, null);
            this.m_lblPlateSizes.AutoSize = true;
            structuresExtender.SetBindPropertyName(this.m_lblPlateSizes, null);
            this.m_lblPlateSizes.Location = new System.Drawing.Point(25, 86);
            this.m_lblPlateSizes.Name = "m_lblPlateSizes";
            this.m_lblPlateSizes.Size = new System.Drawing.Size(114, 13);
            this.m_lblPlateSizes.TabIndex = 5;
            this.m_lblPlateSizes.Text = "Plate Width Preferred";
            // m_lblPlateSizeSelection
            structuresExtender.SetAttributeName(this.m_lblPlateSizeSelection, null);
            structuresExtender.SetAttributeTypeName(this.m_lblPlateSizeSelection, null);
            this.m_lblPlateSizeSelection.AutoSize = true;
            structuresExtender.SetBindPropertyName(this.m_lblPlateSizeSelection, null);
            this.m_lblPlateSizeSelection.Location = new System.Drawing.Point(25, 60);
            this.m_lblPlateSizeSelection.Name = "m_lblPlateSizeSelection";
            this.m_lblPlateSizeSelection.Size = new System.Drawing.Size(115, 13);
            this.m_lblPlateSizeSelection.TabIndex = 4;
            this.m_lblPlateSizeSelection.Text = "Find Smallest Plate Size";
            // m_lblPlateColumnSpacing
            structuresExtender.SetAttributeName(this.m_lblPlateColumnSpacing, null);
            structuresExtender.SetAttributeTypeName(this.m_lblPlateColumnSpacing, null);
            this.m_lblPlateColumnSpacing.AutoSize = true;
            structuresExtender.SetBindPropertyName(this.m_lblPlateColumnSpacing, null);
            this.m_lblPlateColumnSpacing.Location = new System.Drawing.Point(25, 33);
            this.m_lblPlateColumnSpacing.Name = "m_lblPlateColumnSpacing";
            this.m_lblPlateColumnSpacing.Size = new System.Drawing.Size(95, 13);
            this.m_lblPlateColumnSpacing.TabIndex = 3;
            this.m_lblPlateColumnSpacing.Text = "Machine Bolt Sizes";
            // m_txt3051
            structuresExtender.SetAttributeName(this.m_txt3051, "plate_PreferredColumnSpacing");
            structuresExtender.SetAttributeTypeName(this.m_txt3051, "Tekla.Structures.Double");
            structuresExtender.SetBindPropertyName(this.m_txt3051, "INPUT_VALUE");
            this.m_txt3051.Location = new System.Drawing.Point(249, 83);
            this.m_txt3051.Name = "m_txt3051";
            this.m_txt3051.Size = new System.Drawing.Size(121, 20);
            this.m_txt3051.TabIndex = 2;
            // m_txt3050
            structuresExtender.SetAttributeName(this.m_txt3050, "btn_PlateFindSize");
            structuresExtender.SetAttributeTypeName(this.m_txt3050, "Tekla.Structures.Double");
            structuresExtender.SetBindPropertyName(this.m_txt3050, "INPUT_VALUE");
            this.m_txt3050.Location = new System.Drawing.Point(249, 57);
            this.m_txt3050.Name = "m_txt3050";
            this.m_txt3050.Size = new System.Drawing.Size(121, 20);
            this.m_txt3050.TabIndex = 1;
            // m_p009
            structuresExtender.SetAttributeName(this.m_p009, "model_Name");
            structuresExtender.SetAttributeTypeName(this.m_p009, "Tekla.Structures.Double");
            structuresExtender.SetBindPropertyName(this.m_p009, "INPUT_VALUE");
            this.m_p009.Location = new System.Drawing.Point(249, 244);
            this.m_p009.Name = "m_p009";
            this.m_p009.Size = new System.Drawing.Size(121, 20);
            this.m_p009.TabIndex = 0;
            // m_TabMainSelfDefinedComponent
            structuresExtender.SetAttributeName(this.m_TabMainSelfDefinedComponent, null);
            structuresExtender.SetAttributeTypeName(this.m_TabMainSelfDefinedComponent, null);
            structuresExtender.SetBindPropertyName(this.m_TabMainSelfDefinedComponent, null);
            this.m_TabMainSelfDefinedComponent.Controls.Add(this.m_chk5004);
            this.m_TabMainSelfDefinedComponent.Controls.Add(this.m_chk5003);
            this.m_TabMainSelfDefinedComponent.Controls.Add(this.m_chk5002);
            this.m_TabMainSelfDefinedComponent.Controls.Add(this.m_chk5001);
            this.m_TabMainSelfDefinedComponent.Controls.Add(this.m_chk5000);
            this.m_TabMainSelfDefinedComponent.Controls.Add(this.m_lbl5004);
            this.m_TabMainSelfDefinedComponent.Controls.Add(this.m_lbl5003);
            this.m_TabMainSelfDefinedComponent.Controls.Add(this.m_lbl5002);
            this.m_TabMainSelfDefinedComponent.Controls.Add(this.m_lbl5001);
            this.m_TabMainSelfDefinedComponent.Controls.Add(this.m_lbl5000);
            this.m_TabMainSelfDefinedComponent.Controls.Add(this.m_txt5004);
            this.m_TabMainSelfDefinedComponent.Controls.Add(this.m_txt5003);
            this.m_TabMainSelfDefinedComponent.Controls.Add(this.m_txt5002);
            this.m_TabMainSelfDefinedComponent.Controls.Add(this.m_txt5001);
            this.m_TabMainSelfDefinedComponent.Controls.Add(this.m_txt5000);
            this.m_TabMainSelfDefinedComponent.Location = new System.Drawing.Point(4, 22);
            this.m_TabMainSelfDefinedComponent.Name = "m_TabMainSelfDefinedComponent";
            this.m_TabMainSelfDefinedComponent.Size = new System.Drawing.Size(520, 320);
            this.m_TabMainSelfDefinedComponent.TabIndex = 3;
            this.m_TabMainSelfDefinedComponent.Text = "Profile";
            this.m_TabMainSelfDefinedComponent.UseVisualStyleBackColor = true;
            // m_chk5004
            structuresExtender.SetAttributeName(this.m_chk5004, "SelfDefined_Thickness8");
            structuresExtender.SetAttributeTypeName(this.m_chk5004, null);
            this.m_chk5004.AutoSize = true;
            structuresExtender.SetBindPropertyName(this.m_chk5004, null);
            this.m_chk5004.Checked = true;
            this.m_chk5004.CheckState = System.Windows.Forms.CheckState.Checked;
            structuresExtender.SetIsFilter(this.m_chk5004, true);
            this.m_chk5004.Location = new System.Drawing.Point(200, 141);
            this.m_chk5004.Name = "m_chk5004";
            this.m_chk5004.Size = new System.Drawing.Size(15, 14);
            this.m_chk5004.TabIndex = 14;
            this.m_chk5004.UseVisualStyleBackColor = true;
            // m_chk5003
            structuresExtender.SetAttributeName(this.m_chk5003, "SelfDefined_Thickness7");
            structuresExtender.SetAttributeTypeName(this.m_chk5003, null);
            this.m_chk5003.AutoSize = true;
            structuresExtender.SetBindPropertyName(this.m_chk5003, null);
            this.m_chk5003.Checked = true;
            this.m_chk5003.CheckState = System.Windows.Forms.CheckState.Checked;
            structuresExtender.SetIsFilter(this.m_chk5003, true);
            this.m_chk5003.Location = new System.Drawing.Point(200, 115);
            this.m_chk5003.Name = "m_chk5003";
            this.m_chk5003.Size = new System.Drawing.Size(15, 14);
            this.m_chk5003.TabIndex = 13;
            this.m_chk5003.UseVisualStyleBackColor = true;
            // m_chk5002
            structuresExtender.SetAttributeName(this.m_chk5002, "SelfDefined_Thickness6");
            structuresExtender.SetAttributeTypeName(this.m_chk5002, null);
            this.m_chk5002.AutoSize = true;
            structuresExtender.SetBindPropertyName(this.m_chk5002, null);
            this.m_chk5002.Checked = true;
            this.m_chk5002.CheckState = System.Windows.Forms.CheckState.Checked;
            structuresExtender.SetIsFilter(this.m_chk5002, true);
            this.m_chk5002.Location = new System.Drawing.Point(200, 89);
            this.m_chk5002.Name = "m_chk5002";
            this.m_chk5002.Size = new System.Drawing.Size(15, 14);
            this.m_chk5002.TabIndex = 12;
            this.m_chk5002.UseVisualStyleBackColor = true;
            // m_chk5001
            structuresExtender.SetAttributeName(this.m_chk5001, "SelfDefined_Thickness5");
            structuresExtender.SetAttributeTypeName(this.m_chk5001, null);
            this.m_chk5001.AutoSize = true;
            structuresExtender.SetBindPropertyName(this.m_chk5001, null);
            this.m_chk5001.Checked = true;
            this.m_chk5001.CheckState = System.Windows.Forms.CheckState.Checked;
            structuresExtender.SetIsFilter(this.m_chk5001, true);
            this.m_chk5001.Location = new System.Drawing.Point(200, 63);
            this.m_chk5001.Name = "m_chk5001";
            this.m_chk5001.Size = new System.Drawing.Size(15, 14);
            this.m_chk5001.TabIndex = 11;
            this.m_chk5001.UseVisualStyleBackColor = true;
            // m_chk5000
            structuresExtender.SetAttributeName(this.m_chk5000, "SelfDefined_Depth8");
            structuresExtender.SetAttributeTypeName(this.m_chk5000, null);
            this.m_chk5000.AutoSize = true;
            structuresExtender.SetBindPropertyName(this.m_chk5000, null);
            this.m_chk5000.Checked = true;
            this.m_chk5000.CheckState = System.Windows.Forms.CheckState.Checked;
            structuresExtender.SetIsFilter(this.m_chk5000, true);
            this.m_chk5000.Location = new System.Drawing.Point(200, 37);
            this.m_chk5000.Name = "m_chk5000";
            this.m_chk5000.Size = new System.Drawing.Size(15, 14);
            this.m_chk5000.TabIndex = 10;
            this.m_chk5000.UseVisualStyleBackColor = true;
            // m_lbl5004
            structuresExtender.SetAttributeName(this.m_lbl5004, null);
            structuresExtender.SetAttributeTypeName(this.m_lbl5004, null);
            this.m_lbl5004.AutoSize = true;
            structuresExtender.SetBindPropertyName(this.m_lbl5004, null);
            this.m_lbl5004.Location = new System.Drawing.Point(39, 141);
            this.m_lbl5004.Name = "m_lbl5004";
            this.m_lbl5004.Size = new System.Drawing.Size(136, 13);
            this.m_lbl5004.TabIndex = 9;
            this.m_lbl5004.Text = "Self Defined Web Thickness";
            // m_lbl5003
            structuresExtender.SetAttributeName(this.m_lbl5003, null);
            structuresExtender.SetAttributeTypeName(this.m_lbl5003, null);
            this.m_lbl5003.AutoSize = true;
            structuresExtender.SetBindPropertyName(this.m_lbl5003, null);
            this.m_lbl5003.Location = new System.Drawing.Point(39, 115);
            this.m_lbl5003.Name = "m_lbl5003";
            this.m_lbl5003.Size = new System.Drawing.Size(141, 13);
            this.m_lbl5003.TabIndex = 8;
            this.m_lbl5003.Text = "Self Defined Flange Thickness";
            // m_lbl5002
            structuresExtender.SetAttributeName(this.m_lbl5002, null);
            structuresExtender.SetAttributeTypeName(this.m_lbl5002, null);
            this.m_lbl5002.AutoSize = true;
            structuresExtender.SetBindPropertyName(this.m_lbl5002, null);
            this.m_lbl5002.Location = new System.Drawing.Point(39, 89);
            this.m_lbl5002.Name = "m_lbl5002";
            this.m_lbl5002.Size = new System.Drawing.Size(86, 13);
            this.m_lbl5002.TabIndex = 7;
            this.m_lbl5002.Text = "Self Defined Web";
            // m_lbl5001
            structuresExtender.SetAttributeName(this.m_lbl5001, null);
            structuresExtender.SetAttributeTypeName(this.m_lbl5001, null);
            this.m_lbl5001.AutoSize = true;
            structuresExtender.SetBindPropertyName(this.m_lbl5001, null);
            this.m_lbl5001.Location = new System.Drawing.Point(39, 63);
            this.m_lbl5001.Name = "m_lbl5001";
            this.m_lbl5001.Size = new System.Drawing.Size(88, 13);
            this.m_lbl5001.TabIndex = 6;
            this.m_lbl5001.Text = "Self Defined Flange";
            // m_lbl5000
            structuresExtender.SetAttributeName(this.m_lbl5000, null);
            structuresExtender.SetAttributeTypeName(this.m_lbl5000, null);
            this.m_lbl5000.AutoSize = true;
            structuresExtender.SetBindPropertyName(this.m_lbl5000, null);
            this.m_lbl5000.Location = new System.Drawing.Point(39, 37);
            this.m_lbl5000.Name = "m_lbl5000";
            this.m_lbl5000.Size = new System.Drawing.Size(82, 13);
            this.m_lbl5000.TabIndex = 5;
            this.m_lbl5000.Text = "If Self Defined";
            // m_txt5004
            structuresExtender.SetAttributeName(this.m_txt5004, "SelfDefined_Thickness8");
            structuresExtender.SetAttributeTypeName(this.m_txt5004, "Tekla.Structures.Double");
            structuresExtender.SetBindPropertyName(this.m_txt5004, "INPUT_VALUE");
            this.m_txt5004.Location = new System.Drawing.Point(221, 138);
            this.m_txt5004.Name = "m_txt5004";
            this.m_txt5004.Size = new System.Drawing.Size(100, 20);
            this.m_txt5004.TabIndex = 4;
            // m_txt5003
            structuresExtender.SetAttributeName(this.m_txt5003, "SelfDefined_Thickness7");
            structuresExtender.SetAttributeTypeName(this.m_txt5003, "Tekla.Structures.Double");
            structuresExtender.SetBindPropertyName(this.m_txt5003, "INPUT_VALUE");
            this.m_txt5003.Location = new System.Drawing.Point(221, 112);
            this.m_txt5003.Name = "m_txt5003";
            this.m_txt5003.Size = new System.Drawing.Size(100, 20);
            this.m_txt5003.TabIndex = 3;
            // m_txt5002
            structuresExtender.SetAttributeName(this.m_txt5002, "SelfDefined_Thickness6");
            structuresExtender.SetAttributeTypeName(this.m_txt5002, "Tekla.Structures.Double");
            structuresExtender.SetBindPropertyName(this.m_txt5002, "INPUT_VALUE");
            this.m_txt5002.Location = new System.Drawing.Point(221, 86);
            this.m_txt5002.Name = "m_txt5002";
            this.m_txt5002.Size = new System.Drawing.Size(100, 20);
            this.m_txt5002.TabIndex = 2;
            // m_txt5001
            structuresExtender.SetAttributeName(this.m_txt5001, "SelfDefined_Thickness5");
            structuresExtender.SetAttributeTypeName(this.m_txt5001, "Tekla.Structures.Double");
            structuresExtender.SetBindPropertyName(this.m_txt5001, "INPUT_VALUE");
            this.m_txt5001.Location = new System.Drawing.Point(221, 60);
            this.m_txt5001.Name = "m_txt5001";
            this.m_txt5001.Size = new System.Drawing.Size(100, 20);
            this.m_txt5001.TabIndex = 1;
            // m_txt5000
            structuresExtender.SetAttributeName(this.m_txt5000, "SelfDefined_Depth8");
            structuresExtender.SetAttributeTypeName(this.m_txt5000, "Tekla.Structures.Double");
            structuresExtender.SetBindPropertyName(this.m_txt5000, "INPUT_VALUE");
            this.m_txt5000.Location = new System.Drawing.Point(221, 34);
            this.m_txt5000.Name = "m_txt5000";
            this.m_txt5000.Size = new System.Drawing.Size(100, 20);
            this.m_txt5000.TabIndex = 0;
            // m_TabMainAboutApplication
            structuresExtender.SetAttributeName(this.m_TabMainAboutApplication, null);
            structuresExtender.SetAttributeTypeName(this.m_TabMainAboutApplication, null);
            structuresExtender.SetBindPropertyName(this.m_TabMainAboutApplication, null);
            this.m_TabMainAboutApplication.Controls.Add(this.m_lblAppVersionNameMainText);
            this.m_TabMainAboutApplication.Controls.Add(this.m_lblAppVersionNumberMainText);
            this.m_TabMainAboutApplication.Controls.Add(this.m_lblAppVersionLabelMainText);
            this.m_TabMainAboutApplication.Controls.Add(this.m_ptbxLogo);
            this.m_TabMainAboutApplication.Location = new System.Drawing.Point(4, 22);
            this.m_TabMainAboutApplication.Name = "m_TabMainAboutApplication";
            this.m_TabMainAboutApplication.Padding = new System.Windows.Forms.Padding(3);
            this.m_TabMainAboutApplication.Size = new System.Drawing.Size(520, 320);
            this.m_TabMainAboutApplication.TabIndex = 2;
            this.m_TabMainAboutApplication.Text = "About Application";
            this.m_TabMainAboutApplication.UseVisualStyleBackColor = true;
            // m_lblAppVersionNameMainText
            structuresExtender.SetAttributeName(this.m_lblAppVersionNameMainText, null);
            structuresExtender.SetAttributeTypeName(this.m_lblAppVersionNameMainText, null);
            this.m_lblAppVersionNameMainText.AutoSize = true;
            structuresExtender.SetBindPropertyName(this.m_lblAppVersionNameMainText, null);
            this.m_lblAppVersionNameMainText.Location = new System.Drawing.Point(186, 14);
            this.m_lblAppVersionNameMainText.Name = "m_lblAppVersionNameMainText";
            this.m_lblAppVersionNameMainText.Size = new System.Drawing.Size(0, 13);
            this.m_lblAppVersionNameMainText.TabIndex = 17;
            // m_lblAppVersionNumberMainText
            structuresExtender.SetAttributeName(this.m_lblAppVersionNumberMainText, null);
            structuresExtender.SetAttributeTypeName(this.m_lblAppVersionNumberMainText, null);
            this.m_lblAppVersionNumberMainText.AutoSize = true;
            structuresExtender.SetBindPropertyName(this.m_lblAppVersionNumberMainText, null);
            this.m_lblAppVersionNumberMainText.Location = new System.Drawing.Point(93, 14);
            this.m_lblAppVersionNumberMainText.Name = "m_lblAppVersionNumberMainText";
            this.m_lblAppVersionNumberMainText.Size = new System.Drawing.Size(61, 13);
            this.m_lblAppVersionNumberMainText.TabIndex = 16;
            this.m_lblAppVersionNumberMainText.Text = "Version 1.0";
            // m_lblAppVersionLabelMainText
            structuresExtender.SetAttributeName(this.m_lblAppVersionLabelMainText, null);
            structuresExtender.SetAttributeTypeName(this.m_lblAppVersionLabelMainText, null);
            this.m_lblAppVersionLabelMainText.AutoSize = true;
            structuresExtender.SetBindPropertyName(this.m_lblAppVersionLabelMainText, null);
            this.m_lblAppVersionLabelMainText.Location = new System.Drawing.Point(35, 14);
            this.m_lblAppVersionLabelMainText.Name = "m_lblAppVersionLabelMainText";
            this.m_lblAppVersionLabelMainText.Size = new System.Drawing.Size(52, 13);
            this.m_lblAppVersionLabelMainText.TabIndex = 15;
            this.m_lblAppVersionLabelMainText.Text = "Version: ";
            // m_ptbxLogo
            structuresExtender.SetAttributeName(this.m_ptbxLogo, null);
            structuresExtender.SetAttributeTypeName(this.m_ptbxLogo, null);
            structuresExtender.SetBindPropertyName(this.m_ptbxLogo, null);
            this.m_ptbxLogo.Image = ((System.Drawing.Image)(c0_SteelFrameConnectionDialog.GetObject("m_ptbxLogo.Image")));
            this.m_ptbxLogo.Location = new System.Drawing.Point(15, 30);
            this.m_ptbxLogo.Name = "m_ptbxLogo";
            this.m_ptbxLogo.Size = new System.Drawing.Size(155, 155);
            this.m_ptbxLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.m_ptbxLogo.TabIndex = 14;
            this.m_ptbxLogo.TabStop = false;
            // m_SaveLoad
            structuresExtender.SetAttributeName(this.m_SaveLoad, null);
            structuresExtender.SetAttributeTypeName(this.m_SaveLoad, null);
            this.m_SaveLoad.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            structuresExtender.SetBindPropertyName(this.m_SaveLoad, null);
            this.m_SaveLoad.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_SaveLoad.HelpFileType = Tekla.Structures.Dialog.UIControls.SaveLoad.HelpFileTypeEnum.General;
            this.m_SaveLoad.HelpKeyword = "";
            this.m_SaveLoad.HelpUrl = "";
            this.m_SaveLoad.Location = new System.Drawing.Point(3, 3);
            this.m_SaveLoad.Name = "m_SaveLoad";
            this.m_SaveLoad.SaveAsText = "";
            this.m_SaveLoad.Size = new System.Drawing.Size(528, 43);
            this.m_SaveLoad.TabIndex = 1;
            this.m_SaveLoad.UserDefinedHelpFilePath = null;
            // label8
            structuresExtender.SetAttributeName(this.label8, null);
            structuresExtender.SetAttributeTypeName(this.label8, null);
            this.label8.AutoSize = true;
            structuresExtender.SetBindPropertyName(this.label8, null);
            this.label8.Location = new System.Drawing.Point(373, 112);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(11, 13);
            this.label8.TabIndex = 31;
            this.label8.Text = "?";
            // SteelFrameConnectionDialog
            structuresExtender.SetAttributeName(this, null);
            structuresExtender.SetAttributeTypeName(this, null);
            structuresExtender.SetBindPropertyName(this, null);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(534, 436);
            this.Controls.Add(this.m_TableLayoutPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(c0_SteelFrameConnectionDialog.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximumSize = new System.Drawing.Size(550, 475);
            this.MinimumSize = new System.Drawing.Size(550, 475);
            this.Name = "SteelFrameConnectionDialog";
            this.Text = "Steel Frame Connection (Net) - v096 (114938)";
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Dialog_KeyPress);
            this.m_TableLayoutPanel.ResumeLayout(false);
            this.m_TabMain.ResumeLayout(false);
            this.m_TabMainUserInputs.ResumeLayout(false);
            this.m_TabMainUserInputs.PerformLayout();
            this.m_TabMainSelfDefinedComponent.ResumeLayout(false);
            this.m_TabMainSelfDefinedComponent.PerformLayout();
            this.m_TabMainAboutApplication.ResumeLayout(false);
            this.m_TabMainAboutApplication.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_ptbxLogo)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private pelnovel.PrivoRix localization;
        private System.Windows.Forms.TableLayoutPanel m_TableLayoutPanel;
        private Tekla.Structures.Dialog.UIControls.SaveLoad m_SaveLoad;
        private Tekla.Structures.Dialog.UIControls.OkApplyModifyGetOnOffCancel m_OkApplyModifyGetOnOffCancelCmpnt;
        private System.Windows.Forms.HelpProvider m_HelpProvider;
        private System.Windows.Forms.TabControl m_TabMain;
        private System.Windows.Forms.TabPage m_TabMainUserInputs;
        private System.Windows.Forms.TextBox m_p009;
        private System.Windows.Forms.TabPage m_TabMainAboutApplication;
        private System.Windows.Forms.Label m_lblAppVersionNameMainText;
        private System.Windows.Forms.Label m_lblAppVersionNumberMainText;
        private System.Windows.Forms.Label m_lblAppVersionLabelMainText;
        private System.Windows.Forms.PictureBox m_ptbxLogo;
        private System.Windows.Forms.CheckBox m_chkTwoSided;
        private System.Windows.Forms.CheckBox m_chk3708;
        private System.Windows.Forms.CheckBox m_chk3707;
        private System.Windows.Forms.CheckBox m_chk3706;
        private System.Windows.Forms.CheckBox m_chk3705;
        private System.Windows.Forms.CheckBox m_chk3704;
        private System.Windows.Forms.CheckBox m_chk3702;
        private System.Windows.Forms.ComboBox m_clrBoltSize;
        private System.Windows.Forms.ComboBox m_c048;
        private System.Windows.Forms.ComboBox m_c04134;
        private System.Windows.Forms.Label m_lblBoltType;
        private System.Windows.Forms.Label m_lblApplicationName;
        private System.Windows.Forms.Label m_lblSlipCritical;
        private System.Windows.Forms.Label m_lblMachineBoltSizes;
        private System.Windows.Forms.Label m_lblPlateSizes;
        private System.Windows.Forms.Label m_lblPlateSizeSelection;
        private System.Windows.Forms.Label m_lblPlateColumnSpacing;
        private System.Windows.Forms.TextBox m_txt3051;
        private System.Windows.Forms.TextBox m_txt3050;
        private System.Windows.Forms.TabPage m_TabMainSelfDefinedComponent;
        private System.Windows.Forms.CheckBox m_chk5004;
        private System.Windows.Forms.CheckBox m_chk5003;
        private System.Windows.Forms.CheckBox m_chk5002;
        private System.Windows.Forms.CheckBox m_chk5001;
        private System.Windows.Forms.CheckBox m_chk5000;
        private System.Windows.Forms.Label m_lbl5004;
        private System.Windows.Forms.Label m_lbl5003;
        private System.Windows.Forms.Label m_lbl5002;
        private System.Windows.Forms.Label m_lbl5001;
        private System.Windows.Forms.Label m_lbl5000;
        private System.Windows.Forms.TextBox m_txt5004;
        private System.Windows.Forms.TextBox m_txt5003;
        private System.Windows.Forms.TextBox m_txt5002;
        private System.Windows.Forms.TextBox m_txt5001;
        private System.Windows.Forms.TextBox m_txt5000;
        private System.Windows.Forms.Label m_lblSelection;
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox cmbProfileMain;
        private System.Windows.Forms.ImageList c0_BoltImages;
        private System.Windows.Forms.CheckBox m_chk4502;
        private System.Windows.Forms.ComboBox m_c051;
        private System.Windows.Forms.Label m_lbl4502;
        private System.Windows.Forms.CheckBox m_chk4501;
        private System.Windows.Forms.ComboBox m_c050;
        private System.Windows.Forms.Label m_lbl4501;
        private System.Windows.Forms.CheckBox m_chk3701;
        private System.Windows.Forms.ComboBox m_c049;
        private System.Windows.Forms.Label m_lbl3701;
        private System.Windows.Forms.Label label8;
    }
}
