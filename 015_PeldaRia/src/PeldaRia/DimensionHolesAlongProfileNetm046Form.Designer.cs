using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Tekla.Structures.Model;
using pelnovel;
using Tekla.Structures.Dialog;

namespace PeldaRia
{
    partial class DimensionHolesAlongProfileNetm046Form
    {
        private pelnovel.PrivoRix dl;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;

        private Tekla.Structures.Dialog.UIControls.SaveLoad saveLoad;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelActions;
        private Tekla.Structures.Dialog.UIControls.OkApplyModifyGetOnOffCancel okApplyModifyGetOnOffCancel;
        private System.Windows.Forms.HelpProvider helpProvider;
        private TabControl tabControl1;
        private TabPage tabPage4;
        private TabPage tabPage6;
        private Label label53;
        private Label label35;
        private Label label_caption_version;
        private PictureBox pictureBox1;
        private CheckBox checkBoxRef_offset_start;
        private ComboBox comboBoxRef_offset_start;
        private CheckBox checkBoxRef_offset_mid;
        private ComboBox comboBoxRef_offset_mid;
        private CheckBox checkBoxValue_offset_start;
        private TextBox textBoxValue_offset_start;
        private CheckBox checkBoxRef_number_of_holes_on_mid;
        private ComboBox comboBoxRef_number_of_holes_on_mid;
        private ComboBox comboBoxRef_number_of_holes_on_start;
        private CheckBox checkBoxRef_number_of_holes_on_end;
        private ComboBox comboBoxRef_number_of_holes_on_end;
        private CheckBox checkBoxRef_number_of_holes_on_start;
        private ComboBox comboBoxRef_web_thk_closed;
        private CheckBox checkBoxRef_web_thk_closed;
        private ComboBox comboBoxRef_web_thk_open;
        private CheckBox checkBoxRef_web_thk_open;
        private Label labelRef_offset_start;
        private Label labelRef_offset_mid;
        private Label labelRef_number_of_holes_on_mid;
        private Label labelRef_number_of_holes_on_start;
        private Label labelRef_number_of_holes_on_end;
        private Label labelValue_offset_start;
        private Label labelRef_web_thk_closed;
        private Label labelRef_web_thk_open;
        private TabPage tabPage5;
        private CheckBox checkBoxValue_multiplier;
        private ComboBox comboBoxValue_multiplier;
        private TextBox textBoxValue_web_thk_open;
        private Label labelValue_web_thk_open;
        private CheckBox checkBoxValue_web_thk_open;
        private ComboBox comboBoxRef_Flange_thk_open;
        private CheckBox checkBoxRef_flange_thk_open;
        private Label label_Flange_thk_open;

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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DimensionHolesAlongProfileNetm046Form));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.okApplyModifyGetOnOffCancel = new Tekla.Structures.Dialog.UIControls.OkApplyModifyGetOnOffCancel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.labelValue_offset_start = new System.Windows.Forms.Label();
            this.labelRef_web_thk_open = new System.Windows.Forms.Label();
            this.labelRef_web_thk_closed = new System.Windows.Forms.Label();
            this.labelRef_number_of_holes_on_end = new System.Windows.Forms.Label();
            this.labelRef_number_of_holes_on_start = new System.Windows.Forms.Label();
            this.labelRef_number_of_holes_on_mid = new System.Windows.Forms.Label();
            this.labelRef_offset_mid = new System.Windows.Forms.Label();
            this.labelRef_offset_start = new System.Windows.Forms.Label();
            this.comboBoxRef_offset_mid = new System.Windows.Forms.ComboBox();
            this.checkBoxRef_offset_mid = new System.Windows.Forms.CheckBox();
            this.comboBoxRef_offset_start = new System.Windows.Forms.ComboBox();
            this.checkBoxRef_offset_start = new System.Windows.Forms.CheckBox();
            this.comboBoxRef_number_of_holes_on_start = new System.Windows.Forms.ComboBox();
            this.checkBoxRef_number_of_holes_on_start = new System.Windows.Forms.CheckBox();
            this.comboBoxRef_number_of_holes_on_mid = new System.Windows.Forms.ComboBox();
            this.checkBoxRef_number_of_holes_on_mid = new System.Windows.Forms.CheckBox();
            this.checkBoxRef_web_thk_closed = new System.Windows.Forms.CheckBox();
            this.comboBoxRef_web_thk_closed = new System.Windows.Forms.ComboBox();
            this.checkBoxValue_offset_start = new System.Windows.Forms.CheckBox();
            this.textBoxValue_offset_start = new System.Windows.Forms.TextBox();
            this.checkBoxRef_number_of_holes_on_end = new System.Windows.Forms.CheckBox();
            this.comboBoxRef_number_of_holes_on_end = new System.Windows.Forms.ComboBox();
            this.checkBoxRef_web_thk_open = new System.Windows.Forms.CheckBox();
            this.comboBoxRef_web_thk_open = new System.Windows.Forms.ComboBox();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.checkBoxValue_multiplier = new System.Windows.Forms.CheckBox();
            this.comboBoxValue_multiplier = new System.Windows.Forms.ComboBox();
            this.textBoxValue_web_thk_open = new System.Windows.Forms.TextBox();
            this.labelValue_web_thk_open = new System.Windows.Forms.Label();
            this.checkBoxValue_web_thk_open = new System.Windows.Forms.CheckBox();
            this.comboBoxRef_Flange_thk_open = new System.Windows.Forms.ComboBox();
            this.checkBoxRef_flange_thk_open = new System.Windows.Forms.CheckBox();
            this.label_Flange_thk_open = new System.Windows.Forms.Label();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.label53 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.label_caption_version = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.saveLoad = new Tekla.Structures.Dialog.UIControls.SaveLoad();
            this.tableLayoutPanelActions = new System.Windows.Forms.TableLayoutPanel();
            this.helpProvider = new System.Windows.Forms.HelpProvider();
            this.tableLayoutPanel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            structuresExtender.SetAttributeName(this.tableLayoutPanel1, null);
            structuresExtender.SetAttributeTypeName(this.tableLayoutPanel1, null);
            structuresExtender.SetBindPropertyName(this.tableLayoutPanel1, null);
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.okApplyModifyGetOnOffCancel, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.tabControl1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.saveLoad, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(702, 371);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // okApplyModifyGetOnOffCancel
            // 
            structuresExtender.SetAttributeName(this.okApplyModifyGetOnOffCancel, null);
            structuresExtender.SetAttributeTypeName(this.okApplyModifyGetOnOffCancel, null);
            structuresExtender.SetBindPropertyName(this.okApplyModifyGetOnOffCancel, null);
            this.okApplyModifyGetOnOffCancel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.okApplyModifyGetOnOffCancel.Location = new System.Drawing.Point(4, 338);
            this.okApplyModifyGetOnOffCancel.Margin = new System.Windows.Forms.Padding(4);
            this.okApplyModifyGetOnOffCancel.Name = "okApplyModifyGetOnOffCancel";
            this.okApplyModifyGetOnOffCancel.Size = new System.Drawing.Size(694, 29);
            this.okApplyModifyGetOnOffCancel.TabIndex = 19;
            this.okApplyModifyGetOnOffCancel.OkClicked += ActionButton_Apply;
            this.okApplyModifyGetOnOffCancel.ApplyClicked += ActionButton_OK;
            this.okApplyModifyGetOnOffCancel.ModifyClicked += ActionButton_Modify;
            this.okApplyModifyGetOnOffCancel.GetClicked += ActionButton_Get;
            this.okApplyModifyGetOnOffCancel.OnOffClicked += ActionButton_Select;
            this.okApplyModifyGetOnOffCancel.CancelClicked += ActionButton_Cancel;
            // 
            // tabControl1
            // 
            structuresExtender.SetAttributeName(this.tabControl1, null);
            structuresExtender.SetAttributeTypeName(this.tabControl1, null);
            structuresExtender.SetBindPropertyName(this.tabControl1, null);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(3, 54);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(696, 277);
            this.tabControl1.TabIndex = 18;
            // 
            // tabPage4
            // 
            structuresExtender.SetAttributeName(this.tabPage4, null);
            structuresExtender.SetAttributeTypeName(this.tabPage4, null);
            structuresExtender.SetBindPropertyName(this.tabPage4, null);
            this.tabPage4.Controls.Add(this.labelValue_offset_start);
            this.tabPage4.Controls.Add(this.labelRef_web_thk_open);
            this.tabPage4.Controls.Add(this.labelRef_web_thk_closed);
            this.tabPage4.Controls.Add(this.labelRef_number_of_holes_on_end);
            this.tabPage4.Controls.Add(this.labelRef_number_of_holes_on_start);
            this.tabPage4.Controls.Add(this.labelRef_number_of_holes_on_mid);
            this.tabPage4.Controls.Add(this.labelRef_offset_mid);
            this.tabPage4.Controls.Add(this.labelRef_offset_start);
            this.tabPage4.Controls.Add(this.comboBoxRef_offset_mid);
            this.tabPage4.Controls.Add(this.checkBoxRef_offset_mid);
            this.tabPage4.Controls.Add(this.comboBoxRef_offset_start);
            this.tabPage4.Controls.Add(this.checkBoxRef_offset_start);
            this.tabPage4.Controls.Add(this.comboBoxRef_number_of_holes_on_start);
            this.tabPage4.Controls.Add(this.checkBoxRef_number_of_holes_on_start);
            this.tabPage4.Controls.Add(this.comboBoxRef_number_of_holes_on_mid);
            this.tabPage4.Controls.Add(this.checkBoxRef_number_of_holes_on_mid);
            this.tabPage4.Controls.Add(this.checkBoxRef_web_thk_closed);
            this.tabPage4.Controls.Add(this.comboBoxRef_web_thk_closed);
            this.tabPage4.Controls.Add(this.checkBoxValue_offset_start);
            this.tabPage4.Controls.Add(this.textBoxValue_offset_start);
            this.tabPage4.Controls.Add(this.checkBoxRef_number_of_holes_on_end);
            this.tabPage4.Controls.Add(this.comboBoxRef_number_of_holes_on_end);
            this.tabPage4.Controls.Add(this.checkBoxRef_web_thk_open);
            this.tabPage4.Controls.Add(this.comboBoxRef_web_thk_open);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(688, 251);
            this.tabPage4.TabIndex = 2;
            this.tabPage4.Text = "tabPage4";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // labelValue_offset_start
            // 
            structuresExtender.SetAttributeName(this.labelValue_offset_start, null);
            structuresExtender.SetAttributeTypeName(this.labelValue_offset_start, null);
            this.labelValue_offset_start.AutoSize = true;
            structuresExtender.SetBindPropertyName(this.labelValue_offset_start, null);
            this.labelValue_offset_start.Location = new System.Drawing.Point(403, 28);
            this.labelValue_offset_start.Name = "labelValue_offset_start";
            this.labelValue_offset_start.Size = new System.Drawing.Size(60, 13);
            this.labelValue_offset_start.TabIndex = 24;
            this.labelValue_offset_start.Text = "Distance...";
            // 
            // labelRef_web_thk_open
            // 
            structuresExtender.SetAttributeName(this.labelRef_web_thk_open, null);
            structuresExtender.SetAttributeTypeName(this.labelRef_web_thk_open, null);
            this.labelRef_web_thk_open.AutoSize = true;
            structuresExtender.SetBindPropertyName(this.labelRef_web_thk_open, null);
            this.labelRef_web_thk_open.Location = new System.Drawing.Point(23, 211);
            this.labelRef_web_thk_open.Name = "labelRef_web_thk_open";
            this.labelRef_web_thk_open.Size = new System.Drawing.Size(88, 13);
            this.labelRef_web_thk_open.TabIndex = 23;
            this.labelRef_web_thk_open.Text = "Ref_web_thk_open";
            // 
            // labelRef_web_thk_closed
            // 
            structuresExtender.SetAttributeName(this.labelRef_web_thk_closed, null);
            structuresExtender.SetAttributeTypeName(this.labelRef_web_thk_closed, null);
            this.labelRef_web_thk_closed.AutoSize = true;
            structuresExtender.SetBindPropertyName(this.labelRef_web_thk_closed, null);
            this.labelRef_web_thk_closed.Location = new System.Drawing.Point(23, 183);
            this.labelRef_web_thk_closed.Name = "labelRef_web_thk_closed";
            this.labelRef_web_thk_closed.Size = new System.Drawing.Size(147, 13);
            this.labelRef_web_thk_closed.TabIndex = 22;
            this.labelRef_web_thk_closed.Text = "Ref_web_thk_closed";
            // 
            // labelRef_number_of_holes_on_end
            // 
            structuresExtender.SetAttributeName(this.labelRef_number_of_holes_on_end, null);
            structuresExtender.SetAttributeTypeName(this.labelRef_number_of_holes_on_end, null);
            this.labelRef_number_of_holes_on_end.AutoSize = true;
            structuresExtender.SetBindPropertyName(this.labelRef_number_of_holes_on_end, null);
            this.labelRef_number_of_holes_on_end.Location = new System.Drawing.Point(23, 153);
            this.labelRef_number_of_holes_on_end.Name = "labelRef_number_of_holes_on_end";
            this.labelRef_number_of_holes_on_end.Size = new System.Drawing.Size(160, 13);
            this.labelRef_number_of_holes_on_end.TabIndex = 21;
            this.labelRef_number_of_holes_on_end.Text = "Ref_number_of_holes_on_end";
            // 
            // labelRef_number_of_holes_on_start
            // 
            structuresExtender.SetAttributeName(this.labelRef_number_of_holes_on_start, null);
            structuresExtender.SetAttributeTypeName(this.labelRef_number_of_holes_on_start, null);
            this.labelRef_number_of_holes_on_start.AutoSize = true;
            structuresExtender.SetBindPropertyName(this.labelRef_number_of_holes_on_start, null);
            this.labelRef_number_of_holes_on_start.Location = new System.Drawing.Point(23, 123);
            this.labelRef_number_of_holes_on_start.Name = "labelRef_number_of_holes_on_start";
            this.labelRef_number_of_holes_on_start.Size = new System.Drawing.Size(159, 13);
            this.labelRef_number_of_holes_on_start.TabIndex = 20;
            this.labelRef_number_of_holes_on_start.Text = "Ref_number_of_holes_on_start";
            // 
            // labelRef_number_of_holes_on_mid
            // 
            structuresExtender.SetAttributeName(this.labelRef_number_of_holes_on_mid, null);
            structuresExtender.SetAttributeTypeName(this.labelRef_number_of_holes_on_mid, null);
            this.labelRef_number_of_holes_on_mid.AutoSize = true;
            structuresExtender.SetBindPropertyName(this.labelRef_number_of_holes_on_mid, null);
            this.labelRef_number_of_holes_on_mid.Location = new System.Drawing.Point(23, 92);
            this.labelRef_number_of_holes_on_mid.Name = "labelRef_number_of_holes_on_mid";
            this.labelRef_number_of_holes_on_mid.Size = new System.Drawing.Size(131, 13);
            this.labelRef_number_of_holes_on_mid.TabIndex = 19;
            this.labelRef_number_of_holes_on_mid.Text = "Ref_number_of_holes_on_mid";
            // 
            // labelRef_offset_mid
            // 
            structuresExtender.SetAttributeName(this.labelRef_offset_mid, null);
            structuresExtender.SetAttributeTypeName(this.labelRef_offset_mid, null);
            this.labelRef_offset_mid.AutoSize = true;
            structuresExtender.SetBindPropertyName(this.labelRef_offset_mid, null);
            this.labelRef_offset_mid.Location = new System.Drawing.Point(23, 61);
            this.labelRef_offset_mid.Name = "labelRef_offset_mid";
            this.labelRef_offset_mid.Size = new System.Drawing.Size(85, 13);
            this.labelRef_offset_mid.TabIndex = 18;
            this.labelRef_offset_mid.Text = "Ref_offset_middle";
            // 
            // labelRef_offset_start
            // 
            structuresExtender.SetAttributeName(this.labelRef_offset_start, null);
            structuresExtender.SetAttributeTypeName(this.labelRef_offset_start, null);
            this.labelRef_offset_start.AutoSize = true;
            structuresExtender.SetBindPropertyName(this.labelRef_offset_start, null);
            this.labelRef_offset_start.Location = new System.Drawing.Point(23, 33);
            this.labelRef_offset_start.Name = "labelRef_offset_start";
            this.labelRef_offset_start.Size = new System.Drawing.Size(137, 13);
            this.labelRef_offset_start.TabIndex = 17;
            this.labelRef_offset_start.Text = "Ref_offset_start/length";
            // 
            // comboBoxRef_offset_mid
            // 
            structuresExtender.SetAttributeName(this.comboBoxRef_offset_mid, "Ref_offset_mid");
            structuresExtender.SetAttributeTypeName(this.comboBoxRef_offset_mid, "String");
            structuresExtender.SetBindPropertyName(this.comboBoxRef_offset_mid, "Text");
            this.comboBoxRef_offset_mid.FormattingEnabled = true;
            this.comboBoxRef_offset_mid.Items.AddRange(new object[] {
            "Top of the part's lower edge",
            "Bottom of the part's upper edge"});
            this.comboBoxRef_offset_mid.Location = new System.Drawing.Point(242, 211);
            this.comboBoxRef_offset_mid.Name = "comboBoxRef_offset_mid";
            this.comboBoxRef_offset_mid.Size = new System.Drawing.Size(121, 21);
            this.comboBoxRef_offset_mid.TabIndex = 16;
            // 
            // checkBoxRef_offset_mid
            // 
            structuresExtender.SetAttributeName(this.checkBoxRef_offset_mid, "Ref_offset_mid");
            structuresExtender.SetAttributeTypeName(this.checkBoxRef_offset_mid, null);
            this.checkBoxRef_offset_mid.AutoSize = true;
            structuresExtender.SetBindPropertyName(this.checkBoxRef_offset_mid, null);
            structuresExtender.SetIsFilter(this.checkBoxRef_offset_mid, true);
            this.checkBoxRef_offset_mid.Location = new System.Drawing.Point(221, 211);
            this.checkBoxRef_offset_mid.Name = "checkBoxRef_offset_mid";
            this.checkBoxRef_offset_mid.Size = new System.Drawing.Size(15, 14);
            this.checkBoxRef_offset_mid.TabIndex = 15;
            this.checkBoxRef_offset_mid.UseVisualStyleBackColor = true;
            // 
            // comboBoxRef_offset_start
            // 
            structuresExtender.SetAttributeName(this.comboBoxRef_offset_start, "Ref_offset_start");
            structuresExtender.SetAttributeTypeName(this.comboBoxRef_offset_start, "String");
            structuresExtender.SetBindPropertyName(this.comboBoxRef_offset_start, "Text");
            this.comboBoxRef_offset_start.FormattingEnabled = true;
            this.comboBoxRef_offset_start.Items.AddRange(new object[] {
            "RTop of member",
            "RBottom of member",
            "DEFAULT"});
            this.comboBoxRef_offset_start.Location = new System.Drawing.Point(242, 88);
            this.comboBoxRef_offset_start.Name = "comboBoxRef_offset_start";
            this.comboBoxRef_offset_start.Size = new System.Drawing.Size(303, 21);
            this.comboBoxRef_offset_start.TabIndex = 14;
            // 
            // checkBoxRef_offset_start
            // 
            structuresExtender.SetAttributeName(this.checkBoxRef_offset_start, "Ref_offset_start");
            structuresExtender.SetAttributeTypeName(this.checkBoxRef_offset_start, null);
            this.checkBoxRef_offset_start.AutoSize = true;
            structuresExtender.SetBindPropertyName(this.checkBoxRef_offset_start, null);
            structuresExtender.SetIsFilter(this.checkBoxRef_offset_start, true);
            this.checkBoxRef_offset_start.Location = new System.Drawing.Point(221, 91);
            this.checkBoxRef_offset_start.Name = "checkBoxRef_offset_start";
            this.checkBoxRef_offset_start.Size = new System.Drawing.Size(15, 14);
            this.checkBoxRef_offset_start.TabIndex = 13;
            this.checkBoxRef_offset_start.UseVisualStyleBackColor = true;
            // 
            // comboBoxRef_number_of_holes_on_start
            // 
            structuresExtender.SetAttributeName(this.comboBoxRef_number_of_holes_on_start, "Ref_number_of_holes_on_start");
            structuresExtender.SetAttributeTypeName(this.comboBoxRef_number_of_holes_on_start, "String");
            structuresExtender.SetBindPropertyName(this.comboBoxRef_number_of_holes_on_start, "Text");
            this.comboBoxRef_number_of_holes_on_start.FormattingEnabled = true;
            this.comboBoxRef_number_of_holes_on_start.Items.AddRange(new object[] {
            "Negative-Top of member",
            "Positive-Bottom of member"});
            this.comboBoxRef_number_of_holes_on_start.Location = new System.Drawing.Point(242, 150);
            this.comboBoxRef_number_of_holes_on_start.Name = "comboBoxRef_number_of_holes_on_start";
            this.comboBoxRef_number_of_holes_on_start.Size = new System.Drawing.Size(99, 21);
            this.comboBoxRef_number_of_holes_on_start.TabIndex = 12;
            // 
            // checkBoxRef_number_of_holes_on_start
            // 
            structuresExtender.SetAttributeName(this.checkBoxRef_number_of_holes_on_start, "Ref_number_of_holes_on_start");
            structuresExtender.SetAttributeTypeName(this.checkBoxRef_number_of_holes_on_start, null);
            this.checkBoxRef_number_of_holes_on_start.AutoSize = true;
            structuresExtender.SetBindPropertyName(this.checkBoxRef_number_of_holes_on_start, null);
            structuresExtender.SetIsFilter(this.checkBoxRef_number_of_holes_on_start, true);
            this.checkBoxRef_number_of_holes_on_start.Location = new System.Drawing.Point(221, 153);
            this.checkBoxRef_number_of_holes_on_start.Name = "checkBoxRef_number_of_holes_on_start";
            this.checkBoxRef_number_of_holes_on_start.Size = new System.Drawing.Size(15, 14);
            this.checkBoxRef_number_of_holes_on_start.TabIndex = 11;
            this.checkBoxRef_number_of_holes_on_start.UseVisualStyleBackColor = true;
            // 
            // comboBoxRef_number_of_holes_on_mid
            // 
            structuresExtender.SetAttributeName(this.comboBoxRef_number_of_holes_on_mid, "Ref_number_of_holes_on_middle");
            structuresExtender.SetAttributeTypeName(this.comboBoxRef_number_of_holes_on_mid, "String");
            structuresExtender.SetBindPropertyName(this.comboBoxRef_number_of_holes_on_mid, "Text");
            this.comboBoxRef_number_of_holes_on_mid.FormattingEnabled = true;
            this.comboBoxRef_number_of_holes_on_mid.Items.AddRange(new object[] {
            "Part with holes btw each pair of cut-holes",
            "Part with holes around each cut-hole",
            "Vertical part with holes btw. each pair of cut-holes around each cut-hole",
            "Vertical part with holes around each cut-hole btw. each pair of cut-holes",
            "DEFAULT - none"});
            this.comboBoxRef_number_of_holes_on_mid.Location = new System.Drawing.Point(242, 57);
            this.comboBoxRef_number_of_holes_on_mid.Name = "comboBoxRef_number_of_holes_on_mid";
            this.comboBoxRef_number_of_holes_on_mid.Size = new System.Drawing.Size(143, 21);
            this.comboBoxRef_number_of_holes_on_mid.TabIndex = 10;
            // 
            // checkBoxRef_number_of_holes_on_mid
            // 
            structuresExtender.SetAttributeName(this.checkBoxRef_number_of_holes_on_mid, "Ref_number_of_holes_on_middle");
            structuresExtender.SetAttributeTypeName(this.checkBoxRef_number_of_holes_on_mid, null);
            this.checkBoxRef_number_of_holes_on_mid.AutoSize = true;
            structuresExtender.SetBindPropertyName(this.checkBoxRef_number_of_holes_on_mid, null);
            structuresExtender.SetIsFilter(this.checkBoxRef_number_of_holes_on_mid, true);
            this.checkBoxRef_number_of_holes_on_mid.Location = new System.Drawing.Point(221, 60);
            this.checkBoxRef_number_of_holes_on_mid.Name = "checkBoxRef_number_of_holes_on_mid";
            this.checkBoxRef_number_of_holes_on_mid.Size = new System.Drawing.Size(15, 14);
            this.checkBoxRef_number_of_holes_on_mid.TabIndex = 9;
            this.checkBoxRef_number_of_holes_on_mid.UseVisualStyleBackColor = true;
            // 
            // checkBoxRef_web_thk_closed
            // 
            structuresExtender.SetAttributeName(this.checkBoxRef_web_thk_closed, "Ref_web_thk_closed");
            structuresExtender.SetAttributeTypeName(this.checkBoxRef_web_thk_closed, null);
            this.checkBoxRef_web_thk_closed.AutoSize = true;
            structuresExtender.SetBindPropertyName(this.checkBoxRef_web_thk_closed, null);
            structuresExtender.SetIsFilter(this.checkBoxRef_web_thk_closed, true);
            this.checkBoxRef_web_thk_closed.Location = new System.Drawing.Point(221, 183);
            this.checkBoxRef_web_thk_closed.Name = "checkBoxRef_web_thk_closed";
            this.checkBoxRef_web_thk_closed.Size = new System.Drawing.Size(15, 14);
            this.checkBoxRef_web_thk_closed.TabIndex = 8;
            this.checkBoxRef_web_thk_closed.UseVisualStyleBackColor = true;
            // 
            // comboBoxRef_web_thk_closed
            // 
            structuresExtender.SetAttributeName(this.comboBoxRef_web_thk_closed, "Ref_web_thk_closed");
            structuresExtender.SetAttributeTypeName(this.comboBoxRef_web_thk_closed, "String");
            structuresExtender.SetBindPropertyName(this.comboBoxRef_web_thk_closed, "Text");
            this.comboBoxRef_web_thk_closed.FormattingEnabled = true;
            this.comboBoxRef_web_thk_closed.Items.AddRange(new object[] {
            "Negative-Top of member",
            "Positive-Bottom of member"});
            this.comboBoxRef_web_thk_closed.Location = new System.Drawing.Point(242, 180);
            this.comboBoxRef_web_thk_closed.Name = "comboBoxRef_web_thk_closed";
            this.comboBoxRef_web_thk_closed.Size = new System.Drawing.Size(99, 21);
            this.comboBoxRef_web_thk_closed.TabIndex = 7;
            // 
            // checkBoxValue_offset_start
            // 
            structuresExtender.SetAttributeName(this.checkBoxValue_offset_start, "Value_offset_start");
            structuresExtender.SetAttributeTypeName(this.checkBoxValue_offset_start, null);
            this.checkBoxValue_offset_start.AutoSize = true;
            structuresExtender.SetBindPropertyName(this.checkBoxValue_offset_start, null);
            structuresExtender.SetIsFilter(this.checkBoxValue_offset_start, true);
            this.checkBoxValue_offset_start.Location = new System.Drawing.Point(472, 29);
            this.checkBoxValue_offset_start.Name = "checkBoxValue_offset_start";
            this.checkBoxValue_offset_start.Size = new System.Drawing.Size(15, 14);
            this.checkBoxValue_offset_start.TabIndex = 6;
            this.checkBoxValue_offset_start.UseVisualStyleBackColor = true;
            // 
            // textBoxValue_offset_start
            // 
            structuresExtender.SetAttributeName(this.textBoxValue_offset_start, "Value_offset_start");
            structuresExtender.SetAttributeTypeName(this.textBoxValue_offset_start, "Double");
            structuresExtender.SetBindPropertyName(this.textBoxValue_offset_start, "Text");
            this.textBoxValue_offset_start.Location = new System.Drawing.Point(493, 26);
            this.textBoxValue_offset_start.Name = "textBoxValue_offset_start";
            this.textBoxValue_offset_start.Size = new System.Drawing.Size(69, 20);
            this.textBoxValue_offset_start.TabIndex = 5;
            // 
            // checkBoxRef_number_of_holes_on_end
            // 
            structuresExtender.SetAttributeName(this.checkBoxRef_number_of_holes_on_end, "Ref_number_of_holes_on_end");
            structuresExtender.SetAttributeTypeName(this.checkBoxRef_number_of_holes_on_end, null);
            this.checkBoxRef_number_of_holes_on_end.AutoSize = true;
            structuresExtender.SetBindPropertyName(this.checkBoxRef_number_of_holes_on_end, null);
            structuresExtender.SetIsFilter(this.checkBoxRef_number_of_holes_on_end, true);
            this.checkBoxRef_number_of_holes_on_end.Location = new System.Drawing.Point(221, 122);
            this.checkBoxRef_number_of_holes_on_end.Name = "checkBoxRef_number_of_holes_on_end";
            this.checkBoxRef_number_of_holes_on_end.Size = new System.Drawing.Size(15, 14);
            this.checkBoxRef_number_of_holes_on_end.TabIndex = 4;
            this.checkBoxRef_number_of_holes_on_end.UseVisualStyleBackColor = true;
            // 
            // comboBoxRef_number_of_holes_on_end
            // 
            structuresExtender.SetAttributeName(this.comboBoxRef_number_of_holes_on_end, "Ref_number_of_holes_on_end");
            structuresExtender.SetAttributeTypeName(this.comboBoxRef_number_of_holes_on_end, "String");
            structuresExtender.SetBindPropertyName(this.comboBoxRef_number_of_holes_on_end, "Text");
            this.comboBoxRef_number_of_holes_on_end.FormattingEnabled = true;
            this.comboBoxRef_number_of_holes_on_end.Items.AddRange(new object[] {
            "Part with holes btw each pair of cut-holes",
            "Part with holes around each cut-hole"});
            this.comboBoxRef_number_of_holes_on_end.Location = new System.Drawing.Point(242, 119);
            this.comboBoxRef_number_of_holes_on_end.Name = "comboBoxRef_number_of_holes_on_end";
            this.comboBoxRef_number_of_holes_on_end.Size = new System.Drawing.Size(99, 21);
            this.comboBoxRef_number_of_holes_on_end.TabIndex = 3;
            // 
            // checkBoxRef_web_thk_open
            // 
            structuresExtender.SetAttributeName(this.checkBoxRef_web_thk_open, "Ref_web_thk_open");
            structuresExtender.SetAttributeTypeName(this.checkBoxRef_web_thk_open, null);
            this.checkBoxRef_web_thk_open.AutoSize = true;
            structuresExtender.SetBindPropertyName(this.checkBoxRef_web_thk_open, null);
            structuresExtender.SetIsFilter(this.checkBoxRef_web_thk_open, true);
            this.checkBoxRef_web_thk_open.Location = new System.Drawing.Point(221, 30);
            this.checkBoxRef_web_thk_open.Name = "checkBoxRef_web_thk_open";
            this.checkBoxRef_web_thk_open.Size = new System.Drawing.Size(15, 14);
            this.checkBoxRef_web_thk_open.TabIndex = 2;
            this.checkBoxRef_web_thk_open.UseVisualStyleBackColor = true;
            // 
            // comboBoxRef_web_thk_open
            // 
            structuresExtender.SetAttributeName(this.comboBoxRef_web_thk_open, "Ref_web_thk_open");
            structuresExtender.SetAttributeTypeName(this.comboBoxRef_web_thk_open, "String");
            structuresExtender.SetBindPropertyName(this.comboBoxRef_web_thk_open, "Text");
            this.comboBoxRef_web_thk_open.FormattingEnabled = true;
            this.comboBoxRef_web_thk_open.Location = new System.Drawing.Point(242, 25);
            this.comboBoxRef_web_thk_open.Name = "comboBoxRef_web_thk_open";
            this.comboBoxRef_web_thk_open.Size = new System.Drawing.Size(143, 21);
            this.comboBoxRef_web_thk_open.TabIndex = 1;
            // 
            // tabPage5
            // 
            structuresExtender.SetAttributeName(this.tabPage5, null);
            structuresExtender.SetAttributeTypeName(this.tabPage5, null);
            structuresExtender.SetBindPropertyName(this.tabPage5, null);
            this.tabPage5.Controls.Add(this.checkBoxValue_multiplier);
            this.tabPage5.Controls.Add(this.comboBoxValue_multiplier);
            this.tabPage5.Controls.Add(this.textBoxValue_web_thk_open);
            this.tabPage5.Controls.Add(this.labelValue_web_thk_open);
            this.tabPage5.Controls.Add(this.checkBoxValue_web_thk_open);
            this.tabPage5.Controls.Add(this.comboBoxRef_Flange_thk_open);
            this.tabPage5.Controls.Add(this.checkBoxRef_flange_thk_open);
            this.tabPage5.Controls.Add(this.label_Flange_thk_open);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(698, 262);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "tabPage5";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // checkBoxValue_multiplier
            // 
            structuresExtender.SetAttributeName(this.checkBoxValue_multiplier, "Value_multiplier");
            structuresExtender.SetAttributeTypeName(this.checkBoxValue_multiplier, null);
            this.checkBoxValue_multiplier.AutoSize = true;
            structuresExtender.SetBindPropertyName(this.checkBoxValue_multiplier, null);
            structuresExtender.SetIsFilter(this.checkBoxValue_multiplier, true);
            this.checkBoxValue_multiplier.Location = new System.Drawing.Point(338, 53);
            this.checkBoxValue_multiplier.Name = "checkBoxValue_multiplier";
            this.checkBoxValue_multiplier.Size = new System.Drawing.Size(15, 14);
            this.checkBoxValue_multiplier.TabIndex = 39;
            this.checkBoxValue_multiplier.UseVisualStyleBackColor = true;
            // 
            // comboBoxValue_multiplier
            // 
            structuresExtender.SetAttributeName(this.comboBoxValue_multiplier, "Value_multiplier");
            structuresExtender.SetAttributeTypeName(this.comboBoxValue_multiplier, "String");
            structuresExtender.SetBindPropertyName(this.comboBoxValue_multiplier, "Text");
            this.comboBoxValue_multiplier.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxValue_multiplier.FormattingEnabled = true;
            this.comboBoxValue_multiplier.Items.AddRange(new object[] {
            "2",
            "3",
            "Auto"});
            this.comboBoxValue_multiplier.Location = new System.Drawing.Point(356, 50);
            this.comboBoxValue_multiplier.Name = "comboBoxValue_multiplier";
            this.comboBoxValue_multiplier.Size = new System.Drawing.Size(109, 21);
            this.comboBoxValue_multiplier.TabIndex = 38;
            // 
            // textBoxValue_web_thk_open
            // 
            structuresExtender.SetAttributeName(this.textBoxValue_web_thk_open, "Value_web_thk_open");
            structuresExtender.SetAttributeTypeName(this.textBoxValue_web_thk_open, "Double");
            structuresExtender.SetBindPropertyName(this.textBoxValue_web_thk_open, "Text");
            this.textBoxValue_web_thk_open.Location = new System.Drawing.Point(199, 51);
            this.textBoxValue_web_thk_open.Name = "textBoxValue_web_thk_open";
            this.textBoxValue_web_thk_open.Size = new System.Drawing.Size(131, 20);
            this.textBoxValue_web_thk_open.TabIndex = 37;
            // 
            // labelValue_web_thk_open
            // 
            structuresExtender.SetAttributeName(this.labelValue_web_thk_open, null);
            structuresExtender.SetAttributeTypeName(this.labelValue_web_thk_open, null);
            this.labelValue_web_thk_open.AutoSize = true;
            structuresExtender.SetBindPropertyName(this.labelValue_web_thk_open, null);
            this.labelValue_web_thk_open.Location = new System.Drawing.Point(21, 58);
            this.labelValue_web_thk_open.Name = "labelValue_web_thk_open";
            this.labelValue_web_thk_open.Size = new System.Drawing.Size(84, 13);
            this.labelValue_web_thk_open.TabIndex = 36;
            this.labelValue_web_thk_open.Text = "Value_profile.../W";
            // 
            // checkBoxValue_web_thk_open
            // 
            structuresExtender.SetAttributeName(this.checkBoxValue_web_thk_open, "Value_web_thk_open");
            structuresExtender.SetAttributeTypeName(this.checkBoxValue_web_thk_open, null);
            this.checkBoxValue_web_thk_open.AutoSize = true;
            structuresExtender.SetBindPropertyName(this.checkBoxValue_web_thk_open, null);
            structuresExtender.SetIsFilter(this.checkBoxValue_web_thk_open, true);
            this.checkBoxValue_web_thk_open.Location = new System.Drawing.Point(178, 55);
            this.checkBoxValue_web_thk_open.Name = "checkBoxValue_web_thk_open";
            this.checkBoxValue_web_thk_open.Size = new System.Drawing.Size(15, 14);
            this.checkBoxValue_web_thk_open.TabIndex = 35;
            this.checkBoxValue_web_thk_open.UseVisualStyleBackColor = true;
            // 
            // comboBoxRef_Flange_thk_open
            // 
            structuresExtender.SetAttributeName(this.comboBoxRef_Flange_thk_open, "Ref_flange_thk_open.");
            structuresExtender.SetAttributeTypeName(this.comboBoxRef_Flange_thk_open, "String");
            structuresExtender.SetBindPropertyName(this.comboBoxRef_Flange_thk_open, "Text");
            this.comboBoxRef_Flange_thk_open.FormattingEnabled = true;
            this.comboBoxRef_Flange_thk_open.Items.AddRange(new object[] {
            "Negative-Top of member",
            "Positive-Bottom of member"});
            this.comboBoxRef_Flange_thk_open.Location = new System.Drawing.Point(199, 23);
            this.comboBoxRef_Flange_thk_open.Name = "comboBoxRef_Flange_thk_open";
            this.comboBoxRef_Flange_thk_open.Size = new System.Drawing.Size(60, 21);
            this.comboBoxRef_Flange_thk_open.TabIndex = 34;
            this.comboBoxRef_Flange_thk_open.SelectedIndexChanged += new System.EventHandler(this.comboBoxRef_flange_thk_closed_SelectedIndexChanged);
            // 
            // checkBoxRef_flange_thk_open
            // 
            structuresExtender.SetAttributeName(this.checkBoxRef_flange_thk_open, "Ref_flange_thk_open.");
            structuresExtender.SetAttributeTypeName(this.checkBoxRef_flange_thk_open, null);
            this.checkBoxRef_flange_thk_open.AutoSize = true;
            structuresExtender.SetBindPropertyName(this.checkBoxRef_flange_thk_open, null);
            structuresExtender.SetIsFilter(this.checkBoxRef_flange_thk_open, true);
            this.checkBoxRef_flange_thk_open.Location = new System.Drawing.Point(178, 26);
            this.checkBoxRef_flange_thk_open.Name = "checkBoxRef_flange_thk_open";
            this.checkBoxRef_flange_thk_open.Size = new System.Drawing.Size(15, 14);
            this.checkBoxRef_flange_thk_open.TabIndex = 33;
            this.checkBoxRef_flange_thk_open.UseVisualStyleBackColor = true;
            // 
            // label_Flange_thk_open
            // 
            structuresExtender.SetAttributeName(this.label_Flange_thk_open, null);
            structuresExtender.SetAttributeTypeName(this.label_Flange_thk_open, null);
            this.label_Flange_thk_open.AutoSize = true;
            structuresExtender.SetBindPropertyName(this.label_Flange_thk_open, null);
            this.label_Flange_thk_open.Location = new System.Drawing.Point(21, 26);
            this.label_Flange_thk_open.Name = "label_Flange_thk_open";
            this.label_Flange_thk_open.Size = new System.Drawing.Size(133, 13);
            this.label_Flange_thk_open.TabIndex = 32;
            this.label_Flange_thk_open.Text = "Ref_flange_thk_open./ width";
            // 
            // tabPage6
            // 
            structuresExtender.SetAttributeName(this.tabPage6, null);
            structuresExtender.SetAttributeTypeName(this.tabPage6, null);
            structuresExtender.SetBindPropertyName(this.tabPage6, null);
            this.tabPage6.Controls.Add(this.label53);
            this.tabPage6.Controls.Add(this.label35);
            this.tabPage6.Controls.Add(this.label_caption_version);
            this.tabPage6.Controls.Add(this.pictureBox1);
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Size = new System.Drawing.Size(688, 251);
            this.tabPage6.TabIndex = 3;
            this.tabPage6.Text = "tabPage6";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // label53
            // 
            structuresExtender.SetAttributeName(this.label53, null);
            structuresExtender.SetAttributeTypeName(this.label53, null);
            this.label53.AutoSize = true;
            structuresExtender.SetBindPropertyName(this.label53, null);
            this.label53.Location = new System.Drawing.Point(187, 14);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(0, 13);
            this.label53.TabIndex = 17;
            // 
            // label35
            // 
            structuresExtender.SetAttributeName(this.label35, null);
            structuresExtender.SetAttributeTypeName(this.label35, null);
            this.label35.AutoSize = true;
            structuresExtender.SetBindPropertyName(this.label35, null);
            this.label35.Location = new System.Drawing.Point(93, 14);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(61, 13);
            this.label35.TabIndex = 16;
            this.label35.Text = "Protection:";
            // 
            // label_caption_version
            // 
            structuresExtender.SetAttributeName(this.label_caption_version, null);
            structuresExtender.SetAttributeTypeName(this.label_caption_version, null);
            this.label_caption_version.AutoSize = true;
            structuresExtender.SetBindPropertyName(this.label_caption_version, null);
            this.label_caption_version.Location = new System.Drawing.Point(35, 14);
            this.label_caption_version.Name = "label_caption_version";
            this.label_caption_version.Size = new System.Drawing.Size(52, 13);
            this.label_caption_version.TabIndex = 15;
            this.label_caption_version.Text = "Version:";
            // 
            // pictureBox1
            // 
            structuresExtender.SetAttributeName(this.pictureBox1, null);
            structuresExtender.SetAttributeTypeName(this.pictureBox1, null);
            structuresExtender.SetBindPropertyName(this.pictureBox1, null);
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("label9.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(15, 30);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(155, 155);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 14;
            this.pictureBox1.TabStop = false;
            // 
            // saveLoad
            // 
            structuresExtender.SetAttributeName(this.saveLoad, null);
            structuresExtender.SetAttributeTypeName(this.saveLoad, null);
            this.saveLoad.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            structuresExtender.SetBindPropertyName(this.saveLoad, null);
            this.saveLoad.Dock = System.Windows.Forms.DockStyle.Top;
            this.saveLoad.HelpFileType = Tekla.Structures.Dialog.UIControls.SaveLoad.HelpFileTypeEnum.General;
            this.saveLoad.HelpKeyword = "";
            this.saveLoad.HelpUrl = "";
            this.saveLoad.Location = new System.Drawing.Point(4, 4);
            this.saveLoad.Margin = new System.Windows.Forms.Padding(4);
            this.saveLoad.Name = "saveLoad";
            this.saveLoad.SaveAsText = "";
            this.saveLoad.Size = new System.Drawing.Size(694, 43);
            this.saveLoad.TabIndex = 0;
            this.saveLoad.UserDefinedHelpFilePath = null;
            // 
            // tableLayoutPanelActions
            // 
            structuresExtender.SetAttributeName(this.tableLayoutPanelActions, null);
            structuresExtender.SetAttributeTypeName(this.tableLayoutPanelActions, null);
            structuresExtender.SetBindPropertyName(this.tableLayoutPanelActions, null);
            this.tableLayoutPanelActions.ColumnCount = 4;
            this.tableLayoutPanelActions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelActions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelActions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelActions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelActions.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelActions.Name = "tableLayoutPanelActions";
            this.tableLayoutPanelActions.RowCount = 8;
            this.tableLayoutPanelActions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelActions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelActions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelActions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelActions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelActions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelActions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelActions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelActions.Size = new System.Drawing.Size(200, 100);
            this.tableLayoutPanelActions.TabIndex = 0;
            // 
            // DimensionHolesAlongProfileNetm046Form
            // 
            structuresExtender.SetAttributeName(this, null);
            structuresExtender.SetAttributeTypeName(this, null);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            structuresExtender.SetBindPropertyName(this, null);
            this.ClientSize = new System.Drawing.Size(702, 371);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximumSize = new System.Drawing.Size(718, 410);
            this.MinimumSize = new System.Drawing.Size(718, 410);
            this.Name = "PeldaRia_Form";
            this.Text = "Part dimensions along it\'s axis";
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DimensionHolesAlongProfileNetm046Form_KeyPress);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
