/*
 * Hosts a small settings control that collects log events in memory, shows them in a separate
 * LogForm window and saves them as an Excel workbook or a semicolon-separated CSV file.
 * SetBasicParametersAndEvetns must run first: it builds the column lists from the Show* flags,
 * creates the event list and the LogForm, and subscribes to the parent form's events. AddEvent,
 * ClearLogText and WriteLogFile then work on that shared list and form. Three combo boxes and a
 * hidden text box mirror each other through the string "columns;type;format", and a guard flag
 * keeps their change handlers from firing each other in a loop.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
#pragma warning disable 169

namespace pelnovel
{
    /// <summary>
    /// Provides log event and text file saving
    /// </summary>
    public class Log : UserControl
    {
        /// <summary>
        /// Type of log event used to filter displayed messages on <see cref="LogForm"/>
        /// </summary>
        public enum EventType
        {
            /// <summary>
            /// The values follow the item order of LogType_ComboBox, whose SelectedIndex is cast
            /// straight to this type, so All must stay zero and the two orders must stay aligned.
            /// </summary>
            All = 0,
            INFO = 1,
            ERROR = 2,
            WARNING = 3
        }

        /// <summary>
        /// Properties names of <see cref="LogEvent"/>
        /// </summary>
        public enum EventProperties
        {
            /// <summary>
            /// The member order is the fixed column order that SetColumnsHeadersTexts produces, and
            /// the seven members give NUMBER_OF_EVENTS_COLUMNS its width for the Excel value array.
            /// </summary>
            EVENT_TYPE = 0,
            PROCESS_GUID,
            EVENT,
            PARENT_GUID,
            PARENT_NAME,
            PARENT_PROFILE,
            SUMMARY
        }

        private const string CSV_FILE_EXTENSION = ".csv";
        private const string EXCEL_FILE_EXTENSION = ".xlsx";
        private const string INFO_EVENT_STRING = "albl_Info";
        private const string ERROR_EVENT_STRING = "albl_Error";
        private const string WARNING_EVENT_STRING = "albl_Warning";
        private const int DEFAULT_LAST_USED_FILE_FORMAT = 3;
        private const int NUMBER_OF_EVENTS_COLUMNS = 7;

        /// <summary>
        /// Only passed on to the LogForm constructor.
        /// </summary>
        private Tekla.Structures.Model.Model _model;
        /// <summary>
        /// AddEvent, ClearLogText, SetColumnsHeadersTexts and the LogForm use this instance from
        /// the constructor, not the one passed to SetBasicParametersAndEvetns.
        /// </summary>
        private PrivoRix toolLocalization;
        /// <summary>
        /// Null until SetBasicParametersAndEvetns runs, and every method that touches it needs that
        /// call first.
        /// </summary>
        private LogForm _logForm;
        /// <summary>
        /// Re-entrancy guard: while false, the combo handlers skip rewriting the hidden text, and
        /// the text handler does nothing. Each handler clears it before writing and sets it back
        /// afterwards.
        /// </summary>
        private bool checkSetPropertyValue;
        /// <summary>
        /// This same list object is given to the LogForm constructor. It is created anew on each
        /// SetBasicParametersAndEvetns call, which drops earlier events.
        /// </summary>
        private List<LogEvent> _events;
        private string _logFormCaption;
        private string _fileName;
        private string _filePath;
        /// <summary>
        /// Zero, the "Excel" item, always creates a new file. One, the "CSV" item, appends to an
        /// existing CSV file.
        /// </summary>
        private int _lastUsedFileFormat;
        /// <summary>
        /// Built together with _columnsHeadersTexts, so index i of both lists names the same
        /// column. The writers use the index in this list as the output column.
        /// </summary>
        private List<EventProperties> _columnsToWrite;
        private List<string> _columnsHeadersTexts;
        /// <summary>
        /// The Show* flags are read only by SetColumnsHeadersTexts, so changing them after
        /// SetBasicParametersAndEvetns does not alter the columns.
        /// </summary>
        private bool _showEventType;
        private bool _showProcessGuid;
        private bool _showEvent;
        private bool _showParentGuid;
        private bool _showParentName;
        private bool _showParentProfile;
        private bool _showSummary;

        /// <summary>
        /// Initializes new instance of <see cref="Log"/> class
        /// </summary>
        public Log()
        {
            // Controls must exist before any handler or property below touches them.
            InitializeComponent();

            // Starts on the Excel choice until the file format combo reports another index.
            _lastUsedFileFormat = 0;
            // Lets the first combo or text change rewrite the shared property string.
            checkSetPropertyValue = true;

            // Default columns: type, process GUID, event and summary are on, and the three part
            // columns are off.
            ShowEventType = true;
            ShowProcessGuid = true;
            ShowEvent = true;
            ShowParentGuid = false;
            ShowParentName = false;
            ShowParentProfile = false;
            ShowSummary = true;

            toolLocalization = new PrivoRix("");
        }

        /// <summary>
        /// Gets or sets show event type
        /// </summary>
        [DefaultValue(true)]
        [Description("Gets or sets show event type")]
        [Category("pelnovel log columns")]
        public bool ShowEventType
        {
            get { return _showEventType; }
            set { _showEventType = value; }
        }

        /// <summary>
        /// Gets or sets show process guid
        /// </summary>
        [DefaultValue(true)]
        [Description("Gets or sets show process guid")]
        [Category("pelnovel log columns")]
        public bool ShowProcessGuid
        {
            get { return _showProcessGuid; }
            set { _showProcessGuid = value; }
        }

        /// <summary>
        /// Gets or sets show event
        /// </summary>
        [DefaultValue(true)]
        [Description("Gets or sets show event")]
        [Category("pelnovel log columns")]
        public bool ShowEvent
        {
            get { return _showEvent; }
            set { _showEvent = value; }
        }

        /// <summary>
        /// Gets or sets show parent GUID
        /// </summary>
        [DefaultValue(false)]
        [Description("Gets or sets show parent GUID")]
        [Category("pelnovel log columns")]
        public bool ShowParentGuid
        {
            get { return _showParentGuid; }
            set { _showParentGuid = value; }
        }

        /// <summary>
        /// Gets or sets show parent name
        /// </summary>
        [DefaultValue(false)]
        [Description("Gets or sets show parent name")]
        [Category("pelnovel log columns")]
        public bool ShowParentName
        {
            get { return _showParentName; }
            set { _showParentName = value; }
        }

        /// <summary>
        /// Gets or sets show parent profile
        /// </summary>
        [DefaultValue(false)]
        [Description("Gets or sets show parent profile")]
        [Category("pelnovel log columns")]
        public bool ShowParentProfile
        {
            get { return _showParentProfile; }
            set { _showParentProfile = value; }
        }

        /// <summary>
        /// Gets or sets show summary
        /// </summary>
        [DefaultValue(true)]
        [Description("Gets or sets show summary")]
        [Category("pelnovel log columns")]
        public bool ShowSummary
        {
            get { return _showSummary; }
            set { _showSummary = value; }
        }

        /// <summary>
        /// Gets or sets log form caption
        /// </summary>
        [Description("Gets or sets log form caption")]
        [Category("pelnovel")]
        public string LogFormCaption
        {
            get { return _logFormCaption; }
            set { _logFormCaption = value; }
        }

        /// <summary>
        /// Gets or sets log file name
        /// </summary>
        [Description("Gets or sets log file name")]
        [Category("pelnovel")]
        public string FileName
        {
            get { return _fileName; }
            set { _fileName = value; }
        }

        /// <summary>
        /// Gets or sets log file path
        /// </summary>
        [Description("Gets or sets log file path")]
        [Category("pelnovel")]
        public string FilePath
        {
            get { return _filePath; }
            set { _filePath = value; }
        }

        /// <summary>
        /// This must remain empty
        /// </summary>
        [Description("This must remain empty")]
        [Category("pelnovel")]
        public string SaveLoadProperty
        {
            // Writing this raises TextChanged on the hidden text box. That runs
            // ShowProcesses_c_CheckedChanged, which pushes the three fields into the combos, so a
            // saved "1;2;1" restores the log window, the error filter and CSV.
            get { return Log_SaveLoadPropertyText.Text; }
            set { Log_SaveLoadPropertyText.Text = value; }
        }

        /// <summary>
        /// Sets basic <see cref="Tekla.Structures.Model.Model"/> and 
        /// <see cref="LogEvent"/> parameters codes to user interface for a <see cref="LogForm"/>
        /// </summary>
        /// <param name="model"><see cref="Tekla.Structures.Model.Model"/> provides connection to Tekla Structures</param>
        /// <param name="toolLocalization"><see cref="pelnovel.PrivoRix"/> object which provides texts for a <see cref="LogForm"/></param>
        public void SetBasicParametersAndEvetns(Tekla.Structures.Model.Model model, PrivoRix toolLocalization)
        {
            // ParentForm must already be set, so the control has to sit on a form before this
            // call. Each call adds another subscription.
            this.ParentForm.FormClosing += ParentForm_FormClosing;
            this.ParentForm.Resize += ParentForm_Resize;

            _model = model;

            // Must run before the LogForm is set up, because SetColumnsVisibility below reads the
            // column list it builds.
            SetColumnsHeadersTexts();

            _events = new List<LogEvent>();
            // The starting filter is whatever LogType_ComboBox holds at this moment, cast to
            // EventType.
            _logForm = new LogForm(_model, this.toolLocalization, _events, (EventType)LogType_ComboBox.SelectedIndex);

            _logForm.SetColumnsVisibility(_columnsToWrite);
            _logForm.Text = toolLocalization.GetText(_logFormCaption);
            // Localize runs after the combos are filled, and its call is made on the instance
            // field.
            this.toolLocalization.Localize(this);

            // Shown with the Tekla Structures main window as owner. ShowLogForm then decides right
            // away whether it stays visible.
            _logForm.Show(Tekla.Structures.TeklaStructures.MainWindow);

            ShowLogForm();
        }

        /// <summary>
        /// Adds event to <see cref="LogEvent"/> list and shows it on a <see cref="LogForm"/> if it is visible
        /// </summary>
        /// <param name="type">Type of event</param>
        /// <param name="guid">Process GUID</param>
        /// <param name="message">Message</param>
        /// <param name="summary">Event summary</param>
        /// <param name="parentGUID">Selected part GUID</param>
        /// <param name="parentName">Selected part name</param>
        /// <param name="parentProfile">Selected part profile</param>
        public void AddEvent(EventType type, string guid, string message, string summary, string parentGUID, string parentName, string parentProfile)
        {
            // EventType.All and any value outside the enum get the info text, while the stored
            // Type keeps the value that was passed in.
            string typeString;

            switch (type)
            {
                case EventType.INFO:
                    typeString = toolLocalization.GetText(INFO_EVENT_STRING);
                    break;

                case EventType.ERROR:
                    typeString = toolLocalization.GetText(ERROR_EVENT_STRING);
                    break;

                case EventType.WARNING:
                    typeString = toolLocalization.GetText(WARNING_EVENT_STRING);
                    break;

                default:
                    typeString = toolLocalization.GetText(INFO_EVENT_STRING);
                    break;
            }

            // An empty list first gets a "started" entry stamped with DateTime.Now, so each fresh
            // or cleared log opens with it. For example, one AddEvent(ERROR, ...) on an empty list
            // leaves two entries: the start entry, then the error.
            if (_events.Count == 0)
            {
                _events.Add(new LogEvent(EventType.INFO, toolLocalization.GetText(INFO_EVENT_STRING), string.Empty, 
                                                            toolLocalization.GetText("albl_Started") + ": " + DateTime.Now, 
                                                            string.Empty, string.Empty, string.Empty, string.Empty));
                // AddLogFormText is called once after every single add, so the form is notified
                // per entry.
                _logForm.AddLogFormText();
            }

            // The argument order matches the LogEvent constructor: type, type text, GUID, message,
            // summary, then the three part values.
            _events.Add(new LogEvent(type, typeString, guid, message, summary, parentGUID, parentName, parentProfile));
            _logForm.AddLogFormText();
        }

        /// <summary>
        /// Adds event to <see cref="LogEvent"/> list and shows it on a <see cref="LogForm"/> if it is visible
        /// </summary>
        /// <param name="type">Type of event</param>
        /// <param name="guid">Process GUID</param>
        /// <param name="message">Message</param>
        /// <param name="summary">Event summary</param>
        public void AddEvent(EventType type, string guid, string message, string summary)
        {
            // Events from this overload have empty part GUID, name and profile.
            AddEvent(type, guid, message, summary, string.Empty, string.Empty, string.Empty);
        }

        /// <summary>
        /// Clears list of <see cref="LogEvent"/>s
        /// </summary>
        /// <param name="startNow">Start logging now</param>
        public void ClearLogText(bool startNow = false)
        {
            // The form is cleared before the list it was given is emptied.
            _logForm.ClearLogText();

            _events.Clear();

            // Without startNow the list stays empty, and the next AddEvent adds the start entry
            // instead.
            if (startNow)
            {
                _events.Add(new LogEvent(EventType.INFO, toolLocalization.GetText(INFO_EVENT_STRING), string.Empty, 
                                                            toolLocalization.GetText("albl_Started") + ": " + DateTime.Now, 
                                                            string.Empty, string.Empty, string.Empty, string.Empty));
                _logForm.AddLogFormText();
            }
        }

        /// <summary>
        /// Writes current <see cref="LogEvent"/> list to a file
        /// </summary>
        public void WriteLogFile()
        {
            // The lookup returns null when the spreadsheet program is not registered on the
            // machine, and the log is then written as CSV. Where the platform cannot make the
            // lookup (Mono throws NotImplementedException), it is taken as not registered.
            Type officeExcelAppType = null;
            try
            {
                officeExcelAppType = Type.GetTypeFromProgID("Excel.Application");
            }
            catch (NotImplementedException)
            {
            }

            // Format index 1 (CSV) always wins. Excel is used only when the lookup succeeded and
            // index 1 is not selected.
            if (officeExcelAppType == null || _lastUsedFileFormat == 1)
                SaveLogAsCSV();
            else
                SaveLogAsExcel();
        }

        /// <summary>
        /// Handles TextChanged of the hidden property text box, not a check box. It runs only when
        /// the guard is set, so it ignores the rewrites made by the combo handlers.
        /// </summary>
        private void ShowProcesses_c_CheckedChanged(object sender, EventArgs e)
        {
            if (!checkSetPropertyValue)
                return;

            checkSetPropertyValue = false;
            // Expected shape is "columns;type;format", such as "1;0;1".
            string[] parsedString = Log_SaveLoadPropertyText.Text.Split(';');
            // Setting the combos here raises their handlers. With the guard cleared, they only
            // apply their side effects: file format, filter and window visibility.
            ValidatePropertyString(parsedString);
            checkSetPropertyValue = true;
        }

        /// <summary>
        /// Keeps slot 2 of the property string in step with the chosen file format, then stores the
        /// index that WriteLogFile reads.
        /// </summary>
        private void LogFileFormat_ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (checkSetPropertyValue)
            {
                checkSetPropertyValue = false;
                string[] parsedString = Log_SaveLoadPropertyText.Text.Split(';');

                // A well-formed string keeps its other two slots. For example, "0;0;0" with CSV
                // chosen becomes "0;0;1".
                if (parsedString.Length == 3)
                {
                    parsedString[2] = LogFileFormat_ComboBox.SelectedIndex.ToString();
                    ParsePropertyString(parsedString);
                }
                else
                    Log_SaveLoadPropertyText.Text = ";;" + LogFileFormat_ComboBox.SelectedIndex.ToString();

                checkSetPropertyValue = true;
            }

            // Runs even when the guard is off, so a restore from the property string still updates
            // the format.
            _lastUsedFileFormat = LogFileFormat_ComboBox.SelectedIndex;
        }

        /// <summary>
        /// Keeps slot 1 in step with the type filter. It then passes the filter to the LogForm,
        /// which must already exist.
        /// </summary>
        private void LogType_ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (checkSetPropertyValue)
            {
                checkSetPropertyValue = false;
                string[] parsedString = Log_SaveLoadPropertyText.Text.Split(';');

                if (parsedString.Length == 3)
                {
                    parsedString[1] = LogType_ComboBox.SelectedIndex.ToString();
                    ParsePropertyString(parsedString);
                }
                else
                    Log_SaveLoadPropertyText.Text = ";" + LogType_ComboBox.SelectedIndex.ToString() + ";";

                checkSetPropertyValue = true;
            }

            // The cast relies on the combo order matching EventType, where index 2 is ERROR.
            _logForm.SetAllowedTypes = (EventType)LogType_ComboBox.SelectedIndex;
        }

        /// <summary>
        /// Keeps slot 0 in step with the log window choice, then shows or hides the LogForm.
        /// </summary>
        private void ColumnsVisibility_ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (checkSetPropertyValue)
            {
                checkSetPropertyValue = false;
                string[] parsedString = Log_SaveLoadPropertyText.Text.Split(';');

                if (parsedString.Length == 3)
                {
                    parsedString[0] = ColumnsVisibility_ComboBox.SelectedIndex.ToString();
                    ParsePropertyString(parsedString);
                }
                else
                    Log_SaveLoadPropertyText.Text = ColumnsVisibility_ComboBox.SelectedIndex + ";;";

                checkSetPropertyValue = true;
            }

            ShowLogForm();
        }

        /// <summary>
        /// Joins the parts back with ';', so {"1","2","0"} gives "1;2;0". Setting the text raises
        /// TextChanged, which the cleared guard makes the text handler ignore.
        /// </summary>
        private void ParsePropertyString(string[] parsedString)
        {
            string propertyString = String.Empty;
            bool firstIteration = true;

            foreach (string parsedElement in parsedString)
            {
                if (firstIteration == false)
                    propertyString = propertyString + ";" + parsedElement;
                else
                {
                    firstIteration = false;
                    propertyString = parsedElement;
                }
            }

            Log_SaveLoadPropertyText.Text = propertyString;
        }

        /// <summary>
        /// Exactly three parts select the combos from their numbers, and any other count resets all
        /// three to index 0. A number outside a combo's items makes the SelectedIndex setter throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        private void ValidatePropertyString(string[] parsedString)
        {
            if (parsedString.Length == 3)
            {
                ColumnsVisibility_ComboBox.SelectedIndex = ParseIndex(parsedString[0]);
                LogType_ComboBox.SelectedIndex = ParseIndex(parsedString[1]);
                LogFileFormat_ComboBox.SelectedIndex = ParseIndex(parsedString[2]);
            }
            else
            {
                ColumnsVisibility_ComboBox.SelectedIndex = 0;
                LogType_ComboBox.SelectedIndex = 0;
                LogFileFormat_ComboBox.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Empty or non-numeric text gives 0, so ";;1" selects index 0, 0 and 1.
        /// </summary>
        private static int ParseIndex(string text)
        {
            int index;
            return int.TryParse(text, out index) ? index : 0;
        }

        /// <summary>
        /// Index 1 is the second item, the log window choice, and it shows the form. Index 0 or no
        /// selection (-1) hides it.
        /// </summary>
        private void ShowLogForm()
        {
            int selectedIndex = ColumnsVisibility_ComboBox.SelectedIndex;

            if (selectedIndex == 1)
            {
                // Places the log window against the parent's right edge at the same top. For
                // example, a parent at (100, 50) that is 400 wide puts it at (500, 50).
                _logForm.Location = new System.Drawing.Point(this.ParentForm.Location.X + this.ParentForm.Size.Width, this.ParentForm.Location.Y);
                _logForm.Visible = true;
                // Refreshed after being made visible, so entries added while it was hidden appear.
                _logForm.RefreshLogFormText();
            }
            else
                _logForm.Visible = false;
        }

        /// <summary>
        /// Mirrors minimizing onto the log window, and restores it to Normal when the parent is
        /// normal or maximized. It never maximizes the log window.
        /// </summary>
        private void ParentForm_Resize(object sender, EventArgs e)
        {
            var windowState = this.ParentForm.WindowState;

            if (windowState == System.Windows.Forms.FormWindowState.Minimized)
                _logForm.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            else if (this.ParentForm.WindowState == System.Windows.Forms.FormWindowState.Normal ||
                     this.ParentForm.WindowState == System.Windows.Forms.FormWindowState.Maximized)
                _logForm.WindowState = System.Windows.Forms.FormWindowState.Normal;
        }

        private void ParentForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if (_logForm != null)
            {
                // The parent gets focus before the owned log window is disposed.
                this.ParentForm.Focus();
                _logForm.Dispose();
            }
        }

        /// <summary>
        /// Rebuilds both lists from the Show* flags in fixed EventProperties order, appending
        /// header text and column together. SUMMARY, when on, is therefore always the last column.
        /// </summary>
        private void SetColumnsHeadersTexts()
        {
            _columnsHeadersTexts = new List<string>();
            _columnsToWrite = new List<EventProperties>();

            if (ShowEventType)
            {
                _columnsHeadersTexts.Add(toolLocalization.GetText("albl_Message_Type"));
                _columnsToWrite.Add(EventProperties.EVENT_TYPE);
            }

            if (ShowProcessGuid)
            {
                _columnsHeadersTexts.Add(toolLocalization.GetText("albl_Process_GUID"));
                _columnsToWrite.Add(EventProperties.PROCESS_GUID);
            }

            if (ShowEvent)
            {
                _columnsHeadersTexts.Add(toolLocalization.GetText("albl_Event"));
                _columnsToWrite.Add(EventProperties.EVENT);
            }

            if (ShowParentGuid)
            {
                _columnsHeadersTexts.Add(toolLocalization.GetText("albl_Part_GUID"));
                _columnsToWrite.Add(EventProperties.PARENT_GUID);
            }

            if (ShowParentName)
            {
                _columnsHeadersTexts.Add(toolLocalization.GetText("albl_Part_Name"));
                _columnsToWrite.Add(EventProperties.PARENT_NAME);
            }

            if (ShowParentProfile)
            {
                _columnsHeadersTexts.Add(toolLocalization.GetText("albl_Part_Profile"));
                _columnsToWrite.Add(EventProperties.PARENT_PROFILE);
            }

            if (ShowSummary)
            {
                _columnsHeadersTexts.Add(toolLocalization.GetText("albl_Summary"));
                _columnsToWrite.Add(EventProperties.SUMMARY);
            }
        }

        /// <summary>
        /// Writes the header, every event and a closing blank line. Any exception while opening or
        /// writing is caught here, so the caller gets no error.
        /// </summary>
        private void SaveLogAsCSV()
        {
            try
            {
                //internal filepath+filename+extension
                string localeFilePath = System.IO.Path.Combine(_filePath, string.Format("{0}{1}", _fileName, CSV_FILE_EXTENSION));
                System.IO.FileMode fileMode;

                // Index 0 truncates or creates the file. Any other index appends to an existing
                // file, so each run adds its own header block and its events below earlier runs.
                if (_lastUsedFileFormat == 0)
                    fileMode = System.IO.FileMode.Create;
                else if (System.IO.File.Exists(localeFilePath))
                    fileMode = System.IO.FileMode.Append;
                else
                    fileMode = System.IO.FileMode.Create;

                using (System.IO.FileStream fs = new System.IO.FileStream(localeFilePath, fileMode, System.IO.FileAccess.Write))
                using (System.IO.StreamWriter sw = new System.IO.StreamWriter(fs, System.Text.Encoding.UTF8))
                {
                    // Values are written as they are, without quoting, with ';' as the separator.
                    WriteCSVHeader(_columnsHeadersTexts, sw);

                    foreach (LogEvent _event in _events)
                        WriteCSVEvent(sw, _event);

                    // The blank line separates this run from the next one appended to the file.
                    sw.WriteLine();
                }
            }
            catch (Exception exc)
            {
                exc.ToString();
            }
        }

        /// <summary>
        /// Drives a spreadsheet application over COM, fills one 2D array and writes it to the
        /// active sheet in a single assignment. The application is quit in finally whenever it was
        /// created.
        /// </summary>
        private void SaveLogAsExcel()
        {
            // The COM class is looked up by this fixed CLSID rather than by the ProgID checked in
            // WriteLogFile.
            Type excelType = Type.GetTypeFromCLSID(new Guid("00024500-0000-0000-C000-000000000046"));
            dynamic excelInstance = null;

            try
            {
                excelInstance = Activator.CreateInstance(excelType);

                excelInstance.Visible = false;
                excelInstance.DisplayAlerts = false;

                string localeFilePath = System.IO.Path.Combine(_filePath, string.Format("{0}{1}", _fileName, EXCEL_FILE_EXTENSION));

                // Index 0, or a missing file, starts a new workbook. Otherwise the existing file
                // is opened and its active sheet is written again from row 1.
                if (_lastUsedFileFormat == 0 || !System.IO.File.Exists(localeFilePath))
                    excelInstance.Workbooks.Add(Type.Missing);
                else
                    excelInstance.Workbooks.Open(localeFilePath);

                Microsoft.Office.Interop.Excel._Worksheet localeWorkSheet = (Microsoft.Office.Interop.Excel._Worksheet)excelInstance.ActiveSheet;

                // SUMMARY is always appended last, so its column is the header count in 1-based
                // sheet numbering. The whole column is set blue, then its header cell is set back
                // to black.
                if (_columnsToWrite.Contains(EventProperties.SUMMARY))
                {
                    localeWorkSheet.Columns[_columnsHeadersTexts.Count].Font.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Blue);
                    localeWorkSheet.Cells[1, _columnsHeadersTexts.Count].Font.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Black);
                }

                // Row 0 holds headers and row i holds event i-1. The width is all seven
                // properties, so columns that are not selected stay null. Three events give a 4 x
                // 7 array.
                object[,] localeValues = new object[_events.Count + 1, NUMBER_OF_EVENTS_COLUMNS];

                WriteExcelHeader(_columnsHeadersTexts, localeValues);

                for (int _eventIndex = 1; _eventIndex <= _events.Count; _eventIndex++)
                {
                    LogEvent localeEvent = _events[_eventIndex - 1];

                    // Fills row _eventIndex of the array, which is the 0-based index that matches
                    // sheet row _eventIndex + 1 below.
                    WriteExcelEvent(localeValues, _eventIndex);

                    switch (localeEvent.Type)
                    {
                        case EventType.ERROR:
                            // Sheet cells are 1-based and row 1 holds the header, so event index i
                            // is on sheet row i + 1. The colour covers columns 1 to 6 whatever
                            // columns are selected.
                            Microsoft.Office.Interop.Excel.Range localeRangeStart =
                                            (Microsoft.Office.Interop.Excel.Range)localeWorkSheet.Cells[_eventIndex + 1, 1];
                            Microsoft.Office.Interop.Excel.Range localeRangeEnd =
                                            (Microsoft.Office.Interop.Excel.Range)localeWorkSheet.Cells[_eventIndex + 1, 6];
                            localeWorkSheet.Range[localeRangeStart, localeRangeEnd].Font.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Red);
                            break;
                        case EventType.WARNING:
                            Microsoft.Office.Interop.Excel.Range localeRangeStart2 =
                                            (Microsoft.Office.Interop.Excel.Range)localeWorkSheet.Cells[_eventIndex + 1, 1];
                            Microsoft.Office.Interop.Excel.Range localeRangeEnd2 =
                                            (Microsoft.Office.Interop.Excel.Range)localeWorkSheet.Cells[_eventIndex + 1, 6];
                            localeWorkSheet.Range[localeRangeStart2, localeRangeEnd2].Font.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Orange);
                            break;
                    }
                }

                Microsoft.Office.Interop.Excel.Range localeRange1 =
                    (Microsoft.Office.Interop.Excel.Range)localeWorkSheet.Cells[1, 1];
                // The target range spans the whole array, from row 1, column 1 to row Count + 1,
                // column 7, so its shape matches localeValues.
                Microsoft.Office.Interop.Excel.Range localeRange2 =
                    (Microsoft.Office.Interop.Excel.Range)localeWorkSheet.Cells[_events.Count + 1, NUMBER_OF_EVENTS_COLUMNS];

                localeWorkSheet.Range[localeRange1, localeRange2].Value2 = localeValues;
                localeWorkSheet.Columns.AutoFit();
                // SaveAs also writes to the path of an opened workbook, because DisplayAlerts was
                // turned off above.
                localeWorkSheet.SaveAs(localeFilePath);
            }
            catch (Exception exc)
            {
                exc.ToString();
            }
            finally
            {
                if (excelInstance != null)
                    excelInstance.Quit();
            }
        }

        /// <summary>
        /// The array column is the index in _columnsToWrite, so it matches the header column. For
        /// example, with type, GUID, event and summary on, summary goes to column 3. Row position
        /// reads event position - 1.
        /// </summary>
        private void WriteExcelEvent(object[,] values, int position)
        {
            for (int _propertyIndex = 0; _propertyIndex < _columnsToWrite.Count; _propertyIndex++)
            {
                EventProperties property = _columnsToWrite[_propertyIndex];

                switch (property)
                {
                    case EventProperties.EVENT_TYPE:
                        values[position, _propertyIndex] = _events[position - 1].TypeString;
                        break;

                    case EventProperties.PROCESS_GUID:
                        values[position, _propertyIndex] = _events[position - 1].GUID;
                        break;

                    case EventProperties.EVENT:
                        values[position, _propertyIndex] = _events[position - 1].Message;
                        break;

                    case EventProperties.PARENT_GUID:
                        values[position, _propertyIndex] = _events[position - 1].ParentGUID;
                        break;

                    case EventProperties.PARENT_NAME:
                        values[position, _propertyIndex] = _events[position - 1].ParentName;
                        break;

                    case EventProperties.PARENT_PROFILE:
                        values[position, _propertyIndex] = _events[position - 1].ParentProfile;
                        break;

                    case EventProperties.SUMMARY:
                        values[position, _propertyIndex] = _events[position - 1].Summary;
                        break;
                }
            }
        }

        /// <summary>
        /// Each selected value is followed by ';', including the last one, so a row has a trailing
        /// separator that the header does not have.
        /// </summary>
        private void WriteCSVEvent(System.IO.StreamWriter streamWriter, LogEvent _event)
        {
            for (int _propertyIndex = 0; _propertyIndex < _columnsToWrite.Count; _propertyIndex++)
            {
                EventProperties property = _columnsToWrite[_propertyIndex];

                switch (property)
                {
                    case EventProperties.EVENT_TYPE:
                        streamWriter.Write(_event.TypeString);
                        break;

                    case EventProperties.PROCESS_GUID:
                        streamWriter.Write(_event.GUID);
                        break;

                    case EventProperties.EVENT:
                        streamWriter.Write(_event.Message);
                        break;

                    case EventProperties.PARENT_GUID:
                        streamWriter.Write(_event.ParentGUID);
                        break;

                    case EventProperties.PARENT_NAME:
                        streamWriter.Write(_event.ParentName);
                        break;

                    case EventProperties.PARENT_PROFILE:
                        streamWriter.Write(_event.ParentProfile);
                        break;

                    case EventProperties.SUMMARY:
                        streamWriter.Write(_event.Summary);
                        break;
                }

                streamWriter.Write(";");
            }

            // Ends the row with the writer's newline text.
            streamWriter.Write(streamWriter.NewLine);
        }

        /// <summary>
        /// Fills only row 0, up to the header count. The remaining header cells stay null.
        /// </summary>
        private void WriteExcelHeader(List<string> header, object[,] values)
        {
            for (int _headerIndex = 0; _headerIndex < header.Count; _headerIndex++)
                values[0, _headerIndex] = header[_headerIndex];
        }

        /// <summary>
        /// Joins the headers with ';'. After the last one, it writes a newline and then an empty
        /// line, so a blank line sits between the header and the first event. With no columns,
        /// nothing is written.
        /// </summary>
        private void WriteCSVHeader(List<string> header, System.IO.StreamWriter streamWriter)
        {
            for (int _headerIndex = 0; _headerIndex < header.Count; _headerIndex++)
            {
                if (_headerIndex == header.Count - 1)
                {
                    streamWriter.Write(header[_headerIndex] + streamWriter.NewLine);
                    streamWriter.WriteLine();
                }
                else
                    streamWriter.Write(header[_headerIndex] + ";");
            }
        }

        /// <summary>
        /// Handles releasing unmanaged resources
        /// </summary>
        /// <param name="disposing">True when managed resources should be disposed; otherwise, false</param>
        protected override void Dispose(bool disposing)
        {
            // components is only disposed if it was set. The LogForm is disposed separately in
            // ParentForm_FormClosing.
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.LogFileFormat_ComboBox = new System.Windows.Forms.ComboBox();
            this.FileFormatLabel = new System.Windows.Forms.Label();
            this.ColumnsVisibilityLabel = new System.Windows.Forms.Label();
            this.LogType_ComboBox = new System.Windows.Forms.ComboBox();
            this.ColumnsVisibility_ComboBox = new System.Windows.Forms.ComboBox();
            this.LogVisibilityLabel = new System.Windows.Forms.Label();
            this.Log_SaveLoadPropertyText = new System.Windows.Forms.TextBox();
            this.SuspendLayout();

            this.LogFileFormat_ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.LogFileFormat_ComboBox.FormattingEnabled = true;
            this.LogFileFormat_ComboBox.Items.AddRange(new object[] {
            "Excel",
            "CSV"});
            this.LogFileFormat_ComboBox.Location = new System.Drawing.Point(187, 63);
            this.LogFileFormat_ComboBox.Name = "comboBox1";
            this.LogFileFormat_ComboBox.Size = new System.Drawing.Size(126, 21);
            this.LogFileFormat_ComboBox.TabIndex = 31;
            this.LogFileFormat_ComboBox.SelectedIndexChanged += new System.EventHandler(this.LogFileFormat_ComboBox_SelectedIndexChanged);

            this.FileFormatLabel.AutoSize = true;
            this.FileFormatLabel.Location = new System.Drawing.Point(3, 66);
            this.FileFormatLabel.Name = "FileFormatLabel";
            this.FileFormatLabel.Size = new System.Drawing.Size(113, 13);
            this.FileFormatLabel.TabIndex = 30;
            this.FileFormatLabel.Text = "albl_Log_File_Type";

            this.ColumnsVisibilityLabel.AutoSize = true;
            this.ColumnsVisibilityLabel.Location = new System.Drawing.Point(3, 39);
            this.ColumnsVisibilityLabel.Name = "ColumnsVisibilityLabel";
            this.ColumnsVisibilityLabel.Size = new System.Drawing.Size(120, 13);
            this.ColumnsVisibilityLabel.TabIndex = 29;
            this.ColumnsVisibilityLabel.Text = "albl_Columns_Visibility";

            this.LogType_ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.LogType_ComboBox.FormattingEnabled = true;
            this.LogType_ComboBox.Items.AddRange(new object[] {
            "albl_All",
            "albl_Info",
            "albl_Error",
            "albl_Warning"
            });
            this.LogType_ComboBox.Location = new System.Drawing.Point(187, 36);
            this.LogType_ComboBox.Name = "LogType_ComboBox";
            this.LogType_ComboBox.Size = new System.Drawing.Size(126, 21);
            this.LogType_ComboBox.TabIndex = 28;
            this.LogType_ComboBox.SelectedIndexChanged += new System.EventHandler(this.LogType_ComboBox_SelectedIndexChanged);

            this.ColumnsVisibility_ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ColumnsVisibility_ComboBox.FormattingEnabled = true;
            this.ColumnsVisibility_ComboBox.Items.AddRange(new object[] {
            "albl_Document",
            "albl_Log_Window"});
            this.ColumnsVisibility_ComboBox.Location = new System.Drawing.Point(187, 9);
            this.ColumnsVisibility_ComboBox.Name = "ColumnsVisibility_ComboBox";
            this.ColumnsVisibility_ComboBox.Size = new System.Drawing.Size(126, 21);
            this.ColumnsVisibility_ComboBox.TabIndex = 27;
            this.ColumnsVisibility_ComboBox.SelectedIndexChanged += new System.EventHandler(this.ColumnsVisibility_ComboBox_SelectedIndexChanged);

            this.LogVisibilityLabel.AutoSize = true;
            this.LogVisibilityLabel.Location = new System.Drawing.Point(3, 12);
            this.LogVisibilityLabel.Name = "LogVisibilityLabel";
            this.LogVisibilityLabel.Size = new System.Drawing.Size(76, 13);
            this.LogVisibilityLabel.TabIndex = 26;
            this.LogVisibilityLabel.Text = "albl_Log_Window";

            this.Log_SaveLoadPropertyText.Location = new System.Drawing.Point(126, 88);
            this.Log_SaveLoadPropertyText.Name = "Log_SaveLoadPropertyText";
            this.Log_SaveLoadPropertyText.Size = new System.Drawing.Size(51, 20);
            this.Log_SaveLoadPropertyText.TabIndex = 32;
            this.Log_SaveLoadPropertyText.Visible = false;
            this.Log_SaveLoadPropertyText.TextChanged += new System.EventHandler(this.ShowProcesses_c_CheckedChanged);

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Log_SaveLoadPropertyText);
            this.Controls.Add(this.LogFileFormat_ComboBox);
            this.Controls.Add(this.FileFormatLabel);
            this.Controls.Add(this.ColumnsVisibilityLabel);
            this.Controls.Add(this.LogType_ComboBox);
            this.Controls.Add(this.ColumnsVisibility_ComboBox);
            this.Controls.Add(this.LogVisibilityLabel);
            this.MaximumSize = new System.Drawing.Size(320, 93);
            this.MinimumSize = new System.Drawing.Size(320, 93);
            this.Name = "Properties";
            this.Size = new System.Drawing.Size(320, 93);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Component Designer generated code

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ComboBox LogFileFormat_ComboBox;
        private System.Windows.Forms.Label FileFormatLabel;
        private System.Windows.Forms.Label ColumnsVisibilityLabel;
        private System.Windows.Forms.ComboBox LogType_ComboBox;
        private System.Windows.Forms.ComboBox ColumnsVisibility_ComboBox;
        private System.Windows.Forms.Label LogVisibilityLabel;
        private System.Windows.Forms.TextBox Log_SaveLoadPropertyText;

        /// <summary>
        /// Describes single event
        /// </summary>
        public class LogEvent
        {
            /// <summary>
            /// The properties have private setters, so an event cannot be changed from outside
            /// after construction. The start entry passes an empty GUID and summary and puts the
            /// start text in Message.
            /// </summary>
            public LogEvent(EventType type, string typeString, string guid, string message, string summary, string parentGuid, string parentName, string parentProfile)
            {
                Type = type;
                TypeString = typeString;
                GUID = guid;
                Message = message;
                Summary = summary;
                ParentGUID = parentGuid;
                ParentName = parentName;
                ParentProfile = parentProfile;
            }

            /// <summary>
            /// Type of event
            /// </summary>
            public EventType Type { get; private set; }

            /// <summary>
            /// Type in a localized string
            /// </summary>
            public string TypeString { get; private set; }

            /// <summary>
            /// Process GUID
            /// </summary>
            public string GUID { get; private set; }

            /// <summary>
            /// Message
            /// </summary>
            public string Message { get; private set; }

            /// <summary>
            /// Event summary
            /// </summary>
            public string Summary { get; private set; }

            /// <summary>
            /// Selected part GUID
            /// </summary>
            public string ParentGUID { get; private set; }

            /// <summary>
            /// Selected part name
            /// </summary>
            public string ParentName { get; private set; }

            /// <summary>
            /// Selected part profile
            /// </summary>
            public string ParentProfile { get; private set; }
        }
    }
}
