using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ObnoLia
{
    public partial class ObnoLiaForm : Tekla.Structures.Dialog.PluginFormBase
    {
        /// <summary>
        /// Builds the tabbed settings dialog; each checkbox shares its attribute name with the
        /// field it filters.
        /// </summary>
        private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ObnoLiaForm));
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.okApplyModifyGetOnOffCancel1 = new Tekla.Structures.Dialog.UIControls.OkApplyModifyGetOnOffCancel();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.zzfiston_angle_cbb = new System.Windows.Forms.ComboBox();
			this.zzfiston_angle_lb = new System.Windows.Forms.CheckBox();
			this.zzfistonbottom_angle_cbb = new System.Windows.Forms.ComboBox();
			this.zzfistonbottom_angle_lb = new System.Windows.Forms.CheckBox();
			this.twowallstend_cbb = new System.Windows.Forms.ComboBox();
			this.twowallstend_lb = new System.Windows.Forms.CheckBox();
			this.hungfilligrees_cbb = new System.Windows.Forms.ComboBox();
			this.hungfilligrees_lb = new System.Windows.Forms.CheckBox();
			this.label136 = new System.Windows.Forms.Label();
			this.label135 = new System.Windows.Forms.Label();
			this.label134 = new System.Windows.Forms.Label();
			this.label133 = new System.Windows.Forms.Label();
			this.label129 = new System.Windows.Forms.Label();
			this.zzfiston_width_tb = new System.Windows.Forms.TextBox();
			this.zzfiston_width_lb = new System.Windows.Forms.CheckBox();
			this.zzfiston_length_tb = new System.Windows.Forms.TextBox();
			this.zzfiston_length_lb = new System.Windows.Forms.CheckBox();
			this.label130 = new System.Windows.Forms.Label();
			this.label131 = new System.Windows.Forms.Label();
			this.zzfistonbottom_width_tb = new System.Windows.Forms.TextBox();
			this.zzfistonbottom_width_lb = new System.Windows.Forms.CheckBox();
			this.zzfistonbottom_length_tb = new System.Windows.Forms.TextBox();
			this.zzfistonbottom_length_lb = new System.Windows.Forms.CheckBox();
			this.label132 = new System.Windows.Forms.Label();
			this.label125 = new System.Windows.Forms.Label();
			this.zzband_edge_width_tb = new System.Windows.Forms.TextBox();
			this.zzband_edge_width_lb = new System.Windows.Forms.CheckBox();
			this.zzband_height_tb = new System.Windows.Forms.TextBox();
			this.zzband_height_lb = new System.Windows.Forms.CheckBox();
			this.label126 = new System.Windows.Forms.Label();
			this.label127 = new System.Windows.Forms.Label();
			this.zzband_length_tb = new System.Windows.Forms.TextBox();
			this.zzband_length_lb = new System.Windows.Forms.CheckBox();
			this.zzband_width_tb = new System.Windows.Forms.TextBox();
			this.zzband_width_lb = new System.Windows.Forms.CheckBox();
			this.label128 = new System.Windows.Forms.Label();
			this.label137 = new System.Windows.Forms.Label();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.checkBox2 = new System.Windows.Forms.CheckBox();
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			this.checkBox3 = new System.Windows.Forms.CheckBox();
			this.checkBox4 = new System.Windows.Forms.CheckBox();
			this.comboBox2 = new System.Windows.Forms.ComboBox();
			this.comboBox3 = new System.Windows.Forms.ComboBox();
			this.checkBox5 = new System.Windows.Forms.CheckBox();
			this.checkBox6 = new System.Windows.Forms.CheckBox();
			this.comboBox4 = new System.Windows.Forms.ComboBox();
			this.label100 = new System.Windows.Forms.Label();
			this.label101 = new System.Windows.Forms.Label();
			this.label103 = new System.Windows.Forms.Label();
			this.label104 = new System.Windows.Forms.Label();
			this.label105 = new System.Windows.Forms.Label();
			this.checkBox7 = new System.Windows.Forms.CheckBox();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.checkBox8 = new System.Windows.Forms.CheckBox();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.checkBox9 = new System.Windows.Forms.CheckBox();
			this.textBox3 = new System.Windows.Forms.TextBox();
			this.checkBox10 = new System.Windows.Forms.CheckBox();
			this.textBox4 = new System.Windows.Forms.TextBox();
			this.checkBox11 = new System.Windows.Forms.CheckBox();
			this.textBox5 = new System.Windows.Forms.TextBox();
			this.checkBox12 = new System.Windows.Forms.CheckBox();
			this.imageListComboBox1 = new Tekla.Structures.Dialog.UIControls.ImageListComboBox();
			this.imageList2 = new System.Windows.Forms.ImageList(this.components);
			this.imageListComboBox2 = new Tekla.Structures.Dialog.UIControls.ImageListComboBox();
			this.imageList3 = new System.Windows.Forms.ImageList(this.components);
			this.pictureBox4 = new System.Windows.Forms.PictureBox();
			this.preview_image_name = new System.Windows.Forms.TextBox();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.pictureBox6 = new System.Windows.Forms.PictureBox();
			this.label92 = new System.Windows.Forms.Label();
			this.diaphragm_width_tb = new System.Windows.Forms.TextBox();
			this.diaphragm_width_lb = new System.Windows.Forms.CheckBox();
			this.label93 = new System.Windows.Forms.Label();
			this.diaphragm_length_tb = new System.Windows.Forms.TextBox();
			this.diaphragm_length_lb = new System.Windows.Forms.CheckBox();
			this.label94 = new System.Windows.Forms.Label();
			this.diaphragm_cbb = new Tekla.Structures.Dialog.UIControls.ImageListComboBox();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.pictureBox5 = new System.Windows.Forms.PictureBox();
			this.diaphragm_falg = new System.Windows.Forms.CheckBox();
			this.label97 = new System.Windows.Forms.Label();
			this.diaphragm_horizontal_corresponding_tb = new System.Windows.Forms.TextBox();
			this.diaphragm_horizontal_corresponding_lb = new System.Windows.Forms.CheckBox();
			this.label98 = new System.Windows.Forms.Label();
			this.label138 = new System.Windows.Forms.Label();
			this.diaphragm_horizontal_tb = new System.Windows.Forms.TextBox();
			this.diaphragm_horizontal_lb = new System.Windows.Forms.CheckBox();
			this.comboBox5 = new System.Windows.Forms.ComboBox();
			this.checkBox13 = new System.Windows.Forms.CheckBox();
			this.comboBox6 = new System.Windows.Forms.ComboBox();
			this.checkBox14 = new System.Windows.Forms.CheckBox();
			this.label139 = new System.Windows.Forms.Label();
			this.label140 = new System.Windows.Forms.Label();
			this.textBox6 = new System.Windows.Forms.TextBox();
			this.checkBox15 = new System.Windows.Forms.CheckBox();
			this.label141 = new System.Windows.Forms.Label();
			this.checkBox16 = new System.Windows.Forms.CheckBox();
			this.textBox7 = new System.Windows.Forms.TextBox();
			this.textBox8 = new System.Windows.Forms.TextBox();
			this.checkBox17 = new System.Windows.Forms.CheckBox();
			this.label142 = new System.Windows.Forms.Label();
			this.materialCatalog1 = new Tekla.Structures.Dialog.UIControls.MaterialCatalog();
			this.textBox9 = new System.Windows.Forms.TextBox();
			this.checkBox18 = new System.Windows.Forms.CheckBox();
			this.textBox10 = new System.Windows.Forms.TextBox();
			this.checkBox19 = new System.Windows.Forms.CheckBox();
			this.textBox11 = new System.Windows.Forms.TextBox();
			this.textBox12 = new System.Windows.Forms.TextBox();
			this.textBox13 = new System.Windows.Forms.TextBox();
			this.checkBox20 = new System.Windows.Forms.CheckBox();
			this.checkBox21 = new System.Windows.Forms.CheckBox();
			this.checkBox22 = new System.Windows.Forms.CheckBox();
			this.label143 = new System.Windows.Forms.Label();
			this.label144 = new System.Windows.Forms.Label();
			this.label145 = new System.Windows.Forms.Label();
			this.label146 = new System.Windows.Forms.Label();
			this.label147 = new System.Windows.Forms.Label();
			this.label148 = new System.Windows.Forms.Label();
			this.label149 = new System.Windows.Forms.Label();
			this.textBox14 = new System.Windows.Forms.TextBox();
			this.checkBox23 = new System.Windows.Forms.CheckBox();
			this.label150 = new System.Windows.Forms.Label();
			this.textBox15 = new System.Windows.Forms.TextBox();
			this.checkBox24 = new System.Windows.Forms.CheckBox();
			this.textBox16 = new System.Windows.Forms.TextBox();
			this.checkBox25 = new System.Windows.Forms.CheckBox();
			this.checkBox26 = new System.Windows.Forms.CheckBox();
			this.textBox17 = new System.Windows.Forms.TextBox();
			this.label151 = new System.Windows.Forms.Label();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.label152 = new System.Windows.Forms.Label();
			this.checkBox27 = new System.Windows.Forms.CheckBox();
			this.comboBox7 = new System.Windows.Forms.ComboBox();
			this.label153 = new System.Windows.Forms.Label();
			this.comboBox8 = new System.Windows.Forms.ComboBox();
			this.checkBox28 = new System.Windows.Forms.CheckBox();
			this.textBox18 = new System.Windows.Forms.TextBox();
			this.checkBox29 = new System.Windows.Forms.CheckBox();
			this.label154 = new System.Windows.Forms.Label();
			this.textBox19 = new System.Windows.Forms.TextBox();
			this.checkBox30 = new System.Windows.Forms.CheckBox();
			this.label155 = new System.Windows.Forms.Label();
			this.textBox20 = new System.Windows.Forms.TextBox();
			this.textBox21 = new System.Windows.Forms.TextBox();
			this.checkBox31 = new System.Windows.Forms.CheckBox();
			this.checkBox32 = new System.Windows.Forms.CheckBox();
			this.label156 = new System.Windows.Forms.Label();
			this.label157 = new System.Windows.Forms.Label();
			this.profileCatalog1 = new Tekla.Structures.Dialog.UIControls.ProfileCatalog();
			this.label158 = new System.Windows.Forms.Label();
			this.textBox22 = new System.Windows.Forms.TextBox();
			this.checkBox33 = new System.Windows.Forms.CheckBox();
			this.textBox23 = new System.Windows.Forms.TextBox();
			this.checkBox34 = new System.Windows.Forms.CheckBox();
			this.textBox24 = new System.Windows.Forms.TextBox();
			this.checkBox35 = new System.Windows.Forms.CheckBox();
			this.label159 = new System.Windows.Forms.Label();
			this.textBox25 = new System.Windows.Forms.TextBox();
			this.checkBox36 = new System.Windows.Forms.CheckBox();
			this.textBox26 = new System.Windows.Forms.TextBox();
			this.checkBox37 = new System.Windows.Forms.CheckBox();
			this.label160 = new System.Windows.Forms.Label();
			this.comboBox9 = new System.Windows.Forms.ComboBox();
			this.checkBox38 = new System.Windows.Forms.CheckBox();
			this.textBox27 = new System.Windows.Forms.TextBox();
			this.checkBox39 = new System.Windows.Forms.CheckBox();
			this.label161 = new System.Windows.Forms.Label();
			this.textBox28 = new System.Windows.Forms.TextBox();
			this.checkBox40 = new System.Windows.Forms.CheckBox();
			this.label162 = new System.Windows.Forms.Label();
			this.textBox29 = new System.Windows.Forms.TextBox();
			this.textBox30 = new System.Windows.Forms.TextBox();
			this.checkBox41 = new System.Windows.Forms.CheckBox();
			this.checkBox42 = new System.Windows.Forms.CheckBox();
			this.label163 = new System.Windows.Forms.Label();
			this.label164 = new System.Windows.Forms.Label();
			this.profileCatalog2 = new Tekla.Structures.Dialog.UIControls.ProfileCatalog();
			this.label165 = new System.Windows.Forms.Label();
			this.textBox31 = new System.Windows.Forms.TextBox();
			this.checkBox43 = new System.Windows.Forms.CheckBox();
			this.textBox32 = new System.Windows.Forms.TextBox();
			this.checkBox44 = new System.Windows.Forms.CheckBox();
			this.textBox33 = new System.Windows.Forms.TextBox();
			this.checkBox45 = new System.Windows.Forms.CheckBox();
			this.label166 = new System.Windows.Forms.Label();
			this.textBox34 = new System.Windows.Forms.TextBox();
			this.checkBox46 = new System.Windows.Forms.CheckBox();
			this.textBox35 = new System.Windows.Forms.TextBox();
			this.checkBox47 = new System.Windows.Forms.CheckBox();
			this.checkBox48 = new System.Windows.Forms.CheckBox();
			this.checkBox49 = new System.Windows.Forms.CheckBox();
			this.imageListComboBox3 = new Tekla.Structures.Dialog.UIControls.ImageListComboBox();
			this.imageList4 = new System.Windows.Forms.ImageList(this.components);
			this.imageListComboBox4 = new Tekla.Structures.Dialog.UIControls.ImageListComboBox();
			this.imageList5 = new System.Windows.Forms.ImageList(this.components);
			this.pictureBox3 = new System.Windows.Forms.PictureBox();
			this.tabPage4 = new System.Windows.Forms.TabPage();
			this.label167 = new System.Windows.Forms.Label();
			this.label168 = new System.Windows.Forms.Label();
			this.label169 = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.saveLoad1 = new Tekla.Structures.Dialog.UIControls.SaveLoad();
			this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.tableLayoutPanel1.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
			this.tabPage2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
			this.tabPage3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
			this.tabPage4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// tableLayoutPanel1
			// 
			this.structuresExtender.SetAttributeName(this.tableLayoutPanel1, null);
			this.structuresExtender.SetAttributeTypeName(this.tableLayoutPanel1, null);
			this.structuresExtender.SetBindPropertyName(this.tableLayoutPanel1, null);
			this.tableLayoutPanel1.ColumnCount = 1;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Controls.Add(this.okApplyModifyGetOnOffCancel1, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.tabControl1, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.saveLoad1, 0, 0);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Name = ResourceStrings.LookupString(18447);
			this.tableLayoutPanel1.RowCount = 3;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.Size = new System.Drawing.Size(966, 496);
			this.tableLayoutPanel1.TabIndex = 0;
			// 
			// okApplyModifyGetOnOffCancel1
			// 
			this.structuresExtender.SetAttributeName(this.okApplyModifyGetOnOffCancel1, null);
			this.structuresExtender.SetAttributeTypeName(this.okApplyModifyGetOnOffCancel1, null);
			this.structuresExtender.SetBindPropertyName(this.okApplyModifyGetOnOffCancel1, null);
			this.okApplyModifyGetOnOffCancel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.okApplyModifyGetOnOffCancel1.Location = new System.Drawing.Point(3, 464);
			this.okApplyModifyGetOnOffCancel1.Name = ResourceStrings.LookupString(18457);
			this.okApplyModifyGetOnOffCancel1.Size = new System.Drawing.Size(960, 29);
			this.okApplyModifyGetOnOffCancel1.TabIndex = 19;
			this.okApplyModifyGetOnOffCancel1.OkClicked += new System.EventHandler(this.OkClicked);
			this.okApplyModifyGetOnOffCancel1.ApplyClicked += new System.EventHandler(this.ApplyClicked);
			this.okApplyModifyGetOnOffCancel1.ModifyClicked += new System.EventHandler(this.ModifyClicked);
			this.okApplyModifyGetOnOffCancel1.GetClicked += new System.EventHandler(this.GetClicked);
			this.okApplyModifyGetOnOffCancel1.OnOffClicked += new System.EventHandler(this.OnOffClicked);
			this.okApplyModifyGetOnOffCancel1.CancelClicked += new System.EventHandler(this.CancelClicked);
			// 
			// tabControl1
			// 
			this.structuresExtender.SetAttributeName(this.tabControl1, null);
			this.structuresExtender.SetAttributeTypeName(this.tabControl1, null);
			this.structuresExtender.SetBindPropertyName(this.tabControl1, null);
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Controls.Add(this.tabPage3);
			this.tabControl1.Controls.Add(this.tabPage4);
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl1.Location = new System.Drawing.Point(3, 52);
			this.tabControl1.Name = ResourceStrings.LookupString(18685);
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(960, 406);
			this.tabControl1.TabIndex = 18;
			// 
			// tabPage1
			// 
			this.structuresExtender.SetAttributeName(this.tabPage1, null);
			this.structuresExtender.SetAttributeTypeName(this.tabPage1, null);
			this.structuresExtender.SetBindPropertyName(this.tabPage1, null);
			this.tabPage1.Controls.Add(this.zzfiston_angle_cbb);
			this.tabPage1.Controls.Add(this.zzfiston_angle_lb);
			this.tabPage1.Controls.Add(this.zzfistonbottom_angle_cbb);
			this.tabPage1.Controls.Add(this.zzfistonbottom_angle_lb);
			this.tabPage1.Controls.Add(this.twowallstend_cbb);
			this.tabPage1.Controls.Add(this.twowallstend_lb);
			this.tabPage1.Controls.Add(this.hungfilligrees_cbb);
			this.tabPage1.Controls.Add(this.hungfilligrees_lb);
			this.tabPage1.Controls.Add(this.label136);
			this.tabPage1.Controls.Add(this.label135);
			this.tabPage1.Controls.Add(this.label134);
			this.tabPage1.Controls.Add(this.label133);
			this.tabPage1.Controls.Add(this.label129);
			this.tabPage1.Controls.Add(this.zzfiston_width_tb);
			this.tabPage1.Controls.Add(this.zzfiston_width_lb);
			this.tabPage1.Controls.Add(this.zzfiston_length_tb);
			this.tabPage1.Controls.Add(this.zzfiston_length_lb);
			this.tabPage1.Controls.Add(this.label130);
			this.tabPage1.Controls.Add(this.label131);
			this.tabPage1.Controls.Add(this.zzfistonbottom_width_tb);
			this.tabPage1.Controls.Add(this.zzfistonbottom_width_lb);
			this.tabPage1.Controls.Add(this.zzfistonbottom_length_tb);
			this.tabPage1.Controls.Add(this.zzfistonbottom_length_lb);
			this.tabPage1.Controls.Add(this.label132);
			this.tabPage1.Controls.Add(this.label125);
			this.tabPage1.Controls.Add(this.zzband_edge_width_tb);
			this.tabPage1.Controls.Add(this.zzband_edge_width_lb);
			this.tabPage1.Controls.Add(this.zzband_height_tb);
			this.tabPage1.Controls.Add(this.zzband_height_lb);
			this.tabPage1.Controls.Add(this.label126);
			this.tabPage1.Controls.Add(this.label127);
			this.tabPage1.Controls.Add(this.zzband_length_tb);
			this.tabPage1.Controls.Add(this.zzband_length_lb);
			this.tabPage1.Controls.Add(this.zzband_width_tb);
			this.tabPage1.Controls.Add(this.zzband_width_lb);
			this.tabPage1.Controls.Add(this.label128);
			this.tabPage1.Controls.Add(this.label137);
			this.tabPage1.Controls.Add(this.checkBox1);
			this.tabPage1.Controls.Add(this.checkBox2);
			this.tabPage1.Controls.Add(this.comboBox1);
			this.tabPage1.Controls.Add(this.checkBox3);
			this.tabPage1.Controls.Add(this.checkBox4);
			this.tabPage1.Controls.Add(this.comboBox2);
			this.tabPage1.Controls.Add(this.comboBox3);
			this.tabPage1.Controls.Add(this.checkBox5);
			this.tabPage1.Controls.Add(this.checkBox6);
			this.tabPage1.Controls.Add(this.comboBox4);
			this.tabPage1.Controls.Add(this.label100);
			this.tabPage1.Controls.Add(this.label101);
			this.tabPage1.Controls.Add(this.label103);
			this.tabPage1.Controls.Add(this.label104);
			this.tabPage1.Controls.Add(this.label105);
			this.tabPage1.Controls.Add(this.checkBox7);
			this.tabPage1.Controls.Add(this.textBox1);
			this.tabPage1.Controls.Add(this.checkBox8);
			this.tabPage1.Controls.Add(this.textBox2);
			this.tabPage1.Controls.Add(this.checkBox9);
			this.tabPage1.Controls.Add(this.textBox3);
			this.tabPage1.Controls.Add(this.checkBox10);
			this.tabPage1.Controls.Add(this.textBox4);
			this.tabPage1.Controls.Add(this.checkBox11);
			this.tabPage1.Controls.Add(this.textBox5);
			this.tabPage1.Controls.Add(this.checkBox12);
			this.tabPage1.Controls.Add(this.imageListComboBox1);
			this.tabPage1.Controls.Add(this.imageListComboBox2);
			this.tabPage1.Controls.Add(this.pictureBox4);
			this.tabPage1.Controls.Add(this.preview_image_name);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = ResourceStrings.LookupString(18673);
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(952, 380);
			this.tabPage1.TabIndex = 2;
			this.tabPage1.Text = ResourceStrings.LookupString(18630);
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// zzfiston_angle_cbb
			// 
			this.structuresExtender.SetAttributeName(this.zzfiston_angle_cbb, ResourceStrings.LookupString(18645));
			this.structuresExtender.SetAttributeTypeName(this.zzfiston_angle_cbb, ResourceStrings.LookupString(18597));
			this.structuresExtender.SetBindPropertyName(this.zzfiston_angle_cbb, ResourceStrings.LookupString(18594));
			this.zzfiston_angle_cbb.FormattingEnabled = true;
			this.zzfiston_angle_cbb.Location = new System.Drawing.Point(731, 180);
			this.zzfiston_angle_cbb.Name = ResourceStrings.LookupString(18617);
			this.zzfiston_angle_cbb.Size = new System.Drawing.Size(158, 21);
			this.zzfiston_angle_cbb.TabIndex = 90;
			// 
			// zzfiston_angle_lb
			// 
			this.structuresExtender.SetAttributeName(this.zzfiston_angle_lb, ResourceStrings.LookupString(18645));
			this.structuresExtender.SetAttributeTypeName(this.zzfiston_angle_lb, null);
			this.zzfiston_angle_lb.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.zzfiston_angle_lb, null);
			this.zzfiston_angle_lb.Checked = true;
			this.zzfiston_angle_lb.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.zzfiston_angle_lb, true);
			this.zzfiston_angle_lb.Location = new System.Drawing.Point(710, 183);
			this.zzfiston_angle_lb.Name = ResourceStrings.LookupString(18567);
			this.zzfiston_angle_lb.Size = new System.Drawing.Size(15, 14);
			this.zzfiston_angle_lb.TabIndex = 89;
			this.zzfiston_angle_lb.UseVisualStyleBackColor = true;
			// 
			// zzfistonbottom_angle_cbb
			// 
			this.structuresExtender.SetAttributeName(this.zzfistonbottom_angle_cbb, ResourceStrings.LookupString(19311));
			this.structuresExtender.SetAttributeTypeName(this.zzfistonbottom_angle_cbb, ResourceStrings.LookupString(18597));
			this.structuresExtender.SetBindPropertyName(this.zzfistonbottom_angle_cbb, ResourceStrings.LookupString(18594));
			this.zzfistonbottom_angle_cbb.FormattingEnabled = true;
			this.zzfistonbottom_angle_cbb.Location = new System.Drawing.Point(508, 180);
			this.zzfistonbottom_angle_cbb.Name = ResourceStrings.LookupString(19327);
			this.zzfistonbottom_angle_cbb.Size = new System.Drawing.Size(158, 21);
			this.zzfistonbottom_angle_cbb.TabIndex = 88;
			// 
			// zzfistonbottom_angle_lb
			// 
			this.structuresExtender.SetAttributeName(this.zzfistonbottom_angle_lb, ResourceStrings.LookupString(19311));
			this.structuresExtender.SetAttributeTypeName(this.zzfistonbottom_angle_lb, null);
			this.zzfistonbottom_angle_lb.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.zzfistonbottom_angle_lb, null);
			this.zzfistonbottom_angle_lb.Checked = true;
			this.zzfistonbottom_angle_lb.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.zzfistonbottom_angle_lb, true);
			this.zzfistonbottom_angle_lb.Location = new System.Drawing.Point(487, 183);
			this.zzfistonbottom_angle_lb.Name = ResourceStrings.LookupString(19275);
			this.zzfistonbottom_angle_lb.Size = new System.Drawing.Size(15, 14);
			this.zzfistonbottom_angle_lb.TabIndex = 87;
			this.zzfistonbottom_angle_lb.UseVisualStyleBackColor = true;
			// 
			// twowallstend_cbb
			// 
			this.structuresExtender.SetAttributeName(this.twowallstend_cbb, ResourceStrings.LookupString(19281));
			this.structuresExtender.SetAttributeTypeName(this.twowallstend_cbb, ResourceStrings.LookupString(18597));
			this.structuresExtender.SetBindPropertyName(this.twowallstend_cbb, ResourceStrings.LookupString(18594));
			this.twowallstend_cbb.FormattingEnabled = true;
			this.twowallstend_cbb.Location = new System.Drawing.Point(283, 180);
			this.twowallstend_cbb.Name = ResourceStrings.LookupString(19238);
			this.twowallstend_cbb.Size = new System.Drawing.Size(158, 21);
			this.twowallstend_cbb.TabIndex = 86;
			// 
			// twowallstend_lb
			// 
			this.structuresExtender.SetAttributeName(this.twowallstend_lb, ResourceStrings.LookupString(19281));
			this.structuresExtender.SetAttributeTypeName(this.twowallstend_lb, null);
			this.twowallstend_lb.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.twowallstend_lb, null);
			this.twowallstend_lb.Checked = true;
			this.twowallstend_lb.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.twowallstend_lb, true);
			this.twowallstend_lb.Location = new System.Drawing.Point(262, 183);
			this.twowallstend_lb.Name = ResourceStrings.LookupString(19251);
			this.twowallstend_lb.Size = new System.Drawing.Size(15, 14);
			this.twowallstend_lb.TabIndex = 85;
			this.twowallstend_lb.UseVisualStyleBackColor = true;
			// 
			// hungfilligrees_cbb
			// 
			this.structuresExtender.SetAttributeName(this.hungfilligrees_cbb, ResourceStrings.LookupString(19230));
			this.structuresExtender.SetAttributeTypeName(this.hungfilligrees_cbb, ResourceStrings.LookupString(18597));
			this.structuresExtender.SetBindPropertyName(this.hungfilligrees_cbb, ResourceStrings.LookupString(18594));
			this.hungfilligrees_cbb.FormattingEnabled = true;
			this.hungfilligrees_cbb.Location = new System.Drawing.Point(64, 180);
			this.hungfilligrees_cbb.Name = ResourceStrings.LookupString(19433);
			this.hungfilligrees_cbb.Size = new System.Drawing.Size(158, 21);
			this.hungfilligrees_cbb.TabIndex = 84;
			// 
			// hungfilligrees_lb
			// 
			this.structuresExtender.SetAttributeName(this.hungfilligrees_lb, ResourceStrings.LookupString(19230));
			this.structuresExtender.SetAttributeTypeName(this.hungfilligrees_lb, null);
			this.hungfilligrees_lb.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.hungfilligrees_lb, null);
			this.hungfilligrees_lb.Checked = true;
			this.hungfilligrees_lb.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.hungfilligrees_lb, true);
			this.hungfilligrees_lb.Location = new System.Drawing.Point(43, 183);
			this.hungfilligrees_lb.Name = ResourceStrings.LookupString(19444);
			this.hungfilligrees_lb.Size = new System.Drawing.Size(15, 14);
			this.hungfilligrees_lb.TabIndex = 83;
			this.hungfilligrees_lb.UseVisualStyleBackColor = true;
			// 
			// label136
			// 
			this.structuresExtender.SetAttributeName(this.label136, null);
			this.structuresExtender.SetAttributeTypeName(this.label136, null);
			this.label136.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.label136, null);
			this.label136.Location = new System.Drawing.Point(493, 276);
			this.label136.Name = ResourceStrings.LookupString(19421);
			this.label136.Size = new System.Drawing.Size(426, 13);
			this.label136.TabIndex = 62;
			this.label136.Text = ResourceStrings.LookupString(19413);
			// 
			// label135
			// 
			this.structuresExtender.SetAttributeName(this.label135, null);
			this.structuresExtender.SetAttributeTypeName(this.label135, null);
			this.label135.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.label135, null);
			this.label135.Location = new System.Drawing.Point(493, 238);
			this.label135.Name = ResourceStrings.LookupString(19047);
			this.label135.Size = new System.Drawing.Size(443, 13);
			this.label135.TabIndex = 60;
			this.label135.Text = ResourceStrings.LookupString(19071);
			// 
			// label134
			// 
			this.structuresExtender.SetAttributeName(this.label134, null);
			this.structuresExtender.SetAttributeTypeName(this.label134, null);
			this.label134.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.label134, null);
			this.label134.Location = new System.Drawing.Point(20, 276);
			this.label134.Name = ResourceStrings.LookupString(18953);
			this.label134.Size = new System.Drawing.Size(422, 13);
			this.label134.TabIndex = 58;
			this.label134.Text = ResourceStrings.LookupString(18945);
			// 
			// label133
			// 
			this.structuresExtender.SetAttributeName(this.label133, null);
			this.structuresExtender.SetAttributeTypeName(this.label133, null);
			this.label133.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.label133, null);
			this.label133.Location = new System.Drawing.Point(20, 257);
			this.label133.Name = ResourceStrings.LookupString(19152);
			this.label133.Size = new System.Drawing.Size(327, 13);
			this.label133.TabIndex = 57;
			this.label133.Text = ResourceStrings.LookupString(19112);
			// 
			// label129
			// 
			this.structuresExtender.SetAttributeName(this.label129, null);
			this.structuresExtender.SetAttributeTypeName(this.label129, null);
			this.label129.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.label129, null);
			this.label129.Location = new System.Drawing.Point(20, 238);
			this.label129.Name = ResourceStrings.LookupString(19816);
			this.label129.Size = new System.Drawing.Size(329, 13);
			this.label129.TabIndex = 56;
			this.label129.Text = ResourceStrings.LookupString(19808);
			// 
			// zzfiston_width_tb
			// 
			this.structuresExtender.SetAttributeName(this.zzfiston_width_tb, ResourceStrings.LookupString(19746));
			this.structuresExtender.SetAttributeTypeName(this.zzfiston_width_tb, ResourceStrings.LookupString(18597));
			this.structuresExtender.SetBindPropertyName(this.zzfiston_width_tb, ResourceStrings.LookupString(18594));
			this.zzfiston_width_tb.Location = new System.Drawing.Point(775, 204);
			this.zzfiston_width_tb.Name = ResourceStrings.LookupString(19762);
			this.zzfiston_width_tb.Size = new System.Drawing.Size(114, 20);
			this.zzfiston_width_tb.TabIndex = 55;
			// 
			// zzfiston_width_lb
			// 
			this.structuresExtender.SetAttributeName(this.zzfiston_width_lb, ResourceStrings.LookupString(19746));
			this.structuresExtender.SetAttributeTypeName(this.zzfiston_width_lb, null);
			this.zzfiston_width_lb.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.zzfiston_width_lb, null);
			this.zzfiston_width_lb.Checked = true;
			this.zzfiston_width_lb.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.zzfiston_width_lb, true);
			this.zzfiston_width_lb.Location = new System.Drawing.Point(757, 207);
			this.zzfiston_width_lb.Name = ResourceStrings.LookupString(19742);
			this.zzfiston_width_lb.Size = new System.Drawing.Size(15, 14);
			this.zzfiston_width_lb.TabIndex = 54;
			this.zzfiston_width_lb.UseVisualStyleBackColor = true;
			// 
			// zzfiston_length_tb
			// 
			this.structuresExtender.SetAttributeName(this.zzfiston_length_tb, ResourceStrings.LookupString(19940));
			this.structuresExtender.SetAttributeTypeName(this.zzfiston_length_tb, ResourceStrings.LookupString(18597));
			this.structuresExtender.SetBindPropertyName(this.zzfiston_length_tb, ResourceStrings.LookupString(18594));
			this.zzfiston_length_tb.Location = new System.Drawing.Point(775, 180);
			this.zzfiston_length_tb.Name = ResourceStrings.LookupString(19959);
			this.zzfiston_length_tb.Size = new System.Drawing.Size(114, 20);
			this.zzfiston_length_tb.TabIndex = 53;
			// 
			// zzfiston_length_lb
			// 
			this.structuresExtender.SetAttributeName(this.zzfiston_length_lb, ResourceStrings.LookupString(19940));
			this.structuresExtender.SetAttributeTypeName(this.zzfiston_length_lb, null);
			this.zzfiston_length_lb.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.zzfiston_length_lb, null);
			this.zzfiston_length_lb.Checked = true;
			this.zzfiston_length_lb.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.zzfiston_length_lb, true);
			this.zzfiston_length_lb.Location = new System.Drawing.Point(757, 183);
			this.zzfiston_length_lb.Name = ResourceStrings.LookupString(19906);
			this.zzfiston_length_lb.Size = new System.Drawing.Size(15, 14);
			this.zzfiston_length_lb.TabIndex = 52;
			this.zzfiston_length_lb.UseVisualStyleBackColor = true;
			// 
			// label130
			// 
			this.structuresExtender.SetAttributeName(this.label130, null);
			this.structuresExtender.SetAttributeTypeName(this.label130, null);
			this.label130.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.label130, null);
			this.label130.Location = new System.Drawing.Point(706, 207);
			this.label130.Name = ResourceStrings.LookupString(19883);
			this.label130.Size = new System.Drawing.Size(62, 13);
			this.label130.TabIndex = 51;
			this.label130.Text = ResourceStrings.LookupString(19892);
			// 
			// label131
			// 
			this.structuresExtender.SetAttributeName(this.label131, null);
			this.structuresExtender.SetAttributeTypeName(this.label131, null);
			this.label131.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.label131, null);
			this.label131.Location = new System.Drawing.Point(706, 183);
			this.label131.Name = ResourceStrings.LookupString(19849);
			this.label131.Size = new System.Drawing.Size(65, 13);
			this.label131.TabIndex = 50;
			this.label131.Text = ResourceStrings.LookupString(19861);
			// 
			// zzfistonbottom_width_tb
			// 
			this.structuresExtender.SetAttributeName(this.zzfistonbottom_width_tb, ResourceStrings.LookupString(19560));
			this.structuresExtender.SetAttributeTypeName(this.zzfistonbottom_width_tb, ResourceStrings.LookupString(18597));
			this.structuresExtender.SetBindPropertyName(this.zzfistonbottom_width_tb, ResourceStrings.LookupString(18594));
			this.zzfistonbottom_width_tb.Location = new System.Drawing.Point(552, 204);
			this.zzfistonbottom_width_tb.Name = ResourceStrings.LookupString(19582);
			this.zzfistonbottom_width_tb.Size = new System.Drawing.Size(114, 20);
			this.zzfistonbottom_width_tb.TabIndex = 49;
			// 
			// zzfistonbottom_width_lb
			// 
			this.structuresExtender.SetAttributeName(this.zzfistonbottom_width_lb, ResourceStrings.LookupString(19560));
			this.structuresExtender.SetAttributeTypeName(this.zzfistonbottom_width_lb, null);
			this.zzfistonbottom_width_lb.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.zzfistonbottom_width_lb, null);
			this.zzfistonbottom_width_lb.Checked = true;
			this.zzfistonbottom_width_lb.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.zzfistonbottom_width_lb, true);
			this.zzfistonbottom_width_lb.Location = new System.Drawing.Point(534, 207);
			this.zzfistonbottom_width_lb.Name = ResourceStrings.LookupString(19528);
			this.zzfistonbottom_width_lb.Size = new System.Drawing.Size(15, 14);
			this.zzfistonbottom_width_lb.TabIndex = 48;
			this.zzfistonbottom_width_lb.UseVisualStyleBackColor = true;
			// 
			// zzfistonbottom_length_tb
			// 
			this.structuresExtender.SetAttributeName(this.zzfistonbottom_length_tb, ResourceStrings.LookupString(19540));
			this.structuresExtender.SetAttributeTypeName(this.zzfistonbottom_length_tb, ResourceStrings.LookupString(18597));
			this.structuresExtender.SetBindPropertyName(this.zzfistonbottom_length_tb, ResourceStrings.LookupString(18594));
			this.zzfistonbottom_length_tb.Location = new System.Drawing.Point(552, 180);
			this.zzfistonbottom_length_tb.Name = ResourceStrings.LookupString(19493);
			this.zzfistonbottom_length_tb.Size = new System.Drawing.Size(114, 20);
			this.zzfistonbottom_length_tb.TabIndex = 47;
			// 
			// zzfistonbottom_length_lb
			// 
			this.structuresExtender.SetAttributeName(this.zzfistonbottom_length_lb, ResourceStrings.LookupString(19540));
			this.structuresExtender.SetAttributeTypeName(this.zzfistonbottom_length_lb, null);
			this.zzfistonbottom_length_lb.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.zzfistonbottom_length_lb, null);
			this.zzfistonbottom_length_lb.Checked = true;
			this.zzfistonbottom_length_lb.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.zzfistonbottom_length_lb, true);
			this.zzfistonbottom_length_lb.Location = new System.Drawing.Point(534, 183);
			this.zzfistonbottom_length_lb.Name = ResourceStrings.LookupString(19510);
			this.zzfistonbottom_length_lb.Size = new System.Drawing.Size(15, 14);
			this.zzfistonbottom_length_lb.TabIndex = 46;
			this.zzfistonbottom_length_lb.UseVisualStyleBackColor = true;
			// 
			// label132
			// 
			this.structuresExtender.SetAttributeName(this.label132, null);
			this.structuresExtender.SetAttributeTypeName(this.label132, null);
			this.label132.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.label132, null);
			this.label132.Location = new System.Drawing.Point(483, 207);
			this.label132.Name = ResourceStrings.LookupString(19485);
			this.label132.Size = new System.Drawing.Size(62, 13);
			this.label132.TabIndex = 45;
			this.label132.Text = ResourceStrings.LookupString(19892);
			// 
			// label125
			// 
			this.structuresExtender.SetAttributeName(this.label125, null);
			this.structuresExtender.SetAttributeTypeName(this.label125, null);
			this.label125.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.label125, null);
			this.label125.Location = new System.Drawing.Point(483, 183);
			this.label125.Name = ResourceStrings.LookupString(19692);
			this.label125.Size = new System.Drawing.Size(65, 13);
			this.label125.TabIndex = 44;
			this.label125.Text = ResourceStrings.LookupString(19861);
			// 
			// zzband_edge_width_tb
			// 
			this.structuresExtender.SetAttributeName(this.zzband_edge_width_tb, ResourceStrings.LookupString(19710));
			this.structuresExtender.SetAttributeTypeName(this.zzband_edge_width_tb, ResourceStrings.LookupString(18597));
			this.structuresExtender.SetBindPropertyName(this.zzband_edge_width_tb, ResourceStrings.LookupString(18594));
			this.zzband_edge_width_tb.Location = new System.Drawing.Point(327, 204);
			this.zzband_edge_width_tb.Name = ResourceStrings.LookupString(19661);
			this.zzband_edge_width_tb.Size = new System.Drawing.Size(114, 20);
			this.zzband_edge_width_tb.TabIndex = 43;
			// 
			// zzband_edge_width_lb
			// 
			this.structuresExtender.SetAttributeName(this.zzband_edge_width_lb, ResourceStrings.LookupString(19710));
			this.structuresExtender.SetAttributeTypeName(this.zzband_edge_width_lb, null);
			this.zzband_edge_width_lb.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.zzband_edge_width_lb, null);
			this.zzband_edge_width_lb.Checked = true;
			this.zzband_edge_width_lb.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.zzband_edge_width_lb, true);
			this.zzband_edge_width_lb.Location = new System.Drawing.Point(309, 207);
			this.zzband_edge_width_lb.Name = ResourceStrings.LookupString(19676);
			this.zzband_edge_width_lb.Size = new System.Drawing.Size(15, 14);
			this.zzband_edge_width_lb.TabIndex = 42;
			this.zzband_edge_width_lb.UseVisualStyleBackColor = true;
			// 
			// zzband_height_tb
			// 
			this.structuresExtender.SetAttributeName(this.zzband_height_tb, ResourceStrings.LookupString(19625));
			this.structuresExtender.SetAttributeTypeName(this.zzband_height_tb, ResourceStrings.LookupString(18597));
			this.structuresExtender.SetBindPropertyName(this.zzband_height_tb, ResourceStrings.LookupString(18594));
			this.zzband_height_tb.Location = new System.Drawing.Point(327, 180);
			this.zzband_height_tb.Name = ResourceStrings.LookupString(19647);
			this.zzband_height_tb.Size = new System.Drawing.Size(114, 20);
			this.zzband_height_tb.TabIndex = 41;
			// 
			// zzband_height_lb
			// 
			this.structuresExtender.SetAttributeName(this.zzband_height_lb, ResourceStrings.LookupString(19625));
			this.structuresExtender.SetAttributeTypeName(this.zzband_height_lb, null);
			this.zzband_height_lb.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.zzband_height_lb, null);
			this.zzband_height_lb.Checked = true;
			this.zzband_height_lb.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.zzband_height_lb, true);
			this.zzband_height_lb.Location = new System.Drawing.Point(309, 183);
			this.zzband_height_lb.Name = ResourceStrings.LookupString(19593);
			this.zzband_height_lb.Size = new System.Drawing.Size(15, 14);
			this.zzband_height_lb.TabIndex = 40;
			this.zzband_height_lb.UseVisualStyleBackColor = true;
			// 
			// label126
			// 
			this.structuresExtender.SetAttributeName(this.label126, null);
			this.structuresExtender.SetAttributeTypeName(this.label126, null);
			this.label126.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.label126, null);
			this.label126.Location = new System.Drawing.Point(258, 207);
			this.label126.Name = ResourceStrings.LookupString(19605);
			this.label126.Size = new System.Drawing.Size(62, 13);
			this.label126.TabIndex = 39;
			this.label126.Text = ResourceStrings.LookupString(19892);
			// 
			// label127
			// 
			this.structuresExtender.SetAttributeName(this.label127, null);
			this.structuresExtender.SetAttributeTypeName(this.label127, null);
			this.label127.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.label127, null);
			this.label127.Location = new System.Drawing.Point(258, 183);
			this.label127.Name = ResourceStrings.LookupString(20325);
			this.label127.Size = new System.Drawing.Size(65, 13);
			this.label127.TabIndex = 38;
			this.label127.Text = ResourceStrings.LookupString(19861);
			// 
			// zzband_length_tb
			// 
			this.structuresExtender.SetAttributeName(this.zzband_length_tb, ResourceStrings.LookupString(20340));
			this.structuresExtender.SetAttributeTypeName(this.zzband_length_tb, ResourceStrings.LookupString(18597));
			this.structuresExtender.SetBindPropertyName(this.zzband_length_tb, ResourceStrings.LookupString(18594));
			this.zzband_length_tb.Location = new System.Drawing.Point(108, 204);
			this.zzband_length_tb.Name = ResourceStrings.LookupString(20293);
			this.zzband_length_tb.Size = new System.Drawing.Size(114, 20);
			this.zzband_length_tb.TabIndex = 37;
			// 
			// zzband_length_lb
			// 
			this.structuresExtender.SetAttributeName(this.zzband_length_lb, ResourceStrings.LookupString(20340));
			this.structuresExtender.SetAttributeTypeName(this.zzband_length_lb, null);
			this.zzband_length_lb.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.zzband_length_lb, null);
			this.zzband_length_lb.Checked = true;
			this.zzband_length_lb.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.zzband_length_lb, true);
			this.zzband_length_lb.Location = new System.Drawing.Point(90, 207);
			this.zzband_length_lb.Name = ResourceStrings.LookupString(20310);
			this.zzband_length_lb.Size = new System.Drawing.Size(15, 14);
			this.zzband_length_lb.TabIndex = 36;
			this.zzband_length_lb.UseVisualStyleBackColor = true;
			// 
			// zzband_width_tb
			// 
			this.structuresExtender.SetAttributeName(this.zzband_width_tb, ResourceStrings.LookupString(20285));
			this.structuresExtender.SetAttributeTypeName(this.zzband_width_tb, ResourceStrings.LookupString(18597));
			this.structuresExtender.SetBindPropertyName(this.zzband_width_tb, ResourceStrings.LookupString(18594));
			this.zzband_width_tb.Location = new System.Drawing.Point(108, 180);
			this.zzband_width_tb.Name = ResourceStrings.LookupString(20237);
			this.zzband_width_tb.Size = new System.Drawing.Size(114, 20);
			this.zzband_width_tb.TabIndex = 35;
			// 
			// zzband_width_lb
			// 
			this.structuresExtender.SetAttributeName(this.zzband_width_lb, ResourceStrings.LookupString(20285));
			this.structuresExtender.SetAttributeTypeName(this.zzband_width_lb, null);
			this.zzband_width_lb.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.zzband_width_lb, null);
			this.zzband_width_lb.Checked = true;
			this.zzband_width_lb.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.zzband_width_lb, true);
			this.zzband_width_lb.Location = new System.Drawing.Point(90, 183);
			this.zzband_width_lb.Name = ResourceStrings.LookupString(20249);
			this.zzband_width_lb.Size = new System.Drawing.Size(15, 14);
			this.zzband_width_lb.TabIndex = 34;
			this.zzband_width_lb.UseVisualStyleBackColor = true;
			// 
			// label128
			// 
			this.structuresExtender.SetAttributeName(this.label128, null);
			this.structuresExtender.SetAttributeTypeName(this.label128, null);
			this.label128.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.label128, null);
			this.label128.Location = new System.Drawing.Point(39, 207);
			this.label128.Name = ResourceStrings.LookupString(20455);
			this.label128.Size = new System.Drawing.Size(62, 13);
			this.label128.TabIndex = 33;
			this.label128.Text = ResourceStrings.LookupString(19892);
			// 
			// label137
			// 
			this.structuresExtender.SetAttributeName(this.label137, null);
			this.structuresExtender.SetAttributeTypeName(this.label137, null);
			this.label137.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.label137, null);
			this.label137.Location = new System.Drawing.Point(39, 183);
			this.label137.Name = ResourceStrings.LookupString(20465);
			this.label137.Size = new System.Drawing.Size(65, 13);
			this.label137.TabIndex = 32;
			this.label137.Text = ResourceStrings.LookupString(19861);
			// 
			// checkBox1
			// 
			this.structuresExtender.SetAttributeName(this.checkBox1, ResourceStrings.LookupString(20418));
			this.structuresExtender.SetAttributeTypeName(this.checkBox1, null);
			this.checkBox1.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.checkBox1, null);
			this.checkBox1.Checked = true;
			this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.checkBox1, true);
			this.checkBox1.Location = new System.Drawing.Point(582, 38);
			this.checkBox1.Name = ResourceStrings.LookupString(20436);
			this.checkBox1.Size = new System.Drawing.Size(15, 14);
			this.checkBox1.TabIndex = 31;
			this.checkBox1.UseVisualStyleBackColor = true;
			// 
			// checkBox2
			// 
			this.structuresExtender.SetAttributeName(this.checkBox2, ResourceStrings.LookupString(20389));
			this.structuresExtender.SetAttributeTypeName(this.checkBox2, null);
			this.checkBox2.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.checkBox2, null);
			this.checkBox2.Checked = true;
			this.checkBox2.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.checkBox2, true);
			this.checkBox2.Location = new System.Drawing.Point(50, 38);
			this.checkBox2.Name = ResourceStrings.LookupString(20412);
			this.checkBox2.Size = new System.Drawing.Size(15, 14);
			this.checkBox2.TabIndex = 30;
			this.checkBox2.UseVisualStyleBackColor = true;
			// 
			// comboBox1
			// 
			this.structuresExtender.SetAttributeName(this.comboBox1, ResourceStrings.LookupString(20402));
			this.structuresExtender.SetAttributeTypeName(this.comboBox1, ResourceStrings.LookupString(20381));
			this.structuresExtender.SetBindPropertyName(this.comboBox1, ResourceStrings.LookupString(20373));
			this.comboBox1.FormattingEnabled = true;
			this.comboBox1.Items.AddRange(new object[] {
            ResourceStrings.LookupString(20075),
            ResourceStrings.LookupString(20081),
            ResourceStrings.LookupString(20060),
            ResourceStrings.LookupString(20030),
            ResourceStrings.LookupString(19993),
            ResourceStrings.LookupString(20222),
            ResourceStrings.LookupString(20162)});
			this.comboBox1.Location = new System.Drawing.Point(486, 155);
			this.comboBox1.Name = ResourceStrings.LookupString(20134);
			this.comboBox1.Size = new System.Drawing.Size(180, 21);
			this.comboBox1.TabIndex = 29;
			this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
			// 
			// checkBox3
			// 
			this.structuresExtender.SetAttributeName(this.checkBox3, ResourceStrings.LookupString(20402));
			this.structuresExtender.SetAttributeTypeName(this.checkBox3, null);
			this.checkBox3.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.checkBox3, null);
			this.checkBox3.Checked = true;
			this.checkBox3.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.checkBox3, true);
			this.checkBox3.Location = new System.Drawing.Point(468, 157);
			this.checkBox3.Name = ResourceStrings.LookupString(20109);
			this.checkBox3.Size = new System.Drawing.Size(15, 14);
			this.checkBox3.TabIndex = 28;
			this.checkBox3.UseVisualStyleBackColor = true;
			// 
			// checkBox4
			// 
			this.structuresExtender.SetAttributeName(this.checkBox4, ResourceStrings.LookupString(20122));
			this.structuresExtender.SetAttributeTypeName(this.checkBox4, null);
			this.checkBox4.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.checkBox4, null);
			this.checkBox4.Checked = true;
			this.checkBox4.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.checkBox4, true);
			this.checkBox4.Location = new System.Drawing.Point(691, 157);
			this.checkBox4.Name = ResourceStrings.LookupString(16747);
			this.checkBox4.Size = new System.Drawing.Size(15, 14);
			this.checkBox4.TabIndex = 27;
			this.checkBox4.UseVisualStyleBackColor = true;
			// 
			// comboBox2
			// 
			this.structuresExtender.SetAttributeName(this.comboBox2, ResourceStrings.LookupString(20122));
			this.structuresExtender.SetAttributeTypeName(this.comboBox2, ResourceStrings.LookupString(20381));
			this.structuresExtender.SetBindPropertyName(this.comboBox2, ResourceStrings.LookupString(20373));
			this.comboBox2.FormattingEnabled = true;
			this.comboBox2.Items.AddRange(new object[] {
            ResourceStrings.LookupString(20075),
            ResourceStrings.LookupString(20081),
            ResourceStrings.LookupString(20060),
            ResourceStrings.LookupString(20030),
            ResourceStrings.LookupString(19993),
            ResourceStrings.LookupString(20222)});
			this.comboBox2.Location = new System.Drawing.Point(709, 155);
			this.comboBox2.Name = ResourceStrings.LookupString(16758);
			this.comboBox2.Size = new System.Drawing.Size(180, 21);
			this.comboBox2.TabIndex = 26;
			this.comboBox2.SelectedIndexChanged += new System.EventHandler(this.comboBox2_SelectedIndexChanged);
			// 
			// comboBox3
			// 
			this.structuresExtender.SetAttributeName(this.comboBox3, ResourceStrings.LookupString(16707));
			this.structuresExtender.SetAttributeTypeName(this.comboBox3, ResourceStrings.LookupString(20381));
			this.structuresExtender.SetBindPropertyName(this.comboBox3, ResourceStrings.LookupString(20373));
			this.comboBox3.FormattingEnabled = true;
			this.comboBox3.Items.AddRange(new object[] {
            ResourceStrings.LookupString(20075),
            ResourceStrings.LookupString(20081),
            ResourceStrings.LookupString(20060),
            ResourceStrings.LookupString(20030),
            ResourceStrings.LookupString(19993),
            ResourceStrings.LookupString(20222),
            ResourceStrings.LookupString(20162)});
			this.comboBox3.Location = new System.Drawing.Point(261, 155);
			this.comboBox3.Name = ResourceStrings.LookupString(16723);
			this.comboBox3.Size = new System.Drawing.Size(180, 21);
			this.comboBox3.TabIndex = 25;
			this.comboBox3.SelectedIndexChanged += new System.EventHandler(this.comboBox3_SelectedIndexChanged);
			// 
			// checkBox5
			// 
			this.structuresExtender.SetAttributeName(this.checkBox5, ResourceStrings.LookupString(16707));
			this.structuresExtender.SetAttributeTypeName(this.checkBox5, null);
			this.checkBox5.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.checkBox5, null);
			this.checkBox5.Checked = true;
			this.checkBox5.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.checkBox5, true);
			this.checkBox5.Location = new System.Drawing.Point(243, 157);
			this.checkBox5.Name = ResourceStrings.LookupString(16703);
			this.checkBox5.Size = new System.Drawing.Size(15, 14);
			this.checkBox5.TabIndex = 24;
			this.checkBox5.UseVisualStyleBackColor = true;
			// 
			// checkBox6
			// 
			this.structuresExtender.SetAttributeName(this.checkBox6, ResourceStrings.LookupString(16645));
			this.structuresExtender.SetAttributeTypeName(this.checkBox6, null);
			this.checkBox6.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.checkBox6, null);
			this.checkBox6.Checked = true;
			this.checkBox6.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.checkBox6, true);
			this.checkBox6.Location = new System.Drawing.Point(24, 157);
			this.checkBox6.Name = ResourceStrings.LookupString(16667);
			this.checkBox6.Size = new System.Drawing.Size(15, 14);
			this.checkBox6.TabIndex = 23;
			this.checkBox6.UseVisualStyleBackColor = true;
			// 
			// comboBox4
			// 
			this.structuresExtender.SetAttributeName(this.comboBox4, ResourceStrings.LookupString(16645));
			this.structuresExtender.SetAttributeTypeName(this.comboBox4, ResourceStrings.LookupString(20381));
			this.structuresExtender.SetBindPropertyName(this.comboBox4, ResourceStrings.LookupString(20373));
			this.comboBox4.FormattingEnabled = true;
			this.comboBox4.Items.AddRange(new object[] {
            ResourceStrings.LookupString(20075),
            ResourceStrings.LookupString(20081),
            ResourceStrings.LookupString(20060),
            ResourceStrings.LookupString(20030),
            ResourceStrings.LookupString(19993),
            ResourceStrings.LookupString(20222)});
			this.comboBox4.Location = new System.Drawing.Point(42, 155);
			this.comboBox4.Name = ResourceStrings.LookupString(16871);
			this.comboBox4.Size = new System.Drawing.Size(180, 21);
			this.comboBox4.TabIndex = 22;
			this.comboBox4.SelectedIndexChanged += new System.EventHandler(this.comboBox4_SelectedIndexChanged);
			// 
			// label100
			// 
			this.structuresExtender.SetAttributeName(this.label100, null);
			this.structuresExtender.SetAttributeTypeName(this.label100, null);
			this.label100.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.label100, null);
			this.label100.Location = new System.Drawing.Point(689, 137);
			this.label100.Name = ResourceStrings.LookupString(16881);
			this.label100.Size = new System.Drawing.Size(157, 13);
			this.label100.TabIndex = 21;
			this.label100.Text = ResourceStrings.LookupString(16860);
			// 
			// label101
			// 
			this.structuresExtender.SetAttributeName(this.label101, null);
			this.structuresExtender.SetAttributeTypeName(this.label101, null);
			this.label101.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.label101, null);
			this.label101.Location = new System.Drawing.Point(467, 137);
			this.label101.Name = ResourceStrings.LookupString(16802);
			this.label101.Size = new System.Drawing.Size(130, 13);
			this.label101.TabIndex = 20;
			this.label101.Text = ResourceStrings.LookupString(16827);
			// 
			// label103
			// 
			this.structuresExtender.SetAttributeName(this.label103, null);
			this.structuresExtender.SetAttributeTypeName(this.label103, null);
			this.label103.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.label103, null);
			this.label103.Location = new System.Drawing.Point(240, 137);
			this.label103.Name = ResourceStrings.LookupString(16770);
			this.label103.Size = new System.Drawing.Size(123, 13);
			this.label103.TabIndex = 19;
			this.label103.Text = ResourceStrings.LookupString(16795);
			// 
			// label104
			// 
			this.structuresExtender.SetAttributeName(this.label104, null);
			this.structuresExtender.SetAttributeTypeName(this.label104, null);
			this.label104.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.label104, null);
			this.label104.Location = new System.Drawing.Point(20, 137);
			this.label104.Name = ResourceStrings.LookupString(16483);
			this.label104.Size = new System.Drawing.Size(150, 13);
			this.label104.TabIndex = 18;
			this.label104.Text = ResourceStrings.LookupString(16463);
			// 
			// label105
			// 
			this.structuresExtender.SetAttributeName(this.label105, null);
			this.structuresExtender.SetAttributeTypeName(this.label105, null);
			this.label105.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.label105, null);
			this.label105.Location = new System.Drawing.Point(10, 113);
			this.label105.Name = ResourceStrings.LookupString(16466);
			this.label105.Size = new System.Drawing.Size(89, 13);
			this.label105.TabIndex = 17;
			this.label105.Text = ResourceStrings.LookupString(16427);
			// 
			// checkBox7
			// 
			this.structuresExtender.SetAttributeName(this.checkBox7, ResourceStrings.LookupString(16437));
			this.structuresExtender.SetAttributeTypeName(this.checkBox7, null);
			this.checkBox7.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.checkBox7, null);
			this.checkBox7.Checked = true;
			this.checkBox7.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.checkBox7, true);
			this.checkBox7.Location = new System.Drawing.Point(763, 12);
			this.checkBox7.Name = ResourceStrings.LookupString(16394);
			this.checkBox7.Size = new System.Drawing.Size(15, 14);
			this.checkBox7.TabIndex = 15;
			this.checkBox7.UseVisualStyleBackColor = true;
			// 
			// textBox1
			// 
			this.structuresExtender.SetAttributeName(this.textBox1, ResourceStrings.LookupString(16437));
			this.structuresExtender.SetAttributeTypeName(this.textBox1, ResourceStrings.LookupString(16401));
			this.structuresExtender.SetBindPropertyName(this.textBox1, ResourceStrings.LookupString(18594));
			this.textBox1.Location = new System.Drawing.Point(781, 9);
			this.textBox1.Name = ResourceStrings.LookupString(16616);
			this.textBox1.Size = new System.Drawing.Size(55, 20);
			this.textBox1.TabIndex = 16;
			// 
			// checkBox8
			// 
			this.structuresExtender.SetAttributeName(this.checkBox8, ResourceStrings.LookupString(16629));
			this.structuresExtender.SetAttributeTypeName(this.checkBox8, null);
			this.checkBox8.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.checkBox8, null);
			this.checkBox8.Checked = true;
			this.checkBox8.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.checkBox8, true);
			this.checkBox8.Location = new System.Drawing.Point(621, 12);
			this.checkBox8.Name = ResourceStrings.LookupString(16587);
			this.checkBox8.Size = new System.Drawing.Size(15, 14);
			this.checkBox8.TabIndex = 13;
			this.checkBox8.UseVisualStyleBackColor = true;
			// 
			// textBox2
			// 
			this.structuresExtender.SetAttributeName(this.textBox2, ResourceStrings.LookupString(16629));
			this.structuresExtender.SetAttributeTypeName(this.textBox2, ResourceStrings.LookupString(16401));
			this.structuresExtender.SetBindPropertyName(this.textBox2, ResourceStrings.LookupString(18594));
			this.textBox2.Location = new System.Drawing.Point(639, 9);
			this.textBox2.Name = ResourceStrings.LookupString(16599);
			this.textBox2.Size = new System.Drawing.Size(55, 20);
			this.textBox2.TabIndex = 14;
			// 
			// checkBox9
			// 
			this.structuresExtender.SetAttributeName(this.checkBox9, ResourceStrings.LookupString(16545));
			this.structuresExtender.SetAttributeTypeName(this.checkBox9, null);
			this.checkBox9.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.checkBox9, null);
			this.checkBox9.Checked = true;
			this.checkBox9.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.checkBox9, true);
			this.checkBox9.Location = new System.Drawing.Point(544, 12);
			this.checkBox9.Name = ResourceStrings.LookupString(16567);
			this.checkBox9.Size = new System.Drawing.Size(15, 14);
			this.checkBox9.TabIndex = 11;
			this.checkBox9.UseVisualStyleBackColor = true;
			// 
			// textBox3
			// 
			this.structuresExtender.SetAttributeName(this.textBox3, ResourceStrings.LookupString(16545));
			this.structuresExtender.SetAttributeTypeName(this.textBox3, ResourceStrings.LookupString(16401));
			this.structuresExtender.SetBindPropertyName(this.textBox3, ResourceStrings.LookupString(18594));
			this.textBox3.Location = new System.Drawing.Point(562, 9);
			this.textBox3.Name = ResourceStrings.LookupString(16515);
			this.textBox3.Size = new System.Drawing.Size(55, 20);
			this.textBox3.TabIndex = 12;
			// 
			// checkBox10
			// 
			this.structuresExtender.SetAttributeName(this.checkBox10, ResourceStrings.LookupString(17261));
			this.structuresExtender.SetAttributeTypeName(this.checkBox10, null);
			this.checkBox10.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.checkBox10, null);
			this.checkBox10.Checked = true;
			this.checkBox10.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.checkBox10, true);
			this.checkBox10.Location = new System.Drawing.Point(275, 12);
			this.checkBox10.Name = ResourceStrings.LookupString(17248);
			this.checkBox10.Size = new System.Drawing.Size(15, 14);
			this.checkBox10.TabIndex = 9;
			this.checkBox10.UseVisualStyleBackColor = true;
			// 
			// textBox4
			// 
			this.structuresExtender.SetAttributeName(this.textBox4, ResourceStrings.LookupString(17261));
			this.structuresExtender.SetAttributeTypeName(this.textBox4, ResourceStrings.LookupString(16401));
			this.structuresExtender.SetBindPropertyName(this.textBox4, ResourceStrings.LookupString(18594));
			this.textBox4.Location = new System.Drawing.Point(293, 9);
			this.textBox4.Name = ResourceStrings.LookupString(17229);
			this.textBox4.Size = new System.Drawing.Size(55, 20);
			this.textBox4.TabIndex = 10;
			// 
			// checkBox11
			// 
			this.structuresExtender.SetAttributeName(this.checkBox11, ResourceStrings.LookupString(17244));
			this.structuresExtender.SetAttributeTypeName(this.checkBox11, null);
			this.checkBox11.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.checkBox11, null);
			this.checkBox11.Checked = true;
			this.checkBox11.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.checkBox11, true);
			this.checkBox11.Location = new System.Drawing.Point(197, 12);
			this.checkBox11.Name = ResourceStrings.LookupString(17234);
			this.checkBox11.Size = new System.Drawing.Size(15, 14);
			this.checkBox11.TabIndex = 7;
			this.checkBox11.UseVisualStyleBackColor = true;
			// 
			// textBox5
			// 
			this.structuresExtender.SetAttributeName(this.textBox5, ResourceStrings.LookupString(17244));
			this.structuresExtender.SetAttributeTypeName(this.textBox5, ResourceStrings.LookupString(16401));
			this.structuresExtender.SetBindPropertyName(this.textBox5, ResourceStrings.LookupString(18594));
			this.textBox5.Location = new System.Drawing.Point(215, 9);
			this.textBox5.Name = ResourceStrings.LookupString(17214);
			this.textBox5.Size = new System.Drawing.Size(55, 20);
			this.textBox5.TabIndex = 8;
			// 
			// checkBox12
			// 
			this.structuresExtender.SetAttributeName(this.checkBox12, ResourceStrings.LookupString(17160));
			this.structuresExtender.SetAttributeTypeName(this.checkBox12, null);
			this.checkBox12.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.checkBox12, null);
			this.checkBox12.Checked = true;
			this.checkBox12.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.checkBox12, true);
			this.checkBox12.Location = new System.Drawing.Point(50, 12);
			this.checkBox12.Name = ResourceStrings.LookupString(17183);
			this.checkBox12.Size = new System.Drawing.Size(15, 14);
			this.checkBox12.TabIndex = 5;
			this.checkBox12.UseVisualStyleBackColor = true;
			// 
			// imageListComboBox1
			// 
			this.structuresExtender.SetAttributeName(this.imageListComboBox1, ResourceStrings.LookupString(20389));
			this.structuresExtender.SetAttributeTypeName(this.imageListComboBox1, ResourceStrings.LookupString(20381));
			this.imageListComboBox1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.imageListComboBox1.BackColor = System.Drawing.Color.Transparent;
			this.imageListComboBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.structuresExtender.SetBindPropertyName(this.imageListComboBox1, ResourceStrings.LookupString(20373));
			this.imageListComboBox1.DefaultValue = "";
			this.imageListComboBox1.HoverColor = System.Drawing.Color.DodgerBlue;
			this.imageListComboBox1.ImageList = this.imageList2;
			this.imageListComboBox1.Location = new System.Drawing.Point(68, 35);
			this.imageListComboBox1.MaximumSize = new System.Drawing.Size(5000, 5000);
			this.imageListComboBox1.MinimumSize = new System.Drawing.Size(220, 71);
			this.imageListComboBox1.Name = ResourceStrings.LookupString(17384);
			this.imageListComboBox1.SelectedIndex = 0;
			this.imageListComboBox1.SelectedItem = resources.GetObject(ResourceStrings.LookupString(17396));
			this.imageListComboBox1.Size = new System.Drawing.Size(220, 71);
			this.imageListComboBox1.TabIndex = 3;
			this.imageListComboBox1.ToolTipText = "";
			this.imageListComboBox1.ImageListComboBoxSelectedIndexChanged += new System.EventHandler(this.imageListComboBox1_SelectedIndexChanged);
			// 
			// imageList2
			// 
			this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(ResourceStrings.LookupString(17367))));
			this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList2.Images.SetKeyName(0, ResourceStrings.LookupString(17335));
			this.imageList2.Images.SetKeyName(1, ResourceStrings.LookupString(17281));
			// 
			// imageListComboBox2
			// 
			this.structuresExtender.SetAttributeName(this.imageListComboBox2, ResourceStrings.LookupString(20418));
			this.structuresExtender.SetAttributeTypeName(this.imageListComboBox2, ResourceStrings.LookupString(20381));
			this.imageListComboBox2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.imageListComboBox2.BackColor = System.Drawing.Color.Transparent;
			this.imageListComboBox2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.structuresExtender.SetBindPropertyName(this.imageListComboBox2, ResourceStrings.LookupString(20373));
			this.imageListComboBox2.DefaultValue = "";
			this.imageListComboBox2.HoverColor = System.Drawing.Color.DodgerBlue;
			this.imageListComboBox2.ImageList = this.imageList3;
			this.imageListComboBox2.Location = new System.Drawing.Point(619, 35);
			this.imageListComboBox2.MaximumSize = new System.Drawing.Size(5000, 5000);
			this.imageListComboBox2.MinimumSize = new System.Drawing.Size(220, 71);
			this.imageListComboBox2.Name = ResourceStrings.LookupString(17299);
			this.imageListComboBox2.SelectedIndex = 0;
			this.imageListComboBox2.SelectedItem = resources.GetObject(ResourceStrings.LookupString(17022));
			this.imageListComboBox2.Size = new System.Drawing.Size(220, 71);
			this.imageListComboBox2.TabIndex = 4;
			this.imageListComboBox2.ToolTipText = "";
			this.imageListComboBox2.ImageListComboBoxSelectedIndexChanged += new System.EventHandler(this.imageListComboBox2_SelectedIndexChanged);
			// 
			// imageList3
			// 
			this.imageList3.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(ResourceStrings.LookupString(16984))));
			this.imageList3.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList3.Images.SetKeyName(0, ResourceStrings.LookupString(16955));
			this.imageList3.Images.SetKeyName(1, ResourceStrings.LookupString(16900));
			// 
			// pictureBox4
			// 
			this.structuresExtender.SetAttributeName(this.pictureBox4, null);
			this.structuresExtender.SetAttributeTypeName(this.pictureBox4, null);
			this.structuresExtender.SetBindPropertyName(this.pictureBox4, null);
			this.pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStrings.LookupString(16913))));
			this.pictureBox4.Location = new System.Drawing.Point(272, 38);
			this.pictureBox4.Name = ResourceStrings.LookupString(17123);
			this.pictureBox4.Size = new System.Drawing.Size(364, 71);
			this.pictureBox4.TabIndex = 2;
			this.pictureBox4.TabStop = false;
			// 
			// preview_image_name
			// 
			this.structuresExtender.SetAttributeName(this.preview_image_name, ResourceStrings.LookupString(17160));
			this.structuresExtender.SetAttributeTypeName(this.preview_image_name, ResourceStrings.LookupString(16401));
			this.structuresExtender.SetBindPropertyName(this.preview_image_name, ResourceStrings.LookupString(18594));
			this.preview_image_name.Location = new System.Drawing.Point(68, 9);
			this.preview_image_name.Name = ResourceStrings.LookupString(17143);
			this.preview_image_name.Size = new System.Drawing.Size(55, 20);
			this.preview_image_name.TabIndex = 6;
			// 
			// tabPage2
			// 
			this.structuresExtender.SetAttributeName(this.tabPage2, null);
			this.structuresExtender.SetAttributeTypeName(this.tabPage2, null);
			this.structuresExtender.SetBindPropertyName(this.tabPage2, null);
			this.tabPage2.Controls.Add(this.pictureBox6);
			this.tabPage2.Controls.Add(this.label92);
			this.tabPage2.Controls.Add(this.diaphragm_width_tb);
			this.tabPage2.Controls.Add(this.diaphragm_width_lb);
			this.tabPage2.Controls.Add(this.label93);
			this.tabPage2.Controls.Add(this.diaphragm_length_tb);
			this.tabPage2.Controls.Add(this.diaphragm_length_lb);
			this.tabPage2.Controls.Add(this.label94);
			this.tabPage2.Controls.Add(this.diaphragm_cbb);
			this.tabPage2.Controls.Add(this.pictureBox5);
			this.tabPage2.Controls.Add(this.diaphragm_falg);
			this.tabPage2.Controls.Add(this.label97);
			this.tabPage2.Controls.Add(this.diaphragm_horizontal_corresponding_tb);
			this.tabPage2.Controls.Add(this.diaphragm_horizontal_corresponding_lb);
			this.tabPage2.Controls.Add(this.label98);
			this.tabPage2.Controls.Add(this.label138);
			this.tabPage2.Controls.Add(this.diaphragm_horizontal_tb);
			this.tabPage2.Controls.Add(this.diaphragm_horizontal_lb);
			this.tabPage2.Controls.Add(this.comboBox5);
			this.tabPage2.Controls.Add(this.checkBox13);
			this.tabPage2.Controls.Add(this.comboBox6);
			this.tabPage2.Controls.Add(this.checkBox14);
			this.tabPage2.Controls.Add(this.label139);
			this.tabPage2.Controls.Add(this.label140);
			this.tabPage2.Controls.Add(this.textBox6);
			this.tabPage2.Controls.Add(this.checkBox15);
			this.tabPage2.Controls.Add(this.label141);
			this.tabPage2.Controls.Add(this.checkBox16);
			this.tabPage2.Controls.Add(this.textBox7);
			this.tabPage2.Controls.Add(this.textBox8);
			this.tabPage2.Controls.Add(this.checkBox17);
			this.tabPage2.Controls.Add(this.label142);
			this.tabPage2.Controls.Add(this.materialCatalog1);
			this.tabPage2.Controls.Add(this.textBox9);
			this.tabPage2.Controls.Add(this.checkBox18);
			this.tabPage2.Controls.Add(this.textBox10);
			this.tabPage2.Controls.Add(this.checkBox19);
			this.tabPage2.Controls.Add(this.textBox11);
			this.tabPage2.Controls.Add(this.textBox12);
			this.tabPage2.Controls.Add(this.textBox13);
			this.tabPage2.Controls.Add(this.checkBox20);
			this.tabPage2.Controls.Add(this.checkBox21);
			this.tabPage2.Controls.Add(this.checkBox22);
			this.tabPage2.Controls.Add(this.label143);
			this.tabPage2.Controls.Add(this.label144);
			this.tabPage2.Controls.Add(this.label145);
			this.tabPage2.Controls.Add(this.label146);
			this.tabPage2.Controls.Add(this.label147);
			this.tabPage2.Controls.Add(this.label148);
			this.tabPage2.Controls.Add(this.label149);
			this.tabPage2.Controls.Add(this.textBox14);
			this.tabPage2.Controls.Add(this.checkBox23);
			this.tabPage2.Controls.Add(this.label150);
			this.tabPage2.Controls.Add(this.textBox15);
			this.tabPage2.Controls.Add(this.checkBox24);
			this.tabPage2.Controls.Add(this.textBox16);
			this.tabPage2.Controls.Add(this.checkBox25);
			this.tabPage2.Controls.Add(this.checkBox26);
			this.tabPage2.Controls.Add(this.textBox17);
			this.tabPage2.Controls.Add(this.label151);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = ResourceStrings.LookupString(17094);
			this.tabPage2.Size = new System.Drawing.Size(952, 380);
			this.tabPage2.TabIndex = 5;
			this.tabPage2.Text = ResourceStrings.LookupString(17109);
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// pictureBox6
			// 
			this.structuresExtender.SetAttributeName(this.pictureBox6, null);
			this.structuresExtender.SetAttributeTypeName(this.pictureBox6, null);
			this.structuresExtender.SetBindPropertyName(this.pictureBox6, null);
			this.pictureBox6.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStrings.LookupString(17070))));
			this.pictureBox6.Location = new System.Drawing.Point(318, 192);
			this.pictureBox6.Name = ResourceStrings.LookupString(17080);
			this.pictureBox6.Size = new System.Drawing.Size(11, 13);
			this.pictureBox6.TabIndex = 157;
			this.pictureBox6.TabStop = false;
			// 
			// label92
			// 
			this.structuresExtender.SetAttributeName(this.label92, null);
			this.structuresExtender.SetAttributeTypeName(this.label92, null);
			this.label92.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.label92, null);
			this.label92.Location = new System.Drawing.Point(326, 189);
			this.label92.Name = ResourceStrings.LookupString(17036);
			this.label92.Size = new System.Drawing.Size(13, 13);
			this.label92.TabIndex = 156;
			this.label92.Text = ResourceStrings.LookupString(17029);
			// 
			// diaphragm_width_tb
			// 
			this.structuresExtender.SetAttributeName(this.diaphragm_width_tb, ResourceStrings.LookupString(17030));
			this.structuresExtender.SetAttributeTypeName(this.diaphragm_width_tb, ResourceStrings.LookupString(16401));
			this.structuresExtender.SetBindPropertyName(this.diaphragm_width_tb, ResourceStrings.LookupString(18594));
			this.diaphragm_width_tb.Location = new System.Drawing.Point(359, 186);
			this.diaphragm_width_tb.Name = ResourceStrings.LookupString(17046);
			this.diaphragm_width_tb.Size = new System.Drawing.Size(55, 20);
			this.diaphragm_width_tb.TabIndex = 155;
			// 
			// diaphragm_width_lb
			// 
			this.structuresExtender.SetAttributeName(this.diaphragm_width_lb, ResourceStrings.LookupString(17030));
			this.structuresExtender.SetAttributeTypeName(this.diaphragm_width_lb, null);
			this.diaphragm_width_lb.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.diaphragm_width_lb, null);
			this.diaphragm_width_lb.Checked = true;
			this.diaphragm_width_lb.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.diaphragm_width_lb, true);
			this.diaphragm_width_lb.Location = new System.Drawing.Point(341, 189);
			this.diaphragm_width_lb.Name = ResourceStrings.LookupString(17790);
			this.diaphragm_width_lb.Size = new System.Drawing.Size(15, 14);
			this.diaphragm_width_lb.TabIndex = 154;
			this.diaphragm_width_lb.UseVisualStyleBackColor = true;
			// 
			// label93
			// 
			this.structuresExtender.SetAttributeName(this.label93, null);
			this.structuresExtender.SetAttributeTypeName(this.label93, null);
			this.label93.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.label93, null);
			this.label93.Location = new System.Drawing.Point(216, 189);
			this.label93.Name = ResourceStrings.LookupString(17728);
			this.label93.Size = new System.Drawing.Size(106, 13);
			this.label93.TabIndex = 153;
			this.label93.Text = ResourceStrings.LookupString(17753);
			// 
			// diaphragm_length_tb
			// 
			this.structuresExtender.SetAttributeName(this.diaphragm_length_tb, ResourceStrings.LookupString(17700));
			this.structuresExtender.SetAttributeTypeName(this.diaphragm_length_tb, ResourceStrings.LookupString(16401));
			this.structuresExtender.SetBindPropertyName(this.diaphragm_length_tb, ResourceStrings.LookupString(18594));
			this.diaphragm_length_tb.Location = new System.Drawing.Point(509, 216);
			this.diaphragm_length_tb.Name = ResourceStrings.LookupString(17716);
			this.diaphragm_length_tb.Size = new System.Drawing.Size(55, 20);
			this.diaphragm_length_tb.TabIndex = 152;
			// 
			// diaphragm_length_lb
			// 
			this.structuresExtender.SetAttributeName(this.diaphragm_length_lb, ResourceStrings.LookupString(17700));
			this.structuresExtender.SetAttributeTypeName(this.diaphragm_length_lb, null);
			this.diaphragm_length_lb.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.diaphragm_length_lb, null);
			this.diaphragm_length_lb.Checked = true;
			this.diaphragm_length_lb.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.diaphragm_length_lb, true);
			this.diaphragm_length_lb.Location = new System.Drawing.Point(491, 219);
			this.diaphragm_length_lb.Name = ResourceStrings.LookupString(17692);
			this.diaphragm_length_lb.Size = new System.Drawing.Size(15, 14);
			this.diaphragm_length_lb.TabIndex = 151;
			this.diaphragm_length_lb.UseVisualStyleBackColor = true;
			// 
			// label94
			// 
			this.structuresExtender.SetAttributeName(this.label94, null);
			this.structuresExtender.SetAttributeTypeName(this.label94, null);
			this.label94.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.label94, null);
			this.label94.Location = new System.Drawing.Point(506, 198);
			this.label94.Name = ResourceStrings.LookupString(17894);
			this.label94.Size = new System.Drawing.Size(113, 13);
			this.label94.TabIndex = 150;
			this.label94.Text = ResourceStrings.LookupString(17919);
			// 
			// diaphragm_cbb
			// 
			this.structuresExtender.SetAttributeName(this.diaphragm_cbb, ResourceStrings.LookupString(17860));
			this.structuresExtender.SetAttributeTypeName(this.diaphragm_cbb, ResourceStrings.LookupString(20381));
			this.diaphragm_cbb.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.diaphragm_cbb.BackColor = System.Drawing.Color.Transparent;
			this.diaphragm_cbb.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.structuresExtender.SetBindPropertyName(this.diaphragm_cbb, ResourceStrings.LookupString(20373));
			this.diaphragm_cbb.DefaultValue = "";
			this.diaphragm_cbb.HoverColor = System.Drawing.Color.DodgerBlue;
			this.diaphragm_cbb.ImageList = this.imageList1;
			this.diaphragm_cbb.Location = new System.Drawing.Point(211, 210);
			this.diaphragm_cbb.MaximumSize = new System.Drawing.Size(5000, 5000);
			this.diaphragm_cbb.MinimumSize = new System.Drawing.Size(275, 61);
			this.diaphragm_cbb.Name = ResourceStrings.LookupString(17881);
			this.diaphragm_cbb.SelectedIndex = 0;
			this.diaphragm_cbb.SelectedItem = resources.GetObject(ResourceStrings.LookupString(17831));
			this.diaphragm_cbb.Size = new System.Drawing.Size(275, 61);
			this.diaphragm_cbb.TabIndex = 149;
			this.diaphragm_cbb.ToolTipText = "";
			// This build: its selection handler (diaphragm_cbb_ImageListComboBoxSelectedIndexChanged) is in no version of the code: not wired.
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(ResourceStrings.LookupString(17792))));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, ResourceStrings.LookupString(17515));
			this.imageList1.Images.SetKeyName(1, ResourceStrings.LookupString(17520));
			// 
			// pictureBox5
			// 
			this.structuresExtender.SetAttributeName(this.pictureBox5, null);
			this.structuresExtender.SetAttributeTypeName(this.pictureBox5, null);
			this.structuresExtender.SetBindPropertyName(this.pictureBox5, null);
			this.pictureBox5.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStrings.LookupString(17497))));
			this.pictureBox5.Location = new System.Drawing.Point(230, 223);
			this.pictureBox5.Name = ResourceStrings.LookupString(17451);
			this.pictureBox5.Size = new System.Drawing.Size(217, 140);
			this.pictureBox5.TabIndex = 148;
			this.pictureBox5.TabStop = false;
			// 
			// diaphragm_falg
			// 
			this.structuresExtender.SetAttributeName(this.diaphragm_falg, ResourceStrings.LookupString(17860));
			this.structuresExtender.SetAttributeTypeName(this.diaphragm_falg, null);
			this.diaphragm_falg.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.diaphragm_falg, null);
			this.diaphragm_falg.Checked = true;
			this.diaphragm_falg.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.diaphragm_falg, true);
			this.diaphragm_falg.Location = new System.Drawing.Point(189, 210);
			this.diaphragm_falg.Name = ResourceStrings.LookupString(17471);
			this.diaphragm_falg.Size = new System.Drawing.Size(15, 14);
			this.diaphragm_falg.TabIndex = 146;
			this.diaphragm_falg.UseVisualStyleBackColor = true;
			// 
			// label97
			// 
			this.structuresExtender.SetAttributeName(this.label97, null);
			this.structuresExtender.SetAttributeTypeName(this.label97, null);
			this.label97.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.label97, null);
			this.label97.Location = new System.Drawing.Point(15, 189);
			this.label97.Name = ResourceStrings.LookupString(17422);
			this.label97.Size = new System.Drawing.Size(83, 13);
			this.label97.TabIndex = 145;
			this.label97.Text = ResourceStrings.LookupString(17415);
			// 
			// diaphragm_horizontal_corresponding_tb
			// 
			this.structuresExtender.SetAttributeName(this.diaphragm_horizontal_corresponding_tb, ResourceStrings.LookupString(17430));
			this.structuresExtender.SetAttributeTypeName(this.diaphragm_horizontal_corresponding_tb, ResourceStrings.LookupString(16401));
			this.structuresExtender.SetBindPropertyName(this.diaphragm_horizontal_corresponding_tb, ResourceStrings.LookupString(18594));
			this.diaphragm_horizontal_corresponding_tb.Location = new System.Drawing.Point(149, 230);
			this.diaphragm_horizontal_corresponding_tb.Name = ResourceStrings.LookupString(17636);
			this.diaphragm_horizontal_corresponding_tb.Size = new System.Drawing.Size(55, 20);
			this.diaphragm_horizontal_corresponding_tb.TabIndex = 144;
			// 
			// diaphragm_horizontal_corresponding_lb
			// 
			this.structuresExtender.SetAttributeName(this.diaphragm_horizontal_corresponding_lb, ResourceStrings.LookupString(17430));
			this.structuresExtender.SetAttributeTypeName(this.diaphragm_horizontal_corresponding_lb, null);
			this.diaphragm_horizontal_corresponding_lb.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.diaphragm_horizontal_corresponding_lb, null);
			this.diaphragm_horizontal_corresponding_lb.Checked = true;
			this.diaphragm_horizontal_corresponding_lb.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.diaphragm_horizontal_corresponding_lb, true);
			this.diaphragm_horizontal_corresponding_lb.Location = new System.Drawing.Point(131, 233);
			this.diaphragm_horizontal_corresponding_lb.Name = ResourceStrings.LookupString(17650);
			this.diaphragm_horizontal_corresponding_lb.Size = new System.Drawing.Size(15, 14);
			this.diaphragm_horizontal_corresponding_lb.TabIndex = 143;
			this.diaphragm_horizontal_corresponding_lb.UseVisualStyleBackColor = true;
			// 
			// label98
			// 
			this.structuresExtender.SetAttributeName(this.label98, null);
			this.structuresExtender.SetAttributeTypeName(this.label98, null);
			this.label98.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.label98, null);
			this.label98.Location = new System.Drawing.Point(15, 233);
			this.label98.Name = ResourceStrings.LookupString(17626);
			this.label98.Size = new System.Drawing.Size(109, 13);
			this.label98.TabIndex = 142;
			this.label98.Text = ResourceStrings.LookupString(17619);
			// 
			// label138
			// 
			this.structuresExtender.SetAttributeName(this.label138, null);
			this.structuresExtender.SetAttributeTypeName(this.label138, null);
			this.label138.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.label138, null);
			this.label138.Location = new System.Drawing.Point(341, 114);
			this.label138.Name = ResourceStrings.LookupString(17593);
			this.label138.Size = new System.Drawing.Size(55, 13);
			this.label138.TabIndex = 141;
			this.label138.Text = ResourceStrings.LookupString(17585);
			// 
			// diaphragm_horizontal_tb
			// 
			this.structuresExtender.SetAttributeName(this.diaphragm_horizontal_tb, ResourceStrings.LookupString(17541));
			this.structuresExtender.SetAttributeTypeName(this.diaphragm_horizontal_tb, ResourceStrings.LookupString(18597));
			this.structuresExtender.SetBindPropertyName(this.diaphragm_horizontal_tb, ResourceStrings.LookupString(18594));
			this.diaphragm_horizontal_tb.Location = new System.Drawing.Point(431, 111);
			this.diaphragm_horizontal_tb.Name = ResourceStrings.LookupString(17562);
			this.diaphragm_horizontal_tb.Size = new System.Drawing.Size(93, 20);
			this.diaphragm_horizontal_tb.TabIndex = 140;
			// 
			// diaphragm_horizontal_lb
			// 
			this.structuresExtender.SetAttributeName(this.diaphragm_horizontal_lb, ResourceStrings.LookupString(17541));
			this.structuresExtender.SetAttributeTypeName(this.diaphragm_horizontal_lb, null);
			this.diaphragm_horizontal_lb.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.diaphragm_horizontal_lb, null);
			this.diaphragm_horizontal_lb.Checked = true;
			this.diaphragm_horizontal_lb.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.diaphragm_horizontal_lb, true);
			this.diaphragm_horizontal_lb.Location = new System.Drawing.Point(413, 114);
			this.diaphragm_horizontal_lb.Name = ResourceStrings.LookupString(18279);
			this.diaphragm_horizontal_lb.Size = new System.Drawing.Size(15, 14);
			this.diaphragm_horizontal_lb.TabIndex = 139;
			this.diaphragm_horizontal_lb.UseVisualStyleBackColor = true;
			// 
			// comboBox5
			// 
			this.structuresExtender.SetAttributeName(this.comboBox5, ResourceStrings.LookupString(18290));
			this.structuresExtender.SetAttributeTypeName(this.comboBox5, ResourceStrings.LookupString(20381));
			this.structuresExtender.SetBindPropertyName(this.comboBox5, ResourceStrings.LookupString(20373));
			this.comboBox5.FormattingEnabled = true;
			this.comboBox5.Items.AddRange(new object[] {
            ResourceStrings.LookupString(18245),
            ResourceStrings.LookupString(18268)});
			this.comboBox5.Location = new System.Drawing.Point(149, 138);
			this.comboBox5.Name = ResourceStrings.LookupString(18222);
			this.comboBox5.Size = new System.Drawing.Size(138, 21);
			this.comboBox5.TabIndex = 138;
			// 
			// checkBox13
			// 
			this.structuresExtender.SetAttributeName(this.checkBox13, ResourceStrings.LookupString(18290));
			this.structuresExtender.SetAttributeTypeName(this.checkBox13, null);
			this.checkBox13.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.checkBox13, null);
			this.checkBox13.Checked = true;
			this.checkBox13.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.checkBox13, true);
			this.checkBox13.Location = new System.Drawing.Point(131, 141);
			this.checkBox13.Name = ResourceStrings.LookupString(18237);
			this.checkBox13.Size = new System.Drawing.Size(15, 14);
			this.checkBox13.TabIndex = 137;
			this.checkBox13.UseVisualStyleBackColor = true;
			// 
			// comboBox6
			// 
			this.structuresExtender.SetAttributeName(this.comboBox6, ResourceStrings.LookupString(18226));
			this.structuresExtender.SetAttributeTypeName(this.comboBox6, ResourceStrings.LookupString(20381));
			this.structuresExtender.SetBindPropertyName(this.comboBox6, ResourceStrings.LookupString(20373));
			this.comboBox6.FormattingEnabled = true;
			this.comboBox6.Items.AddRange(new object[] {
            ResourceStrings.LookupString(18181),
            ResourceStrings.LookupString(18207)});
			this.comboBox6.Location = new System.Drawing.Point(149, 111);
			this.comboBox6.Name = ResourceStrings.LookupString(18193);
			this.comboBox6.Size = new System.Drawing.Size(138, 21);
			this.comboBox6.TabIndex = 136;
			// 
			// checkBox14
			// 
			this.structuresExtender.SetAttributeName(this.checkBox14, ResourceStrings.LookupString(18226));
			this.structuresExtender.SetAttributeTypeName(this.checkBox14, null);
			this.checkBox14.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.checkBox14, null);
			this.checkBox14.Checked = true;
			this.checkBox14.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.checkBox14, true);
			this.checkBox14.Location = new System.Drawing.Point(131, 114);
			this.checkBox14.Name = ResourceStrings.LookupString(18404);
			this.checkBox14.Size = new System.Drawing.Size(15, 14);
			this.checkBox14.TabIndex = 135;
			this.checkBox14.UseVisualStyleBackColor = true;
			// 
			// label139
			// 
			this.structuresExtender.SetAttributeName(this.label139, null);
			this.structuresExtender.SetAttributeTypeName(this.label139, null);
			this.label139.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.label139, null);
			this.label139.Location = new System.Drawing.Point(15, 141);
			this.label139.Name = ResourceStrings.LookupString(18421);
			this.label139.Size = new System.Drawing.Size(78, 13);
			this.label139.TabIndex = 134;
			this.label139.Text = ResourceStrings.LookupString(18381);
			// 
			// label140
			// 
			this.structuresExtender.SetAttributeName(this.label140, null);
			this.structuresExtender.SetAttributeTypeName(this.label140, null);
			this.label140.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.label140, null);
			this.label140.Location = new System.Drawing.Point(15, 114);
			this.label140.Name = ResourceStrings.LookupString(18397);
			this.label140.Size = new System.Drawing.Size(76, 13);
			this.label140.TabIndex = 133;
			this.label140.Text = ResourceStrings.LookupString(18389);
			// 
			// textBox6
			// 
			this.structuresExtender.SetAttributeName(this.textBox6, ResourceStrings.LookupString(18346));
			this.structuresExtender.SetAttributeTypeName(this.textBox6, ResourceStrings.LookupString(16401));
			this.structuresExtender.SetBindPropertyName(this.textBox6, ResourceStrings.LookupString(18594));
			this.textBox6.Location = new System.Drawing.Point(149, 85);
			this.textBox6.Name = ResourceStrings.LookupString(18362);
			this.textBox6.Size = new System.Drawing.Size(138, 20);
			this.textBox6.TabIndex = 132;
			// 
			// checkBox15
			// 
			this.structuresExtender.SetAttributeName(this.checkBox15, ResourceStrings.LookupString(18346));
			this.structuresExtender.SetAttributeTypeName(this.checkBox15, null);
			this.checkBox15.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.checkBox15, null);
			this.checkBox15.Checked = true;
			this.checkBox15.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.checkBox15, true);
			this.checkBox15.Location = new System.Drawing.Point(132, 87);
			this.checkBox15.Name = ResourceStrings.LookupString(18305);
			this.checkBox15.Size = new System.Drawing.Size(15, 14);
			this.checkBox15.TabIndex = 131;
			this.checkBox15.UseVisualStyleBackColor = true;
			// 
			// label141
			// 
			this.structuresExtender.SetAttributeName(this.label141, null);
			this.structuresExtender.SetAttributeTypeName(this.label141, null);
			this.label141.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.label141, null);
			this.label141.Location = new System.Drawing.Point(15, 88);
			this.label141.Name = ResourceStrings.LookupString(18030);
			this.label141.Size = new System.Drawing.Size(126, 13);
			this.label141.TabIndex = 130;
			this.label141.Text = ResourceStrings.LookupString(18022);
			// 
			// checkBox16
			// 
			this.structuresExtender.SetAttributeName(this.checkBox16, ResourceStrings.LookupString(17998));
			this.structuresExtender.SetAttributeTypeName(this.checkBox16, null);
			this.checkBox16.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.checkBox16, null);
			this.checkBox16.Checked = true;
			this.checkBox16.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.checkBox16, true);
			this.checkBox16.Location = new System.Drawing.Point(132, 34);
			this.checkBox16.Name = ResourceStrings.LookupString(18015);
			this.checkBox16.Size = new System.Drawing.Size(15, 14);
			this.checkBox16.TabIndex = 129;
			this.checkBox16.UseVisualStyleBackColor = true;
			// 
			// textBox7
			// 
			this.structuresExtender.SetAttributeName(this.textBox7, ResourceStrings.LookupString(17998));
			this.structuresExtender.SetAttributeTypeName(this.textBox7, ResourceStrings.LookupString(20381));
			this.structuresExtender.SetBindPropertyName(this.textBox7, ResourceStrings.LookupString(18594));
			this.textBox7.Location = new System.Drawing.Point(150, 31);
			this.textBox7.Name = ResourceStrings.LookupString(17956);
			this.textBox7.Size = new System.Drawing.Size(40, 20);
			this.textBox7.TabIndex = 128;
			// 
			// textBox8
			// 
			this.structuresExtender.SetAttributeName(this.textBox8, ResourceStrings.LookupString(17971));
			this.structuresExtender.SetAttributeTypeName(this.textBox8, ResourceStrings.LookupString(18597));
			this.structuresExtender.SetBindPropertyName(this.textBox8, ResourceStrings.LookupString(18594));
			this.textBox8.Location = new System.Drawing.Point(843, 31);
			this.textBox8.Name = ResourceStrings.LookupString(17924);
			this.textBox8.Size = new System.Drawing.Size(95, 20);
			this.textBox8.TabIndex = 127;
			// 
			// checkBox17
			// 
			this.structuresExtender.SetAttributeName(this.checkBox17, ResourceStrings.LookupString(17971));
			this.structuresExtender.SetAttributeTypeName(this.checkBox17, null);
			this.checkBox17.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.checkBox17, null);
			this.checkBox17.Checked = true;
			this.checkBox17.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.checkBox17, true);
			this.checkBox17.Location = new System.Drawing.Point(825, 34);
			this.checkBox17.Name = ResourceStrings.LookupString(17941);
			this.checkBox17.Size = new System.Drawing.Size(15, 14);
			this.checkBox17.TabIndex = 126;
			this.checkBox17.UseVisualStyleBackColor = true;
			// 
			// label142
			// 
			this.structuresExtender.SetAttributeName(this.label142, null);
			this.structuresExtender.SetAttributeTypeName(this.label142, null);
			this.label142.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.label142, null);
			this.label142.Location = new System.Drawing.Point(843, 13);
			this.label142.Name = ResourceStrings.LookupString(18148);
			this.label142.Size = new System.Drawing.Size(56, 13);
			this.label142.TabIndex = 125;
			this.label142.Text = ResourceStrings.LookupString(18172);
			// 
			// materialCatalog1
			// 
			this.structuresExtender.SetAttributeName(this.materialCatalog1, null);
			this.structuresExtender.SetAttributeTypeName(this.materialCatalog1, null);
			this.materialCatalog1.BackColor = System.Drawing.Color.Transparent;
			this.structuresExtender.SetBindPropertyName(this.materialCatalog1, null);
			this.materialCatalog1.Location = new System.Drawing.Point(469, 27);
			this.materialCatalog1.Name = ResourceStrings.LookupString(18160);
			this.materialCatalog1.SelectedMaterial = "";
			this.materialCatalog1.Size = new System.Drawing.Size(35, 27);
			this.materialCatalog1.TabIndex = 124;
			this.materialCatalog1.SelectionDone += new System.EventHandler(this.materialCatalog1_SelectClicked);
			// 
			// textBox9
			// 
			this.structuresExtender.SetAttributeName(this.textBox9, ResourceStrings.LookupString(18112));
			this.structuresExtender.SetAttributeTypeName(this.textBox9, ResourceStrings.LookupString(20381));
			this.structuresExtender.SetBindPropertyName(this.textBox9, ResourceStrings.LookupString(18594));
			this.textBox9.Location = new System.Drawing.Point(310, 54);
			this.textBox9.Name = ResourceStrings.LookupString(18134);
			this.textBox9.Size = new System.Drawing.Size(34, 20);
			this.textBox9.TabIndex = 123;
			// 
			// checkBox18
			// 
			this.structuresExtender.SetAttributeName(this.checkBox18, ResourceStrings.LookupString(18112));
			this.structuresExtender.SetAttributeTypeName(this.checkBox18, null);
			this.checkBox18.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.checkBox18, null);
			this.checkBox18.Checked = true;
			this.checkBox18.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.checkBox18, true);
			this.checkBox18.Location = new System.Drawing.Point(292, 57);
			this.checkBox18.Name = ResourceStrings.LookupString(18080);
			this.checkBox18.Size = new System.Drawing.Size(15, 14);
			this.checkBox18.TabIndex = 122;
			this.checkBox18.UseVisualStyleBackColor = true;
			// 
			// textBox10
			// 
			this.structuresExtender.SetAttributeName(this.textBox10, ResourceStrings.LookupString(18060));
			this.structuresExtender.SetAttributeTypeName(this.textBox10, ResourceStrings.LookupString(18597));
			this.structuresExtender.SetBindPropertyName(this.textBox10, ResourceStrings.LookupString(18594));
			this.textBox10.Location = new System.Drawing.Point(253, 54);
			this.textBox10.Name = ResourceStrings.LookupString(18048);
			this.textBox10.Size = new System.Drawing.Size(34, 20);
			this.textBox10.TabIndex = 121;
			// 
			// checkBox19
			// 
			this.structuresExtender.SetAttributeName(this.checkBox19, ResourceStrings.LookupString(18060));
			this.structuresExtender.SetAttributeTypeName(this.checkBox19, null);
			this.checkBox19.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.checkBox19, null);
			this.checkBox19.Checked = true;
			this.checkBox19.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.checkBox19, true);
			this.checkBox19.Location = new System.Drawing.Point(235, 57);
			this.checkBox19.Name = ResourceStrings.LookupString(18064);
			this.checkBox19.Size = new System.Drawing.Size(15, 14);
			this.checkBox19.TabIndex = 120;
			this.checkBox19.UseVisualStyleBackColor = true;
			// 
			// textBox11
			// 
			this.structuresExtender.SetAttributeName(this.textBox11, ResourceStrings.LookupString(22882));
			this.structuresExtender.SetAttributeTypeName(this.textBox11, ResourceStrings.LookupString(18597));
			this.structuresExtender.SetBindPropertyName(this.textBox11, ResourceStrings.LookupString(18594));
			this.textBox11.Location = new System.Drawing.Point(723, 31);
			this.textBox11.Name = ResourceStrings.LookupString(22902);
			this.textBox11.Size = new System.Drawing.Size(95, 20);
			this.textBox11.TabIndex = 119;
			// 
			// textBox12
			// 
			this.structuresExtender.SetAttributeName(this.textBox12, ResourceStrings.LookupString(22854));
			this.structuresExtender.SetAttributeTypeName(this.textBox12, ResourceStrings.LookupString(18597));
			this.structuresExtender.SetBindPropertyName(this.textBox12, ResourceStrings.LookupString(18594));
			this.textBox12.Location = new System.Drawing.Point(647, 31);
			this.textBox12.Name = ResourceStrings.LookupString(22872);
			this.textBox12.Size = new System.Drawing.Size(51, 20);
			this.textBox12.TabIndex = 118;
			// 
			// textBox13
			// 
			this.structuresExtender.SetAttributeName(this.textBox13, ResourceStrings.LookupString(22830));
			this.structuresExtender.SetAttributeTypeName(this.textBox13, ResourceStrings.LookupString(18597));
			this.structuresExtender.SetBindPropertyName(this.textBox13, ResourceStrings.LookupString(18594));
			this.textBox13.Location = new System.Drawing.Point(527, 31);
			this.textBox13.Name = ResourceStrings.LookupString(22817);
			this.textBox13.Size = new System.Drawing.Size(95, 20);
			this.textBox13.TabIndex = 117;
			// 
			// checkBox20
			// 
			this.structuresExtender.SetAttributeName(this.checkBox20, ResourceStrings.LookupString(22882));
			this.structuresExtender.SetAttributeTypeName(this.checkBox20, null);
			this.checkBox20.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.checkBox20, null);
			this.checkBox20.Checked = true;
			this.checkBox20.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.checkBox20, true);
			this.checkBox20.Location = new System.Drawing.Point(705, 34);
			this.checkBox20.Name = ResourceStrings.LookupString(22836);
			this.checkBox20.Size = new System.Drawing.Size(15, 14);
			this.checkBox20.TabIndex = 116;
			this.checkBox20.UseVisualStyleBackColor = true;
			// 
			// checkBox21
			// 
			this.structuresExtender.SetAttributeName(this.checkBox21, ResourceStrings.LookupString(22854));
			this.structuresExtender.SetAttributeTypeName(this.checkBox21, null);
			this.checkBox21.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.checkBox21, null);
			this.checkBox21.Checked = true;
			this.checkBox21.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.checkBox21, true);
			this.checkBox21.Location = new System.Drawing.Point(629, 34);
			this.checkBox21.Name = ResourceStrings.LookupString(22790);
			this.checkBox21.Size = new System.Drawing.Size(15, 14);
			this.checkBox21.TabIndex = 115;
			this.checkBox21.UseVisualStyleBackColor = true;
			// 
			// checkBox22
			// 
			this.structuresExtender.SetAttributeName(this.checkBox22, ResourceStrings.LookupString(22830));
			this.structuresExtender.SetAttributeTypeName(this.checkBox22, null);
			this.checkBox22.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.checkBox22, null);
			this.checkBox22.Checked = true;
			this.checkBox22.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.checkBox22, true);
			this.checkBox22.Location = new System.Drawing.Point(509, 34);
			this.checkBox22.Name = ResourceStrings.LookupString(22806);
			this.checkBox22.Size = new System.Drawing.Size(15, 14);
			this.checkBox22.TabIndex = 114;
			this.checkBox22.UseVisualStyleBackColor = true;
			// 
			// label143
			// 
			this.structuresExtender.SetAttributeName(this.label143, null);
			this.structuresExtender.SetAttributeTypeName(this.label143, null);
			this.label143.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.label143, null);
			this.label143.Location = new System.Drawing.Point(723, 13);
			this.label143.Name = ResourceStrings.LookupString(23015);
			this.label143.Size = new System.Drawing.Size(73, 13);
			this.label143.TabIndex = 113;
			this.label143.Text = ResourceStrings.LookupString(23039);
			// 
			// label144
			// 
			this.structuresExtender.SetAttributeName(this.label144, null);
			this.structuresExtender.SetAttributeTypeName(this.label144, null);
			this.label144.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.label144, null);
			this.label144.Location = new System.Drawing.Point(644, 13);
			this.label144.Name = ResourceStrings.LookupString(23026);
			this.label144.Size = new System.Drawing.Size(54, 13);
			this.label144.TabIndex = 112;
			this.label144.Text = ResourceStrings.LookupString(22986);
			// 
			// label145
			// 
			this.structuresExtender.SetAttributeName(this.label145, null);
			this.structuresExtender.SetAttributeTypeName(this.label145, null);
			this.label145.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.label145, null);
			this.label145.Location = new System.Drawing.Point(527, 13);
			this.label145.Name = ResourceStrings.LookupString(23007);
			this.label145.Size = new System.Drawing.Size(57, 13);
			this.label145.TabIndex = 111;
			this.label145.Text = ResourceStrings.LookupString(22999);
			// 
			// label146
			// 
			this.structuresExtender.SetAttributeName(this.label146, null);
			this.structuresExtender.SetAttributeTypeName(this.label146, null);
			this.label146.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.label146, null);
			this.label146.Location = new System.Drawing.Point(372, 13);
			this.label146.Name = ResourceStrings.LookupString(22953);
			this.label146.Size = new System.Drawing.Size(66, 13);
			this.label146.TabIndex = 110;
			this.label146.Text = ResourceStrings.LookupString(22945);
			// 
			// label147
			// 
			this.structuresExtender.SetAttributeName(this.label147, null);
			this.structuresExtender.SetAttributeTypeName(this.label147, null);
			this.label147.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.label147, null);
			this.label147.Location = new System.Drawing.Point(204, 13);
			this.label147.Name = ResourceStrings.LookupString(22967);
			this.label147.Size = new System.Drawing.Size(13, 13);
			this.label147.TabIndex = 109;
			this.label147.Text = ResourceStrings.LookupString(22927);
			// 
			// label148
			// 
			this.structuresExtender.SetAttributeName(this.label148, null);
			this.structuresExtender.SetAttributeTypeName(this.label148, null);
			this.label148.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.label148, null);
			this.label148.Location = new System.Drawing.Point(153, 13);
			this.label148.Name = ResourceStrings.LookupString(22921);
			this.label148.Size = new System.Drawing.Size(13, 13);
			this.label148.TabIndex = 108;
			this.label148.Text = ResourceStrings.LookupString(22913);
			// 
			// label149
			// 
			this.structuresExtender.SetAttributeName(this.label149, null);
			this.structuresExtender.SetAttributeTypeName(this.label149, null);
			this.label149.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.label149, null);
			this.label149.Location = new System.Drawing.Point(93, 13);
			this.label149.Name = ResourceStrings.LookupString(22915);
			this.label149.Size = new System.Drawing.Size(10, 13);
			this.label149.TabIndex = 107;
			this.label149.Text = ResourceStrings.LookupString(22939);
			// 
			// textBox14
			// 
			this.structuresExtender.SetAttributeName(this.textBox14, ResourceStrings.LookupString(22933));
			this.structuresExtender.SetAttributeTypeName(this.textBox14, ResourceStrings.LookupString(18597));
			this.structuresExtender.SetBindPropertyName(this.textBox14, ResourceStrings.LookupString(18594));
			this.textBox14.Location = new System.Drawing.Point(370, 31);
			this.textBox14.Name = ResourceStrings.LookupString(22632);
			this.textBox14.Size = new System.Drawing.Size(95, 20);
			this.textBox14.TabIndex = 106;
			// 
			// checkBox23
			// 
			this.structuresExtender.SetAttributeName(this.checkBox23, ResourceStrings.LookupString(22933));
			this.structuresExtender.SetAttributeTypeName(this.checkBox23, null);
			this.checkBox23.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.checkBox23, null);
			this.checkBox23.Checked = true;
			this.checkBox23.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.checkBox23, true);
			this.checkBox23.Location = new System.Drawing.Point(352, 34);
			this.checkBox23.Name = ResourceStrings.LookupString(22651);
			this.checkBox23.Size = new System.Drawing.Size(15, 14);
			this.checkBox23.TabIndex = 105;
			this.checkBox23.UseVisualStyleBackColor = true;
			// 
			// label150
			// 
			this.structuresExtender.SetAttributeName(this.label150, null);
			this.structuresExtender.SetAttributeTypeName(this.label150, null);
			this.label150.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.label150, null);
			this.label150.Location = new System.Drawing.Point(264, 13);
			this.label150.Name = ResourceStrings.LookupString(22596);
			this.label150.Size = new System.Drawing.Size(67, 13);
			this.label150.TabIndex = 104;
			this.label150.Text = ResourceStrings.LookupString(22620);
			// 
			// textBox15
			// 
			this.structuresExtender.SetAttributeName(this.textBox15, ResourceStrings.LookupString(22608));
			this.structuresExtender.SetAttributeTypeName(this.textBox15, ResourceStrings.LookupString(20381));
			this.structuresExtender.SetBindPropertyName(this.textBox15, ResourceStrings.LookupString(18594));
			this.textBox15.Location = new System.Drawing.Point(310, 31);
			this.textBox15.Name = ResourceStrings.LookupString(22567);
			this.textBox15.Size = new System.Drawing.Size(34, 20);
			this.textBox15.TabIndex = 103;
			// 
			// checkBox24
			// 
			this.structuresExtender.SetAttributeName(this.checkBox24, ResourceStrings.LookupString(22608));
			this.structuresExtender.SetAttributeTypeName(this.checkBox24, null);
			this.checkBox24.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.checkBox24, null);
			this.checkBox24.Checked = true;
			this.checkBox24.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.checkBox24, true);
			this.checkBox24.Location = new System.Drawing.Point(292, 34);
			this.checkBox24.Name = ResourceStrings.LookupString(22582);
			this.checkBox24.Size = new System.Drawing.Size(15, 14);
			this.checkBox24.TabIndex = 102;
			this.checkBox24.UseVisualStyleBackColor = true;
			// 
			// textBox16
			// 
			this.structuresExtender.SetAttributeName(this.textBox16, ResourceStrings.LookupString(22531));
			this.structuresExtender.SetAttributeTypeName(this.textBox16, ResourceStrings.LookupString(18597));
			this.structuresExtender.SetBindPropertyName(this.textBox16, ResourceStrings.LookupString(18594));
			this.textBox16.Location = new System.Drawing.Point(253, 31);
			this.textBox16.Name = ResourceStrings.LookupString(22548);
			this.textBox16.Size = new System.Drawing.Size(34, 20);
			this.textBox16.TabIndex = 101;
			// 
			// checkBox25
			// 
			this.structuresExtender.SetAttributeName(this.checkBox25, ResourceStrings.LookupString(22531));
			this.structuresExtender.SetAttributeTypeName(this.checkBox25, null);
			this.checkBox25.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.checkBox25, null);
			this.checkBox25.Checked = true;
			this.checkBox25.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.checkBox25, true);
			this.checkBox25.Location = new System.Drawing.Point(235, 34);
			this.checkBox25.Name = ResourceStrings.LookupString(22757);
			this.checkBox25.Size = new System.Drawing.Size(15, 14);
			this.checkBox25.TabIndex = 100;
			this.checkBox25.UseVisualStyleBackColor = true;
			// 
			// checkBox26
			// 
			this.structuresExtender.SetAttributeName(this.checkBox26, ResourceStrings.LookupString(22772));
			this.structuresExtender.SetAttributeTypeName(this.checkBox26, null);
			this.checkBox26.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.checkBox26, null);
			this.checkBox26.Checked = true;
			this.checkBox26.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.checkBox26, true);
			this.checkBox26.Location = new System.Drawing.Point(70, 34);
			this.checkBox26.Name = ResourceStrings.LookupString(22727);
			this.checkBox26.Size = new System.Drawing.Size(15, 14);
			this.checkBox26.TabIndex = 99;
			this.checkBox26.UseVisualStyleBackColor = true;
			// 
			// textBox17
			// 
			this.structuresExtender.SetAttributeName(this.textBox17, ResourceStrings.LookupString(22772));
			this.structuresExtender.SetAttributeTypeName(this.textBox17, ResourceStrings.LookupString(20381));
			this.structuresExtender.SetBindPropertyName(this.textBox17, ResourceStrings.LookupString(18594));
			this.textBox17.Location = new System.Drawing.Point(88, 31);
			this.textBox17.Name = ResourceStrings.LookupString(22696);
			this.textBox17.Size = new System.Drawing.Size(40, 20);
			this.textBox17.TabIndex = 98;
			// 
			// label151
			// 
			this.structuresExtender.SetAttributeName(this.label151, null);
			this.structuresExtender.SetAttributeTypeName(this.label151, null);
			this.label151.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.label151, null);
			this.label151.Location = new System.Drawing.Point(15, 34);
			this.label151.Name = ResourceStrings.LookupString(22707);
			this.label151.Size = new System.Drawing.Size(50, 13);
			this.label151.TabIndex = 97;
			this.label151.Text = ResourceStrings.LookupString(18207);
			// 
			// tabPage3
			// 
			this.structuresExtender.SetAttributeName(this.tabPage3, null);
			this.structuresExtender.SetAttributeTypeName(this.tabPage3, null);
			this.structuresExtender.SetBindPropertyName(this.tabPage3, null);
			this.tabPage3.Controls.Add(this.label152);
			this.tabPage3.Controls.Add(this.checkBox27);
			this.tabPage3.Controls.Add(this.comboBox7);
			this.tabPage3.Controls.Add(this.label153);
			this.tabPage3.Controls.Add(this.comboBox8);
			this.tabPage3.Controls.Add(this.checkBox28);
			this.tabPage3.Controls.Add(this.textBox18);
			this.tabPage3.Controls.Add(this.checkBox29);
			this.tabPage3.Controls.Add(this.label154);
			this.tabPage3.Controls.Add(this.textBox19);
			this.tabPage3.Controls.Add(this.checkBox30);
			this.tabPage3.Controls.Add(this.label155);
			this.tabPage3.Controls.Add(this.textBox20);
			this.tabPage3.Controls.Add(this.textBox21);
			this.tabPage3.Controls.Add(this.checkBox31);
			this.tabPage3.Controls.Add(this.checkBox32);
			this.tabPage3.Controls.Add(this.label156);
			this.tabPage3.Controls.Add(this.label157);
			this.tabPage3.Controls.Add(this.profileCatalog1);
			this.tabPage3.Controls.Add(this.label158);
			this.tabPage3.Controls.Add(this.textBox22);
			this.tabPage3.Controls.Add(this.checkBox33);
			this.tabPage3.Controls.Add(this.textBox23);
			this.tabPage3.Controls.Add(this.checkBox34);
			this.tabPage3.Controls.Add(this.textBox24);
			this.tabPage3.Controls.Add(this.checkBox35);
			this.tabPage3.Controls.Add(this.label159);
			this.tabPage3.Controls.Add(this.textBox25);
			this.tabPage3.Controls.Add(this.checkBox36);
			this.tabPage3.Controls.Add(this.textBox26);
			this.tabPage3.Controls.Add(this.checkBox37);
			this.tabPage3.Controls.Add(this.label160);
			this.tabPage3.Controls.Add(this.comboBox9);
			this.tabPage3.Controls.Add(this.checkBox38);
			this.tabPage3.Controls.Add(this.textBox27);
			this.tabPage3.Controls.Add(this.checkBox39);
			this.tabPage3.Controls.Add(this.label161);
			this.tabPage3.Controls.Add(this.textBox28);
			this.tabPage3.Controls.Add(this.checkBox40);
			this.tabPage3.Controls.Add(this.label162);
			this.tabPage3.Controls.Add(this.textBox29);
			this.tabPage3.Controls.Add(this.textBox30);
			this.tabPage3.Controls.Add(this.checkBox41);
			this.tabPage3.Controls.Add(this.checkBox42);
			this.tabPage3.Controls.Add(this.label163);
			this.tabPage3.Controls.Add(this.label164);
			this.tabPage3.Controls.Add(this.profileCatalog2);
			this.tabPage3.Controls.Add(this.label165);
			this.tabPage3.Controls.Add(this.textBox31);
			this.tabPage3.Controls.Add(this.checkBox43);
			this.tabPage3.Controls.Add(this.textBox32);
			this.tabPage3.Controls.Add(this.checkBox44);
			this.tabPage3.Controls.Add(this.textBox33);
			this.tabPage3.Controls.Add(this.checkBox45);
			this.tabPage3.Controls.Add(this.label166);
			this.tabPage3.Controls.Add(this.textBox34);
			this.tabPage3.Controls.Add(this.checkBox46);
			this.tabPage3.Controls.Add(this.textBox35);
			this.tabPage3.Controls.Add(this.checkBox47);
			this.tabPage3.Controls.Add(this.checkBox48);
			this.tabPage3.Controls.Add(this.checkBox49);
			this.tabPage3.Controls.Add(this.imageListComboBox3);
			this.tabPage3.Controls.Add(this.imageListComboBox4);
			this.tabPage3.Controls.Add(this.pictureBox3);
			this.tabPage3.Location = new System.Drawing.Point(4, 22);
			this.tabPage3.Name = ResourceStrings.LookupString(22667);
			this.tabPage3.Size = new System.Drawing.Size(952, 380);
			this.tabPage3.TabIndex = 4;
			this.tabPage3.Text = ResourceStrings.LookupString(22680);
			this.tabPage3.UseVisualStyleBackColor = true;
			// 
			// label152
			// 
			this.structuresExtender.SetAttributeName(this.label152, null);
			this.structuresExtender.SetAttributeTypeName(this.label152, null);
			this.label152.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.label152, null);
			this.label152.Location = new System.Drawing.Point(10, 346);
			this.label152.Name = ResourceStrings.LookupString(23407);
			this.label152.Size = new System.Drawing.Size(102, 13);
			this.label152.TabIndex = 137;
			this.label152.Text = ResourceStrings.LookupString(23396);
			// 
			// checkBox27
			// 
			this.structuresExtender.SetAttributeName(this.checkBox27, ResourceStrings.LookupString(23411));
			this.structuresExtender.SetAttributeTypeName(this.checkBox27, null);
			this.checkBox27.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.checkBox27, null);
			this.checkBox27.Checked = true;
			this.checkBox27.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.checkBox27, true);
			this.checkBox27.Location = new System.Drawing.Point(100, 346);
			this.checkBox27.Name = ResourceStrings.LookupString(23360);
			this.checkBox27.Size = new System.Drawing.Size(15, 14);
			this.checkBox27.TabIndex = 136;
			this.checkBox27.UseVisualStyleBackColor = true;
			// 
			// comboBox7
			// 
			this.structuresExtender.SetAttributeName(this.comboBox7, ResourceStrings.LookupString(23411));
			this.structuresExtender.SetAttributeTypeName(this.comboBox7, ResourceStrings.LookupString(20381));
			this.structuresExtender.SetBindPropertyName(this.comboBox7, ResourceStrings.LookupString(20373));
			this.comboBox7.FormattingEnabled = true;
			this.comboBox7.Items.AddRange(new object[] {
            ResourceStrings.LookupString(23343),
            ResourceStrings.LookupString(23328)});
			this.comboBox7.Location = new System.Drawing.Point(118, 344);
			this.comboBox7.Name = ResourceStrings.LookupString(23349);
			this.comboBox7.Size = new System.Drawing.Size(100, 21);
			this.comboBox7.TabIndex = 135;
			// 
			// label153
			// 
			this.structuresExtender.SetAttributeName(this.label153, null);
			this.structuresExtender.SetAttributeTypeName(this.label153, null);
			this.label153.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.label153, null);
			this.label153.Location = new System.Drawing.Point(794, 236);
			this.label153.Name = ResourceStrings.LookupString(23302);
			this.label153.Size = new System.Drawing.Size(69, 13);
			this.label153.TabIndex = 134;
			this.label153.Text = ResourceStrings.LookupString(23326);
			// 
			// comboBox8
			// 
			this.structuresExtender.SetAttributeName(this.comboBox8, ResourceStrings.LookupString(23532));
			this.structuresExtender.SetAttributeTypeName(this.comboBox8, ResourceStrings.LookupString(20381));
			this.structuresExtender.SetBindPropertyName(this.comboBox8, ResourceStrings.LookupString(20373));
			this.comboBox8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox8.FormattingEnabled = true;
			this.comboBox8.Items.AddRange(new object[] {
            ResourceStrings.LookupString(23551),
            ResourceStrings.LookupString(23536),
            ResourceStrings.LookupString(23499),
            ResourceStrings.LookupString(23328)});
			this.comboBox8.Location = new System.Drawing.Point(797, 259);
			this.comboBox8.Name = ResourceStrings.LookupString(23517);
			this.comboBox8.Size = new System.Drawing.Size(91, 21);
			this.comboBox8.TabIndex = 133;
			// 
			// checkBox28
			// 
			this.structuresExtender.SetAttributeName(this.checkBox28, ResourceStrings.LookupString(23532));
			this.structuresExtender.SetAttributeTypeName(this.checkBox28, null);
			this.checkBox28.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.checkBox28, null);
			this.checkBox28.Checked = true;
			this.checkBox28.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.checkBox28, true);
			this.checkBox28.Location = new System.Drawing.Point(776, 262);
			this.checkBox28.Name = ResourceStrings.LookupString(23464);
			this.checkBox28.Size = new System.Drawing.Size(15, 14);
			this.checkBox28.TabIndex = 132;
			this.checkBox28.UseVisualStyleBackColor = true;
			// 
			// textBox18
			// 
			this.structuresExtender.SetAttributeName(this.textBox18, ResourceStrings.LookupString(23473));
			this.structuresExtender.SetAttributeTypeName(this.textBox18, ResourceStrings.LookupString(18597));
			this.structuresExtender.SetBindPropertyName(this.textBox18, ResourceStrings.LookupString(18594));
			this.textBox18.Location = new System.Drawing.Point(613, 285);
			this.textBox18.Name = ResourceStrings.LookupString(23430);
			this.textBox18.Size = new System.Drawing.Size(100, 20);
			this.textBox18.TabIndex = 131;
			// 
			// checkBox29
			// 
			this.structuresExtender.SetAttributeName(this.checkBox29, ResourceStrings.LookupString(23473));
			this.structuresExtender.SetAttributeTypeName(this.checkBox29, null);
			this.checkBox29.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.checkBox29, null);
			this.checkBox29.Checked = true;
			this.checkBox29.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.checkBox29, true);
			this.checkBox29.Location = new System.Drawing.Point(595, 288);
			this.checkBox29.Name = ResourceStrings.LookupString(23150);
			this.checkBox29.Size = new System.Drawing.Size(15, 14);
			this.checkBox29.TabIndex = 130;
			this.checkBox29.UseVisualStyleBackColor = true;
			// 
			// label154
			// 
			this.structuresExtender.SetAttributeName(this.label154, null);
			this.structuresExtender.SetAttributeTypeName(this.label154, null);
			this.label154.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.label154, null);
			this.label154.Location = new System.Drawing.Point(505, 288);
			this.label154.Name = ResourceStrings.LookupString(23158);
			this.label154.Size = new System.Drawing.Size(56, 13);
			this.label154.TabIndex = 129;
			this.label154.Text = ResourceStrings.LookupString(18172);
			// 
			// textBox19
			// 
			this.structuresExtender.SetAttributeName(this.textBox19, ResourceStrings.LookupString(23118));
			this.structuresExtender.SetAttributeTypeName(this.textBox19, ResourceStrings.LookupString(18597));
			this.structuresExtender.SetBindPropertyName(this.textBox19, ResourceStrings.LookupString(18594));
			this.textBox19.Location = new System.Drawing.Point(613, 259);
			this.textBox19.Name = ResourceStrings.LookupString(23129);
			this.textBox19.Size = new System.Drawing.Size(100, 20);
			this.textBox19.TabIndex = 128;
			// 
			// checkBox30
			// 
			this.structuresExtender.SetAttributeName(this.checkBox30, ResourceStrings.LookupString(23118));
			this.structuresExtender.SetAttributeTypeName(this.checkBox30, null);
			this.checkBox30.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.checkBox30, null);
			this.checkBox30.Checked = true;
			this.checkBox30.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.checkBox30, true);
			this.checkBox30.Location = new System.Drawing.Point(595, 262);
			this.checkBox30.Name = ResourceStrings.LookupString(23078);
			this.checkBox30.Size = new System.Drawing.Size(15, 14);
			this.checkBox30.TabIndex = 127;
			this.checkBox30.UseVisualStyleBackColor = true;
			// 
			// label155
			// 
			this.structuresExtender.SetAttributeName(this.label155, null);
			this.structuresExtender.SetAttributeTypeName(this.label155, null);
			this.label155.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.label155, null);
			this.label155.Location = new System.Drawing.Point(505, 262);
			this.label155.Name = ResourceStrings.LookupString(23055);
			this.label155.Size = new System.Drawing.Size(73, 13);
			this.label155.TabIndex = 126;
			this.label155.Text = ResourceStrings.LookupString(23039);
			// 
			// textBox20
			// 
			this.structuresExtender.SetAttributeName(this.textBox20, ResourceStrings.LookupString(23047));
			this.structuresExtender.SetAttributeTypeName(this.textBox20, ResourceStrings.LookupString(18597));
			this.structuresExtender.SetBindPropertyName(this.textBox20, ResourceStrings.LookupString(18594));
			this.textBox20.Location = new System.Drawing.Point(613, 233);
			this.textBox20.Name = ResourceStrings.LookupString(23062);
			this.textBox20.Size = new System.Drawing.Size(51, 20);
			this.textBox20.TabIndex = 125;
			// 
			// textBox21
			// 
			this.structuresExtender.SetAttributeName(this.textBox21, ResourceStrings.LookupString(23295));
			this.structuresExtender.SetAttributeTypeName(this.textBox21, ResourceStrings.LookupString(18597));
			this.structuresExtender.SetBindPropertyName(this.textBox21, ResourceStrings.LookupString(18594));
			this.textBox21.Location = new System.Drawing.Point(613, 207);
			this.textBox21.Name = ResourceStrings.LookupString(23247);
			this.textBox21.Size = new System.Drawing.Size(100, 20);
			this.textBox21.TabIndex = 124;
			// 
			// checkBox31
			// 
			this.structuresExtender.SetAttributeName(this.checkBox31, ResourceStrings.LookupString(23047));
			this.structuresExtender.SetAttributeTypeName(this.checkBox31, null);
			this.checkBox31.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.checkBox31, null);
			this.checkBox31.Checked = true;
			this.checkBox31.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.checkBox31, true);
			this.checkBox31.Location = new System.Drawing.Point(595, 236);
			this.checkBox31.Name = ResourceStrings.LookupString(23253);
			this.checkBox31.Size = new System.Drawing.Size(15, 14);
			this.checkBox31.TabIndex = 123;
			this.checkBox31.UseVisualStyleBackColor = true;
			// 
			// checkBox32
			// 
			this.structuresExtender.SetAttributeName(this.checkBox32, ResourceStrings.LookupString(23295));
			this.structuresExtender.SetAttributeTypeName(this.checkBox32, null);
			this.checkBox32.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.checkBox32, null);
			this.checkBox32.Checked = true;
			this.checkBox32.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.checkBox32, true);
			this.checkBox32.Location = new System.Drawing.Point(595, 210);
			this.checkBox32.Name = ResourceStrings.LookupString(23202);
			this.checkBox32.Size = new System.Drawing.Size(15, 14);
			this.checkBox32.TabIndex = 122;
			this.checkBox32.UseVisualStyleBackColor = true;
			// 
			// label156
			// 
			this.structuresExtender.SetAttributeName(this.label156, null);
			this.structuresExtender.SetAttributeTypeName(this.label156, null);
			this.label156.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.label156, null);
			this.label156.Location = new System.Drawing.Point(505, 236);
			this.label156.Name = ResourceStrings.LookupString(23176);
			this.label156.Size = new System.Drawing.Size(54, 13);
			this.label156.TabIndex = 121;
			this.label156.Text = ResourceStrings.LookupString(22986);
			// 
			// label157
			// 
			this.structuresExtender.SetAttributeName(this.label157, null);
			this.structuresExtender.SetAttributeTypeName(this.label157, null);
			this.label157.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.label157, null);
			this.label157.Location = new System.Drawing.Point(505, 210);
			this.label157.Name = ResourceStrings.LookupString(23168);
			this.label157.Size = new System.Drawing.Size(57, 13);
			this.label157.TabIndex = 120;
			this.label157.Text = ResourceStrings.LookupString(22999);
			// 
			// profileCatalog1
			// 
			this.structuresExtender.SetAttributeName(this.profileCatalog1, null);
			this.structuresExtender.SetAttributeTypeName(this.profileCatalog1, null);
			this.profileCatalog1.BackColor = System.Drawing.Color.Transparent;
			this.structuresExtender.SetBindPropertyName(this.profileCatalog1, null);
			this.profileCatalog1.Location = new System.Drawing.Point(719, 143);
			this.profileCatalog1.Name = ResourceStrings.LookupString(23192);
			this.profileCatalog1.SelectedProfile = "";
			this.profileCatalog1.Size = new System.Drawing.Size(40, 27);
			this.profileCatalog1.TabIndex = 119;
			this.profileCatalog1.SelectionDone += new System.EventHandler(this.profileCatalog1_SelectClicked);
			// 
			// label158
			// 
			this.structuresExtender.SetAttributeName(this.label158, null);
			this.structuresExtender.SetAttributeTypeName(this.label158, null);
			this.label158.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.label158, null);
			this.label158.Location = new System.Drawing.Point(505, 149);
			this.label158.Name = ResourceStrings.LookupString(23906);
			this.label158.Size = new System.Drawing.Size(58, 13);
			this.label158.TabIndex = 118;
			this.label158.Text = ResourceStrings.LookupString(23930);
			// 
			// textBox22
			// 
			this.structuresExtender.SetAttributeName(this.textBox22, ResourceStrings.LookupString(23881));
			this.structuresExtender.SetAttributeTypeName(this.textBox22, ResourceStrings.LookupString(18597));
			this.structuresExtender.SetBindPropertyName(this.textBox22, ResourceStrings.LookupString(18594));
			this.textBox22.Location = new System.Drawing.Point(613, 146);
			this.textBox22.Name = ResourceStrings.LookupString(23897);
			this.textBox22.Size = new System.Drawing.Size(100, 20);
			this.textBox22.TabIndex = 117;
			// 
			// checkBox33
			// 
			this.structuresExtender.SetAttributeName(this.checkBox33, ResourceStrings.LookupString(23881));
			this.structuresExtender.SetAttributeTypeName(this.checkBox33, null);
			this.checkBox33.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.checkBox33, null);
			this.checkBox33.Checked = true;
			this.checkBox33.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.checkBox33, true);
			this.checkBox33.Location = new System.Drawing.Point(594, 149);
			this.checkBox33.Name = ResourceStrings.LookupString(23840);
			this.checkBox33.Size = new System.Drawing.Size(15, 14);
			this.checkBox33.TabIndex = 116;
			this.checkBox33.UseVisualStyleBackColor = true;
			// 
			// textBox23
			// 
			this.structuresExtender.SetAttributeName(this.textBox23, ResourceStrings.LookupString(23819));
			this.structuresExtender.SetAttributeTypeName(this.textBox23, ResourceStrings.LookupString(20381));
			this.structuresExtender.SetBindPropertyName(this.textBox23, ResourceStrings.LookupString(18594));
			this.textBox23.Location = new System.Drawing.Point(854, 169);
			this.textBox23.Name = ResourceStrings.LookupString(23835);
			this.textBox23.Size = new System.Drawing.Size(34, 20);
			this.textBox23.TabIndex = 115;
			// 
			// checkBox34
			// 
			this.structuresExtender.SetAttributeName(this.checkBox34, ResourceStrings.LookupString(23819));
			this.structuresExtender.SetAttributeTypeName(this.checkBox34, null);
			this.checkBox34.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.checkBox34, null);
			this.checkBox34.Checked = true;
			this.checkBox34.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.checkBox34, true);
			this.checkBox34.Location = new System.Drawing.Point(836, 172);
			this.checkBox34.Name = ResourceStrings.LookupString(24060);
			this.checkBox34.Size = new System.Drawing.Size(15, 14);
			this.checkBox34.TabIndex = 114;
			this.checkBox34.UseVisualStyleBackColor = true;
			// 
			// textBox24
			// 
			this.structuresExtender.SetAttributeName(this.textBox24, ResourceStrings.LookupString(24001));
			this.structuresExtender.SetAttributeTypeName(this.textBox24, ResourceStrings.LookupString(18597));
			this.structuresExtender.SetBindPropertyName(this.textBox24, ResourceStrings.LookupString(18594));
			this.textBox24.Location = new System.Drawing.Point(797, 169);
			this.textBox24.Name = ResourceStrings.LookupString(24016);
			this.textBox24.Size = new System.Drawing.Size(34, 20);
			this.textBox24.TabIndex = 113;
			// 
			// checkBox35
			// 
			this.structuresExtender.SetAttributeName(this.checkBox35, ResourceStrings.LookupString(24001));
			this.structuresExtender.SetAttributeTypeName(this.checkBox35, null);
			this.checkBox35.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.checkBox35, null);
			this.checkBox35.Checked = true;
			this.checkBox35.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.checkBox35, true);
			this.checkBox35.Location = new System.Drawing.Point(779, 172);
			this.checkBox35.Name = ResourceStrings.LookupString(23995);
			this.checkBox35.Size = new System.Drawing.Size(15, 14);
			this.checkBox35.TabIndex = 112;
			this.checkBox35.UseVisualStyleBackColor = true;
			// 
			// label159
			// 
			this.structuresExtender.SetAttributeName(this.label159, null);
			this.structuresExtender.SetAttributeTypeName(this.label159, null);
			this.label159.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.label159, null);
			this.label159.Location = new System.Drawing.Point(808, 128);
			this.label159.Name = ResourceStrings.LookupString(23938);
			this.label159.Size = new System.Drawing.Size(67, 13);
			this.label159.TabIndex = 111;
			this.label159.Text = ResourceStrings.LookupString(22620);
			// 
			// textBox25
			// 
			this.structuresExtender.SetAttributeName(this.textBox25, ResourceStrings.LookupString(23962));
			this.structuresExtender.SetAttributeTypeName(this.textBox25, ResourceStrings.LookupString(20381));
			this.structuresExtender.SetBindPropertyName(this.textBox25, ResourceStrings.LookupString(18594));
			this.textBox25.Location = new System.Drawing.Point(854, 146);
			this.textBox25.Name = ResourceStrings.LookupString(23659);
			this.textBox25.Size = new System.Drawing.Size(34, 20);
			this.textBox25.TabIndex = 110;
			// 
			// checkBox36
			// 
			this.structuresExtender.SetAttributeName(this.checkBox36, ResourceStrings.LookupString(23962));
			this.structuresExtender.SetAttributeTypeName(this.checkBox36, null);
			this.checkBox36.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.checkBox36, null);
			this.checkBox36.Checked = true;
			this.checkBox36.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.checkBox36, true);
			this.checkBox36.Location = new System.Drawing.Point(836, 149);
			this.checkBox36.Name = ResourceStrings.LookupString(23629);
			this.checkBox36.Size = new System.Drawing.Size(15, 14);
			this.checkBox36.TabIndex = 109;
			this.checkBox36.UseVisualStyleBackColor = true;
			// 
			// textBox26
			// 
			this.structuresExtender.SetAttributeName(this.textBox26, ResourceStrings.LookupString(23639));
			this.structuresExtender.SetAttributeTypeName(this.textBox26, ResourceStrings.LookupString(18597));
			this.structuresExtender.SetBindPropertyName(this.textBox26, ResourceStrings.LookupString(18594));
			this.textBox26.Location = new System.Drawing.Point(797, 146);
			this.textBox26.Name = ResourceStrings.LookupString(23591);
			this.textBox26.Size = new System.Drawing.Size(34, 20);
			this.textBox26.TabIndex = 108;
			// 
			// checkBox37
			// 
			this.structuresExtender.SetAttributeName(this.checkBox37, ResourceStrings.LookupString(23639));
			this.structuresExtender.SetAttributeTypeName(this.checkBox37, null);
			this.checkBox37.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.checkBox37, null);
			this.checkBox37.Checked = true;
			this.checkBox37.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.checkBox37, true);
			this.checkBox37.Location = new System.Drawing.Point(779, 149);
			this.checkBox37.Name = ResourceStrings.LookupString(23567);
			this.checkBox37.Size = new System.Drawing.Size(15, 14);
			this.checkBox37.TabIndex = 107;
			this.checkBox37.UseVisualStyleBackColor = true;
			// 
			// label160
			// 
			this.structuresExtender.SetAttributeName(this.label160, null);
			this.structuresExtender.SetAttributeTypeName(this.label160, null);
			this.label160.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.label160, null);
			this.label160.Location = new System.Drawing.Point(299, 236);
			this.label160.Name = ResourceStrings.LookupString(23575);
			this.label160.Size = new System.Drawing.Size(69, 13);
			this.label160.TabIndex = 106;
			this.label160.Text = ResourceStrings.LookupString(23326);
			// 
			// comboBox9
			// 
			this.structuresExtender.SetAttributeName(this.comboBox9, ResourceStrings.LookupString(23791));
			this.structuresExtender.SetAttributeTypeName(this.comboBox9, ResourceStrings.LookupString(20381));
			this.structuresExtender.SetBindPropertyName(this.comboBox9, ResourceStrings.LookupString(20373));
			this.comboBox9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox9.FormattingEnabled = true;
			this.comboBox9.Items.AddRange(new object[] {
            ResourceStrings.LookupString(23551),
            ResourceStrings.LookupString(23536),
            ResourceStrings.LookupString(23499),
            ResourceStrings.LookupString(23328)});
			this.comboBox9.Location = new System.Drawing.Point(302, 259);
			this.comboBox9.Name = ResourceStrings.LookupString(23807);
			this.comboBox9.Size = new System.Drawing.Size(91, 21);
			this.comboBox9.TabIndex = 105;
			// 
			// checkBox38
			// 
			this.structuresExtender.SetAttributeName(this.checkBox38, ResourceStrings.LookupString(23791));
			this.structuresExtender.SetAttributeTypeName(this.checkBox38, null);
			this.checkBox38.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.checkBox38, null);
			this.checkBox38.Checked = true;
			this.checkBox38.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.checkBox38, true);
			this.checkBox38.Location = new System.Drawing.Point(281, 262);
			this.checkBox38.Name = ResourceStrings.LookupString(23748);
			this.checkBox38.Size = new System.Drawing.Size(15, 14);
			this.checkBox38.TabIndex = 104;
			this.checkBox38.UseVisualStyleBackColor = true;
			// 
			// textBox27
			// 
			this.structuresExtender.SetAttributeName(this.textBox27, ResourceStrings.LookupString(23727));
			this.structuresExtender.SetAttributeTypeName(this.textBox27, ResourceStrings.LookupString(18597));
			this.structuresExtender.SetBindPropertyName(this.textBox27, ResourceStrings.LookupString(18594));
			this.textBox27.Location = new System.Drawing.Point(118, 285);
			this.textBox27.Name = ResourceStrings.LookupString(23742);
			this.textBox27.Size = new System.Drawing.Size(100, 20);
			this.textBox27.TabIndex = 103;
			// 
			// checkBox39
			// 
			this.structuresExtender.SetAttributeName(this.checkBox39, ResourceStrings.LookupString(23727));
			this.structuresExtender.SetAttributeTypeName(this.checkBox39, null);
			this.checkBox39.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.checkBox39, null);
			this.checkBox39.Checked = true;
			this.checkBox39.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.checkBox39, true);
			this.checkBox39.Location = new System.Drawing.Point(100, 288);
			this.checkBox39.Name = ResourceStrings.LookupString(23685);
			this.checkBox39.Size = new System.Drawing.Size(15, 14);
			this.checkBox39.TabIndex = 102;
			this.checkBox39.UseVisualStyleBackColor = true;
			// 
			// label161
			// 
			this.structuresExtender.SetAttributeName(this.label161, null);
			this.structuresExtender.SetAttributeTypeName(this.label161, null);
			this.label161.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.label161, null);
			this.label161.Location = new System.Drawing.Point(10, 288);
			this.label161.Name = ResourceStrings.LookupString(23698);
			this.label161.Size = new System.Drawing.Size(56, 13);
			this.label161.TabIndex = 101;
			this.label161.Text = ResourceStrings.LookupString(18172);
			// 
			// textBox28
			// 
			this.structuresExtender.SetAttributeName(this.textBox28, ResourceStrings.LookupString(24426));
			this.structuresExtender.SetAttributeTypeName(this.textBox28, ResourceStrings.LookupString(18597));
			this.structuresExtender.SetBindPropertyName(this.textBox28, ResourceStrings.LookupString(18594));
			this.textBox28.Location = new System.Drawing.Point(118, 259);
			this.textBox28.Name = ResourceStrings.LookupString(24442);
			this.textBox28.Size = new System.Drawing.Size(100, 20);
			this.textBox28.TabIndex = 100;
			// 
			// checkBox40
			// 
			this.structuresExtender.SetAttributeName(this.checkBox40, ResourceStrings.LookupString(24426));
			this.structuresExtender.SetAttributeTypeName(this.checkBox40, null);
			this.checkBox40.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.checkBox40, null);
			this.checkBox40.Checked = true;
			this.checkBox40.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.checkBox40, true);
			this.checkBox40.Location = new System.Drawing.Point(100, 262);
			this.checkBox40.Name = ResourceStrings.LookupString(24384);
			this.checkBox40.Size = new System.Drawing.Size(15, 14);
			this.checkBox40.TabIndex = 99;
			this.checkBox40.UseVisualStyleBackColor = true;
			// 
			// label162
			// 
			this.structuresExtender.SetAttributeName(this.label162, null);
			this.structuresExtender.SetAttributeTypeName(this.label162, null);
			this.label162.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.label162, null);
			this.label162.Location = new System.Drawing.Point(10, 262);
			this.label162.Name = ResourceStrings.LookupString(24360);
			this.label162.Size = new System.Drawing.Size(73, 13);
			this.label162.TabIndex = 98;
			this.label162.Text = ResourceStrings.LookupString(23039);
			// 
			// textBox29
			// 
			this.structuresExtender.SetAttributeName(this.textBox29, ResourceStrings.LookupString(24352));
			this.structuresExtender.SetAttributeTypeName(this.textBox29, ResourceStrings.LookupString(18597));
			this.structuresExtender.SetBindPropertyName(this.textBox29, ResourceStrings.LookupString(18594));
			this.textBox29.Location = new System.Drawing.Point(118, 233);
			this.textBox29.Name = ResourceStrings.LookupString(24368);
			this.textBox29.Size = new System.Drawing.Size(51, 20);
			this.textBox29.TabIndex = 93;
			// 
			// textBox30
			// 
			this.structuresExtender.SetAttributeName(this.textBox30, ResourceStrings.LookupString(24348));
			this.structuresExtender.SetAttributeTypeName(this.textBox30, ResourceStrings.LookupString(18597));
			this.structuresExtender.SetBindPropertyName(this.textBox30, ResourceStrings.LookupString(18594));
			this.textBox30.Location = new System.Drawing.Point(118, 207);
			this.textBox30.Name = ResourceStrings.LookupString(24557);
			this.textBox30.Size = new System.Drawing.Size(100, 20);
			this.textBox30.TabIndex = 92;
			// 
			// checkBox41
			// 
			this.structuresExtender.SetAttributeName(this.checkBox41, ResourceStrings.LookupString(24352));
			this.structuresExtender.SetAttributeTypeName(this.checkBox41, null);
			this.checkBox41.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.checkBox41, null);
			this.checkBox41.Checked = true;
			this.checkBox41.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.checkBox41, true);
			this.checkBox41.Location = new System.Drawing.Point(100, 236);
			this.checkBox41.Name = ResourceStrings.LookupString(24574);
			this.checkBox41.Size = new System.Drawing.Size(15, 14);
			this.checkBox41.TabIndex = 90;
			this.checkBox41.UseVisualStyleBackColor = true;
			// 
			// checkBox42
			// 
			this.structuresExtender.SetAttributeName(this.checkBox42, ResourceStrings.LookupString(24348));
			this.structuresExtender.SetAttributeTypeName(this.checkBox42, null);
			this.checkBox42.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.checkBox42, null);
			this.checkBox42.Checked = true;
			this.checkBox42.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.checkBox42, true);
			this.checkBox42.Location = new System.Drawing.Point(100, 210);
			this.checkBox42.Name = ResourceStrings.LookupString(24516);
			this.checkBox42.Size = new System.Drawing.Size(15, 14);
			this.checkBox42.TabIndex = 89;
			this.checkBox42.UseVisualStyleBackColor = true;
			// 
			// label163
			// 
			this.structuresExtender.SetAttributeName(this.label163, null);
			this.structuresExtender.SetAttributeTypeName(this.label163, null);
			this.label163.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.label163, null);
			this.label163.Location = new System.Drawing.Point(10, 236);
			this.label163.Name = ResourceStrings.LookupString(24531);
			this.label163.Size = new System.Drawing.Size(54, 13);
			this.label163.TabIndex = 87;
			this.label163.Text = ResourceStrings.LookupString(22986);
			// 
			// label164
			// 
			this.structuresExtender.SetAttributeName(this.label164, null);
			this.structuresExtender.SetAttributeTypeName(this.label164, null);
			this.label164.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.label164, null);
			this.label164.Location = new System.Drawing.Point(10, 210);
			this.label164.Name = ResourceStrings.LookupString(24491);
			this.label164.Size = new System.Drawing.Size(57, 13);
			this.label164.TabIndex = 86;
			this.label164.Text = ResourceStrings.LookupString(22999);
			// 
			// profileCatalog2
			// 
			this.structuresExtender.SetAttributeName(this.profileCatalog2, null);
			this.structuresExtender.SetAttributeTypeName(this.profileCatalog2, null);
			this.profileCatalog2.BackColor = System.Drawing.Color.Transparent;
			this.structuresExtender.SetBindPropertyName(this.profileCatalog2, null);
			this.profileCatalog2.Location = new System.Drawing.Point(224, 143);
			this.profileCatalog2.Name = ResourceStrings.LookupString(24483);
			this.profileCatalog2.SelectedProfile = "";
			this.profileCatalog2.Size = new System.Drawing.Size(40, 27);
			this.profileCatalog2.TabIndex = 73;
			this.profileCatalog2.SelectionDone += new System.EventHandler(this.profileCatalog2_SelectClicked);
			// 
			// label165
			// 
			this.structuresExtender.SetAttributeName(this.label165, null);
			this.structuresExtender.SetAttributeTypeName(this.label165, null);
			this.label165.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.label165, null);
			this.label165.Location = new System.Drawing.Point(10, 149);
			this.label165.Name = ResourceStrings.LookupString(24458);
			this.label165.Size = new System.Drawing.Size(58, 13);
			this.label165.TabIndex = 72;
			this.label165.Text = ResourceStrings.LookupString(23930);
			// 
			// textBox31
			// 
			this.structuresExtender.SetAttributeName(this.textBox31, ResourceStrings.LookupString(24450));
			this.structuresExtender.SetAttributeTypeName(this.textBox31, ResourceStrings.LookupString(18597));
			this.structuresExtender.SetBindPropertyName(this.textBox31, ResourceStrings.LookupString(18594));
			this.textBox31.Location = new System.Drawing.Point(118, 146);
			this.textBox31.Name = ResourceStrings.LookupString(24467);
			this.textBox31.Size = new System.Drawing.Size(100, 20);
			this.textBox31.TabIndex = 71;
			// 
			// checkBox43
			// 
			this.structuresExtender.SetAttributeName(this.checkBox43, ResourceStrings.LookupString(24450));
			this.structuresExtender.SetAttributeTypeName(this.checkBox43, null);
			this.checkBox43.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.checkBox43, null);
			this.checkBox43.Checked = true;
			this.checkBox43.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.checkBox43, true);
			this.checkBox43.Location = new System.Drawing.Point(99, 149);
			this.checkBox43.Name = ResourceStrings.LookupString(24188);
			this.checkBox43.Size = new System.Drawing.Size(15, 14);
			this.checkBox43.TabIndex = 70;
			this.checkBox43.UseVisualStyleBackColor = true;
			// 
			// textBox32
			// 
			this.structuresExtender.SetAttributeName(this.textBox32, ResourceStrings.LookupString(24132));
			this.structuresExtender.SetAttributeTypeName(this.textBox32, ResourceStrings.LookupString(20381));
			this.structuresExtender.SetBindPropertyName(this.textBox32, ResourceStrings.LookupString(18594));
			this.textBox32.Location = new System.Drawing.Point(359, 169);
			this.textBox32.Name = ResourceStrings.LookupString(24151);
			this.textBox32.Size = new System.Drawing.Size(34, 20);
			this.textBox32.TabIndex = 69;
			// 
			// checkBox44
			// 
			this.structuresExtender.SetAttributeName(this.checkBox44, ResourceStrings.LookupString(24132));
			this.structuresExtender.SetAttributeTypeName(this.checkBox44, null);
			this.checkBox44.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.checkBox44, null);
			this.checkBox44.Checked = true;
			this.checkBox44.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.checkBox44, true);
			this.checkBox44.Location = new System.Drawing.Point(341, 172);
			this.checkBox44.Name = ResourceStrings.LookupString(24120);
			this.checkBox44.Size = new System.Drawing.Size(15, 14);
			this.checkBox44.TabIndex = 68;
			this.checkBox44.UseVisualStyleBackColor = true;
			// 
			// textBox33
			// 
			this.structuresExtender.SetAttributeName(this.textBox33, ResourceStrings.LookupString(24095));
			this.structuresExtender.SetAttributeTypeName(this.textBox33, ResourceStrings.LookupString(18597));
			this.structuresExtender.SetBindPropertyName(this.textBox33, ResourceStrings.LookupString(18594));
			this.textBox33.Location = new System.Drawing.Point(302, 169);
			this.textBox33.Name = ResourceStrings.LookupString(24297);
			this.textBox33.Size = new System.Drawing.Size(34, 20);
			this.textBox33.TabIndex = 67;
			// 
			// checkBox45
			// 
			this.structuresExtender.SetAttributeName(this.checkBox45, ResourceStrings.LookupString(24095));
			this.structuresExtender.SetAttributeTypeName(this.checkBox45, null);
			this.checkBox45.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.checkBox45, null);
			this.checkBox45.Checked = true;
			this.checkBox45.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.checkBox45, true);
			this.checkBox45.Location = new System.Drawing.Point(284, 172);
			this.checkBox45.Name = ResourceStrings.LookupString(24311);
			this.checkBox45.Size = new System.Drawing.Size(15, 14);
			this.checkBox45.TabIndex = 66;
			this.checkBox45.UseVisualStyleBackColor = true;
			// 
			// label166
			// 
			this.structuresExtender.SetAttributeName(this.label166, null);
			this.structuresExtender.SetAttributeTypeName(this.label166, null);
			this.label166.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.label166, null);
			this.label166.Location = new System.Drawing.Point(313, 128);
			this.label166.Name = ResourceStrings.LookupString(24287);
			this.label166.Size = new System.Drawing.Size(67, 13);
			this.label166.TabIndex = 65;
			this.label166.Text = ResourceStrings.LookupString(22620);
			// 
			// textBox34
			// 
			this.structuresExtender.SetAttributeName(this.textBox34, ResourceStrings.LookupString(24279));
			this.structuresExtender.SetAttributeTypeName(this.textBox34, ResourceStrings.LookupString(20381));
			this.structuresExtender.SetBindPropertyName(this.textBox34, ResourceStrings.LookupString(18594));
			this.textBox34.Location = new System.Drawing.Point(359, 146);
			this.textBox34.Name = ResourceStrings.LookupString(24231);
			this.textBox34.Size = new System.Drawing.Size(34, 20);
			this.textBox34.TabIndex = 64;
			// 
			// checkBox46
			// 
			this.structuresExtender.SetAttributeName(this.checkBox46, ResourceStrings.LookupString(24279));
			this.structuresExtender.SetAttributeTypeName(this.checkBox46, null);
			this.checkBox46.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.checkBox46, null);
			this.checkBox46.Checked = true;
			this.checkBox46.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.checkBox46, true);
			this.checkBox46.Location = new System.Drawing.Point(341, 149);
			this.checkBox46.Name = ResourceStrings.LookupString(24201);
			this.checkBox46.Size = new System.Drawing.Size(15, 14);
			this.checkBox46.TabIndex = 63;
			this.checkBox46.UseVisualStyleBackColor = true;
			// 
			// textBox35
			// 
			this.structuresExtender.SetAttributeName(this.textBox35, ResourceStrings.LookupString(20845));
			this.structuresExtender.SetAttributeTypeName(this.textBox35, ResourceStrings.LookupString(18597));
			this.structuresExtender.SetBindPropertyName(this.textBox35, ResourceStrings.LookupString(18594));
			this.textBox35.Location = new System.Drawing.Point(302, 146);
			this.textBox35.Name = ResourceStrings.LookupString(20860);
			this.textBox35.Size = new System.Drawing.Size(34, 20);
			this.textBox35.TabIndex = 62;
			// 
			// checkBox47
			// 
			this.structuresExtender.SetAttributeName(this.checkBox47, ResourceStrings.LookupString(20845));
			this.structuresExtender.SetAttributeTypeName(this.checkBox47, null);
			this.checkBox47.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.checkBox47, null);
			this.checkBox47.Checked = true;
			this.checkBox47.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.checkBox47, true);
			this.checkBox47.Location = new System.Drawing.Point(284, 149);
			this.checkBox47.Name = ResourceStrings.LookupString(20811);
			this.checkBox47.Size = new System.Drawing.Size(15, 14);
			this.checkBox47.TabIndex = 61;
			this.checkBox47.UseVisualStyleBackColor = true;
			// 
			// checkBox48
			// 
			this.structuresExtender.SetAttributeName(this.checkBox48, ResourceStrings.LookupString(20816));
			this.structuresExtender.SetAttributeTypeName(this.checkBox48, null);
			this.checkBox48.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.checkBox48, null);
			this.checkBox48.Checked = true;
			this.checkBox48.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.checkBox48, true);
			this.checkBox48.Location = new System.Drawing.Point(624, 30);
			this.checkBox48.Name = ResourceStrings.LookupString(20772);
			this.checkBox48.Size = new System.Drawing.Size(15, 14);
			this.checkBox48.TabIndex = 4;
			this.checkBox48.UseVisualStyleBackColor = true;
			// 
			// checkBox49
			// 
			this.structuresExtender.SetAttributeName(this.checkBox49, ResourceStrings.LookupString(20790));
			this.structuresExtender.SetAttributeTypeName(this.checkBox49, null);
			this.checkBox49.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.checkBox49, null);
			this.checkBox49.Checked = true;
			this.checkBox49.CheckState = System.Windows.Forms.CheckState.Checked;
			this.structuresExtender.SetIsFilter(this.checkBox49, true);
			this.checkBox49.Location = new System.Drawing.Point(152, 30);
			this.checkBox49.Name = ResourceStrings.LookupString(20747);
			this.checkBox49.Size = new System.Drawing.Size(15, 14);
			this.checkBox49.TabIndex = 3;
			this.checkBox49.UseVisualStyleBackColor = true;
			// 
			// imageListComboBox3
			// 
			this.structuresExtender.SetAttributeName(this.imageListComboBox3, ResourceStrings.LookupString(20816));
			this.structuresExtender.SetAttributeTypeName(this.imageListComboBox3, ResourceStrings.LookupString(20381));
			this.imageListComboBox3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.imageListComboBox3.BackColor = System.Drawing.Color.Transparent;
			this.imageListComboBox3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.structuresExtender.SetBindPropertyName(this.imageListComboBox3, ResourceStrings.LookupString(20373));
			this.imageListComboBox3.DefaultValue = "";
			this.imageListComboBox3.HoverColor = System.Drawing.Color.DodgerBlue;
			this.imageListComboBox3.ImageList = this.imageList4;
			this.imageListComboBox3.Location = new System.Drawing.Point(642, 27);
			this.imageListComboBox3.MaximumSize = new System.Drawing.Size(5000, 5000);
			this.imageListComboBox3.MinimumSize = new System.Drawing.Size(84, 70);
			this.imageListComboBox3.Name = ResourceStrings.LookupString(20762);
			this.imageListComboBox3.SelectedIndex = 0;
			this.imageListComboBox3.SelectedItem = resources.GetObject(ResourceStrings.LookupString(20963));
			this.imageListComboBox3.Size = new System.Drawing.Size(84, 70);
			this.imageListComboBox3.TabIndex = 2;
			this.imageListComboBox3.ToolTipText = "";
			this.imageListComboBox3.ImageListComboBoxSelectedIndexChanged += new System.EventHandler(this.imageListComboBox3_SelectedIndexChanged);
			// 
			// imageList4
			// 
			this.imageList4.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(ResourceStrings.LookupString(20959))));
			this.imageList4.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList4.Images.SetKeyName(0, ResourceStrings.LookupString(20924));
			this.imageList4.Images.SetKeyName(1, ResourceStrings.LookupString(20873));
			// 
			// imageListComboBox4
			// 
			this.structuresExtender.SetAttributeName(this.imageListComboBox4, ResourceStrings.LookupString(20790));
			this.structuresExtender.SetAttributeTypeName(this.imageListComboBox4, ResourceStrings.LookupString(20381));
			this.imageListComboBox4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.imageListComboBox4.BackColor = System.Drawing.Color.Transparent;
			this.imageListComboBox4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.structuresExtender.SetBindPropertyName(this.imageListComboBox4, ResourceStrings.LookupString(20373));
			this.imageListComboBox4.DefaultValue = "";
			this.imageListComboBox4.HoverColor = System.Drawing.Color.DodgerBlue;
			this.imageListComboBox4.ImageList = this.imageList5;
			this.imageListComboBox4.Location = new System.Drawing.Point(170, 27);
			this.imageListComboBox4.MaximumSize = new System.Drawing.Size(5000, 5000);
			this.imageListComboBox4.MinimumSize = new System.Drawing.Size(84, 70);
			this.imageListComboBox4.Name = ResourceStrings.LookupString(20890);
			this.imageListComboBox4.SelectedIndex = 0;
			this.imageListComboBox4.SelectedItem = resources.GetObject(ResourceStrings.LookupString(20576));
			this.imageListComboBox4.Size = new System.Drawing.Size(84, 70);
			this.imageListComboBox4.TabIndex = 1;
			this.imageListComboBox4.ToolTipText = "";
			this.imageListComboBox4.ImageListComboBoxSelectedIndexChanged += new System.EventHandler(this.imageListComboBox4_SelectedIndexChanged);
			// 
			// imageList5
			// 
			this.imageList5.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(ResourceStrings.LookupString(20573))));
			this.imageList5.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList5.Images.SetKeyName(0, ResourceStrings.LookupString(20515));
			this.imageList5.Images.SetKeyName(1, ResourceStrings.LookupString(20493));
			// 
			// pictureBox3
			// 
			this.structuresExtender.SetAttributeName(this.pictureBox3, null);
			this.structuresExtender.SetAttributeTypeName(this.pictureBox3, null);
			this.structuresExtender.SetBindPropertyName(this.pictureBox3, null);
			this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStrings.LookupString(20511))));
			this.pictureBox3.Location = new System.Drawing.Point(254, 68);
			this.pictureBox3.Name = ResourceStrings.LookupString(20713);
			this.pictureBox3.Size = new System.Drawing.Size(390, 30);
			this.pictureBox3.TabIndex = 0;
			this.pictureBox3.TabStop = false;
			// 
			// tabPage4
			// 
			this.structuresExtender.SetAttributeName(this.tabPage4, null);
			this.structuresExtender.SetAttributeTypeName(this.tabPage4, null);
			this.structuresExtender.SetBindPropertyName(this.tabPage4, null);
			this.tabPage4.Controls.Add(this.label167);
			this.tabPage4.Controls.Add(this.label168);
			this.tabPage4.Controls.Add(this.label169);
			this.tabPage4.Controls.Add(this.pictureBox1);
			this.tabPage4.Location = new System.Drawing.Point(4, 22);
			this.tabPage4.Name = ResourceStrings.LookupString(20733);
			this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage4.Size = new System.Drawing.Size(952, 380);
			this.tabPage4.TabIndex = 3;
			this.tabPage4.Text = ResourceStrings.LookupString(20724);
			this.tabPage4.UseVisualStyleBackColor = true;
			// 
			// label167
			// 
			this.structuresExtender.SetAttributeName(this.label167, null);
			this.structuresExtender.SetAttributeTypeName(this.label167, null);
			this.label167.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.label167, null);
			this.label167.Location = new System.Drawing.Point(190, 14);
			this.label167.Name = ResourceStrings.LookupString(20681);
			this.label167.Size = new System.Drawing.Size(0, 13);
			this.label167.TabIndex = 17;
			// 
			// label168
			// 
			this.structuresExtender.SetAttributeName(this.label168, null);
			this.structuresExtender.SetAttributeTypeName(this.label168, null);
			this.label168.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.label168, null);
			this.label168.Location = new System.Drawing.Point(93, 14);
			this.label168.Name = ResourceStrings.LookupString(20702);
			this.label168.Size = new System.Drawing.Size(61, 13);
			this.label168.TabIndex = 16;
			this.label168.Text = ResourceStrings.LookupString(20644);
			// 
			// label169
			// 
			this.structuresExtender.SetAttributeName(this.label169, null);
			this.structuresExtender.SetAttributeTypeName(this.label169, null);
			this.label169.AutoSize = true;
			this.structuresExtender.SetBindPropertyName(this.label169, null);
			this.label169.Location = new System.Drawing.Point(35, 14);
			this.label169.Name = ResourceStrings.LookupString(20665);
			this.label169.Size = new System.Drawing.Size(52, 13);
			this.label169.TabIndex = 15;
			this.label169.Text = ResourceStrings.LookupString(20622);
			// 
			// pictureBox1
			// 
			this.structuresExtender.SetAttributeName(this.pictureBox1, null);
			this.structuresExtender.SetAttributeTypeName(this.pictureBox1, null);
			this.structuresExtender.SetBindPropertyName(this.pictureBox1, null);
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStrings.LookupString(20608))));
			this.pictureBox1.Location = new System.Drawing.Point(15, 30);
			this.pictureBox1.Name = ResourceStrings.LookupString(21375);
			this.pictureBox1.Size = new System.Drawing.Size(155, 155);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBox1.TabIndex = 14;
			this.pictureBox1.TabStop = false;
			// 
			// saveLoad1
			// 
			this.structuresExtender.SetAttributeName(this.saveLoad1, null);
			this.structuresExtender.SetAttributeTypeName(this.saveLoad1, null);
			this.saveLoad1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.structuresExtender.SetBindPropertyName(this.saveLoad1, null);
			this.saveLoad1.Dock = System.Windows.Forms.DockStyle.Top;
			this.saveLoad1.HelpFileType = Tekla.Structures.Dialog.UIControls.SaveLoad.HelpFileTypeEnum.General;
			this.saveLoad1.HelpKeyword = "";
			this.saveLoad1.HelpUrl = "";
			this.saveLoad1.Location = new System.Drawing.Point(3, 3);
			this.saveLoad1.Name = ResourceStrings.LookupString(21340);
			this.saveLoad1.SaveAsText = "";
			this.saveLoad1.Size = new System.Drawing.Size(960, 43);
			this.saveLoad1.TabIndex = 0;
			this.saveLoad1.UserDefinedHelpFilePath = null;
			// 
			// tableLayoutPanel3
			// 
			this.structuresExtender.SetAttributeName(this.tableLayoutPanel3, null);
			this.structuresExtender.SetAttributeTypeName(this.tableLayoutPanel3, null);
			this.structuresExtender.SetBindPropertyName(this.tableLayoutPanel3, null);
			this.tableLayoutPanel3.ColumnCount = 4;
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel3.Name = ResourceStrings.LookupString(21334);
			this.tableLayoutPanel3.RowCount = 8;
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel3.Size = new System.Drawing.Size(200, 100);
			this.tableLayoutPanel3.TabIndex = 0;
			// 
			// ObnoLiaForm
			// 
			this.structuresExtender.SetAttributeName(this, null);
			this.structuresExtender.SetAttributeTypeName(this, null);
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.structuresExtender.SetBindPropertyName(this, null);
			this.ClientSize = new System.Drawing.Size(966, 496);
			this.Controls.Add(this.tableLayoutPanel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject(ResourceStrings.LookupString(21280))));
			this.KeyPreview = true;
			this.Name = ResourceStrings.LookupString(21301);
			this.Text = ResourceStrings.LookupString(21271);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TabKeyPress);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
			this.tabPage2.ResumeLayout(false);
			this.tabPage2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
			this.tabPage3.ResumeLayout(false);
			this.tabPage3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
			this.tabPage4.ResumeLayout(false);
			this.tabPage4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
