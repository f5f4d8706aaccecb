// The dialog's designer part, written for this build from PelviNorForm.cs and PelviNorForm.General.cs:
// every control they use, bound to StructuresData's attribute names; images come from PelviNorForm.resx.
using System.Collections.Generic;
using System.Windows.Forms;
using Tekla.Structures.Dialog.UIControls;

namespace PelviNor
{
    public partial class PelviNorForm
    {
        private System.Windows.Forms.TextBox fieldBox40;
        private System.Windows.Forms.TextBox fieldBox39;
        private System.Windows.Forms.TextBox fieldBox38;
        private System.Windows.Forms.TextBox fieldBox37;
        private System.Windows.Forms.TextBox fieldBox36;
        private System.Windows.Forms.TextBox fieldBox35;
        private System.Windows.Forms.TextBox fieldBox34;
        private System.Windows.Forms.TextBox fieldBox33;
        private System.Windows.Forms.TextBox fieldBox32;
        private System.Windows.Forms.TextBox fieldBox31;
        private System.Windows.Forms.TextBox fieldBox30;
        private System.Windows.Forms.TextBox fieldBox29;
        private System.Windows.Forms.TextBox fieldBox28;
        private System.Windows.Forms.TextBox fieldBox27;
        private System.Windows.Forms.TextBox fieldBox26;
        private System.Windows.Forms.TextBox fieldBox25;
        private System.Windows.Forms.TextBox fieldBox24;
        private System.Windows.Forms.TextBox fieldBox23;
        private System.Windows.Forms.TextBox fieldBox22;
        private System.Windows.Forms.TextBox fieldBox21;
        private System.Windows.Forms.TextBox fieldBox20;
        private System.Windows.Forms.TextBox fieldBox19;
        private System.Windows.Forms.TextBox fieldBox18;
        private System.Windows.Forms.TextBox fieldBox17;
        private System.Windows.Forms.TextBox fieldBox16;
        private System.Windows.Forms.TextBox fieldBox15;
        private System.Windows.Forms.TextBox fieldBox14;
        private System.Windows.Forms.TextBox fieldBox13;
        private System.Windows.Forms.TextBox fieldBox12;
        private System.Windows.Forms.TextBox fieldBox11;
        private System.Windows.Forms.TextBox fieldBox10;
        private System.Windows.Forms.TextBox fieldBox09;
        private System.Windows.Forms.TextBox fieldBox08;
        private System.Windows.Forms.TextBox fieldBox07;
        private System.Windows.Forms.TextBox fieldBox06;
        private System.Windows.Forms.TextBox fieldBox05;
        private System.Windows.Forms.TextBox fieldBox04;
        private System.Windows.Forms.TextBox fieldBox03;
        private System.Windows.Forms.TextBox fieldBox02;
        private System.Windows.Forms.TextBox fieldBox01;
        private System.Windows.Forms.ComboBox fieldTypeBox40;
        private System.Windows.Forms.ComboBox fieldTypeBox39;
        private System.Windows.Forms.ComboBox fieldTypeBox38;
        private System.Windows.Forms.ComboBox fieldTypeBox37;
        private System.Windows.Forms.ComboBox fieldTypeBox36;
        private System.Windows.Forms.ComboBox fieldTypeBox35;
        private System.Windows.Forms.ComboBox fieldTypeBox34;
        private System.Windows.Forms.ComboBox fieldTypeBox33;
        private System.Windows.Forms.ComboBox fieldTypeBox32;
        private System.Windows.Forms.ComboBox fieldTypeBox31;
        private System.Windows.Forms.ComboBox fieldTypeBox30;
        private System.Windows.Forms.ComboBox fieldTypeBox29;
        private System.Windows.Forms.ComboBox fieldTypeBox28;
        private System.Windows.Forms.ComboBox fieldTypeBox27;
        private System.Windows.Forms.ComboBox fieldTypeBox26;
        private System.Windows.Forms.ComboBox fieldTypeBox25;
        private System.Windows.Forms.ComboBox fieldTypeBox24;
        private System.Windows.Forms.ComboBox fieldTypeBox23;
        private System.Windows.Forms.ComboBox fieldTypeBox22;
        private System.Windows.Forms.ComboBox fieldTypeBox21;
        private System.Windows.Forms.ComboBox fieldTypeBox20;
        private System.Windows.Forms.ComboBox fieldTypeBox19;
        private System.Windows.Forms.ComboBox fieldTypeBox18;
        private System.Windows.Forms.ComboBox fieldTypeBox17;
        private System.Windows.Forms.ComboBox fieldTypeBox16;
        private System.Windows.Forms.ComboBox fieldTypeBox15;
        private System.Windows.Forms.ComboBox fieldTypeBox14;
        private System.Windows.Forms.ComboBox fieldTypeBox13;
        private System.Windows.Forms.ComboBox fieldTypeBox12;
        private System.Windows.Forms.ComboBox fieldTypeBox11;
        private System.Windows.Forms.ComboBox fieldTypeBox10;
        private System.Windows.Forms.ComboBox fieldTypeBox09;
        private System.Windows.Forms.ComboBox fieldTypeBox08;
        private System.Windows.Forms.ComboBox fieldTypeBox07;
        private System.Windows.Forms.ComboBox fieldTypeBox06;
        private System.Windows.Forms.ComboBox fieldTypeBox05;
        private System.Windows.Forms.ComboBox fieldTypeBox04;
        private System.Windows.Forms.ComboBox fieldTypeBox03;
        private System.Windows.Forms.ComboBox fieldTypeBox02;
        private System.Windows.Forms.ComboBox fieldTypeBox01;
        private System.Windows.Forms.Label rowLabel7;
        private System.Windows.Forms.TextBox rowNameBox7;
        private System.Windows.Forms.CheckBox rowCheckBox7;
        private System.Windows.Forms.TextBox rowValueBox7;
        private System.Windows.Forms.CheckBox rowEnableCheck7;
        private System.Windows.Forms.TextBox rowTextBox7;
        private System.Windows.Forms.CheckBox rowVisibleCheck7;
        private System.Windows.Forms.ComboBox rowTypeBox7;
        private System.Windows.Forms.CheckBox rowFlagCheck7;
        private System.Windows.Forms.ComboBox rowShapeBox7;
        private System.Windows.Forms.Label rowLabel6;
        private System.Windows.Forms.TextBox rowNameBox6;
        private System.Windows.Forms.CheckBox rowCheckBox6;
        private System.Windows.Forms.TextBox rowValueBox6;
        private System.Windows.Forms.CheckBox rowEnableCheck6;
        private System.Windows.Forms.TextBox rowTextBox6;
        private System.Windows.Forms.CheckBox rowVisibleCheck6;
        private System.Windows.Forms.ComboBox rowTypeBox6;
        private System.Windows.Forms.CheckBox rowFlagCheck6;
        private System.Windows.Forms.ComboBox rowShapeBox6;
        private System.Windows.Forms.Label rowLabel5;
        private System.Windows.Forms.TextBox rowNameBox5;
        private System.Windows.Forms.CheckBox rowCheckBox5;
        private System.Windows.Forms.TextBox rowValueBox5;
        private System.Windows.Forms.CheckBox rowEnableCheck5;
        private System.Windows.Forms.TextBox rowTextBox5;
        private System.Windows.Forms.CheckBox rowVisibleCheck5;
        private System.Windows.Forms.ComboBox rowTypeBox5;
        private System.Windows.Forms.CheckBox rowFlagCheck5;
        private System.Windows.Forms.ComboBox rowShapeBox5;
        private System.Windows.Forms.Label rowLabel4;
        private System.Windows.Forms.TextBox rowNameBox4;
        private System.Windows.Forms.CheckBox rowCheckBox4;
        private System.Windows.Forms.TextBox rowValueBox4;
        private System.Windows.Forms.CheckBox rowEnableCheck4;
        private System.Windows.Forms.TextBox rowTextBox4;
        private System.Windows.Forms.CheckBox rowVisibleCheck4;
        private System.Windows.Forms.ComboBox rowTypeBox4;
        private System.Windows.Forms.CheckBox rowFlagCheck4;
        private System.Windows.Forms.ComboBox rowShapeBox4;
        private System.Windows.Forms.Label rowLabel3;
        private System.Windows.Forms.TextBox rowNameBox3;
        private System.Windows.Forms.CheckBox rowCheckBox3;
        private System.Windows.Forms.TextBox rowValueBox3;
        private System.Windows.Forms.CheckBox rowEnableCheck3;
        private System.Windows.Forms.TextBox rowTextBox3;
        private System.Windows.Forms.CheckBox rowVisibleCheck3;
        private System.Windows.Forms.ComboBox rowTypeBox3;
        private System.Windows.Forms.CheckBox rowFlagCheck3;
        private System.Windows.Forms.ComboBox rowShapeBox3;
        private System.Windows.Forms.Label rowLabel2;
        private System.Windows.Forms.TextBox rowNameBox2;
        private System.Windows.Forms.CheckBox rowCheckBox2;
        private System.Windows.Forms.TextBox rowValueBox2;
        private System.Windows.Forms.CheckBox rowEnableCheck2;
        private System.Windows.Forms.TextBox rowTextBox2;
        private System.Windows.Forms.CheckBox rowVisibleCheck2;
        private System.Windows.Forms.ComboBox rowTypeBox2;
        private System.Windows.Forms.CheckBox rowFlagCheck2;
        private System.Windows.Forms.ComboBox rowShapeBox2;
        private System.Windows.Forms.Label rowLabel1;
        private System.Windows.Forms.TextBox rowNameBox1;
        private System.Windows.Forms.CheckBox rowCheckBox1;
        private System.Windows.Forms.TextBox rowValueBox1;
        private System.Windows.Forms.CheckBox rowEnableCheck1;
        private System.Windows.Forms.TextBox rowTextBox1;
        private System.Windows.Forms.CheckBox rowVisibleCheck1;
        private System.Windows.Forms.ComboBox rowTypeBox1;
        private System.Windows.Forms.CheckBox rowFlagCheck1;
        private System.Windows.Forms.ComboBox rowShapeBox1;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (componentContainer != null))
            {
                componentContainer.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.componentContainer = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PelviNorForm));
            this.mainLayout = new System.Windows.Forms.TableLayoutPanel();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.drawingSplit = new System.Windows.Forms.SplitContainer();
            this.label01 = new System.Windows.Forms.Label();
            this.previewPictureBox = new System.Windows.Forms.PictureBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.outerSplit = new System.Windows.Forms.SplitContainer();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.label02 = new System.Windows.Forms.Label();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.materialCatalog = new Tekla.Structures.Dialog.UIControls.MaterialCatalog();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.bottomPanel = new System.Windows.Forms.TableLayoutPanel();
            this.logoPictureBox = new System.Windows.Forms.PictureBox();
            this.versionLabel = new System.Windows.Forms.Label();
            this.okApplyCancel = new Tekla.Structures.Dialog.UIControls.OkApplyModifyGetOnOffCancel();
            this.saveLoad = new Tekla.Structures.Dialog.UIControls.SaveLoad();
            this.helpProvider = new System.Windows.Forms.HelpProvider();
            this.cornerImageA = new System.Windows.Forms.ImageList(this.componentContainer);
            this.cornerImageB = new System.Windows.Forms.ImageList(this.componentContainer);
            this.cornerImageC = new System.Windows.Forms.ImageList(this.componentContainer);
            this.cornerImageD = new System.Windows.Forms.ImageList(this.componentContainer);
            this.fieldBox40 = new System.Windows.Forms.TextBox();
            this.fieldBox39 = new System.Windows.Forms.TextBox();
            this.fieldBox38 = new System.Windows.Forms.TextBox();
            this.fieldBox37 = new System.Windows.Forms.TextBox();
            this.fieldBox36 = new System.Windows.Forms.TextBox();
            this.fieldBox35 = new System.Windows.Forms.TextBox();
            this.fieldBox34 = new System.Windows.Forms.TextBox();
            this.fieldBox33 = new System.Windows.Forms.TextBox();
            this.fieldBox32 = new System.Windows.Forms.TextBox();
            this.fieldBox31 = new System.Windows.Forms.TextBox();
            this.fieldBox30 = new System.Windows.Forms.TextBox();
            this.fieldBox29 = new System.Windows.Forms.TextBox();
            this.fieldBox28 = new System.Windows.Forms.TextBox();
            this.fieldBox27 = new System.Windows.Forms.TextBox();
            this.fieldBox26 = new System.Windows.Forms.TextBox();
            this.fieldBox25 = new System.Windows.Forms.TextBox();
            this.fieldBox24 = new System.Windows.Forms.TextBox();
            this.fieldBox23 = new System.Windows.Forms.TextBox();
            this.fieldBox22 = new System.Windows.Forms.TextBox();
            this.fieldBox21 = new System.Windows.Forms.TextBox();
            this.fieldBox20 = new System.Windows.Forms.TextBox();
            this.fieldBox19 = new System.Windows.Forms.TextBox();
            this.fieldBox18 = new System.Windows.Forms.TextBox();
            this.fieldBox17 = new System.Windows.Forms.TextBox();
            this.fieldBox16 = new System.Windows.Forms.TextBox();
            this.fieldBox15 = new System.Windows.Forms.TextBox();
            this.fieldBox14 = new System.Windows.Forms.TextBox();
            this.fieldBox13 = new System.Windows.Forms.TextBox();
            this.fieldBox12 = new System.Windows.Forms.TextBox();
            this.fieldBox11 = new System.Windows.Forms.TextBox();
            this.fieldBox10 = new System.Windows.Forms.TextBox();
            this.fieldBox09 = new System.Windows.Forms.TextBox();
            this.fieldBox08 = new System.Windows.Forms.TextBox();
            this.fieldBox07 = new System.Windows.Forms.TextBox();
            this.fieldBox06 = new System.Windows.Forms.TextBox();
            this.fieldBox05 = new System.Windows.Forms.TextBox();
            this.fieldBox04 = new System.Windows.Forms.TextBox();
            this.fieldBox03 = new System.Windows.Forms.TextBox();
            this.fieldBox02 = new System.Windows.Forms.TextBox();
            this.fieldBox01 = new System.Windows.Forms.TextBox();
            this.fieldTypeBox40 = new System.Windows.Forms.ComboBox();
            this.fieldTypeBox39 = new System.Windows.Forms.ComboBox();
            this.fieldTypeBox38 = new System.Windows.Forms.ComboBox();
            this.fieldTypeBox37 = new System.Windows.Forms.ComboBox();
            this.fieldTypeBox36 = new System.Windows.Forms.ComboBox();
            this.fieldTypeBox35 = new System.Windows.Forms.ComboBox();
            this.fieldTypeBox34 = new System.Windows.Forms.ComboBox();
            this.fieldTypeBox33 = new System.Windows.Forms.ComboBox();
            this.fieldTypeBox32 = new System.Windows.Forms.ComboBox();
            this.fieldTypeBox31 = new System.Windows.Forms.ComboBox();
            this.fieldTypeBox30 = new System.Windows.Forms.ComboBox();
            this.fieldTypeBox29 = new System.Windows.Forms.ComboBox();
            this.fieldTypeBox28 = new System.Windows.Forms.ComboBox();
            this.fieldTypeBox27 = new System.Windows.Forms.ComboBox();
            this.fieldTypeBox26 = new System.Windows.Forms.ComboBox();
            this.fieldTypeBox25 = new System.Windows.Forms.ComboBox();
            this.fieldTypeBox24 = new System.Windows.Forms.ComboBox();
            this.fieldTypeBox23 = new System.Windows.Forms.ComboBox();
            this.fieldTypeBox22 = new System.Windows.Forms.ComboBox();
            this.fieldTypeBox21 = new System.Windows.Forms.ComboBox();
            this.fieldTypeBox20 = new System.Windows.Forms.ComboBox();
            this.fieldTypeBox19 = new System.Windows.Forms.ComboBox();
            this.fieldTypeBox18 = new System.Windows.Forms.ComboBox();
            this.fieldTypeBox17 = new System.Windows.Forms.ComboBox();
            this.fieldTypeBox16 = new System.Windows.Forms.ComboBox();
            this.fieldTypeBox15 = new System.Windows.Forms.ComboBox();
            this.fieldTypeBox14 = new System.Windows.Forms.ComboBox();
            this.fieldTypeBox13 = new System.Windows.Forms.ComboBox();
            this.fieldTypeBox12 = new System.Windows.Forms.ComboBox();
            this.fieldTypeBox11 = new System.Windows.Forms.ComboBox();
            this.fieldTypeBox10 = new System.Windows.Forms.ComboBox();
            this.fieldTypeBox09 = new System.Windows.Forms.ComboBox();
            this.fieldTypeBox08 = new System.Windows.Forms.ComboBox();
            this.fieldTypeBox07 = new System.Windows.Forms.ComboBox();
            this.fieldTypeBox06 = new System.Windows.Forms.ComboBox();
            this.fieldTypeBox05 = new System.Windows.Forms.ComboBox();
            this.fieldTypeBox04 = new System.Windows.Forms.ComboBox();
            this.fieldTypeBox03 = new System.Windows.Forms.ComboBox();
            this.fieldTypeBox02 = new System.Windows.Forms.ComboBox();
            this.fieldTypeBox01 = new System.Windows.Forms.ComboBox();
            this.contourEditBox20 = new System.Windows.Forms.TextBox();
            this.contourEditBox19 = new System.Windows.Forms.TextBox();
            this.contourEditBox18 = new System.Windows.Forms.TextBox();
            this.contourEditBox17 = new System.Windows.Forms.TextBox();
            this.contourEditBox16 = new System.Windows.Forms.TextBox();
            this.contourEditBox15 = new System.Windows.Forms.TextBox();
            this.contourEditBox14 = new System.Windows.Forms.TextBox();
            this.contourEditBox13 = new System.Windows.Forms.TextBox();
            this.contourEditBox12 = new System.Windows.Forms.TextBox();
            this.contourEditBox11 = new System.Windows.Forms.TextBox();
            this.contourEditBox10 = new System.Windows.Forms.TextBox();
            this.contourEditBox09 = new System.Windows.Forms.TextBox();
            this.contourEditBox08 = new System.Windows.Forms.TextBox();
            this.contourEditBox07 = new System.Windows.Forms.TextBox();
            this.contourEditBox06 = new System.Windows.Forms.TextBox();
            this.contourEditBox05 = new System.Windows.Forms.TextBox();
            this.contourEditBox04 = new System.Windows.Forms.TextBox();
            this.contourEditBox03 = new System.Windows.Forms.TextBox();
            this.contourEditBox02 = new System.Windows.Forms.TextBox();
            this.contourEditBox01 = new System.Windows.Forms.TextBox();
            this.cornerImage20 = new Tekla.Structures.Dialog.UIControls.ImageListComboBox();
            this.cornerImage19 = new Tekla.Structures.Dialog.UIControls.ImageListComboBox();
            this.cornerImage18 = new Tekla.Structures.Dialog.UIControls.ImageListComboBox();
            this.cornerImage17 = new Tekla.Structures.Dialog.UIControls.ImageListComboBox();
            this.cornerImage16 = new Tekla.Structures.Dialog.UIControls.ImageListComboBox();
            this.cornerImage15 = new Tekla.Structures.Dialog.UIControls.ImageListComboBox();
            this.cornerImage14 = new Tekla.Structures.Dialog.UIControls.ImageListComboBox();
            this.cornerImage13 = new Tekla.Structures.Dialog.UIControls.ImageListComboBox();
            this.cornerImage12 = new Tekla.Structures.Dialog.UIControls.ImageListComboBox();
            this.cornerImage11 = new Tekla.Structures.Dialog.UIControls.ImageListComboBox();
            this.cornerImage10 = new Tekla.Structures.Dialog.UIControls.ImageListComboBox();
            this.cornerImage09 = new Tekla.Structures.Dialog.UIControls.ImageListComboBox();
            this.cornerImage08 = new Tekla.Structures.Dialog.UIControls.ImageListComboBox();
            this.cornerImage07 = new Tekla.Structures.Dialog.UIControls.ImageListComboBox();
            this.cornerImage06 = new Tekla.Structures.Dialog.UIControls.ImageListComboBox();
            this.cornerImage05 = new Tekla.Structures.Dialog.UIControls.ImageListComboBox();
            this.cornerImage04 = new Tekla.Structures.Dialog.UIControls.ImageListComboBox();
            this.cornerImage03 = new Tekla.Structures.Dialog.UIControls.ImageListComboBox();
            this.cornerImage02 = new Tekla.Structures.Dialog.UIControls.ImageListComboBox();
            this.cornerImage01 = new Tekla.Structures.Dialog.UIControls.ImageListComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.checkBox60 = new System.Windows.Forms.CheckBox();
            this.roofTypeBox = new System.Windows.Forms.ComboBox();
            this.rowLabel7 = new System.Windows.Forms.Label();
            this.rowNameBox7 = new System.Windows.Forms.TextBox();
            this.rowCheckBox7 = new System.Windows.Forms.CheckBox();
            this.rowValueBox7 = new System.Windows.Forms.TextBox();
            this.rowEnableCheck7 = new System.Windows.Forms.CheckBox();
            this.rowTextBox7 = new System.Windows.Forms.TextBox();
            this.rowVisibleCheck7 = new System.Windows.Forms.CheckBox();
            this.rowTypeBox7 = new System.Windows.Forms.ComboBox();
            this.rowFlagCheck7 = new System.Windows.Forms.CheckBox();
            this.rowShapeBox7 = new System.Windows.Forms.ComboBox();
            this.rowLabel6 = new System.Windows.Forms.Label();
            this.rowNameBox6 = new System.Windows.Forms.TextBox();
            this.rowCheckBox6 = new System.Windows.Forms.CheckBox();
            this.rowValueBox6 = new System.Windows.Forms.TextBox();
            this.rowEnableCheck6 = new System.Windows.Forms.CheckBox();
            this.rowTextBox6 = new System.Windows.Forms.TextBox();
            this.rowVisibleCheck6 = new System.Windows.Forms.CheckBox();
            this.rowTypeBox6 = new System.Windows.Forms.ComboBox();
            this.rowFlagCheck6 = new System.Windows.Forms.CheckBox();
            this.rowShapeBox6 = new System.Windows.Forms.ComboBox();
            this.rowLabel5 = new System.Windows.Forms.Label();
            this.rowNameBox5 = new System.Windows.Forms.TextBox();
            this.rowCheckBox5 = new System.Windows.Forms.CheckBox();
            this.rowValueBox5 = new System.Windows.Forms.TextBox();
            this.rowEnableCheck5 = new System.Windows.Forms.CheckBox();
            this.rowTextBox5 = new System.Windows.Forms.TextBox();
            this.rowVisibleCheck5 = new System.Windows.Forms.CheckBox();
            this.rowTypeBox5 = new System.Windows.Forms.ComboBox();
            this.rowFlagCheck5 = new System.Windows.Forms.CheckBox();
            this.rowShapeBox5 = new System.Windows.Forms.ComboBox();
            this.rowLabel4 = new System.Windows.Forms.Label();
            this.rowNameBox4 = new System.Windows.Forms.TextBox();
            this.rowCheckBox4 = new System.Windows.Forms.CheckBox();
            this.rowValueBox4 = new System.Windows.Forms.TextBox();
            this.rowEnableCheck4 = new System.Windows.Forms.CheckBox();
            this.rowTextBox4 = new System.Windows.Forms.TextBox();
            this.rowVisibleCheck4 = new System.Windows.Forms.CheckBox();
            this.rowTypeBox4 = new System.Windows.Forms.ComboBox();
            this.rowFlagCheck4 = new System.Windows.Forms.CheckBox();
            this.rowShapeBox4 = new System.Windows.Forms.ComboBox();
            this.rowLabel3 = new System.Windows.Forms.Label();
            this.rowNameBox3 = new System.Windows.Forms.TextBox();
            this.rowCheckBox3 = new System.Windows.Forms.CheckBox();
            this.rowValueBox3 = new System.Windows.Forms.TextBox();
            this.rowEnableCheck3 = new System.Windows.Forms.CheckBox();
            this.rowTextBox3 = new System.Windows.Forms.TextBox();
            this.rowVisibleCheck3 = new System.Windows.Forms.CheckBox();
            this.rowTypeBox3 = new System.Windows.Forms.ComboBox();
            this.rowFlagCheck3 = new System.Windows.Forms.CheckBox();
            this.rowShapeBox3 = new System.Windows.Forms.ComboBox();
            this.rowLabel2 = new System.Windows.Forms.Label();
            this.rowNameBox2 = new System.Windows.Forms.TextBox();
            this.rowCheckBox2 = new System.Windows.Forms.CheckBox();
            this.rowValueBox2 = new System.Windows.Forms.TextBox();
            this.rowEnableCheck2 = new System.Windows.Forms.CheckBox();
            this.rowTextBox2 = new System.Windows.Forms.TextBox();
            this.rowVisibleCheck2 = new System.Windows.Forms.CheckBox();
            this.rowTypeBox2 = new System.Windows.Forms.ComboBox();
            this.rowFlagCheck2 = new System.Windows.Forms.CheckBox();
            this.rowShapeBox2 = new System.Windows.Forms.ComboBox();
            this.rowLabel1 = new System.Windows.Forms.Label();
            this.rowNameBox1 = new System.Windows.Forms.TextBox();
            this.rowCheckBox1 = new System.Windows.Forms.CheckBox();
            this.rowValueBox1 = new System.Windows.Forms.TextBox();
            this.rowEnableCheck1 = new System.Windows.Forms.CheckBox();
            this.rowTextBox1 = new System.Windows.Forms.TextBox();
            this.rowVisibleCheck1 = new System.Windows.Forms.CheckBox();
            this.rowTypeBox1 = new System.Windows.Forms.ComboBox();
            this.rowFlagCheck1 = new System.Windows.Forms.CheckBox();
            this.rowShapeBox1 = new System.Windows.Forms.ComboBox();
            this.label03 = new System.Windows.Forms.Label();
            this.checkBox01 = new System.Windows.Forms.CheckBox();
            this.textBox01 = new System.Windows.Forms.TextBox();
            this.label04 = new System.Windows.Forms.Label();
            this.checkBox02 = new System.Windows.Forms.CheckBox();
            this.textBox02 = new System.Windows.Forms.TextBox();
            this.label05 = new System.Windows.Forms.Label();
            this.checkBox03 = new System.Windows.Forms.CheckBox();
            this.textBox03 = new System.Windows.Forms.TextBox();
            this.label06 = new System.Windows.Forms.Label();
            this.checkBox04 = new System.Windows.Forms.CheckBox();
            this.textBox04 = new System.Windows.Forms.TextBox();
            this.label07 = new System.Windows.Forms.Label();
            this.checkBox05 = new System.Windows.Forms.CheckBox();
            this.textBox05 = new System.Windows.Forms.TextBox();
            this.label08 = new System.Windows.Forms.Label();
            this.checkBox06 = new System.Windows.Forms.CheckBox();
            this.textBox06 = new System.Windows.Forms.TextBox();
            this.label09 = new System.Windows.Forms.Label();
            this.checkBox07 = new System.Windows.Forms.CheckBox();
            this.textBox07 = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.checkBox08 = new System.Windows.Forms.CheckBox();
            this.materialTextBox = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.checkBox09 = new System.Windows.Forms.CheckBox();
            this.textBox08 = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.checkBox10 = new System.Windows.Forms.CheckBox();
            this.textBox09 = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.checkBox11 = new System.Windows.Forms.CheckBox();
            this.textBox10 = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.checkBox13 = new System.Windows.Forms.CheckBox();
            this.textBox11 = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.checkBox12 = new System.Windows.Forms.CheckBox();
            this.comboBox01 = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.checkBox14 = new System.Windows.Forms.CheckBox();
            this.comboBox02 = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.checkBox15 = new System.Windows.Forms.CheckBox();
            this.comboBox03 = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.checkBox16 = new System.Windows.Forms.CheckBox();
            this.textBox12 = new System.Windows.Forms.TextBox();
            this.checkBox17 = new System.Windows.Forms.CheckBox();
            this.comboBox04 = new System.Windows.Forms.ComboBox();
            this.checkBox18 = new System.Windows.Forms.CheckBox();
            this.textBox13 = new System.Windows.Forms.TextBox();
            this.checkBox19 = new System.Windows.Forms.CheckBox();
            this.textBox14 = new System.Windows.Forms.TextBox();
            this.checkBox20 = new System.Windows.Forms.CheckBox();
            this.comboBox05 = new System.Windows.Forms.ComboBox();
            this.checkBox21 = new System.Windows.Forms.CheckBox();
            this.textBox15 = new System.Windows.Forms.TextBox();
            this.checkBox22 = new System.Windows.Forms.CheckBox();
            this.textBox16 = new System.Windows.Forms.TextBox();
            this.checkBox23 = new System.Windows.Forms.CheckBox();
            this.comboBox06 = new System.Windows.Forms.ComboBox();
            this.checkBox24 = new System.Windows.Forms.CheckBox();
            this.textBox17 = new System.Windows.Forms.TextBox();
            this.checkBox25 = new System.Windows.Forms.CheckBox();
            this.textBox18 = new System.Windows.Forms.TextBox();
            this.checkBox26 = new System.Windows.Forms.CheckBox();
            this.comboBox07 = new System.Windows.Forms.ComboBox();
            this.checkBox27 = new System.Windows.Forms.CheckBox();
            this.textBox19 = new System.Windows.Forms.TextBox();
            this.checkBox28 = new System.Windows.Forms.CheckBox();
            this.textBox20 = new System.Windows.Forms.TextBox();
            this.checkBox29 = new System.Windows.Forms.CheckBox();
            this.comboBox08 = new System.Windows.Forms.ComboBox();
            this.checkBox30 = new System.Windows.Forms.CheckBox();
            this.textBox21 = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.allowPeaksCheck = new System.Windows.Forms.CheckBox();
            this.peakModeBox = new System.Windows.Forms.ComboBox();
            this.label26 = new System.Windows.Forms.Label();
            this.checkBox31 = new System.Windows.Forms.CheckBox();
            this.peakValueBox = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.textBox63 = new System.Windows.Forms.TextBox();
            this.textBox64 = new System.Windows.Forms.TextBox();
            this.textBox65 = new System.Windows.Forms.TextBox();
            this.textBox66 = new System.Windows.Forms.TextBox();
            this.textBox67 = new System.Windows.Forms.TextBox();
            this.textBox68 = new System.Windows.Forms.TextBox();
            this.textBox69 = new System.Windows.Forms.TextBox();
            this.textBox70 = new System.Windows.Forms.TextBox();
            this.textBox71 = new System.Windows.Forms.TextBox();
            this.textBox72 = new System.Windows.Forms.TextBox();
            this.textBox73 = new System.Windows.Forms.TextBox();
            this.textBox74 = new System.Windows.Forms.TextBox();
            this.textBox75 = new System.Windows.Forms.TextBox();
            this.textBox76 = new System.Windows.Forms.TextBox();
            this.textBox77 = new System.Windows.Forms.TextBox();
            this.textBox78 = new System.Windows.Forms.TextBox();
            this.textBox79 = new System.Windows.Forms.TextBox();
            this.textBox80 = new System.Windows.Forms.TextBox();
            this.textBox81 = new System.Windows.Forms.TextBox();
            this.textBox82 = new System.Windows.Forms.TextBox();
            this.valueBox01 = new System.Windows.Forms.TextBox();
            this.valueBox02 = new System.Windows.Forms.TextBox();
            this.valueBox03 = new System.Windows.Forms.TextBox();
            this.valueBox04 = new System.Windows.Forms.TextBox();
            this.valueBox05 = new System.Windows.Forms.TextBox();
            this.valueBox06 = new System.Windows.Forms.TextBox();
            this.valueBox07 = new System.Windows.Forms.TextBox();
            this.valueBox08 = new System.Windows.Forms.TextBox();
            this.valueBox09 = new System.Windows.Forms.TextBox();
            this.valueBox10 = new System.Windows.Forms.TextBox();
            this.valueBox11 = new System.Windows.Forms.TextBox();
            this.valueBox12 = new System.Windows.Forms.TextBox();
            this.valueBox13 = new System.Windows.Forms.TextBox();
            this.valueBox14 = new System.Windows.Forms.TextBox();
            this.valueBox15 = new System.Windows.Forms.TextBox();
            this.valueBox16 = new System.Windows.Forms.TextBox();
            this.valueBox17 = new System.Windows.Forms.TextBox();
            this.valueBox18 = new System.Windows.Forms.TextBox();
            this.valueBox19 = new System.Windows.Forms.TextBox();
            this.valueBox20 = new System.Windows.Forms.TextBox();
            this.paramBox01 = new System.Windows.Forms.TextBox();
            this.paramBox02 = new System.Windows.Forms.TextBox();
            this.paramBox03 = new System.Windows.Forms.TextBox();
            this.paramBox04 = new System.Windows.Forms.TextBox();
            this.paramBox05 = new System.Windows.Forms.TextBox();
            this.paramBox06 = new System.Windows.Forms.TextBox();
            this.paramBox07 = new System.Windows.Forms.TextBox();
            this.paramBox08 = new System.Windows.Forms.TextBox();
            this.paramBox09 = new System.Windows.Forms.TextBox();
            this.paramBox10 = new System.Windows.Forms.TextBox();
            this.paramBox11 = new System.Windows.Forms.TextBox();
            this.paramBox12 = new System.Windows.Forms.TextBox();
            this.paramBox13 = new System.Windows.Forms.TextBox();
            this.paramBox14 = new System.Windows.Forms.TextBox();
            this.paramBox15 = new System.Windows.Forms.TextBox();
            this.paramBox16 = new System.Windows.Forms.TextBox();
            this.paramBox17 = new System.Windows.Forms.TextBox();
            this.paramBox18 = new System.Windows.Forms.TextBox();
            this.paramBox19 = new System.Windows.Forms.TextBox();
            this.paramBox20 = new System.Windows.Forms.TextBox();
            this.paramBox21 = new System.Windows.Forms.TextBox();
            this.paramBox22 = new System.Windows.Forms.TextBox();
            this.paramBox23 = new System.Windows.Forms.TextBox();
            this.paramBox24 = new System.Windows.Forms.TextBox();
            this.paramBox25 = new System.Windows.Forms.TextBox();
            this.paramBox26 = new System.Windows.Forms.TextBox();
            this.paramBox27 = new System.Windows.Forms.TextBox();
            this.paramBox28 = new System.Windows.Forms.TextBox();
            this.paramBox29 = new System.Windows.Forms.TextBox();
            this.paramBox30 = new System.Windows.Forms.TextBox();
            this.paramBox31 = new System.Windows.Forms.TextBox();
            this.paramBox32 = new System.Windows.Forms.TextBox();
            this.paramBox33 = new System.Windows.Forms.TextBox();
            this.paramBox34 = new System.Windows.Forms.TextBox();
            this.paramBox35 = new System.Windows.Forms.TextBox();
            this.paramBox36 = new System.Windows.Forms.TextBox();
            this.paramBox37 = new System.Windows.Forms.TextBox();
            this.paramBox38 = new System.Windows.Forms.TextBox();
            this.paramBox39 = new System.Windows.Forms.TextBox();
            this.paramBox40 = new System.Windows.Forms.TextBox();
            this.valueBox21 = new System.Windows.Forms.TextBox();
            this.valueBox22 = new System.Windows.Forms.TextBox();
            this.valueBox23 = new System.Windows.Forms.TextBox();
            this.valueBox24 = new System.Windows.Forms.TextBox();
            this.valueBox25 = new System.Windows.Forms.TextBox();
            this.valueBox26 = new System.Windows.Forms.TextBox();
            this.valueBox27 = new System.Windows.Forms.TextBox();
            this.valueBox28 = new System.Windows.Forms.TextBox();
            this.valueBox29 = new System.Windows.Forms.TextBox();
            this.valueBox30 = new System.Windows.Forms.TextBox();
            this.valueBox31 = new System.Windows.Forms.TextBox();
            this.valueBox32 = new System.Windows.Forms.TextBox();
            this.valueBox33 = new System.Windows.Forms.TextBox();
            this.valueBox34 = new System.Windows.Forms.TextBox();
            this.valueBox35 = new System.Windows.Forms.TextBox();
            this.valueBox36 = new System.Windows.Forms.TextBox();
            this.valueBox37 = new System.Windows.Forms.TextBox();
            this.valueBox38 = new System.Windows.Forms.TextBox();
            this.valueBox39 = new System.Windows.Forms.TextBox();
            this.valueBox40 = new System.Windows.Forms.TextBox();
            this.valueBox41 = new System.Windows.Forms.TextBox();
            this.valueBox42 = new System.Windows.Forms.TextBox();
            this.valueBox43 = new System.Windows.Forms.TextBox();
            this.valueBox44 = new System.Windows.Forms.TextBox();
            this.valueBox45 = new System.Windows.Forms.TextBox();
            this.valueBox46 = new System.Windows.Forms.TextBox();
            this.valueBox47 = new System.Windows.Forms.TextBox();
            this.valueBox48 = new System.Windows.Forms.TextBox();
            this.valueBox49 = new System.Windows.Forms.TextBox();
            this.valueBox50 = new System.Windows.Forms.TextBox();
            this.valueBox51 = new System.Windows.Forms.TextBox();
            this.valueBox52 = new System.Windows.Forms.TextBox();
            this.valueBox53 = new System.Windows.Forms.TextBox();
            this.valueBox54 = new System.Windows.Forms.TextBox();
            this.valueBox55 = new System.Windows.Forms.TextBox();
            this.valueBox56 = new System.Windows.Forms.TextBox();
            this.valueBox57 = new System.Windows.Forms.TextBox();
            this.valueBox58 = new System.Windows.Forms.TextBox();
            this.valueBox59 = new System.Windows.Forms.TextBox();
            this.valueBox60 = new System.Windows.Forms.TextBox();
            this.valueBox61 = new System.Windows.Forms.TextBox();
            this.valueBox62 = new System.Windows.Forms.TextBox();
            this.valueBox63 = new System.Windows.Forms.TextBox();
            this.valueBox64 = new System.Windows.Forms.TextBox();
            this.valueBox65 = new System.Windows.Forms.TextBox();
            this.valueBox66 = new System.Windows.Forms.TextBox();
            this.valueBox67 = new System.Windows.Forms.TextBox();
            this.valueBox68 = new System.Windows.Forms.TextBox();
            this.statusTextBox = new System.Windows.Forms.TextBox();
            this.mainLayout.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.drawingSplit.Panel1.SuspendLayout();
            this.drawingSplit.Panel2.SuspendLayout();
            this.drawingSplit.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.outerSplit.Panel2.SuspendLayout();
            this.outerSplit.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.bottomPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.previewPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // cornerImageA .. cornerImageD: the corner-type pictures, one list per corner direction
            // (A up-left, B up-right, C down-right, D down-left), see SelectPreviewImage
            // 
            this.cornerImageA.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("cornerImageA.ImageStream")));
            this.cornerImageA.TransparentColor = System.Drawing.Color.Transparent;
            this.cornerImageB.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("cornerImageB.ImageStream")));
            this.cornerImageB.TransparentColor = System.Drawing.Color.Transparent;
            this.cornerImageC.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("cornerImageC.ImageStream")));
            this.cornerImageC.TransparentColor = System.Drawing.Color.Transparent;
            this.cornerImageD.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("cornerImageD.ImageStream")));
            this.cornerImageD.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // fieldBox40
            // 
            this.structuresExtender.SetAttributeName(this.fieldBox40, "Angle1");
            this.structuresExtender.SetAttributeTypeName(this.fieldBox40, "Double");
            this.structuresExtender.SetBindPropertyName(this.fieldBox40, "Text");
            this.fieldBox40.Location = new System.Drawing.Point(0, 0);
            this.fieldBox40.Name = "fieldBox40";
            this.fieldBox40.Size = new System.Drawing.Size(45, 20);
            this.fieldBox40.Visible = false;
            this.fieldBox40.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTabKeyPress);
            // 
            // fieldBox39
            // 
            this.structuresExtender.SetAttributeName(this.fieldBox39, "Angle2");
            this.structuresExtender.SetAttributeTypeName(this.fieldBox39, "Double");
            this.structuresExtender.SetBindPropertyName(this.fieldBox39, "Text");
            this.fieldBox39.Location = new System.Drawing.Point(0, 0);
            this.fieldBox39.Name = "fieldBox39";
            this.fieldBox39.Size = new System.Drawing.Size(45, 20);
            this.fieldBox39.Visible = false;
            this.fieldBox39.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTabKeyPress);
            // 
            // fieldBox38
            // 
            this.structuresExtender.SetAttributeName(this.fieldBox38, "Angle3");
            this.structuresExtender.SetAttributeTypeName(this.fieldBox38, "Double");
            this.structuresExtender.SetBindPropertyName(this.fieldBox38, "Text");
            this.fieldBox38.Location = new System.Drawing.Point(0, 0);
            this.fieldBox38.Name = "fieldBox38";
            this.fieldBox38.Size = new System.Drawing.Size(45, 20);
            this.fieldBox38.Visible = false;
            this.fieldBox38.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTabKeyPress);
            // 
            // fieldBox37
            // 
            this.structuresExtender.SetAttributeName(this.fieldBox37, "Angle4");
            this.structuresExtender.SetAttributeTypeName(this.fieldBox37, "Double");
            this.structuresExtender.SetBindPropertyName(this.fieldBox37, "Text");
            this.fieldBox37.Location = new System.Drawing.Point(0, 0);
            this.fieldBox37.Name = "fieldBox37";
            this.fieldBox37.Size = new System.Drawing.Size(45, 20);
            this.fieldBox37.Visible = false;
            this.fieldBox37.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTabKeyPress);
            // 
            // fieldBox36
            // 
            this.structuresExtender.SetAttributeName(this.fieldBox36, "Angle5");
            this.structuresExtender.SetAttributeTypeName(this.fieldBox36, "Double");
            this.structuresExtender.SetBindPropertyName(this.fieldBox36, "Text");
            this.fieldBox36.Location = new System.Drawing.Point(0, 0);
            this.fieldBox36.Name = "fieldBox36";
            this.fieldBox36.Size = new System.Drawing.Size(45, 20);
            this.fieldBox36.Visible = false;
            this.fieldBox36.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTabKeyPress);
            // 
            // fieldBox35
            // 
            this.structuresExtender.SetAttributeName(this.fieldBox35, "Angle6");
            this.structuresExtender.SetAttributeTypeName(this.fieldBox35, "Double");
            this.structuresExtender.SetBindPropertyName(this.fieldBox35, "Text");
            this.fieldBox35.Location = new System.Drawing.Point(0, 0);
            this.fieldBox35.Name = "fieldBox35";
            this.fieldBox35.Size = new System.Drawing.Size(45, 20);
            this.fieldBox35.Visible = false;
            this.fieldBox35.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTabKeyPress);
            // 
            // fieldBox34
            // 
            this.structuresExtender.SetAttributeName(this.fieldBox34, "Angle7");
            this.structuresExtender.SetAttributeTypeName(this.fieldBox34, "Double");
            this.structuresExtender.SetBindPropertyName(this.fieldBox34, "Text");
            this.fieldBox34.Location = new System.Drawing.Point(0, 0);
            this.fieldBox34.Name = "fieldBox34";
            this.fieldBox34.Size = new System.Drawing.Size(45, 20);
            this.fieldBox34.Visible = false;
            this.fieldBox34.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTabKeyPress);
            // 
            // fieldBox33
            // 
            this.structuresExtender.SetAttributeName(this.fieldBox33, "Angle8");
            this.structuresExtender.SetAttributeTypeName(this.fieldBox33, "Double");
            this.structuresExtender.SetBindPropertyName(this.fieldBox33, "Text");
            this.fieldBox33.Location = new System.Drawing.Point(0, 0);
            this.fieldBox33.Name = "fieldBox33";
            this.fieldBox33.Size = new System.Drawing.Size(45, 20);
            this.fieldBox33.Visible = false;
            this.fieldBox33.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTabKeyPress);
            // 
            // fieldBox32
            // 
            this.structuresExtender.SetAttributeName(this.fieldBox32, "Angle9");
            this.structuresExtender.SetAttributeTypeName(this.fieldBox32, "Double");
            this.structuresExtender.SetBindPropertyName(this.fieldBox32, "Text");
            this.fieldBox32.Location = new System.Drawing.Point(0, 0);
            this.fieldBox32.Name = "fieldBox32";
            this.fieldBox32.Size = new System.Drawing.Size(45, 20);
            this.fieldBox32.Visible = false;
            this.fieldBox32.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTabKeyPress);
            // 
            // fieldBox31
            // 
            this.structuresExtender.SetAttributeName(this.fieldBox31, "Angle10");
            this.structuresExtender.SetAttributeTypeName(this.fieldBox31, "Double");
            this.structuresExtender.SetBindPropertyName(this.fieldBox31, "Text");
            this.fieldBox31.Location = new System.Drawing.Point(0, 0);
            this.fieldBox31.Name = "fieldBox31";
            this.fieldBox31.Size = new System.Drawing.Size(45, 20);
            this.fieldBox31.Visible = false;
            this.fieldBox31.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTabKeyPress);
            // 
            // fieldBox30
            // 
            this.structuresExtender.SetAttributeName(this.fieldBox30, "Angle11");
            this.structuresExtender.SetAttributeTypeName(this.fieldBox30, "Double");
            this.structuresExtender.SetBindPropertyName(this.fieldBox30, "Text");
            this.fieldBox30.Location = new System.Drawing.Point(0, 0);
            this.fieldBox30.Name = "fieldBox30";
            this.fieldBox30.Size = new System.Drawing.Size(45, 20);
            this.fieldBox30.Visible = false;
            this.fieldBox30.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTabKeyPress);
            // 
            // fieldBox29
            // 
            this.structuresExtender.SetAttributeName(this.fieldBox29, "Angle12");
            this.structuresExtender.SetAttributeTypeName(this.fieldBox29, "Double");
            this.structuresExtender.SetBindPropertyName(this.fieldBox29, "Text");
            this.fieldBox29.Location = new System.Drawing.Point(0, 0);
            this.fieldBox29.Name = "fieldBox29";
            this.fieldBox29.Size = new System.Drawing.Size(45, 20);
            this.fieldBox29.Visible = false;
            this.fieldBox29.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTabKeyPress);
            // 
            // fieldBox28
            // 
            this.structuresExtender.SetAttributeName(this.fieldBox28, "Angle13");
            this.structuresExtender.SetAttributeTypeName(this.fieldBox28, "Double");
            this.structuresExtender.SetBindPropertyName(this.fieldBox28, "Text");
            this.fieldBox28.Location = new System.Drawing.Point(0, 0);
            this.fieldBox28.Name = "fieldBox28";
            this.fieldBox28.Size = new System.Drawing.Size(45, 20);
            this.fieldBox28.Visible = false;
            this.fieldBox28.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTabKeyPress);
            // 
            // fieldBox27
            // 
            this.structuresExtender.SetAttributeName(this.fieldBox27, "Angle14");
            this.structuresExtender.SetAttributeTypeName(this.fieldBox27, "Double");
            this.structuresExtender.SetBindPropertyName(this.fieldBox27, "Text");
            this.fieldBox27.Location = new System.Drawing.Point(0, 0);
            this.fieldBox27.Name = "fieldBox27";
            this.fieldBox27.Size = new System.Drawing.Size(45, 20);
            this.fieldBox27.Visible = false;
            this.fieldBox27.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTabKeyPress);
            // 
            // fieldBox26
            // 
            this.structuresExtender.SetAttributeName(this.fieldBox26, "Angle15");
            this.structuresExtender.SetAttributeTypeName(this.fieldBox26, "Double");
            this.structuresExtender.SetBindPropertyName(this.fieldBox26, "Text");
            this.fieldBox26.Location = new System.Drawing.Point(0, 0);
            this.fieldBox26.Name = "fieldBox26";
            this.fieldBox26.Size = new System.Drawing.Size(45, 20);
            this.fieldBox26.Visible = false;
            this.fieldBox26.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTabKeyPress);
            // 
            // fieldBox25
            // 
            this.structuresExtender.SetAttributeName(this.fieldBox25, "Angle16");
            this.structuresExtender.SetAttributeTypeName(this.fieldBox25, "Double");
            this.structuresExtender.SetBindPropertyName(this.fieldBox25, "Text");
            this.fieldBox25.Location = new System.Drawing.Point(0, 0);
            this.fieldBox25.Name = "fieldBox25";
            this.fieldBox25.Size = new System.Drawing.Size(45, 20);
            this.fieldBox25.Visible = false;
            this.fieldBox25.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTabKeyPress);
            // 
            // fieldBox24
            // 
            this.structuresExtender.SetAttributeName(this.fieldBox24, "Angle17");
            this.structuresExtender.SetAttributeTypeName(this.fieldBox24, "Double");
            this.structuresExtender.SetBindPropertyName(this.fieldBox24, "Text");
            this.fieldBox24.Location = new System.Drawing.Point(0, 0);
            this.fieldBox24.Name = "fieldBox24";
            this.fieldBox24.Size = new System.Drawing.Size(45, 20);
            this.fieldBox24.Visible = false;
            this.fieldBox24.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTabKeyPress);
            // 
            // fieldBox23
            // 
            this.structuresExtender.SetAttributeName(this.fieldBox23, "Angle18");
            this.structuresExtender.SetAttributeTypeName(this.fieldBox23, "Double");
            this.structuresExtender.SetBindPropertyName(this.fieldBox23, "Text");
            this.fieldBox23.Location = new System.Drawing.Point(0, 0);
            this.fieldBox23.Name = "fieldBox23";
            this.fieldBox23.Size = new System.Drawing.Size(45, 20);
            this.fieldBox23.Visible = false;
            this.fieldBox23.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTabKeyPress);
            // 
            // fieldBox22
            // 
            this.structuresExtender.SetAttributeName(this.fieldBox22, "Angle19");
            this.structuresExtender.SetAttributeTypeName(this.fieldBox22, "Double");
            this.structuresExtender.SetBindPropertyName(this.fieldBox22, "Text");
            this.fieldBox22.Location = new System.Drawing.Point(0, 0);
            this.fieldBox22.Name = "fieldBox22";
            this.fieldBox22.Size = new System.Drawing.Size(45, 20);
            this.fieldBox22.Visible = false;
            this.fieldBox22.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTabKeyPress);
            // 
            // fieldBox21
            // 
            this.structuresExtender.SetAttributeName(this.fieldBox21, "Angle20");
            this.structuresExtender.SetAttributeTypeName(this.fieldBox21, "Double");
            this.structuresExtender.SetBindPropertyName(this.fieldBox21, "Text");
            this.fieldBox21.Location = new System.Drawing.Point(0, 0);
            this.fieldBox21.Name = "fieldBox21";
            this.fieldBox21.Size = new System.Drawing.Size(45, 20);
            this.fieldBox21.Visible = false;
            this.fieldBox21.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTabKeyPress);
            // 
            // fieldBox20
            // 
            this.structuresExtender.SetAttributeName(this.fieldBox20, "Angle21");
            this.structuresExtender.SetAttributeTypeName(this.fieldBox20, "Double");
            this.structuresExtender.SetBindPropertyName(this.fieldBox20, "Text");
            this.fieldBox20.Location = new System.Drawing.Point(0, 0);
            this.fieldBox20.Name = "fieldBox20";
            this.fieldBox20.Size = new System.Drawing.Size(45, 20);
            this.fieldBox20.Visible = false;
            this.fieldBox20.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTabKeyPress);
            // 
            // fieldBox19
            // 
            this.structuresExtender.SetAttributeName(this.fieldBox19, "Angle22");
            this.structuresExtender.SetAttributeTypeName(this.fieldBox19, "Double");
            this.structuresExtender.SetBindPropertyName(this.fieldBox19, "Text");
            this.fieldBox19.Location = new System.Drawing.Point(0, 0);
            this.fieldBox19.Name = "fieldBox19";
            this.fieldBox19.Size = new System.Drawing.Size(45, 20);
            this.fieldBox19.Visible = false;
            this.fieldBox19.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTabKeyPress);
            // 
            // fieldBox18
            // 
            this.structuresExtender.SetAttributeName(this.fieldBox18, "Angle23");
            this.structuresExtender.SetAttributeTypeName(this.fieldBox18, "Double");
            this.structuresExtender.SetBindPropertyName(this.fieldBox18, "Text");
            this.fieldBox18.Location = new System.Drawing.Point(0, 0);
            this.fieldBox18.Name = "fieldBox18";
            this.fieldBox18.Size = new System.Drawing.Size(45, 20);
            this.fieldBox18.Visible = false;
            this.fieldBox18.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTabKeyPress);
            // 
            // fieldBox17
            // 
            this.structuresExtender.SetAttributeName(this.fieldBox17, "Angle24");
            this.structuresExtender.SetAttributeTypeName(this.fieldBox17, "Double");
            this.structuresExtender.SetBindPropertyName(this.fieldBox17, "Text");
            this.fieldBox17.Location = new System.Drawing.Point(0, 0);
            this.fieldBox17.Name = "fieldBox17";
            this.fieldBox17.Size = new System.Drawing.Size(45, 20);
            this.fieldBox17.Visible = false;
            this.fieldBox17.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTabKeyPress);
            // 
            // fieldBox16
            // 
            this.structuresExtender.SetAttributeName(this.fieldBox16, "Angle25");
            this.structuresExtender.SetAttributeTypeName(this.fieldBox16, "Double");
            this.structuresExtender.SetBindPropertyName(this.fieldBox16, "Text");
            this.fieldBox16.Location = new System.Drawing.Point(0, 0);
            this.fieldBox16.Name = "fieldBox16";
            this.fieldBox16.Size = new System.Drawing.Size(45, 20);
            this.fieldBox16.Visible = false;
            this.fieldBox16.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTabKeyPress);
            // 
            // fieldBox15
            // 
            this.structuresExtender.SetAttributeName(this.fieldBox15, "Angle26");
            this.structuresExtender.SetAttributeTypeName(this.fieldBox15, "Double");
            this.structuresExtender.SetBindPropertyName(this.fieldBox15, "Text");
            this.fieldBox15.Location = new System.Drawing.Point(0, 0);
            this.fieldBox15.Name = "fieldBox15";
            this.fieldBox15.Size = new System.Drawing.Size(45, 20);
            this.fieldBox15.Visible = false;
            this.fieldBox15.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTabKeyPress);
            // 
            // fieldBox14
            // 
            this.structuresExtender.SetAttributeName(this.fieldBox14, "Angle27");
            this.structuresExtender.SetAttributeTypeName(this.fieldBox14, "Double");
            this.structuresExtender.SetBindPropertyName(this.fieldBox14, "Text");
            this.fieldBox14.Location = new System.Drawing.Point(0, 0);
            this.fieldBox14.Name = "fieldBox14";
            this.fieldBox14.Size = new System.Drawing.Size(45, 20);
            this.fieldBox14.Visible = false;
            this.fieldBox14.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTabKeyPress);
            // 
            // fieldBox13
            // 
            this.structuresExtender.SetAttributeName(this.fieldBox13, "Angle28");
            this.structuresExtender.SetAttributeTypeName(this.fieldBox13, "Double");
            this.structuresExtender.SetBindPropertyName(this.fieldBox13, "Text");
            this.fieldBox13.Location = new System.Drawing.Point(0, 0);
            this.fieldBox13.Name = "fieldBox13";
            this.fieldBox13.Size = new System.Drawing.Size(45, 20);
            this.fieldBox13.Visible = false;
            this.fieldBox13.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTabKeyPress);
            // 
            // fieldBox12
            // 
            this.structuresExtender.SetAttributeName(this.fieldBox12, "Angle29");
            this.structuresExtender.SetAttributeTypeName(this.fieldBox12, "Double");
            this.structuresExtender.SetBindPropertyName(this.fieldBox12, "Text");
            this.fieldBox12.Location = new System.Drawing.Point(0, 0);
            this.fieldBox12.Name = "fieldBox12";
            this.fieldBox12.Size = new System.Drawing.Size(45, 20);
            this.fieldBox12.Visible = false;
            this.fieldBox12.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTabKeyPress);
            // 
            // fieldBox11
            // 
            this.structuresExtender.SetAttributeName(this.fieldBox11, "Angle30");
            this.structuresExtender.SetAttributeTypeName(this.fieldBox11, "Double");
            this.structuresExtender.SetBindPropertyName(this.fieldBox11, "Text");
            this.fieldBox11.Location = new System.Drawing.Point(0, 0);
            this.fieldBox11.Name = "fieldBox11";
            this.fieldBox11.Size = new System.Drawing.Size(45, 20);
            this.fieldBox11.Visible = false;
            this.fieldBox11.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTabKeyPress);
            // 
            // fieldBox10
            // 
            this.structuresExtender.SetAttributeName(this.fieldBox10, "Angle31");
            this.structuresExtender.SetAttributeTypeName(this.fieldBox10, "Double");
            this.structuresExtender.SetBindPropertyName(this.fieldBox10, "Text");
            this.fieldBox10.Location = new System.Drawing.Point(0, 0);
            this.fieldBox10.Name = "fieldBox10";
            this.fieldBox10.Size = new System.Drawing.Size(45, 20);
            this.fieldBox10.Visible = false;
            this.fieldBox10.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTabKeyPress);
            // 
            // fieldBox09
            // 
            this.structuresExtender.SetAttributeName(this.fieldBox09, "Angle32");
            this.structuresExtender.SetAttributeTypeName(this.fieldBox09, "Double");
            this.structuresExtender.SetBindPropertyName(this.fieldBox09, "Text");
            this.fieldBox09.Location = new System.Drawing.Point(0, 0);
            this.fieldBox09.Name = "fieldBox09";
            this.fieldBox09.Size = new System.Drawing.Size(45, 20);
            this.fieldBox09.Visible = false;
            this.fieldBox09.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTabKeyPress);
            // 
            // fieldBox08
            // 
            this.structuresExtender.SetAttributeName(this.fieldBox08, "Angle33");
            this.structuresExtender.SetAttributeTypeName(this.fieldBox08, "Double");
            this.structuresExtender.SetBindPropertyName(this.fieldBox08, "Text");
            this.fieldBox08.Location = new System.Drawing.Point(0, 0);
            this.fieldBox08.Name = "fieldBox08";
            this.fieldBox08.Size = new System.Drawing.Size(45, 20);
            this.fieldBox08.Visible = false;
            this.fieldBox08.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTabKeyPress);
            // 
            // fieldBox07
            // 
            this.structuresExtender.SetAttributeName(this.fieldBox07, "Angle34");
            this.structuresExtender.SetAttributeTypeName(this.fieldBox07, "Double");
            this.structuresExtender.SetBindPropertyName(this.fieldBox07, "Text");
            this.fieldBox07.Location = new System.Drawing.Point(0, 0);
            this.fieldBox07.Name = "fieldBox07";
            this.fieldBox07.Size = new System.Drawing.Size(45, 20);
            this.fieldBox07.Visible = false;
            this.fieldBox07.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTabKeyPress);
            // 
            // fieldBox06
            // 
            this.structuresExtender.SetAttributeName(this.fieldBox06, "Angle35");
            this.structuresExtender.SetAttributeTypeName(this.fieldBox06, "Double");
            this.structuresExtender.SetBindPropertyName(this.fieldBox06, "Text");
            this.fieldBox06.Location = new System.Drawing.Point(0, 0);
            this.fieldBox06.Name = "fieldBox06";
            this.fieldBox06.Size = new System.Drawing.Size(45, 20);
            this.fieldBox06.Visible = false;
            this.fieldBox06.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTabKeyPress);
            // 
            // fieldBox05
            // 
            this.structuresExtender.SetAttributeName(this.fieldBox05, "Angle36");
            this.structuresExtender.SetAttributeTypeName(this.fieldBox05, "Double");
            this.structuresExtender.SetBindPropertyName(this.fieldBox05, "Text");
            this.fieldBox05.Location = new System.Drawing.Point(0, 0);
            this.fieldBox05.Name = "fieldBox05";
            this.fieldBox05.Size = new System.Drawing.Size(45, 20);
            this.fieldBox05.Visible = false;
            this.fieldBox05.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTabKeyPress);
            // 
            // fieldBox04
            // 
            this.structuresExtender.SetAttributeName(this.fieldBox04, "Angle37");
            this.structuresExtender.SetAttributeTypeName(this.fieldBox04, "Double");
            this.structuresExtender.SetBindPropertyName(this.fieldBox04, "Text");
            this.fieldBox04.Location = new System.Drawing.Point(0, 0);
            this.fieldBox04.Name = "fieldBox04";
            this.fieldBox04.Size = new System.Drawing.Size(45, 20);
            this.fieldBox04.Visible = false;
            this.fieldBox04.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTabKeyPress);
            // 
            // fieldBox03
            // 
            this.structuresExtender.SetAttributeName(this.fieldBox03, "Angle38");
            this.structuresExtender.SetAttributeTypeName(this.fieldBox03, "Double");
            this.structuresExtender.SetBindPropertyName(this.fieldBox03, "Text");
            this.fieldBox03.Location = new System.Drawing.Point(0, 0);
            this.fieldBox03.Name = "fieldBox03";
            this.fieldBox03.Size = new System.Drawing.Size(45, 20);
            this.fieldBox03.Visible = false;
            this.fieldBox03.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTabKeyPress);
            // 
            // fieldBox02
            // 
            this.structuresExtender.SetAttributeName(this.fieldBox02, "Angle39");
            this.structuresExtender.SetAttributeTypeName(this.fieldBox02, "Double");
            this.structuresExtender.SetBindPropertyName(this.fieldBox02, "Text");
            this.fieldBox02.Location = new System.Drawing.Point(0, 0);
            this.fieldBox02.Name = "fieldBox02";
            this.fieldBox02.Size = new System.Drawing.Size(45, 20);
            this.fieldBox02.Visible = false;
            this.fieldBox02.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTabKeyPress);
            // 
            // fieldBox01
            // 
            this.structuresExtender.SetAttributeName(this.fieldBox01, "Angle40");
            this.structuresExtender.SetAttributeTypeName(this.fieldBox01, "Double");
            this.structuresExtender.SetBindPropertyName(this.fieldBox01, "Text");
            this.fieldBox01.Location = new System.Drawing.Point(0, 0);
            this.fieldBox01.Name = "fieldBox01";
            this.fieldBox01.Size = new System.Drawing.Size(45, 20);
            this.fieldBox01.Visible = false;
            this.fieldBox01.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTabKeyPress);
            // 
            // fieldTypeBox40
            // 
            this.structuresExtender.SetAttributeName(this.fieldTypeBox40, "CreateRoof1");
            this.structuresExtender.SetAttributeTypeName(this.fieldTypeBox40, "Integer");
            this.structuresExtender.SetBindPropertyName(this.fieldTypeBox40, "SelectedIndex");
            this.fieldTypeBox40.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fieldTypeBox40.FormattingEnabled = true;
            this.fieldTypeBox40.Items.AddRange(new object[] {"albl_Yes", "albl_No"});
            this.fieldTypeBox40.Location = new System.Drawing.Point(0, 0);
            this.fieldTypeBox40.Name = "fieldTypeBox40";
            this.fieldTypeBox40.Size = new System.Drawing.Size(45, 21);
            this.fieldTypeBox40.SelectedIndex = 0;
            this.fieldTypeBox40.Visible = false;
            // 
            // fieldTypeBox39
            // 
            this.structuresExtender.SetAttributeName(this.fieldTypeBox39, "CreateRoof2");
            this.structuresExtender.SetAttributeTypeName(this.fieldTypeBox39, "Integer");
            this.structuresExtender.SetBindPropertyName(this.fieldTypeBox39, "SelectedIndex");
            this.fieldTypeBox39.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fieldTypeBox39.FormattingEnabled = true;
            this.fieldTypeBox39.Items.AddRange(new object[] {"albl_Yes", "albl_No"});
            this.fieldTypeBox39.Location = new System.Drawing.Point(0, 0);
            this.fieldTypeBox39.Name = "fieldTypeBox39";
            this.fieldTypeBox39.Size = new System.Drawing.Size(45, 21);
            this.fieldTypeBox39.SelectedIndex = 0;
            this.fieldTypeBox39.Visible = false;
            // 
            // fieldTypeBox38
            // 
            this.structuresExtender.SetAttributeName(this.fieldTypeBox38, "CreateRoof3");
            this.structuresExtender.SetAttributeTypeName(this.fieldTypeBox38, "Integer");
            this.structuresExtender.SetBindPropertyName(this.fieldTypeBox38, "SelectedIndex");
            this.fieldTypeBox38.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fieldTypeBox38.FormattingEnabled = true;
            this.fieldTypeBox38.Items.AddRange(new object[] {"albl_Yes", "albl_No"});
            this.fieldTypeBox38.Location = new System.Drawing.Point(0, 0);
            this.fieldTypeBox38.Name = "fieldTypeBox38";
            this.fieldTypeBox38.Size = new System.Drawing.Size(45, 21);
            this.fieldTypeBox38.SelectedIndex = 0;
            this.fieldTypeBox38.Visible = false;
            // 
            // fieldTypeBox37
            // 
            this.structuresExtender.SetAttributeName(this.fieldTypeBox37, "CreateRoof4");
            this.structuresExtender.SetAttributeTypeName(this.fieldTypeBox37, "Integer");
            this.structuresExtender.SetBindPropertyName(this.fieldTypeBox37, "SelectedIndex");
            this.fieldTypeBox37.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fieldTypeBox37.FormattingEnabled = true;
            this.fieldTypeBox37.Items.AddRange(new object[] {"albl_Yes", "albl_No"});
            this.fieldTypeBox37.Location = new System.Drawing.Point(0, 0);
            this.fieldTypeBox37.Name = "fieldTypeBox37";
            this.fieldTypeBox37.Size = new System.Drawing.Size(45, 21);
            this.fieldTypeBox37.SelectedIndex = 0;
            this.fieldTypeBox37.Visible = false;
            // 
            // fieldTypeBox36
            // 
            this.structuresExtender.SetAttributeName(this.fieldTypeBox36, "CreateRoof5");
            this.structuresExtender.SetAttributeTypeName(this.fieldTypeBox36, "Integer");
            this.structuresExtender.SetBindPropertyName(this.fieldTypeBox36, "SelectedIndex");
            this.fieldTypeBox36.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fieldTypeBox36.FormattingEnabled = true;
            this.fieldTypeBox36.Items.AddRange(new object[] {"albl_Yes", "albl_No"});
            this.fieldTypeBox36.Location = new System.Drawing.Point(0, 0);
            this.fieldTypeBox36.Name = "fieldTypeBox36";
            this.fieldTypeBox36.Size = new System.Drawing.Size(45, 21);
            this.fieldTypeBox36.SelectedIndex = 0;
            this.fieldTypeBox36.Visible = false;
            // 
            // fieldTypeBox35
            // 
            this.structuresExtender.SetAttributeName(this.fieldTypeBox35, "CreateRoof6");
            this.structuresExtender.SetAttributeTypeName(this.fieldTypeBox35, "Integer");
            this.structuresExtender.SetBindPropertyName(this.fieldTypeBox35, "SelectedIndex");
            this.fieldTypeBox35.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fieldTypeBox35.FormattingEnabled = true;
            this.fieldTypeBox35.Items.AddRange(new object[] {"albl_Yes", "albl_No"});
            this.fieldTypeBox35.Location = new System.Drawing.Point(0, 0);
            this.fieldTypeBox35.Name = "fieldTypeBox35";
            this.fieldTypeBox35.Size = new System.Drawing.Size(45, 21);
            this.fieldTypeBox35.SelectedIndex = 0;
            this.fieldTypeBox35.Visible = false;
            // 
            // fieldTypeBox34
            // 
            this.structuresExtender.SetAttributeName(this.fieldTypeBox34, "CreateRoof7");
            this.structuresExtender.SetAttributeTypeName(this.fieldTypeBox34, "Integer");
            this.structuresExtender.SetBindPropertyName(this.fieldTypeBox34, "SelectedIndex");
            this.fieldTypeBox34.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fieldTypeBox34.FormattingEnabled = true;
            this.fieldTypeBox34.Items.AddRange(new object[] {"albl_Yes", "albl_No"});
            this.fieldTypeBox34.Location = new System.Drawing.Point(0, 0);
            this.fieldTypeBox34.Name = "fieldTypeBox34";
            this.fieldTypeBox34.Size = new System.Drawing.Size(45, 21);
            this.fieldTypeBox34.SelectedIndex = 0;
            this.fieldTypeBox34.Visible = false;
            // 
            // fieldTypeBox33
            // 
            this.structuresExtender.SetAttributeName(this.fieldTypeBox33, "CreateRoof8");
            this.structuresExtender.SetAttributeTypeName(this.fieldTypeBox33, "Integer");
            this.structuresExtender.SetBindPropertyName(this.fieldTypeBox33, "SelectedIndex");
            this.fieldTypeBox33.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fieldTypeBox33.FormattingEnabled = true;
            this.fieldTypeBox33.Items.AddRange(new object[] {"albl_Yes", "albl_No"});
            this.fieldTypeBox33.Location = new System.Drawing.Point(0, 0);
            this.fieldTypeBox33.Name = "fieldTypeBox33";
            this.fieldTypeBox33.Size = new System.Drawing.Size(45, 21);
            this.fieldTypeBox33.SelectedIndex = 0;
            this.fieldTypeBox33.Visible = false;
            // 
            // fieldTypeBox32
            // 
            this.structuresExtender.SetAttributeName(this.fieldTypeBox32, "CreateRoof9");
            this.structuresExtender.SetAttributeTypeName(this.fieldTypeBox32, "Integer");
            this.structuresExtender.SetBindPropertyName(this.fieldTypeBox32, "SelectedIndex");
            this.fieldTypeBox32.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fieldTypeBox32.FormattingEnabled = true;
            this.fieldTypeBox32.Items.AddRange(new object[] {"albl_Yes", "albl_No"});
            this.fieldTypeBox32.Location = new System.Drawing.Point(0, 0);
            this.fieldTypeBox32.Name = "fieldTypeBox32";
            this.fieldTypeBox32.Size = new System.Drawing.Size(45, 21);
            this.fieldTypeBox32.SelectedIndex = 0;
            this.fieldTypeBox32.Visible = false;
            // 
            // fieldTypeBox31
            // 
            this.structuresExtender.SetAttributeName(this.fieldTypeBox31, "CreateRoof10");
            this.structuresExtender.SetAttributeTypeName(this.fieldTypeBox31, "Integer");
            this.structuresExtender.SetBindPropertyName(this.fieldTypeBox31, "SelectedIndex");
            this.fieldTypeBox31.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fieldTypeBox31.FormattingEnabled = true;
            this.fieldTypeBox31.Items.AddRange(new object[] {"albl_Yes", "albl_No"});
            this.fieldTypeBox31.Location = new System.Drawing.Point(0, 0);
            this.fieldTypeBox31.Name = "fieldTypeBox31";
            this.fieldTypeBox31.Size = new System.Drawing.Size(45, 21);
            this.fieldTypeBox31.SelectedIndex = 0;
            this.fieldTypeBox31.Visible = false;
            // 
            // fieldTypeBox30
            // 
            this.structuresExtender.SetAttributeName(this.fieldTypeBox30, "CreateRoof11");
            this.structuresExtender.SetAttributeTypeName(this.fieldTypeBox30, "Integer");
            this.structuresExtender.SetBindPropertyName(this.fieldTypeBox30, "SelectedIndex");
            this.fieldTypeBox30.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fieldTypeBox30.FormattingEnabled = true;
            this.fieldTypeBox30.Items.AddRange(new object[] {"albl_Yes", "albl_No"});
            this.fieldTypeBox30.Location = new System.Drawing.Point(0, 0);
            this.fieldTypeBox30.Name = "fieldTypeBox30";
            this.fieldTypeBox30.Size = new System.Drawing.Size(45, 21);
            this.fieldTypeBox30.SelectedIndex = 0;
            this.fieldTypeBox30.Visible = false;
            // 
            // fieldTypeBox29
            // 
            this.structuresExtender.SetAttributeName(this.fieldTypeBox29, "CreateRoof12");
            this.structuresExtender.SetAttributeTypeName(this.fieldTypeBox29, "Integer");
            this.structuresExtender.SetBindPropertyName(this.fieldTypeBox29, "SelectedIndex");
            this.fieldTypeBox29.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fieldTypeBox29.FormattingEnabled = true;
            this.fieldTypeBox29.Items.AddRange(new object[] {"albl_Yes", "albl_No"});
            this.fieldTypeBox29.Location = new System.Drawing.Point(0, 0);
            this.fieldTypeBox29.Name = "fieldTypeBox29";
            this.fieldTypeBox29.Size = new System.Drawing.Size(45, 21);
            this.fieldTypeBox29.SelectedIndex = 0;
            this.fieldTypeBox29.Visible = false;
            // 
            // fieldTypeBox28
            // 
            this.structuresExtender.SetAttributeName(this.fieldTypeBox28, "CreateRoof13");
            this.structuresExtender.SetAttributeTypeName(this.fieldTypeBox28, "Integer");
            this.structuresExtender.SetBindPropertyName(this.fieldTypeBox28, "SelectedIndex");
            this.fieldTypeBox28.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fieldTypeBox28.FormattingEnabled = true;
            this.fieldTypeBox28.Items.AddRange(new object[] {"albl_Yes", "albl_No"});
            this.fieldTypeBox28.Location = new System.Drawing.Point(0, 0);
            this.fieldTypeBox28.Name = "fieldTypeBox28";
            this.fieldTypeBox28.Size = new System.Drawing.Size(45, 21);
            this.fieldTypeBox28.SelectedIndex = 0;
            this.fieldTypeBox28.Visible = false;
            // 
            // fieldTypeBox27
            // 
            this.structuresExtender.SetAttributeName(this.fieldTypeBox27, "CreateRoof14");
            this.structuresExtender.SetAttributeTypeName(this.fieldTypeBox27, "Integer");
            this.structuresExtender.SetBindPropertyName(this.fieldTypeBox27, "SelectedIndex");
            this.fieldTypeBox27.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fieldTypeBox27.FormattingEnabled = true;
            this.fieldTypeBox27.Items.AddRange(new object[] {"albl_Yes", "albl_No"});
            this.fieldTypeBox27.Location = new System.Drawing.Point(0, 0);
            this.fieldTypeBox27.Name = "fieldTypeBox27";
            this.fieldTypeBox27.Size = new System.Drawing.Size(45, 21);
            this.fieldTypeBox27.SelectedIndex = 0;
            this.fieldTypeBox27.Visible = false;
            // 
            // fieldTypeBox26
            // 
            this.structuresExtender.SetAttributeName(this.fieldTypeBox26, "CreateRoof15");
            this.structuresExtender.SetAttributeTypeName(this.fieldTypeBox26, "Integer");
            this.structuresExtender.SetBindPropertyName(this.fieldTypeBox26, "SelectedIndex");
            this.fieldTypeBox26.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fieldTypeBox26.FormattingEnabled = true;
            this.fieldTypeBox26.Items.AddRange(new object[] {"albl_Yes", "albl_No"});
            this.fieldTypeBox26.Location = new System.Drawing.Point(0, 0);
            this.fieldTypeBox26.Name = "fieldTypeBox26";
            this.fieldTypeBox26.Size = new System.Drawing.Size(45, 21);
            this.fieldTypeBox26.SelectedIndex = 0;
            this.fieldTypeBox26.Visible = false;
            // 
            // fieldTypeBox25
            // 
            this.structuresExtender.SetAttributeName(this.fieldTypeBox25, "CreateRoof16");
            this.structuresExtender.SetAttributeTypeName(this.fieldTypeBox25, "Integer");
            this.structuresExtender.SetBindPropertyName(this.fieldTypeBox25, "SelectedIndex");
            this.fieldTypeBox25.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fieldTypeBox25.FormattingEnabled = true;
            this.fieldTypeBox25.Items.AddRange(new object[] {"albl_Yes", "albl_No"});
            this.fieldTypeBox25.Location = new System.Drawing.Point(0, 0);
            this.fieldTypeBox25.Name = "fieldTypeBox25";
            this.fieldTypeBox25.Size = new System.Drawing.Size(45, 21);
            this.fieldTypeBox25.SelectedIndex = 0;
            this.fieldTypeBox25.Visible = false;
            // 
            // fieldTypeBox24
            // 
            this.structuresExtender.SetAttributeName(this.fieldTypeBox24, "CreateRoof17");
            this.structuresExtender.SetAttributeTypeName(this.fieldTypeBox24, "Integer");
            this.structuresExtender.SetBindPropertyName(this.fieldTypeBox24, "SelectedIndex");
            this.fieldTypeBox24.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fieldTypeBox24.FormattingEnabled = true;
            this.fieldTypeBox24.Items.AddRange(new object[] {"albl_Yes", "albl_No"});
            this.fieldTypeBox24.Location = new System.Drawing.Point(0, 0);
            this.fieldTypeBox24.Name = "fieldTypeBox24";
            this.fieldTypeBox24.Size = new System.Drawing.Size(45, 21);
            this.fieldTypeBox24.SelectedIndex = 0;
            this.fieldTypeBox24.Visible = false;
            // 
            // fieldTypeBox23
            // 
            this.structuresExtender.SetAttributeName(this.fieldTypeBox23, "CreateRoof18");
            this.structuresExtender.SetAttributeTypeName(this.fieldTypeBox23, "Integer");
            this.structuresExtender.SetBindPropertyName(this.fieldTypeBox23, "SelectedIndex");
            this.fieldTypeBox23.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fieldTypeBox23.FormattingEnabled = true;
            this.fieldTypeBox23.Items.AddRange(new object[] {"albl_Yes", "albl_No"});
            this.fieldTypeBox23.Location = new System.Drawing.Point(0, 0);
            this.fieldTypeBox23.Name = "fieldTypeBox23";
            this.fieldTypeBox23.Size = new System.Drawing.Size(45, 21);
            this.fieldTypeBox23.SelectedIndex = 0;
            this.fieldTypeBox23.Visible = false;
            // 
            // fieldTypeBox22
            // 
            this.structuresExtender.SetAttributeName(this.fieldTypeBox22, "CreateRoof19");
            this.structuresExtender.SetAttributeTypeName(this.fieldTypeBox22, "Integer");
            this.structuresExtender.SetBindPropertyName(this.fieldTypeBox22, "SelectedIndex");
            this.fieldTypeBox22.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fieldTypeBox22.FormattingEnabled = true;
            this.fieldTypeBox22.Items.AddRange(new object[] {"albl_Yes", "albl_No"});
            this.fieldTypeBox22.Location = new System.Drawing.Point(0, 0);
            this.fieldTypeBox22.Name = "fieldTypeBox22";
            this.fieldTypeBox22.Size = new System.Drawing.Size(45, 21);
            this.fieldTypeBox22.SelectedIndex = 0;
            this.fieldTypeBox22.Visible = false;
            // 
            // fieldTypeBox21
            // 
            this.structuresExtender.SetAttributeName(this.fieldTypeBox21, "CreateRoof20");
            this.structuresExtender.SetAttributeTypeName(this.fieldTypeBox21, "Integer");
            this.structuresExtender.SetBindPropertyName(this.fieldTypeBox21, "SelectedIndex");
            this.fieldTypeBox21.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fieldTypeBox21.FormattingEnabled = true;
            this.fieldTypeBox21.Items.AddRange(new object[] {"albl_Yes", "albl_No"});
            this.fieldTypeBox21.Location = new System.Drawing.Point(0, 0);
            this.fieldTypeBox21.Name = "fieldTypeBox21";
            this.fieldTypeBox21.Size = new System.Drawing.Size(45, 21);
            this.fieldTypeBox21.SelectedIndex = 0;
            this.fieldTypeBox21.Visible = false;
            // 
            // fieldTypeBox20
            // 
            this.structuresExtender.SetAttributeName(this.fieldTypeBox20, "CreateRoof21");
            this.structuresExtender.SetAttributeTypeName(this.fieldTypeBox20, "Integer");
            this.structuresExtender.SetBindPropertyName(this.fieldTypeBox20, "SelectedIndex");
            this.fieldTypeBox20.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fieldTypeBox20.FormattingEnabled = true;
            this.fieldTypeBox20.Items.AddRange(new object[] {"albl_Yes", "albl_No"});
            this.fieldTypeBox20.Location = new System.Drawing.Point(0, 0);
            this.fieldTypeBox20.Name = "fieldTypeBox20";
            this.fieldTypeBox20.Size = new System.Drawing.Size(45, 21);
            this.fieldTypeBox20.SelectedIndex = 0;
            this.fieldTypeBox20.Visible = false;
            // 
            // fieldTypeBox19
            // 
            this.structuresExtender.SetAttributeName(this.fieldTypeBox19, "CreateRoof22");
            this.structuresExtender.SetAttributeTypeName(this.fieldTypeBox19, "Integer");
            this.structuresExtender.SetBindPropertyName(this.fieldTypeBox19, "SelectedIndex");
            this.fieldTypeBox19.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fieldTypeBox19.FormattingEnabled = true;
            this.fieldTypeBox19.Items.AddRange(new object[] {"albl_Yes", "albl_No"});
            this.fieldTypeBox19.Location = new System.Drawing.Point(0, 0);
            this.fieldTypeBox19.Name = "fieldTypeBox19";
            this.fieldTypeBox19.Size = new System.Drawing.Size(45, 21);
            this.fieldTypeBox19.SelectedIndex = 0;
            this.fieldTypeBox19.Visible = false;
            // 
            // fieldTypeBox18
            // 
            this.structuresExtender.SetAttributeName(this.fieldTypeBox18, "CreateRoof23");
            this.structuresExtender.SetAttributeTypeName(this.fieldTypeBox18, "Integer");
            this.structuresExtender.SetBindPropertyName(this.fieldTypeBox18, "SelectedIndex");
            this.fieldTypeBox18.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fieldTypeBox18.FormattingEnabled = true;
            this.fieldTypeBox18.Items.AddRange(new object[] {"albl_Yes", "albl_No"});
            this.fieldTypeBox18.Location = new System.Drawing.Point(0, 0);
            this.fieldTypeBox18.Name = "fieldTypeBox18";
            this.fieldTypeBox18.Size = new System.Drawing.Size(45, 21);
            this.fieldTypeBox18.SelectedIndex = 0;
            this.fieldTypeBox18.Visible = false;
            // 
            // fieldTypeBox17
            // 
            this.structuresExtender.SetAttributeName(this.fieldTypeBox17, "CreateRoof24");
            this.structuresExtender.SetAttributeTypeName(this.fieldTypeBox17, "Integer");
            this.structuresExtender.SetBindPropertyName(this.fieldTypeBox17, "SelectedIndex");
            this.fieldTypeBox17.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fieldTypeBox17.FormattingEnabled = true;
            this.fieldTypeBox17.Items.AddRange(new object[] {"albl_Yes", "albl_No"});
            this.fieldTypeBox17.Location = new System.Drawing.Point(0, 0);
            this.fieldTypeBox17.Name = "fieldTypeBox17";
            this.fieldTypeBox17.Size = new System.Drawing.Size(45, 21);
            this.fieldTypeBox17.SelectedIndex = 0;
            this.fieldTypeBox17.Visible = false;
            // 
            // fieldTypeBox16
            // 
            this.structuresExtender.SetAttributeName(this.fieldTypeBox16, "CreateRoof25");
            this.structuresExtender.SetAttributeTypeName(this.fieldTypeBox16, "Integer");
            this.structuresExtender.SetBindPropertyName(this.fieldTypeBox16, "SelectedIndex");
            this.fieldTypeBox16.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fieldTypeBox16.FormattingEnabled = true;
            this.fieldTypeBox16.Items.AddRange(new object[] {"albl_Yes", "albl_No"});
            this.fieldTypeBox16.Location = new System.Drawing.Point(0, 0);
            this.fieldTypeBox16.Name = "fieldTypeBox16";
            this.fieldTypeBox16.Size = new System.Drawing.Size(45, 21);
            this.fieldTypeBox16.SelectedIndex = 0;
            this.fieldTypeBox16.Visible = false;
            // 
            // fieldTypeBox15
            // 
            this.structuresExtender.SetAttributeName(this.fieldTypeBox15, "CreateRoof26");
            this.structuresExtender.SetAttributeTypeName(this.fieldTypeBox15, "Integer");
            this.structuresExtender.SetBindPropertyName(this.fieldTypeBox15, "SelectedIndex");
            this.fieldTypeBox15.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fieldTypeBox15.FormattingEnabled = true;
            this.fieldTypeBox15.Items.AddRange(new object[] {"albl_Yes", "albl_No"});
            this.fieldTypeBox15.Location = new System.Drawing.Point(0, 0);
            this.fieldTypeBox15.Name = "fieldTypeBox15";
            this.fieldTypeBox15.Size = new System.Drawing.Size(45, 21);
            this.fieldTypeBox15.SelectedIndex = 0;
            this.fieldTypeBox15.Visible = false;
            // 
            // fieldTypeBox14
            // 
            this.structuresExtender.SetAttributeName(this.fieldTypeBox14, "CreateRoof27");
            this.structuresExtender.SetAttributeTypeName(this.fieldTypeBox14, "Integer");
            this.structuresExtender.SetBindPropertyName(this.fieldTypeBox14, "SelectedIndex");
            this.fieldTypeBox14.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fieldTypeBox14.FormattingEnabled = true;
            this.fieldTypeBox14.Items.AddRange(new object[] {"albl_Yes", "albl_No"});
            this.fieldTypeBox14.Location = new System.Drawing.Point(0, 0);
            this.fieldTypeBox14.Name = "fieldTypeBox14";
            this.fieldTypeBox14.Size = new System.Drawing.Size(45, 21);
            this.fieldTypeBox14.SelectedIndex = 0;
            this.fieldTypeBox14.Visible = false;
            // 
            // fieldTypeBox13
            // 
            this.structuresExtender.SetAttributeName(this.fieldTypeBox13, "CreateRoof28");
            this.structuresExtender.SetAttributeTypeName(this.fieldTypeBox13, "Integer");
            this.structuresExtender.SetBindPropertyName(this.fieldTypeBox13, "SelectedIndex");
            this.fieldTypeBox13.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fieldTypeBox13.FormattingEnabled = true;
            this.fieldTypeBox13.Items.AddRange(new object[] {"albl_Yes", "albl_No"});
            this.fieldTypeBox13.Location = new System.Drawing.Point(0, 0);
            this.fieldTypeBox13.Name = "fieldTypeBox13";
            this.fieldTypeBox13.Size = new System.Drawing.Size(45, 21);
            this.fieldTypeBox13.SelectedIndex = 0;
            this.fieldTypeBox13.Visible = false;
            // 
            // fieldTypeBox12
            // 
            this.structuresExtender.SetAttributeName(this.fieldTypeBox12, "CreateRoof29");
            this.structuresExtender.SetAttributeTypeName(this.fieldTypeBox12, "Integer");
            this.structuresExtender.SetBindPropertyName(this.fieldTypeBox12, "SelectedIndex");
            this.fieldTypeBox12.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fieldTypeBox12.FormattingEnabled = true;
            this.fieldTypeBox12.Items.AddRange(new object[] {"albl_Yes", "albl_No"});
            this.fieldTypeBox12.Location = new System.Drawing.Point(0, 0);
            this.fieldTypeBox12.Name = "fieldTypeBox12";
            this.fieldTypeBox12.Size = new System.Drawing.Size(45, 21);
            this.fieldTypeBox12.SelectedIndex = 0;
            this.fieldTypeBox12.Visible = false;
            // 
            // fieldTypeBox11
            // 
            this.structuresExtender.SetAttributeName(this.fieldTypeBox11, "CreateRoof30");
            this.structuresExtender.SetAttributeTypeName(this.fieldTypeBox11, "Integer");
            this.structuresExtender.SetBindPropertyName(this.fieldTypeBox11, "SelectedIndex");
            this.fieldTypeBox11.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fieldTypeBox11.FormattingEnabled = true;
            this.fieldTypeBox11.Items.AddRange(new object[] {"albl_Yes", "albl_No"});
            this.fieldTypeBox11.Location = new System.Drawing.Point(0, 0);
            this.fieldTypeBox11.Name = "fieldTypeBox11";
            this.fieldTypeBox11.Size = new System.Drawing.Size(45, 21);
            this.fieldTypeBox11.SelectedIndex = 0;
            this.fieldTypeBox11.Visible = false;
            // 
            // fieldTypeBox10
            // 
            this.structuresExtender.SetAttributeName(this.fieldTypeBox10, "CreateRoof31");
            this.structuresExtender.SetAttributeTypeName(this.fieldTypeBox10, "Integer");
            this.structuresExtender.SetBindPropertyName(this.fieldTypeBox10, "SelectedIndex");
            this.fieldTypeBox10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fieldTypeBox10.FormattingEnabled = true;
            this.fieldTypeBox10.Items.AddRange(new object[] {"albl_Yes", "albl_No"});
            this.fieldTypeBox10.Location = new System.Drawing.Point(0, 0);
            this.fieldTypeBox10.Name = "fieldTypeBox10";
            this.fieldTypeBox10.Size = new System.Drawing.Size(45, 21);
            this.fieldTypeBox10.SelectedIndex = 0;
            this.fieldTypeBox10.Visible = false;
            // 
            // fieldTypeBox09
            // 
            this.structuresExtender.SetAttributeName(this.fieldTypeBox09, "CreateRoof32");
            this.structuresExtender.SetAttributeTypeName(this.fieldTypeBox09, "Integer");
            this.structuresExtender.SetBindPropertyName(this.fieldTypeBox09, "SelectedIndex");
            this.fieldTypeBox09.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fieldTypeBox09.FormattingEnabled = true;
            this.fieldTypeBox09.Items.AddRange(new object[] {"albl_Yes", "albl_No"});
            this.fieldTypeBox09.Location = new System.Drawing.Point(0, 0);
            this.fieldTypeBox09.Name = "fieldTypeBox09";
            this.fieldTypeBox09.Size = new System.Drawing.Size(45, 21);
            this.fieldTypeBox09.SelectedIndex = 0;
            this.fieldTypeBox09.Visible = false;
            // 
            // fieldTypeBox08
            // 
            this.structuresExtender.SetAttributeName(this.fieldTypeBox08, "CreateRoof33");
            this.structuresExtender.SetAttributeTypeName(this.fieldTypeBox08, "Integer");
            this.structuresExtender.SetBindPropertyName(this.fieldTypeBox08, "SelectedIndex");
            this.fieldTypeBox08.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fieldTypeBox08.FormattingEnabled = true;
            this.fieldTypeBox08.Items.AddRange(new object[] {"albl_Yes", "albl_No"});
            this.fieldTypeBox08.Location = new System.Drawing.Point(0, 0);
            this.fieldTypeBox08.Name = "fieldTypeBox08";
            this.fieldTypeBox08.Size = new System.Drawing.Size(45, 21);
            this.fieldTypeBox08.SelectedIndex = 0;
            this.fieldTypeBox08.Visible = false;
            // 
            // fieldTypeBox07
            // 
            this.structuresExtender.SetAttributeName(this.fieldTypeBox07, "CreateRoof34");
            this.structuresExtender.SetAttributeTypeName(this.fieldTypeBox07, "Integer");
            this.structuresExtender.SetBindPropertyName(this.fieldTypeBox07, "SelectedIndex");
            this.fieldTypeBox07.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fieldTypeBox07.FormattingEnabled = true;
            this.fieldTypeBox07.Items.AddRange(new object[] {"albl_Yes", "albl_No"});
            this.fieldTypeBox07.Location = new System.Drawing.Point(0, 0);
            this.fieldTypeBox07.Name = "fieldTypeBox07";
            this.fieldTypeBox07.Size = new System.Drawing.Size(45, 21);
            this.fieldTypeBox07.SelectedIndex = 0;
            this.fieldTypeBox07.Visible = false;
            // 
            // fieldTypeBox06
            // 
            this.structuresExtender.SetAttributeName(this.fieldTypeBox06, "CreateRoof35");
            this.structuresExtender.SetAttributeTypeName(this.fieldTypeBox06, "Integer");
            this.structuresExtender.SetBindPropertyName(this.fieldTypeBox06, "SelectedIndex");
            this.fieldTypeBox06.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fieldTypeBox06.FormattingEnabled = true;
            this.fieldTypeBox06.Items.AddRange(new object[] {"albl_Yes", "albl_No"});
            this.fieldTypeBox06.Location = new System.Drawing.Point(0, 0);
            this.fieldTypeBox06.Name = "fieldTypeBox06";
            this.fieldTypeBox06.Size = new System.Drawing.Size(45, 21);
            this.fieldTypeBox06.SelectedIndex = 0;
            this.fieldTypeBox06.Visible = false;
            // 
            // fieldTypeBox05
            // 
            this.structuresExtender.SetAttributeName(this.fieldTypeBox05, "CreateRoof36");
            this.structuresExtender.SetAttributeTypeName(this.fieldTypeBox05, "Integer");
            this.structuresExtender.SetBindPropertyName(this.fieldTypeBox05, "SelectedIndex");
            this.fieldTypeBox05.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fieldTypeBox05.FormattingEnabled = true;
            this.fieldTypeBox05.Items.AddRange(new object[] {"albl_Yes", "albl_No"});
            this.fieldTypeBox05.Location = new System.Drawing.Point(0, 0);
            this.fieldTypeBox05.Name = "fieldTypeBox05";
            this.fieldTypeBox05.Size = new System.Drawing.Size(45, 21);
            this.fieldTypeBox05.SelectedIndex = 0;
            this.fieldTypeBox05.Visible = false;
            // 
            // fieldTypeBox04
            // 
            this.structuresExtender.SetAttributeName(this.fieldTypeBox04, "CreateRoof37");
            this.structuresExtender.SetAttributeTypeName(this.fieldTypeBox04, "Integer");
            this.structuresExtender.SetBindPropertyName(this.fieldTypeBox04, "SelectedIndex");
            this.fieldTypeBox04.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fieldTypeBox04.FormattingEnabled = true;
            this.fieldTypeBox04.Items.AddRange(new object[] {"albl_Yes", "albl_No"});
            this.fieldTypeBox04.Location = new System.Drawing.Point(0, 0);
            this.fieldTypeBox04.Name = "fieldTypeBox04";
            this.fieldTypeBox04.Size = new System.Drawing.Size(45, 21);
            this.fieldTypeBox04.SelectedIndex = 0;
            this.fieldTypeBox04.Visible = false;
            // 
            // fieldTypeBox03
            // 
            this.structuresExtender.SetAttributeName(this.fieldTypeBox03, "CreateRoof38");
            this.structuresExtender.SetAttributeTypeName(this.fieldTypeBox03, "Integer");
            this.structuresExtender.SetBindPropertyName(this.fieldTypeBox03, "SelectedIndex");
            this.fieldTypeBox03.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fieldTypeBox03.FormattingEnabled = true;
            this.fieldTypeBox03.Items.AddRange(new object[] {"albl_Yes", "albl_No"});
            this.fieldTypeBox03.Location = new System.Drawing.Point(0, 0);
            this.fieldTypeBox03.Name = "fieldTypeBox03";
            this.fieldTypeBox03.Size = new System.Drawing.Size(45, 21);
            this.fieldTypeBox03.SelectedIndex = 0;
            this.fieldTypeBox03.Visible = false;
            // 
            // fieldTypeBox02
            // 
            this.structuresExtender.SetAttributeName(this.fieldTypeBox02, "CreateRoof39");
            this.structuresExtender.SetAttributeTypeName(this.fieldTypeBox02, "Integer");
            this.structuresExtender.SetBindPropertyName(this.fieldTypeBox02, "SelectedIndex");
            this.fieldTypeBox02.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fieldTypeBox02.FormattingEnabled = true;
            this.fieldTypeBox02.Items.AddRange(new object[] {"albl_Yes", "albl_No"});
            this.fieldTypeBox02.Location = new System.Drawing.Point(0, 0);
            this.fieldTypeBox02.Name = "fieldTypeBox02";
            this.fieldTypeBox02.Size = new System.Drawing.Size(45, 21);
            this.fieldTypeBox02.SelectedIndex = 0;
            this.fieldTypeBox02.Visible = false;
            // 
            // fieldTypeBox01
            // 
            this.structuresExtender.SetAttributeName(this.fieldTypeBox01, "CreateRoof40");
            this.structuresExtender.SetAttributeTypeName(this.fieldTypeBox01, "Integer");
            this.structuresExtender.SetBindPropertyName(this.fieldTypeBox01, "SelectedIndex");
            this.fieldTypeBox01.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fieldTypeBox01.FormattingEnabled = true;
            this.fieldTypeBox01.Items.AddRange(new object[] {"albl_Yes", "albl_No"});
            this.fieldTypeBox01.Location = new System.Drawing.Point(0, 0);
            this.fieldTypeBox01.Name = "fieldTypeBox01";
            this.fieldTypeBox01.Size = new System.Drawing.Size(45, 21);
            this.fieldTypeBox01.SelectedIndex = 0;
            this.fieldTypeBox01.Visible = false;
            // 
            // contourEditBox20
            // 
            this.structuresExtender.SetAttributeName(this.contourEditBox20, "Overlap1");
            this.structuresExtender.SetAttributeTypeName(this.contourEditBox20, "Distance");
            this.structuresExtender.SetBindPropertyName(this.contourEditBox20, "Text");
            this.contourEditBox20.Location = new System.Drawing.Point(0, 0);
            this.contourEditBox20.Name = "contourEditBox20";
            this.contourEditBox20.Size = new System.Drawing.Size(45, 20);
            this.contourEditBox20.Visible = false;
            this.contourEditBox20.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTabKeyPress);
            // 
            // contourEditBox19
            // 
            this.structuresExtender.SetAttributeName(this.contourEditBox19, "Overlap2");
            this.structuresExtender.SetAttributeTypeName(this.contourEditBox19, "Distance");
            this.structuresExtender.SetBindPropertyName(this.contourEditBox19, "Text");
            this.contourEditBox19.Location = new System.Drawing.Point(0, 0);
            this.contourEditBox19.Name = "contourEditBox19";
            this.contourEditBox19.Size = new System.Drawing.Size(45, 20);
            this.contourEditBox19.Visible = false;
            this.contourEditBox19.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTabKeyPress);
            // 
            // contourEditBox18
            // 
            this.structuresExtender.SetAttributeName(this.contourEditBox18, "Overlap3");
            this.structuresExtender.SetAttributeTypeName(this.contourEditBox18, "Distance");
            this.structuresExtender.SetBindPropertyName(this.contourEditBox18, "Text");
            this.contourEditBox18.Location = new System.Drawing.Point(0, 0);
            this.contourEditBox18.Name = "contourEditBox18";
            this.contourEditBox18.Size = new System.Drawing.Size(45, 20);
            this.contourEditBox18.Visible = false;
            this.contourEditBox18.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTabKeyPress);
            // 
            // contourEditBox17
            // 
            this.structuresExtender.SetAttributeName(this.contourEditBox17, "Overlap4");
            this.structuresExtender.SetAttributeTypeName(this.contourEditBox17, "Distance");
            this.structuresExtender.SetBindPropertyName(this.contourEditBox17, "Text");
            this.contourEditBox17.Location = new System.Drawing.Point(0, 0);
            this.contourEditBox17.Name = "contourEditBox17";
            this.contourEditBox17.Size = new System.Drawing.Size(45, 20);
            this.contourEditBox17.Visible = false;
            this.contourEditBox17.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTabKeyPress);
            // 
            // contourEditBox16
            // 
            this.structuresExtender.SetAttributeName(this.contourEditBox16, "Overlap5");
            this.structuresExtender.SetAttributeTypeName(this.contourEditBox16, "Distance");
            this.structuresExtender.SetBindPropertyName(this.contourEditBox16, "Text");
            this.contourEditBox16.Location = new System.Drawing.Point(0, 0);
            this.contourEditBox16.Name = "contourEditBox16";
            this.contourEditBox16.Size = new System.Drawing.Size(45, 20);
            this.contourEditBox16.Visible = false;
            this.contourEditBox16.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTabKeyPress);
            // 
            // contourEditBox15
            // 
            this.structuresExtender.SetAttributeName(this.contourEditBox15, "Overlap6");
            this.structuresExtender.SetAttributeTypeName(this.contourEditBox15, "Distance");
            this.structuresExtender.SetBindPropertyName(this.contourEditBox15, "Text");
            this.contourEditBox15.Location = new System.Drawing.Point(0, 0);
            this.contourEditBox15.Name = "contourEditBox15";
            this.contourEditBox15.Size = new System.Drawing.Size(45, 20);
            this.contourEditBox15.Visible = false;
            this.contourEditBox15.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTabKeyPress);
            // 
            // contourEditBox14
            // 
            this.structuresExtender.SetAttributeName(this.contourEditBox14, "Overlap7");
            this.structuresExtender.SetAttributeTypeName(this.contourEditBox14, "Distance");
            this.structuresExtender.SetBindPropertyName(this.contourEditBox14, "Text");
            this.contourEditBox14.Location = new System.Drawing.Point(0, 0);
            this.contourEditBox14.Name = "contourEditBox14";
            this.contourEditBox14.Size = new System.Drawing.Size(45, 20);
            this.contourEditBox14.Visible = false;
            this.contourEditBox14.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTabKeyPress);
            // 
            // contourEditBox13
            // 
            this.structuresExtender.SetAttributeName(this.contourEditBox13, "Overlap8");
            this.structuresExtender.SetAttributeTypeName(this.contourEditBox13, "Distance");
            this.structuresExtender.SetBindPropertyName(this.contourEditBox13, "Text");
            this.contourEditBox13.Location = new System.Drawing.Point(0, 0);
            this.contourEditBox13.Name = "contourEditBox13";
            this.contourEditBox13.Size = new System.Drawing.Size(45, 20);
            this.contourEditBox13.Visible = false;
            this.contourEditBox13.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTabKeyPress);
            // 
            // contourEditBox12
            // 
            this.structuresExtender.SetAttributeName(this.contourEditBox12, "Overlap9");
            this.structuresExtender.SetAttributeTypeName(this.contourEditBox12, "Distance");
            this.structuresExtender.SetBindPropertyName(this.contourEditBox12, "Text");
            this.contourEditBox12.Location = new System.Drawing.Point(0, 0);
            this.contourEditBox12.Name = "contourEditBox12";
            this.contourEditBox12.Size = new System.Drawing.Size(45, 20);
            this.contourEditBox12.Visible = false;
            this.contourEditBox12.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTabKeyPress);
            // 
            // contourEditBox11
            // 
            this.structuresExtender.SetAttributeName(this.contourEditBox11, "Overlap10");
            this.structuresExtender.SetAttributeTypeName(this.contourEditBox11, "Distance");
            this.structuresExtender.SetBindPropertyName(this.contourEditBox11, "Text");
            this.contourEditBox11.Location = new System.Drawing.Point(0, 0);
            this.contourEditBox11.Name = "contourEditBox11";
            this.contourEditBox11.Size = new System.Drawing.Size(45, 20);
            this.contourEditBox11.Visible = false;
            this.contourEditBox11.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTabKeyPress);
            // 
            // contourEditBox10
            // 
            this.structuresExtender.SetAttributeName(this.contourEditBox10, "Overlap11");
            this.structuresExtender.SetAttributeTypeName(this.contourEditBox10, "Distance");
            this.structuresExtender.SetBindPropertyName(this.contourEditBox10, "Text");
            this.contourEditBox10.Location = new System.Drawing.Point(0, 0);
            this.contourEditBox10.Name = "contourEditBox10";
            this.contourEditBox10.Size = new System.Drawing.Size(45, 20);
            this.contourEditBox10.Visible = false;
            this.contourEditBox10.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTabKeyPress);
            // 
            // contourEditBox09
            // 
            this.structuresExtender.SetAttributeName(this.contourEditBox09, "Overlap12");
            this.structuresExtender.SetAttributeTypeName(this.contourEditBox09, "Distance");
            this.structuresExtender.SetBindPropertyName(this.contourEditBox09, "Text");
            this.contourEditBox09.Location = new System.Drawing.Point(0, 0);
            this.contourEditBox09.Name = "contourEditBox09";
            this.contourEditBox09.Size = new System.Drawing.Size(45, 20);
            this.contourEditBox09.Visible = false;
            this.contourEditBox09.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTabKeyPress);
            // 
            // contourEditBox08
            // 
            this.structuresExtender.SetAttributeName(this.contourEditBox08, "Overlap13");
            this.structuresExtender.SetAttributeTypeName(this.contourEditBox08, "Distance");
            this.structuresExtender.SetBindPropertyName(this.contourEditBox08, "Text");
            this.contourEditBox08.Location = new System.Drawing.Point(0, 0);
            this.contourEditBox08.Name = "contourEditBox08";
            this.contourEditBox08.Size = new System.Drawing.Size(45, 20);
            this.contourEditBox08.Visible = false;
            this.contourEditBox08.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTabKeyPress);
            // 
            // contourEditBox07
            // 
            this.structuresExtender.SetAttributeName(this.contourEditBox07, "Overlap14");
            this.structuresExtender.SetAttributeTypeName(this.contourEditBox07, "Distance");
            this.structuresExtender.SetBindPropertyName(this.contourEditBox07, "Text");
            this.contourEditBox07.Location = new System.Drawing.Point(0, 0);
            this.contourEditBox07.Name = "contourEditBox07";
            this.contourEditBox07.Size = new System.Drawing.Size(45, 20);
            this.contourEditBox07.Visible = false;
            this.contourEditBox07.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTabKeyPress);
            // 
            // contourEditBox06
            // 
            this.structuresExtender.SetAttributeName(this.contourEditBox06, "Overlap15");
            this.structuresExtender.SetAttributeTypeName(this.contourEditBox06, "Distance");
            this.structuresExtender.SetBindPropertyName(this.contourEditBox06, "Text");
            this.contourEditBox06.Location = new System.Drawing.Point(0, 0);
            this.contourEditBox06.Name = "contourEditBox06";
            this.contourEditBox06.Size = new System.Drawing.Size(45, 20);
            this.contourEditBox06.Visible = false;
            this.contourEditBox06.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTabKeyPress);
            // 
            // contourEditBox05
            // 
            this.structuresExtender.SetAttributeName(this.contourEditBox05, "Overlap16");
            this.structuresExtender.SetAttributeTypeName(this.contourEditBox05, "Distance");
            this.structuresExtender.SetBindPropertyName(this.contourEditBox05, "Text");
            this.contourEditBox05.Location = new System.Drawing.Point(0, 0);
            this.contourEditBox05.Name = "contourEditBox05";
            this.contourEditBox05.Size = new System.Drawing.Size(45, 20);
            this.contourEditBox05.Visible = false;
            this.contourEditBox05.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTabKeyPress);
            // 
            // contourEditBox04
            // 
            this.structuresExtender.SetAttributeName(this.contourEditBox04, "Overlap17");
            this.structuresExtender.SetAttributeTypeName(this.contourEditBox04, "Distance");
            this.structuresExtender.SetBindPropertyName(this.contourEditBox04, "Text");
            this.contourEditBox04.Location = new System.Drawing.Point(0, 0);
            this.contourEditBox04.Name = "contourEditBox04";
            this.contourEditBox04.Size = new System.Drawing.Size(45, 20);
            this.contourEditBox04.Visible = false;
            this.contourEditBox04.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTabKeyPress);
            // 
            // contourEditBox03
            // 
            this.structuresExtender.SetAttributeName(this.contourEditBox03, "Overlap18");
            this.structuresExtender.SetAttributeTypeName(this.contourEditBox03, "Distance");
            this.structuresExtender.SetBindPropertyName(this.contourEditBox03, "Text");
            this.contourEditBox03.Location = new System.Drawing.Point(0, 0);
            this.contourEditBox03.Name = "contourEditBox03";
            this.contourEditBox03.Size = new System.Drawing.Size(45, 20);
            this.contourEditBox03.Visible = false;
            this.contourEditBox03.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTabKeyPress);
            // 
            // contourEditBox02
            // 
            this.structuresExtender.SetAttributeName(this.contourEditBox02, "Overlap19");
            this.structuresExtender.SetAttributeTypeName(this.contourEditBox02, "Distance");
            this.structuresExtender.SetBindPropertyName(this.contourEditBox02, "Text");
            this.contourEditBox02.Location = new System.Drawing.Point(0, 0);
            this.contourEditBox02.Name = "contourEditBox02";
            this.contourEditBox02.Size = new System.Drawing.Size(45, 20);
            this.contourEditBox02.Visible = false;
            this.contourEditBox02.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTabKeyPress);
            // 
            // contourEditBox01
            // 
            this.structuresExtender.SetAttributeName(this.contourEditBox01, "Overlap20");
            this.structuresExtender.SetAttributeTypeName(this.contourEditBox01, "Distance");
            this.structuresExtender.SetBindPropertyName(this.contourEditBox01, "Text");
            this.contourEditBox01.Location = new System.Drawing.Point(0, 0);
            this.contourEditBox01.Name = "contourEditBox01";
            this.contourEditBox01.Size = new System.Drawing.Size(45, 20);
            this.contourEditBox01.Visible = false;
            this.contourEditBox01.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTabKeyPress);
            // 
            // cornerImage20
            // 
            this.structuresExtender.SetAttributeName(this.cornerImage20, "HangOverType1");
            this.structuresExtender.SetAttributeTypeName(this.cornerImage20, "Integer");
            this.structuresExtender.SetBindPropertyName(this.cornerImage20, "SelectedIndex");
            this.cornerImage20.ImageList = this.cornerImageA;
            this.cornerImage20.Location = new System.Drawing.Point(0, 0);
            this.cornerImage20.Name = "cornerImage20";
            this.cornerImage20.Size = new System.Drawing.Size(44, 28);
            this.cornerImage20.Visible = false;
            // 
            // cornerImage19
            // 
            this.structuresExtender.SetAttributeName(this.cornerImage19, "HangOverType2");
            this.structuresExtender.SetAttributeTypeName(this.cornerImage19, "Integer");
            this.structuresExtender.SetBindPropertyName(this.cornerImage19, "SelectedIndex");
            this.cornerImage19.ImageList = this.cornerImageA;
            this.cornerImage19.Location = new System.Drawing.Point(0, 0);
            this.cornerImage19.Name = "cornerImage19";
            this.cornerImage19.Size = new System.Drawing.Size(44, 28);
            this.cornerImage19.Visible = false;
            // 
            // cornerImage18
            // 
            this.structuresExtender.SetAttributeName(this.cornerImage18, "HangOverType3");
            this.structuresExtender.SetAttributeTypeName(this.cornerImage18, "Integer");
            this.structuresExtender.SetBindPropertyName(this.cornerImage18, "SelectedIndex");
            this.cornerImage18.ImageList = this.cornerImageA;
            this.cornerImage18.Location = new System.Drawing.Point(0, 0);
            this.cornerImage18.Name = "cornerImage18";
            this.cornerImage18.Size = new System.Drawing.Size(44, 28);
            this.cornerImage18.Visible = false;
            // 
            // cornerImage17
            // 
            this.structuresExtender.SetAttributeName(this.cornerImage17, "HangOverType4");
            this.structuresExtender.SetAttributeTypeName(this.cornerImage17, "Integer");
            this.structuresExtender.SetBindPropertyName(this.cornerImage17, "SelectedIndex");
            this.cornerImage17.ImageList = this.cornerImageA;
            this.cornerImage17.Location = new System.Drawing.Point(0, 0);
            this.cornerImage17.Name = "cornerImage17";
            this.cornerImage17.Size = new System.Drawing.Size(44, 28);
            this.cornerImage17.Visible = false;
            // 
            // cornerImage16
            // 
            this.structuresExtender.SetAttributeName(this.cornerImage16, "HangOverType5");
            this.structuresExtender.SetAttributeTypeName(this.cornerImage16, "Integer");
            this.structuresExtender.SetBindPropertyName(this.cornerImage16, "SelectedIndex");
            this.cornerImage16.ImageList = this.cornerImageA;
            this.cornerImage16.Location = new System.Drawing.Point(0, 0);
            this.cornerImage16.Name = "cornerImage16";
            this.cornerImage16.Size = new System.Drawing.Size(44, 28);
            this.cornerImage16.Visible = false;
            // 
            // cornerImage15
            // 
            this.structuresExtender.SetAttributeName(this.cornerImage15, "HangOverType6");
            this.structuresExtender.SetAttributeTypeName(this.cornerImage15, "Integer");
            this.structuresExtender.SetBindPropertyName(this.cornerImage15, "SelectedIndex");
            this.cornerImage15.ImageList = this.cornerImageA;
            this.cornerImage15.Location = new System.Drawing.Point(0, 0);
            this.cornerImage15.Name = "cornerImage15";
            this.cornerImage15.Size = new System.Drawing.Size(44, 28);
            this.cornerImage15.Visible = false;
            // 
            // cornerImage14
            // 
            this.structuresExtender.SetAttributeName(this.cornerImage14, "HangOverType7");
            this.structuresExtender.SetAttributeTypeName(this.cornerImage14, "Integer");
            this.structuresExtender.SetBindPropertyName(this.cornerImage14, "SelectedIndex");
            this.cornerImage14.ImageList = this.cornerImageA;
            this.cornerImage14.Location = new System.Drawing.Point(0, 0);
            this.cornerImage14.Name = "cornerImage14";
            this.cornerImage14.Size = new System.Drawing.Size(44, 28);
            this.cornerImage14.Visible = false;
            // 
            // cornerImage13
            // 
            this.structuresExtender.SetAttributeName(this.cornerImage13, "HangOverType8");
            this.structuresExtender.SetAttributeTypeName(this.cornerImage13, "Integer");
            this.structuresExtender.SetBindPropertyName(this.cornerImage13, "SelectedIndex");
            this.cornerImage13.ImageList = this.cornerImageA;
            this.cornerImage13.Location = new System.Drawing.Point(0, 0);
            this.cornerImage13.Name = "cornerImage13";
            this.cornerImage13.Size = new System.Drawing.Size(44, 28);
            this.cornerImage13.Visible = false;
            // 
            // cornerImage12
            // 
            this.structuresExtender.SetAttributeName(this.cornerImage12, "HangOverType9");
            this.structuresExtender.SetAttributeTypeName(this.cornerImage12, "Integer");
            this.structuresExtender.SetBindPropertyName(this.cornerImage12, "SelectedIndex");
            this.cornerImage12.ImageList = this.cornerImageA;
            this.cornerImage12.Location = new System.Drawing.Point(0, 0);
            this.cornerImage12.Name = "cornerImage12";
            this.cornerImage12.Size = new System.Drawing.Size(44, 28);
            this.cornerImage12.Visible = false;
            // 
            // cornerImage11
            // 
            this.structuresExtender.SetAttributeName(this.cornerImage11, "HangOverType10");
            this.structuresExtender.SetAttributeTypeName(this.cornerImage11, "Integer");
            this.structuresExtender.SetBindPropertyName(this.cornerImage11, "SelectedIndex");
            this.cornerImage11.ImageList = this.cornerImageA;
            this.cornerImage11.Location = new System.Drawing.Point(0, 0);
            this.cornerImage11.Name = "cornerImage11";
            this.cornerImage11.Size = new System.Drawing.Size(44, 28);
            this.cornerImage11.Visible = false;
            // 
            // cornerImage10
            // 
            this.structuresExtender.SetAttributeName(this.cornerImage10, "HangOverType11");
            this.structuresExtender.SetAttributeTypeName(this.cornerImage10, "Integer");
            this.structuresExtender.SetBindPropertyName(this.cornerImage10, "SelectedIndex");
            this.cornerImage10.ImageList = this.cornerImageA;
            this.cornerImage10.Location = new System.Drawing.Point(0, 0);
            this.cornerImage10.Name = "cornerImage10";
            this.cornerImage10.Size = new System.Drawing.Size(44, 28);
            this.cornerImage10.Visible = false;
            // 
            // cornerImage09
            // 
            this.structuresExtender.SetAttributeName(this.cornerImage09, "HangOverType12");
            this.structuresExtender.SetAttributeTypeName(this.cornerImage09, "Integer");
            this.structuresExtender.SetBindPropertyName(this.cornerImage09, "SelectedIndex");
            this.cornerImage09.ImageList = this.cornerImageA;
            this.cornerImage09.Location = new System.Drawing.Point(0, 0);
            this.cornerImage09.Name = "cornerImage09";
            this.cornerImage09.Size = new System.Drawing.Size(44, 28);
            this.cornerImage09.Visible = false;
            // 
            // cornerImage08
            // 
            this.structuresExtender.SetAttributeName(this.cornerImage08, "HangOverType13");
            this.structuresExtender.SetAttributeTypeName(this.cornerImage08, "Integer");
            this.structuresExtender.SetBindPropertyName(this.cornerImage08, "SelectedIndex");
            this.cornerImage08.ImageList = this.cornerImageA;
            this.cornerImage08.Location = new System.Drawing.Point(0, 0);
            this.cornerImage08.Name = "cornerImage08";
            this.cornerImage08.Size = new System.Drawing.Size(44, 28);
            this.cornerImage08.Visible = false;
            // 
            // cornerImage07
            // 
            this.structuresExtender.SetAttributeName(this.cornerImage07, "HangOverType14");
            this.structuresExtender.SetAttributeTypeName(this.cornerImage07, "Integer");
            this.structuresExtender.SetBindPropertyName(this.cornerImage07, "SelectedIndex");
            this.cornerImage07.ImageList = this.cornerImageA;
            this.cornerImage07.Location = new System.Drawing.Point(0, 0);
            this.cornerImage07.Name = "cornerImage07";
            this.cornerImage07.Size = new System.Drawing.Size(44, 28);
            this.cornerImage07.Visible = false;
            // 
            // cornerImage06
            // 
            this.structuresExtender.SetAttributeName(this.cornerImage06, "HangOverType15");
            this.structuresExtender.SetAttributeTypeName(this.cornerImage06, "Integer");
            this.structuresExtender.SetBindPropertyName(this.cornerImage06, "SelectedIndex");
            this.cornerImage06.ImageList = this.cornerImageA;
            this.cornerImage06.Location = new System.Drawing.Point(0, 0);
            this.cornerImage06.Name = "cornerImage06";
            this.cornerImage06.Size = new System.Drawing.Size(44, 28);
            this.cornerImage06.Visible = false;
            // 
            // cornerImage05
            // 
            this.structuresExtender.SetAttributeName(this.cornerImage05, "HangOverType16");
            this.structuresExtender.SetAttributeTypeName(this.cornerImage05, "Integer");
            this.structuresExtender.SetBindPropertyName(this.cornerImage05, "SelectedIndex");
            this.cornerImage05.ImageList = this.cornerImageA;
            this.cornerImage05.Location = new System.Drawing.Point(0, 0);
            this.cornerImage05.Name = "cornerImage05";
            this.cornerImage05.Size = new System.Drawing.Size(44, 28);
            this.cornerImage05.Visible = false;
            // 
            // cornerImage04
            // 
            this.structuresExtender.SetAttributeName(this.cornerImage04, "HangOverType17");
            this.structuresExtender.SetAttributeTypeName(this.cornerImage04, "Integer");
            this.structuresExtender.SetBindPropertyName(this.cornerImage04, "SelectedIndex");
            this.cornerImage04.ImageList = this.cornerImageA;
            this.cornerImage04.Location = new System.Drawing.Point(0, 0);
            this.cornerImage04.Name = "cornerImage04";
            this.cornerImage04.Size = new System.Drawing.Size(44, 28);
            this.cornerImage04.Visible = false;
            // 
            // cornerImage03
            // 
            this.structuresExtender.SetAttributeName(this.cornerImage03, "HangOverType18");
            this.structuresExtender.SetAttributeTypeName(this.cornerImage03, "Integer");
            this.structuresExtender.SetBindPropertyName(this.cornerImage03, "SelectedIndex");
            this.cornerImage03.ImageList = this.cornerImageA;
            this.cornerImage03.Location = new System.Drawing.Point(0, 0);
            this.cornerImage03.Name = "cornerImage03";
            this.cornerImage03.Size = new System.Drawing.Size(44, 28);
            this.cornerImage03.Visible = false;
            // 
            // cornerImage02
            // 
            this.structuresExtender.SetAttributeName(this.cornerImage02, "HangOverType19");
            this.structuresExtender.SetAttributeTypeName(this.cornerImage02, "Integer");
            this.structuresExtender.SetBindPropertyName(this.cornerImage02, "SelectedIndex");
            this.cornerImage02.ImageList = this.cornerImageA;
            this.cornerImage02.Location = new System.Drawing.Point(0, 0);
            this.cornerImage02.Name = "cornerImage02";
            this.cornerImage02.Size = new System.Drawing.Size(44, 28);
            this.cornerImage02.Visible = false;
            // 
            // cornerImage01
            // 
            this.structuresExtender.SetAttributeName(this.cornerImage01, "HangOverType20");
            this.structuresExtender.SetAttributeTypeName(this.cornerImage01, "Integer");
            this.structuresExtender.SetBindPropertyName(this.cornerImage01, "SelectedIndex");
            this.cornerImage01.ImageList = this.cornerImageA;
            this.cornerImage01.Location = new System.Drawing.Point(0, 0);
            this.cornerImage01.Name = "cornerImage01";
            this.cornerImage01.Size = new System.Drawing.Size(44, 28);
            this.cornerImage01.Visible = false;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(90, 8);
            this.label19.Name = "label19";
            this.label19.Text = "albl_Sides";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(240, 8);
            this.label20.Name = "label20";
            this.label20.Text = "albl_Height";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(340, 8);
            this.label21.Name = "label21";
            this.label21.Text = "albl_Roof_height";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(440, 8);
            this.label22.Name = "label22";
            this.label22.Text = "albl_Roof_type";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(590, 8);
            this.label23.Name = "label23";
            this.label23.Text = "albl_Height_limit";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(740, 8);
            this.label29.Name = "label29";
            this.label29.Text = "albl_Height_set";
            // 
            // checkBox60
            // 
            this.structuresExtender.SetAttributeName(this.checkBox60, "SetHeight");
            this.structuresExtender.SetIsFilter(this.checkBox60, true);
            this.checkBox60.Checked = true;
            this.checkBox60.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox60.Location = new System.Drawing.Point(740, 30);
            this.checkBox60.Name = "checkBox60";
            this.checkBox60.Size = new System.Drawing.Size(15, 14);
            // 
            // roofTypeBox
            // 
            this.structuresExtender.SetAttributeName(this.roofTypeBox, "SetHeight");
            this.structuresExtender.SetAttributeTypeName(this.roofTypeBox, "Integer");
            this.structuresExtender.SetBindPropertyName(this.roofTypeBox, "SelectedIndex");
            this.roofTypeBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.roofTypeBox.FormattingEnabled = true;
            this.roofTypeBox.Items.AddRange(new object[] {"albl_Per_peak", "albl_One_height"});
            this.roofTypeBox.Location = new System.Drawing.Point(760, 27);
            this.roofTypeBox.Name = "roofTypeBox";
            this.roofTypeBox.Size = new System.Drawing.Size(120, 21);
            this.roofTypeBox.SelectedIndex = 0;
            // 
            // rowLabel7
            // 
            this.rowLabel7.AutoSize = true;
            this.rowLabel7.Location = new System.Drawing.Point(10, 33);
            this.rowLabel7.Name = "rowLabel7";
            this.rowLabel7.Text = "albl_Peak_1";
            // 
            // rowNameBox7
            // 
            this.structuresExtender.SetAttributeName(this.rowNameBox7, "Sides1");
            this.structuresExtender.SetAttributeTypeName(this.rowNameBox7, "String");
            this.structuresExtender.SetBindPropertyName(this.rowNameBox7, "Text");
            this.rowNameBox7.Location = new System.Drawing.Point(90, 30);
            this.rowNameBox7.Name = "rowNameBox7";
            this.rowNameBox7.Size = new System.Drawing.Size(140, 20);
            // 
            // rowCheckBox7
            // 
            this.structuresExtender.SetAttributeName(this.rowCheckBox7, "Height1");
            this.structuresExtender.SetIsFilter(this.rowCheckBox7, true);
            this.rowCheckBox7.Checked = true;
            this.rowCheckBox7.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rowCheckBox7.Location = new System.Drawing.Point(240, 33);
            this.rowCheckBox7.Name = "rowCheckBox7";
            this.rowCheckBox7.Size = new System.Drawing.Size(15, 14);
            // 
            // rowValueBox7
            // 
            this.structuresExtender.SetAttributeName(this.rowValueBox7, "Height1");
            this.structuresExtender.SetAttributeTypeName(this.rowValueBox7, "Distance");
            this.structuresExtender.SetBindPropertyName(this.rowValueBox7, "Text");
            this.rowValueBox7.Location = new System.Drawing.Point(258, 30);
            this.rowValueBox7.Name = "rowValueBox7";
            this.rowValueBox7.Size = new System.Drawing.Size(70, 20);
            // 
            // rowEnableCheck7
            // 
            this.structuresExtender.SetAttributeName(this.rowEnableCheck7, "RoofHeight1");
            this.structuresExtender.SetIsFilter(this.rowEnableCheck7, true);
            this.rowEnableCheck7.Checked = true;
            this.rowEnableCheck7.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rowEnableCheck7.Location = new System.Drawing.Point(340, 33);
            this.rowEnableCheck7.Name = "rowEnableCheck7";
            this.rowEnableCheck7.Size = new System.Drawing.Size(15, 14);
            // 
            // rowTextBox7
            // 
            this.structuresExtender.SetAttributeName(this.rowTextBox7, "RoofHeight1");
            this.structuresExtender.SetAttributeTypeName(this.rowTextBox7, "Distance");
            this.structuresExtender.SetBindPropertyName(this.rowTextBox7, "Text");
            this.rowTextBox7.Location = new System.Drawing.Point(358, 30);
            this.rowTextBox7.Name = "rowTextBox7";
            this.rowTextBox7.Size = new System.Drawing.Size(70, 20);
            // 
            // rowVisibleCheck7
            // 
            this.structuresExtender.SetAttributeName(this.rowVisibleCheck7, "RoofType1");
            this.structuresExtender.SetIsFilter(this.rowVisibleCheck7, true);
            this.rowVisibleCheck7.Checked = true;
            this.rowVisibleCheck7.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rowVisibleCheck7.Location = new System.Drawing.Point(440, 33);
            this.rowVisibleCheck7.Name = "rowVisibleCheck7";
            this.rowVisibleCheck7.Size = new System.Drawing.Size(15, 14);
            // 
            // rowTypeBox7
            // 
            this.structuresExtender.SetAttributeName(this.rowTypeBox7, "RoofType1");
            this.structuresExtender.SetAttributeTypeName(this.rowTypeBox7, "Integer");
            this.structuresExtender.SetBindPropertyName(this.rowTypeBox7, "SelectedIndex");
            this.rowTypeBox7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.rowTypeBox7.FormattingEnabled = true;
            this.rowTypeBox7.Items.AddRange(new object[] {"albl_Hip", "albl_Gable"});
            this.rowTypeBox7.Location = new System.Drawing.Point(458, 30);
            this.rowTypeBox7.Name = "rowTypeBox7";
            this.rowTypeBox7.Size = new System.Drawing.Size(120, 21);
            this.rowTypeBox7.SelectedIndex = 0;
            // 
            // rowFlagCheck7
            // 
            this.structuresExtender.SetAttributeName(this.rowFlagCheck7, "HeightLimit1");
            this.structuresExtender.SetIsFilter(this.rowFlagCheck7, true);
            this.rowFlagCheck7.Checked = true;
            this.rowFlagCheck7.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rowFlagCheck7.Location = new System.Drawing.Point(590, 33);
            this.rowFlagCheck7.Name = "rowFlagCheck7";
            this.rowFlagCheck7.Size = new System.Drawing.Size(15, 14);
            // 
            // rowShapeBox7
            // 
            this.structuresExtender.SetAttributeName(this.rowShapeBox7, "HeightLimit1");
            this.structuresExtender.SetAttributeTypeName(this.rowShapeBox7, "Integer");
            this.structuresExtender.SetBindPropertyName(this.rowShapeBox7, "SelectedIndex");
            this.rowShapeBox7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.rowShapeBox7.FormattingEnabled = true;
            this.rowShapeBox7.Items.AddRange(new object[] {"albl_No_limit", "albl_Limit"});
            this.rowShapeBox7.Location = new System.Drawing.Point(608, 30);
            this.rowShapeBox7.Name = "rowShapeBox7";
            this.rowShapeBox7.Size = new System.Drawing.Size(120, 21);
            this.rowShapeBox7.SelectedIndex = 0;
            // 
            // rowLabel6
            // 
            this.rowLabel6.AutoSize = true;
            this.rowLabel6.Location = new System.Drawing.Point(10, 59);
            this.rowLabel6.Name = "rowLabel6";
            this.rowLabel6.Text = "albl_Peak_2";
            this.rowLabel6.Visible = false;
            // 
            // rowNameBox6
            // 
            this.structuresExtender.SetAttributeName(this.rowNameBox6, "Sides2");
            this.structuresExtender.SetAttributeTypeName(this.rowNameBox6, "String");
            this.structuresExtender.SetBindPropertyName(this.rowNameBox6, "Text");
            this.rowNameBox6.Location = new System.Drawing.Point(90, 56);
            this.rowNameBox6.Name = "rowNameBox6";
            this.rowNameBox6.Size = new System.Drawing.Size(140, 20);
            // 
            // rowCheckBox6
            // 
            this.structuresExtender.SetAttributeName(this.rowCheckBox6, "Height2");
            this.structuresExtender.SetIsFilter(this.rowCheckBox6, true);
            this.rowCheckBox6.Checked = true;
            this.rowCheckBox6.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rowCheckBox6.Location = new System.Drawing.Point(240, 59);
            this.rowCheckBox6.Name = "rowCheckBox6";
            this.rowCheckBox6.Size = new System.Drawing.Size(15, 14);
            this.rowCheckBox6.Visible = false;
            // 
            // rowValueBox6
            // 
            this.structuresExtender.SetAttributeName(this.rowValueBox6, "Height2");
            this.structuresExtender.SetAttributeTypeName(this.rowValueBox6, "Distance");
            this.structuresExtender.SetBindPropertyName(this.rowValueBox6, "Text");
            this.rowValueBox6.Location = new System.Drawing.Point(258, 56);
            this.rowValueBox6.Name = "rowValueBox6";
            this.rowValueBox6.Size = new System.Drawing.Size(70, 20);
            this.rowValueBox6.Visible = false;
            // 
            // rowEnableCheck6
            // 
            this.structuresExtender.SetAttributeName(this.rowEnableCheck6, "RoofHeight2");
            this.structuresExtender.SetIsFilter(this.rowEnableCheck6, true);
            this.rowEnableCheck6.Checked = true;
            this.rowEnableCheck6.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rowEnableCheck6.Location = new System.Drawing.Point(340, 59);
            this.rowEnableCheck6.Name = "rowEnableCheck6";
            this.rowEnableCheck6.Size = new System.Drawing.Size(15, 14);
            this.rowEnableCheck6.Visible = false;
            // 
            // rowTextBox6
            // 
            this.structuresExtender.SetAttributeName(this.rowTextBox6, "RoofHeight2");
            this.structuresExtender.SetAttributeTypeName(this.rowTextBox6, "Distance");
            this.structuresExtender.SetBindPropertyName(this.rowTextBox6, "Text");
            this.rowTextBox6.Location = new System.Drawing.Point(358, 56);
            this.rowTextBox6.Name = "rowTextBox6";
            this.rowTextBox6.Size = new System.Drawing.Size(70, 20);
            this.rowTextBox6.Visible = false;
            // 
            // rowVisibleCheck6
            // 
            this.structuresExtender.SetAttributeName(this.rowVisibleCheck6, "RoofType2");
            this.structuresExtender.SetIsFilter(this.rowVisibleCheck6, true);
            this.rowVisibleCheck6.Checked = true;
            this.rowVisibleCheck6.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rowVisibleCheck6.Location = new System.Drawing.Point(440, 59);
            this.rowVisibleCheck6.Name = "rowVisibleCheck6";
            this.rowVisibleCheck6.Size = new System.Drawing.Size(15, 14);
            this.rowVisibleCheck6.Visible = false;
            // 
            // rowTypeBox6
            // 
            this.structuresExtender.SetAttributeName(this.rowTypeBox6, "RoofType2");
            this.structuresExtender.SetAttributeTypeName(this.rowTypeBox6, "Integer");
            this.structuresExtender.SetBindPropertyName(this.rowTypeBox6, "SelectedIndex");
            this.rowTypeBox6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.rowTypeBox6.FormattingEnabled = true;
            this.rowTypeBox6.Items.AddRange(new object[] {"albl_Hip", "albl_Gable"});
            this.rowTypeBox6.Location = new System.Drawing.Point(458, 56);
            this.rowTypeBox6.Name = "rowTypeBox6";
            this.rowTypeBox6.Size = new System.Drawing.Size(120, 21);
            this.rowTypeBox6.SelectedIndex = 0;
            this.rowTypeBox6.Visible = false;
            // 
            // rowFlagCheck6
            // 
            this.structuresExtender.SetAttributeName(this.rowFlagCheck6, "HeightLimit2");
            this.structuresExtender.SetIsFilter(this.rowFlagCheck6, true);
            this.rowFlagCheck6.Checked = true;
            this.rowFlagCheck6.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rowFlagCheck6.Location = new System.Drawing.Point(590, 59);
            this.rowFlagCheck6.Name = "rowFlagCheck6";
            this.rowFlagCheck6.Size = new System.Drawing.Size(15, 14);
            this.rowFlagCheck6.Visible = false;
            // 
            // rowShapeBox6
            // 
            this.structuresExtender.SetAttributeName(this.rowShapeBox6, "HeightLimit2");
            this.structuresExtender.SetAttributeTypeName(this.rowShapeBox6, "Integer");
            this.structuresExtender.SetBindPropertyName(this.rowShapeBox6, "SelectedIndex");
            this.rowShapeBox6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.rowShapeBox6.FormattingEnabled = true;
            this.rowShapeBox6.Items.AddRange(new object[] {"albl_No_limit", "albl_Limit"});
            this.rowShapeBox6.Location = new System.Drawing.Point(608, 56);
            this.rowShapeBox6.Name = "rowShapeBox6";
            this.rowShapeBox6.Size = new System.Drawing.Size(120, 21);
            this.rowShapeBox6.SelectedIndex = 0;
            this.rowShapeBox6.Visible = false;
            // 
            // rowLabel5
            // 
            this.rowLabel5.AutoSize = true;
            this.rowLabel5.Location = new System.Drawing.Point(10, 85);
            this.rowLabel5.Name = "rowLabel5";
            this.rowLabel5.Text = "albl_Peak_3";
            this.rowLabel5.Visible = false;
            // 
            // rowNameBox5
            // 
            this.structuresExtender.SetAttributeName(this.rowNameBox5, "Sides3");
            this.structuresExtender.SetAttributeTypeName(this.rowNameBox5, "String");
            this.structuresExtender.SetBindPropertyName(this.rowNameBox5, "Text");
            this.rowNameBox5.Location = new System.Drawing.Point(90, 82);
            this.rowNameBox5.Name = "rowNameBox5";
            this.rowNameBox5.Size = new System.Drawing.Size(140, 20);
            // 
            // rowCheckBox5
            // 
            this.structuresExtender.SetAttributeName(this.rowCheckBox5, "Height3");
            this.structuresExtender.SetIsFilter(this.rowCheckBox5, true);
            this.rowCheckBox5.Checked = true;
            this.rowCheckBox5.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rowCheckBox5.Location = new System.Drawing.Point(240, 85);
            this.rowCheckBox5.Name = "rowCheckBox5";
            this.rowCheckBox5.Size = new System.Drawing.Size(15, 14);
            this.rowCheckBox5.Visible = false;
            // 
            // rowValueBox5
            // 
            this.structuresExtender.SetAttributeName(this.rowValueBox5, "Height3");
            this.structuresExtender.SetAttributeTypeName(this.rowValueBox5, "Distance");
            this.structuresExtender.SetBindPropertyName(this.rowValueBox5, "Text");
            this.rowValueBox5.Location = new System.Drawing.Point(258, 82);
            this.rowValueBox5.Name = "rowValueBox5";
            this.rowValueBox5.Size = new System.Drawing.Size(70, 20);
            this.rowValueBox5.Visible = false;
            // 
            // rowEnableCheck5
            // 
            this.structuresExtender.SetAttributeName(this.rowEnableCheck5, "RoofHeight3");
            this.structuresExtender.SetIsFilter(this.rowEnableCheck5, true);
            this.rowEnableCheck5.Checked = true;
            this.rowEnableCheck5.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rowEnableCheck5.Location = new System.Drawing.Point(340, 85);
            this.rowEnableCheck5.Name = "rowEnableCheck5";
            this.rowEnableCheck5.Size = new System.Drawing.Size(15, 14);
            this.rowEnableCheck5.Visible = false;
            // 
            // rowTextBox5
            // 
            this.structuresExtender.SetAttributeName(this.rowTextBox5, "RoofHeight3");
            this.structuresExtender.SetAttributeTypeName(this.rowTextBox5, "Distance");
            this.structuresExtender.SetBindPropertyName(this.rowTextBox5, "Text");
            this.rowTextBox5.Location = new System.Drawing.Point(358, 82);
            this.rowTextBox5.Name = "rowTextBox5";
            this.rowTextBox5.Size = new System.Drawing.Size(70, 20);
            this.rowTextBox5.Visible = false;
            // 
            // rowVisibleCheck5
            // 
            this.structuresExtender.SetAttributeName(this.rowVisibleCheck5, "RoofType3");
            this.structuresExtender.SetIsFilter(this.rowVisibleCheck5, true);
            this.rowVisibleCheck5.Checked = true;
            this.rowVisibleCheck5.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rowVisibleCheck5.Location = new System.Drawing.Point(440, 85);
            this.rowVisibleCheck5.Name = "rowVisibleCheck5";
            this.rowVisibleCheck5.Size = new System.Drawing.Size(15, 14);
            this.rowVisibleCheck5.Visible = false;
            // 
            // rowTypeBox5
            // 
            this.structuresExtender.SetAttributeName(this.rowTypeBox5, "RoofType3");
            this.structuresExtender.SetAttributeTypeName(this.rowTypeBox5, "Integer");
            this.structuresExtender.SetBindPropertyName(this.rowTypeBox5, "SelectedIndex");
            this.rowTypeBox5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.rowTypeBox5.FormattingEnabled = true;
            this.rowTypeBox5.Items.AddRange(new object[] {"albl_Hip", "albl_Gable"});
            this.rowTypeBox5.Location = new System.Drawing.Point(458, 82);
            this.rowTypeBox5.Name = "rowTypeBox5";
            this.rowTypeBox5.Size = new System.Drawing.Size(120, 21);
            this.rowTypeBox5.SelectedIndex = 0;
            this.rowTypeBox5.Visible = false;
            // 
            // rowFlagCheck5
            // 
            this.structuresExtender.SetAttributeName(this.rowFlagCheck5, "HeightLimit3");
            this.structuresExtender.SetIsFilter(this.rowFlagCheck5, true);
            this.rowFlagCheck5.Checked = true;
            this.rowFlagCheck5.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rowFlagCheck5.Location = new System.Drawing.Point(590, 85);
            this.rowFlagCheck5.Name = "rowFlagCheck5";
            this.rowFlagCheck5.Size = new System.Drawing.Size(15, 14);
            this.rowFlagCheck5.Visible = false;
            // 
            // rowShapeBox5
            // 
            this.structuresExtender.SetAttributeName(this.rowShapeBox5, "HeightLimit3");
            this.structuresExtender.SetAttributeTypeName(this.rowShapeBox5, "Integer");
            this.structuresExtender.SetBindPropertyName(this.rowShapeBox5, "SelectedIndex");
            this.rowShapeBox5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.rowShapeBox5.FormattingEnabled = true;
            this.rowShapeBox5.Items.AddRange(new object[] {"albl_No_limit", "albl_Limit"});
            this.rowShapeBox5.Location = new System.Drawing.Point(608, 82);
            this.rowShapeBox5.Name = "rowShapeBox5";
            this.rowShapeBox5.Size = new System.Drawing.Size(120, 21);
            this.rowShapeBox5.SelectedIndex = 0;
            this.rowShapeBox5.Visible = false;
            // 
            // rowLabel4
            // 
            this.rowLabel4.AutoSize = true;
            this.rowLabel4.Location = new System.Drawing.Point(10, 111);
            this.rowLabel4.Name = "rowLabel4";
            this.rowLabel4.Text = "albl_Peak_4";
            this.rowLabel4.Visible = false;
            // 
            // rowNameBox4
            // 
            this.structuresExtender.SetAttributeName(this.rowNameBox4, "Sides4");
            this.structuresExtender.SetAttributeTypeName(this.rowNameBox4, "String");
            this.structuresExtender.SetBindPropertyName(this.rowNameBox4, "Text");
            this.rowNameBox4.Location = new System.Drawing.Point(90, 108);
            this.rowNameBox4.Name = "rowNameBox4";
            this.rowNameBox4.Size = new System.Drawing.Size(140, 20);
            // 
            // rowCheckBox4
            // 
            this.structuresExtender.SetAttributeName(this.rowCheckBox4, "Height4");
            this.structuresExtender.SetIsFilter(this.rowCheckBox4, true);
            this.rowCheckBox4.Checked = true;
            this.rowCheckBox4.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rowCheckBox4.Location = new System.Drawing.Point(240, 111);
            this.rowCheckBox4.Name = "rowCheckBox4";
            this.rowCheckBox4.Size = new System.Drawing.Size(15, 14);
            this.rowCheckBox4.Visible = false;
            // 
            // rowValueBox4
            // 
            this.structuresExtender.SetAttributeName(this.rowValueBox4, "Height4");
            this.structuresExtender.SetAttributeTypeName(this.rowValueBox4, "Distance");
            this.structuresExtender.SetBindPropertyName(this.rowValueBox4, "Text");
            this.rowValueBox4.Location = new System.Drawing.Point(258, 108);
            this.rowValueBox4.Name = "rowValueBox4";
            this.rowValueBox4.Size = new System.Drawing.Size(70, 20);
            this.rowValueBox4.Visible = false;
            // 
            // rowEnableCheck4
            // 
            this.structuresExtender.SetAttributeName(this.rowEnableCheck4, "RoofHeight4");
            this.structuresExtender.SetIsFilter(this.rowEnableCheck4, true);
            this.rowEnableCheck4.Checked = true;
            this.rowEnableCheck4.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rowEnableCheck4.Location = new System.Drawing.Point(340, 111);
            this.rowEnableCheck4.Name = "rowEnableCheck4";
            this.rowEnableCheck4.Size = new System.Drawing.Size(15, 14);
            this.rowEnableCheck4.Visible = false;
            // 
            // rowTextBox4
            // 
            this.structuresExtender.SetAttributeName(this.rowTextBox4, "RoofHeight4");
            this.structuresExtender.SetAttributeTypeName(this.rowTextBox4, "Distance");
            this.structuresExtender.SetBindPropertyName(this.rowTextBox4, "Text");
            this.rowTextBox4.Location = new System.Drawing.Point(358, 108);
            this.rowTextBox4.Name = "rowTextBox4";
            this.rowTextBox4.Size = new System.Drawing.Size(70, 20);
            this.rowTextBox4.Visible = false;
            // 
            // rowVisibleCheck4
            // 
            this.structuresExtender.SetAttributeName(this.rowVisibleCheck4, "RoofType4");
            this.structuresExtender.SetIsFilter(this.rowVisibleCheck4, true);
            this.rowVisibleCheck4.Checked = true;
            this.rowVisibleCheck4.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rowVisibleCheck4.Location = new System.Drawing.Point(440, 111);
            this.rowVisibleCheck4.Name = "rowVisibleCheck4";
            this.rowVisibleCheck4.Size = new System.Drawing.Size(15, 14);
            this.rowVisibleCheck4.Visible = false;
            // 
            // rowTypeBox4
            // 
            this.structuresExtender.SetAttributeName(this.rowTypeBox4, "RoofType4");
            this.structuresExtender.SetAttributeTypeName(this.rowTypeBox4, "Integer");
            this.structuresExtender.SetBindPropertyName(this.rowTypeBox4, "SelectedIndex");
            this.rowTypeBox4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.rowTypeBox4.FormattingEnabled = true;
            this.rowTypeBox4.Items.AddRange(new object[] {"albl_Hip", "albl_Gable"});
            this.rowTypeBox4.Location = new System.Drawing.Point(458, 108);
            this.rowTypeBox4.Name = "rowTypeBox4";
            this.rowTypeBox4.Size = new System.Drawing.Size(120, 21);
            this.rowTypeBox4.SelectedIndex = 0;
            this.rowTypeBox4.Visible = false;
            // 
            // rowFlagCheck4
            // 
            this.structuresExtender.SetAttributeName(this.rowFlagCheck4, "HeightLimit4");
            this.structuresExtender.SetIsFilter(this.rowFlagCheck4, true);
            this.rowFlagCheck4.Checked = true;
            this.rowFlagCheck4.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rowFlagCheck4.Location = new System.Drawing.Point(590, 111);
            this.rowFlagCheck4.Name = "rowFlagCheck4";
            this.rowFlagCheck4.Size = new System.Drawing.Size(15, 14);
            this.rowFlagCheck4.Visible = false;
            // 
            // rowShapeBox4
            // 
            this.structuresExtender.SetAttributeName(this.rowShapeBox4, "HeightLimit4");
            this.structuresExtender.SetAttributeTypeName(this.rowShapeBox4, "Integer");
            this.structuresExtender.SetBindPropertyName(this.rowShapeBox4, "SelectedIndex");
            this.rowShapeBox4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.rowShapeBox4.FormattingEnabled = true;
            this.rowShapeBox4.Items.AddRange(new object[] {"albl_No_limit", "albl_Limit"});
            this.rowShapeBox4.Location = new System.Drawing.Point(608, 108);
            this.rowShapeBox4.Name = "rowShapeBox4";
            this.rowShapeBox4.Size = new System.Drawing.Size(120, 21);
            this.rowShapeBox4.SelectedIndex = 0;
            this.rowShapeBox4.Visible = false;
            // 
            // rowLabel3
            // 
            this.rowLabel3.AutoSize = true;
            this.rowLabel3.Location = new System.Drawing.Point(10, 137);
            this.rowLabel3.Name = "rowLabel3";
            this.rowLabel3.Text = "albl_Peak_5";
            this.rowLabel3.Visible = false;
            // 
            // rowNameBox3
            // 
            this.structuresExtender.SetAttributeName(this.rowNameBox3, "Sides5");
            this.structuresExtender.SetAttributeTypeName(this.rowNameBox3, "String");
            this.structuresExtender.SetBindPropertyName(this.rowNameBox3, "Text");
            this.rowNameBox3.Location = new System.Drawing.Point(90, 134);
            this.rowNameBox3.Name = "rowNameBox3";
            this.rowNameBox3.Size = new System.Drawing.Size(140, 20);
            // 
            // rowCheckBox3
            // 
            this.structuresExtender.SetAttributeName(this.rowCheckBox3, "Height5");
            this.structuresExtender.SetIsFilter(this.rowCheckBox3, true);
            this.rowCheckBox3.Checked = true;
            this.rowCheckBox3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rowCheckBox3.Location = new System.Drawing.Point(240, 137);
            this.rowCheckBox3.Name = "rowCheckBox3";
            this.rowCheckBox3.Size = new System.Drawing.Size(15, 14);
            this.rowCheckBox3.Visible = false;
            // 
            // rowValueBox3
            // 
            this.structuresExtender.SetAttributeName(this.rowValueBox3, "Height5");
            this.structuresExtender.SetAttributeTypeName(this.rowValueBox3, "Distance");
            this.structuresExtender.SetBindPropertyName(this.rowValueBox3, "Text");
            this.rowValueBox3.Location = new System.Drawing.Point(258, 134);
            this.rowValueBox3.Name = "rowValueBox3";
            this.rowValueBox3.Size = new System.Drawing.Size(70, 20);
            this.rowValueBox3.Visible = false;
            // 
            // rowEnableCheck3
            // 
            this.structuresExtender.SetAttributeName(this.rowEnableCheck3, "RoofHeight5");
            this.structuresExtender.SetIsFilter(this.rowEnableCheck3, true);
            this.rowEnableCheck3.Checked = true;
            this.rowEnableCheck3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rowEnableCheck3.Location = new System.Drawing.Point(340, 137);
            this.rowEnableCheck3.Name = "rowEnableCheck3";
            this.rowEnableCheck3.Size = new System.Drawing.Size(15, 14);
            this.rowEnableCheck3.Visible = false;
            // 
            // rowTextBox3
            // 
            this.structuresExtender.SetAttributeName(this.rowTextBox3, "RoofHeight5");
            this.structuresExtender.SetAttributeTypeName(this.rowTextBox3, "Distance");
            this.structuresExtender.SetBindPropertyName(this.rowTextBox3, "Text");
            this.rowTextBox3.Location = new System.Drawing.Point(358, 134);
            this.rowTextBox3.Name = "rowTextBox3";
            this.rowTextBox3.Size = new System.Drawing.Size(70, 20);
            this.rowTextBox3.Visible = false;
            // 
            // rowVisibleCheck3
            // 
            this.structuresExtender.SetAttributeName(this.rowVisibleCheck3, "RoofType5");
            this.structuresExtender.SetIsFilter(this.rowVisibleCheck3, true);
            this.rowVisibleCheck3.Checked = true;
            this.rowVisibleCheck3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rowVisibleCheck3.Location = new System.Drawing.Point(440, 137);
            this.rowVisibleCheck3.Name = "rowVisibleCheck3";
            this.rowVisibleCheck3.Size = new System.Drawing.Size(15, 14);
            this.rowVisibleCheck3.Visible = false;
            // 
            // rowTypeBox3
            // 
            this.structuresExtender.SetAttributeName(this.rowTypeBox3, "RoofType5");
            this.structuresExtender.SetAttributeTypeName(this.rowTypeBox3, "Integer");
            this.structuresExtender.SetBindPropertyName(this.rowTypeBox3, "SelectedIndex");
            this.rowTypeBox3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.rowTypeBox3.FormattingEnabled = true;
            this.rowTypeBox3.Items.AddRange(new object[] {"albl_Hip", "albl_Gable"});
            this.rowTypeBox3.Location = new System.Drawing.Point(458, 134);
            this.rowTypeBox3.Name = "rowTypeBox3";
            this.rowTypeBox3.Size = new System.Drawing.Size(120, 21);
            this.rowTypeBox3.SelectedIndex = 0;
            this.rowTypeBox3.Visible = false;
            // 
            // rowFlagCheck3
            // 
            this.structuresExtender.SetAttributeName(this.rowFlagCheck3, "HeightLimit5");
            this.structuresExtender.SetIsFilter(this.rowFlagCheck3, true);
            this.rowFlagCheck3.Checked = true;
            this.rowFlagCheck3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rowFlagCheck3.Location = new System.Drawing.Point(590, 137);
            this.rowFlagCheck3.Name = "rowFlagCheck3";
            this.rowFlagCheck3.Size = new System.Drawing.Size(15, 14);
            this.rowFlagCheck3.Visible = false;
            // 
            // rowShapeBox3
            // 
            this.structuresExtender.SetAttributeName(this.rowShapeBox3, "HeightLimit5");
            this.structuresExtender.SetAttributeTypeName(this.rowShapeBox3, "Integer");
            this.structuresExtender.SetBindPropertyName(this.rowShapeBox3, "SelectedIndex");
            this.rowShapeBox3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.rowShapeBox3.FormattingEnabled = true;
            this.rowShapeBox3.Items.AddRange(new object[] {"albl_No_limit", "albl_Limit"});
            this.rowShapeBox3.Location = new System.Drawing.Point(608, 134);
            this.rowShapeBox3.Name = "rowShapeBox3";
            this.rowShapeBox3.Size = new System.Drawing.Size(120, 21);
            this.rowShapeBox3.SelectedIndex = 0;
            this.rowShapeBox3.Visible = false;
            // 
            // rowLabel2
            // 
            this.rowLabel2.AutoSize = true;
            this.rowLabel2.Location = new System.Drawing.Point(10, 163);
            this.rowLabel2.Name = "rowLabel2";
            this.rowLabel2.Text = "albl_Peak_6";
            this.rowLabel2.Visible = false;
            // 
            // rowNameBox2
            // 
            this.structuresExtender.SetAttributeName(this.rowNameBox2, "Sides6");
            this.structuresExtender.SetAttributeTypeName(this.rowNameBox2, "String");
            this.structuresExtender.SetBindPropertyName(this.rowNameBox2, "Text");
            this.rowNameBox2.Location = new System.Drawing.Point(90, 160);
            this.rowNameBox2.Name = "rowNameBox2";
            this.rowNameBox2.Size = new System.Drawing.Size(140, 20);
            // 
            // rowCheckBox2
            // 
            this.structuresExtender.SetAttributeName(this.rowCheckBox2, "Height6");
            this.structuresExtender.SetIsFilter(this.rowCheckBox2, true);
            this.rowCheckBox2.Checked = true;
            this.rowCheckBox2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rowCheckBox2.Location = new System.Drawing.Point(240, 163);
            this.rowCheckBox2.Name = "rowCheckBox2";
            this.rowCheckBox2.Size = new System.Drawing.Size(15, 14);
            this.rowCheckBox2.Visible = false;
            // 
            // rowValueBox2
            // 
            this.structuresExtender.SetAttributeName(this.rowValueBox2, "Height6");
            this.structuresExtender.SetAttributeTypeName(this.rowValueBox2, "Distance");
            this.structuresExtender.SetBindPropertyName(this.rowValueBox2, "Text");
            this.rowValueBox2.Location = new System.Drawing.Point(258, 160);
            this.rowValueBox2.Name = "rowValueBox2";
            this.rowValueBox2.Size = new System.Drawing.Size(70, 20);
            this.rowValueBox2.Visible = false;
            // 
            // rowEnableCheck2
            // 
            this.structuresExtender.SetAttributeName(this.rowEnableCheck2, "RoofHeight6");
            this.structuresExtender.SetIsFilter(this.rowEnableCheck2, true);
            this.rowEnableCheck2.Checked = true;
            this.rowEnableCheck2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rowEnableCheck2.Location = new System.Drawing.Point(340, 163);
            this.rowEnableCheck2.Name = "rowEnableCheck2";
            this.rowEnableCheck2.Size = new System.Drawing.Size(15, 14);
            this.rowEnableCheck2.Visible = false;
            // 
            // rowTextBox2
            // 
            this.structuresExtender.SetAttributeName(this.rowTextBox2, "RoofHeight6");
            this.structuresExtender.SetAttributeTypeName(this.rowTextBox2, "Distance");
            this.structuresExtender.SetBindPropertyName(this.rowTextBox2, "Text");
            this.rowTextBox2.Location = new System.Drawing.Point(358, 160);
            this.rowTextBox2.Name = "rowTextBox2";
            this.rowTextBox2.Size = new System.Drawing.Size(70, 20);
            this.rowTextBox2.Visible = false;
            // 
            // rowVisibleCheck2
            // 
            this.structuresExtender.SetAttributeName(this.rowVisibleCheck2, "RoofType6");
            this.structuresExtender.SetIsFilter(this.rowVisibleCheck2, true);
            this.rowVisibleCheck2.Checked = true;
            this.rowVisibleCheck2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rowVisibleCheck2.Location = new System.Drawing.Point(440, 163);
            this.rowVisibleCheck2.Name = "rowVisibleCheck2";
            this.rowVisibleCheck2.Size = new System.Drawing.Size(15, 14);
            this.rowVisibleCheck2.Visible = false;
            // 
            // rowTypeBox2
            // 
            this.structuresExtender.SetAttributeName(this.rowTypeBox2, "RoofType6");
            this.structuresExtender.SetAttributeTypeName(this.rowTypeBox2, "Integer");
            this.structuresExtender.SetBindPropertyName(this.rowTypeBox2, "SelectedIndex");
            this.rowTypeBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.rowTypeBox2.FormattingEnabled = true;
            this.rowTypeBox2.Items.AddRange(new object[] {"albl_Hip", "albl_Gable"});
            this.rowTypeBox2.Location = new System.Drawing.Point(458, 160);
            this.rowTypeBox2.Name = "rowTypeBox2";
            this.rowTypeBox2.Size = new System.Drawing.Size(120, 21);
            this.rowTypeBox2.SelectedIndex = 0;
            this.rowTypeBox2.Visible = false;
            // 
            // rowFlagCheck2
            // 
            this.structuresExtender.SetAttributeName(this.rowFlagCheck2, "HeightLimit6");
            this.structuresExtender.SetIsFilter(this.rowFlagCheck2, true);
            this.rowFlagCheck2.Checked = true;
            this.rowFlagCheck2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rowFlagCheck2.Location = new System.Drawing.Point(590, 163);
            this.rowFlagCheck2.Name = "rowFlagCheck2";
            this.rowFlagCheck2.Size = new System.Drawing.Size(15, 14);
            this.rowFlagCheck2.Visible = false;
            // 
            // rowShapeBox2
            // 
            this.structuresExtender.SetAttributeName(this.rowShapeBox2, "HeightLimit6");
            this.structuresExtender.SetAttributeTypeName(this.rowShapeBox2, "Integer");
            this.structuresExtender.SetBindPropertyName(this.rowShapeBox2, "SelectedIndex");
            this.rowShapeBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.rowShapeBox2.FormattingEnabled = true;
            this.rowShapeBox2.Items.AddRange(new object[] {"albl_No_limit", "albl_Limit"});
            this.rowShapeBox2.Location = new System.Drawing.Point(608, 160);
            this.rowShapeBox2.Name = "rowShapeBox2";
            this.rowShapeBox2.Size = new System.Drawing.Size(120, 21);
            this.rowShapeBox2.SelectedIndex = 0;
            this.rowShapeBox2.Visible = false;
            // 
            // rowLabel1
            // 
            this.rowLabel1.AutoSize = true;
            this.rowLabel1.Location = new System.Drawing.Point(10, 189);
            this.rowLabel1.Name = "rowLabel1";
            this.rowLabel1.Text = "albl_Peak_7";
            this.rowLabel1.Visible = false;
            // 
            // rowNameBox1
            // 
            this.structuresExtender.SetAttributeName(this.rowNameBox1, "Sides7");
            this.structuresExtender.SetAttributeTypeName(this.rowNameBox1, "String");
            this.structuresExtender.SetBindPropertyName(this.rowNameBox1, "Text");
            this.rowNameBox1.Location = new System.Drawing.Point(90, 186);
            this.rowNameBox1.Name = "rowNameBox1";
            this.rowNameBox1.Size = new System.Drawing.Size(140, 20);
            // 
            // rowCheckBox1
            // 
            this.structuresExtender.SetAttributeName(this.rowCheckBox1, "Height7");
            this.structuresExtender.SetIsFilter(this.rowCheckBox1, true);
            this.rowCheckBox1.Checked = true;
            this.rowCheckBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rowCheckBox1.Location = new System.Drawing.Point(240, 189);
            this.rowCheckBox1.Name = "rowCheckBox1";
            this.rowCheckBox1.Size = new System.Drawing.Size(15, 14);
            this.rowCheckBox1.Visible = false;
            // 
            // rowValueBox1
            // 
            this.structuresExtender.SetAttributeName(this.rowValueBox1, "Height7");
            this.structuresExtender.SetAttributeTypeName(this.rowValueBox1, "Distance");
            this.structuresExtender.SetBindPropertyName(this.rowValueBox1, "Text");
            this.rowValueBox1.Location = new System.Drawing.Point(258, 186);
            this.rowValueBox1.Name = "rowValueBox1";
            this.rowValueBox1.Size = new System.Drawing.Size(70, 20);
            this.rowValueBox1.Visible = false;
            // 
            // rowEnableCheck1
            // 
            this.structuresExtender.SetAttributeName(this.rowEnableCheck1, "RoofHeight7");
            this.structuresExtender.SetIsFilter(this.rowEnableCheck1, true);
            this.rowEnableCheck1.Checked = true;
            this.rowEnableCheck1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rowEnableCheck1.Location = new System.Drawing.Point(340, 189);
            this.rowEnableCheck1.Name = "rowEnableCheck1";
            this.rowEnableCheck1.Size = new System.Drawing.Size(15, 14);
            this.rowEnableCheck1.Visible = false;
            // 
            // rowTextBox1
            // 
            this.structuresExtender.SetAttributeName(this.rowTextBox1, "RoofHeight7");
            this.structuresExtender.SetAttributeTypeName(this.rowTextBox1, "Distance");
            this.structuresExtender.SetBindPropertyName(this.rowTextBox1, "Text");
            this.rowTextBox1.Location = new System.Drawing.Point(358, 186);
            this.rowTextBox1.Name = "rowTextBox1";
            this.rowTextBox1.Size = new System.Drawing.Size(70, 20);
            this.rowTextBox1.Visible = false;
            // 
            // rowVisibleCheck1
            // 
            this.structuresExtender.SetAttributeName(this.rowVisibleCheck1, "RoofType7");
            this.structuresExtender.SetIsFilter(this.rowVisibleCheck1, true);
            this.rowVisibleCheck1.Checked = true;
            this.rowVisibleCheck1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rowVisibleCheck1.Location = new System.Drawing.Point(440, 189);
            this.rowVisibleCheck1.Name = "rowVisibleCheck1";
            this.rowVisibleCheck1.Size = new System.Drawing.Size(15, 14);
            this.rowVisibleCheck1.Visible = false;
            // 
            // rowTypeBox1
            // 
            this.structuresExtender.SetAttributeName(this.rowTypeBox1, "RoofType7");
            this.structuresExtender.SetAttributeTypeName(this.rowTypeBox1, "Integer");
            this.structuresExtender.SetBindPropertyName(this.rowTypeBox1, "SelectedIndex");
            this.rowTypeBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.rowTypeBox1.FormattingEnabled = true;
            this.rowTypeBox1.Items.AddRange(new object[] {"albl_Hip", "albl_Gable"});
            this.rowTypeBox1.Location = new System.Drawing.Point(458, 186);
            this.rowTypeBox1.Name = "rowTypeBox1";
            this.rowTypeBox1.Size = new System.Drawing.Size(120, 21);
            this.rowTypeBox1.SelectedIndex = 0;
            this.rowTypeBox1.Visible = false;
            // 
            // rowFlagCheck1
            // 
            this.structuresExtender.SetAttributeName(this.rowFlagCheck1, "HeightLimit7");
            this.structuresExtender.SetIsFilter(this.rowFlagCheck1, true);
            this.rowFlagCheck1.Checked = true;
            this.rowFlagCheck1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rowFlagCheck1.Location = new System.Drawing.Point(590, 189);
            this.rowFlagCheck1.Name = "rowFlagCheck1";
            this.rowFlagCheck1.Size = new System.Drawing.Size(15, 14);
            this.rowFlagCheck1.Visible = false;
            // 
            // rowShapeBox1
            // 
            this.structuresExtender.SetAttributeName(this.rowShapeBox1, "HeightLimit7");
            this.structuresExtender.SetAttributeTypeName(this.rowShapeBox1, "Integer");
            this.structuresExtender.SetBindPropertyName(this.rowShapeBox1, "SelectedIndex");
            this.rowShapeBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.rowShapeBox1.FormattingEnabled = true;
            this.rowShapeBox1.Items.AddRange(new object[] {"albl_No_limit", "albl_Limit"});
            this.rowShapeBox1.Location = new System.Drawing.Point(608, 186);
            this.rowShapeBox1.Name = "rowShapeBox1";
            this.rowShapeBox1.Size = new System.Drawing.Size(120, 21);
            this.rowShapeBox1.SelectedIndex = 0;
            this.rowShapeBox1.Visible = false;
            // 
            // label03
            // 
            this.label03.AutoSize = true;
            this.label03.Location = new System.Drawing.Point(10, 15);
            this.label03.Name = "label03";
            this.label03.Text = "albl_Thickness";
            // 
            // checkBox01
            // 
            this.structuresExtender.SetAttributeName(this.checkBox01, "PlateThickness");
            this.structuresExtender.SetIsFilter(this.checkBox01, true);
            this.checkBox01.Checked = true;
            this.checkBox01.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox01.Location = new System.Drawing.Point(180, 15);
            this.checkBox01.Name = "checkBox01";
            this.checkBox01.Size = new System.Drawing.Size(15, 14);
            // 
            // textBox01
            // 
            this.structuresExtender.SetAttributeName(this.textBox01, "PlateThickness");
            this.structuresExtender.SetAttributeTypeName(this.textBox01, "Distance");
            this.structuresExtender.SetBindPropertyName(this.textBox01, "Text");
            this.textBox01.Location = new System.Drawing.Point(200, 12);
            this.textBox01.Name = "textBox01";
            this.textBox01.Size = new System.Drawing.Size(160, 20);
            // 
            // label04
            // 
            this.label04.AutoSize = true;
            this.label04.Location = new System.Drawing.Point(10, 41);
            this.label04.Name = "label04";
            this.label04.Text = "albl_Width";
            // 
            // checkBox02
            // 
            this.structuresExtender.SetAttributeName(this.checkBox02, "PlateWidth");
            this.structuresExtender.SetIsFilter(this.checkBox02, true);
            this.checkBox02.Checked = true;
            this.checkBox02.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox02.Location = new System.Drawing.Point(180, 41);
            this.checkBox02.Name = "checkBox02";
            this.checkBox02.Size = new System.Drawing.Size(15, 14);
            // 
            // textBox02
            // 
            this.structuresExtender.SetAttributeName(this.textBox02, "PlateWidth");
            this.structuresExtender.SetAttributeTypeName(this.textBox02, "Distance");
            this.structuresExtender.SetBindPropertyName(this.textBox02, "Text");
            this.textBox02.Location = new System.Drawing.Point(200, 38);
            this.textBox02.Name = "textBox02";
            this.textBox02.Size = new System.Drawing.Size(160, 20);
            // 
            // label05
            // 
            this.label05.AutoSize = true;
            this.label05.Location = new System.Drawing.Point(10, 67);
            this.label05.Name = "label05";
            this.label05.Text = "albl_Height";
            // 
            // checkBox03
            // 
            this.structuresExtender.SetAttributeName(this.checkBox03, "PlateHeight");
            this.structuresExtender.SetIsFilter(this.checkBox03, true);
            this.checkBox03.Checked = true;
            this.checkBox03.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox03.Location = new System.Drawing.Point(180, 67);
            this.checkBox03.Name = "checkBox03";
            this.checkBox03.Size = new System.Drawing.Size(15, 14);
            // 
            // textBox03
            // 
            this.structuresExtender.SetAttributeName(this.textBox03, "PlateHeight");
            this.structuresExtender.SetAttributeTypeName(this.textBox03, "Distance");
            this.structuresExtender.SetBindPropertyName(this.textBox03, "Text");
            this.textBox03.Location = new System.Drawing.Point(200, 64);
            this.textBox03.Name = "textBox03";
            this.textBox03.Size = new System.Drawing.Size(160, 20);
            // 
            // label06
            // 
            this.label06.AutoSize = true;
            this.label06.Location = new System.Drawing.Point(10, 93);
            this.label06.Name = "label06";
            this.label06.Text = "albl_Part_prefix";
            // 
            // checkBox04
            // 
            this.structuresExtender.SetAttributeName(this.checkBox04, "Prefix");
            this.structuresExtender.SetIsFilter(this.checkBox04, true);
            this.checkBox04.Checked = true;
            this.checkBox04.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox04.Location = new System.Drawing.Point(180, 93);
            this.checkBox04.Name = "checkBox04";
            this.checkBox04.Size = new System.Drawing.Size(15, 14);
            // 
            // textBox04
            // 
            this.structuresExtender.SetAttributeName(this.textBox04, "Prefix");
            this.structuresExtender.SetAttributeTypeName(this.textBox04, "String");
            this.structuresExtender.SetBindPropertyName(this.textBox04, "Text");
            this.textBox04.Location = new System.Drawing.Point(200, 90);
            this.textBox04.Name = "textBox04";
            this.textBox04.Size = new System.Drawing.Size(160, 20);
            // 
            // label07
            // 
            this.label07.AutoSize = true;
            this.label07.Location = new System.Drawing.Point(10, 119);
            this.label07.Name = "label07";
            this.label07.Text = "albl_Part_start_number";
            // 
            // checkBox05
            // 
            this.structuresExtender.SetAttributeName(this.checkBox05, "StartNo");
            this.structuresExtender.SetIsFilter(this.checkBox05, true);
            this.checkBox05.Checked = true;
            this.checkBox05.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox05.Location = new System.Drawing.Point(180, 119);
            this.checkBox05.Name = "checkBox05";
            this.checkBox05.Size = new System.Drawing.Size(15, 14);
            // 
            // textBox05
            // 
            this.structuresExtender.SetAttributeName(this.textBox05, "StartNo");
            this.structuresExtender.SetAttributeTypeName(this.textBox05, "Integer");
            this.structuresExtender.SetBindPropertyName(this.textBox05, "Text");
            this.textBox05.Location = new System.Drawing.Point(200, 116);
            this.textBox05.Name = "textBox05";
            this.textBox05.Size = new System.Drawing.Size(160, 20);
            // 
            // label08
            // 
            this.label08.AutoSize = true;
            this.label08.Location = new System.Drawing.Point(10, 145);
            this.label08.Name = "label08";
            this.label08.Text = "albl_Assembly_prefix";
            // 
            // checkBox06
            // 
            this.structuresExtender.SetAttributeName(this.checkBox06, "AssPrefix");
            this.structuresExtender.SetIsFilter(this.checkBox06, true);
            this.checkBox06.Checked = true;
            this.checkBox06.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox06.Location = new System.Drawing.Point(180, 145);
            this.checkBox06.Name = "checkBox06";
            this.checkBox06.Size = new System.Drawing.Size(15, 14);
            // 
            // textBox06
            // 
            this.structuresExtender.SetAttributeName(this.textBox06, "AssPrefix");
            this.structuresExtender.SetAttributeTypeName(this.textBox06, "String");
            this.structuresExtender.SetBindPropertyName(this.textBox06, "Text");
            this.textBox06.Location = new System.Drawing.Point(200, 142);
            this.textBox06.Name = "textBox06";
            this.textBox06.Size = new System.Drawing.Size(160, 20);
            // 
            // label09
            // 
            this.label09.AutoSize = true;
            this.label09.Location = new System.Drawing.Point(10, 171);
            this.label09.Name = "label09";
            this.label09.Text = "albl_Assembly_start_number";
            // 
            // checkBox07
            // 
            this.structuresExtender.SetAttributeName(this.checkBox07, "AssStartNo");
            this.structuresExtender.SetIsFilter(this.checkBox07, true);
            this.checkBox07.Checked = true;
            this.checkBox07.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox07.Location = new System.Drawing.Point(180, 171);
            this.checkBox07.Name = "checkBox07";
            this.checkBox07.Size = new System.Drawing.Size(15, 14);
            // 
            // textBox07
            // 
            this.structuresExtender.SetAttributeName(this.textBox07, "AssStartNo");
            this.structuresExtender.SetAttributeTypeName(this.textBox07, "Integer");
            this.structuresExtender.SetBindPropertyName(this.textBox07, "Text");
            this.textBox07.Location = new System.Drawing.Point(200, 168);
            this.textBox07.Name = "textBox07";
            this.textBox07.Size = new System.Drawing.Size(160, 20);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(10, 197);
            this.label10.Name = "label10";
            this.label10.Text = "albl_Material";
            // 
            // checkBox08
            // 
            this.structuresExtender.SetAttributeName(this.checkBox08, "Material");
            this.structuresExtender.SetIsFilter(this.checkBox08, true);
            this.checkBox08.Checked = true;
            this.checkBox08.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox08.Location = new System.Drawing.Point(180, 197);
            this.checkBox08.Name = "checkBox08";
            this.checkBox08.Size = new System.Drawing.Size(15, 14);
            // 
            // materialTextBox
            // 
            this.structuresExtender.SetAttributeName(this.materialTextBox, "Material");
            this.structuresExtender.SetAttributeTypeName(this.materialTextBox, "String");
            this.structuresExtender.SetBindPropertyName(this.materialTextBox, "Text");
            this.materialTextBox.Location = new System.Drawing.Point(200, 194);
            this.materialTextBox.Name = "materialTextBox";
            this.materialTextBox.Size = new System.Drawing.Size(160, 20);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(10, 223);
            this.label11.Name = "label11";
            this.label11.Text = "albl_Name";
            // 
            // checkBox09
            // 
            this.structuresExtender.SetAttributeName(this.checkBox09, "Name");
            this.structuresExtender.SetIsFilter(this.checkBox09, true);
            this.checkBox09.Checked = true;
            this.checkBox09.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox09.Location = new System.Drawing.Point(180, 223);
            this.checkBox09.Name = "checkBox09";
            this.checkBox09.Size = new System.Drawing.Size(15, 14);
            // 
            // textBox08
            // 
            this.structuresExtender.SetAttributeName(this.textBox08, "Name");
            this.structuresExtender.SetAttributeTypeName(this.textBox08, "String");
            this.structuresExtender.SetBindPropertyName(this.textBox08, "Text");
            this.textBox08.Location = new System.Drawing.Point(200, 220);
            this.textBox08.Name = "textBox08";
            this.textBox08.Size = new System.Drawing.Size(160, 20);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(10, 249);
            this.label12.Name = "label12";
            this.label12.Text = "albl_Class";
            // 
            // checkBox10
            // 
            this.structuresExtender.SetAttributeName(this.checkBox10, "Class");
            this.structuresExtender.SetIsFilter(this.checkBox10, true);
            this.checkBox10.Checked = true;
            this.checkBox10.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox10.Location = new System.Drawing.Point(180, 249);
            this.checkBox10.Name = "checkBox10";
            this.checkBox10.Size = new System.Drawing.Size(15, 14);
            // 
            // textBox09
            // 
            this.structuresExtender.SetAttributeName(this.textBox09, "Class");
            this.structuresExtender.SetAttributeTypeName(this.textBox09, "String");
            this.structuresExtender.SetBindPropertyName(this.textBox09, "Text");
            this.textBox09.Location = new System.Drawing.Point(200, 246);
            this.textBox09.Name = "textBox09";
            this.textBox09.Size = new System.Drawing.Size(160, 20);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(10, 275);
            this.label13.Name = "label13";
            this.label13.Text = "albl_Comment";
            // 
            // checkBox11
            // 
            this.structuresExtender.SetAttributeName(this.checkBox11, "Comment");
            this.structuresExtender.SetIsFilter(this.checkBox11, true);
            this.checkBox11.Checked = true;
            this.checkBox11.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox11.Location = new System.Drawing.Point(180, 275);
            this.checkBox11.Name = "checkBox11";
            this.checkBox11.Size = new System.Drawing.Size(15, 14);
            // 
            // textBox10
            // 
            this.structuresExtender.SetAttributeName(this.textBox10, "Comment");
            this.structuresExtender.SetAttributeTypeName(this.textBox10, "String");
            this.structuresExtender.SetBindPropertyName(this.textBox10, "Text");
            this.textBox10.Location = new System.Drawing.Point(200, 272);
            this.textBox10.Name = "textBox10";
            this.textBox10.Size = new System.Drawing.Size(160, 20);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(10, 301);
            this.label15.Name = "label15";
            this.label15.Text = "albl_Depth_offset";
            // 
            // checkBox13
            // 
            this.structuresExtender.SetAttributeName(this.checkBox13, "Depth");
            this.structuresExtender.SetIsFilter(this.checkBox13, true);
            this.checkBox13.Checked = true;
            this.checkBox13.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox13.Location = new System.Drawing.Point(180, 301);
            this.checkBox13.Name = "checkBox13";
            this.checkBox13.Size = new System.Drawing.Size(15, 14);
            // 
            // textBox11
            // 
            this.structuresExtender.SetAttributeName(this.textBox11, "Depth");
            this.structuresExtender.SetAttributeTypeName(this.textBox11, "Distance");
            this.structuresExtender.SetBindPropertyName(this.textBox11, "Text");
            this.textBox11.Location = new System.Drawing.Point(200, 298);
            this.textBox11.Name = "textBox11";
            this.textBox11.Size = new System.Drawing.Size(160, 20);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(10, 327);
            this.label14.Name = "label14";
            this.label14.Text = "albl_Depth";
            // 
            // checkBox12
            // 
            this.structuresExtender.SetAttributeName(this.checkBox12, "DepthType");
            this.structuresExtender.SetIsFilter(this.checkBox12, true);
            this.checkBox12.Checked = true;
            this.checkBox12.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox12.Location = new System.Drawing.Point(180, 327);
            this.checkBox12.Name = "checkBox12";
            this.checkBox12.Size = new System.Drawing.Size(15, 14);
            // 
            // comboBox01
            // 
            this.structuresExtender.SetAttributeName(this.comboBox01, "DepthType");
            this.structuresExtender.SetAttributeTypeName(this.comboBox01, "Integer");
            this.structuresExtender.SetBindPropertyName(this.comboBox01, "SelectedIndex");
            this.comboBox01.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox01.FormattingEnabled = true;
            this.comboBox01.Items.AddRange(new object[] {"albl_Middle", "albl_Front", "albl_Behind"});
            this.comboBox01.Location = new System.Drawing.Point(200, 324);
            this.comboBox01.Name = "comboBox01";
            this.comboBox01.Size = new System.Drawing.Size(160, 21);
            this.comboBox01.SelectedIndex = 0;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(10, 353);
            this.label16.Name = "label16";
            this.label16.Text = "albl_Fit_plates";
            // 
            // checkBox14
            // 
            this.structuresExtender.SetAttributeName(this.checkBox14, "FitPlates");
            this.structuresExtender.SetIsFilter(this.checkBox14, true);
            this.checkBox14.Checked = true;
            this.checkBox14.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox14.Location = new System.Drawing.Point(180, 353);
            this.checkBox14.Name = "checkBox14";
            this.checkBox14.Size = new System.Drawing.Size(15, 14);
            // 
            // comboBox02
            // 
            this.structuresExtender.SetAttributeName(this.comboBox02, "FitPlates");
            this.structuresExtender.SetAttributeTypeName(this.comboBox02, "Integer");
            this.structuresExtender.SetBindPropertyName(this.comboBox02, "SelectedIndex");
            this.comboBox02.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox02.FormattingEnabled = true;
            this.comboBox02.Items.AddRange(new object[] {"albl_Yes", "albl_No"});
            this.comboBox02.Location = new System.Drawing.Point(200, 350);
            this.comboBox02.Name = "comboBox02";
            this.comboBox02.Size = new System.Drawing.Size(160, 21);
            this.comboBox02.SelectedIndex = 1;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(10, 379);
            this.label17.Name = "label17";
            this.label17.Text = "albl_Create";
            // 
            // checkBox15
            // 
            this.structuresExtender.SetAttributeName(this.checkBox15, "CreatePlate");
            this.structuresExtender.SetIsFilter(this.checkBox15, true);
            this.checkBox15.Checked = true;
            this.checkBox15.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox15.Location = new System.Drawing.Point(180, 379);
            this.checkBox15.Name = "checkBox15";
            this.checkBox15.Size = new System.Drawing.Size(15, 14);
            // 
            // comboBox03
            // 
            this.structuresExtender.SetAttributeName(this.comboBox03, "CreatePlate");
            this.structuresExtender.SetAttributeTypeName(this.comboBox03, "Integer");
            this.structuresExtender.SetBindPropertyName(this.comboBox03, "SelectedIndex");
            this.comboBox03.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox03.FormattingEnabled = true;
            this.comboBox03.Items.AddRange(new object[] {"albl_Plates", "albl_Control_lines", "albl_Plates_and_control_lines", "albl_Lines"});
            this.comboBox03.Location = new System.Drawing.Point(200, 376);
            this.comboBox03.Name = "comboBox03";
            this.comboBox03.Size = new System.Drawing.Size(160, 21);
            this.comboBox03.SelectedIndex = 0;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(30, 8);
            this.label18.Name = "label18";
            this.label18.Text = "albl_Uda_name";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(210, 8);
            this.label24.Name = "label24";
            this.label24.Text = "albl_Uda_type";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(360, 8);
            this.label25.Name = "label25";
            this.label25.Text = "albl_Uda_value";
            // 
            // checkBox16
            // 
            this.structuresExtender.SetAttributeName(this.checkBox16, "udaNameOne");
            this.structuresExtender.SetIsFilter(this.checkBox16, true);
            this.checkBox16.Checked = true;
            this.checkBox16.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox16.Location = new System.Drawing.Point(10, 33);
            this.checkBox16.Name = "checkBox16";
            this.checkBox16.Size = new System.Drawing.Size(15, 14);
            // 
            // textBox12
            // 
            this.structuresExtender.SetAttributeName(this.textBox12, "udaNameOne");
            this.structuresExtender.SetAttributeTypeName(this.textBox12, "String");
            this.structuresExtender.SetBindPropertyName(this.textBox12, "Text");
            this.textBox12.Location = new System.Drawing.Point(30, 30);
            this.textBox12.Name = "textBox12";
            this.textBox12.Size = new System.Drawing.Size(160, 20);
            // 
            // checkBox17
            // 
            this.structuresExtender.SetAttributeName(this.checkBox17, "UdaType1");
            this.structuresExtender.SetIsFilter(this.checkBox17, true);
            this.checkBox17.Checked = true;
            this.checkBox17.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox17.Location = new System.Drawing.Point(195, 33);
            this.checkBox17.Name = "checkBox17";
            this.checkBox17.Size = new System.Drawing.Size(15, 14);
            // 
            // comboBox04
            // 
            this.structuresExtender.SetAttributeName(this.comboBox04, "UdaType1");
            this.structuresExtender.SetAttributeTypeName(this.comboBox04, "Integer");
            this.structuresExtender.SetBindPropertyName(this.comboBox04, "SelectedIndex");
            this.comboBox04.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox04.FormattingEnabled = true;
            this.comboBox04.Items.AddRange(new object[] {"albl_String", "albl_Integer", "albl_Double"});
            this.comboBox04.Location = new System.Drawing.Point(212, 30);
            this.comboBox04.Name = "comboBox04";
            this.comboBox04.Size = new System.Drawing.Size(130, 21);
            this.comboBox04.SelectedIndex = 0;
            // 
            // checkBox18
            // 
            this.structuresExtender.SetAttributeName(this.checkBox18, "UdaValue1");
            this.structuresExtender.SetIsFilter(this.checkBox18, true);
            this.checkBox18.Checked = true;
            this.checkBox18.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox18.Location = new System.Drawing.Point(345, 33);
            this.checkBox18.Name = "checkBox18";
            this.checkBox18.Size = new System.Drawing.Size(15, 14);
            // 
            // textBox13
            // 
            this.structuresExtender.SetAttributeName(this.textBox13, "UdaValue1");
            this.structuresExtender.SetAttributeTypeName(this.textBox13, "String");
            this.structuresExtender.SetBindPropertyName(this.textBox13, "Text");
            this.textBox13.Location = new System.Drawing.Point(362, 30);
            this.textBox13.Name = "textBox13";
            this.textBox13.Size = new System.Drawing.Size(160, 20);
            // 
            // checkBox19
            // 
            this.structuresExtender.SetAttributeName(this.checkBox19, "udaNameTwo");
            this.structuresExtender.SetIsFilter(this.checkBox19, true);
            this.checkBox19.Checked = true;
            this.checkBox19.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox19.Location = new System.Drawing.Point(10, 59);
            this.checkBox19.Name = "checkBox19";
            this.checkBox19.Size = new System.Drawing.Size(15, 14);
            // 
            // textBox14
            // 
            this.structuresExtender.SetAttributeName(this.textBox14, "udaNameTwo");
            this.structuresExtender.SetAttributeTypeName(this.textBox14, "String");
            this.structuresExtender.SetBindPropertyName(this.textBox14, "Text");
            this.textBox14.Location = new System.Drawing.Point(30, 56);
            this.textBox14.Name = "textBox14";
            this.textBox14.Size = new System.Drawing.Size(160, 20);
            // 
            // checkBox20
            // 
            this.structuresExtender.SetAttributeName(this.checkBox20, "UdaType2");
            this.structuresExtender.SetIsFilter(this.checkBox20, true);
            this.checkBox20.Checked = true;
            this.checkBox20.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox20.Location = new System.Drawing.Point(195, 59);
            this.checkBox20.Name = "checkBox20";
            this.checkBox20.Size = new System.Drawing.Size(15, 14);
            // 
            // comboBox05
            // 
            this.structuresExtender.SetAttributeName(this.comboBox05, "UdaType2");
            this.structuresExtender.SetAttributeTypeName(this.comboBox05, "Integer");
            this.structuresExtender.SetBindPropertyName(this.comboBox05, "SelectedIndex");
            this.comboBox05.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox05.FormattingEnabled = true;
            this.comboBox05.Items.AddRange(new object[] {"albl_String", "albl_Integer", "albl_Double"});
            this.comboBox05.Location = new System.Drawing.Point(212, 56);
            this.comboBox05.Name = "comboBox05";
            this.comboBox05.Size = new System.Drawing.Size(130, 21);
            this.comboBox05.SelectedIndex = 0;
            // 
            // checkBox21
            // 
            this.structuresExtender.SetAttributeName(this.checkBox21, "UdaValue2");
            this.structuresExtender.SetIsFilter(this.checkBox21, true);
            this.checkBox21.Checked = true;
            this.checkBox21.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox21.Location = new System.Drawing.Point(345, 59);
            this.checkBox21.Name = "checkBox21";
            this.checkBox21.Size = new System.Drawing.Size(15, 14);
            // 
            // textBox15
            // 
            this.structuresExtender.SetAttributeName(this.textBox15, "UdaValue2");
            this.structuresExtender.SetAttributeTypeName(this.textBox15, "String");
            this.structuresExtender.SetBindPropertyName(this.textBox15, "Text");
            this.textBox15.Location = new System.Drawing.Point(362, 56);
            this.textBox15.Name = "textBox15";
            this.textBox15.Size = new System.Drawing.Size(160, 20);
            // 
            // checkBox22
            // 
            this.structuresExtender.SetAttributeName(this.checkBox22, "udaNameThree");
            this.structuresExtender.SetIsFilter(this.checkBox22, true);
            this.checkBox22.Checked = true;
            this.checkBox22.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox22.Location = new System.Drawing.Point(10, 85);
            this.checkBox22.Name = "checkBox22";
            this.checkBox22.Size = new System.Drawing.Size(15, 14);
            // 
            // textBox16
            // 
            this.structuresExtender.SetAttributeName(this.textBox16, "udaNameThree");
            this.structuresExtender.SetAttributeTypeName(this.textBox16, "String");
            this.structuresExtender.SetBindPropertyName(this.textBox16, "Text");
            this.textBox16.Location = new System.Drawing.Point(30, 82);
            this.textBox16.Name = "textBox16";
            this.textBox16.Size = new System.Drawing.Size(160, 20);
            // 
            // checkBox23
            // 
            this.structuresExtender.SetAttributeName(this.checkBox23, "UdaType3");
            this.structuresExtender.SetIsFilter(this.checkBox23, true);
            this.checkBox23.Checked = true;
            this.checkBox23.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox23.Location = new System.Drawing.Point(195, 85);
            this.checkBox23.Name = "checkBox23";
            this.checkBox23.Size = new System.Drawing.Size(15, 14);
            // 
            // comboBox06
            // 
            this.structuresExtender.SetAttributeName(this.comboBox06, "UdaType3");
            this.structuresExtender.SetAttributeTypeName(this.comboBox06, "Integer");
            this.structuresExtender.SetBindPropertyName(this.comboBox06, "SelectedIndex");
            this.comboBox06.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox06.FormattingEnabled = true;
            this.comboBox06.Items.AddRange(new object[] {"albl_String", "albl_Integer", "albl_Double"});
            this.comboBox06.Location = new System.Drawing.Point(212, 82);
            this.comboBox06.Name = "comboBox06";
            this.comboBox06.Size = new System.Drawing.Size(130, 21);
            this.comboBox06.SelectedIndex = 0;
            // 
            // checkBox24
            // 
            this.structuresExtender.SetAttributeName(this.checkBox24, "UdaValue3");
            this.structuresExtender.SetIsFilter(this.checkBox24, true);
            this.checkBox24.Checked = true;
            this.checkBox24.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox24.Location = new System.Drawing.Point(345, 85);
            this.checkBox24.Name = "checkBox24";
            this.checkBox24.Size = new System.Drawing.Size(15, 14);
            // 
            // textBox17
            // 
            this.structuresExtender.SetAttributeName(this.textBox17, "UdaValue3");
            this.structuresExtender.SetAttributeTypeName(this.textBox17, "String");
            this.structuresExtender.SetBindPropertyName(this.textBox17, "Text");
            this.textBox17.Location = new System.Drawing.Point(362, 82);
            this.textBox17.Name = "textBox17";
            this.textBox17.Size = new System.Drawing.Size(160, 20);
            // 
            // checkBox25
            // 
            this.structuresExtender.SetAttributeName(this.checkBox25, "udaNameFour");
            this.structuresExtender.SetIsFilter(this.checkBox25, true);
            this.checkBox25.Checked = true;
            this.checkBox25.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox25.Location = new System.Drawing.Point(10, 111);
            this.checkBox25.Name = "checkBox25";
            this.checkBox25.Size = new System.Drawing.Size(15, 14);
            // 
            // textBox18
            // 
            this.structuresExtender.SetAttributeName(this.textBox18, "udaNameFour");
            this.structuresExtender.SetAttributeTypeName(this.textBox18, "String");
            this.structuresExtender.SetBindPropertyName(this.textBox18, "Text");
            this.textBox18.Location = new System.Drawing.Point(30, 108);
            this.textBox18.Name = "textBox18";
            this.textBox18.Size = new System.Drawing.Size(160, 20);
            // 
            // checkBox26
            // 
            this.structuresExtender.SetAttributeName(this.checkBox26, "UdaType4");
            this.structuresExtender.SetIsFilter(this.checkBox26, true);
            this.checkBox26.Checked = true;
            this.checkBox26.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox26.Location = new System.Drawing.Point(195, 111);
            this.checkBox26.Name = "checkBox26";
            this.checkBox26.Size = new System.Drawing.Size(15, 14);
            // 
            // comboBox07
            // 
            this.structuresExtender.SetAttributeName(this.comboBox07, "UdaType4");
            this.structuresExtender.SetAttributeTypeName(this.comboBox07, "Integer");
            this.structuresExtender.SetBindPropertyName(this.comboBox07, "SelectedIndex");
            this.comboBox07.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox07.FormattingEnabled = true;
            this.comboBox07.Items.AddRange(new object[] {"albl_String", "albl_Integer", "albl_Double"});
            this.comboBox07.Location = new System.Drawing.Point(212, 108);
            this.comboBox07.Name = "comboBox07";
            this.comboBox07.Size = new System.Drawing.Size(130, 21);
            this.comboBox07.SelectedIndex = 0;
            // 
            // checkBox27
            // 
            this.structuresExtender.SetAttributeName(this.checkBox27, "UdaValue4");
            this.structuresExtender.SetIsFilter(this.checkBox27, true);
            this.checkBox27.Checked = true;
            this.checkBox27.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox27.Location = new System.Drawing.Point(345, 111);
            this.checkBox27.Name = "checkBox27";
            this.checkBox27.Size = new System.Drawing.Size(15, 14);
            // 
            // textBox19
            // 
            this.structuresExtender.SetAttributeName(this.textBox19, "UdaValue4");
            this.structuresExtender.SetAttributeTypeName(this.textBox19, "String");
            this.structuresExtender.SetBindPropertyName(this.textBox19, "Text");
            this.textBox19.Location = new System.Drawing.Point(362, 108);
            this.textBox19.Name = "textBox19";
            this.textBox19.Size = new System.Drawing.Size(160, 20);
            // 
            // checkBox28
            // 
            this.structuresExtender.SetAttributeName(this.checkBox28, "udaNameFive");
            this.structuresExtender.SetIsFilter(this.checkBox28, true);
            this.checkBox28.Checked = true;
            this.checkBox28.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox28.Location = new System.Drawing.Point(10, 137);
            this.checkBox28.Name = "checkBox28";
            this.checkBox28.Size = new System.Drawing.Size(15, 14);
            // 
            // textBox20
            // 
            this.structuresExtender.SetAttributeName(this.textBox20, "udaNameFive");
            this.structuresExtender.SetAttributeTypeName(this.textBox20, "String");
            this.structuresExtender.SetBindPropertyName(this.textBox20, "Text");
            this.textBox20.Location = new System.Drawing.Point(30, 134);
            this.textBox20.Name = "textBox20";
            this.textBox20.Size = new System.Drawing.Size(160, 20);
            // 
            // checkBox29
            // 
            this.structuresExtender.SetAttributeName(this.checkBox29, "UdaType5");
            this.structuresExtender.SetIsFilter(this.checkBox29, true);
            this.checkBox29.Checked = true;
            this.checkBox29.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox29.Location = new System.Drawing.Point(195, 137);
            this.checkBox29.Name = "checkBox29";
            this.checkBox29.Size = new System.Drawing.Size(15, 14);
            // 
            // comboBox08
            // 
            this.structuresExtender.SetAttributeName(this.comboBox08, "UdaType5");
            this.structuresExtender.SetAttributeTypeName(this.comboBox08, "Integer");
            this.structuresExtender.SetBindPropertyName(this.comboBox08, "SelectedIndex");
            this.comboBox08.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox08.FormattingEnabled = true;
            this.comboBox08.Items.AddRange(new object[] {"albl_String", "albl_Integer", "albl_Double"});
            this.comboBox08.Location = new System.Drawing.Point(212, 134);
            this.comboBox08.Name = "comboBox08";
            this.comboBox08.Size = new System.Drawing.Size(130, 21);
            this.comboBox08.SelectedIndex = 0;
            // 
            // checkBox30
            // 
            this.structuresExtender.SetAttributeName(this.checkBox30, "UdaValue5");
            this.structuresExtender.SetIsFilter(this.checkBox30, true);
            this.checkBox30.Checked = true;
            this.checkBox30.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox30.Location = new System.Drawing.Point(345, 137);
            this.checkBox30.Name = "checkBox30";
            this.checkBox30.Size = new System.Drawing.Size(15, 14);
            // 
            // textBox21
            // 
            this.structuresExtender.SetAttributeName(this.textBox21, "UdaValue5");
            this.structuresExtender.SetAttributeTypeName(this.textBox21, "String");
            this.structuresExtender.SetBindPropertyName(this.textBox21, "Text");
            this.textBox21.Location = new System.Drawing.Point(362, 134);
            this.textBox21.Name = "textBox21";
            this.textBox21.Size = new System.Drawing.Size(160, 20);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(10, 15);
            this.label30.Name = "label30";
            this.label30.Text = "albl_Overlap_type";
            // 
            // allowPeaksCheck
            // 
            this.structuresExtender.SetAttributeName(this.allowPeaksCheck, "OverlapType");
            this.structuresExtender.SetIsFilter(this.allowPeaksCheck, true);
            this.allowPeaksCheck.Checked = true;
            this.allowPeaksCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.allowPeaksCheck.Location = new System.Drawing.Point(180, 15);
            this.allowPeaksCheck.Name = "allowPeaksCheck";
            this.allowPeaksCheck.Size = new System.Drawing.Size(15, 14);
            // 
            // peakModeBox
            // 
            this.structuresExtender.SetAttributeName(this.peakModeBox, "OverlapType");
            this.structuresExtender.SetAttributeTypeName(this.peakModeBox, "Integer");
            this.structuresExtender.SetBindPropertyName(this.peakModeBox, "SelectedIndex");
            this.peakModeBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.peakModeBox.FormattingEnabled = true;
            this.peakModeBox.Items.AddRange(new object[] {"albl_One_overlap", "albl_Overlap_per_side"});
            this.peakModeBox.Location = new System.Drawing.Point(200, 12);
            this.peakModeBox.Name = "peakModeBox";
            this.peakModeBox.Size = new System.Drawing.Size(160, 21);
            this.peakModeBox.SelectedIndex = 0;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(10, 41);
            this.label26.Name = "label26";
            this.label26.Text = "albl_Overlap";
            // 
            // checkBox31
            // 
            this.structuresExtender.SetAttributeName(this.checkBox31, "RoofOverlap");
            this.structuresExtender.SetIsFilter(this.checkBox31, true);
            this.checkBox31.Checked = true;
            this.checkBox31.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox31.Location = new System.Drawing.Point(180, 41);
            this.checkBox31.Name = "checkBox31";
            this.checkBox31.Size = new System.Drawing.Size(15, 14);
            // 
            // peakValueBox
            // 
            this.structuresExtender.SetAttributeName(this.peakValueBox, "RoofOverlap");
            this.structuresExtender.SetAttributeTypeName(this.peakValueBox, "Distance");
            this.structuresExtender.SetBindPropertyName(this.peakValueBox, "Text");
            this.peakValueBox.Location = new System.Drawing.Point(200, 38);
            this.peakValueBox.Name = "peakValueBox";
            this.peakValueBox.Size = new System.Drawing.Size(160, 20);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(10, 75);
            this.label27.Name = "label27";
            this.label27.Text = "albl_Second_level_heights";
            // 
            // textBox63
            // 
            this.structuresExtender.SetAttributeName(this.textBox63, "Height21");
            this.structuresExtender.SetAttributeTypeName(this.textBox63, "Distance");
            this.structuresExtender.SetBindPropertyName(this.textBox63, "Text");
            this.textBox63.Location = new System.Drawing.Point(10, 95);
            this.textBox63.Name = "textBox63";
            this.textBox63.Size = new System.Drawing.Size(80, 20);
            // 
            // textBox64
            // 
            this.structuresExtender.SetAttributeName(this.textBox64, "Height22");
            this.structuresExtender.SetAttributeTypeName(this.textBox64, "Distance");
            this.structuresExtender.SetBindPropertyName(this.textBox64, "Text");
            this.textBox64.Location = new System.Drawing.Point(100, 95);
            this.textBox64.Name = "textBox64";
            this.textBox64.Size = new System.Drawing.Size(80, 20);
            // 
            // textBox65
            // 
            this.structuresExtender.SetAttributeName(this.textBox65, "Height23");
            this.structuresExtender.SetAttributeTypeName(this.textBox65, "Distance");
            this.structuresExtender.SetBindPropertyName(this.textBox65, "Text");
            this.textBox65.Location = new System.Drawing.Point(190, 95);
            this.textBox65.Name = "textBox65";
            this.textBox65.Size = new System.Drawing.Size(80, 20);
            // 
            // textBox66
            // 
            this.structuresExtender.SetAttributeName(this.textBox66, "Height24");
            this.structuresExtender.SetAttributeTypeName(this.textBox66, "Distance");
            this.structuresExtender.SetBindPropertyName(this.textBox66, "Text");
            this.textBox66.Location = new System.Drawing.Point(280, 95);
            this.textBox66.Name = "textBox66";
            this.textBox66.Size = new System.Drawing.Size(80, 20);
            // 
            // textBox67
            // 
            this.structuresExtender.SetAttributeName(this.textBox67, "Height25");
            this.structuresExtender.SetAttributeTypeName(this.textBox67, "Distance");
            this.structuresExtender.SetBindPropertyName(this.textBox67, "Text");
            this.textBox67.Location = new System.Drawing.Point(370, 95);
            this.textBox67.Name = "textBox67";
            this.textBox67.Size = new System.Drawing.Size(80, 20);
            // 
            // textBox68
            // 
            this.structuresExtender.SetAttributeName(this.textBox68, "Height26");
            this.structuresExtender.SetAttributeTypeName(this.textBox68, "Distance");
            this.structuresExtender.SetBindPropertyName(this.textBox68, "Text");
            this.textBox68.Location = new System.Drawing.Point(10, 121);
            this.textBox68.Name = "textBox68";
            this.textBox68.Size = new System.Drawing.Size(80, 20);
            // 
            // textBox69
            // 
            this.structuresExtender.SetAttributeName(this.textBox69, "Height27");
            this.structuresExtender.SetAttributeTypeName(this.textBox69, "Distance");
            this.structuresExtender.SetBindPropertyName(this.textBox69, "Text");
            this.textBox69.Location = new System.Drawing.Point(100, 121);
            this.textBox69.Name = "textBox69";
            this.textBox69.Size = new System.Drawing.Size(80, 20);
            // 
            // textBox70
            // 
            this.structuresExtender.SetAttributeName(this.textBox70, "Height28");
            this.structuresExtender.SetAttributeTypeName(this.textBox70, "Distance");
            this.structuresExtender.SetBindPropertyName(this.textBox70, "Text");
            this.textBox70.Location = new System.Drawing.Point(190, 121);
            this.textBox70.Name = "textBox70";
            this.textBox70.Size = new System.Drawing.Size(80, 20);
            // 
            // textBox71
            // 
            this.structuresExtender.SetAttributeName(this.textBox71, "Height29");
            this.structuresExtender.SetAttributeTypeName(this.textBox71, "Distance");
            this.structuresExtender.SetBindPropertyName(this.textBox71, "Text");
            this.textBox71.Location = new System.Drawing.Point(280, 121);
            this.textBox71.Name = "textBox71";
            this.textBox71.Size = new System.Drawing.Size(80, 20);
            // 
            // textBox72
            // 
            this.structuresExtender.SetAttributeName(this.textBox72, "Height30");
            this.structuresExtender.SetAttributeTypeName(this.textBox72, "Distance");
            this.structuresExtender.SetBindPropertyName(this.textBox72, "Text");
            this.textBox72.Location = new System.Drawing.Point(370, 121);
            this.textBox72.Name = "textBox72";
            this.textBox72.Size = new System.Drawing.Size(80, 20);
            // 
            // textBox73
            // 
            this.structuresExtender.SetAttributeName(this.textBox73, "Height31");
            this.structuresExtender.SetAttributeTypeName(this.textBox73, "Distance");
            this.structuresExtender.SetBindPropertyName(this.textBox73, "Text");
            this.textBox73.Location = new System.Drawing.Point(10, 147);
            this.textBox73.Name = "textBox73";
            this.textBox73.Size = new System.Drawing.Size(80, 20);
            // 
            // textBox74
            // 
            this.structuresExtender.SetAttributeName(this.textBox74, "Height32");
            this.structuresExtender.SetAttributeTypeName(this.textBox74, "Distance");
            this.structuresExtender.SetBindPropertyName(this.textBox74, "Text");
            this.textBox74.Location = new System.Drawing.Point(100, 147);
            this.textBox74.Name = "textBox74";
            this.textBox74.Size = new System.Drawing.Size(80, 20);
            // 
            // textBox75
            // 
            this.structuresExtender.SetAttributeName(this.textBox75, "Height33");
            this.structuresExtender.SetAttributeTypeName(this.textBox75, "Distance");
            this.structuresExtender.SetBindPropertyName(this.textBox75, "Text");
            this.textBox75.Location = new System.Drawing.Point(190, 147);
            this.textBox75.Name = "textBox75";
            this.textBox75.Size = new System.Drawing.Size(80, 20);
            // 
            // textBox76
            // 
            this.structuresExtender.SetAttributeName(this.textBox76, "Height34");
            this.structuresExtender.SetAttributeTypeName(this.textBox76, "Distance");
            this.structuresExtender.SetBindPropertyName(this.textBox76, "Text");
            this.textBox76.Location = new System.Drawing.Point(280, 147);
            this.textBox76.Name = "textBox76";
            this.textBox76.Size = new System.Drawing.Size(80, 20);
            // 
            // textBox77
            // 
            this.structuresExtender.SetAttributeName(this.textBox77, "Height35");
            this.structuresExtender.SetAttributeTypeName(this.textBox77, "Distance");
            this.structuresExtender.SetBindPropertyName(this.textBox77, "Text");
            this.textBox77.Location = new System.Drawing.Point(370, 147);
            this.textBox77.Name = "textBox77";
            this.textBox77.Size = new System.Drawing.Size(80, 20);
            // 
            // textBox78
            // 
            this.structuresExtender.SetAttributeName(this.textBox78, "Height36");
            this.structuresExtender.SetAttributeTypeName(this.textBox78, "Distance");
            this.structuresExtender.SetBindPropertyName(this.textBox78, "Text");
            this.textBox78.Location = new System.Drawing.Point(10, 173);
            this.textBox78.Name = "textBox78";
            this.textBox78.Size = new System.Drawing.Size(80, 20);
            // 
            // textBox79
            // 
            this.structuresExtender.SetAttributeName(this.textBox79, "Height37");
            this.structuresExtender.SetAttributeTypeName(this.textBox79, "Distance");
            this.structuresExtender.SetBindPropertyName(this.textBox79, "Text");
            this.textBox79.Location = new System.Drawing.Point(100, 173);
            this.textBox79.Name = "textBox79";
            this.textBox79.Size = new System.Drawing.Size(80, 20);
            // 
            // textBox80
            // 
            this.structuresExtender.SetAttributeName(this.textBox80, "Height38");
            this.structuresExtender.SetAttributeTypeName(this.textBox80, "Distance");
            this.structuresExtender.SetBindPropertyName(this.textBox80, "Text");
            this.textBox80.Location = new System.Drawing.Point(190, 173);
            this.textBox80.Name = "textBox80";
            this.textBox80.Size = new System.Drawing.Size(80, 20);
            // 
            // textBox81
            // 
            this.structuresExtender.SetAttributeName(this.textBox81, "Height39");
            this.structuresExtender.SetAttributeTypeName(this.textBox81, "Distance");
            this.structuresExtender.SetBindPropertyName(this.textBox81, "Text");
            this.textBox81.Location = new System.Drawing.Point(280, 173);
            this.textBox81.Name = "textBox81";
            this.textBox81.Size = new System.Drawing.Size(80, 20);
            // 
            // textBox82
            // 
            this.structuresExtender.SetAttributeName(this.textBox82, "Height40");
            this.structuresExtender.SetAttributeTypeName(this.textBox82, "Distance");
            this.structuresExtender.SetBindPropertyName(this.textBox82, "Text");
            this.textBox82.Location = new System.Drawing.Point(370, 173);
            this.textBox82.Name = "textBox82";
            this.textBox82.Size = new System.Drawing.Size(80, 20);
            // 
            // valueBox01
            // 
            this.structuresExtender.SetAttributeName(this.valueBox01, "PointPos20");
            this.structuresExtender.SetAttributeTypeName(this.valueBox01, "String");
            this.structuresExtender.SetBindPropertyName(this.valueBox01, "Text");
            this.valueBox01.Location = new System.Drawing.Point(0, 0);
            this.valueBox01.Name = "valueBox01";
            this.valueBox01.Size = new System.Drawing.Size(10, 20);
            this.valueBox01.Visible = false;
            // 
            // valueBox02
            // 
            this.structuresExtender.SetAttributeName(this.valueBox02, "PointPos19");
            this.structuresExtender.SetAttributeTypeName(this.valueBox02, "String");
            this.structuresExtender.SetBindPropertyName(this.valueBox02, "Text");
            this.valueBox02.Location = new System.Drawing.Point(0, 0);
            this.valueBox02.Name = "valueBox02";
            this.valueBox02.Size = new System.Drawing.Size(10, 20);
            this.valueBox02.Visible = false;
            // 
            // valueBox03
            // 
            this.structuresExtender.SetAttributeName(this.valueBox03, "PointPos18");
            this.structuresExtender.SetAttributeTypeName(this.valueBox03, "String");
            this.structuresExtender.SetBindPropertyName(this.valueBox03, "Text");
            this.valueBox03.Location = new System.Drawing.Point(0, 0);
            this.valueBox03.Name = "valueBox03";
            this.valueBox03.Size = new System.Drawing.Size(10, 20);
            this.valueBox03.Visible = false;
            // 
            // valueBox04
            // 
            this.structuresExtender.SetAttributeName(this.valueBox04, "PointPos17");
            this.structuresExtender.SetAttributeTypeName(this.valueBox04, "String");
            this.structuresExtender.SetBindPropertyName(this.valueBox04, "Text");
            this.valueBox04.Location = new System.Drawing.Point(0, 0);
            this.valueBox04.Name = "valueBox04";
            this.valueBox04.Size = new System.Drawing.Size(10, 20);
            this.valueBox04.Visible = false;
            // 
            // valueBox05
            // 
            this.structuresExtender.SetAttributeName(this.valueBox05, "PointPos16");
            this.structuresExtender.SetAttributeTypeName(this.valueBox05, "String");
            this.structuresExtender.SetBindPropertyName(this.valueBox05, "Text");
            this.valueBox05.Location = new System.Drawing.Point(0, 0);
            this.valueBox05.Name = "valueBox05";
            this.valueBox05.Size = new System.Drawing.Size(10, 20);
            this.valueBox05.Visible = false;
            // 
            // valueBox06
            // 
            this.structuresExtender.SetAttributeName(this.valueBox06, "PointPos15");
            this.structuresExtender.SetAttributeTypeName(this.valueBox06, "String");
            this.structuresExtender.SetBindPropertyName(this.valueBox06, "Text");
            this.valueBox06.Location = new System.Drawing.Point(0, 0);
            this.valueBox06.Name = "valueBox06";
            this.valueBox06.Size = new System.Drawing.Size(10, 20);
            this.valueBox06.Visible = false;
            // 
            // valueBox07
            // 
            this.structuresExtender.SetAttributeName(this.valueBox07, "PointPos14");
            this.structuresExtender.SetAttributeTypeName(this.valueBox07, "String");
            this.structuresExtender.SetBindPropertyName(this.valueBox07, "Text");
            this.valueBox07.Location = new System.Drawing.Point(0, 0);
            this.valueBox07.Name = "valueBox07";
            this.valueBox07.Size = new System.Drawing.Size(10, 20);
            this.valueBox07.Visible = false;
            // 
            // valueBox08
            // 
            this.structuresExtender.SetAttributeName(this.valueBox08, "PointPos13");
            this.structuresExtender.SetAttributeTypeName(this.valueBox08, "String");
            this.structuresExtender.SetBindPropertyName(this.valueBox08, "Text");
            this.valueBox08.Location = new System.Drawing.Point(0, 0);
            this.valueBox08.Name = "valueBox08";
            this.valueBox08.Size = new System.Drawing.Size(10, 20);
            this.valueBox08.Visible = false;
            // 
            // valueBox09
            // 
            this.structuresExtender.SetAttributeName(this.valueBox09, "PointPos12");
            this.structuresExtender.SetAttributeTypeName(this.valueBox09, "String");
            this.structuresExtender.SetBindPropertyName(this.valueBox09, "Text");
            this.valueBox09.Location = new System.Drawing.Point(0, 0);
            this.valueBox09.Name = "valueBox09";
            this.valueBox09.Size = new System.Drawing.Size(10, 20);
            this.valueBox09.Visible = false;
            // 
            // valueBox10
            // 
            this.structuresExtender.SetAttributeName(this.valueBox10, "PointPos11");
            this.structuresExtender.SetAttributeTypeName(this.valueBox10, "String");
            this.structuresExtender.SetBindPropertyName(this.valueBox10, "Text");
            this.valueBox10.Location = new System.Drawing.Point(0, 0);
            this.valueBox10.Name = "valueBox10";
            this.valueBox10.Size = new System.Drawing.Size(10, 20);
            this.valueBox10.Visible = false;
            // 
            // valueBox11
            // 
            this.structuresExtender.SetAttributeName(this.valueBox11, "PointPos10");
            this.structuresExtender.SetAttributeTypeName(this.valueBox11, "String");
            this.structuresExtender.SetBindPropertyName(this.valueBox11, "Text");
            this.valueBox11.Location = new System.Drawing.Point(0, 0);
            this.valueBox11.Name = "valueBox11";
            this.valueBox11.Size = new System.Drawing.Size(10, 20);
            this.valueBox11.Visible = false;
            // 
            // valueBox12
            // 
            this.structuresExtender.SetAttributeName(this.valueBox12, "PointPos9");
            this.structuresExtender.SetAttributeTypeName(this.valueBox12, "String");
            this.structuresExtender.SetBindPropertyName(this.valueBox12, "Text");
            this.valueBox12.Location = new System.Drawing.Point(0, 0);
            this.valueBox12.Name = "valueBox12";
            this.valueBox12.Size = new System.Drawing.Size(10, 20);
            this.valueBox12.Visible = false;
            // 
            // valueBox13
            // 
            this.structuresExtender.SetAttributeName(this.valueBox13, "PointPos8");
            this.structuresExtender.SetAttributeTypeName(this.valueBox13, "String");
            this.structuresExtender.SetBindPropertyName(this.valueBox13, "Text");
            this.valueBox13.Location = new System.Drawing.Point(0, 0);
            this.valueBox13.Name = "valueBox13";
            this.valueBox13.Size = new System.Drawing.Size(10, 20);
            this.valueBox13.Visible = false;
            // 
            // valueBox14
            // 
            this.structuresExtender.SetAttributeName(this.valueBox14, "PointPos7");
            this.structuresExtender.SetAttributeTypeName(this.valueBox14, "String");
            this.structuresExtender.SetBindPropertyName(this.valueBox14, "Text");
            this.valueBox14.Location = new System.Drawing.Point(0, 0);
            this.valueBox14.Name = "valueBox14";
            this.valueBox14.Size = new System.Drawing.Size(10, 20);
            this.valueBox14.Visible = false;
            // 
            // valueBox15
            // 
            this.structuresExtender.SetAttributeName(this.valueBox15, "PointPos6");
            this.structuresExtender.SetAttributeTypeName(this.valueBox15, "String");
            this.structuresExtender.SetBindPropertyName(this.valueBox15, "Text");
            this.valueBox15.Location = new System.Drawing.Point(0, 0);
            this.valueBox15.Name = "valueBox15";
            this.valueBox15.Size = new System.Drawing.Size(10, 20);
            this.valueBox15.Visible = false;
            // 
            // valueBox16
            // 
            this.structuresExtender.SetAttributeName(this.valueBox16, "PointPos5");
            this.structuresExtender.SetAttributeTypeName(this.valueBox16, "String");
            this.structuresExtender.SetBindPropertyName(this.valueBox16, "Text");
            this.valueBox16.Location = new System.Drawing.Point(0, 0);
            this.valueBox16.Name = "valueBox16";
            this.valueBox16.Size = new System.Drawing.Size(10, 20);
            this.valueBox16.Visible = false;
            // 
            // valueBox17
            // 
            this.structuresExtender.SetAttributeName(this.valueBox17, "PointPos4");
            this.structuresExtender.SetAttributeTypeName(this.valueBox17, "String");
            this.structuresExtender.SetBindPropertyName(this.valueBox17, "Text");
            this.valueBox17.Location = new System.Drawing.Point(0, 0);
            this.valueBox17.Name = "valueBox17";
            this.valueBox17.Size = new System.Drawing.Size(10, 20);
            this.valueBox17.Visible = false;
            // 
            // valueBox18
            // 
            this.structuresExtender.SetAttributeName(this.valueBox18, "PointPos3");
            this.structuresExtender.SetAttributeTypeName(this.valueBox18, "String");
            this.structuresExtender.SetBindPropertyName(this.valueBox18, "Text");
            this.valueBox18.Location = new System.Drawing.Point(0, 0);
            this.valueBox18.Name = "valueBox18";
            this.valueBox18.Size = new System.Drawing.Size(10, 20);
            this.valueBox18.Visible = false;
            // 
            // valueBox19
            // 
            this.structuresExtender.SetAttributeName(this.valueBox19, "PointPos2");
            this.structuresExtender.SetAttributeTypeName(this.valueBox19, "String");
            this.structuresExtender.SetBindPropertyName(this.valueBox19, "Text");
            this.valueBox19.Location = new System.Drawing.Point(0, 0);
            this.valueBox19.Name = "valueBox19";
            this.valueBox19.Size = new System.Drawing.Size(10, 20);
            this.valueBox19.Visible = false;
            // 
            // valueBox20
            // 
            this.structuresExtender.SetAttributeName(this.valueBox20, "PointPos1");
            this.structuresExtender.SetAttributeTypeName(this.valueBox20, "String");
            this.structuresExtender.SetBindPropertyName(this.valueBox20, "Text");
            this.valueBox20.Location = new System.Drawing.Point(0, 0);
            this.valueBox20.Name = "valueBox20";
            this.valueBox20.Size = new System.Drawing.Size(10, 20);
            this.valueBox20.Visible = false;
            // 
            // paramBox01
            // 
            this.structuresExtender.SetAttributeName(this.paramBox01, "PointPos40");
            this.structuresExtender.SetAttributeTypeName(this.paramBox01, "String");
            this.structuresExtender.SetBindPropertyName(this.paramBox01, "Text");
            this.paramBox01.Location = new System.Drawing.Point(0, 0);
            this.paramBox01.Name = "paramBox01";
            this.paramBox01.Size = new System.Drawing.Size(10, 20);
            this.paramBox01.Visible = false;
            // 
            // paramBox02
            // 
            this.structuresExtender.SetAttributeName(this.paramBox02, "PointPos39");
            this.structuresExtender.SetAttributeTypeName(this.paramBox02, "String");
            this.structuresExtender.SetBindPropertyName(this.paramBox02, "Text");
            this.paramBox02.Location = new System.Drawing.Point(0, 0);
            this.paramBox02.Name = "paramBox02";
            this.paramBox02.Size = new System.Drawing.Size(10, 20);
            this.paramBox02.Visible = false;
            // 
            // paramBox03
            // 
            this.structuresExtender.SetAttributeName(this.paramBox03, "PointPos38");
            this.structuresExtender.SetAttributeTypeName(this.paramBox03, "String");
            this.structuresExtender.SetBindPropertyName(this.paramBox03, "Text");
            this.paramBox03.Location = new System.Drawing.Point(0, 0);
            this.paramBox03.Name = "paramBox03";
            this.paramBox03.Size = new System.Drawing.Size(10, 20);
            this.paramBox03.Visible = false;
            // 
            // paramBox04
            // 
            this.structuresExtender.SetAttributeName(this.paramBox04, "PointPos37");
            this.structuresExtender.SetAttributeTypeName(this.paramBox04, "String");
            this.structuresExtender.SetBindPropertyName(this.paramBox04, "Text");
            this.paramBox04.Location = new System.Drawing.Point(0, 0);
            this.paramBox04.Name = "paramBox04";
            this.paramBox04.Size = new System.Drawing.Size(10, 20);
            this.paramBox04.Visible = false;
            // 
            // paramBox05
            // 
            this.structuresExtender.SetAttributeName(this.paramBox05, "PointPos36");
            this.structuresExtender.SetAttributeTypeName(this.paramBox05, "String");
            this.structuresExtender.SetBindPropertyName(this.paramBox05, "Text");
            this.paramBox05.Location = new System.Drawing.Point(0, 0);
            this.paramBox05.Name = "paramBox05";
            this.paramBox05.Size = new System.Drawing.Size(10, 20);
            this.paramBox05.Visible = false;
            // 
            // paramBox06
            // 
            this.structuresExtender.SetAttributeName(this.paramBox06, "PointPos35");
            this.structuresExtender.SetAttributeTypeName(this.paramBox06, "String");
            this.structuresExtender.SetBindPropertyName(this.paramBox06, "Text");
            this.paramBox06.Location = new System.Drawing.Point(0, 0);
            this.paramBox06.Name = "paramBox06";
            this.paramBox06.Size = new System.Drawing.Size(10, 20);
            this.paramBox06.Visible = false;
            // 
            // paramBox07
            // 
            this.structuresExtender.SetAttributeName(this.paramBox07, "PointPos34");
            this.structuresExtender.SetAttributeTypeName(this.paramBox07, "String");
            this.structuresExtender.SetBindPropertyName(this.paramBox07, "Text");
            this.paramBox07.Location = new System.Drawing.Point(0, 0);
            this.paramBox07.Name = "paramBox07";
            this.paramBox07.Size = new System.Drawing.Size(10, 20);
            this.paramBox07.Visible = false;
            // 
            // paramBox08
            // 
            this.structuresExtender.SetAttributeName(this.paramBox08, "PointPos33");
            this.structuresExtender.SetAttributeTypeName(this.paramBox08, "String");
            this.structuresExtender.SetBindPropertyName(this.paramBox08, "Text");
            this.paramBox08.Location = new System.Drawing.Point(0, 0);
            this.paramBox08.Name = "paramBox08";
            this.paramBox08.Size = new System.Drawing.Size(10, 20);
            this.paramBox08.Visible = false;
            // 
            // paramBox09
            // 
            this.structuresExtender.SetAttributeName(this.paramBox09, "PointPos32");
            this.structuresExtender.SetAttributeTypeName(this.paramBox09, "String");
            this.structuresExtender.SetBindPropertyName(this.paramBox09, "Text");
            this.paramBox09.Location = new System.Drawing.Point(0, 0);
            this.paramBox09.Name = "paramBox09";
            this.paramBox09.Size = new System.Drawing.Size(10, 20);
            this.paramBox09.Visible = false;
            // 
            // paramBox10
            // 
            this.structuresExtender.SetAttributeName(this.paramBox10, "PointPos31");
            this.structuresExtender.SetAttributeTypeName(this.paramBox10, "String");
            this.structuresExtender.SetBindPropertyName(this.paramBox10, "Text");
            this.paramBox10.Location = new System.Drawing.Point(0, 0);
            this.paramBox10.Name = "paramBox10";
            this.paramBox10.Size = new System.Drawing.Size(10, 20);
            this.paramBox10.Visible = false;
            // 
            // paramBox11
            // 
            this.structuresExtender.SetAttributeName(this.paramBox11, "PointPos30");
            this.structuresExtender.SetAttributeTypeName(this.paramBox11, "String");
            this.structuresExtender.SetBindPropertyName(this.paramBox11, "Text");
            this.paramBox11.Location = new System.Drawing.Point(0, 0);
            this.paramBox11.Name = "paramBox11";
            this.paramBox11.Size = new System.Drawing.Size(10, 20);
            this.paramBox11.Visible = false;
            // 
            // paramBox12
            // 
            this.structuresExtender.SetAttributeName(this.paramBox12, "PointPos29");
            this.structuresExtender.SetAttributeTypeName(this.paramBox12, "String");
            this.structuresExtender.SetBindPropertyName(this.paramBox12, "Text");
            this.paramBox12.Location = new System.Drawing.Point(0, 0);
            this.paramBox12.Name = "paramBox12";
            this.paramBox12.Size = new System.Drawing.Size(10, 20);
            this.paramBox12.Visible = false;
            // 
            // paramBox13
            // 
            this.structuresExtender.SetAttributeName(this.paramBox13, "PointPos28");
            this.structuresExtender.SetAttributeTypeName(this.paramBox13, "String");
            this.structuresExtender.SetBindPropertyName(this.paramBox13, "Text");
            this.paramBox13.Location = new System.Drawing.Point(0, 0);
            this.paramBox13.Name = "paramBox13";
            this.paramBox13.Size = new System.Drawing.Size(10, 20);
            this.paramBox13.Visible = false;
            // 
            // paramBox14
            // 
            this.structuresExtender.SetAttributeName(this.paramBox14, "PointPos27");
            this.structuresExtender.SetAttributeTypeName(this.paramBox14, "String");
            this.structuresExtender.SetBindPropertyName(this.paramBox14, "Text");
            this.paramBox14.Location = new System.Drawing.Point(0, 0);
            this.paramBox14.Name = "paramBox14";
            this.paramBox14.Size = new System.Drawing.Size(10, 20);
            this.paramBox14.Visible = false;
            // 
            // paramBox15
            // 
            this.structuresExtender.SetAttributeName(this.paramBox15, "PointPos26");
            this.structuresExtender.SetAttributeTypeName(this.paramBox15, "String");
            this.structuresExtender.SetBindPropertyName(this.paramBox15, "Text");
            this.paramBox15.Location = new System.Drawing.Point(0, 0);
            this.paramBox15.Name = "paramBox15";
            this.paramBox15.Size = new System.Drawing.Size(10, 20);
            this.paramBox15.Visible = false;
            // 
            // paramBox16
            // 
            this.structuresExtender.SetAttributeName(this.paramBox16, "PointPos25");
            this.structuresExtender.SetAttributeTypeName(this.paramBox16, "String");
            this.structuresExtender.SetBindPropertyName(this.paramBox16, "Text");
            this.paramBox16.Location = new System.Drawing.Point(0, 0);
            this.paramBox16.Name = "paramBox16";
            this.paramBox16.Size = new System.Drawing.Size(10, 20);
            this.paramBox16.Visible = false;
            // 
            // paramBox17
            // 
            this.structuresExtender.SetAttributeName(this.paramBox17, "PointPos24");
            this.structuresExtender.SetAttributeTypeName(this.paramBox17, "String");
            this.structuresExtender.SetBindPropertyName(this.paramBox17, "Text");
            this.paramBox17.Location = new System.Drawing.Point(0, 0);
            this.paramBox17.Name = "paramBox17";
            this.paramBox17.Size = new System.Drawing.Size(10, 20);
            this.paramBox17.Visible = false;
            // 
            // paramBox18
            // 
            this.structuresExtender.SetAttributeName(this.paramBox18, "PointPos23");
            this.structuresExtender.SetAttributeTypeName(this.paramBox18, "String");
            this.structuresExtender.SetBindPropertyName(this.paramBox18, "Text");
            this.paramBox18.Location = new System.Drawing.Point(0, 0);
            this.paramBox18.Name = "paramBox18";
            this.paramBox18.Size = new System.Drawing.Size(10, 20);
            this.paramBox18.Visible = false;
            // 
            // paramBox19
            // 
            this.structuresExtender.SetAttributeName(this.paramBox19, "PointPos22");
            this.structuresExtender.SetAttributeTypeName(this.paramBox19, "String");
            this.structuresExtender.SetBindPropertyName(this.paramBox19, "Text");
            this.paramBox19.Location = new System.Drawing.Point(0, 0);
            this.paramBox19.Name = "paramBox19";
            this.paramBox19.Size = new System.Drawing.Size(10, 20);
            this.paramBox19.Visible = false;
            // 
            // paramBox20
            // 
            this.structuresExtender.SetAttributeName(this.paramBox20, "PointPos21");
            this.structuresExtender.SetAttributeTypeName(this.paramBox20, "String");
            this.structuresExtender.SetBindPropertyName(this.paramBox20, "Text");
            this.paramBox20.Location = new System.Drawing.Point(0, 0);
            this.paramBox20.Name = "paramBox20";
            this.paramBox20.Size = new System.Drawing.Size(10, 20);
            this.paramBox20.Visible = false;
            // 
            // paramBox21
            // 
            this.structuresExtender.SetAttributeName(this.paramBox21, "PointPos60");
            this.structuresExtender.SetAttributeTypeName(this.paramBox21, "String");
            this.structuresExtender.SetBindPropertyName(this.paramBox21, "Text");
            this.paramBox21.Location = new System.Drawing.Point(0, 0);
            this.paramBox21.Name = "paramBox21";
            this.paramBox21.Size = new System.Drawing.Size(10, 20);
            this.paramBox21.Visible = false;
            // 
            // paramBox22
            // 
            this.structuresExtender.SetAttributeName(this.paramBox22, "PointPos59");
            this.structuresExtender.SetAttributeTypeName(this.paramBox22, "String");
            this.structuresExtender.SetBindPropertyName(this.paramBox22, "Text");
            this.paramBox22.Location = new System.Drawing.Point(0, 0);
            this.paramBox22.Name = "paramBox22";
            this.paramBox22.Size = new System.Drawing.Size(10, 20);
            this.paramBox22.Visible = false;
            // 
            // paramBox23
            // 
            this.structuresExtender.SetAttributeName(this.paramBox23, "PointPos58");
            this.structuresExtender.SetAttributeTypeName(this.paramBox23, "String");
            this.structuresExtender.SetBindPropertyName(this.paramBox23, "Text");
            this.paramBox23.Location = new System.Drawing.Point(0, 0);
            this.paramBox23.Name = "paramBox23";
            this.paramBox23.Size = new System.Drawing.Size(10, 20);
            this.paramBox23.Visible = false;
            // 
            // paramBox24
            // 
            this.structuresExtender.SetAttributeName(this.paramBox24, "PointPos57");
            this.structuresExtender.SetAttributeTypeName(this.paramBox24, "String");
            this.structuresExtender.SetBindPropertyName(this.paramBox24, "Text");
            this.paramBox24.Location = new System.Drawing.Point(0, 0);
            this.paramBox24.Name = "paramBox24";
            this.paramBox24.Size = new System.Drawing.Size(10, 20);
            this.paramBox24.Visible = false;
            // 
            // paramBox25
            // 
            this.structuresExtender.SetAttributeName(this.paramBox25, "PointPos56");
            this.structuresExtender.SetAttributeTypeName(this.paramBox25, "String");
            this.structuresExtender.SetBindPropertyName(this.paramBox25, "Text");
            this.paramBox25.Location = new System.Drawing.Point(0, 0);
            this.paramBox25.Name = "paramBox25";
            this.paramBox25.Size = new System.Drawing.Size(10, 20);
            this.paramBox25.Visible = false;
            // 
            // paramBox26
            // 
            this.structuresExtender.SetAttributeName(this.paramBox26, "PointPos55");
            this.structuresExtender.SetAttributeTypeName(this.paramBox26, "String");
            this.structuresExtender.SetBindPropertyName(this.paramBox26, "Text");
            this.paramBox26.Location = new System.Drawing.Point(0, 0);
            this.paramBox26.Name = "paramBox26";
            this.paramBox26.Size = new System.Drawing.Size(10, 20);
            this.paramBox26.Visible = false;
            // 
            // paramBox27
            // 
            this.structuresExtender.SetAttributeName(this.paramBox27, "PointPos54");
            this.structuresExtender.SetAttributeTypeName(this.paramBox27, "String");
            this.structuresExtender.SetBindPropertyName(this.paramBox27, "Text");
            this.paramBox27.Location = new System.Drawing.Point(0, 0);
            this.paramBox27.Name = "paramBox27";
            this.paramBox27.Size = new System.Drawing.Size(10, 20);
            this.paramBox27.Visible = false;
            // 
            // paramBox28
            // 
            this.structuresExtender.SetAttributeName(this.paramBox28, "PointPos53");
            this.structuresExtender.SetAttributeTypeName(this.paramBox28, "String");
            this.structuresExtender.SetBindPropertyName(this.paramBox28, "Text");
            this.paramBox28.Location = new System.Drawing.Point(0, 0);
            this.paramBox28.Name = "paramBox28";
            this.paramBox28.Size = new System.Drawing.Size(10, 20);
            this.paramBox28.Visible = false;
            // 
            // paramBox29
            // 
            this.structuresExtender.SetAttributeName(this.paramBox29, "PointPos52");
            this.structuresExtender.SetAttributeTypeName(this.paramBox29, "String");
            this.structuresExtender.SetBindPropertyName(this.paramBox29, "Text");
            this.paramBox29.Location = new System.Drawing.Point(0, 0);
            this.paramBox29.Name = "paramBox29";
            this.paramBox29.Size = new System.Drawing.Size(10, 20);
            this.paramBox29.Visible = false;
            // 
            // paramBox30
            // 
            this.structuresExtender.SetAttributeName(this.paramBox30, "PointPos51");
            this.structuresExtender.SetAttributeTypeName(this.paramBox30, "String");
            this.structuresExtender.SetBindPropertyName(this.paramBox30, "Text");
            this.paramBox30.Location = new System.Drawing.Point(0, 0);
            this.paramBox30.Name = "paramBox30";
            this.paramBox30.Size = new System.Drawing.Size(10, 20);
            this.paramBox30.Visible = false;
            // 
            // paramBox31
            // 
            this.structuresExtender.SetAttributeName(this.paramBox31, "PointPos50");
            this.structuresExtender.SetAttributeTypeName(this.paramBox31, "String");
            this.structuresExtender.SetBindPropertyName(this.paramBox31, "Text");
            this.paramBox31.Location = new System.Drawing.Point(0, 0);
            this.paramBox31.Name = "paramBox31";
            this.paramBox31.Size = new System.Drawing.Size(10, 20);
            this.paramBox31.Visible = false;
            // 
            // paramBox32
            // 
            this.structuresExtender.SetAttributeName(this.paramBox32, "PointPos49");
            this.structuresExtender.SetAttributeTypeName(this.paramBox32, "String");
            this.structuresExtender.SetBindPropertyName(this.paramBox32, "Text");
            this.paramBox32.Location = new System.Drawing.Point(0, 0);
            this.paramBox32.Name = "paramBox32";
            this.paramBox32.Size = new System.Drawing.Size(10, 20);
            this.paramBox32.Visible = false;
            // 
            // paramBox33
            // 
            this.structuresExtender.SetAttributeName(this.paramBox33, "PointPos48");
            this.structuresExtender.SetAttributeTypeName(this.paramBox33, "String");
            this.structuresExtender.SetBindPropertyName(this.paramBox33, "Text");
            this.paramBox33.Location = new System.Drawing.Point(0, 0);
            this.paramBox33.Name = "paramBox33";
            this.paramBox33.Size = new System.Drawing.Size(10, 20);
            this.paramBox33.Visible = false;
            // 
            // paramBox34
            // 
            this.structuresExtender.SetAttributeName(this.paramBox34, "PointPos47");
            this.structuresExtender.SetAttributeTypeName(this.paramBox34, "String");
            this.structuresExtender.SetBindPropertyName(this.paramBox34, "Text");
            this.paramBox34.Location = new System.Drawing.Point(0, 0);
            this.paramBox34.Name = "paramBox34";
            this.paramBox34.Size = new System.Drawing.Size(10, 20);
            this.paramBox34.Visible = false;
            // 
            // paramBox35
            // 
            this.structuresExtender.SetAttributeName(this.paramBox35, "PointPos46");
            this.structuresExtender.SetAttributeTypeName(this.paramBox35, "String");
            this.structuresExtender.SetBindPropertyName(this.paramBox35, "Text");
            this.paramBox35.Location = new System.Drawing.Point(0, 0);
            this.paramBox35.Name = "paramBox35";
            this.paramBox35.Size = new System.Drawing.Size(10, 20);
            this.paramBox35.Visible = false;
            // 
            // paramBox36
            // 
            this.structuresExtender.SetAttributeName(this.paramBox36, "PointPos45");
            this.structuresExtender.SetAttributeTypeName(this.paramBox36, "String");
            this.structuresExtender.SetBindPropertyName(this.paramBox36, "Text");
            this.paramBox36.Location = new System.Drawing.Point(0, 0);
            this.paramBox36.Name = "paramBox36";
            this.paramBox36.Size = new System.Drawing.Size(10, 20);
            this.paramBox36.Visible = false;
            // 
            // paramBox37
            // 
            this.structuresExtender.SetAttributeName(this.paramBox37, "PointPos44");
            this.structuresExtender.SetAttributeTypeName(this.paramBox37, "String");
            this.structuresExtender.SetBindPropertyName(this.paramBox37, "Text");
            this.paramBox37.Location = new System.Drawing.Point(0, 0);
            this.paramBox37.Name = "paramBox37";
            this.paramBox37.Size = new System.Drawing.Size(10, 20);
            this.paramBox37.Visible = false;
            // 
            // paramBox38
            // 
            this.structuresExtender.SetAttributeName(this.paramBox38, "PointPos43");
            this.structuresExtender.SetAttributeTypeName(this.paramBox38, "String");
            this.structuresExtender.SetBindPropertyName(this.paramBox38, "Text");
            this.paramBox38.Location = new System.Drawing.Point(0, 0);
            this.paramBox38.Name = "paramBox38";
            this.paramBox38.Size = new System.Drawing.Size(10, 20);
            this.paramBox38.Visible = false;
            // 
            // paramBox39
            // 
            this.structuresExtender.SetAttributeName(this.paramBox39, "PointPos42");
            this.structuresExtender.SetAttributeTypeName(this.paramBox39, "String");
            this.structuresExtender.SetBindPropertyName(this.paramBox39, "Text");
            this.paramBox39.Location = new System.Drawing.Point(0, 0);
            this.paramBox39.Name = "paramBox39";
            this.paramBox39.Size = new System.Drawing.Size(10, 20);
            this.paramBox39.Visible = false;
            // 
            // paramBox40
            // 
            this.structuresExtender.SetAttributeName(this.paramBox40, "PointPos41");
            this.structuresExtender.SetAttributeTypeName(this.paramBox40, "String");
            this.structuresExtender.SetBindPropertyName(this.paramBox40, "Text");
            this.paramBox40.Location = new System.Drawing.Point(0, 0);
            this.paramBox40.Name = "paramBox40";
            this.paramBox40.Size = new System.Drawing.Size(10, 20);
            this.paramBox40.Visible = false;
            // 
            // valueBox21
            // 
            this.structuresExtender.SetAttributeName(this.valueBox21, "FieldPos41");
            this.structuresExtender.SetAttributeTypeName(this.valueBox21, "String");
            this.structuresExtender.SetBindPropertyName(this.valueBox21, "Text");
            this.valueBox21.Location = new System.Drawing.Point(0, 0);
            this.valueBox21.Name = "valueBox21";
            this.valueBox21.Size = new System.Drawing.Size(10, 20);
            this.valueBox21.Visible = false;
            // 
            // valueBox22
            // 
            this.structuresExtender.SetAttributeName(this.valueBox22, "FieldPos40");
            this.structuresExtender.SetAttributeTypeName(this.valueBox22, "String");
            this.structuresExtender.SetBindPropertyName(this.valueBox22, "Text");
            this.valueBox22.Location = new System.Drawing.Point(0, 0);
            this.valueBox22.Name = "valueBox22";
            this.valueBox22.Size = new System.Drawing.Size(10, 20);
            this.valueBox22.Visible = false;
            // 
            // valueBox23
            // 
            this.structuresExtender.SetAttributeName(this.valueBox23, "FieldPos39");
            this.structuresExtender.SetAttributeTypeName(this.valueBox23, "String");
            this.structuresExtender.SetBindPropertyName(this.valueBox23, "Text");
            this.valueBox23.Location = new System.Drawing.Point(0, 0);
            this.valueBox23.Name = "valueBox23";
            this.valueBox23.Size = new System.Drawing.Size(10, 20);
            this.valueBox23.Visible = false;
            // 
            // valueBox24
            // 
            this.structuresExtender.SetAttributeName(this.valueBox24, "FieldPos38");
            this.structuresExtender.SetAttributeTypeName(this.valueBox24, "String");
            this.structuresExtender.SetBindPropertyName(this.valueBox24, "Text");
            this.valueBox24.Location = new System.Drawing.Point(0, 0);
            this.valueBox24.Name = "valueBox24";
            this.valueBox24.Size = new System.Drawing.Size(10, 20);
            this.valueBox24.Visible = false;
            // 
            // valueBox25
            // 
            this.structuresExtender.SetAttributeName(this.valueBox25, "FieldPos37");
            this.structuresExtender.SetAttributeTypeName(this.valueBox25, "String");
            this.structuresExtender.SetBindPropertyName(this.valueBox25, "Text");
            this.valueBox25.Location = new System.Drawing.Point(0, 0);
            this.valueBox25.Name = "valueBox25";
            this.valueBox25.Size = new System.Drawing.Size(10, 20);
            this.valueBox25.Visible = false;
            // 
            // valueBox26
            // 
            this.structuresExtender.SetAttributeName(this.valueBox26, "FieldPos36");
            this.structuresExtender.SetAttributeTypeName(this.valueBox26, "String");
            this.structuresExtender.SetBindPropertyName(this.valueBox26, "Text");
            this.valueBox26.Location = new System.Drawing.Point(0, 0);
            this.valueBox26.Name = "valueBox26";
            this.valueBox26.Size = new System.Drawing.Size(10, 20);
            this.valueBox26.Visible = false;
            // 
            // valueBox27
            // 
            this.structuresExtender.SetAttributeName(this.valueBox27, "FieldPos35");
            this.structuresExtender.SetAttributeTypeName(this.valueBox27, "String");
            this.structuresExtender.SetBindPropertyName(this.valueBox27, "Text");
            this.valueBox27.Location = new System.Drawing.Point(0, 0);
            this.valueBox27.Name = "valueBox27";
            this.valueBox27.Size = new System.Drawing.Size(10, 20);
            this.valueBox27.Visible = false;
            // 
            // valueBox28
            // 
            this.structuresExtender.SetAttributeName(this.valueBox28, "FieldPos34");
            this.structuresExtender.SetAttributeTypeName(this.valueBox28, "String");
            this.structuresExtender.SetBindPropertyName(this.valueBox28, "Text");
            this.valueBox28.Location = new System.Drawing.Point(0, 0);
            this.valueBox28.Name = "valueBox28";
            this.valueBox28.Size = new System.Drawing.Size(10, 20);
            this.valueBox28.Visible = false;
            // 
            // valueBox29
            // 
            this.structuresExtender.SetAttributeName(this.valueBox29, "FieldPos33");
            this.structuresExtender.SetAttributeTypeName(this.valueBox29, "String");
            this.structuresExtender.SetBindPropertyName(this.valueBox29, "Text");
            this.valueBox29.Location = new System.Drawing.Point(0, 0);
            this.valueBox29.Name = "valueBox29";
            this.valueBox29.Size = new System.Drawing.Size(10, 20);
            this.valueBox29.Visible = false;
            // 
            // valueBox30
            // 
            this.structuresExtender.SetAttributeName(this.valueBox30, "FieldPos32");
            this.structuresExtender.SetAttributeTypeName(this.valueBox30, "String");
            this.structuresExtender.SetBindPropertyName(this.valueBox30, "Text");
            this.valueBox30.Location = new System.Drawing.Point(0, 0);
            this.valueBox30.Name = "valueBox30";
            this.valueBox30.Size = new System.Drawing.Size(10, 20);
            this.valueBox30.Visible = false;
            // 
            // valueBox31
            // 
            this.structuresExtender.SetAttributeName(this.valueBox31, "FieldPos31");
            this.structuresExtender.SetAttributeTypeName(this.valueBox31, "String");
            this.structuresExtender.SetBindPropertyName(this.valueBox31, "Text");
            this.valueBox31.Location = new System.Drawing.Point(0, 0);
            this.valueBox31.Name = "valueBox31";
            this.valueBox31.Size = new System.Drawing.Size(10, 20);
            this.valueBox31.Visible = false;
            // 
            // valueBox32
            // 
            this.structuresExtender.SetAttributeName(this.valueBox32, "FieldPos30");
            this.structuresExtender.SetAttributeTypeName(this.valueBox32, "String");
            this.structuresExtender.SetBindPropertyName(this.valueBox32, "Text");
            this.valueBox32.Location = new System.Drawing.Point(0, 0);
            this.valueBox32.Name = "valueBox32";
            this.valueBox32.Size = new System.Drawing.Size(10, 20);
            this.valueBox32.Visible = false;
            // 
            // valueBox33
            // 
            this.structuresExtender.SetAttributeName(this.valueBox33, "FieldPos29");
            this.structuresExtender.SetAttributeTypeName(this.valueBox33, "String");
            this.structuresExtender.SetBindPropertyName(this.valueBox33, "Text");
            this.valueBox33.Location = new System.Drawing.Point(0, 0);
            this.valueBox33.Name = "valueBox33";
            this.valueBox33.Size = new System.Drawing.Size(10, 20);
            this.valueBox33.Visible = false;
            // 
            // valueBox34
            // 
            this.structuresExtender.SetAttributeName(this.valueBox34, "FieldPos28");
            this.structuresExtender.SetAttributeTypeName(this.valueBox34, "String");
            this.structuresExtender.SetBindPropertyName(this.valueBox34, "Text");
            this.valueBox34.Location = new System.Drawing.Point(0, 0);
            this.valueBox34.Name = "valueBox34";
            this.valueBox34.Size = new System.Drawing.Size(10, 20);
            this.valueBox34.Visible = false;
            // 
            // valueBox35
            // 
            this.structuresExtender.SetAttributeName(this.valueBox35, "FieldPos27");
            this.structuresExtender.SetAttributeTypeName(this.valueBox35, "String");
            this.structuresExtender.SetBindPropertyName(this.valueBox35, "Text");
            this.valueBox35.Location = new System.Drawing.Point(0, 0);
            this.valueBox35.Name = "valueBox35";
            this.valueBox35.Size = new System.Drawing.Size(10, 20);
            this.valueBox35.Visible = false;
            // 
            // valueBox36
            // 
            this.structuresExtender.SetAttributeName(this.valueBox36, "FieldPos26");
            this.structuresExtender.SetAttributeTypeName(this.valueBox36, "String");
            this.structuresExtender.SetBindPropertyName(this.valueBox36, "Text");
            this.valueBox36.Location = new System.Drawing.Point(0, 0);
            this.valueBox36.Name = "valueBox36";
            this.valueBox36.Size = new System.Drawing.Size(10, 20);
            this.valueBox36.Visible = false;
            // 
            // valueBox37
            // 
            this.structuresExtender.SetAttributeName(this.valueBox37, "FieldPos25");
            this.structuresExtender.SetAttributeTypeName(this.valueBox37, "String");
            this.structuresExtender.SetBindPropertyName(this.valueBox37, "Text");
            this.valueBox37.Location = new System.Drawing.Point(0, 0);
            this.valueBox37.Name = "valueBox37";
            this.valueBox37.Size = new System.Drawing.Size(10, 20);
            this.valueBox37.Visible = false;
            // 
            // valueBox38
            // 
            this.structuresExtender.SetAttributeName(this.valueBox38, "FieldPos24");
            this.structuresExtender.SetAttributeTypeName(this.valueBox38, "String");
            this.structuresExtender.SetBindPropertyName(this.valueBox38, "Text");
            this.valueBox38.Location = new System.Drawing.Point(0, 0);
            this.valueBox38.Name = "valueBox38";
            this.valueBox38.Size = new System.Drawing.Size(10, 20);
            this.valueBox38.Visible = false;
            // 
            // valueBox39
            // 
            this.structuresExtender.SetAttributeName(this.valueBox39, "FieldPos23");
            this.structuresExtender.SetAttributeTypeName(this.valueBox39, "String");
            this.structuresExtender.SetBindPropertyName(this.valueBox39, "Text");
            this.valueBox39.Location = new System.Drawing.Point(0, 0);
            this.valueBox39.Name = "valueBox39";
            this.valueBox39.Size = new System.Drawing.Size(10, 20);
            this.valueBox39.Visible = false;
            // 
            // valueBox40
            // 
            this.structuresExtender.SetAttributeName(this.valueBox40, "FieldPos22");
            this.structuresExtender.SetAttributeTypeName(this.valueBox40, "String");
            this.structuresExtender.SetBindPropertyName(this.valueBox40, "Text");
            this.valueBox40.Location = new System.Drawing.Point(0, 0);
            this.valueBox40.Name = "valueBox40";
            this.valueBox40.Size = new System.Drawing.Size(10, 20);
            this.valueBox40.Visible = false;
            // 
            // valueBox41
            // 
            this.structuresExtender.SetAttributeName(this.valueBox41, "FieldPos21");
            this.structuresExtender.SetAttributeTypeName(this.valueBox41, "String");
            this.structuresExtender.SetBindPropertyName(this.valueBox41, "Text");
            this.valueBox41.Location = new System.Drawing.Point(0, 0);
            this.valueBox41.Name = "valueBox41";
            this.valueBox41.Size = new System.Drawing.Size(10, 20);
            this.valueBox41.Visible = false;
            // 
            // valueBox42
            // 
            this.structuresExtender.SetAttributeName(this.valueBox42, "FieldPos20");
            this.structuresExtender.SetAttributeTypeName(this.valueBox42, "String");
            this.structuresExtender.SetBindPropertyName(this.valueBox42, "Text");
            this.valueBox42.Location = new System.Drawing.Point(0, 0);
            this.valueBox42.Name = "valueBox42";
            this.valueBox42.Size = new System.Drawing.Size(10, 20);
            this.valueBox42.Visible = false;
            // 
            // valueBox43
            // 
            this.structuresExtender.SetAttributeName(this.valueBox43, "FieldPos19");
            this.structuresExtender.SetAttributeTypeName(this.valueBox43, "String");
            this.structuresExtender.SetBindPropertyName(this.valueBox43, "Text");
            this.valueBox43.Location = new System.Drawing.Point(0, 0);
            this.valueBox43.Name = "valueBox43";
            this.valueBox43.Size = new System.Drawing.Size(10, 20);
            this.valueBox43.Visible = false;
            // 
            // valueBox44
            // 
            this.structuresExtender.SetAttributeName(this.valueBox44, "FieldPos18");
            this.structuresExtender.SetAttributeTypeName(this.valueBox44, "String");
            this.structuresExtender.SetBindPropertyName(this.valueBox44, "Text");
            this.valueBox44.Location = new System.Drawing.Point(0, 0);
            this.valueBox44.Name = "valueBox44";
            this.valueBox44.Size = new System.Drawing.Size(10, 20);
            this.valueBox44.Visible = false;
            // 
            // valueBox45
            // 
            this.structuresExtender.SetAttributeName(this.valueBox45, "FieldPos17");
            this.structuresExtender.SetAttributeTypeName(this.valueBox45, "String");
            this.structuresExtender.SetBindPropertyName(this.valueBox45, "Text");
            this.valueBox45.Location = new System.Drawing.Point(0, 0);
            this.valueBox45.Name = "valueBox45";
            this.valueBox45.Size = new System.Drawing.Size(10, 20);
            this.valueBox45.Visible = false;
            // 
            // valueBox46
            // 
            this.structuresExtender.SetAttributeName(this.valueBox46, "FieldPos16");
            this.structuresExtender.SetAttributeTypeName(this.valueBox46, "String");
            this.structuresExtender.SetBindPropertyName(this.valueBox46, "Text");
            this.valueBox46.Location = new System.Drawing.Point(0, 0);
            this.valueBox46.Name = "valueBox46";
            this.valueBox46.Size = new System.Drawing.Size(10, 20);
            this.valueBox46.Visible = false;
            // 
            // valueBox47
            // 
            this.structuresExtender.SetAttributeName(this.valueBox47, "FieldPos15");
            this.structuresExtender.SetAttributeTypeName(this.valueBox47, "String");
            this.structuresExtender.SetBindPropertyName(this.valueBox47, "Text");
            this.valueBox47.Location = new System.Drawing.Point(0, 0);
            this.valueBox47.Name = "valueBox47";
            this.valueBox47.Size = new System.Drawing.Size(10, 20);
            this.valueBox47.Visible = false;
            // 
            // valueBox48
            // 
            this.structuresExtender.SetAttributeName(this.valueBox48, "FieldPos14");
            this.structuresExtender.SetAttributeTypeName(this.valueBox48, "String");
            this.structuresExtender.SetBindPropertyName(this.valueBox48, "Text");
            this.valueBox48.Location = new System.Drawing.Point(0, 0);
            this.valueBox48.Name = "valueBox48";
            this.valueBox48.Size = new System.Drawing.Size(10, 20);
            this.valueBox48.Visible = false;
            // 
            // valueBox49
            // 
            this.structuresExtender.SetAttributeName(this.valueBox49, "FieldPos13");
            this.structuresExtender.SetAttributeTypeName(this.valueBox49, "String");
            this.structuresExtender.SetBindPropertyName(this.valueBox49, "Text");
            this.valueBox49.Location = new System.Drawing.Point(0, 0);
            this.valueBox49.Name = "valueBox49";
            this.valueBox49.Size = new System.Drawing.Size(10, 20);
            this.valueBox49.Visible = false;
            // 
            // valueBox50
            // 
            this.structuresExtender.SetAttributeName(this.valueBox50, "FieldPos12");
            this.structuresExtender.SetAttributeTypeName(this.valueBox50, "String");
            this.structuresExtender.SetBindPropertyName(this.valueBox50, "Text");
            this.valueBox50.Location = new System.Drawing.Point(0, 0);
            this.valueBox50.Name = "valueBox50";
            this.valueBox50.Size = new System.Drawing.Size(10, 20);
            this.valueBox50.Visible = false;
            // 
            // valueBox51
            // 
            this.structuresExtender.SetAttributeName(this.valueBox51, "FieldPos11");
            this.structuresExtender.SetAttributeTypeName(this.valueBox51, "String");
            this.structuresExtender.SetBindPropertyName(this.valueBox51, "Text");
            this.valueBox51.Location = new System.Drawing.Point(0, 0);
            this.valueBox51.Name = "valueBox51";
            this.valueBox51.Size = new System.Drawing.Size(10, 20);
            this.valueBox51.Visible = false;
            // 
            // valueBox52
            // 
            this.structuresExtender.SetAttributeName(this.valueBox52, "FieldPos10");
            this.structuresExtender.SetAttributeTypeName(this.valueBox52, "String");
            this.structuresExtender.SetBindPropertyName(this.valueBox52, "Text");
            this.valueBox52.Location = new System.Drawing.Point(0, 0);
            this.valueBox52.Name = "valueBox52";
            this.valueBox52.Size = new System.Drawing.Size(10, 20);
            this.valueBox52.Visible = false;
            // 
            // valueBox53
            // 
            this.structuresExtender.SetAttributeName(this.valueBox53, "FieldPos9");
            this.structuresExtender.SetAttributeTypeName(this.valueBox53, "String");
            this.structuresExtender.SetBindPropertyName(this.valueBox53, "Text");
            this.valueBox53.Location = new System.Drawing.Point(0, 0);
            this.valueBox53.Name = "valueBox53";
            this.valueBox53.Size = new System.Drawing.Size(10, 20);
            this.valueBox53.Visible = false;
            // 
            // valueBox54
            // 
            this.structuresExtender.SetAttributeName(this.valueBox54, "FieldPos8");
            this.structuresExtender.SetAttributeTypeName(this.valueBox54, "String");
            this.structuresExtender.SetBindPropertyName(this.valueBox54, "Text");
            this.valueBox54.Location = new System.Drawing.Point(0, 0);
            this.valueBox54.Name = "valueBox54";
            this.valueBox54.Size = new System.Drawing.Size(10, 20);
            this.valueBox54.Visible = false;
            // 
            // valueBox55
            // 
            this.structuresExtender.SetAttributeName(this.valueBox55, "FieldPos7");
            this.structuresExtender.SetAttributeTypeName(this.valueBox55, "String");
            this.structuresExtender.SetBindPropertyName(this.valueBox55, "Text");
            this.valueBox55.Location = new System.Drawing.Point(0, 0);
            this.valueBox55.Name = "valueBox55";
            this.valueBox55.Size = new System.Drawing.Size(10, 20);
            this.valueBox55.Visible = false;
            // 
            // valueBox56
            // 
            this.structuresExtender.SetAttributeName(this.valueBox56, "FieldPos6");
            this.structuresExtender.SetAttributeTypeName(this.valueBox56, "String");
            this.structuresExtender.SetBindPropertyName(this.valueBox56, "Text");
            this.valueBox56.Location = new System.Drawing.Point(0, 0);
            this.valueBox56.Name = "valueBox56";
            this.valueBox56.Size = new System.Drawing.Size(10, 20);
            this.valueBox56.Visible = false;
            // 
            // valueBox57
            // 
            this.structuresExtender.SetAttributeName(this.valueBox57, "FieldPos5");
            this.structuresExtender.SetAttributeTypeName(this.valueBox57, "String");
            this.structuresExtender.SetBindPropertyName(this.valueBox57, "Text");
            this.valueBox57.Location = new System.Drawing.Point(0, 0);
            this.valueBox57.Name = "valueBox57";
            this.valueBox57.Size = new System.Drawing.Size(10, 20);
            this.valueBox57.Visible = false;
            // 
            // valueBox58
            // 
            this.structuresExtender.SetAttributeName(this.valueBox58, "FieldPos4");
            this.structuresExtender.SetAttributeTypeName(this.valueBox58, "String");
            this.structuresExtender.SetBindPropertyName(this.valueBox58, "Text");
            this.valueBox58.Location = new System.Drawing.Point(0, 0);
            this.valueBox58.Name = "valueBox58";
            this.valueBox58.Size = new System.Drawing.Size(10, 20);
            this.valueBox58.Visible = false;
            // 
            // valueBox59
            // 
            this.structuresExtender.SetAttributeName(this.valueBox59, "FieldPos3");
            this.structuresExtender.SetAttributeTypeName(this.valueBox59, "String");
            this.structuresExtender.SetBindPropertyName(this.valueBox59, "Text");
            this.valueBox59.Location = new System.Drawing.Point(0, 0);
            this.valueBox59.Name = "valueBox59";
            this.valueBox59.Size = new System.Drawing.Size(10, 20);
            this.valueBox59.Visible = false;
            // 
            // valueBox60
            // 
            this.structuresExtender.SetAttributeName(this.valueBox60, "FieldPos2");
            this.structuresExtender.SetAttributeTypeName(this.valueBox60, "String");
            this.structuresExtender.SetBindPropertyName(this.valueBox60, "Text");
            this.valueBox60.Location = new System.Drawing.Point(0, 0);
            this.valueBox60.Name = "valueBox60";
            this.valueBox60.Size = new System.Drawing.Size(10, 20);
            this.valueBox60.Visible = false;
            // 
            // valueBox61
            // 
            this.structuresExtender.SetAttributeName(this.valueBox61, "FieldPos1");
            this.structuresExtender.SetAttributeTypeName(this.valueBox61, "String");
            this.structuresExtender.SetBindPropertyName(this.valueBox61, "Text");
            this.valueBox61.Location = new System.Drawing.Point(0, 0);
            this.valueBox61.Name = "valueBox61";
            this.valueBox61.Size = new System.Drawing.Size(10, 20);
            this.valueBox61.Visible = false;
            // 
            // valueBox62
            // 
            this.structuresExtender.SetAttributeName(this.valueBox62, "PeakPos7");
            this.structuresExtender.SetAttributeTypeName(this.valueBox62, "String");
            this.structuresExtender.SetBindPropertyName(this.valueBox62, "Text");
            this.valueBox62.Location = new System.Drawing.Point(0, 0);
            this.valueBox62.Name = "valueBox62";
            this.valueBox62.Size = new System.Drawing.Size(10, 20);
            this.valueBox62.Visible = false;
            // 
            // valueBox63
            // 
            this.structuresExtender.SetAttributeName(this.valueBox63, "PeakPos6");
            this.structuresExtender.SetAttributeTypeName(this.valueBox63, "String");
            this.structuresExtender.SetBindPropertyName(this.valueBox63, "Text");
            this.valueBox63.Location = new System.Drawing.Point(0, 0);
            this.valueBox63.Name = "valueBox63";
            this.valueBox63.Size = new System.Drawing.Size(10, 20);
            this.valueBox63.Visible = false;
            // 
            // valueBox64
            // 
            this.structuresExtender.SetAttributeName(this.valueBox64, "PeakPos5");
            this.structuresExtender.SetAttributeTypeName(this.valueBox64, "String");
            this.structuresExtender.SetBindPropertyName(this.valueBox64, "Text");
            this.valueBox64.Location = new System.Drawing.Point(0, 0);
            this.valueBox64.Name = "valueBox64";
            this.valueBox64.Size = new System.Drawing.Size(10, 20);
            this.valueBox64.Visible = false;
            // 
            // valueBox65
            // 
            this.structuresExtender.SetAttributeName(this.valueBox65, "PeakPos4");
            this.structuresExtender.SetAttributeTypeName(this.valueBox65, "String");
            this.structuresExtender.SetBindPropertyName(this.valueBox65, "Text");
            this.valueBox65.Location = new System.Drawing.Point(0, 0);
            this.valueBox65.Name = "valueBox65";
            this.valueBox65.Size = new System.Drawing.Size(10, 20);
            this.valueBox65.Visible = false;
            // 
            // valueBox66
            // 
            this.structuresExtender.SetAttributeName(this.valueBox66, "PeakPos3");
            this.structuresExtender.SetAttributeTypeName(this.valueBox66, "String");
            this.structuresExtender.SetBindPropertyName(this.valueBox66, "Text");
            this.valueBox66.Location = new System.Drawing.Point(0, 0);
            this.valueBox66.Name = "valueBox66";
            this.valueBox66.Size = new System.Drawing.Size(10, 20);
            this.valueBox66.Visible = false;
            // 
            // valueBox67
            // 
            this.structuresExtender.SetAttributeName(this.valueBox67, "PeakPos2");
            this.structuresExtender.SetAttributeTypeName(this.valueBox67, "String");
            this.structuresExtender.SetBindPropertyName(this.valueBox67, "Text");
            this.valueBox67.Location = new System.Drawing.Point(0, 0);
            this.valueBox67.Name = "valueBox67";
            this.valueBox67.Size = new System.Drawing.Size(10, 20);
            this.valueBox67.Visible = false;
            // 
            // valueBox68
            // 
            this.structuresExtender.SetAttributeName(this.valueBox68, "PeakPos1");
            this.structuresExtender.SetAttributeTypeName(this.valueBox68, "String");
            this.structuresExtender.SetBindPropertyName(this.valueBox68, "Text");
            this.valueBox68.Location = new System.Drawing.Point(0, 0);
            this.valueBox68.Name = "valueBox68";
            this.valueBox68.Size = new System.Drawing.Size(10, 20);
            this.valueBox68.Visible = false;
            // 
            // statusTextBox
            // 
            this.structuresExtender.SetAttributeName(this.statusTextBox, "SecondLevelSides");
            this.structuresExtender.SetAttributeTypeName(this.statusTextBox, "String");
            this.structuresExtender.SetBindPropertyName(this.statusTextBox, "Text");
            this.statusTextBox.Location = new System.Drawing.Point(0, 0);
            this.statusTextBox.Name = "statusTextBox";
            this.statusTextBox.Size = new System.Drawing.Size(10, 20);
            this.statusTextBox.Visible = false;
            this.drawingSplit.Panel1.Controls.Add(this.cornerImage01);
            this.drawingSplit.Panel1.Controls.Add(this.cornerImage02);
            this.drawingSplit.Panel1.Controls.Add(this.cornerImage03);
            this.drawingSplit.Panel1.Controls.Add(this.cornerImage04);
            this.drawingSplit.Panel1.Controls.Add(this.cornerImage05);
            this.drawingSplit.Panel1.Controls.Add(this.cornerImage06);
            this.drawingSplit.Panel1.Controls.Add(this.cornerImage07);
            this.drawingSplit.Panel1.Controls.Add(this.cornerImage08);
            this.drawingSplit.Panel1.Controls.Add(this.cornerImage09);
            this.drawingSplit.Panel1.Controls.Add(this.cornerImage10);
            this.drawingSplit.Panel1.Controls.Add(this.cornerImage11);
            this.drawingSplit.Panel1.Controls.Add(this.cornerImage12);
            this.drawingSplit.Panel1.Controls.Add(this.cornerImage13);
            this.drawingSplit.Panel1.Controls.Add(this.cornerImage14);
            this.drawingSplit.Panel1.Controls.Add(this.cornerImage15);
            this.drawingSplit.Panel1.Controls.Add(this.cornerImage16);
            this.drawingSplit.Panel1.Controls.Add(this.cornerImage17);
            this.drawingSplit.Panel1.Controls.Add(this.cornerImage18);
            this.drawingSplit.Panel1.Controls.Add(this.cornerImage19);
            this.drawingSplit.Panel1.Controls.Add(this.cornerImage20);
            this.drawingSplit.Panel1.Controls.Add(this.contourEditBox01);
            this.drawingSplit.Panel1.Controls.Add(this.contourEditBox02);
            this.drawingSplit.Panel1.Controls.Add(this.contourEditBox03);
            this.drawingSplit.Panel1.Controls.Add(this.contourEditBox04);
            this.drawingSplit.Panel1.Controls.Add(this.contourEditBox05);
            this.drawingSplit.Panel1.Controls.Add(this.contourEditBox06);
            this.drawingSplit.Panel1.Controls.Add(this.contourEditBox07);
            this.drawingSplit.Panel1.Controls.Add(this.contourEditBox08);
            this.drawingSplit.Panel1.Controls.Add(this.contourEditBox09);
            this.drawingSplit.Panel1.Controls.Add(this.contourEditBox10);
            this.drawingSplit.Panel1.Controls.Add(this.contourEditBox11);
            this.drawingSplit.Panel1.Controls.Add(this.contourEditBox12);
            this.drawingSplit.Panel1.Controls.Add(this.contourEditBox13);
            this.drawingSplit.Panel1.Controls.Add(this.contourEditBox14);
            this.drawingSplit.Panel1.Controls.Add(this.contourEditBox15);
            this.drawingSplit.Panel1.Controls.Add(this.contourEditBox16);
            this.drawingSplit.Panel1.Controls.Add(this.contourEditBox17);
            this.drawingSplit.Panel1.Controls.Add(this.contourEditBox18);
            this.drawingSplit.Panel1.Controls.Add(this.contourEditBox19);
            this.drawingSplit.Panel1.Controls.Add(this.contourEditBox20);
            this.drawingSplit.Panel1.Controls.Add(this.fieldTypeBox21);
            this.drawingSplit.Panel1.Controls.Add(this.fieldTypeBox22);
            this.drawingSplit.Panel1.Controls.Add(this.fieldTypeBox23);
            this.drawingSplit.Panel1.Controls.Add(this.fieldTypeBox24);
            this.drawingSplit.Panel1.Controls.Add(this.fieldTypeBox25);
            this.drawingSplit.Panel1.Controls.Add(this.fieldTypeBox26);
            this.drawingSplit.Panel1.Controls.Add(this.fieldTypeBox27);
            this.drawingSplit.Panel1.Controls.Add(this.fieldTypeBox28);
            this.drawingSplit.Panel1.Controls.Add(this.fieldTypeBox29);
            this.drawingSplit.Panel1.Controls.Add(this.fieldTypeBox30);
            this.drawingSplit.Panel1.Controls.Add(this.fieldTypeBox31);
            this.drawingSplit.Panel1.Controls.Add(this.fieldTypeBox32);
            this.drawingSplit.Panel1.Controls.Add(this.fieldTypeBox33);
            this.drawingSplit.Panel1.Controls.Add(this.fieldTypeBox34);
            this.drawingSplit.Panel1.Controls.Add(this.fieldTypeBox35);
            this.drawingSplit.Panel1.Controls.Add(this.fieldTypeBox36);
            this.drawingSplit.Panel1.Controls.Add(this.fieldTypeBox37);
            this.drawingSplit.Panel1.Controls.Add(this.fieldTypeBox38);
            this.drawingSplit.Panel1.Controls.Add(this.fieldTypeBox39);
            this.drawingSplit.Panel1.Controls.Add(this.fieldTypeBox40);
            this.drawingSplit.Panel1.Controls.Add(this.fieldBox21);
            this.drawingSplit.Panel1.Controls.Add(this.fieldBox22);
            this.drawingSplit.Panel1.Controls.Add(this.fieldBox23);
            this.drawingSplit.Panel1.Controls.Add(this.fieldBox24);
            this.drawingSplit.Panel1.Controls.Add(this.fieldBox25);
            this.drawingSplit.Panel1.Controls.Add(this.fieldBox26);
            this.drawingSplit.Panel1.Controls.Add(this.fieldBox27);
            this.drawingSplit.Panel1.Controls.Add(this.fieldBox28);
            this.drawingSplit.Panel1.Controls.Add(this.fieldBox29);
            this.drawingSplit.Panel1.Controls.Add(this.fieldBox30);
            this.drawingSplit.Panel1.Controls.Add(this.fieldBox31);
            this.drawingSplit.Panel1.Controls.Add(this.fieldBox32);
            this.drawingSplit.Panel1.Controls.Add(this.fieldBox33);
            this.drawingSplit.Panel1.Controls.Add(this.fieldBox34);
            this.drawingSplit.Panel1.Controls.Add(this.fieldBox35);
            this.drawingSplit.Panel1.Controls.Add(this.fieldBox36);
            this.drawingSplit.Panel1.Controls.Add(this.fieldBox37);
            this.drawingSplit.Panel1.Controls.Add(this.fieldBox38);
            this.drawingSplit.Panel1.Controls.Add(this.fieldBox39);
            this.drawingSplit.Panel1.Controls.Add(this.fieldBox40);
            this.tabPage3.Controls.Add(this.fieldTypeBox01);
            this.tabPage3.Controls.Add(this.fieldTypeBox02);
            this.tabPage3.Controls.Add(this.fieldTypeBox03);
            this.tabPage3.Controls.Add(this.fieldTypeBox04);
            this.tabPage3.Controls.Add(this.fieldTypeBox05);
            this.tabPage3.Controls.Add(this.fieldTypeBox06);
            this.tabPage3.Controls.Add(this.fieldTypeBox07);
            this.tabPage3.Controls.Add(this.fieldTypeBox08);
            this.tabPage3.Controls.Add(this.fieldTypeBox09);
            this.tabPage3.Controls.Add(this.fieldTypeBox10);
            this.tabPage3.Controls.Add(this.fieldTypeBox11);
            this.tabPage3.Controls.Add(this.fieldTypeBox12);
            this.tabPage3.Controls.Add(this.fieldTypeBox13);
            this.tabPage3.Controls.Add(this.fieldTypeBox14);
            this.tabPage3.Controls.Add(this.fieldTypeBox15);
            this.tabPage3.Controls.Add(this.fieldTypeBox16);
            this.tabPage3.Controls.Add(this.fieldTypeBox17);
            this.tabPage3.Controls.Add(this.fieldTypeBox18);
            this.tabPage3.Controls.Add(this.fieldTypeBox19);
            this.tabPage3.Controls.Add(this.fieldTypeBox20);
            this.tabPage3.Controls.Add(this.fieldBox01);
            this.tabPage3.Controls.Add(this.fieldBox02);
            this.tabPage3.Controls.Add(this.fieldBox03);
            this.tabPage3.Controls.Add(this.fieldBox04);
            this.tabPage3.Controls.Add(this.fieldBox05);
            this.tabPage3.Controls.Add(this.fieldBox06);
            this.tabPage3.Controls.Add(this.fieldBox07);
            this.tabPage3.Controls.Add(this.fieldBox08);
            this.tabPage3.Controls.Add(this.fieldBox09);
            this.tabPage3.Controls.Add(this.fieldBox10);
            this.tabPage3.Controls.Add(this.fieldBox11);
            this.tabPage3.Controls.Add(this.fieldBox12);
            this.tabPage3.Controls.Add(this.fieldBox13);
            this.tabPage3.Controls.Add(this.fieldBox14);
            this.tabPage3.Controls.Add(this.fieldBox15);
            this.tabPage3.Controls.Add(this.fieldBox16);
            this.tabPage3.Controls.Add(this.fieldBox17);
            this.tabPage3.Controls.Add(this.fieldBox18);
            this.tabPage3.Controls.Add(this.fieldBox19);
            this.tabPage3.Controls.Add(this.fieldBox20);
            this.outerSplit.Panel2.Controls.Add(this.rowShapeBox1);
            this.outerSplit.Panel2.Controls.Add(this.rowFlagCheck1);
            this.outerSplit.Panel2.Controls.Add(this.rowTypeBox1);
            this.outerSplit.Panel2.Controls.Add(this.rowVisibleCheck1);
            this.outerSplit.Panel2.Controls.Add(this.rowTextBox1);
            this.outerSplit.Panel2.Controls.Add(this.rowEnableCheck1);
            this.outerSplit.Panel2.Controls.Add(this.rowValueBox1);
            this.outerSplit.Panel2.Controls.Add(this.rowCheckBox1);
            this.outerSplit.Panel2.Controls.Add(this.rowNameBox1);
            this.outerSplit.Panel2.Controls.Add(this.rowLabel1);
            this.outerSplit.Panel2.Controls.Add(this.rowShapeBox2);
            this.outerSplit.Panel2.Controls.Add(this.rowFlagCheck2);
            this.outerSplit.Panel2.Controls.Add(this.rowTypeBox2);
            this.outerSplit.Panel2.Controls.Add(this.rowVisibleCheck2);
            this.outerSplit.Panel2.Controls.Add(this.rowTextBox2);
            this.outerSplit.Panel2.Controls.Add(this.rowEnableCheck2);
            this.outerSplit.Panel2.Controls.Add(this.rowValueBox2);
            this.outerSplit.Panel2.Controls.Add(this.rowCheckBox2);
            this.outerSplit.Panel2.Controls.Add(this.rowNameBox2);
            this.outerSplit.Panel2.Controls.Add(this.rowLabel2);
            this.outerSplit.Panel2.Controls.Add(this.rowShapeBox3);
            this.outerSplit.Panel2.Controls.Add(this.rowFlagCheck3);
            this.outerSplit.Panel2.Controls.Add(this.rowTypeBox3);
            this.outerSplit.Panel2.Controls.Add(this.rowVisibleCheck3);
            this.outerSplit.Panel2.Controls.Add(this.rowTextBox3);
            this.outerSplit.Panel2.Controls.Add(this.rowEnableCheck3);
            this.outerSplit.Panel2.Controls.Add(this.rowValueBox3);
            this.outerSplit.Panel2.Controls.Add(this.rowCheckBox3);
            this.outerSplit.Panel2.Controls.Add(this.rowNameBox3);
            this.outerSplit.Panel2.Controls.Add(this.rowLabel3);
            this.outerSplit.Panel2.Controls.Add(this.rowShapeBox4);
            this.outerSplit.Panel2.Controls.Add(this.rowFlagCheck4);
            this.outerSplit.Panel2.Controls.Add(this.rowTypeBox4);
            this.outerSplit.Panel2.Controls.Add(this.rowVisibleCheck4);
            this.outerSplit.Panel2.Controls.Add(this.rowTextBox4);
            this.outerSplit.Panel2.Controls.Add(this.rowEnableCheck4);
            this.outerSplit.Panel2.Controls.Add(this.rowValueBox4);
            this.outerSplit.Panel2.Controls.Add(this.rowCheckBox4);
            this.outerSplit.Panel2.Controls.Add(this.rowNameBox4);
            this.outerSplit.Panel2.Controls.Add(this.rowLabel4);
            this.outerSplit.Panel2.Controls.Add(this.rowShapeBox5);
            this.outerSplit.Panel2.Controls.Add(this.rowFlagCheck5);
            this.outerSplit.Panel2.Controls.Add(this.rowTypeBox5);
            this.outerSplit.Panel2.Controls.Add(this.rowVisibleCheck5);
            this.outerSplit.Panel2.Controls.Add(this.rowTextBox5);
            this.outerSplit.Panel2.Controls.Add(this.rowEnableCheck5);
            this.outerSplit.Panel2.Controls.Add(this.rowValueBox5);
            this.outerSplit.Panel2.Controls.Add(this.rowCheckBox5);
            this.outerSplit.Panel2.Controls.Add(this.rowNameBox5);
            this.outerSplit.Panel2.Controls.Add(this.rowLabel5);
            this.outerSplit.Panel2.Controls.Add(this.rowShapeBox6);
            this.outerSplit.Panel2.Controls.Add(this.rowFlagCheck6);
            this.outerSplit.Panel2.Controls.Add(this.rowTypeBox6);
            this.outerSplit.Panel2.Controls.Add(this.rowVisibleCheck6);
            this.outerSplit.Panel2.Controls.Add(this.rowTextBox6);
            this.outerSplit.Panel2.Controls.Add(this.rowEnableCheck6);
            this.outerSplit.Panel2.Controls.Add(this.rowValueBox6);
            this.outerSplit.Panel2.Controls.Add(this.rowCheckBox6);
            this.outerSplit.Panel2.Controls.Add(this.rowNameBox6);
            this.outerSplit.Panel2.Controls.Add(this.rowLabel6);
            this.outerSplit.Panel2.Controls.Add(this.rowShapeBox7);
            this.outerSplit.Panel2.Controls.Add(this.rowFlagCheck7);
            this.outerSplit.Panel2.Controls.Add(this.rowTypeBox7);
            this.outerSplit.Panel2.Controls.Add(this.rowVisibleCheck7);
            this.outerSplit.Panel2.Controls.Add(this.rowTextBox7);
            this.outerSplit.Panel2.Controls.Add(this.rowEnableCheck7);
            this.outerSplit.Panel2.Controls.Add(this.rowValueBox7);
            this.outerSplit.Panel2.Controls.Add(this.rowCheckBox7);
            this.outerSplit.Panel2.Controls.Add(this.rowNameBox7);
            this.outerSplit.Panel2.Controls.Add(this.rowLabel7);
            this.outerSplit.Panel2.Controls.Add(this.roofTypeBox);
            this.outerSplit.Panel2.Controls.Add(this.checkBox60);
            this.outerSplit.Panel2.Controls.Add(this.label29);
            this.outerSplit.Panel2.Controls.Add(this.label23);
            this.outerSplit.Panel2.Controls.Add(this.label22);
            this.outerSplit.Panel2.Controls.Add(this.label21);
            this.outerSplit.Panel2.Controls.Add(this.label20);
            this.outerSplit.Panel2.Controls.Add(this.label19);
            this.tabPage4.Controls.Add(this.comboBox03);
            this.tabPage4.Controls.Add(this.checkBox15);
            this.tabPage4.Controls.Add(this.label17);
            this.tabPage4.Controls.Add(this.comboBox02);
            this.tabPage4.Controls.Add(this.checkBox14);
            this.tabPage4.Controls.Add(this.label16);
            this.tabPage4.Controls.Add(this.comboBox01);
            this.tabPage4.Controls.Add(this.checkBox12);
            this.tabPage4.Controls.Add(this.label14);
            this.tabPage4.Controls.Add(this.textBox11);
            this.tabPage4.Controls.Add(this.checkBox13);
            this.tabPage4.Controls.Add(this.label15);
            this.tabPage4.Controls.Add(this.textBox10);
            this.tabPage4.Controls.Add(this.checkBox11);
            this.tabPage4.Controls.Add(this.label13);
            this.tabPage4.Controls.Add(this.textBox09);
            this.tabPage4.Controls.Add(this.checkBox10);
            this.tabPage4.Controls.Add(this.label12);
            this.tabPage4.Controls.Add(this.textBox08);
            this.tabPage4.Controls.Add(this.checkBox09);
            this.tabPage4.Controls.Add(this.label11);
            this.tabPage4.Controls.Add(this.materialTextBox);
            this.tabPage4.Controls.Add(this.checkBox08);
            this.tabPage4.Controls.Add(this.label10);
            this.tabPage4.Controls.Add(this.textBox07);
            this.tabPage4.Controls.Add(this.checkBox07);
            this.tabPage4.Controls.Add(this.label09);
            this.tabPage4.Controls.Add(this.textBox06);
            this.tabPage4.Controls.Add(this.checkBox06);
            this.tabPage4.Controls.Add(this.label08);
            this.tabPage4.Controls.Add(this.textBox05);
            this.tabPage4.Controls.Add(this.checkBox05);
            this.tabPage4.Controls.Add(this.label07);
            this.tabPage4.Controls.Add(this.textBox04);
            this.tabPage4.Controls.Add(this.checkBox04);
            this.tabPage4.Controls.Add(this.label06);
            this.tabPage4.Controls.Add(this.textBox03);
            this.tabPage4.Controls.Add(this.checkBox03);
            this.tabPage4.Controls.Add(this.label05);
            this.tabPage4.Controls.Add(this.textBox02);
            this.tabPage4.Controls.Add(this.checkBox02);
            this.tabPage4.Controls.Add(this.label04);
            this.tabPage4.Controls.Add(this.textBox01);
            this.tabPage4.Controls.Add(this.checkBox01);
            this.tabPage4.Controls.Add(this.label03);
            this.tabPage5.Controls.Add(this.textBox21);
            this.tabPage5.Controls.Add(this.checkBox30);
            this.tabPage5.Controls.Add(this.comboBox08);
            this.tabPage5.Controls.Add(this.checkBox29);
            this.tabPage5.Controls.Add(this.textBox20);
            this.tabPage5.Controls.Add(this.checkBox28);
            this.tabPage5.Controls.Add(this.textBox19);
            this.tabPage5.Controls.Add(this.checkBox27);
            this.tabPage5.Controls.Add(this.comboBox07);
            this.tabPage5.Controls.Add(this.checkBox26);
            this.tabPage5.Controls.Add(this.textBox18);
            this.tabPage5.Controls.Add(this.checkBox25);
            this.tabPage5.Controls.Add(this.textBox17);
            this.tabPage5.Controls.Add(this.checkBox24);
            this.tabPage5.Controls.Add(this.comboBox06);
            this.tabPage5.Controls.Add(this.checkBox23);
            this.tabPage5.Controls.Add(this.textBox16);
            this.tabPage5.Controls.Add(this.checkBox22);
            this.tabPage5.Controls.Add(this.textBox15);
            this.tabPage5.Controls.Add(this.checkBox21);
            this.tabPage5.Controls.Add(this.comboBox05);
            this.tabPage5.Controls.Add(this.checkBox20);
            this.tabPage5.Controls.Add(this.textBox14);
            this.tabPage5.Controls.Add(this.checkBox19);
            this.tabPage5.Controls.Add(this.textBox13);
            this.tabPage5.Controls.Add(this.checkBox18);
            this.tabPage5.Controls.Add(this.comboBox04);
            this.tabPage5.Controls.Add(this.checkBox17);
            this.tabPage5.Controls.Add(this.textBox12);
            this.tabPage5.Controls.Add(this.checkBox16);
            this.tabPage5.Controls.Add(this.label25);
            this.tabPage5.Controls.Add(this.label24);
            this.tabPage5.Controls.Add(this.label18);
            this.tabPage6.Controls.Add(this.statusTextBox);
            this.tabPage6.Controls.Add(this.valueBox68);
            this.tabPage6.Controls.Add(this.valueBox67);
            this.tabPage6.Controls.Add(this.valueBox66);
            this.tabPage6.Controls.Add(this.valueBox65);
            this.tabPage6.Controls.Add(this.valueBox64);
            this.tabPage6.Controls.Add(this.valueBox63);
            this.tabPage6.Controls.Add(this.valueBox62);
            this.tabPage6.Controls.Add(this.valueBox61);
            this.tabPage6.Controls.Add(this.valueBox60);
            this.tabPage6.Controls.Add(this.valueBox59);
            this.tabPage6.Controls.Add(this.valueBox58);
            this.tabPage6.Controls.Add(this.valueBox57);
            this.tabPage6.Controls.Add(this.valueBox56);
            this.tabPage6.Controls.Add(this.valueBox55);
            this.tabPage6.Controls.Add(this.valueBox54);
            this.tabPage6.Controls.Add(this.valueBox53);
            this.tabPage6.Controls.Add(this.valueBox52);
            this.tabPage6.Controls.Add(this.valueBox51);
            this.tabPage6.Controls.Add(this.valueBox50);
            this.tabPage6.Controls.Add(this.valueBox49);
            this.tabPage6.Controls.Add(this.valueBox48);
            this.tabPage6.Controls.Add(this.valueBox47);
            this.tabPage6.Controls.Add(this.valueBox46);
            this.tabPage6.Controls.Add(this.valueBox45);
            this.tabPage6.Controls.Add(this.valueBox44);
            this.tabPage6.Controls.Add(this.valueBox43);
            this.tabPage6.Controls.Add(this.valueBox42);
            this.tabPage6.Controls.Add(this.valueBox41);
            this.tabPage6.Controls.Add(this.valueBox40);
            this.tabPage6.Controls.Add(this.valueBox39);
            this.tabPage6.Controls.Add(this.valueBox38);
            this.tabPage6.Controls.Add(this.valueBox37);
            this.tabPage6.Controls.Add(this.valueBox36);
            this.tabPage6.Controls.Add(this.valueBox35);
            this.tabPage6.Controls.Add(this.valueBox34);
            this.tabPage6.Controls.Add(this.valueBox33);
            this.tabPage6.Controls.Add(this.valueBox32);
            this.tabPage6.Controls.Add(this.valueBox31);
            this.tabPage6.Controls.Add(this.valueBox30);
            this.tabPage6.Controls.Add(this.valueBox29);
            this.tabPage6.Controls.Add(this.valueBox28);
            this.tabPage6.Controls.Add(this.valueBox27);
            this.tabPage6.Controls.Add(this.valueBox26);
            this.tabPage6.Controls.Add(this.valueBox25);
            this.tabPage6.Controls.Add(this.valueBox24);
            this.tabPage6.Controls.Add(this.valueBox23);
            this.tabPage6.Controls.Add(this.valueBox22);
            this.tabPage6.Controls.Add(this.valueBox21);
            this.tabPage6.Controls.Add(this.paramBox40);
            this.tabPage6.Controls.Add(this.paramBox39);
            this.tabPage6.Controls.Add(this.paramBox38);
            this.tabPage6.Controls.Add(this.paramBox37);
            this.tabPage6.Controls.Add(this.paramBox36);
            this.tabPage6.Controls.Add(this.paramBox35);
            this.tabPage6.Controls.Add(this.paramBox34);
            this.tabPage6.Controls.Add(this.paramBox33);
            this.tabPage6.Controls.Add(this.paramBox32);
            this.tabPage6.Controls.Add(this.paramBox31);
            this.tabPage6.Controls.Add(this.paramBox30);
            this.tabPage6.Controls.Add(this.paramBox29);
            this.tabPage6.Controls.Add(this.paramBox28);
            this.tabPage6.Controls.Add(this.paramBox27);
            this.tabPage6.Controls.Add(this.paramBox26);
            this.tabPage6.Controls.Add(this.paramBox25);
            this.tabPage6.Controls.Add(this.paramBox24);
            this.tabPage6.Controls.Add(this.paramBox23);
            this.tabPage6.Controls.Add(this.paramBox22);
            this.tabPage6.Controls.Add(this.paramBox21);
            this.tabPage6.Controls.Add(this.paramBox20);
            this.tabPage6.Controls.Add(this.paramBox19);
            this.tabPage6.Controls.Add(this.paramBox18);
            this.tabPage6.Controls.Add(this.paramBox17);
            this.tabPage6.Controls.Add(this.paramBox16);
            this.tabPage6.Controls.Add(this.paramBox15);
            this.tabPage6.Controls.Add(this.paramBox14);
            this.tabPage6.Controls.Add(this.paramBox13);
            this.tabPage6.Controls.Add(this.paramBox12);
            this.tabPage6.Controls.Add(this.paramBox11);
            this.tabPage6.Controls.Add(this.paramBox10);
            this.tabPage6.Controls.Add(this.paramBox09);
            this.tabPage6.Controls.Add(this.paramBox08);
            this.tabPage6.Controls.Add(this.paramBox07);
            this.tabPage6.Controls.Add(this.paramBox06);
            this.tabPage6.Controls.Add(this.paramBox05);
            this.tabPage6.Controls.Add(this.paramBox04);
            this.tabPage6.Controls.Add(this.paramBox03);
            this.tabPage6.Controls.Add(this.paramBox02);
            this.tabPage6.Controls.Add(this.paramBox01);
            this.tabPage6.Controls.Add(this.valueBox20);
            this.tabPage6.Controls.Add(this.valueBox19);
            this.tabPage6.Controls.Add(this.valueBox18);
            this.tabPage6.Controls.Add(this.valueBox17);
            this.tabPage6.Controls.Add(this.valueBox16);
            this.tabPage6.Controls.Add(this.valueBox15);
            this.tabPage6.Controls.Add(this.valueBox14);
            this.tabPage6.Controls.Add(this.valueBox13);
            this.tabPage6.Controls.Add(this.valueBox12);
            this.tabPage6.Controls.Add(this.valueBox11);
            this.tabPage6.Controls.Add(this.valueBox10);
            this.tabPage6.Controls.Add(this.valueBox09);
            this.tabPage6.Controls.Add(this.valueBox08);
            this.tabPage6.Controls.Add(this.valueBox07);
            this.tabPage6.Controls.Add(this.valueBox06);
            this.tabPage6.Controls.Add(this.valueBox05);
            this.tabPage6.Controls.Add(this.valueBox04);
            this.tabPage6.Controls.Add(this.valueBox03);
            this.tabPage6.Controls.Add(this.valueBox02);
            this.tabPage6.Controls.Add(this.valueBox01);
            this.tabPage6.Controls.Add(this.textBox82);
            this.tabPage6.Controls.Add(this.textBox81);
            this.tabPage6.Controls.Add(this.textBox80);
            this.tabPage6.Controls.Add(this.textBox79);
            this.tabPage6.Controls.Add(this.textBox78);
            this.tabPage6.Controls.Add(this.textBox77);
            this.tabPage6.Controls.Add(this.textBox76);
            this.tabPage6.Controls.Add(this.textBox75);
            this.tabPage6.Controls.Add(this.textBox74);
            this.tabPage6.Controls.Add(this.textBox73);
            this.tabPage6.Controls.Add(this.textBox72);
            this.tabPage6.Controls.Add(this.textBox71);
            this.tabPage6.Controls.Add(this.textBox70);
            this.tabPage6.Controls.Add(this.textBox69);
            this.tabPage6.Controls.Add(this.textBox68);
            this.tabPage6.Controls.Add(this.textBox67);
            this.tabPage6.Controls.Add(this.textBox66);
            this.tabPage6.Controls.Add(this.textBox65);
            this.tabPage6.Controls.Add(this.textBox64);
            this.tabPage6.Controls.Add(this.textBox63);
            this.tabPage6.Controls.Add(this.label27);
            this.tabPage6.Controls.Add(this.peakValueBox);
            this.tabPage6.Controls.Add(this.checkBox31);
            this.tabPage6.Controls.Add(this.label26);
            this.tabPage6.Controls.Add(this.peakModeBox);
            this.tabPage6.Controls.Add(this.allowPeaksCheck);
            this.tabPage6.Controls.Add(this.label30);
            // 
            // label01
            // 
            this.label01.AutoSize = true;
            this.label01.Location = new System.Drawing.Point(10, 10);
            this.label01.Name = "label01";
            this.label01.Text = "albl_Roof_outline";
            // 
            // previewPictureBox: the mark drawn at each side field in the preview (DrawAlfa)
            // 
            this.previewPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("previewPictureBox.Image")));
            this.previewPictureBox.Location = new System.Drawing.Point(200, 10);
            this.previewPictureBox.Name = "previewPictureBox";
            this.previewPictureBox.Size = new System.Drawing.Size(16, 16);
            this.previewPictureBox.TabStop = false;
            this.previewPictureBox.Visible = false;
            // 
            // drawingSplit: Panel1 shows the first preview image (outline, side fields, corner types)
            // 
            this.drawingSplit.Location = new System.Drawing.Point(0, 0);
            this.drawingSplit.Name = "drawingSplit";
            this.drawingSplit.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.drawingSplit.Size = new System.Drawing.Size(880, 620);
            this.drawingSplit.SplitterDistance = 540;
            this.drawingSplit.Panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("drawingSplit.Panel1.BackgroundImage")));
            this.drawingSplit.Panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.drawingSplit.Panel2.Controls.Add(this.previewPictureBox);
            this.drawingSplit.Panel2.Controls.Add(this.label01);
            this.drawingSplit.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // outerSplit: Panel1 shows the third preview image (outline only), Panel2 the peaks
            // 
            this.outerSplit.Location = new System.Drawing.Point(0, 0);
            this.outerSplit.Name = "outerSplit";
            this.outerSplit.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.outerSplit.Size = new System.Drawing.Size(880, 620);
            this.outerSplit.SplitterDistance = 400;
            this.outerSplit.Panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("outerSplit.Panel1.BackgroundImage")));
            this.outerSplit.Panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.outerSplit.Panel2.AutoScroll = true;
            this.outerSplit.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // label02
            // 
            this.label02.AutoSize = true;
            this.label02.Location = new System.Drawing.Point(10, 545);
            this.label02.Name = "label02";
            this.label02.Text = "albl_Second_level";
            this.tabPage3.Controls.Add(this.label02);
            // 
            // materialCatalog
            // 
            this.materialCatalog.Location = new System.Drawing.Point(370, 194);
            this.materialCatalog.Name = "materialCatalog";
            this.materialCatalog.Size = new System.Drawing.Size(90, 22);
            this.tabPage4.Controls.Add(this.materialCatalog);
            // 
            // tabPage1 .. tabPage6
            // 
            this.tabPage1.Controls.Add(this.drawingSplit);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Text = "albl_Roof";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabPage2.Controls.Add(this.outerSplit);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Text = "albl_Peaks";
            this.tabPage2.UseVisualStyleBackColor = true;
            this.tabPage3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabPage3.BackgroundImage")));
            this.tabPage3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Text = "albl_Second_level";
            this.tabPage3.UseVisualStyleBackColor = true;
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Text = "albl_Parts";
            this.tabPage4.UseVisualStyleBackColor = true;
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Text = "albl_User_attributes";
            this.tabPage5.UseVisualStyleBackColor = true;
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Text = "albl_Overlaps";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPage1);
            this.tabControl.Controls.Add(this.tabPage2);
            this.tabControl.Controls.Add(this.tabPage3);
            this.tabControl.Controls.Add(this.tabPage4);
            this.tabControl.Controls.Add(this.tabPage5);
            this.tabControl.Controls.Add(this.tabPage6);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            // 
            // mainLayout
            // 
            this.mainLayout.ColumnCount = 1;
            this.mainLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainLayout.RowCount = 1;
            this.mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainLayout.Controls.Add(this.tabControl, 0, 0);
            this.mainLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainLayout.Name = "mainLayout";
            // 
            // logoPictureBox
            // 
            this.logoPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("logoPictureBox.Image")));
            this.logoPictureBox.Name = "logoPictureBox";
            this.logoPictureBox.Size = new System.Drawing.Size(100, 30);
            this.logoPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.logoPictureBox.TabStop = false;
            // 
            // versionLabel
            // 
            this.versionLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.versionLabel.AutoSize = true;
            this.versionLabel.Name = "versionLabel";
            this.versionLabel.Text = "albl_Version";
            // 
            // okApplyCancel
            // 
            this.okApplyCancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.okApplyCancel.Name = "okApplyCancel";
            this.okApplyCancel.OkClicked += new System.EventHandler(this.OnApplyAndClose);
            this.okApplyCancel.ApplyClicked += new System.EventHandler(this.OnApply);
            this.okApplyCancel.ModifyClicked += new System.EventHandler(this.OnModify);
            this.okApplyCancel.GetClicked += new System.EventHandler(this.OnGet);
            this.okApplyCancel.OnOffClicked += new System.EventHandler(this.OnToggleSelection);
            this.okApplyCancel.CancelClicked += new System.EventHandler(this.OnCancel);
            // 
            // bottomPanel
            // 
            this.bottomPanel.ColumnCount = 3;
            this.bottomPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.bottomPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.bottomPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.bottomPanel.RowCount = 1;
            this.bottomPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.bottomPanel.Controls.Add(this.logoPictureBox, 0, 0);
            this.bottomPanel.Controls.Add(this.versionLabel, 1, 0);
            this.bottomPanel.Controls.Add(this.okApplyCancel, 2, 0);
            this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bottomPanel.Name = "bottomPanel";
            this.bottomPanel.Size = new System.Drawing.Size(900, 40);
            // 
            // saveLoad
            // 
            this.saveLoad.Dock = System.Windows.Forms.DockStyle.Top;
            this.saveLoad.HelpFileType = Tekla.Structures.Dialog.UIControls.SaveLoad.HelpFileTypeEnum.General;
            this.saveLoad.Name = "saveLoad";
            this.saveLoad.SaveAsText = "";
            this.saveLoad.Size = new System.Drawing.Size(900, 40);
            // 
            // PelviNorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 760);
            this.Controls.Add(this.mainLayout);
            this.Controls.Add(this.bottomPanel);
            this.Controls.Add(this.saveLoad);
            this.Name = "PelviNorForm";
            this.Text = "PelviNor";
            this.mainLayout.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.drawingSplit.Panel1.ResumeLayout(false);
            this.drawingSplit.Panel2.ResumeLayout(false);
            this.drawingSplit.Panel2.PerformLayout();
            this.drawingSplit.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.outerSplit.Panel2.ResumeLayout(false);
            this.outerSplit.Panel2.PerformLayout();
            this.outerSplit.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            this.bottomPanel.ResumeLayout(false);
            this.bottomPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.previewPictureBox)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
