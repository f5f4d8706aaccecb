/*
 * A fixed-size, always-on-top WinForms dialog that shows a message, a second text line and a
 * hidden type label, with an OK button and a check box whose state callers read through CheckShow.
 */
using System;
using System.Windows.Forms;

namespace pelnovel
{
	public class MessageBoxDialog : Form
	{
		private string currentText;
		private PrivoRix localization;
		private string[] okButtonTextKeys;
		private string[] checkBoxTextKeys;
		private System.ComponentModel.IContainer components;
		private Button okButton;
		private Label messageLabel;
		private CheckBox showCheckBox;
		private Label warningTypeLabel;
		private Label emailLabel;

		#region properties

		public string EmailText 
		{
			get { return emailLabel.Text; }
			set { emailLabel.Text = value; }
		}

		public string MessageText
		{
			get { return messageLabel.Text; }
			set { messageLabel.Text = value; }
		}

		public string TypeOfWarning
		{
			get { return warningTypeLabel.Text; }
			set { warningTypeLabel.Text = value; }
		}

		/// <summary>
		/// Read-only: callers can see the check box state but cannot set it.
		/// </summary>
		public bool CheckShow
		{
			get
			{
				return showCheckBox.Checked;
			}
		}
		#endregion

		#region constructors

		/// <summary>
		/// InitializeComponent must run before the captions are set, because it creates okButton
		/// and showCheckBox; their texts come from PrivoRix lookups and not from the designer.
		/// </summary>
		public MessageBoxDialog()
		{
			// Each pair of keys is passed together to PrivoRix.GetText, so both arrays must
			// keep exactly two entries in this order.
			okButtonTextKeys = new string[2] { StringResources.GetEntry(18944), StringResources.GetEntry(18952) };
			checkBoxTextKeys = new string[2] { StringResources.GetEntry(18955), StringResources.GetEntry(19055) };
			InitializeComponent();
			InitializeProperties();
			localization = new PrivoRix("");
			okButton.Text = localization.GetText(okButtonTextKeys[0], okButtonTextKeys[1]);
			showCheckBox.Text = localization.GetText(checkBoxTextKeys[0], checkBoxTextKeys[1]);
			TopMost = true;
		}

		#endregion

		#region public methods

		public void InitializeProperties()
		{
			currentText = String.Empty;
		}
		
		#endregion

		#region event methods

		/// <summary>
		/// Setting DialogResult before Close makes a ShowDialog call return OK.
		/// </summary>
		private void OkButton_Click(object sender, EventArgs e)
		{
			DialogResult = System.Windows.Forms.DialogResult.OK;
			Close();
		}
		#endregion

		/// <summary>
		/// Designer components are disposed only on explicit disposal; Form then releases its own
		/// controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.okButton = new System.Windows.Forms.Button();
			this.messageLabel = new System.Windows.Forms.Label();
			this.showCheckBox = new System.Windows.Forms.CheckBox();
			this.warningTypeLabel = new System.Windows.Forms.Label();
			this.emailLabel = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// okButton
			// 
			this.okButton.Location = new System.Drawing.Point(12, 113);
			this.okButton.Name = StringResources.GetEntry(19013);
			this.okButton.Size = new System.Drawing.Size(90, 26);
			this.okButton.TabIndex = 1;
			this.okButton.UseVisualStyleBackColor = true;
			this.okButton.Click += new System.EventHandler(this.OkButton_Click);
			// 
			// messageLabel
			// 
			this.messageLabel.AutoSize = true;
			this.messageLabel.Location = new System.Drawing.Point(12, 25);
			this.messageLabel.Name = StringResources.GetEntry(19019);
			this.messageLabel.Size = new System.Drawing.Size(0, 13);
			this.messageLabel.TabIndex = 4;
			// 
			// showCheckBox
			// 
			this.showCheckBox.AutoSize = true;
			this.showCheckBox.Location = new System.Drawing.Point(12, 90);
			this.showCheckBox.Name = StringResources.GetEntry(19039);
			this.showCheckBox.Size = new System.Drawing.Size(15, 14);
			this.showCheckBox.TabIndex = 5;
			this.showCheckBox.UseVisualStyleBackColor = true;
			// 
			// warningTypeLabel
			// 
			this.warningTypeLabel.AutoSize = true;
			this.warningTypeLabel.Location = new System.Drawing.Point(108, 120);
			this.warningTypeLabel.Name = StringResources.GetEntry(19105);
			this.warningTypeLabel.Size = new System.Drawing.Size(82, 13);
			this.warningTypeLabel.TabIndex = 6;
			this.warningTypeLabel.Text = StringResources.GetEntry(19127);
			this.warningTypeLabel.Visible = false;
			// 
			// emailLabel
			// 
			this.emailLabel.AutoSize = true;
			this.emailLabel.Location = new System.Drawing.Point(12, 48);
			this.emailLabel.Name = StringResources.GetEntry(19077);
			this.emailLabel.Size = new System.Drawing.Size(0, 13);
			this.emailLabel.TabIndex = 7;
			// 
			// MessageBoxDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(417, 145);
			this.Controls.Add(this.emailLabel);
			this.Controls.Add(this.warningTypeLabel);
			this.Controls.Add(this.showCheckBox);
			this.Controls.Add(this.messageLabel);
			this.Controls.Add(this.okButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Name = StringResources.GetEntry(19087);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		
		#endregion
	}
}
