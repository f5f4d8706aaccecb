/*
 * Windows Forms dialog for a Tekla Structures plugin that gathers settings for drawing loads onto
 * drawings and runs that drawing on a BackgroundWorker. The constructor checks the model
 * connection, hooks the program-exit event, localizes the form, creates the shared LoadsDrawings
 * object and fills the pick lists. After that, control change handlers copy each setting into
 * loadsDraw. The Draw button starts the worker, whose DoWork validates symbol size and line width,
 * builds the range lists in ReadRanges and calls LoadDraw, which reports progress back to the bar.
 * Closing the form asks the worker to cancel and unregisters the Tekla events.
 */
using System;
using Tekla.Structures.Model;

namespace CS_Loads_On_Drawings_DR006
{
    /// <summary>
    /// Derives from ApplicationFormBase, whose structuresExtender bindings and
    /// GetAttributeValue/SetAttributeValue calls tie controls to named dialog attributes that the
    /// SaveLoad control can store and restore.
    /// </summary>
    public class MainDialog : Tekla.Structures.Dialog.ApplicationFormBase
    {
        /// <summary>
        /// Set only when the constructor finds a model connection, so DialogClosed checks it for
        /// null before unregistering.
        /// </summary>
        private Events tsEvents;
        public Events TSEvents
        {
            get
            {
                return this.tsEvents;
            }
            protected set
            {
                this.tsEvents = value;
            }
        }

        /// <summary>
        /// Builds the controls, then does all plugin setup only when a model is open; otherwise it
        /// shows a message and ends the process.
        /// </summary>
        public MainDialog()
        {
            // Must run first: it creates every control and wires the change handlers that later
            // setup steps trigger.
            this.InitializeComponent();
            base.InitializeForm();
            new pelnovel.UIPosition(this);
            // The model is kept for CommitChanges in DrawButtonClicked and is handed to
            // LoadsDrawingsInit when drawing starts.
            this.model = new Tekla.Structures.Model.Model();
            if (this.model.GetConnectionStatus())
            {
                // Stored so the exit handler can close the form through CloseMyDialog.
                this.closeDialogDelegate = new MainDialog.CloseDialog(this.CloseMyDialog);
                this.TSEvents = new Events();
                this.TSEvents.TeklaStructuresExit += new Events.TeklaStructuresExitDelegate(this.TSEvents_TeklaStructuresExit);
                // Register is called after the handler is attached so no exit notification is
                // missed.
                this.TSEvents.Register();
                this.localization = new pelnovel.PrivoRix("CS_Loads_On_Drawings_DR006.xml");
                this.localization.Localize(this);
                // Must exist before InitializeAttributeLists: that method reads its colour names,
                // and each SelectedIndex it sets fires a handler that writes into loadsDraw.
                this.loadsDraw = new LoadsDrawings();
                this.InitializeAttributeLists();
                new pelnovel.UIHelp(this, this.helpProvider1, this.saveLoad1, "Loads_On_Drawings_DR006_General_Operations");
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Please open Tekla Structures and a model to use this plugin!", "Loads On Drawings", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                // Environment.Exit ends the whole process, so the version label below is reached
                // only in the connected branch.
                System.Environment.Exit(-1);
            }
            this.label43.Text = pelnovel.Constants.GetProtectedVersion();
        }

        /// <summary>
        /// Signature of CloseMyDialog, used so the exit event can close the form without knowing
        /// its thread.
        /// </summary>
        public delegate void CloseDialog();

        public MainDialog.CloseDialog closeDialogDelegate;

        public Model model;

        /// <summary>
        /// The single settings object written by the UI handlers on the UI thread and read by
        /// DoWork on the worker thread.
        /// </summary>
        public LoadsDrawings loadsDraw;

        public MainDialog.Operations previousOperation;

        /// <summary>
        /// Supplies localized message texts by key; it is created only in the connected branch of
        /// the constructor.
        /// </summary>
        private pelnovel.PrivoRix localization;

        private System.ComponentModel.IContainer components = null;

        private Tekla.Structures.Dialog.UIControls.SaveLoad saveLoad1;

        private System.Windows.Forms.Button button3;

        private System.Windows.Forms.HelpProvider helpProvider1;

        private System.Windows.Forms.Button button2;

        /// <summary>
        /// Configured in InitializeComponent to report progress and accept cancellation; DoWork,
        /// ProgressChanged and RunWorkerCompleted are its three handlers.
        /// </summary>
        private System.ComponentModel.BackgroundWorker loadingDrawingsWorker;

        private System.Windows.Forms.Panel panel1;

        private System.Windows.Forms.TabControl tabControl1;

        private System.Windows.Forms.TabPage Main_Tab;

        private System.Windows.Forms.ComboBox UsePolygonRanges;

        private System.Windows.Forms.ComboBox UseLineRanges;

        private System.Windows.Forms.Label label50;

        private System.Windows.Forms.Label label49;

        private System.Windows.Forms.TextBox UnitScalingFactor;

        private System.Windows.Forms.Label label45;

        private System.Windows.Forms.ComboBox AddLoadValueToAttribute;

        private System.Windows.Forms.Label label63;

        private System.Windows.Forms.ComboBox NameTextAttributes;

        private System.Windows.Forms.Label label71;

        private System.Windows.Forms.Label label53;

        private System.Windows.Forms.ComboBox AddLoadGroupNameToAttribute;

        private System.Windows.Forms.Label label25;

        private System.Windows.Forms.TextBox SymbolSize;

        private System.Windows.Forms.Label label64;

        private System.Windows.Forms.Label label68;

        private System.Windows.Forms.Label label48;

        private System.Windows.Forms.ComboBox ExcludeSelectedViews;

        private System.Windows.Forms.ComboBox SymbolLibrary;

        private System.Windows.Forms.Label label46;

        private System.Windows.Forms.Label label29;

        private System.Windows.Forms.ComboBox SymbolColor;

        private System.Windows.Forms.ComboBox SymbolNumber;

        private System.Windows.Forms.ComboBox NameLineAttributes;

        private System.Windows.Forms.ComboBox NamePolygonAttributes;

        private System.Windows.Forms.Label label47;

        private System.Windows.Forms.TabPage Ranges_Tab;

        private System.Windows.Forms.Label label56;

        private System.Windows.Forms.ComboBox PolygonRangeDefaultName;

        private System.Windows.Forms.ComboBox PolygonRangeName_6;

        private System.Windows.Forms.ComboBox PolygonRangeName_5;

        private System.Windows.Forms.ComboBox PolygonRangeName_4;

        private System.Windows.Forms.ComboBox PolygonRangeName_3;

        private System.Windows.Forms.ComboBox PolygonRangeName_2;

        private System.Windows.Forms.ComboBox PolygonRangeName_1;

        private System.Windows.Forms.TextBox PolygonRangeMax_6;

        private System.Windows.Forms.TextBox PolygonRangeMin_6;

        private System.Windows.Forms.TextBox PolygonRangeMax_5;

        private System.Windows.Forms.TextBox PolygonRangeMin_5;

        private System.Windows.Forms.TextBox PolygonRangeMax_4;

        private System.Windows.Forms.TextBox PolygonRangeMin_4;

        private System.Windows.Forms.TextBox PolygonRangeMax_3;

        private System.Windows.Forms.TextBox PolygonRangeMin_3;

        private System.Windows.Forms.TextBox PolygonRangeMax_2;

        private System.Windows.Forms.TextBox PolygonRangeMin_2;

        private System.Windows.Forms.TextBox PolygonRangeMax_1;

        private System.Windows.Forms.Label label72;

        private System.Windows.Forms.Label label69;

        private System.Windows.Forms.Label label67;

        private System.Windows.Forms.TextBox PolygonRangeMin_1;

        private System.Windows.Forms.Label label66;

        private System.Windows.Forms.ComboBox LineRangeDefaultName;

        private System.Windows.Forms.ComboBox LineRangeName_6;

        private System.Windows.Forms.ComboBox LineRangeName_5;

        private System.Windows.Forms.ComboBox LineRangeName_4;

        private System.Windows.Forms.ComboBox LineRangeName_3;

        private System.Windows.Forms.ComboBox LineRangeName_2;

        private System.Windows.Forms.ComboBox LineRangeName_1;

        private System.Windows.Forms.TextBox LineRangeMax_6;

        private System.Windows.Forms.TextBox LineRangeMin_6;

        private System.Windows.Forms.TextBox LineRangeMax_5;

        private System.Windows.Forms.TextBox LineRangeMin_5;

        private System.Windows.Forms.TextBox LineRangeMax_4;

        private System.Windows.Forms.TextBox LineRangeMin_4;

        private System.Windows.Forms.TextBox LineRangeMax_3;

        private System.Windows.Forms.TextBox LineRangeMin_3;

        private System.Windows.Forms.TextBox LineRangeMax_2;

        private System.Windows.Forms.TextBox LineRangeMin_2;

        private System.Windows.Forms.TextBox LineRangeMax_1;

        private System.Windows.Forms.Label label58;

        private System.Windows.Forms.Label label54;

        private System.Windows.Forms.Label label51;

        private System.Windows.Forms.Label label59;

        private System.Windows.Forms.Label label60;

        private System.Windows.Forms.TextBox SymbolWidth;

        private System.Windows.Forms.TabPage Help_Tab;

        private System.Windows.Forms.Label label43;

        private System.Windows.Forms.Label label3;

        private System.Windows.Forms.Label label2;

        private System.Windows.Forms.PictureBox pictureBox2;

        private System.Windows.Forms.Label label55;

        private System.Windows.Forms.Panel panel2;

        /// <summary>
        /// Public so the drawing code can reach it; its Maximum is 1000, and ProgressChanged clamps
        /// values into 0..1000.
        /// </summary>
        public System.Windows.Forms.ProgressBar progressBar1;

        private System.Windows.Forms.ComboBox PolygonRangeName_9;

        private System.Windows.Forms.ComboBox PolygonRangeName_8;

        private System.Windows.Forms.ComboBox PolygonRangeName_7;

        private System.Windows.Forms.TextBox PolygonRangeMax_9;

        private System.Windows.Forms.TextBox PolygonRangeMin_9;

        private System.Windows.Forms.TextBox PolygonRangeMax_8;

        private System.Windows.Forms.TextBox PolygonRangeMin_8;

        private System.Windows.Forms.TextBox PolygonRangeMax_7;

        private System.Windows.Forms.TextBox PolygonRangeMin_7;

        private System.Windows.Forms.ComboBox LineRangeName_9;

        private System.Windows.Forms.ComboBox LineRangeName_8;

        private System.Windows.Forms.ComboBox LineRangeName_7;

        private System.Windows.Forms.TextBox LineRangeMax_9;

        private System.Windows.Forms.TextBox LineRangeMin_9;

        private System.Windows.Forms.TextBox LineRangeMax_8;

        private System.Windows.Forms.TextBox LineRangeMin_8;

        private System.Windows.Forms.TextBox LineRangeMax_7;

        private System.Windows.Forms.TextBox LineRangeMin_7;

        private System.Windows.Forms.ComboBox UnitPresentationFile;

        private System.Windows.Forms.Label label62;

        private System.Windows.Forms.TextBox LineRangeWidth_9;

        private System.Windows.Forms.TextBox LineRangeWidth_8;

        private System.Windows.Forms.TextBox LineRangeWidth_7;

        private System.Windows.Forms.TextBox LineRangeWidth_6;

        private System.Windows.Forms.TextBox LineRangeWidth_5;

        private System.Windows.Forms.TextBox LineRangeWidth_4;

        private System.Windows.Forms.TextBox LineRangeWidth_3;

        private System.Windows.Forms.TextBox LineRangeWidth_2;

        private System.Windows.Forms.Label label57;

        private System.Windows.Forms.TextBox LineRangeWidth_1;

        private System.Windows.Forms.ComboBox ModeForSelectingLoadGroup;

        /// <summary>
        /// Invoke runs Close on the thread that owns the form and blocks until it is done, so this
        /// can be called from an event raised off the UI thread.
        /// </summary>
        public void CloseMyDialog()
        {
            base.Invoke(new System.Windows.Forms.MethodInvoker(base.Close));
        }

        /// <summary>
        /// Starts the drawing run in the background; the actual work happens in
        /// loadingDrawingsWorker_DoWork.
        /// </summary>
        private void DrawButtonClicked(object sender, System.EventArgs e)
        {
            try
            {
                // A click while a run is in progress is ignored, since RunWorkerAsync would throw
                // on a busy worker.
                if (!this.loadingDrawingsWorker.IsBusy)
                {
                    this.loadingDrawingsWorker.RunWorkerAsync();
                }
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }
            finally
            {
                // RunWorkerAsync returns as soon as the worker starts, so this commit runs right
                // after the start, not after the drawing work ends.
                this.model.CommitChanges();
            }
        }

        /// <summary>
        /// Brings the Tekla main window forward, asks any running draw to stop and closes the form,
        /// which then raises DialogClosed.
        /// </summary>
        private void CloseButtonClicked(object sender, System.EventArgs e)
        {
            Tekla.Structures.IMainWindow mainWindow = Tekla.Structures.TeklaStructures.MainWindow;
            mainWindow.Activate();
            // CancelAsync only sets CancellationPending; the run stops only if the work given the
            // worker checks that flag.
            this.loadingDrawingsWorker.CancelAsync();
            base.Close();
        }

        /// <summary>
        /// Runs for every close path (button, window close, program exit) and releases the event
        /// registration so no handler fires on a closed form.
        /// </summary>
        private void DialogClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            try
            {
                System.ComponentModel.BackgroundWorker backgroundWorker = this.loadingDrawingsWorker;
                backgroundWorker.CancelAsync();
                if (this.TSEvents != null)
                {
                    this.TSEvents.UnRegister();
                }
            }
            catch (System.Exception ex)
            {
                // The localized text acts as a prefix; only the exception message is appended.
                System.Windows.Forms.MessageBox.Show(this.localization.GetText("Loads_On_Drawings_DR006_FormClosing_Exception") + ex.Message);
            }
        }

        /// <summary>
        /// Raised by Tekla Structures when it exits; closing goes through the delegate so the
        /// Invoke in CloseMyDialog handles the thread switch.
        /// </summary>
        private void TSEvents_TeklaStructuresExit()
        {
            this.closeDialogDelegate();
        }

        /// <summary>
        /// Fills every pick list and sets starting selections; each SelectedIndex assignment fires
        /// the matching handler, so loadsDraw also receives its initial values here.
        /// </summary>
        private void InitializeAttributeLists()
        {
            System.Collections.Generic.List<string> standardPropertyFileDirectories = Tekla.Structures.Dialog.UIControls.EnvironmentFiles.GetStandardPropertyFileDirectories();
            // Gathers the files matching the given name from all standard property directories
            // into one list, which then feeds the text attribute list.
            System.Collections.Generic.List<string> fileList = Tekla.Structures.Dialog.UIControls.EnvironmentFiles.GetMultiDirectoryFileList(standardPropertyFileDirectories, "WeldSymbols.inp");
            this.NameTextAttributes.Items.Clear();
            foreach (string item in fileList)
            {
                this.NameTextAttributes.Items.Add(item);
            }
            // With no files found, the box is left empty and its Text cleared; setting Text does
            // not fire SelectedIndexChanged, so loadsDraw keeps its own default.
            if (this.NameTextAttributes.Items.Count > 0)
            {
                this.NameTextAttributes.SelectedIndex = 0;
            }
            else
            {
                this.NameTextAttributes.Text = "";
            }
            // One file list is shared by the single line and polygon boxes, all nine range rows on
            // each side and both default-name boxes, so all 22 lists offer the same choices.
            fileList = Tekla.Structures.Dialog.UIControls.EnvironmentFiles.GetMultiDirectoryFileList(standardPropertyFileDirectories, "LinePointAttributes.inp");
            this.NamePolygonAttributes.Items.Clear();
            this.NameLineAttributes.Items.Clear();
            foreach (string item2 in fileList)
            {
                this.NamePolygonAttributes.Items.Add(item2);
                this.NameLineAttributes.Items.Add(item2);
                this.LineRangeName_1.Items.Add(item2);
                this.LineRangeName_2.Items.Add(item2);
                this.LineRangeName_3.Items.Add(item2);
                this.LineRangeName_4.Items.Add(item2);
                this.LineRangeName_5.Items.Add(item2);
                this.LineRangeName_6.Items.Add(item2);
                this.LineRangeName_7.Items.Add(item2);
                this.LineRangeName_8.Items.Add(item2);
                this.LineRangeName_9.Items.Add(item2);
                this.LineRangeDefaultName.Items.Add(item2);
                this.PolygonRangeName_1.Items.Add(item2);
                this.PolygonRangeName_2.Items.Add(item2);
                this.PolygonRangeName_3.Items.Add(item2);
                this.PolygonRangeName_4.Items.Add(item2);
                this.PolygonRangeName_5.Items.Add(item2);
                this.PolygonRangeName_6.Items.Add(item2);
                this.PolygonRangeName_7.Items.Add(item2);
                this.PolygonRangeName_8.Items.Add(item2);
                this.PolygonRangeName_9.Items.Add(item2);
                this.PolygonRangeDefaultName.Items.Add(item2);
            }
            // The check on one list stands for all 22 because the loop above added the same
            // entries to each.
            if (this.NamePolygonAttributes.Items.Count > 0)
            {
                this.NamePolygonAttributes.SelectedIndex = 0;
                this.NameLineAttributes.SelectedIndex = 0;
                this.LineRangeName_1.SelectedIndex = 0;
                this.LineRangeName_2.SelectedIndex = 0;
                this.LineRangeName_3.SelectedIndex = 0;
                this.LineRangeName_4.SelectedIndex = 0;
                this.LineRangeName_5.SelectedIndex = 0;
                this.LineRangeName_6.SelectedIndex = 0;
                this.LineRangeName_7.SelectedIndex = 0;
                this.LineRangeName_8.SelectedIndex = 0;
                this.LineRangeName_9.SelectedIndex = 0;
                this.LineRangeDefaultName.SelectedIndex = 0;
                this.PolygonRangeName_1.SelectedIndex = 0;
                this.PolygonRangeName_2.SelectedIndex = 0;
                this.PolygonRangeName_3.SelectedIndex = 0;
                this.PolygonRangeName_4.SelectedIndex = 0;
                this.PolygonRangeName_5.SelectedIndex = 0;
                this.PolygonRangeName_6.SelectedIndex = 0;
                this.PolygonRangeName_7.SelectedIndex = 0;
                this.PolygonRangeName_8.SelectedIndex = 0;
                this.PolygonRangeName_9.SelectedIndex = 0;
                this.PolygonRangeDefaultName.SelectedIndex = 0;
            }
            else
            {
                // Nothing to select, so every box is blanked instead; no handler runs on this
                // path.
                this.NamePolygonAttributes.Text = "";
                this.NameLineAttributes.Text = "";
                this.LineRangeName_1.Text = "";
                this.LineRangeName_2.Text = "";
                this.LineRangeName_3.Text = "";
                this.LineRangeName_4.Text = "";
                this.LineRangeName_5.Text = "";
                this.LineRangeName_6.Text = "";
                this.LineRangeName_7.Text = "";
                this.LineRangeName_8.Text = "";
                this.LineRangeName_9.Text = "";
                this.LineRangeDefaultName.Text = "";
                this.PolygonRangeName_1.Text = "";
                this.PolygonRangeName_2.Text = "";
                this.PolygonRangeName_3.Text = "";
                this.PolygonRangeName_4.Text = "";
                this.PolygonRangeName_5.Text = "";
                this.PolygonRangeName_6.Text = "";
                this.PolygonRangeName_7.Text = "";
                this.PolygonRangeName_8.Text = "";
                this.PolygonRangeName_9.Text = "";
                this.PolygonRangeDefaultName.Text = "";
            }
            // Symbol library names come from the drawing API; selecting the first fires
            // symbolLibrarySelected, which copies the name into loadsDraw.
            Tekla.Structures.Drawing.StringList symbolLibraries = Tekla.Structures.Drawing.SymbolLibrary.GetSymbolLibraries(true);
            this.SymbolLibrary.Items.Clear();
            foreach (string item3 in symbolLibraries)
            {
                this.SymbolLibrary.Items.Add(item3);
            }
            if (this.SymbolLibrary.Items.Count > 0)
            {
                this.SymbolLibrary.SelectedIndex = 0;
            }
            else
            {
                this.SymbolLibrary.Text = "";
            }
            // Offers symbol numbers 0 through 255, so an item's index equals its number, which
            // SymbolNumberSelected relies on by storing SelectedIndex.
            object[] array = new object[256];
            for (int i = 0; i < array.Length; i++)
            {
                array[i] = i;
            }
            this.SymbolNumber.Items.AddRange(array);
            this.SymbolNumber.SelectedIndex = 0;
            // The colour list shows the names from loadsDraw; with OwnerDrawFixed, DrawColorItem
            // paints each entry as a swatch from the matching index of
            // m_SymbolColorComboboxColors.
            this.SymbolColor.Items.AddRange(this.loadsDraw.m_SymbolColorComboboxColorNames);
            this.SymbolColor.MaxDropDownItems = this.loadsDraw.m_SymbolColorComboboxColorNames.Length;
            // DrawMode and DropDownStyle are set here before the selection so the entries are
            // drawn as swatches from the start.
            this.SymbolColor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.SymbolColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SymbolColor.Text = "";
            // Needs at least four colour names, or this assignment throws
            // ArgumentOutOfRangeException; it also fires SymbolColorSelectedIndexChanged, storing
            // 3 in indexSymbolColor.
            this.SymbolColor.SelectedIndex = 3;
            // Index 0 in both lists fires the handlers that store false for onlySelectingView and
            // addLoadGroupName.
            this.ExcludeSelectedViews.SelectedIndex = 0;
            this.AddLoadGroupNameToAttribute.SelectedIndex = 0;
            // Lists unit property files; selecting the first fires
            // UnitPresentationFileIndexChanged, which copies its name into filterName.
            fileList = Tekla.Structures.Dialog.UIControls.EnvironmentFiles.GetMultiDirectoryFileList(standardPropertyFileDirectories, "UnitPropertie.inp");
            this.UnitPresentationFile.Items.Clear();
            foreach (string text in fileList)
            {
                this.UnitPresentationFile.Items.Add(text);
            }
            if (this.UnitPresentationFile.Items.Count > 0)
            {
                this.UnitPresentationFile.SelectedIndex = 0;
                this.UnitPresentationFile.Text = fileList[0];
            }
            else
            {
                this.UnitPresentationFile.Text = "";
            }
            // Index 0 sets excludeLoadGroup to false through its handler, which also disables the
            // unit file box.
            this.ModeForSelectingLoadGroup.SelectedIndex = 0;
            // Pushes the chosen file name into the dialog's attribute store so it is saved and
            // loaded with the other settings.
            base.SetAttributeValue(this.UnitPresentationFile, this.UnitPresentationFile.Text);
        }

        /// <summary>
        /// This and the following simple handlers each copy one control value into a loadsDraw
        /// field, the only path by which UI choices reach the drawing run.
        /// </summary>
        private void NameTextAttributesSelected(object sender, System.EventArgs e)
        {
            this.loadsDraw.nameTextAttributes = this.NameTextAttributes.Text;
        }

        private void NameLineAttributesSelected(object sender, System.EventArgs e)
        {
            this.loadsDraw.nameLineAttributes = this.NameLineAttributes.Text;
        }

        private void NamePolygonAttributesSelected(object sender, System.EventArgs e)
        {
            this.loadsDraw.namePolygonAttributes = this.NamePolygonAttributes.Text;
        }

        /// <summary>
        /// The library name is stored as nameSymbolAttributes; nothing else in this class reads it
        /// back.
        /// </summary>
        private void symbolLibrarySelected(object sender, System.EventArgs e)
        {
            this.loadsDraw.nameSymbolAttributes = this.SymbolLibrary.Text;
        }

        private void SymbolColorDrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            this.DrawColorItem(e);
        }

        /// <summary>
        /// SelectedIndex is stored as the symbol number because the items are 0..255 in order, e.g.
        /// choosing "12" stores 12.
        /// </summary>
        private void SymbolNumberSelected(object sender, System.EventArgs e)
        {
            this.loadsDraw.numberSymbolAttributes = this.SymbolNumber.SelectedIndex;
        }

        /// <summary>
        /// Paints one colour-list entry: a filled swatch at the left of the item, with entry 0 also
        /// given a dotted frame.
        /// </summary>
        private void DrawColorItem(System.Windows.Forms.DrawItemEventArgs e)
        {
            // Index is -1 when no entry exists to draw, and anything past the colour list has no
            // colour, so both cases draw nothing.
            if (e.Index < 0 || e.Index >= this.loadsDraw.m_SymbolColorComboboxColorNames.Length)
            {
                return;
            }
            System.Drawing.Rectangle rectangle = new System.Drawing.Rectangle();
            rectangle.X = e.Bounds.X + 5;
            // Centres the swatch vertically; with an item height of 15 and a swatch height of 11,
            // the swatch starts 2 pixels below the item top (integer division of 4 by 2).
            rectangle.Y = e.Bounds.Y + (e.Bounds.Height - this.loadsDraw.COLOR_COMBOBOX_ITEM_SIZE.Height) / 2;
            rectangle.Size = this.loadsDraw.COLOR_COMBOBOX_ITEM_SIZE;
            // Covers the closed box's edit area and the disabled state; this path draws the swatch
            // plus a focus rectangle when focused, but no border.
            if ((e.State & System.Windows.Forms.DrawItemState.Disabled) == System.Windows.Forms.DrawItemState.Disabled || (e.State & System.Windows.Forms.DrawItemState.ComboBoxEdit) == System.Windows.Forms.DrawItemState.ComboBoxEdit)
            {
                e.Graphics.FillRectangle(new System.Drawing.SolidBrush(this.loadsDraw.m_SymbolColorComboboxColors[e.Index]), rectangle);
                // Entry 0 alone gets a dotted frame: a pen with 1 pixel drawn and 3 skipped.
                if (e.Index == 0)
                {
                    System.Drawing.Pen pen = new System.Drawing.Pen(System.Drawing.Color.Black, 1f);
                    pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Custom;
                    pen.DashPattern = new float[]
                    {
                        1f,
                        3f
                    };
                    // Right and Bottom already lie one pixel past the filled area, so only Left
                    // and Top are moved out by one to make the frame fully surround the swatch.
                    System.Drawing.Point[] array = new System.Drawing.Point[]
                    {
                        new System.Drawing.Point(rectangle.Left - 1, rectangle.Top - 1),
                        new System.Drawing.Point(rectangle.Right, rectangle.Top - 1),
                        new System.Drawing.Point(rectangle.Right, rectangle.Bottom),
                        new System.Drawing.Point(rectangle.Left - 1, rectangle.Bottom)
                    };
                    e.Graphics.DrawLine(pen, array[0], array[1]);
                    e.Graphics.DrawLine(pen, array[1], array[2]);
                    e.Graphics.DrawLine(pen, array[2], array[3]);
                    e.Graphics.DrawLine(pen, array[3], array[0]);
                }
                if ((e.State & System.Windows.Forms.DrawItemState.Focus) == System.Windows.Forms.DrawItemState.Focus)
                {
                    e.DrawFocusRectangle();
                }
                return;
            }
            // Path for entries in the open drop-down list.
            e.Graphics.FillRectangle(new System.Drawing.SolidBrush(this.loadsDraw.m_SymbolColorComboboxColors[e.Index]), rectangle);
            // Outlines the whole item in its back colour, so the item edge shows in the background
            // or selection colour.
            e.Graphics.DrawRectangle(new System.Drawing.Pen(e.BackColor), e.Bounds.X, e.Bounds.Y, e.Bounds.Width - 1, e.Bounds.Height - 1);
            // Same dotted frame as in the edit-area path, so entry 0 looks alike in both places.
            if (e.Index == 0)
            {
                System.Drawing.Pen pen2 = new System.Drawing.Pen(System.Drawing.Color.Black, 1f);
                pen2.DashStyle = System.Drawing.Drawing2D.DashStyle.Custom;
                pen2.DashPattern = new float[]
                {
                    1f,
                    3f
                };
                System.Drawing.Point[] array2 = new System.Drawing.Point[]
                {
                    new System.Drawing.Point(rectangle.Left - 1, rectangle.Top - 1),
                    new System.Drawing.Point(rectangle.Right, rectangle.Top - 1),
                    new System.Drawing.Point(rectangle.Right, rectangle.Bottom),
                    new System.Drawing.Point(rectangle.Left - 1, rectangle.Bottom)
                };
                e.Graphics.DrawLine(pen2, array2[0], array2[1]);
                e.Graphics.DrawLine(pen2, array2[1], array2[2]);
                e.Graphics.DrawLine(pen2, array2[2], array2[3]);
                e.Graphics.DrawLine(pen2, array2[3], array2[0]);
            }
        }

        /// <summary>
        /// The index, not the name, is stored; DoWork's drawing code reads this index from
        /// loadsDraw.
        /// </summary>
        private void SymbolColorSelectedIndexChanged(object sender, System.EventArgs e)
        {
            this.loadsDraw.indexSymbolColor = this.SymbolColor.SelectedIndex;
        }

        /// <summary>
        /// Stores the raw text; DoWork parses SymbolSize.Text itself and sets symbolHeight from
        /// that value.
        /// </summary>
        private void SymbolSizeChanged(object sender, System.EventArgs e)
        {
            this.loadsDraw.symbolSize = this.SymbolSize.Text;
        }

        /// <summary>
        /// Any index other than 0 sets onlySelectingView to true.
        /// </summary>
        private void ExcludeSelectedViewsSelected(object sender, System.EventArgs e)
        {
            this.loadsDraw.onlySelectingView = (this.ExcludeSelectedViews.SelectedIndex != 0);
        }

        /// <summary>
        /// Also refreshes whether the text attribute list can be edited, since it depends on this
        /// flag and addLoadValue.
        /// </summary>
        private void AddLoadGroupNameToAttributeSelected(object sender, System.EventArgs e)
        {
            this.loadsDraw.addLoadGroupName = (this.AddLoadGroupNameToAttribute.SelectedIndex != 0);
            this.UpdateTextAttributesEnabled();
        }

        /// <summary>
        /// Runs on the thread that created the worker, so it may set the bar directly; it clamps
        /// the value to 0..Maximum, e.g. -5 gives 0 and 1500 gives 1000.
        /// </summary>
        private void loadingDrawingsWorker_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            if (e.ProgressPercentage <= 0)
            {
                this.progressBar1.Value = 0;
            }
            else if (e.ProgressPercentage <= this.progressBar1.Maximum)
            {
                this.progressBar1.Value = e.ProgressPercentage;
            }
            else
            {
                this.progressBar1.Value = this.progressBar1.Maximum;
            }
        }

        /// <summary>
        /// Resets the bar only on cancellation; after a normal finish the bar keeps its last
        /// reported value.
        /// </summary>
        private void loadingDrawingsWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
                this.progressBar1.Value = 0;
            }
        }

        /// <summary>
        /// Runs off the UI thread and reads controls and loadsDraw directly; symbol size, line
        /// width and the range lists are set in order before LoadDraw runs.
        /// </summary>
        private void loadingDrawingsWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            Tekla.Structures.Drawing.DrawingHandler drawingHandler = new Tekla.Structures.Drawing.DrawingHandler();
            // Without a drawing connection the run ends silently with no message.
            if (drawingHandler.GetConnectionStatus())
            {
                double value;
                // Unparsable symbol size text also ends the run silently; only a parsed value of
                // zero or less produces the localized message.
                if (double.TryParse(this.SymbolSize.Text, out value))
                {
                    if (value <= 0.0)
                    {
                        System.Windows.Forms.MessageBox.Show(this.localization.GetText("Loads_On_Drawings_DR006_PositiveNumbers_Exception"));
                        return;
                    }
                    // symbolHeight is set before LoadsDrawingsInit, and LoadsDrawingsInit gets the
                    // drawing handler, model and localization for the run.
                    this.loadsDraw.symbolHeight = value;
                    this.loadsDraw.LoadsDrawingsInit(drawingHandler, this.model, this.localization);
                    // The line width falls back to minLineWidth when unparsable and is never below
                    // it; e.g. "abc" or a value under minLineWidth both give minLineWidth.
                    if (double.TryParse(this.UnitScalingFactor.Text, out value))
                    {
                        if (value >= this.loadsDraw.minLineWidth)
                        {
                            this.loadsDraw.lineWidth = value;
                        }
                        else
                        {
                            this.loadsDraw.lineWidth = this.loadsDraw.minLineWidth;
                        }
                    }
                    else
                    {
                        this.loadsDraw.lineWidth = this.loadsDraw.minLineWidth;
                    }
                    // Must come after lineWidth is set, because ReadRanges uses lineWidth as the
                    // fallback width for line range rows.
                    this.ReadRanges();
                    // The worker is passed in so LoadDraw can report progress through it.
                    int num = this.loadsDraw.LoadDraw(this.loadingDrawingsWorker);
                    // A result of 1 or 2 selects a localized message; any other result shows
                    // nothing.
                    if (num == 1)
                    {
                        System.Windows.Forms.MessageBox.Show(this.localization.GetText("Loads_On_Drawings_DR006_Active_Drawing_Exception"));
                    }
                    if (num == 2)
                    {
                        System.Windows.Forms.MessageBox.Show(this.localization.GetText("Loads_On_Drawings_DR006_No_Selection_Exception"));
                    }
                }
            }
        }

        /// <summary>
        /// Like AddLoadGroupNameToAttributeSelected, this refreshes the text attribute enablement
        /// after storing the flag.
        /// </summary>
        private void AddLoadValueToAttributeSelected(object sender, System.EventArgs e)
        {
            this.loadsDraw.addLoadValue = (this.AddLoadValueToAttribute.SelectedIndex != 0);
            this.UpdateTextAttributesEnabled();
        }

        /// <summary>
        /// Index 0 keeps the single line attribute editable and the range rows disabled; any other
        /// index turns ranges on and swaps which set is editable.
        /// </summary>
        private void UseLineRangesSelected(object sender, System.EventArgs e)
        {
            int selectedIndex = this.UseLineRanges.SelectedIndex;
            if (selectedIndex == 0)
            {
                this.loadsDraw.useLineRanges = false;
                this.NameLineAttributes.Enabled = true;
                this.EnableLineRanges(false);
            }
            else
            {
                this.loadsDraw.useLineRanges = true;
                this.NameLineAttributes.Enabled = false;
                this.EnableLineRanges(true);
            }
        }

        /// <summary>
        /// Same switch as for lines, applied to the polygon attribute box and the polygon range
        /// rows.
        /// </summary>
        private void UsePolygonRangesSelected(object sender, System.EventArgs e)
        {
            int selectedIndex = this.UsePolygonRanges.SelectedIndex;
            if (selectedIndex == 0)
            {
                this.loadsDraw.usePolygonRanges = false;
                this.NamePolygonAttributes.Enabled = true;
                this.EnablePolygonRanges(false);
            }
            else
            {
                this.loadsDraw.usePolygonRanges = true;
                this.NamePolygonAttributes.Enabled = false;
                this.EnablePolygonRanges(true);
            }
        }

        /// <summary>
        /// The text attribute list is editable only when load values or load group names are to be
        /// written.
        /// </summary>
        private void UpdateTextAttributesEnabled()
        {
            bool addLoadGroupName = this.loadsDraw.addLoadGroupName;
            if (this.loadsDraw.addLoadValue || addLoadGroupName)
            {
                this.NameTextAttributes.Enabled = true;
                return;
            }
            this.NameTextAttributes.Enabled = false;
        }

        private void UnitScalingFactorChanged(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Turns the whole line range table on or off; SymbolWidth is included because ReadRanges
        /// reads it as row 1's minimum.
        /// </summary>
        private void EnableLineRanges(bool enabled)
        {
            this.LineRangeMax_1.Enabled = enabled;
            this.LineRangeMax_2.Enabled = enabled;
            this.LineRangeMax_3.Enabled = enabled;
            this.LineRangeMax_4.Enabled = enabled;
            this.LineRangeMax_5.Enabled = enabled;
            this.LineRangeMax_6.Enabled = enabled;
            this.LineRangeMax_7.Enabled = enabled;
            this.LineRangeMax_8.Enabled = enabled;
            this.LineRangeMax_9.Enabled = enabled;
            this.SymbolWidth.Enabled = enabled;
            this.LineRangeMin_2.Enabled = enabled;
            this.LineRangeMin_3.Enabled = enabled;
            this.LineRangeMin_4.Enabled = enabled;
            this.LineRangeMin_5.Enabled = enabled;
            this.LineRangeMin_6.Enabled = enabled;
            this.LineRangeMin_7.Enabled = enabled;
            this.LineRangeMin_8.Enabled = enabled;
            this.LineRangeMin_9.Enabled = enabled;
            this.LineRangeName_1.Enabled = enabled;
            this.LineRangeName_2.Enabled = enabled;
            this.LineRangeName_3.Enabled = enabled;
            this.LineRangeName_4.Enabled = enabled;
            this.LineRangeName_5.Enabled = enabled;
            this.LineRangeName_6.Enabled = enabled;
            this.LineRangeName_7.Enabled = enabled;
            this.LineRangeName_8.Enabled = enabled;
            this.LineRangeName_9.Enabled = enabled;
            this.LineRangeDefaultName.Enabled = enabled;
            this.LineRangeWidth_1.Enabled = enabled;
            this.LineRangeWidth_2.Enabled = enabled;
            this.LineRangeWidth_3.Enabled = enabled;
            this.LineRangeWidth_4.Enabled = enabled;
            this.LineRangeWidth_5.Enabled = enabled;
            this.LineRangeWidth_6.Enabled = enabled;
            this.LineRangeWidth_7.Enabled = enabled;
            this.LineRangeWidth_8.Enabled = enabled;
            this.LineRangeWidth_9.Enabled = enabled;
        }

        /// <summary>
        /// Turns all nine polygon range rows and the polygon default-name box on or off together.
        /// </summary>
        private void EnablePolygonRanges(bool enabled)
        {
            this.PolygonRangeMax_1.Enabled = enabled;
            this.PolygonRangeMax_2.Enabled = enabled;
            this.PolygonRangeMax_3.Enabled = enabled;
            this.PolygonRangeMax_4.Enabled = enabled;
            this.PolygonRangeMax_5.Enabled = enabled;
            this.PolygonRangeMax_6.Enabled = enabled;
            this.PolygonRangeMax_7.Enabled = enabled;
            this.PolygonRangeMax_8.Enabled = enabled;
            this.PolygonRangeMax_9.Enabled = enabled;
            this.PolygonRangeMin_1.Enabled = enabled;
            this.PolygonRangeMin_2.Enabled = enabled;
            this.PolygonRangeMin_3.Enabled = enabled;
            this.PolygonRangeMin_4.Enabled = enabled;
            this.PolygonRangeMin_5.Enabled = enabled;
            this.PolygonRangeMin_6.Enabled = enabled;
            this.PolygonRangeMin_7.Enabled = enabled;
            this.PolygonRangeMin_8.Enabled = enabled;
            this.PolygonRangeMin_9.Enabled = enabled;
            this.PolygonRangeName_1.Enabled = enabled;
            this.PolygonRangeName_2.Enabled = enabled;
            this.PolygonRangeName_3.Enabled = enabled;
            this.PolygonRangeName_4.Enabled = enabled;
            this.PolygonRangeName_5.Enabled = enabled;
            this.PolygonRangeName_6.Enabled = enabled;
            this.PolygonRangeName_7.Enabled = enabled;
            this.PolygonRangeName_8.Enabled = enabled;
            this.PolygonRangeName_9.Enabled = enabled;
            this.PolygonRangeDefaultName.Enabled = enabled;
        }

        /// <summary>
        /// Builds loadsDraw.lineRangeList and polygonRangeList from the range tables, keeping only
        /// complete rows whose limits parse as numbers.
        /// </summary>
        private void ReadRanges()
        {
            // Both lists are reset first, so a disabled or empty table leaves an empty list
            // instead of ranges from an earlier run.
            this.loadsDraw.lineRangeList = new System.Collections.Generic.List<RangeData>();
            this.loadsDraw.polygonRangeList = new System.Collections.Generic.List<RangeData>();
            // Rows are collected in local lists and copied over only if at least one row passes.
            System.Collections.Generic.List<RangeData> list = new System.Collections.Generic.List<RangeData>();
            System.Collections.Generic.List<RangeData> list2 = new System.Collections.Generic.List<RangeData>();
            // Line rows are read only when line ranges are switched on; otherwise lineRangeList
            // stays empty.
            if (this.loadsDraw.useLineRanges)
            {
                string attributeValue = base.GetAttributeValue<string>(this.LineRangeDefaultName);
                // Row 1's minimum comes from the SymbolWidth box and its maximum and width from
                // row 1 boxes.
                string attributeValue2 = base.GetAttributeValue<string>(this.SymbolWidth);
                string attributeValue3 = base.GetAttributeValue<string>(this.LineRangeMax_1);
                string attributeValue4 = base.GetAttributeValue<string>(this.LineRangeWidth_1);
                // A non-empty default name replaces nameLineAttributes; an empty one leaves the
                // earlier value in place.
                if (attributeValue != "")
                {
                    this.loadsDraw.nameLineAttributes = attributeValue;
                }
                // Row 1 is read before the loop, so the switch has no case for 1 and the first
                // pass uses these values.
                // Each later row reads its own width too.
                attributeValue = base.GetAttributeValue<string>(this.LineRangeName_1);
                for (int i = 1; i <= 9; i++)
                {
                    switch (i)
                    {
                        case 2:
                            attributeValue2 = base.GetAttributeValue<string>(this.LineRangeMin_2);
                            attributeValue3 = base.GetAttributeValue<string>(this.LineRangeMax_2);
                            attributeValue = base.GetAttributeValue<string>(this.LineRangeName_2);
                            attributeValue4 = base.GetAttributeValue<string>(this.LineRangeWidth_2);
                            break;
                        case 3:
                            attributeValue2 = base.GetAttributeValue<string>(this.LineRangeMin_3);
                            attributeValue3 = base.GetAttributeValue<string>(this.LineRangeMax_3);
                            attributeValue = base.GetAttributeValue<string>(this.LineRangeName_3);
                            attributeValue4 = base.GetAttributeValue<string>(this.LineRangeWidth_3);
                            break;
                        case 4:
                            attributeValue2 = base.GetAttributeValue<string>(this.LineRangeMin_4);
                            attributeValue3 = base.GetAttributeValue<string>(this.LineRangeMax_4);
                            attributeValue = base.GetAttributeValue<string>(this.LineRangeName_4);
                            attributeValue4 = base.GetAttributeValue<string>(this.LineRangeWidth_4);
                            break;
                        case 5:
                            attributeValue2 = base.GetAttributeValue<string>(this.LineRangeMin_5);
                            attributeValue3 = base.GetAttributeValue<string>(this.LineRangeMax_5);
                            attributeValue = base.GetAttributeValue<string>(this.LineRangeName_5);
                            attributeValue4 = base.GetAttributeValue<string>(this.LineRangeWidth_5);
                            break;
                        case 6:
                            attributeValue2 = base.GetAttributeValue<string>(this.LineRangeMin_6);
                            attributeValue3 = base.GetAttributeValue<string>(this.LineRangeMax_6);
                            attributeValue = base.GetAttributeValue<string>(this.LineRangeName_6);
                            attributeValue4 = base.GetAttributeValue<string>(this.LineRangeWidth_6);
                            break;
                        case 7:
                            attributeValue2 = base.GetAttributeValue<string>(this.LineRangeMin_7);
                            attributeValue3 = base.GetAttributeValue<string>(this.LineRangeMax_7);
                            attributeValue = base.GetAttributeValue<string>(this.LineRangeName_7);
                            attributeValue4 = base.GetAttributeValue<string>(this.LineRangeWidth_7);
                            break;
                        case 8:
                            attributeValue2 = base.GetAttributeValue<string>(this.LineRangeMin_8);
                            attributeValue3 = base.GetAttributeValue<string>(this.LineRangeMax_8);
                            attributeValue = base.GetAttributeValue<string>(this.LineRangeName_8);
                            attributeValue4 = base.GetAttributeValue<string>(this.LineRangeWidth_8);
                            break;
                        case 9:
                            attributeValue2 = base.GetAttributeValue<string>(this.LineRangeMin_9);
                            attributeValue3 = base.GetAttributeValue<string>(this.LineRangeMax_9);
                            attributeValue = base.GetAttributeValue<string>(this.LineRangeName_9);
                            attributeValue4 = base.GetAttributeValue<string>(this.LineRangeWidth_9);
                            break;
                    }
                    double valueMin;
                    double valueMax;
                    // A row counts only if minimum, maximum and name are all non-empty and both
                    // limits parse; e.g. min "0", max "5", name set passes, while max "x" skips
                    // the row.
                    if (attributeValue2 != "" && attributeValue3 != "" && attributeValue != "" && double.TryParse(attributeValue2, out valueMin) && double.TryParse(attributeValue3, out valueMax))
                    {
                        double num;
                        // An empty or unparsable width falls back to the overall lineWidth set in
                        // DoWork.
                        if (!double.TryParse(attributeValue4, out num))
                        {
                            num = this.loadsDraw.lineWidth;
                        }
                        // Widths below minLineWidth are raised to it; e.g. with minLineWidth 1, a
                        // width of 0.5 becomes 1.
                        if (pelnovel.Compare.LT(num, this.loadsDraw.minLineWidth))
                        {
                            num = this.loadsDraw.minLineWidth;
                        }
                        // Line rows keep a width; polygon rows below use the three-argument
                        // constructor without one.
                        RangeData item = new RangeData(attributeValue, valueMin, valueMax, num);
                        list.Add(item);
                    }
                }
            }
            // Polygon rows are read only when polygon ranges are switched on; otherwise
            // polygonRangeList stays empty.
            if (this.loadsDraw.usePolygonRanges)
            {
                string attributeValue5 = base.GetAttributeValue<string>(this.PolygonRangeDefaultName);
                string attributeValue6 = base.GetAttributeValue<string>(this.PolygonRangeMin_1);
                string attributeValue7 = base.GetAttributeValue<string>(this.PolygonRangeMax_1);
                // As with lines, only a non-empty default name overrides namePolygonAttributes.
                if (attributeValue5 != "")
                {
                    this.loadsDraw.namePolygonAttributes = attributeValue5;
                }
                // Row 1's name is read before the loop, so the first pass uses the row 1 values
                // read above.
                attributeValue5 = base.GetAttributeValue<string>(this.PolygonRangeName_1);
                for (int j = 1; j <= 9; j++)
                {
                    switch (j)
                    {
                        case 2:
                            attributeValue6 = base.GetAttributeValue<string>(this.PolygonRangeMin_2);
                            attributeValue7 = base.GetAttributeValue<string>(this.PolygonRangeMax_2);
                            attributeValue5 = base.GetAttributeValue<string>(this.PolygonRangeName_2);
                            break;
                        case 3:
                            attributeValue6 = base.GetAttributeValue<string>(this.PolygonRangeMin_3);
                            attributeValue7 = base.GetAttributeValue<string>(this.PolygonRangeMax_3);
                            attributeValue5 = base.GetAttributeValue<string>(this.PolygonRangeName_3);
                            break;
                        case 4:
                            attributeValue6 = base.GetAttributeValue<string>(this.PolygonRangeMin_4);
                            attributeValue7 = base.GetAttributeValue<string>(this.PolygonRangeMax_4);
                            attributeValue5 = base.GetAttributeValue<string>(this.PolygonRangeName_4);
                            break;
                        case 5:
                            attributeValue6 = base.GetAttributeValue<string>(this.PolygonRangeMin_5);
                            attributeValue7 = base.GetAttributeValue<string>(this.PolygonRangeMax_5);
                            attributeValue5 = base.GetAttributeValue<string>(this.PolygonRangeName_5);
                            break;
                        case 6:
                            attributeValue6 = base.GetAttributeValue<string>(this.PolygonRangeMin_6);
                            attributeValue7 = base.GetAttributeValue<string>(this.PolygonRangeMax_6);
                            attributeValue5 = base.GetAttributeValue<string>(this.PolygonRangeName_6);
                            break;
                        case 7:
                            attributeValue6 = base.GetAttributeValue<string>(this.PolygonRangeMin_7);
                            attributeValue7 = base.GetAttributeValue<string>(this.PolygonRangeMax_7);
                            attributeValue5 = base.GetAttributeValue<string>(this.PolygonRangeName_7);
                            break;
                        case 8:
                            attributeValue6 = base.GetAttributeValue<string>(this.PolygonRangeMin_8);
                            attributeValue7 = base.GetAttributeValue<string>(this.PolygonRangeMax_8);
                            attributeValue5 = base.GetAttributeValue<string>(this.PolygonRangeName_8);
                            break;
                        case 9:
                            attributeValue6 = base.GetAttributeValue<string>(this.PolygonRangeMin_9);
                            attributeValue7 = base.GetAttributeValue<string>(this.PolygonRangeMax_9);
                            attributeValue5 = base.GetAttributeValue<string>(this.PolygonRangeName_9);
                            break;
                    }
                    double valueMin;
                    double valueMax;
                    // Same completeness and parse test as the line rows.
                    if (attributeValue6 != "" && attributeValue7 != "" && attributeValue5 != "" && double.TryParse(attributeValue6, out valueMin) && double.TryParse(attributeValue7, out valueMax))
                    {
                        RangeData item2 = new RangeData(attributeValue5, valueMin, valueMax);
                        list2.Add(item2);
                    }
                }
            }
            // Rows are kept in table order, row 1 first.
            if (list.Count > 0)
            {
                this.loadsDraw.lineRangeList = list;
            }
            if (list2.Count > 0)
            {
                this.loadsDraw.polygonRangeList = list2;
            }
        }

        /// <summary>
        /// SelectedIndex is -1 when the text matches no list entry, and then the filter name is
        /// cleared; typing alone does not raise this event.
        /// </summary>
        private void UnitPresentationFileIndexChanged(object sender, System.EventArgs e)
        {
            if (this.UnitPresentationFile.SelectedIndex >= 0)
            {
                this.loadsDraw.filterName = this.UnitPresentationFile.Text;
                return;
            }
            this.loadsDraw.filterName = "";
        }

        /// <summary>
        /// Any index other than 0 sets excludeLoadGroup, and the unit file box is editable only in
        /// that case.
        /// </summary>
        private void ModeForSelectingLoadGroupSelected(object sender, System.EventArgs e)
        {
            this.loadsDraw.excludeLoadGroup = (this.ModeForSelectingLoadGroup.SelectedIndex != 0);
            this.UnitPresentationFile.Enabled = this.loadsDraw.excludeLoadGroup;
        }

        /// <summary>
        /// Standard Windows Forms disposal: releases the components container, then the base form's
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: creates and places controls, binds each setting control to a dialog
        /// attribute name, and wires every event handler; no SelectedIndex is set here, so no
        /// handler runs during this method.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(MainDialog));
            this.saveLoad1 = new Tekla.Structures.Dialog.UIControls.SaveLoad();
            this.button3 = new System.Windows.Forms.Button();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.button2 = new System.Windows.Forms.Button();
            this.loadingDrawingsWorker = new System.ComponentModel.BackgroundWorker();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.Main_Tab = new System.Windows.Forms.TabPage();
            this.ModeForSelectingLoadGroup = new System.Windows.Forms.ComboBox();
            this.label62 = new System.Windows.Forms.Label();
            this.UnitPresentationFile = new System.Windows.Forms.ComboBox();
            this.label55 = new System.Windows.Forms.Label();
            this.UsePolygonRanges = new System.Windows.Forms.ComboBox();
            this.UseLineRanges = new System.Windows.Forms.ComboBox();
            this.label50 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.UnitScalingFactor = new System.Windows.Forms.TextBox();
            this.label45 = new System.Windows.Forms.Label();
            this.AddLoadValueToAttribute = new System.Windows.Forms.ComboBox();
            this.label63 = new System.Windows.Forms.Label();
            this.NameTextAttributes = new System.Windows.Forms.ComboBox();
            this.label71 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.AddLoadGroupNameToAttribute = new System.Windows.Forms.ComboBox();
            this.label25 = new System.Windows.Forms.Label();
            this.SymbolSize = new System.Windows.Forms.TextBox();
            this.label64 = new System.Windows.Forms.Label();
            this.label68 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.ExcludeSelectedViews = new System.Windows.Forms.ComboBox();
            this.SymbolLibrary = new System.Windows.Forms.ComboBox();
            this.label46 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.SymbolColor = new System.Windows.Forms.ComboBox();
            this.SymbolNumber = new System.Windows.Forms.ComboBox();
            this.NameLineAttributes = new System.Windows.Forms.ComboBox();
            this.NamePolygonAttributes = new System.Windows.Forms.ComboBox();
            this.label47 = new System.Windows.Forms.Label();
            this.Ranges_Tab = new System.Windows.Forms.TabPage();
            this.LineRangeWidth_9 = new System.Windows.Forms.TextBox();
            this.LineRangeWidth_8 = new System.Windows.Forms.TextBox();
            this.LineRangeWidth_7 = new System.Windows.Forms.TextBox();
            this.LineRangeWidth_6 = new System.Windows.Forms.TextBox();
            this.LineRangeWidth_5 = new System.Windows.Forms.TextBox();
            this.LineRangeWidth_4 = new System.Windows.Forms.TextBox();
            this.LineRangeWidth_3 = new System.Windows.Forms.TextBox();
            this.LineRangeWidth_2 = new System.Windows.Forms.TextBox();
            this.label57 = new System.Windows.Forms.Label();
            this.LineRangeWidth_1 = new System.Windows.Forms.TextBox();
            this.PolygonRangeName_9 = new System.Windows.Forms.ComboBox();
            this.PolygonRangeName_8 = new System.Windows.Forms.ComboBox();
            this.PolygonRangeName_7 = new System.Windows.Forms.ComboBox();
            this.PolygonRangeMax_9 = new System.Windows.Forms.TextBox();
            this.PolygonRangeMin_9 = new System.Windows.Forms.TextBox();
            this.PolygonRangeMax_8 = new System.Windows.Forms.TextBox();
            this.PolygonRangeMin_8 = new System.Windows.Forms.TextBox();
            this.PolygonRangeMax_7 = new System.Windows.Forms.TextBox();
            this.PolygonRangeMin_7 = new System.Windows.Forms.TextBox();
            this.LineRangeName_9 = new System.Windows.Forms.ComboBox();
            this.LineRangeName_8 = new System.Windows.Forms.ComboBox();
            this.LineRangeName_7 = new System.Windows.Forms.ComboBox();
            this.LineRangeMax_9 = new System.Windows.Forms.TextBox();
            this.LineRangeMin_9 = new System.Windows.Forms.TextBox();
            this.LineRangeMax_8 = new System.Windows.Forms.TextBox();
            this.LineRangeMin_8 = new System.Windows.Forms.TextBox();
            this.LineRangeMax_7 = new System.Windows.Forms.TextBox();
            this.LineRangeMin_7 = new System.Windows.Forms.TextBox();
            this.label56 = new System.Windows.Forms.Label();
            this.PolygonRangeDefaultName = new System.Windows.Forms.ComboBox();
            this.PolygonRangeName_6 = new System.Windows.Forms.ComboBox();
            this.PolygonRangeName_5 = new System.Windows.Forms.ComboBox();
            this.PolygonRangeName_4 = new System.Windows.Forms.ComboBox();
            this.PolygonRangeName_3 = new System.Windows.Forms.ComboBox();
            this.PolygonRangeName_2 = new System.Windows.Forms.ComboBox();
            this.PolygonRangeName_1 = new System.Windows.Forms.ComboBox();
            this.PolygonRangeMax_6 = new System.Windows.Forms.TextBox();
            this.PolygonRangeMin_6 = new System.Windows.Forms.TextBox();
            this.PolygonRangeMax_5 = new System.Windows.Forms.TextBox();
            this.PolygonRangeMin_5 = new System.Windows.Forms.TextBox();
            this.PolygonRangeMax_4 = new System.Windows.Forms.TextBox();
            this.PolygonRangeMin_4 = new System.Windows.Forms.TextBox();
            this.PolygonRangeMax_3 = new System.Windows.Forms.TextBox();
            this.PolygonRangeMin_3 = new System.Windows.Forms.TextBox();
            this.PolygonRangeMax_2 = new System.Windows.Forms.TextBox();
            this.PolygonRangeMin_2 = new System.Windows.Forms.TextBox();
            this.PolygonRangeMax_1 = new System.Windows.Forms.TextBox();
            this.label72 = new System.Windows.Forms.Label();
            this.label69 = new System.Windows.Forms.Label();
            this.label67 = new System.Windows.Forms.Label();
            this.PolygonRangeMin_1 = new System.Windows.Forms.TextBox();
            this.label66 = new System.Windows.Forms.Label();
            this.LineRangeDefaultName = new System.Windows.Forms.ComboBox();
            this.LineRangeName_6 = new System.Windows.Forms.ComboBox();
            this.LineRangeName_5 = new System.Windows.Forms.ComboBox();
            this.LineRangeName_4 = new System.Windows.Forms.ComboBox();
            this.LineRangeName_3 = new System.Windows.Forms.ComboBox();
            this.LineRangeName_2 = new System.Windows.Forms.ComboBox();
            this.LineRangeName_1 = new System.Windows.Forms.ComboBox();
            this.LineRangeMax_6 = new System.Windows.Forms.TextBox();
            this.LineRangeMin_6 = new System.Windows.Forms.TextBox();
            this.LineRangeMax_5 = new System.Windows.Forms.TextBox();
            this.LineRangeMin_5 = new System.Windows.Forms.TextBox();
            this.LineRangeMax_4 = new System.Windows.Forms.TextBox();
            this.LineRangeMin_4 = new System.Windows.Forms.TextBox();
            this.LineRangeMax_3 = new System.Windows.Forms.TextBox();
            this.LineRangeMin_3 = new System.Windows.Forms.TextBox();
            this.LineRangeMax_2 = new System.Windows.Forms.TextBox();
            this.LineRangeMin_2 = new System.Windows.Forms.TextBox();
            this.LineRangeMax_1 = new System.Windows.Forms.TextBox();
            this.label58 = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.label60 = new System.Windows.Forms.Label();
            this.SymbolWidth = new System.Windows.Forms.TextBox();
            this.Help_Tab = new System.Windows.Forms.TabPage();
            this.label43 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.Main_Tab.SuspendLayout();
            this.Ranges_Tab.SuspendLayout();
            this.Help_Tab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.pictureBox2).BeginInit();
            base.SuspendLayout();
            this.structuresExtender.SetAttributeName(this.saveLoad1, null);
            this.structuresExtender.SetAttributeTypeName(this.saveLoad1, null);
            this.saveLoad1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.structuresExtender.SetBindPropertyName(this.saveLoad1, null);
            this.saveLoad1.Dock = System.Windows.Forms.DockStyle.Top;
            this.saveLoad1.HelpFileType = Tekla.Structures.Dialog.UIControls.SaveLoad.HelpFileTypeEnum.General;
            this.saveLoad1.HelpKeyword = "";
            this.saveLoad1.HelpUrl = "";
            this.saveLoad1.Location = new System.Drawing.Point(0, 0);
            this.saveLoad1.Name = "saveLoad1";
            this.saveLoad1.SaveAsText = "";
            this.saveLoad1.Size = new System.Drawing.Size(612, 43);
            this.saveLoad1.TabIndex = 21;
            this.saveLoad1.UserDefinedHelpFilePath = null;
            this.structuresExtender.SetAttributeName(this.button3, null);
            this.structuresExtender.SetAttributeTypeName(this.button3, null);
            this.structuresExtender.SetBindPropertyName(this.button3, null);
            this.button3.Location = new System.Drawing.Point(22, 426);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(75, 23);
            this.button3.TabIndex = 25;
            this.button3.Text = "Draw";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.DrawButtonClicked);
            this.structuresExtender.SetAttributeName(this.button2, null);
            this.structuresExtender.SetAttributeTypeName(this.button2, null);
            this.structuresExtender.SetBindPropertyName(this.button2, null);
            this.button2.Location = new System.Drawing.Point(515, 426);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 26;
            this.button2.Text = "Close";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.CloseButtonClicked);
            this.loadingDrawingsWorker.WorkerReportsProgress = true;
            this.loadingDrawingsWorker.WorkerSupportsCancellation = true;
            this.loadingDrawingsWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.loadingDrawingsWorker_DoWork);
            this.loadingDrawingsWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.loadingDrawingsWorker_ProgressChanged);
            this.loadingDrawingsWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.loadingDrawingsWorker_RunWorkerCompleted);
            this.structuresExtender.SetAttributeName(this.panel1, null);
            this.structuresExtender.SetAttributeTypeName(this.panel1, null);
            this.structuresExtender.SetBindPropertyName(this.panel1, null);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.tabControl1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 43);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(612, 377);
            this.panel1.TabIndex = 27;
            this.panel2.Anchor = (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top);
            this.structuresExtender.SetAttributeName(this.panel2, null);
            this.structuresExtender.SetAttributeTypeName(this.panel2, null);
            this.structuresExtender.SetBindPropertyName(this.panel2, null);
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.progressBar1);
            this.panel2.Location = new System.Drawing.Point(3, 360);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(606, 14);
            this.panel2.TabIndex = 26;
            this.structuresExtender.SetAttributeName(this.progressBar1, null);
            this.structuresExtender.SetAttributeTypeName(this.progressBar1, null);
            this.structuresExtender.SetBindPropertyName(this.progressBar1, null);
            this.progressBar1.Location = new System.Drawing.Point(0, 0);
            this.progressBar1.Maximum = 1000;
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(605, 14);
            this.progressBar1.TabIndex = 65;
            this.tabControl1.Anchor = (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top);
            this.structuresExtender.SetAttributeName(this.tabControl1, null);
            this.structuresExtender.SetAttributeTypeName(this.tabControl1, null);
            this.structuresExtender.SetBindPropertyName(this.tabControl1, null);
            this.tabControl1.Controls.Add(this.Main_Tab);
            this.tabControl1.Controls.Add(this.Ranges_Tab);
            this.tabControl1.Controls.Add(this.Help_Tab);
            this.tabControl1.Location = new System.Drawing.Point(3, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(608, 354);
            this.tabControl1.TabIndex = 25;
            this.structuresExtender.SetAttributeName(this.Main_Tab, null);
            this.structuresExtender.SetAttributeTypeName(this.Main_Tab, null);
            this.structuresExtender.SetBindPropertyName(this.Main_Tab, null);
            this.Main_Tab.Controls.Add(this.ModeForSelectingLoadGroup);
            this.Main_Tab.Controls.Add(this.label62);
            this.Main_Tab.Controls.Add(this.UnitPresentationFile);
            this.Main_Tab.Controls.Add(this.label55);
            this.Main_Tab.Controls.Add(this.UsePolygonRanges);
            this.Main_Tab.Controls.Add(this.UseLineRanges);
            this.Main_Tab.Controls.Add(this.label50);
            this.Main_Tab.Controls.Add(this.label49);
            this.Main_Tab.Controls.Add(this.UnitScalingFactor);
            this.Main_Tab.Controls.Add(this.label45);
            this.Main_Tab.Controls.Add(this.AddLoadValueToAttribute);
            this.Main_Tab.Controls.Add(this.label63);
            this.Main_Tab.Controls.Add(this.NameTextAttributes);
            this.Main_Tab.Controls.Add(this.label71);
            this.Main_Tab.Controls.Add(this.label53);
            this.Main_Tab.Controls.Add(this.AddLoadGroupNameToAttribute);
            this.Main_Tab.Controls.Add(this.label25);
            this.Main_Tab.Controls.Add(this.SymbolSize);
            this.Main_Tab.Controls.Add(this.label64);
            this.Main_Tab.Controls.Add(this.label68);
            this.Main_Tab.Controls.Add(this.label48);
            this.Main_Tab.Controls.Add(this.ExcludeSelectedViews);
            this.Main_Tab.Controls.Add(this.SymbolLibrary);
            this.Main_Tab.Controls.Add(this.label46);
            this.Main_Tab.Controls.Add(this.label29);
            this.Main_Tab.Controls.Add(this.SymbolColor);
            this.Main_Tab.Controls.Add(this.SymbolNumber);
            this.Main_Tab.Controls.Add(this.NameLineAttributes);
            this.Main_Tab.Controls.Add(this.NamePolygonAttributes);
            this.Main_Tab.Controls.Add(this.label47);
            this.Main_Tab.Location = new System.Drawing.Point(4, 22);
            this.Main_Tab.Margin = new System.Windows.Forms.Padding(0);
            this.Main_Tab.Name = "Main_Tab";
            this.Main_Tab.Size = new System.Drawing.Size(600, 328);
            this.Main_Tab.TabIndex = 0;
            this.Main_Tab.Text = "General";
            this.Main_Tab.UseVisualStyleBackColor = true;
            this.structuresExtender.SetAttributeName(this.ModeForSelectingLoadGroup, "Mode_For_Selecting_Load_Group");
            this.structuresExtender.SetAttributeTypeName(this.ModeForSelectingLoadGroup, "General_List");
            this.structuresExtender.SetBindPropertyName(this.ModeForSelectingLoadGroup, "SelectedIndex");
            this.ModeForSelectingLoadGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ModeForSelectingLoadGroup.FormattingEnabled = true;
            this.ModeForSelectingLoadGroup.Items.AddRange(new object[]
			{
				"Included", 
				"Excluded"
			});
            this.ModeForSelectingLoadGroup.Location = new System.Drawing.Point(240, 275);
            this.ModeForSelectingLoadGroup.Name = "ModeForSelectingLoadGroup";
            this.ModeForSelectingLoadGroup.Size = new System.Drawing.Size(66, 21);
            this.ModeForSelectingLoadGroup.TabIndex = 75;
            this.ModeForSelectingLoadGroup.SelectedIndexChanged += new System.EventHandler(this.ModeForSelectingLoadGroupSelected);
            this.structuresExtender.SetAttributeName(this.label62, null);
            this.structuresExtender.SetAttributeTypeName(this.label62, null);
            this.label62.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label62, null);
            this.label62.Location = new System.Drawing.Point(21, 278);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(173, 13);
            this.label62.TabIndex = 74;
            this.label62.Text = "Mode_For_Selecting_Load_Group";
            this.structuresExtender.SetAttributeName(this.UnitPresentationFile, "Unit_Presentation_File");
            this.structuresExtender.SetAttributeTypeName(this.UnitPresentationFile, "File_Table_Property_Files");
            this.structuresExtender.SetBindPropertyName(this.UnitPresentationFile, "Text");
            this.UnitPresentationFile.FormattingEnabled = true;
            this.UnitPresentationFile.Location = new System.Drawing.Point(321, 275);
            this.UnitPresentationFile.Name = "UnitPresentationFile";
            this.UnitPresentationFile.Size = new System.Drawing.Size(189, 21);
            this.UnitPresentationFile.TabIndex = 73;
            this.UnitPresentationFile.SelectedIndexChanged += new System.EventHandler(this.UnitPresentationFileIndexChanged);
            this.structuresExtender.SetAttributeName(this.label55, null);
            this.structuresExtender.SetAttributeTypeName(this.label55, null);
            this.label55.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label55, null);
            this.label55.Location = new System.Drawing.Point(21, 235);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(111, 13);
            this.label55.TabIndex = 72;
            this.label55.Text = "Name_Polygon_Attributes";
            this.structuresExtender.SetAttributeName(this.UsePolygonRanges, "Use_Polygon_Ranges");
            this.structuresExtender.SetAttributeTypeName(this.UsePolygonRanges, "General_List");
            this.structuresExtender.SetBindPropertyName(this.UsePolygonRanges, "SelectedIndex");
            this.UsePolygonRanges.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.UsePolygonRanges.FormattingEnabled = true;
            this.UsePolygonRanges.Items.AddRange(new object[]
			{
				"Included", 
				"Excluded"
			});
            this.UsePolygonRanges.Location = new System.Drawing.Point(510, 232);
            this.UsePolygonRanges.Name = "UsePolygonRanges";
            this.UsePolygonRanges.Size = new System.Drawing.Size(66, 21);
            this.UsePolygonRanges.TabIndex = 71;
            this.UsePolygonRanges.SelectedIndexChanged += new System.EventHandler(this.UsePolygonRangesSelected);
            this.structuresExtender.SetAttributeName(this.UseLineRanges, "Use_Line_Ranges");
            this.structuresExtender.SetAttributeTypeName(this.UseLineRanges, "General_List");
            this.structuresExtender.SetBindPropertyName(this.UseLineRanges, "SelectedIndex");
            this.UseLineRanges.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.UseLineRanges.FormattingEnabled = true;
            this.UseLineRanges.Items.AddRange(new object[]
			{
				"Included", 
				"Excluded"
			});
            this.UseLineRanges.Location = new System.Drawing.Point(509, 189);
            this.UseLineRanges.Name = "UseLineRanges";
            this.UseLineRanges.Size = new System.Drawing.Size(66, 21);
            this.UseLineRanges.TabIndex = 70;
            this.UseLineRanges.SelectedIndexChanged += new System.EventHandler(this.UseLineRangesSelected);
            this.structuresExtender.SetAttributeName(this.label50, null);
            this.structuresExtender.SetAttributeTypeName(this.label50, null);
            this.label50.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label50, null);
            this.label50.Location = new System.Drawing.Point(396, 235);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(112, 13);
            this.label50.TabIndex = 69;
            this.label50.Text = "Use_Polygon_Ranges";
            this.structuresExtender.SetAttributeName(this.label49, null);
            this.structuresExtender.SetAttributeTypeName(this.label49, null);
            this.label49.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label49, null);
            this.label49.Location = new System.Drawing.Point(396, 192);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(112, 13);
            this.label49.TabIndex = 68;
            this.label49.Text = "Use_Polygon_Ranges";
            this.structuresExtender.SetAttributeName(this.UnitScalingFactor, "Unit_Scaling_Factor");
            this.structuresExtender.SetAttributeTypeName(this.UnitScalingFactor, "Decimal");
            this.structuresExtender.SetBindPropertyName(this.UnitScalingFactor, "Text");
            this.UnitScalingFactor.Location = new System.Drawing.Point(321, 189);
            this.UnitScalingFactor.Name = "UnitScalingFactor";
            this.UnitScalingFactor.Size = new System.Drawing.Size(67, 20);
            this.UnitScalingFactor.TabIndex = 67;
            this.UnitScalingFactor.TextChanged += new System.EventHandler(this.UnitScalingFactorChanged);
            this.structuresExtender.SetAttributeName(this.label45, null);
            this.structuresExtender.SetAttributeTypeName(this.label45, null);
            this.label45.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label45, null);
            this.label45.Location = new System.Drawing.Point(315, 172);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(57, 13);
            this.label45.TabIndex = 66;
            this.label45.Text = "Unit_Value";
            this.structuresExtender.SetAttributeName(this.AddLoadValueToAttribute, "Add_Load_Value_To_Attribute");
            this.structuresExtender.SetAttributeTypeName(this.AddLoadValueToAttribute, "General_List");
            this.structuresExtender.SetBindPropertyName(this.AddLoadValueToAttribute, "SelectedIndex");
            this.AddLoadValueToAttribute.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.AddLoadValueToAttribute.FormattingEnabled = true;
            this.AddLoadValueToAttribute.Items.AddRange(new object[]
			{
				"No",
				"Yes"
			});
            this.AddLoadValueToAttribute.Location = new System.Drawing.Point(240, 49);
            this.AddLoadValueToAttribute.Name = "AddLoadValueToAttribute";
            this.AddLoadValueToAttribute.Size = new System.Drawing.Size(66, 21);
            this.AddLoadValueToAttribute.TabIndex = 65;
            this.AddLoadValueToAttribute.SelectedIndexChanged += new System.EventHandler(this.AddLoadValueToAttributeSelected);
            this.structuresExtender.SetAttributeName(this.label63, null);
            this.structuresExtender.SetAttributeTypeName(this.label63, null);
            this.label63.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label63, null);
            this.label63.Location = new System.Drawing.Point(21, 84);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(139, 13);
            this.label63.TabIndex = 64;
            this.label63.Text = "Add_Load_Group_Name_To";
            this.structuresExtender.SetAttributeName(this.NameTextAttributes, "Name_Text_Attributes");
            this.structuresExtender.SetAttributeTypeName(this.NameTextAttributes, "File_Table_Property_Files");
            this.structuresExtender.SetBindPropertyName(this.NameTextAttributes, "Text");
            this.NameTextAttributes.FormattingEnabled = true;
            this.NameTextAttributes.Location = new System.Drawing.Point(431, 63);
            this.NameTextAttributes.Name = "NameTextAttributes";
            this.NameTextAttributes.Size = new System.Drawing.Size(144, 21);
            this.NameTextAttributes.TabIndex = 32;
            this.NameTextAttributes.SelectedIndexChanged += new System.EventHandler(this.NameTextAttributesSelected);
            this.structuresExtender.SetAttributeName(this.label71, null);
            this.structuresExtender.SetAttributeTypeName(this.label71, null);
            this.label71.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label71, null);
            this.label71.Location = new System.Drawing.Point(21, 20);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(200, 13);
            this.label71.TabIndex = 59;
            this.label71.Text = "Create_Drawings_Using_Selected_Views";
            this.structuresExtender.SetAttributeName(this.label53, null);
            this.structuresExtender.SetAttributeTypeName(this.label53, null);
            this.label53.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label53, null);
            this.label53.Location = new System.Drawing.Point(503, 123);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(60, 13);
            this.label53.TabIndex = 58;
            this.label53.Text = "Symbol_Size";
            this.structuresExtender.SetAttributeName(this.AddLoadGroupNameToAttribute, "Add_Load_Group_Name_To_Attribute");
            this.structuresExtender.SetAttributeTypeName(this.AddLoadGroupNameToAttribute, "General_List");
            this.structuresExtender.SetBindPropertyName(this.AddLoadGroupNameToAttribute, "SelectedIndex");
            this.AddLoadGroupNameToAttribute.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.AddLoadGroupNameToAttribute.FormattingEnabled = true;
            this.AddLoadGroupNameToAttribute.Items.AddRange(new object[]
			{
				"No",
				"Yes"
			});
            this.AddLoadGroupNameToAttribute.Location = new System.Drawing.Point(240, 81);
            this.AddLoadGroupNameToAttribute.Name = "AddLoadGroupNameToAttribute";
            this.AddLoadGroupNameToAttribute.Size = new System.Drawing.Size(66, 21);
            this.AddLoadGroupNameToAttribute.TabIndex = 62;
            this.AddLoadGroupNameToAttribute.SelectedIndexChanged += new System.EventHandler(this.AddLoadGroupNameToAttributeSelected);
            this.structuresExtender.SetAttributeName(this.label25, null);
            this.structuresExtender.SetAttributeTypeName(this.label25, null);
            this.label25.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label25, null);
            this.label25.Location = new System.Drawing.Point(338, 66);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(94, 13);
            this.label25.TabIndex = 21;
            this.label25.Text = "Name_Text_Attributes";
            this.structuresExtender.SetAttributeName(this.SymbolSize, "Symbol_Size");
            this.structuresExtender.SetAttributeTypeName(this.SymbolSize, "Decimal");
            this.structuresExtender.SetBindPropertyName(this.SymbolSize, "Text");
            this.SymbolSize.Location = new System.Drawing.Point(509, 146);
            this.SymbolSize.Name = "SymbolSize";
            this.SymbolSize.Size = new System.Drawing.Size(67, 20);
            this.SymbolSize.TabIndex = 57;
            this.SymbolSize.TextChanged += new System.EventHandler(this.SymbolSizeChanged);
            this.structuresExtender.SetAttributeName(this.label64, null);
            this.structuresExtender.SetAttributeTypeName(this.label64, null);
            this.label64.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label64, null);
            this.label64.Location = new System.Drawing.Point(21, 52);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(106, 13);
            this.label64.TabIndex = 61;
            this.label64.Text = "Add_Load_Value_To_Attribute";
            this.structuresExtender.SetAttributeName(this.label68, null);
            this.structuresExtender.SetAttributeTypeName(this.label68, null);
            this.label68.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label68, null);
            this.label68.Location = new System.Drawing.Point(160, 123);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(45, 13);
            this.label68.TabIndex = 23;
            this.label68.Text = "Symbol";
            this.structuresExtender.SetAttributeName(this.label48, null);
            this.structuresExtender.SetAttributeTypeName(this.label48, null);
            this.label48.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label48, null);
            this.label48.Location = new System.Drawing.Point(396, 123);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(53, 13);
            this.label48.TabIndex = 56;
            this.label48.Text = "Line_Width";
            this.structuresExtender.SetAttributeName(this.ExcludeSelectedViews, "Exclude_Selected_Views");
            this.structuresExtender.SetAttributeTypeName(this.ExcludeSelectedViews, "General_List");
            this.structuresExtender.SetBindPropertyName(this.ExcludeSelectedViews, "SelectedIndex");
            this.ExcludeSelectedViews.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ExcludeSelectedViews.FormattingEnabled = true;
            this.ExcludeSelectedViews.Items.AddRange(new object[]
			{
				"No",
				"Yes"
			});
            this.ExcludeSelectedViews.Location = new System.Drawing.Point(240, 17);
            this.ExcludeSelectedViews.Name = "ExcludeSelectedViews";
            this.ExcludeSelectedViews.Size = new System.Drawing.Size(66, 21);
            this.ExcludeSelectedViews.TabIndex = 60;
            this.ExcludeSelectedViews.SelectedIndexChanged += new System.EventHandler(this.ExcludeSelectedViewsSelected);
            this.structuresExtender.SetAttributeName(this.SymbolLibrary, "Symbol_Library");
            this.structuresExtender.SetAttributeTypeName(this.SymbolLibrary, "File_Table_Property_Files");
            this.structuresExtender.SetBindPropertyName(this.SymbolLibrary, "Text");
            this.SymbolLibrary.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SymbolLibrary.FormattingEnabled = true;
            this.SymbolLibrary.Location = new System.Drawing.Point(162, 146);
            this.SymbolLibrary.Name = "SymbolLibrary";
            this.SymbolLibrary.Size = new System.Drawing.Size(144, 21);
            this.SymbolLibrary.TabIndex = 27;
            this.SymbolLibrary.SelectedIndexChanged += new System.EventHandler(this.symbolLibrarySelected);
            this.structuresExtender.SetAttributeName(this.label46, null);
            this.structuresExtender.SetAttributeTypeName(this.label46, null);
            this.label46.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label46, null);
            this.label46.Location = new System.Drawing.Point(315, 123);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(63, 13);
            this.label46.TabIndex = 55;
            this.label46.Text = "Symbol_Color";
            this.structuresExtender.SetAttributeName(this.label29, null);
            this.structuresExtender.SetAttributeTypeName(this.label29, null);
            this.label29.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label29, null);
            this.label29.Location = new System.Drawing.Point(21, 149);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(97, 13);
            this.label29.TabIndex = 30;
            this.label29.Text = "Symbol_Start_Height";
            this.structuresExtender.SetAttributeName(this.SymbolColor, "Symbol_Color");
            this.structuresExtender.SetAttributeTypeName(this.SymbolColor, "General_List");
            this.structuresExtender.SetBindPropertyName(this.SymbolColor, "SelectedIndex");
            this.SymbolColor.FormattingEnabled = true;
            this.SymbolColor.Location = new System.Drawing.Point(402, 146);
            this.SymbolColor.Name = "SymbolColor";
            this.SymbolColor.Size = new System.Drawing.Size(95, 21);
            this.SymbolColor.TabIndex = 54;
            this.SymbolColor.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.SymbolColorDrawItem);
            this.SymbolColor.SelectedIndexChanged += new System.EventHandler(this.SymbolColorSelectedIndexChanged);
            this.structuresExtender.SetAttributeName(this.SymbolNumber, "Symbol_Number");
            this.structuresExtender.SetAttributeTypeName(this.SymbolNumber, "General_List");
            this.structuresExtender.SetBindPropertyName(this.SymbolNumber, "Text");
            this.SymbolNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SymbolNumber.FormattingEnabled = true;
            this.SymbolNumber.Location = new System.Drawing.Point(321, 146);
            this.SymbolNumber.Name = "SymbolNumber";
            this.SymbolNumber.Size = new System.Drawing.Size(65, 21);
            this.SymbolNumber.TabIndex = 53;
            this.SymbolNumber.SelectedIndexChanged += new System.EventHandler(this.SymbolNumberSelected);
            this.structuresExtender.SetAttributeName(this.NameLineAttributes, "Name_Line_Attributes");
            this.structuresExtender.SetAttributeTypeName(this.NameLineAttributes, "File_Table_Property_Files");
            this.structuresExtender.SetBindPropertyName(this.NameLineAttributes, "Text");
            this.NameLineAttributes.FormattingEnabled = true;
            this.NameLineAttributes.Location = new System.Drawing.Point(162, 189);
            this.NameLineAttributes.Name = "NameLineAttributes";
            this.NameLineAttributes.Size = new System.Drawing.Size(144, 21);
            this.NameLineAttributes.TabIndex = 52;
            this.NameLineAttributes.SelectedIndexChanged += new System.EventHandler(this.NameLineAttributesSelected);
            this.structuresExtender.SetAttributeName(this.NamePolygonAttributes, "Name_Polygon_Attributes");
            this.structuresExtender.SetAttributeTypeName(this.NamePolygonAttributes, "File_Table_Property_Files");
            this.structuresExtender.SetBindPropertyName(this.NamePolygonAttributes, "Text");
            this.NamePolygonAttributes.FormattingEnabled = true;
            this.NamePolygonAttributes.Location = new System.Drawing.Point(162, 232);
            this.NamePolygonAttributes.Name = "NamePolygonAttributes";
            this.NamePolygonAttributes.Size = new System.Drawing.Size(144, 21);
            this.NamePolygonAttributes.TabIndex = 41;
            this.NamePolygonAttributes.SelectedIndexChanged += new System.EventHandler(this.NamePolygonAttributesSelected);
            this.structuresExtender.SetAttributeName(this.label47, null);
            this.structuresExtender.SetAttributeTypeName(this.label47, null);
            this.label47.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label47, null);
            this.label47.Location = new System.Drawing.Point(21, 192);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(93, 13);
            this.label47.TabIndex = 49;
            this.label47.Text = "Name_Line_Attributes";
            this.structuresExtender.SetAttributeName(this.Ranges_Tab, null);
            this.structuresExtender.SetAttributeTypeName(this.Ranges_Tab, null);
            this.structuresExtender.SetBindPropertyName(this.Ranges_Tab, null);
            this.Ranges_Tab.Controls.Add(this.LineRangeWidth_9);
            this.Ranges_Tab.Controls.Add(this.LineRangeWidth_8);
            this.Ranges_Tab.Controls.Add(this.LineRangeWidth_7);
            this.Ranges_Tab.Controls.Add(this.LineRangeWidth_6);
            this.Ranges_Tab.Controls.Add(this.LineRangeWidth_5);
            this.Ranges_Tab.Controls.Add(this.LineRangeWidth_4);
            this.Ranges_Tab.Controls.Add(this.LineRangeWidth_3);
            this.Ranges_Tab.Controls.Add(this.LineRangeWidth_2);
            this.Ranges_Tab.Controls.Add(this.label57);
            this.Ranges_Tab.Controls.Add(this.LineRangeWidth_1);
            this.Ranges_Tab.Controls.Add(this.PolygonRangeName_9);
            this.Ranges_Tab.Controls.Add(this.PolygonRangeName_8);
            this.Ranges_Tab.Controls.Add(this.PolygonRangeName_7);
            this.Ranges_Tab.Controls.Add(this.PolygonRangeMax_9);
            this.Ranges_Tab.Controls.Add(this.PolygonRangeMin_9);
            this.Ranges_Tab.Controls.Add(this.PolygonRangeMax_8);
            this.Ranges_Tab.Controls.Add(this.PolygonRangeMin_8);
            this.Ranges_Tab.Controls.Add(this.PolygonRangeMax_7);
            this.Ranges_Tab.Controls.Add(this.PolygonRangeMin_7);
            this.Ranges_Tab.Controls.Add(this.LineRangeName_9);
            this.Ranges_Tab.Controls.Add(this.LineRangeName_8);
            this.Ranges_Tab.Controls.Add(this.LineRangeName_7);
            this.Ranges_Tab.Controls.Add(this.LineRangeMax_9);
            this.Ranges_Tab.Controls.Add(this.LineRangeMin_9);
            this.Ranges_Tab.Controls.Add(this.LineRangeMax_8);
            this.Ranges_Tab.Controls.Add(this.LineRangeMin_8);
            this.Ranges_Tab.Controls.Add(this.LineRangeMax_7);
            this.Ranges_Tab.Controls.Add(this.LineRangeMin_7);
            this.Ranges_Tab.Controls.Add(this.label56);
            this.Ranges_Tab.Controls.Add(this.PolygonRangeDefaultName);
            this.Ranges_Tab.Controls.Add(this.PolygonRangeName_6);
            this.Ranges_Tab.Controls.Add(this.PolygonRangeName_5);
            this.Ranges_Tab.Controls.Add(this.PolygonRangeName_4);
            this.Ranges_Tab.Controls.Add(this.PolygonRangeName_3);
            this.Ranges_Tab.Controls.Add(this.PolygonRangeName_2);
            this.Ranges_Tab.Controls.Add(this.PolygonRangeName_1);
            this.Ranges_Tab.Controls.Add(this.PolygonRangeMax_6);
            this.Ranges_Tab.Controls.Add(this.PolygonRangeMin_6);
            this.Ranges_Tab.Controls.Add(this.PolygonRangeMax_5);
            this.Ranges_Tab.Controls.Add(this.PolygonRangeMin_5);
            this.Ranges_Tab.Controls.Add(this.PolygonRangeMax_4);
            this.Ranges_Tab.Controls.Add(this.PolygonRangeMin_4);
            this.Ranges_Tab.Controls.Add(this.PolygonRangeMax_3);
            this.Ranges_Tab.Controls.Add(this.PolygonRangeMin_3);
            this.Ranges_Tab.Controls.Add(this.PolygonRangeMax_2);
            this.Ranges_Tab.Controls.Add(this.PolygonRangeMin_2);
            this.Ranges_Tab.Controls.Add(this.PolygonRangeMax_1);
            this.Ranges_Tab.Controls.Add(this.label72);
            this.Ranges_Tab.Controls.Add(this.label69);
            this.Ranges_Tab.Controls.Add(this.label67);
            this.Ranges_Tab.Controls.Add(this.PolygonRangeMin_1);
            this.Ranges_Tab.Controls.Add(this.label66);
            this.Ranges_Tab.Controls.Add(this.LineRangeDefaultName);
            this.Ranges_Tab.Controls.Add(this.LineRangeName_6);
            this.Ranges_Tab.Controls.Add(this.LineRangeName_5);
            this.Ranges_Tab.Controls.Add(this.LineRangeName_4);
            this.Ranges_Tab.Controls.Add(this.LineRangeName_3);
            this.Ranges_Tab.Controls.Add(this.LineRangeName_2);
            this.Ranges_Tab.Controls.Add(this.LineRangeName_1);
            this.Ranges_Tab.Controls.Add(this.LineRangeMax_6);
            this.Ranges_Tab.Controls.Add(this.LineRangeMin_6);
            this.Ranges_Tab.Controls.Add(this.LineRangeMax_5);
            this.Ranges_Tab.Controls.Add(this.LineRangeMin_5);
            this.Ranges_Tab.Controls.Add(this.LineRangeMax_4);
            this.Ranges_Tab.Controls.Add(this.LineRangeMin_4);
            this.Ranges_Tab.Controls.Add(this.LineRangeMax_3);
            this.Ranges_Tab.Controls.Add(this.LineRangeMin_3);
            this.Ranges_Tab.Controls.Add(this.LineRangeMax_2);
            this.Ranges_Tab.Controls.Add(this.LineRangeMin_2);
            this.Ranges_Tab.Controls.Add(this.LineRangeMax_1);
            this.Ranges_Tab.Controls.Add(this.label58);
            this.Ranges_Tab.Controls.Add(this.label54);
            this.Ranges_Tab.Controls.Add(this.label51);
            this.Ranges_Tab.Controls.Add(this.label59);
            this.Ranges_Tab.Controls.Add(this.label60);
            this.Ranges_Tab.Controls.Add(this.SymbolWidth);
            this.Ranges_Tab.Location = new System.Drawing.Point(4, 22);
            this.Ranges_Tab.Name = "Ranges_Tab";
            this.Ranges_Tab.Size = new System.Drawing.Size(600, 328);
            this.Ranges_Tab.TabIndex = 2;
            this.Ranges_Tab.Text = "Ranges";
            this.Ranges_Tab.UseVisualStyleBackColor = true;
            this.structuresExtender.SetAttributeName(this.LineRangeWidth_9, "Polygon_Attribute_10_Min");
            this.structuresExtender.SetAttributeTypeName(this.LineRangeWidth_9, "Decimal");
            this.structuresExtender.SetBindPropertyName(this.LineRangeWidth_9, "Text");
            this.LineRangeWidth_9.Location = new System.Drawing.Point(270, 266);
            this.LineRangeWidth_9.Name = "PolygonAttribute_Min_10";
            this.LineRangeWidth_9.Size = new System.Drawing.Size(60, 20);
            this.LineRangeWidth_9.TabIndex = 75;
            this.structuresExtender.SetAttributeName(this.LineRangeWidth_8, "Polygon_Attribute_10_Max");
            this.structuresExtender.SetAttributeTypeName(this.LineRangeWidth_8, "Decimal");
            this.structuresExtender.SetBindPropertyName(this.LineRangeWidth_8, "Text");
            this.LineRangeWidth_8.Location = new System.Drawing.Point(270, 238);
            this.LineRangeWidth_8.Name = "PolygonAttribute_Max_10";
            this.LineRangeWidth_8.Size = new System.Drawing.Size(60, 20);
            this.LineRangeWidth_8.TabIndex = 74;
            this.structuresExtender.SetAttributeName(this.LineRangeWidth_7, "Polygon_Attribute_9_Min");
            this.structuresExtender.SetAttributeTypeName(this.LineRangeWidth_7, "Decimal");
            this.structuresExtender.SetBindPropertyName(this.LineRangeWidth_7, "Text");
            this.LineRangeWidth_7.Location = new System.Drawing.Point(270, 210);
            this.LineRangeWidth_7.Name = "PolygonAttribute_Min_9";
            this.LineRangeWidth_7.Size = new System.Drawing.Size(60, 20);
            this.LineRangeWidth_7.TabIndex = 73;
            this.structuresExtender.SetAttributeName(this.LineRangeWidth_6, "Polygon_Attribute_8_Min");
            this.structuresExtender.SetAttributeTypeName(this.LineRangeWidth_6, "Decimal");
            this.structuresExtender.SetBindPropertyName(this.LineRangeWidth_6, "Text");
            this.LineRangeWidth_6.Location = new System.Drawing.Point(270, 183);
            this.LineRangeWidth_6.Name = "PolygonAttribute_Min_8";
            this.LineRangeWidth_6.Size = new System.Drawing.Size(60, 20);
            this.LineRangeWidth_6.TabIndex = 72;
            this.structuresExtender.SetAttributeName(this.LineRangeWidth_5, "Polygon_Attribute_7_Min");
            this.structuresExtender.SetAttributeTypeName(this.LineRangeWidth_5, "Decimal");
            this.structuresExtender.SetBindPropertyName(this.LineRangeWidth_5, "Text");
            this.LineRangeWidth_5.Location = new System.Drawing.Point(270, 155);
            this.LineRangeWidth_5.Name = "PolygonAttribute_Min_7";
            this.LineRangeWidth_5.Size = new System.Drawing.Size(60, 20);
            this.LineRangeWidth_5.TabIndex = 71;
            this.structuresExtender.SetAttributeName(this.LineRangeWidth_4, "Polygon_Attribute_6_Min");
            this.structuresExtender.SetAttributeTypeName(this.LineRangeWidth_4, "Decimal");
            this.structuresExtender.SetBindPropertyName(this.LineRangeWidth_4, "Text");
            this.LineRangeWidth_4.Location = new System.Drawing.Point(270, 127);
            this.LineRangeWidth_4.Name = "PolygonAttribute_Min_6";
            this.LineRangeWidth_4.Size = new System.Drawing.Size(60, 20);
            this.LineRangeWidth_4.TabIndex = 70;
            this.structuresExtender.SetAttributeName(this.LineRangeWidth_3, "Polygon_Attribute_5_Min");
            this.structuresExtender.SetAttributeTypeName(this.LineRangeWidth_3, "Decimal");
            this.structuresExtender.SetBindPropertyName(this.LineRangeWidth_3, "Text");
            this.LineRangeWidth_3.Location = new System.Drawing.Point(270, 99);
            this.LineRangeWidth_3.Name = "PolygonAttribute_Min_5";
            this.LineRangeWidth_3.Size = new System.Drawing.Size(60, 20);
            this.LineRangeWidth_3.TabIndex = 69;
            this.structuresExtender.SetAttributeName(this.LineRangeWidth_2, "Polygon_Attribute_4_Min");
            this.structuresExtender.SetAttributeTypeName(this.LineRangeWidth_2, "Decimal");
            this.structuresExtender.SetBindPropertyName(this.LineRangeWidth_2, "Text");
            this.LineRangeWidth_2.Location = new System.Drawing.Point(270, 71);
            this.LineRangeWidth_2.Name = "PolygonAttribute_Min_4";
            this.LineRangeWidth_2.Size = new System.Drawing.Size(60, 20);
            this.LineRangeWidth_2.TabIndex = 68;
            this.structuresExtender.SetAttributeName(this.label57, null);
            this.structuresExtender.SetAttributeTypeName(this.label57, null);
            this.label57.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label57, null);
            this.label57.Location = new System.Drawing.Point(271, 26);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(57, 13);
            this.label57.TabIndex = 67;
            this.label57.Text = "Unit_Value";
            this.structuresExtender.SetAttributeName(this.LineRangeWidth_1, "Polygon_Attribute_3_Min");
            this.structuresExtender.SetAttributeTypeName(this.LineRangeWidth_1, "Decimal");
            this.structuresExtender.SetBindPropertyName(this.LineRangeWidth_1, "Text");
            this.LineRangeWidth_1.Location = new System.Drawing.Point(270, 43);
            this.LineRangeWidth_1.Name = "PolygonAttribute_Min_3";
            this.LineRangeWidth_1.Size = new System.Drawing.Size(60, 20);
            this.LineRangeWidth_1.TabIndex = 66;
            this.structuresExtender.SetAttributeName(this.PolygonRangeName_9, "Polygon_Attribute_10_Name");
            this.structuresExtender.SetAttributeTypeName(this.PolygonRangeName_9, "File_Table_Property_Files");
            this.structuresExtender.SetBindPropertyName(this.PolygonRangeName_9, "Text");
            this.PolygonRangeName_9.FormattingEnabled = true;
            this.PolygonRangeName_9.Location = new System.Drawing.Point(472, 266);
            this.PolygonRangeName_9.Name = "PolygonAttribute_Name_10";
            this.PolygonRangeName_9.Size = new System.Drawing.Size(121, 21);
            this.PolygonRangeName_9.TabIndex = 65;
            this.structuresExtender.SetAttributeName(this.PolygonRangeName_8, "Polygon_Attribute_9_Name");
            this.structuresExtender.SetAttributeTypeName(this.PolygonRangeName_8, "File_Table_Property_Files");
            this.structuresExtender.SetBindPropertyName(this.PolygonRangeName_8, "Text");
            this.PolygonRangeName_8.FormattingEnabled = true;
            this.PolygonRangeName_8.Location = new System.Drawing.Point(472, 238);
            this.PolygonRangeName_8.Name = "PolygonAttribute_Name_9";
            this.PolygonRangeName_8.Size = new System.Drawing.Size(121, 21);
            this.PolygonRangeName_8.TabIndex = 64;
            this.structuresExtender.SetAttributeName(this.PolygonRangeName_7, "Polygon_Attribute_8_Name");
            this.structuresExtender.SetAttributeTypeName(this.PolygonRangeName_7, "File_Table_Property_Files");
            this.structuresExtender.SetBindPropertyName(this.PolygonRangeName_7, "Text");
            this.PolygonRangeName_7.FormattingEnabled = true;
            this.PolygonRangeName_7.Location = new System.Drawing.Point(471, 210);
            this.PolygonRangeName_7.Name = "PolygonAttribute_Name_8";
            this.PolygonRangeName_7.Size = new System.Drawing.Size(121, 21);
            this.PolygonRangeName_7.TabIndex = 63;
            this.structuresExtender.SetAttributeName(this.PolygonRangeMax_9, "Polygon_Attribute_10_Max");
            this.structuresExtender.SetAttributeTypeName(this.PolygonRangeMax_9, "Decimal");
            this.structuresExtender.SetBindPropertyName(this.PolygonRangeMax_9, "Text");
            this.PolygonRangeMax_9.Location = new System.Drawing.Point(405, 266);
            this.PolygonRangeMax_9.Name = "PolygonAttribute_Max_10";
            this.PolygonRangeMax_9.Size = new System.Drawing.Size(60, 20);
            this.PolygonRangeMax_9.TabIndex = 62;
            this.structuresExtender.SetAttributeName(this.PolygonRangeMin_9, "Polygon_Attribute_10_Min");
            this.structuresExtender.SetAttributeTypeName(this.PolygonRangeMin_9, "Decimal");
            this.structuresExtender.SetBindPropertyName(this.PolygonRangeMin_9, "Text");
            this.PolygonRangeMin_9.Location = new System.Drawing.Point(337, 266);
            this.PolygonRangeMin_9.Name = "PolygonAttribute_Min_10";
            this.PolygonRangeMin_9.Size = new System.Drawing.Size(60, 20);
            this.PolygonRangeMin_9.TabIndex = 61;
            this.structuresExtender.SetAttributeName(this.PolygonRangeMax_8, "Polygon_Attribute_9_Max");
            this.structuresExtender.SetAttributeTypeName(this.PolygonRangeMax_8, "Decimal");
            this.structuresExtender.SetBindPropertyName(this.PolygonRangeMax_8, "Text");
            this.PolygonRangeMax_8.Location = new System.Drawing.Point(405, 238);
            this.PolygonRangeMax_8.Name = "PolygonAttribute_Max_9";
            this.PolygonRangeMax_8.Size = new System.Drawing.Size(60, 20);
            this.PolygonRangeMax_8.TabIndex = 60;
            this.structuresExtender.SetAttributeName(this.PolygonRangeMin_8, "Polygon_Attribute_9_Min");
            this.structuresExtender.SetAttributeTypeName(this.PolygonRangeMin_8, "Decimal");
            this.structuresExtender.SetBindPropertyName(this.PolygonRangeMin_8, "Text");
            this.PolygonRangeMin_8.Location = new System.Drawing.Point(337, 238);
            this.PolygonRangeMin_8.Name = "PolygonAttribute_Min_9";
            this.PolygonRangeMin_8.Size = new System.Drawing.Size(60, 20);
            this.PolygonRangeMin_8.TabIndex = 59;
            this.structuresExtender.SetAttributeName(this.PolygonRangeMax_7, "Polygon_Attribute_8_Max");
            this.structuresExtender.SetAttributeTypeName(this.PolygonRangeMax_7, "Decimal");
            this.structuresExtender.SetBindPropertyName(this.PolygonRangeMax_7, "Text");
            this.PolygonRangeMax_7.Location = new System.Drawing.Point(405, 210);
            this.PolygonRangeMax_7.Name = "PolygonAttribute_Max_8";
            this.PolygonRangeMax_7.Size = new System.Drawing.Size(60, 20);
            this.PolygonRangeMax_7.TabIndex = 58;
            this.structuresExtender.SetAttributeName(this.PolygonRangeMin_7, "Polygon_Attribute_8_Min");
            this.structuresExtender.SetAttributeTypeName(this.PolygonRangeMin_7, "Decimal");
            this.structuresExtender.SetBindPropertyName(this.PolygonRangeMin_7, "Text");
            this.PolygonRangeMin_7.Location = new System.Drawing.Point(337, 210);
            this.PolygonRangeMin_7.Name = "PolygonAttribute_Min_8";
            this.PolygonRangeMin_7.Size = new System.Drawing.Size(60, 20);
            this.PolygonRangeMin_7.TabIndex = 57;
            this.structuresExtender.SetAttributeName(this.LineRangeName_9, "Polygon_Attribute_7_Name");
            this.structuresExtender.SetAttributeTypeName(this.LineRangeName_9, "File_Table_Property_Files");
            this.structuresExtender.SetBindPropertyName(this.LineRangeName_9, "Text");
            this.LineRangeName_9.FormattingEnabled = true;
            this.LineRangeName_9.Location = new System.Drawing.Point(144, 266);
            this.LineRangeName_9.Name = "PolygonAttribute_Name_7";
            this.LineRangeName_9.Size = new System.Drawing.Size(121, 21);
            this.LineRangeName_9.TabIndex = 56;
            this.structuresExtender.SetAttributeName(this.LineRangeName_8, "Polygon_Attribute_6_Name");
            this.structuresExtender.SetAttributeTypeName(this.LineRangeName_8, "File_Table_Property_Files");
            this.structuresExtender.SetBindPropertyName(this.LineRangeName_8, "Text");
            this.LineRangeName_8.FormattingEnabled = true;
            this.LineRangeName_8.Location = new System.Drawing.Point(144, 238);
            this.LineRangeName_8.Name = "PolygonAttribute_Name_6";
            this.LineRangeName_8.Size = new System.Drawing.Size(121, 21);
            this.LineRangeName_8.TabIndex = 55;
            this.structuresExtender.SetAttributeName(this.LineRangeName_7, "Polygon_Attribute_5_Name");
            this.structuresExtender.SetAttributeTypeName(this.LineRangeName_7, "File_Table_Property_Files");
            this.structuresExtender.SetBindPropertyName(this.LineRangeName_7, "Text");
            this.LineRangeName_7.FormattingEnabled = true;
            this.LineRangeName_7.Location = new System.Drawing.Point(143, 210);
            this.LineRangeName_7.Name = "PolygonAttribute_Name_5";
            this.LineRangeName_7.Size = new System.Drawing.Size(121, 21);
            this.LineRangeName_7.TabIndex = 54;
            this.structuresExtender.SetAttributeName(this.LineRangeMax_9, "Polygon_Attribute_7_Max");
            this.structuresExtender.SetAttributeTypeName(this.LineRangeMax_9, "Decimal");
            this.structuresExtender.SetBindPropertyName(this.LineRangeMax_9, "Text");
            this.LineRangeMax_9.Location = new System.Drawing.Point(77, 266);
            this.LineRangeMax_9.Name = "PolygonAttribute_Max_7";
            this.LineRangeMax_9.Size = new System.Drawing.Size(60, 20);
            this.LineRangeMax_9.TabIndex = 53;
            this.structuresExtender.SetAttributeName(this.LineRangeMin_9, "Polygon_Attribute_7_Min");
            this.structuresExtender.SetAttributeTypeName(this.LineRangeMin_9, "Decimal");
            this.structuresExtender.SetBindPropertyName(this.LineRangeMin_9, "Text");
            this.LineRangeMin_9.Location = new System.Drawing.Point(9, 266);
            this.LineRangeMin_9.Name = "PolygonAttribute_Min_7";
            this.LineRangeMin_9.Size = new System.Drawing.Size(60, 20);
            this.LineRangeMin_9.TabIndex = 52;
            this.structuresExtender.SetAttributeName(this.LineRangeMax_8, "Polygon_Attribute_6_Max");
            this.structuresExtender.SetAttributeTypeName(this.LineRangeMax_8, "Decimal");
            this.structuresExtender.SetBindPropertyName(this.LineRangeMax_8, "Text");
            this.LineRangeMax_8.Location = new System.Drawing.Point(77, 238);
            this.LineRangeMax_8.Name = "PolygonAttribute_Max_6";
            this.LineRangeMax_8.Size = new System.Drawing.Size(60, 20);
            this.LineRangeMax_8.TabIndex = 51;
            this.structuresExtender.SetAttributeName(this.LineRangeMin_8, "Polygon_Attribute_6_Min");
            this.structuresExtender.SetAttributeTypeName(this.LineRangeMin_8, "Decimal");
            this.structuresExtender.SetBindPropertyName(this.LineRangeMin_8, "Text");
            this.LineRangeMin_8.Location = new System.Drawing.Point(9, 238);
            this.LineRangeMin_8.Name = "PolygonAttribute_Min_6";
            this.LineRangeMin_8.Size = new System.Drawing.Size(60, 20);
            this.LineRangeMin_8.TabIndex = 50;
            this.structuresExtender.SetAttributeName(this.LineRangeMax_7, "Polygon_Attribute_5_Max");
            this.structuresExtender.SetAttributeTypeName(this.LineRangeMax_7, "Decimal");
            this.structuresExtender.SetBindPropertyName(this.LineRangeMax_7, "Text");
            this.LineRangeMax_7.Location = new System.Drawing.Point(77, 210);
            this.LineRangeMax_7.Name = "PolygonAttribute_Max_5";
            this.LineRangeMax_7.Size = new System.Drawing.Size(60, 20);
            this.LineRangeMax_7.TabIndex = 49;
            this.structuresExtender.SetAttributeName(this.LineRangeMin_7, "Polygon_Attribute_5_Min");
            this.structuresExtender.SetAttributeTypeName(this.LineRangeMin_7, "Decimal");
            this.structuresExtender.SetBindPropertyName(this.LineRangeMin_7, "Text");
            this.LineRangeMin_7.Location = new System.Drawing.Point(9, 210);
            this.LineRangeMin_7.Name = "PolygonAttribute_Min_5";
            this.LineRangeMin_7.Size = new System.Drawing.Size(60, 20);
            this.LineRangeMin_7.TabIndex = 48;
            this.structuresExtender.SetAttributeName(this.label56, null);
            this.structuresExtender.SetAttributeTypeName(this.label56, null);
            this.label56.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label56, null);
            this.label56.Location = new System.Drawing.Point(343, 296);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(75, 13);
            this.label56.TabIndex = 47;
            this.label56.Text = "Polygon_Max";
            this.structuresExtender.SetAttributeName(this.PolygonRangeDefaultName, "Polygon_Attribute_2_Name");
            this.structuresExtender.SetAttributeTypeName(this.PolygonRangeDefaultName, "File_Table_Property_Files");
            this.structuresExtender.SetBindPropertyName(this.PolygonRangeDefaultName, "Text");
            this.PolygonRangeDefaultName.FormattingEnabled = true;
            this.PolygonRangeDefaultName.Location = new System.Drawing.Point(471, 293);
            this.PolygonRangeDefaultName.Name = "PolygonAttribute_Name_2";
            this.PolygonRangeDefaultName.Size = new System.Drawing.Size(121, 21);
            this.PolygonRangeDefaultName.TabIndex = 46;
            this.structuresExtender.SetAttributeName(this.PolygonRangeName_6, "Polygon_Attribute_6_Name");
            this.structuresExtender.SetAttributeTypeName(this.PolygonRangeName_6, "File_Table_Property_Files");
            this.structuresExtender.SetBindPropertyName(this.PolygonRangeName_6, "Text");
            this.PolygonRangeName_6.FormattingEnabled = true;
            this.PolygonRangeName_6.Location = new System.Drawing.Point(471, 183);
            this.PolygonRangeName_6.Name = "PolygonAttribute_Name_6";
            this.PolygonRangeName_6.Size = new System.Drawing.Size(121, 21);
            this.PolygonRangeName_6.TabIndex = 45;
            this.structuresExtender.SetAttributeName(this.PolygonRangeName_5, "Polygon_Attribute_3_Name");
            this.structuresExtender.SetAttributeTypeName(this.PolygonRangeName_5, "File_Table_Property_Files");
            this.structuresExtender.SetBindPropertyName(this.PolygonRangeName_5, "Text");
            this.PolygonRangeName_5.FormattingEnabled = true;
            this.PolygonRangeName_5.Location = new System.Drawing.Point(471, 155);
            this.PolygonRangeName_5.Name = "PolygonAttribute_Name_3";
            this.PolygonRangeName_5.Size = new System.Drawing.Size(121, 21);
            this.PolygonRangeName_5.TabIndex = 44;
            this.structuresExtender.SetAttributeName(this.PolygonRangeName_4, "Polygon_Attribute_4_Name");
            this.structuresExtender.SetAttributeTypeName(this.PolygonRangeName_4, "File_Table_Property_Files");
            this.structuresExtender.SetBindPropertyName(this.PolygonRangeName_4, "Text");
            this.PolygonRangeName_4.FormattingEnabled = true;
            this.PolygonRangeName_4.Location = new System.Drawing.Point(470, 127);
            this.PolygonRangeName_4.Name = "PolygonAttribute_Name_4";
            this.PolygonRangeName_4.Size = new System.Drawing.Size(121, 21);
            this.PolygonRangeName_4.TabIndex = 43;
            this.structuresExtender.SetAttributeName(this.PolygonRangeName_3, "Polygon_Attribute_8_Name");
            this.structuresExtender.SetAttributeTypeName(this.PolygonRangeName_3, "File_Table_Property_Files");
            this.structuresExtender.SetBindPropertyName(this.PolygonRangeName_3, "Text");
            this.PolygonRangeName_3.FormattingEnabled = true;
            this.PolygonRangeName_3.Location = new System.Drawing.Point(471, 99);
            this.PolygonRangeName_3.Name = "PolygonAttribute_Name_8";
            this.PolygonRangeName_3.Size = new System.Drawing.Size(121, 21);
            this.PolygonRangeName_3.TabIndex = 42;
            this.structuresExtender.SetAttributeName(this.PolygonRangeName_2, "Polygon_Attribute_5_Name");
            this.structuresExtender.SetAttributeTypeName(this.PolygonRangeName_2, "File_Table_Property_Files");
            this.structuresExtender.SetBindPropertyName(this.PolygonRangeName_2, "Text");
            this.PolygonRangeName_2.FormattingEnabled = true;
            this.PolygonRangeName_2.Location = new System.Drawing.Point(471, 71);
            this.PolygonRangeName_2.Name = "PolygonAttribute_Name_5";
            this.PolygonRangeName_2.Size = new System.Drawing.Size(121, 21);
            this.PolygonRangeName_2.TabIndex = 41;
            this.structuresExtender.SetAttributeName(this.PolygonRangeName_1, "Polygon_Attribute_2_Name");
            this.structuresExtender.SetAttributeTypeName(this.PolygonRangeName_1, "File_Table_Property_Files");
            this.structuresExtender.SetBindPropertyName(this.PolygonRangeName_1, "Text");
            this.PolygonRangeName_1.FormattingEnabled = true;
            this.PolygonRangeName_1.Location = new System.Drawing.Point(471, 43);
            this.PolygonRangeName_1.Name = "PolygonAttribute_Name_2";
            this.PolygonRangeName_1.Size = new System.Drawing.Size(121, 21);
            this.PolygonRangeName_1.TabIndex = 40;
            this.structuresExtender.SetAttributeName(this.PolygonRangeMax_6, "Polygon_Attribute_6_Max");
            this.structuresExtender.SetAttributeTypeName(this.PolygonRangeMax_6, "Decimal");
            this.structuresExtender.SetBindPropertyName(this.PolygonRangeMax_6, "Text");
            this.PolygonRangeMax_6.Location = new System.Drawing.Point(404, 183);
            this.PolygonRangeMax_6.Name = "PolygonAttribute_Max_6";
            this.PolygonRangeMax_6.Size = new System.Drawing.Size(60, 20);
            this.PolygonRangeMax_6.TabIndex = 39;
            this.structuresExtender.SetAttributeName(this.PolygonRangeMin_6, "Polygon_Attribute_6_Min");
            this.structuresExtender.SetAttributeTypeName(this.PolygonRangeMin_6, "Decimal");
            this.structuresExtender.SetBindPropertyName(this.PolygonRangeMin_6, "Text");
            this.PolygonRangeMin_6.Location = new System.Drawing.Point(336, 183);
            this.PolygonRangeMin_6.Name = "PolygonAttribute_Min_6";
            this.PolygonRangeMin_6.Size = new System.Drawing.Size(60, 20);
            this.PolygonRangeMin_6.TabIndex = 38;
            this.structuresExtender.SetAttributeName(this.PolygonRangeMax_5, "Polygon_Attribute_3_Max");
            this.structuresExtender.SetAttributeTypeName(this.PolygonRangeMax_5, "Decimal");
            this.structuresExtender.SetBindPropertyName(this.PolygonRangeMax_5, "Text");
            this.PolygonRangeMax_5.Location = new System.Drawing.Point(404, 155);
            this.PolygonRangeMax_5.Name = "PolygonAttribute_Max_3";
            this.PolygonRangeMax_5.Size = new System.Drawing.Size(60, 20);
            this.PolygonRangeMax_5.TabIndex = 37;
            this.structuresExtender.SetAttributeName(this.PolygonRangeMin_5, "Polygon_Attribute_4_Max");
            this.structuresExtender.SetAttributeTypeName(this.PolygonRangeMin_5, "Decimal");
            this.structuresExtender.SetBindPropertyName(this.PolygonRangeMin_5, "Text");
            this.PolygonRangeMin_5.Location = new System.Drawing.Point(336, 155);
            this.PolygonRangeMin_5.Name = "PolygonAttribute_Min_4";
            this.PolygonRangeMin_5.Size = new System.Drawing.Size(60, 20);
            this.PolygonRangeMin_5.TabIndex = 36;
            this.structuresExtender.SetAttributeName(this.PolygonRangeMax_4, "Polygon_Attribute_5_Max");
            this.structuresExtender.SetAttributeTypeName(this.PolygonRangeMax_4, "Decimal");
            this.structuresExtender.SetBindPropertyName(this.PolygonRangeMax_4, "Text");
            this.PolygonRangeMax_4.Location = new System.Drawing.Point(404, 127);
            this.PolygonRangeMax_4.Name = "PolygonAttribute_Max_5";
            this.PolygonRangeMax_4.Size = new System.Drawing.Size(60, 20);
            this.PolygonRangeMax_4.TabIndex = 35;
            this.structuresExtender.SetAttributeName(this.PolygonRangeMin_4, "Polygon_Attribute_6_Max");
            this.structuresExtender.SetAttributeTypeName(this.PolygonRangeMin_4, "Decimal");
            this.structuresExtender.SetBindPropertyName(this.PolygonRangeMin_4, "Text");
            this.PolygonRangeMin_4.Location = new System.Drawing.Point(336, 127);
            this.PolygonRangeMin_4.Name = "PolygonAttribute_Min_6";
            this.PolygonRangeMin_4.Size = new System.Drawing.Size(60, 20);
            this.PolygonRangeMin_4.TabIndex = 34;
            this.structuresExtender.SetAttributeName(this.PolygonRangeMax_3, "Polygon_Attribute_7_Max");
            this.structuresExtender.SetAttributeTypeName(this.PolygonRangeMax_3, "Decimal");
            this.structuresExtender.SetBindPropertyName(this.PolygonRangeMax_3, "Text");
            this.PolygonRangeMax_3.Location = new System.Drawing.Point(404, 99);
            this.PolygonRangeMax_3.Name = "PolygonAttribute_Max_7";
            this.PolygonRangeMax_3.Size = new System.Drawing.Size(60, 20);
            this.PolygonRangeMax_3.TabIndex = 33;
            this.structuresExtender.SetAttributeName(this.PolygonRangeMin_3, "Polygon_Attribute_7_Min");
            this.structuresExtender.SetAttributeTypeName(this.PolygonRangeMin_3, "Decimal");
            this.structuresExtender.SetBindPropertyName(this.PolygonRangeMin_3, "Text");
            this.PolygonRangeMin_3.Location = new System.Drawing.Point(336, 99);
            this.PolygonRangeMin_3.Name = "PolygonAttribute_Min_7";
            this.PolygonRangeMin_3.Size = new System.Drawing.Size(60, 20);
            this.PolygonRangeMin_3.TabIndex = 32;
            this.structuresExtender.SetAttributeName(this.PolygonRangeMax_2, "Polygon_Attribute_4_Max");
            this.structuresExtender.SetAttributeTypeName(this.PolygonRangeMax_2, "Decimal");
            this.structuresExtender.SetBindPropertyName(this.PolygonRangeMax_2, "Text");
            this.PolygonRangeMax_2.Location = new System.Drawing.Point(404, 71);
            this.PolygonRangeMax_2.Name = "PolygonAttribute_Max_4";
            this.PolygonRangeMax_2.Size = new System.Drawing.Size(60, 20);
            this.PolygonRangeMax_2.TabIndex = 31;
            this.structuresExtender.SetAttributeName(this.PolygonRangeMin_2, "Polygon_Attribute_5_Max");
            this.structuresExtender.SetAttributeTypeName(this.PolygonRangeMin_2, "Decimal");
            this.structuresExtender.SetBindPropertyName(this.PolygonRangeMin_2, "Text");
            this.PolygonRangeMin_2.Location = new System.Drawing.Point(336, 71);
            this.PolygonRangeMin_2.Name = "PolygonAttribute_Min_5";
            this.PolygonRangeMin_2.Size = new System.Drawing.Size(60, 20);
            this.PolygonRangeMin_2.TabIndex = 30;
            this.structuresExtender.SetAttributeName(this.PolygonRangeMax_1, "Polygon_Attribute_3_Max");
            this.structuresExtender.SetAttributeTypeName(this.PolygonRangeMax_1, "Decimal");
            this.structuresExtender.SetBindPropertyName(this.PolygonRangeMax_1, "Text");
            this.PolygonRangeMax_1.Location = new System.Drawing.Point(404, 43);
            this.PolygonRangeMax_1.Name = "PolygonAttribute_Max_3";
            this.PolygonRangeMax_1.Size = new System.Drawing.Size(60, 20);
            this.PolygonRangeMax_1.TabIndex = 29;
            this.structuresExtender.SetAttributeName(this.label72, null);
            this.structuresExtender.SetAttributeTypeName(this.label72, null);
            this.label72.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label72, null);
            this.label72.Location = new System.Drawing.Point(497, 26);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(76, 13);
            this.label72.TabIndex = 28;
            this.label72.Text = "Polygon_Name";
            this.structuresExtender.SetAttributeName(this.label69, null);
            this.structuresExtender.SetAttributeTypeName(this.label69, null);
            this.label69.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label69, null);
            this.label69.Location = new System.Drawing.Point(411, 26);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(49, 13);
            this.label69.TabIndex = 27;
            this.label69.Text = "Polygon_";
            this.structuresExtender.SetAttributeName(this.label67, null);
            this.structuresExtender.SetAttributeTypeName(this.label67, null);
            this.label67.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label67, null);
            this.label67.Location = new System.Drawing.Point(343, 26);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(46, 13);
            this.label67.TabIndex = 26;
            this.label67.Text = "Polygon_";
            this.structuresExtender.SetAttributeName(this.PolygonRangeMin_1, "Polygon_Attribute_2_Min");
            this.structuresExtender.SetAttributeTypeName(this.PolygonRangeMin_1, "Decimal");
            this.structuresExtender.SetBindPropertyName(this.PolygonRangeMin_1, "Text");
            this.PolygonRangeMin_1.Location = new System.Drawing.Point(336, 43);
            this.PolygonRangeMin_1.Name = "PolygonAttribute_Min_2";
            this.PolygonRangeMin_1.Size = new System.Drawing.Size(60, 20);
            this.PolygonRangeMin_1.TabIndex = 25;
            this.structuresExtender.SetAttributeName(this.label66, null);
            this.structuresExtender.SetAttributeTypeName(this.label66, null);
            this.label66.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label66, null);
            this.label66.Location = new System.Drawing.Point(15, 296);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(75, 13);
            this.label66.TabIndex = 24;
            this.label66.Text = "Polygon_Max";
            this.structuresExtender.SetAttributeName(this.LineRangeDefaultName, "Polygon_Attribute_1_Name");
            this.structuresExtender.SetAttributeTypeName(this.LineRangeDefaultName, "File_Table_Property_Files");
            this.structuresExtender.SetBindPropertyName(this.LineRangeDefaultName, "Text");
            this.LineRangeDefaultName.FormattingEnabled = true;
            this.LineRangeDefaultName.Location = new System.Drawing.Point(143, 293);
            this.LineRangeDefaultName.Name = "PolygonAttribute_Name_1";
            this.LineRangeDefaultName.Size = new System.Drawing.Size(121, 21);
            this.LineRangeDefaultName.TabIndex = 23;
            this.structuresExtender.SetAttributeName(this.LineRangeName_6, "Polygon_Attribute_6_Name");
            this.structuresExtender.SetAttributeTypeName(this.LineRangeName_6, "File_Table_Property_Files");
            this.structuresExtender.SetBindPropertyName(this.LineRangeName_6, "Text");
            this.LineRangeName_6.FormattingEnabled = true;
            this.LineRangeName_6.Location = new System.Drawing.Point(143, 183);
            this.LineRangeName_6.Name = "PolygonAttribute_Name_6";
            this.LineRangeName_6.Size = new System.Drawing.Size(121, 21);
            this.LineRangeName_6.TabIndex = 22;
            this.structuresExtender.SetAttributeName(this.LineRangeName_5, "Polygon_Attribute_3_Name");
            this.structuresExtender.SetAttributeTypeName(this.LineRangeName_5, "File_Table_Property_Files");
            this.structuresExtender.SetBindPropertyName(this.LineRangeName_5, "Text");
            this.LineRangeName_5.FormattingEnabled = true;
            this.LineRangeName_5.Location = new System.Drawing.Point(143, 155);
            this.LineRangeName_5.Name = "PolygonAttribute_Name_3";
            this.LineRangeName_5.Size = new System.Drawing.Size(121, 21);
            this.LineRangeName_5.TabIndex = 21;
            this.structuresExtender.SetAttributeName(this.LineRangeName_4, "Polygon_Attribute_4_Name");
            this.structuresExtender.SetAttributeTypeName(this.LineRangeName_4, "File_Table_Property_Files");
            this.structuresExtender.SetBindPropertyName(this.LineRangeName_4, "Text");
            this.LineRangeName_4.FormattingEnabled = true;
            this.LineRangeName_4.Location = new System.Drawing.Point(142, 127);
            this.LineRangeName_4.Name = "PolygonAttribute_Name_4";
            this.LineRangeName_4.Size = new System.Drawing.Size(121, 21);
            this.LineRangeName_4.TabIndex = 20;
            this.structuresExtender.SetAttributeName(this.LineRangeName_3, "Polygon_Attribute_8_Name");
            this.structuresExtender.SetAttributeTypeName(this.LineRangeName_3, "File_Table_Property_Files");
            this.structuresExtender.SetBindPropertyName(this.LineRangeName_3, "Text");
            this.LineRangeName_3.FormattingEnabled = true;
            this.LineRangeName_3.Location = new System.Drawing.Point(143, 99);
            this.LineRangeName_3.Name = "PolygonAttribute_Name_8";
            this.LineRangeName_3.Size = new System.Drawing.Size(121, 21);
            this.LineRangeName_3.TabIndex = 19;
            this.structuresExtender.SetAttributeName(this.LineRangeName_2, "Polygon_Attribute_5_Name");
            this.structuresExtender.SetAttributeTypeName(this.LineRangeName_2, "File_Table_Property_Files");
            this.structuresExtender.SetBindPropertyName(this.LineRangeName_2, "Text");
            this.LineRangeName_2.FormattingEnabled = true;
            this.LineRangeName_2.Location = new System.Drawing.Point(143, 71);
            this.LineRangeName_2.Name = "PolygonAttribute_Name_5";
            this.LineRangeName_2.Size = new System.Drawing.Size(121, 21);
            this.LineRangeName_2.TabIndex = 18;
            this.structuresExtender.SetAttributeName(this.LineRangeName_1, "Polygon_Attribute_2_Name");
            this.structuresExtender.SetAttributeTypeName(this.LineRangeName_1, "File_Table_Property_Files");
            this.structuresExtender.SetBindPropertyName(this.LineRangeName_1, "Text");
            this.LineRangeName_1.FormattingEnabled = true;
            this.LineRangeName_1.Location = new System.Drawing.Point(143, 43);
            this.LineRangeName_1.Name = "PolygonAttribute_Name_2";
            this.LineRangeName_1.Size = new System.Drawing.Size(121, 21);
            this.LineRangeName_1.TabIndex = 17;
            this.structuresExtender.SetAttributeName(this.LineRangeMax_6, "Polygon_Attribute_6_Max");
            this.structuresExtender.SetAttributeTypeName(this.LineRangeMax_6, "Decimal");
            this.structuresExtender.SetBindPropertyName(this.LineRangeMax_6, "Text");
            this.LineRangeMax_6.Location = new System.Drawing.Point(76, 183);
            this.LineRangeMax_6.Name = "PolygonAttribute_Max_6";
            this.LineRangeMax_6.Size = new System.Drawing.Size(60, 20);
            this.LineRangeMax_6.TabIndex = 16;
            this.structuresExtender.SetAttributeName(this.LineRangeMin_6, "Polygon_Attribute_6_Min");
            this.structuresExtender.SetAttributeTypeName(this.LineRangeMin_6, "Decimal");
            this.structuresExtender.SetBindPropertyName(this.LineRangeMin_6, "Text");
            this.LineRangeMin_6.Location = new System.Drawing.Point(8, 183);
            this.LineRangeMin_6.Name = "PolygonAttribute_Min_6";
            this.LineRangeMin_6.Size = new System.Drawing.Size(60, 20);
            this.LineRangeMin_6.TabIndex = 15;
            this.structuresExtender.SetAttributeName(this.LineRangeMax_5, "Polygon_Attribute_3_Max");
            this.structuresExtender.SetAttributeTypeName(this.LineRangeMax_5, "Decimal");
            this.structuresExtender.SetBindPropertyName(this.LineRangeMax_5, "Text");
            this.LineRangeMax_5.Location = new System.Drawing.Point(76, 155);
            this.LineRangeMax_5.Name = "PolygonAttribute_Max_3";
            this.LineRangeMax_5.Size = new System.Drawing.Size(60, 20);
            this.LineRangeMax_5.TabIndex = 14;
            this.structuresExtender.SetAttributeName(this.LineRangeMin_5, "Polygon_Attribute_3_Min");
            this.structuresExtender.SetAttributeTypeName(this.LineRangeMin_5, "Decimal");
            this.structuresExtender.SetBindPropertyName(this.LineRangeMin_5, "Text");
            this.LineRangeMin_5.Location = new System.Drawing.Point(8, 155);
            this.LineRangeMin_5.Name = "PolygonAttribute_Min_3";
            this.LineRangeMin_5.Size = new System.Drawing.Size(60, 20);
            this.LineRangeMin_5.TabIndex = 13;
            this.structuresExtender.SetAttributeName(this.LineRangeMax_4, "Polygon_Attribute_4_Max");
            this.structuresExtender.SetAttributeTypeName(this.LineRangeMax_4, "Decimal");
            this.structuresExtender.SetBindPropertyName(this.LineRangeMax_4, "Text");
            this.LineRangeMax_4.Location = new System.Drawing.Point(76, 127);
            this.LineRangeMax_4.Name = "PolygonAttribute_Max_4";
            this.LineRangeMax_4.Size = new System.Drawing.Size(60, 20);
            this.LineRangeMax_4.TabIndex = 12;
            this.structuresExtender.SetAttributeName(this.LineRangeMin_4, "Polygon_Attribute_5_Max");
            this.structuresExtender.SetAttributeTypeName(this.LineRangeMin_4, "Decimal");
            this.structuresExtender.SetBindPropertyName(this.LineRangeMin_4, "Text");
            this.LineRangeMin_4.Location = new System.Drawing.Point(8, 127);
            this.LineRangeMin_4.Name = "PolygonAttribute_Max_5";
            this.LineRangeMin_4.Size = new System.Drawing.Size(60, 20);
            this.LineRangeMin_4.TabIndex = 11;
            this.structuresExtender.SetAttributeName(this.LineRangeMax_3, "Polygon_Attribute_6_Max");
            this.structuresExtender.SetAttributeTypeName(this.LineRangeMax_3, "Decimal");
            this.structuresExtender.SetBindPropertyName(this.LineRangeMax_3, "Text");
            this.LineRangeMax_3.Location = new System.Drawing.Point(76, 99);
            this.LineRangeMax_3.Name = "PolygonAttribute_Max_6";
            this.LineRangeMax_3.Size = new System.Drawing.Size(60, 20);
            this.LineRangeMax_3.TabIndex = 10;
            this.structuresExtender.SetAttributeName(this.LineRangeMin_3, "Polygon_Attribute_7_Max");
            this.structuresExtender.SetAttributeTypeName(this.LineRangeMin_3, "Decimal");
            this.structuresExtender.SetBindPropertyName(this.LineRangeMin_3, "Text");
            this.LineRangeMin_3.Location = new System.Drawing.Point(8, 99);
            this.LineRangeMin_3.Name = "PolygonAttribute_Max_7";
            this.LineRangeMin_3.Size = new System.Drawing.Size(60, 20);
            this.LineRangeMin_3.TabIndex = 9;
            this.structuresExtender.SetAttributeName(this.LineRangeMax_2, "Polygon_Attribute_4_Max");
            this.structuresExtender.SetAttributeTypeName(this.LineRangeMax_2, "Decimal");
            this.structuresExtender.SetBindPropertyName(this.LineRangeMax_2, "Text");
            this.LineRangeMax_2.Location = new System.Drawing.Point(76, 71);
            this.LineRangeMax_2.Name = "PolygonAttribute_Max_4";
            this.LineRangeMax_2.Size = new System.Drawing.Size(60, 20);
            this.LineRangeMax_2.TabIndex = 8;
            this.structuresExtender.SetAttributeName(this.LineRangeMin_2, "Polygon_Attribute_5_Max");
            this.structuresExtender.SetAttributeTypeName(this.LineRangeMin_2, "Decimal");
            this.structuresExtender.SetBindPropertyName(this.LineRangeMin_2, "Text");
            this.LineRangeMin_2.Location = new System.Drawing.Point(8, 71);
            this.LineRangeMin_2.Name = "PolygonAttribute_Max_5";
            this.LineRangeMin_2.Size = new System.Drawing.Size(60, 20);
            this.LineRangeMin_2.TabIndex = 7;
            this.structuresExtender.SetAttributeName(this.LineRangeMax_1, "Polygon_Attribute_3_Max");
            this.structuresExtender.SetAttributeTypeName(this.LineRangeMax_1, "Decimal");
            this.structuresExtender.SetBindPropertyName(this.LineRangeMax_1, "Text");
            this.LineRangeMax_1.Location = new System.Drawing.Point(76, 43);
            this.LineRangeMax_1.Name = "PolygonAttribute_Max_3";
            this.LineRangeMax_1.Size = new System.Drawing.Size(60, 20);
            this.LineRangeMax_1.TabIndex = 6;
            this.structuresExtender.SetAttributeName(this.label58, null);
            this.structuresExtender.SetAttributeTypeName(this.label58, null);
            this.label58.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label58, null);
            this.label58.Location = new System.Drawing.Point(169, 26);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(76, 13);
            this.label58.TabIndex = 5;
            this.label58.Text = "Polygon_Name";
            this.structuresExtender.SetAttributeName(this.label54, null);
            this.structuresExtender.SetAttributeTypeName(this.label54, null);
            this.label54.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label54, null);
            this.label54.Location = new System.Drawing.Point(83, 26);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(49, 13);
            this.label54.TabIndex = 4;
            this.label54.Text = "Polygon_";
            this.structuresExtender.SetAttributeName(this.label51, null);
            this.structuresExtender.SetAttributeTypeName(this.label51, null);
            this.label51.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label51, null);
            this.label51.Location = new System.Drawing.Point(15, 26);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(46, 13);
            this.label51.TabIndex = 3;
            this.label51.Text = "Polygon_";
            this.structuresExtender.SetAttributeName(this.label59, null);
            this.structuresExtender.SetAttributeTypeName(this.label59, null);
            this.label59.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label59, null);
            this.label59.Location = new System.Drawing.Point(343, 5);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(115, 13);
            this.label59.TabIndex = 2;
            this.label59.Text = "Polygon_Filter_Ranges";
            this.structuresExtender.SetAttributeName(this.label60, null);
            this.structuresExtender.SetAttributeTypeName(this.label60, null);
            this.label60.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label60, null);
            this.label60.Location = new System.Drawing.Point(15, 5);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(113, 13);
            this.label60.TabIndex = 1;
            this.label60.Text = "Line_Width_And_Ranges";
            this.structuresExtender.SetAttributeName(this.SymbolWidth, "Line_Width");
            this.structuresExtender.SetAttributeTypeName(this.SymbolWidth, "Decimal");
            this.structuresExtender.SetBindPropertyName(this.SymbolWidth, "Text");
            this.SymbolWidth.Location = new System.Drawing.Point(8, 43);
            this.SymbolWidth.Name = "SymbolWidth";
            this.SymbolWidth.Size = new System.Drawing.Size(60, 20);
            this.SymbolWidth.TabIndex = 0;
            this.structuresExtender.SetAttributeName(this.Help_Tab, null);
            this.structuresExtender.SetAttributeTypeName(this.Help_Tab, null);
            this.structuresExtender.SetBindPropertyName(this.Help_Tab, null);
            this.Help_Tab.Controls.Add(this.label43);
            this.Help_Tab.Controls.Add(this.label3);
            this.Help_Tab.Controls.Add(this.label2);
            this.Help_Tab.Controls.Add(this.pictureBox2);
            this.Help_Tab.Location = new System.Drawing.Point(4, 22);
            this.Help_Tab.Name = "Help_Tab";
            this.Help_Tab.Padding = new System.Windows.Forms.Padding(3);
            this.Help_Tab.Size = new System.Drawing.Size(600, 328);
            this.Help_Tab.TabIndex = 1;
            this.Help_Tab.Text = "Help";
            this.Help_Tab.UseVisualStyleBackColor = true;
            this.structuresExtender.SetAttributeName(this.label43, null);
            this.structuresExtender.SetAttributeTypeName(this.label43, null);
            this.label43.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label43, null);
            this.label43.Location = new System.Drawing.Point(190, 14);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(0, 13);
            this.label43.TabIndex = 5;
            this.structuresExtender.SetAttributeName(this.label3, null);
            this.structuresExtender.SetAttributeTypeName(this.label3, null);
            this.label3.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label3, null);
            this.label3.Location = new System.Drawing.Point(93, 14);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(61, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Tekla Oy 2021";
            this.structuresExtender.SetAttributeName(this.label2, null);
            this.structuresExtender.SetAttributeTypeName(this.label2, null);
            this.label2.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label2, null);
            this.label2.Location = new System.Drawing.Point(35, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(52, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "DR006 -";
            this.structuresExtender.SetAttributeName(this.pictureBox2, null);
            this.structuresExtender.SetAttributeTypeName(this.pictureBox2, null);
            this.structuresExtender.SetBindPropertyName(this.pictureBox2, null);
            this.pictureBox2.Image = (System.Drawing.Image)componentResourceManager.GetObject("qrCodeSmall.Image");
            this.pictureBox2.Location = new System.Drawing.Point(15, 30);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(155, 155);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox2.TabIndex = 0;
            this.pictureBox2.TabStop = false;
            this.structuresExtender.SetAttributeName(this, null);
            this.structuresExtender.SetAttributeTypeName(this, null);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.structuresExtender.SetBindPropertyName(this, null);
            base.ClientSize = new System.Drawing.Size(612, 456);
            base.Controls.Add(this.panel1);
            base.Controls.Add(this.button2);
            base.Controls.Add(this.button3);
            base.Controls.Add(this.saveLoad1);
            base.Icon = (System.Drawing.Icon)componentResourceManager.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.MaximumSize = new System.Drawing.Size(628, 495);
            base.MinimumSize = new System.Drawing.Size(628, 495);
            base.Name = "LoadsDrawings";
            this.Text = "Loads_On_Drawings_DR006";
            base.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DialogClosed);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.Main_Tab.ResumeLayout(false);
            this.Main_Tab.PerformLayout();
            this.Ranges_Tab.ResumeLayout(false);
            this.Ranges_Tab.PerformLayout();
            this.Help_Tab.ResumeLayout(false);
            this.Help_Tab.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.pictureBox2).EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Three states for the previousOperation field.
        /// </summary>
        public enum Operations
        {
            SEARCH,
            DRAW,
            NONE
        }
    }
}
