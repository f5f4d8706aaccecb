namespace CS_Fill_UDA_From_Excel
{
               partial class TemplateNameDialog
    {
        System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TemplateNameDialog));
            this.templateNameLabel = new System.Windows.Forms.Label();
            this.templateNameTextbox = new System.Windows.Forms.TextBox();
            this.okButton = new System.Windows.Forms.Button();
            this.dataTypeLable = new System.Windows.Forms.Label();
            this.cancelButton = new System.Windows.Forms.Button();
            this.typeLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            this.templateNameLabel.AutoSize = true;
            this.templateNameLabel.Location = new System.Drawing.Point(7, 9);
            this.templateNameLabel.Name = "templateNameLabel";
            this.templateNameLabel.Size = new System.Drawing.Size(57, 13);
            this.templateNameLabel.TabIndex = 0;
            this.templateNameLabel.Text = "UDA name";
            this.templateNameTextbox.Location = new System.Drawing.Point(7, 25);
            this.templateNameTextbox.Name = "templateNameTextbox";
            this.templateNameTextbox.Size = new System.Drawing.Size(219, 20);
            this.templateNameTextbox.TabIndex = 1;
            this.templateNameTextbox.TextChanged += new System.EventHandler(this.DialogTreategnameTextBoxTextChanged);
            this.okButton.Enabled = false;
            this.okButton.Location = new System.Drawing.Point(7, 60);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 2;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.DialogTreategnameOkButtonClick);
            this.dataTypeLable.AutoSize = true;
            this.dataTypeLable.Location = new System.Drawing.Point(232, 28);
            this.dataTypeLable.Name = "dataTypeLable";
            this.dataTypeLable.Size = new System.Drawing.Size(104, 13);
            this.dataTypeLable.TabIndex = 3;
            this.dataTypeLable.Text = "enteredText";
            this.cancelButton.Location = new System.Drawing.Point(258, 60);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 4;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.DialogTreategnameCancelButtonClick);
            this.typeLabel.AutoSize = true;
            this.typeLabel.Location = new System.Drawing.Point(232, 9);
            this.typeLabel.Name = "typeLabel";
            this.typeLabel.Size = new System.Drawing.Size(76, 13);
            this.typeLabel.TabIndex = 5;
            this.typeLabel.Text = "Parameter Lists";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(339, 91);
            this.Controls.Add(this.typeLabel);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.dataTypeLable);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.templateNameTextbox);
            this.Controls.Add(this.templateNameLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(355, 130);
            this.MinimumSize = new System.Drawing.Size(355, 130);
            this.Name = "DialogTreategname";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Create New UDA";
            this.Load += new System.EventHandler(this.DialogTreategnameLoad);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region Variables
        private System.Windows.Forms.Label templateNameLabel;
        private System.Windows.Forms.TextBox templateNameTextbox;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Label dataTypeLable;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Label typeLabel;
        #endregion
    }
}
