/*
 * Hosts the Tekla Structures plug-in dialog that collects export settings and runs an assembly
 * export on a BackgroundWorker. Control event handlers copy each setting into the SeldaNia
 * instance as soon as the user changes it, so SeldaNia already holds the full configuration when
 * Export starts SeldaNia_Run. Defaults are applied in three places in turn: Default_UI in the
 * constructor, ChangesInUI on Load and after an attribute file is loaded, and MainDialog_Shown
 * when the form is first displayed. The worker asks pelnovel.Security for permission, switches the
 * work plane to global around the export, reports progress on a 0–1000 scale and writes a log when
 * events were recorded. Registration for the Tekla exit event links the dialog's lifetime to the
 * host and is undone when the form closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Globalization;
using Tekla.Structures.Datatype;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures;
using Tekla.Structures.Dialog;
using Tekla.Structures.Filtering;
using Tekla.Structures.Filtering.Categories;
using pelnovel;
using Tekla.Structures.Dialog.UIControls;

namespace TorroZo
{
    /// <summary>
    /// Dialog form interface for exports to GT Framing machines from a Tekla Structures model.
    /// </summary>
    /// <remarks>
    /// The class inherits from Tekla.Structures.Dialog.ApplicaitonFormBase.
    /// </remarks>
    public class MainDialog : ApplicationFormBase
    {
        /// <summary>
        /// Connection to the open model, created in the constructor. The export, both file dialogs
        /// and every default path read ModelPath through this object, and RunExport and
        /// buttonExport_Click commit changes through it.
        /// </summary>
        public Model model;
        /// <summary>
        /// Backing field for TSEvents. It is assigned only in the constructor's connected branch,
        /// which is why MainDialog_FormClosed checks TSEvents for null before it unregisters.
        /// </summary>
        private Events ui;
        /// <summary>
        /// Set to CloseMyDialog before TSEvents.Register is called. TSEvents_TeklaExit calls it
        /// without a null check, so it must already hold a value by the time an exit event can
        /// arrive.
        /// </summary>
        public CloseDialog closeDialogDelegate;
        private const string programFileName = "CS_GT_Framing_Machine_Export_(ML053).cs";
        public char separator;
        /// <summary>
        /// The culture's list separator, read once in the constructor. MainDialog_Shown and
        /// ChangesInUI turn it into the separator combo index: ";" gives 1 and anything else gives
        /// 0.
        /// </summary>
        private string listSeparator;
        /// <summary>
        /// Receives every setting from the control handlers and runs the export. It is created in
        /// the constructor before Default_UI, because the SelectedIndex assignments in Default_UI
        /// fire handlers that write into it.
        /// </summary>
        public SeldaNia SeldaNia;
        /// <summary>
        /// Static and public. RunExport replaces it with a new LogFile at the start of each run and
        /// writes it out in its finally block when at least one event has been recorded.
        /// </summary>
        public static LogFile logFile;
        /// <summary>
        /// Text lookup used for runtime messages and for localizing the form. It is created before
        /// Default_UI, which passes most combo items through privoRix.GetText.
        /// </summary>
        private PrivoRix privoRix;
        private List<Part> visiblePartsList = new List<Part>();
        private List<Beam> exportList = new List<Beam>();
        /// <summary>
        /// Equal to progressBar1.Maximum (1000), so ReportProgress(progressIncrements) fills the
        /// bar completely.
        /// </summary>
        int progressIncrements = 1000;

        /// <summary>
        /// Container for components that are disposed with the form. imageList1 is created with it,
        /// and Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// SaveLoad control docked at the top of the form. Its AttributesLoaded event runs
        /// ChangesInUI, so missing defaults are filled in again after an attribute file is loaded.
        /// </summary>
        private Tekla.Structures.Dialog.UIControls.SaveLoad userCategory;
        private System.Windows.Forms.HelpProvider theHelpProvider;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.TabPage tabPage_about;
        private System.Windows.Forms.TabPage tabPage_parameters;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.Button buttonExport;
        private System.Windows.Forms.Label date;
        private System.Windows.Forms.Label cr_company_name;
        private System.Windows.Forms.Label label_copyright;
        private System.Windows.Forms.PictureBox pictureBox_logo;
        private System.Windows.Forms.Button button_exportFile;
        private System.Windows.Forms.TextBox textBox_exportFilePath;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.GroupBox groupBox_output;
        private System.Windows.Forms.ComboBox comboBox_Separator;
        private System.Windows.Forms.ComboBox comboBox_contentType;
        private System.Windows.Forms.Label label_separator;
        private System.Windows.Forms.Label label_contentType;
        private System.Windows.Forms.ComboBox comboBox_selectAssmIndex;
        private System.Windows.Forms.Label label_select;
        private System.Windows.Forms.TextBox textBox_classListText;
        private System.Windows.Forms.Label label_classList;
        /// <summary>
        /// Runs the export off the UI thread. InitializeMyComponent turns on progress reporting and
        /// cancellation, and ReportProgress and CancelAsync throw InvalidOperationException unless
        /// those flags are set.
        /// </summary>
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        /// <summary>
        /// Maximum is 1000. In this class its Value changes only in
        /// backgroundWorker1_ProgressChanged, which clamps incoming values to 0..1000.
        /// </summary>
        public System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.GroupBox groupBox_machining;
        private System.Windows.Forms.TextBox attributefileNameTextBox1;
        private System.Windows.Forms.Label label_millNaming;
        private System.Windows.Forms.GroupBox groupBox_filter;
        private System.Windows.Forms.Button button_millFile;
        private System.Windows.Forms.TextBox textBox_exportMillFilePath;
        private System.Windows.Forms.SaveFileDialog saveFileDialog2;
        private System.Windows.Forms.Label label_millFile;
        private System.Windows.Forms.Label label_exportFile;
        private System.Windows.Forms.TextBox attributefileNameTextBox4;
        private System.Windows.Forms.Label label_exportMill;
        private System.Windows.Forms.Label label_exportNails;
        private System.Windows.Forms.Label label_nailsNaming;
        private System.Windows.Forms.ComboBox comboBox_exportMill;
        private System.Windows.Forms.ComboBox comboBox_exportNails;
        private System.Windows.Forms.Label label_Complete;
        private System.Windows.Forms.Label label_changeDirection;
        /// <summary>
        /// Image combo box. Index 0 sets SeldaNia.changeDirection to false, and any other index
        /// sets it to true.
        /// </summary>
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox comboBox_ChangeDirection;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.TabPage tabPage_fields;
        private System.Windows.Forms.GroupBox groupBox_fields;
        private System.Windows.Forms.GroupBox groupBox_header;
        private System.Windows.Forms.ComboBox comboBox_includeDoneField;
        private System.Windows.Forms.ComboBox comboBox_headerRowNumber;
        private System.Windows.Forms.Label label_includeDoneField;
        private System.Windows.Forms.Label label_headerRowNumber;
        private System.Windows.Forms.Label label_field1;
        private System.Windows.Forms.Label label_precisionHeader;
        private System.Windows.Forms.Label label_contentHeader;
        private System.Windows.Forms.Label label_fieldHeader;
        private System.Windows.Forms.ComboBox comboBox_includeHeader;
        private System.Windows.Forms.Label label_includeHeader;
        private System.Windows.Forms.ComboBox comboBox_field1Precision;
        private System.Windows.Forms.ComboBox comboBox_partType;
        private System.Windows.Forms.ComboBox comboBox_field7Precision;
        private System.Windows.Forms.ComboBox comboBox_field7ContentType;
        private System.Windows.Forms.Label label_field7;
        private System.Windows.Forms.ComboBox comboBox_field6Precision;
        private System.Windows.Forms.ComboBox comboBox_field6ContentType;
        private System.Windows.Forms.Label label_field6;
        private System.Windows.Forms.ComboBox comboBox_field5Precision;
        private System.Windows.Forms.ComboBox comboBox_field5ContentType;
        private System.Windows.Forms.Label label_field5;
        private System.Windows.Forms.ComboBox comboBox_field4Precision;
        private System.Windows.Forms.ComboBox comboBox_field4ContentType;
        private System.Windows.Forms.Label label_field4;
        private System.Windows.Forms.ComboBox comboBox_field3Precision;
        private System.Windows.Forms.ComboBox comboBox_field3ContentType;
        private System.Windows.Forms.Label label_field3;
        private System.Windows.Forms.ComboBox comboBox_field2Precision;
        private System.Windows.Forms.ComboBox comboBox_field2ContentType;
        private System.Windows.Forms.Label label_field2;
        private System.Windows.Forms.Label label_exclude;
        private System.Windows.Forms.TextBox attributefileNameTextBox2;
        /// <summary>
        /// Its TextChanged handler writes SeldaNia.resetPosY. It sits on the row of label_resetPosY
        /// (y 290 against the label's 293).
        /// </summary>
        private System.Windows.Forms.TextBox textBox_resetPosZ;
        /// <summary>
        /// Its TextChanged handler writes SeldaNia.resetPosX. It sits on the row of label_resetPosX
        /// at y 265.
        /// </summary>
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label_resetPosY;
        private System.Windows.Forms.Label label_resetPosX;
        private System.Windows.Forms.Label label_resetPos;

        /// <summary>
        /// Public getter and protected setter over ui. The constructor assigns it only after the
        /// model connection test succeeds.
        /// </summary>
        public Events TSEvents
        {
            get { return ui; }
            protected set { ui = value; }
        }

        /// <summary>
        /// Initializes the MainDialog class with settings for the UI and attributes
        /// in a Tekla Structures model.
        /// </summary>
        public MainDialog()
        {
            // Creates every control and wires its handlers, so the remaining constructor steps can
            // rely on date, cr_company_name and all the combo fields being non-null.
            InitializeMyComponent();
            // Tekla includes InitializeForm as the second standard line of code from Tekla.
            InitializeForm();

            // Next we pull in data for the Company Copyright on the Attribution tab. This is
            // from the library file and is received into the two controls.
            date.Text  = pelnovel.Constants.GetProtectedVersion();
            cr_company_name.Text    = ResourceStrings.LookupString(10284);

            // This line assume all applications will operate on
            // computer with the same separator.
            listSeparator = CultureInfo.CurrentCulture.TextInfo.ListSeparator;

            // Created before UIHelp and the connection test. GetConnectionStatus on this same
            // object decides which branch of the constructor runs.
            model = new Model();
            UIPosition uiPosition = new UIPosition(this);

            // Here we setup most of the link to the UI
            new pelnovel.UIHelp(this, theHelpProvider, userCategory, "Framing_Machine_Export_(ML053)_Help");

            // Double check that we are connected to Tekla.
            if (model.GetConnectionStatus())
            {
                // Exit chain: TeklaStructuresExit calls TSEvents_TeklaExit, which calls
                // closeDialogDelegate, which is CloseMyDialog, which moves Close onto the form's
                // thread.
                closeDialogDelegate = new CloseDialog(CloseMyDialog);
                TSEvents = new Events();
                TSEvents.TeklaStructuresExit += new Events.TeklaStructuresExitDelegate(delegate() { TSEvents_TeklaExit(); });
                // Register starts delivery of the subscribed Tekla events. MainDialog_FormClosed
                // calls UnRegister so those events no longer reach a closed form.
                TSEvents.Register();

                // privoRix has to exist before Localize and before Default_UI, because both use it
                // straight away.
                privoRix = new PrivoRix(ResourceStrings.LookupString(10291));
                privoRix.Localize(this);

                // Must come before Default_UI, because the field handlers fired there write into
                // SeldaNia and its ContentField members.
                SeldaNia = new SeldaNia();
                // Fills and preselects the field combos. Each SelectedIndex assignment fires its
                // handler, so SeldaNia receives its first content types and precisions at this
                // point.
                Default_UI();

            }
            else
            {
                // Without a connection the user sees an error and Environment.Exit(-1) ends the
                // whole process with exit code -1. Nothing after this in the constructor runs, and
                // the form is never shown.
                MessageBox.Show(ResourceStrings.LookupString(10730), ResourceStrings.LookupString(10647), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                System.Environment.Exit(-1);
            }
        }


        /// <summary>
        /// Closes through Invoke so Close runs on the thread that owns the form's handle, whatever
        /// thread raises the exit event. Invoke returns only after Close has run.
        /// </summary>
        public void CloseMyDialog()
        {
            Invoke(new MethodInvoker(this.Close));
        }

        /// <summary>
        /// Signature of closeDialogDelegate: no parameters and no return value, matching
        /// CloseMyDialog.
        /// </summary>
        public delegate void CloseDialog();

        #region Button(s)

        /// <summary>
        /// Starts the export on backgroundWorker1. A click while the worker is still busy does
        /// nothing, so this button never starts overlapping exports.
        /// </summary>
        private void buttonExport_Click(object sender, EventArgs e)
        {
            try
            {
                // RunWorkerAsync throws InvalidOperationException on a running worker. The IsBusy
                // test stops a second click from ever reaching that call.
                if (!backgroundWorker1.IsBusy)
                {
                    backgroundWorker1.RunWorkerAsync();
                }
            }
            catch (Exception ex)
            {
                // Only errors raised while starting the worker land here. Exceptions thrown during
                // the export itself are caught inside RunExport on the worker thread.
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }
            finally
            {
                // make sure any changes to the Tekla model is updated in the screen
                model.CommitChanges();
            }
        }

        /// <summary>
        /// Fills the seven content combos (comboBox_partType for field 1, then fields 2 to 7) from
        /// Constants.cellContent and the seven precision combos with 0 to 2. It then preselects any
        /// combo that still has no selection. A selection made earlier is left as it is.
        /// </summary>
        private void Default_UI()
        {
            // Every content combo gets the same item list in the same order. An index therefore
            // means the same content type in every row, which lets GeometryHelpers.ToContentType
            // map any of them.
            for (int i = 0; i < Constants.cellContent.Length; i++)
            {
                string item = Constants.cellContent[i];

                // The condition is true for every index except 1 and 2. For a five-entry
                // cellContent, entries 0, 3 and 4 are translated and entries 1 and 2 are added
                // unchanged; the order, and so each index, stays the same.
                if (i < 1 || i > 2)
                {
                    item = privoRix.GetText(item);
                }

                comboBox_partType.Items.Add(item);
                comboBox_field2ContentType.Items.Add(item);
                comboBox_field3ContentType.Items.Add(item);
                comboBox_field4ContentType.Items.Add(item);
                comboBox_field5ContentType.Items.Add(item);
                comboBox_field6ContentType.Items.Add(item);
                comboBox_field7ContentType.Items.Add(item);

            }

            // Items are the integers 0, 1 and 2, so a precision combo's SelectedIndex equals the
            // number it shows. The precision handlers store SelectedIndex directly for this
            // reason.
            for (int i = 0; i <= 2; i++)
            {
                comboBox_field1Precision.Items.Add(i);
                comboBox_field2Precision.Items.Add(i);
                comboBox_field3Precision.Items.Add(i);
                comboBox_field4Precision.Items.Add(i);
                comboBox_field5Precision.Items.Add(i);
                comboBox_field6Precision.Items.Add(i);
                comboBox_field7Precision.Items.Add(i);

            }

            // SelectedIndex is -1 until something is chosen. Setting it here fires the matching
            // SelectedIndexChanged handler, which copies the value into SeldaNia.
            if (comboBox_headerRowNumber.SelectedIndex < 0)
            {
                // Index 1 of the five header-row items is the default.
                // comboBox_headerRowNumber_SelectedIndexChanged stores that index in
                // SeldaNia.headerRowNum.
                comboBox_headerRowNumber.SelectedIndex = 1;
            }

            if (comboBox_includeDoneField.SelectedIndex < 0)
            {
                // Index 0 is read as true in comboBox_includeDoneField_SelectedIndexChanged, so
                // the done field is included by default.
                comboBox_includeDoneField.SelectedIndex = 0;
            }

            if (comboBox_includeHeader.SelectedIndex < 0)
            {
                // Index 0 is read as true in comboBox_includeHeader_SelectedIndexChanged_1, so the
                // header is included by default.
                comboBox_includeHeader.SelectedIndex = 0;
            }

            if (comboBox_partType.SelectedIndex < 0)
            {
                // Field 1 starts at content index 0. Because 0 is neither 1 nor 2,
                // comboBox_partType_SelectedIndexChanged disables field 1's precision combo.
                comboBox_partType.SelectedIndex = 0;
            }

            if (comboBox_field1Precision.SelectedIndex < 0)
            {
                comboBox_field1Precision.SelectedIndex = 0;
            }

            if (comboBox_field2Precision.SelectedIndex < 0)
            {
                comboBox_field2Precision.SelectedIndex = 0;
            }

            if (comboBox_field2ContentType.SelectedIndex < 0)
            {
                // Fields 2 to 7 default to content indices 1 to 6, so field N starts at index N-1.
                // This needs cellContent to hold at least seven entries; with fewer, the
                // assignment for field 7 throws ArgumentOutOfRangeException.
                comboBox_field2ContentType.SelectedIndex = 1;
            }

            if (comboBox_field3Precision.SelectedIndex < 0)
            {
                comboBox_field3Precision.SelectedIndex = 0;
            }

            if (comboBox_field3ContentType.SelectedIndex < 0)
            {
                // With these defaults, field 2 (index 1) and field 3 (index 2) start with
                // precision enabled, and fields 4 to 7 start with it disabled.
                comboBox_field3ContentType.SelectedIndex = 2;
            }

            if (comboBox_field4Precision.SelectedIndex < 0)
            {
                comboBox_field4Precision.SelectedIndex = 0;
            }

            if (comboBox_field4ContentType.SelectedIndex < 0)
            {
                comboBox_field4ContentType.SelectedIndex = 3;
            }

            if (comboBox_field5Precision.SelectedIndex < 0)
            {
                comboBox_field5Precision.SelectedIndex = 0;
            }

            if (comboBox_field5ContentType.SelectedIndex < 0)
            {
                comboBox_field5ContentType.SelectedIndex = 4;
            }

            if (comboBox_field6Precision.SelectedIndex < 0)
            {
                comboBox_field6Precision.SelectedIndex = 0;
            }

            if (comboBox_field6ContentType.SelectedIndex < 0)
            {
                comboBox_field6ContentType.SelectedIndex = 5;
            }

            if (comboBox_field7ContentType.SelectedIndex < 0)
            {
                comboBox_field7ContentType.SelectedIndex = 6;
            }

            if (comboBox_field7Precision.SelectedIndex < 0)
            {
                comboBox_field7Precision.SelectedIndex = 0;
            }

        }

        /// <summary>
        /// Runs on a thread-pool thread. The pelnovel.Security instance gets the two lookup strings
        /// before ObtainPermission is called. A false result ends the method without exporting, and
        /// RunWorkerCompleted still runs and shows the completion text.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            pelnovel.Security security = pelnovel.Security.GetInstance();
            security.SecretProgramNameString = ResourceStrings.LookupString(10662);
            security.SecretVersionNumberString = ResourceStrings.LookupString(16309);

            if (security.ObtainPermission())
            {
                RunExport();
            }
        }

        /// <summary>
        /// The export the licence check guards: the work plane is set to global, SeldaNia exports the assemblies,
        /// the plane is restored and the log is written.
        /// </summary>
        public void RunExport()
        {
                // Every step from the status text to restoring the plane is inside try. A failure
                // at any step therefore leads to the message box, an ERROR log entry and a full
                // progress bar.
                try
                {
                    // UpdateStatusLabel uses Invoke, not BeginInvoke, so this worker thread waits
                    // until the UI thread has set the label.
                    UpdateStatusLabel(privoRix.GetText(ResourceStrings.LookupString(10591)));
                    // Sets the bar back to 0 at the start of each run, because a previous run
                    // leaves it at 1000.
                    backgroundWorker1.ReportProgress(0);

                    // The current plane is saved so it can be set back after the export. While
                    // NewPlane is active, coordinates read from the model are global.
                    Tekla.Structures.Model.TransformationPlane CurrentPlane = model.GetWorkPlaneHandler().GetCurrentTransformationPlane();
                    TransformationPlane NewPlane = new TransformationPlane();
                    model.GetWorkPlaneHandler().SetCurrentTransformationPlane(NewPlane);

                    // The log goes in the model's export folder. For example, ModelPath
                    // C:\Models\M1 and folder name F give C:\Models\M1\F. ChangesInUI creates that
                    // folder during Load.
                    logFile = new LogFile(Path.Combine(model.GetInfo().ModelPath, Constants.defaultFolderName), privoRix);
                    // SeldaNia_Run gets the worker along with the model and privoRix. Any progress
                    // it reports passes through backgroundWorker1_ProgressChanged and is clamped
                    // there like the values sent here.
                    SeldaNia.SeldaNia_Run(model, privoRix, backgroundWorker1);

                    // Restores the plane saved above before committing, so later work in Tekla
                    // uses the user's own work plane again.
                    model.GetWorkPlaneHandler().SetCurrentTransformationPlane(CurrentPlane);
                    model.CommitChanges();
                    // 1000 fills the bar. The finally block reports 1000 again, which leaves it
                    // unchanged.
                    backgroundWorker1.ReportProgress(progressIncrements);
                }
                catch (Exception ee)
                {
                    // When RunExport is called from DoWork it runs on the worker thread and
                    // InvokeRequired is true. The message box is then posted to the UI thread with
                    // BeginInvoke, and the worker goes on without waiting for the user to close
                    // it.
                    if (this.InvokeRequired)
                    {
                        this.BeginInvoke(new MethodInvoker(MessageBoxWorked));
                    }
                    else
                        System.Windows.Forms.MessageBox.Show(this, privoRix.GetText("MainDialog_Export_Problem"));
                    // The bar is filled on failure as well, so a failed run also ends at 1000.
                    backgroundWorker1.ReportProgress(progressIncrements);
                    // Records the failure as an ERROR event, with the exception message appended
                    // after the translated text.
                    logFile.AddEvent(Constants.eventTypes.ERROR, privoRix.GetText("MainDialog_Export_Problem") + " -- System Exception:" + ee.Message);

                }
                finally
                {
                    // The log is written only when at least one event was recorded. A run with an
                    // empty logEvents list writes no file here.
                    if (logFile.logEvents.Count > 0)
                    {
                        logFile.WriteLogFile();
                    }
                    // Wrap up and conclude.
                    backgroundWorker1.ReportProgress(progressIncrements);
                }
        }

        /// <summary>
        /// Target of the BeginInvoke in RunExport's catch block. It runs on the UI thread with the
        /// form as owner, so the box is modal to this dialog.
        /// </summary>
        private void MessageBoxWorked()
        {
            System.Windows.Forms.MessageBox.Show(this, privoRix.GetText("MainDialog_Export_Problem"));
        }

        /// <summary>
        /// Sets label_Complete from any thread. Invoke runs the delegate on the label's thread and
        /// returns after it has finished. When called from the UI thread, as in RunWorkerCompleted,
        /// the delegate runs directly.
        /// </summary>
        private void UpdateStatusLabel(string message)
        {
            this.label_Complete.Invoke((MethodInvoker)delegate
            {
                this.label_Complete.Text = message;
            });
        }

        /// <summary>
        /// Brings the Tekla main window to the front, then requests cancellation and closes.
        /// CancelAsync only sets CancellationPending. RunExport itself never reads it, so whether
        /// an export stops depends on code that checks the worker.
        /// </summary>
        private void buttonClose_Click(object sender, EventArgs e)
        {
            Tekla.Structures.IMainWindow currentTS = Tekla.Structures.TeklaStructures.MainWindow;
            currentTS.Activate();
            backgroundWorker1.CancelAsync();

            // Close raises FormClosed, whose handler calls CancelAsync again and unregisters the
            // Tekla events.
            Close();
        }

        // handle button click event to select the file to export
        private void button_exportFile_Click(object sender, EventArgs e)
        {
            // c and saveFileDialog1 are the same object, so the title set through c appears on the
            // dialog opened below.
            SaveFileDialog c = saveFileDialog1;
            string s = privoRix.GetText(Constants.fileDialogTitle);

            c.Title = s;
            // Starts browsing in the model folder, not in the folder of the path currently in the
            // text box.
            saveFileDialog1.InitialDirectory = model.GetInfo().ModelPath;
            saveFileDialog1.Filter = ResourceStrings.LookupString(10622);
            // Only the file name without extension is preset. For example,
            // C:\Models\M1\F\parts.csv becomes parts, and the folder shown comes from
            // InitialDirectory.
            saveFileDialog1.FileName = Path.GetFileNameWithoutExtension(textBox_exportFilePath.Text);

            DialogResult dr = saveFileDialog1.ShowDialog(this);
            // Cancel leaves the path as it was. On OK, setting Text fires
            // textBox_exportFilePath_TextChanged, which copies the new path into
            // SeldaNia.exportFilePath.
            if (dr == DialogResult.OK)
            {
                textBox_exportFilePath.Text = saveFileDialog1.FileName;
                textBox_exportFilePath.Select();
            }
        }

        #endregion

        #region General control(s)

        /// <summary>
        /// After the SaveLoad control loads an attribute file, ChangesInUI fills any text box still
        /// at DEF_STR and any combo with no selection. It also resets the separator from the
        /// culture.
        /// </summary>
        private void userCategory_AttributesLoaded(object sender, EventArgs e)
        {
            ChangesInUI();
        }

        /// <summary>
        /// Runs after Load, when the form is first displayed. It repeats part of ChangesInUI and
        /// also sets the class-list default, which ChangesInUI does not handle.
        /// </summary>
        private void MainDialog_Shown(object sender, EventArgs e)
        {
            // if not file existed, this is a new run. set defaults
            if (this.textBox_exportFilePath.Text == pelnovel.Constants.DEF_STR)
            {
                // For example, ModelPath C:\Models\M1 with folder F and file E gives
                // C:\Models\M1\F\E. The folder itself is created by ChangesInUI during Load, not
                // here.
                string flePath = model.GetInfo().ModelPath + Path.DirectorySeparatorChar +
                    Constants.defaultFolderName + Path.DirectorySeparatorChar + Constants.defaultExportFileName;
                // Writes the path both to the bound attribute and to the visible text, so the two
                // agree. The Text change also fires textBox_exportFilePath_TextChanged.
                SetAttributeValue(this.textBox_exportFilePath, flePath);
                this.textBox_exportFilePath.Text = flePath;
            }

            // if not file existed, this is a new run. set defaults
            if (this.textBox_exportMillFilePath.Text == pelnovel.Constants.DEF_STR)
            {
                string flePath = model.GetInfo().ModelPath + Path.DirectorySeparatorChar +
                    Constants.defaultFolderName + Path.DirectorySeparatorChar + Constants.defaultMillExportFileName;
                SetAttributeValue(this.textBox_exportMillFilePath, flePath);
                this.textBox_exportMillFilePath.Text = flePath;
            }

            // Not guarded by a selection test: the separator is reset from listSeparator every
            // time, so a separator stored in a loaded attribute file is replaced. A culture such
            // as de-DE with ";" gives index 1; "," or any other separator gives 0.
            int separIndex = 0;
            if (listSeparator == ";")
                separIndex = 1;

            SetAttributeValue(this.comboBox_Separator, separIndex);
            this.comboBox_Separator.SelectedIndex = separIndex;

            // Unlike ChangesInUI, this method also gives the class filter its default when the
            // text box still holds DEF_STR.
            if (this.textBox_classListText.Text == pelnovel.Constants.DEF_STR)
            {
                SetAttributeValue(this.textBox_classListText, Constants.defaultClass);
                this.textBox_classListText.Text = Constants.defaultClass;
            }
            // Index 0 enables the mill naming box and sets SeldaNia.exportMill to true through the
            // combo's handler.
            if (this.comboBox_exportMill.SelectedIndex < 0)
            {
                SetAttributeValue(this.comboBox_exportMill, 0);
                this.comboBox_exportMill.SelectedIndex = 0;
            }
            if (this.comboBox_exportNails.SelectedIndex < 0)
            {
                SetAttributeValue(this.comboBox_exportNails, 0);
                this.comboBox_exportNails.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Wired to textBox_classListText, not to one of the attributefileNameTextBox controls. It
        /// copies the class list into SeldaNia.classListText on every text change.
        /// </summary>
        private void attributefileNameTextBox_TextChanged(object sender, EventArgs e)
        {
            SeldaNia.classListText = this.textBox_classListText.Text;
        }

        /// <summary>
        /// Copies the exclude list into SeldaNia.excludeListText on every change.
        /// </summary>
        private void attributefileNameTextBox2_TextChanged(object sender, EventArgs e)
        {
            SeldaNia.excludeListText = attributefileNameTextBox2.Text;
        }


        /// <summary>
        /// Shared default-filling routine, run on Load and after an attribute file is loaded. It
        /// makes sure the export folder exists. Then, for each setting still empty (DEF_STR text or
        /// SelectedIndex -1), it writes the default to both the attribute and the control, using
        /// the same indices as Default_UI.
        /// </summary>
        private void ChangesInUI()
        {
            string flePath = model.GetInfo().ModelPath + Path.DirectorySeparatorChar +
                Constants.defaultFolderName;

            // ensure path exist
            if (!Directory.Exists(flePath))
            {
                // CreateDirectory also creates any missing parent folders. If it fails, for
                // example for lack of access rights, it throws out of ChangesInUI and so out of
                // Load or AttributesLoaded.
                DirectoryInfo d = Directory.CreateDirectory(flePath);
            }
            // flePath now names the export file inside the folder just checked.
            flePath = flePath + Path.DirectorySeparatorChar + Constants.defaultExportFileName;

            // if not file existed, this is a new run. set defaults
            if (this.textBox_exportFilePath.Text == pelnovel.Constants.DEF_STR)
            {
                SetAttributeValue(this.textBox_exportFilePath, flePath);
                this.textBox_exportFilePath.Text = flePath;
            }

            // Rebuilt from ModelPath, because flePath had the export file name appended above.
            flePath = model.GetInfo().ModelPath + Path.DirectorySeparatorChar + Constants.defaultFolderName;
            flePath = flePath + Path.DirectorySeparatorChar + Constants.defaultMillExportFileName;

            // if not file existed, this is a new run. set defaults
            if (this.textBox_exportMillFilePath.Text == pelnovel.Constants.DEF_STR)
            {
                SetAttributeValue(this.textBox_exportMillFilePath, flePath);
                this.textBox_exportMillFilePath.Text = flePath;
            }

            // Same culture rule as in MainDialog_Shown: ";" gives 1, anything else gives 0,
            // whatever value was loaded.
            int separIndex = 0;
            if (listSeparator == ";")
                separIndex = 1;

            SetAttributeValue(this.comboBox_Separator, separIndex);
            this.comboBox_Separator.SelectedIndex = separIndex;

            // Index 0 enables the matching naming text box through the combo's handler; the same
            // holds for the nails combo below.
            if (this.comboBox_exportMill.SelectedIndex < 0)
            {
                SetAttributeValue(this.comboBox_exportMill, 0);
                this.comboBox_exportMill.SelectedIndex = 0;
            }
            if (this.comboBox_exportNails.SelectedIndex < 0)
            {
                SetAttributeValue(this.comboBox_exportNails, 0);
                this.comboBox_exportNails.SelectedIndex = 0;
            }

            // a kind of hack to reset some disaplyed values.
            if (this.tabControl1.SelectedIndex != 1)
            {
                // From tab 0 or 2, the control switches to tab 1 (the fields page, the second page
                // added to tabControl1) and then back to the tab it started on. This makes the
                // fields page current once. When tab 1 is already current, nothing changes.
                int selectedIndex = this.tabControl1.SelectedIndex;
                this.tabControl1.SelectedIndex = 1;
                this.tabControl1.SelectedIndex = selectedIndex;
            }

            // The field defaults below use the same indices as Default_UI, but they also store
            // each one through SetAttributeValue, which Default_UI does not do.
            if (this.comboBox_headerRowNumber.SelectedIndex < 0)
            {
                SetAttributeValue(this.comboBox_headerRowNumber, 1);
                this.comboBox_headerRowNumber.SelectedIndex = 1;
            }

            if (this.comboBox_includeDoneField.SelectedIndex < 0)
            {
                SetAttributeValue(this.comboBox_includeDoneField, 0);
                this.comboBox_includeDoneField.SelectedIndex = 0;
            }

            if (this.comboBox_includeHeader.SelectedIndex < 0)
            {
                SetAttributeValue(this.comboBox_includeHeader, 0);
                this.comboBox_includeHeader.SelectedIndex = 0;
            }

            if (this.comboBox_partType.SelectedIndex < 0)
            {
                SetAttributeValue(this.comboBox_partType, 0);
                this.comboBox_partType.SelectedIndex = 0;
            }

            if (this.comboBox_field1Precision.SelectedIndex < 0)
            {
                SetAttributeValue(this.comboBox_field1Precision, 0);
                this.comboBox_field1Precision.SelectedIndex = 0;
            }

            if (this.comboBox_field2Precision.SelectedIndex < 0)
            {
                SetAttributeValue(this.comboBox_field2Precision, 0);
                this.comboBox_field2Precision.SelectedIndex = 0;
            }

            if (this.comboBox_field2ContentType.SelectedIndex < 0)
            {
                // Same rule as Default_UI: field N gets content index N-1 for N from 2 to 7, and
                // precision index 0.
                SetAttributeValue(this.comboBox_field2ContentType, 1);
                this.comboBox_field2ContentType.SelectedIndex = 1;
            }

            if (this.comboBox_field3Precision.SelectedIndex < 0)
            {
                SetAttributeValue(this.comboBox_field3Precision, 0);
                this.comboBox_field3Precision.SelectedIndex = 0;
            }

            if (this.comboBox_field3ContentType.SelectedIndex < 0)
            {
                SetAttributeValue(this.comboBox_field3ContentType, 2);
                this.comboBox_field3ContentType.SelectedIndex = 2;
            }

            if (this.comboBox_field4Precision.SelectedIndex < 0)
            {
                SetAttributeValue(this.comboBox_field4Precision, 0);
                this.comboBox_field4Precision.SelectedIndex = 0;
            }

            if (this.comboBox_field4ContentType.SelectedIndex < 0)
            {
                SetAttributeValue(this.comboBox_field4ContentType, 3);
                this.comboBox_field4ContentType.SelectedIndex = 3;
            }

            if (this.comboBox_field5Precision.SelectedIndex < 0)
            {
                SetAttributeValue(this.comboBox_field5Precision, 0);
                this.comboBox_field5Precision.SelectedIndex = 0;
            }

            if (this.comboBox_field5ContentType.SelectedIndex < 0)
            {
                SetAttributeValue(this.comboBox_field5ContentType, 4);
                this.comboBox_field5ContentType.SelectedIndex = 4;
            }

            if (this.comboBox_field6Precision.SelectedIndex < 0)
            {
                SetAttributeValue(this.comboBox_field6Precision, 0);
                this.comboBox_field6Precision.SelectedIndex = 0;
            }

            if (this.comboBox_field6ContentType.SelectedIndex < 0)
            {
                SetAttributeValue(this.comboBox_field6ContentType, 5);
                this.comboBox_field6ContentType.SelectedIndex = 5;
            }

            if (this.comboBox_field7ContentType.SelectedIndex < 0)
            {
                SetAttributeValue(this.comboBox_field7ContentType, 6);
                this.comboBox_field7ContentType.SelectedIndex = 6;
            }

            if (this.comboBox_field7Precision.SelectedIndex < 0)
            {
                SetAttributeValue(this.comboBox_field7Precision, 0);
                this.comboBox_field7Precision.SelectedIndex = 0;
            }

        }

        /// <summary>
        /// Requests cancellation and stops the Tekla events from reaching the closed form. TSEvents
        /// is null only if the constructor's connected branch never ran.
        /// </summary>
        private void MainDialog_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                backgroundWorker1.CancelAsync();
                if (TSEvents != null)
                {
                    TSEvents.UnRegister();
                }
            }
            catch (Exception ee)
            {
                // Errors raised while cancelling or unregistering are shown to the user, with the
                // exception message appended, instead of being thrown from the close event.
                System.Windows.Forms.MessageBox.Show(privoRix.GetText("MainDialog_Shown_Problem") + ee.Message);
            }
        }

        /// <summary>
        /// Called through the registered exit event. It hands off to closeDialogDelegate, which
        /// moves Close onto the form's thread.
        /// </summary>
        private void TSEvents_TeklaExit()
        {
            closeDialogDelegate();
        }

        #endregion


        #region details Control(s)

        /// <summary>
        /// Runs on the UI thread for each ReportProgress call. Assigning Value outside
        /// Minimum..Maximum throws ArgumentOutOfRangeException, so the value is clamped first. With
        /// Maximum 1000: 400 stays 400, 1500 becomes 1000 and -5 becomes 0.
        /// </summary>
        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            int progressPercentage = e.ProgressPercentage;

            if (progressPercentage >= 0)
            {
                if (e.ProgressPercentage <= progressBar1.Maximum)
                {
                    progressBar1.Value = e.ProgressPercentage;

                } else
                {
                    progressBar1.Value = progressBar1.Maximum;
                }
            } else
                progressBar1.Value = 0;
        }

        /// <summary>
        /// Runs on the UI thread after DoWork returns. A cancelled run puts the bar back to 0. The
        /// completion text is shown in every case, including refused permission and a failure
        /// caught in RunExport.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            bool cancelled = e.Cancelled;

            if (cancelled)
            {
                progressBar1.Value = 0;
            }
            UpdateStatusLabel(privoRix.GetText("MainDialog_Export_Complete"));
        }

        /// <summary>
        /// Stores the raw index of the two-item selection combo, or -1 if the selection is cleared.
        /// </summary>
        private void comboBox_selectAssmIndex_SelectedIndexChanged(object sender, EventArgs e)
        {
            SeldaNia.selectAssmIndex = comboBox_selectAssmIndex.SelectedIndex;
        }

        /// <summary>
        /// Stores the index, 0 to 3, of the four content filter items in comboBox_contentType.
        /// </summary>
        private void comboBox_includeHeader_SelectedIndexChanged(object sender, EventArgs e)
        {
            SeldaNia.contentTypeIndex = comboBox_contentType.SelectedIndex;
        }
        /// <summary>
        /// Stores 0 or 1. These match the indices that MainDialog_Shown and ChangesInUI derive from
        /// the culture's list separator.
        /// </summary>
        private void comboBox_Separator_SelectedIndexChanged(object sender, EventArgs e)
        {
            SeldaNia.separIndex = comboBox_Separator.SelectedIndex;
        }

        /// <summary>
        /// Keeps SeldaNia.exportFilePath equal to the text box, whether the user types it or a file
        /// dialog or default sets it.
        /// </summary>
        private void textBox_exportFilePath_TextChanged(object sender, EventArgs e)
        {
            SeldaNia.exportFilePath = textBox_exportFilePath.Text;
        }



        /// <summary>
        /// Stores the index, 0 to 4, of the five header-row items. The default index 1 is set in
        /// Default_UI and ChangesInUI.
        /// </summary>
        private void comboBox_headerRowNumber_SelectedIndexChanged(object sender, EventArgs e)
        {
            SeldaNia.headerRowNum = comboBox_headerRowNumber.SelectedIndex;
        }

        /// <summary>
        /// Index 0 maps to true. Index 1, and -1 when nothing is selected, map to false.
        /// </summary>
        private void comboBox_includeDoneField_SelectedIndexChanged(object sender, EventArgs e)
        {
            SeldaNia.includeDoneField = comboBox_includeDoneField.SelectedIndex == 0 ? true : false;
        }

        /// <summary>
        /// Same mapping as the done field: only index 0 includes the header.
        /// </summary>
        private void comboBox_includeHeader_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            SeldaNia.includeHeader = comboBox_includeHeader.SelectedIndex == 0 ? true : false;
        }

        /// <summary>
        /// SelectedIndex 0 to 2 is also the digit count the combo shows. -1 would be stored if the
        /// selection were cleared.
        /// </summary>
        private void comboBox_field1Precision_SelectedIndexChanged(object sender, EventArgs e)
        {
            SeldaNia.ContentField1.precision = comboBox_field1Precision.SelectedIndex;
        }

        private void comboBox_field2Precision_SelectedIndexChanged(object sender, EventArgs e)
        {
            SeldaNia.ContentField2.precision = comboBox_field2Precision.SelectedIndex;
        }

        private void comboBox_field3Precision_SelectedIndexChanged(object sender, EventArgs e)
        {
            SeldaNia.ContentField3.precision = comboBox_field3Precision.SelectedIndex;
        }

        private void comboBox_field4Precision_SelectedIndexChanged(object sender, EventArgs e)
        {
            SeldaNia.ContentField4.precision  = comboBox_field4Precision.SelectedIndex;
        }

        private void comboBox_field5Precision_SelectedIndexChanged(object sender, EventArgs e)
        {
            SeldaNia.ContentField5.precision = comboBox_field5Precision.SelectedIndex;
        }

        private void comboBox_field6Precision_SelectedIndexChanged(object sender, EventArgs e)
        {
            SeldaNia.ContentField6.precision = comboBox_field6Precision.SelectedIndex;
        }

        private void comboBox_field7Precision_SelectedIndexChanged(object sender, EventArgs e)
        {
            SeldaNia.ContentField7.precision = comboBox_field7Precision.SelectedIndex;
        }
        #endregion

        /// <summary>
        /// Stored as raw text with no parsing here, so empty or non-numeric input reaches
        /// SeldaNia.resetPosX unchanged.
        /// </summary>
        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            SeldaNia.resetPosX = textBox1.Text;
        }

        /// <summary>
        /// Keeps SeldaNia.exportMillFilePath equal to the text box, including changes made by
        /// button_millFile_Click and the defaults.
        /// </summary>
        private void textBox_exportMillFilePath_TextChanged(object sender, EventArgs e)
        {
            SeldaNia.exportMillFilePath = textBox_exportMillFilePath.Text;
        }

        /// <summary>
        /// The mill naming list is copied as typed. The box is disabled whenever
        /// comboBox_exportMill is not at index 0.
        /// </summary>
        private void attributefileNameTextBox1_TextChanged(object sender, EventArgs e)
        {
            SeldaNia.millNamingList = attributefileNameTextBox1.Text;
        }

        // handle button click event to select the mill file to export
        private void button_millFile_Click(object sender, EventArgs e)
        {
            // Same flow as button_exportFile_Click, but with saveFileDialog2 and the mill path. On
            // OK, textBox_exportMillFilePath_TextChanged passes the new path to SeldaNia.
            SaveFileDialog c = saveFileDialog2;
            string s = privoRix.GetText(Constants.fileDialogTitle);

            c.Title = s;
            saveFileDialog2.InitialDirectory = model.GetInfo().ModelPath;
            saveFileDialog2.Filter = ResourceStrings.LookupString(10622);
            saveFileDialog2.FileName = Path.GetFileNameWithoutExtension(textBox_exportMillFilePath.Text);

            DialogResult dr = saveFileDialog2.ShowDialog(this);
            if (dr == DialogResult.OK)
            {
                textBox_exportMillFilePath.Text = saveFileDialog2.FileName;
                textBox_exportMillFilePath.Select();
            }
        }


        /// <summary>
        /// Load fires before the form is first shown. By the time MainDialog_Shown runs its own
        /// checks, ChangesInUI has already created the export folder and filled the defaults.
        /// </summary>
        private void MainDialog_Load(object sender, EventArgs e)
        {
            ChangesInUI();
        }

        /// <summary>
        /// Index 0 enables attributefileNameTextBox4 and sets exportNails to true. Index 1, or -1
        /// for no selection, disables the box and sets false. A disabled box keeps its text, and
        /// SeldaNia.nailsNamingList keeps its last value.
        /// </summary>
        private void comboBox_exportNails_SelectedIndexChanged(object sender, EventArgs e)
        {
            int idxExport = this.comboBox_exportNails.SelectedIndex;

            if (idxExport == 0)
            {
                this.attributefileNameTextBox4.Enabled = true;
                SeldaNia.exportNails  = true;

            } else
            {
                this.attributefileNameTextBox4.Enabled = false;
                SeldaNia.exportNails = false;
            }
        }

        /// <summary>
        /// Same rule for milling: only index 0 enables attributefileNameTextBox1 and sets
        /// SeldaNia.exportMill to true.
        /// </summary>
        private void comboBox_exportMill_SelectedIndexChanged(object sender, EventArgs e)
        {
            int idxExport = this.comboBox_exportMill.SelectedIndex;

            if (idxExport == 0)
            {
                this.attributefileNameTextBox1.Enabled = true;
                SeldaNia.exportMill = true;

            }
            else
            {
                this.attributefileNameTextBox1.Enabled = false;
                SeldaNia.exportMill = false;
            }
        }

        /// <summary>
        /// Copies the nails naming list into SeldaNia on every change, even while the box is
        /// disabled by a programmatic text change.
        /// </summary>
        private void attributefileNameTextBox4_TextChanged(object sender, EventArgs e)
        {
            SeldaNia.nailsNamingList = attributefileNameTextBox4.Text;
        }

        /// <summary>
        /// Index 0 gives false, and any other index gives true.
        /// </summary>
        private void comboBox_ChangeDirection_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox_ChangeDirection.SelectedIndex == 0)
            {
                SeldaNia.changeDirection = false;
            } else
            {
                SeldaNia.changeDirection = true;
            }
        }

        /// <summary>
        /// Precision is enabled only for content indices 1 and 2, the two entries Default_UI adds
        /// untranslated. For any other index, field 1's precision combo is disabled, but the stored
        /// precision keeps its last value. ToContentType converts the index into SeldaNia's content
        /// type.
        /// </summary>
        private void comboBox_partType_SelectedIndexChanged(object sender, EventArgs e)
        {
            comboBox_field1Precision.Enabled = (this.comboBox_partType.SelectedIndex == 1 || this.comboBox_partType.SelectedIndex == 2);
            SeldaNia.ContentField1.contentType = GeometryHelpers.ToContentType(this.comboBox_partType.SelectedIndex);
        }

        /// <summary>
        /// Same rule for field 2. For example, choosing index 2 enables comboBox_field2Precision
        /// and choosing index 4 disables it. Fields 3 to 7 below follow the same pattern.
        /// </summary>
        private void comboBox_field2ContentType_SelectedIndexChanged(object sender, EventArgs e)
        {
            comboBox_field2Precision.Enabled = (this.comboBox_field2ContentType.SelectedIndex == 1 || this.comboBox_field2ContentType.SelectedIndex == 2);
            SeldaNia.ContentField2.contentType = GeometryHelpers.ToContentType(this.comboBox_field2ContentType.SelectedIndex);
        }

        private void comboBox_field3ContentType_SelectedIndexChanged(object sender, EventArgs e)
        {
            comboBox_field3Precision.Enabled = (this.comboBox_field3ContentType.SelectedIndex == 1 || this.comboBox_field3ContentType.SelectedIndex == 2);
            SeldaNia.ContentField3.contentType = GeometryHelpers.ToContentType(this.comboBox_field3ContentType.SelectedIndex);
        }

        private void comboBox_field4ContentType_SelectedIndexChanged(object sender, EventArgs e)
        {
            comboBox_field4Precision.Enabled = (this.comboBox_field4ContentType.SelectedIndex == 1 || this.comboBox_field4ContentType.SelectedIndex == 2);
            SeldaNia.ContentField4.contentType = GeometryHelpers.ToContentType(this.comboBox_field4ContentType.SelectedIndex);
        }

        private void comboBox_field5ContentType_SelectedIndexChanged(object sender, EventArgs e)
        {
            comboBox_field5Precision.Enabled = (this.comboBox_field5ContentType.SelectedIndex == 1 || this.comboBox_field5ContentType.SelectedIndex == 2);
            SeldaNia.ContentField5.contentType = GeometryHelpers.ToContentType(this.comboBox_field5ContentType.SelectedIndex);
        }

        private void comboBox_field6ContentType_SelectedIndexChanged(object sender, EventArgs e)
        {
            comboBox_field6Precision.Enabled = (this.comboBox_field6ContentType.SelectedIndex == 1 || this.comboBox_field6ContentType.SelectedIndex == 2);
            SeldaNia.ContentField6.contentType = GeometryHelpers.ToContentType(this.comboBox_field6ContentType.SelectedIndex);
        }

        private void comboBox_field7ContentType_SelectedIndexChanged(object sender, EventArgs e)
        {
            comboBox_field7Precision.Enabled = (this.comboBox_field7ContentType.SelectedIndex == 1 || this.comboBox_field7ContentType.SelectedIndex == 2);
            SeldaNia.ContentField7.contentType = GeometryHelpers.ToContentType(this.comboBox_field7ContentType.SelectedIndex);
        }

        /// <summary>
        /// Writes SeldaNia.resetPosY. Together with textBox1_TextChanged, this supplies both reset
        /// values as raw text.
        /// </summary>
        private void textBox_resetPosZ_TextChanged(object sender, EventArgs e)
        {
            SeldaNia.resetPosY = textBox_resetPosZ.Text;
        }

        #region Designer

        /// <summary>
        /// Releases the components container, and imageList1 with it, only when called through
        /// Dispose and not from a finalizer. The base form then releases the controls.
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
        /// Creates and lays out every control, binds the setting controls to named dialog
        /// attributes and wires their events. Layout is suspended on each container while children
        /// are added and resumed at the end, so positions are computed once and not after every
        /// change.
        /// </summary>
        private void InitializeMyComponent()
        {
            // Created first because imageList1 is constructed with this container so that it is
            // disposed with the form.
            this.components = new System.ComponentModel.Container();
            // Reads the logo image, the image list stream and the form icon from the form's
            // embedded resources.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainDialog));
            this.userCategory = new Tekla.Structures.Dialog.UIControls.SaveLoad();
            this.theHelpProvider = new System.Windows.Forms.HelpProvider();
            this.buttonClose = new System.Windows.Forms.Button();
            this.tabPage_about = new System.Windows.Forms.TabPage();
            this.date = new System.Windows.Forms.Label();
            this.cr_company_name = new System.Windows.Forms.Label();
            this.label_copyright = new System.Windows.Forms.Label();
            this.pictureBox_logo = new System.Windows.Forms.PictureBox();
            this.tabPage_parameters = new System.Windows.Forms.TabPage();
            this.label_exclude = new System.Windows.Forms.Label();
            this.comboBox_ChangeDirection = new Tekla.Structures.Dialog.UIControls.ImageListComboBox();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.attributefileNameTextBox2 = new System.Windows.Forms.TextBox();
            this.label_changeDirection = new System.Windows.Forms.Label();
            this.groupBox_machining = new System.Windows.Forms.GroupBox();
            this.attributefileNameTextBox4 = new System.Windows.Forms.TextBox();
            this.label_exportMill = new System.Windows.Forms.Label();
            this.label_exportNails = new System.Windows.Forms.Label();
            this.label_nailsNaming = new System.Windows.Forms.Label();
            this.comboBox_exportMill = new System.Windows.Forms.ComboBox();
            this.comboBox_exportNails = new System.Windows.Forms.ComboBox();
            this.attributefileNameTextBox1 = new System.Windows.Forms.TextBox();
            this.label_millNaming = new System.Windows.Forms.Label();
            this.groupBox_filter = new System.Windows.Forms.GroupBox();
            this.label_classList = new System.Windows.Forms.Label();
            this.textBox_classListText = new System.Windows.Forms.TextBox();
            this.label_contentType = new System.Windows.Forms.Label();
            this.comboBox_contentType = new System.Windows.Forms.ComboBox();
            this.label_separator = new System.Windows.Forms.Label();
            this.comboBox_Separator = new System.Windows.Forms.ComboBox();
            this.comboBox_selectAssmIndex = new System.Windows.Forms.ComboBox();
            this.label_select = new System.Windows.Forms.Label();
            this.groupBox_output = new System.Windows.Forms.GroupBox();
            this.label_millFile = new System.Windows.Forms.Label();
            this.label_exportFile = new System.Windows.Forms.Label();
            this.button_millFile = new System.Windows.Forms.Button();
            this.textBox_exportMillFilePath = new System.Windows.Forms.TextBox();
            this.textBox_exportFilePath = new System.Windows.Forms.TextBox();
            this.button_exportFile = new System.Windows.Forms.Button();
            this.label_Complete = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage_fields = new System.Windows.Forms.TabPage();
            this.groupBox_fields = new System.Windows.Forms.GroupBox();
            this.comboBox_field7Precision = new System.Windows.Forms.ComboBox();
            this.comboBox_field7ContentType = new System.Windows.Forms.ComboBox();
            this.label_field7 = new System.Windows.Forms.Label();
            this.comboBox_field6Precision = new System.Windows.Forms.ComboBox();
            this.comboBox_field6ContentType = new System.Windows.Forms.ComboBox();
            this.label_field6 = new System.Windows.Forms.Label();
            this.comboBox_field5Precision = new System.Windows.Forms.ComboBox();
            this.comboBox_field5ContentType = new System.Windows.Forms.ComboBox();
            this.label_field5 = new System.Windows.Forms.Label();
            this.comboBox_field4Precision = new System.Windows.Forms.ComboBox();
            this.comboBox_field4ContentType = new System.Windows.Forms.ComboBox();
            this.label_field4 = new System.Windows.Forms.Label();
            this.comboBox_field3Precision = new System.Windows.Forms.ComboBox();
            this.comboBox_field3ContentType = new System.Windows.Forms.ComboBox();
            this.label_field3 = new System.Windows.Forms.Label();
            this.comboBox_field2Precision = new System.Windows.Forms.ComboBox();
            this.comboBox_field2ContentType = new System.Windows.Forms.ComboBox();
            this.label_field2 = new System.Windows.Forms.Label();
            this.comboBox_field1Precision = new System.Windows.Forms.ComboBox();
            this.comboBox_partType = new System.Windows.Forms.ComboBox();
            this.label_field1 = new System.Windows.Forms.Label();
            this.label_precisionHeader = new System.Windows.Forms.Label();
            this.label_contentHeader = new System.Windows.Forms.Label();
            this.label_fieldHeader = new System.Windows.Forms.Label();
            this.comboBox_includeHeader = new System.Windows.Forms.ComboBox();
            this.label_includeHeader = new System.Windows.Forms.Label();
            this.groupBox_header = new System.Windows.Forms.GroupBox();
            this.comboBox_includeDoneField = new System.Windows.Forms.ComboBox();
            this.comboBox_headerRowNumber = new System.Windows.Forms.ComboBox();
            this.label_includeDoneField = new System.Windows.Forms.Label();
            this.label_headerRowNumber = new System.Windows.Forms.Label();
            this.buttonExport = new System.Windows.Forms.Button();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.saveFileDialog2 = new System.Windows.Forms.SaveFileDialog();
            this.label_resetPos = new System.Windows.Forms.Label();
            this.label_resetPosY = new System.Windows.Forms.Label();
            this.label_resetPosX = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.textBox_resetPosZ = new System.Windows.Forms.TextBox();
            // Suspends layout on every container before properties are set. The matching
            // ResumeLayout calls are made at the end of this method.
            this.tabPage_about.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_logo)).BeginInit();
            this.tabPage_parameters.SuspendLayout();
            this.groupBox_machining.SuspendLayout();
            this.groupBox_filter.SuspendLayout();
            this.groupBox_output.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage_fields.SuspendLayout();
            this.groupBox_fields.SuspendLayout();
            this.groupBox_header.SuspendLayout();
            this.SuspendLayout();
            // 
            // userCategory
            // 
            this.structuresExtender.SetAttributeName(this.userCategory, null);
            // Null attribute, type and bind-property names leave the SaveLoad control out of
            // attribute binding. The same null triple marks every label, group box, tab page and
            // button below.
            this.structuresExtender.SetAttributeTypeName(this.userCategory, null);
            this.userCategory.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.structuresExtender.SetBindPropertyName(this.userCategory, null);
            // Docked to the top. Because it is added to the form after tabControl1, it takes the
            // top 47 pixels and tabControl1 docks beneath it at y 47.
            this.userCategory.Dock = System.Windows.Forms.DockStyle.Top;
            this.userCategory.HelpFileType = Tekla.Structures.Dialog.UIControls.SaveLoad.HelpFileTypeEnum.General;
            this.userCategory.HelpKeyword = "";
            this.userCategory.HelpUrl = "";
            this.userCategory.Location = new System.Drawing.Point(0, 0);
            this.userCategory.Name = ResourceStrings.LookupString(10519);
            this.userCategory.SaveAsText = "";
            this.userCategory.Size = new System.Drawing.Size(624, 47);
            this.userCategory.TabIndex = 21;
            this.userCategory.UserDefinedHelpFilePath = null;
            // Links attribute-file loading to ChangesInUI.
            this.userCategory.AttributesLoaded += new System.EventHandler(this.userCategory_AttributesLoaded);
            // 
            // buttonClose
            // 
            this.structuresExtender.SetAttributeName(this.buttonClose, null);
            this.structuresExtender.SetAttributeTypeName(this.buttonClose, null);
            this.structuresExtender.SetBindPropertyName(this.buttonClose, null);
            this.buttonClose.Location = new System.Drawing.Point(526, 452);
            this.buttonClose.Name = ResourceStrings.LookupString(10541);
            this.buttonClose.Size = new System.Drawing.Size(80, 25);
            this.buttonClose.TabIndex = 26;
            this.buttonClose.Text = ResourceStrings.LookupString(14972);
            this.buttonClose.UseVisualStyleBackColor = true;
            // Close button handler: activates the Tekla window, requests cancellation and closes.
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // tabPage_about
            // 
            this.structuresExtender.SetAttributeName(this.tabPage_about, null);
            this.structuresExtender.SetAttributeTypeName(this.tabPage_about, null);
            this.structuresExtender.SetBindPropertyName(this.tabPage_about, null);
            this.tabPage_about.Controls.Add(this.date);
            this.tabPage_about.Controls.Add(this.cr_company_name);
            this.tabPage_about.Controls.Add(this.label_copyright);
            this.tabPage_about.Controls.Add(this.pictureBox_logo);
            this.tabPage_about.Location = new System.Drawing.Point(4, 22);
            this.tabPage_about.Name = ResourceStrings.LookupString(10559);
            this.tabPage_about.Size = new System.Drawing.Size(616, 337);
            this.tabPage_about.TabIndex = 5;
            this.tabPage_about.Text = ResourceStrings.LookupString(10953);
            this.tabPage_about.UseVisualStyleBackColor = true;
            // 
            // date
            // 
            this.structuresExtender.SetAttributeName(this.date, null);
            this.structuresExtender.SetAttributeTypeName(this.date, null);
            this.date.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.date, null);
            this.date.Location = new System.Drawing.Point(186, 14);
            this.date.Name = ResourceStrings.LookupString(10950);
            // AutoSize is on, so the zero width changes once the constructor writes the version
            // text.
            this.date.Size = new System.Drawing.Size(0, 13);
            this.date.TabIndex = 11;
            // 
            // cr_company_name
            // 
            this.structuresExtender.SetAttributeName(this.cr_company_name, null);
            this.structuresExtender.SetAttributeTypeName(this.cr_company_name, null);
            this.cr_company_name.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.cr_company_name, null);
            this.cr_company_name.Location = new System.Drawing.Point(93, 14);
            this.cr_company_name.Name = ResourceStrings.LookupString(10967);
            this.cr_company_name.Size = new System.Drawing.Size(61, 13);
            this.cr_company_name.TabIndex = 10;
            this.cr_company_name.Text = ResourceStrings.LookupString(10991);
            // 
            // label_copyright
            // 
            this.structuresExtender.SetAttributeName(this.label_copyright, null);
            this.structuresExtender.SetAttributeTypeName(this.label_copyright, null);
            this.label_copyright.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label_copyright, null);
            this.label_copyright.Location = new System.Drawing.Point(35, 14);
            this.label_copyright.Name = ResourceStrings.LookupString(13108);
            this.label_copyright.Size = new System.Drawing.Size(52, 13);
            this.label_copyright.TabIndex = 9;
            this.label_copyright.Text = ResourceStrings.LookupString(10980);
            // 
            // pictureBox_logo
            // 
            this.structuresExtender.SetAttributeName(this.pictureBox_logo, null);
            this.structuresExtender.SetAttributeTypeName(this.pictureBox_logo, null);
            this.structuresExtender.SetBindPropertyName(this.pictureBox_logo, null);
            // The logo comes from the embedded resources through the ComponentResourceManager
            // created above.
            this.pictureBox_logo.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStrings.LookupString(13454))));
            this.pictureBox_logo.Location = new System.Drawing.Point(15, 30);
            this.pictureBox_logo.Name = ResourceStrings.LookupString(13457);
            this.pictureBox_logo.Size = new System.Drawing.Size(155, 155);
            // Zoom scales the image to fit the 155 by 155 box while keeping its proportions.
            this.pictureBox_logo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_logo.TabIndex = 6;
            this.pictureBox_logo.TabStop = false;
            // 
            // tabPage_parameters
            // 
            this.structuresExtender.SetAttributeName(this.tabPage_parameters, null);
            this.structuresExtender.SetAttributeTypeName(this.tabPage_parameters, null);
            this.structuresExtender.SetBindPropertyName(this.tabPage_parameters, null);
            // The parameters page (tab index 0) holds the direction, exclude and selection
            // controls and the filter, machining and output groups.
            this.tabPage_parameters.Controls.Add(this.label_exclude);
            this.tabPage_parameters.Controls.Add(this.comboBox_ChangeDirection);
            this.tabPage_parameters.Controls.Add(this.attributefileNameTextBox2);
            this.tabPage_parameters.Controls.Add(this.label_changeDirection);
            this.tabPage_parameters.Controls.Add(this.groupBox_machining);
            this.tabPage_parameters.Controls.Add(this.groupBox_filter);
            this.tabPage_parameters.Controls.Add(this.label_separator);
            this.tabPage_parameters.Controls.Add(this.comboBox_Separator);
            this.tabPage_parameters.Controls.Add(this.comboBox_selectAssmIndex);
            this.tabPage_parameters.Controls.Add(this.label_select);
            this.tabPage_parameters.Controls.Add(this.groupBox_output);
            this.tabPage_parameters.Location = new System.Drawing.Point(4, 22);
            this.tabPage_parameters.Name = ResourceStrings.LookupString(10994);
            this.tabPage_parameters.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_parameters.Size = new System.Drawing.Size(616, 342);
            this.tabPage_parameters.TabIndex = 0;
            this.tabPage_parameters.Text = ResourceStrings.LookupString(10887);
            this.tabPage_parameters.UseVisualStyleBackColor = true;
            // 
            // label_exclude
            // 
            this.structuresExtender.SetAttributeName(this.label_exclude, null);
            this.structuresExtender.SetAttributeTypeName(this.label_exclude, null);
            this.label_exclude.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label_exclude, null);
            this.label_exclude.Location = new System.Drawing.Point(289, 46);
            this.label_exclude.Name = ResourceStrings.LookupString(10898);
            this.label_exclude.Size = new System.Drawing.Size(114, 13);
            this.label_exclude.TabIndex = 15;
            this.label_exclude.Text = ResourceStrings.LookupString(10922);
            // 
            // comboBox_ChangeDirection
            // 
            this.structuresExtender.SetAttributeName(this.comboBox_ChangeDirection, ResourceStrings.LookupString(10940));
            // Setting controls get non-null attribute, type and bind-property names. This ties
            // each one to a named dialog attribute, so SetAttributeValue and the SaveLoad control
            // can read and write it.
            this.structuresExtender.SetAttributeTypeName(this.comboBox_ChangeDirection, ResourceStrings.LookupString(10824));
            this.comboBox_ChangeDirection.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.comboBox_ChangeDirection.BackColor = System.Drawing.Color.Transparent;
            this.comboBox_ChangeDirection.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.structuresExtender.SetBindPropertyName(this.comboBox_ChangeDirection, ResourceStrings.LookupString(10816));
            this.comboBox_ChangeDirection.DefaultValue = "";
            this.comboBox_ChangeDirection.HoverColor = System.Drawing.Color.DodgerBlue;
            this.comboBox_ChangeDirection.ImageList = this.imageList1;
            this.comboBox_ChangeDirection.Location = new System.Drawing.Point(156, 42);
            this.comboBox_ChangeDirection.MaximumSize = new System.Drawing.Size(150, 50);
            this.comboBox_ChangeDirection.MinimumSize = new System.Drawing.Size(122, 26);
            this.comboBox_ChangeDirection.Name = ResourceStrings.LookupString(10834);
            // The initial index is set before the handler is attached at the end of this block, so
            // this first selection does not call comboBox_ChangeDirection_SelectedIndexChanged
            // while SeldaNia is still null.
            this.comboBox_ChangeDirection.SelectedIndex = 0;
            this.comboBox_ChangeDirection.SelectedItem = resources.GetObject(ResourceStrings.LookupString(10875));
            this.comboBox_ChangeDirection.Size = new System.Drawing.Size(122, 26);
            this.comboBox_ChangeDirection.TabIndex = 32;
            this.comboBox_ChangeDirection.ToolTipText = "";
            // Uses the image combo's own ImageListComboBoxSelectedIndexChanged event, not the
            // standard ComboBox event.
            this.comboBox_ChangeDirection.ImageListComboBoxSelectedIndexChanged += new System.EventHandler(this.comboBox_ChangeDirection_SelectedIndexChanged);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(ResourceStrings.LookupString(10783))));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, ResourceStrings.LookupString(10788));
            this.imageList1.Images.SetKeyName(1, ResourceStrings.LookupString(11212));
            // 
            // attributefileNameTextBox2
            // 
            this.structuresExtender.SetAttributeName(this.attributefileNameTextBox2, ResourceStrings.LookupString(11220));
            // The exclude text box is bound like the class list box: it uses the same type name
            // and the same bind property.
            this.structuresExtender.SetAttributeTypeName(this.attributefileNameTextBox2, ResourceStrings.LookupString(11239));
            this.structuresExtender.SetBindPropertyName(this.attributefileNameTextBox2, ResourceStrings.LookupString(14771));
            this.attributefileNameTextBox2.Location = new System.Drawing.Point(429, 43);
            this.attributefileNameTextBox2.Name = ResourceStrings.LookupString(11250);
            this.attributefileNameTextBox2.Size = new System.Drawing.Size(95, 20);
            this.attributefileNameTextBox2.TabIndex = 16;
            // Each edit goes straight to SeldaNia.excludeListText.
            this.attributefileNameTextBox2.TextChanged += new System.EventHandler(this.attributefileNameTextBox2_TextChanged);
            // 
            // label_changeDirection
            // 
            this.structuresExtender.SetAttributeName(this.label_changeDirection, null);
            this.structuresExtender.SetAttributeTypeName(this.label_changeDirection, null);
            this.label_changeDirection.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label_changeDirection, null);
            this.label_changeDirection.Location = new System.Drawing.Point(16, 46);
            this.label_changeDirection.Name = ResourceStrings.LookupString(11137);
            this.label_changeDirection.Size = new System.Drawing.Size(118, 13);
            this.label_changeDirection.TabIndex = 29;
            this.label_changeDirection.Text = ResourceStrings.LookupString(11161);
            // 
            // groupBox_machining
            // 
            this.structuresExtender.SetAttributeName(this.groupBox_machining, null);
            this.structuresExtender.SetAttributeTypeName(this.groupBox_machining, null);
            this.structuresExtender.SetBindPropertyName(this.groupBox_machining, null);
            // The machining group holds the nails and mill choices with their naming boxes, placed
            // on two rows at y 22 and y 49.
            this.groupBox_machining.Controls.Add(this.attributefileNameTextBox4);
            this.groupBox_machining.Controls.Add(this.label_exportMill);
            this.groupBox_machining.Controls.Add(this.label_exportNails);
            this.groupBox_machining.Controls.Add(this.label_nailsNaming);
            this.groupBox_machining.Controls.Add(this.comboBox_exportMill);
            this.groupBox_machining.Controls.Add(this.comboBox_exportNails);
            this.groupBox_machining.Controls.Add(this.attributefileNameTextBox1);
            this.groupBox_machining.Controls.Add(this.label_millNaming);
            this.groupBox_machining.Location = new System.Drawing.Point(9, 127);
            this.groupBox_machining.Name = ResourceStrings.LookupString(11170);
            this.groupBox_machining.Size = new System.Drawing.Size(599, 80);
            this.groupBox_machining.TabIndex = 17;
            this.groupBox_machining.TabStop = false;
            this.groupBox_machining.Text = ResourceStrings.LookupString(11192);
            // 
            // attributefileNameTextBox4
            // 
            this.structuresExtender.SetAttributeName(this.attributefileNameTextBox4, ResourceStrings.LookupString(11078));
            this.structuresExtender.SetAttributeTypeName(this.attributefileNameTextBox4, ResourceStrings.LookupString(11091));
            // Every bound text box in this form uses the same bind property name, and every bound
            // combo uses another one shared by all combos.
            this.structuresExtender.SetBindPropertyName(this.attributefileNameTextBox4, ResourceStrings.LookupString(14771));
            this.attributefileNameTextBox4.Location = new System.Drawing.Point(394, 22);
            this.attributefileNameTextBox4.Name = ResourceStrings.LookupString(11092);
            this.attributefileNameTextBox4.Size = new System.Drawing.Size(199, 20);
            this.attributefileNameTextBox4.TabIndex = 11;
            // Each edit goes straight to SeldaNia.nailsNamingList.
            this.attributefileNameTextBox4.TextChanged += new System.EventHandler(this.attributefileNameTextBox4_TextChanged);
            // 
            // label_exportMill
            // 
            this.structuresExtender.SetAttributeName(this.label_exportMill, null);
            this.structuresExtender.SetAttributeTypeName(this.label_exportMill, null);
            this.label_exportMill.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label_exportMill, null);
            this.label_exportMill.Location = new System.Drawing.Point(7, 52);
            this.label_exportMill.Name = ResourceStrings.LookupString(11109);
            this.label_exportMill.Size = new System.Drawing.Size(134, 13);
            this.label_exportMill.TabIndex = 9;
            this.label_exportMill.Text = ResourceStrings.LookupString(11133);
            // 
            // label_exportNails
            // 
            this.structuresExtender.SetAttributeName(this.label_exportNails, null);
            this.structuresExtender.SetAttributeTypeName(this.label_exportNails, null);
            this.label_exportNails.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label_exportNails, null);
            this.label_exportNails.Location = new System.Drawing.Point(7, 25);
            this.label_exportNails.Name = ResourceStrings.LookupString(11033);
            this.label_exportNails.Size = new System.Drawing.Size(149, 13);
            this.label_exportNails.TabIndex = 8;
            this.label_exportNails.Text = ResourceStrings.LookupString(11025);
            // 
            // label_nailsNaming
            // 
            this.structuresExtender.SetAttributeName(this.label_nailsNaming, null);
            this.structuresExtender.SetAttributeTypeName(this.label_nailsNaming, null);
            this.label_nailsNaming.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label_nailsNaming, null);
            this.label_nailsNaming.Location = new System.Drawing.Point(204, 26);
            this.label_nailsNaming.Name = ResourceStrings.LookupString(11068);
            this.label_nailsNaming.Size = new System.Drawing.Size(193, 13);
            this.label_nailsNaming.TabIndex = 7;
            this.label_nailsNaming.Text = ResourceStrings.LookupString(11060);
            // 
            // comboBox_exportMill
            // 
            this.structuresExtender.SetAttributeName(this.comboBox_exportMill, ResourceStrings.LookupString(11503));
            this.structuresExtender.SetAttributeTypeName(this.comboBox_exportMill, ResourceStrings.LookupString(10824));
            this.structuresExtender.SetBindPropertyName(this.comboBox_exportMill, ResourceStrings.LookupString(10816));
            // DropDownList blocks free typing, so SelectedIndex can only be -1 or a valid item
            // index, which is what the index-based handlers expect.
            this.comboBox_exportMill.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_exportMill.FormattingEnabled = true;
            // Two items. Index 0 turns the mill export on and enables its naming box; index 1
            // turns it off.
            this.comboBox_exportMill.Items.AddRange(new object[] {
            ResourceStrings.LookupString(11513),
            ResourceStrings.LookupString(11504)});
            this.comboBox_exportMill.Location = new System.Drawing.Point(147, 49);
            this.comboBox_exportMill.Name = ResourceStrings.LookupString(11400);
            this.comboBox_exportMill.Size = new System.Drawing.Size(44, 21);
            this.comboBox_exportMill.TabIndex = 6;
            // The handler toggles attributefileNameTextBox1 and SeldaNia.exportMill.
            this.comboBox_exportMill.SelectedIndexChanged += new System.EventHandler(this.comboBox_exportMill_SelectedIndexChanged);
            // 
            // comboBox_exportNails
            // 
            this.structuresExtender.SetAttributeName(this.comboBox_exportNails, ResourceStrings.LookupString(11422));
            this.structuresExtender.SetAttributeTypeName(this.comboBox_exportNails, ResourceStrings.LookupString(10824));
            this.structuresExtender.SetBindPropertyName(this.comboBox_exportNails, ResourceStrings.LookupString(10816));
            this.comboBox_exportNails.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_exportNails.FormattingEnabled = true;
            // The same two items as the mill combo. Index 0 turns the nails export on.
            this.comboBox_exportNails.Items.AddRange(new object[] {
            ResourceStrings.LookupString(11513),
            ResourceStrings.LookupString(11504)});
            this.comboBox_exportNails.Location = new System.Drawing.Point(147, 22);
            this.comboBox_exportNails.Name = ResourceStrings.LookupString(11438);
            this.comboBox_exportNails.Size = new System.Drawing.Size(44, 21);
            this.comboBox_exportNails.TabIndex = 5;
            this.comboBox_exportNails.SelectedIndexChanged += new System.EventHandler(this.comboBox_exportNails_SelectedIndexChanged);
            // 
            // attributefileNameTextBox1
            // 
            this.structuresExtender.SetAttributeName(this.attributefileNameTextBox1, ResourceStrings.LookupString(11442));
            this.structuresExtender.SetAttributeTypeName(this.attributefileNameTextBox1, ResourceStrings.LookupString(11091));
            this.structuresExtender.SetBindPropertyName(this.attributefileNameTextBox1, ResourceStrings.LookupString(14771));
            this.attributefileNameTextBox1.Location = new System.Drawing.Point(347, 50);
            this.attributefileNameTextBox1.Name = ResourceStrings.LookupString(11343);
            this.attributefileNameTextBox1.Size = new System.Drawing.Size(246, 20);
            this.attributefileNameTextBox1.TabIndex = 2;
            // Each edit goes straight to SeldaNia.millNamingList.
            this.attributefileNameTextBox1.TextChanged += new System.EventHandler(this.attributefileNameTextBox1_TextChanged);
            // 
            // label_millNaming
            // 
            this.structuresExtender.SetAttributeName(this.label_millNaming, null);
            this.structuresExtender.SetAttributeTypeName(this.label_millNaming, null);
            this.label_millNaming.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label_millNaming, null);
            this.label_millNaming.Location = new System.Drawing.Point(204, 53);
            this.label_millNaming.Name = ResourceStrings.LookupString(11352);
            this.label_millNaming.Size = new System.Drawing.Size(137, 13);
            this.label_millNaming.TabIndex = 0;
            this.label_millNaming.Text = ResourceStrings.LookupString(11345);
            // 
            // groupBox_filter
            // 
            this.structuresExtender.SetAttributeName(this.groupBox_filter, null);
            this.structuresExtender.SetAttributeTypeName(this.groupBox_filter, null);
            this.structuresExtender.SetBindPropertyName(this.groupBox_filter, null);
            // The filter group holds the class list box and the content filter combo.
            this.groupBox_filter.Controls.Add(this.label_classList);
            this.groupBox_filter.Controls.Add(this.textBox_classListText);
            this.groupBox_filter.Controls.Add(this.label_contentType);
            this.groupBox_filter.Controls.Add(this.comboBox_contentType);
            this.groupBox_filter.Location = new System.Drawing.Point(9, 70);
            this.groupBox_filter.Name = ResourceStrings.LookupString(11389);
            this.groupBox_filter.Size = new System.Drawing.Size(599, 55);
            this.groupBox_filter.TabIndex = 16;
            this.groupBox_filter.TabStop = false;
            this.groupBox_filter.Text = ResourceStrings.LookupString(11275);
            // 
            // label_classList
            // 
            this.structuresExtender.SetAttributeName(this.label_classList, null);
            this.structuresExtender.SetAttributeTypeName(this.label_classList, null);
            this.label_classList.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label_classList, null);
            this.label_classList.Location = new System.Drawing.Point(7, 23);
            this.label_classList.Name = ResourceStrings.LookupString(11270);
            this.label_classList.Size = new System.Drawing.Size(118, 13);
            this.label_classList.TabIndex = 10;
            this.label_classList.Text = ResourceStrings.LookupString(11295);
            // 
            // textBox_classListText
            // 
            this.structuresExtender.SetAttributeName(this.textBox_classListText, ResourceStrings.LookupString(11296));
            this.structuresExtender.SetAttributeTypeName(this.textBox_classListText, ResourceStrings.LookupString(11239));
            this.structuresExtender.SetBindPropertyName(this.textBox_classListText, ResourceStrings.LookupString(14771));
            this.textBox_classListText.Location = new System.Drawing.Point(147, 20);
            this.textBox_classListText.Name = ResourceStrings.LookupString(11326);
            this.textBox_classListText.Size = new System.Drawing.Size(95, 20);
            this.textBox_classListText.TabIndex = 11;
            // The class list box uses the handler named after the attribute text boxes. That
            // handler reads textBox_classListText and writes SeldaNia.classListText.
            this.textBox_classListText.TextChanged += new System.EventHandler(this.attributefileNameTextBox_TextChanged);
            // 
            // label_contentType
            // 
            this.structuresExtender.SetAttributeName(this.label_contentType, null);
            this.structuresExtender.SetAttributeTypeName(this.label_contentType, null);
            this.label_contentType.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label_contentType, null);
            this.label_contentType.Location = new System.Drawing.Point(255, 23);
            this.label_contentType.Name = ResourceStrings.LookupString(11720);
            this.label_contentType.Size = new System.Drawing.Size(159, 13);
            this.label_contentType.TabIndex = 6;
            this.label_contentType.Text = ResourceStrings.LookupString(11713);
            // 
            // comboBox_contentType
            // 
            this.structuresExtender.SetAttributeName(this.comboBox_contentType, ResourceStrings.LookupString(11746));
            this.structuresExtender.SetAttributeTypeName(this.comboBox_contentType, ResourceStrings.LookupString(10824));
            this.structuresExtender.SetBindPropertyName(this.comboBox_contentType, ResourceStrings.LookupString(10816));
            this.comboBox_contentType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_contentType.FormattingEnabled = true;
            // Four filter items, so SeldaNia.contentTypeIndex takes values 0 to 3, or -1 with no
            // selection.
            this.comboBox_contentType.Items.AddRange(new object[] {
            ResourceStrings.LookupString(13629),
            ResourceStrings.LookupString(11774),
            ResourceStrings.LookupString(11661),
            ResourceStrings.LookupString(11671)});
            this.comboBox_contentType.Location = new System.Drawing.Point(420, 19);
            this.comboBox_contentType.Name = ResourceStrings.LookupString(11698);
            this.comboBox_contentType.Size = new System.Drawing.Size(173, 21);
            this.comboBox_contentType.TabIndex = 8;
            // The content filter combo shares its handler name with the header combo, but it
            // writes SeldaNia.contentTypeIndex.
            this.comboBox_contentType.SelectedIndexChanged += new System.EventHandler(this.comboBox_includeHeader_SelectedIndexChanged);
            // 
            // label_separator
            // 
            this.structuresExtender.SetAttributeName(this.label_separator, null);
            this.structuresExtender.SetAttributeTypeName(this.label_separator, null);
            this.label_separator.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label_separator, null);
            this.label_separator.Location = new System.Drawing.Point(287, 20);
            this.label_separator.Name = ResourceStrings.LookupString(11586);
            this.label_separator.Size = new System.Drawing.Size(131, 13);
            this.label_separator.TabIndex = 7;
            this.label_separator.Text = ResourceStrings.LookupString(11611);
            // 
            // comboBox_Separator
            // 
            this.structuresExtender.SetAttributeName(this.comboBox_Separator, ResourceStrings.LookupString(11617));
            this.structuresExtender.SetAttributeTypeName(this.comboBox_Separator, ResourceStrings.LookupString(10824));
            this.structuresExtender.SetBindPropertyName(this.comboBox_Separator, ResourceStrings.LookupString(10816));
            this.comboBox_Separator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Separator.FormattingEnabled = true;
            // Two separator items. Their indices 0 and 1 are the ones chosen from the culture's
            // list separator on Load and Shown.
            this.comboBox_Separator.Items.AddRange(new object[] {
            ResourceStrings.LookupString(11647),
            ResourceStrings.LookupString(11529)});
            this.comboBox_Separator.Location = new System.Drawing.Point(429, 16);
            this.comboBox_Separator.Name = ResourceStrings.LookupString(11550);
            this.comboBox_Separator.Size = new System.Drawing.Size(121, 21);
            this.comboBox_Separator.TabIndex = 9;
            this.comboBox_Separator.SelectedIndexChanged += new System.EventHandler(this.comboBox_Separator_SelectedIndexChanged);
            // 
            // comboBox_selectAssmIndex
            // 
            this.structuresExtender.SetAttributeName(this.comboBox_selectAssmIndex, ResourceStrings.LookupString(11560));
            this.structuresExtender.SetAttributeTypeName(this.comboBox_selectAssmIndex, ResourceStrings.LookupString(10824));
            this.structuresExtender.SetBindPropertyName(this.comboBox_selectAssmIndex, ResourceStrings.LookupString(10816));
            this.comboBox_selectAssmIndex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_selectAssmIndex.FormattingEnabled = true;
            // Two selection items. The handler passes the chosen index directly to
            // SeldaNia.selectAssmIndex.
            this.comboBox_selectAssmIndex.Items.AddRange(new object[] {
            ResourceStrings.LookupString(11577),
            ResourceStrings.LookupString(11968)});
            this.comboBox_selectAssmIndex.Location = new System.Drawing.Point(122, 15);
            this.comboBox_selectAssmIndex.Name = ResourceStrings.LookupString(11988);
            this.comboBox_selectAssmIndex.Size = new System.Drawing.Size(156, 21);
            this.comboBox_selectAssmIndex.TabIndex = 5;
            this.comboBox_selectAssmIndex.SelectedIndexChanged += new System.EventHandler(this.comboBox_selectAssmIndex_SelectedIndexChanged);
            // 
            // label_select
            // 
            this.structuresExtender.SetAttributeName(this.label_select, null);
            this.structuresExtender.SetAttributeTypeName(this.label_select, null);
            this.label_select.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label_select, null);
            this.label_select.Location = new System.Drawing.Point(16, 19);
            this.label_select.Name = ResourceStrings.LookupString(13557);
            this.label_select.Size = new System.Drawing.Size(59, 13);
            this.label_select.TabIndex = 4;
            this.label_select.Text = ResourceStrings.LookupString(12025);
            // 
            // groupBox_output
            // 
            this.structuresExtender.SetAttributeName(this.groupBox_output, null);
            this.structuresExtender.SetAttributeTypeName(this.groupBox_output, null);
            this.structuresExtender.SetBindPropertyName(this.groupBox_output, null);
            // The output group holds the export path and the mill path, each with a browse button
            // to its right.
            this.groupBox_output.Controls.Add(this.label_millFile);
            this.groupBox_output.Controls.Add(this.label_exportFile);
            this.groupBox_output.Controls.Add(this.button_millFile);
            this.groupBox_output.Controls.Add(this.textBox_exportMillFilePath);
            this.groupBox_output.Controls.Add(this.textBox_exportFilePath);
            this.groupBox_output.Controls.Add(this.button_exportFile);
            this.groupBox_output.Location = new System.Drawing.Point(9, 211);
            this.groupBox_output.Name = ResourceStrings.LookupString(12021);
            this.groupBox_output.Size = new System.Drawing.Size(599, 114);
            this.groupBox_output.TabIndex = 2;
            this.groupBox_output.TabStop = false;
            this.groupBox_output.Text = ResourceStrings.LookupString(11907);
            // 
            // label_millFile
            // 
            this.structuresExtender.SetAttributeName(this.label_millFile, null);
            this.structuresExtender.SetAttributeTypeName(this.label_millFile, null);
            this.label_millFile.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label_millFile, null);
            this.label_millFile.Location = new System.Drawing.Point(7, 65);
            this.label_millFile.Name = ResourceStrings.LookupString(11922);
            this.label_millFile.Size = new System.Drawing.Size(124, 13);
            this.label_millFile.TabIndex = 5;
            this.label_millFile.Text = ResourceStrings.LookupString(11192);
            // 
            // label_exportFile
            // 
            this.structuresExtender.SetAttributeName(this.label_exportFile, null);
            this.structuresExtender.SetAttributeTypeName(this.label_exportFile, null);
            this.label_exportFile.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label_exportFile, null);
            this.label_exportFile.Location = new System.Drawing.Point(7, 20);
            this.label_exportFile.Name = ResourceStrings.LookupString(11947);
            this.label_exportFile.Size = new System.Drawing.Size(66, 13);
            this.label_exportFile.TabIndex = 4;
            this.label_exportFile.Text = ResourceStrings.LookupString(11275);
            // 
            // button_millFile
            // 
            this.structuresExtender.SetAttributeName(this.button_millFile, null);
            this.structuresExtender.SetAttributeTypeName(this.button_millFile, null);
            this.structuresExtender.SetBindPropertyName(this.button_millFile, null);
            this.button_millFile.Location = new System.Drawing.Point(556, 79);
            this.button_millFile.Name = ResourceStrings.LookupString(11948);
            this.button_millFile.Size = new System.Drawing.Size(37, 23);
            this.button_millFile.TabIndex = 3;
            this.button_millFile.Text = ResourceStrings.LookupString(13414);
            this.button_millFile.UseVisualStyleBackColor = true;
            // Opens saveFileDialog2 for the mill path.
            this.button_millFile.Click += new System.EventHandler(this.button_millFile_Click);
            // 
            // textBox_exportMillFilePath
            // 
            this.structuresExtender.SetAttributeName(this.textBox_exportMillFilePath, ResourceStrings.LookupString(11959));
            this.structuresExtender.SetAttributeTypeName(this.textBox_exportMillFilePath, ResourceStrings.LookupString(11091));
            this.structuresExtender.SetBindPropertyName(this.textBox_exportMillFilePath, ResourceStrings.LookupString(14771));
            this.textBox_exportMillFilePath.Location = new System.Drawing.Point(11, 81);
            this.textBox_exportMillFilePath.Name = ResourceStrings.LookupString(11840);
            this.textBox_exportMillFilePath.Size = new System.Drawing.Size(539, 20);
            this.textBox_exportMillFilePath.TabIndex = 2;
            // Keeps SeldaNia.exportMillFilePath in step with the box.
            this.textBox_exportMillFilePath.TextChanged += new System.EventHandler(this.textBox_exportMillFilePath_TextChanged);
            // 
            // textBox_exportFilePath
            // 
            this.structuresExtender.SetAttributeName(this.textBox_exportFilePath, ResourceStrings.LookupString(11861));
            this.structuresExtender.SetAttributeTypeName(this.textBox_exportFilePath, ResourceStrings.LookupString(11091));
            this.structuresExtender.SetBindPropertyName(this.textBox_exportFilePath, ResourceStrings.LookupString(14771));
            this.textBox_exportFilePath.Location = new System.Drawing.Point(11, 39);
            this.textBox_exportFilePath.Name = ResourceStrings.LookupString(11874);
            this.textBox_exportFilePath.Size = new System.Drawing.Size(539, 20);
            this.textBox_exportFilePath.TabIndex = 0;
            // Keeps SeldaNia.exportFilePath in step with the box.
            this.textBox_exportFilePath.TextChanged += new System.EventHandler(this.textBox_exportFilePath_TextChanged);
            // 
            // button_exportFile
            // 
            this.structuresExtender.SetAttributeName(this.button_exportFile, null);
            this.structuresExtender.SetAttributeTypeName(this.button_exportFile, null);
            this.structuresExtender.SetBindPropertyName(this.button_exportFile, null);
            this.button_exportFile.Location = new System.Drawing.Point(556, 37);
            this.button_exportFile.Name = ResourceStrings.LookupString(11891);
            this.button_exportFile.Size = new System.Drawing.Size(37, 23);
            this.button_exportFile.TabIndex = 1;
            this.button_exportFile.Text = ResourceStrings.LookupString(13414);
            this.button_exportFile.UseVisualStyleBackColor = true;
            // Opens saveFileDialog1 for the export path.
            this.button_exportFile.Click += new System.EventHandler(this.button_exportFile_Click);
            // 
            // label_Complete
            // 
            this.label_Complete.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.structuresExtender.SetAttributeName(this.label_Complete, null);
            this.structuresExtender.SetAttributeTypeName(this.label_Complete, null);
            this.label_Complete.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label_Complete, null);
            this.label_Complete.Location = new System.Drawing.Point(279, 446);
            this.label_Complete.Name = ResourceStrings.LookupString(11778);
            this.label_Complete.Size = new System.Drawing.Size(46, 13);
            this.label_Complete.TabIndex = 28;
            this.label_Complete.Text = ResourceStrings.LookupString(10521);
            // 
            // progressBar1
            // 
            this.structuresExtender.SetAttributeName(this.progressBar1, null);
            this.structuresExtender.SetAttributeTypeName(this.progressBar1, null);
            this.structuresExtender.SetBindPropertyName(this.progressBar1, null);
            this.progressBar1.Location = new System.Drawing.Point(12, 421);
            // 1000 steps instead of 100, matching progressIncrements. SeldaNia_Run and RunExport
            // report progress on this scale.
            this.progressBar1.Maximum = 1000;
            this.progressBar1.Name = ResourceStrings.LookupString(11800);
            this.progressBar1.Size = new System.Drawing.Size(598, 21);
            this.progressBar1.TabIndex = 3;
            // 
            // tabControl1
            // 
            this.structuresExtender.SetAttributeName(this.tabControl1, null);
            this.structuresExtender.SetAttributeTypeName(this.tabControl1, null);
            this.structuresExtender.SetBindPropertyName(this.tabControl1, null);
            // Pages are added in the order parameters, fields, about, so their indices are 0, 1
            // and 2. The tab switch in ChangesInUI relies on the fields page being index 1.
            this.tabControl1.Controls.Add(this.tabPage_parameters);
            this.tabControl1.Controls.Add(this.tabPage_fields);
            this.tabControl1.Controls.Add(this.tabPage_about);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabControl1.Location = new System.Drawing.Point(0, 47);
            this.tabControl1.Name = ResourceStrings.LookupString(11819);
            // The parameters page is the first page shown.
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(624, 368);
            this.tabControl1.TabIndex = 24;
            // 
            // tabPage_fields
            // 
            this.structuresExtender.SetAttributeName(this.tabPage_fields, null);
            this.structuresExtender.SetAttributeTypeName(this.tabPage_fields, null);
            this.structuresExtender.SetBindPropertyName(this.tabPage_fields, null);
            this.tabPage_fields.Controls.Add(this.groupBox_fields);
            this.tabPage_fields.Controls.Add(this.groupBox_header);
            this.tabPage_fields.Location = new System.Drawing.Point(4, 22);
            this.tabPage_fields.Name = ResourceStrings.LookupString(11815);
            this.tabPage_fields.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_fields.Size = new System.Drawing.Size(616, 342);
            this.tabPage_fields.TabIndex = 6;
            this.tabPage_fields.Text = ResourceStrings.LookupString(11828);
            this.tabPage_fields.UseVisualStyleBackColor = true;
            // 
            // groupBox_fields
            // 
            this.structuresExtender.SetAttributeName(this.groupBox_fields, null);
            this.structuresExtender.SetAttributeTypeName(this.groupBox_fields, null);
            this.structuresExtender.SetBindPropertyName(this.groupBox_fields, null);
            // The fields group holds the include-header combo, seven rows of content and precision
            // combos, and the two reset text boxes below them.
            this.groupBox_fields.Controls.Add(this.textBox_resetPosZ);
            this.groupBox_fields.Controls.Add(this.textBox1);
            this.groupBox_fields.Controls.Add(this.label_resetPosY);
            this.groupBox_fields.Controls.Add(this.label_resetPosX);
            this.groupBox_fields.Controls.Add(this.label_resetPos);
            this.groupBox_fields.Controls.Add(this.comboBox_field7Precision);
            this.groupBox_fields.Controls.Add(this.comboBox_field7ContentType);
            this.groupBox_fields.Controls.Add(this.label_field7);
            this.groupBox_fields.Controls.Add(this.comboBox_field6Precision);
            this.groupBox_fields.Controls.Add(this.comboBox_field6ContentType);
            this.groupBox_fields.Controls.Add(this.label_field6);
            this.groupBox_fields.Controls.Add(this.comboBox_field5Precision);
            this.groupBox_fields.Controls.Add(this.comboBox_field5ContentType);
            this.groupBox_fields.Controls.Add(this.label_field5);
            this.groupBox_fields.Controls.Add(this.comboBox_field4Precision);
            this.groupBox_fields.Controls.Add(this.comboBox_field4ContentType);
            this.groupBox_fields.Controls.Add(this.label_field4);
            this.groupBox_fields.Controls.Add(this.comboBox_field3Precision);
            this.groupBox_fields.Controls.Add(this.comboBox_field3ContentType);
            this.groupBox_fields.Controls.Add(this.label_field3);
            this.groupBox_fields.Controls.Add(this.comboBox_field2Precision);
            this.groupBox_fields.Controls.Add(this.comboBox_field2ContentType);
            this.groupBox_fields.Controls.Add(this.label_field2);
            this.groupBox_fields.Controls.Add(this.comboBox_field1Precision);
            this.groupBox_fields.Controls.Add(this.comboBox_partType);
            this.groupBox_fields.Controls.Add(this.label_field1);
            this.groupBox_fields.Controls.Add(this.label_precisionHeader);
            this.groupBox_fields.Controls.Add(this.label_contentHeader);
            this.groupBox_fields.Controls.Add(this.label_fieldHeader);
            this.groupBox_fields.Controls.Add(this.comboBox_includeHeader);
            this.groupBox_fields.Controls.Add(this.label_includeHeader);
            this.groupBox_fields.Location = new System.Drawing.Point(307, 19);
            this.groupBox_fields.Name = ResourceStrings.LookupString(12251);
            this.groupBox_fields.Size = new System.Drawing.Size(292, 320);
            this.groupBox_fields.TabIndex = 1;
            this.groupBox_fields.TabStop = false;
            this.groupBox_fields.Text = ResourceStrings.LookupString(11192);
            // 
            // comboBox_field7Precision
            // 
            this.structuresExtender.SetAttributeName(this.comboBox_field7Precision, ResourceStrings.LookupString(12241));
            this.structuresExtender.SetAttributeTypeName(this.comboBox_field7Precision, ResourceStrings.LookupString(10824));
            this.structuresExtender.SetBindPropertyName(this.comboBox_field7Precision, ResourceStrings.LookupString(10816));
            this.comboBox_field7Precision.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_field7Precision.FormattingEnabled = true;
            // Rows are 27 pixels apart, from field 1 at y 76 to field 7 at y 238 (76 + 6 × 27).
            // Content combos sit at x 70 and precision combos at x 219.
            this.comboBox_field7Precision.Location = new System.Drawing.Point(219, 238);
            this.comboBox_field7Precision.Name = ResourceStrings.LookupString(12257);
            this.comboBox_field7Precision.Size = new System.Drawing.Size(55, 21);
            this.comboBox_field7Precision.TabIndex = 40;
            // Writes SeldaNia.ContentField7.precision.
            this.comboBox_field7Precision.SelectedIndexChanged += new System.EventHandler(this.comboBox_field7Precision_SelectedIndexChanged);
            // 
            // comboBox_field7ContentType
            // 
            this.structuresExtender.SetAttributeName(this.comboBox_field7ContentType, ResourceStrings.LookupString(12277));
            this.structuresExtender.SetAttributeTypeName(this.comboBox_field7ContentType, ResourceStrings.LookupString(10824));
            this.structuresExtender.SetBindPropertyName(this.comboBox_field7ContentType, ResourceStrings.LookupString(10816));
            this.comboBox_field7ContentType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_field7ContentType.FormattingEnabled = true;
            this.comboBox_field7ContentType.Location = new System.Drawing.Point(70, 238);
            this.comboBox_field7ContentType.Name = ResourceStrings.LookupString(12167);
            this.comboBox_field7ContentType.Size = new System.Drawing.Size(130, 21);
            this.comboBox_field7ContentType.TabIndex = 38;
            // Sets SeldaNia.ContentField7.contentType and enables or disables the field 7
            // precision combo.
            this.comboBox_field7ContentType.SelectedIndexChanged += new System.EventHandler(this.comboBox_field7ContentType_SelectedIndexChanged);
            // 
            // label_field7
            // 
            this.structuresExtender.SetAttributeName(this.label_field7, null);
            this.structuresExtender.SetAttributeTypeName(this.label_field7, null);
            this.label_field7.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label_field7, null);
            this.label_field7.Location = new System.Drawing.Point(30, 241);
            this.label_field7.Name = ResourceStrings.LookupString(12181);
            this.label_field7.Size = new System.Drawing.Size(13, 13);
            this.label_field7.TabIndex = 36;
            this.label_field7.Text = ResourceStrings.LookupString(12205);
            // 
            // comboBox_field6Precision
            // 
            this.structuresExtender.SetAttributeName(this.comboBox_field6Precision, ResourceStrings.LookupString(12195));
            this.structuresExtender.SetAttributeTypeName(this.comboBox_field6Precision, ResourceStrings.LookupString(10824));
            this.structuresExtender.SetBindPropertyName(this.comboBox_field6Precision, ResourceStrings.LookupString(10816));
            this.comboBox_field6Precision.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_field6Precision.FormattingEnabled = true;
            this.comboBox_field6Precision.Location = new System.Drawing.Point(219, 211);
            this.comboBox_field6Precision.Name = ResourceStrings.LookupString(12211);
            this.comboBox_field6Precision.Size = new System.Drawing.Size(55, 21);
            this.comboBox_field6Precision.TabIndex = 35;
            this.comboBox_field6Precision.SelectedIndexChanged += new System.EventHandler(this.comboBox_field6Precision_SelectedIndexChanged);
            // 
            // comboBox_field6ContentType
            // 
            this.structuresExtender.SetAttributeName(this.comboBox_field6ContentType, ResourceStrings.LookupString(12103));
            this.structuresExtender.SetAttributeTypeName(this.comboBox_field6ContentType, ResourceStrings.LookupString(10824));
            this.structuresExtender.SetBindPropertyName(this.comboBox_field6ContentType, ResourceStrings.LookupString(10816));
            this.comboBox_field6ContentType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_field6ContentType.FormattingEnabled = true;
            this.comboBox_field6ContentType.Location = new System.Drawing.Point(70, 211);
            this.comboBox_field6ContentType.Name = ResourceStrings.LookupString(12113);
            this.comboBox_field6ContentType.Size = new System.Drawing.Size(130, 21);
            this.comboBox_field6ContentType.TabIndex = 33;
            this.comboBox_field6ContentType.SelectedIndexChanged += new System.EventHandler(this.comboBox_field6ContentType_SelectedIndexChanged);
            // 
            // label_field6
            // 
            this.structuresExtender.SetAttributeName(this.label_field6, null);
            this.structuresExtender.SetAttributeTypeName(this.label_field6, null);
            this.label_field6.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label_field6, null);
            this.label_field6.Location = new System.Drawing.Point(30, 214);
            this.label_field6.Name = ResourceStrings.LookupString(12135);
            this.label_field6.Size = new System.Drawing.Size(13, 13);
            this.label_field6.TabIndex = 31;
            this.label_field6.Text = ResourceStrings.LookupString(13813);
            // 
            // comboBox_field5Precision
            // 
            this.structuresExtender.SetAttributeName(this.comboBox_field5Precision, ResourceStrings.LookupString(12159));
            this.structuresExtender.SetAttributeTypeName(this.comboBox_field5Precision, ResourceStrings.LookupString(10824));
            this.structuresExtender.SetBindPropertyName(this.comboBox_field5Precision, ResourceStrings.LookupString(10816));
            this.comboBox_field5Precision.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_field5Precision.FormattingEnabled = true;
            this.comboBox_field5Precision.Location = new System.Drawing.Point(219, 184);
            this.comboBox_field5Precision.Name = ResourceStrings.LookupString(12047);
            this.comboBox_field5Precision.Size = new System.Drawing.Size(55, 21);
            this.comboBox_field5Precision.TabIndex = 30;
            this.comboBox_field5Precision.SelectedIndexChanged += new System.EventHandler(this.comboBox_field5Precision_SelectedIndexChanged);
            // 
            // comboBox_field5ContentType
            // 
            this.structuresExtender.SetAttributeName(this.comboBox_field5ContentType, ResourceStrings.LookupString(12051));
            this.structuresExtender.SetAttributeTypeName(this.comboBox_field5ContentType, ResourceStrings.LookupString(10824));
            this.structuresExtender.SetBindPropertyName(this.comboBox_field5ContentType, ResourceStrings.LookupString(10816));
            this.comboBox_field5ContentType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_field5ContentType.FormattingEnabled = true;
            this.comboBox_field5ContentType.Location = new System.Drawing.Point(70, 184);
            this.comboBox_field5ContentType.Name = ResourceStrings.LookupString(12077);
            this.comboBox_field5ContentType.Size = new System.Drawing.Size(130, 21);
            this.comboBox_field5ContentType.TabIndex = 28;
            this.comboBox_field5ContentType.SelectedIndexChanged += new System.EventHandler(this.comboBox_field5ContentType_SelectedIndexChanged);
            // 
            // label_field5
            // 
            this.structuresExtender.SetAttributeName(this.label_field5, null);
            this.structuresExtender.SetAttributeTypeName(this.label_field5, null);
            this.label_field5.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label_field5, null);
            this.label_field5.Location = new System.Drawing.Point(30, 187);
            this.label_field5.Name = ResourceStrings.LookupString(12083);
            this.label_field5.Size = new System.Drawing.Size(13, 13);
            this.label_field5.TabIndex = 26;
            this.label_field5.Text = ResourceStrings.LookupString(8395);
            // 
            // comboBox_field4Precision
            // 
            this.structuresExtender.SetAttributeName(this.comboBox_field4Precision, ResourceStrings.LookupString(8393));
            this.structuresExtender.SetAttributeTypeName(this.comboBox_field4Precision, ResourceStrings.LookupString(10824));
            this.structuresExtender.SetBindPropertyName(this.comboBox_field4Precision, ResourceStrings.LookupString(10816));
            this.comboBox_field4Precision.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_field4Precision.FormattingEnabled = true;
            this.comboBox_field4Precision.Location = new System.Drawing.Point(219, 157);
            this.comboBox_field4Precision.Name = ResourceStrings.LookupString(8409);
            this.comboBox_field4Precision.Size = new System.Drawing.Size(55, 21);
            this.comboBox_field4Precision.TabIndex = 25;
            this.comboBox_field4Precision.SelectedIndexChanged += new System.EventHandler(this.comboBox_field4Precision_SelectedIndexChanged);
            // 
            // comboBox_field4ContentType
            // 
            this.structuresExtender.SetAttributeName(this.comboBox_field4ContentType, ResourceStrings.LookupString(8429));
            this.structuresExtender.SetAttributeTypeName(this.comboBox_field4ContentType, ResourceStrings.LookupString(10824));
            this.structuresExtender.SetBindPropertyName(this.comboBox_field4ContentType, ResourceStrings.LookupString(10816));
            this.comboBox_field4ContentType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_field4ContentType.FormattingEnabled = true;
            this.comboBox_field4ContentType.Location = new System.Drawing.Point(70, 157);
            this.comboBox_field4ContentType.Name = ResourceStrings.LookupString(8447);
            this.comboBox_field4ContentType.Size = new System.Drawing.Size(130, 21);
            this.comboBox_field4ContentType.TabIndex = 23;
            this.comboBox_field4ContentType.SelectedIndexChanged += new System.EventHandler(this.comboBox_field4ContentType_SelectedIndexChanged);
            // 
            // label_field4
            // 
            this.structuresExtender.SetAttributeName(this.label_field4, null);
            this.structuresExtender.SetAttributeTypeName(this.label_field4, null);
            this.label_field4.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label_field4, null);
            this.label_field4.Location = new System.Drawing.Point(30, 160);
            this.label_field4.Name = ResourceStrings.LookupString(8333);
            this.label_field4.Size = new System.Drawing.Size(13, 13);
            this.label_field4.TabIndex = 21;
            this.label_field4.Text = ResourceStrings.LookupString(8325);
            // 
            // comboBox_field3Precision
            // 
            this.structuresExtender.SetAttributeName(this.comboBox_field3Precision, ResourceStrings.LookupString(8347));
            this.structuresExtender.SetAttributeTypeName(this.comboBox_field3Precision, ResourceStrings.LookupString(10824));
            this.structuresExtender.SetBindPropertyName(this.comboBox_field3Precision, ResourceStrings.LookupString(10816));
            this.comboBox_field3Precision.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_field3Precision.FormattingEnabled = true;
            this.comboBox_field3Precision.Location = new System.Drawing.Point(219, 130);
            this.comboBox_field3Precision.Name = ResourceStrings.LookupString(8363);
            this.comboBox_field3Precision.Size = new System.Drawing.Size(55, 21);
            this.comboBox_field3Precision.TabIndex = 20;
            this.comboBox_field3Precision.SelectedIndexChanged += new System.EventHandler(this.comboBox_field3Precision_SelectedIndexChanged);
            // 
            // comboBox_field3ContentType
            // 
            this.structuresExtender.SetAttributeName(this.comboBox_field3ContentType, ResourceStrings.LookupString(8383));
            this.structuresExtender.SetAttributeTypeName(this.comboBox_field3ContentType, ResourceStrings.LookupString(10824));
            this.structuresExtender.SetBindPropertyName(this.comboBox_field3ContentType, ResourceStrings.LookupString(10816));
            this.comboBox_field3ContentType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_field3ContentType.FormattingEnabled = true;
            this.comboBox_field3ContentType.Location = new System.Drawing.Point(70, 130);
            this.comboBox_field3ContentType.Name = ResourceStrings.LookupString(8265);
            this.comboBox_field3ContentType.Size = new System.Drawing.Size(130, 21);
            this.comboBox_field3ContentType.TabIndex = 18;
            this.comboBox_field3ContentType.SelectedIndexChanged += new System.EventHandler(this.comboBox_field3ContentType_SelectedIndexChanged);
            // 
            // label_field3
            // 
            this.structuresExtender.SetAttributeName(this.label_field3, null);
            this.structuresExtender.SetAttributeTypeName(this.label_field3, null);
            this.label_field3.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label_field3, null);
            this.label_field3.Location = new System.Drawing.Point(30, 133);
            this.label_field3.Name = ResourceStrings.LookupString(8287);
            this.label_field3.Size = new System.Drawing.Size(13, 13);
            this.label_field3.TabIndex = 16;
            this.label_field3.Text = ResourceStrings.LookupString(8279);
            // 
            // comboBox_field2Precision
            // 
            this.structuresExtender.SetAttributeName(this.comboBox_field2Precision, ResourceStrings.LookupString(8277));
            this.structuresExtender.SetAttributeTypeName(this.comboBox_field2Precision, ResourceStrings.LookupString(10824));
            this.structuresExtender.SetBindPropertyName(this.comboBox_field2Precision, ResourceStrings.LookupString(10816));
            this.comboBox_field2Precision.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_field2Precision.FormattingEnabled = true;
            this.comboBox_field2Precision.Location = new System.Drawing.Point(219, 103);
            this.comboBox_field2Precision.Name = ResourceStrings.LookupString(8293);
            this.comboBox_field2Precision.Size = new System.Drawing.Size(55, 21);
            this.comboBox_field2Precision.TabIndex = 15;
            this.comboBox_field2Precision.SelectedIndexChanged += new System.EventHandler(this.comboBox_field2Precision_SelectedIndexChanged);
            // 
            // comboBox_field2ContentType
            // 
            this.structuresExtender.SetAttributeName(this.comboBox_field2ContentType, ResourceStrings.LookupString(8201));
            this.structuresExtender.SetAttributeTypeName(this.comboBox_field2ContentType, ResourceStrings.LookupString(10824));
            this.structuresExtender.SetBindPropertyName(this.comboBox_field2ContentType, ResourceStrings.LookupString(10816));
            this.comboBox_field2ContentType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_field2ContentType.FormattingEnabled = true;
            this.comboBox_field2ContentType.Location = new System.Drawing.Point(70, 103);
            this.comboBox_field2ContentType.Name = ResourceStrings.LookupString(8219);
            this.comboBox_field2ContentType.Size = new System.Drawing.Size(130, 21);
            this.comboBox_field2ContentType.TabIndex = 13;
            this.comboBox_field2ContentType.SelectedIndexChanged += new System.EventHandler(this.comboBox_field2ContentType_SelectedIndexChanged);
            // 
            // label_field2
            // 
            this.structuresExtender.SetAttributeName(this.label_field2, null);
            this.structuresExtender.SetAttributeTypeName(this.label_field2, null);
            this.label_field2.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label_field2, null);
            this.label_field2.Location = new System.Drawing.Point(30, 106);
            this.label_field2.Name = ResourceStrings.LookupString(8233);
            this.label_field2.Size = new System.Drawing.Size(13, 13);
            this.label_field2.TabIndex = 11;
            this.label_field2.Text = ResourceStrings.LookupString(8225);
            // 
            // comboBox_field1Precision
            // 
            this.structuresExtender.SetAttributeName(this.comboBox_field1Precision, ResourceStrings.LookupString(8231));
            this.structuresExtender.SetAttributeTypeName(this.comboBox_field1Precision, ResourceStrings.LookupString(10824));
            this.structuresExtender.SetBindPropertyName(this.comboBox_field1Precision, ResourceStrings.LookupString(10816));
            this.comboBox_field1Precision.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_field1Precision.FormattingEnabled = true;
            this.comboBox_field1Precision.Location = new System.Drawing.Point(219, 76);
            this.comboBox_field1Precision.Name = ResourceStrings.LookupString(8247);
            this.comboBox_field1Precision.Size = new System.Drawing.Size(55, 21);
            this.comboBox_field1Precision.TabIndex = 10;
            this.comboBox_field1Precision.SelectedIndexChanged += new System.EventHandler(this.comboBox_field1Precision_SelectedIndexChanged);
            // 
            // comboBox_partType
            // 
            this.structuresExtender.SetAttributeName(this.comboBox_partType, ResourceStrings.LookupString(8667));
            this.structuresExtender.SetAttributeTypeName(this.comboBox_partType, ResourceStrings.LookupString(10824));
            this.structuresExtender.SetBindPropertyName(this.comboBox_partType, ResourceStrings.LookupString(10816));
            this.comboBox_partType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_partType.FormattingEnabled = true;
            // First row, at y 76. This combo supplies field 1's content type, and its handler also
            // controls comboBox_field1Precision.
            this.comboBox_partType.Location = new System.Drawing.Point(70, 76);
            this.comboBox_partType.Name = ResourceStrings.LookupString(8661);
            this.comboBox_partType.Size = new System.Drawing.Size(130, 21);
            this.comboBox_partType.TabIndex = 8;
            this.comboBox_partType.SelectedIndexChanged += new System.EventHandler(this.comboBox_partType_SelectedIndexChanged);
            // 
            // label_field1
            // 
            this.structuresExtender.SetAttributeName(this.label_field1, null);
            this.structuresExtender.SetAttributeTypeName(this.label_field1, null);
            this.label_field1.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label_field1, null);
            this.label_field1.Location = new System.Drawing.Point(30, 79);
            this.label_field1.Name = ResourceStrings.LookupString(8699);
            this.label_field1.Size = new System.Drawing.Size(13, 13);
            this.label_field1.TabIndex = 6;
            this.label_field1.Text = ResourceStrings.LookupString(16309);
            // 
            // label_precisionHeader
            // 
            this.structuresExtender.SetAttributeName(this.label_precisionHeader, null);
            this.structuresExtender.SetAttributeTypeName(this.label_precisionHeader, null);
            this.label_precisionHeader.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label_precisionHeader, null);
            this.label_precisionHeader.Location = new System.Drawing.Point(210, 52);
            this.label_precisionHeader.Name = ResourceStrings.LookupString(8691);
            this.label_precisionHeader.Size = new System.Drawing.Size(72, 13);
            this.label_precisionHeader.TabIndex = 5;
            this.label_precisionHeader.Text = ResourceStrings.LookupString(8587);
            // 
            // label_contentHeader
            // 
            this.structuresExtender.SetAttributeName(this.label_contentHeader, null);
            this.structuresExtender.SetAttributeTypeName(this.label_contentHeader, null);
            this.label_contentHeader.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label_contentHeader, null);
            this.label_contentHeader.Location = new System.Drawing.Point(98, 52);
            this.label_contentHeader.Name = ResourceStrings.LookupString(8580);
            this.label_contentHeader.Size = new System.Drawing.Size(66, 13);
            this.label_contentHeader.TabIndex = 4;
            this.label_contentHeader.Text = ResourceStrings.LookupString(8604);
            // 
            // label_fieldHeader
            // 
            this.structuresExtender.SetAttributeName(this.label_fieldHeader, null);
            this.structuresExtender.SetAttributeTypeName(this.label_fieldHeader, null);
            this.label_fieldHeader.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label_fieldHeader, null);
            this.label_fieldHeader.Location = new System.Drawing.Point(6, 52);
            this.label_fieldHeader.Name = ResourceStrings.LookupString(8623);
            this.label_fieldHeader.Size = new System.Drawing.Size(62, 13);
            this.label_fieldHeader.TabIndex = 3;
            this.label_fieldHeader.Text = ResourceStrings.LookupString(8615);
            // 
            // comboBox_includeHeader
            // 
            this.structuresExtender.SetAttributeName(this.comboBox_includeHeader, ResourceStrings.LookupString(8626));
            this.structuresExtender.SetAttributeTypeName(this.comboBox_includeHeader, ResourceStrings.LookupString(10824));
            this.structuresExtender.SetBindPropertyName(this.comboBox_includeHeader, ResourceStrings.LookupString(10816));
            this.comboBox_includeHeader.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_includeHeader.FormattingEnabled = true;
            // The same two items as the machining combos. Index 0 includes the header.
            this.comboBox_includeHeader.Items.AddRange(new object[] {
            ResourceStrings.LookupString(11513),
            ResourceStrings.LookupString(11504)});
            this.comboBox_includeHeader.Location = new System.Drawing.Point(159, 21);
            this.comboBox_includeHeader.Name = ResourceStrings.LookupString(8524);
            this.comboBox_includeHeader.Size = new System.Drawing.Size(55, 21);
            this.comboBox_includeHeader.TabIndex = 2;
            // Wired to the _1 handler, which sets SeldaNia.includeHeader. The handler without the
            // suffix serves comboBox_contentType.
            this.comboBox_includeHeader.SelectedIndexChanged += new System.EventHandler(this.comboBox_includeHeader_SelectedIndexChanged_1);
            // 
            // label_includeHeader
            // 
            this.structuresExtender.SetAttributeName(this.label_includeHeader, null);
            this.structuresExtender.SetAttributeTypeName(this.label_includeHeader, null);
            this.label_includeHeader.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label_includeHeader, null);
            this.label_includeHeader.Location = new System.Drawing.Point(6, 25);
            this.label_includeHeader.Name = ResourceStrings.LookupString(8530);
            this.label_includeHeader.Size = new System.Drawing.Size(126, 13);
            this.label_includeHeader.TabIndex = 0;
            this.label_includeHeader.Text = ResourceStrings.LookupString(8554);
            // 
            // groupBox_header
            // 
            this.structuresExtender.SetAttributeName(this.groupBox_header, null);
            this.structuresExtender.SetAttributeTypeName(this.groupBox_header, null);
            this.structuresExtender.SetBindPropertyName(this.groupBox_header, null);
            this.groupBox_header.Controls.Add(this.comboBox_includeDoneField);
            this.groupBox_header.Controls.Add(this.comboBox_headerRowNumber);
            this.groupBox_header.Controls.Add(this.label_includeDoneField);
            this.groupBox_header.Controls.Add(this.label_headerRowNumber);
            this.groupBox_header.Location = new System.Drawing.Point(9, 19);
            this.groupBox_header.Name = ResourceStrings.LookupString(8561);
            this.groupBox_header.Size = new System.Drawing.Size(274, 84);
            this.groupBox_header.TabIndex = 0;
            this.groupBox_header.TabStop = false;
            this.groupBox_header.Text = ResourceStrings.LookupString(11275);
            // 
            // comboBox_includeDoneField
            // 
            this.structuresExtender.SetAttributeName(this.comboBox_includeDoneField, ResourceStrings.LookupString(8463));
            this.structuresExtender.SetAttributeTypeName(this.comboBox_includeDoneField, ResourceStrings.LookupString(10824));
            this.structuresExtender.SetBindPropertyName(this.comboBox_includeDoneField, ResourceStrings.LookupString(10816));
            this.comboBox_includeDoneField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_includeDoneField.FormattingEnabled = true;
            // Two items. Index 0 is read as true by the done-field handler.
            this.comboBox_includeDoneField.Items.AddRange(new object[] {
            ResourceStrings.LookupString(8279),
            ResourceStrings.LookupString(8478)});
            this.comboBox_includeDoneField.Location = new System.Drawing.Point(207, 50);
            this.comboBox_includeDoneField.Name = ResourceStrings.LookupString(8468);
            this.comboBox_includeDoneField.Size = new System.Drawing.Size(55, 21);
            this.comboBox_includeDoneField.TabIndex = 5;
            this.comboBox_includeDoneField.SelectedIndexChanged += new System.EventHandler(this.comboBox_includeDoneField_SelectedIndexChanged);
            // 
            // comboBox_headerRowNumber
            // 
            this.structuresExtender.SetAttributeName(this.comboBox_headerRowNumber, ResourceStrings.LookupString(8511));
            this.structuresExtender.SetAttributeTypeName(this.comboBox_headerRowNumber, ResourceStrings.LookupString(10824));
            this.structuresExtender.SetBindPropertyName(this.comboBox_headerRowNumber, ResourceStrings.LookupString(10816));
            this.comboBox_headerRowNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_headerRowNumber.FormattingEnabled = true;
            // Five items, so SeldaNia.headerRowNum ranges from 0 to 4. The default is index 1.
            this.comboBox_headerRowNumber.Items.AddRange(new object[] {
            ResourceStrings.LookupString(14995),
            ResourceStrings.LookupString(16309),
            ResourceStrings.LookupString(8225),
            ResourceStrings.LookupString(8279),
            ResourceStrings.LookupString(8325)});
            this.comboBox_headerRowNumber.Location = new System.Drawing.Point(207, 22);
            this.comboBox_headerRowNumber.Name = ResourceStrings.LookupString(8906);
            this.comboBox_headerRowNumber.Size = new System.Drawing.Size(55, 21);
            this.comboBox_headerRowNumber.TabIndex = 3;
            this.comboBox_headerRowNumber.SelectedIndexChanged += new System.EventHandler(this.comboBox_headerRowNumber_SelectedIndexChanged);
            // 
            // label_includeDoneField
            // 
            this.structuresExtender.SetAttributeName(this.label_includeDoneField, null);
            this.structuresExtender.SetAttributeTypeName(this.label_includeDoneField, null);
            this.label_includeDoneField.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label_includeDoneField, null);
            this.label_includeDoneField.Location = new System.Drawing.Point(6, 52);
            this.label_includeDoneField.Name = ResourceStrings.LookupString(8921);
            this.label_includeDoneField.Size = new System.Drawing.Size(175, 13);
            this.label_includeDoneField.TabIndex = 1;
            this.label_includeDoneField.Text = ResourceStrings.LookupString(8913);
            // 
            // label_headerRowNumber
            // 
            this.structuresExtender.SetAttributeName(this.label_headerRowNumber, null);
            this.structuresExtender.SetAttributeTypeName(this.label_headerRowNumber, null);
            this.label_headerRowNumber.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label_headerRowNumber, null);
            this.label_headerRowNumber.Location = new System.Drawing.Point(6, 25);
            this.label_headerRowNumber.Name = ResourceStrings.LookupString(8951);
            this.label_headerRowNumber.Size = new System.Drawing.Size(196, 13);
            this.label_headerRowNumber.TabIndex = 0;
            this.label_headerRowNumber.Text = ResourceStrings.LookupString(8847);
            // 
            // buttonExport
            // 
            this.structuresExtender.SetAttributeName(this.buttonExport, null);
            this.structuresExtender.SetAttributeTypeName(this.buttonExport, null);
            this.structuresExtender.SetBindPropertyName(this.buttonExport, null);
            this.buttonExport.Location = new System.Drawing.Point(20, 452);
            this.buttonExport.Name = ResourceStrings.LookupString(8866);
            this.buttonExport.Size = new System.Drawing.Size(80, 25);
            this.buttonExport.TabIndex = 27;
            this.buttonExport.Text = ResourceStrings.LookupString(12025);
            this.buttonExport.UseVisualStyleBackColor = true;
            this.buttonExport.Click += new System.EventHandler(this.buttonExport_Click);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            // Needed for CancelAsync, which the close button and FormClosed both call.
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            // DoWork runs the permission check and RunExport on a thread-pool thread.
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            // ProgressChanged and RunWorkerCompleted run on the UI thread, which is why they can
            // set progressBar1 and call UpdateStatusLabel directly.
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // label_resetPos
            // 
            this.structuresExtender.SetAttributeName(this.label_resetPos, null);
            this.structuresExtender.SetAttributeTypeName(this.label_resetPos, null);
            this.label_resetPos.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label_resetPos, null);
            // The reset label heads the two reset rows at y 268 and y 293, below field 7.
            this.label_resetPos.Location = new System.Drawing.Point(30, 268);
            this.label_resetPos.Name = ResourceStrings.LookupString(13107);
            this.label_resetPos.Size = new System.Drawing.Size(140, 13);
            this.label_resetPos.TabIndex = 41;
            this.label_resetPos.Text = ResourceStrings.LookupString(8892);
            // 
            // label_resetPosY
            // 
            this.structuresExtender.SetAttributeName(this.label_resetPosY, null);
            this.structuresExtender.SetAttributeTypeName(this.label_resetPosY, null);
            this.label_resetPosY.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label_resetPosY, null);
            this.label_resetPosY.Location = new System.Drawing.Point(182, 293);
            this.label_resetPosY.Name = ResourceStrings.LookupString(8792);
            this.label_resetPosY.Size = new System.Drawing.Size(21, 13);
            this.label_resetPosY.TabIndex = 43;
            this.label_resetPosY.Text = ResourceStrings.LookupString(8784);
            // 
            // label_resetPosX
            // 
            this.structuresExtender.SetAttributeName(this.label_resetPosX, null);
            this.structuresExtender.SetAttributeTypeName(this.label_resetPosX, null);
            this.label_resetPosX.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label_resetPosX, null);
            this.label_resetPosX.Location = new System.Drawing.Point(182, 268);
            this.label_resetPosX.Name = ResourceStrings.LookupString(8788);
            this.label_resetPosX.Size = new System.Drawing.Size(21, 13);
            this.label_resetPosX.TabIndex = 42;
            this.label_resetPosX.Text = ResourceStrings.LookupString(8812);
            // 
            // textBox1
            // 
            this.structuresExtender.SetAttributeName(this.textBox1, ResourceStrings.LookupString(8800));
            this.structuresExtender.SetAttributeTypeName(this.textBox1, ResourceStrings.LookupString(8830));
            this.structuresExtender.SetBindPropertyName(this.textBox1, ResourceStrings.LookupString(14771));
            // Sits on the first reset row, at the precision column's x 219.
            this.textBox1.Location = new System.Drawing.Point(219, 265);
            this.textBox1.Name = ResourceStrings.LookupString(8821);
            this.textBox1.Size = new System.Drawing.Size(55, 20);
            this.textBox1.TabIndex = 44;
            this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            // 
            // textBox_resetPosZ
            // 
            this.structuresExtender.SetAttributeName(this.textBox_resetPosZ, ResourceStrings.LookupString(8711));
            this.structuresExtender.SetAttributeTypeName(this.textBox_resetPosZ, ResourceStrings.LookupString(8830));
            this.structuresExtender.SetBindPropertyName(this.textBox_resetPosZ, ResourceStrings.LookupString(14771));
            // Sits on the second reset row, 25 pixels below textBox1.
            this.textBox_resetPosZ.Location = new System.Drawing.Point(219, 290);
            this.textBox_resetPosZ.Name = ResourceStrings.LookupString(8733);
            this.textBox_resetPosZ.Size = new System.Drawing.Size(55, 20);
            this.textBox_resetPosZ.TabIndex = 45;
            this.textBox_resetPosZ.TextChanged += new System.EventHandler(this.textBox_resetPosZ_TextChanged);
            // 
            // MainDialog
            // 
            this.structuresExtender.SetAttributeName(this, null);
            this.structuresExtender.SetAttributeTypeName(this, null);
            // With AutoScaleMode.None the form does not rescale for font or DPI settings, so the
            // pixel positions above are used exactly as written.
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.structuresExtender.SetBindPropertyName(this, null);
            // The 624-pixel client width matches the docked userCategory and tabControl1 widths.
            // The 482-pixel height leaves room for the bar at y 421 and the buttons at y 452.
            this.ClientSize = new System.Drawing.Size(624, 482);
            // Add order sets z-order. For the two controls docked at the top, the one added later
            // (userCategory) is docked first and so ends up above tabControl1.
            this.Controls.Add(this.buttonExport);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.label_Complete);
            this.Controls.Add(this.userCategory);
            this.Controls.Add(this.progressBar1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(ResourceStrings.LookupString(13501))));
            // Keeps the window at least 640 by 493 pixels.
            this.MinimumSize = new System.Drawing.Size(640, 493);
            this.Name = ResourceStrings.LookupString(8751);
            this.Text = ResourceStrings.LookupString(8740);
            // FormClosed unregisters Tekla events. Load and Shown apply defaults in that order.
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainDialog_FormClosed);
            this.Load += new System.EventHandler(this.MainDialog_Load);
            this.Shown += new System.EventHandler(this.MainDialog_Shown);
            // Resumes layout on each container in turn. PerformLayout then applies the positions
            // set while layout was suspended.
            this.tabPage_about.ResumeLayout(false);
            this.tabPage_about.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_logo)).EndInit();
            this.tabPage_parameters.ResumeLayout(false);
            this.tabPage_parameters.PerformLayout();
            this.groupBox_machining.ResumeLayout(false);
            this.groupBox_machining.PerformLayout();
            this.groupBox_filter.ResumeLayout(false);
            this.groupBox_filter.PerformLayout();
            this.groupBox_output.ResumeLayout(false);
            this.groupBox_output.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage_fields.ResumeLayout(false);
            this.groupBox_fields.ResumeLayout(false);
            this.groupBox_fields.PerformLayout();
            this.groupBox_header.ResumeLayout(false);
            this.groupBox_header.PerformLayout();
            // Resumes the form's own layout last, after all of its children have been laid out.
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
