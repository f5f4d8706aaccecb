/*
 * Shows a topmost dialog with a message label, a second text line, a hidden type label, a checkbox
 * and an OK button. The button and checkbox captions are looked up through PrivoRix in the
 * constructor, using the key pairs in the two arrays. Callers set the texts through the
 * properties, show the dialog and then read CheckShow.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace pelnovel
{
  public class MessageBoxDialog : Form
  {
    private string _messageError = "";
    private PrivoRix _localization;
    /// <summary>
    /// Each array is a pair of keys passed, in this order, to GetText in the constructor.
    /// </summary>
    private string[] _atributNameOK = new string[] { "System", "OK" };
    private string[] _atributNameMsg = new string[] { "MessageBox", "DontShowMessage" };

    private IContainer components;
    private Button _ButtonOK;
    private Label _LabelMsg;
    private CheckBox _CheckBox;
    private Label _typeInfoOrWarning;
    private Label _LabelLine;

    public MessageBoxDialog()
    {
      InitializeComponent();

      InitializeProperties();

      this._localization = new PrivoRix("");
      this._ButtonOK.Text = this._localization.GetText(_atributNameOK[0], _atributNameOK[1]);
      this._CheckBox.Text = this._localization.GetText(_atributNameMsg[0], _atributNameMsg[1]);

      this.TopMost = true;
    }

    /// <summary>
    /// Setting DialogResult before Close makes a modal ShowDialog call return OK.
    /// </summary>
    private void OK_Click(object sender, EventArgs e)
    {
      this.DialogResult = DialogResult.OK;
      this.Close();
    }

    #region Parameters
    public string EmailText
    {
      get
      {
        return this._LabelLine.Text;
      }

      set
      {
        this._LabelLine.Text = value;
      }
    }

    public string MessageText
    {
      get
      {
        return this._LabelMsg.Text;
      }

      set
      {
        this._LabelMsg.Text = value;
      }
    }

    /// <summary>
    /// The label starts hidden, so setting this text alone does not show it.
    /// </summary>
    public string TypeOfWarning
    {
      get
      {
        return this._typeInfoOrWarning.Text;
      }

      set
      {
        this._typeInfoOrWarning.Text = value;
      }
    }

    /// <summary>
    /// Read-only; it reports whether the user ticked the checkbox.
    /// </summary>
    public bool CheckShow
    {
      get
      {
        return this._CheckBox.Checked;
      }
    }

    public void InitializeProperties()
    {
      _messageError = string.Empty;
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

    private void InitializeComponent()
    {
      this._ButtonOK = new Button();
      this._LabelMsg = new Label();
      this._CheckBox = new CheckBox();
      this._typeInfoOrWarning = new Label();
      this._LabelLine = new Label();
      this.SuspendLayout();
      // 
      // _ButtonOK
      // 
      this._ButtonOK.Location = new Point(12, 113);
      this._ButtonOK.Name = StringResourceTable.GetResourceString(77097);
      this._ButtonOK.Size = new Size(90, 26);
      this._ButtonOK.TabIndex = 0;
      this._ButtonOK.UseVisualStyleBackColor = true;
      this._ButtonOK.Click += new EventHandler(this.OK_Click);
      // 
      // _LabelMsg
      // 
      this._LabelMsg.AutoSize = true;
      this._LabelMsg.Location = new Point(12, 25);
      this._LabelMsg.Name = StringResourceTable.GetResourceString(77115);
      this._LabelMsg.Size = new Size(0, 13);
      this._LabelMsg.TabIndex = 4;
      // 
      // _CheckBox
      // 
      this._CheckBox.AutoSize = true;
      this._CheckBox.Location = new Point(12, 90);
      this._CheckBox.Name = StringResourceTable.GetResourceString(77063);
      this._CheckBox.Size = new Size(15, 14);
      this._CheckBox.TabIndex = 5;
      this._CheckBox.UseVisualStyleBackColor = true;
      // 
      // _typeInfoOrWarning
      // 
      this._typeInfoOrWarning.AutoSize = true;
      this._typeInfoOrWarning.Location = new Point(108, 120);
      this._typeInfoOrWarning.Name = StringResourceTable.GetResourceString(77069);
      this._typeInfoOrWarning.Size = new Size(82, 13);
      this._typeInfoOrWarning.TabIndex = 6;
      this._typeInfoOrWarning.Text = StringResourceTable.GetResourceString(77087);
      this._typeInfoOrWarning.Visible = false;
      // 
      // _LabelLine
      // 
      this._LabelLine.AutoSize = true;
      this._LabelLine.Location = new Point(12, 48);
      this._LabelLine.Name = StringResourceTable.GetResourceString(77545);
      this._LabelLine.Size = new Size(0, 13);
      this._LabelLine.TabIndex = 7;
      // 
      // MessageBoxDialog
      // 
      this.AutoScaleDimensions = new SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.ClientSize = new Size(417, 145);
      this.Controls.Add(this._LabelLine);
      this.Controls.Add(this._typeInfoOrWarning);
      this.Controls.Add(this._CheckBox);
      this.Controls.Add(this._LabelMsg);
      this.Controls.Add(this._ButtonOK);
      this.FormBorderStyle = FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.Name = StringResourceTable.GetResourceString(77559);
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
