namespace CS_Generate_window_frame_Net_m054
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Tekla.Structures.Dialog;
    using Tekla.Structures.Dialog.UIControls;

    /// <summary>
    /// The dialog's designer, written for this build (the original is missing): the controls the other pieces use, under
    /// their names, plus one bound box per remaining attribute of StructuresData on the pages "Parts", "Panels" and
    /// "Frame" (named as the attribute; material and profile boxes have their picker button). Images are blank.
    /// The preview bars are picture boxes named by the hidden string 11029 and the bar number (their part combo and
    /// filter check box add 11036 / 11012), as InitializeCells finds them.
    /// </summary>
    partial class CSGeneratewindowframeNetm054Form
    {
        private CheckBox ComboACheck1, ComboBCheck1, ComboBCheck2, ComboCCheck1, ComboCCheck2, ComboDCheck1;
        private CheckBox ComboDCheck2, SectionACheck1, SectionACheck2, SectionDCheck1, SectionDCheck2, SectionGCheck1;
        private CheckBox SectionGCheck2, SectionJCheck1, SectionJCheck2, SectionMCheck1, SectionMCheck2, SectionCCheck1;
        private CheckBox SectionCCheck2, SectionCCheck3, SectionFCheck1, SectionFCheck2, SectionFCheck3, SectionICheck1;
        private CheckBox SectionICheck2, SectionICheck3, SectionLCheck1, SectionLCheck2, SectionLCheck3, SectionNCheck1;
        private CheckBox SectionNCheck2, SectionNCheck3, SideCheck1, SideCheck2, SideCheck3, SideCheck4;
        private CheckBox frameCheckBox1, frameCheckBox2, frameCheckBox3, frameCheckBox4, frameCheckBox5, frameCheckBox6;
        private CheckBox frameCheckBox7, frameFirstCheckBox, frameSecondCheckBox, frameThirdCheckBox, panelAFirstCheckBox, panelASecondCheckBox;
        private CheckBox panelCFirstCheckBox, panelCSecondCheckBox, panelEFirstCheckBox, panelESecondCheckBox, panelGFirstCheckBox, panelGSecondCheckBox;
        private CheckBox panelIFirstCheckBox, panelISecondCheckBox, panelBFirstCheckBox, panelBSecondCheckBox, panelBThirdCheckBox, panelBModeCheckBox;
        private CheckBox panelBTypeCheckBox, panelDFirstCheckBox, panelDSecondCheckBox, panelDThirdCheckBox, panelDModeCheckBox, panelDTypeCheckBox;
        private CheckBox panelFFirstCheckBox, panelFSecondCheckBox, panelFThirdCheckBox, panelFModeCheckBox, panelFTypeCheckBox, panelHFirstCheckBox;
        private CheckBox panelHSecondCheckBox, panelHThirdCheckBox, panelHModeCheckBox, panelHTypeCheckBox, columnOptionControl1, columnOptionControl2;
        private CheckBox columnOptionControl3, rowOptionControl1, rowOptionControl2, rowOptionControl3, secondaryOptionControl1, secondaryOptionControl2;
        private CheckBox triggerControl1, triggerControl2, triggerControl3, triggerControl4;
        private TextBox ComboAField1, ComboAField2, ComboBField1, ComboBField2, ComboCField1, ComboCField2;
        private TextBox ComboDField1, ComboDField2, SectionAField1, SectionDField1, SectionGField1, SectionJField1;
        private TextBox SectionMField1, SectionCField1, SectionCField2, SectionCField3, SectionFField1, SectionFField2;
        private TextBox SectionFField3, SectionIField1, SectionIField2, SectionIField3, SectionLField1, SectionLField2;
        private TextBox SectionLField3, SectionNField1, SectionNField2, SectionNField3, SideText1, SideText3;
        private TextBox SideText4, frameTextBox1, frameTextBox2, frameTextBox3, frameTextBox4, frameTextBox5;
        private TextBox frameTextBox6, frameTextBox7, frameTextBox8, frameTextBox9, dtbPycu3, dtbScale;
        private TextBox tce1HCM_PFDTB, tce2HCM_PFDTB, tce3HCM_PFDTB, tcc1HCM_PFDTB, tcc1BTM_PFDTB, tc3BTM_PFDTB;
        private TextBox sizeModeControl, triggerSharedControl;
        private ComboBox frameModeComboBox, frameTypeCombo, secondaryModeComboBox, triggerValueControl1, triggerValueControl2, triggerValueControl3;
        private ComboBox triggerValueControl4, panelBModeCombo, panelBTypeCombo, panelDModeCombo, panelDTypeCombo, panelFModeCombo;
        private ComboBox panelFTypeCombo, panelHModeCombo, panelHTypeCombo, SectionASelector, SectionAField2, SectionDSelector;
        private ComboBox SectionDField2, SectionGSelector, SectionGField2, SectionJSelector, SectionJField2, SectionMSelector;
        private ComboBox SectionMField2;
        private ImageListComboBox frameFirstImageCombo, frameSecondImageCombo, frameThirdImageCombo, panelAFirstImageCombo, panelASecondImageCombo, panelCFirstImageCombo;
        private ImageListComboBox panelCSecondImageCombo, panelEFirstImageCombo, panelESecondImageCombo, panelGFirstImageCombo, panelGSecondImageCombo, panelIFirstImageCombo;
        private ImageListComboBox panelISecondImageCombo, panelBFirstImageCombo, panelBSecondImageCombo, panelBThirdImageCombo, panelBModeImageCombo, panelDFirstImageCombo;
        private ImageListComboBox panelDSecondImageCombo, panelDThirdImageCombo, panelDModeImageCombo, panelFFirstImageCombo, panelFSecondImageCombo, panelFThirdImageCombo;
        private ImageListComboBox panelFModeImageCombo, panelHFirstImageCombo, panelHSecondImageCombo, panelHThirdImageCombo, panelHModeImageCombo;
        private PictureBox regionPictureBox1, regionPictureBox2, regionPictureBox3, regionPictureBox4, regionPictureBox5, regionPictureBox6;
        private PictureBox regionPictureBox7, regionPictureBox8, regionPictureBox9, previewPictureBox;
        private Panel previewPanel, cellsHostControl, cellOptionsControl, columnSizeControl1, columnSizeControl2, columnSizeControl3;
        private Panel rowSizeControl1, rowSizeControl2, rowSizeControl3, frameOptionControl1, frameOptionControl2;
        private Label versionLabel, regionCountLabel;
        private NumericUpDown primaryRevision, secondaryRevision;
        private Timer startupTimer;
        private ImageList frameTypeImageList;
        private Button selectAllButton, clearAllButton, connectButton;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.structuresExtender = new StructuresExtender(this.components);
            this.HelpTips = new HelpProvider();
            this.SaveLoadControl = new SaveLoad { Dock = DockStyle.Top };
            this.OkApplyControl = new OkApplyModifyGetOnOffCancel { Dock = DockStyle.Bottom, Height = 40 };
            this.mainTabControl = new TabControl { Dock = DockStyle.Fill };
            this.startupTimer = new Timer(this.components) { Interval = 100 };
            this.RefreshTimer = new Timer(this.components) { Interval = 100 };
            this.frameTypeImageList = new ImageList(this.components);
            this.ImageCombo67 = new ImageListComboBox();
            this.Text04 = new TextBox();
            this.Check92 = new CheckBox();
            this.ComboACheck1 = new CheckBox();
            this.ComboBCheck1 = new CheckBox();
            this.ComboBCheck2 = new CheckBox();
            this.ComboCCheck1 = new CheckBox();
            this.ComboCCheck2 = new CheckBox();
            this.ComboDCheck1 = new CheckBox();
            this.ComboDCheck2 = new CheckBox();
            this.SectionACheck1 = new CheckBox();
            this.SectionACheck2 = new CheckBox();
            this.SectionDCheck1 = new CheckBox();
            this.SectionDCheck2 = new CheckBox();
            this.SectionGCheck1 = new CheckBox();
            this.SectionGCheck2 = new CheckBox();
            this.SectionJCheck1 = new CheckBox();
            this.SectionJCheck2 = new CheckBox();
            this.SectionMCheck1 = new CheckBox();
            this.SectionMCheck2 = new CheckBox();
            this.SectionCCheck1 = new CheckBox();
            this.SectionCCheck2 = new CheckBox();
            this.SectionCCheck3 = new CheckBox();
            this.SectionFCheck1 = new CheckBox();
            this.SectionFCheck2 = new CheckBox();
            this.SectionFCheck3 = new CheckBox();
            this.SectionICheck1 = new CheckBox();
            this.SectionICheck2 = new CheckBox();
            this.SectionICheck3 = new CheckBox();
            this.SectionLCheck1 = new CheckBox();
            this.SectionLCheck2 = new CheckBox();
            this.SectionLCheck3 = new CheckBox();
            this.SectionNCheck1 = new CheckBox();
            this.SectionNCheck2 = new CheckBox();
            this.SectionNCheck3 = new CheckBox();
            this.SideCheck1 = new CheckBox();
            this.SideCheck2 = new CheckBox();
            this.SideCheck3 = new CheckBox();
            this.SideCheck4 = new CheckBox();
            this.frameCheckBox1 = new CheckBox();
            this.frameCheckBox2 = new CheckBox();
            this.frameCheckBox3 = new CheckBox();
            this.frameCheckBox4 = new CheckBox();
            this.frameCheckBox5 = new CheckBox();
            this.frameCheckBox6 = new CheckBox();
            this.frameCheckBox7 = new CheckBox();
            this.frameFirstCheckBox = new CheckBox();
            this.frameSecondCheckBox = new CheckBox();
            this.frameThirdCheckBox = new CheckBox();
            this.panelAFirstCheckBox = new CheckBox();
            this.panelASecondCheckBox = new CheckBox();
            this.panelCFirstCheckBox = new CheckBox();
            this.panelCSecondCheckBox = new CheckBox();
            this.panelEFirstCheckBox = new CheckBox();
            this.panelESecondCheckBox = new CheckBox();
            this.panelGFirstCheckBox = new CheckBox();
            this.panelGSecondCheckBox = new CheckBox();
            this.panelIFirstCheckBox = new CheckBox();
            this.panelISecondCheckBox = new CheckBox();
            this.panelBFirstCheckBox = new CheckBox();
            this.panelBSecondCheckBox = new CheckBox();
            this.panelBThirdCheckBox = new CheckBox();
            this.panelBModeCheckBox = new CheckBox();
            this.panelBTypeCheckBox = new CheckBox();
            this.panelDFirstCheckBox = new CheckBox();
            this.panelDSecondCheckBox = new CheckBox();
            this.panelDThirdCheckBox = new CheckBox();
            this.panelDModeCheckBox = new CheckBox();
            this.panelDTypeCheckBox = new CheckBox();
            this.panelFFirstCheckBox = new CheckBox();
            this.panelFSecondCheckBox = new CheckBox();
            this.panelFThirdCheckBox = new CheckBox();
            this.panelFModeCheckBox = new CheckBox();
            this.panelFTypeCheckBox = new CheckBox();
            this.panelHFirstCheckBox = new CheckBox();
            this.panelHSecondCheckBox = new CheckBox();
            this.panelHThirdCheckBox = new CheckBox();
            this.panelHModeCheckBox = new CheckBox();
            this.panelHTypeCheckBox = new CheckBox();
            this.columnOptionControl1 = new CheckBox();
            this.columnOptionControl2 = new CheckBox();
            this.columnOptionControl3 = new CheckBox();
            this.rowOptionControl1 = new CheckBox();
            this.rowOptionControl2 = new CheckBox();
            this.rowOptionControl3 = new CheckBox();
            this.secondaryOptionControl1 = new CheckBox();
            this.secondaryOptionControl2 = new CheckBox();
            this.triggerControl1 = new CheckBox();
            this.triggerControl2 = new CheckBox();
            this.triggerControl3 = new CheckBox();
            this.triggerControl4 = new CheckBox();
            this.ComboAField1 = new TextBox();
            this.ComboAField2 = new TextBox();
            this.ComboBField1 = new TextBox();
            this.ComboBField2 = new TextBox();
            this.ComboCField1 = new TextBox();
            this.ComboCField2 = new TextBox();
            this.ComboDField1 = new TextBox();
            this.ComboDField2 = new TextBox();
            this.SectionAField1 = new TextBox();
            this.SectionDField1 = new TextBox();
            this.SectionGField1 = new TextBox();
            this.SectionJField1 = new TextBox();
            this.SectionMField1 = new TextBox();
            this.SectionCField1 = new TextBox();
            this.SectionCField2 = new TextBox();
            this.SectionCField3 = new TextBox();
            this.SectionFField1 = new TextBox();
            this.SectionFField2 = new TextBox();
            this.SectionFField3 = new TextBox();
            this.SectionIField1 = new TextBox();
            this.SectionIField2 = new TextBox();
            this.SectionIField3 = new TextBox();
            this.SectionLField1 = new TextBox();
            this.SectionLField2 = new TextBox();
            this.SectionLField3 = new TextBox();
            this.SectionNField1 = new TextBox();
            this.SectionNField2 = new TextBox();
            this.SectionNField3 = new TextBox();
            this.SideText1 = new TextBox();
            this.SideText3 = new TextBox();
            this.SideText4 = new TextBox();
            this.frameTextBox1 = new TextBox();
            this.frameTextBox2 = new TextBox();
            this.frameTextBox3 = new TextBox();
            this.frameTextBox4 = new TextBox();
            this.frameTextBox5 = new TextBox();
            this.frameTextBox6 = new TextBox();
            this.frameTextBox7 = new TextBox();
            this.frameTextBox8 = new TextBox();
            this.frameTextBox9 = new TextBox();
            this.dtbPycu3 = new TextBox();
            this.dtbScale = new TextBox();
            this.tce1HCM_PFDTB = new TextBox();
            this.tce2HCM_PFDTB = new TextBox();
            this.tce3HCM_PFDTB = new TextBox();
            this.tcc1HCM_PFDTB = new TextBox();
            this.tcc1BTM_PFDTB = new TextBox();
            this.tc3BTM_PFDTB = new TextBox();
            this.sizeModeControl = new TextBox();
            this.triggerSharedControl = new TextBox();
            this.frameModeComboBox = new ComboBox();
            this.frameTypeCombo = new ComboBox();
            this.secondaryModeComboBox = new ComboBox();
            this.triggerValueControl1 = new ComboBox();
            this.triggerValueControl2 = new ComboBox();
            this.triggerValueControl3 = new ComboBox();
            this.triggerValueControl4 = new ComboBox();
            this.panelBModeCombo = new ComboBox();
            this.panelBTypeCombo = new ComboBox();
            this.panelDModeCombo = new ComboBox();
            this.panelDTypeCombo = new ComboBox();
            this.panelFModeCombo = new ComboBox();
            this.panelFTypeCombo = new ComboBox();
            this.panelHModeCombo = new ComboBox();
            this.panelHTypeCombo = new ComboBox();
            this.SectionASelector = new ComboBox();
            this.SectionAField2 = new ComboBox();
            this.SectionDSelector = new ComboBox();
            this.SectionDField2 = new ComboBox();
            this.SectionGSelector = new ComboBox();
            this.SectionGField2 = new ComboBox();
            this.SectionJSelector = new ComboBox();
            this.SectionJField2 = new ComboBox();
            this.SectionMSelector = new ComboBox();
            this.SectionMField2 = new ComboBox();
            this.frameFirstImageCombo = new ImageListComboBox();
            this.frameSecondImageCombo = new ImageListComboBox();
            this.frameThirdImageCombo = new ImageListComboBox();
            this.panelAFirstImageCombo = new ImageListComboBox();
            this.panelASecondImageCombo = new ImageListComboBox();
            this.panelCFirstImageCombo = new ImageListComboBox();
            this.panelCSecondImageCombo = new ImageListComboBox();
            this.panelEFirstImageCombo = new ImageListComboBox();
            this.panelESecondImageCombo = new ImageListComboBox();
            this.panelGFirstImageCombo = new ImageListComboBox();
            this.panelGSecondImageCombo = new ImageListComboBox();
            this.panelIFirstImageCombo = new ImageListComboBox();
            this.panelISecondImageCombo = new ImageListComboBox();
            this.panelBFirstImageCombo = new ImageListComboBox();
            this.panelBSecondImageCombo = new ImageListComboBox();
            this.panelBThirdImageCombo = new ImageListComboBox();
            this.panelBModeImageCombo = new ImageListComboBox();
            this.panelDFirstImageCombo = new ImageListComboBox();
            this.panelDSecondImageCombo = new ImageListComboBox();
            this.panelDThirdImageCombo = new ImageListComboBox();
            this.panelDModeImageCombo = new ImageListComboBox();
            this.panelFFirstImageCombo = new ImageListComboBox();
            this.panelFSecondImageCombo = new ImageListComboBox();
            this.panelFThirdImageCombo = new ImageListComboBox();
            this.panelFModeImageCombo = new ImageListComboBox();
            this.panelHFirstImageCombo = new ImageListComboBox();
            this.panelHSecondImageCombo = new ImageListComboBox();
            this.panelHThirdImageCombo = new ImageListComboBox();
            this.panelHModeImageCombo = new ImageListComboBox();
            this.regionPictureBox1 = new PictureBox();
            this.regionPictureBox2 = new PictureBox();
            this.regionPictureBox3 = new PictureBox();
            this.regionPictureBox4 = new PictureBox();
            this.regionPictureBox5 = new PictureBox();
            this.regionPictureBox6 = new PictureBox();
            this.regionPictureBox7 = new PictureBox();
            this.regionPictureBox8 = new PictureBox();
            this.regionPictureBox9 = new PictureBox();
            this.previewPictureBox = new PictureBox();
            this.previewPanel = new Panel();
            this.cellsHostControl = new Panel();
            this.cellOptionsControl = new Panel();
            this.columnSizeControl1 = new Panel();
            this.columnSizeControl2 = new Panel();
            this.columnSizeControl3 = new Panel();
            this.rowSizeControl1 = new Panel();
            this.rowSizeControl2 = new Panel();
            this.rowSizeControl3 = new Panel();
            this.frameOptionControl1 = new Panel();
            this.frameOptionControl2 = new Panel();
            this.versionLabel = new Label();
            this.regionCountLabel = new Label();
            this.primaryRevision = new NumericUpDown();
            this.secondaryRevision = new NumericUpDown();
            foreach (var c in new Control[] { this.ComboACheck1, this.ComboBCheck1, this.ComboBCheck2, this.ComboCCheck1, this.ComboCCheck2, this.ComboDCheck1, this.ComboDCheck2, this.SectionACheck1, this.SectionACheck2, this.SectionDCheck1, this.SectionDCheck2, this.SectionGCheck1, this.SectionGCheck2, this.SectionJCheck1, this.SectionJCheck2, this.SectionMCheck1, this.SectionMCheck2, this.SectionCCheck1, this.SectionCCheck2, this.SectionCCheck3, this.SectionFCheck1, this.SectionFCheck2, this.SectionFCheck3, this.SectionICheck1, this.SectionICheck2, this.SectionICheck3, this.SectionLCheck1, this.SectionLCheck2, this.SectionLCheck3, this.SectionNCheck1, this.SectionNCheck2, this.SectionNCheck3, this.SideCheck1, this.SideCheck2, this.SideCheck3, this.SideCheck4, this.frameCheckBox1, this.frameCheckBox2, this.frameCheckBox3, this.frameCheckBox4, this.frameCheckBox5, this.frameCheckBox6, this.frameCheckBox7, this.frameFirstCheckBox, this.frameSecondCheckBox, this.frameThirdCheckBox, this.panelAFirstCheckBox, this.panelASecondCheckBox, this.panelCFirstCheckBox, this.panelCSecondCheckBox, this.panelEFirstCheckBox, this.panelESecondCheckBox, this.panelGFirstCheckBox, this.panelGSecondCheckBox, this.panelIFirstCheckBox, this.panelISecondCheckBox, this.panelBFirstCheckBox, this.panelBSecondCheckBox, this.panelBThirdCheckBox, this.panelBModeCheckBox, this.panelBTypeCheckBox, this.panelDFirstCheckBox, this.panelDSecondCheckBox, this.panelDThirdCheckBox, this.panelDModeCheckBox, this.panelDTypeCheckBox, this.panelFFirstCheckBox, this.panelFSecondCheckBox, this.panelFThirdCheckBox, this.panelFModeCheckBox, this.panelFTypeCheckBox, this.panelHFirstCheckBox, this.panelHSecondCheckBox, this.panelHThirdCheckBox, this.panelHModeCheckBox, this.panelHTypeCheckBox, this.columnOptionControl1, this.columnOptionControl2, this.columnOptionControl3, this.rowOptionControl1, this.rowOptionControl2, this.rowOptionControl3, this.secondaryOptionControl1, this.secondaryOptionControl2, this.triggerControl1, this.triggerControl2, this.triggerControl3, this.triggerControl4, this.ComboAField1, this.ComboAField2, this.ComboBField1, this.ComboBField2, this.ComboCField1, this.ComboCField2, this.ComboDField1, this.ComboDField2, this.SectionAField1, this.SectionDField1, this.SectionGField1, this.SectionJField1, this.SectionMField1, this.SectionCField1, this.SectionCField2, this.SectionCField3, this.SectionFField1, this.SectionFField2, this.SectionFField3, this.SectionIField1, this.SectionIField2, this.SectionIField3, this.SectionLField1, this.SectionLField2, this.SectionLField3, this.SectionNField1, this.SectionNField2, this.SectionNField3, this.SideText1, this.SideText3, this.SideText4, this.frameTextBox1, this.frameTextBox2, this.frameTextBox3, this.frameTextBox4, this.frameTextBox5, this.frameTextBox6, this.frameTextBox7, this.frameTextBox8, this.frameTextBox9, this.dtbPycu3, this.dtbScale, this.tce1HCM_PFDTB, this.tce2HCM_PFDTB, this.tce3HCM_PFDTB, this.tcc1HCM_PFDTB, this.tcc1BTM_PFDTB, this.tc3BTM_PFDTB, this.sizeModeControl, this.triggerSharedControl, this.frameModeComboBox, this.frameTypeCombo, this.secondaryModeComboBox, this.triggerValueControl1, this.triggerValueControl2, this.triggerValueControl3, this.triggerValueControl4, this.panelBModeCombo, this.panelBTypeCombo, this.panelDModeCombo, this.panelDTypeCombo, this.panelFModeCombo, this.panelFTypeCombo, this.panelHModeCombo, this.panelHTypeCombo, this.SectionASelector, this.SectionAField2, this.SectionDSelector, this.SectionDField2, this.SectionGSelector, this.SectionGField2, this.SectionJSelector, this.SectionJField2, this.SectionMSelector, this.SectionMField2, this.frameFirstImageCombo, this.frameSecondImageCombo, this.frameThirdImageCombo, this.panelAFirstImageCombo, this.panelASecondImageCombo, this.panelCFirstImageCombo, this.panelCSecondImageCombo, this.panelEFirstImageCombo, this.panelESecondImageCombo, this.panelGFirstImageCombo, this.panelGSecondImageCombo, this.panelIFirstImageCombo, this.panelISecondImageCombo, this.panelBFirstImageCombo, this.panelBSecondImageCombo, this.panelBThirdImageCombo, this.panelBModeImageCombo, this.panelDFirstImageCombo, this.panelDSecondImageCombo, this.panelDThirdImageCombo, this.panelDModeImageCombo, this.panelFFirstImageCombo, this.panelFSecondImageCombo, this.panelFThirdImageCombo, this.panelFModeImageCombo, this.panelHFirstImageCombo, this.panelHSecondImageCombo, this.panelHThirdImageCombo, this.panelHModeImageCombo, this.regionPictureBox1, this.regionPictureBox2, this.regionPictureBox3, this.regionPictureBox4, this.regionPictureBox5, this.regionPictureBox6, this.regionPictureBox7, this.regionPictureBox8, this.regionPictureBox9, this.previewPictureBox, this.previewPanel, this.cellsHostControl, this.cellOptionsControl, this.columnSizeControl1, this.columnSizeControl2, this.columnSizeControl3, this.rowSizeControl1, this.rowSizeControl2, this.rowSizeControl3, this.frameOptionControl1, this.frameOptionControl2, this.versionLabel, this.regionCountLabel, this.primaryRevision, this.secondaryRevision, this.ImageCombo67, this.Text04, this.Check92 })
                if (c.Name.Length == 0) c.Name = NameOf(c);

            // Page 1: the preview of the bars and the regions, sizes, offsets, joints and the hidden state boxes.
            var framePage = new TabPage { Name = "framePage", Text = "1", AutoScroll = true };
            this.previewPanel.SetBounds(0, 0, 400, 400);
            this.previewPictureBox.SetBounds(0, 0, 400, 400);
            this.previewPanel.Controls.Add(this.previewPictureBox);
            this.cellsHostControl.SetBounds(410, 0, 400, 400);
            this.cellOptionsControl.SetBounds(820, 0, 300, 700);
            for (int n = 1; n <= 24; n++)
            {
                // Bars 1-12 lie along the lines (row = (n-1)/3, column = (n-1)%3), 13-24 across them.
                var cell = new PictureBox { Name = ResourceStrings.GetString(11029) + n.ToString(), BackColor = Color.Gainsboro };
                if (n <= 12) cell.SetBounds(60 + 100 * ((n - 1) % 3), 340 - 100 * ((n - 1) / 3), 80, 20);
                else cell.SetBounds(40 + 100 * ((n - 13) % 4), 260 - 100 * ((n - 13) / 4), 20, 80);
                cell.Click += this.OnPictureToggleClick;
                cell.Click += this.OnCellsChanged;
                this.cellsHostControl.Controls.Add(cell);
                var part = new ComboBox { Name = cell.Name + ResourceStrings.GetString(11036), DropDownStyle = ComboBoxStyle.DropDownList };
                for (int i = 1; i <= 10; i++) part.Items.Add(i.ToString());
                part.SetBounds(30, 28 * (n - 1), 60, 24);
                var filter = new CheckBox { Name = cell.Name + ResourceStrings.GetString(11012), Checked = true };
                filter.SetBounds(5, 28 * (n - 1), 20, 24);
                this.structuresExtender.SetAttributeName(part, "Member" + n.ToString() + "Profile");
                this.structuresExtender.SetAttributeTypeName(part, "Integer");
                this.structuresExtender.SetAttributeName(filter, "Member" + n.ToString() + "Profile");
                this.structuresExtender.SetIsFilter(filter, true);
                this.cellOptionsControl.Controls.Add(filter);
                this.cellOptionsControl.Controls.Add(part);
            }
            this.selectAllButton = new Button { Name = "selectAllButton", Text = "+" };
            this.clearAllButton = new Button { Name = "clearAllButton", Text = "-" };
            this.connectButton = new Button { Name = "connectButton", Text = "#" };
            this.selectAllButton.Click += this.SelectAllCells;
            this.clearAllButton.Click += this.ClearAllCells;
            this.connectButton.Click += this.ConnectCells;
            var flow = new FlowLayoutPanel { Name = "frameFlow", FlowDirection = FlowDirection.LeftToRight, WrapContents = true };
            flow.SetBounds(0, 710, 1120, 600);
            flow.Controls.AddRange(new Control[] { this.selectAllButton, this.clearAllButton, this.connectButton, this.regionCountLabel, this.versionLabel });
            flow.Controls.AddRange(new Control[] { this.regionPictureBox1, this.regionPictureBox2, this.regionPictureBox3, this.regionPictureBox4, this.regionPictureBox5, this.regionPictureBox6, this.regionPictureBox7, this.regionPictureBox8, this.regionPictureBox9 });
            Control[][] sizes = { new Control[] { this.columnOptionControl1, this.tce1HCM_PFDTB }, new Control[] { this.columnOptionControl2, this.tce2HCM_PFDTB }, new Control[] { this.columnOptionControl3, this.tce3HCM_PFDTB },
                new Control[] { this.rowOptionControl1, this.tcc1HCM_PFDTB }, new Control[] { this.rowOptionControl2, this.tcc1BTM_PFDTB }, new Control[] { this.rowOptionControl3, this.tc3BTM_PFDTB } };
            Panel[] sizePanels = { this.columnSizeControl1, this.columnSizeControl2, this.columnSizeControl3, this.rowSizeControl1, this.rowSizeControl2, this.rowSizeControl3 };
            for (int i = 0; i < 6; i++)
            {
                sizePanels[i].Size = new Size(130, 28);
                sizes[i][0].SetBounds(0, 2, 20, 24);
                sizes[i][1].SetBounds(22, 2, 100, 24);
                sizePanels[i].Controls.AddRange(sizes[i]);
                flow.Controls.Add(sizePanels[i]);
            }
            this.ImageCombo67.Size = new Size(120, 24);
            flow.Controls.AddRange(new Control[] { this.ImageCombo67, this.SideCheck1, this.SideText1, this.SideCheck2, this.Text04, this.SideCheck3, this.SideText3, this.SideCheck4, this.SideText4 });
            flow.Controls.AddRange(new Control[] { this.triggerControl1, this.triggerControl2, this.triggerControl3, this.triggerControl4, this.triggerValueControl1, this.triggerValueControl2, this.triggerValueControl3, this.triggerValueControl4 });
            flow.Controls.AddRange(new Control[] { this.dtbScale, this.dtbPycu3, this.sizeModeControl, this.triggerSharedControl, this.primaryRevision, this.secondaryRevision });
            // The state boxes are the plugin's list attributes; the revision counters are hidden too.
            foreach (Control hidden in new Control[] { this.dtbPycu3, this.sizeModeControl, this.triggerSharedControl, this.primaryRevision, this.secondaryRevision }) hidden.Visible = false;
            framePage.Controls.AddRange(new Control[] { this.previewPanel, this.cellsHostControl, this.cellOptionsControl, flow });

            // Page 2: the frame, panel and section switches the visibility handlers work on.
            var layoutPage = new TabPage { Name = "layoutPage", Text = "2", AutoScroll = true };
            var layoutFlow = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true };
            layoutFlow.Controls.AddRange(new Control[] { this.Check92, this.ComboACheck1, this.ComboBCheck1, this.ComboBCheck2, this.ComboCCheck1, this.ComboCCheck2, this.ComboDCheck1, this.ComboDCheck2, this.SectionACheck1, this.SectionACheck2, this.SectionDCheck1, this.SectionDCheck2, this.SectionGCheck1, this.SectionGCheck2, this.SectionJCheck1, this.SectionJCheck2, this.SectionMCheck1, this.SectionMCheck2, this.SectionCCheck1, this.SectionCCheck2, this.SectionCCheck3, this.SectionFCheck1, this.SectionFCheck2, this.SectionFCheck3, this.SectionICheck1, this.SectionICheck2, this.SectionICheck3, this.SectionLCheck1, this.SectionLCheck2, this.SectionLCheck3, this.SectionNCheck1, this.SectionNCheck2, this.SectionNCheck3, this.frameCheckBox1, this.frameCheckBox2, this.frameCheckBox3, this.frameCheckBox4, this.frameCheckBox5, this.frameCheckBox6, this.frameCheckBox7, this.frameFirstCheckBox, this.frameSecondCheckBox, this.frameThirdCheckBox, this.panelAFirstCheckBox, this.panelASecondCheckBox, this.panelCFirstCheckBox, this.panelCSecondCheckBox, this.panelEFirstCheckBox, this.panelESecondCheckBox, this.panelGFirstCheckBox, this.panelGSecondCheckBox, this.panelIFirstCheckBox, this.panelISecondCheckBox, this.panelBFirstCheckBox, this.panelBSecondCheckBox, this.panelBThirdCheckBox, this.panelBModeCheckBox, this.panelBTypeCheckBox, this.panelDFirstCheckBox, this.panelDSecondCheckBox, this.panelDThirdCheckBox, this.panelDModeCheckBox, this.panelDTypeCheckBox, this.panelFFirstCheckBox, this.panelFSecondCheckBox, this.panelFThirdCheckBox, this.panelFModeCheckBox, this.panelFTypeCheckBox, this.panelHFirstCheckBox, this.panelHSecondCheckBox, this.panelHThirdCheckBox, this.panelHModeCheckBox, this.panelHTypeCheckBox, this.secondaryOptionControl1, this.secondaryOptionControl2, this.ComboAField1, this.ComboAField2, this.ComboBField1, this.ComboBField2, this.ComboCField1, this.ComboCField2, this.ComboDField1, this.ComboDField2, this.SectionAField1, this.SectionDField1, this.SectionGField1, this.SectionJField1, this.SectionMField1, this.SectionCField1, this.SectionCField2, this.SectionCField3, this.SectionFField1, this.SectionFField2, this.SectionFField3, this.SectionIField1, this.SectionIField2, this.SectionIField3, this.SectionLField1, this.SectionLField2, this.SectionLField3, this.SectionNField1, this.SectionNField2, this.SectionNField3, this.frameTextBox1, this.frameTextBox2, this.frameTextBox3, this.frameTextBox4, this.frameTextBox5, this.frameTextBox6, this.frameTextBox7, this.frameTextBox8, this.frameTextBox9, this.frameModeComboBox, this.frameTypeCombo, this.secondaryModeComboBox, this.panelBModeCombo, this.panelBTypeCombo, this.panelDModeCombo, this.panelDTypeCombo, this.panelFModeCombo, this.panelFTypeCombo, this.panelHModeCombo, this.panelHTypeCombo, this.SectionASelector, this.SectionAField2, this.SectionDSelector, this.SectionDField2, this.SectionGSelector, this.SectionGField2, this.SectionJSelector, this.SectionJField2, this.SectionMSelector, this.SectionMField2, this.frameFirstImageCombo, this.frameSecondImageCombo, this.frameThirdImageCombo, this.panelAFirstImageCombo, this.panelASecondImageCombo, this.panelCFirstImageCombo, this.panelCSecondImageCombo, this.panelEFirstImageCombo, this.panelESecondImageCombo, this.panelGFirstImageCombo, this.panelGSecondImageCombo, this.panelIFirstImageCombo, this.panelISecondImageCombo, this.panelBFirstImageCombo, this.panelBSecondImageCombo, this.panelBThirdImageCombo, this.panelBModeImageCombo, this.panelDFirstImageCombo, this.panelDSecondImageCombo, this.panelDThirdImageCombo, this.panelDModeImageCombo, this.panelFFirstImageCombo, this.panelFSecondImageCombo, this.panelFThirdImageCombo, this.panelFModeImageCombo, this.panelHFirstImageCombo, this.panelHSecondImageCombo, this.panelHThirdImageCombo, this.panelHModeImageCombo, this.frameOptionControl1, this.frameOptionControl2 });
            layoutPage.Controls.Add(layoutFlow);

            foreach (ComboBox combo in new ComboBox[] { this.frameModeComboBox, this.frameTypeCombo, this.secondaryModeComboBox, this.triggerValueControl1, this.triggerValueControl2, this.triggerValueControl3, this.triggerValueControl4, this.panelBModeCombo, this.panelBTypeCombo, this.panelDModeCombo, this.panelDTypeCombo, this.panelFModeCombo, this.panelFTypeCombo, this.panelHModeCombo, this.panelHTypeCombo, this.SectionASelector, this.SectionAField2, this.SectionDSelector, this.SectionDField2, this.SectionGSelector, this.SectionGField2, this.SectionJSelector, this.SectionJField2, this.SectionMSelector, this.SectionMField2 })
            {
                combo.DropDownStyle = ComboBoxStyle.DropDownList;
                for (int i = 0; i < 4; i++) combo.Items.Add(i.ToString());
            }
            this.ImageCombo67.ImageList = BlankImages(this.components, 9);
            foreach (ImageListComboBox combo in new ImageListComboBox[] { this.frameFirstImageCombo, this.frameSecondImageCombo, this.frameThirdImageCombo, this.panelAFirstImageCombo, this.panelASecondImageCombo, this.panelCFirstImageCombo, this.panelCSecondImageCombo, this.panelEFirstImageCombo, this.panelESecondImageCombo, this.panelGFirstImageCombo, this.panelGSecondImageCombo, this.panelIFirstImageCombo, this.panelISecondImageCombo, this.panelBFirstImageCombo, this.panelBSecondImageCombo, this.panelBThirdImageCombo, this.panelBModeImageCombo, this.panelDFirstImageCombo, this.panelDSecondImageCombo, this.panelDThirdImageCombo, this.panelDModeImageCombo, this.panelFFirstImageCombo, this.panelFSecondImageCombo, this.panelFThirdImageCombo, this.panelFModeImageCombo, this.panelHFirstImageCombo, this.panelHSecondImageCombo, this.panelHThirdImageCombo, this.panelHModeImageCombo })
                combo.ImageList = BlankImages(this.components, 4);
            this.primaryRevision.Maximum = decimal.MaxValue;
            this.secondaryRevision.Maximum = decimal.MaxValue;

            // Bindings of the named controls (attribute name = StructuresData field).
            this.Bind(this.dtbPycu3, "ActiveBlocks", "String");
            this.Bind(this.triggerSharedControl, "FourSegmentActive", "String");
            this.Bind(this.sizeModeControl, "SizeEnabled", "String");
            this.Bind(this.tce1HCM_PFDTB, "ColOneWidth", "Distance");
            this.Bind(this.tce2HCM_PFDTB, "ColOneTwoWidth", "Distance");
            this.Bind(this.tce3HCM_PFDTB, "ColAllWidth", "Distance");
            this.Bind(this.tcc1HCM_PFDTB, "RowOneHeight", "Distance");
            this.Bind(this.tcc1BTM_PFDTB, "RowOneTwoHeight", "Distance");
            this.Bind(this.tc3BTM_PFDTB, "RowAllHeight", "Distance");
            this.Bind(this.SideText1, "OffsetLeft", "Distance");
            this.Bind(this.Text04, "OffsetRight", "Distance");
            this.Bind(this.SideText3, "OffsetTop", "Distance");
            this.Bind(this.SideText4, "OffsetBottom", "Distance");
            this.Bind(this.ImageCombo67, "InputType", "Integer");
            this.Bind(this.triggerValueControl1, "FourSegments1", "Integer");
            this.Bind(this.triggerValueControl2, "FourSegments2", "Integer");
            this.Bind(this.triggerValueControl3, "FourSegments3", "Integer");
            this.Bind(this.triggerValueControl4, "FourSegments4", "Integer");
            this.structuresExtender.SetAttributeName(this.SideCheck1, "OffsetLeft");
            this.structuresExtender.SetIsFilter(this.SideCheck1, true);
            this.SideCheck1.Checked = true;
            this.structuresExtender.SetAttributeName(this.SideCheck2, "OffsetRight");
            this.structuresExtender.SetIsFilter(this.SideCheck2, true);
            this.SideCheck2.Checked = true;
            this.structuresExtender.SetAttributeName(this.SideCheck3, "OffsetTop");
            this.structuresExtender.SetIsFilter(this.SideCheck3, true);
            this.SideCheck3.Checked = true;
            this.structuresExtender.SetAttributeName(this.SideCheck4, "OffsetBottom");
            this.structuresExtender.SetIsFilter(this.SideCheck4, true);
            this.SideCheck4.Checked = true;

            this.mainTabControl.TabPages.Add(this.AttributePage("partsPage", "3", "Class1:String", "Comment1:String", "Material1:String", "Name1:String", "Prefix1:String", "Profile1:String", "StartNumber1:Integer", "Rotation1:Integer", "Class2:String", "Comment2:String", "Material2:String", "Name2:String", "Prefix2:String", "Profile2:String", "StartNumber2:Integer", "Rotation2:Integer", "Class3:String", "Comment3:String", "Material3:String", "Name3:String", "Prefix3:String", "Profile3:String", "StartNumber3:Integer", "Rotation3:Integer", "Class4:String", "Comment4:String", "Material4:String", "Name4:String", "Prefix4:String", "Profile4:String", "StartNumber4:Integer", "Rotation4:Integer", "Class5:String", "Comment5:String", "Material5:String", "Name5:String", "Prefix5:String", "Profile5:String", "StartNumber5:Integer", "Rotation5:Integer", "Class6:String", "Comment6:String", "Material6:String", "Name6:String", "Prefix6:String", "Profile6:String", "StartNumber6:Integer", "Rotation6:Integer", "Class7:String", "Comment7:String", "Material7:String", "Name7:String", "Prefix7:String", "Profile7:String", "StartNumber7:Integer", "Rotation7:Integer", "Class8:String", "Comment8:String", "Material8:String", "Name8:String", "Prefix8:String", "Profile8:String", "StartNumber8:Integer", "Rotation8:Integer", "Class9:String", "Comment9:String", "Material9:String", "Name9:String", "Prefix9:String", "Profile9:String", "StartNumber9:Integer", "Rotation9:Integer", "Class10:String", "Comment10:String", "Material10:String", "Name10:String", "Prefix10:String", "Profile10:String", "StartNumber10:Integer", "Rotation10:Integer", "ClassP1:String", "CommentP1:String", "MaterialP1:String", "NameP1:String", "PrefixP1:String", "ProfileP1:String", "StartNumberP1:Integer", "ClassP2:String", "CommentP2:String", "MaterialP2:String", "NameP2:String", "PrefixP2:String", "ProfileP2:String", "StartNumberP2:Integer", "ClassP3:String", "CommentP3:String", "MaterialP3:String", "NameP3:String", "PrefixP3:String", "ProfileP3:String", "StartNumberP3:Integer", "ClassP4:String", "CommentP4:String", "MaterialP4:String", "NameP4:String", "PrefixP4:String", "ProfileP4:String", "StartNumberP4:Integer", "ClassP5:String", "CommentP5:String", "MaterialP5:String", "NameP5:String", "PrefixP5:String", "ProfileP5:String", "StartNumberP5:Integer", "ClassP6:String", "CommentP6:String", "MaterialP6:String", "NameP6:String", "PrefixP6:String", "ProfileP6:String", "StartNumberP6:Integer", "ClassP7:String", "CommentP7:String", "MaterialP7:String", "NameP7:String", "PrefixP7:String", "ProfileP7:String", "StartNumberP7:Integer", "ClassP8:String", "CommentP8:String", "MaterialP8:String", "NameP8:String", "PrefixP8:String", "ProfileP8:String", "StartNumberP8:Integer", "ClassP9:String", "CommentP9:String", "MaterialP9:String", "NameP9:String", "PrefixP9:String", "ProfileP9:String", "StartNumberP9:Integer"));
            this.mainTabControl.TabPages.Add(this.AttributePage("panelsPage", "4", "P1Side:Integer", "P1EntityType:Integer", "P1HorizontalHinge1:Integer", "P1HorizontalHinge2:Integer", "P1VerticalHinge1:Integer", "P1VerticalHinge2:Integer", "P1VerticalHinge3:Integer", "P1Slide1:Integer", "P1Slide2:Integer", "ProfileType1:Integer", "P2Side:Integer", "P2EntityType:Integer", "P2HorizontalHinge1:Integer", "P2HorizontalHinge2:Integer", "P2VerticalHinge1:Integer", "P2VerticalHinge2:Integer", "P2VerticalHinge3:Integer", "P2Slide1:Integer", "P2Slide2:Integer", "ProfileType2:Integer", "P3Side:Integer", "P3EntityType:Integer", "P3HorizontalHinge1:Integer", "P3HorizontalHinge2:Integer", "P3VerticalHinge1:Integer", "P3VerticalHinge2:Integer", "P3VerticalHinge3:Integer", "P3Slide1:Integer", "P3Slide2:Integer", "ProfileType3:Integer", "P4Side:Integer", "P4EntityType:Integer", "P4HorizontalHinge1:Integer", "P4HorizontalHinge2:Integer", "P4VerticalHinge1:Integer", "P4VerticalHinge2:Integer", "P4VerticalHinge3:Integer", "P4Slide1:Integer", "P4Slide2:Integer", "ProfileType4:Integer", "P5Side:Integer", "P5EntityType:Integer", "P5HorizontalHinge1:Integer", "P5HorizontalHinge2:Integer", "P5VerticalHinge1:Integer", "P5VerticalHinge2:Integer", "P5VerticalHinge3:Integer", "P5Slide1:Integer", "P5Slide2:Integer", "ProfileType5:Integer", "P6Side:Integer", "P6EntityType:Integer", "P6HorizontalHinge1:Integer", "P6HorizontalHinge2:Integer", "P6VerticalHinge1:Integer", "P6VerticalHinge2:Integer", "P6VerticalHinge3:Integer", "P6Slide1:Integer", "P6Slide2:Integer", "ProfileType6:Integer", "P7Side:Integer", "P7EntityType:Integer", "P7HorizontalHinge1:Integer", "P7HorizontalHinge2:Integer", "P7VerticalHinge1:Integer", "P7VerticalHinge2:Integer", "P7VerticalHinge3:Integer", "P7Slide1:Integer", "P7Slide2:Integer", "ProfileType7:Integer", "P8Side:Integer", "P8EntityType:Integer", "P8HorizontalHinge1:Integer", "P8HorizontalHinge2:Integer", "P8VerticalHinge1:Integer", "P8VerticalHinge2:Integer", "P8VerticalHinge3:Integer", "P8Slide1:Integer", "P8Slide2:Integer", "ProfileType8:Integer", "P9Side:Integer", "P9EntityType:Integer", "P9HorizontalHinge1:Integer", "P9HorizontalHinge2:Integer", "P9VerticalHinge1:Integer", "P9VerticalHinge2:Integer", "P9VerticalHinge3:Integer", "P9Slide1:Integer", "P9Slide2:Integer", "ProfileType9:Integer"));
            this.mainTabControl.TabPages.Add(this.AttributePage("framePage", "5", "AssPosition1:Integer", "AssPosition2:Distance", "AssPrefix:String", "AssStartNumber:Integer", "AssDescription:String", "AssNameText:String", "AssNameType:Integer", "CreateSide:Integer", "IncludeSide:Integer"));
            this.mainTabControl.TabPages.Insert(0, layoutPage);
            this.mainTabControl.TabPages.Insert(0, framePage);

            // Event wiring.
            this.Load += this.OnFormLoaded;
            this.Shown += this.CSGeneratewindowframeNetm054Form_Shown;
            this.startupTimer.Tick += this.OnStartupTimerTick;
            this.OkApplyControl.ApplyClicked += this.OnApplyClicked;
            this.OkApplyControl.OkClicked += this.OnApplyClicked;
            this.OkApplyControl.OkClicked += this.OnCancelClicked;
            this.OkApplyControl.CancelClicked += this.OnCancelClicked;
            this.ImageCombo67.ImageListComboBoxSelectedIndexChanged += this.UpdateControlStates;
            this.frameModeComboBox.SelectedIndexChanged += this.UpdateControlsEnabledState;
            this.secondaryModeComboBox.SelectedIndexChanged += this.ToggleSecondaryOptions;
            this.frameTypeCombo.SelectedIndexChanged += this.UpdateFrameTypeLayout;
            this.SectionASelector.SelectedIndexChanged += this.UpdateSectionAVisibility;
            this.SectionASelector.SelectedIndexChanged += this.UpdateSectionBVisibility;
            this.SectionAField2.SelectedIndexChanged += this.UpdateSectionCVisibility;
            this.SectionDSelector.SelectedIndexChanged += this.UpdateSectionDVisibility;
            this.SectionDSelector.SelectedIndexChanged += this.UpdateSectionEVisibility;
            this.SectionDField2.SelectedIndexChanged += this.UpdateSectionFVisibility;
            this.SectionGSelector.SelectedIndexChanged += this.UpdateSectionGVisibility;
            this.SectionGSelector.SelectedIndexChanged += this.UpdateSectionHVisibility;
            this.SectionGField2.SelectedIndexChanged += this.UpdateSectionIVisibility;
            this.SectionJSelector.SelectedIndexChanged += this.UpdateSectionJVisibility;
            this.SectionJSelector.SelectedIndexChanged += this.UpdateSectionKVisibility;
            this.SectionJField2.SelectedIndexChanged += this.UpdateSectionLVisibility;
            this.SectionMSelector.SelectedIndexChanged += this.UpdateSectionMVisibility;
            this.SectionMSelector.SelectedIndexChanged += this.UpdateSectionNVisibility;
            this.panelBModeCombo.SelectedIndexChanged += this.OnPanelBIndexChanged;
            this.panelBModeCombo.SelectedIndexChanged += this.OnPanelBCheckChanged;
            this.panelBTypeCombo.SelectedIndexChanged += this.UpdatePanelBLayout;
            this.panelDModeCombo.SelectedIndexChanged += this.OnPanelDIndexChanged;
            this.panelDModeCombo.SelectedIndexChanged += this.OnPanelDCheckChanged;
            this.panelDTypeCombo.SelectedIndexChanged += this.UpdatePanelDLayout;
            this.panelFModeCombo.SelectedIndexChanged += this.OnPanelFIndexChanged;
            this.panelFModeCombo.SelectedIndexChanged += this.OnPanelFCheckChanged;
            this.panelFTypeCombo.SelectedIndexChanged += this.UpdatePanelFLayout;
            this.panelHModeCombo.SelectedIndexChanged += this.OnPanelHIndexChanged;
            this.panelHModeCombo.SelectedIndexChanged += this.OnPanelHCheckChanged;
            this.panelHTypeCombo.SelectedIndexChanged += this.UpdatePanelHLayout;

            this.Controls.Add(this.mainTabControl);
            this.Controls.Add(this.SaveLoadControl);
            this.Controls.Add(this.OkApplyControl);
            this.ClientSize = new Size(1160, 820);
            this.Name = "CSGeneratewindowframeNetm054Form";
            this.Text = "CS_Generate_window_frame_Net_m054";
        }

        /// <summary>The field name of a designer control (its Name when it has none).</summary>
        private string NameOf(Control control)
        {
            foreach (var field in typeof(CSGeneratewindowframeNetm054Form).GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic))
                if (ReferenceEquals(field.GetValue(this), control)) return field.Name;
            return string.Empty;
        }

        /// <summary>An image list of blank pictures (the original images are not here).</summary>
        private static ImageList BlankImages(System.ComponentModel.IContainer container, int count)
        {
            var list = new ImageList(container);
            for (int i = 0; i < count; i++) list.Images.Add(new Bitmap(16, 16));
            return list;
        }

        private void Bind(Control control, string attribute, string type)
        {
            this.structuresExtender.SetAttributeName(control, attribute);
            this.structuresExtender.SetAttributeTypeName(control, type);
        }

        /// <summary>A page with one label and one bound box per "attribute:type"; materials and profiles get their picker button.</summary>
        private TabPage AttributePage(string name, string title, params string[] fields)
        {
            var page = new TabPage { Name = name, Text = title };
            var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 3, AutoScroll = true };
            foreach (var field in fields)
            {
                string[] f = field.Split(':');
                var box = new TextBox { Name = f[0], Width = 160 };
                this.Bind(box, f[0], f[1]);
                table.Controls.Add(new Label { Text = f[0], AutoSize = true });
                table.Controls.Add(box);
                Button pick = null;
                if (f[0].StartsWith("Material"))
                {
                    pick = new Button { Name = f[0] + ResourceStrings.GetString(11060), Text = "..." };
                    pick.Click += this.OnAttributeButtonClick;
                }
                else if (f[0].StartsWith("Profile") && !f[0].StartsWith("ProfileType"))
                {
                    pick = new Button { Name = f[0] + ResourceStrings.GetString(11060), Text = "..." };
                    pick.Click += this.SaveControlAttribute;
                }
                table.Controls.Add(pick ?? (Control)new Label());
            }
            page.Controls.Add(table);
            return page;
        }
    }
}
