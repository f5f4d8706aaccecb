/*
 * Shows export results in a read-only grid window that stays beside the main form, and writes the
 * same results to an Excel workbook. BeginExport creates an ExcelExporter that holds the result
 * tree. Each AddResult sets the entry's localized message and merges the entry into that tree by
 * Key. The rows the merge returns pass the status filter and are added on the UI thread, coloured
 * by status. RefreshRows rebuilds the grid from the stored tree, and SaveExcel writes the whole
 * tree through Excel interop. AddResult, RefreshRows and SaveExcel do nothing until BeginExport
 * has run.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using CS_Matrix_Kozijn_Export_Import_ML033;
using Excel = Microsoft.Office.Interop.Excel;
using pelnovel;

/// <summary>
/// ExportResultForm
/// </summary>
partial class ExportResultForm : Form
{
    private const string ErrorText = "ERROR";
    private const string ErrorKey = "albl_ERROR";
    private const string InfoText = "INFO";
    private const string InfoKey = "albl_INFO";
    /// <summary>
    /// Appended to destinationPath only when checking for and opening an existing workbook; SaveAs
    /// is given the path without it.
    /// </summary>
    private const string ExcelExtension = ".xlsx";
    private const string ExportedText = "Nr. exported:";
    private const string ExportedKey = "albl_Nr_exported_";
    private const string FailedText = "Nr. failed:";
    private const string FailedKey = "albl_Nr_failed_";
    private const string ImportedText = "Nr. imported:";
    private const string ImportedKey = "albl_Nr_imported_";

    /// <summary>
    ///  METHODS \ CONSTRUCTORS
    /// </summary>
	private MainForm mainForm;
    /// <summary>
    /// Supplies the localized texts for messages and summary rows, passed as a key plus a default
    /// text; the form's own controls are localized through mainForm's instance instead.
    /// </summary>
    private PrivoRix privoRix;
    /// <summary>
    /// Stays null until BeginExport, and each public method that uses it checks for null first.
    /// </summary>
    private ExcelExporter execution;
    public ExportResultForm(MainForm MainForm, PrivoRix PrivoRix)
    {
        InitializeComponent();

        // None lets every row through the filter, and Standard mode never adds summary rows in
        // MergeResults.
        StatusFilter = ResultStatus.None;
        Mode = ResultMode.Standard;
        mainForm = MainForm;
        // mainForm must be assigned before this line because the localizer is read from it.
        mainForm.privoRix.Localize(this);
        underlineBox = new Rectangle();
        execution = null;
        privoRix = PrivoRix;

        // Register 
        mainForm.LocationChanged += MainFormLocationChanged;

        HideWindow();
        // Columns are sized to their contents once here, and AllCells then keeps resizing them as
        // rows arrive.
        dataGrid.AutoResizeColumns();
        dataGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
    }

    /// <summary>
    /// AllowUserToAddRows is false, so the grid has no placeholder row and its last row is always
    /// the last entry added, which ColorLastRow relies on. Headers are hidden, so the column header
    /// texts are never shown. Minimum and maximum heights are both 505, so the user can only change
    /// the width, from 591 up to 9999.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportResultForm));
        this.dataGrid = new System.Windows.Forms.DataGridView();
        this.columnDoorMark = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.columnDoorCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.columnNumElements = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.columnOutput = new System.Windows.Forms.DataGridViewTextBoxColumn();
        ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
        this.SuspendLayout();
        // 
        // dataGrid
        // 
        this.dataGrid.AllowUserToAddRows = false;
        this.dataGrid.AllowUserToDeleteRows = false;
        this.dataGrid.AllowUserToResizeColumns = false;
        this.dataGrid.AllowUserToResizeRows = false;
        this.dataGrid.AlternatingRowsDefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle()
        {
            SelectionBackColor = System.Drawing.Color.LightBlue,
            SelectionForeColor = System.Drawing.Color.Black
    };
    this.dataGrid.BackgroundColor = System.Drawing.Color.White;
    this.dataGrid.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
        this.dataGrid.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
        this.dataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.dataGrid.ColumnHeadersVisible = false;
        this.dataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnDoorMark,
            this.columnDoorCode,
            this.columnNumElements,
            this.columnOutput});
        this.dataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
        this.dataGrid.Location = new System.Drawing.Point(0, 0);
        this.dataGrid.Name = "dataGrid";
        this.dataGrid.ReadOnly = true;
        this.dataGrid.RowHeadersVisible = false;
        this.dataGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
        this.dataGrid.Size = new System.Drawing.Size(575, 466);
        this.dataGrid.TabIndex = 0;
        this.dataGrid.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.DataGrid_RowPostPaint);
        this.dataGrid.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.DataGrid_RowsAdded);
        this.dataGrid.SelectionChanged += new System.EventHandler(this.DataGrid_SelectionChanged);
        // 
        // columnDoorMark
        // 
        this.columnDoorMark.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
        this.columnDoorMark.HeaderText = "DoorMark";
        this.columnDoorMark.MinimumWidth = 2;
        this.columnDoorMark.Name = "columnDoorMark";
        this.columnDoorMark.ReadOnly = true;
        this.columnDoorMark.Width = 2;
        // 
        // columnDoorCode
        // 
        this.columnDoorCode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
        this.columnDoorCode.HeaderText = "DoorCode";
        this.columnDoorCode.MinimumWidth = 2;
        this.columnDoorCode.Name = "columnDoorCode";
        this.columnDoorCode.ReadOnly = true;
        this.columnDoorCode.Width = 2;
        // 
        // columnNumElements
        // 
        this.columnNumElements.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
        this.columnNumElements.FillWeight = 3.738318F;
        this.columnNumElements.HeaderText = "#";
        this.columnNumElements.MinimumWidth = 2;
        this.columnNumElements.Name = "columnNumElements";
        this.columnNumElements.ReadOnly = true;
        this.columnNumElements.Width = 2;
        // 
        // columnOutput
        // 
        this.columnOutput.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
        this.columnOutput.FillWeight = 196.262F;
        this.columnOutput.HeaderText = "Output";
        this.columnOutput.MinimumWidth = 2;
        this.columnOutput.Name = "columnOutput";
        this.columnOutput.ReadOnly = true;
        this.columnOutput.Width = 2;
        // 
        // ExportResultForm
        // 
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        this.ClientSize = new System.Drawing.Size(575, 466);
        this.ControlBox = false;
        this.Controls.Add(this.dataGrid);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.MaximizeBox = false;
        this.MaximumSize = new System.Drawing.Size(9999, 505);
        this.MinimizeBox = false;
        this.MinimumSize = new System.Drawing.Size(591, 505);
        this.Name = "ExecutionForm";
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.Text = "Execution log";
        this.SizeChanged += new System.EventHandler(this.ExecutionForm_SizeChanged);
        ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
        this.ResumeLayout(false);
    }
    /// <summary>
    /// Set the mode of the results (standard or extended).
    /// </summary>
    public ResultMode Mode
    {
        get { return mode; }
        set { mode = value; }
    }

    /// <summary>
    /// Only results with this status are shown; None shows all results.
    /// </summary>
    public ResultStatus StatusFilter
    {
        get { return statusFilter; }
        // A new filter applies only to rows added afterwards, until RefreshRows rebuilds the grid
        // with it.
        set { statusFilter = value; }
    }

    /// <summary>
    /// Add one result to the log and show the resulting rows.
    /// </summary>
    public void AddResult(ResultEntry resultEntry)
    {
        // Results that arrive before BeginExport are dropped silently.
        if (execution == null)
            return;

        // Any message the caller set is replaced, and every status other than Success, None
        // included, gets the failure text.
        if (resultEntry.Status == ResultStatus.Success)
            resultEntry.Message = privoRix.GetText("texlog_executionexportsuccess", "Export succeeded.");
        else
            resultEntry.Message = privoRix.GetText("texlog_executionexportfailure", "Failed to export.");
        // The returned list holds either the entry alone, or a summary row for the previous group
        // followed by the entry.
        List<ResultEntry> executionInfoRows = execution.MergeResults(resultEntry, Mode);
        AddRowsExecutionLog(executionInfoRows);
    }

    /// <summary>
    /// Clear and reset the log window to prepare for a new execution.
    /// </summary>
    public void ClearResults()
    {
        // Called from a worker thread, the clear is marshalled to the UI thread, and the return
        // stops the grid being cleared a second time off-thread.
        if (dataGrid.InvokeRequired)
        {
            this.Invoke(new MethodInvoker(ClearExecutionLogUnsafe));
            return;
        }
        // Only the grid is emptied; the exporter keeps its results, so a later RefreshRows shows
        // them again.
        dataGrid.Rows.Clear();
    }

    /// <summary>
    /// Hide the window.
    /// </summary>
    public void HideWindow()
    {
        this.Visible = false;
    }

    /// <summary>
    /// Reload all log entries.
    /// </summary>
    public void RefreshRows()
    {
        if (execution != null)
        {
            // Layout is suspended so the clear and the re-adds are laid out once, at ResumeLayout.
            this.SuspendLayout();
            dataGrid.Rows.Clear();
            foreach (ResultEntry info in execution.GetFlatResults())
            {
                AddRowExecutionLog(info);
            }
            this.ResumeLayout();
        }
    }

    /// <summary>
    /// Show this form.
    /// Will set the location next to the main form.
    /// </summary>
    public void ShowForm(int mainFormHeight)
    {
        // The window is placed beside the main form before it becomes visible.
        MainFormLocationChanged(this, new EventArgs());
        this.Visible = true;
        // Rebuilding here applies the current StatusFilter to the whole stored log.
        RefreshRows();
    }

    /// <summary>
    /// Create a new execution instance.
    /// </summary>
    /// <param name="DestinationPath"> Destination path where export file is stored.</param>
    /// <param name="OverwriteLogFile"> Determine if log file should be overwritten or not.</param>
    public void BeginExport(string DestinationPath, bool OverwriteLogFile)
    {
        bool reload = OverwriteLogFile;
        // The grid is cleared only when overwriting; without that, old rows stay until the next
        // clear or refresh, even though the new exporter starts empty.
        if (reload)
            ClearResults();
        // The previous exporter and every entry it held are dropped here.
        execution = new ExcelExporter(DestinationPath, OverwriteLogFile, privoRix);
    }

    /// <summary>
    /// Only write the log file when an execution exists.
    /// </summary>
    public void SaveExcel()
    {
        if (execution != null)
            execution.WriteWorkbook();
    }

    /// <summary>
    /// Add several entries to the log.
    /// </summary>
    private void AddRowsExecutionLog(List<ResultEntry> executionInfoRows)
    {
        this.SuspendLayout();
        foreach (ResultEntry executionInfo in executionInfoRows)
        {
            AddRowExecutionLog(executionInfo);
        }
        this.ResumeLayout();
    }

    /// <summary>
    /// ENUMS
    /// </summary>
    public enum ResultStatus
    {
        /// <summary>
        /// Zero doubles as "no filter". Because aliases share these values, filtering on LOG_INFO
        /// is the same as None and shows every row.
        /// </summary>
        None = 0,
        Success = 1,
        Failure = 2,
        // Names the callers use, by number (the filter combo's index order).
        LOG_INFO = None,
        LOG_ERROR = Success,
        LOG_WARNING = Failure,
        Exported = Success,
        Failed = Failure,
    }

    public enum ResultMode
    {
        /// <summary>
        /// Extended makes MergeResults close each Key group with a summary row. The mode also picks
        /// which looked-up texts start a new root's Value.
        /// </summary>
        Standard = 0,
        Extended = 1,
        // Names the callers use, by number.
        EXPORT = Standard,
        IMPORT = Extended,
    }

    /// <summary>
    /// One log item.
    /// </summary>
    public class ResultEntry
    {
        private ResultStatus status;
        /// <summary>
        /// Consecutive results with equal Key are grouped under the first of them by MergeResults,
        /// and CountResults counts an entry only when Key and Reference are both non-empty.
        /// </summary>
        private string key;
        private string reference;
        private List<ResultEntry> children;
        private string value;
        private string message;

        /// <summary>
        ///  METHODS \ CONSTRUCTORS
        /// </summary>
        public ResultEntry(ResultStatus Status, string Key, string Reference, string Value)
        {
            this.Status = Status;
            this.Key = Key;
            this.Reference = Reference;
            this.Value = Value;
            // Children starts as an empty list, so callers can add to it and iterate it without
            // null checks.
            Children = new List<ResultEntry>();
        }

        /// <summary>
        /// Convert one execution info to a Excel row.
        /// </summary>
        /// <param name="rangeExcel"> Execution info excel _Worksheet.</param>
        /// <param name="executionInfoRow"> Execution info row number.</param>
        public void WriteToSheet(Excel._Worksheet rangeExcel, ref int executionInfoRow)
        {
            // Message, Key, Value and Reference go to columns A, B, C and D; the order of these
            // assignments has no effect.
            rangeExcel.Cells[executionInfoRow, "A"] = this.Message;
            rangeExcel.Cells[executionInfoRow, "B"] = this.Key;
            rangeExcel.Cells[executionInfoRow, "D"] = this.Reference;
            rangeExcel.Cells[executionInfoRow, "C"] = this.Value;
            // The whole row A to D is green for Success and red for any other status, and then C
            // alone is recoloured blue. For example, a failed entry shows red A, B and D with a
            // blue C.
            rangeExcel.Range[rangeExcel.Cells[executionInfoRow, "A"], rangeExcel.Cells[executionInfoRow, "D"]].Font.Color = ColorTranslator.ToOle(Status == ResultStatus.Success ? Color.Green : Color.Red);
            rangeExcel.Range[rangeExcel.Cells[executionInfoRow, "C"], rangeExcel.Cells[executionInfoRow, "C"]].Font.Color = ColorTranslator.ToOle(Color.Blue);
            // The row counter is passed by ref, so children are written directly below their
            // parent and the next root continues after the last child.
            executionInfoRow++;
            foreach (ResultEntry executionInfoChild in Children)
            {
                executionInfoChild.WriteToSheet(rangeExcel, ref executionInfoRow);
            }
        }

        /// <summary>
        /// Add a success or failure summary row as last child.
        /// </summary>
        /// <param name="privoRix"> Localize text.</param>
        public void AddSummaryRows(PrivoRix privoRix)
        {
            // Only this entry and its direct children are checked, and only the number of failures
            // decides which summary row is added.
            List<ResultEntry> failures = new List<ResultEntry>();
            if (Status == ResultStatus.Failure)
                failures.Add(this);
            foreach (ResultEntry executionInfoChild in Children)
            {
                if (executionInfoChild.Status == ResultStatus.Failure)
                    failures.Add(executionInfoChild);
            }
            // Check if successful or failure.
            if (failures.Count == 0)
            {
                // The summary row copies the parent's Key but has an empty Reference, so
                // CountResults never counts it.
                ResultEntry executionInfoSuccess = new ResultEntry(ResultStatus.Success, Key, string.Empty, privoRix.GetText("texlog_columnmatrikkelsuccess"));
                executionInfoSuccess.Message = privoRix.GetText("texlog_executionexportsuccess", "Export succeeded.");
                Children.Add(executionInfoSuccess);
                return;
            }
            ResultEntry executionInfoNew = new ResultEntry(ResultStatus.Failure, Key, string.Empty, privoRix.GetText("texlog_columnmatrikkelfailure"));
            executionInfoNew.Message = privoRix.GetText("texlog_executionexportfailure", "Failed to export.");
            Children.Add(executionInfoNew);
        }

        /// <summary>
        /// Return the last child, or this item when it has no children.
        /// </summary>
        public ResultEntry GetLastChild()
        {
            // MergeResults calls this right after AddSummaryRows to get the summary row it just
            // added.
            if (Children.Count > 0)
                return Children[Children.Count - 1];
            return this;
        }

        /// <summary>
        /// Count failure and success elements recursively.
        /// </summary>
        /// <param name="CountFailure">Count failure elements.</param>
        /// <param name="CountSuccess">Count success elements.</param>
        public void CountResults(ref int CountFailure, ref int CountSuccess)
        {
            // An empty Key or Reference skips this entry together with all its children. Example:
            // a Success root with Key "A" and Reference "R" has one Failure child with Reference
            // "X" and a summary child with an empty Reference; this adds 1 success and 1 failure.
            bool onlyName = Key != string.Empty;
            if (!onlyName)
                return;
            bool onlyCode = Reference != string.Empty;
            if (!onlyCode)
                return;
            // Any status other than Success, None included, is counted as a failure.
            if (Status == ResultStatus.Success)
                CountSuccess++;
            else
                CountFailure++;
            foreach (ResultEntry executionInfoChild in Children)
            {
                executionInfoChild.CountResults(ref CountFailure, ref CountSuccess);
            }
        }

        /// <summary>
        /// Properties
        /// </summary>

        public ResultStatus Status
        {
            get { return status; }
            private set { status = value; }
        }
        public string Key
        {
            get { return key; }
            private set { key = value; }
        }
        public string Reference
        {
            get { return reference; }
            private set { reference = value; }
        }
        public List<ResultEntry> Children
        {
            get { return children; }
            private set { children = value; }
        }
        public string Value
        {
            get { return value; }
            // The setter is public because MergeResults rewrites Value for failed children and for
            // new roots.
            set { this.value = value; }
        }

        public string Message
        {
            get { return message; }
            // AddResult and AddSummaryRows set this after construction; the constructor leaves it
            // null.
            set { message = value; }
        }
        /// <summary>
        /// Convert this Execution Info to a string array.
        /// </summary>
        public string[] ToRowValues()
        {
            // The order matches the grid's four columns, so Value lands in the last column, which
            // ColorLastRow colours blue.
            return new string[]
            {
                this.Message,
                this.Key,
                this.Reference,
                this.Value
            };
        }
    }

    /// <summary>
    /// One execution instance containing all log items.
    /// </summary>
    private class ExcelExporter
    {
        private PrivoRix privoRix;
        /// <summary>
        /// Holds only the group roots; every other entry lives in a root's Children.
        /// </summary>
        private List<ResultEntry> results;
        private bool overwrite;
        private string destinationPath;
        /// <summary>
        ///  METHODS \ CONSTRUCTORS
        /// </summary>
        public ExcelExporter(string DestinationPath, bool Overwrite, PrivoRix PrivoRix)
        {
            results = new List<ResultEntry>();
            destinationPath = DestinationPath;
            overwrite = Overwrite;
            privoRix = PrivoRix;
        }

        /// <summary>
        /// Add the item to the stored results and return the rows to show.
        /// </summary>
        public List<ResultEntry> MergeResults(ResultEntry ExecutionInfo, ResultMode Mode)
        {
            // Collects only the rows the grid still has to show for this call, in display order.
            List<ResultEntry> executions = new List<ResultEntry>();
            if (results.Count == 0)
            {
                // The first entry always becomes a root, whatever its Key.
                results.Add(ExecutionInfo);
                executions.Add(ExecutionInfo);
                return executions;
            }
            // Only the last root is compared, so a Key that comes back after a different Key
            // starts a new root.
            bool sameParent = results[results.Count - 1].Key == ExecutionInfo.Key;
            if (sameParent)
            {
                // A failing child's Value is replaced with a localized text before it is stored.
                if (ExecutionInfo.Status == ResultStatus.Failure)
                    ExecutionInfo.Value = privoRix.GetText("texlog_columnmatrikkelfailure");
                results[results.Count - 1].Children.Add(ExecutionInfo);
                executions.Add(ExecutionInfo);
                return executions;
            }
            // The previous group is closed with a summary only in Extended mode and only when its
            // Key is non-empty. The summary also joins that root's Children, so it reappears in
            // GetFlatResults and in the workbook.
            if (results[results.Count - 1].Key != string.Empty && Mode == ResultMode.Extended)
            {
                results[results.Count - 1].AddSummaryRows(privoRix);
                executions.Add(results[results.Count - 1].GetLastChild());
            }
            executions.Add(ExecutionInfo);
            results.Add(ExecutionInfo);
            // A new root with a non-empty Value gets that Value rebuilt: looked-up text, then the
            // success count, a localized separator and the failure count.
            if (ExecutionInfo.Value != string.Empty)
            {
                if (Mode == ResultMode.Standard)
                    ExecutionInfo.Value = StringTable.LookupString(30453) + privoRix.GetText(StringTable.LookupString(30459), StringTable.LookupString(30345));
                else
                    ExecutionInfo.Value = StringTable.LookupString(30453) + privoRix.GetText(StringTable.LookupString(30363), StringTable.LookupString(30377));
                int countFailure = 0;
                int countSuccess = 0;
                // The new root is already in results, so it is counted too when its Key and
                // Reference are both non-empty.
                foreach (ResultEntry result in results)
                {
                    result.CountResults(ref countFailure, ref countSuccess);
                }
                ExecutionInfo.Value = ExecutionInfo.Value + countSuccess.ToString(StringTable.LookupString(30395)) + privoRix.GetText(StringTable.LookupString(30397), StringTable.LookupString(30285)) + countFailure.ToString(StringTable.LookupString(30297));
            }
            return executions;
        }

        /// <summary>
        /// Remove all rows.
        /// </summary>
        public void Reset()
        {
            // Only the stored roots are cleared; the grid is left as it is.
            results.Clear();
        }

        /// <summary>
        /// Return all log entries with their sub items.
        /// </summary>
        public List<ResultEntry> GetFlatResults()
        {
            // Each root is followed by its direct children, which is the order the rows were first
            // shown; deeper levels are not included.
            List<ResultEntry> executionInfoClone = new List<ResultEntry>();
            foreach (ResultEntry result in results)
            {
                executionInfoClone.Add(result);
                executionInfoClone.AddRange(result.Children);
            }
            return executionInfoClone;
        }

        /// <summary>
        /// Writes execution log file to disk.
        /// </summary>
        public void WriteWorkbook()
        {
            // Each save starts its own hidden Excel instance, and the finally block quits it
            // whether saving succeeds or throws.
            Excel.Application xlApp = new Excel.Application();
            try
            {
                xlApp.Visible = false;
                // With alerts off, Excel does not prompt, for example when SaveAs replaces an
                // existing file.
                xlApp.DisplayAlerts = false;
                // Because when overwritting an existing file, you would like to overwrite it completely.
                if (overwrite || !File.Exists(destinationPath + ExcelExtension))
                {
                    xlApp.Workbooks.Add(Type.Missing);
                }
                else
                {
                    // The existing workbook is opened so the new rows are appended below its used
                    // range.
                    xlApp.Workbooks.Open(destinationPath + ExcelExtension);
                }
                Excel._Worksheet sheet = (Excel._Worksheet)xlApp.ActiveSheet;
                // Row 1 is rewritten as the header on every save, in new and opened workbooks
                // alike.
                sheet.Cells[1, "A"] = privoRix.GetText("texlog_columnmatrikkelexcelsheet");
                sheet.Cells[1, "B"] = privoRix.GetText("texlog_columncodesexcelsheet");
                sheet.Cells[1, "D"] = privoRix.GetText("texlog_columnmessageexcelsheet");
                sheet.Cells[1, "C"] = privoRix.GetText("texlog_columnnumexportedexcelsheet");
                // In a new workbook only the header row is used, so writing starts at row 3 and
                // leaves row 2 blank. An opened file with 40 used rows continues at row 42.
                int executionInfoRow = sheet.UsedRange.Rows.Count + 2;
                // Every stored result is written, so a second save of the same exporter with
                // overwrite off appends them all again.
                for (int executionNumber = 0; executionNumber < results.Count; executionNumber++)
                {
                    results[executionNumber].WriteToSheet(sheet, ref executionInfoRow);
                }
                sheet.Columns.AutoFit();
                sheet.SaveAs(destinationPath, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                return;
            }
            finally
            {
                xlApp.Quit();
            }
        }
    }

    /// <summary>
    /// Bundles the grid, the cell values and the entry so that a parameterless MethodInvoker can
    /// add and colour the row on the UI thread.
    /// </summary>
    private sealed class RowBuilder
    {
        public string[] values;
        public ExportResultForm owner;
        public ResultEntry entry;
        public RowBuilder()
        {
        }

        internal void AddRowOnUi()
        {
            owner.dataGrid.Rows.Add(values);
            // Pending window messages are processed before colouring, while the new row is still
            // the last one.
            Application.DoEvents();
            owner.ColorLastRow(entry);
        }
    }

    /// <summary>
    /// Zooms to and highlights the current selected grid objects
    /// </summary>
    private void DataGrid_SelectionChanged(object sender, EventArgs e)
    {
        ExportTools.HightlightAndZoomToObjects(dataGrid.SelectedRows);
    }

    /// <summary>
    /// Draw the frame when selected
    /// </summary>
    private void DataGrid_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
    {
        // Selected rows keep a white background (set in ColorLastRow), so this frame is what marks
        // the selection.
        if (dataGrid.Rows[e.RowIndex].Selected)
        {
            Pen pen = new Pen(Color.Black);
            pen.Width = 2;
            int penWidthOffeset = 2;
            // The 2-pixel pen is drawn 1 pixel inside the row bounds so it stays within the row.
            // Example: bounds (0, 20, 575, 22) give the rectangle (1, 21, 573, 20).
            int x = e.RowBounds.Left + penWidthOffeset / 2;
            int y = e.RowBounds.Top + penWidthOffeset / 2;
            int width = e.RowBounds.Width - penWidthOffeset;
            int height = e.RowBounds.Height - penWidthOffeset;
            // The rectangle is kept in a field so ExecutionForm_SizeChanged can invalidate the
            // area last framed.
            underlineBox.X = x;
            underlineBox.Y = y;
            underlineBox.Width = width;
            underlineBox.Height = height;
            e.Graphics.DrawRectangle(pen, underlineBox);
        }
    }

    /// <summary>
    /// Handles event when a new import/export message is added to the execution log
    /// </summary>
    private void DataGrid_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
    {
        // This runs for every added row, RefreshRows included, so the grid always ends scrolled to
        // its last row.
        dataGrid.SuspendLayout();
        // Scroll to new output message
        dataGrid.FirstDisplayedScrollingRowIndex = dataGrid.Rows.Count - 1;
        dataGrid.ResumeLayout();
    }

    private void ExecutionForm_SizeChanged(object sender, EventArgs e)
    {
        // Repaints only the area of the frame drawn last.
        dataGrid.Invalidate(underlineBox);
    }

    /// <summary>
    /// Keep this form next to the main form.
    /// </summary>
    private void MainFormLocationChanged(object sender, EventArgs e)
    {
        // The window is placed at the main form's right edge and top. Example: a main form at
        // (100, 50) with width 600 puts it at (700, 50).
        Location = new Point(mainForm.Location.X + mainForm.Width, mainForm.Location.Y);
    }

    /// <summary>
    /// Dispose the components of this form.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Will add an entry to the log when it passes the status filter.
    /// </summary>
    private void AddRowExecutionLog(ResultEntry executionInfo)
    {
        // A row passes when no filter is set or when its Status equals the filter exactly.
        if (StatusFilter != ResultStatus.None && StatusFilter != executionInfo.Status)
            return;
        AddRowDatagridView(executionInfo);
    }

    /// <summary> 
    /// Add row to the DataGridView.
    /// </summary>
    /// <param name="executionInfo">Executioninfo to be added to dataGridView.</param>
    private void AddRowDatagridView(ResultEntry executionInfo)
    {
        RowBuilder addRowInvoker = new RowBuilder();
        addRowInvoker.owner = this;
        addRowInvoker.values = executionInfo.ToRowValues();
        addRowInvoker.entry = executionInfo;

        // Rows may be added from a worker thread. In that case the add and its colouring are
        // marshalled to the UI thread. The row is coloured green on success and red on failure.
        if (dataGrid.InvokeRequired)
        {
            // Invoke blocks the calling worker thread until the row has been added and coloured.
            dataGrid.Invoke(new MethodInvoker(addRowInvoker.AddRowOnUi));
        }
        else
        {
            addRowInvoker.AddRowOnUi();
        }
    }

    /// <summary>
    /// Colour the last row of the DataGridView by the status of the item.
    /// </summary>
    private void ColorLastRow(ResultEntry executionInfo)
    {
        // With no placeholder row, the last index is the row AddRowOnUi just added.
        DataGridViewRow row = dataGrid.Rows[dataGrid.Rows.Count - 1];
        row.DefaultCellStyle.SelectionBackColor = Color.White;
        // Every column except the last gets the status colour, with the selection colour matching
        // it. With four columns, columns 0 to 2 are red or green and column 3 is blue.
        for (int column = 0; column < dataGrid.ColumnCount - 1; column++)
        {
            row.Cells[column].Style.ForeColor = executionInfo.Status != ResultStatus.Success ? Color.Red : Color.Green;
            row.Cells[column].Style.SelectionForeColor = row.Cells[column].Style.ForeColor;
        }
        row.Cells[dataGrid.ColumnCount - 1].Style.ForeColor = Color.Blue;
        row.Cells[dataGrid.ColumnCount - 1].Style.SelectionForeColor = Color.Blue;
    }

	private ResultMode mode;
	private ResultStatus statusFilter;
	/// <summary>
	/// Holds the frame drawn last by DataGrid_RowPostPaint; it stays empty until a selected row is
	/// painted.
	/// </summary>
	private Rectangle underlineBox;

    /// <summary>
    /// This touches the grid directly, so off the UI thread it must only run through ClearResults'
    /// Invoke.
    /// </summary>
    private void ClearExecutionLogUnsafe()
    {
        this.dataGrid.Rows.Clear();
    }
}
