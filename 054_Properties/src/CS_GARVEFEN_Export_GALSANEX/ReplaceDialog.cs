using System.Drawing;
using System.Windows.Forms;
using pelnovel;

namespace CS_GARVEFEN_Export_GALSANEX
{
    /// <summary>
    /// Written for this build (as 001's): asks whether an existing export file is to be replaced, Yes or No, and
    /// whether the answer is to be used for all the files of the export.
    /// </summary>
    class ReplaceDialog : Form
    {
        private Label label_question;
        private Label label_file;
        private CheckBox checkBox_useForAll;
        private Button buttonYes;
        private Button buttonNo;

        public ReplaceDialog(string fileName, PrivoRix localization)
        {
            label_question = new Label { Location = new Point(12, 12), AutoSize = true };
            label_question.Text = localization.GetText("ReplaceDialog_Question");
            label_file = new Label { Location = new Point(12, 36), AutoSize = true, Text = fileName };
            checkBox_useForAll = new CheckBox { Location = new Point(12, 62), AutoSize = true };
            checkBox_useForAll.Text = localization.GetText("ReplaceDialog_UseForAll");
            buttonYes = new Button { Location = new Point(140, 96), Size = new Size(80, 25), DialogResult = DialogResult.Yes };
            buttonYes.Text = localization.GetText("ReplaceDialog_Yes");
            buttonNo = new Button { Location = new Point(230, 96), Size = new Size(80, 25), DialogResult = DialogResult.No };
            buttonNo.Text = localization.GetText("ReplaceDialog_No");

            Text = localization.GetText("ReplaceDialog_Title");
            ClientSize = new Size(324, 133);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            AcceptButton = buttonYes;
            CancelButton = buttonNo;
            Controls.AddRange(new Control[] { label_question, label_file, checkBox_useForAll, buttonYes, buttonNo });
        }

        /// <summary>True when the answer is to be used for every other existing file.</summary>
        public bool GetUseForAll()
        {
            return checkBox_useForAll.Checked;
        }
    }
}
