/*
 * Provides the export dialog: it gathers beams and assemblies from the model and settings from the
 * form, then runs an ElrenoExport pass on a BackgroundWorker. The constructor must reach a running
 * model. If it can, it localizes the controls, points the export and log paths at a folder under
 * the model path and hooks the program-exit event. If it cannot, it ends the process. A Start
 * click runs ConvertSelection, builds DialogData from the controls, fills in its filter names and
 * sizes through GetUDAFilter, and only then starts the worker. DoWork reads the model, the
 * filtered lists and data, all written on the UI thread just before RunWorkerAsync.
 * RunWorkerCompleted resets the progress bar, the status text, the button caption and isBusy.
 */
using System;
using System.Windows.Forms;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Dialog;
using System.Collections.Generic;
using pelnovel;
using System.ComponentModel;
using System.IO;
using System.Linq;

namespace MelmeNo
{
    /// <summary>
    /// Form that owns the export run. A static field holds the dialog for TryToGetInstance, and a
    /// second click on Start asks the running export to cancel.
    /// </summary>
    public class MainDialog : ApplicationFormBase
    {
        #region Protected Properties

        /// <summary>
        /// Created and registered in the constructor so that closing Tekla Structures also closes
        /// this dialog through OnTeklaStructuresExit.
        /// </summary>
        public Tekla.Structures.Model.Events TSEvents { get; protected set; }
        /// <summary>
        /// Returns the same localization object that the dialog uses for every GetText call and
        /// passes to ElrenoExport and the log control.
        /// </summary>
        public PrivoRix PrivoRix { get { return cs_localization; } }
        #endregion

        #region Private Properties

        /// <summary>
        /// Set to true when Start launches the worker, and cleared by RunWorkerCompleted or by a
        /// cancel request. It decides whether the next Start click begins a run or requests
        /// cancellation.
        /// </summary>
        private bool isBusy = false;
        /// <summary>
        /// Assigned only when the model connection succeeds, so TryToGetInstance returns null until
        /// such a dialog exists; a later dialog replaces an earlier one.
        /// </summary>
        private static MainDialog instance;
        private PrivoRix cs_localization;
        /// <summary>
        /// Rebuilt from scratch by each ConvertSelection call and then read by the worker thread,
        /// so it must not change while an export runs.
        /// </summary>
        private List<Beam> filteredBeamList;
        /// <summary>
        /// Filled only in the selected-objects scope. The all-objects scope leaves it empty.
        /// </summary>
        private List<Tekla.Structures.Model.Assembly> filteredAssemblyList;
        /// <summary>
        /// Null until the first Start click that passes ConvertSelection. Each such click replaces
        /// it with a new object, which GetUDAFilter then completes.
        /// </summary>
        DialogData data;
        #endregion

        #region Public Fields and Properties
        /// <summary>
        /// Replaced by a new Model at every Start click, so the export works with a fresh
        /// connection instead of the one from construction.
        /// </summary>
        public Model model;

        /// <summary>
        /// Returns the settings of the most recent run, or null before any run was prepared.
        /// </summary>
        public DialogData GetDialogData
        {
            get { return data; }
        }

        public delegate void CloseDialog();
        /// <summary>
        /// Points at CloseMyDialog; the program-exit handler calls it so the close goes through
        /// Invoke.
        /// </summary>
        public CloseDialog closeDialogDelegate;
        #endregion

        #region Public Methods

        /// <summary>
        /// Order matters here: the connection is checked before any control exists,
        /// InitializeComponent must run before the controls are localized or filled, and the log
        /// control gets its path and localization last.
        /// </summary>
        public MainDialog()
        {
            model = new Model();
            if (model.GetConnectionStatus())
            {
                instance = this;
                InitializeComponent();
                InitializeForm();
                labelVersion.Text = Constants.GetProtectedVersion();
                UIPosition uIPosition = new UIPosition(this);
                UIHelp uIHelp = new UIHelp(this, helpProvider, saveLoad, "en/ph_name_numbering");
                closeDialogDelegate = new CloseDialog(CloseMyDialog);
                this.TSEvents = new Events();

                // The handler is attached before Register so the exit event already has a listener
                // once events start arriving.
                this.TSEvents.TeklaStructuresExit += new Events.TeklaStructuresExitDelegate(OnTeklaStructuresExit);

                this.TSEvents.Register();

                // Loaded after InitializeComponent because Localize(this) works on controls that
                // must already exist.
                cs_localization = new PrivoRix("ML090.lang");

                cs_localization.Localize(this);

                // The default export folder is the model folder plus a fixed subfolder. For a
                // model at <model>, the box shows <model>\ML090.
                this.textBoxExportDirectory.Text = model.GetInfo().ModelPath + "\\ML090";

                // The log writes to the same folder. Start copies the text box again, so a folder
                // picked later with Browse is also used for the log.
                this.controlLog.FilePath = this.textBoxExportDirectory.Text;

                this.controlLog.SetBasicParametersAndEvetns(model, cs_localization);
            }
            else
            {
                // Without a connection the dialog is never built: the message is shown and
                // Environment.Exit ends the process with code -1.
                MessageBox.Show("Could not connect to Tekla Structures model. Please make sure Extensions can connect to running model.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Environment.Exit(-1);
            }
        }

        /// <summary>
        /// Invoke runs Close on the thread that owns the form, so this method can be called from
        /// the program-exit event handler.
        /// </summary>
        public void CloseMyDialog()
        {
            this.Invoke(new MethodInvoker(this.Close));
        }

        /// <summary>
        /// Invoke sets the label on the UI thread, so callers on the worker thread, such as the
        /// ElrenoExport instance that receives this form, can use it.
        /// </summary>
        public void SetStatusText(string statusText)
        {
            this.labelProgress.Invoke(new MethodInvoker(delegate { this.labelProgress.Text = statusText; }));
        }
        #endregion

        #region Methods For Controls

        /// <summary>  
        /// Closes main dialog when button Close is clicked  
        /// </summary>  
        private void buttonClose_Click(object sender, EventArgs e)
        {
            // Brings the main Tekla Structures window to the front before this form closes.
            Tekla.Structures.TeklaStructures.MainWindow.Activate();

            this.Close();
        }

        private void buttonStop_Click(object sender, EventArgs e)
        {
            // Cancellation is only a request. The worker stops when ElrenoExport checks
            // CancellationPending.
            if (this.backgroundWorker1.WorkerSupportsCancellation == true)
            {
                this.backgroundWorker1.CancelAsync();
            }
        }

        /// <summary>
        /// Clamps the reported percentage into the bar's range, because ProgressBar.Value throws
        /// for values outside Minimum to Maximum. With a Maximum of 100: 130 gives 100, 40 gives
        /// 40, and -5 or 0 gives 0.
        /// </summary>
        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            int x = e.ProgressPercentage;
            
            if (x > 0)
            {
                if (e.ProgressPercentage <= this.progressBar1.Maximum)
                {
                    this.progressBar1.Value = e.ProgressPercentage;
                }
                else
                {
                    this.progressBar1.Value = this.progressBar1.Maximum;
                }
            }
            else
            {
                this.progressBar1.Value = 0;
            }
        }

        /// <summary>
        /// Runs after a normal finish, a cancel or a failure. It shows the done status unless the
        /// export failed, in which case the error is shown, and restores the Start caption so the
        /// next click starts a new run.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // After a cancellation e.Error is null, so the status still ends up as the done text;
            // only the bar shows that the run stopped early.
            if (e.Cancelled == true)
            {
                this.progressBar1.Value = 0;
            }

            if (e.Error != null)
            {
                this.progressBar1.Value = 0;
                this.SetStatusText(e.Error.Message);
                // An exception thrown inside DoWork, including one from ElrenoExport.Export, is
                // delivered here through e.Error rather than crashing the worker thread.
                System.Windows.Forms.MessageBox.Show(this, e.Error.Message, cs_localization.GetText("MESSAGE_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                this.SetStatusText(cs_localization.GetText("STATUS_DONE"));
            }

            this.buttonStart.Invoke(new MethodInvoker(delegate { this.buttonStart.Text = cs_localization.GetText("START_BUTTON"); }));

            // Clearing the flag lets the next Start click begin a new run instead of cancelling.
            isBusy = false;
        }

        /// <summary>
        /// Gives other code access to the open dialog, or null if no dialog reached a model
        /// connection.
        /// </summary>
        public static MainDialog TryToGetInstance()
        {
            if (instance != null)
            {
                return instance;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Runs on the worker thread. ElrenoExport receives the worker so it can report progress
        /// and check CancellationPending, and it also receives the form, the settings, the
        /// localization, the log control and the filter control.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            ElrenoExport elrenoConversionTool = new ElrenoExport(this.model, this.filteredBeamList, this.filteredAssemblyList, this.backgroundWorker1, this, data, cs_localization, controlLog, filter1);
            // If Export throws, the log file below is not written and the exception reaches
            // RunWorkerCompleted.
            elrenoConversionTool.Export();

            if (this.backgroundWorker1.CancellationPending == false) // log file is written only when the export was not cancelled
            {
                controlLog.WriteLogFile();
            }
        }

        /// <summary>
        /// One button starts the export and also cancels it: while isBusy is true, a click only
        /// requests cancellation.
        /// </summary>
        private void buttonStart_Click(object sender, EventArgs e)
        {
            if (isBusy == false)
            {
                model = new Model();
                // Clears the text of the previous run before the new selection is collected.
                this.controlLog.ClearLogText(false);
                // A false result means a beam's numbering was not up to date. The warning is shown
                // and no run starts. An empty selection still returns true and goes on to an
                // export of empty lists.
                if (ConvertSelection())
                {
                    // The folder is taken again here, so a folder typed or browsed after the
                    // constructor ran is used.
                    this.controlLog.FilePath = this.textBoxExportDirectory.Text;

                    // Always 17 entries in box order 1 to 17, with blank boxes given as empty
                    // strings.
                    List<string> output = GetUdaOutputStrings();
                    double beam_pos_dim = 0;
                    // Parsed with the current culture. Empty or non-numeric text falls back to 0,
                    // and so does the stanchion position below.
                    if (!double.TryParse(this.textBoxPositionBeam.Text, out beam_pos_dim))
                    {
                        beam_pos_dim = 0;
                    }
                    double stachion_pos_dim = 0;
                    if (!double.TryParse(this.textBoxPositionStachion.Text, out stachion_pos_dim))
                    {
                        stachion_pos_dim = 0;
                    }


                    // The source combo's item order must match the
                    // ElrenoConstants.SourceOfOperationName values, because the index is cast
                    // straight to the enum. For loose beams, index 0 means skip.
                    this.data = new DialogData(this.textBoxExportDirectory.Text, 
                        (ElrenoConstants.SourceOfOperationName)(this.comboBoxSourceUDAOperations.SelectedIndex), 
                        this.textBoxUDAOperationName.Text, 
                        output, 
                        (this.comboBoxLooseBeams.SelectedIndex == 0) ? true : false, 
                        this.textBoxOrientation.Text, 
                        beam_pos_dim, 
                        stachion_pos_dim, 
                        this.checkBoxCrimp.Checked);
                    // Must come after the DialogData constructor because it writes properties of
                    // that new object; on the first run data is null before this point.
                    GetUDAFilter();

                    // After a cancel request isBusy is already false while the worker may still be
                    // finishing. This check prevents a second RunWorkerAsync, which would throw
                    // while the worker is busy, and in that case nothing starts even though data
                    // was rebuilt.
                    if (!this.backgroundWorker1.IsBusy)
                    {
                        isBusy = true;
                        // The caption shows the running text until RunWorkerCompleted restores the
                        // Start caption.
                        this.buttonStart.Text = cs_localization.GetText("RUN_BUTTON");
                        this.backgroundWorker1.RunWorkerAsync();
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(this, cs_localization.GetText("MESSAGE_NOMEMBER"), cs_localization.GetText("MESSAGE_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                // InitializeComponent sets WorkerSupportsCancellation to true, so this branch
                // always requests cancellation.
                if (this.backgroundWorker1.WorkerSupportsCancellation == true)
                {
                    this.backgroundWorker1.CancelAsync();
                    // The flag is cleared at once, before the worker has actually stopped; the
                    // IsBusy check on the start path covers that gap.
                    isBusy = false;
                }
            }
        }

        /// <summary>
        /// Completes data with one name string per operation, each empty unless its checkbox is
        /// ticked, and with six lengths that fall back to fixed values when their box does not
        /// parse. For example, an empty swage size box gives 50.00 and "60" gives 60.
        /// </summary>
        private void GetUDAFilter()
        {
            data.BoltHoleNames = GetUDAFilterVariable(this.textBoxNameBH, this.checkBoxBH);
            data.DimpleNames = GetUDAFilterVariable(this.textBoxNameD, this.checkBoxD);
            data.ChamferNames = GetUDAFilterVariable(this.textBoxNameCH, this.checkBoxCH);
            data.LeftFlangeCutNames = GetUDAFilterVariable(this.textBoxNameLFC, this.checkBoxLFC);
            data.IndexHoleNames = GetUDAFilterVariable(this.textBoxNameIH, this.checkBoxIH);
            data.LipCutNames = GetUDAFilterVariable(this.textBoxNameLC, this.checkBoxLC);
            data.NotchCutNames = GetUDAFilterVariable(this.textBoxNameNC, this.checkBoxNC);
            data.RightFlangeCutNames = GetUDAFilterVariable(this.textBoxNameRFC, this.checkBoxRFC);
            data.ServiceHoleNames = GetUDAFilterVariable(this.textBoxNameSH, this.checkBoxSH);
            data.SwageNames = GetUDAFilterVariable(this.textBoxNameSW, this.checkBoxSW);
            data.UtilityServiceHoleNames = GetUDAFilterVariable(this.textBoxNameUSH, this.checkBoxUSH);
            // The crimp checkbox is read twice: once here for CrimpNames and once earlier as
            // GenerateCrimps in the DialogData constructor.
            data.CrimpNames = GetUDAFilterVariable(this.textBoxNameCrimp, this.checkBoxCrimp);
            data.FlangeBoltHoleNames = GetUDAFilterVariable(this.textBoxFlangeBoltHole, this.checkBoxFlangeBoltHole);
            data.SwangeDimpleSlotNames = GetUDAFilterVariable(this.textBoxSwangeDimpleSlot, this.checkBoxSwangeDimpleSlot);
            data.FourHoleNames = GetUDAFilterVariable(this.textBoxFourHole, this.checkBoxFourHole);
            data.FourBoltNames = GetUDAFilterVariable(this.textBoxFourBolt, this.checkBoxFourBolt);
            data.StackerNames = GetUDAFilterVariable(this.textBoxStacker, this.checkBoxStacker);
            // One variable is reused for every parse; each TryParse overwrites it, so a failed
            // parse never carries over the previous value.
            double param;
            if (double.TryParse(this.textBoxSwageSize.Text, out param))
            {
                data.SwageSize = param;
            }
            else
            {
                data.SwageSize = 50.00;
            }
            if (double.TryParse(this.textBoxSwageMinOverlap.Text, out param))
            {
                data.SwageMinOverlap = param;
            }
            else
            {
                data.SwageMinOverlap = 1.0;
            }
            // A notch length that does not parse falls back to 46.9, and the two overlaps below
            // fall back to 1.0 like the swage overlap.
            if (double.TryParse(this.textBoxNotchLength.Text, out param))
            {
                data.NotchCutSize = param;
            }
            else
            {
                data.NotchCutSize = 46.9;
            }
            if (double.TryParse(this.textBoxNotchMinOverlap.Text, out param))
            {
                data.NotchCutMinOverlap = param;
            }
            else
            {
                data.NotchCutMinOverlap = 1.0;
            }
            if (double.TryParse(this.textBoxLipCutLength.Text, out param))
            {
                data.LipCutSize = param;
            }
            else
            {
                // A lip cut length that does not parse falls back to 52.0.
                data.LipCutSize = 52.0;
            }
            if (double.TryParse(this.textBoxLipCutMinOberlap.Text, out param))
            {
                data.LipCutMinOverlap = param;
            }
            else
            {
                data.LipCutMinOverlap = 1.0;
            }
        }

        /// <summary>
        /// Keeps the box order fixed: entry 0 comes from textBoxOut1 and entry 16 from
        /// textBoxOut17.
        /// </summary>
        private List<string> GetUdaOutputStrings()
        {
            return new List<string> {
                GetOutputText(this.textBoxOut1),
                GetOutputText(this.textBoxOut2),
                GetOutputText(this.textBoxOut3),
                GetOutputText(this.textBoxOut4),
                GetOutputText(this.textBoxOut5),
                GetOutputText(this.textBoxOut6),
                GetOutputText(this.textBoxOut7),
                GetOutputText(this.textBoxOut8),
                GetOutputText(this.textBoxOut9),
                GetOutputText(this.textBoxOut10),
                GetOutputText(this.textBoxOut11),
                GetOutputText(this.textBoxOut12),
                GetOutputText(this.textBoxOut13),
                GetOutputText(this.textBoxOut14),
                GetOutputText(this.textBoxOut15),
                GetOutputText(this.textBoxOut16),
                GetOutputText(this.textBoxOut17) };
        }

        /// <summary>
        /// Whitespace-only text becomes an empty string, and other text is returned untrimmed. For
        /// example, "   " gives "" and " A " stays " A ".
        /// </summary>
        private string GetOutputText(TextBox textBox)
        {
            string result = string.Empty;
            if (!string.IsNullOrWhiteSpace(textBox.Text))
            {
                result = textBox.Text;
            }
            else
            {
                result = string.Empty;
            }
            return result;
        }

        /// <summary>
        /// An unticked checkbox yields an empty string whatever the box holds. A ticked one yields
        /// the text exactly as typed, even if it is empty.
        /// </summary>
        private string GetUDAFilterVariable(TextBox textBox, CheckBox checkBox)
        {
            string result = string.Empty;
            if (checkBox.Checked == true)
            {
                result = textBox.Text;
            }
            else
            {
                result = string.Empty;
            }
            return result;
        }

        /// <summary>
        /// The outer loop runs once because of the break; condition becomes false as soon as an
        /// object's numbering is not up to date, which stops the scan and makes the method return
        /// false with partly filled lists. Because &amp; does not short-circuit, MoveNext runs once
        /// more before the false condition ends the inner loop.
        /// </summary>
        private bool ConvertSelection()
        {
            bool condition = true;
            while (condition)
            {
                this.filteredAssemblyList = new List<Tekla.Structures.Model.Assembly>();
                this.filteredBeamList = new List<Tekla.Structures.Model.Beam>();
                // Scope index 0 takes the objects selected in the model view; any other index
                // takes every beam in the model.
                if (this.comboBoxScope.SelectedIndex == 0)
                {
                    ModelObjectEnumerator modelObjectEnum = new Tekla.Structures.Model.UI.ModelObjectSelector().GetSelectedObjects();
                    while (modelObjectEnum.MoveNext() & condition)
                    {
                        Beam beam = modelObjectEnum.Current as Beam;
                        if (beam != null)
                        {
                            // Only beams are checked for up-to-date numbering; selected assemblies
                            // are added without the check. The beam that fails is still added
                            // before the loop ends.
                            condition = Tekla.Structures.Model.Operations.Operation.IsNumberingUpToDate(modelObjectEnum.Current);
                            Beam numberedBeam = modelObjectEnum.Current as Beam;
                            // Skips a beam that is already in the list, so a beam selected twice
                            // is exported once; assemblies are not filtered this way.
                            if (!filteredBeamList.Contains(numberedBeam))
                            {
                                this.filteredBeamList.Add(numberedBeam);
                            }
                        }
                        else if (modelObjectEnum.Current is Tekla.Structures.Model.Assembly)
                        {
                            Tekla.Structures.Model.Assembly assembly = modelObjectEnum.Current as Tekla.Structures.Model.Assembly;
                            this.filteredAssemblyList.Add(assembly);
                        }
                    }
                }
                else
                {
                    // Reads every beam in the model and runs the same numbering check as the
                    // selection branch. There is no duplicate check here and assemblies are never
                    // collected.
                    ModelObjectEnumerator modelObjectEnum = this.model.GetModelObjectSelector().GetAllObjectsWithType(ModelObject.ModelObjectEnum.BEAM);
                    while (modelObjectEnum.MoveNext() & condition)
                    {
                        if (modelObjectEnum.Current != null)
                        {
                            condition = Tekla.Structures.Model.Operations.Operation.IsNumberingUpToDate(modelObjectEnum.Current);
                            this.filteredBeamList.Add(modelObjectEnum.Current as Beam);
                        }
                    }
                }
                break;
            }
            return condition;
        }

        /// <summary>
        /// The folder dialog opens at the current export folder if it exists, otherwise at the
        /// model folder. Cancelling leaves the text box unchanged.
        /// </summary>
        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            try
            {
                if (System.IO.Directory.Exists(this.textBoxExportDirectory.Text))
                {
                    this.folderBrowserDialog1.SelectedPath = this.textBoxExportDirectory.Text;
                }
                else
                {
                    this.folderBrowserDialog1.SelectedPath = model.GetInfo().ModelPath;
                }

                if (this.folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                {
                    this.textBoxExportDirectory.Text = this.folderBrowserDialog1.SelectedPath;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
}

        private void comboBoxOperationName_SelectedIndexChanged(object sender, EventArgs e)
        {
            CheckTextBoxImput();
        }

        /// <summary>
        /// Index 0 of the source combo makes the operation name box read-only, and any other index
        /// makes it editable. This is the same index that Start casts to SourceOfOperationName.
        /// </summary>
        private void CheckTextBoxImput()
        {
            if (this.comboBoxSourceUDAOperations.SelectedIndex == 0)
            {
                this.textBoxUDAOperationName.ReadOnly = true;
            }
            else
            {
                this.textBoxUDAOperationName.ReadOnly = false;
            }
        }
        /// <summary>
        /// Resets isBusy, selects every tab page from the second to the last once, and then returns
        /// to the first, so each page has been shown before the user works with the form.
        /// </summary>
        private void CSReinforcing_Renumbering_Load(object sender, EventArgs e)
        {
            isBusy = false;
            for (int i = 1; i < this.tabControl1.TabCount; i++)
            {
                this.tabControl1.SelectedIndex = i;
            }
            this.tabControl1.SelectedIndex = 0;
        }
        #endregion

        /// <summary>
        /// Called by the registered program-exit event; it closes the dialog through the delegate,
        /// which uses Invoke.
        /// </summary>
        private void OnTeklaStructuresExit()
        {
            this.closeDialogDelegate();
        }

        /// <summary>
        /// Disposes the designer container's components before the base form releases the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the layout and wires the events for Browse, the source combo, Close, Start, Load
        /// and the three worker events. It also sets the worker to report progress and support
        /// cancellation and starts every operation checkbox ticked.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainDialog));
            this.saveLoad = new Tekla.Structures.Dialog.UIControls.SaveLoad();
            this.helpProvider = new System.Windows.Forms.HelpProvider();
            this.tabPageAbout = new System.Windows.Forms.TabPage();
            this.labelVersion = new System.Windows.Forms.Label();
            this.labelVersionCaption = new System.Windows.Forms.Label();
            this.labelAboutTitle = new System.Windows.Forms.Label();
            this.pictureBoxLogo = new System.Windows.Forms.PictureBox();
            this.tabPageGeneral = new System.Windows.Forms.TabPage();
            this.groupBoxLabelPosition = new System.Windows.Forms.GroupBox();
            this.textBoxPositionStachion = new System.Windows.Forms.TextBox();
            this.textBoxPositionBeam = new System.Windows.Forms.TextBox();
            this.labelPositionStachion = new System.Windows.Forms.Label();
            this.labelPositionBeam = new System.Windows.Forms.Label();
            this.labelOrientation = new System.Windows.Forms.Label();
            this.textBoxOrientation = new System.Windows.Forms.TextBox();
            this.comboBoxLooseBeams = new System.Windows.Forms.ComboBox();
            this.labelLooseBeams = new System.Windows.Forms.Label();
            this.filter1 = new pelnovel.Filter();
            this.controlLog = new pelnovel.Log();
            this.labelExportDirectory = new System.Windows.Forms.Label();
            this.buttonBrowse = new System.Windows.Forms.Button();
            this.textBoxExportDirectory = new System.Windows.Forms.TextBox();
            this.labelScope = new System.Windows.Forms.Label();
            this.comboBoxScope = new System.Windows.Forms.ComboBox();
            this.labelProgress = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageOperations = new System.Windows.Forms.TabPage();
            this.textBoxOut17 = new System.Windows.Forms.TextBox();
            this.textBoxOut16 = new System.Windows.Forms.TextBox();
            this.textBoxOut15 = new System.Windows.Forms.TextBox();
            this.textBoxOut14 = new System.Windows.Forms.TextBox();
            this.textBoxOut13 = new System.Windows.Forms.TextBox();
            this.textBoxOut12 = new System.Windows.Forms.TextBox();
            this.textBoxOut11 = new System.Windows.Forms.TextBox();
            this.textBoxOut10 = new System.Windows.Forms.TextBox();
            this.textBoxOut9 = new System.Windows.Forms.TextBox();
            this.textBoxOut8 = new System.Windows.Forms.TextBox();
            this.textBoxOut7 = new System.Windows.Forms.TextBox();
            this.textBoxOut6 = new System.Windows.Forms.TextBox();
            this.textBoxOut5 = new System.Windows.Forms.TextBox();
            this.textBoxOut4 = new System.Windows.Forms.TextBox();
            this.textBoxOut3 = new System.Windows.Forms.TextBox();
            this.textBoxOut2 = new System.Windows.Forms.TextBox();
            this.textBoxOut1 = new System.Windows.Forms.TextBox();
            this.labelOutputHeader = new System.Windows.Forms.Label();
            this.labelStacker = new System.Windows.Forms.Label();
            this.labelStackerInfo = new System.Windows.Forms.Label();
            this.checkBoxStacker = new System.Windows.Forms.CheckBox();
            this.textBoxStacker = new System.Windows.Forms.TextBox();
            this.labelFourBolt = new System.Windows.Forms.Label();
            this.labelFourBoltInfo = new System.Windows.Forms.Label();
            this.checkBoxFourBolt = new System.Windows.Forms.CheckBox();
            this.textBoxFourBolt = new System.Windows.Forms.TextBox();
            this.labelFourHole = new System.Windows.Forms.Label();
            this.labelFourHoleInfo = new System.Windows.Forms.Label();
            this.checkBoxFourHole = new System.Windows.Forms.CheckBox();
            this.textBoxFourHole = new System.Windows.Forms.TextBox();
            this.labelSwangeDimpleSlot = new System.Windows.Forms.Label();
            this.labelSwangeDimpleSlotInfo = new System.Windows.Forms.Label();
            this.checkBoxSwangeDimpleSlot = new System.Windows.Forms.CheckBox();
            this.textBoxSwangeDimpleSlot = new System.Windows.Forms.TextBox();
            this.labelFlangeBoltHole = new System.Windows.Forms.Label();
            this.labelFlangeBoltHoleInfo = new System.Windows.Forms.Label();
            this.checkBoxFlangeBoltHole = new System.Windows.Forms.CheckBox();
            this.textBoxFlangeBoltHole = new System.Windows.Forms.TextBox();
            this.textBoxUDAOperationName = new System.Windows.Forms.TextBox();
            this.labelUDAOperationName = new System.Windows.Forms.Label();
            this.comboBoxSourceUDAOperations = new System.Windows.Forms.ComboBox();
            this.labelSourceUDAOperations = new System.Windows.Forms.Label();
            this.labelUseHeader = new System.Windows.Forms.Label();
            this.labelCrimp = new System.Windows.Forms.Label();
            this.labelCrimpInfo = new System.Windows.Forms.Label();
            this.checkBoxCrimp = new System.Windows.Forms.CheckBox();
            this.textBoxNameCrimp = new System.Windows.Forms.TextBox();
            this.labelNC = new System.Windows.Forms.Label();
            this.labelLFC = new System.Windows.Forms.Label();
            this.labelRFC = new System.Windows.Forms.Label();
            this.labelIH = new System.Windows.Forms.Label();
            this.labelUSH = new System.Windows.Forms.Label();
            this.labelSH = new System.Windows.Forms.Label();
            this.labelBH = new System.Windows.Forms.Label();
            this.labelLC = new System.Windows.Forms.Label();
            this.labelSW = new System.Windows.Forms.Label();
            this.labelCH = new System.Windows.Forms.Label();
            this.labelD = new System.Windows.Forms.Label();
            this.labelOperationHeader = new System.Windows.Forms.Label();
            this.labelNCInfo = new System.Windows.Forms.Label();
            this.checkBoxNC = new System.Windows.Forms.CheckBox();
            this.textBoxNameNC = new System.Windows.Forms.TextBox();
            this.labelLFCInfo = new System.Windows.Forms.Label();
            this.labelRFCInfo = new System.Windows.Forms.Label();
            this.labelIHInfo = new System.Windows.Forms.Label();
            this.checkBoxLFC = new System.Windows.Forms.CheckBox();
            this.checkBoxRFC = new System.Windows.Forms.CheckBox();
            this.checkBoxIH = new System.Windows.Forms.CheckBox();
            this.checkBoxUSH = new System.Windows.Forms.CheckBox();
            this.checkBoxSH = new System.Windows.Forms.CheckBox();
            this.checkBoxBH = new System.Windows.Forms.CheckBox();
            this.checkBoxLC = new System.Windows.Forms.CheckBox();
            this.checkBoxSW = new System.Windows.Forms.CheckBox();
            this.checkBoxCH = new System.Windows.Forms.CheckBox();
            this.checkBoxD = new System.Windows.Forms.CheckBox();
            this.textBoxNameLFC = new System.Windows.Forms.TextBox();
            this.textBoxNameRFC = new System.Windows.Forms.TextBox();
            this.textBoxNameIH = new System.Windows.Forms.TextBox();
            this.textBoxNameUSH = new System.Windows.Forms.TextBox();
            this.textBoxNameSH = new System.Windows.Forms.TextBox();
            this.textBoxNameBH = new System.Windows.Forms.TextBox();
            this.textBoxNameLC = new System.Windows.Forms.TextBox();
            this.textBoxNameSW = new System.Windows.Forms.TextBox();
            this.textBoxNameCH = new System.Windows.Forms.TextBox();
            this.textBoxNameD = new System.Windows.Forms.TextBox();
            this.labelUSHInfo = new System.Windows.Forms.Label();
            this.labelSHInfo = new System.Windows.Forms.Label();
            this.labelBHInfo = new System.Windows.Forms.Label();
            this.labelLCInfo = new System.Windows.Forms.Label();
            this.labelSWInfo = new System.Windows.Forms.Label();
            this.labelCHInfo = new System.Windows.Forms.Label();
            this.labelDInfo = new System.Windows.Forms.Label();
            this.labelFilterHeader = new System.Windows.Forms.Label();
            this.labelInfoHeader = new System.Windows.Forms.Label();
            this.tabPageSettings = new System.Windows.Forms.TabPage();
            this.labelMinOverlapHeader = new System.Windows.Forms.Label();
            this.labelLengthHeader = new System.Windows.Forms.Label();
            this.textBoxSwageMinOverlap = new System.Windows.Forms.TextBox();
            this.textBoxNotchMinOverlap = new System.Windows.Forms.TextBox();
            this.textBoxLipCutMinOberlap = new System.Windows.Forms.TextBox();
            this.textBoxSwageSize = new System.Windows.Forms.TextBox();
            this.textBoxNotchLength = new System.Windows.Forms.TextBox();
            this.textBoxLipCutLength = new System.Windows.Forms.TextBox();
            this.labelNotchSettings = new System.Windows.Forms.Label();
            this.labelLipCutSettings = new System.Windows.Forms.Label();
            this.labelSwageSettings = new System.Windows.Forms.Label();
            this.buttonClose = new System.Windows.Forms.Button();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.buttonStart = new System.Windows.Forms.Button();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panelTop = new System.Windows.Forms.Panel();
            this.panelMiddle = new System.Windows.Forms.Panel();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.tabPageAbout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).BeginInit();
            this.tabPageGeneral.SuspendLayout();
            this.groupBoxLabelPosition.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPageOperations.SuspendLayout();
            this.tabPageSettings.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.panelMiddle.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // saveLoad
            // 
            this.structuresExtender.SetAttributeName(this.saveLoad, null);
            this.structuresExtender.SetAttributeTypeName(this.saveLoad, null);
            this.saveLoad.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.structuresExtender.SetBindPropertyName(this.saveLoad, null);
            this.saveLoad.Dock = System.Windows.Forms.DockStyle.Fill;
            this.saveLoad.HelpFileType = Tekla.Structures.Dialog.UIControls.SaveLoad.HelpFileTypeEnum.General;
            this.saveLoad.HelpKeyword = "";
            this.saveLoad.HelpUrl = "";
            this.saveLoad.Location = new System.Drawing.Point(0, 0);
            this.saveLoad.Name = StringDecoder.GetString(913);
            this.saveLoad.SaveAsText = "";
            this.saveLoad.Size = new System.Drawing.Size(698, 41);
            this.saveLoad.TabIndex = 21;
            this.saveLoad.UserDefinedHelpFilePath = null;
            // 
            // tabPageAbout
            // 
            this.structuresExtender.SetAttributeName(this.tabPageAbout, null);
            this.structuresExtender.SetAttributeTypeName(this.tabPageAbout, null);
            this.structuresExtender.SetBindPropertyName(this.tabPageAbout, null);
            this.tabPageAbout.Controls.Add(this.labelVersion);
            this.tabPageAbout.Controls.Add(this.labelVersionCaption);
            this.tabPageAbout.Controls.Add(this.labelAboutTitle);
            this.tabPageAbout.Controls.Add(this.pictureBoxLogo);
            this.tabPageAbout.Location = new System.Drawing.Point(4, 22);
            this.tabPageAbout.Name = StringDecoder.GetString(923);
            this.tabPageAbout.Size = new System.Drawing.Size(690, 522);
            this.tabPageAbout.TabIndex = 5;
            this.tabPageAbout.Text = StringDecoder.GetString(617);
            this.tabPageAbout.UseVisualStyleBackColor = true;
            // 
            // labelVersion
            // 
            this.structuresExtender.SetAttributeName(this.labelVersion, null);
            this.structuresExtender.SetAttributeTypeName(this.labelVersion, null);
            this.labelVersion.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelVersion, null);
            this.labelVersion.Location = new System.Drawing.Point(187, 14);
            this.labelVersion.Name = StringDecoder.GetString(628);
            this.labelVersion.Size = new System.Drawing.Size(0, 13);
            this.labelVersion.TabIndex = 11;
            // 
            // labelVersionCaption
            // 
            this.structuresExtender.SetAttributeName(this.labelVersionCaption, null);
            this.structuresExtender.SetAttributeTypeName(this.labelVersionCaption, null);
            this.labelVersionCaption.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelVersionCaption, null);
            this.labelVersionCaption.Location = new System.Drawing.Point(93, 14);
            this.labelVersionCaption.Name = StringDecoder.GetString(579);
            this.labelVersionCaption.Size = new System.Drawing.Size(61, 13);
            this.labelVersionCaption.TabIndex = 10;
            this.labelVersionCaption.Text = StringDecoder.GetString(587);
            // 
            // labelAboutTitle
            // 
            this.structuresExtender.SetAttributeName(this.labelAboutTitle, null);
            this.structuresExtender.SetAttributeTypeName(this.labelAboutTitle, null);
            this.labelAboutTitle.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelAboutTitle, null);
            this.labelAboutTitle.Location = new System.Drawing.Point(35, 14);
            this.labelAboutTitle.Name = StringDecoder.GetString(6787);
            this.labelAboutTitle.Size = new System.Drawing.Size(52, 13);
            this.labelAboutTitle.TabIndex = 9;
            this.labelAboutTitle.Text = StringDecoder.GetString(598);
            // 
            // pictureBoxLogo
            // 
            this.structuresExtender.SetAttributeName(this.pictureBoxLogo, null);
            this.structuresExtender.SetAttributeTypeName(this.pictureBoxLogo, null);
            this.structuresExtender.SetBindPropertyName(this.pictureBoxLogo, null);
            this.pictureBoxLogo.Image = ((System.Drawing.Image)(resources.GetObject(StringDecoder.GetString(7497))));
            this.pictureBoxLogo.Location = new System.Drawing.Point(15, 30);
            this.pictureBoxLogo.Name = StringDecoder.GetString(7518);
            this.pictureBoxLogo.Size = new System.Drawing.Size(155, 155);
            this.pictureBoxLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxLogo.TabIndex = 6;
            this.pictureBoxLogo.TabStop = false;
            // 
            // tabPageGeneral
            // 
            this.structuresExtender.SetAttributeName(this.tabPageGeneral, null);
            this.structuresExtender.SetAttributeTypeName(this.tabPageGeneral, null);
            this.structuresExtender.SetBindPropertyName(this.tabPageGeneral, null);
            this.tabPageGeneral.Controls.Add(this.groupBoxLabelPosition);
            this.tabPageGeneral.Controls.Add(this.labelOrientation);
            this.tabPageGeneral.Controls.Add(this.textBoxOrientation);
            this.tabPageGeneral.Controls.Add(this.comboBoxLooseBeams);
            this.tabPageGeneral.Controls.Add(this.labelLooseBeams);
            this.tabPageGeneral.Controls.Add(this.filter1);
            this.tabPageGeneral.Controls.Add(this.controlLog);
            this.tabPageGeneral.Controls.Add(this.labelExportDirectory);
            this.tabPageGeneral.Controls.Add(this.buttonBrowse);
            this.tabPageGeneral.Controls.Add(this.textBoxExportDirectory);
            this.tabPageGeneral.Controls.Add(this.labelScope);
            this.tabPageGeneral.Controls.Add(this.comboBoxScope);
            this.tabPageGeneral.Location = new System.Drawing.Point(4, 22);
            this.tabPageGeneral.Name = StringDecoder.GetString(544);
            this.tabPageGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageGeneral.Size = new System.Drawing.Size(690, 522);
            this.tabPageGeneral.TabIndex = 0;
            this.tabPageGeneral.Text = StringDecoder.GetString(560);
            this.tabPageGeneral.UseVisualStyleBackColor = true;
            // 
            // groupBoxLabelPosition
            // 
            this.structuresExtender.SetAttributeName(this.groupBoxLabelPosition, null);
            this.structuresExtender.SetAttributeTypeName(this.groupBoxLabelPosition, null);
            this.structuresExtender.SetBindPropertyName(this.groupBoxLabelPosition, null);
            this.groupBoxLabelPosition.Controls.Add(this.textBoxPositionStachion);
            this.groupBoxLabelPosition.Controls.Add(this.textBoxPositionBeam);
            this.groupBoxLabelPosition.Controls.Add(this.labelPositionStachion);
            this.groupBoxLabelPosition.Controls.Add(this.labelPositionBeam);
            this.groupBoxLabelPosition.Location = new System.Drawing.Point(33, 226);
            this.groupBoxLabelPosition.Name = StringDecoder.GetString(573);
            this.groupBoxLabelPosition.Size = new System.Drawing.Size(320, 69);
            this.groupBoxLabelPosition.TabIndex = 36;
            this.groupBoxLabelPosition.TabStop = false;
            this.groupBoxLabelPosition.Text = StringDecoder.GetString(519);
            // 
            // textBoxPositionStachion
            // 
            this.structuresExtender.SetAttributeName(this.textBoxPositionStachion, StringDecoder.GetString(531));
            this.structuresExtender.SetAttributeTypeName(this.textBoxPositionStachion, StringDecoder.GetString(737));
            this.structuresExtender.SetBindPropertyName(this.textBoxPositionStachion, StringDecoder.GetString(4156));
            this.textBoxPositionStachion.Location = new System.Drawing.Point(187, 41);
            this.textBoxPositionStachion.Name = StringDecoder.GetString(746);
            this.textBoxPositionStachion.Size = new System.Drawing.Size(126, 20);
            this.textBoxPositionStachion.TabIndex = 40;
            // 
            // textBoxPositionBeam
            // 
            this.structuresExtender.SetAttributeName(this.textBoxPositionBeam, StringDecoder.GetString(767));
            this.structuresExtender.SetAttributeTypeName(this.textBoxPositionBeam, StringDecoder.GetString(737));
            this.structuresExtender.SetBindPropertyName(this.textBoxPositionBeam, StringDecoder.GetString(4156));
            this.textBoxPositionBeam.Location = new System.Drawing.Point(187, 15);
            this.textBoxPositionBeam.Name = StringDecoder.GetString(713);
            this.textBoxPositionBeam.Size = new System.Drawing.Size(126, 20);
            this.textBoxPositionBeam.TabIndex = 39;
            // 
            // labelPositionStachion
            // 
            this.structuresExtender.SetAttributeName(this.labelPositionStachion, null);
            this.structuresExtender.SetAttributeTypeName(this.labelPositionStachion, null);
            this.labelPositionStachion.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelPositionStachion, null);
            this.labelPositionStachion.Location = new System.Drawing.Point(6, 44);
            this.labelPositionStachion.Name = StringDecoder.GetString(730);
            this.labelPositionStachion.Size = new System.Drawing.Size(107, 13);
            this.labelPositionStachion.TabIndex = 38;
            this.labelPositionStachion.Text = StringDecoder.GetString(674);
            // 
            // labelPositionBeam
            // 
            this.structuresExtender.SetAttributeName(this.labelPositionBeam, null);
            this.structuresExtender.SetAttributeTypeName(this.labelPositionBeam, null);
            this.labelPositionBeam.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelPositionBeam, null);
            this.labelPositionBeam.Location = new System.Drawing.Point(6, 18);
            this.labelPositionBeam.Name = StringDecoder.GetString(695);
            this.labelPositionBeam.Size = new System.Drawing.Size(87, 13);
            this.labelPositionBeam.TabIndex = 37;
            this.labelPositionBeam.Text = StringDecoder.GetString(703);
            // 
            // labelOrientation
            // 
            this.structuresExtender.SetAttributeName(this.labelOrientation, null);
            this.structuresExtender.SetAttributeTypeName(this.labelOrientation, null);
            this.labelOrientation.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelOrientation, null);
            this.labelOrientation.Location = new System.Drawing.Point(37, 203);
            this.labelOrientation.Name = StringDecoder.GetString(286);
            this.labelOrientation.Size = new System.Drawing.Size(150, 13);
            this.labelOrientation.TabIndex = 35;
            this.labelOrientation.Text = StringDecoder.GetString(655);
            // 
            // textBoxOrientation
            // 
            this.structuresExtender.SetAttributeName(this.textBoxOrientation, StringDecoder.GetString(1388));
            this.structuresExtender.SetAttributeTypeName(this.textBoxOrientation, StringDecoder.GetString(1404));
            this.structuresExtender.SetBindPropertyName(this.textBoxOrientation, StringDecoder.GetString(4156));
            this.textBoxOrientation.Location = new System.Drawing.Point(220, 200);
            this.textBoxOrientation.Name = StringDecoder.GetString(1347);
            this.textBoxOrientation.Size = new System.Drawing.Size(126, 20);
            this.textBoxOrientation.TabIndex = 34;
            // 
            // comboBoxLooseBeams
            // 
            this.structuresExtender.SetAttributeName(this.comboBoxLooseBeams, StringDecoder.GetString(1370));
            this.structuresExtender.SetAttributeTypeName(this.comboBoxLooseBeams, StringDecoder.GetString(1375));
            this.structuresExtender.SetBindPropertyName(this.comboBoxLooseBeams, StringDecoder.GetString(1319));
            this.comboBoxLooseBeams.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLooseBeams.FormattingEnabled = true;
            this.comboBoxLooseBeams.Items.AddRange(new object[] {
            StringDecoder.GetString(290),
            StringDecoder.GetString(299)});
            this.comboBoxLooseBeams.Location = new System.Drawing.Point(220, 173);
            this.comboBoxLooseBeams.Name = StringDecoder.GetString(1333);
            this.comboBoxLooseBeams.Size = new System.Drawing.Size(126, 21);
            this.comboBoxLooseBeams.TabIndex = 33;
            // 
            // labelLooseBeams
            // 
            this.structuresExtender.SetAttributeName(this.labelLooseBeams, null);
            this.structuresExtender.SetAttributeTypeName(this.labelLooseBeams, null);
            this.labelLooseBeams.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelLooseBeams, null);
            this.labelLooseBeams.Location = new System.Drawing.Point(37, 176);
            this.labelLooseBeams.Name = StringDecoder.GetString(1292);
            this.labelLooseBeams.Size = new System.Drawing.Size(118, 13);
            this.labelLooseBeams.TabIndex = 32;
            this.labelLooseBeams.Text = StringDecoder.GetString(1299);
            // 
            // filter1
            // 
            this.structuresExtender.SetAttributeName(this.filter1, StringDecoder.GetString(1513));
            this.structuresExtender.SetAttributeTypeName(this.filter1, StringDecoder.GetString(1404));
            this.structuresExtender.SetBindPropertyName(this.filter1, StringDecoder.GetString(1524));
            this.filter1.Location = new System.Drawing.Point(34, 50);
            this.filter1.Name = StringDecoder.GetString(1477);
            this.filter1.Size = new System.Drawing.Size(620, 32);
            this.filter1.TabIndex = 31;
            // 
            // controlLog
            // 
            this.structuresExtender.SetAttributeName(this.controlLog, StringDecoder.GetString(388));
            this.structuresExtender.SetAttributeTypeName(this.controlLog, StringDecoder.GetString(1404));
            this.structuresExtender.SetBindPropertyName(this.controlLog, StringDecoder.GetString(1524));
            this.controlLog.FileName = StringDecoder.GetString(1484);
            this.controlLog.FilePath = null;
            this.controlLog.Location = new System.Drawing.Point(33, 80);
            this.controlLog.LogFormCaption = "MESSAGE_TITLE";
            this.controlLog.MaximumSize = new System.Drawing.Size(320, 93);
            this.controlLog.MinimumSize = new System.Drawing.Size(320, 93);
            this.controlLog.Name = StringDecoder.GetString(1492);
            this.controlLog.SaveLoadProperty = "";
            this.controlLog.ShowParentGuid = true;
            this.controlLog.ShowParentName = true;
            this.controlLog.ShowParentProfile = true;
            this.controlLog.Size = new System.Drawing.Size(320, 93);
            this.controlLog.TabIndex = 26;
            // 
            // labelExportDirectory
            // 
            this.structuresExtender.SetAttributeName(this.labelExportDirectory, null);
            this.structuresExtender.SetAttributeTypeName(this.labelExportDirectory, null);
            this.labelExportDirectory.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelExportDirectory, null);
            this.labelExportDirectory.Location = new System.Drawing.Point(3, 480);
            this.labelExportDirectory.Name = StringDecoder.GetString(1496);
            this.labelExportDirectory.Size = new System.Drawing.Size(86, 13);
            this.labelExportDirectory.TabIndex = 19;
            this.labelExportDirectory.Text = StringDecoder.GetString(1440);
            // 
            // buttonBrowse
            // 
            this.structuresExtender.SetAttributeName(this.buttonBrowse, null);
            this.structuresExtender.SetAttributeTypeName(this.buttonBrowse, null);
            this.structuresExtender.SetBindPropertyName(this.buttonBrowse, null);
            this.buttonBrowse.Location = new System.Drawing.Point(653, 496);
            this.buttonBrowse.Name = StringDecoder.GetString(1457);
            this.buttonBrowse.Size = new System.Drawing.Size(28, 20);
            this.buttonBrowse.TabIndex = 18;
            this.buttonBrowse.Text = StringDecoder.GetString(7665);
            this.buttonBrowse.UseVisualStyleBackColor = true;
            this.buttonBrowse.Click += new System.EventHandler(this.buttonBrowse_Click);
            // 
            // textBoxExportDirectory
            // 
            this.structuresExtender.SetAttributeName(this.textBoxExportDirectory, null);
            this.structuresExtender.SetAttributeTypeName(this.textBoxExportDirectory, null);
            this.structuresExtender.SetBindPropertyName(this.textBoxExportDirectory, null);
            this.textBoxExportDirectory.Location = new System.Drawing.Point(6, 496);
            this.textBoxExportDirectory.Name = StringDecoder.GetString(1409);
            this.textBoxExportDirectory.Size = new System.Drawing.Size(641, 20);
            this.textBoxExportDirectory.TabIndex = 17;
            // 
            // labelScope
            // 
            this.structuresExtender.SetAttributeName(this.labelScope, null);
            this.structuresExtender.SetAttributeTypeName(this.labelScope, null);
            this.labelScope.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelScope, null);
            this.labelScope.Location = new System.Drawing.Point(37, 29);
            this.labelScope.Name = StringDecoder.GetString(7490);
            this.labelScope.Size = new System.Drawing.Size(59, 13);
            this.labelScope.TabIndex = 16;
            this.labelScope.Text = "START_BUTTON";
            // 
            // comboBoxScope
            // 
            this.structuresExtender.SetAttributeName(this.comboBoxScope, StringDecoder.GetString(1439));
            this.structuresExtender.SetAttributeTypeName(this.comboBoxScope, StringDecoder.GetString(1375));
            this.structuresExtender.SetBindPropertyName(this.comboBoxScope, StringDecoder.GetString(1319));
            this.comboBoxScope.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxScope.FormattingEnabled = true;
            this.comboBoxScope.Items.AddRange(new object[] {
            StringDecoder.GetString(1135),
            StringDecoder.GetString(1093)});
            this.comboBoxScope.Location = new System.Drawing.Point(171, 26);
            this.comboBoxScope.Name = StringDecoder.GetString(1110);
            this.comboBoxScope.Size = new System.Drawing.Size(175, 21);
            this.comboBoxScope.TabIndex = 15;
            // 
            // labelProgress
            // 
            this.structuresExtender.SetAttributeName(this.labelProgress, null);
            this.structuresExtender.SetAttributeTypeName(this.labelProgress, null);
            this.labelProgress.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelProgress, null);
            this.labelProgress.Location = new System.Drawing.Point(311, 29);
            this.labelProgress.Name = StringDecoder.GetString(1070);
            this.labelProgress.Size = new System.Drawing.Size(46, 13);
            this.labelProgress.TabIndex = 14;
            this.labelProgress.Text = StringDecoder.GetString(1082);
            // 
            // progressBar1
            // 
            this.structuresExtender.SetAttributeName(this.progressBar1, null);
            this.structuresExtender.SetAttributeTypeName(this.progressBar1, null);
            this.structuresExtender.SetBindPropertyName(this.progressBar1, null);
            this.progressBar1.Location = new System.Drawing.Point(4, 3);
            this.progressBar1.Name = StringDecoder.GetString(1028);
            this.progressBar1.Size = new System.Drawing.Size(690, 23);
            this.progressBar1.TabIndex = 13;
            // 
            // tabControl1
            // 
            this.structuresExtender.SetAttributeName(this.tabControl1, null);
            this.structuresExtender.SetAttributeTypeName(this.tabControl1, null);
            this.structuresExtender.SetBindPropertyName(this.tabControl1, null);
            this.tabControl1.Controls.Add(this.tabPageGeneral);
            this.tabControl1.Controls.Add(this.tabPageOperations);
            this.tabControl1.Controls.Add(this.tabPageSettings);
            this.tabControl1.Controls.Add(this.tabPageAbout);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = StringDecoder.GetString(1040);
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(698, 548);
            this.tabControl1.TabIndex = 24;
            // 
            // tabPageOperations
            // 
            this.structuresExtender.SetAttributeName(this.tabPageOperations, null);
            this.structuresExtender.SetAttributeTypeName(this.tabPageOperations, null);
            this.structuresExtender.SetBindPropertyName(this.tabPageOperations, null);
            this.tabPageOperations.Controls.Add(this.textBoxOut17);
            this.tabPageOperations.Controls.Add(this.textBoxOut16);
            this.tabPageOperations.Controls.Add(this.textBoxOut15);
            this.tabPageOperations.Controls.Add(this.textBoxOut14);
            this.tabPageOperations.Controls.Add(this.textBoxOut13);
            this.tabPageOperations.Controls.Add(this.textBoxOut12);
            this.tabPageOperations.Controls.Add(this.textBoxOut11);
            this.tabPageOperations.Controls.Add(this.textBoxOut10);
            this.tabPageOperations.Controls.Add(this.textBoxOut9);
            this.tabPageOperations.Controls.Add(this.textBoxOut8);
            this.tabPageOperations.Controls.Add(this.textBoxOut7);
            this.tabPageOperations.Controls.Add(this.textBoxOut6);
            this.tabPageOperations.Controls.Add(this.textBoxOut5);
            this.tabPageOperations.Controls.Add(this.textBoxOut4);
            this.tabPageOperations.Controls.Add(this.textBoxOut3);
            this.tabPageOperations.Controls.Add(this.textBoxOut2);
            this.tabPageOperations.Controls.Add(this.textBoxOut1);
            this.tabPageOperations.Controls.Add(this.labelOutputHeader);
            this.tabPageOperations.Controls.Add(this.labelStacker);
            this.tabPageOperations.Controls.Add(this.labelStackerInfo);
            this.tabPageOperations.Controls.Add(this.checkBoxStacker);
            this.tabPageOperations.Controls.Add(this.textBoxStacker);
            this.tabPageOperations.Controls.Add(this.labelFourBolt);
            this.tabPageOperations.Controls.Add(this.labelFourBoltInfo);
            this.tabPageOperations.Controls.Add(this.checkBoxFourBolt);
            this.tabPageOperations.Controls.Add(this.textBoxFourBolt);
            this.tabPageOperations.Controls.Add(this.labelFourHole);
            this.tabPageOperations.Controls.Add(this.labelFourHoleInfo);
            this.tabPageOperations.Controls.Add(this.checkBoxFourHole);
            this.tabPageOperations.Controls.Add(this.textBoxFourHole);
            this.tabPageOperations.Controls.Add(this.labelSwangeDimpleSlot);
            this.tabPageOperations.Controls.Add(this.labelSwangeDimpleSlotInfo);
            this.tabPageOperations.Controls.Add(this.checkBoxSwangeDimpleSlot);
            this.tabPageOperations.Controls.Add(this.textBoxSwangeDimpleSlot);
            this.tabPageOperations.Controls.Add(this.labelFlangeBoltHole);
            this.tabPageOperations.Controls.Add(this.labelFlangeBoltHoleInfo);
            this.tabPageOperations.Controls.Add(this.checkBoxFlangeBoltHole);
            this.tabPageOperations.Controls.Add(this.textBoxFlangeBoltHole);
            this.tabPageOperations.Controls.Add(this.textBoxUDAOperationName);
            this.tabPageOperations.Controls.Add(this.labelUDAOperationName);
            this.tabPageOperations.Controls.Add(this.comboBoxSourceUDAOperations);
            this.tabPageOperations.Controls.Add(this.labelSourceUDAOperations);
            this.tabPageOperations.Controls.Add(this.labelUseHeader);
            this.tabPageOperations.Controls.Add(this.labelCrimp);
            this.tabPageOperations.Controls.Add(this.labelCrimpInfo);
            this.tabPageOperations.Controls.Add(this.checkBoxCrimp);
            this.tabPageOperations.Controls.Add(this.textBoxNameCrimp);
            this.tabPageOperations.Controls.Add(this.labelNC);
            this.tabPageOperations.Controls.Add(this.labelLFC);
            this.tabPageOperations.Controls.Add(this.labelRFC);
            this.tabPageOperations.Controls.Add(this.labelIH);
            this.tabPageOperations.Controls.Add(this.labelUSH);
            this.tabPageOperations.Controls.Add(this.labelSH);
            this.tabPageOperations.Controls.Add(this.labelBH);
            this.tabPageOperations.Controls.Add(this.labelLC);
            this.tabPageOperations.Controls.Add(this.labelSW);
            this.tabPageOperations.Controls.Add(this.labelCH);
            this.tabPageOperations.Controls.Add(this.labelD);
            this.tabPageOperations.Controls.Add(this.labelOperationHeader);
            this.tabPageOperations.Controls.Add(this.labelNCInfo);
            this.tabPageOperations.Controls.Add(this.checkBoxNC);
            this.tabPageOperations.Controls.Add(this.textBoxNameNC);
            this.tabPageOperations.Controls.Add(this.labelLFCInfo);
            this.tabPageOperations.Controls.Add(this.labelRFCInfo);
            this.tabPageOperations.Controls.Add(this.labelIHInfo);
            this.tabPageOperations.Controls.Add(this.checkBoxLFC);
            this.tabPageOperations.Controls.Add(this.checkBoxRFC);
            this.tabPageOperations.Controls.Add(this.checkBoxIH);
            this.tabPageOperations.Controls.Add(this.checkBoxUSH);
            this.tabPageOperations.Controls.Add(this.checkBoxSH);
            this.tabPageOperations.Controls.Add(this.checkBoxBH);
            this.tabPageOperations.Controls.Add(this.checkBoxLC);
            this.tabPageOperations.Controls.Add(this.checkBoxSW);
            this.tabPageOperations.Controls.Add(this.checkBoxCH);
            this.tabPageOperations.Controls.Add(this.checkBoxD);
            this.tabPageOperations.Controls.Add(this.textBoxNameLFC);
            this.tabPageOperations.Controls.Add(this.textBoxNameRFC);
            this.tabPageOperations.Controls.Add(this.textBoxNameIH);
            this.tabPageOperations.Controls.Add(this.textBoxNameUSH);
            this.tabPageOperations.Controls.Add(this.textBoxNameSH);
            this.tabPageOperations.Controls.Add(this.textBoxNameBH);
            this.tabPageOperations.Controls.Add(this.textBoxNameLC);
            this.tabPageOperations.Controls.Add(this.textBoxNameSW);
            this.tabPageOperations.Controls.Add(this.textBoxNameCH);
            this.tabPageOperations.Controls.Add(this.textBoxNameD);
            this.tabPageOperations.Controls.Add(this.labelUSHInfo);
            this.tabPageOperations.Controls.Add(this.labelSHInfo);
            this.tabPageOperations.Controls.Add(this.labelBHInfo);
            this.tabPageOperations.Controls.Add(this.labelLCInfo);
            this.tabPageOperations.Controls.Add(this.labelSWInfo);
            this.tabPageOperations.Controls.Add(this.labelCHInfo);
            this.tabPageOperations.Controls.Add(this.labelDInfo);
            this.tabPageOperations.Controls.Add(this.labelFilterHeader);
            this.tabPageOperations.Controls.Add(this.labelInfoHeader);
            this.tabPageOperations.Location = new System.Drawing.Point(4, 22);
            this.tabPageOperations.Name = StringDecoder.GetString(1051);
            this.tabPageOperations.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageOperations.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.tabPageOperations.Size = new System.Drawing.Size(690, 522);
            this.tabPageOperations.TabIndex = 6;
            this.tabPageOperations.Text = StringDecoder.GetString(1261);
            this.tabPageOperations.UseVisualStyleBackColor = true;
            // 
            // textBoxOut17
            // 
            this.structuresExtender.SetAttributeName(this.textBoxOut17, StringDecoder.GetString(1277));
            this.structuresExtender.SetAttributeTypeName(this.textBoxOut17, StringDecoder.GetString(1404));
            this.structuresExtender.SetBindPropertyName(this.textBoxOut17, StringDecoder.GetString(4156));
            this.textBoxOut17.Location = new System.Drawing.Point(539, 487);
            this.textBoxOut17.Name = StringDecoder.GetString(1227);
            this.textBoxOut17.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.textBoxOut17.Size = new System.Drawing.Size(144, 20);
            this.textBoxOut17.TabIndex = 95;
            // 
            // textBoxOut16
            // 
            this.structuresExtender.SetAttributeName(this.textBoxOut16, StringDecoder.GetString(1184));
            this.structuresExtender.SetAttributeTypeName(this.textBoxOut16, StringDecoder.GetString(1404));
            this.structuresExtender.SetBindPropertyName(this.textBoxOut16, StringDecoder.GetString(4156));
            this.textBoxOut16.Location = new System.Drawing.Point(539, 461);
            this.textBoxOut16.Name = StringDecoder.GetString(1199);
            this.textBoxOut16.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.textBoxOut16.Size = new System.Drawing.Size(144, 20);
            this.textBoxOut16.TabIndex = 94;
            // 
            // textBoxOut15
            // 
            this.structuresExtender.SetAttributeName(this.textBoxOut15, StringDecoder.GetString(1157));
            this.structuresExtender.SetAttributeTypeName(this.textBoxOut15, StringDecoder.GetString(1404));
            this.structuresExtender.SetBindPropertyName(this.textBoxOut15, StringDecoder.GetString(4156));
            this.textBoxOut15.Location = new System.Drawing.Point(539, 435);
            this.textBoxOut15.Name = StringDecoder.GetString(1172);
            this.textBoxOut15.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.textBoxOut15.Size = new System.Drawing.Size(144, 20);
            this.textBoxOut15.TabIndex = 93;
            // 
            // textBoxOut14
            // 
            this.structuresExtender.SetAttributeName(this.textBoxOut14, StringDecoder.GetString(1895));
            this.structuresExtender.SetAttributeTypeName(this.textBoxOut14, StringDecoder.GetString(1404));
            this.structuresExtender.SetBindPropertyName(this.textBoxOut14, StringDecoder.GetString(4156));
            this.textBoxOut14.Location = new System.Drawing.Point(539, 409);
            this.textBoxOut14.Name = StringDecoder.GetString(1908);
            this.textBoxOut14.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.textBoxOut14.Size = new System.Drawing.Size(144, 20);
            this.textBoxOut14.TabIndex = 92;
            // 
            // textBoxOut13
            // 
            this.structuresExtender.SetAttributeName(this.textBoxOut13, StringDecoder.GetString(1864));
            this.structuresExtender.SetAttributeTypeName(this.textBoxOut13, StringDecoder.GetString(1404));
            this.structuresExtender.SetBindPropertyName(this.textBoxOut13, StringDecoder.GetString(4156));
            this.textBoxOut13.Location = new System.Drawing.Point(539, 383);
            this.textBoxOut13.Name = StringDecoder.GetString(1880);
            this.textBoxOut13.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.textBoxOut13.Size = new System.Drawing.Size(144, 20);
            this.textBoxOut13.TabIndex = 91;
            // 
            // textBoxOut12
            // 
            this.structuresExtender.SetAttributeName(this.textBoxOut12, StringDecoder.GetString(1839));
            this.structuresExtender.SetAttributeTypeName(this.textBoxOut12, StringDecoder.GetString(1404));
            this.structuresExtender.SetBindPropertyName(this.textBoxOut12, StringDecoder.GetString(4156));
            this.textBoxOut12.Location = new System.Drawing.Point(539, 357);
            this.textBoxOut12.Name = StringDecoder.GetString(1851);
            this.textBoxOut12.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.textBoxOut12.Size = new System.Drawing.Size(144, 20);
            this.textBoxOut12.TabIndex = 90;
            // 
            // textBoxOut11
            // 
            this.structuresExtender.SetAttributeName(this.textBoxOut11, StringDecoder.GetString(1806));
            this.structuresExtender.SetAttributeTypeName(this.textBoxOut11, StringDecoder.GetString(1404));
            this.structuresExtender.SetBindPropertyName(this.textBoxOut11, StringDecoder.GetString(4156));
            this.textBoxOut11.Location = new System.Drawing.Point(539, 331);
            this.textBoxOut11.Name = StringDecoder.GetString(1821);
            this.textBoxOut11.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.textBoxOut11.Size = new System.Drawing.Size(144, 20);
            this.textBoxOut11.TabIndex = 89;
            // 
            // textBoxOut10
            // 
            this.structuresExtender.SetAttributeName(this.textBoxOut10, StringDecoder.GetString(2035));
            this.structuresExtender.SetAttributeTypeName(this.textBoxOut10, StringDecoder.GetString(1404));
            this.structuresExtender.SetBindPropertyName(this.textBoxOut10, StringDecoder.GetString(4156));
            this.textBoxOut10.Location = new System.Drawing.Point(539, 305);
            this.textBoxOut10.Name = StringDecoder.GetString(1988);
            this.textBoxOut10.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.textBoxOut10.Size = new System.Drawing.Size(144, 20);
            this.textBoxOut10.TabIndex = 88;
            // 
            // textBoxOut9
            // 
            this.structuresExtender.SetAttributeName(this.textBoxOut9, StringDecoder.GetString(2012));
            this.structuresExtender.SetAttributeTypeName(this.textBoxOut9, StringDecoder.GetString(1404));
            this.structuresExtender.SetBindPropertyName(this.textBoxOut9, StringDecoder.GetString(4156));
            this.textBoxOut9.Location = new System.Drawing.Point(539, 278);
            this.textBoxOut9.Name = StringDecoder.GetString(1965);
            this.textBoxOut9.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.textBoxOut9.Size = new System.Drawing.Size(144, 20);
            this.textBoxOut9.TabIndex = 87;
            // 
            // textBoxOut8
            // 
            this.structuresExtender.SetAttributeName(this.textBoxOut8, StringDecoder.GetString(1925));
            this.structuresExtender.SetAttributeTypeName(this.textBoxOut8, StringDecoder.GetString(1404));
            this.structuresExtender.SetBindPropertyName(this.textBoxOut8, StringDecoder.GetString(4156));
            this.textBoxOut8.Location = new System.Drawing.Point(539, 249);
            this.textBoxOut8.Name = StringDecoder.GetString(1938);
            this.textBoxOut8.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.textBoxOut8.Size = new System.Drawing.Size(144, 20);
            this.textBoxOut8.TabIndex = 86;
            // 
            // textBoxOut7
            // 
            this.structuresExtender.SetAttributeName(this.textBoxOut7, StringDecoder.GetString(1638));
            this.structuresExtender.SetAttributeTypeName(this.textBoxOut7, StringDecoder.GetString(1404));
            this.structuresExtender.SetBindPropertyName(this.textBoxOut7, StringDecoder.GetString(4156));
            this.textBoxOut7.Location = new System.Drawing.Point(539, 223);
            this.textBoxOut7.Name = StringDecoder.GetString(1654);
            this.textBoxOut7.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.textBoxOut7.Size = new System.Drawing.Size(144, 20);
            this.textBoxOut7.TabIndex = 85;
            // 
            // textBoxOut6
            // 
            this.structuresExtender.SetAttributeName(this.textBoxOut6, StringDecoder.GetString(1613));
            this.structuresExtender.SetAttributeTypeName(this.textBoxOut6, StringDecoder.GetString(1404));
            this.structuresExtender.SetBindPropertyName(this.textBoxOut6, StringDecoder.GetString(4156));
            this.textBoxOut6.Location = new System.Drawing.Point(539, 197);
            this.textBoxOut6.Name = StringDecoder.GetString(1628);
            this.textBoxOut6.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.textBoxOut6.Size = new System.Drawing.Size(144, 20);
            this.textBoxOut6.TabIndex = 84;
            // 
            // textBoxOut5
            // 
            this.structuresExtender.SetAttributeName(this.textBoxOut5, StringDecoder.GetString(1586));
            this.structuresExtender.SetAttributeTypeName(this.textBoxOut5, StringDecoder.GetString(1404));
            this.structuresExtender.SetBindPropertyName(this.textBoxOut5, StringDecoder.GetString(4156));
            this.textBoxOut5.Location = new System.Drawing.Point(539, 171);
            this.textBoxOut5.Name = StringDecoder.GetString(1598);
            this.textBoxOut5.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.textBoxOut5.Size = new System.Drawing.Size(144, 20);
            this.textBoxOut5.TabIndex = 83;
            // 
            // textBoxOut4
            // 
            this.structuresExtender.SetAttributeName(this.textBoxOut4, StringDecoder.GetString(1553));
            this.structuresExtender.SetAttributeTypeName(this.textBoxOut4, StringDecoder.GetString(1404));
            this.structuresExtender.SetBindPropertyName(this.textBoxOut4, StringDecoder.GetString(4156));
            this.textBoxOut4.Location = new System.Drawing.Point(539, 145);
            this.textBoxOut4.Name = StringDecoder.GetString(1566);
            this.textBoxOut4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.textBoxOut4.Size = new System.Drawing.Size(144, 20);
            this.textBoxOut4.TabIndex = 82;
            // 
            // textBoxOut3
            // 
            this.structuresExtender.SetAttributeName(this.textBoxOut3, StringDecoder.GetString(1778));
            this.structuresExtender.SetAttributeTypeName(this.textBoxOut3, StringDecoder.GetString(1404));
            this.structuresExtender.SetBindPropertyName(this.textBoxOut3, StringDecoder.GetString(4156));
            this.textBoxOut3.Location = new System.Drawing.Point(539, 119);
            this.textBoxOut3.Name = StringDecoder.GetString(1791);
            this.textBoxOut3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.textBoxOut3.Size = new System.Drawing.Size(144, 20);
            this.textBoxOut3.TabIndex = 81;
            // 
            // textBoxOut2
            // 
            this.structuresExtender.SetAttributeName(this.textBoxOut2, StringDecoder.GetString(1747));
            this.structuresExtender.SetAttributeTypeName(this.textBoxOut2, StringDecoder.GetString(1404));
            this.structuresExtender.SetBindPropertyName(this.textBoxOut2, StringDecoder.GetString(4156));
            this.textBoxOut2.Location = new System.Drawing.Point(539, 94);
            this.textBoxOut2.Name = StringDecoder.GetString(1697);
            this.textBoxOut2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.textBoxOut2.Size = new System.Drawing.Size(144, 20);
            this.textBoxOut2.TabIndex = 80;
            // 
            // textBoxOut1
            // 
            this.structuresExtender.SetAttributeName(this.textBoxOut1, StringDecoder.GetString(1718));
            this.structuresExtender.SetAttributeTypeName(this.textBoxOut1, StringDecoder.GetString(1404));
            this.structuresExtender.SetBindPropertyName(this.textBoxOut1, StringDecoder.GetString(4156));
            this.textBoxOut1.Location = new System.Drawing.Point(539, 69);
            this.textBoxOut1.Name = StringDecoder.GetString(1667);
            this.textBoxOut1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.textBoxOut1.Size = new System.Drawing.Size(144, 20);
            this.textBoxOut1.TabIndex = 79;
            // 
            // labelOutputHeader
            // 
            this.structuresExtender.SetAttributeName(this.labelOutputHeader, null);
            this.structuresExtender.SetAttributeTypeName(this.labelOutputHeader, null);
            this.labelOutputHeader.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelOutputHeader, null);
            this.labelOutputHeader.Location = new System.Drawing.Point(539, 49);
            this.labelOutputHeader.Name = StringDecoder.GetString(1687);
            this.labelOutputHeader.Size = new System.Drawing.Size(98, 13);
            this.labelOutputHeader.TabIndex = 78;
            this.labelOutputHeader.Text = StringDecoder.GetString(1695);
            // 
            // labelStacker
            // 
            this.structuresExtender.SetAttributeName(this.labelStacker, null);
            this.structuresExtender.SetAttributeTypeName(this.labelStacker, null);
            this.labelStacker.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelStacker, null);
            this.labelStacker.Location = new System.Drawing.Point(8, 490);
            this.labelStacker.Name = StringDecoder.GetString(2417);
            this.labelStacker.Size = new System.Drawing.Size(66, 13);
            this.labelStacker.TabIndex = 77;
            this.labelStacker.Text = StringDecoder.GetString(2425);
            // 
            // labelStackerInfo
            // 
            this.structuresExtender.SetAttributeName(this.labelStackerInfo, null);
            this.structuresExtender.SetAttributeTypeName(this.labelStackerInfo, null);
            this.labelStackerInfo.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelStackerInfo, null);
            this.labelStackerInfo.Location = new System.Drawing.Point(165, 490);
            this.labelStackerInfo.Name = StringDecoder.GetString(2374);
            this.labelStackerInfo.Size = new System.Drawing.Size(44, 13);
            this.labelStackerInfo.TabIndex = 76;
            this.labelStackerInfo.Text = StringDecoder.GetString(2382);
            // 
            // checkBoxStacker
            // 
            this.structuresExtender.SetAttributeName(this.checkBoxStacker, null);
            this.structuresExtender.SetAttributeTypeName(this.checkBoxStacker, null);
            this.checkBoxStacker.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.checkBoxStacker, null);
            this.checkBoxStacker.Checked = true;
            this.checkBoxStacker.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxStacker.Location = new System.Drawing.Point(316, 490);
            this.checkBoxStacker.Name = StringDecoder.GetString(2390);
            this.checkBoxStacker.Size = new System.Drawing.Size(15, 14);
            this.checkBoxStacker.TabIndex = 75;
            this.checkBoxStacker.UseVisualStyleBackColor = true;
            // 
            // textBoxStacker
            // 
            this.structuresExtender.SetAttributeName(this.textBoxStacker, StringDecoder.GetString(2347));
            this.structuresExtender.SetAttributeTypeName(this.textBoxStacker, StringDecoder.GetString(1404));
            this.structuresExtender.SetBindPropertyName(this.textBoxStacker, StringDecoder.GetString(4156));
            this.textBoxStacker.Location = new System.Drawing.Point(387, 487);
            this.textBoxStacker.Name = StringDecoder.GetString(2360);
            this.textBoxStacker.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.textBoxStacker.Size = new System.Drawing.Size(144, 20);
            this.textBoxStacker.TabIndex = 74;
            // 
            // labelFourBolt
            // 
            this.structuresExtender.SetAttributeName(this.labelFourBolt, null);
            this.structuresExtender.SetAttributeTypeName(this.labelFourBolt, null);
            this.labelFourBolt.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelFourBolt, null);
            this.labelFourBolt.Location = new System.Drawing.Point(8, 464);
            this.labelFourBolt.Name = StringDecoder.GetString(2312);
            this.labelFourBolt.Size = new System.Drawing.Size(74, 13);
            this.labelFourBolt.TabIndex = 73;
            this.labelFourBolt.Text = StringDecoder.GetString(2320);
            // 
            // labelFourBoltInfo
            // 
            this.structuresExtender.SetAttributeName(this.labelFourBoltInfo, null);
            this.structuresExtender.SetAttributeTypeName(this.labelFourBoltInfo, null);
            this.labelFourBoltInfo.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelFourBoltInfo, null);
            this.labelFourBoltInfo.Location = new System.Drawing.Point(165, 464);
            this.labelFourBoltInfo.Name = StringDecoder.GetString(2335);
            this.labelFourBoltInfo.Size = new System.Drawing.Size(46, 13);
            this.labelFourBoltInfo.TabIndex = 72;
            this.labelFourBoltInfo.Text = StringDecoder.GetString(2535);
            // 
            // checkBoxFourBolt
            // 
            this.structuresExtender.SetAttributeName(this.checkBoxFourBolt, null);
            this.structuresExtender.SetAttributeTypeName(this.checkBoxFourBolt, null);
            this.checkBoxFourBolt.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.checkBoxFourBolt, null);
            this.checkBoxFourBolt.Checked = true;
            this.checkBoxFourBolt.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxFourBolt.Location = new System.Drawing.Point(316, 464);
            this.checkBoxFourBolt.Name = StringDecoder.GetString(2544);
            this.checkBoxFourBolt.Size = new System.Drawing.Size(15, 14);
            this.checkBoxFourBolt.TabIndex = 71;
            this.checkBoxFourBolt.UseVisualStyleBackColor = true;
            // 
            // textBoxFourBolt
            // 
            this.structuresExtender.SetAttributeName(this.textBoxFourBolt, StringDecoder.GetString(2502));
            this.structuresExtender.SetAttributeTypeName(this.textBoxFourBolt, StringDecoder.GetString(1404));
            this.structuresExtender.SetBindPropertyName(this.textBoxFourBolt, StringDecoder.GetString(4156));
            this.textBoxFourBolt.Location = new System.Drawing.Point(387, 461);
            this.textBoxFourBolt.Name = StringDecoder.GetString(2516);
            this.textBoxFourBolt.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.textBoxFourBolt.Size = new System.Drawing.Size(144, 20);
            this.textBoxFourBolt.TabIndex = 70;
            // 
            // labelFourHole
            // 
            this.structuresExtender.SetAttributeName(this.labelFourHole, null);
            this.structuresExtender.SetAttributeTypeName(this.labelFourHole, null);
            this.labelFourHole.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelFourHole, null);
            this.labelFourHole.Location = new System.Drawing.Point(8, 438);
            this.labelFourHole.Name = StringDecoder.GetString(2469);
            this.labelFourHole.Size = new System.Drawing.Size(63, 13);
            this.labelFourHole.TabIndex = 69;
            this.labelFourHole.Text = StringDecoder.GetString(2477);
            // 
            // labelFourHoleInfo
            // 
            this.structuresExtender.SetAttributeName(this.labelFourHoleInfo, null);
            this.structuresExtender.SetAttributeTypeName(this.labelFourHoleInfo, null);
            this.labelFourHoleInfo.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelFourHoleInfo, null);
            this.labelFourHoleInfo.Location = new System.Drawing.Point(165, 438);
            this.labelFourHoleInfo.Name = StringDecoder.GetString(2489);
            this.labelFourHoleInfo.Size = new System.Drawing.Size(35, 13);
            this.labelFourHoleInfo.TabIndex = 68;
            this.labelFourHoleInfo.Text = StringDecoder.GetString(2433);
            // 
            // checkBoxFourHole
            // 
            this.structuresExtender.SetAttributeName(this.checkBoxFourHole, null);
            this.structuresExtender.SetAttributeTypeName(this.checkBoxFourHole, null);
            this.checkBoxFourHole.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.checkBoxFourHole, null);
            this.checkBoxFourHole.Checked = true;
            this.checkBoxFourHole.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxFourHole.Location = new System.Drawing.Point(316, 438);
            this.checkBoxFourHole.Name = StringDecoder.GetString(2439);
            this.checkBoxFourHole.Size = new System.Drawing.Size(15, 14);
            this.checkBoxFourHole.TabIndex = 67;
            this.checkBoxFourHole.UseVisualStyleBackColor = true;
            // 
            // textBoxFourHole
            // 
            this.structuresExtender.SetAttributeName(this.textBoxFourHole, StringDecoder.GetString(2458));
            this.structuresExtender.SetAttributeTypeName(this.textBoxFourHole, StringDecoder.GetString(1404));
            this.structuresExtender.SetBindPropertyName(this.textBoxFourHole, StringDecoder.GetString(4156));
            this.textBoxFourHole.Location = new System.Drawing.Point(387, 435);
            this.textBoxFourHole.Name = StringDecoder.GetString(2152);
            this.textBoxFourHole.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.textBoxFourHole.Size = new System.Drawing.Size(144, 20);
            this.textBoxFourHole.TabIndex = 66;
            // 
            // labelSwangeDimpleSlot
            // 
            this.structuresExtender.SetAttributeName(this.labelSwangeDimpleSlot, null);
            this.structuresExtender.SetAttributeTypeName(this.labelSwangeDimpleSlot, null);
            this.labelSwangeDimpleSlot.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelSwangeDimpleSlot, null);
            this.labelSwangeDimpleSlot.Location = new System.Drawing.Point(8, 412);
            this.labelSwangeDimpleSlot.Name = StringDecoder.GetString(2166);
            this.labelSwangeDimpleSlot.Size = new System.Drawing.Size(120, 13);
            this.labelSwangeDimpleSlot.TabIndex = 65;
            this.labelSwangeDimpleSlot.Text = StringDecoder.GetString(2174);
            // 
            // labelSwangeDimpleSlotInfo
            // 
            this.structuresExtender.SetAttributeName(this.labelSwangeDimpleSlotInfo, null);
            this.structuresExtender.SetAttributeTypeName(this.labelSwangeDimpleSlotInfo, null);
            this.labelSwangeDimpleSlotInfo.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelSwangeDimpleSlotInfo, null);
            this.labelSwangeDimpleSlotInfo.Location = new System.Drawing.Point(165, 412);
            this.labelSwangeDimpleSlotInfo.Name = StringDecoder.GetString(2133);
            this.labelSwangeDimpleSlotInfo.Size = new System.Drawing.Size(90, 13);
            this.labelSwangeDimpleSlotInfo.TabIndex = 64;
            this.labelSwangeDimpleSlotInfo.Text = StringDecoder.GetString(2141);
            // 
            // checkBoxSwangeDimpleSlot
            // 
            this.structuresExtender.SetAttributeName(this.checkBoxSwangeDimpleSlot, null);
            this.structuresExtender.SetAttributeTypeName(this.checkBoxSwangeDimpleSlot, null);
            this.checkBoxSwangeDimpleSlot.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.checkBoxSwangeDimpleSlot, null);
            this.checkBoxSwangeDimpleSlot.Checked = true;
            this.checkBoxSwangeDimpleSlot.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxSwangeDimpleSlot.Location = new System.Drawing.Point(316, 412);
            this.checkBoxSwangeDimpleSlot.Name = StringDecoder.GetString(2093);
            this.checkBoxSwangeDimpleSlot.Size = new System.Drawing.Size(15, 14);
            this.checkBoxSwangeDimpleSlot.TabIndex = 63;
            this.checkBoxSwangeDimpleSlot.UseVisualStyleBackColor = true;
            // 
            // textBoxSwangeDimpleSlot
            // 
            this.structuresExtender.SetAttributeName(this.textBoxSwangeDimpleSlot, StringDecoder.GetString(2058));
            this.structuresExtender.SetAttributeTypeName(this.textBoxSwangeDimpleSlot, StringDecoder.GetString(1404));
            this.structuresExtender.SetBindPropertyName(this.textBoxSwangeDimpleSlot, StringDecoder.GetString(4156));
            this.textBoxSwangeDimpleSlot.Location = new System.Drawing.Point(387, 409);
            this.textBoxSwangeDimpleSlot.Name = StringDecoder.GetString(2070);
            this.textBoxSwangeDimpleSlot.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.textBoxSwangeDimpleSlot.Size = new System.Drawing.Size(144, 20);
            this.textBoxSwangeDimpleSlot.TabIndex = 62;
            // 
            // labelFlangeBoltHole
            // 
            this.structuresExtender.SetAttributeName(this.labelFlangeBoltHole, null);
            this.structuresExtender.SetAttributeTypeName(this.labelFlangeBoltHole, null);
            this.labelFlangeBoltHole.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelFlangeBoltHole, null);
            this.labelFlangeBoltHole.Location = new System.Drawing.Point(8, 386);
            this.labelFlangeBoltHole.Name = StringDecoder.GetString(2286);
            this.labelFlangeBoltHole.Size = new System.Drawing.Size(110, 13);
            this.labelFlangeBoltHole.TabIndex = 61;
            this.labelFlangeBoltHole.Text = StringDecoder.GetString(2294);
            // 
            // labelFlangeBoltHoleInfo
            // 
            this.structuresExtender.SetAttributeName(this.labelFlangeBoltHoleInfo, null);
            this.structuresExtender.SetAttributeTypeName(this.labelFlangeBoltHoleInfo, null);
            this.labelFlangeBoltHoleInfo.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelFlangeBoltHoleInfo, null);
            this.labelFlangeBoltHoleInfo.Location = new System.Drawing.Point(165, 386);
            this.labelFlangeBoltHoleInfo.Name = StringDecoder.GetString(2252);
            this.labelFlangeBoltHoleInfo.Size = new System.Drawing.Size(79, 13);
            this.labelFlangeBoltHoleInfo.TabIndex = 60;
            this.labelFlangeBoltHoleInfo.Text = StringDecoder.GetString(2260);
            // 
            // checkBoxFlangeBoltHole
            // 
            this.structuresExtender.SetAttributeName(this.checkBoxFlangeBoltHole, null);
            this.structuresExtender.SetAttributeTypeName(this.checkBoxFlangeBoltHole, null);
            this.checkBoxFlangeBoltHole.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.checkBoxFlangeBoltHole, null);
            this.checkBoxFlangeBoltHole.Checked = true;
            this.checkBoxFlangeBoltHole.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxFlangeBoltHole.Location = new System.Drawing.Point(316, 386);
            this.checkBoxFlangeBoltHole.Name = StringDecoder.GetString(2211);
            this.checkBoxFlangeBoltHole.Size = new System.Drawing.Size(15, 14);
            this.checkBoxFlangeBoltHole.TabIndex = 59;
            this.checkBoxFlangeBoltHole.UseVisualStyleBackColor = true;
            // 
            // textBoxFlangeBoltHole
            // 
            this.structuresExtender.SetAttributeName(this.textBoxFlangeBoltHole, StringDecoder.GetString(2239));
            this.structuresExtender.SetAttributeTypeName(this.textBoxFlangeBoltHole, StringDecoder.GetString(1404));
            this.structuresExtender.SetBindPropertyName(this.textBoxFlangeBoltHole, StringDecoder.GetString(4156));
            this.textBoxFlangeBoltHole.Location = new System.Drawing.Point(387, 383);
            this.textBoxFlangeBoltHole.Name = StringDecoder.GetString(2190);
            this.textBoxFlangeBoltHole.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.textBoxFlangeBoltHole.Size = new System.Drawing.Size(144, 20);
            this.textBoxFlangeBoltHole.TabIndex = 58;
            // 
            // textBoxUDAOperationName
            // 
            this.structuresExtender.SetAttributeName(this.textBoxUDAOperationName, StringDecoder.GetString(2917));
            this.structuresExtender.SetAttributeTypeName(this.textBoxUDAOperationName, StringDecoder.GetString(1404));
            this.structuresExtender.SetBindPropertyName(this.textBoxUDAOperationName, StringDecoder.GetString(4156));
            this.textBoxUDAOperationName.Location = new System.Drawing.Point(509, 13);
            this.textBoxUDAOperationName.Name = StringDecoder.GetString(2925);
            this.textBoxUDAOperationName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.textBoxUDAOperationName.Size = new System.Drawing.Size(170, 20);
            this.textBoxUDAOperationName.TabIndex = 57;
            // 
            // labelUDAOperationName
            // 
            this.structuresExtender.SetAttributeName(this.labelUDAOperationName, null);
            this.structuresExtender.SetAttributeTypeName(this.labelUDAOperationName, null);
            this.labelUDAOperationName.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelUDAOperationName, null);
            this.labelUDAOperationName.Location = new System.Drawing.Point(387, 16);
            this.labelUDAOperationName.Name = StringDecoder.GetString(2940);
            this.labelUDAOperationName.Size = new System.Drawing.Size(84, 13);
            this.labelUDAOperationName.TabIndex = 56;
            this.labelUDAOperationName.Text = StringDecoder.GetString(2884);
            // 
            // comboBoxSourceUDAOperations
            // 
            this.structuresExtender.SetAttributeName(this.comboBoxSourceUDAOperations, StringDecoder.GetString(2898));
            this.structuresExtender.SetAttributeTypeName(this.comboBoxSourceUDAOperations, StringDecoder.GetString(1375));
            this.structuresExtender.SetBindPropertyName(this.comboBoxSourceUDAOperations, StringDecoder.GetString(1319));
            this.comboBoxSourceUDAOperations.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSourceUDAOperations.FormattingEnabled = true;
            this.comboBoxSourceUDAOperations.Items.AddRange(new object[] {
            StringDecoder.GetString(2850),
            StringDecoder.GetString(2874)});
            this.comboBoxSourceUDAOperations.Location = new System.Drawing.Point(195, 13);
            this.comboBoxSourceUDAOperations.Name = StringDecoder.GetString(2833);
            this.comboBoxSourceUDAOperations.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.comboBoxSourceUDAOperations.Size = new System.Drawing.Size(173, 21);
            this.comboBoxSourceUDAOperations.TabIndex = 55;
            this.comboBoxSourceUDAOperations.SelectedIndexChanged += new System.EventHandler(this.comboBoxOperationName_SelectedIndexChanged);
            // 
            // labelSourceUDAOperations
            // 
            this.structuresExtender.SetAttributeName(this.labelSourceUDAOperations, null);
            this.structuresExtender.SetAttributeTypeName(this.labelSourceUDAOperations, null);
            this.labelSourceUDAOperations.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelSourceUDAOperations, null);
            this.labelSourceUDAOperations.Location = new System.Drawing.Point(8, 16);
            this.labelSourceUDAOperations.Name = StringDecoder.GetString(3044);
            this.labelSourceUDAOperations.Size = new System.Drawing.Size(160, 13);
            this.labelSourceUDAOperations.TabIndex = 54;
            this.labelSourceUDAOperations.Text = StringDecoder.GetString(3052);
            // 
            // labelUseHeader
            // 
            this.structuresExtender.SetAttributeName(this.labelUseHeader, null);
            this.structuresExtender.SetAttributeTypeName(this.labelUseHeader, null);
            this.labelUseHeader.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelUseHeader, null);
            this.labelUseHeader.Location = new System.Drawing.Point(316, 49);
            this.labelUseHeader.Name = StringDecoder.GetString(3018);
            this.labelUseHeader.Size = new System.Drawing.Size(48, 13);
            this.labelUseHeader.TabIndex = 53;
            this.labelUseHeader.Text = StringDecoder.GetString(3026);
            // 
            // labelCrimp
            // 
            this.structuresExtender.SetAttributeName(this.labelCrimp, null);
            this.structuresExtender.SetAttributeTypeName(this.labelCrimp, null);
            this.labelCrimp.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelCrimp, null);
            this.labelCrimp.Location = new System.Drawing.Point(8, 360);
            this.labelCrimp.Name = StringDecoder.GetString(3035);
            this.labelCrimp.Size = new System.Drawing.Size(55, 13);
            this.labelCrimp.TabIndex = 52;
            this.labelCrimp.Text = StringDecoder.GetString(2979);
            // 
            // labelCrimpInfo
            // 
            this.structuresExtender.SetAttributeName(this.labelCrimpInfo, null);
            this.structuresExtender.SetAttributeTypeName(this.labelCrimpInfo, null);
            this.labelCrimpInfo.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelCrimpInfo, null);
            this.labelCrimpInfo.Location = new System.Drawing.Point(165, 360);
            this.labelCrimpInfo.Name = StringDecoder.GetString(2990);
            this.labelCrimpInfo.Size = new System.Drawing.Size(33, 13);
            this.labelCrimpInfo.TabIndex = 51;
            this.labelCrimpInfo.Text = StringDecoder.GetString(2998);
            // 
            // checkBoxCrimp
            // 
            this.structuresExtender.SetAttributeName(this.checkBoxCrimp, null);
            this.structuresExtender.SetAttributeTypeName(this.checkBoxCrimp, null);
            this.checkBoxCrimp.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.checkBoxCrimp, null);
            this.checkBoxCrimp.Checked = true;
            this.checkBoxCrimp.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxCrimp.Location = new System.Drawing.Point(316, 360);
            this.checkBoxCrimp.Name = StringDecoder.GetString(3004);
            this.checkBoxCrimp.Size = new System.Drawing.Size(15, 14);
            this.checkBoxCrimp.TabIndex = 50;
            this.checkBoxCrimp.UseVisualStyleBackColor = true;
            // 
            // textBoxNameCrimp
            // 
            this.structuresExtender.SetAttributeName(this.textBoxNameCrimp, StringDecoder.GetString(2959));
            this.structuresExtender.SetAttributeTypeName(this.textBoxNameCrimp, StringDecoder.GetString(1404));
            this.structuresExtender.SetBindPropertyName(this.textBoxNameCrimp, StringDecoder.GetString(4156));
            this.textBoxNameCrimp.Location = new System.Drawing.Point(387, 357);
            this.textBoxNameCrimp.Name = StringDecoder.GetString(2970);
            this.textBoxNameCrimp.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.textBoxNameCrimp.Size = new System.Drawing.Size(144, 20);
            this.textBoxNameCrimp.TabIndex = 49;
            // 
            // labelNC
            // 
            this.structuresExtender.SetAttributeName(this.labelNC, null);
            this.structuresExtender.SetAttributeTypeName(this.labelNC, null);
            this.labelNC.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelNC, null);
            this.labelNC.Location = new System.Drawing.Point(8, 334);
            this.labelNC.Name = StringDecoder.GetString(2664);
            this.labelNC.Size = new System.Drawing.Size(79, 13);
            this.labelNC.TabIndex = 48;
            this.labelNC.Text = StringDecoder.GetString(2672);
            // 
            // labelLFC
            // 
            this.structuresExtender.SetAttributeName(this.labelLFC, null);
            this.structuresExtender.SetAttributeTypeName(this.labelLFC, null);
            this.labelLFC.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelLFC, null);
            this.labelLFC.Location = new System.Drawing.Point(8, 308);
            this.labelLFC.Name = StringDecoder.GetString(2687);
            this.labelLFC.Size = new System.Drawing.Size(103, 13);
            this.labelLFC.TabIndex = 47;
            this.labelLFC.Text = StringDecoder.GetString(2631);
            // 
            // labelRFC
            // 
            this.structuresExtender.SetAttributeName(this.labelRFC, null);
            this.structuresExtender.SetAttributeTypeName(this.labelRFC, null);
            this.labelRFC.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelRFC, null);
            this.labelRFC.Location = new System.Drawing.Point(8, 281);
            this.labelRFC.Name = StringDecoder.GetString(2652);
            this.labelRFC.Size = new System.Drawing.Size(110, 13);
            this.labelRFC.TabIndex = 46;
            this.labelRFC.Text = StringDecoder.GetString(2596);
            // 
            // labelIH
            // 
            this.structuresExtender.SetAttributeName(this.labelIH, null);
            this.structuresExtender.SetAttributeTypeName(this.labelIH, null);
            this.labelIH.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelIH, null);
            this.labelIH.Location = new System.Drawing.Point(8, 252);
            this.labelIH.Name = StringDecoder.GetString(2618);
            this.labelIH.Size = new System.Drawing.Size(81, 13);
            this.labelIH.TabIndex = 45;
            this.labelIH.Text = StringDecoder.GetString(2562);
            // 
            // labelUSH
            // 
            this.structuresExtender.SetAttributeName(this.labelUSH, null);
            this.structuresExtender.SetAttributeTypeName(this.labelUSH, null);
            this.labelUSH.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelUSH, null);
            this.labelUSH.Location = new System.Drawing.Point(8, 226);
            this.labelUSH.Name = StringDecoder.GetString(2578);
            this.labelUSH.Size = new System.Drawing.Size(120, 13);
            this.labelUSH.TabIndex = 44;
            this.labelUSH.Text = StringDecoder.GetString(2586);
            // 
            // labelSH
            // 
            this.structuresExtender.SetAttributeName(this.labelSH, null);
            this.structuresExtender.SetAttributeTypeName(this.labelSH, null);
            this.labelSH.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelSH, null);
            this.labelSH.Location = new System.Drawing.Point(8, 200);
            this.labelSH.Name = StringDecoder.GetString(2804);
            this.labelSH.Size = new System.Drawing.Size(91, 13);
            this.labelSH.TabIndex = 43;
            this.labelSH.Text = StringDecoder.GetString(2812);
            // 
            // labelBH
            // 
            this.structuresExtender.SetAttributeName(this.labelBH, null);
            this.structuresExtender.SetAttributeTypeName(this.labelBH, null);
            this.labelBH.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelBH, null);
            this.labelBH.Location = new System.Drawing.Point(8, 174);
            this.labelBH.Name = StringDecoder.GetString(2766);
            this.labelBH.Size = new System.Drawing.Size(73, 13);
            this.labelBH.TabIndex = 42;
            this.labelBH.Text = StringDecoder.GetString(2774);
            // 
            // labelLC
            // 
            this.structuresExtender.SetAttributeName(this.labelLC, null);
            this.structuresExtender.SetAttributeTypeName(this.labelLC, null);
            this.labelLC.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelLC, null);
            this.labelLC.Location = new System.Drawing.Point(8, 148);
            this.labelLC.Name = StringDecoder.GetString(2725);
            this.labelLC.Size = new System.Drawing.Size(64, 13);
            this.labelLC.TabIndex = 41;
            this.labelLC.Text = StringDecoder.GetString(2733);
            // 
            // labelSW
            // 
            this.structuresExtender.SetAttributeName(this.labelSW, null);
            this.structuresExtender.SetAttributeTypeName(this.labelSW, null);
            this.labelSW.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelSW, null);
            this.labelSW.Location = new System.Drawing.Point(8, 122);
            this.labelSW.Name = StringDecoder.GetString(2746);
            this.labelSW.Size = new System.Drawing.Size(62, 13);
            this.labelSW.TabIndex = 40;
            this.labelSW.Text = StringDecoder.GetString(2690);
            // 
            // labelCH
            // 
            this.structuresExtender.SetAttributeName(this.labelCH, null);
            this.structuresExtender.SetAttributeTypeName(this.labelCH, null);
            this.labelCH.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelCH, null);
            this.labelCH.Location = new System.Drawing.Point(8, 97);
            this.labelCH.Name = StringDecoder.GetString(2701);
            this.labelCH.Size = new System.Drawing.Size(68, 13);
            this.labelCH.TabIndex = 39;
            this.labelCH.Text = StringDecoder.GetString(2709);
            // 
            // labelD
            // 
            this.structuresExtender.SetAttributeName(this.labelD, null);
            this.structuresExtender.SetAttributeTypeName(this.labelD, null);
            this.labelD.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelD, null);
            this.labelD.Location = new System.Drawing.Point(8, 71);
            this.labelD.Name = StringDecoder.GetString(3426);
            this.labelD.Size = new System.Drawing.Size(61, 13);
            this.labelD.TabIndex = 38;
            this.labelD.Text = StringDecoder.GetString(3434);
            // 
            // labelOperationHeader
            // 
            this.structuresExtender.SetAttributeName(this.labelOperationHeader, null);
            this.structuresExtender.SetAttributeTypeName(this.labelOperationHeader, null);
            this.labelOperationHeader.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelOperationHeader, null);
            this.labelOperationHeader.Location = new System.Drawing.Point(8, 49);
            this.labelOperationHeader.Name = StringDecoder.GetString(3446);
            this.labelOperationHeader.Size = new System.Drawing.Size(75, 13);
            this.labelOperationHeader.TabIndex = 37;
            this.labelOperationHeader.Text = StringDecoder.GetString(3453);
            // 
            // labelNCInfo
            // 
            this.structuresExtender.SetAttributeName(this.labelNCInfo, null);
            this.structuresExtender.SetAttributeTypeName(this.labelNCInfo, null);
            this.labelNCInfo.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelNCInfo, null);
            this.labelNCInfo.Location = new System.Drawing.Point(165, 334);
            this.labelNCInfo.Name = StringDecoder.GetString(3404);
            this.labelNCInfo.Size = new System.Drawing.Size(52, 13);
            this.labelNCInfo.TabIndex = 36;
            this.labelNCInfo.Text = StringDecoder.GetString(3411);
            // 
            // checkBoxNC
            // 
            this.structuresExtender.SetAttributeName(this.checkBoxNC, null);
            this.structuresExtender.SetAttributeTypeName(this.checkBoxNC, null);
            this.checkBoxNC.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.checkBoxNC, null);
            this.checkBoxNC.Checked = true;
            this.checkBoxNC.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxNC.Location = new System.Drawing.Point(316, 334);
            this.checkBoxNC.Name = StringDecoder.GetString(3420);
            this.checkBoxNC.Size = new System.Drawing.Size(15, 14);
            this.checkBoxNC.TabIndex = 35;
            this.checkBoxNC.UseVisualStyleBackColor = true;
            // 
            // textBoxNameNC
            // 
            this.structuresExtender.SetAttributeName(this.textBoxNameNC, StringDecoder.GetString(3378));
            this.structuresExtender.SetAttributeTypeName(this.textBoxNameNC, StringDecoder.GetString(1404));
            this.structuresExtender.SetBindPropertyName(this.textBoxNameNC, StringDecoder.GetString(4156));
            this.textBoxNameNC.Location = new System.Drawing.Point(387, 331);
            this.textBoxNameNC.Name = StringDecoder.GetString(3328);
            this.textBoxNameNC.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.textBoxNameNC.Size = new System.Drawing.Size(144, 20);
            this.textBoxNameNC.TabIndex = 34;
            // 
            // labelLFCInfo
            // 
            this.structuresExtender.SetAttributeName(this.labelLFCInfo, null);
            this.structuresExtender.SetAttributeTypeName(this.labelLFCInfo, null);
            this.labelLFCInfo.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelLFCInfo, null);
            this.labelLFCInfo.Location = new System.Drawing.Point(165, 308);
            this.labelLFCInfo.Name = StringDecoder.GetString(3345);
            this.labelLFCInfo.Size = new System.Drawing.Size(73, 13);
            this.labelLFCInfo.TabIndex = 33;
            this.labelLFCInfo.Text = StringDecoder.GetString(3353);
            // 
            // labelRFCInfo
            // 
            this.structuresExtender.SetAttributeName(this.labelRFCInfo, null);
            this.structuresExtender.SetAttributeTypeName(this.labelRFCInfo, null);
            this.labelRFCInfo.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelRFCInfo, null);
            this.labelRFCInfo.Location = new System.Drawing.Point(165, 281);
            this.labelRFCInfo.Name = StringDecoder.GetString(3559);
            this.labelRFCInfo.Size = new System.Drawing.Size(80, 13);
            this.labelRFCInfo.TabIndex = 32;
            this.labelRFCInfo.Text = StringDecoder.GetString(3567);
            // 
            // labelIHInfo
            // 
            this.structuresExtender.SetAttributeName(this.labelIHInfo, null);
            this.structuresExtender.SetAttributeTypeName(this.labelIHInfo, null);
            this.labelIHInfo.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelIHInfo, null);
            this.labelIHInfo.Location = new System.Drawing.Point(165, 252);
            this.labelIHInfo.Name = StringDecoder.GetString(3582);
            this.labelIHInfo.Size = new System.Drawing.Size(55, 13);
            this.labelIHInfo.TabIndex = 31;
            this.labelIHInfo.Text = StringDecoder.GetString(3526);
            // 
            // checkBoxLFC
            // 
            this.structuresExtender.SetAttributeName(this.checkBoxLFC, null);
            this.structuresExtender.SetAttributeTypeName(this.checkBoxLFC, null);
            this.checkBoxLFC.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.checkBoxLFC, null);
            this.checkBoxLFC.Checked = true;
            this.checkBoxLFC.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxLFC.Location = new System.Drawing.Point(316, 308);
            this.checkBoxLFC.Name = StringDecoder.GetString(3536);
            this.checkBoxLFC.Size = new System.Drawing.Size(15, 14);
            this.checkBoxLFC.TabIndex = 30;
            this.checkBoxLFC.UseVisualStyleBackColor = true;
            // 
            // checkBoxRFC
            // 
            this.structuresExtender.SetAttributeName(this.checkBoxRFC, null);
            this.structuresExtender.SetAttributeTypeName(this.checkBoxRFC, null);
            this.checkBoxRFC.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.checkBoxRFC, null);
            this.checkBoxRFC.Checked = true;
            this.checkBoxRFC.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxRFC.Location = new System.Drawing.Point(316, 281);
            this.checkBoxRFC.Name = StringDecoder.GetString(3499);
            this.checkBoxRFC.Size = new System.Drawing.Size(15, 14);
            this.checkBoxRFC.TabIndex = 29;
            this.checkBoxRFC.UseVisualStyleBackColor = true;
            // 
            // checkBoxIH
            // 
            this.structuresExtender.SetAttributeName(this.checkBoxIH, null);
            this.structuresExtender.SetAttributeTypeName(this.checkBoxIH, null);
            this.checkBoxIH.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.checkBoxIH, null);
            this.checkBoxIH.Checked = true;
            this.checkBoxIH.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxIH.Location = new System.Drawing.Point(316, 252);
            this.checkBoxIH.Name = StringDecoder.GetString(3463);
            this.checkBoxIH.Size = new System.Drawing.Size(15, 14);
            this.checkBoxIH.TabIndex = 28;
            this.checkBoxIH.UseVisualStyleBackColor = true;
            // 
            // checkBoxUSH
            // 
            this.structuresExtender.SetAttributeName(this.checkBoxUSH, null);
            this.structuresExtender.SetAttributeTypeName(this.checkBoxUSH, null);
            this.checkBoxUSH.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.checkBoxUSH, null);
            this.checkBoxUSH.Checked = true;
            this.checkBoxUSH.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxUSH.Location = new System.Drawing.Point(316, 226);
            this.checkBoxUSH.Name = StringDecoder.GetString(3486);
            this.checkBoxUSH.Size = new System.Drawing.Size(15, 14);
            this.checkBoxUSH.TabIndex = 27;
            this.checkBoxUSH.UseVisualStyleBackColor = true;
            // 
            // checkBoxSH
            // 
            this.structuresExtender.SetAttributeName(this.checkBoxSH, null);
            this.structuresExtender.SetAttributeTypeName(this.checkBoxSH, null);
            this.checkBoxSH.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.checkBoxSH, null);
            this.checkBoxSH.Checked = true;
            this.checkBoxSH.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxSH.Location = new System.Drawing.Point(316, 200);
            this.checkBoxSH.Name = StringDecoder.GetString(3198);
            this.checkBoxSH.Size = new System.Drawing.Size(15, 14);
            this.checkBoxSH.TabIndex = 26;
            this.checkBoxSH.UseVisualStyleBackColor = true;
            // 
            // checkBoxBH
            // 
            this.structuresExtender.SetAttributeName(this.checkBoxBH, null);
            this.structuresExtender.SetAttributeTypeName(this.checkBoxBH, null);
            this.checkBoxBH.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.checkBoxBH, null);
            this.checkBoxBH.Checked = true;
            this.checkBoxBH.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxBH.Location = new System.Drawing.Point(316, 174);
            this.checkBoxBH.Name = StringDecoder.GetString(3159);
            this.checkBoxBH.Size = new System.Drawing.Size(15, 14);
            this.checkBoxBH.TabIndex = 25;
            this.checkBoxBH.UseVisualStyleBackColor = true;
            // 
            // checkBoxLC
            // 
            this.structuresExtender.SetAttributeName(this.checkBoxLC, null);
            this.structuresExtender.SetAttributeTypeName(this.checkBoxLC, null);
            this.checkBoxLC.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.checkBoxLC, null);
            this.checkBoxLC.Checked = true;
            this.checkBoxLC.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxLC.Location = new System.Drawing.Point(316, 148);
            this.checkBoxLC.Name = StringDecoder.GetString(3117);
            this.checkBoxLC.Size = new System.Drawing.Size(15, 14);
            this.checkBoxLC.TabIndex = 24;
            this.checkBoxLC.UseVisualStyleBackColor = true;
            // 
            // checkBoxSW
            // 
            this.structuresExtender.SetAttributeName(this.checkBoxSW, null);
            this.structuresExtender.SetAttributeTypeName(this.checkBoxSW, null);
            this.checkBoxSW.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.checkBoxSW, null);
            this.checkBoxSW.Checked = true;
            this.checkBoxSW.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxSW.Location = new System.Drawing.Point(316, 122);
            this.checkBoxSW.Name = StringDecoder.GetString(3073);
            this.checkBoxSW.Size = new System.Drawing.Size(15, 14);
            this.checkBoxSW.TabIndex = 23;
            this.checkBoxSW.UseVisualStyleBackColor = true;
            // 
            // checkBoxCH
            // 
            this.structuresExtender.SetAttributeName(this.checkBoxCH, null);
            this.structuresExtender.SetAttributeTypeName(this.checkBoxCH, null);
            this.checkBoxCH.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.checkBoxCH, null);
            this.checkBoxCH.Checked = true;
            this.checkBoxCH.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxCH.Location = new System.Drawing.Point(316, 98);
            this.checkBoxCH.Name = StringDecoder.GetString(3092);
            this.checkBoxCH.Size = new System.Drawing.Size(15, 14);
            this.checkBoxCH.TabIndex = 22;
            this.checkBoxCH.UseVisualStyleBackColor = true;
            // 
            // checkBoxD
            // 
            this.structuresExtender.SetAttributeName(this.checkBoxD, null);
            this.structuresExtender.SetAttributeTypeName(this.checkBoxD, null);
            this.checkBoxD.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.checkBoxD, null);
            this.checkBoxD.Checked = true;
            this.checkBoxD.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxD.Location = new System.Drawing.Point(316, 71);
            this.checkBoxD.Name = StringDecoder.GetString(3305);
            this.checkBoxD.Size = new System.Drawing.Size(15, 14);
            this.checkBoxD.TabIndex = 21;
            this.checkBoxD.UseVisualStyleBackColor = true;
            // 
            // textBoxNameLFC
            // 
            this.structuresExtender.SetAttributeName(this.textBoxNameLFC, StringDecoder.GetString(3325));
            this.structuresExtender.SetAttributeTypeName(this.textBoxNameLFC, StringDecoder.GetString(1404));
            this.structuresExtender.SetBindPropertyName(this.textBoxNameLFC, StringDecoder.GetString(4156));
            this.textBoxNameLFC.Location = new System.Drawing.Point(387, 305);
            this.textBoxNameLFC.Name = StringDecoder.GetString(3277);
            this.textBoxNameLFC.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.textBoxNameLFC.Size = new System.Drawing.Size(144, 20);
            this.textBoxNameLFC.TabIndex = 20;
            // 
            // textBoxNameRFC
            // 
            this.structuresExtender.SetAttributeName(this.textBoxNameRFC, StringDecoder.GetString(3235));
            this.structuresExtender.SetAttributeTypeName(this.textBoxNameRFC, StringDecoder.GetString(1404));
            this.structuresExtender.SetBindPropertyName(this.textBoxNameRFC, StringDecoder.GetString(4156));
            this.textBoxNameRFC.Location = new System.Drawing.Point(387, 278);
            this.textBoxNameRFC.Name = StringDecoder.GetString(3251);
            this.textBoxNameRFC.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.textBoxNameRFC.Size = new System.Drawing.Size(144, 20);
            this.textBoxNameRFC.TabIndex = 19;
            // 
            // textBoxNameIH
            // 
            this.structuresExtender.SetAttributeName(this.textBoxNameIH, StringDecoder.GetString(3210));
            this.structuresExtender.SetAttributeTypeName(this.textBoxNameIH, StringDecoder.GetString(1404));
            this.structuresExtender.SetBindPropertyName(this.textBoxNameIH, StringDecoder.GetString(4156));
            this.textBoxNameIH.Location = new System.Drawing.Point(387, 249);
            this.textBoxNameIH.Name = StringDecoder.GetString(3222);
            this.textBoxNameIH.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.textBoxNameIH.Size = new System.Drawing.Size(144, 20);
            this.textBoxNameIH.TabIndex = 18;
            // 
            // textBoxNameUSH
            // 
            this.structuresExtender.SetAttributeName(this.textBoxNameUSH, StringDecoder.GetString(3944));
            this.structuresExtender.SetAttributeTypeName(this.textBoxNameUSH, StringDecoder.GetString(1404));
            this.structuresExtender.SetBindPropertyName(this.textBoxNameUSH, StringDecoder.GetString(4156));
            this.textBoxNameUSH.Location = new System.Drawing.Point(387, 223);
            this.textBoxNameUSH.Name = StringDecoder.GetString(3959);
            this.textBoxNameUSH.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.textBoxNameUSH.Size = new System.Drawing.Size(144, 20);
            this.textBoxNameUSH.TabIndex = 17;
            // 
            // textBoxNameSH
            // 
            this.structuresExtender.SetAttributeName(this.textBoxNameSH, StringDecoder.GetString(3922));
            this.structuresExtender.SetAttributeTypeName(this.textBoxNameSH, StringDecoder.GetString(1404));
            this.structuresExtender.SetBindPropertyName(this.textBoxNameSH, StringDecoder.GetString(4156));
            this.textBoxNameSH.Location = new System.Drawing.Point(387, 197);
            this.textBoxNameSH.Name = StringDecoder.GetString(3872);
            this.textBoxNameSH.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.textBoxNameSH.Size = new System.Drawing.Size(144, 20);
            this.textBoxNameSH.TabIndex = 16;
            // 
            // textBoxNameBH
            // 
            this.structuresExtender.SetAttributeName(this.textBoxNameBH, StringDecoder.GetString(3892));
            this.structuresExtender.SetAttributeTypeName(this.textBoxNameBH, StringDecoder.GetString(1404));
            this.structuresExtender.SetBindPropertyName(this.textBoxNameBH, StringDecoder.GetString(4156));
            this.textBoxNameBH.Location = new System.Drawing.Point(387, 171);
            this.textBoxNameBH.Name = StringDecoder.GetString(3903);
            this.textBoxNameBH.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.textBoxNameBH.Size = new System.Drawing.Size(144, 20);
            this.textBoxNameBH.TabIndex = 15;
            // 
            // textBoxNameLC
            // 
            this.structuresExtender.SetAttributeName(this.textBoxNameLC, StringDecoder.GetString(3856));
            this.structuresExtender.SetAttributeTypeName(this.textBoxNameLC, StringDecoder.GetString(1404));
            this.structuresExtender.SetBindPropertyName(this.textBoxNameLC, StringDecoder.GetString(4156));
            this.textBoxNameLC.Location = new System.Drawing.Point(387, 145);
            this.textBoxNameLC.Name = StringDecoder.GetString(3868);
            this.textBoxNameLC.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.textBoxNameLC.Size = new System.Drawing.Size(144, 20);
            this.textBoxNameLC.TabIndex = 14;
            // 
            // textBoxNameSW
            // 
            this.structuresExtender.SetAttributeName(this.textBoxNameSW, StringDecoder.GetString(4075));
            this.structuresExtender.SetAttributeTypeName(this.textBoxNameSW, StringDecoder.GetString(1404));
            this.structuresExtender.SetBindPropertyName(this.textBoxNameSW, StringDecoder.GetString(4156));
            this.textBoxNameSW.Location = new System.Drawing.Point(387, 119);
            this.textBoxNameSW.Name = StringDecoder.GetString(4087);
            this.textBoxNameSW.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.textBoxNameSW.Size = new System.Drawing.Size(144, 20);
            this.textBoxNameSW.TabIndex = 13;
            // 
            // textBoxNameCH
            // 
            this.structuresExtender.SetAttributeName(this.textBoxNameCH, StringDecoder.GetString(4037));
            this.structuresExtender.SetAttributeTypeName(this.textBoxNameCH, StringDecoder.GetString(1404));
            this.structuresExtender.SetBindPropertyName(this.textBoxNameCH, StringDecoder.GetString(4156));
            this.textBoxNameCH.Location = new System.Drawing.Point(387, 94);
            this.textBoxNameCH.Name = StringDecoder.GetString(4050);
            this.textBoxNameCH.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.textBoxNameCH.Size = new System.Drawing.Size(144, 20);
            this.textBoxNameCH.TabIndex = 12;
            // 
            // textBoxNameD
            // 
            this.structuresExtender.SetAttributeName(this.textBoxNameD, StringDecoder.GetString(4002));
            this.structuresExtender.SetAttributeTypeName(this.textBoxNameD, StringDecoder.GetString(1404));
            this.structuresExtender.SetBindPropertyName(this.textBoxNameD, StringDecoder.GetString(4156));
            this.textBoxNameD.Location = new System.Drawing.Point(387, 69);
            this.textBoxNameD.Name = StringDecoder.GetString(4014);
            this.textBoxNameD.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.textBoxNameD.Size = new System.Drawing.Size(144, 20);
            this.textBoxNameD.TabIndex = 11;
            // 
            // labelUSHInfo
            // 
            this.structuresExtender.SetAttributeName(this.labelUSHInfo, null);
            this.structuresExtender.SetAttributeTypeName(this.labelUSHInfo, null);
            this.labelUSHInfo.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelUSHInfo, null);
            this.labelUSHInfo.Location = new System.Drawing.Point(165, 226);
            this.labelUSHInfo.Name = StringDecoder.GetString(4029);
            this.labelUSHInfo.Size = new System.Drawing.Size(90, 13);
            this.labelUSHInfo.TabIndex = 10;
            this.labelUSHInfo.Text = StringDecoder.GetString(3973);
            // 
            // labelSHInfo
            // 
            this.structuresExtender.SetAttributeName(this.labelSHInfo, null);
            this.structuresExtender.SetAttributeTypeName(this.labelSHInfo, null);
            this.labelSHInfo.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelSHInfo, null);
            this.labelSHInfo.Location = new System.Drawing.Point(165, 200);
            this.labelSHInfo.Name = StringDecoder.GetString(3992);
            this.labelSHInfo.Size = new System.Drawing.Size(65, 13);
            this.labelSHInfo.TabIndex = 9;
            this.labelSHInfo.Text = StringDecoder.GetString(3680);
            // 
            // labelBHInfo
            // 
            this.structuresExtender.SetAttributeName(this.labelBHInfo, null);
            this.structuresExtender.SetAttributeTypeName(this.labelBHInfo, null);
            this.labelBHInfo.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelBHInfo, null);
            this.labelBHInfo.Location = new System.Drawing.Point(165, 174);
            this.labelBHInfo.Name = StringDecoder.GetString(3692);
            this.labelBHInfo.Size = new System.Drawing.Size(47, 13);
            this.labelBHInfo.TabIndex = 8;
            this.labelBHInfo.Text = StringDecoder.GetString(3700);
            // 
            // labelLCInfo
            // 
            this.structuresExtender.SetAttributeName(this.labelLCInfo, null);
            this.structuresExtender.SetAttributeTypeName(this.labelLCInfo, null);
            this.labelLCInfo.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelLCInfo, null);
            this.labelLCInfo.Location = new System.Drawing.Point(165, 148);
            this.labelLCInfo.Name = StringDecoder.GetString(3709);
            this.labelLCInfo.Size = new System.Drawing.Size(37, 13);
            this.labelLCInfo.TabIndex = 7;
            this.labelLCInfo.Text = StringDecoder.GetString(3653);
            // 
            // labelSWInfo
            // 
            this.structuresExtender.SetAttributeName(this.labelSWInfo, null);
            this.structuresExtender.SetAttributeTypeName(this.labelSWInfo, null);
            this.labelSWInfo.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelSWInfo, null);
            this.labelSWInfo.Location = new System.Drawing.Point(165, 122);
            this.labelSWInfo.Name = StringDecoder.GetString(3660);
            this.labelSWInfo.Size = new System.Drawing.Size(40, 13);
            this.labelSWInfo.TabIndex = 6;
            this.labelSWInfo.Text = StringDecoder.GetString(3668);
            // 
            // labelCHInfo
            // 
            this.structuresExtender.SetAttributeName(this.labelCHInfo, null);
            this.structuresExtender.SetAttributeTypeName(this.labelCHInfo, null);
            this.labelCHInfo.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelCHInfo, null);
            this.labelCHInfo.Location = new System.Drawing.Point(165, 97);
            this.labelCHInfo.Name = StringDecoder.GetString(3674);
            this.labelCHInfo.Size = new System.Drawing.Size(46, 13);
            this.labelCHInfo.TabIndex = 5;
            this.labelCHInfo.Text = StringDecoder.GetString(3617);
            // 
            // labelDInfo
            // 
            this.structuresExtender.SetAttributeName(this.labelDInfo, null);
            this.structuresExtender.SetAttributeTypeName(this.labelDInfo, null);
            this.labelDInfo.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelDInfo, null);
            this.labelDInfo.Location = new System.Drawing.Point(165, 71);
            this.labelDInfo.Name = StringDecoder.GetString(3625);
            this.labelDInfo.Size = new System.Drawing.Size(39, 13);
            this.labelDInfo.TabIndex = 4;
            this.labelDInfo.Text = StringDecoder.GetString(3632);
            // 
            // labelFilterHeader
            // 
            this.structuresExtender.SetAttributeName(this.labelFilterHeader, null);
            this.structuresExtender.SetAttributeTypeName(this.labelFilterHeader, null);
            this.labelFilterHeader.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelFilterHeader, null);
            this.labelFilterHeader.Location = new System.Drawing.Point(387, 49);
            this.labelFilterHeader.Name = StringDecoder.GetString(3639);
            this.labelFilterHeader.Size = new System.Drawing.Size(112, 13);
            this.labelFilterHeader.TabIndex = 1;
            this.labelFilterHeader.Text = StringDecoder.GetString(3595);
            // 
            // labelInfoHeader
            // 
            this.structuresExtender.SetAttributeName(this.labelInfoHeader, null);
            this.structuresExtender.SetAttributeTypeName(this.labelInfoHeader, null);
            this.labelInfoHeader.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelInfoHeader, null);
            this.labelInfoHeader.Location = new System.Drawing.Point(165, 49);
            this.labelInfoHeader.Name = StringDecoder.GetString(3808);
            this.labelInfoHeader.Size = new System.Drawing.Size(112, 13);
            this.labelInfoHeader.TabIndex = 0;
            this.labelInfoHeader.Text = StringDecoder.GetString(3815);
            // 
            // tabPageSettings
            // 
            this.structuresExtender.SetAttributeName(this.tabPageSettings, null);
            this.structuresExtender.SetAttributeTypeName(this.tabPageSettings, null);
            this.structuresExtender.SetBindPropertyName(this.tabPageSettings, null);
            this.tabPageSettings.Controls.Add(this.labelMinOverlapHeader);
            this.tabPageSettings.Controls.Add(this.labelLengthHeader);
            this.tabPageSettings.Controls.Add(this.textBoxSwageMinOverlap);
            this.tabPageSettings.Controls.Add(this.textBoxNotchMinOverlap);
            this.tabPageSettings.Controls.Add(this.textBoxLipCutMinOberlap);
            this.tabPageSettings.Controls.Add(this.textBoxSwageSize);
            this.tabPageSettings.Controls.Add(this.textBoxNotchLength);
            this.tabPageSettings.Controls.Add(this.textBoxLipCutLength);
            this.tabPageSettings.Controls.Add(this.labelNotchSettings);
            this.tabPageSettings.Controls.Add(this.labelLipCutSettings);
            this.tabPageSettings.Controls.Add(this.labelSwageSettings);
            this.tabPageSettings.Location = new System.Drawing.Point(4, 22);
            this.tabPageSettings.Name = StringDecoder.GetString(3836);
            this.tabPageSettings.Size = new System.Drawing.Size(690, 522);
            this.tabPageSettings.TabIndex = 7;
            this.tabPageSettings.Text = StringDecoder.GetString(3785);
            this.tabPageSettings.UseVisualStyleBackColor = true;
            // 
            // labelMinOverlapHeader
            // 
            this.structuresExtender.SetAttributeName(this.labelMinOverlapHeader, null);
            this.structuresExtender.SetAttributeTypeName(this.labelMinOverlapHeader, null);
            this.labelMinOverlapHeader.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelMinOverlapHeader, null);
            this.labelMinOverlapHeader.Location = new System.Drawing.Point(326, 37);
            this.labelMinOverlapHeader.Name = StringDecoder.GetString(3796);
            this.labelMinOverlapHeader.Size = new System.Drawing.Size(111, 13);
            this.labelMinOverlapHeader.TabIndex = 62;
            this.labelMinOverlapHeader.Text = StringDecoder.GetString(3804);
            // 
            // labelLengthHeader
            // 
            this.structuresExtender.SetAttributeName(this.labelLengthHeader, null);
            this.structuresExtender.SetAttributeTypeName(this.labelLengthHeader, null);
            this.labelLengthHeader.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelLengthHeader, null);
            this.labelLengthHeader.Location = new System.Drawing.Point(189, 37);
            this.labelLengthHeader.Name = StringDecoder.GetString(3761);
            this.labelLengthHeader.Size = new System.Drawing.Size(74, 13);
            this.labelLengthHeader.TabIndex = 61;
            this.labelLengthHeader.Text = StringDecoder.GetString(3769);
            // 
            // textBoxSwageMinOverlap
            // 
            this.structuresExtender.SetAttributeName(this.textBoxSwageMinOverlap, StringDecoder.GetString(3720));
            this.structuresExtender.SetAttributeTypeName(this.textBoxSwageMinOverlap, StringDecoder.GetString(737));
            this.structuresExtender.SetBindPropertyName(this.textBoxSwageMinOverlap, StringDecoder.GetString(4156));
            this.textBoxSwageMinOverlap.Location = new System.Drawing.Point(329, 105);
            this.textBoxSwageMinOverlap.Name = StringDecoder.GetString(3736);
            this.textBoxSwageMinOverlap.Size = new System.Drawing.Size(100, 20);
            this.textBoxSwageMinOverlap.TabIndex = 57;
            // 
            // textBoxNotchMinOverlap
            // 
            this.structuresExtender.SetAttributeName(this.textBoxNotchMinOverlap, StringDecoder.GetString(12655));
            this.structuresExtender.SetAttributeTypeName(this.textBoxNotchMinOverlap, StringDecoder.GetString(737));
            this.structuresExtender.SetBindPropertyName(this.textBoxNotchMinOverlap, StringDecoder.GetString(4156));
            this.textBoxNotchMinOverlap.Location = new System.Drawing.Point(329, 79);
            this.textBoxNotchMinOverlap.Name = StringDecoder.GetString(12671);
            this.textBoxNotchMinOverlap.Size = new System.Drawing.Size(100, 20);
            this.textBoxNotchMinOverlap.TabIndex = 56;
            // 
            // textBoxLipCutMinOberlap
            // 
            this.structuresExtender.SetAttributeName(this.textBoxLipCutMinOberlap, StringDecoder.GetString(12630));
            this.structuresExtender.SetAttributeTypeName(this.textBoxLipCutMinOberlap, StringDecoder.GetString(737));
            this.structuresExtender.SetBindPropertyName(this.textBoxLipCutMinOberlap, StringDecoder.GetString(4156));
            this.textBoxLipCutMinOberlap.Location = new System.Drawing.Point(329, 53);
            this.textBoxLipCutMinOberlap.Name = StringDecoder.GetString(12580);
            this.textBoxLipCutMinOberlap.Size = new System.Drawing.Size(100, 20);
            this.textBoxLipCutMinOberlap.TabIndex = 55;
            // 
            // textBoxSwageSize
            // 
            this.structuresExtender.SetAttributeName(this.textBoxSwageSize, StringDecoder.GetString(12604));
            this.structuresExtender.SetAttributeTypeName(this.textBoxSwageSize, StringDecoder.GetString(737));
            this.structuresExtender.SetBindPropertyName(this.textBoxSwageSize, StringDecoder.GetString(4156));
            this.textBoxSwageSize.Location = new System.Drawing.Point(192, 105);
            this.textBoxSwageSize.Name = StringDecoder.GetString(12550);
            this.textBoxSwageSize.Size = new System.Drawing.Size(100, 20);
            this.textBoxSwageSize.TabIndex = 54;
            // 
            // textBoxNotchLength
            // 
            this.structuresExtender.SetAttributeName(this.textBoxNotchLength, StringDecoder.GetString(12567));
            this.structuresExtender.SetAttributeTypeName(this.textBoxNotchLength, StringDecoder.GetString(737));
            this.structuresExtender.SetBindPropertyName(this.textBoxNotchLength, StringDecoder.GetString(4156));
            this.textBoxNotchLength.Location = new System.Drawing.Point(192, 79);
            this.textBoxNotchLength.Name = StringDecoder.GetString(12769);
            this.textBoxNotchLength.Size = new System.Drawing.Size(100, 20);
            this.textBoxNotchLength.TabIndex = 53;
            // 
            // textBoxLipCutLength
            // 
            this.structuresExtender.SetAttributeName(this.textBoxLipCutLength, StringDecoder.GetString(12786));
            this.structuresExtender.SetAttributeTypeName(this.textBoxLipCutLength, StringDecoder.GetString(737));
            this.structuresExtender.SetBindPropertyName(this.textBoxLipCutLength, StringDecoder.GetString(4156));
            this.textBoxLipCutLength.Location = new System.Drawing.Point(192, 53);
            this.textBoxLipCutLength.Name = StringDecoder.GetString(12797);
            this.textBoxLipCutLength.Size = new System.Drawing.Size(100, 20);
            this.textBoxLipCutLength.TabIndex = 52;
            // 
            // labelNotchSettings
            // 
            this.structuresExtender.SetAttributeName(this.labelNotchSettings, null);
            this.structuresExtender.SetAttributeTypeName(this.labelNotchSettings, null);
            this.labelNotchSettings.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelNotchSettings, null);
            this.labelNotchSettings.Location = new System.Drawing.Point(77, 82);
            this.labelNotchSettings.Name = StringDecoder.GetString(6844);
            this.labelNotchSettings.Size = new System.Drawing.Size(79, 13);
            this.labelNotchSettings.TabIndex = 51;
            this.labelNotchSettings.Text = StringDecoder.GetString(2672);
            // 
            // labelLipCutSettings
            // 
            this.structuresExtender.SetAttributeName(this.labelLipCutSettings, null);
            this.structuresExtender.SetAttributeTypeName(this.labelLipCutSettings, null);
            this.labelLipCutSettings.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelLipCutSettings, null);
            this.labelLipCutSettings.Location = new System.Drawing.Point(77, 56);
            this.labelLipCutSettings.Name = StringDecoder.GetString(12751);
            this.labelLipCutSettings.Size = new System.Drawing.Size(64, 13);
            this.labelLipCutSettings.TabIndex = 50;
            this.labelLipCutSettings.Text = StringDecoder.GetString(2733);
            // 
            // labelSwageSettings
            // 
            this.structuresExtender.SetAttributeName(this.labelSwageSettings, null);
            this.structuresExtender.SetAttributeTypeName(this.labelSwageSettings, null);
            this.labelSwageSettings.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelSwageSettings, null);
            this.labelSwageSettings.Location = new System.Drawing.Point(77, 108);
            this.labelSwageSettings.Name = StringDecoder.GetString(12759);
            this.labelSwageSettings.Size = new System.Drawing.Size(62, 13);
            this.labelSwageSettings.TabIndex = 49;
            this.labelSwageSettings.Text = StringDecoder.GetString(2690);
            // 
            // buttonClose
            // 
            this.structuresExtender.SetAttributeName(this.buttonClose, null);
            this.structuresExtender.SetAttributeTypeName(this.buttonClose, null);
            this.structuresExtender.SetBindPropertyName(this.buttonClose, null);
            this.buttonClose.Location = new System.Drawing.Point(620, 32);
            this.buttonClose.Name = StringDecoder.GetString(12767);
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 25;
            this.buttonClose.Text = StringDecoder.GetString(12716);
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // buttonStart
            // 
            this.structuresExtender.SetAttributeName(this.buttonStart, null);
            this.structuresExtender.SetAttributeTypeName(this.buttonStart, null);
            this.structuresExtender.SetBindPropertyName(this.buttonStart, null);
            this.buttonStart.Location = new System.Drawing.Point(3, 32);
            this.buttonStart.Name = StringDecoder.GetString(12727);
            this.buttonStart.Size = new System.Drawing.Size(75, 23);
            this.buttonStart.TabIndex = 26;
            this.buttonStart.Text = "START_BUTTON";
            this.buttonStart.UseVisualStyleBackColor = true;
            this.buttonStart.Click += new System.EventHandler(this.buttonStart_Click);
            // 
            // tableLayoutPanel1
            // 
            this.structuresExtender.SetAttributeName(this.tableLayoutPanel1, null);
            this.structuresExtender.SetAttributeTypeName(this.tableLayoutPanel1, null);
            this.structuresExtender.SetBindPropertyName(this.tableLayoutPanel1, null);
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.panelTop, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panelMiddle, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panelBottom, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = StringDecoder.GetString(12676);
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 47F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(704, 666);
            this.tableLayoutPanel1.TabIndex = 25;
            // 
            // panelTop
            // 
            this.structuresExtender.SetAttributeName(this.panelTop, null);
            this.structuresExtender.SetAttributeTypeName(this.panelTop, null);
            this.structuresExtender.SetBindPropertyName(this.panelTop, null);
            this.panelTop.Controls.Add(this.saveLoad);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTop.Location = new System.Drawing.Point(3, 3);
            this.panelTop.Name = StringDecoder.GetString(12688);
            this.panelTop.Size = new System.Drawing.Size(698, 41);
            this.panelTop.TabIndex = 0;
            // 
            // panelMiddle
            // 
            this.structuresExtender.SetAttributeName(this.panelMiddle, null);
            this.structuresExtender.SetAttributeTypeName(this.panelMiddle, null);
            this.structuresExtender.SetBindPropertyName(this.panelMiddle, null);
            this.panelMiddle.Controls.Add(this.tabControl1);
            this.panelMiddle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMiddle.Location = new System.Drawing.Point(3, 50);
            this.panelMiddle.Name = StringDecoder.GetString(12699);
            this.panelMiddle.Size = new System.Drawing.Size(698, 548);
            this.panelMiddle.TabIndex = 1;
            // 
            // panelBottom
            // 
            this.structuresExtender.SetAttributeName(this.panelBottom, null);
            this.structuresExtender.SetAttributeTypeName(this.panelBottom, null);
            this.structuresExtender.SetBindPropertyName(this.panelBottom, null);
            this.panelBottom.Controls.Add(this.buttonClose);
            this.panelBottom.Controls.Add(this.buttonStart);
            this.panelBottom.Controls.Add(this.progressBar1);
            this.panelBottom.Controls.Add(this.labelProgress);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBottom.Location = new System.Drawing.Point(3, 604);
            this.panelBottom.Name = StringDecoder.GetString(12391);
            this.panelBottom.Size = new System.Drawing.Size(698, 59);
            this.panelBottom.TabIndex = 2;
            // 
            // MainDialog
            // 
            this.structuresExtender.SetAttributeName(this, null);
            this.structuresExtender.SetAttributeTypeName(this, null);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.structuresExtender.SetBindPropertyName(this, null);
            this.ClientSize = new System.Drawing.Size(704, 666);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringDecoder.GetString(7482))));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(720, 705);
            this.MinimumSize = new System.Drawing.Size(720, 705);
            this.Name = StringDecoder.GetString(12403);
            this.Text = "MESSAGE_TITLE";
            this.Load += new System.EventHandler(this.CSReinforcing_Renumbering_Load);
            this.tabPageAbout.ResumeLayout(false);
            this.tabPageAbout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).EndInit();
            this.tabPageGeneral.ResumeLayout(false);
            this.tabPageGeneral.PerformLayout();
            this.groupBoxLabelPosition.ResumeLayout(false);
            this.groupBoxLabelPosition.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPageOperations.ResumeLayout(false);
            this.tabPageOperations.PerformLayout();
            this.tabPageSettings.ResumeLayout(false);
            this.tabPageSettings.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panelTop.ResumeLayout(false);
            this.panelMiddle.ResumeLayout(false);
            this.panelBottom.ResumeLayout(false);
            this.panelBottom.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Container disposed in Dispose when it was created.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Tekla.Structures.Dialog.UIControls.SaveLoad saveLoad;
        private System.Windows.Forms.HelpProvider helpProvider;
        private System.Windows.Forms.TabPage tabPageAbout;
        private System.Windows.Forms.TabPage tabPageGeneral;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.Label labelVersion;
        private System.Windows.Forms.Label labelVersionCaption;
        private System.Windows.Forms.Label labelAboutTitle;
        private System.Windows.Forms.PictureBox pictureBoxLogo;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Label labelProgress;
        private System.Windows.Forms.ProgressBar progressBar1;
        /// <summary>
        /// Runs backgroundWorker1_DoWork off the UI thread; its ProgressChanged and
        /// RunWorkerCompleted handlers run on the UI thread.
        /// </summary>
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.Button buttonStart;
        private System.Windows.Forms.Label labelScope;
        private System.Windows.Forms.ComboBox comboBoxScope;
        private System.Windows.Forms.Label labelExportDirectory;
        private System.Windows.Forms.Button buttonBrowse;
        private System.Windows.Forms.TextBox textBoxExportDirectory;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.TabPage tabPageOperations;
        private System.Windows.Forms.Label labelFilterHeader;
        private System.Windows.Forms.Label labelInfoHeader;
        private System.Windows.Forms.Label labelLFCInfo;
        private System.Windows.Forms.Label labelRFCInfo;
        private System.Windows.Forms.Label labelIHInfo;
        private System.Windows.Forms.CheckBox checkBoxLFC;
        private System.Windows.Forms.CheckBox checkBoxRFC;
        private System.Windows.Forms.CheckBox checkBoxIH;
        private System.Windows.Forms.CheckBox checkBoxUSH;
        private System.Windows.Forms.CheckBox checkBoxSH;
        private System.Windows.Forms.CheckBox checkBoxBH;
        private System.Windows.Forms.CheckBox checkBoxLC;
        private System.Windows.Forms.CheckBox checkBoxSW;
        private System.Windows.Forms.CheckBox checkBoxCH;
        private System.Windows.Forms.CheckBox checkBoxD;
        private System.Windows.Forms.TextBox textBoxNameLFC;
        private System.Windows.Forms.TextBox textBoxNameRFC;
        private System.Windows.Forms.TextBox textBoxNameIH;
        private System.Windows.Forms.TextBox textBoxNameUSH;
        private System.Windows.Forms.TextBox textBoxNameSH;
        private System.Windows.Forms.TextBox textBoxNameBH;
        private System.Windows.Forms.TextBox textBoxNameLC;
        private System.Windows.Forms.TextBox textBoxNameSW;
        private System.Windows.Forms.TextBox textBoxNameCH;
        private System.Windows.Forms.TextBox textBoxNameD;
        private System.Windows.Forms.Label labelUSHInfo;
        private System.Windows.Forms.Label labelSHInfo;
        private System.Windows.Forms.Label labelBHInfo;
        private System.Windows.Forms.Label labelLCInfo;
        private System.Windows.Forms.Label labelSWInfo;
        private System.Windows.Forms.Label labelCHInfo;
        private System.Windows.Forms.Label labelDInfo;
        private System.Windows.Forms.Label labelOperationHeader;
        private System.Windows.Forms.Label labelNCInfo;
        private System.Windows.Forms.CheckBox checkBoxNC;
        private System.Windows.Forms.TextBox textBoxNameNC;
        private System.Windows.Forms.Label labelNC;
        private System.Windows.Forms.Label labelLFC;
        private System.Windows.Forms.Label labelRFC;
        private System.Windows.Forms.Label labelIH;
        private System.Windows.Forms.Label labelUSH;
        private System.Windows.Forms.Label labelSH;
        private System.Windows.Forms.Label labelBH;
        private System.Windows.Forms.Label labelLC;
        private System.Windows.Forms.Label labelSW;
        private System.Windows.Forms.Label labelCH;
        private System.Windows.Forms.Label labelD;
        private System.Windows.Forms.Label labelCrimp;
        private System.Windows.Forms.Label labelCrimpInfo;
        private System.Windows.Forms.CheckBox checkBoxCrimp;
        private System.Windows.Forms.TextBox textBoxNameCrimp;
        private System.Windows.Forms.ComboBox comboBoxSourceUDAOperations;
        private System.Windows.Forms.Label labelSourceUDAOperations;
        private System.Windows.Forms.Label labelUseHeader;
        private System.Windows.Forms.TextBox textBoxUDAOperationName;
        private System.Windows.Forms.Label labelUDAOperationName;
        /// <summary>
        /// Gets its file path from the export folder. It is cleared at each Start, handed to
        /// ElrenoExport, and writes its file after an export that was not cancelled.
        /// </summary>
        private pelnovel.Log controlLog;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Panel panelMiddle;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Label labelStacker;
        private System.Windows.Forms.Label labelStackerInfo;
        private System.Windows.Forms.CheckBox checkBoxStacker;
        private System.Windows.Forms.TextBox textBoxStacker;
        private System.Windows.Forms.Label labelFourBolt;
        private System.Windows.Forms.Label labelFourBoltInfo;
        private System.Windows.Forms.CheckBox checkBoxFourBolt;
        private System.Windows.Forms.TextBox textBoxFourBolt;
        private System.Windows.Forms.Label labelFourHole;
        private System.Windows.Forms.Label labelFourHoleInfo;
        private System.Windows.Forms.CheckBox checkBoxFourHole;
        private System.Windows.Forms.TextBox textBoxFourHole;
        private System.Windows.Forms.Label labelSwangeDimpleSlot;
        private System.Windows.Forms.Label labelSwangeDimpleSlotInfo;
        private System.Windows.Forms.CheckBox checkBoxSwangeDimpleSlot;
        private System.Windows.Forms.TextBox textBoxSwangeDimpleSlot;
        private System.Windows.Forms.Label labelFlangeBoltHole;
        private System.Windows.Forms.Label labelFlangeBoltHoleInfo;
        private System.Windows.Forms.CheckBox checkBoxFlangeBoltHole;
        private System.Windows.Forms.TextBox textBoxFlangeBoltHole;
        private System.Windows.Forms.TextBox textBoxOut17;
        private System.Windows.Forms.TextBox textBoxOut16;
        private System.Windows.Forms.TextBox textBoxOut15;
        private System.Windows.Forms.TextBox textBoxOut14;
        private System.Windows.Forms.TextBox textBoxOut13;
        private System.Windows.Forms.TextBox textBoxOut12;
        private System.Windows.Forms.TextBox textBoxOut11;
        private System.Windows.Forms.TextBox textBoxOut10;
        private System.Windows.Forms.TextBox textBoxOut9;
        private System.Windows.Forms.TextBox textBoxOut8;
        private System.Windows.Forms.TextBox textBoxOut7;
        private System.Windows.Forms.TextBox textBoxOut6;
        private System.Windows.Forms.TextBox textBoxOut5;
        private System.Windows.Forms.TextBox textBoxOut4;
        private System.Windows.Forms.TextBox textBoxOut3;
        private System.Windows.Forms.TextBox textBoxOut2;
        private System.Windows.Forms.TextBox textBoxOut1;
        private System.Windows.Forms.Label labelOutputHeader;
        /// <summary>
        /// Passed to ElrenoExport together with the lists; this form does not read it otherwise.
        /// </summary>
        private pelnovel.Filter filter1;
        private System.Windows.Forms.ComboBox comboBoxLooseBeams;
        private System.Windows.Forms.Label labelLooseBeams;
        private System.Windows.Forms.Label labelOrientation;
        private System.Windows.Forms.TextBox textBoxOrientation;
        private System.Windows.Forms.GroupBox groupBoxLabelPosition;
        private System.Windows.Forms.TextBox textBoxPositionStachion;
        private System.Windows.Forms.TextBox textBoxPositionBeam;
        private System.Windows.Forms.Label labelPositionStachion;
        private System.Windows.Forms.Label labelPositionBeam;
        private System.Windows.Forms.TabPage tabPageSettings;
        private System.Windows.Forms.Label labelMinOverlapHeader;
        private System.Windows.Forms.Label labelLengthHeader;
        private System.Windows.Forms.TextBox textBoxSwageMinOverlap;
        private System.Windows.Forms.TextBox textBoxNotchMinOverlap;
        private System.Windows.Forms.TextBox textBoxLipCutMinOberlap;
        private System.Windows.Forms.TextBox textBoxSwageSize;
        private System.Windows.Forms.TextBox textBoxNotchLength;
        private System.Windows.Forms.TextBox textBoxLipCutLength;
        private System.Windows.Forms.Label labelNotchSettings;
        private System.Windows.Forms.Label labelLipCutSettings;
        private System.Windows.Forms.Label labelSwageSettings;

        /// <summary>
        /// Snapshot of one run's settings. Constructor values have private setters and stay fixed;
        /// the name and size properties are settable so GetUDAFilter can fill them after
        /// construction.
        /// </summary>
        public class DialogData
        {
            public DialogData(string filePath, ElrenoConstants.SourceOfOperationName sourceType, string nameOfUDA, List<string> outputNames, bool skipLooseBeams, string orientationName, double beamLabelPosition, double stachionLabelPosition, bool generateCrimps)
            {
                FilePath = filePath;
                NameOfUDA = nameOfUDA;
                SourceType = sourceType;
                OutputNames = outputNames;
                SkipLooseBeams = skipLooseBeams;
                OrientationName = orientationName;
                BeamLabelPosition = beamLabelPosition;
                StachionLabelPosition = stachionLabelPosition;
                GenerateCrimps = generateCrimps;
            }

            /// <summary>
            /// Taken from the crimp checkbox, the same box that controls CrimpNames.
            /// </summary>
            public bool GenerateCrimps { get; private set; }
            /// <summary>
            /// Zero when the beam position box did not parse; the stanchion position below works
            /// the same way.
            /// </summary>
            public double BeamLabelPosition { get; private set; }
            public double StachionLabelPosition { get; private set; }
            public string OrientationName { get; private set; }
            /// <summary>
            /// True only when the loose-beams combo is at index 0.
            /// </summary>
            public bool SkipLooseBeams { get; private set; }
            /// <summary>
            /// The source combo index cast directly to the enum, so its value follows the combo's
            /// item order.
            /// </summary>
            public ElrenoConstants.SourceOfOperationName SourceType { get; private set; }
            /// <summary>
            /// The export folder text as typed or browsed, not checked for existence here.
            /// </summary>
            public string FilePath { get; private set; }
            public string NameOfUDA { get; private set; }
            /// <summary>
            /// Always 17 entries, with empty strings for blank boxes.
            /// </summary>
            public List<string> OutputNames { get; private set; }

            /// <summary>
            /// Each name property below holds the text box contents when its checkbox was ticked,
            /// and an empty string when it was not.
            /// </summary>
            public string BoltHoleNames { get; set; }
            public string DimpleNames { get; set; }
            public string ChamferNames { get; set; }
            public string IndexHoleNames { get; set; }
            public string LeftFlangeCutNames { get; set; }
            public string LipCutNames { get; set; }
            public string NotchCutNames { get; set; }
            public string RightFlangeCutNames { get; set; }
            public string ServiceHoleNames { get; set; }
            public string SwageNames { get; set; }
            public string UtilityServiceHoleNames { get; set; }
            public string CrimpNames { get; set; }
            public string FlangeBoltHoleNames { get; set; }
            public string SwangeDimpleSlotNames { get; set; }
            public string FourHoleNames { get; set; }
            public string FourBoltNames { get; set; }
            public string StackerNames { get; set; }

            /// <summary>
            /// The six lengths below hold parsed values or their fallbacks: lip cut 52.0, notch
            /// 46.9, swage 50.00, and 1.0 for each minimum overlap.
            /// </summary>
            public double LipCutSize { get; set; }
            public double LipCutMinOverlap { get; set; }
            public double NotchCutSize { get; set; }
            public double NotchCutMinOverlap { get; set; }
            public double SwageSize { get; set; }
            public double SwageMinOverlap { get; set; }
        }
    }
}
