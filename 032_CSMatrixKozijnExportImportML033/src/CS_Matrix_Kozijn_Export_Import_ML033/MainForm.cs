/*
 * Runs the export and import dialog. The constructor exits unless a model is connected, hooks the
 * exit event and creates the result form mlTool. Each Export or Import click copies every control
 * into an ExportOptions through CreateDataObject and hands it to a BackgroundWorker. The worker
 * opens a result log in mlTool and runs KozijnTransfer, which reports progress and counters back
 * through the worker and through SetExportLabel or SetImportLabel; the completion handler writes a
 * closing log entry and calls mlTool.SaveExcel. The nested MaterialSelector and ProfileSelector
 * fill static catalog lists on first use, show pick dialogs, and ProfileSelector also reads
 * profile dimensions into a six-value list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using pelnovel;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Catalogs;
using Tekla.Structures.Dialog.UIControls;
using Tekla.Structures.Dialog.UIControls.DropDowns;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Dialog;

namespace CS_Matrix_Kozijn_Export_Import_ML033
{
    public partial class MainForm : Tekla.Structures.Dialog.ApplicationFormBase
    {
        /// <summary>
        /// Parameterless callback type, so the exit event can close the form through a stored
        /// delegate.
        /// </summary>
        public delegate void CloseDialog();
        /// <summary>
        /// Set in the constructor to CloseAppDialog and called from the exit handler.
        /// </summary>
        public CloseDialog closeDialogDelegate;

        /// <summary>
        /// Localizer created in the constructor; it translates the form and supplies the status and
        /// log texts used by the workers.
        /// </summary>
        public PrivoRix privoRix;

        /// <summary>
        /// Result form shared by both workers; each run resets its mode and filter, and the
        /// completion handlers save it.
        /// </summary>
        private ExportResultForm mlTool;

        public MainForm()
        {
            // InitializeComponent must run first, because InitializeForm and every later step use
            // the controls it creates.
            InitializeComponent();
            InitializeForm();

            // Without a model connection nothing here can work, so the process ends with exit code
            // -1 after the message instead of showing the form.
            if (!new Tekla.Structures.Model.Model().GetConnectionStatus())
            {
                MessageBox.Show(StringTable.LookupString(29615), StringTable.LookupString(28783), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Environment.Exit(-1);
            }

            // The delegate and the event registration let the dialog close itself when the host
            // application exits.
            closeDialogDelegate = new CloseDialog(CloseAppDialog);
            TSEvents = new Tekla.Structures.Model.Events();
            TSEvents.TeklaStructuresExit += new Tekla.Structures.Model.Events.TeklaStructuresExitDelegate(TSEvents_TeklaStructuresExit);
            TSEvents.Register();

            // The label is filled here at runtime, replacing the placeholder text set by the
            // designer.
            lblVersion.Text = Constants.GetProtectedVersion();
            new UIPosition(this);
            new UIHelp(this, helpProvider, saveLoad, StringTable.LookupString(29540));

            // privoRix is created and applied to the form before mlTool, because mlTool receives
            // this same instance.
            privoRix = new PrivoRix(StringTable.LookupString(29550));
            privoRix.Localize(this);

            mlTool = new ExportResultForm(this, privoRix);

            // Steps the selection downward through every tab except the last, so each visited page
            // is shown once and the first tab is left selected. With five tab pages the loop
            // selects 3, 2, 1 and then 0.
            for (int tabIndex = tabControl.TabPages.Count - 2; tabIndex >= 0; tabIndex--)
            {
                tabControl.SelectedIndex = tabIndex;
            }
        }

        /// <summary>
        /// Kept on the form so the registration made in the constructor stays reachable for as long
        /// as the form lives.
        /// </summary>
        public Tekla.Structures.Model.Events TSEvents { get; protected set; }

        private void TSEvents_TeklaStructuresExit()
        {
            // The exit event may arrive off the UI thread; CloseAppDialog marshals the call.
            closeDialogDelegate();
        }

        public void CloseAppDialog()
        {
            // Invoke runs Close on the thread that owns the form, whichever thread called this
            // method.
            Invoke(new MethodInvoker(this.Close));
        }

        /// <summary>
        /// Called by the export run, which may be on the worker thread. The text is the exported
        /// count, a separator string and the total; for example 3 of 10 gives "3", then the
        /// separator, then "10".
        /// </summary>
        public void SetExportLabel(int assmExported, int allAssmCount)
        {
            // InvokeRequired is true on the worker thread, so the same update is marshaled through
            // Invoke; on the UI thread the update is done directly.
            if (lblExpCounter.InvokeRequired)
            {
                Invoke(new MethodInvoker(delegate () { lblExpCounter.Text = assmExported.ToString() + StringTable.LookupString(29467) + allAssmCount.ToString(); lblExpCounter.Select(); Refresh(); }));
            }
            else
            {
                lblExpCounter.Text = assmExported.ToString() + StringTable.LookupString(29467) + allAssmCount.ToString();
                lblExpCounter.Select();
                Refresh();
            }
        }

        /// <summary>
        /// Import counterpart of SetExportLabel, with the same text layout and thread handling,
        /// applied to lblImpCounter.
        /// </summary>
        public void SetImportLabel(int assmImported, int allAssmCount)
        {
            if (lblImpCounter.InvokeRequired)
            {
                Invoke(new MethodInvoker(delegate () { lblImpCounter.Text = assmImported.ToString() + StringTable.LookupString(29467) + allAssmCount.ToString(); lblImpCounter.Select(); Refresh(); }));
            }
            else
            {
                lblImpCounter.Text = assmImported.ToString() + StringTable.LookupString(29467) + allAssmCount.ToString();
                lblImpCounter.Select();
                Refresh();
            }
        }

        /// <summary>
        /// Shared click handler for every copy button on the attributes tab. Replacing one
        /// substring in the button's name gives the name of the text box in the same row.
        /// </summary>
        private void btnCopyColumn_Click(object sender, EventArgs e)
        {
            string otherControlName = (sender as Button).Name.Replace(StringTable.LookupString(29471), StringTable.LookupString(29468));

            // Find searches nested controls as well. If no control has that name, indexing [0]
            // throws IndexOutOfRangeException; a match that is not a TextBox gives null.
            TextBox textBox = this.Controls.Find(otherControlName, true)[0] as TextBox;

            MaterialSelector materialSelector = new MaterialSelector();
            // The current bound value seeds the dialog. A cancelled dialog returns it unchanged,
            // so writing it back leaves the field as it was.
            string val = GetAttributeValue<string>(textBox);
            val = materialSelector.SelectMaterial(val);
            SetAttributeValue(textBox, val);
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            // Import starts only when neither worker is busy, so export and import never run at
            // the same time; extra clicks during a run are ignored.
            bool isBusy = backgroundWorkerExport.IsBusy;

            if (isBusy == false && backgroundWorkerImport.IsBusy == false)
            {
                // The options are built here on the UI thread, so the worker reads a snapshot and
                // never touches the controls.
                backgroundWorkerImport.RunWorkerAsync(CreateDataObject());
            }
        }

        private void btnSetKozijnPath_Click(object sender, EventArgs e)
        {
            // The model path is read fresh on each click, so the initial folder follows the model
            // that is currently open.
            Tekla.Structures.Model.Model myModel = new Tekla.Structures.Model.Model();
            ModelInfo modelInfo = myModel.GetInfo();

            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = StringTable.LookupString(29473);
            openFileDialog1.FilterIndex = 1;
            // The dialog opens in a fixed subfolder of the model directory.
            openFileDialog1.InitialDirectory = modelInfo.ModelPath + StringTable.LookupString(28822);

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                txtAttributeFileEntry.Text = openFileDialog1.FileName;
                // Writing the Text alone does not update the bound attribute, so SetAttributeValue
                // stores the chosen path as well.
                SetAttributeValue(txtAttributeFileEntry, txtAttributeFileEntry.Text);
            }
        }

        private void btnSetKozijnSavePath_Click(object sender, EventArgs e)
        {
            Tekla.Structures.Model.Model myModel = new Tekla.Structures.Model.Model();
            ModelInfo modelInfo = myModel.GetInfo();

            // The same model subfolder as the import picker is used; it falls back to the model
            // folder itself when the subfolder does not exist.
            string attributesFilePath = modelInfo.ModelPath + StringTable.LookupString(28822);

            string dialogInitialPath = modelInfo.ModelPath;
            if (System.IO.Directory.Exists(attributesFilePath) == true)
            {
                dialogInitialPath = attributesFilePath;
            }

            winSaveKozijnDialog.InitialDirectory = dialogInitialPath;
            winSaveKozijnDialog.Filter = StringTable.LookupString(31962);
            // The current entry is offered as the default file name, so reopening the dialog keeps
            // the last choice.
            winSaveKozijnDialog.FileName = txtKozSavePathEntry.Text;
            winSaveKozijnDialog.FilterIndex = 1;

            // The result is not read here; winSaveKozijnDialog_FileOk copies the chosen name into
            // the text box.
            winSaveKozijnDialog.ShowDialog();
        }

        private void mainClose(object sender, EventArgs e)
        {
            Close();
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            // Same mutual exclusion as btnImport_Click: export starts only when both workers are
            // idle.
            bool isBusy = backgroundWorkerExport.IsBusy;

            if (isBusy == false && backgroundWorkerImport.IsBusy == false)
            {
                backgroundWorkerExport.RunWorkerAsync(CreateDataObject());
            }
        }

        /// <summary>
        /// Runs on a worker thread, so UI changes go through SetLabelText, ReportProgress and the
        /// form's Invoke-based methods.
        /// </summary>
        private void backgroundWorkerExport_DoWork(object sender, DoWorkEventArgs e)
        {
            ExportOptions ans;
            var myData = e.Argument;
            ans = (ExportOptions)myData;

            // An empty export path skips the whole run. RunWorkerCompleted still fires, then logs
            // and saves the result form.
            if (ans.ProfileName != string.Empty)
            {
                mlTool.Mode = ExportResultForm.ResultMode.EXPORT;
                mlTool.StatusFilter = ans.Format;
                // The result log goes into the folder of the chosen export file. A bare file name
                // such as out.xlsx has an empty directory name, so the log path becomes relative.
                mlTool.BeginExport(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(ans.ProfileName), StringTable.LookupString(31986)), ans.IsLocked);
                // Opening log line with a localized caption, a separator and the start time.
                ExportResultForm.ResultEntry newLog = new ExportResultForm.ResultEntry(ExportResultForm.ResultStatus.LOG_ERROR, string.Empty, privoRix.GetText(StringTable.LookupString(31889)) + StringTable.LookupString(31909) + DateTime.Now, string.Empty);
                mlTool.AddResult(newLog);
                SetLabelText(privoRix.GetText(StringTable.LookupString(31914)));
                // Resets the bar before the transfer starts reporting.
                backgroundWorkerExport.ReportProgress(0);

                KozijnTransfer kozijnTransfer = new KozijnTransfer(ans, privoRix);
                // KozijnTransfer gets the worker for progress, the form for the counter label and
                // mlTool for results.
                kozijnTransfer.RunExport(backgroundWorkerExport, this, mlTool);
                // Forces the bar to full even if the transfer reported less.
                backgroundWorkerExport.ReportProgress(progressBarExport.Maximum);
            }
        }

        private void backgroundWorkerImport_DoWork(object sender, DoWorkEventArgs e)
        {
            ExportOptions ans;
            var myData = e.Argument;
            ans = (ExportOptions)myData;

            // Import runs only when the selected file exists; otherwise the worker returns at once
            // and only the completion entry is logged.
            if (System.IO.File.Exists(ans.Title))
            {
                mlTool.Mode = ExportResultForm.ResultMode.IMPORT;
                mlTool.StatusFilter = ans.Format;
                // The import log goes into the folder of the imported file.
                mlTool.BeginExport(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(ans.Title), StringTable.LookupString(31925)), ans.IsLocked);
                ExportResultForm.ResultEntry newLog = new ExportResultForm.ResultEntry(ExportResultForm.ResultStatus.LOG_ERROR, string.Empty, privoRix.GetText(StringTable.LookupString(31828)) + StringTable.LookupString(31909) + DateTime.Now, string.Empty);
                mlTool.AddResult(newLog);
                SetImportLabelText(privoRix.GetText(StringTable.LookupString(31914)));
                backgroundWorkerImport.ReportProgress(0);

                KozijnTransfer kozijnTransfer = new KozijnTransfer(ans, privoRix);
                kozijnTransfer.RunImport(backgroundWorkerImport, this, mlTool);
                backgroundWorkerImport.ReportProgress(progressBarImport.Maximum);
            }
        }

        private void backgroundWorkerExport_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Clamps the reported value into the bar's range, since setting Value outside
            // 0..Maximum throws. With Maximum 1000, a report of 1200 shows 1000 and -5 shows 0.
            if (e.ProgressPercentage > progressBarExport.Maximum)
            {
                progressBarExport.Value = progressBarExport.Maximum;
            }
            else
            {
                if (e.ProgressPercentage < 0)
                {
                    progressBarExport.Value = 0;
                }
                else
                {
                    progressBarExport.Value = e.ProgressPercentage;
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread after DoWork ends, including when DoWork returned early or threw.
        /// </summary>
        private void backgroundWorkerExport_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Closing log line with a caption, a separator and the end time.
            ExportResultForm.ResultEntry newLog = new ExportResultForm.ResultEntry(ExportResultForm.ResultStatus.LOG_ERROR, string.Empty, privoRix.GetText(StringTable.LookupString(31848)) + StringTable.LookupString(31909) + DateTime.Now, StringTable.LookupString(31870));
            mlTool.AddResult(newLog);

            if (e.Cancelled == true)
            {
                // A cancelled run clears the bar instead of leaving partial progress.
                progressBarExport.Value = 0;
            }

            SetLabelText(privoRix.GetText(StringTable.LookupString(31751)));

            // The result form is saved after every export attempt.
            mlTool.SaveExcel();
        }

        /// <summary>
        /// Collects every setting into an ExportOptions on the UI thread. Out-of-range selections
        /// fall back to defaults, so the worker always receives a filled object.
        /// </summary>
        private ExportOptions CreateDataObject()
        {
            ExportOptions ans = new ExportOptions();

            ans.ProfileCount = cbExportMod.SelectedIndex;

            // SelectedIndex is -1 when nothing is chosen; it is raised to 0 so the first option is
            // used.
            if (ans.ProfileCount < 0)
            {
                ans.ProfileCount = 0;
            }

            ans.ProfileName = txtKozSavePathEntry.Text;
            ans.Title = txtAttributeFileEntry.Text;

            // Filter index 0, or no selection, keeps PART; 1 gives BEAM and 2 gives CONTOURPLATE.
            ans.Kind = PanelConfig.AssemblyMode.PART;

            if (cbPartTypesFilter.SelectedIndex == 1)
            {
                ans.Kind = PanelConfig.AssemblyMode.BEAM;
            }
            else if (cbPartTypesFilter.SelectedIndex == 2)
            {
                ans.Kind = PanelConfig.AssemblyMode.CONTOURPLATE;
            }

            // Both this field and the version field are read whatever the filter; only their
            // visibility depends on it.
            ans.Colour = txtAttributeFileName.Text;

            int attributeFileVersion = 0;
            // Text that does not parse leaves 0, and negative numbers are clamped below, so "abc"
            // and "-3" both give Sequence 0.
            int.TryParse(txtAttributeFileVersion.Text, out attributeFileVersion);

            ans.Sequence = attributeFileVersion;

            if (ans.Sequence < 0)
            {
                ans.Sequence = 0;
            }

            ans.Quantity = cbSubAssemblies.SelectedIndex;

            if (ans.Quantity < 0)
            {
                ans.Quantity = 0;
            }

            // Each PartSpec holds a row of the attributes tab: name, column type, export
            // attribute, column number, column name, default value and flag. The three rows
            // without a default field pass 0.0.
            ans.Hinge = new PanelConfig.PartSpec(GetAttributeValue<string>(txtHingeName), GetAttributeValue<int>(txtHingeUsedColumn), GetAttributeValue<string>(txtHingeUsedExport), GetAttributeValue<int>(txtHingeUsedColumnNumber), GetAttributeValue<string>(txtHingeUsedColumnName), 0.0d, false);
            ans.Sill = new PanelConfig.PartSpec(GetAttributeValue<string>(txtSillName), GetAttributeValue<int>(txtSillUsedColumn), GetAttributeValue<string>(txtSillUsedExport), GetAttributeValue<int>(txtSillUsedColumnNumber), GetAttributeValue<string>(txtSillUsedColumnName), 0.0d, false);
            // The head row is the only one built with the final flag set to true.
            ans.Head = new PanelConfig.PartSpec(GetAttributeValue<string>(txtHeadName), GetAttributeValue<int>(txtHeadUsedColumn), GetAttributeValue<string>(txtHeadUsedExport), GetAttributeValue<int>(txtHeadUsedColumnNumber), GetAttributeValue<string>(txtHeadUsedColumnName), 0.0d, true);
            ans.InnerFrame = new PanelConfig.PartSpec(GetAttributeValue<string>(txtInnerFrameName), GetAttributeValue<int>(txtInnerFrameUsedColumn), GetAttributeValue<string>(txtInnerFrameUsedExport), GetAttributeValue<int>(txtInnerFrameUsedColumnNumber), GetAttributeValue<string>(txtInnerFrameUsedColumnName), GetAttributeValue<double>(txtInnerFrameDefault), false);
            ans.OuterFrame = new PanelConfig.PartSpec(GetAttributeValue<string>(txtOuterFrameName), GetAttributeValue<int>(txtOuterFrameUsedColumn), GetAttributeValue<string>(txtOuterFrameUsedExport), GetAttributeValue<int>(txtOuterFrameUsedColumnNumber), GetAttributeValue<string>(txtOuterFrameUsedColumnName), GetAttributeValue<double>(txtOuterFrameDefault), false);
            ans.Handle = new PanelConfig.PartSpec(GetAttributeValue<string>(txtHandleName), GetAttributeValue<int>(txtHandleUsedColumn), GetAttributeValue<string>(txtHandleUsedExport), GetAttributeValue<int>(txtHandleUsedColumnNumber), GetAttributeValue<string>(txtHandleUsedColumnName), GetAttributeValue<double>(txtHandleDefault), false);

            // Values are read through the attribute binding, so index 0 of the combo means headers
            // are included.
            ans.IncludeHeaders = GetAttributeValue<int>(cbIncludeHeaders) == 0;
            // Any value other than 1 counts as glazed.
            ans.IsGlazed = GetAttributeValue<int>(cbGlazed) != 1;

            ans.Height = GetAttributeValue<double>(txtHeight);
            ans.OffsetX = GetAttributeValue<double>(txtOffsetX);
            ans.OffsetY = GetAttributeValue<double>(txtOffsetY);
            ans.OffsetZ = GetAttributeValue<double>(txtOffsetZ);
            ans.Width = GetAttributeValue<double>(txtWidth);
            ans.Depth = GetAttributeValue<double>(txtDepth);

            ans.IsImportEnabled = GetAttributeValue<int>(cbImportEnabled) != 1;

            // When Compare.EQ reports the height equal to Constants.CS_EPSILON it is replaced by
            // 1000.0. Width and depth get the same treatment below, while the three offsets fall
            // back to 0.0.
            if (Compare.EQ(ans.Height, Constants.CS_EPSILON))
            {
                ans.Height = 1000.0d;
            }

            if (Compare.EQ(ans.OffsetX, Constants.CS_EPSILON))
            {
                ans.OffsetX = 0.0d;
            }

            if (Compare.EQ(ans.OffsetY, Constants.CS_EPSILON))
            {
                ans.OffsetY = 0.0d;
            }

            if (Compare.EQ(ans.OffsetZ, Constants.CS_EPSILON))
            {
                ans.OffsetZ = 0.0d;
            }

            if (Compare.EQ(ans.Width, Constants.CS_EPSILON))
            {
                ans.Width = 1000.0d;
            }

            if (Compare.EQ(ans.Depth, Constants.CS_EPSILON))
            {
                ans.Depth = 1000.0d;
            }

            // Unlike the combos above, this one is read by SelectedIndex, so no selection (-1)
            // also counts as enabled.
            ans.IsExportEnabled = cbExportEnabled.SelectedIndex != 1;

            ans.Reference = txtReference.Text;
            ans.Description = txtDescription.Text;
            ans.Label = txtLabel.Text;
            ans.Code = txtCode.Text;
            ans.Notes = txtNotes.Text;

            ans.IsMirrored = cbMirrored.SelectedIndex == 1;

            // Format index 0, or no selection, keeps LOG_INFO; 1 gives LOG_ERROR and 2 gives
            // LOG_WARNING. The value becomes the StatusFilter of mlTool.
            ans.Format = ExportResultForm.ResultStatus.LOG_INFO;

            if (cbFormat.SelectedIndex == 1)
            {
                ans.Format = ExportResultForm.ResultStatus.LOG_ERROR;
            }
            else if (cbFormat.SelectedIndex == 2)
            {
                ans.Format = ExportResultForm.ResultStatus.LOG_WARNING;
            }

            // Every index except 1, including -1, yields locked.
            ans.IsLocked = cbLocked.SelectedIndex != 1;

            return ans;
        }

        /// <summary>
        /// Choosing index 1 for headers disables the import combo and every geometry field.
        /// </summary>
        private void cbIncludeHeaders_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool enableTextBoxes = cbIncludeHeaders.SelectedIndex != 1;

            cbImportEnabled.Enabled = enableTextBoxes;

            // The geometry fields are editable only when headers are not at index 1 and the import
            // combo is at index 1. CreateDataObject maps that import index to IsImportEnabled
            // false.
            enableTextBoxes = enableTextBoxes & cbImportEnabled.SelectedIndex == 1;

            cbGlazed.Enabled = enableTextBoxes;
            txtHeight.Enabled = enableTextBoxes;

            txtOffsetX.Enabled = enableTextBoxes;
            txtOffsetY.Enabled = enableTextBoxes;
            txtOffsetZ.Enabled = enableTextBoxes;

            txtWidth.Enabled = enableTextBoxes;
            txtDepth.Enabled = enableTextBoxes;
        }

        /// <summary>
        /// Repeats the rule of cbIncludeHeaders_SelectedIndexChanged, so the same fields update
        /// whichever of the two combos changes.
        /// </summary>
        private void cbImportEnabled_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool enableTextBoxes = cbIncludeHeaders.SelectedIndex != 1 && cbImportEnabled.SelectedIndex == 1;

            cbGlazed.Enabled = enableTextBoxes;
            txtHeight.Enabled = enableTextBoxes;

            txtOffsetX.Enabled = enableTextBoxes;
            txtOffsetY.Enabled = enableTextBoxes;
            txtOffsetZ.Enabled = enableTextBoxes;

            txtWidth.Enabled = enableTextBoxes;
            txtDepth.Enabled = enableTextBoxes;
        }

        private void backgroundWorkerImport_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Same clamping as backgroundWorkerExport_ProgressChanged, applied to the import bar.
            if (e.ProgressPercentage > progressBarImport.Maximum)
            {
                progressBarImport.Value = progressBarImport.Maximum;
            }
            else
            {
                if (e.ProgressPercentage < 0)
                {
                    progressBarImport.Value = 0;
                }
                else
                {
                    progressBarImport.Value = e.ProgressPercentage;
                }
            }
        }

        /// <summary>
        /// Import counterpart of the export completion handler: it logs the end time, clears the
        /// bar on cancel, resets the status and saves the results.
        /// </summary>
        private void backgroundWorkerImport_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            ExportResultForm.ResultEntry newLog = new ExportResultForm.ResultEntry(ExportResultForm.ResultStatus.LOG_ERROR, string.Empty, privoRix.GetText(StringTable.LookupString(31757)) + StringTable.LookupString(31909) + DateTime.Now, StringTable.LookupString(31870));
            mlTool.AddResult(newLog);

            if (e.Cancelled == true)
            {
                progressBarImport.Value = 0;
            }

            SetImportLabelText(privoRix.GetText(StringTable.LookupString(31751)));

            mlTool.SaveExcel();
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            // The result form is owned by the main application window, and the mirrored handler
            // then shows or hides it to match the current selection.
            mlTool.Show(Tekla.Structures.TeklaStructures.MainWindow);
            cbMirrored_SelectedIndexChanged(sender, e);
        }

        private void winSaveKozijnDialog_FileOk(object sender, CancelEventArgs e)
        {
            // Runs only when the user confirms the save dialog, so cancelling keeps the old path.
            txtKozSavePathEntry.Text = winSaveKozijnDialog.FileName;
            txtKozSavePathEntry.Select();
        }

        private void SetLabelText(string text)
        {
            // Always goes through Invoke, so it can be called from the worker thread; on the UI
            // thread Invoke runs the delegate directly.
            lblExportStatus.Invoke(new MethodInvoker(delegate () { lblExportStatus.Text = text; }));
        }

        private void SetImportLabelText(string text)
        {
            lblImportStatus.Invoke(new MethodInvoker(delegate () { lblImportStatus.Text = text; }));
        }

        private void cbMirrored_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 1 enables the format combo and shows the result form with that format; any
            // other index disables the combo and hides the form.
            if (cbMirrored.SelectedIndex == 1)
            {
                cbFormat.Enabled = true;

                // The combo can change before the constructor creates mlTool, so the form is
                // touched only once it exists.
                if (mlTool != null)
                {
                    mlTool.ShowForm(cbFormat.SelectedIndex);
                }
            }
            else
            {
                cbFormat.Enabled = false;

                if (mlTool != null)
                {
                    mlTool.HideWindow();
                }
            }
        }

        private void cbPartTypesFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The version and name fields share one position on the tab. Index 1 shows only the
            // version, index 2 only the name, and index 0 hides both.
            lblAttributeFileVersion.Visible = cbPartTypesFilter.SelectedIndex == 1;
            txtAttributeFileVersion.Visible = cbPartTypesFilter.SelectedIndex == 1;
            txtAttributeFileName.Visible = cbPartTypesFilter.SelectedIndex == 2;
            lblAttributeFileName.Visible = cbPartTypesFilter.SelectedIndex == 2;
        }

        /// <summary>
        /// Material picker whose catalog list is static, so the catalog is read once per process
        /// and reused by every button.
        /// </summary>
        internal class MaterialSelector
        {
            private static List<MaterialItem> materialsMasterList;

            /// <summary>
            /// On first use the list is built and the method calls itself once. The second call
            /// finds the list set and shows the dialog; a cancelled dialog returns the input
            /// string.
            /// </summary>
            public string SelectMaterial(string Materialstring)
            {
                string rtString = Materialstring;
                if (materialsMasterList != null)
                {
                    MaterialSelectionForm DialogMa = new MaterialSelectionForm(materialsMasterList, Materialstring);
                    DialogMa.ShowDialog();
                    if (DialogMa.DialogResult == DialogResult.OK)
                    {
                        rtString = DialogMa.SelectedMaterial;
                    }
                }
                else
                {
                    materialsGenerateMasterList();
                    rtString = SelectMaterial(Materialstring);
                }

                return rtString;
            }

            /// <summary>
            /// Reads every catalog material item into the shared list. The wait cursor covers the
            /// read, and a failing item is skipped so the rest are still loaded.
            /// </summary>
            private void materialsGenerateMasterList()
            {
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

                materialsMasterList = new List<MaterialItem>();
                MaterialItemEnumerator M_ItemsE = new CatalogHandler().GetMaterialItems();
                while (M_ItemsE.MoveNext())
                {
                    try
                    {
                        if (M_ItemsE.Current != null)
                        { materialsMasterList.Add(M_ItemsE.Current); }
                    }
                    catch { }
                }

                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Profile picker and dimension reader. Its two static lists are filled together on first
        /// use and then shared.
        /// </summary>
        internal class ProfileSelector
        {
            /// <summary>
            /// Holds the library profiles. It must be filled before the pick dialog is shown.
            /// </summary>
            private static List<LibraryProfileItem> libraryProfileMasterList;
            /// <summary>
            /// Holds the parametric profiles. SelectProfile treats a null value here as not yet
            /// loaded.
            /// </summary>
            private static List<ParametricProfileItem> parameticProfileMasterList;

            //Methode voor het bepalen van de grootste en kleinste punt van een ploy
            //Met als volgorde de XY waardes
            public static List<double> ParseProfileValues(string profileString, Position.RotationEnum rotation)
            {
                //Hier wordt eerst het profiel bepaald
                List<double> maxMinList = new List<double>();

                // Values not found stay 0, so the result always has six numbers.
                double xMIN = 0, yMIN = 0;

                double xMAX = 0, yMAX = 0, zMAX = 0, zMIN = 0;
                string[] controle = profileString.Split('*');


                //Declaratie van om en nieruitstekend controle bolean ( Of deze gevuld zijn of niet )
                bool omStekendControle = false;

                // Two parts split by '*' that both parse with invariant culture become xMIN and
                // yMIN, and the catalog is skipped. For "100*50", xMIN is 100 and yMIN is 50. If
                // either part fails, both are reset to 0 and the catalog lookup follows.
                if (controle.Length == 2)
                {
                    //Flow om te kijken of het om en niestekent profiel is
                    try
                    {
                        xMIN = double.Parse(controle[0], System.Globalization.CultureInfo.InvariantCulture);
                        yMIN = double.Parse(controle[1], System.Globalization.CultureInfo.InvariantCulture);

                        omStekendControle = true;
                    }
                    catch
                    {
                        xMIN = 0;
                        yMIN = 0;
                    }
                }

                if (omStekendControle == false)
                {
                    LibraryProfileItem UseLibrary = new LibraryProfileItem();

                    //Hier wordt het profiel geOpend ( Komt van catalog -> Profielen )
                    if (UseLibrary.Select(profileString))
                    {
                        //For each loop om alle parameters tesamen te verzamelen uit profiel
                        foreach (ProfileItemParameter profileParameterItem in UseLibrary.aProfileItemParameters)
                        {
                            //String halen uit gelezen string uit lijst
                            string trimSymbol = profileParameterItem.Symbol;

                            // Each parameter symbol is matched against fixed strings. Two symbols
                            // can feed yMAX or zMIN, and a later match overwrites an earlier one.
                            if (trimSymbol == StringTable.LookupString(24607))
                            {
                                xMIN = profileParameterItem.Value;
                            }
                            else if (trimSymbol == StringTable.LookupString(24605))
                            {
                                yMIN = profileParameterItem.Value;
                            }
                            else if (trimSymbol == StringTable.LookupString(24611) || trimSymbol == StringTable.LookupString(24609))
                            {
                                yMAX = profileParameterItem.Value;
                            }
                            else if (trimSymbol == StringTable.LookupString(24614) || trimSymbol == StringTable.LookupString(24612))
                            {
                                zMIN = profileParameterItem.Value;
                            }
                            else if (trimSymbol == StringTable.LookupString(24617))
                            {
                                xMAX = profileParameterItem.Value;
                            }
                            else if (trimSymbol == StringTable.LookupString(24622))
                            {
                                zMAX = profileParameterItem.Value;
                            }
                        }
                    }
                }

                //Controle om te kijken of de hoek horrizontaal of verticaal staat
                if ((rotation == Position.RotationEnum.FRONT || rotation == Position.RotationEnum.BACK))
                {
                    // FRONT and BACK put yMIN first and xMIN fourth; other rotations swap those
                    // two. For "100*50" FRONT gives [50, 0, 0, 100, 0, 0] and TOP gives [100, 0,
                    // 0, 50, 0, 0].
                    maxMinList.Add(yMIN);
                    maxMinList.Add(yMAX);
                    maxMinList.Add(zMIN);
                    maxMinList.Add(xMIN);
                    maxMinList.Add(xMAX);
                    maxMinList.Add(zMAX);
                }
                else
                {
                    maxMinList.Add(xMIN);
                    maxMinList.Add(yMAX);
                    maxMinList.Add(zMIN);
                    maxMinList.Add(yMIN);
                    maxMinList.Add(xMAX);
                    maxMinList.Add(zMAX);
                }


                return maxMinList;
            }

            /// <summary>
            /// Same parsing and output order as ParseProfileValues. A name that the library lookup
            /// rejects is tried next as a parametric profile.
            /// </summary>
            public static List<double> ParseProfileValuesWithParametric(string profielString, Position.RotationEnum rotation)
            {
                //Hier wordt eerst het profiel bepaald
                List<double> maxMinList = new List<double>();

                double xMIN = 0, yMIN = 0;

                double xMAX = 0, yMAX = 0, zMAX = 0, zMIN = 0;
                string[] controle = profielString.Split('*');


                //Declaratie van om en nieruitstekend controle bolean ( Of deze gevuld zijn of niet )
                bool omStekendControle = false;

                if (controle.Length == 2)
                {
                    //Flow om te kijken of het om en niestekent profiel is
                    try
                    {
                        xMIN = double.Parse(controle[0], System.Globalization.CultureInfo.InvariantCulture);
                        yMIN = double.Parse(controle[1], System.Globalization.CultureInfo.InvariantCulture);

                        omStekendControle = true;
                    }
                    catch
                    {
                        xMIN = 0;
                        yMIN = 0;
                    }
                }

                if (omStekendControle == false)
                {
                    LibraryProfileItem UseLibrary = new LibraryProfileItem();

                    if (UseLibrary.Select(profielString))
                    {

                        foreach (ProfileItemParameter profielParameterItem in UseLibrary.aProfileItemParameters)
                        {
                            //String halen uit gelezen string uit lijst
                            string trimSymbool = profielParameterItem.Symbol;

                            if (trimSymbool == StringTable.LookupString(24607))
                            {
                                xMIN = profielParameterItem.Value;
                            }
                            else if (trimSymbool == StringTable.LookupString(24605))
                            {
                                yMIN = profielParameterItem.Value;
                            }
                            else if (trimSymbool == StringTable.LookupString(24611) || trimSymbool == StringTable.LookupString(24609))
                            {
                                yMAX = profielParameterItem.Value;
                            }
                            else if (trimSymbool == StringTable.LookupString(24614) || trimSymbool == StringTable.LookupString(24612))
                            {
                                zMIN = profielParameterItem.Value;
                            }
                            else if (trimSymbool == StringTable.LookupString(24617))
                            {
                                xMAX = profielParameterItem.Value;
                            }
                            else if (trimSymbool == StringTable.LookupString(24622))
                            {
                                zMAX = profielParameterItem.Value;
                            }
                        }
                    }
                    else
                    {
                        ParametricProfileItem parametricProfile = new ParametricProfileItem();

                        if (parametricProfile.Select(profielString))
                        {
                            foreach (ProfileItemParameter profielParameterItem in parametricProfile.aProfileItemParameters)
                            {
                                //String halen uit gelezen string uit lijst
                                string trimSymbool = profielParameterItem.Symbol;

                                if (trimSymbool == StringTable.LookupString(24607))
                                {
                                    xMIN = profielParameterItem.Value;
                                }
                                else if (trimSymbool == StringTable.LookupString(24627))
                                {
                                    // In parametric profiles this symbol sets xMIN and yMIN to the
                                    // same value.
                                    xMIN = profielParameterItem.Value;
                                    yMIN = profielParameterItem.Value;
                                }
                                else if (trimSymbool == StringTable.LookupString(24605))
                                {
                                    yMIN = profielParameterItem.Value;
                                }
                                else if (trimSymbool == StringTable.LookupString(24611) || trimSymbool == StringTable.LookupString(24609))
                                {
                                    yMAX = profielParameterItem.Value;
                                }
                                else if (trimSymbool == StringTable.LookupString(24614) || trimSymbool == StringTable.LookupString(24612))
                                {
                                    zMIN = profielParameterItem.Value;
                                }
                                else if (trimSymbool == StringTable.LookupString(24617))
                                {
                                    xMAX = profielParameterItem.Value;
                                }
                                else if (trimSymbool == StringTable.LookupString(24622))
                                {
                                    zMAX = profielParameterItem.Value;
                                }
                            }
                        }
                    }
                }

                //Controle om te kijken of de hoek horrizontaal of verticaal staat
                if (rotation == Position.RotationEnum.FRONT || rotation == Position.RotationEnum.BACK)
                {
                    maxMinList.Add(yMIN);
                    maxMinList.Add(yMAX);
                    maxMinList.Add(zMIN);
                    maxMinList.Add(xMIN);
                    maxMinList.Add(xMAX);
                    maxMinList.Add(zMAX);
                }
                else
                {
                    maxMinList.Add(xMIN);
                    maxMinList.Add(yMAX);
                    maxMinList.Add(zMIN);
                    maxMinList.Add(yMIN);
                    maxMinList.Add(xMAX);
                    maxMinList.Add(zMAX);
                }

                return maxMinList;
            }

            /// <summary>
            /// Both lists must be loaded before the dialog opens; otherwise they are built and the
            /// method calls itself once. The dialog receives the library list and a new empty
            /// parametric list.
            /// </summary>
            public string SelectProfile(string profileEntryString)
            {
                string rtString = profileEntryString;
                if (libraryProfileMasterList != null)
                {
                    if (parameticProfileMasterList != null)
                    {
                        ProfileSelectionForm DialogPr = new ProfileSelectionForm(libraryProfileMasterList, new List<ParametricProfileItem>(), profileEntryString);
                        DialogPr.ShowDialog();
                        if (DialogPr.DialogResult == DialogResult.OK)
                        {
                            rtString = DialogPr.SelectedProfile;
                        }
                    }
                    else
                    {
                        profileGenerateMasterList();
                        rtString = SelectProfile(profileEntryString);
                    }
                }
                else
                {
                    profileGenerateMasterList();
                    rtString = SelectProfile(profileEntryString);
                }

                return rtString;
            }

            private void profileGenerateMasterList()
            {
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

                CatalogHandler m_Catalog = new CatalogHandler();
                ProfileItemEnumerator P_ItemsEn = m_Catalog.GetLibraryProfileItems();

                // The capacity is preset from the enumerator size. Items that fail are skipped, so
                // the list can end up shorter.
                libraryProfileMasterList = new List<LibraryProfileItem>(P_ItemsEn.GetSize());
                while (P_ItemsEn.MoveNext())
                {
                    try
                    {
                        if (P_ItemsEn.Current != null)
                        {
                            libraryProfileMasterList.Add(P_ItemsEn.Current as LibraryProfileItem);
                        }
                    }
                    catch { }
                }

                // The parametric list is created only after the library list, so a non-null
                // parametric list means both loads have run.
                parameticProfileMasterList = new List<ParametricProfileItem>();
                P_ItemsEn = m_Catalog.GetParametricProfileItems();
                while (P_ItemsEn.MoveNext())
                {
                    try
                    {
                        if (P_ItemsEn.Current != null)
                        {
                            parameticProfileMasterList.Add(P_ItemsEn.Current as ParametricProfileItem);
                        }
                    }
                    catch { }
                }

                // Restores the cursor after both catalog reads.
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }
        }
    }
}
