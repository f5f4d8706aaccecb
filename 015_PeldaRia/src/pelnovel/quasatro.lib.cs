/*
 * Provides a small fixed-size, always-on-top dialog with an OK button, a message line, a second
 * text line and a checkbox. After the layout is built, the OK button and checkbox captions come
 * from the localization object. Callers set the texts through the properties, show the dialog, and
 * afterwards read CheckShow. Clicking OK closes the dialog with an OK result.
 */
using System.Text;
using System.Windows.Forms;
using System;
using Tekla.Structures.Model;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model.UI;
using T3D = Tekla.Structures.Geometry3d;
using ModelObject = Tekla.Structures.Model.ModelObject;
using Line = Tekla.Structures.Geometry3d.Line;
using Plane = Tekla.Structures.Geometry3d.Plane;
using Point = Tekla.Structures.Geometry3d.Point;

using Tekla.Structures.Datatype;

using pelnovel;

namespace pelnovel
{
    public class MessageBoxDialog : Form
    {
        string original;
        PrivoRix localization;
        /// <summary>
        /// Each array holds the two arguments passed to localization.GetText in the constructor.
        /// </summary>
        string[] okButtonText = new string[] { "$001020", "$00125" };
        string[] showWarningText = new string[] { "$005488", "$005504" };

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Label labelMessage;
        private System.Windows.Forms.CheckBox checkShow;
        private System.Windows.Forms.Label labelHeader;
        private System.Windows.Forms.Label labelEmail;

        public MessageBoxDialog()
        {
            // Must come first, because the lines below write to buttonOK and checkShow, which
            // exist only after the layout is built.
            InitializeComponent();
            InitializeProperties();

            localization = new PrivoRix("");

            //OK
            buttonOK.Text = localization.GetText(okButtonText[0], okButtonText[1]);

            //Show Warning
            checkShow.Text = localization.GetText(showWarningText[0], showWarningText[1]);

            this.TopMost = true;
        }

        #region Handlers

        /// <summary>
        /// DialogResult is set before Close so that a ShowDialog call returns OK.
        /// </summary>
        void buttonOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        #endregion

        #region Getters / Setters

        public string EmailText
        {
            get { return this.labelEmail.Text; }
            set { this.labelEmail.Text = value; }
        }

        public string MessageText
        {
            get { return this.labelMessage.Text; }
            set { this.labelMessage.Text = value; }
        }

        /// <summary>
        /// labelHeader is created with Visible set to false, so text set here is stored but not
        /// shown.
        /// </summary>
        public string TypeOfWarning
        {
            get { return this.labelHeader.Text; }
            set { this.labelHeader.Text = value; }
        }

        /// <summary>
        /// Read-only; the form never sets the checkbox itself, so this reflects only the user's
        /// choice.
        /// </summary>
        public bool CheckShow
        {
            get {return this.checkShow.Checked;}
        }
        #endregion

        #region Private methods

        public void InitializeProperties()
        {
            this.original = String.Empty;
        }


        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the five controls in a 417 by 145 client area with a fixed border and no
        /// maximize box. Control names come from ResourceStrings by numeric id.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonOK = new System.Windows.Forms.Button();
            this.labelMessage = new System.Windows.Forms.Label();
            this.checkShow = new System.Windows.Forms.CheckBox();
            this.labelHeader = new System.Windows.Forms.Label();
            this.labelEmail = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(12, 113);
            this.buttonOK.Name = ResourceStrings.GetString(15121);
            this.buttonOK.Size = new System.Drawing.Size(90, 26);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // labelMessage
            // 
            this.labelMessage.AutoSize = true;
            this.labelMessage.Location = new System.Drawing.Point(12, 25);
            this.labelMessage.Name = ResourceStrings.GetString(15107);
            this.labelMessage.Size = new System.Drawing.Size(0, 13);
            this.labelMessage.TabIndex = 4;
            // 
            // checkShow
            // 
            this.checkShow.AutoSize = true;
            this.checkShow.Location = new System.Drawing.Point(12, 90);
            this.checkShow.Name = ResourceStrings.GetString(15159);
            this.checkShow.Size = new System.Drawing.Size(15, 14);
            this.checkShow.TabIndex = 5;
            this.checkShow.UseVisualStyleBackColor = true;
            // 
            // labelHeader
            // 
            this.labelHeader.AutoSize = true;
            this.labelHeader.Location = new System.Drawing.Point(108, 120);
            this.labelHeader.Name = ResourceStrings.GetString(15165);
            this.labelHeader.Size = new System.Drawing.Size(82, 13);
            this.labelHeader.TabIndex = 6;
            this.labelHeader.Text = ResourceStrings.GetString(15151);
            this.labelHeader.Visible = false;
            // 
            // labelEmail
            // 
            this.labelEmail.AutoSize = true;
            this.labelEmail.Location = new System.Drawing.Point(12, 48);
            this.labelEmail.Name = ResourceStrings.GetString(15185);
            this.labelEmail.Size = new System.Drawing.Size(0, 13);
            this.labelEmail.TabIndex = 7;
            // 
            // MessageBoxDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(417, 145);
            this.Controls.Add(this.labelEmail);
            this.Controls.Add(this.labelHeader);
            this.Controls.Add(this.checkShow);
            this.Controls.Add(this.labelMessage);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = ResourceStrings.GetString(15175);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }

}
