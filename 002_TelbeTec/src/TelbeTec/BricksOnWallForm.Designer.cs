namespace TelbeTec
{
    using System.ComponentModel;
    using System.Windows.Forms;
    using Tekla.Structures.Dialog;

    /// <summary>
    /// The designer half of the dialog, written for this build (the original was missing): it creates the declared
    /// controls, lays them out on their tab pages (each control on the page declared last before it), wires the
    /// handlers the code names and binds the inputs to the plugin data's attributes.
    /// Bindings: the pairs the code names are kept (TextBox107-109 the first point Z/Y/X, TextBox110-112 the second
    /// point X/Y/Z, TextBox046/048 the upper/lower material, TextBox047/049 the upper/lower class code, the scan
    /// position box, ComboBox001 the kind of surface (3 and 4 the layer mode), ComboBox017 the pattern origin (1 =
    /// picked points), ImageComboBox008/017 the brick type / advanced brick type they replace, and the six numbered
    /// boxes the code finds by name on TabPage002 the upper lengths A-F). The rest is bound in field order: the
    /// combo boxes, image combos and number boxes take the whole-number attributes in the data class's order, the
    /// text boxes the other attributes. The check boxes are the filter boxes of the bound controls in field order.
    /// The image lists hold blank placeholder pictures.
    /// </summary>
    public partial class BricksOnWallForm
    {
        private void InitializeComponent()
        {
            this.Components = new System.ComponentModel.Container();
            this.ButtonPanel = new Tekla.Structures.Dialog.UIControls.OkApplyModifyGetOnOffCancel();
            this.SaveLoadPanel = new Tekla.Structures.Dialog.UIControls.SaveLoad();
            this.MainTabs = new TabControl();
            this.TabPage001 = new TabPage();
            this.PictureBox001 = new PictureBox();
            this.PictureBox002 = new PictureBox();
            this.TextBox001 = new TextBox();
            this.TextBox002 = new TextBox();
            this.CheckBox001 = new CheckBox();
            this.TextBox003 = new TextBox();
            this.TextBox004 = new TextBox();
            this.TextBox005 = new TextBox();
            this.TextBox006 = new TextBox();
            this.TextBox007 = new TextBox();
            this.TextBox008 = new TextBox();
            this.TextBox009 = new TextBox();
            this.TextBox010 = new TextBox();
            this.TextBox011 = new TextBox();
            this.TextBox012 = new TextBox();
            this.TextBox013 = new TextBox();
            this.TextBox014 = new TextBox();
            this.TextBox015 = new TextBox();
            this.TextBox016 = new TextBox();
            this.CheckBox002 = new CheckBox();
            this.CheckBox003 = new CheckBox();
            this.CheckBox004 = new CheckBox();
            this.CheckBox005 = new CheckBox();
            this.CheckBox006 = new CheckBox();
            this.CheckBox007 = new CheckBox();
            this.CheckBox008 = new CheckBox();
            this.CheckBox009 = new CheckBox();
            this.CheckBox010 = new CheckBox();
            this.CheckBox011 = new CheckBox();
            this.CheckBox012 = new CheckBox();
            this.CheckBox013 = new CheckBox();
            this.CheckBox014 = new CheckBox();
            this.CheckBox015 = new CheckBox();
            this.CheckBox016 = new CheckBox();
            this.TextBox017 = new TextBox();
            this.CheckBox017 = new CheckBox();
            this.TabPage002 = new TabPage();
            this.PictureBox003 = new PictureBox();
            this.CheckBox018 = new CheckBox();
            this.TextBox018 = new TextBox();
            this.TextBox019 = new TextBox();
            this.TextBox020 = new TextBox();
            this.TextBox021 = new TextBox();
            this.TextBox022 = new TextBox();
            this.TextBox023 = new TextBox();
            this.TextBox024 = new TextBox();
            this.TextBox025 = new TextBox();
            this.CheckBox019 = new CheckBox();
            this.CheckBox020 = new CheckBox();
            this.CheckBox021 = new CheckBox();
            this.CheckBox022 = new CheckBox();
            this.CheckBox023 = new CheckBox();
            this.CheckBox024 = new CheckBox();
            this.CheckBox025 = new CheckBox();
            this.CheckBox026 = new CheckBox();
            this.CheckBox027 = new CheckBox();
            this.CheckBox028 = new CheckBox();
            this.CheckBox029 = new CheckBox();
            this.CheckBox030 = new CheckBox();
            this.ScanPositionTextBox = new TextBox();
            this.CheckBox031 = new CheckBox();
            this.TextBox026 = new TextBox();
            this.CheckBox032 = new CheckBox();
            this.TextBox027 = new TextBox();
            this.CheckBox033 = new CheckBox();
            this.TextBox028 = new TextBox();
            this.CheckBox034 = new CheckBox();
            this.TextBox029 = new TextBox();
            this.CheckBox035 = new CheckBox();
            this.CheckBox036 = new CheckBox();
            this.CheckBox037 = new CheckBox();
            this.CheckBox038 = new CheckBox();
            this.CheckBox039 = new CheckBox();
            this.CheckBox040 = new CheckBox();
            this.CheckBox041 = new CheckBox();
            this.CheckBox042 = new CheckBox();
            this.TextBox030 = new TextBox();
            this.TextBox031 = new TextBox();
            this.TextBox032 = new TextBox();
            this.TextBox033 = new TextBox();
            this.TextBox034 = new TextBox();
            this.TextBox035 = new TextBox();
            this.TextBox036 = new TextBox();
            this.TextBox037 = new TextBox();
            this.CheckBox043 = new CheckBox();
            this.CheckBox044 = new CheckBox();
            this.PictureBox004 = new PictureBox();
            this.SeparatorLine001 = new LineSeparator();
            this.Label001 = new Label();
            this.Label002 = new Label();
            this.Label003 = new Label();
            this.Label004 = new Label();
            this.Label005 = new Label();
            this.Label006 = new Label();
            this.CheckBox045 = new CheckBox();
            this.TextBox038 = new TextBox();
            this.CheckBox046 = new CheckBox();
            this.TextBox039 = new TextBox();
            this.CheckBox047 = new CheckBox();
            this.TextBox040 = new TextBox();
            this.CheckBox048 = new CheckBox();
            this.CheckBox049 = new CheckBox();
            this.TextBox041 = new TextBox();
            this.TextBox042 = new TextBox();
            this.CheckBox050 = new CheckBox();
            this.TextBox043 = new TextBox();
            this.CheckBox051 = new CheckBox();
            this.CheckBox052 = new CheckBox();
            this.TextBox044 = new TextBox();
            this.TextBox045 = new TextBox();
            this.CheckBox053 = new CheckBox();
            this.CheckBox054 = new CheckBox();
            this.MaterialCatalog001 = new Tekla.Structures.Dialog.UIControls.MaterialCatalog();
            this.TextBox046 = new TextBox();
            this.TextBox047 = new TextBox();
            this.CheckBox055 = new CheckBox();
            this.CheckBox056 = new CheckBox();
            this.MaterialCatalog002 = new Tekla.Structures.Dialog.UIControls.MaterialCatalog();
            this.Label007 = new Label();
            this.TextBox048 = new TextBox();
            this.TextBox049 = new TextBox();
            this.CheckBox057 = new CheckBox();
            this.CheckBox058 = new CheckBox();
            this.Label008 = new Label();
            this.Label009 = new Label();
            this.Label010 = new Label();
            this.TextBox050 = new TextBox();
            this.CheckBox059 = new CheckBox();
            this.CheckBox060 = new CheckBox();
            this.TextBox051 = new TextBox();
            this.TextBox052 = new TextBox();
            this.CheckBox061 = new CheckBox();
            this.CheckBox062 = new CheckBox();
            this.ComboBox001 = new ComboBox();
            this.PictureBox005 = new PictureBox();
            this.Label011 = new Label();
            this.TextBox053 = new TextBox();
            this.TextBox054 = new TextBox();
            this.TextBox055 = new TextBox();
            this.TextBox056 = new TextBox();
            this.TextBox057 = new TextBox();
            this.TextBox058 = new TextBox();
            this.CheckBox063 = new CheckBox();
            this.CheckBox064 = new CheckBox();
            this.CheckBox065 = new CheckBox();
            this.CheckBox066 = new CheckBox();
            this.CheckBox067 = new CheckBox();
            this.CheckBox068 = new CheckBox();
            this.CheckBox069 = new CheckBox();
            this.CheckBox070 = new CheckBox();
            this.Label012 = new Label();
            this.Label013 = new Label();
            this.ComboBox002 = new ComboBox();
            this.ComboBox003 = new ComboBox();
            this.CheckBox071 = new CheckBox();
            this.TabPage003 = new TabPage();
            this.Label014 = new Label();
            this.Label015 = new Label();
            this.Label016 = new Label();
            this.Label017 = new Label();
            this.CheckBox072 = new CheckBox();
            this.CheckBox073 = new CheckBox();
            this.TextBox059 = new TextBox();
            this.TextBox060 = new TextBox();
            this.Label018 = new Label();
            this.Label019 = new Label();
            this.CheckBox074 = new CheckBox();
            this.CheckBox075 = new CheckBox();
            this.TextBox061 = new TextBox();
            this.TextBox062 = new TextBox();
            this.Label020 = new Label();
            this.Label021 = new Label();
            this.Label022 = new Label();
            this.Label023 = new Label();
            this.Label024 = new Label();
            this.Label025 = new Label();
            this.Label026 = new Label();
            this.Label027 = new Label();
            this.Label028 = new Label();
            this.Label029 = new Label();
            this.CheckBox076 = new CheckBox();
            this.CheckBox077 = new CheckBox();
            this.ComboBox004 = new ComboBox();
            this.ComboBox005 = new ComboBox();
            this.Label030 = new Label();
            this.CheckBox078 = new CheckBox();
            this.ComboBox006 = new ComboBox();
            this.PictureBox006 = new PictureBox();
            this.VersionLabel = new Label();
            this.HelpProvider001 = new HelpProvider();
            this.ImageComboBox001 = new Tekla.Structures.Dialog.UIControls.ImageListComboBox();
            this.ImageList001 = new ImageList(this.Components);
            this.ImageComboBox002 = new Tekla.Structures.Dialog.UIControls.ImageListComboBox();
            this.ImageList002 = new ImageList(this.Components);
            this.ImageComboBox003 = new Tekla.Structures.Dialog.UIControls.ImageListComboBox();
            this.ImageList003 = new ImageList(this.Components);
            this.ImageComboBox004 = new Tekla.Structures.Dialog.UIControls.ImageListComboBox();
            this.ImageList004 = new ImageList(this.Components);
            this.ImageComboBox005 = new Tekla.Structures.Dialog.UIControls.ImageListComboBox();
            this.ImageComboBox006 = new Tekla.Structures.Dialog.UIControls.ImageListComboBox();
            this.ImageList005 = new ImageList(this.Components);
            this.ImageComboBox007 = new Tekla.Structures.Dialog.UIControls.ImageListComboBox();
            this.ImageList006 = new ImageList(this.Components);
            this.ImageComboBox008 = new Tekla.Structures.Dialog.UIControls.ImageListComboBox();
            this.ImageComboBox009 = new Tekla.Structures.Dialog.UIControls.ImageListComboBox();
            this.CheckBox079 = new CheckBox();
            this.CreatePluginButton = new pelnovel.CreatePluginOnSelected();
            this.Label031 = new Label();
            this.CheckBox080 = new CheckBox();
            this.ComboBox007 = new ComboBox();
            this.Label032 = new Label();
            this.TextBox063 = new TextBox();
            this.CheckBox081 = new CheckBox();
            this.PictureBox007 = new PictureBox();
            this.ImageList007 = new ImageList(this.Components);
            this.ImageList008 = new ImageList(this.Components);
            this.TabPage004 = new TabPage();
            this.TabPage005 = new TabPage();
            this.PictureBox008 = new PictureBox();
            this.ImageComboBox010 = new Tekla.Structures.Dialog.UIControls.ImageListComboBox();
            this.ImageComboBox011 = new Tekla.Structures.Dialog.UIControls.ImageListComboBox();
            this.ImageComboBox012 = new Tekla.Structures.Dialog.UIControls.ImageListComboBox();
            this.ImageComboBox013 = new Tekla.Structures.Dialog.UIControls.ImageListComboBox();
            this.ImageList0092 = new ImageList(this.Components);
            this.ImageComboBox014 = new Tekla.Structures.Dialog.UIControls.ImageListComboBox();
            this.ImageComboBox015 = new Tekla.Structures.Dialog.UIControls.ImageListComboBox();
            this.ImageComboBox016 = new Tekla.Structures.Dialog.UIControls.ImageListComboBox();
            this.ImageComboBox0172 = new Tekla.Structures.Dialog.UIControls.ImageListComboBox();
            this.ImageComboBox018 = new Tekla.Structures.Dialog.UIControls.ImageListComboBox();
            this.PictureBox009 = new PictureBox();
            this.CheckBox082 = new CheckBox();
            this.CheckBox083 = new CheckBox();
            this.CheckBox084 = new CheckBox();
            this.CheckBox085 = new CheckBox();
            this.CheckBox086 = new CheckBox();
            this.CheckBox087 = new CheckBox();
            this.Label033 = new Label();
            this.TextBox064 = new TextBox();
            this.CheckBox088 = new CheckBox();
            this.TextBox065 = new TextBox();
            this.CheckBox089 = new CheckBox();
            this.CheckBox090 = new CheckBox();
            this.TextBox066 = new TextBox();
            this.TextBox067 = new TextBox();
            this.ComboBox008 = new ComboBox();
            this.CheckBox091 = new CheckBox();
            this.CheckBox092 = new CheckBox();
            this.Label034 = new Label();
            this.TextBox068 = new TextBox();
            this.CheckBox093 = new CheckBox();
            this.TextBox069 = new TextBox();
            this.CheckBox094 = new CheckBox();
            this.CheckBox095 = new CheckBox();
            this.TextBox070 = new TextBox();
            this.TextBox071 = new TextBox();
            this.ComboBox009 = new ComboBox();
            this.CheckBox096 = new CheckBox();
            this.CheckBox097 = new CheckBox();
            this.Label035 = new Label();
            this.Label036 = new Label();
            this.Label037 = new Label();
            this.TextBox072 = new TextBox();
            this.CheckBox098 = new CheckBox();
            this.Label038 = new Label();
            this.TextBox073 = new TextBox();
            this.CheckBox099 = new CheckBox();
            this.Label039 = new Label();
            this.CheckBox100 = new CheckBox();
            this.TextBox074 = new TextBox();
            this.TextBox075 = new TextBox();
            this.ComboBox010 = new ComboBox();
            this.CheckBox101 = new CheckBox();
            this.CheckBox102 = new CheckBox();
            this.Label040 = new Label();
            this.Label041 = new Label();
            this.CheckBox103 = new CheckBox();
            this.CheckBox104 = new CheckBox();
            this.CheckBox105 = new CheckBox();
            this.Label042 = new Label();
            this.Label043 = new Label();
            this.Label044 = new Label();
            this.TextBox076 = new TextBox();
            this.CheckBox106 = new CheckBox();
            this.TextBox077 = new TextBox();
            this.CheckBox107 = new CheckBox();
            this.CheckBox108 = new CheckBox();
            this.TextBox078 = new TextBox();
            this.TextBox079 = new TextBox();
            this.ComboBox011 = new ComboBox();
            this.CheckBox109 = new CheckBox();
            this.CheckBox110 = new CheckBox();
            this.TextBox080 = new TextBox();
            this.CheckBox111 = new CheckBox();
            this.TextBox081 = new TextBox();
            this.CheckBox112 = new CheckBox();
            this.CheckBox113 = new CheckBox();
            this.TextBox082 = new TextBox();
            this.TextBox083 = new TextBox();
            this.ComboBox012 = new ComboBox();
            this.CheckBox114 = new CheckBox();
            this.CheckBox115 = new CheckBox();
            this.TextBox084 = new TextBox();
            this.CheckBox116 = new CheckBox();
            this.TextBox085 = new TextBox();
            this.CheckBox117 = new CheckBox();
            this.CheckBox118 = new CheckBox();
            this.TextBox086 = new TextBox();
            this.TextBox087 = new TextBox();
            this.ComboBox013 = new ComboBox();
            this.CheckBox119 = new CheckBox();
            this.CheckBox120 = new CheckBox();
            this.TextBox088 = new TextBox();
            this.CheckBox121 = new CheckBox();
            this.TextBox089 = new TextBox();
            this.CheckBox122 = new CheckBox();
            this.CheckBox123 = new CheckBox();
            this.TextBox090 = new TextBox();
            this.TextBox091 = new TextBox();
            this.ComboBox014 = new ComboBox();
            this.CheckBox124 = new CheckBox();
            this.CheckBox125 = new CheckBox();
            this.TextBox092 = new TextBox();
            this.CheckBox126 = new CheckBox();
            this.TextBox093 = new TextBox();
            this.CheckBox127 = new CheckBox();
            this.CheckBox128 = new CheckBox();
            this.TextBox094 = new TextBox();
            this.TextBox095 = new TextBox();
            this.ComboBox015 = new ComboBox();
            this.CheckBox129 = new CheckBox();
            this.CheckBox130 = new CheckBox();
            this.TextBox096 = new TextBox();
            this.CheckBox131 = new CheckBox();
            this.TextBox097 = new TextBox();
            this.CheckBox132 = new CheckBox();
            this.CheckBox133 = new CheckBox();
            this.TextBox098 = new TextBox();
            this.TextBox099 = new TextBox();
            this.ComboBox016 = new ComboBox();
            this.CheckBox134 = new CheckBox();
            this.CheckBox135 = new CheckBox();
            this.Label045 = new Label();
            this.Label046 = new Label();
            this.Label047 = new Label();
            this.Label048 = new Label();
            this.Label049 = new Label();
            this.Label050 = new Label();
            this.NumericUpDown001 = new NumericUpDown();
            this.NumericUpDown002 = new NumericUpDown();
            this.NumericUpDown003 = new NumericUpDown();
            this.NumericUpDown004 = new NumericUpDown();
            this.NumericUpDown005 = new NumericUpDown();
            this.NumericUpDown006 = new NumericUpDown();
            this.TabPage006 = new TabPage();
            this.NumericUpDown007 = new NumericUpDown();
            this.NumericUpDown008 = new NumericUpDown();
            this.NumericUpDown009 = new NumericUpDown();
            this.CheckBox136 = new CheckBox();
            this.CheckBox137 = new CheckBox();
            this.CheckBox138 = new CheckBox();
            this.CheckBox139 = new CheckBox();
            this.CheckBox140 = new CheckBox();
            this.CheckBox141 = new CheckBox();
            this.CheckBox142 = new CheckBox();
            this.CheckBox143 = new CheckBox();
            this.CheckBox144 = new CheckBox();
            this.ImageComboBox017 = new Tekla.Structures.Dialog.UIControls.ImageListComboBox();
            this.ImageList009 = new ImageList(this.Components);
            this.CheckBox145 = new CheckBox();
            this.Label051 = new Label();
            this.Label052 = new Label();
            this.Label053 = new Label();
            this.Label054 = new Label();
            this.Label055 = new Label();
            this.Label056 = new Label();
            this.Label057 = new Label();
            this.CheckBox146 = new CheckBox();
            this.CheckBox147 = new CheckBox();
            this.CheckBox148 = new CheckBox();
            this.CheckBox149 = new CheckBox();
            this.CheckBox150 = new CheckBox();
            this.CheckBox151 = new CheckBox();
            this.TextBox100 = new TextBox();
            this.TextBox101 = new TextBox();
            this.TextBox102 = new TextBox();
            this.TextBox103 = new TextBox();
            this.TextBox104 = new TextBox();
            this.TextBox105 = new TextBox();
            this.TextBox106 = new TextBox();
            this.CheckBox152 = new CheckBox();
            this.Label058 = new Label();
            this.Button001 = new Button();
            this.Button002 = new Button();
            this.TeklaPalette001 = new pelnovel.TeklaPalette();
            this.Button003 = new Button();
            this.Label059 = new Label();
            this.Label060 = new Label();
            this.TextBox107 = new TextBox();
            this.TextBox108 = new TextBox();
            this.TextBox109 = new TextBox();
            this.ComboBox017 = new ComboBox();
            this.Label061 = new Label();
            this.Label062 = new Label();
            this.CheckBox153 = new CheckBox();
            this.CheckBox154 = new CheckBox();
            this.CheckBox155 = new CheckBox();
            this.CheckBox156 = new CheckBox();
            this.BackgroundWorker001 = new BackgroundWorker();
            this.CheckBox157 = new CheckBox();
            this.CheckBox158 = new CheckBox();
            this.CheckBox159 = new CheckBox();
            this.Label063 = new Label();
            this.Button004 = new Button();
            this.TextBox110 = new TextBox();
            this.Label064 = new Label();
            this.TextBox111 = new TextBox();
            this.Label065 = new Label();
            this.TextBox112 = new TextBox();
            this.BackgroundWorker002 = new BackgroundWorker();
            this.TabPage007 = new TabPage();
            this.SeparatorLine002 = new LineSeparator();
            this.GroupBox001 = new GroupBox();
            this.Label066 = new Label();
            this.Label067 = new Label();
            this.CheckBox160 = new CheckBox();
            this.ComboBox018 = new ComboBox();
            this.structuresExtender = new StructuresExtender(this.Components);
            this.MainTabs.SuspendLayout();
            this.SuspendLayout();
            // TabPage001
            this.TabPage001.Name = "TabPage001";
            this.TabPage001.AutoScroll = true;
            this.TabPage001.UseVisualStyleBackColor = true;
            this.MainTabs.Controls.Add(this.TabPage001);
            // PictureBox001
            this.PictureBox001.Name = "PictureBox001";
            this.PictureBox001.Location = new System.Drawing.Point(8, 8);
            this.TabPage001.Controls.Add(this.PictureBox001);
            // PictureBox002
            this.PictureBox002.Name = "PictureBox002";
            this.PictureBox002.Location = new System.Drawing.Point(278, 8);
            this.TabPage001.Controls.Add(this.PictureBox002);
            // TextBox001
            this.TextBox001.Name = "TextBox001";
            this.TextBox001.Location = new System.Drawing.Point(548, 8);
            this.TextBox001.Size = new System.Drawing.Size(120, 21);
            this.TabPage001.Controls.Add(this.TextBox001);
            // TextBox002
            this.TextBox002.Name = "TextBox002";
            this.TextBox002.Location = new System.Drawing.Point(8, 36);
            this.TextBox002.Size = new System.Drawing.Size(120, 21);
            this.TabPage001.Controls.Add(this.TextBox002);
            // CheckBox001
            this.CheckBox001.Name = "CheckBox001";
            this.CheckBox001.Location = new System.Drawing.Point(278, 36);
            this.CheckBox001.Size = new System.Drawing.Size(20, 20);
            this.CheckBox001.Checked = true;
            this.TabPage001.Controls.Add(this.CheckBox001);
            // TextBox003
            this.TextBox003.Name = "TextBox003";
            this.TextBox003.Location = new System.Drawing.Point(548, 36);
            this.TextBox003.Size = new System.Drawing.Size(120, 21);
            this.TabPage001.Controls.Add(this.TextBox003);
            // TextBox004
            this.TextBox004.Name = "TextBox004";
            this.TextBox004.Location = new System.Drawing.Point(8, 64);
            this.TextBox004.Size = new System.Drawing.Size(120, 21);
            this.TabPage001.Controls.Add(this.TextBox004);
            // TextBox005
            this.TextBox005.Name = "TextBox005";
            this.TextBox005.Location = new System.Drawing.Point(278, 64);
            this.TextBox005.Size = new System.Drawing.Size(120, 21);
            this.TabPage001.Controls.Add(this.TextBox005);
            // TextBox006
            this.TextBox006.Name = "TextBox006";
            this.TextBox006.Location = new System.Drawing.Point(548, 64);
            this.TextBox006.Size = new System.Drawing.Size(120, 21);
            this.TabPage001.Controls.Add(this.TextBox006);
            // TextBox007
            this.TextBox007.Name = "TextBox007";
            this.TextBox007.Location = new System.Drawing.Point(8, 92);
            this.TextBox007.Size = new System.Drawing.Size(120, 21);
            this.TabPage001.Controls.Add(this.TextBox007);
            // TextBox008
            this.TextBox008.Name = "TextBox008";
            this.TextBox008.Location = new System.Drawing.Point(278, 92);
            this.TextBox008.Size = new System.Drawing.Size(120, 21);
            this.TabPage001.Controls.Add(this.TextBox008);
            // TextBox009
            this.TextBox009.Name = "TextBox009";
            this.TextBox009.Location = new System.Drawing.Point(548, 92);
            this.TextBox009.Size = new System.Drawing.Size(120, 21);
            this.TabPage001.Controls.Add(this.TextBox009);
            // TextBox010
            this.TextBox010.Name = "TextBox010";
            this.TextBox010.Location = new System.Drawing.Point(8, 120);
            this.TextBox010.Size = new System.Drawing.Size(120, 21);
            this.TabPage001.Controls.Add(this.TextBox010);
            // TextBox011
            this.TextBox011.Name = "TextBox011";
            this.TextBox011.Location = new System.Drawing.Point(278, 120);
            this.TextBox011.Size = new System.Drawing.Size(120, 21);
            this.TabPage001.Controls.Add(this.TextBox011);
            // TextBox012
            this.TextBox012.Name = "TextBox012";
            this.TextBox012.Location = new System.Drawing.Point(548, 120);
            this.TextBox012.Size = new System.Drawing.Size(120, 21);
            this.TabPage001.Controls.Add(this.TextBox012);
            // TextBox013
            this.TextBox013.Name = "TextBox013";
            this.TextBox013.Location = new System.Drawing.Point(8, 148);
            this.TextBox013.Size = new System.Drawing.Size(120, 21);
            this.TabPage001.Controls.Add(this.TextBox013);
            // TextBox014
            this.TextBox014.Name = "TextBox014";
            this.TextBox014.Location = new System.Drawing.Point(278, 148);
            this.TextBox014.Size = new System.Drawing.Size(120, 21);
            this.TabPage001.Controls.Add(this.TextBox014);
            // TextBox015
            this.TextBox015.Name = "TextBox015";
            this.TextBox015.Location = new System.Drawing.Point(548, 148);
            this.TextBox015.Size = new System.Drawing.Size(120, 21);
            this.TabPage001.Controls.Add(this.TextBox015);
            // TextBox016
            this.TextBox016.Name = "TextBox016";
            this.TextBox016.Location = new System.Drawing.Point(8, 176);
            this.TextBox016.Size = new System.Drawing.Size(120, 21);
            this.TabPage001.Controls.Add(this.TextBox016);
            // CheckBox002
            this.CheckBox002.Name = "CheckBox002";
            this.CheckBox002.Location = new System.Drawing.Point(278, 176);
            this.CheckBox002.Size = new System.Drawing.Size(20, 20);
            this.CheckBox002.Checked = true;
            this.TabPage001.Controls.Add(this.CheckBox002);
            // CheckBox003
            this.CheckBox003.Name = "CheckBox003";
            this.CheckBox003.Location = new System.Drawing.Point(548, 176);
            this.CheckBox003.Size = new System.Drawing.Size(20, 20);
            this.CheckBox003.Checked = true;
            this.TabPage001.Controls.Add(this.CheckBox003);
            // CheckBox004
            this.CheckBox004.Name = "CheckBox004";
            this.CheckBox004.Location = new System.Drawing.Point(8, 204);
            this.CheckBox004.Size = new System.Drawing.Size(20, 20);
            this.CheckBox004.Checked = true;
            this.TabPage001.Controls.Add(this.CheckBox004);
            // CheckBox005
            this.CheckBox005.Name = "CheckBox005";
            this.CheckBox005.Location = new System.Drawing.Point(278, 204);
            this.CheckBox005.Size = new System.Drawing.Size(20, 20);
            this.CheckBox005.Checked = true;
            this.TabPage001.Controls.Add(this.CheckBox005);
            // CheckBox006
            this.CheckBox006.Name = "CheckBox006";
            this.CheckBox006.Location = new System.Drawing.Point(548, 204);
            this.CheckBox006.Size = new System.Drawing.Size(20, 20);
            this.CheckBox006.Checked = true;
            this.TabPage001.Controls.Add(this.CheckBox006);
            // CheckBox007
            this.CheckBox007.Name = "CheckBox007";
            this.CheckBox007.Location = new System.Drawing.Point(8, 232);
            this.CheckBox007.Size = new System.Drawing.Size(20, 20);
            this.CheckBox007.Checked = true;
            this.TabPage001.Controls.Add(this.CheckBox007);
            // CheckBox008
            this.CheckBox008.Name = "CheckBox008";
            this.CheckBox008.Location = new System.Drawing.Point(278, 232);
            this.CheckBox008.Size = new System.Drawing.Size(20, 20);
            this.CheckBox008.Checked = true;
            this.TabPage001.Controls.Add(this.CheckBox008);
            // CheckBox009
            this.CheckBox009.Name = "CheckBox009";
            this.CheckBox009.Location = new System.Drawing.Point(548, 232);
            this.CheckBox009.Size = new System.Drawing.Size(20, 20);
            this.CheckBox009.Checked = true;
            this.TabPage001.Controls.Add(this.CheckBox009);
            // CheckBox010
            this.CheckBox010.Name = "CheckBox010";
            this.CheckBox010.Location = new System.Drawing.Point(8, 260);
            this.CheckBox010.Size = new System.Drawing.Size(20, 20);
            this.CheckBox010.Checked = true;
            this.TabPage001.Controls.Add(this.CheckBox010);
            // CheckBox011
            this.CheckBox011.Name = "CheckBox011";
            this.CheckBox011.Location = new System.Drawing.Point(278, 260);
            this.CheckBox011.Size = new System.Drawing.Size(20, 20);
            this.CheckBox011.Checked = true;
            this.TabPage001.Controls.Add(this.CheckBox011);
            // CheckBox012
            this.CheckBox012.Name = "CheckBox012";
            this.CheckBox012.Location = new System.Drawing.Point(548, 260);
            this.CheckBox012.Size = new System.Drawing.Size(20, 20);
            this.CheckBox012.Checked = true;
            this.TabPage001.Controls.Add(this.CheckBox012);
            // CheckBox013
            this.CheckBox013.Name = "CheckBox013";
            this.CheckBox013.Location = new System.Drawing.Point(8, 288);
            this.CheckBox013.Size = new System.Drawing.Size(20, 20);
            this.CheckBox013.Checked = true;
            this.TabPage001.Controls.Add(this.CheckBox013);
            // CheckBox014
            this.CheckBox014.Name = "CheckBox014";
            this.CheckBox014.Location = new System.Drawing.Point(278, 288);
            this.CheckBox014.Size = new System.Drawing.Size(20, 20);
            this.CheckBox014.Checked = true;
            this.TabPage001.Controls.Add(this.CheckBox014);
            // CheckBox015
            this.CheckBox015.Name = "CheckBox015";
            this.CheckBox015.Location = new System.Drawing.Point(548, 288);
            this.CheckBox015.Size = new System.Drawing.Size(20, 20);
            this.CheckBox015.Checked = true;
            this.TabPage001.Controls.Add(this.CheckBox015);
            // CheckBox016
            this.CheckBox016.Name = "CheckBox016";
            this.CheckBox016.Location = new System.Drawing.Point(8, 316);
            this.CheckBox016.Size = new System.Drawing.Size(20, 20);
            this.CheckBox016.Checked = true;
            this.TabPage001.Controls.Add(this.CheckBox016);
            // TextBox017
            this.TextBox017.Name = "TextBox017";
            this.TextBox017.Location = new System.Drawing.Point(278, 316);
            this.TextBox017.Size = new System.Drawing.Size(120, 21);
            this.TabPage001.Controls.Add(this.TextBox017);
            // CheckBox017
            this.CheckBox017.Name = "CheckBox017";
            this.CheckBox017.Location = new System.Drawing.Point(548, 316);
            this.CheckBox017.Size = new System.Drawing.Size(20, 20);
            this.CheckBox017.Checked = true;
            this.TabPage001.Controls.Add(this.CheckBox017);
            // TabPage002
            this.TabPage002.Name = "TabPage002";
            this.TabPage002.AutoScroll = true;
            this.TabPage002.UseVisualStyleBackColor = true;
            this.MainTabs.Controls.Add(this.TabPage002);
            // PictureBox003
            this.PictureBox003.Name = "PictureBox003";
            this.PictureBox003.Location = new System.Drawing.Point(8, 8);
            this.TabPage002.Controls.Add(this.PictureBox003);
            // CheckBox018
            this.CheckBox018.Name = "CheckBox018";
            this.CheckBox018.Location = new System.Drawing.Point(278, 8);
            this.CheckBox018.Size = new System.Drawing.Size(20, 20);
            this.CheckBox018.Checked = true;
            this.TabPage002.Controls.Add(this.CheckBox018);
            // TextBox018
            this.TextBox018.Name = "TextBox018";
            this.TextBox018.Location = new System.Drawing.Point(548, 8);
            this.TextBox018.Size = new System.Drawing.Size(120, 21);
            this.TabPage002.Controls.Add(this.TextBox018);
            // TextBox019
            this.TextBox019.Name = "TextBox019";
            this.TextBox019.Location = new System.Drawing.Point(8, 36);
            this.TextBox019.Size = new System.Drawing.Size(120, 21);
            this.TabPage002.Controls.Add(this.TextBox019);
            // TextBox020
            this.TextBox020.Name = "TextBox020";
            this.TextBox020.Location = new System.Drawing.Point(278, 36);
            this.TextBox020.Size = new System.Drawing.Size(120, 21);
            this.TabPage002.Controls.Add(this.TextBox020);
            // TextBox021
            this.TextBox021.Name = "TextBox021";
            this.TextBox021.Location = new System.Drawing.Point(548, 36);
            this.TextBox021.Size = new System.Drawing.Size(120, 21);
            this.TabPage002.Controls.Add(this.TextBox021);
            // TextBox022
            this.TextBox022.Name = "TextBox022";
            this.TextBox022.Location = new System.Drawing.Point(8, 64);
            this.TextBox022.Size = new System.Drawing.Size(120, 21);
            this.TabPage002.Controls.Add(this.TextBox022);
            // TextBox023
            this.TextBox023.Name = "TextBox023";
            this.TextBox023.Location = new System.Drawing.Point(278, 64);
            this.TextBox023.Size = new System.Drawing.Size(120, 21);
            this.TabPage002.Controls.Add(this.TextBox023);
            // TextBox024
            this.TextBox024.Name = "TextBox024";
            this.TextBox024.Location = new System.Drawing.Point(548, 64);
            this.TextBox024.Size = new System.Drawing.Size(120, 21);
            this.TabPage002.Controls.Add(this.TextBox024);
            // TextBox025
            this.TextBox025.Name = "TextBox025";
            this.TextBox025.Location = new System.Drawing.Point(8, 92);
            this.TextBox025.Size = new System.Drawing.Size(120, 21);
            this.TabPage002.Controls.Add(this.TextBox025);
            // CheckBox019
            this.CheckBox019.Name = "CheckBox019";
            this.CheckBox019.Location = new System.Drawing.Point(278, 92);
            this.CheckBox019.Size = new System.Drawing.Size(20, 20);
            this.CheckBox019.Checked = true;
            this.TabPage002.Controls.Add(this.CheckBox019);
            // CheckBox020
            this.CheckBox020.Name = "CheckBox020";
            this.CheckBox020.Location = new System.Drawing.Point(548, 92);
            this.CheckBox020.Size = new System.Drawing.Size(20, 20);
            this.CheckBox020.Checked = true;
            this.TabPage002.Controls.Add(this.CheckBox020);
            // CheckBox021
            this.CheckBox021.Name = "CheckBox021";
            this.CheckBox021.Location = new System.Drawing.Point(8, 120);
            this.CheckBox021.Size = new System.Drawing.Size(20, 20);
            this.CheckBox021.Checked = true;
            this.TabPage002.Controls.Add(this.CheckBox021);
            // CheckBox022
            this.CheckBox022.Name = "CheckBox022";
            this.CheckBox022.Location = new System.Drawing.Point(278, 120);
            this.CheckBox022.Size = new System.Drawing.Size(20, 20);
            this.CheckBox022.Checked = true;
            this.TabPage002.Controls.Add(this.CheckBox022);
            // CheckBox023
            this.CheckBox023.Name = "CheckBox023";
            this.CheckBox023.Location = new System.Drawing.Point(548, 120);
            this.CheckBox023.Size = new System.Drawing.Size(20, 20);
            this.CheckBox023.Checked = true;
            this.TabPage002.Controls.Add(this.CheckBox023);
            // CheckBox024
            this.CheckBox024.Name = "CheckBox024";
            this.CheckBox024.Location = new System.Drawing.Point(8, 148);
            this.CheckBox024.Size = new System.Drawing.Size(20, 20);
            this.CheckBox024.Checked = true;
            this.TabPage002.Controls.Add(this.CheckBox024);
            // CheckBox025
            this.CheckBox025.Name = "CheckBox025";
            this.CheckBox025.Location = new System.Drawing.Point(278, 148);
            this.CheckBox025.Size = new System.Drawing.Size(20, 20);
            this.CheckBox025.Checked = true;
            this.TabPage002.Controls.Add(this.CheckBox025);
            // CheckBox026
            this.CheckBox026.Name = "CheckBox026";
            this.CheckBox026.Location = new System.Drawing.Point(548, 148);
            this.CheckBox026.Size = new System.Drawing.Size(20, 20);
            this.CheckBox026.Checked = true;
            this.TabPage002.Controls.Add(this.CheckBox026);
            // CheckBox027
            this.CheckBox027.Name = "CheckBox027";
            this.CheckBox027.Location = new System.Drawing.Point(8, 176);
            this.CheckBox027.Size = new System.Drawing.Size(20, 20);
            this.CheckBox027.Checked = true;
            this.TabPage002.Controls.Add(this.CheckBox027);
            // CheckBox028
            this.CheckBox028.Name = "CheckBox028";
            this.CheckBox028.Location = new System.Drawing.Point(278, 176);
            this.CheckBox028.Size = new System.Drawing.Size(20, 20);
            this.CheckBox028.Checked = true;
            this.TabPage002.Controls.Add(this.CheckBox028);
            // CheckBox029
            this.CheckBox029.Name = "CheckBox029";
            this.CheckBox029.Location = new System.Drawing.Point(548, 176);
            this.CheckBox029.Size = new System.Drawing.Size(20, 20);
            this.CheckBox029.Checked = true;
            this.TabPage002.Controls.Add(this.CheckBox029);
            // CheckBox030
            this.CheckBox030.Name = "CheckBox030";
            this.CheckBox030.Location = new System.Drawing.Point(8, 204);
            this.CheckBox030.Size = new System.Drawing.Size(20, 20);
            this.CheckBox030.Checked = true;
            this.TabPage002.Controls.Add(this.CheckBox030);
            // ScanPositionTextBox
            this.ScanPositionTextBox.Name = "ScanPositionTextBox";
            this.ScanPositionTextBox.Location = new System.Drawing.Point(278, 204);
            this.ScanPositionTextBox.Size = new System.Drawing.Size(120, 21);
            this.TabPage002.Controls.Add(this.ScanPositionTextBox);
            // CheckBox031
            this.CheckBox031.Name = "CheckBox031";
            this.CheckBox031.Location = new System.Drawing.Point(548, 204);
            this.CheckBox031.Size = new System.Drawing.Size(20, 20);
            this.CheckBox031.Checked = true;
            this.TabPage002.Controls.Add(this.CheckBox031);
            // TextBox026
            this.TextBox026.Name = "TextBox026";
            this.TextBox026.Location = new System.Drawing.Point(8, 232);
            this.TextBox026.Size = new System.Drawing.Size(120, 21);
            this.TabPage002.Controls.Add(this.TextBox026);
            // CheckBox032
            this.CheckBox032.Name = "CheckBox032";
            this.CheckBox032.Location = new System.Drawing.Point(278, 232);
            this.CheckBox032.Size = new System.Drawing.Size(20, 20);
            this.CheckBox032.Checked = true;
            this.TabPage002.Controls.Add(this.CheckBox032);
            // TextBox027
            this.TextBox027.Name = "TextBox027";
            this.TextBox027.Location = new System.Drawing.Point(548, 232);
            this.TextBox027.Size = new System.Drawing.Size(120, 21);
            this.TabPage002.Controls.Add(this.TextBox027);
            // CheckBox033
            this.CheckBox033.Name = "CheckBox033";
            this.CheckBox033.Location = new System.Drawing.Point(8, 260);
            this.CheckBox033.Size = new System.Drawing.Size(20, 20);
            this.CheckBox033.Checked = true;
            this.TabPage002.Controls.Add(this.CheckBox033);
            // TextBox028
            this.TextBox028.Name = "TextBox028";
            this.TextBox028.Location = new System.Drawing.Point(278, 260);
            this.TextBox028.Size = new System.Drawing.Size(120, 21);
            this.TabPage002.Controls.Add(this.TextBox028);
            // CheckBox034
            this.CheckBox034.Name = "CheckBox034";
            this.CheckBox034.Location = new System.Drawing.Point(548, 260);
            this.CheckBox034.Size = new System.Drawing.Size(20, 20);
            this.CheckBox034.Checked = true;
            this.TabPage002.Controls.Add(this.CheckBox034);
            // TextBox029
            this.TextBox029.Name = "TextBox029";
            this.TextBox029.Location = new System.Drawing.Point(8, 288);
            this.TextBox029.Size = new System.Drawing.Size(120, 21);
            this.TabPage002.Controls.Add(this.TextBox029);
            // CheckBox035
            this.CheckBox035.Name = "CheckBox035";
            this.CheckBox035.Location = new System.Drawing.Point(278, 288);
            this.CheckBox035.Size = new System.Drawing.Size(20, 20);
            this.CheckBox035.Checked = true;
            this.TabPage002.Controls.Add(this.CheckBox035);
            // CheckBox036
            this.CheckBox036.Name = "CheckBox036";
            this.CheckBox036.Location = new System.Drawing.Point(548, 288);
            this.CheckBox036.Size = new System.Drawing.Size(20, 20);
            this.CheckBox036.Checked = true;
            this.TabPage002.Controls.Add(this.CheckBox036);
            // CheckBox037
            this.CheckBox037.Name = "CheckBox037";
            this.CheckBox037.Location = new System.Drawing.Point(8, 316);
            this.CheckBox037.Size = new System.Drawing.Size(20, 20);
            this.CheckBox037.Checked = true;
            this.TabPage002.Controls.Add(this.CheckBox037);
            // CheckBox038
            this.CheckBox038.Name = "CheckBox038";
            this.CheckBox038.Location = new System.Drawing.Point(278, 316);
            this.CheckBox038.Size = new System.Drawing.Size(20, 20);
            this.CheckBox038.Checked = true;
            this.TabPage002.Controls.Add(this.CheckBox038);
            // CheckBox039
            this.CheckBox039.Name = "CheckBox039";
            this.CheckBox039.Location = new System.Drawing.Point(548, 316);
            this.CheckBox039.Size = new System.Drawing.Size(20, 20);
            this.CheckBox039.Checked = true;
            this.TabPage002.Controls.Add(this.CheckBox039);
            // CheckBox040
            this.CheckBox040.Name = "CheckBox040";
            this.CheckBox040.Location = new System.Drawing.Point(8, 344);
            this.CheckBox040.Size = new System.Drawing.Size(20, 20);
            this.CheckBox040.Checked = true;
            this.TabPage002.Controls.Add(this.CheckBox040);
            // CheckBox041
            this.CheckBox041.Name = "CheckBox041";
            this.CheckBox041.Location = new System.Drawing.Point(278, 344);
            this.CheckBox041.Size = new System.Drawing.Size(20, 20);
            this.CheckBox041.Checked = true;
            this.TabPage002.Controls.Add(this.CheckBox041);
            // CheckBox042
            this.CheckBox042.Name = "CheckBox042";
            this.CheckBox042.Location = new System.Drawing.Point(548, 344);
            this.CheckBox042.Size = new System.Drawing.Size(20, 20);
            this.CheckBox042.Checked = true;
            this.TabPage002.Controls.Add(this.CheckBox042);
            // TextBox030
            this.TextBox030.Name = "TextBox030";
            this.TextBox030.Location = new System.Drawing.Point(8, 372);
            this.TextBox030.Size = new System.Drawing.Size(120, 21);
            this.TabPage002.Controls.Add(this.TextBox030);
            // TextBox031
            this.TextBox031.Name = "TextBox031";
            this.TextBox031.Location = new System.Drawing.Point(278, 372);
            this.TextBox031.Size = new System.Drawing.Size(120, 21);
            this.TabPage002.Controls.Add(this.TextBox031);
            // TextBox032
            this.TextBox032.Name = "TextBox032";
            this.TextBox032.Location = new System.Drawing.Point(548, 372);
            this.TextBox032.Size = new System.Drawing.Size(120, 21);
            this.TabPage002.Controls.Add(this.TextBox032);
            // TextBox033
            this.TextBox033.Name = "TextBox033";
            this.TextBox033.Location = new System.Drawing.Point(8, 400);
            this.TextBox033.Size = new System.Drawing.Size(120, 21);
            this.TabPage002.Controls.Add(this.TextBox033);
            // TextBox034
            this.TextBox034.Name = "TextBox034";
            this.TextBox034.Location = new System.Drawing.Point(278, 400);
            this.TextBox034.Size = new System.Drawing.Size(120, 21);
            this.TabPage002.Controls.Add(this.TextBox034);
            // TextBox035
            this.TextBox035.Name = "TextBox035";
            this.TextBox035.Location = new System.Drawing.Point(548, 400);
            this.TextBox035.Size = new System.Drawing.Size(120, 21);
            this.TabPage002.Controls.Add(this.TextBox035);
            // TextBox036
            this.TextBox036.Name = "TextBox036";
            this.TextBox036.Location = new System.Drawing.Point(8, 428);
            this.TextBox036.Size = new System.Drawing.Size(120, 21);
            this.TabPage002.Controls.Add(this.TextBox036);
            // TextBox037
            this.TextBox037.Name = "TextBox037";
            this.TextBox037.Location = new System.Drawing.Point(278, 428);
            this.TextBox037.Size = new System.Drawing.Size(120, 21);
            this.TabPage002.Controls.Add(this.TextBox037);
            // CheckBox043
            this.CheckBox043.Name = "CheckBox043";
            this.CheckBox043.Location = new System.Drawing.Point(548, 428);
            this.CheckBox043.Size = new System.Drawing.Size(20, 20);
            this.CheckBox043.Checked = true;
            this.TabPage002.Controls.Add(this.CheckBox043);
            // CheckBox044
            this.CheckBox044.Name = "CheckBox044";
            this.CheckBox044.Location = new System.Drawing.Point(8, 456);
            this.CheckBox044.Size = new System.Drawing.Size(20, 20);
            this.CheckBox044.Checked = true;
            this.TabPage002.Controls.Add(this.CheckBox044);
            // PictureBox004
            this.PictureBox004.Name = "PictureBox004";
            this.PictureBox004.Location = new System.Drawing.Point(278, 456);
            this.TabPage002.Controls.Add(this.PictureBox004);
            // SeparatorLine001
            this.SeparatorLine001.Name = "SeparatorLine001";
            this.SeparatorLine001.Location = new System.Drawing.Point(548, 456);
            this.SeparatorLine001.Size = new System.Drawing.Size(780, 2);
            this.TabPage002.Controls.Add(this.SeparatorLine001);
            // Label001
            this.Label001.Name = "Label001";
            this.Label001.Location = new System.Drawing.Point(8, 484);
            this.Label001.AutoSize = true;
            this.TabPage002.Controls.Add(this.Label001);
            // Label002
            this.Label002.Name = "Label002";
            this.Label002.Location = new System.Drawing.Point(278, 484);
            this.Label002.AutoSize = true;
            this.TabPage002.Controls.Add(this.Label002);
            // Label003
            this.Label003.Name = "Label003";
            this.Label003.Location = new System.Drawing.Point(548, 484);
            this.Label003.AutoSize = true;
            this.TabPage002.Controls.Add(this.Label003);
            // Label004
            this.Label004.Name = "Label004";
            this.Label004.Location = new System.Drawing.Point(8, 512);
            this.Label004.AutoSize = true;
            this.TabPage002.Controls.Add(this.Label004);
            // Label005
            this.Label005.Name = "Label005";
            this.Label005.Location = new System.Drawing.Point(278, 512);
            this.Label005.AutoSize = true;
            this.TabPage002.Controls.Add(this.Label005);
            // Label006
            this.Label006.Name = "Label006";
            this.Label006.Location = new System.Drawing.Point(548, 512);
            this.Label006.AutoSize = true;
            this.TabPage002.Controls.Add(this.Label006);
            // CheckBox045
            this.CheckBox045.Name = "CheckBox045";
            this.CheckBox045.Location = new System.Drawing.Point(8, 540);
            this.CheckBox045.Size = new System.Drawing.Size(20, 20);
            this.CheckBox045.Checked = true;
            this.TabPage002.Controls.Add(this.CheckBox045);
            // TextBox038
            this.TextBox038.Name = "TextBox038";
            this.TextBox038.Location = new System.Drawing.Point(278, 540);
            this.TextBox038.Size = new System.Drawing.Size(120, 21);
            this.TabPage002.Controls.Add(this.TextBox038);
            // CheckBox046
            this.CheckBox046.Name = "CheckBox046";
            this.CheckBox046.Location = new System.Drawing.Point(548, 540);
            this.CheckBox046.Size = new System.Drawing.Size(20, 20);
            this.CheckBox046.Checked = true;
            this.TabPage002.Controls.Add(this.CheckBox046);
            // TextBox039
            this.TextBox039.Name = "TextBox039";
            this.TextBox039.Location = new System.Drawing.Point(8, 568);
            this.TextBox039.Size = new System.Drawing.Size(120, 21);
            this.TabPage002.Controls.Add(this.TextBox039);
            // CheckBox047
            this.CheckBox047.Name = "CheckBox047";
            this.CheckBox047.Location = new System.Drawing.Point(278, 568);
            this.CheckBox047.Size = new System.Drawing.Size(20, 20);
            this.CheckBox047.Checked = true;
            this.TabPage002.Controls.Add(this.CheckBox047);
            // TextBox040
            this.TextBox040.Name = "TextBox040";
            this.TextBox040.Location = new System.Drawing.Point(548, 568);
            this.TextBox040.Size = new System.Drawing.Size(120, 21);
            this.TabPage002.Controls.Add(this.TextBox040);
            // CheckBox048
            this.CheckBox048.Name = "CheckBox048";
            this.CheckBox048.Location = new System.Drawing.Point(8, 596);
            this.CheckBox048.Size = new System.Drawing.Size(20, 20);
            this.CheckBox048.Checked = true;
            this.TabPage002.Controls.Add(this.CheckBox048);
            // CheckBox049
            this.CheckBox049.Name = "CheckBox049";
            this.CheckBox049.Location = new System.Drawing.Point(278, 596);
            this.CheckBox049.Size = new System.Drawing.Size(20, 20);
            this.CheckBox049.Checked = true;
            this.TabPage002.Controls.Add(this.CheckBox049);
            // TextBox041
            this.TextBox041.Name = "TextBox041";
            this.TextBox041.Location = new System.Drawing.Point(548, 596);
            this.TextBox041.Size = new System.Drawing.Size(120, 21);
            this.TabPage002.Controls.Add(this.TextBox041);
            // TextBox042
            this.TextBox042.Name = "TextBox042";
            this.TextBox042.Location = new System.Drawing.Point(8, 624);
            this.TextBox042.Size = new System.Drawing.Size(120, 21);
            this.TabPage002.Controls.Add(this.TextBox042);
            // CheckBox050
            this.CheckBox050.Name = "CheckBox050";
            this.CheckBox050.Location = new System.Drawing.Point(278, 624);
            this.CheckBox050.Size = new System.Drawing.Size(20, 20);
            this.CheckBox050.Checked = true;
            this.TabPage002.Controls.Add(this.CheckBox050);
            // TextBox043
            this.TextBox043.Name = "TextBox043";
            this.TextBox043.Location = new System.Drawing.Point(548, 624);
            this.TextBox043.Size = new System.Drawing.Size(120, 21);
            this.TabPage002.Controls.Add(this.TextBox043);
            // CheckBox051
            this.CheckBox051.Name = "CheckBox051";
            this.CheckBox051.Location = new System.Drawing.Point(8, 652);
            this.CheckBox051.Size = new System.Drawing.Size(20, 20);
            this.CheckBox051.Checked = true;
            this.TabPage002.Controls.Add(this.CheckBox051);
            // CheckBox052
            this.CheckBox052.Name = "CheckBox052";
            this.CheckBox052.Location = new System.Drawing.Point(278, 652);
            this.CheckBox052.Size = new System.Drawing.Size(20, 20);
            this.CheckBox052.Checked = true;
            this.TabPage002.Controls.Add(this.CheckBox052);
            // TextBox044
            this.TextBox044.Name = "TextBox044";
            this.TextBox044.Location = new System.Drawing.Point(548, 652);
            this.TextBox044.Size = new System.Drawing.Size(120, 21);
            this.TabPage002.Controls.Add(this.TextBox044);
            // TextBox045
            this.TextBox045.Name = "TextBox045";
            this.TextBox045.Location = new System.Drawing.Point(8, 680);
            this.TextBox045.Size = new System.Drawing.Size(120, 21);
            this.TabPage002.Controls.Add(this.TextBox045);
            // CheckBox053
            this.CheckBox053.Name = "CheckBox053";
            this.CheckBox053.Location = new System.Drawing.Point(278, 680);
            this.CheckBox053.Size = new System.Drawing.Size(20, 20);
            this.CheckBox053.Checked = true;
            this.TabPage002.Controls.Add(this.CheckBox053);
            // CheckBox054
            this.CheckBox054.Name = "CheckBox054";
            this.CheckBox054.Location = new System.Drawing.Point(548, 680);
            this.CheckBox054.Size = new System.Drawing.Size(20, 20);
            this.CheckBox054.Checked = true;
            this.TabPage002.Controls.Add(this.CheckBox054);
            // MaterialCatalog001
            this.MaterialCatalog001.Name = "MaterialCatalog001";
            this.MaterialCatalog001.Location = new System.Drawing.Point(8, 708);
            this.TabPage002.Controls.Add(this.MaterialCatalog001);
            // TextBox046
            this.TextBox046.Name = "TextBox046";
            this.TextBox046.Location = new System.Drawing.Point(278, 708);
            this.TextBox046.Size = new System.Drawing.Size(120, 21);
            this.TabPage002.Controls.Add(this.TextBox046);
            // TextBox047
            this.TextBox047.Name = "TextBox047";
            this.TextBox047.Location = new System.Drawing.Point(548, 708);
            this.TextBox047.Size = new System.Drawing.Size(120, 21);
            this.TabPage002.Controls.Add(this.TextBox047);
            // CheckBox055
            this.CheckBox055.Name = "CheckBox055";
            this.CheckBox055.Location = new System.Drawing.Point(8, 736);
            this.CheckBox055.Size = new System.Drawing.Size(20, 20);
            this.CheckBox055.Checked = true;
            this.TabPage002.Controls.Add(this.CheckBox055);
            // CheckBox056
            this.CheckBox056.Name = "CheckBox056";
            this.CheckBox056.Location = new System.Drawing.Point(278, 736);
            this.CheckBox056.Size = new System.Drawing.Size(20, 20);
            this.CheckBox056.Checked = true;
            this.TabPage002.Controls.Add(this.CheckBox056);
            // MaterialCatalog002
            this.MaterialCatalog002.Name = "MaterialCatalog002";
            this.MaterialCatalog002.Location = new System.Drawing.Point(548, 736);
            this.TabPage002.Controls.Add(this.MaterialCatalog002);
            // Label007
            this.Label007.Name = "Label007";
            this.Label007.Location = new System.Drawing.Point(8, 764);
            this.Label007.AutoSize = true;
            this.TabPage002.Controls.Add(this.Label007);
            // TextBox048
            this.TextBox048.Name = "TextBox048";
            this.TextBox048.Location = new System.Drawing.Point(278, 764);
            this.TextBox048.Size = new System.Drawing.Size(120, 21);
            this.TabPage002.Controls.Add(this.TextBox048);
            // TextBox049
            this.TextBox049.Name = "TextBox049";
            this.TextBox049.Location = new System.Drawing.Point(548, 764);
            this.TextBox049.Size = new System.Drawing.Size(120, 21);
            this.TabPage002.Controls.Add(this.TextBox049);
            // CheckBox057
            this.CheckBox057.Name = "CheckBox057";
            this.CheckBox057.Location = new System.Drawing.Point(8, 792);
            this.CheckBox057.Size = new System.Drawing.Size(20, 20);
            this.CheckBox057.Checked = true;
            this.TabPage002.Controls.Add(this.CheckBox057);
            // CheckBox058
            this.CheckBox058.Name = "CheckBox058";
            this.CheckBox058.Location = new System.Drawing.Point(278, 792);
            this.CheckBox058.Size = new System.Drawing.Size(20, 20);
            this.CheckBox058.Checked = true;
            this.TabPage002.Controls.Add(this.CheckBox058);
            // Label008
            this.Label008.Name = "Label008";
            this.Label008.Location = new System.Drawing.Point(548, 792);
            this.Label008.AutoSize = true;
            this.TabPage002.Controls.Add(this.Label008);
            // Label009
            this.Label009.Name = "Label009";
            this.Label009.Location = new System.Drawing.Point(8, 820);
            this.Label009.AutoSize = true;
            this.TabPage002.Controls.Add(this.Label009);
            // Label010
            this.Label010.Name = "Label010";
            this.Label010.Location = new System.Drawing.Point(278, 820);
            this.Label010.AutoSize = true;
            this.TabPage002.Controls.Add(this.Label010);
            // TextBox050
            this.TextBox050.Name = "TextBox050";
            this.TextBox050.Location = new System.Drawing.Point(548, 820);
            this.TextBox050.Size = new System.Drawing.Size(120, 21);
            this.TabPage002.Controls.Add(this.TextBox050);
            // CheckBox059
            this.CheckBox059.Name = "CheckBox059";
            this.CheckBox059.Location = new System.Drawing.Point(8, 848);
            this.CheckBox059.Size = new System.Drawing.Size(20, 20);
            this.CheckBox059.Checked = true;
            this.TabPage002.Controls.Add(this.CheckBox059);
            // CheckBox060
            this.CheckBox060.Name = "CheckBox060";
            this.CheckBox060.Location = new System.Drawing.Point(278, 848);
            this.CheckBox060.Size = new System.Drawing.Size(20, 20);
            this.CheckBox060.Checked = true;
            this.TabPage002.Controls.Add(this.CheckBox060);
            // TextBox051
            this.TextBox051.Name = "TextBox051";
            this.TextBox051.Location = new System.Drawing.Point(548, 848);
            this.TextBox051.Size = new System.Drawing.Size(120, 21);
            this.TabPage002.Controls.Add(this.TextBox051);
            // TextBox052
            this.TextBox052.Name = "TextBox052";
            this.TextBox052.Location = new System.Drawing.Point(8, 876);
            this.TextBox052.Size = new System.Drawing.Size(120, 21);
            this.TabPage002.Controls.Add(this.TextBox052);
            // CheckBox061
            this.CheckBox061.Name = "CheckBox061";
            this.CheckBox061.Location = new System.Drawing.Point(278, 876);
            this.CheckBox061.Size = new System.Drawing.Size(20, 20);
            this.CheckBox061.Checked = true;
            this.TabPage002.Controls.Add(this.CheckBox061);
            // CheckBox062
            this.CheckBox062.Name = "CheckBox062";
            this.CheckBox062.Location = new System.Drawing.Point(548, 876);
            this.CheckBox062.Size = new System.Drawing.Size(20, 20);
            this.CheckBox062.Checked = true;
            this.TabPage002.Controls.Add(this.CheckBox062);
            // ComboBox001
            this.ComboBox001.Name = "ComboBox001";
            this.ComboBox001.Location = new System.Drawing.Point(8, 904);
            this.ComboBox001.Size = new System.Drawing.Size(120, 21);
            this.ComboBox001.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ComboBox001.Items.AddRange(new object[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" });
            this.TabPage002.Controls.Add(this.ComboBox001);
            // PictureBox005
            this.PictureBox005.Name = "PictureBox005";
            this.PictureBox005.Location = new System.Drawing.Point(278, 904);
            this.TabPage002.Controls.Add(this.PictureBox005);
            // Label011
            this.Label011.Name = "Label011";
            this.Label011.Location = new System.Drawing.Point(548, 904);
            this.Label011.AutoSize = true;
            this.TabPage002.Controls.Add(this.Label011);
            // TextBox053
            this.TextBox053.Location = new System.Drawing.Point(8, 932);
            this.TextBox053.Size = new System.Drawing.Size(120, 21);
            this.TabPage002.Controls.Add(this.TextBox053);
            // TextBox054
            this.TextBox054.Location = new System.Drawing.Point(278, 932);
            this.TextBox054.Size = new System.Drawing.Size(120, 21);
            this.TabPage002.Controls.Add(this.TextBox054);
            // TextBox055
            this.TextBox055.Location = new System.Drawing.Point(548, 932);
            this.TextBox055.Size = new System.Drawing.Size(120, 21);
            this.TabPage002.Controls.Add(this.TextBox055);
            // TextBox056
            this.TextBox056.Location = new System.Drawing.Point(8, 960);
            this.TextBox056.Size = new System.Drawing.Size(120, 21);
            this.TabPage002.Controls.Add(this.TextBox056);
            // TextBox057
            this.TextBox057.Location = new System.Drawing.Point(278, 960);
            this.TextBox057.Size = new System.Drawing.Size(120, 21);
            this.TabPage002.Controls.Add(this.TextBox057);
            // TextBox058
            this.TextBox058.Location = new System.Drawing.Point(548, 960);
            this.TextBox058.Size = new System.Drawing.Size(120, 21);
            this.TabPage002.Controls.Add(this.TextBox058);
            // CheckBox063
            this.CheckBox063.Name = "CheckBox063";
            this.CheckBox063.Location = new System.Drawing.Point(8, 988);
            this.CheckBox063.Size = new System.Drawing.Size(20, 20);
            this.CheckBox063.Checked = true;
            this.TabPage002.Controls.Add(this.CheckBox063);
            // CheckBox064
            this.CheckBox064.Name = "CheckBox064";
            this.CheckBox064.Location = new System.Drawing.Point(278, 988);
            this.CheckBox064.Size = new System.Drawing.Size(20, 20);
            this.CheckBox064.Checked = true;
            this.TabPage002.Controls.Add(this.CheckBox064);
            // CheckBox065
            this.CheckBox065.Name = "CheckBox065";
            this.CheckBox065.Location = new System.Drawing.Point(548, 988);
            this.CheckBox065.Size = new System.Drawing.Size(20, 20);
            this.CheckBox065.Checked = true;
            this.TabPage002.Controls.Add(this.CheckBox065);
            // CheckBox066
            this.CheckBox066.Name = "CheckBox066";
            this.CheckBox066.Location = new System.Drawing.Point(8, 1016);
            this.CheckBox066.Size = new System.Drawing.Size(20, 20);
            this.CheckBox066.Checked = true;
            this.TabPage002.Controls.Add(this.CheckBox066);
            // CheckBox067
            this.CheckBox067.Name = "CheckBox067";
            this.CheckBox067.Location = new System.Drawing.Point(278, 1016);
            this.CheckBox067.Size = new System.Drawing.Size(20, 20);
            this.CheckBox067.Checked = true;
            this.TabPage002.Controls.Add(this.CheckBox067);
            // CheckBox068
            this.CheckBox068.Name = "CheckBox068";
            this.CheckBox068.Location = new System.Drawing.Point(548, 1016);
            this.CheckBox068.Size = new System.Drawing.Size(20, 20);
            this.CheckBox068.Checked = true;
            this.TabPage002.Controls.Add(this.CheckBox068);
            // CheckBox069
            this.CheckBox069.Name = "CheckBox069";
            this.CheckBox069.Location = new System.Drawing.Point(8, 1044);
            this.CheckBox069.Size = new System.Drawing.Size(20, 20);
            this.CheckBox069.Checked = true;
            this.TabPage002.Controls.Add(this.CheckBox069);
            // CheckBox070
            this.CheckBox070.Name = "CheckBox070";
            this.CheckBox070.Location = new System.Drawing.Point(278, 1044);
            this.CheckBox070.Size = new System.Drawing.Size(20, 20);
            this.CheckBox070.Checked = true;
            this.TabPage002.Controls.Add(this.CheckBox070);
            // Label012
            this.Label012.Name = "Label012";
            this.Label012.Location = new System.Drawing.Point(548, 1044);
            this.Label012.AutoSize = true;
            this.TabPage002.Controls.Add(this.Label012);
            // Label013
            this.Label013.Name = "Label013";
            this.Label013.Location = new System.Drawing.Point(8, 1072);
            this.Label013.AutoSize = true;
            this.TabPage002.Controls.Add(this.Label013);
            // ComboBox002
            this.ComboBox002.Name = "ComboBox002";
            this.ComboBox002.Location = new System.Drawing.Point(278, 1072);
            this.ComboBox002.Size = new System.Drawing.Size(120, 21);
            this.ComboBox002.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ComboBox002.Items.AddRange(new object[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" });
            this.TabPage002.Controls.Add(this.ComboBox002);
            // ComboBox003
            this.ComboBox003.Name = "ComboBox003";
            this.ComboBox003.Location = new System.Drawing.Point(548, 1072);
            this.ComboBox003.Size = new System.Drawing.Size(120, 21);
            this.ComboBox003.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ComboBox003.Items.AddRange(new object[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" });
            this.TabPage002.Controls.Add(this.ComboBox003);
            // CheckBox071
            this.CheckBox071.Name = "CheckBox071";
            this.CheckBox071.Location = new System.Drawing.Point(8, 1100);
            this.CheckBox071.Size = new System.Drawing.Size(20, 20);
            this.CheckBox071.Checked = true;
            this.TabPage002.Controls.Add(this.CheckBox071);
            // TabPage003
            this.TabPage003.Name = "TabPage003";
            this.TabPage003.AutoScroll = true;
            this.TabPage003.UseVisualStyleBackColor = true;
            this.MainTabs.Controls.Add(this.TabPage003);
            // Label014
            this.Label014.Name = "Label014";
            this.Label014.Location = new System.Drawing.Point(8, 8);
            this.Label014.AutoSize = true;
            this.TabPage003.Controls.Add(this.Label014);
            // Label015
            this.Label015.Name = "Label015";
            this.Label015.Location = new System.Drawing.Point(278, 8);
            this.Label015.AutoSize = true;
            this.TabPage003.Controls.Add(this.Label015);
            // Label016
            this.Label016.Name = "Label016";
            this.Label016.Location = new System.Drawing.Point(548, 8);
            this.Label016.AutoSize = true;
            this.TabPage003.Controls.Add(this.Label016);
            // Label017
            this.Label017.Name = "Label017";
            this.Label017.Location = new System.Drawing.Point(8, 36);
            this.Label017.AutoSize = true;
            this.TabPage003.Controls.Add(this.Label017);
            // CheckBox072
            this.CheckBox072.Name = "CheckBox072";
            this.CheckBox072.Location = new System.Drawing.Point(278, 36);
            this.CheckBox072.Size = new System.Drawing.Size(20, 20);
            this.CheckBox072.Checked = true;
            this.TabPage003.Controls.Add(this.CheckBox072);
            // CheckBox073
            this.CheckBox073.Name = "CheckBox073";
            this.CheckBox073.Location = new System.Drawing.Point(548, 36);
            this.CheckBox073.Size = new System.Drawing.Size(20, 20);
            this.CheckBox073.Checked = true;
            this.TabPage003.Controls.Add(this.CheckBox073);
            // TextBox059
            this.TextBox059.Name = "TextBox059";
            this.TextBox059.Location = new System.Drawing.Point(8, 64);
            this.TextBox059.Size = new System.Drawing.Size(120, 21);
            this.TabPage003.Controls.Add(this.TextBox059);
            // TextBox060
            this.TextBox060.Name = "TextBox060";
            this.TextBox060.Location = new System.Drawing.Point(278, 64);
            this.TextBox060.Size = new System.Drawing.Size(120, 21);
            this.TabPage003.Controls.Add(this.TextBox060);
            // Label018
            this.Label018.Name = "Label018";
            this.Label018.Location = new System.Drawing.Point(548, 64);
            this.Label018.AutoSize = true;
            this.TabPage003.Controls.Add(this.Label018);
            // Label019
            this.Label019.Name = "Label019";
            this.Label019.Location = new System.Drawing.Point(8, 92);
            this.Label019.AutoSize = true;
            this.TabPage003.Controls.Add(this.Label019);
            // CheckBox074
            this.CheckBox074.Name = "CheckBox074";
            this.CheckBox074.Location = new System.Drawing.Point(278, 92);
            this.CheckBox074.Size = new System.Drawing.Size(20, 20);
            this.CheckBox074.Checked = true;
            this.TabPage003.Controls.Add(this.CheckBox074);
            // CheckBox075
            this.CheckBox075.Name = "CheckBox075";
            this.CheckBox075.Location = new System.Drawing.Point(548, 92);
            this.CheckBox075.Size = new System.Drawing.Size(20, 20);
            this.CheckBox075.Checked = true;
            this.TabPage003.Controls.Add(this.CheckBox075);
            // TextBox061
            this.TextBox061.Name = "TextBox061";
            this.TextBox061.Location = new System.Drawing.Point(8, 120);
            this.TextBox061.Size = new System.Drawing.Size(120, 21);
            this.TabPage003.Controls.Add(this.TextBox061);
            // TextBox062
            this.TextBox062.Name = "TextBox062";
            this.TextBox062.Location = new System.Drawing.Point(278, 120);
            this.TextBox062.Size = new System.Drawing.Size(120, 21);
            this.TabPage003.Controls.Add(this.TextBox062);
            // Label020
            this.Label020.Name = "Label020";
            this.Label020.Location = new System.Drawing.Point(548, 120);
            this.Label020.AutoSize = true;
            this.TabPage003.Controls.Add(this.Label020);
            // Label021
            this.Label021.Name = "Label021";
            this.Label021.Location = new System.Drawing.Point(8, 148);
            this.Label021.AutoSize = true;
            this.TabPage003.Controls.Add(this.Label021);
            // Label022
            this.Label022.Name = "Label022";
            this.Label022.Location = new System.Drawing.Point(278, 148);
            this.Label022.AutoSize = true;
            this.TabPage003.Controls.Add(this.Label022);
            // Label023
            this.Label023.Name = "Label023";
            this.Label023.Location = new System.Drawing.Point(548, 148);
            this.Label023.AutoSize = true;
            this.TabPage003.Controls.Add(this.Label023);
            // Label024
            this.Label024.Name = "Label024";
            this.Label024.Location = new System.Drawing.Point(8, 176);
            this.Label024.AutoSize = true;
            this.TabPage003.Controls.Add(this.Label024);
            // Label025
            this.Label025.Name = "Label025";
            this.Label025.Location = new System.Drawing.Point(278, 176);
            this.Label025.AutoSize = true;
            this.TabPage003.Controls.Add(this.Label025);
            // Label026
            this.Label026.Name = "Label026";
            this.Label026.Location = new System.Drawing.Point(548, 176);
            this.Label026.AutoSize = true;
            this.TabPage003.Controls.Add(this.Label026);
            // Label027
            this.Label027.Name = "Label027";
            this.Label027.Location = new System.Drawing.Point(8, 204);
            this.Label027.AutoSize = true;
            this.TabPage003.Controls.Add(this.Label027);
            // Label028
            this.Label028.Name = "Label028";
            this.Label028.Location = new System.Drawing.Point(278, 204);
            this.Label028.AutoSize = true;
            this.TabPage003.Controls.Add(this.Label028);
            // Label029
            this.Label029.Name = "Label029";
            this.Label029.Location = new System.Drawing.Point(548, 204);
            this.Label029.AutoSize = true;
            this.TabPage003.Controls.Add(this.Label029);
            // CheckBox076
            this.CheckBox076.Name = "CheckBox076";
            this.CheckBox076.Location = new System.Drawing.Point(8, 232);
            this.CheckBox076.Size = new System.Drawing.Size(20, 20);
            this.CheckBox076.Checked = true;
            this.TabPage003.Controls.Add(this.CheckBox076);
            // CheckBox077
            this.CheckBox077.Name = "CheckBox077";
            this.CheckBox077.Location = new System.Drawing.Point(278, 232);
            this.CheckBox077.Size = new System.Drawing.Size(20, 20);
            this.CheckBox077.Checked = true;
            this.TabPage003.Controls.Add(this.CheckBox077);
            // ComboBox004
            this.ComboBox004.Name = "ComboBox004";
            this.ComboBox004.Location = new System.Drawing.Point(548, 232);
            this.ComboBox004.Size = new System.Drawing.Size(120, 21);
            this.ComboBox004.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ComboBox004.Items.AddRange(new object[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" });
            this.TabPage003.Controls.Add(this.ComboBox004);
            // ComboBox005
            this.ComboBox005.Name = "ComboBox005";
            this.ComboBox005.Location = new System.Drawing.Point(8, 260);
            this.ComboBox005.Size = new System.Drawing.Size(120, 21);
            this.ComboBox005.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ComboBox005.Items.AddRange(new object[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" });
            this.TabPage003.Controls.Add(this.ComboBox005);
            // Label030
            this.Label030.Name = "Label030";
            this.Label030.Location = new System.Drawing.Point(278, 260);
            this.Label030.AutoSize = true;
            this.TabPage003.Controls.Add(this.Label030);
            // CheckBox078
            this.CheckBox078.Name = "CheckBox078";
            this.CheckBox078.Location = new System.Drawing.Point(548, 260);
            this.CheckBox078.Size = new System.Drawing.Size(20, 20);
            this.CheckBox078.Checked = true;
            this.TabPage003.Controls.Add(this.CheckBox078);
            // ComboBox006
            this.ComboBox006.Name = "ComboBox006";
            this.ComboBox006.Location = new System.Drawing.Point(8, 288);
            this.ComboBox006.Size = new System.Drawing.Size(120, 21);
            this.ComboBox006.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ComboBox006.Items.AddRange(new object[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" });
            this.TabPage003.Controls.Add(this.ComboBox006);
            // PictureBox006
            this.PictureBox006.Name = "PictureBox006";
            this.PictureBox006.Location = new System.Drawing.Point(278, 288);
            this.TabPage003.Controls.Add(this.PictureBox006);
            // VersionLabel
            this.VersionLabel.Name = "VersionLabel";
            this.VersionLabel.Location = new System.Drawing.Point(548, 288);
            this.VersionLabel.AutoSize = true;
            this.TabPage003.Controls.Add(this.VersionLabel);
            // ImageComboBox001
            this.ImageComboBox001.Name = "ImageComboBox001";
            this.ImageComboBox001.Location = new System.Drawing.Point(8, 316);
            this.ImageComboBox001.Size = new System.Drawing.Size(120, 21);
            this.TabPage003.Controls.Add(this.ImageComboBox001);
            this.ImageList001.ImageSize = new System.Drawing.Size(16, 16);
            for (int i = 0; i < 8; i++) this.ImageList001.Images.Add(new System.Drawing.Bitmap(16, 16));
            // ImageComboBox002
            this.ImageComboBox002.Name = "ImageComboBox002";
            this.ImageComboBox002.Location = new System.Drawing.Point(278, 316);
            this.ImageComboBox002.Size = new System.Drawing.Size(120, 21);
            this.TabPage003.Controls.Add(this.ImageComboBox002);
            this.ImageList002.ImageSize = new System.Drawing.Size(16, 16);
            for (int i = 0; i < 8; i++) this.ImageList002.Images.Add(new System.Drawing.Bitmap(16, 16));
            // ImageComboBox003
            this.ImageComboBox003.Name = "ImageComboBox003";
            this.ImageComboBox003.Location = new System.Drawing.Point(548, 316);
            this.ImageComboBox003.Size = new System.Drawing.Size(120, 21);
            this.TabPage003.Controls.Add(this.ImageComboBox003);
            this.ImageList003.ImageSize = new System.Drawing.Size(16, 16);
            for (int i = 0; i < 8; i++) this.ImageList003.Images.Add(new System.Drawing.Bitmap(16, 16));
            // ImageComboBox004
            this.ImageComboBox004.Name = "ImageComboBox004";
            this.ImageComboBox004.Location = new System.Drawing.Point(8, 344);
            this.ImageComboBox004.Size = new System.Drawing.Size(120, 21);
            this.TabPage003.Controls.Add(this.ImageComboBox004);
            this.ImageList004.ImageSize = new System.Drawing.Size(16, 16);
            for (int i = 0; i < 8; i++) this.ImageList004.Images.Add(new System.Drawing.Bitmap(16, 16));
            // ImageComboBox005
            this.ImageComboBox005.Name = "ImageComboBox005";
            this.ImageComboBox005.Location = new System.Drawing.Point(278, 344);
            this.ImageComboBox005.Size = new System.Drawing.Size(120, 21);
            this.TabPage003.Controls.Add(this.ImageComboBox005);
            // ImageComboBox006
            this.ImageComboBox006.Name = "ImageComboBox006";
            this.ImageComboBox006.Location = new System.Drawing.Point(548, 344);
            this.ImageComboBox006.Size = new System.Drawing.Size(120, 21);
            this.TabPage003.Controls.Add(this.ImageComboBox006);
            this.ImageList005.ImageSize = new System.Drawing.Size(16, 16);
            for (int i = 0; i < 8; i++) this.ImageList005.Images.Add(new System.Drawing.Bitmap(16, 16));
            // ImageComboBox007
            this.ImageComboBox007.Name = "ImageComboBox007";
            this.ImageComboBox007.Location = new System.Drawing.Point(8, 372);
            this.ImageComboBox007.Size = new System.Drawing.Size(120, 21);
            this.TabPage003.Controls.Add(this.ImageComboBox007);
            this.ImageList006.ImageSize = new System.Drawing.Size(16, 16);
            for (int i = 0; i < 8; i++) this.ImageList006.Images.Add(new System.Drawing.Bitmap(16, 16));
            // ImageComboBox008
            this.ImageComboBox008.Name = "ImageComboBox008";
            this.ImageComboBox008.Location = new System.Drawing.Point(278, 372);
            this.ImageComboBox008.Size = new System.Drawing.Size(120, 21);
            this.TabPage003.Controls.Add(this.ImageComboBox008);
            // ImageComboBox009
            this.ImageComboBox009.Name = "ImageComboBox009";
            this.ImageComboBox009.Location = new System.Drawing.Point(548, 372);
            this.ImageComboBox009.Size = new System.Drawing.Size(120, 21);
            this.TabPage003.Controls.Add(this.ImageComboBox009);
            // CheckBox079
            this.CheckBox079.Name = "CheckBox079";
            this.CheckBox079.Location = new System.Drawing.Point(8, 400);
            this.CheckBox079.Size = new System.Drawing.Size(20, 20);
            this.CheckBox079.Checked = true;
            this.TabPage003.Controls.Add(this.CheckBox079);
            // CreatePluginButton
            this.CreatePluginButton.Name = "CreatePluginButton";
            this.CreatePluginButton.Location = new System.Drawing.Point(278, 400);
            this.TabPage003.Controls.Add(this.CreatePluginButton);
            // Label031
            this.Label031.Name = "Label031";
            this.Label031.Location = new System.Drawing.Point(548, 400);
            this.Label031.AutoSize = true;
            this.TabPage003.Controls.Add(this.Label031);
            // CheckBox080
            this.CheckBox080.Name = "CheckBox080";
            this.CheckBox080.Location = new System.Drawing.Point(8, 428);
            this.CheckBox080.Size = new System.Drawing.Size(20, 20);
            this.CheckBox080.Checked = true;
            this.TabPage003.Controls.Add(this.CheckBox080);
            // ComboBox007
            this.ComboBox007.Name = "ComboBox007";
            this.ComboBox007.Location = new System.Drawing.Point(278, 428);
            this.ComboBox007.Size = new System.Drawing.Size(120, 21);
            this.ComboBox007.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ComboBox007.Items.AddRange(new object[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" });
            this.TabPage003.Controls.Add(this.ComboBox007);
            // Label032
            this.Label032.Name = "Label032";
            this.Label032.Location = new System.Drawing.Point(548, 428);
            this.Label032.AutoSize = true;
            this.TabPage003.Controls.Add(this.Label032);
            // TextBox063
            this.TextBox063.Name = "TextBox063";
            this.TextBox063.Location = new System.Drawing.Point(8, 456);
            this.TextBox063.Size = new System.Drawing.Size(120, 21);
            this.TabPage003.Controls.Add(this.TextBox063);
            // CheckBox081
            this.CheckBox081.Name = "CheckBox081";
            this.CheckBox081.Location = new System.Drawing.Point(278, 456);
            this.CheckBox081.Size = new System.Drawing.Size(20, 20);
            this.CheckBox081.Checked = true;
            this.TabPage003.Controls.Add(this.CheckBox081);
            // PictureBox007
            this.PictureBox007.Name = "PictureBox007";
            this.PictureBox007.Location = new System.Drawing.Point(548, 456);
            this.TabPage003.Controls.Add(this.PictureBox007);
            this.ImageList007.ImageSize = new System.Drawing.Size(16, 16);
            for (int i = 0; i < 8; i++) this.ImageList007.Images.Add(new System.Drawing.Bitmap(16, 16));
            this.ImageList008.ImageSize = new System.Drawing.Size(16, 16);
            for (int i = 0; i < 8; i++) this.ImageList008.Images.Add(new System.Drawing.Bitmap(16, 16));
            // TabPage004
            this.TabPage004.Name = "TabPage004";
            this.TabPage004.AutoScroll = true;
            this.TabPage004.UseVisualStyleBackColor = true;
            this.MainTabs.Controls.Add(this.TabPage004);
            // TabPage005
            this.TabPage005.Name = "TabPage005";
            this.TabPage005.AutoScroll = true;
            this.TabPage005.UseVisualStyleBackColor = true;
            this.MainTabs.Controls.Add(this.TabPage005);
            // PictureBox008
            this.PictureBox008.Name = "PictureBox008";
            this.PictureBox008.Location = new System.Drawing.Point(8, 8);
            this.TabPage005.Controls.Add(this.PictureBox008);
            // ImageComboBox010
            this.ImageComboBox010.Name = "ImageComboBox010";
            this.ImageComboBox010.Location = new System.Drawing.Point(278, 8);
            this.ImageComboBox010.Size = new System.Drawing.Size(120, 21);
            this.TabPage005.Controls.Add(this.ImageComboBox010);
            // ImageComboBox011
            this.ImageComboBox011.Name = "ImageComboBox011";
            this.ImageComboBox011.Location = new System.Drawing.Point(548, 8);
            this.ImageComboBox011.Size = new System.Drawing.Size(120, 21);
            this.TabPage005.Controls.Add(this.ImageComboBox011);
            // ImageComboBox012
            this.ImageComboBox012.Name = "ImageComboBox012";
            this.ImageComboBox012.Location = new System.Drawing.Point(8, 36);
            this.ImageComboBox012.Size = new System.Drawing.Size(120, 21);
            this.TabPage005.Controls.Add(this.ImageComboBox012);
            // ImageComboBox013
            this.ImageComboBox013.Name = "ImageComboBox013";
            this.ImageComboBox013.Location = new System.Drawing.Point(278, 36);
            this.ImageComboBox013.Size = new System.Drawing.Size(120, 21);
            this.TabPage005.Controls.Add(this.ImageComboBox013);
            this.ImageList0092.ImageSize = new System.Drawing.Size(16, 16);
            for (int i = 0; i < 8; i++) this.ImageList0092.Images.Add(new System.Drawing.Bitmap(16, 16));
            // ImageComboBox014
            this.ImageComboBox014.Name = "ImageComboBox014";
            this.ImageComboBox014.Location = new System.Drawing.Point(548, 36);
            this.ImageComboBox014.Size = new System.Drawing.Size(120, 21);
            this.TabPage005.Controls.Add(this.ImageComboBox014);
            // ImageComboBox015
            this.ImageComboBox015.Name = "ImageComboBox015";
            this.ImageComboBox015.Location = new System.Drawing.Point(8, 64);
            this.ImageComboBox015.Size = new System.Drawing.Size(120, 21);
            this.TabPage005.Controls.Add(this.ImageComboBox015);
            // ImageComboBox016
            this.ImageComboBox016.Name = "ImageComboBox016";
            this.ImageComboBox016.Location = new System.Drawing.Point(278, 64);
            this.ImageComboBox016.Size = new System.Drawing.Size(120, 21);
            this.TabPage005.Controls.Add(this.ImageComboBox016);
            // ImageComboBox0172
            this.ImageComboBox0172.Name = "ImageComboBox0172";
            this.ImageComboBox0172.Location = new System.Drawing.Point(548, 64);
            this.ImageComboBox0172.Size = new System.Drawing.Size(120, 21);
            this.TabPage005.Controls.Add(this.ImageComboBox0172);
            // ImageComboBox018
            this.ImageComboBox018.Name = "ImageComboBox018";
            this.ImageComboBox018.Location = new System.Drawing.Point(8, 92);
            this.ImageComboBox018.Size = new System.Drawing.Size(120, 21);
            this.TabPage005.Controls.Add(this.ImageComboBox018);
            // PictureBox009
            this.PictureBox009.Name = "PictureBox009";
            this.PictureBox009.Location = new System.Drawing.Point(278, 92);
            this.TabPage005.Controls.Add(this.PictureBox009);
            // CheckBox082
            this.CheckBox082.Name = "CheckBox082";
            this.CheckBox082.Location = new System.Drawing.Point(548, 92);
            this.CheckBox082.Size = new System.Drawing.Size(20, 20);
            this.CheckBox082.Checked = true;
            this.TabPage005.Controls.Add(this.CheckBox082);
            // CheckBox083
            this.CheckBox083.Name = "CheckBox083";
            this.CheckBox083.Location = new System.Drawing.Point(8, 120);
            this.CheckBox083.Size = new System.Drawing.Size(20, 20);
            this.CheckBox083.Checked = true;
            this.TabPage005.Controls.Add(this.CheckBox083);
            // CheckBox084
            this.CheckBox084.Name = "CheckBox084";
            this.CheckBox084.Location = new System.Drawing.Point(278, 120);
            this.CheckBox084.Size = new System.Drawing.Size(20, 20);
            this.CheckBox084.Checked = true;
            this.TabPage005.Controls.Add(this.CheckBox084);
            // CheckBox085
            this.CheckBox085.Name = "CheckBox085";
            this.CheckBox085.Location = new System.Drawing.Point(548, 120);
            this.CheckBox085.Size = new System.Drawing.Size(20, 20);
            this.CheckBox085.Checked = true;
            this.TabPage005.Controls.Add(this.CheckBox085);
            // CheckBox086
            this.CheckBox086.Name = "CheckBox086";
            this.CheckBox086.Location = new System.Drawing.Point(8, 148);
            this.CheckBox086.Size = new System.Drawing.Size(20, 20);
            this.CheckBox086.Checked = true;
            this.TabPage005.Controls.Add(this.CheckBox086);
            // CheckBox087
            this.CheckBox087.Name = "CheckBox087";
            this.CheckBox087.Location = new System.Drawing.Point(278, 148);
            this.CheckBox087.Size = new System.Drawing.Size(20, 20);
            this.CheckBox087.Checked = true;
            this.TabPage005.Controls.Add(this.CheckBox087);
            // Label033
            this.Label033.Name = "Label033";
            this.Label033.Location = new System.Drawing.Point(548, 148);
            this.Label033.AutoSize = true;
            this.TabPage005.Controls.Add(this.Label033);
            // TextBox064
            this.TextBox064.Name = "TextBox064";
            this.TextBox064.Location = new System.Drawing.Point(8, 176);
            this.TextBox064.Size = new System.Drawing.Size(120, 21);
            this.TabPage005.Controls.Add(this.TextBox064);
            // CheckBox088
            this.CheckBox088.Name = "CheckBox088";
            this.CheckBox088.Location = new System.Drawing.Point(278, 176);
            this.CheckBox088.Size = new System.Drawing.Size(20, 20);
            this.CheckBox088.Checked = true;
            this.TabPage005.Controls.Add(this.CheckBox088);
            // TextBox065
            this.TextBox065.Name = "TextBox065";
            this.TextBox065.Location = new System.Drawing.Point(548, 176);
            this.TextBox065.Size = new System.Drawing.Size(120, 21);
            this.TabPage005.Controls.Add(this.TextBox065);
            // CheckBox089
            this.CheckBox089.Name = "CheckBox089";
            this.CheckBox089.Location = new System.Drawing.Point(8, 204);
            this.CheckBox089.Size = new System.Drawing.Size(20, 20);
            this.CheckBox089.Checked = true;
            this.TabPage005.Controls.Add(this.CheckBox089);
            // CheckBox090
            this.CheckBox090.Name = "CheckBox090";
            this.CheckBox090.Location = new System.Drawing.Point(278, 204);
            this.CheckBox090.Size = new System.Drawing.Size(20, 20);
            this.CheckBox090.Checked = true;
            this.TabPage005.Controls.Add(this.CheckBox090);
            // TextBox066
            this.TextBox066.Name = "TextBox066";
            this.TextBox066.Location = new System.Drawing.Point(548, 204);
            this.TextBox066.Size = new System.Drawing.Size(120, 21);
            this.TabPage005.Controls.Add(this.TextBox066);
            // TextBox067
            this.TextBox067.Name = "TextBox067";
            this.TextBox067.Location = new System.Drawing.Point(8, 232);
            this.TextBox067.Size = new System.Drawing.Size(120, 21);
            this.TabPage005.Controls.Add(this.TextBox067);
            // ComboBox008
            this.ComboBox008.Name = "ComboBox008";
            this.ComboBox008.Location = new System.Drawing.Point(278, 232);
            this.ComboBox008.Size = new System.Drawing.Size(120, 21);
            this.ComboBox008.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ComboBox008.Items.AddRange(new object[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" });
            this.TabPage005.Controls.Add(this.ComboBox008);
            // CheckBox091
            this.CheckBox091.Name = "CheckBox091";
            this.CheckBox091.Location = new System.Drawing.Point(548, 232);
            this.CheckBox091.Size = new System.Drawing.Size(20, 20);
            this.CheckBox091.Checked = true;
            this.TabPage005.Controls.Add(this.CheckBox091);
            // CheckBox092
            this.CheckBox092.Name = "CheckBox092";
            this.CheckBox092.Location = new System.Drawing.Point(8, 260);
            this.CheckBox092.Size = new System.Drawing.Size(20, 20);
            this.CheckBox092.Checked = true;
            this.TabPage005.Controls.Add(this.CheckBox092);
            // Label034
            this.Label034.Name = "Label034";
            this.Label034.Location = new System.Drawing.Point(278, 260);
            this.Label034.AutoSize = true;
            this.TabPage005.Controls.Add(this.Label034);
            // TextBox068
            this.TextBox068.Name = "TextBox068";
            this.TextBox068.Location = new System.Drawing.Point(548, 260);
            this.TextBox068.Size = new System.Drawing.Size(120, 21);
            this.TabPage005.Controls.Add(this.TextBox068);
            // CheckBox093
            this.CheckBox093.Name = "CheckBox093";
            this.CheckBox093.Location = new System.Drawing.Point(8, 288);
            this.CheckBox093.Size = new System.Drawing.Size(20, 20);
            this.CheckBox093.Checked = true;
            this.TabPage005.Controls.Add(this.CheckBox093);
            // TextBox069
            this.TextBox069.Name = "TextBox069";
            this.TextBox069.Location = new System.Drawing.Point(278, 288);
            this.TextBox069.Size = new System.Drawing.Size(120, 21);
            this.TabPage005.Controls.Add(this.TextBox069);
            // CheckBox094
            this.CheckBox094.Name = "CheckBox094";
            this.CheckBox094.Location = new System.Drawing.Point(548, 288);
            this.CheckBox094.Size = new System.Drawing.Size(20, 20);
            this.CheckBox094.Checked = true;
            this.TabPage005.Controls.Add(this.CheckBox094);
            // CheckBox095
            this.CheckBox095.Name = "CheckBox095";
            this.CheckBox095.Location = new System.Drawing.Point(8, 316);
            this.CheckBox095.Size = new System.Drawing.Size(20, 20);
            this.CheckBox095.Checked = true;
            this.TabPage005.Controls.Add(this.CheckBox095);
            // TextBox070
            this.TextBox070.Name = "TextBox070";
            this.TextBox070.Location = new System.Drawing.Point(278, 316);
            this.TextBox070.Size = new System.Drawing.Size(120, 21);
            this.TabPage005.Controls.Add(this.TextBox070);
            // TextBox071
            this.TextBox071.Name = "TextBox071";
            this.TextBox071.Location = new System.Drawing.Point(548, 316);
            this.TextBox071.Size = new System.Drawing.Size(120, 21);
            this.TabPage005.Controls.Add(this.TextBox071);
            // ComboBox009
            this.ComboBox009.Name = "ComboBox009";
            this.ComboBox009.Location = new System.Drawing.Point(8, 344);
            this.ComboBox009.Size = new System.Drawing.Size(120, 21);
            this.ComboBox009.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ComboBox009.Items.AddRange(new object[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" });
            this.TabPage005.Controls.Add(this.ComboBox009);
            // CheckBox096
            this.CheckBox096.Name = "CheckBox096";
            this.CheckBox096.Location = new System.Drawing.Point(278, 344);
            this.CheckBox096.Size = new System.Drawing.Size(20, 20);
            this.CheckBox096.Checked = true;
            this.TabPage005.Controls.Add(this.CheckBox096);
            // CheckBox097
            this.CheckBox097.Name = "CheckBox097";
            this.CheckBox097.Location = new System.Drawing.Point(548, 344);
            this.CheckBox097.Size = new System.Drawing.Size(20, 20);
            this.CheckBox097.Checked = true;
            this.TabPage005.Controls.Add(this.CheckBox097);
            // Label035
            this.Label035.Name = "Label035";
            this.Label035.Location = new System.Drawing.Point(8, 372);
            this.Label035.AutoSize = true;
            this.TabPage005.Controls.Add(this.Label035);
            // Label036
            this.Label036.Name = "Label036";
            this.Label036.Location = new System.Drawing.Point(278, 372);
            this.Label036.AutoSize = true;
            this.TabPage005.Controls.Add(this.Label036);
            // Label037
            this.Label037.Name = "Label037";
            this.Label037.Location = new System.Drawing.Point(548, 372);
            this.Label037.AutoSize = true;
            this.TabPage005.Controls.Add(this.Label037);
            // TextBox072
            this.TextBox072.Name = "TextBox072";
            this.TextBox072.Location = new System.Drawing.Point(8, 400);
            this.TextBox072.Size = new System.Drawing.Size(120, 21);
            this.TabPage005.Controls.Add(this.TextBox072);
            // CheckBox098
            this.CheckBox098.Name = "CheckBox098";
            this.CheckBox098.Location = new System.Drawing.Point(278, 400);
            this.CheckBox098.Size = new System.Drawing.Size(20, 20);
            this.CheckBox098.Checked = true;
            this.TabPage005.Controls.Add(this.CheckBox098);
            // Label038
            this.Label038.Name = "Label038";
            this.Label038.Location = new System.Drawing.Point(548, 400);
            this.Label038.AutoSize = true;
            this.TabPage005.Controls.Add(this.Label038);
            // TextBox073
            this.TextBox073.Name = "TextBox073";
            this.TextBox073.Location = new System.Drawing.Point(8, 428);
            this.TextBox073.Size = new System.Drawing.Size(120, 21);
            this.TabPage005.Controls.Add(this.TextBox073);
            // CheckBox099
            this.CheckBox099.Name = "CheckBox099";
            this.CheckBox099.Location = new System.Drawing.Point(278, 428);
            this.CheckBox099.Size = new System.Drawing.Size(20, 20);
            this.CheckBox099.Checked = true;
            this.TabPage005.Controls.Add(this.CheckBox099);
            // Label039
            this.Label039.Name = "Label039";
            this.Label039.Location = new System.Drawing.Point(548, 428);
            this.Label039.AutoSize = true;
            this.TabPage005.Controls.Add(this.Label039);
            // CheckBox100
            this.CheckBox100.Name = "CheckBox100";
            this.CheckBox100.Location = new System.Drawing.Point(8, 456);
            this.CheckBox100.Size = new System.Drawing.Size(20, 20);
            this.CheckBox100.Checked = true;
            this.TabPage005.Controls.Add(this.CheckBox100);
            // TextBox074
            this.TextBox074.Name = "TextBox074";
            this.TextBox074.Location = new System.Drawing.Point(278, 456);
            this.TextBox074.Size = new System.Drawing.Size(120, 21);
            this.TabPage005.Controls.Add(this.TextBox074);
            // TextBox075
            this.TextBox075.Name = "TextBox075";
            this.TextBox075.Location = new System.Drawing.Point(548, 456);
            this.TextBox075.Size = new System.Drawing.Size(120, 21);
            this.TabPage005.Controls.Add(this.TextBox075);
            // ComboBox010
            this.ComboBox010.Name = "ComboBox010";
            this.ComboBox010.Location = new System.Drawing.Point(8, 484);
            this.ComboBox010.Size = new System.Drawing.Size(120, 21);
            this.ComboBox010.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ComboBox010.Items.AddRange(new object[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" });
            this.TabPage005.Controls.Add(this.ComboBox010);
            // CheckBox101
            this.CheckBox101.Name = "CheckBox101";
            this.CheckBox101.Location = new System.Drawing.Point(278, 484);
            this.CheckBox101.Size = new System.Drawing.Size(20, 20);
            this.CheckBox101.Checked = true;
            this.TabPage005.Controls.Add(this.CheckBox101);
            // CheckBox102
            this.CheckBox102.Name = "CheckBox102";
            this.CheckBox102.Location = new System.Drawing.Point(548, 484);
            this.CheckBox102.Size = new System.Drawing.Size(20, 20);
            this.CheckBox102.Checked = true;
            this.TabPage005.Controls.Add(this.CheckBox102);
            // Label040
            this.Label040.Name = "Label040";
            this.Label040.Location = new System.Drawing.Point(8, 512);
            this.Label040.AutoSize = true;
            this.TabPage005.Controls.Add(this.Label040);
            // Label041
            this.Label041.Name = "Label041";
            this.Label041.Location = new System.Drawing.Point(278, 512);
            this.Label041.AutoSize = true;
            this.TabPage005.Controls.Add(this.Label041);
            // CheckBox103
            this.CheckBox103.Name = "CheckBox103";
            this.CheckBox103.Location = new System.Drawing.Point(548, 512);
            this.CheckBox103.Size = new System.Drawing.Size(20, 20);
            this.CheckBox103.Checked = true;
            this.TabPage005.Controls.Add(this.CheckBox103);
            // CheckBox104
            this.CheckBox104.Name = "CheckBox104";
            this.CheckBox104.Location = new System.Drawing.Point(8, 540);
            this.CheckBox104.Size = new System.Drawing.Size(20, 20);
            this.CheckBox104.Checked = true;
            this.TabPage005.Controls.Add(this.CheckBox104);
            // CheckBox105
            this.CheckBox105.Name = "CheckBox105";
            this.CheckBox105.Location = new System.Drawing.Point(278, 540);
            this.CheckBox105.Size = new System.Drawing.Size(20, 20);
            this.CheckBox105.Checked = true;
            this.TabPage005.Controls.Add(this.CheckBox105);
            // Label042
            this.Label042.Name = "Label042";
            this.Label042.Location = new System.Drawing.Point(548, 540);
            this.Label042.AutoSize = true;
            this.TabPage005.Controls.Add(this.Label042);
            // Label043
            this.Label043.Name = "Label043";
            this.Label043.Location = new System.Drawing.Point(8, 568);
            this.Label043.AutoSize = true;
            this.TabPage005.Controls.Add(this.Label043);
            // Label044
            this.Label044.Name = "Label044";
            this.Label044.Location = new System.Drawing.Point(278, 568);
            this.Label044.AutoSize = true;
            this.TabPage005.Controls.Add(this.Label044);
            // TextBox076
            this.TextBox076.Name = "TextBox076";
            this.TextBox076.Location = new System.Drawing.Point(548, 568);
            this.TextBox076.Size = new System.Drawing.Size(120, 21);
            this.TabPage005.Controls.Add(this.TextBox076);
            // CheckBox106
            this.CheckBox106.Name = "CheckBox106";
            this.CheckBox106.Location = new System.Drawing.Point(8, 596);
            this.CheckBox106.Size = new System.Drawing.Size(20, 20);
            this.CheckBox106.Checked = true;
            this.TabPage005.Controls.Add(this.CheckBox106);
            // TextBox077
            this.TextBox077.Name = "TextBox077";
            this.TextBox077.Location = new System.Drawing.Point(278, 596);
            this.TextBox077.Size = new System.Drawing.Size(120, 21);
            this.TabPage005.Controls.Add(this.TextBox077);
            // CheckBox107
            this.CheckBox107.Name = "CheckBox107";
            this.CheckBox107.Location = new System.Drawing.Point(548, 596);
            this.CheckBox107.Size = new System.Drawing.Size(20, 20);
            this.CheckBox107.Checked = true;
            this.TabPage005.Controls.Add(this.CheckBox107);
            // CheckBox108
            this.CheckBox108.Name = "CheckBox108";
            this.CheckBox108.Location = new System.Drawing.Point(8, 624);
            this.CheckBox108.Size = new System.Drawing.Size(20, 20);
            this.CheckBox108.Checked = true;
            this.TabPage005.Controls.Add(this.CheckBox108);
            // TextBox078
            this.TextBox078.Name = "TextBox078";
            this.TextBox078.Location = new System.Drawing.Point(278, 624);
            this.TextBox078.Size = new System.Drawing.Size(120, 21);
            this.TabPage005.Controls.Add(this.TextBox078);
            // TextBox079
            this.TextBox079.Name = "TextBox079";
            this.TextBox079.Location = new System.Drawing.Point(548, 624);
            this.TextBox079.Size = new System.Drawing.Size(120, 21);
            this.TabPage005.Controls.Add(this.TextBox079);
            // ComboBox011
            this.ComboBox011.Name = "ComboBox011";
            this.ComboBox011.Location = new System.Drawing.Point(8, 652);
            this.ComboBox011.Size = new System.Drawing.Size(120, 21);
            this.ComboBox011.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ComboBox011.Items.AddRange(new object[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" });
            this.TabPage005.Controls.Add(this.ComboBox011);
            // CheckBox109
            this.CheckBox109.Name = "CheckBox109";
            this.CheckBox109.Location = new System.Drawing.Point(278, 652);
            this.CheckBox109.Size = new System.Drawing.Size(20, 20);
            this.CheckBox109.Checked = true;
            this.TabPage005.Controls.Add(this.CheckBox109);
            // CheckBox110
            this.CheckBox110.Name = "CheckBox110";
            this.CheckBox110.Location = new System.Drawing.Point(548, 652);
            this.CheckBox110.Size = new System.Drawing.Size(20, 20);
            this.CheckBox110.Checked = true;
            this.TabPage005.Controls.Add(this.CheckBox110);
            // TextBox080
            this.TextBox080.Name = "TextBox080";
            this.TextBox080.Location = new System.Drawing.Point(8, 680);
            this.TextBox080.Size = new System.Drawing.Size(120, 21);
            this.TabPage005.Controls.Add(this.TextBox080);
            // CheckBox111
            this.CheckBox111.Name = "CheckBox111";
            this.CheckBox111.Location = new System.Drawing.Point(278, 680);
            this.CheckBox111.Size = new System.Drawing.Size(20, 20);
            this.CheckBox111.Checked = true;
            this.TabPage005.Controls.Add(this.CheckBox111);
            // TextBox081
            this.TextBox081.Name = "TextBox081";
            this.TextBox081.Location = new System.Drawing.Point(548, 680);
            this.TextBox081.Size = new System.Drawing.Size(120, 21);
            this.TabPage005.Controls.Add(this.TextBox081);
            // CheckBox112
            this.CheckBox112.Name = "CheckBox112";
            this.CheckBox112.Location = new System.Drawing.Point(8, 708);
            this.CheckBox112.Size = new System.Drawing.Size(20, 20);
            this.CheckBox112.Checked = true;
            this.TabPage005.Controls.Add(this.CheckBox112);
            // CheckBox113
            this.CheckBox113.Name = "CheckBox113";
            this.CheckBox113.Location = new System.Drawing.Point(278, 708);
            this.CheckBox113.Size = new System.Drawing.Size(20, 20);
            this.CheckBox113.Checked = true;
            this.TabPage005.Controls.Add(this.CheckBox113);
            // TextBox082
            this.TextBox082.Name = "TextBox082";
            this.TextBox082.Location = new System.Drawing.Point(548, 708);
            this.TextBox082.Size = new System.Drawing.Size(120, 21);
            this.TabPage005.Controls.Add(this.TextBox082);
            // TextBox083
            this.TextBox083.Name = "TextBox083";
            this.TextBox083.Location = new System.Drawing.Point(8, 736);
            this.TextBox083.Size = new System.Drawing.Size(120, 21);
            this.TabPage005.Controls.Add(this.TextBox083);
            // ComboBox012
            this.ComboBox012.Name = "ComboBox012";
            this.ComboBox012.Location = new System.Drawing.Point(278, 736);
            this.ComboBox012.Size = new System.Drawing.Size(120, 21);
            this.ComboBox012.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ComboBox012.Items.AddRange(new object[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" });
            this.TabPage005.Controls.Add(this.ComboBox012);
            // CheckBox114
            this.CheckBox114.Name = "CheckBox114";
            this.CheckBox114.Location = new System.Drawing.Point(548, 736);
            this.CheckBox114.Size = new System.Drawing.Size(20, 20);
            this.CheckBox114.Checked = true;
            this.TabPage005.Controls.Add(this.CheckBox114);
            // CheckBox115
            this.CheckBox115.Name = "CheckBox115";
            this.CheckBox115.Location = new System.Drawing.Point(8, 764);
            this.CheckBox115.Size = new System.Drawing.Size(20, 20);
            this.CheckBox115.Checked = true;
            this.TabPage005.Controls.Add(this.CheckBox115);
            // TextBox084
            this.TextBox084.Name = "TextBox084";
            this.TextBox084.Location = new System.Drawing.Point(278, 764);
            this.TextBox084.Size = new System.Drawing.Size(120, 21);
            this.TabPage005.Controls.Add(this.TextBox084);
            // CheckBox116
            this.CheckBox116.Name = "CheckBox116";
            this.CheckBox116.Location = new System.Drawing.Point(548, 764);
            this.CheckBox116.Size = new System.Drawing.Size(20, 20);
            this.CheckBox116.Checked = true;
            this.TabPage005.Controls.Add(this.CheckBox116);
            // TextBox085
            this.TextBox085.Name = "TextBox085";
            this.TextBox085.Location = new System.Drawing.Point(8, 792);
            this.TextBox085.Size = new System.Drawing.Size(120, 21);
            this.TabPage005.Controls.Add(this.TextBox085);
            // CheckBox117
            this.CheckBox117.Name = "CheckBox117";
            this.CheckBox117.Location = new System.Drawing.Point(278, 792);
            this.CheckBox117.Size = new System.Drawing.Size(20, 20);
            this.CheckBox117.Checked = true;
            this.TabPage005.Controls.Add(this.CheckBox117);
            // CheckBox118
            this.CheckBox118.Name = "CheckBox118";
            this.CheckBox118.Location = new System.Drawing.Point(548, 792);
            this.CheckBox118.Size = new System.Drawing.Size(20, 20);
            this.CheckBox118.Checked = true;
            this.TabPage005.Controls.Add(this.CheckBox118);
            // TextBox086
            this.TextBox086.Name = "TextBox086";
            this.TextBox086.Location = new System.Drawing.Point(8, 820);
            this.TextBox086.Size = new System.Drawing.Size(120, 21);
            this.TabPage005.Controls.Add(this.TextBox086);
            // TextBox087
            this.TextBox087.Name = "TextBox087";
            this.TextBox087.Location = new System.Drawing.Point(278, 820);
            this.TextBox087.Size = new System.Drawing.Size(120, 21);
            this.TabPage005.Controls.Add(this.TextBox087);
            // ComboBox013
            this.ComboBox013.Name = "ComboBox013";
            this.ComboBox013.Location = new System.Drawing.Point(548, 820);
            this.ComboBox013.Size = new System.Drawing.Size(120, 21);
            this.ComboBox013.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ComboBox013.Items.AddRange(new object[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" });
            this.TabPage005.Controls.Add(this.ComboBox013);
            // CheckBox119
            this.CheckBox119.Name = "CheckBox119";
            this.CheckBox119.Location = new System.Drawing.Point(8, 848);
            this.CheckBox119.Size = new System.Drawing.Size(20, 20);
            this.CheckBox119.Checked = true;
            this.TabPage005.Controls.Add(this.CheckBox119);
            // CheckBox120
            this.CheckBox120.Name = "CheckBox120";
            this.CheckBox120.Location = new System.Drawing.Point(278, 848);
            this.CheckBox120.Size = new System.Drawing.Size(20, 20);
            this.CheckBox120.Checked = true;
            this.TabPage005.Controls.Add(this.CheckBox120);
            // TextBox088
            this.TextBox088.Name = "TextBox088";
            this.TextBox088.Location = new System.Drawing.Point(548, 848);
            this.TextBox088.Size = new System.Drawing.Size(120, 21);
            this.TabPage005.Controls.Add(this.TextBox088);
            // CheckBox121
            this.CheckBox121.Name = "CheckBox121";
            this.CheckBox121.Location = new System.Drawing.Point(8, 876);
            this.CheckBox121.Size = new System.Drawing.Size(20, 20);
            this.CheckBox121.Checked = true;
            this.TabPage005.Controls.Add(this.CheckBox121);
            // TextBox089
            this.TextBox089.Name = "TextBox089";
            this.TextBox089.Location = new System.Drawing.Point(278, 876);
            this.TextBox089.Size = new System.Drawing.Size(120, 21);
            this.TabPage005.Controls.Add(this.TextBox089);
            // CheckBox122
            this.CheckBox122.Name = "CheckBox122";
            this.CheckBox122.Location = new System.Drawing.Point(548, 876);
            this.CheckBox122.Size = new System.Drawing.Size(20, 20);
            this.CheckBox122.Checked = true;
            this.TabPage005.Controls.Add(this.CheckBox122);
            // CheckBox123
            this.CheckBox123.Name = "CheckBox123";
            this.CheckBox123.Location = new System.Drawing.Point(8, 904);
            this.CheckBox123.Size = new System.Drawing.Size(20, 20);
            this.CheckBox123.Checked = true;
            this.TabPage005.Controls.Add(this.CheckBox123);
            // TextBox090
            this.TextBox090.Name = "TextBox090";
            this.TextBox090.Location = new System.Drawing.Point(278, 904);
            this.TextBox090.Size = new System.Drawing.Size(120, 21);
            this.TabPage005.Controls.Add(this.TextBox090);
            // TextBox091
            this.TextBox091.Name = "TextBox091";
            this.TextBox091.Location = new System.Drawing.Point(548, 904);
            this.TextBox091.Size = new System.Drawing.Size(120, 21);
            this.TabPage005.Controls.Add(this.TextBox091);
            // ComboBox014
            this.ComboBox014.Name = "ComboBox014";
            this.ComboBox014.Location = new System.Drawing.Point(8, 932);
            this.ComboBox014.Size = new System.Drawing.Size(120, 21);
            this.ComboBox014.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ComboBox014.Items.AddRange(new object[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" });
            this.TabPage005.Controls.Add(this.ComboBox014);
            // CheckBox124
            this.CheckBox124.Name = "CheckBox124";
            this.CheckBox124.Location = new System.Drawing.Point(278, 932);
            this.CheckBox124.Size = new System.Drawing.Size(20, 20);
            this.CheckBox124.Checked = true;
            this.TabPage005.Controls.Add(this.CheckBox124);
            // CheckBox125
            this.CheckBox125.Name = "CheckBox125";
            this.CheckBox125.Location = new System.Drawing.Point(548, 932);
            this.CheckBox125.Size = new System.Drawing.Size(20, 20);
            this.CheckBox125.Checked = true;
            this.TabPage005.Controls.Add(this.CheckBox125);
            // TextBox092
            this.TextBox092.Name = "TextBox092";
            this.TextBox092.Location = new System.Drawing.Point(8, 960);
            this.TextBox092.Size = new System.Drawing.Size(120, 21);
            this.TabPage005.Controls.Add(this.TextBox092);
            // CheckBox126
            this.CheckBox126.Name = "CheckBox126";
            this.CheckBox126.Location = new System.Drawing.Point(278, 960);
            this.CheckBox126.Size = new System.Drawing.Size(20, 20);
            this.CheckBox126.Checked = true;
            this.TabPage005.Controls.Add(this.CheckBox126);
            // TextBox093
            this.TextBox093.Name = "TextBox093";
            this.TextBox093.Location = new System.Drawing.Point(548, 960);
            this.TextBox093.Size = new System.Drawing.Size(120, 21);
            this.TabPage005.Controls.Add(this.TextBox093);
            // CheckBox127
            this.CheckBox127.Name = "CheckBox127";
            this.CheckBox127.Location = new System.Drawing.Point(8, 988);
            this.CheckBox127.Size = new System.Drawing.Size(20, 20);
            this.CheckBox127.Checked = true;
            this.TabPage005.Controls.Add(this.CheckBox127);
            // CheckBox128
            this.CheckBox128.Name = "CheckBox128";
            this.CheckBox128.Location = new System.Drawing.Point(278, 988);
            this.CheckBox128.Size = new System.Drawing.Size(20, 20);
            this.CheckBox128.Checked = true;
            this.TabPage005.Controls.Add(this.CheckBox128);
            // TextBox094
            this.TextBox094.Name = "TextBox094";
            this.TextBox094.Location = new System.Drawing.Point(548, 988);
            this.TextBox094.Size = new System.Drawing.Size(120, 21);
            this.TabPage005.Controls.Add(this.TextBox094);
            // TextBox095
            this.TextBox095.Name = "TextBox095";
            this.TextBox095.Location = new System.Drawing.Point(8, 1016);
            this.TextBox095.Size = new System.Drawing.Size(120, 21);
            this.TabPage005.Controls.Add(this.TextBox095);
            // ComboBox015
            this.ComboBox015.Name = "ComboBox015";
            this.ComboBox015.Location = new System.Drawing.Point(278, 1016);
            this.ComboBox015.Size = new System.Drawing.Size(120, 21);
            this.ComboBox015.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ComboBox015.Items.AddRange(new object[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" });
            this.TabPage005.Controls.Add(this.ComboBox015);
            // CheckBox129
            this.CheckBox129.Name = "CheckBox129";
            this.CheckBox129.Location = new System.Drawing.Point(548, 1016);
            this.CheckBox129.Size = new System.Drawing.Size(20, 20);
            this.CheckBox129.Checked = true;
            this.TabPage005.Controls.Add(this.CheckBox129);
            // CheckBox130
            this.CheckBox130.Name = "CheckBox130";
            this.CheckBox130.Location = new System.Drawing.Point(8, 1044);
            this.CheckBox130.Size = new System.Drawing.Size(20, 20);
            this.CheckBox130.Checked = true;
            this.TabPage005.Controls.Add(this.CheckBox130);
            // TextBox096
            this.TextBox096.Name = "TextBox096";
            this.TextBox096.Location = new System.Drawing.Point(278, 1044);
            this.TextBox096.Size = new System.Drawing.Size(120, 21);
            this.TabPage005.Controls.Add(this.TextBox096);
            // CheckBox131
            this.CheckBox131.Name = "CheckBox131";
            this.CheckBox131.Location = new System.Drawing.Point(548, 1044);
            this.CheckBox131.Size = new System.Drawing.Size(20, 20);
            this.CheckBox131.Checked = true;
            this.TabPage005.Controls.Add(this.CheckBox131);
            // TextBox097
            this.TextBox097.Name = "TextBox097";
            this.TextBox097.Location = new System.Drawing.Point(8, 1072);
            this.TextBox097.Size = new System.Drawing.Size(120, 21);
            this.TabPage005.Controls.Add(this.TextBox097);
            // CheckBox132
            this.CheckBox132.Name = "CheckBox132";
            this.CheckBox132.Location = new System.Drawing.Point(278, 1072);
            this.CheckBox132.Size = new System.Drawing.Size(20, 20);
            this.CheckBox132.Checked = true;
            this.TabPage005.Controls.Add(this.CheckBox132);
            // CheckBox133
            this.CheckBox133.Name = "CheckBox133";
            this.CheckBox133.Location = new System.Drawing.Point(548, 1072);
            this.CheckBox133.Size = new System.Drawing.Size(20, 20);
            this.CheckBox133.Checked = true;
            this.TabPage005.Controls.Add(this.CheckBox133);
            // TextBox098
            this.TextBox098.Name = "TextBox098";
            this.TextBox098.Location = new System.Drawing.Point(8, 1100);
            this.TextBox098.Size = new System.Drawing.Size(120, 21);
            this.TabPage005.Controls.Add(this.TextBox098);
            // TextBox099
            this.TextBox099.Name = "TextBox099";
            this.TextBox099.Location = new System.Drawing.Point(278, 1100);
            this.TextBox099.Size = new System.Drawing.Size(120, 21);
            this.TabPage005.Controls.Add(this.TextBox099);
            // ComboBox016
            this.ComboBox016.Name = "ComboBox016";
            this.ComboBox016.Location = new System.Drawing.Point(548, 1100);
            this.ComboBox016.Size = new System.Drawing.Size(120, 21);
            this.ComboBox016.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ComboBox016.Items.AddRange(new object[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" });
            this.TabPage005.Controls.Add(this.ComboBox016);
            // CheckBox134
            this.CheckBox134.Name = "CheckBox134";
            this.CheckBox134.Location = new System.Drawing.Point(8, 1128);
            this.CheckBox134.Size = new System.Drawing.Size(20, 20);
            this.CheckBox134.Checked = true;
            this.TabPage005.Controls.Add(this.CheckBox134);
            // CheckBox135
            this.CheckBox135.Name = "CheckBox135";
            this.CheckBox135.Location = new System.Drawing.Point(278, 1128);
            this.CheckBox135.Size = new System.Drawing.Size(20, 20);
            this.CheckBox135.Checked = true;
            this.TabPage005.Controls.Add(this.CheckBox135);
            // Label045
            this.Label045.Name = "Label045";
            this.Label045.Location = new System.Drawing.Point(548, 1128);
            this.Label045.AutoSize = true;
            this.TabPage005.Controls.Add(this.Label045);
            // Label046
            this.Label046.Name = "Label046";
            this.Label046.Location = new System.Drawing.Point(8, 1156);
            this.Label046.AutoSize = true;
            this.TabPage005.Controls.Add(this.Label046);
            // Label047
            this.Label047.Name = "Label047";
            this.Label047.Location = new System.Drawing.Point(278, 1156);
            this.Label047.AutoSize = true;
            this.TabPage005.Controls.Add(this.Label047);
            // Label048
            this.Label048.Name = "Label048";
            this.Label048.Location = new System.Drawing.Point(548, 1156);
            this.Label048.AutoSize = true;
            this.TabPage005.Controls.Add(this.Label048);
            // Label049
            this.Label049.Name = "Label049";
            this.Label049.Location = new System.Drawing.Point(8, 1184);
            this.Label049.AutoSize = true;
            this.TabPage005.Controls.Add(this.Label049);
            // Label050
            this.Label050.Name = "Label050";
            this.Label050.Location = new System.Drawing.Point(278, 1184);
            this.Label050.AutoSize = true;
            this.TabPage005.Controls.Add(this.Label050);
            // NumericUpDown001
            this.NumericUpDown001.Name = "NumericUpDown001";
            this.NumericUpDown001.Location = new System.Drawing.Point(548, 1184);
            this.NumericUpDown001.Size = new System.Drawing.Size(120, 21);
            this.NumericUpDown001.Minimum = new decimal(-1000000);
            this.NumericUpDown001.Maximum = new decimal(1000000);
            this.TabPage005.Controls.Add(this.NumericUpDown001);
            // NumericUpDown002
            this.NumericUpDown002.Name = "NumericUpDown002";
            this.NumericUpDown002.Location = new System.Drawing.Point(8, 1212);
            this.NumericUpDown002.Size = new System.Drawing.Size(120, 21);
            this.NumericUpDown002.Minimum = new decimal(-1000000);
            this.NumericUpDown002.Maximum = new decimal(1000000);
            this.TabPage005.Controls.Add(this.NumericUpDown002);
            // NumericUpDown003
            this.NumericUpDown003.Name = "NumericUpDown003";
            this.NumericUpDown003.Location = new System.Drawing.Point(278, 1212);
            this.NumericUpDown003.Size = new System.Drawing.Size(120, 21);
            this.NumericUpDown003.Minimum = new decimal(-1000000);
            this.NumericUpDown003.Maximum = new decimal(1000000);
            this.TabPage005.Controls.Add(this.NumericUpDown003);
            // NumericUpDown004
            this.NumericUpDown004.Name = "NumericUpDown004";
            this.NumericUpDown004.Location = new System.Drawing.Point(548, 1212);
            this.NumericUpDown004.Size = new System.Drawing.Size(120, 21);
            this.NumericUpDown004.Minimum = new decimal(-1000000);
            this.NumericUpDown004.Maximum = new decimal(1000000);
            this.TabPage005.Controls.Add(this.NumericUpDown004);
            // NumericUpDown005
            this.NumericUpDown005.Name = "NumericUpDown005";
            this.NumericUpDown005.Location = new System.Drawing.Point(8, 1240);
            this.NumericUpDown005.Size = new System.Drawing.Size(120, 21);
            this.NumericUpDown005.Minimum = new decimal(-1000000);
            this.NumericUpDown005.Maximum = new decimal(1000000);
            this.TabPage005.Controls.Add(this.NumericUpDown005);
            // NumericUpDown006
            this.NumericUpDown006.Name = "NumericUpDown006";
            this.NumericUpDown006.Location = new System.Drawing.Point(278, 1240);
            this.NumericUpDown006.Size = new System.Drawing.Size(120, 21);
            this.NumericUpDown006.Minimum = new decimal(-1000000);
            this.NumericUpDown006.Maximum = new decimal(1000000);
            this.TabPage005.Controls.Add(this.NumericUpDown006);
            // TabPage006
            this.TabPage006.Name = "TabPage006";
            this.TabPage006.AutoScroll = true;
            this.TabPage006.UseVisualStyleBackColor = true;
            this.MainTabs.Controls.Add(this.TabPage006);
            // NumericUpDown007
            this.NumericUpDown007.Name = "NumericUpDown007";
            this.NumericUpDown007.Location = new System.Drawing.Point(8, 8);
            this.NumericUpDown007.Size = new System.Drawing.Size(120, 21);
            this.NumericUpDown007.Minimum = new decimal(-1000000);
            this.NumericUpDown007.Maximum = new decimal(1000000);
            this.TabPage006.Controls.Add(this.NumericUpDown007);
            // NumericUpDown008
            this.NumericUpDown008.Name = "NumericUpDown008";
            this.NumericUpDown008.Location = new System.Drawing.Point(278, 8);
            this.NumericUpDown008.Size = new System.Drawing.Size(120, 21);
            this.NumericUpDown008.Minimum = new decimal(-1000000);
            this.NumericUpDown008.Maximum = new decimal(1000000);
            this.TabPage006.Controls.Add(this.NumericUpDown008);
            // NumericUpDown009
            this.NumericUpDown009.Name = "NumericUpDown009";
            this.NumericUpDown009.Location = new System.Drawing.Point(548, 8);
            this.NumericUpDown009.Size = new System.Drawing.Size(120, 21);
            this.NumericUpDown009.Minimum = new decimal(-1000000);
            this.NumericUpDown009.Maximum = new decimal(1000000);
            this.TabPage006.Controls.Add(this.NumericUpDown009);
            // CheckBox136
            this.CheckBox136.Name = "CheckBox136";
            this.CheckBox136.Location = new System.Drawing.Point(8, 36);
            this.CheckBox136.Size = new System.Drawing.Size(20, 20);
            this.CheckBox136.Checked = true;
            this.TabPage006.Controls.Add(this.CheckBox136);
            // CheckBox137
            this.CheckBox137.Name = "CheckBox137";
            this.CheckBox137.Location = new System.Drawing.Point(278, 36);
            this.CheckBox137.Size = new System.Drawing.Size(20, 20);
            this.CheckBox137.Checked = true;
            this.TabPage006.Controls.Add(this.CheckBox137);
            // CheckBox138
            this.CheckBox138.Name = "CheckBox138";
            this.CheckBox138.Location = new System.Drawing.Point(548, 36);
            this.CheckBox138.Size = new System.Drawing.Size(20, 20);
            this.CheckBox138.Checked = true;
            this.TabPage006.Controls.Add(this.CheckBox138);
            // CheckBox139
            this.CheckBox139.Name = "CheckBox139";
            this.CheckBox139.Location = new System.Drawing.Point(8, 64);
            this.CheckBox139.Size = new System.Drawing.Size(20, 20);
            this.CheckBox139.Checked = true;
            this.TabPage006.Controls.Add(this.CheckBox139);
            // CheckBox140
            this.CheckBox140.Name = "CheckBox140";
            this.CheckBox140.Location = new System.Drawing.Point(278, 64);
            this.CheckBox140.Size = new System.Drawing.Size(20, 20);
            this.CheckBox140.Checked = true;
            this.TabPage006.Controls.Add(this.CheckBox140);
            // CheckBox141
            this.CheckBox141.Name = "CheckBox141";
            this.CheckBox141.Location = new System.Drawing.Point(548, 64);
            this.CheckBox141.Size = new System.Drawing.Size(20, 20);
            this.CheckBox141.Checked = true;
            this.TabPage006.Controls.Add(this.CheckBox141);
            // CheckBox142
            this.CheckBox142.Name = "CheckBox142";
            this.CheckBox142.Location = new System.Drawing.Point(8, 92);
            this.CheckBox142.Size = new System.Drawing.Size(20, 20);
            this.CheckBox142.Checked = true;
            this.TabPage006.Controls.Add(this.CheckBox142);
            // CheckBox143
            this.CheckBox143.Name = "CheckBox143";
            this.CheckBox143.Location = new System.Drawing.Point(278, 92);
            this.CheckBox143.Size = new System.Drawing.Size(20, 20);
            this.CheckBox143.Checked = true;
            this.TabPage006.Controls.Add(this.CheckBox143);
            // CheckBox144
            this.CheckBox144.Name = "CheckBox144";
            this.CheckBox144.Location = new System.Drawing.Point(548, 92);
            this.CheckBox144.Size = new System.Drawing.Size(20, 20);
            this.CheckBox144.Checked = true;
            this.TabPage006.Controls.Add(this.CheckBox144);
            // ImageComboBox017
            this.ImageComboBox017.Name = "ImageComboBox017";
            this.ImageComboBox017.Location = new System.Drawing.Point(8, 120);
            this.ImageComboBox017.Size = new System.Drawing.Size(120, 21);
            this.TabPage006.Controls.Add(this.ImageComboBox017);
            this.ImageList009.ImageSize = new System.Drawing.Size(16, 16);
            for (int i = 0; i < 8; i++) this.ImageList009.Images.Add(new System.Drawing.Bitmap(16, 16));
            // CheckBox145
            this.CheckBox145.Name = "CheckBox145";
            this.CheckBox145.Location = new System.Drawing.Point(278, 120);
            this.CheckBox145.Size = new System.Drawing.Size(20, 20);
            this.CheckBox145.Checked = true;
            this.TabPage006.Controls.Add(this.CheckBox145);
            // Label051
            this.Label051.Name = "Label051";
            this.Label051.Location = new System.Drawing.Point(548, 120);
            this.Label051.AutoSize = true;
            this.TabPage006.Controls.Add(this.Label051);
            // Label052
            this.Label052.Name = "Label052";
            this.Label052.Location = new System.Drawing.Point(8, 148);
            this.Label052.AutoSize = true;
            this.TabPage006.Controls.Add(this.Label052);
            // Label053
            this.Label053.Name = "Label053";
            this.Label053.Location = new System.Drawing.Point(278, 148);
            this.Label053.AutoSize = true;
            this.TabPage006.Controls.Add(this.Label053);
            // Label054
            this.Label054.Name = "Label054";
            this.Label054.Location = new System.Drawing.Point(548, 148);
            this.Label054.AutoSize = true;
            this.TabPage006.Controls.Add(this.Label054);
            // Label055
            this.Label055.Name = "Label055";
            this.Label055.Location = new System.Drawing.Point(8, 176);
            this.Label055.AutoSize = true;
            this.TabPage006.Controls.Add(this.Label055);
            // Label056
            this.Label056.Name = "Label056";
            this.Label056.Location = new System.Drawing.Point(278, 176);
            this.Label056.AutoSize = true;
            this.TabPage006.Controls.Add(this.Label056);
            // Label057
            this.Label057.Name = "Label057";
            this.Label057.Location = new System.Drawing.Point(548, 176);
            this.Label057.AutoSize = true;
            this.TabPage006.Controls.Add(this.Label057);
            // CheckBox146
            this.CheckBox146.Name = "CheckBox146";
            this.CheckBox146.Location = new System.Drawing.Point(8, 204);
            this.CheckBox146.Size = new System.Drawing.Size(20, 20);
            this.CheckBox146.Checked = true;
            this.TabPage006.Controls.Add(this.CheckBox146);
            // CheckBox147
            this.CheckBox147.Name = "CheckBox147";
            this.CheckBox147.Location = new System.Drawing.Point(278, 204);
            this.CheckBox147.Size = new System.Drawing.Size(20, 20);
            this.CheckBox147.Checked = true;
            this.TabPage006.Controls.Add(this.CheckBox147);
            // CheckBox148
            this.CheckBox148.Name = "CheckBox148";
            this.CheckBox148.Location = new System.Drawing.Point(548, 204);
            this.CheckBox148.Size = new System.Drawing.Size(20, 20);
            this.CheckBox148.Checked = true;
            this.TabPage006.Controls.Add(this.CheckBox148);
            // CheckBox149
            this.CheckBox149.Name = "CheckBox149";
            this.CheckBox149.Location = new System.Drawing.Point(8, 232);
            this.CheckBox149.Size = new System.Drawing.Size(20, 20);
            this.CheckBox149.Checked = true;
            this.TabPage006.Controls.Add(this.CheckBox149);
            // CheckBox150
            this.CheckBox150.Name = "CheckBox150";
            this.CheckBox150.Location = new System.Drawing.Point(278, 232);
            this.CheckBox150.Size = new System.Drawing.Size(20, 20);
            this.CheckBox150.Checked = true;
            this.TabPage006.Controls.Add(this.CheckBox150);
            // CheckBox151
            this.CheckBox151.Name = "CheckBox151";
            this.CheckBox151.Location = new System.Drawing.Point(548, 232);
            this.CheckBox151.Size = new System.Drawing.Size(20, 20);
            this.CheckBox151.Checked = true;
            this.TabPage006.Controls.Add(this.CheckBox151);
            // TextBox100
            this.TextBox100.Name = "TextBox100";
            this.TextBox100.Location = new System.Drawing.Point(8, 260);
            this.TextBox100.Size = new System.Drawing.Size(120, 21);
            this.TabPage006.Controls.Add(this.TextBox100);
            // TextBox101
            this.TextBox101.Name = "TextBox101";
            this.TextBox101.Location = new System.Drawing.Point(278, 260);
            this.TextBox101.Size = new System.Drawing.Size(120, 21);
            this.TabPage006.Controls.Add(this.TextBox101);
            // TextBox102
            this.TextBox102.Name = "TextBox102";
            this.TextBox102.Location = new System.Drawing.Point(548, 260);
            this.TextBox102.Size = new System.Drawing.Size(120, 21);
            this.TabPage006.Controls.Add(this.TextBox102);
            // TextBox103
            this.TextBox103.Name = "TextBox103";
            this.TextBox103.Location = new System.Drawing.Point(8, 288);
            this.TextBox103.Size = new System.Drawing.Size(120, 21);
            this.TabPage006.Controls.Add(this.TextBox103);
            // TextBox104
            this.TextBox104.Name = "TextBox104";
            this.TextBox104.Location = new System.Drawing.Point(278, 288);
            this.TextBox104.Size = new System.Drawing.Size(120, 21);
            this.TabPage006.Controls.Add(this.TextBox104);
            // TextBox105
            this.TextBox105.Name = "TextBox105";
            this.TextBox105.Location = new System.Drawing.Point(548, 288);
            this.TextBox105.Size = new System.Drawing.Size(120, 21);
            this.TabPage006.Controls.Add(this.TextBox105);
            // TextBox106
            this.TextBox106.Name = "TextBox106";
            this.TextBox106.Location = new System.Drawing.Point(8, 316);
            this.TextBox106.Size = new System.Drawing.Size(120, 21);
            this.TabPage006.Controls.Add(this.TextBox106);
            // CheckBox152
            this.CheckBox152.Name = "CheckBox152";
            this.CheckBox152.Location = new System.Drawing.Point(278, 316);
            this.CheckBox152.Size = new System.Drawing.Size(20, 20);
            this.CheckBox152.Checked = true;
            this.TabPage006.Controls.Add(this.CheckBox152);
            // Label058
            this.Label058.Name = "Label058";
            this.Label058.Location = new System.Drawing.Point(548, 316);
            this.Label058.AutoSize = true;
            this.TabPage006.Controls.Add(this.Label058);
            // Button001
            this.Button001.Name = "Button001";
            this.Button001.Location = new System.Drawing.Point(8, 344);
            this.TabPage006.Controls.Add(this.Button001);
            // Button002
            this.Button002.Name = "Button002";
            this.Button002.Location = new System.Drawing.Point(278, 344);
            this.TabPage006.Controls.Add(this.Button002);
            // Button003
            this.Button003.Name = "Button003";
            this.Button003.Location = new System.Drawing.Point(548, 344);
            this.TabPage006.Controls.Add(this.Button003);
            // Label059
            this.Label059.Name = "Label059";
            this.Label059.Location = new System.Drawing.Point(8, 372);
            this.Label059.AutoSize = true;
            this.TabPage006.Controls.Add(this.Label059);
            // Label060
            this.Label060.Name = "Label060";
            this.Label060.Location = new System.Drawing.Point(278, 372);
            this.Label060.AutoSize = true;
            this.TabPage006.Controls.Add(this.Label060);
            // TextBox107
            this.TextBox107.Name = "TextBox107";
            this.TextBox107.Location = new System.Drawing.Point(548, 372);
            this.TextBox107.Size = new System.Drawing.Size(120, 21);
            this.TabPage006.Controls.Add(this.TextBox107);
            // TextBox108
            this.TextBox108.Name = "TextBox108";
            this.TextBox108.Location = new System.Drawing.Point(8, 400);
            this.TextBox108.Size = new System.Drawing.Size(120, 21);
            this.TabPage006.Controls.Add(this.TextBox108);
            // TextBox109
            this.TextBox109.Name = "TextBox109";
            this.TextBox109.Location = new System.Drawing.Point(278, 400);
            this.TextBox109.Size = new System.Drawing.Size(120, 21);
            this.TabPage006.Controls.Add(this.TextBox109);
            // ComboBox017
            this.ComboBox017.Name = "ComboBox017";
            this.ComboBox017.Location = new System.Drawing.Point(548, 400);
            this.ComboBox017.Size = new System.Drawing.Size(120, 21);
            this.ComboBox017.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ComboBox017.Items.AddRange(new object[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" });
            this.TabPage006.Controls.Add(this.ComboBox017);
            // Label061
            this.Label061.Name = "Label061";
            this.Label061.Location = new System.Drawing.Point(8, 428);
            this.Label061.AutoSize = true;
            this.TabPage006.Controls.Add(this.Label061);
            // Label062
            this.Label062.Name = "Label062";
            this.Label062.Location = new System.Drawing.Point(278, 428);
            this.Label062.AutoSize = true;
            this.TabPage006.Controls.Add(this.Label062);
            // CheckBox153
            this.CheckBox153.Name = "CheckBox153";
            this.CheckBox153.Location = new System.Drawing.Point(548, 428);
            this.CheckBox153.Size = new System.Drawing.Size(20, 20);
            this.CheckBox153.Checked = true;
            this.TabPage006.Controls.Add(this.CheckBox153);
            // CheckBox154
            this.CheckBox154.Name = "CheckBox154";
            this.CheckBox154.Location = new System.Drawing.Point(8, 456);
            this.CheckBox154.Size = new System.Drawing.Size(20, 20);
            this.CheckBox154.Checked = true;
            this.TabPage006.Controls.Add(this.CheckBox154);
            // CheckBox155
            this.CheckBox155.Name = "CheckBox155";
            this.CheckBox155.Location = new System.Drawing.Point(278, 456);
            this.CheckBox155.Size = new System.Drawing.Size(20, 20);
            this.CheckBox155.Checked = true;
            this.TabPage006.Controls.Add(this.CheckBox155);
            // CheckBox156
            this.CheckBox156.Name = "CheckBox156";
            this.CheckBox156.Location = new System.Drawing.Point(548, 456);
            this.CheckBox156.Size = new System.Drawing.Size(20, 20);
            this.CheckBox156.Checked = true;
            this.TabPage006.Controls.Add(this.CheckBox156);
            // CheckBox157
            this.CheckBox157.Name = "CheckBox157";
            this.CheckBox157.Location = new System.Drawing.Point(8, 484);
            this.CheckBox157.Size = new System.Drawing.Size(20, 20);
            this.CheckBox157.Checked = true;
            this.TabPage006.Controls.Add(this.CheckBox157);
            // CheckBox158
            this.CheckBox158.Name = "CheckBox158";
            this.CheckBox158.Location = new System.Drawing.Point(278, 484);
            this.CheckBox158.Size = new System.Drawing.Size(20, 20);
            this.CheckBox158.Checked = true;
            this.TabPage006.Controls.Add(this.CheckBox158);
            // CheckBox159
            this.CheckBox159.Name = "CheckBox159";
            this.CheckBox159.Location = new System.Drawing.Point(548, 484);
            this.CheckBox159.Size = new System.Drawing.Size(20, 20);
            this.CheckBox159.Checked = true;
            this.TabPage006.Controls.Add(this.CheckBox159);
            // Label063
            this.Label063.Name = "Label063";
            this.Label063.Location = new System.Drawing.Point(8, 512);
            this.Label063.AutoSize = true;
            this.TabPage006.Controls.Add(this.Label063);
            // Button004
            this.Button004.Name = "Button004";
            this.Button004.Location = new System.Drawing.Point(278, 512);
            this.TabPage006.Controls.Add(this.Button004);
            // TextBox110
            this.TextBox110.Name = "TextBox110";
            this.TextBox110.Location = new System.Drawing.Point(548, 512);
            this.TextBox110.Size = new System.Drawing.Size(120, 21);
            this.TabPage006.Controls.Add(this.TextBox110);
            // Label064
            this.Label064.Name = "Label064";
            this.Label064.Location = new System.Drawing.Point(8, 540);
            this.Label064.AutoSize = true;
            this.TabPage006.Controls.Add(this.Label064);
            // TextBox111
            this.TextBox111.Name = "TextBox111";
            this.TextBox111.Location = new System.Drawing.Point(278, 540);
            this.TextBox111.Size = new System.Drawing.Size(120, 21);
            this.TabPage006.Controls.Add(this.TextBox111);
            // Label065
            this.Label065.Name = "Label065";
            this.Label065.Location = new System.Drawing.Point(548, 540);
            this.Label065.AutoSize = true;
            this.TabPage006.Controls.Add(this.Label065);
            // TextBox112
            this.TextBox112.Name = "TextBox112";
            this.TextBox112.Location = new System.Drawing.Point(8, 568);
            this.TextBox112.Size = new System.Drawing.Size(120, 21);
            this.TabPage006.Controls.Add(this.TextBox112);
            // TabPage007
            this.TabPage007.Name = "TabPage007";
            this.TabPage007.AutoScroll = true;
            this.TabPage007.UseVisualStyleBackColor = true;
            this.MainTabs.Controls.Add(this.TabPage007);
            // SeparatorLine002
            this.SeparatorLine002.Name = "SeparatorLine002";
            this.SeparatorLine002.Location = new System.Drawing.Point(8, 8);
            this.SeparatorLine002.Size = new System.Drawing.Size(780, 2);
            this.TabPage007.Controls.Add(this.SeparatorLine002);
            // GroupBox001
            this.GroupBox001.Name = "GroupBox001";
            this.GroupBox001.Location = new System.Drawing.Point(278, 8);
            this.TabPage007.Controls.Add(this.GroupBox001);
            // Label066
            this.Label066.Name = "Label066";
            this.Label066.Location = new System.Drawing.Point(548, 8);
            this.Label066.AutoSize = true;
            this.TabPage007.Controls.Add(this.Label066);
            // Label067
            this.Label067.Name = "Label067";
            this.Label067.Location = new System.Drawing.Point(8, 36);
            this.Label067.AutoSize = true;
            this.TabPage007.Controls.Add(this.Label067);
            // CheckBox160
            this.CheckBox160.Name = "CheckBox160";
            this.CheckBox160.Location = new System.Drawing.Point(278, 36);
            this.CheckBox160.Size = new System.Drawing.Size(20, 20);
            this.CheckBox160.Checked = true;
            this.TabPage007.Controls.Add(this.CheckBox160);
            // ComboBox018
            this.ComboBox018.Name = "ComboBox018";
            this.ComboBox018.Location = new System.Drawing.Point(548, 36);
            this.ComboBox018.Size = new System.Drawing.Size(120, 21);
            this.ComboBox018.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ComboBox018.Items.AddRange(new object[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" });
            this.TabPage007.Controls.Add(this.ComboBox018);
            this.TextBox053.Name = ResourceStringLoader.LookUpString(28219) + 1;
            this.TextBox054.Name = ResourceStringLoader.LookUpString(28219) + 2;
            this.TextBox055.Name = ResourceStringLoader.LookUpString(28219) + 3;
            this.TextBox056.Name = ResourceStringLoader.LookUpString(28219) + 4;
            this.TextBox057.Name = ResourceStringLoader.LookUpString(28219) + 5;
            this.TextBox058.Name = ResourceStringLoader.LookUpString(28219) + 6;
            this.Button001.Name = "Button001" + ResourceStringLoader.LookUpString(28203);
            this.ImageComboBox001.ImageList = this.ImageList001;
            this.ImageComboBox002.ImageList = this.ImageList002;
            this.ImageComboBox003.ImageList = this.ImageList003;
            this.ImageComboBox004.ImageList = this.ImageList004;
            this.ImageComboBox005.ImageList = this.ImageList005;
            this.ImageComboBox006.ImageList = this.ImageList006;
            this.ImageComboBox007.ImageList = this.ImageList007;
            this.ImageComboBox008.ImageList = this.ImageList008;
            this.ImageComboBox009.ImageList = this.ImageList0092;
            this.ImageComboBox010.ImageList = this.ImageList009;
            this.ImageComboBox011.ImageList = this.ImageList001;
            this.ImageComboBox012.ImageList = this.ImageList002;
            this.ImageComboBox013.ImageList = this.ImageList003;
            this.ImageComboBox014.ImageList = this.ImageList004;
            this.ImageComboBox015.ImageList = this.ImageList005;
            this.ImageComboBox016.ImageList = this.ImageList006;
            this.ImageComboBox0172.ImageList = this.ImageList007;
            this.ImageComboBox018.ImageList = this.ImageList008;
            this.ImageComboBox017.ImageList = this.ImageList0092;
            this.structuresExtender.SetAttributeName(this.TextBox001, "TypeDistance");
            this.structuresExtender.SetAttributeTypeName(this.TextBox001, "Distance");
            this.structuresExtender.SetAttributeName(this.TextBox002, "DepthOffset");
            this.structuresExtender.SetAttributeTypeName(this.TextBox002, "Distance");
            this.structuresExtender.SetAttributeName(this.TextBox003, "UpperLength");
            this.structuresExtender.SetAttributeTypeName(this.TextBox003, "Distance");
            this.structuresExtender.SetAttributeName(this.TextBox004, "UpperWidth");
            this.structuresExtender.SetAttributeTypeName(this.TextBox004, "Distance");
            this.structuresExtender.SetAttributeName(this.TextBox005, "UpperHeight");
            this.structuresExtender.SetAttributeTypeName(this.TextBox005, "Distance");
            this.structuresExtender.SetAttributeName(this.TextBox006, "BrickPartLength1");
            this.structuresExtender.SetAttributeTypeName(this.TextBox006, "Distance");
            this.structuresExtender.SetAttributeName(this.TextBox007, "RightTopPart");
            this.structuresExtender.SetAttributeTypeName(this.TextBox007, "Distance");
            this.structuresExtender.SetAttributeName(this.TextBox008, "BrickNameTop");
            this.structuresExtender.SetAttributeTypeName(this.TextBox008, "String");
            this.structuresExtender.SetAttributeName(this.TextBox009, "CorBrickNameTop");
            this.structuresExtender.SetAttributeTypeName(this.TextBox009, "String");
            this.structuresExtender.SetAttributeName(this.TextBox010, "BottomLength");
            this.structuresExtender.SetAttributeTypeName(this.TextBox010, "Distance");
            this.structuresExtender.SetAttributeName(this.TextBox011, "BottomWidth");
            this.structuresExtender.SetAttributeTypeName(this.TextBox011, "Distance");
            this.structuresExtender.SetAttributeName(this.TextBox012, "BottomHeight");
            this.structuresExtender.SetAttributeTypeName(this.TextBox012, "Distance");
            this.structuresExtender.SetAttributeName(this.TextBox013, "BrickPartLength2");
            this.structuresExtender.SetAttributeTypeName(this.TextBox013, "Distance");
            this.structuresExtender.SetAttributeName(this.TextBox014, "RightBottPart");
            this.structuresExtender.SetAttributeTypeName(this.TextBox014, "Distance");
            this.structuresExtender.SetAttributeName(this.TextBox015, "BrickNameBottom");
            this.structuresExtender.SetAttributeTypeName(this.TextBox015, "String");
            this.structuresExtender.SetAttributeName(this.TextBox016, "CorBrickNameBot");
            this.structuresExtender.SetAttributeTypeName(this.TextBox016, "String");
            this.structuresExtender.SetAttributeName(this.TextBox017, "ShorterFirst");
            this.structuresExtender.SetAttributeTypeName(this.TextBox017, "Distance");
            this.structuresExtender.SetAttributeName(this.TextBox018, "ShorterLast");
            this.structuresExtender.SetAttributeTypeName(this.TextBox018, "Distance");
            this.structuresExtender.SetAttributeName(this.TextBox019, "BrickThick");
            this.structuresExtender.SetAttributeTypeName(this.TextBox019, "Distance");
            this.structuresExtender.SetAttributeName(this.TextBox020, "OffsetWallLeft");
            this.structuresExtender.SetAttributeTypeName(this.TextBox020, "Distance");
            this.structuresExtender.SetAttributeName(this.TextBox021, "OffsetWallRight");
            this.structuresExtender.SetAttributeTypeName(this.TextBox021, "Distance");
            this.structuresExtender.SetAttributeName(this.TextBox022, "OffsetWallUp");
            this.structuresExtender.SetAttributeTypeName(this.TextBox022, "Distance");
            this.structuresExtender.SetAttributeName(this.TextBox023, "OffsetWallDown");
            this.structuresExtender.SetAttributeTypeName(this.TextBox023, "Distance");
            this.structuresExtender.SetAttributeName(this.TextBox024, "OffsetOpeningLeft");
            this.structuresExtender.SetAttributeTypeName(this.TextBox024, "Distance");
            this.structuresExtender.SetAttributeName(this.TextBox025, "OffsetOpeningRight");
            this.structuresExtender.SetAttributeTypeName(this.TextBox025, "Distance");
            this.structuresExtender.SetAttributeName(this.ScanPositionTextBox, "ScanPosition");
            this.structuresExtender.SetAttributeTypeName(this.ScanPositionTextBox, "Distance");
            this.structuresExtender.SetAttributeName(this.TextBox026, "OffsetOpeningUp");
            this.structuresExtender.SetAttributeTypeName(this.TextBox026, "Distance");
            this.structuresExtender.SetAttributeName(this.TextBox027, "OffsetOpeningDown");
            this.structuresExtender.SetAttributeTypeName(this.TextBox027, "Distance");
            this.structuresExtender.SetAttributeName(this.TextBox028, "MortarHeight1");
            this.structuresExtender.SetAttributeTypeName(this.TextBox028, "Distance");
            this.structuresExtender.SetAttributeName(this.TextBox029, "MortarWidth1");
            this.structuresExtender.SetAttributeTypeName(this.TextBox029, "Distance");
            this.structuresExtender.SetAttributeName(this.TextBox030, "MortarHeight2");
            this.structuresExtender.SetAttributeTypeName(this.TextBox030, "Distance");
            this.structuresExtender.SetAttributeName(this.TextBox031, "MortarWidth2");
            this.structuresExtender.SetAttributeTypeName(this.TextBox031, "Distance");
            this.structuresExtender.SetAttributeName(this.TextBox032, "OutSecVerMALeft");
            this.structuresExtender.SetAttributeTypeName(this.TextBox032, "Distance");
            this.structuresExtender.SetAttributeName(this.TextBox033, "OutSecHorMTTop");
            this.structuresExtender.SetAttributeTypeName(this.TextBox033, "Distance");
            this.structuresExtender.SetAttributeName(this.TextBox034, "OutVerMALeft");
            this.structuresExtender.SetAttributeTypeName(this.TextBox034, "Distance");
            this.structuresExtender.SetAttributeName(this.TextBox035, "OutInclinedLine");
            this.structuresExtender.SetAttributeTypeName(this.TextBox035, "Distance");
            this.structuresExtender.SetAttributeName(this.TextBox036, "OutHorMTTop");
            this.structuresExtender.SetAttributeTypeName(this.TextBox036, "Distance");
            this.structuresExtender.SetAttributeName(this.TextBox037, "OutVerMARight");
            this.structuresExtender.SetAttributeTypeName(this.TextBox037, "Distance");
            this.structuresExtender.SetAttributeName(this.TextBox038, "OutSecHorMTBottom");
            this.structuresExtender.SetAttributeTypeName(this.TextBox038, "Distance");
            this.structuresExtender.SetAttributeName(this.TextBox039, "OutHorMTBottom");
            this.structuresExtender.SetAttributeTypeName(this.TextBox039, "Distance");
            this.structuresExtender.SetAttributeName(this.TextBox040, "OutSecVerMARight");
            this.structuresExtender.SetAttributeTypeName(this.TextBox040, "Distance");
            this.structuresExtender.SetAttributeName(this.TextBox041, "OFF7");
            this.structuresExtender.SetAttributeTypeName(this.TextBox041, "Distance");
            this.structuresExtender.SetAttributeName(this.TextBox042, "OFF8");
            this.structuresExtender.SetAttributeTypeName(this.TextBox042, "Distance");
            this.structuresExtender.SetAttributeName(this.TextBox043, "OFF9");
            this.structuresExtender.SetAttributeTypeName(this.TextBox043, "Distance");
            this.structuresExtender.SetAttributeName(this.TextBox044, "OFF10");
            this.structuresExtender.SetAttributeTypeName(this.TextBox044, "Distance");
            this.structuresExtender.SetAttributeName(this.TextBox045, "HorOpAtBottom");
            this.structuresExtender.SetAttributeTypeName(this.TextBox045, "String");
            this.structuresExtender.SetAttributeName(this.TextBox046, "UpperMaterial");
            this.structuresExtender.SetAttributeTypeName(this.TextBox046, "String");
            this.structuresExtender.SetAttributeName(this.TextBox047, "UpperClass");
            this.structuresExtender.SetAttributeTypeName(this.TextBox047, "String");
            this.structuresExtender.SetAttributeName(this.TextBox048, "BottomMaterial");
            this.structuresExtender.SetAttributeTypeName(this.TextBox048, "String");
            this.structuresExtender.SetAttributeName(this.TextBox049, "BottomClass");
            this.structuresExtender.SetAttributeTypeName(this.TextBox049, "String");
            this.structuresExtender.SetAttributeName(this.TextBox050, "HorOpAtTop");
            this.structuresExtender.SetAttributeTypeName(this.TextBox050, "String");
            this.structuresExtender.SetAttributeName(this.TextBox051, "VerOpAtLeft");
            this.structuresExtender.SetAttributeTypeName(this.TextBox051, "String");
            this.structuresExtender.SetAttributeName(this.TextBox052, "VerOpAtRight");
            this.structuresExtender.SetAttributeTypeName(this.TextBox052, "String");
            this.structuresExtender.SetAttributeName(this.ComboBox001, "KindOfSurface");
            this.structuresExtender.SetAttributeTypeName(this.ComboBox001, "Integer");
            this.structuresExtender.SetAttributeName(this.TextBox053, "BrickUpLengthA");
            this.structuresExtender.SetAttributeTypeName(this.TextBox053, "Distance");
            this.structuresExtender.SetAttributeName(this.TextBox054, "BrickUpLengthB");
            this.structuresExtender.SetAttributeTypeName(this.TextBox054, "Distance");
            this.structuresExtender.SetAttributeName(this.TextBox055, "BrickUpLengthC");
            this.structuresExtender.SetAttributeTypeName(this.TextBox055, "Distance");
            this.structuresExtender.SetAttributeName(this.TextBox056, "BrickUpLengthD");
            this.structuresExtender.SetAttributeTypeName(this.TextBox056, "Distance");
            this.structuresExtender.SetAttributeName(this.TextBox057, "BrickUpLengthE");
            this.structuresExtender.SetAttributeTypeName(this.TextBox057, "Distance");
            this.structuresExtender.SetAttributeName(this.TextBox058, "BrickUpLengthF");
            this.structuresExtender.SetAttributeTypeName(this.TextBox058, "Distance");
            this.structuresExtender.SetAttributeName(this.ComboBox002, "CornerTypeBrick");
            this.structuresExtender.SetAttributeTypeName(this.ComboBox002, "Integer");
            this.structuresExtender.SetAttributeName(this.ComboBox003, "AddBrickCombo");
            this.structuresExtender.SetAttributeTypeName(this.ComboBox003, "Integer");
            this.structuresExtender.SetAttributeName(this.TextBox059, "InclinedLineInOp");
            this.structuresExtender.SetAttributeTypeName(this.TextBox059, "Distance");
            this.structuresExtender.SetAttributeName(this.TextBox060, "DoorBottLeft");
            this.structuresExtender.SetAttributeTypeName(this.TextBox060, "String");
            this.structuresExtender.SetAttributeName(this.TextBox061, "DoorBottRight");
            this.structuresExtender.SetAttributeTypeName(this.TextBox061, "String");
            this.structuresExtender.SetAttributeName(this.TextBox062, "DoorTop");
            this.structuresExtender.SetAttributeTypeName(this.TextBox062, "String");
            this.structuresExtender.SetAttributeName(this.ComboBox004, "AdjustMortarTop");
            this.structuresExtender.SetAttributeTypeName(this.ComboBox004, "Integer");
            this.structuresExtender.SetAttributeName(this.ComboBox005, "BrickOrientation");
            this.structuresExtender.SetAttributeTypeName(this.ComboBox005, "Integer");
            this.structuresExtender.SetAttributeName(this.ComboBox006, "BrickCorner");
            this.structuresExtender.SetAttributeTypeName(this.ComboBox006, "Integer");
            this.structuresExtender.SetAttributeName(this.ImageComboBox001, "ScanCombo");
            this.structuresExtender.SetAttributeTypeName(this.ImageComboBox001, "Integer");
            this.structuresExtender.SetAttributeName(this.ImageComboBox002, "BrickPosition");
            this.structuresExtender.SetAttributeTypeName(this.ImageComboBox002, "Integer");
            this.structuresExtender.SetAttributeName(this.ImageComboBox003, "CutOutBricks");
            this.structuresExtender.SetAttributeTypeName(this.ImageComboBox003, "Integer");
            this.structuresExtender.SetAttributeName(this.ImageComboBox004, "BrickType2");
            this.structuresExtender.SetAttributeTypeName(this.ImageComboBox004, "Integer");
            this.structuresExtender.SetAttributeName(this.ImageComboBox005, "LeftBotCoComBox");
            this.structuresExtender.SetAttributeTypeName(this.ImageComboBox005, "Integer");
            this.structuresExtender.SetAttributeName(this.ImageComboBox006, "RiBotCoComBox");
            this.structuresExtender.SetAttributeTypeName(this.ImageComboBox006, "Integer");
            this.structuresExtender.SetAttributeName(this.ImageComboBox007, "TopSurfaceTrName");
            this.structuresExtender.SetAttributeTypeName(this.ImageComboBox007, "Integer");
            this.structuresExtender.SetAttributeName(this.ImageComboBox008, "BrickType1");
            this.structuresExtender.SetAttributeTypeName(this.ImageComboBox008, "Integer");
            this.structuresExtender.SetAttributeName(this.ImageComboBox009, "CalcSurfCombo1");
            this.structuresExtender.SetAttributeTypeName(this.ImageComboBox009, "Integer");
            this.structuresExtender.SetAttributeName(this.ComboBox007, "BotSurfaceTrName");
            this.structuresExtender.SetAttributeTypeName(this.ComboBox007, "Integer");
            this.structuresExtender.SetAttributeName(this.TextBox063, "CoTopLWidth");
            this.structuresExtender.SetAttributeTypeName(this.TextBox063, "Distance");
            this.structuresExtender.SetAttributeName(this.ImageComboBox010, "CalcSurfCombo2");
            this.structuresExtender.SetAttributeTypeName(this.ImageComboBox010, "Integer");
            this.structuresExtender.SetAttributeName(this.ImageComboBox011, "SoldierDType1");
            this.structuresExtender.SetAttributeTypeName(this.ImageComboBox011, "Integer");
            this.structuresExtender.SetAttributeName(this.ImageComboBox012, "SoldierDef1");
            this.structuresExtender.SetAttributeTypeName(this.ImageComboBox012, "Integer");
            this.structuresExtender.SetAttributeName(this.ImageComboBox013, "SoldierDType2");
            this.structuresExtender.SetAttributeTypeName(this.ImageComboBox013, "Integer");
            this.structuresExtender.SetAttributeName(this.ImageComboBox014, "SoldierDef2");
            this.structuresExtender.SetAttributeTypeName(this.ImageComboBox014, "Integer");
            this.structuresExtender.SetAttributeName(this.ImageComboBox015, "SoldierDType3");
            this.structuresExtender.SetAttributeTypeName(this.ImageComboBox015, "Integer");
            this.structuresExtender.SetAttributeName(this.ImageComboBox016, "SoldierDef3");
            this.structuresExtender.SetAttributeTypeName(this.ImageComboBox016, "Integer");
            this.structuresExtender.SetAttributeName(this.ImageComboBox0172, "SoldierWType1T");
            this.structuresExtender.SetAttributeTypeName(this.ImageComboBox0172, "Integer");
            this.structuresExtender.SetAttributeName(this.ImageComboBox018, "SoldierDef4");
            this.structuresExtender.SetAttributeTypeName(this.ImageComboBox018, "Integer");
            this.structuresExtender.SetAttributeName(this.TextBox064, "CoBotLWidth");
            this.structuresExtender.SetAttributeTypeName(this.TextBox064, "Distance");
            this.structuresExtender.SetAttributeName(this.TextBox065, "CoBotRWidth");
            this.structuresExtender.SetAttributeTypeName(this.TextBox065, "Distance");
            this.structuresExtender.SetAttributeName(this.TextBox066, "TopTypeSurfaceName");
            this.structuresExtender.SetAttributeTypeName(this.TextBox066, "String");
            this.structuresExtender.SetAttributeName(this.TextBox067, "TopTileColor");
            this.structuresExtender.SetAttributeTypeName(this.TextBox067, "String");
            this.structuresExtender.SetAttributeName(this.ComboBox008, "SoldierWType1B");
            this.structuresExtender.SetAttributeTypeName(this.ComboBox008, "Integer");
            this.structuresExtender.SetAttributeName(this.TextBox068, "TopMortarColor");
            this.structuresExtender.SetAttributeTypeName(this.TextBox068, "String");
            this.structuresExtender.SetAttributeName(this.TextBox069, "BotTypeSurfaceName");
            this.structuresExtender.SetAttributeTypeName(this.TextBox069, "String");
            this.structuresExtender.SetAttributeName(this.TextBox070, "BotTileColor");
            this.structuresExtender.SetAttributeTypeName(this.TextBox070, "String");
            this.structuresExtender.SetAttributeName(this.TextBox071, "BotMortarColor");
            this.structuresExtender.SetAttributeTypeName(this.TextBox071, "String");
            this.structuresExtender.SetAttributeName(this.ComboBox009, "SoldierDef5");
            this.structuresExtender.SetAttributeTypeName(this.ComboBox009, "Integer");
            this.structuresExtender.SetAttributeName(this.TextBox072, "DefValue1");
            this.structuresExtender.SetAttributeTypeName(this.TextBox072, "Distance");
            this.structuresExtender.SetAttributeName(this.TextBox073, "BrickClass1");
            this.structuresExtender.SetAttributeTypeName(this.TextBox073, "String");
            this.structuresExtender.SetAttributeName(this.TextBox074, "BrickName1");
            this.structuresExtender.SetAttributeTypeName(this.TextBox074, "String");
            this.structuresExtender.SetAttributeName(this.TextBox075, "MortarMinWidth1");
            this.structuresExtender.SetAttributeTypeName(this.TextBox075, "Distance");
            this.structuresExtender.SetAttributeName(this.ComboBox010, "SoldierWType2T");
            this.structuresExtender.SetAttributeTypeName(this.ComboBox010, "Integer");
            this.structuresExtender.SetAttributeName(this.TextBox076, "DefValue2");
            this.structuresExtender.SetAttributeTypeName(this.TextBox076, "Distance");
            this.structuresExtender.SetAttributeName(this.TextBox077, "BrickClass2");
            this.structuresExtender.SetAttributeTypeName(this.TextBox077, "String");
            this.structuresExtender.SetAttributeName(this.TextBox078, "BrickName2");
            this.structuresExtender.SetAttributeTypeName(this.TextBox078, "String");
            this.structuresExtender.SetAttributeName(this.TextBox079, "MortarMinWidth2");
            this.structuresExtender.SetAttributeTypeName(this.TextBox079, "Distance");
            this.structuresExtender.SetAttributeName(this.ComboBox011, "SoldierDef6");
            this.structuresExtender.SetAttributeTypeName(this.ComboBox011, "Integer");
            this.structuresExtender.SetAttributeName(this.TextBox080, "DefValue3");
            this.structuresExtender.SetAttributeTypeName(this.TextBox080, "Distance");
            this.structuresExtender.SetAttributeName(this.TextBox081, "BrickClass3");
            this.structuresExtender.SetAttributeTypeName(this.TextBox081, "String");
            this.structuresExtender.SetAttributeName(this.TextBox082, "BrickName3");
            this.structuresExtender.SetAttributeTypeName(this.TextBox082, "String");
            this.structuresExtender.SetAttributeName(this.TextBox083, "MortarMinWidth3");
            this.structuresExtender.SetAttributeTypeName(this.TextBox083, "Distance");
            this.structuresExtender.SetAttributeName(this.ComboBox012, "SoldierWType2B");
            this.structuresExtender.SetAttributeTypeName(this.ComboBox012, "Integer");
            this.structuresExtender.SetAttributeName(this.TextBox084, "DefValue4");
            this.structuresExtender.SetAttributeTypeName(this.TextBox084, "Distance");
            this.structuresExtender.SetAttributeName(this.TextBox085, "BrickClass4");
            this.structuresExtender.SetAttributeTypeName(this.TextBox085, "String");
            this.structuresExtender.SetAttributeName(this.TextBox086, "BrickName4");
            this.structuresExtender.SetAttributeTypeName(this.TextBox086, "String");
            this.structuresExtender.SetAttributeName(this.TextBox087, "MortarMinWidth4");
            this.structuresExtender.SetAttributeTypeName(this.TextBox087, "Distance");
            this.structuresExtender.SetAttributeName(this.ComboBox013, "SoldierDef7");
            this.structuresExtender.SetAttributeTypeName(this.ComboBox013, "Integer");
            this.structuresExtender.SetAttributeName(this.TextBox088, "DefValue5");
            this.structuresExtender.SetAttributeTypeName(this.TextBox088, "Distance");
            this.structuresExtender.SetAttributeName(this.TextBox089, "BrickClass5");
            this.structuresExtender.SetAttributeTypeName(this.TextBox089, "String");
            this.structuresExtender.SetAttributeName(this.TextBox090, "BrickName5");
            this.structuresExtender.SetAttributeTypeName(this.TextBox090, "String");
            this.structuresExtender.SetAttributeName(this.TextBox091, "MortarMinWidth5");
            this.structuresExtender.SetAttributeTypeName(this.TextBox091, "Distance");
            this.structuresExtender.SetAttributeName(this.ComboBox014, "SoldierWType3T");
            this.structuresExtender.SetAttributeTypeName(this.ComboBox014, "Integer");
            this.structuresExtender.SetAttributeName(this.TextBox092, "DefValue6");
            this.structuresExtender.SetAttributeTypeName(this.TextBox092, "Distance");
            this.structuresExtender.SetAttributeName(this.TextBox093, "BrickClass6");
            this.structuresExtender.SetAttributeTypeName(this.TextBox093, "String");
            this.structuresExtender.SetAttributeName(this.TextBox094, "BrickName6");
            this.structuresExtender.SetAttributeTypeName(this.TextBox094, "String");
            this.structuresExtender.SetAttributeName(this.TextBox095, "MortarMinWidth6");
            this.structuresExtender.SetAttributeTypeName(this.TextBox095, "Distance");
            this.structuresExtender.SetAttributeName(this.ComboBox015, "SoldierDef8");
            this.structuresExtender.SetAttributeTypeName(this.ComboBox015, "Integer");
            this.structuresExtender.SetAttributeName(this.TextBox096, "DefValue7");
            this.structuresExtender.SetAttributeTypeName(this.TextBox096, "Distance");
            this.structuresExtender.SetAttributeName(this.TextBox097, "BrickClass7");
            this.structuresExtender.SetAttributeTypeName(this.TextBox097, "String");
            this.structuresExtender.SetAttributeName(this.TextBox098, "BrickName7");
            this.structuresExtender.SetAttributeTypeName(this.TextBox098, "String");
            this.structuresExtender.SetAttributeName(this.TextBox099, "MortarMinWidth7");
            this.structuresExtender.SetAttributeTypeName(this.TextBox099, "Distance");
            this.structuresExtender.SetAttributeName(this.ComboBox016, "SoldierWType3B");
            this.structuresExtender.SetAttributeTypeName(this.ComboBox016, "Integer");
            this.structuresExtender.SetAttributeName(this.NumericUpDown001, "SoldierDef9");
            this.structuresExtender.SetAttributeTypeName(this.NumericUpDown001, "Integer");
            this.structuresExtender.SetAttributeName(this.NumericUpDown002, "UpDwDoor1");
            this.structuresExtender.SetAttributeTypeName(this.NumericUpDown002, "Integer");
            this.structuresExtender.SetAttributeName(this.NumericUpDown003, "UpDwDoor2");
            this.structuresExtender.SetAttributeTypeName(this.NumericUpDown003, "Integer");
            this.structuresExtender.SetAttributeName(this.NumericUpDown004, "UpDwDoor3");
            this.structuresExtender.SetAttributeTypeName(this.NumericUpDown004, "Integer");
            this.structuresExtender.SetAttributeName(this.NumericUpDown005, "UpDwWin1");
            this.structuresExtender.SetAttributeTypeName(this.NumericUpDown005, "Integer");
            this.structuresExtender.SetAttributeName(this.NumericUpDown006, "UpDwWin2");
            this.structuresExtender.SetAttributeTypeName(this.NumericUpDown006, "Integer");
            this.structuresExtender.SetAttributeName(this.NumericUpDown007, "UpDwWin3");
            this.structuresExtender.SetAttributeTypeName(this.NumericUpDown007, "Integer");
            this.structuresExtender.SetAttributeName(this.NumericUpDown008, "UpDwWinBot1");
            this.structuresExtender.SetAttributeTypeName(this.NumericUpDown008, "Integer");
            this.structuresExtender.SetAttributeName(this.NumericUpDown009, "UpDwWinBot2");
            this.structuresExtender.SetAttributeTypeName(this.NumericUpDown009, "Integer");
            this.structuresExtender.SetAttributeName(this.ImageComboBox017, "BrickType1Ad");
            this.structuresExtender.SetAttributeTypeName(this.ImageComboBox017, "Integer");
            this.structuresExtender.SetAttributeName(this.TextBox100, "DefValue8");
            this.structuresExtender.SetAttributeTypeName(this.TextBox100, "Distance");
            this.structuresExtender.SetAttributeName(this.TextBox101, "BrickClass8");
            this.structuresExtender.SetAttributeTypeName(this.TextBox101, "String");
            this.structuresExtender.SetAttributeName(this.TextBox102, "BrickName8");
            this.structuresExtender.SetAttributeTypeName(this.TextBox102, "String");
            this.structuresExtender.SetAttributeName(this.TextBox103, "MortarMinWidth8");
            this.structuresExtender.SetAttributeTypeName(this.TextBox103, "Distance");
            this.structuresExtender.SetAttributeName(this.TextBox104, "DefValue9");
            this.structuresExtender.SetAttributeTypeName(this.TextBox104, "Distance");
            this.structuresExtender.SetAttributeName(this.TextBox105, "BrickClass9");
            this.structuresExtender.SetAttributeTypeName(this.TextBox105, "String");
            this.structuresExtender.SetAttributeName(this.TextBox106, "BrickName9");
            this.structuresExtender.SetAttributeTypeName(this.TextBox106, "String");
            this.structuresExtender.SetAttributeName(this.TextBox107, "ReferencePointZ");
            this.structuresExtender.SetAttributeTypeName(this.TextBox107, "Distance");
            this.structuresExtender.SetAttributeName(this.TextBox108, "ReferencePointY");
            this.structuresExtender.SetAttributeTypeName(this.TextBox108, "Distance");
            this.structuresExtender.SetAttributeName(this.TextBox109, "ReferencePointX");
            this.structuresExtender.SetAttributeTypeName(this.TextBox109, "Distance");
            this.structuresExtender.SetAttributeName(this.ComboBox017, "PatternOriginPoint");
            this.structuresExtender.SetAttributeTypeName(this.ComboBox017, "Integer");
            this.structuresExtender.SetAttributeName(this.TextBox110, "ReferencePointX2");
            this.structuresExtender.SetAttributeTypeName(this.TextBox110, "Distance");
            this.structuresExtender.SetAttributeName(this.TextBox111, "ReferencePointY2");
            this.structuresExtender.SetAttributeTypeName(this.TextBox111, "Distance");
            this.structuresExtender.SetAttributeName(this.TextBox112, "ReferencePointZ2");
            this.structuresExtender.SetAttributeTypeName(this.TextBox112, "Distance");
            this.structuresExtender.SetAttributeName(this.ComboBox018, "UpDwWinBot3");
            this.structuresExtender.SetAttributeTypeName(this.ComboBox018, "Integer");
            this.structuresExtender.SetAttributeName(this.CheckBox001, "TypeDistance");
            this.structuresExtender.SetIsFilter(this.CheckBox001, true);
            this.structuresExtender.SetAttributeName(this.CheckBox002, "DepthOffset");
            this.structuresExtender.SetIsFilter(this.CheckBox002, true);
            this.structuresExtender.SetAttributeName(this.CheckBox003, "UpperLength");
            this.structuresExtender.SetIsFilter(this.CheckBox003, true);
            this.structuresExtender.SetAttributeName(this.CheckBox004, "UpperWidth");
            this.structuresExtender.SetIsFilter(this.CheckBox004, true);
            this.structuresExtender.SetAttributeName(this.CheckBox005, "UpperHeight");
            this.structuresExtender.SetIsFilter(this.CheckBox005, true);
            this.structuresExtender.SetAttributeName(this.CheckBox006, "BrickPartLength1");
            this.structuresExtender.SetIsFilter(this.CheckBox006, true);
            this.structuresExtender.SetAttributeName(this.CheckBox007, "RightTopPart");
            this.structuresExtender.SetIsFilter(this.CheckBox007, true);
            this.structuresExtender.SetAttributeName(this.CheckBox008, "BrickNameTop");
            this.structuresExtender.SetIsFilter(this.CheckBox008, true);
            this.structuresExtender.SetAttributeName(this.CheckBox009, "CorBrickNameTop");
            this.structuresExtender.SetIsFilter(this.CheckBox009, true);
            this.structuresExtender.SetAttributeName(this.CheckBox010, "BottomLength");
            this.structuresExtender.SetIsFilter(this.CheckBox010, true);
            this.structuresExtender.SetAttributeName(this.CheckBox011, "BottomWidth");
            this.structuresExtender.SetIsFilter(this.CheckBox011, true);
            this.structuresExtender.SetAttributeName(this.CheckBox012, "BottomHeight");
            this.structuresExtender.SetIsFilter(this.CheckBox012, true);
            this.structuresExtender.SetAttributeName(this.CheckBox013, "BrickPartLength2");
            this.structuresExtender.SetIsFilter(this.CheckBox013, true);
            this.structuresExtender.SetAttributeName(this.CheckBox014, "RightBottPart");
            this.structuresExtender.SetIsFilter(this.CheckBox014, true);
            this.structuresExtender.SetAttributeName(this.CheckBox015, "BrickNameBottom");
            this.structuresExtender.SetIsFilter(this.CheckBox015, true);
            this.structuresExtender.SetAttributeName(this.CheckBox016, "CorBrickNameBot");
            this.structuresExtender.SetIsFilter(this.CheckBox016, true);
            this.structuresExtender.SetAttributeName(this.CheckBox017, "ShorterFirst");
            this.structuresExtender.SetIsFilter(this.CheckBox017, true);
            this.structuresExtender.SetAttributeName(this.CheckBox018, "ShorterLast");
            this.structuresExtender.SetIsFilter(this.CheckBox018, true);
            this.structuresExtender.SetAttributeName(this.CheckBox019, "BrickThick");
            this.structuresExtender.SetIsFilter(this.CheckBox019, true);
            this.structuresExtender.SetAttributeName(this.CheckBox020, "OffsetWallLeft");
            this.structuresExtender.SetIsFilter(this.CheckBox020, true);
            this.structuresExtender.SetAttributeName(this.CheckBox021, "OffsetWallRight");
            this.structuresExtender.SetIsFilter(this.CheckBox021, true);
            this.structuresExtender.SetAttributeName(this.CheckBox022, "OffsetWallUp");
            this.structuresExtender.SetIsFilter(this.CheckBox022, true);
            this.structuresExtender.SetAttributeName(this.CheckBox023, "OffsetWallDown");
            this.structuresExtender.SetIsFilter(this.CheckBox023, true);
            this.structuresExtender.SetAttributeName(this.CheckBox024, "OffsetOpeningLeft");
            this.structuresExtender.SetIsFilter(this.CheckBox024, true);
            this.structuresExtender.SetAttributeName(this.CheckBox025, "OffsetOpeningRight");
            this.structuresExtender.SetIsFilter(this.CheckBox025, true);
            this.structuresExtender.SetAttributeName(this.CheckBox026, "ScanPosition");
            this.structuresExtender.SetIsFilter(this.CheckBox026, true);
            this.structuresExtender.SetAttributeName(this.CheckBox027, "OffsetOpeningUp");
            this.structuresExtender.SetIsFilter(this.CheckBox027, true);
            this.structuresExtender.SetAttributeName(this.CheckBox028, "OffsetOpeningDown");
            this.structuresExtender.SetIsFilter(this.CheckBox028, true);
            this.structuresExtender.SetAttributeName(this.CheckBox029, "MortarHeight1");
            this.structuresExtender.SetIsFilter(this.CheckBox029, true);
            this.structuresExtender.SetAttributeName(this.CheckBox030, "MortarWidth1");
            this.structuresExtender.SetIsFilter(this.CheckBox030, true);
            this.structuresExtender.SetAttributeName(this.CheckBox031, "MortarHeight2");
            this.structuresExtender.SetIsFilter(this.CheckBox031, true);
            this.structuresExtender.SetAttributeName(this.CheckBox032, "MortarWidth2");
            this.structuresExtender.SetIsFilter(this.CheckBox032, true);
            this.structuresExtender.SetAttributeName(this.CheckBox033, "OutSecVerMALeft");
            this.structuresExtender.SetIsFilter(this.CheckBox033, true);
            this.structuresExtender.SetAttributeName(this.CheckBox034, "OutSecHorMTTop");
            this.structuresExtender.SetIsFilter(this.CheckBox034, true);
            this.structuresExtender.SetAttributeName(this.CheckBox035, "OutVerMALeft");
            this.structuresExtender.SetIsFilter(this.CheckBox035, true);
            this.structuresExtender.SetAttributeName(this.CheckBox036, "OutInclinedLine");
            this.structuresExtender.SetIsFilter(this.CheckBox036, true);
            this.structuresExtender.SetAttributeName(this.CheckBox037, "OutHorMTTop");
            this.structuresExtender.SetIsFilter(this.CheckBox037, true);
            this.structuresExtender.SetAttributeName(this.CheckBox038, "OutVerMARight");
            this.structuresExtender.SetIsFilter(this.CheckBox038, true);
            this.structuresExtender.SetAttributeName(this.CheckBox039, "OutSecHorMTBottom");
            this.structuresExtender.SetIsFilter(this.CheckBox039, true);
            this.structuresExtender.SetAttributeName(this.CheckBox040, "OutHorMTBottom");
            this.structuresExtender.SetIsFilter(this.CheckBox040, true);
            this.structuresExtender.SetAttributeName(this.CheckBox041, "OutSecVerMARight");
            this.structuresExtender.SetIsFilter(this.CheckBox041, true);
            this.structuresExtender.SetAttributeName(this.CheckBox042, "OFF7");
            this.structuresExtender.SetIsFilter(this.CheckBox042, true);
            this.structuresExtender.SetAttributeName(this.CheckBox043, "OFF8");
            this.structuresExtender.SetIsFilter(this.CheckBox043, true);
            this.structuresExtender.SetAttributeName(this.CheckBox044, "OFF9");
            this.structuresExtender.SetIsFilter(this.CheckBox044, true);
            this.structuresExtender.SetAttributeName(this.CheckBox045, "OFF10");
            this.structuresExtender.SetIsFilter(this.CheckBox045, true);
            this.structuresExtender.SetAttributeName(this.CheckBox046, "HorOpAtBottom");
            this.structuresExtender.SetIsFilter(this.CheckBox046, true);
            this.structuresExtender.SetAttributeName(this.CheckBox047, "UpperMaterial");
            this.structuresExtender.SetIsFilter(this.CheckBox047, true);
            this.structuresExtender.SetAttributeName(this.CheckBox048, "UpperClass");
            this.structuresExtender.SetIsFilter(this.CheckBox048, true);
            this.structuresExtender.SetAttributeName(this.CheckBox049, "BottomMaterial");
            this.structuresExtender.SetIsFilter(this.CheckBox049, true);
            this.structuresExtender.SetAttributeName(this.CheckBox050, "BottomClass");
            this.structuresExtender.SetIsFilter(this.CheckBox050, true);
            this.structuresExtender.SetAttributeName(this.CheckBox051, "HorOpAtTop");
            this.structuresExtender.SetIsFilter(this.CheckBox051, true);
            this.structuresExtender.SetAttributeName(this.CheckBox052, "VerOpAtLeft");
            this.structuresExtender.SetIsFilter(this.CheckBox052, true);
            this.structuresExtender.SetAttributeName(this.CheckBox053, "VerOpAtRight");
            this.structuresExtender.SetIsFilter(this.CheckBox053, true);
            this.structuresExtender.SetAttributeName(this.CheckBox054, "KindOfSurface");
            this.structuresExtender.SetIsFilter(this.CheckBox054, true);
            this.structuresExtender.SetAttributeName(this.CheckBox055, "BrickUpLengthA");
            this.structuresExtender.SetIsFilter(this.CheckBox055, true);
            this.structuresExtender.SetAttributeName(this.CheckBox056, "BrickUpLengthB");
            this.structuresExtender.SetIsFilter(this.CheckBox056, true);
            this.structuresExtender.SetAttributeName(this.CheckBox057, "BrickUpLengthC");
            this.structuresExtender.SetIsFilter(this.CheckBox057, true);
            this.structuresExtender.SetAttributeName(this.CheckBox058, "BrickType1");
            this.structuresExtender.SetIsFilter(this.CheckBox058, true);
            this.structuresExtender.SetAttributeName(this.CheckBox059, "BrickUpLengthD");
            this.structuresExtender.SetIsFilter(this.CheckBox059, true);
            this.structuresExtender.SetAttributeName(this.CheckBox060, "BrickUpLengthE");
            this.structuresExtender.SetIsFilter(this.CheckBox060, true);
            this.structuresExtender.SetAttributeName(this.CheckBox061, "BrickUpLengthF");
            this.structuresExtender.SetIsFilter(this.CheckBox061, true);
            this.structuresExtender.SetAttributeName(this.CheckBox062, "CornerTypeBrick");
            this.structuresExtender.SetIsFilter(this.CheckBox062, true);
            this.structuresExtender.SetAttributeName(this.CheckBox063, "AddBrickCombo");
            this.structuresExtender.SetIsFilter(this.CheckBox063, true);
            this.structuresExtender.SetAttributeName(this.CheckBox064, "InclinedLineInOp");
            this.structuresExtender.SetIsFilter(this.CheckBox064, true);
            this.structuresExtender.SetAttributeName(this.CheckBox065, "DoorBottLeft");
            this.structuresExtender.SetIsFilter(this.CheckBox065, true);
            this.structuresExtender.SetAttributeName(this.CheckBox066, "DoorBottRight");
            this.structuresExtender.SetIsFilter(this.CheckBox066, true);
            this.structuresExtender.SetAttributeName(this.CheckBox067, "DoorTop");
            this.structuresExtender.SetIsFilter(this.CheckBox067, true);
            this.structuresExtender.SetAttributeName(this.CheckBox068, "AdjustMortarTop");
            this.structuresExtender.SetIsFilter(this.CheckBox068, true);
            this.structuresExtender.SetAttributeName(this.CheckBox069, "BrickOrientation");
            this.structuresExtender.SetIsFilter(this.CheckBox069, true);
            this.structuresExtender.SetAttributeName(this.CheckBox070, "BrickCorner");
            this.structuresExtender.SetIsFilter(this.CheckBox070, true);
            this.structuresExtender.SetAttributeName(this.CheckBox071, "ScanCombo");
            this.structuresExtender.SetIsFilter(this.CheckBox071, true);
            this.structuresExtender.SetAttributeName(this.CheckBox072, "BrickPosition");
            this.structuresExtender.SetIsFilter(this.CheckBox072, true);
            this.structuresExtender.SetAttributeName(this.CheckBox073, "CutOutBricks");
            this.structuresExtender.SetIsFilter(this.CheckBox073, true);
            this.structuresExtender.SetAttributeName(this.CheckBox074, "BrickType2");
            this.structuresExtender.SetIsFilter(this.CheckBox074, true);
            this.structuresExtender.SetAttributeName(this.CheckBox075, "LeftBotCoComBox");
            this.structuresExtender.SetIsFilter(this.CheckBox075, true);
            this.structuresExtender.SetAttributeName(this.CheckBox076, "RiBotCoComBox");
            this.structuresExtender.SetIsFilter(this.CheckBox076, true);
            this.structuresExtender.SetAttributeName(this.CheckBox077, "TopSurfaceTrName");
            this.structuresExtender.SetIsFilter(this.CheckBox077, true);
            this.structuresExtender.SetAttributeName(this.CheckBox078, "CalcSurfCombo1");
            this.structuresExtender.SetIsFilter(this.CheckBox078, true);
            this.structuresExtender.SetAttributeName(this.CheckBox079, "BotSurfaceTrName");
            this.structuresExtender.SetIsFilter(this.CheckBox079, true);
            this.structuresExtender.SetAttributeName(this.CheckBox080, "CoTopLWidth");
            this.structuresExtender.SetIsFilter(this.CheckBox080, true);
            this.structuresExtender.SetAttributeName(this.CheckBox081, "CalcSurfCombo2");
            this.structuresExtender.SetIsFilter(this.CheckBox081, true);
            this.structuresExtender.SetAttributeName(this.CheckBox082, "SoldierDType1");
            this.structuresExtender.SetIsFilter(this.CheckBox082, true);
            this.structuresExtender.SetAttributeName(this.CheckBox083, "SoldierDef1");
            this.structuresExtender.SetIsFilter(this.CheckBox083, true);
            this.structuresExtender.SetAttributeName(this.CheckBox084, "SoldierDType2");
            this.structuresExtender.SetIsFilter(this.CheckBox084, true);
            this.structuresExtender.SetAttributeName(this.CheckBox085, "SoldierDef2");
            this.structuresExtender.SetIsFilter(this.CheckBox085, true);
            this.structuresExtender.SetAttributeName(this.CheckBox086, "SoldierDType3");
            this.structuresExtender.SetIsFilter(this.CheckBox086, true);
            this.structuresExtender.SetAttributeName(this.CheckBox087, "SoldierDef3");
            this.structuresExtender.SetIsFilter(this.CheckBox087, true);
            this.structuresExtender.SetAttributeName(this.CheckBox088, "SoldierWType1T");
            this.structuresExtender.SetIsFilter(this.CheckBox088, true);
            this.structuresExtender.SetAttributeName(this.CheckBox089, "SoldierDef4");
            this.structuresExtender.SetIsFilter(this.CheckBox089, true);
            this.structuresExtender.SetAttributeName(this.CheckBox090, "CoBotLWidth");
            this.structuresExtender.SetIsFilter(this.CheckBox090, true);
            this.structuresExtender.SetAttributeName(this.CheckBox091, "CoBotRWidth");
            this.structuresExtender.SetIsFilter(this.CheckBox091, true);
            this.structuresExtender.SetAttributeName(this.CheckBox092, "TopTypeSurfaceName");
            this.structuresExtender.SetIsFilter(this.CheckBox092, true);
            this.structuresExtender.SetAttributeName(this.CheckBox093, "TopTileColor");
            this.structuresExtender.SetIsFilter(this.CheckBox093, true);
            this.structuresExtender.SetAttributeName(this.CheckBox094, "SoldierWType1B");
            this.structuresExtender.SetIsFilter(this.CheckBox094, true);
            this.structuresExtender.SetAttributeName(this.CheckBox095, "TopMortarColor");
            this.structuresExtender.SetIsFilter(this.CheckBox095, true);
            this.structuresExtender.SetAttributeName(this.CheckBox096, "BotTypeSurfaceName");
            this.structuresExtender.SetIsFilter(this.CheckBox096, true);
            this.structuresExtender.SetAttributeName(this.CheckBox097, "BotTileColor");
            this.structuresExtender.SetIsFilter(this.CheckBox097, true);
            this.structuresExtender.SetAttributeName(this.CheckBox098, "BotMortarColor");
            this.structuresExtender.SetIsFilter(this.CheckBox098, true);
            this.structuresExtender.SetAttributeName(this.CheckBox099, "SoldierDef5");
            this.structuresExtender.SetIsFilter(this.CheckBox099, true);
            this.structuresExtender.SetAttributeName(this.CheckBox100, "DefValue1");
            this.structuresExtender.SetIsFilter(this.CheckBox100, true);
            this.structuresExtender.SetAttributeName(this.CheckBox101, "BrickClass1");
            this.structuresExtender.SetIsFilter(this.CheckBox101, true);
            this.structuresExtender.SetAttributeName(this.CheckBox102, "BrickName1");
            this.structuresExtender.SetIsFilter(this.CheckBox102, true);
            this.structuresExtender.SetAttributeName(this.CheckBox103, "MortarMinWidth1");
            this.structuresExtender.SetIsFilter(this.CheckBox103, true);
            this.structuresExtender.SetAttributeName(this.CheckBox104, "SoldierWType2T");
            this.structuresExtender.SetIsFilter(this.CheckBox104, true);
            this.structuresExtender.SetAttributeName(this.CheckBox105, "DefValue2");
            this.structuresExtender.SetIsFilter(this.CheckBox105, true);
            this.structuresExtender.SetAttributeName(this.CheckBox106, "BrickClass2");
            this.structuresExtender.SetIsFilter(this.CheckBox106, true);
            this.structuresExtender.SetAttributeName(this.CheckBox107, "BrickName2");
            this.structuresExtender.SetIsFilter(this.CheckBox107, true);
            this.structuresExtender.SetAttributeName(this.CheckBox108, "MortarMinWidth2");
            this.structuresExtender.SetIsFilter(this.CheckBox108, true);
            this.structuresExtender.SetAttributeName(this.CheckBox109, "SoldierDef6");
            this.structuresExtender.SetIsFilter(this.CheckBox109, true);
            this.structuresExtender.SetAttributeName(this.CheckBox110, "DefValue3");
            this.structuresExtender.SetIsFilter(this.CheckBox110, true);
            this.structuresExtender.SetAttributeName(this.CheckBox111, "BrickClass3");
            this.structuresExtender.SetIsFilter(this.CheckBox111, true);
            this.structuresExtender.SetAttributeName(this.CheckBox112, "BrickName3");
            this.structuresExtender.SetIsFilter(this.CheckBox112, true);
            this.structuresExtender.SetAttributeName(this.CheckBox113, "MortarMinWidth3");
            this.structuresExtender.SetIsFilter(this.CheckBox113, true);
            this.structuresExtender.SetAttributeName(this.CheckBox114, "SoldierWType2B");
            this.structuresExtender.SetIsFilter(this.CheckBox114, true);
            this.structuresExtender.SetAttributeName(this.CheckBox115, "DefValue4");
            this.structuresExtender.SetIsFilter(this.CheckBox115, true);
            this.structuresExtender.SetAttributeName(this.CheckBox116, "BrickClass4");
            this.structuresExtender.SetIsFilter(this.CheckBox116, true);
            this.structuresExtender.SetAttributeName(this.CheckBox117, "BrickName4");
            this.structuresExtender.SetIsFilter(this.CheckBox117, true);
            this.structuresExtender.SetAttributeName(this.CheckBox118, "MortarMinWidth4");
            this.structuresExtender.SetIsFilter(this.CheckBox118, true);
            this.structuresExtender.SetAttributeName(this.CheckBox119, "SoldierDef7");
            this.structuresExtender.SetIsFilter(this.CheckBox119, true);
            this.structuresExtender.SetAttributeName(this.CheckBox120, "DefValue5");
            this.structuresExtender.SetIsFilter(this.CheckBox120, true);
            this.structuresExtender.SetAttributeName(this.CheckBox121, "BrickClass5");
            this.structuresExtender.SetIsFilter(this.CheckBox121, true);
            this.structuresExtender.SetAttributeName(this.CheckBox122, "BrickName5");
            this.structuresExtender.SetIsFilter(this.CheckBox122, true);
            this.structuresExtender.SetAttributeName(this.CheckBox123, "MortarMinWidth5");
            this.structuresExtender.SetIsFilter(this.CheckBox123, true);
            this.structuresExtender.SetAttributeName(this.CheckBox124, "SoldierWType3T");
            this.structuresExtender.SetIsFilter(this.CheckBox124, true);
            this.structuresExtender.SetAttributeName(this.CheckBox125, "DefValue6");
            this.structuresExtender.SetIsFilter(this.CheckBox125, true);
            this.structuresExtender.SetAttributeName(this.CheckBox126, "BrickClass6");
            this.structuresExtender.SetIsFilter(this.CheckBox126, true);
            this.structuresExtender.SetAttributeName(this.CheckBox127, "BrickName6");
            this.structuresExtender.SetIsFilter(this.CheckBox127, true);
            this.structuresExtender.SetAttributeName(this.CheckBox128, "MortarMinWidth6");
            this.structuresExtender.SetIsFilter(this.CheckBox128, true);
            this.structuresExtender.SetAttributeName(this.CheckBox129, "SoldierDef8");
            this.structuresExtender.SetIsFilter(this.CheckBox129, true);
            this.structuresExtender.SetAttributeName(this.CheckBox130, "DefValue7");
            this.structuresExtender.SetIsFilter(this.CheckBox130, true);
            this.structuresExtender.SetAttributeName(this.CheckBox131, "BrickClass7");
            this.structuresExtender.SetIsFilter(this.CheckBox131, true);
            this.structuresExtender.SetAttributeName(this.CheckBox132, "BrickName7");
            this.structuresExtender.SetIsFilter(this.CheckBox132, true);
            this.structuresExtender.SetAttributeName(this.CheckBox133, "MortarMinWidth7");
            this.structuresExtender.SetIsFilter(this.CheckBox133, true);
            this.structuresExtender.SetAttributeName(this.CheckBox134, "SoldierWType3B");
            this.structuresExtender.SetIsFilter(this.CheckBox134, true);
            this.structuresExtender.SetAttributeName(this.CheckBox135, "SoldierDef9");
            this.structuresExtender.SetIsFilter(this.CheckBox135, true);
            this.structuresExtender.SetAttributeName(this.CheckBox136, "UpDwDoor1");
            this.structuresExtender.SetIsFilter(this.CheckBox136, true);
            this.structuresExtender.SetAttributeName(this.CheckBox137, "UpDwDoor2");
            this.structuresExtender.SetIsFilter(this.CheckBox137, true);
            this.structuresExtender.SetAttributeName(this.CheckBox138, "UpDwDoor3");
            this.structuresExtender.SetIsFilter(this.CheckBox138, true);
            this.structuresExtender.SetAttributeName(this.CheckBox139, "UpDwWin1");
            this.structuresExtender.SetIsFilter(this.CheckBox139, true);
            this.structuresExtender.SetAttributeName(this.CheckBox140, "UpDwWin2");
            this.structuresExtender.SetIsFilter(this.CheckBox140, true);
            this.structuresExtender.SetAttributeName(this.CheckBox141, "UpDwWin3");
            this.structuresExtender.SetIsFilter(this.CheckBox141, true);
            this.structuresExtender.SetAttributeName(this.CheckBox142, "UpDwWinBot1");
            this.structuresExtender.SetIsFilter(this.CheckBox142, true);
            this.structuresExtender.SetAttributeName(this.CheckBox143, "UpDwWinBot2");
            this.structuresExtender.SetIsFilter(this.CheckBox143, true);
            this.structuresExtender.SetAttributeName(this.CheckBox144, "DefValue8");
            this.structuresExtender.SetIsFilter(this.CheckBox144, true);
            this.structuresExtender.SetAttributeName(this.CheckBox145, "BrickType1Ad");
            this.structuresExtender.SetIsFilter(this.CheckBox145, true);
            this.structuresExtender.SetAttributeName(this.CheckBox146, "BrickClass8");
            this.structuresExtender.SetIsFilter(this.CheckBox146, true);
            this.structuresExtender.SetAttributeName(this.CheckBox147, "BrickName8");
            this.structuresExtender.SetIsFilter(this.CheckBox147, true);
            this.structuresExtender.SetAttributeName(this.CheckBox148, "MortarMinWidth8");
            this.structuresExtender.SetIsFilter(this.CheckBox148, true);
            this.structuresExtender.SetAttributeName(this.CheckBox149, "DefValue9");
            this.structuresExtender.SetIsFilter(this.CheckBox149, true);
            this.structuresExtender.SetAttributeName(this.CheckBox150, "BrickClass9");
            this.structuresExtender.SetIsFilter(this.CheckBox150, true);
            this.structuresExtender.SetAttributeName(this.CheckBox151, "BrickName9");
            this.structuresExtender.SetIsFilter(this.CheckBox151, true);
            this.structuresExtender.SetAttributeName(this.CheckBox152, "ReferencePointZ");
            this.structuresExtender.SetIsFilter(this.CheckBox152, true);
            this.structuresExtender.SetAttributeName(this.CheckBox153, "ReferencePointY");
            this.structuresExtender.SetIsFilter(this.CheckBox153, true);
            this.structuresExtender.SetAttributeName(this.CheckBox154, "ReferencePointX");
            this.structuresExtender.SetIsFilter(this.CheckBox154, true);
            this.structuresExtender.SetAttributeName(this.CheckBox155, "PatternOriginPoint");
            this.structuresExtender.SetIsFilter(this.CheckBox155, true);
            this.structuresExtender.SetAttributeName(this.CheckBox156, "ReferencePointX2");
            this.structuresExtender.SetIsFilter(this.CheckBox156, true);
            this.structuresExtender.SetAttributeName(this.CheckBox157, "ReferencePointY2");
            this.structuresExtender.SetIsFilter(this.CheckBox157, true);
            this.structuresExtender.SetAttributeName(this.CheckBox158, "ReferencePointZ2");
            this.structuresExtender.SetIsFilter(this.CheckBox158, true);
            this.structuresExtender.SetAttributeName(this.CheckBox159, "UpDwWinBot3");
            this.structuresExtender.SetIsFilter(this.CheckBox159, true);
            this.ButtonPanel.OkClicked += this.OnApplyAndCloseClick;
            this.ButtonPanel.ApplyClicked += this.OnApplyClick;
            this.ButtonPanel.ModifyClicked += this.OnModifyClick;
            this.ButtonPanel.GetClicked += this.OnGetClick;
            this.ButtonPanel.OnOffClicked += this.OnToggleSelectionClick;
            this.ButtonPanel.CancelClicked += this.OnCloseClick;
            this.TextBox046.TextChanged += this.OnMaterialTextChanged;
            this.MaterialCatalog001.SelectionDone += this.OnMaterialSelectionChanged;
            this.TextBox048.TextChanged += this.OnSecondMaterialTextChanged;
            this.MaterialCatalog002.SelectionDone += this.OnSecondMaterialSelectionChanged;
            this.ImageComboBox004.ImageListComboBoxSelectedIndexChanged += this.UpdateFirstPageFieldsEnabled;
            this.ImageComboBox006.ImageListComboBoxSelectedIndexChanged += this.UpdateSecondPageFieldsEnabled;
            this.ImageComboBox005.ImageListComboBoxSelectedIndexChanged += this.UpdateThirdPageFieldsEnabled;
            this.ImageComboBox009.ImageListComboBoxSelectedIndexChanged += this.UpdateFourthPageFieldsEnabled;
            this.MainTabs.SelectedIndexChanged += this.OnTabSelectionChanged;
            this.ComboBox001.SelectedIndexChanged += this.OnTypeSelectionChanged;
            this.ImageComboBox017.ImageListComboBoxSelectedIndexChanged += this.OnSettingChanged;
            this.ImageComboBox0172.ImageListComboBoxSelectedIndexChanged += this.OnSettingChangedAlt;
            this.Button001.Click += this.OnDialogButtonClick;
            this.Button002.Click += this.OnDialogButtonClick;
            this.Button003.Click += this.OnStartWorkerClick;
            this.BackgroundWorker001.DoWork += this.PickFirstPointWork;
            this.Button004.Click += this.StartPickFirst;
            this.BackgroundWorker002.DoWork += this.PickSecondPointWork;
            this.ComboBox017.SelectedIndexChanged += this.OnModeChanged;
            this.HelpProvider001.SetShowHelp(this, true);
            // ButtonPanel, SaveLoadPanel, MainTabs
            this.ButtonPanel.Dock = DockStyle.Bottom;
            this.SaveLoadPanel.Dock = DockStyle.Top;
            this.MainTabs.Dock = DockStyle.Fill;
            this.MainTabs.Name = "MainTabs";
            this.Controls.Add(this.MainTabs);
            this.Controls.Add(this.SaveLoadPanel);
            this.Controls.Add(this.ButtonPanel);
            this.ClientSize = new System.Drawing.Size(840, 660);
            this.Name = "BricksOnWallForm";
            this.MainTabs.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
