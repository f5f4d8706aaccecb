/*
 * A Windows Forms dialog for a Tekla Structures plugin, built on PluginFormBase, that edits
 * settings for horizontal and vertical dimensions, their texts and grouping, across three tabs.
 * InitializeComponent creates every control and wires its events. Each value control is bound to a
 * plugin attribute through structuresExtender, and a small checkbox sharing the same attribute
 * name is marked as its filter. The constructor fills the setting-file combo boxes only when a
 * model connection exists. The "Create" combo handlers enable or disable the controls that depend
 * on them, and the button-bar events forward to the base class's Apply, Modify, Get and
 * ToggleSelection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Tekla.Structures.Dialog;
using Tekla.Structures.Dialog.UIControls;
using Tekla.Structures.Model;
using pelnovel;


namespace FenroTia
{
    public class FenroTiaForm : PluginFormBase
    {
        /// <summary>
        /// Created in the constructor; its connection status decides whether the setting lists are
        /// filled.
        /// </summary>
        public Model model;
        /// <summary>
        /// Reassigned twice by UpdateSettingsLists, so after it runs it holds only the group
        /// setting files, not the opening and border ones.
        /// </summary>
        public List<string> settingFileList;
        private PrivoRix localize;
        private IContainer components = null;
        private TableLayoutPanel mainTableLayoutPanel;
        private SaveLoad saveLoad;
        private TableLayoutPanel gridTableLayoutPanel;
        private HelpProvider helpProvider;
        private TabControl tabControl;
        private TabPage tpDimensions;
        private TextBox tbOpeningText;
        private TabPage tpAbout;
        private Label lblVersion;
        private Label lblVersionTitle;
        private Label lblProductTitle;
        private PictureBox pbLogo;
        private Label lblHorDistance;
        private ComboBox cbVerBorderSetting;
        private ComboBox cbVerOpeningSetting;
        private CheckBox ckbVerBorderSetting;
        private CheckBox ckbVerOpeningSetting;
        private Label lblVerBorder;
        private Label lblVerOpening;
        private CheckBox ckbVerBorder;
        private CheckBox ckbVerOpening;
        private Label lblVertical;
        private CheckBox ckbOpeningText;
        private ComboBox cbVerBorder;
        private ComboBox cbVerOpening;
        private Label lblOpeningText;
        private CreatePluginOnSelected createPluginOnSelected;
        private CheckBox ckbCreatePluginOnSelected;
        private Label lblBorderText;
        private CheckBox ckbBorderText;
        private TextBox tbBorderText;
        private Label lblTexts;
        private TabPage tpGrouping;
        private ComboBox cbHorGroupCreate;
        private Label lblGroupTypeTitle;
        private Label lblGroupSettingTitle;
        private CheckBox ckbHorGroupCreate;
        private Label lblGroupHorizontal;
        private ComboBox cbVerCreate;
        private CheckBox ckbVerCreate;
        private TextBox tbGroupOffset;
        private CheckBox ckbGroupOffset;
        private ComboBox cbHorGroupType;
        private CheckBox ckbHorGroupType;
        private ComboBox cbHorGroupSetting;
        private CheckBox ckbHorGroupSetting;
        private PictureBox pbGroup;
        private OkApplyModifyGetOnOffCancel okApplyModifyGetOnOffCancel;
        private Panel pnlCreateOnSelected;
        private TextBox tbHorGroupDistance;
        private CheckBox ckbHorGroupDistance;
        private Label lblHorGroupDistance;
        private TextBox tbVerGroupDistance;
        private CheckBox ckbVerGroupDistance;
        private Label lblVerGroupDistance;
        private ComboBox cbVerGroupType;
        private CheckBox ckbVerGroupType;
        private ComboBox cbVerGroupSetting;
        private CheckBox ckbVerGroupSetting;
        private ComboBox cbVerGroupCreate;
        private CheckBox ckbVerGroupCreate;
        private Label lblGroupVertical;
        private TextBox tbVerDistance;
        private CheckBox ckbVerDistance;
        private TextBox tbHorDistance;
        private CheckBox ckbHorDistance;
        private Label lblVerDistance;
        private ComboBox cbHorCreate;
        private CheckBox ckbHorCreate;
        private ComboBox cbHorOpening;
        private ComboBox cbHorBorder;
        private Label lblSettingTitle;
        private Label lblCreateTitle;
        private ComboBox cbHorBorderSetting;
        private ComboBox cbHorOpeningSetting;
        private CheckBox ckbHorBorderSetting;
        private CheckBox ckbHorOpeningSetting;
        private Label lblHorBorder;
        private Label lblHorOpening;
        private CheckBox ckbHorBorder;
        private CheckBox ckbHorOpening;
        private Label lblHorizontal;

        /// <summary>
        /// Constructor.
        /// </summary>
        public FenroTiaForm()
        {

            // This call is required by the Windows Form Designer.
            InitializeComponent();

            // The UIPosition instance is not stored; only its construction against this form
            // matters here.
            UIPosition mUIPosition = new UIPosition(this);
            settingFileList = new List<string>();
            model = new Model();
            // Without a model connection the setting combo boxes stay empty, because
            // UpdateSettingsLists is the only code that fills them.
            if (model.GetConnectionStatus())
            {
                UpdateSettingsLists();
            }
            new UIHelp(this, helpProvider, saveLoad, StringResources.GetResourceString(29651));
            // Localization runs after InitializeComponent so that every control already exists
            // when Localize walks the form.
            this.localize = new PrivoRix(StringResources.GetResourceString(29662));
            this.localize.Localize(this);
            this.lblVersion.Text = pelnovel.Constants.GetProtectedVersion();
        }

        /// <summary>
        /// Get possible setting file list.
        /// </summary>
        private void UpdateSettingsLists()
        {
            List<string> location = new List<string>();
            // The new empty list is replaced at once; only the directories returned here are
            // searched by both file queries below.
            location = Tekla.Structures.Dialog.UIControls.EnvironmentFiles.GetStandardPropertyFileDirectories();

            this.settingFileList = Tekla.Structures.Dialog.UIControls.EnvironmentFiles.GetMultiDirectoryFileList(location, "DST_DIM_OPENING_AND_BORDER_");

            // Each of the four opening and border setting combos is cleared and then seeded with
            // the same resource string, so that entry is always at index 0.
            cbVerOpeningSetting.Items.Clear();
            cbVerOpeningSetting.Items.Add(StringResources.GetResourceString(29450));
            cbVerBorderSetting.Items.Clear();
            cbVerBorderSetting.Items.Add(StringResources.GetResourceString(29450));

            cbHorOpeningSetting.Items.Clear();
            cbHorOpeningSetting.Items.Add(StringResources.GetResourceString(29450));

            cbHorBorderSetting.Items.Clear();
            cbHorBorderSetting.Items.Add(StringResources.GetResourceString(29450));

            foreach (string setting in this.settingFileList)
            {
                // A file whose name equals the seeded entry is skipped, so that entry appears only
                // once in each list.
                if (setting != StringResources.GetResourceString(29450))
                {
                    cbVerOpeningSetting.Items.Add(setting);
                    cbVerBorderSetting.Items.Add(setting);
                    cbHorOpeningSetting.Items.Add(setting);
                    cbHorBorderSetting.Items.Add(setting);
                }
            }

            // This second query searches the same directories with another prefix. The two group
            // combos get no seeded first entry, so an empty result leaves them with no items at
            // all.
            this.settingFileList = Tekla.Structures.Dialog.UIControls.EnvironmentFiles.GetMultiDirectoryFileList(location, "DST_DIM_GROUP_");

            cbHorGroupSetting.Items.Clear();
            cbVerGroupSetting.Items.Clear();

            foreach (string setting in this.settingFileList)
            {
                cbHorGroupSetting.Items.Add(setting);
                cbVerGroupSetting.Items.Add(setting);
            }
        }

        /// <summary>
        /// Move to next control if tab is pressed.
        /// </summary>
        private void Form_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyPreview is set in InitializeComponent, so the form sees the key before the
            // focused control. A Tab character moves focus forward among tab stops, descends into
            // nested containers, and wraps from the last control to the first.
            if (e.KeyChar == '\t')
            {
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
        }

        /// <summary>
        /// Enable or disable all controls of the collection except the given ones, labels and pictures.
        /// </summary>
        /// <param name="parentControlsCollection">Controls to change.</param>
        /// <param name="modify">New enabled state.</param>
        /// <param name="noModifyControls">Controls left as they are.</param>
        private void CreateNoModifyControlsList(Control.ControlCollection parentControlsCollection, bool modify, params Control[] noModifyControls)
        {
            // Only the direct children of the given collection are visited; controls nested inside
            // panels or tab pages are not reached.
            List<Control> noModifyControlsList = new List<Control>();
            noModifyControlsList.AddRange(noModifyControls);

            foreach (Control aControl in parentControlsCollection)
            {
                if (!CheckModifyControlsContent(aControl, noModifyControlsList))
                {
                    // The exact type is compared, so a subclass of Label or PictureBox is still
                    // enabled or disabled.
                    if (aControl.GetType() != typeof(Label) && aControl.GetType() != typeof(PictureBox))
                    {
                        aControl.Enabled = modify;
                    }
                }
            }
        }

        /// <summary>
        /// Check if control is in no modify control list.
        /// </summary>
        /// <param name="aControl">Control to look for.</param>
        /// <param name="noModifyControls">Controls that are not modified.</param>
        /// <returns>True if a control with the same name is in the list.</returns>
        private bool CheckModifyControlsContent(Control aControl, List<Control> noModifyControls)
        {
            bool containThisControl = false;
            foreach (Control control in noModifyControls)
            {
                // Controls are matched by Name, not by reference. Any control whose name equals a
                // listed one is also left unchanged, and two controls with empty names would match
                // each other.
                if (control.Name == aControl.Name)
                {
                    containThisControl = true;
                    break;
                }
            }
            return containThisControl;
        }

        #region Events

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Apply runs before Close so the current values are handed to the base class while the
            // controls still exist.
            this.Apply();
            this.Close();
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            this.Apply();
        }

        private void btnModify_Click(object sender, EventArgs e)
        {
            this.Modify();
        }

        private void btnGet_Click(object sender, EventArgs e)
        {
            this.Get();
        }

        private void btnToggleSelection_Click(object sender, EventArgs e)
        {
            this.ToggleSelection();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void cbHorCreate_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the second item (index 1) enables the row. Index 0, and -1 when nothing is
            // selected, disable it. For example, selecting index 1 enables the opening, border,
            // setting and distance controls together with their filter checkboxes, and switching
            // back to index 0 greys all ten out.
            bool enabled = this.cbHorCreate.SelectedIndex == 1;
            this.cbHorOpening.Enabled = enabled;
            this.ckbHorOpening.Enabled = enabled;
            this.cbHorOpeningSetting.Enabled = enabled;
            this.ckbHorOpeningSetting.Enabled = enabled;
            this.cbHorBorder.Enabled = enabled;
            this.ckbHorBorder.Enabled = enabled;
            this.cbHorBorderSetting.Enabled = enabled;
            this.ckbHorBorderSetting.Enabled = enabled;
            this.tbHorDistance.Enabled = enabled;
            this.ckbHorDistance.Enabled = enabled;
        }

        private void cbVerCreate_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Mirrors the horizontal handler for the vertical row, using the same index 1 rule.
            bool enabled = this.cbVerCreate.SelectedIndex == 1;
            this.cbVerOpening.Enabled = enabled;
            this.ckbVerOpening.Enabled = enabled;
            this.cbVerOpeningSetting.Enabled = enabled;
            this.ckbVerOpeningSetting.Enabled = enabled;
            this.cbVerBorder.Enabled = enabled;
            this.ckbVerBorder.Enabled = enabled;
            this.cbVerBorderSetting.Enabled = enabled;
            this.ckbVerBorderSetting.Enabled = enabled;
            this.tbVerDistance.Enabled = enabled;
            this.ckbVerDistance.Enabled = enabled;
        }

        private void cbHorGroupCreate_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Group rows follow the same rule but toggle only the setting, type and distance
            // controls. The shared offset field stays enabled.
            bool enabled = this.cbHorGroupCreate.SelectedIndex == 1;
            this.cbHorGroupSetting.Enabled = enabled;
            this.ckbHorGroupSetting.Enabled = enabled;
            this.cbHorGroupType.Enabled = enabled;
            this.ckbHorGroupType.Enabled = enabled;
            this.tbHorGroupDistance.Enabled = enabled;
            this.ckbHorGroupDistance.Enabled = enabled;
        }

        private void cbVerGroupCreate_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool enabled = this.cbVerGroupCreate.SelectedIndex == 1;
            this.cbVerGroupSetting.Enabled = enabled;
            this.ckbVerGroupSetting.Enabled = enabled;
            this.cbVerGroupType.Enabled = enabled;
            this.ckbVerGroupType.Enabled = enabled;
            this.tbVerGroupDistance.Enabled = enabled;
            this.ckbVerGroupDistance.Enabled = enabled;
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // Only the components container is disposed here; the controls themselves are released
            // through base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// All layout is suspended first and resumed at the end, so the many position and size
        /// changes are applied in one pass. Each input control and its filter checkbox get the same
        /// attribute name, and only the checkbox is marked with SetIsFilter. The four Create combo
        /// handlers and the key handler are attached here, so the enabling logic runs only on user
        /// changes or on loading values, never at construction.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FenroTiaForm));
            this.mainTableLayoutPanel = new TableLayoutPanel();
            this.okApplyModifyGetOnOffCancel = new OkApplyModifyGetOnOffCancel();
            this.tabControl = new TabControl();
            this.tpDimensions = new TabPage();
            this.tbVerDistance = new TextBox();
            this.ckbVerDistance = new CheckBox();
            this.tbHorDistance = new TextBox();
            this.ckbHorDistance = new CheckBox();
            this.lblVerDistance = new Label();
            this.cbHorCreate = new ComboBox();
            this.ckbHorCreate = new CheckBox();
            this.cbHorOpening = new ComboBox();
            this.cbHorBorder = new ComboBox();
            this.lblSettingTitle = new Label();
            this.lblCreateTitle = new Label();
            this.cbHorBorderSetting = new ComboBox();
            this.cbHorOpeningSetting = new ComboBox();
            this.ckbHorBorderSetting = new CheckBox();
            this.ckbHorOpeningSetting = new CheckBox();
            this.lblHorBorder = new Label();
            this.lblHorOpening = new Label();
            this.ckbHorBorder = new CheckBox();
            this.ckbHorOpening = new CheckBox();
            this.lblHorizontal = new Label();
            this.cbVerCreate = new ComboBox();
            this.ckbVerCreate = new CheckBox();
            this.lblTexts = new Label();
            this.lblBorderText = new Label();
            this.ckbBorderText = new CheckBox();
            this.tbBorderText = new TextBox();
            this.lblOpeningText = new Label();
            this.cbVerOpening = new ComboBox();
            this.cbVerBorder = new ComboBox();
            this.ckbOpeningText = new CheckBox();
            this.lblHorDistance = new Label();
            this.cbVerBorderSetting = new ComboBox();
            this.cbVerOpeningSetting = new ComboBox();
            this.ckbVerBorderSetting = new CheckBox();
            this.ckbVerOpeningSetting = new CheckBox();
            this.lblVerBorder = new Label();
            this.lblVerOpening = new Label();
            this.ckbVerBorder = new CheckBox();
            this.ckbVerOpening = new CheckBox();
            this.lblVertical = new Label();
            this.tbOpeningText = new TextBox();
            this.tpGrouping = new TabPage();
            this.tbVerGroupDistance = new TextBox();
            this.ckbVerGroupDistance = new CheckBox();
            this.lblVerGroupDistance = new Label();
            this.cbVerGroupType = new ComboBox();
            this.ckbVerGroupType = new CheckBox();
            this.cbVerGroupSetting = new ComboBox();
            this.ckbVerGroupSetting = new CheckBox();
            this.cbVerGroupCreate = new ComboBox();
            this.ckbVerGroupCreate = new CheckBox();
            this.lblGroupVertical = new Label();
            this.tbHorGroupDistance = new TextBox();
            this.ckbHorGroupDistance = new CheckBox();
            this.lblHorGroupDistance = new Label();
            this.pbGroup = new PictureBox();
            this.tbGroupOffset = new TextBox();
            this.ckbGroupOffset = new CheckBox();
            this.cbHorGroupType = new ComboBox();
            this.ckbHorGroupType = new CheckBox();
            this.cbHorGroupSetting = new ComboBox();
            this.ckbHorGroupSetting = new CheckBox();
            this.cbHorGroupCreate = new ComboBox();
            this.lblGroupTypeTitle = new Label();
            this.lblGroupSettingTitle = new Label();
            this.ckbHorGroupCreate = new CheckBox();
            this.lblGroupHorizontal = new Label();
            this.tpAbout = new TabPage();
            this.lblVersion = new Label();
            this.lblVersionTitle = new Label();
            this.lblProductTitle = new Label();
            this.pbLogo = new PictureBox();
            this.saveLoad = new SaveLoad();
            this.pnlCreateOnSelected = new Panel();
            this.ckbCreatePluginOnSelected = new CheckBox();
            this.createPluginOnSelected = new CreatePluginOnSelected();
            this.gridTableLayoutPanel = new TableLayoutPanel();
            this.helpProvider = new HelpProvider();
            this.mainTableLayoutPanel.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tpDimensions.SuspendLayout();
            this.tpGrouping.SuspendLayout();
            ((ISupportInitialize)(this.pbGroup)).BeginInit();
            this.tpAbout.SuspendLayout();
            ((ISupportInitialize)(this.pbLogo)).BeginInit();
            this.pnlCreateOnSelected.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainTableLayoutPanel
            // 
            this.structuresExtender.SetAttributeName(this.mainTableLayoutPanel, null);
            this.structuresExtender.SetAttributeTypeName(this.mainTableLayoutPanel, null);
            this.mainTableLayoutPanel.BackColor = Color.Transparent;
            this.structuresExtender.SetBindPropertyName(this.mainTableLayoutPanel, null);
            this.mainTableLayoutPanel.ColumnCount = 1;
            this.mainTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.mainTableLayoutPanel.Controls.Add(this.okApplyModifyGetOnOffCancel, 0, 3);
            this.mainTableLayoutPanel.Controls.Add(this.tabControl, 0, 1);
            this.mainTableLayoutPanel.Controls.Add(this.saveLoad, 0, 0);
            this.mainTableLayoutPanel.Controls.Add(this.pnlCreateOnSelected, 0, 2);
            this.mainTableLayoutPanel.Dock = DockStyle.Top;
            this.mainTableLayoutPanel.Location = new Point(0, 0);
            this.mainTableLayoutPanel.Name = StringResources.GetResourceString(29467);
            this.mainTableLayoutPanel.RowCount = 4;
            this.mainTableLayoutPanel.RowStyles.Add(new RowStyle());
            this.mainTableLayoutPanel.RowStyles.Add(new RowStyle());
            this.mainTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 72F));
            this.mainTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 31F));
            this.mainTableLayoutPanel.Size = new Size(547, 437);
            this.mainTableLayoutPanel.TabIndex = 0;
            // 
            // okApplyModifyGetOnOffCancel
            // 
            this.structuresExtender.SetAttributeName(this.okApplyModifyGetOnOffCancel, null);
            this.structuresExtender.SetAttributeTypeName(this.okApplyModifyGetOnOffCancel, null);
            this.structuresExtender.SetBindPropertyName(this.okApplyModifyGetOnOffCancel, null);
            this.okApplyModifyGetOnOffCancel.Dock = DockStyle.Bottom;
            this.okApplyModifyGetOnOffCancel.Location = new Point(3, 409);
            this.okApplyModifyGetOnOffCancel.Name = StringResources.GetResourceString(29557);
            this.okApplyModifyGetOnOffCancel.Size = new Size(541, 25);
            this.okApplyModifyGetOnOffCancel.TabIndex = 20;
            this.okApplyModifyGetOnOffCancel.OkClicked += new EventHandler(this.btnOk_Click);
            this.okApplyModifyGetOnOffCancel.ApplyClicked += new EventHandler(this.btnApply_Click);
            this.okApplyModifyGetOnOffCancel.ModifyClicked += new EventHandler(this.btnModify_Click);
            this.okApplyModifyGetOnOffCancel.GetClicked += new EventHandler(this.btnGet_Click);
            this.okApplyModifyGetOnOffCancel.OnOffClicked += new EventHandler(this.btnToggleSelection_Click);
            this.okApplyModifyGetOnOffCancel.CancelClicked += new EventHandler(this.btnCancel_Click);
            // 
            // tabControl
            // 
            this.structuresExtender.SetAttributeName(this.tabControl, null);
            this.structuresExtender.SetAttributeTypeName(this.tabControl, null);
            this.structuresExtender.SetBindPropertyName(this.tabControl, null);
            this.tabControl.Controls.Add(this.tpDimensions);
            this.tabControl.Controls.Add(this.tpGrouping);
            this.tabControl.Controls.Add(this.tpAbout);
            this.tabControl.Dock = DockStyle.Fill;
            this.tabControl.Location = new Point(3, 52);
            this.tabControl.Name = StringResources.GetResourceString(29513);
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new Size(541, 278);
            this.tabControl.TabIndex = 18;
            // 
            // tpDimensions
            // 
            this.structuresExtender.SetAttributeName(this.tpDimensions, null);
            this.structuresExtender.SetAttributeTypeName(this.tpDimensions, null);
            this.structuresExtender.SetBindPropertyName(this.tpDimensions, null);
            this.tpDimensions.Controls.Add(this.tbVerDistance);
            this.tpDimensions.Controls.Add(this.ckbVerDistance);
            this.tpDimensions.Controls.Add(this.tbHorDistance);
            this.tpDimensions.Controls.Add(this.ckbHorDistance);
            this.tpDimensions.Controls.Add(this.lblVerDistance);
            this.tpDimensions.Controls.Add(this.cbHorCreate);
            this.tpDimensions.Controls.Add(this.ckbHorCreate);
            this.tpDimensions.Controls.Add(this.cbHorOpening);
            this.tpDimensions.Controls.Add(this.cbHorBorder);
            this.tpDimensions.Controls.Add(this.lblSettingTitle);
            this.tpDimensions.Controls.Add(this.lblCreateTitle);
            this.tpDimensions.Controls.Add(this.cbHorBorderSetting);
            this.tpDimensions.Controls.Add(this.cbHorOpeningSetting);
            this.tpDimensions.Controls.Add(this.ckbHorBorderSetting);
            this.tpDimensions.Controls.Add(this.ckbHorOpeningSetting);
            this.tpDimensions.Controls.Add(this.lblHorBorder);
            this.tpDimensions.Controls.Add(this.lblHorOpening);
            this.tpDimensions.Controls.Add(this.ckbHorBorder);
            this.tpDimensions.Controls.Add(this.ckbHorOpening);
            this.tpDimensions.Controls.Add(this.lblHorizontal);
            this.tpDimensions.Controls.Add(this.cbVerCreate);
            this.tpDimensions.Controls.Add(this.ckbVerCreate);
            this.tpDimensions.Controls.Add(this.lblTexts);
            this.tpDimensions.Controls.Add(this.lblBorderText);
            this.tpDimensions.Controls.Add(this.ckbBorderText);
            this.tpDimensions.Controls.Add(this.tbBorderText);
            this.tpDimensions.Controls.Add(this.lblOpeningText);
            this.tpDimensions.Controls.Add(this.cbVerOpening);
            this.tpDimensions.Controls.Add(this.cbVerBorder);
            this.tpDimensions.Controls.Add(this.ckbOpeningText);
            this.tpDimensions.Controls.Add(this.lblHorDistance);
            this.tpDimensions.Controls.Add(this.cbVerBorderSetting);
            this.tpDimensions.Controls.Add(this.cbVerOpeningSetting);
            this.tpDimensions.Controls.Add(this.ckbVerBorderSetting);
            this.tpDimensions.Controls.Add(this.ckbVerOpeningSetting);
            this.tpDimensions.Controls.Add(this.lblVerBorder);
            this.tpDimensions.Controls.Add(this.lblVerOpening);
            this.tpDimensions.Controls.Add(this.ckbVerBorder);
            this.tpDimensions.Controls.Add(this.ckbVerOpening);
            this.tpDimensions.Controls.Add(this.lblVertical);
            this.tpDimensions.Controls.Add(this.tbOpeningText);
            this.tpDimensions.Location = new Point(4, 22);
            this.tpDimensions.Name = StringResources.GetResourceString(29533);
            this.tpDimensions.Padding = new Padding(3);
            this.tpDimensions.Size = new Size(533, 252);
            this.tpDimensions.TabIndex = 2;
            this.tpDimensions.Text = StringResources.GetResourceString(28845);
            this.tpDimensions.UseVisualStyleBackColor = true;
            // 
            // tbVerDistance
            // 
            this.structuresExtender.SetAttributeName(this.tbVerDistance, StringResources.GetResourceString(28848));
            this.structuresExtender.SetAttributeTypeName(this.tbVerDistance, StringResources.GetResourceString(28805));
            this.structuresExtender.SetBindPropertyName(this.tbVerDistance, StringResources.GetResourceString(28812));
            this.tbVerDistance.Location = new Point(227, 155);
            this.tbVerDistance.Name = StringResources.GetResourceString(28811);
            this.tbVerDistance.Size = new Size(65, 20);
            this.tbVerDistance.TabIndex = 91;
            // 
            // ckbVerDistance
            // 
            this.structuresExtender.SetAttributeName(this.ckbVerDistance, StringResources.GetResourceString(28848));
            this.structuresExtender.SetAttributeTypeName(this.ckbVerDistance, null);
            this.ckbVerDistance.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.ckbVerDistance, null);
            this.ckbVerDistance.Checked = true;
            this.ckbVerDistance.CheckState = CheckState.Checked;
            this.ckbVerDistance.Cursor = Cursors.Default;
            this.structuresExtender.SetIsFilter(this.ckbVerDistance, true);
            this.ckbVerDistance.Location = new Point(206, 158);
            this.ckbVerDistance.Name = StringResources.GetResourceString(28824);
            this.ckbVerDistance.Size = new Size(15, 14);
            this.ckbVerDistance.TabIndex = 90;
            this.ckbVerDistance.UseVisualStyleBackColor = true;
            // 
            // tbHorDistance
            // 
            this.structuresExtender.SetAttributeName(this.tbHorDistance, StringResources.GetResourceString(28907));
            this.structuresExtender.SetAttributeTypeName(this.tbHorDistance, StringResources.GetResourceString(28805));
            this.structuresExtender.SetBindPropertyName(this.tbHorDistance, StringResources.GetResourceString(28812));
            this.tbHorDistance.Location = new Point(227, 82);
            this.tbHorDistance.Name = StringResources.GetResourceString(28925);
            this.tbHorDistance.Size = new Size(65, 20);
            this.tbHorDistance.TabIndex = 89;
            // 
            // ckbHorDistance
            // 
            this.structuresExtender.SetAttributeName(this.ckbHorDistance, StringResources.GetResourceString(28907));
            this.structuresExtender.SetAttributeTypeName(this.ckbHorDistance, null);
            this.ckbHorDistance.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.ckbHorDistance, null);
            this.ckbHorDistance.Checked = true;
            this.ckbHorDistance.CheckState = CheckState.Checked;
            this.ckbHorDistance.Cursor = Cursors.Default;
            this.structuresExtender.SetIsFilter(this.ckbHorDistance, true);
            this.ckbHorDistance.Location = new Point(206, 85);
            this.ckbHorDistance.Name = StringResources.GetResourceString(28879);
            this.ckbHorDistance.Size = new Size(15, 14);
            this.ckbHorDistance.TabIndex = 88;
            this.ckbHorDistance.UseVisualStyleBackColor = true;
            // 
            // lblVerDistance
            // 
            this.structuresExtender.SetAttributeName(this.lblVerDistance, null);
            this.structuresExtender.SetAttributeTypeName(this.lblVerDistance, null);
            this.lblVerDistance.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lblVerDistance, null);
            this.lblVerDistance.Location = new Point(119, 157);
            this.lblVerDistance.Name = StringResources.GetResourceString(28891);
            this.lblVerDistance.Size = new Size(83, 13);
            this.lblVerDistance.TabIndex = 87;
            this.lblVerDistance.Text = StringResources.GetResourceString(28704);
            // 
            // cbHorCreate
            // 
            this.structuresExtender.SetAttributeName(this.cbHorCreate, StringResources.GetResourceString(28723));
            this.structuresExtender.SetAttributeTypeName(this.cbHorCreate, StringResources.GetResourceString(28676));
            this.structuresExtender.SetBindPropertyName(this.cbHorCreate, StringResources.GetResourceString(28684));
            this.cbHorCreate.FormattingEnabled = true;
            this.cbHorCreate.Items.AddRange(new object[] {
            StringResources.GetResourceString(28690),
            StringResources.GetResourceString(28698)});
            this.cbHorCreate.Location = new Point(117, 36);
            this.cbHorCreate.Name = StringResources.GetResourceString(28781);
            this.cbHorCreate.Size = new Size(60, 21);
            this.cbHorCreate.TabIndex = 86;
            this.cbHorCreate.SelectedIndexChanged += new EventHandler(this.cbHorCreate_SelectedIndexChanged);
            // 
            // ckbHorCreate
            // 
            this.structuresExtender.SetAttributeName(this.ckbHorCreate, StringResources.GetResourceString(28723));
            this.structuresExtender.SetAttributeTypeName(this.ckbHorCreate, null);
            this.ckbHorCreate.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.ckbHorCreate, null);
            this.ckbHorCreate.Checked = true;
            this.ckbHorCreate.CheckState = CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.ckbHorCreate, true);
            this.ckbHorCreate.Location = new Point(96, 39);
            this.ckbHorCreate.Name = StringResources.GetResourceString(28792);
            this.ckbHorCreate.Size = new Size(15, 14);
            this.ckbHorCreate.TabIndex = 85;
            this.ckbHorCreate.UseVisualStyleBackColor = true;
            // 
            // cbHorOpening
            // 
            this.structuresExtender.SetAttributeName(this.cbHorOpening, StringResources.GetResourceString(28753));
            this.structuresExtender.SetAttributeTypeName(this.cbHorOpening, StringResources.GetResourceString(28676));
            this.structuresExtender.SetBindPropertyName(this.cbHorOpening, StringResources.GetResourceString(28684));
            this.cbHorOpening.FormattingEnabled = true;
            this.cbHorOpening.Items.AddRange(new object[] {
            StringResources.GetResourceString(28690),
            StringResources.GetResourceString(28698)});
            this.cbHorOpening.Location = new Point(292, 36);
            this.cbHorOpening.Name = StringResources.GetResourceString(29093);
            this.cbHorOpening.Size = new Size(60, 21);
            this.cbHorOpening.TabIndex = 84;
            // 
            // cbHorBorder
            // 
            this.structuresExtender.SetAttributeName(this.cbHorBorder, StringResources.GetResourceString(29109));
            this.structuresExtender.SetAttributeTypeName(this.cbHorBorder, StringResources.GetResourceString(28676));
            this.structuresExtender.SetBindPropertyName(this.cbHorBorder, StringResources.GetResourceString(28684));
            this.cbHorBorder.FormattingEnabled = true;
            this.cbHorBorder.Items.AddRange(new object[] {
            StringResources.GetResourceString(28690),
            StringResources.GetResourceString(28698)});
            this.cbHorBorder.Location = new Point(292, 59);
            this.cbHorBorder.Name = StringResources.GetResourceString(29113);
            this.cbHorBorder.Size = new Size(60, 21);
            this.cbHorBorder.TabIndex = 83;
            // 
            // lblSettingTitle
            // 
            this.structuresExtender.SetAttributeName(this.lblSettingTitle, null);
            this.structuresExtender.SetAttributeTypeName(this.lblSettingTitle, null);
            this.lblSettingTitle.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lblSettingTitle, null);
            this.lblSettingTitle.Location = new Point(379, 14);
            this.lblSettingTitle.Name = StringResources.GetResourceString(29065);
            this.lblSettingTitle.Size = new Size(99, 13);
            this.lblSettingTitle.TabIndex = 82;
            this.lblSettingTitle.Text = StringResources.GetResourceString(29073);
            // 
            // lblCreateTitle
            // 
            this.structuresExtender.SetAttributeName(this.lblCreateTitle, null);
            this.structuresExtender.SetAttributeTypeName(this.lblCreateTitle, null);
            this.lblCreateTitle.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lblCreateTitle, null);
            this.lblCreateTitle.Location = new Point(180, 14);
            this.lblCreateTitle.Name = StringResources.GetResourceString(29165);
            this.lblCreateTitle.Size = new Size(53, 13);
            this.lblCreateTitle.TabIndex = 81;
            this.lblCreateTitle.Text = StringResources.GetResourceString(29173);
            // 
            // cbHorBorderSetting
            // 
            this.structuresExtender.SetAttributeName(this.cbHorBorderSetting, StringResources.GetResourceString(29183));
            this.structuresExtender.SetAttributeTypeName(this.cbHorBorderSetting, StringResources.GetResourceString(29123));
            this.structuresExtender.SetBindPropertyName(this.cbHorBorderSetting, StringResources.GetResourceString(28812));
            this.cbHorBorderSetting.FormattingEnabled = true;
            this.cbHorBorderSetting.Location = new Point(382, 59);
            this.cbHorBorderSetting.Name = StringResources.GetResourceString(29128);
            this.cbHorBorderSetting.Size = new Size(136, 21);
            this.cbHorBorderSetting.TabIndex = 80;
            // 
            // cbHorOpeningSetting
            // 
            this.structuresExtender.SetAttributeName(this.cbHorOpeningSetting, StringResources.GetResourceString(28964));
            this.structuresExtender.SetAttributeTypeName(this.cbHorOpeningSetting, StringResources.GetResourceString(29123));
            this.structuresExtender.SetBindPropertyName(this.cbHorOpeningSetting, StringResources.GetResourceString(28812));
            this.cbHorOpeningSetting.FormattingEnabled = true;
            this.cbHorOpeningSetting.Location = new Point(382, 36);
            this.cbHorOpeningSetting.Name = StringResources.GetResourceString(28968);
            this.cbHorOpeningSetting.Size = new Size(136, 21);
            this.cbHorOpeningSetting.TabIndex = 79;
            // 
            // ckbHorBorderSetting
            // 
            this.structuresExtender.SetAttributeName(this.ckbHorBorderSetting, StringResources.GetResourceString(29183));
            this.structuresExtender.SetAttributeTypeName(this.ckbHorBorderSetting, null);
            this.ckbHorBorderSetting.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.ckbHorBorderSetting, null);
            this.ckbHorBorderSetting.Checked = true;
            this.ckbHorBorderSetting.CheckState = CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.ckbHorBorderSetting, true);
            this.ckbHorBorderSetting.Location = new Point(361, 62);
            this.ckbHorBorderSetting.Name = StringResources.GetResourceString(28932);
            this.ckbHorBorderSetting.Size = new Size(15, 14);
            this.ckbHorBorderSetting.TabIndex = 78;
            this.ckbHorBorderSetting.UseVisualStyleBackColor = true;
            // 
            // ckbHorOpeningSetting
            // 
            this.structuresExtender.SetAttributeName(this.ckbHorOpeningSetting, StringResources.GetResourceString(28964));
            this.structuresExtender.SetAttributeTypeName(this.ckbHorOpeningSetting, null);
            this.ckbHorOpeningSetting.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.ckbHorOpeningSetting, null);
            this.ckbHorOpeningSetting.Checked = true;
            this.ckbHorOpeningSetting.CheckState = CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.ckbHorOpeningSetting, true);
            this.ckbHorOpeningSetting.Location = new Point(361, 39);
            this.ckbHorOpeningSetting.Name = StringResources.GetResourceString(28946);
            this.ckbHorOpeningSetting.Size = new Size(15, 14);
            this.ckbHorOpeningSetting.TabIndex = 77;
            this.ckbHorOpeningSetting.UseVisualStyleBackColor = true;
            // 
            // lblHorBorder
            // 
            this.structuresExtender.SetAttributeName(this.lblHorBorder, null);
            this.structuresExtender.SetAttributeTypeName(this.lblHorBorder, null);
            this.lblHorBorder.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lblHorBorder, null);
            this.lblHorBorder.Location = new Point(180, 62);
            this.lblHorBorder.Name = StringResources.GetResourceString(29032);
            this.lblHorBorder.Size = new Size(84, 13);
            this.lblHorBorder.TabIndex = 76;
            this.lblHorBorder.Text = StringResources.GetResourceString(29040);
            // 
            // lblHorOpening
            // 
            this.structuresExtender.SetAttributeName(this.lblHorOpening, null);
            this.structuresExtender.SetAttributeTypeName(this.lblHorOpening, null);
            this.lblHorOpening.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lblHorOpening, null);
            this.lblHorOpening.Location = new Point(180, 40);
            this.lblHorOpening.Name = StringResources.GetResourceString(28995);
            this.lblHorOpening.Size = new Size(86, 13);
            this.lblHorOpening.TabIndex = 75;
            this.lblHorOpening.Text = StringResources.GetResourceString(29003);
            // 
            // ckbHorBorder
            // 
            this.structuresExtender.SetAttributeName(this.ckbHorBorder, StringResources.GetResourceString(29109));
            this.structuresExtender.SetAttributeTypeName(this.ckbHorBorder, null);
            this.ckbHorBorder.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.ckbHorBorder, null);
            this.ckbHorBorder.Checked = true;
            this.ckbHorBorder.CheckState = CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.ckbHorBorder, true);
            this.ckbHorBorder.Location = new Point(271, 62);
            this.ckbHorBorder.Name = StringResources.GetResourceString(30373);
            this.ckbHorBorder.Size = new Size(15, 14);
            this.ckbHorBorder.TabIndex = 74;
            this.ckbHorBorder.UseVisualStyleBackColor = true;
            // 
            // ckbHorOpening
            // 
            this.structuresExtender.SetAttributeName(this.ckbHorOpening, StringResources.GetResourceString(28753));
            this.structuresExtender.SetAttributeTypeName(this.ckbHorOpening, null);
            this.ckbHorOpening.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.ckbHorOpening, null);
            this.ckbHorOpening.Checked = true;
            this.ckbHorOpening.CheckState = CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.ckbHorOpening, true);
            this.ckbHorOpening.Location = new Point(271, 39);
            this.ckbHorOpening.Name = StringResources.GetResourceString(30391);
            this.ckbHorOpening.Size = new Size(15, 14);
            this.ckbHorOpening.TabIndex = 73;
            this.ckbHorOpening.UseVisualStyleBackColor = true;
            // 
            // lblHorizontal
            // 
            this.structuresExtender.SetAttributeName(this.lblHorizontal, null);
            this.structuresExtender.SetAttributeTypeName(this.lblHorizontal, null);
            this.lblHorizontal.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lblHorizontal, null);
            this.lblHorizontal.Location = new Point(6, 38);
            this.lblHorizontal.Name = StringResources.GetResourceString(30337);
            this.lblHorizontal.Size = new Size(106, 13);
            this.lblHorizontal.TabIndex = 72;
            this.lblHorizontal.Text = StringResources.GetResourceString(30345);
            // 
            // cbVerCreate
            // 
            this.structuresExtender.SetAttributeName(this.cbVerCreate, StringResources.GetResourceString(30436));
            this.structuresExtender.SetAttributeTypeName(this.cbVerCreate, StringResources.GetResourceString(28676));
            this.structuresExtender.SetBindPropertyName(this.cbVerCreate, StringResources.GetResourceString(28684));
            this.cbVerCreate.FormattingEnabled = true;
            this.cbVerCreate.Items.AddRange(new object[] {
            StringResources.GetResourceString(28690),
            StringResources.GetResourceString(28698)});
            this.cbVerCreate.Location = new Point(117, 109);
            this.cbVerCreate.Name = StringResources.GetResourceString(30444);
            this.cbVerCreate.Size = new Size(60, 21);
            this.cbVerCreate.TabIndex = 71;
            this.cbVerCreate.SelectedIndexChanged += new EventHandler(this.cbVerCreate_SelectedIndexChanged);
            // 
            // ckbVerCreate
            // 
            this.structuresExtender.SetAttributeName(this.ckbVerCreate, StringResources.GetResourceString(30436));
            this.structuresExtender.SetAttributeTypeName(this.ckbVerCreate, null);
            this.ckbVerCreate.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.ckbVerCreate, null);
            this.ckbVerCreate.Checked = true;
            this.ckbVerCreate.CheckState = CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.ckbVerCreate, true);
            this.ckbVerCreate.Location = new Point(96, 112);
            this.ckbVerCreate.Name = StringResources.GetResourceString(30461);
            this.ckbVerCreate.Size = new Size(15, 14);
            this.ckbVerCreate.TabIndex = 70;
            this.ckbVerCreate.UseVisualStyleBackColor = true;
            // 
            // lblTexts
            // 
            this.structuresExtender.SetAttributeName(this.lblTexts, null);
            this.structuresExtender.SetAttributeTypeName(this.lblTexts, null);
            this.lblTexts.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lblTexts, null);
            this.lblTexts.Location = new Point(6, 180);
            this.lblTexts.Name = StringResources.GetResourceString(30412);
            this.lblTexts.Size = new Size(185, 13);
            this.lblTexts.TabIndex = 69;
            this.lblTexts.Text = StringResources.GetResourceString(30421);
            // 
            // lblBorderText
            // 
            this.structuresExtender.SetAttributeName(this.lblBorderText, null);
            this.structuresExtender.SetAttributeTypeName(this.lblBorderText, null);
            this.lblBorderText.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lblBorderText, null);
            this.lblBorderText.Location = new Point(157, 225);
            this.lblBorderText.Name = StringResources.GetResourceString(30262);
            this.lblBorderText.Size = new Size(72, 13);
            this.lblBorderText.TabIndex = 68;
            this.lblBorderText.Text = StringResources.GetResourceString(30271);
            // 
            // ckbBorderText
            // 
            this.structuresExtender.SetAttributeName(this.ckbBorderText, StringResources.GetResourceString(30223));
            this.structuresExtender.SetAttributeTypeName(this.ckbBorderText, null);
            this.ckbBorderText.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.ckbBorderText, null);
            this.ckbBorderText.Checked = true;
            this.ckbBorderText.CheckState = CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.ckbBorderText, true);
            this.ckbBorderText.Location = new Point(266, 225);
            this.ckbBorderText.Name = StringResources.GetResourceString(30225);
            this.ckbBorderText.Size = new Size(15, 14);
            this.ckbBorderText.TabIndex = 67;
            this.ckbBorderText.UseVisualStyleBackColor = true;
            // 
            // tbBorderText
            // 
            this.structuresExtender.SetAttributeName(this.tbBorderText, StringResources.GetResourceString(30223));
            this.structuresExtender.SetAttributeTypeName(this.tbBorderText, StringResources.GetResourceString(29123));
            this.structuresExtender.SetBindPropertyName(this.tbBorderText, StringResources.GetResourceString(28812));
            this.tbBorderText.Location = new Point(287, 222);
            this.tbBorderText.Name = StringResources.GetResourceString(30305);
            this.tbBorderText.Size = new Size(231, 20);
            this.tbBorderText.TabIndex = 66;
            // 
            // lblOpeningText
            // 
            this.structuresExtender.SetAttributeName(this.lblOpeningText, null);
            this.structuresExtender.SetAttributeTypeName(this.lblOpeningText, null);
            this.lblOpeningText.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lblOpeningText, null);
            this.lblOpeningText.Location = new Point(157, 203);
            this.lblOpeningText.Name = StringResources.GetResourceString(30327);
            this.lblOpeningText.Size = new Size(75, 13);
            this.lblOpeningText.TabIndex = 63;
            this.lblOpeningText.Text = StringResources.GetResourceString(30335);
            // 
            // cbVerOpening
            // 
            this.structuresExtender.SetAttributeName(this.cbVerOpening, StringResources.GetResourceString(30284));
            this.structuresExtender.SetAttributeTypeName(this.cbVerOpening, StringResources.GetResourceString(28676));
            this.structuresExtender.SetBindPropertyName(this.cbVerOpening, StringResources.GetResourceString(28684));
            this.cbVerOpening.FormattingEnabled = true;
            this.cbVerOpening.Items.AddRange(new object[] {
            StringResources.GetResourceString(28690),
            StringResources.GetResourceString(28698)});
            this.cbVerOpening.Location = new Point(292, 109);
            this.cbVerOpening.Name = StringResources.GetResourceString(30295);
            this.cbVerOpening.Size = new Size(60, 21);
            this.cbVerOpening.TabIndex = 46;
            // 
            // cbVerBorder
            // 
            this.structuresExtender.SetAttributeName(this.cbVerBorder, StringResources.GetResourceString(30298));
            this.structuresExtender.SetAttributeTypeName(this.cbVerBorder, StringResources.GetResourceString(28676));
            this.structuresExtender.SetBindPropertyName(this.cbVerBorder, StringResources.GetResourceString(28684));
            this.cbVerBorder.FormattingEnabled = true;
            this.cbVerBorder.Items.AddRange(new object[] {
            StringResources.GetResourceString(28690),
            StringResources.GetResourceString(28698)});
            this.cbVerBorder.Location = new Point(292, 132);
            this.cbVerBorder.Name = StringResources.GetResourceString(30637);
            this.cbVerBorder.Size = new Size(60, 21);
            this.cbVerBorder.TabIndex = 45;
            // 
            // ckbOpeningText
            // 
            this.structuresExtender.SetAttributeName(this.ckbOpeningText, StringResources.GetResourceString(30640));
            this.structuresExtender.SetAttributeTypeName(this.ckbOpeningText, null);
            this.ckbOpeningText.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.ckbOpeningText, null);
            this.ckbOpeningText.Checked = true;
            this.ckbOpeningText.CheckState = CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.ckbOpeningText, true);
            this.ckbOpeningText.Location = new Point(266, 203);
            this.ckbOpeningText.Name = StringResources.GetResourceString(30651);
            this.ckbOpeningText.Size = new Size(15, 14);
            this.ckbOpeningText.TabIndex = 22;
            this.ckbOpeningText.UseVisualStyleBackColor = true;
            // 
            // lblHorDistance
            // 
            this.structuresExtender.SetAttributeName(this.lblHorDistance, null);
            this.structuresExtender.SetAttributeTypeName(this.lblHorDistance, null);
            this.lblHorDistance.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lblHorDistance, null);
            this.lblHorDistance.Location = new Point(119, 84);
            this.lblHorDistance.Name = StringResources.GetResourceString(30600);
            this.lblHorDistance.Size = new Size(83, 13);
            this.lblHorDistance.TabIndex = 19;
            this.lblHorDistance.Text = StringResources.GetResourceString(28704);
            // 
            // cbVerBorderSetting
            // 
            this.structuresExtender.SetAttributeName(this.cbVerBorderSetting, StringResources.GetResourceString(30609));
            this.structuresExtender.SetAttributeTypeName(this.cbVerBorderSetting, StringResources.GetResourceString(29123));
            this.structuresExtender.SetBindPropertyName(this.cbVerBorderSetting, StringResources.GetResourceString(28812));
            this.cbVerBorderSetting.FormattingEnabled = true;
            this.cbVerBorderSetting.Location = new Point(382, 132);
            this.cbVerBorderSetting.Name = StringResources.GetResourceString(30692);
            this.cbVerBorderSetting.Size = new Size(136, 21);
            this.cbVerBorderSetting.TabIndex = 16;
            // 
            // cbVerOpeningSetting
            // 
            this.structuresExtender.SetAttributeName(this.cbVerOpeningSetting, StringResources.GetResourceString(30711));
            this.structuresExtender.SetAttributeTypeName(this.cbVerOpeningSetting, StringResources.GetResourceString(29123));
            this.structuresExtender.SetBindPropertyName(this.cbVerOpeningSetting, StringResources.GetResourceString(28812));
            this.cbVerOpeningSetting.FormattingEnabled = true;
            this.cbVerOpeningSetting.Location = new Point(382, 109);
            this.cbVerOpeningSetting.Name = StringResources.GetResourceString(30714);
            this.cbVerOpeningSetting.Size = new Size(136, 21);
            this.cbVerOpeningSetting.TabIndex = 15;
            // 
            // ckbVerBorderSetting
            // 
            this.structuresExtender.SetAttributeName(this.ckbVerBorderSetting, StringResources.GetResourceString(30609));
            this.structuresExtender.SetAttributeTypeName(this.ckbVerBorderSetting, null);
            this.ckbVerBorderSetting.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.ckbVerBorderSetting, null);
            this.ckbVerBorderSetting.Checked = true;
            this.ckbVerBorderSetting.CheckState = CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.ckbVerBorderSetting, true);
            this.ckbVerBorderSetting.Location = new Point(361, 135);
            this.ckbVerBorderSetting.Name = StringResources.GetResourceString(30677);
            this.ckbVerBorderSetting.Size = new Size(15, 14);
            this.ckbVerBorderSetting.TabIndex = 12;
            this.ckbVerBorderSetting.UseVisualStyleBackColor = true;
            // 
            // ckbVerOpeningSetting
            // 
            this.structuresExtender.SetAttributeName(this.ckbVerOpeningSetting, StringResources.GetResourceString(30711));
            this.structuresExtender.SetAttributeTypeName(this.ckbVerOpeningSetting, null);
            this.ckbVerOpeningSetting.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.ckbVerOpeningSetting, null);
            this.ckbVerOpeningSetting.Checked = true;
            this.ckbVerOpeningSetting.CheckState = CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.ckbVerOpeningSetting, true);
            this.ckbVerOpeningSetting.Location = new Point(361, 112);
            this.ckbVerOpeningSetting.Name = StringResources.GetResourceString(30502);
            this.ckbVerOpeningSetting.Size = new Size(15, 14);
            this.ckbVerOpeningSetting.TabIndex = 11;
            this.ckbVerOpeningSetting.UseVisualStyleBackColor = true;
            // 
            // lblVerBorder
            // 
            this.structuresExtender.SetAttributeName(this.lblVerBorder, null);
            this.structuresExtender.SetAttributeTypeName(this.lblVerBorder, null);
            this.lblVerBorder.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lblVerBorder, null);
            this.lblVerBorder.Location = new Point(180, 135);
            this.lblVerBorder.Name = StringResources.GetResourceString(30515);
            this.lblVerBorder.Size = new Size(84, 13);
            this.lblVerBorder.TabIndex = 8;
            this.lblVerBorder.Text = StringResources.GetResourceString(29040);
            // 
            // lblVerOpening
            // 
            this.structuresExtender.SetAttributeName(this.lblVerOpening, null);
            this.structuresExtender.SetAttributeTypeName(this.lblVerOpening, null);
            this.lblVerOpening.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lblVerOpening, null);
            this.lblVerOpening.Location = new Point(180, 113);
            this.lblVerOpening.Name = StringResources.GetResourceString(30520);
            this.lblVerOpening.Size = new Size(86, 13);
            this.lblVerOpening.TabIndex = 7;
            this.lblVerOpening.Text = StringResources.GetResourceString(29003);
            // 
            // ckbVerBorder
            // 
            this.structuresExtender.SetAttributeName(this.ckbVerBorder, StringResources.GetResourceString(30298));
            this.structuresExtender.SetAttributeTypeName(this.ckbVerBorder, null);
            this.ckbVerBorder.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.ckbVerBorder, null);
            this.ckbVerBorder.Checked = true;
            this.ckbVerBorder.CheckState = CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.ckbVerBorder, true);
            this.ckbVerBorder.Location = new Point(271, 135);
            this.ckbVerBorder.Name = StringResources.GetResourceString(30465);
            this.ckbVerBorder.Size = new Size(15, 14);
            this.ckbVerBorder.TabIndex = 6;
            this.ckbVerBorder.UseVisualStyleBackColor = true;
            // 
            // ckbVerOpening
            // 
            this.structuresExtender.SetAttributeName(this.ckbVerOpening, StringResources.GetResourceString(30284));
            this.structuresExtender.SetAttributeTypeName(this.ckbVerOpening, null);
            this.ckbVerOpening.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.ckbVerOpening, null);
            this.ckbVerOpening.Checked = true;
            this.ckbVerOpening.CheckState = CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.ckbVerOpening, true);
            this.ckbVerOpening.Location = new Point(271, 112);
            this.ckbVerOpening.Name = StringResources.GetResourceString(30486);
            this.ckbVerOpening.Size = new Size(15, 14);
            this.ckbVerOpening.TabIndex = 5;
            this.ckbVerOpening.UseVisualStyleBackColor = true;
            // 
            // lblVertical
            // 
            this.structuresExtender.SetAttributeName(this.lblVertical, null);
            this.structuresExtender.SetAttributeTypeName(this.lblVertical, null);
            this.lblVertical.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lblVertical, null);
            this.lblVertical.Location = new Point(6, 112);
            this.lblVertical.Name = StringResources.GetResourceString(30567);
            this.lblVertical.Size = new Size(110, 13);
            this.lblVertical.TabIndex = 1;
            this.lblVertical.Text = StringResources.GetResourceString(30572);
            // 
            // tbOpeningText
            // 
            this.structuresExtender.SetAttributeName(this.tbOpeningText, StringResources.GetResourceString(30640));
            this.structuresExtender.SetAttributeTypeName(this.tbOpeningText, StringResources.GetResourceString(29123));
            this.structuresExtender.SetBindPropertyName(this.tbOpeningText, StringResources.GetResourceString(28812));
            this.tbOpeningText.Location = new Point(287, 200);
            this.tbOpeningText.Name = StringResources.GetResourceString(30587);
            this.tbOpeningText.Size = new Size(231, 20);
            this.tbOpeningText.TabIndex = 0;
            // 
            // tpGrouping
            // 
            this.structuresExtender.SetAttributeName(this.tpGrouping, null);
            this.structuresExtender.SetAttributeTypeName(this.tpGrouping, null);
            this.structuresExtender.SetBindPropertyName(this.tpGrouping, null);
            this.tpGrouping.Controls.Add(this.tbVerGroupDistance);
            this.tpGrouping.Controls.Add(this.ckbVerGroupDistance);
            this.tpGrouping.Controls.Add(this.lblVerGroupDistance);
            this.tpGrouping.Controls.Add(this.cbVerGroupType);
            this.tpGrouping.Controls.Add(this.ckbVerGroupType);
            this.tpGrouping.Controls.Add(this.cbVerGroupSetting);
            this.tpGrouping.Controls.Add(this.ckbVerGroupSetting);
            this.tpGrouping.Controls.Add(this.cbVerGroupCreate);
            this.tpGrouping.Controls.Add(this.ckbVerGroupCreate);
            this.tpGrouping.Controls.Add(this.lblGroupVertical);
            this.tpGrouping.Controls.Add(this.tbHorGroupDistance);
            this.tpGrouping.Controls.Add(this.ckbHorGroupDistance);
            this.tpGrouping.Controls.Add(this.lblHorGroupDistance);
            this.tpGrouping.Controls.Add(this.pbGroup);
            this.tpGrouping.Controls.Add(this.tbGroupOffset);
            this.tpGrouping.Controls.Add(this.ckbGroupOffset);
            this.tpGrouping.Controls.Add(this.cbHorGroupType);
            this.tpGrouping.Controls.Add(this.ckbHorGroupType);
            this.tpGrouping.Controls.Add(this.cbHorGroupSetting);
            this.tpGrouping.Controls.Add(this.ckbHorGroupSetting);
            this.tpGrouping.Controls.Add(this.cbHorGroupCreate);
            this.tpGrouping.Controls.Add(this.lblGroupTypeTitle);
            this.tpGrouping.Controls.Add(this.lblGroupSettingTitle);
            this.tpGrouping.Controls.Add(this.ckbHorGroupCreate);
            this.tpGrouping.Controls.Add(this.lblGroupHorizontal);
            this.tpGrouping.Location = new Point(4, 22);
            this.tpGrouping.Name = StringResources.GetResourceString(30542);
            this.tpGrouping.Padding = new Padding(3);
            this.tpGrouping.Size = new Size(533, 252);
            this.tpGrouping.TabIndex = 4;
            this.tpGrouping.Text = StringResources.GetResourceString(30556);
            this.tpGrouping.UseVisualStyleBackColor = true;
            // 
            // tbVerGroupDistance
            // 
            this.structuresExtender.SetAttributeName(this.tbVerGroupDistance, StringResources.GetResourceString(29873));
            this.structuresExtender.SetAttributeTypeName(this.tbVerGroupDistance, StringResources.GetResourceString(28805));
            this.structuresExtender.SetBindPropertyName(this.tbVerGroupDistance, StringResources.GetResourceString(28812));
            this.tbVerGroupDistance.Location = new Point(268, 111);
            this.tbVerGroupDistance.Name = StringResources.GetResourceString(29831);
            this.tbVerGroupDistance.Size = new Size(65, 20);
            this.tbVerGroupDistance.TabIndex = 86;
            // 
            // ckbVerGroupDistance
            // 
            this.structuresExtender.SetAttributeName(this.ckbVerGroupDistance, StringResources.GetResourceString(29873));
            this.structuresExtender.SetAttributeTypeName(this.ckbVerGroupDistance, null);
            this.ckbVerGroupDistance.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.ckbVerGroupDistance, null);
            this.ckbVerGroupDistance.Checked = true;
            this.ckbVerGroupDistance.CheckState = CheckState.Checked;
            this.ckbVerGroupDistance.Cursor = Cursors.Default;
            this.structuresExtender.SetIsFilter(this.ckbVerGroupDistance, true);
            this.ckbVerGroupDistance.Location = new Point(247, 114);
            this.ckbVerGroupDistance.Name = StringResources.GetResourceString(29842);
            this.ckbVerGroupDistance.Size = new Size(15, 14);
            this.ckbVerGroupDistance.TabIndex = 85;
            this.ckbVerGroupDistance.UseVisualStyleBackColor = true;
            // 
            // lblVerGroupDistance
            // 
            this.structuresExtender.SetAttributeName(this.lblVerGroupDistance, null);
            this.structuresExtender.SetAttributeTypeName(this.lblVerGroupDistance, null);
            this.lblVerGroupDistance.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lblVerGroupDistance, null);
            this.lblVerGroupDistance.Location = new Point(159, 114);
            this.lblVerGroupDistance.Name = StringResources.GetResourceString(29931);
            this.lblVerGroupDistance.Size = new Size(83, 13);
            this.lblVerGroupDistance.TabIndex = 84;
            this.lblVerGroupDistance.Text = StringResources.GetResourceString(28704);
            // 
            // cbVerGroupType
            // 
            this.structuresExtender.SetAttributeName(this.cbVerGroupType, StringResources.GetResourceString(29939));
            this.structuresExtender.SetAttributeTypeName(this.cbVerGroupType, StringResources.GetResourceString(28676));
            this.structuresExtender.SetBindPropertyName(this.cbVerGroupType, StringResources.GetResourceString(28684));
            this.cbVerGroupType.FormattingEnabled = true;
            this.cbVerGroupType.Items.AddRange(new object[] {
            StringResources.GetResourceString(29888),
            StringResources.GetResourceString(29908),
            StringResources.GetResourceString(29915)});
            this.cbVerGroupType.Location = new Point(411, 86);
            this.cbVerGroupType.Name = StringResources.GetResourceString(29737);
            this.cbVerGroupType.Size = new Size(106, 21);
            this.cbVerGroupType.TabIndex = 83;
            // 
            // ckbVerGroupType
            // 
            this.structuresExtender.SetAttributeName(this.ckbVerGroupType, StringResources.GetResourceString(29939));
            this.structuresExtender.SetAttributeTypeName(this.ckbVerGroupType, null);
            this.ckbVerGroupType.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.ckbVerGroupType, null);
            this.ckbVerGroupType.Checked = true;
            this.ckbVerGroupType.CheckState = CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.ckbVerGroupType, true);
            this.ckbVerGroupType.Location = new Point(390, 89);
            this.ckbVerGroupType.Name = StringResources.GetResourceString(29711);
            this.ckbVerGroupType.Size = new Size(15, 14);
            this.ckbVerGroupType.TabIndex = 82;
            this.ckbVerGroupType.UseVisualStyleBackColor = true;
            // 
            // cbVerGroupSetting
            // 
            this.structuresExtender.SetAttributeName(this.cbVerGroupSetting, StringResources.GetResourceString(29807));
            this.structuresExtender.SetAttributeTypeName(this.cbVerGroupSetting, StringResources.GetResourceString(29123));
            this.structuresExtender.SetBindPropertyName(this.cbVerGroupSetting, StringResources.GetResourceString(28812));
            this.cbVerGroupSetting.FormattingEnabled = true;
            this.cbVerGroupSetting.Location = new Point(233, 87);
            this.cbVerGroupSetting.Name = StringResources.GetResourceString(29823);
            this.cbVerGroupSetting.Size = new Size(141, 21);
            this.cbVerGroupSetting.TabIndex = 81;
            // 
            // ckbVerGroupSetting
            // 
            this.structuresExtender.SetAttributeName(this.ckbVerGroupSetting, StringResources.GetResourceString(29807));
            this.structuresExtender.SetAttributeTypeName(this.ckbVerGroupSetting, null);
            this.ckbVerGroupSetting.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.ckbVerGroupSetting, null);
            this.ckbVerGroupSetting.Checked = true;
            this.ckbVerGroupSetting.CheckState = CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.ckbVerGroupSetting, true);
            this.ckbVerGroupSetting.Location = new Point(212, 90);
            this.ckbVerGroupSetting.Name = StringResources.GetResourceString(29777);
            this.ckbVerGroupSetting.Size = new Size(15, 14);
            this.ckbVerGroupSetting.TabIndex = 80;
            this.ckbVerGroupSetting.UseVisualStyleBackColor = true;
            // 
            // cbVerGroupCreate
            // 
            this.structuresExtender.SetAttributeName(this.cbVerGroupCreate, StringResources.GetResourceString(30133));
            this.structuresExtender.SetAttributeTypeName(this.cbVerGroupCreate, StringResources.GetResourceString(28676));
            this.structuresExtender.SetBindPropertyName(this.cbVerGroupCreate, StringResources.GetResourceString(28684));
            this.cbVerGroupCreate.FormattingEnabled = true;
            this.cbVerGroupCreate.Items.AddRange(new object[] {
            StringResources.GetResourceString(28690),
            StringResources.GetResourceString(28698)});
            this.cbVerGroupCreate.Location = new Point(137, 86);
            this.cbVerGroupCreate.Name = StringResources.GetResourceString(30139);
            this.cbVerGroupCreate.Size = new Size(60, 21);
            this.cbVerGroupCreate.TabIndex = 79;
            this.cbVerGroupCreate.SelectedIndexChanged += new EventHandler(this.cbVerGroupCreate_SelectedIndexChanged);
            // 
            // ckbVerGroupCreate
            // 
            this.structuresExtender.SetAttributeName(this.ckbVerGroupCreate, StringResources.GetResourceString(30133));
            this.structuresExtender.SetAttributeTypeName(this.ckbVerGroupCreate, null);
            this.ckbVerGroupCreate.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.ckbVerGroupCreate, null);
            this.ckbVerGroupCreate.Checked = true;
            this.ckbVerGroupCreate.CheckState = CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.ckbVerGroupCreate, true);
            this.ckbVerGroupCreate.Location = new Point(116, 89);
            this.ckbVerGroupCreate.Name = StringResources.GetResourceString(30101);
            this.ckbVerGroupCreate.Size = new Size(15, 14);
            this.ckbVerGroupCreate.TabIndex = 78;
            this.ckbVerGroupCreate.UseVisualStyleBackColor = true;
            // 
            // lblGroupVertical
            // 
            this.structuresExtender.SetAttributeName(this.lblGroupVertical, null);
            this.structuresExtender.SetAttributeTypeName(this.lblGroupVertical, null);
            this.lblGroupVertical.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lblGroupVertical, null);
            this.lblGroupVertical.Location = new Point(6, 89);
            this.lblGroupVertical.Name = StringResources.GetResourceString(30177);
            this.lblGroupVertical.Size = new Size(110, 13);
            this.lblGroupVertical.TabIndex = 77;
            this.lblGroupVertical.Text = StringResources.GetResourceString(30572);
            // 
            // tbHorGroupDistance
            // 
            this.structuresExtender.SetAttributeName(this.tbHorGroupDistance, StringResources.GetResourceString(30185));
            this.structuresExtender.SetAttributeTypeName(this.tbHorGroupDistance, StringResources.GetResourceString(28805));
            this.structuresExtender.SetBindPropertyName(this.tbHorGroupDistance, StringResources.GetResourceString(28812));
            this.tbHorGroupDistance.Location = new Point(268, 60);
            this.tbHorGroupDistance.Name = StringResources.GetResourceString(30204);
            this.tbHorGroupDistance.Size = new Size(65, 20);
            this.tbHorGroupDistance.TabIndex = 76;
            // 
            // ckbHorGroupDistance
            // 
            this.structuresExtender.SetAttributeName(this.ckbHorGroupDistance, StringResources.GetResourceString(30185));
            this.structuresExtender.SetAttributeTypeName(this.ckbHorGroupDistance, null);
            this.ckbHorGroupDistance.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.ckbHorGroupDistance, null);
            this.ckbHorGroupDistance.Checked = true;
            this.ckbHorGroupDistance.CheckState = CheckState.Checked;
            this.ckbHorGroupDistance.Cursor = Cursors.Default;
            this.structuresExtender.SetIsFilter(this.ckbHorGroupDistance, true);
            this.ckbHorGroupDistance.Location = new Point(247, 63);
            this.ckbHorGroupDistance.Name = StringResources.GetResourceString(30155);
            this.ckbHorGroupDistance.Size = new Size(15, 14);
            this.ckbHorGroupDistance.TabIndex = 75;
            this.ckbHorGroupDistance.UseVisualStyleBackColor = true;
            // 
            // lblHorGroupDistance
            // 
            this.structuresExtender.SetAttributeName(this.lblHorGroupDistance, null);
            this.structuresExtender.SetAttributeTypeName(this.lblHorGroupDistance, null);
            this.lblHorGroupDistance.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lblHorGroupDistance, null);
            this.lblHorGroupDistance.Location = new Point(159, 63);
            this.lblHorGroupDistance.Name = StringResources.GetResourceString(29984);
            this.lblHorGroupDistance.Size = new Size(83, 13);
            this.lblHorGroupDistance.TabIndex = 74;
            this.lblHorGroupDistance.Text = StringResources.GetResourceString(28704);
            // 
            // pbGroup
            // 
            this.structuresExtender.SetAttributeName(this.pbGroup, null);
            this.structuresExtender.SetAttributeTypeName(this.pbGroup, null);
            this.structuresExtender.SetBindPropertyName(this.pbGroup, null);
            this.pbGroup.Image = (Image)resources.GetObject(StringResources.GetResourceString(29992));
            this.pbGroup.Location = new Point(82, 137);
            this.pbGroup.Name = StringResources.GetResourceString(30010);
            this.pbGroup.Size = new Size(183, 58);
            this.pbGroup.TabIndex = 73;
            this.pbGroup.TabStop = false;
            // 
            // tbGroupOffset
            // 
            this.structuresExtender.SetAttributeName(this.tbGroupOffset, StringResources.GetResourceString(29966));
            this.structuresExtender.SetAttributeTypeName(this.tbGroupOffset, StringResources.GetResourceString(28805));
            this.structuresExtender.SetBindPropertyName(this.tbGroupOffset, StringResources.GetResourceString(28812));
            this.tbGroupOffset.Location = new Point(292, 148);
            this.tbGroupOffset.Name = StringResources.GetResourceString(29983);
            this.tbGroupOffset.Size = new Size(82, 20);
            this.tbGroupOffset.TabIndex = 72;
            // 
            // ckbGroupOffset
            // 
            this.structuresExtender.SetAttributeName(this.ckbGroupOffset, StringResources.GetResourceString(29966));
            this.structuresExtender.SetAttributeTypeName(this.ckbGroupOffset, null);
            this.ckbGroupOffset.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.ckbGroupOffset, null);
            this.ckbGroupOffset.Checked = true;
            this.ckbGroupOffset.CheckState = CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.ckbGroupOffset, true);
            this.ckbGroupOffset.Location = new Point(271, 151);
            this.ckbGroupOffset.Name = StringResources.GetResourceString(30068);
            this.ckbGroupOffset.Size = new Size(15, 14);
            this.ckbGroupOffset.TabIndex = 71;
            this.ckbGroupOffset.UseVisualStyleBackColor = true;
            // 
            // cbHorGroupType
            // 
            this.structuresExtender.SetAttributeName(this.cbHorGroupType, StringResources.GetResourceString(30031));
            this.structuresExtender.SetAttributeTypeName(this.cbHorGroupType, StringResources.GetResourceString(28676));
            this.structuresExtender.SetBindPropertyName(this.cbHorGroupType, StringResources.GetResourceString(28684));
            this.cbHorGroupType.FormattingEnabled = true;
            this.cbHorGroupType.Items.AddRange(new object[] {
            StringResources.GetResourceString(29888),
            StringResources.GetResourceString(29908),
            StringResources.GetResourceString(29915)});
            this.cbHorGroupType.Location = new Point(411, 35);
            this.cbHorGroupType.Name = StringResources.GetResourceString(30045);
            this.cbHorGroupType.Size = new Size(106, 21);
            this.cbHorGroupType.TabIndex = 69;
            // 
            // ckbHorGroupType
            // 
            this.structuresExtender.SetAttributeName(this.ckbHorGroupType, StringResources.GetResourceString(30031));
            this.structuresExtender.SetAttributeTypeName(this.ckbHorGroupType, null);
            this.ckbHorGroupType.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.ckbHorGroupType, null);
            this.ckbHorGroupType.Checked = true;
            this.ckbHorGroupType.CheckState = CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.ckbHorGroupType, true);
            this.ckbHorGroupType.Location = new Point(390, 38);
            this.ckbHorGroupType.Name = StringResources.GetResourceString(31411);
            this.ckbHorGroupType.Size = new Size(15, 14);
            this.ckbHorGroupType.TabIndex = 68;
            this.ckbHorGroupType.UseVisualStyleBackColor = true;
            // 
            // cbHorGroupSetting
            // 
            this.structuresExtender.SetAttributeName(this.cbHorGroupSetting, StringResources.GetResourceString(31379));
            this.structuresExtender.SetAttributeTypeName(this.cbHorGroupSetting, StringResources.GetResourceString(29123));
            this.structuresExtender.SetBindPropertyName(this.cbHorGroupSetting, StringResources.GetResourceString(28812));
            this.cbHorGroupSetting.FormattingEnabled = true;
            this.cbHorGroupSetting.Location = new Point(233, 36);
            this.cbHorGroupSetting.Name = StringResources.GetResourceString(31456);
            this.cbHorGroupSetting.Size = new Size(141, 21);
            this.cbHorGroupSetting.TabIndex = 67;
            // 
            // ckbHorGroupSetting
            // 
            this.structuresExtender.SetAttributeName(this.ckbHorGroupSetting, StringResources.GetResourceString(31379));
            this.structuresExtender.SetAttributeTypeName(this.ckbHorGroupSetting, null);
            this.ckbHorGroupSetting.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.ckbHorGroupSetting, null);
            this.ckbHorGroupSetting.Checked = true;
            this.ckbHorGroupSetting.CheckState = CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.ckbHorGroupSetting, true);
            this.ckbHorGroupSetting.Location = new Point(212, 39);
            this.ckbHorGroupSetting.Name = StringResources.GetResourceString(31483);
            this.ckbHorGroupSetting.Size = new Size(15, 14);
            this.ckbHorGroupSetting.TabIndex = 66;
            this.ckbHorGroupSetting.UseVisualStyleBackColor = true;
            // 
            // cbHorGroupCreate
            // 
            this.structuresExtender.SetAttributeName(this.cbHorGroupCreate, StringResources.GetResourceString(31452));
            this.structuresExtender.SetAttributeTypeName(this.cbHorGroupCreate, StringResources.GetResourceString(28676));
            this.structuresExtender.SetBindPropertyName(this.cbHorGroupCreate, StringResources.GetResourceString(28684));
            this.cbHorGroupCreate.FormattingEnabled = true;
            this.cbHorGroupCreate.Items.AddRange(new object[] {
            StringResources.GetResourceString(28690),
            StringResources.GetResourceString(28698)});
            this.cbHorGroupCreate.Location = new Point(137, 35);
            this.cbHorGroupCreate.Name = StringResources.GetResourceString(31266);
            this.cbHorGroupCreate.Size = new Size(60, 21);
            this.cbHorGroupCreate.TabIndex = 4;
            this.cbHorGroupCreate.SelectedIndexChanged += new EventHandler(this.cbHorGroupCreate_SelectedIndexChanged);
            // 
            // lblGroupTypeTitle
            // 
            this.structuresExtender.SetAttributeName(this.lblGroupTypeTitle, null);
            this.structuresExtender.SetAttributeTypeName(this.lblGroupTypeTitle, null);
            this.lblGroupTypeTitle.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lblGroupTypeTitle, null);
            this.lblGroupTypeTitle.Location = new Point(406, 14);
            this.lblGroupTypeTitle.Name = StringResources.GetResourceString(31292);
            this.lblGroupTypeTitle.Size = new Size(70, 13);
            this.lblGroupTypeTitle.TabIndex = 3;
            this.lblGroupTypeTitle.Text = StringResources.GetResourceString(31236);
            // 
            // lblGroupSettingTitle
            // 
            this.structuresExtender.SetAttributeName(this.lblGroupSettingTitle, null);
            this.structuresExtender.SetAttributeTypeName(this.lblGroupSettingTitle, null);
            this.lblGroupSettingTitle.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lblGroupSettingTitle, null);
            this.lblGroupSettingTitle.Location = new Point(230, 14);
            this.lblGroupSettingTitle.Name = StringResources.GetResourceString(31242);
            this.lblGroupSettingTitle.Size = new Size(102, 13);
            this.lblGroupSettingTitle.TabIndex = 2;
            this.lblGroupSettingTitle.Text = StringResources.GetResourceString(31251);
            // 
            // ckbHorGroupCreate
            // 
            this.structuresExtender.SetAttributeName(this.ckbHorGroupCreate, StringResources.GetResourceString(31452));
            this.structuresExtender.SetAttributeTypeName(this.ckbHorGroupCreate, null);
            this.ckbHorGroupCreate.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.ckbHorGroupCreate, null);
            this.ckbHorGroupCreate.Checked = true;
            this.ckbHorGroupCreate.CheckState = CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.ckbHorGroupCreate, true);
            this.ckbHorGroupCreate.Location = new Point(116, 38);
            this.ckbHorGroupCreate.Name = StringResources.GetResourceString(31342);
            this.ckbHorGroupCreate.Size = new Size(15, 14);
            this.ckbHorGroupCreate.TabIndex = 1;
            this.ckbHorGroupCreate.UseVisualStyleBackColor = true;
            // 
            // lblGroupHorizontal
            // 
            this.structuresExtender.SetAttributeName(this.lblGroupHorizontal, null);
            this.structuresExtender.SetAttributeTypeName(this.lblGroupHorizontal, null);
            this.lblGroupHorizontal.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lblGroupHorizontal, null);
            this.lblGroupHorizontal.Location = new Point(6, 38);
            this.lblGroupHorizontal.Name = StringResources.GetResourceString(31354);
            this.lblGroupHorizontal.Size = new Size(106, 13);
            this.lblGroupHorizontal.TabIndex = 0;
            this.lblGroupHorizontal.Text = StringResources.GetResourceString(30345);
            // 
            // tpAbout
            // 
            this.structuresExtender.SetAttributeName(this.tpAbout, null);
            this.structuresExtender.SetAttributeTypeName(this.tpAbout, null);
            this.structuresExtender.SetBindPropertyName(this.tpAbout, null);
            this.tpAbout.Controls.Add(this.lblVersion);
            this.tpAbout.Controls.Add(this.lblVersionTitle);
            this.tpAbout.Controls.Add(this.lblProductTitle);
            this.tpAbout.Controls.Add(this.pbLogo);
            this.tpAbout.Location = new Point(4, 22);
            this.tpAbout.Name = StringResources.GetResourceString(31299);
            this.tpAbout.Padding = new Padding(3);
            this.tpAbout.Size = new Size(533, 252);
            this.tpAbout.TabIndex = 3;
            this.tpAbout.Text = StringResources.GetResourceString(31306);
            this.tpAbout.UseVisualStyleBackColor = true;
            // 
            // lblVersion
            // 
            this.structuresExtender.SetAttributeName(this.lblVersion, null);
            this.structuresExtender.SetAttributeTypeName(this.lblVersion, null);
            this.lblVersion.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lblVersion, null);
            this.lblVersion.Location = new Point(189, 14);
            this.lblVersion.Name = StringResources.GetResourceString(31327);
            this.lblVersion.Size = new Size(0, 13);
            this.lblVersion.TabIndex = 17;
            // 
            // lblVersionTitle
            // 
            this.structuresExtender.SetAttributeName(this.lblVersionTitle, null);
            this.structuresExtender.SetAttributeTypeName(this.lblVersionTitle, null);
            this.lblVersionTitle.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lblVersionTitle, null);
            this.lblVersionTitle.Location = new Point(93, 14);
            this.lblVersionTitle.Name = StringResources.GetResourceString(31660);
            this.lblVersionTitle.Size = new Size(61, 13);
            this.lblVersionTitle.TabIndex = 16;
            this.lblVersionTitle.Text = StringResources.GetResourceString(31674);
            // 
            // lblProductTitle
            // 
            this.structuresExtender.SetAttributeName(this.lblProductTitle, null);
            this.structuresExtender.SetAttributeTypeName(this.lblProductTitle, null);
            this.lblProductTitle.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lblProductTitle, null);
            this.lblProductTitle.Location = new Point(35, 14);
            this.lblProductTitle.Name = StringResources.GetResourceString(31631);
            this.lblProductTitle.Size = new Size(52, 13);
            this.lblProductTitle.TabIndex = 15;
            this.lblProductTitle.Text = StringResources.GetResourceString(31644);
            // 
            // pbLogo
            // 
            this.structuresExtender.SetAttributeName(this.pbLogo, null);
            this.structuresExtender.SetAttributeTypeName(this.pbLogo, null);
            this.structuresExtender.SetBindPropertyName(this.pbLogo, null);
            this.pbLogo.Image = (Image)resources.GetObject(StringResources.GetResourceString(31718));
            this.pbLogo.Location = new Point(15, 30);
            this.pbLogo.Name = StringResources.GetResourceString(31693);
            this.pbLogo.Size = new Size(155, 155);
            this.pbLogo.SizeMode = PictureBoxSizeMode.Zoom;
            this.pbLogo.TabIndex = 14;
            this.pbLogo.TabStop = false;
            // 
            // saveLoad
            // 
            this.structuresExtender.SetAttributeName(this.saveLoad, null);
            this.structuresExtender.SetAttributeTypeName(this.saveLoad, null);
            this.saveLoad.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.structuresExtender.SetBindPropertyName(this.saveLoad, null);
            this.saveLoad.Dock = DockStyle.Top;
            this.saveLoad.HelpFileType = SaveLoad.HelpFileTypeEnum.General;
            this.saveLoad.HelpKeyword = "";
            this.saveLoad.HelpUrl = "";
            this.saveLoad.Location = new Point(3, 3);
            this.saveLoad.Name = StringResources.GetResourceString(31522);
            this.saveLoad.SaveAsText = "";
            this.saveLoad.Size = new Size(541, 43);
            this.saveLoad.TabIndex = 0;
            this.saveLoad.UserDefinedHelpFilePath = null;
            // 
            // pnlCreateOnSelected
            // 
            this.structuresExtender.SetAttributeName(this.pnlCreateOnSelected, null);
            this.structuresExtender.SetAttributeTypeName(this.pnlCreateOnSelected, null);
            this.pnlCreateOnSelected.BackColor = Color.Transparent;
            this.structuresExtender.SetBindPropertyName(this.pnlCreateOnSelected, null);
            this.pnlCreateOnSelected.Controls.Add(this.ckbCreatePluginOnSelected);
            this.pnlCreateOnSelected.Controls.Add(this.createPluginOnSelected);
            this.pnlCreateOnSelected.Dock = DockStyle.Fill;
            this.pnlCreateOnSelected.Location = new Point(3, 336);
            this.pnlCreateOnSelected.Name = StringResources.GetResourceString(31540);
            this.pnlCreateOnSelected.Size = new Size(541, 66);
            this.pnlCreateOnSelected.TabIndex = 21;
            // 
            // ckbCreatePluginOnSelected
            // 
            this.structuresExtender.SetAttributeName(this.ckbCreatePluginOnSelected, StringResources.GetResourceString(31549));
            this.structuresExtender.SetAttributeTypeName(this.ckbCreatePluginOnSelected, null);
            this.ckbCreatePluginOnSelected.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.ckbCreatePluginOnSelected, null);
            this.ckbCreatePluginOnSelected.Checked = true;
            this.ckbCreatePluginOnSelected.CheckState = CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.ckbCreatePluginOnSelected, true);
            this.ckbCreatePluginOnSelected.Location = new Point(197, 11);
            this.ckbCreatePluginOnSelected.Name = StringResources.GetResourceString(31490);
            this.ckbCreatePluginOnSelected.Size = new Size(15, 14);
            this.ckbCreatePluginOnSelected.TabIndex = 65;
            this.ckbCreatePluginOnSelected.UseVisualStyleBackColor = true;
            // 
            // createPluginOnSelected
            // 
            this.structuresExtender.SetAttributeName(this.createPluginOnSelected, StringResources.GetResourceString(31549));
            this.structuresExtender.SetAttributeTypeName(this.createPluginOnSelected, StringResources.GetResourceString(29123));
            this.structuresExtender.SetBindPropertyName(this.createPluginOnSelected, StringResources.GetResourceString(31513));
            this.createPluginOnSelected.Location = new Point(9, 3);
            this.createPluginOnSelected.MaximumSize = new Size(0, 60);
            this.createPluginOnSelected.MinimumSize = new Size(400, 60);
            this.createPluginOnSelected.Name = StringResources.GetResourceString(31586);
            this.createPluginOnSelected.PluginName = StringResources.GetResourceString(31610);
            this.createPluginOnSelected.Size = new Size(400, 60);
            this.createPluginOnSelected.TabIndex = 64;
            this.createPluginOnSelected.UsedOn = CreatePluginOnSelected.ModelObjectTypes.DrawingParts;
            // 
            // gridTableLayoutPanel
            // 
            this.structuresExtender.SetAttributeName(this.gridTableLayoutPanel, null);
            this.structuresExtender.SetAttributeTypeName(this.gridTableLayoutPanel, null);
            this.structuresExtender.SetBindPropertyName(this.gridTableLayoutPanel, null);
            this.gridTableLayoutPanel.ColumnCount = 4;
            this.gridTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.gridTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.gridTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.gridTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.gridTableLayoutPanel.Location = new Point(0, 0);
            this.gridTableLayoutPanel.Name = StringResources.GetResourceString(30894);
            this.gridTableLayoutPanel.RowCount = 8;
            this.gridTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.gridTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.gridTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.gridTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.gridTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.gridTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.gridTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.gridTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.gridTableLayoutPanel.Size = new Size(200, 100);
            this.gridTableLayoutPanel.TabIndex = 0;
            // 
            // FenroTiaForm
            // 
            this.structuresExtender.SetAttributeName(this, null);
            this.structuresExtender.SetAttributeTypeName(this, null);
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.structuresExtender.SetBindPropertyName(this, null);
            this.ClientSize = new Size(547, 438);
            this.Controls.Add(this.mainTableLayoutPanel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = (Icon)resources.GetObject(StringResources.GetResourceString(30904));
            this.KeyPreview = true;
            this.Name = StringResources.GetResourceString(30861);
            this.Text = StringResources.GetResourceString(30967);
            this.KeyPress += new KeyPressEventHandler(this.Form_KeyPress);
            this.mainTableLayoutPanel.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.tpDimensions.ResumeLayout(false);
            this.tpDimensions.PerformLayout();
            this.tpGrouping.ResumeLayout(false);
            this.tpGrouping.PerformLayout();
            ((ISupportInitialize)(this.pbGroup)).EndInit();
            this.tpAbout.ResumeLayout(false);
            this.tpAbout.PerformLayout();
            ((ISupportInitialize)(this.pbLogo)).EndInit();
            this.pnlCreateOnSelected.ResumeLayout(false);
            this.pnlCreateOnSelected.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
