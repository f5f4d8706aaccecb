namespace CS_Matrix_Kozijn_Export_Import_ML033
{
    public partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.tableLayoutMain = new System.Windows.Forms.TableLayoutPanel();
            this.saveLoad = new Tekla.Structures.Dialog.UIControls.SaveLoad();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabExport = new System.Windows.Forms.TabPage();
            this.btnCloseExport = new System.Windows.Forms.Button();
            this.lblExportStatus = new System.Windows.Forms.Label();
            this.btnExport = new System.Windows.Forms.Button();
            this.lblExpCounter = new System.Windows.Forms.Label();
            this.progressBarExport = new System.Windows.Forms.ProgressBar();
            this.cbExportMod = new System.Windows.Forms.ComboBox();
            this.lblExportMod = new System.Windows.Forms.Label();
            this.grpExportFile = new System.Windows.Forms.GroupBox();
            this.btnSetKozijnSavePath = new System.Windows.Forms.Button();
            this.txtKozSavePathEntry = new System.Windows.Forms.TextBox();
            this.tabImport = new System.Windows.Forms.TabPage();
            this.cbExportEnabled = new System.Windows.Forms.ComboBox();
            this.lblExportEnabled = new System.Windows.Forms.Label();
            this.cbImportEnabled = new System.Windows.Forms.ComboBox();
            this.lblImportEnabledInfo = new System.Windows.Forms.Label();
            this.lblImportEnabled = new System.Windows.Forms.Label();
            this.cbGlazed = new System.Windows.Forms.ComboBox();
            this.txtDepth = new System.Windows.Forms.TextBox();
            this.txtHeight = new System.Windows.Forms.TextBox();
            this.txtWidth = new System.Windows.Forms.TextBox();
            this.lblDepth = new System.Windows.Forms.Label();
            this.lblHeight = new System.Windows.Forms.Label();
            this.lblOffsetZ = new System.Windows.Forms.Label();
            this.lblOffsetY = new System.Windows.Forms.Label();
            this.lblOffsetX = new System.Windows.Forms.Label();
            this.lblGlazed = new System.Windows.Forms.Label();
            this.lblWidth = new System.Windows.Forms.Label();
            this.txtOffsetY = new System.Windows.Forms.TextBox();
            this.txtOffsetZ = new System.Windows.Forms.TextBox();
            this.txtOffsetX = new System.Windows.Forms.TextBox();
            this.lblOffsets = new System.Windows.Forms.Label();
            this.cbIncludeHeaders = new System.Windows.Forms.ComboBox();
            this.lblIncludeHeaders = new System.Windows.Forms.Label();
            this.cbSubAssemblies = new System.Windows.Forms.ComboBox();
            this.lblSubAssemblies = new System.Windows.Forms.Label();
            this.txtAttributeFileName = new System.Windows.Forms.TextBox();
            this.txtAttributeFileVersion = new System.Windows.Forms.TextBox();
            this.lblAttributeFileName = new System.Windows.Forms.Label();
            this.lblAttributeFileVersion = new System.Windows.Forms.Label();
            this.lblPartTypesFilter = new System.Windows.Forms.Label();
            this.cbPartTypesFilter = new System.Windows.Forms.ComboBox();
            this.btnCloseImport = new System.Windows.Forms.Button();
            this.lblImportStatus = new System.Windows.Forms.Label();
            this.btnImport = new System.Windows.Forms.Button();
            this.lblImpCounter = new System.Windows.Forms.Label();
            this.progressBarImport = new System.Windows.Forms.ProgressBar();
            this.grpImportFile = new System.Windows.Forms.GroupBox();
            this.btnSetKozijnPath = new System.Windows.Forms.Button();
            this.txtAttributeFileEntry = new System.Windows.Forms.TextBox();
            this.tabAttributes = new System.Windows.Forms.TabPage();
            this.lblDefaultHeader = new System.Windows.Forms.Label();
            this.txtHandleDefault = new System.Windows.Forms.TextBox();
            this.txtOuterFrameDefault = new System.Windows.Forms.TextBox();
            this.txtInnerFrameDefault = new System.Windows.Forms.TextBox();
            this.txtHeadUsedColumnName = new System.Windows.Forms.TextBox();
            this.txtHeadUsedColumnNumber = new System.Windows.Forms.TextBox();
            this.btnCopyHead = new System.Windows.Forms.Button();
            this.txtHeadUsedExport = new System.Windows.Forms.TextBox();
            this.txtHeadUsedColumn = new System.Windows.Forms.TextBox();
            this.txtHeadName = new System.Windows.Forms.TextBox();
            this.lblHeadType = new System.Windows.Forms.Label();
            this.txtHeadValue = new System.Windows.Forms.TextBox();
            this.lblHeadRow = new System.Windows.Forms.Label();
            this.txtHandleUsedColumnName = new System.Windows.Forms.TextBox();
            this.txtHandleUsedColumnNumber = new System.Windows.Forms.TextBox();
            this.btnCopyHandle = new System.Windows.Forms.Button();
            this.txtHandleUsedExport = new System.Windows.Forms.TextBox();
            this.txtHandleUsedColumn = new System.Windows.Forms.TextBox();
            this.txtHandleName = new System.Windows.Forms.TextBox();
            this.txtOuterFrameUsedColumnName = new System.Windows.Forms.TextBox();
            this.txtOuterFrameUsedColumnNumber = new System.Windows.Forms.TextBox();
            this.btnCopyOuterFrame = new System.Windows.Forms.Button();
            this.txtOuterFrameUsedExport = new System.Windows.Forms.TextBox();
            this.txtOuterFrameUsedColumn = new System.Windows.Forms.TextBox();
            this.txtOuterFrameName = new System.Windows.Forms.TextBox();
            this.txtInnerFrameUsedColumnName = new System.Windows.Forms.TextBox();
            this.txtInnerFrameUsedColumnNumber = new System.Windows.Forms.TextBox();
            this.btnCopyInnerFrame = new System.Windows.Forms.Button();
            this.txtInnerFrameUsedExport = new System.Windows.Forms.TextBox();
            this.txtInnerFrameUsedColumn = new System.Windows.Forms.TextBox();
            this.txtInnerFrameName = new System.Windows.Forms.TextBox();
            this.txtSillUsedColumnName = new System.Windows.Forms.TextBox();
            this.txtSillUsedColumnNumber = new System.Windows.Forms.TextBox();
            this.btnCopySill = new System.Windows.Forms.Button();
            this.txtSillUsedExport = new System.Windows.Forms.TextBox();
            this.txtSillUsedColumn = new System.Windows.Forms.TextBox();
            this.txtSillName = new System.Windows.Forms.TextBox();
            this.lblImportHeader = new System.Windows.Forms.Label();
            this.lblExportHeader = new System.Windows.Forms.Label();
            this.lblVerticalLine = new System.Windows.Forms.Label();
            this.txtHingeUsedColumnName = new System.Windows.Forms.TextBox();
            this.txtHingeUsedColumnNumber = new System.Windows.Forms.TextBox();
            this.btnCopyHinge = new System.Windows.Forms.Button();
            this.txtHingeUsedExport = new System.Windows.Forms.TextBox();
            this.txtHingeUsedColumn = new System.Windows.Forms.TextBox();
            this.txtHingeName = new System.Windows.Forms.TextBox();
            this.lblColumnNameHeader = new System.Windows.Forms.Label();
            this.lblColumnNumberHeader = new System.Windows.Forms.Label();
            this.lblExportAttributeHeader = new System.Windows.Forms.Label();
            this.lblNameHeader = new System.Windows.Forms.Label();
            this.lblColumnTypeHeader = new System.Windows.Forms.Label();
            this.lblHorizontalLine = new System.Windows.Forms.Label();
            this.lblCodeRow = new System.Windows.Forms.Label();
            this.lblCodeType = new System.Windows.Forms.Label();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.lblNotesRow = new System.Windows.Forms.Label();
            this.lblNotesType = new System.Windows.Forms.Label();
            this.txtNotes = new System.Windows.Forms.TextBox();
            this.lblLabelType = new System.Windows.Forms.Label();
            this.txtLabel = new System.Windows.Forms.TextBox();
            this.lblLabelRow = new System.Windows.Forms.Label();
            this.lblDescriptionType = new System.Windows.Forms.Label();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.lblDescriptionRow = new System.Windows.Forms.Label();
            this.lblReferenceType = new System.Windows.Forms.Label();
            this.lblTypeHeader = new System.Windows.Forms.Label();
            this.lblValueHeader = new System.Windows.Forms.Label();
            this.txtReference = new System.Windows.Forms.TextBox();
            this.lblReferenceRow = new System.Windows.Forms.Label();
            this.lblRowHeader = new System.Windows.Forms.Label();
            this.tabResults = new System.Windows.Forms.TabPage();
            this.cbLocked = new System.Windows.Forms.ComboBox();
            this.lblLocked = new System.Windows.Forms.Label();
            this.cbFormat = new System.Windows.Forms.ComboBox();
            this.lblFormat = new System.Windows.Forms.Label();
            this.cbMirrored = new System.Windows.Forms.ComboBox();
            this.lblMirrored = new System.Windows.Forms.Label();
            this.tabAbout = new System.Windows.Forms.TabPage();
            this.lblVersion = new System.Windows.Forms.Label();
            this.lblVersionCaption = new System.Windows.Forms.Label();
            this.lblProductName = new System.Windows.Forms.Label();
            this.pictureLogo = new System.Windows.Forms.PictureBox();
            this.backgroundWorkerExport = new System.ComponentModel.BackgroundWorker();
            this.winSaveKozijnDialog = new System.Windows.Forms.SaveFileDialog();
            this.backgroundWorkerImport = new System.ComponentModel.BackgroundWorker();
            this.helpProvider = new System.Windows.Forms.HelpProvider();
            this.tableLayoutMain.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabExport.SuspendLayout();
            this.grpExportFile.SuspendLayout();
            this.tabImport.SuspendLayout();
            this.grpImportFile.SuspendLayout();
            this.tabAttributes.SuspendLayout();
            this.tabResults.SuspendLayout();
            this.tabAbout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutMain
            // 
            this.tableLayoutMain.ColumnCount = 1;
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutMain.Controls.Add(this.saveLoad, 0, 0);
            this.tableLayoutMain.Controls.Add(this.tabControl, 0, 1);
            this.tableLayoutMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutMain.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutMain.Name = StringTable.LookupString(31779);
            this.tableLayoutMain.RowCount = 2;
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutMain.Size = new System.Drawing.Size(899, 359);
            this.tableLayoutMain.TabIndex = 0;
            // 
            // saveLoad
            // 
            this.saveLoad.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.saveLoad.Dock = System.Windows.Forms.DockStyle.Top;
            this.saveLoad.HelpFileType = Tekla.Structures.Dialog.UIControls.SaveLoad.HelpFileTypeEnum.General;
            this.saveLoad.HelpKeyword = "";
            this.saveLoad.HelpUrl = "";
            this.saveLoad.Location = new System.Drawing.Point(3, 3);
            this.saveLoad.Name = StringTable.LookupString(31794);
            this.saveLoad.SaveAsText = "";
            this.saveLoad.Size = new System.Drawing.Size(893, 24);
            this.saveLoad.TabIndex = 1;
            this.saveLoad.UserDefinedHelpFilePath = null;
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabExport);
            this.tabControl.Controls.Add(this.tabImport);
            this.tabControl.Controls.Add(this.tabAttributes);
            this.tabControl.Controls.Add(this.tabResults);
            this.tabControl.Controls.Add(this.tabAbout);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(3, 33);
            this.tabControl.Name = StringTable.LookupString(31800);
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(893, 323);
            this.tabControl.TabIndex = 2;
            // 
            // tabExport
            // 
            this.tabExport.Controls.Add(this.btnCloseExport);
            this.tabExport.Controls.Add(this.lblExportStatus);
            this.tabExport.Controls.Add(this.btnExport);
            this.tabExport.Controls.Add(this.lblExpCounter);
            this.tabExport.Controls.Add(this.progressBarExport);
            this.tabExport.Controls.Add(this.cbExportMod);
            this.tabExport.Controls.Add(this.lblExportMod);
            this.tabExport.Controls.Add(this.grpExportFile);
            this.tabExport.Location = new System.Drawing.Point(4, 22);
            this.tabExport.Name = StringTable.LookupString(32197);
            this.tabExport.Padding = new System.Windows.Forms.Padding(3);
            this.tabExport.Size = new System.Drawing.Size(885, 297);
            this.tabExport.TabIndex = 0;
            this.tabExport.Text = StringTable.LookupString(32211);
            this.tabExport.UseVisualStyleBackColor = true;
            // 
            // btnCloseExport
            // 
            this.btnCloseExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCloseExport.Location = new System.Drawing.Point(804, 270);
            this.btnCloseExport.Name = StringTable.LookupString(32223);
            this.btnCloseExport.Size = new System.Drawing.Size(75, 24);
            this.btnCloseExport.TabIndex = 4;
            this.btnCloseExport.Text = StringTable.LookupString(32229);
            this.btnCloseExport.UseVisualStyleBackColor = true;
            this.btnCloseExport.Click += new System.EventHandler(this.mainClose);
            // 
            // lblExportStatus
            // 
            this.lblExportStatus.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lblExportStatus.AutoSize = true;
            this.lblExportStatus.ForeColor = System.Drawing.Color.Black;
            this.lblExportStatus.Location = new System.Drawing.Point(14, 254);
            this.lblExportStatus.Name = StringTable.LookupString(32242);
            this.lblExportStatus.Size = new System.Drawing.Size(46, 13);
            this.lblExportStatus.TabIndex = 18;
            this.lblExportStatus.Text = StringTable.LookupString(31751);
            // 
            // btnExport
            // 
            this.btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnExport.Location = new System.Drawing.Point(12, 270);
            this.btnExport.Name = StringTable.LookupString(32130);
            this.btnExport.Size = new System.Drawing.Size(75, 24);
            this.btnExport.TabIndex = 3;
            this.btnExport.Text = StringTable.LookupString(32211);
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // lblExpCounter
            // 
            this.lblExpCounter.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lblExpCounter.AutoSize = true;
            this.lblExpCounter.Location = new System.Drawing.Point(426, 252);
            this.lblExpCounter.Name = StringTable.LookupString(32143);
            this.lblExpCounter.Size = new System.Drawing.Size(30, 13);
            this.lblExpCounter.TabIndex = 5;
            this.lblExpCounter.Text = StringTable.LookupString(32153);
            // 
            // progressBarExport
            // 
            this.progressBarExport.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.progressBarExport.Location = new System.Drawing.Point(12, 228);
            this.progressBarExport.Maximum = 1000;
            this.progressBarExport.Name = StringTable.LookupString(32163);
            this.progressBarExport.Size = new System.Drawing.Size(857, 17);
            this.progressBarExport.TabIndex = 3;
            // 
            // cbExportMod
            // 
            this.structuresExtender.SetAttributeName(this.cbExportMod, StringTable.LookupString(32174));
            this.structuresExtender.SetAttributeTypeName(this.cbExportMod, StringTable.LookupString(32190));
            this.structuresExtender.SetBindPropertyName(this.cbExportMod, StringTable.LookupString(32070));
            this.cbExportMod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbExportMod.FormattingEnabled = true;
            this.cbExportMod.Items.AddRange(new object[] {
            StringTable.LookupString(32080),
            StringTable.LookupString(32118)});
            this.cbExportMod.Location = new System.Drawing.Point(94, 18);
            this.cbExportMod.Name = StringTable.LookupString(32017);
            this.cbExportMod.Size = new System.Drawing.Size(208, 21);
            this.cbExportMod.TabIndex = 1;
            // 
            // lblExportMod
            // 
            this.lblExportMod.AutoSize = true;
            this.lblExportMod.Location = new System.Drawing.Point(9, 21);
            this.lblExportMod.Name = StringTable.LookupString(32039);
            this.lblExportMod.Size = new System.Drawing.Size(59, 13);
            this.lblExportMod.TabIndex = 1;
            this.lblExportMod.Text = StringTable.LookupString(32211);
            // 
            // grpExportFile
            // 
            this.grpExportFile.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.grpExportFile.Controls.Add(this.btnSetKozijnSavePath);
            this.grpExportFile.Controls.Add(this.txtKozSavePathEntry);
            this.grpExportFile.Location = new System.Drawing.Point(6, 177);
            this.grpExportFile.Name = StringTable.LookupString(32047);
            this.grpExportFile.Size = new System.Drawing.Size(863, 44);
            this.grpExportFile.TabIndex = 2;
            this.grpExportFile.TabStop = false;
            this.grpExportFile.Text = StringTable.LookupString(32057);
            // 
            // btnSetKozijnSavePath
            // 
            this.btnSetKozijnSavePath.Location = new System.Drawing.Point(816, 16);
            this.btnSetKozijnSavePath.Name = StringTable.LookupString(32456);
            this.btnSetKozijnSavePath.Size = new System.Drawing.Size(38, 23);
            this.btnSetKozijnSavePath.TabIndex = 2;
            this.btnSetKozijnSavePath.Text = StringTable.LookupString(32474);
            this.btnSetKozijnSavePath.UseVisualStyleBackColor = true;
            this.btnSetKozijnSavePath.Click += new System.EventHandler(this.btnSetKozijnSavePath_Click);
            // 
            // txtKozSavePathEntry
            // 
            this.structuresExtender.SetAttributeName(this.txtKozSavePathEntry, StringTable.LookupString(32478));
            this.structuresExtender.SetAttributeTypeName(this.txtKozSavePathEntry, StringTable.LookupString(32491));
            this.structuresExtender.SetBindPropertyName(this.txtKozSavePathEntry, StringTable.LookupString(32492));
            this.txtKozSavePathEntry.Location = new System.Drawing.Point(6, 18);
            this.txtKozSavePathEntry.Name = StringTable.LookupString(32503);
            this.txtKozSavePathEntry.Size = new System.Drawing.Size(801, 20);
            this.txtKozSavePathEntry.TabIndex = 1;
            // 
            // tabImport
            // 
            this.tabImport.Controls.Add(this.cbExportEnabled);
            this.tabImport.Controls.Add(this.lblExportEnabled);
            this.tabImport.Controls.Add(this.cbImportEnabled);
            this.tabImport.Controls.Add(this.lblImportEnabledInfo);
            this.tabImport.Controls.Add(this.lblImportEnabled);
            this.tabImport.Controls.Add(this.cbGlazed);
            this.tabImport.Controls.Add(this.txtDepth);
            this.tabImport.Controls.Add(this.txtHeight);
            this.tabImport.Controls.Add(this.txtWidth);
            this.tabImport.Controls.Add(this.lblDepth);
            this.tabImport.Controls.Add(this.lblHeight);
            this.tabImport.Controls.Add(this.lblOffsetZ);
            this.tabImport.Controls.Add(this.lblOffsetY);
            this.tabImport.Controls.Add(this.lblOffsetX);
            this.tabImport.Controls.Add(this.lblGlazed);
            this.tabImport.Controls.Add(this.lblWidth);
            this.tabImport.Controls.Add(this.txtOffsetY);
            this.tabImport.Controls.Add(this.txtOffsetZ);
            this.tabImport.Controls.Add(this.txtOffsetX);
            this.tabImport.Controls.Add(this.lblOffsets);
            this.tabImport.Controls.Add(this.cbIncludeHeaders);
            this.tabImport.Controls.Add(this.lblIncludeHeaders);
            this.tabImport.Controls.Add(this.cbSubAssemblies);
            this.tabImport.Controls.Add(this.lblSubAssemblies);
            this.tabImport.Controls.Add(this.txtAttributeFileName);
            this.tabImport.Controls.Add(this.txtAttributeFileVersion);
            this.tabImport.Controls.Add(this.lblAttributeFileName);
            this.tabImport.Controls.Add(this.lblAttributeFileVersion);
            this.tabImport.Controls.Add(this.lblPartTypesFilter);
            this.tabImport.Controls.Add(this.cbPartTypesFilter);
            this.tabImport.Controls.Add(this.btnCloseImport);
            this.tabImport.Controls.Add(this.lblImportStatus);
            this.tabImport.Controls.Add(this.btnImport);
            this.tabImport.Controls.Add(this.lblImpCounter);
            this.tabImport.Controls.Add(this.progressBarImport);
            this.tabImport.Controls.Add(this.grpImportFile);
            this.tabImport.Location = new System.Drawing.Point(4, 22);
            this.tabImport.Name = StringTable.LookupString(32386);
            this.tabImport.Size = new System.Drawing.Size(885, 297);
            this.tabImport.TabIndex = 3;
            this.tabImport.Text = StringTable.LookupString(32392);
            this.tabImport.UseVisualStyleBackColor = true;
            // 
            // cbExportEnabled
            // 
            this.structuresExtender.SetAttributeName(this.cbExportEnabled, StringTable.LookupString(32404));
            this.structuresExtender.SetAttributeTypeName(this.cbExportEnabled, StringTable.LookupString(32190));
            this.structuresExtender.SetBindPropertyName(this.cbExportEnabled, StringTable.LookupString(32070));
            this.cbExportEnabled.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbExportEnabled.FormattingEnabled = true;
            this.cbExportEnabled.Items.AddRange(new object[] {
            StringTable.LookupString(32422),
            StringTable.LookupString(32429)});
            this.cbExportEnabled.Location = new System.Drawing.Point(160, 86);
            this.cbExportEnabled.Name = StringTable.LookupString(32437);
            this.cbExportEnabled.Size = new System.Drawing.Size(106, 21);
            this.cbExportEnabled.TabIndex = 6;
            // 
            // lblExportEnabled
            // 
            this.lblExportEnabled.AutoSize = true;
            this.lblExportEnabled.Location = new System.Drawing.Point(9, 89);
            this.lblExportEnabled.Name = StringTable.LookupString(32327);
            this.lblExportEnabled.Size = new System.Drawing.Size(88, 13);
            this.lblExportEnabled.TabIndex = 52;
            this.lblExportEnabled.Text = StringTable.LookupString(32335);
            // 
            // cbImportEnabled
            // 
            this.structuresExtender.SetAttributeName(this.cbImportEnabled, StringTable.LookupString(32355));
            this.structuresExtender.SetAttributeTypeName(this.cbImportEnabled, StringTable.LookupString(32190));
            this.structuresExtender.SetBindPropertyName(this.cbImportEnabled, StringTable.LookupString(32070));
            this.cbImportEnabled.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbImportEnabled.FormattingEnabled = true;
            this.cbImportEnabled.Items.AddRange(new object[] {
            StringTable.LookupString(32364),
            StringTable.LookupString(32382)});
            this.cbImportEnabled.Location = new System.Drawing.Point(382, 48);
            this.cbImportEnabled.Name = StringTable.LookupString(32268);
            this.cbImportEnabled.Size = new System.Drawing.Size(121, 21);
            this.cbImportEnabled.TabIndex = 5;
            this.cbImportEnabled.SelectedIndexChanged += new System.EventHandler(this.cbImportEnabled_SelectedIndexChanged);
            // 
            // lblImportEnabledInfo
            // 
            this.lblImportEnabledInfo.AutoSize = true;
            this.lblImportEnabledInfo.Location = new System.Drawing.Point(526, 51);
            this.lblImportEnabledInfo.Name = StringTable.LookupString(32285);
            this.lblImportEnabledInfo.Size = new System.Drawing.Size(96, 13);
            this.lblImportEnabledInfo.TabIndex = 49;
            this.lblImportEnabledInfo.Text = StringTable.LookupString(32304);
            // 
            // lblImportEnabled
            // 
            this.lblImportEnabled.AutoSize = true;
            this.lblImportEnabled.Location = new System.Drawing.Point(296, 51);
            this.lblImportEnabled.Name = StringTable.LookupString(32709);
            this.lblImportEnabled.Size = new System.Drawing.Size(70, 13);
            this.lblImportEnabled.TabIndex = 48;
            this.lblImportEnabled.Text = StringTable.LookupString(32728);
            // 
            // cbGlazed
            // 
            this.structuresExtender.SetAttributeName(this.cbGlazed, StringTable.LookupString(32747));
            this.structuresExtender.SetAttributeTypeName(this.cbGlazed, StringTable.LookupString(32190));
            this.structuresExtender.SetBindPropertyName(this.cbGlazed, StringTable.LookupString(32070));
            this.cbGlazed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGlazed.FormattingEnabled = true;
            this.cbGlazed.Items.AddRange(new object[] {
            StringTable.LookupString(29384),
            StringTable.LookupString(29386)});
            this.cbGlazed.Location = new System.Drawing.Point(465, 119);
            this.cbGlazed.Name = StringTable.LookupString(32752);
            this.cbGlazed.Size = new System.Drawing.Size(72, 21);
            this.cbGlazed.TabIndex = 10;
            // 
            // txtDepth
            // 
            this.structuresExtender.SetAttributeName(this.txtDepth, StringTable.LookupString(32765));
            this.structuresExtender.SetAttributeTypeName(this.txtDepth, StringTable.LookupString(32651));
            this.structuresExtender.SetBindPropertyName(this.txtDepth, StringTable.LookupString(32492));
            this.txtDepth.Location = new System.Drawing.Point(728, 149);
            this.txtDepth.Name = StringTable.LookupString(32658);
            this.txtDepth.Size = new System.Drawing.Size(72, 20);
            this.txtDepth.TabIndex = 13;
            // 
            // txtHeight
            // 
            this.structuresExtender.SetAttributeName(this.txtHeight, StringTable.LookupString(32664));
            this.structuresExtender.SetAttributeTypeName(this.txtHeight, StringTable.LookupString(32651));
            this.structuresExtender.SetBindPropertyName(this.txtHeight, StringTable.LookupString(32492));
            this.txtHeight.Location = new System.Drawing.Point(643, 119);
            this.txtHeight.Name = StringTable.LookupString(32677);
            this.txtHeight.Size = new System.Drawing.Size(72, 20);
            this.txtHeight.TabIndex = 11;
            // 
            // txtWidth
            // 
            this.structuresExtender.SetAttributeName(this.txtWidth, StringTable.LookupString(32690));
            this.structuresExtender.SetAttributeTypeName(this.txtWidth, StringTable.LookupString(32651));
            this.structuresExtender.SetBindPropertyName(this.txtWidth, StringTable.LookupString(32492));
            this.txtWidth.Location = new System.Drawing.Point(465, 149);
            this.txtWidth.Name = StringTable.LookupString(32696);
            this.txtWidth.Size = new System.Drawing.Size(72, 20);
            this.txtWidth.TabIndex = 12;
            // 
            // lblDepth
            // 
            this.lblDepth.AutoSize = true;
            this.lblDepth.Location = new System.Drawing.Point(549, 152);
            this.lblDepth.Name = StringTable.LookupString(32582);
            this.lblDepth.Size = new System.Drawing.Size(163, 13);
            this.lblDepth.TabIndex = 47;
            this.lblDepth.Text = StringTable.LookupString(32590);
            // 
            // lblHeight
            // 
            this.lblHeight.AutoSize = true;
            this.lblHeight.Location = new System.Drawing.Point(549, 122);
            this.lblHeight.Name = StringTable.LookupString(32623);
            this.lblHeight.Size = new System.Drawing.Size(77, 13);
            this.lblHeight.TabIndex = 46;
            this.lblHeight.Text = StringTable.LookupString(32631);
            // 
            // lblOffsetZ
            // 
            this.lblOffsetZ.AutoSize = true;
            this.lblOffsetZ.Location = new System.Drawing.Point(666, 89);
            this.lblOffsetZ.Name = StringTable.LookupString(32519);
            this.lblOffsetZ.Size = new System.Drawing.Size(22, 13);
            this.lblOffsetZ.TabIndex = 45;
            this.lblOffsetZ.Text = StringTable.LookupString(32527);
            // 
            // lblOffsetY
            // 
            this.lblOffsetY.AutoSize = true;
            this.lblOffsetY.Location = new System.Drawing.Point(553, 89);
            this.lblOffsetY.Name = StringTable.LookupString(32524);
            this.lblOffsetY.Size = new System.Drawing.Size(22, 13);
            this.lblOffsetY.TabIndex = 44;
            this.lblOffsetY.Text = StringTable.LookupString(32532);
            // 
            // lblOffsetX
            // 
            this.lblOffsetX.AutoSize = true;
            this.lblOffsetX.Location = new System.Drawing.Point(437, 89);
            this.lblOffsetX.Name = StringTable.LookupString(32537);
            this.lblOffsetX.Size = new System.Drawing.Size(22, 13);
            this.lblOffsetX.TabIndex = 43;
            this.lblOffsetX.Text = StringTable.LookupString(32545);
            // 
            // lblGlazed
            // 
            this.lblGlazed.AutoSize = true;
            this.lblGlazed.Location = new System.Drawing.Point(296, 122);
            this.lblGlazed.Name = StringTable.LookupString(32550);
            this.lblGlazed.Size = new System.Drawing.Size(124, 13);
            this.lblGlazed.TabIndex = 42;
            this.lblGlazed.Text = StringTable.LookupString(32558);
            // 
            // lblWidth
            // 
            this.lblWidth.AutoSize = true;
            this.lblWidth.Location = new System.Drawing.Point(296, 152);
            this.lblWidth.Name = StringTable.LookupString(30917);
            this.lblWidth.Size = new System.Drawing.Size(153, 13);
            this.lblWidth.TabIndex = 41;
            this.lblWidth.Text = StringTable.LookupString(30925);
            // 
            // txtOffsetY
            // 
            this.structuresExtender.SetAttributeName(this.txtOffsetY, StringTable.LookupString(30957));
            this.structuresExtender.SetAttributeTypeName(this.txtOffsetY, StringTable.LookupString(32651));
            this.structuresExtender.SetBindPropertyName(this.txtOffsetY, StringTable.LookupString(32492));
            this.txtOffsetY.Location = new System.Drawing.Point(581, 86);
            this.txtOffsetY.Name = StringTable.LookupString(30965);
            this.txtOffsetY.Size = new System.Drawing.Size(72, 20);
            this.txtOffsetY.TabIndex = 8;
            // 
            // txtOffsetZ
            // 
            this.structuresExtender.SetAttributeName(this.txtOffsetZ, StringTable.LookupString(30973));
            this.structuresExtender.SetAttributeTypeName(this.txtOffsetZ, StringTable.LookupString(32651));
            this.structuresExtender.SetBindPropertyName(this.txtOffsetZ, StringTable.LookupString(32492));
            this.txtOffsetZ.Location = new System.Drawing.Point(694, 86);
            this.txtOffsetZ.Name = StringTable.LookupString(30853);
            this.txtOffsetZ.Size = new System.Drawing.Size(72, 20);
            this.txtOffsetZ.TabIndex = 9;
            // 
            // txtOffsetX
            // 
            this.structuresExtender.SetAttributeName(this.txtOffsetX, StringTable.LookupString(30861));
            this.structuresExtender.SetAttributeTypeName(this.txtOffsetX, StringTable.LookupString(32651));
            this.structuresExtender.SetBindPropertyName(this.txtOffsetX, StringTable.LookupString(32492));
            this.txtOffsetX.Location = new System.Drawing.Point(465, 86);
            this.txtOffsetX.Name = StringTable.LookupString(30869);
            this.txtOffsetX.Size = new System.Drawing.Size(72, 20);
            this.txtOffsetX.TabIndex = 7;
            // 
            // lblOffsets
            // 
            this.lblOffsets.AutoSize = true;
            this.lblOffsets.Location = new System.Drawing.Point(296, 89);
            this.lblOffsets.Name = StringTable.LookupString(30877);
            this.lblOffsets.Size = new System.Drawing.Size(134, 13);
            this.lblOffsets.TabIndex = 37;
            this.lblOffsets.Text = StringTable.LookupString(30885);
            // 
            // cbIncludeHeaders
            // 
            this.structuresExtender.SetAttributeName(this.cbIncludeHeaders, StringTable.LookupString(30787));
            this.structuresExtender.SetAttributeTypeName(this.cbIncludeHeaders, StringTable.LookupString(32190));
            this.structuresExtender.SetBindPropertyName(this.cbIncludeHeaders, StringTable.LookupString(32070));
            this.cbIncludeHeaders.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbIncludeHeaders.FormattingEnabled = true;
            this.cbIncludeHeaders.Items.AddRange(new object[] {
            StringTable.LookupString(32422),
            StringTable.LookupString(32429)});
            this.cbIncludeHeaders.Location = new System.Drawing.Point(160, 48);
            this.cbIncludeHeaders.Name = StringTable.LookupString(30787);
            this.cbIncludeHeaders.Size = new System.Drawing.Size(106, 21);
            this.cbIncludeHeaders.TabIndex = 4;
            this.cbIncludeHeaders.SelectedIndexChanged += new System.EventHandler(this.cbIncludeHeaders_SelectedIndexChanged);
            // 
            // lblIncludeHeaders
            // 
            this.lblIncludeHeaders.AutoSize = true;
            this.lblIncludeHeaders.Location = new System.Drawing.Point(9, 51);
            this.lblIncludeHeaders.Name = StringTable.LookupString(30803);
            this.lblIncludeHeaders.Size = new System.Drawing.Size(133, 13);
            this.lblIncludeHeaders.TabIndex = 35;
            this.lblIncludeHeaders.Text = StringTable.LookupString(30811);
            // 
            // cbSubAssemblies
            // 
            this.structuresExtender.SetAttributeName(this.cbSubAssemblies, StringTable.LookupString(30835));
            this.structuresExtender.SetAttributeTypeName(this.cbSubAssemblies, StringTable.LookupString(32190));
            this.structuresExtender.SetBindPropertyName(this.cbSubAssemblies, StringTable.LookupString(32070));
            this.cbSubAssemblies.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSubAssemblies.FormattingEnabled = true;
            this.cbSubAssemblies.Items.AddRange(new object[] {
            StringTable.LookupString(32080),
            StringTable.LookupString(32118)});
            this.cbSubAssemblies.Location = new System.Drawing.Point(94, 18);
            this.cbSubAssemblies.Name = StringTable.LookupString(30723);
            this.cbSubAssemblies.Size = new System.Drawing.Size(208, 21);
            this.cbSubAssemblies.TabIndex = 1;
            // 
            // lblSubAssemblies
            // 
            this.lblSubAssemblies.AutoSize = true;
            this.lblSubAssemblies.Location = new System.Drawing.Point(9, 21);
            this.lblSubAssemblies.Name = StringTable.LookupString(30739);
            this.lblSubAssemblies.Size = new System.Drawing.Size(64, 13);
            this.lblSubAssemblies.TabIndex = 33;
            this.lblSubAssemblies.Text = StringTable.LookupString(30747);
            // 
            // txtAttributeFileName
            // 
            this.structuresExtender.SetAttributeName(this.txtAttributeFileName, StringTable.LookupString(30759));
            this.structuresExtender.SetAttributeTypeName(this.txtAttributeFileName, StringTable.LookupString(32491));
            this.structuresExtender.SetBindPropertyName(this.txtAttributeFileName, StringTable.LookupString(32492));
            this.txtAttributeFileName.Location = new System.Drawing.Point(725, 18);
            this.txtAttributeFileName.Name = StringTable.LookupString(30764);
            this.txtAttributeFileName.Size = new System.Drawing.Size(72, 20);
            this.txtAttributeFileName.TabIndex = 3;
            // 
            // txtAttributeFileVersion
            // 
            this.structuresExtender.SetAttributeName(this.txtAttributeFileVersion, StringTable.LookupString(30777));
            this.structuresExtender.SetAttributeTypeName(this.txtAttributeFileVersion, StringTable.LookupString(32190));
            this.structuresExtender.SetBindPropertyName(this.txtAttributeFileVersion, StringTable.LookupString(32492));
            this.txtAttributeFileVersion.Location = new System.Drawing.Point(725, 18);
            this.txtAttributeFileVersion.Name = StringTable.LookupString(31183);
            this.txtAttributeFileVersion.Size = new System.Drawing.Size(72, 20);
            this.txtAttributeFileVersion.TabIndex = 3;
            // 
            // lblAttributeFileName
            // 
            this.lblAttributeFileName.AutoSize = true;
            this.lblAttributeFileName.Location = new System.Drawing.Point(650, 21);
            this.lblAttributeFileName.Name = StringTable.LookupString(31197);
            this.lblAttributeFileName.Size = new System.Drawing.Size(67, 13);
            this.lblAttributeFileName.TabIndex = 30;
            this.lblAttributeFileName.Text = StringTable.LookupString(31210);
            // 
            // lblAttributeFileVersion
            // 
            this.lblAttributeFileVersion.AutoSize = true;
            this.lblAttributeFileVersion.Location = new System.Drawing.Point(650, 21);
            this.lblAttributeFileVersion.Name = StringTable.LookupString(31222);
            this.lblAttributeFileVersion.Size = new System.Drawing.Size(40, 13);
            this.lblAttributeFileVersion.TabIndex = 29;
            this.lblAttributeFileVersion.Text = StringTable.LookupString(31230);
            // 
            // lblPartTypesFilter
            // 
            this.lblPartTypesFilter.AutoSize = true;
            this.lblPartTypesFilter.Location = new System.Drawing.Point(500, 21);
            this.lblPartTypesFilter.Name = StringTable.LookupString(31110);
            this.lblPartTypesFilter.Size = new System.Drawing.Size(143, 13);
            this.lblPartTypesFilter.TabIndex = 28;
            this.lblPartTypesFilter.Text = StringTable.LookupString(31118);
            // 
            // cbPartTypesFilter
            // 
            this.structuresExtender.SetAttributeName(this.cbPartTypesFilter, StringTable.LookupString(31146));
            this.structuresExtender.SetAttributeTypeName(this.cbPartTypesFilter, StringTable.LookupString(32190));
            this.structuresExtender.SetBindPropertyName(this.cbPartTypesFilter, StringTable.LookupString(32070));
            this.cbPartTypesFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPartTypesFilter.FormattingEnabled = true;
            this.cbPartTypesFilter.Items.AddRange(new object[] {
            StringTable.LookupString(31159),
            StringTable.LookupString(31043),
            StringTable.LookupString(31065)});
            this.cbPartTypesFilter.Location = new System.Drawing.Point(320, 18);
            this.cbPartTypesFilter.Name = StringTable.LookupString(31093);
            this.cbPartTypesFilter.Size = new System.Drawing.Size(167, 21);
            this.cbPartTypesFilter.TabIndex = 2;
            this.cbPartTypesFilter.SelectedIndexChanged += new System.EventHandler(this.cbPartTypesFilter_SelectedIndexChanged);
            // 
            // btnCloseImport
            // 
            this.btnCloseImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCloseImport.Location = new System.Drawing.Point(804, 270);
            this.btnCloseImport.Name = StringTable.LookupString(30978);
            this.btnCloseImport.Size = new System.Drawing.Size(75, 24);
            this.btnCloseImport.TabIndex = 16;
            this.btnCloseImport.Text = StringTable.LookupString(32229);
            this.btnCloseImport.UseVisualStyleBackColor = true;
            this.btnCloseImport.Click += new System.EventHandler(this.mainClose);
            // 
            // lblImportStatus
            // 
            this.lblImportStatus.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lblImportStatus.AutoSize = true;
            this.lblImportStatus.ForeColor = System.Drawing.Color.Black;
            this.lblImportStatus.Location = new System.Drawing.Point(14, 254);
            this.lblImportStatus.Name = StringTable.LookupString(30986);
            this.lblImportStatus.Size = new System.Drawing.Size(46, 13);
            this.lblImportStatus.TabIndex = 26;
            this.lblImportStatus.Text = StringTable.LookupString(31751);
            // 
            // btnImport
            // 
            this.btnImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnImport.Location = new System.Drawing.Point(12, 270);
            this.btnImport.Name = StringTable.LookupString(31002);
            this.btnImport.Size = new System.Drawing.Size(75, 24);
            this.btnImport.TabIndex = 15;
            this.btnImport.Text = StringTable.LookupString(32392);
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // lblImpCounter
            // 
            this.lblImpCounter.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lblImpCounter.AutoSize = true;
            this.lblImpCounter.Location = new System.Drawing.Point(426, 252);
            this.lblImpCounter.Name = StringTable.LookupString(31008);
            this.lblImpCounter.Size = new System.Drawing.Size(30, 13);
            this.lblImpCounter.TabIndex = 25;
            this.lblImpCounter.Text = StringTable.LookupString(32153);
            // 
            // progressBarImport
            // 
            this.progressBarImport.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.progressBarImport.Location = new System.Drawing.Point(12, 228);
            this.progressBarImport.Maximum = 1000;
            this.progressBarImport.Name = StringTable.LookupString(31026);
            this.progressBarImport.Size = new System.Drawing.Size(857, 17);
            this.progressBarImport.TabIndex = 13;
            // 
            // grpImportFile
            // 
            this.grpImportFile.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.grpImportFile.Controls.Add(this.btnSetKozijnPath);
            this.grpImportFile.Controls.Add(this.txtAttributeFileEntry);
            this.grpImportFile.Location = new System.Drawing.Point(6, 177);
            this.grpImportFile.Name = StringTable.LookupString(31037);
            this.grpImportFile.Size = new System.Drawing.Size(863, 44);
            this.grpImportFile.TabIndex = 14;
            this.grpImportFile.TabStop = false;
            this.grpImportFile.Text = StringTable.LookupString(31435);
            // 
            // btnSetKozijnPath
            // 
            this.btnSetKozijnPath.Location = new System.Drawing.Point(816, 16);
            this.btnSetKozijnPath.Name = StringTable.LookupString(31450);
            this.btnSetKozijnPath.Size = new System.Drawing.Size(38, 23);
            this.btnSetKozijnPath.TabIndex = 2;
            this.btnSetKozijnPath.Text = StringTable.LookupString(32474);
            this.btnSetKozijnPath.UseVisualStyleBackColor = true;
            this.btnSetKozijnPath.Click += new System.EventHandler(this.btnSetKozijnPath_Click);
            // 
            // txtAttributeFileEntry
            // 
            this.structuresExtender.SetAttributeName(this.txtAttributeFileEntry, StringTable.LookupString(31460));
            this.structuresExtender.SetAttributeTypeName(this.txtAttributeFileEntry, StringTable.LookupString(32491));
            this.structuresExtender.SetBindPropertyName(this.txtAttributeFileEntry, StringTable.LookupString(32492));
            this.txtAttributeFileEntry.Location = new System.Drawing.Point(6, 18);
            this.txtAttributeFileEntry.Name = StringTable.LookupString(31473);
            this.txtAttributeFileEntry.Size = new System.Drawing.Size(801, 20);
            this.txtAttributeFileEntry.TabIndex = 1;
            // 
            // tabAttributes
            // 
            this.tabAttributes.Controls.Add(this.lblDefaultHeader);
            this.tabAttributes.Controls.Add(this.txtHandleDefault);
            this.tabAttributes.Controls.Add(this.txtOuterFrameDefault);
            this.tabAttributes.Controls.Add(this.txtInnerFrameDefault);
            this.tabAttributes.Controls.Add(this.txtHeadUsedColumnName);
            this.tabAttributes.Controls.Add(this.txtHeadUsedColumnNumber);
            this.tabAttributes.Controls.Add(this.btnCopyHead);
            this.tabAttributes.Controls.Add(this.txtHeadUsedExport);
            this.tabAttributes.Controls.Add(this.txtHeadUsedColumn);
            this.tabAttributes.Controls.Add(this.txtHeadName);
            this.tabAttributes.Controls.Add(this.lblHeadType);
            this.tabAttributes.Controls.Add(this.txtHeadValue);
            this.tabAttributes.Controls.Add(this.lblHeadRow);
            this.tabAttributes.Controls.Add(this.txtHandleUsedColumnName);
            this.tabAttributes.Controls.Add(this.txtHandleUsedColumnNumber);
            this.tabAttributes.Controls.Add(this.btnCopyHandle);
            this.tabAttributes.Controls.Add(this.txtHandleUsedExport);
            this.tabAttributes.Controls.Add(this.txtHandleUsedColumn);
            this.tabAttributes.Controls.Add(this.txtHandleName);
            this.tabAttributes.Controls.Add(this.txtOuterFrameUsedColumnName);
            this.tabAttributes.Controls.Add(this.txtOuterFrameUsedColumnNumber);
            this.tabAttributes.Controls.Add(this.btnCopyOuterFrame);
            this.tabAttributes.Controls.Add(this.txtOuterFrameUsedExport);
            this.tabAttributes.Controls.Add(this.txtOuterFrameUsedColumn);
            this.tabAttributes.Controls.Add(this.txtOuterFrameName);
            this.tabAttributes.Controls.Add(this.txtInnerFrameUsedColumnName);
            this.tabAttributes.Controls.Add(this.txtInnerFrameUsedColumnNumber);
            this.tabAttributes.Controls.Add(this.btnCopyInnerFrame);
            this.tabAttributes.Controls.Add(this.txtInnerFrameUsedExport);
            this.tabAttributes.Controls.Add(this.txtInnerFrameUsedColumn);
            this.tabAttributes.Controls.Add(this.txtInnerFrameName);
            this.tabAttributes.Controls.Add(this.txtSillUsedColumnName);
            this.tabAttributes.Controls.Add(this.txtSillUsedColumnNumber);
            this.tabAttributes.Controls.Add(this.btnCopySill);
            this.tabAttributes.Controls.Add(this.txtSillUsedExport);
            this.tabAttributes.Controls.Add(this.txtSillUsedColumn);
            this.tabAttributes.Controls.Add(this.txtSillName);
            this.tabAttributes.Controls.Add(this.lblImportHeader);
            this.tabAttributes.Controls.Add(this.lblExportHeader);
            this.tabAttributes.Controls.Add(this.lblVerticalLine);
            this.tabAttributes.Controls.Add(this.txtHingeUsedColumnName);
            this.tabAttributes.Controls.Add(this.txtHingeUsedColumnNumber);
            this.tabAttributes.Controls.Add(this.btnCopyHinge);
            this.tabAttributes.Controls.Add(this.txtHingeUsedExport);
            this.tabAttributes.Controls.Add(this.txtHingeUsedColumn);
            this.tabAttributes.Controls.Add(this.txtHingeName);
            this.tabAttributes.Controls.Add(this.lblColumnNameHeader);
            this.tabAttributes.Controls.Add(this.lblColumnNumberHeader);
            this.tabAttributes.Controls.Add(this.lblExportAttributeHeader);
            this.tabAttributes.Controls.Add(this.lblNameHeader);
            this.tabAttributes.Controls.Add(this.lblColumnTypeHeader);
            this.tabAttributes.Controls.Add(this.lblHorizontalLine);
            this.tabAttributes.Controls.Add(this.lblCodeRow);
            this.tabAttributes.Controls.Add(this.lblCodeType);
            this.tabAttributes.Controls.Add(this.txtCode);
            this.tabAttributes.Controls.Add(this.lblNotesRow);
            this.tabAttributes.Controls.Add(this.lblNotesType);
            this.tabAttributes.Controls.Add(this.txtNotes);
            this.tabAttributes.Controls.Add(this.lblLabelType);
            this.tabAttributes.Controls.Add(this.txtLabel);
            this.tabAttributes.Controls.Add(this.lblLabelRow);
            this.tabAttributes.Controls.Add(this.lblDescriptionType);
            this.tabAttributes.Controls.Add(this.txtDescription);
            this.tabAttributes.Controls.Add(this.lblDescriptionRow);
            this.tabAttributes.Controls.Add(this.lblReferenceType);
            this.tabAttributes.Controls.Add(this.lblTypeHeader);
            this.tabAttributes.Controls.Add(this.lblValueHeader);
            this.tabAttributes.Controls.Add(this.txtReference);
            this.tabAttributes.Controls.Add(this.lblReferenceRow);
            this.tabAttributes.Controls.Add(this.lblRowHeader);
            this.tabAttributes.Location = new System.Drawing.Point(4, 22);
            this.tabAttributes.Name = StringTable.LookupString(31484);
            this.tabAttributes.Padding = new System.Windows.Forms.Padding(3);
            this.tabAttributes.Size = new System.Drawing.Size(885, 297);
            this.tabAttributes.TabIndex = 2;
            this.tabAttributes.Text = StringTable.LookupString(31375);
            this.tabAttributes.UseVisualStyleBackColor = true;
            // 
            // lblDefaultHeader
            // 
            this.lblDefaultHeader.AutoSize = true;
            this.lblDefaultHeader.Location = new System.Drawing.Point(784, 145);
            this.lblDefaultHeader.Name = StringTable.LookupString(31397);
            this.lblDefaultHeader.Size = new System.Drawing.Size(78, 13);
            this.lblDefaultHeader.TabIndex = 237;
            this.lblDefaultHeader.Text = StringTable.LookupString(31405);
            // 
            // txtHandleDefault
            // 
            this.structuresExtender.SetAttributeName(this.txtHandleDefault, StringTable.LookupString(31422));
            this.structuresExtender.SetAttributeTypeName(this.txtHandleDefault, StringTable.LookupString(31307));
            this.structuresExtender.SetBindPropertyName(this.txtHandleDefault, StringTable.LookupString(32492));
            this.txtHandleDefault.Location = new System.Drawing.Point(784, 213);
            this.txtHandleDefault.Name = StringTable.LookupString(31308);
            this.txtHandleDefault.Size = new System.Drawing.Size(85, 20);
            this.txtHandleDefault.TabIndex = 45;
            // 
            // txtOuterFrameDefault
            // 
            this.structuresExtender.SetAttributeName(this.txtOuterFrameDefault, StringTable.LookupString(31327));
            this.structuresExtender.SetAttributeTypeName(this.txtOuterFrameDefault, StringTable.LookupString(31307));
            this.structuresExtender.SetBindPropertyName(this.txtOuterFrameDefault, StringTable.LookupString(32492));
            this.txtOuterFrameDefault.Location = new System.Drawing.Point(784, 187);
            this.txtOuterFrameDefault.Name = StringTable.LookupString(31332);
            this.txtOuterFrameDefault.Size = new System.Drawing.Size(85, 20);
            this.txtOuterFrameDefault.TabIndex = 37;
            // 
            // txtInnerFrameDefault
            // 
            this.structuresExtender.SetAttributeName(this.txtInnerFrameDefault, StringTable.LookupString(31351));
            this.structuresExtender.SetAttributeTypeName(this.txtInnerFrameDefault, StringTable.LookupString(31307));
            this.structuresExtender.SetBindPropertyName(this.txtInnerFrameDefault, StringTable.LookupString(32492));
            this.txtInnerFrameDefault.Location = new System.Drawing.Point(784, 161);
            this.txtInnerFrameDefault.Name = StringTable.LookupString(31356);
            this.txtInnerFrameDefault.Size = new System.Drawing.Size(85, 20);
            this.txtInnerFrameDefault.TabIndex = 29;
            // 
            // txtHeadUsedColumnName
            // 
            this.structuresExtender.SetAttributeName(this.txtHeadUsedColumnName, StringTable.LookupString(31247));
            this.structuresExtender.SetAttributeTypeName(this.txtHeadUsedColumnName, StringTable.LookupString(32491));
            this.structuresExtender.SetBindPropertyName(this.txtHeadUsedColumnName, StringTable.LookupString(32492));
            this.txtHeadUsedColumnName.Location = new System.Drawing.Point(693, 118);
            this.txtHeadUsedColumnName.Name = StringTable.LookupString(31254);
            this.txtHeadUsedColumnName.Size = new System.Drawing.Size(85, 20);
            this.txtHeadUsedColumnName.TabIndex = 21;
            // 
            // txtHeadUsedColumnNumber
            // 
            this.structuresExtender.SetAttributeName(this.txtHeadUsedColumnNumber, StringTable.LookupString(31267));
            this.structuresExtender.SetAttributeTypeName(this.txtHeadUsedColumnNumber, StringTable.LookupString(32190));
            this.structuresExtender.SetBindPropertyName(this.txtHeadUsedColumnNumber, StringTable.LookupString(32492));
            this.txtHeadUsedColumnNumber.Location = new System.Drawing.Point(636, 118);
            this.txtHeadUsedColumnNumber.Name = StringTable.LookupString(31268);
            this.txtHeadUsedColumnNumber.Size = new System.Drawing.Size(45, 20);
            this.txtHeadUsedColumnNumber.TabIndex = 20;
            // 
            // btnCopyHead
            // 
            this.btnCopyHead.Location = new System.Drawing.Point(601, 115);
            this.btnCopyHead.Name = StringTable.LookupString(31283);
            this.btnCopyHead.Size = new System.Drawing.Size(24, 23);
            this.btnCopyHead.TabIndex = 19;
            this.btnCopyHead.Text = StringTable.LookupString(32474);
            this.btnCopyHead.UseVisualStyleBackColor = true;
            this.btnCopyHead.Click += new System.EventHandler(this.btnCopyColumn_Click);
            // 
            // txtHeadUsedExport
            // 
            this.structuresExtender.SetAttributeName(this.txtHeadUsedExport, StringTable.LookupString(31295));
            this.structuresExtender.SetAttributeTypeName(this.txtHeadUsedExport, StringTable.LookupString(32491));
            this.structuresExtender.SetBindPropertyName(this.txtHeadUsedExport, StringTable.LookupString(32492));
            this.txtHeadUsedExport.Location = new System.Drawing.Point(510, 118);
            this.txtHeadUsedExport.Name = StringTable.LookupString(31685);
            this.txtHeadUsedExport.Size = new System.Drawing.Size(88, 20);
            this.txtHeadUsedExport.TabIndex = 18;
            // 
            // txtHeadUsedColumn
            // 
            this.structuresExtender.SetAttributeName(this.txtHeadUsedColumn, StringTable.LookupString(31697));
            this.structuresExtender.SetAttributeTypeName(this.txtHeadUsedColumn, StringTable.LookupString(32190));
            this.structuresExtender.SetBindPropertyName(this.txtHeadUsedColumn, StringTable.LookupString(32492));
            this.txtHeadUsedColumn.Location = new System.Drawing.Point(438, 118);
            this.txtHeadUsedColumn.Name = StringTable.LookupString(31708);
            this.txtHeadUsedColumn.Size = new System.Drawing.Size(55, 20);
            this.txtHeadUsedColumn.TabIndex = 17;
            // 
            // txtHeadName
            // 
            this.structuresExtender.SetAttributeName(this.txtHeadName, StringTable.LookupString(31725));
            this.structuresExtender.SetAttributeTypeName(this.txtHeadName, StringTable.LookupString(32491));
            this.structuresExtender.SetBindPropertyName(this.txtHeadName, StringTable.LookupString(32492));
            this.txtHeadName.Location = new System.Drawing.Point(375, 118);
            this.txtHeadName.Name = StringTable.LookupString(31733);
            this.txtHeadName.Size = new System.Drawing.Size(52, 20);
            this.txtHeadName.TabIndex = 16;
            // 
            // lblHeadType
            // 
            this.lblHeadType.AutoSize = true;
            this.lblHeadType.Location = new System.Drawing.Point(114, 121);
            this.lblHeadType.Name = StringTable.LookupString(31619);
            this.lblHeadType.Size = new System.Drawing.Size(42, 13);
            this.lblHeadType.TabIndex = 226;
            this.lblHeadType.Text = StringTable.LookupString(31627);
            // 
            // txtHeadValue
            // 
            this.structuresExtender.SetAttributeName(this.txtHeadValue, StringTable.LookupString(31629));
            this.structuresExtender.SetAttributeTypeName(this.txtHeadValue, StringTable.LookupString(32491));
            this.structuresExtender.SetBindPropertyName(this.txtHeadValue, StringTable.LookupString(32492));
            this.txtHeadValue.Location = new System.Drawing.Point(242, 118);
            this.txtHeadValue.Name = StringTable.LookupString(31642);
            this.txtHeadValue.Size = new System.Drawing.Size(109, 20);
            this.txtHeadValue.TabIndex = 15;
            // 
            // lblHeadRow
            // 
            this.lblHeadRow.AutoSize = true;
            this.lblHeadRow.Location = new System.Drawing.Point(6, 121);
            this.lblHeadRow.Name = StringTable.LookupString(31653);
            this.lblHeadRow.Size = new System.Drawing.Size(56, 13);
            this.lblHeadRow.TabIndex = 225;
            this.lblHeadRow.Text = StringTable.LookupString(31661);
            // 
            // txtHandleUsedColumnName
            // 
            this.structuresExtender.SetAttributeName(this.txtHandleUsedColumnName, StringTable.LookupString(31674));
            this.structuresExtender.SetAttributeTypeName(this.txtHandleUsedColumnName, StringTable.LookupString(32491));
            this.structuresExtender.SetBindPropertyName(this.txtHandleUsedColumnName, StringTable.LookupString(32492));
            this.txtHandleUsedColumnName.Location = new System.Drawing.Point(693, 213);
            this.txtHandleUsedColumnName.Name = StringTable.LookupString(31553);
            this.txtHandleUsedColumnName.Size = new System.Drawing.Size(85, 20);
            this.txtHandleUsedColumnName.TabIndex = 44;
            // 
            // txtHandleUsedColumnNumber
            // 
            this.structuresExtender.SetAttributeName(this.txtHandleUsedColumnNumber, StringTable.LookupString(31566));
            this.structuresExtender.SetAttributeTypeName(this.txtHandleUsedColumnNumber, StringTable.LookupString(32190));
            this.structuresExtender.SetBindPropertyName(this.txtHandleUsedColumnNumber, StringTable.LookupString(32492));
            this.txtHandleUsedColumnNumber.Location = new System.Drawing.Point(636, 213);
            this.txtHandleUsedColumnNumber.Name = StringTable.LookupString(31575);
            this.txtHandleUsedColumnNumber.Size = new System.Drawing.Size(45, 20);
            this.txtHandleUsedColumnNumber.TabIndex = 43;
            // 
            // btnCopyHandle
            // 
            this.btnCopyHandle.Location = new System.Drawing.Point(601, 210);
            this.btnCopyHandle.Name = StringTable.LookupString(31582);
            this.btnCopyHandle.Size = new System.Drawing.Size(24, 23);
            this.btnCopyHandle.TabIndex = 42;
            this.btnCopyHandle.Text = StringTable.LookupString(32474);
            this.btnCopyHandle.UseVisualStyleBackColor = true;
            this.btnCopyHandle.Click += new System.EventHandler(this.btnCopyColumn_Click);
            // 
            // txtHandleUsedExport
            // 
            this.structuresExtender.SetAttributeName(this.txtHandleUsedExport, StringTable.LookupString(31594));
            this.structuresExtender.SetAttributeTypeName(this.txtHandleUsedExport, StringTable.LookupString(32491));
            this.structuresExtender.SetBindPropertyName(this.txtHandleUsedExport, StringTable.LookupString(32492));
            this.txtHandleUsedExport.Location = new System.Drawing.Point(510, 213);
            this.txtHandleUsedExport.Name = StringTable.LookupString(31600);
            this.txtHandleUsedExport.Size = new System.Drawing.Size(88, 20);
            this.txtHandleUsedExport.TabIndex = 41;
            // 
            // txtHandleUsedColumn
            // 
            this.structuresExtender.SetAttributeName(this.txtHandleUsedColumn, StringTable.LookupString(31612));
            this.structuresExtender.SetAttributeTypeName(this.txtHandleUsedColumn, StringTable.LookupString(32190));
            this.structuresExtender.SetBindPropertyName(this.txtHandleUsedColumn, StringTable.LookupString(32492));
            this.txtHandleUsedColumn.Location = new System.Drawing.Point(438, 213);
            this.txtHandleUsedColumn.Name = StringTable.LookupString(31503);
            this.txtHandleUsedColumn.Size = new System.Drawing.Size(55, 20);
            this.txtHandleUsedColumn.TabIndex = 40;
            // 
            // txtHandleName
            // 
            this.structuresExtender.SetAttributeName(this.txtHandleName, StringTable.LookupString(31512));
            this.structuresExtender.SetAttributeTypeName(this.txtHandleName, StringTable.LookupString(32491));
            this.structuresExtender.SetBindPropertyName(this.txtHandleName, StringTable.LookupString(32492));
            this.txtHandleName.Location = new System.Drawing.Point(375, 213);
            this.txtHandleName.Name = StringTable.LookupString(31520);
            this.txtHandleName.Size = new System.Drawing.Size(52, 20);
            this.txtHandleName.TabIndex = 39;
            // 
            // txtOuterFrameUsedColumnName
            // 
            this.structuresExtender.SetAttributeName(this.txtOuterFrameUsedColumnName, StringTable.LookupString(31534));
            this.structuresExtender.SetAttributeTypeName(this.txtOuterFrameUsedColumnName, StringTable.LookupString(32491));
            this.structuresExtender.SetBindPropertyName(this.txtOuterFrameUsedColumnName, StringTable.LookupString(32492));
            this.txtOuterFrameUsedColumnName.Location = new System.Drawing.Point(693, 187);
            this.txtOuterFrameUsedColumnName.Name = StringTable.LookupString(31541);
            this.txtOuterFrameUsedColumnName.Size = new System.Drawing.Size(85, 20);
            this.txtOuterFrameUsedColumnName.TabIndex = 36;
            // 
            // txtOuterFrameUsedColumnNumber
            // 
            this.structuresExtender.SetAttributeName(this.txtOuterFrameUsedColumnNumber, StringTable.LookupString(25794));
            this.structuresExtender.SetAttributeTypeName(this.txtOuterFrameUsedColumnNumber, StringTable.LookupString(32190));
            this.structuresExtender.SetBindPropertyName(this.txtOuterFrameUsedColumnNumber, StringTable.LookupString(32492));
            this.txtOuterFrameUsedColumnNumber.Location = new System.Drawing.Point(636, 187);
            this.txtOuterFrameUsedColumnNumber.Name = StringTable.LookupString(25803);
            this.txtOuterFrameUsedColumnNumber.Size = new System.Drawing.Size(45, 20);
            this.txtOuterFrameUsedColumnNumber.TabIndex = 35;
            // 
            // btnCopyOuterFrame
            // 
            this.btnCopyOuterFrame.Location = new System.Drawing.Point(601, 184);
            this.btnCopyOuterFrame.Name = StringTable.LookupString(25810);
            this.btnCopyOuterFrame.Size = new System.Drawing.Size(24, 23);
            this.btnCopyOuterFrame.TabIndex = 34;
            this.btnCopyOuterFrame.Text = StringTable.LookupString(32474);
            this.btnCopyOuterFrame.UseVisualStyleBackColor = true;
            this.btnCopyOuterFrame.Click += new System.EventHandler(this.btnCopyColumn_Click);
            // 
            // txtOuterFrameUsedExport
            // 
            this.structuresExtender.SetAttributeName(this.txtOuterFrameUsedExport, StringTable.LookupString(25822));
            this.structuresExtender.SetAttributeTypeName(this.txtOuterFrameUsedExport, StringTable.LookupString(32491));
            this.structuresExtender.SetBindPropertyName(this.txtOuterFrameUsedExport, StringTable.LookupString(32492));
            this.txtOuterFrameUsedExport.Location = new System.Drawing.Point(510, 187);
            this.txtOuterFrameUsedExport.Name = StringTable.LookupString(25828);
            this.txtOuterFrameUsedExport.Size = new System.Drawing.Size(88, 20);
            this.txtOuterFrameUsedExport.TabIndex = 33;
            // 
            // txtOuterFrameUsedColumn
            // 
            this.structuresExtender.SetAttributeName(this.txtOuterFrameUsedColumn, StringTable.LookupString(25840));
            this.structuresExtender.SetAttributeTypeName(this.txtOuterFrameUsedColumn, StringTable.LookupString(32190));
            this.structuresExtender.SetBindPropertyName(this.txtOuterFrameUsedColumn, StringTable.LookupString(32492));
            this.txtOuterFrameUsedColumn.Location = new System.Drawing.Point(438, 187);
            this.txtOuterFrameUsedColumn.Name = StringTable.LookupString(25731);
            this.txtOuterFrameUsedColumn.Size = new System.Drawing.Size(55, 20);
            this.txtOuterFrameUsedColumn.TabIndex = 32;
            // 
            // txtOuterFrameName
            // 
            this.structuresExtender.SetAttributeName(this.txtOuterFrameName, StringTable.LookupString(25740));
            this.structuresExtender.SetAttributeTypeName(this.txtOuterFrameName, StringTable.LookupString(32491));
            this.structuresExtender.SetBindPropertyName(this.txtOuterFrameName, StringTable.LookupString(32492));
            this.txtOuterFrameName.Location = new System.Drawing.Point(375, 187);
            this.txtOuterFrameName.Name = StringTable.LookupString(25748);
            this.txtOuterFrameName.Size = new System.Drawing.Size(52, 20);
            this.txtOuterFrameName.TabIndex = 31;
            // 
            // txtInnerFrameUsedColumnName
            // 
            this.structuresExtender.SetAttributeName(this.txtInnerFrameUsedColumnName, StringTable.LookupString(25762));
            this.structuresExtender.SetAttributeTypeName(this.txtInnerFrameUsedColumnName, StringTable.LookupString(32491));
            this.structuresExtender.SetBindPropertyName(this.txtInnerFrameUsedColumnName, StringTable.LookupString(32492));
            this.txtInnerFrameUsedColumnName.Location = new System.Drawing.Point(693, 161);
            this.txtInnerFrameUsedColumnName.Name = StringTable.LookupString(25769);
            this.txtInnerFrameUsedColumnName.Size = new System.Drawing.Size(85, 20);
            this.txtInnerFrameUsedColumnName.TabIndex = 28;
            // 
            // txtInnerFrameUsedColumnNumber
            // 
            this.structuresExtender.SetAttributeName(this.txtInnerFrameUsedColumnNumber, StringTable.LookupString(25782));
            this.structuresExtender.SetAttributeTypeName(this.txtInnerFrameUsedColumnNumber, StringTable.LookupString(32190));
            this.structuresExtender.SetBindPropertyName(this.txtInnerFrameUsedColumnNumber, StringTable.LookupString(32492));
            this.txtInnerFrameUsedColumnNumber.Location = new System.Drawing.Point(636, 161);
            this.txtInnerFrameUsedColumnNumber.Name = StringTable.LookupString(25791);
            this.txtInnerFrameUsedColumnNumber.Size = new System.Drawing.Size(45, 20);
            this.txtInnerFrameUsedColumnNumber.TabIndex = 27;
            // 
            // btnCopyInnerFrame
            // 
            this.btnCopyInnerFrame.Location = new System.Drawing.Point(601, 158);
            this.btnCopyInnerFrame.Name = StringTable.LookupString(25670);
            this.btnCopyInnerFrame.Size = new System.Drawing.Size(24, 23);
            this.btnCopyInnerFrame.TabIndex = 26;
            this.btnCopyInnerFrame.Text = StringTable.LookupString(32474);
            this.btnCopyInnerFrame.UseVisualStyleBackColor = true;
            this.btnCopyInnerFrame.Click += new System.EventHandler(this.btnCopyColumn_Click);
            // 
            // txtInnerFrameUsedExport
            // 
            this.structuresExtender.SetAttributeName(this.txtInnerFrameUsedExport, StringTable.LookupString(25682));
            this.structuresExtender.SetAttributeTypeName(this.txtInnerFrameUsedExport, StringTable.LookupString(32491));
            this.structuresExtender.SetBindPropertyName(this.txtInnerFrameUsedExport, StringTable.LookupString(32492));
            this.txtInnerFrameUsedExport.Location = new System.Drawing.Point(510, 161);
            this.txtInnerFrameUsedExport.Name = StringTable.LookupString(25688);
            this.txtInnerFrameUsedExport.Size = new System.Drawing.Size(88, 20);
            this.txtInnerFrameUsedExport.TabIndex = 25;
            // 
            // txtInnerFrameUsedColumn
            // 
            this.structuresExtender.SetAttributeName(this.txtInnerFrameUsedColumn, StringTable.LookupString(25700));
            this.structuresExtender.SetAttributeTypeName(this.txtInnerFrameUsedColumn, StringTable.LookupString(32190));
            this.structuresExtender.SetBindPropertyName(this.txtInnerFrameUsedColumn, StringTable.LookupString(32492));
            this.txtInnerFrameUsedColumn.Location = new System.Drawing.Point(438, 161);
            this.txtInnerFrameUsedColumn.Name = StringTable.LookupString(25719);
            this.txtInnerFrameUsedColumn.Size = new System.Drawing.Size(55, 20);
            this.txtInnerFrameUsedColumn.TabIndex = 24;
            // 
            // txtInnerFrameName
            // 
            this.structuresExtender.SetAttributeName(this.txtInnerFrameName, StringTable.LookupString(25740));
            this.structuresExtender.SetAttributeTypeName(this.txtInnerFrameName, StringTable.LookupString(32491));
            this.structuresExtender.SetBindPropertyName(this.txtInnerFrameName, StringTable.LookupString(32492));
            this.txtInnerFrameName.Location = new System.Drawing.Point(375, 161);
            this.txtInnerFrameName.Name = StringTable.LookupString(25600);
            this.txtInnerFrameName.Size = new System.Drawing.Size(52, 20);
            this.txtInnerFrameName.TabIndex = 23;
            // 
            // txtSillUsedColumnName
            // 
            this.structuresExtender.SetAttributeName(this.txtSillUsedColumnName, StringTable.LookupString(25614));
            this.structuresExtender.SetAttributeTypeName(this.txtSillUsedColumnName, StringTable.LookupString(32491));
            this.structuresExtender.SetBindPropertyName(this.txtSillUsedColumnName, StringTable.LookupString(32492));
            this.txtSillUsedColumnName.Location = new System.Drawing.Point(693, 92);
            this.txtSillUsedColumnName.Name = StringTable.LookupString(25621);
            this.txtSillUsedColumnName.Size = new System.Drawing.Size(85, 20);
            this.txtSillUsedColumnName.TabIndex = 14;
            // 
            // txtSillUsedColumnNumber
            // 
            this.structuresExtender.SetAttributeName(this.txtSillUsedColumnNumber, StringTable.LookupString(25634));
            this.structuresExtender.SetAttributeTypeName(this.txtSillUsedColumnNumber, StringTable.LookupString(32190));
            this.structuresExtender.SetBindPropertyName(this.txtSillUsedColumnNumber, StringTable.LookupString(32492));
            this.txtSillUsedColumnNumber.Location = new System.Drawing.Point(636, 92);
            this.txtSillUsedColumnNumber.Name = StringTable.LookupString(25643);
            this.txtSillUsedColumnNumber.Size = new System.Drawing.Size(45, 20);
            this.txtSillUsedColumnNumber.TabIndex = 13;
            // 
            // btnCopySill
            // 
            this.btnCopySill.Location = new System.Drawing.Point(601, 89);
            this.btnCopySill.Name = StringTable.LookupString(25650);
            this.btnCopySill.Size = new System.Drawing.Size(24, 23);
            this.btnCopySill.TabIndex = 12;
            this.btnCopySill.Text = StringTable.LookupString(32474);
            this.btnCopySill.UseVisualStyleBackColor = true;
            this.btnCopySill.Click += new System.EventHandler(this.btnCopyColumn_Click);
            // 
            // txtSillUsedExport
            // 
            this.structuresExtender.SetAttributeName(this.txtSillUsedExport, StringTable.LookupString(25662));
            this.structuresExtender.SetAttributeTypeName(this.txtSillUsedExport, StringTable.LookupString(32491));
            this.structuresExtender.SetBindPropertyName(this.txtSillUsedExport, StringTable.LookupString(32492));
            this.txtSillUsedExport.Location = new System.Drawing.Point(510, 92);
            this.txtSillUsedExport.Name = StringTable.LookupString(26052);
            this.txtSillUsedExport.Size = new System.Drawing.Size(88, 20);
            this.txtSillUsedExport.TabIndex = 11;
            // 
            // txtSillUsedColumn
            // 
            this.structuresExtender.SetAttributeName(this.txtSillUsedColumn, StringTable.LookupString(26064));
            this.structuresExtender.SetAttributeTypeName(this.txtSillUsedColumn, StringTable.LookupString(32190));
            this.structuresExtender.SetBindPropertyName(this.txtSillUsedColumn, StringTable.LookupString(32492));
            this.txtSillUsedColumn.Location = new System.Drawing.Point(438, 92);
            this.txtSillUsedColumn.Name = StringTable.LookupString(26083);
            this.txtSillUsedColumn.Size = new System.Drawing.Size(55, 20);
            this.txtSillUsedColumn.TabIndex = 10;
            // 
            // txtSillName
            // 
            this.structuresExtender.SetAttributeName(this.txtSillName, StringTable.LookupString(26092));
            this.structuresExtender.SetAttributeTypeName(this.txtSillName, StringTable.LookupString(32491));
            this.structuresExtender.SetBindPropertyName(this.txtSillName, StringTable.LookupString(32492));
            this.txtSillName.Location = new System.Drawing.Point(375, 92);
            this.txtSillName.Name = StringTable.LookupString(26100);
            this.txtSillName.Size = new System.Drawing.Size(52, 20);
            this.txtSillName.TabIndex = 9;
            // 
            // lblImportHeader
            // 
            this.lblImportHeader.AutoSize = true;
            this.lblImportHeader.Location = new System.Drawing.Point(586, 9);
            this.lblImportHeader.Name = StringTable.LookupString(25986);
            this.lblImportHeader.Size = new System.Drawing.Size(58, 13);
            this.lblImportHeader.TabIndex = 195;
            this.lblImportHeader.Text = StringTable.LookupString(32392);
            // 
            // lblExportHeader
            // 
            this.lblExportHeader.AutoSize = true;
            this.lblExportHeader.Location = new System.Drawing.Point(114, 9);
            this.lblExportHeader.Name = StringTable.LookupString(25994);
            this.lblExportHeader.Size = new System.Drawing.Size(59, 13);
            this.lblExportHeader.TabIndex = 194;
            this.lblExportHeader.Text = StringTable.LookupString(32211);
            // 
            // lblVerticalLine
            // 
            this.lblVerticalLine.BackColor = System.Drawing.Color.Black;
            this.lblVerticalLine.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblVerticalLine.Location = new System.Drawing.Point(363, 8);
            this.lblVerticalLine.Name = StringTable.LookupString(26002);
            this.lblVerticalLine.Size = new System.Drawing.Size(2, 240);
            this.lblVerticalLine.TabIndex = 193;
            // 
            // txtHingeUsedColumnName
            // 
            this.structuresExtender.SetAttributeName(this.txtHingeUsedColumnName, StringTable.LookupString(26010));
            this.structuresExtender.SetAttributeTypeName(this.txtHingeUsedColumnName, StringTable.LookupString(32491));
            this.structuresExtender.SetBindPropertyName(this.txtHingeUsedColumnName, StringTable.LookupString(32492));
            this.txtHingeUsedColumnName.Location = new System.Drawing.Point(693, 66);
            this.txtHingeUsedColumnName.Name = StringTable.LookupString(26017);
            this.txtHingeUsedColumnName.Size = new System.Drawing.Size(85, 20);
            this.txtHingeUsedColumnName.TabIndex = 7;
            // 
            // txtHingeUsedColumnNumber
            // 
            this.structuresExtender.SetAttributeName(this.txtHingeUsedColumnNumber, StringTable.LookupString(26030));
            this.structuresExtender.SetAttributeTypeName(this.txtHingeUsedColumnNumber, StringTable.LookupString(32190));
            this.structuresExtender.SetBindPropertyName(this.txtHingeUsedColumnNumber, StringTable.LookupString(32492));
            this.txtHingeUsedColumnNumber.Location = new System.Drawing.Point(636, 66);
            this.txtHingeUsedColumnNumber.Name = StringTable.LookupString(26039);
            this.txtHingeUsedColumnNumber.Size = new System.Drawing.Size(45, 20);
            this.txtHingeUsedColumnNumber.TabIndex = 6;
            // 
            // btnCopyHinge
            // 
            this.btnCopyHinge.Location = new System.Drawing.Point(601, 63);
            this.btnCopyHinge.Name = StringTable.LookupString(26046);
            this.btnCopyHinge.Size = new System.Drawing.Size(24, 23);
            this.btnCopyHinge.TabIndex = 5;
            this.btnCopyHinge.Text = StringTable.LookupString(32474);
            this.btnCopyHinge.UseVisualStyleBackColor = true;
            this.btnCopyHinge.Click += new System.EventHandler(this.btnCopyColumn_Click);
            // 
            // txtHingeUsedExport
            // 
            this.structuresExtender.SetAttributeName(this.txtHingeUsedExport, StringTable.LookupString(25930));
            this.structuresExtender.SetAttributeTypeName(this.txtHingeUsedExport, StringTable.LookupString(32491));
            this.structuresExtender.SetBindPropertyName(this.txtHingeUsedExport, StringTable.LookupString(32492));
            this.txtHingeUsedExport.Location = new System.Drawing.Point(510, 66);
            this.txtHingeUsedExport.Name = StringTable.LookupString(25936);
            this.txtHingeUsedExport.Size = new System.Drawing.Size(88, 20);
            this.txtHingeUsedExport.TabIndex = 4;
            // 
            // txtHingeUsedColumn
            // 
            this.structuresExtender.SetAttributeName(this.txtHingeUsedColumn, StringTable.LookupString(25948));
            this.structuresExtender.SetAttributeTypeName(this.txtHingeUsedColumn, StringTable.LookupString(32190));
            this.structuresExtender.SetBindPropertyName(this.txtHingeUsedColumn, StringTable.LookupString(32492));
            this.txtHingeUsedColumn.Location = new System.Drawing.Point(438, 66);
            this.txtHingeUsedColumn.Name = StringTable.LookupString(25967);
            this.txtHingeUsedColumn.Size = new System.Drawing.Size(55, 20);
            this.txtHingeUsedColumn.TabIndex = 3;
            // 
            // txtHingeName
            // 
            this.structuresExtender.SetAttributeName(this.txtHingeName, StringTable.LookupString(25976));
            this.structuresExtender.SetAttributeTypeName(this.txtHingeName, StringTable.LookupString(32491));
            this.structuresExtender.SetBindPropertyName(this.txtHingeName, StringTable.LookupString(32492));
            this.txtHingeName.Location = new System.Drawing.Point(375, 66);
            this.txtHingeName.Name = StringTable.LookupString(25856);
            this.txtHingeName.Size = new System.Drawing.Size(52, 20);
            this.txtHingeName.TabIndex = 2;
            // 
            // lblColumnNameHeader
            // 
            this.lblColumnNameHeader.AutoSize = true;
            this.lblColumnNameHeader.Location = new System.Drawing.Point(692, 33);
            this.lblColumnNameHeader.Name = StringTable.LookupString(25870);
            this.lblColumnNameHeader.Size = new System.Drawing.Size(73, 13);
            this.lblColumnNameHeader.TabIndex = 192;
            this.lblColumnNameHeader.Text = StringTable.LookupString(25878);
            // 
            // lblColumnNumberHeader
            // 
            this.lblColumnNumberHeader.AutoSize = true;
            this.lblColumnNumberHeader.Location = new System.Drawing.Point(633, 33);
            this.lblColumnNumberHeader.Name = StringTable.LookupString(25889);
            this.lblColumnNumberHeader.Size = new System.Drawing.Size(54, 13);
            this.lblColumnNumberHeader.TabIndex = 191;
            this.lblColumnNumberHeader.Text = StringTable.LookupString(25897);
            // 
            // lblExportAttributeHeader
            // 
            this.lblExportAttributeHeader.AutoSize = true;
            this.lblExportAttributeHeader.Location = new System.Drawing.Point(507, 33);
            this.lblExportAttributeHeader.Name = StringTable.LookupString(25910);
            this.lblExportAttributeHeader.Size = new System.Drawing.Size(66, 13);
            this.lblExportAttributeHeader.TabIndex = 189;
            this.lblExportAttributeHeader.Text = StringTable.LookupString(25918);
            // 
            // lblNameHeader
            // 
            this.lblNameHeader.AutoSize = true;
            this.lblNameHeader.Location = new System.Drawing.Point(374, 33);
            this.lblNameHeader.Name = StringTable.LookupString(26312);
            this.lblNameHeader.Size = new System.Drawing.Size(55, 13);
            this.lblNameHeader.TabIndex = 187;
            this.lblNameHeader.Text = StringTable.LookupString(26320);
            // 
            // lblColumnTypeHeader
            // 
            this.lblColumnTypeHeader.AutoSize = true;
            this.lblColumnTypeHeader.Location = new System.Drawing.Point(435, 33);
            this.lblColumnTypeHeader.Name = StringTable.LookupString(26332);
            this.lblColumnTypeHeader.Size = new System.Drawing.Size(71, 13);
            this.lblColumnTypeHeader.TabIndex = 188;
            this.lblColumnTypeHeader.Text = StringTable.LookupString(26340);
            // 
            // lblHorizontalLine
            // 
            this.lblHorizontalLine.BackColor = System.Drawing.Color.Black;
            this.lblHorizontalLine.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblHorizontalLine.Location = new System.Drawing.Point(6, 54);
            this.lblHorizontalLine.Name = StringTable.LookupString(26358);
            this.lblHorizontalLine.Size = new System.Drawing.Size(870, 2);
            this.lblHorizontalLine.TabIndex = 21;
            // 
            // lblCodeRow
            // 
            this.lblCodeRow.AutoSize = true;
            this.lblCodeRow.Location = new System.Drawing.Point(6, 190);
            this.lblCodeRow.Name = StringTable.LookupString(26366);
            this.lblCodeRow.Size = new System.Drawing.Size(52, 13);
            this.lblCodeRow.TabIndex = 20;
            this.lblCodeRow.Text = StringTable.LookupString(26246);
            // 
            // lblCodeType
            // 
            this.lblCodeType.AutoSize = true;
            this.lblCodeType.Location = new System.Drawing.Point(114, 190);
            this.lblCodeType.Name = StringTable.LookupString(26252);
            this.lblCodeType.Size = new System.Drawing.Size(39, 13);
            this.lblCodeType.TabIndex = 19;
            this.lblCodeType.Text = StringTable.LookupString(30689);
            // 
            // txtCode
            // 
            this.structuresExtender.SetAttributeName(this.txtCode, StringTable.LookupString(26260));
            this.structuresExtender.SetAttributeTypeName(this.txtCode, StringTable.LookupString(32491));
            this.structuresExtender.SetBindPropertyName(this.txtCode, StringTable.LookupString(32492));
            this.txtCode.Location = new System.Drawing.Point(242, 187);
            this.txtCode.Name = StringTable.LookupString(26274);
            this.txtCode.Size = new System.Drawing.Size(109, 20);
            this.txtCode.TabIndex = 30;
            // 
            // lblNotesRow
            // 
            this.lblNotesRow.AutoSize = true;
            this.lblNotesRow.Location = new System.Drawing.Point(6, 216);
            this.lblNotesRow.Name = StringTable.LookupString(26286);
            this.lblNotesRow.Size = new System.Drawing.Size(56, 13);
            this.lblNotesRow.TabIndex = 17;
            this.lblNotesRow.Text = StringTable.LookupString(26294);
            // 
            // lblNotesType
            // 
            this.lblNotesType.AutoSize = true;
            this.lblNotesType.Location = new System.Drawing.Point(114, 216);
            this.lblNotesType.Name = StringTable.LookupString(26179);
            this.lblNotesType.Size = new System.Drawing.Size(42, 13);
            this.lblNotesType.TabIndex = 16;
            this.lblNotesType.Text = StringTable.LookupString(30692);
            // 
            // txtNotes
            // 
            this.structuresExtender.SetAttributeName(this.txtNotes, StringTable.LookupString(26187));
            this.structuresExtender.SetAttributeTypeName(this.txtNotes, StringTable.LookupString(32491));
            this.structuresExtender.SetBindPropertyName(this.txtNotes, StringTable.LookupString(32492));
            this.txtNotes.Location = new System.Drawing.Point(242, 213);
            this.txtNotes.Name = StringTable.LookupString(26192);
            this.txtNotes.Size = new System.Drawing.Size(109, 20);
            this.txtNotes.TabIndex = 38;
            // 
            // lblLabelType
            // 
            this.lblLabelType.AutoSize = true;
            this.lblLabelType.Location = new System.Drawing.Point(114, 164);
            this.lblLabelType.Name = StringTable.LookupString(26211);
            this.lblLabelType.Size = new System.Drawing.Size(56, 13);
            this.lblLabelType.TabIndex = 11;
            this.lblLabelType.Text = StringTable.LookupString(30680);
            // 
            // txtLabel
            // 
            this.structuresExtender.SetAttributeName(this.txtLabel, StringTable.LookupString(26219));
            this.structuresExtender.SetAttributeTypeName(this.txtLabel, StringTable.LookupString(32491));
            this.structuresExtender.SetBindPropertyName(this.txtLabel, StringTable.LookupString(32492));
            this.txtLabel.Location = new System.Drawing.Point(242, 161);
            this.txtLabel.Name = StringTable.LookupString(26231);
            this.txtLabel.Size = new System.Drawing.Size(109, 20);
            this.txtLabel.TabIndex = 22;
            // 
            // lblLabelRow
            // 
            this.lblLabelRow.AutoSize = true;
            this.lblLabelRow.Location = new System.Drawing.Point(6, 164);
            this.lblLabelRow.Name = StringTable.LookupString(26113);
            this.lblLabelRow.Size = new System.Drawing.Size(68, 13);
            this.lblLabelRow.TabIndex = 9;
            this.lblLabelRow.Text = StringTable.LookupString(26122);
            // 
            // lblDescriptionType
            // 
            this.lblDescriptionType.AutoSize = true;
            this.lblDescriptionType.Location = new System.Drawing.Point(114, 95);
            this.lblDescriptionType.Name = StringTable.LookupString(26134);
            this.lblDescriptionType.Size = new System.Drawing.Size(84, 13);
            this.lblDescriptionType.TabIndex = 8;
            this.lblDescriptionType.Text = StringTable.LookupString(30668);
            // 
            // txtDescription
            // 
            this.structuresExtender.SetAttributeName(this.txtDescription, StringTable.LookupString(26143));
            this.structuresExtender.SetAttributeTypeName(this.txtDescription, StringTable.LookupString(32491));
            this.structuresExtender.SetBindPropertyName(this.txtDescription, StringTable.LookupString(32492));
            this.txtDescription.Location = new System.Drawing.Point(242, 92);
            this.txtDescription.Name = StringTable.LookupString(26154);
            this.txtDescription.Size = new System.Drawing.Size(109, 20);
            this.txtDescription.TabIndex = 8;
            // 
            // lblDescriptionRow
            // 
            this.lblDescriptionRow.AutoSize = true;
            this.lblDescriptionRow.Location = new System.Drawing.Point(6, 95);
            this.lblDescriptionRow.Name = StringTable.LookupString(26171);
            this.lblDescriptionRow.Size = new System.Drawing.Size(85, 13);
            this.lblDescriptionRow.TabIndex = 6;
            this.lblDescriptionRow.Text = StringTable.LookupString(26172);
            // 
            // lblReferenceType
            // 
            this.lblReferenceType.AutoSize = true;
            this.lblReferenceType.Location = new System.Drawing.Point(114, 69);
            this.lblReferenceType.Name = StringTable.LookupString(26579);
            this.lblReferenceType.Size = new System.Drawing.Size(88, 13);
            this.lblReferenceType.TabIndex = 5;
            this.lblReferenceType.Text = StringTable.LookupString(30656);
            // 
            // lblTypeHeader
            // 
            this.lblTypeHeader.AutoSize = true;
            this.lblTypeHeader.Location = new System.Drawing.Point(114, 33);
            this.lblTypeHeader.Name = StringTable.LookupString(26580);
            this.lblTypeHeader.Size = new System.Drawing.Size(117, 13);
            this.lblTypeHeader.TabIndex = 4;
            this.lblTypeHeader.Text = StringTable.LookupString(26589);
            // 
            // lblValueHeader
            // 
            this.lblValueHeader.AutoSize = true;
            this.lblValueHeader.Location = new System.Drawing.Point(242, 33);
            this.lblValueHeader.Name = StringTable.LookupString(26615);
            this.lblValueHeader.Size = new System.Drawing.Size(90, 13);
            this.lblValueHeader.TabIndex = 3;
            this.lblValueHeader.Text = StringTable.LookupString(26616);
            // 
            // txtReference
            // 
            this.structuresExtender.SetAttributeName(this.txtReference, StringTable.LookupString(26511));
            this.structuresExtender.SetAttributeTypeName(this.txtReference, StringTable.LookupString(32491));
            this.structuresExtender.SetBindPropertyName(this.txtReference, StringTable.LookupString(32492));
            this.txtReference.Location = new System.Drawing.Point(242, 66);
            this.txtReference.Name = StringTable.LookupString(26521);
            this.txtReference.Size = new System.Drawing.Size(109, 20);
            this.txtReference.TabIndex = 1;
            // 
            // lblReferenceRow
            // 
            this.lblReferenceRow.AutoSize = true;
            this.lblReferenceRow.Location = new System.Drawing.Point(6, 69);
            this.lblReferenceRow.Name = StringTable.LookupString(26537);
            this.lblReferenceRow.Size = new System.Drawing.Size(87, 13);
            this.lblReferenceRow.TabIndex = 1;
            this.lblReferenceRow.Text = StringTable.LookupString(26546);
            // 
            // lblRowHeader
            // 
            this.lblRowHeader.AutoSize = true;
            this.lblRowHeader.Location = new System.Drawing.Point(6, 33);
            this.lblRowHeader.Name = StringTable.LookupString(26433);
            this.lblRowHeader.Size = new System.Drawing.Size(97, 13);
            this.lblRowHeader.TabIndex = 0;
            this.lblRowHeader.Text = StringTable.LookupString(26442);
            // 
            // tabResults
            // 
            this.tabResults.Controls.Add(this.cbLocked);
            this.tabResults.Controls.Add(this.lblLocked);
            this.tabResults.Controls.Add(this.cbFormat);
            this.tabResults.Controls.Add(this.lblFormat);
            this.tabResults.Controls.Add(this.cbMirrored);
            this.tabResults.Controls.Add(this.lblMirrored);
            this.tabResults.Location = new System.Drawing.Point(4, 22);
            this.tabResults.Name = StringTable.LookupString(26456);
            this.tabResults.Padding = new System.Windows.Forms.Padding(3);
            this.tabResults.Size = new System.Drawing.Size(885, 297);
            this.tabResults.TabIndex = 4;
            this.tabResults.Text = StringTable.LookupString(26477);
            this.tabResults.UseVisualStyleBackColor = true;
            // 
            // cbLocked
            // 
            this.structuresExtender.SetAttributeName(this.cbLocked, StringTable.LookupString(26371));
            this.structuresExtender.SetAttributeTypeName(this.cbLocked, StringTable.LookupString(32190));
            this.structuresExtender.SetBindPropertyName(this.cbLocked, StringTable.LookupString(32070));
            this.cbLocked.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLocked.FormattingEnabled = true;
            this.cbLocked.Items.AddRange(new object[] {
            StringTable.LookupString(32422),
            StringTable.LookupString(32429)});
            this.cbLocked.Location = new System.Drawing.Point(168, 84);
            this.cbLocked.Name = StringTable.LookupString(26382);
            this.cbLocked.Size = new System.Drawing.Size(106, 21);
            this.cbLocked.TabIndex = 3;
            // 
            // lblLocked
            // 
            this.lblLocked.AutoSize = true;
            this.lblLocked.Location = new System.Drawing.Point(17, 87);
            this.lblLocked.Name = StringTable.LookupString(26393);
            this.lblLocked.Size = new System.Drawing.Size(94, 13);
            this.lblLocked.TabIndex = 70;
            this.lblLocked.Text = StringTable.LookupString(26401);
            // 
            // cbFormat
            // 
            this.structuresExtender.SetAttributeName(this.cbFormat, StringTable.LookupString(26422));
            this.structuresExtender.SetAttributeTypeName(this.cbFormat, StringTable.LookupString(32190));
            this.structuresExtender.SetBindPropertyName(this.cbFormat, StringTable.LookupString(32070));
            this.cbFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFormat.FormattingEnabled = true;
            this.cbFormat.Items.AddRange(new object[] {
            StringTable.LookupString(26428),
            StringTable.LookupString(24779),
            StringTable.LookupString(24785)});
            this.cbFormat.Location = new System.Drawing.Point(168, 54);
            this.cbFormat.Name = StringTable.LookupString(24798);
            this.cbFormat.Size = new System.Drawing.Size(106, 21);
            this.cbFormat.TabIndex = 2;
            // 
            // lblFormat
            // 
            this.lblFormat.AutoSize = true;
            this.lblFormat.Location = new System.Drawing.Point(17, 57);
            this.lblFormat.Name = StringTable.LookupString(24804);
            this.lblFormat.Size = new System.Drawing.Size(114, 13);
            this.lblFormat.TabIndex = 68;
            this.lblFormat.Text = StringTable.LookupString(24812);
            // 
            // cbMirrored
            // 
            this.structuresExtender.SetAttributeName(this.cbMirrored, StringTable.LookupString(24711));
            this.structuresExtender.SetAttributeTypeName(this.cbMirrored, StringTable.LookupString(32190));
            this.structuresExtender.SetBindPropertyName(this.cbMirrored, StringTable.LookupString(32070));
            this.cbMirrored.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMirrored.FormattingEnabled = true;
            this.cbMirrored.Items.AddRange(new object[] {
            StringTable.LookupString(32429),
            StringTable.LookupString(32422)});
            this.cbMirrored.Location = new System.Drawing.Point(168, 24);
            this.cbMirrored.Name = StringTable.LookupString(24719);
            this.cbMirrored.Size = new System.Drawing.Size(106, 21);
            this.cbMirrored.TabIndex = 1;
            this.cbMirrored.SelectedIndexChanged += new System.EventHandler(this.cbMirrored_SelectedIndexChanged);
            // 
            // lblMirrored
            // 
            this.lblMirrored.AutoSize = true;
            this.lblMirrored.Location = new System.Drawing.Point(17, 27);
            this.lblMirrored.Name = StringTable.LookupString(24727);
            this.lblMirrored.Size = new System.Drawing.Size(76, 13);
            this.lblMirrored.TabIndex = 66;
            this.lblMirrored.Text = StringTable.LookupString(24735);
            // 
            // tabAbout
            // 
            this.tabAbout.Controls.Add(this.lblVersion);
            this.tabAbout.Controls.Add(this.lblVersionCaption);
            this.tabAbout.Controls.Add(this.lblProductName);
            this.tabAbout.Controls.Add(this.pictureLogo);
            this.tabAbout.Location = new System.Drawing.Point(4, 22);
            this.tabAbout.Name = StringTable.LookupString(24745);
            this.tabAbout.Padding = new System.Windows.Forms.Padding(3);
            this.tabAbout.Size = new System.Drawing.Size(885, 297);
            this.tabAbout.TabIndex = 1;
            this.tabAbout.Text = StringTable.LookupString(24752);
            this.tabAbout.UseVisualStyleBackColor = true;
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new System.Drawing.Point(190, 14);
            this.lblVersion.Name = StringTable.LookupString(24765);
            this.lblVersion.Size = new System.Drawing.Size(16, 13);
            this.lblVersion.TabIndex = 4;
            this.lblVersion.Text = StringTable.LookupString(32474);
            // 
            // lblVersionCaption
            // 
            this.lblVersionCaption.AutoSize = true;
            this.lblVersionCaption.Location = new System.Drawing.Point(93, 14);
            this.lblVersionCaption.Name = StringTable.LookupString(24648);
            this.lblVersionCaption.Size = new System.Drawing.Size(61, 13);
            this.lblVersionCaption.TabIndex = 2;
            this.lblVersionCaption.Text = StringTable.LookupString(24656);
            // 
            // lblProductName
            // 
            this.lblProductName.AutoSize = true;
            this.lblProductName.Location = new System.Drawing.Point(35, 14);
            this.lblProductName.Name = StringTable.LookupString(24669);
            this.lblProductName.Size = new System.Drawing.Size(52, 13);
            this.lblProductName.TabIndex = 1;
            this.lblProductName.Text = StringTable.LookupString(24678);
            // 
            // pictureLogo
            // 
            this.pictureLogo.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.LookupString(24684))));
            this.pictureLogo.Location = new System.Drawing.Point(15, 30);
            this.pictureLogo.Name = StringTable.LookupString(24583);
            this.pictureLogo.Size = new System.Drawing.Size(155, 155);
            this.pictureLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureLogo.TabIndex = 0;
            this.pictureLogo.TabStop = false;
            // 
            // backgroundWorkerExport
            // 
            this.backgroundWorkerExport.WorkerReportsProgress = true;
            this.backgroundWorkerExport.WorkerSupportsCancellation = true;
            this.backgroundWorkerExport.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerExport_DoWork);
            this.backgroundWorkerExport.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorkerExport_ProgressChanged);
            this.backgroundWorkerExport.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerExport_RunWorkerCompleted);
            // 
            // winSaveKozijnDialog
            // 
            this.winSaveKozijnDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.winSaveKozijnDialog_FileOk);
            // 
            // backgroundWorkerImport
            // 
            this.backgroundWorkerImport.WorkerReportsProgress = true;
            this.backgroundWorkerImport.WorkerSupportsCancellation = true;
            this.backgroundWorkerImport.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerImport_DoWork);
            this.backgroundWorkerImport.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorkerImport_ProgressChanged);
            this.backgroundWorkerImport.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerImport_RunWorkerCompleted);
            // 
            // MainForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(899, 359);
            this.Controls.Add(this.tableLayoutMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.LookupString(30043))));
            this.Name = StringTable.LookupString(24592);
            this.Text = StringTable.LookupString(30628);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.tableLayoutMain.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.tabExport.ResumeLayout(false);
            this.tabExport.PerformLayout();
            this.grpExportFile.ResumeLayout(false);
            this.grpExportFile.PerformLayout();
            this.tabImport.ResumeLayout(false);
            this.tabImport.PerformLayout();
            this.grpImportFile.ResumeLayout(false);
            this.grpImportFile.PerformLayout();
            this.tabAttributes.ResumeLayout(false);
            this.tabAttributes.PerformLayout();
            this.tabResults.ResumeLayout(false);
            this.tabResults.PerformLayout();
            this.tabAbout.ResumeLayout(false);
            this.tabAbout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureLogo)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutMain;
        private Tekla.Structures.Dialog.UIControls.SaveLoad saveLoad;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabExport;
        private System.Windows.Forms.TabPage tabAbout;
        private System.Windows.Forms.Button btnCloseExport;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Label lblVersionCaption;
        private System.Windows.Forms.Label lblProductName;
        private System.Windows.Forms.PictureBox pictureLogo;
        private System.ComponentModel.BackgroundWorker backgroundWorkerExport;
        private System.Windows.Forms.TabPage tabAttributes;
        private System.Windows.Forms.Label lblNotesRow;
        private System.Windows.Forms.Label lblNotesType;
        private System.Windows.Forms.TextBox txtNotes;
        private System.Windows.Forms.Label lblLabelType;
        private System.Windows.Forms.TextBox txtLabel;
        private System.Windows.Forms.Label lblLabelRow;
        private System.Windows.Forms.Label lblDescriptionType;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.Label lblDescriptionRow;
        private System.Windows.Forms.Label lblReferenceType;
        private System.Windows.Forms.Label lblTypeHeader;
        private System.Windows.Forms.Label lblValueHeader;
        private System.Windows.Forms.TextBox txtReference;
        private System.Windows.Forms.Label lblReferenceRow;
        private System.Windows.Forms.Label lblRowHeader;
        private System.Windows.Forms.GroupBox grpExportFile;
        private System.Windows.Forms.Button btnSetKozijnSavePath;
        private System.Windows.Forms.TextBox txtKozSavePathEntry;
        private System.Windows.Forms.SaveFileDialog winSaveKozijnDialog;
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.Label lblCodeRow;
        private System.Windows.Forms.Label lblCodeType;
        private System.Windows.Forms.ComboBox cbExportMod;
        private System.Windows.Forms.Label lblExportMod;
        private System.Windows.Forms.ProgressBar progressBarExport;
        private System.Windows.Forms.Label lblExpCounter;
        private System.Windows.Forms.Label lblExportStatus;
        private System.Windows.Forms.TabPage tabImport;
        private System.Windows.Forms.Button btnCloseImport;
        private System.Windows.Forms.Label lblImportStatus;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.Label lblImpCounter;
        private System.Windows.Forms.ProgressBar progressBarImport;
        private System.Windows.Forms.GroupBox grpImportFile;
        private System.Windows.Forms.Button btnSetKozijnPath;
        private System.Windows.Forms.TextBox txtAttributeFileEntry;
        private System.ComponentModel.BackgroundWorker backgroundWorkerImport;
        private System.Windows.Forms.HelpProvider helpProvider;
        private System.Windows.Forms.Label lblPartTypesFilter;
        private System.Windows.Forms.ComboBox cbPartTypesFilter;
        private System.Windows.Forms.TextBox txtAttributeFileName;
        private System.Windows.Forms.TextBox txtAttributeFileVersion;
        private System.Windows.Forms.Label lblAttributeFileName;
        private System.Windows.Forms.Label lblAttributeFileVersion;
        private System.Windows.Forms.ComboBox cbSubAssemblies;
        private System.Windows.Forms.Label lblSubAssemblies;
        private System.Windows.Forms.TextBox txtHeadUsedColumnName;
        private System.Windows.Forms.TextBox txtHeadUsedColumnNumber;
        private System.Windows.Forms.Button btnCopyHead;
        private System.Windows.Forms.TextBox txtHeadUsedExport;
        private System.Windows.Forms.TextBox txtHeadUsedColumn;
        private System.Windows.Forms.TextBox txtHeadName;
        private System.Windows.Forms.Label lblHeadRow;
        private System.Windows.Forms.TextBox txtHandleUsedColumnName;
        private System.Windows.Forms.TextBox txtHandleUsedColumnNumber;
        private System.Windows.Forms.Button btnCopyHandle;
        private System.Windows.Forms.TextBox txtHandleUsedExport;
        private System.Windows.Forms.TextBox txtHandleUsedColumn;
        private System.Windows.Forms.TextBox txtHandleName;
        private System.Windows.Forms.TextBox txtOuterFrameUsedColumnName;
        private System.Windows.Forms.TextBox txtOuterFrameUsedColumnNumber;
        private System.Windows.Forms.Button btnCopyOuterFrame;
        private System.Windows.Forms.TextBox txtOuterFrameUsedExport;
        private System.Windows.Forms.TextBox txtOuterFrameUsedColumn;
        private System.Windows.Forms.TextBox txtOuterFrameName;
        private System.Windows.Forms.TextBox txtInnerFrameUsedColumnName;
        private System.Windows.Forms.TextBox txtInnerFrameUsedColumnNumber;
        private System.Windows.Forms.Button btnCopyInnerFrame;
        private System.Windows.Forms.TextBox txtInnerFrameUsedExport;
        private System.Windows.Forms.TextBox txtInnerFrameUsedColumn;
        private System.Windows.Forms.TextBox txtInnerFrameName;
        private System.Windows.Forms.TextBox txtSillUsedColumnName;
        private System.Windows.Forms.TextBox txtSillUsedColumnNumber;
        private System.Windows.Forms.Button btnCopySill;
        private System.Windows.Forms.TextBox txtSillUsedExport;
        private System.Windows.Forms.TextBox txtSillUsedColumn;
        private System.Windows.Forms.TextBox txtSillName;
        private System.Windows.Forms.Label lblImportHeader;
        private System.Windows.Forms.Label lblExportHeader;
        private System.Windows.Forms.Label lblVerticalLine;
        private System.Windows.Forms.TextBox txtHingeUsedColumnName;
        private System.Windows.Forms.TextBox txtHingeUsedColumnNumber;
        private System.Windows.Forms.Button btnCopyHinge;
        private System.Windows.Forms.TextBox txtHingeUsedExport;
        private System.Windows.Forms.TextBox txtHingeUsedColumn;
        private System.Windows.Forms.TextBox txtHingeName;
        private System.Windows.Forms.Label lblColumnNameHeader;
        private System.Windows.Forms.Label lblColumnNumberHeader;
        private System.Windows.Forms.Label lblExportAttributeHeader;
        private System.Windows.Forms.Label lblNameHeader;
        private System.Windows.Forms.Label lblColumnTypeHeader;
        private System.Windows.Forms.Label lblHorizontalLine;
        private System.Windows.Forms.Label lblHeadType;
        private System.Windows.Forms.TextBox txtHeadValue;
        private System.Windows.Forms.Label lblDefaultHeader;
        private System.Windows.Forms.TextBox txtHandleDefault;
        private System.Windows.Forms.TextBox txtOuterFrameDefault;
        private System.Windows.Forms.TextBox txtInnerFrameDefault;
        private System.Windows.Forms.ComboBox cbIncludeHeaders;
        private System.Windows.Forms.Label lblIncludeHeaders;
        private System.Windows.Forms.Label lblOffsetZ;
        private System.Windows.Forms.Label lblOffsetY;
        private System.Windows.Forms.Label lblOffsetX;
        private System.Windows.Forms.Label lblGlazed;
        private System.Windows.Forms.Label lblWidth;
        private System.Windows.Forms.TextBox txtOffsetY;
        private System.Windows.Forms.TextBox txtOffsetZ;
        private System.Windows.Forms.TextBox txtOffsetX;
        private System.Windows.Forms.Label lblOffsets;
        private System.Windows.Forms.ComboBox cbGlazed;
        private System.Windows.Forms.TextBox txtDepth;
        private System.Windows.Forms.TextBox txtHeight;
        private System.Windows.Forms.TextBox txtWidth;
        private System.Windows.Forms.Label lblDepth;
        private System.Windows.Forms.Label lblHeight;
        private System.Windows.Forms.ComboBox cbImportEnabled;
        private System.Windows.Forms.Label lblImportEnabledInfo;
        private System.Windows.Forms.Label lblImportEnabled;
        private System.Windows.Forms.ComboBox cbExportEnabled;
        private System.Windows.Forms.Label lblExportEnabled;
        private System.Windows.Forms.TabPage tabResults;
        private System.Windows.Forms.ComboBox cbLocked;
        private System.Windows.Forms.Label lblLocked;
        private System.Windows.Forms.ComboBox cbFormat;
        private System.Windows.Forms.Label lblFormat;
        private System.Windows.Forms.ComboBox cbMirrored;
        private System.Windows.Forms.Label lblMirrored;
    }
}
