using System.ComponentModel;
using System.Windows.Forms;
using Tekla.Structures.Dialog.UIControls;

namespace CS_Slab_dimensioning_DR060
{
    partial class MainDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainDialog));
            this.saveLoad = new SaveLoad();
            this.helpProvider = new HelpProvider();
            this.cancelButton = new Button();
            this.gridTab = new TabPage();
            this.versionLabel = new Label();
            this.gridLongLabel = new Label();
            this.gridTranLabel = new Label();
            this.logoPicture = new PictureBox();
            this.partTab = new TabPage();
            this.partTranGroupNumBox = new TextBox();
            this.partLongGroupNumBox = new TextBox();
            this.groupNumLabel = new Label();
            this.groupPropertyLabel = new Label();
            this.partTranGroupLocBox = new ComboBox();
            this.partTranGroupPropBox = new ComboBox();
            this.partLongGroupLocBox = new ComboBox();
            this.partLongGroupPropBox = new ComboBox();
            this.lowerTextBox = new TextBox();
            this.partTranEliminValueLabel = new Label();
            this.neighbourFilterLabel = new Label();
            this.neighbourBox = new ComboBox();
            this.gridCombineCheck = new ComboBox();
            this.gridCombineLabel = new Label();
            this.middleTextBox = new TextBox();
            this.partTranConsiderValueBox = new TextBox();
            this.bottomTextBox = new TextBox();
            this.partLongConsiderValueBox = new TextBox();
            this.partTranAlignLabel = new Label();
            this.partLongAlignLabel = new Label();
            this.middleCombo = new ComboBox();
            this.lowerCombo = new ComboBox();
            this.partTranPlaysLabel = new Label();
            this.bottomCombo = new ComboBox();
            this.partLongEliminateCheck = new ComboBox();
            this.partLongPlaysBox = new ComboBox();
            this.partLongPlaysLabel = new Label();
            this.partTranValueLabel = new Label();
            this.partTranPlaysBox = new ComboBox();
            this.partTranEliminLabel = new Label();
            this.neighbourLabel = new Label();
            this.gridLongCheck = new ComboBox();
            this.gridTranCheck = new ComboBox();
            this.gridTranLocationBox = new ComboBox();
            this.gridLongLocationBox = new ComboBox();
            this.gridTranPropertyBox = new ComboBox();
            this.gridLongPropertyBox = new ComboBox();
            this.gridLocationLabel = new Label();
            this.gridPropertyLabel = new Label();
            this.gridDimensionCheck = new ComboBox();
            this.gridPlaysBox = new ComboBox();
            this.partTranCheck = new ComboBox();
            this.partTranLabel = new Label();
            this.partLongLabel = new Label();
            this.partLongPropertyLabel = new Label();
            this.partTranLocationBox = new ComboBox();
            this.partLongLocationBox = new ComboBox();
            this.partTranPropertyBox = new ComboBox();
            this.partLongPropertyBox = new ComboBox();
            this.partLongLocationLabel = new Label();
            this.partTranLocationLabel = new Label();
            this.partDimensionCheck = new ComboBox();
            this.partLongGroupLabel = new Label();
            this.partTranGroupLabel = new Label();
            this.gridMaxDistanceBox = new TextBox();
            this.groupLabel = new Label();
            this.progressBar = new ProgressBar();
            this.mainTabControl = new TabControl();
            this.markTab = new TabPage();
            this.suffixCheckLabel = new Label();
            this.prefixLengthBox = new ComboBox();
            this.prefixNumberLabel = new Label();
            this.prefixNumberBox = new ComboBox();
            this.markLongBox = new ComboBox();
            this.markLongLabel = new Label();
            this.markTranBox = new ComboBox();
            this.markTranLabel = new Label();
            this.markTextLong = new TextBox();
            this.markTextTran = new TextBox();
            this.markCombo = new ComboBox();
            this.markComboLabel = new Label();
            this.markSizeBox = new ComboBox();
            this.markSizeLabel = new Label();
            this.markCodeBox = new ComboBox();
            this.markCodeLabel = new Label();
            this.markTypeBox = new ComboBox();
            this.markTypeLabel = new Label();
            this.markLengthBox = new ComboBox();
            this.markLengthLabel = new Label();
            this.markAddButton = new Button();
            this.markRemoveButton = new Button();
            this.markUpButton = new Button();
            this.markDownButton = new Button();
            this.markSourceList = new ListBox();
            this.markDestList = new ListBox();
            this.createPrefixCheck = new ComboBox();
            this.prefixLabel = new Label();
            this.prefixAddButton = new Button();
            this.prefixDeleteButton = new Button();
            this.prefixUpButton = new Button();
            this.prefixDownButton = new Button();
            this.markList = new ListBox();
            this.markAvailableList = new ListBox();
            this.prefixLengthLabel = new Label();
            this.prefixNumLabel = new Label();
            this.prefixStdLabel = new Label();
            this.suffixLabel = new Label();
            this.suffixCombo = new ComboBox();
            this.runButton = new Button();
            this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.loadTimer = new System.Windows.Forms.Timer(this.components);
            this.gridTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logoPicture)).BeginInit();
            this.partTab.SuspendLayout();
            this.mainTabControl.SuspendLayout();
            this.markTab.SuspendLayout();
            this.SuspendLayout();
            // 
            // saveLoad
            // 
            this.structuresExtender.SetAttributeName(this.saveLoad, null);
            this.structuresExtender.SetAttributeTypeName(this.saveLoad, null);
            this.saveLoad.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.structuresExtender.SetBindPropertyName(this.saveLoad, null);
            this.saveLoad.Dock = System.Windows.Forms.DockStyle.Top;
            this.saveLoad.HelpFileType = SaveLoad.HelpFileTypeEnum.General;
            this.saveLoad.HelpKeyword = "";
            this.saveLoad.HelpUrl = "";
            this.saveLoad.Location = new System.Drawing.Point(0, 0);
            this.saveLoad.Name = StringResources.GetString(75681);
            this.saveLoad.SaveAsText = "";
            this.saveLoad.Size = new System.Drawing.Size(654, 47);
            this.saveLoad.TabIndex = 21;
            this.saveLoad.UserDefinedHelpFilePath = null;
            this.saveLoad.AttributesLoaded += new System.EventHandler(this.StartRefreshTimer);
            // 
            // cancelButton
            // 
            this.structuresExtender.SetAttributeName(this.cancelButton, null);
            this.structuresExtender.SetAttributeTypeName(this.cancelButton, null);
            this.structuresExtender.SetBindPropertyName(this.cancelButton, null);
            this.cancelButton.Location = new System.Drawing.Point(557, 485);
            this.cancelButton.Name = StringResources.GetString(75711);
            this.cancelButton.Size = new System.Drawing.Size(80, 25);
            this.cancelButton.TabIndex = 28;
            this.cancelButton.Text = StringResources.GetString(72614);
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.ActivateMainWindowAndClose);
            // 
            // gridTab
            // 
            this.structuresExtender.SetAttributeName(this.gridTab, null);
            this.structuresExtender.SetAttributeTypeName(this.gridTab, null);
            this.structuresExtender.SetBindPropertyName(this.gridTab, null);
            this.gridTab.Controls.Add(this.versionLabel);
            this.gridTab.Controls.Add(this.gridLongLabel);
            this.gridTab.Controls.Add(this.gridTranLabel);
            this.gridTab.Controls.Add(this.logoPicture);
            this.gridTab.Location = new System.Drawing.Point(4, 22);
            this.gridTab.Name = StringResources.GetString(75657);
            this.gridTab.Size = new System.Drawing.Size(646, 383);
            this.gridTab.TabIndex = 5;
            this.gridTab.Text = StringResources.GetString(75675);
            this.gridTab.UseVisualStyleBackColor = true;
            // 
            // versionLabel
            // 
            this.structuresExtender.SetAttributeName(this.versionLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.versionLabel, null);
            this.versionLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.versionLabel, null);
            this.versionLabel.Location = new System.Drawing.Point(184, 14);
            this.versionLabel.Name = StringResources.GetString(75670);
            this.versionLabel.Size = new System.Drawing.Size(0, 13);
            this.versionLabel.TabIndex = 11;
            // 
            // gridLongLabel
            // 
            this.structuresExtender.SetAttributeName(this.gridLongLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.gridLongLabel, null);
            this.gridLongLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.gridLongLabel, null);
            this.gridLongLabel.Location = new System.Drawing.Point(93, 14);
            this.gridLongLabel.Name = StringResources.GetString(75745);
            this.gridLongLabel.Size = new System.Drawing.Size(61, 13);
            this.gridLongLabel.TabIndex = 10;
            this.gridLongLabel.Text = StringResources.GetString(75769);
            // 
            // gridTranLabel
            // 
            this.structuresExtender.SetAttributeName(this.gridTranLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.gridTranLabel, null);
            this.gridTranLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.gridTranLabel, null);
            this.gridTranLabel.Location = new System.Drawing.Point(35, 14);
            this.gridTranLabel.Name = StringResources.GetString(74468);
            this.gridTranLabel.Size = new System.Drawing.Size(52, 13);
            this.gridTranLabel.TabIndex = 9;
            this.gridTranLabel.Text = StringResources.GetString(75764);
            // 
            // logoPicture
            // 
            this.structuresExtender.SetAttributeName(this.logoPicture, null);
            this.structuresExtender.SetAttributeTypeName(this.logoPicture, null);
            this.structuresExtender.SetBindPropertyName(this.logoPicture, null);
            this.logoPicture.Image = ((System.Drawing.Image)(resources.GetObject(StringResources.GetString(74302))));
            this.logoPicture.Location = new System.Drawing.Point(15, 30);
            this.logoPicture.Name = StringResources.GetString(74243);
            this.logoPicture.Size = new System.Drawing.Size(155, 155);
            this.logoPicture.SizeMode = PictureBoxSizeMode.Zoom;
            this.logoPicture.TabIndex = 6;
            this.logoPicture.TabStop = false;
            // 
            // partTab
            // 
            this.structuresExtender.SetAttributeName(this.partTab, null);
            this.structuresExtender.SetAttributeTypeName(this.partTab, null);
            this.structuresExtender.SetBindPropertyName(this.partTab, null);
            this.partTab.Controls.Add(this.partTranGroupNumBox);
            this.partTab.Controls.Add(this.partLongGroupNumBox);
            this.partTab.Controls.Add(this.groupNumLabel);
            this.partTab.Controls.Add(this.groupPropertyLabel);
            this.partTab.Controls.Add(this.partTranGroupLocBox);
            this.partTab.Controls.Add(this.partTranGroupPropBox);
            this.partTab.Controls.Add(this.partLongGroupLocBox);
            this.partTab.Controls.Add(this.partLongGroupPropBox);
            this.partTab.Controls.Add(this.lowerTextBox);
            this.partTab.Controls.Add(this.partTranEliminValueLabel);
            this.partTab.Controls.Add(this.neighbourFilterLabel);
            this.partTab.Controls.Add(this.neighbourBox);
            this.partTab.Controls.Add(this.gridCombineCheck);
            this.partTab.Controls.Add(this.gridCombineLabel);
            this.partTab.Controls.Add(this.middleTextBox);
            this.partTab.Controls.Add(this.partTranConsiderValueBox);
            this.partTab.Controls.Add(this.bottomTextBox);
            this.partTab.Controls.Add(this.partLongConsiderValueBox);
            this.partTab.Controls.Add(this.partTranAlignLabel);
            this.partTab.Controls.Add(this.partLongAlignLabel);
            this.partTab.Controls.Add(this.middleCombo);
            this.partTab.Controls.Add(this.lowerCombo);
            this.partTab.Controls.Add(this.partTranPlaysLabel);
            this.partTab.Controls.Add(this.bottomCombo);
            this.partTab.Controls.Add(this.partLongEliminateCheck);
            this.partTab.Controls.Add(this.partLongPlaysBox);
            this.partTab.Controls.Add(this.partLongPlaysLabel);
            this.partTab.Controls.Add(this.partTranValueLabel);
            this.partTab.Controls.Add(this.partTranPlaysBox);
            this.partTab.Controls.Add(this.partTranEliminLabel);
            this.partTab.Controls.Add(this.neighbourLabel);
            this.partTab.Controls.Add(this.gridLongCheck);
            this.partTab.Controls.Add(this.gridTranCheck);
            this.partTab.Controls.Add(this.gridTranLocationBox);
            this.partTab.Controls.Add(this.gridLongLocationBox);
            this.partTab.Controls.Add(this.gridTranPropertyBox);
            this.partTab.Controls.Add(this.gridLongPropertyBox);
            this.partTab.Controls.Add(this.gridLocationLabel);
            this.partTab.Controls.Add(this.gridPropertyLabel);
            this.partTab.Controls.Add(this.gridDimensionCheck);
            this.partTab.Controls.Add(this.gridPlaysBox);
            this.partTab.Controls.Add(this.partTranCheck);
            this.partTab.Controls.Add(this.partTranLabel);
            this.partTab.Controls.Add(this.partLongLabel);
            this.partTab.Controls.Add(this.partLongPropertyLabel);
            this.partTab.Controls.Add(this.partTranLocationBox);
            this.partTab.Controls.Add(this.partLongLocationBox);
            this.partTab.Controls.Add(this.partTranPropertyBox);
            this.partTab.Controls.Add(this.partLongPropertyBox);
            this.partTab.Controls.Add(this.partLongLocationLabel);
            this.partTab.Controls.Add(this.partTranLocationLabel);
            this.partTab.Controls.Add(this.partDimensionCheck);
            this.partTab.Controls.Add(this.partLongGroupLabel);
            this.partTab.Controls.Add(this.partTranGroupLabel);
            this.partTab.Controls.Add(this.gridMaxDistanceBox);
            this.partTab.Location = new System.Drawing.Point(4, 22);
            this.partTab.Name = StringResources.GetString(75714);
            this.partTab.Padding = new Padding(3);
            this.partTab.Size = new System.Drawing.Size(646, 383);
            this.partTab.TabIndex = 0;
            this.partTab.Text = StringResources.GetString(75730);
            this.partTab.UseVisualStyleBackColor = true;
            // 
            // partTranGroupNumBox
            // 
            this.structuresExtender.SetAttributeName(this.partTranGroupNumBox, StringResources.GetString(75564));
            this.structuresExtender.SetAttributeTypeName(this.partTranGroupNumBox, StringResources.GetString(75583));
            this.structuresExtender.SetBindPropertyName(this.partTranGroupNumBox, StringResources.GetString(17123));
            this.partTranGroupNumBox.Location = new System.Drawing.Point(303, 175);
            this.partTranGroupNumBox.Name = StringResources.GetString(75575);
            this.partTranGroupNumBox.Size = new System.Drawing.Size(61, 20);
            this.partTranGroupNumBox.TabIndex = 131;
            // 
            // partLongGroupNumBox
            // 
            this.structuresExtender.SetAttributeName(this.partLongGroupNumBox, StringResources.GetString(75551));
            this.structuresExtender.SetAttributeTypeName(this.partLongGroupNumBox, StringResources.GetString(75583));
            this.structuresExtender.SetBindPropertyName(this.partLongGroupNumBox, StringResources.GetString(17123));
            this.partLongGroupNumBox.Location = new System.Drawing.Point(303, 53);
            this.partLongGroupNumBox.Name = StringResources.GetString(75630);
            this.partLongGroupNumBox.Size = new System.Drawing.Size(61, 20);
            this.partLongGroupNumBox.TabIndex = 130;
            // 
            // groupNumLabel
            // 
            this.structuresExtender.SetAttributeName(this.groupNumLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.groupNumLabel, null);
            this.groupNumLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.groupNumLabel, null);
            this.groupNumLabel.Location = new System.Drawing.Point(223, 178);
            this.groupNumLabel.Name = StringResources.GetString(75638);
            this.groupNumLabel.Size = new System.Drawing.Size(87, 13);
            this.groupNumLabel.TabIndex = 129;
            this.groupNumLabel.Text = StringResources.GetString(75598);
            // 
            // groupPropertyLabel
            // 
            this.structuresExtender.SetAttributeName(this.groupPropertyLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.groupPropertyLabel, null);
            this.groupPropertyLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.groupPropertyLabel, null);
            this.groupPropertyLabel.Location = new System.Drawing.Point(223, 56);
            this.groupPropertyLabel.Name = StringResources.GetString(75615);
            this.groupPropertyLabel.Size = new System.Drawing.Size(87, 13);
            this.groupPropertyLabel.TabIndex = 128;
            this.groupPropertyLabel.Text = StringResources.GetString(75598);
            // 
            // partTranGroupLocBox
            // 
            this.structuresExtender.SetAttributeName(this.partTranGroupLocBox, StringResources.GetString(75607));
            this.structuresExtender.SetAttributeTypeName(this.partTranGroupLocBox, StringResources.GetString(75583));
            this.structuresExtender.SetBindPropertyName(this.partTranGroupLocBox, StringResources.GetString(75430));
            this.partTranGroupLocBox.FormattingEnabled = true;
            this.partTranGroupLocBox.Items.AddRange(new object[] {
            StringResources.GetString(75440),
            StringResources.GetString(75404),
            StringResources.GetString(75417)});
            this.partTranGroupLocBox.Location = new System.Drawing.Point(518, 175);
            this.partTranGroupLocBox.Name = StringResources.GetString(75499);
            this.partTranGroupLocBox.Size = new System.Drawing.Size(100, 21);
            this.partTranGroupLocBox.TabIndex = 127;
            // 
            // partTranGroupPropBox
            // 
            this.structuresExtender.SetAttributeName(this.partTranGroupPropBox, StringResources.GetString(75516));
            this.structuresExtender.SetAttributeTypeName(this.partTranGroupPropBox, StringResources.GetString(75468));
            this.structuresExtender.SetBindPropertyName(this.partTranGroupPropBox, StringResources.GetString(17123));
            this.partTranGroupPropBox.FormattingEnabled = true;
            this.partTranGroupPropBox.Items.AddRange(new object[] {
            StringResources.GetString(72564)});
            this.partTranGroupPropBox.Location = new System.Drawing.Point(370, 175);
            this.partTranGroupPropBox.Name = StringResources.GetString(75463);
            this.partTranGroupPropBox.Size = new System.Drawing.Size(141, 21);
            this.partTranGroupPropBox.TabIndex = 126;
            // 
            // partLongGroupLocBox
            // 
            this.structuresExtender.SetAttributeName(this.partLongGroupLocBox, StringResources.GetString(75305));
            this.structuresExtender.SetAttributeTypeName(this.partLongGroupLocBox, StringResources.GetString(75583));
            this.structuresExtender.SetBindPropertyName(this.partLongGroupLocBox, StringResources.GetString(75430));
            this.partLongGroupLocBox.FormattingEnabled = true;
            this.partLongGroupLocBox.Items.AddRange(new object[] {
            StringResources.GetString(75440),
            StringResources.GetString(75404),
            StringResources.GetString(75417)});
            this.partLongGroupLocBox.Location = new System.Drawing.Point(518, 53);
            this.partLongGroupLocBox.Name = StringResources.GetString(75320);
            this.partLongGroupLocBox.Size = new System.Drawing.Size(100, 21);
            this.partLongGroupLocBox.TabIndex = 125;
            // 
            // partLongGroupPropBox
            // 
            this.structuresExtender.SetAttributeName(this.partLongGroupPropBox, StringResources.GetString(75277));
            this.structuresExtender.SetAttributeTypeName(this.partLongGroupPropBox, StringResources.GetString(75468));
            this.structuresExtender.SetBindPropertyName(this.partLongGroupPropBox, StringResources.GetString(17123));
            this.partLongGroupPropBox.FormattingEnabled = true;
            this.partLongGroupPropBox.Items.AddRange(new object[] {
            StringResources.GetString(72564)});
            this.partLongGroupPropBox.Location = new System.Drawing.Point(370, 53);
            this.partLongGroupPropBox.Name = StringResources.GetString(75293);
            this.partLongGroupPropBox.Size = new System.Drawing.Size(141, 21);
            this.partLongGroupPropBox.TabIndex = 124;
            // 
            // lowerTextBox
            // 
            this.structuresExtender.SetAttributeName(this.lowerTextBox, StringResources.GetString(75367));
            this.structuresExtender.SetAttributeTypeName(this.lowerTextBox, StringResources.GetString(75383));
            this.structuresExtender.SetBindPropertyName(this.lowerTextBox, StringResources.GetString(17123));
            this.lowerTextBox.Location = new System.Drawing.Point(566, 199);
            this.lowerTextBox.Name = StringResources.GetString(75340);
            this.lowerTextBox.Size = new System.Drawing.Size(52, 20);
            this.lowerTextBox.TabIndex = 123;
            // 
            // partTranEliminValueLabel
            // 
            this.structuresExtender.SetAttributeName(this.partTranEliminValueLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.partTranEliminValueLabel, null);
            this.partTranEliminValueLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.partTranEliminValueLabel, null);
            this.partTranEliminValueLabel.Location = new System.Drawing.Point(470, 202);
            this.partTranEliminValueLabel.Name = StringResources.GetString(75350);
            this.partTranEliminValueLabel.Size = new System.Drawing.Size(67, 13);
            this.partTranEliminValueLabel.TabIndex = 122;
            this.partTranEliminValueLabel.Text = StringResources.GetString(76206);
            // 
            // neighbourFilterLabel
            // 
            this.structuresExtender.SetAttributeName(this.neighbourFilterLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.neighbourFilterLabel, null);
            this.neighbourFilterLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.neighbourFilterLabel, null);
            this.neighbourFilterLabel.Location = new System.Drawing.Point(8, 355);
            this.neighbourFilterLabel.Name = StringResources.GetString(76219);
            this.neighbourFilterLabel.Size = new System.Drawing.Size(155, 13);
            this.neighbourFilterLabel.TabIndex = 121;
            this.neighbourFilterLabel.Text = StringResources.GetString(76211);
            // 
            // neighbourBox
            // 
            this.structuresExtender.SetAttributeName(this.neighbourBox, StringResources.GetString(76179));
            this.structuresExtender.SetAttributeTypeName(this.neighbourBox, StringResources.GetString(75468));
            this.structuresExtender.SetBindPropertyName(this.neighbourBox, StringResources.GetString(17123));
            this.neighbourBox.FormattingEnabled = true;
            this.neighbourBox.Location = new System.Drawing.Point(198, 352);
            this.neighbourBox.Name = StringResources.GetString(76258);
            this.neighbourBox.Size = new System.Drawing.Size(185, 21);
            this.neighbourBox.TabIndex = 120;
            // 
            // gridCombineCheck
            // 
            this.structuresExtender.SetAttributeName(this.gridCombineCheck, StringResources.GetString(76281));
            this.structuresExtender.SetAttributeTypeName(this.gridCombineCheck, StringResources.GetString(75583));
            this.structuresExtender.SetBindPropertyName(this.gridCombineCheck, StringResources.GetString(75430));
            this.gridCombineCheck.FormattingEnabled = true;
            this.gridCombineCheck.Items.AddRange(new object[] {
            StringResources.GetString(76277),
            StringResources.GetString(76237)});
            this.gridCombineCheck.Location = new System.Drawing.Point(303, 321);
            this.gridCombineCheck.Name = StringResources.GetString(76250);
            this.gridCombineCheck.Size = new System.Drawing.Size(60, 21);
            this.gridCombineCheck.TabIndex = 25;
            // 
            // gridCombineLabel
            // 
            this.structuresExtender.SetAttributeName(this.gridCombineLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.gridCombineLabel, null);
            this.gridCombineLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.gridCombineLabel, null);
            this.gridCombineLabel.Location = new System.Drawing.Point(195, 324);
            this.gridCombineLabel.Name = StringResources.GetString(76074);
            this.gridCombineLabel.Size = new System.Drawing.Size(70, 13);
            this.gridCombineLabel.TabIndex = 119;
            this.gridCombineLabel.Text = StringResources.GetString(76066);
            // 
            // middleTextBox
            // 
            this.structuresExtender.SetAttributeName(this.middleTextBox, StringResources.GetString(76095));
            this.structuresExtender.SetAttributeTypeName(this.middleTextBox, StringResources.GetString(75383));
            this.structuresExtender.SetBindPropertyName(this.middleTextBox, StringResources.GetString(17123));
            this.middleTextBox.Location = new System.Drawing.Point(566, 245);
            this.middleTextBox.Name = StringResources.GetString(76044);
            this.middleTextBox.Size = new System.Drawing.Size(52, 20);
            this.middleTextBox.TabIndex = 17;
            // 
            // partTranConsiderValueBox
            // 
            this.structuresExtender.SetAttributeName(this.partTranConsiderValueBox, StringResources.GetString(76055));
            this.structuresExtender.SetAttributeTypeName(this.partTranConsiderValueBox, StringResources.GetString(75383));
            this.structuresExtender.SetBindPropertyName(this.partTranConsiderValueBox, StringResources.GetString(17123));
            this.partTranConsiderValueBox.Location = new System.Drawing.Point(566, 222);
            this.partTranConsiderValueBox.Name = StringResources.GetString(76135);
            this.partTranConsiderValueBox.Size = new System.Drawing.Size(52, 20);
            this.partTranConsiderValueBox.TabIndex = 15;
            // 
            // bottomTextBox
            // 
            this.structuresExtender.SetAttributeName(this.bottomTextBox, StringResources.GetString(76105));
            this.structuresExtender.SetAttributeTypeName(this.bottomTextBox, StringResources.GetString(75383));
            this.structuresExtender.SetBindPropertyName(this.bottomTextBox, StringResources.GetString(17123));
            this.bottomTextBox.Location = new System.Drawing.Point(566, 122);
            this.bottomTextBox.Name = StringResources.GetString(76126);
            this.bottomTextBox.Size = new System.Drawing.Size(52, 20);
            this.bottomTextBox.TabIndex = 9;
            // 
            // partLongConsiderValueBox
            // 
            this.structuresExtender.SetAttributeName(this.partLongConsiderValueBox, StringResources.GetString(75937));
            this.structuresExtender.SetAttributeTypeName(this.partLongConsiderValueBox, StringResources.GetString(75383));
            this.structuresExtender.SetBindPropertyName(this.partLongConsiderValueBox, StringResources.GetString(17123));
            this.partLongConsiderValueBox.Location = new System.Drawing.Point(566, 99);
            this.partLongConsiderValueBox.Name = StringResources.GetString(75953);
            this.partLongConsiderValueBox.Size = new System.Drawing.Size(52, 20);
            this.partLongConsiderValueBox.TabIndex = 7;
            // 
            // partTranAlignLabel
            // 
            this.structuresExtender.SetAttributeName(this.partTranAlignLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.partTranAlignLabel, null);
            this.partTranAlignLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.partTranAlignLabel, null);
            this.partTranAlignLabel.Location = new System.Drawing.Point(223, 247);
            this.partTranAlignLabel.Name = StringResources.GetString(75931);
            this.partTranAlignLabel.Size = new System.Drawing.Size(52, 13);
            this.partTranAlignLabel.TabIndex = 118;
            this.partTranAlignLabel.Text = StringResources.GetString(75923);
            // 
            // partLongAlignLabel
            // 
            this.structuresExtender.SetAttributeName(this.partLongAlignLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.partLongAlignLabel, null);
            this.partLongAlignLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.partLongAlignLabel, null);
            this.partLongAlignLabel.Location = new System.Drawing.Point(223, 125);
            this.partLongAlignLabel.Name = StringResources.GetString(76014);
            this.partLongAlignLabel.Size = new System.Drawing.Size(52, 13);
            this.partLongAlignLabel.TabIndex = 117;
            this.partLongAlignLabel.Text = StringResources.GetString(75923);
            // 
            // middleCombo
            // 
            this.structuresExtender.SetAttributeName(this.middleCombo, StringResources.GetString(76006));
            this.structuresExtender.SetAttributeTypeName(this.middleCombo, StringResources.GetString(75583));
            this.structuresExtender.SetBindPropertyName(this.middleCombo, StringResources.GetString(75430));
            this.middleCombo.FormattingEnabled = true;
            this.middleCombo.Items.AddRange(new object[] {
            StringResources.GetString(76277),
            StringResources.GetString(76016),
            StringResources.GetString(75984),
            StringResources.GetString(75832)});
            this.middleCombo.Location = new System.Drawing.Point(370, 244);
            this.middleCombo.Name = StringResources.GetString(75804);
            this.middleCombo.Size = new System.Drawing.Size(190, 21);
            this.middleCombo.TabIndex = 16;
            this.middleCombo.SelectedIndexChanged += new System.EventHandler(this.MiddleComboSelectionChanged);
            // 
            // lowerCombo
            // 
            this.structuresExtender.SetAttributeName(this.lowerCombo, StringResources.GetString(75874));
            this.structuresExtender.SetAttributeTypeName(this.lowerCombo, StringResources.GetString(75583));
            this.structuresExtender.SetBindPropertyName(this.lowerCombo, StringResources.GetString(75430));
            this.lowerCombo.FormattingEnabled = true;
            this.lowerCombo.Items.AddRange(new object[] {
            StringResources.GetString(76277),
            StringResources.GetString(76237)});
            this.lowerCombo.Location = new System.Drawing.Point(370, 198);
            this.lowerCombo.Name = StringResources.GetString(75903);
            this.lowerCombo.Size = new System.Drawing.Size(59, 21);
            this.lowerCombo.TabIndex = 13;
            this.lowerCombo.SelectedIndexChanged += new System.EventHandler(this.LowerComboSelectionChanged);
            // 
            // partTranPlaysLabel
            // 
            this.structuresExtender.SetAttributeName(this.partTranPlaysLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.partTranPlaysLabel, null);
            this.partTranPlaysLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.partTranPlaysLabel, null);
            this.partTranPlaysLabel.Location = new System.Drawing.Point(223, 201);
            this.partTranPlaysLabel.Name = StringResources.GetString(75852);
            this.partTranPlaysLabel.Size = new System.Drawing.Size(171, 13);
            this.partTranPlaysLabel.TabIndex = 114;
            this.partTranPlaysLabel.Text = StringResources.GetString(75844);
            // 
            // bottomCombo
            // 
            this.structuresExtender.SetAttributeName(this.bottomCombo, StringResources.GetString(76728));
            this.structuresExtender.SetAttributeTypeName(this.bottomCombo, StringResources.GetString(75583));
            this.structuresExtender.SetBindPropertyName(this.bottomCombo, StringResources.GetString(75430));
            this.bottomCombo.FormattingEnabled = true;
            this.bottomCombo.Items.AddRange(new object[] {
            StringResources.GetString(76277),
            StringResources.GetString(76016),
            StringResources.GetString(75984),
            StringResources.GetString(75832)});
            this.bottomCombo.Location = new System.Drawing.Point(370, 122);
            this.bottomCombo.Name = StringResources.GetString(76682);
            this.bottomCombo.Size = new System.Drawing.Size(190, 21);
            this.bottomCombo.TabIndex = 8;
            this.bottomCombo.SelectedIndexChanged += new System.EventHandler(this.BottomComboSelectionChanged);
            // 
            // partLongEliminateCheck
            // 
            this.structuresExtender.SetAttributeName(this.partLongEliminateCheck, StringResources.GetString(76696));
            this.structuresExtender.SetAttributeTypeName(this.partLongEliminateCheck, StringResources.GetString(75583));
            this.structuresExtender.SetBindPropertyName(this.partLongEliminateCheck, StringResources.GetString(75430));
            this.partLongEliminateCheck.FormattingEnabled = true;
            this.partLongEliminateCheck.Items.AddRange(new object[] {
            StringResources.GetString(76277),
            StringResources.GetString(76237)});
            this.partLongEliminateCheck.Location = new System.Drawing.Point(370, 76);
            this.partLongEliminateCheck.Name = StringResources.GetString(76693);
            this.partLongEliminateCheck.Size = new System.Drawing.Size(59, 21);
            this.partLongEliminateCheck.TabIndex = 5;
            // 
            // partLongPlaysBox
            // 
            this.structuresExtender.SetAttributeName(this.partLongPlaysBox, StringResources.GetString(76794));
            this.structuresExtender.SetAttributeTypeName(this.partLongPlaysBox, StringResources.GetString(75583));
            this.structuresExtender.SetBindPropertyName(this.partLongPlaysBox, StringResources.GetString(75430));
            this.partLongPlaysBox.FormattingEnabled = true;
            this.partLongPlaysBox.Items.AddRange(new object[] {
            StringResources.GetString(76277),
            StringResources.GetString(76747),
            StringResources.GetString(76586)});
            this.partLongPlaysBox.Location = new System.Drawing.Point(370, 99);
            this.partLongPlaysBox.Name = StringResources.GetString(76597);
            this.partLongPlaysBox.Size = new System.Drawing.Size(190, 21);
            this.partLongPlaysBox.TabIndex = 6;
            this.partLongPlaysBox.SelectedIndexChanged += new System.EventHandler(this.SideComboSelectionChanged);
            // 
            // partLongPlaysLabel
            // 
            this.structuresExtender.SetAttributeName(this.partLongPlaysLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.partLongPlaysLabel, null);
            this.partLongPlaysLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.partLongPlaysLabel, null);
            this.partLongPlaysLabel.Location = new System.Drawing.Point(223, 102);
            this.partLongPlaysLabel.Name = StringResources.GetString(76563);
            this.partLongPlaysLabel.Size = new System.Drawing.Size(100, 13);
            this.partLongPlaysLabel.TabIndex = 110;
            this.partLongPlaysLabel.Text = StringResources.GetString(76651);
            // 
            // partTranValueLabel
            // 
            this.structuresExtender.SetAttributeName(this.partTranValueLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.partTranValueLabel, null);
            this.partTranValueLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.partTranValueLabel, null);
            this.partTranValueLabel.Location = new System.Drawing.Point(223, 79);
            this.partTranValueLabel.Name = StringResources.GetString(76671);
            this.partTranValueLabel.Size = new System.Drawing.Size(171, 13);
            this.partTranValueLabel.TabIndex = 109;
            this.partTranValueLabel.Text = StringResources.GetString(75844);
            // 
            // partTranPlaysBox
            // 
            this.structuresExtender.SetAttributeName(this.partTranPlaysBox, StringResources.GetString(76663));
            this.structuresExtender.SetAttributeTypeName(this.partTranPlaysBox, StringResources.GetString(75583));
            this.structuresExtender.SetBindPropertyName(this.partTranPlaysBox, StringResources.GetString(75430));
            this.partTranPlaysBox.FormattingEnabled = true;
            this.partTranPlaysBox.Items.AddRange(new object[] {
            StringResources.GetString(76277),
            StringResources.GetString(76747),
            StringResources.GetString(76586)});
            this.partTranPlaysBox.Location = new System.Drawing.Point(370, 221);
            this.partTranPlaysBox.Name = StringResources.GetString(76612);
            this.partTranPlaysBox.Size = new System.Drawing.Size(190, 21);
            this.partTranPlaysBox.TabIndex = 14;
            this.partTranPlaysBox.SelectedIndexChanged += new System.EventHandler(this.TopComboSelectionChanged);
            // 
            // partTranEliminLabel
            // 
            this.structuresExtender.SetAttributeName(this.partTranEliminLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.partTranEliminLabel, null);
            this.partTranEliminLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.partTranEliminLabel, null);
            this.partTranEliminLabel.Location = new System.Drawing.Point(223, 224);
            this.partTranEliminLabel.Name = StringResources.GetString(76450);
            this.partTranEliminLabel.Size = new System.Drawing.Size(100, 13);
            this.partTranEliminLabel.TabIndex = 107;
            this.partTranEliminLabel.Text = StringResources.GetString(76651);
            // 
            // neighbourLabel
            // 
            this.structuresExtender.SetAttributeName(this.neighbourLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.neighbourLabel, null);
            this.neighbourLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.neighbourLabel, null);
            this.neighbourLabel.Location = new System.Drawing.Point(425, 324);
            this.neighbourLabel.Name = StringResources.GetString(76474);
            this.neighbourLabel.Size = new System.Drawing.Size(119, 13);
            this.neighbourLabel.TabIndex = 103;
            this.neighbourLabel.Text = StringResources.GetString(76466);
            // 
            // gridLongCheck
            // 
            this.structuresExtender.SetAttributeName(this.gridLongCheck, StringResources.GetString(76420));
            this.structuresExtender.SetAttributeTypeName(this.gridLongCheck, StringResources.GetString(75583));
            this.structuresExtender.SetBindPropertyName(this.gridLongCheck, StringResources.GetString(75430));
            this.gridLongCheck.FormattingEnabled = true;
            this.gridLongCheck.Items.AddRange(new object[] {
            StringResources.GetString(76277),
            StringResources.GetString(76237)});
            this.gridLongCheck.Location = new System.Drawing.Point(303, 275);
            this.gridLongCheck.Name = StringResources.GetString(76445);
            this.gridLongCheck.Size = new System.Drawing.Size(60, 21);
            this.gridLongCheck.TabIndex = 19;
            // 
            // gridTranCheck
            // 
            this.structuresExtender.SetAttributeName(this.gridTranCheck, StringResources.GetString(76526));
            this.structuresExtender.SetAttributeTypeName(this.gridTranCheck, StringResources.GetString(75583));
            this.structuresExtender.SetBindPropertyName(this.gridTranCheck, StringResources.GetString(75430));
            this.gridTranCheck.FormattingEnabled = true;
            this.gridTranCheck.Items.AddRange(new object[] {
            StringResources.GetString(76277),
            StringResources.GetString(76237)});
            this.gridTranCheck.Location = new System.Drawing.Point(303, 298);
            this.gridTranCheck.Name = StringResources.GetString(76519);
            this.gridTranCheck.Size = new System.Drawing.Size(60, 21);
            this.gridTranCheck.TabIndex = 22;
            // 
            // gridTranLocationBox
            // 
            this.structuresExtender.SetAttributeName(this.gridTranLocationBox, StringResources.GetString(76528));
            this.structuresExtender.SetAttributeTypeName(this.gridTranLocationBox, StringResources.GetString(75583));
            this.structuresExtender.SetBindPropertyName(this.gridTranLocationBox, StringResources.GetString(75430));
            this.gridTranLocationBox.FormattingEnabled = true;
            this.gridTranLocationBox.Items.AddRange(new object[] {
            StringResources.GetString(75440),
            StringResources.GetString(75404),
            StringResources.GetString(75417)});
            this.gridTranLocationBox.Location = new System.Drawing.Point(518, 298);
            this.gridTranLocationBox.Name = StringResources.GetString(76492);
            this.gridTranLocationBox.Size = new System.Drawing.Size(100, 21);
            this.gridTranLocationBox.TabIndex = 24;
            // 
            // gridLongLocationBox
            // 
            this.structuresExtender.SetAttributeName(this.gridLongLocationBox, StringResources.GetString(76508));
            this.structuresExtender.SetAttributeTypeName(this.gridLongLocationBox, StringResources.GetString(75583));
            this.structuresExtender.SetBindPropertyName(this.gridLongLocationBox, StringResources.GetString(75430));
            this.gridLongLocationBox.FormattingEnabled = true;
            this.gridLongLocationBox.Items.AddRange(new object[] {
            StringResources.GetString(75440),
            StringResources.GetString(75404),
            StringResources.GetString(75417)});
            this.gridLongLocationBox.Location = new System.Drawing.Point(518, 275);
            this.gridLongLocationBox.Name = StringResources.GetString(76328);
            this.gridLongLocationBox.Size = new System.Drawing.Size(100, 21);
            this.gridLongLocationBox.TabIndex = 21;
            // 
            // gridTranPropertyBox
            // 
            this.structuresExtender.SetAttributeName(this.gridTranPropertyBox, StringResources.GetString(76344));
            this.structuresExtender.SetAttributeTypeName(this.gridTranPropertyBox, StringResources.GetString(75468));
            this.structuresExtender.SetBindPropertyName(this.gridTranPropertyBox, StringResources.GetString(17123));
            this.gridTranPropertyBox.FormattingEnabled = true;
            this.gridTranPropertyBox.Items.AddRange(new object[] {
            StringResources.GetString(72564)});
            this.gridTranPropertyBox.Location = new System.Drawing.Point(370, 298);
            this.gridTranPropertyBox.Name = StringResources.GetString(76341);
            this.gridTranPropertyBox.Size = new System.Drawing.Size(141, 21);
            this.gridTranPropertyBox.TabIndex = 23;
            // 
            // gridLongPropertyBox
            // 
            this.structuresExtender.SetAttributeName(this.gridLongPropertyBox, StringResources.GetString(76314));
            this.structuresExtender.SetAttributeTypeName(this.gridLongPropertyBox, StringResources.GetString(75468));
            this.structuresExtender.SetBindPropertyName(this.gridLongPropertyBox, StringResources.GetString(17123));
            this.gridLongPropertyBox.FormattingEnabled = true;
            this.gridLongPropertyBox.Items.AddRange(new object[] {
            StringResources.GetString(72564)});
            this.gridLongPropertyBox.Location = new System.Drawing.Point(370, 275);
            this.gridLongPropertyBox.Name = StringResources.GetString(76311);
            this.gridLongPropertyBox.Size = new System.Drawing.Size(141, 21);
            this.gridLongPropertyBox.TabIndex = 20;
            // 
            // gridLocationLabel
            // 
            this.structuresExtender.SetAttributeName(this.gridLocationLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.gridLocationLabel, null);
            this.gridLocationLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.gridLocationLabel, null);
            this.gridLocationLabel.Location = new System.Drawing.Point(195, 301);
            this.gridLocationLabel.Name = StringResources.GetString(76388);
            this.gridLocationLabel.Size = new System.Drawing.Size(84, 13);
            this.gridLocationLabel.TabIndex = 92;
            this.gridLocationLabel.Text = StringResources.GetString(76415);
            // 
            // gridPropertyLabel
            // 
            this.structuresExtender.SetAttributeName(this.gridPropertyLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.gridPropertyLabel, null);
            this.gridPropertyLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.gridPropertyLabel, null);
            this.gridPropertyLabel.Location = new System.Drawing.Point(195, 279);
            this.gridPropertyLabel.Name = StringResources.GetString(76364);
            this.gridPropertyLabel.Size = new System.Drawing.Size(86, 13);
            this.gridPropertyLabel.TabIndex = 91;
            this.gridPropertyLabel.Text = StringResources.GetString(76359);
            // 
            // gridDimensionCheck
            // 
            this.structuresExtender.SetAttributeName(this.gridDimensionCheck, StringResources.GetString(76373));
            this.structuresExtender.SetAttributeTypeName(this.gridDimensionCheck, StringResources.GetString(75583));
            this.structuresExtender.SetBindPropertyName(this.gridDimensionCheck, StringResources.GetString(75430));
            this.gridDimensionCheck.FormattingEnabled = true;
            this.gridDimensionCheck.Items.AddRange(new object[] {
            StringResources.GetString(76277),
            StringResources.GetString(76237)});
            this.gridDimensionCheck.Location = new System.Drawing.Point(119, 275);
            this.gridDimensionCheck.Name = StringResources.GetString(77229);
            this.gridDimensionCheck.Size = new System.Drawing.Size(60, 21);
            this.gridDimensionCheck.TabIndex = 18;
            // 
            // gridPlaysBox
            // 
            this.structuresExtender.SetAttributeName(this.gridPlaysBox, StringResources.GetString(77241));
            this.structuresExtender.SetAttributeTypeName(this.gridPlaysBox, StringResources.GetString(75583));
            this.structuresExtender.SetBindPropertyName(this.gridPlaysBox, StringResources.GetString(75430));
            this.gridPlaysBox.FormattingEnabled = true;
            this.gridPlaysBox.Items.AddRange(new object[] {
            StringResources.GetString(76277),
            StringResources.GetString(76237)});
            this.gridPlaysBox.Location = new System.Drawing.Point(303, 30);
            this.gridPlaysBox.Name = StringResources.GetString(77238);
            this.gridPlaysBox.Size = new System.Drawing.Size(60, 21);
            this.gridPlaysBox.TabIndex = 2;
            // 
            // partTranCheck
            // 
            this.structuresExtender.SetAttributeName(this.partTranCheck, StringResources.GetString(77187));
            this.structuresExtender.SetAttributeTypeName(this.partTranCheck, StringResources.GetString(75583));
            this.structuresExtender.SetBindPropertyName(this.partTranCheck, StringResources.GetString(75430));
            this.partTranCheck.FormattingEnabled = true;
            this.partTranCheck.Items.AddRange(new object[] {
            StringResources.GetString(76277),
            StringResources.GetString(76237)});
            this.partTranCheck.Location = new System.Drawing.Point(303, 152);
            this.partTranCheck.Name = StringResources.GetString(77208);
            this.partTranCheck.Size = new System.Drawing.Size(60, 21);
            this.partTranCheck.TabIndex = 10;
            // 
            // partTranLabel
            // 
            this.structuresExtender.SetAttributeName(this.partTranLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.partTranLabel, null);
            this.partTranLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.partTranLabel, null);
            this.partTranLabel.Location = new System.Drawing.Point(515, 9);
            this.partTranLabel.Name = StringResources.GetString(77205);
            this.partTranLabel.Size = new System.Drawing.Size(70, 13);
            this.partTranLabel.TabIndex = 83;
            this.partTranLabel.Text = StringResources.GetString(77292);
            // 
            // partLongLabel
            // 
            this.structuresExtender.SetAttributeName(this.partLongLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.partLongLabel, null);
            this.partLongLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.partLongLabel, null);
            this.partLongLabel.Location = new System.Drawing.Point(367, 9);
            this.partLongLabel.Name = StringResources.GetString(77310);
            this.partLongLabel.Size = new System.Drawing.Size(99, 13);
            this.partLongLabel.TabIndex = 82;
            this.partLongLabel.Text = StringResources.GetString(77297);
            // 
            // partLongPropertyLabel
            // 
            this.structuresExtender.SetAttributeName(this.partLongPropertyLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.partLongPropertyLabel, null);
            this.partLongPropertyLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.partLongPropertyLabel, null);
            this.partLongPropertyLabel.Location = new System.Drawing.Point(195, 9);
            this.partLongPropertyLabel.Name = StringResources.GetString(77253);
            this.partLongPropertyLabel.Size = new System.Drawing.Size(53, 13);
            this.partLongPropertyLabel.TabIndex = 81;
            this.partLongPropertyLabel.Text = StringResources.GetString(77276);
            // 
            // partTranLocationBox
            // 
            this.structuresExtender.SetAttributeName(this.partTranLocationBox, StringResources.GetString(77098));
            this.structuresExtender.SetAttributeTypeName(this.partTranLocationBox, StringResources.GetString(75583));
            this.structuresExtender.SetBindPropertyName(this.partTranLocationBox, StringResources.GetString(75430));
            this.partTranLocationBox.FormattingEnabled = true;
            this.partTranLocationBox.Items.AddRange(new object[] {
            StringResources.GetString(75440),
            StringResources.GetString(75404),
            StringResources.GetString(75417)});
            this.partTranLocationBox.Location = new System.Drawing.Point(518, 152);
            this.partTranLocationBox.Name = StringResources.GetString(77094);
            this.partTranLocationBox.Size = new System.Drawing.Size(100, 21);
            this.partTranLocationBox.TabIndex = 12;
            // 
            // partLongLocationBox
            // 
            this.structuresExtender.SetAttributeName(this.partLongLocationBox, StringResources.GetString(77110));
            this.structuresExtender.SetAttributeTypeName(this.partLongLocationBox, StringResources.GetString(75583));
            this.structuresExtender.SetBindPropertyName(this.partLongLocationBox, StringResources.GetString(75430));
            this.partLongLocationBox.FormattingEnabled = true;
            this.partLongLocationBox.Items.AddRange(new object[] {
            StringResources.GetString(75440),
            StringResources.GetString(75404),
            StringResources.GetString(75417)});
            this.partLongLocationBox.Location = new System.Drawing.Point(518, 30);
            this.partLongLocationBox.Name = StringResources.GetString(77058);
            this.partLongLocationBox.Size = new System.Drawing.Size(100, 21);
            this.partLongLocationBox.TabIndex = 4;
            // 
            // partTranPropertyBox
            // 
            this.structuresExtender.SetAttributeName(this.partTranPropertyBox, StringResources.GetString(77074));
            this.structuresExtender.SetAttributeTypeName(this.partTranPropertyBox, StringResources.GetString(75468));
            this.structuresExtender.SetBindPropertyName(this.partTranPropertyBox, StringResources.GetString(17123));
            this.partTranPropertyBox.FormattingEnabled = true;
            this.partTranPropertyBox.Items.AddRange(new object[] {
            StringResources.GetString(72564)});
            this.partTranPropertyBox.Location = new System.Drawing.Point(370, 152);
            this.partTranPropertyBox.Name = StringResources.GetString(77167);
            this.partTranPropertyBox.Size = new System.Drawing.Size(141, 21);
            this.partTranPropertyBox.TabIndex = 11;
            // 
            // partLongPropertyBox
            // 
            this.structuresExtender.SetAttributeName(this.partLongPropertyBox, StringResources.GetString(77180));
            this.structuresExtender.SetAttributeTypeName(this.partLongPropertyBox, StringResources.GetString(75468));
            this.structuresExtender.SetBindPropertyName(this.partLongPropertyBox, StringResources.GetString(17123));
            this.partLongPropertyBox.FormattingEnabled = true;
            this.partLongPropertyBox.Items.AddRange(new object[] {
            StringResources.GetString(72564)});
            this.partLongPropertyBox.Location = new System.Drawing.Point(370, 30);
            this.partLongPropertyBox.Name = StringResources.GetString(77129);
            this.partLongPropertyBox.Size = new System.Drawing.Size(141, 21);
            this.partLongPropertyBox.TabIndex = 3;
            // 
            // partLongLocationLabel
            // 
            this.structuresExtender.SetAttributeName(this.partLongLocationLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.partLongLocationLabel, null);
            this.partLongLocationLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.partLongLocationLabel, null);
            this.partLongLocationLabel.Location = new System.Drawing.Point(195, 155);
            this.partLongLocationLabel.Name = StringResources.GetString(77150);
            this.partLongLocationLabel.Size = new System.Drawing.Size(84, 13);
            this.partLongLocationLabel.TabIndex = 72;
            this.partLongLocationLabel.Text = StringResources.GetString(76415);
            // 
            // partTranLocationLabel
            // 
            this.structuresExtender.SetAttributeName(this.partTranLocationLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.partTranLocationLabel, null);
            this.partTranLocationLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.partTranLocationLabel, null);
            this.partTranLocationLabel.Location = new System.Drawing.Point(195, 34);
            this.partTranLocationLabel.Name = StringResources.GetString(74279);
            this.partTranLocationLabel.Size = new System.Drawing.Size(86, 13);
            this.partTranLocationLabel.TabIndex = 71;
            this.partTranLocationLabel.Text = StringResources.GetString(76359);
            // 
            // partDimensionCheck
            // 
            this.structuresExtender.SetAttributeName(this.partDimensionCheck, StringResources.GetString(77137));
            this.structuresExtender.SetAttributeTypeName(this.partDimensionCheck, StringResources.GetString(75583));
            this.structuresExtender.SetBindPropertyName(this.partDimensionCheck, StringResources.GetString(75430));
            this.partDimensionCheck.FormattingEnabled = true;
            this.partDimensionCheck.Items.AddRange(new object[] {
            StringResources.GetString(76277),
            StringResources.GetString(76237)});
            this.partDimensionCheck.Location = new System.Drawing.Point(119, 30);
            this.partDimensionCheck.Name = StringResources.GetString(76969);
            this.partDimensionCheck.Size = new System.Drawing.Size(60, 21);
            this.partDimensionCheck.TabIndex = 1;
            // 
            // partLongGroupLabel
            // 
            this.structuresExtender.SetAttributeName(this.partLongGroupLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.partLongGroupLabel, null);
            this.partLongGroupLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.partLongGroupLabel, null);
            this.partLongGroupLabel.Location = new System.Drawing.Point(8, 278);
            this.partLongGroupLabel.Name = StringResources.GetString(76965);
            this.partLongGroupLabel.Size = new System.Drawing.Size(106, 13);
            this.partLongGroupLabel.TabIndex = 66;
            this.partLongGroupLabel.Text = StringResources.GetString(76989);
            // 
            // partTranGroupLabel
            // 
            this.structuresExtender.SetAttributeName(this.partTranGroupLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.partTranGroupLabel, null);
            this.partTranGroupLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.partTranGroupLabel, null);
            this.partTranGroupLabel.Location = new System.Drawing.Point(8, 34);
            this.partTranGroupLabel.Name = StringResources.GetString(76934);
            this.partTranGroupLabel.Size = new System.Drawing.Size(106, 13);
            this.partTranGroupLabel.TabIndex = 65;
            this.partTranGroupLabel.Text = StringResources.GetString(76958);
            // 
            // gridMaxDistanceBox
            // 
            this.structuresExtender.SetAttributeName(this.gridMaxDistanceBox, StringResources.GetString(77027));
            this.structuresExtender.SetAttributeTypeName(this.gridMaxDistanceBox, StringResources.GetString(75383));
            this.structuresExtender.SetBindPropertyName(this.gridMaxDistanceBox, StringResources.GetString(17123));
            this.gridMaxDistanceBox.Location = new System.Drawing.Point(538, 321);
            this.gridMaxDistanceBox.Name = StringResources.GetString(77043);
            this.gridMaxDistanceBox.Size = new System.Drawing.Size(80, 20);
            this.gridMaxDistanceBox.TabIndex = 26;
            // 
            // groupLabel
            // 
            this.groupLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.structuresExtender.SetAttributeName(this.groupLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.groupLabel, null);
            this.groupLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.groupLabel, null);
            this.groupLabel.ForeColor = System.Drawing.Color.Black;
            this.groupLabel.Location = new System.Drawing.Point(292, 485);
            this.groupLabel.Name = StringResources.GetString(76999);
            this.groupLabel.Size = new System.Drawing.Size(46, 13);
            this.groupLabel.TabIndex = 105;
            this.groupLabel.Text = StringResources.GetString(75691);
            // 
            // progressBar
            // 
            this.structuresExtender.SetAttributeName(this.progressBar, null);
            this.structuresExtender.SetAttributeTypeName(this.progressBar, null);
            this.structuresExtender.SetBindPropertyName(this.progressBar, null);
            this.progressBar.Location = new System.Drawing.Point(4, 462);
            this.progressBar.Maximum = 1000;
            this.progressBar.Name = StringResources.GetString(77021);
            this.progressBar.Size = new System.Drawing.Size(646, 18);
            this.progressBar.TabIndex = 104;
            // 
            // mainTabControl
            // 
            this.structuresExtender.SetAttributeName(this.mainTabControl, null);
            this.structuresExtender.SetAttributeTypeName(this.mainTabControl, null);
            this.structuresExtender.SetBindPropertyName(this.mainTabControl, null);
            this.mainTabControl.Controls.Add(this.partTab);
            this.mainTabControl.Controls.Add(this.markTab);
            this.mainTabControl.Controls.Add(this.gridTab);
            this.mainTabControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.mainTabControl.Location = new System.Drawing.Point(0, 47);
            this.mainTabControl.Name = StringResources.GetString(76846);
            this.mainTabControl.SelectedIndex = 0;
            this.mainTabControl.Size = new System.Drawing.Size(654, 409);
            this.mainTabControl.TabIndex = 24;
            // 
            // markTab
            // 
            this.structuresExtender.SetAttributeName(this.markTab, null);
            this.structuresExtender.SetAttributeTypeName(this.markTab, null);
            this.structuresExtender.SetBindPropertyName(this.markTab, null);
            this.markTab.Controls.Add(this.suffixCheckLabel);
            this.markTab.Controls.Add(this.prefixLengthBox);
            this.markTab.Controls.Add(this.prefixNumberLabel);
            this.markTab.Controls.Add(this.prefixNumberBox);
            this.markTab.Controls.Add(this.markLongBox);
            this.markTab.Controls.Add(this.markLongLabel);
            this.markTab.Controls.Add(this.markTranBox);
            this.markTab.Controls.Add(this.markTranLabel);
            this.markTab.Controls.Add(this.markTextLong);
            this.markTab.Controls.Add(this.markTextTran);
            this.markTab.Controls.Add(this.markCombo);
            this.markTab.Controls.Add(this.markComboLabel);
            this.markTab.Controls.Add(this.markSizeBox);
            this.markTab.Controls.Add(this.markSizeLabel);
            this.markTab.Controls.Add(this.markCodeBox);
            this.markTab.Controls.Add(this.markCodeLabel);
            this.markTab.Controls.Add(this.markTypeBox);
            this.markTab.Controls.Add(this.markTypeLabel);
            this.markTab.Controls.Add(this.markLengthBox);
            this.markTab.Controls.Add(this.markLengthLabel);
            this.markTab.Controls.Add(this.markAddButton);
            this.markTab.Controls.Add(this.markRemoveButton);
            this.markTab.Controls.Add(this.markUpButton);
            this.markTab.Controls.Add(this.markDownButton);
            this.markTab.Controls.Add(this.markSourceList);
            this.markTab.Controls.Add(this.markDestList);
            this.markTab.Controls.Add(this.createPrefixCheck);
            this.markTab.Controls.Add(this.prefixLabel);
            this.markTab.Controls.Add(this.prefixAddButton);
            this.markTab.Controls.Add(this.prefixDeleteButton);
            this.markTab.Controls.Add(this.prefixUpButton);
            this.markTab.Controls.Add(this.prefixDownButton);
            this.markTab.Controls.Add(this.markList);
            this.markTab.Controls.Add(this.markAvailableList);
            this.markTab.Controls.Add(this.prefixLengthLabel);
            this.markTab.Controls.Add(this.prefixNumLabel);
            this.markTab.Controls.Add(this.prefixStdLabel);
            this.markTab.Controls.Add(this.suffixLabel);
            this.markTab.Controls.Add(this.suffixCombo);
            this.markTab.Location = new System.Drawing.Point(4, 22);
            this.markTab.Name = StringResources.GetString(76858);
            this.markTab.Padding = new Padding(3);
            this.markTab.Size = new System.Drawing.Size(646, 383);
            this.markTab.TabIndex = 6;
            this.markTab.Text = StringResources.GetString(76855);
            this.markTab.UseVisualStyleBackColor = true;
            // 
            // suffixCheckLabel
            // 
            this.structuresExtender.SetAttributeName(this.suffixCheckLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.suffixCheckLabel, null);
            this.suffixCheckLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.suffixCheckLabel, null);
            this.suffixCheckLabel.Location = new System.Drawing.Point(490, 60);
            this.suffixCheckLabel.Name = StringResources.GetString(76802);
            this.suffixCheckLabel.Size = new System.Drawing.Size(133, 13);
            this.suffixCheckLabel.TabIndex = 178;
            this.suffixCheckLabel.Text = StringResources.GetString(76826);
            // 
            // prefixLengthBox
            // 
            this.structuresExtender.SetAttributeName(this.prefixLengthBox, StringResources.GetString(76899));
            this.structuresExtender.SetAttributeTypeName(this.prefixLengthBox, StringResources.GetString(75583));
            this.structuresExtender.SetBindPropertyName(this.prefixLengthBox, StringResources.GetString(75430));
            this.prefixLengthBox.FormattingEnabled = true;
            this.prefixLengthBox.Items.AddRange(new object[] {
            StringResources.GetString(76277),
            StringResources.GetString(76915),
            StringResources.GetString(76870)});
            this.prefixLengthBox.Location = new System.Drawing.Point(493, 79);
            this.prefixLengthBox.Name = StringResources.GetString(76885);
            this.prefixLengthBox.Size = new System.Drawing.Size(144, 21);
            this.prefixLengthBox.TabIndex = 176;
            // 
            // prefixNumberLabel
            // 
            this.structuresExtender.SetAttributeName(this.prefixNumberLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.prefixNumberLabel, null);
            this.prefixNumberLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.prefixNumberLabel, null);
            this.prefixNumberLabel.Location = new System.Drawing.Point(490, 13);
            this.prefixNumberLabel.Name = StringResources.GetString(77759);
            this.prefixNumberLabel.Size = new System.Drawing.Size(133, 13);
            this.prefixNumberLabel.TabIndex = 175;
            this.prefixNumberLabel.Text = StringResources.GetString(77751);
            // 
            // prefixNumberBox
            // 
            this.structuresExtender.SetAttributeName(this.prefixNumberBox, StringResources.GetString(77724));
            this.structuresExtender.SetAttributeTypeName(this.prefixNumberBox, StringResources.GetString(75583));
            this.structuresExtender.SetBindPropertyName(this.prefixNumberBox, StringResources.GetString(75430));
            this.prefixNumberBox.FormattingEnabled = true;
            this.prefixNumberBox.Items.AddRange(new object[] {
            StringResources.GetString(76277),
            StringResources.GetString(76915),
            StringResources.GetString(76870)});
            this.prefixNumberBox.Location = new System.Drawing.Point(493, 32);
            this.prefixNumberBox.Name = StringResources.GetString(77801);
            this.prefixNumberBox.Size = new System.Drawing.Size(144, 21);
            this.prefixNumberBox.TabIndex = 171;
            // 
            // markLongBox
            // 
            this.structuresExtender.SetAttributeName(this.markLongBox, null);
            this.structuresExtender.SetAttributeTypeName(this.markLongBox, null);
            this.structuresExtender.SetBindPropertyName(this.markLongBox, null);
            this.markLongBox.FormattingEnabled = true;
            this.markLongBox.Items.AddRange(new object[] {
            StringResources.GetString(77821),
            StringResources.GetString(77814),
            StringResources.GetString(77771),
            StringResources.GetString(77772),
            StringResources.GetString(77761),
            StringResources.GetString(77765),
            StringResources.GetString(77790),
            StringResources.GetString(77779),
            StringResources.GetString(77780),
            StringResources.GetString(77614)});
            this.markLongBox.Location = new System.Drawing.Point(420, 280);
            this.markLongBox.Name = StringResources.GetString(77601);
            this.markLongBox.Size = new System.Drawing.Size(67, 21);
            this.markLongBox.TabIndex = 170;
            this.markLongBox.SelectedIndexChanged += new System.EventHandler(this.OnSuffixThirdChanged);
            // 
            // markLongLabel
            // 
            this.structuresExtender.SetAttributeName(this.markLongLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.markLongLabel, null);
            this.markLongLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.markLongLabel, null);
            this.markLongLabel.Location = new System.Drawing.Point(333, 283);
            this.markLongLabel.Name = StringResources.GetString(77621);
            this.markLongLabel.Size = new System.Drawing.Size(72, 13);
            this.markLongLabel.TabIndex = 169;
            this.markLongLabel.Text = StringResources.GetString(77592);
            // 
            // markTranBox
            // 
            this.structuresExtender.SetAttributeName(this.markTranBox, null);
            this.structuresExtender.SetAttributeTypeName(this.markTranBox, null);
            this.structuresExtender.SetBindPropertyName(this.markTranBox, null);
            this.markTranBox.FormattingEnabled = true;
            this.markTranBox.Items.AddRange(new object[] {
            StringResources.GetString(77821),
            StringResources.GetString(77814),
            StringResources.GetString(77771),
            StringResources.GetString(77772),
            StringResources.GetString(77761),
            StringResources.GetString(77765),
            StringResources.GetString(77790),
            StringResources.GetString(77779),
            StringResources.GetString(77780),
            StringResources.GetString(77614)});
            this.markTranBox.Location = new System.Drawing.Point(420, 115);
            this.markTranBox.Name = StringResources.GetString(77675);
            this.markTranBox.Size = new System.Drawing.Size(67, 21);
            this.markTranBox.TabIndex = 168;
            this.markTranBox.SelectedIndexChanged += new System.EventHandler(this.OnPrefixThirdChanged);
            // 
            // markTranLabel
            // 
            this.structuresExtender.SetAttributeName(this.markTranLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.markTranLabel, null);
            this.markTranLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.markTranLabel, null);
            this.markTranLabel.Location = new System.Drawing.Point(331, 120);
            this.markTranLabel.Name = StringResources.GetString(77695);
            this.markTranLabel.Size = new System.Drawing.Size(72, 13);
            this.markTranLabel.TabIndex = 167;
            this.markTranLabel.Text = StringResources.GetString(77592);
            // 
            // markTextLong
            // 
            this.structuresExtender.SetAttributeName(this.markTextLong, StringResources.GetString(77634));
            this.structuresExtender.SetAttributeTypeName(this.markTextLong, StringResources.GetString(75468));
            this.structuresExtender.SetBindPropertyName(this.markTextLong, StringResources.GetString(17123));
            this.markTextLong.Location = new System.Drawing.Point(303, 308);
            this.markTextLong.Name = StringResources.GetString(77662);
            this.markTextLong.Size = new System.Drawing.Size(26, 20);
            this.markTextLong.TabIndex = 165;
            this.markTextLong.Visible = false;
            // 
            // markTextTran
            // 
            this.structuresExtender.SetAttributeName(this.markTextTran, StringResources.GetString(77486));
            this.structuresExtender.SetAttributeTypeName(this.markTextTran, StringResources.GetString(75468));
            this.structuresExtender.SetBindPropertyName(this.markTextTran, StringResources.GetString(17123));
            this.markTextTran.Location = new System.Drawing.Point(303, 143);
            this.markTextTran.Name = StringResources.GetString(77498);
            this.markTextTran.Size = new System.Drawing.Size(26, 20);
            this.markTextTran.TabIndex = 163;
            this.markTextTran.Visible = false;
            // 
            // markCombo
            // 
            this.structuresExtender.SetAttributeName(this.markCombo, null);
            this.structuresExtender.SetAttributeTypeName(this.markCombo, null);
            this.structuresExtender.SetBindPropertyName(this.markCombo, null);
            this.markCombo.FormattingEnabled = true;
            this.markCombo.Items.AddRange(new object[] {
            StringResources.GetString(77450),
            StringResources.GetString(77443),
            StringResources.GetString(77468),
            StringResources.GetString(77547),
            StringResources.GetString(77541),
            StringResources.GetString(77553),
            StringResources.GetString(77504),
            StringResources.GetString(77533)});
            this.markCombo.Location = new System.Drawing.Point(402, 253);
            this.markCombo.Name = StringResources.GetString(77358);
            this.markCombo.Size = new System.Drawing.Size(85, 21);
            this.markCombo.TabIndex = 162;
            this.markCombo.SelectedIndexChanged += new System.EventHandler(this.OnSuffixSecondChanged);
            // 
            // markComboLabel
            // 
            this.structuresExtender.SetAttributeName(this.markComboLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.markComboLabel, null);
            this.markComboLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.markComboLabel, null);
            this.markComboLabel.Location = new System.Drawing.Point(335, 256);
            this.markComboLabel.Name = StringResources.GetString(77375);
            this.markComboLabel.Size = new System.Drawing.Size(61, 13);
            this.markComboLabel.TabIndex = 161;
            this.markComboLabel.Text = StringResources.GetString(77327);
            // 
            // markSizeBox
            // 
            this.structuresExtender.SetAttributeName(this.markSizeBox, null);
            this.structuresExtender.SetAttributeTypeName(this.markSizeBox, null);
            this.structuresExtender.SetBindPropertyName(this.markSizeBox, null);
            this.markSizeBox.FormattingEnabled = true;
            this.markSizeBox.Items.AddRange(new object[] {
            StringResources.GetString(77450),
            StringResources.GetString(77443),
            StringResources.GetString(77468),
            StringResources.GetString(77547),
            StringResources.GetString(77541),
            StringResources.GetString(77553),
            StringResources.GetString(77504),
            StringResources.GetString(77533)});
            this.markSizeBox.Location = new System.Drawing.Point(402, 88);
            this.markSizeBox.Name = StringResources.GetString(77339);
            this.markSizeBox.Size = new System.Drawing.Size(85, 21);
            this.markSizeBox.TabIndex = 160;
            this.markSizeBox.SelectedIndexChanged += new System.EventHandler(this.OnPrefixSecondChanged);
            // 
            // markSizeLabel
            // 
            this.structuresExtender.SetAttributeName(this.markSizeLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.markSizeLabel, null);
            this.markSizeLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.markSizeLabel, null);
            this.markSizeLabel.Location = new System.Drawing.Point(335, 91);
            this.markSizeLabel.Name = StringResources.GetString(77416);
            this.markSizeLabel.Size = new System.Drawing.Size(61, 13);
            this.markSizeLabel.TabIndex = 159;
            this.markSizeLabel.Text = StringResources.GetString(77327);
            // 
            // markCodeBox
            // 
            this.structuresExtender.SetAttributeName(this.markCodeBox, null);
            this.structuresExtender.SetAttributeTypeName(this.markCodeBox, null);
            this.structuresExtender.SetBindPropertyName(this.markCodeBox, null);
            this.markCodeBox.FormattingEnabled = true;
            this.markCodeBox.Items.AddRange(new object[] {
            StringResources.GetString(77432),
            StringResources.GetString(77387),
            StringResources.GetString(77379),
            StringResources.GetString(77403),
            StringResources.GetString(77394),
            StringResources.GetString(78253)});
            this.markCodeBox.Location = new System.Drawing.Point(402, 224);
            this.markCodeBox.Name = StringResources.GetString(78267);
            this.markCodeBox.Size = new System.Drawing.Size(85, 21);
            this.markCodeBox.TabIndex = 158;
            this.markCodeBox.SelectedIndexChanged += new System.EventHandler(this.OnSuffixFirstChanged);
            // 
            // markCodeLabel
            // 
            this.structuresExtender.SetAttributeName(this.markCodeLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.markCodeLabel, null);
            this.markCodeLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.markCodeLabel, null);
            this.markCodeLabel.Location = new System.Drawing.Point(335, 227);
            this.markCodeLabel.Name = StringResources.GetString(78219);
            this.markCodeLabel.Size = new System.Drawing.Size(53, 13);
            this.markCodeLabel.TabIndex = 157;
            this.markCodeLabel.Text = StringResources.GetString(78234);
            // 
            // markTypeBox
            // 
            this.structuresExtender.SetAttributeName(this.markTypeBox, null);
            this.structuresExtender.SetAttributeTypeName(this.markTypeBox, null);
            this.structuresExtender.SetBindPropertyName(this.markTypeBox, null);
            this.markTypeBox.FormattingEnabled = true;
            this.markTypeBox.Items.AddRange(new object[] {
            StringResources.GetString(77432),
            StringResources.GetString(77387),
            StringResources.GetString(77379),
            StringResources.GetString(77403),
            StringResources.GetString(77394),
            StringResources.GetString(78253)});
            this.markTypeBox.Location = new System.Drawing.Point(402, 60);
            this.markTypeBox.Name = StringResources.GetString(78225);
            this.markTypeBox.Size = new System.Drawing.Size(85, 21);
            this.markTypeBox.TabIndex = 156;
            this.markTypeBox.SelectedIndexChanged += new System.EventHandler(this.OnPrefixFirstChanged);
            // 
            // markTypeLabel
            // 
            this.structuresExtender.SetAttributeName(this.markTypeLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.markTypeLabel, null);
            this.markTypeLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.markTypeLabel, null);
            this.markTypeLabel.Location = new System.Drawing.Point(335, 63);
            this.markTypeLabel.Name = StringResources.GetString(78305);
            this.markTypeLabel.Size = new System.Drawing.Size(53, 13);
            this.markTypeLabel.TabIndex = 155;
            this.markTypeLabel.Text = StringResources.GetString(78234);
            // 
            // markLengthBox
            // 
            this.structuresExtender.SetAttributeName(this.markLengthBox, StringResources.GetString(78320));
            this.structuresExtender.SetAttributeTypeName(this.markLengthBox, StringResources.GetString(75583));
            this.structuresExtender.SetBindPropertyName(this.markLengthBox, StringResources.GetString(75430));
            this.markLengthBox.FormattingEnabled = true;
            this.markLengthBox.Items.AddRange(new object[] {
            StringResources.GetString(76237),
            StringResources.GetString(76277)});
            this.markLengthBox.Location = new System.Drawing.Point(420, 196);
            this.markLengthBox.Name = StringResources.GetString(78285);
            this.markLengthBox.Size = new System.Drawing.Size(67, 21);
            this.markLengthBox.TabIndex = 153;
            // 
            // markLengthLabel
            // 
            this.structuresExtender.SetAttributeName(this.markLengthLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.markLengthLabel, null);
            this.markLengthLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.markLengthLabel, null);
            this.markLengthLabel.Location = new System.Drawing.Point(335, 199);
            this.markLengthLabel.Name = StringResources.GetString(78290);
            this.markLengthLabel.Size = new System.Drawing.Size(60, 13);
            this.markLengthLabel.TabIndex = 152;
            this.markLengthLabel.Text = StringResources.GetString(78122);
            // 
            // markAddButton
            // 
            this.structuresExtender.SetAttributeName(this.markAddButton, null);
            this.structuresExtender.SetAttributeTypeName(this.markAddButton, null);
            this.structuresExtender.SetBindPropertyName(this.markAddButton, null);
            this.markAddButton.Image = ((System.Drawing.Image)(resources.GetObject(StringResources.GetString(78118))));
            this.markAddButton.Location = new System.Drawing.Point(303, 254);
            this.markAddButton.Name = StringResources.GetString(78090);
            this.markAddButton.Size = new System.Drawing.Size(24, 23);
            this.markAddButton.TabIndex = 151;
            this.markAddButton.UseVisualStyleBackColor = true;
            this.markAddButton.Click += new System.EventHandler(this.MoveSuffixItemDown);
            // 
            // markRemoveButton
            // 
            this.structuresExtender.SetAttributeName(this.markRemoveButton, null);
            this.structuresExtender.SetAttributeTypeName(this.markRemoveButton, null);
            this.structuresExtender.SetBindPropertyName(this.markRemoveButton, null);
            this.markRemoveButton.Image = ((System.Drawing.Image)(resources.GetObject(StringResources.GetString(78084))));
            this.markRemoveButton.Location = new System.Drawing.Point(303, 225);
            this.markRemoveButton.Name = StringResources.GetString(78186);
            this.markRemoveButton.Size = new System.Drawing.Size(24, 23);
            this.markRemoveButton.TabIndex = 150;
            this.markRemoveButton.UseVisualStyleBackColor = true;
            this.markRemoveButton.Click += new System.EventHandler(this.MoveSuffixItemUp);
            // 
            // markUpButton
            // 
            this.structuresExtender.SetAttributeName(this.markUpButton, null);
            this.structuresExtender.SetAttributeTypeName(this.markUpButton, null);
            this.structuresExtender.SetBindPropertyName(this.markUpButton, null);
            this.markUpButton.Image = ((System.Drawing.Image)(resources.GetObject(StringResources.GetString(78182))));
            this.markUpButton.Location = new System.Drawing.Point(147, 254);
            this.markUpButton.Name = StringResources.GetString(78152);
            this.markUpButton.Size = new System.Drawing.Size(24, 22);
            this.markUpButton.TabIndex = 147;
            this.markUpButton.UseVisualStyleBackColor = true;
            this.markUpButton.Click += new System.EventHandler(this.RemoveSuffixItem);
            // 
            // markDownButton
            // 
            this.structuresExtender.SetAttributeName(this.markDownButton, null);
            this.structuresExtender.SetAttributeTypeName(this.markDownButton, null);
            this.structuresExtender.SetBindPropertyName(this.markDownButton, null);
            this.markDownButton.Image = ((System.Drawing.Image)(resources.GetObject(StringResources.GetString(78168))));
            this.markDownButton.Location = new System.Drawing.Point(147, 225);
            this.markDownButton.Name = StringResources.GetString(77999);
            this.markDownButton.Size = new System.Drawing.Size(24, 22);
            this.markDownButton.TabIndex = 146;
            this.markDownButton.UseVisualStyleBackColor = true;
            this.markDownButton.Click += new System.EventHandler(this.AddSuffixItem);
            // 
            // markSourceList
            // 
            this.structuresExtender.SetAttributeName(this.markSourceList, null);
            this.structuresExtender.SetAttributeTypeName(this.markSourceList, null);
            this.structuresExtender.SetBindPropertyName(this.markSourceList, null);
            this.markSourceList.FormattingEnabled = true;
            this.markSourceList.Location = new System.Drawing.Point(177, 196);
            this.markSourceList.Name = StringResources.GetString(78008);
            this.markSourceList.Size = new System.Drawing.Size(120, 134);
            this.markSourceList.TabIndex = 145;
            this.markSourceList.SelectedIndexChanged += new System.EventHandler(this.LoadSuffixCombos);
            this.markSourceList.DoubleClick += new System.EventHandler(this.EditSuffixItem);
            // 
            // markDestList
            // 
            this.structuresExtender.SetAttributeName(this.markDestList, null);
            this.structuresExtender.SetAttributeTypeName(this.markDestList, null);
            this.structuresExtender.SetBindPropertyName(this.markDestList, null);
            this.markDestList.FormattingEnabled = true;
            this.markDestList.Location = new System.Drawing.Point(14, 196);
            this.markDestList.Name = StringResources.GetString(77967);
            this.markDestList.Size = new System.Drawing.Size(127, 134);
            this.markDestList.TabIndex = 144;
            // 
            // createPrefixCheck
            // 
            this.structuresExtender.SetAttributeName(this.createPrefixCheck, StringResources.GetString(77981));
            this.structuresExtender.SetAttributeTypeName(this.createPrefixCheck, StringResources.GetString(75583));
            this.structuresExtender.SetBindPropertyName(this.createPrefixCheck, StringResources.GetString(75430));
            this.createPrefixCheck.FormattingEnabled = true;
            this.createPrefixCheck.Items.AddRange(new object[] {
            StringResources.GetString(76237),
            StringResources.GetString(76277)});
            this.createPrefixCheck.Location = new System.Drawing.Point(420, 32);
            this.createPrefixCheck.Name = StringResources.GetString(78062);
            this.createPrefixCheck.Size = new System.Drawing.Size(67, 21);
            this.createPrefixCheck.TabIndex = 142;
            // 
            // prefixLabel
            // 
            this.structuresExtender.SetAttributeName(this.prefixLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.prefixLabel, null);
            this.prefixLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.prefixLabel, null);
            this.prefixLabel.Location = new System.Drawing.Point(335, 35);
            this.prefixLabel.Name = StringResources.GetString(78079);
            this.prefixLabel.Size = new System.Drawing.Size(60, 13);
            this.prefixLabel.TabIndex = 141;
            this.prefixLabel.Text = StringResources.GetString(78122);
            // 
            // prefixAddButton
            // 
            this.structuresExtender.SetAttributeName(this.prefixAddButton, null);
            this.structuresExtender.SetAttributeTypeName(this.prefixAddButton, null);
            this.structuresExtender.SetBindPropertyName(this.prefixAddButton, null);
            this.prefixAddButton.Image = ((System.Drawing.Image)(resources.GetObject(StringResources.GetString(78071))));
            this.prefixAddButton.Location = new System.Drawing.Point(303, 90);
            this.prefixAddButton.Name = StringResources.GetString(78043);
            this.prefixAddButton.Size = new System.Drawing.Size(24, 23);
            this.prefixAddButton.TabIndex = 140;
            this.prefixAddButton.UseVisualStyleBackColor = true;
            this.prefixAddButton.Click += new System.EventHandler(this.DuplicateMark);
            // 
            // prefixDeleteButton
            // 
            this.structuresExtender.SetAttributeName(this.prefixDeleteButton, null);
            this.structuresExtender.SetAttributeTypeName(this.prefixDeleteButton, null);
            this.structuresExtender.SetBindPropertyName(this.prefixDeleteButton, null);
            this.prefixDeleteButton.Image = ((System.Drawing.Image)(resources.GetObject(StringResources.GetString(78037))));
            this.prefixDeleteButton.Location = new System.Drawing.Point(303, 61);
            this.prefixDeleteButton.Name = StringResources.GetString(77883);
            this.prefixDeleteButton.Size = new System.Drawing.Size(24, 23);
            this.prefixDeleteButton.TabIndex = 139;
            this.prefixDeleteButton.UseVisualStyleBackColor = true;
            this.prefixDeleteButton.Click += new System.EventHandler(this.MoveMarkDown);
            // 
            // prefixUpButton
            // 
            this.structuresExtender.SetAttributeName(this.prefixUpButton, null);
            this.structuresExtender.SetAttributeTypeName(this.prefixUpButton, null);
            this.structuresExtender.SetBindPropertyName(this.prefixUpButton, null);
            this.prefixUpButton.Image = ((System.Drawing.Image)(resources.GetObject(StringResources.GetString(77879))));
            this.prefixUpButton.Location = new System.Drawing.Point(147, 90);
            this.prefixUpButton.Name = StringResources.GetString(77849);
            this.prefixUpButton.Size = new System.Drawing.Size(24, 22);
            this.prefixUpButton.TabIndex = 138;
            this.prefixUpButton.UseVisualStyleBackColor = true;
            this.prefixUpButton.Click += new System.EventHandler(this.RemoveMark);
            // 
            // prefixDownButton
            // 
            this.structuresExtender.SetAttributeName(this.prefixDownButton, null);
            this.structuresExtender.SetAttributeTypeName(this.prefixDownButton, null);
            this.structuresExtender.SetBindPropertyName(this.prefixDownButton, null);
            this.prefixDownButton.Image = ((System.Drawing.Image)(resources.GetObject(StringResources.GetString(77929))));
            this.prefixDownButton.Location = new System.Drawing.Point(147, 61);
            this.prefixDownButton.Name = StringResources.GetString(77948);
            this.prefixDownButton.Size = new System.Drawing.Size(24, 22);
            this.prefixDownButton.TabIndex = 137;
            this.prefixDownButton.UseVisualStyleBackColor = true;
            this.prefixDownButton.Click += new System.EventHandler(this.MoveMarkUp);
            // 
            // markList
            // 
            this.structuresExtender.SetAttributeName(this.markList, null);
            this.structuresExtender.SetAttributeTypeName(this.markList, null);
            this.structuresExtender.SetBindPropertyName(this.markList, null);
            this.markList.FormattingEnabled = true;
            this.markList.Location = new System.Drawing.Point(177, 32);
            this.markList.Name = StringResources.GetString(77897);
            this.markList.Size = new System.Drawing.Size(120, 134);
            this.markList.TabIndex = 136;
            this.markList.SelectedIndexChanged += new System.EventHandler(this.LoadPrefixCombos);
            this.markList.DoubleClick += new System.EventHandler(this.EditPrefixItem);
            // 
            // markAvailableList
            // 
            this.structuresExtender.SetAttributeName(this.markAvailableList, null);
            this.structuresExtender.SetAttributeTypeName(this.markAvailableList, null);
            this.structuresExtender.SetBindPropertyName(this.markAvailableList, null);
            this.markAvailableList.FormattingEnabled = true;
            this.markAvailableList.Location = new System.Drawing.Point(14, 32);
            this.markAvailableList.Name = StringResources.GetString(77916);
            this.markAvailableList.Size = new System.Drawing.Size(127, 134);
            this.markAvailableList.TabIndex = 135;
            // 
            // prefixLengthLabel
            // 
            this.structuresExtender.SetAttributeName(this.prefixLengthLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.prefixLengthLabel, null);
            this.prefixLengthLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.prefixLengthLabel, null);
            this.prefixLengthLabel.Location = new System.Drawing.Point(174, 13);
            this.prefixLengthLabel.Name = StringResources.GetString(78754);
            this.prefixLengthLabel.Size = new System.Drawing.Size(115, 13);
            this.prefixLengthLabel.TabIndex = 134;
            this.prefixLengthLabel.Text = StringResources.GetString(78778);
            // 
            // prefixNumLabel
            // 
            this.structuresExtender.SetAttributeName(this.prefixNumLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.prefixNumLabel, null);
            this.prefixNumLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.prefixNumLabel, null);
            this.prefixNumLabel.Location = new System.Drawing.Point(11, 179);
            this.prefixNumLabel.Name = StringResources.GetString(78732);
            this.prefixNumLabel.Size = new System.Drawing.Size(55, 13);
            this.prefixNumLabel.TabIndex = 132;
            this.prefixNumLabel.Text = StringResources.GetString(78724);
            // 
            // prefixStdLabel
            // 
            this.structuresExtender.SetAttributeName(this.prefixStdLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.prefixStdLabel, null);
            this.prefixStdLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.prefixStdLabel, null);
            this.prefixStdLabel.Location = new System.Drawing.Point(11, 13);
            this.prefixStdLabel.Name = StringResources.GetString(78736);
            this.prefixStdLabel.Size = new System.Drawing.Size(55, 13);
            this.prefixStdLabel.TabIndex = 131;
            this.prefixStdLabel.Text = StringResources.GetString(78824);
            // 
            // suffixLabel
            // 
            this.structuresExtender.SetAttributeName(this.suffixLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.suffixLabel, null);
            this.suffixLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.suffixLabel, null);
            this.suffixLabel.Location = new System.Drawing.Point(490, 107);
            this.suffixLabel.Name = StringResources.GetString(78820);
            this.suffixLabel.Size = new System.Drawing.Size(102, 13);
            this.suffixLabel.TabIndex = 130;
            this.suffixLabel.Text = StringResources.GetString(78844);
            // 
            // suffixCombo
            // 
            this.structuresExtender.SetAttributeName(this.suffixCombo, StringResources.GetString(78785));
            this.structuresExtender.SetAttributeTypeName(this.suffixCombo, StringResources.GetString(75468));
            this.structuresExtender.SetBindPropertyName(this.suffixCombo, StringResources.GetString(17123));
            this.suffixCombo.FormattingEnabled = true;
            this.suffixCombo.Location = new System.Drawing.Point(493, 126);
            this.suffixCombo.Name = StringResources.GetString(78812);
            this.suffixCombo.Size = new System.Drawing.Size(144, 21);
            this.suffixCombo.TabIndex = 129;
            // 
            // runButton
            // 
            this.structuresExtender.SetAttributeName(this.runButton, null);
            this.structuresExtender.SetAttributeTypeName(this.runButton, null);
            this.structuresExtender.SetBindPropertyName(this.runButton, null);
            this.runButton.Location = new System.Drawing.Point(474, 485);
            this.runButton.Name = StringResources.GetString(78639);
            this.runButton.Size = new System.Drawing.Size(80, 25);
            this.runButton.TabIndex = 27;
            this.runButton.Text = StringResources.GetString(78122);
            this.runButton.UseVisualStyleBackColor = true;
            this.runButton.Click += new System.EventHandler(this.RunCalculation);
            // 
            // backgroundWorker
            // 
            this.backgroundWorker.WorkerReportsProgress = true;
            this.backgroundWorker.WorkerSupportsCancellation = true;
            this.backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.DoDimensioningWork);
            this.backgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.UpdateProgress);
            this.backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.OnWorkCompleted);
            // 
            // loadTimer
            // 
            this.loadTimer.Tick += new System.EventHandler(this.InitializeSettings);
            // 
            // MainDialog
            // 
            this.structuresExtender.SetAttributeName(this, null);
            this.structuresExtender.SetAttributeTypeName(this, null);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.structuresExtender.SetBindPropertyName(this, null);
            this.ClientSize = new System.Drawing.Size(654, 514);
            this.Controls.Add(this.runButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.mainTabControl);
            this.Controls.Add(this.saveLoad);
            this.Controls.Add(this.groupLabel);
            this.Controls.Add(this.progressBar);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringResources.GetString(74351))));
            this.MaximumSize = new System.Drawing.Size(670, 553);
            this.MinimumSize = new System.Drawing.Size(670, 553);
            this.Name = StringResources.GetString(78643);
            this.Text = StringResources.GetString(78606);
            this.gridTab.ResumeLayout(false);
            this.gridTab.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logoPicture)).EndInit();
            this.partTab.ResumeLayout(false);
            this.partTab.PerformLayout();
            this.mainTabControl.ResumeLayout(false);
            this.markTab.ResumeLayout(false);
            this.markTab.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private SaveLoad saveLoad;
        private HelpProvider helpProvider;
        private Button cancelButton;
        private TabPage gridTab;
        private Label versionLabel;
        private Label gridLongLabel;
        private Label gridTranLabel;
        private PictureBox logoPicture;
        private TabPage partTab;
        private TextBox partTranGroupNumBox;
        private TextBox partLongGroupNumBox;
        private Label groupNumLabel;
        private Label groupPropertyLabel;
        private ComboBox partTranGroupLocBox;
        private ComboBox partTranGroupPropBox;
        private ComboBox partLongGroupLocBox;
        private ComboBox partLongGroupPropBox;
        private TextBox lowerTextBox;
        private Label partTranEliminValueLabel;
        private Label neighbourFilterLabel;
        private ComboBox neighbourBox;
        private ComboBox gridCombineCheck;
        private Label gridCombineLabel;
        private TextBox middleTextBox;
        private TextBox partTranConsiderValueBox;
        private TextBox bottomTextBox;
        private TextBox partLongConsiderValueBox;
        private Label partTranAlignLabel;
        private Label partLongAlignLabel;
        private ComboBox middleCombo;
        private ComboBox lowerCombo;
        private Label partTranPlaysLabel;
        private ComboBox bottomCombo;
        private ComboBox partLongEliminateCheck;
        private ComboBox partLongPlaysBox;
        private Label partLongPlaysLabel;
        private Label partTranValueLabel;
        private ComboBox partTranPlaysBox;
        private Label partTranEliminLabel;
        private Label neighbourLabel;
        private ComboBox gridLongCheck;
        private ComboBox gridTranCheck;
        private ComboBox gridTranLocationBox;
        private ComboBox gridLongLocationBox;
        private ComboBox gridTranPropertyBox;
        private ComboBox gridLongPropertyBox;
        private Label gridLocationLabel;
        private Label gridPropertyLabel;
        private ComboBox gridDimensionCheck;
        private ComboBox gridPlaysBox;
        private ComboBox partTranCheck;
        private Label partTranLabel;
        private Label partLongLabel;
        private Label partLongPropertyLabel;
        private ComboBox partTranLocationBox;
        private ComboBox partLongLocationBox;
        private ComboBox partTranPropertyBox;
        private ComboBox partLongPropertyBox;
        private Label partLongLocationLabel;
        private Label partTranLocationLabel;
        private ComboBox partDimensionCheck;
        private Label partLongGroupLabel;
        private Label partTranGroupLabel;
        private TextBox gridMaxDistanceBox;
        private Label groupLabel;
        private ProgressBar progressBar;
        private TabControl mainTabControl;
        private TabPage markTab;
        private Label suffixCheckLabel;
        private ComboBox prefixLengthBox;
        private Label prefixNumberLabel;
        private ComboBox prefixNumberBox;
        private ComboBox markLongBox;
        private Label markLongLabel;
        private ComboBox markTranBox;
        private Label markTranLabel;
        private TextBox markTextLong;
        private TextBox markTextTran;
        private ComboBox markCombo;
        private Label markComboLabel;
        private ComboBox markSizeBox;
        private Label markSizeLabel;
        private ComboBox markCodeBox;
        private Label markCodeLabel;
        private ComboBox markTypeBox;
        private Label markTypeLabel;
        private ComboBox markLengthBox;
        private Label markLengthLabel;
        private Button markAddButton;
        private Button markRemoveButton;
        private Button markUpButton;
        private Button markDownButton;
        private ListBox markSourceList;
        private ListBox markDestList;
        private ComboBox createPrefixCheck;
        private Label prefixLabel;
        private Button prefixAddButton;
        private Button prefixDeleteButton;
        private Button prefixUpButton;
        private Button prefixDownButton;
        private ListBox markList;
        private ListBox markAvailableList;
        private Label prefixLengthLabel;
        private Label prefixNumLabel;
        private Label prefixStdLabel;
        private Label suffixLabel;
        private ComboBox suffixCombo;
        private Button runButton;
        private System.ComponentModel.BackgroundWorker backgroundWorker;
        private System.Windows.Forms.Timer loadTimer;
    }
}
