namespace LanroTia
{
    public partial class TypeSetting
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox SettingBox;
        private System.Windows.Forms.TextBox TxtData;
        private System.Windows.Forms.TextBox CommentBox1;
        private System.Windows.Forms.Label LabelComment;
        private System.Windows.Forms.TextBox AssaStartNr1;
        private System.Windows.Forms.TextBox PartStartNr1;
        private System.Windows.Forms.TextBox AssambPrefix1;
        private System.Windows.Forms.TextBox PartPrefixBox1;
        private System.Windows.Forms.Button MaterialBtn1;
        private System.Windows.Forms.TextBox MaterialBox1;
        private System.Windows.Forms.TextBox ClassBox1;
        private System.Windows.Forms.TextBox NameBox1;
        private System.Windows.Forms.Label LabelPrefix;
        private System.Windows.Forms.Label LabelMaterial;
        private System.Windows.Forms.Label LabelClass;
        private System.Windows.Forms.Label LabelName;
        private System.Windows.Forms.Label LabelRow2;
        private System.Windows.Forms.TextBox CommentBox2;
        private System.Windows.Forms.TextBox AssaStartNr2;
        private System.Windows.Forms.TextBox PartStartNr2;
        private System.Windows.Forms.TextBox AssambPrefix2;
        private System.Windows.Forms.TextBox PartPrefixBox2;
        private System.Windows.Forms.Button MaterialBtn2;
        private System.Windows.Forms.TextBox MaterialBox2;
        private System.Windows.Forms.TextBox ClassBox2;
        private System.Windows.Forms.TextBox NameBox2;
        private System.Windows.Forms.Label LabelRow1;
        private System.Windows.Forms.PictureBox pictureBoxSetting;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SettingBox = new System.Windows.Forms.GroupBox();
            this.pictureBoxSetting = new System.Windows.Forms.PictureBox();
            this.LabelRow2 = new System.Windows.Forms.Label();
            this.TxtData = new System.Windows.Forms.TextBox();
            this.CommentBox2 = new System.Windows.Forms.TextBox();
            this.AssaStartNr2 = new System.Windows.Forms.TextBox();
            this.PartStartNr2 = new System.Windows.Forms.TextBox();
            this.AssambPrefix2 = new System.Windows.Forms.TextBox();
            this.PartPrefixBox2 = new System.Windows.Forms.TextBox();
            this.MaterialBtn2 = new System.Windows.Forms.Button();
            this.MaterialBox2 = new System.Windows.Forms.TextBox();
            this.ClassBox2 = new System.Windows.Forms.TextBox();
            this.NameBox2 = new System.Windows.Forms.TextBox();
            this.LabelRow1 = new System.Windows.Forms.Label();
            this.CommentBox1 = new System.Windows.Forms.TextBox();
            this.LabelComment = new System.Windows.Forms.Label();
            this.AssaStartNr1 = new System.Windows.Forms.TextBox();
            this.PartStartNr1 = new System.Windows.Forms.TextBox();
            this.AssambPrefix1 = new System.Windows.Forms.TextBox();
            this.PartPrefixBox1 = new System.Windows.Forms.TextBox();
            this.MaterialBtn1 = new System.Windows.Forms.Button();
            this.MaterialBox1 = new System.Windows.Forms.TextBox();
            this.ClassBox1 = new System.Windows.Forms.TextBox();
            this.NameBox1 = new System.Windows.Forms.TextBox();
            this.LabelPrefix = new System.Windows.Forms.Label();
            this.LabelMaterial = new System.Windows.Forms.Label();
            this.LabelClass = new System.Windows.Forms.Label();
            this.LabelName = new System.Windows.Forms.Label();
            this.SettingBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSetting)).BeginInit();
            this.SuspendLayout();
            // 
            // SettingBox
            // 
            this.SettingBox.Controls.Add(this.pictureBoxSetting);
            this.SettingBox.Controls.Add(this.LabelRow2);
            this.SettingBox.Controls.Add(this.TxtData);
            this.SettingBox.Controls.Add(this.CommentBox2);
            this.SettingBox.Controls.Add(this.AssaStartNr2);
            this.SettingBox.Controls.Add(this.PartStartNr2);
            this.SettingBox.Controls.Add(this.AssambPrefix2);
            this.SettingBox.Controls.Add(this.PartPrefixBox2);
            this.SettingBox.Controls.Add(this.MaterialBtn2);
            this.SettingBox.Controls.Add(this.MaterialBox2);
            this.SettingBox.Controls.Add(this.ClassBox2);
            this.SettingBox.Controls.Add(this.NameBox2);
            this.SettingBox.Controls.Add(this.LabelRow1);
            this.SettingBox.Controls.Add(this.CommentBox1);
            this.SettingBox.Controls.Add(this.LabelComment);
            this.SettingBox.Controls.Add(this.AssaStartNr1);
            this.SettingBox.Controls.Add(this.PartStartNr1);
            this.SettingBox.Controls.Add(this.AssambPrefix1);
            this.SettingBox.Controls.Add(this.PartPrefixBox1);
            this.SettingBox.Controls.Add(this.MaterialBtn1);
            this.SettingBox.Controls.Add(this.MaterialBox1);
            this.SettingBox.Controls.Add(this.ClassBox1);
            this.SettingBox.Controls.Add(this.NameBox1);
            this.SettingBox.Controls.Add(this.LabelPrefix);
            this.SettingBox.Controls.Add(this.LabelMaterial);
            this.SettingBox.Controls.Add(this.LabelClass);
            this.SettingBox.Controls.Add(this.LabelName);
            this.SettingBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SettingBox.Location = new System.Drawing.Point(0, 0);
            this.SettingBox.Name = "SettingBox";
            this.SettingBox.Size = new System.Drawing.Size(659, 167);
            this.SettingBox.TabIndex = 1;
            this.SettingBox.TabStop = false;
            // 
            // pictureBoxSetting
            // 
            this.pictureBoxSetting.Location = new System.Drawing.Point(4, 15);
            this.pictureBoxSetting.Name = "pictureBoxSetting";
            this.pictureBoxSetting.Size = new System.Drawing.Size(140, 140);
            this.pictureBoxSetting.TabIndex = 51;
            this.pictureBoxSetting.TabStop = false;
            // 
            // LabelRow2
            // 
            this.LabelRow2.AutoSize = true;
            this.LabelRow2.Location = new System.Drawing.Point(149, 107);
            this.LabelRow2.Name = "LabelRow2";
            this.LabelRow2.Size = new System.Drawing.Size(73, 13);
            this.LabelRow2.TabIndex = 50;
            this.LabelRow2.Text = StringLookup.LookupString(26336);
            // 
            // TxtData
            // 
            this.TxtData.Location = new System.Drawing.Point(479, 132);
            this.TxtData.Name = "TxtData";
            this.TxtData.Size = new System.Drawing.Size(73, 20);
            this.TxtData.TabIndex = 19;
            this.TxtData.Visible = false;
            this.TxtData.TextChanged += new System.EventHandler(this.TxtDataTextChanged);
            // 
            // CommentBox2
            // 
            this.CommentBox2.Location = new System.Drawing.Point(578, 105);
            this.CommentBox2.Name = "CommentBox2";
            this.CommentBox2.Size = new System.Drawing.Size(73, 20);
            this.CommentBox2.TabIndex = 18;
            this.CommentBox2.TextChanged += new System.EventHandler(this.CommentTextChanged_2);
            // 
            // AssaStartNr2
            // 
            this.AssaStartNr2.Location = new System.Drawing.Point(420, 130);
            this.AssaStartNr2.Name = "AssaStartNr2";
            this.AssaStartNr2.Size = new System.Drawing.Size(35, 20);
            this.AssaStartNr2.TabIndex = 15;
            this.AssaStartNr2.TextChanged += new System.EventHandler(this.PrefixNumberTextChanged_2);
            // 
            // PartStartNr2
            // 
            this.PartStartNr2.Location = new System.Drawing.Point(420, 105);
            this.PartStartNr2.Name = "PartStartNr2";
            this.PartStartNr2.Size = new System.Drawing.Size(35, 20);
            this.PartStartNr2.TabIndex = 13;
            this.PartStartNr2.TextChanged += new System.EventHandler(this.PartStartNr2TextChanged);
            // 
            // AssambPrefix2
            // 
            this.AssambPrefix2.Location = new System.Drawing.Point(376, 130);
            this.AssambPrefix2.Name = "AssambPrefix2";
            this.AssambPrefix2.Size = new System.Drawing.Size(37, 20);
            this.AssambPrefix2.TabIndex = 14;
            this.AssambPrefix2.TextChanged += new System.EventHandler(this.TextPrefTextChanged_2);
            // 
            // PartPrefixBox2
            // 
            this.PartPrefixBox2.Location = new System.Drawing.Point(376, 105);
            this.PartPrefixBox2.Name = "PartPrefixBox2";
            this.PartPrefixBox2.Size = new System.Drawing.Size(37, 20);
            this.PartPrefixBox2.TabIndex = 12;
            this.PartPrefixBox2.TextChanged += new System.EventHandler(this.PartPrefix2TextChanged);
            // 
            // MaterialBtn2
            // 
            this.MaterialBtn2.Location = new System.Drawing.Point(344, 105);
            this.MaterialBtn2.Name = "MaterialBtn2";
            this.MaterialBtn2.Size = new System.Drawing.Size(27, 19);
            this.MaterialBtn2.TabIndex = 11;
            this.MaterialBtn2.Text = StringLookup.LookupString(26232);
            this.MaterialBtn2.UseVisualStyleBackColor = true;
            this.MaterialBtn2.Click += new System.EventHandler(this.MaterialBtn2_Click);
            // 
            // MaterialBox2
            // 
            this.MaterialBox2.Location = new System.Drawing.Point(253, 104);
            this.MaterialBox2.Name = "MaterialBox2";
            this.MaterialBox2.Size = new System.Drawing.Size(87, 20);
            this.MaterialBox2.TabIndex = 10;
            this.MaterialBox2.TextChanged += new System.EventHandler(this.MaterialTextBoxTextChanged_2);
            // 
            // ClassBox2
            // 
            this.ClassBox2.Location = new System.Drawing.Point(520, 105);
            this.ClassBox2.Name = "ClassBox2";
            this.ClassBox2.Size = new System.Drawing.Size(54, 20);
            this.ClassBox2.TabIndex = 17;
            this.ClassBox2.TextChanged += new System.EventHandler(this.ClassName2TextChanged);
            // 
            // NameBox2
            // 
            this.NameBox2.Location = new System.Drawing.Point(459, 105);
            this.NameBox2.Name = "NameBox2";
            this.NameBox2.Size = new System.Drawing.Size(57, 20);
            this.NameBox2.TabIndex = 16;
            this.NameBox2.TextChanged += new System.EventHandler(this.NameTextBox2TextChanged);
            // 
            // LabelRow1
            // 
            this.LabelRow1.AutoSize = true;
            this.LabelRow1.Location = new System.Drawing.Point(149, 48);
            this.LabelRow1.Name = "LabelRow1";
            this.LabelRow1.Size = new System.Drawing.Size(95, 13);
            this.LabelRow1.TabIndex = 38;
            this.LabelRow1.Text = StringLookup.LookupString(26554);
            // 
            // CommentBox1
            // 
            this.CommentBox1.Location = new System.Drawing.Point(578, 45);
            this.CommentBox1.Name = "CommentBox1";
            this.CommentBox1.Size = new System.Drawing.Size(73, 20);
            this.CommentBox1.TabIndex = 9;
            this.CommentBox1.TextChanged += new System.EventHandler(this.CommentTextChanged);
            // 
            // LabelComment
            // 
            this.LabelComment.AutoSize = true;
            this.LabelComment.Location = new System.Drawing.Point(578, 20);
            this.LabelComment.Name = "LabelComment";
            this.LabelComment.Size = new System.Drawing.Size(73, 13);
            this.LabelComment.TabIndex = 36;
            this.LabelComment.Text = StringLookup.LookupString(26598);
            // 
            // AssaStartNr1
            // 
            this.AssaStartNr1.Location = new System.Drawing.Point(420, 70);
            this.AssaStartNr1.Name = "AssaStartNr1";
            this.AssaStartNr1.Size = new System.Drawing.Size(35, 20);
            this.AssaStartNr1.TabIndex = 6;
            this.AssaStartNr1.TextChanged += new System.EventHandler(this.PrefixNumberTextChanged);
            // 
            // PartStartNr1
            // 
            this.PartStartNr1.Location = new System.Drawing.Point(420, 45);
            this.PartStartNr1.Name = "PartStartNr1";
            this.PartStartNr1.Size = new System.Drawing.Size(35, 20);
            this.PartStartNr1.TabIndex = 4;
            this.PartStartNr1.TextChanged += new System.EventHandler(this.PartStartNr1TextChanged);
            // 
            // AssambPrefix1
            // 
            this.AssambPrefix1.Location = new System.Drawing.Point(376, 70);
            this.AssambPrefix1.Name = "AssambPrefix1";
            this.AssambPrefix1.Size = new System.Drawing.Size(37, 20);
            this.AssambPrefix1.TabIndex = 5;
            this.AssambPrefix1.TextChanged += new System.EventHandler(this.TextPrefTextChanged);
            // 
            // PartPrefixBox1
            // 
            this.PartPrefixBox1.Location = new System.Drawing.Point(376, 45);
            this.PartPrefixBox1.Name = "PartPrefixBox1";
            this.PartPrefixBox1.Size = new System.Drawing.Size(37, 20);
            this.PartPrefixBox1.TabIndex = 3;
            this.PartPrefixBox1.TextChanged += new System.EventHandler(this.PartPrefix1TextChanged);
            // 
            // MaterialBtn1
            // 
            this.MaterialBtn1.Location = new System.Drawing.Point(344, 45);
            this.MaterialBtn1.Name = "MaterialBtn1";
            this.MaterialBtn1.Size = new System.Drawing.Size(27, 19);
            this.MaterialBtn1.TabIndex = 2;
            this.MaterialBtn1.Text = StringLookup.LookupString(26232);
            this.MaterialBtn1.UseVisualStyleBackColor = true;
            this.MaterialBtn1.Click += new System.EventHandler(this.MaterialBtn1_Click);
            // 
            // MaterialBox1
            // 
            this.MaterialBox1.Location = new System.Drawing.Point(253, 45);
            this.MaterialBox1.Name = "MaterialBox1";
            this.MaterialBox1.Size = new System.Drawing.Size(87, 20);
            this.MaterialBox1.TabIndex = 1;
            this.MaterialBox1.TextChanged += new System.EventHandler(this.MaterialTextBoxTextChanged);
            // 
            // ClassBox1
            // 
            this.ClassBox1.Location = new System.Drawing.Point(520, 45);
            this.ClassBox1.Name = "ClassBox1";
            this.ClassBox1.Size = new System.Drawing.Size(54, 20);
            this.ClassBox1.TabIndex = 8;
            this.ClassBox1.TextChanged += new System.EventHandler(this.ClassNameTextChanged);
            // 
            // NameBox1
            // 
            this.NameBox1.Location = new System.Drawing.Point(459, 45);
            this.NameBox1.Name = "NameBox1";
            this.NameBox1.Size = new System.Drawing.Size(57, 20);
            this.NameBox1.TabIndex = 7;
            this.NameBox1.TextChanged += new System.EventHandler(this.NameTextBoxTextChanged);
            // 
            // LabelPrefix
            // 
            this.LabelPrefix.AutoSize = true;
            this.LabelPrefix.Location = new System.Drawing.Point(376, 20);
            this.LabelPrefix.Name = "LabelPrefix";
            this.LabelPrefix.Size = new System.Drawing.Size(72, 13);
            this.LabelPrefix.TabIndex = 25;
            this.LabelPrefix.Text = StringLookup.LookupString(26773);
            // 
            // LabelMaterial
            // 
            this.LabelMaterial.AutoSize = true;
            this.LabelMaterial.Location = new System.Drawing.Point(253, 20);
            this.LabelMaterial.Name = "LabelMaterial";
            this.LabelMaterial.Size = new System.Drawing.Size(66, 13);
            this.LabelMaterial.TabIndex = 24;
            this.LabelMaterial.Text = StringLookup.LookupString(26796);
            // 
            // LabelClass
            // 
            this.LabelClass.AutoSize = true;
            this.LabelClass.Location = new System.Drawing.Point(520, 20);
            this.LabelClass.Name = "LabelClass";
            this.LabelClass.Size = new System.Drawing.Size(54, 13);
            this.LabelClass.TabIndex = 23;
            this.LabelClass.Text = StringLookup.LookupString(26822);
            // 
            // LabelName
            // 
            this.LabelName.AutoSize = true;
            this.LabelName.Location = new System.Drawing.Point(459, 20);
            this.LabelName.Name = "LabelName";
            this.LabelName.Size = new System.Drawing.Size(57, 13);
            this.LabelName.TabIndex = 22;
            this.LabelName.Text = StringLookup.LookupString(26836);
            // 
            // TypeSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.SettingBox);
            this.Name = "TypeSetting";
            this.Size = new System.Drawing.Size(659, 167);
            this.SettingBox.ResumeLayout(false);
            this.SettingBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSetting)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
