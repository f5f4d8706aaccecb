// The dialog's controls. Its original designer file is missing: this one creates the controls GarraVioForm.Handlers.cs names
// (the component pickers with their name boxes, attribute-file lists and file boxes, the choice lists and the rows
// they switch), the save/load bar, the buttons, the help provider and the version label, binds them to the attributes of
// StructuresData (one row per attribute: its filter check box, its caption, its control; the attributes no handler names
// get a plain text box) and wires the handlers of both halves of the form. The layout is new.
namespace GarraVio
{
    using System.Drawing;
    using System.Windows.Forms;
    using Tekla.Structures.Dialog;
    using Tekla.Structures.Dialog.UIControls;

    partial class GarraVioForm
    {
        private ComponentCatalog ComponentPicker1;
        private ComponentCatalog ComponentPicker2;
        private ComponentCatalog ComponentPicker3;
        private ComponentCatalog ComponentPicker4;
        private ComponentCatalog ComponentPicker5;
        private ComponentCatalog ComponentPicker6;
        private ComponentCatalog ComponentPicker7;
        private ComponentCatalog ComponentPicker8;
        private ComponentCatalog ComponentPicker9;
        private ComponentCatalog ComponentPicker10;
        private ImageListComboBox ImageCombo15;
        private ImageListComboBox ImageCombo22;
        private ImageListComboBox ImageCombo24;
        private ImageListComboBox ImageCombo27;
        private ImageListComboBox ImageCombo28;
        private ImageListComboBox ImageCombo29;
        private ImageListComboBox ImageCombo30;
        private CheckBox OptionCheck47;
        private CheckBox OptionCheck87;
        private CheckBox OptionCheck88;
        private CheckBox OptionCheck89;
        private CheckBox OptionCheck114;
        private CheckBox OptionCheck115;
        private CheckBox OptionCheck118;
        private CheckBox OptionCheck119;
        private CheckBox OptionCheck120;
        private CheckBox OptionCheck121;
        private CheckBox OptionCheck124;
        private CheckBox OptionCheck125;
        private CheckBox OptionCheck126;
        private CheckBox OptionCheck130;
        private CheckBox OptionCheck131;
        private ComboBox ValueCombo32;
        private ComboBox ValueCombo33;
        private ComboBox ValueCombo36;
        private ComboBox ValueCombo37;
        private ComboBox ValueCombo42;
        private ComboBox ValueCombo43;
        private ComboBox ValueCombo44;
        private ComboBox ValueCombo45;
        private ComboBox ValueCombo46;
        private ComboBox ValueCombo47;
        private ComboBox ValueCombo48;
        private ComboBox ValueCombo49;
        private ComboBox ValueCombo50;
        private ComboBox ValueCombo51;
        private TextBox ValueText16;
        private TextBox ValueText17;
        private TextBox ValueText18;
        private TextBox ValueText19;
        private TextBox ValueText25;
        private TextBox ValueText26;
        private TextBox ValueText27;
        private TextBox ValueText31;
        private TextBox ValueText32;
        private TextBox ValueText33;
        private TextBox ValueText34;
        private TextBox ValueText35;
        private TextBox ValueText36;
        private TextBox ValueText40;
        private TextBox ValueText43;
        private TextBox ValueText44;
        private TextBox ValueText47;
        private TextBox ValueText48;
        private TextBox ValueText49;
        private TextBox ValueText52;
        private TextBox ValueText53;
        private TextBox ValueText66;
        private TextBox ValueText67;
        private TextBox ValueText68;
        private TextBox ValueText69;
        private TextBox ValueText70;
        private TextBox ValueText71;
        private TextBox ValueText72;
        private TextBox ValueText73;
        private TextBox ValueText74;
        private TextBox ValueText75;
        private TabControl mainTabs;

        /// <summary>The attributes no handler names: tab, attribute, type (each gets a text box).</summary>
        private static readonly string[][] PlainRows =
        {
            new[] { "0", "location_system", "Integer" },
            new[] { "0", "dist_start", "Distance" },
            new[] { "0", "dist_end", "Distance" },
            new[] { "0", "left_right", "Integer" },
            new[] { "0", "top_offset_system", "Integer" },
            new[] { "0", "top_offset_val", "Distance" },
            new[] { "0", "border_index", "Integer" },
            new[] { "0", "joints_secCB", "Integer" },
            new[] { "0", "joint_dis_val", "Distance" },
            new[] { "0", "extra_dist_start", "String" },
            new[] { "0", "nr_extra_det", "Integer" },
            new[] { "0", "extra_dist_end", "String" },
            new[] { "0", "distanceList1", "String" },
            new[] { "0", "distanceList2", "String" },
            new[] { "1", "ccpd_con_to1", "Integer" },
            new[] { "1", "ccpd_con_to2", "Integer" },
            new[] { "1", "ccpd_con_to3", "Integer" },
            new[] { "1", "ccpd_orientation1", "Integer" },
            new[] { "1", "ccpd_orientation2", "Integer" },
            new[] { "1", "ccpd_orientation3", "Integer" },
            new[] { "1", "ccpd_pos1", "Integer" },
            new[] { "1", "ccpd_pos2", "Integer" },
            new[] { "1", "ccpd_pos3", "Integer" },
            new[] { "1", "ccpd_cbVerRot1", "Distance" },
            new[] { "1", "ccpd_cbVerRot2", "Distance" },
            new[] { "1", "ccpd_cbVerRot3", "Distance" },
            new[] { "1", "ccpd_ver1", "Integer" },
            new[] { "1", "ccpd_ver2", "Integer" },
            new[] { "1", "ccpd_ver3", "Integer" },
            new[] { "3", "ccps_cbVerRot1", "Distance" },
            new[] { "3", "ccps_cbVerRot2", "Distance" },
            new[] { "3", "ccps_cbVerRot3", "Distance" },
            new[] { "3", "ccps_ver1", "Integer" },
            new[] { "3", "ccps_ver2", "Integer" },
            new[] { "3", "ccps_ver3", "Integer" },
            new[] { "3", "ccps_updir1", "Integer" },
            new[] { "3", "ccps_updir2", "Integer" },
            new[] { "3", "ccps_updir3", "Integer" },
            new[] { "3", "ccps_create_pos1", "Integer" },
            new[] { "3", "ccps_create_pos2", "Integer" },
            new[] { "3", "ccps_create_pos3", "Integer" },
            new[] { "3", "ccps_det_h1_offset", "Distance" },
            new[] { "3", "ccps_det_h2_offset", "Distance" },
            new[] { "3", "ccps_det_h3_offset", "Distance" },
            new[] { "3", "ccps_pos1", "Integer" },
            new[] { "3", "ccps_pos2", "Integer" },
            new[] { "3", "ccps_pos3", "Integer" },
            new[] { "3", "ccps_direction1", "Integer" },
            new[] { "3", "ccps_direction2", "Integer" },
            new[] { "3", "ccps_direction3", "Integer" },
            new[] { "2", "ccpp_cbVerRot1", "Distance" },
            new[] { "2", "ccpp_cbVerRot2", "Distance" },
            new[] { "2", "ccpp_cbVerRot3", "Distance" },
            new[] { "2", "ccpp_rotation1", "Integer" },
            new[] { "2", "ccpp_rotation2", "Integer" },
            new[] { "2", "ccpp_rotation3", "Integer" },
            new[] { "2", "ccpp_ver1", "Integer" },
            new[] { "2", "ccpp_ver2", "Integer" },
            new[] { "2", "ccpp_ver3", "Integer" },
            new[] { "2", "ccpp_connection1", "Integer" },
            new[] { "2", "ccpp_connection2", "Integer" },
            new[] { "2", "ccpp_connection3", "Integer" },
            new[] { "2", "ccpp_create_pos1", "Integer" },
            new[] { "2", "ccpp_create_pos2", "Integer" },
            new[] { "2", "ccpp_create_pos3", "Integer" },
            new[] { "2", "ccpp_det_h1_offset", "Distance" },
            new[] { "2", "ccpp_det_h2_offset", "Distance" },
            new[] { "2", "ccpp_det_h3_offset", "Distance" },
            new[] { "2", "ccpp_pos1", "Integer" },
            new[] { "2", "ccpp_pos2", "Integer" },
            new[] { "2", "ccpp_pos3", "Integer" },
            new[] { "2", "ccpp_direction1", "Integer" },
            new[] { "2", "ccpp_direction2", "Integer" },
            new[] { "2", "ccpp_direction3", "Integer" },
            new[] { "2", "ccpp_con_to1", "Integer" },
            new[] { "2", "ccpp_con_to2", "Integer" },
            new[] { "2", "ccpp_con_to3", "Integer" },
            new[] { "4", "ccpj_file2", "String" },
            new[] { "4", "ccpj_rotation1", "Integer" },
            new[] { "4", "ccpj_rotation2", "Integer" },
            new[] { "4", "ccpj_nr2", "Integer" },
            new[] { "4", "ccpj_app_nr2", "Integer" },
            new[] { "5", "cutsCB2", "Integer" },
            new[] { "5", "cutsCB3", "Integer" },
            new[] { "5", "offs3", "Distance" },
            new[] { "5", "h_t", "Distance" },
            new[] { "5", "h_b", "Distance" },
            new[] { "5", "cutsBLvalue", "Distance" },
            new[] { "5", "cutsBRvalue", "Distance" },
            new[] { "6", "w1_size", "Distance" },
            new[] { "6", "w1_size2", "Distance" },
            new[] { "6", "w1_type", "Integer" },
            new[] { "6", "w1_type2", "Integer" },
            new[] { "6", "w1Angle", "Distance" },
            new[] { "6", "w1Angle2", "Distance" },
            new[] { "6", "w1_ftype", "Integer" },
            new[] { "6", "w1_ftype2", "Integer" },
            new[] { "6", "w1_finish", "Integer" },
            new[] { "6", "w1_finish2", "Integer" },
            new[] { "6", "w1_length", "Distance" },
            new[] { "6", "w1_length2", "Distance" },
            new[] { "6", "w1_cc", "Distance" },
            new[] { "6", "w1_cc2", "Distance" },
            new[] { "6", "w1_root_face_thick", "Distance" },
            new[] { "6", "w1_wtype", "Integer" },
            new[] { "6", "w1_around", "Integer" },
            new[] { "6", "w1_stitch", "Integer" },
            new[] { "6", "w1_text", "String" },
            new[] { "6", "w1_effective_throat", "Distance" },
            new[] { "6", "w1_root_opening", "Distance" },
            new[] { "0", "inter_switch", "Integer" },
            new[] { "0", "distri_switch", "Integer" },
        };

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.structuresExtender = new StructuresExtender(this.components);
            this.saveLoadCtrl = new SaveLoad();
            this.okApplyModifyGetOnOffCancel = new OkApplyModifyGetOnOffCancel();
            this.helpProvider1 = new HelpProvider();
            this.assName_lbl = new Label();
            this.mainTabs = new TabControl();
            this.ComponentPicker1 = new ComponentCatalog();
            this.ComponentPicker2 = new ComponentCatalog();
            this.ComponentPicker3 = new ComponentCatalog();
            this.ComponentPicker4 = new ComponentCatalog();
            this.ComponentPicker5 = new ComponentCatalog();
            this.ComponentPicker6 = new ComponentCatalog();
            this.ComponentPicker7 = new ComponentCatalog();
            this.ComponentPicker8 = new ComponentCatalog();
            this.ComponentPicker9 = new ComponentCatalog();
            this.ComponentPicker10 = new ComponentCatalog();
            this.ImageCombo15 = new ImageListComboBox();
            this.ImageCombo22 = new ImageListComboBox();
            this.ImageCombo24 = new ImageListComboBox();
            this.ImageCombo27 = new ImageListComboBox();
            this.ImageCombo28 = new ImageListComboBox();
            this.ImageCombo29 = new ImageListComboBox();
            this.ImageCombo30 = new ImageListComboBox();
            this.OptionCheck47 = new CheckBox();
            this.OptionCheck87 = new CheckBox();
            this.OptionCheck88 = new CheckBox();
            this.OptionCheck89 = new CheckBox();
            this.OptionCheck114 = new CheckBox();
            this.OptionCheck115 = new CheckBox();
            this.OptionCheck118 = new CheckBox();
            this.OptionCheck119 = new CheckBox();
            this.OptionCheck120 = new CheckBox();
            this.OptionCheck121 = new CheckBox();
            this.OptionCheck124 = new CheckBox();
            this.OptionCheck125 = new CheckBox();
            this.OptionCheck126 = new CheckBox();
            this.OptionCheck130 = new CheckBox();
            this.OptionCheck131 = new CheckBox();
            this.ValueCombo32 = new ComboBox();
            this.ValueCombo33 = new ComboBox();
            this.ValueCombo36 = new ComboBox();
            this.ValueCombo37 = new ComboBox();
            this.ValueCombo42 = new ComboBox();
            this.ValueCombo43 = new ComboBox();
            this.ValueCombo44 = new ComboBox();
            this.ValueCombo45 = new ComboBox();
            this.ValueCombo46 = new ComboBox();
            this.ValueCombo47 = new ComboBox();
            this.ValueCombo48 = new ComboBox();
            this.ValueCombo49 = new ComboBox();
            this.ValueCombo50 = new ComboBox();
            this.ValueCombo51 = new ComboBox();
            this.ValueText16 = new TextBox();
            this.ValueText17 = new TextBox();
            this.ValueText18 = new TextBox();
            this.ValueText19 = new TextBox();
            this.ValueText25 = new TextBox();
            this.ValueText26 = new TextBox();
            this.ValueText27 = new TextBox();
            this.ValueText31 = new TextBox();
            this.ValueText32 = new TextBox();
            this.ValueText33 = new TextBox();
            this.ValueText34 = new TextBox();
            this.ValueText35 = new TextBox();
            this.ValueText36 = new TextBox();
            this.ValueText40 = new TextBox();
            this.ValueText43 = new TextBox();
            this.ValueText44 = new TextBox();
            this.ValueText47 = new TextBox();
            this.ValueText48 = new TextBox();
            this.ValueText49 = new TextBox();
            this.ValueText52 = new TextBox();
            this.ValueText53 = new TextBox();
            this.ValueText66 = new TextBox();
            this.ValueText67 = new TextBox();
            this.ValueText68 = new TextBox();
            this.ValueText69 = new TextBox();
            this.ValueText70 = new TextBox();
            this.ValueText71 = new TextBox();
            this.ValueText72 = new TextBox();
            this.ValueText73 = new TextBox();
            this.ValueText74 = new TextBox();
            this.ValueText75 = new TextBox();
            this.ComponentPicker1.Name = "ComponentPicker1";
            this.ComponentPicker2.Name = "ComponentPicker2";
            this.ComponentPicker3.Name = "ComponentPicker3";
            this.ComponentPicker4.Name = "ComponentPicker4";
            this.ComponentPicker5.Name = "ComponentPicker5";
            this.ComponentPicker6.Name = "ComponentPicker6";
            this.ComponentPicker7.Name = "ComponentPicker7";
            this.ComponentPicker8.Name = "ComponentPicker8";
            this.ComponentPicker9.Name = "ComponentPicker9";
            this.ComponentPicker10.Name = "ComponentPicker10";
            this.ImageCombo15.Name = "ImageCombo15";
            this.ImageCombo22.Name = "ImageCombo22";
            this.ImageCombo24.Name = "ImageCombo24";
            this.ImageCombo27.Name = "ImageCombo27";
            this.ImageCombo28.Name = "ImageCombo28";
            this.ImageCombo29.Name = "ImageCombo29";
            this.ImageCombo30.Name = "ImageCombo30";
            this.OptionCheck47.Name = "OptionCheck47";
            this.OptionCheck87.Name = "OptionCheck87";
            this.OptionCheck88.Name = "OptionCheck88";
            this.OptionCheck89.Name = "OptionCheck89";
            this.OptionCheck114.Name = "OptionCheck114";
            this.OptionCheck115.Name = "OptionCheck115";
            this.OptionCheck118.Name = "OptionCheck118";
            this.OptionCheck119.Name = "OptionCheck119";
            this.OptionCheck120.Name = "OptionCheck120";
            this.OptionCheck121.Name = "OptionCheck121";
            this.OptionCheck124.Name = "OptionCheck124";
            this.OptionCheck125.Name = "OptionCheck125";
            this.OptionCheck126.Name = "OptionCheck126";
            this.OptionCheck130.Name = "OptionCheck130";
            this.OptionCheck131.Name = "OptionCheck131";
            this.ValueCombo32.Name = "ValueCombo32";
            this.ValueCombo33.Name = "ValueCombo33";
            this.ValueCombo36.Name = "ValueCombo36";
            this.ValueCombo37.Name = "ValueCombo37";
            this.ValueCombo42.Name = "ValueCombo42";
            this.ValueCombo43.Name = "ValueCombo43";
            this.ValueCombo44.Name = "ValueCombo44";
            this.ValueCombo45.Name = "ValueCombo45";
            this.ValueCombo46.Name = "ValueCombo46";
            this.ValueCombo47.Name = "ValueCombo47";
            this.ValueCombo48.Name = "ValueCombo48";
            this.ValueCombo49.Name = "ValueCombo49";
            this.ValueCombo50.Name = "ValueCombo50";
            this.ValueCombo51.Name = "ValueCombo51";
            this.ValueText16.Name = "ValueText16";
            this.ValueText17.Name = "ValueText17";
            this.ValueText18.Name = "ValueText18";
            this.ValueText19.Name = "ValueText19";
            this.ValueText25.Name = "ValueText25";
            this.ValueText26.Name = "ValueText26";
            this.ValueText27.Name = "ValueText27";
            this.ValueText31.Name = "ValueText31";
            this.ValueText32.Name = "ValueText32";
            this.ValueText33.Name = "ValueText33";
            this.ValueText34.Name = "ValueText34";
            this.ValueText35.Name = "ValueText35";
            this.ValueText36.Name = "ValueText36";
            this.ValueText40.Name = "ValueText40";
            this.ValueText43.Name = "ValueText43";
            this.ValueText44.Name = "ValueText44";
            this.ValueText47.Name = "ValueText47";
            this.ValueText48.Name = "ValueText48";
            this.ValueText49.Name = "ValueText49";
            this.ValueText52.Name = "ValueText52";
            this.ValueText53.Name = "ValueText53";
            this.ValueText66.Name = "ValueText66";
            this.ValueText67.Name = "ValueText67";
            this.ValueText68.Name = "ValueText68";
            this.ValueText69.Name = "ValueText69";
            this.ValueText70.Name = "ValueText70";
            this.ValueText71.Name = "ValueText71";
            this.ValueText72.Name = "ValueText72";
            this.ValueText73.Name = "ValueText73";
            this.ValueText74.Name = "ValueText74";
            this.ValueText75.Name = "ValueText75";
            this.SuspendLayout();
            string[] tabs = { "Distribution", "Details", "Parts", "Seams", "Joint", "Cuts", "Weld" };
            TabPage[] pages = new TabPage[tabs.Length];
            for (int i = 0; i < tabs.Length; i++)
            {
                pages[i] = new TabPage(tabs[i]);
                pages[i].AutoScroll = true;
                pages[i].Controls.Add(new TableLayoutPanel { ColumnCount = 3, AutoSize = true, Dock = DockStyle.Top });
                this.mainTabs.TabPages.Add(pages[i]);
            }
            this.mainTabs.Dock = DockStyle.Fill;
            this.ValueCombo42.DropDownStyle = ComboBoxStyle.DropDown;
            this.Row(pages[1], null, "ccpd_name1", "String", this.ValueText18, this.ComponentPicker3, this.ValueCombo42);
            this.Row(pages[1], null, "ccpd_file1", "String", this.ValueText68);
            this.ValueCombo43.DropDownStyle = ComboBoxStyle.DropDown;
            this.Row(pages[1], null, "ccpd_name2", "String", this.ValueText17, this.ComponentPicker2, this.ValueCombo43);
            this.Row(pages[1], null, "ccpd_file2", "String", this.ValueText67);
            this.ValueCombo44.DropDownStyle = ComboBoxStyle.DropDown;
            this.Row(pages[1], null, "ccpd_name3", "String", this.ValueText16, this.ComponentPicker1, this.ValueCombo44);
            this.Row(pages[1], null, "ccpd_file3", "String", this.ValueText66);
            this.ValueCombo46.DropDownStyle = ComboBoxStyle.DropDown;
            this.Row(pages[2], null, "ccpp_name1", "String", this.ValueText27, this.ComponentPicker6, this.ValueCombo46);
            this.Row(pages[2], null, "ccpp_file1", "String", this.ValueText71);
            this.ValueCombo45.DropDownStyle = ComboBoxStyle.DropDown;
            this.Row(pages[2], null, "ccpp_name2", "String", this.ValueText26, this.ComponentPicker5, this.ValueCombo45);
            this.Row(pages[2], null, "ccpp_file2", "String", this.ValueText70);
            this.ValueCombo47.DropDownStyle = ComboBoxStyle.DropDown;
            this.Row(pages[2], null, "ccpp_name3", "String", this.ValueText25, this.ComponentPicker4, this.ValueCombo47);
            this.Row(pages[2], null, "ccpp_file3", "String", this.ValueText69);
            this.ValueCombo50.DropDownStyle = ComboBoxStyle.DropDown;
            this.Row(pages[3], null, "ccps_name1", "String", this.ValueText33, this.ComponentPicker9, this.ValueCombo50);
            this.Row(pages[3], null, "ccps_file1", "String", this.ValueText74);
            this.ValueCombo49.DropDownStyle = ComboBoxStyle.DropDown;
            this.Row(pages[3], null, "ccps_name2", "String", this.ValueText32, this.ComponentPicker8, this.ValueCombo49);
            this.Row(pages[3], null, "ccps_file2", "String", this.ValueText73);
            this.ValueCombo48.DropDownStyle = ComboBoxStyle.DropDown;
            this.Row(pages[3], null, "ccps_name3", "String", this.ValueText31, this.ComponentPicker7, this.ValueCombo48);
            this.Row(pages[3], null, "ccps_file3", "String", this.ValueText72);
            this.ValueCombo51.DropDownStyle = ComboBoxStyle.DropDown;
            this.Row(pages[4], null, "ccpj_name1", "String", this.ValueText40, this.ComponentPicker10, this.ValueCombo51);
            this.Row(pages[4], null, "ccpj_file1", "String", this.ValueText75);
            this.ImageCombo22.ImageList = Blank(this.components, 7);
            this.Row(pages[1], null, "ccpd_create_pos1", "Integer", this.ImageCombo22);
            this.ImageCombo27.ImageList = Blank(this.components, 7);
            this.Row(pages[1], null, "ccpd_create_pos2", "Integer", this.ImageCombo27);
            this.ImageCombo24.ImageList = Blank(this.components, 7);
            this.Row(pages[1], null, "ccpd_create_pos3", "Integer", this.ImageCombo24);
            this.ImageCombo15.ImageList = Blank(this.components, 4);
            this.Row(pages[5], null, "cutsCB1", "Integer", this.ImageCombo15);
            this.ImageCombo29.ImageList = Blank(this.components, 2);
            this.Row(pages[5], null, "cutsCB4", "Integer", this.ImageCombo29);
            this.ImageCombo28.ImageList = Blank(this.components, 3);
            this.Row(pages[5], null, "cutsCB7", "Integer", this.ImageCombo28);
            this.ImageCombo30.ImageList = Blank(this.components, 7);
            this.Row(pages[5], null, "cutsCB9", "Integer", this.ImageCombo30);
            Options(this.ValueCombo37, 3);
            this.Row(pages[5], this.OptionCheck119, "cutsCB5", "Integer", this.ValueCombo37);
            Options(this.ValueCombo36, 3);
            this.Row(pages[5], this.OptionCheck118, "cutsCB6", "Integer", this.ValueCombo36);
            Options(this.ValueCombo33, 4);
            this.Row(pages[5], this.OptionCheck115, "cutsCB8", "Integer", this.ValueCombo33);
            Options(this.ValueCombo32, 4);
            this.Row(pages[5], this.OptionCheck114, "cutsCB10", "Integer", this.ValueCombo32);
            this.Row(pages[1], this.OptionCheck87, "ccpd_h1_offset", "Distance", this.ValueText36);
            this.Row(pages[1], this.OptionCheck88, "ccpd_h2_offset", "Distance", this.ValueText35);
            this.Row(pages[1], this.OptionCheck89, "ccpd_h3_offset", "Distance", this.ValueText34);
            this.Row(pages[5], this.OptionCheck47, "offs1", "Distance", this.ValueText19);
            this.Row(pages[5], this.OptionCheck121, "offs2", "Distance", this.ValueText44);
            this.Row(pages[5], this.OptionCheck120, "cutsBvalue", "Distance", this.ValueText43);
            this.Row(pages[5], this.OptionCheck126, "cutsB2value", "Distance", this.ValueText49);
            this.Row(pages[5], this.OptionCheck125, "cutsOffset4", "Distance", this.ValueText48);
            this.Row(pages[5], this.OptionCheck124, "cutsOffset5", "Distance", this.ValueText47);
            this.Row(pages[5], this.OptionCheck131, "cutsHT2value", "Distance", this.ValueText53);
            this.Row(pages[5], this.OptionCheck130, "cutsHT2value2", "Distance", this.ValueText52);
            foreach (string[] row in PlainRows)
                this.Row(pages[int.Parse(row[0], System.Globalization.CultureInfo.InvariantCulture)], null, row[1], row[2], new TextBox());
            this.ValueText18.TextChanged += this.SetCatalogNumberFromInput;
            this.ComponentPicker3.SelectionDone += this.ApplyComponentNameInput;
            this.ValueCombo42.DropDown += this.LoadDefaultNameForFirstInput;
            this.ValueCombo42.SelectedIndexChanged += this.StoreFirstComponentName;
            this.ValueText17.TextChanged += this.SetSecondCatalogNumberFromInput;
            this.ComponentPicker2.SelectionDone += this.ApplySecondComponentNameInput;
            this.ValueCombo43.DropDown += this.LoadDefaultNameForSecondInput;
            this.ValueCombo43.SelectedIndexChanged += this.StoreSecondComponentName;
            this.ValueText16.TextChanged += this.SetThirdCatalogNumberFromInput;
            this.ComponentPicker1.SelectionDone += this.ApplyThirdComponentNameInput;
            this.ValueCombo44.DropDown += this.LoadDefaultNameForThirdInput;
            this.ValueCombo44.SelectedIndexChanged += this.StoreThirdComponentName;
            this.ValueText27.TextChanged += this.SetFourthCatalogNumberFromInput;
            this.ComponentPicker6.SelectionDone += this.ApplyFourthComponentNameInput;
            this.ValueCombo46.DropDown += this.LoadDefaultNameForFourthInput;
            this.ValueCombo46.SelectedIndexChanged += this.StoreFourthComponentName;
            this.ValueText26.TextChanged += this.SetFifthCatalogNumberFromInput;
            this.ComponentPicker5.SelectionDone += this.ApplyFifthComponentNameInput;
            this.ValueCombo45.DropDown += this.LoadDefaultNameForFifthInput;
            this.ValueCombo45.SelectedIndexChanged += this.StoreFifthComponentName;
            this.ValueText25.TextChanged += this.SetSixthCatalogNumberFromInput;
            this.ComponentPicker4.SelectionDone += this.ApplySixthComponentNameInput;
            this.ValueCombo47.DropDown += this.LoadDefaultNameForSixthInput;
            this.ValueCombo47.SelectedIndexChanged += this.StoreSixthComponentName;
            this.ValueText33.TextChanged += this.SetSeventhCatalogNumberFromInput;
            this.ComponentPicker9.SelectionDone += this.ApplySeventhComponentNameInput;
            this.ValueCombo50.DropDown += this.LoadDefaultNameForSeventhInput;
            this.ValueCombo50.SelectedIndexChanged += this.StoreSeventhComponentName;
            this.ValueText32.TextChanged += this.SetEighthCatalogNumberFromInput;
            this.ComponentPicker8.SelectionDone += this.ApplyEighthComponentNameInput;
            this.ValueCombo49.DropDown += this.LoadDefaultNameForEighthInput;
            this.ValueCombo49.SelectedIndexChanged += this.StoreEighthComponentName;
            this.ValueText31.TextChanged += this.SetNinthCatalogNumberFromInput;
            this.ComponentPicker7.SelectionDone += this.ApplyNinthComponentNameInput;
            this.ValueCombo48.DropDown += this.LoadDefaultNameForNinthInput;
            this.ValueCombo48.SelectedIndexChanged += this.StoreNinthComponentName;
            this.ValueText40.TextChanged += this.SetTenthCatalogNumberFromInput;
            this.ComponentPicker10.SelectionDone += this.ApplyTenthComponentNameInput;
            this.ValueCombo51.DropDown += this.LoadDefaultNameForTenthInput;
            this.ValueCombo51.SelectedIndexChanged += this.StoreTenthComponentName;
            this.ImageCombo15.ImageListComboBoxSelectedIndexChanged += this.SetWoEnabledOnSelection;
            this.ImageCombo22.ImageListComboBoxSelectedIndexChanged += this.SetAaeEnabledOnSelection;
            this.ImageCombo27.ImageListComboBoxSelectedIndexChanged += this.SetAadEnabledOnSelection;
            this.ImageCombo24.ImageListComboBoxSelectedIndexChanged += this.SetAacEnabledOnSelection;
            this.ImageCombo30.ImageListComboBoxSelectedIndexChanged += this.SetAcrGroupEnabledOnSelection;
            this.ImageCombo29.ImageListComboBoxSelectedIndexChanged += this.SetAdbGroupEnabledOnSelection;
            this.ImageCombo28.ImageListComboBoxSelectedIndexChanged += this.SetCheckBoxGroupEnabled;
            this.okApplyModifyGetOnOffCancel.OkClicked += this.okApplyModifyGetOnOffCancel_OkClicked;
            this.okApplyModifyGetOnOffCancel.ApplyClicked += this.okApplyModifyGetOnOffCancel_ApplyClicked;
            this.okApplyModifyGetOnOffCancel.ModifyClicked += this.okApplyModifyGetOnOffCancel_ModifyClicked;
            this.okApplyModifyGetOnOffCancel.GetClicked += this.okApplyModifyGetOnOffCancel_GetClicked;
            this.okApplyModifyGetOnOffCancel.OnOffClicked += this.okApplyModifyGetOnOffCancel_OnOffClicked;
            this.okApplyModifyGetOnOffCancel.CancelClicked += this.okApplyModifyGetOnOffCancel_CancelClicked;
            foreach (Control box in this.TextBoxes(this.mainTabs))
                box.KeyPress += this.Control_KeyPress;
            // The choice lists start at their first entry, which switches their rows as a change would.
            this.ImageCombo22.SelectedIndex = 0;
            this.ImageCombo27.SelectedIndex = 0;
            this.ImageCombo24.SelectedIndex = 0;
            this.ImageCombo15.SelectedIndex = 0;
            this.ImageCombo29.SelectedIndex = 0;
            this.ImageCombo28.SelectedIndex = 0;
            this.ImageCombo30.SelectedIndex = 0;
            this.ValueCombo37.SelectedIndex = 0;
            this.ValueCombo36.SelectedIndex = 0;
            this.ValueCombo33.SelectedIndex = 0;
            this.ValueCombo32.SelectedIndex = 0;
            this.saveLoadCtrl.Dock = DockStyle.Top;
            this.okApplyModifyGetOnOffCancel.Dock = DockStyle.Bottom;
            this.okApplyModifyGetOnOffCancel.Height = 40;
            this.assName_lbl.Dock = DockStyle.Bottom;
            this.assName_lbl.Name = "assName_lbl";
            this.Controls.Add(this.mainTabs);
            this.Controls.Add(this.saveLoadCtrl);
            this.Controls.Add(this.assName_lbl);
            this.Controls.Add(this.okApplyModifyGetOnOffCancel);
            this.ClientSize = new Size(640, 720);
            this.Name = "GarraVioForm";
            this.Text = "GarraVio";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// One row of a tab: the attribute's filter check box (checked; a new one when none is given), a caption showing
        /// the attribute name, and its control followed by the row's other controls (component picker, file list).
        /// </summary>
        private void Row(TabPage page, CheckBox filter, string attribute, string type, Control control, params Control[] more)
        {
            if (filter == null) filter = new CheckBox();
            filter.Checked = true;
            filter.AutoSize = true;
            this.structuresExtender.SetAttributeName(filter, attribute);
            this.structuresExtender.SetIsFilter(filter, true);
            this.structuresExtender.SetAttributeName(control, attribute);
            this.structuresExtender.SetAttributeTypeName(control, type);
            if (string.IsNullOrEmpty(control.Name)) control.Name = attribute;
            control.Width = 180;
            var caption = new Label { Text = attribute, AutoSize = true };
            var cell = new FlowLayoutPanel { AutoSize = true, WrapContents = false, Margin = new Padding(0) };
            cell.Controls.Add(control);
            foreach (Control c in more) { c.Width = 120; c.Height = 24; cell.Controls.Add(c); }
            var rows = (TableLayoutPanel)page.Controls[0];
            rows.Controls.Add(filter);
            rows.Controls.Add(caption);
            rows.Controls.Add(cell);
        }

        /// <summary>A drop-down list of the choices 0 .. count-1 (the index is the attribute's value).</summary>
        private static void Options(ComboBox combo, int count)
        {
            combo.DropDownStyle = ComboBoxStyle.DropDownList;
            for (int i = 0; i < count; i++) combo.Items.Add(i.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }

        /// <summary>An image list of blank pictures, one per choice.</summary>
        private static ImageList Blank(System.ComponentModel.IContainer container, int count)
        {
            var images = new ImageList(container);
            for (int i = 0; i < count; i++) images.Images.Add(new Bitmap(16, 16));
            return images;
        }

        /// <summary>The text boxes under a control, at any depth.</summary>
        private System.Collections.Generic.IEnumerable<Control> TextBoxes(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                if (c is TextBox) yield return c;
                foreach (Control inner in this.TextBoxes(c)) yield return inner;
            }
        }
    }
}
