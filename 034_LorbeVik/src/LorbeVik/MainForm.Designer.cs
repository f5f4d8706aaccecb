namespace LorbeVik
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.Drawing;
    using Tekla.Structures.Dialog.UIControls;
    using Tekla.Structures.Dialog;
    using Tekla.Structures.Model;
    
    partial class MainForm : PluginFormBase
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.ApplyButton1 = new Tekla.Structures.Dialog.UIControls.OkApplyModifyGetOnOffCancel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.fix_UI = new System.Windows.Forms.GroupBox();
            this.fix_cs_text_box = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.fix_cs_button = new System.Windows.Forms.Button();
            this.fix_top_2_check_box = new System.Windows.Forms.CheckBox();
            this.fix_top_1_check_box = new System.Windows.Forms.CheckBox();
            this.fix_top_2_text_box = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.fix_top_1_text_box = new System.Windows.Forms.TextBox();
            this.fix_left_2_text_box = new System.Windows.Forms.CheckBox();
            this.label11 = new System.Windows.Forms.Label();
            this.gravity_centre_UI = new System.Windows.Forms.GroupBox();
            this.plates_LCS_z_negative_text_box = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.plates_LCS_x_positive_check_box = new System.Windows.Forms.CheckBox();
            this.plates_LCS_z_negative_check_box = new System.Windows.Forms.CheckBox();
            this.plates_LCS_x_positive_text_box = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.plates_LCS_z_positive_text_box = new System.Windows.Forms.TextBox();
            this.plates_LCS_z_positive_check_box = new System.Windows.Forms.CheckBox();
            this.label13 = new System.Windows.Forms.Label();
            this.new_profile_UI = new System.Windows.Forms.GroupBox();
            this.offset_z_check_box = new System.Windows.Forms.CheckBox();
            this.offset_z_combo_box = new System.Windows.Forms.ComboBox();
            this.offset_text_box = new System.Windows.Forms.TextBox();
            this.offset_ucs_z_check_box = new System.Windows.Forms.CheckBox();
            this.offset_ucs_z_text_box = new System.Windows.Forms.TextBox();
            this.offset_x_distance_check_box = new System.Windows.Forms.CheckBox();
            this.label51 = new System.Windows.Forms.Label();
            this.offset_lcs_x_check_box = new System.Windows.Forms.CheckBox();
            this.offset_x_combo_box = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.offset_type_check_box = new System.Windows.Forms.CheckBox();
            this.offset_type_combo_box = new System.Windows.Forms.ComboBox();
            this.profile_tab2_UI = new System.Windows.Forms.GroupBox();
            this.beam_tilt_y_combo_box = new System.Windows.Forms.ComboBox();
            this.allow_tilt_check_box = new System.Windows.Forms.CheckBox();
            this.beam_tilt_z_combo_box = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.beam_start_height_text_box = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.beam_start_width_text_box = new System.Windows.Forms.TextBox();
            this.beam_end_width_check_box = new System.Windows.Forms.CheckBox();
            this.beam_end_dim2_text_box = new System.Windows.Forms.CheckBox();
            this.beam_end_width_text_box = new System.Windows.Forms.TextBox();
            this.beam_start_dim1_text_box = new System.Windows.Forms.TextBox();
            this.label54 = new System.Windows.Forms.Label();
            this.beam_end_dim1_text_box = new System.Windows.Forms.CheckBox();
            this.beam_end_dim_check_box = new System.Windows.Forms.CheckBox();
            this.beam_start_dim2_text_box = new System.Windows.Forms.TextBox();
            this.beam_end_dim_text_box = new System.Windows.Forms.TextBox();
            this.beam_start_dim2_check_box = new System.Windows.Forms.CheckBox();
            this.beam_end_cut_check_box = new System.Windows.Forms.CheckBox();
            this.label53 = new System.Windows.Forms.Label();
            this.beam_end_cut_text_box = new System.Windows.Forms.TextBox();
            this.materialCatalog1 = new Tekla.Structures.Dialog.UIControls.MaterialCatalog();
            this.beam_end_height_check_box = new System.Windows.Forms.CheckBox();
            this.label24 = new System.Windows.Forms.Label();
            this.beam_end_height_text_box = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.profile_tab1_UI = new System.Windows.Forms.GroupBox();
            this.z_mirror_combo_box = new System.Windows.Forms.ComboBox();
            this.height_same_as_at_start_check_box = new System.Windows.Forms.CheckBox();
            this.width_same_as_at_start_check_box = new System.Windows.Forms.CheckBox();
            this.create_at_old_position_ability = new System.Windows.Forms.CheckBox();
            this.cut_Beam_ability = new System.Windows.Forms.CheckBox();
            this.label29 = new System.Windows.Forms.Label();
            this.caps_and_plugs_ability = new System.Windows.Forms.CheckBox();
            this.length_input_style_combo_box = new System.Windows.Forms.ComboBox();
            this.width_input_style_combo_box = new System.Windows.Forms.ComboBox();
            this.beam_class = new System.Windows.Forms.Label();
            this.beam_class_number = new System.Windows.Forms.Label();
            this.beam_start_cap_height_combo_box = new System.Windows.Forms.ComboBox();
            this.beam_end_cap_height_combo_box = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.output_UI = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.create_parts_ability = new System.Windows.Forms.CheckBox();
            this.copy_part_mark_text_box = new System.Windows.Forms.TextBox();
            this.copy_part_mark_ability = new System.Windows.Forms.CheckBox();
            this.create_parts_text_box = new System.Windows.Forms.TextBox();
            this.part_up_down_imageListCombo_box = new Tekla.Structures.Dialog.UIControls.ImageListComboBox();
            this.part_up_imagelist1 = new System.Windows.Forms.ImageList(this.components);
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.existing_part_ability = new System.Windows.Forms.CheckBox();
            this.how_check_box = new System.Windows.Forms.CheckBox();
            this.edit_existing_plates_combo_box = new Tekla.Structures.Dialog.UIControls.ImageListComboBox();
            this.existing_options_imagelist1 = new System.Windows.Forms.ImageList(this.components);
            this.how_combo_box = new System.Windows.Forms.ComboBox();
            this.label30 = new System.Windows.Forms.Label();
            this.height_input_check_box = new System.Windows.Forms.CheckBox();
            this.part_new_ability = new System.Windows.Forms.CheckBox();
            this.parts_option_imagelist1 = new Tekla.Structures.Dialog.UIControls.ImageListComboBox();
            this.parts_option_imagelist = new System.Windows.Forms.ImageList(this.components);
            this.height_input = new System.Windows.Forms.TextBox();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.start_end_height_image_list_combo_box = new Tekla.Structures.Dialog.UIControls.ImageListComboBox();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.start_end_width_image_list_combo_box = new Tekla.Structures.Dialog.UIControls.ImageListComboBox();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.start_end_dim2_imagelist_combo_box = new Tekla.Structures.Dialog.UIControls.ImageListComboBox();
            this.imageList6 = new System.Windows.Forms.ImageList(this.components);
            this.start_end_dim1_imagelist_combo_box = new Tekla.Structures.Dialog.UIControls.ImageListComboBox();
            this.beam_end_width_imagelist_text_box = new Tekla.Structures.Dialog.UIControls.ImageListComboBox();
            this.imageList5 = new System.Windows.Forms.ImageList(this.components);
            this.beam_end_height_imagelist_text_box = new Tekla.Structures.Dialog.UIControls.ImageListComboBox();
            this.beam_start_height_imagelist_text_box = new Tekla.Structures.Dialog.UIControls.ImageListComboBox();
            this.imageList4 = new System.Windows.Forms.ImageList(this.components);
            this.beam_start_width_imagelist_text_box = new Tekla.Structures.Dialog.UIControls.ImageListComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.beam_start_height_out_FP12_text_box = new System.Windows.Forms.TextBox();
            this.beam_height_at_start_chek_box = new System.Windows.Forms.CheckBox();
            this.label23 = new System.Windows.Forms.Label();
            this.beam_start_height_out_FP11_text_box = new System.Windows.Forms.TextBox();
            this.beam_start_height_out_FP11_check_box = new System.Windows.Forms.CheckBox();
            this.label22 = new System.Windows.Forms.Label();
            this.beam_start_height_out_FP3_text_box = new System.Windows.Forms.TextBox();
            this.beam_start_height_out_FP3_check_box = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.row3_combo_box = new System.Windows.Forms.ComboBox();
            this.row3_combo_check_box = new System.Windows.Forms.CheckBox();
            this.label61 = new System.Windows.Forms.Label();
            this.beam_start_height_out_FP1_text_box = new System.Windows.Forms.TextBox();
            this.beam_start_height_out_FP1_check_box = new System.Windows.Forms.CheckBox();
            this.label60 = new System.Windows.Forms.Label();
            this.start_end_height_check_box = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.start_end_width_check_box = new System.Windows.Forms.CheckBox();
            this.column1_row2_text_box = new System.Windows.Forms.TextBox();
            this.column1_row2_check_box = new System.Windows.Forms.CheckBox();
            this.label59 = new System.Windows.Forms.Label();
            this.column1_row1_text_box = new System.Windows.Forms.TextBox();
            this.column1_row1_check_box = new System.Windows.Forms.CheckBox();
            this.label43 = new System.Windows.Forms.Label();
            this.column8_row1_text_box = new System.Windows.Forms.TextBox();
            this.column8_row2_text_box = new System.Windows.Forms.TextBox();
            this.column8_row2_check_box = new System.Windows.Forms.CheckBox();
            this.column8_row1_check_box = new System.Windows.Forms.CheckBox();
            this.column7_row2_text_box = new System.Windows.Forms.TextBox();
            this.column7_row2_check_box = new System.Windows.Forms.CheckBox();
            this.label58 = new System.Windows.Forms.Label();
            this.column7_row1_text_box = new System.Windows.Forms.TextBox();
            this.column7_row1_check_box = new System.Windows.Forms.CheckBox();
            this.start_end_dim2_imagelist_check_box = new System.Windows.Forms.CheckBox();
            this.label57 = new System.Windows.Forms.Label();
            this.start_end_dim1_imagelist_check_box = new System.Windows.Forms.CheckBox();
            this.beam_end_width_imagelist_check_box = new System.Windows.Forms.CheckBox();
            this.label56 = new System.Windows.Forms.Label();
            this.beam_end_height_imagelist_check_box = new System.Windows.Forms.CheckBox();
            this.label55 = new System.Windows.Forms.Label();
            this.column4_row2_text_box = new System.Windows.Forms.TextBox();
            this.column4_row2_check_box = new System.Windows.Forms.CheckBox();
            this.column4_row1_text_box = new System.Windows.Forms.TextBox();
            this.column4_row1_check_box = new System.Windows.Forms.CheckBox();
            this.beam_start_height_imagelist_check_box = new System.Windows.Forms.CheckBox();
            this.label49 = new System.Windows.Forms.Label();
            this.beam_start_width_imagelist_check_box = new System.Windows.Forms.CheckBox();
            this.column2_row2_check_box = new System.Windows.Forms.CheckBox();
            this.column2_row2_text_box = new System.Windows.Forms.TextBox();
            this.column2_row1_text_box = new System.Windows.Forms.TextBox();
            this.column2_row1_check_box = new System.Windows.Forms.CheckBox();
            this.label40 = new System.Windows.Forms.Label();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.value1_text_box = new System.Windows.Forms.TextBox();
            this.value1_check_box = new System.Windows.Forms.CheckBox();
            this.value10_check_box = new System.Windows.Forms.CheckBox();
            this.value2_text_box = new System.Windows.Forms.TextBox();
            this.value10_text_box = new System.Windows.Forms.TextBox();
            this.value2_check_box = new System.Windows.Forms.CheckBox();
            this.value9_check_box = new System.Windows.Forms.CheckBox();
            this.value3_text_box = new System.Windows.Forms.TextBox();
            this.value9_text_box = new System.Windows.Forms.TextBox();
            this.value3_check_box = new System.Windows.Forms.CheckBox();
            this.value8_check_box = new System.Windows.Forms.CheckBox();
            this.value4_text_box = new System.Windows.Forms.TextBox();
            this.value8_text_box = new System.Windows.Forms.TextBox();
            this.value4_check_box = new System.Windows.Forms.CheckBox();
            this.value7_check_box = new System.Windows.Forms.CheckBox();
            this.value5_text_box = new System.Windows.Forms.TextBox();
            this.value7_text_box = new System.Windows.Forms.TextBox();
            this.value5_check_box = new System.Windows.Forms.CheckBox();
            this.value6_check_box = new System.Windows.Forms.CheckBox();
            this.value6_text_box = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label63 = new System.Windows.Forms.Label();
            this.setting1_text_box = new System.Windows.Forms.TextBox();
            this.setting1_check_box = new System.Windows.Forms.CheckBox();
            this.label64 = new System.Windows.Forms.Label();
            this.setting2_text_box = new System.Windows.Forms.TextBox();
            this.setting2_check_box = new System.Windows.Forms.CheckBox();
            this.setting3_text_box = new System.Windows.Forms.TextBox();
            this.setting3_check_box = new System.Windows.Forms.CheckBox();
            this.label65 = new System.Windows.Forms.Label();
            this.label66 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label62 = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.label50 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label47 = new System.Windows.Forms.Label();
            this.saveLoad1 = new Tekla.Structures.Dialog.UIControls.SaveLoad();
            this.tableLayout_place_holders_only = new System.Windows.Forms.TableLayoutPanel();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.filter1 = new pelnovel.Filter();
            this.createPluginOnSelectedAdv1 = new pelnovel.CreatePluginOnSelectedAdv();
            this.tableLayoutPanel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.fix_UI.SuspendLayout();
            this.gravity_centre_UI.SuspendLayout();
            this.new_profile_UI.SuspendLayout();
            this.profile_tab2_UI.SuspendLayout();
            this.profile_tab1_UI.SuspendLayout();
            this.output_UI.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tabControl2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.ApplyButton1, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.tabControl1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.saveLoad1, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(784, 636);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // ApplyButton1
            // 
            this.ApplyButton1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ApplyButton1.Location = new System.Drawing.Point(3, 604);
            this.ApplyButton1.Name = "ApplyButton1";
            this.ApplyButton1.Size = new System.Drawing.Size(778, 29);
            this.ApplyButton1.TabIndex = 19;
            this.ApplyButton1.OkClicked += new System.EventHandler(this.OkClicked);
            this.ApplyButton1.ApplyClicked += new System.EventHandler(this.ApplyClicked);
            this.ApplyButton1.ModifyClicked += new System.EventHandler(this.ModifyClicked);
            this.ApplyButton1.GetClicked += new System.EventHandler(this.GetClicked);
            this.ApplyButton1.OnOffClicked += new System.EventHandler(this.ToggleSelectionClicked);
            this.ApplyButton1.CancelClicked += new System.EventHandler(this.CancelClicked);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(3, 52);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(778, 546);
            this.tabControl1.TabIndex = 18;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.groupBox1);
            this.tabPage2.Controls.Add(this.profile_tab2_UI);
            this.tabPage2.Controls.Add(this.profile_tab1_UI);
            this.tabPage2.Controls.Add(this.output_UI);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(770, 520);
            this.tabPage2.TabIndex = 2;
            this.tabPage2.Text = "Profile";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.fix_UI);
            this.groupBox1.Controls.Add(this.filter1);
            this.groupBox1.Controls.Add(this.gravity_centre_UI);
            this.groupBox1.Controls.Add(this.createPluginOnSelectedAdv1);
            this.groupBox1.Controls.Add(this.new_profile_UI);
            this.groupBox1.Location = new System.Drawing.Point(3, 163);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(379, 351);
            this.groupBox1.TabIndex = 81;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Rotation";
            // 
            // fix_UI
            // 
            this.fix_UI.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.fix_UI.Controls.Add(this.fix_cs_text_box);
            this.fix_UI.Controls.Add(this.label12);
            this.fix_UI.Controls.Add(this.fix_cs_button);
            this.fix_UI.Controls.Add(this.fix_top_2_check_box);
            this.fix_UI.Controls.Add(this.fix_top_1_check_box);
            this.fix_UI.Controls.Add(this.fix_top_2_text_box);
            this.fix_UI.Controls.Add(this.label9);
            this.fix_UI.Controls.Add(this.fix_top_1_text_box);
            this.fix_UI.Controls.Add(this.fix_left_2_text_box);
            this.fix_UI.Controls.Add(this.label11);
            this.fix_UI.Location = new System.Drawing.Point(190, 207);
            this.fix_UI.Name = "fix_UI";
            this.fix_UI.Size = new System.Drawing.Size(183, 139);
            this.fix_UI.TabIndex = 79;
            this.fix_UI.TabStop = false;
            this.fix_UI.Text = StringResourceTable.GetResourceString(23115);
            // 
            // fix_cs_text_box
            // 
            this.fix_cs_text_box.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.structuresExtender.SetAttributeName(this.fix_cs_text_box, StringResourceTable.GetResourceString(23125));
            this.structuresExtender.SetAttributeTypeName(this.fix_cs_text_box, StringResourceTable.GetResourceString(23075));
            this.structuresExtender.SetBindPropertyName(this.fix_cs_text_box, StringResourceTable.GetResourceString(23080));
            this.fix_cs_text_box.Location = new System.Drawing.Point(80, 19);
            this.fix_cs_text_box.Name = "fix_cs_text_box";
            this.fix_cs_text_box.Size = new System.Drawing.Size(98, 20);
            this.fix_cs_text_box.TabIndex = 8;
            this.fix_cs_text_box.TextChanged += new System.EventHandler(this.OnPositionXChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(17, 76);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(36, 13);
            this.label12.TabIndex = 15;
            this.label12.Text = StringResourceTable.GetResourceString(23041);
            // 
            // fix_cs_button
            // 
            this.fix_cs_button.Location = new System.Drawing.Point(6, 107);
            this.fix_cs_button.Name = "fix_cs_button";
            this.fix_cs_button.Size = new System.Drawing.Size(172, 23);
            this.fix_cs_button.TabIndex = 77;
            this.fix_cs_button.Text = "Choose from model";
            this.fix_cs_button.UseVisualStyleBackColor = true;
            this.fix_cs_button.Click += new System.EventHandler(this.OnPreviewClicked);
            // 
            // fix_top_2_check_box
            // 
            this.structuresExtender.SetAttributeName(this.fix_top_2_check_box, StringResourceTable.GetResourceString(23528));
            this.fix_top_2_check_box.AutoSize = true;
            this.fix_top_2_check_box.Checked = true;
            this.fix_top_2_check_box.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.fix_top_2_check_box, true);
            this.fix_top_2_check_box.Location = new System.Drawing.Point(59, 76);
            this.fix_top_2_check_box.Name = "fix_top_2_check_box";
            this.fix_top_2_check_box.Size = new System.Drawing.Size(15, 14);
            this.fix_top_2_check_box.TabIndex = 14;
            this.fix_top_2_check_box.UseVisualStyleBackColor = true;
            // 
            // fix_top_1_check_box
            // 
            this.structuresExtender.SetAttributeName(this.fix_top_1_check_box, StringResourceTable.GetResourceString(23491));
            this.fix_top_1_check_box.AutoSize = true;
            this.fix_top_1_check_box.Checked = true;
            this.fix_top_1_check_box.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.fix_top_1_check_box, true);
            this.fix_top_1_check_box.Location = new System.Drawing.Point(59, 49);
            this.fix_top_1_check_box.Name = "fix_top_1_check_box";
            this.fix_top_1_check_box.Size = new System.Drawing.Size(15, 14);
            this.fix_top_1_check_box.TabIndex = 12;
            this.fix_top_1_check_box.UseVisualStyleBackColor = true;
            // 
            // fix_top_2_text_box
            // 
            this.fix_top_2_text_box.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.structuresExtender.SetAttributeName(this.fix_top_2_text_box, StringResourceTable.GetResourceString(23491));
            this.structuresExtender.SetAttributeTypeName(this.fix_top_2_text_box, StringResourceTable.GetResourceString(23075));
            this.structuresExtender.SetBindPropertyName(this.fix_top_2_text_box, StringResourceTable.GetResourceString(23080));
            this.fix_top_2_text_box.Location = new System.Drawing.Point(80, 46);
            this.fix_top_2_text_box.Name = "fix_top_2_text_box";
            this.fix_top_2_text_box.Size = new System.Drawing.Size(98, 20);
            this.fix_top_2_text_box.TabIndex = 11;
            this.fix_top_2_text_box.TextChanged += new System.EventHandler(this.OnPositionYChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(17, 49);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(36, 13);
            this.label9.TabIndex = 10;
            this.label9.Text = StringResourceTable.GetResourceString(23470);
            // 
            // fix_top_1_text_box
            // 
            this.fix_top_1_text_box.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.structuresExtender.SetAttributeName(this.fix_top_1_text_box, StringResourceTable.GetResourceString(23528));
            this.structuresExtender.SetAttributeTypeName(this.fix_top_1_text_box, StringResourceTable.GetResourceString(23075));
            this.structuresExtender.SetBindPropertyName(this.fix_top_1_text_box, StringResourceTable.GetResourceString(23080));
            this.fix_top_1_text_box.Location = new System.Drawing.Point(80, 71);
            this.fix_top_1_text_box.Name = "fix_top_1_text_box";
            this.fix_top_1_text_box.Size = new System.Drawing.Size(98, 20);
            this.fix_top_1_text_box.TabIndex = 13;
            this.fix_top_1_text_box.TextChanged += new System.EventHandler(this.OnPositionZChanged);
            // 
            // fix_left_2_text_box
            // 
            this.structuresExtender.SetAttributeName(this.fix_left_2_text_box, StringResourceTable.GetResourceString(23125));
            this.fix_left_2_text_box.AutoSize = true;
            this.fix_left_2_text_box.Checked = true;
            this.fix_left_2_text_box.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.fix_left_2_text_box, true);
            this.fix_left_2_text_box.Location = new System.Drawing.Point(59, 21);
            this.fix_left_2_text_box.Name = "fix_left_2_text_box";
            this.fix_left_2_text_box.Size = new System.Drawing.Size(15, 14);
            this.fix_left_2_text_box.TabIndex = 9;
            this.fix_left_2_text_box.UseVisualStyleBackColor = true;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(17, 22);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(36, 13);
            this.label11.TabIndex = 7;
            this.label11.Text = StringResourceTable.GetResourceString(23446);
            // 
            // gravity_centre_UI
            // 
            this.gravity_centre_UI.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.gravity_centre_UI.Controls.Add(this.plates_LCS_z_negative_text_box);
            this.gravity_centre_UI.Controls.Add(this.label15);
            this.gravity_centre_UI.Controls.Add(this.plates_LCS_x_positive_check_box);
            this.gravity_centre_UI.Controls.Add(this.plates_LCS_z_negative_check_box);
            this.gravity_centre_UI.Controls.Add(this.plates_LCS_x_positive_text_box);
            this.gravity_centre_UI.Controls.Add(this.label16);
            this.gravity_centre_UI.Controls.Add(this.plates_LCS_z_positive_text_box);
            this.gravity_centre_UI.Controls.Add(this.plates_LCS_z_positive_check_box);
            this.gravity_centre_UI.Controls.Add(this.label13);
            this.gravity_centre_UI.Location = new System.Drawing.Point(6, 207);
            this.gravity_centre_UI.Name = "gravity_centre_UI";
            this.gravity_centre_UI.Size = new System.Drawing.Size(178, 104);
            this.gravity_centre_UI.TabIndex = 78;
            this.gravity_centre_UI.TabStop = false;
            this.gravity_centre_UI.Text = "Gravity centre";
            // 
            // plates_LCS_z_negative_text_box
            // 
            this.plates_LCS_z_negative_text_box.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.structuresExtender.SetAttributeName(this.plates_LCS_z_negative_text_box, StringResourceTable.GetResourceString(23419));
            this.structuresExtender.SetAttributeTypeName(this.plates_LCS_z_negative_text_box, StringResourceTable.GetResourceString(23075));
            this.structuresExtender.SetBindPropertyName(this.plates_LCS_z_negative_text_box, StringResourceTable.GetResourceString(23080));
            this.plates_LCS_z_negative_text_box.Location = new System.Drawing.Point(80, 19);
            this.plates_LCS_z_negative_text_box.Name = "plates_LCS_z_negative_text_box";
            this.plates_LCS_z_negative_text_box.Size = new System.Drawing.Size(92, 20);
            this.plates_LCS_z_negative_text_box.TabIndex = 8;
            this.plates_LCS_z_negative_text_box.TextChanged += new System.EventHandler(this.OnOffsetXChanged);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(17, 76);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(36, 13);
            this.label15.TabIndex = 15;
            this.label15.Text = StringResourceTable.GetResourceString(23041);
            // 
            // plates_LCS_x_positive_check_box
            // 
            this.structuresExtender.SetAttributeName(this.plates_LCS_x_positive_check_box, StringResourceTable.GetResourceString(23381));
            this.plates_LCS_x_positive_check_box.AutoSize = true;
            this.plates_LCS_x_positive_check_box.Checked = true;
            this.plates_LCS_x_positive_check_box.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.plates_LCS_x_positive_check_box, true);
            this.plates_LCS_x_positive_check_box.Location = new System.Drawing.Point(59, 76);
            this.plates_LCS_x_positive_check_box.Name = "plates_LCS_x_positive_check_box";
            this.plates_LCS_x_positive_check_box.Size = new System.Drawing.Size(15, 14);
            this.plates_LCS_x_positive_check_box.TabIndex = 14;
            this.plates_LCS_x_positive_check_box.UseVisualStyleBackColor = true;
            // 
            // plates_LCS_z_negative_check_box
            // 
            this.structuresExtender.SetAttributeName(this.plates_LCS_z_negative_check_box, StringResourceTable.GetResourceString(23336));
            this.plates_LCS_z_negative_check_box.AutoSize = true;
            this.plates_LCS_z_negative_check_box.Checked = true;
            this.plates_LCS_z_negative_check_box.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.plates_LCS_z_negative_check_box, true);
            this.plates_LCS_z_negative_check_box.Location = new System.Drawing.Point(59, 49);
            this.plates_LCS_z_negative_check_box.Name = "plates_LCS_z_negative_check_box";
            this.plates_LCS_z_negative_check_box.Size = new System.Drawing.Size(15, 14);
            this.plates_LCS_z_negative_check_box.TabIndex = 12;
            this.plates_LCS_z_negative_check_box.UseVisualStyleBackColor = true;
            // 
            // plates_LCS_x_positive_text_box
            // 
            this.plates_LCS_x_positive_text_box.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.structuresExtender.SetAttributeName(this.plates_LCS_x_positive_text_box, StringResourceTable.GetResourceString(23336));
            this.structuresExtender.SetAttributeTypeName(this.plates_LCS_x_positive_text_box, StringResourceTable.GetResourceString(23075));
            this.structuresExtender.SetBindPropertyName(this.plates_LCS_x_positive_text_box, StringResourceTable.GetResourceString(23080));
            this.plates_LCS_x_positive_text_box.Location = new System.Drawing.Point(80, 46);
            this.plates_LCS_x_positive_text_box.Name = "plates_LCS_x_positive_text_box";
            this.plates_LCS_x_positive_text_box.Size = new System.Drawing.Size(92, 20);
            this.plates_LCS_x_positive_text_box.TabIndex = 11;
            this.plates_LCS_x_positive_text_box.TextChanged += new System.EventHandler(this.OnOffsetYChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(17, 49);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(36, 13);
            this.label16.TabIndex = 10;
            this.label16.Text = StringResourceTable.GetResourceString(23470);
            // 
            // plates_LCS_z_positive_text_box
            // 
            this.plates_LCS_z_positive_text_box.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.structuresExtender.SetAttributeName(this.plates_LCS_z_positive_text_box, StringResourceTable.GetResourceString(23381));
            this.structuresExtender.SetAttributeTypeName(this.plates_LCS_z_positive_text_box, StringResourceTable.GetResourceString(23075));
            this.structuresExtender.SetBindPropertyName(this.plates_LCS_z_positive_text_box, StringResourceTable.GetResourceString(23080));
            this.plates_LCS_z_positive_text_box.Location = new System.Drawing.Point(80, 71);
            this.plates_LCS_z_positive_text_box.Name = "plates_LCS_z_positive_text_box";
            this.plates_LCS_z_positive_text_box.Size = new System.Drawing.Size(92, 20);
            this.plates_LCS_z_positive_text_box.TabIndex = 13;
            this.plates_LCS_z_positive_text_box.TextChanged += new System.EventHandler(this.OnOffsetZChanged);
            // 
            // plates_LCS_z_positive_check_box
            // 
            this.structuresExtender.SetAttributeName(this.plates_LCS_z_positive_check_box, StringResourceTable.GetResourceString(23419));
            this.plates_LCS_z_positive_check_box.AutoSize = true;
            this.plates_LCS_z_positive_check_box.Checked = true;
            this.plates_LCS_z_positive_check_box.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.plates_LCS_z_positive_check_box, true);
            this.plates_LCS_z_positive_check_box.Location = new System.Drawing.Point(59, 21);
            this.plates_LCS_z_positive_check_box.Name = "plates_LCS_z_positive_check_box";
            this.plates_LCS_z_positive_check_box.Size = new System.Drawing.Size(15, 14);
            this.plates_LCS_z_positive_check_box.TabIndex = 9;
            this.plates_LCS_z_positive_check_box.UseVisualStyleBackColor = true;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(17, 22);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(36, 13);
            this.label13.TabIndex = 7;
            this.label13.Text = StringResourceTable.GetResourceString(23446);
            // 
            // new_profile_UI
            // 
            this.new_profile_UI.Controls.Add(this.offset_z_check_box);
            this.new_profile_UI.Controls.Add(this.offset_z_combo_box);
            this.new_profile_UI.Controls.Add(this.offset_text_box);
            this.new_profile_UI.Controls.Add(this.offset_ucs_z_check_box);
            this.new_profile_UI.Controls.Add(this.offset_ucs_z_text_box);
            this.new_profile_UI.Controls.Add(this.offset_x_distance_check_box);
            this.new_profile_UI.Controls.Add(this.label51);
            this.new_profile_UI.Controls.Add(this.offset_lcs_x_check_box);
            this.new_profile_UI.Controls.Add(this.offset_x_combo_box);
            this.new_profile_UI.Controls.Add(this.label7);
            this.new_profile_UI.Controls.Add(this.label6);
            this.new_profile_UI.Controls.Add(this.offset_type_check_box);
            this.new_profile_UI.Controls.Add(this.offset_type_combo_box);
            this.new_profile_UI.Location = new System.Drawing.Point(3, 87);
            this.new_profile_UI.Name = "new_profile_UI";
            this.new_profile_UI.Size = new System.Drawing.Size(370, 114);
            this.new_profile_UI.TabIndex = 73;
            this.new_profile_UI.TabStop = false;
            this.new_profile_UI.Text = StringResourceTable.GetResourceString(23115);
            // 
            // offset_z_check_box
            // 
            this.structuresExtender.SetAttributeName(this.offset_z_check_box, StringResourceTable.GetResourceString(23804));
            this.offset_z_check_box.AutoSize = true;
            this.offset_z_check_box.Checked = true;
            this.offset_z_check_box.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.offset_z_check_box, true);
            this.offset_z_check_box.Location = new System.Drawing.Point(115, 85);
            this.offset_z_check_box.Name = StringResourceTable.GetResourceString(23755);
            this.offset_z_check_box.Size = new System.Drawing.Size(15, 14);
            this.offset_z_check_box.TabIndex = 50;
            this.offset_z_check_box.UseVisualStyleBackColor = true;
            // 
            // offset_z_combo_box
            // 
            this.structuresExtender.SetAttributeName(this.offset_z_combo_box, StringResourceTable.GetResourceString(23804));
            this.structuresExtender.SetAttributeTypeName(this.offset_z_combo_box, StringResourceTable.GetResourceString(23765));
            this.structuresExtender.SetBindPropertyName(this.offset_z_combo_box, StringResourceTable.GetResourceString(23773));
            this.offset_z_combo_box.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.offset_z_combo_box.FormattingEnabled = true;
            this.offset_z_combo_box.Items.AddRange(new object[] {
            StringResourceTable.GetResourceString(23727),
            StringResourceTable.GetResourceString(23740)});
            this.offset_z_combo_box.Location = new System.Drawing.Point(136, 83);
            this.offset_z_combo_box.Name = StringResourceTable.GetResourceString(23699);
            this.offset_z_combo_box.Size = new System.Drawing.Size(104, 21);
            this.offset_z_combo_box.TabIndex = 49;
            // 
            // offset_text_box
            // 
            this.structuresExtender.SetAttributeName(this.offset_text_box, StringResourceTable.GetResourceString(23708));
            this.structuresExtender.SetAttributeTypeName(this.offset_text_box, StringResourceTable.GetResourceString(23075));
            this.structuresExtender.SetBindPropertyName(this.offset_text_box, StringResourceTable.GetResourceString(23080));
            this.offset_text_box.Location = new System.Drawing.Point(267, 83);
            this.offset_text_box.Name = "offset_text_box";
            this.offset_text_box.Size = new System.Drawing.Size(98, 20);
            this.offset_text_box.TabIndex = 48;
            // 
            // offset_ucs_z_check_box
            // 
            this.structuresExtender.SetAttributeName(this.offset_ucs_z_check_box, StringResourceTable.GetResourceString(23708));
            this.offset_ucs_z_check_box.AutoSize = true;
            this.offset_ucs_z_check_box.Checked = true;
            this.offset_ucs_z_check_box.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.offset_ucs_z_check_box, true);
            this.offset_ucs_z_check_box.Location = new System.Drawing.Point(246, 85);
            this.offset_ucs_z_check_box.Name = "offset_ucs_z_check_box";
            this.offset_ucs_z_check_box.Size = new System.Drawing.Size(15, 14);
            this.offset_ucs_z_check_box.TabIndex = 47;
            this.offset_ucs_z_check_box.UseVisualStyleBackColor = true;
            // 
            // offset_ucs_z_text_box
            // 
            this.structuresExtender.SetAttributeName(this.offset_ucs_z_text_box, StringResourceTable.GetResourceString(23638));
            this.structuresExtender.SetAttributeTypeName(this.offset_ucs_z_text_box, StringResourceTable.GetResourceString(23075));
            this.structuresExtender.SetBindPropertyName(this.offset_ucs_z_text_box, StringResourceTable.GetResourceString(23080));
            this.offset_ucs_z_text_box.Location = new System.Drawing.Point(267, 54);
            this.offset_ucs_z_text_box.Name = "offset_ucs_z_text_box";
            this.offset_ucs_z_text_box.Size = new System.Drawing.Size(97, 20);
            this.offset_ucs_z_text_box.TabIndex = 18;
            this.offset_ucs_z_text_box.TextChanged += new System.EventHandler(this.OnStepDistanceChanged);
            // 
            // offset_x_distance_check_box
            // 
            this.structuresExtender.SetAttributeName(this.offset_x_distance_check_box, StringResourceTable.GetResourceString(23638));
            this.offset_x_distance_check_box.AutoSize = true;
            this.offset_x_distance_check_box.Checked = true;
            this.offset_x_distance_check_box.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.offset_x_distance_check_box, true);
            this.offset_x_distance_check_box.Location = new System.Drawing.Point(246, 57);
            this.offset_x_distance_check_box.Name = StringResourceTable.GetResourceString(23607);
            this.offset_x_distance_check_box.Size = new System.Drawing.Size(15, 14);
            this.offset_x_distance_check_box.TabIndex = 17;
            this.offset_x_distance_check_box.UseVisualStyleBackColor = true;
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(13, 86);
            this.label51.Name = StringResourceTable.GetResourceString(23557);
            this.label51.Size = new System.Drawing.Size(85, 13);
            this.label51.TabIndex = 46;
            this.label51.Text = StringResourceTable.GetResourceString(23564);
            // 
            // offset_lcs_x_check_box
            // 
            this.structuresExtender.SetAttributeName(this.offset_lcs_x_check_box, StringResourceTable.GetResourceString(23581));
            this.offset_lcs_x_check_box.AutoSize = true;
            this.offset_lcs_x_check_box.Checked = true;
            this.offset_lcs_x_check_box.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.offset_lcs_x_check_box, true);
            this.offset_lcs_x_check_box.Location = new System.Drawing.Point(115, 57);
            this.offset_lcs_x_check_box.Name = "offset_lcs_x_check_box";
            this.offset_lcs_x_check_box.Size = new System.Drawing.Size(15, 14);
            this.offset_lcs_x_check_box.TabIndex = 45;
            this.offset_lcs_x_check_box.UseVisualStyleBackColor = true;
            // 
            // offset_x_combo_box
            // 
            this.structuresExtender.SetAttributeName(this.offset_x_combo_box, StringResourceTable.GetResourceString(23581));
            this.structuresExtender.SetAttributeTypeName(this.offset_x_combo_box, StringResourceTable.GetResourceString(23765));
            this.structuresExtender.SetBindPropertyName(this.offset_x_combo_box, StringResourceTable.GetResourceString(23773));
            this.offset_x_combo_box.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.offset_x_combo_box.FormattingEnabled = true;
            this.offset_x_combo_box.Items.AddRange(new object[] {
            StringResourceTable.GetResourceString(24052),
            StringResourceTable.GetResourceString(24059),
            StringResourceTable.GetResourceString(24062),
            StringResourceTable.GetResourceString(24061),
            StringResourceTable.GetResourceString(24000),
            StringResourceTable.GetResourceString(24007)});
            this.offset_x_combo_box.Location = new System.Drawing.Point(136, 52);
            this.offset_x_combo_box.Name = StringResourceTable.GetResourceString(24010);
            this.offset_x_combo_box.Size = new System.Drawing.Size(104, 21);
            this.offset_x_combo_box.TabIndex = 44;
            this.offset_x_combo_box.SelectedIndexChanged += new System.EventHandler(this.OnDirectionChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(13, 27);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(66, 13);
            this.label7.TabIndex = 5;
            this.label7.Text = StringResourceTable.GetResourceString(23115);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(13, 58);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(71, 13);
            this.label6.TabIndex = 16;
            this.label6.Text = "Distance to x";
            // 
            // offset_type_check_box
            // 
            this.structuresExtender.SetAttributeName(this.offset_type_check_box, StringResourceTable.GetResourceString(23938));
            this.offset_type_check_box.AutoSize = true;
            this.offset_type_check_box.Checked = true;
            this.offset_type_check_box.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.offset_type_check_box, true);
            this.offset_type_check_box.Location = new System.Drawing.Point(115, 26);
            this.offset_type_check_box.Name = StringResourceTable.GetResourceString(23947);
            this.offset_type_check_box.Size = new System.Drawing.Size(15, 14);
            this.offset_type_check_box.TabIndex = 4;
            this.offset_type_check_box.UseVisualStyleBackColor = true;
            // 
            // offset_type_combo_box
            // 
            this.structuresExtender.SetAttributeName(this.offset_type_combo_box, StringResourceTable.GetResourceString(23938));
            this.structuresExtender.SetAttributeTypeName(this.offset_type_combo_box, StringResourceTable.GetResourceString(23765));
            this.structuresExtender.SetBindPropertyName(this.offset_type_combo_box, StringResourceTable.GetResourceString(23773));
            this.offset_type_combo_box.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.offset_type_combo_box.FormattingEnabled = true;
            this.offset_type_combo_box.Items.AddRange(new object[] {
            StringResourceTable.GetResourceString(23959),
            "Gravity centre"});
            this.offset_type_combo_box.Location = new System.Drawing.Point(136, 23);
            this.offset_type_combo_box.Name = StringResourceTable.GetResourceString(23908);
            this.offset_type_combo_box.Size = new System.Drawing.Size(229, 21);
            this.offset_type_combo_box.TabIndex = 3;
            this.offset_type_combo_box.SelectedIndexChanged += new System.EventHandler(this.OnModeChanged);
            // 
            // profile_tab2_UI
            // 
            this.profile_tab2_UI.Controls.Add(this.beam_tilt_y_combo_box);
            this.profile_tab2_UI.Controls.Add(this.allow_tilt_check_box);
            this.profile_tab2_UI.Controls.Add(this.beam_tilt_z_combo_box);
            this.profile_tab2_UI.Controls.Add(this.label17);
            this.profile_tab2_UI.Controls.Add(this.beam_start_height_text_box);
            this.profile_tab2_UI.Controls.Add(this.label19);
            this.profile_tab2_UI.Controls.Add(this.label20);
            this.profile_tab2_UI.Controls.Add(this.label21);
            this.profile_tab2_UI.Controls.Add(this.beam_start_width_text_box);
            this.profile_tab2_UI.Controls.Add(this.beam_end_width_check_box);
            this.profile_tab2_UI.Controls.Add(this.beam_end_dim2_text_box);
            this.profile_tab2_UI.Controls.Add(this.beam_end_width_text_box);
            this.profile_tab2_UI.Controls.Add(this.beam_start_dim1_text_box);
            this.profile_tab2_UI.Controls.Add(this.label54);
            this.profile_tab2_UI.Controls.Add(this.beam_end_dim1_text_box);
            this.profile_tab2_UI.Controls.Add(this.beam_end_dim_check_box);
            this.profile_tab2_UI.Controls.Add(this.beam_start_dim2_text_box);
            this.profile_tab2_UI.Controls.Add(this.beam_end_dim_text_box);
            this.profile_tab2_UI.Controls.Add(this.beam_start_dim2_check_box);
            this.profile_tab2_UI.Controls.Add(this.beam_end_cut_check_box);
            this.profile_tab2_UI.Controls.Add(this.label53);
            this.profile_tab2_UI.Controls.Add(this.beam_end_cut_text_box);
            this.profile_tab2_UI.Controls.Add(this.materialCatalog1);
            this.profile_tab2_UI.Controls.Add(this.beam_end_height_check_box);
            this.profile_tab2_UI.Controls.Add(this.label24);
            this.profile_tab2_UI.Controls.Add(this.beam_end_height_text_box);
            this.profile_tab2_UI.Controls.Add(this.label25);
            this.profile_tab2_UI.Location = new System.Drawing.Point(388, 172);
            this.profile_tab2_UI.Name = "profile_tab2_UI";
            this.profile_tab2_UI.Size = new System.Drawing.Size(379, 238);
            this.profile_tab2_UI.TabIndex = 42;
            this.profile_tab2_UI.TabStop = false;
            this.profile_tab2_UI.Text = "Materials";
            // 
            // beam_tilt_y_combo_box
            // 
            this.beam_tilt_y_combo_box.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.structuresExtender.SetAttributeName(this.beam_tilt_y_combo_box, StringResourceTable.GetResourceString(23877));
            this.structuresExtender.SetAttributeTypeName(this.beam_tilt_y_combo_box, StringResourceTable.GetResourceString(23765));
            this.structuresExtender.SetBindPropertyName(this.beam_tilt_y_combo_box, StringResourceTable.GetResourceString(23773));
            this.beam_tilt_y_combo_box.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.beam_tilt_y_combo_box.FormattingEnabled = true;
            this.beam_tilt_y_combo_box.Items.AddRange(new object[] {
            "no",
            "yes"});
            this.beam_tilt_y_combo_box.Location = new System.Drawing.Point(306, 182);
            this.beam_tilt_y_combo_box.Name = "beam_tilt_y_combo_box";
            this.beam_tilt_y_combo_box.Size = new System.Drawing.Size(69, 21);
            this.beam_tilt_y_combo_box.TabIndex = 42;
            // 
            // allow_tilt_check_box
            // 
            this.allow_tilt_check_box.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.structuresExtender.SetAttributeName(this.allow_tilt_check_box, StringResourceTable.GetResourceString(23852));
            this.allow_tilt_check_box.AutoSize = true;
            this.allow_tilt_check_box.Checked = true;
            this.allow_tilt_check_box.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.allow_tilt_check_box, true);
            this.allow_tilt_check_box.Location = new System.Drawing.Point(152, 27);
            this.allow_tilt_check_box.Name = "allow_tilt_check_box";
            this.allow_tilt_check_box.Size = new System.Drawing.Size(15, 14);
            this.allow_tilt_check_box.TabIndex = 57;
            this.allow_tilt_check_box.UseVisualStyleBackColor = true;
            // 
            // beam_tilt_z_combo_box
            // 
            this.beam_tilt_z_combo_box.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.structuresExtender.SetAttributeName(this.beam_tilt_z_combo_box, StringResourceTable.GetResourceString(23819));
            this.structuresExtender.SetAttributeTypeName(this.beam_tilt_z_combo_box, StringResourceTable.GetResourceString(23765));
            this.structuresExtender.SetBindPropertyName(this.beam_tilt_z_combo_box, StringResourceTable.GetResourceString(23773));
            this.beam_tilt_z_combo_box.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.beam_tilt_z_combo_box.FormattingEnabled = true;
            this.beam_tilt_z_combo_box.Items.AddRange(new object[] {
            "no",
            "yes"});
            this.beam_tilt_z_combo_box.Location = new System.Drawing.Point(306, 130);
            this.beam_tilt_z_combo_box.Name = "beam_tilt_z_combo_box";
            this.beam_tilt_z_combo_box.Size = new System.Drawing.Size(69, 21);
            this.beam_tilt_z_combo_box.TabIndex = 41;
            // 
            // label17
            // 
            this.label17.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(10, 27);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(84, 13);
            this.label17.TabIndex = 56;
            this.label17.Text = "Allowed tilting: ";
            // 
            // beam_start_height_text_box
            // 
            this.beam_start_height_text_box.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.structuresExtender.SetAttributeName(this.beam_start_height_text_box, StringResourceTable.GetResourceString(23852));
            this.structuresExtender.SetAttributeTypeName(this.beam_start_height_text_box, StringResourceTable.GetResourceString(24260));
            this.structuresExtender.SetBindPropertyName(this.beam_start_height_text_box, StringResourceTable.GetResourceString(23080));
            this.beam_start_height_text_box.Location = new System.Drawing.Point(173, 24);
            this.beam_start_height_text_box.Name = "beam_start_height_text_box";
            this.beam_start_height_text_box.Size = new System.Drawing.Size(123, 20);
            this.beam_start_height_text_box.TabIndex = 55;
            // 
            // label19
            // 
            this.label19.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(10, 54);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(57, 13);
            this.label19.TabIndex = 22;
            this.label19.Text = "Beam rotated:";
            // 
            // label20
            // 
            this.label20.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(10, 80);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(66, 13);
            this.label20.TabIndex = 19;
            this.label20.Text = "Cut height:";
            // 
            // label21
            // 
            this.label21.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(10, 160);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(115, 13);
            this.label21.TabIndex = 40;
            this.label21.Text = "End size";
            // 
            // beam_start_width_text_box
            // 
            this.beam_start_width_text_box.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.structuresExtender.SetAttributeName(this.beam_start_width_text_box, StringResourceTable.GetResourceString(24175));
            this.structuresExtender.SetAttributeTypeName(this.beam_start_width_text_box, StringResourceTable.GetResourceString(24260));
            this.structuresExtender.SetBindPropertyName(this.beam_start_width_text_box, StringResourceTable.GetResourceString(23080));
            this.beam_start_width_text_box.Location = new System.Drawing.Point(173, 76);
            this.beam_start_width_text_box.Name = "beam_start_width_text_box";
            this.beam_start_width_text_box.Size = new System.Drawing.Size(123, 20);
            this.beam_start_width_text_box.TabIndex = 20;
            // 
            // beam_end_width_check_box
            // 
            this.beam_end_width_check_box.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.structuresExtender.SetAttributeName(this.beam_end_width_check_box, StringResourceTable.GetResourceString(24128));
            this.beam_end_width_check_box.AutoSize = true;
            this.beam_end_width_check_box.Checked = true;
            this.beam_end_width_check_box.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.beam_end_width_check_box, true);
            this.beam_end_width_check_box.Location = new System.Drawing.Point(152, 160);
            this.beam_end_width_check_box.Name = StringResourceTable.GetResourceString(24142);
            this.beam_end_width_check_box.Size = new System.Drawing.Size(15, 14);
            this.beam_end_width_check_box.TabIndex = 39;
            this.beam_end_width_check_box.UseVisualStyleBackColor = true;
            // 
            // beam_end_dim2_text_box
            // 
            this.beam_end_dim2_text_box.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.structuresExtender.SetAttributeName(this.beam_end_dim2_text_box, StringResourceTable.GetResourceString(24175));
            this.beam_end_dim2_text_box.AutoSize = true;
            this.beam_end_dim2_text_box.Checked = true;
            this.beam_end_dim2_text_box.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.beam_end_dim2_text_box, true);
            this.beam_end_dim2_text_box.Location = new System.Drawing.Point(152, 79);
            this.beam_end_dim2_text_box.Name = "beam_end_dim2_text_box";
            this.beam_end_dim2_text_box.Size = new System.Drawing.Size(15, 14);
            this.beam_end_dim2_text_box.TabIndex = 21;
            this.beam_end_dim2_text_box.UseVisualStyleBackColor = true;
            // 
            // beam_end_width_text_box
            // 
            this.beam_end_width_text_box.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.structuresExtender.SetAttributeName(this.beam_end_width_text_box, StringResourceTable.GetResourceString(24128));
            this.structuresExtender.SetAttributeTypeName(this.beam_end_width_text_box, StringResourceTable.GetResourceString(23765));
            this.structuresExtender.SetBindPropertyName(this.beam_end_width_text_box, StringResourceTable.GetResourceString(23080));
            this.beam_end_width_text_box.Location = new System.Drawing.Point(173, 157);
            this.beam_end_width_text_box.Name = "beam_end_width_text_box";
            this.beam_end_width_text_box.Size = new System.Drawing.Size(123, 20);
            this.beam_end_width_text_box.TabIndex = 38;
            // 
            // beam_start_dim1_text_box
            // 
            this.beam_start_dim1_text_box.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.structuresExtender.SetAttributeName(this.beam_start_dim1_text_box, StringResourceTable.GetResourceString(24112));
            this.structuresExtender.SetAttributeTypeName(this.beam_start_dim1_text_box, StringResourceTable.GetResourceString(24260));
            this.structuresExtender.SetBindPropertyName(this.beam_start_dim1_text_box, StringResourceTable.GetResourceString(23080));
            this.beam_start_dim1_text_box.Location = new System.Drawing.Point(173, 51);
            this.beam_start_dim1_text_box.Name = "beam_start_dim1_text_box";
            this.beam_start_dim1_text_box.Size = new System.Drawing.Size(123, 20);
            this.beam_start_dim1_text_box.TabIndex = 23;
            // 
            // label54
            // 
            this.label54.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(10, 134);
            this.label54.Name = StringResourceTable.GetResourceString(24125);
            this.label54.Size = new System.Drawing.Size(79, 13);
            this.label54.TabIndex = 37;
            this.label54.Text = StringResourceTable.GetResourceString(24073);
            // 
            // beam_end_dim1_text_box
            // 
            this.beam_end_dim1_text_box.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.structuresExtender.SetAttributeName(this.beam_end_dim1_text_box, StringResourceTable.GetResourceString(24112));
            this.beam_end_dim1_text_box.AutoSize = true;
            this.beam_end_dim1_text_box.Checked = true;
            this.beam_end_dim1_text_box.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.beam_end_dim1_text_box, true);
            this.beam_end_dim1_text_box.Location = new System.Drawing.Point(152, 53);
            this.beam_end_dim1_text_box.Name = "beam_end_dim1_text_box";
            this.beam_end_dim1_text_box.Size = new System.Drawing.Size(15, 14);
            this.beam_end_dim1_text_box.TabIndex = 24;
            this.beam_end_dim1_text_box.UseVisualStyleBackColor = true;
            // 
            // beam_end_dim_check_box
            // 
            this.beam_end_dim_check_box.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.structuresExtender.SetAttributeName(this.beam_end_dim_check_box, StringResourceTable.GetResourceString(24550));
            this.beam_end_dim_check_box.AutoSize = true;
            this.beam_end_dim_check_box.Checked = true;
            this.beam_end_dim_check_box.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.beam_end_dim_check_box, true);
            this.beam_end_dim_check_box.Location = new System.Drawing.Point(152, 134);
            this.beam_end_dim_check_box.Name = StringResourceTable.GetResourceString(24559);
            this.beam_end_dim_check_box.Size = new System.Drawing.Size(15, 14);
            this.beam_end_dim_check_box.TabIndex = 36;
            this.beam_end_dim_check_box.UseVisualStyleBackColor = true;
            // 
            // beam_start_dim2_text_box
            // 
            this.beam_start_dim2_text_box.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.structuresExtender.SetAttributeName(this.beam_start_dim2_text_box, StringResourceTable.GetResourceString(24571));
            this.structuresExtender.SetAttributeTypeName(this.beam_start_dim2_text_box, StringResourceTable.GetResourceString(24260));
            this.structuresExtender.SetBindPropertyName(this.beam_start_dim2_text_box, StringResourceTable.GetResourceString(23080));
            this.beam_start_dim2_text_box.Location = new System.Drawing.Point(173, 103);
            this.beam_start_dim2_text_box.Name = "beam_start_dim2_text_box";
            this.beam_start_dim2_text_box.Size = new System.Drawing.Size(123, 20);
            this.beam_start_dim2_text_box.TabIndex = 25;
            // 
            // beam_end_dim_text_box
            // 
            this.beam_end_dim_text_box.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.structuresExtender.SetAttributeName(this.beam_end_dim_text_box, StringResourceTable.GetResourceString(24550));
            this.structuresExtender.SetAttributeTypeName(this.beam_end_dim_text_box, StringResourceTable.GetResourceString(24260));
            this.structuresExtender.SetBindPropertyName(this.beam_end_dim_text_box, StringResourceTable.GetResourceString(23080));
            this.beam_end_dim_text_box.Location = new System.Drawing.Point(173, 131);
            this.beam_end_dim_text_box.Name = StringResourceTable.GetResourceString(24522);
            this.beam_end_dim_text_box.Size = new System.Drawing.Size(123, 20);
            this.beam_end_dim_text_box.TabIndex = 35;
            // 
            // beam_start_dim2_check_box
            // 
            this.beam_start_dim2_check_box.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.structuresExtender.SetAttributeName(this.beam_start_dim2_check_box, StringResourceTable.GetResourceString(24571));
            this.beam_start_dim2_check_box.AutoSize = true;
            this.beam_start_dim2_check_box.Checked = true;
            this.beam_start_dim2_check_box.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.beam_start_dim2_check_box, true);
            this.beam_start_dim2_check_box.Location = new System.Drawing.Point(152, 106);
            this.beam_start_dim2_check_box.Name = StringResourceTable.GetResourceString(24534);
            this.beam_start_dim2_check_box.Size = new System.Drawing.Size(15, 14);
            this.beam_start_dim2_check_box.TabIndex = 26;
            this.beam_start_dim2_check_box.UseVisualStyleBackColor = true;
            // 
            // beam_end_cut_check_box
            // 
            this.beam_end_cut_check_box.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.structuresExtender.SetAttributeName(this.beam_end_cut_check_box, StringResourceTable.GetResourceString(24543));
            this.beam_end_cut_check_box.AutoSize = true;
            this.beam_end_cut_check_box.Checked = true;
            this.beam_end_cut_check_box.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.beam_end_cut_check_box, true);
            this.beam_end_cut_check_box.Location = new System.Drawing.Point(152, 212);
            this.beam_end_cut_check_box.Name = StringResourceTable.GetResourceString(24489);
            this.beam_end_cut_check_box.Size = new System.Drawing.Size(15, 14);
            this.beam_end_cut_check_box.TabIndex = 34;
            this.beam_end_cut_check_box.UseVisualStyleBackColor = true;
            // 
            // label53
            // 
            this.label53.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(10, 107);
            this.label53.Name = StringResourceTable.GetResourceString(24510);
            this.label53.Size = new System.Drawing.Size(54, 13);
            this.label53.TabIndex = 27;
            this.label53.Text = StringResourceTable.GetResourceString(24455);
            // 
            // beam_end_cut_text_box
            // 
            this.beam_end_cut_text_box.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.structuresExtender.SetAttributeName(this.beam_end_cut_text_box, StringResourceTable.GetResourceString(24543));
            this.structuresExtender.SetAttributeTypeName(this.beam_end_cut_text_box, StringResourceTable.GetResourceString(23765));
            this.structuresExtender.SetBindPropertyName(this.beam_end_cut_text_box, StringResourceTable.GetResourceString(23080));
            this.beam_end_cut_text_box.Location = new System.Drawing.Point(173, 209);
            this.beam_end_cut_text_box.Name = StringResourceTable.GetResourceString(24466);
            this.beam_end_cut_text_box.Size = new System.Drawing.Size(123, 20);
            this.beam_end_cut_text_box.TabIndex = 33;
            // 
            // materialCatalog1
            // 
            this.materialCatalog1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.materialCatalog1.BackColor = System.Drawing.Color.Transparent;
            this.materialCatalog1.Location = new System.Drawing.Point(306, 76);
            this.materialCatalog1.Name = "materialCatalog1";
            this.materialCatalog1.SelectedMaterial = "";
            this.materialCatalog1.Size = new System.Drawing.Size(69, 20);
            this.materialCatalog1.TabIndex = 28;
            this.materialCatalog1.SelectionDone += new System.EventHandler(this.OnMaterialSelected);
            // 
            // beam_end_height_check_box
            // 
            this.beam_end_height_check_box.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.structuresExtender.SetAttributeName(this.beam_end_height_check_box, StringResourceTable.GetResourceString(24430));
            this.beam_end_height_check_box.AutoSize = true;
            this.beam_end_height_check_box.Checked = true;
            this.beam_end_height_check_box.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.beam_end_height_check_box, true);
            this.beam_end_height_check_box.Location = new System.Drawing.Point(152, 186);
            this.beam_end_height_check_box.Name = "beam_end_height_check_box";
            this.beam_end_height_check_box.Size = new System.Drawing.Size(15, 14);
            this.beam_end_height_check_box.TabIndex = 32;
            this.beam_end_height_check_box.UseVisualStyleBackColor = true;
            // 
            // label24
            // 
            this.label24.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(10, 186);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(104, 13);
            this.label24.TabIndex = 29;
            this.label24.Text = "Height out:";
            // 
            // beam_end_height_text_box
            // 
            this.beam_end_height_text_box.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.structuresExtender.SetAttributeName(this.beam_end_height_text_box, StringResourceTable.GetResourceString(24430));
            this.structuresExtender.SetAttributeTypeName(this.beam_end_height_text_box, StringResourceTable.GetResourceString(24260));
            this.structuresExtender.SetBindPropertyName(this.beam_end_height_text_box, StringResourceTable.GetResourceString(23080));
            this.beam_end_height_text_box.Location = new System.Drawing.Point(173, 183);
            this.beam_end_height_text_box.Name = StringResourceTable.GetResourceString(24367);
            this.beam_end_height_text_box.Size = new System.Drawing.Size(123, 20);
            this.beam_end_height_text_box.TabIndex = 31;
            // 
            // label25
            // 
            this.label25.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(10, 212);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(140, 13);
            this.label25.TabIndex = 30;
            this.label25.Text = "End beam cut";
            // 
            // profile_tab1_UI
            // 
            this.profile_tab1_UI.Controls.Add(this.z_mirror_combo_box);
            this.profile_tab1_UI.Controls.Add(this.height_same_as_at_start_check_box);
            this.profile_tab1_UI.Controls.Add(this.width_same_as_at_start_check_box);
            this.profile_tab1_UI.Controls.Add(this.create_at_old_position_ability);
            this.profile_tab1_UI.Controls.Add(this.cut_Beam_ability);
            this.profile_tab1_UI.Controls.Add(this.label29);
            this.profile_tab1_UI.Controls.Add(this.caps_and_plugs_ability);
            this.profile_tab1_UI.Controls.Add(this.length_input_style_combo_box);
            this.profile_tab1_UI.Controls.Add(this.width_input_style_combo_box);
            this.profile_tab1_UI.Controls.Add(this.beam_class);
            this.profile_tab1_UI.Controls.Add(this.beam_class_number);
            this.profile_tab1_UI.Controls.Add(this.beam_start_cap_height_combo_box);
            this.profile_tab1_UI.Controls.Add(this.beam_end_cap_height_combo_box);
            this.profile_tab1_UI.Controls.Add(this.label10);
            this.profile_tab1_UI.Controls.Add(this.label14);
            this.profile_tab1_UI.Location = new System.Drawing.Point(388, 6);
            this.profile_tab1_UI.Name = "profile_tab1_UI";
            this.profile_tab1_UI.Size = new System.Drawing.Size(379, 160);
            this.profile_tab1_UI.TabIndex = 74;
            this.profile_tab1_UI.TabStop = false;
            this.profile_tab1_UI.Text = "Options";
            // 
            // z_mirror_combo_box
            // 
            this.z_mirror_combo_box.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.structuresExtender.SetAttributeName(this.z_mirror_combo_box, StringResourceTable.GetResourceString(20677));
            this.structuresExtender.SetAttributeTypeName(this.z_mirror_combo_box, StringResourceTable.GetResourceString(23765));
            this.structuresExtender.SetBindPropertyName(this.z_mirror_combo_box, StringResourceTable.GetResourceString(23773));
            this.z_mirror_combo_box.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.z_mirror_combo_box.FormattingEnabled = true;
            this.z_mirror_combo_box.Items.AddRange(new object[] {
            StringResourceTable.GetResourceString(20686),
            StringResourceTable.GetResourceString(20695)});
            this.z_mirror_combo_box.Location = new System.Drawing.Point(291, 128);
            this.z_mirror_combo_box.Name = "z_mirror_combo_box";
            this.z_mirror_combo_box.Size = new System.Drawing.Size(82, 21);
            this.z_mirror_combo_box.TabIndex = 75;
            this.z_mirror_combo_box.SelectedIndexChanged += new System.EventHandler(this.OnOptionChanged);
            // 
            // height_same_as_at_start_check_box
            // 
            this.height_same_as_at_start_check_box.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.structuresExtender.SetAttributeName(this.height_same_as_at_start_check_box, StringResourceTable.GetResourceString(20646));
            this.height_same_as_at_start_check_box.AutoSize = true;
            this.height_same_as_at_start_check_box.Checked = true;
            this.height_same_as_at_start_check_box.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.height_same_as_at_start_check_box, true);
            this.height_same_as_at_start_check_box.Location = new System.Drawing.Point(270, 79);
            this.height_same_as_at_start_check_box.Name = "height_same_as_at_start_check_box";
            this.height_same_as_at_start_check_box.Size = new System.Drawing.Size(15, 14);
            this.height_same_as_at_start_check_box.TabIndex = 69;
            this.height_same_as_at_start_check_box.UseVisualStyleBackColor = true;
            // 
            // width_same_as_at_start_check_box
            // 
            this.width_same_as_at_start_check_box.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.structuresExtender.SetAttributeName(this.width_same_as_at_start_check_box, StringResourceTable.GetResourceString(20609));
            this.width_same_as_at_start_check_box.AutoSize = true;
            this.width_same_as_at_start_check_box.Checked = true;
            this.width_same_as_at_start_check_box.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.width_same_as_at_start_check_box, true);
            this.width_same_as_at_start_check_box.Location = new System.Drawing.Point(270, 104);
            this.width_same_as_at_start_check_box.Name = "width_same_as_at_start_check_box";
            this.width_same_as_at_start_check_box.Size = new System.Drawing.Size(15, 14);
            this.width_same_as_at_start_check_box.TabIndex = 70;
            this.width_same_as_at_start_check_box.UseVisualStyleBackColor = true;
            // 
            // create_at_old_position_ability
            // 
            this.create_at_old_position_ability.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.structuresExtender.SetAttributeName(this.create_at_old_position_ability, StringResourceTable.GetResourceString(20677));
            this.create_at_old_position_ability.AutoSize = true;
            this.create_at_old_position_ability.Checked = true;
            this.create_at_old_position_ability.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.create_at_old_position_ability, true);
            this.create_at_old_position_ability.Location = new System.Drawing.Point(270, 131);
            this.create_at_old_position_ability.Name = "create_at_old_position_ability";
            this.create_at_old_position_ability.Size = new System.Drawing.Size(15, 14);
            this.create_at_old_position_ability.TabIndex = 74;
            this.create_at_old_position_ability.UseVisualStyleBackColor = true;
            // 
            // cut_Beam_ability
            // 
            this.cut_Beam_ability.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.structuresExtender.SetAttributeName(this.cut_Beam_ability, StringResourceTable.GetResourceString(20588));
            this.cut_Beam_ability.AutoSize = true;
            this.cut_Beam_ability.Checked = true;
            this.cut_Beam_ability.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.cut_Beam_ability, true);
            this.cut_Beam_ability.Location = new System.Drawing.Point(270, 51);
            this.cut_Beam_ability.Name = "cut_Beam_ability";
            this.cut_Beam_ability.Size = new System.Drawing.Size(15, 14);
            this.cut_Beam_ability.TabIndex = 54;
            this.cut_Beam_ability.UseVisualStyleBackColor = true;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(13, 132);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(80, 13);
            this.label29.TabIndex = 73;
            this.label29.Text = "Order of fives:";
            // 
            // caps_and_plugs_ability
            // 
            this.caps_and_plugs_ability.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.structuresExtender.SetAttributeName(this.caps_and_plugs_ability, StringResourceTable.GetResourceString(20572));
            this.caps_and_plugs_ability.AutoSize = true;
            this.caps_and_plugs_ability.Checked = true;
            this.caps_and_plugs_ability.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.caps_and_plugs_ability, true);
            this.caps_and_plugs_ability.Location = new System.Drawing.Point(270, 23);
            this.caps_and_plugs_ability.Name = "caps_and_plugs_ability";
            this.caps_and_plugs_ability.Size = new System.Drawing.Size(15, 14);
            this.caps_and_plugs_ability.TabIndex = 48;
            this.caps_and_plugs_ability.UseVisualStyleBackColor = true;
            // 
            // length_input_style_combo_box
            // 
            this.length_input_style_combo_box.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.structuresExtender.SetAttributeName(this.length_input_style_combo_box, StringResourceTable.GetResourceString(20609));
            this.structuresExtender.SetAttributeTypeName(this.length_input_style_combo_box, StringResourceTable.GetResourceString(23765));
            this.structuresExtender.SetBindPropertyName(this.length_input_style_combo_box, StringResourceTable.GetResourceString(23773));
            this.length_input_style_combo_box.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.length_input_style_combo_box.FormattingEnabled = true;
            this.length_input_style_combo_box.Items.AddRange(new object[] {
            StringResourceTable.GetResourceString(20686),
            StringResourceTable.GetResourceString(20695)});
            this.length_input_style_combo_box.Location = new System.Drawing.Point(291, 101);
            this.length_input_style_combo_box.Name = "length_input_style_combo_box";
            this.length_input_style_combo_box.Size = new System.Drawing.Size(82, 21);
            this.length_input_style_combo_box.TabIndex = 72;
            // 
            // width_input_style_combo_box
            // 
            this.width_input_style_combo_box.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.structuresExtender.SetAttributeName(this.width_input_style_combo_box, StringResourceTable.GetResourceString(20646));
            this.structuresExtender.SetAttributeTypeName(this.width_input_style_combo_box, StringResourceTable.GetResourceString(23765));
            this.structuresExtender.SetBindPropertyName(this.width_input_style_combo_box, StringResourceTable.GetResourceString(23773));
            this.width_input_style_combo_box.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.width_input_style_combo_box.FormattingEnabled = true;
            this.width_input_style_combo_box.Items.AddRange(new object[] {
            StringResourceTable.GetResourceString(20686),
            StringResourceTable.GetResourceString(20695)});
            this.width_input_style_combo_box.Location = new System.Drawing.Point(291, 74);
            this.width_input_style_combo_box.Name = "width_input_style_combo_box";
            this.width_input_style_combo_box.Size = new System.Drawing.Size(82, 21);
            this.width_input_style_combo_box.TabIndex = 71;
            // 
            // beam_class
            // 
            this.beam_class.AutoSize = true;
            this.beam_class.Location = new System.Drawing.Point(13, 105);
            this.beam_class.Name = "beam_class";
            this.beam_class.Size = new System.Drawing.Size(130, 13);
            this.beam_class.TabIndex = 68;
            this.beam_class.Text = "End cover class:";
            // 
            // beam_class_number
            // 
            this.beam_class_number.AutoSize = true;
            this.beam_class_number.Location = new System.Drawing.Point(13, 79);
            this.beam_class_number.Name = "beam_class_number";
            this.beam_class_number.Size = new System.Drawing.Size(122, 13);
            this.beam_class_number.TabIndex = 67;
            this.beam_class_number.Text = "Height input style:";
            // 
            // beam_start_cap_height_combo_box
            // 
            this.beam_start_cap_height_combo_box.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.structuresExtender.SetAttributeName(this.beam_start_cap_height_combo_box, StringResourceTable.GetResourceString(20572));
            this.structuresExtender.SetAttributeTypeName(this.beam_start_cap_height_combo_box, StringResourceTable.GetResourceString(23765));
            this.structuresExtender.SetBindPropertyName(this.beam_start_cap_height_combo_box, StringResourceTable.GetResourceString(23773));
            this.beam_start_cap_height_combo_box.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.beam_start_cap_height_combo_box.FormattingEnabled = true;
            this.beam_start_cap_height_combo_box.Items.AddRange(new object[] {
            StringResourceTable.GetResourceString(20686),
            StringResourceTable.GetResourceString(20695)});
            this.beam_start_cap_height_combo_box.Location = new System.Drawing.Point(291, 19);
            this.beam_start_cap_height_combo_box.Name = "beam_start_cap_height_combo_box";
            this.beam_start_cap_height_combo_box.Size = new System.Drawing.Size(82, 21);
            this.beam_start_cap_height_combo_box.TabIndex = 47;
            // 
            // beam_end_cap_height_combo_box
            // 
            this.beam_end_cap_height_combo_box.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.structuresExtender.SetAttributeName(this.beam_end_cap_height_combo_box, StringResourceTable.GetResourceString(20588));
            this.structuresExtender.SetAttributeTypeName(this.beam_end_cap_height_combo_box, StringResourceTable.GetResourceString(23765));
            this.structuresExtender.SetBindPropertyName(this.beam_end_cap_height_combo_box, StringResourceTable.GetResourceString(23773));
            this.beam_end_cap_height_combo_box.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.beam_end_cap_height_combo_box.FormattingEnabled = true;
            this.beam_end_cap_height_combo_box.Items.AddRange(new object[] {
            StringResourceTable.GetResourceString(20686),
            StringResourceTable.GetResourceString(20695)});
            this.beam_end_cap_height_combo_box.Location = new System.Drawing.Point(291, 47);
            this.beam_end_cap_height_combo_box.Name = "beam_end_cap_height_combo_box";
            this.beam_end_cap_height_combo_box.Size = new System.Drawing.Size(82, 21);
            this.beam_end_cap_height_combo_box.TabIndex = 53;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(13, 22);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(168, 13);
            this.label10.TabIndex = 46;
            this.label10.Text = "Caps and plugs gets out start size:";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(13, 50);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(84, 13);
            this.label14.TabIndex = 52;
            this.label14.Text = "End beam height";
            // 
            // output_UI
            // 
            this.output_UI.Controls.Add(this.panel1);
            this.output_UI.Controls.Add(this.how_check_box);
            this.output_UI.Controls.Add(this.edit_existing_plates_combo_box);
            this.output_UI.Controls.Add(this.how_combo_box);
            this.output_UI.Controls.Add(this.label30);
            this.output_UI.Controls.Add(this.height_input_check_box);
            this.output_UI.Controls.Add(this.part_new_ability);
            this.output_UI.Controls.Add(this.parts_option_imagelist1);
            this.output_UI.Controls.Add(this.height_input);
            this.output_UI.Location = new System.Drawing.Point(3, 6);
            this.output_UI.Name = "output_UI";
            this.output_UI.Size = new System.Drawing.Size(379, 151);
            this.output_UI.TabIndex = 75;
            this.output_UI.TabStop = false;
            this.output_UI.Text = "Output";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.create_parts_ability);
            this.panel1.Controls.Add(this.copy_part_mark_text_box);
            this.panel1.Controls.Add(this.copy_part_mark_ability);
            this.panel1.Controls.Add(this.create_parts_text_box);
            this.panel1.Controls.Add(this.part_up_down_imageListCombo_box);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.existing_part_ability);
            this.panel1.Location = new System.Drawing.Point(213, 9);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(160, 136);
            this.panel1.TabIndex = 83;
            // 
            // create_parts_ability
            // 
            this.structuresExtender.SetAttributeName(this.create_parts_ability, StringResourceTable.GetResourceString(20762));
            this.create_parts_ability.AutoSize = true;
            this.create_parts_ability.Checked = true;
            this.create_parts_ability.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.create_parts_ability, true);
            this.create_parts_ability.Location = new System.Drawing.Point(62, 100);
            this.create_parts_ability.Name = "create_parts_ability";
            this.create_parts_ability.Size = new System.Drawing.Size(15, 14);
            this.create_parts_ability.TabIndex = 79;
            this.create_parts_ability.UseVisualStyleBackColor = true;
            // 
            // copy_part_mark_text_box
            // 
            this.copy_part_mark_text_box.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.structuresExtender.SetAttributeName(this.copy_part_mark_text_box, StringResourceTable.GetResourceString(21230));
            this.structuresExtender.SetAttributeTypeName(this.copy_part_mark_text_box, StringResourceTable.GetResourceString(23075));
            this.structuresExtender.SetBindPropertyName(this.copy_part_mark_text_box, StringResourceTable.GetResourceString(23080));
            this.copy_part_mark_text_box.Location = new System.Drawing.Point(83, 70);
            this.copy_part_mark_text_box.Name = StringResourceTable.GetResourceString(21230);
            this.copy_part_mark_text_box.Size = new System.Drawing.Size(77, 20);
            this.copy_part_mark_text_box.TabIndex = 85;
            // 
            // copy_part_mark_ability
            // 
            this.structuresExtender.SetAttributeName(this.copy_part_mark_ability, StringResourceTable.GetResourceString(21230));
            this.copy_part_mark_ability.AutoSize = true;
            this.copy_part_mark_ability.Checked = true;
            this.copy_part_mark_ability.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.copy_part_mark_ability, true);
            this.copy_part_mark_ability.Location = new System.Drawing.Point(62, 73);
            this.copy_part_mark_ability.Name = "copy_part_mark_ability";
            this.copy_part_mark_ability.Size = new System.Drawing.Size(15, 14);
            this.copy_part_mark_ability.TabIndex = 78;
            this.copy_part_mark_ability.UseVisualStyleBackColor = true;
            // 
            // create_parts_text_box
            // 
            this.create_parts_text_box.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.structuresExtender.SetAttributeName(this.create_parts_text_box, StringResourceTable.GetResourceString(20762));
            this.structuresExtender.SetAttributeTypeName(this.create_parts_text_box, StringResourceTable.GetResourceString(23075));
            this.structuresExtender.SetBindPropertyName(this.create_parts_text_box, StringResourceTable.GetResourceString(23080));
            this.create_parts_text_box.Location = new System.Drawing.Point(83, 97);
            this.create_parts_text_box.Name = StringResourceTable.GetResourceString(20762);
            this.create_parts_text_box.Size = new System.Drawing.Size(77, 20);
            this.create_parts_text_box.TabIndex = 86;
            // 
            // part_up_down_imageListCombo_box
            // 
            this.structuresExtender.SetAttributeName(this.part_up_down_imageListCombo_box, "part_up_down_imageListCombo_box");
            this.structuresExtender.SetAttributeTypeName(this.part_up_down_imageListCombo_box, StringResourceTable.GetResourceString(23765));
            this.part_up_down_imageListCombo_box.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.part_up_down_imageListCombo_box.BackColor = System.Drawing.Color.Transparent;
            this.part_up_down_imageListCombo_box.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.structuresExtender.SetBindPropertyName(this.part_up_down_imageListCombo_box, StringResourceTable.GetResourceString(23773));
            this.part_up_down_imageListCombo_box.DefaultValue = "";
            this.part_up_down_imageListCombo_box.HoverColor = System.Drawing.Color.DodgerBlue;
            this.part_up_down_imageListCombo_box.ImageList = this.part_up_imagelist1;
            this.part_up_down_imageListCombo_box.Location = new System.Drawing.Point(35, 36);
            this.part_up_down_imageListCombo_box.MaximumSize = new System.Drawing.Size(5000, 5000);
            this.part_up_down_imageListCombo_box.MinimumSize = new System.Drawing.Size(60, 28);
            this.part_up_down_imageListCombo_box.Name = "part_up_down_imageListCombo_box";
            this.part_up_down_imageListCombo_box.SelectedIndex = 0;
            this.part_up_down_imageListCombo_box.SelectedItem = ((object)(resources.GetObject("part_up_down_imageListCombo_box.SelectedItem")));
            this.part_up_down_imageListCombo_box.Size = new System.Drawing.Size(60, 28);
            this.part_up_down_imageListCombo_box.TabIndex = 84;
            this.part_up_down_imageListCombo_box.ToolTipText = "";
            this.part_up_down_imageListCombo_box.ImageListComboBoxSelectedIndexChanged += new System.EventHandler(this.OnProfileChanged);
            // 
            // part_up_imagelist1
            // 
            this.part_up_imagelist1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("part_up_imagelist1.ImageStream")));
            this.part_up_imagelist1.TransparentColor = System.Drawing.Color.Transparent;
            this.part_up_imagelist1.Images.SetKeyName(0, "12.ico");
            this.part_up_imagelist1.Images.SetKeyName(1, "7.ico");
            this.part_up_imagelist1.Images.SetKeyName(2, "8.ico");
            this.part_up_imagelist1.Images.SetKeyName(3, "9.ico");
            this.part_up_imagelist1.Images.SetKeyName(4, "10.ico");
            this.part_up_imagelist1.Images.SetKeyName(5, "11.ico");
            this.part_up_imagelist1.Images.SetKeyName(6, "13.ico");
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 99);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(36, 13);
            this.label3.TabIndex = 52;
            this.label3.Text = StringResourceTable.GetResourceString(23470);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 73);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(36, 13);
            this.label2.TabIndex = 51;
            this.label2.Text = StringResourceTable.GetResourceString(23446);
            // 
            // existing_part_ability
            // 
            this.structuresExtender.SetAttributeName(this.existing_part_ability, "part_up_down_imageListCombo_box");
            this.existing_part_ability.AutoSize = true;
            this.existing_part_ability.Checked = true;
            this.existing_part_ability.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.existing_part_ability, true);
            this.existing_part_ability.Location = new System.Drawing.Point(14, 45);
            this.existing_part_ability.Name = "existing_part_ability";
            this.existing_part_ability.Size = new System.Drawing.Size(15, 14);
            this.existing_part_ability.TabIndex = 1;
            this.existing_part_ability.UseVisualStyleBackColor = true;
            // 
            // how_check_box
            // 
            this.structuresExtender.SetAttributeName(this.how_check_box, StringResourceTable.GetResourceString(20994));
            this.how_check_box.AutoSize = true;
            this.how_check_box.Checked = true;
            this.how_check_box.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.how_check_box, true);
            this.how_check_box.Location = new System.Drawing.Point(98, 125);
            this.how_check_box.Name = StringResourceTable.GetResourceString(21002);
            this.how_check_box.Size = new System.Drawing.Size(15, 14);
            this.how_check_box.TabIndex = 59;
            this.how_check_box.UseVisualStyleBackColor = true;
            // 
            // edit_existing_plates_combo_box
            // 
            this.structuresExtender.SetAttributeName(this.edit_existing_plates_combo_box, StringResourceTable.GetResourceString(21009));
            this.structuresExtender.SetAttributeTypeName(this.edit_existing_plates_combo_box, StringResourceTable.GetResourceString(23765));
            this.edit_existing_plates_combo_box.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.edit_existing_plates_combo_box.BackColor = System.Drawing.Color.Transparent;
            this.edit_existing_plates_combo_box.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.structuresExtender.SetBindPropertyName(this.edit_existing_plates_combo_box, StringResourceTable.GetResourceString(23773));
            this.edit_existing_plates_combo_box.DefaultValue = "";
            this.edit_existing_plates_combo_box.HoverColor = System.Drawing.Color.DodgerBlue;
            this.edit_existing_plates_combo_box.ImageList = this.existing_options_imagelist1;
            this.edit_existing_plates_combo_box.Location = new System.Drawing.Point(103, 45);
            this.edit_existing_plates_combo_box.MaximumSize = new System.Drawing.Size(5000, 5000);
            this.edit_existing_plates_combo_box.MinimumSize = new System.Drawing.Size(105, 71);
            this.edit_existing_plates_combo_box.Name = "edit_existing_plates_combo_box";
            this.edit_existing_plates_combo_box.SelectedIndex = 0;
            this.edit_existing_plates_combo_box.SelectedItem = ((object)(resources.GetObject("edit_existing_plates_combo_box.SelectedItem")));
            this.edit_existing_plates_combo_box.Size = new System.Drawing.Size(105, 71);
            this.edit_existing_plates_combo_box.TabIndex = 71;
            this.edit_existing_plates_combo_box.ToolTipText = "";
            this.edit_existing_plates_combo_box.ImageListComboBoxSelectedIndexChanged += new System.EventHandler(this.OnPlateChanged);
            // 
            // existing_options_imagelist1
            // 
            this.existing_options_imagelist1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("existing_options_imagelist1.ImageStream")));
            this.existing_options_imagelist1.TransparentColor = System.Drawing.Color.Transparent;
            this.existing_options_imagelist1.Images.SetKeyName(0, "existing_parts.ico");
            this.existing_options_imagelist1.Images.SetKeyName(1, "existing_parts2.ico");
            // 
            // how_combo_box
            // 
            this.structuresExtender.SetAttributeName(this.how_combo_box, StringResourceTable.GetResourceString(20994));
            this.structuresExtender.SetAttributeTypeName(this.how_combo_box, StringResourceTable.GetResourceString(23765));
            this.structuresExtender.SetBindPropertyName(this.how_combo_box, StringResourceTable.GetResourceString(23773));
            this.how_combo_box.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.how_combo_box.FormattingEnabled = true;
            this.how_combo_box.Items.AddRange(new object[] {
            StringResourceTable.GetResourceString(21345),
            StringResourceTable.GetResourceString(21352),
            StringResourceTable.GetResourceString(21357)});
            this.how_combo_box.Location = new System.Drawing.Point(119, 122);
            this.how_combo_box.Name = StringResourceTable.GetResourceString(21367);
            this.how_combo_box.Size = new System.Drawing.Size(89, 21);
            this.how_combo_box.TabIndex = 58;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(13, 125);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(64, 13);
            this.label30.TabIndex = 57;
            this.label30.Text = "How:";
            // 
            // height_input_check_box
            // 
            this.structuresExtender.SetAttributeName(this.height_input_check_box, StringResourceTable.GetResourceString(21333));
            this.height_input_check_box.AutoSize = true;
            this.height_input_check_box.Checked = true;
            this.height_input_check_box.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.height_input_check_box, true);
            this.height_input_check_box.Location = new System.Drawing.Point(242, 22);
            this.height_input_check_box.Name = StringResourceTable.GetResourceString(21287);
            this.height_input_check_box.Size = new System.Drawing.Size(15, 14);
            this.height_input_check_box.TabIndex = 65;
            this.height_input_check_box.UseVisualStyleBackColor = true;
            // 
            // part_new_ability
            // 
            this.structuresExtender.SetAttributeName(this.part_new_ability, StringResourceTable.GetResourceString(21300));
            this.part_new_ability.AutoSize = true;
            this.part_new_ability.Checked = true;
            this.part_new_ability.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.part_new_ability, true);
            this.part_new_ability.Location = new System.Drawing.Point(77, 76);
            this.part_new_ability.Name = "part_new_ability";
            this.part_new_ability.Size = new System.Drawing.Size(15, 14);
            this.part_new_ability.TabIndex = 66;
            this.part_new_ability.UseVisualStyleBackColor = true;
            // 
            // parts_option_imagelist1
            // 
            this.structuresExtender.SetAttributeName(this.parts_option_imagelist1, StringResourceTable.GetResourceString(21300));
            this.structuresExtender.SetAttributeTypeName(this.parts_option_imagelist1, StringResourceTable.GetResourceString(23765));
            this.parts_option_imagelist1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.parts_option_imagelist1.BackColor = System.Drawing.Color.Transparent;
            this.parts_option_imagelist1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.structuresExtender.SetBindPropertyName(this.parts_option_imagelist1, StringResourceTable.GetResourceString(23773));
            this.parts_option_imagelist1.DefaultValue = "";
            this.parts_option_imagelist1.HoverColor = System.Drawing.Color.DodgerBlue;
            this.parts_option_imagelist1.ImageList = this.parts_option_imagelist;
            this.parts_option_imagelist1.Location = new System.Drawing.Point(242, 45);
            this.parts_option_imagelist1.MaximumSize = new System.Drawing.Size(5000, 5000);
            this.parts_option_imagelist1.MinimumSize = new System.Drawing.Size(105, 71);
            this.parts_option_imagelist1.Name = "parts_option_imagelist1";
            this.parts_option_imagelist1.SelectedIndex = 0;
            this.parts_option_imagelist1.SelectedItem = ((object)(resources.GetObject("parts_option_imagelist1.SelectedItem")));
            this.parts_option_imagelist1.Size = new System.Drawing.Size(105, 71);
            this.parts_option_imagelist1.TabIndex = 63;
            this.parts_option_imagelist1.ToolTipText = "";
            this.parts_option_imagelist1.ImageListComboBoxSelectedIndexChanged += new System.EventHandler(this.OnFilterChanged);
            // 
            // parts_option_imagelist
            // 
            this.parts_option_imagelist.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("parts_option_imagelist.ImageStream")));
            this.parts_option_imagelist.TransparentColor = System.Drawing.Color.Transparent;
            this.parts_option_imagelist.Images.SetKeyName(0, "input_length.ico");
            this.parts_option_imagelist.Images.SetKeyName(1, "input_height.ico");
            this.parts_option_imagelist.Images.SetKeyName(2, StringResourceTable.GetResourceString(21643));
            this.parts_option_imagelist.Images.SetKeyName(3, StringResourceTable.GetResourceString(21657));
            // 
            // height_input
            // 
            this.structuresExtender.SetAttributeName(this.height_input, StringResourceTable.GetResourceString(21333));
            this.structuresExtender.SetAttributeTypeName(this.height_input, StringResourceTable.GetResourceString(23075));
            this.structuresExtender.SetBindPropertyName(this.height_input, StringResourceTable.GetResourceString(23080));
            this.height_input.Location = new System.Drawing.Point(263, 19);
            this.height_input.Name = "height_input";
            this.height_input.Size = new System.Drawing.Size(55, 20);
            this.height_input.TabIndex = 64;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.start_end_height_image_list_combo_box);
            this.tabPage1.Controls.Add(this.start_end_width_image_list_combo_box);
            this.tabPage1.Controls.Add(this.start_end_dim2_imagelist_combo_box);
            this.tabPage1.Controls.Add(this.start_end_dim1_imagelist_combo_box);
            this.tabPage1.Controls.Add(this.beam_end_width_imagelist_text_box);
            this.tabPage1.Controls.Add(this.beam_end_height_imagelist_text_box);
            this.tabPage1.Controls.Add(this.beam_start_height_imagelist_text_box);
            this.tabPage1.Controls.Add(this.beam_start_width_imagelist_text_box);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.beam_start_height_out_FP12_text_box);
            this.tabPage1.Controls.Add(this.beam_height_at_start_chek_box);
            this.tabPage1.Controls.Add(this.label23);
            this.tabPage1.Controls.Add(this.beam_start_height_out_FP11_text_box);
            this.tabPage1.Controls.Add(this.beam_start_height_out_FP11_check_box);
            this.tabPage1.Controls.Add(this.label22);
            this.tabPage1.Controls.Add(this.beam_start_height_out_FP3_text_box);
            this.tabPage1.Controls.Add(this.beam_start_height_out_FP3_check_box);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.row3_combo_box);
            this.tabPage1.Controls.Add(this.row3_combo_check_box);
            this.tabPage1.Controls.Add(this.label61);
            this.tabPage1.Controls.Add(this.beam_start_height_out_FP1_text_box);
            this.tabPage1.Controls.Add(this.beam_start_height_out_FP1_check_box);
            this.tabPage1.Controls.Add(this.label60);
            this.tabPage1.Controls.Add(this.start_end_height_check_box);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.start_end_width_check_box);
            this.tabPage1.Controls.Add(this.column1_row2_text_box);
            this.tabPage1.Controls.Add(this.column1_row2_check_box);
            this.tabPage1.Controls.Add(this.label59);
            this.tabPage1.Controls.Add(this.column1_row1_text_box);
            this.tabPage1.Controls.Add(this.column1_row1_check_box);
            this.tabPage1.Controls.Add(this.label43);
            this.tabPage1.Controls.Add(this.column8_row1_text_box);
            this.tabPage1.Controls.Add(this.column8_row2_text_box);
            this.tabPage1.Controls.Add(this.column8_row2_check_box);
            this.tabPage1.Controls.Add(this.column8_row1_check_box);
            this.tabPage1.Controls.Add(this.column7_row2_text_box);
            this.tabPage1.Controls.Add(this.column7_row2_check_box);
            this.tabPage1.Controls.Add(this.label58);
            this.tabPage1.Controls.Add(this.column7_row1_text_box);
            this.tabPage1.Controls.Add(this.column7_row1_check_box);
            this.tabPage1.Controls.Add(this.start_end_dim2_imagelist_check_box);
            this.tabPage1.Controls.Add(this.label57);
            this.tabPage1.Controls.Add(this.start_end_dim1_imagelist_check_box);
            this.tabPage1.Controls.Add(this.beam_end_width_imagelist_check_box);
            this.tabPage1.Controls.Add(this.label56);
            this.tabPage1.Controls.Add(this.beam_end_height_imagelist_check_box);
            this.tabPage1.Controls.Add(this.label55);
            this.tabPage1.Controls.Add(this.column4_row2_text_box);
            this.tabPage1.Controls.Add(this.column4_row2_check_box);
            this.tabPage1.Controls.Add(this.column4_row1_text_box);
            this.tabPage1.Controls.Add(this.column4_row1_check_box);
            this.tabPage1.Controls.Add(this.beam_start_height_imagelist_check_box);
            this.tabPage1.Controls.Add(this.label49);
            this.tabPage1.Controls.Add(this.beam_start_width_imagelist_check_box);
            this.tabPage1.Controls.Add(this.column2_row2_check_box);
            this.tabPage1.Controls.Add(this.column2_row2_text_box);
            this.tabPage1.Controls.Add(this.column2_row1_text_box);
            this.tabPage1.Controls.Add(this.column2_row1_check_box);
            this.tabPage1.Controls.Add(this.label40);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(770, 520);
            this.tabPage1.TabIndex = 5;
            this.tabPage1.Text = "Profile in detail";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // start_end_height_image_list_combo_box
            // 
            this.structuresExtender.SetAttributeName(this.start_end_height_image_list_combo_box, StringResourceTable.GetResourceString(21586));
            this.structuresExtender.SetAttributeTypeName(this.start_end_height_image_list_combo_box, StringResourceTable.GetResourceString(23765));
            this.start_end_height_image_list_combo_box.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.start_end_height_image_list_combo_box.BackColor = System.Drawing.Color.Transparent;
            this.start_end_height_image_list_combo_box.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.structuresExtender.SetBindPropertyName(this.start_end_height_image_list_combo_box, StringResourceTable.GetResourceString(23773));
            this.start_end_height_image_list_combo_box.DefaultValue = "";
            this.start_end_height_image_list_combo_box.HoverColor = System.Drawing.Color.DodgerBlue;
            this.start_end_height_image_list_combo_box.ImageList = this.imageList1;
            this.start_end_height_image_list_combo_box.Location = new System.Drawing.Point(113, 107);
            this.start_end_height_image_list_combo_box.MaximumSize = new System.Drawing.Size(5000, 5000);
            this.start_end_height_image_list_combo_box.MinimumSize = new System.Drawing.Size(55, 22);
            this.start_end_height_image_list_combo_box.Name = "start_end_height_image_list_combo_box";
            this.start_end_height_image_list_combo_box.SelectedIndex = 0;
            this.start_end_height_image_list_combo_box.SelectedItem = ((object)(resources.GetObject("start_end_height_image_list_combo_box.SelectedItem")));
            this.start_end_height_image_list_combo_box.Size = new System.Drawing.Size(55, 22);
            this.start_end_height_image_list_combo_box.TabIndex = 69;
            this.start_end_height_image_list_combo_box.ToolTipText = "";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, StringResourceTable.GetResourceString(21517));
            this.imageList1.Images.SetKeyName(1, "end.ico");
            // 
            // start_end_width_image_list_combo_box
            // 
            this.structuresExtender.SetAttributeName(this.start_end_width_image_list_combo_box, StringResourceTable.GetResourceString(21999));
            this.structuresExtender.SetAttributeTypeName(this.start_end_width_image_list_combo_box, StringResourceTable.GetResourceString(23765));
            this.start_end_width_image_list_combo_box.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.start_end_width_image_list_combo_box.BackColor = System.Drawing.Color.Transparent;
            this.start_end_width_image_list_combo_box.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.structuresExtender.SetBindPropertyName(this.start_end_width_image_list_combo_box, StringResourceTable.GetResourceString(23773));
            this.start_end_width_image_list_combo_box.DefaultValue = "";
            this.start_end_width_image_list_combo_box.HoverColor = System.Drawing.Color.DodgerBlue;
            this.start_end_width_image_list_combo_box.ImageList = this.imageList2;
            this.start_end_width_image_list_combo_box.Location = new System.Drawing.Point(27, 107);
            this.start_end_width_image_list_combo_box.MaximumSize = new System.Drawing.Size(60, 22);
            this.start_end_width_image_list_combo_box.MinimumSize = new System.Drawing.Size(60, 22);
            this.start_end_width_image_list_combo_box.Name = "start_end_width_image_list_combo_box";
            this.start_end_width_image_list_combo_box.SelectedIndex = 0;
            this.start_end_width_image_list_combo_box.SelectedItem = ((object)(resources.GetObject("start_end_width_image_list_combo_box.SelectedItem")));
            this.start_end_width_image_list_combo_box.Size = new System.Drawing.Size(60, 22);
            this.start_end_width_image_list_combo_box.TabIndex = 68;
            this.start_end_width_image_list_combo_box.ToolTipText = "";
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, StringResourceTable.GetResourceString(21942));
            this.imageList2.Images.SetKeyName(1, "end2.ico");
            // 
            // start_end_dim2_imagelist_combo_box
            // 
            this.structuresExtender.SetAttributeName(this.start_end_dim2_imagelist_combo_box, StringResourceTable.GetResourceString(21908));
            this.structuresExtender.SetAttributeTypeName(this.start_end_dim2_imagelist_combo_box, StringResourceTable.GetResourceString(23765));
            this.start_end_dim2_imagelist_combo_box.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.start_end_dim2_imagelist_combo_box.BackColor = System.Drawing.Color.Transparent;
            this.start_end_dim2_imagelist_combo_box.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.structuresExtender.SetBindPropertyName(this.start_end_dim2_imagelist_combo_box, StringResourceTable.GetResourceString(23773));
            this.start_end_dim2_imagelist_combo_box.DefaultValue = "";
            this.start_end_dim2_imagelist_combo_box.HoverColor = System.Drawing.Color.DodgerBlue;
            this.start_end_dim2_imagelist_combo_box.ImageList = this.imageList6;
            this.start_end_dim2_imagelist_combo_box.Location = new System.Drawing.Point(443, 47);
            this.start_end_dim2_imagelist_combo_box.MaximumSize = new System.Drawing.Size(55, 22);
            this.start_end_dim2_imagelist_combo_box.MinimumSize = new System.Drawing.Size(55, 22);
            this.start_end_dim2_imagelist_combo_box.Name = "start_end_dim2_imagelist_combo_box";
            this.start_end_dim2_imagelist_combo_box.SelectedIndex = 0;
            this.start_end_dim2_imagelist_combo_box.SelectedItem = ((object)(resources.GetObject("start_end_dim2_imagelist_combo_box.SelectedItem")));
            this.start_end_dim2_imagelist_combo_box.Size = new System.Drawing.Size(55, 22);
            this.start_end_dim2_imagelist_combo_box.TabIndex = 67;
            this.start_end_dim2_imagelist_combo_box.ToolTipText = "";
            // 
            // imageList6
            // 
            this.imageList6.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList6.ImageStream")));
            this.imageList6.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList6.Images.SetKeyName(0, "32.ico");
            this.imageList6.Images.SetKeyName(1, StringResourceTable.GetResourceString(21813));
            this.imageList6.Images.SetKeyName(2, "39.ico");
            this.imageList6.Images.SetKeyName(3, "36.ico");
            this.imageList6.Images.SetKeyName(4, StringResourceTable.GetResourceString(22248));
            this.imageList6.Images.SetKeyName(5, "1.ico");
            // 
            // start_end_dim1_imagelist_combo_box
            // 
            this.structuresExtender.SetAttributeName(this.start_end_dim1_imagelist_combo_box, StringResourceTable.GetResourceString(22222));
            this.structuresExtender.SetAttributeTypeName(this.start_end_dim1_imagelist_combo_box, StringResourceTable.GetResourceString(23765));
            this.start_end_dim1_imagelist_combo_box.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.start_end_dim1_imagelist_combo_box.BackColor = System.Drawing.Color.Transparent;
            this.start_end_dim1_imagelist_combo_box.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.structuresExtender.SetBindPropertyName(this.start_end_dim1_imagelist_combo_box, StringResourceTable.GetResourceString(23773));
            this.start_end_dim1_imagelist_combo_box.DefaultValue = "";
            this.start_end_dim1_imagelist_combo_box.HoverColor = System.Drawing.Color.DodgerBlue;
            this.start_end_dim1_imagelist_combo_box.ImageList = this.imageList6;
            this.start_end_dim1_imagelist_combo_box.Location = new System.Drawing.Point(443, 19);
            this.start_end_dim1_imagelist_combo_box.MaximumSize = new System.Drawing.Size(55, 22);
            this.start_end_dim1_imagelist_combo_box.MinimumSize = new System.Drawing.Size(55, 22);
            this.start_end_dim1_imagelist_combo_box.Name = "start_end_dim1_imagelist_combo_box";
            this.start_end_dim1_imagelist_combo_box.SelectedIndex = 0;
            this.start_end_dim1_imagelist_combo_box.SelectedItem = ((object)(resources.GetObject("start_end_dim1_imagelist_combo_box.SelectedItem")));
            this.start_end_dim1_imagelist_combo_box.Size = new System.Drawing.Size(55, 22);
            this.start_end_dim1_imagelist_combo_box.TabIndex = 66;
            this.start_end_dim1_imagelist_combo_box.ToolTipText = "";
            // 
            // beam_end_width_imagelist_text_box
            // 
            this.structuresExtender.SetAttributeName(this.beam_end_width_imagelist_text_box, StringResourceTable.GetResourceString(22206));
            this.structuresExtender.SetAttributeTypeName(this.beam_end_width_imagelist_text_box, StringResourceTable.GetResourceString(23765));
            this.beam_end_width_imagelist_text_box.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.beam_end_width_imagelist_text_box.BackColor = System.Drawing.Color.Transparent;
            this.beam_end_width_imagelist_text_box.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.structuresExtender.SetBindPropertyName(this.beam_end_width_imagelist_text_box, StringResourceTable.GetResourceString(23773));
            this.beam_end_width_imagelist_text_box.DefaultValue = "";
            this.beam_end_width_imagelist_text_box.HoverColor = System.Drawing.Color.DodgerBlue;
            this.beam_end_width_imagelist_text_box.ImageList = this.imageList5;
            this.beam_end_width_imagelist_text_box.Location = new System.Drawing.Point(359, 47);
            this.beam_end_width_imagelist_text_box.MaximumSize = new System.Drawing.Size(60, 22);
            this.beam_end_width_imagelist_text_box.MinimumSize = new System.Drawing.Size(55, 22);
            this.beam_end_width_imagelist_text_box.Name = "beam_end_width_imagelist_text_box";
            this.beam_end_width_imagelist_text_box.SelectedIndex = 0;
            this.beam_end_width_imagelist_text_box.SelectedItem = ((object)(resources.GetObject("beam_end_width_imagelist_text_box.SelectedItem")));
            this.beam_end_width_imagelist_text_box.Size = new System.Drawing.Size(55, 22);
            this.beam_end_width_imagelist_text_box.TabIndex = 65;
            this.beam_end_width_imagelist_text_box.ToolTipText = "";
            // 
            // imageList5
            // 
            this.imageList5.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList5.ImageStream")));
            this.imageList5.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList5.Images.SetKeyName(0, "15.ico");
            this.imageList5.Images.SetKeyName(1, "22.ico");
            this.imageList5.Images.SetKeyName(2, "16.ico");
            this.imageList5.Images.SetKeyName(3, "23.ico");
            // 
            // beam_end_height_imagelist_text_box
            // 
            this.structuresExtender.SetAttributeName(this.beam_end_height_imagelist_text_box, StringResourceTable.GetResourceString(22042));
            this.structuresExtender.SetAttributeTypeName(this.beam_end_height_imagelist_text_box, StringResourceTable.GetResourceString(23765));
            this.beam_end_height_imagelist_text_box.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.beam_end_height_imagelist_text_box.BackColor = System.Drawing.Color.Transparent;
            this.beam_end_height_imagelist_text_box.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.structuresExtender.SetBindPropertyName(this.beam_end_height_imagelist_text_box, StringResourceTable.GetResourceString(23773));
            this.beam_end_height_imagelist_text_box.DefaultValue = "";
            this.beam_end_height_imagelist_text_box.HoverColor = System.Drawing.Color.DodgerBlue;
            this.beam_end_height_imagelist_text_box.ImageList = this.imageList5;
            this.beam_end_height_imagelist_text_box.Location = new System.Drawing.Point(359, 19);
            this.beam_end_height_imagelist_text_box.MaximumSize = new System.Drawing.Size(60, 22);
            this.beam_end_height_imagelist_text_box.MinimumSize = new System.Drawing.Size(55, 22);
            this.beam_end_height_imagelist_text_box.Name = "beam_end_height_imagelist_text_box";
            this.beam_end_height_imagelist_text_box.SelectedIndex = 0;
            this.beam_end_height_imagelist_text_box.SelectedItem = ((object)(resources.GetObject("beam_end_height_imagelist_text_box.SelectedItem")));
            this.beam_end_height_imagelist_text_box.Size = new System.Drawing.Size(55, 22);
            this.beam_end_height_imagelist_text_box.TabIndex = 64;
            this.beam_end_height_imagelist_text_box.ToolTipText = "";
            // 
            // beam_start_height_imagelist_text_box
            // 
            this.structuresExtender.SetAttributeName(this.beam_start_height_imagelist_text_box, StringResourceTable.GetResourceString(22473));
            this.structuresExtender.SetAttributeTypeName(this.beam_start_height_imagelist_text_box, StringResourceTable.GetResourceString(23765));
            this.beam_start_height_imagelist_text_box.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.beam_start_height_imagelist_text_box.BackColor = System.Drawing.Color.Transparent;
            this.beam_start_height_imagelist_text_box.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.structuresExtender.SetBindPropertyName(this.beam_start_height_imagelist_text_box, StringResourceTable.GetResourceString(23773));
            this.beam_start_height_imagelist_text_box.DefaultValue = "";
            this.beam_start_height_imagelist_text_box.HoverColor = System.Drawing.Color.DodgerBlue;
            this.beam_start_height_imagelist_text_box.ImageList = this.imageList4;
            this.beam_start_height_imagelist_text_box.Location = new System.Drawing.Point(193, 47);
            this.beam_start_height_imagelist_text_box.MaximumSize = new System.Drawing.Size(60, 22);
            this.beam_start_height_imagelist_text_box.MinimumSize = new System.Drawing.Size(60, 22);
            this.beam_start_height_imagelist_text_box.Name = "beam_start_height_imagelist_text_box";
            this.beam_start_height_imagelist_text_box.SelectedIndex = 0;
            this.beam_start_height_imagelist_text_box.SelectedItem = ((object)(resources.GetObject("beam_start_height_imagelist_text_box.SelectedItem")));
            this.beam_start_height_imagelist_text_box.Size = new System.Drawing.Size(60, 22);
            this.beam_start_height_imagelist_text_box.TabIndex = 63;
            this.beam_start_height_imagelist_text_box.ToolTipText = "";
            // 
            // imageList4
            // 
            this.imageList4.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList4.ImageStream")));
            this.imageList4.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList4.Images.SetKeyName(0, StringResourceTable.GetResourceString(22417));
            this.imageList4.Images.SetKeyName(1, "46.ico");
            this.imageList4.Images.SetKeyName(2, "47.ico");
            this.imageList4.Images.SetKeyName(3, "48.ico");
            this.imageList4.Images.SetKeyName(4, "49.ico");
            this.imageList4.Images.SetKeyName(5, "50.ico");
            this.imageList4.Images.SetKeyName(6, "51.ico");
            this.imageList4.Images.SetKeyName(7, "52.ico");
            this.imageList4.Images.SetKeyName(8, "53.ico");
            this.imageList4.Images.SetKeyName(9, "54.ico");
            this.imageList4.Images.SetKeyName(10, "41.ico");
            this.imageList4.Images.SetKeyName(11, "42.ico");
            this.imageList4.Images.SetKeyName(12, "43.ico");
            this.imageList4.Images.SetKeyName(13, "44.ico");
            this.imageList4.Images.SetKeyName(14, "45.ico");
            this.imageList4.Images.SetKeyName(15, "19.ico");
            this.imageList4.Images.SetKeyName(16, "20.ico");
            this.imageList4.Images.SetKeyName(17, "21.ico");
            this.imageList4.Images.SetKeyName(18, "27.ico");
            this.imageList4.Images.SetKeyName(19, "28.ico");
            this.imageList4.Images.SetKeyName(20, "24.ico");
            this.imageList4.Images.SetKeyName(21, "25.ico");
            this.imageList4.Images.SetKeyName(22, "29.ico");
            this.imageList4.Images.SetKeyName(23, "56.ico");
            this.imageList4.Images.SetKeyName(24, StringResourceTable.GetResourceString(18443));
            this.imageList4.Images.SetKeyName(25, "3.ico");
            this.imageList4.Images.SetKeyName(26, StringResourceTable.GetResourceString(18923));
            // 
            // beam_start_width_imagelist_text_box
            // 
            this.structuresExtender.SetAttributeName(this.beam_start_width_imagelist_text_box, StringResourceTable.GetResourceString(18939));
            this.structuresExtender.SetAttributeTypeName(this.beam_start_width_imagelist_text_box, StringResourceTable.GetResourceString(23765));
            this.beam_start_width_imagelist_text_box.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.beam_start_width_imagelist_text_box.BackColor = System.Drawing.Color.Transparent;
            this.beam_start_width_imagelist_text_box.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.structuresExtender.SetBindPropertyName(this.beam_start_width_imagelist_text_box, StringResourceTable.GetResourceString(23773));
            this.beam_start_width_imagelist_text_box.DefaultValue = "";
            this.beam_start_width_imagelist_text_box.HoverColor = System.Drawing.Color.DodgerBlue;
            this.beam_start_width_imagelist_text_box.ImageList = this.imageList4;
            this.beam_start_width_imagelist_text_box.Location = new System.Drawing.Point(193, 19);
            this.beam_start_width_imagelist_text_box.MaximumSize = new System.Drawing.Size(60, 22);
            this.beam_start_width_imagelist_text_box.MinimumSize = new System.Drawing.Size(60, 22);
            this.beam_start_width_imagelist_text_box.Name = "beam_start_width_imagelist_text_box";
            this.beam_start_width_imagelist_text_box.SelectedIndex = 0;
            this.beam_start_width_imagelist_text_box.SelectedItem = ((object)(resources.GetObject("beam_start_width_imagelist_text_box.SelectedItem")));
            this.beam_start_width_imagelist_text_box.Size = new System.Drawing.Size(60, 22);
            this.beam_start_width_imagelist_text_box.TabIndex = 62;
            this.beam_start_width_imagelist_text_box.ToolTipText = "";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(570, 88);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(98, 13);
            this.label1.TabIndex = 61;
            this.label1.Text = "FP12 height";
            // 
            // beam_start_height_out_FP12_text_box
            // 
            this.structuresExtender.SetAttributeName(this.beam_start_height_out_FP12_text_box, StringResourceTable.GetResourceString(18819));
            this.structuresExtender.SetAttributeTypeName(this.beam_start_height_out_FP12_text_box, StringResourceTable.GetResourceString(23075));
            this.structuresExtender.SetBindPropertyName(this.beam_start_height_out_FP12_text_box, StringResourceTable.GetResourceString(23080));
            this.beam_start_height_out_FP12_text_box.Location = new System.Drawing.Point(573, 107);
            this.beam_start_height_out_FP12_text_box.Name = "beam_start_height_out_FP12_text_box";
            this.beam_start_height_out_FP12_text_box.Size = new System.Drawing.Size(56, 20);
            this.beam_start_height_out_FP12_text_box.TabIndex = 60;
            // 
            // beam_height_at_start_chek_box
            // 
            this.structuresExtender.SetAttributeName(this.beam_height_at_start_chek_box, StringResourceTable.GetResourceString(18819));
            this.beam_height_at_start_chek_box.AutoSize = true;
            this.beam_height_at_start_chek_box.Checked = true;
            this.beam_height_at_start_chek_box.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.beam_height_at_start_chek_box, true);
            this.beam_height_at_start_chek_box.Location = new System.Drawing.Point(552, 109);
            this.beam_height_at_start_chek_box.Name = "beam_height_at_start_chek_box";
            this.beam_height_at_start_chek_box.Size = new System.Drawing.Size(15, 14);
            this.beam_height_at_start_chek_box.TabIndex = 59;
            this.beam_height_at_start_chek_box.UseVisualStyleBackColor = true;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(487, 88);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(72, 13);
            this.label23.TabIndex = 58;
            this.label23.Text = "FP11 width";
            // 
            // beam_start_height_out_FP11_text_box
            // 
            this.structuresExtender.SetAttributeName(this.beam_start_height_out_FP11_text_box, StringResourceTable.GetResourceString(18812));
            this.structuresExtender.SetAttributeTypeName(this.beam_start_height_out_FP11_text_box, StringResourceTable.GetResourceString(23075));
            this.structuresExtender.SetBindPropertyName(this.beam_start_height_out_FP11_text_box, StringResourceTable.GetResourceString(23080));
            this.beam_start_height_out_FP11_text_box.Location = new System.Drawing.Point(490, 107);
            this.beam_start_height_out_FP11_text_box.Name = "beam_start_height_out_FP11_text_box";
            this.beam_start_height_out_FP11_text_box.Size = new System.Drawing.Size(56, 20);
            this.beam_start_height_out_FP11_text_box.TabIndex = 57;
            // 
            // beam_start_height_out_FP11_check_box
            // 
            this.structuresExtender.SetAttributeName(this.beam_start_height_out_FP11_check_box, StringResourceTable.GetResourceString(18812));
            this.beam_start_height_out_FP11_check_box.AutoSize = true;
            this.beam_start_height_out_FP11_check_box.Checked = true;
            this.beam_start_height_out_FP11_check_box.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.beam_start_height_out_FP11_check_box, true);
            this.beam_start_height_out_FP11_check_box.Location = new System.Drawing.Point(469, 109);
            this.beam_start_height_out_FP11_check_box.Name = "beam_start_height_out_FP11_check_box";
            this.beam_start_height_out_FP11_check_box.Size = new System.Drawing.Size(15, 14);
            this.beam_start_height_out_FP11_check_box.TabIndex = 56;
            this.beam_start_height_out_FP11_check_box.UseVisualStyleBackColor = true;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(380, 88);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(102, 13);
            this.label22.TabIndex = 55;
            this.label22.Text = "FP3 width";
            // 
            // beam_start_height_out_FP3_text_box
            // 
            this.structuresExtender.SetAttributeName(this.beam_start_height_out_FP3_text_box, StringResourceTable.GetResourceString(18691));
            this.structuresExtender.SetAttributeTypeName(this.beam_start_height_out_FP3_text_box, StringResourceTable.GetResourceString(24260));
            this.structuresExtender.SetBindPropertyName(this.beam_start_height_out_FP3_text_box, StringResourceTable.GetResourceString(23080));
            this.beam_start_height_out_FP3_text_box.Location = new System.Drawing.Point(383, 107);
            this.beam_start_height_out_FP3_text_box.Name = "beam_start_height_out_FP3_text_box";
            this.beam_start_height_out_FP3_text_box.Size = new System.Drawing.Size(80, 20);
            this.beam_start_height_out_FP3_text_box.TabIndex = 54;
            // 
            // beam_start_height_out_FP3_check_box
            // 
            this.structuresExtender.SetAttributeName(this.beam_start_height_out_FP3_check_box, StringResourceTable.GetResourceString(18691));
            this.beam_start_height_out_FP3_check_box.AutoSize = true;
            this.beam_start_height_out_FP3_check_box.Checked = true;
            this.beam_start_height_out_FP3_check_box.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.beam_start_height_out_FP3_check_box, true);
            this.beam_start_height_out_FP3_check_box.Location = new System.Drawing.Point(362, 110);
            this.beam_start_height_out_FP3_check_box.Name = "beam_start_height_out_FP3_check_box";
            this.beam_start_height_out_FP3_check_box.Size = new System.Drawing.Size(15, 14);
            this.beam_start_height_out_FP3_check_box.TabIndex = 53;
            this.beam_start_height_out_FP3_check_box.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(273, 88);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(84, 13);
            this.label5.TabIndex = 52;
            this.label5.Text = "Rotated z size";
            // 
            // row3_combo_box
            // 
            this.structuresExtender.SetAttributeName(this.row3_combo_box, StringResourceTable.GetResourceString(19192));
            this.structuresExtender.SetAttributeTypeName(this.row3_combo_box, StringResourceTable.GetResourceString(23765));
            this.structuresExtender.SetBindPropertyName(this.row3_combo_box, StringResourceTable.GetResourceString(23773));
            this.row3_combo_box.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.row3_combo_box.FormattingEnabled = true;
            this.row3_combo_box.Items.AddRange(new object[] {
            StringResourceTable.GetResourceString(20695),
            StringResourceTable.GetResourceString(20686)});
            this.row3_combo_box.Location = new System.Drawing.Point(276, 107);
            this.row3_combo_box.Name = StringResourceTable.GetResourceString(19139);
            this.row3_combo_box.Size = new System.Drawing.Size(80, 21);
            this.row3_combo_box.TabIndex = 51;
            // 
            // row3_combo_check_box
            // 
            this.structuresExtender.SetAttributeName(this.row3_combo_check_box, StringResourceTable.GetResourceString(19192));
            this.row3_combo_check_box.AutoSize = true;
            this.row3_combo_check_box.Checked = true;
            this.row3_combo_check_box.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.row3_combo_check_box, true);
            this.row3_combo_check_box.Location = new System.Drawing.Point(258, 109);
            this.row3_combo_check_box.Name = StringResourceTable.GetResourceString(19144);
            this.row3_combo_check_box.Size = new System.Drawing.Size(15, 14);
            this.row3_combo_check_box.TabIndex = 50;
            this.row3_combo_check_box.UseVisualStyleBackColor = true;
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Location = new System.Drawing.Point(193, 88);
            this.label61.Name = StringResourceTable.GetResourceString(19158);
            this.label61.Size = new System.Drawing.Size(79, 13);
            this.label61.TabIndex = 49;
            this.label61.Text = StringResourceTable.GetResourceString(19106);
            // 
            // beam_start_height_out_FP1_text_box
            // 
            this.structuresExtender.SetAttributeName(this.beam_start_height_out_FP1_text_box, StringResourceTable.GetResourceString(19117));
            this.structuresExtender.SetAttributeTypeName(this.beam_start_height_out_FP1_text_box, StringResourceTable.GetResourceString(23075));
            this.structuresExtender.SetBindPropertyName(this.beam_start_height_out_FP1_text_box, StringResourceTable.GetResourceString(23080));
            this.beam_start_height_out_FP1_text_box.Location = new System.Drawing.Point(196, 107);
            this.beam_start_height_out_FP1_text_box.Name = "beam_start_height_out_FP1_text_box";
            this.beam_start_height_out_FP1_text_box.Size = new System.Drawing.Size(56, 20);
            this.beam_start_height_out_FP1_text_box.TabIndex = 48;
            // 
            // beam_start_height_out_FP1_check_box
            // 
            this.structuresExtender.SetAttributeName(this.beam_start_height_out_FP1_check_box, StringResourceTable.GetResourceString(19117));
            this.beam_start_height_out_FP1_check_box.AutoSize = true;
            this.beam_start_height_out_FP1_check_box.Checked = true;
            this.beam_start_height_out_FP1_check_box.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.beam_start_height_out_FP1_check_box, true);
            this.beam_start_height_out_FP1_check_box.Location = new System.Drawing.Point(175, 109);
            this.beam_start_height_out_FP1_check_box.Name = "beam_start_height_out_FP1_check_box";
            this.beam_start_height_out_FP1_check_box.Size = new System.Drawing.Size(15, 14);
            this.beam_start_height_out_FP1_check_box.TabIndex = 47;
            this.beam_start_height_out_FP1_check_box.UseVisualStyleBackColor = true;
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Location = new System.Drawing.Point(110, 88);
            this.label60.Name = StringResourceTable.GetResourceString(19090);
            this.label60.Size = new System.Drawing.Size(76, 13);
            this.label60.TabIndex = 45;
            this.label60.Text = StringResourceTable.GetResourceString(19098);
            // 
            // start_end_height_check_box
            // 
            this.structuresExtender.SetAttributeName(this.start_end_height_check_box, StringResourceTable.GetResourceString(21586));
            this.start_end_height_check_box.AutoSize = true;
            this.start_end_height_check_box.Checked = true;
            this.start_end_height_check_box.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.start_end_height_check_box, true);
            this.start_end_height_check_box.Location = new System.Drawing.Point(92, 109);
            this.start_end_height_check_box.Name = StringResourceTable.GetResourceString(19045);
            this.start_end_height_check_box.Size = new System.Drawing.Size(15, 14);
            this.start_end_height_check_box.TabIndex = 43;
            this.start_end_height_check_box.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(27, 88);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(94, 13);
            this.label4.TabIndex = 41;
            this.label4.Text = "UCS x ->";
            // 
            // start_end_width_check_box
            // 
            this.structuresExtender.SetAttributeName(this.start_end_width_check_box, StringResourceTable.GetResourceString(19016));
            this.start_end_width_check_box.AutoSize = true;
            this.start_end_width_check_box.Checked = true;
            this.start_end_width_check_box.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.start_end_width_check_box, true);
            this.start_end_width_check_box.Location = new System.Drawing.Point(6, 110);
            this.start_end_width_check_box.Name = StringResourceTable.GetResourceString(19027);
            this.start_end_width_check_box.Size = new System.Drawing.Size(15, 14);
            this.start_end_width_check_box.TabIndex = 39;
            this.start_end_width_check_box.UseVisualStyleBackColor = true;
            // 
            // column1_row2_text_box
            // 
            this.structuresExtender.SetAttributeName(this.column1_row2_text_box, StringResourceTable.GetResourceString(19033));
            this.structuresExtender.SetAttributeTypeName(this.column1_row2_text_box, StringResourceTable.GetResourceString(24260));
            this.structuresExtender.SetBindPropertyName(this.column1_row2_text_box, StringResourceTable.GetResourceString(23080));
            this.column1_row2_text_box.Location = new System.Drawing.Point(27, 47);
            this.column1_row2_text_box.Name = StringResourceTable.GetResourceString(18983);
            this.column1_row2_text_box.Size = new System.Drawing.Size(56, 20);
            this.column1_row2_text_box.TabIndex = 38;
            // 
            // column1_row2_check_box
            // 
            this.structuresExtender.SetAttributeName(this.column1_row2_check_box, StringResourceTable.GetResourceString(19033));
            this.column1_row2_check_box.AutoSize = true;
            this.column1_row2_check_box.Checked = true;
            this.column1_row2_check_box.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.column1_row2_check_box, true);
            this.column1_row2_check_box.Location = new System.Drawing.Point(6, 50);
            this.column1_row2_check_box.Name = StringResourceTable.GetResourceString(18992);
            this.column1_row2_check_box.Size = new System.Drawing.Size(15, 14);
            this.column1_row2_check_box.TabIndex = 37;
            this.column1_row2_check_box.UseVisualStyleBackColor = true;
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Location = new System.Drawing.Point(24, 2);
            this.label59.Name = StringResourceTable.GetResourceString(19005);
            this.label59.Size = new System.Drawing.Size(55, 13);
            this.label59.TabIndex = 36;
            this.label59.Text = StringResourceTable.GetResourceString(18955);
            // 
            // column1_row1_text_box
            // 
            this.structuresExtender.SetAttributeName(this.column1_row1_text_box, StringResourceTable.GetResourceString(18967));
            this.structuresExtender.SetAttributeTypeName(this.column1_row1_text_box, StringResourceTable.GetResourceString(24260));
            this.structuresExtender.SetBindPropertyName(this.column1_row1_text_box, StringResourceTable.GetResourceString(23080));
            this.column1_row1_text_box.Location = new System.Drawing.Point(27, 19);
            this.column1_row1_text_box.Name = StringResourceTable.GetResourceString(18972);
            this.column1_row1_text_box.Size = new System.Drawing.Size(56, 20);
            this.column1_row1_text_box.TabIndex = 35;
            // 
            // column1_row1_check_box
            // 
            this.structuresExtender.SetAttributeName(this.column1_row1_check_box, StringResourceTable.GetResourceString(18967));
            this.column1_row1_check_box.AutoSize = true;
            this.column1_row1_check_box.Checked = true;
            this.column1_row1_check_box.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.column1_row1_check_box, true);
            this.column1_row1_check_box.Location = new System.Drawing.Point(6, 22);
            this.column1_row1_check_box.Name = StringResourceTable.GetResourceString(19432);
            this.column1_row1_check_box.Size = new System.Drawing.Size(15, 14);
            this.column1_row1_check_box.TabIndex = 34;
            this.column1_row1_check_box.UseVisualStyleBackColor = true;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(612, 2);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(53, 13);
            this.label43.TabIndex = 33;
            this.label43.Text = "Right part1";
            // 
            // column8_row1_text_box
            // 
            this.structuresExtender.SetAttributeName(this.column8_row1_text_box, StringResourceTable.GetResourceString(19400));
            this.structuresExtender.SetAttributeTypeName(this.column8_row1_text_box, StringResourceTable.GetResourceString(23075));
            this.structuresExtender.SetBindPropertyName(this.column8_row1_text_box, StringResourceTable.GetResourceString(23080));
            this.column8_row1_text_box.Location = new System.Drawing.Point(615, 19);
            this.column8_row1_text_box.Name = StringResourceTable.GetResourceString(19408);
            this.column8_row1_text_box.Size = new System.Drawing.Size(56, 20);
            this.column8_row1_text_box.TabIndex = 32;
            // 
            // column8_row2_text_box
            // 
            this.structuresExtender.SetAttributeName(this.column8_row2_text_box, StringResourceTable.GetResourceString(19423));
            this.structuresExtender.SetAttributeTypeName(this.column8_row2_text_box, StringResourceTable.GetResourceString(23075));
            this.structuresExtender.SetBindPropertyName(this.column8_row2_text_box, StringResourceTable.GetResourceString(23080));
            this.column8_row2_text_box.Location = new System.Drawing.Point(615, 47);
            this.column8_row2_text_box.Name = StringResourceTable.GetResourceString(19364);
            this.column8_row2_text_box.Size = new System.Drawing.Size(56, 20);
            this.column8_row2_text_box.TabIndex = 31;
            // 
            // column8_row2_check_box
            // 
            this.structuresExtender.SetAttributeName(this.column8_row2_check_box, StringResourceTable.GetResourceString(19423));
            this.column8_row2_check_box.AutoSize = true;
            this.column8_row2_check_box.Checked = true;
            this.column8_row2_check_box.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.column8_row2_check_box, true);
            this.column8_row2_check_box.Location = new System.Drawing.Point(594, 50);
            this.column8_row2_check_box.Name = StringResourceTable.GetResourceString(19376);
            this.column8_row2_check_box.Size = new System.Drawing.Size(15, 14);
            this.column8_row2_check_box.TabIndex = 30;
            this.column8_row2_check_box.UseVisualStyleBackColor = true;
            // 
            // column8_row1_check_box
            // 
            this.structuresExtender.SetAttributeName(this.column8_row1_check_box, StringResourceTable.GetResourceString(19400));
            this.column8_row1_check_box.AutoSize = true;
            this.column8_row1_check_box.Checked = true;
            this.column8_row1_check_box.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.column8_row1_check_box, true);
            this.column8_row1_check_box.Location = new System.Drawing.Point(594, 22);
            this.column8_row1_check_box.Name = StringResourceTable.GetResourceString(19388);
            this.column8_row1_check_box.Size = new System.Drawing.Size(15, 14);
            this.column8_row1_check_box.TabIndex = 29;
            this.column8_row1_check_box.UseVisualStyleBackColor = true;
            // 
            // column7_row2_text_box
            // 
            this.structuresExtender.SetAttributeName(this.column7_row2_text_box, StringResourceTable.GetResourceString(19339));
            this.structuresExtender.SetAttributeTypeName(this.column7_row2_text_box, StringResourceTable.GetResourceString(23075));
            this.structuresExtender.SetBindPropertyName(this.column7_row2_text_box, StringResourceTable.GetResourceString(23080));
            this.column7_row2_text_box.Location = new System.Drawing.Point(532, 47);
            this.column7_row2_text_box.Name = StringResourceTable.GetResourceString(19345);
            this.column7_row2_text_box.Size = new System.Drawing.Size(56, 20);
            this.column7_row2_text_box.TabIndex = 28;
            // 
            // column7_row2_check_box
            // 
            this.structuresExtender.SetAttributeName(this.column7_row2_check_box, StringResourceTable.GetResourceString(19339));
            this.column7_row2_check_box.AutoSize = true;
            this.column7_row2_check_box.Checked = true;
            this.column7_row2_check_box.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.column7_row2_check_box, true);
            this.column7_row2_check_box.Location = new System.Drawing.Point(510, 49);
            this.column7_row2_check_box.Name = StringResourceTable.GetResourceString(19298);
            this.column7_row2_check_box.Size = new System.Drawing.Size(15, 14);
            this.column7_row2_check_box.TabIndex = 27;
            this.column7_row2_check_box.UseVisualStyleBackColor = true;
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(529, 2);
            this.label58.Name = StringResourceTable.GetResourceString(19311);
            this.label58.Size = new System.Drawing.Size(62, 13);
            this.label58.TabIndex = 26;
            this.label58.Text = StringResourceTable.GetResourceString(19317);
            // 
            // column7_row1_text_box
            // 
            this.structuresExtender.SetAttributeName(this.column7_row1_text_box, StringResourceTable.GetResourceString(19265));
            this.structuresExtender.SetAttributeTypeName(this.column7_row1_text_box, StringResourceTable.GetResourceString(23075));
            this.structuresExtender.SetBindPropertyName(this.column7_row1_text_box, StringResourceTable.GetResourceString(23080));
            this.column7_row1_text_box.Location = new System.Drawing.Point(532, 19);
            this.column7_row1_text_box.Name = StringResourceTable.GetResourceString(19278);
            this.column7_row1_text_box.Size = new System.Drawing.Size(56, 20);
            this.column7_row1_text_box.TabIndex = 25;
            // 
            // column7_row1_check_box
            // 
            this.structuresExtender.SetAttributeName(this.column7_row1_check_box, StringResourceTable.GetResourceString(19265));
            this.column7_row1_check_box.AutoSize = true;
            this.column7_row1_check_box.Checked = true;
            this.column7_row1_check_box.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.column7_row1_check_box, true);
            this.column7_row1_check_box.Location = new System.Drawing.Point(510, 21);
            this.column7_row1_check_box.Name = StringResourceTable.GetResourceString(19290);
            this.column7_row1_check_box.Size = new System.Drawing.Size(15, 14);
            this.column7_row1_check_box.TabIndex = 24;
            this.column7_row1_check_box.UseVisualStyleBackColor = true;
            // 
            // start_end_dim2_imagelist_check_box
            // 
            this.structuresExtender.SetAttributeName(this.start_end_dim2_imagelist_check_box, StringResourceTable.GetResourceString(21908));
            this.start_end_dim2_imagelist_check_box.AutoSize = true;
            this.start_end_dim2_imagelist_check_box.Checked = true;
            this.start_end_dim2_imagelist_check_box.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.start_end_dim2_imagelist_check_box, true);
            this.start_end_dim2_imagelist_check_box.Location = new System.Drawing.Point(424, 50);
            this.start_end_dim2_imagelist_check_box.Name = StringResourceTable.GetResourceString(19238);
            this.start_end_dim2_imagelist_check_box.Size = new System.Drawing.Size(15, 14);
            this.start_end_dim2_imagelist_check_box.TabIndex = 22;
            this.start_end_dim2_imagelist_check_box.UseVisualStyleBackColor = true;
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(444, 2);
            this.label57.Name = StringResourceTable.GetResourceString(19251);
            this.label57.Size = new System.Drawing.Size(56, 13);
            this.label57.TabIndex = 21;
            this.label57.Text = StringResourceTable.GetResourceString(19257);
            // 
            // start_end_dim1_imagelist_check_box
            // 
            this.structuresExtender.SetAttributeName(this.start_end_dim1_imagelist_check_box, StringResourceTable.GetResourceString(22222));
            this.start_end_dim1_imagelist_check_box.AutoSize = true;
            this.start_end_dim1_imagelist_check_box.Checked = true;
            this.start_end_dim1_imagelist_check_box.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.start_end_dim1_imagelist_check_box, true);
            this.start_end_dim1_imagelist_check_box.Location = new System.Drawing.Point(424, 22);
            this.start_end_dim1_imagelist_check_box.Name = StringResourceTable.GetResourceString(19205);
            this.start_end_dim1_imagelist_check_box.Size = new System.Drawing.Size(15, 14);
            this.start_end_dim1_imagelist_check_box.TabIndex = 19;
            this.start_end_dim1_imagelist_check_box.UseVisualStyleBackColor = true;
            // 
            // beam_end_width_imagelist_check_box
            // 
            this.structuresExtender.SetAttributeName(this.beam_end_width_imagelist_check_box, StringResourceTable.GetResourceString(22206));
            this.beam_end_width_imagelist_check_box.AutoSize = true;
            this.beam_end_width_imagelist_check_box.Checked = true;
            this.beam_end_width_imagelist_check_box.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.beam_end_width_imagelist_check_box, true);
            this.beam_end_width_imagelist_check_box.Location = new System.Drawing.Point(341, 50);
            this.beam_end_width_imagelist_check_box.Name = StringResourceTable.GetResourceString(19217);
            this.beam_end_width_imagelist_check_box.Size = new System.Drawing.Size(15, 14);
            this.beam_end_width_imagelist_check_box.TabIndex = 17;
            this.beam_end_width_imagelist_check_box.UseVisualStyleBackColor = true;
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(359, 2);
            this.label56.Name = StringResourceTable.GetResourceString(19683);
            this.label56.Size = new System.Drawing.Size(66, 13);
            this.label56.TabIndex = 16;
            this.label56.Text = StringResourceTable.GetResourceString(19694);
            // 
            // beam_end_height_imagelist_check_box
            // 
            this.structuresExtender.SetAttributeName(this.beam_end_height_imagelist_check_box, StringResourceTable.GetResourceString(22042));
            this.beam_end_height_imagelist_check_box.AutoSize = true;
            this.beam_end_height_imagelist_check_box.Checked = true;
            this.beam_end_height_imagelist_check_box.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.beam_end_height_imagelist_check_box, true);
            this.beam_end_height_imagelist_check_box.Location = new System.Drawing.Point(341, 21);
            this.beam_end_height_imagelist_check_box.Name = StringResourceTable.GetResourceString(19707);
            this.beam_end_height_imagelist_check_box.Size = new System.Drawing.Size(15, 14);
            this.beam_end_height_imagelist_check_box.TabIndex = 14;
            this.beam_end_height_imagelist_check_box.UseVisualStyleBackColor = true;
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(276, 2);
            this.label55.Name = StringResourceTable.GetResourceString(19652);
            this.label55.Size = new System.Drawing.Size(56, 13);
            this.label55.TabIndex = 13;
            this.label55.Text = StringResourceTable.GetResourceString(19661);
            // 
            // column4_row2_text_box
            // 
            this.structuresExtender.SetAttributeName(this.column4_row2_text_box, StringResourceTable.GetResourceString(19672));
            this.structuresExtender.SetAttributeTypeName(this.column4_row2_text_box, StringResourceTable.GetResourceString(19617));
            this.structuresExtender.SetBindPropertyName(this.column4_row2_text_box, StringResourceTable.GetResourceString(23080));
            this.column4_row2_text_box.Location = new System.Drawing.Point(279, 47);
            this.column4_row2_text_box.Name = StringResourceTable.GetResourceString(19624);
            this.column4_row2_text_box.Size = new System.Drawing.Size(56, 20);
            this.column4_row2_text_box.TabIndex = 12;
            // 
            // column4_row2_check_box
            // 
            this.structuresExtender.SetAttributeName(this.column4_row2_check_box, StringResourceTable.GetResourceString(19672));
            this.column4_row2_check_box.AutoSize = true;
            this.column4_row2_check_box.Checked = true;
            this.column4_row2_check_box.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.column4_row2_check_box, true);
            this.column4_row2_check_box.Location = new System.Drawing.Point(258, 50);
            this.column4_row2_check_box.Name = StringResourceTable.GetResourceString(19636);
            this.column4_row2_check_box.Size = new System.Drawing.Size(15, 14);
            this.column4_row2_check_box.TabIndex = 11;
            this.column4_row2_check_box.UseVisualStyleBackColor = true;
            // 
            // column4_row1_text_box
            // 
            this.structuresExtender.SetAttributeName(this.column4_row1_text_box, StringResourceTable.GetResourceString(19584));
            this.structuresExtender.SetAttributeTypeName(this.column4_row1_text_box, StringResourceTable.GetResourceString(19617));
            this.structuresExtender.SetBindPropertyName(this.column4_row1_text_box, StringResourceTable.GetResourceString(23080));
            this.column4_row1_text_box.Location = new System.Drawing.Point(279, 19);
            this.column4_row1_text_box.Name = StringResourceTable.GetResourceString(19592);
            this.column4_row1_text_box.Size = new System.Drawing.Size(56, 20);
            this.column4_row1_text_box.TabIndex = 10;
            // 
            // column4_row1_check_box
            // 
            this.structuresExtender.SetAttributeName(this.column4_row1_check_box, StringResourceTable.GetResourceString(19584));
            this.column4_row1_check_box.AutoSize = true;
            this.column4_row1_check_box.Checked = true;
            this.column4_row1_check_box.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.column4_row1_check_box, true);
            this.column4_row1_check_box.Location = new System.Drawing.Point(258, 22);
            this.column4_row1_check_box.Name = StringResourceTable.GetResourceString(19607);
            this.column4_row1_check_box.Size = new System.Drawing.Size(15, 14);
            this.column4_row1_check_box.TabIndex = 9;
            this.column4_row1_check_box.UseVisualStyleBackColor = true;
            // 
            // beam_start_height_imagelist_check_box
            // 
            this.structuresExtender.SetAttributeName(this.beam_start_height_imagelist_check_box, StringResourceTable.GetResourceString(22473));
            this.beam_start_height_imagelist_check_box.AutoSize = true;
            this.beam_start_height_imagelist_check_box.Checked = true;
            this.beam_start_height_imagelist_check_box.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.beam_start_height_imagelist_check_box, true);
            this.beam_start_height_imagelist_check_box.Location = new System.Drawing.Point(172, 50);
            this.beam_start_height_imagelist_check_box.Name = StringResourceTable.GetResourceString(19554);
            this.beam_start_height_imagelist_check_box.Size = new System.Drawing.Size(15, 14);
            this.beam_start_height_imagelist_check_box.TabIndex = 8;
            this.beam_start_height_imagelist_check_box.UseVisualStyleBackColor = true;
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(189, 2);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(53, 13);
            this.label49.TabIndex = 7;
            this.label49.Text = "Right part 1";
            // 
            // beam_start_width_imagelist_check_box
            // 
            this.structuresExtender.SetAttributeName(this.beam_start_width_imagelist_check_box, StringResourceTable.GetResourceString(18939));
            this.beam_start_width_imagelist_check_box.AutoSize = true;
            this.beam_start_width_imagelist_check_box.Checked = true;
            this.beam_start_width_imagelist_check_box.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.beam_start_width_imagelist_check_box, true);
            this.beam_start_width_imagelist_check_box.Location = new System.Drawing.Point(172, 22);
            this.beam_start_width_imagelist_check_box.Name = StringResourceTable.GetResourceString(19583);
            this.beam_start_width_imagelist_check_box.Size = new System.Drawing.Size(15, 14);
            this.beam_start_width_imagelist_check_box.TabIndex = 5;
            this.beam_start_width_imagelist_check_box.UseVisualStyleBackColor = true;
            // 
            // column2_row2_check_box
            // 
            this.structuresExtender.SetAttributeName(this.column2_row2_check_box, StringResourceTable.GetResourceString(19525));
            this.column2_row2_check_box.AutoSize = true;
            this.column2_row2_check_box.Checked = true;
            this.column2_row2_check_box.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.column2_row2_check_box, true);
            this.column2_row2_check_box.Location = new System.Drawing.Point(89, 50);
            this.column2_row2_check_box.Name = StringResourceTable.GetResourceString(19533);
            this.column2_row2_check_box.Size = new System.Drawing.Size(15, 14);
            this.column2_row2_check_box.TabIndex = 4;
            this.column2_row2_check_box.UseVisualStyleBackColor = true;
            // 
            // column2_row2_text_box
            // 
            this.structuresExtender.SetAttributeName(this.column2_row2_text_box, StringResourceTable.GetResourceString(19525));
            this.structuresExtender.SetAttributeTypeName(this.column2_row2_text_box, StringResourceTable.GetResourceString(23075));
            this.structuresExtender.SetBindPropertyName(this.column2_row2_text_box, StringResourceTable.GetResourceString(23080));
            this.column2_row2_text_box.Location = new System.Drawing.Point(109, 47);
            this.column2_row2_text_box.Name = StringResourceTable.GetResourceString(19544);
            this.column2_row2_text_box.Size = new System.Drawing.Size(56, 20);
            this.column2_row2_text_box.TabIndex = 3;
            // 
            // column2_row1_text_box
            // 
            this.structuresExtender.SetAttributeName(this.column2_row1_text_box, StringResourceTable.GetResourceString(19495));
            this.structuresExtender.SetAttributeTypeName(this.column2_row1_text_box, StringResourceTable.GetResourceString(23075));
            this.structuresExtender.SetBindPropertyName(this.column2_row1_text_box, StringResourceTable.GetResourceString(23080));
            this.column2_row1_text_box.Location = new System.Drawing.Point(109, 19);
            this.column2_row1_text_box.Name = StringResourceTable.GetResourceString(19502);
            this.column2_row1_text_box.Size = new System.Drawing.Size(56, 20);
            this.column2_row1_text_box.TabIndex = 2;
            // 
            // column2_row1_check_box
            // 
            this.structuresExtender.SetAttributeName(this.column2_row1_check_box, StringResourceTable.GetResourceString(19495));
            this.column2_row1_check_box.AutoSize = true;
            this.column2_row1_check_box.Checked = true;
            this.column2_row1_check_box.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.column2_row1_check_box, true);
            this.column2_row1_check_box.Location = new System.Drawing.Point(89, 22);
            this.column2_row1_check_box.Name = StringResourceTable.GetResourceString(19508);
            this.column2_row1_check_box.Size = new System.Drawing.Size(15, 14);
            this.column2_row1_check_box.TabIndex = 1;
            this.column2_row1_check_box.UseVisualStyleBackColor = true;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(106, 2);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(49, 13);
            this.label40.TabIndex = 0;
            this.label40.Text = "Over part1";
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.groupBox3);
            this.tabPage4.Controls.Add(this.groupBox2);
            this.tabPage4.Controls.Add(this.label42);
            this.tabPage4.Controls.Add(this.label62);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = StringResourceTable.GetResourceString(19472);
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(770, 520);
            this.tabPage4.TabIndex = 4;
            this.tabPage4.Text = StringResourceTable.GetResourceString(19483);
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.value1_text_box);
            this.groupBox3.Controls.Add(this.value1_check_box);
            this.groupBox3.Controls.Add(this.value10_check_box);
            this.groupBox3.Controls.Add(this.value2_text_box);
            this.groupBox3.Controls.Add(this.value10_text_box);
            this.groupBox3.Controls.Add(this.value2_check_box);
            this.groupBox3.Controls.Add(this.value9_check_box);
            this.groupBox3.Controls.Add(this.value3_text_box);
            this.groupBox3.Controls.Add(this.value9_text_box);
            this.groupBox3.Controls.Add(this.value3_check_box);
            this.groupBox3.Controls.Add(this.value8_check_box);
            this.groupBox3.Controls.Add(this.value4_text_box);
            this.groupBox3.Controls.Add(this.value8_text_box);
            this.groupBox3.Controls.Add(this.value4_check_box);
            this.groupBox3.Controls.Add(this.value7_check_box);
            this.groupBox3.Controls.Add(this.value5_text_box);
            this.groupBox3.Controls.Add(this.value7_text_box);
            this.groupBox3.Controls.Add(this.value5_check_box);
            this.groupBox3.Controls.Add(this.value6_check_box);
            this.groupBox3.Controls.Add(this.value6_text_box);
            this.groupBox3.Location = new System.Drawing.Point(406, 23);
            this.groupBox3.Name = StringResourceTable.GetResourceString(19487);
            this.groupBox3.Size = new System.Drawing.Size(155, 299);
            this.groupBox3.TabIndex = 36;
            this.groupBox3.TabStop = false;
            // 
            // value1_text_box
            // 
            this.structuresExtender.SetAttributeName(this.value1_text_box, StringResourceTable.GetResourceString(19946));
            this.structuresExtender.SetAttributeTypeName(this.value1_text_box, StringResourceTable.GetResourceString(24260));
            this.structuresExtender.SetBindPropertyName(this.value1_text_box, StringResourceTable.GetResourceString(23080));
            this.value1_text_box.Location = new System.Drawing.Point(33, 19);
            this.value1_text_box.Name = StringResourceTable.GetResourceString(19954);
            this.value1_text_box.Size = new System.Drawing.Size(100, 20);
            this.value1_text_box.TabIndex = 15;
            // 
            // value1_check_box
            // 
            this.structuresExtender.SetAttributeName(this.value1_check_box, StringResourceTable.GetResourceString(19946));
            this.value1_check_box.AutoSize = true;
            this.value1_check_box.Checked = true;
            this.value1_check_box.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.value1_check_box, true);
            this.value1_check_box.Location = new System.Drawing.Point(12, 22);
            this.value1_check_box.Name = StringResourceTable.GetResourceString(19961);
            this.value1_check_box.Size = new System.Drawing.Size(15, 14);
            this.value1_check_box.TabIndex = 16;
            this.value1_check_box.UseVisualStyleBackColor = true;
            // 
            // value10_check_box
            // 
            this.structuresExtender.SetAttributeName(this.value10_check_box, StringResourceTable.GetResourceString(19908));
            this.value10_check_box.AutoSize = true;
            this.value10_check_box.Checked = true;
            this.value10_check_box.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.value10_check_box, true);
            this.value10_check_box.Location = new System.Drawing.Point(12, 264);
            this.value10_check_box.Name = StringResourceTable.GetResourceString(19917);
            this.value10_check_box.Size = new System.Drawing.Size(15, 14);
            this.value10_check_box.TabIndex = 34;
            this.value10_check_box.UseVisualStyleBackColor = true;
            // 
            // value2_text_box
            // 
            this.structuresExtender.SetAttributeName(this.value2_text_box, StringResourceTable.GetResourceString(19929));
            this.structuresExtender.SetAttributeTypeName(this.value2_text_box, StringResourceTable.GetResourceString(24260));
            this.structuresExtender.SetBindPropertyName(this.value2_text_box, StringResourceTable.GetResourceString(23080));
            this.value2_text_box.Location = new System.Drawing.Point(33, 46);
            this.value2_text_box.Name = StringResourceTable.GetResourceString(19873);
            this.value2_text_box.Size = new System.Drawing.Size(100, 20);
            this.value2_text_box.TabIndex = 17;
            // 
            // value10_text_box
            // 
            this.structuresExtender.SetAttributeName(this.value10_text_box, StringResourceTable.GetResourceString(19908));
            this.structuresExtender.SetAttributeTypeName(this.value10_text_box, StringResourceTable.GetResourceString(24260));
            this.structuresExtender.SetBindPropertyName(this.value10_text_box, StringResourceTable.GetResourceString(23080));
            this.value10_text_box.Location = new System.Drawing.Point(33, 261);
            this.value10_text_box.Name = StringResourceTable.GetResourceString(19884);
            this.value10_text_box.Size = new System.Drawing.Size(100, 20);
            this.value10_text_box.TabIndex = 33;
            // 
            // value2_check_box
            // 
            this.structuresExtender.SetAttributeName(this.value2_check_box, StringResourceTable.GetResourceString(19929));
            this.value2_check_box.AutoSize = true;
            this.value2_check_box.Checked = true;
            this.value2_check_box.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.value2_check_box, true);
            this.value2_check_box.Location = new System.Drawing.Point(12, 49);
            this.value2_check_box.Name = StringResourceTable.GetResourceString(19896);
            this.value2_check_box.Size = new System.Drawing.Size(15, 14);
            this.value2_check_box.TabIndex = 18;
            this.value2_check_box.UseVisualStyleBackColor = true;
            // 
            // value9_check_box
            // 
            this.structuresExtender.SetAttributeName(this.value9_check_box, StringResourceTable.GetResourceString(19847));
            this.value9_check_box.AutoSize = true;
            this.value9_check_box.Checked = true;
            this.value9_check_box.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.value9_check_box, true);
            this.value9_check_box.Location = new System.Drawing.Point(12, 237);
            this.value9_check_box.Name = StringResourceTable.GetResourceString(19855);
            this.value9_check_box.Size = new System.Drawing.Size(15, 14);
            this.value9_check_box.TabIndex = 32;
            this.value9_check_box.UseVisualStyleBackColor = true;
            // 
            // value3_text_box
            // 
            this.structuresExtender.SetAttributeName(this.value3_text_box, StringResourceTable.GetResourceString(19866));
            this.structuresExtender.SetAttributeTypeName(this.value3_text_box, StringResourceTable.GetResourceString(24260));
            this.structuresExtender.SetBindPropertyName(this.value3_text_box, StringResourceTable.GetResourceString(23080));
            this.value3_text_box.Location = new System.Drawing.Point(33, 73);
            this.value3_text_box.Name = StringResourceTable.GetResourceString(19810);
            this.value3_text_box.Size = new System.Drawing.Size(100, 20);
            this.value3_text_box.TabIndex = 19;
            // 
            // value9_text_box
            // 
            this.structuresExtender.SetAttributeName(this.value9_text_box, StringResourceTable.GetResourceString(19847));
            this.structuresExtender.SetAttributeTypeName(this.value9_text_box, StringResourceTable.GetResourceString(24260));
            this.structuresExtender.SetBindPropertyName(this.value9_text_box, StringResourceTable.GetResourceString(23080));
            this.value9_text_box.Location = new System.Drawing.Point(33, 234);
            this.value9_text_box.Name = StringResourceTable.GetResourceString(19817);
            this.value9_text_box.Size = new System.Drawing.Size(100, 20);
            this.value9_text_box.TabIndex = 31;
            // 
            // value3_check_box
            // 
            this.structuresExtender.SetAttributeName(this.value3_check_box, StringResourceTable.GetResourceString(19866));
            this.value3_check_box.AutoSize = true;
            this.value3_check_box.Checked = true;
            this.value3_check_box.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.value3_check_box, true);
            this.value3_check_box.Location = new System.Drawing.Point(12, 76);
            this.value3_check_box.Name = StringResourceTable.GetResourceString(19828);
            this.value3_check_box.Size = new System.Drawing.Size(15, 14);
            this.value3_check_box.TabIndex = 20;
            this.value3_check_box.UseVisualStyleBackColor = true;
            // 
            // value8_check_box
            // 
            this.structuresExtender.SetAttributeName(this.value8_check_box, StringResourceTable.GetResourceString(19779));
            this.value8_check_box.AutoSize = true;
            this.value8_check_box.Checked = true;
            this.value8_check_box.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.value8_check_box, true);
            this.value8_check_box.Location = new System.Drawing.Point(12, 210);
            this.value8_check_box.Name = StringResourceTable.GetResourceString(19787);
            this.value8_check_box.Size = new System.Drawing.Size(15, 14);
            this.value8_check_box.TabIndex = 30;
            this.value8_check_box.UseVisualStyleBackColor = true;
            // 
            // value4_text_box
            // 
            this.structuresExtender.SetAttributeName(this.value4_text_box, StringResourceTable.GetResourceString(19798));
            this.structuresExtender.SetAttributeTypeName(this.value4_text_box, StringResourceTable.GetResourceString(24260));
            this.structuresExtender.SetBindPropertyName(this.value4_text_box, StringResourceTable.GetResourceString(23080));
            this.value4_text_box.Location = new System.Drawing.Point(33, 99);
            this.value4_text_box.Name = StringResourceTable.GetResourceString(19806);
            this.value4_text_box.Size = new System.Drawing.Size(100, 20);
            this.value4_text_box.TabIndex = 21;
            // 
            // value8_text_box
            // 
            this.structuresExtender.SetAttributeName(this.value8_text_box, StringResourceTable.GetResourceString(19779));
            this.structuresExtender.SetAttributeTypeName(this.value8_text_box, StringResourceTable.GetResourceString(24260));
            this.structuresExtender.SetBindPropertyName(this.value8_text_box, StringResourceTable.GetResourceString(23080));
            this.value8_text_box.Location = new System.Drawing.Point(33, 207);
            this.value8_text_box.Name = StringResourceTable.GetResourceString(19749);
            this.value8_text_box.Size = new System.Drawing.Size(100, 20);
            this.value8_text_box.TabIndex = 29;
            // 
            // value4_check_box
            // 
            this.structuresExtender.SetAttributeName(this.value4_check_box, StringResourceTable.GetResourceString(19798));
            this.value4_check_box.AutoSize = true;
            this.value4_check_box.Checked = true;
            this.value4_check_box.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.value4_check_box, true);
            this.value4_check_box.Location = new System.Drawing.Point(12, 102);
            this.value4_check_box.Name = StringResourceTable.GetResourceString(19760);
            this.value4_check_box.Size = new System.Drawing.Size(15, 14);
            this.value4_check_box.TabIndex = 22;
            this.value4_check_box.UseVisualStyleBackColor = true;
            // 
            // value7_check_box
            // 
            this.structuresExtender.SetAttributeName(this.value7_check_box, StringResourceTable.GetResourceString(19775));
            this.value7_check_box.AutoSize = true;
            this.value7_check_box.Checked = true;
            this.value7_check_box.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.value7_check_box, true);
            this.value7_check_box.Location = new System.Drawing.Point(12, 183);
            this.value7_check_box.Name = StringResourceTable.GetResourceString(19719);
            this.value7_check_box.Size = new System.Drawing.Size(15, 14);
            this.value7_check_box.TabIndex = 28;
            this.value7_check_box.UseVisualStyleBackColor = true;
            // 
            // value5_text_box
            // 
            this.structuresExtender.SetAttributeName(this.value5_text_box, StringResourceTable.GetResourceString(19730));
            this.structuresExtender.SetAttributeTypeName(this.value5_text_box, StringResourceTable.GetResourceString(24260));
            this.structuresExtender.SetBindPropertyName(this.value5_text_box, StringResourceTable.GetResourceString(23080));
            this.value5_text_box.Location = new System.Drawing.Point(33, 126);
            this.value5_text_box.Name = StringResourceTable.GetResourceString(19738);
            this.value5_text_box.Size = new System.Drawing.Size(100, 20);
            this.value5_text_box.TabIndex = 23;
            // 
            // value7_text_box
            // 
            this.structuresExtender.SetAttributeName(this.value7_text_box, StringResourceTable.GetResourceString(19775));
            this.structuresExtender.SetAttributeTypeName(this.value7_text_box, StringResourceTable.GetResourceString(24260));
            this.structuresExtender.SetBindPropertyName(this.value7_text_box, StringResourceTable.GetResourceString(23080));
            this.value7_text_box.Location = new System.Drawing.Point(33, 180);
            this.value7_text_box.Name = StringResourceTable.GetResourceString(20193);
            this.value7_text_box.Size = new System.Drawing.Size(100, 20);
            this.value7_text_box.TabIndex = 27;
            // 
            // value5_check_box
            // 
            this.structuresExtender.SetAttributeName(this.value5_check_box, StringResourceTable.GetResourceString(19730));
            this.value5_check_box.AutoSize = true;
            this.value5_check_box.Checked = true;
            this.value5_check_box.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.value5_check_box, true);
            this.value5_check_box.Location = new System.Drawing.Point(12, 129);
            this.value5_check_box.Name = StringResourceTable.GetResourceString(20204);
            this.value5_check_box.Size = new System.Drawing.Size(15, 14);
            this.value5_check_box.TabIndex = 24;
            this.value5_check_box.UseVisualStyleBackColor = true;
            // 
            // value6_check_box
            // 
            this.structuresExtender.SetAttributeName(this.value6_check_box, StringResourceTable.GetResourceString(20219));
            this.value6_check_box.AutoSize = true;
            this.value6_check_box.Checked = true;
            this.value6_check_box.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.value6_check_box, true);
            this.value6_check_box.Location = new System.Drawing.Point(12, 156);
            this.value6_check_box.Name = StringResourceTable.GetResourceString(20163);
            this.value6_check_box.Size = new System.Drawing.Size(15, 14);
            this.value6_check_box.TabIndex = 26;
            this.value6_check_box.UseVisualStyleBackColor = true;
            // 
            // value6_text_box
            // 
            this.structuresExtender.SetAttributeName(this.value6_text_box, StringResourceTable.GetResourceString(20219));
            this.structuresExtender.SetAttributeTypeName(this.value6_text_box, StringResourceTable.GetResourceString(24260));
            this.structuresExtender.SetBindPropertyName(this.value6_text_box, StringResourceTable.GetResourceString(23080));
            this.value6_text_box.Location = new System.Drawing.Point(33, 153);
            this.value6_text_box.Name = StringResourceTable.GetResourceString(20174);
            this.value6_text_box.Size = new System.Drawing.Size(100, 20);
            this.value6_text_box.TabIndex = 25;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label63);
            this.groupBox2.Controls.Add(this.setting1_text_box);
            this.groupBox2.Controls.Add(this.setting1_check_box);
            this.groupBox2.Controls.Add(this.label64);
            this.groupBox2.Controls.Add(this.setting2_text_box);
            this.groupBox2.Controls.Add(this.setting2_check_box);
            this.groupBox2.Controls.Add(this.setting3_text_box);
            this.groupBox2.Controls.Add(this.setting3_check_box);
            this.groupBox2.Controls.Add(this.label65);
            this.groupBox2.Controls.Add(this.label66);
            this.groupBox2.Location = new System.Drawing.Point(6, 23);
            this.groupBox2.Name = StringResourceTable.GetResourceString(20181);
            this.groupBox2.Size = new System.Drawing.Size(287, 131);
            this.groupBox2.TabIndex = 35;
            this.groupBox2.TabStop = false;
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Location = new System.Drawing.Point(6, 34);
            this.label63.Name = StringResourceTable.GetResourceString(20131);
            this.label63.Size = new System.Drawing.Size(58, 13);
            this.label63.TabIndex = 1;
            this.label63.Text = StringResourceTable.GetResourceString(20141);
            // 
            // setting1_text_box
            // 
            this.structuresExtender.SetAttributeName(this.setting1_text_box, StringResourceTable.GetResourceString(20158));
            this.structuresExtender.SetAttributeTypeName(this.setting1_text_box, StringResourceTable.GetResourceString(24260));
            this.structuresExtender.SetBindPropertyName(this.setting1_text_box, StringResourceTable.GetResourceString(23080));
            this.setting1_text_box.Location = new System.Drawing.Point(154, 31);
            this.setting1_text_box.Name = StringResourceTable.GetResourceString(20101);
            this.setting1_text_box.Size = new System.Drawing.Size(100, 20);
            this.setting1_text_box.TabIndex = 2;
            // 
            // setting1_check_box
            // 
            this.structuresExtender.SetAttributeName(this.setting1_check_box, StringResourceTable.GetResourceString(20158));
            this.setting1_check_box.AutoSize = true;
            this.setting1_check_box.Checked = true;
            this.setting1_check_box.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.setting1_check_box, true);
            this.setting1_check_box.Location = new System.Drawing.Point(133, 34);
            this.setting1_check_box.Name = StringResourceTable.GetResourceString(20119);
            this.setting1_check_box.Size = new System.Drawing.Size(15, 14);
            this.setting1_check_box.TabIndex = 3;
            this.setting1_check_box.UseVisualStyleBackColor = true;
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Location = new System.Drawing.Point(6, 61);
            this.label64.Name = StringResourceTable.GetResourceString(20065);
            this.label64.Size = new System.Drawing.Size(90, 13);
            this.label64.TabIndex = 4;
            this.label64.Text = StringResourceTable.GetResourceString(20083);
            // 
            // setting2_text_box
            // 
            this.structuresExtender.SetAttributeName(this.setting2_text_box, StringResourceTable.GetResourceString(20038));
            this.structuresExtender.SetAttributeTypeName(this.setting2_text_box, StringResourceTable.GetResourceString(24260));
            this.structuresExtender.SetBindPropertyName(this.setting2_text_box, StringResourceTable.GetResourceString(23080));
            this.setting2_text_box.Location = new System.Drawing.Point(154, 58);
            this.setting2_text_box.Name = StringResourceTable.GetResourceString(20045);
            this.setting2_text_box.Size = new System.Drawing.Size(100, 20);
            this.setting2_text_box.TabIndex = 5;
            // 
            // setting2_check_box
            // 
            this.structuresExtender.SetAttributeName(this.setting2_check_box, StringResourceTable.GetResourceString(20038));
            this.setting2_check_box.AutoSize = true;
            this.setting2_check_box.Checked = true;
            this.setting2_check_box.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.setting2_check_box, true);
            this.setting2_check_box.Location = new System.Drawing.Point(133, 61);
            this.setting2_check_box.Name = StringResourceTable.GetResourceString(20063);
            this.setting2_check_box.Size = new System.Drawing.Size(15, 14);
            this.setting2_check_box.TabIndex = 6;
            this.setting2_check_box.UseVisualStyleBackColor = true;
            // 
            // setting3_text_box
            // 
            this.structuresExtender.SetAttributeName(this.setting3_text_box, StringResourceTable.GetResourceString(20009));
            this.structuresExtender.SetAttributeTypeName(this.setting3_text_box, StringResourceTable.GetResourceString(24260));
            this.structuresExtender.SetBindPropertyName(this.setting3_text_box, StringResourceTable.GetResourceString(23080));
            this.setting3_text_box.Location = new System.Drawing.Point(154, 85);
            this.setting3_text_box.Name = StringResourceTable.GetResourceString(20023);
            this.setting3_text_box.Size = new System.Drawing.Size(100, 20);
            this.setting3_text_box.TabIndex = 7;
            // 
            // setting3_check_box
            // 
            this.structuresExtender.SetAttributeName(this.setting3_check_box, StringResourceTable.GetResourceString(20009));
            this.setting3_check_box.AutoSize = true;
            this.setting3_check_box.Checked = true;
            this.setting3_check_box.CheckState = System.Windows.Forms.CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.setting3_check_box, true);
            this.setting3_check_box.Location = new System.Drawing.Point(133, 88);
            this.setting3_check_box.Name = StringResourceTable.GetResourceString(19968);
            this.setting3_check_box.Size = new System.Drawing.Size(15, 14);
            this.setting3_check_box.TabIndex = 8;
            this.setting3_check_box.UseVisualStyleBackColor = true;
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.Location = new System.Drawing.Point(6, 88);
            this.label65.Name = StringResourceTable.GetResourceString(19982);
            this.label65.Size = new System.Drawing.Size(115, 13);
            this.label65.TabIndex = 9;
            this.label65.Text = StringResourceTable.GetResourceString(19995);
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.Location = new System.Drawing.Point(154, 12);
            this.label66.Name = StringResourceTable.GetResourceString(20466);
            this.label66.Size = new System.Drawing.Size(71, 13);
            this.label66.TabIndex = 10;
            this.label66.Text = StringResourceTable.GetResourceString(20469);
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(403, 7);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(82, 13);
            this.label42.TabIndex = 14;
            this.label42.Text = "Under part1";
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Location = new System.Drawing.Point(3, 7);
            this.label62.Name = StringResourceTable.GetResourceString(20442);
            this.label62.Size = new System.Drawing.Size(103, 13);
            this.label62.TabIndex = 0;
            this.label62.Text = StringResourceTable.GetResourceString(20384);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.label50);
            this.tabPage3.Controls.Add(this.label46);
            this.tabPage3.Controls.Add(this.pictureBox1);
            this.tabPage3.Controls.Add(this.label47);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(770, 520);
            this.tabPage3.TabIndex = 3;
            this.tabPage3.Text = "Help";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(196, 14);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(0, 13);
            this.label50.TabIndex = 5;
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(35, 14);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(52, 13);
            this.label46.TabIndex = 3;
            this.label46.Text = "Example";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(15, 30);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(155, 155);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(93, 14);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(61, 13);
            this.label47.TabIndex = 4;
            this.label47.Text = "Description";
            // 
            // saveLoad1
            // 
            this.saveLoad1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.saveLoad1.Dock = System.Windows.Forms.DockStyle.Top;
            this.saveLoad1.HelpFileType = Tekla.Structures.Dialog.UIControls.SaveLoad.HelpFileTypeEnum.General;
            this.saveLoad1.HelpKeyword = "";
            this.saveLoad1.HelpUrl = "";
            this.saveLoad1.Location = new System.Drawing.Point(3, 3);
            this.saveLoad1.Name = "saveLoad1";
            this.saveLoad1.SaveAsText = "";
            this.saveLoad1.Size = new System.Drawing.Size(778, 43);
            this.saveLoad1.TabIndex = 0;
            this.saveLoad1.UserDefinedHelpFilePath = null;
            // 
            // tableLayout_place_holders_only
            // 
            this.tableLayout_place_holders_only.ColumnCount = 4;
            this.tableLayout_place_holders_only.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayout_place_holders_only.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayout_place_holders_only.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayout_place_holders_only.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayout_place_holders_only.Location = new System.Drawing.Point(0, 0);
            this.tableLayout_place_holders_only.Name = "tableLayout_place_holders_only";
            this.tableLayout_place_holders_only.RowCount = 8;
            this.tableLayout_place_holders_only.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayout_place_holders_only.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayout_place_holders_only.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayout_place_holders_only.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayout_place_holders_only.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayout_place_holders_only.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayout_place_holders_only.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayout_place_holders_only.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayout_place_holders_only.Size = new System.Drawing.Size(200, 100);
            this.tableLayout_place_holders_only.TabIndex = 0;
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabPage5);
            this.tabControl2.Controls.Add(this.tabPage6);
            this.tabControl2.Location = new System.Drawing.Point(3, -6);
            this.tabControl2.Name = StringResourceTable.GetResourceString(20287);
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(90, 1);
            this.tabControl2.TabIndex = 2;
            // 
            // tabPage5
            // 
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = StringResourceTable.GetResourceString(20235);
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(82, 0);
            this.tabPage5.TabIndex = 0;
            this.tabPage5.Text = StringResourceTable.GetResourceString(20235);
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // tabPage6
            // 
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Name = StringResourceTable.GetResourceString(20240);
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Size = new System.Drawing.Size(82, 0);
            this.tabPage6.TabIndex = 1;
            this.tabPage6.Text = StringResourceTable.GetResourceString(20240);
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // filter1
            // 
            this.structuresExtender.SetAttributeName(this.filter1, StringResourceTable.GetResourceString(20249));
            this.structuresExtender.SetAttributeTypeName(this.filter1, StringResourceTable.GetResourceString(24260));
            this.structuresExtender.SetBindPropertyName(this.filter1, StringResourceTable.GetResourceString(16612));
            this.filter1.FilterLabelPositionX = 3;
            this.filter1.FiltersComboPosX = 137;
            this.filter1.FiltersComboPosY = 38;
            this.filter1.FiltersComboWidth = 234;
            this.filter1.Location = new System.Drawing.Point(3, 19);
            this.filter1.Name = "filter1";
            this.filter1.OperationComboWidth = 234;
            this.filter1.Size = new System.Drawing.Size(371, 62);
            this.filter1.TabIndex = 76;
            // 
            // createPluginOnSelectedAdv1
            // 
            this.createPluginOnSelectedAdv1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.createPluginOnSelectedAdv1.Location = new System.Drawing.Point(4, 315);
            this.createPluginOnSelectedAdv1.MaximumSize = new System.Drawing.Size(0, 30);
            this.createPluginOnSelectedAdv1.MinimumSize = new System.Drawing.Size(400, 30);
            this.createPluginOnSelectedAdv1.Name = "createPluginOnSelectedAdv1";
            this.createPluginOnSelectedAdv1.OffsetDirection = pelnovel.CreatePluginOnSelectedAdv.Corner.BottomLeft;
            this.createPluginOnSelectedAdv1.PluginName = "Convert_profile_to_plates_Net_m094_temp_plugin";
            this.createPluginOnSelectedAdv1.ShowFilter = false;
            this.createPluginOnSelectedAdv1.ShowProgress = false;
            this.createPluginOnSelectedAdv1.Size = new System.Drawing.Size(400, 30);
            this.createPluginOnSelectedAdv1.TabIndex = 80;
            this.createPluginOnSelectedAdv1.UsedOn = pelnovel.CreatePluginOnSelectedAdv.ModelObjectTypes.Beams;
            // 
            // MainForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(784, 636);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(800, 643);
            this.Name = "MainForm";
            this.Text = "Convert profile to plates";
            this.Load += new System.EventHandler(this.OnLayoutChanged);
            this.Shown += new System.EventHandler(this.OnMaterialChanged);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.fix_UI.ResumeLayout(false);
            this.fix_UI.PerformLayout();
            this.gravity_centre_UI.ResumeLayout(false);
            this.gravity_centre_UI.PerformLayout();
            this.new_profile_UI.ResumeLayout(false);
            this.new_profile_UI.PerformLayout();
            this.profile_tab2_UI.ResumeLayout(false);
            this.profile_tab2_UI.PerformLayout();
            this.profile_tab1_UI.ResumeLayout(false);
            this.profile_tab1_UI.PerformLayout();
            this.output_UI.ResumeLayout(false);
            this.output_UI.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tabControl2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        // The controls InitializeComponent builds (components, imageList1 and imageList2 are declared in MainForm.cs).
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Tekla.Structures.Dialog.UIControls.OkApplyModifyGetOnOffCancel ApplyButton1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox fix_UI;
        private System.Windows.Forms.TextBox fix_cs_text_box;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button fix_cs_button;
        private System.Windows.Forms.CheckBox fix_top_2_check_box;
        private System.Windows.Forms.CheckBox fix_top_1_check_box;
        private System.Windows.Forms.TextBox fix_top_2_text_box;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox fix_top_1_text_box;
        private System.Windows.Forms.CheckBox fix_left_2_text_box;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.GroupBox gravity_centre_UI;
        private System.Windows.Forms.TextBox plates_LCS_z_negative_text_box;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.CheckBox plates_LCS_x_positive_check_box;
        private System.Windows.Forms.CheckBox plates_LCS_z_negative_check_box;
        private System.Windows.Forms.TextBox plates_LCS_x_positive_text_box;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox plates_LCS_z_positive_text_box;
        private System.Windows.Forms.CheckBox plates_LCS_z_positive_check_box;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.GroupBox new_profile_UI;
        private System.Windows.Forms.CheckBox offset_z_check_box;
        private System.Windows.Forms.ComboBox offset_z_combo_box;
        private System.Windows.Forms.TextBox offset_text_box;
        private System.Windows.Forms.CheckBox offset_ucs_z_check_box;
        private System.Windows.Forms.TextBox offset_ucs_z_text_box;
        private System.Windows.Forms.CheckBox offset_x_distance_check_box;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.CheckBox offset_lcs_x_check_box;
        private System.Windows.Forms.ComboBox offset_x_combo_box;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.CheckBox offset_type_check_box;
        private System.Windows.Forms.ComboBox offset_type_combo_box;
        private System.Windows.Forms.GroupBox profile_tab2_UI;
        private System.Windows.Forms.ComboBox beam_tilt_y_combo_box;
        private System.Windows.Forms.CheckBox allow_tilt_check_box;
        private System.Windows.Forms.ComboBox beam_tilt_z_combo_box;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox beam_start_height_text_box;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox beam_start_width_text_box;
        private System.Windows.Forms.CheckBox beam_end_width_check_box;
        private System.Windows.Forms.CheckBox beam_end_dim2_text_box;
        private System.Windows.Forms.TextBox beam_end_width_text_box;
        private System.Windows.Forms.TextBox beam_start_dim1_text_box;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.CheckBox beam_end_dim1_text_box;
        private System.Windows.Forms.CheckBox beam_end_dim_check_box;
        private System.Windows.Forms.TextBox beam_start_dim2_text_box;
        private System.Windows.Forms.TextBox beam_end_dim_text_box;
        private System.Windows.Forms.CheckBox beam_start_dim2_check_box;
        private System.Windows.Forms.CheckBox beam_end_cut_check_box;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.TextBox beam_end_cut_text_box;
        private Tekla.Structures.Dialog.UIControls.MaterialCatalog materialCatalog1;
        private System.Windows.Forms.CheckBox beam_end_height_check_box;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox beam_end_height_text_box;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.GroupBox profile_tab1_UI;
        private System.Windows.Forms.ComboBox z_mirror_combo_box;
        private System.Windows.Forms.CheckBox height_same_as_at_start_check_box;
        private System.Windows.Forms.CheckBox width_same_as_at_start_check_box;
        private System.Windows.Forms.CheckBox create_at_old_position_ability;
        private System.Windows.Forms.CheckBox cut_Beam_ability;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.CheckBox caps_and_plugs_ability;
        private System.Windows.Forms.ComboBox length_input_style_combo_box;
        private System.Windows.Forms.ComboBox width_input_style_combo_box;
        private System.Windows.Forms.Label beam_class;
        private System.Windows.Forms.Label beam_class_number;
        private System.Windows.Forms.ComboBox beam_start_cap_height_combo_box;
        private System.Windows.Forms.ComboBox beam_end_cap_height_combo_box;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.GroupBox output_UI;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox create_parts_ability;
        private System.Windows.Forms.TextBox copy_part_mark_text_box;
        private System.Windows.Forms.CheckBox copy_part_mark_ability;
        private System.Windows.Forms.TextBox create_parts_text_box;
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox part_up_down_imageListCombo_box;
        private System.Windows.Forms.ImageList part_up_imagelist1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox existing_part_ability;
        private System.Windows.Forms.CheckBox how_check_box;
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox edit_existing_plates_combo_box;
        private System.Windows.Forms.ImageList existing_options_imagelist1;
        private System.Windows.Forms.ComboBox how_combo_box;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.CheckBox height_input_check_box;
        private System.Windows.Forms.CheckBox part_new_ability;
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox parts_option_imagelist1;
        private System.Windows.Forms.ImageList parts_option_imagelist;
        private System.Windows.Forms.TextBox height_input;
        private System.Windows.Forms.TabPage tabPage1;
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox start_end_height_image_list_combo_box;
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox start_end_width_image_list_combo_box;
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox start_end_dim2_imagelist_combo_box;
        private System.Windows.Forms.ImageList imageList6;
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox start_end_dim1_imagelist_combo_box;
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox beam_end_width_imagelist_text_box;
        private System.Windows.Forms.ImageList imageList5;
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox beam_end_height_imagelist_text_box;
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox beam_start_height_imagelist_text_box;
        private System.Windows.Forms.ImageList imageList4;
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox beam_start_width_imagelist_text_box;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox beam_start_height_out_FP12_text_box;
        private System.Windows.Forms.CheckBox beam_height_at_start_chek_box;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox beam_start_height_out_FP11_text_box;
        private System.Windows.Forms.CheckBox beam_start_height_out_FP11_check_box;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox beam_start_height_out_FP3_text_box;
        private System.Windows.Forms.CheckBox beam_start_height_out_FP3_check_box;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox row3_combo_box;
        private System.Windows.Forms.CheckBox row3_combo_check_box;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.TextBox beam_start_height_out_FP1_text_box;
        private System.Windows.Forms.CheckBox beam_start_height_out_FP1_check_box;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.CheckBox start_end_height_check_box;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox start_end_width_check_box;
        private System.Windows.Forms.TextBox column1_row2_text_box;
        private System.Windows.Forms.CheckBox column1_row2_check_box;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.TextBox column1_row1_text_box;
        private System.Windows.Forms.CheckBox column1_row1_check_box;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.TextBox column8_row1_text_box;
        private System.Windows.Forms.TextBox column8_row2_text_box;
        private System.Windows.Forms.CheckBox column8_row2_check_box;
        private System.Windows.Forms.CheckBox column8_row1_check_box;
        private System.Windows.Forms.TextBox column7_row2_text_box;
        private System.Windows.Forms.CheckBox column7_row2_check_box;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.TextBox column7_row1_text_box;
        private System.Windows.Forms.CheckBox column7_row1_check_box;
        private System.Windows.Forms.CheckBox start_end_dim2_imagelist_check_box;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.CheckBox start_end_dim1_imagelist_check_box;
        private System.Windows.Forms.CheckBox beam_end_width_imagelist_check_box;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.CheckBox beam_end_height_imagelist_check_box;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.TextBox column4_row2_text_box;
        private System.Windows.Forms.CheckBox column4_row2_check_box;
        private System.Windows.Forms.TextBox column4_row1_text_box;
        private System.Windows.Forms.CheckBox column4_row1_check_box;
        private System.Windows.Forms.CheckBox beam_start_height_imagelist_check_box;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.CheckBox beam_start_width_imagelist_check_box;
        private System.Windows.Forms.CheckBox column2_row2_check_box;
        private System.Windows.Forms.TextBox column2_row2_text_box;
        private System.Windows.Forms.TextBox column2_row1_text_box;
        private System.Windows.Forms.CheckBox column2_row1_check_box;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox value1_text_box;
        private System.Windows.Forms.CheckBox value1_check_box;
        private System.Windows.Forms.CheckBox value10_check_box;
        private System.Windows.Forms.TextBox value2_text_box;
        private System.Windows.Forms.TextBox value10_text_box;
        private System.Windows.Forms.CheckBox value2_check_box;
        private System.Windows.Forms.CheckBox value9_check_box;
        private System.Windows.Forms.TextBox value3_text_box;
        private System.Windows.Forms.TextBox value9_text_box;
        private System.Windows.Forms.CheckBox value3_check_box;
        private System.Windows.Forms.CheckBox value8_check_box;
        private System.Windows.Forms.TextBox value4_text_box;
        private System.Windows.Forms.TextBox value8_text_box;
        private System.Windows.Forms.CheckBox value4_check_box;
        private System.Windows.Forms.CheckBox value7_check_box;
        private System.Windows.Forms.TextBox value5_text_box;
        private System.Windows.Forms.TextBox value7_text_box;
        private System.Windows.Forms.CheckBox value5_check_box;
        private System.Windows.Forms.CheckBox value6_check_box;
        private System.Windows.Forms.TextBox value6_text_box;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.TextBox setting1_text_box;
        private System.Windows.Forms.CheckBox setting1_check_box;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.TextBox setting2_text_box;
        private System.Windows.Forms.CheckBox setting2_check_box;
        private System.Windows.Forms.TextBox setting3_text_box;
        private System.Windows.Forms.CheckBox setting3_check_box;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label47;
        private Tekla.Structures.Dialog.UIControls.SaveLoad saveLoad1;
        private System.Windows.Forms.TableLayoutPanel tableLayout_place_holders_only;
        private System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private pelnovel.Filter filter1;
        private pelnovel.CreatePluginOnSelectedAdv createPluginOnSelectedAdv1;
    }
}
