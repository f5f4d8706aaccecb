/*
 * Shows a fixed-border, topmost dialog. Callers fill in its message, email and warning labels
 * through properties, and its OK button closes it with DialogResult.OK. The constructor builds the
 * controls first. It then sets the button and check box captions by passing pairs of loaded
 * strings to PrivoRix.GetText, so those captions must be set after InitializeComponent. Callers
 * read CheckShow after the dialog closes to learn whether the check box was ticked.
 */
namespace pelnovel
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class MessageBoxDialog : Form
    {
        private string _cntrClass;
        private IContainer components;
        private System.Windows.Forms.Button button_OK;
        private PrivoRix DLGSmallFixPanelLocalization;
        private string[] GeneralStrings;
        private System.Windows.Forms.CheckBox label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private string[] ShowMessageOnStartupStrings;

        public MessageBoxDialog()
        {
            // Each pair feeds PrivoRix.GetText as two arguments; the button and check box
            // texts are set from these pairs after InitializeComponent, which would otherwise
            // leave them blank.
            string[] strArray1 = new string[] { EmbeddedStringLoader.GetString(21422), EmbeddedStringLoader.GetString(21414) };
            this.GeneralStrings = strArray1;
            string[] strArray2 = new string[] { EmbeddedStringLoader.GetString(21411), EmbeddedStringLoader.GetString(21447) };
            this.ShowMessageOnStartupStrings = strArray2;
            this.InitializeComponent();
            this.InitializeProperties();
            this.DLGSmallFixPanelLocalization = new PrivoRix("");
            this.button_OK.Text = this.DLGSmallFixPanelLocalization.GetText(this.GeneralStrings[0], this.GeneralStrings[1]);
            this.label1.Text = this.DLGSmallFixPanelLocalization.GetText(this.ShowMessageOnStartupStrings[0], this.ShowMessageOnStartupStrings[1]);
            // TopMost keeps this window above non-topmost windows even while another window is
            // active.
            base.TopMost = true;
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult before Close makes ShowDialog return OK to whoever opened the
            // dialog.
            base.DialogResult = System.Windows.Forms.DialogResult.OK;
            base.Close();
        }

        public string EmailText
        {
            get
            {
                return this.label3.Text;
            }
            set
            {
                this.label3.Text = value;
            }
        }

        public string MessageText
        {
            get
            {
                return this.label2.Text;
            }
            set
            {
                this.label2.Text = value;
            }
        }

        public string TypeOfWarning
        {
            get
            {
                return this.label4.Text;
            }
            set
            {
                this.label4.Text = value;
            }
        }

        /// <summary>
        /// Reads the check box behind label1. There is no setter, so the box starts unchecked and
        /// only the user can tick it.
        /// </summary>
        public bool CheckShow
        {
            get
            {
                return this.label1.Checked;
            }
        }

        public void InitializeProperties()
        {
            this._cntrClass = string.Empty;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// label2 and label3 use AutoSize with zero starting width, so they grow to fit the text
        /// that MessageText and EmailText assign. label4 is created with preset text and stays
        /// hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.button_OK = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            this.button_OK.Location = new Point(12, 0x71);
            this.button_OK.Name = EmbeddedStringLoader.GetString(21457);
            this.button_OK.Size = new Size(90, 0x1a);
            this.button_OK.TabIndex = 0;
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new EventHandler(this.button_OK_Click);
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 0x19);
            this.label2.Name = EmbeddedStringLoader.GetString(21475);
            this.label2.Size = new Size(0, 13);
            this.label2.TabIndex = 4;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 90);
            this.label1.Name = EmbeddedStringLoader.GetString(21495);
            this.label1.Size = new Size(15, 14);
            this.label1.TabIndex = 5;
            this.label1.UseVisualStyleBackColor = true;
            this.label4.AutoSize = true;
            this.label4.Location = new Point(0x6c, 120);
            this.label4.Name = EmbeddedStringLoader.GetString(21261);
            this.label4.Size = new Size(0x52, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = EmbeddedStringLoader.GetString(21279);
            this.label4.Visible = false;
            this.label3.AutoSize = true;
            this.label3.Location = new Point(12, 0x30);
            this.label3.Name = EmbeddedStringLoader.GetString(21265);
            this.label3.Size = new Size(0, 13);
            this.label3.TabIndex = 7;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x1a1, 0x91);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.button_OK);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.Name = EmbeddedStringLoader.GetString(21287);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
