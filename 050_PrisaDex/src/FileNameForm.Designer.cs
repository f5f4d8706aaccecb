namespace PrisaDex
{
    partial class FileNameForm
    {
        private System.ComponentModel.IContainer components = null;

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
            this.gbDestination = new System.Windows.Forms.GroupBox();
            this.flpDestination = new System.Windows.Forms.FlowLayoutPanel();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnProjectName = new System.Windows.Forms.Button();
            this.btnProjectNumber = new System.Windows.Forms.Button();
            this.flpSource = new System.Windows.Forms.FlowLayoutPanel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.btnCUPosition = new System.Windows.Forms.Button();
            this.panel9 = new System.Windows.Forms.Panel();
            this.btnAssPosition = new System.Windows.Forms.Button();
            this.panel10 = new System.Windows.Forms.Panel();
            this.btnPhase = new System.Windows.Forms.Button();
            this.panel17 = new System.Windows.Forms.Panel();
            this.btnProjectUDA = new System.Windows.Forms.Button();
            this.panel18 = new System.Windows.Forms.Panel();
            this.btnText = new System.Windows.Forms.Button();
            this.panel19 = new System.Windows.Forms.Panel();
            this.btnTemplate = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnPartPosition = new System.Windows.Forms.Button();
            this.panel5 = new System.Windows.Forms.Panel();
            this.btnCounter = new System.Windows.Forms.Button();
            this.flpSeparator = new System.Windows.Forms.FlowLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnDash = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnComma = new System.Windows.Forms.Button();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnUnderline = new System.Windows.Forms.Button();
            this.gbSource = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.gbDestination.SuspendLayout();
            this.flpSource.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panel17.SuspendLayout();
            this.panel18.SuspendLayout();
            this.panel19.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel5.SuspendLayout();
            this.flpSeparator.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.gbSource.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // gbDestination
            // 
            this.structuresExtender.SetAttributeName(this.gbDestination, null);
            this.structuresExtender.SetAttributeTypeName(this.gbDestination, null);
            this.structuresExtender.SetBindPropertyName(this.gbDestination, null);
            this.gbDestination.Controls.Add(this.flpDestination);
            this.gbDestination.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbDestination.Location = new System.Drawing.Point(0, 0);
            this.gbDestination.Name = "gbDestination";
            this.gbDestination.Size = new System.Drawing.Size(547, 97);
            this.gbDestination.TabIndex = 0;
            this.gbDestination.TabStop = false;
            this.gbDestination.Text = "albl_File_name_mask";
            // 
            // flpDestination
            // 
            this.flpDestination.AllowDrop = true;
            this.structuresExtender.SetAttributeName(this.flpDestination, null);
            this.structuresExtender.SetAttributeTypeName(this.flpDestination, null);
            this.flpDestination.AutoScroll = true;
            this.structuresExtender.SetBindPropertyName(this.flpDestination, null);
            this.flpDestination.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.flpDestination.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpDestination.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpDestination.Location = new System.Drawing.Point(3, 18);
            this.flpDestination.Name = "flpDestination";
            this.flpDestination.Size = new System.Drawing.Size(541, 76);
            this.flpDestination.TabIndex = 0;
            this.flpDestination.DragDrop += new System.Windows.Forms.DragEventHandler(this.flowLayoutPanel_DragDrop);
            this.flpDestination.DragEnter += new System.Windows.Forms.DragEventHandler(this.flowLayoutPanel_DragEnter);
            // 
            // btnOK
            // 
            this.structuresExtender.SetAttributeName(this.btnOK, null);
            this.structuresExtender.SetAttributeTypeName(this.btnOK, null);
            this.structuresExtender.SetBindPropertyName(this.btnOK, null);
            this.btnOK.Location = new System.Drawing.Point(3, 249);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "albl_OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.structuresExtender.SetAttributeName(this.btnCancel, null);
            this.structuresExtender.SetAttributeTypeName(this.btnCancel, null);
            this.structuresExtender.SetBindPropertyName(this.btnCancel, null);
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(466, 249);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "albl_Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnProjectName
            // 
            this.structuresExtender.SetAttributeName(this.btnProjectName, null);
            this.structuresExtender.SetAttributeTypeName(this.btnProjectName, null);
            this.structuresExtender.SetBindPropertyName(this.btnProjectName, null);
            this.btnProjectName.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnProjectName.Location = new System.Drawing.Point(0, 0);
            this.btnProjectName.Name = "btnProjectName";
            this.btnProjectName.Size = new System.Drawing.Size(105, 23);
            this.btnProjectName.TabIndex = 1;
            this.btnProjectName.Tag = "";
            this.btnProjectName.Text = "albl_Project_name";
            this.btnProjectName.UseVisualStyleBackColor = true;
            this.btnProjectName.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_MouseDown);
            // 
            // btnProjectNumber
            // 
            this.structuresExtender.SetAttributeName(this.btnProjectNumber, null);
            this.structuresExtender.SetAttributeTypeName(this.btnProjectNumber, null);
            this.structuresExtender.SetBindPropertyName(this.btnProjectNumber, null);
            this.btnProjectNumber.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnProjectNumber.Location = new System.Drawing.Point(0, 0);
            this.btnProjectNumber.Name = "btnProjectNumber";
            this.btnProjectNumber.Size = new System.Drawing.Size(105, 23);
            this.btnProjectNumber.TabIndex = 2;
            this.btnProjectNumber.Text = "albl_Project_number";
            this.btnProjectNumber.UseVisualStyleBackColor = true;
            this.btnProjectNumber.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_MouseDown);
            // 
            // flpSource
            // 
            this.flpSource.AllowDrop = true;
            this.structuresExtender.SetAttributeName(this.flpSource, null);
            this.structuresExtender.SetAttributeTypeName(this.flpSource, null);
            this.structuresExtender.SetBindPropertyName(this.flpSource, null);
            this.flpSource.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.flpSource.Controls.Add(this.panel6);
            this.flpSource.Controls.Add(this.panel7);
            this.flpSource.Controls.Add(this.panel8);
            this.flpSource.Controls.Add(this.panel9);
            this.flpSource.Controls.Add(this.panel10);
            this.flpSource.Controls.Add(this.panel17);
            this.flpSource.Controls.Add(this.panel18);
            this.flpSource.Controls.Add(this.panel19);
            this.flpSource.Controls.Add(this.panel1);
            this.flpSource.Controls.Add(this.panel5);
            this.flpSource.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpSource.Location = new System.Drawing.Point(3, 18);
            this.flpSource.Name = "flpSource";
            this.flpSource.Size = new System.Drawing.Size(454, 118);
            this.flpSource.TabIndex = 3;
            this.flpSource.DragDrop += new System.Windows.Forms.DragEventHandler(this.flowLayoutPanel_DragDrop);
            this.flpSource.DragEnter += new System.Windows.Forms.DragEventHandler(this.flowLayoutPanel_DragEnter);
            // 
            // panel6
            // 
            this.structuresExtender.SetAttributeName(this.panel6, null);
            this.structuresExtender.SetAttributeTypeName(this.panel6, null);
            this.structuresExtender.SetBindPropertyName(this.panel6, null);
            this.panel6.Controls.Add(this.btnProjectNumber);
            this.panel6.Location = new System.Drawing.Point(3, 3);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(105, 23);
            this.panel6.TabIndex = 16;
            // 
            // panel7
            // 
            this.structuresExtender.SetAttributeName(this.panel7, null);
            this.structuresExtender.SetAttributeTypeName(this.panel7, null);
            this.structuresExtender.SetBindPropertyName(this.panel7, null);
            this.panel7.Controls.Add(this.btnProjectName);
            this.panel7.Location = new System.Drawing.Point(114, 3);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(105, 23);
            this.panel7.TabIndex = 17;
            // 
            // panel8
            // 
            this.structuresExtender.SetAttributeName(this.panel8, null);
            this.structuresExtender.SetAttributeTypeName(this.panel8, null);
            this.structuresExtender.SetBindPropertyName(this.panel8, null);
            this.panel8.Controls.Add(this.btnCUPosition);
            this.panel8.Location = new System.Drawing.Point(225, 3);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(105, 23);
            this.panel8.TabIndex = 18;
            // 
            // btnCUPosition
            // 
            this.structuresExtender.SetAttributeName(this.btnCUPosition, null);
            this.structuresExtender.SetAttributeTypeName(this.btnCUPosition, null);
            this.structuresExtender.SetBindPropertyName(this.btnCUPosition, null);
            this.btnCUPosition.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnCUPosition.Location = new System.Drawing.Point(0, 0);
            this.btnCUPosition.Name = "btnCUPosition";
            this.btnCUPosition.Size = new System.Drawing.Size(105, 23);
            this.btnCUPosition.TabIndex = 5;
            this.btnCUPosition.Text = "albl_Cast_unit_position";
            this.btnCUPosition.UseVisualStyleBackColor = true;
            this.btnCUPosition.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_MouseDown);
            // 
            // panel9
            // 
            this.structuresExtender.SetAttributeName(this.panel9, null);
            this.structuresExtender.SetAttributeTypeName(this.panel9, null);
            this.structuresExtender.SetBindPropertyName(this.panel9, null);
            this.panel9.Controls.Add(this.btnAssPosition);
            this.panel9.Location = new System.Drawing.Point(336, 3);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(105, 23);
            this.panel9.TabIndex = 19;
            // 
            // btnAssPosition
            // 
            this.structuresExtender.SetAttributeName(this.btnAssPosition, null);
            this.structuresExtender.SetAttributeTypeName(this.btnAssPosition, null);
            this.structuresExtender.SetBindPropertyName(this.btnAssPosition, null);
            this.btnAssPosition.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnAssPosition.Location = new System.Drawing.Point(0, 0);
            this.btnAssPosition.Name = "btnAssPosition";
            this.btnAssPosition.Size = new System.Drawing.Size(105, 23);
            this.btnAssPosition.TabIndex = 4;
            this.btnAssPosition.Tag = "";
            this.btnAssPosition.Text = "albl_Assembly_position";
            this.btnAssPosition.UseVisualStyleBackColor = true;
            this.btnAssPosition.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_MouseDown);
            // 
            // panel10
            // 
            this.structuresExtender.SetAttributeName(this.panel10, null);
            this.structuresExtender.SetAttributeTypeName(this.panel10, null);
            this.structuresExtender.SetBindPropertyName(this.panel10, null);
            this.panel10.Controls.Add(this.btnPhase);
            this.panel10.Location = new System.Drawing.Point(3, 32);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(105, 23);
            this.panel10.TabIndex = 20;
            // 
            // btnPhase
            // 
            this.structuresExtender.SetAttributeName(this.btnPhase, null);
            this.structuresExtender.SetAttributeTypeName(this.btnPhase, null);
            this.structuresExtender.SetBindPropertyName(this.btnPhase, null);
            this.btnPhase.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnPhase.Location = new System.Drawing.Point(0, 0);
            this.btnPhase.Name = "btnPhase";
            this.btnPhase.Size = new System.Drawing.Size(105, 23);
            this.btnPhase.TabIndex = 6;
            this.btnPhase.Text = "albl_Phase";
            this.btnPhase.UseVisualStyleBackColor = true;
            this.btnPhase.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_MouseDown);
            // 
            // panel17
            // 
            this.structuresExtender.SetAttributeName(this.panel17, null);
            this.structuresExtender.SetAttributeTypeName(this.panel17, null);
            this.structuresExtender.SetBindPropertyName(this.panel17, null);
            this.panel17.Controls.Add(this.btnProjectUDA);
            this.panel17.Location = new System.Drawing.Point(114, 32);
            this.panel17.Name = "panel17";
            this.panel17.Size = new System.Drawing.Size(105, 23);
            this.panel17.TabIndex = 27;
            // 
            // btnProjectUDA
            // 
            this.structuresExtender.SetAttributeName(this.btnProjectUDA, null);
            this.structuresExtender.SetAttributeTypeName(this.btnProjectUDA, null);
            this.structuresExtender.SetBindPropertyName(this.btnProjectUDA, null);
            this.btnProjectUDA.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnProjectUDA.Location = new System.Drawing.Point(0, 0);
            this.btnProjectUDA.Name = "btnProjectUDA";
            this.btnProjectUDA.Size = new System.Drawing.Size(105, 23);
            this.btnProjectUDA.TabIndex = 3;
            this.btnProjectUDA.Text = "albl_Project_UDA";
            this.btnProjectUDA.UseVisualStyleBackColor = true;
            this.btnProjectUDA.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_MouseDown);
            // 
            // panel18
            // 
            this.structuresExtender.SetAttributeName(this.panel18, null);
            this.structuresExtender.SetAttributeTypeName(this.panel18, null);
            this.structuresExtender.SetBindPropertyName(this.panel18, null);
            this.panel18.Controls.Add(this.btnText);
            this.panel18.Location = new System.Drawing.Point(225, 32);
            this.panel18.Name = "panel18";
            this.panel18.Size = new System.Drawing.Size(105, 23);
            this.panel18.TabIndex = 28;
            // 
            // btnText
            // 
            this.structuresExtender.SetAttributeName(this.btnText, null);
            this.structuresExtender.SetAttributeTypeName(this.btnText, null);
            this.structuresExtender.SetBindPropertyName(this.btnText, null);
            this.btnText.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnText.Location = new System.Drawing.Point(0, 0);
            this.btnText.Name = "btnText";
            this.btnText.Size = new System.Drawing.Size(105, 23);
            this.btnText.TabIndex = 13;
            this.btnText.Text = "albl_Text";
            this.btnText.UseVisualStyleBackColor = true;
            this.btnText.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_MouseDown);
            // 
            // panel19
            // 
            this.structuresExtender.SetAttributeName(this.panel19, null);
            this.structuresExtender.SetAttributeTypeName(this.panel19, null);
            this.structuresExtender.SetBindPropertyName(this.panel19, null);
            this.panel19.Controls.Add(this.btnTemplate);
            this.panel19.Location = new System.Drawing.Point(336, 32);
            this.panel19.Name = "panel19";
            this.panel19.Size = new System.Drawing.Size(105, 23);
            this.panel19.TabIndex = 29;
            // 
            // btnTemplate
            // 
            this.structuresExtender.SetAttributeName(this.btnTemplate, null);
            this.structuresExtender.SetAttributeTypeName(this.btnTemplate, null);
            this.structuresExtender.SetBindPropertyName(this.btnTemplate, null);
            this.btnTemplate.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnTemplate.Location = new System.Drawing.Point(0, 0);
            this.btnTemplate.Name = "btnTemplate";
            this.btnTemplate.Size = new System.Drawing.Size(105, 23);
            this.btnTemplate.TabIndex = 14;
            this.btnTemplate.Text = "albl_Template";
            this.btnTemplate.UseVisualStyleBackColor = true;
            this.btnTemplate.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_MouseDown);
            // 
            // panel1
            // 
            this.structuresExtender.SetAttributeName(this.panel1, null);
            this.structuresExtender.SetAttributeTypeName(this.panel1, null);
            this.structuresExtender.SetBindPropertyName(this.panel1, null);
            this.panel1.Controls.Add(this.btnPartPosition);
            this.panel1.Location = new System.Drawing.Point(3, 61);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(105, 23);
            this.panel1.TabIndex = 30;
            // 
            // btnPartPosition
            // 
            this.structuresExtender.SetAttributeName(this.btnPartPosition, null);
            this.structuresExtender.SetAttributeTypeName(this.btnPartPosition, null);
            this.structuresExtender.SetBindPropertyName(this.btnPartPosition, null);
            this.btnPartPosition.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnPartPosition.Location = new System.Drawing.Point(0, 0);
            this.btnPartPosition.Name = "btnPartPosition";
            this.btnPartPosition.Size = new System.Drawing.Size(105, 23);
            this.btnPartPosition.TabIndex = 4;
            this.btnPartPosition.Tag = "";
            this.btnPartPosition.Text = "albl_Part_position";
            this.btnPartPosition.UseVisualStyleBackColor = true;
            this.btnPartPosition.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_MouseDown);
            // 
            // panel5
            // 
            this.structuresExtender.SetAttributeName(this.panel5, null);
            this.structuresExtender.SetAttributeTypeName(this.panel5, null);
            this.structuresExtender.SetBindPropertyName(this.panel5, null);
            this.panel5.Controls.Add(this.btnCounter);
            this.panel5.Location = new System.Drawing.Point(114, 61);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(105, 23);
            this.panel5.TabIndex = 32;
            // 
            // btnCounter
            // 
            this.structuresExtender.SetAttributeName(this.btnCounter, null);
            this.structuresExtender.SetAttributeTypeName(this.btnCounter, null);
            this.structuresExtender.SetBindPropertyName(this.btnCounter, null);
            this.btnCounter.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnCounter.Location = new System.Drawing.Point(0, 0);
            this.btnCounter.Name = "btnCounter";
            this.btnCounter.Size = new System.Drawing.Size(105, 23);
            this.btnCounter.TabIndex = 13;
            this.btnCounter.Text = "albl_Counter";
            this.btnCounter.UseVisualStyleBackColor = true;
            this.btnCounter.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_MouseDown);
            // 
            // flpSeparator
            // 
            this.flpSeparator.AllowDrop = true;
            this.structuresExtender.SetAttributeName(this.flpSeparator, null);
            this.structuresExtender.SetAttributeTypeName(this.flpSeparator, null);
            this.structuresExtender.SetBindPropertyName(this.flpSeparator, null);
            this.flpSeparator.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.flpSeparator.Controls.Add(this.panel2);
            this.flpSeparator.Controls.Add(this.panel3);
            this.flpSeparator.Controls.Add(this.panel4);
            this.flpSeparator.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpSeparator.Location = new System.Drawing.Point(3, 18);
            this.flpSeparator.Name = "flpSeparator";
            this.flpSeparator.Size = new System.Drawing.Size(66, 118);
            this.flpSeparator.TabIndex = 4;
            this.flpSeparator.DragDrop += new System.Windows.Forms.DragEventHandler(this.flowLayoutPanel_DragDrop);
            this.flpSeparator.DragEnter += new System.Windows.Forms.DragEventHandler(this.flowLayoutPanel_DragEnter);
            // 
            // panel2
            // 
            this.structuresExtender.SetAttributeName(this.panel2, null);
            this.structuresExtender.SetAttributeTypeName(this.panel2, null);
            this.structuresExtender.SetBindPropertyName(this.panel2, null);
            this.panel2.Controls.Add(this.btnDash);
            this.panel2.Location = new System.Drawing.Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(58, 25);
            this.panel2.TabIndex = 7;
            // 
            // btnDash
            // 
            this.structuresExtender.SetAttributeName(this.btnDash, null);
            this.structuresExtender.SetAttributeTypeName(this.btnDash, null);
            this.structuresExtender.SetBindPropertyName(this.btnDash, null);
            this.btnDash.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnDash.Location = new System.Drawing.Point(0, 0);
            this.btnDash.Name = "btnDash";
            this.btnDash.Size = new System.Drawing.Size(58, 23);
            this.btnDash.TabIndex = 2;
            this.btnDash.Text = "albl_Dash";
            this.btnDash.UseVisualStyleBackColor = true;
            this.btnDash.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_MouseDown);
            // 
            // panel3
            // 
            this.structuresExtender.SetAttributeName(this.panel3, null);
            this.structuresExtender.SetAttributeTypeName(this.panel3, null);
            this.structuresExtender.SetBindPropertyName(this.panel3, null);
            this.panel3.Controls.Add(this.btnComma);
            this.panel3.Location = new System.Drawing.Point(3, 34);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(58, 25);
            this.panel3.TabIndex = 8;
            // 
            // btnComma
            // 
            this.structuresExtender.SetAttributeName(this.btnComma, null);
            this.structuresExtender.SetAttributeTypeName(this.btnComma, null);
            this.structuresExtender.SetBindPropertyName(this.btnComma, null);
            this.btnComma.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnComma.Location = new System.Drawing.Point(0, 0);
            this.btnComma.Name = "btnComma";
            this.btnComma.Size = new System.Drawing.Size(58, 23);
            this.btnComma.TabIndex = 1;
            this.btnComma.Text = "albl_Comma";
            this.btnComma.UseVisualStyleBackColor = true;
            this.btnComma.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_MouseDown);
            // 
            // panel4
            // 
            this.structuresExtender.SetAttributeName(this.panel4, null);
            this.structuresExtender.SetAttributeTypeName(this.panel4, null);
            this.structuresExtender.SetBindPropertyName(this.panel4, null);
            this.panel4.Controls.Add(this.btnUnderline);
            this.panel4.Location = new System.Drawing.Point(3, 65);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(58, 25);
            this.panel4.TabIndex = 9;
            // 
            // btnUnderline
            // 
            this.structuresExtender.SetAttributeName(this.btnUnderline, null);
            this.structuresExtender.SetAttributeTypeName(this.btnUnderline, null);
            this.structuresExtender.SetBindPropertyName(this.btnUnderline, null);
            this.btnUnderline.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnUnderline.Location = new System.Drawing.Point(0, 0);
            this.btnUnderline.Name = "btnUnderline";
            this.btnUnderline.Size = new System.Drawing.Size(58, 23);
            this.btnUnderline.TabIndex = 5;
            this.btnUnderline.Text = "albl_Underline";
            this.btnUnderline.UseVisualStyleBackColor = true;
            this.btnUnderline.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_MouseDown);
            // 
            // gbSource
            // 
            this.structuresExtender.SetAttributeName(this.gbSource, null);
            this.structuresExtender.SetAttributeTypeName(this.gbSource, null);
            this.structuresExtender.SetBindPropertyName(this.gbSource, null);
            this.gbSource.Controls.Add(this.flpSource);
            this.gbSource.Location = new System.Drawing.Point(3, 104);
            this.gbSource.Name = "gbSource";
            this.gbSource.Size = new System.Drawing.Size(460, 139);
            this.gbSource.TabIndex = 6;
            this.gbSource.TabStop = false;
            this.gbSource.Text = "albl_Sources";
            // 
            // groupBox1
            // 
            this.structuresExtender.SetAttributeName(this.groupBox1, null);
            this.structuresExtender.SetAttributeTypeName(this.groupBox1, null);
            this.structuresExtender.SetBindPropertyName(this.groupBox1, null);
            this.groupBox1.Controls.Add(this.flpSeparator);
            this.groupBox1.Location = new System.Drawing.Point(469, 104);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(72, 139);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "albl_Separators";
            // 
            // FileNameForm
            // 
            this.AcceptButton = this.btnOK;
            this.AllowDrop = true;
            this.structuresExtender.SetAttributeName(this, null);
            this.structuresExtender.SetAttributeTypeName(this, null);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.structuresExtender.SetBindPropertyName(this, null);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(547, 278);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.gbSource);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.gbDestination);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FileNameForm";
            this.ShowIcon = false;
            this.Text = "albl_Advanced_export_file_name_dialog";
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.flowLayoutPanel_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.flowLayoutPanel_DragEnter);
            this.gbDestination.ResumeLayout(false);
            this.flpSource.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            this.panel17.ResumeLayout(false);
            this.panel18.ResumeLayout(false);
            this.panel19.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.flpSeparator.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.gbSource.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox gbDestination;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnProjectNumber;
        private System.Windows.Forms.Button btnProjectName;
        private System.Windows.Forms.FlowLayoutPanel flpSource;
        private System.Windows.Forms.Button btnProjectUDA;
        private System.Windows.Forms.Button btnAssPosition;
        private System.Windows.Forms.Button btnCUPosition;
        private System.Windows.Forms.Button btnPhase;
        private System.Windows.Forms.Button btnText;
        private System.Windows.Forms.Button btnTemplate;
        private System.Windows.Forms.FlowLayoutPanel flpSeparator;
        private System.Windows.Forms.Button btnDash;
        private System.Windows.Forms.Button btnComma;
        private System.Windows.Forms.Button btnUnderline;
        private System.Windows.Forms.GroupBox gbSource;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Panel panel17;
        private System.Windows.Forms.Panel panel18;
        private System.Windows.Forms.Panel panel19;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.FlowLayoutPanel flpDestination;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnPartPosition;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Button btnCounter;
    }
}
