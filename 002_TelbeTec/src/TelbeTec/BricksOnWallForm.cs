/*
 * Windows Forms dialog for a Tekla Structures plugin, built on PluginFormBase, whose controls hold
 * the plugin's attribute values while the handlers here keep their enabled and visible states
 * consistent. The button-panel handlers forward to the base class's Apply, Modify, Get and
 * ToggleSelection, and two text boxes are kept in step with two material catalog pickers. The type
 * chosen in ComboBox001 decides which image combo box and check box are visible.
 * UpdateControlsEnabled then reads that visibility, so it has to run after the visibility is set.
 * Several handlers find six controls on TabPage002 by a looked-up name prefix plus the digits 1 to
 * 6, and buttons open a modal ClassDialog or start a background worker.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

using Tekla.Structures.Catalogs;
using Tekla.Structures.Dialog;
using Tekla.Structures.Model;
using Tekla.Structures.Plugins;
using pelnovel;

namespace TelbeTec
{
    public partial class BricksOnWallForm : PluginFormBase
    {
        /// <summary>
        /// Built in the constructor from a looked-up string and applied to the whole form there; it
        /// is also handed to every ClassDialog opened by OnDialogButtonClick, so it must be
        /// assigned before any dialog button can be clicked.
        /// </summary>
        private pelnovel.PrivoRix Localization;
        private System.ComponentModel.IContainer Components;
        private Tekla.Structures.Dialog.UIControls.OkApplyModifyGetOnOffCancel ButtonPanel;
        /// <summary>
        /// Passed to UIHelp in the constructor together with HelpProvider001.
        /// </summary>
        private Tekla.Structures.Dialog.UIControls.SaveLoad SaveLoadPanel;
        /// <summary>
        /// Holds the dialog's tab pages; OnTabSelectionChanged walks its TabPages collection by
        /// index.
        /// </summary>
        private TabControl MainTabs;
        private TabPage TabPage001;
        private PictureBox PictureBox001;
        private PictureBox PictureBox002;
        private TextBox TextBox001;
        private TextBox TextBox002;
        private CheckBox CheckBox001;
        private TextBox TextBox003;
        private TextBox TextBox004;
        private TextBox TextBox005;
        private TextBox TextBox006;
        private TextBox TextBox007;
        private TextBox TextBox008;
        private TextBox TextBox009;
        private TextBox TextBox010;
        private TextBox TextBox011;
        private TextBox TextBox012;
        private TextBox TextBox013;
        private TextBox TextBox014;
        private TextBox TextBox015;
        private TextBox TextBox016;
        private CheckBox CheckBox002;
        private CheckBox CheckBox003;
        private CheckBox CheckBox004;
        private CheckBox CheckBox005;
        private CheckBox CheckBox006;
        private CheckBox CheckBox007;
        private CheckBox CheckBox008;
        private CheckBox CheckBox009;
        private CheckBox CheckBox010;
        private CheckBox CheckBox011;
        private CheckBox CheckBox012;
        private CheckBox CheckBox013;
        private CheckBox CheckBox014;
        private CheckBox CheckBox015;
        private CheckBox CheckBox016;
        private TextBox TextBox017;
        private CheckBox CheckBox017;
        /// <summary>
        /// Searched recursively for the six controls whose names are the looked-up prefix plus 1 to
        /// 6; their enabled state is set as a group.
        /// </summary>
        private TabPage TabPage002;
        private PictureBox PictureBox003;
        private CheckBox CheckBox018;
        private TextBox TextBox018;
        private TextBox TextBox019;
        private TextBox TextBox020;
        private TextBox TextBox021;
        private TextBox TextBox022;
        private TextBox TextBox023;
        private TextBox TextBox024;
        private TextBox TextBox025;
        private CheckBox CheckBox019;
        private CheckBox CheckBox020;
        private CheckBox CheckBox021;
        private CheckBox CheckBox022;
        private CheckBox CheckBox023;
        private CheckBox CheckBox024;
        private CheckBox CheckBox025;
        private CheckBox CheckBox026;
        private CheckBox CheckBox027;
        private CheckBox CheckBox028;
        private CheckBox CheckBox029;
        private CheckBox CheckBox030;
        /// <summary>
        /// Its Text is exposed read/write through the public ScanPositionText property, so code
        /// outside the form can read or fill it.
        /// </summary>
        private TextBox ScanPositionTextBox;
        private CheckBox CheckBox031;
        private TextBox TextBox026;
        private CheckBox CheckBox032;
        private TextBox TextBox027;
        private CheckBox CheckBox033;
        private TextBox TextBox028;
        private CheckBox CheckBox034;
        private TextBox TextBox029;
        private CheckBox CheckBox035;
        private CheckBox CheckBox036;
        private CheckBox CheckBox037;
        private CheckBox CheckBox038;
        private CheckBox CheckBox039;
        private CheckBox CheckBox040;
        private CheckBox CheckBox041;
        private CheckBox CheckBox042;
        private TextBox TextBox030;
        private TextBox TextBox031;
        private TextBox TextBox032;
        private TextBox TextBox033;
        private TextBox TextBox034;
        private TextBox TextBox035;
        private TextBox TextBox036;
        private TextBox TextBox037;
        private CheckBox CheckBox043;
        private CheckBox CheckBox044;
        private PictureBox PictureBox004;
        private LineSeparator SeparatorLine001;
        private Label Label001;
        private Label Label002;
        private Label Label003;
        private Label Label004;
        private Label Label005;
        private Label Label006;
        private CheckBox CheckBox045;
        private TextBox TextBox038;
        private CheckBox CheckBox046;
        private TextBox TextBox039;
        private CheckBox CheckBox047;
        private TextBox TextBox040;
        private CheckBox CheckBox048;
        private CheckBox CheckBox049;
        private TextBox TextBox041;
        private TextBox TextBox042;
        private CheckBox CheckBox050;
        private TextBox TextBox043;
        private CheckBox CheckBox051;
        private CheckBox CheckBox052;
        private TextBox TextBox044;
        private TextBox TextBox045;
        private CheckBox CheckBox053;
        private CheckBox CheckBox054;
        /// <summary>
        /// Kept in step with TextBox046 in both directions by OnMaterialTextChanged and
        /// OnMaterialSelectionChanged.
        /// </summary>
        private Tekla.Structures.Dialog.UIControls.MaterialCatalog MaterialCatalog001;
        private TextBox TextBox046;
        private TextBox TextBox047;
        private CheckBox CheckBox055;
        private CheckBox CheckBox056;
        /// <summary>
        /// Kept in step with TextBox048 in both directions by OnSecondMaterialTextChanged and
        /// OnSecondMaterialSelectionChanged.
        /// </summary>
        private Tekla.Structures.Dialog.UIControls.MaterialCatalog MaterialCatalog002;
        private Label Label007;
        private TextBox TextBox048;
        private TextBox TextBox049;
        private CheckBox CheckBox057;
        private CheckBox CheckBox058;
        private Label Label008;
        private Label Label009;
        private Label Label010;
        private TextBox TextBox050;
        private CheckBox CheckBox059;
        private CheckBox CheckBox060;
        private TextBox TextBox051;
        private TextBox TextBox052;
        private CheckBox CheckBox061;
        private CheckBox CheckBox062;
        /// <summary>
        /// Its SelectedIndex drives OnTypeSelectionChanged: indices 0 and 1 enable ComboBox006 and
        /// ComboBox007, and indices 3 and 4 show ImageComboBox017 and CheckBox145 instead of
        /// ImageComboBox008 and CheckBox058.
        /// </summary>
        private ComboBox ComboBox001;
        private PictureBox PictureBox005;
        private Label Label011;
        private TextBox TextBox053;
        private TextBox TextBox054;
        private TextBox TextBox055;
        private TextBox TextBox056;
        private TextBox TextBox057;
        private TextBox TextBox058;
        private CheckBox CheckBox063;
        private CheckBox CheckBox064;
        private CheckBox CheckBox065;
        private CheckBox CheckBox066;
        private CheckBox CheckBox067;
        private CheckBox CheckBox068;
        private CheckBox CheckBox069;
        private CheckBox CheckBox070;
        private Label Label012;
        private Label Label013;
        private ComboBox ComboBox002;
        private ComboBox ComboBox003;
        private CheckBox CheckBox071;
        private TabPage TabPage003;
        private Label Label014;
        private Label Label015;
        private Label Label016;
        private Label Label017;
        private CheckBox CheckBox072;
        private CheckBox CheckBox073;
        private TextBox TextBox059;
        private TextBox TextBox060;
        private Label Label018;
        private Label Label019;
        private CheckBox CheckBox074;
        private CheckBox CheckBox075;
        private TextBox TextBox061;
        private TextBox TextBox062;
        private Label Label020;
        private Label Label021;
        private Label Label022;
        private Label Label023;
        private Label Label024;
        private Label Label025;
        private Label Label026;
        private Label Label027;
        private Label Label028;
        private Label Label029;
        private CheckBox CheckBox076;
        private CheckBox CheckBox077;
        private ComboBox ComboBox004;
        private ComboBox ComboBox005;
        private Label Label030;
        private CheckBox CheckBox078;
        private ComboBox ComboBox006;
        private PictureBox PictureBox006;
        /// <summary>
        /// Filled in the constructor from pelnovel.Constants.GetProtectedVersion.
        /// </summary>
        private Label VersionLabel;
        /// <summary>
        /// Handed to UIHelp in the constructor.
        /// </summary>
        private HelpProvider HelpProvider001;
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox ImageComboBox001;
        private ImageList ImageList001;
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox ImageComboBox002;
        private ImageList ImageList002;
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox ImageComboBox003;
        private ImageList ImageList003;
        /// <summary>
        /// Index 0 disables TextBox018 to TextBox021 through UpdateFirstPageFieldsEnabled; any
        /// other index enables them.
        /// </summary>
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox ImageComboBox004;
        private ImageList ImageList004;
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox ImageComboBox005;
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox ImageComboBox006;
        private ImageList ImageList005;
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox ImageComboBox007;
        private ImageList ImageList006;
        /// <summary>
        /// Shown in place of ImageComboBox017 for every ComboBox001 index other than 3 and 4.
        /// </summary>
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox ImageComboBox008;
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox ImageComboBox009;
        private CheckBox CheckBox079;
        private pelnovel.CreatePluginOnSelected CreatePluginButton;
        private Label Label031;
        private CheckBox CheckBox080;
        private ComboBox ComboBox007;
        private Label Label032;
        private TextBox TextBox063;
        private CheckBox CheckBox081;
        private PictureBox PictureBox007;
        private ImageList ImageList007;
        private ImageList ImageList008;
        private TabPage TabPage004;
        private TabPage TabPage005;
        private PictureBox PictureBox008;
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox ImageComboBox010;
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox ImageComboBox011;
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox ImageComboBox012;
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox ImageComboBox013;
        private ImageList ImageList0092;
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox ImageComboBox014;
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox ImageComboBox015;
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox ImageComboBox016;
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox ImageComboBox0172;
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox ImageComboBox018;
        private PictureBox PictureBox009;
        private CheckBox CheckBox082;
        private CheckBox CheckBox083;
        private CheckBox CheckBox084;
        private CheckBox CheckBox085;
        private CheckBox CheckBox086;
        private CheckBox CheckBox087;
        private Label Label033;
        private TextBox TextBox064;
        private CheckBox CheckBox088;
        private TextBox TextBox065;
        private CheckBox CheckBox089;
        private CheckBox CheckBox090;
        private TextBox TextBox066;
        private TextBox TextBox067;
        private ComboBox ComboBox008;
        private CheckBox CheckBox091;
        private CheckBox CheckBox092;
        private Label Label034;
        private TextBox TextBox068;
        private CheckBox CheckBox093;
        private TextBox TextBox069;
        private CheckBox CheckBox094;
        private CheckBox CheckBox095;
        private TextBox TextBox070;
        private TextBox TextBox071;
        private ComboBox ComboBox009;
        private CheckBox CheckBox096;
        private CheckBox CheckBox097;
        private Label Label035;
        private Label Label036;
        private Label Label037;
        private TextBox TextBox072;
        private CheckBox CheckBox098;
        private Label Label038;
        private TextBox TextBox073;
        private CheckBox CheckBox099;
        private Label Label039;
        private CheckBox CheckBox100;
        private TextBox TextBox074;
        private TextBox TextBox075;
        private ComboBox ComboBox010;
        private CheckBox CheckBox101;
        private CheckBox CheckBox102;
        private Label Label040;
        private Label Label041;
        private CheckBox CheckBox103;
        private CheckBox CheckBox104;
        private CheckBox CheckBox105;
        private Label Label042;
        private Label Label043;
        private Label Label044;
        private TextBox TextBox076;
        private CheckBox CheckBox106;
        private TextBox TextBox077;
        private CheckBox CheckBox107;
        private CheckBox CheckBox108;
        private TextBox TextBox078;
        private TextBox TextBox079;
        private ComboBox ComboBox011;
        private CheckBox CheckBox109;
        private CheckBox CheckBox110;
        private TextBox TextBox080;
        private CheckBox CheckBox111;
        private TextBox TextBox081;
        private CheckBox CheckBox112;
        private CheckBox CheckBox113;
        private TextBox TextBox082;
        private TextBox TextBox083;
        private ComboBox ComboBox012;
        private CheckBox CheckBox114;
        private CheckBox CheckBox115;
        private TextBox TextBox084;
        private CheckBox CheckBox116;
        private TextBox TextBox085;
        private CheckBox CheckBox117;
        private CheckBox CheckBox118;
        private TextBox TextBox086;
        private TextBox TextBox087;
        private ComboBox ComboBox013;
        private CheckBox CheckBox119;
        private CheckBox CheckBox120;
        private TextBox TextBox088;
        private CheckBox CheckBox121;
        private TextBox TextBox089;
        private CheckBox CheckBox122;
        private CheckBox CheckBox123;
        private TextBox TextBox090;
        private TextBox TextBox091;
        private ComboBox ComboBox014;
        private CheckBox CheckBox124;
        private CheckBox CheckBox125;
        private TextBox TextBox092;
        private CheckBox CheckBox126;
        private TextBox TextBox093;
        private CheckBox CheckBox127;
        private CheckBox CheckBox128;
        private TextBox TextBox094;
        private TextBox TextBox095;
        private ComboBox ComboBox015;
        private CheckBox CheckBox129;
        private CheckBox CheckBox130;
        private TextBox TextBox096;
        private CheckBox CheckBox131;
        private TextBox TextBox097;
        private CheckBox CheckBox132;
        private CheckBox CheckBox133;
        private TextBox TextBox098;
        private TextBox TextBox099;
        private ComboBox ComboBox016;
        private CheckBox CheckBox134;
        private CheckBox CheckBox135;
        private Label Label045;
        private Label Label046;
        private Label Label047;
        private Label Label048;
        private Label Label049;
        private Label Label050;
        private NumericUpDown NumericUpDown001;
        private NumericUpDown NumericUpDown002;
        private NumericUpDown NumericUpDown003;
        private NumericUpDown NumericUpDown004;
        private NumericUpDown NumericUpDown005;
        private NumericUpDown NumericUpDown006;
        private TabPage TabPage006;
        private NumericUpDown NumericUpDown007;
        private NumericUpDown NumericUpDown008;
        private NumericUpDown NumericUpDown009;
        private CheckBox CheckBox136;
        private CheckBox CheckBox137;
        private CheckBox CheckBox138;
        private CheckBox CheckBox139;
        private CheckBox CheckBox140;
        private CheckBox CheckBox141;
        private CheckBox CheckBox142;
        private CheckBox CheckBox143;
        private CheckBox CheckBox144;
        /// <summary>
        /// Visible only while ComboBox001 is at index 3 or 4; UpdateControlsEnabled acts on an
        /// index above 3 here only while the box is visible.
        /// </summary>
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox ImageComboBox017;
        private ImageList ImageList009;
        private CheckBox CheckBox145;
        private Label Label051;
        private Label Label052;
        private Label Label053;
        private Label Label054;
        private Label Label055;
        private Label Label056;
        private Label Label057;
        private CheckBox CheckBox146;
        private CheckBox CheckBox147;
        private CheckBox CheckBox148;
        private CheckBox CheckBox149;
        private CheckBox CheckBox150;
        private CheckBox CheckBox151;
        private TextBox TextBox100;
        private TextBox TextBox101;
        private TextBox TextBox102;
        private TextBox TextBox103;
        private TextBox TextBox104;
        private TextBox TextBox105;
        /// <summary>
        /// Ends up enabled only for ComboBox001 indices 3 and 4; see the trace in
        /// OnTypeSelectionChanged.
        /// </summary>
        private TextBox TextBox106;
        private CheckBox CheckBox152;
        private Label Label058;
        /// <summary>
        /// Button001 and Button002 are enabled only while ComboBox001 is at index 3 or 4.
        /// </summary>
        private Button Button001;
        private Button Button002;
        private pelnovel.TeklaPalette TeklaPalette001;
        private Button Button003;
        private Label Label059;
        private Label Label060;
        private TextBox TextBox107;
        private TextBox TextBox108;
        private TextBox TextBox109;
        /// <summary>
        /// UpdateControlsEnabled checks whether this is at index 1 to decide TextBox110 to
        /// TextBox112, Button004, TextBox038 and TextBox052.
        /// </summary>
        private ComboBox ComboBox017;
        private Label Label061;
        private Label Label062;
        private CheckBox CheckBox153;
        private CheckBox CheckBox154;
        private CheckBox CheckBox155;
        private CheckBox CheckBox156;
        /// <summary>
        /// Started from OnStartWorkerClick, and only when it is not already running.
        /// </summary>
        private BackgroundWorker BackgroundWorker001;
        private CheckBox CheckBox157;
        private CheckBox CheckBox158;
        private CheckBox CheckBox159;
        private Label Label063;
        private Button Button004;
        private TextBox TextBox110;
        private Label Label064;
        private TextBox TextBox111;
        private Label Label065;
        private TextBox TextBox112;
        private BackgroundWorker BackgroundWorker002;
        private TabPage TabPage007;
        private LineSeparator SeparatorLine002;
        private GroupBox GroupBox001;
        private Label Label066;
        private Label Label067;
        private CheckBox CheckBox160;
        private ComboBox ComboBox018;

        /// <summary>
        /// Passes straight through to ScanPositionTextBox.Text with no parsing or validation.
        /// </summary>
        public string ScanPositionText
        {
            get { return ScanPositionTextBox.Text; }
            set { ScanPositionTextBox.Text = value; }
        }
        /// <summary>
        /// InitializeComponent runs first because every later step uses designer-created controls:
        /// UIHelp takes HelpProvider001 and SaveLoadPanel, Localize walks the form, and
        /// VersionLabel receives its text.
        /// </summary>
        public BricksOnWallForm()
        {
            InitializeComponent();
            pelnovel.UIPosition uiPosition = new pelnovel.UIPosition(this);
            // Both string arguments are looked up by number from ResourceStringLoader at run time.
            pelnovel.UIHelp uiHelp = new pelnovel.UIHelp(this, HelpProvider001, SaveLoadPanel, ResourceStringLoader.LookUpString(28191));
            Localization = new pelnovel.PrivoRix(ResourceStringLoader.LookUpString(28184));

            // Runs on the fully built form, after InitializeComponent.
            Localization.Localize(this);
            VersionLabel.Text = pelnovel.Constants.GetProtectedVersion();
        }
        #region UIControls Events
        /// <summary>
        /// These handlers forward to PluginFormBase. Apply stores the dialog values as plugin
        /// attributes, Modify applies them to selected plugin instances, Get reads them back from a
        /// selected instance, and ToggleSelection flips the on/off check boxes.
        /// </summary>
        private void OnApplyClick(object sender, System.EventArgs e) { this.Apply(); }
        private void OnCloseClick(object sender, System.EventArgs e) { this.Close(); }
        private void OnGetClick(object sender, System.EventArgs e) { this.Get();}
        private void OnModifyClick(object sender, System.EventArgs e) { this.Modify(); }
        /// <summary>
        /// Apply runs before Close so the values are stored before the form goes away.
        /// </summary>
        private void OnApplyAndCloseClick(object sender, System.EventArgs e) { this.Apply(); this.Close(); }
        private void OnToggleSelectionClick(object sender, System.EventArgs e) { this.ToggleSelection();}
        /// <summary>
        /// TextBox046 and MaterialCatalog001 mirror each other. Typing updates the picker's
        /// SelectedMaterial, and picking in the catalog writes the name back through the base
        /// class's SetAttributeValue instead of assigning Text directly.
        /// </summary>
        private void OnMaterialTextChanged(object sender, EventArgs e) { MaterialCatalog001.SelectedMaterial = TextBox046.Text; }
        private void OnMaterialSelectionChanged(object sender, EventArgs e) { this.SetAttributeValue(TextBox046, MaterialCatalog001.SelectedMaterial); }
        /// <summary>
        /// The same two-way link, for TextBox048 and MaterialCatalog002.
        /// </summary>
        private void OnSecondMaterialTextChanged(object sender, EventArgs e) { MaterialCatalog002.SelectedMaterial = TextBox048.Text; }
        private void OnSecondMaterialSelectionChanged(object sender, EventArgs e) { this.SetAttributeValue(TextBox048, MaterialCatalog002.SelectedMaterial); }
        #endregion

        /// <summary>
        /// Index 0 on ImageComboBox004 disables TextBox018 to TextBox021. Any other index,
        /// including -1 when nothing is selected, enables all four.
        /// </summary>
        private void UpdateFirstPageFieldsEnabled(object sender, EventArgs e)
        {
            switch (ImageComboBox004.SelectedIndex)
            {
                case 0:
                    TextBox021.Enabled = false;
                    TextBox020.Enabled = false;
                    TextBox019.Enabled = false;
                    TextBox018.Enabled = false;
                    break;
                default:
                    TextBox021.Enabled = true;
                    TextBox020.Enabled = true;
                    TextBox019.Enabled = true;
                    TextBox018.Enabled = true;
                    break;
            }
        }
        /// <summary>
        /// The same rule for ImageComboBox006 and TextBox022 to TextBox025: only index 0 disables
        /// them.
        /// </summary>
        private void UpdateSecondPageFieldsEnabled(object sender, EventArgs e)
        {

            switch (ImageComboBox006.SelectedIndex)
            {
                case 0:
                    TextBox025.Enabled = false;
                    TextBox024.Enabled = false;
                    TextBox023.Enabled = false;
                    TextBox022.Enabled = false;
                    break;
                default:
                    TextBox025.Enabled = true;
                    TextBox024.Enabled = true;
                    TextBox023.Enabled = true;
                    TextBox022.Enabled = true;
                    break;
            }
        }
        /// <summary>
        /// Written with if/else but it behaves like the switch versions: ImageComboBox005 at 0
        /// disables TextBox030 to TextBox033, and anything else, -1 included, enables them.
        /// </summary>
        private void UpdateThirdPageFieldsEnabled(object sender, EventArgs e)
        {
            if (ImageComboBox005.SelectedIndex == 0)
            {
                TextBox033.Enabled = false;
                TextBox032.Enabled = false;
                TextBox031.Enabled = false;
                TextBox030.Enabled = false;
            }
            else
            {
                TextBox033.Enabled = true;
                TextBox032.Enabled = true;
                TextBox031.Enabled = true;
                TextBox030.Enabled = true;
            }
        }
        /// <summary>
        /// ImageComboBox009 at index 0 disables TextBox034 to TextBox037; otherwise they are
        /// enabled.
        /// </summary>
        private void UpdateFourthPageFieldsEnabled(object sender, EventArgs e)
        {
            switch (ImageComboBox009.SelectedIndex)
            {
                case 0:
                    TextBox037.Enabled = false;
                    TextBox036.Enabled = false;
                    TextBox035.Enabled = false;
                    TextBox034.Enabled = false;
                    break;
                default:
                    TextBox037.Enabled = true;
                    TextBox036.Enabled = true;
                    TextBox035.Enabled = true;
                    TextBox034.Enabled = true;
                    break;
            }
        }
        /// <summary>
        /// Re-applies all four index-0 rules whenever the tab changes, so each group of text boxes
        /// matches its combo box whichever page is shown.
        /// </summary>
        private void OnTabSelectionChanged(object sender, EventArgs e)
        {
            UpdateThirdPageFieldsEnabled(sender, e);
            UpdateFirstPageFieldsEnabled(sender, e);
            UpdateSecondPageFieldsEnabled(sender, e);
            UpdateFourthPageFieldsEnabled(sender, e);
            // Page 0 is selected, then the loop selects every page from last to first, so the
            // final Select call is again on index 0.
            MainTabs.TabPages[0].Select();
            for (int i = MainTabs.TabPages.Count - 1; i >= 0; i--) MainTabs.TabPages[i].Select();
        }
        /// <summary>
        /// TextBox106 is set in both if blocks below, and it ends enabled only for indices 3 and 4.
        /// For example, index 2 sets it true in the first else and false in the second else, index
        /// 0 leaves it alone and then sets it false, and index 3 sets it true and keeps it.
        /// </summary>
        private void OnTypeSelectionChanged(object sender, EventArgs e)
        {

            int typeIndex = ComboBox001.SelectedIndex;

            // Indices 0 and 1 enable ComboBox006 and ComboBox007; every other index, including -1,
            // disables them.
            if (typeIndex == 0 || typeIndex == 1)
            {
                ComboBox007.Enabled = true;
                ComboBox006.Enabled = true;
            }
            else
            {
                ComboBox007.Enabled = false;
                ComboBox006.Enabled = false;
                TextBox106.Enabled = true;
            }

            if (ComboBox001.SelectedIndex == 3 || ComboBox001.SelectedIndex == 4)
            {
                ImageComboBox017.Visible = true;
                ImageComboBox008.Visible = false;
                CheckBox145.Visible = true;
                CheckBox058.Visible = false;
                // Controls.Find searches TabPage002 recursively for each name built from the
                // looked-up prefix and the digits 1 to 6. Indexing [0] requires each of the six
                // controls to exist, otherwise an IndexOutOfRangeException is thrown.
                for (int i = 1; i <= 6; i++) TabPage002.Controls.Find(ResourceStringLoader.LookUpString(28219) + i, true)[0].Enabled = true;
                Button001.Enabled = true;
                Button002.Enabled = true;
            }
            else
            {
                // For all other types, ImageComboBox008 and CheckBox058 take the place of
                // ImageComboBox017 and CheckBox145, and the six named controls, Button001 and
                // Button002 are disabled.
                ImageComboBox017.Visible = false;
                ImageComboBox008.Visible = true;
                CheckBox145.Visible = false;
                CheckBox058.Visible = true;
                TextBox106.Enabled = false;
                for (int i = 1; i <= 6; i++) TabPage002.Controls.Find(ResourceStringLoader.LookUpString(28219) + i, true)[0].Enabled = false;
                Button001.Enabled = false;
                Button002.Enabled = false;
            }
            // UpdateControlsEnabled runs after the visibility switch because it tests
            // ImageComboBox017.Visible, and it can undo the enabling above. For example, with type
            // 3 and ImageComboBox017 at index 2, the six controls are enabled here and then
            // disabled again.
            UpdateControlsEnabled();
            UpdateControlStates();
        }
        /// <summary>
        /// OnSettingChanged and OnSettingChangedAlt do the same thing: each recomputes the
        /// dependent enabled states without touching visibility.
        /// </summary>
        private void OnSettingChanged(object sender, EventArgs e)
        {
            UpdateControlsEnabled();
        }
        private void OnSettingChangedAlt(object sender, EventArgs e)
        {
            UpdateControlsEnabled();
        }
        /// <summary>
        /// ImageComboBox017 counts only while it is visible, so after a switch to a type other than
        /// 3 or 4 its leftover index is ignored.
        /// </summary>
        private void UpdateControlsEnabled()
        {
            // For example, ImageComboBox017 at index 5 and visible with ComboBox017 at index 1
            // leaves TextBox038 and TextBox052 disabled. The six named controls, TextBox110 to
            // TextBox112, Button004 and ComboBox018 are enabled.
            if (ImageComboBox017.SelectedIndex > 3 && ImageComboBox017.Visible)
            {
                TextBox038.Enabled = false;
                TextBox052.Enabled = false;
                for (int i = 1; i <= 6; i++) TabPage002.Controls.Find(ResourceStringLoader.LookUpString(28219) + i, true)[0].Enabled = true;
                // When ComboBox017 is not at index 1, TextBox110 to TextBox112 and Button004 keep
                // whatever state they already had.
                if (ComboBox017.SelectedIndex == 1)
                {
                    TextBox110.Enabled = true;
                    TextBox111.Enabled = true;
                    TextBox112.Enabled = true;
                    Button004.Enabled = true;
                }
                ComboBox018.Enabled = true;
            }
            else
            {
                // With ComboBox017 at index 1, this branch leaves TextBox038 and TextBox052 as
                // they were. TextBox110 to TextBox112, Button004, ComboBox018 and the six named
                // controls are disabled either way.
                if (ComboBox017.SelectedIndex != 1)
                {
                    TextBox038.Enabled = true;
                    TextBox052.Enabled = true;
                }
                TextBox110.Enabled = false;
                TextBox111.Enabled = false;
                TextBox112.Enabled = false;
                Button004.Enabled = false;
                ComboBox018.Enabled = false;
                for (int i = 1; i <= 6; i++) TabPage002.Controls.Find(ResourceStringLoader.LookUpString(28219) + i, true)[0].Enabled = false;
            }
        }
        /// <summary>
        /// Must only be wired to Button controls: the as-cast gives null for any other sender, and
        /// reading btn.Name would then throw.
        /// </summary>
        private void OnDialogButtonClick(object sender, EventArgs e)
        {
            Button btn = sender as Button;
            ClassDialog dialog;
            // A button whose name contains the looked-up string edits TextBox047, and every other
            // button edits TextBox049. Either dialog receives the form and the shared Localization
            // object.
            if (btn.Name.Contains(ResourceStringLoader.LookUpString(28203))) dialog = new ClassDialog(this, TextBox047, Localization);
            else dialog = new ClassDialog(this, TextBox049, Localization);
            // ShowDialog with this form as owner blocks until the dialog is closed.
            dialog.ShowDialog(this);
        }
        private void OnStartWorkerClick(object sender, EventArgs e)
        {
            // RunWorkerAsync throws InvalidOperationException if the worker is already running, so
            // the IsBusy check turns repeated clicks during a run into no-ops.
            if(!BackgroundWorker001.IsBusy) BackgroundWorker001.RunWorkerAsync();
        }
    }
}
