namespace CS_Wood_wall_on_panel_Net_m082
{
    public partial class CSWoodwallonpanelNetm082Form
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CSWoodwallonpanelNetm082Form));
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.buttonModifyGetOnOffCancel1 = new Tekla.Structures.Dialog.UIControls.OkApplyModifyGetOnOffCancel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageR1 = new System.Windows.Forms.TabPage();
            this.w0 = new System.Windows.Forms.Label();
            this.radioButtonModifyWallType = new System.Windows.Forms.ComboBox();
            this.textBoxCustomName = new System.Windows.Forms.TextBox();
            this.labelModify = new System.Windows.Forms.Label();
            this.comboBoxModify = new System.Windows.Forms.ComboBox();
            this.labelMsg1 = new System.Windows.Forms.Label();
            this.pluginLoggingControl1 = new pelnovel.CreatePluginOnSelected();
            this.cbPluginAttributes = new System.Windows.Forms.ComboBox();
            this.tabPageAbout = new System.Windows.Forms.TabPage();
            this.labelVersion = new System.Windows.Forms.Label();
            this.labelAlvaTraExample2 = new System.Windows.Forms.Label();
            this.labelWeb2 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.saveLoad = new Tekla.Structures.Dialog.UIControls.SaveLoad();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.helpProvider = new System.Windows.Forms.HelpProvider();
            this.tableLayoutPanel.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPageR1.SuspendLayout();
            this.tabPageAbout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 1;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Controls.Add(this.buttonModifyGetOnOffCancel1, 0, 2);
            this.tableLayoutPanel.Controls.Add(this.tabControl1, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.saveLoad, 0, 0);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 3;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.Size = new System.Drawing.Size(536, 303);
            this.tableLayoutPanel.TabIndex = 0;
            // 
            // buttonModifyGetOnOffCancel1
            // 
            this.buttonModifyGetOnOffCancel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.buttonModifyGetOnOffCancel1.Location = new System.Drawing.Point(3, 271);
            this.buttonModifyGetOnOffCancel1.Name = "buttonModifyGetOnOffCancel1";
            this.buttonModifyGetOnOffCancel1.Size = new System.Drawing.Size(530, 29);
            this.buttonModifyGetOnOffCancel1.TabIndex = 19;
            this.buttonModifyGetOnOffCancel1.OkClicked += new System.EventHandler(this.buttonOk_Click);
            this.buttonModifyGetOnOffCancel1.ApplyClicked += new System.EventHandler(this.buttonApply_Click);
            this.buttonModifyGetOnOffCancel1.ModifyClicked += new System.EventHandler(this.buttonModify_Click);
            this.buttonModifyGetOnOffCancel1.GetClicked += new System.EventHandler(this.buttonGet_Click);
            this.buttonModifyGetOnOffCancel1.OnOffClicked += new System.EventHandler(this.buttonOnOff_Click);
            this.buttonModifyGetOnOffCancel1.CancelClicked += new System.EventHandler(this.buttonCancel_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageR1);
            this.tabControl1.Controls.Add(this.tabPageAbout);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(3, 52);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(530, 213);
            this.tabControl1.TabIndex = 18;
            // 
            // tabPageR1
            // 
            this.tabPageR1.Controls.Add(this.w0);
            this.tabPageR1.Controls.Add(this.radioButtonModifyWallType);
            this.tabPageR1.Controls.Add(this.textBoxCustomName);
            this.tabPageR1.Controls.Add(this.labelModify);
            this.tabPageR1.Controls.Add(this.comboBoxModify);
            this.tabPageR1.Controls.Add(this.labelMsg1);
            this.tabPageR1.Controls.Add(this.pluginLoggingControl1);
            this.tabPageR1.Controls.Add(this.cbPluginAttributes);
            this.tabPageR1.Location = new System.Drawing.Point(4, 22);
            this.tabPageR1.Name = "tabPageR1";
            this.tabPageR1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageR1.Size = new System.Drawing.Size(522, 187);
            this.tabPageR1.TabIndex = 2;
            this.tabPageR1.Text = "Settings";
            this.tabPageR1.UseVisualStyleBackColor = true;
            // 
            // w0
            // 
            this.w0.AutoSize = true;
            this.w0.Location = new System.Drawing.Point(16, 51);
            this.w0.Name = "w0";
            this.w0.Size = new System.Drawing.Size(172, 13);
            this.w0.TabIndex = 8;
            this.w0.Text = "Cladding (Plate) - Create or Modify:";
            // 
            // radioButtonModifyWallType
            // 
            this.structuresExtender.SetAttributeName(this.radioButtonModifyWallType, "ModifyWallType");
            this.structuresExtender.SetAttributeTypeName(this.radioButtonModifyWallType, "Integer");
            this.structuresExtender.SetBindPropertyName(this.radioButtonModifyWallType, "SelectedIndex");
            this.radioButtonModifyWallType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.radioButtonModifyWallType.FormattingEnabled = true;
            this.radioButtonModifyWallType.Items.AddRange(new object[] {
            "Create cladding",
            "Modify selected cladding"});
            this.radioButtonModifyWallType.Location = new System.Drawing.Point(214, 48);
            this.radioButtonModifyWallType.Name = "radioButtonModifyWallType";
            this.radioButtonModifyWallType.Size = new System.Drawing.Size(186, 21);
            this.radioButtonModifyWallType.TabIndex = 7;
            // 
            // textBoxCustomName
            // 
            this.structuresExtender.SetAttributeName(this.textBoxCustomName, "attribute");
            this.structuresExtender.SetAttributeTypeName(this.textBoxCustomName, "String");
            this.structuresExtender.SetBindPropertyName(this.textBoxCustomName, "Text");
            this.textBoxCustomName.Location = new System.Drawing.Point(445, 10);
            this.textBoxCustomName.Name = "textBoxCustomName";
            this.textBoxCustomName.Size = new System.Drawing.Size(17, 20);
            this.textBoxCustomName.TabIndex = 6;
            this.textBoxCustomName.Visible = false;
            // 
            // labelModify
            // 
            this.labelModify.AutoSize = true;
            this.labelModify.Location = new System.Drawing.Point(16, 90);
            this.labelModify.Name = "labelModify";
            this.labelModify.Size = new System.Drawing.Size(101, 13);
            this.labelModify.TabIndex = 5;
            this.labelModify.Text = "Modification mode:";
            // 
            // comboBoxModify
            // 
            this.structuresExtender.SetAttributeName(this.comboBoxModify, "ModifyMode");
            this.structuresExtender.SetAttributeTypeName(this.comboBoxModify, "Integer");
            this.structuresExtender.SetBindPropertyName(this.comboBoxModify, "SelectedIndex");
            this.comboBoxModify.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxModify.FormattingEnabled = true;
            this.comboBoxModify.Items.AddRange(new object[] {
            "Modify selected cladding",
            "Create one cladding from one or two selected",
            "Auto adjust previous cladding"});
            this.comboBoxModify.Location = new System.Drawing.Point(214, 87);
            this.comboBoxModify.Name = "comboBoxModify";
            this.comboBoxModify.Size = new System.Drawing.Size(186, 21);
            this.comboBoxModify.TabIndex = 4;
            // 
            // labelMsg1
            // 
            this.labelMsg1.AutoSize = true;
            this.labelMsg1.Location = new System.Drawing.Point(16, 13);
            this.labelMsg1.Name = "labelMsg1";
            this.labelMsg1.Size = new System.Drawing.Size(126, 13);
            this.labelMsg1.TabIndex = 3;
            this.labelMsg1.Text = "Plugin saved settings file:";
            // 
            // pluginLoggingControl1
            // 
            this.pluginLoggingControl1.Location = new System.Drawing.Point(6, 121);
            this.pluginLoggingControl1.MaximumSize = new System.Drawing.Size(0, 60);
            this.pluginLoggingControl1.MinimumSize = new System.Drawing.Size(400, 60);
            this.pluginLoggingControl1.Name = "pluginLoggingControl1";
            this.pluginLoggingControl1.PluginName = "CS_Wood_wall_on_panel_Net_m078";
            this.pluginLoggingControl1.Size = new System.Drawing.Size(400, 60);
            this.pluginLoggingControl1.TabIndex = 2;
            this.pluginLoggingControl1.UsedOn = pelnovel.CreatePluginOnSelected.ModelObjectTypes.Parts;
            // 
            // cbPluginAttributes
            // 
            this.cbPluginAttributes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPluginAttributes.FormattingEnabled = true;
            this.cbPluginAttributes.Location = new System.Drawing.Point(214, 10);
            this.cbPluginAttributes.Name = "cbPluginAttributes";
            this.cbPluginAttributes.Size = new System.Drawing.Size(186, 21);
            this.cbPluginAttributes.TabIndex = 1;
            // 
            // tabPageAbout
            // 
            this.tabPageAbout.Controls.Add(this.labelVersion);
            this.tabPageAbout.Controls.Add(this.labelAlvaTraExample2);
            this.tabPageAbout.Controls.Add(this.labelWeb2);
            this.tabPageAbout.Controls.Add(this.pictureBox1);
            this.tabPageAbout.Location = new System.Drawing.Point(4, 22);
            this.tabPageAbout.Name = "tabPageAbout";
            this.tabPageAbout.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageAbout.Size = new System.Drawing.Size(522, 187);
            this.tabPageAbout.TabIndex = 3;
            this.tabPageAbout.Text = "About";
            this.tabPageAbout.UseVisualStyleBackColor = true;
            // 
            // labelVersion
            // 
            this.labelVersion.AutoSize = true;
            this.labelVersion.Location = new System.Drawing.Point(189, 14);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Size = new System.Drawing.Size(0, 13);
            this.labelVersion.TabIndex = 17;
            // 
            // labelAlvaTraExample2
            // 
            this.labelAlvaTraExample2.AutoSize = true;
            this.labelAlvaTraExample2.Location = new System.Drawing.Point(93, 14);
            this.labelAlvaTraExample2.Name = "labelAlvaTraExample2";
            this.labelAlvaTraExample2.Size = new System.Drawing.Size(61, 13);
            this.labelAlvaTraExample2.TabIndex = 16;
            this.labelAlvaTraExample2.Text = "CS Wood";
            // 
            // labelWeb2
            // 
            this.labelWeb2.AutoSize = true;
            this.labelWeb2.Location = new System.Drawing.Point(35, 14);
            this.labelWeb2.Name = "labelWeb2";
            this.labelWeb2.Size = new System.Drawing.Size(52, 13);
            this.labelWeb2.TabIndex = 15;
            this.labelWeb2.Text = "Tekla 20xx";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(15, 30);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(155, 155);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 14;
            this.pictureBox1.TabStop = false;
            // 
            // saveLoad
            // 
            this.saveLoad.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.saveLoad.Dock = System.Windows.Forms.DockStyle.Top;
            this.saveLoad.HelpFileType = Tekla.Structures.Dialog.UIControls.SaveLoad.HelpFileTypeEnum.General;
            this.saveLoad.HelpKeyword = "";
            this.saveLoad.HelpUrl = "";
            this.saveLoad.Location = new System.Drawing.Point(3, 3);
            this.saveLoad.Name = "saveLoad";
            this.saveLoad.SaveAsText = "";
            this.saveLoad.Size = new System.Drawing.Size(530, 43);
            this.saveLoad.TabIndex = 0;
            this.saveLoad.UserDefinedHelpFilePath = null;
            this.saveLoad.AttributesLoaded += new System.EventHandler(this.CSWoodwallonpanelNetm082_AttributesLoaded);
            // 
            // tableLayoutPanel1
            // 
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
            // ComponentColorSettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(536, 303);
            this.Controls.Add(this.tableLayoutPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximumSize = new System.Drawing.Size(552, 342);
            this.MinimumSize = new System.Drawing.Size(552, 342);
            this.Name = "ComponentColorSettingsForm";
            this.Text = "CS Wood wall on panel";
            this.Load += new System.EventHandler(this.CSWoodwallonpanelNetm082_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CSWoodwallonpanelNetm082_KeyPress);
            this.tableLayoutPanel.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPageR1.ResumeLayout(false);
            this.tabPageR1.PerformLayout();
            this.tabPageAbout.ResumeLayout(false);
            this.tabPageAbout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private Tekla.Structures.Dialog.UIControls.SaveLoad saveLoad;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Tekla.Structures.Dialog.UIControls.OkApplyModifyGetOnOffCancel buttonModifyGetOnOffCancel1;
        private System.Windows.Forms.HelpProvider helpProvider;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageR1;
        private System.Windows.Forms.TabPage tabPageAbout;
        private System.Windows.Forms.Label labelVersion;
        private System.Windows.Forms.Label labelAlvaTraExample2;
        private System.Windows.Forms.Label labelWeb2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ComboBox cbPluginAttributes;
        private pelnovel.CreatePluginOnSelected pluginLoggingControl1;
        private System.Windows.Forms.ComboBox comboBoxModify;
        private System.Windows.Forms.Label labelMsg1;
        private System.Windows.Forms.Label labelModify;
        private System.Windows.Forms.TextBox textBoxCustomName;
        private System.Windows.Forms.Label w0;
        private System.Windows.Forms.ComboBox radioButtonModifyWallType;
    }
}
