/*
 * Small fixed-size dialog that shows a message and a second line of text, closes through one
 * button and offers a check box. The constructor builds the controls, sets the button and check
 * box captions through PrivoRix lookups, and keeps the window above others. Text goes in through
 * MessageText, EmailText and TypeOfWarning, and CheckShow reports the check box state afterwards.
 */
using System;
using System.Windows.Forms;

namespace pelnovel
{
    public class MessageBoxDialog : Form
    {
        //Variable for constructor at InitializeProperties()
        private string defaultText;
        /// <summary>
        /// The lookup object is created in the constructor after InitializeComponent. Each pair
        /// array below holds a key at index 0 and the text passed with it at index 1.
        /// </summary>
        private PrivoRix localization;
        private string[] okLocalizationKeyFinover;
        private string[] localizationSkipNext;

        //Just for visual design
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button reloadButton;
        private Label modelSizeLabel;
        private CheckBox checkBox1;
        private Label typeOfWarningLabel;
        private Label emailLabel;

        /// <summary>
        /// Class constructor
        /// </summary>
        /// 
        public MessageBoxDialog()
        {
            okLocalizationKeyFinover = new string[] { "finoverOk", "OK" };
            localizationSkipNext = new string[] { "csSkipNext", "Don't ask this again on session" };

            // InitializeComponent must run first, because it creates reloadButton and checkBox1,
            // whose Text is set further down.
            InitializeComponent();
            InitializeProperties();

            localization = new PrivoRix("");
            reloadButton.Text = localization.GetText(okLocalizationKeyFinover[0], okLocalizationKeyFinover[1]);
            checkBox1.Text = localization.GetText(localizationSkipNext[0], localizationSkipNext[1]);
            TopMost = true;
        }

        /// <summary>
        /// Sets DialogResult to OK before closing, so ShowDialog returns OK.
        /// </summary>
        private void reloadButtonClicked(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }


        public string EmailText
        {
            get
            {
                return emailLabel.Text;
            }
            set
            {
                emailLabel.Text = value;
            }
        }

        public string MessageText
        {
            get
            {
                return modelSizeLabel.Text;
            }
            set
            {
                modelSizeLabel.Text = value;
            }
        }

        /// <summary>
        /// Writes to a label that InitializeComponent makes invisible, so the value is stored
        /// without being shown.
        /// </summary>
        public string TypeOfWarning
        {
            get
            {
                return typeOfWarningLabel.Text;
            }
            set
            {
                typeOfWarningLabel.Text = value;
            }
        }

        /// <summary>
        /// Read-only; reports whether the check box was ticked.
        /// </summary>
        public bool CheckShow
        {
            get
            {
                return checkBox1.Checked;
            }
        }



        /// <summary>
        /// Method called from the constructor, that sets the initial values
        /// for the properties
        /// </summary>
        /// 

        public void InitializeProperties()
        {
            defaultText = string.Empty;
        }

        /// <summary>
        /// Dispose method for this class
        /// </summary>
        /// <param name="disposing">Set to <c>True</c> to enable Dispose</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose, not during finalization.
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Method that initializes the user component.
        /// </summary>
        /// 

        private void InitializeComponent()
        {
            this.reloadButton = new System.Windows.Forms.Button();
            this.modelSizeLabel = new System.Windows.Forms.Label();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.typeOfWarningLabel = new System.Windows.Forms.Label();
            this.emailLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // reloadButton
            // 
            this.reloadButton.Location = new System.Drawing.Point(12, 113);
            this.reloadButton.Name = "okButton";
            this.reloadButton.Size = new System.Drawing.Size(90, 26);
            this.reloadButton.TabIndex = 0;
            this.reloadButton.UseVisualStyleBackColor = true;
            this.reloadButton.Click += new System.EventHandler(this.reloadButtonClicked);
            // 
            // modelSizeLabel
            // 
            this.modelSizeLabel.AutoSize = true;
            this.modelSizeLabel.Location = new System.Drawing.Point(12, 25);
            this.modelSizeLabel.Name = "messageLabel";
            this.modelSizeLabel.Size = new System.Drawing.Size(0, 13);
            this.modelSizeLabel.TabIndex = 4;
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
            // typeOfWarningLabel
            // 
            this.typeOfWarningLabel.AutoSize = true;
            this.typeOfWarningLabel.Location = new System.Drawing.Point(108, 120);
            this.typeOfWarningLabel.Name = "typeOfWaringLabel";
            this.typeOfWarningLabel.Size = new System.Drawing.Size(82, 13);
            this.typeOfWarningLabel.TabIndex = 6;
            this.typeOfWarningLabel.Text = "typeOfWarning";
            this.typeOfWarningLabel.Visible = false;
            // 
            // emailLabel
            // 
            this.emailLabel.AutoSize = true;
            this.emailLabel.Location = new System.Drawing.Point(12, 48);
            this.emailLabel.Name = "emailLabel";
            this.emailLabel.Size = new System.Drawing.Size(0, 13);
            this.emailLabel.TabIndex = 7;
            // 
            // MessageBoxDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(417, 145);
            this.Controls.Add(this.emailLabel);
            this.Controls.Add(this.typeOfWarningLabel);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.modelSizeLabel);
            this.Controls.Add(this.reloadButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "MessageBoxDialog";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
