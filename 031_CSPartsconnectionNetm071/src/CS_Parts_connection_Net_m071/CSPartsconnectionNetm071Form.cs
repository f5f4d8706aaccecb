/*
 * Defines a plug-in dialog built on the Tekla Structures PluginFormBase, holding a large set of
 * numbered Windows Forms and Tekla UI controls plus eleven TabPage fields. The constructor builds
 * the controls with InitializeComponent, creates a new localization object, stores it globally and
 * in the form, and applies it to the form. It then attaches help through UIHelp and fills the
 * primary, secondary and tertiary shape lists from the Tekla shape catalogue. ShowVersion writes a
 * version string into versionLabel and makes sure profileComboBox has a selection. Every later
 * step reads control fields, so InitializeComponent must run first.
 */
using System;
using Tekla.Structures.Model;
using Tekla.Structures.Dialog;
using System.Windows.Forms;
using Tekla.Structures.Catalogs;
using pelnovel;
using Tekla.Structures.Dialog.UIControls;

namespace CS_Parts_connection_Net_m071
{
    public partial class CSPartsconnectionNetm071Form : PluginFormBase
    {
        /// <summary>
        /// This field holds the same PrivoRix instance that the constructor stores in
        /// AppResources.Localization.
        /// </summary>
        private PrivoRix localization;
        /// <summary>
        /// IContainer field of the kind Windows Forms designer code uses to group components that
        /// are disposed together with the form. No other code in this file reads it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// SaveLoad control from Tekla.Structures.Dialog.UIControls. The constructor passes it to
        /// UIHelp together with helpProvider, so it must already be created when that call runs.
        /// </summary>
        private SaveLoad saveLoad;
        /// <summary>
        /// Tekla dialog button row control of type OkApplyModifyGetOnOffCancel. The file has no
        /// code that handles its buttons.
        /// </summary>
        private OkApplyModifyGetOnOffCancel dialogButtons;
        /// <summary>
        /// TabControl field. The TabPage fields tabPage1 to tabPage10 follow it, and tabPage11 is
        /// declared further down among the other controls.
        /// </summary>
        private TabControl mainTabs;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private TabPage tabPage3;
        private TabPage tabPage4;
        private TabPage tabPage5;
        private TabPage tabPage6;
        private TabPage tabPage7;
        private TabPage tabPage8;
        private TabPage tabPage9;
        private TabPage tabPage10;
        /// <summary>
        /// First of the numbered ImageListComboBox fields, a Tekla UI control type. The numbered
        /// controls from here on are named only by type and number, so their roles follow from
        /// their captions, layout and bindings rather than from their names.
        /// </summary>
        private ImageListComboBox imageListComboBox1;
        /// <summary>
        /// First of fifteen ImageList fields, imageList1 to imageList15, declared in scattered
        /// places among the other controls.
        /// </summary>
        private ImageList imageList1;
        private CheckBox checkBox1;
        private Label label1;
        private ImageList imageList2;
        private Label label2;
        private CheckBox checkBox2;
        private ImageList imageList3;
        /// <summary>
        /// HelpProvider handed to UIHelp in the constructor, together with saveLoad and a string
        /// looked up from StringTable.
        /// </summary>
        private HelpProvider helpProvider;
        /// <summary>
        /// Label whose Text ShowVersion overwrites with the version string each time that handler
        /// runs.
        /// </summary>
        private Label versionLabel;
        private Label label3;
        private Label label4;
        /// <summary>
        /// First of seven PictureBox fields, pictureBox1 to pictureBox7. The file contains no code
        /// that sets their images.
        /// </summary>
        private PictureBox pictureBox1;
        private CheckBox checkBox3;
        private ComboBox comboBox1;
        private Label label5;
        private Label label6;
        private CheckBox checkBox4;
        private CheckBox checkBox5;
        private CheckBox checkBox6;
        private CheckBox checkBox7;
        private TextBox textBox1;
        private TextBox textBox2;
        private TextBox textBox3;
        private TextBox textBox4;
        private PictureBox pictureBox2;
        private PictureBox pictureBox3;
        private CheckBox checkBox8;
        private CheckBox checkBox9;
        private CheckBox checkBox10;
        private CheckBox checkBox11;
        private CheckBox checkBox12;
        private TextBox textBox5;
        private TextBox textBox6;
        private TextBox textBox7;
        private TextBox textBox8;
        private TextBox textBox9;
        private Label label7;
        private Label label8;
        private Label label9;
        private Label label10;
        private ImageList imageList4;
        private ImageList imageList5;
        private Label label11;
        private Label label12;
        private ComboBox comboBox2;
        private ComboBox comboBox3;
        private ComboBox comboBox4;
        private ComboBox comboBox5;
        private ComboBox comboBox6;
        private CheckBox checkBox13;
        private CheckBox checkBox14;
        private ImageListComboBox imageListComboBox2;
        private ImageListComboBox imageListComboBox3;
        private TextBox textBox10;
        private TextBox textBox11;
        private TextBox textBox12;
        private CheckBox checkBox15;
        private CheckBox checkBox16;
        private CheckBox checkBox17;
        private TextBox textBox13;
        private TextBox textBox14;
        private TextBox textBox15;
        private CheckBox checkBox18;
        private CheckBox checkBox19;
        private CheckBox checkBox20;
        private CheckBox checkBox21;
        private CheckBox checkBox22;
        private CheckBox checkBox23;
        private CheckBox checkBox24;
        private ImageListComboBox imageListComboBox4;
        private ImageListComboBox imageListComboBox5;
        private ImageListComboBox imageListComboBox6;
        private ImageListComboBox imageListComboBox7;
        private CheckBox checkBox25;
        private CheckBox checkBox26;
        private CheckBox checkBox27;
        private CheckBox checkBox28;
        private CheckBox checkBox29;
        private CheckBox checkBox30;
        private TextBox textBox16;
        private CheckBox checkBox31;
        private ComboBox comboBox7;
        private ComboBox comboBox8;
        private CheckBox checkBox32;
        private TextBox textBox17;
        private CheckBox checkBox33;
        private ComboBox comboBox9;
        private ComboBox comboBox10;
        private CheckBox checkBox34;
        private CheckBox checkBox35;
        private Label label13;
        private Label label14;
        private Label label15;
        private Label label16;
        private Label label17;
        /// <summary>
        /// First of ten ComponentCatalog fields, componentCatalog1 to componentCatalog10, a Tekla
        /// UI control type. They are declared in groups of three, with the tenth declared alone
        /// later.
        /// </summary>
        private ComponentCatalog componentCatalog1;
        private ComponentCatalog componentCatalog2;
        private ComponentCatalog componentCatalog3;
        private TextBox textBox18;
        private CheckBox checkBox36;
        private CheckBox checkBox37;
        private CheckBox checkBox38;
        private CheckBox checkBox39;
        private ImageListComboBox imageListComboBox8;
        private ImageListComboBox imageListComboBox9;
        private ImageListComboBox imageListComboBox10;
        private ImageListComboBox imageListComboBox11;
        private ImageListComboBox imageListComboBox12;
        private ImageListComboBox imageListComboBox13;
        private ImageListComboBox imageListComboBox14;
        private ImageListComboBox imageListComboBox15;
        private ImageListComboBox imageListComboBox16;
        private ImageList imageList6;
        private CheckBox checkBox40;
        private CheckBox checkBox41;
        private CheckBox checkBox42;
        private CheckBox checkBox43;
        private CheckBox checkBox44;
        private CheckBox checkBox45;
        private TextBox textBox19;
        private TextBox textBox20;
        private TextBox textBox21;
        private CheckBox checkBox46;
        private CheckBox checkBox47;
        private CheckBox checkBox48;
        private CheckBox checkBox49;
        private CheckBox checkBox50;
        private CheckBox checkBox51;
        private CheckBox checkBox52;
        private CheckBox checkBox53;
        private CheckBox checkBox54;
        private Label label18;
        private CheckBox checkBox55;
        private CheckBox checkBox56;
        private CheckBox checkBox57;
        private CheckBox checkBox58;
        private CheckBox checkBox59;
        private ComboBox comboBox11;
        private ComboBox comboBox12;
        private ComboBox comboBox13;
        private CheckBox checkBox60;
        private CheckBox checkBox61;
        private CheckBox checkBox62;
        private TextBox textBox22;
        private TextBox textBox23;
        private TextBox textBox24;
        private TextBox textBox25;
        private TextBox textBox26;
        private TextBox textBox27;
        private ComponentCatalog componentCatalog4;
        private ComponentCatalog componentCatalog5;
        private ComponentCatalog componentCatalog6;
        private CheckBox checkBox63;
        private CheckBox checkBox64;
        private CheckBox checkBox65;
        private ComboBox comboBox14;
        private ComboBox comboBox15;
        private ComboBox comboBox16;
        private Label label19;
        private Label label20;
        private Label label21;
        private Label label22;
        private Label label23;
        private Label label24;
        private CheckBox checkBox66;
        private CheckBox checkBox67;
        private CheckBox checkBox68;
        private CheckBox checkBox69;
        private ComboBox comboBox17;
        private ComboBox comboBox18;
        private ComboBox comboBox19;
        private CheckBox checkBox70;
        private ComboBox comboBox20;
        private ComboBox comboBox21;
        private ComboBox comboBox22;
        private Label label25;
        private Label label26;
        private Label label27;
        private Label label28;
        private Label label29;
        private Label label30;
        private Label label31;
        private CheckBox checkBox71;
        private CheckBox checkBox72;
        private CheckBox checkBox73;
        private CheckBox checkBox74;
        private CheckBox checkBox75;
        private ComboBox comboBox23;
        private ComboBox comboBox24;
        private ComboBox comboBox25;
        private CheckBox checkBox76;
        private CheckBox checkBox77;
        private CheckBox checkBox78;
        private TextBox textBox28;
        private TextBox textBox29;
        private TextBox textBox30;
        private TextBox textBox31;
        private TextBox textBox32;
        private TextBox textBox33;
        private ComponentCatalog componentCatalog7;
        private ComponentCatalog componentCatalog8;
        private ComponentCatalog componentCatalog9;
        private CheckBox checkBox79;
        private CheckBox checkBox80;
        private CheckBox checkBox81;
        private CheckBox checkBox82;
        private CheckBox checkBox83;
        private CheckBox checkBox84;
        private CheckBox checkBox85;
        private CheckBox checkBox86;
        private CheckBox checkBox87;
        private TextBox textBox34;
        private TextBox textBox35;
        private TextBox textBox36;
        private CheckBox checkBox88;
        private CheckBox checkBox89;
        private CheckBox checkBox90;
        private CheckBox checkBox91;
        private CheckBox checkBox92;
        private CheckBox checkBox93;
        private CheckBox checkBox94;
        private CheckBox checkBox95;
        private CheckBox checkBox96;
        private ImageListComboBox imageListComboBox17;
        private ImageListComboBox imageListComboBox18;
        private ImageListComboBox imageListComboBox19;
        private ImageListComboBox imageListComboBox20;
        private ImageListComboBox imageListComboBox21;
        private ImageListComboBox imageListComboBox22;
        private ImageListComboBox imageListComboBox23;
        private ImageListComboBox imageListComboBox24;
        private ImageListComboBox imageListComboBox25;
        private CheckBox checkBox97;
        private ComboBox comboBox26;
        private CheckBox checkBox98;
        private ComboBox comboBox27;
        private CheckBox checkBox99;
        private ComboBox comboBox28;
        private ImageList imageList7;
        private ComboBox comboBox29;
        private ComboBox comboBox30;
        private Label label32;
        private Label label33;
        private Label label34;
        private Label label35;
        private Label label36;
        private Label label37;
        private Label label38;
        private CheckBox checkBox100;
        private CheckBox checkBox101;
        private CheckBox checkBox102;
        private CheckBox checkBox103;
        private CheckBox checkBox104;
        private CheckBox checkBox105;
        private CheckBox checkBox106;
        private TextBox textBox37;
        private TextBox textBox38;
        private TextBox textBox39;
        private TextBox textBox40;
        private ComponentCatalog componentCatalog10;
        private ImageListComboBox imageListComboBox26;
        private ImageListComboBox imageListComboBox27;
        private ImageListComboBox imageListComboBox28;
        private ImageList imageList8;
        private ImageList imageList9;
        private ImageList imageList10;
        private PictureBox pictureBox4;
        private PictureBox pictureBox5;
        private CheckBox checkBox107;
        private TextBox textBox41;
        private CheckBox checkBox108;
        private CheckBox checkBox109;
        private CheckBox checkBox110;
        private CheckBox checkBox111;
        private TextBox textBox42;
        private CheckBox checkBox112;
        private CheckBox checkBox113;
        private ComboBox comboBox31;
        private ComboBox comboBox32;
        private CheckBox checkBox114;
        private CheckBox checkBox115;
        private CheckBox checkBox116;
        private CheckBox checkBox117;
        private CheckBox checkBox118;
        private TextBox textBox43;
        private ComboBox comboBox33;
        private ComboBox comboBox34;
        private ComboBox comboBox35;
        private ComboBox comboBox36;
        private CheckBox checkBox119;
        private TextBox textBox44;
        private CheckBox checkBox120;
        private TextBox textBox45;
        private CheckBox checkBox121;
        private TextBox textBox46;
        private CheckBox checkBox122;
        private TextBox textBox47;
        private CheckBox checkBox123;
        private TextBox textBox48;
        private CheckBox checkBox124;
        private TextBox textBox49;
        private CheckBox checkBox125;
        private ComboBox comboBox37;
        private CheckBox checkBox126;
        private TextBox textBox50;
        private CheckBox checkBox127;
        private TextBox textBox51;
        private CheckBox checkBox128;
        private TextBox textBox52;
        private CheckBox checkBox129;
        private TextBox textBox53;
        private ImageListComboBox imageListComboBox29;
        private ImageListComboBox imageListComboBox30;
        private ImageListComboBox imageListComboBox31;
        private ImageListComboBox imageListComboBox32;
        private ImageListComboBox imageListComboBox33;
        private ImageListComboBox imageListComboBox34;
        private ImageListComboBox imageListComboBox35;
        private ImageListComboBox imageListComboBox36;
        private ImageList imageList11;
        private ImageList imageList12;
        private ImageList imageList13;
        private ImageList imageList14;
        private ImageList imageList15;
        private TextBox textBox54;
        private Label label39;
        private CheckBox checkBox130;
        private Label label40;
        private Label label41;
        private Label label42;
        private Label label43;
        private Label label44;
        private Label label45;
        private Label label46;
        private Label label47;
        private Label label48;
        private Label label49;
        private CheckBox checkBox131;
        private TextBox textBox55;
        private CheckBox checkBox132;
        private TextBox textBox56;
        private CheckBox checkBox133;
        private TextBox textBox57;
        private CheckBox checkBox134;
        private ComboBox comboBox38;
        private CheckBox checkBox135;
        private CheckBox checkBox136;
        private TextBox textBox58;
        private CheckBox checkBox137;
        private CheckBox checkBox138;
        private TextBox textBox59;
        private CheckBox checkBox139;
        private TextBox textBox60;
        private CheckBox checkBox140;
        private TextBox textBox61;
        private CheckBox checkBox141;
        private TextBox textBox62;
        private CheckBox checkBox142;
        private CheckBox checkBox143;
        private CheckBox checkBox144;
        private CheckBox checkBox145;
        private TextBox textBox63;
        private CheckBox checkBox146;
        private TextBox textBox64;
        private CheckBox checkBox147;
        private CheckBox checkBox148;
        private CheckBox checkBox149;
        private TextBox textBox65;
        private CheckBox checkBox150;
        private Label label50;
        private Label label51;
        private CheckBox checkBox151;
        private ComboBox comboBox39;
        private CheckBox checkBox152;
        private ComboBox comboBox40;
        private ComboBox comboBox41;
        private ComboBox comboBox42;
        private ComboBox comboBox43;
        private ComboBox comboBox44;
        private ComboBox comboBox45;
        private ComboBox comboBox46;
        private ComboBox comboBox47;
        private ComboBox comboBox48;
        private ComboBox comboBox49;
        private ComboBox comboBox50;
        private PictureBox pictureBox6;
        private Label label52;
        /// <summary>
        /// ComboBox that ShowVersion gives index 0 whenever nothing is selected. For that
        /// assignment to succeed, the list must hold at least one item by the time the handler
        /// runs.
        /// </summary>
        private ComboBox profileComboBox;
        private PictureBox pictureBox7;
        private TextBox textBox66;
        private CheckBox checkBox153;
        /// <summary>
        /// Eleventh TabPage field, declared apart from tabPage1 to tabPage10, which sit near the
        /// top of the field list.
        /// </summary>
        private TabPage tabPage11;
        /// <summary>
        /// First of three MaterialCatalog fields, materialCatalog1 to materialCatalog3, each a
        /// Tekla UI control type declared next to one of the shape-list groups.
        /// </summary>
        private MaterialCatalog materialCatalog1;
        private TextBox textBox67;
        private Label label53;
        private Label label54;
        /// <summary>
        /// One of the three shape lists that PopulateShapeLists clears and refills. The secondary
        /// and tertiary lists are declared further down with the same item order.
        /// </summary>
        private ComboBox primaryShapeComboBox;
        private Label label55;
        private Label label56;
        private Label label57;
        private TextBox textBox68;
        private TextBox textBox69;
        private TextBox textBox70;
        private CheckBox checkBox154;
        private CheckBox checkBox155;
        private TextBox textBox71;
        private CheckBox checkBox156;
        private CheckBox checkBox157;
        private CheckBox checkBox158;
        private CheckBox checkBox159;
        private CheckBox checkBox160;
        private CheckBox checkBox161;
        private TextBox textBox72;
        private TextBox textBox73;
        private ComboBox comboBox51;
        private Label label58;
        private Label label59;
        private CheckBox checkBox162;
        private TextBox textBox74;
        private CheckBox checkBox163;
        private CheckBox checkBox164;
        private TextBox textBox75;
        private CheckBox checkBox165;
        private CheckBox checkBox166;
        private CheckBox checkBox167;
        private ImageListComboBox imageListComboBox37;
        private ImageListComboBox imageListComboBox38;
        private ImageListComboBox imageListComboBox39;
        private ComboBox comboBox52;
        private CheckBox checkBox168;
        private TextBox textBox76;
        private CheckBox checkBox169;
        private CheckBox checkBox170;
        private TextBox textBox77;
        private CheckBox checkBox171;
        private CheckBox checkBox172;
        private CheckBox checkBox173;
        private ImageListComboBox imageListComboBox40;
        private ImageListComboBox imageListComboBox41;
        private ImageListComboBox imageListComboBox42;
        private CheckBox checkBox174;
        private CheckBox checkBox175;
        private TextBox textBox78;
        private TextBox textBox79;
        private CheckBox checkBox176;
        private CheckBox checkBox177;
        private CheckBox checkBox178;
        private CheckBox checkBox179;
        private TextBox textBox80;
        private TextBox textBox81;
        private TextBox textBox82;
        private TextBox textBox83;
        private CheckBox checkBox180;
        private CheckBox checkBox181;
        private MaterialCatalog materialCatalog2;
        private TextBox textBox84;
        /// <summary>
        /// Tertiary shape list. PopulateShapeLists fills it with the same entries, in the same
        /// order, as the primary and secondary lists.
        /// </summary>
        private ComboBox tertiaryShapeComboBox;
        private ComboBox comboBox53;
        private CheckBox checkBox182;
        private TextBox textBox85;
        private CheckBox checkBox183;
        private CheckBox checkBox184;
        private TextBox textBox86;
        private CheckBox checkBox185;
        private CheckBox checkBox186;
        private CheckBox checkBox187;
        private ImageListComboBox imageListComboBox43;
        private ImageListComboBox imageListComboBox44;
        private ImageListComboBox imageListComboBox45;
        private CheckBox checkBox188;
        private CheckBox checkBox189;
        private TextBox textBox87;
        private TextBox textBox88;
        private CheckBox checkBox190;
        private CheckBox checkBox191;
        private CheckBox checkBox192;
        private CheckBox checkBox193;
        private TextBox textBox89;
        private TextBox textBox90;
        private TextBox textBox91;
        private TextBox textBox92;
        private CheckBox checkBox194;
        private CheckBox checkBox195;
        private MaterialCatalog materialCatalog3;
        private TextBox textBox93;
        /// <summary>
        /// Secondary shape list. Like the other two, it is empty whenever the catalogue reports no
        /// connection.
        /// </summary>
        private ComboBox secondaryShapeComboBox;
        private CheckBox checkBox196;
        private ComboBox comboBox54;
        private CheckBox checkBox197;
        private ComboBox comboBox55;
        private CheckBox checkBox198;
        private ComboBox comboBox56;
        private CheckBox checkBox199;
        private ComboBox comboBox57;
        private CheckBox checkBox200;
        private ComboBox comboBox58;
        private CheckBox checkBox201;
        private ComboBox comboBox59;
        private CheckBox checkBox202;
        private ComboBox comboBox60;
        private CheckBox checkBox203;
        private ComboBox comboBox61;
        private CheckBox checkBox204;
        private ComboBox comboBox62;
        private ComboBox comboBox63;
        private CheckBox checkBox205;
        private CheckBox checkBox206;
        private ImageListComboBox imageListComboBox46;
        private ComboBox comboBox64;
        private CheckBox checkBox207;
        private CheckBox checkBox208;
        private ImageListComboBox imageListComboBox47;
        private ComboBox comboBox65;
        private CheckBox checkBox209;
        private CheckBox checkBox210;
        private ImageListComboBox imageListComboBox48;
        private ComboBox comboBox66;
        private CheckBox checkBox211;
        private CheckBox checkBox212;
        private ImageListComboBox imageListComboBox49;
        private ComboBox comboBox67;
        private CheckBox checkBox213;
        private CheckBox checkBox214;
        private ImageListComboBox imageListComboBox50;
        private ComboBox comboBox68;
        private CheckBox checkBox215;
        private CheckBox checkBox216;
        private ImageListComboBox imageListComboBox51;
        private ComboBox comboBox69;
        private Label label60;
        private CheckBox checkBox217;
        private ComboBox comboBox70;
        private Label label61;
        private CheckBox checkBox218;
        private Label label62;
        private ComboBox comboBox71;
        private CheckBox checkBox219;
        private ComboBox comboBox72;
        private CheckBox checkBox220;
        private Label label63;
        private ComboBox comboBox73;
        private CheckBox checkBox221;
        private ComboBox comboBox74;
        private CheckBox checkBox222;
        private Label label64;
        private Label label65;
        private Label label66;
        /// <summary>
        /// Sets up the form in a fixed order. First the controls are created, then localization is
        /// built and applied, then help is attached, and finally the shape lists are filled. Each
        /// step after the first reads control fields, so they depend on InitializeComponent having
        /// run.
        /// </summary>
        public CSPartsconnectionNetm071Form()
        {
            // Creates and lays out all the control fields. Until it has run, fields such as
            // helpProvider, saveLoad and the shape combo boxes are null, and the calls below would
            // have nothing to work on.
            InitializeComponent();
            // A UIPosition is built for this form. The reference is held only in this local
            // variable.
            UIPosition uIPosition = new UIPosition(this);
            // AppResources.Localization is assigned here before it is copied into the field and used. Other
            // code that reads AppResources.Localization sees the localization created by the most recently
            // constructed form.
            AppResources.Localization = new PrivoRix(StringTable.LookupString(4487));
            // The field keeps a reference to the same PrivoRix object that was just stored in
            // AppResources.Localization.
            localization = AppResources.Localization;
            // Localization is applied to the whole form only after InitializeComponent, so every
            // control created there already exists when Localize receives the form.
            localization.Localize(this);
            // Help setup receives the form, the helpProvider, the saveLoad control and a string
            // from StringTable entry 4518. The resulting UIHelp object is kept only in a local
            // variable.
            UIHelp uiHelp = new UIHelp(this, helpProvider, saveLoad, StringTable.LookupString(4518));
            // The shape lists are filled last. This call clears the three lists and, if the
            // catalogue is reachable, fills them from it.
            PopulateShapeLists();
        }
        /// <summary>
        /// Event handler with the standard sender and EventArgs signature. It ignores both
        /// arguments and only updates versionLabel and profileComboBox.
        /// </summary>
        private void ShowVersion(object sender, EventArgs e)
        {
            // Local alias for versionLabel. Its Text is assigned below.
            var label = versionLabel;
            // The version string comes from pelnovel.Constants and is assigned to the label as
            // returned, without any formatting.
            var Value = pelnovel.Constants.GetProtectedVersion();
            label.Text = Value;
            // A SelectedIndex of -1 means no item is selected. In that case the first item is
            // chosen. An index that is already valid, such as 3, is left unchanged, so a user's
            // earlier choice survives repeated calls.
            if (profileComboBox.SelectedIndex < 0)
                profileComboBox.SelectedIndex = 0;
        }
        /// <summary>
        /// Fills the primary, secondary and tertiary shape lists from the shape catalogue. When the
        /// catalogue is connected, each list holds the AppResources.DefaultShapeName entry followed by every
        /// catalogue shape name except one equal to that entry, ignoring case. When it is not
        /// connected, all three lists are left empty.
        /// </summary>
        private void PopulateShapeLists()
        {
            // The three lists are cleared first so that calling this method again rebuilds them
            // instead of appending a second copy of every shape. The clearing happens even when
            // the catalogue turns out to be unreachable.
            primaryShapeComboBox.Items.Clear();
            secondaryShapeComboBox.Items.Clear();
            tertiaryShapeComboBox.Items.Clear();
            // A new CatalogHandler is created on each call. Both the connection check and the
            // shape enumeration use this same instance.
            CatalogHandler catalogHandler = new CatalogHandler();
            // The connection status decides between the two outcomes described in the summary:
            // empty lists, or lists that start with the default entry.
            bool isConnected = catalogHandler.GetConnectionStatus();
            // When the catalogue is not reachable, the three lists stay empty after the Clear
            // calls above and the method returns without adding the AppResources.DefaultShapeName entry. Code
            // that reads SelectedIndex or Items[0] on these lists must allow for an empty list.
            if (!isConnected)
                return;
            // The enumerator is requested only after a connection has been confirmed. It is walked
            // once, and its items feed all three lists together.
            ShapeItemEnumerator shapeEnumerator = catalogHandler.GetShapeItems();
            // The entry from AppResources.DefaultShapeName is added first in each list, so it always sits at
            // index 0 whenever the catalogue is connected. The loop below skips any catalogue
            // shape whose name matches it, ignoring case, so the entry appears exactly once per
            // list.
            primaryShapeComboBox.Items.Add(AppResources.DefaultShapeName);
            secondaryShapeComboBox.Items.Add(AppResources.DefaultShapeName);
            tertiaryShapeComboBox.Items.Add(AppResources.DefaultShapeName);
            // Every catalogue shape passes through this loop one time. Each shape that passes the
            // name check is added to all three lists inside the same iteration.
            while (shapeEnumerator.MoveNext())
            {
                Tekla.Structures.Catalogs.ShapeItem shapeCurrent = shapeEnumerator.Current;
                // The names are compared after ToLower, which uses the current culture. For
                // example, a catalogue shape named "Abc" is skipped when the default name is
                // "ABC". A shape whose Name is null would throw NullReferenceException at this
                // call.
                if (shapeCurrent.Name.ToLower() != AppResources.DefaultShapeName.ToLower())
                {
                    // The same name is added to the three lists in the same iteration and in the
                    // same order. As a result, any given index refers to the same shape in the
                    // primary, secondary and tertiary lists, and index 0 is the default entry in
                    // each of them.
                    primaryShapeComboBox.Items.Add(shapeCurrent.Name);
                    secondaryShapeComboBox.Items.Add(shapeCurrent.Name);
                    tertiaryShapeComboBox.Items.Add(shapeCurrent.Name);
                }
            }
        }
    }
}
