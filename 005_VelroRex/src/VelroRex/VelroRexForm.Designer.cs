namespace VelroRex
{
    partial class VelroRexForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VelroRexForm));
            this.outerTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.okApplyModifyGetOnOffCancel1 = new Tekla.Structures.Dialog.UIControls.OkApplyModifyGetOnOffCancel();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPage_Bolt_settings_for_sockets = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkbox_slot_for_hex = new System.Windows.Forms.CheckBox();
            this.checkbox_slot_for_bolt_head = new System.Windows.Forms.CheckBox();
            this.checkboxSlottedLengthHole_ = new System.Windows.Forms.CheckBox();
            this.checkboxHoleParam_ = new System.Windows.Forms.CheckBox();
            this.checkboxCornerOffset_ = new System.Windows.Forms.CheckBox();
            this.labelHoleSize = new System.Windows.Forms.Label();
            this.labelHoleParam = new System.Windows.Forms.Label();
            this.labelCornerOffset = new System.Windows.Forms.Label();
            this.labelPicturesHeader = new System.Windows.Forms.Label();
            this.comboboxSlottedLengthHole = new System.Windows.Forms.ComboBox();
            this.comboboxSlotForBoltHead = new System.Windows.Forms.ComboBox();
            this.textboxSlottedLengthHole = new System.Windows.Forms.TextBox();
            this.textboxHoleParam = new System.Windows.Forms.TextBox();
            this.textboxCornerOffset = new System.Windows.Forms.TextBox();
            this.checkboxHoleSize = new System.Windows.Forms.CheckBox();
            this.comboboxHoleSize = new System.Windows.Forms.ComboBox();
            this.checkboxHoleParam = new System.Windows.Forms.CheckBox();
            this.comboboxHoleParam = new System.Windows.Forms.ComboBox();
            this.checkboxCornerOffset = new System.Windows.Forms.CheckBox();
            this.comboboxHoleParam_ = new System.Windows.Forms.ComboBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.label55 = new System.Windows.Forms.Label();
            this.checkboxBoltSize = new System.Windows.Forms.CheckBox();
            this.textboxBoltSize = new System.Windows.Forms.TextBox();
            this.group_hole_slot = new System.Windows.Forms.GroupBox();
            this.label46 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.checkboxElongationOffset = new System.Windows.Forms.CheckBox();
            this.textboxBoltDiameter = new System.Windows.Forms.TextBox();
            this.comboboxElongationOffset = new System.Windows.Forms.ComboBox();
            this.checkboxSlotDirectionParam = new System.Windows.Forms.CheckBox();
            this.comboboxElongationDiameter = new System.Windows.Forms.ComboBox();
            this.textboxSlotDirectionParam = new System.Windows.Forms.TextBox();
            this.checkboxElongationDiameter = new System.Windows.Forms.CheckBox();
            this.checkboxNut = new System.Windows.Forms.CheckBox();
            this.checkboxBoltDiameter = new System.Windows.Forms.CheckBox();
            this.textboxNut = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.labelExtraParam2 = new System.Windows.Forms.Label();
            this.labelExtraParam1 = new System.Windows.Forms.Label();
            this.labelShortenedHole = new System.Windows.Forms.Label();
            this.labelIsHex = new System.Windows.Forms.Label();
            this.labelSlotDirection = new System.Windows.Forms.Label();
            this.labelHoleDiameter = new System.Windows.Forms.Label();
            this.labelHoleType = new System.Windows.Forms.Label();
            this.labelCircularHoleDiameter = new System.Windows.Forms.Label();
            this.textboxShortenedHoleValue = new System.Windows.Forms.TextBox();
            this.checkboxShortenedHole = new System.Windows.Forms.CheckBox();
            this.checkboxShortenedHole_ = new System.Windows.Forms.CheckBox();
            this.textboxShortenedHole = new System.Windows.Forms.TextBox();
            this.checkboxIsHex = new System.Windows.Forms.CheckBox();
            this.textboxIsHex = new System.Windows.Forms.TextBox();
            this.checkboxHoleType = new System.Windows.Forms.CheckBox();
            this.checkboxCircularHoleDiameter = new System.Windows.Forms.CheckBox();
            this.comboboxHoleType = new System.Windows.Forms.ComboBox();
            this.textboxCircularHoleDiameter = new System.Windows.Forms.TextBox();
            this.checkboxSlotDirection = new System.Windows.Forms.CheckBox();
            this.textboxSlotDirection = new System.Windows.Forms.TextBox();
            this.textboxExtraParam1 = new System.Windows.Forms.TextBox();
            this.checkboxExtraParam1 = new System.Windows.Forms.CheckBox();
            this.checkboxHoleDiameter = new System.Windows.Forms.CheckBox();
            this.textboxHoleDiameter = new System.Windows.Forms.TextBox();
            this.tabPage_Socket = new System.Windows.Forms.TabPage();
            this.label27 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.materialEarthing = new Tekla.Structures.Dialog.UIControls.MaterialCatalog();
            this.materialCommon = new Tekla.Structures.Dialog.UIControls.MaterialCatalog();
            this.checkboxCastPlateProfile = new System.Windows.Forms.CheckBox();
            this.textboxCastPlateProfile = new System.Windows.Forms.TextBox();
            this.checkboxPlateMaterial_3 = new System.Windows.Forms.CheckBox();
            this.textboxPlateMaterial_3 = new System.Windows.Forms.TextBox();
            this.checkboxPlateMaterial_2 = new System.Windows.Forms.CheckBox();
            this.textboxPlateMaterial_2 = new System.Windows.Forms.TextBox();
            this.checkboxPlateMaterial_1 = new System.Windows.Forms.CheckBox();
            this.textboxPlateMaterial_1 = new System.Windows.Forms.TextBox();
            this.checkboxPlateMaterial = new System.Windows.Forms.CheckBox();
            this.textboxPlateMaterial = new System.Windows.Forms.TextBox();
            this.checkboxPlateProfile = new System.Windows.Forms.CheckBox();
            this.textboxPlateProfile = new System.Windows.Forms.TextBox();
            this.checkboxPlateClass = new System.Windows.Forms.CheckBox();
            this.textboxPlateClass = new System.Windows.Forms.TextBox();
            this.tabPageTexts = new System.Windows.Forms.TabPage();
            this.labelText4 = new System.Windows.Forms.Label();
            this.labelText3 = new System.Windows.Forms.Label();
            this.labelText2 = new System.Windows.Forms.Label();
            this.labelText1 = new System.Windows.Forms.Label();
            this.checkboxText1 = new System.Windows.Forms.CheckBox();
            this.textboxText1 = new System.Windows.Forms.TextBox();
            this.textboxText2 = new System.Windows.Forms.TextBox();
            this.checkboxText3 = new System.Windows.Forms.CheckBox();
            this.textboxText3 = new System.Windows.Forms.TextBox();
            this.checkboxText2 = new System.Windows.Forms.CheckBox();
            this.textboxText4 = new System.Windows.Forms.TextBox();
            this.checkboxText4 = new System.Windows.Forms.CheckBox();
            this.tabPageGrid = new System.Windows.Forms.TabPage();
            this.comboboxR4 = new System.Windows.Forms.ComboBox();
            this.labelR4 = new System.Windows.Forms.Label();
            this.checkboxR4 = new System.Windows.Forms.CheckBox();
            this.checkboxR3C7 = new System.Windows.Forms.CheckBox();
            this.textboxR3C7 = new System.Windows.Forms.TextBox();
            this.labelMidC7 = new System.Windows.Forms.Label();
            this.checkboxR3C6 = new System.Windows.Forms.CheckBox();
            this.textboxR3C6 = new System.Windows.Forms.TextBox();
            this.labelMidC6 = new System.Windows.Forms.Label();
            this.checkboxR3C5 = new System.Windows.Forms.CheckBox();
            this.textboxR3C5 = new System.Windows.Forms.TextBox();
            this.labelMidC5 = new System.Windows.Forms.Label();
            this.checkboxR3C4 = new System.Windows.Forms.CheckBox();
            this.comboboxR3C4 = new System.Windows.Forms.ComboBox();
            this.labelMidC4 = new System.Windows.Forms.Label();
            this.checkboxR3C3 = new System.Windows.Forms.CheckBox();
            this.labelMidC3 = new System.Windows.Forms.Label();
            this.textboxR3C3 = new System.Windows.Forms.TextBox();
            this.checkboxR3C2 = new System.Windows.Forms.CheckBox();
            this.labelMidC2 = new System.Windows.Forms.Label();
            this.checkboxR3C1 = new System.Windows.Forms.CheckBox();
            this.labelMidC1 = new System.Windows.Forms.Label();
            this.checkboxR2C7 = new System.Windows.Forms.CheckBox();
            this.checkboxR1C7 = new System.Windows.Forms.CheckBox();
            this.textboxR2C7 = new System.Windows.Forms.TextBox();
            this.textboxR1C7 = new System.Windows.Forms.TextBox();
            this.labelTopC7 = new System.Windows.Forms.Label();
            this.labelTopC6 = new System.Windows.Forms.Label();
            this.checkboxR2C6 = new System.Windows.Forms.CheckBox();
            this.checkboxR1C6 = new System.Windows.Forms.CheckBox();
            this.textboxR2C6 = new System.Windows.Forms.TextBox();
            this.textboxR1C6 = new System.Windows.Forms.TextBox();
            this.checkboxR2C5 = new System.Windows.Forms.CheckBox();
            this.checkboxR1C5 = new System.Windows.Forms.CheckBox();
            this.labelTopC5 = new System.Windows.Forms.Label();
            this.checkboxR2C4 = new System.Windows.Forms.CheckBox();
            this.checkboxR1C4 = new System.Windows.Forms.CheckBox();
            this.labelTopC4 = new System.Windows.Forms.Label();
            this.checkboxR2C3 = new System.Windows.Forms.CheckBox();
            this.checkboxR1C3 = new System.Windows.Forms.CheckBox();
            this.textboxR2C3 = new System.Windows.Forms.TextBox();
            this.textboxR1C3 = new System.Windows.Forms.TextBox();
            this.labelTopC3 = new System.Windows.Forms.Label();
            this.checkboxR2C2 = new System.Windows.Forms.CheckBox();
            this.labelTopC2 = new System.Windows.Forms.Label();
            this.checkboxR1C2 = new System.Windows.Forms.CheckBox();
            this.checkboxR2C1 = new System.Windows.Forms.CheckBox();
            this.textboxR2C1 = new System.Windows.Forms.TextBox();
            this.checkboxR1C1 = new System.Windows.Forms.CheckBox();
            this.labelTopC1 = new System.Windows.Forms.Label();
            this.textboxR1C1 = new System.Windows.Forms.TextBox();
            this.imageComboR3C2 = new Tekla.Structures.Dialog.UIControls.ImageListComboBox();
            this.imageListR3C2 = new System.Windows.Forms.ImageList(this.components);
            this.imageComboR3C1 = new Tekla.Structures.Dialog.UIControls.ImageListComboBox();
            this.imageListR3C1 = new System.Windows.Forms.ImageList(this.components);
            this.imageComboR2C5 = new Tekla.Structures.Dialog.UIControls.ImageListComboBox();
            this.imageListC5 = new System.Windows.Forms.ImageList(this.components);
            this.imageComboR1C5 = new Tekla.Structures.Dialog.UIControls.ImageListComboBox();
            this.imageComboR2C4 = new Tekla.Structures.Dialog.UIControls.ImageListComboBox();
            this.imageListC4 = new System.Windows.Forms.ImageList(this.components);
            this.imageComboR1C4 = new Tekla.Structures.Dialog.UIControls.ImageListComboBox();
            this.imageComboR2C2 = new Tekla.Structures.Dialog.UIControls.ImageListComboBox();
            this.imageListC2 = new System.Windows.Forms.ImageList(this.components);
            this.imageComboR1C2 = new Tekla.Structures.Dialog.UIControls.ImageListComboBox();
            this.tabPage_label_welding_1 = new System.Windows.Forms.TabPage();
            this.label28 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.SaveLoad = new Tekla.Structures.Dialog.UIControls.SaveLoad();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.HelpKeywords = new System.Windows.Forms.HelpProvider();
            this.outerTableLayoutPanel.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabPage_Bolt_settings_for_sockets.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.group_hole_slot.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tabPage_Socket.SuspendLayout();
            this.tabPageTexts.SuspendLayout();
            this.tabPageGrid.SuspendLayout();
            this.tabPage_label_welding_1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // outerTableLayoutPanel
            // 
            this.structuresExtender.SetAttributeName(this.outerTableLayoutPanel, null);
            this.structuresExtender.SetAttributeTypeName(this.outerTableLayoutPanel, null);
            this.structuresExtender.SetBindPropertyName(this.outerTableLayoutPanel, null);
            this.outerTableLayoutPanel.ColumnCount = 1;
            this.outerTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.outerTableLayoutPanel.Controls.Add(this.okApplyModifyGetOnOffCancel1, 0, 2);
            this.outerTableLayoutPanel.Controls.Add(this.tabControl, 0, 1);
            this.outerTableLayoutPanel.Controls.Add(this.SaveLoad, 0, 0);
            this.outerTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.outerTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.outerTableLayoutPanel.Name = "outerTableLayoutPanel";
            this.outerTableLayoutPanel.RowCount = 3;
            this.outerTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.outerTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.outerTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.outerTableLayoutPanel.Size = new System.Drawing.Size(771, 397);
            this.outerTableLayoutPanel.TabIndex = 0;
            // 
            // okApplyModifyGetOnOffCancel1
            // 
            this.structuresExtender.SetAttributeName(this.okApplyModifyGetOnOffCancel1, null);
            this.structuresExtender.SetAttributeTypeName(this.okApplyModifyGetOnOffCancel1, null);
            this.structuresExtender.SetBindPropertyName(this.okApplyModifyGetOnOffCancel1, null);
            this.okApplyModifyGetOnOffCancel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.okApplyModifyGetOnOffCancel1.Location = new System.Drawing.Point(3, 365);
            this.okApplyModifyGetOnOffCancel1.Name = "okApplyModifyGetOnOffCancel1";
            this.okApplyModifyGetOnOffCancel1.Size = new System.Drawing.Size(765, 29);
            this.okApplyModifyGetOnOffCancel1.TabIndex = 19;
            this.okApplyModifyGetOnOffCancel1.OkClicked += new System.EventHandler(this.btnOK_Click);
            this.okApplyModifyGetOnOffCancel1.ApplyClicked += new System.EventHandler(this.btnApply_Click);
            this.okApplyModifyGetOnOffCancel1.ModifyClicked += new System.EventHandler(this.btnModify_Click);
            this.okApplyModifyGetOnOffCancel1.GetClicked += new System.EventHandler(this.btnGet_Click);
            this.okApplyModifyGetOnOffCancel1.OnOffClicked += new System.EventHandler(this.btnOnOff_Click);
            this.okApplyModifyGetOnOffCancel1.CancelClicked += new System.EventHandler(this.btnClose_Click);
            // 
            // tabControl
            // 
            this.structuresExtender.SetAttributeName(this.tabControl, null);
            this.structuresExtender.SetAttributeTypeName(this.tabControl, null);
            this.structuresExtender.SetBindPropertyName(this.tabControl, null);
            this.tabControl.Controls.Add(this.tabPage_Bolt_settings_for_sockets);
            this.tabControl.Controls.Add(this.tabPage_Socket);
            this.tabControl.Controls.Add(this.tabPageTexts);
            this.tabControl.Controls.Add(this.tabPageGrid);
            this.tabControl.Controls.Add(this.tabPage_label_welding_1);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(3, 52);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(765, 307);
            this.tabControl.TabIndex = 18;
            // 
            // tabPage_Bolt_settings_for_sockets
            // 
            this.structuresExtender.SetAttributeName(this.tabPage_Bolt_settings_for_sockets, null);
            this.structuresExtender.SetAttributeTypeName(this.tabPage_Bolt_settings_for_sockets, null);
            this.structuresExtender.SetBindPropertyName(this.tabPage_Bolt_settings_for_sockets, null);
            this.tabPage_Bolt_settings_for_sockets.Controls.Add(this.groupBox1);
            this.tabPage_Bolt_settings_for_sockets.Controls.Add(this.groupBox6);
            this.tabPage_Bolt_settings_for_sockets.Controls.Add(this.group_hole_slot);
            this.tabPage_Bolt_settings_for_sockets.Controls.Add(this.groupBox3);
            this.tabPage_Bolt_settings_for_sockets.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Bolt_settings_for_sockets.Name = "tabPage_Bolt_settings_for_sockets";
            this.tabPage_Bolt_settings_for_sockets.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Bolt_settings_for_sockets.Size = new System.Drawing.Size(757, 281);
            this.tabPage_Bolt_settings_for_sockets.TabIndex = 2;
            this.tabPage_Bolt_settings_for_sockets.Text = EmbeddedStringLoader.LookupString(14658);
            this.tabPage_Bolt_settings_for_sockets.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.structuresExtender.SetAttributeName(this.groupBox1, null);
            this.structuresExtender.SetAttributeTypeName(this.groupBox1, null);
            this.structuresExtender.SetBindPropertyName(this.groupBox1, null);
            this.groupBox1.Controls.Add(this.checkbox_slot_for_hex);
            this.groupBox1.Controls.Add(this.checkbox_slot_for_bolt_head);
            this.groupBox1.Controls.Add(this.checkboxSlottedLengthHole_);
            this.groupBox1.Controls.Add(this.checkboxHoleParam_);
            this.groupBox1.Controls.Add(this.checkboxCornerOffset_);
            this.groupBox1.Controls.Add(this.labelHoleSize);
            this.groupBox1.Controls.Add(this.labelHoleParam);
            this.groupBox1.Controls.Add(this.labelCornerOffset);
            this.groupBox1.Controls.Add(this.labelPicturesHeader);
            this.groupBox1.Controls.Add(this.comboboxSlottedLengthHole);
            this.groupBox1.Controls.Add(this.comboboxSlotForBoltHead);
            this.groupBox1.Controls.Add(this.textboxSlottedLengthHole);
            this.groupBox1.Controls.Add(this.textboxHoleParam);
            this.groupBox1.Controls.Add(this.textboxCornerOffset);
            this.groupBox1.Controls.Add(this.checkboxHoleSize);
            this.groupBox1.Controls.Add(this.comboboxHoleSize);
            this.groupBox1.Controls.Add(this.checkboxHoleParam);
            this.groupBox1.Controls.Add(this.comboboxHoleParam);
            this.groupBox1.Controls.Add(this.checkboxCornerOffset);
            this.groupBox1.Controls.Add(this.comboboxHoleParam_);
            this.groupBox1.Location = new System.Drawing.Point(262, 165);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(483, 109);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Bolts and slots - pictures";
            // 
            // checkbox_slot_for_hex
            // 
            this.structuresExtender.SetAttributeName(this.checkbox_slot_for_hex, EmbeddedStringLoader.LookupString(14696));
            this.structuresExtender.SetAttributeTypeName(this.checkbox_slot_for_hex, null);
            this.checkbox_slot_for_hex.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.checkbox_slot_for_hex, null);
            this.structuresExtender.SetIsFilter(this.checkbox_slot_for_hex, true);
            this.checkbox_slot_for_hex.Location = new System.Drawing.Point(356, 85);
            this.checkbox_slot_for_hex.Name = "checkbox_slot_for_hex";
            this.checkbox_slot_for_hex.Size = new System.Drawing.Size(15, 14);
            this.checkbox_slot_for_hex.TabIndex = 18;
            this.checkbox_slot_for_hex.UseVisualStyleBackColor = true;
            // 
            // checkbox_slot_for_bolt_head
            // 
            this.structuresExtender.SetAttributeName(this.checkbox_slot_for_bolt_head, EmbeddedStringLoader.LookupString(14594));
            this.structuresExtender.SetAttributeTypeName(this.checkbox_slot_for_bolt_head, null);
            this.checkbox_slot_for_bolt_head.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.checkbox_slot_for_bolt_head, null);
            this.structuresExtender.SetIsFilter(this.checkbox_slot_for_bolt_head, true);
            this.checkbox_slot_for_bolt_head.Location = new System.Drawing.Point(356, 58);
            this.checkbox_slot_for_bolt_head.Name = "checkbox_slot_for_bolt_head";
            this.checkbox_slot_for_bolt_head.Size = new System.Drawing.Size(15, 14);
            this.checkbox_slot_for_bolt_head.TabIndex = 17;
            this.checkbox_slot_for_bolt_head.UseVisualStyleBackColor = true;
            // 
            // checkboxSlottedLengthHole_
            // 
            this.structuresExtender.SetAttributeName(this.checkboxSlottedLengthHole_, EmbeddedStringLoader.LookupString(14650));
            this.structuresExtender.SetAttributeTypeName(this.checkboxSlottedLengthHole_, null);
            this.checkboxSlottedLengthHole_.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.checkboxSlottedLengthHole_, null);
            this.structuresExtender.SetIsFilter(this.checkboxSlottedLengthHole_, true);
            this.checkboxSlottedLengthHole_.Location = new System.Drawing.Point(272, 85);
            this.checkboxSlottedLengthHole_.Name = "checkboxSlottedLengthHole_";
            this.checkboxSlottedLengthHole_.Size = new System.Drawing.Size(15, 14);
            this.checkboxSlottedLengthHole_.TabIndex = 16;
            this.checkboxSlottedLengthHole_.UseVisualStyleBackColor = true;
            // 
            // checkboxHoleParam_
            // 
            this.structuresExtender.SetAttributeName(this.checkboxHoleParam_, EmbeddedStringLoader.LookupString(14784));
            this.structuresExtender.SetAttributeTypeName(this.checkboxHoleParam_, null);
            this.checkboxHoleParam_.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.checkboxHoleParam_, null);
            this.structuresExtender.SetIsFilter(this.checkboxHoleParam_, true);
            this.checkboxHoleParam_.Location = new System.Drawing.Point(272, 59);
            this.checkboxHoleParam_.Name = EmbeddedStringLoader.LookupString(14845);
            this.checkboxHoleParam_.Size = new System.Drawing.Size(15, 14);
            this.checkboxHoleParam_.TabIndex = 15;
            this.checkboxHoleParam_.UseVisualStyleBackColor = true;
            // 
            // checkboxCornerOffset_
            // 
            this.structuresExtender.SetAttributeName(this.checkboxCornerOffset_, EmbeddedStringLoader.LookupString(14824));
            this.structuresExtender.SetAttributeTypeName(this.checkboxCornerOffset_, null);
            this.checkboxCornerOffset_.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.checkboxCornerOffset_, null);
            this.structuresExtender.SetIsFilter(this.checkboxCornerOffset_, true);
            this.checkboxCornerOffset_.Location = new System.Drawing.Point(272, 35);
            this.checkboxCornerOffset_.Name = EmbeddedStringLoader.LookupString(14750);
            this.checkboxCornerOffset_.Size = new System.Drawing.Size(15, 14);
            this.checkboxCornerOffset_.TabIndex = 14;
            this.checkboxCornerOffset_.UseVisualStyleBackColor = true;
            // 
            // labelHoleSize
            // 
            this.structuresExtender.SetAttributeName(this.labelHoleSize, null);
            this.structuresExtender.SetAttributeTypeName(this.labelHoleSize, null);
            this.labelHoleSize.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelHoleSize, null);
            this.labelHoleSize.Location = new System.Drawing.Point(6, 85);
            this.labelHoleSize.Name = EmbeddedStringLoader.LookupString(14734);
            this.labelHoleSize.Size = new System.Drawing.Size(101, 13);
            this.labelHoleSize.TabIndex = 13;
            this.labelHoleSize.Text = EmbeddedStringLoader.LookupString(14777);
            // 
            // labelHoleParam
            // 
            this.structuresExtender.SetAttributeName(this.labelHoleParam, null);
            this.structuresExtender.SetAttributeTypeName(this.labelHoleParam, null);
            this.labelHoleParam.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelHoleParam, null);
            this.labelHoleParam.Location = new System.Drawing.Point(6, 59);
            this.labelHoleParam.Name = EmbeddedStringLoader.LookupString(14763);
            this.labelHoleParam.Size = new System.Drawing.Size(92, 13);
            this.labelHoleParam.TabIndex = 12;
            this.labelHoleParam.Text = EmbeddedStringLoader.LookupString(15960);
            // 
            // labelCornerOffset
            // 
            this.structuresExtender.SetAttributeName(this.labelCornerOffset, null);
            this.structuresExtender.SetAttributeTypeName(this.labelCornerOffset, null);
            this.labelCornerOffset.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelCornerOffset, null);
            this.labelCornerOffset.Location = new System.Drawing.Point(6, 35);
            this.labelCornerOffset.Name = EmbeddedStringLoader.LookupString(15944);
            this.labelCornerOffset.Size = new System.Drawing.Size(44, 13);
            this.labelCornerOffset.TabIndex = 11;
            this.labelCornerOffset.Text = EmbeddedStringLoader.LookupString(15999);
            // 
            // labelPicturesHeader
            // 
            this.structuresExtender.SetAttributeName(this.labelPicturesHeader, null);
            this.structuresExtender.SetAttributeTypeName(this.labelPicturesHeader, null);
            this.labelPicturesHeader.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelPicturesHeader, null);
            this.labelPicturesHeader.Location = new System.Drawing.Point(288, 14);
            this.labelPicturesHeader.Name = EmbeddedStringLoader.LookupString(15969);
            this.labelPicturesHeader.Size = new System.Drawing.Size(77, 13);
            this.labelPicturesHeader.TabIndex = 10;
            this.labelPicturesHeader.Text = EmbeddedStringLoader.LookupString(15894);
            // 
            // comboboxSlottedLengthHole
            // 
            this.structuresExtender.SetAttributeName(this.comboboxSlottedLengthHole, EmbeddedStringLoader.LookupString(14696));
            this.structuresExtender.SetAttributeTypeName(this.comboboxSlottedLengthHole, "(System.Int32)");
            this.structuresExtender.SetBindPropertyName(this.comboboxSlottedLengthHole, "SelectedIndex");
            this.comboboxSlottedLengthHole.FormattingEnabled = true;
            this.comboboxSlottedLengthHole.Items.AddRange(new object[] {
            EmbeddedStringLoader.LookupString(15933),
            EmbeddedStringLoader.LookupString(15904),
            EmbeddedStringLoader.LookupString(15914)});
            this.comboboxSlottedLengthHole.Location = new System.Drawing.Point(377, 82);
            this.comboboxSlottedLengthHole.Name = "comboboxSlottedLengthHole";
            this.comboboxSlottedLengthHole.Size = new System.Drawing.Size(100, 21);
            this.comboboxSlottedLengthHole.TabIndex = 9;
            // 
            // comboboxSlotForBoltHead
            // 
            this.structuresExtender.SetAttributeName(this.comboboxSlotForBoltHead, EmbeddedStringLoader.LookupString(14594));
            this.structuresExtender.SetAttributeTypeName(this.comboboxSlotForBoltHead, "(System.Int32)");
            this.structuresExtender.SetBindPropertyName(this.comboboxSlotForBoltHead, "SelectedIndex");
            this.comboboxSlotForBoltHead.FormattingEnabled = true;
            this.comboboxSlotForBoltHead.Items.AddRange(new object[] {
            EmbeddedStringLoader.LookupString(15933),
            EmbeddedStringLoader.LookupString(15904),
            EmbeddedStringLoader.LookupString(15914)});
            this.comboboxSlotForBoltHead.Location = new System.Drawing.Point(377, 56);
            this.comboboxSlotForBoltHead.Name = EmbeddedStringLoader.LookupString(16078);
            this.comboboxSlotForBoltHead.Size = new System.Drawing.Size(100, 21);
            this.comboboxSlotForBoltHead.TabIndex = 8;
            // 
            // textboxSlottedLengthHole
            // 
            this.structuresExtender.SetAttributeName(this.textboxSlottedLengthHole, EmbeddedStringLoader.LookupString(14650));
            this.structuresExtender.SetAttributeTypeName(this.textboxSlottedLengthHole, "(System.String)");
            this.structuresExtender.SetBindPropertyName(this.textboxSlottedLengthHole, null);
            this.textboxSlottedLengthHole.Location = new System.Drawing.Point(291, 82);
            this.textboxSlottedLengthHole.Name = "textboxSlottedLengthHole";
            this.textboxSlottedLengthHole.Size = new System.Drawing.Size(46, 20);
            this.textboxSlottedLengthHole.TabIndex = 7;
            // 
            // textboxHoleParam
            // 
            this.structuresExtender.SetAttributeName(this.textboxHoleParam, EmbeddedStringLoader.LookupString(14784));
            this.structuresExtender.SetAttributeTypeName(this.textboxHoleParam, "(System.String)");
            this.structuresExtender.SetBindPropertyName(this.textboxHoleParam, null);
            this.textboxHoleParam.Location = new System.Drawing.Point(291, 56);
            this.textboxHoleParam.Name = "textboxHoleParam";
            this.textboxHoleParam.Size = new System.Drawing.Size(46, 20);
            this.textboxHoleParam.TabIndex = 6;
            // 
            // textboxCornerOffset
            // 
            this.structuresExtender.SetAttributeName(this.textboxCornerOffset, EmbeddedStringLoader.LookupString(14824));
            this.structuresExtender.SetAttributeTypeName(this.textboxCornerOffset, "(System.String)");
            this.structuresExtender.SetBindPropertyName(this.textboxCornerOffset, null);
            this.textboxCornerOffset.Location = new System.Drawing.Point(291, 31);
            this.textboxCornerOffset.Name = "textboxCornerOffset";
            this.textboxCornerOffset.Size = new System.Drawing.Size(46, 20);
            this.textboxCornerOffset.TabIndex = 2;
            // 
            // checkboxHoleSize
            // 
            this.structuresExtender.SetAttributeName(this.checkboxHoleSize, "checkboxHoleSize");
            this.structuresExtender.SetAttributeTypeName(this.checkboxHoleSize, null);
            this.structuresExtender.SetBindPropertyName(this.checkboxHoleSize, null);
            this.structuresExtender.SetIsFilter(this.checkboxHoleSize, true);
            this.checkboxHoleSize.Location = new System.Drawing.Point(161, 82);
            this.checkboxHoleSize.Name = "checkboxHoleSize";
            this.checkboxHoleSize.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkboxHoleSize.Size = new System.Drawing.Size(16, 20);
            this.checkboxHoleSize.TabIndex = 4;
            this.checkboxHoleSize.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkboxHoleSize.UseVisualStyleBackColor = true;
            // 
            // comboboxHoleSize
            // 
            this.structuresExtender.SetAttributeName(this.comboboxHoleSize, "checkboxHoleSize");
            this.structuresExtender.SetAttributeTypeName(this.comboboxHoleSize, "(System.Int32)");
            this.structuresExtender.SetBindPropertyName(this.comboboxHoleSize, "SelectedIndex");
            this.comboboxHoleSize.FormattingEnabled = true;
            this.comboboxHoleSize.Items.AddRange(new object[] {
            EmbeddedStringLoader.LookupString(16047),
            EmbeddedStringLoader.LookupString(16215)});
            this.comboboxHoleSize.Location = new System.Drawing.Point(183, 82);
            this.comboboxHoleSize.Name = "comboboxHoleSize";
            this.comboboxHoleSize.Size = new System.Drawing.Size(70, 21);
            this.comboboxHoleSize.TabIndex = 5;
            // 
            // checkboxHoleParam
            // 
            this.structuresExtender.SetAttributeName(this.checkboxHoleParam, EmbeddedStringLoader.LookupString(16207));
            this.structuresExtender.SetAttributeTypeName(this.checkboxHoleParam, null);
            this.structuresExtender.SetBindPropertyName(this.checkboxHoleParam, null);
            this.structuresExtender.SetIsFilter(this.checkboxHoleParam, true);
            this.checkboxHoleParam.Location = new System.Drawing.Point(161, 56);
            this.checkboxHoleParam.Name = "checkboxHoleParam";
            this.checkboxHoleParam.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkboxHoleParam.Size = new System.Drawing.Size(16, 20);
            this.checkboxHoleParam.TabIndex = 2;
            this.checkboxHoleParam.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkboxHoleParam.UseVisualStyleBackColor = true;
            // 
            // comboboxHoleParam
            // 
            this.structuresExtender.SetAttributeName(this.comboboxHoleParam, EmbeddedStringLoader.LookupString(16207));
            this.structuresExtender.SetAttributeTypeName(this.comboboxHoleParam, "(System.Int32)");
            this.structuresExtender.SetBindPropertyName(this.comboboxHoleParam, "SelectedIndex");
            this.comboboxHoleParam.FormattingEnabled = true;
            this.comboboxHoleParam.Items.AddRange(new object[] {
            EmbeddedStringLoader.LookupString(16047),
            EmbeddedStringLoader.LookupString(16215)});
            this.comboboxHoleParam.Location = new System.Drawing.Point(183, 56);
            this.comboboxHoleParam.Name = "comboboxHoleParam";
            this.comboboxHoleParam.Size = new System.Drawing.Size(70, 21);
            this.comboboxHoleParam.TabIndex = 3;
            // 
            // checkboxCornerOffset
            // 
            this.structuresExtender.SetAttributeName(this.checkboxCornerOffset, EmbeddedStringLoader.LookupString(16232));
            this.structuresExtender.SetAttributeTypeName(this.checkboxCornerOffset, null);
            this.structuresExtender.SetBindPropertyName(this.checkboxCornerOffset, null);
            this.structuresExtender.SetIsFilter(this.checkboxCornerOffset, true);
            this.checkboxCornerOffset.Location = new System.Drawing.Point(161, 32);
            this.checkboxCornerOffset.Name = "checkboxCornerOffset";
            this.checkboxCornerOffset.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkboxCornerOffset.Size = new System.Drawing.Size(16, 20);
            this.checkboxCornerOffset.TabIndex = 0;
            this.checkboxCornerOffset.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkboxCornerOffset.UseVisualStyleBackColor = true;
            // 
            // comboboxHoleParam_
            // 
            this.structuresExtender.SetAttributeName(this.comboboxHoleParam_, EmbeddedStringLoader.LookupString(16232));
            this.structuresExtender.SetAttributeTypeName(this.comboboxHoleParam_, "(System.Int32)");
            this.structuresExtender.SetBindPropertyName(this.comboboxHoleParam_, "SelectedIndex");
            this.comboboxHoleParam_.FormattingEnabled = true;
            this.comboboxHoleParam_.Items.AddRange(new object[] {
            EmbeddedStringLoader.LookupString(16047),
            EmbeddedStringLoader.LookupString(16215)});
            this.comboboxHoleParam_.Location = new System.Drawing.Point(183, 31);
            this.comboboxHoleParam_.Name = "comboboxHoleParam_";
            this.comboboxHoleParam_.Size = new System.Drawing.Size(70, 21);
            this.comboboxHoleParam_.TabIndex = 1;
            // 
            // groupBox6
            // 
            this.structuresExtender.SetAttributeName(this.groupBox6, null);
            this.structuresExtender.SetAttributeTypeName(this.groupBox6, null);
            this.structuresExtender.SetBindPropertyName(this.groupBox6, null);
            this.groupBox6.Controls.Add(this.label55);
            this.groupBox6.Controls.Add(this.checkboxBoltSize);
            this.groupBox6.Controls.Add(this.textboxBoltSize);
            this.groupBox6.Location = new System.Drawing.Point(262, 114);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(483, 45);
            this.groupBox6.TabIndex = 3;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = EmbeddedStringLoader.LookupString(16183);
            // 
            // label55
            // 
            this.structuresExtender.SetAttributeName(this.label55, null);
            this.structuresExtender.SetAttributeTypeName(this.label55, null);
            this.label55.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label55, null);
            this.label55.Location = new System.Drawing.Point(6, 23);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(54, 13);
            this.label55.TabIndex = 2;
            this.label55.Text = EmbeddedStringLoader.LookupString(16174);
            // 
            // checkboxBoltSize
            // 
            this.structuresExtender.SetAttributeName(this.checkboxBoltSize, "boltSize");
            this.structuresExtender.SetAttributeTypeName(this.checkboxBoltSize, null);
            this.structuresExtender.SetBindPropertyName(this.checkboxBoltSize, null);
            this.structuresExtender.SetIsFilter(this.checkboxBoltSize, true);
            this.checkboxBoltSize.Location = new System.Drawing.Point(114, 20);
            this.checkboxBoltSize.Name = "checkboxBoltSize";
            this.checkboxBoltSize.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkboxBoltSize.Size = new System.Drawing.Size(15, 20);
            this.checkboxBoltSize.TabIndex = 0;
            this.checkboxBoltSize.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkboxBoltSize.UseVisualStyleBackColor = true;
            // 
            // textboxBoltSize
            // 
            this.structuresExtender.SetAttributeName(this.textboxBoltSize, "boltSize");
            this.structuresExtender.SetAttributeTypeName(this.textboxBoltSize, "(System.Int32)");
            this.structuresExtender.SetBindPropertyName(this.textboxBoltSize, null);
            this.textboxBoltSize.Location = new System.Drawing.Point(135, 20);
            this.textboxBoltSize.Name = "textboxBoltSize";
            this.textboxBoltSize.Size = new System.Drawing.Size(100, 20);
            this.textboxBoltSize.TabIndex = 1;
            // 
            // group_hole_slot
            // 
            this.structuresExtender.SetAttributeName(this.group_hole_slot, null);
            this.structuresExtender.SetAttributeTypeName(this.group_hole_slot, null);
            this.structuresExtender.SetBindPropertyName(this.group_hole_slot, null);
            this.group_hole_slot.Controls.Add(this.label46);
            this.group_hole_slot.Controls.Add(this.label47);
            this.group_hole_slot.Controls.Add(this.label48);
            this.group_hole_slot.Controls.Add(this.label49);
            this.group_hole_slot.Controls.Add(this.label50);
            this.group_hole_slot.Controls.Add(this.checkboxElongationOffset);
            this.group_hole_slot.Controls.Add(this.textboxBoltDiameter);
            this.group_hole_slot.Controls.Add(this.comboboxElongationOffset);
            this.group_hole_slot.Controls.Add(this.checkboxSlotDirectionParam);
            this.group_hole_slot.Controls.Add(this.comboboxElongationDiameter);
            this.group_hole_slot.Controls.Add(this.textboxSlotDirectionParam);
            this.group_hole_slot.Controls.Add(this.checkboxElongationDiameter);
            this.group_hole_slot.Controls.Add(this.checkboxNut);
            this.group_hole_slot.Controls.Add(this.checkboxBoltDiameter);
            this.group_hole_slot.Controls.Add(this.textboxNut);
            this.group_hole_slot.Location = new System.Drawing.Point(6, 114);
            this.group_hole_slot.Name = "group_hole_slot";
            this.group_hole_slot.Size = new System.Drawing.Size(250, 160);
            this.group_hole_slot.TabIndex = 2;
            this.group_hole_slot.TabStop = false;
            this.group_hole_slot.Text = "Slot parameters";
            // 
            // label46
            // 
            this.structuresExtender.SetAttributeName(this.label46, null);
            this.structuresExtender.SetAttributeTypeName(this.label46, null);
            this.label46.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label46, null);
            this.label46.Location = new System.Drawing.Point(6, 127);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(102, 13);
            this.label46.TabIndex = 14;
            this.label46.Text = "Slot direction param:";
            // 
            // label47
            // 
            this.structuresExtender.SetAttributeName(this.label47, null);
            this.structuresExtender.SetAttributeTypeName(this.label47, null);
            this.label47.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label47, null);
            this.label47.Location = new System.Drawing.Point(6, 101);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(93, 13);
            this.label47.TabIndex = 13;
            this.label47.Text = "Bolt cover param:";
            // 
            // label48
            // 
            this.structuresExtender.SetAttributeName(this.label48, null);
            this.structuresExtender.SetAttributeTypeName(this.label48, null);
            this.label48.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label48, null);
            this.label48.Location = new System.Drawing.Point(6, 75);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(100, 13);
            this.label48.TabIndex = 12;
            this.label48.Text = "Elongation bolt size:";
            // 
            // label49
            // 
            this.structuresExtender.SetAttributeName(this.label49, null);
            this.structuresExtender.SetAttributeTypeName(this.label49, null);
            this.label49.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label49, null);
            this.label49.Location = new System.Drawing.Point(6, 48);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(99, 13);
            this.label49.TabIndex = 11;
            this.label49.Text = "Elongation diameter:";
            // 
            // label50
            // 
            this.structuresExtender.SetAttributeName(this.label50, null);
            this.structuresExtender.SetAttributeTypeName(this.label50, null);
            this.label50.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label50, null);
            this.label50.Location = new System.Drawing.Point(6, 22);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(90, 13);
            this.label50.TabIndex = 10;
            this.label50.Text = "Elongation offset:";
            // 
            // checkboxElongationOffset
            // 
            this.structuresExtender.SetAttributeName(this.checkboxElongationOffset, EmbeddedStringLoader.LookupString(15370));
            this.structuresExtender.SetAttributeTypeName(this.checkboxElongationOffset, null);
            this.structuresExtender.SetBindPropertyName(this.checkboxElongationOffset, null);
            this.structuresExtender.SetIsFilter(this.checkboxElongationOffset, true);
            this.checkboxElongationOffset.Location = new System.Drawing.Point(111, 19);
            this.checkboxElongationOffset.Name = EmbeddedStringLoader.LookupString(15420);
            this.checkboxElongationOffset.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkboxElongationOffset.Size = new System.Drawing.Size(18, 20);
            this.checkboxElongationOffset.TabIndex = 0;
            this.checkboxElongationOffset.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkboxElongationOffset.UseVisualStyleBackColor = true;
            // 
            // textboxBoltDiameter
            // 
            this.structuresExtender.SetAttributeName(this.textboxBoltDiameter, "checkboxBoltDiameter");
            this.structuresExtender.SetAttributeTypeName(this.textboxBoltDiameter, "(System.String)");
            this.structuresExtender.SetBindPropertyName(this.textboxBoltDiameter, null);
            this.textboxBoltDiameter.Location = new System.Drawing.Point(135, 72);
            this.textboxBoltDiameter.Name = "textboxBoltDiameter";
            this.textboxBoltDiameter.Size = new System.Drawing.Size(100, 20);
            this.textboxBoltDiameter.TabIndex = 5;
            // 
            // comboboxElongationOffset
            // 
            this.structuresExtender.SetAttributeName(this.comboboxElongationOffset, EmbeddedStringLoader.LookupString(15370));
            this.structuresExtender.SetAttributeTypeName(this.comboboxElongationOffset, "(System.Int32)");
            this.structuresExtender.SetBindPropertyName(this.comboboxElongationOffset, "SelectedIndex");
            this.comboboxElongationOffset.FormattingEnabled = true;
            this.comboboxElongationOffset.Items.AddRange(new object[] {
            EmbeddedStringLoader.LookupString(15556),
            EmbeddedStringLoader.LookupString(14339),
            EmbeddedStringLoader.LookupString(15558)});
            this.comboboxElongationOffset.Location = new System.Drawing.Point(135, 19);
            this.comboboxElongationOffset.Name = EmbeddedStringLoader.LookupString(15552);
            this.comboboxElongationOffset.Size = new System.Drawing.Size(100, 21);
            this.comboboxElongationOffset.TabIndex = 1;
            // 
            // checkboxSlotDirectionParam
            // 
            this.structuresExtender.SetAttributeName(this.checkboxSlotDirectionParam, EmbeddedStringLoader.LookupString(15607));
            this.structuresExtender.SetAttributeTypeName(this.checkboxSlotDirectionParam, null);
            this.structuresExtender.SetBindPropertyName(this.checkboxSlotDirectionParam, null);
            this.structuresExtender.SetIsFilter(this.checkboxSlotDirectionParam, true);
            this.checkboxSlotDirectionParam.Location = new System.Drawing.Point(114, 124);
            this.checkboxSlotDirectionParam.Name = EmbeddedStringLoader.LookupString(15589);
            this.checkboxSlotDirectionParam.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkboxSlotDirectionParam.Size = new System.Drawing.Size(15, 20);
            this.checkboxSlotDirectionParam.TabIndex = 8;
            this.checkboxSlotDirectionParam.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkboxSlotDirectionParam.UseVisualStyleBackColor = true;
            // 
            // comboboxElongationDiameter
            // 
            this.structuresExtender.SetAttributeName(this.comboboxElongationDiameter, EmbeddedStringLoader.LookupString(15508));
            this.structuresExtender.SetAttributeTypeName(this.comboboxElongationDiameter, "(System.Int32)");
            this.structuresExtender.SetBindPropertyName(this.comboboxElongationDiameter, "SelectedIndex");
            this.comboboxElongationDiameter.FormattingEnabled = true;
            this.comboboxElongationDiameter.Items.AddRange(new object[] {
            EmbeddedStringLoader.LookupString(15556),
            EmbeddedStringLoader.LookupString(14339),
            EmbeddedStringLoader.LookupString(15558)});
            this.comboboxElongationDiameter.Location = new System.Drawing.Point(135, 45);
            this.comboboxElongationDiameter.Name = EmbeddedStringLoader.LookupString(15512);
            this.comboboxElongationDiameter.Size = new System.Drawing.Size(100, 21);
            this.comboboxElongationDiameter.TabIndex = 3;
            // 
            // textboxSlotDirectionParam
            // 
            this.structuresExtender.SetAttributeName(this.textboxSlotDirectionParam, EmbeddedStringLoader.LookupString(15607));
            this.structuresExtender.SetAttributeTypeName(this.textboxSlotDirectionParam, "(System.String)");
            this.structuresExtender.SetBindPropertyName(this.textboxSlotDirectionParam, null);
            this.textboxSlotDirectionParam.Location = new System.Drawing.Point(135, 124);
            this.textboxSlotDirectionParam.Name = EmbeddedStringLoader.LookupString(15497);
            this.textboxSlotDirectionParam.Size = new System.Drawing.Size(100, 20);
            this.textboxSlotDirectionParam.TabIndex = 9;
            // 
            // checkboxElongationDiameter
            // 
            this.structuresExtender.SetAttributeName(this.checkboxElongationDiameter, EmbeddedStringLoader.LookupString(15508));
            this.structuresExtender.SetAttributeTypeName(this.checkboxElongationDiameter, null);
            this.structuresExtender.SetBindPropertyName(this.checkboxElongationDiameter, null);
            this.structuresExtender.SetIsFilter(this.checkboxElongationDiameter, true);
            this.checkboxElongationDiameter.Location = new System.Drawing.Point(111, 45);
            this.checkboxElongationDiameter.Name = EmbeddedStringLoader.LookupString(15544);
            this.checkboxElongationDiameter.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkboxElongationDiameter.Size = new System.Drawing.Size(18, 20);
            this.checkboxElongationDiameter.TabIndex = 2;
            this.checkboxElongationDiameter.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkboxElongationDiameter.UseVisualStyleBackColor = true;
            // 
            // checkboxNut
            // 
            this.structuresExtender.SetAttributeName(this.checkboxNut, "checkboxNut");
            this.structuresExtender.SetAttributeTypeName(this.checkboxNut, null);
            this.structuresExtender.SetBindPropertyName(this.checkboxNut, null);
            this.structuresExtender.SetIsFilter(this.checkboxNut, true);
            this.checkboxNut.Location = new System.Drawing.Point(114, 98);
            this.checkboxNut.Name = "checkboxNut";
            this.checkboxNut.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkboxNut.Size = new System.Drawing.Size(15, 20);
            this.checkboxNut.TabIndex = 6;
            this.checkboxNut.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkboxNut.UseVisualStyleBackColor = true;
            // 
            // checkboxBoltDiameter
            // 
            this.structuresExtender.SetAttributeName(this.checkboxBoltDiameter, "checkboxBoltDiameter");
            this.structuresExtender.SetAttributeTypeName(this.checkboxBoltDiameter, null);
            this.structuresExtender.SetBindPropertyName(this.checkboxBoltDiameter, null);
            this.structuresExtender.SetIsFilter(this.checkboxBoltDiameter, true);
            this.checkboxBoltDiameter.Location = new System.Drawing.Point(112, 72);
            this.checkboxBoltDiameter.Name = "checkboxBoltDiameter";
            this.checkboxBoltDiameter.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkboxBoltDiameter.Size = new System.Drawing.Size(17, 20);
            this.checkboxBoltDiameter.TabIndex = 4;
            this.checkboxBoltDiameter.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkboxBoltDiameter.UseVisualStyleBackColor = true;
            // 
            // textboxNut
            // 
            this.structuresExtender.SetAttributeName(this.textboxNut, "checkboxNut");
            this.structuresExtender.SetAttributeTypeName(this.textboxNut, "(System.String)");
            this.structuresExtender.SetBindPropertyName(this.textboxNut, null);
            this.textboxNut.Location = new System.Drawing.Point(135, 98);
            this.textboxNut.Name = "textboxNut";
            this.textboxNut.Size = new System.Drawing.Size(100, 20);
            this.textboxNut.TabIndex = 7;
            // 
            // groupBox3
            // 
            this.structuresExtender.SetAttributeName(this.groupBox3, null);
            this.structuresExtender.SetAttributeTypeName(this.groupBox3, null);
            this.structuresExtender.SetBindPropertyName(this.groupBox3, null);
            this.groupBox3.Controls.Add(this.labelExtraParam2);
            this.groupBox3.Controls.Add(this.labelExtraParam1);
            this.groupBox3.Controls.Add(this.labelShortenedHole);
            this.groupBox3.Controls.Add(this.labelIsHex);
            this.groupBox3.Controls.Add(this.labelSlotDirection);
            this.groupBox3.Controls.Add(this.labelHoleDiameter);
            this.groupBox3.Controls.Add(this.labelHoleType);
            this.groupBox3.Controls.Add(this.labelCircularHoleDiameter);
            this.groupBox3.Controls.Add(this.textboxShortenedHoleValue);
            this.groupBox3.Controls.Add(this.checkboxShortenedHole);
            this.groupBox3.Controls.Add(this.checkboxShortenedHole_);
            this.groupBox3.Controls.Add(this.textboxShortenedHole);
            this.groupBox3.Controls.Add(this.checkboxIsHex);
            this.groupBox3.Controls.Add(this.textboxIsHex);
            this.groupBox3.Controls.Add(this.checkboxHoleType);
            this.groupBox3.Controls.Add(this.checkboxCircularHoleDiameter);
            this.groupBox3.Controls.Add(this.comboboxHoleType);
            this.groupBox3.Controls.Add(this.textboxCircularHoleDiameter);
            this.groupBox3.Controls.Add(this.checkboxSlotDirection);
            this.groupBox3.Controls.Add(this.textboxSlotDirection);
            this.groupBox3.Controls.Add(this.textboxExtraParam1);
            this.groupBox3.Controls.Add(this.checkboxExtraParam1);
            this.groupBox3.Controls.Add(this.checkboxHoleDiameter);
            this.groupBox3.Controls.Add(this.textboxHoleDiameter);
            this.groupBox3.Location = new System.Drawing.Point(6, 6);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(739, 102);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Bolts and slots";
            // 
            // labelExtraParam2
            // 
            this.structuresExtender.SetAttributeName(this.labelExtraParam2, null);
            this.structuresExtender.SetAttributeTypeName(this.labelExtraParam2, null);
            this.labelExtraParam2.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelExtraParam2, null);
            this.labelExtraParam2.Location = new System.Drawing.Point(479, 49);
            this.labelExtraParam2.Name = EmbeddedStringLoader.LookupString(15634);
            this.labelExtraParam2.Size = new System.Drawing.Size(98, 13);
            this.labelExtraParam2.TabIndex = 23;
            this.labelExtraParam2.Text = EmbeddedStringLoader.LookupString(15628);
            // 
            // labelExtraParam1
            // 
            this.structuresExtender.SetAttributeName(this.labelExtraParam1, null);
            this.structuresExtender.SetAttributeTypeName(this.labelExtraParam1, null);
            this.labelExtraParam1.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelExtraParam1, null);
            this.labelExtraParam1.Location = new System.Drawing.Point(479, 22);
            this.labelExtraParam1.Name = EmbeddedStringLoader.LookupString(15673);
            this.labelExtraParam1.Size = new System.Drawing.Size(58, 13);
            this.labelExtraParam1.TabIndex = 22;
            this.labelExtraParam1.Text = EmbeddedStringLoader.LookupString(15663);
            // 
            // labelShortenedHole
            // 
            this.structuresExtender.SetAttributeName(this.labelShortenedHole, null);
            this.structuresExtender.SetAttributeTypeName(this.labelShortenedHole, null);
            this.labelShortenedHole.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelShortenedHole, null);
            this.labelShortenedHole.Location = new System.Drawing.Point(243, 74);
            this.labelShortenedHole.Name = EmbeddedStringLoader.LookupString(15824);
            this.labelShortenedHole.Size = new System.Drawing.Size(82, 13);
            this.labelShortenedHole.TabIndex = 21;
            this.labelShortenedHole.Text = EmbeddedStringLoader.LookupString(15809);
            // 
            // labelIsHex
            // 
            this.structuresExtender.SetAttributeName(this.labelIsHex, null);
            this.structuresExtender.SetAttributeTypeName(this.labelIsHex, null);
            this.labelIsHex.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelIsHex, null);
            this.labelIsHex.Location = new System.Drawing.Point(243, 48);
            this.labelIsHex.Name = EmbeddedStringLoader.LookupString(15857);
            this.labelIsHex.Size = new System.Drawing.Size(78, 13);
            this.labelIsHex.TabIndex = 20;
            this.labelIsHex.Text = EmbeddedStringLoader.LookupString(15847);
            // 
            // labelSlotDirection
            // 
            this.structuresExtender.SetAttributeName(this.labelSlotDirection, null);
            this.structuresExtender.SetAttributeTypeName(this.labelSlotDirection, null);
            this.labelSlotDirection.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelSlotDirection, null);
            this.labelSlotDirection.Location = new System.Drawing.Point(243, 22);
            this.labelSlotDirection.Name = EmbeddedStringLoader.LookupString(15764);
            this.labelSlotDirection.Size = new System.Drawing.Size(71, 13);
            this.labelSlotDirection.TabIndex = 19;
            this.labelSlotDirection.Text = EmbeddedStringLoader.LookupString(15770);
            // 
            // labelHoleDiameter
            // 
            this.structuresExtender.SetAttributeName(this.labelHoleDiameter, null);
            this.structuresExtender.SetAttributeTypeName(this.labelHoleDiameter, null);
            this.labelHoleDiameter.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelHoleDiameter, null);
            this.labelHoleDiameter.Location = new System.Drawing.Point(6, 74);
            this.labelHoleDiameter.Name = EmbeddedStringLoader.LookupString(15752);
            this.labelHoleDiameter.Size = new System.Drawing.Size(90, 13);
            this.labelHoleDiameter.TabIndex = 18;
            this.labelHoleDiameter.Text = EmbeddedStringLoader.LookupString(15803);
            // 
            // labelHoleType
            // 
            this.structuresExtender.SetAttributeName(this.labelHoleType, null);
            this.structuresExtender.SetAttributeTypeName(this.labelHoleType, null);
            this.labelHoleType.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelHoleType, null);
            this.labelHoleType.Location = new System.Drawing.Point(6, 48);
            this.labelHoleType.Name = "labelHoleType";
            this.labelHoleType.Size = new System.Drawing.Size(58, 13);
            this.labelHoleType.TabIndex = 17;
            this.labelHoleType.Text = EmbeddedStringLoader.LookupString(12894);
            // 
            // labelCircularHoleDiameter
            // 
            this.structuresExtender.SetAttributeName(this.labelCircularHoleDiameter, null);
            this.structuresExtender.SetAttributeTypeName(this.labelCircularHoleDiameter, null);
            this.labelCircularHoleDiameter.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelCircularHoleDiameter, null);
            this.labelCircularHoleDiameter.Location = new System.Drawing.Point(6, 22);
            this.labelCircularHoleDiameter.Name = EmbeddedStringLoader.LookupString(12867);
            this.labelCircularHoleDiameter.Size = new System.Drawing.Size(89, 13);
            this.labelCircularHoleDiameter.TabIndex = 16;
            this.labelCircularHoleDiameter.Text = EmbeddedStringLoader.LookupString(12914);
            // 
            // textboxShortenedHoleValue
            // 
            this.structuresExtender.SetAttributeName(this.textboxShortenedHoleValue, EmbeddedStringLoader.LookupString(12908));
            this.structuresExtender.SetAttributeTypeName(this.textboxShortenedHoleValue, "(System.String)");
            this.structuresExtender.SetBindPropertyName(this.textboxShortenedHoleValue, null);
            this.textboxShortenedHoleValue.Location = new System.Drawing.Point(604, 46);
            this.textboxShortenedHoleValue.Name = EmbeddedStringLoader.LookupString(12819);
            this.textboxShortenedHoleValue.Size = new System.Drawing.Size(100, 20);
            this.textboxShortenedHoleValue.TabIndex = 15;
            // 
            // checkboxShortenedHole
            // 
            this.structuresExtender.SetAttributeName(this.checkboxShortenedHole, EmbeddedStringLoader.LookupString(12908));
            this.structuresExtender.SetAttributeTypeName(this.checkboxShortenedHole, null);
            this.structuresExtender.SetBindPropertyName(this.checkboxShortenedHole, null);
            this.structuresExtender.SetIsFilter(this.checkboxShortenedHole, true);
            this.checkboxShortenedHole.Location = new System.Drawing.Point(583, 46);
            this.checkboxShortenedHole.Name = "checkboxShortenedHole";
            this.checkboxShortenedHole.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkboxShortenedHole.Size = new System.Drawing.Size(16, 20);
            this.checkboxShortenedHole.TabIndex = 14;
            this.checkboxShortenedHole.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkboxShortenedHole.UseVisualStyleBackColor = true;
            // 
            // checkboxShortenedHole_
            // 
            this.structuresExtender.SetAttributeName(this.checkboxShortenedHole_, EmbeddedStringLoader.LookupString(12849));
            this.structuresExtender.SetAttributeTypeName(this.checkboxShortenedHole_, null);
            this.structuresExtender.SetBindPropertyName(this.checkboxShortenedHole_, null);
            this.structuresExtender.SetIsFilter(this.checkboxShortenedHole_, true);
            this.checkboxShortenedHole_.Location = new System.Drawing.Point(349, 71);
            this.checkboxShortenedHole_.Name = "checkboxShortenedHole_";
            this.checkboxShortenedHole_.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkboxShortenedHole_.Size = new System.Drawing.Size(15, 20);
            this.checkboxShortenedHole_.TabIndex = 10;
            this.checkboxShortenedHole_.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkboxShortenedHole_.UseVisualStyleBackColor = true;
            // 
            // textboxShortenedHole
            // 
            this.structuresExtender.SetAttributeName(this.textboxShortenedHole, EmbeddedStringLoader.LookupString(12849));
            this.structuresExtender.SetAttributeTypeName(this.textboxShortenedHole, "(System.String)");
            this.structuresExtender.SetBindPropertyName(this.textboxShortenedHole, null);
            this.textboxShortenedHole.Location = new System.Drawing.Point(370, 71);
            this.textboxShortenedHole.Name = "textboxShortenedHole";
            this.textboxShortenedHole.Size = new System.Drawing.Size(100, 20);
            this.textboxShortenedHole.TabIndex = 11;
            // 
            // checkboxIsHex
            // 
            this.structuresExtender.SetAttributeName(this.checkboxIsHex, EmbeddedStringLoader.LookupString(13011));
            this.structuresExtender.SetAttributeTypeName(this.checkboxIsHex, null);
            this.structuresExtender.SetBindPropertyName(this.checkboxIsHex, null);
            this.structuresExtender.SetIsFilter(this.checkboxIsHex, true);
            this.checkboxIsHex.Location = new System.Drawing.Point(349, 45);
            this.checkboxIsHex.Name = "checkboxIsHex";
            this.checkboxIsHex.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkboxIsHex.Size = new System.Drawing.Size(15, 20);
            this.checkboxIsHex.TabIndex = 8;
            this.checkboxIsHex.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkboxIsHex.UseVisualStyleBackColor = true;
            // 
            // textboxIsHex
            // 
            this.structuresExtender.SetAttributeName(this.textboxIsHex, EmbeddedStringLoader.LookupString(13011));
            this.structuresExtender.SetAttributeTypeName(this.textboxIsHex, "(System.String)");
            this.structuresExtender.SetBindPropertyName(this.textboxIsHex, null);
            this.textboxIsHex.Location = new System.Drawing.Point(370, 45);
            this.textboxIsHex.Name = EmbeddedStringLoader.LookupString(13007);
            this.textboxIsHex.Size = new System.Drawing.Size(100, 20);
            this.textboxIsHex.TabIndex = 9;
            // 
            // checkboxHoleType
            // 
            this.structuresExtender.SetAttributeName(this.checkboxHoleType, "holeType");
            this.structuresExtender.SetAttributeTypeName(this.checkboxHoleType, null);
            this.structuresExtender.SetBindPropertyName(this.checkboxHoleType, null);
            this.structuresExtender.SetIsFilter(this.checkboxHoleType, true);
            this.checkboxHoleType.Location = new System.Drawing.Point(111, 45);
            this.checkboxHoleType.Name = EmbeddedStringLoader.LookupString(13051);
            this.checkboxHoleType.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkboxHoleType.Size = new System.Drawing.Size(18, 20);
            this.checkboxHoleType.TabIndex = 2;
            this.checkboxHoleType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkboxHoleType.UseVisualStyleBackColor = true;
            // 
            // checkboxCircularHoleDiameter
            // 
            this.structuresExtender.SetAttributeName(this.checkboxCircularHoleDiameter, "checkboxCircularHoleDiameter");
            this.structuresExtender.SetAttributeTypeName(this.checkboxCircularHoleDiameter, null);
            this.structuresExtender.SetBindPropertyName(this.checkboxCircularHoleDiameter, null);
            this.structuresExtender.SetIsFilter(this.checkboxCircularHoleDiameter, true);
            this.checkboxCircularHoleDiameter.Location = new System.Drawing.Point(111, 19);
            this.checkboxCircularHoleDiameter.Name = "checkboxCircularHoleDiameter";
            this.checkboxCircularHoleDiameter.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkboxCircularHoleDiameter.Size = new System.Drawing.Size(18, 20);
            this.checkboxCircularHoleDiameter.TabIndex = 0;
            this.checkboxCircularHoleDiameter.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkboxCircularHoleDiameter.UseVisualStyleBackColor = true;
            // 
            // comboboxHoleType
            // 
            this.structuresExtender.SetAttributeName(this.comboboxHoleType, "holeType");
            this.structuresExtender.SetAttributeTypeName(this.comboboxHoleType, "(System.Int32)");
            this.structuresExtender.SetBindPropertyName(this.comboboxHoleType, "SelectedIndex");
            this.comboboxHoleType.FormattingEnabled = true;
            this.comboboxHoleType.Items.AddRange(new object[] {
            EmbeddedStringLoader.LookupString(12935),
            EmbeddedStringLoader.LookupString(12936),
            EmbeddedStringLoader.LookupString(12978)});
            this.comboboxHoleType.Location = new System.Drawing.Point(135, 45);
            this.comboboxHoleType.Name = "comboboxHoleType";
            this.comboboxHoleType.Size = new System.Drawing.Size(100, 21);
            this.comboboxHoleType.TabIndex = 3;
            this.comboboxHoleType.SelectedIndexChanged += new System.EventHandler(this.comboboxHoleType_SelectedIndexChanged);
            // 
            // textboxCircularHoleDiameter
            // 
            this.structuresExtender.SetAttributeName(this.textboxCircularHoleDiameter, "checkboxCircularHoleDiameter");
            this.structuresExtender.SetAttributeTypeName(this.textboxCircularHoleDiameter, "(System.String)");
            this.structuresExtender.SetBindPropertyName(this.textboxCircularHoleDiameter, null);
            this.textboxCircularHoleDiameter.Location = new System.Drawing.Point(135, 19);
            this.textboxCircularHoleDiameter.Name = EmbeddedStringLoader.LookupString(13137);
            this.textboxCircularHoleDiameter.Size = new System.Drawing.Size(100, 20);
            this.textboxCircularHoleDiameter.TabIndex = 1;
            // 
            // checkboxSlotDirection
            // 
            this.structuresExtender.SetAttributeName(this.checkboxSlotDirection, "checkboxSlotDirection");
            this.structuresExtender.SetAttributeTypeName(this.checkboxSlotDirection, null);
            this.structuresExtender.SetBindPropertyName(this.checkboxSlotDirection, null);
            this.structuresExtender.SetIsFilter(this.checkboxSlotDirection, true);
            this.checkboxSlotDirection.Location = new System.Drawing.Point(349, 19);
            this.checkboxSlotDirection.Name = "checkboxSlotDirection";
            this.checkboxSlotDirection.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkboxSlotDirection.Size = new System.Drawing.Size(15, 20);
            this.checkboxSlotDirection.TabIndex = 6;
            this.checkboxSlotDirection.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkboxSlotDirection.UseVisualStyleBackColor = true;
            // 
            // textboxSlotDirection
            // 
            this.structuresExtender.SetAttributeName(this.textboxSlotDirection, "checkboxSlotDirection");
            this.structuresExtender.SetAttributeTypeName(this.textboxSlotDirection, "(System.String)");
            this.structuresExtender.SetBindPropertyName(this.textboxSlotDirection, null);
            this.textboxSlotDirection.Location = new System.Drawing.Point(370, 19);
            this.textboxSlotDirection.Name = EmbeddedStringLoader.LookupString(13177);
            this.textboxSlotDirection.Size = new System.Drawing.Size(100, 20);
            this.textboxSlotDirection.TabIndex = 7;
            // 
            // textboxExtraParam1
            // 
            this.structuresExtender.SetAttributeName(this.textboxExtraParam1, EmbeddedStringLoader.LookupString(13167));
            this.structuresExtender.SetAttributeTypeName(this.textboxExtraParam1, "(System.String)");
            this.structuresExtender.SetBindPropertyName(this.textboxExtraParam1, null);
            this.textboxExtraParam1.Location = new System.Drawing.Point(604, 19);
            this.textboxExtraParam1.Name = EmbeddedStringLoader.LookupString(13078);
            this.textboxExtraParam1.Size = new System.Drawing.Size(100, 20);
            this.textboxExtraParam1.TabIndex = 13;
            // 
            // checkboxExtraParam1
            // 
            this.structuresExtender.SetAttributeName(this.checkboxExtraParam1, EmbeddedStringLoader.LookupString(13167));
            this.structuresExtender.SetAttributeTypeName(this.checkboxExtraParam1, null);
            this.structuresExtender.SetBindPropertyName(this.checkboxExtraParam1, null);
            this.structuresExtender.SetIsFilter(this.checkboxExtraParam1, true);
            this.checkboxExtraParam1.Location = new System.Drawing.Point(583, 19);
            this.checkboxExtraParam1.Name = EmbeddedStringLoader.LookupString(13083);
            this.checkboxExtraParam1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkboxExtraParam1.Size = new System.Drawing.Size(16, 20);
            this.checkboxExtraParam1.TabIndex = 12;
            this.checkboxExtraParam1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkboxExtraParam1.UseVisualStyleBackColor = true;
            // 
            // checkboxHoleDiameter
            // 
            this.structuresExtender.SetAttributeName(this.checkboxHoleDiameter, EmbeddedStringLoader.LookupString(13068));
            this.structuresExtender.SetAttributeTypeName(this.checkboxHoleDiameter, null);
            this.structuresExtender.SetBindPropertyName(this.checkboxHoleDiameter, null);
            this.structuresExtender.SetIsFilter(this.checkboxHoleDiameter, true);
            this.checkboxHoleDiameter.Location = new System.Drawing.Point(111, 72);
            this.checkboxHoleDiameter.Name = EmbeddedStringLoader.LookupString(13108);
            this.checkboxHoleDiameter.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkboxHoleDiameter.Size = new System.Drawing.Size(18, 20);
            this.checkboxHoleDiameter.TabIndex = 4;
            this.checkboxHoleDiameter.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkboxHoleDiameter.UseVisualStyleBackColor = true;
            // 
            // textboxHoleDiameter
            // 
            this.structuresExtender.SetAttributeName(this.textboxHoleDiameter, EmbeddedStringLoader.LookupString(13068));
            this.structuresExtender.SetAttributeTypeName(this.textboxHoleDiameter, "(System.String)");
            this.structuresExtender.SetBindPropertyName(this.textboxHoleDiameter, null);
            this.textboxHoleDiameter.Location = new System.Drawing.Point(135, 72);
            this.textboxHoleDiameter.Name = EmbeddedStringLoader.LookupString(13113);
            this.textboxHoleDiameter.Size = new System.Drawing.Size(100, 20);
            this.textboxHoleDiameter.TabIndex = 5;
            // 
            // tabPage_Socket
            // 
            this.structuresExtender.SetAttributeName(this.tabPage_Socket, null);
            this.structuresExtender.SetAttributeTypeName(this.tabPage_Socket, null);
            this.structuresExtender.SetBindPropertyName(this.tabPage_Socket, null);
            this.tabPage_Socket.Controls.Add(this.label27);
            this.tabPage_Socket.Controls.Add(this.label26);
            this.tabPage_Socket.Controls.Add(this.label25);
            this.tabPage_Socket.Controls.Add(this.label24);
            this.tabPage_Socket.Controls.Add(this.label23);
            this.tabPage_Socket.Controls.Add(this.label22);
            this.tabPage_Socket.Controls.Add(this.label21);
            this.tabPage_Socket.Controls.Add(this.materialEarthing);
            this.tabPage_Socket.Controls.Add(this.materialCommon);
            this.tabPage_Socket.Controls.Add(this.checkboxCastPlateProfile);
            this.tabPage_Socket.Controls.Add(this.textboxCastPlateProfile);
            this.tabPage_Socket.Controls.Add(this.checkboxPlateMaterial_3);
            this.tabPage_Socket.Controls.Add(this.textboxPlateMaterial_3);
            this.tabPage_Socket.Controls.Add(this.checkboxPlateMaterial_2);
            this.tabPage_Socket.Controls.Add(this.textboxPlateMaterial_2);
            this.tabPage_Socket.Controls.Add(this.checkboxPlateMaterial_1);
            this.tabPage_Socket.Controls.Add(this.textboxPlateMaterial_1);
            this.tabPage_Socket.Controls.Add(this.checkboxPlateMaterial);
            this.tabPage_Socket.Controls.Add(this.textboxPlateMaterial);
            this.tabPage_Socket.Controls.Add(this.checkboxPlateProfile);
            this.tabPage_Socket.Controls.Add(this.textboxPlateProfile);
            this.tabPage_Socket.Controls.Add(this.checkboxPlateClass);
            this.tabPage_Socket.Controls.Add(this.textboxPlateClass);
            this.tabPage_Socket.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Socket.Name = "tabPage_Socket";
            this.tabPage_Socket.Size = new System.Drawing.Size(757, 281);
            this.tabPage_Socket.TabIndex = 4;
            this.tabPage_Socket.Text = "Socket common settings";
            this.tabPage_Socket.UseVisualStyleBackColor = true;
            // 
            // label27
            // 
            this.structuresExtender.SetAttributeName(this.label27, null);
            this.structuresExtender.SetAttributeTypeName(this.label27, null);
            this.label27.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label27, null);
            this.label27.Location = new System.Drawing.Point(12, 174);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(121, 13);
            this.label27.TabIndex = 38;
            this.label27.Text = "Assembly part profile:";
            // 
            // label26
            // 
            this.structuresExtender.SetAttributeName(this.label26, null);
            this.structuresExtender.SetAttributeTypeName(this.label26, null);
            this.label26.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label26, null);
            this.label26.Location = new System.Drawing.Point(12, 148);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(112, 13);
            this.label26.TabIndex = 37;
            this.label26.Text = "Assembly part material:";
            // 
            // label25
            // 
            this.structuresExtender.SetAttributeName(this.label25, null);
            this.structuresExtender.SetAttributeTypeName(this.label25, null);
            this.label25.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label25, null);
            this.label25.Location = new System.Drawing.Point(12, 122);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(76, 13);
            this.label25.TabIndex = 36;
            this.label25.Text = "Base material:";
            // 
            // label24
            // 
            this.structuresExtender.SetAttributeName(this.label24, null);
            this.structuresExtender.SetAttributeTypeName(this.label24, null);
            this.label24.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label24, null);
            this.label24.Location = new System.Drawing.Point(12, 96);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(96, 13);
            this.label24.TabIndex = 35;
            this.label24.Text = "Part material class:";
            // 
            // label23
            // 
            this.structuresExtender.SetAttributeName(this.label23, null);
            this.structuresExtender.SetAttributeTypeName(this.label23, null);
            this.label23.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label23, null);
            this.label23.Location = new System.Drawing.Point(12, 70);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(86, 13);
            this.label23.TabIndex = 34;
            this.label23.Text = "Base part profile:";
            // 
            // label22
            // 
            this.structuresExtender.SetAttributeName(this.label22, null);
            this.structuresExtender.SetAttributeTypeName(this.label22, null);
            this.label22.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label22, null);
            this.label22.Location = new System.Drawing.Point(12, 44);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(89, 13);
            this.label22.TabIndex = 33;
            this.label22.Text = "Part material class";
            // 
            // label21
            // 
            this.structuresExtender.SetAttributeName(this.label21, null);
            this.structuresExtender.SetAttributeTypeName(this.label21, null);
            this.label21.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label21, null);
            this.label21.Location = new System.Drawing.Point(12, 18);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(79, 13);
            this.label21.TabIndex = 32;
            this.label21.Text = "Base part type";
            // 
            // materialEarthing
            // 
            this.structuresExtender.SetAttributeName(this.materialEarthing, null);
            this.structuresExtender.SetAttributeTypeName(this.materialEarthing, null);
            this.materialEarthing.BackColor = System.Drawing.Color.Transparent;
            this.structuresExtender.SetBindPropertyName(this.materialEarthing, null);
            this.materialEarthing.Location = new System.Drawing.Point(299, 93);
            this.materialEarthing.Name = "materialEarthing";
            this.materialEarthing.SelectedMaterial = "";
            this.materialEarthing.Size = new System.Drawing.Size(88, 20);
            this.materialEarthing.TabIndex = 31;
            this.materialEarthing.SelectionDone += new System.EventHandler(this.materialEarthing_SelectionDone);
            // 
            // materialCommon
            // 
            this.structuresExtender.SetAttributeName(this.materialCommon, null);
            this.structuresExtender.SetAttributeTypeName(this.materialCommon, null);
            this.materialCommon.BackColor = System.Drawing.Color.Transparent;
            this.structuresExtender.SetBindPropertyName(this.materialCommon, null);
            this.materialCommon.Location = new System.Drawing.Point(299, 41);
            this.materialCommon.Name = "materialCommon";
            this.materialCommon.SelectedMaterial = "";
            this.materialCommon.Size = new System.Drawing.Size(88, 20);
            this.materialCommon.TabIndex = 30;
            this.materialCommon.SelectionDone += new System.EventHandler(this.materialCommon_SelectionDone);
            // 
            // checkboxCastPlateProfile
            // 
            this.structuresExtender.SetAttributeName(this.checkboxCastPlateProfile, "checkboxPlateProfile_3");
            this.structuresExtender.SetAttributeTypeName(this.checkboxCastPlateProfile, null);
            this.structuresExtender.SetBindPropertyName(this.checkboxCastPlateProfile, null);
            this.structuresExtender.SetIsFilter(this.checkboxCastPlateProfile, true);
            this.checkboxCastPlateProfile.Location = new System.Drawing.Point(121, 171);
            this.checkboxCastPlateProfile.Name = "checkboxCastPlateProfile";
            this.checkboxCastPlateProfile.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkboxCastPlateProfile.Size = new System.Drawing.Size(17, 20);
            this.checkboxCastPlateProfile.TabIndex = 28;
            this.checkboxCastPlateProfile.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkboxCastPlateProfile.UseVisualStyleBackColor = true;
            // 
            // textboxCastPlateProfile
            // 
            this.structuresExtender.SetAttributeName(this.textboxCastPlateProfile, "checkboxPlateProfile_3");
            this.structuresExtender.SetAttributeTypeName(this.textboxCastPlateProfile, EmbeddedStringLoader.LookupString(12446));
            this.structuresExtender.SetBindPropertyName(this.textboxCastPlateProfile, null);
            this.textboxCastPlateProfile.Location = new System.Drawing.Point(144, 171);
            this.textboxCastPlateProfile.Name = "textboxCastPlateProfile";
            this.textboxCastPlateProfile.Size = new System.Drawing.Size(149, 20);
            this.textboxCastPlateProfile.TabIndex = 29;
            // 
            // checkboxPlateMaterial_3
            // 
            this.structuresExtender.SetAttributeName(this.checkboxPlateMaterial_3, "checkboxPlateMaterial_3");
            this.structuresExtender.SetAttributeTypeName(this.checkboxPlateMaterial_3, null);
            this.structuresExtender.SetBindPropertyName(this.checkboxPlateMaterial_3, null);
            this.structuresExtender.SetIsFilter(this.checkboxPlateMaterial_3, true);
            this.checkboxPlateMaterial_3.Location = new System.Drawing.Point(121, 145);
            this.checkboxPlateMaterial_3.Name = "checkboxPlateMaterial_3";
            this.checkboxPlateMaterial_3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkboxPlateMaterial_3.Size = new System.Drawing.Size(17, 20);
            this.checkboxPlateMaterial_3.TabIndex = 26;
            this.checkboxPlateMaterial_3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkboxPlateMaterial_3.UseVisualStyleBackColor = true;
            // 
            // textboxPlateMaterial_3
            // 
            this.structuresExtender.SetAttributeName(this.textboxPlateMaterial_3, "checkboxPlateMaterial_3");
            this.structuresExtender.SetAttributeTypeName(this.textboxPlateMaterial_3, EmbeddedStringLoader.LookupString(12446));
            this.structuresExtender.SetBindPropertyName(this.textboxPlateMaterial_3, null);
            this.textboxPlateMaterial_3.Location = new System.Drawing.Point(144, 145);
            this.textboxPlateMaterial_3.Name = "textboxPlateMaterial_3";
            this.textboxPlateMaterial_3.Size = new System.Drawing.Size(149, 20);
            this.textboxPlateMaterial_3.TabIndex = 27;
            // 
            // checkboxPlateMaterial_2
            // 
            this.structuresExtender.SetAttributeName(this.checkboxPlateMaterial_2, "checkboxPlateMaterial_2");
            this.structuresExtender.SetAttributeTypeName(this.checkboxPlateMaterial_2, null);
            this.structuresExtender.SetBindPropertyName(this.checkboxPlateMaterial_2, null);
            this.structuresExtender.SetIsFilter(this.checkboxPlateMaterial_2, true);
            this.checkboxPlateMaterial_2.Location = new System.Drawing.Point(121, 119);
            this.checkboxPlateMaterial_2.Name = "checkboxPlateMaterial_2";
            this.checkboxPlateMaterial_2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkboxPlateMaterial_2.Size = new System.Drawing.Size(17, 20);
            this.checkboxPlateMaterial_2.TabIndex = 24;
            this.checkboxPlateMaterial_2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkboxPlateMaterial_2.UseVisualStyleBackColor = true;
            // 
            // textboxPlateMaterial_2
            // 
            this.structuresExtender.SetAttributeName(this.textboxPlateMaterial_2, "checkboxPlateMaterial_2");
            this.structuresExtender.SetAttributeTypeName(this.textboxPlateMaterial_2, EmbeddedStringLoader.LookupString(12446));
            this.structuresExtender.SetBindPropertyName(this.textboxPlateMaterial_2, null);
            this.textboxPlateMaterial_2.Location = new System.Drawing.Point(144, 119);
            this.textboxPlateMaterial_2.Name = "textboxPlateMaterial_2";
            this.textboxPlateMaterial_2.Size = new System.Drawing.Size(149, 20);
            this.textboxPlateMaterial_2.TabIndex = 25;
            // 
            // checkboxPlateMaterial_1
            // 
            this.structuresExtender.SetAttributeName(this.checkboxPlateMaterial_1, "checkboxPlateMaterial_1");
            this.structuresExtender.SetAttributeTypeName(this.checkboxPlateMaterial_1, null);
            this.structuresExtender.SetBindPropertyName(this.checkboxPlateMaterial_1, null);
            this.structuresExtender.SetIsFilter(this.checkboxPlateMaterial_1, true);
            this.checkboxPlateMaterial_1.Location = new System.Drawing.Point(121, 93);
            this.checkboxPlateMaterial_1.Name = "checkboxPlateMaterial_1";
            this.checkboxPlateMaterial_1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkboxPlateMaterial_1.Size = new System.Drawing.Size(17, 20);
            this.checkboxPlateMaterial_1.TabIndex = 22;
            this.checkboxPlateMaterial_1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkboxPlateMaterial_1.UseVisualStyleBackColor = true;
            // 
            // textboxPlateMaterial_1
            // 
            this.structuresExtender.SetAttributeName(this.textboxPlateMaterial_1, "checkboxPlateMaterial_1");
            this.structuresExtender.SetAttributeTypeName(this.textboxPlateMaterial_1, EmbeddedStringLoader.LookupString(12446));
            this.structuresExtender.SetBindPropertyName(this.textboxPlateMaterial_1, null);
            this.textboxPlateMaterial_1.Location = new System.Drawing.Point(144, 93);
            this.textboxPlateMaterial_1.Name = "textboxPlateMaterial_1";
            this.textboxPlateMaterial_1.Size = new System.Drawing.Size(149, 20);
            this.textboxPlateMaterial_1.TabIndex = 23;
            // 
            // checkboxPlateMaterial
            // 
            this.structuresExtender.SetAttributeName(this.checkboxPlateMaterial, EmbeddedStringLoader.LookupString(12598));
            this.structuresExtender.SetAttributeTypeName(this.checkboxPlateMaterial, null);
            this.structuresExtender.SetBindPropertyName(this.checkboxPlateMaterial, null);
            this.structuresExtender.SetIsFilter(this.checkboxPlateMaterial, true);
            this.checkboxPlateMaterial.Location = new System.Drawing.Point(121, 67);
            this.checkboxPlateMaterial.Name = "checkboxPlateMaterial";
            this.checkboxPlateMaterial.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkboxPlateMaterial.Size = new System.Drawing.Size(17, 20);
            this.checkboxPlateMaterial.TabIndex = 20;
            this.checkboxPlateMaterial.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkboxPlateMaterial.UseVisualStyleBackColor = true;
            // 
            // textboxPlateMaterial
            // 
            this.structuresExtender.SetAttributeName(this.textboxPlateMaterial, EmbeddedStringLoader.LookupString(12598));
            this.structuresExtender.SetAttributeTypeName(this.textboxPlateMaterial, EmbeddedStringLoader.LookupString(12446));
            this.structuresExtender.SetBindPropertyName(this.textboxPlateMaterial, null);
            this.textboxPlateMaterial.Location = new System.Drawing.Point(144, 67);
            this.textboxPlateMaterial.Name = "textboxPlateMaterial";
            this.textboxPlateMaterial.Size = new System.Drawing.Size(149, 20);
            this.textboxPlateMaterial.TabIndex = 21;
            // 
            // checkboxPlateProfile
            // 
            this.structuresExtender.SetAttributeName(this.checkboxPlateProfile, EmbeddedStringLoader.LookupString(12759));
            this.structuresExtender.SetAttributeTypeName(this.checkboxPlateProfile, null);
            this.structuresExtender.SetBindPropertyName(this.checkboxPlateProfile, null);
            this.structuresExtender.SetIsFilter(this.checkboxPlateProfile, true);
            this.checkboxPlateProfile.Location = new System.Drawing.Point(121, 41);
            this.checkboxPlateProfile.Name = "checkboxPlateProfile";
            this.checkboxPlateProfile.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkboxPlateProfile.Size = new System.Drawing.Size(17, 20);
            this.checkboxPlateProfile.TabIndex = 18;
            this.checkboxPlateProfile.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkboxPlateProfile.UseVisualStyleBackColor = true;
            // 
            // textboxPlateProfile
            // 
            this.structuresExtender.SetAttributeName(this.textboxPlateProfile, EmbeddedStringLoader.LookupString(12759));
            this.structuresExtender.SetAttributeTypeName(this.textboxPlateProfile, EmbeddedStringLoader.LookupString(12446));
            this.structuresExtender.SetBindPropertyName(this.textboxPlateProfile, null);
            this.textboxPlateProfile.Location = new System.Drawing.Point(144, 41);
            this.textboxPlateProfile.Name = "textboxPlateProfile";
            this.textboxPlateProfile.Size = new System.Drawing.Size(149, 20);
            this.textboxPlateProfile.TabIndex = 19;
            // 
            // checkboxPlateClass
            // 
            this.structuresExtender.SetAttributeName(this.checkboxPlateClass, EmbeddedStringLoader.LookupString(12799));
            this.structuresExtender.SetAttributeTypeName(this.checkboxPlateClass, null);
            this.structuresExtender.SetBindPropertyName(this.checkboxPlateClass, null);
            this.structuresExtender.SetIsFilter(this.checkboxPlateClass, true);
            this.checkboxPlateClass.Location = new System.Drawing.Point(121, 15);
            this.checkboxPlateClass.Name = "checkboxPlateClass";
            this.checkboxPlateClass.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkboxPlateClass.Size = new System.Drawing.Size(17, 20);
            this.checkboxPlateClass.TabIndex = 16;
            this.checkboxPlateClass.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkboxPlateClass.UseVisualStyleBackColor = true;
            // 
            // textboxPlateClass
            // 
            this.structuresExtender.SetAttributeName(this.textboxPlateClass, EmbeddedStringLoader.LookupString(12799));
            this.structuresExtender.SetAttributeTypeName(this.textboxPlateClass, EmbeddedStringLoader.LookupString(12446));
            this.structuresExtender.SetBindPropertyName(this.textboxPlateClass, null);
            this.textboxPlateClass.Location = new System.Drawing.Point(144, 15);
            this.textboxPlateClass.Name = "textboxPlateClass";
            this.textboxPlateClass.Size = new System.Drawing.Size(149, 20);
            this.textboxPlateClass.TabIndex = 17;
            // 
            // tabPageTexts
            // 
            this.structuresExtender.SetAttributeName(this.tabPageTexts, null);
            this.structuresExtender.SetAttributeTypeName(this.tabPageTexts, null);
            this.structuresExtender.SetBindPropertyName(this.tabPageTexts, null);
            this.tabPageTexts.Controls.Add(this.labelText4);
            this.tabPageTexts.Controls.Add(this.labelText3);
            this.tabPageTexts.Controls.Add(this.labelText2);
            this.tabPageTexts.Controls.Add(this.labelText1);
            this.tabPageTexts.Controls.Add(this.checkboxText1);
            this.tabPageTexts.Controls.Add(this.textboxText1);
            this.tabPageTexts.Controls.Add(this.textboxText2);
            this.tabPageTexts.Controls.Add(this.checkboxText3);
            this.tabPageTexts.Controls.Add(this.textboxText3);
            this.tabPageTexts.Controls.Add(this.checkboxText2);
            this.tabPageTexts.Controls.Add(this.textboxText4);
            this.tabPageTexts.Controls.Add(this.checkboxText4);
            this.tabPageTexts.Location = new System.Drawing.Point(4, 22);
            this.tabPageTexts.Name = EmbeddedStringLoader.LookupString(12691);
            this.tabPageTexts.Size = new System.Drawing.Size(757, 281);
            this.tabPageTexts.TabIndex = 5;
            this.tabPageTexts.Text = EmbeddedStringLoader.LookupString(12672);
            this.tabPageTexts.UseVisualStyleBackColor = true;
            // 
            // labelText4
            // 
            this.structuresExtender.SetAttributeName(this.labelText4, null);
            this.structuresExtender.SetAttributeTypeName(this.labelText4, null);
            this.labelText4.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelText4, null);
            this.labelText4.Location = new System.Drawing.Point(8, 93);
            this.labelText4.Name = EmbeddedStringLoader.LookupString(12727);
            this.labelText4.Size = new System.Drawing.Size(98, 13);
            this.labelText4.TabIndex = 19;
            this.labelText4.Text = EmbeddedStringLoader.LookupString(12705);
            // 
            // labelText3
            // 
            this.structuresExtender.SetAttributeName(this.labelText3, null);
            this.structuresExtender.SetAttributeTypeName(this.labelText3, null);
            this.labelText3.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelText3, null);
            this.labelText3.Location = new System.Drawing.Point(8, 67);
            this.labelText3.Name = EmbeddedStringLoader.LookupString(13906);
            this.labelText3.Size = new System.Drawing.Size(88, 13);
            this.labelText3.TabIndex = 18;
            this.labelText3.Text = EmbeddedStringLoader.LookupString(13888);
            // 
            // labelText2
            // 
            this.structuresExtender.SetAttributeName(this.labelText2, null);
            this.structuresExtender.SetAttributeTypeName(this.labelText2, null);
            this.labelText2.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelText2, null);
            this.labelText2.Location = new System.Drawing.Point(8, 41);
            this.labelText2.Name = EmbeddedStringLoader.LookupString(13937);
            this.labelText2.Size = new System.Drawing.Size(95, 13);
            this.labelText2.TabIndex = 17;
            this.labelText2.Text = EmbeddedStringLoader.LookupString(13922);
            // 
            // labelText1
            // 
            this.structuresExtender.SetAttributeName(this.labelText1, null);
            this.structuresExtender.SetAttributeTypeName(this.labelText1, null);
            this.labelText1.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelText1, null);
            this.labelText1.Location = new System.Drawing.Point(8, 15);
            this.labelText1.Name = EmbeddedStringLoader.LookupString(13854);
            this.labelText1.Size = new System.Drawing.Size(85, 13);
            this.labelText1.TabIndex = 16;
            this.labelText1.Text = EmbeddedStringLoader.LookupString(13839);
            // 
            // checkboxText1
            // 
            this.structuresExtender.SetAttributeName(this.checkboxText1, EmbeddedStringLoader.LookupString(13887));
            this.structuresExtender.SetAttributeTypeName(this.checkboxText1, null);
            this.structuresExtender.SetBindPropertyName(this.checkboxText1, null);
            this.structuresExtender.SetIsFilter(this.checkboxText1, true);
            this.checkboxText1.Location = new System.Drawing.Point(118, 12);
            this.checkboxText1.Name = EmbeddedStringLoader.LookupString(13858);
            this.checkboxText1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkboxText1.Size = new System.Drawing.Size(16, 20);
            this.checkboxText1.TabIndex = 8;
            this.checkboxText1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkboxText1.UseVisualStyleBackColor = true;
            // 
            // textboxText1
            // 
            this.textboxText1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.structuresExtender.SetAttributeName(this.textboxText1, EmbeddedStringLoader.LookupString(13887));
            this.structuresExtender.SetAttributeTypeName(this.textboxText1, EmbeddedStringLoader.LookupString(12446));
            this.structuresExtender.SetBindPropertyName(this.textboxText1, null);
            this.textboxText1.Location = new System.Drawing.Point(140, 12);
            this.textboxText1.Name = EmbeddedStringLoader.LookupString(14035);
            this.textboxText1.Size = new System.Drawing.Size(342, 20);
            this.textboxText1.TabIndex = 9;
            // 
            // textboxText2
            // 
            this.textboxText2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.structuresExtender.SetAttributeName(this.textboxText2, EmbeddedStringLoader.LookupString(14016));
            this.structuresExtender.SetAttributeTypeName(this.textboxText2, EmbeddedStringLoader.LookupString(12446));
            this.structuresExtender.SetBindPropertyName(this.textboxText2, null);
            this.textboxText2.Location = new System.Drawing.Point(140, 38);
            this.textboxText2.Name = EmbeddedStringLoader.LookupString(14068);
            this.textboxText2.Size = new System.Drawing.Size(342, 20);
            this.textboxText2.TabIndex = 11;
            // 
            // checkboxText3
            // 
            this.structuresExtender.SetAttributeName(this.checkboxText3, EmbeddedStringLoader.LookupString(14049));
            this.structuresExtender.SetAttributeTypeName(this.checkboxText3, null);
            this.structuresExtender.SetBindPropertyName(this.checkboxText3, null);
            this.structuresExtender.SetIsFilter(this.checkboxText3, true);
            this.checkboxText3.Location = new System.Drawing.Point(118, 64);
            this.checkboxText3.Name = EmbeddedStringLoader.LookupString(13970);
            this.checkboxText3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkboxText3.Size = new System.Drawing.Size(16, 20);
            this.checkboxText3.TabIndex = 12;
            this.checkboxText3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkboxText3.UseVisualStyleBackColor = true;
            // 
            // textboxText3
            // 
            this.textboxText3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.structuresExtender.SetAttributeName(this.textboxText3, EmbeddedStringLoader.LookupString(14049));
            this.structuresExtender.SetAttributeTypeName(this.textboxText3, EmbeddedStringLoader.LookupString(12446));
            this.structuresExtender.SetBindPropertyName(this.textboxText3, null);
            this.textboxText3.Location = new System.Drawing.Point(140, 64);
            this.textboxText3.Name = EmbeddedStringLoader.LookupString(13955);
            this.textboxText3.Size = new System.Drawing.Size(342, 20);
            this.textboxText3.TabIndex = 13;
            // 
            // checkboxText2
            // 
            this.structuresExtender.SetAttributeName(this.checkboxText2, EmbeddedStringLoader.LookupString(14016));
            this.structuresExtender.SetAttributeTypeName(this.checkboxText2, null);
            this.structuresExtender.SetBindPropertyName(this.checkboxText2, null);
            this.structuresExtender.SetIsFilter(this.checkboxText2, true);
            this.checkboxText2.Location = new System.Drawing.Point(118, 38);
            this.checkboxText2.Name = EmbeddedStringLoader.LookupString(14000);
            this.checkboxText2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkboxText2.Size = new System.Drawing.Size(16, 20);
            this.checkboxText2.TabIndex = 10;
            this.checkboxText2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkboxText2.UseVisualStyleBackColor = true;
            // 
            // textboxText4
            // 
            this.textboxText4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.structuresExtender.SetAttributeName(this.textboxText4, EmbeddedStringLoader.LookupString(13997));
            this.structuresExtender.SetAttributeTypeName(this.textboxText4, EmbeddedStringLoader.LookupString(12446));
            this.structuresExtender.SetBindPropertyName(this.textboxText4, null);
            this.textboxText4.Location = new System.Drawing.Point(140, 90);
            this.textboxText4.Name = EmbeddedStringLoader.LookupString(14163);
            this.textboxText4.Size = new System.Drawing.Size(342, 20);
            this.textboxText4.TabIndex = 15;
            // 
            // checkboxText4
            // 
            this.structuresExtender.SetAttributeName(this.checkboxText4, EmbeddedStringLoader.LookupString(13997));
            this.structuresExtender.SetAttributeTypeName(this.checkboxText4, null);
            this.structuresExtender.SetBindPropertyName(this.checkboxText4, null);
            this.structuresExtender.SetIsFilter(this.checkboxText4, true);
            this.checkboxText4.Location = new System.Drawing.Point(118, 90);
            this.checkboxText4.Name = EmbeddedStringLoader.LookupString(14156);
            this.checkboxText4.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkboxText4.Size = new System.Drawing.Size(16, 20);
            this.checkboxText4.TabIndex = 14;
            this.checkboxText4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkboxText4.UseVisualStyleBackColor = true;
            // 
            // tabPageGrid
            // 
            this.structuresExtender.SetAttributeName(this.tabPageGrid, null);
            this.structuresExtender.SetAttributeTypeName(this.tabPageGrid, null);
            this.structuresExtender.SetBindPropertyName(this.tabPageGrid, null);
            this.tabPageGrid.Controls.Add(this.comboboxR4);
            this.tabPageGrid.Controls.Add(this.labelR4);
            this.tabPageGrid.Controls.Add(this.checkboxR4);
            this.tabPageGrid.Controls.Add(this.checkboxR3C7);
            this.tabPageGrid.Controls.Add(this.textboxR3C7);
            this.tabPageGrid.Controls.Add(this.labelMidC7);
            this.tabPageGrid.Controls.Add(this.checkboxR3C6);
            this.tabPageGrid.Controls.Add(this.textboxR3C6);
            this.tabPageGrid.Controls.Add(this.labelMidC6);
            this.tabPageGrid.Controls.Add(this.checkboxR3C5);
            this.tabPageGrid.Controls.Add(this.textboxR3C5);
            this.tabPageGrid.Controls.Add(this.labelMidC5);
            this.tabPageGrid.Controls.Add(this.checkboxR3C4);
            this.tabPageGrid.Controls.Add(this.comboboxR3C4);
            this.tabPageGrid.Controls.Add(this.labelMidC4);
            this.tabPageGrid.Controls.Add(this.checkboxR3C3);
            this.tabPageGrid.Controls.Add(this.labelMidC3);
            this.tabPageGrid.Controls.Add(this.textboxR3C3);
            this.tabPageGrid.Controls.Add(this.checkboxR3C2);
            this.tabPageGrid.Controls.Add(this.labelMidC2);
            this.tabPageGrid.Controls.Add(this.checkboxR3C1);
            this.tabPageGrid.Controls.Add(this.labelMidC1);
            this.tabPageGrid.Controls.Add(this.checkboxR2C7);
            this.tabPageGrid.Controls.Add(this.checkboxR1C7);
            this.tabPageGrid.Controls.Add(this.textboxR2C7);
            this.tabPageGrid.Controls.Add(this.textboxR1C7);
            this.tabPageGrid.Controls.Add(this.labelTopC7);
            this.tabPageGrid.Controls.Add(this.labelTopC6);
            this.tabPageGrid.Controls.Add(this.checkboxR2C6);
            this.tabPageGrid.Controls.Add(this.checkboxR1C6);
            this.tabPageGrid.Controls.Add(this.textboxR2C6);
            this.tabPageGrid.Controls.Add(this.textboxR1C6);
            this.tabPageGrid.Controls.Add(this.checkboxR2C5);
            this.tabPageGrid.Controls.Add(this.checkboxR1C5);
            this.tabPageGrid.Controls.Add(this.labelTopC5);
            this.tabPageGrid.Controls.Add(this.checkboxR2C4);
            this.tabPageGrid.Controls.Add(this.checkboxR1C4);
            this.tabPageGrid.Controls.Add(this.labelTopC4);
            this.tabPageGrid.Controls.Add(this.checkboxR2C3);
            this.tabPageGrid.Controls.Add(this.checkboxR1C3);
            this.tabPageGrid.Controls.Add(this.textboxR2C3);
            this.tabPageGrid.Controls.Add(this.textboxR1C3);
            this.tabPageGrid.Controls.Add(this.labelTopC3);
            this.tabPageGrid.Controls.Add(this.checkboxR2C2);
            this.tabPageGrid.Controls.Add(this.labelTopC2);
            this.tabPageGrid.Controls.Add(this.checkboxR1C2);
            this.tabPageGrid.Controls.Add(this.checkboxR2C1);
            this.tabPageGrid.Controls.Add(this.textboxR2C1);
            this.tabPageGrid.Controls.Add(this.checkboxR1C1);
            this.tabPageGrid.Controls.Add(this.labelTopC1);
            this.tabPageGrid.Controls.Add(this.textboxR1C1);
            this.tabPageGrid.Controls.Add(this.imageComboR3C2);
            this.tabPageGrid.Controls.Add(this.imageComboR3C1);
            this.tabPageGrid.Controls.Add(this.imageComboR2C5);
            this.tabPageGrid.Controls.Add(this.imageComboR1C5);
            this.tabPageGrid.Controls.Add(this.imageComboR2C4);
            this.tabPageGrid.Controls.Add(this.imageComboR1C4);
            this.tabPageGrid.Controls.Add(this.imageComboR2C2);
            this.tabPageGrid.Controls.Add(this.imageComboR1C2);
            this.tabPageGrid.Location = new System.Drawing.Point(4, 22);
            this.tabPageGrid.Name = EmbeddedStringLoader.LookupString(14201);
            this.tabPageGrid.Size = new System.Drawing.Size(757, 281);
            this.tabPageGrid.TabIndex = 6;
            this.tabPageGrid.Text = EmbeddedStringLoader.LookupString(14178);
            this.tabPageGrid.UseVisualStyleBackColor = true;
            // 
            // comboboxR4
            // 
            this.structuresExtender.SetAttributeName(this.comboboxR4, EmbeddedStringLoader.LookupString(14097));
            this.structuresExtender.SetAttributeTypeName(this.comboboxR4, "(System.Int32)");
            this.comboboxR4.AutoCompleteCustomSource.AddRange(new string[] {
            EmbeddedStringLoader.LookupString(14086),
            EmbeddedStringLoader.LookupString(14143)});
            this.structuresExtender.SetBindPropertyName(this.comboboxR4, "SelectedIndex");
            this.comboboxR4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboboxR4.FormattingEnabled = true;
            this.comboboxR4.Items.AddRange(new object[] {
            EmbeddedStringLoader.LookupString(14086),
            EmbeddedStringLoader.LookupString(14143)});
            this.comboboxR4.Location = new System.Drawing.Point(56, 227);
            this.comboboxR4.Name = EmbeddedStringLoader.LookupString(14097);
            this.comboboxR4.Size = new System.Drawing.Size(141, 21);
            this.comboboxR4.TabIndex = 117;
            // 
            // labelR4
            // 
            this.structuresExtender.SetAttributeName(this.labelR4, null);
            this.structuresExtender.SetAttributeTypeName(this.labelR4, null);
            this.labelR4.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelR4, null);
            this.labelR4.Location = new System.Drawing.Point(56, 207);
            this.labelR4.Name = EmbeddedStringLoader.LookupString(14122);
            this.labelR4.Size = new System.Drawing.Size(142, 13);
            this.labelR4.TabIndex = 116;
            this.labelR4.Text = EmbeddedStringLoader.LookupString(14290);
            // 
            // checkboxR4
            // 
            this.structuresExtender.SetAttributeName(this.checkboxR4, EmbeddedStringLoader.LookupString(14097));
            this.structuresExtender.SetAttributeTypeName(this.checkboxR4, null);
            this.checkboxR4.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.checkboxR4, null);
            this.checkboxR4.Checked = true;
            this.checkboxR4.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.checkboxR4, true);
            this.checkboxR4.Location = new System.Drawing.Point(34, 230);
            this.checkboxR4.Name = EmbeddedStringLoader.LookupString(14327);
            this.HelpKeywords.SetShowHelp(this.checkboxR4, true);
            this.checkboxR4.Size = new System.Drawing.Size(15, 14);
            this.checkboxR4.TabIndex = 115;
            this.checkboxR4.UseVisualStyleBackColor = true;
            // 
            // checkboxR3C7
            // 
            this.structuresExtender.SetAttributeName(this.checkboxR3C7, EmbeddedStringLoader.LookupString(14310));
            this.structuresExtender.SetAttributeTypeName(this.checkboxR3C7, null);
            this.checkboxR3C7.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.checkboxR3C7, null);
            this.checkboxR3C7.Checked = true;
            this.checkboxR3C7.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.checkboxR3C7, true);
            this.checkboxR3C7.Location = new System.Drawing.Point(621, 156);
            this.checkboxR3C7.Name = EmbeddedStringLoader.LookupString(14227);
            this.checkboxR3C7.Size = new System.Drawing.Size(15, 14);
            this.checkboxR3C7.TabIndex = 114;
            this.checkboxR3C7.UseVisualStyleBackColor = true;
            // 
            // textboxR3C7
            // 
            this.structuresExtender.SetAttributeName(this.textboxR3C7, EmbeddedStringLoader.LookupString(14310));
            this.structuresExtender.SetAttributeTypeName(this.textboxR3C7, "(System.String)");
            this.structuresExtender.SetBindPropertyName(this.textboxR3C7, null);
            this.textboxR3C7.Location = new System.Drawing.Point(640, 153);
            this.textboxR3C7.Name = EmbeddedStringLoader.LookupString(14310);
            this.textboxR3C7.Size = new System.Drawing.Size(50, 20);
            this.textboxR3C7.TabIndex = 113;
            // 
            // labelMidC7
            // 
            this.structuresExtender.SetAttributeName(this.labelMidC7, null);
            this.structuresExtender.SetAttributeTypeName(this.labelMidC7, null);
            this.labelMidC7.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelMidC7, null);
            this.labelMidC7.Location = new System.Drawing.Point(640, 128);
            this.labelMidC7.Name = EmbeddedStringLoader.LookupString(14210);
            this.labelMidC7.Size = new System.Drawing.Size(82, 13);
            this.labelMidC7.TabIndex = 112;
            this.labelMidC7.Text = EmbeddedStringLoader.LookupString(14269);
            // 
            // checkboxR3C6
            // 
            this.structuresExtender.SetAttributeName(this.checkboxR3C6, EmbeddedStringLoader.LookupString(14242));
            this.structuresExtender.SetAttributeTypeName(this.checkboxR3C6, null);
            this.checkboxR3C6.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.checkboxR3C6, null);
            this.checkboxR3C6.Checked = true;
            this.checkboxR3C6.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.checkboxR3C6, true);
            this.checkboxR3C6.Location = new System.Drawing.Point(542, 156);
            this.checkboxR3C6.Name = EmbeddedStringLoader.LookupString(13394);
            this.checkboxR3C6.Size = new System.Drawing.Size(15, 14);
            this.checkboxR3C6.TabIndex = 111;
            this.checkboxR3C6.UseVisualStyleBackColor = true;
            // 
            // textboxR3C6
            // 
            this.structuresExtender.SetAttributeName(this.textboxR3C6, EmbeddedStringLoader.LookupString(14242));
            this.structuresExtender.SetAttributeTypeName(this.textboxR3C6, "(System.String)");
            this.structuresExtender.SetBindPropertyName(this.textboxR3C6, null);
            this.textboxR3C6.Location = new System.Drawing.Point(561, 153);
            this.textboxR3C6.Name = EmbeddedStringLoader.LookupString(13388);
            this.textboxR3C6.Size = new System.Drawing.Size(50, 20);
            this.textboxR3C6.TabIndex = 110;
            // 
            // labelMidC6
            // 
            this.structuresExtender.SetAttributeName(this.labelMidC6, null);
            this.structuresExtender.SetAttributeTypeName(this.labelMidC6, null);
            this.labelMidC6.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelMidC6, null);
            this.labelMidC6.Location = new System.Drawing.Point(561, 128);
            this.labelMidC6.Name = EmbeddedStringLoader.LookupString(13431);
            this.labelMidC6.Size = new System.Drawing.Size(72, 13);
            this.labelMidC6.TabIndex = 109;
            this.labelMidC6.Text = EmbeddedStringLoader.LookupString(13435);
            // 
            // checkboxR3C5
            // 
            this.structuresExtender.SetAttributeName(this.checkboxR3C5, EmbeddedStringLoader.LookupString(13416));
            this.structuresExtender.SetAttributeTypeName(this.checkboxR3C5, null);
            this.checkboxR3C5.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.checkboxR3C5, null);
            this.checkboxR3C5.Checked = true;
            this.checkboxR3C5.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.checkboxR3C5, true);
            this.checkboxR3C5.Location = new System.Drawing.Point(413, 156);
            this.checkboxR3C5.Name = EmbeddedStringLoader.LookupString(13340);
            this.checkboxR3C5.Size = new System.Drawing.Size(15, 14);
            this.checkboxR3C5.TabIndex = 108;
            this.checkboxR3C5.UseVisualStyleBackColor = true;
            // 
            // textboxR3C5
            // 
            this.structuresExtender.SetAttributeName(this.textboxR3C5, EmbeddedStringLoader.LookupString(13416));
            this.structuresExtender.SetAttributeTypeName(this.textboxR3C5, EmbeddedStringLoader.LookupString(12446));
            this.structuresExtender.SetBindPropertyName(this.textboxR3C5, null);
            this.textboxR3C5.Location = new System.Drawing.Point(433, 153);
            this.textboxR3C5.Name = EmbeddedStringLoader.LookupString(13416);
            this.textboxR3C5.Size = new System.Drawing.Size(100, 20);
            this.textboxR3C5.TabIndex = 107;
            // 
            // labelMidC5
            // 
            this.structuresExtender.SetAttributeName(this.labelMidC5, null);
            this.structuresExtender.SetAttributeTypeName(this.labelMidC5, null);
            this.labelMidC5.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelMidC5, null);
            this.labelMidC5.Location = new System.Drawing.Point(433, 128);
            this.labelMidC5.Name = EmbeddedStringLoader.LookupString(13314);
            this.labelMidC5.Size = new System.Drawing.Size(75, 13);
            this.labelMidC5.TabIndex = 106;
            this.labelMidC5.Text = EmbeddedStringLoader.LookupString(13365);
            // 
            // checkboxR3C4
            // 
            this.structuresExtender.SetAttributeName(this.checkboxR3C4, EmbeddedStringLoader.LookupString(13371));
            this.structuresExtender.SetAttributeTypeName(this.checkboxR3C4, null);
            this.checkboxR3C4.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.checkboxR3C4, null);
            this.checkboxR3C4.Checked = true;
            this.checkboxR3C4.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.checkboxR3C4, true);
            this.checkboxR3C4.Location = new System.Drawing.Point(314, 156);
            this.checkboxR3C4.Name = EmbeddedStringLoader.LookupString(13353);
            this.checkboxR3C4.Size = new System.Drawing.Size(15, 14);
            this.checkboxR3C4.TabIndex = 105;
            this.checkboxR3C4.UseVisualStyleBackColor = true;
            // 
            // comboboxR3C4
            // 
            this.structuresExtender.SetAttributeName(this.comboboxR3C4, EmbeddedStringLoader.LookupString(13371));
            this.structuresExtender.SetAttributeTypeName(this.comboboxR3C4, "(System.Int32)");
            this.structuresExtender.SetBindPropertyName(this.comboboxR3C4, "SelectedIndex");
            this.comboboxR3C4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboboxR3C4.FormattingEnabled = true;
            this.comboboxR3C4.Items.AddRange(new object[] {
            EmbeddedStringLoader.LookupString(16047),
            EmbeddedStringLoader.LookupString(16215)});
            this.comboboxR3C4.Location = new System.Drawing.Point(335, 153);
            this.comboboxR3C4.Name = EmbeddedStringLoader.LookupString(13371);
            this.comboboxR3C4.Size = new System.Drawing.Size(68, 21);
            this.comboboxR3C4.TabIndex = 104;
            // 
            // labelMidC4
            // 
            this.structuresExtender.SetAttributeName(this.labelMidC4, null);
            this.structuresExtender.SetAttributeTypeName(this.labelMidC4, null);
            this.labelMidC4.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelMidC4, null);
            this.labelMidC4.Location = new System.Drawing.Point(335, 128);
            this.labelMidC4.Name = EmbeddedStringLoader.LookupString(13529);
            this.labelMidC4.Size = new System.Drawing.Size(56, 13);
            this.labelMidC4.TabIndex = 103;
            this.labelMidC4.Text = EmbeddedStringLoader.LookupString(13510);
            // 
            // checkboxR3C3
            // 
            this.structuresExtender.SetAttributeName(this.checkboxR3C3, EmbeddedStringLoader.LookupString(13514));
            this.structuresExtender.SetAttributeTypeName(this.checkboxR3C3, null);
            this.checkboxR3C3.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.checkboxR3C3, null);
            this.checkboxR3C3.Checked = true;
            this.checkboxR3C3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.checkboxR3C3, true);
            this.checkboxR3C3.Location = new System.Drawing.Point(234, 156);
            this.checkboxR3C3.Name = EmbeddedStringLoader.LookupString(13567);
            this.checkboxR3C3.Size = new System.Drawing.Size(15, 14);
            this.checkboxR3C3.TabIndex = 102;
            this.checkboxR3C3.UseVisualStyleBackColor = true;
            // 
            // labelMidC3
            // 
            this.structuresExtender.SetAttributeName(this.labelMidC3, null);
            this.structuresExtender.SetAttributeTypeName(this.labelMidC3, null);
            this.labelMidC3.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelMidC3, null);
            this.labelMidC3.Location = new System.Drawing.Point(255, 128);
            this.labelMidC3.Name = EmbeddedStringLoader.LookupString(13538);
            this.labelMidC3.Size = new System.Drawing.Size(79, 13);
            this.labelMidC3.TabIndex = 101;
            this.labelMidC3.Text = EmbeddedStringLoader.LookupString(13547);
            // 
            // textboxR3C3
            // 
            this.structuresExtender.SetAttributeName(this.textboxR3C3, EmbeddedStringLoader.LookupString(13514));
            this.structuresExtender.SetAttributeTypeName(this.textboxR3C3, "(System.String)");
            this.structuresExtender.SetBindPropertyName(this.textboxR3C3, null);
            this.textboxR3C3.Location = new System.Drawing.Point(255, 153);
            this.textboxR3C3.Name = EmbeddedStringLoader.LookupString(13464);
            this.textboxR3C3.Size = new System.Drawing.Size(50, 20);
            this.textboxR3C3.TabIndex = 100;
            // 
            // checkboxR3C2
            // 
            this.structuresExtender.SetAttributeName(this.checkboxR3C2, EmbeddedStringLoader.LookupString(13453));
            this.structuresExtender.SetAttributeTypeName(this.checkboxR3C2, null);
            this.checkboxR3C2.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.checkboxR3C2, null);
            this.checkboxR3C2.Checked = true;
            this.checkboxR3C2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.checkboxR3C2, true);
            this.checkboxR3C2.Location = new System.Drawing.Point(135, 156);
            this.checkboxR3C2.Name = EmbeddedStringLoader.LookupString(13489);
            this.checkboxR3C2.Size = new System.Drawing.Size(15, 14);
            this.checkboxR3C2.TabIndex = 99;
            this.checkboxR3C2.UseVisualStyleBackColor = true;
            // 
            // labelMidC2
            // 
            this.structuresExtender.SetAttributeName(this.labelMidC2, null);
            this.structuresExtender.SetAttributeTypeName(this.labelMidC2, null);
            this.labelMidC2.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelMidC2, null);
            this.labelMidC2.Location = new System.Drawing.Point(156, 128);
            this.labelMidC2.Name = EmbeddedStringLoader.LookupString(13478);
            this.labelMidC2.Size = new System.Drawing.Size(102, 13);
            this.labelMidC2.TabIndex = 97;
            this.labelMidC2.Text = EmbeddedStringLoader.LookupString(13487);
            // 
            // checkboxR3C1
            // 
            this.structuresExtender.SetAttributeName(this.checkboxR3C1, EmbeddedStringLoader.LookupString(13656));
            this.structuresExtender.SetAttributeTypeName(this.checkboxR3C1, null);
            this.checkboxR3C1.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.checkboxR3C1, null);
            this.checkboxR3C1.Checked = true;
            this.checkboxR3C1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.checkboxR3C1, true);
            this.checkboxR3C1.Location = new System.Drawing.Point(34, 156);
            this.checkboxR3C1.Name = EmbeddedStringLoader.LookupString(13644);
            this.checkboxR3C1.Size = new System.Drawing.Size(15, 14);
            this.checkboxR3C1.TabIndex = 96;
            this.checkboxR3C1.UseVisualStyleBackColor = true;
            // 
            // labelMidC1
            // 
            this.structuresExtender.SetAttributeName(this.labelMidC1, null);
            this.structuresExtender.SetAttributeTypeName(this.labelMidC1, null);
            this.labelMidC1.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelMidC1, null);
            this.labelMidC1.Location = new System.Drawing.Point(56, 128);
            this.labelMidC1.Name = EmbeddedStringLoader.LookupString(13682);
            this.labelMidC1.Size = new System.Drawing.Size(94, 13);
            this.labelMidC1.TabIndex = 95;
            this.labelMidC1.Text = EmbeddedStringLoader.LookupString(13691);
            // 
            // checkboxR2C7
            // 
            this.structuresExtender.SetAttributeName(this.checkboxR2C7, EmbeddedStringLoader.LookupString(13674));
            this.structuresExtender.SetAttributeTypeName(this.checkboxR2C7, null);
            this.checkboxR2C7.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.checkboxR2C7, null);
            this.checkboxR2C7.Checked = true;
            this.checkboxR2C7.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.checkboxR2C7, true);
            this.checkboxR2C7.Location = new System.Drawing.Point(590, 86);
            this.checkboxR2C7.Name = EmbeddedStringLoader.LookupString(13572);
            this.checkboxR2C7.Size = new System.Drawing.Size(15, 14);
            this.checkboxR2C7.TabIndex = 93;
            this.checkboxR2C7.UseVisualStyleBackColor = true;
            // 
            // checkboxR1C7
            // 
            this.structuresExtender.SetAttributeName(this.checkboxR1C7, EmbeddedStringLoader.LookupString(13616));
            this.structuresExtender.SetAttributeTypeName(this.checkboxR1C7, null);
            this.checkboxR1C7.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.checkboxR1C7, null);
            this.checkboxR1C7.Checked = true;
            this.checkboxR1C7.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.checkboxR1C7, true);
            this.checkboxR1C7.Location = new System.Drawing.Point(590, 60);
            this.checkboxR1C7.Name = EmbeddedStringLoader.LookupString(13602);
            this.checkboxR1C7.Size = new System.Drawing.Size(15, 14);
            this.checkboxR1C7.TabIndex = 92;
            this.checkboxR1C7.UseVisualStyleBackColor = true;
            // 
            // textboxR2C7
            // 
            this.structuresExtender.SetAttributeName(this.textboxR2C7, EmbeddedStringLoader.LookupString(13674));
            this.structuresExtender.SetAttributeTypeName(this.textboxR2C7, "(System.String)");
            this.structuresExtender.SetBindPropertyName(this.textboxR2C7, null);
            this.textboxR2C7.Location = new System.Drawing.Point(611, 83);
            this.textboxR2C7.Name = EmbeddedStringLoader.LookupString(13674);
            this.textboxR2C7.Size = new System.Drawing.Size(50, 20);
            this.textboxR2C7.TabIndex = 91;
            // 
            // textboxR1C7
            // 
            this.structuresExtender.SetAttributeName(this.textboxR1C7, EmbeddedStringLoader.LookupString(13616));
            this.structuresExtender.SetAttributeTypeName(this.textboxR1C7, "(System.String)");
            this.structuresExtender.SetBindPropertyName(this.textboxR1C7, null);
            this.textboxR1C7.Location = new System.Drawing.Point(611, 57);
            this.textboxR1C7.Name = EmbeddedStringLoader.LookupString(13616);
            this.textboxR1C7.Size = new System.Drawing.Size(50, 20);
            this.textboxR1C7.TabIndex = 90;
            // 
            // labelTopC7
            // 
            this.structuresExtender.SetAttributeName(this.labelTopC7, null);
            this.structuresExtender.SetAttributeTypeName(this.labelTopC7, null);
            this.labelTopC7.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelTopC7, null);
            this.labelTopC7.Location = new System.Drawing.Point(611, 33);
            this.labelTopC7.Name = EmbeddedStringLoader.LookupString(13790);
            this.labelTopC7.Size = new System.Drawing.Size(53, 13);
            this.labelTopC7.TabIndex = 89;
            this.labelTopC7.Text = EmbeddedStringLoader.LookupString(13760);
            // 
            // labelTopC6
            // 
            this.structuresExtender.SetAttributeName(this.labelTopC6, null);
            this.structuresExtender.SetAttributeTypeName(this.labelTopC6, null);
            this.labelTopC6.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelTopC6, null);
            this.labelTopC6.Location = new System.Drawing.Point(532, 33);
            this.labelTopC6.Name = EmbeddedStringLoader.LookupString(13813);
            this.labelTopC6.Size = new System.Drawing.Size(62, 13);
            this.labelTopC6.TabIndex = 88;
            this.labelTopC6.Text = EmbeddedStringLoader.LookupString(13822);
            // 
            // checkboxR2C6
            // 
            this.structuresExtender.SetAttributeName(this.checkboxR2C6, EmbeddedStringLoader.LookupString(13794));
            this.structuresExtender.SetAttributeTypeName(this.checkboxR2C6, null);
            this.checkboxR2C6.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.checkboxR2C6, null);
            this.checkboxR2C6.Checked = true;
            this.checkboxR2C6.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.checkboxR2C6, true);
            this.checkboxR2C6.Location = new System.Drawing.Point(512, 86);
            this.checkboxR2C6.Name = EmbeddedStringLoader.LookupString(13727);
            this.checkboxR2C6.Size = new System.Drawing.Size(15, 14);
            this.checkboxR2C6.TabIndex = 87;
            this.checkboxR2C6.UseVisualStyleBackColor = true;
            // 
            // checkboxR1C6
            // 
            this.structuresExtender.SetAttributeName(this.checkboxR1C6, EmbeddedStringLoader.LookupString(13707));
            this.structuresExtender.SetAttributeTypeName(this.checkboxR1C6, null);
            this.checkboxR1C6.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.checkboxR1C6, null);
            this.checkboxR1C6.Checked = true;
            this.checkboxR1C6.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.checkboxR1C6, true);
            this.checkboxR1C6.Location = new System.Drawing.Point(512, 60);
            this.checkboxR1C6.Name = EmbeddedStringLoader.LookupString(13732);
            this.checkboxR1C6.Size = new System.Drawing.Size(15, 14);
            this.checkboxR1C6.TabIndex = 86;
            this.checkboxR1C6.UseVisualStyleBackColor = true;
            // 
            // textboxR2C6
            // 
            this.structuresExtender.SetAttributeName(this.textboxR2C6, EmbeddedStringLoader.LookupString(13794));
            this.structuresExtender.SetAttributeTypeName(this.textboxR2C6, "(System.String)");
            this.structuresExtender.SetBindPropertyName(this.textboxR2C6, null);
            this.textboxR2C6.Location = new System.Drawing.Point(532, 83);
            this.textboxR2C6.Name = EmbeddedStringLoader.LookupString(13794);
            this.textboxR2C6.Size = new System.Drawing.Size(50, 20);
            this.textboxR2C6.TabIndex = 85;
            // 
            // textboxR1C6
            // 
            this.structuresExtender.SetAttributeName(this.textboxR1C6, EmbeddedStringLoader.LookupString(13707));
            this.structuresExtender.SetAttributeTypeName(this.textboxR1C6, "(System.String)");
            this.structuresExtender.SetBindPropertyName(this.textboxR1C6, null);
            this.textboxR1C6.Location = new System.Drawing.Point(532, 57);
            this.textboxR1C6.Name = EmbeddedStringLoader.LookupString(13707);
            this.textboxR1C6.Size = new System.Drawing.Size(50, 20);
            this.textboxR1C6.TabIndex = 84;
            // 
            // checkboxR2C5
            // 
            this.structuresExtender.SetAttributeName(this.checkboxR2C5, EmbeddedStringLoader.LookupString(10835));
            this.structuresExtender.SetAttributeTypeName(this.checkboxR2C5, null);
            this.checkboxR2C5.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.checkboxR2C5, null);
            this.checkboxR2C5.Checked = true;
            this.checkboxR2C5.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.checkboxR2C5, true);
            this.checkboxR2C5.Location = new System.Drawing.Point(413, 86);
            this.checkboxR2C5.Name = EmbeddedStringLoader.LookupString(10828);
            this.checkboxR2C5.Size = new System.Drawing.Size(15, 14);
            this.checkboxR2C5.TabIndex = 83;
            this.checkboxR2C5.UseVisualStyleBackColor = true;
            // 
            // checkboxR1C5
            // 
            this.structuresExtender.SetAttributeName(this.checkboxR1C5, EmbeddedStringLoader.LookupString(10875));
            this.structuresExtender.SetAttributeTypeName(this.checkboxR1C5, null);
            this.checkboxR1C5.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.checkboxR1C5, null);
            this.checkboxR1C5.Checked = true;
            this.checkboxR1C5.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.checkboxR1C5, true);
            this.checkboxR1C5.Location = new System.Drawing.Point(413, 60);
            this.checkboxR1C5.Name = EmbeddedStringLoader.LookupString(10772);
            this.checkboxR1C5.Size = new System.Drawing.Size(15, 14);
            this.checkboxR1C5.TabIndex = 81;
            this.checkboxR1C5.UseVisualStyleBackColor = true;
            // 
            // labelTopC5
            // 
            this.structuresExtender.SetAttributeName(this.labelTopC5, null);
            this.structuresExtender.SetAttributeTypeName(this.labelTopC5, null);
            this.labelTopC5.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelTopC5, null);
            this.labelTopC5.Location = new System.Drawing.Point(433, 33);
            this.labelTopC5.Name = EmbeddedStringLoader.LookupString(10755);
            this.labelTopC5.Size = new System.Drawing.Size(81, 13);
            this.labelTopC5.TabIndex = 79;
            this.labelTopC5.Text = EmbeddedStringLoader.LookupString(10805);
            // 
            // checkboxR2C4
            // 
            this.structuresExtender.SetAttributeName(this.checkboxR2C4, EmbeddedStringLoader.LookupString(10789));
            this.structuresExtender.SetAttributeTypeName(this.checkboxR2C4, null);
            this.checkboxR2C4.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.checkboxR2C4, null);
            this.checkboxR2C4.Checked = true;
            this.checkboxR2C4.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.checkboxR2C4, true);
            this.checkboxR2C4.Location = new System.Drawing.Point(314, 86);
            this.checkboxR2C4.Name = EmbeddedStringLoader.LookupString(10961);
            this.checkboxR2C4.Size = new System.Drawing.Size(15, 14);
            this.checkboxR2C4.TabIndex = 78;
            this.checkboxR2C4.UseVisualStyleBackColor = true;
            // 
            // checkboxR1C4
            // 
            this.structuresExtender.SetAttributeName(this.checkboxR1C4, EmbeddedStringLoader.LookupString(10959));
            this.structuresExtender.SetAttributeTypeName(this.checkboxR1C4, null);
            this.checkboxR1C4.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.checkboxR1C4, null);
            this.checkboxR1C4.Checked = true;
            this.checkboxR1C4.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.checkboxR1C4, true);
            this.checkboxR1C4.Location = new System.Drawing.Point(314, 60);
            this.checkboxR1C4.Name = EmbeddedStringLoader.LookupString(11003);
            this.checkboxR1C4.Size = new System.Drawing.Size(15, 14);
            this.checkboxR1C4.TabIndex = 76;
            this.checkboxR1C4.UseVisualStyleBackColor = true;
            // 
            // labelTopC4
            // 
            this.structuresExtender.SetAttributeName(this.labelTopC4, null);
            this.structuresExtender.SetAttributeTypeName(this.labelTopC4, null);
            this.labelTopC4.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelTopC4, null);
            this.labelTopC4.Location = new System.Drawing.Point(335, 33);
            this.labelTopC4.Name = EmbeddedStringLoader.LookupString(10897);
            this.labelTopC4.Size = new System.Drawing.Size(66, 13);
            this.labelTopC4.TabIndex = 75;
            this.labelTopC4.Text = EmbeddedStringLoader.LookupString(10885);
            // 
            // checkboxR2C3
            // 
            this.structuresExtender.SetAttributeName(this.checkboxR2C3, EmbeddedStringLoader.LookupString(10888));
            this.structuresExtender.SetAttributeTypeName(this.checkboxR2C3, null);
            this.checkboxR2C3.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.checkboxR2C3, null);
            this.checkboxR2C3.Checked = true;
            this.checkboxR2C3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.checkboxR2C3, true);
            this.checkboxR2C3.Location = new System.Drawing.Point(234, 86);
            this.checkboxR2C3.Name = EmbeddedStringLoader.LookupString(10938);
            this.checkboxR2C3.Size = new System.Drawing.Size(15, 14);
            this.checkboxR2C3.TabIndex = 73;
            this.checkboxR2C3.UseVisualStyleBackColor = true;
            // 
            // checkboxR1C3
            // 
            this.structuresExtender.SetAttributeName(this.checkboxR1C3, EmbeddedStringLoader.LookupString(11094));
            this.structuresExtender.SetAttributeTypeName(this.checkboxR1C3, null);
            this.checkboxR1C3.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.checkboxR1C3, null);
            this.checkboxR1C3.Checked = true;
            this.checkboxR1C3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.checkboxR1C3, true);
            this.checkboxR1C3.Location = new System.Drawing.Point(234, 60);
            this.checkboxR1C3.Name = EmbeddedStringLoader.LookupString(11072);
            this.checkboxR1C3.Size = new System.Drawing.Size(15, 14);
            this.checkboxR1C3.TabIndex = 72;
            this.checkboxR1C3.UseVisualStyleBackColor = true;
            // 
            // textboxR2C3
            // 
            this.structuresExtender.SetAttributeName(this.textboxR2C3, EmbeddedStringLoader.LookupString(10888));
            this.structuresExtender.SetAttributeTypeName(this.textboxR2C3, "(System.String)");
            this.structuresExtender.SetBindPropertyName(this.textboxR2C3, null);
            this.textboxR2C3.Location = new System.Drawing.Point(255, 83);
            this.textboxR2C3.Name = EmbeddedStringLoader.LookupString(10888);
            this.textboxR2C3.Size = new System.Drawing.Size(50, 20);
            this.textboxR2C3.TabIndex = 71;
            // 
            // textboxR1C3
            // 
            this.structuresExtender.SetAttributeName(this.textboxR1C3, EmbeddedStringLoader.LookupString(11094));
            this.structuresExtender.SetAttributeTypeName(this.textboxR1C3, "(System.String)");
            this.structuresExtender.SetBindPropertyName(this.textboxR1C3, null);
            this.HelpKeywords.SetHelpNavigator(this.textboxR1C3, System.Windows.Forms.HelpNavigator.Index);
            this.textboxR1C3.Location = new System.Drawing.Point(255, 57);
            this.textboxR1C3.Name = EmbeddedStringLoader.LookupString(11094);
            this.HelpKeywords.SetShowHelp(this.textboxR1C3, true);
            this.textboxR1C3.Size = new System.Drawing.Size(50, 20);
            this.textboxR1C3.TabIndex = 70;
            // 
            // labelTopC3
            // 
            this.structuresExtender.SetAttributeName(this.labelTopC3, null);
            this.structuresExtender.SetAttributeTypeName(this.labelTopC3, null);
            this.labelTopC3.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelTopC3, null);
            this.labelTopC3.Location = new System.Drawing.Point(255, 33);
            this.labelTopC3.Name = EmbeddedStringLoader.LookupString(11132);
            this.labelTopC3.Size = new System.Drawing.Size(56, 13);
            this.labelTopC3.TabIndex = 69;
            this.labelTopC3.Text = EmbeddedStringLoader.LookupString(11111);
            // 
            // checkboxR2C2
            // 
            this.structuresExtender.SetAttributeName(this.checkboxR2C2, EmbeddedStringLoader.LookupString(11112));
            this.structuresExtender.SetAttributeTypeName(this.checkboxR2C2, null);
            this.checkboxR2C2.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.checkboxR2C2, null);
            this.checkboxR2C2.Checked = true;
            this.checkboxR2C2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.checkboxR2C2, true);
            this.checkboxR2C2.Location = new System.Drawing.Point(114, 86);
            this.checkboxR2C2.Name = EmbeddedStringLoader.LookupString(11035);
            this.checkboxR2C2.Size = new System.Drawing.Size(15, 14);
            this.checkboxR2C2.TabIndex = 68;
            this.checkboxR2C2.UseVisualStyleBackColor = true;
            // 
            // labelTopC2
            // 
            this.structuresExtender.SetAttributeName(this.labelTopC2, null);
            this.structuresExtender.SetAttributeTypeName(this.labelTopC2, null);
            this.labelTopC2.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelTopC2, null);
            this.labelTopC2.Location = new System.Drawing.Point(135, 33);
            this.labelTopC2.Name = EmbeddedStringLoader.LookupString(11060);
            this.labelTopC2.Size = new System.Drawing.Size(53, 13);
            this.labelTopC2.TabIndex = 66;
            this.labelTopC2.Text = EmbeddedStringLoader.LookupString(11069);
            // 
            // checkboxR1C2
            // 
            this.structuresExtender.SetAttributeName(this.checkboxR1C2, EmbeddedStringLoader.LookupString(11047));
            this.structuresExtender.SetAttributeTypeName(this.checkboxR1C2, null);
            this.checkboxR1C2.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.checkboxR1C2, null);
            this.checkboxR1C2.Checked = true;
            this.checkboxR1C2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.checkboxR1C2, true);
            this.checkboxR1C2.Location = new System.Drawing.Point(114, 60);
            this.checkboxR1C2.Name = EmbeddedStringLoader.LookupString(11222);
            this.checkboxR1C2.Size = new System.Drawing.Size(15, 14);
            this.checkboxR1C2.TabIndex = 65;
            this.checkboxR1C2.UseVisualStyleBackColor = true;
            // 
            // checkboxR2C1
            // 
            this.structuresExtender.SetAttributeName(this.checkboxR2C1, EmbeddedStringLoader.LookupString(11203));
            this.structuresExtender.SetAttributeTypeName(this.checkboxR2C1, null);
            this.checkboxR2C1.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.checkboxR2C1, null);
            this.checkboxR2C1.Checked = true;
            this.checkboxR2C1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.checkboxR2C1, true);
            this.checkboxR2C1.Location = new System.Drawing.Point(34, 86);
            this.checkboxR2C1.Name = EmbeddedStringLoader.LookupString(11250);
            this.checkboxR2C1.Size = new System.Drawing.Size(15, 14);
            this.checkboxR2C1.TabIndex = 63;
            this.checkboxR2C1.UseVisualStyleBackColor = true;
            // 
            // textboxR2C1
            // 
            this.structuresExtender.SetAttributeName(this.textboxR2C1, EmbeddedStringLoader.LookupString(11203));
            this.structuresExtender.SetAttributeTypeName(this.textboxR2C1, "(System.String)");
            this.structuresExtender.SetBindPropertyName(this.textboxR2C1, null);
            this.textboxR2C1.Location = new System.Drawing.Point(55, 83);
            this.textboxR2C1.Name = EmbeddedStringLoader.LookupString(11203);
            this.textboxR2C1.Size = new System.Drawing.Size(50, 20);
            this.textboxR2C1.TabIndex = 62;
            // 
            // checkboxR1C1
            // 
            this.structuresExtender.SetAttributeName(this.checkboxR1C1, EmbeddedStringLoader.LookupString(11247));
            this.structuresExtender.SetAttributeTypeName(this.checkboxR1C1, null);
            this.checkboxR1C1.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.checkboxR1C1, null);
            this.checkboxR1C1.Checked = true;
            this.checkboxR1C1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.checkboxR1C1, true);
            this.checkboxR1C1.Location = new System.Drawing.Point(34, 60);
            this.checkboxR1C1.Name = EmbeddedStringLoader.LookupString(11166);
            this.checkboxR1C1.Size = new System.Drawing.Size(15, 14);
            this.checkboxR1C1.TabIndex = 61;
            this.checkboxR1C1.UseVisualStyleBackColor = true;
            // 
            // labelTopC1
            // 
            this.structuresExtender.SetAttributeName(this.labelTopC1, null);
            this.structuresExtender.SetAttributeTypeName(this.labelTopC1, null);
            this.labelTopC1.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelTopC1, null);
            this.labelTopC1.Location = new System.Drawing.Point(55, 33);
            this.labelTopC1.Name = EmbeddedStringLoader.LookupString(11147);
            this.labelTopC1.Size = new System.Drawing.Size(49, 13);
            this.labelTopC1.TabIndex = 59;
            this.labelTopC1.Text = EmbeddedStringLoader.LookupString(11184);
            // 
            // textboxR1C1
            // 
            this.structuresExtender.SetAttributeName(this.textboxR1C1, EmbeddedStringLoader.LookupString(11247));
            this.structuresExtender.SetAttributeTypeName(this.textboxR1C1, "(System.String)");
            this.structuresExtender.SetBindPropertyName(this.textboxR1C1, null);
            this.textboxR1C1.Location = new System.Drawing.Point(55, 57);
            this.textboxR1C1.Name = EmbeddedStringLoader.LookupString(11247);
            this.textboxR1C1.Size = new System.Drawing.Size(50, 20);
            this.textboxR1C1.TabIndex = 60;
            // 
            // imageComboR3C2
            // 
            this.structuresExtender.SetAttributeName(this.imageComboR3C2, EmbeddedStringLoader.LookupString(13453));
            this.structuresExtender.SetAttributeTypeName(this.imageComboR3C2, "(System.Int32)");
            this.imageComboR3C2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.imageComboR3C2.BackColor = System.Drawing.Color.Transparent;
            this.imageComboR3C2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.structuresExtender.SetBindPropertyName(this.imageComboR3C2, "SelectedIndex");
            this.imageComboR3C2.DefaultValue = "";
            this.imageComboR3C2.HoverColor = System.Drawing.Color.DodgerBlue;
            this.imageComboR3C2.ImageList = this.imageListR3C2;
            this.imageComboR3C2.Location = new System.Drawing.Point(156, 151);
            this.imageComboR3C2.MaximumSize = new System.Drawing.Size(5000, 5000);
            this.imageComboR3C2.MinimumSize = new System.Drawing.Size(68, 24);
            this.imageComboR3C2.Name = EmbeddedStringLoader.LookupString(11194);
            this.imageComboR3C2.SelectedIndex = 0;
            this.imageComboR3C2.SelectedItem = resources.GetObject(EmbeddedStringLoader.LookupString(10322));
            this.imageComboR3C2.Size = new System.Drawing.Size(68, 24);
            this.imageComboR3C2.TabIndex = 98;
            this.imageComboR3C2.ToolTipText = "";
            // 
            // imageListR3C2
            // 
            this.imageListR3C2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(EmbeddedStringLoader.LookupString(10361))));
            this.imageListR3C2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListR3C2.Images.SetKeyName(0, EmbeddedStringLoader.LookupString(10258));
            this.imageListR3C2.Images.SetKeyName(1, EmbeddedStringLoader.LookupString(10252));
            // 
            // imageComboR3C1
            // 
            this.structuresExtender.SetAttributeName(this.imageComboR3C1, EmbeddedStringLoader.LookupString(13656));
            this.structuresExtender.SetAttributeTypeName(this.imageComboR3C1, "(System.Int32)");
            this.imageComboR3C1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.imageComboR3C1.BackColor = System.Drawing.Color.Transparent;
            this.imageComboR3C1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.structuresExtender.SetBindPropertyName(this.imageComboR3C1, "SelectedIndex");
            this.imageComboR3C1.DefaultValue = "";
            this.imageComboR3C1.HoverColor = System.Drawing.Color.DodgerBlue;
            this.imageComboR3C1.ImageList = this.imageListR3C1;
            this.imageComboR3C1.Location = new System.Drawing.Point(56, 151);
            this.imageComboR3C1.MaximumSize = new System.Drawing.Size(5000, 5000);
            this.imageComboR3C1.MinimumSize = new System.Drawing.Size(68, 24);
            this.imageComboR3C1.Name = EmbeddedStringLoader.LookupString(10302);
            this.imageComboR3C1.SelectedIndex = 0;
            this.imageComboR3C1.SelectedItem = resources.GetObject(EmbeddedStringLoader.LookupString(10281));
            this.imageComboR3C1.Size = new System.Drawing.Size(68, 24);
            this.imageComboR3C1.TabIndex = 94;
            this.imageComboR3C1.ToolTipText = "";
            // 
            // imageListR3C1
            // 
            this.imageListR3C1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(EmbeddedStringLoader.LookupString(10447))));
            this.imageListR3C1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListR3C1.Images.SetKeyName(0, EmbeddedStringLoader.LookupString(10465));
            this.imageListR3C1.Images.SetKeyName(1, EmbeddedStringLoader.LookupString(10384));
            // 
            // imageComboR2C5
            // 
            this.structuresExtender.SetAttributeName(this.imageComboR2C5, EmbeddedStringLoader.LookupString(10835));
            this.structuresExtender.SetAttributeTypeName(this.imageComboR2C5, "(System.Int32)");
            this.imageComboR2C5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.imageComboR2C5.BackColor = System.Drawing.Color.Transparent;
            this.imageComboR2C5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.structuresExtender.SetBindPropertyName(this.imageComboR2C5, "SelectedIndex");
            this.imageComboR2C5.DefaultValue = "";
            this.imageComboR2C5.HoverColor = System.Drawing.Color.DodgerBlue;
            this.imageComboR2C5.ImageList = this.imageListC5;
            this.imageComboR2C5.Location = new System.Drawing.Point(433, 82);
            this.imageComboR2C5.MaximumSize = new System.Drawing.Size(5000, 5000);
            this.imageComboR2C5.MinimumSize = new System.Drawing.Size(68, 22);
            this.imageComboR2C5.Name = EmbeddedStringLoader.LookupString(10835);
            this.imageComboR2C5.SelectedIndex = 0;
            this.imageComboR2C5.SelectedItem = resources.GetObject(EmbeddedStringLoader.LookupString(10371));
            this.imageComboR2C5.Size = new System.Drawing.Size(68, 22);
            this.imageComboR2C5.TabIndex = 82;
            this.imageComboR2C5.ToolTipText = "";
            // 
            // imageListC5
            // 
            this.imageListC5.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(EmbeddedStringLoader.LookupString(10403))));
            this.imageListC5.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListC5.Images.SetKeyName(0, EmbeddedStringLoader.LookupString(10567));
            this.imageListC5.Images.SetKeyName(1, EmbeddedStringLoader.LookupString(10608));
            this.imageListC5.Images.SetKeyName(2, EmbeddedStringLoader.LookupString(10605));
            this.imageListC5.Images.SetKeyName(3, EmbeddedStringLoader.LookupString(10526));
            this.imageListC5.Images.SetKeyName(4, EmbeddedStringLoader.LookupString(10507));
            this.imageListC5.Images.SetKeyName(5, EmbeddedStringLoader.LookupString(10532));
            // 
            // imageComboR1C5
            // 
            this.structuresExtender.SetAttributeName(this.imageComboR1C5, EmbeddedStringLoader.LookupString(10875));
            this.structuresExtender.SetAttributeTypeName(this.imageComboR1C5, "(System.Int32)");
            this.imageComboR1C5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.imageComboR1C5.BackColor = System.Drawing.Color.Transparent;
            this.imageComboR1C5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.structuresExtender.SetBindPropertyName(this.imageComboR1C5, "SelectedIndex");
            this.imageComboR1C5.DefaultValue = "";
            this.imageComboR1C5.HoverColor = System.Drawing.Color.DodgerBlue;
            this.imageComboR1C5.ImageList = this.imageListC5;
            this.imageComboR1C5.Location = new System.Drawing.Point(433, 56);
            this.imageComboR1C5.MaximumSize = new System.Drawing.Size(5000, 5000);
            this.imageComboR1C5.MinimumSize = new System.Drawing.Size(68, 22);
            this.imageComboR1C5.Name = EmbeddedStringLoader.LookupString(10875);
            this.imageComboR1C5.SelectedIndex = 0;
            this.imageComboR1C5.SelectedItem = resources.GetObject(EmbeddedStringLoader.LookupString(10705));
            this.imageComboR1C5.Size = new System.Drawing.Size(68, 22);
            this.imageComboR1C5.TabIndex = 80;
            this.imageComboR1C5.ToolTipText = "";
            // 
            // imageComboR2C4
            // 
            this.structuresExtender.SetAttributeName(this.imageComboR2C4, EmbeddedStringLoader.LookupString(10789));
            this.structuresExtender.SetAttributeTypeName(this.imageComboR2C4, "(System.Int32)");
            this.imageComboR2C4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.imageComboR2C4.BackColor = System.Drawing.Color.Transparent;
            this.imageComboR2C4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.structuresExtender.SetBindPropertyName(this.imageComboR2C4, "SelectedIndex");
            this.imageComboR2C4.DefaultValue = "";
            this.imageComboR2C4.HoverColor = System.Drawing.Color.DodgerBlue;
            this.imageComboR2C4.ImageList = this.imageListC4;
            this.imageComboR2C4.Location = new System.Drawing.Point(335, 84);
            this.imageComboR2C4.MaximumSize = new System.Drawing.Size(5000, 5000);
            this.imageComboR2C4.MinimumSize = new System.Drawing.Size(68, 19);
            this.imageComboR2C4.Name = EmbeddedStringLoader.LookupString(10737);
            this.imageComboR2C4.SelectedIndex = 0;
            this.imageComboR2C4.SelectedItem = resources.GetObject(EmbeddedStringLoader.LookupString(10728));
            this.imageComboR2C4.Size = new System.Drawing.Size(68, 19);
            this.imageComboR2C4.TabIndex = 77;
            this.imageComboR2C4.ToolTipText = "";
            // 
            // imageListC4
            // 
            this.imageListC4.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(EmbeddedStringLoader.LookupString(10678))));
            this.imageListC4.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListC4.Images.SetKeyName(0, EmbeddedStringLoader.LookupString(11861));
            this.imageListC4.Images.SetKeyName(1, EmbeddedStringLoader.LookupString(11841));
            this.imageListC4.Images.SetKeyName(2, EmbeddedStringLoader.LookupString(11901));
            this.imageListC4.Images.SetKeyName(3, EmbeddedStringLoader.LookupString(11881));
            // 
            // imageComboR1C4
            // 
            this.structuresExtender.SetAttributeName(this.imageComboR1C4, EmbeddedStringLoader.LookupString(10959));
            this.structuresExtender.SetAttributeTypeName(this.imageComboR1C4, "(System.Int32)");
            this.imageComboR1C4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.imageComboR1C4.BackColor = System.Drawing.Color.Transparent;
            this.imageComboR1C4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.structuresExtender.SetBindPropertyName(this.imageComboR1C4, "SelectedIndex");
            this.imageComboR1C4.DefaultValue = "";
            this.imageComboR1C4.HoverColor = System.Drawing.Color.DodgerBlue;
            this.imageComboR1C4.ImageList = this.imageListC4;
            this.imageComboR1C4.Location = new System.Drawing.Point(335, 58);
            this.imageComboR1C4.MaximumSize = new System.Drawing.Size(5000, 5000);
            this.imageComboR1C4.MinimumSize = new System.Drawing.Size(68, 19);
            this.imageComboR1C4.Name = EmbeddedStringLoader.LookupString(11781);
            this.imageComboR1C4.SelectedIndex = 0;
            this.imageComboR1C4.SelectedItem = resources.GetObject(EmbeddedStringLoader.LookupString(11836));
            this.imageComboR1C4.Size = new System.Drawing.Size(68, 19);
            this.imageComboR1C4.TabIndex = 74;
            this.imageComboR1C4.ToolTipText = "";
            // 
            // imageComboR2C2
            // 
            this.structuresExtender.SetAttributeName(this.imageComboR2C2, EmbeddedStringLoader.LookupString(11112));
            this.structuresExtender.SetAttributeTypeName(this.imageComboR2C2, "(System.Int32)");
            this.imageComboR2C2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.imageComboR2C2.BackColor = System.Drawing.Color.Transparent;
            this.imageComboR2C2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.structuresExtender.SetBindPropertyName(this.imageComboR2C2, "SelectedIndex");
            this.imageComboR2C2.DefaultValue = "";
            this.imageComboR2C2.HoverColor = System.Drawing.Color.DodgerBlue;
            this.imageComboR2C2.ImageList = this.imageListC2;
            this.imageComboR2C2.Location = new System.Drawing.Point(135, 82);
            this.imageComboR2C2.MaximumSize = new System.Drawing.Size(5000, 5000);
            this.imageComboR2C2.MinimumSize = new System.Drawing.Size(91, 22);
            this.imageComboR2C2.Name = EmbeddedStringLoader.LookupString(11112);
            this.imageComboR2C2.SelectedIndex = 0;
            this.imageComboR2C2.SelectedItem = resources.GetObject(EmbeddedStringLoader.LookupString(11994));
            this.imageComboR2C2.Size = new System.Drawing.Size(91, 22);
            this.imageComboR2C2.TabIndex = 67;
            this.imageComboR2C2.ToolTipText = "";
            // 
            // imageListC2
            // 
            this.imageListC2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(EmbeddedStringLoader.LookupString(12024))));
            this.imageListC2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListC2.Images.SetKeyName(0, EmbeddedStringLoader.LookupString(11931));
            this.imageListC2.Images.SetKeyName(1, EmbeddedStringLoader.LookupString(11914));
            this.imageListC2.Images.SetKeyName(2, EmbeddedStringLoader.LookupString(11941));
            this.imageListC2.Images.SetKeyName(3, EmbeddedStringLoader.LookupString(12116));
            this.imageListC2.Images.SetKeyName(4, EmbeddedStringLoader.LookupString(12103));
            this.imageListC2.Images.SetKeyName(5, EmbeddedStringLoader.LookupString(12150));
            this.imageListC2.Images.SetKeyName(6, EmbeddedStringLoader.LookupString(12129));
            this.imageListC2.Images.SetKeyName(7, EmbeddedStringLoader.LookupString(12048));
            this.imageListC2.Images.SetKeyName(8, EmbeddedStringLoader.LookupString(12035));
            this.imageListC2.Images.SetKeyName(9, EmbeddedStringLoader.LookupString(12082));
            this.imageListC2.Images.SetKeyName(10, EmbeddedStringLoader.LookupString(12077));
            this.imageListC2.Images.SetKeyName(11, EmbeddedStringLoader.LookupString(12255));
            this.imageListC2.Images.SetKeyName(12, EmbeddedStringLoader.LookupString(12233));
            this.imageListC2.Images.SetKeyName(13, EmbeddedStringLoader.LookupString(12283));
            this.imageListC2.Images.SetKeyName(14, EmbeddedStringLoader.LookupString(12181));
            this.imageListC2.Images.SetKeyName(15, EmbeddedStringLoader.LookupString(12167));
            this.imageListC2.Images.SetKeyName(16, EmbeddedStringLoader.LookupString(12209));
            this.imageListC2.Images.SetKeyName(17, EmbeddedStringLoader.LookupString(12195));
            this.imageListC2.Images.SetKeyName(18, EmbeddedStringLoader.LookupString(11357));
            this.imageListC2.Images.SetKeyName(19, EmbeddedStringLoader.LookupString(11343));
            this.imageListC2.Images.SetKeyName(20, EmbeddedStringLoader.LookupString(11385));
            this.imageListC2.Images.SetKeyName(21, EmbeddedStringLoader.LookupString(11371));
            this.imageListC2.Images.SetKeyName(22, EmbeddedStringLoader.LookupString(11269));
            this.imageListC2.Images.SetKeyName(23, EmbeddedStringLoader.LookupString(11319));
            this.imageListC2.Images.SetKeyName(24, EmbeddedStringLoader.LookupString(11297));
            this.imageListC2.Images.SetKeyName(25, EmbeddedStringLoader.LookupString(11475));
            this.imageListC2.Images.SetKeyName(26, EmbeddedStringLoader.LookupString(11469));
            // 
            // imageComboR1C2
            // 
            this.structuresExtender.SetAttributeName(this.imageComboR1C2, EmbeddedStringLoader.LookupString(11047));
            this.structuresExtender.SetAttributeTypeName(this.imageComboR1C2, "(System.Int32)");
            this.imageComboR1C2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.imageComboR1C2.BackColor = System.Drawing.Color.Transparent;
            this.imageComboR1C2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.structuresExtender.SetBindPropertyName(this.imageComboR1C2, "SelectedIndex");
            this.imageComboR1C2.DefaultValue = "";
            this.imageComboR1C2.HoverColor = System.Drawing.Color.DodgerBlue;
            this.imageComboR1C2.ImageList = this.imageListC2;
            this.imageComboR1C2.Location = new System.Drawing.Point(135, 56);
            this.imageComboR1C2.MaximumSize = new System.Drawing.Size(5000, 5000);
            this.imageComboR1C2.MinimumSize = new System.Drawing.Size(91, 22);
            this.imageComboR1C2.Name = EmbeddedStringLoader.LookupString(11047);
            this.imageComboR1C2.SelectedIndex = 0;
            this.imageComboR1C2.SelectedItem = resources.GetObject(EmbeddedStringLoader.LookupString(11519));
            this.imageComboR1C2.Size = new System.Drawing.Size(91, 22);
            this.imageComboR1C2.TabIndex = 64;
            this.imageComboR1C2.ToolTipText = "";
            // 
            // tabPage_label_welding_1
            // 
            this.structuresExtender.SetAttributeName(this.tabPage_label_welding_1, null);
            this.structuresExtender.SetAttributeTypeName(this.tabPage_label_welding_1, null);
            this.structuresExtender.SetBindPropertyName(this.tabPage_label_welding_1, null);
            this.tabPage_label_welding_1.Controls.Add(this.label28);
            this.tabPage_label_welding_1.Controls.Add(this.label29);
            this.tabPage_label_welding_1.Controls.Add(this.label30);
            this.tabPage_label_welding_1.Controls.Add(this.pictureBox1);
            this.tabPage_label_welding_1.Location = new System.Drawing.Point(4, 22);
            this.tabPage_label_welding_1.Name = "tabPage_label_welding_1";
            this.tabPage_label_welding_1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_label_welding_1.Size = new System.Drawing.Size(757, 281);
            this.tabPage_label_welding_1.TabIndex = 3;
            this.tabPage_label_welding_1.Text = "About";
            this.tabPage_label_welding_1.UseVisualStyleBackColor = true;
            // 
            // label28
            // 
            this.structuresExtender.SetAttributeName(this.label28, null);
            this.structuresExtender.SetAttributeTypeName(this.label28, null);
            this.label28.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label28, null);
            this.label28.Location = new System.Drawing.Point(192, 14);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(0, 13);
            this.label28.TabIndex = 17;
            // 
            // label29
            // 
            this.structuresExtender.SetAttributeName(this.label29, null);
            this.structuresExtender.SetAttributeTypeName(this.label29, null);
            this.label29.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label29, null);
            this.label29.Location = new System.Drawing.Point(93, 14);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(61, 13);
            this.label29.TabIndex = 16;
            this.label29.Text = "Version info:";
            // 
            // label30
            // 
            this.structuresExtender.SetAttributeName(this.label30, null);
            this.structuresExtender.SetAttributeTypeName(this.label30, null);
            this.label30.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label30, null);
            this.label30.Location = new System.Drawing.Point(35, 14);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(52, 13);
            this.label30.TabIndex = 15;
            this.label30.Text = "m083 for:";
            // 
            // pictureBox1
            // 
            this.structuresExtender.SetAttributeName(this.pictureBox1, null);
            this.structuresExtender.SetAttributeTypeName(this.pictureBox1, null);
            this.structuresExtender.SetBindPropertyName(this.pictureBox1, null);
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(15, 30);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(155, 155);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 14;
            this.pictureBox1.TabStop = false;
            // 
            // SaveLoad
            // 
            this.structuresExtender.SetAttributeName(this.SaveLoad, null);
            this.structuresExtender.SetAttributeTypeName(this.SaveLoad, null);
            this.SaveLoad.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.structuresExtender.SetBindPropertyName(this.SaveLoad, null);
            this.SaveLoad.Dock = System.Windows.Forms.DockStyle.Top;
            this.SaveLoad.HelpFileType = Tekla.Structures.Dialog.UIControls.SaveLoad.HelpFileTypeEnum.General;
            this.SaveLoad.HelpKeyword = "";
            this.SaveLoad.HelpUrl = "";
            this.SaveLoad.Location = new System.Drawing.Point(3, 3);
            this.SaveLoad.Name = "SaveLoad";
            this.SaveLoad.SaveAsText = "";
            this.SaveLoad.Size = new System.Drawing.Size(765, 43);
            this.SaveLoad.TabIndex = 0;
            this.SaveLoad.UserDefinedHelpFilePath = null;
            // 
            // tableLayoutPanel1
            // 
            this.structuresExtender.SetAttributeName(this.tableLayoutPanel1, null);
            this.structuresExtender.SetAttributeTypeName(this.tableLayoutPanel1, null);
            this.structuresExtender.SetBindPropertyName(this.tableLayoutPanel1, null);
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 8;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(200, 100);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // VelroRexForm
            // 
            this.structuresExtender.SetAttributeName(this, null);
            this.structuresExtender.SetAttributeTypeName(this, null);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.structuresExtender.SetBindPropertyName(this, null);
            this.ClientSize = new System.Drawing.Size(771, 397);
            this.Controls.Add(this.outerTableLayoutPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "VelroRex";
            this.Text = "Garsaza sockets m083 for Tekla Structures 2017";
            this.Load += new System.EventHandler(this.VelroRexForm_Load);
            this.Shown += new System.EventHandler(this.VelroRexForm_Shown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.VelroRexForm_KeyPress);
            this.outerTableLayoutPanel.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.tabPage_Bolt_settings_for_sockets.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.group_hole_slot.ResumeLayout(false);
            this.group_hole_slot.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.tabPage_Socket.ResumeLayout(false);
            this.tabPage_Socket.PerformLayout();
            this.tabPageTexts.ResumeLayout(false);
            this.tabPageTexts.PerformLayout();
            this.tabPageGrid.ResumeLayout(false);
            this.tabPageGrid.PerformLayout();
            this.tabPage_label_welding_1.ResumeLayout(false);
            this.tabPage_label_welding_1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.TableLayoutPanel outerTableLayoutPanel;
        private Tekla.Structures.Dialog.UIControls.SaveLoad SaveLoad;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Tekla.Structures.Dialog.UIControls.OkApplyModifyGetOnOffCancel okApplyModifyGetOnOffCancel1;
        private System.Windows.Forms.HelpProvider HelpKeywords;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPage_Bolt_settings_for_sockets;
        private System.Windows.Forms.TabPage tabPage_label_welding_1;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox comboboxSlottedLengthHole;
        private System.Windows.Forms.ComboBox comboboxSlotForBoltHead;
        private System.Windows.Forms.TextBox textboxSlottedLengthHole;
        private System.Windows.Forms.TextBox textboxHoleParam;
        private System.Windows.Forms.TextBox textboxCornerOffset;
        private System.Windows.Forms.CheckBox checkboxHoleSize;
        private System.Windows.Forms.ComboBox comboboxHoleSize;
        private System.Windows.Forms.CheckBox checkboxHoleParam;
        private System.Windows.Forms.ComboBox comboboxHoleParam;
        private System.Windows.Forms.CheckBox checkboxCornerOffset;
        private System.Windows.Forms.ComboBox comboboxHoleParam_;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.CheckBox checkboxBoltSize;
        private System.Windows.Forms.TextBox textboxBoltSize;
        private System.Windows.Forms.GroupBox group_hole_slot;
        private System.Windows.Forms.CheckBox checkboxElongationOffset;
        private System.Windows.Forms.TextBox textboxBoltDiameter;
        private System.Windows.Forms.ComboBox comboboxElongationOffset;
        private System.Windows.Forms.CheckBox checkboxSlotDirectionParam;
        private System.Windows.Forms.ComboBox comboboxElongationDiameter;
        private System.Windows.Forms.TextBox textboxSlotDirectionParam;
        private System.Windows.Forms.CheckBox checkboxElongationDiameter;
        private System.Windows.Forms.CheckBox checkboxNut;
        private System.Windows.Forms.CheckBox checkboxBoltDiameter;
        private System.Windows.Forms.TextBox textboxNut;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox textboxShortenedHoleValue;
        private System.Windows.Forms.CheckBox checkboxShortenedHole;
        private System.Windows.Forms.CheckBox checkboxShortenedHole_;
        private System.Windows.Forms.TextBox textboxShortenedHole;
        private System.Windows.Forms.CheckBox checkboxIsHex;
        private System.Windows.Forms.TextBox textboxIsHex;
        private System.Windows.Forms.CheckBox checkboxHoleType;
        private System.Windows.Forms.CheckBox checkboxCircularHoleDiameter;
        private System.Windows.Forms.ComboBox comboboxHoleType;
        private System.Windows.Forms.TextBox textboxCircularHoleDiameter;
        private System.Windows.Forms.CheckBox checkboxSlotDirection;
        private System.Windows.Forms.TextBox textboxSlotDirection;
        private System.Windows.Forms.TextBox textboxExtraParam1;
        private System.Windows.Forms.CheckBox checkboxExtraParam1;
        private System.Windows.Forms.CheckBox checkboxHoleDiameter;
        private System.Windows.Forms.TextBox textboxHoleDiameter;
        private System.Windows.Forms.TabPage tabPage_Socket;
        private Tekla.Structures.Dialog.UIControls.MaterialCatalog materialEarthing;
        private Tekla.Structures.Dialog.UIControls.MaterialCatalog materialCommon;
        private System.Windows.Forms.CheckBox checkboxCastPlateProfile;
        private System.Windows.Forms.TextBox textboxCastPlateProfile;
        private System.Windows.Forms.CheckBox checkboxPlateMaterial_3;
        private System.Windows.Forms.TextBox textboxPlateMaterial_3;
        private System.Windows.Forms.CheckBox checkboxPlateMaterial_2;
        private System.Windows.Forms.TextBox textboxPlateMaterial_2;
        private System.Windows.Forms.CheckBox checkboxPlateMaterial_1;
        private System.Windows.Forms.TextBox textboxPlateMaterial_1;
        private System.Windows.Forms.CheckBox checkboxPlateMaterial;
        private System.Windows.Forms.TextBox textboxPlateMaterial;
        private System.Windows.Forms.CheckBox checkboxPlateProfile;
        private System.Windows.Forms.TextBox textboxPlateProfile;
        private System.Windows.Forms.CheckBox checkboxPlateClass;
        private System.Windows.Forms.TextBox textboxPlateClass;
        private System.Windows.Forms.TabPage tabPageTexts;
        private System.Windows.Forms.CheckBox checkboxText1;
        private System.Windows.Forms.TextBox textboxText1;
        private System.Windows.Forms.TextBox textboxText2;
        private System.Windows.Forms.CheckBox checkboxText3;
        private System.Windows.Forms.TextBox textboxText3;
        private System.Windows.Forms.CheckBox checkboxText2;
        private System.Windows.Forms.TextBox textboxText4;
        private System.Windows.Forms.CheckBox checkboxText4;
        private System.Windows.Forms.Label labelPicturesHeader;
        private System.Windows.Forms.Label labelCircularHoleDiameter;
        private System.Windows.Forms.Label labelExtraParam2;
        private System.Windows.Forms.Label labelExtraParam1;
        private System.Windows.Forms.Label labelShortenedHole;
        private System.Windows.Forms.Label labelIsHex;
        private System.Windows.Forms.Label labelSlotDirection;
        private System.Windows.Forms.Label labelHoleDiameter;
        private System.Windows.Forms.Label labelHoleType;
        private System.Windows.Forms.Label labelHoleSize;
        private System.Windows.Forms.Label labelHoleParam;
        private System.Windows.Forms.Label labelCornerOffset;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label labelText4;
        private System.Windows.Forms.Label labelText3;
        private System.Windows.Forms.Label labelText2;
        private System.Windows.Forms.Label labelText1;
        private System.Windows.Forms.CheckBox checkboxSlottedLengthHole_;
        private System.Windows.Forms.CheckBox checkboxHoleParam_;
        private System.Windows.Forms.CheckBox checkboxCornerOffset_;
        private System.Windows.Forms.CheckBox checkbox_slot_for_hex;
        private System.Windows.Forms.CheckBox checkbox_slot_for_bolt_head;
        private System.Windows.Forms.TabPage tabPageGrid;
        private System.Windows.Forms.ComboBox comboboxR4;
        private System.Windows.Forms.Label labelR4;
        private System.Windows.Forms.CheckBox checkboxR4;
        private System.Windows.Forms.CheckBox checkboxR3C7;
        private System.Windows.Forms.TextBox textboxR3C7;
        private System.Windows.Forms.Label labelMidC7;
        private System.Windows.Forms.CheckBox checkboxR3C6;
        private System.Windows.Forms.TextBox textboxR3C6;
        private System.Windows.Forms.Label labelMidC6;
        private System.Windows.Forms.CheckBox checkboxR3C5;
        private System.Windows.Forms.TextBox textboxR3C5;
        private System.Windows.Forms.Label labelMidC5;
        private System.Windows.Forms.CheckBox checkboxR3C4;
        private System.Windows.Forms.ComboBox comboboxR3C4;
        private System.Windows.Forms.Label labelMidC4;
        private System.Windows.Forms.CheckBox checkboxR3C3;
        private System.Windows.Forms.Label labelMidC3;
        private System.Windows.Forms.TextBox textboxR3C3;
        private System.Windows.Forms.CheckBox checkboxR3C2;
        private System.Windows.Forms.Label labelMidC2;
        private System.Windows.Forms.CheckBox checkboxR3C1;
        private System.Windows.Forms.Label labelMidC1;
        private System.Windows.Forms.CheckBox checkboxR2C7;
        private System.Windows.Forms.CheckBox checkboxR1C7;
        private System.Windows.Forms.TextBox textboxR2C7;
        private System.Windows.Forms.TextBox textboxR1C7;
        private System.Windows.Forms.Label labelTopC7;
        private System.Windows.Forms.Label labelTopC6;
        private System.Windows.Forms.CheckBox checkboxR2C6;
        private System.Windows.Forms.CheckBox checkboxR1C6;
        private System.Windows.Forms.TextBox textboxR2C6;
        private System.Windows.Forms.TextBox textboxR1C6;
        private System.Windows.Forms.CheckBox checkboxR2C5;
        private System.Windows.Forms.CheckBox checkboxR1C5;
        private System.Windows.Forms.Label labelTopC5;
        private System.Windows.Forms.CheckBox checkboxR2C4;
        private System.Windows.Forms.CheckBox checkboxR1C4;
        private System.Windows.Forms.Label labelTopC4;
        private System.Windows.Forms.CheckBox checkboxR2C3;
        private System.Windows.Forms.CheckBox checkboxR1C3;
        private System.Windows.Forms.TextBox textboxR2C3;
        private System.Windows.Forms.TextBox textboxR1C3;
        private System.Windows.Forms.Label labelTopC3;
        private System.Windows.Forms.CheckBox checkboxR2C2;
        private System.Windows.Forms.Label labelTopC2;
        private System.Windows.Forms.CheckBox checkboxR1C2;
        private System.Windows.Forms.CheckBox checkboxR2C1;
        private System.Windows.Forms.TextBox textboxR2C1;
        private System.Windows.Forms.CheckBox checkboxR1C1;
        private System.Windows.Forms.Label labelTopC1;
        private System.Windows.Forms.TextBox textboxR1C1;
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox imageComboR3C2;
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox imageComboR3C1;
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox imageComboR2C5;
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox imageComboR1C5;
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox imageComboR2C4;
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox imageComboR1C4;
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox imageComboR2C2;
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox imageComboR1C2;
        private System.Windows.Forms.ImageList imageListR3C2;
        private System.Windows.Forms.ImageList imageListR3C1;
        private System.Windows.Forms.ImageList imageListC5;
        private System.Windows.Forms.ImageList imageListC4;
        private System.Windows.Forms.ImageList imageListC2;
    }
}
