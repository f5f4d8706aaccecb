using System;
using System.ComponentModel;
using System.Windows.Forms;
using Tekla.Structures.Dialog;
using Tekla.Structures.Dialog.UIControls;
using Tekla.Structures.Plugins;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using TS = Tekla.Structures;

namespace CS_Scaffolding_beams_and_columns_Net_m039
{
    public partial class CSScaffoldingbeamsandcolumnsNetm039Form : PluginFormBase
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void OnFirstBoltSizeChanged(object sender, EventArgs e)
        {
            this.SelectMatchingSize(FirstBoltSize);
        }

        private void OnSecondBoltSizeChanged(object sender, EventArgs e)
        {
            this.SelectMatchingSize(SecondBoltSize);
        }

        private void OnThirdBoltSizeChanged(object sender, EventArgs e)
        {
            this.SelectMatchingSize(ThirdBoltSize);
        }

        private void OnFourthBoltSizeChanged(object sender, EventArgs e)
        {
            this.SelectMatchingSize(FourthBoltSize);
        }

        private void OnRefreshTimerTick(object sender, EventArgs e)
        {
            this.refreshTimer.Stop();
            this.RefreshBoltSizes();
        }

        // The original designer code is lost: the controls are those the form declares, laid out anew (each tab's
        // controls in declaration order) and bound to attributes named after their fields.

        /// <summary>True while the tab change handler runs (see InitializeComponent).</summary>
        private bool tabChanging;

        private void InitializeComponent()
        {
            this.components = new Container();
            this.structuresExtender = new StructuresExtender(this.components);
            this.mainLayout = new TableLayoutPanel();
            this.saveLoad = new SaveLoad();
            this.buttonLayout = new TableLayoutPanel();
            this.okApplyButtons = new OkApplyModifyGetOnOffCancel();
            this.helpProvider = new HelpProvider();
            this.mainTabs = new TabControl();
            this.generalTab = new TabPage();
            this.boltTab = new TabPage();
            this.versionLabel = new Label();
            this.titleLabel = new Label();
            this.noteLabel = new Label();
            this.logoBox = new PictureBox();
            this.modeCombo = new ImageListComboBox();
            this.shapeCombo = new ImageListComboBox();
            this.typeCombo = new ImageListComboBox();
            this.modeImages = new ImageList(this.components);
            this.shapeImages = new ImageList(this.components);
            this.typeImages = new ImageList(this.components);
            this.useBoltsCheck = new CheckBox();
            this.useWeldsCheck = new CheckBox();
            this.componentTab = new TabPage();
            this.materialTab = new TabPage();
            this.profileTab = new TabPage();
            this.profileCheck = new CheckBox();
            this.profileLabel = new Label();
            this.profileText = new TextBox();
            this.materialCheck = new CheckBox();
            this.materialText = new TextBox();
            this.boltCheck = new CheckBox();
            this.boltText = new TextBox();
            this.boltSizeCheck = new CheckBox();
            this.boltSizeText = new TextBox();
            this.boltDiameterCheck = new CheckBox();
            this.boltDiameterText = new TextBox();
            this.boltGradeCheck = new CheckBox();
            this.captionLabel1 = new Label();
            this.captionLabel2 = new Label();
            this.captionLabel3 = new Label();
            this.optionCheck1 = new CheckBox();
            this.optionCheck2 = new CheckBox();
            this.optionCheck3 = new CheckBox();
            this.choiceCombo1 = new ComboBox();
            this.choiceCombo2 = new ComboBox();
            this.choiceCombo3 = new ComboBox();
            this.valueText1 = new TextBox();
            this.optionCheck4 = new CheckBox();
            this.valueText2 = new TextBox();
            this.optionCheck5 = new CheckBox();
            this.valueText3 = new TextBox();
            this.optionCheck6 = new CheckBox();
            this.captionLabel4 = new Label();
            this.captionLabel5 = new Label();
            this.captionLabel6 = new Label();
            this.captionLabel7 = new Label();
            this.valueText4 = new TextBox();
            this.optionCheck7 = new CheckBox();
            this.valueText5 = new TextBox();
            this.optionCheck8 = new CheckBox();
            this.valueText6 = new TextBox();
            this.optionCheck9 = new CheckBox();
            this.valueText7 = new TextBox();
            this.optionCheck10 = new CheckBox();
            this.profileCatalog = new ProfileCatalog();
            this.optionCheck11 = new CheckBox();
            this.valueText8 = new TextBox();
            this.materialCatalog = new MaterialCatalog();
            this.optionCheck12 = new CheckBox();
            this.optionCheck13 = new CheckBox();
            this.optionCheck14 = new CheckBox();
            this.optionCheck15 = new CheckBox();
            this.optionCheck16 = new CheckBox();
            this.optionCheck17 = new CheckBox();
            this.optionCheck18 = new CheckBox();
            this.captionLabel8 = new Label();
            this.captionLabel9 = new Label();
            this.captionLabel10 = new Label();
            this.captionLabel11 = new Label();
            this.captionLabel12 = new Label();
            this.captionLabel13 = new Label();
            this.captionLabel14 = new Label();
            this.captionLabel15 = new Label();
            this.valueText9 = new TextBox();
            this.valueText10 = new TextBox();
            this.valueText11 = new TextBox();
            this.valueText12 = new TextBox();
            this.valueText13 = new TextBox();
            this.valueText14 = new TextBox();
            this.profileValueText = new TextBox();
            this.valueText15 = new TextBox();
            this.valueText16 = new TextBox();
            this.captionLabel16 = new Label();
            this.optionCheck19 = new CheckBox();
            this.choiceCombo4 = new ComboBox();
            this.captionLabel17 = new Label();
            this.optionCheck20 = new CheckBox();
            this.optionCheck21 = new CheckBox();
            this.optionCheck22 = new CheckBox();
            this.optionCheck23 = new CheckBox();
            this.imageCombo1 = new ImageListComboBox();
            this.imageCombo2 = new ImageListComboBox();
            this.imageCombo3 = new ImageListComboBox();
            this.imageCombo4 = new ImageListComboBox();
            this.imageBox1 = new PictureBox();
            this.imageList4 = new ImageList(this.components);
            this.valueText17 = new TextBox();
            this.captionLabel18 = new Label();
            this.captionLabel19 = new Label();
            this.captionLabel20 = new Label();
            this.captionLabel21 = new Label();
            this.optionCheck24 = new CheckBox();
            this.valueText18 = new TextBox();
            this.optionCheck25 = new CheckBox();
            this.valueText19 = new TextBox();
            this.imageBox2 = new PictureBox();
            this.optionCheck26 = new CheckBox();
            this.optionCheck27 = new CheckBox();
            this.valueText20 = new TextBox();
            this.optionCheck28 = new CheckBox();
            this.valueText21 = new TextBox();
            this.imageBox3 = new PictureBox();
            this.optionCheck29 = new CheckBox();
            this.valueText22 = new TextBox();
            this.optionCheck30 = new CheckBox();
            this.valueText23 = new TextBox();
            this.optionCheck31 = new CheckBox();
            this.valueText24 = new TextBox();
            this.imageBox4 = new PictureBox();
            this.optionCheck32 = new CheckBox();
            this.valueText25 = new TextBox();
            this.optionCheck33 = new CheckBox();
            this.valueText26 = new TextBox();
            this.optionCheck34 = new CheckBox();
            this.valueText27 = new TextBox();
            this.imageBox5 = new PictureBox();
            this.optionCheck35 = new CheckBox();
            this.valueText28 = new TextBox();
            this.optionCheck36 = new CheckBox();
            this.valueText29 = new TextBox();
            this.optionCheck37 = new CheckBox();
            this.valueText30 = new TextBox();
            this.optionCheck38 = new CheckBox();
            this.valueText31 = new TextBox();
            this.optionCheck39 = new CheckBox();
            this.valueText32 = new TextBox();
            this.optionCheck40 = new CheckBox();
            this.valueText33 = new TextBox();
            this.optionCheck41 = new CheckBox();
            this.valueText34 = new TextBox();
            this.optionCheck42 = new CheckBox();
            this.valueText35 = new TextBox();
            this.optionCheck43 = new CheckBox();
            this.valueText36 = new TextBox();
            this.optionCheck44 = new CheckBox();
            this.valueText37 = new TextBox();
            this.optionCheck45 = new CheckBox();
            this.valueText38 = new TextBox();
            this.optionCheck46 = new CheckBox();
            this.valueText39 = new TextBox();
            this.optionCheck47 = new CheckBox();
            this.valueText40 = new TextBox();
            this.optionCheck48 = new CheckBox();
            this.valueText41 = new TextBox();
            this.optionCheck49 = new CheckBox();
            this.valueText42 = new TextBox();
            this.optionCheck50 = new CheckBox();
            this.valueText43 = new TextBox();
            this.optionCheck51 = new CheckBox();
            this.captionLabel22 = new Label();
            this.captionLabel23 = new Label();
            this.captionLabel24 = new Label();
            this.captionLabel25 = new Label();
            this.captionLabel26 = new Label();
            this.captionLabel27 = new Label();
            this.captionLabel28 = new Label();
            this.captionLabel29 = new Label();
            this.captionLabel30 = new Label();
            this.captionLabel31 = new Label();
            this.valueText44 = new TextBox();
            this.boltStandardCatalog1 = new BoltCatalogStandard();
            this.optionCheck52 = new CheckBox();
            this.optionCheck53 = new CheckBox();
            this.boltStandardCatalog2 = new BoltCatalogStandard();
            this.optionCheck54 = new CheckBox();
            this.optionCheck55 = new CheckBox();
            this.boltStandardCatalog3 = new BoltCatalogStandard();
            this.optionCheck56 = new CheckBox();
            this.boltStandardCatalog4 = new BoltCatalogStandard();
            this.optionCheck57 = new CheckBox();
            this.optionCheck58 = new CheckBox();
            this.optionCheck59 = new CheckBox();
            this.FirstBoltSize = new BoltCatalogSize();
            this.SecondBoltSize = new BoltCatalogSize();
            this.ThirdBoltSize = new BoltCatalogSize();
            this.FourthBoltSize = new BoltCatalogSize();
            this.imageBox6 = new PictureBox();
            this.optionCheck60 = new CheckBox();
            this.valueText45 = new TextBox();
            this.componentCatalog = new ComponentCatalog();
            this.optionCheck61 = new CheckBox();
            this.valueText46 = new TextBox();
            this.optionCheck62 = new CheckBox();
            this.valueText47 = new TextBox();
            this.optionCheck63 = new CheckBox();
            this.valueText48 = new TextBox();
            this.profileCatalog2 = new ProfileCatalog();
            this.materialCatalog2 = new MaterialCatalog();
            this.optionCheck64 = new CheckBox();
            this.optionCheck65 = new CheckBox();
            this.optionCheck66 = new CheckBox();
            this.optionCheck67 = new CheckBox();
            this.optionCheck68 = new CheckBox();
            this.optionCheck69 = new CheckBox();
            this.captionLabel32 = new Label();
            this.captionLabel33 = new Label();
            this.captionLabel34 = new Label();
            this.captionLabel35 = new Label();
            this.captionLabel36 = new Label();
            this.captionLabel37 = new Label();
            this.captionLabel38 = new Label();
            this.valueText49 = new TextBox();
            this.valueText50 = new TextBox();
            this.materialValueText = new TextBox();
            this.valueText51 = new TextBox();
            this.valueText52 = new TextBox();
            this.valueText53 = new TextBox();
            this.valueText54 = new TextBox();
            this.valueText55 = new TextBox();
            this.optionCheck70 = new CheckBox();
            this.choiceCombo5 = new ComboBox();
            this.optionCheck71 = new CheckBox();
            this.choiceCombo6 = new ComboBox();
            this.captionLabel39 = new Label();
            this.captionLabel40 = new Label();
            this.optionCheck72 = new CheckBox();
            this.choiceCombo7 = new ComboBox();
            this.optionCheck73 = new CheckBox();
            this.choiceCombo8 = new ComboBox();
            this.captionLabel41 = new Label();
            this.captionLabel42 = new Label();
            this.captionLabel43 = new Label();
            this.captionLabel44 = new Label();
            this.captionLabel45 = new Label();
            this.valueText56 = new TextBox();
            this.optionCheck74 = new CheckBox();
            this.valueText57 = new TextBox();
            this.optionCheck75 = new CheckBox();
            this.valueText58 = new TextBox();
            this.optionCheck76 = new CheckBox();
            this.captionLabel46 = new Label();
            this.valueText59 = new TextBox();
            this.optionCheck77 = new CheckBox();
            this.optionCheck78 = new CheckBox();
            this.captionLabel47 = new Label();
            this.choiceCombo9 = new ComboBox();
            this.optionCheck79 = new CheckBox();
            this.captionLabel48 = new Label();
            this.choiceCombo10 = new ComboBox();
            this.optionCheck80 = new CheckBox();
            this.captionLabel49 = new Label();
            this.choiceCombo11 = new ComboBox();
            this.optionCheck81 = new CheckBox();
            this.captionLabel50 = new Label();
            this.choiceCombo12 = new ComboBox();
            this.captionLabel51 = new Label();
            this.optionCheck82 = new CheckBox();
            this.valueText60 = new TextBox();
            this.valueText61 = new TextBox();
            this.optionCheck83 = new CheckBox();
            this.optionCheck84 = new CheckBox();
            this.optionCheck85 = new CheckBox();
            this.optionCheck86 = new CheckBox();
            this.optionCheck87 = new CheckBox();
            this.valueText62 = new TextBox();
            this.valueText63 = new TextBox();
            this.choiceCombo13 = new ComboBox();
            this.choiceCombo14 = new ComboBox();
            this.optionCheck88 = new CheckBox();
            this.optionCheck89 = new CheckBox();
            this.optionCheck90 = new CheckBox();
            this.optionCheck91 = new CheckBox();
            this.valueText64 = new TextBox();
            this.valueText65 = new TextBox();
            this.choiceCombo15 = new ComboBox();
            this.choiceCombo16 = new ComboBox();
            this.optionCheck92 = new CheckBox();
            this.optionCheck93 = new CheckBox();
            this.optionCheck94 = new CheckBox();
            this.optionCheck95 = new CheckBox();
            this.valueText66 = new TextBox();
            this.valueText67 = new TextBox();
            this.choiceCombo17 = new ComboBox();
            this.choiceCombo18 = new ComboBox();
            this.optionCheck96 = new CheckBox();
            this.optionCheck97 = new CheckBox();
            this.optionCheck98 = new CheckBox();
            this.optionCheck99 = new CheckBox();
            this.valueText68 = new TextBox();
            this.valueText69 = new TextBox();
            this.choiceCombo19 = new ComboBox();
            this.choiceCombo20 = new ComboBox();
            this.optionCheck100 = new CheckBox();
            this.optionCheck101 = new CheckBox();
            this.optionCheck102 = new CheckBox();
            this.optionCheck103 = new CheckBox();
            this.valueText70 = new TextBox();
            this.valueText71 = new TextBox();
            this.choiceCombo21 = new ComboBox();
            this.choiceCombo22 = new ComboBox();
            this.choiceCombo23 = new ComboBox();
            this.optionCheck104 = new CheckBox();
            this.refreshTimer = new Timer(this.components);
            this.valueText72 = new TextBox();
            this.optionCheck105 = new CheckBox();
            this.mainLayout.SuspendLayout();
            this.buttonLayout.SuspendLayout();
            this.mainTabs.SuspendLayout();
            this.SuspendLayout();
            foreach (System.Reflection.FieldInfo field in typeof(CSScaffoldingbeamsandcolumnsNetm039Form).GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly))
            {
                Control control = field.GetValue(this) as Control;
                if (control != null)
                {
                    control.Name = field.Name;
                }
            }
            // Pictures and image lists: blank placeholders from the .resx (the original images are lost).
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CSScaffoldingbeamsandcolumnsNetm039Form));
            Images(this.modeImages, resources, "modeImages.Image", 3);
            Images(this.shapeImages, resources, "shapeImages.Image", 9);
            Images(this.typeImages, resources, "typeImages.Image", 3);
            Images(this.imageList4, resources, "imageList4.Image", 3);
            this.modeCombo.ImageList = this.modeImages;
            this.shapeCombo.ImageList = this.shapeImages;
            this.typeCombo.ImageList = this.typeImages;
            this.imageCombo1.ImageList = this.imageList4;
            this.imageCombo2.ImageList = this.imageList4;
            this.imageCombo3.ImageList = this.imageList4;
            this.imageCombo4.ImageList = this.imageList4;
            foreach (PictureBox box in new PictureBox[] { this.logoBox, this.imageBox1, this.imageBox2, this.imageBox3, this.imageBox4, this.imageBox5, this.imageBox6 })
            {
                box.Image = (System.Drawing.Image)resources.GetObject(box.Name + ".Image");
                box.SizeMode = PictureBoxSizeMode.StretchImage;
            }
            // The lists' entries are lost: each offers its indexes (choiceCombo5 has a fourth, its last branch).
            foreach (ComboBox combo in new ComboBox[] { this.choiceCombo1, this.choiceCombo2, this.choiceCombo3, this.choiceCombo4,
                this.choiceCombo6, this.choiceCombo7, this.choiceCombo8, this.choiceCombo9, this.choiceCombo10, this.choiceCombo11,
                this.choiceCombo12, this.choiceCombo13, this.choiceCombo14, this.choiceCombo15, this.choiceCombo16, this.choiceCombo17,
                this.choiceCombo18, this.choiceCombo19, this.choiceCombo20, this.choiceCombo21, this.choiceCombo22, this.choiceCombo23 })
            {
                Options(combo, 3);
            }
            Options(this.choiceCombo5, 4);
            this.Lay(this.generalTab, this.titleLabel, this.noteLabel, this.logoBox, this.modeCombo, this.shapeCombo,
                this.typeCombo, this.useBoltsCheck, this.useWeldsCheck, this.profileCheck, this.profileLabel,
                this.profileText, this.materialCheck, this.materialText, this.boltCheck, this.boltText,
                this.boltSizeCheck, this.boltSizeText, this.boltDiameterCheck, this.boltDiameterText,
                this.boltGradeCheck, this.captionLabel1, this.captionLabel2, this.captionLabel3, this.optionCheck1,
                this.optionCheck2, this.optionCheck3, this.choiceCombo1, this.choiceCombo2, this.choiceCombo3,
                this.valueText1, this.optionCheck4, this.valueText2, this.optionCheck5, this.valueText3,
                this.optionCheck6, this.captionLabel4, this.captionLabel5, this.captionLabel6, this.captionLabel7,
                this.valueText4, this.optionCheck7, this.valueText5, this.optionCheck8, this.valueText6,
                this.optionCheck9, this.valueText7, this.optionCheck10, this.profileCatalog, this.optionCheck11,
                this.valueText8, this.materialCatalog, this.optionCheck12, this.optionCheck13, this.optionCheck14,
                this.optionCheck15, this.optionCheck16, this.optionCheck17, this.optionCheck18, this.captionLabel8,
                this.captionLabel9, this.captionLabel10, this.captionLabel11, this.captionLabel12,
                this.captionLabel13, this.captionLabel14, this.captionLabel15, this.valueText9, this.valueText10,
                this.valueText11, this.valueText12, this.valueText13, this.valueText14, this.profileValueText,
                this.valueText15, this.valueText16);
            this.Lay(this.boltTab, this.captionLabel22, this.captionLabel23, this.captionLabel24,
                this.captionLabel25, this.captionLabel26, this.captionLabel27, this.captionLabel28,
                this.captionLabel29, this.captionLabel30, this.captionLabel31, this.valueText44,
                this.boltStandardCatalog1, this.optionCheck52, this.optionCheck53, this.boltStandardCatalog2,
                this.optionCheck54, this.optionCheck55, this.boltStandardCatalog3, this.optionCheck56,
                this.boltStandardCatalog4, this.optionCheck57, this.optionCheck58, this.optionCheck59,
                this.FirstBoltSize, this.SecondBoltSize, this.ThirdBoltSize, this.FourthBoltSize, this.imageBox6);
            this.Lay(this.componentTab, this.optionCheck60, this.valueText45, this.componentCatalog,
                this.optionCheck61, this.valueText46, this.optionCheck62, this.valueText47, this.optionCheck63,
                this.valueText48, this.profileCatalog2, this.materialCatalog2, this.optionCheck64,
                this.optionCheck65, this.optionCheck66, this.optionCheck67, this.optionCheck68, this.optionCheck69,
                this.captionLabel32, this.captionLabel33, this.captionLabel34, this.captionLabel35,
                this.captionLabel36, this.captionLabel37, this.captionLabel38, this.valueText49, this.valueText50,
                this.materialValueText, this.valueText51, this.valueText52, this.valueText53, this.valueText54,
                this.valueText55, this.optionCheck70, this.choiceCombo5, this.optionCheck71, this.choiceCombo6,
                this.captionLabel39, this.captionLabel40, this.optionCheck72, this.choiceCombo7, this.optionCheck73,
                this.choiceCombo8, this.captionLabel41, this.captionLabel42, this.captionLabel43,
                this.captionLabel44, this.captionLabel45, this.valueText56, this.optionCheck74, this.valueText57,
                this.optionCheck75, this.valueText58, this.optionCheck76, this.captionLabel46, this.valueText59,
                this.optionCheck77, this.optionCheck78, this.captionLabel47, this.choiceCombo9, this.optionCheck79,
                this.captionLabel48, this.choiceCombo10, this.optionCheck80, this.captionLabel49, this.choiceCombo11,
                this.optionCheck81, this.captionLabel50, this.choiceCombo12, this.captionLabel51, this.optionCheck82,
                this.valueText60, this.valueText61, this.optionCheck83);
            this.Lay(this.materialTab, this.optionCheck84, this.optionCheck85, this.optionCheck86,
                this.optionCheck87, this.valueText62, this.valueText63, this.choiceCombo13, this.choiceCombo14,
                this.optionCheck88, this.optionCheck89, this.optionCheck90, this.optionCheck91, this.valueText64,
                this.valueText65, this.choiceCombo15, this.choiceCombo16, this.optionCheck92, this.optionCheck93,
                this.optionCheck94, this.optionCheck95, this.valueText66, this.valueText67, this.choiceCombo17,
                this.choiceCombo18, this.optionCheck96, this.optionCheck97, this.optionCheck98, this.optionCheck99,
                this.valueText68, this.valueText69, this.choiceCombo19, this.choiceCombo20, this.optionCheck100,
                this.optionCheck101, this.optionCheck102, this.optionCheck103, this.valueText70, this.valueText71,
                this.choiceCombo21, this.choiceCombo22, this.choiceCombo23, this.optionCheck104, this.valueText72,
                this.optionCheck105);
            this.Lay(this.profileTab, this.captionLabel16, this.optionCheck19, this.choiceCombo4,
                this.captionLabel17, this.optionCheck20, this.optionCheck21, this.optionCheck22, this.optionCheck23,
                this.imageCombo1, this.imageCombo2, this.imageCombo3, this.imageCombo4, this.imageBox1,
                this.valueText17, this.captionLabel18, this.captionLabel19, this.captionLabel20,
                this.captionLabel21, this.optionCheck24, this.valueText18, this.optionCheck25, this.valueText19,
                this.imageBox2, this.optionCheck26, this.optionCheck27, this.valueText20, this.optionCheck28,
                this.valueText21, this.imageBox3, this.optionCheck29, this.valueText22, this.optionCheck30,
                this.valueText23, this.optionCheck31, this.valueText24, this.imageBox4, this.optionCheck32,
                this.valueText25, this.optionCheck33, this.valueText26, this.optionCheck34, this.valueText27,
                this.imageBox5, this.optionCheck35, this.valueText28, this.optionCheck36, this.valueText29,
                this.optionCheck37, this.valueText30, this.optionCheck38, this.valueText31, this.optionCheck39,
                this.valueText32, this.optionCheck40, this.valueText33, this.optionCheck41, this.valueText34,
                this.optionCheck42, this.valueText35, this.optionCheck43, this.valueText36, this.optionCheck44,
                this.valueText37, this.optionCheck45, this.valueText38, this.optionCheck46, this.valueText39,
                this.optionCheck47, this.valueText40, this.optionCheck48, this.valueText41, this.optionCheck49,
                this.valueText42, this.optionCheck50, this.valueText43, this.optionCheck51);
            // Every value control is bound under its field name (the original attribute names are lost).
            this.Bind("String", this.profileText, this.materialText, this.boltText, this.boltSizeText,
                this.boltDiameterText, this.valueText1, this.valueText2, this.valueText3, this.valueText4,
                this.valueText5, this.valueText6, this.valueText7, this.valueText8, this.valueText9,
                this.valueText10, this.valueText11, this.valueText12, this.valueText13, this.valueText14,
                this.profileValueText, this.valueText15, this.valueText16, this.valueText17, this.valueText18,
                this.valueText19, this.valueText20, this.valueText21, this.valueText22, this.valueText23,
                this.valueText24, this.valueText25, this.valueText26, this.valueText27, this.valueText28,
                this.valueText29, this.valueText30, this.valueText31, this.valueText32, this.valueText33,
                this.valueText34, this.valueText35, this.valueText36, this.valueText37, this.valueText38,
                this.valueText39, this.valueText40, this.valueText41, this.valueText42, this.valueText43,
                this.valueText44, this.boltStandardCatalog1, this.boltStandardCatalog2, this.boltStandardCatalog3,
                this.boltStandardCatalog4, this.valueText45, this.valueText46, this.valueText47, this.valueText48,
                this.valueText49, this.valueText50, this.materialValueText, this.valueText51, this.valueText52,
                this.valueText53, this.valueText54, this.valueText55, this.valueText56, this.valueText57,
                this.valueText58, this.valueText59, this.valueText60, this.valueText61, this.valueText62,
                this.valueText63, this.valueText64, this.valueText65, this.valueText66, this.valueText67,
                this.valueText68, this.valueText69, this.valueText70, this.valueText71, this.valueText72);
            this.Bind("Integer", this.modeCombo, this.shapeCombo, this.typeCombo, this.choiceCombo1,
                this.choiceCombo2, this.choiceCombo3, this.choiceCombo4, this.imageCombo1, this.imageCombo2,
                this.imageCombo3, this.imageCombo4, this.choiceCombo5, this.choiceCombo6, this.choiceCombo7,
                this.choiceCombo8, this.choiceCombo9, this.choiceCombo10, this.choiceCombo11, this.choiceCombo12,
                this.choiceCombo13, this.choiceCombo14, this.choiceCombo15, this.choiceCombo16, this.choiceCombo17,
                this.choiceCombo18, this.choiceCombo19, this.choiceCombo20, this.choiceCombo21, this.choiceCombo22,
                this.choiceCombo23);
            this.Bind("Distance", this.FirstBoltSize, this.SecondBoltSize, this.ThirdBoltSize, this.FourthBoltSize);
            // The filter check boxes the enable rules pair with one value control; the other check boxes' attributes are lost.
            this.Filter(this.boltGradeCheck, this.boltDiameterText);
            this.Filter(this.boltSizeCheck, this.boltText);
            this.Filter(this.boltDiameterCheck, this.boltSizeText);
            this.Filter(this.profileCheck, this.shapeCombo);
            this.Filter(this.optionCheck104, this.choiceCombo23);
            this.Filter(this.boltCheck, this.materialText);
            this.Filter(this.optionCheck105, this.valueText72);
            this.Filter(this.optionCheck14, this.valueText10);
            this.Filter(this.optionCheck11, this.valueText8);
            this.Filter(this.optionCheck69, this.valueText53);
            this.Filter(this.optionCheck67, this.valueText55);
            this.Filter(this.optionCheck68, this.valueText52);
            this.Filter(this.optionCheck66, this.valueText49);
            this.Filter(this.optionCheck64, this.valueText54);
            this.Filter(this.optionCheck71, this.choiceCombo6);
            this.Filter(this.optionCheck62, this.valueText47);
            this.Filter(this.optionCheck61, this.valueText46);
            this.Filter(this.optionCheck60, this.valueText45);
            this.Filter(this.optionCheck73, this.choiceCombo8);
            this.Filter(this.optionCheck72, this.choiceCombo7);
            this.Filter(this.optionCheck63, this.valueText48);
            this.Filter(this.optionCheck77, this.valueText59);
            this.Filter(this.optionCheck83, this.valueText61);
            this.Filter(this.optionCheck76, this.valueText58);
            this.Filter(this.optionCheck75, this.valueText57);
            this.Filter(this.optionCheck74, this.valueText56);
            this.Filter(this.optionCheck80, this.choiceCombo11);
            this.mainTabs.Controls.Add(this.generalTab);
            this.mainTabs.Controls.Add(this.boltTab);
            this.mainTabs.Controls.Add(this.componentTab);
            this.mainTabs.Controls.Add(this.materialTab);
            this.mainTabs.Controls.Add(this.profileTab);
            this.mainTabs.Dock = DockStyle.Fill;
            this.generalTab.Text = "generalTab";
            this.boltTab.Text = "boltTab";
            this.componentTab.Text = "componentTab";
            this.materialTab.Text = "materialTab";
            this.profileTab.Text = "profileTab";
            this.versionLabel.AutoSize = true;
            this.versionLabel.Anchor = AnchorStyles.Right;
            this.okApplyButtons.Dock = DockStyle.Fill;
            this.buttonLayout.ColumnCount = 2;
            this.buttonLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.buttonLayout.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            this.buttonLayout.Controls.Add(this.okApplyButtons, 0, 0);
            this.buttonLayout.Controls.Add(this.versionLabel, 1, 0);
            this.buttonLayout.Dock = DockStyle.Fill;
            this.saveLoad.Dock = DockStyle.Fill;
            this.mainLayout.ColumnCount = 1;
            this.mainLayout.RowCount = 3;
            this.mainLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 32F));
            this.mainLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.mainLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.mainLayout.Controls.Add(this.saveLoad, 0, 0);
            this.mainLayout.Controls.Add(this.mainTabs, 0, 1);
            this.mainLayout.Controls.Add(this.buttonLayout, 0, 2);
            this.mainLayout.Dock = DockStyle.Fill;
            // Events.
            this.okApplyButtons.OkClicked += new EventHandler(this.OnOkClicked);
            this.okApplyButtons.ApplyClicked += new EventHandler(this.OnApplyClicked);
            this.okApplyButtons.ModifyClicked += new EventHandler(this.OnModifyClicked);
            this.okApplyButtons.GetClicked += new EventHandler(this.OnGetClicked);
            this.okApplyButtons.OnOffClicked += new EventHandler(this.OnToggleSelectionClicked);
            this.okApplyButtons.CancelClicked += new EventHandler(this.OnCancelClicked);
            this.modeCombo.ImageListComboBoxSelectedIndexChanged += new EventHandler(this.UpdateModeControls);
            this.typeCombo.ImageListComboBoxSelectedIndexChanged += new EventHandler(this.UpdateShapeControls);
            this.shapeCombo.ImageListComboBoxSelectedIndexChanged += new EventHandler(this.UpdateSizeControls);
            this.choiceCombo5.SelectedIndexChanged += new EventHandler(this.UpdateTypeControls);
            this.valueText12.TextChanged += new EventHandler(this.OnMaterialTextChanged);
            this.materialCatalog.SelectionDone += new EventHandler(this.SaveMaterialAttribute);
            this.materialValueText.TextChanged += new EventHandler(this.OnMaterialValueChanged);
            this.materialCatalog2.SelectionDone += new EventHandler(this.SaveMaterialValueAttribute);
            this.profileValueText.TextChanged += new EventHandler(this.OnProfileTextChanged);
            this.profileCatalog.SelectionDone += new EventHandler(this.SaveProfileAttribute);
            this.valueText53.TextChanged += new EventHandler(this.OnProfileValueChanged);
            this.profileCatalog2.SelectionDone += new EventHandler(this.SaveProfileValueAttribute);
            this.valueText46.TextChanged += new EventHandler(this.OnBoltNumberTextChanged);
            this.componentCatalog.SelectionDone += new EventHandler(this.SaveBoltNumberAttribute);
            this.FirstBoltSize.SizeChanged += new EventHandler(this.OnFirstBoltSizeChanged);
            this.SecondBoltSize.SizeChanged += new EventHandler(this.OnSecondBoltSizeChanged);
            this.ThirdBoltSize.SizeChanged += new EventHandler(this.OnThirdBoltSizeChanged);
            this.FourthBoltSize.SizeChanged += new EventHandler(this.OnFourthBoltSizeChanged);
            // The refresh button is the bolt tab's picture.
            this.imageBox6.Click += new EventHandler(this.OnRefreshClicked);
            this.imageBox6.Cursor = Cursors.Hand;
            // The handler selects tab 1 and back: Mono's TabControl raises the change for each, without end, where the
            // host's raises it once more; the guard lets that pass run the handler once.
            this.mainTabs.SelectedIndexChanged += delegate(object sender, EventArgs e)
            {
                if (this.tabChanging)
                {
                    return;
                }
                this.tabChanging = true;
                try
                {
                    this.OnMainTabSelectedIndexChanged(sender, e);
                }
                finally
                {
                    this.tabChanging = false;
                }
            };
            this.refreshTimer.Interval = 200;
            this.refreshTimer.Tick += new EventHandler(this.OnRefreshTimerTick);
            this.KeyPreview = true;
            this.KeyPress += new KeyPressEventHandler(this.OnKeyPressAdvanceTab);
            this.Controls.Add(this.mainLayout);
            this.ClientSize = new System.Drawing.Size(720, 560);
            this.Name = "CSScaffoldingbeamsandcolumnsNetm039Form";
            this.Text = "CS_Scaffolding_beams_and_columns_Net_m039";
            this.mainTabs.ResumeLayout(false);
            this.buttonLayout.ResumeLayout(false);
            this.mainLayout.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>Binds each control's value to the attribute of its name, of the given type.</summary>
        private void Bind(string type, params Control[] controls)
        {
            foreach (Control control in controls)
            {
                this.structuresExtender.SetAttributeName(control, control.Name);
                this.structuresExtender.SetAttributeTypeName(control, type);
            }
        }

        /// <summary>Makes the check box the filter of the control's attribute (checked, as the host's start).</summary>
        private void Filter(CheckBox box, Control control)
        {
            this.structuresExtender.SetAttributeName(box, control.Name);
            this.structuresExtender.SetIsFilter(box, true);
            box.Checked = true;
            box.Text = string.Empty;
        }

        /// <summary>A tab's controls, in declaration order; captions and check boxes show their field name.</summary>
        private void Lay(TabPage page, params Control[] controls)
        {
            FlowLayoutPanel flow = new FlowLayoutPanel();
            flow.Dock = DockStyle.Fill;
            flow.AutoScroll = true;
            foreach (Control control in controls)
            {
                if (control is Label)
                {
                    control.Text = control.Name;
                    control.AutoSize = true;
                }
                else if (control is CheckBox)
                {
                    control.Text = control.Name;
                    ((CheckBox)control).AutoSize = true;
                }
                else
                {
                    control.Width = 140;
                    control.Height = control is PictureBox ? 48 : 24;
                }
                flow.Controls.Add(control);
            }
            page.Controls.Add(flow);
        }

        /// <summary>Fills the list with count copies of its blank .resx image.</summary>
        private static void Images(ImageList images, ComponentResourceManager resources, string name, int count)
        {
            System.Drawing.Image image = (System.Drawing.Image)resources.GetObject(name);
            for (int i = 0; i < count; i++)
            {
                images.Images.Add(image);
            }
        }

        /// <summary>A drop-down list of the choices 0 .. count-1 (the index is the attribute's value).</summary>
        private static void Options(ComboBox combo, int count)
        {
            combo.DropDownStyle = ComboBoxStyle.DropDownList;
            for (int i = 0; i < count; i++)
            {
                combo.Items.Add(i.ToString(System.Globalization.CultureInfo.InvariantCulture));
            }
        }
    }
}
