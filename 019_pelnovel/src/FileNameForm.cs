/*
 * Builds a file-name mask by dragging parts from five palette panels into a preview strip, and
 * turns that strip into two strings: a serialized mask list read and written through
 * FileNameMaskPartsString, and an export name from ExportFileNameMask. Button_MouseDown starts a
 * drag carrying the button's parent panel. flowLayoutPanel_DragDrop either clones a palette part
 * into the preview through GetPanelName, reorders preview parts, or disposes a preview part
 * dropped back outside the preview. Each clone's Tag holds the Name of the palette button it came
 * from, and every lookup in this class keys on that Tag. Any change to the preview, or to a part's
 * text box, runs CheckToolTip, which disables the OK button once the serialized mask grows too
 * long.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Tekla.Structures.Dialog;

public partial class FileNameForm : ApplicationFormBase
{
    /// <summary>
    /// 32767 is the default TextBox MaxLength, so ClickFilter falls back to it when the chosen item
    /// holds no digits.
    /// </summary>
    public const int CTextBoxMaxValue = 32767;
    public const string CTextNull = "null";
    /// <summary>
    /// Minimum measured width and fixed width for clone buttons in GetPanelName: a measured width
    /// below 45 becomes 47, and single-value parts always get 160.
    /// </summary>
    private const int CMinButtonWidth = 45, CTBottomMaterialMaxWidth = 160;
    private const string CPreformatText = "p", CTextBox = "tb", CButton = "btn", CPanel = "cb", CgetValue = "Value";
    /// <summary>
    /// Matches the Names of customBtn27, 28, 17, 18, 11 and 29. These parts get a text box, a fixed
    /// width and a value in both output strings.
    /// </summary>
    private readonly string[] CSingleValueCalls;
    /// <summary>
    /// Matches the Names of lineBtn1 to lineBtn6. The setter sends these tags to
    /// FileNameMaskFlowLayoutPanel, and GetPanelName skips CreateToolbar for them.
    /// </summary>
    private readonly string[] CSkipAddition;
    /// <summary>
    /// Holds the Name of each of the 38 palette buttons (customBtn1 to 32, then lineBtn1 to 6). A
    /// Tag outside this list yields an empty export part.
    /// </summary>
    private readonly string[] CMaskPartTags = new[]
                                                  {
                                                      StringTable.Lookup(15495),
                                                      StringTable.Lookup(15510),
                                                      StringTable.Lookup(16231),
                                                      StringTable.Lookup(16241),
                                                      StringTable.Lookup(16194),
                                                      StringTable.Lookup(16220),
                                                      StringTable.Lookup(16175),
                                                      StringTable.Lookup(16187),
                                                      StringTable.Lookup(16149),
                                                      StringTable.Lookup(16357),
                                                      StringTable.Lookup(15475),
                                                      StringTable.Lookup(16373),
                                                      StringTable.Lookup(16325),
                                                      StringTable.Lookup(16341),
                                                      StringTable.Lookup(16295),
                                                      StringTable.Lookup(16318),
                                                      StringTable.Lookup(15760),
                                                      StringTable.Lookup(15468),
                                                      StringTable.Lookup(16272),
                                                      StringTable.Lookup(15972),
                                                      StringTable.Lookup(15979),
                                                      StringTable.Lookup(15995),
                                                      StringTable.Lookup(15945),
                                                      StringTable.Lookup(15908),
                                                      StringTable.Lookup(15922),
                                                      StringTable.Lookup(15879),
                                                      StringTable.Lookup(15805),
                                                      StringTable.Lookup(15757),
                                                      StringTable.Lookup(15425),
                                                      StringTable.Lookup(15893),
                                                      StringTable.Lookup(16098),
                                                      StringTable.Lookup(16113),
                                                      StringTable.Lookup(15446),
                                                      StringTable.Lookup(15454),
                                                      StringTable.Lookup(15399),
                                                      StringTable.Lookup(15412),
                                                      StringTable.Lookup(15417),
                                                      StringTable.Lookup(15362)
                                                  };
    /// <summary>
    /// Counter shared by every GetPanelName call to make clone names unique. It only grows and is
    /// never reset while the form lives.
    /// </summary>
    private int newIndex;
    private Tekla.Structures.Model.Events events;
    private pelnovel.PrivoRix customizeLocalization;

    public delegate void CloseDialog();

    /// <summary>
    /// The tag arrays are filled before InitializeComponent, and Localize runs after it so the
    /// controls exist. The title is set after localization so it is not overwritten. The close
    /// delegate is assigned before Register, so an exit event never finds it null.
    /// </summary>
    public FileNameForm(Form parentForm)
    {
        CSingleValueCalls = new[]
                                {
                                    StringTable.Lookup(15805),
                                    StringTable.Lookup(15757),
                                    StringTable.Lookup(15760),
                                    StringTable.Lookup(15468),
                                    StringTable.Lookup(15475),
                                    StringTable.Lookup(15425)
                                };
        CSkipAddition = new[]
                            {
                                StringTable.Lookup(15446),
                                StringTable.Lookup(15454),
                                StringTable.Lookup(15399),
                                StringTable.Lookup(15412),
                                StringTable.Lookup(15417),
                                StringTable.Lookup(15362)
                            };
        InitializeComponent();
        base.InitializeForm();
        customizeLocalization = new pelnovel.PrivoRix("CS_Pile Foundation.NET_d001");
        customizeLocalization.Localize(this);
        new pelnovel.UIPosition(this);
        setTextFormBasedOnSelected();
        CloseDialogDelegate = new CloseDialog(CloseMyDialog);
        this.events = new Tekla.Structures.Model.Events();
        this.events.TeklaStructuresExit += new Tekla.Structures.Model.Events.TeklaStructuresExitDelegate(this.model_TeklaStructuresExit);
        this.events.Register();
    }

    public CloseDialog CloseDialogDelegate { get; set; }
    #region Public Properties
    /// <summary>
    /// Walks the preview panels in display order. Each part is converted by
    /// splitAndReplaceExportFilename, and the string from lookup 15607 is appended after every
    /// part, including the last.
    /// </summary>
    public string ExportFileNameMask
    {
        get
        {
            StringBuilder finalExportFilename = new StringBuilder();
            finalExportFilename.Clear();
            // The cast assumes the preview holds only Panels; DragDrop and the setter add nothing
            // else.
            foreach (Panel btnPb in flowLayoutPanelPreview.Controls)
            {
                Button button = (Button)GetControl(typeof(Button), btnPb.Controls);
                TextBox txtBox = (TextBox)GetControl(typeof(TextBox), btnPb.Controls);
                string txtBoxText = txtBox == null ? string.Empty : txtBox.Text;

                finalExportFilename.Append(splitAndReplaceExportFilename(button, txtBoxText));
                finalExportFilename.Append(StringTable.Lookup(15607));
            }

            return finalExportFilename.ToString();
        }
    }

    #region Preview Section
    /// <summary>
    /// The getter formats one entry per preview panel from the clone's Tag and its text box text,
    /// writing "null" when the part has no box. The setter splits on ';' and ',' to rebuild the
    /// panels.
    /// </summary>
    public string FileNameMaskPartsString
    {
        get
        {
            StringBuilder sb = new StringBuilder();
            sb.Clear();

            string buttonTag;

            foreach (Panel empctl in flowLayoutPanelPreview.Controls)
            {
                Button button = (Button)GetControl(typeof(Button), empctl.Controls);
                TextBox txtBox = (TextBox)GetControl(typeof(TextBox), empctl.Controls);
                if (txtBox != null)
                {
                    buttonTag = txtBox.Text;
                    // Reading the property rewrites the box text. When that text changes,
                    // TextChanged fires and CheckToolTip reads the property again.
                    txtBox.Text = buttonTag.Replace(StringTable.Lookup(15601), string.Empty);
                }

                sb.AppendFormat(
                                 StringTable.Lookup(15603), 
                                 button.Tag, 
                                 (txtBox == null ? "null" : txtBox.Text));
            }

            // Only trailing ';' characters are removed. An empty preview gives an empty string.
            return sb.ToString().TrimEnd(';');
        }

        set
        {
            // A null or empty value adds nothing. Panels are appended to whatever the preview
            // already holds, with no clearing first.
            bool fileNameMaskEmpty = string.IsNullOrEmpty(value);
            if (!fileNameMaskEmpty)
            {
                List<string> fileNameParts = value.Split(';').ToList();
                foreach (string fileNamePart in fileNameParts)
                {
                    // Piece 0 is the palette button Name (the tag). Any further pieces are the
                    // values for a single-value part.
                    List<string> fileNamePieces = fileNamePart.Split(',').ToList();
                    // The tests run in a fixed order. CSkipAddition wins first, then the first of
                    // "PAR", "PER" or "MAT" found in the upper-cased tag; anything else searches
                    // centerFlowLayoutPanel1.
                    Control.ControlCollection flowLayoutPanelName = null;

                    // Determine Panel by Tag value
                    if (Enumerable.Contains(CSkipAddition, fileNamePieces[0]))
                    {
                        flowLayoutPanelName = FileNameMaskFlowLayoutPanel.Controls;
                    }
                    else if (fileNamePieces[0].ToUpper().Contains("PAR"))
                    {
                        flowLayoutPanelName = centerFlowLayoutPanel2.Controls;
                    }
                    else if (fileNamePieces[0].ToUpper().Contains("PER"))
                    {
                        flowLayoutPanelName = flowLayoutPanel1.Controls;
                    }
                    else if (fileNamePieces[0].ToUpper().Contains("MAT"))
                    {
                        flowLayoutPanelName = flowLayoutPanelMaterial.Controls;
                    }
                    else
                    {
                        flowLayoutPanelName = centerFlowLayoutPanel1.Controls;
                    }

                    // Find panel by tag, throw panel to that tag, else simply continue
                    Panel flPanel = null;
                    Button flPanelButton = null;
                    // Find searches nested controls by Name. A tag with no matching button in the
                    // chosen panel is skipped silently, so unknown tags drop out.
                    if (flowLayoutPanelName.Find(fileNamePieces[0], true).Length > 0)
                    {
                        flPanelButton = (Button)flowLayoutPanelName.Find(fileNamePieces[0], true)[0];
                        flPanel = GetPanelName(flPanelButton);
                        flPanelButton = (Button)GetControl(typeof(Button), flPanel.Controls);
                    }

                    // For a tag such as "x,a,b", pieces 1 and 2 are joined into the new text box.
                    if (flPanel != null && Enumerable.Contains(CSingleValueCalls, fileNamePieces[0]))
                    {
                        TextBox txtValue = (TextBox)GetControl(typeof(TextBox), flPanel.Controls);
                        txtValue.Text = this.collectionTextFromList(fileNamePieces);
                        flPanel.Controls.Add(txtValue);
                    }

                    if (flPanel != null)
                    {
                        this.flowLayoutPanelPreview.Controls.Add(flPanel);
                    }
                }
            }
        }
    }
    #endregion

    #endregion
    #region Private Methods
    #region Upper Methods

    /// <summary>
    /// Skips index 0 (the tag) and joins the rest with the string from lookup 15579. For example,
    /// ["t","a","b"] gives "a", that string, then "b"; a list holding only the tag gives "".
    /// </summary>
    private string collectionTextFromList(List<string> strValues)
    {
        StringBuilder textForTextBox = new StringBuilder();
        for (int i = 1; i < strValues.Count; i++)
        {
            if (i > 1)
            {
                textForTextBox.Append(StringTable.Lookup(15579));
            }

            textForTextBox.Append(strValues[i]);
        }

        return textForTextBox.ToString();
    }

    private void setTextFormBasedOnSelected()
    {
        this.Text = string.Format(
                                  "{0}", 
                                  customizeLocalization.GetText("FileNamingTool"));
    }

    /// <summary>
    /// Clones a palette button into a new 55-high panel. The clone's Tag is set to the source Name,
    /// so later lookups work no matter where the clone sits.
    /// </summary>
    private Panel GetPanelName(Button sourceButton)
    {
        // newIndex advances twice per call: the button takes the odd value and the panel the even
        // one, e.g. 1 and 2 on the first call.
        newIndex++;
        Button newButton = new Button();
        newButton.Name = string.Format(StringTable.Lookup(15550), sourceButton.Name, newIndex);
        newButton.Tag = sourceButton.Name;
        newButton.Text = sourceButton.Text;
        if (Enumerable.Contains(CSingleValueCalls, newButton.Tag.ToString()))
        {
            newButton.Size = new Size(CTBottomMaterialMaxWidth, 23);
        }
        else
        {
            int buttonWidth = DetermineButtonSize(newButton.Text, newButton.Font, newButton.Padding.Top, 10);
            // Example: a measured width of 40 is below 45, so the button is 47 wide.
            newButton.Size = new Size(buttonWidth < CMinButtonWidth ? CMinButtonWidth + 2 : buttonWidth, 23);
        }

        newButton.MouseDown += new MouseEventHandler(Button_MouseDown);
        newIndex++;
        Panel newPanel = new Panel();
        newPanel.Name = string.Format(StringTable.Lookup(15550), StringTable.Lookup(15493), newIndex);
        // Three pixels wider than the button, and tall enough for CreateToolbar's box at Y 28 with
        // height 20, which ends at 48.
        newPanel.Size = new Size(newButton.Size.Width + 3, 55);
        newPanel.Margin = new Padding(0);
        newPanel.Controls.Add(newButton);
        // CreateToolbar reads newButton.Parent, so it must run after the button is added to
        // newPanel.
        if (!Enumerable.Contains(CSkipAddition, newButton.Tag.ToString()))
        {
            CreateToolbar(newButton);
        }

        return newPanel;
    }

    /// <summary>
    /// Only tags in CMaskPartTags produce text. A single-value part with a non-empty box is
    /// combined with its value through format lookup 16065.
    /// </summary>
    private string splitAndReplaceExportFilename(Button button, string txtBoxText)
    {
        string output = string.Empty;
        string buttonTag = button.Tag.ToString();

        if (Enumerable.Contains(CMaskPartTags, buttonTag))
        {
            output = this.CreateExportFileName(button.Text);
            if (Enumerable.Contains(CSingleValueCalls, buttonTag) && !string.IsNullOrEmpty(txtBoxText))
            {
                output = string.Format(StringTable.Lookup(16065), output, txtBoxText);
            }
        }

        return output;
    }

    /// <summary>
    /// ToTitleCase capitalizes word starts and leaves all-capital words alone; "part mark" becomes
    /// "Part Mark". Removing the lookup-15607 string keeps it out of the part text, since
    /// ExportFileNameMask appends it between parts.
    /// </summary>
    private string CreateExportFileName(string strParameter)
    {
        string returnText = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(strParameter).Replace(StringTable.Lookup(15607), string.Empty);
        return returnText;
    }
    #endregion
    #region Lower Methods
    /// <summary>
    /// Invoke runs Close on the thread that owns the form's handle, so the exit-event callback can
    /// call this.
    /// </summary>
    public void CloseMyDialog()
    {
        this.Invoke(new System.Windows.Forms.MethodInvoker(this.Close));
    }

    /// <summary>
    /// Returns the first run of digits, or "" when there is none: "ab12c34" gives "12".
    /// </summary>
    public static string ExtractNumber(string subjectString)
    {
        return Regex.Match(subjectString, "[0-9]+").Value;
    }

    /// <summary>
    /// Adds a text box only for single-value tags, and only when the parent has no control under
    /// the derived name. The box takes the button's width and Tag, sits 1 pixel right and 5 pixels
    /// below it, and reruns CheckToolTip on every edit.
    /// </summary>
    private void CreateToolbar(Button btnName)
    {
        bool hasTextBox = btnName.Parent.Controls.ContainsKey(string.Format("{0}{1}", btnName.Name.Replace(StringTable.Lookup(16082), StringTable.Lookup(16094)), StringTable.Lookup(16089)));
        if (!hasTextBox)
        {
            TextBox tb = null;
            if (Enumerable.Contains(CSingleValueCalls, btnName.Tag.ToString()))
            {
                tb = new TextBox
                         {
                             Name = string.Format(
                                                  "{0}{1}", 
                                                  btnName.Name, 
                                                  StringTable.Lookup(16032))
                         };
            }

            if (tb != null)
            {
                tb.Size = new Size(btnName.Size.Width, 20);
                tb.Location = new Point(btnName.Location.X + 1, btnName.Location.Y + btnName.Size.Height + 5);
                tb.Tag = btnName.Tag;
                tb.TextChanged += new EventHandler(AnotherButton_Click);
                btnName.Parent.Controls.Add(tb);
            }
        }
    }

    void AnotherButton_Click(object sender, EventArgs e)
    {
        CheckToolTip();
    }

    /// <summary>
    /// A serialized mask of up to 158 characters enables the OK button and hides both indicators;
    /// 159 or more disables it and shows them.
    /// </summary>
    private void CheckToolTip()
    {
        string outputString = this.FileNameMaskPartsString;
        if (outputString.Length <= 158)
        {
            resetButton.Enabled = true;
            errorLoggedToolTipLabel.Visible = false;
            successToolTipPictureBox.Visible = false;
        }
        else
        {
            resetButton.Enabled = false;
            errorLoggedToolTipLabel.Visible = true;
            successToolTipPictureBox.Visible = true;
        }
    }

    /// <summary>
    /// Measures the text with a new Graphics on every call and truncates the float width after
    /// adding the padding and the border.
    /// </summary>
    private int DetermineButtonSize(string displayName, Font font, int padding, int border)
    {
        Graphics graphics = CreateGraphics();
        SizeF sizeF = graphics.MeasureString(displayName, font);
        return (int)(sizeF.Width + padding + border);
    }

    /// <summary>
    /// Returns the first direct child whose runtime type equals controlMain exactly, so subclasses
    /// do not match, or null when none does.
    /// </summary>
    private Control GetControl(Type controlMain, Control.ControlCollection controlCollection)
    {
        Control ctrlExistingType = null;

        foreach (Control control in controlCollection)
        {
            if (control.GetType() == controlMain)
            {
                ctrlExistingType = control;
                break;
            }
        }

        return ctrlExistingType;
    }
    #endregion
    #region Helpers
    private enum DropPlacement
    {
        NewPart = 0,
        Reorder = 1
    }

    /// <summary>
    /// Picks the target index from the cursor X (width) and the midpoint of the control under it.
    /// The htOrWidth argument is the dragged panel's right edge and only Reorder uses it. A null
    /// control returns controlIndexPos unchanged.
    /// </summary>
    private int NewlyCalculatedPosition(DropPlacement cType, Control control, int controlIndexPos, int htOrWidth, int width)
    {
        switch (cType){
            case DropPlacement.NewPart:
                if (control != null)
                {
                    // Example: a control at X 100 with width 60 has its midpoint at 130. A drop at
                    // 120 inserts at its index; a drop at 140 inserts after it.
                    var htPos = control.Location.X + (control.Size.Width / 2);
                    if (width <= htPos)
                    {
                        return controlIndexPos;
                    }

                    return controlIndexPos + 1;
                }
                else
                {
                    return controlIndexPos;
                }
                
            default:
                if (control != null)
                {
                    // With the cursor left of the midpoint, a dragged panel whose right edge lies
                    // left of the cursor targets index - 1, because removing it from earlier in
                    // the row shifts later indices down by one. Right of the midpoint, index + 1
                    // is used only when the dragged panel lies to the right.
                    var wdPos = control.Location.X + (control.Size.Width / 2);
                    if (width <= wdPos)
                    {
                        if (htOrWidth > width)
                        {
                            return controlIndexPos;
                        }

                        return controlIndexPos - 1;
                    }

                    if (htOrWidth > width)
                    {
                        return controlIndexPos + 1;
                    }

                    return controlIndexPos;
                }
                else
                {
                    return controlIndexPos;
                }
        }
    }

    #endregion
    #endregion
    #region Events
    private void setButton_Click(object sender, EventArgs e)
    {
        // The reset button is the AcceptButton; setting OK closes the modal dialog.
        DialogResult = System.Windows.Forms.DialogResult.OK;
    }

    private void cancelButton_Click(object sender, EventArgs e)
    {
        // The cancel button click ends with No, even though the button's own DialogResult is
        // Cancel.
        DialogResult = System.Windows.Forms.DialogResult.No;
    }

    /// <summary>
    /// Raised through the Tekla Structures events registered in the constructor; closes this dialog
    /// through CloseMyDialog.
    /// </summary>
    private void model_TeklaStructuresExit()
    {
        CloseDialogDelegate.Invoke();
    }

    /// <summary>
    /// Adding or removing preview panels (drop, dispose, setter) rechecks the length limit.
    /// </summary>
    private void flowLayoutPanelPreview_ControlAdded(object sender, ControlEventArgs e)
    {
        CheckToolTip();
    }

    private void flowLayoutPanelPreview_ControlRemoved(object sender, ControlEventArgs e)
    {
        CheckToolTip();
    }

    /// <summary>
    /// Accepts Move for any data; DragDrop ignores drops that carry no Panel.
    /// </summary>
    private void flowLayoutPanel_DragEnter(object sender, DragEventArgs e)
    {
        e.Effect = DragDropEffects.Move;
    }

    /// <summary>
    /// Palette to preview clones the part. Preview to palette, or preview onto the form itself,
    /// disposes the part. A drop within the preview reorders it. All other drops do nothing.
    /// </summary>
    private void flowLayoutPanel_DragDrop(object sender, DragEventArgs e)
    {
        Panel p = (Panel)e.Data.GetData(typeof(Panel));
        if (p == null)
        {
            return;
        }

        // Child 0 is the button, because both palette panels and GetPanelName add the button
        // first.
        Button draggedButton = (Button)p.Controls[0];
        if (sender.GetType() == typeof(System.Windows.Forms.FlowLayoutPanel))
        {
            FlowLayoutPanel dropTargetPanel = (FlowLayoutPanel)sender;
            FlowLayoutPanel original = (FlowLayoutPanel)p.Parent;
            // Measured in the source panel's coordinates, which match the target's only in the
            // reorder case that uses it.
            int draggedRight = p.Location.X + p.Size.Width;

            if (original != dropTargetPanel)
            {
                if (original == FileNameMaskFlowLayoutPanel || original == centerFlowLayoutPanel2 || original == flowLayoutPanel1 || original == flowLayoutPanelMaterial || original == centerFlowLayoutPanel1)
                {
                    if (dropTargetPanel == this.flowLayoutPanelPreview)
                    {
                        // The palette button stays where it is; only a clone enters the preview,
                        // so a part can be used any number of times.
                        Panel newControlPanel = GetPanelName(draggedButton);

                        dropTargetPanel.Controls.Add(newControlPanel);
                        Point relPoint = dropTargetPanel.PointToClient(new Point(e.X, e.Y));
                        Control control = dropTargetPanel.GetChildAtPoint(relPoint);
                        // This local newIndex hides the field. GetChildIndex returns -1 when
                        // nothing is under the cursor, and SetChildIndex treats -1 as the end.
                        int newIndex = dropTargetPanel.Controls.GetChildIndex(control, false);

                        newIndex = NewlyCalculatedPosition(
                                                           DropPlacement.NewPart, 
                                                           control, 
                                                           newIndex, 
                                                           draggedRight,
                                                           relPoint.X);

                        dropTargetPanel.Controls.SetChildIndex(newControlPanel, newIndex);
                        dropTargetPanel.Invalidate();
                        original.Invalidate();
                        return;
                    }
                }

                if (original == flowLayoutPanelPreview && (dropTargetPanel == FileNameMaskFlowLayoutPanel || dropTargetPanel == centerFlowLayoutPanel2 || dropTargetPanel == flowLayoutPanel1 || dropTargetPanel == flowLayoutPanelMaterial || dropTargetPanel == centerFlowLayoutPanel1))
                {
                    // Disposing detaches the panel from the preview, which raises ControlRemoved
                    // and reruns CheckToolTip.
                    p.Dispose();
                }

                return;
            }

            // A drop of a palette part inside its own palette panel matches neither branch and
            // changes nothing.
            if (original == flowLayoutPanelPreview && dropTargetPanel == flowLayoutPanelPreview)
            {
                Point relPoint = dropTargetPanel.PointToClient(new Point(e.X, e.Y));
                Control control = dropTargetPanel.GetChildAtPoint(relPoint);
                int newIndex = dropTargetPanel.Controls.GetChildIndex(control, false);
                newIndex = NewlyCalculatedPosition(
                                                        DropPlacement.Reorder, 
                                                        control, 
                                                        newIndex, 
                                                        draggedRight,
                                                        relPoint.X);
                dropTargetPanel.Controls.SetChildIndex(p, newIndex);

                dropTargetPanel.Invalidate();
            }
        }
        else
        {
            // The sender here is the form itself, which also handles DragDrop; a preview part
            // released outside any panel is removed.
            FlowLayoutPanel parent = (FlowLayoutPanel)p.Parent;
            if (parent == flowLayoutPanelPreview)
            {
                p.Dispose();
            }
        }
    }

    /// <summary>
    /// The drag data is the button's parent panel, not the button, which is why DragDrop reads a
    /// Panel and takes its first child.
    /// </summary>
    private void Button_MouseDown(object sender, MouseEventArgs e)
    {
        if (e.Button == MouseButtons.Left)
        {
            var popeye = (Button)sender;
            popeye.DoDragDrop((sender as Control).Parent, DragDropEffects.Move);
        }
    }

    #region Preview Section

    /// <summary>
    /// Limits the panel's text box to the first number in the selected item: "Max 12" gives 12, and
    /// no digits gives 32767. A number beyond the int range makes Int32.Parse throw.
    /// </summary>
    private void ClickFilter(object sender, EventArgs e)
    {
        var strBtnText = sender as ComboBox;
        var fPanel = (Panel)strBtnText.Parent;
        var refCodeSampleTB = (TextBox)GetControl(typeof(TextBox), fPanel.Controls);

        string outputString = ExtractNumber(strBtnText.SelectedItem.ToString());
        refCodeSampleTB.MaxLength = string.IsNullOrEmpty(outputString) ? CTextBoxMaxValue : Int32.Parse(outputString);
    }
    #endregion

    #endregion
}
