/*
 * Runs a dialog where the user builds a file-name mask by dragging buttons from two palettes,
 * flpSource and flpSeparator, into flpDestination. Each drop into flpDestination creates a new
 * bordered panel holding a copy of the button, whose Tag keeps the palette button's name, plus a
 * value text box for text-like parts. Dragging that panel back to a palette or onto the form
 * deletes it, and dragging it within flpDestination reorders it. The panel order in flpDestination
 * is the mask: ExportFileNameMask renders it as readable text through GetTextToMask, and
 * FileNameMaskPartsString writes it as name,text,index triples that its setter reads back to
 * rebuild the panels. The constructor builds the controls before localizing them and closes the
 * form when Tekla Structures exits.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using System.Linq;
using Tekla.Structures.Dialog;
using System.Text.RegularExpressions;

namespace CS_Advanced_Model_Labels
{
    public partial class FileNameForm : ApplicationFormBase
    {
        /// <summary>
        /// Tells GetIndexFromXPosition how to turn a drop point into an index: the first value is
        /// passed when a palette button is dropped as a new panel, the second when a panel already
        /// in flpDestination is moved.
        /// </summary>
        private enum EDragDropMode
        {
            SourceEqualDestination,
            SourceNotEqualDestination
        }

        /// <summary>
        /// Name suffix source for generated controls; GetPanelWithControls bumps it twice per call,
        /// so names never repeat within one form instance. For example, from 4 the button becomes
        /// btnText5 and its panel p6.
        /// </summary>
        private int controlsCounter = 0;

        /// <summary>
        /// Palette button names whose copies get a value text box and a fixed 160-pixel width; only
        /// these parts can carry a typed value into the mask text.
        /// </summary>
        private readonly string[] cGenerateTextBoxForButton = new string[] { "btnProjectUDA", "btnText", "btnTemplate", "btnMainPartUDA" };
        /// <summary>
        /// Separator button names: their copies get no text box, and when rebuilding from a saved
        /// string these names are looked up in flpSeparator instead of flpSource.
        /// </summary>
        private readonly string[] cSeparatorsButton = new string[] { "btnDash", "btnComma", "btnUnderline" };
        /// <summary>
        /// Length choices looked up by position: index 3 gives "(3)", so 3 characters, while index
        /// 0 holds no digits and means no limit (cTextBoxMaxValue).
        /// </summary>
        public static readonly string[] cLength = new string[] { " ", "(1)", "(2)", "(3)", "(4)", "(5)", "(6)", "(7)", "(8)", "(9)", "(10)", "(11)", "(12)", "(24)" };
        private const int cWidthComboBoxLength = 0;
        private const int cWidthButtonWithTextBox = 160;

        private const string cPrefixPanel = "p";
        private const string cPrefixTextBox = "tb";
        internal const string cPrefixButton = "btn";
        private const string cPrefixComboBox = "cb";

        /// <summary>
        /// Suffix for generated text box names, e.g. btnText5_Value.
        /// </summary>
        private const string cTextValue = "Value";

        /// <summary>
        /// Stands for no length limit: 32767 characters.
        /// </summary>
        public const int cTextBoxMaxValue = Int16.MaxValue;
        /// <summary>
        /// Written in place of a missing text box or combo box in FileNameMaskPartsString, and
        /// checked for when reading it back.
        /// </summary>
        public const string cTextNull = "null";

        /// <summary>
        /// Readable mask built from the destination panels in display order; each panel contributes
        /// GetTextToMask of its button, its text box value (empty when there is none) and a length
        /// cap.
        /// </summary>
        public string ExportFileNameMask
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                sb.Clear();
                foreach (Control item in flpDestination.Controls)
                {
                    Panel pnl = (Panel)item;
                    Button areaButton = (Button)GetSpecifiedControlFromControls(typeof(Button), pnl.Controls);
                    TextBox areaTextBox = (TextBox)GetSpecifiedControlFromControls(typeof(TextBox), pnl.Controls);
                    ComboBox areaComboBox = (ComboBox)GetSpecifiedControlFromControls(typeof(ComboBox), pnl.Controls);

                    // Only the first run of digits in the selected item counts: "(12)" caps at 12,
                    // while a blank item or a missing combo box leaves the cap at 32767.
                    string numberAsString = (areaComboBox == null) ? String.Empty: ExtractNumber(areaComboBox.SelectedItem.ToString());
                    int length = (string.IsNullOrEmpty(numberAsString)) ? cTextBoxMaxValue : int.Parse(numberAsString);
                    string info = (areaTextBox == null) ? String.Empty : areaTextBox.Text;
                    sb.Append(GetTextToMask(areaButton, info, length));
                }
                return sb.ToString();
            }
        }

        /// <summary>
        /// Serializes the destination panels as semicolon-separated parts of the form
        /// Tag,text,lengthIndex, using cTextNull for absent controls. For example, a Text part
        /// holding abc followed by a Dash part gives btnText,abc,null;btnDash,null,null, and an
        /// empty destination yields an empty string.
        /// </summary>
        public string FileNameMaskPartsString
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                sb.Clear();
                foreach (Control item in flpDestination.Controls)
                {
                    Panel pnl = (Panel)item;
                    Button areaButton = (Button)GetSpecifiedControlFromControls(typeof(Button), pnl.Controls);
                    TextBox areaTextBox = (TextBox)GetSpecifiedControlFromControls(typeof(TextBox), pnl.Controls);
                    ComboBox areaComboBox = (ComboBox)GetSpecifiedControlFromControls(typeof(ComboBox), pnl.Controls);
                    // [AreaButton.Tag],[AreaTextBox.Text],[AreaComboBox.SelectedIndex];
                    sb.AppendFormat("{0},{1},{2};", areaButton.Tag, (areaTextBox == null) ? cTextNull : areaTextBox.Text, (areaComboBox == null) ? cTextNull : areaComboBox.SelectedIndex.ToString());
                }
                // Removes trailing semicolons, so the string ends with the last part's fields.
                return sb.ToString().TrimEnd(new char[] { ';' });
            }

            // Rebuilds mask parts from a string in the getter's format and appends them to the
            // panels flpDestination already holds; a null or empty value adds nothing. In each
            // part the first field names the palette button to copy, the second is the text value
            // or cTextNull, and the third is a length index into cLength or cTextNull.
            set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    foreach (List<string> internalList in FileNameGenerator.SplitParts(value))
                    {
                        //new Panel Button
                        Control.ControlCollection controlsCollection = null;
                        if (cSeparatorsButton.Contains(internalList[0]))
                        {
                            controlsCollection = flpSeparator.Controls;
                        }
                        else
                        {
                            controlsCollection = flpSource.Controls;
                        }
                        Panel areaPanel = null;
                        Button areaButton = null;
                        // The palette button is found by name, searching nested panels too;
                        // GetPanelWithControls then makes the same fresh copy a drag would, and
                        // areaButton is switched to that copy.
                        if (controlsCollection.Find(internalList[0], true).Count() > 0)
                        {
                            areaButton = (Button)controlsCollection.Find(internalList[0], true)[0];
                            areaPanel = GetPanelWithControls(areaButton);
                            areaButton = (Button)GetSpecifiedControlFromControls(typeof(Button), areaPanel.Controls);
                        }

                        //new Panel TextBox
                        TextBox areaTextBox = null;
                        if (!internalList[1].Equals(cTextNull))
                        {
                            areaTextBox = (TextBox)GetSpecifiedControlFromControls(typeof(TextBox), areaPanel.Controls);
                            areaTextBox.Text = internalList[1];
                            // The third field is an index into cLength, not a length: index 3 maps
                            // to "(3)" and a MaxLength of 3, and index 0 maps to the blank entry
                            // and 32767. Valid indices run from 0 to 13.
                            string numberAsString = ExtractNumber(internalList[2]);
                            if (string.IsNullOrEmpty(numberAsString))
                            {
                                areaTextBox.MaxLength = cTextBoxMaxValue;
                            }
                            else
                            {
                                areaTextBox.MaxLength = (string.IsNullOrEmpty(ExtractNumber(cLength[int.Parse(numberAsString)]))) ? cTextBoxMaxValue : int.Parse(ExtractNumber(cLength[int.Parse(numberAsString)]));
                            }
                            areaPanel.Controls.Add(areaTextBox);
                        }

                        //new Panel ComboBox
                        ComboBox areaComboBox = null;
                        if (!internalList[2].Equals(cTextNull))
                        {
                            string numberAsString = ExtractNumber(internalList[2]);
                            int length = (string.IsNullOrEmpty(numberAsString)) ? cTextBoxMaxValue : int.Parse(numberAsString);
                            areaComboBox = (ComboBox)GetSpecifiedControlFromControls(typeof(ComboBox), areaPanel.Controls);
                            areaComboBox.SelectedIndex = length;
                            areaPanel.Controls.Add(areaComboBox);

                            if (areaTextBox != null)
                            {
                                areaComboBox.SelectedIndexChanged += new EventHandler(cbLength_SelectedIndexChanged);
                            }
                        }
                        //On flpDestination add new Panel
                        if (areaPanel != null)
                        {
                            // Appended in string order, so the rebuilt mask keeps the saved part
                            // order.
                            flpDestination.Controls.Add(areaPanel);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Source of the exit notification that closes this form.
        /// </summary>
        private Tekla.Structures.Model.Events TSEvents;
        private pelnovel.PrivoRix privoRix;
        /// <summary>
        /// Needs privoRix assigned first; the constructor calls it only after creating and applying
        /// it.
        /// </summary>
        private void SetWindowTitle()
        {
            this.Text = string.Format("{0}", privoRix.GetText("albl_Advanced_export_file_name_dialog"));
        }

        /// <summary>
        /// Builds the panel for one mask part from a palette button. The copy keeps the palette
        /// Text and stores the palette Name in Tag, which GetTextToMask, FileNameMaskPartsString
        /// and CreateTextAndComboBox use to identify the kind whatever its numbered name. It also
        /// gets the MouseDown handler, so it can be dragged again.
        /// </summary>
        private Panel GetPanelWithControls(Button button)
        {
            controlsCounter++;
            Button newButton = new Button();
            newButton.Name = string.Format("{0}{1}", button.Name, controlsCounter);
            newButton.Tag = button.Name;
            newButton.Text = button.Text;
            if (cGenerateTextBoxForButton.Contains(newButton.Tag.ToString()))
            {
                newButton.Size = new Size(cWidthButtonWithTextBox, button.Size.Height);
            }
            else
            {
                // Other buttons are sized to their measured text plus Padding.Top and 10 pixels; a
                // negative result is clamped to 2.
                int width = CalcButtonWidth(newButton.Text, newButton.Font, newButton.Padding.Top, 10);
                newButton.Size = new Size( (width < 0) ? 2: width, button.Size.Height);
            }
            newButton.MouseDown += new MouseEventHandler(btn_MouseDown);

            controlsCounter++;
            Panel newPanel = new Panel();
            newPanel.Name = string.Format("{0}{1}", cPrefixPanel, controlsCounter);
            // The panel is 3 pixels wider than the button and 55 high, leaving room below the
            // button for the value text box.
            newPanel.Size = new Size(newButton.Size.Width + 3, 55);
            newPanel.BorderStyle = BorderStyle.FixedSingle;
            newPanel.Margin = new Padding(0);
            newPanel.Controls.Add(newButton);

            // Runs after the button is added to the panel, because CreateTextAndComboBox places
            // the text box in button.Parent.
            if (!cSeparatorsButton.Contains(newButton.Tag.ToString()))
            {
                CreateTextAndComboBox(newButton);
            }

            return newPanel;
        }

        /// <summary>
        /// Returns the first run of digits, or an empty string when there is none: "(24)" gives
        /// "24", and " " gives "".
        /// </summary>
        public static string ExtractNumber(string subjectString)
        {
            return Regex.Match(subjectString, @"\d+").Value;
        }

        /// <summary>
        /// Returns the pixel width of the text drawn in the font, measured on this form's graphics,
        /// plus the two extra amounts.
        /// </summary>
        private int CalcButtonWidth(string text, Font font, int padding, int border)
        {
            Graphics g = CreateGraphics();
            return (int)(g.MeasureString(text, font).Width + padding + border);
        }
        /// <summary>
        /// Returns the first control whose runtime type is exactly the given type, or null; derived
        /// types do not match.
        /// </summary>
        private Control GetSpecifiedControlFromControls(Type type, Control.ControlCollection controlCollection)
        {
            Control controlToReturn = null;
            foreach (Control control in controlCollection)
            {
                if (control.GetType() == type)
                {
                    controlToReturn = control;
                    break;
                }
            }
            return controlToReturn;
        }

        // Dynamic variables

        private string GetTextToMask(Button button, string infoText, int length)
        {
            // Each known Tag yields the button text in title case with spaces removed, so "part
            // position" becomes "PartPosition"; ToTitleCase leaves all-capital words unchanged. An
            // unknown Tag yields an empty string.
            string result = string.Empty;
            TextInfo ti = CultureInfo.CurrentCulture.TextInfo;
            switch (button.Tag.ToString())
            {
                case "btnProjectName":
                    result = ti.ToTitleCase(button.Text).Replace(" ", "");
                    break;
                case "btnAssPosition":
                    result = ti.ToTitleCase(button.Text).Replace(" ", "");
                    break;
                case "btnPartPosition":
                    result = ti.ToTitleCase(button.Text).Replace(" ", "");
                    break;
                case "btnProjectUDA":
                    result = ti.ToTitleCase(button.Text).Replace(" ", "");
                    // Project UDA and Template parts append the typed value in parentheses, uncut.
                    if (!string.IsNullOrEmpty(infoText))
                    {
                        result = string.Format("{0}({1})", result, infoText);
                    }
                    break;
                case "btnTemplate":
                    result = ti.ToTitleCase(button.Text).Replace(" ", "");
                    if (!string.IsNullOrEmpty(infoText))
                    {
                        result = string.Format("{0}({1})", result, infoText);
                    }
                    break;
                case "btnProjectNumber":
                    result = ti.ToTitleCase(button.Text).Replace(" ", "");
                    break;
                case "btnCUNumber":
                    result = ti.ToTitleCase(button.Text).Replace(" ", "");
                    break;
                case "btnPhase":
                    result = ti.ToTitleCase(button.Text).Replace(" ", "");
                    break;
                case "btnText":
                    result = ti.ToTitleCase(button.Text).Replace(" ", "");
                    // Text parts append the value cut to length characters: button text Text,
                    // value abcdef and length 3 give Text(abc).
                    if (!string.IsNullOrEmpty(infoText))
                    {
                        result = string.Format("{0}({1})", result, infoText.Length > length ? infoText.Substring(0, length) : infoText);
                    }
                    break;
                case "btnDash":
                    result = ti.ToTitleCase(button.Text).Replace(" ", "");
                    break;
                case "btnComma":
                    result = ti.ToTitleCase(button.Text).Replace(" ", "");
                    break;
                case "btnUnderline":
                    result = ti.ToTitleCase(button.Text).Replace(" ", "");
                    break;
            }
            return result;
        }

        /// <summary>
        /// Adds a value text box under a button whose Tag is in cGenerateTextBoxForButton, and the
        /// button must already sit in its panel. The box is named from the button, e.g.
        /// btnText5_Value, is 5 pixels narrower than the button and sits 5 pixels below it. Nothing
        /// is added when the panel already holds a control named like cbText5_Length.
        /// </summary>
        private void CreateTextAndComboBox(Button button)
        {
            if (!button.Parent.Controls.ContainsKey(string.Format("{0}_{1}", button.Name.Replace(cPrefixButton,cPrefixComboBox), "Length")))
            {
                TextBox tb = null;

                if (cGenerateTextBoxForButton.Contains(button.Tag.ToString()))
                {
                    tb = new TextBox();
                    tb.Name = string.Format("{0}_{1}", button.Name, cTextValue);
                    tb.Size = new Size(button.Size.Width - cWidthComboBoxLength - 5, 20);
                    tb.Location = new Point(button.Location.X + 1, button.Location.Y + button.Size.Height + 5);
                    button.Parent.Controls.Add(tb);
                }
            }
        }

        // Drag And Drop buttons
        private int GetIndexFromXPosition(EDragDropMode mode, Control item, int destinationIndex, int sourceMaxX, int destinationX)
        {
            // Compares the drop X with the midpoint of the control under the drop point; when
            // there is no control, the index passes through unchanged. A new panel dropped right
            // of the midpoint goes after that control, otherwise before it.
            if (mode == EDragDropMode.SourceEqualDestination)
            {
                if (item != null)
                {
                    int itemX = item.Location.X + item.Size.Width / 2;
                    if (destinationX > itemX)
                    {
                        return destinationIndex + 1;
                    }
                    else
                    {
                        return destinationIndex;
                    }
                }
                else
                {
                    return destinationIndex;
                }
            }
            else
            {
                // Here sourceMaxX is the moved panel's right edge; when it lies left of the drop
                // point the panel moves forward, and removing it from its old slot shifts later
                // indices down by one, hence the -1. With A,B,C, dragging A onto the left half of
                // C gives 2-1 = 1, and the order becomes B,A,C.
                if (item != null)
                {
                    int itemX = item.Location.X + item.Size.Width / 2;
                    if (destinationX > itemX)
                    {
                        return (sourceMaxX > destinationX) ? destinationIndex + 1 : destinationIndex;

                    }
                    else
                    {
                        return (sourceMaxX > destinationX) ? destinationIndex : destinationIndex - 1;
                    }
                }
                else
                {
                    return destinationIndex;
                }
            }
        }
        /// <summary>
        /// Called by the Tekla Structures exit handler; the constructor points it at CloseMyDialog.
        /// </summary>
        public delegate void CloseDialog();
        public CloseDialog closeDialogDelegate;

        /// <summary>
        /// Order matters: the controls exist only after InitializeComponent, and privoRix must
        /// exist before Localize and SetWindowTitle. The exit handler calls through
        /// closeDialogDelegate, so it closes the form when Tekla Structures exits.
        /// </summary>
        public FileNameForm(System.Windows.Forms.Form parentForm)
        {
            InitializeComponent();
            InitializeForm();
            privoRix = new pelnovel.PrivoRix("CS_Advanced_Model_Labels_(ML078).ail");
            privoRix.Localize(this);
            SetWindowTitle();

            closeDialogDelegate = CloseMyDialog;
            TSEvents = new Tekla.Structures.Model.Events();
            TSEvents.TeklaStructuresExit += () =>
            {
                closeDialogDelegate();
            };
            TSEvents.Register();
        }

        public void CloseMyDialog()
        {
            // Invoke runs Close on the thread that owns the form, which Windows Forms requires
            // when the exit event arrives on another thread; the call waits until Close has run.
            this.Invoke(new MethodInvoker(this.Close));
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes a form shown with ShowDialog.
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Replaces the Cancel result the designer gives this button, so a caller of ShowDialog
            // receives No, also when Escape triggers the button as CancelButton.
            this.DialogResult = DialogResult.No;
        }

        private void flowLayoutPanel_DragEnter(object sender, DragEventArgs e)
        {
            // Accepts any dragged data as a move; DragDrop decides what the drop does.
            e.Effect = DragDropEffects.Move;
        }

        private void flowLayoutPanel_DragDrop(object sender, DragEventArgs e)
        {
            // The dragged data is the panel around the pressed button (see btn_MouseDown), and its
            // first child is that button.
            Panel tempPanel = (Panel)e.Data.GetData(typeof(Panel));
            Button tempButton = (Button)tempPanel.Controls[0];
            if (sender.GetType() == typeof(FlowLayoutPanel))
            {
                FlowLayoutPanel destination = (FlowLayoutPanel)sender;
                FlowLayoutPanel source = (FlowLayoutPanel)tempPanel.Parent;
                // Right edge of the dragged panel in its own container, which
                // GetIndexFromXPosition uses to tell a forward move from a backward one.
                int sourceMaxX = tempPanel.Location.X + tempPanel.Size.Width;
                if (source != destination)
                {
                    // A palette button dropped on the mask leaves the palette unchanged; a new
                    // copy panel is added at the end, then moved to the computed index.
                    // GetChildIndex returns -1 when no control lies under the drop point, and
                    // SetChildIndex with -1 moves the panel to the end.
                    if (((source == flpSource) || (source == flpSeparator)) && (destination == flpDestination))
                    {
                        Panel newPanel = GetPanelWithControls(tempButton);

                        destination.Controls.Add(newPanel);

                        // Position of draging panel on flpDestination (newDraggedPoint)
                        Point newDraggedPoint = destination.PointToClient(new Point(e.X, e.Y));
                        Control childAtPoint = destination.GetChildAtPoint(newDraggedPoint);
                        int newIndex = destination.Controls.GetChildIndex(childAtPoint, false);

                        newIndex = GetIndexFromXPosition(EDragDropMode.SourceEqualDestination, childAtPoint, newIndex, sourceMaxX, newDraggedPoint.X);

                        destination.Controls.SetChildIndex(newPanel, newIndex);
                        destination.Invalidate();
                        source.Invalidate();
                    }
                    else if ((source == flpDestination) && ((destination == flpSeparator)||(destination == flpSource)))
                    {
                        // A mask panel dragged back onto either palette is deleted; disposing it
                        // also removes it from flpDestination.
                        tempPanel.Dispose();
                    }
                }
                else
                {
                    // Reordering applies only inside flpDestination; moves within a palette change
                    // nothing.
                    if ((source == flpDestination) && (destination == flpDestination))
                    {
                        // Position of draging panel on flpDestination (newDraggedPoint)
                        Point newDraggedPoint = destination.PointToClient(new Point(e.X, e.Y));
                        Control childAtPoint = destination.GetChildAtPoint(newDraggedPoint);
                        int newIndex = destination.Controls.GetChildIndex(childAtPoint, false);

                        newIndex = GetIndexFromXPosition(EDragDropMode.SourceNotEqualDestination, childAtPoint, newIndex, sourceMaxX, newDraggedPoint.X);

                        destination.Controls.SetChildIndex(tempPanel, newIndex);
                        destination.Invalidate();
                    }
                }
            }
            else
            {
                // The drop landed on the form itself, which also has AllowDrop and these handlers:
                // a mask panel dropped there is deleted, and palette panels stay.
                FlowLayoutPanel source = (FlowLayoutPanel)tempPanel.Parent;
                if (source == flpDestination)
                {
                    tempPanel.Dispose();
                }
            }
        }
        /// <summary>
        /// A left press starts a move drag of the button's parent panel; DoDragDrop returns only
        /// after the drop or cancel.
        /// </summary>
        private void btn_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Button tb = (Button)sender;
                tb.DoDragDrop((sender as Control).Parent, DragDropEffects.Move);
            }
        }

        /// <summary>
        /// Sets the part's text box MaxLength from the digits in the chosen item, so "(8)" gives 8
        /// and the blank item 32767. MaxLength limits only typing, so longer existing text stays
        /// until GetTextToMask cuts Text parts.
        /// </summary>
        private void cbLength_SelectedIndexChanged(object sender, EventArgs e)
        {
            Panel parentControl = (Panel)((ComboBox)sender).Parent;
            TextBox tb = (TextBox)GetSpecifiedControlFromControls(typeof(TextBox), parentControl.Controls);
            string numberAsString = ExtractNumber(((ComboBox)sender).SelectedItem.ToString());
            tb.MaxLength = (string.IsNullOrEmpty(numberAsString)) ? cTextBoxMaxValue : int.Parse(numberAsString);
        }
    }
}
