namespace CS_Fill_UDA_From_Excel
{
    partial class TemplateRemoveDialog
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TemplateRemoveDialog));
            this.templateNameCombobox = new System.Windows.Forms.ComboBox();
            this.removeButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.udaNameLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            this.templateNameCombobox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.templateNameCombobox.FormattingEnabled = true;
            this.templateNameCombobox.Location = new System.Drawing.Point(83, 12);
            this.templateNameCombobox.Name = "templateNameCombobox";
            this.templateNameCombobox.Size = new System.Drawing.Size(189, 21);
            this.templateNameCombobox.TabIndex = 0;
            this.removeButton.Location = new System.Drawing.Point(278, 10);
            this.removeButton.Name = "removeButton";
            this.removeButton.Size = new System.Drawing.Size(75, 23);
            this.removeButton.TabIndex = 1;
            this.removeButton.Text = "Remove";
            this.removeButton.UseVisualStyleBackColor = true;
            this.removeButton.Click += new System.EventHandler(this.RemoveButtonClick);
            this.okButton.Location = new System.Drawing.Point(15, 50);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 2;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.OkButtonClick);
            this.cancelButton.Location = new System.Drawing.Point(278, 50);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 3;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.CancelButtonClick);
            this.udaNameLabel.AutoSize = true;
            this.udaNameLabel.Location = new System.Drawing.Point(12, 15);
            this.udaNameLabel.Name = "templateNameLabel";
            this.udaNameLabel.Size = new System.Drawing.Size(54, 13);
            this.udaNameLabel.TabIndex = 4;
            this.udaNameLabel.Text = "UDA name";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(357, 81);
            this.Controls.Add(this.udaNameLabel);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.removeButton);
            this.Controls.Add(this.templateNameCombobox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(373, 120);
            this.MinimumSize = new System.Drawing.Size(373, 120);
            this.Name = "DialogTreategnameRemove";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Remove UDA";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region Variables
        private System.Windows.Forms.ComboBox templateNameCombobox;
        private System.Windows.Forms.Button removeButton;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Label udaNameLabel;
        #endregion
    }
}
