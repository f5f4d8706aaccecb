using System;
using System.Drawing;
using System.Windows.Forms;
using pelnovel;

namespace CS_Slab_dimensioning_DR060
{
    /// <summary>
    /// Asks for the text of a Text, UDA or Template mark item (written for this build from its callers in
    /// MainDialog.MarkItems.cs): one text box, OK and Cancel; the caller sets the caption through Text.
    /// </summary>
    public class UserDefinedDialog : Form
    {
        private TextBox textBox;
        private Button okButton;
        private Button cancelButton;

        public UserDefinedDialog(Form owner, PrivoRix localization)
        {
            textBox = new TextBox { Location = new Point(12, 12), Size = new Size(260, 20) };
            okButton = new Button { Location = new Point(116, 44), Size = new Size(75, 23), DialogResult = DialogResult.OK, Text = "OK" };
            cancelButton = new Button { Location = new Point(197, 44), Size = new Size(75, 23), DialogResult = DialogResult.Cancel, Text = "Cancel" };

            ClientSize = new Size(284, 79);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = owner != null ? FormStartPosition.CenterParent : FormStartPosition.CenterScreen;
            AcceptButton = okButton;
            CancelButton = cancelButton;
            Controls.AddRange(new Control[] { textBox, okButton, cancelButton });
            if (localization != null)
            {
                localization.Localize(this);
            }
        }

        /// <summary>The text shown in the box when the dialog opens (an item being edited).</summary>
        public void SetText(string text)
        {
            textBox.Text = text;
        }

        /// <summary>The text in the box.</summary>
        public string GetText()
        {
            return textBox.Text;
        }
    }
}
