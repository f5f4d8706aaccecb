/*
 * Hosts the Tekla Structures dialog that exports beams from the open model, together with helpers
 * that find machine-data folders, read options and sort names. On construction it checks the model
 * connection, localizes the form, creates an "Exported" folder under the model path and sets the
 * separator and profile choices from the combo boxes. Run copies dialog values into fields and
 * starts backgroundWorker1, whose DoWork collects beams, copies the cut sizes into _partData and
 * hands everything to FrameExport. ProgressChanged and RunWorkerCompleted then update the bar and
 * the result text on the UI thread. A second worker loads the machine workbook whenever the
 * machine path text changes, then fills and selects the machine combo, and the Filter tab reads
 * and writes a GROUP_NAME user property on bolt groups.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using pelnovel;
using Tekla.Structures;
using Tekla.Structures.Dialog;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Color = System.Drawing.Color;
using Filter = pelnovel.Filter;
using ModelObjectSelector = Tekla.Structures.Model.UI.ModelObjectSelector;
using Operation = Tekla.Structures.Model.Operations.Operation;

namespace CS_Steel_Frame_Export_ZALSATRO
{
    /// <summary>
    /// Apply, GetAttributeValue and SetAttributeValue come from ApplicationFormBase; the controls
    /// given an attribute name through structuresExtender in InitializeComponent are the values
    /// that take part in saving and loading.
    /// </summary>
    public class SteelFrameExportForm : ApplicationFormBase
    {
        /// <summary>
        /// Shared upper bound for the progress bar; DoWork sets it to 100 before each export and
        /// ProgressChanged clamps to it. Being static, it is shared by every instance of the form.
        /// </summary>
        public static int ProgressBarMaxVal { get; set; }

        /// <summary>
        /// Cut sizes and separators for the export; SetupAlbenorSplittedPoints fills it on the
        /// worker thread just before it is handed to FrameExport.
        /// </summary>
        private readonly AlbenorToolData _partData = new AlbenorToolData();
        /// <summary>
        /// Static count shown in the completion text; buttonRun_Click resets it to 0 before each
        /// run and RunWorkerCompleted reads it.
        /// </summary>
        public static int ExportedSticksCount = 0;
        private readonly Model _myModel;
        private readonly LogFile _myLogFile;
        /// <summary>
        /// Points to myClose; invoked when Tekla Structures reports that it is exiting.
        /// </summary>
        private CloseDialog _MyCloseDialog;
        /// <summary>
        /// Points to FormMessageBoxMethod so that Exception can invoke it on the UI thread.
        /// </summary>
        private readonly FormMessageBox _myFormMessageBox;
        private readonly ArrayList KeysPressedArrayList = new ArrayList();
        private ToolTip _myToolTip;
        /// <summary>
        /// Export folder; starts as the model path plus \Exported, changes through the folder
        /// dialog, and is recreated if missing by Read and by the folder link.
        /// </summary>
        string _rootFolder = string.Empty;
        /// <summary>
        /// Full path of ERRORSandWARNINGS.txt inside _rootFolder; Read sets it on each run and the
        /// error-log link opens it.
        /// </summary>
        private string _myExportedFilePath = string.Empty;
        private StreamWriter _myLogFileStreamWriter;
        private List<string> _machineSheets;
        /// <summary>
        /// Set by the KeyDown handler ControlNoChars and read by the KeyPress handler NoChars
        /// during the same keystroke, where true swallows the character.
        /// </summary>
        private bool _blockPasting;
        /// <summary>
        /// Set when the machine path changes while backgroundWorker2 is still loading; its
        /// completion handler then starts a fresh load.
        /// </summary>
        private bool _reloadMachines;
        /// <summary>
        /// Frame separator behind FrameSetSeparator; set by
        /// comboBoxFrameSeparator_SelectedIndexChanged.
        /// </summary>
        private string _separator;

        /// <summary>
        /// Trims dots from both ends on set, so "..ABC." is stored as "ABC"; setting null throws
        /// from Trim.
        /// </summary>
        private string GroupFolderName
        {
            get
            {
                return _groupFolderName;
            }
            set
            {
                _groupFolderName = value.Trim(new char[] { ('.') });
            }
        }

        /// <summary>
        /// Holds the folder paths returned by FileLocator.BuildDirectoryList, filled in the
        /// constructor by SetupProfileDatabase.
        /// </summary>
        private List<string> sheets
        {
            get
            {
                return _machineSheets;
            }

            set
            {
                _machineSheets = value;
            }
        }

        /// <summary>
        /// Exposes the progress controls to code holding this form, such as the FrameExport built
        /// in DoWork, which receives the form as an argument.
        /// </summary>
        public ProgressBar GetProgressBar { get { return ProgressBar; } }
        public Label GetLabelProgressBar { get { return LabelProgressBar; } }
        public string FrameSetSeparator { get { return _separator; } set { _separator = value; } }
        /// <summary>
        /// Only its NumberDecimalSeparator is changed, by textBoxDecimalSeparator_TextChanged; it
        /// is passed to FrameExport and its separator is copied into _partData.
        /// </summary>
        public NumberFormatInfo NumberFormat { get; set; }

        /// <summary>
        /// True means the export may go ahead: DoWork stores the result of SelectedObjects here,
        /// and RunWorkerCompleted shows the success text only while it is true.
        /// </summary>
        private bool isAbortBoolean = true;

        /// <summary>
        /// Snapshot of the abort checkbox taken when Run is pressed, so the worker does not read
        /// the control.
        /// </summary>
        private bool IsChekBatchExportChecked;
        /// <summary>
        /// Mirrors numericBatchStick, whose designer default is also 1000 and whose range is 1 to
        /// 10000.
        /// </summary>
        private int MaximumBatchSticks = 1000;
        /// <summary>
        /// Set from comboBoxExportProfile: index 1 gives DefaultProfile, any other index, including
        /// no selection, gives Profile.
        /// </summary>
        public ProfileType ExportProfileType { get; set; }
        /// <summary>
        /// Copied from cbPartFile when Run is pressed.
        /// </summary>
        public bool SingleMemberPerLine { get; set; }
        /// <summary>
        /// Holds the Events object registered in the constructor for the Tekla Structures exit
        /// notification.
        /// </summary>
        public Events TSEvents { get; protected set; }

        private string _groupFolderName = string.Empty;


        /// <summary>
        /// Localizer built in the constructor from an embedded resource name; it translates the
        /// form and supplies the message texts looked up by key.
        /// </summary>
        private PrivoRix mylocalization;

        #region Identifiers

        private const string IdentifierFileSaveLoadName = "ext_howicktools";

        /// <summary>
        /// Same text as the "standard" literals compared case-insensitively in the group-folder
        /// handlers.
        /// </summary>
        const string IdentifierDefaultString = "standard";

        #endregion

        /// <summary>
        /// Reader for the sheet names and workbooks of the machine file, used by AllMachines and
        /// backgroundWorker2_DoWork.
        /// </summary>
        private ReadFile myReadFile;
        /// <summary>
        /// Replaced by a new MachinesData each time a machine load starts; it stays null until the
        /// first load, which buttonRun_Click's catch then reports as a read error.
        /// </summary>
        private MachinesData myMachData;
        /// <summary>
        /// Index of comboBox1 (F, J or K) captured on Run and passed to FrameExport.
        /// </summary>
        private int defaultMachine;

        /// <summary>
        /// Order matters: designer controls must exist before InitializeForm and localization run,
        /// and the three handler calls at the end need NumberFormat, created first.
        /// </summary>
        public SteelFrameExportForm()
        {
            NumberFormat = new NumberFormatInfo();
            InitializeComponent();

            SetupProfileDatabase();
            InitializeForm();

            labelProtectedVersion.Text = Constants.GetProtectedVersion();
            _myModel = new Model();
            // Without a connection nothing can be exported, so the process exits with code -1
            // after the message instead of showing the form.
            if (!_myModel.GetConnectionStatus())
            {
                MessageBox.Show(
                    "Tekla Structures is not running. Please start Tekla Structures and then run the macro.",
                    "Tekla", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Environment.Exit(-1);
            }

            string mydrawingEditorType = string.Empty;
            TeklaStructuresSettings.GetAdvancedOption("DotNETCultureCode", ref mydrawingEditorType);
            mylocalization =
                    new PrivoRix("CS_Steel_Frame_Export_ZALSATRO.CS_Steel_Frame_Export_ML091CSLoc");
            mylocalization.Localize(this);
            _myLogFile = new LogFile(mylocalization);

            _MyCloseDialog = myClose;
            TSEvents = new Events();

            //Register for Tekla External Application Exit
            TSEvents.TeklaStructuresExit += new Events.TeklaStructuresExitDelegate(OnTeklaStructuresExit);

            TSEvents.Register();

            LabelProgressBar.Text = string.Empty;

            ModelInfo myInfo = _myModel.GetInfo();
            // CreateDirectory does nothing when the folder already exists, so reopening the form
            // on the same model is harmless.
            _rootFolder = myInfo.ModelPath + @"\Exported";
            Directory.CreateDirectory(_rootFolder);
            linkLabelFolderPath.Text = _rootFolder;

            _myFormMessageBox = FormMessageBoxMethod;

            SingleMemberPerLine = false;

            // Called directly so FrameSetSeparator, ExportProfileType and NumberFormat have values
            // before the user touches the combos; none has a selection yet (index -1), so each
            // takes its default branch: the culture's list separator, Profile, and the culture's
            // currency decimal separator.
            comboBoxFrameSeparator_SelectedIndexChanged(this, new EventArgs());
            comboBoxFrameExport_SelectedIndexChanged(this, new EventArgs());
            textBoxDecimalSeparator_TextChanged(this, new EventArgs());
            myReadFile = new ReadFile(mylocalization);
        }

        #region Event handlers

        /// <summary>
        /// Close must run on the form's thread; Invoke marshals it there from the thread that
        /// raised the exit event.
        /// </summary>
        private void myClose()
        {
            Invoke(new MethodInvoker(Close));
        }

        private void OnTeklaStructuresExit()
        {
            _MyCloseDialog.Invoke();
        }

        /// <summary>
        /// Shows the message owned by this form; reached through _myFormMessageBox.
        /// </summary>
        public DialogResult FormMessageBoxMethod(MessagesObject myMessage)
        {
            return MessageBox.Show(this, myMessage.MessageString, myMessage.HeaderString, myMessage.MessageButton);
        }

        /// <summary>
        /// Captures UI state into fields on the UI thread, then starts backgroundWorker1; Run and
        /// the folder button stay disabled until RunWorkerCompleted, or are re-enabled at once when
        /// the run cannot start.
        /// </summary>
        private void buttonRun_Click(object sender, EventArgs e)
        {
            IsChekBatchExportChecked = checkBoxAbortExporting.Checked;

            string myString2 = GetAttributeValue<string>(_txtSwageSize);
            string myString1 = GetAttributeValue<string>(_txtNotchCutSize);
            string myString3 = GetAttributeValue<string>(_txtLipCutSize);

            try
            {
                // A failure here is logged together with the three size texts and does not stop
                // the run.
                Apply();
            }
            catch (Exception exception)
            {
                _myLogFile.WriteWarning("Exception caught while saving these properties:");
                _myLogFile.WriteExtraInfoLine("Notch Cut Size: " + myString1);
                _myLogFile.WriteExtraInfoLine("Lip Cut Size: " + myString2);
                _myLogFile.WriteExtraInfoLine("Notch Cut Size: " + myString1);
                _myLogFile.WriteExtraInfoLine("Swage Size: " + myString3);
                exception.ToString();
            }

            // ProgressChanged adds to the current value, so each run must start the bar at 0.
            ProgressBar.Value = 0;
            ExportedSticksCount = 0;
            ButtonRun.Enabled = false;
            ButtonOpenFolder.Enabled = false;
            LabelProgressBar.Text = @"RUNNING...     (Please wait until a message box appears before you click on Tekla)";
            linkLabelShowErrorLogFile.Visible = false;

            SingleMemberPerLine = cbPartFile.Checked;
            defaultMachine = comboBox1.SelectedIndex;
            try
            {
                // Throws while no machine file has been loaded, since myMachData is still null;
                // the catch below then re-enables the buttons and shows the read-error message.
                myMachData.SelectedMachine = cbItemMachines.SelectedIndex;

                // If a previous run is still busy nothing starts, and the buttons stay disabled
                // until that run completes.
                if (!backgroundWorker1.IsBusy)
                {
                    if (myMachData.IsSelectedMachineOk())
                        backgroundWorker1.RunWorkerAsync();
                    else
                    {
                        ButtonRun.Enabled = true;
                        ButtonOpenFolder.Enabled = true;
                        MessageBox.Show(this, mylocalization.GetText("MsgSelectedMachineNotOk"),
                                        Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ToString();

                ButtonRun.Enabled = true;
                ButtonOpenFolder.Enabled = true;
                MessageBox.Show(this, mylocalization.GetText("MsgErrorThisFileCannotBeRead"),
                                        Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Lets code off the UI thread show a message box: Invoke runs FormMessageBoxMethod on the
        /// form's thread, blocks until the user answers and returns the pressed button.
        /// </summary>
        private DialogResult Exception(string txt1, string txt2, MessageBoxButtons txt3)
        {
            var myMessage = new MessagesObject
            {
                HeaderString = txt2,
                MessageString = txt1,
                MessageButton = txt3
            };

            return (DialogResult)Invoke(_myFormMessageBox, myMessage);
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Both radio buttons share this handler. The choice is written into the hidden
        /// _batchNumberTextBox, 0 for selected pieces and 1 for the whole model, so it is stored
        /// with the saved attributes; saveLoadAttributes_AttributesLoaded turns it back into a
        /// radio selection.
        /// </summary>
        private void checkBoxOneOutputFile_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonSelPieces.Checked)
            {
                SetAttributeValue(_batchNumberTextBox, 0);
            }
            else
            {
                SetAttributeValue(_batchNumberTextBox, 1);
            }
        }

        /// <summary>
        /// Any stored value other than 0 selects radioAllInProject.
        /// </summary>
        private void saveLoadAttributes_AttributesLoaded(object sender, EventArgs e)
        {
            if (GetAttributeValue<int>(_batchNumberTextBox) == 0)
            {
                radioButtonSelPieces.Checked = true;
            }
            else
            {
                radioAllInProject.Checked = true;
            }
        }

        /// <summary>
        /// Runs on the worker thread. Order: reset the log counters, ensure the export folder and
        /// set the log path (Read), copy the cut sizes, build FrameExport, collect objects, and
        /// export only when SelectedObjects returned true. The final report passes 100, which
        /// ProgressChanged clamps to a full bar.
        /// </summary>
        private void DoWork(object sender, DoWorkEventArgs e)
        {
            const int AppProgessBarMaxVal = 100;
            SteelFrameExportForm.ProgressBarMaxVal = AppProgessBarMaxVal;
            _myLogFile.Errors = 0;
            _myLogFile.Warnings = 0;

            Read();
            SetupAlbenorSplittedPoints();

            // create the frame export
            var frameExport = new FrameExport(_myModel, mylocalization, backgroundWorker1, _myLogFile, this, _rootFolder, _partData, ExportProfileType, NumberFormat, FrameSetSeparator,
                SingleMemberPerLine, IsChekBatchExportChecked, _myExportedFilePath, MaximumBatchSticks, myMachData, defaultMachine);

            isAbortBoolean = SelectedObjects(out var listObjectList);
            _filter1.ModelObjectsByFilterFromApp(listObjectList);

            if (isAbortBoolean)
                frameExport.ExportFrame(listObjectList);

            backgroundWorker1.ReportProgress(SteelFrameExportForm.ProgressBarMaxVal, mylocalization.GetText("Done"));
        }

        /// <summary>
        /// Collects beams into list and returns false as soon as one has out-of-date numbering. In
        /// selection mode only Beam objects from the current selection are taken; otherwise the
        /// model's BEAM type query is used. The failing object is still added before the loop
        /// stops: with three selected beams where the second is not numbered, list holds two beams
        /// and the result is false. Null entries are skipped, and an empty selection returns true
        /// with an empty list.
        /// </summary>
        private bool SelectedObjects(out List<ModelObject> list)
        {
            var test = true;

            list = new List<ModelObject>();
            if (radioButtonSelPieces.Checked)
            {
                var enumerator = new ModelObjectSelector().GetSelectedObjects();
                while (enumerator.MoveNext() && test)
                {
                    if (enumerator.Current == null) continue;

                    var beam = enumerator.Current as Beam;
                    if (beam != null)
                    {
                        test = Operation.IsNumberingUpToDate(enumerator.Current);
                        list.Add(enumerator.Current);
                    }
                }
            }
            else
            {
                var enumerator = _myModel.GetModelObjectSelector().GetAllObjectsWithType(ModelObject.ModelObjectEnum.BEAM);
                while (enumerator.MoveNext() && test)
                {
                    if (enumerator.Current == null) continue;
                    test = Operation.IsNumberingUpToDate(enumerator.Current);
                    list.Add(enumerator.Current);
                }
            }
            return test;
        }


        /// <summary>
        /// e.ProgressPercentage is treated as an increment on the current value, not as an absolute
        /// percentage. If the sum would pass ProgressBarMaxVal the bar is pinned at the maximum: at
        /// 90 with an increment of 20 the value becomes 100. e.UserState must not be null, since
        /// its text goes into the label.
        /// </summary>
        private void ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Safeguard if calculated progressbar val is higher than max value possible
            if (ProgressBar.Value + e.ProgressPercentage > ProgressBarMaxVal)
                ProgressBar.Value = ProgressBarMaxVal;
            else if (ProgressBar.Value + e.ProgressPercentage <= ProgressBar.Maximum)
                ProgressBar.Value = ProgressBar.Value + e.ProgressPercentage;

            ProgressBar.Maximum = ProgressBarMaxVal;

            ProgressBar.Step = e.ProgressPercentage;
            ProgressBar.PerformStep();
            LabelProgressBar.Text = e.UserState.ToString();
        }

        /// <summary>
        /// Runs on the UI thread. The success text needs both isAbortBoolean and no worker
        /// exception; otherwise the failure text is shown. An error count takes precedence over
        /// warnings when text is appended, and either one reveals the error-log link. Close is
        /// re-enabled here because checkStrings may have disabled it.
        /// </summary>
        private void RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (isAbortBoolean && e.Error == null)
                LabelProgressBar.Text =
                    string.Format(mylocalization.GetText("MsgOperationCompletedSucesfuly") + "\n" +
                                  mylocalization.GetText("MsgSticksHaveBeenExported") +
                                  @"(Total of {0} Sticks)", ExportedSticksCount);
            else
                LabelProgressBar.Text = mylocalization.GetText("MsgOperationFailed") + "\n" +
                                        mylocalization.GetText("MsgMakeSureSelectedExportFolder") + ".";

            if (_myLogFile.Errors > 0)
            {
                LabelProgressBar.Text += mylocalization.GetText("MsgOperationCompletedButErrorsOccurred") +
                                         @"(" + mylocalization.GetText("ExportLogFileCreated");
                linkLabelShowErrorLogFile.Visible = true;
            }
            else
            {
                if (_myLogFile.Warnings > 0)
                {
                    LabelProgressBar.Text += mylocalization.GetText("MsgOperationCompletedButWarningsOccurred");
                    linkLabelShowErrorLogFile.Visible = true;
                }
            }
            ButtonRun.Enabled = true;
            ButtonOpenFolder.Enabled = true;
            ButtonClose.Enabled = true;
        }

        /// <summary>
        /// explorer /select opens the parent folder with _rootFolder highlighted; the folder is
        /// recreated first so the link still works after it was deleted.
        /// </summary>
        private void linkLabelFolderPath_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            var myProcess = new Process {StartInfo = {FileName = "explorer.exe"}};
            if (!Directory.Exists(_rootFolder))
                Directory.CreateDirectory(_rootFolder);

            myProcess.StartInfo.Arguments = string.Format("/select,\"{0}\"", _rootFolder);

            myProcess.Start();
        }

        /// <summary>
        /// Does nothing while no log file exists, for example before the first run, when the path
        /// is still empty.
        /// </summary>
        private void linkLabelShowErrorLogFile_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            var myProcess = new Process();
            myProcess.StartInfo.FileName = @"Notepad.exe";

            if (File.Exists(_myExportedFilePath))
            {
                myProcess.StartInfo.Arguments = _myExportedFilePath;
                myProcess.Start();
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Starts the dialog at the current export folder; on OK the status and bar are reset so
        /// results from the previous folder are not shown.
        /// </summary>
        private void linkLabelFolderLoc_LinkClicked(object sender, EventArgs e)
        {
            ResultFolderBrowserDialog.SelectedPath = _rootFolder;
            var dialogResult = ResultFolderBrowserDialog.ShowDialog();
            if (dialogResult == DialogResult.OK)
            {
                _rootFolder = ResultFolderBrowserDialog.SelectedPath;
                linkLabelFolderPath.Text = _rootFolder;
                linkLabelShowErrorLogFile.Visible = false;
                LabelProgressBar.Text = "ready";
                ProgressBar.Value = 0;
            }
        }

        /// <summary>
        /// Combo items are added here, after localization, so their texts come from the localizer.
        /// Setting index 0 fires the separator handlers again, and index 0 still means the culture
        /// defaults.
        /// </summary>
        private void SteelFrameExportForm_Load(object sender, EventArgs e)
        {
            comboBoxDecimalSeparator.Items.AddRange(new object[]
                                                        {
                                                            mylocalization.GetText("comboDecimalSeparatorNotSelect"),
                                                            mylocalization.GetText("comboDecimalSeparatorComma") + @" (.)",
                                                            mylocalization.GetText("comboDecimalSeparatorShowSetting") +
                                                            @" (,)"
                                                        });

            comboBoxFrameSeparator.Items.AddRange(new object[]
                                                      {
                                                          mylocalization.GetText("comboDecimalSeparatorNotSelect"),
                                                          mylocalization.GetText("comboDecimalSeparatorShowSetting") +
                                                          @" (,)",
                                                          mylocalization.GetText("ComboFrameSeparatorShowSetting") +
                                                          @" (;)"
                                                      });

            comboBoxFrameSeparator.SelectedIndex = 0;
            comboBoxExportProfile.SelectedIndex = 0;
            comboBoxDecimalSeparator.SelectedIndex = 0;

            _myToolTip = new ToolTip();
            _myToolTip.AutoPopDelay = 5000;
            _myToolTip.InitialDelay = 500;
            _myToolTip.ReshowDelay = 10;
            _myToolTip.ShowAlways = true;
            SetAlbenorDefaultValues();

            // Selects each tab once and returns to the first, so every page has been shown before
            // the user works with the form.
            for (var i = 1; i < tabControl1.TabCount; i++)
            {
                tabControl1.SelectedIndex = i;
            }

            tabControl1.SelectedIndex = 0;
        }

        /// <summary>
        /// An empty size box gets its default as whole millimetres, for example a default of 12.4
        /// becomes "12mm" because the "#" format drops decimals. A filled _txtNotchCutSize or
        /// _txtSwageSize is written back to its attribute; _txtLipCutSize is instead written to its
        /// attribute only when it was empty and got the default.
        /// </summary>
        private void SetAlbenorDefaultValues()
        {
            // Notch Cut
            // Lip Cut
            // Swage Cut
            if (string.IsNullOrEmpty(GetAttributeValue<string>(_txtNotchCutSize)))
                _txtNotchCutSize.Text = string.Format("{0}mm",
                                                      AlbenorToolData.DefaultNotchCutSize.ToString("#"));
            else
                SetAttributeValue(_txtNotchCutSize, _txtNotchCutSize.Text);

            if (string.IsNullOrEmpty(GetAttributeValue<string>(_txtLipCutSize)))
            {
                _txtLipCutSize.Text = string.Format("{0}mm",
                                                    AlbenorToolData.DefaultLipCutSize.ToString("#"));
                SetAttributeValue(_txtLipCutSize, _txtLipCutSize.Text);
            }

            if (string.IsNullOrEmpty(GetAttributeValue<string>(_txtSwageSize)))
                _txtSwageSize.Text = string.Format("{0}mm",
                                                    AlbenorToolData.DefaultSwageSize.ToString("#"));
            else
                SetAttributeValue(_txtSwageSize, _txtSwageSize.Text);
        }

        /// <summary>
        /// Converts the three size texts into numbers on _partData. Empty text, or text that
        /// SomethingIsWrong accepts, gives the default; otherwise the text is parsed with the
        /// current culture, and text that does not parse leaves the previous value. For example "8"
        /// gives 8, while "10mm" fails to parse and keeps whatever _partData held.
        /// </summary>
        private void SetupAlbenorSplittedPoints()
        {
            // Get values from UI
            var myNotchCutValue = GetAttributeValue<string>(_txtNotchCutSize);
            // _txtSwageSize is the lip box (cutSizeLip, beside "Lip Cut Size"), _txtLipCutSize the swage box.
            var myLipCutValue = GetAttributeValue<string>(_txtSwageSize);
            var mySwageValue = GetAttributeValue<string>(_txtLipCutSize);

            // Assign Notch Cut Size
            // Validate length
            if (myNotchCutValue.Length == 0 || SomethingIsWrong(myNotchCutValue))
                _partData.NotchCutSize = AlbenorToolData.DefaultNotchCutSize;
            else
            {
                double val;
                if (double.TryParse(myNotchCutValue, out val))
                    _partData.NotchCutSize = val;
            }

            // Assign Lip Cut Size
            // Validate length
            if (myLipCutValue.Length == 0 || SomethingIsWrong(myLipCutValue))
                _partData.LipCutSize = AlbenorToolData.DefaultLipCutSize;
            else
            {
                double val;
                if (double.TryParse(myLipCutValue, out val))
                    _partData.LipCutSize = val;
            }

            // Assign Swage Size
            // Validate length
            if (mySwageValue.Length == 0 || SomethingIsWrong(mySwageValue))
                _partData.SwageSize = AlbenorToolData.DefaultSwageSize;
            else
            {
                double val;
                if (double.TryParse(mySwageValue, out val))
                    _partData.SwageSize = val;
            }

            // Assign Splitted Points
            _partData.FrameSeparator = FrameSetSeparator;

            // Both separators come from the combo handlers, so they reflect the choices made
            // before Run was pressed.
            _partData.DecimalSeparator = NumberFormat.NumberDecimalSeparator;
        }

        /// <summary>
        /// Returns false only when the folder path is rejected with an ArgumentException; other
        /// exceptions from creating the folder are not caught here. The log path is set even when
        /// the folder already existed.
        /// </summary>
        private bool Read()
        {
            var boolF = true;
            try
            {
                if (!Directory.Exists(_rootFolder))
                    Directory.CreateDirectory(_rootFolder);
                _myExportedFilePath = _rootFolder + @"\ERRORSandWARNINGS.txt";
            }
            catch (ArgumentException)
            {
                MessageBox.Show(mylocalization.GetText("MsgSelectedExportPathInvalid") + "\n\n" +
                                mylocalization.GetText("MsgMakeSureSelectedExportFolder"));
                boolF = false;
            }
            return boolF;
        }

        /// <summary>
        /// Flushes and closes the log writer if one is open, then clears the field so a second call
        /// does nothing.
        /// </summary>
        private void Dispose()
        {
            if (_myLogFileStreamWriter != null)
            {
                _myLogFileStreamWriter.Flush();
                _myLogFileStreamWriter.Close();
                _myLogFileStreamWriter = null;
            }
        }

        /// <summary>
        /// KeyDown handler of the three size boxes; it decides in _blockPasting whether NoChars
        /// swallows the following KeyPress. V and C always pass; a period passes once and only
        /// after at least one character; top-row digits (48 to 57), number-pad digits (96 to 105)
        /// and Backspace pass; anything else is blocked, and any key with Shift held is blocked.
        /// For example "." typed into "12" passes, but into "12.5" or an empty box it is blocked.
        /// The do/while(false) only gives the checks a break target.
        /// </summary>
        private void ControlNoChars(object sender, KeyEventArgs e)
        {
            _blockPasting = false;

            var textBox = sender as TextBox;
            KeysPressedArrayList.Add(e.KeyCode);

            do
            {
                if (e.KeyCode == Keys.V || e.KeyCode == Keys.C)
                {
                    _blockPasting = false;
                    break;
                }

                #region Validate Decimal Separator
                if (textBox != null)
                    if (e.KeyCode == Keys.Decimal ||
                        e.KeyCode == Keys.OemPeriod)
                    {
                        if (!textBox.Text.Contains("."))
                            if (textBox.Text.Length > 0)
                            {
                                _blockPasting = false;
                                break;
                            }
                    }

                #endregion

                if (((int)e.KeyCode < 48 || (int)e.KeyCode > 57) &&
                    ((int)e.KeyCode < 96 ||
                     (int)e.KeyCode > 105) &&
                    e.KeyCode != Keys.Back)
                {
                    _blockPasting = true;
                }
            }
            while (false);

            if (Control.ModifierKeys == Keys.Shift)
            {
                _blockPasting = true;
            }

            // When the current text has the form SomethingIsWrong accepts and the key is not
            // blocked, the box is emptied.
            if (textBox != null)
            {
                if (SomethingIsWrong(textBox.Text))
                {
                    if (!_blockPasting) textBox.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// Setting Handled stops the character from reaching the box; KeyDown has already run for
        /// the same keystroke and set the flag.
        /// </summary>
        private void NoChars(object sender, KeyPressEventArgs e)
        {
            if (_blockPasting)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Returns true only for text longer than two characters that starts with a comma, ends
        /// with "mm", and whose characters from index 1, Length - 2 of them, parse as a double in
        /// the current culture; everything else, including empty text, gives false.
        /// </summary>
        private bool SomethingIsWrong(string mySize)
        {
            var isOK = false;
            do
            {
                if (mySize.Length <= 2)
                    break;

                if (!(mySize.StartsWith(@",") && mySize.EndsWith(@"mm")))
                    break;

                double txtValue;

                if (double.TryParse(mySize.Substring(1, mySize.Length - 2), out txtValue))
                    isOK = true;
            } while (false);

            return isOK;
        }

        /// <summary>
        /// Closing the form ends the whole application, not just this window.
        /// </summary>
        private void FormKeyHandler(object sender, FormClosedEventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// Refills an emptied box with its default and writes it to the attribute when focus
        /// leaves, so the box is not left blank; the two handlers below do the same for their
        /// boxes.
        /// </summary>
        private void TextBoxLipLeave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(_txtLipCutSize.Text))
            {
                _txtLipCutSize.Text = string.Format("{0}mm",
                                                    AlbenorToolData.DefaultLipCutSize.ToString("#"));
                SetAttributeValue(_txtLipCutSize, _txtLipCutSize.Text);
            }
        }

        /// <summary>
        /// Same rule as TextBoxLipLeave, for _txtNotchCutSize.
        /// </summary>
        private void TextBoxNotchLeave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(_txtNotchCutSize.Text))
            {
                _txtNotchCutSize.Text = string.Format("{0}mm",
                                                    AlbenorToolData.DefaultNotchCutSize.ToString("#"));
                SetAttributeValue(_txtNotchCutSize, _txtNotchCutSize.Text);
            }
        }

        /// <summary>
        /// Same rule as TextBoxLipLeave, for _txtSwageSize.
        /// </summary>
        private void TextBoxSwageLeave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(_txtSwageSize.Text))
            {
                _txtSwageSize.Text = string.Format("{0}mm",
                                                    AlbenorToolData.DefaultSwageSize.ToString("#"));
                SetAttributeValue(_txtSwageSize, _txtSwageSize.Text);
            }
        }

        /// <summary>
        /// Returns true unless the notch, lip or swage size parses to a value below 5; text that
        /// does not parse is not checked. For example, notch 6 and lip 4 give false;
        /// notch 6 with an empty lip and swage gives true.
        /// </summary>
        private bool CheckMarkIfSomethingIsWrong()
        {
            var test = true;

            var textBoxNotch = !string.IsNullOrEmpty(_txtNotchCutSize.Text);
            double txtValue;

            if (textBoxNotch && double.TryParse(_txtNotchCutSize.Text, out txtValue))
            {
                // Plain assignment is enough here only because the notch check runs first; the
                // later checks can only set false.
                test = !(txtValue < 5.0);
            }

            var textBoxLip = !string.IsNullOrEmpty(_txtLipCutSize.Text);
            if (textBoxLip && double.TryParse(_txtLipCutSize.Text, out txtValue))
            {
                if (txtValue < 5.0)
                {
                    test = false;
                }
            }

            if (!string.IsNullOrEmpty(_txtSwageSize.Text))
                if (double.TryParse(_txtSwageSize.Text, out txtValue))
                    if (txtValue < 5)
                        test = false;

            return test;
        }

        /// <summary>
        /// Validating handler of the size boxes. The buttons are re-enabled first when all three
        /// values pass, then this box is reset to black with no tip, and it is marked red with the
        /// buttons disabled only if its own text parses below 5. For example leaving a box at "4"
        /// disables Run, Open Folder and Close; changing it to "6" re-enables them once the other
        /// boxes also pass. e.Cancel is not set, so focus still moves on.
        /// </summary>
        private void checkStrings(object sender, CancelEventArgs e)
        {
            var atextBox = (TextBox)sender;

            if (CheckMarkIfSomethingIsWrong())
            {
                ButtonRun.Enabled = true;
                ButtonOpenFolder.Enabled = true;
                ButtonClose.Enabled = true;
            }

            atextBox.ForeColor = Color.Black;
            toolTip1.SetToolTip(atextBox, string.Empty);
            double txtValue;

            if (string.IsNullOrEmpty(atextBox.Text) || !double.TryParse(atextBox.Text, out txtValue) || !(txtValue < 5.0))
                return;

            ButtonRun.Enabled = false;
            ButtonOpenFolder.Enabled = false;
            ButtonClose.Enabled = false;

            atextBox.ForeColor = Color.Red;

            toolTip1.SetToolTip(atextBox, mylocalization.GetText("MsgErrSizeValueAffectedMaterialModeling"));
        }

        /// <summary>
        /// The batch size can only be edited while the checkbox is ticked.
        /// </summary>
        private void checkBoxAbortExporting_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxAbortExporting.Checked)
            {
                numericBatchStick.Enabled = true;
            }
            else
            {
                numericBatchStick.Enabled = false;
            }
        }

        /// <summary>
        /// Wired to numericBatchStick.ValueChanged; the control's range keeps the value between 1
        /// and 10000.
        /// </summary>
        private void textBoxBatchSticks_TextChanged(object sender, EventArgs e)
        {
            MaximumBatchSticks = (int)numericBatchStick.Value;
        }

        /// <summary>
        /// Opens the help topic when F1 is pressed on the form.
        /// </summary>
        private void helpToolTip1_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            HelpViewer.DisplayHelpTopic("AlbenorFrameExport");
        }

        /// <summary>
        /// Index 1 gives a comma and index 2 a semicolon; index 0 and no selection (-1) use the
        /// current culture's list separator.
        /// </summary>
        private void comboBoxFrameSeparator_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (comboBoxFrameSeparator.SelectedIndex)
            {
                case 2:
                    FrameSetSeparator = ";";
                    break;
                case 1:
                    FrameSetSeparator = ",";
                    break;
                default:
                    FrameSetSeparator = CultureInfo.CurrentCulture.TextInfo.ListSeparator;
                    break;
            }
        }

        private void comboBoxFrameExport_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxExportProfile.SelectedIndex == 1)
            {
                ExportProfileType = ProfileType.DefaultProfile;
            }
            else
            {
                ExportProfileType = ProfileType.Profile;
            }
        }

        /// <summary>
        /// Wired to the decimal combo's SelectedIndexChanged. Index 1 gives "." and index 2 ",";
        /// otherwise the current thread culture's currency decimal separator is used, for example
        /// "," under a German culture.
        /// </summary>
        private void textBoxDecimalSeparator_TextChanged(object sender, EventArgs e)
        {
            switch (comboBoxDecimalSeparator.SelectedIndex)
            {
                case 2:
                    NumberFormat.NumberDecimalSeparator = @",";
                    break;
                case 1:
                    NumberFormat.NumberDecimalSeparator = @".";
                    break;
                default:
                    NumberFormat.NumberDecimalSeparator = Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;
                    break;
            }
        }

        /// <summary>
        /// The name "standard" marks mixed or unset group names (see ParentSelected), so Set Filter
        /// is disabled for it in any letter case.
        /// </summary>
        private void textBoxGroupFolderName_TextChanged(object sender, EventArgs e)
        {
            if (string.Compare(textBoxGroupFolderName.Text, "standard", true) == 0)
            {
                buttonSetFilter.Enabled = false;
            }
            else
                buttonSetFilter.Enabled = true;
        }

        /// <summary>
        /// Shows the GROUP_NAME of bolt groups in the name box. A preselection of bolt groups is
        /// used when present; otherwise the user picks one bolt group, and a group without the
        /// property gives an empty name. Both buttons are disabled while picking and restored in
        /// finally, where Set Filter stays off for "standard".
        /// </summary>
        private void buttonPickObject_Click(object sender, EventArgs e)
        {
            var picker1 = new Picker();

            try
            {
                buttonPickObject.Enabled = false;
                buttonSetFilter.Enabled = false;
                var selectEnumer = new ModelObjectSelector().GetSelectedObjects();
                var wasParentSelected = false;

                // Check if it has a preselected parent.
                var str = ParentSelected(selectEnumer, ref wasParentSelected);

                if (!wasParentSelected)
                {
                    // If not, await for user input.
                    label11.Text = mylocalization.GetText("selectParentString");
                    var selectedObject = picker1.PickObject(Picker.PickObjectEnum.PICK_ONE_BOLTGROUP);

                    if (selectedObject != null && !selectedObject.GetUserProperty("GROUP_NAME", ref str))
                        str = string.Empty;
                }

                textBoxGroupFolderName.Text = str;
                label11.Text = "ready";
            }
            catch (ApplicationException apEx)
            {
                //Pressed ESC key exception
                if (string.Compare(apEx.Message, "INTERRUPT", true) != 0) throw;

                // An interrupted pick leaves the name box unchanged and label11 still showing the
                // prompt.
                return;
            }
            finally
            {
                buttonPickObject.Enabled = true;
                if (string.Compare(textBoxGroupFolderName.Text, "standard", true) != 0)
                {
                    buttonSetFilter.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Writes the name box, upper-cased, as GROUP_NAME on bolt groups: on every preselected
        /// bolt group or, when none is preselected, on each group the user picks. For example "abc"
        /// is stored as "ABC".
        /// </summary>
        private void buttonSetFilter_Click(object sender, EventArgs e)
        {
            var picker1 = new Picker();
            try
            {
                buttonPickObject.Enabled = false;
                buttonSetFilter.Enabled = false;

                var selectedObject = new ModelObjectSelector().GetSelectedObjects();

                if (!Selected(selectedObject))
                {
                    label11.Text = mylocalization.GetText("pickobject");

                    foreach (ModelObject boltGroup in picker1.PickObjects(Picker.PickObjectsEnum.PICK_N_BOLTGROUPS,
                                                                          mylocalization.GetText("pickobject")))
                    {
                        boltGroup.SetUserProperty("GROUP_NAME", textBoxGroupFolderName.Text.ToUpper());
                    }
                }

                label11.Text = "ready";
            }
            catch (ApplicationException apEx)
            {
                //Pressed ESC key exception
                if (string.Compare(apEx.Message, "INTERRUPT", true) != 0) throw;

                // Escape during picking ends the command quietly, as in buttonPickObject_Click.
                return;
            }
            finally
            {
                buttonPickObject.Enabled = true;
                if (string.Compare(textBoxGroupFolderName.Text, "standard", true) != 0)
                {
                    buttonSetFilter.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Tags every bolt group in the selection and reports whether there was at least one; other
        /// object types are ignored.
        /// </summary>
        private bool Selected(ModelObjectEnumerator selectedObject)
        {
            var WasBoltGroupSelected = false;
            var enumerator = selectedObject.GetEnumerator();
            while (enumerator.MoveNext())
            {
                var group = enumerator.Current as BoltGroup;
                if (group != null)
                {
                    group.SetUserProperty("GROUP_NAME", textBoxGroupFolderName.Text.ToUpper());
                    WasBoltGroupSelected = true;
                }
            }
            return WasBoltGroupSelected;
        }

        /// <summary>
        /// Returns the shared GROUP_NAME of the selected bolt groups, or "standard" when they
        /// disagree; comparison ignores case and the first name keeps its case. Groups without the
        /// property are skipped until a name was found and force "standard" after that: names X, x
        /// give X; X, Y give standard; none then X gives X; X then none gives standard.
        /// wasParentSelected is true if any bolt group was seen, even one without the property,
        /// which then yields an empty name.
        /// </summary>
        private string ParentSelected(ModelObjectEnumerator selectEnumer, ref bool wasParentSelected)
        {
            var name = string.Empty;

            wasParentSelected = false;

            var index = 0;

            foreach (ModelObject modelObject in selectEnumer)
            {
                var group = modelObject as BoltGroup;
                if (group == null) continue;

                wasParentSelected = true;

                var myPropertiesValue = "";

                if (group.GetUserProperty("GROUP_NAME", ref myPropertiesValue))
                {
                    if (index++ == 0)
                        name = myPropertiesValue;
                    else
                        if (string.Compare(name, myPropertiesValue, true) != 0)
                            name = "standard";
                }
                else
                    if (index > 0)
                        name = "standard";
            }

            return name;
        }

        #endregion

        /// <summary>
        /// Failures only go to the trace output, leaving sheets null.
        /// </summary>
        private void SetupProfileDatabase()
        {
            try
            {
                sheets = FileLocator.BuildDirectoryList();
            }
            catch (Exception ex)
            {
                Trace.WriteLine("SetupProfileDatabase() Exception: " + ex.Message + "Stack: " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Only sets the path text; the load itself starts from the TextChanged handler. The box is
        /// read-only, so the user can change it only through this dialog.
        /// </summary>
        private void buttonProfileOpenFolder_Click(object sender, EventArgs e)
        {
            var myDialog = new OpenFileDialog();
            myDialog.InitialDirectory = @"..";
            myDialog.Filter = "Standard Excel Worksheets(*.xls)|*.xls|Standard Excel Worksheets(*.xlsx)|*.xlsx";
            myDialog.FilterIndex = 1;
            myDialog.RestoreDirectory = true;
            if (myDialog.ShowDialog() == DialogResult.OK)
            {
                textBoxMachinePath.Text = myDialog.FileName;
                textBoxMachinePath.Select();
            }
        }

        /// <summary>
        /// A new MachinesData replaces myMachData only when a load actually starts, so a Run
        /// pressed during a load still uses the previous object.
        /// </summary>
        private void paneltMachines_TextChanged(object sender, EventArgs e)
        {

            // A running load is asked to cancel, and the new path is loaded once it has completed.
            if (backgroundWorker2.IsBusy)
            {
                backgroundWorker2.CancelAsync();
                _reloadMachines = true;
            }
            else
            {
                myMachData = new MachinesData(textBoxMachinePath.Text);
                backgroundWorker2.RunWorkerAsync();
                return;
            }
            if (!backgroundWorker2.IsBusy)
            {
                myMachData = new MachinesData(textBoxMachinePath.Text);
                backgroundWorker2.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Runs on backgroundWorker2's thread. Reads the sheet names and fills the machine combo,
        /// going through Invoke when called off the UI thread; an empty path or a missing file
        /// leaves the combo as it was.
        /// </summary>
        private void AllMachines()
        {
            if (myMachData.MachinePath != "")
            {
                if (File.Exists(myMachData.MachinePath))
                {
                    var shNames = myReadFile.ReadSheetsNames(myMachData.MachinePath);
                    if (!cbItemMachines.InvokeRequired)
                    {
                        SetComboText(shNames);
                    }
                    else
                    {
                        cbItemMachines.Invoke(new FillMachineComboHandler(SetComboText), new object[] { shNames });
                    }
                }
            }
        }

        /// <summary>
        /// Replaces all items with the given names in order and enables the combo only when there
        /// is at least one.
        /// </summary>
        private void SetComboText(List<string> a)
        {
            var mCollectionMachs = cbItemMachines.Items;
            mCollectionMachs.Clear();
            for (var i = 0; i < a.Count; i++)
            {
                var IndMachineCombo = cbItemMachines.Items.Add(a[i].ToString());
            }

            if (cbItemMachines.Items.Count != 0)
            {
                cbItemMachines.Enabled = true;
            }
            else
            {
                cbItemMachines.Enabled = false;
            }
        }

        /// <summary>
        /// The workbook is processed only when no new path has asked this load to stop;
        /// GetExcelWorkBooks also receives the worker as an argument.
        /// </summary>
        private void backgroundWorker2_DoWork(object sender, DoWorkEventArgs e)
        {
            AllMachines();

            if (!backgroundWorker2.CancellationPending)
                myMachData.ProcessMachineData(myReadFile.GetExcelWorkBooks(myMachData.MachinePath, this, backgroundWorker2));
        }

        /// <summary>
        /// A deferred path change takes priority: the flag is cleared and a new load starts without
        /// restoring the selection; otherwise the stored machine is selected.
        /// </summary>
        private void backgroundWorker2_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (_reloadMachines)
            {
                _reloadMachines = false;
                paneltMachines_TextChanged(this, EventArgs.Empty);
                return;
            }
            resetIt();
        }

        /// <summary>
        /// Selects the machine index stored in the cbItemMachines attribute when it is in range,
        /// otherwise the first item; with no items nothing is selected. For example a stored 3 with
        /// five sheets selects 3, and with two sheets selects 0. A stored -1 passes the range test
        /// and clears the selection.
        /// </summary>
        private void resetIt()
        {
            if (InvokeRequired || cbItemMachines.InvokeRequired)
            {
                Invoke(new RefreshMachinesHandler(resetIt));
            }
            else
            {
                myMachData.SelectedMachine = GetAttributeValue<int>(cbItemMachines);
                if (myMachData.SelectedMachine < cbItemMachines.Items.Count)
                {
                    cbItemMachines.SelectedIndex = myMachData.SelectedMachine;
                    return;
                }
                if (cbItemMachines.Items.Count > 0)
                {
                    cbItemMachines.SelectedIndex = 0;
                }
            }
        }

        ///<summary>
        /// Clean up any resources being used.
        ///</summary>
        protected override void Dispose(bool disposing)
        {
            // components owns toolTip1, so disposing it releases the tool tip together with the
            // form.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SteelFrameExportForm));
            this.ButtonRun = new System.Windows.Forms.Button();
            this.ResultFolderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.ButtonClose = new System.Windows.Forms.Button();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.linkLabelFolderPath = new System.Windows.Forms.LinkLabel();
            this.ButtonOpenFolder = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBoxExportConfiguration = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this._filter1 = new pelnovel.Filter();
            this._batchNumberTextBox = new System.Windows.Forms.TextBox();
            this.radioAllInProject = new System.Windows.Forms.RadioButton();
            this.radioButtonSelPieces = new System.Windows.Forms.RadioButton();
            this.comboBoxDecimalSeparator = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.comboBoxExportProfile = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.comboBoxFrameSeparator = new System.Windows.Forms.ComboBox();
            this.extXNC = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.cbPartFile = new System.Windows.Forms.CheckBox();
            this.lblPartFile = new System.Windows.Forms.Label();
            this.checkBoxAbortExporting = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.numericBatchStick = new System.Windows.Forms.NumericUpDown();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.lbItemMachines = new System.Windows.Forms.Label();
            this.cbItemMachines = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.buttonMachinesOpenFolder = new System.Windows.Forms.Button();
            this.textBoxMachinePath = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this._txtSwageSize = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this._txtNotchCutSize = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this._txtLipCutSize = new System.Windows.Forms.TextBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.label11 = new System.Windows.Forms.Label();
            this.labelGroupFolderName = new System.Windows.Forms.Label();
            this.textBoxGroupFolderName = new System.Windows.Forms.TextBox();
            this.buttonSetFilter = new System.Windows.Forms.Button();
            this.buttonPickObject = new System.Windows.Forms.Button();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.labelProtectedVersion = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.labelPipletterturn = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.LabelProgressBar = new System.Windows.Forms.Label();
            this.ProgressBar = new System.Windows.Forms.ProgressBar();
            this.linkLabelShowErrorLogFile = new System.Windows.Forms.LinkLabel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.saveLoadAttributes = new Tekla.Structures.Dialog.UIControls.SaveLoad();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.backgroundWorker2 = new System.ComponentModel.BackgroundWorker();
            this.groupBoxExportConfiguration.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericBatchStick)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // ButtonRun
            // 
            this.ButtonRun.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.structuresExtender.SetAttributeName(this.ButtonRun, null);
            this.structuresExtender.SetAttributeTypeName(this.ButtonRun, null);
            this.ButtonRun.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.structuresExtender.SetBindPropertyName(this.ButtonRun, null);
            this.ButtonRun.Location = new System.Drawing.Point(494, 45);
            this.ButtonRun.Name = "buttonRun";
            this.ButtonRun.Size = new System.Drawing.Size(72, 23);
            this.ButtonRun.TabIndex = 3;
            this.ButtonRun.Text = "Run";
            this.ButtonRun.Click += new System.EventHandler(this.buttonRun_Click);
            // 
            // ButtonClose
            // 
            this.ButtonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.structuresExtender.SetAttributeName(this.ButtonClose, null);
            this.structuresExtender.SetAttributeTypeName(this.ButtonClose, null);
            this.ButtonClose.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.structuresExtender.SetBindPropertyName(this.ButtonClose, null);
            this.ButtonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonClose.Location = new System.Drawing.Point(571, 45);
            this.ButtonClose.Name = "buttonClose";
            this.ButtonClose.Size = new System.Drawing.Size(73, 23);
            this.ButtonClose.TabIndex = 4;
            this.ButtonClose.Text = "Close";
            this.ButtonClose.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.DoWork);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.ProgressChanged);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.RunWorkerCompleted);
            // 
            // linkLabelFolderPath
            // 
            this.linkLabelFolderPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.structuresExtender.SetAttributeName(this.linkLabelFolderPath, null);
            this.structuresExtender.SetAttributeTypeName(this.linkLabelFolderPath, null);
            this.structuresExtender.SetBindPropertyName(this.linkLabelFolderPath, null);
            this.linkLabelFolderPath.Location = new System.Drawing.Point(6, 36);
            this.linkLabelFolderPath.Name = "linkLabelFolderPath";
            this.linkLabelFolderPath.Size = new System.Drawing.Size(508, 18);
            this.linkLabelFolderPath.TabIndex = 1;
            this.linkLabelFolderPath.TabStop = true;
            this.linkLabelFolderPath.Text = "ERROR_FOLDER";
            this.linkLabelFolderPath.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelFolderPath_LinkClicked);
            // 
            // ButtonOpenFolder
            // 
            this.ButtonOpenFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.structuresExtender.SetAttributeName(this.ButtonOpenFolder, null);
            this.structuresExtender.SetAttributeTypeName(this.ButtonOpenFolder, null);
            this.ButtonOpenFolder.AutoSize = true;
            this.ButtonOpenFolder.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.structuresExtender.SetBindPropertyName(this.ButtonOpenFolder, null);
            this.ButtonOpenFolder.Location = new System.Drawing.Point(607, 31);
            this.ButtonOpenFolder.Name = "buttonOpenFolder";
            this.ButtonOpenFolder.Size = new System.Drawing.Size(26, 23);
            this.ButtonOpenFolder.TabIndex = 2;
            this.ButtonOpenFolder.Text = "...";
            this.ButtonOpenFolder.Click += new System.EventHandler(this.linkLabelFolderLoc_LinkClicked);
            // 
            // label1
            // 
            this.structuresExtender.SetAttributeName(this.label1, null);
            this.structuresExtender.SetAttributeTypeName(this.label1, null);
            this.label1.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label1, null);
            this.label1.Location = new System.Drawing.Point(6, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(96, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "Please select Export Folder";
            // 
            // groupBoxExportConfiguration
            // 
            this.groupBoxExportConfiguration.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.structuresExtender.SetAttributeName(this.groupBoxExportConfiguration, null);
            this.structuresExtender.SetAttributeTypeName(this.groupBoxExportConfiguration, null);
            this.groupBoxExportConfiguration.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.structuresExtender.SetBindPropertyName(this.groupBoxExportConfiguration, null);
            this.groupBoxExportConfiguration.Controls.Add(this.label2);
            this.groupBoxExportConfiguration.Controls.Add(this.comboBox1);
            this.groupBoxExportConfiguration.Controls.Add(this._filter1);
            this.groupBoxExportConfiguration.Controls.Add(this._batchNumberTextBox);
            this.groupBoxExportConfiguration.Controls.Add(this.radioAllInProject);
            this.groupBoxExportConfiguration.Controls.Add(this.radioButtonSelPieces);
            this.groupBoxExportConfiguration.Controls.Add(this.comboBoxDecimalSeparator);
            this.groupBoxExportConfiguration.Controls.Add(this.label13);
            this.groupBoxExportConfiguration.Controls.Add(this.comboBoxExportProfile);
            this.groupBoxExportConfiguration.Controls.Add(this.label14);
            this.groupBoxExportConfiguration.Controls.Add(this.comboBoxFrameSeparator);
            this.groupBoxExportConfiguration.Controls.Add(this.extXNC);
            this.groupBoxExportConfiguration.Location = new System.Drawing.Point(7, 57);
            this.groupBoxExportConfiguration.Name = "groupBoxExportConfiguration";
            this.groupBoxExportConfiguration.Size = new System.Drawing.Size(626, 173);
            this.groupBoxExportConfiguration.TabIndex = 3;
            this.groupBoxExportConfiguration.TabStop = false;
            this.groupBoxExportConfiguration.Text = "Export Configuration";
            // 
            // label2
            // 
            this.structuresExtender.SetAttributeName(this.label2, null);
            this.structuresExtender.SetAttributeTypeName(this.label2, null);
            this.label2.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label2, null);
            this.label2.Location = new System.Drawing.Point(250, 103);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(87, 13);
            this.label2.TabIndex = 23;
            this.label2.Text = "Flange Purlin Symbol";
            // 
            // comboBox1
            // 
            this.structuresExtender.SetAttributeName(this.comboBox1, "purlinsymbol");
            this.structuresExtender.SetAttributeTypeName(this.comboBox1, "String");
            this.structuresExtender.SetBindPropertyName(this.comboBox1, "Text");
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            "F",
            "J",
            "K"});
            this.comboBox1.Location = new System.Drawing.Point(444, 100);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(174, 21);
            this.comboBox1.TabIndex = 22;
            // 
            // _filter1
            // 
            this.structuresExtender.SetAttributeName(this._filter1, "FPSFilter");
            this.structuresExtender.SetAttributeTypeName(this._filter1, "string");
            this.structuresExtender.SetBindPropertyName(this._filter1, "Text");
            this._filter1.Location = new System.Drawing.Point(6, 133);
            this._filter1.Name = "extender";
            this._filter1.Size = new System.Drawing.Size(620, 32);
            this._filter1.TabIndex = 21;
            // 
            // _batchNumberTextBox
            // 
            this.structuresExtender.SetAttributeName(this._batchNumberTextBox, "batchNumber");
            this.structuresExtender.SetAttributeTypeName(this._batchNumberTextBox, "String");
            this.structuresExtender.SetBindPropertyName(this._batchNumberTextBox, "Text");
            this._batchNumberTextBox.Location = new System.Drawing.Point(6, 69);
            this._batchNumberTextBox.Name = "batchNumberTextBox";
            this._batchNumberTextBox.Size = new System.Drawing.Size(14, 20);
            this._batchNumberTextBox.TabIndex = 20;
            this._batchNumberTextBox.Visible = false;
            // 
            // radioAllInProject
            // 
            this.structuresExtender.SetAttributeName(this.radioAllInProject, null);
            this.structuresExtender.SetAttributeTypeName(this.radioAllInProject, null);
            this.radioAllInProject.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.radioAllInProject, null);
            this.radioAllInProject.Location = new System.Drawing.Point(6, 44);
            this.radioAllInProject.Name = "radioAllInProject";
            this.radioAllInProject.Size = new System.Drawing.Size(58, 17);
            this.radioAllInProject.TabIndex = 19;
            this.radioAllInProject.TabStop = true;
            this.radioAllInProject.Text = "Export";
            this.radioAllInProject.UseVisualStyleBackColor = true;
            this.radioAllInProject.CheckedChanged += new System.EventHandler(this.checkBoxOneOutputFile_CheckedChanged);
            // 
            // radioButtonSelPieces
            // 
            this.structuresExtender.SetAttributeName(this.radioButtonSelPieces, null);
            this.structuresExtender.SetAttributeTypeName(this.radioButtonSelPieces, null);
            this.radioButtonSelPieces.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.radioButtonSelPieces, null);
            this.radioButtonSelPieces.Checked = true;
            this.radioButtonSelPieces.Location = new System.Drawing.Point(6, 21);
            this.radioButtonSelPieces.Name = "radioButtonSelPieces";
            this.radioButtonSelPieces.Size = new System.Drawing.Size(89, 17);
            this.radioButtonSelPieces.TabIndex = 18;
            this.radioButtonSelPieces.TabStop = true;
            this.radioButtonSelPieces.Text = "Export Select";
            this.radioButtonSelPieces.UseVisualStyleBackColor = true;
            this.radioButtonSelPieces.CheckedChanged += new System.EventHandler(this.checkBoxOneOutputFile_CheckedChanged);
            // 
            // comboBoxDecimalSeparator
            // 
            this.structuresExtender.SetAttributeName(this.comboBoxDecimalSeparator, "decseparateur");
            this.structuresExtender.SetAttributeTypeName(this.comboBoxDecimalSeparator, "String");
            this.structuresExtender.SetBindPropertyName(this.comboBoxDecimalSeparator, "Text");
            this.comboBoxDecimalSeparator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDecimalSeparator.FormattingEnabled = true;
            this.comboBoxDecimalSeparator.Location = new System.Drawing.Point(444, 73);
            this.comboBoxDecimalSeparator.Name = "comboBoxDictDecimalSep";
            this.comboBoxDecimalSeparator.Size = new System.Drawing.Size(174, 21);
            this.comboBoxDecimalSeparator.TabIndex = 5;
            this.comboBoxDecimalSeparator.SelectedIndexChanged += new System.EventHandler(this.textBoxDecimalSeparator_TextChanged);
            // 
            // label13
            // 
            this.structuresExtender.SetAttributeName(this.label13, null);
            this.structuresExtender.SetAttributeTypeName(this.label13, null);
            this.label13.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label13, null);
            this.label13.Location = new System.Drawing.Point(250, 75);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(117, 13);
            this.label13.TabIndex = 17;
            this.label13.Text = "Decimal Dictionary Sep.";
            // 
            // comboBoxExportProfile
            // 
            this.structuresExtender.SetAttributeName(this.comboBoxExportProfile, "rateExport");
            this.structuresExtender.SetAttributeTypeName(this.comboBoxExportProfile, "String");
            this.structuresExtender.SetBindPropertyName(this.comboBoxExportProfile, "Text");
            this.comboBoxExportProfile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExportProfile.FormattingEnabled = true;
            this.comboBoxExportProfile.Items.AddRange(new object[] {
            "D3",
            "D4"});
            this.comboBoxExportProfile.Location = new System.Drawing.Point(444, 47);
            this.comboBoxExportProfile.Name = "comboBoxExportProfile";
            this.comboBoxExportProfile.Size = new System.Drawing.Size(174, 21);
            this.comboBoxExportProfile.TabIndex = 4;
            this.comboBoxExportProfile.SelectedIndexChanged += new System.EventHandler(this.comboBoxFrameExport_SelectedIndexChanged);
            // 
            // label14
            // 
            this.structuresExtender.SetAttributeName(this.label14, null);
            this.structuresExtender.SetAttributeTypeName(this.label14, null);
            this.label14.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label14, null);
            this.label14.Location = new System.Drawing.Point(250, 50);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(107, 13);
            this.label14.TabIndex = 15;
            this.label14.Text = "Exporting Rate / Chart";
            // 
            // comboBoxFrameSeparator
            // 
            this.structuresExtender.SetAttributeName(this.comboBoxFrameSeparator, "elementSeparato");
            this.structuresExtender.SetAttributeTypeName(this.comboBoxFrameSeparator, "string");
            this.structuresExtender.SetBindPropertyName(this.comboBoxFrameSeparator, "text");
            this.comboBoxFrameSeparator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFrameSeparator.FormattingEnabled = true;
            this.comboBoxFrameSeparator.Location = new System.Drawing.Point(444, 21);
            this.comboBoxFrameSeparator.Name = "comboBoxFrameSeparator";
            this.comboBoxFrameSeparator.Size = new System.Drawing.Size(174, 21);
            this.comboBoxFrameSeparator.TabIndex = 3;
            this.comboBoxFrameSeparator.SelectedIndexChanged += new System.EventHandler(this.comboBoxFrameSeparator_SelectedIndexChanged);
            // 
            // extXNC
            // 
            this.structuresExtender.SetAttributeName(this.extXNC, null);
            this.structuresExtender.SetAttributeTypeName(this.extXNC, null);
            this.extXNC.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.extXNC, null);
            this.extXNC.Location = new System.Drawing.Point(250, 26);
            this.extXNC.Name = "extXNC";
            this.extXNC.Size = new System.Drawing.Size(153, 13);
            this.extXNC.TabIndex = 13;
            this.extXNC.Text = "Element (XNC) File Separator";
            // 
            // tabControl1
            // 
            this.structuresExtender.SetAttributeName(this.tabControl1, null);
            this.structuresExtender.SetAttributeTypeName(this.tabControl1, null);
            this.structuresExtender.SetBindPropertyName(this.tabControl1, null);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.MinimumSize = new System.Drawing.Size(299, 165);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(648, 318);
            this.tabControl1.TabIndex = 1;
            // 
            // tabPage1
            // 
            this.structuresExtender.SetAttributeName(this.tabPage1, null);
            this.structuresExtender.SetAttributeTypeName(this.tabPage1, null);
            this.tabPage1.BackColor = System.Drawing.Color.Transparent;
            this.structuresExtender.SetBindPropertyName(this.tabPage1, null);
            this.tabPage1.Controls.Add(this.cbPartFile);
            this.tabPage1.Controls.Add(this.lblPartFile);
            this.tabPage1.Controls.Add(this.checkBoxAbortExporting);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.numericBatchStick);
            this.tabPage1.Controls.Add(this.groupBoxExportConfiguration);
            this.tabPage1.Controls.Add(this.linkLabelFolderPath);
            this.tabPage1.Controls.Add(this.ButtonOpenFolder);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(640, 292);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Export";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // cbPartFile
            // 
            this.structuresExtender.SetAttributeName(this.cbPartFile, "partfileCheck");
            this.structuresExtender.SetAttributeTypeName(this.cbPartFile, "Boolean");
            this.cbPartFile.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.cbPartFile, "Checked");
            this.cbPartFile.Location = new System.Drawing.Point(450, 266);
            this.cbPartFile.Name = "cbPartFile";
            this.cbPartFile.Size = new System.Drawing.Size(15, 14);
            this.cbPartFile.TabIndex = 6;
            this.cbPartFile.UseVisualStyleBackColor = true;
            // 
            // lblPartFile
            // 
            this.lblPartFile.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.structuresExtender.SetAttributeName(this.lblPartFile, null);
            this.structuresExtender.SetAttributeTypeName(this.lblPartFile, null);
            this.lblPartFile.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lblPartFile, null);
            this.lblPartFile.Location = new System.Drawing.Point(244, 265);
            this.lblPartFile.Name = "lblPartFile";
            this.lblPartFile.Size = new System.Drawing.Size(135, 13);
            this.lblPartFile.TabIndex = 18;
            this.lblPartFile.Text = "File_For_Parts_Export(.xnc)";
            this.lblPartFile.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // checkBoxAbortExporting
            // 
            this.structuresExtender.SetAttributeName(this.checkBoxAbortExporting, "abortException");
            this.structuresExtender.SetAttributeTypeName(this.checkBoxAbortExporting, "Boolean");
            this.checkBoxAbortExporting.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.checkBoxAbortExporting, "Checked");
            this.checkBoxAbortExporting.Location = new System.Drawing.Point(450, 239);
            this.checkBoxAbortExporting.Name = "checkBoxAbortExporting";
            this.checkBoxAbortExporting.Size = new System.Drawing.Size(15, 14);
            this.checkBoxAbortExporting.TabIndex = 4;
            this.checkBoxAbortExporting.UseVisualStyleBackColor = true;
            this.checkBoxAbortExporting.CheckedChanged += new System.EventHandler(this.checkBoxAbortExporting_CheckedChanged);
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.structuresExtender.SetAttributeName(this.label5, null);
            this.structuresExtender.SetAttributeTypeName(this.label5, null);
            this.label5.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label5, null);
            this.label5.Location = new System.Drawing.Point(244, 238);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(180, 13);
            this.label5.TabIndex = 16;
            this.label5.Text = "Abort Exporting if Incompleted Lines";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // numericBatchStick
            // 
            this.structuresExtender.SetAttributeName(this.numericBatchStick, "batchSticks");
            this.structuresExtender.SetAttributeTypeName(this.numericBatchStick, "Integer");
            this.structuresExtender.SetBindPropertyName(this.numericBatchStick, "Value");
            this.numericBatchStick.Enabled = false;
            this.numericBatchStick.Location = new System.Drawing.Point(475, 236);
            this.numericBatchStick.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericBatchStick.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericBatchStick.Name = "numericBatchStick";
            this.numericBatchStick.Size = new System.Drawing.Size(62, 20);
            this.numericBatchStick.TabIndex = 5;
            this.numericBatchStick.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericBatchStick.ValueChanged += new System.EventHandler(this.textBoxBatchSticks_TextChanged);
            // 
            // tabPage2
            // 
            this.structuresExtender.SetAttributeName(this.tabPage2, null);
            this.structuresExtender.SetAttributeTypeName(this.tabPage2, null);
            this.tabPage2.BackColor = System.Drawing.Color.Transparent;
            this.structuresExtender.SetBindPropertyName(this.tabPage2, null);
            this.tabPage2.Controls.Add(this.lbItemMachines);
            this.tabPage2.Controls.Add(this.cbItemMachines);
            this.tabPage2.Controls.Add(this.label10);
            this.tabPage2.Controls.Add(this.buttonMachinesOpenFolder);
            this.tabPage2.Controls.Add(this.textBoxMachinePath);
            this.tabPage2.Controls.Add(this.label6);
            this.tabPage2.Controls.Add(this._txtSwageSize);
            this.tabPage2.Controls.Add(this.label9);
            this.tabPage2.Controls.Add(this._txtNotchCutSize);
            this.tabPage2.Controls.Add(this.label7);
            this.tabPage2.Controls.Add(this._txtLipCutSize);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(640, 292);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Machines Data";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // lbItemMachines
            // 
            this.structuresExtender.SetAttributeName(this.lbItemMachines, null);
            this.structuresExtender.SetAttributeTypeName(this.lbItemMachines, null);
            this.lbItemMachines.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lbItemMachines, null);
            this.lbItemMachines.Location = new System.Drawing.Point(16, 61);
            this.lbItemMachines.Name = "lbItemMachines";
            this.lbItemMachines.Size = new System.Drawing.Size(70, 13);
            this.lbItemMachines.TabIndex = 18;
            this.lbItemMachines.Text = "Select Item : ";
            // 
            // cbItemMachines
            // 
            this.structuresExtender.SetAttributeName(this.cbItemMachines, "sheetSeparator");
            this.structuresExtender.SetAttributeTypeName(this.cbItemMachines, "Integer");
            this.structuresExtender.SetBindPropertyName(this.cbItemMachines, "Text");
            this.cbItemMachines.DisplayMember = "Text";
            this.cbItemMachines.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbItemMachines.Enabled = false;
            this.cbItemMachines.FormattingEnabled = true;
            this.cbItemMachines.Location = new System.Drawing.Point(105, 56);
            this.cbItemMachines.Name = "cbItemMachines";
            this.cbItemMachines.Size = new System.Drawing.Size(169, 21);
            this.cbItemMachines.TabIndex = 17;
            // 
            // label10
            // 
            this.structuresExtender.SetAttributeName(this.label10, null);
            this.structuresExtender.SetAttributeTypeName(this.label10, null);
            this.label10.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label10, null);
            this.label10.Location = new System.Drawing.Point(16, 33);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(77, 13);
            this.label10.TabIndex = 14;
            this.label10.Text = "Machines File :";
            // 
            // buttonMachinesOpenFolder
            // 
            this.structuresExtender.SetAttributeName(this.buttonMachinesOpenFolder, null);
            this.structuresExtender.SetAttributeTypeName(this.buttonMachinesOpenFolder, null);
            this.structuresExtender.SetBindPropertyName(this.buttonMachinesOpenFolder, null);
            this.buttonMachinesOpenFolder.Location = new System.Drawing.Point(587, 28);
            this.buttonMachinesOpenFolder.Name = "buttonMachinesOpenFolder";
            this.buttonMachinesOpenFolder.Size = new System.Drawing.Size(36, 23);
            this.buttonMachinesOpenFolder.TabIndex = 16;
            this.buttonMachinesOpenFolder.Text = "...";
            this.buttonMachinesOpenFolder.UseVisualStyleBackColor = true;
            this.buttonMachinesOpenFolder.Click += new System.EventHandler(this.buttonProfileOpenFolder_Click);
            // 
            // textBoxMachinePath
            // 
            this.structuresExtender.SetAttributeName(this.textBoxMachinePath, "machinesPath");
            this.structuresExtender.SetAttributeTypeName(this.textBoxMachinePath, "String");
            this.structuresExtender.SetBindPropertyName(this.textBoxMachinePath, "text");
            this.textBoxMachinePath.Location = new System.Drawing.Point(105, 30);
            this.textBoxMachinePath.Name = "textBoxMachinePath";
            this.textBoxMachinePath.ReadOnly = true;
            this.textBoxMachinePath.Size = new System.Drawing.Size(476, 20);
            this.textBoxMachinePath.TabIndex = 15;
            this.textBoxMachinePath.TextChanged += new System.EventHandler(this.paneltMachines_TextChanged);
            // 
            // label6
            // 
            this.structuresExtender.SetAttributeName(this.label6, null);
            this.structuresExtender.SetAttributeTypeName(this.label6, null);
            this.label6.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label6, null);
            this.label6.Location = new System.Drawing.Point(14, 248);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(88, 13);
            this.label6.TabIndex = 9;
            this.label6.Text = "Lip Cut Size (mm)";
            // 
            // _txtSwageSize
            // 
            this.structuresExtender.SetAttributeName(this._txtSwageSize, "cutSizeLip");
            this.structuresExtender.SetAttributeTypeName(this._txtSwageSize, "String");
            this.structuresExtender.SetBindPropertyName(this._txtSwageSize, "Text");
            this._txtSwageSize.Location = new System.Drawing.Point(174, 245);
            this._txtSwageSize.Name = "textBoxLipCutSize";
            this._txtSwageSize.Size = new System.Drawing.Size(100, 20);
            this._txtSwageSize.TabIndex = 8;
            this._txtSwageSize.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ControlNoChars);
            this._txtSwageSize.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NoChars);
            this._txtSwageSize.Leave += new System.EventHandler(this.TextBoxSwageLeave);
            this._txtSwageSize.Validating += new System.ComponentModel.CancelEventHandler(this.checkStrings);
            // 
            // label9
            // 
            this.structuresExtender.SetAttributeName(this.label9, null);
            this.structuresExtender.SetAttributeTypeName(this.label9, null);
            this.label9.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label9, null);
            this.label9.Location = new System.Drawing.Point(14, 222);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(106, 13);
            this.label9.TabIndex = 7;
            this.label9.Text = "Notch Cut Size (mm)";
            // 
            // _txtNotchCutSize
            // 
            this.structuresExtender.SetAttributeName(this._txtNotchCutSize, "cutSizeNotch");
            this.structuresExtender.SetAttributeTypeName(this._txtNotchCutSize, "String");
            this.structuresExtender.SetBindPropertyName(this._txtNotchCutSize, "Text");
            this._txtNotchCutSize.Location = new System.Drawing.Point(174, 219);
            this._txtNotchCutSize.Name = "textBoxNotchCutSize";
            this._txtNotchCutSize.Size = new System.Drawing.Size(100, 20);
            this._txtNotchCutSize.TabIndex = 7;
            this._txtNotchCutSize.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ControlNoChars);
            this._txtNotchCutSize.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NoChars);
            this._txtNotchCutSize.Leave += new System.EventHandler(this.TextBoxNotchLeave);
            this._txtNotchCutSize.Validating += new System.ComponentModel.CancelEventHandler(this.checkStrings);
            // 
            // label7
            // 
            this.structuresExtender.SetAttributeName(this.label7, null);
            this.structuresExtender.SetAttributeTypeName(this.label7, null);
            this.label7.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label7, null);
            this.label7.Location = new System.Drawing.Point(14, 196);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(91, 13);
            this.label7.TabIndex = 5;
            this.label7.Text = "Swage Size (mm)";
            // 
            // _txtLipCutSize
            // 
            this.structuresExtender.SetAttributeName(this._txtLipCutSize, "cutSizeSwage");
            this.structuresExtender.SetAttributeTypeName(this._txtLipCutSize, "String");
            this.structuresExtender.SetBindPropertyName(this._txtLipCutSize, "Text");
            this._txtLipCutSize.ForeColor = System.Drawing.SystemColors.WindowText;
            this._txtLipCutSize.Location = new System.Drawing.Point(174, 193);
            this._txtLipCutSize.Name = "textBoxSwageSize";
            this._txtLipCutSize.Size = new System.Drawing.Size(100, 20);
            this._txtLipCutSize.TabIndex = 6;
            this._txtLipCutSize.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ControlNoChars);
            this._txtLipCutSize.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NoChars);
            this._txtLipCutSize.Leave += new System.EventHandler(this.TextBoxLipLeave);
            this._txtLipCutSize.Validating += new System.ComponentModel.CancelEventHandler(this.checkStrings);
            // 
            // tabPage3
            // 
            this.structuresExtender.SetAttributeName(this.tabPage3, null);
            this.structuresExtender.SetAttributeTypeName(this.tabPage3, null);
            this.structuresExtender.SetBindPropertyName(this.tabPage3, null);
            this.tabPage3.Controls.Add(this.label11);
            this.tabPage3.Controls.Add(this.labelGroupFolderName);
            this.tabPage3.Controls.Add(this.textBoxGroupFolderName);
            this.tabPage3.Controls.Add(this.buttonSetFilter);
            this.tabPage3.Controls.Add(this.buttonPickObject);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(640, 292);
            this.tabPage3.TabIndex = 3;
            this.tabPage3.Text = "Filter";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // label11
            // 
            this.structuresExtender.SetAttributeName(this.label11, null);
            this.structuresExtender.SetAttributeTypeName(this.label11, null);
            this.label11.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label11, null);
            this.label11.Location = new System.Drawing.Point(100, 271);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(0, 13);
            this.label11.TabIndex = 8;
            // 
            // labelGroupFolderName
            // 
            this.structuresExtender.SetAttributeName(this.labelGroupFolderName, null);
            this.structuresExtender.SetAttributeTypeName(this.labelGroupFolderName, null);
            this.labelGroupFolderName.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelGroupFolderName, null);
            this.labelGroupFolderName.Location = new System.Drawing.Point(13, 24);
            this.labelGroupFolderName.Name = "labelGroupFolderName";
            this.labelGroupFolderName.Size = new System.Drawing.Size(84, 13);
            this.labelGroupFolderName.TabIndex = 7;
            this.labelGroupFolderName.Text = "Folder Name :";
            // 
            // textBoxGroupFolderName
            // 
            this.textBoxGroupFolderName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.structuresExtender.SetAttributeName(this.textBoxGroupFolderName, "groupFolderName");
            this.structuresExtender.SetAttributeTypeName(this.textBoxGroupFolderName, "String");
            this.structuresExtender.SetBindPropertyName(this.textBoxGroupFolderName, "Text");
            this.textBoxGroupFolderName.Location = new System.Drawing.Point(103, 21);
            this.textBoxGroupFolderName.Name = "textBoxGroupFolderName";
            this.textBoxGroupFolderName.Size = new System.Drawing.Size(213, 20);
            this.textBoxGroupFolderName.TabIndex = 6;
            this.textBoxGroupFolderName.TextChanged += new System.EventHandler(this.textBoxGroupFolderName_TextChanged);
            // 
            // buttonSetFilter
            // 
            this.buttonSetFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.structuresExtender.SetAttributeName(this.buttonSetFilter, null);
            this.structuresExtender.SetAttributeTypeName(this.buttonSetFilter, null);
            this.structuresExtender.SetBindPropertyName(this.buttonSetFilter, null);
            this.buttonSetFilter.Location = new System.Drawing.Point(562, 266);
            this.buttonSetFilter.Name = "buttonSetFilter";
            this.buttonSetFilter.Size = new System.Drawing.Size(75, 23);
            this.buttonSetFilter.TabIndex = 5;
            this.buttonSetFilter.Text = "Set Filter";
            this.buttonSetFilter.UseVisualStyleBackColor = true;
            this.buttonSetFilter.Click += new System.EventHandler(this.buttonSetFilter_Click);
            // 
            // buttonPickObject
            // 
            this.buttonPickObject.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.structuresExtender.SetAttributeName(this.buttonPickObject, null);
            this.structuresExtender.SetAttributeTypeName(this.buttonPickObject, null);
            this.structuresExtender.SetBindPropertyName(this.buttonPickObject, null);
            this.buttonPickObject.Location = new System.Drawing.Point(5, 266);
            this.buttonPickObject.Name = "buttonPickObject";
            this.buttonPickObject.Size = new System.Drawing.Size(75, 23);
            this.buttonPickObject.TabIndex = 4;
            this.buttonPickObject.Text = "Pick Object";
            this.buttonPickObject.UseVisualStyleBackColor = true;
            this.buttonPickObject.Click += new System.EventHandler(this.buttonPickObject_Click);
            // 
            // tabPage4
            // 
            this.structuresExtender.SetAttributeName(this.tabPage4, null);
            this.structuresExtender.SetAttributeTypeName(this.tabPage4, null);
            this.structuresExtender.SetBindPropertyName(this.tabPage4, null);
            this.tabPage4.Controls.Add(this.labelProtectedVersion);
            this.tabPage4.Controls.Add(this.label3);
            this.tabPage4.Controls.Add(this.labelPipletterturn);
            this.tabPage4.Controls.Add(this.pictureBox1);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(640, 292);
            this.tabPage4.TabIndex = 2;
            this.tabPage4.Text = "About";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // labelProtectedVersion
            // 
            this.structuresExtender.SetAttributeName(this.labelProtectedVersion, null);
            this.structuresExtender.SetAttributeTypeName(this.labelProtectedVersion, null);
            this.labelProtectedVersion.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelProtectedVersion, null);
            this.labelProtectedVersion.Location = new System.Drawing.Point(187, 14);
            this.labelProtectedVersion.Name = "label12";
            this.labelProtectedVersion.Size = new System.Drawing.Size(0, 13);
            this.labelProtectedVersion.TabIndex = 17;
            // 
            // label3
            // 
            this.structuresExtender.SetAttributeName(this.label3, null);
            this.structuresExtender.SetAttributeTypeName(this.label3, null);
            this.label3.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label3, null);
            this.label3.Location = new System.Drawing.Point(93, 14);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(61, 13);
            this.label3.TabIndex = 16;
            this.label3.Text = "Protected : ";
            // 
            // labelPipletterturn
            // 
            this.structuresExtender.SetAttributeName(this.labelPipletterturn, null);
            this.structuresExtender.SetAttributeTypeName(this.labelPipletterturn, null);
            this.labelPipletterturn.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelPipletterturn, null);
            this.labelPipletterturn.Location = new System.Drawing.Point(35, 14);
            this.labelPipletterturn.Name = "labelPipletterturn";
            this.labelPipletterturn.Size = new System.Drawing.Size(52, 13);
            this.labelPipletterturn.TabIndex = 15;
            this.labelPipletterturn.Text = "Rev Label";
            // 
            // pictureBox1
            // 
            this.structuresExtender.SetAttributeName(this.pictureBox1, null);
            this.structuresExtender.SetAttributeTypeName(this.pictureBox1, null);
            this.structuresExtender.SetBindPropertyName(this.pictureBox1, null);
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("labelAlbenor.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(15, 30);
            this.pictureBox1.Name = "labelAlbenor";
            this.pictureBox1.Size = new System.Drawing.Size(155, 155);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 12;
            this.pictureBox1.TabStop = false;
            // 
            // LabelProgressBar
            // 
            this.LabelProgressBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.structuresExtender.SetAttributeName(this.LabelProgressBar, null);
            this.structuresExtender.SetAttributeTypeName(this.LabelProgressBar, null);
            this.LabelProgressBar.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.LabelProgressBar, null);
            this.LabelProgressBar.Location = new System.Drawing.Point(4, 30);
            this.LabelProgressBar.Name = "LabelProgressBar";
            this.LabelProgressBar.Size = new System.Drawing.Size(35, 13);
            this.LabelProgressBar.TabIndex = 15;
            this.LabelProgressBar.Text = "label8";
            // 
            // ProgressBar
            // 
            this.ProgressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.structuresExtender.SetAttributeName(this.ProgressBar, null);
            this.structuresExtender.SetAttributeTypeName(this.ProgressBar, null);
            this.structuresExtender.SetBindPropertyName(this.ProgressBar, null);
            this.ProgressBar.Location = new System.Drawing.Point(4, 3);
            this.ProgressBar.MaximumSize = new System.Drawing.Size(0, 17);
            this.ProgressBar.MinimumSize = new System.Drawing.Size(499, 17);
            this.ProgressBar.Name = "ProgressBar";
            this.ProgressBar.Size = new System.Drawing.Size(640, 17);
            this.ProgressBar.TabIndex = 14;
            // 
            // linkLabelShowErrorLogFile
            // 
            this.linkLabelShowErrorLogFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.structuresExtender.SetAttributeName(this.linkLabelShowErrorLogFile, null);
            this.structuresExtender.SetAttributeTypeName(this.linkLabelShowErrorLogFile, null);
            this.structuresExtender.SetBindPropertyName(this.linkLabelShowErrorLogFile, null);
            this.linkLabelShowErrorLogFile.Location = new System.Drawing.Point(5, 50);
            this.linkLabelShowErrorLogFile.Name = "linkLabelShowErrorLogFile";
            this.linkLabelShowErrorLogFile.Size = new System.Drawing.Size(253, 18);
            this.linkLabelShowErrorLogFile.TabIndex = 2;
            this.linkLabelShowErrorLogFile.TabStop = true;
            this.linkLabelShowErrorLogFile.Text = "Show Error Log File";
            this.linkLabelShowErrorLogFile.Visible = false;
            this.linkLabelShowErrorLogFile.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelShowErrorLogFile_LinkClicked);
            // 
            // saveLoadAttributes
            // 
            this.structuresExtender.SetAttributeName(this.saveLoadAttributes, null);
            this.structuresExtender.SetAttributeTypeName(this.saveLoadAttributes, null);
            this.saveLoadAttributes.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.structuresExtender.SetBindPropertyName(this.saveLoadAttributes, null);
            this.saveLoadAttributes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.saveLoadAttributes.HelpFileType = Tekla.Structures.Dialog.UIControls.SaveLoad.HelpFileTypeEnum.General;
            this.saveLoadAttributes.HelpKeyword = "";
            this.saveLoadAttributes.HelpUrl = "AlbenorFrameExportSaveLoadAttributes";
            this.saveLoadAttributes.Location = new System.Drawing.Point(0, 0);
            this.saveLoadAttributes.Name = "saveLoadAttributes";
            this.saveLoadAttributes.SaveAsText = "";
            this.saveLoadAttributes.Size = new System.Drawing.Size(648, 41);
            this.saveLoadAttributes.TabIndex = 17;
            this.saveLoadAttributes.UserDefinedHelpFilePath = null;
            this.saveLoadAttributes.AttributesLoaded += new System.EventHandler(this.saveLoadAttributes_AttributesLoaded);
            // 
            // tableLayoutPanel1
            // 
            this.structuresExtender.SetAttributeName(this.tableLayoutPanel1, null);
            this.structuresExtender.SetAttributeTypeName(this.tableLayoutPanel1, null);
            this.structuresExtender.SetBindPropertyName(this.tableLayoutPanel1, null);
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 47F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(654, 451);
            this.tableLayoutPanel1.TabIndex = 18;
            // 
            // panel1
            // 
            this.structuresExtender.SetAttributeName(this.panel1, null);
            this.structuresExtender.SetAttributeTypeName(this.panel1, null);
            this.structuresExtender.SetBindPropertyName(this.panel1, null);
            this.panel1.Controls.Add(this.saveLoadAttributes);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(648, 41);
            this.panel1.TabIndex = 0;
            // 
            // panel2
            // 
            this.structuresExtender.SetAttributeName(this.panel2, null);
            this.structuresExtender.SetAttributeTypeName(this.panel2, null);
            this.structuresExtender.SetBindPropertyName(this.panel2, null);
            this.panel2.Controls.Add(this.tabControl1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 50);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(648, 318);
            this.panel2.TabIndex = 1;
            // 
            // panel3
            // 
            this.structuresExtender.SetAttributeName(this.panel3, null);
            this.structuresExtender.SetAttributeTypeName(this.panel3, null);
            this.structuresExtender.SetBindPropertyName(this.panel3, null);
            this.panel3.Controls.Add(this.ProgressBar);
            this.panel3.Controls.Add(this.linkLabelShowErrorLogFile);
            this.panel3.Controls.Add(this.LabelProgressBar);
            this.panel3.Controls.Add(this.ButtonClose);
            this.panel3.Controls.Add(this.ButtonRun);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(3, 374);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(648, 74);
            this.panel3.TabIndex = 2;
            // 
            // backgroundWorker2
            // 
            this.backgroundWorker2.WorkerSupportsCancellation = true;
            this.backgroundWorker2.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker2_DoWork);
            this.backgroundWorker2.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker2_RunWorkerCompleted);
            // 
            // AlbenorFrameExport
            // 
            this.structuresExtender.SetAttributeName(this, null);
            this.structuresExtender.SetAttributeTypeName(this, null);
            this.structuresExtender.SetBindPropertyName(this, null);
            this.ClientSize = new System.Drawing.Size(654, 451);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(670, 490);
            this.MinimumSize = new System.Drawing.Size(670, 490);
            this.Name = "AlbenorFrameExport";
            this.Text = "Albenor Frame Export 2014 Customization by Sam Sample  c 2017";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormKeyHandler);
            this.Load += new System.EventHandler(this.SteelFrameExportForm_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.helpToolTip1_HelpRequested);
            this.groupBoxExportConfiguration.ResumeLayout(false);
            this.groupBoxExportConfiguration.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericBatchStick)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button ButtonOpenFolder;
        private System.Windows.Forms.LinkLabel linkLabelFolderPath;
        private System.Windows.Forms.Button ButtonRun;
        private System.Windows.Forms.GroupBox groupBoxExportConfiguration;
        private System.Windows.Forms.FolderBrowserDialog ResultFolderBrowserDialog;
        private System.Windows.Forms.Button ButtonClose;
        /// <summary>
        /// Reports progress but does not support cancellation; its handlers are DoWork,
        /// ProgressChanged and RunWorkerCompleted.
        /// </summary>
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Label LabelProgressBar;
        private System.Windows.Forms.ProgressBar ProgressBar;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox _txtSwageSize;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox _txtNotchCutSize;
        /// <summary>
        /// Saved under the attribute name cutSizeSwage.
        /// </summary>
        private System.Windows.Forms.TextBox _txtLipCutSize;
        private System.Windows.Forms.LinkLabel linkLabelShowErrorLogFile;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label extXNC;
        private System.Windows.Forms.CheckBox checkBoxAbortExporting;
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// Saved as batchSticks; disabled until the abort checkbox is ticked.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericBatchStick;
        private System.Windows.Forms.CheckBox cbPartFile;
        private System.Windows.Forms.Label lblPartFile;
        private System.Windows.Forms.ComboBox comboBoxFrameSeparator;
        private System.Windows.Forms.ComboBox comboBoxExportProfile;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ComboBox comboBoxDecimalSeparator;
        private System.Windows.Forms.Label label13;
        private Tekla.Structures.Dialog.UIControls.SaveLoad saveLoadAttributes;
        private System.Windows.Forms.RadioButton radioAllInProject;
        private System.Windows.Forms.RadioButton radioButtonSelPieces;
        /// <summary>
        /// Hidden; carries the radio choice, 0 or 1, into the saved attributes.
        /// </summary>
        private System.Windows.Forms.TextBox _batchNumberTextBox;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.Label labelProtectedVersion;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label labelPipletterturn;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        /// <summary>
        /// Saved under the attribute name FPSFilter; DoWork passes it the collected objects.
        /// </summary>
        private Filter _filter1;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Label labelGroupFolderName;
        private System.Windows.Forms.TextBox textBoxGroupFolderName;
        private System.Windows.Forms.Button buttonSetFilter;
        private System.Windows.Forms.Button buttonPickObject;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label lbItemMachines;
        /// <summary>
        /// Saved as an integer attribute named sheetSeparator, which resetIt reads back as the
        /// index to select.
        /// </summary>
        private System.Windows.Forms.ComboBox cbItemMachines;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button buttonMachinesOpenFolder;
        private System.Windows.Forms.TextBox textBoxMachinePath;
        /// <summary>
        /// Supports cancellation but not progress; used for loading the machine file.
        /// </summary>
        private System.ComponentModel.BackgroundWorker backgroundWorker2;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Holds F, J and K; its index is passed to FrameExport as defaultMachine.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox1;

        #endregion

        /// <summary>
        /// Carries the text, caption and buttons of a message box to FormMessageBoxMethod across
        /// threads; a new instance has empty texts and an OK button.
        /// </summary>
        public class MessagesObject
        {
            private string _messageString;
            private MessageBoxButtons _messageButton;
            private string _headerString;

            public MessagesObject()
            {
                HeaderString = string.Empty;
                MessageButton = MessageBoxButtons.OK;
                MessageString = string.Empty;
            }

            public string HeaderString
            {
                get
                {
                    return _headerString;
                }
                set
                {
                    _headerString = value;
                }
            }

            public MessageBoxButtons MessageButton
            {
                get
                {
                    return _messageButton;
                }
                set
                {
                    _messageButton = value;
                }
            }

            public string MessageString
            {
                get
                {
                    return _messageString;
                }
                set
                {
                    _messageString = value;
                }
            }
        }

        #region IComparable & IComparer explicit Implementation
        private class SortHelpers
        {
            ///<summary>
            /// Class is used to sort the names of the found files.
            ///</summary>
            public class NaturalStringComparer : IComparable<string>, IComparer
            {
                /// <summary>
                /// At the first differing character an upper-case letter sorts before a lower-case
                /// one; any other difference, or no difference within the shorter length, falls
                /// back to a culture-aware comparison of the whole strings. For example "Beam"
                /// sorts before "beam", while "a1" against "a2" and "ab" against "abc" are decided
                /// by the culture comparer.
                /// </summary>
                public static int CompareNatural(string strA, string strB)
                {
                    var charString1 = strA.ToCharArray();
                    var charsString2 = strB.ToCharArray();

                    var len1 = charString1.Length;
                    var len2 = charsString2.Length;
                    var max = (len1 > len2) ? len2 : len1;

                    for (
                        var i = 0;
                        i < max;
                        i++)
                    {
                        if (charString1[i] == charsString2[i]) continue;

                        if (Char.IsUpper(charString1[i]) & Char.IsLower(charsString2[i])) return -1;

                        if (Char.IsUpper(charsString2[i])
                            && Char.IsLower(charString1[i]))
                            return 1;

                        return new Comparer(
                            Thread.CurrentThread.CurrentCulture)
                            .Compare(strA, strB);
                    }
                    return new Comparer(
                        Thread.CurrentThread.CurrentCulture)
                        .Compare(strA, strB);
                }

                public int CompareTo(string value)
                {
                    return Compare(this, value);
                }

                /// <summary>
                /// Same rule as CompareNatural when both arguments are strings, recognised by their
                /// type name; other objects go straight to the culture comparer, which needs them
                /// to be comparable.
                /// </summary>
                public int Compare(object x, object y)
                {
                    if (x.GetType().Name.ToLower() == @"string")
                    {
                        if (y.GetType().Name.ToLower() == @"string")
                        {
                            var charString1 = ((string)x).ToCharArray();
                            var charsString2 = ((string)y).ToCharArray();

                            var max = (charString1.Length < charsString2.Length) ? charString1.Length : charsString2.Length;

                            for (var i = 0; i < max; i++)
                            {
                                if (charString1[i] == charsString2[i])
                                    continue;
                                if (Char.IsUpper(charString1[i]) & Char.IsLower(charsString2[i])) return -1;
                                if (Char.IsUpper(charsString2[i]) & Char.IsLower(charString1[i])) return 1;
                                return new Comparer(Thread.CurrentThread.CurrentCulture).Compare(x, y);
                            }
                        }
                    }
                    return new Comparer(Thread.CurrentThread.CurrentCulture).Compare(x, y);
                }
            }
        }
        #endregion

        #region Read XLXS MachData WorkBook

        ///<summary>
        /// Collects the directories that are searched for the files
        /// of the selected extension.
        ///</summary>
        private class FileLocator
        {
            /// <summary>
            /// Search list used by FindProfileNames and FindFileInSearchPath; filled by the static
            /// initialiser of _directories.
            /// </summary>
            public static List<string> Directories
            {
                get { return _directories; }
                set { _directories = value; }
            }

            /// <summary>
            /// Builds the list of existing search directories.
            /// </summary>
            /// <returns></returns>
            public static List<string> BuildDirectoryList()
            {
                // Connects to the model anew to find its path; any failure returns the directories
                // found so far.
                var _machDataDir = new List<string>();
                try
                {
                    var aModel = new Model();
                    var _modelpath = aModel.GetInfo().ModelPath;

                    // The Profiles folder is checked in two spellings and at most one is added,
                    // the capitalised one first.
                    if (IsExistingDirectory(_modelpath + @"\Profiles"))
                    {
                        _machDataDir.Add(_modelpath + @"\Profiles");
                    }
                    else if (IsExistingDirectory(_modelpath + @"\profiles"))
                    {
                        _machDataDir.Add(_modelpath + @"\profiles");
                    }

                    // Adds each existing directory listed in this option, separated by semicolons.
                    SetCompatiblePathToList(_machDataDir, "MACHINES_DATA_DIRECTORY");

                    SetCompatiblePathToList(_machDataDir, @"\\files.example\Vendor\Tekla\Structures\16.0\nt\Common\Settings\Albenor");

                    SetCompatiblePathToList(_machDataDir, @"c:\Vendor\Tekla\Structures\16.0\nt\Common\Settings\Albenor");
                }
                catch (Exception u)
                {
                    Console.WriteLine("Exception {0}. Stack {1}", u.Message, u.StackTrace);
                }
                return _machDataDir;
            }

            ///<summary>
            /// Reads the option value and adds each of its existing directories.
            ///</summary>
            ///<param name="dirs">List of directories.</param>
            ///<param name="option">Name of the option holding the directories.</param>
            private static void SetCompatiblePathToList(List<string> dirs, string option)
            {
                // A missing option yields an empty string, whose single empty part
                // IsExistingDirectory rejects.
                var spliterChar = new[] {';'};
                foreach (string a in OptionsReader.GetOption(option).Split(spliterChar))
                {
                    var b = a.Replace(@"\\", @"\\");
                    if (IsExistingDirectory(b)) dirs.Add(b);
                }
            }

            ///<summary>
            /// Validate path if exists.
            ///</summary>
            ///<param name="machines">Directory path.</param>
            ///<returns></returns>
            public static bool IsExistingDirectory(string machines)
            {
                // Null and empty paths are rejected before the file system is touched.
                if (machines == null)
                {
                    return false;
                }

                if (machines == "") return false;

                return Directory.Exists(machines);
            }

            ///<summary>
            /// Collects the names of the files with the given extension in the search directories.
            ///</summary>
            ///<param name="items">Extension without the leading dot.</param>
            ///<returns></returns>
            public static List<string> FindProfileNames(string items)
            {
                return FindFileNames(_directories, items);
            }

            ///<summary>
            /// Search for matching file extensions.
            ///</summary>
            ///<param name="dirs">Directories to search.</param>
            ///<param name="extension">Extension without the leading dot.</param>
            public static List<string> FindFileNames(List<string> dirs, string extension)
            {
                // Returns file names without their extension, each once even when found in several
                // folders, sorted with CompareNatural. Folders that do not exist are skipped; one
                // that fails shows a message and the rest are still searched.
                var _files = new List<string>();
                extension = @"." + extension;

                foreach (string machdataDir in dirs)
                {
                    try
                    {
                        if (Directory.Exists(machdataDir))
                        {
                            var di = new DirectoryInfo(machdataDir);
                            foreach (var fi in di.GetFiles(@"*" + extension))
                            {
                                // The extension is taken from the first dot, so "a.b.xls" gives
                                // ".b.xls" and is skipped. The exact test also drops files the
                                // wildcard lets through, such as ".xlsx" for "*.xls", since a
                                // three-letter extension pattern in GetFiles also matches longer
                                // extensions.
                                var ext = fi.Name.Substring(fi.Name.IndexOf('.'));
                                if (fi != null && fi.Exists && ext == extension)
                                {
                                    // For example "Frame.xls" with the extension ".xls" gives
                                    // "Frame".
                                    var name = fi.Name.Substring(0, fi.Name.Length - extension.Length);
                                    if (!_files.Contains(name))
                                        _files.Add(name);
                                }
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        MessageBox.Show(e.Message + "Stack: " + e.StackTrace);
                    }
                }

                _files.Sort(new System.Comparison<string>(SortHelpers.NaturalStringComparer.CompareNatural));

                return _files;
            }

            ///<summary>
            /// Looks for the file in the search directories.
            ///</summary>
            ///<param name="selectedName">Name of the file.</param>
            public static FileInfo FindFileInSearchPath(string selectedName)
            {
                return FindFile(_directories, selectedName);
            }

            ///<summary>
            /// Returns the first existing file of the given name in the directories.
            ///</summary>
            ///<param name="dirs">Directories to search.</param>
            ///<param name="selectedName">Name of the file.</param>
            public static FileInfo FindFile(List<string> dirs, string selectedName)
            {
                // Paths are joined by plain concatenation, so each directory must end with a
                // separator or selectedName start with one; the first directory holding the file
                // wins, and null means none did or the search failed.
                try
                {
                    foreach (var dir in dirs)
                    {
                        var aDir = dir;

                        if (!File.Exists(aDir + selectedName))  continue;

                        return new FileInfo(aDir + selectedName);
                    }
                }
                catch (Exception e)
                {
                    Console.WriteLine("Exception {0}. Stack {1}", e.Message, e.StackTrace);
                }
                return null;
            }

            /// <summary>
            /// Built when FileLocator is first used and not refreshed afterwards unless Directories
            /// is set.
            /// </summary>
            private static List<string> _directories = BuildDirectoryList();
        }

        /// <summary>
        /// Reads and caches option values.
        /// </summary>
        private static class OptionsReader
        {
            /// <summary>
            /// Cache of option values by name; once a name is loaded it is not looked up again,
            /// even when its value was empty.
            /// </summary>
            private static SortedList<string, string> fromDotNETSettings;

            /// <summary>
            /// static class constructor that adds default settings to the dictionary
            /// </summary>
            static OptionsReader()
            {
                // These two are loaded first because the options.dat fallback in LoadOption builds
                // its path from them; while they themselves load, that fallback is skipped because
                // they are not cached yet.
                fromDotNETSettings = new SortedList<string, string>();
                LoadOption("XS_PRIVATE_DIR");
                LoadOption("XSSYSTEMETC");
            }


            /// <summary>
            /// Loads a name on first request and returns the cached text, empty when no source had
            /// it.
            /// </summary>
            public static string GetOption(string setting)
            {
                if (fromDotNETSettings.ContainsKey(setting))
                    return fromDotNETSettings[setting];

                LoadOption(setting);

                return GetOptionOrEmpty(setting);
            }

            /// <summary>
            /// Sources in order: the Tekla advanced option when a named model is open and the
            /// option exists; otherwise the environment variable, then a line in setting.ini in the
            /// current working folder, then a line in options.dat, each later match replacing the
            /// earlier value. A matching line starts with the name and its value is the text after
            /// the first "=", so "NAME=abc" gives "abc"; without "=" the whole line is taken. A
            /// null result is stored as empty.
            /// </summary>
            public static void LoadOption(string setting)
            {
                if (!fromDotNETSettings.ContainsKey(setting))
                {
                    string value = string.Empty;
                    try
                    {
                        // use GetAdvancedOption as default
                        bool success = false;
                        bool gotVal = false;
                        // success is true only for a connected model with a name, as decided by
                        // ConnectModel.
                        ModelConnection.ConnectModel(out success);
                        if (success) gotVal = TeklaStructuresSettings.GetAdvancedOption(setting, ref value);
                        if (!success || !gotVal) // model not connected or GetAdvancedOption could not find the value
                        {
                            // custom option
                            value = System.Environment.GetEnvironmentVariable(setting);

                            // check in setting.ini
                            if (File.Exists("setting.ini"))
                            {
                                StreamReader f = File.OpenText("setting.ini");
                                string strLine = f.ReadLine();
                                while ((strLine != null))
                                {
                                    if (strLine.StartsWith(setting))
                                    {
                                        value = strLine.Substring(strLine.IndexOf("=") + 1);
                                        break;
                                    }
                                    strLine = f.ReadLine();
                                }
                                f.Close();  
                            }         

                            // Check in Advanced options
                            if (fromDotNETSettings.ContainsKey("XS_PRIVATE_DIR") && fromDotNETSettings.ContainsKey("XSSYSTEMETC"))
                            {
                                string filepath = fromDotNETSettings["XS_PRIVATE_DIR"] + @"\environments\common\" + fromDotNETSettings["XSSYSTEMETC"] + "\\options.dat";
                                if (File.Exists(filepath))
                                {
                                    StreamReader f = File.OpenText(filepath);
                                    string strLine = f.ReadLine();
                                    while ((strLine != null))
                                    {
                                        if (strLine.StartsWith(setting))
                                        {
                                            value = strLine.Substring(strLine.IndexOf("=") + 1);
                                            break;
                                        }
                                        strLine = f.ReadLine();
                                    }
                                    f.Close();
                                }
                            }
                        }

                        if (value == null) value = "";
                        fromDotNETSettings.Add(setting, value);
                    }
                    catch (Exception e)
                    {
                        // The name is cached as empty after the message, so the same failure is
                        // not shown again for that name.
                        MessageBox.Show(e.Message + "Stack: " + e.StackTrace);
                        fromDotNETSettings.Add(setting, "");
                    }
                }
            }

            public static string GetOptionOrEmpty(string setting)
            {
                if (fromDotNETSettings.ContainsKey(setting))
                    return fromDotNETSettings[setting];

                return string.Empty;
            }
        }

        /// <summary>
        /// Model connection helper functions
        /// </summary>
        private class ModelConnection
        {
            /// <summary>
            /// Created once and shared by every caller of ModelConnection.
            /// </summary>
            private static Model myModel;

            public static Model GetModel()
            {
                bool dgf = false;
                return ConnectModel(out dgf);
            }

            /// <summary>
            /// Returns the shared model together with the connection flag.
            /// </summary>
            public static bool TryGetModel(out Model a)
            {
                bool test = false;

                ConnectModel(out test);
                a = myModel;

                return test;
            }

            /// <summary>
            /// The out flag is true only when Tekla Structures is connected and the open model has
            /// a non-empty name; the returned Model is the shared instance either way.
            /// </summary>
            public static Model ConnectModel(out bool a)
            {
                a = false;

                if (myModel == null)
                {
                    try
                    {
                        myModel = new Model();
                    }
                    catch
                    {
                        a = false;
                    }
                }

                if (myModel.GetConnectionStatus())
                {
                    var info = myModel.GetInfo();

                    if (info == null || info.ModelName == "")
                        a = false;
                    else
                        a = true;
                }

                return myModel;
            }
        }
        #endregion

        /// <summary>
        /// Signature of myClose, stored in _MyCloseDialog.
        /// </summary>
        public delegate void CloseDialog();

        /// <summary>
        /// Signature of FormMessageBoxMethod; Exception passes an instance of it to Invoke.
        /// </summary>
        public delegate DialogResult FormMessageBox(MessagesObject myMessage);

        /// <summary>
        /// Chosen from comboBoxExportProfile, where index 1 (D4) is DefaultProfile.
        /// </summary>
        public enum ProfileType
        {
            Profile = 0,
            DefaultProfile = 1,
        }

        /// <summary>
        /// Lets AllMachines fill the combo through Invoke from the worker thread.
        /// </summary>
        private delegate void FillMachineComboHandler(List<string> machines);

        /// <summary>
        /// Lets resetIt re-enter itself on the UI thread through Invoke.
        /// </summary>
        private delegate void RefreshMachinesHandler();
    }
}
