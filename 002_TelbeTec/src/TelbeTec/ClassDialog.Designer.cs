namespace TelbeTec
{
    partial class ClassDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClassDialog));
            this.PrefixLabel = new System.Windows.Forms.Label();
            this.CodeExtensionLabel = new System.Windows.Forms.Label();
            this.LoadExtensionLabel = new System.Windows.Forms.Label();
            this.CustomerSystemLabel = new System.Windows.Forms.Label();
            this.CodeHLabel = new System.Windows.Forms.Label();
            this.LoadHLabel = new System.Windows.Forms.Label();
            this.CustomerHLabel = new System.Windows.Forms.Label();
            this.PlusOneLabel = new System.Windows.Forms.Label();
            this.LevelLabel = new System.Windows.Forms.Label();
            this.CustomerSLabel = new System.Windows.Forms.Label();
            this.CodeTLabel1 = new System.Windows.Forms.Label();
            this.CodeTLabel2 = new System.Windows.Forms.Label();
            this.PropertyCode3Value = new System.Windows.Forms.TextBox();
            this.PlusThreeLabel = new System.Windows.Forms.Label();
            this.PropertyCode5Value = new System.Windows.Forms.TextBox();
            this.PropertyCode6Value = new System.Windows.Forms.TextBox();
            this.PropertyCode7Value = new System.Windows.Forms.TextBox();
            this.PlusFourLabel = new System.Windows.Forms.Label();
            this.PlusFiveLabel = new System.Windows.Forms.Label();
            this.PlusSixLabel = new System.Windows.Forms.Label();
            this.SetClassButton = new System.Windows.Forms.Button();
            this.CancelButton = new System.Windows.Forms.Button();
            this.PropertyCode8Value = new System.Windows.Forms.TextBox();
            this.PropertyCodeExtension = new System.Windows.Forms.Label();
            this.PropertyLoadExtension = new System.Windows.Forms.Label();
            this.PropertyCustomerExtension = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.PropertyCode9Value = new System.Windows.Forms.TextBox();
            this.TenCodeTLabel = new System.Windows.Forms.Label();
            this.ExtensionLabel = new System.Windows.Forms.Label();
            this.teklaPalette1 = new pelnovel.TeklaPalette();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // PrefixLabel
            // 
            this.PrefixLabel.AutoSize = true;
            this.PrefixLabel.Location = new System.Drawing.Point(12, 77);
            this.PrefixLabel.Name = "PrefixLabel";
            this.PrefixLabel.Size = new System.Drawing.Size(70, 13);
            this.PrefixLabel.TabIndex = 2;
            this.PrefixLabel.Text = "Prefix";
            // 
            // CodeExtensionLabel
            // 
            this.CodeExtensionLabel.AutoSize = true;
            this.CodeExtensionLabel.Location = new System.Drawing.Point(111, 77);
            this.CodeExtensionLabel.Name = "CodeExtensionLabel";
            this.CodeExtensionLabel.Size = new System.Drawing.Size(77, 13);
            this.CodeExtensionLabel.TabIndex = 3;
            this.CodeExtensionLabel.Text = "Code Extension";
            // 
            // LoadExtensionLabel
            // 
            this.LoadExtensionLabel.AutoSize = true;
            this.LoadExtensionLabel.Location = new System.Drawing.Point(210, 77);
            this.LoadExtensionLabel.Name = "LoadExtensionLabel";
            this.LoadExtensionLabel.Size = new System.Drawing.Size(79, 13);
            this.LoadExtensionLabel.TabIndex = 4;
            this.LoadExtensionLabel.Text = "Load Extension";
            // 
            // CustomerSystemLabel
            // 
            this.CustomerSystemLabel.AutoSize = true;
            this.CustomerSystemLabel.Location = new System.Drawing.Point(316, 77);
            this.CustomerSystemLabel.Name = "CustomerSystemLabel";
            this.CustomerSystemLabel.Size = new System.Drawing.Size(54, 13);
            this.CustomerSystemLabel.TabIndex = 5;
            this.CustomerSystemLabel.Text = "Customer";
            // 
            // CodeHLabel
            // 
            this.CodeHLabel.AutoSize = true;
            this.CodeHLabel.Location = new System.Drawing.Point(24, 96);
            this.CodeHLabel.Name = "CodeHLabel";
            this.CodeHLabel.Size = new System.Drawing.Size(13, 13);
            this.CodeHLabel.TabIndex = 6;
            this.CodeHLabel.Text = "H";
            // 
            // LoadHLabel
            // 
            this.LoadHLabel.AutoSize = true;
            this.LoadHLabel.Location = new System.Drawing.Point(24, 122);
            this.LoadHLabel.Name = "LoadHLabel";
            this.LoadHLabel.Size = new System.Drawing.Size(13, 13);
            this.LoadHLabel.TabIndex = 7;
            this.LoadHLabel.Text = "H";
            // 
            // CustomerHLabel
            // 
            this.CustomerHLabel.AutoSize = true;
            this.CustomerHLabel.Location = new System.Drawing.Point(24, 174);
            this.CustomerHLabel.Name = "CustomerHLabel";
            this.CustomerHLabel.Size = new System.Drawing.Size(13, 13);
            this.CustomerHLabel.TabIndex = 8;
            this.CustomerHLabel.Text = "W";
            // 
            // PlusOneLabel
            // 
            this.PlusOneLabel.AutoSize = true;
            this.PlusOneLabel.Location = new System.Drawing.Point(24, 148);
            this.PlusOneLabel.Name = "PlusOneLabel";
            this.PlusOneLabel.Size = new System.Drawing.Size(13, 13);
            this.PlusOneLabel.TabIndex = 9;
            this.PlusOneLabel.Text = "L";
            // 
            // LevelLabel
            // 
            this.LevelLabel.AutoSize = true;
            this.LevelLabel.Location = new System.Drawing.Point(123, 96);
            this.LevelLabel.Name = "LevelLabel";
            this.LevelLabel.Size = new System.Drawing.Size(28, 13);
            this.LevelLabel.TabIndex = 10;
            this.LevelLabel.Text = "Level";
            // 
            // CustomerSLabel
            // 
            this.CustomerSLabel.AutoSize = true;
            this.CustomerSLabel.Location = new System.Drawing.Point(123, 122);
            this.CustomerSLabel.Name = "CustomerSLabel";
            this.CustomerSLabel.Size = new System.Drawing.Size(28, 13);
            this.CustomerSLabel.TabIndex = 11;
            this.CustomerSLabel.Text = "Level";
            // 
            // CodeTLabel1
            // 
            this.CodeTLabel1.AutoSize = true;
            this.CodeTLabel1.Location = new System.Drawing.Point(123, 148);
            this.CodeTLabel1.Name = "CodeTLabel1";
            this.CodeTLabel1.Size = new System.Drawing.Size(28, 13);
            this.CodeTLabel1.TabIndex = 12;
            this.CodeTLabel1.Text = "Code";
            // 
            // CodeTLabel2
            // 
            this.CodeTLabel2.AutoSize = true;
            this.CodeTLabel2.Location = new System.Drawing.Point(123, 174);
            this.CodeTLabel2.Name = "CodeTLabel2";
            this.CodeTLabel2.Size = new System.Drawing.Size(28, 13);
            this.CodeTLabel2.TabIndex = 13;
            this.CodeTLabel2.Text = "Code";
            // 
            // PropertyCode3Value
            // 
            this.PropertyCode3Value.Location = new System.Drawing.Point(319, 93);
            this.PropertyCode3Value.Name = "PropertyCode3Value";
            this.PropertyCode3Value.Size = new System.Drawing.Size(70, 20);
            this.PropertyCode3Value.TabIndex = 14;
            // 
            // PlusThreeLabel
            // 
            this.PlusThreeLabel.AutoSize = true;
            this.PlusThreeLabel.Location = new System.Drawing.Point(222, 96);
            this.PlusThreeLabel.Name = "PlusThreeLabel";
            this.PlusThreeLabel.Size = new System.Drawing.Size(30, 13);
            this.PlusThreeLabel.TabIndex = 15;
            this.PlusThreeLabel.Text = "Plus 3";
            // 
            // PropertyCode5Value
            // 
            this.PropertyCode5Value.Location = new System.Drawing.Point(319, 119);
            this.PropertyCode5Value.Name = "PropertyCode5Value";
            this.PropertyCode5Value.Size = new System.Drawing.Size(70, 20);
            this.PropertyCode5Value.TabIndex = 16;
            // 
            // PropertyCode6Value
            // 
            this.PropertyCode6Value.Location = new System.Drawing.Point(319, 145);
            this.PropertyCode6Value.Name = "PropertyCode6Value";
            this.PropertyCode6Value.Size = new System.Drawing.Size(70, 20);
            this.PropertyCode6Value.TabIndex = 17;
            // 
            // PropertyCode7Value
            // 
            this.PropertyCode7Value.Location = new System.Drawing.Point(319, 171);
            this.PropertyCode7Value.Name = "PropertyCode7Value";
            this.PropertyCode7Value.Size = new System.Drawing.Size(70, 20);
            this.PropertyCode7Value.TabIndex = 18;
            // 
            // PlusFourLabel
            // 
            this.PlusFourLabel.AutoSize = true;
            this.PlusFourLabel.Location = new System.Drawing.Point(222, 122);
            this.PlusFourLabel.Name = "PlusFourLabel";
            this.PlusFourLabel.Size = new System.Drawing.Size(30, 13);
            this.PlusFourLabel.TabIndex = 23;
            this.PlusFourLabel.Text = "Plus 4";
            // 
            // PlusFiveLabel
            // 
            this.PlusFiveLabel.AutoSize = true;
            this.PlusFiveLabel.Location = new System.Drawing.Point(222, 148);
            this.PlusFiveLabel.Name = "PlusFiveLabel";
            this.PlusFiveLabel.Size = new System.Drawing.Size(30, 13);
            this.PlusFiveLabel.TabIndex = 24;
            this.PlusFiveLabel.Text = "Plus 3";
            // 
            // PlusSixLabel
            // 
            this.PlusSixLabel.AutoSize = true;
            this.PlusSixLabel.Location = new System.Drawing.Point(222, 174);
            this.PlusSixLabel.Name = "PlusSixLabel";
            this.PlusSixLabel.Size = new System.Drawing.Size(30, 13);
            this.PlusSixLabel.TabIndex = 25;
            this.PlusSixLabel.Text = "Plus 4";
            // 
            // SetClassButton
            // 
            this.SetClassButton.Location = new System.Drawing.Point(12, 255);
            this.SetClassButton.Name = "SetClassButton";
            this.SetClassButton.Size = new System.Drawing.Size(75, 23);
            this.SetClassButton.TabIndex = 26;
            this.SetClassButton.Text = "Set Class";
            this.SetClassButton.UseVisualStyleBackColor = true;
            this.SetClassButton.Click += new System.EventHandler(SetClassButtonClick);
            // 
            // CancelButton
            // 
            this.CancelButton.Location = new System.Drawing.Point(317, 255);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Size = new System.Drawing.Size(75, 23);
            this.CancelButton.TabIndex = 27;
            this.CancelButton.Text = "Cancel";
            this.CancelButton.UseVisualStyleBackColor = true;
            this.CancelButton.Click += new System.EventHandler(CancelButtonClick);
            // 
            // PropertyCode8Value
            // 
            this.PropertyCode8Value.Location = new System.Drawing.Point(319, 197);
            this.PropertyCode8Value.Name = "PropertyCode8Value";
            this.PropertyCode8Value.Size = new System.Drawing.Size(70, 20);
            this.PropertyCode8Value.TabIndex = 29;
            // 
            // PropertyCodeExtension
            // 
            this.PropertyCodeExtension.AutoSize = true;
            this.PropertyCodeExtension.Location = new System.Drawing.Point(24, 226);
            this.PropertyCodeExtension.Name = "PropertyCodeExtension";
            this.PropertyCodeExtension.Size = new System.Drawing.Size(89, 13);
            this.PropertyCodeExtension.TabIndex = 28;
            this.PropertyCodeExtension.Text = "Code Extension";
            // 
            // PropertyLoadExtension
            // 
            this.PropertyLoadExtension.AutoSize = true;
            this.PropertyLoadExtension.Location = new System.Drawing.Point(123, 226);
            this.PropertyLoadExtension.Name = "PropertyLoadExtension";
            this.PropertyLoadExtension.Size = new System.Drawing.Size(28, 13);
            this.PropertyLoadExtension.TabIndex = 30;
            this.PropertyLoadExtension.Text = "Level";
            // 
            // PropertyCustomerExtension
            // 
            this.PropertyCustomerExtension.AutoSize = true;
            this.PropertyCustomerExtension.Location = new System.Drawing.Point(222, 226);
            this.PropertyCustomerExtension.Name = "PropertyCustomerExtension";
            this.PropertyCustomerExtension.Size = new System.Drawing.Size(30, 13);
            this.PropertyCustomerExtension.TabIndex = 31;
            this.PropertyCustomerExtension.Text = "Plus 3";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStringLoader.LookUpString(26958))));
            this.pictureBox2.Location = new System.Drawing.Point(146, 7);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(106, 60);
            this.pictureBox2.TabIndex = 33;
            this.pictureBox2.TabStop = false;
            // 
            // PropertyCode9Value
            // 
            this.PropertyCode9Value.Location = new System.Drawing.Point(319, 223);
            this.PropertyCode9Value.Name = "PropertyCode9Value";
            this.PropertyCode9Value.Size = new System.Drawing.Size(70, 20);
            this.PropertyCode9Value.TabIndex = 37;
            // 
            // TenCodeTLabel
            // 
            this.TenCodeTLabel.AutoSize = true;
            this.TenCodeTLabel.Location = new System.Drawing.Point(123, 200);
            this.TenCodeTLabel.Name = "TenCodeTLabel";
            this.TenCodeTLabel.Size = new System.Drawing.Size(28, 13);
            this.TenCodeTLabel.TabIndex = 39;
            this.TenCodeTLabel.Text = "Code";
            // 
            // ExtensionLabel
            // 
            this.ExtensionLabel.AutoSize = true;
            this.ExtensionLabel.Location = new System.Drawing.Point(24, 200);
            this.ExtensionLabel.Name = "ExtensionLabel";
            this.ExtensionLabel.Size = new System.Drawing.Size(13, 13);
            this.ExtensionLabel.TabIndex = 38;
            this.ExtensionLabel.Text = "H";
            // 
            // teklaPalette1
            // 
            this.teklaPalette1.AutoSize = false;
            this.teklaPalette1.Dialog = this;
            this.teklaPalette1.Name = "teklaPalette1";
            this.teklaPalette1.Size = new System.Drawing.Size(85, 289);
            this.teklaPalette1.UsedTextBox01 = this.PropertyCode3Value;
            this.teklaPalette1.UsedTextBox02 = this.PropertyCode5Value;
            this.teklaPalette1.UsedTextBox03 = this.PropertyCode6Value;
            this.teklaPalette1.UsedTextBox04 = this.PropertyCode7Value;
            this.teklaPalette1.UsedTextBox05 = this.PropertyCode8Value;
            this.teklaPalette1.UsedTextBox06 = this.PropertyCode9Value;
            this.teklaPalette1.UsedTextBox07 = null;
            this.teklaPalette1.UsedTextBox08 = null;
            this.teklaPalette1.UsedTextBox09 = null;
            this.teklaPalette1.UsedTextBox10 = null;
            this.teklaPalette1.UsedTextBox11 = null;
            this.teklaPalette1.UsedTextBox12 = null;
            this.teklaPalette1.UsedTextBox13 = null;
            this.teklaPalette1.UsedTextBox14 = null;
            this.teklaPalette1.UsedTextBox15 = null;
            this.teklaPalette1.UsedTextBox16 = null;
            this.teklaPalette1.UsedTextBox17 = null;
            this.teklaPalette1.UsedTextBox18 = null;
            this.teklaPalette1.UsedTextBox19 = null;
            this.teklaPalette1.UsedTextBox20 = null;
            // 
            // ClassDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(404, 286);
            this.Controls.Add(this.TenCodeTLabel);
            this.Controls.Add(this.ExtensionLabel);
            this.Controls.Add(this.PropertyCode9Value);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.PropertyCustomerExtension);
            this.Controls.Add(this.PropertyLoadExtension);
            this.Controls.Add(this.PropertyCode8Value);
            this.Controls.Add(this.PropertyCodeExtension);
            this.Controls.Add(this.CancelButton);
            this.Controls.Add(this.SetClassButton);
            this.Controls.Add(this.PlusSixLabel);
            this.Controls.Add(this.PlusFiveLabel);
            this.Controls.Add(this.PlusFourLabel);
            this.Controls.Add(this.PropertyCode7Value);
            this.Controls.Add(this.PropertyCode6Value);
            this.Controls.Add(this.PropertyCode5Value);
            this.Controls.Add(this.PlusThreeLabel);
            this.Controls.Add(this.PropertyCode3Value);
            this.Controls.Add(this.CodeTLabel2);
            this.Controls.Add(this.CodeTLabel1);
            this.Controls.Add(this.CustomerSLabel);
            this.Controls.Add(this.LevelLabel);
            this.Controls.Add(this.PlusOneLabel);
            this.Controls.Add(this.CustomerHLabel);
            this.Controls.Add(this.LoadHLabel);
            this.Controls.Add(this.CodeHLabel);
            this.Controls.Add(this.CustomerSystemLabel);
            this.Controls.Add(this.LoadExtensionLabel);
            this.Controls.Add(this.CodeExtensionLabel);
            this.Controls.Add(this.PrefixLabel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(420, 325);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(420, 325);
            this.Name = "ClassDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Set Class";
            this.Load += new System.EventHandler(ClassDialogLoad);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label PrefixLabel;
        private System.Windows.Forms.Label CodeExtensionLabel;
        private System.Windows.Forms.Label LoadExtensionLabel;
        private System.Windows.Forms.Label CustomerSystemLabel;
        private System.Windows.Forms.Label CodeHLabel;
        private System.Windows.Forms.Label LoadHLabel;
        private System.Windows.Forms.Label CustomerHLabel;
        private System.Windows.Forms.Label PlusOneLabel;
        private System.Windows.Forms.Label LevelLabel;
        private System.Windows.Forms.Label CustomerSLabel;
        private System.Windows.Forms.Label CodeTLabel1;
        private System.Windows.Forms.Label CodeTLabel2;
        private System.Windows.Forms.TextBox PropertyCode3Value;
        private System.Windows.Forms.Label PlusThreeLabel;
        private System.Windows.Forms.TextBox PropertyCode5Value;
        private System.Windows.Forms.TextBox PropertyCode6Value;
        private System.Windows.Forms.TextBox PropertyCode7Value;
        private pelnovel.TeklaPalette teklaPalette1;
        private System.Windows.Forms.Label PlusFourLabel;
        private System.Windows.Forms.Label PlusFiveLabel;
        private System.Windows.Forms.Label PlusSixLabel;
        private System.Windows.Forms.Button SetClassButton;
        private new System.Windows.Forms.Button CancelButton;
        private System.Windows.Forms.TextBox PropertyCode8Value;
        private System.Windows.Forms.Label PropertyCodeExtension;
        private System.Windows.Forms.Label PropertyLoadExtension;
        private System.Windows.Forms.Label PropertyCustomerExtension;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label TenCodeTLabel;
        private System.Windows.Forms.Label ExtensionLabel;
        private System.Windows.Forms.TextBox PropertyCode9Value;
    }
}
