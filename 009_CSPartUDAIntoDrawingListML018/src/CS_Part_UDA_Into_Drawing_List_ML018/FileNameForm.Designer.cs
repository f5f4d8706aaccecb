using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using CS_Part_UDA_Into_Drawing_List_ML018.Properties;

namespace CS_Part_UDA_Into_Drawing_List_ML018
{
    partial class FileNameForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private GroupBox groupBox1;
        FlowLayoutPanel selectedFlowLayoutPanel;
        private Button okButton;
        private Button cancelButton;
        private GroupBox groupBox2;
        FlowLayoutPanel rightFlowLayoutPanel;
        private Panel collectionPanel;
        private Button collectionButton;
        private Panel partPositionPanel;
        private Button partPositionButton;
        private Panel partMarkPanel;
        private Button partMarkButton;
        private Panel collectionNamePanel;
        private Button collectionNameButton;
        private Panel collectionNumberPanel;
        private Button collectionNumberButton;
        private Panel panel22;
        private Button keyButton1;
        private GroupBox groupBox6;
        FlowLayoutPanel leftFlowLayoutPanel;
        private Panel panel2;
        private Button partMarkTopMarkButton;
        private Panel panel13;
        private Button partMarkPMarkButton;
        private Panel panel14;
        private Button partMarkPropertiesButton;
        private Panel panel15;
        private Button partMarkNameOriginButton;
        private Panel panel16;
        private Button partMarkReleaseButton;
        private Panel panel17;
        private Button partMarkNumberButton;
        private Panel panel18;
        private Button partMarkAmountItemButton;
        private Panel panel19;
        private Button partMarkCountryButton;
        private Panel panel20;
        private Button partMarkMassButton;
        private Panel panel21;
        private Button partMarkLengthButton;
        private Panel panel23;
        private Button keyButton2;
        private GroupBox groupBox3;
        FlowLayoutPanel flowLayoutPanel2;
        private Panel panel1;
        private Button collectionProjectButton;
        private Panel panel4;
        private Button collectionPaperMassButton;
        private Panel panel5;
        private Button collectionPaperSizeButton;
        private Panel panel6;
        private Button collectionSheetButton;
        private Panel panel7;
        private Button collectionSheetDateButton;
        private Panel panel8;
        private Button collectionSheetUserButton;
        private Panel panel9;
        private Button collectionTagMarkButton;
        private GroupBox groupBox4;
        FlowLayoutPanel rightDwgFlowLayoutPanel;
        private Panel panel10;
        private Button collectionTotalAmountButton;
        private Panel panel11;
        private Button collectionTotalLengthButton;
        private Panel panel12;
        private Button partMarkCastUnitPositionButton;
        private Panel panel24;
        private Button keyButton3;
        private Panel panel25;
        private Button keyButton4;
        private Panel panel26;
        private Button keyButton5;
        private Panel panel27;
        private Button keyButton6;
        private Panel panel28;
        private Button keyButton7;
        private Panel panel29;
        private Button keyButton8;
        private Panel panel30;
        private Button keyButton9;
        private GroupBox groupBox5;
        FlowLayoutPanel flowLayoutPanel1;
        private Panel panel3;
        private Button partMarkNameButton;
        private Panel panel31;
        private Button keyButton10;
        private Panel panel32;
        private Button keyButton11;
        private PictureBox pictureBox1;
        private Label label1;
        private Label label2;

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
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(FileNameForm));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.selectedFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.rightFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.collectionPanel = new System.Windows.Forms.Panel();
            this.collectionButton = new System.Windows.Forms.Button();
            this.partPositionPanel = new System.Windows.Forms.Panel();
            this.partPositionButton = new System.Windows.Forms.Button();
            this.partMarkPanel = new System.Windows.Forms.Panel();
            this.partMarkButton = new System.Windows.Forms.Button();
            this.collectionNamePanel = new System.Windows.Forms.Panel();
            this.collectionNameButton = new System.Windows.Forms.Button();
            this.collectionNumberPanel = new System.Windows.Forms.Panel();
            this.collectionNumberButton = new System.Windows.Forms.Button();
            this.panel22 = new System.Windows.Forms.Panel();
            this.keyButton1 = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.leftFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.partMarkTopMarkButton = new System.Windows.Forms.Button();
            this.panel13 = new System.Windows.Forms.Panel();
            this.partMarkPMarkButton = new System.Windows.Forms.Button();
            this.panel14 = new System.Windows.Forms.Panel();
            this.partMarkPropertiesButton = new System.Windows.Forms.Button();
            this.panel15 = new System.Windows.Forms.Panel();
            this.partMarkNameOriginButton = new System.Windows.Forms.Button();
            this.panel16 = new System.Windows.Forms.Panel();
            this.partMarkReleaseButton = new System.Windows.Forms.Button();
            this.panel17 = new System.Windows.Forms.Panel();
            this.partMarkNumberButton = new System.Windows.Forms.Button();
            this.panel18 = new System.Windows.Forms.Panel();
            this.partMarkAmountItemButton = new System.Windows.Forms.Button();
            this.panel19 = new System.Windows.Forms.Panel();
            this.partMarkCountryButton = new System.Windows.Forms.Button();
            this.panel20 = new System.Windows.Forms.Panel();
            this.partMarkMassButton = new System.Windows.Forms.Button();
            this.panel21 = new System.Windows.Forms.Panel();
            this.partMarkLengthButton = new System.Windows.Forms.Button();
            this.panel23 = new System.Windows.Forms.Panel();
            this.keyButton2 = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.collectionProjectButton = new System.Windows.Forms.Button();
            this.panel4 = new System.Windows.Forms.Panel();
            this.collectionPaperMassButton = new System.Windows.Forms.Button();
            this.panel5 = new System.Windows.Forms.Panel();
            this.collectionPaperSizeButton = new System.Windows.Forms.Button();
            this.panel6 = new System.Windows.Forms.Panel();
            this.collectionSheetButton = new System.Windows.Forms.Button();
            this.panel7 = new System.Windows.Forms.Panel();
            this.collectionSheetDateButton = new System.Windows.Forms.Button();
            this.panel8 = new System.Windows.Forms.Panel();
            this.collectionSheetUserButton = new System.Windows.Forms.Button();
            this.panel9 = new System.Windows.Forms.Panel();
            this.collectionTagMarkButton = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.rightDwgFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.panel10 = new System.Windows.Forms.Panel();
            this.collectionTotalAmountButton = new System.Windows.Forms.Button();
            this.panel11 = new System.Windows.Forms.Panel();
            this.collectionTotalLengthButton = new System.Windows.Forms.Button();
            this.panel12 = new System.Windows.Forms.Panel();
            this.partMarkCastUnitPositionButton = new System.Windows.Forms.Button();
            this.panel24 = new System.Windows.Forms.Panel();
            this.keyButton3 = new System.Windows.Forms.Button();
            this.panel25 = new System.Windows.Forms.Panel();
            this.keyButton4 = new System.Windows.Forms.Button();
            this.panel26 = new System.Windows.Forms.Panel();
            this.keyButton5 = new System.Windows.Forms.Button();
            this.panel27 = new System.Windows.Forms.Panel();
            this.keyButton6 = new System.Windows.Forms.Button();
            this.panel28 = new System.Windows.Forms.Panel();
            this.keyButton7 = new System.Windows.Forms.Button();
            this.panel29 = new System.Windows.Forms.Panel();
            this.keyButton8 = new System.Windows.Forms.Button();
            this.panel30 = new System.Windows.Forms.Panel();
            this.keyButton9 = new System.Windows.Forms.Button();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.partMarkNameButton = new System.Windows.Forms.Button();
            this.panel31 = new System.Windows.Forms.Panel();
            this.keyButton10 = new System.Windows.Forms.Button();
            this.panel32 = new System.Windows.Forms.Panel();
            this.keyButton11 = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.rightFlowLayoutPanel.SuspendLayout();
            this.collectionPanel.SuspendLayout();
            this.partPositionPanel.SuspendLayout();
            this.partMarkPanel.SuspendLayout();
            this.collectionNamePanel.SuspendLayout();
            this.collectionNumberPanel.SuspendLayout();
            this.panel22.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.leftFlowLayoutPanel.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel13.SuspendLayout();
            this.panel14.SuspendLayout();
            this.panel15.SuspendLayout();
            this.panel16.SuspendLayout();
            this.panel17.SuspendLayout();
            this.panel18.SuspendLayout();
            this.panel19.SuspendLayout();
            this.panel20.SuspendLayout();
            this.panel21.SuspendLayout();
            this.panel23.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel9.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.rightDwgFlowLayoutPanel.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panel11.SuspendLayout();
            this.panel12.SuspendLayout();
            this.panel24.SuspendLayout();
            this.panel25.SuspendLayout();
            this.panel26.SuspendLayout();
            this.panel27.SuspendLayout();
            this.panel28.SuspendLayout();
            this.panel29.SuspendLayout();
            this.panel30.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel31.SuspendLayout();
            this.panel32.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.structuresExtender.SetAttributeName(this.groupBox1, null);
            this.structuresExtender.SetAttributeTypeName(this.groupBox1, null);
            this.structuresExtender.SetBindPropertyName(this.groupBox1, null);
            this.groupBox1.Controls.Add(this.selectedFlowLayoutPanel);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(573, 97);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "STEP 1. Заполните поля ниже, для создания вашего шаблона имени файла";
            // 
            // selectedFlowLayoutPanel
            // 
            this.selectedFlowLayoutPanel.AllowDrop = true;
            this.structuresExtender.SetAttributeName(this.selectedFlowLayoutPanel, null);
            this.structuresExtender.SetAttributeTypeName(this.selectedFlowLayoutPanel, null);
            this.selectedFlowLayoutPanel.AutoScroll = true;
            this.structuresExtender.SetBindPropertyName(this.selectedFlowLayoutPanel, null);
            this.selectedFlowLayoutPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.selectedFlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selectedFlowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.selectedFlowLayoutPanel.Location = new System.Drawing.Point(3, 16);
            this.selectedFlowLayoutPanel.Name = "selectedFlowLayoutPanel";
            this.selectedFlowLayoutPanel.Size = new System.Drawing.Size(567, 78);
            this.selectedFlowLayoutPanel.TabIndex = 0;
            this.selectedFlowLayoutPanel.DragDrop += new System.Windows.Forms.DragEventHandler(this.OnDragDrop);
            this.selectedFlowLayoutPanel.DragEnter += new System.Windows.Forms.DragEventHandler(this.OnDragEnter);
            // 
            // okButton
            // 
            this.structuresExtender.SetAttributeName(this.okButton, null);
            this.structuresExtender.SetAttributeTypeName(this.okButton, null);
            this.structuresExtender.SetBindPropertyName(this.okButton, null);
            this.okButton.Location = new System.Drawing.Point(408, 447);
            this.okButton.Name = "button1";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 2;
            this.okButton.Text = "&OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.OkClick);
            // 
            // cancelButton
            // 
            this.structuresExtender.SetAttributeName(this.cancelButton, null);
            this.structuresExtender.SetAttributeTypeName(this.cancelButton, null);
            this.structuresExtender.SetBindPropertyName(this.cancelButton, null);
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(489, 447);
            this.cancelButton.Name = "button2";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 3;
            this.cancelButton.Text = "&Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.CancelClick);
            // 
            // rightFlowLayoutPanel
            // 
            this.rightFlowLayoutPanel.AllowDrop = true;
            this.structuresExtender.SetAttributeName(this.rightFlowLayoutPanel, null);
            this.structuresExtender.SetAttributeTypeName(this.rightFlowLayoutPanel, null);
            this.structuresExtender.SetBindPropertyName(this.rightFlowLayoutPanel, null);
            this.rightFlowLayoutPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.rightFlowLayoutPanel.Controls.Add(this.collectionPanel);
            this.rightFlowLayoutPanel.Controls.Add(this.partPositionPanel);
            this.rightFlowLayoutPanel.Controls.Add(this.partMarkPanel);
            this.rightFlowLayoutPanel.Controls.Add(this.collectionNamePanel);
            this.rightFlowLayoutPanel.Controls.Add(this.collectionNumberPanel);
            this.rightFlowLayoutPanel.Controls.Add(this.panel22);
            this.rightFlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rightFlowLayoutPanel.Location = new System.Drawing.Point(3, 16);
            this.rightFlowLayoutPanel.Name = "rightFlowLayoutPanel";
            this.rightFlowLayoutPanel.Size = new System.Drawing.Size(66, 322);
            this.rightFlowLayoutPanel.TabIndex = 4;
            this.rightFlowLayoutPanel.DragDrop += new System.Windows.Forms.DragEventHandler(this.OnDragDrop);
            this.rightFlowLayoutPanel.DragEnter += new System.Windows.Forms.DragEventHandler(this.OnDragEnter);
            // 
            // collectionPanel
            // 
            this.structuresExtender.SetAttributeName(this.collectionPanel, null);
            this.structuresExtender.SetAttributeTypeName(this.collectionPanel, null);
            this.structuresExtender.SetBindPropertyName(this.collectionPanel, null);
            this.collectionPanel.Controls.Add(this.collectionButton);
            this.collectionPanel.Location = new System.Drawing.Point(3, 3);
            this.collectionPanel.Name = "collectionPanel";
            this.collectionPanel.Size = new System.Drawing.Size(58, 25);
            this.collectionPanel.TabIndex = 7;
            // 
            // collectionButton
            // 
            this.structuresExtender.SetAttributeName(this.collectionButton, null);
            this.structuresExtender.SetAttributeTypeName(this.collectionButton, null);
            this.collectionButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.structuresExtender.SetBindPropertyName(this.collectionButton, null);
            this.collectionButton.Location = new System.Drawing.Point(0, 0);
            this.collectionButton.Name = ResourceStrings.GetString(7619);
            this.collectionButton.Size = new System.Drawing.Size(58, 23);
            this.collectionButton.TabIndex = 2;
            this.collectionButton.Text = "UNKNOWN";
            this.collectionButton.UseVisualStyleBackColor = true;
            this.collectionButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
            // 
            // partPositionPanel
            // 
            this.structuresExtender.SetAttributeName(this.partPositionPanel, null);
            this.structuresExtender.SetAttributeTypeName(this.partPositionPanel, null);
            this.structuresExtender.SetBindPropertyName(this.partPositionPanel, null);
            this.partPositionPanel.Controls.Add(this.partPositionButton);
            this.partPositionPanel.Location = new System.Drawing.Point(3, 34);
            this.partPositionPanel.Name = "partPositionPanel";
            this.partPositionPanel.Size = new System.Drawing.Size(58, 25);
            this.partPositionPanel.TabIndex = 8;
            // 
            // partPositionButton
            // 
            this.structuresExtender.SetAttributeName(this.partPositionButton, null);
            this.structuresExtender.SetAttributeTypeName(this.partPositionButton, null);
            this.partPositionButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.structuresExtender.SetBindPropertyName(this.partPositionButton, null);
            this.partPositionButton.Location = new System.Drawing.Point(0, 0);
            this.partPositionButton.Name = ResourceStrings.GetString(7675);
            this.partPositionButton.Size = new System.Drawing.Size(58, 23);
            this.partPositionButton.TabIndex = 1;
            this.partPositionButton.Text = "ALL";
            this.partPositionButton.UseVisualStyleBackColor = true;
            this.partPositionButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
            // 
            // partMarkPanel
            // 
            this.structuresExtender.SetAttributeName(this.partMarkPanel, null);
            this.structuresExtender.SetAttributeTypeName(this.partMarkPanel, null);
            this.structuresExtender.SetBindPropertyName(this.partMarkPanel, null);
            this.partMarkPanel.Controls.Add(this.partMarkButton);
            this.partMarkPanel.Location = new System.Drawing.Point(3, 65);
            this.partMarkPanel.Name = "partMarkPanel";
            this.partMarkPanel.Size = new System.Drawing.Size(58, 25);
            this.partMarkPanel.TabIndex = 9;
            // 
            // partMarkButton
            // 
            this.structuresExtender.SetAttributeName(this.partMarkButton, null);
            this.structuresExtender.SetAttributeTypeName(this.partMarkButton, null);
            this.partMarkButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.structuresExtender.SetBindPropertyName(this.partMarkButton, null);
            this.partMarkButton.Location = new System.Drawing.Point(0, 0);
            this.partMarkButton.Name = ResourceStrings.GetString(7668);
            this.partMarkButton.Size = new System.Drawing.Size(58, 23);
            this.partMarkButton.TabIndex = 5;
            this.partMarkButton.Text = "ALL";
            this.partMarkButton.UseVisualStyleBackColor = true;
            this.partMarkButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
            // 
            // collectionNamePanel
            // 
            this.structuresExtender.SetAttributeName(this.collectionNamePanel, null);
            this.structuresExtender.SetAttributeTypeName(this.collectionNamePanel, null);
            this.structuresExtender.SetBindPropertyName(this.collectionNamePanel, null);
            this.collectionNamePanel.Controls.Add(this.collectionNameButton);
            this.collectionNamePanel.Location = new System.Drawing.Point(3, 96);
            this.collectionNamePanel.Name = "collectionNamePanel";
            this.collectionNamePanel.Size = new System.Drawing.Size(58, 25);
            this.collectionNamePanel.TabIndex = 10;
            // 
            // collectionNameButton
            // 
            this.structuresExtender.SetAttributeName(this.collectionNameButton, null);
            this.structuresExtender.SetAttributeTypeName(this.collectionNameButton, null);
            this.collectionNameButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.structuresExtender.SetBindPropertyName(this.collectionNameButton, null);
            this.collectionNameButton.Location = new System.Drawing.Point(0, 0);
            this.collectionNameButton.Name = ResourceStrings.GetString(7649);
            this.collectionNameButton.Size = new System.Drawing.Size(58, 23);
            this.collectionNameButton.TabIndex = 5;
            this.collectionNameButton.Text = "LINE";
            this.collectionNameButton.UseVisualStyleBackColor = true;
            this.collectionNameButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
            // 
            // collectionNumberPanel
            // 
            this.structuresExtender.SetAttributeName(this.collectionNumberPanel, null);
            this.structuresExtender.SetAttributeTypeName(this.collectionNumberPanel, null);
            this.structuresExtender.SetBindPropertyName(this.collectionNumberPanel, null);
            this.collectionNumberPanel.Controls.Add(this.collectionNumberButton);
            this.collectionNumberPanel.Location = new System.Drawing.Point(3, 127);
            this.collectionNumberPanel.Name = "collectionNumberPanel";
            this.collectionNumberPanel.Size = new System.Drawing.Size(58, 25);
            this.collectionNumberPanel.TabIndex = 10;
            // 
            // collectionNumberButton
            // 
            this.structuresExtender.SetAttributeName(this.collectionNumberButton, null);
            this.structuresExtender.SetAttributeTypeName(this.collectionNumberButton, null);
            this.collectionNumberButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.structuresExtender.SetBindPropertyName(this.collectionNumberButton, null);
            this.collectionNumberButton.Location = new System.Drawing.Point(0, 0);
            this.collectionNumberButton.Name = ResourceStrings.GetString(542);
            this.collectionNumberButton.Size = new System.Drawing.Size(58, 23);
            this.collectionNumberButton.TabIndex = 5;
            this.collectionNumberButton.Text = "NUM";
            this.collectionNumberButton.UseVisualStyleBackColor = true;
            this.collectionNumberButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
            // 
            // panel22
            // 
            this.structuresExtender.SetAttributeName(this.panel22, null);
            this.structuresExtender.SetAttributeTypeName(this.panel22, null);
            this.structuresExtender.SetBindPropertyName(this.panel22, null);
            this.panel22.Controls.Add(this.keyButton1);
            this.panel22.Location = new System.Drawing.Point(3, 158);
            this.panel22.Name = ResourceStrings.GetString(218);
            this.panel22.Size = new System.Drawing.Size(58, 25);
            this.panel22.TabIndex = 11;
            // 
            // keyButton1
            // 
            this.structuresExtender.SetAttributeName(this.keyButton1, null);
            this.structuresExtender.SetAttributeTypeName(this.keyButton1, null);
            this.keyButton1.Dock = System.Windows.Forms.DockStyle.Top;
            this.structuresExtender.SetBindPropertyName(this.keyButton1, null);
            this.keyButton1.Location = new System.Drawing.Point(0, 0);
            this.keyButton1.Name = ResourceStrings.GetString(535);
            this.keyButton1.Size = new System.Drawing.Size(58, 23);
            this.keyButton1.TabIndex = 5;
            this.keyButton1.Text = ResourceStrings.GetString(5550);
            this.keyButton1.UseVisualStyleBackColor = true;
            this.keyButton1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
            // 
            // groupBox2
            // 
            this.structuresExtender.SetAttributeName(this.groupBox2, null);
            this.structuresExtender.SetAttributeTypeName(this.groupBox2, null);
            this.structuresExtender.SetBindPropertyName(this.groupBox2, null);
            this.groupBox2.Controls.Add(this.rightFlowLayoutPanel);
            this.groupBox2.Location = new System.Drawing.Point(498, 100);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(72, 341);
            this.groupBox2.TabIndex = 7;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "E.3";
            // 
            // groupBox6
            // 
            this.structuresExtender.SetAttributeName(this.groupBox6, null);
            this.structuresExtender.SetAttributeTypeName(this.groupBox6, null);
            this.structuresExtender.SetBindPropertyName(this.groupBox6, null);
            this.groupBox6.Controls.Add(this.leftFlowLayoutPanel);
            this.groupBox6.Location = new System.Drawing.Point(3, 100);
            this.groupBox6.Name = ResourceStrings.GetString(251);
            this.groupBox6.Size = new System.Drawing.Size(120, 341);
            this.groupBox6.TabIndex = 7;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = ResourceStrings.GetString(245);
            // 
            // leftFlowLayoutPanel
            // 
            this.leftFlowLayoutPanel.AllowDrop = true;
            this.structuresExtender.SetAttributeName(this.leftFlowLayoutPanel, null);
            this.structuresExtender.SetAttributeTypeName(this.leftFlowLayoutPanel, null);
            this.structuresExtender.SetBindPropertyName(this.leftFlowLayoutPanel, null);
            this.leftFlowLayoutPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.leftFlowLayoutPanel.Controls.Add(this.panel2);
            this.leftFlowLayoutPanel.Controls.Add(this.panel13);
            this.leftFlowLayoutPanel.Controls.Add(this.panel14);
            this.leftFlowLayoutPanel.Controls.Add(this.panel15);
            this.leftFlowLayoutPanel.Controls.Add(this.panel16);
            this.leftFlowLayoutPanel.Controls.Add(this.panel17);
            this.leftFlowLayoutPanel.Controls.Add(this.panel18);
            this.leftFlowLayoutPanel.Controls.Add(this.panel19);
            this.leftFlowLayoutPanel.Controls.Add(this.panel20);
            this.leftFlowLayoutPanel.Controls.Add(this.panel21);
            this.leftFlowLayoutPanel.Controls.Add(this.panel23);
            this.leftFlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.leftFlowLayoutPanel.Location = new System.Drawing.Point(3, 16);
            this.leftFlowLayoutPanel.Name = ResourceStrings.GetString(226);
            this.leftFlowLayoutPanel.Size = new System.Drawing.Size(114, 322);
            this.leftFlowLayoutPanel.TabIndex = 3;
            this.leftFlowLayoutPanel.DragDrop += new System.Windows.Forms.DragEventHandler(this.OnDragDrop);
            this.leftFlowLayoutPanel.DragEnter += new System.Windows.Forms.DragEventHandler(this.OnDragEnter);
            // 
            // panel2
            // 
            this.structuresExtender.SetAttributeName(this.panel2, null);
            this.structuresExtender.SetAttributeTypeName(this.panel2, null);
            this.structuresExtender.SetBindPropertyName(this.panel2, null);
            this.panel2.Controls.Add(this.partMarkTopMarkButton);
            this.panel2.Location = new System.Drawing.Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(105, 23);
            this.panel2.TabIndex = 17;
            // 
            // partMarkTopMarkButton
            // 
            this.structuresExtender.SetAttributeName(this.partMarkTopMarkButton, null);
            this.structuresExtender.SetAttributeTypeName(this.partMarkTopMarkButton, null);
            this.partMarkTopMarkButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.structuresExtender.SetBindPropertyName(this.partMarkTopMarkButton, null);
            this.partMarkTopMarkButton.Location = new System.Drawing.Point(0, 0);
            this.partMarkTopMarkButton.Name = ResourceStrings.GetString(650);
            this.partMarkTopMarkButton.Size = new System.Drawing.Size(105, 23);
            this.partMarkTopMarkButton.TabIndex = 2;
            this.partMarkTopMarkButton.Text = "TEST - All Chars:{«,»,‹,›,”,“,’,‘,£,...,€,∑}";
            this.partMarkTopMarkButton.UseVisualStyleBackColor = true;
            this.partMarkTopMarkButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
            // 
            // panel13
            // 
            this.structuresExtender.SetAttributeName(this.panel13, null);
            this.structuresExtender.SetAttributeTypeName(this.panel13, null);
            this.structuresExtender.SetBindPropertyName(this.panel13, null);
            this.panel13.Controls.Add(this.partMarkPMarkButton);
            this.panel13.Location = new System.Drawing.Point(3, 32);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(105, 23);
            this.panel13.TabIndex = 16;
            // 
            // partMarkPMarkButton
            // 
            this.structuresExtender.SetAttributeName(this.partMarkPMarkButton, null);
            this.structuresExtender.SetAttributeTypeName(this.partMarkPMarkButton, null);
            this.partMarkPMarkButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.structuresExtender.SetBindPropertyName(this.partMarkPMarkButton, null);
            this.partMarkPMarkButton.Location = new System.Drawing.Point(0, 0);
            this.partMarkPMarkButton.Name = ResourceStrings.GetString(697);
            this.partMarkPMarkButton.Size = new System.Drawing.Size(105, 23);
            this.partMarkPMarkButton.TabIndex = 2;
            this.partMarkPMarkButton.Text = "TEST - Braces:{[,(,<,{,⌈,⌊,⦉,⦋,⦍,⦏,⦇,⦉,⟨,⟨⦈,⟦,⧙,⟪,⦗,⦕}";
            this.partMarkPMarkButton.UseVisualStyleBackColor = true;
            this.partMarkPMarkButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
            // 
            // panel14
            // 
            this.structuresExtender.SetAttributeName(this.panel14, null);
            this.structuresExtender.SetAttributeTypeName(this.panel14, null);
            this.structuresExtender.SetBindPropertyName(this.panel14, null);
            this.panel14.Controls.Add(this.partMarkPropertiesButton);
            this.panel14.Location = new System.Drawing.Point(3, 61);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(105, 23);
            this.panel14.TabIndex = 17;
            // 
            // partMarkPropertiesButton
            // 
            this.structuresExtender.SetAttributeName(this.partMarkPropertiesButton, null);
            this.structuresExtender.SetAttributeTypeName(this.partMarkPropertiesButton, null);
            this.partMarkPropertiesButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.structuresExtender.SetBindPropertyName(this.partMarkPropertiesButton, null);
            this.partMarkPropertiesButton.Location = new System.Drawing.Point(0, 0);
            this.partMarkPropertiesButton.Name = ResourceStrings.GetString(682);
            this.partMarkPropertiesButton.Size = new System.Drawing.Size(105, 23);
            this.partMarkPropertiesButton.TabIndex = 2;
            this.partMarkPropertiesButton.Text = "NUM ∀";
            this.partMarkPropertiesButton.UseVisualStyleBackColor = true;
            this.partMarkPropertiesButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
            // 
            // panel15
            // 
            this.structuresExtender.SetAttributeName(this.panel15, null);
            this.structuresExtender.SetAttributeTypeName(this.panel15, null);
            this.structuresExtender.SetBindPropertyName(this.panel15, null);
            this.panel15.Controls.Add(this.partMarkNameOriginButton);
            this.panel15.Location = new System.Drawing.Point(3, 90);
            this.panel15.Name = "panel15";
            this.panel15.Size = new System.Drawing.Size(105, 23);
            this.panel15.TabIndex = 18;
            // 
            // partMarkNameOriginButton
            // 
            this.structuresExtender.SetAttributeName(this.partMarkNameOriginButton, null);
            this.structuresExtender.SetAttributeTypeName(this.partMarkNameOriginButton, null);
            this.partMarkNameOriginButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.structuresExtender.SetBindPropertyName(this.partMarkNameOriginButton, null);
            this.partMarkNameOriginButton.Location = new System.Drawing.Point(0, 0);
            this.partMarkNameOriginButton.Name = ResourceStrings.GetString(732);
            this.partMarkNameOriginButton.Size = new System.Drawing.Size(105, 23);
            this.partMarkNameOriginButton.TabIndex = 2;
            this.partMarkNameOriginButton.Text = "{_,-,@,≠,≤,≥,...}";
            this.partMarkNameOriginButton.UseVisualStyleBackColor = true;
            this.partMarkNameOriginButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
            // 
            // panel16
            // 
            this.structuresExtender.SetAttributeName(this.panel16, null);
            this.structuresExtender.SetAttributeTypeName(this.panel16, null);
            this.structuresExtender.SetBindPropertyName(this.panel16, null);
            this.panel16.Controls.Add(this.partMarkReleaseButton);
            this.panel16.Location = new System.Drawing.Point(3, 119);
            this.panel16.Name = "panel16";
            this.panel16.Size = new System.Drawing.Size(105, 23);
            this.panel16.TabIndex = 17;
            // 
            // partMarkReleaseButton
            // 
            this.structuresExtender.SetAttributeName(this.partMarkReleaseButton, null);
            this.structuresExtender.SetAttributeTypeName(this.partMarkReleaseButton, null);
            this.partMarkReleaseButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.structuresExtender.SetBindPropertyName(this.partMarkReleaseButton, null);
            this.partMarkReleaseButton.Location = new System.Drawing.Point(0, 0);
            this.partMarkReleaseButton.Name = ResourceStrings.GetString(717);
            this.partMarkReleaseButton.Size = new System.Drawing.Size(105, 23);
            this.partMarkReleaseButton.TabIndex = 2;
            this.partMarkReleaseButton.Text = "∑ Set {∀,¶,¥,£}";
            this.partMarkReleaseButton.UseVisualStyleBackColor = true;
            this.partMarkReleaseButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
            // 
            // panel17
            // 
            this.structuresExtender.SetAttributeName(this.panel17, null);
            this.structuresExtender.SetAttributeTypeName(this.panel17, null);
            this.structuresExtender.SetBindPropertyName(this.panel17, null);
            this.panel17.Controls.Add(this.partMarkNumberButton);
            this.panel17.Location = new System.Drawing.Point(3, 148);
            this.panel17.Name = "panel17";
            this.panel17.Size = new System.Drawing.Size(105, 23);
            this.panel17.TabIndex = 17;
            // 
            // partMarkNumberButton
            // 
            this.structuresExtender.SetAttributeName(this.partMarkNumberButton, null);
            this.structuresExtender.SetAttributeTypeName(this.partMarkNumberButton, null);
            this.partMarkNumberButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.structuresExtender.SetBindPropertyName(this.partMarkNumberButton, null);
            this.partMarkNumberButton.Location = new System.Drawing.Point(0, 0);
            this.partMarkNumberButton.Name = ResourceStrings.GetString(767);
            this.partMarkNumberButton.Size = new System.Drawing.Size(105, 23);
            this.partMarkNumberButton.TabIndex = 2;
            this.partMarkNumberButton.Text = "№ :{0,1,2,3,...,44,45,46,47,48,49}";
            this.partMarkNumberButton.UseVisualStyleBackColor = true;
            this.partMarkNumberButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
            // 
            // panel18
            // 
            this.structuresExtender.SetAttributeName(this.panel18, null);
            this.structuresExtender.SetAttributeTypeName(this.panel18, null);
            this.structuresExtender.SetBindPropertyName(this.panel18, null);
            this.panel18.Controls.Add(this.partMarkAmountItemButton);
            this.panel18.Location = new System.Drawing.Point(3, 177);
            this.panel18.Name = "panel18";
            this.panel18.Size = new System.Drawing.Size(105, 23);
            this.panel18.TabIndex = 17;
            // 
            // partMarkAmountItemButton
            // 
            this.structuresExtender.SetAttributeName(this.partMarkAmountItemButton, null);
            this.structuresExtender.SetAttributeTypeName(this.partMarkAmountItemButton, null);
            this.partMarkAmountItemButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.structuresExtender.SetBindPropertyName(this.partMarkAmountItemButton, null);
            this.partMarkAmountItemButton.Location = new System.Drawing.Point(0, 0);
            this.partMarkAmountItemButton.Name = ResourceStrings.GetString(738);
            this.partMarkAmountItemButton.Size = new System.Drawing.Size(105, 23);
            this.partMarkAmountItemButton.TabIndex = 2;
            this.partMarkAmountItemButton.Text = "pPaI_0_Any";
            this.partMarkAmountItemButton.UseVisualStyleBackColor = true;
            this.partMarkAmountItemButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
            // 
            // panel19
            // 
            this.structuresExtender.SetAttributeName(this.panel19, null);
            this.structuresExtender.SetAttributeTypeName(this.panel19, null);
            this.structuresExtender.SetBindPropertyName(this.panel19, null);
            this.panel19.Controls.Add(this.partMarkCountryButton);
            this.panel19.Location = new System.Drawing.Point(3, 206);
            this.panel19.Name = "panel19";
            this.panel19.Size = new System.Drawing.Size(105, 23);
            this.panel19.TabIndex = 19;
            // 
            // partMarkCountryButton
            // 
            this.structuresExtender.SetAttributeName(this.partMarkCountryButton, null);
            this.structuresExtender.SetAttributeTypeName(this.partMarkCountryButton, null);
            this.partMarkCountryButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.structuresExtender.SetBindPropertyName(this.partMarkCountryButton, null);
            this.partMarkCountryButton.Location = new System.Drawing.Point(0, 0);
            this.partMarkCountryButton.Name = ResourceStrings.GetString(790);
            this.partMarkCountryButton.Size = new System.Drawing.Size(105, 23);
            this.partMarkCountryButton.TabIndex = 2;
            this.partMarkCountryButton.Text = "TEST - All Chars:{«,»,‹,›,”,“,’,‘,£,...,€,∑}";
            this.partMarkCountryButton.UseVisualStyleBackColor = true;
            this.partMarkCountryButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
            // 
            // panel20
            // 
            this.structuresExtender.SetAttributeName(this.panel20, null);
            this.structuresExtender.SetAttributeTypeName(this.panel20, null);
            this.structuresExtender.SetBindPropertyName(this.panel20, null);
            this.panel20.Controls.Add(this.partMarkMassButton);
            this.panel20.Location = new System.Drawing.Point(3, 235);
            this.panel20.Name = "panel20";
            this.panel20.Size = new System.Drawing.Size(105, 23);
            this.panel20.TabIndex = 17;
            // 
            // partMarkMassButton
            // 
            this.structuresExtender.SetAttributeName(this.partMarkMassButton, null);
            this.structuresExtender.SetAttributeTypeName(this.partMarkMassButton, null);
            this.partMarkMassButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.structuresExtender.SetBindPropertyName(this.partMarkMassButton, null);
            this.partMarkMassButton.Location = new System.Drawing.Point(0, 0);
            this.partMarkMassButton.Name = ResourceStrings.GetString(824);
            this.partMarkMassButton.Size = new System.Drawing.Size(105, 23);
            this.partMarkMassButton.TabIndex = 2;
            this.partMarkMassButton.Text = "pPM_0.5_Kilo";
            this.partMarkMassButton.UseVisualStyleBackColor = true;
            this.partMarkMassButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
            // 
            // panel21
            // 
            this.structuresExtender.SetAttributeName(this.panel21, null);
            this.structuresExtender.SetAttributeTypeName(this.panel21, null);
            this.structuresExtender.SetBindPropertyName(this.panel21, null);
            this.panel21.Controls.Add(this.partMarkLengthButton);
            this.panel21.Location = new System.Drawing.Point(3, 264);
            this.panel21.Name = "panel21";
            this.panel21.Size = new System.Drawing.Size(105, 23);
            this.panel21.TabIndex = 17;
            // 
            // partMarkLengthButton
            // 
            this.structuresExtender.SetAttributeName(this.partMarkLengthButton, null);
            this.structuresExtender.SetAttributeTypeName(this.partMarkLengthButton, null);
            this.partMarkLengthButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.structuresExtender.SetBindPropertyName(this.partMarkLengthButton, null);
            this.partMarkLengthButton.Location = new System.Drawing.Point(0, 0);
            this.partMarkLengthButton.Name = ResourceStrings.GetString(808);
            this.partMarkLengthButton.Size = new System.Drawing.Size(105, 23);
            this.partMarkLengthButton.TabIndex = 2;
            this.partMarkLengthButton.Text = "pPL_0.5_Meter";
            this.partMarkLengthButton.UseVisualStyleBackColor = true;
            this.partMarkLengthButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
            // 
            // panel23
            // 
            this.structuresExtender.SetAttributeName(this.panel23, null);
            this.structuresExtender.SetAttributeTypeName(this.panel23, null);
            this.structuresExtender.SetBindPropertyName(this.panel23, null);
            this.panel23.Controls.Add(this.keyButton2);
            this.panel23.Location = new System.Drawing.Point(3, 293);
            this.panel23.Name = ResourceStrings.GetString(1596);
            this.panel23.Size = new System.Drawing.Size(105, 23);
            this.panel23.TabIndex = 20;
            // 
            // keyButton2
            // 
            this.structuresExtender.SetAttributeName(this.keyButton2, null);
            this.structuresExtender.SetAttributeTypeName(this.keyButton2, null);
            this.keyButton2.Dock = System.Windows.Forms.DockStyle.Top;
            this.structuresExtender.SetBindPropertyName(this.keyButton2, null);
            this.keyButton2.Location = new System.Drawing.Point(0, 0);
            this.keyButton2.Name = ResourceStrings.GetString(7562);
            this.keyButton2.Size = new System.Drawing.Size(105, 23);
            this.keyButton2.TabIndex = 2;
            this.keyButton2.Text = ResourceStrings.GetString(1588);
            this.keyButton2.UseVisualStyleBackColor = true;
            this.keyButton2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
            // 
            // groupBox3
            // 
            this.structuresExtender.SetAttributeName(this.groupBox3, null);
            this.structuresExtender.SetAttributeTypeName(this.groupBox3, null);
            this.structuresExtender.SetBindPropertyName(this.groupBox3, null);
            this.groupBox3.Controls.Add(this.flowLayoutPanel2);
            this.groupBox3.Location = new System.Drawing.Point(129, 100);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(120, 341);
            this.groupBox3.TabIndex = 8;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "E.2";
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.AllowDrop = true;
            this.structuresExtender.SetAttributeName(this.flowLayoutPanel2, null);
            this.structuresExtender.SetAttributeTypeName(this.flowLayoutPanel2, null);
            this.structuresExtender.SetBindPropertyName(this.flowLayoutPanel2, null);
            this.flowLayoutPanel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.flowLayoutPanel2.Controls.Add(this.panel1);
            this.flowLayoutPanel2.Controls.Add(this.panel4);
            this.flowLayoutPanel2.Controls.Add(this.panel5);
            this.flowLayoutPanel2.Controls.Add(this.panel6);
            this.flowLayoutPanel2.Controls.Add(this.panel7);
            this.flowLayoutPanel2.Controls.Add(this.panel8);
            this.flowLayoutPanel2.Controls.Add(this.panel9);
            this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(3, 16);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(114, 322);
            this.flowLayoutPanel2.TabIndex = 3;
            this.flowLayoutPanel2.DragDrop += new System.Windows.Forms.DragEventHandler(this.OnDragDrop);
            this.flowLayoutPanel2.DragEnter += new System.Windows.Forms.DragEventHandler(this.OnDragEnter);
            // 
            // panel1
            // 
            this.structuresExtender.SetAttributeName(this.panel1, null);
            this.structuresExtender.SetAttributeTypeName(this.panel1, null);
            this.structuresExtender.SetBindPropertyName(this.panel1, null);
            this.panel1.Controls.Add(this.collectionProjectButton);
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(105, 23);
            this.panel1.TabIndex = 17;
            // 
            // collectionProjectButton
            // 
            this.structuresExtender.SetAttributeName(this.collectionProjectButton, null);
            this.structuresExtender.SetAttributeTypeName(this.collectionProjectButton, null);
            this.collectionProjectButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.structuresExtender.SetBindPropertyName(this.collectionProjectButton, null);
            this.collectionProjectButton.Location = new System.Drawing.Point(0, 0);
            this.collectionProjectButton.Name = ResourceStrings.GetString(856);
            this.collectionProjectButton.Size = new System.Drawing.Size(105, 23);
            this.collectionProjectButton.TabIndex = 2;
            this.collectionProjectButton.Text = "NUM";
            this.collectionProjectButton.UseVisualStyleBackColor = true;
            this.collectionProjectButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
            // 
            // panel4
            // 
            this.structuresExtender.SetAttributeName(this.panel4, null);
            this.structuresExtender.SetAttributeTypeName(this.panel4, null);
            this.structuresExtender.SetBindPropertyName(this.panel4, null);
            this.panel4.Controls.Add(this.collectionPaperMassButton);
            this.panel4.Location = new System.Drawing.Point(3, 32);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(105, 23);
            this.panel4.TabIndex = 17;
            // 
            // collectionPaperMassButton
            // 
            this.structuresExtender.SetAttributeName(this.collectionPaperMassButton, null);
            this.structuresExtender.SetAttributeTypeName(this.collectionPaperMassButton, null);
            this.collectionPaperMassButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.structuresExtender.SetBindPropertyName(this.collectionPaperMassButton, null);
            this.collectionPaperMassButton.Location = new System.Drawing.Point(0, 0);
            this.collectionPaperMassButton.Name = ResourceStrings.GetString(888);
            this.collectionPaperMassButton.Size = new System.Drawing.Size(105, 23);
            this.collectionPaperMassButton.TabIndex = 2;
            this.collectionPaperMassButton.Text = "NUM";
            this.collectionPaperMassButton.UseVisualStyleBackColor = true;
            this.collectionPaperMassButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
            // 
            // panel5
            // 
            this.structuresExtender.SetAttributeName(this.panel5, null);
            this.structuresExtender.SetAttributeTypeName(this.panel5, null);
            this.structuresExtender.SetBindPropertyName(this.panel5, null);
            this.panel5.Controls.Add(this.collectionPaperSizeButton);
            this.panel5.Location = new System.Drawing.Point(3, 61);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(105, 39);
            this.panel5.TabIndex = 17;
            // 
            // collectionPaperSizeButton
            // 
            this.structuresExtender.SetAttributeName(this.collectionPaperSizeButton, null);
            this.structuresExtender.SetAttributeTypeName(this.collectionPaperSizeButton, null);
            this.collectionPaperSizeButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.structuresExtender.SetBindPropertyName(this.collectionPaperSizeButton, null);
            this.collectionPaperSizeButton.Location = new System.Drawing.Point(0, 0);
            this.collectionPaperSizeButton.Name = ResourceStrings.GetString(874);
            this.collectionPaperSizeButton.Size = new System.Drawing.Size(105, 39);
            this.collectionPaperSizeButton.TabIndex = 2;
            this.collectionPaperSizeButton.Text = "NUM";
            this.collectionPaperSizeButton.UseVisualStyleBackColor = true;
            this.collectionPaperSizeButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
            // 
            // panel6
            // 
            this.structuresExtender.SetAttributeName(this.panel6, null);
            this.structuresExtender.SetAttributeTypeName(this.panel6, null);
            this.structuresExtender.SetBindPropertyName(this.panel6, null);
            this.panel6.Controls.Add(this.collectionSheetButton);
            this.panel6.Location = new System.Drawing.Point(3, 106);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(105, 39);
            this.panel6.TabIndex = 17;
            // 
            // collectionSheetButton
            // 
            this.structuresExtender.SetAttributeName(this.collectionSheetButton, null);
            this.structuresExtender.SetAttributeTypeName(this.collectionSheetButton, null);
            this.collectionSheetButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.structuresExtender.SetBindPropertyName(this.collectionSheetButton, null);
            this.collectionSheetButton.Location = new System.Drawing.Point(0, 0);
            this.collectionSheetButton.Name = ResourceStrings.GetString(913);
            this.collectionSheetButton.Size = new System.Drawing.Size(105, 39);
            this.collectionSheetButton.TabIndex = 2;
            this.collectionSheetButton.Text = "Лист:*";
            this.collectionSheetButton.UseVisualStyleBackColor = true;
            this.collectionSheetButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
            // 
            // panel7
            // 
            this.structuresExtender.SetAttributeName(this.panel7, null);
            this.structuresExtender.SetAttributeTypeName(this.panel7, null);
            this.structuresExtender.SetBindPropertyName(this.panel7, null);
            this.panel7.Controls.Add(this.collectionSheetDateButton);
            this.panel7.Location = new System.Drawing.Point(3, 151);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(105, 23);
            this.panel7.TabIndex = 16;
            // 
            // collectionSheetDateButton
            // 
            this.structuresExtender.SetAttributeName(this.collectionSheetDateButton, null);
            this.structuresExtender.SetAttributeTypeName(this.collectionSheetDateButton, null);
            this.collectionSheetDateButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.structuresExtender.SetBindPropertyName(this.collectionSheetDateButton, null);
            this.collectionSheetDateButton.Location = new System.Drawing.Point(0, 0);
            this.collectionSheetDateButton.Name = ResourceStrings.GetString(840);
            this.collectionSheetDateButton.Size = new System.Drawing.Size(105, 23);
            this.collectionSheetDateButton.TabIndex = 2;
            this.collectionSheetDateButton.Text = "NUM";
            this.collectionSheetDateButton.UseVisualStyleBackColor = true;
            this.collectionSheetDateButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
            // 
            // panel8
            // 
            this.structuresExtender.SetAttributeName(this.panel8, null);
            this.structuresExtender.SetAttributeTypeName(this.panel8, null);
            this.structuresExtender.SetBindPropertyName(this.panel8, null);
            this.panel8.Controls.Add(this.collectionSheetUserButton);
            this.panel8.Location = new System.Drawing.Point(3, 180);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(105, 23);
            this.panel8.TabIndex = 17;
            // 
            // collectionSheetUserButton
            // 
            this.structuresExtender.SetAttributeName(this.collectionSheetUserButton, null);
            this.structuresExtender.SetAttributeTypeName(this.collectionSheetUserButton, null);
            this.collectionSheetUserButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.structuresExtender.SetBindPropertyName(this.collectionSheetUserButton, null);
            this.collectionSheetUserButton.Location = new System.Drawing.Point(0, 0);
            this.collectionSheetUserButton.Name = ResourceStrings.GetString(7543);
            this.collectionSheetUserButton.Size = new System.Drawing.Size(105, 23);
            this.collectionSheetUserButton.TabIndex = 2;
            this.collectionSheetUserButton.Text = "NUM";
            this.collectionSheetUserButton.UseVisualStyleBackColor = true;
            this.collectionSheetUserButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
            // 
            // panel9
            // 
            this.structuresExtender.SetAttributeName(this.panel9, null);
            this.structuresExtender.SetAttributeTypeName(this.panel9, null);
            this.structuresExtender.SetBindPropertyName(this.panel9, null);
            this.panel9.Controls.Add(this.collectionTagMarkButton);
            this.panel9.Location = new System.Drawing.Point(3, 209);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(105, 23);
            this.panel9.TabIndex = 17;
            // 
            // collectionTagMarkButton
            // 
            this.structuresExtender.SetAttributeName(this.collectionTagMarkButton, null);
            this.structuresExtender.SetAttributeTypeName(this.collectionTagMarkButton, null);
            this.collectionTagMarkButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.structuresExtender.SetBindPropertyName(this.collectionTagMarkButton, null);
            this.collectionTagMarkButton.Location = new System.Drawing.Point(0, 0);
            this.collectionTagMarkButton.Name = ResourceStrings.GetString(7579);
            this.collectionTagMarkButton.Size = new System.Drawing.Size(105, 23);
            this.collectionTagMarkButton.TabIndex = 2;
            this.collectionTagMarkButton.Text = "NUM";
            this.collectionTagMarkButton.UseVisualStyleBackColor = true;
            this.collectionTagMarkButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
            // 
            // groupBox4
            // 
            this.structuresExtender.SetAttributeName(this.groupBox4, null);
            this.structuresExtender.SetAttributeTypeName(this.groupBox4, null);
            this.structuresExtender.SetBindPropertyName(this.groupBox4, null);
            this.groupBox4.Controls.Add(this.rightDwgFlowLayoutPanel);
            this.groupBox4.Location = new System.Drawing.Point(252, 100);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(120, 341);
            this.groupBox4.TabIndex = 8;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "E.1";
            // 
            // rightDwgFlowLayoutPanel
            // 
            this.rightDwgFlowLayoutPanel.AllowDrop = true;
            this.structuresExtender.SetAttributeName(this.rightDwgFlowLayoutPanel, null);
            this.structuresExtender.SetAttributeTypeName(this.rightDwgFlowLayoutPanel, null);
            this.structuresExtender.SetBindPropertyName(this.rightDwgFlowLayoutPanel, null);
            this.rightDwgFlowLayoutPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.rightDwgFlowLayoutPanel.Controls.Add(this.panel10);
            this.rightDwgFlowLayoutPanel.Controls.Add(this.panel11);
            this.rightDwgFlowLayoutPanel.Controls.Add(this.panel12);
            this.rightDwgFlowLayoutPanel.Controls.Add(this.panel24);
            this.rightDwgFlowLayoutPanel.Controls.Add(this.panel25);
            this.rightDwgFlowLayoutPanel.Controls.Add(this.panel26);
            this.rightDwgFlowLayoutPanel.Controls.Add(this.panel27);
            this.rightDwgFlowLayoutPanel.Controls.Add(this.panel28);
            this.rightDwgFlowLayoutPanel.Controls.Add(this.panel29);
            this.rightDwgFlowLayoutPanel.Controls.Add(this.panel30);
            this.rightDwgFlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rightDwgFlowLayoutPanel.Location = new System.Drawing.Point(3, 16);
            this.rightDwgFlowLayoutPanel.Name = "rightDwgFlowLayoutPanel";
            this.rightDwgFlowLayoutPanel.Size = new System.Drawing.Size(114, 322);
            this.rightDwgFlowLayoutPanel.TabIndex = 3;
            this.rightDwgFlowLayoutPanel.DragDrop += new System.Windows.Forms.DragEventHandler(this.OnDragDrop);
            this.rightDwgFlowLayoutPanel.DragEnter += new System.Windows.Forms.DragEventHandler(this.OnDragEnter);
            // 
            // panel10
            // 
            this.structuresExtender.SetAttributeName(this.panel10, null);
            this.structuresExtender.SetAttributeTypeName(this.panel10, null);
            this.structuresExtender.SetBindPropertyName(this.panel10, null);
            this.panel10.Controls.Add(this.collectionTotalAmountButton);
            this.panel10.Location = new System.Drawing.Point(3, 3);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(105, 23);
            this.panel10.TabIndex = 16;
            // 
            // collectionTotalAmountButton
            // 
            this.structuresExtender.SetAttributeName(this.collectionTotalAmountButton, null);
            this.structuresExtender.SetAttributeTypeName(this.collectionTotalAmountButton, null);
            this.collectionTotalAmountButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.structuresExtender.SetBindPropertyName(this.collectionTotalAmountButton, null);
            this.collectionTotalAmountButton.Location = new System.Drawing.Point(0, 0);
            this.collectionTotalAmountButton.Name = ResourceStrings.GetString(955);
            this.collectionTotalAmountButton.Size = new System.Drawing.Size(105, 23);
            this.collectionTotalAmountButton.TabIndex = 2;
            this.collectionTotalAmountButton.Text = "NUM";
            this.collectionTotalAmountButton.UseVisualStyleBackColor = true;
            this.collectionTotalAmountButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
            // 
            // panel11
            // 
            this.structuresExtender.SetAttributeName(this.panel11, null);
            this.structuresExtender.SetAttributeTypeName(this.panel11, null);
            this.structuresExtender.SetBindPropertyName(this.panel11, null);
            this.panel11.Controls.Add(this.collectionTotalLengthButton);
            this.panel11.Location = new System.Drawing.Point(3, 32);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(105, 23);
            this.panel11.TabIndex = 17;
            // 
            // collectionTotalLengthButton
            // 
            this.structuresExtender.SetAttributeName(this.collectionTotalLengthButton, null);
            this.structuresExtender.SetAttributeTypeName(this.collectionTotalLengthButton, null);
            this.collectionTotalLengthButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.structuresExtender.SetBindPropertyName(this.collectionTotalLengthButton, null);
            this.collectionTotalLengthButton.Location = new System.Drawing.Point(0, 0);
            this.collectionTotalLengthButton.Name = ResourceStrings.GetString(951);
            this.collectionTotalLengthButton.Size = new System.Drawing.Size(105, 23);
            this.collectionTotalLengthButton.TabIndex = 2;
            this.collectionTotalLengthButton.Text = "NUM:000";
            this.collectionTotalLengthButton.UseVisualStyleBackColor = true;
            this.collectionTotalLengthButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
            // 
            // panel12
            // 
            this.structuresExtender.SetAttributeName(this.panel12, null);
            this.structuresExtender.SetAttributeTypeName(this.panel12, null);
            this.structuresExtender.SetBindPropertyName(this.panel12, null);
            this.panel12.Controls.Add(this.partMarkCastUnitPositionButton);
            this.panel12.Location = new System.Drawing.Point(3, 61);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(105, 23);
            this.panel12.TabIndex = 17;
            // 
            // partMarkCastUnitPositionButton
            // 
            this.structuresExtender.SetAttributeName(this.partMarkCastUnitPositionButton, null);
            this.structuresExtender.SetAttributeTypeName(this.partMarkCastUnitPositionButton, null);
            this.partMarkCastUnitPositionButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.structuresExtender.SetBindPropertyName(this.partMarkCastUnitPositionButton, null);
            this.partMarkCastUnitPositionButton.Location = new System.Drawing.Point(0, 0);
            this.partMarkCastUnitPositionButton.Name = ResourceStrings.GetString(934);
            this.partMarkCastUnitPositionButton.Size = new System.Drawing.Size(105, 23);
            this.partMarkCastUnitPositionButton.TabIndex = 2;
            this.partMarkCastUnitPositionButton.Text = "AA";
            this.partMarkCastUnitPositionButton.UseVisualStyleBackColor = true;
            this.partMarkCastUnitPositionButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
            // 
            // panel24
            // 
            this.structuresExtender.SetAttributeName(this.panel24, null);
            this.structuresExtender.SetAttributeTypeName(this.panel24, null);
            this.structuresExtender.SetBindPropertyName(this.panel24, null);
            this.panel24.Controls.Add(this.keyButton3);
            this.panel24.Location = new System.Drawing.Point(3, 90);
            this.panel24.Name = ResourceStrings.GetString(1931);
            this.panel24.Size = new System.Drawing.Size(105, 23);
            this.panel24.TabIndex = 21;
            // 
            // keyButton3
            // 
            this.structuresExtender.SetAttributeName(this.keyButton3, null);
            this.structuresExtender.SetAttributeTypeName(this.keyButton3, null);
            this.keyButton3.Dock = System.Windows.Forms.DockStyle.Top;
            this.structuresExtender.SetBindPropertyName(this.keyButton3, null);
            this.keyButton3.Location = new System.Drawing.Point(0, 0);
            this.keyButton3.Name = ResourceStrings.GetString(982);
            this.keyButton3.Size = new System.Drawing.Size(105, 23);
            this.keyButton3.TabIndex = 2;
            this.keyButton3.Text = ResourceStrings.GetString(1923);
            this.keyButton3.UseVisualStyleBackColor = true;
            this.keyButton3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
            // 
            // panel25
            // 
            this.structuresExtender.SetAttributeName(this.panel25, null);
            this.structuresExtender.SetAttributeTypeName(this.panel25, null);
            this.structuresExtender.SetBindPropertyName(this.panel25, null);
            this.panel25.Controls.Add(this.keyButton4);
            this.panel25.Location = new System.Drawing.Point(3, 119);
            this.panel25.Name = ResourceStrings.GetString(1972);
            this.panel25.Size = new System.Drawing.Size(105, 23);
            this.panel25.TabIndex = 22;
            // 
            // keyButton4
            // 
            this.structuresExtender.SetAttributeName(this.keyButton4, null);
            this.structuresExtender.SetAttributeTypeName(this.keyButton4, null);
            this.keyButton4.Dock = System.Windows.Forms.DockStyle.Top;
            this.structuresExtender.SetBindPropertyName(this.keyButton4, null);
            this.keyButton4.Location = new System.Drawing.Point(0, 0);
            this.keyButton4.Name = ResourceStrings.GetString(964);
            this.keyButton4.Size = new System.Drawing.Size(105, 23);
            this.keyButton4.TabIndex = 2;
            this.keyButton4.Text = ResourceStrings.GetString(1964);
            this.keyButton4.UseVisualStyleBackColor = true;
            this.keyButton4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
            // 
            // panel26
            // 
            this.structuresExtender.SetAttributeName(this.panel26, null);
            this.structuresExtender.SetAttributeTypeName(this.panel26, null);
            this.structuresExtender.SetBindPropertyName(this.panel26, null);
            this.panel26.Controls.Add(this.keyButton5);
            this.panel26.Location = new System.Drawing.Point(3, 148);
            this.panel26.Name = ResourceStrings.GetString(2003);
            this.panel26.Size = new System.Drawing.Size(105, 39);
            this.panel26.TabIndex = 23;
            // 
            // keyButton5
            // 
            this.structuresExtender.SetAttributeName(this.keyButton5, null);
            this.structuresExtender.SetAttributeTypeName(this.keyButton5, null);
            this.keyButton5.Dock = System.Windows.Forms.DockStyle.Top;
            this.structuresExtender.SetBindPropertyName(this.keyButton5, null);
            this.keyButton5.Location = new System.Drawing.Point(0, 0);
            this.keyButton5.Name = ResourceStrings.GetString(1015);
            this.keyButton5.Size = new System.Drawing.Size(105, 39);
            this.keyButton5.TabIndex = 2;
            this.keyButton5.Text = ResourceStrings.GetString(1995);
            this.keyButton5.UseVisualStyleBackColor = true;
            this.keyButton5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
            // 
            // panel27
            // 
            this.structuresExtender.SetAttributeName(this.panel27, null);
            this.structuresExtender.SetAttributeTypeName(this.panel27, null);
            this.structuresExtender.SetBindPropertyName(this.panel27, null);
            this.panel27.Controls.Add(this.keyButton6);
            this.panel27.Location = new System.Drawing.Point(3, 193);
            this.panel27.Name = ResourceStrings.GetString(2046);
            this.panel27.Size = new System.Drawing.Size(105, 23);
            this.panel27.TabIndex = 26;
            // 
            // keyButton6
            // 
            this.structuresExtender.SetAttributeName(this.keyButton6, null);
            this.structuresExtender.SetAttributeTypeName(this.keyButton6, null);
            this.keyButton6.Dock = System.Windows.Forms.DockStyle.Top;
            this.structuresExtender.SetBindPropertyName(this.keyButton6, null);
            this.keyButton6.Location = new System.Drawing.Point(0, 0);
            this.keyButton6.Name = ResourceStrings.GetString(29);
            this.keyButton6.Size = new System.Drawing.Size(105, 23);
            this.keyButton6.TabIndex = 2;
            this.keyButton6.Text = ResourceStrings.GetString(2038);
            this.keyButton6.UseVisualStyleBackColor = true;
            this.keyButton6.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
            // 
            // panel28
            // 
            this.structuresExtender.SetAttributeName(this.panel28, null);
            this.structuresExtender.SetAttributeTypeName(this.panel28, null);
            this.structuresExtender.SetBindPropertyName(this.panel28, null);
            this.panel28.Controls.Add(this.keyButton7);
            this.panel28.Location = new System.Drawing.Point(3, 222);
            this.panel28.Name = ResourceStrings.GetString(2022);
            this.panel28.Size = new System.Drawing.Size(105, 23);
            this.panel28.TabIndex = 24;
            // 
            // keyButton7
            // 
            this.structuresExtender.SetAttributeName(this.keyButton7, null);
            this.structuresExtender.SetAttributeTypeName(this.keyButton7, null);
            this.keyButton7.Dock = System.Windows.Forms.DockStyle.Top;
            this.structuresExtender.SetBindPropertyName(this.keyButton7, null);
            this.keyButton7.Location = new System.Drawing.Point(0, 0);
            this.keyButton7.Name = ResourceStrings.GetString(10);
            this.keyButton7.Size = new System.Drawing.Size(105, 23);
            this.keyButton7.TabIndex = 2;
            this.keyButton7.Text = ResourceStrings.GetString(1054);
            this.keyButton7.UseVisualStyleBackColor = true;
            this.keyButton7.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
            // 
            // panel29
            // 
            this.structuresExtender.SetAttributeName(this.panel29, null);
            this.structuresExtender.SetAttributeTypeName(this.panel29, null);
            this.structuresExtender.SetBindPropertyName(this.panel29, null);
            this.panel29.Controls.Add(this.keyButton8);
            this.panel29.Location = new System.Drawing.Point(3, 251);
            this.panel29.Name = ResourceStrings.GetString(1039);
            this.panel29.Size = new System.Drawing.Size(105, 23);
            this.panel29.TabIndex = 25;
            // 
            // keyButton8
            // 
            this.structuresExtender.SetAttributeName(this.keyButton8, null);
            this.structuresExtender.SetAttributeTypeName(this.keyButton8, null);
            this.keyButton8.Dock = System.Windows.Forms.DockStyle.Top;
            this.structuresExtender.SetBindPropertyName(this.keyButton8, null);
            this.keyButton8.Location = new System.Drawing.Point(0, 0);
            this.keyButton8.Name = ResourceStrings.GetString(7500);
            this.keyButton8.Size = new System.Drawing.Size(105, 23);
            this.keyButton8.TabIndex = 2;
            this.keyButton8.Text = ResourceStrings.GetString(1031);
            this.keyButton8.UseVisualStyleBackColor = true;
            this.keyButton8.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
            // 
            // panel30
            // 
            this.structuresExtender.SetAttributeName(this.panel30, null);
            this.structuresExtender.SetAttributeTypeName(this.panel30, null);
            this.structuresExtender.SetBindPropertyName(this.panel30, null);
            this.panel30.Controls.Add(this.keyButton9);
            this.panel30.Location = new System.Drawing.Point(3, 280);
            this.panel30.Name = ResourceStrings.GetString(1066);
            this.panel30.Size = new System.Drawing.Size(105, 23);
            this.panel30.TabIndex = 27;
            // 
            // keyButton9
            // 
            this.structuresExtender.SetAttributeName(this.keyButton9, null);
            this.structuresExtender.SetAttributeTypeName(this.keyButton9, null);
            this.keyButton9.Dock = System.Windows.Forms.DockStyle.Top;
            this.structuresExtender.SetBindPropertyName(this.keyButton9, null);
            this.keyButton9.Location = new System.Drawing.Point(0, 0);
            this.keyButton9.Name = ResourceStrings.GetString(7548);
            this.keyButton9.Size = new System.Drawing.Size(105, 23);
            this.keyButton9.TabIndex = 2;
            this.keyButton9.Text = ResourceStrings.GetString(1058);
            this.keyButton9.UseVisualStyleBackColor = true;
            this.keyButton9.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
            // 
            // groupBox5
            // 
            this.structuresExtender.SetAttributeName(this.groupBox5, null);
            this.structuresExtender.SetAttributeTypeName(this.groupBox5, null);
            this.structuresExtender.SetBindPropertyName(this.groupBox5, null);
            this.groupBox5.Controls.Add(this.flowLayoutPanel1);
            this.groupBox5.Location = new System.Drawing.Point(375, 100);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(120, 341);
            this.groupBox5.TabIndex = 8;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "E.0";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AllowDrop = true;
            this.structuresExtender.SetAttributeName(this.flowLayoutPanel1, null);
            this.structuresExtender.SetAttributeTypeName(this.flowLayoutPanel1, null);
            this.structuresExtender.SetBindPropertyName(this.flowLayoutPanel1, null);
            this.flowLayoutPanel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.flowLayoutPanel1.Controls.Add(this.panel3);
            this.flowLayoutPanel1.Controls.Add(this.panel31);
            this.flowLayoutPanel1.Controls.Add(this.panel32);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 16);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(114, 322);
            this.flowLayoutPanel1.TabIndex = 3;
            this.flowLayoutPanel1.DragDrop += new System.Windows.Forms.DragEventHandler(this.OnDragDrop);
            this.flowLayoutPanel1.DragEnter += new System.Windows.Forms.DragEventHandler(this.OnDragEnter);
            // 
            // panel3
            // 
            this.structuresExtender.SetAttributeName(this.panel3, null);
            this.structuresExtender.SetAttributeTypeName(this.panel3, null);
            this.structuresExtender.SetBindPropertyName(this.panel3, null);
            this.panel3.Controls.Add(this.partMarkNameButton);
            this.panel3.Location = new System.Drawing.Point(3, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(105, 23);
            this.panel3.TabIndex = 17;
            // 
            // partMarkNameButton
            // 
            this.structuresExtender.SetAttributeName(this.partMarkNameButton, null);
            this.structuresExtender.SetAttributeTypeName(this.partMarkNameButton, null);
            this.partMarkNameButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.structuresExtender.SetBindPropertyName(this.partMarkNameButton, null);
            this.partMarkNameButton.Location = new System.Drawing.Point(0, 0);
            this.partMarkNameButton.Name = ResourceStrings.GetString(7608);
            this.partMarkNameButton.Size = new System.Drawing.Size(105, 23);
            this.partMarkNameButton.TabIndex = 2;
            this.partMarkNameButton.Text = "ADUMP";
            this.partMarkNameButton.UseVisualStyleBackColor = true;
            this.partMarkNameButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
            // 
            // panel31
            // 
            this.structuresExtender.SetAttributeName(this.panel31, null);
            this.structuresExtender.SetAttributeTypeName(this.panel31, null);
            this.structuresExtender.SetBindPropertyName(this.panel31, null);
            this.panel31.Controls.Add(this.keyButton10);
            this.panel31.Location = new System.Drawing.Point(3, 32);
            this.panel31.Name = ResourceStrings.GetString(1163);
            this.panel31.Size = new System.Drawing.Size(105, 23);
            this.panel31.TabIndex = 16;
            // 
            // keyButton10
            // 
            this.structuresExtender.SetAttributeName(this.keyButton10, null);
            this.structuresExtender.SetAttributeTypeName(this.keyButton10, null);
            this.keyButton10.Dock = System.Windows.Forms.DockStyle.Top;
            this.structuresExtender.SetBindPropertyName(this.keyButton10, null);
            this.keyButton10.Location = new System.Drawing.Point(0, 0);
            this.keyButton10.Name = ResourceStrings.GetString(7605);
            this.keyButton10.Size = new System.Drawing.Size(105, 23);
            this.keyButton10.TabIndex = 2;
            this.keyButton10.Text = ResourceStrings.GetString(1155);
            this.keyButton10.UseVisualStyleBackColor = true;
            this.keyButton10.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
            // 
            // panel32
            // 
            this.structuresExtender.SetAttributeName(this.panel32, null);
            this.structuresExtender.SetAttributeTypeName(this.panel32, null);
            this.structuresExtender.SetBindPropertyName(this.panel32, null);
            this.panel32.Controls.Add(this.keyButton11);
            this.panel32.Location = new System.Drawing.Point(3, 61);
            this.panel32.Name = ResourceStrings.GetString(1192);
            this.panel32.Size = new System.Drawing.Size(105, 39);
            this.panel32.TabIndex = 17;
            // 
            // keyButton11
            // 
            this.structuresExtender.SetAttributeName(this.keyButton11, null);
            this.structuresExtender.SetAttributeTypeName(this.keyButton11, null);
            this.keyButton11.Dock = System.Windows.Forms.DockStyle.Top;
            this.structuresExtender.SetBindPropertyName(this.keyButton11, null);
            this.keyButton11.Location = new System.Drawing.Point(0, 0);
            this.keyButton11.Name = ResourceStrings.GetString(7591);
            this.keyButton11.Size = new System.Drawing.Size(105, 39);
            this.keyButton11.TabIndex = 2;
            this.keyButton11.Text = ResourceStrings.GetString(1184);
            this.keyButton11.UseVisualStyleBackColor = true;
            this.keyButton11.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
            // 
            // pictureBox1
            // 
            this.structuresExtender.SetAttributeName(this.pictureBox1, null);
            this.structuresExtender.SetAttributeTypeName(this.pictureBox1, null);
            this.structuresExtender.SetBindPropertyName(this.pictureBox1, null);
            this.pictureBox1.Image = global::CS_Part_UDA_Into_Drawing_List_ML018.Properties.Resources.BitmapSecondary;
            this.pictureBox1.Location = new System.Drawing.Point(6, 444);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(26, 25);
            this.pictureBox1.TabIndex = 28;
            this.pictureBox1.TabStop = false;
            // 
            // label1
            // 
            this.structuresExtender.SetAttributeName(this.label1, null);
            this.structuresExtender.SetAttributeTypeName(this.label1, null);
            this.label1.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label1, null);
            this.label1.Location = new System.Drawing.Point(38, 456);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(174, 13);
            this.label1.TabIndex = 29;
            this.label1.Text = "Все доступные ключи свойства\r\n";
            // 
            // label2
            // 
            this.structuresExtender.SetAttributeName(this.label2, null);
            this.structuresExtender.SetAttributeTypeName(this.label2, null);
            this.label2.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label2, null);
            this.label2.Location = new System.Drawing.Point(38, 443);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(274, 13);
            this.label2.TabIndex = 30;
            this.label2.Text = "Перетащите кнопки ключей, чтобы сделать шаблон имен файлов";
            // 
            // FileNameForm
            // 
            this.AcceptButton = this.okButton;
            this.AllowDrop = true;
            this.structuresExtender.SetAttributeName(this, null);
            this.structuresExtender.SetAttributeTypeName(this, null);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.structuresExtender.SetBindPropertyName(this, null);
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(573, 476);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FileNameForm";
            this.ShowIcon = false;
            this.Text = "AA";
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.OnDragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.OnDragEnter);
            this.groupBox1.ResumeLayout(false);
            this.rightFlowLayoutPanel.ResumeLayout(false);
            this.collectionPanel.ResumeLayout(false);
            this.partPositionPanel.ResumeLayout(false);
            this.partMarkPanel.ResumeLayout(false);
            this.collectionNamePanel.ResumeLayout(false);
            this.collectionNumberPanel.ResumeLayout(false);
            this.panel22.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.leftFlowLayoutPanel.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel13.ResumeLayout(false);
            this.panel14.ResumeLayout(false);
            this.panel15.ResumeLayout(false);
            this.panel16.ResumeLayout(false);
            this.panel17.ResumeLayout(false);
            this.panel18.ResumeLayout(false);
            this.panel19.ResumeLayout(false);
            this.panel20.ResumeLayout(false);
            this.panel21.ResumeLayout(false);
            this.panel23.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.flowLayoutPanel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.rightDwgFlowLayoutPanel.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            this.panel12.ResumeLayout(false);
            this.panel24.ResumeLayout(false);
            this.panel25.ResumeLayout(false);
            this.panel26.ResumeLayout(false);
            this.panel27.ResumeLayout(false);
            this.panel28.ResumeLayout(false);
            this.panel29.ResumeLayout(false);
            this.panel30.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel31.ResumeLayout(false);
            this.panel32.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
