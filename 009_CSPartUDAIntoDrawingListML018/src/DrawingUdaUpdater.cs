/*
 * Copies values from the Tekla model into drawing properties for a batch of drawings, then saves
 * the drawings. ProcessDrawings gathers either the open drawing or the selected drawings and drops
 * those whose type does not match the chosen drawing type. For each drawing it then applies every
 * DialogData row in turn, copying the row into shared fields that UpdateDrawing and
 * ProcessAttribute read. After that pass, ModifyDrawings calls Modify on each drawing to commit
 * the changes, so no drawing is saved until every row has been applied to all of them. Skipped
 * drawings and warnings build up in two text logs, which ShowMessages displays afterwards in one
 * message box.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using pelnovel;
using System.Windows.Forms;
using Tekla.Structures.Drawing;
using Tekla.Structures.Model;
using Tekla.Structures;
using System.ComponentModel;
using CS_Part_UDA_Into_Drawing_List_ML018;
using Part = Tekla.Structures.Model.Part;
using ModelObject = Tekla.Structures.Model.ModelObject;
using Assembly = Tekla.Structures.Model.Assembly;

partial class DrawingUdaUpdater
{
    /// <summary>
    /// Used to find the open drawing and the selected drawings in the drawing list.
    /// </summary>
    private DrawingHandler drawingHandler;
    /// <summary>
    /// Skipped-drawing entries that AddSkipped appends to; it stays empty until a drawing fails the
    /// type filter, and nothing here ever clears it.
    /// </summary>
    private string skippedLog;
    private string warningLog;
    /// <summary>
    /// Limits FindMainPart to one missing-property warning per call; FindMainPart resets it at the
    /// start of each scan.
    /// </summary>
    private bool warningShown;
    private PrivoRix localization;
    private BackgroundWorker worker;
    /// <summary>
    /// Last percentage sent to the worker, computed in AdvanceProgress from processedCount over
    /// drawingCount and scaled by maxProgress.
    /// </summary>
    private int progressPercent;
    /// <summary>
    /// One-based counter of the drawing being shown; it is set to 1 before the main loop and
    /// advanced after each finished drawing.
    /// </summary>
    private int processedCount;
    private double maxProgress;
    private List<Drawing> drawings;
    private Model model;
	private int drawingCount;
	/// <summary>
	/// Drawing that warnings raised in FindMainPart are attributed to; ReportWarning ignores it
	/// while it is null.
	/// </summary>
	private Drawing currentDrawing;
	/// <summary>
	/// When true, GetPartValue reads values from the part FindMainPart returns instead of the part
	/// it is given.
	/// </summary>
	private bool fromOriginalPart;
    private DrawingTypes drawingType;
    private MainDialog dialog;
    /// <summary>
    /// Mapping rows from the dialog; the first row also supplies fromOriginalPart and drawingType
    /// for the whole run, so the list must not be empty.
    /// </summary>
    private List<DialogData> dialogDataList;
	/// <summary>
	/// Per-row working state: ProcessDrawings copies each DialogData row into these fields before
	/// calling UpdateDrawing, which reads them instead of taking parameters.
	/// </summary>
	private SourceAttributes sourceAttribute;
    private string textFrom;
    private TargetAttributes targetAttribute;
    private ParserInp.TargetTypes targetType;
    private string textTo;
    /// <summary>
    /// Used only for ADVANCED_INPUT rows, where entry i of sourceAttributes is paired with entry i
    /// of textInputs.
    /// </summary>
    private List<SourceAttributes> sourceAttributes;
    private List<string> textInputs;
	/// <summary>
	/// Sets up the counters and empty logs and opens a Model connection. The Dialog property must
	/// be assigned before ProcessDrawings runs, because drawing collection and progress reporting
	/// go through the dialog.
	/// </summary>
	public DrawingUdaUpdater(DrawingHandler handler, List<DialogData> dataList, PrivoRix privoRix)
	{
        model = new Model();
		drawingHandler = handler;
		skippedLog = string.Empty;
		warningLog = string.Empty;
		warningShown = false;
		drawings = new List<Drawing>();
		localization = privoRix;
		drawingCount = 0;
		progressPercent = 0;
		maxProgress = 100.0;
		processedCount = 0;
        dialogDataList = dataList;
	}
    /// <summary>
    /// Write-only; the dialog supplies the localized texts, message captions and progress controls
    /// used throughout the run.
    /// </summary>
    public MainDialog Dialog
    {
        set
        {
            dialog = value;
        }
    }
    /// <summary>
    /// Write-only; ProcessDrawings overwrites this field from each DialogData row, so a value set
    /// here lasts only until the run starts.
    /// </summary>
    public SourceAttributes SourceAttribute
    {
        set
        {
            sourceAttribute = value;
        }
    }
    /// <summary>
    /// Write-only; ProcessDrawings replaces this value with the first DialogData row's setting, so
    /// it matters only if something reads it before then.
    /// </summary>
    public bool FromOriginalPart
    {
        set
        {
            fromOriginalPart = value;
        }
    }
    public DrawingTypes DrawingType
    {
        set
        {
            drawingType = value;
        }
    }
	/// <summary>
	/// Runs the whole batch on the background worker. The order matters: drawings are collected
	/// first, drawingType is read from the first row before FilterByDrawingType uses it, and
	/// drawingCount is recounted after filtering so that percentages and the "n of total" label
	/// refer only to the drawings that remain.
	/// </summary>
	public void ProcessDrawings(BackgroundWorker backgroundWorker)
	{
		worker = backgroundWorker;
		progressPercent = 0;
		CollectDrawings(ref drawings);
		fromOriginalPart = dialogDataList[0].fromOriginalPart;
		drawingType = dialogDataList[0].drawingType;
		// Count before filtering; AdvanceProgress uses it while FilterByDrawingType reports
		// skipped drawings.
		drawingCount = drawings.Count;
		processedCount = 0;
		FilterByDrawingType(ref drawings);
		drawingCount = drawings.Count;
		// The number of digits in the count positions the counter label, for example 250 drawings
		// gives 3 digits.
		SetCounterPosition(drawingCount.ToString().Length);
		processedCount = 0;
		// With nothing to process, the method returns before any progress is reported and before
		// ModifyDrawings is reached.
		if (drawingCount <= 0)
		{
			return;
		}
		processedCount = 1;
		worker.ReportProgress(0);
		dialog.SetExportLabelCount(processedCount, drawingCount);
		// Cancellation is checked before each drawing and after each row, so a drawing can be left
		// with only some of its rows applied.
		for (int i = 0; i < drawings.Count; i++)
		{
			if (backgroundWorker.CancellationPending)
			{
				break;
			}
			Drawing item = drawings[i];
			dialog.SetExportLabelCount(processedCount, drawingCount);
			dialog.SetExportLabelDrawingName(item.Name);
			// Every row is applied to the same in-memory drawing; a later row that targets the
			// same property overwrites an earlier one.
			foreach (DialogData current in dialogDataList)
			{
				sourceAttribute = current.sourceAttribute;
				textFrom = current.textBoxFrom;
				targetAttribute = current.targetAttribute;
				targetType = current.targetType;
				textTo = current.textBoxTo;
				sourceAttributes = current.sourceAttributes;
				textInputs = current.textInputs;
				UpdateDrawing(backgroundWorker, item, i, drawings.Count);
				if (backgroundWorker.CancellationPending)
				{
					break;
				}
			}
			// Progress is reported only after all rows for this drawing have run, and
			// processedCount then moves on to the next drawing number.
			AdvanceProgress(item, true);
		}
		worker.ReportProgress(100);
        // Always called, even after a cancel; ModifyDrawings checks CancellationPending before its
        // first Modify, so a cancelled run commits none of the drawings.
        ModifyDrawings(this.drawings, backgroundWorker);
	}
    /// <summary>
    /// Commits the property changes by calling Modify on each drawing in order, updating a progress
    /// control whose maximum is the list count and whose position is i + 1. A cancel stops the
    /// loop, reports 100 percent and leaves the remaining drawings uncommitted.
    /// </summary>
    private void ModifyDrawings(List<Drawing> drawingList, BackgroundWorker backgroundWorker)
    {
        this.dialog.SetProgressControlsForModifyDrawings(this.dialog.PrivoRix.GetText(ResourceStrings.GetString(12525)), (double)drawingList.Count, 0.0);
        for (int i = 0; i < drawingList.Count; i++)
        {
            bool cancellationPending = backgroundWorker.CancellationPending;
            if (cancellationPending)
            {
                this.worker.ReportProgress(100);
                return;
            }
            this.dialog.SetProgressControlsForModifyDrawings(this.dialog.PrivoRix.GetText(ResourceStrings.GetString(12525)), (double)drawingList.Count, (double)(i + 1));
            drawingList[i].Modify();
        }
    }
    /// <summary>
    /// Moves the counter label by 10 units for each digit beyond the first: 1 digit gives 0, 4
    /// digits give 30. A digit count outside 1 to 6 leaves the label where it is.
    /// </summary>
    private void SetCounterPosition(int digits)
    {
        int num = 0;
        int step = 10;
        if (digits >= 1 && digits <= 6)
        {
            num += (digits - 1) * step;
            this.dialog.SetPositionDrawingCounter(num);
        }
    }
    /// <summary>
    /// When a drawing is open, the user chooses between that drawing alone (Yes) and the drawings
    /// selected in the drawing list (No). With no open drawing, the selected drawings are used
    /// directly. The list is filled in place.
    /// </summary>
    private void CollectDrawings(ref List<Drawing> list)
    {
        Drawing drawing = this.drawingHandler.GetActiveDrawing();
        Drawing drawing2 = drawing;
        if (drawing != null)
        {
            DialogResult dialogResult = MessageBox.Show(this.dialog.PrivoRix.GetText(ResourceStrings.GetString(12562)), this.dialog.PrivoRix.GetText(ResourceStrings.GetString(12637)), MessageBoxButtons.YesNo);
            if (dialogResult == DialogResult.Yes)
            {
                drawing2.Select();
                list.Add(drawing2);
            }
            else
            {
                if (dialogResult == DialogResult.No)
                {
                    this.CollectSelectedDrawings(ref list);
                }
            }
        }
        else
        {
            this.CollectSelectedDrawings(ref list);
        }
    }
    /// <summary>
    /// Appends every drawing selected in the drawing list and calls Select on each non-null one to
    /// load its current data. An empty selection only shows a message and leaves the list
    /// unchanged, which later makes ProcessDrawings return early.
    /// </summary>
    private void CollectSelectedDrawings(ref List<Drawing> list)
    {
        DrawingEnumerator selected = this.drawingHandler.GetDrawingSelector().GetSelected();
        DrawingEnumerator drawingEnumerator = selected;
        if (drawingEnumerator.GetSize() == 0)
        {
            MessageBox.Show(this.dialog.PrivoRix.GetText(ResourceStrings.GetString(12618)));
        }
        else
        {
            drawingEnumerator.SelectInstances = false;
            while (drawingEnumerator.MoveNext())
            {
                Drawing current = drawingEnumerator.Current;
                Drawing drawing = current;
                if (drawing != null)
                {
                    drawing.Select();
                }
                list.Add(drawing);
            }
        }
    }
    /// <summary>
    /// Keeps only drawings whose runtime type matches drawingType; ALL_TYPES keeps the list as it
    /// is. Each rejected drawing is logged as skipped and reported to the progress display without
    /// advancing processedCount. A drawingType outside the four handled kinds keeps none of the
    /// drawings.
    /// </summary>
    private void FilterByDrawingType(ref List<Drawing> list)
    {
        if (drawingType == DrawingTypes.ALL_TYPES)
        {
            return;
        }
        List<Drawing> filtered = new List<Drawing>();
        foreach (Drawing current in list)
        {
            AssemblyDrawing assemblyDrawing = current as AssemblyDrawing;
            CastUnitDrawing castUnitDrawing = current as CastUnitDrawing;
            SinglePartDrawing singlePartDrawing = current as SinglePartDrawing;
            GADrawing gADrawing = current as GADrawing;
            if (drawingType == DrawingTypes.ASSEMBLY_DRAWINGS)
            {
                if (assemblyDrawing != null)
                {
                    filtered.Add(assemblyDrawing);
                }
                else
                {
                    this.ReportSkipped(current);
                    this.AdvanceProgress(current, false);
                }
            }
            else
            {
                if (drawingType == DrawingTypes.CASTUNITPART_DRAWINGS)
                {
                    if (castUnitDrawing != null)
                    {
                        filtered.Add(castUnitDrawing);
                    }
                    else
                    {
                        this.ReportSkipped(current);
                        this.AdvanceProgress(current, false);
                    }
                }
                else
                {
                    if (drawingType == DrawingTypes.SINGLEPART_DRAWINGS)
                    {
                        if (singlePartDrawing != null)
                        {
                            filtered.Add(singlePartDrawing);
                        }
                        else
                        {
                            this.ReportSkipped(current);
                            this.AdvanceProgress(current, false);
                        }
                    }
                    else
                    {
                        if (drawingType == DrawingTypes.GENERAL_ARRANGEMENT_DRAWINGS)
                        {
                            if (gADrawing != null)
                            {
                                filtered.Add(gADrawing);
                            }
                            else
                            {
                                this.ReportSkipped(current);
                                this.AdvanceProgress(current, false);
                            }
                        }
                    }
                }
            }
        }
        // Replaces the caller's list, which is why the parameter is passed by ref.
        list = filtered;
    }
    /// <summary>
    /// Builds an entry of drawing mark, separator, drawing name, separator and the localized
    /// message, then adds it to the warning log; a null drawing adds nothing.
    /// </summary>
    private void ReportWarning(Drawing drawing, string message)
    {
        if (drawing != null)
        {
            string str = drawing.Mark + ResourceStrings.GetString(5522) + drawing.Name;
            str += ResourceStrings.GetString(12716);
            str += this.localization.GetText(message);
            this.AddWarning(str);
        }
    }
    /// <summary>
    /// Same entry format as ReportWarning, but with a fixed localized reason, and added to the
    /// skipped log.
    /// </summary>
    private void ReportSkipped(Drawing drawing)
    {
        if (drawing != null)
        {
            string str = drawing.Mark + ResourceStrings.GetString(5522) + drawing.Name;
            str += ResourceStrings.GetString(12716);
            str += this.localization.GetText(ResourceStrings.GetString(12704));
            this.AddSkipped(str);
        }
    }
    /// <summary>
    /// Applies the current row to one drawing. A simple row makes a single ProcessAttribute call.
    /// An ADVANCED_INPUT row first evaluates each source in sourceAttributes with its matching
    /// text, joins the results' string forms (null contributes nothing), and then writes the joined
    /// text once as if it were USER_INPUT.
    /// </summary>
    private void UpdateDrawing(BackgroundWorker backgroundWorker, Drawing drawing, int index, int count)
    {
        StringBuilder stringBuilder = new StringBuilder();
        SourceAttributes source = this.sourceAttribute;
        if (source != SourceAttributes.ADVANCED_INPUT)
        {
            this.ProcessAttribute(drawing, this.model, drawingType, this.sourceAttribute, this.textFrom, this.targetAttribute, this.targetType, this.textTo, count, index);
        }
        else
        {
            // The Select projection is lazy, so each ProcessAttribute call happens while this
            // foreach iterates it; textInputs needs at least as many entries as sourceAttributes.
            foreach (object current in this.sourceAttributes.Select((SourceAttributes _, int i) => this.ProcessAttribute(drawing, this.model, this.drawingType, this.sourceAttributes[i], this.textInputs[i], this.targetAttribute, this.targetType, this.textTo, count, index)))
            {
                if (current != null)
                {
                    stringBuilder.Append(current.ToString());
                }
                else
                {
                    stringBuilder.Append(string.Empty);
                }
            }
            // The shared field is switched to USER_INPUT only for the final write and then
            // restored, so the row is still marked as advanced afterwards.
            this.sourceAttribute = SourceAttributes.USER_INPUT;
            this.ProcessAttribute(drawing, this.model, this.drawingType, this.sourceAttribute, stringBuilder.ToString(), this.targetAttribute, this.targetType, this.textTo, count, index);
            this.sourceAttribute = SourceAttributes.ADVANCED_INPUT;
        }
        stringBuilder.Clear();
    }
    /// <summary>
    /// Converts processedCount into a percentage of drawingCount, rounded with Math.Round: with 8
    /// drawings and processedCount 3 the result is 37.5, which rounds to 38. It then updates the
    /// labels and reports the value. processedCount is advanced only when countDrawing is true.
    /// </summary>
    private void AdvanceProgress(Drawing drawing, bool countDrawing = true)
    {
        double num = this.maxProgress / (double)this.drawingCount;
        double num2 = (double)this.processedCount * num;
        double num3 = Math.Round(num2);
        this.progressPercent = (int)num3;
        this.dialog.SetExportLabelCount(this.processedCount, this.drawingCount);
        this.dialog.SetExportLabelDrawingName(this.localization.GetText(ResourceStrings.GetString(12750)) + ResourceStrings.GetString(12795) + drawing.Name);
        this.worker.ReportProgress(this.progressPercent);
        if (!countDrawing)
        {
            return;
        }
        this.processedCount++;
    }
    /// <summary>
    /// Searches every beam, polybeam and contour plate in the model and returns the one with the
    /// smallest value of a fixed integer user property. It returns null when the given part is null
    /// or lacks that property, and in the second case it logs a warning first.
    /// </summary>
    private Part FindMainPart(Part part)
    {
        Part result = null;
        if (part == null)
        {
            return null;
        }
        int value = 0;
        if (!part.GetUserProperty(ResourceStrings.GetString(12798), ref value))
        {
            string prefix = part.PartNumber.Prefix;
            int startNumber = part.PartNumber.StartNumber;
            string text = prefix + startNumber.ToString();
            this.ReportWarning(this.currentDrawing, text + ResourceStrings.GetString(12786) + this.localization.GetText(ResourceStrings.GetString(12788)));
            return null;
        }
        // The search covers the whole model, not only the given part's assembly; the given part's
        // own value is used only to check that the property exists.
        ModelObjectSelector modelObjectSelector = new Model().GetModelObjectSelector();
        ModelObjectEnumerator beams = modelObjectSelector.GetAllObjectsWithType(ModelObject.ModelObjectEnum.BEAM);
        ModelObjectEnumerator polyBeams = modelObjectSelector.GetAllObjectsWithType(ModelObject.ModelObjectEnum.POLYBEAM);
        ModelObjectEnumerator contourPlates = modelObjectSelector.GetAllObjectsWithType(ModelObject.ModelObjectEnum.CONTOURPLATE);
        List<Part> list = new List<Part>();
        beams.SelectInstances = false;
        while (beams.MoveNext())
        {
            ModelObject current = beams.Current;
            if (current is Part)
            {
                Part part3 = current as Part;
                if (part3 != null)
                {
                    list.Add(part3);
                }
            }
        }
        polyBeams.SelectInstances = false;
        while (polyBeams.MoveNext())
        {
            ModelObject current2 = polyBeams.Current;
            if (current2 is Part)
            {
                Part part4 = current2 as Part;
                if (part4 != null)
                {
                    list.Add(part4);
                }
            }
        }
        contourPlates.SelectInstances = false;
        while (contourPlates.MoveNext())
        {
            ModelObject current3 = contourPlates.Current;
            if (current3 is Part)
            {
                Part part5 = current3 as Part;
                if (part5 != null)
                {
                    list.Add(part5);
                }
            }
        }
        // Strict less-than means that on equal values the first part found wins, in the order
        // beams, then polybeams, then contour plates.
        int num = int.MaxValue;
        this.warningShown = false;
        foreach (Part part6 in list)
        {
            part6.Select();
            int num2 = int.MaxValue;
            // num2 starts at int.MaxValue, so a part that has the property set to int.MaxValue
            // never replaces the current candidate.
            if (part6.GetUserProperty(ResourceStrings.GetString(12798), ref num2))
            {
                if (num2 < num)
                {
                    num = num2;
                    result = part6;
                }
            }
            else
            {
                if (!this.warningShown)
                {
                    string prefix3 = part6.PartNumber.Prefix;
                    int startNumber = part6.PartNumber.StartNumber;
                    string str = prefix3 + startNumber.ToString();
                    str += ResourceStrings.GetString(12795);
                    str += this.localization.GetText(ResourceStrings.GetString(13826));
                    this.ReportWarning(this.currentDrawing, str);
                    this.warningShown = true;
                }
            }
        }
        return result;
    }
    /// <summary>
    /// Writes input to the chosen target on the drawing object only; nothing is saved until Modify.
    /// Numeric target types write only when input parses (TryParse uses the current culture), and
    /// otherwise leave the drawing unchanged. A null drawing does nothing.
    /// </summary>
    private void SetTargetAttribute(Drawing drawing, ParserInp.TargetTypes type, TargetAttributes target, string attributeName, object input)
    {
        string value = string.Empty;
        if (drawing != null)
        {
            switch (type)
            {
                case ParserInp.TargetTypes.STRING:
                    value = input.ToString();
                    switch (target)
                    {
                        case TargetAttributes.NAME:
                            drawing.Name = value;
                            break;
                        case TargetAttributes.TITLE1:
                            drawing.Title1 = value;
                            break;
                        case TargetAttributes.TITLE2:
                            drawing.Title2 = value;
                            break;
                        case TargetAttributes.TITLE3:
                            drawing.Title3 = value;
                            break;
                        case TargetAttributes.UDA:
                            drawing.SetUserProperty(attributeName, value);
                            break;
                    }
                    break;
                case ParserInp.TargetTypes.INTEGER:
                case ParserInp.TargetTypes.OPTION:
                {
                    int num;
                    // For Name and the titles, the parsed number is written back as text, so for
                    // example "007" is stored as "7".
                    bool flag = int.TryParse(input.ToString(), out num);
                    bool flag2 = flag;
                    if (flag2)
                    {
                        switch (target)
                        {
                            case TargetAttributes.NAME:
                                drawing.Name = num.ToString();
                                break;
                            case TargetAttributes.TITLE1:
                                drawing.Title1 = num.ToString();
                                break;
                            case TargetAttributes.TITLE2:
                                drawing.Title2 = num.ToString();
                                break;
                            case TargetAttributes.TITLE3:
                                drawing.Title3 = num.ToString();
                                break;
                            case TargetAttributes.UDA:
                                drawing.SetUserProperty(attributeName, num);
                                break;
                        }
                    }
                    break;
                }
                case ParserInp.TargetTypes.FLOAT:
                {
                    double num2;
                    bool flag3 = double.TryParse(input.ToString(), out num2);
                    bool flag4 = flag3;
                    if (flag4)
                    {
                        switch (target)
                        {
                            case TargetAttributes.NAME:
                                drawing.Name = num2.ToString();
                                break;
                            case TargetAttributes.TITLE1:
                                drawing.Title1 = num2.ToString();
                                break;
                            case TargetAttributes.TITLE2:
                                drawing.Title2 = num2.ToString();
                                break;
                            case TargetAttributes.TITLE3:
                                drawing.Title3 = num2.ToString();
                                break;
                            case TargetAttributes.UDA:
                                drawing.SetUserProperty(attributeName, num2);
                                break;
                        }
                    }
                    break;
                }
                // DATE accepts an integer directly. Any other text is treated as a date and stored
                // as seconds in the user property named attributeName, whatever the target is;
                // parse errors are swallowed, so a bad date writes nothing.
                case ParserInp.TargetTypes.DATE:
                {
                    int num;
                    bool flag5 = int.TryParse(input.ToString(), out num);
                    bool flag6 = flag5;
                    if (flag6)
                    {
                        switch (target)
                        {
                            case TargetAttributes.NAME:
                                drawing.Name = num.ToString();
                                break;
                            case TargetAttributes.TITLE1:
                                drawing.Title1 = num.ToString();
                                break;
                            case TargetAttributes.TITLE2:
                                drawing.Title2 = num.ToString();
                                break;
                            case TargetAttributes.TITLE3:
                                drawing.Title3 = num.ToString();
                                break;
                            case TargetAttributes.UDA:
                                drawing.SetUserProperty(attributeName, num);
                                break;
                        }
                    }
                    else
                    {
                        try
                        {
                            drawing.SetUserProperty(attributeName, DrawingUdaUpdater.ToUnixSeconds(input.ToString()));
                        }
                        catch (Exception)
                        {
                        }
                    }
                    break;
                }
            }
        }
    }
    /// <summary>
    /// Produces the value for non-model sources. USER_INPUT returns text unchanged. DRAWING_COUNTER
    /// returns text parsed as a start number plus the drawing index. DRAWING_COUNTER_LAST_NUMBER
    /// returns start plus total minus 1. Every other source yields null, and non-numeric text makes
    /// int.Parse throw.
    /// </summary>
    private object GetInputValue(SourceAttributes source, string text, int drawingTotal, int drawingIndex)
    {
        object result;
        if (source != SourceAttributes.USER_INPUT)
        {
            if (source != SourceAttributes.DRAWING_COUNTER)
            {
                if (source != SourceAttributes.DRAWING_COUNTER_LAST_NUMBER)
                {
                    result = null;
                    return result;
                }
            }
            else
            {
                // The width of text sets the minimum width: text "007" with index 4 gives 11,
                // which is one character short, so one padding string is prepended and the result
                // is a string. A result that is already wide enough is returned as an int.
                int length = text.Length;
                int num = drawingIndex + int.Parse(text);
                if ((num.ToString()).Length < length)
                {
                    string padding = string.Empty;
                    int num2 = length - (num.ToString()).Length;
                    for (int i = 0; i < num2; i++)
                    {
                        padding += ResourceStrings.GetString(4175);
                    }
                    result = padding + num;
                    return result;
                }
                result = num;
                return result;
            }
            {
                // The same width rule applied to the last number: text "01" with 12 drawings gives
                // 12, which already has two characters, so the int 12 is returned.
                int length = text.Length;
                int num = drawingTotal - 1 + int.Parse(text);
                if ((num.ToString()).Length < length)
                {
                    string text2 = string.Empty;
                    int num3 = length - (num.ToString()).Length;
                    for (int j = 0; j < num3; j++)
                    {
                        text2 += ResourceStrings.GetString(4175);
                    }
                    result = text2 + num;
                    return result;
                }
                result = num;
                return result;
            }
        }
        result = text;
        return result;
    }
    /// <summary>
    /// Reads a fixed project field for the PROJECT_* sources. PROJECT_UDA tries the named user
    /// property as a string, then as an int, then as a double, and the first read that succeeds
    /// decides the result's type. Unmatched sources and missing properties give null.
    /// </summary>
    private object GetProjectValue(ProjectInfo projectInfo, SourceAttributes source, string name)
    {
        object result = null;
        double num = 0.0;
        int num2 = 0;
        string text = string.Empty;
        switch (source)
        {
            case SourceAttributes.PROJECT_NUMBER:
                result = projectInfo.ProjectNumber;
                break;
            case SourceAttributes.PROJECT_NAME:
                result = projectInfo.Name;
                break;
            case SourceAttributes.PROJECT_BUILDER:
                result = projectInfo.Builder;
                break;
            case SourceAttributes.PROJECT_OBJECT:
                result = projectInfo.Object;
                break;
            case SourceAttributes.PROJECT_ADDRESS:
                result = projectInfo.Address;
                break;
            case SourceAttributes.PROJECT_DESIGNER:
                result = projectInfo.Designer;
                break;
            case SourceAttributes.PROJECT_START_DATE:
                result = projectInfo.StartDate;
                break;
            case SourceAttributes.PROJECT_END_DATE:
                result = projectInfo.EndDate;
                break;
            case SourceAttributes.PROJECT_INFO1:
                result = projectInfo.Info1;
                break;
            case SourceAttributes.PROJECT_INFO2:
                result = projectInfo.Info2;
                break;
            case SourceAttributes.PROJECT_UDA:
                {
                    bool flag = projectInfo.GetUserProperty(name, ref text);
                    bool flag2 = flag;
                    if (flag2)
                    {
                        result = text;
                    }
                    else
                    {
                        bool flag3 = projectInfo.GetUserProperty(name, ref num2);
                        bool flag4 = flag3;
                        if (flag4)
                        {
                            result = num2;
                        }
                        else
                        {
                            bool flag5 = projectInfo.GetUserProperty(name, ref num);
                            bool flag6 = flag5;
                            if (flag6)
                            {
                                result = num;
                            }
                        }
                    }
                    break;
                }
        }
        return result;
    }
    /// <summary>
    /// Reads an assembly value. The template and UDA sources use the same string, then int, then
    /// double fallback as the project UDA. Position number reads one fixed report property as a
    /// string, and null is returned whenever a read fails or the source is not an assembly one.
    /// </summary>
    private object GetAssemblyValue(Assembly assembly, SourceAttributes source, string name)
    {
        object result = null;
        double num = 0.0;
        int num2 = 0;
        string text = string.Empty;
        switch (source)
        {
            case SourceAttributes.ASSEMBLY_NAME:
                result = assembly.Name;
                break;
            case SourceAttributes.ASSEMBLY_TYPE:
                result = assembly.GetAssemblyType().ToString();
                break;
            case SourceAttributes.ASSEMBLY_PREFIX:
                result = assembly.AssemblyNumber.Prefix;
                break;
            case SourceAttributes.ASSEMBLY_START_NUMBER:
                result = assembly.AssemblyNumber.StartNumber;
                break;
            case SourceAttributes.ASSEMBLY_POSITON_NUMBER:
            {
                bool flag = assembly.GetReportProperty(ResourceStrings.GetString(13918), ref text);
                bool flag2 = flag;
                if (flag2)
                {
                    result = text;
                }
                break;
            }
            case SourceAttributes.ASSEMBLY_TEMPLATE:
            {
                bool flag3 = assembly.GetReportProperty(name, ref text);
                bool flag4 = flag3;
                if (flag4)
                {
                    result = text;
                }
                else
                {
                    bool flag5 = assembly.GetReportProperty(name, ref num2);
                    bool flag6 = flag5;
                    if (flag6)
                    {
                        result = num2;
                    }
                    else
                    {
                        bool flag7 = assembly.GetReportProperty(name, ref num);
                        bool flag8 = flag7;
                        if (flag8)
                        {
                            result = num;
                        }
                    }
                }
                break;
            }
            case SourceAttributes.ASSEMBLY_UDA:
            {
                bool flag9 = assembly.GetUserProperty(name, ref text);
                bool flag10 = flag9;
                if (flag10)
                {
                    result = text;
                }
                else
                {
                    bool flag11 = assembly.GetUserProperty(name, ref num2);
                    bool flag12 = flag11;
                    if (flag12)
                    {
                        result = num2;
                    }
                    else
                    {
                        bool flag13 = assembly.GetUserProperty(name, ref num);
                        bool flag14 = flag13;
                        if (flag14)
                        {
                            result = num;
                        }
                    }
                }
                break;
            }
        }
        return result;
    }
    /// <summary>
    /// Reads a part value, switching first to the part FindMainPart returns when fromOriginalPart
    /// is set; when no such part is found, the given part is kept. Select loads the part's current
    /// data before any property is read. Template and UDA reads use the string, int, double
    /// fallback, and unmatched sources give null.
    /// </summary>
    private object GetPartValue(Part part, SourceAttributes source, string name)
    {
        object result = null;
        bool flag = this.fromOriginalPart;
        if (flag)
        {
            Part mainPart = this.FindMainPart(part);
            if (mainPart != null)
            {
                part = mainPart;
            }
        }
        part.Select();
        ModelObject part3 = part;
        double num = 0.0;
        int num2 = 0;
        string text = string.Empty;
        switch (source)
        {
            case SourceAttributes.PART_PROFILE:
            {
                bool flag3 = part.GetReportProperty(ResourceStrings.GetString(13899), ref text);
                bool flag4 = flag3;
                if (flag4)
                {
                    result = text;
                }
                break;
            }
            case SourceAttributes.PART_MATERIAL:
                result = part.Material.MaterialString;
                break;
            case SourceAttributes.PART_NAME:
                result = part.Name;
                break;
            case SourceAttributes.PART_CLASS:
                result = part.Class;
                break;
            case SourceAttributes.PART_FINISH:
                result = part.Finish;
                break;
            case SourceAttributes.PART_PREFIX:
                result = part.PartNumber.Prefix;
                break;
            case SourceAttributes.PART_START_NUMBER:
                result = part.PartNumber.StartNumber;
                break;
            case SourceAttributes.PART_POSITION_NUMBER:
            {
                bool flag5 = part.GetReportProperty(ResourceStrings.GetString(13891), ref text);
                bool flag6 = flag5;
                if (flag6)
                {
                    result = text;
                }
                break;
            }
            case SourceAttributes.PART_TEMPLATE:
            {
                bool flag7 = part3.GetReportProperty(name, ref text);
                bool flag8 = flag7;
                if (flag8)
                {
                    result = text;
                }
                else
                {
                    bool flag9 = part3.GetReportProperty(name, ref num2);
                    bool flag10 = flag9;
                    if (flag10)
                    {
                        result = num2;
                    }
                    else
                    {
                        bool flag11 = part3.GetReportProperty(name, ref num);
                        bool flag12 = flag11;
                        if (flag12)
                        {
                            result = num;
                        }
                    }
                }
                break;
            }
            case SourceAttributes.PART_UDA:
            {
                bool flag13 = part3.GetUserProperty(name, ref text);
                bool flag14 = flag13;
                if (flag14)
                {
                    result = text;
                }
                else
                {
                    bool flag15 = part3.GetUserProperty(name, ref num2);
                    bool flag16 = flag15;
                    if (flag16)
                    {
                        result = num2;
                    }
                    else
                    {
                        bool flag17 = part3.GetUserProperty(name, ref num);
                        bool flag18 = flag17;
                        if (flag18)
                        {
                            result = num;
                        }
                    }
                }
                break;
            }
        }
        return result;
    }
    /// <summary>
    /// Each entry is wrapped in a fixed prefix and suffix taken from resources, so entries stay
    /// separated in the final message.
    /// </summary>
    private void AddSkipped(string message)
    {
        this.skippedLog = this.skippedLog + ResourceStrings.GetString(13948) + message + ResourceStrings.GetString(4215);
    }
    private void AddWarning(string message)
    {
        this.warningLog = this.warningLog + ResourceStrings.GetString(13948) + message + ResourceStrings.GetString(4215);
    }
    /// <summary>
    /// Shows one message box with the skipped section and then the warning section, each included
    /// only when its log has content; with both logs empty nothing is shown. The logs are not
    /// cleared, so a second call shows the same text.
    /// </summary>
    public void ShowMessages()
    {
        if (this.skippedLog.Length <= 0 && this.warningLog.Length <= 0)
        {
            return;
        }
        string text = string.Empty;
        if (this.skippedLog.Length > 0)
        {
            text += this.localization.GetText(ResourceStrings.GetString(13951));
            text = text + ResourceStrings.GetString(13930) + this.skippedLog;
        }
        if (this.warningLog.Length > 0)
        {
            text += ResourceStrings.GetString(13933);
            text += this.localization.GetText(ResourceStrings.GetString(13920));
            text = text + ResourceStrings.GetString(13930) + this.warningLog;
        }
        MessageBox.Show(text);
    }
    /// <summary>
    /// Returns whole seconds since 1970-01-01, truncated toward zero; a value one day after that
    /// reference gives 86400. Commas are turned into dots before DateTime.Parse, which follows the
    /// current culture and throws on text it cannot read. No time zone conversion is applied.
    /// </summary>
    public static int ToUnixSeconds(string date)
    {
        DateTime dateTime = new DateTime(1970, 1, 1);
        TimeSpan timeSpan = DateTime.Parse(date.Replace(',', '.')) - dateTime;
        return (int)timeSpan.TotalSeconds;
    }
}
