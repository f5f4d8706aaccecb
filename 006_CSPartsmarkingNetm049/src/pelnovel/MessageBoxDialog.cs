/*
 * A fixed-border, always-on-top Windows Forms dialog that shows a message, an email line and a
 * checkbox, and closes with OK from its single button. The constructor builds the controls first,
 * then clears the registry path field, then fills the button and checkbox captions through
 * PrivoRix.GetText. Callers set MessageText, EmailText and TypeOfWarning before showing the form
 * and read CheckShow after it closes. The warning label starts hidden, so TypeOfWarning changes
 * only its text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Tekla.Structures.Model;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Dialog;
using Tekla.Structures;
using Tekla.Structures.Dialog.UIControls;
using pelnovel;
using System.ComponentModel;

namespace pelnovel
{
    public class MessageBoxDialog : Form
    {
        private string iRegistryPathContainingValuesFilePath;
        /// <summary>
        /// Created in the constructor with an empty string argument and used only there to resolve
        /// the two captions.
        /// </summary>
        private PrivoRix LocalizeFile;
        /// <summary>
        /// Each pair holds the two arguments passed to PrivoRix.GetText in the constructor,
        /// so both arrays must keep exactly two entries in that order.
        /// </summary>
        private string[] MessageBoxCaption = { ResourceLoader.GetSharedValue(33859), ResourceLoader.GetSharedValue(33867) };
        private string[] ShowMessageText = { ResourceLoader.GetSharedValue(33878), ResourceLoader.GetSharedValue(33962) };

        /// <summary>
        /// Released in Dispose when non-null. The controls built below are not added to it; they
        /// are disposed as children of the form instead.
        /// </summary>
        private IContainer components;

        private Button ButtonExit;
        private Label MessageLabel;
        private CheckBox ShowCheckBox;
        private Label WarningKind;
        private Label EmailLabel;

        #region Dialog Creation
        public MessageBoxDialog()
        {
            // The controls must exist before the caption assignments below. Calling
            // InitializeComponents after them would throw NullReferenceException on ButtonExit and
            // ShowCheckBox.
            InitializeComponents();
            InitializeProperties();
            LocalizeFile = new PrivoRix("");
            ButtonExit.Text = LocalizeFile.GetText(MessageBoxCaption[0], MessageBoxCaption[1]);
            ShowCheckBox.Text = LocalizeFile.GetText(ShowMessageText[0], ShowMessageText[1]);
            this.TopMost = true;
        }

        private void ButtonExit_Click(object sender, EventArgs e)
        {
            // Setting DialogResult before Close makes ShowDialog return OK. Closing through the
            // title bar yields Cancel instead.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        public string EmailText
        {
            get { return EmailLabel.Text; }
            set { EmailLabel.Text = value; }
        }

        public string MessageText
        {
            get { return MessageLabel.Text; }
            set { MessageLabel.Text = value; }
        }

        public string TypeOfWarning
        {
            get { return WarningKind.Text; }
            set { WarningKind.Text = value; }
        }

        /// <summary>
        /// Read-only. After ShowDialog returns, the form is not yet disposed, so the checkbox state
        /// can still be read here.
        /// </summary>
        public bool CheckShow
        {
            get { return ShowCheckBox.Checked; }
        }
        #endregion
        public void InitializeProperties()
        {
            iRegistryPathContainingValuesFilePath = string.Empty;
        }
        
        protected override void Dispose(bool disposing)
        {

            // components may be null, so it is disposed only when present and only on the explicit
            // dispose path. base.Dispose then releases the form and its child controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponents()
        {
            this.ButtonExit = new System.Windows.Forms.Button();
            this.MessageLabel = new System.Windows.Forms.Label();
            this.ShowCheckBox = new System.Windows.Forms.CheckBox();
            this.WarningKind = new System.Windows.Forms.Label();
            this.EmailLabel = new System.Windows.Forms.Label();
            // Layout is suspended while positions and sizes are set, then resumed once at the end,
            // so the form does not lay out again after each property.
            this.SuspendLayout();

            //
            // ButtonExit
            //

            this.ButtonExit.Location = new System.Drawing.Point(12, 113);
            this.ButtonExit.Name = ResourceLoader.GetSharedValue(33920);
            this.ButtonExit.Size = new System.Drawing.Size(90, 26);
            this.ButtonExit.TabIndex = 0;
            this.ButtonExit.UseVisualStyleBackColor = true;
            this.ButtonExit.Click += new System.EventHandler(this.ButtonExit_Click);

            //
            // MessageLabel
            //
            this.MessageLabel.AutoSize = true;
            // With AutoSize on, the zero width set below is only a starting value; the label grows
            // to fit whatever MessageText assigns.
            this.MessageLabel.Location = new System.Drawing.Point(12, 25);
            this.MessageLabel.Name = ResourceLoader.GetSharedValue(33942);
            this.MessageLabel.Size = new System.Drawing.Size(0, 13);
            this.MessageLabel.TabIndex = 4;

            //
            // ShowCheckBox
            //
            this.ShowCheckBox.AutoSize = true;
            this.ShowCheckBox.Location = new System.Drawing.Point(12, 90);
            this.ShowCheckBox.Name = ResourceLoader.GetSharedValue(33946);
            this.ShowCheckBox.Size = new System.Drawing.Size(15, 14);
            this.ShowCheckBox.TabIndex = 5;
            this.ShowCheckBox.UseVisualStyleBackColor = true;

            //
            // WarningKind
            //
            this.WarningKind.AutoSize = true;
            this.WarningKind.Location = new System.Drawing.Point(108, 120);
            this.WarningKind.Name = ResourceLoader.GetSharedValue(34028);
            this.WarningKind.Size = new System.Drawing.Size(82, 13);
            this.WarningKind.TabIndex = 6;
            this.WarningKind.Text = ResourceLoader.GetSharedValue(34034);
            // Hidden from the start, and nothing in this class shows it. Its default text and any
            // TypeOfWarning value stay invisible unless a caller changes Visible.
            this.WarningKind.Visible = false;

            //
            // EmailLabel
            //
            this.EmailLabel.AutoSize = true;
            this.EmailLabel.Location = new System.Drawing.Point(12, 48);
            this.EmailLabel.Name = ResourceLoader.GetSharedValue(33984);
            this.EmailLabel.Size = new System.Drawing.Size(0, 13);
            this.EmailLabel.TabIndex = 7;

            //
            // MessageBoxCheck
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            // Font-mode scaling with the 6x13 base above resizes the fixed pixel layout when the
            // system font differs.
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(417, 145);
            this.Controls.Add(this.EmailLabel);
            this.Controls.Add(this.WarningKind);
            this.Controls.Add(this.ShowCheckBox);
            this.Controls.Add(this.MessageLabel);
            this.Controls.Add(this.ButtonExit);
            // A fixed border and no maximize box keep the 417x145 client area from being resized.
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = ResourceLoader.GetSharedValue(33994);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }

}
