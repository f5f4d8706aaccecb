/*
 * Runs a Windows Forms dialog that takes a source profile name, an optional new name, an angle
 * choice and a section type, and passes them to a ProfileCreator on a background worker. The
 * constructor first checks the Tekla model connection and exits the process if there is none;
 * otherwise it builds the controls, localizes them and fills the section type table. The OK button
 * packs the inputs into a DialogData and starts the worker, which reads that field from its own
 * thread. Progress and completion events update the progress bar and status label on the UI
 * thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Text;
using System.Linq;
using System.Reflection;

using Tekla.Structures.Dialog;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Solid;
using Tekla.Structures;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Dialog.UIControls;
using Tekla.Structures.Datatype;
using Tekla.Structures.Catalogs;
using Point = System.Drawing.Point;
using Color = System.Drawing.Color;

namespace CS_Rotate_Coordinates_Of_Cross_Section_ML087
{
    public class MainDialog : ApplicationFormBase
    {
        public MainDialog.CloseDialog closeDialogDelegate;

        public delegate void CloseDialog();

        public Model model;

        public Events TSEvents
        {
            get;
            protected set;
        }

        private const string RESOURCE = "CS_Rotate_Coordinates_Of_Cross_Section_(ML087).cs";

        /// <summary>
        /// Set only by a constructor that found a model connection, so it stays null until then.
        /// </summary>
        private static MainDialog Instance;

        private pelnovel.PrivoRix localization;

        public pelnovel.PrivoRix PrivoRix
        {
            get { return localization; }
        }

        List<ProfileItem.ProfileItemTypeEnum> sectionTypeIDList;
        private DialogData dialogData;

        /// <summary>
        /// Item i of curvatureTypeCombobox maps to entry i-1 of this list, so its order must follow
        /// the combo items from the second one on. Values 12 and 14 are left out, so the numbers
        /// are not contiguous.
        /// </summary>
        private void fillParameterList()
        {
            sectionTypeIDList = new List<ProfileItem.ProfileItemTypeEnum>();

            sectionTypeIDList.Add((ProfileItem.ProfileItemTypeEnum)0);
            sectionTypeIDList.Add((ProfileItem.ProfileItemTypeEnum)1);
            sectionTypeIDList.Add((ProfileItem.ProfileItemTypeEnum)2);
            sectionTypeIDList.Add((ProfileItem.ProfileItemTypeEnum)3);
            sectionTypeIDList.Add((ProfileItem.ProfileItemTypeEnum)4);
            sectionTypeIDList.Add((ProfileItem.ProfileItemTypeEnum)5);
            sectionTypeIDList.Add((ProfileItem.ProfileItemTypeEnum)6);
            sectionTypeIDList.Add((ProfileItem.ProfileItemTypeEnum)7);
            sectionTypeIDList.Add((ProfileItem.ProfileItemTypeEnum)8);
            sectionTypeIDList.Add((ProfileItem.ProfileItemTypeEnum)9);
            sectionTypeIDList.Add((ProfileItem.ProfileItemTypeEnum)10);
            sectionTypeIDList.Add((ProfileItem.ProfileItemTypeEnum)11);
            sectionTypeIDList.Add((ProfileItem.ProfileItemTypeEnum)13);
            sectionTypeIDList.Add((ProfileItem.ProfileItemTypeEnum)15);
            sectionTypeIDList.Add((ProfileItem.ProfileItemTypeEnum)16);
            sectionTypeIDList.Add((ProfileItem.ProfileItemTypeEnum)17);
            sectionTypeIDList.Add((ProfileItem.ProfileItemTypeEnum)18);
            sectionTypeIDList.Add((ProfileItem.ProfileItemTypeEnum)19);
            sectionTypeIDList.Add((ProfileItem.ProfileItemTypeEnum)20);
            sectionTypeIDList.Add((ProfileItem.ProfileItemTypeEnum)21);
            sectionTypeIDList.Add((ProfileItem.ProfileItemTypeEnum)22);
            sectionTypeIDList.Add((ProfileItem.ProfileItemTypeEnum)23);
            sectionTypeIDList.Add((ProfileItem.ProfileItemTypeEnum)24);
            sectionTypeIDList.Add((ProfileItem.ProfileItemTypeEnum)25);
            sectionTypeIDList.Add((ProfileItem.ProfileItemTypeEnum)26);
            sectionTypeIDList.Add((ProfileItem.ProfileItemTypeEnum)27);
            sectionTypeIDList.Add((ProfileItem.ProfileItemTypeEnum)102);
            sectionTypeIDList.Add((ProfileItem.ProfileItemTypeEnum)103);
            sectionTypeIDList.Add((ProfileItem.ProfileItemTypeEnum)104);
            sectionTypeIDList.Add((ProfileItem.ProfileItemTypeEnum)105);
            sectionTypeIDList.Add((ProfileItem.ProfileItemTypeEnum)106);
        }

        public MainDialog()
        {
            model = new Model();
            if (model.GetConnectionStatus())
            {
                // Instance and the controls are set up before localization, because Localize(this)
                // works on the controls that InitializeComponent creates.
                Instance = this;
                InitializeComponent();
                InitializeForm();
                label4.Text = pelnovel.Constants.GetProtectedVersion();
                new pelnovel.UIPosition(this);
                new pelnovel.UIHelp(this, helpProvider1, saveLoad1, ResourceStrings.GetString(8861));
                closeDialogDelegate = new MainDialog.CloseDialog(this.CloseMyDialog);
                TSEvents = new Events();
                // The exit handler closes the dialog through closeDialogDelegate, which is
                // assigned just above.
                TSEvents.TeklaStructuresExit += new Events.TeklaStructuresExitDelegate(this.TSEvents_TeklaStructuresExit);
                TSEvents.Register();
                localization = new pelnovel.PrivoRix(ResourceStrings.GetString(8851));
                localization.Localize(this);

                fillParameterList();
            }
            else
            {
                MessageBox.Show(ResourceStrings.GetString(8902), ResourceStrings.GetString(8705), MessageBoxButtons.OK, MessageBoxIcon.Error);
                Environment.Exit(-1);
            }
        }

        private void TSEvents_TeklaStructuresExit()
        {
            this.closeDialogDelegate.Invoke();
        }

        public void CloseMyDialog()
        {
            // Invoke moves Close onto the form's UI thread, so this method can be called from the
            // thread that raises the Tekla exit event.
            this.Invoke((MethodInvoker)(() => this.Close()));
        }

        private void goTSButton_Click(object sender, EventArgs e)
        {
            Tekla.Structures.TeklaStructures.MainWindow.Activate();
            this.Close();
        }

        private void BackgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            ProfileCreator creator = new ProfileCreator(dialogData, localization);
            // If the target name is already in the profile library, the user is asked once. "No"
            // ends the work without calling DoWork. "Yes" makes the condition false, so creation
            // goes ahead.
            while (checkProfileExist(dialogData.NewProfilename) &&        
                   MessageBox.Show(null, PrivoRix.GetText(ResourceStrings.GetString(8722)), PrivoRix.GetText(ResourceStrings.GetString(8780)), MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                   == System.Windows.Forms.DialogResult.No )
            {
                return;
            }

            creator.DoWork();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            // CancelAsync only sets the worker's cancellation request. The work itself has to
            // check for it and stop.
            if (backgroundWorker1.WorkerSupportsCancellation)
                backgroundWorker1.CancelAsync();
        }

        private void updateText(string text)
        {
            // Runs the assignment on label10's owning thread, so this method is safe to call from
            // any thread.
            label10.Invoke(new MethodInvoker(() => label10.Text = text));
        }

        private void BackgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            int progress = e.ProgressPercentage;
            // Clamps the reported percentage into the bar's range. For example, with Maximum 100,
            // a value of 150 shows as 100, and 0 or -5 shows as 0.
            if (progress > 0)
            {
                if (e.ProgressPercentage > (progressBar1.Maximum))
                    progressBar1.Value = progressBar1.Maximum;
                else
                    progressBar1.Value = e.ProgressPercentage;
            }
            else
                progressBar1.Value = 0;

        }

        private void BackgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

            // A cancelled run resets the bar. The status text is updated whether the run ended
            // normally, was cancelled or failed.
            if (e.Cancelled)
                progressBar1.Value = 0;

            updateText(localization.GetText(ResourceStrings.GetString(8830)));
        }
 
        public static  MainDialog TryToGetInstance()
        {
            if (Instance != null)
                return Instance;
            return null;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // A second click while the worker runs is ignored, so dialogData is never replaced
            // during a run.
            if (backgroundWorker1.IsBusy)
                return;

            string profileName;
            // A blank or whitespace new name falls back to the source name. For example, source
            // "hea300" with an empty new name gives the new name "HEA300".
            if (!string.IsNullOrWhiteSpace(textBox2.Text))
                profileName = textBox2.Text;
            else
                profileName = textBox1.Text;

            // The section type combo index is turned into a type number here, on the UI thread,
            // before the worker starts.
            dialogData = new DialogData(textBox1.Text, profileName.ToUpper(), angleText.SelectedIndex, 
                getSectionTypeID(curvatureTypeCombobox.SelectedIndex));

            // New names longer than 20 characters are rejected with a warning, and the worker is
            // not started.
            if (dialogData.NewProfilename.Length > 20)  
            {
                MessageBox.Show(this, PrivoRix.GetText(ResourceStrings.GetString(15752)), PrivoRix.GetText(ResourceStrings.GetString(8780)), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
                
            backgroundWorker1.RunWorkerAsync();            
        }

        private bool checkProfileExist(string userdefinedName)
        {
            LibraryProfileItem profile = new LibraryProfileItem();
            // Returns true when Select finds a library profile with this name.
            return profile.Select(userdefinedName);            
        }

        private void profileCatalog1_SelectionDone(object sender, EventArgs e)
        {
            textBox1.Text = profileCatalog1.SelectedProfile;
            // Writes the catalog choice into the text box and also into the form's bound attribute
            // value, so both hold the same profile name.
            SetAttributeValue(textBox1, profileCatalog1.SelectedProfile);
        }

        /// <summary>
        /// Index 0, a negative index or one past the item count returns -100. Other indexes return
        /// the list entry one place earlier. For example, index 1 gives 0, and index 13 gives
        /// list[12], which is 13. The combo has 32 items and the list has 31 entries, so indexes 1
        /// to 31 all map.
        /// </summary>
        private int getSectionTypeID(int index)
        {
            int SectionType = -100;

            if (curvatureTypeCombobox.Items.Count > index && index > 0)   
                SectionType = (int)sectionTypeIDList[index - 1];
            return SectionType;
        }

        private System.ComponentModel.IContainer components = null;
        private SaveLoad saveLoad1;
        private HelpProvider helpProvider1;
        private TabPage tabPage2;
        private TabPage tabPage1;
        private TabControl tabControl1;
        private Label label4;
        private Label label3;
        private Label label2;
        private PictureBox pictureBox1;
        private Button goTSButton;
        private Label label10;
        private ProgressBar progressBar1;
        internal BackgroundWorker backgroundWorker1;
        private Button okButton;
        private TextBox textBox2;
        private TextBox textBox1;
        private ComboBox angleText;
        private Label label7;
        private Label label6;
        private Label label5;
        private ProfileCatalog profileCatalog1;
        private Label label8;
        private ComboBox curvatureTypeCombobox;

        /// <summary>
        /// Disposes the designer container when one exists, then lets the base form release the
        /// rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds all controls. Only the two text boxes and the two combo boxes get attribute
        /// names, type names and bind properties, so those are the fields the extender ties to
        /// saved attributes. The form's minimum and maximum sizes are equal, which fixes its size.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainDialog));
            this.saveLoad1 = new SaveLoad();
            this.helpProvider1 = new HelpProvider();
            this.tabPage2 = new TabPage();
            this.label4 = new Label();
            this.label3 = new Label();
            this.label2 = new Label();
            this.pictureBox1 = new PictureBox();
            this.tabPage1 = new TabPage();
            this.curvatureTypeCombobox = new ComboBox();
            this.label8 = new Label();
            this.profileCatalog1 = new ProfileCatalog();
            this.angleText = new ComboBox();
            this.label7 = new Label();
            this.label6 = new Label();
            this.label5 = new Label();
            this.textBox2 = new TextBox();
            this.textBox1 = new TextBox();
            this.label10 = new Label();
            this.progressBar1 = new ProgressBar();
            this.tabControl1 = new TabControl();
            this.goTSButton = new Button();
            this.backgroundWorker1 = new BackgroundWorker();
            this.okButton = new Button();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tabPage1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // saveLoad1
            // 
            this.structuresExtender.SetAttributeName(this.saveLoad1, null);
            this.structuresExtender.SetAttributeTypeName(this.saveLoad1, null);
            this.saveLoad1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.structuresExtender.SetBindPropertyName(this.saveLoad1, null);
            this.saveLoad1.Dock = DockStyle.Top;
            this.saveLoad1.HelpFileType = SaveLoad.HelpFileTypeEnum.General;
            this.saveLoad1.HelpKeyword = "";
            this.saveLoad1.HelpUrl = "";
            this.saveLoad1.Location = new Point(0, 0);
            this.saveLoad1.Name = ResourceStrings.GetString(15779);
            this.saveLoad1.SaveAsText = "";
            this.saveLoad1.Size = new Size(547, 47);
            this.saveLoad1.TabIndex = 21;
            this.saveLoad1.UserDefinedHelpFilePath = null;
            // 
            // tabPage2
            // 
            this.structuresExtender.SetAttributeName(this.tabPage2, null);
            this.structuresExtender.SetAttributeTypeName(this.tabPage2, null);
            this.structuresExtender.SetBindPropertyName(this.tabPage2, null);
            this.tabPage2.Controls.Add(this.label4);
            this.tabPage2.Controls.Add(this.label3);
            this.tabPage2.Controls.Add(this.label2);
            this.tabPage2.Controls.Add(this.pictureBox1);
            this.tabPage2.Location = new Point(4, 22);
            this.tabPage2.Name = ResourceStrings.GetString(15805);
            this.tabPage2.Size = new Size(539, 254);
            this.tabPage2.TabIndex = 5;
            this.tabPage2.Text = ResourceStrings.GetString(15819);
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.structuresExtender.SetAttributeName(this.label4, null);
            this.structuresExtender.SetAttributeTypeName(this.label4, null);
            this.label4.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label4, null);
            this.label4.Location = new Point(187, 14);
            this.label4.Name = ResourceStrings.GetString(15814);
            this.label4.Size = new Size(0, 13);
            this.label4.TabIndex = 11;
            // 
            // label3
            // 
            this.structuresExtender.SetAttributeName(this.label3, null);
            this.structuresExtender.SetAttributeTypeName(this.label3, null);
            this.label3.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label3, null);
            this.label3.Location = new Point(93, 14);
            this.label3.Name = ResourceStrings.GetString(15829);
            this.label3.Size = new Size(61, 13);
            this.label3.TabIndex = 10;
            this.label3.Text = ResourceStrings.GetString(15853);
            // 
            // label2
            // 
            this.structuresExtender.SetAttributeName(this.label2, null);
            this.structuresExtender.SetAttributeTypeName(this.label2, null);
            this.label2.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label2, null);
            this.label2.Location = new Point(35, 14);
            this.label2.Name = ResourceStrings.GetString(9783);
            this.label2.Size = new Size(52, 13);
            this.label2.TabIndex = 9;
            this.label2.Text = ResourceStrings.GetString(15864);
            // 
            // pictureBox1
            // 
            this.structuresExtender.SetAttributeName(this.pictureBox1, null);
            this.structuresExtender.SetAttributeTypeName(this.pictureBox1, null);
            this.structuresExtender.SetBindPropertyName(this.pictureBox1, null);
            this.pictureBox1.Image = (Image)resources.GetObject(ResourceStrings.GetString(8589));
            this.pictureBox1.Location = new Point(15, 30);
            this.pictureBox1.Name = ResourceStrings.GetString(8594);
            this.pictureBox1.Size = new Size(155, 155);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 6;
            this.pictureBox1.TabStop = false;
            // 
            // tabPage1
            // 
            this.structuresExtender.SetAttributeName(this.tabPage1, null);
            this.structuresExtender.SetAttributeTypeName(this.tabPage1, null);
            this.structuresExtender.SetBindPropertyName(this.tabPage1, null);
            this.tabPage1.Controls.Add(this.curvatureTypeCombobox);
            this.tabPage1.Controls.Add(this.label8);
            this.tabPage1.Controls.Add(this.profileCatalog1);
            this.tabPage1.Controls.Add(this.angleText);
            this.tabPage1.Controls.Add(this.label7);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.textBox2);
            this.tabPage1.Controls.Add(this.textBox1);
            this.tabPage1.Controls.Add(this.label10);
            this.tabPage1.Controls.Add(this.progressBar1);
            this.tabPage1.Location = new Point(4, 22);
            this.tabPage1.Name = ResourceStrings.GetString(15858);
            this.tabPage1.Padding = new Padding(3);
            this.tabPage1.Size = new Size(539, 254);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = ResourceStrings.GetString(15618);
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // curvatureTypeCombobox
            // 
            this.structuresExtender.SetAttributeName(this.curvatureTypeCombobox, ResourceStrings.GetString(15647));
            this.structuresExtender.SetAttributeTypeName(this.curvatureTypeCombobox, ResourceStrings.GetString(15659));
            this.structuresExtender.SetBindPropertyName(this.curvatureTypeCombobox, ResourceStrings.GetString(15651));
            this.curvatureTypeCombobox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.curvatureTypeCombobox.FormattingEnabled = true;
            this.curvatureTypeCombobox.Items.AddRange(new object[] {
                ResourceStrings.GetString(15665),
                ResourceStrings.GetString(15680),
                ResourceStrings.GetString(15701),
                ResourceStrings.GetString(15716),
                ResourceStrings.GetString(15731),
                ResourceStrings.GetString(15490),
                ResourceStrings.GetString(15505),
                ResourceStrings.GetString(15524),
                ResourceStrings.GetString(15562),
                ResourceStrings.GetString(15575),
                ResourceStrings.GetString(15607),
                ResourceStrings.GetString(15366),
                ResourceStrings.GetString(15381),
                ResourceStrings.GetString(15397),
                ResourceStrings.GetString(15413),
                ResourceStrings.GetString(15429),
                ResourceStrings.GetString(15445),
                ResourceStrings.GetString(15461),
                ResourceStrings.GetString(15477),
                ResourceStrings.GetString(16261),
                ResourceStrings.GetString(16277),
                ResourceStrings.GetString(16294),
                ResourceStrings.GetString(16310),
                ResourceStrings.GetString(16326),
                ResourceStrings.GetString(16342),
                ResourceStrings.GetString(16358),
                ResourceStrings.GetString(16374),
                ResourceStrings.GetString(16134),
                ResourceStrings.GetString(16168),
                ResourceStrings.GetString(16186),
                ResourceStrings.GetString(16203),
                ResourceStrings.GetString(16221)});
            this.curvatureTypeCombobox.Location = new Point(241, 108);
            this.curvatureTypeCombobox.Name = ResourceStrings.GetString(16238);
            this.curvatureTypeCombobox.Size = new Size(183, 21);
            this.curvatureTypeCombobox.TabIndex = 24;
            // 
            // label8
            // 
            this.structuresExtender.SetAttributeName(this.label8, null);
            this.structuresExtender.SetAttributeTypeName(this.label8, null);
            this.label8.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label8, null);
            this.label8.Location = new Point(32, 111);
            this.label8.Name = ResourceStrings.GetString(16252);
            this.label8.Size = new Size(117, 13);
            this.label8.TabIndex = 22;
            this.label8.Text = ResourceStrings.GetString(16243);
            // 
            // profileCatalog1
            // 
            this.structuresExtender.SetAttributeName(this.profileCatalog1, null);
            this.structuresExtender.SetAttributeTypeName(this.profileCatalog1, null);
            this.profileCatalog1.BackColor = Color.Transparent;
            this.structuresExtender.SetBindPropertyName(this.profileCatalog1, null);
            this.profileCatalog1.Location = new Point(430, 56);
            this.profileCatalog1.Name = ResourceStrings.GetString(16025);
            this.profileCatalog1.SelectedProfile = "";
            this.profileCatalog1.Size = new Size(101, 20);
            this.profileCatalog1.TabIndex = 21;
            this.profileCatalog1.SelectionDone += new EventHandler(this.profileCatalog1_SelectionDone);
            // 
            // angleText
            // 
            this.structuresExtender.SetAttributeName(this.angleText, ResourceStrings.GetString(16041));
            this.structuresExtender.SetAttributeTypeName(this.angleText, ResourceStrings.GetString(15659));
            this.structuresExtender.SetBindPropertyName(this.angleText, ResourceStrings.GetString(15651));
            this.angleText.DropDownStyle = ComboBoxStyle.DropDownList;
            this.angleText.FormattingEnabled = true;
            this.angleText.Items.AddRange(new object[] {
                ResourceStrings.GetString(16047),
                ResourceStrings.GetString(16036),
                ResourceStrings.GetString(16059),
                ResourceStrings.GetString(16049)});
            this.angleText.Location = new Point(241, 135);
            this.angleText.Name = ResourceStrings.GetString(16072);
            this.angleText.RightToLeft = RightToLeft.Yes;
            this.angleText.Size = new Size(86, 21);
            this.angleText.TabIndex = 20;
            // 
            // label7
            // 
            this.structuresExtender.SetAttributeName(this.label7, null);
            this.structuresExtender.SetAttributeTypeName(this.label7, null);
            this.label7.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label7, null);
            this.label7.Location = new Point(32, 138);
            this.label7.Name = ResourceStrings.GetString(16070);
            this.label7.Size = new Size(88, 13);
            this.label7.TabIndex = 19;
            this.label7.Text = ResourceStrings.GetString(16093);
            // 
            // label6
            // 
            this.structuresExtender.SetAttributeName(this.label6, null);
            this.structuresExtender.SetAttributeTypeName(this.label6, null);
            this.label6.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label6, null);
            this.label6.Location = new Point(32, 85);
            this.label6.Name = ResourceStrings.GetString(16110);
            this.label6.Size = new Size(169, 13);
            this.label6.TabIndex = 18;
            this.label6.Text = ResourceStrings.GetString(16101);
            // 
            // label5
            // 
            this.structuresExtender.SetAttributeName(this.label5, null);
            this.structuresExtender.SetAttributeTypeName(this.label5, null);
            this.label5.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label5, null);
            this.label5.Location = new Point(32, 59);
            this.label5.Name = ResourceStrings.GetString(9846);
            this.label5.Size = new Size(143, 13);
            this.label5.TabIndex = 17;
            this.label5.Text = ResourceStrings.GetString(15876);
            // 
            // textBox2
            // 
            this.structuresExtender.SetAttributeName(this.textBox2, ResourceStrings.GetString(15919));
            this.structuresExtender.SetAttributeTypeName(this.textBox2, ResourceStrings.GetString(15911));
            this.structuresExtender.SetBindPropertyName(this.textBox2, ResourceStrings.GetString(11440));
            this.textBox2.Location = new Point(241, 82);
            this.textBox2.Name = ResourceStrings.GetString(15934);
            this.textBox2.Size = new Size(183, 20);
            this.textBox2.TabIndex = 16;
            // 
            // textBox1
            // 
            this.structuresExtender.SetAttributeName(this.textBox1, ResourceStrings.GetString(15940));
            this.structuresExtender.SetAttributeTypeName(this.textBox1, ResourceStrings.GetString(15911));
            this.structuresExtender.SetBindPropertyName(this.textBox1, ResourceStrings.GetString(11440));
            this.textBox1.Location = new Point(241, 56);
            this.textBox1.Name = ResourceStrings.GetString(15961);
            this.textBox1.Size = new Size(183, 20);
            this.textBox1.TabIndex = 15;
            // 
            // label10
            // 
            this.structuresExtender.SetAttributeName(this.label10, null);
            this.structuresExtender.SetAttributeTypeName(this.label10, null);
            this.label10.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label10, null);
            this.label10.Location = new Point(5, 230);
            this.label10.Name = ResourceStrings.GetString(15980);
            this.label10.Size = new Size(46, 13);
            this.label10.TabIndex = 14;
            this.label10.Text = ResourceStrings.GetString(15992);
            this.label10.Visible = false;
            // 
            // progressBar1
            // 
            this.structuresExtender.SetAttributeName(this.progressBar1, null);
            this.structuresExtender.SetAttributeTypeName(this.progressBar1, null);
            this.structuresExtender.SetBindPropertyName(this.progressBar1, null);
            this.progressBar1.Location = new Point(8, 202);
            this.progressBar1.Name = ResourceStrings.GetString(15986);
            this.progressBar1.Size = new Size(523, 23);
            this.progressBar1.TabIndex = 13;
            this.progressBar1.Visible = false;
            // 
            // tabControl1
            // 
            this.structuresExtender.SetAttributeName(this.tabControl1, null);
            this.structuresExtender.SetAttributeTypeName(this.tabControl1, null);
            this.structuresExtender.SetBindPropertyName(this.tabControl1, null);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = DockStyle.Top;
            this.tabControl1.Location = new Point(0, 47);
            this.tabControl1.Name = ResourceStrings.GetString(14735);
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(547, 280);
            this.tabControl1.TabIndex = 24;
            // 
            // goTSButton
            // 
            this.structuresExtender.SetAttributeName(this.goTSButton, null);
            this.structuresExtender.SetAttributeTypeName(this.goTSButton, null);
            this.structuresExtender.SetBindPropertyName(this.goTSButton, null);
            this.goTSButton.Location = new Point(468, 333);
            this.goTSButton.Name = ResourceStrings.GetString(14747);
            this.goTSButton.Size = new Size(75, 23);
            this.goTSButton.TabIndex = 25;
            this.goTSButton.Text = ResourceStrings.GetString(14760);
            this.goTSButton.UseVisualStyleBackColor = true;
            this.goTSButton.Click += new EventHandler(this.goTSButton_Click);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.backgroundWorker1.DoWork += new DoWorkEventHandler(this.BackgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new ProgressChangedEventHandler(this.BackgroundWorker1_ProgressChanged);
            this.backgroundWorker1.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.BackgroundWorker1_RunWorkerCompleted);
            // 
            // okButton
            // 
            this.structuresExtender.SetAttributeName(this.okButton, null);
            this.structuresExtender.SetAttributeTypeName(this.okButton, null);
            this.structuresExtender.SetBindPropertyName(this.okButton, null);
            this.okButton.Location = new Point(4, 333);
            this.okButton.Name = ResourceStrings.GetString(14755);
            this.okButton.Size = new Size(75, 23);
            this.okButton.TabIndex = 26;
            this.okButton.Text = ResourceStrings.GetString(14768);
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new EventHandler(this.okButton_Click);
            // 
            // MainDialog
            // 
            this.structuresExtender.SetAttributeName(this, null);
            this.structuresExtender.SetAttributeTypeName(this, null);
            this.AutoScaleMode = AutoScaleMode.None;
            this.structuresExtender.SetBindPropertyName(this, null);
            this.ClientSize = new Size(547, 361);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.goTSButton);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.saveLoad1);
            this.Icon = (Icon)resources.GetObject(ResourceStrings.GetString(8638));
            this.MaximumSize = new Size(563, 400);
            this.MinimumSize = new Size(563, 400);
            this.Name = ResourceStrings.GetString(14796);
            this.Text = ResourceStrings.GetString(8780);
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
