/*
 * Lets the user build an export file-name mask by dragging token buttons from the source and
 * separator panels into the destination panel, reordering them there, and dragging them back out
 * to remove them. Each drop into the destination creates a new panel holding a copied button,
 * whose Tag keeps the name of the button it was copied from, plus an optional text box and length
 * combo box. ExportFileNameMask walks the destination panels in child order to build a readable
 * mask, and FileNameMaskPartsString turns the same panels into "tag,text,index" parts joined by
 * semicolons, or rebuilds them from such a string. The dialog closes itself when the host
 * application raises its exit event.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Linq;
using System.Text.RegularExpressions;
using System.Globalization;

namespace PrisaDex
{
    public partial class FileNameForm : Tekla.Structures.Dialog.ApplicationFormBase
    {
        /// <summary>
        /// Picks how GetIndexFromXPosition maps a drop point to a child index; see that method for
        /// which drop uses which value.
        /// </summary>
        enum EDragDropMode
        {
            SourceEqualDestination,
            SourceNotEqualDestination
        }

        /// <summary>
        /// Kept in a field so the exit subscription registered in the constructor stays attached
        /// for the form's lifetime.
        /// </summary>
        private Tekla.Structures.Model.Events TSEvents;

        private pelnovel.PrivoRix privoRix;
        public FileNameForm(Form parentForm)
        {
            InitializeComponent();
            this.InitializeForm();

            // Built from the named file before Localize and SetWindowTitle, both of which use it.
            privoRix = new pelnovel.PrivoRix("PrisaDex_(ML066).ail");

            privoRix.Localize(this);
            SetWindowTitle();

            closeDialogDelegate = new CloseDialog(CloseMyDialog);

            //create events
            TSEvents = new Tekla.Structures.Model.Events();
            // The exit callback goes through closeDialogDelegate, which CloseMyDialog marshals
            // onto the form's thread with Invoke.
            TSEvents.TeklaStructuresExit
                        += new Tekla.Structures.Model.Events.TeklaStructuresExitDelegate(() => { closeDialogDelegate.Invoke(); });
            TSEvents.Register();
        }

        private void SetWindowTitle()
        {
            this.Text = string.Format("{0}", privoRix.GetText("albl_Advanced_export_file_name_dialog"));
        }

        /// <summary>
        /// Tokens whose tags appear here get a 160-pixel button and a free-text box next to the
        /// length combo box.
        /// </summary>
        private readonly string[] cGenerateTextBoxForButton = new string[] { "btnProjectUDA", "btnText", "btnTemplate",
                                                                           "btnMainPartUDA"};
        /// <summary>
        /// Separator tokens get neither text box nor combo box, and the setter of
        /// FileNameMaskPartsString looks them up in flpSeparator instead of flpSource.
        /// </summary>
        private readonly string[] cSeparatorsButton = new string[] { "btnDash", "btnComma", "btnUnderline" };

        /// <summary>
        /// Builds the destination copy of a token; the original button stays in its source panel.
        /// </summary>
        private Panel GetPanelWithControls(Button button)
        {
            // controlsCounter rises twice per token, so names stay unique: with the counter at 0,
            // a dash token gives button "btnDash1" and panel "p2".
            controlsCounter++;

            Button btn = new Button();
            btn.Name = string.Format("{0}{1}", button.Name, controlsCounter);
            btn.Tag = button.Name;
            btn.Text = button.Text;

            // Tag holds the source button's name, so the text-box check and every later tag switch
            // go by the source name, not the numbered copy.
            if (cGenerateTextBoxForButton.Contains(btn.Tag.ToString()))
            {
                btn.Size = new Size(cWidthButtonWithTextBox, button.Size.Height);
            }
            else
            {
                int btnWidth = CalcButtonWidth(btn.Text, btn.Font, btn.Padding.Top, 10);
                // Measured widths under 45 are widened to 47, so a short label still leaves room
                // for the combo box placed beneath it.
                btn.Size = new Size(btnWidth < cWidthComboBoxLength ? 47 : btnWidth, button.Size.Height);
            }
            btn.MouseDown += new MouseEventHandler(btn_MouseDown);

            controlsCounter++;

            Panel pnl = new Panel();
            pnl.Name = string.Format("{0}{1}", cPrefixPanel, controlsCounter);
            // Height 55 fits the button plus the text box or combo row placed 5 pixels under it;
            // the extra 3 pixels of width pad the right edge.
            pnl.Size = new Size(btn.Size.Width + 3, 55);
            pnl.Margin = new Padding(0);
            // The button must sit in the panel before CreateTextAndComboBox runs, because that
            // method adds its controls to button.Parent.
            pnl.Controls.Add(btn);

            if (!cSeparatorsButton.Contains(btn.Tag.ToString()))
            {
                CreateTextAndComboBox(btn);
            }

            return pnl;
        }

        /// <summary>
        /// Returns the first run of digits, or an empty string when there is none: "(12)" gives
        /// "12", and the " " entry of cLength gives "".
        /// </summary>
        public static string ExtractNumber(string subjectString)
        {
            return Regex.Match(subjectString, @"\d+").Value;
        }

        /// <summary>
        /// Adds top padding and a fixed border to the measured text width and truncates: a
        /// 62.4-pixel label with padding 0 and border 10 gives 72.
        /// </summary>
        private int CalcButtonWidth(string text, Font font, int padding, int border)
        {
            Graphics g = this.CreateGraphics();
            int result = (int)(g.MeasureString(text, font).Width + padding + border);
            return result;
        }

        /// <summary>
        /// Matches the exact runtime type, so subclasses are not found; returns the first match or
        /// null when the panel holds none.
        /// </summary>
        private Control GetSpecifiedControlFromControls(Type type, Control.ControlCollection controlCollection)
        {
            Control resultControl = null;
            foreach (Control ctrl in controlCollection)
            {
                if (ctrl.GetType() == type)
                {
                    resultControl = ctrl;
                    break;
                }
            }
            return resultControl;
        }

        /// <summary>
        /// Each token becomes its button text in title case with spaces removed, e.g. "project
        /// name" becomes "ProjectName"; a tag not listed yields an empty string.
        /// </summary>
        private string GetTextToMask(Button button, string infoText, int length)
        {
            string textToMask = string.Empty;
            TextInfo myTI = CultureInfo.CurrentCulture.TextInfo;
            switch (button.Tag.ToString())
            {
                case "btnProjectName":
                    textToMask = myTI.ToTitleCase(button.Text).Replace(" ", "");
                    break;
                case "btnAssPosition":
                    textToMask = myTI.ToTitleCase(button.Text).Replace(" ", "");
                    break;
                case "btnCUPosition":
                    textToMask = myTI.ToTitleCase(button.Text).Replace(" ", "");
                    break;
                case "btnPartPosition":
                    textToMask = myTI.ToTitleCase(button.Text).Replace(" ", "");
                    break;
                case "btnCounter":
                    textToMask = myTI.ToTitleCase(button.Text).Replace(" ", "");
                    break;
                case "btnProjectUDA":
                    textToMask = myTI.ToTitleCase(button.Text).Replace(" ", "");
                    if (!string.IsNullOrEmpty(infoText))
                        textToMask = string.Format("{0}({1})", textToMask, infoText);
                    break;
                case "btnTemplate":
                    textToMask = myTI.ToTitleCase(button.Text).Replace(" ", "");
                    if (!string.IsNullOrEmpty(infoText))
                        textToMask = string.Format("{0}({1})", textToMask, infoText);
                    break;
                case "btnMainPartUDA":
                    textToMask = myTI.ToTitleCase(button.Text).Replace(" ", "");
                    if (!string.IsNullOrEmpty(infoText))
                        textToMask = string.Format("{0}({1})", textToMask, infoText);
                    break;
                case "btnProjectNumber":
                    textToMask = myTI.ToTitleCase(button.Text).Replace(" ", "");
                    break;
                case "btnCUNumber":
                    textToMask = myTI.ToTitleCase(button.Text).Replace(" ", "");
                    break;
                case "btnPhase":
                    textToMask = myTI.ToTitleCase(button.Text).Replace(" ", "");
                    break;
                // Only free text is cut to the chosen length: with text "ABCDEFG" and length 3 the
                // token becomes its button text followed by "(ABC)".
                case "btnText":
                    textToMask = myTI.ToTitleCase(button.Text).Replace(" ", "");
                    if (!string.IsNullOrEmpty(infoText))
                        textToMask = string.Format("{0}({1})", textToMask, infoText.Length > length ? infoText.Substring(0, length) : infoText);
                    break;
                case "btnDash":
                    textToMask = myTI.ToTitleCase(button.Text).Replace(" ", "");
                    break;
                case "btnComma":
                    textToMask = myTI.ToTitleCase(button.Text).Replace(" ", "");
                    break;
                case "btnUnderline":
                    textToMask = myTI.ToTitleCase(button.Text).Replace(" ", "");
                    break;
            }
            return textToMask;
        }

        /// <summary>
        /// Index 0 is a blank entry with no digits, so callers treat it as no limit and use
        /// cTextBoxMaxValue; the last entry, index 13, is "(24)".
        /// </summary>
        public static readonly string[] cLength = new string[] {" ", "(1)", "(2)", "(3)", "(4)", "(5)", "(6)", "(7)", "(8)",
                                                         "(9)", "(10)", "(11)", "(12)" , "(24)"};

        /// <summary>
        /// The combo box name replaces "btn" with "cb" in the button name, e.g. "btnText3" gives
        /// "cbText3_Length"; if the panel already holds that name nothing is added.
        /// </summary>
        private void CreateTextAndComboBox(Button button)
        {
            if (!button.Parent.Controls.ContainsKey(string.Format("{0}_{1}",
                                                    button.Name.Replace(cPrefixButton, cPrefixComboBox), "Length")))
            {
                TextBox txb = null;

                if (cGenerateTextBoxForButton.Contains(button.Tag.ToString()))
                {
                    txb = new TextBox();
                    txb.Name = string.Format("{0}_{1}", button.Name, cTextValue);
                    // For a 160-pixel button the text box is 160 - 45 - 5 = 110 pixels wide,
                    // leaving space for the combo box to its right.
                    txb.Size = new Size(button.Size.Width - (cWidthComboBoxLength) - 5, 20);
                    txb.Location = new Point(button.Location.X + 1, button.Location.Y + button.Size.Height + 5);
                    button.Parent.Controls.Add(txb);
                }

                ComboBox cb = new ComboBox();
                cb.Name = string.Format("{0}_{1}", button.Name.Replace(cPrefixButton, cPrefixComboBox), "Length");
                cb.DropDownStyle = ComboBoxStyle.DropDownList;
                cb.Items.AddRange(cLength);
                cb.SelectedIndex = 0;
                cb.Size = new Size(cWidthComboBoxLength, 20);
                // The combo box is right-aligned under the button: for a 160-pixel button it
                // starts at x = 160 - 45 - 1 = 114.
                cb.Location = new Point(button.Size.Width - (cWidthComboBoxLength) - 1, button.Location.Y + button.Size.Height + 5);
                button.Parent.Controls.Add(cb);

                if (txb != null)
                {
                    // The handler looks up the text box in the same panel, so it is attached only
                    // when a text box was created.
                    cb.SelectedIndexChanged += new EventHandler(cbLength_SelectedIndexChanged);
                }
            }
        }

        /// <summary>
        /// Shared suffix counter for generated control names; it only grows while the form is open.
        /// </summary>
        private int controlsCounter = 0;
        public delegate void CloseDialog();
        /// <summary>
        /// Turns the child under the drop point into an insert index by comparing the drop x with
        /// that child's center; with no child under the point the given index is returned
        /// unchanged.
        /// </summary>
        private int GetIndexFromXPosition(EDragDropMode mode, Control item, int destinationIndex, int sourceMaxX, int destinationX)
        {
            if (mode == EDragDropMode.SourceEqualDestination)
            {
                if (item != null)
                {
                    // Example: a child at x 100 with width 60 has center 130, so a drop at x 120
                    // inserts before it and a drop at x 140 inserts after it.
                    int itemCenterX = item.Location.X + item.Size.Width / 2;
                    if (destinationX <= itemCenterX)
                    {
                        return destinationIndex;
                    }
                    else
                    {
                        return destinationIndex + 1;
                    }
                }
                else { return destinationIndex; }
            }
            else
            {
                if (item != null)
                {
                    int itemCenterX = item.Location.X + item.Size.Width / 2;
                    if (destinationX <= itemCenterX)
                    {
                        // sourceMaxX is the right edge of the dragged panel before the move; when
                        // it lies left of the drop point the panel moves rightward, and removing
                        // it from its old place shifts later indices down by one, hence the -1 and
                        // the unshifted index in the other branch.
                        if (sourceMaxX > destinationX)
                        {
                            return destinationIndex;
                        }
                        else
                        {
                            return destinationIndex - 1;
                        }
                    }
                    else
                    {
                        if (sourceMaxX > destinationX)
                        {
                            return destinationIndex + 1;
                        }
                        else
                        {
                            return destinationIndex;
                        }
                    }
                }
                else { return destinationIndex; }
            }
        }

        /// <summary>
        /// Reads the destination panels in display order; every child of flpDestination is cast to
        /// Panel.
        /// </summary>
        public string ExportFileNameMask
        {
            get
            {
                StringBuilder sbFileNameMask = new StringBuilder();
                sbFileNameMask.Clear();
                foreach (Control ctrl in flpDestination.Controls)
                {
                    Panel panel = (Panel)ctrl;
                    Button btn = (Button)GetSpecifiedControlFromControls(typeof(Button), panel.Controls);
                    TextBox tbx = (TextBox)GetSpecifiedControlFromControls(typeof(TextBox), panel.Controls);
                    ComboBox cbo = (ComboBox)GetSpecifiedControlFromControls(typeof(ComboBox), panel.Controls);

                    string lengthText = cbo == null ? string.Empty : ExtractNumber(cbo.SelectedItem.ToString());
                    // No combo box, or the blank combo entry, means no length limit: "(5)" gives
                    // 5, while " " falls back to 32767.
                    int lenght = !string.IsNullOrEmpty(lengthText) ? int.Parse(lengthText) : cTextBoxMaxValue;

                    string infoText = tbx == null ? string.Empty : tbx.Text;
                    sbFileNameMask.Append(GetTextToMask(btn, infoText, lenght));
                }
                return sbFileNameMask.ToString();
            }
        }

        /// <summary>
        /// The setter rebuilds destination tokens from a semicolon-separated list whose parts hold
        /// the source button name, the text or "null", and the combo entry or "null".
        /// </summary>
        public string FileNameMaskPartsString
        {
            set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    // Each part is split on commas, so a part needs three fields; the getter
                    // strips commas and semicolons from text so its own output splits cleanly.
                    List<string> parts = value.Split(';').ToList();
                    //Parse each Part of the mask

                    foreach (string part in parts)
                    {
                        List<string> maskPartPorts = part.Split(',').ToList();

                        Control.ControlCollection sourceControlCollection = null;
                        //find source name of mask part
                        if (cSeparatorsButton.Contains(maskPartPorts[0]))
                        {
                            sourceControlCollection = flpSeparator.Controls;
                        }
                        else
                        {
                            sourceControlCollection = flpSource.Controls;
                        }

                        Panel panel = null;
                        Button button = null;
                        // Find searches nested controls, which is needed because each source
                        // button sits inside its own panel.
                        if (sourceControlCollection.Find(maskPartPorts[0], true).Length > 0)
                        {
                            button = (Button)sourceControlCollection.Find(maskPartPorts[0], true)[0];
                            panel = GetPanelWithControls(button);
                            // The button is re-read from the new panel so later lookups use the
                            // copy, not the source button.
                            button = (Button)GetSpecifiedControlFromControls(typeof(Button), panel.Controls);
                        }

                        TextBox txb = null;
                        if (!maskPartPorts[1].Equals(cTextNull))
                        {
                            txb = (TextBox)GetSpecifiedControlFromControls(typeof(TextBox), panel.Controls);
                            txb.Text = maskPartPorts[1];
                            string cbxIndex = ExtractNumber(maskPartPorts[2]);
                            if (string.IsNullOrEmpty(cbxIndex))
                            {
                                txb.MaxLength = cTextBoxMaxValue;
                            }
                            else
                            {
                                // The third field is an index into cLength: "3" selects "(3)" and
                                // gives MaxLength 3, while "0" selects the blank entry and gives
                                // cTextBoxMaxValue.
                                txb.MaxLength = string.IsNullOrEmpty(ExtractNumber(cLength[int.Parse(cbxIndex)])) ? cTextBoxMaxValue : int.Parse(ExtractNumber(cLength[int.Parse(cbxIndex)]));
                            }
                            panel.Controls.Add(txb);
                        }

                        ComboBox cbo = null;
                        if (!maskPartPorts[2].Equals(cTextNull))
                        {
                            string lengthText = ExtractNumber(maskPartPorts[2]);
                            int maskPartlength = string.IsNullOrEmpty(lengthText) ? cTextBoxMaxValue : int.Parse(lengthText);

                            cbo = (ComboBox)GetSpecifiedControlFromControls(typeof(ComboBox), panel.Controls);
                            // The number taken from the third field is used as the selected index,
                            // which matches the index the getter writes.
                            cbo.SelectedIndex = maskPartlength;
                            panel.Controls.Add(cbo);

                            if (txb != null)
                            {
                                cbo.SelectedIndexChanged += new EventHandler(cbLength_SelectedIndexChanged);
                            }
                        }

                        if (panel != null)
                        {
                            flpDestination.Controls.Add(panel);
                        }
                    }
                }
            }

            // Example output: "btnProjectName,null,0;btnDash,null,null;btnText,ABC,3", with the
            // trailing semicolon trimmed.
            get
            {
                StringBuilder fileNameMaskPartsString = new StringBuilder();
                fileNameMaskPartsString.Clear();

                foreach (Control ctrl in flpDestination.Controls)
                {
                    Panel panel = (Panel)ctrl;
                    Button btn = (Button)GetSpecifiedControlFromControls(typeof(Button), panel.Controls);
                    TextBox tbx = (TextBox)GetSpecifiedControlFromControls(typeof(TextBox), panel.Controls);
                    ComboBox cbo = (ComboBox)GetSpecifiedControlFromControls(typeof(ComboBox), panel.Controls);

                    fileNameMaskPartsString.AppendFormat("{0},{1},{2};", btn.Tag, tbx == null ? cTextNull : tbx.Text.Replace(",", "").Replace(";", ""), cbo == null ? cTextNull : cbo.SelectedIndex.ToString());
                }
                return fileNameMaskPartsString.ToString().TrimEnd(';');
            }
        }

        /// <summary>
        /// Used as "no limit"; 32767 is also the default MaxLength of a Windows Forms TextBox.
        /// </summary>
        public const int cTextBoxMaxValue = 32767;
        /// <summary>
        /// Marks a missing text box or combo box in the parts string; the setter compares fields
        /// against it to skip creating that control.
        /// </summary>
        public const string cTextNull = "null";

        private const int cWidthComboBoxLength = 45;
        private const int cWidthButtonWithTextBox = 160;

        private const string cPrefixPanel = "p";
        private const string cPrefixTextBox = "tb";
        private const string cPrefixButton = "btn";
        private const string cPrefixComboBox = "cb";
        private const string cTextValue = "Value";
        public FileNameForm.CloseDialog closeDialogDelegate;

        /// <summary>
        /// Close is run through Invoke so it executes on the thread that owns the form's handle.
        /// </summary>
        public void CloseMyDialog()
        {
            this.Invoke(new MethodInvoker(this.Close));
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Overrides the designer's Cancel result, so callers see DialogResult.No when this button
        /// is clicked or Escape triggers it.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.No;
        }

        private void flowLayoutPanel_DragEnter(object sender, DragEventArgs e)
        {
            // Accepts every drag as a move; DragDrop then decides what the drop does.
            e.Effect = DragDropEffects.Move;
        }

        private void flowLayoutPanel_DragDrop(object sender, DragEventArgs e)
        {
            // The drag data is the panel around the pressed button, as started in btn_MouseDown;
            // its first control is that button.
            Panel panel1 = (Panel)e.Data.GetData(typeof(Panel));
            Button btn1 = (Button)panel1.Controls[0];
            
            if (sender.GetType() == typeof(FlowLayoutPanel))
            {
                FlowLayoutPanel destination = (FlowLayoutPanel)sender;
                FlowLayoutPanel source = (FlowLayoutPanel)panel1.Parent;
                // Right edge of the dragged panel in its old parent, passed to
                // GetIndexFromXPosition as sourceMaxX.
                int widthSourceControl = panel1.Location.X + panel1.Size.Width;

                if (source != destination) //drag between difrent controls
                {
                    if ((source == flpSource || source == flpSeparator) && destination == flpDestination)
                    {
                        // Dropping from a source or separator panel adds a fresh copy, so the same
                        // token can be used several times.
                        Panel panel = GetPanelWithControls(btn1);
                        destination.Controls.Add(panel);

                        Point destinationLocation = destination.PointToClient(new Point(e.X, e.Y));
                        Control item = destination.GetChildAtPoint(destinationLocation);
                        int destinationChildIndex = destination.Controls.GetChildIndex(item, false);

                        destinationChildIndex = GetIndexFromXPosition(EDragDropMode.SourceEqualDestination, item, destinationChildIndex, widthSourceControl, destinationLocation.X);

                        // The panel is added first, which places it last, and is then moved to the
                        // computed index.
                        destination.Controls.SetChildIndex(panel, destinationChildIndex);

                        destination.Invalidate();
                        source.Invalidate();
                    }
                    else if (source == flpDestination && (destination == flpSeparator || destination == flpSource))
                    {
                        // Dragging a token out of the destination onto a source or separator panel
                        // removes it; Dispose also takes it out of its parent's controls.
                        panel1.Dispose();
                    }
                }
                else // drag in the same control
                {
                    // Reordering happens only inside the destination; drops within the source or
                    // separator panels change nothing.
                    if (source == flpDestination && destination == flpDestination)
                    {
                        Point destinationLocation = destination.PointToClient(new Point(e.X, e.Y));
                        Control item = destination.GetChildAtPoint(destinationLocation);
                        int destinationChildIndex = destination.Controls.GetChildIndex(item, false);

                        destinationChildIndex = GetIndexFromXPosition(EDragDropMode.SourceNotEqualDestination, item, destinationChildIndex, widthSourceControl, destinationLocation.X);

                        destination.Controls.SetChildIndex(panel1, destinationChildIndex);
                        destination.Invalidate();
                    }
                }
            }
            else
            {
                // A drop on the form itself, outside any flow panel, also removes a token that
                // came from the destination.
                FlowLayoutPanel source = (FlowLayoutPanel)panel1.Parent;
                if (source == flpDestination)
                {
                    panel1.Dispose();
                }
            }
        }

        private void btn_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                Button btn = (Button)sender;
                // Dragging the parent panel moves the button together with its text box and combo
                // box.
                btn.DoDragDrop((sender as Control).Parent, DragDropEffects.Move);
            }
        }

        private void cbLength_SelectedIndexChanged(object sender, EventArgs e)
        {
            Panel pnl = (Panel)((ComboBox)sender).Parent;
            TextBox txb = (TextBox)GetSpecifiedControlFromControls(typeof(TextBox), pnl.Controls);
            string lengthText = ExtractNumber(((ComboBox)sender).SelectedItem.ToString());
            // Keeps the text box limit in step with the combo box: "(8)" gives MaxLength 8, and
            // the blank entry gives cTextBoxMaxValue.
            txb.MaxLength = string.IsNullOrEmpty(lengthText) ? cTextBoxMaxValue : int.Parse(lengthText);
        }
    }
}
