namespace pelnovel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Reflection;
    using System.Text;
    using System.Windows.Forms;
    using Tekla.Structures.Model;

    public class Log : UserControl
    {
        private const string LOG_EXTENSION_CSV = ".csv";
        private const string LOG_EXTENSION_EXCEL = ".xlsx";
        private const string INFO = "albl_Info";
        private const string ERROR = "albl_Error";
        private const string WARNING = "albl_Warning";
        private const int SAVE_LOAD_PARAMETERS_COUNT = 3;
        private const int LOG_COLUMNS_COUNT = 7;
        private Tekla.Structures.Model.Model _Model;
        private PrivoRix _CSLOC;
        private LogForm _LogForm;
        private bool _CSLOC_IsActive;
        private List<LogEvent> _Events;
        // Output parameters
        private string _LogFormCaption;
        private string _FileName;
        private string _FilePath;
        private int _FileWriteMode;
        private List<EventProperties> _LogEventLinesProperties;
        // Header line variables
        private List<string> _HeaderLineItems;
        private IContainer components;
        private ComboBox cmbFileMode;
        private Label lblFileMode;
        private Label lblDataFilter;
        private ComboBox cmbAllowedEventsTypes;
        private ComboBox cmbLogWindowVisibility;
        private Label lblAvailable;
        private TextBox tbSaveLoad;

        public enum EventType
        {
            All,
            INFO,
            ERROR,
            WARNING
        }

        public enum EventProperties
        {
            EVENT_TYPE,
            PROCESS_GUID,
            EVENT,
            PARENT_GUID,
            PARENT_NAME,
            PARENT_PROFILE,
            SUMMARY
        }

        public class LogEvent
        {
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

            public EventType Type { get; private set; }
            public string TypeString { get; private set; }
            public string GUID { get; private set; }
            public string Message { get; private set; }
            public string Summary { get; private set; }
            public string ParentGUID { get; private set; }
            public string ParentName { get; private set; }
            public string ParentProfile { get; private set; }
        }

        public Log()
        {
            InitializeComponent();
            _FileWriteMode = 0;
            _CSLOC_IsActive = true;
            ShowEventType = true;
            ShowProcessGuid = true;
            ShowEvent = true;
            ShowParentGuid = false;
            ShowParentName = false;
            ShowParentProfile = false;
            ShowSummary = true;
            _CSLOC = new PrivoRix("");
        }

        #region Log setting parameters

        [Category("pelnovel log columns")]
        [DefaultValue(true)]
        [Description("Gets or sets show event type")]
        public bool ShowEventType { get; set; }

        [Category("pelnovel log columns")]
        [DefaultValue(true)]
        [Description("Gets or sets show process guid")]
        public bool ShowProcessGuid { get; set; }

        [Category("pelnovel log columns")]
        [DefaultValue(true)]
        [Description("Gets or sets show event")]
        public bool ShowEvent { get; set; }

        [Category("pelnovel log columns")]
        [DefaultValue(false)]
        [Description("Gets or sets show parent GUID")]
        public bool ShowParentGuid { get; set; }

        [Category("pelnovel log columns")]
        [DefaultValue(false)]
        [Description("Gets or sets show parent name")]
        public bool ShowParentName { get; set; }

        [Category("pelnovel log columns")]
        [DefaultValue(false)]
        [Description("Gets or sets show parent profile")]
        public bool ShowParentProfile { get; set; }

        [Category("pelnovel log columns")]
        [DefaultValue(true)]
        [Description("Gets or sets show summary")]
        public bool ShowSummary { get; set; }

        #endregion

        #region Log output parameters

        [Category("pelnovel")]
        [Description("Gets or sets log form caption")]
        public string LogFormCaption
        {
            get { return _LogFormCaption; }
            set { _LogFormCaption = value; }
        }

        [Category("pelnovel")]
        [Description("Gets or sets log file name")]
        public string FileName
        {
            get { return _FileName; }
            set { _FileName = value; }
        }

        [Category("pelnovel")]
        [Description("Gets or sets log file path")]
        public string FilePath
        {
            get { return _FilePath; }
            set { _FilePath = value; }
        }

        [Category("pelnovel")]
        [Description("This must remain empty")]
        public string SaveLoadProperty
        {
            get { return tbSaveLoad.Text; }
            set { tbSaveLoad.Text = value; }
        }

        #endregion

        #region Handling log events

        public void SetBasicParametersAndEvetns(Tekla.Structures.Model.Model model, PrivoRix toolLocalization)
        {
            ParentForm.FormClosing += new FormClosingEventHandler(ParentForm_FormClosing);
            ParentForm.Resize += new EventHandler(ParentForm_Resize);

            _Model = model;

            SetDefaultHeaderLineVariables();

            _Events = new List<LogEvent>();
            _LogForm = new LogForm(_Model, _CSLOC, _Events, (EventType)cmbAllowedEventsTypes.SelectedIndex);
            _LogForm.SetColumnsVisibility(_LogEventLinesProperties);
            _LogForm.Text = toolLocalization.GetText(_LogFormCaption);
            _CSLOC.Localize(this);
            _LogForm.Show(Tekla.Structures.TeklaStructures.MainWindow);

            LogForm_Show();
        }

        public void AddEvent(EventType type, string guid, string message, string summary, string parentGUID, string parentName, string parentProfile)
        {
            string typeString;
            switch (type)
            {
                case EventType.INFO:
                    typeString = _CSLOC.GetText(INFO);
                    break;
                case EventType.ERROR:
                    typeString = _CSLOC.GetText(ERROR);
                    break;
                case EventType.WARNING:
                    typeString = _CSLOC.GetText(WARNING);
                    break;
                default:
                    typeString = _CSLOC.GetText(INFO);
                    break;
            }

            if (_Events.Count == 0)
            {
                _Events.Add(new LogEvent(EventType.INFO,
                                         _CSLOC.GetText(INFO),
                                         string.Empty,
                                         _CSLOC.GetText("albl_TimeStamp") + " " + DateTime.Now,
                                         string.Empty, string.Empty, string.Empty, string.Empty));

                _LogForm.AddLogFormText();
            }

            _Events.Add(new LogEvent(type, typeString, guid, message, summary, parentGUID, parentName, parentProfile));
            _LogForm.AddLogFormText();
        }

        public void AddEvent(EventType type, string guid, string message, string summary)
        {
            AddEvent(type, guid, message, summary, string.Empty, string.Empty, string.Empty);
        }

        public void ClearLogText(bool startNow = false)
        {
            _LogForm.ClearLogText();

            _Events.Clear();

            if (startNow)
            {
                _Events.Add(new LogEvent(EventType.INFO,
                                         _CSLOC.GetText(INFO),
                                         string.Empty,
                                         _CSLOC.GetText("albl_TimeStamp") + " " + DateTime.Now,
                                         string.Empty, string.Empty, string.Empty, string.Empty));

                _LogForm.AddLogFormText();
            }            
        }

        public void WriteLogFile()
        {
            Type excelAppType = Type.GetTypeFromProgID(Constants.OFFICE_EXCEL_APP_ID);

            if (excelAppType == null)// Excel is not installed on the system
            {
                Write_CSV();
            }
            else
            {
                Write_Excel();
            }
        }

        #endregion

        #region Private helper methods
        private void tbSaveLoad_TextChanged(object sender, EventArgs e)
        {
            if (_CSLOC_IsActive)
            {
                _CSLOC_IsActive = false;
                var parameters = tbSaveLoad.Text.Split(';');
                LoadProperties(parameters);
                _CSLOC_IsActive = true;
            }
        }
        private void cmbLogWindowVisibility_SelectedChanged(object sender, EventArgs e)
        {
            if (_CSLOC_IsActive)
            {
                _CSLOC_IsActive = false;
                var parameters = tbSaveLoad.Text.Split(';');
                if (parameters.Length == 3)
                {
                    parameters[0] = cmbLogWindowVisibility.SelectedIndex.ToString();
                    SaveLoadProperties(parameters);
                }
                else
                {
                    tbSaveLoad.Text = cmbLogWindowVisibility.SelectedIndex.ToString() + ";0;0";
                }
                _CSLOC_IsActive = true;
            }
            LogForm_Show();
        }

        private void cmbAllowedEventsTypes_SelectedChanged(object sender, EventArgs e)
        {
            if (_CSLOC_IsActive)
            {
                _CSLOC_IsActive = false;
                var parameters = tbSaveLoad.Text.Split(';');
                if (parameters.Length == 3)
                {
                    parameters[1] = cmbAllowedEventsTypes.SelectedIndex.ToString();
                    SaveLoadProperties(parameters);
                }
                else
                {
                    tbSaveLoad.Text = "1;" + cmbAllowedEventsTypes.SelectedIndex.ToString() + ";0";
                }
                _CSLOC_IsActive = true;
            }
            _LogForm.SetAllowedTypes = (EventType)cmbAllowedEventsTypes.SelectedIndex;
        }

        private void cmbFileMode_SelectedChanged(object sender, EventArgs e)
        {
            if (_CSLOC_IsActive)
            {
                _CSLOC_IsActive = false;
                var parameters = tbSaveLoad.Text.Split(';');
                if (parameters.Length == 3)
                {
                    parameters[2] = cmbFileMode.SelectedIndex.ToString();
                    SaveLoadProperties(parameters);
                }
                else
                {
                    tbSaveLoad.Text = "0;0;" + cmbFileMode.SelectedIndex.ToString();
                }
                _CSLOC_IsActive = true;
            }
            _FileWriteMode = cmbFileMode.SelectedIndex;
        }

        private void SaveLoadProperties(string[] parameters)
        {
            string text = string.Empty;
            bool isFirst = true;
            foreach (var parameter in parameters)
            {
                if (!isFirst)
                {
                    text += ";" + parameter;
                }
                else
                {
                    isFirst = false;
                    text = parameter;
                }
            }
            tbSaveLoad.Text = text;
        }

        private void LoadProperties(string[] options)
        {
            if (options.Length == 3)
            {
                cmbLogWindowVisibility.SelectedIndex = int.Parse(options[0]);
                cmbAllowedEventsTypes.SelectedIndex = int.Parse(options[1]);
                cmbFileMode.SelectedIndex = int.Parse(options[2]);
            }
            else
            {
                cmbLogWindowVisibility.SelectedIndex = 0;
                cmbAllowedEventsTypes.SelectedIndex = 0;
                cmbFileMode.SelectedIndex = 0;
            }
        }

        private void LogForm_Show()
        {
            if (cmbLogWindowVisibility.SelectedIndex == 0)
            {
                _LogForm.Location = new Point(ParentForm.Location.X + ParentForm.Size.Width, ParentForm.Location.Y);
                _LogForm.Visible = true;
                _LogForm.RefreshLogFormText();
            }
            else
            {
                _LogForm.Visible = false;
            }
        }

        private void ParentForm_Resize(object sender, EventArgs e)
        {
            if (ParentForm.WindowState == FormWindowState.Minimized)
            {
                _LogForm.WindowState = FormWindowState.Minimized;
            }
            else if (ParentForm.WindowState == FormWindowState.Normal ||
                     ParentForm.WindowState == FormWindowState.Maximized)
            {
                _LogForm.WindowState = FormWindowState.Normal;
            }
        }

        private void ParentForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_LogForm != null)
            {
                ParentForm.Focus();
                _LogForm.Dispose();
            }
        }

        private void SetDefaultHeaderLineVariables()
        {
            _HeaderLineItems = new List<string>();
            _LogEventLinesProperties = new List<EventProperties>();

            if (ShowEventType)
            {
                _HeaderLineItems.Add(_CSLOC.GetText("albl_TypeHeader"));
                _LogEventLinesProperties.Add(EventProperties.EVENT_TYPE);
            }

            if (ShowProcessGuid)
            {
                _HeaderLineItems.Add(_CSLOC.GetText("albl_GuidHeader"));
                _LogEventLinesProperties.Add(EventProperties.PROCESS_GUID);
            }

            if (ShowEvent)
            {
                _HeaderLineItems.Add(_CSLOC.GetText("albl_EventHeader"));
                _LogEventLinesProperties.Add(EventProperties.EVENT);
            }

            if (ShowParentGuid)
            {
                _HeaderLineItems.Add(_CSLOC.GetText("albl_ParentGuidHeader"));
                _LogEventLinesProperties.Add(EventProperties.PARENT_GUID);
            }

            if (ShowParentName)
            {
                _HeaderLineItems.Add(_CSLOC.GetText("albl_ParentNameHeader"));
                _LogEventLinesProperties.Add(EventProperties.PARENT_NAME);
            }

            if (ShowParentProfile)
            {
                _HeaderLineItems.Add(_CSLOC.GetText("albl_ParentProfileHeader"));
                _LogEventLinesProperties.Add(EventProperties.PARENT_PROFILE);
            }

            if (ShowSummary)
            {
                _HeaderLineItems.Add(_CSLOC.GetText("albl_SummaryHeader"));
                _LogEventLinesProperties.Add(EventProperties.SUMMARY);
            }
        }

        private void Write_CSV()
        {
            try
            {
                var writePath = Path.Combine(_FilePath, string.Format("{0}{1}", _FileName, LOG_EXTENSION_CSV));

                var fileMode = FileMode.Create;
                if (_FileWriteMode != 0 && File.Exists(writePath))
                {
                    fileMode = FileMode.Append;
                }

                using (var fs = new FileStream(writePath, fileMode, FileAccess.Write))
                {
                    using (var sw = new StreamWriter(fs, Encoding.UTF8))
                    {
                        WriteHeaderLine(_HeaderLineItems, sw);//Header line

                        foreach (var @event in _Events)
                        {
                            WriteLogEvent(sw, @event);
                        }

                        sw.WriteLine();//Closing empty line
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        private void Write_Excel()
        {
            var excelApp = new Microsoft.Office.Interop.Excel.Application();

            try
            {
                excelApp.Visible = false;
                excelApp.DisplayAlerts = false;

                var writePath = Path.Combine(_FilePath, string.Format("{0}{1}", _FileName, LOG_EXTENSION_EXCEL));

                bool append = false;
                if (_FileWriteMode == 0 || !File.Exists(writePath))
                {
                    excelApp.Workbooks.Add(Type.Missing);
                }
                else
                {
                    excelApp.Workbooks.Open(writePath, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                    append = true;
                }

                Microsoft.Office.Interop.Excel._Worksheet excelSheet = excelApp.ActiveSheet;
                int rowOffset = append ? excelSheet.UsedRange.Row + excelSheet.UsedRange.Rows.Count - 1 : 0;

                if (_LogEventLinesProperties.Contains(EventProperties.SUMMARY))
                {
                    Microsoft.Office.Interop.Excel.Range allColmns = excelSheet.Columns[_HeaderLineItems.Count, Type.Missing];
                    // set summary column color
                    allColmns.Font.Color = ColorTranslator.ToOle(Color.Blue);

                    Microsoft.Office.Interop.Excel.Range headerColmn = excelSheet.Cells[1 + rowOffset, _HeaderLineItems.Count];
                    headerColmn.Font.Color = ColorTranslator.ToOle(Color.Black);
                }

                // Plot log info
                object[,] data = new object[_Events.Count + 1, LOG_COLUMNS_COUNT];
                DeclareHeaderLine(_HeaderLineItems, data);

                for (int i = 1; i <= _Events.Count; i++)
                {
                    FillEventLogLine(data, i);
                    switch (_Events[i - 1].Type)
                    {
                        case EventType.WARNING:
                            Microsoft.Office.Interop.Excel.Range rngW1 = excelSheet.Cells[i + 1 + rowOffset, 1];
                            Microsoft.Office.Interop.Excel.Range rngW2 = excelSheet.Cells[i + 1 + rowOffset, 6];
                            var rngW = excelSheet.Range[rngW1, rngW2];
                            rngW.Font.Color = ColorTranslator.ToOle(Color.Orange);
                            break;
                        case EventType.ERROR:
                            Microsoft.Office.Interop.Excel.Range rngE1 = excelSheet.Cells[i + 1 + rowOffset, 1];
                            Microsoft.Office.Interop.Excel.Range rngE2 = excelSheet.Cells[i + 1 + rowOffset, 6];
                            var rngE = excelSheet.Range[rngE1, rngE2];
                            rngE.Font.Color = ColorTranslator.ToOle(Color.Red);
                            break;
                        default:
                            break;
                    }
                }

                // Get range for the space where we want to write to.
                Microsoft.Office.Interop.Excel.Range topLeft = excelSheet.Cells[1 + rowOffset, 1];
                Microsoft.Office.Interop.Excel.Range bottomRight = excelSheet.Cells[_Events.Count + 1 + rowOffset, LOG_COLUMNS_COUNT];
                Microsoft.Office.Interop.Excel.Range destinationRange = excelSheet.Range[topLeft, bottomRight];

                // Set data in destination range
                destinationRange.Value2 = data;

                excelSheet.Columns.AutoFit();

                // Use SaveAs to write workbook to the file
                excelSheet.SaveAs(writePath, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            finally
            {
                excelApp.Quit();
            }
        }

        private void FillEventLogLine(object[,] data, int dataIndex)
        {
            for (int i = 0; i < _LogEventLinesProperties.Count; i++)
            {
                switch (_LogEventLinesProperties[i])
                {
                    case EventProperties.EVENT_TYPE:
                        data[dataIndex, i] = _Events[dataIndex - 1].TypeString;
                        break;
                    case EventProperties.PROCESS_GUID:
                        data[dataIndex, i] = _Events[dataIndex - 1].GUID;
                        break;
                    case EventProperties.EVENT:
                        data[dataIndex, i] = _Events[dataIndex - 1].Message;
                        break;
                    case EventProperties.PARENT_GUID:
                        data[dataIndex, i] = _Events[dataIndex - 1].ParentGUID;
                        break;
                    case EventProperties.PARENT_NAME:
                        data[dataIndex, i] = _Events[dataIndex - 1].ParentName;
                        break;
                    case EventProperties.PARENT_PROFILE:
                        data[dataIndex, i] = _Events[dataIndex - 1].ParentProfile;
                        break;
                    case EventProperties.SUMMARY:
                        data[dataIndex, i] = _Events[dataIndex - 1].Summary;
                        break;
                    default:
                        break;
                }
            }
        }

        private void WriteLogEvent(StreamWriter sw, LogEvent @event)
        {
            for (int i = 0; i < _LogEventLinesProperties.Count; i++)
            {
                switch (_LogEventLinesProperties[i])
                {
                    case EventProperties.EVENT_TYPE:
                        sw.Write(@event.TypeString);
                        break;
                    case EventProperties.PROCESS_GUID:
                        sw.Write(@event.GUID);
                        break;
                    case EventProperties.EVENT:
                        sw.Write(@event.Message);
                        break;
                    case EventProperties.PARENT_GUID:
                        sw.Write(@event.ParentGUID);
                        break;
                    case EventProperties.PARENT_NAME:
                        sw.Write(@event.ParentName);
                        break;
                    case EventProperties.PARENT_PROFILE:
                        sw.Write(@event.ParentProfile);
                        break;
                    case EventProperties.SUMMARY:
                        sw.Write(@event.Summary);
                        break;
                    default:
                        break;
                }

                sw.Write(",");
            }

            sw.Write(sw.NewLine);
        }

        private void DeclareHeaderLine(List<string> headerLineItems, object[,] data)
        {
            for (int i = 0; i < headerLineItems.Count; i++)
            {
                data[0, i] = headerLineItems[i];
            }
        }

        private void WriteHeaderLine(List<string> headerLineItems, StreamWriter sw)
        {
            for (int i = 0; i < headerLineItems.Count; i++)
            {
                if (i != headerLineItems.Count - 1)
                {
                    sw.Write(headerLineItems[i] + ",");
                }
                else
                {
                    sw.Write(headerLineItems[i] + sw.NewLine);
                    sw.WriteLine();
                }
            }
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmbFileMode = new System.Windows.Forms.ComboBox();
            this.lblFileMode = new System.Windows.Forms.Label();
            this.lblDataFilter = new System.Windows.Forms.Label();
            this.cmbAllowedEventsTypes = new System.Windows.Forms.ComboBox();
            this.cmbLogWindowVisibility = new System.Windows.Forms.ComboBox();
            this.lblAvailable = new System.Windows.Forms.Label();
            this.tbSaveLoad = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            //
            // cmbFileMode
            //
            this.cmbFileMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFileMode.FormattingEnabled = true;
            this.cmbFileMode.Items.AddRange(new object[] {
            "albl_VisibilityHidden",
            "albl_VisibilityVisible"});
            this.cmbFileMode.Location = new System.Drawing.Point(187, 63);
            this.cmbFileMode.Name = "cmbFileMode";
            this.cmbFileMode.Size = new System.Drawing.Size(126, 21);
            this.cmbFileMode.TabIndex = 31;
            this.cmbFileMode.SelectedIndexChanged += new System.EventHandler(this.cmbFileMode_SelectedChanged);
            //
            // lblFileMode
            //
            this.lblFileMode.AutoSize = true;
            this.lblFileMode.Location = new System.Drawing.Point(3, 66);
            this.lblFileMode.Name = "lblFileMode";
            this.lblFileMode.Size = new System.Drawing.Size(113, 13);
            this.lblFileMode.TabIndex = 30;
            this.lblFileMode.Text = "albl_DataVisibilityMode";
            //
            // lblDataFilter
            //
            this.lblDataFilter.AutoSize = true;
            this.lblDataFilter.Location = new System.Drawing.Point(3, 39);
            this.lblDataFilter.Name = "lblDataFilter";
            this.lblDataFilter.Size = new System.Drawing.Size(120, 13);
            this.lblDataFilter.TabIndex = 29;
            this.lblDataFilter.Text = "albl_VisibleDataFilter";
            //
            // cmbAllowedEventsTypes
            //
            this.cmbAllowedEventsTypes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAllowedEventsTypes.FormattingEnabled = true;
            this.cmbAllowedEventsTypes.Items.AddRange(new object[] {
            "albl_TypeAll",
            "albl_Info",
            "albl_Error",
            "albl_Warning"});
            this.cmbAllowedEventsTypes.Location = new System.Drawing.Point(187, 36);
            this.cmbAllowedEventsTypes.Name = "cmbAllowedEventsTypes";
            this.cmbAllowedEventsTypes.Size = new System.Drawing.Size(126, 21);
            this.cmbAllowedEventsTypes.TabIndex = 28;
            this.cmbAllowedEventsTypes.SelectedIndexChanged += new System.EventHandler(this.cmbAllowedEventsTypes_SelectedChanged);
            //
            // cmbLogWindowVisibility
            //
            this.cmbLogWindowVisibility.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLogWindowVisibility.FormattingEnabled = true;
            this.cmbLogWindowVisibility.Items.AddRange(new object[] {
            "albl_VisibilityVisible",
            "albl_VisibilityHidden"});
            this.cmbLogWindowVisibility.Location = new System.Drawing.Point(187, 9);
            this.cmbLogWindowVisibility.Name = "cmbLogWindowVisibility";
            this.cmbLogWindowVisibility.Size = new System.Drawing.Size(126, 21);
            this.cmbLogWindowVisibility.TabIndex = 27;
            this.cmbLogWindowVisibility.SelectedIndexChanged += new System.EventHandler(this.cmbLogWindowVisibility_SelectedChanged);
            //
            // lblAvailable
            //
            this.lblAvailable.AutoSize = true;
            this.lblAvailable.Location = new System.Drawing.Point(3, 12);
            this.lblAvailable.Name = "lblAvailable";
            this.lblAvailable.Size = new System.Drawing.Size(76, 13);
            this.lblAvailable.TabIndex = 26;
            this.lblAvailable.Text = "albl_OpenExcel";
            //
            // tbSaveLoad
            //
            this.tbSaveLoad.Location = new System.Drawing.Point(126, 88);
            this.tbSaveLoad.Name = "tbSaveLoad";
            this.tbSaveLoad.Size = new System.Drawing.Size(51, 20);
            this.tbSaveLoad.TabIndex = 32;
            this.tbSaveLoad.Visible = false;
            this.tbSaveLoad.TextChanged += new System.EventHandler(this.tbSaveLoad_TextChanged);
            //
            // Log
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tbSaveLoad);
            this.Controls.Add(this.cmbFileMode);
            this.Controls.Add(this.lblFileMode);
            this.Controls.Add(this.lblDataFilter);
            this.Controls.Add(this.cmbAllowedEventsTypes);
            this.Controls.Add(this.cmbLogWindowVisibility);
            this.Controls.Add(this.lblAvailable);
            this.MaximumSize = new System.Drawing.Size(320, 93);
            this.MinimumSize = new System.Drawing.Size(320, 93);
            this.Name = "Log";
            this.Size = new System.Drawing.Size(320, 93);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
