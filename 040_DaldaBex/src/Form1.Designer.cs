namespace DaldaBex
{
    public partial class Form1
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.labelLength = new System.Windows.Forms.Label();
            this.tbDistLength = new System.Windows.Forms.TextBox();
            this.labelDistX = new System.Windows.Forms.Label();
            this.tbDistX = new System.Windows.Forms.TextBox();
            this.labelDistY = new System.Windows.Forms.Label();
            this.tbDistY = new System.Windows.Forms.TextBox();
            this.labelDistZ = new System.Windows.Forms.Label();
            this.tbDistZ = new System.Windows.Forms.TextBox();
            this.groupBoxAngles = new System.Windows.Forms.GroupBox();
            this.tbActSlope = new System.Windows.Forms.TextBox();
            this.labelActSlope = new System.Windows.Forms.Label();
            this.tbActBear = new System.Windows.Forms.TextBox();
            this.labelActBear = new System.Windows.Forms.Label();
            this.labelStart = new System.Windows.Forms.Label();
            this.tbStartX = new System.Windows.Forms.TextBox();
            this.tbStartY = new System.Windows.Forms.TextBox();
            this.tbStartZ = new System.Windows.Forms.TextBox();
            this.labelX = new System.Windows.Forms.Label();
            this.labelY = new System.Windows.Forms.Label();
            this.labelZ = new System.Windows.Forms.Label();
            this.labelEnd = new System.Windows.Forms.Label();
            this.tbEndX = new System.Windows.Forms.TextBox();
            this.tbEndY = new System.Windows.Forms.TextBox();
            this.tbEndZ = new System.Windows.Forms.TextBox();
            this.groupBoxPoints = new System.Windows.Forms.GroupBox();
            this.groupBoxDistance = new System.Windows.Forms.GroupBox();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageDistance = new System.Windows.Forms.TabPage();
            this.btPickObject = new System.Windows.Forms.Button();
            this.btPickPoints = new System.Windows.Forms.Button();
            this.lbLengthOut = new System.Windows.Forms.Label();
            this.lbGradeOut = new System.Windows.Forms.Label();
            this.lbGradeInfo = new System.Windows.Forms.Label();
            this.lbLengthInfo = new System.Windows.Forms.Label();
            this.btOk = new System.Windows.Forms.Button();
            this.lbProfileInfo2 = new System.Windows.Forms.Label();
            this.labelInfoOutput = new System.Windows.Forms.Label();
            this.tabPageAbout = new System.Windows.Forms.TabPage();
            this.labelpelnovel_info = new System.Windows.Forms.Label();
            this.pictureBoxLogo = new System.Windows.Forms.PictureBox();
            this.labelAboutValue = new System.Windows.Forms.Label();
            this.labelAboutCaption = new System.Windows.Forms.Label();
            this.pickWorker = new System.ComponentModel.BackgroundWorker();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.groupBoxAngles.SuspendLayout();
            this.groupBoxPoints.SuspendLayout();
            this.groupBoxDistance.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabPageDistance.SuspendLayout();
            this.tabPageAbout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // labelLength
            // 
            this.structuresExtender.SetAttributeName(this.labelLength, null);
            this.structuresExtender.SetAttributeTypeName(this.labelLength, null);
            this.labelLength.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelLength, null);
            this.labelLength.Location = new System.Drawing.Point(7, 34);
            this.labelLength.Name = StringResolver.GetString(7323);
            this.labelLength.Size = new System.Drawing.Size(71, 13);
            this.labelLength.TabIndex = 0;
            this.labelLength.Text = StringResolver.GetString(7303);
            // 
            // tbDistLength
            // 
            this.structuresExtender.SetAttributeName(this.tbDistLength, null);
            this.structuresExtender.SetAttributeTypeName(this.tbDistLength, null);
            this.structuresExtender.SetBindPropertyName(this.tbDistLength, null);
            this.tbDistLength.Location = new System.Drawing.Point(86, 27);
            this.tbDistLength.Name = StringResolver.GetString(7345);
            this.tbDistLength.Size = new System.Drawing.Size(93, 20);
            this.tbDistLength.TabIndex = 1;
            // 
            // labelDistX
            // 
            this.structuresExtender.SetAttributeName(this.labelDistX, null);
            this.structuresExtender.SetAttributeTypeName(this.labelDistX, null);
            this.labelDistX.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelDistX, null);
            this.labelDistX.Location = new System.Drawing.Point(7, 60);
            this.labelDistX.Name = StringResolver.GetString(7328);
            this.labelDistX.Size = new System.Drawing.Size(42, 13);
            this.labelDistX.TabIndex = 2;
            this.labelDistX.Text = StringResolver.GetString(7338);
            // 
            // tbDistX
            // 
            this.structuresExtender.SetAttributeName(this.tbDistX, null);
            this.structuresExtender.SetAttributeTypeName(this.tbDistX, null);
            this.structuresExtender.SetBindPropertyName(this.tbDistX, null);
            this.tbDistX.Location = new System.Drawing.Point(86, 53);
            this.tbDistX.Name = StringResolver.GetString(7378);
            this.tbDistX.Size = new System.Drawing.Size(93, 20);
            this.tbDistX.TabIndex = 3;
            // 
            // labelDistY
            // 
            this.structuresExtender.SetAttributeName(this.labelDistY, null);
            this.structuresExtender.SetAttributeTypeName(this.labelDistY, null);
            this.labelDistY.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelDistY, null);
            this.labelDistY.Location = new System.Drawing.Point(7, 86);
            this.labelDistY.Name = StringResolver.GetString(7387);
            this.labelDistY.Size = new System.Drawing.Size(42, 13);
            this.labelDistY.TabIndex = 4;
            this.labelDistY.Text = StringResolver.GetString(7389);
            // 
            // tbDistY
            // 
            this.structuresExtender.SetAttributeName(this.tbDistY, null);
            this.structuresExtender.SetAttributeTypeName(this.tbDistY, null);
            this.structuresExtender.SetBindPropertyName(this.tbDistY, null);
            this.tbDistY.Location = new System.Drawing.Point(86, 79);
            this.tbDistY.Name = StringResolver.GetString(7365);
            this.tbDistY.Size = new System.Drawing.Size(93, 20);
            this.tbDistY.TabIndex = 5;
            // 
            // labelDistZ
            // 
            this.structuresExtender.SetAttributeName(this.labelDistZ, null);
            this.structuresExtender.SetAttributeTypeName(this.labelDistZ, null);
            this.labelDistZ.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelDistZ, null);
            this.labelDistZ.Location = new System.Drawing.Point(7, 112);
            this.labelDistZ.Name = StringResolver.GetString(7410);
            this.labelDistZ.Size = new System.Drawing.Size(42, 13);
            this.labelDistZ.TabIndex = 6;
            this.labelDistZ.Text = StringResolver.GetString(7412);
            // 
            // tbDistZ
            // 
            this.structuresExtender.SetAttributeName(this.tbDistZ, null);
            this.structuresExtender.SetAttributeTypeName(this.tbDistZ, null);
            this.structuresExtender.SetBindPropertyName(this.tbDistZ, null);
            this.tbDistZ.Location = new System.Drawing.Point(86, 105);
            this.tbDistZ.Name = StringResolver.GetString(7420);
            this.tbDistZ.Size = new System.Drawing.Size(93, 20);
            this.tbDistZ.TabIndex = 7;
            // 
            // groupBoxAngles
            // 
            this.structuresExtender.SetAttributeName(this.groupBoxAngles, null);
            this.structuresExtender.SetAttributeTypeName(this.groupBoxAngles, null);
            this.structuresExtender.SetBindPropertyName(this.groupBoxAngles, null);
            this.groupBoxAngles.Controls.Add(this.tbActSlope);
            this.groupBoxAngles.Controls.Add(this.labelActSlope);
            this.groupBoxAngles.Controls.Add(this.tbActBear);
            this.groupBoxAngles.Controls.Add(this.labelActBear);
            this.groupBoxAngles.Location = new System.Drawing.Point(201, 127);
            this.groupBoxAngles.Name = StringResolver.GetString(7397);
            this.groupBoxAngles.Size = new System.Drawing.Size(233, 84);
            this.groupBoxAngles.TabIndex = 8;
            this.groupBoxAngles.TabStop = false;
            this.groupBoxAngles.Text = StringResolver.GetString(7190);
            // 
            // tbActSlope
            // 
            this.structuresExtender.SetAttributeName(this.tbActSlope, null);
            this.structuresExtender.SetAttributeTypeName(this.tbActSlope, null);
            this.structuresExtender.SetBindPropertyName(this.tbActSlope, null);
            this.tbActSlope.Location = new System.Drawing.Point(166, 50);
            this.tbActSlope.Name = StringResolver.GetString(7170);
            this.tbActSlope.Size = new System.Drawing.Size(48, 20);
            this.tbActSlope.TabIndex = 3;
            // 
            // labelActSlope
            // 
            this.structuresExtender.SetAttributeName(this.labelActSlope, null);
            this.structuresExtender.SetAttributeTypeName(this.labelActSlope, null);
            this.labelActSlope.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelActSlope, null);
            this.labelActSlope.Location = new System.Drawing.Point(7, 57);
            this.labelActSlope.Name = StringResolver.GetString(7226);
            this.labelActSlope.Size = new System.Drawing.Size(149, 13);
            this.labelActSlope.TabIndex = 2;
            this.labelActSlope.Text = StringResolver.GetString(7215);
            // 
            // tbActBear
            // 
            this.structuresExtender.SetAttributeName(this.tbActBear, null);
            this.structuresExtender.SetAttributeTypeName(this.tbActBear, null);
            this.structuresExtender.SetBindPropertyName(this.tbActBear, null);
            this.tbActBear.Location = new System.Drawing.Point(166, 24);
            this.tbActBear.Name = StringResolver.GetString(7242);
            this.tbActBear.Size = new System.Drawing.Size(48, 20);
            this.tbActBear.TabIndex = 1;
            // 
            // labelActBear
            // 
            this.structuresExtender.SetAttributeName(this.labelActBear, null);
            this.structuresExtender.SetAttributeTypeName(this.labelActBear, null);
            this.labelActBear.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelActBear, null);
            this.labelActBear.Location = new System.Drawing.Point(7, 31);
            this.labelActBear.Name = StringResolver.GetString(7295);
            this.labelActBear.Size = new System.Drawing.Size(123, 13);
            this.labelActBear.TabIndex = 0;
            this.labelActBear.Text = StringResolver.GetString(7279);
            // 
            // labelStart
            // 
            this.structuresExtender.SetAttributeName(this.labelStart, null);
            this.structuresExtender.SetAttributeTypeName(this.labelStart, null);
            this.labelStart.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelStart, null);
            this.labelStart.Location = new System.Drawing.Point(7, 47);
            this.labelStart.Name = StringResolver.GetString(7046);
            this.labelStart.Size = new System.Drawing.Size(59, 13);
            this.labelStart.TabIndex = 10;
            this.labelStart.Text = StringResolver.GetString(7052);
            // 
            // tbStartX
            // 
            this.structuresExtender.SetAttributeName(this.tbStartX, null);
            this.structuresExtender.SetAttributeTypeName(this.tbStartX, null);
            this.structuresExtender.SetBindPropertyName(this.tbStartX, null);
            this.tbStartX.Location = new System.Drawing.Point(71, 44);
            this.tbStartX.Name = StringResolver.GetString(7096);
            this.tbStartX.Size = new System.Drawing.Size(80, 20);
            this.tbStartX.TabIndex = 11;
            // 
            // tbStartY
            // 
            this.structuresExtender.SetAttributeName(this.tbStartY, null);
            this.structuresExtender.SetAttributeTypeName(this.tbStartY, null);
            this.structuresExtender.SetBindPropertyName(this.tbStartY, null);
            this.tbStartY.Location = new System.Drawing.Point(153, 44);
            this.tbStartY.Name = StringResolver.GetString(7083);
            this.tbStartY.Size = new System.Drawing.Size(80, 20);
            this.tbStartY.TabIndex = 12;
            // 
            // tbStartZ
            // 
            this.structuresExtender.SetAttributeName(this.tbStartZ, null);
            this.structuresExtender.SetAttributeTypeName(this.tbStartZ, null);
            this.structuresExtender.SetBindPropertyName(this.tbStartZ, null);
            this.tbStartZ.Location = new System.Drawing.Point(235, 44);
            this.tbStartZ.Name = StringResolver.GetString(7130);
            this.tbStartZ.Size = new System.Drawing.Size(80, 20);
            this.tbStartZ.TabIndex = 13;
            // 
            // labelX
            // 
            this.structuresExtender.SetAttributeName(this.labelX, null);
            this.structuresExtender.SetAttributeTypeName(this.labelX, null);
            this.labelX.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelX, null);
            this.labelX.Location = new System.Drawing.Point(71, 28);
            this.labelX.Name = StringResolver.GetString(7109);
            this.labelX.Size = new System.Drawing.Size(36, 13);
            this.labelX.TabIndex = 14;
            this.labelX.Text = StringResolver.GetString(7118);
            // 
            // labelY
            // 
            this.structuresExtender.SetAttributeName(this.labelY, null);
            this.structuresExtender.SetAttributeTypeName(this.labelY, null);
            this.labelY.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelY, null);
            this.labelY.Location = new System.Drawing.Point(153, 28);
            this.labelY.Name = StringResolver.GetString(7153);
            this.labelY.Size = new System.Drawing.Size(36, 13);
            this.labelY.TabIndex = 15;
            this.labelY.Text = StringResolver.GetString(7162);
            // 
            // labelZ
            // 
            this.structuresExtender.SetAttributeName(this.labelZ, null);
            this.structuresExtender.SetAttributeTypeName(this.labelZ, null);
            this.labelZ.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelZ, null);
            this.labelZ.Location = new System.Drawing.Point(235, 28);
            this.labelZ.Name = StringResolver.GetString(7165);
            this.labelZ.Size = new System.Drawing.Size(36, 13);
            this.labelZ.TabIndex = 16;
            this.labelZ.Text = StringResolver.GetString(7142);
            // 
            // labelEnd
            // 
            this.structuresExtender.SetAttributeName(this.labelEnd, null);
            this.structuresExtender.SetAttributeTypeName(this.labelEnd, null);
            this.labelEnd.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelEnd, null);
            this.labelEnd.Location = new System.Drawing.Point(7, 73);
            this.labelEnd.Name = StringResolver.GetString(7145);
            this.labelEnd.Size = new System.Drawing.Size(59, 13);
            this.labelEnd.TabIndex = 17;
            this.labelEnd.Text = StringResolver.GetString(6935);
            // 
            // tbEndX
            // 
            this.structuresExtender.SetAttributeName(this.tbEndX, null);
            this.structuresExtender.SetAttributeTypeName(this.tbEndX, null);
            this.structuresExtender.SetBindPropertyName(this.tbEndX, null);
            this.tbEndX.Location = new System.Drawing.Point(71, 70);
            this.tbEndX.Name = StringResolver.GetString(6915);
            this.tbEndX.Size = new System.Drawing.Size(80, 20);
            this.tbEndX.TabIndex = 18;
            // 
            // tbEndY
            // 
            this.structuresExtender.SetAttributeName(this.tbEndY, null);
            this.structuresExtender.SetAttributeTypeName(this.tbEndY, null);
            this.structuresExtender.SetBindPropertyName(this.tbEndY, null);
            this.tbEndY.Location = new System.Drawing.Point(153, 70);
            this.tbEndY.Name = StringResolver.GetString(6962);
            this.tbEndY.Size = new System.Drawing.Size(80, 20);
            this.tbEndY.TabIndex = 19;
            // 
            // tbEndZ
            // 
            this.structuresExtender.SetAttributeName(this.tbEndZ, null);
            this.structuresExtender.SetAttributeTypeName(this.tbEndZ, null);
            this.structuresExtender.SetBindPropertyName(this.tbEndZ, null);
            this.tbEndZ.Location = new System.Drawing.Point(235, 70);
            this.tbEndZ.Name = StringResolver.GetString(6973);
            this.tbEndZ.Size = new System.Drawing.Size(80, 20);
            this.tbEndZ.TabIndex = 20;
            // 
            // groupBoxPoints
            // 
            this.structuresExtender.SetAttributeName(this.groupBoxPoints, null);
            this.structuresExtender.SetAttributeTypeName(this.groupBoxPoints, null);
            this.structuresExtender.SetBindPropertyName(this.groupBoxPoints, null);
            this.groupBoxPoints.Controls.Add(this.tbStartX);
            this.groupBoxPoints.Controls.Add(this.tbEndZ);
            this.groupBoxPoints.Controls.Add(this.labelStart);
            this.groupBoxPoints.Controls.Add(this.tbEndY);
            this.groupBoxPoints.Controls.Add(this.tbStartY);
            this.groupBoxPoints.Controls.Add(this.tbEndX);
            this.groupBoxPoints.Controls.Add(this.tbStartZ);
            this.groupBoxPoints.Controls.Add(this.labelEnd);
            this.groupBoxPoints.Controls.Add(this.labelX);
            this.groupBoxPoints.Controls.Add(this.labelZ);
            this.groupBoxPoints.Controls.Add(this.labelY);
            this.groupBoxPoints.Location = new System.Drawing.Point(15, 18);
            this.groupBoxPoints.Name = StringResolver.GetString(6956);
            this.groupBoxPoints.Size = new System.Drawing.Size(323, 100);
            this.groupBoxPoints.TabIndex = 21;
            this.groupBoxPoints.TabStop = false;
            this.groupBoxPoints.Text = StringResolver.GetString(7000);
            // 
            // groupBoxDistance
            // 
            this.structuresExtender.SetAttributeName(this.groupBoxDistance, null);
            this.structuresExtender.SetAttributeTypeName(this.groupBoxDistance, null);
            this.structuresExtender.SetBindPropertyName(this.groupBoxDistance, null);
            this.groupBoxDistance.Controls.Add(this.labelDistX);
            this.groupBoxDistance.Controls.Add(this.labelLength);
            this.groupBoxDistance.Controls.Add(this.tbDistLength);
            this.groupBoxDistance.Controls.Add(this.tbDistX);
            this.groupBoxDistance.Controls.Add(this.tbDistZ);
            this.groupBoxDistance.Controls.Add(this.labelDistY);
            this.groupBoxDistance.Controls.Add(this.labelDistZ);
            this.groupBoxDistance.Controls.Add(this.tbDistY);
            this.groupBoxDistance.Location = new System.Drawing.Point(6, 127);
            this.groupBoxDistance.Name = StringResolver.GetString(6989);
            this.groupBoxDistance.Size = new System.Drawing.Size(189, 146);
            this.groupBoxDistance.TabIndex = 22;
            this.groupBoxDistance.TabStop = false;
            this.groupBoxDistance.Text = StringResolver.GetString(7017);
            // 
            // tabControl
            // 
            this.tabControl.AccessibleName = "";
            this.structuresExtender.SetAttributeName(this.tabControl, null);
            this.structuresExtender.SetAttributeTypeName(this.tabControl, null);
            this.structuresExtender.SetBindPropertyName(this.tabControl, null);
            this.tabControl.Controls.Add(this.tabPageDistance);
            this.tabControl.Controls.Add(this.tabPageAbout);
            this.tabControl.Location = new System.Drawing.Point(2, 1);
            this.tabControl.Name = StringResolver.GetString(6794);
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(449, 336);
            this.tabControl.TabIndex = 24;
            this.tabControl.Tag = "";
            // 
            // tabPageDistance
            // 
            this.structuresExtender.SetAttributeName(this.tabPageDistance, null);
            this.structuresExtender.SetAttributeTypeName(this.tabPageDistance, null);
            this.structuresExtender.SetBindPropertyName(this.tabPageDistance, null);
            this.tabPageDistance.Controls.Add(this.btPickObject);
            this.tabPageDistance.Controls.Add(this.btPickPoints);
            this.tabPageDistance.Controls.Add(this.lbLengthOut);
            this.tabPageDistance.Controls.Add(this.lbGradeOut);
            this.tabPageDistance.Controls.Add(this.lbGradeInfo);
            this.tabPageDistance.Controls.Add(this.lbLengthInfo);
            this.tabPageDistance.Controls.Add(this.btOk);
            this.tabPageDistance.Controls.Add(this.lbProfileInfo2);
            this.tabPageDistance.Controls.Add(this.labelInfoOutput);
            this.tabPageDistance.Controls.Add(this.groupBoxPoints);
            this.tabPageDistance.Controls.Add(this.groupBoxDistance);
            this.tabPageDistance.Controls.Add(this.groupBoxAngles);
            this.tabPageDistance.Location = new System.Drawing.Point(4, 22);
            this.tabPageDistance.Name = StringResolver.GetString(6833);
            this.tabPageDistance.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDistance.Size = new System.Drawing.Size(441, 310);
            this.tabPageDistance.TabIndex = 0;
            this.tabPageDistance.Text = StringResolver.GetString(6846);
            this.tabPageDistance.UseVisualStyleBackColor = true;
            // 
            // btPickObject
            // 
            this.structuresExtender.SetAttributeName(this.btPickObject, null);
            this.structuresExtender.SetAttributeTypeName(this.btPickObject, null);
            this.structuresExtender.SetBindPropertyName(this.btPickObject, null);
            this.btPickObject.Location = new System.Drawing.Point(110, 281);
            this.btPickObject.Name = StringResolver.GetString(6827);
            this.btPickObject.Size = new System.Drawing.Size(85, 23);
            this.btPickObject.TabIndex = 38;
            this.btPickObject.Text = StringResolver.GetString(6870);
            this.btPickObject.UseVisualStyleBackColor = true;
            this.btPickObject.Click += new System.EventHandler(this.btPickObject_Click);
            // 
            // btPickPoints
            // 
            this.structuresExtender.SetAttributeName(this.btPickPoints, null);
            this.structuresExtender.SetAttributeTypeName(this.btPickPoints, null);
            this.structuresExtender.SetBindPropertyName(this.btPickPoints, null);
            this.btPickPoints.Location = new System.Drawing.Point(6, 281);
            this.btPickPoints.Name = StringResolver.GetString(6876);
            this.btPickPoints.Size = new System.Drawing.Size(85, 23);
            this.btPickPoints.TabIndex = 37;
            this.btPickPoints.Text = StringResolver.GetString(7303);
            this.btPickPoints.UseVisualStyleBackColor = true;
            this.btPickPoints.Click += new System.EventHandler(this.btPickPoints_Click);
            // 
            // lbLengthOut
            // 
            this.structuresExtender.SetAttributeName(this.lbLengthOut, null);
            this.structuresExtender.SetAttributeTypeName(this.lbLengthOut, null);
            this.lbLengthOut.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lbLengthOut, null);
            this.lbLengthOut.Location = new System.Drawing.Point(329, 237);
            this.lbLengthOut.Name = StringResolver.GetString(6863);
            this.lbLengthOut.Size = new System.Drawing.Size(0, 13);
            this.lbLengthOut.TabIndex = 36;
            // 
            // lbGradeOut
            // 
            this.structuresExtender.SetAttributeName(this.lbGradeOut, null);
            this.structuresExtender.SetAttributeTypeName(this.lbGradeOut, null);
            this.lbGradeOut.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lbGradeOut, null);
            this.lbGradeOut.Location = new System.Drawing.Point(329, 215);
            this.lbGradeOut.Name = StringResolver.GetString(6883);
            this.lbGradeOut.Size = new System.Drawing.Size(0, 13);
            this.lbGradeOut.TabIndex = 35;
            // 
            // lbGradeInfo
            // 
            this.structuresExtender.SetAttributeName(this.lbGradeInfo, null);
            this.structuresExtender.SetAttributeTypeName(this.lbGradeInfo, null);
            this.lbGradeInfo.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lbGradeInfo, null);
            this.lbGradeInfo.Location = new System.Drawing.Point(207, 215);
            this.lbGradeInfo.Name = StringResolver.GetString(6683);
            this.lbGradeInfo.Size = new System.Drawing.Size(115, 13);
            this.lbGradeInfo.TabIndex = 34;
            this.lbGradeInfo.Text = StringResolver.GetString(6671);
            // 
            // lbLengthInfo
            // 
            this.structuresExtender.SetAttributeName(this.lbLengthInfo, null);
            this.structuresExtender.SetAttributeTypeName(this.lbLengthInfo, null);
            this.lbLengthInfo.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lbLengthInfo, null);
            this.lbLengthInfo.Location = new System.Drawing.Point(207, 237);
            this.lbLengthInfo.Name = StringResolver.GetString(6694);
            this.lbLengthInfo.Size = new System.Drawing.Size(90, 13);
            this.lbLengthInfo.TabIndex = 33;
            this.lbLengthInfo.Text = StringResolver.GetString(6742);
            // 
            // btOk
            // 
            this.structuresExtender.SetAttributeName(this.btOk, null);
            this.structuresExtender.SetAttributeTypeName(this.btOk, null);
            this.structuresExtender.SetBindPropertyName(this.btOk, null);
            this.btOk.Location = new System.Drawing.Point(357, 279);
            this.btOk.Name = StringResolver.GetString(6725);
            this.btOk.Size = new System.Drawing.Size(75, 23);
            this.btOk.TabIndex = 32;
            this.btOk.Text = StringResolver.GetString(6769);
            this.btOk.UseVisualStyleBackColor = true;
            this.btOk.Click += new System.EventHandler(this.btOk_Click);
            // 
            // lbProfileInfo2
            // 
            this.structuresExtender.SetAttributeName(this.lbProfileInfo2, null);
            this.structuresExtender.SetAttributeTypeName(this.lbProfileInfo2, null);
            this.lbProfileInfo2.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lbProfileInfo2, null);
            this.lbProfileInfo2.Location = new System.Drawing.Point(329, 260);
            this.lbProfileInfo2.Name = StringResolver.GetString(6780);
            this.lbProfileInfo2.Size = new System.Drawing.Size(0, 13);
            this.lbProfileInfo2.TabIndex = 31;
            // 
            // labelInfoOutput
            // 
            this.structuresExtender.SetAttributeName(this.labelInfoOutput, null);
            this.structuresExtender.SetAttributeTypeName(this.labelInfoOutput, null);
            this.labelInfoOutput.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelInfoOutput, null);
            this.labelInfoOutput.Location = new System.Drawing.Point(208, 260);
            this.labelInfoOutput.Name = StringResolver.GetString(6767);
            this.labelInfoOutput.Size = new System.Drawing.Size(58, 13);
            this.labelInfoOutput.TabIndex = 30;
            this.labelInfoOutput.Text = StringResolver.GetString(6554);
            // 
            // tabPageAbout
            // 
            this.structuresExtender.SetAttributeName(this.tabPageAbout, null);
            this.structuresExtender.SetAttributeTypeName(this.tabPageAbout, null);
            this.structuresExtender.SetBindPropertyName(this.tabPageAbout, null);
            this.tabPageAbout.Controls.Add(this.labelpelnovel_info);
            this.tabPageAbout.Controls.Add(this.pictureBoxLogo);
            this.tabPageAbout.Controls.Add(this.labelAboutValue);
            this.tabPageAbout.Controls.Add(this.labelAboutCaption);
            this.tabPageAbout.Location = new System.Drawing.Point(4, 22);
            this.tabPageAbout.Name = StringResolver.GetString(6535);
            this.tabPageAbout.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageAbout.Size = new System.Drawing.Size(441, 310);
            this.tabPageAbout.TabIndex = 1;
            this.tabPageAbout.Text = StringResolver.GetString(6540);
            this.tabPageAbout.UseVisualStyleBackColor = true;
            // 
            // labelpelnovel_info
            // 
            this.structuresExtender.SetAttributeName(this.labelpelnovel_info, null);
            this.structuresExtender.SetAttributeTypeName(this.labelpelnovel_info, null);
            this.labelpelnovel_info.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelpelnovel_info, null);
            this.labelpelnovel_info.Location = new System.Drawing.Point(184, 14);
            this.labelpelnovel_info.Name = StringResolver.GetString(6587);
            this.labelpelnovel_info.Size = new System.Drawing.Size(16, 13);
            this.labelpelnovel_info.TabIndex = 6;
            this.labelpelnovel_info.Text = StringResolver.GetString(6570);
            // 
            // pictureBoxLogo
            // 
            this.structuresExtender.SetAttributeName(this.pictureBoxLogo, null);
            this.structuresExtender.SetAttributeTypeName(this.pictureBoxLogo, null);
            this.structuresExtender.SetBindPropertyName(this.pictureBoxLogo, null);
            this.pictureBoxLogo.Image = ((System.Drawing.Image)(resources.GetObject(StringResolver.GetString(6574))));
            this.pictureBoxLogo.Location = new System.Drawing.Point(15, 30);
            this.pictureBoxLogo.Name = StringResolver.GetString(6620);
            this.pictureBoxLogo.Size = new System.Drawing.Size(155, 155);
            this.pictureBoxLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxLogo.TabIndex = 5;
            this.pictureBoxLogo.TabStop = false;
            // 
            // labelAboutValue
            // 
            this.structuresExtender.SetAttributeName(this.labelAboutValue, null);
            this.structuresExtender.SetAttributeTypeName(this.labelAboutValue, null);
            this.labelAboutValue.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelAboutValue, null);
            this.labelAboutValue.Location = new System.Drawing.Point(93, 14);
            this.labelAboutValue.Name = StringResolver.GetString(6600);
            this.labelAboutValue.Size = new System.Drawing.Size(61, 13);
            this.labelAboutValue.TabIndex = 3;
            this.labelAboutValue.Text = StringResolver.GetString(6640);
            // 
            // labelAboutCaption
            // 
            this.structuresExtender.SetAttributeName(this.labelAboutCaption, null);
            this.structuresExtender.SetAttributeTypeName(this.labelAboutCaption, null);
            this.labelAboutCaption.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelAboutCaption, null);
            this.labelAboutCaption.Location = new System.Drawing.Point(35, 14);
            this.labelAboutCaption.Name = StringResolver.GetString(6655);
            this.labelAboutCaption.Size = new System.Drawing.Size(52, 13);
            this.labelAboutCaption.TabIndex = 2;
            this.labelAboutCaption.Text = StringResolver.GetString(6631);
            // 
            // pickWorker
            // 
            this.pickWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.pickWorker_DoWork);
            this.pickWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.pickWorker_RunWorkerCompleted);
            // 
            // Form1
            // 
            this.structuresExtender.SetAttributeName(this, null);
            this.structuresExtender.SetAttributeTypeName(this, null);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.structuresExtender.SetBindPropertyName(this, null);
            this.ClientSize = new System.Drawing.Size(450, 333);
            this.Controls.Add(this.tabControl);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringResolver.GetString(6637))));
            this.MaximumSize = new System.Drawing.Size(466, 372);
            this.MinimumSize = new System.Drawing.Size(466, 372);
            this.Name = StringResolver.GetString(6424);
            this.Text = StringResolver.GetString(6402);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.groupBoxAngles.ResumeLayout(false);
            this.groupBoxAngles.PerformLayout();
            this.groupBoxPoints.ResumeLayout(false);
            this.groupBoxPoints.PerformLayout();
            this.groupBoxDistance.ResumeLayout(false);
            this.groupBoxDistance.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.tabPageDistance.ResumeLayout(false);
            this.tabPageDistance.PerformLayout();
            this.tabPageAbout.ResumeLayout(false);
            this.tabPageAbout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label labelLength;
        private System.Windows.Forms.TextBox tbDistLength;
        private System.Windows.Forms.Label labelDistX;
        private System.Windows.Forms.TextBox tbDistX;
        private System.Windows.Forms.Label labelDistY;
        private System.Windows.Forms.TextBox tbDistY;
        private System.Windows.Forms.Label labelDistZ;
        private System.Windows.Forms.TextBox tbDistZ;
        private System.Windows.Forms.GroupBox groupBoxAngles;
        private System.Windows.Forms.TextBox tbActSlope;
        private System.Windows.Forms.Label labelActSlope;
        private System.Windows.Forms.TextBox tbActBear;
        private System.Windows.Forms.Label labelActBear;
        private System.Windows.Forms.Label labelStart;
        private System.Windows.Forms.TextBox tbStartX;
        private System.Windows.Forms.TextBox tbStartY;
        private System.Windows.Forms.TextBox tbStartZ;
        private System.Windows.Forms.Label labelX;
        private System.Windows.Forms.Label labelY;
        private System.Windows.Forms.Label labelZ;
        private System.Windows.Forms.Label labelEnd;
        private System.Windows.Forms.TextBox tbEndX;
        private System.Windows.Forms.TextBox tbEndY;
        private System.Windows.Forms.TextBox tbEndZ;
        private System.Windows.Forms.GroupBox groupBoxPoints;
        private System.Windows.Forms.GroupBox groupBoxDistance;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPageDistance;
        private System.Windows.Forms.TabPage tabPageAbout;
        private System.Windows.Forms.PictureBox pictureBoxLogo;
        private System.Windows.Forms.Label labelAboutValue;
        private System.Windows.Forms.Label labelAboutCaption;
        private System.Windows.Forms.Label labelpelnovel_info;
        private System.Windows.Forms.Label lbProfileInfo2;
        private System.Windows.Forms.Label labelInfoOutput;
        private System.Windows.Forms.Button btOk;
        private System.ComponentModel.BackgroundWorker pickWorker;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.Windows.Forms.Label lbGradeInfo;
        private System.Windows.Forms.Label lbLengthInfo;
        private System.Windows.Forms.Label lbLengthOut;
        private System.Windows.Forms.Label lbGradeOut;
        private System.Windows.Forms.Button btPickObject;
        private System.Windows.Forms.Button btPickPoints;
    }
}
