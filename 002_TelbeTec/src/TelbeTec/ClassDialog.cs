/*
 * Lets the user edit text from a text box on the calling form as up to six separate fields. On
 * load, that text is split on a separator string looked up from resources and spread over the six
 * boxes. Set Class joins the boxes again with the same separator, writes the result back, passes
 * it to the caller's SetAttributeValue and closes. Cancel closes without writing.
 */
using System;
using System.Text;
using System.Windows.Forms;
using pelnovel;

namespace TelbeTec
{
    public partial class ClassDialog : Form
    {
        /// <summary>
        /// Text box on the calling form: read when the dialog loads and overwritten by Set Class.
        /// </summary>
        private TextBox _currentClassTextBox;
        private BricksOnWallForm _mainDialog;
        private PrivoRix _localization;

        /// <summary>
        /// Localize runs after InitializeComponent, so the controls it works on already exist.
        /// </summary>
        public ClassDialog(BricksOnWallForm mainDialog, TextBox currentClassTextBox, PrivoRix localizationCS)
        {
            InitializeComponent();
            _currentClassTextBox = currentClassTextBox;
            _mainDialog = mainDialog;
            _localization = localizationCS;
            _localization.Localize(this);
        }

        private void ClassDialogLoad(object sender, EventArgs e)
        {
            string currentClass = _currentClassTextBox.Text;
            // StringSplitOptions.None keeps empty parts, so each part stays at its position even
            // when a field is blank.
            string[] parts = currentClass.Split(new string[] { ResourceStringLoader.LookUpString(27591) }, StringSplitOptions.None);

            // Only the first six parts are used. Extra parts are dropped, and with fewer parts the
            // remaining boxes keep their text.
            for (int i = 0; i < parts.Length && i < 6; i++)
            {
                switch (i)
                {
                    case 0:
                        PropertyCode3Value.Text = parts[i];
                        break;
                    case 1:
                        PropertyCode5Value.Text = parts[i];
                        break;
                    case 2:
                        PropertyCode6Value.Text = parts[i];
                        break;
                    case 3:
                        PropertyCode7Value.Text = parts[i];
                        break;
                    case 4:
                        PropertyCode8Value.Text = parts[i];
                        break;
                    case 5:
                        PropertyCode9Value.Text = parts[i];
                        break;
                }
            }
        }

        private void SetClassButtonClick(object sender, EventArgs e)
        {
            StringBuilder classBuilder = new StringBuilder();

            if (!string.IsNullOrWhiteSpace(PropertyCode3Value.Text))
            {
                classBuilder.Append(PropertyCode3Value.Text);
            }
            // The separator is added after each of the first five boxes whether or not they are
            // filled, so the result always has five separators. For example, boxes A, B and four
            // blanks give A, separator, B and four more separators.
            classBuilder.Append(ResourceStringLoader.LookUpString(27591));
            if (!string.IsNullOrWhiteSpace(PropertyCode5Value.Text))
            {
                classBuilder.Append(PropertyCode5Value.Text);
            }
            classBuilder.Append(ResourceStringLoader.LookUpString(27591));
            if (!string.IsNullOrWhiteSpace(PropertyCode6Value.Text))
            {
                classBuilder.Append(PropertyCode6Value.Text);
            }
            classBuilder.Append(ResourceStringLoader.LookUpString(27591));
            if (!string.IsNullOrWhiteSpace(PropertyCode7Value.Text))
            {
                classBuilder.Append(PropertyCode7Value.Text);
            }
            classBuilder.Append(ResourceStringLoader.LookUpString(27591));
            if (!string.IsNullOrWhiteSpace(PropertyCode8Value.Text))
            {
                classBuilder.Append(PropertyCode8Value.Text);
            }
            classBuilder.Append(ResourceStringLoader.LookUpString(27591));
            if (!string.IsNullOrWhiteSpace(PropertyCode9Value.Text))
            {
                classBuilder.Append(PropertyCode9Value.Text);
            }

            // An empty or whitespace-only result is stored as an empty string.
            if (string.IsNullOrWhiteSpace(classBuilder.ToString()))
            {
                _currentClassTextBox.Text = string.Empty;
            }
            else
            {
                _currentClassTextBox.Text = classBuilder.ToString();
            }

            // Sends the new text to the calling form before the dialog closes.
            _mainDialog.SetAttributeValue(_currentClassTextBox, _currentClassTextBox.Text);
            Close();
        }

        private void CancelButtonClick(object sender, EventArgs e)
        {
            Close();
        }
    }
}
