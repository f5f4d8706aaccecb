/*
 * Shows a fixed-size, always-on-top WinForms dialog with a message line, an email line, a hidden
 * label, a checkbox and one close button. The constructor first builds the controls, then captions
 * the button and checkbox through a PrivoRix instance from pairs of string-table entries. Callers
 * set MessageText and EmailText before showing it and read CheckShow after it closes with
 * DialogResult.OK.
 */
using System;
using System.Windows.Forms;


namespace pelnovel
{
    public class MessageBoxDialog : Form
    {
        private string lan;
        private PrivoRix localization;

        /// <summary>
        /// Each pair is passed together to PrivoRix.GetText for one caption; field initializers run
        /// before the constructor body, so both arrays are filled when the captions are set.
        /// </summary>
        string[] rsBtn = { StringTableLoader.GetString(9463), StringTableLoader.GetString(9423) };
        string[] rsChBx = { StringTableLoader.GetString(9410), StringTableLoader.GetString(9262) };
        #region Initialize
        public void InitializeProperties()
        {
            lan = String.Empty;
        }
        #endregion

        #region Authors Code
        public MessageBoxDialog()
        {
            InitializeComponent();
            InitializeProperties();
            localization = new PrivoRix("");

            // Must come after InitializeComponent, which creates closeBtn and checkBox1; before
            // that these fields are null.
            closeBtn.Text = localization.GetText(rsBtn[0], rsBtn[1]);
            checkBox1.Text = localization.GetText(rsChBx[0], rsChBx[1]);

            TopMost = true;
        }
        private void closeBtn_Click(object sender, EventArgs e)
        {
            // Setting DialogResult lets a ShowDialog caller see OK; Close then ends the dialog.
            DialogResult = DialogResult.OK;
            Close();
        }
        public string EmailText
        {
            get { return label3.Text; }
            set { label3.Text = value; }
        }
        public string MessageText
        {
            get { return label1.Text; }
            set { label1.Text = value; }
        }
        public string TypeOfWarning
        {
            // label2 is created with Visible false, so text set here does not show by itself.
            get { return label2.Text; }
            set { label2.Text = value; }
        }
        public bool CheckShow
        {
            // Read-only; gives the checkbox state the user left, so read it after the dialog
            // closes.
            get { return checkBox1.Checked; }
        }
        #endregion

        #region BaseCode
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private System.ComponentModel.IContainer components = null;
        private void InitializeComponent()
        {
            this.closeBtn = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // closeBtn
            // 
            this.closeBtn.Location = new System.Drawing.Point(12, 113);
            this.closeBtn.Name = "closeBtn";
            this.closeBtn.Size = new System.Drawing.Size(90, 26);
            this.closeBtn.TabIndex = 0;
            this.closeBtn.UseVisualStyleBackColor = true;
            this.closeBtn.Click += new System.EventHandler(this.closeBtn_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0, 13);
            this.label1.TabIndex = 4;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(12, 90);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(15, 14);
            this.checkBox1.TabIndex = 5;
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(108, 120);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(82, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "dont show again";
            this.label2.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 48);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(0, 13);
            this.label3.TabIndex = 7;
            // 
            // MessageBoxDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(417, 145);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.closeBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "MessageBoxDialog";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private Button closeBtn;
        private CheckBox checkBox1;
        private Label label2;
        private Label label3;
        private Label label1;
        #endregion
    }
}
