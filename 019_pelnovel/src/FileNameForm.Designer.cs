using pelnovel;

partial class FileNameForm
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
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FileNameForm));
        this.previewGroupBox = new System.Windows.Forms.GroupBox();
        this.errorLoggedToolTipLabel = new System.Windows.Forms.Label();
        this.successToolTipPictureBox = new System.Windows.Forms.PictureBox();
        this.flowLayoutPanelPreview = new System.Windows.Forms.FlowLayoutPanel();
        this.resetButton = new System.Windows.Forms.Button();
        this.cancelButton = new System.Windows.Forms.Button();
        this.FileNameMaskFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
        this.linePanel1 = new System.Windows.Forms.Panel();
        this.lineBtn1 = new System.Windows.Forms.Button();
        this.linePanel2 = new System.Windows.Forms.Panel();
        this.lineBtn2 = new System.Windows.Forms.Button();
        this.linePanel3 = new System.Windows.Forms.Panel();
        this.lineBtn3 = new System.Windows.Forms.Button();
        this.linePanel4 = new System.Windows.Forms.Panel();
        this.lineBtn4 = new System.Windows.Forms.Button();
        this.linePanel5 = new System.Windows.Forms.Panel();
        this.lineBtn5 = new System.Windows.Forms.Button();
        this.linePanel6 = new System.Windows.Forms.Panel();
        this.lineBtn6 = new System.Windows.Forms.Button();
        this.lineGroupBox = new System.Windows.Forms.GroupBox();
        this.leftGroupBox = new System.Windows.Forms.GroupBox();
        this.centerFlowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
        this.customPanel1 = new System.Windows.Forms.Panel();
        this.customBtn1 = new System.Windows.Forms.Button();
        this.customPanel2 = new System.Windows.Forms.Panel();
        this.customBtn2 = new System.Windows.Forms.Button();
        this.customPanel3 = new System.Windows.Forms.Panel();
        this.customBtn3 = new System.Windows.Forms.Button();
        this.customPanel4 = new System.Windows.Forms.Panel();
        this.customBtn4 = new System.Windows.Forms.Button();
        this.customPanel5 = new System.Windows.Forms.Panel();
        this.customBtn5 = new System.Windows.Forms.Button();
        this.customPanel6 = new System.Windows.Forms.Panel();
        this.customBtn6 = new System.Windows.Forms.Button();
        this.customPanel7 = new System.Windows.Forms.Panel();
        this.customBtn7 = new System.Windows.Forms.Button();
        this.customPanel8 = new System.Windows.Forms.Panel();
        this.customBtn8 = new System.Windows.Forms.Button();
        this.customPanel9 = new System.Windows.Forms.Panel();
        this.customBtn9 = new System.Windows.Forms.Button();
        this.customPanel10 = new System.Windows.Forms.Panel();
        this.customBtn10 = new System.Windows.Forms.Button();
        this.customPanel11 = new System.Windows.Forms.Panel();
        this.customBtn11 = new System.Windows.Forms.Button();
        this.groupBox1 = new System.Windows.Forms.GroupBox();
        this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
        this.customPanel12 = new System.Windows.Forms.Panel();
        this.customBtn12 = new System.Windows.Forms.Button();
        this.customPanel13 = new System.Windows.Forms.Panel();
        this.customBtn13 = new System.Windows.Forms.Button();
        this.customPanel14 = new System.Windows.Forms.Panel();
        this.customBtn14 = new System.Windows.Forms.Button();
        this.customPanel15 = new System.Windows.Forms.Panel();
        this.customBtn15 = new System.Windows.Forms.Button();
        this.customPanel16 = new System.Windows.Forms.Panel();
        this.customBtn16 = new System.Windows.Forms.Button();
        this.customPanel17 = new System.Windows.Forms.Panel();
        this.customBtn17 = new System.Windows.Forms.Button();
        this.customPanel18 = new System.Windows.Forms.Panel();
        this.customBtn18 = new System.Windows.Forms.Button();
        this.materialGroupBox = new System.Windows.Forms.GroupBox();
        this.flowLayoutPanelMaterial = new System.Windows.Forms.FlowLayoutPanel();
        this.customPanel19 = new System.Windows.Forms.Panel();
        this.customBtn19 = new System.Windows.Forms.Button();
        this.customPanel20 = new System.Windows.Forms.Panel();
        this.customBtn20 = new System.Windows.Forms.Button();
        this.customPanel21 = new System.Windows.Forms.Panel();
        this.customBtn21 = new System.Windows.Forms.Button();
        this.customPanel22 = new System.Windows.Forms.Panel();
        this.customBtn22 = new System.Windows.Forms.Button();
        this.customPanel23 = new System.Windows.Forms.Panel();
        this.customBtn23 = new System.Windows.Forms.Button();
        this.customPanel24 = new System.Windows.Forms.Panel();
        this.customBtn24 = new System.Windows.Forms.Button();
        this.customPanel25 = new System.Windows.Forms.Panel();
        this.customBtn25 = new System.Windows.Forms.Button();
        this.customPanel26 = new System.Windows.Forms.Panel();
        this.customBtn26 = new System.Windows.Forms.Button();
        this.customPanel27 = new System.Windows.Forms.Panel();
        this.customBtn27 = new System.Windows.Forms.Button();
        this.customPanel28 = new System.Windows.Forms.Panel();
        this.customBtn28 = new System.Windows.Forms.Button();
        this.rightGroupBox = new System.Windows.Forms.GroupBox();
        this.centerFlowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
        this.customPanel29 = new System.Windows.Forms.Panel();
        this.customBtn29 = new System.Windows.Forms.Button();
        this.customPanel30 = new System.Windows.Forms.Panel();
        this.customBtn30 = new System.Windows.Forms.Button();
        this.customPanel31 = new System.Windows.Forms.Panel();
        this.customBtn31 = new System.Windows.Forms.Button();
        this.customPanel32 = new System.Windows.Forms.Panel();
        this.customBtn32 = new System.Windows.Forms.Button();
        this.potentialErrorPictureBox = new System.Windows.Forms.PictureBox();
        this.potentialErrorLoggedToolTipLabel = new System.Windows.Forms.Label();
        this.potentialErrorInfoLabel = new System.Windows.Forms.Label();
        this.previewGroupBox.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.successToolTipPictureBox)).BeginInit();
        this.FileNameMaskFlowLayoutPanel.SuspendLayout();
        this.linePanel1.SuspendLayout();
        this.linePanel2.SuspendLayout();
        this.linePanel3.SuspendLayout();
        this.linePanel4.SuspendLayout();
        this.linePanel5.SuspendLayout();
        this.linePanel6.SuspendLayout();
        this.lineGroupBox.SuspendLayout();
        this.leftGroupBox.SuspendLayout();
        this.centerFlowLayoutPanel2.SuspendLayout();
        this.customPanel1.SuspendLayout();
        this.customPanel2.SuspendLayout();
        this.customPanel3.SuspendLayout();
        this.customPanel4.SuspendLayout();
        this.customPanel5.SuspendLayout();
        this.customPanel6.SuspendLayout();
        this.customPanel7.SuspendLayout();
        this.customPanel8.SuspendLayout();
        this.customPanel9.SuspendLayout();
        this.customPanel10.SuspendLayout();
        this.customPanel11.SuspendLayout();
        this.groupBox1.SuspendLayout();
        this.flowLayoutPanel1.SuspendLayout();
        this.customPanel12.SuspendLayout();
        this.customPanel13.SuspendLayout();
        this.customPanel14.SuspendLayout();
        this.customPanel15.SuspendLayout();
        this.customPanel16.SuspendLayout();
        this.customPanel17.SuspendLayout();
        this.customPanel18.SuspendLayout();
        this.materialGroupBox.SuspendLayout();
        this.flowLayoutPanelMaterial.SuspendLayout();
        this.customPanel19.SuspendLayout();
        this.customPanel20.SuspendLayout();
        this.customPanel21.SuspendLayout();
        this.customPanel22.SuspendLayout();
        this.customPanel23.SuspendLayout();
        this.customPanel24.SuspendLayout();
        this.customPanel25.SuspendLayout();
        this.customPanel26.SuspendLayout();
        this.customPanel27.SuspendLayout();
        this.customPanel28.SuspendLayout();
        this.rightGroupBox.SuspendLayout();
        this.centerFlowLayoutPanel1.SuspendLayout();
        this.customPanel29.SuspendLayout();
        this.customPanel30.SuspendLayout();
        this.customPanel31.SuspendLayout();
        this.customPanel32.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.potentialErrorPictureBox)).BeginInit();
        this.SuspendLayout();
        // 
        // previewGroupBox
        // 
        this.structuresExtender.SetAttributeName(this.previewGroupBox, null);
        this.structuresExtender.SetAttributeTypeName(this.previewGroupBox, null);
        this.structuresExtender.SetBindPropertyName(this.previewGroupBox, null);
        this.previewGroupBox.Controls.Add(this.errorLoggedToolTipLabel);
        this.previewGroupBox.Controls.Add(this.successToolTipPictureBox);
        this.previewGroupBox.Controls.Add(this.flowLayoutPanelPreview);
        this.previewGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
        this.previewGroupBox.Location = new System.Drawing.Point(0, 0);
        this.previewGroupBox.Name = "previewGroupBox";
        this.previewGroupBox.Size = new System.Drawing.Size(573, 97);
        this.previewGroupBox.TabIndex = 0;
        this.previewGroupBox.TabStop = false;
        this.previewGroupBox.Text = StringTable.Lookup(16060);
        // 
        // errorLoggedToolTipLabel
        // 
        this.structuresExtender.SetAttributeName(this.errorLoggedToolTipLabel, null);
        this.structuresExtender.SetAttributeTypeName(this.errorLoggedToolTipLabel, null);
        this.errorLoggedToolTipLabel.AutoSize = true;
        this.structuresExtender.SetBindPropertyName(this.errorLoggedToolTipLabel, null);
        this.errorLoggedToolTipLabel.Location = new System.Drawing.Point(449, 0);
        this.errorLoggedToolTipLabel.Name = "errorLoggedToolTipLabel";
        this.errorLoggedToolTipLabel.Size = new System.Drawing.Size(115, 13);
        this.errorLoggedToolTipLabel.TabIndex = 32;
        this.errorLoggedToolTipLabel.Text = StringTable.Lookup(16009);
        this.errorLoggedToolTipLabel.Visible = false;
        // 
        // successToolTipPictureBox
        // 
        this.structuresExtender.SetAttributeName(this.successToolTipPictureBox, null);
        this.structuresExtender.SetAttributeTypeName(this.successToolTipPictureBox, null);
        this.structuresExtender.SetBindPropertyName(this.successToolTipPictureBox, null);
        this.successToolTipPictureBox.Image = (System.Drawing.Image)resources.GetObject(StringTable.Lookup(14695));
        this.successToolTipPictureBox.Location = new System.Drawing.Point(434, 0);
        this.successToolTipPictureBox.Name = "successToolTipPictureBox";
        this.successToolTipPictureBox.Size = new System.Drawing.Size(15, 15);
        this.successToolTipPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
        this.successToolTipPictureBox.TabIndex = 31;
        this.successToolTipPictureBox.TabStop = false;
        this.successToolTipPictureBox.Visible = false;
        // 
        // flowLayoutPanelPreview
        // 
        this.flowLayoutPanelPreview.AllowDrop = true;
        this.structuresExtender.SetAttributeName(this.flowLayoutPanelPreview, null);
        this.structuresExtender.SetAttributeTypeName(this.flowLayoutPanelPreview, null);
        this.flowLayoutPanelPreview.AutoScroll = true;
        this.structuresExtender.SetBindPropertyName(this.flowLayoutPanelPreview, null);
        this.flowLayoutPanelPreview.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        this.flowLayoutPanelPreview.Dock = System.Windows.Forms.DockStyle.Fill;
        this.flowLayoutPanelPreview.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
        this.flowLayoutPanelPreview.Location = new System.Drawing.Point(3, 16);
        this.flowLayoutPanelPreview.Name = "flowLayoutPanelPreview";
        this.flowLayoutPanelPreview.Size = new System.Drawing.Size(567, 78);
        this.flowLayoutPanelPreview.TabIndex = 0;
        this.flowLayoutPanelPreview.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.flowLayoutPanelPreview_ControlAdded);
        this.flowLayoutPanelPreview.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this.flowLayoutPanelPreview_ControlRemoved);
        this.flowLayoutPanelPreview.DragDrop += new System.Windows.Forms.DragEventHandler(this.flowLayoutPanel_DragDrop);
        this.flowLayoutPanelPreview.DragEnter += new System.Windows.Forms.DragEventHandler(this.flowLayoutPanel_DragEnter);
        // 
        // resetButton
        // 
        this.structuresExtender.SetAttributeName(this.resetButton, null);
        this.structuresExtender.SetAttributeTypeName(this.resetButton, null);
        this.structuresExtender.SetBindPropertyName(this.resetButton, null);
        this.resetButton.Location = new System.Drawing.Point(408, 447);
        this.resetButton.Name = "resetButton";
        this.resetButton.Size = new System.Drawing.Size(75, 23);
        this.resetButton.TabIndex = 2;
        this.resetButton.Text = StringTable.Lookup(14682);
        this.resetButton.UseVisualStyleBackColor = true;
        this.resetButton.Click += new System.EventHandler(this.setButton_Click);
        // 
        // cancelButton
        // 
        this.structuresExtender.SetAttributeName(this.cancelButton, null);
        this.structuresExtender.SetAttributeTypeName(this.cancelButton, null);
        this.structuresExtender.SetBindPropertyName(this.cancelButton, null);
        this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.cancelButton.Location = new System.Drawing.Point(489, 447);
        this.cancelButton.Name = "cancelButton";
        this.cancelButton.Size = new System.Drawing.Size(75, 23);
        this.cancelButton.TabIndex = 3;
        this.cancelButton.Text = StringTable.Lookup(14644);
        this.cancelButton.UseVisualStyleBackColor = true;
        this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
        // 
        // FileNameMaskFlowLayoutPanel
        // 
        this.FileNameMaskFlowLayoutPanel.AllowDrop = true;
        this.structuresExtender.SetAttributeName(this.FileNameMaskFlowLayoutPanel, null);
        this.structuresExtender.SetAttributeTypeName(this.FileNameMaskFlowLayoutPanel, null);
        this.structuresExtender.SetBindPropertyName(this.FileNameMaskFlowLayoutPanel, null);
        this.FileNameMaskFlowLayoutPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        this.FileNameMaskFlowLayoutPanel.Controls.Add(this.linePanel1);
        this.FileNameMaskFlowLayoutPanel.Controls.Add(this.linePanel2);
        this.FileNameMaskFlowLayoutPanel.Controls.Add(this.linePanel3);
        this.FileNameMaskFlowLayoutPanel.Controls.Add(this.linePanel4);
        this.FileNameMaskFlowLayoutPanel.Controls.Add(this.linePanel5);
        this.FileNameMaskFlowLayoutPanel.Controls.Add(this.linePanel6);
        this.FileNameMaskFlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.FileNameMaskFlowLayoutPanel.Location = new System.Drawing.Point(3, 16);
        this.FileNameMaskFlowLayoutPanel.Name = "FileNameMaskFlowLayoutPanel";
        this.FileNameMaskFlowLayoutPanel.Size = new System.Drawing.Size(66, 322);
        this.FileNameMaskFlowLayoutPanel.TabIndex = 4;
        this.FileNameMaskFlowLayoutPanel.DragDrop += new System.Windows.Forms.DragEventHandler(this.flowLayoutPanel_DragDrop);
        this.FileNameMaskFlowLayoutPanel.DragEnter += new System.Windows.Forms.DragEventHandler(this.flowLayoutPanel_DragEnter);
        // 
        // linePanel1
        // 
        this.structuresExtender.SetAttributeName(this.linePanel1, null);
        this.structuresExtender.SetAttributeTypeName(this.linePanel1, null);
        this.structuresExtender.SetBindPropertyName(this.linePanel1, null);
        this.linePanel1.Controls.Add(this.lineBtn1);
        this.linePanel1.Location = new System.Drawing.Point(3, 3);
        this.linePanel1.Name = StringTable.Lookup(14605);
        this.linePanel1.Size = new System.Drawing.Size(58, 25);
        this.linePanel1.TabIndex = 7;
        // 
        // lineBtn1
        // 
        this.structuresExtender.SetAttributeName(this.lineBtn1, null);
        this.structuresExtender.SetAttributeTypeName(this.lineBtn1, null);
        this.structuresExtender.SetBindPropertyName(this.lineBtn1, null);
        this.lineBtn1.Dock = System.Windows.Forms.DockStyle.Top;
        this.lineBtn1.Location = new System.Drawing.Point(0, 0);
        this.lineBtn1.Name = StringTable.Lookup(15446);
        this.lineBtn1.Size = new System.Drawing.Size(58, 23);
        this.lineBtn1.TabIndex = 2;
        this.lineBtn1.Text = StringTable.Lookup(14612);
        this.lineBtn1.UseVisualStyleBackColor = true;
        this.lineBtn1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown);
        // 
        // linePanel2
        // 
        this.structuresExtender.SetAttributeName(this.linePanel2, null);
        this.structuresExtender.SetAttributeTypeName(this.linePanel2, null);
        this.structuresExtender.SetBindPropertyName(this.linePanel2, null);
        this.linePanel2.Controls.Add(this.lineBtn2);
        this.linePanel2.Location = new System.Drawing.Point(3, 34);
        this.linePanel2.Name = StringTable.Lookup(14614);
        this.linePanel2.Size = new System.Drawing.Size(58, 25);
        this.linePanel2.TabIndex = 8;
        // 
        // lineBtn2
        // 
        this.structuresExtender.SetAttributeName(this.lineBtn2, null);
        this.structuresExtender.SetAttributeTypeName(this.lineBtn2, null);
        this.structuresExtender.SetBindPropertyName(this.lineBtn2, null);
        this.lineBtn2.Dock = System.Windows.Forms.DockStyle.Top;
        this.lineBtn2.Location = new System.Drawing.Point(0, 0);
        this.lineBtn2.Name = StringTable.Lookup(15454);
        this.lineBtn2.Size = new System.Drawing.Size(58, 23);
        this.lineBtn2.TabIndex = 1;
        this.lineBtn2.Text = StringTable.Lookup(15579);
        this.lineBtn2.UseVisualStyleBackColor = true;
        this.lineBtn2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown);
        // 
        // linePanel3
        // 
        this.structuresExtender.SetAttributeName(this.linePanel3, null);
        this.structuresExtender.SetAttributeTypeName(this.linePanel3, null);
        this.structuresExtender.SetBindPropertyName(this.linePanel3, null);
        this.linePanel3.Controls.Add(this.lineBtn3);
        this.linePanel3.Location = new System.Drawing.Point(3, 65);
        this.linePanel3.Name = StringTable.Lookup(14621);
        this.linePanel3.Size = new System.Drawing.Size(58, 25);
        this.linePanel3.TabIndex = 9;
        // 
        // lineBtn3
        // 
        this.structuresExtender.SetAttributeName(this.lineBtn3, null);
        this.structuresExtender.SetAttributeTypeName(this.lineBtn3, null);
        this.structuresExtender.SetBindPropertyName(this.lineBtn3, null);
        this.lineBtn3.Dock = System.Windows.Forms.DockStyle.Top;
        this.lineBtn3.Location = new System.Drawing.Point(0, 0);
        this.lineBtn3.Name = StringTable.Lookup(15399);
        this.lineBtn3.Size = new System.Drawing.Size(58, 23);
        this.lineBtn3.TabIndex = 5;
        this.lineBtn3.Text = StringTable.Lookup(14820);
        this.lineBtn3.UseVisualStyleBackColor = true;
        this.lineBtn3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown);
        // 
        // linePanel4
        // 
        this.structuresExtender.SetAttributeName(this.linePanel4, null);
        this.structuresExtender.SetAttributeTypeName(this.linePanel4, null);
        this.structuresExtender.SetBindPropertyName(this.linePanel4, null);
        this.linePanel4.Controls.Add(this.lineBtn4);
        this.linePanel4.Location = new System.Drawing.Point(3, 96);
        this.linePanel4.Name = StringTable.Lookup(14822);
        this.linePanel4.Size = new System.Drawing.Size(58, 25);
        this.linePanel4.TabIndex = 10;
        // 
        // lineBtn4
        // 
        this.structuresExtender.SetAttributeName(this.lineBtn4, null);
        this.structuresExtender.SetAttributeTypeName(this.lineBtn4, null);
        this.structuresExtender.SetBindPropertyName(this.lineBtn4, null);
        this.lineBtn4.Dock = System.Windows.Forms.DockStyle.Top;
        this.lineBtn4.Location = new System.Drawing.Point(0, 0);
        this.lineBtn4.Name = StringTable.Lookup(15412);
        this.lineBtn4.Size = new System.Drawing.Size(58, 23);
        this.lineBtn4.TabIndex = 5;
        this.lineBtn4.Text = StringTable.Lookup(15601);
        this.lineBtn4.UseVisualStyleBackColor = true;
        this.lineBtn4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown);
        // 
        // linePanel5
        // 
        this.structuresExtender.SetAttributeName(this.linePanel5, null);
        this.structuresExtender.SetAttributeTypeName(this.linePanel5, null);
        this.structuresExtender.SetBindPropertyName(this.linePanel5, null);
        this.linePanel5.Controls.Add(this.lineBtn5);
        this.linePanel5.Location = new System.Drawing.Point(3, 127);
        this.linePanel5.Name = StringTable.Lookup(14829);
        this.linePanel5.Size = new System.Drawing.Size(58, 25);
        this.linePanel5.TabIndex = 10;
        // 
        // lineBtn5
        // 
        this.structuresExtender.SetAttributeName(this.lineBtn5, null);
        this.structuresExtender.SetAttributeTypeName(this.lineBtn5, null);
        this.structuresExtender.SetBindPropertyName(this.lineBtn5, null);
        this.lineBtn5.Dock = System.Windows.Forms.DockStyle.Top;
        this.lineBtn5.Location = new System.Drawing.Point(0, 0);
        this.lineBtn5.Name = StringTable.Lookup(15417);
        this.lineBtn5.Size = new System.Drawing.Size(58, 23);
        this.lineBtn5.TabIndex = 5;
        this.lineBtn5.Text = StringTable.Lookup(14836);
        this.lineBtn5.UseVisualStyleBackColor = true;
        this.lineBtn5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown);
        // 
        // linePanel6
        // 
        this.structuresExtender.SetAttributeName(this.linePanel6, null);
        this.structuresExtender.SetAttributeTypeName(this.linePanel6, null);
        this.structuresExtender.SetBindPropertyName(this.linePanel6, null);
        this.linePanel6.Controls.Add(this.lineBtn6);
        this.linePanel6.Location = new System.Drawing.Point(3, 158);
        this.linePanel6.Name = StringTable.Lookup(14838);
        this.linePanel6.Size = new System.Drawing.Size(58, 25);
        this.linePanel6.TabIndex = 11;
        // 
        // lineBtn6
        // 
        this.structuresExtender.SetAttributeName(this.lineBtn6, null);
        this.structuresExtender.SetAttributeTypeName(this.lineBtn6, null);
        this.structuresExtender.SetBindPropertyName(this.lineBtn6, null);
        this.lineBtn6.Dock = System.Windows.Forms.DockStyle.Top;
        this.lineBtn6.Location = new System.Drawing.Point(0, 0);
        this.lineBtn6.Name = StringTable.Lookup(15362);
        this.lineBtn6.Size = new System.Drawing.Size(58, 23);
        this.lineBtn6.TabIndex = 5;
        this.lineBtn6.Text = StringTable.Lookup(14845);
        this.lineBtn6.UseVisualStyleBackColor = true;
        this.lineBtn6.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown);
        // 
        // lineGroupBox
        // 
        this.structuresExtender.SetAttributeName(this.lineGroupBox, null);
        this.structuresExtender.SetAttributeTypeName(this.lineGroupBox, null);
        this.structuresExtender.SetBindPropertyName(this.lineGroupBox, null);
        this.lineGroupBox.Controls.Add(this.FileNameMaskFlowLayoutPanel);
        this.lineGroupBox.Location = new System.Drawing.Point(498, 100);
        this.lineGroupBox.Name = StringTable.Lookup(14847);
        this.lineGroupBox.Size = new System.Drawing.Size(72, 341);
        this.lineGroupBox.TabIndex = 7;
        this.lineGroupBox.TabStop = false;
        this.lineGroupBox.Text = StringTable.Lookup(14785);
        // 
        // leftGroupBox
        // 
        this.structuresExtender.SetAttributeName(this.leftGroupBox, null);
        this.structuresExtender.SetAttributeTypeName(this.leftGroupBox, null);
        this.structuresExtender.SetBindPropertyName(this.leftGroupBox, null);
        this.leftGroupBox.Controls.Add(this.centerFlowLayoutPanel2);
        this.leftGroupBox.Location = new System.Drawing.Point(3, 100);
        this.leftGroupBox.Name = "leftGroupBox";
        this.leftGroupBox.Size = new System.Drawing.Size(120, 341);
        this.leftGroupBox.TabIndex = 7;
        this.leftGroupBox.TabStop = false;
        this.leftGroupBox.Text = StringTable.Lookup(14811);
        // 
        // centerFlowLayoutPanel2
        // 
        this.centerFlowLayoutPanel2.AllowDrop = true;
        this.structuresExtender.SetAttributeName(this.centerFlowLayoutPanel2, null);
        this.structuresExtender.SetAttributeTypeName(this.centerFlowLayoutPanel2, null);
        this.structuresExtender.SetBindPropertyName(this.centerFlowLayoutPanel2, null);
        this.centerFlowLayoutPanel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        this.centerFlowLayoutPanel2.Controls.Add(this.customPanel1);
        this.centerFlowLayoutPanel2.Controls.Add(this.customPanel2);
        this.centerFlowLayoutPanel2.Controls.Add(this.customPanel3);
        this.centerFlowLayoutPanel2.Controls.Add(this.customPanel4);
        this.centerFlowLayoutPanel2.Controls.Add(this.customPanel5);
        this.centerFlowLayoutPanel2.Controls.Add(this.customPanel6);
        this.centerFlowLayoutPanel2.Controls.Add(this.customPanel7);
        this.centerFlowLayoutPanel2.Controls.Add(this.customPanel8);
        this.centerFlowLayoutPanel2.Controls.Add(this.customPanel9);
        this.centerFlowLayoutPanel2.Controls.Add(this.customPanel10);
        this.centerFlowLayoutPanel2.Controls.Add(this.customPanel11);
        this.centerFlowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
        this.centerFlowLayoutPanel2.Location = new System.Drawing.Point(3, 16);
        this.centerFlowLayoutPanel2.Name = "centerFlowLayoutPanel2";
        this.centerFlowLayoutPanel2.Size = new System.Drawing.Size(114, 322);
        this.centerFlowLayoutPanel2.TabIndex = 3;
        this.centerFlowLayoutPanel2.DragDrop += new System.Windows.Forms.DragEventHandler(this.flowLayoutPanel_DragDrop);
        this.centerFlowLayoutPanel2.DragEnter += new System.Windows.Forms.DragEventHandler(this.flowLayoutPanel_DragEnter);
        // 
        // customPanel1
        // 
        this.structuresExtender.SetAttributeName(this.customPanel1, null);
        this.structuresExtender.SetAttributeTypeName(this.customPanel1, null);
        this.structuresExtender.SetBindPropertyName(this.customPanel1, null);
        this.customPanel1.Controls.Add(this.customBtn1);
        this.customPanel1.Location = new System.Drawing.Point(3, 3);
        this.customPanel1.Name = StringTable.Lookup(14771);
        this.customPanel1.Size = new System.Drawing.Size(105, 23);
        this.customPanel1.TabIndex = 17;
        // 
        // customBtn1
        // 
        this.structuresExtender.SetAttributeName(this.customBtn1, null);
        this.structuresExtender.SetAttributeTypeName(this.customBtn1, null);
        this.structuresExtender.SetBindPropertyName(this.customBtn1, null);
        this.customBtn1.Dock = System.Windows.Forms.DockStyle.Top;
        this.customBtn1.Location = new System.Drawing.Point(0, 0);
        this.customBtn1.Name = StringTable.Lookup(15495);
        this.customBtn1.Size = new System.Drawing.Size(105, 23);
        this.customBtn1.TabIndex = 2;
        this.customBtn1.Text = StringTable.Lookup(14779);
        this.customBtn1.UseVisualStyleBackColor = true;
        this.customBtn1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown);
        // 
        // customPanel2
        // 
        this.structuresExtender.SetAttributeName(this.customPanel2, null);
        this.structuresExtender.SetAttributeTypeName(this.customPanel2, null);
        this.structuresExtender.SetBindPropertyName(this.customPanel2, null);
        this.customPanel2.Controls.Add(this.customBtn2);
        this.customPanel2.Location = new System.Drawing.Point(3, 32);
        this.customPanel2.Name = StringTable.Lookup(14741);
        this.customPanel2.Size = new System.Drawing.Size(105, 23);
        this.customPanel2.TabIndex = 16;
        // 
        // customBtn2
        // 
        this.structuresExtender.SetAttributeName(this.customBtn2, null);
        this.structuresExtender.SetAttributeTypeName(this.customBtn2, null);
        this.structuresExtender.SetBindPropertyName(this.customBtn2, null);
        this.customBtn2.Dock = System.Windows.Forms.DockStyle.Top;
        this.customBtn2.Location = new System.Drawing.Point(0, 0);
        this.customBtn2.Name = StringTable.Lookup(15510);
        this.customBtn2.Size = new System.Drawing.Size(105, 23);
        this.customBtn2.TabIndex = 2;
        this.customBtn2.Text = StringTable.Lookup(14749);
        this.customBtn2.UseVisualStyleBackColor = true;
        this.customBtn2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown);
        // 
        // customPanel3
        // 
        this.structuresExtender.SetAttributeName(this.customPanel3, null);
        this.structuresExtender.SetAttributeTypeName(this.customPanel3, null);
        this.structuresExtender.SetBindPropertyName(this.customPanel3, null);
        this.customPanel3.Controls.Add(this.customBtn3);
        this.customPanel3.Location = new System.Drawing.Point(3, 61);
        this.customPanel3.Name = StringTable.Lookup(14441);
        this.customPanel3.Size = new System.Drawing.Size(105, 23);
        this.customPanel3.TabIndex = 17;
        // 
        // customBtn3
        // 
        this.structuresExtender.SetAttributeName(this.customBtn3, null);
        this.structuresExtender.SetAttributeTypeName(this.customBtn3, null);
        this.structuresExtender.SetBindPropertyName(this.customBtn3, null);
        this.customBtn3.Dock = System.Windows.Forms.DockStyle.Top;
        this.customBtn3.Location = new System.Drawing.Point(0, 0);
        this.customBtn3.Name = StringTable.Lookup(16231);
        this.customBtn3.Size = new System.Drawing.Size(105, 23);
        this.customBtn3.TabIndex = 2;
        this.customBtn3.Text = StringTable.Lookup(14448);
        this.customBtn3.UseVisualStyleBackColor = true;
        this.customBtn3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown);
        // 
        // customPanel4
        // 
        this.structuresExtender.SetAttributeName(this.customPanel4, null);
        this.structuresExtender.SetAttributeTypeName(this.customPanel4, null);
        this.structuresExtender.SetBindPropertyName(this.customPanel4, null);
        this.customPanel4.Controls.Add(this.customBtn4);
        this.customPanel4.Location = new System.Drawing.Point(3, 90);
        this.customPanel4.Name = StringTable.Lookup(14413);
        this.customPanel4.Size = new System.Drawing.Size(105, 23);
        this.customPanel4.TabIndex = 18;
        // 
        // customBtn4
        // 
        this.structuresExtender.SetAttributeName(this.customBtn4, null);
        this.structuresExtender.SetAttributeTypeName(this.customBtn4, null);
        this.structuresExtender.SetBindPropertyName(this.customBtn4, null);
        this.customBtn4.Dock = System.Windows.Forms.DockStyle.Top;
        this.customBtn4.Location = new System.Drawing.Point(0, 0);
        this.customBtn4.Name = StringTable.Lookup(16241);
        this.customBtn4.Size = new System.Drawing.Size(105, 23);
        this.customBtn4.TabIndex = 2;
        this.customBtn4.Text = StringTable.Lookup(14421);
        this.customBtn4.UseVisualStyleBackColor = true;
        this.customBtn4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown);
        // 
        // customPanel5
        // 
        this.structuresExtender.SetAttributeName(this.customPanel5, null);
        this.structuresExtender.SetAttributeTypeName(this.customPanel5, null);
        this.structuresExtender.SetBindPropertyName(this.customPanel5, null);
        this.customPanel5.Controls.Add(this.customBtn5);
        this.customPanel5.Location = new System.Drawing.Point(3, 119);
        this.customPanel5.Name = StringTable.Lookup(14369);
        this.customPanel5.Size = new System.Drawing.Size(105, 23);
        this.customPanel5.TabIndex = 17;
        // 
        // customBtn5
        // 
        this.structuresExtender.SetAttributeName(this.customBtn5, null);
        this.structuresExtender.SetAttributeTypeName(this.customBtn5, null);
        this.structuresExtender.SetBindPropertyName(this.customBtn5, null);
        this.customBtn5.Dock = System.Windows.Forms.DockStyle.Top;
        this.customBtn5.Location = new System.Drawing.Point(0, 0);
        this.customBtn5.Name = StringTable.Lookup(16194);
        this.customBtn5.Size = new System.Drawing.Size(105, 23);
        this.customBtn5.TabIndex = 2;
        this.customBtn5.Text = StringTable.Lookup(14377);
        this.customBtn5.UseVisualStyleBackColor = true;
        this.customBtn5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown);
        // 
        // customPanel6
        // 
        this.structuresExtender.SetAttributeName(this.customPanel6, null);
        this.structuresExtender.SetAttributeTypeName(this.customPanel6, null);
        this.structuresExtender.SetBindPropertyName(this.customPanel6, null);
        this.customPanel6.Controls.Add(this.customBtn6);
        this.customPanel6.Location = new System.Drawing.Point(3, 148);
        this.customPanel6.Name = StringTable.Lookup(14342);
        this.customPanel6.Size = new System.Drawing.Size(105, 23);
        this.customPanel6.TabIndex = 17;
        // 
        // customBtn6
        // 
        this.structuresExtender.SetAttributeName(this.customBtn6, null);
        this.structuresExtender.SetAttributeTypeName(this.customBtn6, null);
        this.structuresExtender.SetBindPropertyName(this.customBtn6, null);
        this.customBtn6.Dock = System.Windows.Forms.DockStyle.Top;
        this.customBtn6.Location = new System.Drawing.Point(0, 0);
        this.customBtn6.Name = StringTable.Lookup(16220);
        this.customBtn6.Size = new System.Drawing.Size(105, 23);
        this.customBtn6.TabIndex = 2;
        this.customBtn6.Text = StringTable.Lookup(14350);
        this.customBtn6.UseVisualStyleBackColor = true;
        this.customBtn6.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown);
        // 
        // customPanel7
        // 
        this.structuresExtender.SetAttributeName(this.customPanel7, null);
        this.structuresExtender.SetAttributeTypeName(this.customPanel7, null);
        this.structuresExtender.SetBindPropertyName(this.customPanel7, null);
        this.customPanel7.Controls.Add(this.customBtn7);
        this.customPanel7.Location = new System.Drawing.Point(3, 177);
        this.customPanel7.Name = StringTable.Lookup(14564);
        this.customPanel7.Size = new System.Drawing.Size(105, 23);
        this.customPanel7.TabIndex = 17;
        // 
        // customBtn7
        // 
        this.structuresExtender.SetAttributeName(this.customBtn7, null);
        this.structuresExtender.SetAttributeTypeName(this.customBtn7, null);
        this.structuresExtender.SetBindPropertyName(this.customBtn7, null);
        this.customBtn7.Dock = System.Windows.Forms.DockStyle.Top;
        this.customBtn7.Location = new System.Drawing.Point(0, 0);
        this.customBtn7.Name = StringTable.Lookup(16175);
        this.customBtn7.Size = new System.Drawing.Size(105, 23);
        this.customBtn7.TabIndex = 2;
        this.customBtn7.Text = StringTable.Lookup(14572);
        this.customBtn7.UseVisualStyleBackColor = true;
        this.customBtn7.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown);
        // 
        // customPanel8
        // 
        this.structuresExtender.SetAttributeName(this.customPanel8, null);
        this.structuresExtender.SetAttributeTypeName(this.customPanel8, null);
        this.structuresExtender.SetBindPropertyName(this.customPanel8, null);
        this.customPanel8.Controls.Add(this.customBtn8);
        this.customPanel8.Location = new System.Drawing.Point(3, 206);
        this.customPanel8.Name = StringTable.Lookup(14532);
        this.customPanel8.Size = new System.Drawing.Size(105, 23);
        this.customPanel8.TabIndex = 19;
        // 
        // customBtn8
        // 
        this.structuresExtender.SetAttributeName(this.customBtn8, null);
        this.structuresExtender.SetAttributeTypeName(this.customBtn8, null);
        this.structuresExtender.SetBindPropertyName(this.customBtn8, null);
        this.customBtn8.Dock = System.Windows.Forms.DockStyle.Top;
        this.customBtn8.Location = new System.Drawing.Point(0, 0);
        this.customBtn8.Name = StringTable.Lookup(16187);
        this.customBtn8.Size = new System.Drawing.Size(105, 23);
        this.customBtn8.TabIndex = 2;
        this.customBtn8.Text = StringTable.Lookup(14540);
        this.customBtn8.UseVisualStyleBackColor = true;
        this.customBtn8.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown);
        // 
        // customPanel9
        // 
        this.structuresExtender.SetAttributeName(this.customPanel9, null);
        this.structuresExtender.SetAttributeTypeName(this.customPanel9, null);
        this.structuresExtender.SetBindPropertyName(this.customPanel9, null);
        this.customPanel9.Controls.Add(this.customBtn9);
        this.customPanel9.Location = new System.Drawing.Point(3, 235);
        this.customPanel9.Name = StringTable.Lookup(14554);
        this.customPanel9.Size = new System.Drawing.Size(105, 23);
        this.customPanel9.TabIndex = 17;
        // 
        // customBtn9
        // 
        this.structuresExtender.SetAttributeName(this.customBtn9, null);
        this.structuresExtender.SetAttributeTypeName(this.customBtn9, null);
        this.structuresExtender.SetBindPropertyName(this.customBtn9, null);
        this.customBtn9.Dock = System.Windows.Forms.DockStyle.Top;
        this.customBtn9.Location = new System.Drawing.Point(0, 0);
        this.customBtn9.Name = StringTable.Lookup(16149);
        this.customBtn9.Size = new System.Drawing.Size(105, 23);
        this.customBtn9.TabIndex = 2;
        this.customBtn9.Text = StringTable.Lookup(14498);
        this.customBtn9.UseVisualStyleBackColor = true;
        this.customBtn9.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown);
        // 
        // customPanel10
        // 
        this.structuresExtender.SetAttributeName(this.customPanel10, null);
        this.structuresExtender.SetAttributeTypeName(this.customPanel10, null);
        this.structuresExtender.SetBindPropertyName(this.customPanel10, null);
        this.customPanel10.Controls.Add(this.customBtn10);
        this.customPanel10.Location = new System.Drawing.Point(3, 264);
        this.customPanel10.Name = StringTable.Lookup(14526);
        this.customPanel10.Size = new System.Drawing.Size(105, 23);
        this.customPanel10.TabIndex = 17;
        // 
        // customBtn10
        // 
        this.structuresExtender.SetAttributeName(this.customBtn10, null);
        this.structuresExtender.SetAttributeTypeName(this.customBtn10, null);
        this.structuresExtender.SetBindPropertyName(this.customBtn10, null);
        this.customBtn10.Dock = System.Windows.Forms.DockStyle.Top;
        this.customBtn10.Location = new System.Drawing.Point(0, 0);
        this.customBtn10.Name = StringTable.Lookup(16357);
        this.customBtn10.Size = new System.Drawing.Size(105, 23);
        this.customBtn10.TabIndex = 2;
        this.customBtn10.Text = StringTable.Lookup(14470);
        this.customBtn10.UseVisualStyleBackColor = true;
        this.customBtn10.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown);
        // 
        // customPanel11
        // 
        this.structuresExtender.SetAttributeName(this.customPanel11, null);
        this.structuresExtender.SetAttributeTypeName(this.customPanel11, null);
        this.structuresExtender.SetBindPropertyName(this.customPanel11, null);
        this.customPanel11.Controls.Add(this.customBtn11);
        this.customPanel11.Location = new System.Drawing.Point(3, 293);
        this.customPanel11.Name = StringTable.Lookup(14482);
        this.customPanel11.Size = new System.Drawing.Size(105, 23);
        this.customPanel11.TabIndex = 20;
        // 
        // customBtn11
        // 
        this.structuresExtender.SetAttributeName(this.customBtn11, null);
        this.structuresExtender.SetAttributeTypeName(this.customBtn11, null);
        this.structuresExtender.SetBindPropertyName(this.customBtn11, null);
        this.customBtn11.Dock = System.Windows.Forms.DockStyle.Top;
        this.customBtn11.Location = new System.Drawing.Point(0, 0);
        this.customBtn11.Name = StringTable.Lookup(15475);
        this.customBtn11.Size = new System.Drawing.Size(105, 23);
        this.customBtn11.TabIndex = 2;
        this.customBtn11.Text = StringTable.Lookup(14490);
        this.customBtn11.UseVisualStyleBackColor = true;
        this.customBtn11.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown);
        // 
        // groupBox1
        // 
        this.structuresExtender.SetAttributeName(this.groupBox1, null);
        this.structuresExtender.SetAttributeTypeName(this.groupBox1, null);
        this.structuresExtender.SetBindPropertyName(this.groupBox1, null);
        this.groupBox1.Controls.Add(this.flowLayoutPanel1);
        this.groupBox1.Location = new System.Drawing.Point(129, 100);
        this.groupBox1.Name = "groupBox1";
        this.groupBox1.Size = new System.Drawing.Size(120, 341);
        this.groupBox1.TabIndex = 8;
        this.groupBox1.TabStop = false;
        this.groupBox1.Text = StringTable.Lookup(15230);
        // 
        // flowLayoutPanel1
        // 
        this.flowLayoutPanel1.AllowDrop = true;
        this.structuresExtender.SetAttributeName(this.flowLayoutPanel1, null);
        this.structuresExtender.SetAttributeTypeName(this.flowLayoutPanel1, null);
        this.structuresExtender.SetBindPropertyName(this.flowLayoutPanel1, null);
        this.flowLayoutPanel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        this.flowLayoutPanel1.Controls.Add(this.customPanel12);
        this.flowLayoutPanel1.Controls.Add(this.customPanel13);
        this.flowLayoutPanel1.Controls.Add(this.customPanel14);
        this.flowLayoutPanel1.Controls.Add(this.customPanel15);
        this.flowLayoutPanel1.Controls.Add(this.customPanel16);
        this.flowLayoutPanel1.Controls.Add(this.customPanel17);
        this.flowLayoutPanel1.Controls.Add(this.customPanel18);
        this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 16);
        this.flowLayoutPanel1.Name = "flowLayoutPanel1";
        this.flowLayoutPanel1.Size = new System.Drawing.Size(114, 322);
        this.flowLayoutPanel1.TabIndex = 3;
        this.flowLayoutPanel1.DragDrop += new System.Windows.Forms.DragEventHandler(this.flowLayoutPanel_DragDrop);
        this.flowLayoutPanel1.DragEnter += new System.Windows.Forms.DragEventHandler(this.flowLayoutPanel_DragEnter);
        // 
        // customPanel12
        // 
        this.structuresExtender.SetAttributeName(this.customPanel12, null);
        this.structuresExtender.SetAttributeTypeName(this.customPanel12, null);
        this.structuresExtender.SetBindPropertyName(this.customPanel12, null);
        this.customPanel12.Controls.Add(this.customBtn12);
        this.customPanel12.Location = new System.Drawing.Point(3, 3);
        this.customPanel12.Name = StringTable.Lookup(15184);
        this.customPanel12.Size = new System.Drawing.Size(105, 23);
        this.customPanel12.TabIndex = 17;
        // 
        // customBtn12
        // 
        this.structuresExtender.SetAttributeName(this.customBtn12, null);
        this.structuresExtender.SetAttributeTypeName(this.customBtn12, null);
        this.structuresExtender.SetBindPropertyName(this.customBtn12, null);
        this.customBtn12.Dock = System.Windows.Forms.DockStyle.Top;
        this.customBtn12.Location = new System.Drawing.Point(0, 0);
        this.customBtn12.Name = StringTable.Lookup(16373);
        this.customBtn12.Size = new System.Drawing.Size(105, 23);
        this.customBtn12.TabIndex = 2;
        this.customBtn12.Text = StringTable.Lookup(15192);
        this.customBtn12.UseVisualStyleBackColor = true;
        this.customBtn12.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown);
        // 
        // customPanel13
        // 
        this.structuresExtender.SetAttributeName(this.customPanel13, null);
        this.structuresExtender.SetAttributeTypeName(this.customPanel13, null);
        this.structuresExtender.SetBindPropertyName(this.customPanel13, null);
        this.customPanel13.Controls.Add(this.customBtn13);
        this.customPanel13.Location = new System.Drawing.Point(3, 32);
        this.customPanel13.Name = StringTable.Lookup(15147);
        this.customPanel13.Size = new System.Drawing.Size(105, 23);
        this.customPanel13.TabIndex = 17;
        // 
        // customBtn13
        // 
        this.structuresExtender.SetAttributeName(this.customBtn13, null);
        this.structuresExtender.SetAttributeTypeName(this.customBtn13, null);
        this.structuresExtender.SetBindPropertyName(this.customBtn13, null);
        this.customBtn13.Dock = System.Windows.Forms.DockStyle.Top;
        this.customBtn13.Location = new System.Drawing.Point(0, 0);
        this.customBtn13.Name = StringTable.Lookup(16341);
        this.customBtn13.Size = new System.Drawing.Size(105, 23);
        this.customBtn13.TabIndex = 2;
        this.customBtn13.Text = StringTable.Lookup(15155);
        this.customBtn13.UseVisualStyleBackColor = true;
        this.customBtn13.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown);
        // 
        // customPanel14
        // 
        this.structuresExtender.SetAttributeName(this.customPanel14, null);
        this.structuresExtender.SetAttributeTypeName(this.customPanel14, null);
        this.structuresExtender.SetBindPropertyName(this.customPanel14, null);
        this.customPanel14.Controls.Add(this.customBtn14);
        this.customPanel14.Location = new System.Drawing.Point(3, 61);
        this.customPanel14.Name = StringTable.Lookup(15112);
        this.customPanel14.Size = new System.Drawing.Size(105, 39);
        this.customPanel14.TabIndex = 17;
        // 
        // customBtn14
        // 
        this.structuresExtender.SetAttributeName(this.customBtn14, null);
        this.structuresExtender.SetAttributeTypeName(this.customBtn14, null);
        this.structuresExtender.SetBindPropertyName(this.customBtn14, null);
        this.customBtn14.Dock = System.Windows.Forms.DockStyle.Top;
        this.customBtn14.Location = new System.Drawing.Point(0, 0);
        this.customBtn14.Name = StringTable.Lookup(16295);
        this.customBtn14.Size = new System.Drawing.Size(105, 39);
        this.customBtn14.TabIndex = 2;
        this.customBtn14.Text = StringTable.Lookup(15120);
        this.customBtn14.UseVisualStyleBackColor = true;
        this.customBtn14.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown);
        // 
        // customPanel15
        // 
        this.structuresExtender.SetAttributeName(this.customPanel15, null);
        this.structuresExtender.SetAttributeTypeName(this.customPanel15, null);
        this.structuresExtender.SetBindPropertyName(this.customPanel15, null);
        this.customPanel15.Controls.Add(this.customBtn15);
        this.customPanel15.Location = new System.Drawing.Point(3, 106);
        this.customPanel15.Name = StringTable.Lookup(15339);
        this.customPanel15.Size = new System.Drawing.Size(105, 39);
        this.customPanel15.TabIndex = 17;
        // 
        // customBtn15
        // 
        this.structuresExtender.SetAttributeName(this.customBtn15, null);
        this.structuresExtender.SetAttributeTypeName(this.customBtn15, null);
        this.structuresExtender.SetBindPropertyName(this.customBtn15, null);
        this.customBtn15.Dock = System.Windows.Forms.DockStyle.Top;
        this.customBtn15.Location = new System.Drawing.Point(0, 0);
        this.customBtn15.Name = StringTable.Lookup(16318);
        this.customBtn15.Size = new System.Drawing.Size(105, 39);
        this.customBtn15.TabIndex = 2;
        this.customBtn15.Text = StringTable.Lookup(15347);
        this.customBtn15.UseVisualStyleBackColor = true;
        this.customBtn15.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown);
        // 
        // customPanel16
        // 
        this.structuresExtender.SetAttributeName(this.customPanel16, null);
        this.structuresExtender.SetAttributeTypeName(this.customPanel16, null);
        this.structuresExtender.SetBindPropertyName(this.customPanel16, null);
        this.customPanel16.Controls.Add(this.customBtn16);
        this.customPanel16.Location = new System.Drawing.Point(3, 151);
        this.customPanel16.Name = StringTable.Lookup(15313);
        this.customPanel16.Size = new System.Drawing.Size(105, 23);
        this.customPanel16.TabIndex = 16;
        // 
        // customBtn16
        // 
        this.structuresExtender.SetAttributeName(this.customBtn16, null);
        this.structuresExtender.SetAttributeTypeName(this.customBtn16, null);
        this.structuresExtender.SetBindPropertyName(this.customBtn16, null);
        this.customBtn16.Dock = System.Windows.Forms.DockStyle.Top;
        this.customBtn16.Location = new System.Drawing.Point(0, 0);
        this.customBtn16.Name = StringTable.Lookup(16325);
        this.customBtn16.Size = new System.Drawing.Size(105, 23);
        this.customBtn16.TabIndex = 2;
        this.customBtn16.Text = StringTable.Lookup(15321);
        this.customBtn16.UseVisualStyleBackColor = true;
        this.customBtn16.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown);
        // 
        // customPanel17
        // 
        this.structuresExtender.SetAttributeName(this.customPanel17, null);
        this.structuresExtender.SetAttributeTypeName(this.customPanel17, null);
        this.structuresExtender.SetBindPropertyName(this.customPanel17, null);
        this.customPanel17.Controls.Add(this.customBtn17);
        this.customPanel17.Location = new System.Drawing.Point(3, 180);
        this.customPanel17.Name = StringTable.Lookup(15284);
        this.customPanel17.Size = new System.Drawing.Size(105, 23);
        this.customPanel17.TabIndex = 17;
        // 
        // customBtn17
        // 
        this.structuresExtender.SetAttributeName(this.customBtn17, null);
        this.structuresExtender.SetAttributeTypeName(this.customBtn17, null);
        this.structuresExtender.SetBindPropertyName(this.customBtn17, null);
        this.customBtn17.Dock = System.Windows.Forms.DockStyle.Top;
        this.customBtn17.Location = new System.Drawing.Point(0, 0);
        this.customBtn17.Name = StringTable.Lookup(15760);
        this.customBtn17.Size = new System.Drawing.Size(105, 23);
        this.customBtn17.TabIndex = 2;
        this.customBtn17.Text = StringTable.Lookup(15292);
        this.customBtn17.UseVisualStyleBackColor = true;
        this.customBtn17.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown);
        // 
        // customPanel18
        // 
        this.structuresExtender.SetAttributeName(this.customPanel18, null);
        this.structuresExtender.SetAttributeTypeName(this.customPanel18, null);
        this.structuresExtender.SetBindPropertyName(this.customPanel18, null);
        this.customPanel18.Controls.Add(this.customBtn18);
        this.customPanel18.Location = new System.Drawing.Point(3, 209);
        this.customPanel18.Name = StringTable.Lookup(15243);
        this.customPanel18.Size = new System.Drawing.Size(105, 23);
        this.customPanel18.TabIndex = 17;
        // 
        // customBtn18
        // 
        this.structuresExtender.SetAttributeName(this.customBtn18, null);
        this.structuresExtender.SetAttributeTypeName(this.customBtn18, null);
        this.structuresExtender.SetBindPropertyName(this.customBtn18, null);
        this.customBtn18.Dock = System.Windows.Forms.DockStyle.Top;
        this.customBtn18.Location = new System.Drawing.Point(0, 0);
        this.customBtn18.Name = StringTable.Lookup(15468);
        this.customBtn18.Size = new System.Drawing.Size(105, 23);
        this.customBtn18.TabIndex = 2;
        this.customBtn18.Text = StringTable.Lookup(15251);
        this.customBtn18.UseVisualStyleBackColor = true;
        this.customBtn18.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown);
        // 
        // materialGroupBox
        // 
        this.structuresExtender.SetAttributeName(this.materialGroupBox, null);
        this.structuresExtender.SetAttributeTypeName(this.materialGroupBox, null);
        this.structuresExtender.SetBindPropertyName(this.materialGroupBox, null);
        this.materialGroupBox.Controls.Add(this.flowLayoutPanelMaterial);
        this.materialGroupBox.Location = new System.Drawing.Point(252, 100);
        this.materialGroupBox.Name = "materialGroupBox";
        this.materialGroupBox.Size = new System.Drawing.Size(120, 341);
        this.materialGroupBox.TabIndex = 8;
        this.materialGroupBox.TabStop = false;
        this.materialGroupBox.Text = StringTable.Lookup(14964);
        // 
        // flowLayoutPanelMaterial
        // 
        this.flowLayoutPanelMaterial.AllowDrop = true;
        this.structuresExtender.SetAttributeName(this.flowLayoutPanelMaterial, null);
        this.structuresExtender.SetAttributeTypeName(this.flowLayoutPanelMaterial, null);
        this.structuresExtender.SetBindPropertyName(this.flowLayoutPanelMaterial, null);
        this.flowLayoutPanelMaterial.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        this.flowLayoutPanelMaterial.Controls.Add(this.customPanel19);
        this.flowLayoutPanelMaterial.Controls.Add(this.customPanel20);
        this.flowLayoutPanelMaterial.Controls.Add(this.customPanel21);
        this.flowLayoutPanelMaterial.Controls.Add(this.customPanel22);
        this.flowLayoutPanelMaterial.Controls.Add(this.customPanel23);
        this.flowLayoutPanelMaterial.Controls.Add(this.customPanel24);
        this.flowLayoutPanelMaterial.Controls.Add(this.customPanel25);
        this.flowLayoutPanelMaterial.Controls.Add(this.customPanel26);
        this.flowLayoutPanelMaterial.Controls.Add(this.customPanel27);
        this.flowLayoutPanelMaterial.Controls.Add(this.customPanel28);
        this.flowLayoutPanelMaterial.Dock = System.Windows.Forms.DockStyle.Fill;
        this.flowLayoutPanelMaterial.Location = new System.Drawing.Point(3, 16);
        this.flowLayoutPanelMaterial.Name = "flowLayoutPanelMaterial";
        this.flowLayoutPanelMaterial.Size = new System.Drawing.Size(114, 322);
        this.flowLayoutPanelMaterial.TabIndex = 3;
        this.flowLayoutPanelMaterial.DragDrop += new System.Windows.Forms.DragEventHandler(this.flowLayoutPanel_DragDrop);
        this.flowLayoutPanelMaterial.DragEnter += new System.Windows.Forms.DragEventHandler(this.flowLayoutPanel_DragEnter);
        // 
        // customPanel19
        // 
        this.structuresExtender.SetAttributeName(this.customPanel19, null);
        this.structuresExtender.SetAttributeTypeName(this.customPanel19, null);
        this.structuresExtender.SetBindPropertyName(this.customPanel19, null);
        this.customPanel19.Controls.Add(this.customBtn19);
        this.customPanel19.Location = new System.Drawing.Point(3, 3);
        this.customPanel19.Name = StringTable.Lookup(14918);
        this.customPanel19.Size = new System.Drawing.Size(105, 23);
        this.customPanel19.TabIndex = 16;
        // 
        // customBtn19
        // 
        this.structuresExtender.SetAttributeName(this.customBtn19, null);
        this.structuresExtender.SetAttributeTypeName(this.customBtn19, null);
        this.structuresExtender.SetBindPropertyName(this.customBtn19, null);
        this.customBtn19.Dock = System.Windows.Forms.DockStyle.Top;
        this.customBtn19.Location = new System.Drawing.Point(0, 0);
        this.customBtn19.Name = StringTable.Lookup(16272);
        this.customBtn19.Size = new System.Drawing.Size(105, 23);
        this.customBtn19.TabIndex = 2;
        this.customBtn19.Text = StringTable.Lookup(14926);
        this.customBtn19.UseVisualStyleBackColor = true;
        this.customBtn19.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown);
        // 
        // customPanel20
        // 
        this.structuresExtender.SetAttributeName(this.customPanel20, null);
        this.structuresExtender.SetAttributeTypeName(this.customPanel20, null);
        this.structuresExtender.SetBindPropertyName(this.customPanel20, null);
        this.customPanel20.Controls.Add(this.customBtn20);
        this.customPanel20.Location = new System.Drawing.Point(3, 32);
        this.customPanel20.Name = StringTable.Lookup(14941);
        this.customPanel20.Size = new System.Drawing.Size(105, 23);
        this.customPanel20.TabIndex = 17;
        // 
        // customBtn20
        // 
        this.structuresExtender.SetAttributeName(this.customBtn20, null);
        this.structuresExtender.SetAttributeTypeName(this.customBtn20, null);
        this.structuresExtender.SetBindPropertyName(this.customBtn20, null);
        this.customBtn20.Dock = System.Windows.Forms.DockStyle.Top;
        this.customBtn20.Location = new System.Drawing.Point(0, 0);
        this.customBtn20.Name = StringTable.Lookup(15972);
        this.customBtn20.Size = new System.Drawing.Size(105, 23);
        this.customBtn20.TabIndex = 2;
        this.customBtn20.Text = StringTable.Lookup(14885);
        this.customBtn20.UseVisualStyleBackColor = true;
        this.customBtn20.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown);
        // 
        // customPanel21
        // 
        this.structuresExtender.SetAttributeName(this.customPanel21, null);
        this.structuresExtender.SetAttributeTypeName(this.customPanel21, null);
        this.structuresExtender.SetBindPropertyName(this.customPanel21, null);
        this.customPanel21.Controls.Add(this.customBtn21);
        this.customPanel21.Location = new System.Drawing.Point(3, 61);
        this.customPanel21.Name = StringTable.Lookup(14903);
        this.customPanel21.Size = new System.Drawing.Size(105, 23);
        this.customPanel21.TabIndex = 17;
        // 
        // customBtn21
        // 
        this.structuresExtender.SetAttributeName(this.customBtn21, null);
        this.structuresExtender.SetAttributeTypeName(this.customBtn21, null);
        this.structuresExtender.SetBindPropertyName(this.customBtn21, null);
        this.customBtn21.Dock = System.Windows.Forms.DockStyle.Top;
        this.customBtn21.Location = new System.Drawing.Point(0, 0);
        this.customBtn21.Name = StringTable.Lookup(15979);
        this.customBtn21.Size = new System.Drawing.Size(105, 23);
        this.customBtn21.TabIndex = 2;
        this.customBtn21.Text = StringTable.Lookup(14911);
        this.customBtn21.UseVisualStyleBackColor = true;
        this.customBtn21.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown);
        // 
        // customPanel22
        // 
        this.structuresExtender.SetAttributeName(this.customPanel22, null);
        this.structuresExtender.SetAttributeTypeName(this.customPanel22, null);
        this.structuresExtender.SetBindPropertyName(this.customPanel22, null);
        this.customPanel22.Controls.Add(this.customBtn22);
        this.customPanel22.Location = new System.Drawing.Point(3, 90);
        this.customPanel22.Name = StringTable.Lookup(14858);
        this.customPanel22.Size = new System.Drawing.Size(105, 23);
        this.customPanel22.TabIndex = 21;
        // 
        // customBtn22
        // 
        this.structuresExtender.SetAttributeName(this.customBtn22, null);
        this.structuresExtender.SetAttributeTypeName(this.customBtn22, null);
        this.structuresExtender.SetBindPropertyName(this.customBtn22, null);
        this.customBtn22.Dock = System.Windows.Forms.DockStyle.Top;
        this.customBtn22.Location = new System.Drawing.Point(0, 0);
        this.customBtn22.Name = StringTable.Lookup(15995);
        this.customBtn22.Size = new System.Drawing.Size(105, 23);
        this.customBtn22.TabIndex = 2;
        this.customBtn22.Text = StringTable.Lookup(14866);
        this.customBtn22.UseVisualStyleBackColor = true;
        this.customBtn22.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown);
        // 
        // customPanel23
        // 
        this.structuresExtender.SetAttributeName(this.customPanel23, null);
        this.structuresExtender.SetAttributeTypeName(this.customPanel23, null);
        this.structuresExtender.SetBindPropertyName(this.customPanel23, null);
        this.customPanel23.Controls.Add(this.customBtn23);
        this.customPanel23.Location = new System.Drawing.Point(3, 119);
        this.customPanel23.Name = StringTable.Lookup(15075);
        this.customPanel23.Size = new System.Drawing.Size(105, 23);
        this.customPanel23.TabIndex = 22;
        // 
        // customBtn23
        // 
        this.structuresExtender.SetAttributeName(this.customBtn23, null);
        this.structuresExtender.SetAttributeTypeName(this.customBtn23, null);
        this.structuresExtender.SetBindPropertyName(this.customBtn23, null);
        this.customBtn23.Dock = System.Windows.Forms.DockStyle.Top;
        this.customBtn23.Location = new System.Drawing.Point(0, 0);
        this.customBtn23.Name = StringTable.Lookup(15945);
        this.customBtn23.Size = new System.Drawing.Size(105, 23);
        this.customBtn23.TabIndex = 2;
        this.customBtn23.Text = StringTable.Lookup(15083);
        this.customBtn23.UseVisualStyleBackColor = true;
        this.customBtn23.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown);
        // 
        // customPanel24
        // 
        this.structuresExtender.SetAttributeName(this.customPanel24, null);
        this.structuresExtender.SetAttributeTypeName(this.customPanel24, null);
        this.structuresExtender.SetBindPropertyName(this.customPanel24, null);
        this.customPanel24.Controls.Add(this.customBtn24);
        this.customPanel24.Location = new System.Drawing.Point(3, 148);
        this.customPanel24.Name = StringTable.Lookup(15042);
        this.customPanel24.Size = new System.Drawing.Size(105, 39);
        this.customPanel24.TabIndex = 23;
        // 
        // customBtn24
        // 
        this.structuresExtender.SetAttributeName(this.customBtn24, null);
        this.structuresExtender.SetAttributeTypeName(this.customBtn24, null);
        this.structuresExtender.SetBindPropertyName(this.customBtn24, null);
        this.customBtn24.Dock = System.Windows.Forms.DockStyle.Top;
        this.customBtn24.Location = new System.Drawing.Point(0, 0);
        this.customBtn24.Name = StringTable.Lookup(15908);
        this.customBtn24.Size = new System.Drawing.Size(105, 39);
        this.customBtn24.TabIndex = 2;
        this.customBtn24.Text = StringTable.Lookup(15050);
        this.customBtn24.UseVisualStyleBackColor = true;
        this.customBtn24.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown);
        // 
        // customPanel25
        // 
        this.structuresExtender.SetAttributeName(this.customPanel25, null);
        this.structuresExtender.SetAttributeTypeName(this.customPanel25, null);
        this.structuresExtender.SetBindPropertyName(this.customPanel25, null);
        this.customPanel25.Controls.Add(this.customBtn25);
        this.customPanel25.Location = new System.Drawing.Point(3, 193);
        this.customPanel25.Name = StringTable.Lookup(15020);
        this.customPanel25.Size = new System.Drawing.Size(105, 23);
        this.customPanel25.TabIndex = 26;
        // 
        // customBtn25
        // 
        this.structuresExtender.SetAttributeName(this.customBtn25, null);
        this.structuresExtender.SetAttributeTypeName(this.customBtn25, null);
        this.structuresExtender.SetBindPropertyName(this.customBtn25, null);
        this.customBtn25.Dock = System.Windows.Forms.DockStyle.Top;
        this.customBtn25.Location = new System.Drawing.Point(0, 0);
        this.customBtn25.Name = StringTable.Lookup(15922);
        this.customBtn25.Size = new System.Drawing.Size(105, 23);
        this.customBtn25.TabIndex = 2;
        this.customBtn25.Text = StringTable.Lookup(15028);
        this.customBtn25.UseVisualStyleBackColor = true;
        this.customBtn25.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown);
        // 
        // customPanel26
        // 
        this.structuresExtender.SetAttributeName(this.customPanel26, null);
        this.structuresExtender.SetAttributeTypeName(this.customPanel26, null);
        this.structuresExtender.SetBindPropertyName(this.customPanel26, null);
        this.customPanel26.Controls.Add(this.customBtn26);
        this.customPanel26.Location = new System.Drawing.Point(3, 222);
        this.customPanel26.Name = StringTable.Lookup(14980);
        this.customPanel26.Size = new System.Drawing.Size(105, 23);
        this.customPanel26.TabIndex = 24;
        // 
        // customBtn26
        // 
        this.structuresExtender.SetAttributeName(this.customBtn26, null);
        this.structuresExtender.SetAttributeTypeName(this.customBtn26, null);
        this.structuresExtender.SetBindPropertyName(this.customBtn26, null);
        this.customBtn26.Dock = System.Windows.Forms.DockStyle.Top;
        this.customBtn26.Location = new System.Drawing.Point(0, 0);
        this.customBtn26.Name = StringTable.Lookup(15879);
        this.customBtn26.Size = new System.Drawing.Size(105, 23);
        this.customBtn26.TabIndex = 2;
        this.customBtn26.Text = StringTable.Lookup(14988);
        this.customBtn26.UseVisualStyleBackColor = true;
        this.customBtn26.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown);
        // 
        // customPanel27
        // 
        this.structuresExtender.SetAttributeName(this.customPanel27, null);
        this.structuresExtender.SetAttributeTypeName(this.customPanel27, null);
        this.structuresExtender.SetBindPropertyName(this.customPanel27, null);
        this.customPanel27.Controls.Add(this.customBtn27);
        this.customPanel27.Location = new System.Drawing.Point(3, 251);
        this.customPanel27.Name = StringTable.Lookup(15005);
        this.customPanel27.Size = new System.Drawing.Size(105, 23);
        this.customPanel27.TabIndex = 25;
        // 
        // customBtn27
        // 
        this.structuresExtender.SetAttributeName(this.customBtn27, null);
        this.structuresExtender.SetAttributeTypeName(this.customBtn27, null);
        this.structuresExtender.SetBindPropertyName(this.customBtn27, null);
        this.customBtn27.Dock = System.Windows.Forms.DockStyle.Top;
        this.customBtn27.Location = new System.Drawing.Point(0, 0);
        this.customBtn27.Name = StringTable.Lookup(15805);
        this.customBtn27.Size = new System.Drawing.Size(105, 23);
        this.customBtn27.TabIndex = 2;
        this.customBtn27.Text = StringTable.Lookup(13669);
        this.customBtn27.UseVisualStyleBackColor = true;
        this.customBtn27.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown);
        // 
        // customPanel28
        // 
        this.structuresExtender.SetAttributeName(this.customPanel28, null);
        this.structuresExtender.SetAttributeTypeName(this.customPanel28, null);
        this.structuresExtender.SetBindPropertyName(this.customPanel28, null);
        this.customPanel28.Controls.Add(this.customBtn28);
        this.customPanel28.Location = new System.Drawing.Point(3, 280);
        this.customPanel28.Name = StringTable.Lookup(13680);
        this.customPanel28.Size = new System.Drawing.Size(105, 23);
        this.customPanel28.TabIndex = 27;
        // 
        // customBtn28
        // 
        this.structuresExtender.SetAttributeName(this.customBtn28, null);
        this.structuresExtender.SetAttributeTypeName(this.customBtn28, null);
        this.structuresExtender.SetBindPropertyName(this.customBtn28, null);
        this.customBtn28.Dock = System.Windows.Forms.DockStyle.Top;
        this.customBtn28.Location = new System.Drawing.Point(0, 0);
        this.customBtn28.Name = StringTable.Lookup(15757);
        this.customBtn28.Size = new System.Drawing.Size(105, 23);
        this.customBtn28.TabIndex = 2;
        this.customBtn28.Text = StringTable.Lookup(13688);
        this.customBtn28.UseVisualStyleBackColor = true;
        this.customBtn28.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown);
        // 
        // rightGroupBox
        // 
        this.structuresExtender.SetAttributeName(this.rightGroupBox, null);
        this.structuresExtender.SetAttributeTypeName(this.rightGroupBox, null);
        this.structuresExtender.SetBindPropertyName(this.rightGroupBox, null);
        this.rightGroupBox.Controls.Add(this.centerFlowLayoutPanel1);
        this.rightGroupBox.Location = new System.Drawing.Point(375, 100);
        this.rightGroupBox.Name = "rightGroupBox";
        this.rightGroupBox.Size = new System.Drawing.Size(120, 341);
        this.rightGroupBox.TabIndex = 8;
        this.rightGroupBox.TabStop = false;
        this.rightGroupBox.Text = StringTable.Lookup(13662);
        // 
        // centerFlowLayoutPanel1
        // 
        this.centerFlowLayoutPanel1.AllowDrop = true;
        this.structuresExtender.SetAttributeName(this.centerFlowLayoutPanel1, null);
        this.structuresExtender.SetAttributeTypeName(this.centerFlowLayoutPanel1, null);
        this.structuresExtender.SetBindPropertyName(this.centerFlowLayoutPanel1, null);
        this.centerFlowLayoutPanel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        this.centerFlowLayoutPanel1.Controls.Add(this.customPanel29);
        this.centerFlowLayoutPanel1.Controls.Add(this.customPanel30);
        this.centerFlowLayoutPanel1.Controls.Add(this.customPanel31);
        this.centerFlowLayoutPanel1.Controls.Add(this.customPanel32);
        this.centerFlowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.centerFlowLayoutPanel1.Location = new System.Drawing.Point(3, 16);
        this.centerFlowLayoutPanel1.Name = "centerFlowLayoutPanel1";
        this.centerFlowLayoutPanel1.Size = new System.Drawing.Size(114, 322);
        this.centerFlowLayoutPanel1.TabIndex = 3;
        this.centerFlowLayoutPanel1.DragDrop += new System.Windows.Forms.DragEventHandler(this.flowLayoutPanel_DragDrop);
        this.centerFlowLayoutPanel1.DragEnter += new System.Windows.Forms.DragEventHandler(this.flowLayoutPanel_DragEnter);
        // 
        // customPanel29
        // 
        this.structuresExtender.SetAttributeName(this.customPanel29, null);
        this.structuresExtender.SetAttributeTypeName(this.customPanel29, null);
        this.structuresExtender.SetBindPropertyName(this.customPanel29, null);
        this.customPanel29.Controls.Add(this.customBtn29);
        this.customPanel29.Location = new System.Drawing.Point(3, 3);
        this.customPanel29.Name = StringTable.Lookup(13626);
        this.customPanel29.Size = new System.Drawing.Size(105, 23);
        this.customPanel29.TabIndex = 17;
        // 
        // customBtn29
        // 
        this.structuresExtender.SetAttributeName(this.customBtn29, null);
        this.structuresExtender.SetAttributeTypeName(this.customBtn29, null);
        this.structuresExtender.SetBindPropertyName(this.customBtn29, null);
        this.customBtn29.Dock = System.Windows.Forms.DockStyle.Top;
        this.customBtn29.Location = new System.Drawing.Point(0, 0);
        this.customBtn29.Name = StringTable.Lookup(15425);
        this.customBtn29.Size = new System.Drawing.Size(105, 23);
        this.customBtn29.TabIndex = 2;
        this.customBtn29.Text = StringTable.Lookup(13570);
        this.customBtn29.UseVisualStyleBackColor = true;
        this.customBtn29.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown);
        // 
        // customPanel30
        // 
        this.structuresExtender.SetAttributeName(this.customPanel30, null);
        this.structuresExtender.SetAttributeTypeName(this.customPanel30, null);
        this.structuresExtender.SetBindPropertyName(this.customPanel30, null);
        this.customPanel30.Controls.Add(this.customBtn30);
        this.customPanel30.Location = new System.Drawing.Point(3, 32);
        this.customPanel30.Name = StringTable.Lookup(13585);
        this.customPanel30.Size = new System.Drawing.Size(105, 39);
        this.customPanel30.TabIndex = 23;
        // 
        // customBtn30
        // 
        this.structuresExtender.SetAttributeName(this.customBtn30, null);
        this.structuresExtender.SetAttributeTypeName(this.customBtn30, null);
        this.structuresExtender.SetBindPropertyName(this.customBtn30, null);
        this.customBtn30.Dock = System.Windows.Forms.DockStyle.Top;
        this.customBtn30.Location = new System.Drawing.Point(0, 0);
        this.customBtn30.Name = StringTable.Lookup(15893);
        this.customBtn30.Size = new System.Drawing.Size(105, 39);
        this.customBtn30.TabIndex = 2;
        this.customBtn30.Text = StringTable.Lookup(13593);
        this.customBtn30.UseVisualStyleBackColor = true;
        this.customBtn30.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown);
        // 
        // customPanel31
        // 
        this.structuresExtender.SetAttributeName(this.customPanel31, null);
        this.structuresExtender.SetAttributeTypeName(this.customPanel31, null);
        this.structuresExtender.SetBindPropertyName(this.customPanel31, null);
        this.customPanel31.Controls.Add(this.customBtn31);
        this.customPanel31.Location = new System.Drawing.Point(3, 77);
        this.customPanel31.Name = StringTable.Lookup(13810);
        this.customPanel31.Size = new System.Drawing.Size(105, 23);
        this.customPanel31.TabIndex = 26;
        // 
        // customBtn31
        // 
        this.structuresExtender.SetAttributeName(this.customBtn31, null);
        this.structuresExtender.SetAttributeTypeName(this.customBtn31, null);
        this.structuresExtender.SetBindPropertyName(this.customBtn31, null);
        this.customBtn31.Dock = System.Windows.Forms.DockStyle.Top;
        this.customBtn31.Location = new System.Drawing.Point(0, 0);
        this.customBtn31.Name = StringTable.Lookup(16098);
        this.customBtn31.Size = new System.Drawing.Size(105, 23);
        this.customBtn31.TabIndex = 2;
        this.customBtn31.Text = StringTable.Lookup(13818);
        this.customBtn31.UseVisualStyleBackColor = true;
        this.customBtn31.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown);
        // 
        // customPanel32
        // 
        this.structuresExtender.SetAttributeName(this.customPanel32, null);
        this.structuresExtender.SetAttributeTypeName(this.customPanel32, null);
        this.structuresExtender.SetBindPropertyName(this.customPanel32, null);
        this.customPanel32.Controls.Add(this.customBtn32);
        this.customPanel32.Location = new System.Drawing.Point(3, 106);
        this.customPanel32.Name = StringTable.Lookup(13780);
        this.customPanel32.Size = new System.Drawing.Size(105, 39);
        this.customPanel32.TabIndex = 27;
        // 
        // customBtn32
        // 
        this.structuresExtender.SetAttributeName(this.customBtn32, null);
        this.structuresExtender.SetAttributeTypeName(this.customBtn32, null);
        this.structuresExtender.SetBindPropertyName(this.customBtn32, null);
        this.customBtn32.Dock = System.Windows.Forms.DockStyle.Top;
        this.customBtn32.Location = new System.Drawing.Point(0, 0);
        this.customBtn32.Name = StringTable.Lookup(16113);
        this.customBtn32.Size = new System.Drawing.Size(105, 39);
        this.customBtn32.TabIndex = 2;
        this.customBtn32.Text = StringTable.Lookup(13788);
        this.customBtn32.UseVisualStyleBackColor = true;
        this.customBtn32.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown);
        // 
        // potentialErrorPictureBox
        // 
        this.structuresExtender.SetAttributeName(this.potentialErrorPictureBox, null);
        this.structuresExtender.SetAttributeTypeName(this.potentialErrorPictureBox, null);
        this.structuresExtender.SetBindPropertyName(this.potentialErrorPictureBox, null);
        this.potentialErrorPictureBox.Image = (System.Drawing.Image)resources.GetObject(StringTable.Lookup(13737));
        this.potentialErrorPictureBox.Location = new System.Drawing.Point(6, 444);
        this.potentialErrorPictureBox.Name = "potentialErrorPictureBox";
        this.potentialErrorPictureBox.Size = new System.Drawing.Size(26, 25);
        this.potentialErrorPictureBox.TabIndex = 28;
        this.potentialErrorPictureBox.TabStop = false;
        // 
        // potentialErrorLoggedToolTipLabel
        // 
        this.structuresExtender.SetAttributeName(this.potentialErrorLoggedToolTipLabel, null);
        this.structuresExtender.SetAttributeTypeName(this.potentialErrorLoggedToolTipLabel, null);
        this.potentialErrorLoggedToolTipLabel.AutoSize = true;
        this.structuresExtender.SetBindPropertyName(this.potentialErrorLoggedToolTipLabel, null);
        this.potentialErrorLoggedToolTipLabel.Location = new System.Drawing.Point(38, 457);
        this.potentialErrorLoggedToolTipLabel.Name = "potentialErrorLoggedToolTipLabel";
        this.potentialErrorLoggedToolTipLabel.Size = new System.Drawing.Size(174, 13);
        this.potentialErrorLoggedToolTipLabel.TabIndex = 29;
        this.potentialErrorLoggedToolTipLabel.Text = StringTable.Lookup(13718);
        // 
        // potentialErrorInfoLabel
        // 
        this.structuresExtender.SetAttributeName(this.potentialErrorInfoLabel, null);
        this.structuresExtender.SetAttributeTypeName(this.potentialErrorInfoLabel, null);
        this.potentialErrorInfoLabel.AutoSize = true;
        this.structuresExtender.SetBindPropertyName(this.potentialErrorInfoLabel, null);
        this.potentialErrorInfoLabel.Location = new System.Drawing.Point(38, 443);
        this.potentialErrorInfoLabel.Name = StringTable.Lookup(13424);
        this.potentialErrorInfoLabel.Size = new System.Drawing.Size(274, 13);
        this.potentialErrorInfoLabel.TabIndex = 30;
        this.potentialErrorInfoLabel.Text = StringTable.Lookup(13439);
        // 
        // FileNameForm
        // 
        this.AcceptButton = this.resetButton;
        this.AllowDrop = true;
        this.structuresExtender.SetAttributeName(this, null);
        this.structuresExtender.SetAttributeTypeName(this, null);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        this.structuresExtender.SetBindPropertyName(this, null);
        this.CancelButton = this.cancelButton;
        this.ClientSize = new System.Drawing.Size(573, 476);
        this.Controls.Add(this.potentialErrorInfoLabel);
        this.Controls.Add(this.potentialErrorLoggedToolTipLabel);
        this.Controls.Add(this.potentialErrorPictureBox);
        this.Controls.Add(this.rightGroupBox);
        this.Controls.Add(this.materialGroupBox);
        this.Controls.Add(this.groupBox1);
        this.Controls.Add(this.leftGroupBox);
        this.Controls.Add(this.lineGroupBox);
        this.Controls.Add(this.cancelButton);
        this.Controls.Add(this.resetButton);
        this.Controls.Add(this.previewGroupBox);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.Icon = (System.Drawing.Icon)resources.GetObject(StringTable.Lookup(13364));
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "FileNameForm";
        this.ShowIcon = false;
        this.Text = "FileNamingTool";
        this.DragDrop += new System.Windows.Forms.DragEventHandler(this.flowLayoutPanel_DragDrop);
        this.DragEnter += new System.Windows.Forms.DragEventHandler(this.flowLayoutPanel_DragEnter);
        this.previewGroupBox.ResumeLayout(false);
        this.previewGroupBox.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.successToolTipPictureBox)).EndInit();
        this.FileNameMaskFlowLayoutPanel.ResumeLayout(false);
        this.linePanel1.ResumeLayout(false);
        this.linePanel2.ResumeLayout(false);
        this.linePanel3.ResumeLayout(false);
        this.linePanel4.ResumeLayout(false);
        this.linePanel5.ResumeLayout(false);
        this.linePanel6.ResumeLayout(false);
        this.lineGroupBox.ResumeLayout(false);
        this.leftGroupBox.ResumeLayout(false);
        this.centerFlowLayoutPanel2.ResumeLayout(false);
        this.customPanel1.ResumeLayout(false);
        this.customPanel2.ResumeLayout(false);
        this.customPanel3.ResumeLayout(false);
        this.customPanel4.ResumeLayout(false);
        this.customPanel5.ResumeLayout(false);
        this.customPanel6.ResumeLayout(false);
        this.customPanel7.ResumeLayout(false);
        this.customPanel8.ResumeLayout(false);
        this.customPanel9.ResumeLayout(false);
        this.customPanel10.ResumeLayout(false);
        this.customPanel11.ResumeLayout(false);
        this.groupBox1.ResumeLayout(false);
        this.flowLayoutPanel1.ResumeLayout(false);
        this.customPanel12.ResumeLayout(false);
        this.customPanel13.ResumeLayout(false);
        this.customPanel14.ResumeLayout(false);
        this.customPanel15.ResumeLayout(false);
        this.customPanel16.ResumeLayout(false);
        this.customPanel17.ResumeLayout(false);
        this.customPanel18.ResumeLayout(false);
        this.materialGroupBox.ResumeLayout(false);
        this.flowLayoutPanelMaterial.ResumeLayout(false);
        this.customPanel19.ResumeLayout(false);
        this.customPanel20.ResumeLayout(false);
        this.customPanel21.ResumeLayout(false);
        this.customPanel22.ResumeLayout(false);
        this.customPanel23.ResumeLayout(false);
        this.customPanel24.ResumeLayout(false);
        this.customPanel25.ResumeLayout(false);
        this.customPanel26.ResumeLayout(false);
        this.customPanel27.ResumeLayout(false);
        this.customPanel28.ResumeLayout(false);
        this.rightGroupBox.ResumeLayout(false);
        this.centerFlowLayoutPanel1.ResumeLayout(false);
        this.customPanel29.ResumeLayout(false);
        this.customPanel30.ResumeLayout(false);
        this.customPanel31.ResumeLayout(false);
        this.customPanel32.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.potentialErrorPictureBox)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.GroupBox previewGroupBox;
    private System.Windows.Forms.Button resetButton;
    private System.Windows.Forms.Button cancelButton;
    private System.Windows.Forms.FlowLayoutPanel FileNameMaskFlowLayoutPanel;
    private System.Windows.Forms.Button lineBtn1;
    private System.Windows.Forms.Button lineBtn2;
    private System.Windows.Forms.Button lineBtn3;
    private System.Windows.Forms.GroupBox lineGroupBox;
    private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelPreview;
    private System.Windows.Forms.Panel linePanel1;
    private System.Windows.Forms.Panel linePanel2;
    private System.Windows.Forms.Panel linePanel3;
    private System.Windows.Forms.GroupBox leftGroupBox;
    private System.Windows.Forms.FlowLayoutPanel centerFlowLayoutPanel2;
    private System.Windows.Forms.Panel customPanel2;
    private System.Windows.Forms.Button customBtn2;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
    private System.Windows.Forms.Panel customPanel16;
    private System.Windows.Forms.Button customBtn16;
    private System.Windows.Forms.GroupBox materialGroupBox;
    private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelMaterial;
    private System.Windows.Forms.Panel customPanel19;
    private System.Windows.Forms.Button customBtn19;
    private System.Windows.Forms.GroupBox rightGroupBox;
    private System.Windows.Forms.FlowLayoutPanel centerFlowLayoutPanel1;
    private System.Windows.Forms.Panel customPanel1;
    private System.Windows.Forms.Button customBtn1;
    private System.Windows.Forms.Panel customPanel3;
    private System.Windows.Forms.Button customBtn3;
    private System.Windows.Forms.Panel customPanel4;
    private System.Windows.Forms.Button customBtn4;
    private System.Windows.Forms.Panel customPanel5;
    private System.Windows.Forms.Button customBtn5;
    private System.Windows.Forms.Panel customPanel6;
    private System.Windows.Forms.Button customBtn6;
    private System.Windows.Forms.Panel customPanel7;
    private System.Windows.Forms.Button customBtn7;
    private System.Windows.Forms.Panel customPanel8;
    private System.Windows.Forms.Button customBtn8;
    private System.Windows.Forms.Panel customPanel9;
    private System.Windows.Forms.Button customBtn9;
    private System.Windows.Forms.Panel customPanel10;
    private System.Windows.Forms.Button customBtn10;
    private System.Windows.Forms.Panel customPanel11;
    private System.Windows.Forms.Button customBtn11;
    private System.Windows.Forms.Panel customPanel12;
    private System.Windows.Forms.Button customBtn12;
    private System.Windows.Forms.Panel customPanel13;
    private System.Windows.Forms.Button customBtn13;
    private System.Windows.Forms.Panel customPanel14;
    private System.Windows.Forms.Button customBtn14;
    private System.Windows.Forms.Panel customPanel15;
    private System.Windows.Forms.Button customBtn15;
    private System.Windows.Forms.Panel customPanel17;
    private System.Windows.Forms.Button customBtn17;
    private System.Windows.Forms.Panel customPanel18;
    private System.Windows.Forms.Button customBtn18;
    private System.Windows.Forms.Panel customPanel20;
    private System.Windows.Forms.Button customBtn20;
    private System.Windows.Forms.Panel customPanel21;
    private System.Windows.Forms.Button customBtn21;
    private System.Windows.Forms.Panel customPanel22;
    private System.Windows.Forms.Button customBtn22;
    private System.Windows.Forms.Panel customPanel23;
    private System.Windows.Forms.Button customBtn23;
    private System.Windows.Forms.Panel customPanel24;
    private System.Windows.Forms.Button customBtn24;
    private System.Windows.Forms.Panel customPanel25;
    private System.Windows.Forms.Button customBtn25;
    private System.Windows.Forms.Panel customPanel26;
    private System.Windows.Forms.Button customBtn26;
    private System.Windows.Forms.Panel customPanel27;
    private System.Windows.Forms.Button customBtn27;
    private System.Windows.Forms.Panel customPanel28;
    private System.Windows.Forms.Button customBtn28;
    private System.Windows.Forms.Panel customPanel29;
    private System.Windows.Forms.Button customBtn29;
    private System.Windows.Forms.Panel linePanel4;
    private System.Windows.Forms.Button lineBtn4;
    private System.Windows.Forms.Panel linePanel5;
    private System.Windows.Forms.Button lineBtn5;
    private System.Windows.Forms.Panel linePanel6;
    private System.Windows.Forms.Button lineBtn6;
    private System.Windows.Forms.PictureBox potentialErrorPictureBox;
    private System.Windows.Forms.Label potentialErrorLoggedToolTipLabel;
    private System.Windows.Forms.Label potentialErrorInfoLabel;
    private System.Windows.Forms.Panel customPanel30;
    private System.Windows.Forms.Button customBtn30;
    private System.Windows.Forms.Panel customPanel31;
    private System.Windows.Forms.Button customBtn31;
    private System.Windows.Forms.Panel customPanel32;
    private System.Windows.Forms.Button customBtn32;
    private System.Windows.Forms.PictureBox successToolTipPictureBox;
    private System.Windows.Forms.Label errorLoggedToolTipLabel;

}
