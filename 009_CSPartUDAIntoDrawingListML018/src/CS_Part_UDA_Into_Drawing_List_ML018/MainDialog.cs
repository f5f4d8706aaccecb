/*
 * Builds the Tekla Structures dialog where the user sets up to five rows, then runs a background
 * pass over drawings to write each row's value into a drawing attribute. A row's value can be a
 * part, assembly or project attribute, typed text or a composed format, or the row can be skipped.
 * The constructor checks the model connection, registers the Tekla exit event and localizes the
 * form; the Load handler then puts every row into its first state. Combo box handlers show, hide,
 * enable and disable each row's controls, and AddDialogDataToList later reads exactly that Enabled
 * and Visible state to build the DialogData list, so the two must stay in step. StartBtn_Click
 * collects the rows and starts drawingWorker, whose DoWork hands the list to a DrawingUdaUpdater
 * that calls back into the public progress setters, each of which marshals onto the UI thread with
 * Invoke.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using pelnovel;

using Tekla.Structures.Drawing;
using Tekla.Structures.Model;
using Tekla.Structures.Dialog;
using Tekla.Structures;

namespace CS_Part_UDA_Into_Drawing_List_ML018
{
    /// <summary>
    /// Only one dialog is expected at a time: each constructor call overwrites the static
    /// _instance. All row settings live in the controls themselves until a start click copies them
    /// into dialogDataList.
    /// </summary>
    public class MainDialog : ApplicationFormBase
    {
        /// <summary>
        /// Created in the constructor and passed to ParserInp; its connection status decides
        /// whether the dialog stays open at all.
        /// </summary>
        public Model model;

        /// <summary>
        /// Only created and registered when the model is connected; it carries the handler that
        /// closes the dialog when Tekla Structures exits.
        /// </summary>
        public Tekla.Structures.Model.Events TSEvents { get; protected set; }

        public delegate void CloseDialog();
        /// <summary>
        /// Assigned to CloseMyDialog before the exit event is registered, so the event handler
        /// never calls an unset delegate.
        /// </summary>
        public CloseDialog closeDialogDelegate;

        /// <summary>
        /// Passed to the PrivoRix constructor to set up localization for this dialog.
        /// </summary>
        private const string SOURCE_FILE = "CS_Part_UDA_Into_Drawing_List_(ML018).cs";

        /// <summary>
        /// Used to look up whether a typed drawing attribute name is a known UDA and which type it
        /// has; constructed with the model and two null arguments.
        /// </summary>
        private ParserInp parserInp;

        /// <summary>
        /// Used both for the connection check on each start click and as the handler given to the
        /// DrawingUdaUpdater.
        /// </summary>
        private DrawingHandler drawingHandler;

        /// <summary>
        /// Set on a start click and cleared either by the cancel path of the same button or by the
        /// worker's completion handler; it decides whether the start button starts or cancels.
        /// </summary>
        private bool isOperating;
        /// <summary>
        /// Captured once from the designer position of the counter label, so
        /// SetPositionDrawingCounter always offsets from the same origin instead of piling up
        /// shifts.
        /// </summary>
        private Point drawingCounterLockPos;

        /// <summary>
        /// Cleared and refilled on the UI thread for each start, before RunWorkerAsync, and the
        /// same list object is then read by the worker.
        /// </summary>
        private List<DialogData> dialogDataList;
        // The main dialog instance
        private static MainDialog _instance = null;
        private PrivoRix localization;
        /// <summary>
        /// Keeps the updater of the latest run so the completion handler can call ShowMessages on
        /// it after the worker has finished.
        /// </summary>
        private DrawingUdaUpdater updater;

        /// <summary>
        /// Container disposed in Dispose; the designer code shown does not add components to it.
        /// </summary>
        private IContainer components = null;
        private Tekla.Structures.Dialog.UIControls.SaveLoad saveLoad;
        private HelpProvider helpProvider;
        private TabPage aboutTabPage;
        private TabPage parametersTabPage;
        private TabControl mainTabControl;
        private Label versionLabel;
        private Label versionTitleLabel;
        private Label infoLabel;
        private PictureBox logoPictureBox;
        /// <summary>
        /// Its index decides DialogData.fromOriginalPart: index 0 gives true, anything else gives
        /// false.
        /// </summary>
        private ComboBox drawingSourceCmb;
        private Label drawingSourceLabel;
        /// <summary>
        /// Its selected index is cast straight to DrawingTypes, so item order and enum order must
        /// match; Load selects index 4, the last of five items.
        /// </summary>
        private ComboBox drawingTypeCmb;
        private Label drawingTypeLabel;
        private Button cancelBtn;
        private Button startBtn;
        private PictureBox infoPictureBox;
        private Label exportDataLabel;
        /// <summary>
        /// Shows the "done of total" counter; SetPositionDrawingCounter can move it left from its
        /// designer position.
        /// </summary>
        private Label exportLabelCount;
        private Label progressMessageLabel;
        private ProgressBar drawingProgressBar;
        /// <summary>
        /// Configured in InitializeComponent to report progress and to support cancellation, with
        /// DoWork, ProgressChanged and RunWorkerCompleted handlers attached.
        /// </summary>
        private BackgroundWorker drawingWorker;
        /// <summary>
        /// Row controls follow one pattern for rows 1 to 5: a source combo, three sub combos for
        /// part, assembly and project that share one location, an attribute text box, a format
        /// button and rich text box, a hidden format label, and the target attribute, target type
        /// and drawing attribute name controls.
        /// </summary>
        private ComboBox targetAttributeCmb1;
        private ComboBox targetTypeCmb1;
        /// <summary>
        /// Name of the drawing attribute to write; its TextChanged handler looks the name up as a
        /// UDA and may lock the row's type combo.
        /// </summary>
        private TextBox drawingAttributeTextBox1;
        private Label targetTypeTitleLabel1;
        private Label udaNameTitleLabel1;
        private ComboBox targetAttributeCmb5;
        private ComboBox targetTypeCmb5;
        private Label udaNameTitleLabel5;
        private Label targetTypeTitleLabel5;
        private TextBox drawingAttributeTextBox5;
        private ComboBox targetAttributeCmb4;
        private ComboBox targetTypeCmb4;
        private Label udaNameTitleLabel4;
        private Label targetTypeTitleLabel4;
        private TextBox drawingAttributeTextBox4;
        /// <summary>
        /// The format labels use Window as both fore and back color, so their text is not visible;
        /// they store the format parts string that AdvancedTextInputInterpreter parses at start.
        /// </summary>
        private Label formatLabel5;
        /// <summary>
        /// Read-only display of the composed format mask; it overlaps the attribute text box and is
        /// only shown for the composed format source.
        /// </summary>
        private RichTextBox formatRichTextBox5;
        private Button outputFormatBtn5;
        /// <summary>
        /// Source combo with six items: index 0 part, 1 assembly, 2 project, 3 typed text, 4
        /// composed format, 5 skips the row.
        /// </summary>
        private ComboBox sourceCmb5;
        private Label attributeLabel5;
        private ComboBox partCmb5;
        private TextBox attributeTextBox5;
        private Label attributeTitleLabel5;
        private ComboBox assemblyCmb5;
        private ComboBox projectCmb5;
        private Label formatLabel4;
        private RichTextBox formatRichTextBox4;
        private Button outputFormatBtn4;
        private ComboBox sourceCmb4;
        private Label attributeLabel4;
        private ComboBox partCmb4;
        private TextBox attributeTextBox4;
        private Label attributeTitleLabel4;
        private ComboBox assemblyCmb4;
        private ComboBox projectCmb4;
        private ComboBox targetAttributeCmb3;
        private ComboBox targetTypeCmb3;
        private Label udaNameTitleLabel3;
        private Label targetTypeTitleLabel3;
        private TextBox drawingAttributeTextBox3;
        private Label formatLabel3;
        private RichTextBox formatRichTextBox3;
        private Button outputFormatBtn3;
        private ComboBox sourceCmb3;
        private Label attributeLabel3;
        private ComboBox partCmb3;
        private TextBox attributeTextBox3;
        private Label attributeTitleLabel3;
        private ComboBox assemblyCmb3;
        private ComboBox projectCmb3;
        private ComboBox targetAttributeCmb2;
        private ComboBox targetTypeCmb2;
        private Label udaNameTitleLabel2;
        private Label targetTypeTitleLabel2;
        private TextBox drawingAttributeTextBox2;
        private Label formatLabel2;
        private RichTextBox formatRichTextBox2;
        private Button outputFormatBtn2;
        private ComboBox sourceCmb2;
        private Label attributeLabel2;
        private ComboBox partCmb2;
        private TextBox attributeTextBox2;
        private Label attributeTitleLabel2;
        private ComboBox assemblyCmb2;
        private ComboBox projectCmb2;
        private Label formatLabel1;
        private RichTextBox formatRichTextBox1;
        private Button outputFormatBtn1;
        private ComboBox sourceCmb1;
        private Label attributeLabel1;
        private ComboBox partCmb1;
        private TextBox attributeTextBox1;
        private Label attributeTitleLabel1;
        private ComboBox assemblyCmb1;
        private ComboBox projectCmb1;
        private PictureBox arrowPictureBox1;
        private Label targetHeaderLabel;
        private Label sourceHeaderLabel;
        private PictureBox arrowPictureBox5;
        private PictureBox arrowPictureBox4;
        private PictureBox arrowPictureBox3;
        private PictureBox arrowPictureBox2;
        private GroupBox separatorGroupBox1;
        private GroupBox separatorGroupBox4;
        private GroupBox separatorGroupBox3;
        private GroupBox separatorGroupBox2;

        /**
         * Method that returns the instance of this main class.
         * This is necessary for runnning the native Tekla wrapper application
         * in Tekla Structures.
         */
        public static MainDialog TryToGetInstance()
        {
            // Returns the most recently constructed dialog, or null if no constructor has run yet.
            if (_instance != null)
            {
                return _instance;
            }
            return null;
        }

        public MainDialog()
        {
            // Set before anything else, so the instance is reachable even if later setup steps
            // fail.
            _instance = this;

            // InitializeComponent must run first because InitializeForm and every line below use
            // the controls it creates.
            InitializeComponent();
            InitializeForm();

            versionLabel.Text = Constants.GetProtectedVersion();

            model = new Model();

            UIPosition uiPosition = new UIPosition(this);
            dialogDataList = new List<DialogData>();
            new UIHelp(this, helpProvider, saveLoad, "http://manual.plugins.example/plugins/2023/cs_part_uda_into_drawing_list_(ml018).htm");

            // Copies the designer location of the counter label as the fixed origin for later
            // horizontal shifts.
            drawingCounterLockPos = new Point(exportLabelCount.Location.X, exportLabelCount.Location.Y);

            // Everything that needs Tekla Structures, including localization and the drawing
            // handler, is only set up when the model connection is available.
            if (model.GetConnectionStatus())
            {
                closeDialogDelegate = CloseMyDialog;
                TSEvents = new Tekla.Structures.Model.Events();
                // The handler is attached before Register so no exit event is missed once
                // registration is active.
                TSEvents.TeklaStructuresExit += EventTeklaStructuresExit;
                TSEvents.Register();

                localization = new PrivoRix(SOURCE_FILE);
                // Localize works on the whole form first; LocalizeForm then sets the export label
                // text separately.
                localization.Localize(this);

                LocalizeForm();

                drawingHandler = new DrawingHandler();
            }
            else
            {
                // Without a connection the user gets an error box and Environment.Exit ends the
                // process, so the ParserInp line below never runs in that case.
                MessageBox.Show("Connect to Tekla Structures", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Environment.Exit(-1);
            }
            // Built after the connection check because SampleStringInDrawingProperty and
            // ActionToDrawingStringLabel call GetUdaType on it during later UI events.
            parserInp = new ParserInp(model, null, null);
        }

        // Method gets handle to the localization function
        public PrivoRix PrivoRix
        {
            get { return this.localization; }
        }

        private void LocalizeForm()
        {
            // The lookup key is the same text the designer put on the label, so an untranslated
            // key still reads sensibly.
            string exportDataTitle = localization.GetText("Export data:");
            exportDataLabel.Text = exportDataTitle;
        }

        private void EventTeklaStructuresExit()
        {
            // Goes through the delegate, which points to CloseMyDialog, so the actual close is
            // marshalled to the UI thread whichever thread raises the exit event.
            closeDialogDelegate();
        }

        public void CloseMyDialog()
        {
            // Invoke runs Close on the thread that owns the form and waits for it to finish.
            Invoke(new MethodInvoker(Close));
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            // Brings the Tekla main window to the front before this dialog closes, so focus
            // returns there.
            Tekla.Structures.TeklaStructures.MainWindow.Activate();
            Close();
        }

        // Runs in the background worker and processes the drawings with the collected row settings
        private void DrawingWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread: the status label is blanked through Invoke before the run
            // starts.
            string exterText = "";
            DWIndicateControlWithError(exterText);
            // The updater gets the same list that StartBtn_Click just filled, and Dialog = this
            // lets it call the public progress setters below.
            DrawingUdaUpdater drawingUpdater = new DrawingUdaUpdater(drawingHandler, dialogDataList, localization)
            {
                Dialog = this
            };
            // Stored before ProcessDrawings runs, so the completion handler finds the updater of
            // this run even if processing ends early.
            updater = drawingUpdater;
            drawingUpdater.ProcessDrawings(drawingWorker);
        }

        private void CancelWorker_Click(object sender, EventArgs e)
        {
            // CancelAsync only sets a pending flag; the worker stops only where the running code
            // checks CancellationPending.
            if (drawingWorker.WorkerSupportsCancellation)
            {
                drawingWorker.CancelAsync();
            }
        }

        // Set text of the status label
        private void DWIndicateControlWithError(string text)
        {
            // Invoke is needed because this is called from DoWork on the worker thread; it blocks
            // until the label is updated.
            progressMessageLabel.Invoke(new MethodInvoker(delegate { progressMessageLabel.Text = text; }));
        }

        // Update position of the drawing counter label relative to its start position
        public void SetPositionDrawingCounter(int distance)
        {
            // Moves the label left by distance pixels from the stored origin and keeps its height;
            // with an origin X of 690 and a distance of 20 the label sits at X 670.
            exportLabelCount.Invoke(new MethodInvoker(() => exportLabelCount.Location = new Point(this.drawingCounterLockPos.X - distance, this.drawingCounterLockPos.Y)));
        }

        // Update counter, status text and progress bar while the drawings are modified
        public void SetProgressControlsForModifyDrawings(string actualText, double numberOfDrawings, double actuallDrawingNumber)
        {
            // Percent per drawing: with 3 drawings temp is 33.33, and drawing 1 gives 33.33,
            // rounded to 33.
            double temp = 100d / numberOfDrawings;
            double progressTmp = actuallDrawingNumber * temp;
            // Round of value of the number in running number
            progressTmp = Math.Round(progressTmp);
            int progress = (int)progressTmp;
            // The counter text uses the doubles as they are, so whole counts print as "1 of 3".
            exportLabelCount.Invoke(new MethodInvoker(delegate { exportLabelCount.Text = actuallDrawingNumber + " of " + numberOfDrawings; }));

            // Update status text and progress bar if state is not complete
            if (progress < 100 && actuallDrawingNumber != numberOfDrawings)
            {
                progressMessageLabel.Invoke(new MethodInvoker(delegate { progressMessageLabel.Text = actualText; }));
                drawingProgressBar.Invoke(new MethodInvoker(delegate { drawingProgressBar.Value = progress; }));
            }
            else if (actuallDrawingNumber == numberOfDrawings)
            {
                progressMessageLabel.Invoke(new MethodInvoker(delegate { progressMessageLabel.Text = localization.GetText("Ready!"); }));
                drawingProgressBar.Invoke(new MethodInvoker(delegate { drawingProgressBar.Value = 100; }));
            }
        }

        public void SetExportLabelCount(int nrDone, int totalCount)
        {
            // Same counter format as the progress setter, but with plain integers and no progress
            // bar change.
            exportLabelCount.Invoke(new MethodInvoker(delegate { exportLabelCount.Text = nrDone + " of " + totalCount; }));
        }

        public void SetExportLabelDrawingName(string name)
        {
            // Writes the given name into the status label through Invoke, so the worker can call
            // it.
            progressMessageLabel.Invoke(new MethodInvoker(delegate { progressMessageLabel.Text = name; }));
        }

        // Called when the start button is clicked. Starts the worker, or cancels it while it is running.
        private void StartBtn_Click(object sender, EventArgs e)
        {
            // The connection is checked on every click, and a new run needs a connection, no run
            // in progress and an idle worker.
            bool status = drawingHandler.GetConnectionStatus();

            if (status && !isOperating && !drawingWorker.IsBusy)
            {
                isOperating = true;
                // The button caption is switched for the running state; the completion handler
                // sets it back to the designer's start caption.
                startBtn.Text = localization.GetText(ResourceStrings.GetString(1531));
                // Rows are read here on the UI thread, in row order 1 to 5, so the worker never
                // reads controls itself; skipped rows add nothing, and the list can end up empty.
                dialogDataList.Clear();
                AddDialogDataToList(dialogDataList, sourceCmb1, partCmb1, assemblyCmb1, projectCmb1, outputFormatBtn1, attributeTextBox1, attributeLabel1, drawingAttributeTextBox1, targetAttributeCmb1, targetTypeCmb1, formatLabel1);
                AddDialogDataToList(dialogDataList, sourceCmb2, partCmb2, assemblyCmb2, projectCmb2, outputFormatBtn2, attributeTextBox2, attributeLabel2, drawingAttributeTextBox2, targetAttributeCmb2, targetTypeCmb2, formatLabel2);
                AddDialogDataToList(dialogDataList, sourceCmb3, partCmb3, assemblyCmb3, projectCmb3, outputFormatBtn3, attributeTextBox3, attributeLabel3, drawingAttributeTextBox3, targetAttributeCmb3, targetTypeCmb3, formatLabel3);
                AddDialogDataToList(dialogDataList, sourceCmb4, partCmb4, assemblyCmb4, projectCmb4, outputFormatBtn4, attributeTextBox4, attributeLabel4, drawingAttributeTextBox4, targetAttributeCmb4, targetTypeCmb4, formatLabel4);
                AddDialogDataToList(dialogDataList, sourceCmb5, partCmb5, assemblyCmb5, projectCmb5, outputFormatBtn5, attributeTextBox5, attributeLabel5, drawingAttributeTextBox5, targetAttributeCmb5, targetTypeCmb5, formatLabel5);

                // Start worker
                if (!drawingWorker.IsBusy)
                {
                    drawingWorker.RunWorkerAsync();
                }
            }
            else
            {
                // Reached when a run is active or when the connection is missing; with no
                // connection and nothing running, the click does nothing.
                if (isOperating)
                {
                    if (drawingWorker.WorkerSupportsCancellation)
                    {
                        drawingWorker.CancelAsync();
                        // isOperating is cleared at once, so a further click is treated as a new
                        // start request once the worker has finished.
                        isOperating = false;
                    }
                }
            }
        }

        // Collects the settings of one dialog row into a DialogData entry
        private void AddDialogDataToList(List<DialogData> dataList,
                                         ComboBox firstComboBox,
                                         ComboBox secondComboBox,
                                         ComboBox thirdComboBox,
                                         ComboBox fourthCombobox,
                                         Button ouputFormatButton,
                                         TextBox attributeTextBox,
                                         Label textInputLabel,
                                         TextBox drawingAttributeTextBox,
                                         ComboBox drawingAttributeFirstHalf,
                                         ComboBox drawingAttributeSecondHalf,
                                         Label drawingAttributeForwardLabel)
        {
            // Source index 5 means the row is skipped and adds no entry.
            if (firstComboBox.SelectedIndex != 5)
            {
                DialogData newData = new DialogData();
                // The drawing type and drawing source settings are global, but they are copied
                // into every row's entry.
                newData.drawingType = (DrawingTypes)drawingTypeCmb.SelectedIndex;
                if (drawingSourceCmb.SelectedIndex == 0)
                {
                    newData.fromOriginalPart = true;
                }
                else
                {
                    newData.fromOriginalPart = false;
                }
                newData.sourceAttribute = GetSourceAttribute(firstComboBox,
                                                              secondComboBox,
                                                              thirdComboBox,
                                                              fourthCombobox);
                // The Enabled state was set by the change handlers, so it tells whether the row's
                // typed text applies to the chosen source.
                if (attributeTextBox.Enabled)
                {
                    // Counter sources need a whole number: "12" is kept as typed, while "abc" or
                    // an empty box is stored as "0".
                    if (newData.sourceAttribute == SourceAttributes.DRAWING_COUNTER ||
                        newData.sourceAttribute == SourceAttributes.DRAWING_COUNTER_LAST_NUMBER)
                    {
                        int temp;
                        if (Int32.TryParse(attributeTextBox.Text, out temp))
                        {
                            newData.textBoxFrom = attributeTextBox.Text;
                        }
                        else
                        {
                            newData.textBoxFrom = "0";
                        }
                    }
                    else
                    {
                        newData.textBoxFrom = attributeTextBox.Text;
                    }
                }
                else
                {
                    // With the text box disabled, only the composed format source carries data,
                    // and it comes from the hidden format label rather than the text box.
                    if (newData.sourceAttribute != SourceAttributes.ADVANCED_INPUT)
                    {
                        newData.textBoxFrom = string.Empty;
                    }
                    else
                    {
                        // An advanced text input is stored in the format label with splits between advanced fields
                        AdvancedTextInputInterpreter(drawingAttributeForwardLabel.Text, newData);
                    }
                }
                // The target combo index is cast straight to TargetAttributes; only a UDA target
                // takes its value type from the type combo, and every other target is written as
                // STRING.
                newData.targetAttribute = (TargetAttributes)drawingAttributeFirstHalf.SelectedIndex;
                if (newData.targetAttribute == TargetAttributes.UDA)
                {
                    newData.targetType = (ParserInp.TargetTypes)drawingAttributeSecondHalf.SelectedIndex;
                }
                else
                {
                    newData.targetType = ParserInp.TargetTypes.STRING;
                }
                // An enabled but empty drawing attribute name is stored as "0"; a disabled one is
                // stored as an empty string.
                if (drawingAttributeTextBox.Enabled)
                {
                    if (drawingAttributeTextBox.Text.Equals(""))
                    {
                        newData.textBoxTo = "0";
                    }
                    else
                    {
                        newData.textBoxTo = drawingAttributeTextBox.Text;
                    }
                }
                else
                {
                    newData.textBoxTo = string.Empty;
                }
                dataList.Add(newData);
            }
        }

        // Method maps the visible selection of a row to a source attribute
        private SourceAttributes GetSourceAttribute(ComboBox firstComboBox, 
                                                    ComboBox secondComboBox, 
                                                    ComboBox thirdComboBox,
                                                    ComboBox fourthCombobox)
        {
            // Checks part, then assembly, then project sub combos, and returns at the first one
            // that is both enabled and visible; the first-level choice is used only when none
            // qualifies.
            SourceAttributes sourceAttribute = SourceAttributes.UNSET;

            // Both flags matter: sources 0 to 2 hide the other sub combos, while typed text
            // disables them without hiding, so Enabled alone or Visible alone would pick the wrong
            // combo.
            if (secondComboBox.Enabled)
            {
                if (secondComboBox.Visible)
                {
                    // The ten part items map to indices 0 to 9; an empty selection falls to
                    // default and returns UNSET immediately.
                    switch (secondComboBox.SelectedIndex)
                    {
                        case 0:
                            sourceAttribute = SourceAttributes.PART_NAME;
                            break;
                        case 1:
                            sourceAttribute = SourceAttributes.PART_PROFILE;
                            break;
                        case 2:
                            sourceAttribute = SourceAttributes.PART_MATERIAL;
                            break;
                        case 3:
                            sourceAttribute = SourceAttributes.PART_PREFIX;
                            break;
                        case 4:
                            sourceAttribute = SourceAttributes.PART_START_NUMBER;
                            break;
                        case 5:
                            sourceAttribute = SourceAttributes.PART_POSITION_NUMBER;
                            break;
                        case 6:
                            sourceAttribute = SourceAttributes.PART_CLASS;
                            break;
                        case 7:
                            sourceAttribute = SourceAttributes.PART_FINISH;
                            break;
                        case 8:
                            sourceAttribute = SourceAttributes.PART_TEMPLATE;
                            break;
                        case 9:
                            sourceAttribute = SourceAttributes.PART_UDA;
                            break;
                        default:
                            break;
                    }
                    return sourceAttribute;
                }
            }

            // Example: source index 1 leaves partCmb hidden and assemblyCmb visible and enabled,
            // so assembly index 4 returns ASSEMBLY_POSITON_NUMBER.
            if (thirdComboBox.Enabled)
            {
                if (thirdComboBox.Visible)
                {
                    switch (thirdComboBox.SelectedIndex)
                    {
                        case 0:
                            sourceAttribute = SourceAttributes.ASSEMBLY_NAME;
                            break;
                        case 1:
                            sourceAttribute = SourceAttributes.ASSEMBLY_TYPE;
                            break;
                        case 2:
                            sourceAttribute = SourceAttributes.ASSEMBLY_PREFIX;
                            break;
                        case 3:
                            sourceAttribute = SourceAttributes.ASSEMBLY_START_NUMBER;
                            break;
                        case 4:
                            sourceAttribute = SourceAttributes.ASSEMBLY_POSITON_NUMBER;
                            break;
                        case 5:
                            sourceAttribute = SourceAttributes.ASSEMBLY_TEMPLATE;
                            break;
                        case 6:
                            sourceAttribute = SourceAttributes.ASSEMBLY_UDA;
                            break;
                        default:
                            break;
                    }
                    return sourceAttribute;
                }
            }

            if (fourthCombobox.Enabled)
            {
                if (fourthCombobox.Visible)
                {
                    // The eleven project items map to indices 0 to 10, with 10 as the project UDA.
                    switch (fourthCombobox.SelectedIndex)
                    {
                        case 0:
                            sourceAttribute = SourceAttributes.PROJECT_NAME;
                            break;
                        case 1:
                            sourceAttribute = SourceAttributes.PROJECT_NUMBER;
                            break;
                        case 2:
                            sourceAttribute = SourceAttributes.PROJECT_BUILDER;
                            break;
                        case 3:
                            sourceAttribute = SourceAttributes.PROJECT_OBJECT;
                            break;
                        case 4:
                            sourceAttribute = SourceAttributes.PROJECT_ADDRESS;
                            break;
                        case 5:
                            sourceAttribute = SourceAttributes.PROJECT_DESIGNER;
                            break;
                        case 6:
                            sourceAttribute = SourceAttributes.PROJECT_START_DATE;
                            break;
                        case 7:
                            sourceAttribute = SourceAttributes.PROJECT_END_DATE;
                            break;
                        case 8:
                            sourceAttribute = SourceAttributes.PROJECT_INFO1;
                            break;
                        case 9:
                            sourceAttribute = SourceAttributes.PROJECT_INFO2;
                            break;
                        case 10:
                            sourceAttribute = SourceAttributes.PROJECT_UDA;
                            break;
                        default:
                            break;
                    }
                    return sourceAttribute;
                }
            }

            // Source index 3 (plain typed text) and index 4 (composed format) map here. Any other
            // first-level choice without a usable sub combo leaves UNSET.
            if (firstComboBox.Enabled)
            {
                if (firstComboBox.SelectedIndex == 3)
                {
                    sourceAttribute = SourceAttributes.USER_INPUT;
                }
                else if (firstComboBox.SelectedIndex == 4)
                {
                    sourceAttribute = SourceAttributes.ADVANCED_INPUT;
                }
            }
            return sourceAttribute;
        }

        // This method checks the worker progress and reports changes after iteration
        private void DrawingWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Runs on the UI thread, where BackgroundWorker raises ProgressChanged, so the bar is
            // set directly without Invoke.
            int percentage = e.ProgressPercentage;
            int minVal = 0;
            // Values are clamped into the bar's range: zero or negative gives 0, and a value above
            // Maximum, such as 130 with the default 100, gives Maximum.
            if (percentage > minVal)
            {
                if (e.ProgressPercentage <= drawingProgressBar.Maximum)
                {
                    drawingProgressBar.Value = e.ProgressPercentage;
                }
                else
                {
                    drawingProgressBar.Value = drawingProgressBar.Maximum;
                }
            }
            else
            {
                drawingProgressBar.Value = 0;
            }
        }

        // Method is called on completion of the work
        private void drawingWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            bool tempBool = e.Cancelled;
            // A cancelled run resets the bar to 0; the status still reads "Ready!" either way.
            if (tempBool)
            {
                drawingProgressBar.Value = 0;
            }
            DWIndicateControlWithError(localization.GetText("Ready!"));
            // Clearing the flag here lets the next click start a new run.
            isOperating = false;

            // Restores the start caption, using the same resource string the designer set.
            startBtn.Invoke(new MethodInvoker(delegate { startBtn.Text = localization.GetText(ResourceStrings.GetString(12466)); }));
            // Called after every run, cancelled or not, on the updater that DoWork stored.
            updater.ShowMessages();
        }

        // Reset all values to the first option for each parameter when the dialog is loaded
        private void MainDialog_Load(object sender, EventArgs e)
        {
            // Setting SelectedIndex raises SelectedIndexChanged, so each assignment below runs the
            // change handlers, and the order matters: the source combo is set first, then the sub
            // combos, then the target combo.
            isOperating = false;
            // Row 1 starts on source 0, so CmbIndexChange shows and enables partCmb1; setting
            // partCmb1 to 0 then refreshes the attribute text box and label through
            // ComboBoxSecondThreeIndexChange.
            sourceCmb1.SelectedIndex = 0;
            partCmb1.SelectedIndex = 0;
            assemblyCmb1.SelectedIndex = 0;
            projectCmb1.SelectedIndex = 0;
            targetTypeCmb1.SelectedIndex = 0;
            // Visibility is forced again after the events have run, so every row starts with only
            // the part combo shown.
            partCmb1.Visible = true;
            assemblyCmb1.Visible = false;
            projectCmb1.Visible = false;
            // Target index 1 is not the UDA index 4, so for row 1 the type combo and drawing
            // attribute name box end up disabled.
            targetAttributeCmb1.SelectedIndex = 1;
            // Selects the last of the five drawing type items; drawing source 0 makes rows read
            // from the original part.
            drawingTypeCmb.SelectedIndex = 4;
            drawingSourceCmb.SelectedIndex = 0;
            // Removes the designer's 3D border, so the hidden format label does not show at all.
            formatLabel1.BorderStyle = BorderStyle.None;

            // Rows 2 to 5 start on source 5, which disables all their controls, and the handlers
            // of the later assignments in these rows return early.
            sourceCmb2.SelectedIndex = 5;
            partCmb2.SelectedIndex = 0;
            assemblyCmb2.SelectedIndex = 0;
            projectCmb2.SelectedIndex = 0;
            targetTypeCmb2.SelectedIndex = 0;
            partCmb2.Visible = true;
            assemblyCmb2.Visible = false;
            projectCmb2.Visible = false;
            targetAttributeCmb2.SelectedIndex = 1;
            formatLabel2.BorderStyle = BorderStyle.None;

            sourceCmb3.SelectedIndex = 5;
            partCmb3.SelectedIndex = 0;
            assemblyCmb3.SelectedIndex = 0;
            projectCmb3.SelectedIndex = 0;
            targetTypeCmb3.SelectedIndex = 0;
            partCmb3.Visible = true;
            assemblyCmb3.Visible = false;
            projectCmb3.Visible = false;
            targetAttributeCmb3.SelectedIndex = 1;
            formatLabel3.BorderStyle = BorderStyle.None;

            sourceCmb4.SelectedIndex = 5;
            partCmb4.SelectedIndex = 0;
            assemblyCmb4.SelectedIndex = 0;
            projectCmb4.SelectedIndex = 0;
            targetTypeCmb4.SelectedIndex = 0;
            partCmb4.Visible = true;
            assemblyCmb4.Visible = false;
            projectCmb4.Visible = false;
            targetAttributeCmb4.SelectedIndex = 1;
            formatLabel4.BorderStyle = BorderStyle.None;

            sourceCmb5.SelectedIndex = 5;
            partCmb5.SelectedIndex = 0;
            assemblyCmb5.SelectedIndex = 0;
            projectCmb5.SelectedIndex = 0;
            targetTypeCmb5.SelectedIndex = 0;
            partCmb5.Visible = true;
            assemblyCmb5.Visible = false;
            projectCmb5.Visible = false;
            targetAttributeCmb5.SelectedIndex = 1;
            formatLabel5.BorderStyle = BorderStyle.None;
        }

        // Source level of a row has changed
        private void PartPendingCmbIndexChange(object sender, EventArgs e)
        {
            // Routes by control Name, so each row's source combo must carry a distinct Name; the
            // Names come from the designer resource strings.
            string temp = (sender as ComboBox).Name;

            if (temp == sourceCmb1.Name)
            {
                CmbIndexChange(sourceCmb1, partCmb1, assemblyCmb1, projectCmb1, outputFormatBtn1, attributeTextBox1, attributeLabel1, drawingAttributeTextBox1, targetAttributeCmb1, targetTypeCmb1, formatRichTextBox1);
            }
            else if (temp == sourceCmb2.Name)
            {
                CmbIndexChange(sourceCmb2, partCmb2, assemblyCmb2, projectCmb2, outputFormatBtn2, attributeTextBox2, attributeLabel2, drawingAttributeTextBox2, targetAttributeCmb2, targetTypeCmb2, formatRichTextBox2);
            }
            else if (temp == sourceCmb3.Name)
            {
                CmbIndexChange(sourceCmb3, partCmb3, assemblyCmb3, projectCmb3, outputFormatBtn3, attributeTextBox3, attributeLabel3, drawingAttributeTextBox3, targetAttributeCmb3, targetTypeCmb3, formatRichTextBox3);
            }
            else if (temp == sourceCmb4.Name)
            {
                CmbIndexChange(sourceCmb4, partCmb4, assemblyCmb4, projectCmb4, outputFormatBtn4, attributeTextBox4, attributeLabel4, drawingAttributeTextBox4, targetAttributeCmb4, targetTypeCmb4, formatRichTextBox4);
            }
            else if (temp == sourceCmb5.Name)
            {
                CmbIndexChange(sourceCmb5, partCmb5, assemblyCmb5, projectCmb5, outputFormatBtn5, attributeTextBox5, attributeLabel5, drawingAttributeTextBox5, targetAttributeCmb5, targetTypeCmb5, formatRichTextBox5);
            }
        }

        // Method shows and enables the controls of a row according to the selected source level
        private void CmbIndexChange(ComboBox firstComboBox,
                                    ComboBox secondComboBox,
                                    ComboBox thirdComboBox,
                                    ComboBox fourthComboBox,
                                    Button ouputFormatButton,
                                    TextBox attributeTextbox,
                                    Label attributeLabel,
                                    TextBox drawingAttributeTextBox,
                                    ComboBox drawingAttributeFirstHalf,
                                    ComboBox drawingAttributeSecondHalf,
                                    RichTextBox formatRichTextBox)
        {
            // The cases change only some controls; AttInfoOnOutput, called further down, then
            // settles the attribute text box for sources 0 to 3.
            switch(firstComboBox.SelectedIndex)
            {
                // Sources 0 to 2 show exactly one sub combo and enable it; the other two are
                // hidden but keep their Enabled state, which GetSourceAttribute tolerates because
                // it also checks Visible.
                case 0:
                    secondComboBox.Visible = true;
                    thirdComboBox.Visible = false;
                    fourthComboBox.Visible = false;
                    ouputFormatButton.Visible = false;
                    secondComboBox.Enabled = true;
                    break;
                case 1:
                    secondComboBox.Visible = false;
                    thirdComboBox.Visible = true;
                    fourthComboBox.Visible = false;
                    ouputFormatButton.Visible = false;
                    thirdComboBox.Enabled = true;
                    break;
                case 2:
                    secondComboBox.Visible = false;
                    thirdComboBox.Visible = false;
                    fourthComboBox.Visible = true;
                    ouputFormatButton.Visible = false;
                    fourthComboBox.Enabled = true;
                    break;
                // Typed text disables the sub combos without hiding them; the label caption set
                // here stays, since no sub combo is enabled for SampleStringForExampleInAttribBox
                // to act on.
                case 3:
                    secondComboBox.Enabled = false;
                    thirdComboBox.Enabled = false;
                    fourthComboBox.Enabled = false;
                    ouputFormatButton.Enabled = false;
                    attributeLabel.Text = localization.GetText(ResourceStrings.GetString(1180));
                    break;
                // Composed format shows the button and the read-only rich text box in place of the
                // sub combos and disables the attribute text box; the actual format is picked
                // through the button.
                case 4:
                    ouputFormatButton.Visible = true;
                    secondComboBox.Visible = false;
                    thirdComboBox.Visible = false;
                    fourthComboBox.Visible = false;
                    ouputFormatButton.Enabled = true;
                    attributeTextbox.Enabled = false;
                    formatRichTextBox.Enabled = true;
                    attributeLabel.Text = localization.GetText(ResourceStrings.GetString(75));
                    formatRichTextBox.Visible = true;
                    break;
                // Skipping disables every input of the row, target controls included, and the
                // block below is not run, so the row stays frozen until another source is picked.
                case 5:
                    secondComboBox.Enabled = false;
                    thirdComboBox.Enabled = false;
                    fourthComboBox.Enabled = false;
                    attributeTextbox.Enabled = false;
                    ouputFormatButton.Enabled = false;
                    drawingAttributeTextBox.Enabled = false;
                    drawingAttributeFirstHalf.Enabled = false;
                    drawingAttributeSecondHalf.Enabled = false;
                    formatRichTextBox.Enabled = false;
                    attributeLabel.Text = localization.GetText(string.Empty);
                    break;
                default:
                    secondComboBox.Enabled = false;
                    thirdComboBox.Enabled = false;
                    fourthComboBox.Enabled = false;
                    ouputFormatButton.Enabled = false;
                    attributeTextbox.Enabled = false;
                    break;
            }

            // For any active source the target combo is enabled again, which undoes a previous
            // skip.
            if (firstComboBox.SelectedIndex != 5)
            {
                drawingAttributeFirstHalf.Enabled = true;
                SampleStringInDrawingProperty(firstComboBox, drawingAttributeFirstHalf, drawingAttributeSecondHalf, drawingAttributeTextBox);
                SampleStringForExampleInAttribBox(secondComboBox, thirdComboBox, fourthComboBox, attributeLabel);
                AttInfoOnOutput(firstComboBox, secondComboBox, thirdComboBox, fourthComboBox, attributeTextbox);
                // Only the composed format keeps the rich text box visible; for a skipped row it
                // stays visible but disabled.
                if (firstComboBox.SelectedIndex != 4)
                {
                    formatRichTextBox.Visible = false;
                }
            }
        }

        // Part, assembly or project attribute of a row has changed
        private void ComboBoxSecondThreeIndexChange(object sender, EventArgs e)
        {
            // Any of a row's three sub combos triggers the same refresh; the row is found by
            // comparing Names as in PartPendingCmbIndexChange.
            string temp = (sender as ComboBox).Name;

            if (temp == partCmb1.Name || temp == assemblyCmb1.Name || temp == projectCmb1.Name)
            {
                AttInfoOnOutput(sourceCmb1, partCmb1, assemblyCmb1, projectCmb1, attributeTextBox1);
                SampleStringForExampleInAttribBox(partCmb1, assemblyCmb1, projectCmb1, attributeLabel1);
            }
            else if (temp == partCmb2.Name || temp == assemblyCmb2.Name || temp == projectCmb2.Name)
            {
                AttInfoOnOutput(sourceCmb2, partCmb2, assemblyCmb2, projectCmb2, attributeTextBox2);
                SampleStringForExampleInAttribBox(partCmb2, assemblyCmb2, projectCmb2, attributeLabel2);
            }
            else if (temp == partCmb3.Name || temp == assemblyCmb3.Name || temp == projectCmb3.Name)
            {
                AttInfoOnOutput(sourceCmb3, partCmb3, assemblyCmb3, projectCmb3, attributeTextBox3);
                SampleStringForExampleInAttribBox(partCmb3, assemblyCmb3, projectCmb3, attributeLabel3);
            }
            else if (temp == partCmb4.Name || temp == assemblyCmb4.Name || temp == projectCmb4.Name)
            {
                AttInfoOnOutput(sourceCmb4, partCmb4, assemblyCmb4, projectCmb4, attributeTextBox4);
                SampleStringForExampleInAttribBox(partCmb4, assemblyCmb4, projectCmb4, attributeLabel4);
            }
            else if (temp == partCmb5.Name || temp == assemblyCmb5.Name || temp == projectCmb5.Name)
            {
                AttInfoOnOutput(sourceCmb5, partCmb5, assemblyCmb5, projectCmb5, attributeTextBox5);
                SampleStringForExampleInAttribBox(partCmb5, assemblyCmb5, projectCmb5, attributeLabel5);
            }
        }

        // Method sets the caption of the attribute label for template and UDA attributes
        private void SampleStringForExampleInAttribBox(ComboBox secondComboBox,
                                                       ComboBox thirdComboBox,
                                                       ComboBox fourthComboBox,
                                                       Label textLabel)
        {
            // Part index 8 and assembly index 5 share one caption, and part 9, assembly 6 and
            // project 10 share another; these are the template and UDA entries that need a typed
            // name.
            if (secondComboBox.Enabled && secondComboBox.Visible)
            {
                if (secondComboBox.SelectedIndex == 8)
                {
                    textLabel.Text = localization.GetText(ResourceStrings.GetString(2972));
                }
                else if (secondComboBox.SelectedIndex == 9)
                {
                    textLabel.Text = localization.GetText(ResourceStrings.GetString(2959));
                }
                else
                {
                    textLabel.Text = string.Empty;
                }
            }
            else if (thirdComboBox.Enabled && thirdComboBox.Visible)
            {
                if (thirdComboBox.SelectedIndex == 5)
                {
                    textLabel.Text = localization.GetText(ResourceStrings.GetString(2972));
                }
                else if (thirdComboBox.SelectedIndex == 6)
                {
                    textLabel.Text = localization.GetText(ResourceStrings.GetString(2959));
                }
                else
                {
                    textLabel.Text = string.Empty;
                }
            }
            else if (fourthComboBox.Enabled && fourthComboBox.Visible)
            {
                if (fourthComboBox.SelectedIndex == 10)
                {
                    textLabel.Text = localization.GetText(ResourceStrings.GetString(2959));
                }
                else
                {
                    textLabel.Text = string.Empty;
                }
            }
        }

        // Method enables the attribute textbox only where the selection needs a typed name or value
        private void AttInfoOnOutput(ComboBox firstComboBox,
                                     ComboBox secondComboBox,
                                     ComboBox thirdComboBox,
                                     ComboBox fourthComboBox,
                                     TextBox attribTextbox)
        {
            // A skipped row leaves the text box as CmbIndexChange set it: disabled.
            if (firstComboBox.SelectedIndex == 5)
            {
                return;
            }
            if (secondComboBox.Enabled && secondComboBox.Visible)
            {
                // The text box is enabled only for the template and UDA entries, the same indices
                // that SampleStringForExampleInAttribBox captions.
                attribTextbox.Enabled = secondComboBox.SelectedIndex == 8 || secondComboBox.SelectedIndex == 9;
            }
            else if (thirdComboBox.Enabled && thirdComboBox.Visible)
            {
                attribTextbox.Enabled = thirdComboBox.SelectedIndex == 5 || thirdComboBox.SelectedIndex == 6;
            }
            else if (fourthComboBox.Enabled && fourthComboBox.Visible)
            {
                attribTextbox.Enabled = fourthComboBox.SelectedIndex == 10;
            }
            else if (firstComboBox.SelectedIndex != 4)
            {
                attribTextbox.Enabled = true;
            }
        }

        // Target attribute of a row has changed
        private void MaintainIndexChangeCmbBox(object sender, EventArgs e)
        {
            // Looks up the row by target combo Name and refreshes that row's name and type
            // controls.
            string temp = (sender as ComboBox).Name;

            if (temp == targetAttributeCmb1.Name)
            {
                SampleStringInDrawingProperty(sourceCmb1, targetAttributeCmb1, targetTypeCmb1, drawingAttributeTextBox1);
            }
            else if (temp == targetAttributeCmb2.Name)
            {
                SampleStringInDrawingProperty(sourceCmb2, targetAttributeCmb2, targetTypeCmb2, drawingAttributeTextBox2);
            }
            else if (temp == targetAttributeCmb3.Name)
            {
                SampleStringInDrawingProperty(sourceCmb3, targetAttributeCmb3, targetTypeCmb3, drawingAttributeTextBox3);
            }
            else if (temp == targetAttributeCmb4.Name)
            {
                SampleStringInDrawingProperty(sourceCmb4, targetAttributeCmb4, targetTypeCmb4, drawingAttributeTextBox4);
            }
            else if (temp == targetAttributeCmb5.Name)
            {
                SampleStringInDrawingProperty(sourceCmb5, targetAttributeCmb5, targetTypeCmb5, drawingAttributeTextBox5);
            }
        }

        // Method enables the drawing attribute name and type controls when a UDA is the target
        private void SampleStringInDrawingProperty(ComboBox firstComboBox,
                                                   ComboBox targetAttributeComboBox,
                                                   ComboBox targetTypeComboBox,
                                                   TextBox drawingAttributeTextBox)
        {
            ParserInp.TargetTypes targetType;

            // A skipped row keeps all its target controls disabled.
            if (firstComboBox.SelectedIndex == 5)
            {
                return;
            }
            // Index 4, the last target item, is treated as the UDA target; any other target needs
            // neither a name nor a type.
            if (targetAttributeComboBox.SelectedIndex != 4)
            {
                targetTypeComboBox.Enabled = false;
                drawingAttributeTextBox.Enabled = false;
            }
            else if (parserInp.GetUdaType(drawingAttributeTextBox.Text, out targetType))
            {
                drawingAttributeTextBox.Enabled = true;
                targetTypeComboBox.Enabled = false;
            }
            else
            {
                drawingAttributeTextBox.Enabled = true;
                targetTypeComboBox.Enabled = true;
            }
        }

        // Five methods for handling the output format button clicks of the rows
        private void FormatOfFileChangeBtnClickOne(object sender, EventArgs e)
        {
            // The previous parts string from the hidden label is passed in, so the editor opens
            // with the row's last format. On OK the rich text box gets the display mask and the
            // hidden label gets the parts string that is parsed at start; on cancel both stay
            // unchanged. A form shown with ShowDialog is not disposed on close, so Dispose is
            // called here.
            FileNameForm fileNameForm = new FileNameForm(this);
            string lastValue = formatLabel1.Text;
            fileNameForm.FileNameMaskPartsString = lastValue;
            if (fileNameForm.ShowDialog(Tekla.Structures.TeklaStructures.MainWindow) == DialogResult.OK)
            {
                formatRichTextBox1.Select();
                formatRichTextBox1.Text = fileNameForm.ExportFileNameMask;

                this.formatLabel1.Select();
                this.formatLabel1.Text = fileNameForm.FileNameMaskPartsString;
            }
            fileNameForm.Close();
            fileNameForm.Dispose();
        }

        private void FormatOfFileChangeBtnClickTwo(object sender, EventArgs e)
        {
            // Same flow as row 1, bound to row 2's format label and rich text box.
            FileNameForm fileNameForm = new FileNameForm(this);
            string lastValue = formatLabel2.Text;
            fileNameForm.FileNameMaskPartsString = lastValue;
            if (fileNameForm.ShowDialog(Tekla.Structures.TeklaStructures.MainWindow) == DialogResult.OK)
            {
                formatRichTextBox2.Select();
                formatRichTextBox2.Text = fileNameForm.ExportFileNameMask;

                this.formatLabel2.Select();
                this.formatLabel2.Text = fileNameForm.FileNameMaskPartsString;
            }
            fileNameForm.Close();
            fileNameForm.Dispose();
        }

        private void FormatOfFileChangeBtnClickThree(object sender, EventArgs e)
        {
            // Same flow as row 1, bound to row 3's format label and rich text box.
            FileNameForm fileNameForm = new FileNameForm(this);
            string lastValue = formatLabel3.Text;
            fileNameForm.FileNameMaskPartsString = lastValue;
            if (fileNameForm.ShowDialog(Tekla.Structures.TeklaStructures.MainWindow) == DialogResult.OK)
            {
                formatRichTextBox3.Select();
                formatRichTextBox3.Text = fileNameForm.ExportFileNameMask;

                this.formatLabel3.Select();
                this.formatLabel3.Text = fileNameForm.FileNameMaskPartsString;
            }
            fileNameForm.Close();
            fileNameForm.Dispose();
        }

        private void FormatOfFileChangeBtnClickFour(object sender, EventArgs e)
        {
            // Same flow as row 1, bound to row 4's format label and rich text box.
            FileNameForm fileNameForm = new FileNameForm(this);
            string lastValue = formatLabel4.Text;
            fileNameForm.FileNameMaskPartsString = lastValue;
            if (fileNameForm.ShowDialog(Tekla.Structures.TeklaStructures.MainWindow) == DialogResult.OK)
            {
                formatRichTextBox4.Select();
                formatRichTextBox4.Text = fileNameForm.ExportFileNameMask;

                this.formatLabel4.Select();
                this.formatLabel4.Text = fileNameForm.FileNameMaskPartsString;
            }
            fileNameForm.Close();
            fileNameForm.Dispose();
        }

        private void FormatOfFileChangeBtnClickFive(object sender, EventArgs e)
        {
            // Same flow as row 1, bound to row 5's format label and rich text box.
            FileNameForm fileNameForm = new FileNameForm(this);
            string lastValue = formatLabel5.Text;
            fileNameForm.FileNameMaskPartsString = lastValue;
            if (fileNameForm.ShowDialog(Tekla.Structures.TeklaStructures.MainWindow) == DialogResult.OK)
            {
                formatRichTextBox5.Select();
                formatRichTextBox5.Text = fileNameForm.ExportFileNameMask;

                this.formatLabel5.Select();
                this.formatLabel5.Text = fileNameForm.FileNameMaskPartsString;
            }
            fileNameForm.Close();
            fileNameForm.Dispose();
        }

        // Splits the advanced input into source attributes and text inputs
        private void AdvancedTextInputInterpreter(string a, DialogData data)
        {
            // Both lists are rebuilt and filled in step, one entry each per recognized field, so
            // index i in sourceAttributes always matches index i in textInputs.
            data.sourceAttributes = new List<SourceAttributes>();
            data.textInputs = new List<string>();
            // Fields are split on ';' and each field on ','; the first item is the key and the
            // rest are values. For example "partname;dash;+,ABC" gives PART_NAME, USER_INPUT,
            // USER_INPUT with texts "", "-" and "ABC".
            string[] parts = a.Split(new char[] { ';' });
            for (int i = 0; i < parts.Length; i++)
            {
                string[] items = parts[i].Split(new char[] { ',' });
                // Keys are matched exactly and case-sensitively, so spellings such as "objype",
                // "projadress" and "proj_end" must be kept as they stand; a field with an
                // unrecognized key adds nothing to either list.
                switch (items[0])
                {
                    case "proj":
                        data.sourceAttributes.Add(SourceAttributes.PROJECT_NAME);
                        data.textInputs.Add(string.Empty);
                        break;
                    case "projnr":
                        data.sourceAttributes.Add(SourceAttributes.PROJECT_NUMBER);
                        data.textInputs.Add(string.Empty);
                        break;
                    case "projbuilder":
                        data.sourceAttributes.Add(SourceAttributes.PROJECT_BUILDER);
                        data.textInputs.Add(string.Empty);
                        break;
                    case "projobject":
                        data.sourceAttributes.Add(SourceAttributes.PROJECT_OBJECT);
                        data.textInputs.Add(string.Empty);
                        break;
                    case "projadress":
                        data.sourceAttributes.Add(SourceAttributes.PROJECT_ADDRESS);
                        data.textInputs.Add(string.Empty);
                        break;
                    case "projdesign":
                        data.sourceAttributes.Add(SourceAttributes.PROJECT_DESIGNER);
                        data.textInputs.Add(string.Empty);
                        break;
                    case "projstart":
                        data.sourceAttributes.Add(SourceAttributes.PROJECT_START_DATE);
                        data.textInputs.Add(string.Empty);
                        break;
                    case "proj_end":
                        data.sourceAttributes.Add(SourceAttributes.PROJECT_END_DATE);
                        data.textInputs.Add(string.Empty);
                        break;
                    case "projinfo1":
                        data.sourceAttributes.Add(SourceAttributes.PROJECT_INFO1);
                        data.textInputs.Add(string.Empty);
                        break;
                    case "projinfo2":
                        data.sourceAttributes.Add(SourceAttributes.PROJECT_INFO2);
                        data.textInputs.Add(string.Empty);
                        break;
                    // Entries that need a name or value (UDA, template, typed text and the two
                    // counters) take their text from the values after the key; the counter values
                    // are stored without the integer check used for single-source rows.
                    case "proj_UDA":
                        data.sourceAttributes.Add(SourceAttributes.PROJECT_UDA);
                        data.textInputs.Add(AdvancedInputTransform(items));
                        break;
                    case "objname":
                        data.sourceAttributes.Add(SourceAttributes.ASSEMBLY_NAME);
                        data.textInputs.Add(string.Empty);
                        break;
                    case "objype":
                        data.sourceAttributes.Add(SourceAttributes.ASSEMBLY_TYPE);
                        data.textInputs.Add(string.Empty);
                        break;
                    case "objprefix":
                        data.sourceAttributes.Add(SourceAttributes.ASSEMBLY_PREFIX);
                        data.textInputs.Add(string.Empty);
                        break;
                    case "objstna":
                        data.sourceAttributes.Add(SourceAttributes.ASSEMBLY_START_NUMBER);
                        data.textInputs.Add(string.Empty);
                        break;
                    case "objpona":
                        data.sourceAttributes.Add(SourceAttributes.ASSEMBLY_POSITON_NUMBER);
                        data.textInputs.Add(string.Empty);
                        break;
                    case "objtemp":
                        data.sourceAttributes.Add(SourceAttributes.ASSEMBLY_TEMPLATE);
                        data.textInputs.Add(AdvancedInputTransform(items));
                        break;
                    case "obj_UDA":
                        data.sourceAttributes.Add(SourceAttributes.ASSEMBLY_UDA);
                        data.textInputs.Add(AdvancedInputTransform(items));
                        break;
                    case "partname":
                        data.sourceAttributes.Add(SourceAttributes.PART_NAME);
                        data.textInputs.Add(string.Empty);
                        break;
                    case "partprof":
                        data.sourceAttributes.Add(SourceAttributes.PART_PROFILE);
                        data.textInputs.Add(string.Empty);
                        break;
                    case "partmat":
                        data.sourceAttributes.Add(SourceAttributes.PART_MATERIAL);
                        data.textInputs.Add(string.Empty);
                        break;
                    case "partprefix":
                        data.sourceAttributes.Add(SourceAttributes.PART_PREFIX);
                        data.textInputs.Add(string.Empty);
                        break;
                    case "partstna":
                        data.sourceAttributes.Add(SourceAttributes.PART_START_NUMBER);
                        data.textInputs.Add(string.Empty);
                        break;
                    case "partpona":
                        data.sourceAttributes.Add(SourceAttributes.PART_POSITION_NUMBER);
                        data.textInputs.Add(string.Empty);
                        break;
                    case "partclass":
                        data.sourceAttributes.Add(SourceAttributes.PART_CLASS);
                        data.textInputs.Add(string.Empty);
                        break;
                    case "partfinish":
                        data.sourceAttributes.Add(SourceAttributes.PART_FINISH);
                        data.textInputs.Add(string.Empty);
                        break;
                    case "parttemp":
                        data.sourceAttributes.Add(SourceAttributes.PART_TEMPLATE);
                        data.textInputs.Add(AdvancedInputTransform(items));
                        break;
                    case "part_UDA":
                        data.sourceAttributes.Add(SourceAttributes.PART_UDA);
                        data.textInputs.Add(AdvancedInputTransform(items));
                        break;
                    case "+":
                        data.sourceAttributes.Add(SourceAttributes.USER_INPUT);
                        data.textInputs.Add(AdvancedInputTransform(items));
                        break;
                    case "countdraw":
                        data.sourceAttributes.Add(SourceAttributes.DRAWING_COUNTER);
                        data.textInputs.Add(AdvancedInputTransform(items));
                        break;
                    case "countdrawlastnr":
                        data.sourceAttributes.Add(SourceAttributes.DRAWING_COUNTER_LAST_NUMBER);
                        data.textInputs.Add(AdvancedInputTransform(items));
                        break;
                    // Punctuation keys become USER_INPUT entries with fixed literal text, so they
                    // join the output like typed text.
                    case "dot":
                        data.sourceAttributes.Add(SourceAttributes.USER_INPUT);
                        data.textInputs.Add(".");
                        break;
                    case "bracket":
                        data.sourceAttributes.Add(SourceAttributes.USER_INPUT);
                        data.textInputs.Add(ResourceStrings.GetString(8100));
                        break;
                    case "dash":
                        data.sourceAttributes.Add(SourceAttributes.USER_INPUT);
                        data.textInputs.Add("-");
                        break;
                    case "slash":
                        data.sourceAttributes.Add(SourceAttributes.USER_INPUT);
                        data.textInputs.Add("/");
                        break;
                    case "singlestroke":
                        data.sourceAttributes.Add(SourceAttributes.USER_INPUT);
                        data.textInputs.Add("|");
                        break;
                    default:
                        if (items[0] == ResourceStrings.GetString(535))
                        {
                            data.sourceAttributes.Add(SourceAttributes.USER_INPUT);
                            data.textInputs.Add(ResourceStrings.GetString(5550));
                        }
                        break;
                }
            }
        }

        // Joins the values after the key with the separator
        private string AdvancedInputTransform(string[] a)
        {
            StringBuilder sb = new StringBuilder();
            // Starts at index 1 to skip the key. Values are joined with a resource-string
            // separator, so "+,A,B" yields "A", the separator, then "B"; a field holding only the
            // key yields an empty string.
            for (int i = 1; i < a.Length; i++)
            {
                if (i > 1)
                {
                    sb.Append(ResourceStrings.GetString(8100));
                }
                sb.Append(a[i]);
            }
            return sb.ToString();
        }

        // Drawing attribute name of a row has changed; a known UDA sets and locks its type
        private void ActionToDrawingStringLabel(object sender, EventArgs e)
        {
            // Runs on every keystroke, so each partial name is looked up; the row is found by
            // comparing the sender's Name with each row's drawing attribute box.
            TextBox textBox = sender as TextBox;
            string name = textBox.Name;

            ParserInp.TargetTypes temp;

            if (name == drawingAttributeTextBox1.Name)
            {
                // For a known UDA the enum value of its type is used directly as the type combo
                // index, and the combo is locked so the stored type matches the model; an unknown
                // name unlocks the combo but keeps its last selection.
                if (parserInp.GetUdaType(textBox.Text, out temp))
                {
                    SetAttributeValue(textBox, textBox.Text);
                    targetTypeCmb1.SelectedIndex = (int)temp;
                    SetAttributeValue(targetTypeCmb1, (int)temp);
                    targetTypeCmb1.Enabled = false;
                }
                else
                {
                    targetTypeCmb1.Enabled = true;
                }
            }
            else if (name == drawingAttributeTextBox2.Name)
            {
                if (parserInp.GetUdaType(textBox.Text, out temp))
                {
                    SetAttributeValue(textBox, textBox.Text);
                    targetTypeCmb2.SelectedIndex = (int)temp;
                    SetAttributeValue(targetTypeCmb2, (int)temp);
                    targetTypeCmb2.Enabled = false;
                }
                else
                {
                    targetTypeCmb2.Enabled = true;
                }
            }
            else if (name == drawingAttributeTextBox3.Name)
            {
                if (parserInp.GetUdaType(textBox.Text, out temp))
                {
                    SetAttributeValue(textBox, textBox.Text);
                    targetTypeCmb3.SelectedIndex = (int)temp;
                    SetAttributeValue(targetTypeCmb3, (int)temp);
                    targetTypeCmb3.Enabled = false;
                }
                else
                {
                    targetTypeCmb3.Enabled = true;
                }
            }
            else if (name == drawingAttributeTextBox4.Name)
            {
                if (parserInp.GetUdaType(textBox.Text, out temp))
                {
                    SetAttributeValue(textBox, textBox.Text);
                    targetTypeCmb4.SelectedIndex = (int)temp;
                    SetAttributeValue(targetTypeCmb4, (int)temp);
                    targetTypeCmb4.Enabled = false;
                }
                else
                {
                    targetTypeCmb4.Enabled = true;
                }
            }
            else if (name == drawingAttributeTextBox5.Name)
            {
                if (parserInp.GetUdaType(textBox.Text, out temp))
                {
                    SetAttributeValue(textBox, textBox.Text);
                    targetTypeCmb5.SelectedIndex = (int)temp;
                    SetAttributeValue(targetTypeCmb5, (int)temp);
                    targetTypeCmb5.Enabled = false;
                }
                else
                {
                    targetTypeCmb5.Enabled = true;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Standard dispose pattern: the container is released only on an explicit dispose,
            // then the base form cleans up.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out every control. It wires sourceCmb to PartPendingCmbIndexChange, the
        /// part, assembly and project combos to ComboBoxSecondThreeIndexChange, targetAttributeCmb
        /// to MaintainIndexChangeCmbBox, drawingAttributeTextBox TextChanged to
        /// ActionToDrawingStringLabel, each format button to its own click handler, and the start,
        /// cancel, worker and Load events. Item counts are 6 source, 10 part, 7 assembly, 11
        /// project and 5 target entries, which the index switches depend on. Each row's three sub
        /// combos and format button share one location, so visibility decides what shows.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MainDialog));
            saveLoad = new Tekla.Structures.Dialog.UIControls.SaveLoad();
            helpProvider = new HelpProvider();
            aboutTabPage = new TabPage();
            versionLabel = new Label();
            versionTitleLabel = new Label();
            infoLabel = new Label();
            logoPictureBox = new PictureBox();
            parametersTabPage = new TabPage();
            separatorGroupBox4 = new GroupBox();
            separatorGroupBox3 = new GroupBox();
            separatorGroupBox2 = new GroupBox();
            separatorGroupBox1 = new GroupBox();
            arrowPictureBox5 = new PictureBox();
            arrowPictureBox4 = new PictureBox();
            arrowPictureBox3 = new PictureBox();
            arrowPictureBox2 = new PictureBox();
            arrowPictureBox1 = new PictureBox();
            targetHeaderLabel = new Label();
            sourceHeaderLabel = new Label();
            formatLabel5 = new Label();
            targetAttributeCmb5 = new ComboBox();
            formatLabel4 = new Label();
            formatRichTextBox5 = new RichTextBox();
            outputFormatBtn5 = new Button();
            targetTypeCmb5 = new ComboBox();
            targetAttributeCmb4 = new ComboBox();
            sourceCmb5 = new ComboBox();
            udaNameTitleLabel5 = new Label();
            formatLabel3 = new Label();
            attributeLabel5 = new Label();
            targetTypeTitleLabel5 = new Label();
            formatRichTextBox4 = new RichTextBox();
            partCmb5 = new ComboBox();
            drawingAttributeTextBox5 = new TextBox();
            outputFormatBtn4 = new Button();
            attributeTextBox5 = new TextBox();
            targetTypeCmb4 = new ComboBox();
            targetAttributeCmb3 = new ComboBox();
            attributeTitleLabel5 = new Label();
            sourceCmb4 = new ComboBox();
            projectCmb5 = new ComboBox();
            udaNameTitleLabel4 = new Label();
            assemblyCmb5 = new ComboBox();
            targetTypeTitleLabel4 = new Label();
            attributeLabel4 = new Label();
            formatLabel2 = new Label();
            drawingAttributeTextBox4 = new TextBox();
            partCmb4 = new ComboBox();
            formatRichTextBox3 = new RichTextBox();
            outputFormatBtn3 = new Button();
            attributeTextBox4 = new TextBox();
            targetTypeCmb3 = new ComboBox();
            targetAttributeCmb2 = new ComboBox();
            attributeTitleLabel4 = new Label();
            sourceCmb3 = new ComboBox();
            projectCmb4 = new ComboBox();
            udaNameTitleLabel3 = new Label();
            assemblyCmb4 = new ComboBox();
            formatLabel1 = new Label();
            attributeLabel3 = new Label();
            targetTypeTitleLabel3 = new Label();
            formatRichTextBox2 = new RichTextBox();
            partCmb3 = new ComboBox();
            drawingAttributeTextBox3 = new TextBox();
            targetTypeCmb2 = new ComboBox();
            attributeTextBox3 = new TextBox();
            outputFormatBtn2 = new Button();
            targetAttributeCmb1 = new ComboBox();
            attributeTitleLabel3 = new Label();
            udaNameTitleLabel2 = new Label();
            projectCmb3 = new ComboBox();
            sourceCmb2 = new ComboBox();
            assemblyCmb3 = new ComboBox();
            targetTypeTitleLabel2 = new Label();
            attributeLabel2 = new Label();
            formatRichTextBox1 = new RichTextBox();
            drawingAttributeTextBox2 = new TextBox();
            partCmb2 = new ComboBox();
            outputFormatBtn1 = new Button();
            targetTypeCmb1 = new ComboBox();
            attributeTextBox2 = new TextBox();
            attributeTitleLabel2 = new Label();
            sourceCmb1 = new ComboBox();
            projectCmb2 = new ComboBox();
            udaNameTitleLabel1 = new Label();
            assemblyCmb2 = new ComboBox();
            attributeLabel1 = new Label();
            targetTypeTitleLabel1 = new Label();
            partCmb1 = new ComboBox();
            drawingAttributeTextBox1 = new TextBox();
            attributeTextBox1 = new TextBox();
            attributeTitleLabel1 = new Label();
            projectCmb1 = new ComboBox();
            exportLabelCount = new Label();
            assemblyCmb1 = new ComboBox();
            progressMessageLabel = new Label();
            drawingProgressBar = new ProgressBar();
            drawingTypeCmb = new ComboBox();
            drawingTypeLabel = new Label();
            drawingSourceCmb = new ComboBox();
            drawingSourceLabel = new Label();
            mainTabControl = new TabControl();
            cancelBtn = new Button();
            startBtn = new Button();
            exportDataLabel = new Label();
            drawingWorker = new BackgroundWorker();
            infoPictureBox = new PictureBox();
            aboutTabPage.SuspendLayout();
            ((ISupportInitialize)logoPictureBox).BeginInit();
            parametersTabPage.SuspendLayout();
            ((ISupportInitialize)arrowPictureBox5).BeginInit();
            ((ISupportInitialize)arrowPictureBox4).BeginInit();
            ((ISupportInitialize)arrowPictureBox3).BeginInit();
            ((ISupportInitialize)arrowPictureBox2).BeginInit();
            ((ISupportInitialize)arrowPictureBox1).BeginInit();
            mainTabControl.SuspendLayout();
            ((ISupportInitialize)infoPictureBox).BeginInit();
            SuspendLayout();
            // 
            // saveLoad
            // 
            structuresExtender.SetAttributeName(saveLoad, null);
            structuresExtender.SetAttributeTypeName(saveLoad, null);
            saveLoad.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            structuresExtender.SetBindPropertyName(saveLoad, null);
            saveLoad.Dock = DockStyle.Top;
            saveLoad.HelpFileType = Tekla.Structures.Dialog.UIControls.SaveLoad.HelpFileTypeEnum.General;
            saveLoad.HelpKeyword = "";
            saveLoad.HelpUrl = "";
            saveLoad.Location = new Point(0, 0);
            saveLoad.Name = ResourceStrings.GetString(2062);
            saveLoad.SaveAsText = "";
            saveLoad.Size = new Size(737, 47);
            saveLoad.TabIndex = 21;
            saveLoad.UserDefinedHelpFilePath = null;
            // 
            // aboutTabPage
            // 
            structuresExtender.SetAttributeName(aboutTabPage, null);
            structuresExtender.SetAttributeTypeName(aboutTabPage, null);
            structuresExtender.SetBindPropertyName(aboutTabPage, null);
            aboutTabPage.Controls.Add(versionLabel);
            aboutTabPage.Controls.Add(versionTitleLabel);
            aboutTabPage.Controls.Add(infoLabel);
            aboutTabPage.Controls.Add(logoPictureBox);
            aboutTabPage.Location = new Point(4, 22);
            aboutTabPage.Name = ResourceStrings.GetString(2104);
            aboutTabPage.Size = new Size(729, 407);
            aboutTabPage.TabIndex = 5;
            aboutTabPage.Text = ResourceStrings.GetString(2102);
            aboutTabPage.UseVisualStyleBackColor = true;
            // 
            // versionLabel
            // 
            structuresExtender.SetAttributeName(versionLabel, null);
            structuresExtender.SetAttributeTypeName(versionLabel, null);
            versionLabel.AutoSize = true;
            structuresExtender.SetBindPropertyName(versionLabel, null);
            versionLabel.Location = new Point(187, 14);
            versionLabel.Name = ResourceStrings.GetString(2081);
            versionLabel.Size = new Size(0, 13);
            versionLabel.TabIndex = 11;
            // 
            // versionTitleLabel
            // 
            structuresExtender.SetAttributeName(versionTitleLabel, null);
            structuresExtender.SetAttributeTypeName(versionTitleLabel, null);
            versionTitleLabel.AutoSize = true;
            structuresExtender.SetBindPropertyName(versionTitleLabel, null);
            versionTitleLabel.Location = new Point(93, 14);
            versionTitleLabel.Name = ResourceStrings.GetString(2128);
            versionTitleLabel.Size = new Size(61, 13);
            versionTitleLabel.TabIndex = 10;
            versionTitleLabel.Text = ResourceStrings.GetString(2120);
            // 
            // infoLabel
            // 
            structuresExtender.SetAttributeName(infoLabel, null);
            structuresExtender.SetAttributeTypeName(infoLabel, null);
            infoLabel.AutoSize = true;
            structuresExtender.SetBindPropertyName(infoLabel, null);
            infoLabel.Location = new Point(35, 14);
            infoLabel.Name = ResourceStrings.GetString(6630);
            infoLabel.Size = new Size(52, 13);
            infoLabel.TabIndex = 9;
            infoLabel.Text = ResourceStrings.GetString(2115);
            // 
            // logoPictureBox
            // 
            structuresExtender.SetAttributeName(logoPictureBox, null);
            structuresExtender.SetAttributeTypeName(logoPictureBox, null);
            structuresExtender.SetBindPropertyName(logoPictureBox, null);
            logoPictureBox.Image = (Image)resources.GetObject(ResourceStrings.GetString(7772));
            logoPictureBox.Location = new Point(15, 30);
            logoPictureBox.Name = ResourceStrings.GetString(7745);
            logoPictureBox.Size = new Size(155, 155);
            logoPictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            logoPictureBox.TabIndex = 6;
            logoPictureBox.TabStop = false;
            // 
            // parametersTabPage
            // 
            structuresExtender.SetAttributeName(parametersTabPage, null);
            structuresExtender.SetAttributeTypeName(parametersTabPage, null);
            structuresExtender.SetBindPropertyName(parametersTabPage, null);
            parametersTabPage.Controls.Add(separatorGroupBox4);
            parametersTabPage.Controls.Add(separatorGroupBox3);
            parametersTabPage.Controls.Add(separatorGroupBox2);
            parametersTabPage.Controls.Add(separatorGroupBox1);
            parametersTabPage.Controls.Add(arrowPictureBox5);
            parametersTabPage.Controls.Add(arrowPictureBox4);
            parametersTabPage.Controls.Add(arrowPictureBox3);
            parametersTabPage.Controls.Add(arrowPictureBox2);
            parametersTabPage.Controls.Add(arrowPictureBox1);
            parametersTabPage.Controls.Add(targetHeaderLabel);
            parametersTabPage.Controls.Add(sourceHeaderLabel);
            parametersTabPage.Controls.Add(formatLabel5);
            parametersTabPage.Controls.Add(targetAttributeCmb5);
            parametersTabPage.Controls.Add(formatLabel4);
            parametersTabPage.Controls.Add(formatRichTextBox5);
            parametersTabPage.Controls.Add(outputFormatBtn5);
            parametersTabPage.Controls.Add(targetTypeCmb5);
            parametersTabPage.Controls.Add(targetAttributeCmb4);
            parametersTabPage.Controls.Add(sourceCmb5);
            parametersTabPage.Controls.Add(udaNameTitleLabel5);
            parametersTabPage.Controls.Add(formatLabel3);
            parametersTabPage.Controls.Add(attributeLabel5);
            parametersTabPage.Controls.Add(targetTypeTitleLabel5);
            parametersTabPage.Controls.Add(formatRichTextBox4);
            parametersTabPage.Controls.Add(partCmb5);
            parametersTabPage.Controls.Add(drawingAttributeTextBox5);
            parametersTabPage.Controls.Add(outputFormatBtn4);
            parametersTabPage.Controls.Add(attributeTextBox5);
            parametersTabPage.Controls.Add(targetTypeCmb4);
            parametersTabPage.Controls.Add(targetAttributeCmb3);
            parametersTabPage.Controls.Add(attributeTitleLabel5);
            parametersTabPage.Controls.Add(sourceCmb4);
            parametersTabPage.Controls.Add(projectCmb5);
            parametersTabPage.Controls.Add(udaNameTitleLabel4);
            parametersTabPage.Controls.Add(assemblyCmb5);
            parametersTabPage.Controls.Add(targetTypeTitleLabel4);
            parametersTabPage.Controls.Add(attributeLabel4);
            parametersTabPage.Controls.Add(formatLabel2);
            parametersTabPage.Controls.Add(drawingAttributeTextBox4);
            parametersTabPage.Controls.Add(partCmb4);
            parametersTabPage.Controls.Add(formatRichTextBox3);
            parametersTabPage.Controls.Add(outputFormatBtn3);
            parametersTabPage.Controls.Add(attributeTextBox4);
            parametersTabPage.Controls.Add(targetTypeCmb3);
            parametersTabPage.Controls.Add(targetAttributeCmb2);
            parametersTabPage.Controls.Add(attributeTitleLabel4);
            parametersTabPage.Controls.Add(sourceCmb3);
            parametersTabPage.Controls.Add(projectCmb4);
            parametersTabPage.Controls.Add(udaNameTitleLabel3);
            parametersTabPage.Controls.Add(assemblyCmb4);
            parametersTabPage.Controls.Add(formatLabel1);
            parametersTabPage.Controls.Add(attributeLabel3);
            parametersTabPage.Controls.Add(targetTypeTitleLabel3);
            parametersTabPage.Controls.Add(formatRichTextBox2);
            parametersTabPage.Controls.Add(partCmb3);
            parametersTabPage.Controls.Add(drawingAttributeTextBox3);
            parametersTabPage.Controls.Add(targetTypeCmb2);
            parametersTabPage.Controls.Add(attributeTextBox3);
            parametersTabPage.Controls.Add(outputFormatBtn2);
            parametersTabPage.Controls.Add(targetAttributeCmb1);
            parametersTabPage.Controls.Add(attributeTitleLabel3);
            parametersTabPage.Controls.Add(udaNameTitleLabel2);
            parametersTabPage.Controls.Add(projectCmb3);
            parametersTabPage.Controls.Add(sourceCmb2);
            parametersTabPage.Controls.Add(assemblyCmb3);
            parametersTabPage.Controls.Add(targetTypeTitleLabel2);
            parametersTabPage.Controls.Add(attributeLabel2);
            parametersTabPage.Controls.Add(formatRichTextBox1);
            parametersTabPage.Controls.Add(drawingAttributeTextBox2);
            parametersTabPage.Controls.Add(partCmb2);
            parametersTabPage.Controls.Add(outputFormatBtn1);
            parametersTabPage.Controls.Add(targetTypeCmb1);
            parametersTabPage.Controls.Add(attributeTextBox2);
            parametersTabPage.Controls.Add(attributeTitleLabel2);
            parametersTabPage.Controls.Add(sourceCmb1);
            parametersTabPage.Controls.Add(projectCmb2);
            parametersTabPage.Controls.Add(udaNameTitleLabel1);
            parametersTabPage.Controls.Add(assemblyCmb2);
            parametersTabPage.Controls.Add(attributeLabel1);
            parametersTabPage.Controls.Add(targetTypeTitleLabel1);
            parametersTabPage.Controls.Add(partCmb1);
            parametersTabPage.Controls.Add(drawingAttributeTextBox1);
            parametersTabPage.Controls.Add(attributeTextBox1);
            parametersTabPage.Controls.Add(attributeTitleLabel1);
            parametersTabPage.Controls.Add(projectCmb1);
            parametersTabPage.Controls.Add(exportLabelCount);
            parametersTabPage.Controls.Add(assemblyCmb1);
            parametersTabPage.Controls.Add(progressMessageLabel);
            parametersTabPage.Controls.Add(drawingProgressBar);
            parametersTabPage.Controls.Add(drawingTypeCmb);
            parametersTabPage.Controls.Add(drawingTypeLabel);
            parametersTabPage.Controls.Add(drawingSourceCmb);
            parametersTabPage.Controls.Add(drawingSourceLabel);
            parametersTabPage.Location = new Point(4, 22);
            parametersTabPage.Name = ResourceStrings.GetString(2173);
            parametersTabPage.Padding = new Padding(3);
            parametersTabPage.Size = new Size(729, 407);
            parametersTabPage.TabIndex = 0;
            parametersTabPage.Text = ResourceStrings.GetString(2157);
            parametersTabPage.UseVisualStyleBackColor = true;
            // 
            // separatorGroupBox4
            // 
            structuresExtender.SetAttributeName(separatorGroupBox4, null);
            structuresExtender.SetAttributeTypeName(separatorGroupBox4, null);
            structuresExtender.SetBindPropertyName(separatorGroupBox4, null);
            separatorGroupBox4.Location = new Point(6, 238);
            separatorGroupBox4.Name = ResourceStrings.GetString(2202);
            separatorGroupBox4.Size = new Size(716, 13);
            separatorGroupBox4.TabIndex = 48;
            separatorGroupBox4.TabStop = false;
            // 
            // separatorGroupBox3
            // 
            structuresExtender.SetAttributeName(separatorGroupBox3, null);
            structuresExtender.SetAttributeTypeName(separatorGroupBox3, null);
            structuresExtender.SetBindPropertyName(separatorGroupBox3, null);
            separatorGroupBox3.Location = new Point(6, 179);
            separatorGroupBox3.Name = ResourceStrings.GetString(2196);
            separatorGroupBox3.Size = new Size(716, 13);
            separatorGroupBox3.TabIndex = 48;
            separatorGroupBox3.TabStop = false;
            // 
            // separatorGroupBox2
            // 
            structuresExtender.SetAttributeName(separatorGroupBox2, null);
            structuresExtender.SetAttributeTypeName(separatorGroupBox2, null);
            structuresExtender.SetBindPropertyName(separatorGroupBox2, null);
            separatorGroupBox2.Location = new Point(5, 121);
            separatorGroupBox2.Name = ResourceStrings.GetString(2190);
            separatorGroupBox2.Size = new Size(716, 13);
            separatorGroupBox2.TabIndex = 48;
            separatorGroupBox2.TabStop = false;
            // 
            // separatorGroupBox1
            // 
            structuresExtender.SetAttributeName(separatorGroupBox1, null);
            structuresExtender.SetAttributeTypeName(separatorGroupBox1, null);
            structuresExtender.SetBindPropertyName(separatorGroupBox1, null);
            separatorGroupBox1.Location = new Point(5, 64);
            separatorGroupBox1.Name = ResourceStrings.GetString(209);
            separatorGroupBox1.Size = new Size(716, 13);
            separatorGroupBox1.TabIndex = 47;
            separatorGroupBox1.TabStop = false;
            // 
            // arrowPictureBox5
            // 
            structuresExtender.SetAttributeName(arrowPictureBox5, null);
            structuresExtender.SetAttributeTypeName(arrowPictureBox5, null);
            structuresExtender.SetBindPropertyName(arrowPictureBox5, null);
            arrowPictureBox5.Image = Properties.Resources.BitmapPrimary;
            arrowPictureBox5.Location = new Point(373, 267);
            arrowPictureBox5.Name = ResourceStrings.GetString(2232);
            arrowPictureBox5.Size = new Size(38, 26);
            arrowPictureBox5.SizeMode = PictureBoxSizeMode.Zoom;
            arrowPictureBox5.TabIndex = 46;
            arrowPictureBox5.TabStop = false;
            // 
            // arrowPictureBox4
            // 
            structuresExtender.SetAttributeName(arrowPictureBox4, null);
            structuresExtender.SetAttributeTypeName(arrowPictureBox4, null);
            structuresExtender.SetBindPropertyName(arrowPictureBox4, null);
            arrowPictureBox4.Image = Properties.Resources.BitmapPrimary;
            arrowPictureBox4.Location = new Point(373, 209);
            arrowPictureBox4.Name = ResourceStrings.GetString(2228);
            arrowPictureBox4.Size = new Size(38, 26);
            arrowPictureBox4.SizeMode = PictureBoxSizeMode.Zoom;
            arrowPictureBox4.TabIndex = 45;
            arrowPictureBox4.TabStop = false;
            // 
            // arrowPictureBox3
            // 
            structuresExtender.SetAttributeName(arrowPictureBox3, null);
            structuresExtender.SetAttributeTypeName(arrowPictureBox3, null);
            structuresExtender.SetBindPropertyName(arrowPictureBox3, null);
            arrowPictureBox3.Image = Properties.Resources.BitmapPrimary;
            arrowPictureBox3.Location = new Point(372, 151);
            arrowPictureBox3.Name = ResourceStrings.GetString(2208);
            arrowPictureBox3.Size = new Size(38, 26);
            arrowPictureBox3.SizeMode = PictureBoxSizeMode.Zoom;
            arrowPictureBox3.TabIndex = 44;
            arrowPictureBox3.TabStop = false;
            // 
            // arrowPictureBox2
            // 
            structuresExtender.SetAttributeName(arrowPictureBox2, null);
            structuresExtender.SetAttributeTypeName(arrowPictureBox2, null);
            structuresExtender.SetBindPropertyName(arrowPictureBox2, null);
            arrowPictureBox2.Image = Properties.Resources.BitmapPrimary;
            arrowPictureBox2.Location = new Point(372, 93);
            arrowPictureBox2.Name = ResourceStrings.GetString(2268);
            arrowPictureBox2.Size = new Size(38, 26);
            arrowPictureBox2.SizeMode = PictureBoxSizeMode.Zoom;
            arrowPictureBox2.TabIndex = 43;
            arrowPictureBox2.TabStop = false;
            // 
            // arrowPictureBox1
            // 
            structuresExtender.SetAttributeName(arrowPictureBox1, null);
            structuresExtender.SetAttributeTypeName(arrowPictureBox1, null);
            structuresExtender.SetBindPropertyName(arrowPictureBox1, null);
            arrowPictureBox1.Image = (Image)resources.GetObject(ResourceStrings.GetString(2248));
            arrowPictureBox1.Location = new Point(372, 35);
            arrowPictureBox1.Name = ResourceStrings.GetString(2298);
            arrowPictureBox1.Size = new Size(38, 26);
            arrowPictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            arrowPictureBox1.TabIndex = 42;
            arrowPictureBox1.TabStop = false;
            // 
            // targetHeaderLabel
            // 
            structuresExtender.SetAttributeName(targetHeaderLabel, null);
            structuresExtender.SetAttributeTypeName(targetHeaderLabel, null);
            targetHeaderLabel.AutoSize = true;
            structuresExtender.SetBindPropertyName(targetHeaderLabel, null);
            targetHeaderLabel.Font = new Font(ResourceStrings.GetString(7694), 8.25F, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, (byte)238);
            targetHeaderLabel.Location = new Point(520, 2);
            targetHeaderLabel.Name = ResourceStrings.GetString(2294);
            targetHeaderLabel.Size = new Size(49, 13);
            targetHeaderLabel.TabIndex = 41;
            targetHeaderLabel.Text = ResourceStrings.GetString(2285);
            // 
            // sourceHeaderLabel
            // 
            structuresExtender.SetAttributeName(sourceHeaderLabel, null);
            structuresExtender.SetAttributeTypeName(sourceHeaderLabel, null);
            sourceHeaderLabel.AutoSize = true;
            structuresExtender.SetBindPropertyName(sourceHeaderLabel, null);
            sourceHeaderLabel.Font = new Font(ResourceStrings.GetString(7694), 8.25F, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, (byte)238);
            sourceHeaderLabel.Location = new Point(167, 3);
            sourceHeaderLabel.Name = ResourceStrings.GetString(2277);
            sourceHeaderLabel.Size = new Size(61, 13);
            sourceHeaderLabel.TabIndex = 40;
            sourceHeaderLabel.Text = ResourceStrings.GetString(2332);
            // 
            // formatLabel5
            // 
            structuresExtender.SetAttributeName(formatLabel5, ResourceStrings.GetString(2326));
            structuresExtender.SetAttributeTypeName(formatLabel5, ResourceStrings.GetString(2308));
            formatLabel5.AutoSize = true;
            formatLabel5.BackColor = SystemColors.Window;
            structuresExtender.SetBindPropertyName(formatLabel5, ResourceStrings.GetString(4975));
            formatLabel5.BorderStyle = BorderStyle.Fixed3D;
            formatLabel5.ForeColor = SystemColors.Window;
            formatLabel5.Location = new Point(344, 253);
            formatLabel5.MaximumSize = new Size(50, 15);
            formatLabel5.MinimumSize = new Size(50, 15);
            formatLabel5.Name = ResourceStrings.GetString(2363);
            formatLabel5.Size = new Size(50, 15);
            formatLabel5.TabIndex = 39;
            // 
            // targetAttributeCmb5
            // 
            structuresExtender.SetAttributeName(targetAttributeCmb5, ResourceStrings.GetString(2350));
            structuresExtender.SetAttributeTypeName(targetAttributeCmb5, ResourceStrings.GetString(2340));
            structuresExtender.SetBindPropertyName(targetAttributeCmb5, ResourceStrings.GetString(2396));
            targetAttributeCmb5.DropDownStyle = ComboBoxStyle.DropDownList;
            targetAttributeCmb5.FormattingEnabled = true;
            targetAttributeCmb5.Items.AddRange(new object[] { ResourceStrings.GetString(2378), ResourceStrings.GetString(2372), ResourceStrings.GetString(2416), ResourceStrings.GetString(2412), ResourceStrings.GetString(2456) });
            targetAttributeCmb5.Location = new Point(417, 268);
            targetAttributeCmb5.Name = ResourceStrings.GetString(3020);
            targetAttributeCmb5.Size = new Size(75, 21);
            targetAttributeCmb5.TabIndex = 19;
            targetAttributeCmb5.SelectedIndexChanged += new EventHandler(MaintainIndexChangeCmbBox);
            // 
            // formatLabel4
            // 
            structuresExtender.SetAttributeName(formatLabel4, ResourceStrings.GetString(2449));
            structuresExtender.SetAttributeTypeName(formatLabel4, ResourceStrings.GetString(2308));
            formatLabel4.AutoSize = true;
            formatLabel4.BackColor = SystemColors.Window;
            structuresExtender.SetBindPropertyName(formatLabel4, ResourceStrings.GetString(4975));
            formatLabel4.BorderStyle = BorderStyle.Fixed3D;
            formatLabel4.ForeColor = SystemColors.Window;
            formatLabel4.Location = new Point(344, 193);
            formatLabel4.MaximumSize = new Size(50, 15);
            formatLabel4.MinimumSize = new Size(50, 15);
            formatLabel4.Name = ResourceStrings.GetString(2447);
            formatLabel4.Size = new Size(50, 15);
            formatLabel4.TabIndex = 39;
            // 
            // formatRichTextBox5
            // 
            structuresExtender.SetAttributeName(formatRichTextBox5, ResourceStrings.GetString(2482));
            structuresExtender.SetAttributeTypeName(formatRichTextBox5, ResourceStrings.GetString(2308));
            structuresExtender.SetBindPropertyName(formatRichTextBox5, ResourceStrings.GetString(4975));
            formatRichTextBox5.Location = new Point(214, 268);
            formatRichTextBox5.Name = ResourceStrings.GetString(2479);
            formatRichTextBox5.ReadOnly = true;
            formatRichTextBox5.Size = new Size(152, 33);
            formatRichTextBox5.TabIndex = 38;
            formatRichTextBox5.Text = "";
            // 
            // outputFormatBtn5
            // 
            structuresExtender.SetAttributeName(outputFormatBtn5, null);
            structuresExtender.SetAttributeTypeName(outputFormatBtn5, null);
            structuresExtender.SetBindPropertyName(outputFormatBtn5, null);
            outputFormatBtn5.Location = new Point(107, 269);
            outputFormatBtn5.Name = ResourceStrings.GetString(2516);
            outputFormatBtn5.Size = new Size(101, 21);
            outputFormatBtn5.TabIndex = 34;
            outputFormatBtn5.Text = ResourceStrings.GetString(2500);
            outputFormatBtn5.UseVisualStyleBackColor = true;
            outputFormatBtn5.Click += new EventHandler(FormatOfFileChangeBtnClickFive);
            // 
            // targetTypeCmb5
            // 
            structuresExtender.SetAttributeName(targetTypeCmb5, ResourceStrings.GetString(2546));
            structuresExtender.SetAttributeTypeName(targetTypeCmb5, ResourceStrings.GetString(2340));
            structuresExtender.SetBindPropertyName(targetTypeCmb5, ResourceStrings.GetString(2396));
            targetTypeCmb5.DropDownStyle = ComboBoxStyle.DropDownList;
            targetTypeCmb5.FormattingEnabled = true;
            targetTypeCmb5.Items.AddRange(new object[] { ResourceStrings.GetString(2538), ResourceStrings.GetString(2534), ResourceStrings.GetString(3603), ResourceStrings.GetString(3598), ResourceStrings.GetString(2115) });
            targetTypeCmb5.Location = new Point(498, 268);
            targetTypeCmb5.Name = ResourceStrings.GetString(3642);
            targetTypeCmb5.Size = new Size(75, 21);
            targetTypeCmb5.TabIndex = 20;
            // 
            // targetAttributeCmb4
            // 
            structuresExtender.SetAttributeName(targetAttributeCmb4, ResourceStrings.GetString(3628));
            structuresExtender.SetAttributeTypeName(targetAttributeCmb4, ResourceStrings.GetString(2340));
            structuresExtender.SetBindPropertyName(targetAttributeCmb4, ResourceStrings.GetString(2396));
            targetAttributeCmb4.DropDownStyle = ComboBoxStyle.DropDownList;
            targetAttributeCmb4.FormattingEnabled = true;
            targetAttributeCmb4.Items.AddRange(new object[] { ResourceStrings.GetString(2378), ResourceStrings.GetString(2372), ResourceStrings.GetString(2416), ResourceStrings.GetString(2412), ResourceStrings.GetString(2456) });
            targetAttributeCmb4.Location = new Point(417, 210);
            targetAttributeCmb4.Name = ResourceStrings.GetString(3024);
            targetAttributeCmb4.Size = new Size(75, 21);
            targetAttributeCmb4.TabIndex = 19;
            targetAttributeCmb4.SelectedIndexChanged += new EventHandler(MaintainIndexChangeCmbBox);
            // 
            // sourceCmb5
            // 
            structuresExtender.SetAttributeName(sourceCmb5, ResourceStrings.GetString(3618));
            structuresExtender.SetAttributeTypeName(sourceCmb5, ResourceStrings.GetString(2340));
            structuresExtender.SetBindPropertyName(sourceCmb5, ResourceStrings.GetString(2396));
            sourceCmb5.DropDownStyle = ComboBoxStyle.DropDownList;
            sourceCmb5.FormattingEnabled = true;
            sourceCmb5.Items.AddRange(new object[] { ResourceStrings.GetString(1837), ResourceStrings.GetString(1616), ResourceStrings.GetString(245), ResourceStrings.GetString(1180), ResourceStrings.GetString(2500), ResourceStrings.GetString(3674) });
            sourceCmb5.Location = new Point(6, 269);
            sourceCmb5.Name = ResourceStrings.GetString(2615);
            sourceCmb5.Size = new Size(98, 21);
            sourceCmb5.TabIndex = 16;
            sourceCmb5.SelectedIndexChanged += new EventHandler(PartPendingCmbIndexChange);
            // 
            // udaNameTitleLabel5
            // 
            structuresExtender.SetAttributeName(udaNameTitleLabel5, null);
            structuresExtender.SetAttributeTypeName(udaNameTitleLabel5, null);
            udaNameTitleLabel5.AutoSize = true;
            structuresExtender.SetBindPropertyName(udaNameTitleLabel5, null);
            udaNameTitleLabel5.Location = new Point(578, 254);
            udaNameTitleLabel5.Name = ResourceStrings.GetString(3657);
            udaNameTitleLabel5.Size = new Size(84, 13);
            udaNameTitleLabel5.TabIndex = 31;
            udaNameTitleLabel5.Text = ResourceStrings.GetString(2959);
            // 
            // formatLabel3
            // 
            structuresExtender.SetAttributeName(formatLabel3, ResourceStrings.GetString(3649));
            structuresExtender.SetAttributeTypeName(formatLabel3, ResourceStrings.GetString(2308));
            formatLabel3.AutoSize = true;
            formatLabel3.BackColor = SystemColors.Window;
            structuresExtender.SetBindPropertyName(formatLabel3, ResourceStrings.GetString(4975));
            formatLabel3.BorderStyle = BorderStyle.Fixed3D;
            formatLabel3.ForeColor = SystemColors.Window;
            formatLabel3.Location = new Point(343, 135);
            formatLabel3.MaximumSize = new Size(50, 15);
            formatLabel3.MinimumSize = new Size(50, 15);
            formatLabel3.Name = ResourceStrings.GetString(3711);
            formatLabel3.Size = new Size(50, 15);
            formatLabel3.TabIndex = 39;
            // 
            // attributeLabel5
            // 
            structuresExtender.SetAttributeName(attributeLabel5, null);
            structuresExtender.SetAttributeTypeName(attributeLabel5, null);
            attributeLabel5.AutoSize = true;
            structuresExtender.SetBindPropertyName(attributeLabel5, null);
            attributeLabel5.Location = new Point(213, 254);
            attributeLabel5.Name = ResourceStrings.GetString(3682);
            attributeLabel5.Size = new Size(74, 13);
            attributeLabel5.TabIndex = 29;
            attributeLabel5.Text = ResourceStrings.GetString(1180);
            // 
            // targetTypeTitleLabel5
            // 
            structuresExtender.SetAttributeName(targetTypeTitleLabel5, null);
            structuresExtender.SetAttributeTypeName(targetTypeTitleLabel5, null);
            targetTypeTitleLabel5.AutoSize = true;
            structuresExtender.SetBindPropertyName(targetTypeTitleLabel5, null);
            targetTypeTitleLabel5.Location = new Point(497, 253);
            targetTypeTitleLabel5.Name = ResourceStrings.GetString(3731);
            targetTypeTitleLabel5.Size = new Size(78, 13);
            targetTypeTitleLabel5.TabIndex = 30;
            targetTypeTitleLabel5.Text = ResourceStrings.GetString(3723);
            // 
            // formatRichTextBox4
            // 
            structuresExtender.SetAttributeName(formatRichTextBox4, ResourceStrings.GetString(3770));
            structuresExtender.SetAttributeTypeName(formatRichTextBox4, ResourceStrings.GetString(2308));
            structuresExtender.SetBindPropertyName(formatRichTextBox4, ResourceStrings.GetString(4975));
            formatRichTextBox4.Location = new Point(214, 210);
            formatRichTextBox4.Name = ResourceStrings.GetString(3767);
            formatRichTextBox4.ReadOnly = true;
            formatRichTextBox4.Size = new Size(152, 33);
            formatRichTextBox4.TabIndex = 38;
            formatRichTextBox4.Text = "";
            // 
            // partCmb5
            // 
            structuresExtender.SetAttributeName(partCmb5, ResourceStrings.GetString(3804));
            structuresExtender.SetAttributeTypeName(partCmb5, ResourceStrings.GetString(2340));
            structuresExtender.SetBindPropertyName(partCmb5, ResourceStrings.GetString(2396));
            partCmb5.DropDownStyle = ComboBoxStyle.DropDownList;
            partCmb5.FormattingEnabled = true;
            partCmb5.Items.AddRange(new object[] { ResourceStrings.GetString(2378), ResourceStrings.GetString(3796), ResourceStrings.GetString(3777), ResourceStrings.GetString(3839), ResourceStrings.GetString(3819), ResourceStrings.GetString(1995), ResourceStrings.GetString(3869), ResourceStrings.GetString(3848), ResourceStrings.GetString(3844), ResourceStrings.GetString(2456) });
            partCmb5.Location = new Point(107, 269);
            partCmb5.Name = ResourceStrings.GetString(2906);
            partCmb5.Size = new Size(101, 21);
            partCmb5.TabIndex = 17;
            partCmb5.SelectedIndexChanged += new EventHandler(ComboBoxSecondThreeIndexChange);
            // 
            // drawingAttributeTextBox5
            // 
            structuresExtender.SetAttributeName(drawingAttributeTextBox5, ResourceStrings.GetString(3890));
            structuresExtender.SetAttributeTypeName(drawingAttributeTextBox5, ResourceStrings.GetString(2308));
            structuresExtender.SetBindPropertyName(drawingAttributeTextBox5, ResourceStrings.GetString(4975));
            drawingAttributeTextBox5.Location = new Point(578, 268);
            drawingAttributeTextBox5.Name = ResourceStrings.GetString(2067);
            drawingAttributeTextBox5.Size = new Size(142, 20);
            drawingAttributeTextBox5.TabIndex = 25;
            drawingAttributeTextBox5.TextChanged += new EventHandler(ActionToDrawingStringLabel);
            // 
            // outputFormatBtn4
            // 
            structuresExtender.SetAttributeName(outputFormatBtn4, null);
            structuresExtender.SetAttributeTypeName(outputFormatBtn4, null);
            structuresExtender.SetBindPropertyName(outputFormatBtn4, null);
            outputFormatBtn4.Location = new Point(107, 211);
            outputFormatBtn4.Name = ResourceStrings.GetString(3886);
            outputFormatBtn4.Size = new Size(101, 21);
            outputFormatBtn4.TabIndex = 34;
            outputFormatBtn4.Text = ResourceStrings.GetString(2500);
            outputFormatBtn4.UseVisualStyleBackColor = true;
            outputFormatBtn4.Click += new EventHandler(FormatOfFileChangeBtnClickFour);
            // 
            // attributeTextBox5
            // 
            structuresExtender.SetAttributeName(attributeTextBox5, ResourceStrings.GetString(3934));
            structuresExtender.SetAttributeTypeName(attributeTextBox5, ResourceStrings.GetString(2308));
            structuresExtender.SetBindPropertyName(attributeTextBox5, ResourceStrings.GetString(4975));
            attributeTextBox5.Location = new Point(214, 268);
            attributeTextBox5.Name = ResourceStrings.GetString(3914);
            attributeTextBox5.Size = new Size(152, 20);
            attributeTextBox5.TabIndex = 26;
            // 
            // targetTypeCmb4
            // 
            structuresExtender.SetAttributeName(targetTypeCmb4, ResourceStrings.GetString(3911));
            structuresExtender.SetAttributeTypeName(targetTypeCmb4, ResourceStrings.GetString(2340));
            structuresExtender.SetBindPropertyName(targetTypeCmb4, ResourceStrings.GetString(2396));
            targetTypeCmb4.DropDownStyle = ComboBoxStyle.DropDownList;
            targetTypeCmb4.FormattingEnabled = true;
            targetTypeCmb4.Items.AddRange(new object[] { ResourceStrings.GetString(2538), ResourceStrings.GetString(2534), ResourceStrings.GetString(3603), ResourceStrings.GetString(3598), ResourceStrings.GetString(2115) });
            targetTypeCmb4.Location = new Point(498, 210);
            targetTypeCmb4.Name = ResourceStrings.GetString(3967);
            targetTypeCmb4.Size = new Size(75, 21);
            targetTypeCmb4.TabIndex = 20;
            // 
            // targetAttributeCmb3
            // 
            structuresExtender.SetAttributeName(targetAttributeCmb3, ResourceStrings.GetString(3937));
            structuresExtender.SetAttributeTypeName(targetAttributeCmb3, ResourceStrings.GetString(2340));
            structuresExtender.SetBindPropertyName(targetAttributeCmb3, ResourceStrings.GetString(2396));
            targetAttributeCmb3.DropDownStyle = ComboBoxStyle.DropDownList;
            targetAttributeCmb3.FormattingEnabled = true;
            targetAttributeCmb3.Items.AddRange(new object[] { ResourceStrings.GetString(2378), ResourceStrings.GetString(2372), ResourceStrings.GetString(2416), ResourceStrings.GetString(2412), ResourceStrings.GetString(2456) });
            targetAttributeCmb3.Location = new Point(417, 152);
            targetAttributeCmb3.Name = ResourceStrings.GetString(2980);
            targetAttributeCmb3.Size = new Size(75, 21);
            targetAttributeCmb3.TabIndex = 19;
            targetAttributeCmb3.SelectedIndexChanged += new EventHandler(MaintainIndexChangeCmbBox);
            // 
            // attributeTitleLabel5
            // 
            structuresExtender.SetAttributeName(attributeTitleLabel5, null);
            structuresExtender.SetAttributeTypeName(attributeTitleLabel5, null);
            attributeTitleLabel5.AutoSize = true;
            structuresExtender.SetBindPropertyName(attributeTitleLabel5, null);
            attributeTitleLabel5.Location = new Point(108, 254);
            attributeTitleLabel5.Name = ResourceStrings.GetString(3943);
            attributeTitleLabel5.Size = new Size(68, 13);
            attributeTitleLabel5.TabIndex = 24;
            attributeTitleLabel5.Text = ResourceStrings.GetString(3999);
            // 
            // sourceCmb4
            // 
            structuresExtender.SetAttributeName(sourceCmb4, ResourceStrings.GetString(3982));
            structuresExtender.SetAttributeTypeName(sourceCmb4, ResourceStrings.GetString(2340));
            structuresExtender.SetBindPropertyName(sourceCmb4, ResourceStrings.GetString(2396));
            sourceCmb4.DropDownStyle = ComboBoxStyle.DropDownList;
            sourceCmb4.FormattingEnabled = true;
            sourceCmb4.Items.AddRange(new object[] { ResourceStrings.GetString(1837), ResourceStrings.GetString(1616), ResourceStrings.GetString(245), ResourceStrings.GetString(1180), ResourceStrings.GetString(2500), ResourceStrings.GetString(3674) });
            sourceCmb4.Location = new Point(6, 211);
            sourceCmb4.Name = ResourceStrings.GetString(2617);
            sourceCmb4.Size = new Size(98, 21);
            sourceCmb4.TabIndex = 16;
            sourceCmb4.SelectedIndexChanged += new EventHandler(PartPendingCmbIndexChange);
            // 
            // projectCmb5
            // 
            structuresExtender.SetAttributeName(projectCmb5, ResourceStrings.GetString(3974));
            structuresExtender.SetAttributeTypeName(projectCmb5, ResourceStrings.GetString(2340));
            structuresExtender.SetBindPropertyName(projectCmb5, ResourceStrings.GetString(2396));
            projectCmb5.DropDownStyle = ComboBoxStyle.DropDownList;
            projectCmb5.FormattingEnabled = true;
            projectCmb5.Items.AddRange(new object[] { ResourceStrings.GetString(2378), ResourceStrings.GetString(4017), ResourceStrings.GetString(4013), ResourceStrings.GetString(4058), ResourceStrings.GetString(4054), ResourceStrings.GetString(4035), ResourceStrings.GetString(4081), ResourceStrings.GetString(4065), ResourceStrings.GetString(3103), ResourceStrings.GetString(3082), ResourceStrings.GetString(2456) });
            projectCmb5.Location = new Point(107, 269);
            projectCmb5.Name = ResourceStrings.GetString(2930);
            projectCmb5.Size = new Size(101, 21);
            projectCmb5.TabIndex = 28;
            projectCmb5.SelectedIndexChanged += new EventHandler(ComboBoxSecondThreeIndexChange);
            // 
            // udaNameTitleLabel4
            // 
            structuresExtender.SetAttributeName(udaNameTitleLabel4, null);
            structuresExtender.SetAttributeTypeName(udaNameTitleLabel4, null);
            udaNameTitleLabel4.AutoSize = true;
            structuresExtender.SetBindPropertyName(udaNameTitleLabel4, null);
            udaNameTitleLabel4.Location = new Point(578, 194);
            udaNameTitleLabel4.Name = ResourceStrings.GetString(3077);
            udaNameTitleLabel4.Size = new Size(84, 13);
            udaNameTitleLabel4.TabIndex = 31;
            udaNameTitleLabel4.Text = ResourceStrings.GetString(2959);
            // 
            // assemblyCmb5
            // 
            structuresExtender.SetAttributeName(assemblyCmb5, ResourceStrings.GetString(3133));
            structuresExtender.SetAttributeTypeName(assemblyCmb5, ResourceStrings.GetString(2340));
            structuresExtender.SetBindPropertyName(assemblyCmb5, ResourceStrings.GetString(2396));
            assemblyCmb5.DropDownStyle = ComboBoxStyle.DropDownList;
            assemblyCmb5.FormattingEnabled = true;
            assemblyCmb5.Items.AddRange(new object[] { ResourceStrings.GetString(2378), ResourceStrings.GetString(3113), ResourceStrings.GetString(3839), ResourceStrings.GetString(3819), ResourceStrings.GetString(3107), ResourceStrings.GetString(3844), ResourceStrings.GetString(2456) });
            assemblyCmb5.Location = new Point(107, 269);
            assemblyCmb5.Name = ResourceStrings.GetString(2892);
            assemblyCmb5.Size = new Size(101, 21);
            assemblyCmb5.TabIndex = 27;
            assemblyCmb5.SelectedIndexChanged += new EventHandler(ComboBoxSecondThreeIndexChange);
            // 
            // targetTypeTitleLabel4
            // 
            structuresExtender.SetAttributeName(targetTypeTitleLabel4, null);
            structuresExtender.SetAttributeTypeName(targetTypeTitleLabel4, null);
            targetTypeTitleLabel4.AutoSize = true;
            structuresExtender.SetBindPropertyName(targetTypeTitleLabel4, null);
            targetTypeTitleLabel4.Location = new Point(498, 194);
            targetTypeTitleLabel4.Name = ResourceStrings.GetString(3146);
            targetTypeTitleLabel4.Size = new Size(78, 13);
            targetTypeTitleLabel4.TabIndex = 30;
            targetTypeTitleLabel4.Text = ResourceStrings.GetString(3723);
            // 
            // attributeLabel4
            // 
            structuresExtender.SetAttributeName(attributeLabel4, null);
            structuresExtender.SetAttributeTypeName(attributeLabel4, null);
            attributeLabel4.AutoSize = true;
            structuresExtender.SetBindPropertyName(attributeLabel4, null);
            attributeLabel4.Location = new Point(213, 195);
            attributeLabel4.Name = ResourceStrings.GetString(3138);
            attributeLabel4.Size = new Size(74, 13);
            attributeLabel4.TabIndex = 29;
            attributeLabel4.Text = ResourceStrings.GetString(1180);
            // 
            // formatLabel2
            // 
            structuresExtender.SetAttributeName(formatLabel2, ResourceStrings.GetString(3187));
            structuresExtender.SetAttributeTypeName(formatLabel2, ResourceStrings.GetString(2308));
            formatLabel2.AutoSize = true;
            formatLabel2.BackColor = SystemColors.Window;
            structuresExtender.SetBindPropertyName(formatLabel2, ResourceStrings.GetString(4975));
            formatLabel2.BorderStyle = BorderStyle.Fixed3D;
            formatLabel2.ForeColor = SystemColors.Window;
            formatLabel2.Location = new Point(343, 78);
            formatLabel2.MaximumSize = new Size(50, 15);
            formatLabel2.MinimumSize = new Size(50, 15);
            formatLabel2.Name = ResourceStrings.GetString(3169);
            formatLabel2.Size = new Size(50, 15);
            formatLabel2.TabIndex = 39;
            // 
            // drawingAttributeTextBox4
            // 
            structuresExtender.SetAttributeName(drawingAttributeTextBox4, ResourceStrings.GetString(3220));
            structuresExtender.SetAttributeTypeName(drawingAttributeTextBox4, ResourceStrings.GetString(2308));
            structuresExtender.SetBindPropertyName(drawingAttributeTextBox4, ResourceStrings.GetString(4975));
            drawingAttributeTextBox4.Location = new Point(578, 211);
            drawingAttributeTextBox4.Name = ResourceStrings.GetString(2072);
            drawingAttributeTextBox4.Size = new Size(142, 20);
            drawingAttributeTextBox4.TabIndex = 25;
            drawingAttributeTextBox4.TextChanged += new EventHandler(ActionToDrawingStringLabel);
            // 
            // partCmb4
            // 
            structuresExtender.SetAttributeName(partCmb4, ResourceStrings.GetString(3200));
            structuresExtender.SetAttributeTypeName(partCmb4, ResourceStrings.GetString(2340));
            structuresExtender.SetBindPropertyName(partCmb4, ResourceStrings.GetString(2396));
            partCmb4.DropDownStyle = ComboBoxStyle.DropDownList;
            partCmb4.FormattingEnabled = true;
            partCmb4.Items.AddRange(new object[] { ResourceStrings.GetString(2378), ResourceStrings.GetString(3796), ResourceStrings.GetString(3777), ResourceStrings.GetString(3839), ResourceStrings.GetString(3819), ResourceStrings.GetString(1995), ResourceStrings.GetString(3869), ResourceStrings.GetString(3848), ResourceStrings.GetString(3844), ResourceStrings.GetString(2456) });
            partCmb4.Location = new Point(107, 211);
            partCmb4.Name = ResourceStrings.GetString(2840);
            partCmb4.Size = new Size(101, 21);
            partCmb4.TabIndex = 17;
            partCmb4.SelectedIndexChanged += new EventHandler(ComboBoxSecondThreeIndexChange);
            // 
            // formatRichTextBox3
            // 
            structuresExtender.SetAttributeName(formatRichTextBox3, ResourceStrings.GetString(3256));
            structuresExtender.SetAttributeTypeName(formatRichTextBox3, ResourceStrings.GetString(2308));
            structuresExtender.SetBindPropertyName(formatRichTextBox3, ResourceStrings.GetString(4975));
            formatRichTextBox3.Location = new Point(214, 151);
            formatRichTextBox3.Name = ResourceStrings.GetString(3253);
            formatRichTextBox3.ReadOnly = true;
            formatRichTextBox3.Size = new Size(152, 33);
            formatRichTextBox3.TabIndex = 38;
            formatRichTextBox3.Text = "";
            // 
            // outputFormatBtn3
            // 
            structuresExtender.SetAttributeName(outputFormatBtn3, null);
            structuresExtender.SetAttributeTypeName(outputFormatBtn3, null);
            structuresExtender.SetBindPropertyName(outputFormatBtn3, null);
            outputFormatBtn3.Location = new Point(107, 152);
            outputFormatBtn3.Name = ResourceStrings.GetString(3290);
            outputFormatBtn3.Size = new Size(101, 21);
            outputFormatBtn3.TabIndex = 34;
            outputFormatBtn3.Text = ResourceStrings.GetString(2500);
            outputFormatBtn3.UseVisualStyleBackColor = true;
            outputFormatBtn3.Click += new EventHandler(FormatOfFileChangeBtnClickThree);
            // 
            // attributeTextBox4
            // 
            structuresExtender.SetAttributeName(attributeTextBox4, ResourceStrings.GetString(3274));
            structuresExtender.SetAttributeTypeName(attributeTextBox4, ResourceStrings.GetString(2308));
            structuresExtender.SetBindPropertyName(attributeTextBox4, ResourceStrings.GetString(4975));
            attributeTextBox4.Location = new Point(214, 211);
            attributeTextBox4.Name = ResourceStrings.GetString(3270);
            attributeTextBox4.Size = new Size(152, 20);
            attributeTextBox4.TabIndex = 26;
            // 
            // targetTypeCmb3
            // 
            structuresExtender.SetAttributeName(targetTypeCmb3, ResourceStrings.GetString(3315));
            structuresExtender.SetAttributeTypeName(targetTypeCmb3, ResourceStrings.GetString(2340));
            structuresExtender.SetBindPropertyName(targetTypeCmb3, ResourceStrings.GetString(2396));
            targetTypeCmb3.DropDownStyle = ComboBoxStyle.DropDownList;
            targetTypeCmb3.FormattingEnabled = true;
            targetTypeCmb3.Items.AddRange(new object[] { ResourceStrings.GetString(2538), ResourceStrings.GetString(2534), ResourceStrings.GetString(3603), ResourceStrings.GetString(3598), ResourceStrings.GetString(2115) });
            targetTypeCmb3.Location = new Point(497, 152);
            targetTypeCmb3.Name = ResourceStrings.GetString(3307);
            targetTypeCmb3.Size = new Size(75, 21);
            targetTypeCmb3.TabIndex = 20;
            // 
            // targetAttributeCmb2
            // 
            structuresExtender.SetAttributeName(targetAttributeCmb2, ResourceStrings.GetString(3357));
            structuresExtender.SetAttributeTypeName(targetAttributeCmb2, ResourceStrings.GetString(2340));
            structuresExtender.SetBindPropertyName(targetAttributeCmb2, ResourceStrings.GetString(2396));
            targetAttributeCmb2.DropDownStyle = ComboBoxStyle.DropDownList;
            targetAttributeCmb2.FormattingEnabled = true;
            targetAttributeCmb2.Items.AddRange(new object[] { ResourceStrings.GetString(2378), ResourceStrings.GetString(2372), ResourceStrings.GetString(2416), ResourceStrings.GetString(2412), ResourceStrings.GetString(2456) });
            targetAttributeCmb2.Location = new Point(416, 93);
            targetAttributeCmb2.Name = ResourceStrings.GetString(2984);
            targetAttributeCmb2.Size = new Size(75, 21);
            targetAttributeCmb2.TabIndex = 19;
            targetAttributeCmb2.SelectedIndexChanged += new EventHandler(MaintainIndexChangeCmbBox);
            // 
            // attributeTitleLabel4
            // 
            structuresExtender.SetAttributeName(attributeTitleLabel4, null);
            structuresExtender.SetAttributeTypeName(attributeTitleLabel4, null);
            attributeTitleLabel4.AutoSize = true;
            structuresExtender.SetBindPropertyName(attributeTitleLabel4, null);
            attributeTitleLabel4.Location = new Point(108, 195);
            attributeTitleLabel4.Name = ResourceStrings.GetString(3347);
            attributeTitleLabel4.Size = new Size(68, 13);
            attributeTitleLabel4.TabIndex = 24;
            attributeTitleLabel4.Text = ResourceStrings.GetString(3999);
            // 
            // sourceCmb3
            // 
            structuresExtender.SetAttributeName(sourceCmb3, ResourceStrings.GetString(3339));
            structuresExtender.SetAttributeTypeName(sourceCmb3, ResourceStrings.GetString(2340));
            structuresExtender.SetBindPropertyName(sourceCmb3, ResourceStrings.GetString(2396));
            sourceCmb3.DropDownStyle = ComboBoxStyle.DropDownList;
            sourceCmb3.FormattingEnabled = true;
            sourceCmb3.Items.AddRange(new object[] { ResourceStrings.GetString(1837), ResourceStrings.GetString(1616), ResourceStrings.GetString(245), ResourceStrings.GetString(1180), ResourceStrings.GetString(2500), ResourceStrings.GetString(3674) });
            sourceCmb3.Location = new Point(6, 152);
            sourceCmb3.Name = ResourceStrings.GetString(2571);
            sourceCmb3.Size = new Size(98, 21);
            sourceCmb3.TabIndex = 16;
            sourceCmb3.SelectedIndexChanged += new EventHandler(PartPendingCmbIndexChange);
            // 
            // projectCmb4
            // 
            structuresExtender.SetAttributeName(projectCmb4, ResourceStrings.GetString(3331));
            structuresExtender.SetAttributeTypeName(projectCmb4, ResourceStrings.GetString(2340));
            structuresExtender.SetBindPropertyName(projectCmb4, ResourceStrings.GetString(2396));
            projectCmb4.DropDownStyle = ComboBoxStyle.DropDownList;
            projectCmb4.FormattingEnabled = true;
            projectCmb4.Items.AddRange(new object[] { ResourceStrings.GetString(2378), ResourceStrings.GetString(4017), ResourceStrings.GetString(4013), ResourceStrings.GetString(4058), ResourceStrings.GetString(4054), ResourceStrings.GetString(4035), ResourceStrings.GetString(4081), ResourceStrings.GetString(4065), ResourceStrings.GetString(3103), ResourceStrings.GetString(3082), ResourceStrings.GetString(2456) });
            projectCmb4.Location = new Point(107, 211);
            projectCmb4.Name = ResourceStrings.GetString(2864);
            projectCmb4.Size = new Size(101, 21);
            projectCmb4.TabIndex = 28;
            projectCmb4.SelectedIndexChanged += new EventHandler(ComboBoxSecondThreeIndexChange);
            // 
            // udaNameTitleLabel3
            // 
            structuresExtender.SetAttributeName(udaNameTitleLabel3, null);
            structuresExtender.SetAttributeTypeName(udaNameTitleLabel3, null);
            udaNameTitleLabel3.AutoSize = true;
            structuresExtender.SetBindPropertyName(udaNameTitleLabel3, null);
            udaNameTitleLabel3.Location = new Point(578, 135);
            udaNameTitleLabel3.Name = ResourceStrings.GetString(3390);
            udaNameTitleLabel3.Size = new Size(84, 13);
            udaNameTitleLabel3.TabIndex = 31;
            udaNameTitleLabel3.Text = ResourceStrings.GetString(2959);
            // 
            // assemblyCmb4
            // 
            structuresExtender.SetAttributeName(assemblyCmb4, ResourceStrings.GetString(3382));
            structuresExtender.SetAttributeTypeName(assemblyCmb4, ResourceStrings.GetString(2340));
            structuresExtender.SetBindPropertyName(assemblyCmb4, ResourceStrings.GetString(2396));
            assemblyCmb4.DropDownStyle = ComboBoxStyle.DropDownList;
            assemblyCmb4.FormattingEnabled = true;
            assemblyCmb4.Items.AddRange(new object[] { ResourceStrings.GetString(2378), ResourceStrings.GetString(3113), ResourceStrings.GetString(3839), ResourceStrings.GetString(3819), ResourceStrings.GetString(3107), ResourceStrings.GetString(3844), ResourceStrings.GetString(2456) });
            assemblyCmb4.Location = new Point(107, 211);
            assemblyCmb4.Name = ResourceStrings.GetString(2826);
            assemblyCmb4.Size = new Size(101, 21);
            assemblyCmb4.TabIndex = 27;
            assemblyCmb4.SelectedIndexChanged += new EventHandler(ComboBoxSecondThreeIndexChange);
            // 
            // formatLabel1
            // 
            structuresExtender.SetAttributeName(formatLabel1, ResourceStrings.GetString(3362));
            structuresExtender.SetAttributeTypeName(formatLabel1, ResourceStrings.GetString(2308));
            formatLabel1.AutoSize = true;
            formatLabel1.BackColor = SystemColors.Window;
            structuresExtender.SetBindPropertyName(formatLabel1, ResourceStrings.GetString(4975));
            formatLabel1.BorderStyle = BorderStyle.Fixed3D;
            formatLabel1.ForeColor = SystemColors.Window;
            formatLabel1.Location = new Point(343, 20);
            formatLabel1.MaximumSize = new Size(50, 15);
            formatLabel1.MinimumSize = new Size(50, 15);
            formatLabel1.Name = ResourceStrings.GetString(3423);
            formatLabel1.Size = new Size(50, 15);
            formatLabel1.TabIndex = 39;
            // 
            // attributeLabel3
            // 
            structuresExtender.SetAttributeName(attributeLabel3, null);
            structuresExtender.SetAttributeTypeName(attributeLabel3, null);
            attributeLabel3.AutoSize = true;
            structuresExtender.SetBindPropertyName(attributeLabel3, null);
            attributeLabel3.Location = new Point(212, 137);
            attributeLabel3.Name = ResourceStrings.GetString(3393);
            attributeLabel3.Size = new Size(74, 13);
            attributeLabel3.TabIndex = 29;
            attributeLabel3.Text = ResourceStrings.GetString(1180);
            // 
            // targetTypeTitleLabel3
            // 
            structuresExtender.SetAttributeName(targetTypeTitleLabel3, null);
            structuresExtender.SetAttributeTypeName(targetTypeTitleLabel3, null);
            targetTypeTitleLabel3.AutoSize = true;
            structuresExtender.SetBindPropertyName(targetTypeTitleLabel3, null);
            targetTypeTitleLabel3.Location = new Point(496, 137);
            targetTypeTitleLabel3.Name = ResourceStrings.GetString(3442);
            targetTypeTitleLabel3.Size = new Size(78, 13);
            targetTypeTitleLabel3.TabIndex = 30;
            targetTypeTitleLabel3.Text = ResourceStrings.GetString(3723);
            // 
            // formatRichTextBox2
            // 
            structuresExtender.SetAttributeName(formatRichTextBox2, ResourceStrings.GetString(3434));
            structuresExtender.SetAttributeTypeName(formatRichTextBox2, ResourceStrings.GetString(2308));
            structuresExtender.SetBindPropertyName(formatRichTextBox2, ResourceStrings.GetString(4975));
            formatRichTextBox2.Location = new Point(214, 94);
            formatRichTextBox2.Name = ResourceStrings.GetString(3431);
            formatRichTextBox2.ReadOnly = true;
            formatRichTextBox2.Size = new Size(152, 33);
            formatRichTextBox2.TabIndex = 38;
            formatRichTextBox2.Text = "";
            // 
            // partCmb3
            // 
            structuresExtender.SetAttributeName(partCmb3, ResourceStrings.GetString(3468));
            structuresExtender.SetAttributeTypeName(partCmb3, ResourceStrings.GetString(2340));
            structuresExtender.SetBindPropertyName(partCmb3, ResourceStrings.GetString(2396));
            partCmb3.DropDownStyle = ComboBoxStyle.DropDownList;
            partCmb3.FormattingEnabled = true;
            partCmb3.Items.AddRange(new object[] { ResourceStrings.GetString(2378), ResourceStrings.GetString(3796), ResourceStrings.GetString(3777), ResourceStrings.GetString(3839), ResourceStrings.GetString(3819), ResourceStrings.GetString(1995), ResourceStrings.GetString(3869), ResourceStrings.GetString(3848), ResourceStrings.GetString(3844), ResourceStrings.GetString(2456) });
            partCmb3.Location = new Point(107, 152);
            partCmb3.Name = ResourceStrings.GetString(2726);
            partCmb3.Size = new Size(101, 21);
            partCmb3.TabIndex = 17;
            partCmb3.SelectedIndexChanged += new EventHandler(ComboBoxSecondThreeIndexChange);
            // 
            // drawingAttributeTextBox3
            // 
            structuresExtender.SetAttributeName(drawingAttributeTextBox3, ResourceStrings.GetString(3460));
            structuresExtender.SetAttributeTypeName(drawingAttributeTextBox3, ResourceStrings.GetString(2308));
            structuresExtender.SetBindPropertyName(drawingAttributeTextBox3, ResourceStrings.GetString(4975));
            drawingAttributeTextBox3.Location = new Point(577, 152);
            drawingAttributeTextBox3.Name = ResourceStrings.GetString(3053);
            drawingAttributeTextBox3.Size = new Size(142, 20);
            drawingAttributeTextBox3.TabIndex = 25;
            drawingAttributeTextBox3.TextChanged += new EventHandler(ActionToDrawingStringLabel);
            // 
            // targetTypeCmb2
            // 
            structuresExtender.SetAttributeName(targetTypeCmb2, ResourceStrings.GetString(3504));
            structuresExtender.SetAttributeTypeName(targetTypeCmb2, ResourceStrings.GetString(2340));
            structuresExtender.SetBindPropertyName(targetTypeCmb2, ResourceStrings.GetString(2396));
            targetTypeCmb2.DropDownStyle = ComboBoxStyle.DropDownList;
            targetTypeCmb2.FormattingEnabled = true;
            targetTypeCmb2.Items.AddRange(new object[] { ResourceStrings.GetString(2538), ResourceStrings.GetString(2534), ResourceStrings.GetString(3603), ResourceStrings.GetString(3598), ResourceStrings.GetString(2115) });
            targetTypeCmb2.Location = new Point(497, 93);
            targetTypeCmb2.Name = ResourceStrings.GetString(3496);
            targetTypeCmb2.Size = new Size(75, 21);
            targetTypeCmb2.TabIndex = 20;
            // 
            // attributeTextBox3
            // 
            structuresExtender.SetAttributeName(attributeTextBox3, ResourceStrings.GetString(3546));
            structuresExtender.SetAttributeTypeName(attributeTextBox3, ResourceStrings.GetString(2308));
            structuresExtender.SetBindPropertyName(attributeTextBox3, ResourceStrings.GetString(4975));
            attributeTextBox3.Location = new Point(214, 153);
            attributeTextBox3.Name = ResourceStrings.GetString(3542);
            attributeTextBox3.Size = new Size(152, 20);
            attributeTextBox3.TabIndex = 26;
            // 
            // outputFormatBtn2
            // 
            structuresExtender.SetAttributeName(outputFormatBtn2, null);
            structuresExtender.SetAttributeTypeName(outputFormatBtn2, null);
            structuresExtender.SetBindPropertyName(outputFormatBtn2, null);
            outputFormatBtn2.Location = new Point(107, 95);
            outputFormatBtn2.Name = ResourceStrings.GetString(3523);
            outputFormatBtn2.Size = new Size(101, 21);
            outputFormatBtn2.TabIndex = 34;
            outputFormatBtn2.Text = ResourceStrings.GetString(2500);
            outputFormatBtn2.UseVisualStyleBackColor = true;
            outputFormatBtn2.Click += new EventHandler(FormatOfFileChangeBtnClickTwo);
            // 
            // targetAttributeCmb1
            // 
            structuresExtender.SetAttributeName(targetAttributeCmb1, ResourceStrings.GetString(3571));
            structuresExtender.SetAttributeTypeName(targetAttributeCmb1, ResourceStrings.GetString(2340));
            structuresExtender.SetBindPropertyName(targetAttributeCmb1, ResourceStrings.GetString(2396));
            targetAttributeCmb1.DropDownStyle = ComboBoxStyle.DropDownList;
            targetAttributeCmb1.FormattingEnabled = true;
            targetAttributeCmb1.Items.AddRange(new object[] { ResourceStrings.GetString(2378), ResourceStrings.GetString(2372), ResourceStrings.GetString(2416), ResourceStrings.GetString(2412), ResourceStrings.GetString(2456) });
            targetAttributeCmb1.Location = new Point(416, 36);
            targetAttributeCmb1.Name = ResourceStrings.GetString(3005);
            targetAttributeCmb1.Size = new Size(75, 21);
            targetAttributeCmb1.TabIndex = 19;
            targetAttributeCmb1.SelectedIndexChanged += new EventHandler(MaintainIndexChangeCmbBox);
            // 
            // attributeTitleLabel3
            // 
            structuresExtender.SetAttributeName(attributeTitleLabel3, null);
            structuresExtender.SetAttributeTypeName(attributeTitleLabel3, null);
            attributeTitleLabel3.AutoSize = true;
            structuresExtender.SetBindPropertyName(attributeTitleLabel3, null);
            attributeTitleLabel3.Location = new Point(107, 137);
            attributeTitleLabel3.Name = ResourceStrings.GetString(3560);
            attributeTitleLabel3.Size = new Size(68, 13);
            attributeTitleLabel3.TabIndex = 24;
            attributeTitleLabel3.Text = ResourceStrings.GetString(3999);
            // 
            // udaNameTitleLabel2
            // 
            structuresExtender.SetAttributeName(udaNameTitleLabel2, null);
            structuresExtender.SetAttributeTypeName(udaNameTitleLabel2, null);
            udaNameTitleLabel2.AutoSize = true;
            structuresExtender.SetBindPropertyName(udaNameTitleLabel2, null);
            udaNameTitleLabel2.Location = new Point(580, 78);
            udaNameTitleLabel2.Name = ResourceStrings.GetString(3552);
            udaNameTitleLabel2.Size = new Size(84, 13);
            udaNameTitleLabel2.TabIndex = 31;
            udaNameTitleLabel2.Text = ResourceStrings.GetString(2959);
            // 
            // projectCmb3
            // 
            structuresExtender.SetAttributeName(projectCmb3, ResourceStrings.GetString(3559));
            structuresExtender.SetAttributeTypeName(projectCmb3, ResourceStrings.GetString(2340));
            structuresExtender.SetBindPropertyName(projectCmb3, ResourceStrings.GetString(2396));
            projectCmb3.DropDownStyle = ComboBoxStyle.DropDownList;
            projectCmb3.FormattingEnabled = true;
            projectCmb3.Items.AddRange(new object[] { ResourceStrings.GetString(2378), ResourceStrings.GetString(4017), ResourceStrings.GetString(4013), ResourceStrings.GetString(4058), ResourceStrings.GetString(4054), ResourceStrings.GetString(4035), ResourceStrings.GetString(4081), ResourceStrings.GetString(4065), ResourceStrings.GetString(3103), ResourceStrings.GetString(3082), ResourceStrings.GetString(2456) });
            projectCmb3.Location = new Point(107, 152);
            projectCmb3.Name = ResourceStrings.GetString(2814);
            projectCmb3.Size = new Size(101, 21);
            projectCmb3.TabIndex = 28;
            projectCmb3.SelectedIndexChanged += new EventHandler(ComboBoxSecondThreeIndexChange);
            // 
            // sourceCmb2
            // 
            structuresExtender.SetAttributeName(sourceCmb2, ResourceStrings.GetString(12818));
            structuresExtender.SetAttributeTypeName(sourceCmb2, ResourceStrings.GetString(2340));
            structuresExtender.SetBindPropertyName(sourceCmb2, ResourceStrings.GetString(2396));
            sourceCmb2.DropDownStyle = ComboBoxStyle.DropDownList;
            sourceCmb2.FormattingEnabled = true;
            sourceCmb2.Items.AddRange(new object[] { ResourceStrings.GetString(1837), ResourceStrings.GetString(1616), ResourceStrings.GetString(245), ResourceStrings.GetString(1180), ResourceStrings.GetString(2500), ResourceStrings.GetString(3674) });
            sourceCmb2.Location = new Point(6, 95);
            sourceCmb2.Name = ResourceStrings.GetString(2589);
            sourceCmb2.Size = new Size(98, 21);
            sourceCmb2.TabIndex = 16;
            sourceCmb2.SelectedIndexChanged += new EventHandler(PartPendingCmbIndexChange);
            // 
            // assemblyCmb3
            // 
            structuresExtender.SetAttributeName(assemblyCmb3, ResourceStrings.GetString(12810));
            structuresExtender.SetAttributeTypeName(assemblyCmb3, ResourceStrings.GetString(2340));
            structuresExtender.SetBindPropertyName(assemblyCmb3, ResourceStrings.GetString(2396));
            assemblyCmb3.DropDownStyle = ComboBoxStyle.DropDownList;
            assemblyCmb3.FormattingEnabled = true;
            assemblyCmb3.Items.AddRange(new object[] { ResourceStrings.GetString(2378), ResourceStrings.GetString(3113), ResourceStrings.GetString(3839), ResourceStrings.GetString(3819), ResourceStrings.GetString(3107), ResourceStrings.GetString(3844), ResourceStrings.GetString(2456) });
            assemblyCmb3.Location = new Point(107, 152);
            assemblyCmb3.Name = ResourceStrings.GetString(2760);
            assemblyCmb3.Size = new Size(101, 21);
            assemblyCmb3.TabIndex = 27;
            assemblyCmb3.SelectedIndexChanged += new EventHandler(ComboBoxSecondThreeIndexChange);
            // 
            // targetTypeTitleLabel2
            // 
            structuresExtender.SetAttributeName(targetTypeTitleLabel2, null);
            structuresExtender.SetAttributeTypeName(targetTypeTitleLabel2, null);
            targetTypeTitleLabel2.AutoSize = true;
            structuresExtender.SetBindPropertyName(targetTypeTitleLabel2, null);
            targetTypeTitleLabel2.Location = new Point(494, 79);
            targetTypeTitleLabel2.Name = ResourceStrings.GetString(12806);
            targetTypeTitleLabel2.Size = new Size(78, 13);
            targetTypeTitleLabel2.TabIndex = 30;
            targetTypeTitleLabel2.Text = ResourceStrings.GetString(3723);
            // 
            // attributeLabel2
            // 
            structuresExtender.SetAttributeName(attributeLabel2, null);
            structuresExtender.SetAttributeTypeName(attributeLabel2, null);
            attributeLabel2.AutoSize = true;
            structuresExtender.SetBindPropertyName(attributeLabel2, null);
            attributeLabel2.Location = new Point(212, 80);
            attributeLabel2.Name = ResourceStrings.GetString(12861);
            attributeLabel2.Size = new Size(74, 13);
            attributeLabel2.TabIndex = 29;
            attributeLabel2.Text = ResourceStrings.GetString(1180);
            // 
            // formatRichTextBox1
            // 
            structuresExtender.SetAttributeName(formatRichTextBox1, ResourceStrings.GetString(12846));
            structuresExtender.SetAttributeTypeName(formatRichTextBox1, ResourceStrings.GetString(2308));
            structuresExtender.SetBindPropertyName(formatRichTextBox1, ResourceStrings.GetString(4975));
            formatRichTextBox1.Location = new Point(214, 36);
            formatRichTextBox1.Name = ResourceStrings.GetString(12890);
            formatRichTextBox1.ReadOnly = true;
            formatRichTextBox1.Size = new Size(152, 33);
            formatRichTextBox1.TabIndex = 38;
            formatRichTextBox1.Text = "";
            // 
            // drawingAttributeTextBox2
            // 
            structuresExtender.SetAttributeName(drawingAttributeTextBox2, ResourceStrings.GetString(12878));
            structuresExtender.SetAttributeTypeName(drawingAttributeTextBox2, ResourceStrings.GetString(2308));
            structuresExtender.SetBindPropertyName(drawingAttributeTextBox2, ResourceStrings.GetString(4975));
            drawingAttributeTextBox2.Location = new Point(578, 93);
            drawingAttributeTextBox2.Name = ResourceStrings.GetString(3058);
            drawingAttributeTextBox2.Size = new Size(142, 20);
            drawingAttributeTextBox2.TabIndex = 25;
            drawingAttributeTextBox2.TextChanged += new EventHandler(ActionToDrawingStringLabel);
            // 
            // partCmb2
            // 
            structuresExtender.SetAttributeName(partCmb2, ResourceStrings.GetString(12922));
            structuresExtender.SetAttributeTypeName(partCmb2, ResourceStrings.GetString(2340));
            structuresExtender.SetBindPropertyName(partCmb2, ResourceStrings.GetString(2396));
            partCmb2.DropDownStyle = ComboBoxStyle.DropDownList;
            partCmb2.FormattingEnabled = true;
            partCmb2.Items.AddRange(new object[] { ResourceStrings.GetString(2378), ResourceStrings.GetString(3796), ResourceStrings.GetString(3777), ResourceStrings.GetString(3839), ResourceStrings.GetString(3819), ResourceStrings.GetString(1995), ResourceStrings.GetString(3869), ResourceStrings.GetString(3848), ResourceStrings.GetString(3844), ResourceStrings.GetString(2456) });
            partCmb2.Location = new Point(107, 95);
            partCmb2.Name = ResourceStrings.GetString(2660);
            partCmb2.Size = new Size(101, 21);
            partCmb2.TabIndex = 17;
            partCmb2.SelectedIndexChanged += new EventHandler(ComboBoxSecondThreeIndexChange);
            // 
            // outputFormatBtn1
            // 
            structuresExtender.SetAttributeName(outputFormatBtn1, null);
            structuresExtender.SetAttributeTypeName(outputFormatBtn1, null);
            structuresExtender.SetBindPropertyName(outputFormatBtn1, null);
            outputFormatBtn1.Location = new Point(107, 37);
            outputFormatBtn1.Name = ResourceStrings.GetString(12914);
            outputFormatBtn1.Size = new Size(101, 21);
            outputFormatBtn1.TabIndex = 34;
            outputFormatBtn1.Text = ResourceStrings.GetString(2500);
            outputFormatBtn1.UseVisualStyleBackColor = true;
            outputFormatBtn1.Click += new EventHandler(FormatOfFileChangeBtnClickOne);
            // 
            // targetTypeCmb1
            // 
            structuresExtender.SetAttributeName(targetTypeCmb1, ResourceStrings.GetString(12897));
            structuresExtender.SetAttributeTypeName(targetTypeCmb1, ResourceStrings.GetString(2340));
            structuresExtender.SetBindPropertyName(targetTypeCmb1, ResourceStrings.GetString(2396));
            targetTypeCmb1.DropDownStyle = ComboBoxStyle.DropDownList;
            targetTypeCmb1.FormattingEnabled = true;
            targetTypeCmb1.Items.AddRange(new object[] { ResourceStrings.GetString(2538), ResourceStrings.GetString(2534), ResourceStrings.GetString(3603), ResourceStrings.GetString(3598), ResourceStrings.GetString(2115) });
            targetTypeCmb1.Location = new Point(497, 36);
            targetTypeCmb1.Name = ResourceStrings.GetString(12952);
            targetTypeCmb1.Size = new Size(75, 21);
            targetTypeCmb1.TabIndex = 20;
            // 
            // attributeTextBox2
            // 
            structuresExtender.SetAttributeName(attributeTextBox2, ResourceStrings.GetString(12937));
            structuresExtender.SetAttributeTypeName(attributeTextBox2, ResourceStrings.GetString(2308));
            structuresExtender.SetBindPropertyName(attributeTextBox2, ResourceStrings.GetString(4975));
            attributeTextBox2.Location = new Point(214, 95);
            attributeTextBox2.Name = ResourceStrings.GetString(12933);
            attributeTextBox2.Size = new Size(152, 20);
            attributeTextBox2.TabIndex = 26;
            // 
            // attributeTitleLabel2
            // 
            structuresExtender.SetAttributeName(attributeTitleLabel2, null);
            structuresExtender.SetAttributeTypeName(attributeTitleLabel2, null);
            attributeTitleLabel2.AutoSize = true;
            structuresExtender.SetBindPropertyName(attributeTitleLabel2, null);
            attributeTitleLabel2.Location = new Point(107, 80);
            attributeTitleLabel2.Name = ResourceStrings.GetString(12978);
            attributeTitleLabel2.Size = new Size(68, 13);
            attributeTitleLabel2.TabIndex = 24;
            attributeTitleLabel2.Text = ResourceStrings.GetString(3999);
            // 
            // sourceCmb1
            // 
            structuresExtender.SetAttributeName(sourceCmb1, ResourceStrings.GetString(12970));
            structuresExtender.SetAttributeTypeName(sourceCmb1, ResourceStrings.GetString(2340));
            structuresExtender.SetBindPropertyName(sourceCmb1, ResourceStrings.GetString(2396));
            sourceCmb1.DropDownStyle = ComboBoxStyle.DropDownList;
            sourceCmb1.FormattingEnabled = true;
            sourceCmb1.Items.AddRange(new object[] { ResourceStrings.GetString(1837), ResourceStrings.GetString(1616), ResourceStrings.GetString(245), ResourceStrings.GetString(1180), ResourceStrings.GetString(2500), ResourceStrings.GetString(3674) });
            sourceCmb1.Location = new Point(6, 37);
            sourceCmb1.Name = ResourceStrings.GetString(1504);
            sourceCmb1.Size = new Size(98, 21);
            sourceCmb1.TabIndex = 16;
            sourceCmb1.SelectedIndexChanged += new EventHandler(PartPendingCmbIndexChange);
            // 
            // projectCmb2
            // 
            structuresExtender.SetAttributeName(projectCmb2, ResourceStrings.GetString(12961));
            structuresExtender.SetAttributeTypeName(projectCmb2, ResourceStrings.GetString(2340));
            structuresExtender.SetBindPropertyName(projectCmb2, ResourceStrings.GetString(2396));
            projectCmb2.DropDownStyle = ComboBoxStyle.DropDownList;
            projectCmb2.FormattingEnabled = true;
            projectCmb2.Items.AddRange(new object[] { ResourceStrings.GetString(2378), ResourceStrings.GetString(4017), ResourceStrings.GetString(4013), ResourceStrings.GetString(4058), ResourceStrings.GetString(4054), ResourceStrings.GetString(4035), ResourceStrings.GetString(4081), ResourceStrings.GetString(4065), ResourceStrings.GetString(3103), ResourceStrings.GetString(3082), ResourceStrings.GetString(2456) });
            projectCmb2.Location = new Point(107, 95);
            projectCmb2.Name = ResourceStrings.GetString(2748);
            projectCmb2.Size = new Size(101, 21);
            projectCmb2.TabIndex = 28;
            projectCmb2.SelectedIndexChanged += new EventHandler(ComboBoxSecondThreeIndexChange);
            // 
            // udaNameTitleLabel1
            // 
            structuresExtender.SetAttributeName(udaNameTitleLabel1, null);
            structuresExtender.SetAttributeTypeName(udaNameTitleLabel1, null);
            udaNameTitleLabel1.AutoSize = true;
            structuresExtender.SetBindPropertyName(udaNameTitleLabel1, null);
            udaNameTitleLabel1.Location = new Point(578, 20);
            udaNameTitleLabel1.Name = ResourceStrings.GetString(13020);
            udaNameTitleLabel1.Size = new Size(84, 13);
            udaNameTitleLabel1.TabIndex = 31;
            udaNameTitleLabel1.Text = ResourceStrings.GetString(2959);
            // 
            // assemblyCmb2
            // 
            structuresExtender.SetAttributeName(assemblyCmb2, ResourceStrings.GetString(13012));
            structuresExtender.SetAttributeTypeName(assemblyCmb2, ResourceStrings.GetString(2340));
            structuresExtender.SetBindPropertyName(assemblyCmb2, ResourceStrings.GetString(2396));
            assemblyCmb2.DropDownStyle = ComboBoxStyle.DropDownList;
            assemblyCmb2.FormattingEnabled = true;
            assemblyCmb2.Items.AddRange(new object[] { ResourceStrings.GetString(2378), ResourceStrings.GetString(3113), ResourceStrings.GetString(3839), ResourceStrings.GetString(3819), ResourceStrings.GetString(3107), ResourceStrings.GetString(3844), ResourceStrings.GetString(2456) });
            assemblyCmb2.Location = new Point(107, 95);
            assemblyCmb2.Name = ResourceStrings.GetString(2710);
            assemblyCmb2.Size = new Size(101, 21);
            assemblyCmb2.TabIndex = 27;
            assemblyCmb2.SelectedIndexChanged += new EventHandler(ComboBoxSecondThreeIndexChange);
            // 
            // attributeLabel1
            // 
            structuresExtender.SetAttributeName(attributeLabel1, null);
            structuresExtender.SetAttributeTypeName(attributeLabel1, null);
            attributeLabel1.AutoSize = true;
            structuresExtender.SetBindPropertyName(attributeLabel1, null);
            attributeLabel1.Location = new Point(212, 22);
            attributeLabel1.Name = ResourceStrings.GetString(12992);
            attributeLabel1.Size = new Size(74, 13);
            attributeLabel1.TabIndex = 29;
            attributeLabel1.Text = ResourceStrings.GetString(1180);
            // 
            // targetTypeTitleLabel1
            // 
            structuresExtender.SetAttributeName(targetTypeTitleLabel1, null);
            structuresExtender.SetAttributeTypeName(targetTypeTitleLabel1, null);
            targetTypeTitleLabel1.AutoSize = true;
            structuresExtender.SetBindPropertyName(targetTypeTitleLabel1, null);
            targetTypeTitleLabel1.Location = new Point(497, 20);
            targetTypeTitleLabel1.Name = ResourceStrings.GetString(13040);
            targetTypeTitleLabel1.Size = new Size(78, 13);
            targetTypeTitleLabel1.TabIndex = 30;
            targetTypeTitleLabel1.Text = ResourceStrings.GetString(3723);
            // 
            // partCmb1
            // 
            structuresExtender.SetAttributeName(partCmb1, ResourceStrings.GetString(13032));
            structuresExtender.SetAttributeTypeName(partCmb1, ResourceStrings.GetString(2340));
            structuresExtender.SetBindPropertyName(partCmb1, ResourceStrings.GetString(2396));
            partCmb1.DropDownStyle = ComboBoxStyle.DropDownList;
            partCmb1.FormattingEnabled = true;
            partCmb1.Items.AddRange(new object[] { ResourceStrings.GetString(2378), ResourceStrings.GetString(3796), ResourceStrings.GetString(3777), ResourceStrings.GetString(3839), ResourceStrings.GetString(3819), ResourceStrings.GetString(1995), ResourceStrings.GetString(3869), ResourceStrings.GetString(3848), ResourceStrings.GetString(3844), ResourceStrings.GetString(2456) });
            partCmb1.Location = new Point(107, 37);
            partCmb1.Name = ResourceStrings.GetString(2597);
            partCmb1.Size = new Size(101, 21);
            partCmb1.TabIndex = 17;
            partCmb1.SelectedIndexChanged += new EventHandler(ComboBoxSecondThreeIndexChange);
            // 
            // drawingAttributeTextBox1
            // 
            structuresExtender.SetAttributeName(drawingAttributeTextBox1, ResourceStrings.GetString(13039));
            structuresExtender.SetAttributeTypeName(drawingAttributeTextBox1, ResourceStrings.GetString(2308));
            structuresExtender.SetBindPropertyName(drawingAttributeTextBox1, ResourceStrings.GetString(4975));
            drawingAttributeTextBox1.Location = new Point(578, 36);
            drawingAttributeTextBox1.Name = ResourceStrings.GetString(3064);
            drawingAttributeTextBox1.Size = new Size(142, 20);
            drawingAttributeTextBox1.TabIndex = 25;
            drawingAttributeTextBox1.TextChanged += new EventHandler(ActionToDrawingStringLabel);
            // 
            // attributeTextBox1
            // 
            structuresExtender.SetAttributeName(attributeTextBox1, ResourceStrings.GetString(13082));
            structuresExtender.SetAttributeTypeName(attributeTextBox1, ResourceStrings.GetString(2308));
            structuresExtender.SetBindPropertyName(attributeTextBox1, ResourceStrings.GetString(4975));
            attributeTextBox1.Location = new Point(214, 37);
            attributeTextBox1.Name = ResourceStrings.GetString(13077);
            attributeTextBox1.Size = new Size(152, 20);
            attributeTextBox1.TabIndex = 26;
            // 
            // attributeTitleLabel1
            // 
            structuresExtender.SetAttributeName(attributeTitleLabel1, null);
            structuresExtender.SetAttributeTypeName(attributeTitleLabel1, null);
            attributeTitleLabel1.AutoSize = true;
            structuresExtender.SetBindPropertyName(attributeTitleLabel1, null);
            attributeTitleLabel1.Location = new Point(108, 22);
            attributeTitleLabel1.Name = ResourceStrings.GetString(13057);
            attributeTitleLabel1.Size = new Size(68, 13);
            attributeTitleLabel1.TabIndex = 24;
            attributeTitleLabel1.Text = ResourceStrings.GetString(3999);
            // 
            // projectCmb1
            // 
            structuresExtender.SetAttributeName(projectCmb1, ResourceStrings.GetString(13112));
            structuresExtender.SetAttributeTypeName(projectCmb1, ResourceStrings.GetString(2340));
            structuresExtender.SetBindPropertyName(projectCmb1, ResourceStrings.GetString(2396));
            projectCmb1.DropDownStyle = ComboBoxStyle.DropDownList;
            projectCmb1.FormattingEnabled = true;
            projectCmb1.Items.AddRange(new object[] { ResourceStrings.GetString(2378), ResourceStrings.GetString(4017), ResourceStrings.GetString(4013), ResourceStrings.GetString(4058), ResourceStrings.GetString(4054), ResourceStrings.GetString(4035), ResourceStrings.GetString(4081), ResourceStrings.GetString(4065), ResourceStrings.GetString(3103), ResourceStrings.GetString(3082), ResourceStrings.GetString(2456) });
            projectCmb1.Location = new Point(107, 37);
            projectCmb1.Name = ResourceStrings.GetString(2683);
            projectCmb1.Size = new Size(101, 21);
            projectCmb1.TabIndex = 28;
            projectCmb1.SelectedIndexChanged += new EventHandler(ComboBoxSecondThreeIndexChange);
            // 
            // exportLabelCount
            // 
            structuresExtender.SetAttributeName(exportLabelCount, null);
            structuresExtender.SetAttributeTypeName(exportLabelCount, null);
            exportLabelCount.AutoSize = true;
            structuresExtender.SetBindPropertyName(exportLabelCount, null);
            exportLabelCount.Location = new Point(690, 386);
            exportLabelCount.Name = ResourceStrings.GetString(13106);
            exportLabelCount.Size = new Size(30, 13);
            exportLabelCount.TabIndex = 15;
            exportLabelCount.Text = ResourceStrings.GetString(13100);
            // 
            // assemblyCmb1
            // 
            structuresExtender.SetAttributeName(assemblyCmb1, ResourceStrings.GetString(13090));
            structuresExtender.SetAttributeTypeName(assemblyCmb1, ResourceStrings.GetString(2340));
            structuresExtender.SetBindPropertyName(assemblyCmb1, ResourceStrings.GetString(2396));
            assemblyCmb1.DropDownStyle = ComboBoxStyle.DropDownList;
            assemblyCmb1.FormattingEnabled = true;
            assemblyCmb1.Items.AddRange(new object[] { ResourceStrings.GetString(2378), ResourceStrings.GetString(3113), ResourceStrings.GetString(3839), ResourceStrings.GetString(3819), ResourceStrings.GetString(3107), ResourceStrings.GetString(3844), ResourceStrings.GetString(2456) });
            assemblyCmb1.Location = new Point(107, 37);
            assemblyCmb1.Name = ResourceStrings.GetString(2646);
            assemblyCmb1.Size = new Size(101, 21);
            assemblyCmb1.TabIndex = 27;
            assemblyCmb1.SelectedIndexChanged += new EventHandler(ComboBoxSecondThreeIndexChange);
            // 
            // progressMessageLabel
            // 
            structuresExtender.SetAttributeName(progressMessageLabel, null);
            structuresExtender.SetAttributeTypeName(progressMessageLabel, null);
            progressMessageLabel.AutoSize = true;
            structuresExtender.SetBindPropertyName(progressMessageLabel, null);
            progressMessageLabel.Location = new Point(2, 386);
            progressMessageLabel.Name = ResourceStrings.GetString(13149);
            progressMessageLabel.Size = new Size(46, 13);
            progressMessageLabel.TabIndex = 14;
            progressMessageLabel.Text = ResourceStrings.GetString(13129);
            // 
            // drawingProgressBar
            // 
            structuresExtender.SetAttributeName(drawingProgressBar, null);
            structuresExtender.SetAttributeTypeName(drawingProgressBar, null);
            structuresExtender.SetBindPropertyName(drawingProgressBar, null);
            drawingProgressBar.Location = new Point(5, 358);
            drawingProgressBar.Name = ResourceStrings.GetString(13123);
            drawingProgressBar.Size = new Size(716, 23);
            drawingProgressBar.TabIndex = 13;
            // 
            // drawingTypeCmb
            // 
            structuresExtender.SetAttributeName(drawingTypeCmb, ResourceStrings.GetString(13168));
            structuresExtender.SetAttributeTypeName(drawingTypeCmb, ResourceStrings.GetString(2340));
            structuresExtender.SetBindPropertyName(drawingTypeCmb, ResourceStrings.GetString(2396));
            drawingTypeCmb.DropDownStyle = ComboBoxStyle.DropDownList;
            drawingTypeCmb.FormattingEnabled = true;
            drawingTypeCmb.Items.AddRange(new object[] { ResourceStrings.GetString(13166), ResourceStrings.GetString(13205), ResourceStrings.GetString(13247), ResourceStrings.GetString(13223), ResourceStrings.GetString(13305) });
            drawingTypeCmb.Location = new Point(143, 329);
            drawingTypeCmb.Name = ResourceStrings.GetString(13288);
            drawingTypeCmb.Size = new Size(177, 21);
            drawingTypeCmb.TabIndex = 12;
            // 
            // drawingTypeLabel
            // 
            structuresExtender.SetAttributeName(drawingTypeLabel, null);
            structuresExtender.SetAttributeTypeName(drawingTypeLabel, null);
            drawingTypeLabel.AutoSize = true;
            structuresExtender.SetBindPropertyName(drawingTypeLabel, null);
            drawingTypeLabel.Location = new Point(2, 332);
            drawingTypeLabel.Name = ResourceStrings.GetString(12318);
            drawingTypeLabel.Size = new Size(135, 13);
            drawingTypeLabel.TabIndex = 11;
            drawingTypeLabel.Text = ResourceStrings.GetString(12309);
            // 
            // drawingSourceCmb
            // 
            structuresExtender.SetAttributeName(drawingSourceCmb, ResourceStrings.GetString(12351));
            structuresExtender.SetAttributeTypeName(drawingSourceCmb, ResourceStrings.GetString(2340));
            structuresExtender.SetBindPropertyName(drawingSourceCmb, ResourceStrings.GetString(2396));
            drawingSourceCmb.DropDownStyle = ComboBoxStyle.DropDownList;
            drawingSourceCmb.FormattingEnabled = true;
            drawingSourceCmb.Items.AddRange(new object[] { ResourceStrings.GetString(12334), ResourceStrings.GetString(12327) });
            drawingSourceCmb.Location = new Point(641, 329);
            drawingSourceCmb.Name = ResourceStrings.GetString(12383);
            drawingSourceCmb.Size = new Size(80, 21);
            drawingSourceCmb.TabIndex = 9;
            // 
            // drawingSourceLabel
            // 
            structuresExtender.SetAttributeName(drawingSourceLabel, null);
            structuresExtender.SetAttributeTypeName(drawingSourceLabel, null);
            drawingSourceLabel.AutoSize = true;
            structuresExtender.SetBindPropertyName(drawingSourceLabel, null);
            drawingSourceLabel.Location = new Point(517, 332);
            drawingSourceLabel.Name = ResourceStrings.GetString(7717);
            drawingSourceLabel.Size = new Size(118, 13);
            drawingSourceLabel.TabIndex = 5;
            drawingSourceLabel.Text = ResourceStrings.GetString(12409);
            // 
            // mainTabControl
            // 
            structuresExtender.SetAttributeName(mainTabControl, null);
            structuresExtender.SetAttributeTypeName(mainTabControl, null);
            structuresExtender.SetBindPropertyName(mainTabControl, null);
            mainTabControl.Controls.Add(parametersTabPage);
            mainTabControl.Controls.Add(aboutTabPage);
            mainTabControl.Dock = DockStyle.Top;
            mainTabControl.Location = new Point(0, 47);
            mainTabControl.Name = ResourceStrings.GetString(12385);
            mainTabControl.SelectedIndex = 0;
            mainTabControl.Size = new Size(737, 433);
            mainTabControl.TabIndex = 24;
            // 
            // cancelBtn
            // 
            structuresExtender.SetAttributeName(cancelBtn, null);
            structuresExtender.SetAttributeTypeName(cancelBtn, null);
            structuresExtender.SetBindPropertyName(cancelBtn, null);
            cancelBtn.Location = new Point(658, 486);
            cancelBtn.Name = ResourceStrings.GetString(12445);
            cancelBtn.Size = new Size(75, 23);
            cancelBtn.TabIndex = 25;
            cancelBtn.Text = ResourceStrings.GetString(12426);
            cancelBtn.UseVisualStyleBackColor = true;
            cancelBtn.Click += new EventHandler(ButtonCancel_Click);
            // 
            // startBtn
            // 
            structuresExtender.SetAttributeName(startBtn, null);
            structuresExtender.SetAttributeTypeName(startBtn, null);
            structuresExtender.SetBindPropertyName(startBtn, null);
            startBtn.Location = new Point(546, 486);
            startBtn.Name = ResourceStrings.GetString(12421);
            startBtn.Size = new Size(94, 23);
            startBtn.TabIndex = 26;
            startBtn.Text = ResourceStrings.GetString(12466);
            startBtn.UseVisualStyleBackColor = true;
            startBtn.Click += new EventHandler(StartBtn_Click);
            // 
            // exportDataLabel
            // 
            structuresExtender.SetAttributeName(exportDataLabel, null);
            structuresExtender.SetAttributeTypeName(exportDataLabel, null);
            exportDataLabel.AutoSize = true;
            structuresExtender.SetBindPropertyName(exportDataLabel, null);
            exportDataLabel.Location = new Point(39, 484);
            exportDataLabel.Name = ResourceStrings.GetString(12461);
            exportDataLabel.Size = new Size(368, 13);
            exportDataLabel.TabIndex = 28;
            exportDataLabel.Text = "Export data:";
            // 
            // drawingWorker
            // 
            drawingWorker.WorkerReportsProgress = true;
            drawingWorker.WorkerSupportsCancellation = true;
            drawingWorker.DoWork += new DoWorkEventHandler(DrawingWorker_DoWork);
            drawingWorker.ProgressChanged += new ProgressChangedEventHandler(DrawingWorker_ProgressChanged);
            drawingWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(drawingWorker_RunWorkerCompleted);
            // 
            // infoPictureBox
            // 
            structuresExtender.SetAttributeName(infoPictureBox, null);
            structuresExtender.SetAttributeTypeName(infoPictureBox, null);
            structuresExtender.SetBindPropertyName(infoPictureBox, null);
            infoPictureBox.Image = Properties.Resources.BitmapSecondary;
            infoPictureBox.Location = new Point(4, 483);
            infoPictureBox.Name = ResourceStrings.GetString(1217);
            infoPictureBox.Size = new Size(26, 25);
            infoPictureBox.TabIndex = 27;
            infoPictureBox.TabStop = false;
            // 
            // MainDialog
            // 
            structuresExtender.SetAttributeName(this, null);
            structuresExtender.SetAttributeTypeName(this, null);
            AutoScaleMode = AutoScaleMode.None;
            structuresExtender.SetBindPropertyName(this, null);
            ClientSize = new Size(737, 513);
            Controls.Add(exportDataLabel);
            Controls.Add(infoPictureBox);
            Controls.Add(startBtn);
            Controls.Add(cancelBtn);
            Controls.Add(mainTabControl);
            Controls.Add(saveLoad);
            Icon = (Icon)resources.GetObject(ResourceStrings.GetString(7789));
            MinimumSize = new Size(563, 333);
            Name = ResourceStrings.GetString(12453);
            Text = ResourceStrings.GetString(12496);
            Load += new EventHandler(MainDialog_Load);
            aboutTabPage.ResumeLayout(false);
            aboutTabPage.PerformLayout();
            ((ISupportInitialize)logoPictureBox).EndInit();
            parametersTabPage.ResumeLayout(false);
            parametersTabPage.PerformLayout();
            ((ISupportInitialize)arrowPictureBox5).EndInit();
            ((ISupportInitialize)arrowPictureBox4).EndInit();
            ((ISupportInitialize)arrowPictureBox3).EndInit();
            ((ISupportInitialize)arrowPictureBox2).EndInit();
            ((ISupportInitialize)arrowPictureBox1).EndInit();
            mainTabControl.ResumeLayout(false);
            ((ISupportInitialize)infoPictureBox).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
