/*
 * Drives a Tekla Structures plugin dialog built on PluginFormBase, with tabbed pages of combo
 * boxes, check boxes, text boxes and catalogs. The constructor builds the controls, then wires
 * position, help and localization onto them, and fills the assembly label. The OK, Apply, Modify,
 * Get, On/Off and Cancel handlers forward to the base class's Apply, Modify, Get, ToggleSelection
 * and Close. Several selection and focus handlers turn a pair of dependent controls on or off from
 * a combo box's selected index. SetControlsEnabled and ContainsControl together switch a whole
 * control collection at once while leaving named exceptions untouched.
 */
namespace GarraVio
{
    using Tekla.Structures.Dialog.UIControls;
    using System.Windows.Forms;
    using pelnovel;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    
    public partial class GarraVioForm : Tekla.Structures.Dialog.PluginFormBase
    {
        /// <summary>
        /// Public so code outside the form can reach it; created in the constructor from a
        /// string-table entry and then used to localize this form, so it is null until the
        /// constructor has run.
        /// </summary>
        public pelnovel.PrivoRix privoRix;
        /// <summary>
        /// Passed to UIHelp in the constructor together with helpProvider1; it must already be set
        /// when UIHelp is built, which is why InitializeComponent runs first.
        /// </summary>
        SaveLoad saveLoadCtrl;
        /// <summary>
        /// Its OkClicked, ApplyClicked, ModifyClicked, GetClicked, OnOffClicked and CancelClicked
        /// events are served by the matching okApplyModifyGetOnOffCancel_* handlers below.
        /// </summary>
        OkApplyModifyGetOnOffCancel okApplyModifyGetOnOffCancel;
        /// <summary>
        /// Tab control and the pages it holds; the fields that follow are the dialog's input
        /// controls, and only a few of them are read or switched by the handlers in this class.
        /// </summary>
        private TabControl tabControl1;
        private TabPage dimensionsPage;
        private TabPage partsPage;
        private TabPage cuttingPage;
        private TabPage boltsPage;
        private TabPage connectionPage;
        private TabPage stiffenersPage;
        private TabPage otherPage;
        private TabPage endPlate_Page;
        private TabPage oneSin_Page;
        private TabPage firstAndSecondRow_Page;
        private ImageListComboBox cbProfileName;
        private ImageList prw1_ImageList1;
        private CheckBox wallCenterLine_cb;
        private Label label30;
        private Label label3;
        private Label label5;
        private ImageListComboBox prw_cb;
        private CheckBox prw1Cut_cb;
        private ImageList prw4_ImageList1;
        private Label label11;
        private CheckBox prw2Center_cb;
        private ImageListComboBox prw2_cb;
        private ImageList prw2_ImageList1;
        private HelpProvider helpProvider1;
        private Label assName_lbl;
        private Label label28;
        private Label label23;
        private PictureBox pictureBox3;
        private CheckBox sizeCenterAuto_cb;
        private CheckBox AHTexture_cb;
        private ComboBox AHWeldType_cb;
        private ComboBox AHType_cb;
        private Label label31;
        private Label label7;
        private CheckBox SVClipRecess_cb;
        private CheckBox SVWeldByBolts_cb;
        private CheckBox SVTexture_cb;
        private CheckBox AVWeldByBolts_cb;
        private TextBox SVMainHeght_tb;
        private TextBox SVMainSpace_tb;
        private TextBox SVMainWidth_tb;
        private TextBox SVMainAngle_tb;
        private PictureBox prw3_PictureBox;
        private PictureBox prw4_PictureBox;
        private CheckBox mainCenter_cb;
        private CheckBox preliminaryCopyCaps_cb;
        private CheckBox addDistToRightAngles_cb;
        private CheckBox defTextPos_cb;
        private CheckBox defTwoTextLine_cb;
        private TextBox textLen_tb;
        private TextBox textAngle_tb;
        private TextBox textToCenter_tb;
        private TextBox textHeigt_tb;
        private TextBox textToEnd_tb;
        private Label label51;
        private Label label50;
        private Label label49;
        private Label label48;
        private ImageList imageList1;
        private ImageList imageList2;
        private Label label47;
        private Label label1;
        private ComboBox AHWeldType2_cb;
        private ComboBox AHType2_cb;
        private ComboBox comboBox1;
        private ComboBox comboBox2;
        private ComboBox comboBox3;
        private CheckBox checkBox1;
        private CheckBox checkBox2;
        private ImageListComboBox SVType_cb;
        private ImageListComboBox AVType_cb;
        private TextBox SVAxleDist_tb;
        private TextBox AVAxleDist_tb;
        private TextBox AHAxleDist_tb;
        private CheckBox SVClipExtand_cb;
        private CheckBox SVClipSecondShape_cb;
        private CheckBox SVClipShim_cb;
        private TextBox SVClipRecessLength_tb;
        private TextBox SVClipRecessWidth_tb;
        private TextBox SVClipRecessHeigt_tb;
        private CheckBox checkBox3;
        private CheckBox checkBox4;
        private CheckBox checkBox5;
        private CheckBox checkBox6;
        private CheckBox checkBox7;
        private CheckBox checkBox8;
        private CheckBox checkBox9;
        private ImageListComboBox imageListComboBox1;
        private ImageListComboBox imageListComboBox2;
        private ImageListComboBox imageListComboBox3;
        private ImageListComboBox imageListComboBox4;
        private CheckBox checkBox10;
        private CheckBox checkBox11;
        private CheckBox checkBox12;
        private CheckBox checkBox13;
        private CheckBox checkBox14;
        private CheckBox checkBox15;
        private TextBox textBox1;
        private CheckBox checkBox16;
        private ComboBox comboBox4;
        private ComboBox comboBox5;
        private CheckBox checkBox17;
        private TextBox textBox2;
        private CheckBox checkBox18;
        private ComboBox comboBox6;
        private ComboBox comboBox7;
        private CheckBox checkBox19;
        private CheckBox checkBox20;
        private Label label52;
        private Label label53;
        private Label label54;
        private Label label55;
        private Label label56;
        private ComponentCatalog SVClipRecess_Catalog;
        private ComponentCatalog SVClipFirst_Catalog;
        private ComponentCatalog SVClip_Catalog;
        private TextBox SVClipOffset_tb;
        private CheckBox SVClipBottom_cb;
        private CheckBox SVClipTop_cb;
        private CheckBox SVClipSymmetry_cb;
        private CheckBox SVClipRecessAuto_cb;
        private ImageListComboBox SVClipRecessVertAline_cb;
        private ImageListComboBox SVClipRecessHorzAline_cb;
        private ImageListComboBox SVClipFirstVertAline_cb;
        private ImageListComboBox SVClipFirstHorzAline_cb;
        private ImageListComboBox SVClipVertAline_cb;
        private ImageListComboBox SVClipHorzAline_cb;
        private ImageListComboBox SVClipAline_cb;
        private ImageListComboBox SVClipFirstAline_cb;
        private ImageListComboBox SVClipRecessAline_cb;
        private ImageList imageList3;
        private CheckBox checkBox21;
        private CheckBox checkBox22;
        private CheckBox checkBox23;
        private CheckBox checkBox24;
        private CheckBox checkBox25;
        private CheckBox checkBox26;
        private TextBox textBox3;
        private TextBox textBox4;
        private TextBox textBox5;
        private CheckBox checkBox27;
        private CheckBox checkBox28;
        private CheckBox checkBox29;
        private CheckBox checkBox30;
        private CheckBox checkBox31;
        private CheckBox checkBox32;
        private CheckBox checkBox33;
        private CheckBox checkBox34;
        private CheckBox checkBox35;
        private Label label57;
        private CheckBox checkBox36;
        private CheckBox checkBox37;
        private CheckBox checkBox38;
        private CheckBox checkBox39;
        private CheckBox checkBox40;
        private ComboBox comboBox8;
        private ComboBox comboBox9;
        private ComboBox comboBox10;
        private CheckBox checkBox41;
        private CheckBox checkBox42;
        private CheckBox checkBox43;
        private TextBox textBox6;
        private TextBox textBox7;
        private TextBox textBox8;
        private TextBox textBox9;
        private TextBox textBox10;
        private TextBox textBox11;
        private ComponentCatalog componentCatalog1;
        private ComponentCatalog componentCatalog2;
        private ComponentCatalog componentCatalog3;
        private CheckBox checkBox44;
        private CheckBox checkBox45;
        private CheckBox checkBox46;
        private ComboBox comboBox11;
        private ComboBox comboBox12;
        private ComboBox comboBox13;
        private Label label58;
        private Label label59;
        private Label label60;
        private Label label61;
        private Label label62;
        private Label label63;
        private CheckBox checkBox47;
        private CheckBox checkBox48;
        private CheckBox checkBox49;
        private CheckBox checkBox50;
        private ComboBox comboBox14;
        private ComboBox comboBox15;
        private ComboBox comboBox16;
        private CheckBox checkBox51;
        private ComboBox comboBox17;
        private ComboBox comboBox18;
        private ComboBox comboBox19;
        private Label label64;
        private Label label65;
        private Label label66;
        private Label label67;
        private Label label68;
        private Label label69;
        private Label label70;
        private CheckBox checkBox52;
        private CheckBox checkBox53;
        private CheckBox checkBox54;
        private CheckBox checkBox55;
        private CheckBox checkBox56;
        private ComboBox comboBox20;
        private ComboBox comboBox21;
        private ComboBox comboBox22;
        private CheckBox checkBox57;
        private CheckBox checkBox58;
        private CheckBox checkBox59;
        private TextBox textBox12;
        private TextBox textBox13;
        private TextBox textBox14;
        private TextBox textBox15;
        private TextBox textBox16;
        private TextBox textBox17;
        private ComponentCatalog componentCatalog4;
        private ComponentCatalog componentCatalog5;
        private ComponentCatalog componentCatalog6;
        private CheckBox checkBox60;
        private CheckBox checkBox61;
        private CheckBox checkBox62;
        private CheckBox checkBox63;
        private CheckBox checkBox64;
        private CheckBox checkBox65;
        private CheckBox checkBox66;
        private CheckBox checkBox67;
        private CheckBox checkBox68;
        private TextBox textBox18;
        private TextBox textBox19;
        private TextBox textBox20;
        private CheckBox checkBox69;
        private CheckBox checkBox70;
        private CheckBox checkBox71;
        private CheckBox checkBox72;
        private CheckBox checkBox73;
        private CheckBox checkBox74;
        private CheckBox checkBox75;
        private CheckBox checkBox76;
        private CheckBox checkBox77;
        private ImageListComboBox imageListComboBox5;
        private ImageListComboBox imageListComboBox6;
        private ImageListComboBox imageListComboBox7;
        private ImageListComboBox imageListComboBox8;
        private ImageListComboBox imageListComboBox9;
        private ImageListComboBox imageListComboBox10;
        private ImageListComboBox imageListComboBox11;
        private ImageListComboBox imageListComboBox12;
        private ImageListComboBox imageListComboBox13;
        private CheckBox checkBox78;
        private ComboBox comboBox23;
        private CheckBox checkBox79;
        private ComboBox comboBox24;
        private CheckBox checkBox80;
        private ComboBox comboBox25;
        private ImageList imageList4;
        private ComboBox comboBox26;
        private ComboBox comboBox27;
        private Label label71;
        private Label label72;
        private Label label73;
        private Label label74;
        private Label label75;
        private Label label76;
        private Label label77;
        private CheckBox checkBox81;
        private CheckBox checkBox82;
        private CheckBox checkBox83;
        private CheckBox checkBox84;
        private CheckBox checkBox85;
        private CheckBox checkBox86;
        private CheckBox checkBox87;
        private TextBox textBox21;
        private TextBox textBox22;
        private TextBox textBox23;
        private TextBox textBox24;
        private ComponentCatalog componentCatalog7;
        private ImageListComboBox imageListComboBox14;
        private ImageListComboBox imageListComboBox15;
        private ImageListComboBox imageListComboBox16;
        private ImageList imageList5;
        private ImageList imageList6;
        private ImageList imageList7;
        private PictureBox pictureBox4;
        private PictureBox pictureBox5;
        private CheckBox checkBox88;
        private TextBox textBox25;
        private CheckBox checkBox89;
        private CheckBox checkBox90;
        private CheckBox checkBox91;
        private CheckBox checkBox92;
        private TextBox textBox26;
        private CheckBox checkBox93;
        private CheckBox checkBox94;
        private ComboBox comboBox28;
        private ComboBox comboBox29;
        private CheckBox checkBox95;
        private CheckBox checkBox96;
        private CheckBox checkBox97;
        private CheckBox checkBox98;
        private CheckBox checkBox99;
        private TextBox textBox27;
        private ComboBox comboBox30;
        private ComboBox comboBox31;
        private ComboBox comboBox32;
        private ComboBox comboBox33;
        private CheckBox checkBox100;
        private TextBox textBox28;
        private CheckBox checkBox101;
        private TextBox textBox29;
        private CheckBox checkBox102;
        private TextBox textBox30;
        private CheckBox checkBox103;
        private TextBox textBox31;
        private CheckBox checkBox104;
        private TextBox textBox32;
        private CheckBox checkBox105;
        private TextBox textBox33;
        private CheckBox checkBox106;
        private ComboBox comboBox34;
        private CheckBox checkBox107;
        private TextBox textBox34;
        private CheckBox checkBox108;
        private TextBox textBox35;
        private CheckBox checkBox109;
        private TextBox textBox36;
        private CheckBox checkBox110;
        private TextBox textBox37;
        private ImageListComboBox imageListComboBox17;
        private ImageListComboBox imageListComboBox18;
        private ImageListComboBox imageListComboBox19;
        private ImageListComboBox imageListComboBox20;
        private ImageListComboBox imageListComboBox21;
        private ImageListComboBox imageListComboBox22;
        private ImageListComboBox imageListComboBox23;
        private ImageListComboBox imageListComboBox24;
        private ImageList imageList8;
        private ImageList imageList9;
        private ImageList imageList10;
        private ImageList imageList11;
        private ImageList imageList12;
        private TextBox textBox38;
        private Label label78;
        private CheckBox checkBox111;
        private Label label79;
        private Label label80;
        private Label label81;
        private Label label82;
        private Label label83;
        private Label label84;
        private Label label85;
        private Label label86;
        private Label label87;
        private Label label88;
        private CheckBox checkBox112;
        private TextBox textBox39;
        private CheckBox checkBox113;
        private TextBox textBox40;
        private CheckBox checkBox114;
        private TextBox textBox41;
        private CheckBox checkBox115;
        private ComboBox comboBox35;
        private CheckBox checkBox116;
        private CheckBox checkBox117;
        private TextBox textBox42;
        private CheckBox checkBox118;
        private CheckBox checkBox119;
        private TextBox textBox43;
        private CheckBox checkBox120;
        private TextBox textBox44;
        private CheckBox checkBox121;
        private TextBox textBox45;
        private CheckBox checkBox122;
        private TextBox textBox46;
        private CheckBox checkBox123;
        private CheckBox checkBox124;
        private CheckBox checkBox125;
        private CheckBox checkBox126;
        private TextBox textBox47;
        private CheckBox checkBox127;
        private TextBox textBox48;
        private CheckBox checkBox128;
        private CheckBox checkBox129;
        private CheckBox checkBox130;
        private TextBox textBox49;
        private CheckBox checkBox131;
        private Label label89;
        private Label label90;
        private CheckBox checkBox132;
        private ComboBox comboBox36;
        private CheckBox checkBox133;
        private ComboBox comboBox37;
        private ComboBox comboBox38;
        private ComboBox comboBox39;
        private ComboBox comboBox40;
        private ComboBox comboBox41;
        private ComboBox comboBox42;
        private ComboBox comboBox43;
        private ComboBox comboBox44;
        private ComboBox comboBox45;
        private ComboBox comboBox46;
        private TextBox textBox50;
        private TextBox textBox51;
        private TextBox textBox52;
        private TextBox textBox53;
        private TextBox textBox54;
        private TextBox textBox55;
        private TextBox textBox56;
        private TextBox textBox57;
        private TextBox textBox58;
        private TextBox textBox59;
        private ComboBox comboBox47;
        /// <summary>
        /// Component container for the form, starting as null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds the dialog in a fixed order: controls first, then helpers that take references to
        /// those controls, then localization, then the assembly label.
        /// </summary>
        public GarraVioForm()
        {
            // Must run before every line below, because helpProvider1, saveLoadCtrl and
            // assName_lbl are dereferenced or passed on afterwards and would still be null
            // otherwise.
            InitializeComponent();
            // The UIPosition and UIHelp instances are held only in locals; each receives the form
            // itself, and the second also gets the help provider, the save/load control and a
            // string-table entry.
            UIPosition uiPosition = new UIPosition(this);
            UIHelp uiHelp = new UIHelp(this, helpProvider1, saveLoadCtrl, StringTableLoader.GetString(9293));
            // Created after the controls exist so that Localize on the next line can reach them.
            privoRix = new pelnovel.PrivoRix(StringTableLoader.GetString(9286));
            // Localize receives the whole form, so it runs only once all child controls are in
            // place.
            privoRix.Localize(this);
            // The label text is replaced with whatever Constants.GetProtectedVersion returns,
            // overwriting any text it had before.
            assName_lbl.Text = Constants.GetProtectedVersion();
        }

        /// <summary>
        /// Moves focus forward when the key pressed is a tab character; every other key returns at
        /// once and is left for normal handling.
        /// </summary>
        private void Control_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != '\t')
            {
                return;
            }

            // The arguments mean forward, tab-stop controls only, search nested containers, and
            // wrap around to the first control after the last one.
            SelectNextControl(ActiveControl, true, true, true, true);
        }

        /// <summary>
        /// Sets Enabled on each control in the given collection except those listed in
        /// excludedControls and any Label or PictureBox. For example, calling it with false and one
        /// excluded text box disables every other input in that collection, while labels and
        /// pictures keep their state. It walks only the direct members of the collection and does
        /// not descend into child containers, so controls inside a nested panel or tab page are
        /// left untouched.
        /// </summary>
        private void SetControlsEnabled(Control.ControlCollection controls, bool enabled, params Control[] excludedControls)
        {
            // Copies the params array into a list so ContainsControl can scan it; with no
            // exclusions passed, the list is empty and nothing is skipped.
            List<Control> excluded = new List<Control>();
            excluded.AddRange(excludedControls);
            // Only the top level of the collection is visited here; there is no recursion into
            // control.Controls.
            foreach (Control control in controls)
            {
                // Exclusion is decided by Name, not by reference, through ContainsControl.
                if (ContainsControl(control, excluded))
                {
                    continue;
                }

                // The test compares exact runtime types, so a class derived from Label or
                // PictureBox does not match and does have its Enabled state changed.
                if (control.GetType() == typeof(Label) || control.GetType() == typeof(PictureBox))
                {
                    continue;
                }

                control.Enabled = enabled;
            }
        }

        /// <summary>
        /// Returns true as soon as any entry in the list has the same Name as the given control,
        /// and false for an empty list or when no name matches. The scan is linear and stops at the
        /// first match.
        /// </summary>
        private bool ContainsControl(Control control, List<Control> controls)
        {
            bool result = false;
            foreach (Control item in controls)
            {
                // Reading item.Name throws if the list holds a null entry; two different controls
                // that share a Name count as the same control here.
                if (item.Name == control.Name)
                {
                    result = true;
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Apply runs before Close so the dialog's values are applied while the form is still open;
        /// swapping the two calls would close the dialog first.
        /// </summary>
        private void okApplyModifyGetOnOffCancel_OkClicked(object sender, EventArgs e)
        {
            this.Apply();
            this.Close();
        }

        /// <summary>
        /// Applies the current values and leaves the dialog open.
        /// </summary>
        private void okApplyModifyGetOnOffCancel_ApplyClicked(object sender, EventArgs e)
        {
            this.Apply();
        }

        /// <summary>
        /// Forwards to the base class's Modify.
        /// </summary>
        private void okApplyModifyGetOnOffCancel_ModifyClicked(object sender, EventArgs e)
        {
            this.Modify();
        }

        /// <summary>
        /// Forwards to the base class's Get.
        /// </summary>
        private void okApplyModifyGetOnOffCancel_GetClicked(object sender, EventArgs e)
        {
            this.Get();
        }

        /// <summary>
        /// Forwards to the base class's ToggleSelection.
        /// </summary>
        private void okApplyModifyGetOnOffCancel_OnOffClicked(object sender, EventArgs e)
        {
            this.ToggleSelection();
        }

        /// <summary>
        /// Closes without calling Apply, so unapplied changes in the dialog are not applied.
        /// </summary>
        private void okApplyModifyGetOnOffCancel_CancelClicked(object sender, EventArgs e)
        {
            this.Close();
        }
		
        /// <summary>
        /// Despite its name, the handler reads prw_cb, not prw2_cb, and sets the weld-type combo
        /// and the texture check box for AH from that index.
        /// </summary>
        private void prw2_LostFocus(object sender, EventArgs e)
        {
            bool checkResult;
            // Only the four indexes 2, 5, 8 and 9 count as a match. For instance, index 5 enables
            // both controls, while index 3, index 0 or -1 (no selection) disables them.
            checkResult = prw_cb.SelectedIndex == 2
                || prw_cb.SelectedIndex == 5
                || prw_cb.SelectedIndex == 8
                || prw_cb.SelectedIndex == 9;
            // On a match both controls are enabled and the method returns early, so the disabling
            // lines below run only when nothing matched.
            if (checkResult)
            {
                AHWeldType_cb.Enabled = true;
                AHTexture_cb.Enabled = true;
                return;
            }

            // Reached for every index other than 2, 5, 8 and 9, including -1 when the combo box
            // has no selection.
            AHWeldType_cb.Enabled = false;
            AHTexture_cb.Enabled = false;
        }

        /// <summary>
        /// Switches the recess-height text box and the shim check box together from
        /// imageListComboBox3's index.
        /// </summary>
        private void imageListComboBox3_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool checkResult;
            // Only index 0 disables the pair; any other value enables it, including -1 when
            // nothing is selected. For example, index 2 turns both on and index 0 turns both off.
            checkResult = imageListComboBox3.SelectedIndex != 0;
            if (checkResult)
            {
                SVClipRecessHeigt_tb.Enabled = true;
                SVClipShim_cb.Enabled = true;
                return;
            }

            SVClipRecessHeigt_tb.Enabled = false;
            SVClipShim_cb.Enabled = false;
        }

        /// <summary>
        /// Same index rule as above, driving the recess-width text box and the second-shape check
        /// box from imageListComboBox2.
        /// </summary>
        private void imageListComboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool checkResult;
            checkResult = imageListComboBox2.SelectedIndex != 0;
            if (checkResult)
            {
                SVClipRecessWidth_tb.Enabled = true;
                SVClipSecondShape_cb.Enabled = true;
                return;
            }

            SVClipRecessWidth_tb.Enabled = false;
            SVClipSecondShape_cb.Enabled = false;
        }

        /// <summary>
        /// Same index rule, driving the recess-length text box and the extend check box from
        /// imageListComboBox1: index 0 disables both, and any other index, -1 included, enables
        /// both.
        /// </summary>
        private void imageListComboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool checkResult;
            checkResult = imageListComboBox1.SelectedIndex != 0;
            if (checkResult)
            {
                SVClipRecessLength_tb.Enabled = true;
                SVClipExtand_cb.Enabled = true;
                return;
            }

            SVClipRecessLength_tb.Enabled = false;
            SVClipExtand_cb.Enabled = false;
        }

        /// <summary>
        /// Enables textBox5 and checkBox24 for any SVClipFirstHorzAline_cb index other than 0 and
        /// disables both at index 0, so the two always end up in the same state.
        /// </summary>
        private void SVClipFirstHorzAline_cb_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool checkResult;
            checkResult = SVClipFirstHorzAline_cb.SelectedIndex != 0;
            if (checkResult)
            {
                textBox5.Enabled = true;
                checkBox24.Enabled = true;
                return;
            }

            textBox5.Enabled = false;
            checkBox24.Enabled = false;
        }

        /// <summary>
        /// Enables textBox4 and checkBox25 for any SVClipRecessAline_cb index other than 0 and
        /// disables both at index 0. These two controls are switched only here and never by
        /// SVClipRecessVertAline_cb or SVClipRecessHorzAline_cb.
        /// </summary>
        private void SVClipRecessAline_cb_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool checkResult;
            checkResult = SVClipRecessAline_cb.SelectedIndex != 0;
            if (checkResult)
            {
                textBox4.Enabled = true;
                checkBox25.Enabled = true;
                return;
            }

            textBox4.Enabled = false;
            checkBox25.Enabled = false;
        }
    }
}
