/*
 * A fixed-size, always-on-top dialog that shows a message, a second text line, a hidden warning
 * label and a check box. Its single button closes it with DialogResult.OK. Callers set the texts
 * through properties before showing it and read CheckShow afterwards.
 */
namespace pelnovel
{
    public class MessageBoxDialog : System.Windows.Forms.Form
    {
        string languageFile;
        PrivoRix localization;
        string[] okButtonTexts;
        string[] checkBoxTexts;
        System.ComponentModel.IContainer components;

        public MessageBoxDialog()
        {
            // Each array holds two candidate strings that PrivoRix.GetText chooses between.
            okButtonTexts = new string[] { StringResources.GetString(15242), StringResources.GetString(15234) };
            checkBoxTexts = new string[] { StringResources.GetString(15237), StringResources.GetString(15265) };

            InitializeComponent();
            // Must run before PrivoRix is created, because it sets the language file that the
            // localizer reads.
            InitializeProperties();

            localization = new PrivoRix(languageFile);
            button1.Text = localization.GetText(okButtonTexts[0], okButtonTexts[1]);
            checkBox1.Text = localization.GetText(checkBoxTexts[0], checkBoxTexts[1]);

            // Keeps the dialog above other windows.
            TopMost = true;
        }

        void BsClickOk(object sender, System.EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        public string EmailText
        {
            get { return label2.Text; }
            set { label2.Text = value; }
        }

        public string MessageText
        {
            get { return label1.Text; }
            set { label1.Text = value; }
        }

        /// <summary>
        /// Backs a label that starts hidden, so setting this text does not make it visible.
        /// </summary>
        public string TypeOfWarning
        {
            get { return label3.Text; }
            set { label3.Text = value; }
        }

        /// <summary>
        /// Read-only; reports whether the user ticked the check box before closing.
        /// </summary>
        public bool CheckShow
        {
            get { return checkBox1.Checked; }
        }

        public void InitializeProperties()
        {
            languageFile = string.Empty;
        }

        System.Windows.Forms.Button button1;
        System.Windows.Forms.Label label1;
        System.Windows.Forms.CheckBox checkBox1;
        System.Windows.Forms.Label label3;
        System.Windows.Forms.Label label2;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            button1 = new System.Windows.Forms.Button();
            label1 = new System.Windows.Forms.Label();
            checkBox1 = new System.Windows.Forms.CheckBox();
            label3 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            SuspendLayout();
            button1.Location = new System.Drawing.Point(12, 113);
            button1.Name = StringResources.GetString(15319);
            button1.Size = new System.Drawing.Size(90, 26);
            button1.TabIndex = 0;
            button1.UseVisualStyleBackColor = true;
            button1.Click += new System.EventHandler(BsClickOk);
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(12, 25);
            label1.Name = StringResources.GetString(15301);
            label1.Size = new System.Drawing.Size(0, 13);
            label1.TabIndex = 4;
            checkBox1.AutoSize = true;
            checkBox1.Location = new System.Drawing.Point(12, 90);
            checkBox1.Name = StringResources.GetString(15345);
            checkBox1.Size = new System.Drawing.Size(15, 14);
            checkBox1.TabIndex = 5;
            checkBox1.UseVisualStyleBackColor = true;
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(108, 120);
            label3.Name = StringResources.GetString(15339);
            label3.Size = new System.Drawing.Size(82, 13);
            label3.TabIndex = 6;
            label3.Text = StringResources.GetString(15129);
            label3.Visible = false;
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(12, 48);
            label2.Name = StringResources.GetString(15127);
            label2.Size = new System.Drawing.Size(0, 13);
            label2.TabIndex = 7;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(417, 145);
            Controls.Add(label2);
            Controls.Add(label3);
            Controls.Add(checkBox1);
            Controls.Add(label1);
            Controls.Add(button1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            Name = StringResources.GetString(15105);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
