/*
 * Builds an export file-name mask from key buttons that the user drags from five source strips
 * into the selected strip at the top. Dropping a key on the selected strip adds a copy in a new
 * panel (CreateMyButton); keys in ComboBoxButtons also get a text box for an extra value.
 * ExportFileNameMask walks the selected panels in order and joins each key's title-cased text,
 * plus its extra value, with the separator. FileNameMaskPartsString reads and rebuilds the same
 * panels as key/value entries. ButtonIndex is shared state that keeps generated control names
 * distinct, and the constructor hooks the Tekla Structures exit event so the form closes through
 * CloseDialogDelegate.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Drawing;
using pelnovel;
using Tekla.Structures.Dialog;

namespace CS_Part_UDA_Into_Drawing_List_ML018
{
    public partial class FileNameForm : ApplicationFormBase
    {
        /// <summary>
        /// Used by OnComboBoxSelectionChanged as the MaxLength when the selected item holds no
        /// number; 32767 is also the WinForms TextBox default.
        /// </summary>
        public const int CTextBoxMaxValue = 32767;

        public const string CTextNull = "null";

        /// <summary>
        /// CreateMyButton replaces any measured width below this with 47 pixels.
        /// </summary>
        const int CButtonMaxWidth = 45;

        /// <summary>
        /// Fixed width for copies of ComboBoxButtons keys; the text box placed under such a copy
        /// takes the same width.
        /// </summary>
        const int CButtonMinWidth = 160;

        const string CButtonPrefix = "p";

        const string CTextBoxPrefix = "tb";

        const string CSampleButtonPrefix = "btn";

        const string CComboBoxPrefix = "cb";

        const string CValue = "Value";

        /// <summary>
        /// Separator between the parts of the exported file name mask
        /// </summary>
        static readonly string CFileFolderSpliter = ResourceStrings.GetString(5522);

        /// <summary>
        /// Raised twice per copy, once for the button name and once for the panel name, so the
        /// first copy gets suffix 1 on its button and 2 on its panel.
        /// </summary>
        int ButtonIndex;

        /// <summary>
        /// Holds the events object registered in the constructor; its exit event leads to OnTSExit.
        /// </summary>
        Tekla.Structures.Model.Events TeklaEvt4;

        /// <summary>
        /// Set in the constructor and used there and in FormTitle, so FormTitle must run after it
        /// is created.
        /// </summary>
        PrivoRix localization;

        /// <summary>
        /// Keys that get a text box for an extra value
        /// </summary>
        private readonly string[] ComboBoxButtons =
        {
            ResourceStrings.GetString(7500),
            ResourceStrings.GetString(7548),
            ResourceStrings.GetString(7543),
            ResourceStrings.GetString(7579),
            ResourceStrings.GetString(7562),
            ResourceStrings.GetString(7608),
            ResourceStrings.GetString(7605),
            ResourceStrings.GetString(7591)
        };

        /// <summary>
        /// Separator symbol keys
        /// </summary>
        private readonly string[] SpecSymbol =
        {
            ResourceStrings.GetString(7619),
            ResourceStrings.GetString(7675),
            ResourceStrings.GetString(7668),
            ResourceStrings.GetString(7649),
            ResourceStrings.GetString(542),
            ResourceStrings.GetString(535)
        };

        /// <summary>
        /// Keys that are written with their text only
        /// </summary>
        private readonly string[] PlainButtons =
        {
            ResourceStrings.GetString(650),
            ResourceStrings.GetString(697),
            ResourceStrings.GetString(682),
            ResourceStrings.GetString(732),
            ResourceStrings.GetString(717),
            ResourceStrings.GetString(767),
            ResourceStrings.GetString(738),
            ResourceStrings.GetString(790),
            ResourceStrings.GetString(824),
            ResourceStrings.GetString(808),
            ResourceStrings.GetString(856),
            ResourceStrings.GetString(840),
            ResourceStrings.GetString(888),
            ResourceStrings.GetString(874),
            ResourceStrings.GetString(913),
            ResourceStrings.GetString(955),
            ResourceStrings.GetString(951),
            ResourceStrings.GetString(934),
            ResourceStrings.GetString(982),
            ResourceStrings.GetString(964),
            ResourceStrings.GetString(1015),
            ResourceStrings.GetString(29),
            ResourceStrings.GetString(10)
        };

        public FileNameForm(Form parentForm)
        {
            this.InitializeComponent();

            // (2.0) Application Form Settings.
            this.InitializeForm();

            // (3.0) Create localization
            // If culture name is an empty string, the package uses the culture of the operating system to look up the resources
            this.localization = new PrivoRix(string.Empty);
            // Runs after InitializeComponent so every designer control already exists when the
            // form is passed in.
            this.localization.Localize(this);

            // (3.1) Position the dialog
            var centerPosition = new UIPosition(this);

            // (4.0) Customize dialog title.
            this.FormTitle();

            // Set before the exit handler is registered, so OnTSExit always has a delegate to
            // call.
            this.CloseDialogDelegate = CloseMyDialog;
            this.TeklaEvt4 = new Tekla.Structures.Model.Events();
            this.TeklaEvt4.TeklaStructuresExit += new Tekla.Structures.Model.Events.TeklaStructuresExitDelegate(this.OnTSExit);
            this.TeklaEvt4.Register();
        }

        /// <summary>
        /// Signature of the callback OnTSExit uses to close the form.
        /// </summary>
        public delegate void CloseDialog();

        public CloseDialog CloseDialogDelegate
        {
            get;
            set;
        }

        /// <summary>
        /// Appends the separator after every part, the last one included. For example, keys with
        /// text "abc" and "xyz" and no extra values give "Abc", separator, "Xyz", separator. An
        /// empty selected strip gives an empty string.
        /// </summary>
        public string ExportFileNameMask
        {
            get
            {
                var value = new StringBuilder();
                value.Clear();

                foreach (Panel item in this.selectedFlowLayoutPanel.Controls)
                {
                    var btn = (Button)this.ControlCollectionFind(typeof(Button), item.Controls);
                    var txt = (TextBox)this.ControlCollectionFind(typeof(TextBox), item.Controls);

                    // A panel without a text box contributes only its key text.
                    var txtValue = txt == null ? string.Empty : txt.Text;
                    value.Append(this.GetPartMarkButtonSettings(btn, txtValue));
                    value.Append(CFileFolderSpliter);
                }

                return value.ToString();
            }
        }

        /// <summary>
        /// Each selected panel is formatted from its button's Tag, which is the template key name,
        /// and its text box text, or "Default_Text" when it has none; TrimEnd then drops only
        /// trailing ';' characters.
        /// </summary>
        public string FileNameMaskPartsString
        {
            get
            {
                var value = new StringBuilder();
                value.Clear();

                foreach (Panel item in this.selectedFlowLayoutPanel.Controls)
                {
                    var btn = (Button)this.ControlCollectionFind(typeof(Button), item.Controls);
                    var txt = (TextBox)this.ControlCollectionFind(typeof(TextBox), item.Controls);

                    // Writes the cleaned text back, so reading this property changes the visible
                    // text box.
                    if (txt != null) { txt.Text = txt.Text.Replace(ResourceStrings.GetString(606), string.Empty); }

                    value.AppendFormat(ResourceStrings.GetString(592), btn.Tag, txt == null ? "Default_Text" : txt.Text);
                }

                return value.ToString().TrimEnd(';');
            }

            // Empty or null input does nothing. Existing selected panels are not cleared, so
            // parsed entries are appended after them.
            set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    // Entries are split on ';' and fields on ','; the first field is a key name,
                    // and any fields after it are rejoined by GetSep2Text.
                    var splCtrl = value.Split(new[] { ';' }).ToList();
                    foreach (var pair in splCtrl)
                    {
                        var sps2 = pair.Split(new[] { ',' }).ToList();
                        FlowLayoutPanel.ControlCollection leftOrRight = null;

                        // Chooses the source strip that holds the key. SpecSymbol names go to the
                        // right strip, then the upper-cased name is tested for three substrings in
                        // order, and flowLayoutPanel1 takes everything else.
                        if (SpecSymbol.Contains(sps2[0]))
                        {
                            leftOrRight = this.rightFlowLayoutPanel.Controls;
                        }
                        else if (sps2[0].ToUpper().Contains(ResourceStrings.GetString(590)))
                        {
                            leftOrRight = this.leftFlowLayoutPanel.Controls;
                        }
                        else if (sps2[0].ToUpper().Contains(ResourceStrings.GetString(582)))
                        {
                            leftOrRight = this.flowLayoutPanel2.Controls;
                        }
                        else if (sps2[0].ToUpper().Contains(ResourceStrings.GetString(639)))
                        {
                            leftOrRight = this.rightDwgFlowLayoutPanel.Controls;
                        }
                        else
                        {
                            leftOrRight = this.flowLayoutPanel1.Controls;
                        }

                        Panel panel = null;
                        Button button = null;
                        // Find searches child controls recursively by name. If no key matches,
                        // panel stays null and the entry adds nothing to the selected strip.
                        if (leftOrRight.Find(sps2[0], true).Length != 0)
                        {
                            button = (Button)leftOrRight.Find(sps2[0], true)[0];
                            panel = this.CreateMyButton(button);
                            button = (Button)this.ControlCollectionFind(typeof(Button), panel.Controls);
                        }

                        TextBox textBox = null;
                        if (ComboBoxButtons.Contains(sps2[0]))
                        {
                            // The text box here is the one CreateMyButton added to the new panel.
                            // It is filled with the remaining fields, for example "k,a,b" puts
                            // "a", separator, "b".
                            textBox = (TextBox)this.ControlCollectionFind(typeof(TextBox), panel.Controls);
                            textBox.Text = this.GetSep2Text(sps2);
                            panel.Controls.Add(textBox);
                        }
                        if (panel != null)
                        {
                            this.selectedFlowLayoutPanel.Controls.Add(panel);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// First number found in the string
        /// </summary>
        public static string ExtractNumber(string subjectString)
        {
            // Matches an optional minus sign and then digits with an optional fraction, or a bare
            // ".digits" fraction. Returns the first match, for example "A4 210" gives "4" and
            // "-.5x" gives "-.5", and returns an empty string when nothing matches.
            return Regex.Match(subjectString, @"-?(?:\d+(?:\.\d*)?|\.\d+)").Value;
        }

        /// <summary>
        /// Invoke blocks the caller until Close has run on the form's own thread.
        /// </summary>
        public void CloseMyDialog()
        {
            // Method MAY call from another thread.
            // If called TS model closes and events occurs.
            Invoke(new MethodInvoker(Close));
        }

        /// <summary>
        /// Joins the stored values after the key
        /// </summary>
        string GetSep2Text(List<string> value)
        {
            // Skips index 0, the key name, and puts the separator only between later fields; a
            // list with just the key gives an empty string.
            var sb = new StringBuilder();
            for (var i = 1; i < value.Count; i++)
            {
                if (i > 1)
                {
                    sb.Append(ResourceStrings.GetString(8100));
                }
                sb.Append(value[i]);
            }
            return sb.ToString();
        }

        void FormTitle()
        {
            // The English title is the lookup key for the localization; Format with "{0}" only
            // copies the translated text.
            var CDialogTitle = "Part UDA Into Drawing List";

            // (1.1) Read from localization manager
            CDialogTitle = this.localization.GetText(CDialogTitle);

            // (1.2) Set title to this Form
            this.Text = string.Format("{0}", CDialogTitle);
        }

        void OnTSExit()
        {
            // The constructor sets this delegate to CloseMyDialog, so the close is moved onto the
            // form's thread.
            CloseDialogDelegate();
        }

        /// <summary>
        /// Create a copy of a key button in its own panel.
        /// </summary>
        /// <param name="ExistingButton"></param>
        /// <returns></returns>
        Panel CreateMyButton(Button ExistingButton)
        {
            // The copy's Name gets a unique suffix, while Tag keeps the template name. Every list
            // lookup later is done on Tag, so all copies of one key behave alike.
            this.ButtonIndex++;
            var partMarkButton = new Button();
            var name = string.Format("{0}_{1}", ExistingButton.Name, this.ButtonIndex);
            partMarkButton.Name = name;
            partMarkButton.Tag = ExistingButton.Name;

            partMarkButton.Text = ExistingButton.Text;
            // Keys with a text box get the fixed wide size. Others are measured: text 30 pixels
            // wide with padding top 0 gives 30+0+10=40, which is below 45 and so becomes 47.
            if (ComboBoxButtons.Contains(partMarkButton.Tag.ToString()))
            {
                partMarkButton.Size = new Size(CButtonMinWidth, 23);
            }
            else
            {
                int width = CalculateWidth(partMarkButton.Text, partMarkButton.Font, partMarkButton.Padding.Top);
                partMarkButton.Size = new Size(width < CButtonMaxWidth ? 47 : width, 23);
            }
            // Copies get the same drag handler so they can be reordered or dragged out again.
            partMarkButton.MouseDown += this.OnMouseDown;
            this.ButtonIndex++;
            // The panel is 3 pixels wider than the button and 55 high, which leaves room for the
            // text box placed under the button.
            var panel = new Panel
            {
                Name = string.Format("{0}_{1}", ResourceStrings.GetString(648), this.ButtonIndex),
                Size = new Size(partMarkButton.Size.Width + 3, 55),
                Margin = new Padding(0)
            };
            // The button must be in the panel first: AddSep2TextBox reads its Parent, and
            // OnDragDrop takes Controls[0] as the button.
            panel.Controls.Add(partMarkButton);

            // SpecSymbol keys never get a text box. Of the other keys, AddSep2TextBox adds one
            // only to ComboBoxButtons keys.
            if (!SpecSymbol.Contains(partMarkButton.Tag.ToString()))
            {
                this.AddSep2TextBox(partMarkButton);
            }

            return panel;
        }

        /// <summary>
        /// Allowable size of Button and TextBox
        /// </summary>
        /// <param name="text"></param>
        /// <param name="font"></param>
        /// <param name="padding"></param>
        /// <param name="padding2"></param>
        /// <returns></returns>
        int CalculateWidth(string text, Font font, int padding, int padding2 = 10)
        {
            // Adds both paddings to the float width from MeasureString and truncates: 52.7 + 0 +
            // 10 gives 62.
            return (int)(CreateGraphics().MeasureString(text, font).Width + padding + padding2);
        }

        /// <summary>
        /// Find ControlCollection
        /// </summary>
        /// <param name="findType"></param>
        /// <param name="controlCollection"></param>
        /// <returns></returns>
        Control ControlCollectionFind(Type findType, Control.ControlCollection controlCollection)
        {
            // Compares exact runtime types, so derived controls do not match. Only direct children
            // are searched; the first match wins, otherwise null is returned.
            Control control = null;
            foreach (Control item in controlCollection) if (item.GetType() == findType) { control = item; break; }
            return control;
        }

        /// <summary>
        /// Text of one key for the file name mask.
        /// </summary>
        /// <param name="ExistingButton"></param>
        /// <param name="str"></param>
        /// <returns></returns>
        string GetPartMarkButtonSettings(Button ExistingButton, string str)
        {
            var value = string.Empty;

            var textInfo = CultureInfo.CurrentCulture.TextInfo;

            // Tags outside all three key lists give an empty string; ExportFileNameMask still
            // appends a separator for them.
            var tag = ExistingButton.Tag.ToString();
            if (!PlainButtons.Contains(tag) && !SpecSymbol.Contains(tag) && !ComboBoxButtons.Contains(tag))
            {
                return value;
            }

            // Title-cases with the current culture, which leaves all-uppercase words such as "NUM"
            // unchanged. It then removes any separator inside the text, so separators in the mask
            // come only from ExportFileNameMask.
            value = textInfo.ToTitleCase(ExistingButton.Text).Replace(CFileFolderSpliter, string.Empty);

            // A ComboBoxButtons key with a value becomes text, underscore, value: "Line" with "5"
            // gives "Line_5".
            if (ComboBoxButtons.Contains(tag) && !string.IsNullOrEmpty(str)) { value = string.Format("{0}_{1}", value, str); }
            return value;
        }

        /// <summary>
        /// Add a text box to a selected button.
        /// </summary>
        /// <param name="ExistingButton"></param>
        void AddSep2TextBox(Button ExistingButton)
        {
            // b is true when the parent already holds a control whose name is the button name with
            // one substring replaced, plus a suffix; in that case nothing is added.
            var b = ExistingButton.Parent.Controls.ContainsKey(string.Format("{0}_{1}", ExistingButton.Name.Replace(ResourceStrings.GetString(41), ResourceStrings.GetString(45)), ResourceStrings.GetString(32)));
            if (!b && ComboBoxButtons.Contains(ExistingButton.Tag.ToString()))
            {
                var myTextBox = new TextBox();
                // The box sits 5 pixels under the button and 1 pixel right: a button at (0,0), 23
                // high, puts the box at (1,28). Its bottom is at 48, inside the 55-pixel panel.
                // Tag is copied so the leave handler can tell which key it serves.
                myTextBox.Name = string.Format("{0}_{1}", ExistingButton.Name, ResourceStrings.GetString(39));
                myTextBox.Size = new Size(ExistingButton.Size.Width, 20);
                myTextBox.Location = new Point(ExistingButton.Location.X + 1,
                    ExistingButton.Location.Y + ExistingButton.Size.Height + 5);
                myTextBox.Tag = ExistingButton.Tag;
                myTextBox.Leave += Sep2TextBoxFocusLeave;
                ExistingButton.Parent.Controls.Add(myTextBox);
            }
        }

        /// <summary>
        /// Text box on leave
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="Event"></param>
        void Sep2TextBoxFocusLeave(object sender, EventArgs Event)
        {
            var textbox = sender as TextBox;

            // Only applies when the Tag text is found within the seventh or eighth ComboBoxButtons
            // entry (string Contains, a substring test).
            if (
                ComboBoxButtons[6].Contains(textbox.Tag.ToString())
                || ComboBoxButtons[7].Contains(textbox.Tag.ToString())
                )
            {
                var n = 0;
                // Any text that is not a whole number, including empty text or "1.5", is replaced
                // with "-1"; "12" stays.
                if (!int.TryParse(textbox.Text, out n))
                {
                    textbox.Text = "-1";
                }
            }
        }

        /// <summary>
        /// Index in the target panel for a dropped panel.
        /// </summary>
        /// <param name="dropContext"></param>
        /// <param name="targetControl"></param>
        /// <param name="index"></param>
        /// <param name="rightPanelX"></param>
        /// <param name="x"></param>
        /// <returns></returns>
        int GetIndex(DropContext dropContext, Control targetControl, int index, int rightPanelX, int x)
        {
            // No child under the drop point means the index from GetChildIndex(null, false), -1,
            // is passed back unchanged.
            if (targetControl == null)
            {
                return index;
            }

            var controlLocate = targetControl.Location;
            // Integer midpoint of the target: X=100 and width 60 give 130.
            var middle = controlLocate.X + (targetControl.Size.Width / 2);

            // When dropping from another strip, only the side of the midpoint counts: x=140
            // against 130 inserts after the target.
            if (dropContext == DropContext.OtherPanel)
            {
                if (x > middle)
                {
                    return index + 1;
                }
                return index;
            }

            // When reordering, x is also compared with the dragged panel's right edge. Right of
            // the midpoint gives index+1 only when that edge is still beyond x; left of the
            // midpoint gives index, or index-1 when the edge is at or before x.
            if (x > middle)
            {
                if (rightPanelX > x)
                {
                    return index + 1;
                }
                return index;
            }

            if (rightPanelX > x)
            {
                return index;
            }
            return index - 1;
        }

        void OkClick(object sender, EventArgs Event)
        {
            // Assigning DialogResult closes a form shown modally.
            DialogResult = DialogResult.OK;
        }

        void CancelClick(object sender, EventArgs Event)
        {
            // The value the caller sees is No, set after the designer's Cancel result on the
            // button.
            DialogResult = DialogResult.No;
        }

        void OnDragEnter(object sender, DragEventArgs e)
        {
            // Every drag is accepted as a move; OnDragDrop decides what actually happens.
            e.Effect = DragDropEffects.Move;
        }

        /// <summary>
        /// Starts dragging the panel of the pressed button.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnMouseDown(object sender, MouseEventArgs e)
        {
            // The payload is the button's parent panel, which OnDragDrop reads back with
            // GetData(typeof(Panel)).
            if (e.Button == MouseButtons.Left)
            {
                ((Button)sender).DoDragDrop((sender as Control).Parent, DragDropEffects.Move);
            }
        }

        /// <summary>
        /// 1. Key panel to selected: add a copy
        /// 2. Selected to key panel: delete
        /// 3. Selected to selected: reorder
        /// 4. Selected to the form: delete
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="data1"></param>
        void OnDragDrop(object sender, DragEventArgs data1)
        {
            var panelSource = (Panel)data1.Data.GetData(typeof(Panel));

            // Controls[0] is the button, because each panel gets its button before anything else.
            var btnSource = (Button)panelSource.Controls[0];
            // Exact type test: the form itself is not a FlowLayoutPanel, so drops on it reach case
            // 4.
            var isFlowLayoutPanel = sender.GetType() == typeof(FlowLayoutPanel);
            if (isFlowLayoutPanel)
            {
                var sourcePanelTarget = (FlowLayoutPanel)sender;
                var flowLayoutPanel = (FlowLayoutPanel)panelSource.Parent;

                var rightPanelX = panelSource.Location.X + panelSource.Size.Width;

                if (flowLayoutPanel != sourcePanelTarget)
                {
                    // (1) Key panel To Selected
                    if (flowLayoutPanel == this.rightFlowLayoutPanel ||
                        flowLayoutPanel == this.leftFlowLayoutPanel ||
                        flowLayoutPanel == this.flowLayoutPanel2 ||
                        flowLayoutPanel == this.rightDwgFlowLayoutPanel ||
                        flowLayoutPanel == this.flowLayoutPanel1)
                    {
                        if (sourcePanelTarget == this.selectedFlowLayoutPanel)
                        {
                            // The copy is appended first and then moved to the index computed from
                            // the child under the cursor.
                            var panel2 = this.CreateMyButton(btnSource);
                            sourcePanelTarget.Controls.Add(panel2);

                            var panelTargetPosition = sourcePanelTarget.PointToClient(new Point(data1.X, data1.Y));

                            var childAtPoint = sourcePanelTarget.GetChildAtPoint(panelTargetPosition);
                            var index = sourcePanelTarget.Controls.GetChildIndex(childAtPoint, false);

                            index = this.GetIndex(DropContext.OtherPanel, childAtPoint, index, rightPanelX, panelTargetPosition.X);
                            sourcePanelTarget.Controls.SetChildIndex(panel2, index);

                            sourcePanelTarget.Invalidate();
                            flowLayoutPanel.Invalidate();
                            return;
                        }
                    }

                    // (2) Selected To Key panel: Delete
                    if (flowLayoutPanel == this.selectedFlowLayoutPanel &&
                        (sourcePanelTarget == this.rightFlowLayoutPanel ||
                         sourcePanelTarget == this.leftFlowLayoutPanel ||
                         sourcePanelTarget == this.flowLayoutPanel2 ||
                         sourcePanelTarget == this.rightDwgFlowLayoutPanel ||
                         sourcePanelTarget == this.flowLayoutPanel1))
                    {
                        // Disposing removes the panel and its text box from the selected strip.
                        panelSource.Dispose();
                    }
                    // Drops between two key strips, or from the selected strip to anything else,
                    // change nothing.
                    return;
                }

                // (3) Selected To Selected
                if (flowLayoutPanel == this.selectedFlowLayoutPanel && sourcePanelTarget == this.selectedFlowLayoutPanel)
                {
                    var panelTargetPosition = sourcePanelTarget.PointToClient(new Point(data1.X, data1.Y));
                    var childAtPoint = sourcePanelTarget.GetChildAtPoint(panelTargetPosition);
                    var index = sourcePanelTarget.Controls.GetChildIndex(childAtPoint, false);

                    index = this.GetIndex(DropContext.SamePanel, childAtPoint, index, rightPanelX, panelTargetPosition.X);
                    sourcePanelTarget.Controls.SetChildIndex(panelSource, index);
                    sourcePanelTarget.Invalidate();
                }
                return;
            }

            // (4) Selected To Form: Delete
            if ((FlowLayoutPanel)panelSource.Parent == this.selectedFlowLayoutPanel)
            {
                panelSource.Dispose();
            }
        }

        private void OnComboBoxSelectionChanged(object sender, EventArgs e)
        {
            var comboBox = (ComboBox)sender;
            var p = (Panel)comboBox.Parent;
            var textBox = (TextBox)this.ControlCollectionFind(typeof(TextBox), p.Controls);
            var number = ExtractNumber(comboBox.SelectedItem.ToString());
            // The text box length follows the first number in the item text, for example "Max 12"
            // gives 12; no number gives CTextBoxMaxValue.
            textBox.MaxLength = string.IsNullOrEmpty(number) ? CTextBoxMaxValue : int.Parse(number);
        }

        /// <summary>
        /// Chooses which insertion rule GetIndex applies.
        /// </summary>
        private enum DropContext
        {
            OtherPanel = 0,
            SamePanel = 1,
        }
    }
}
