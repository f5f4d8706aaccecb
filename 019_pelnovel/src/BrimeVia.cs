/*
 * Builds the settings dialog of a Tekla Structures plugin and connects its controls to the base
 * form's Apply, Get, Modify and ToggleSelection actions. The constructor lays out and localizes
 * the form, then opens the current model and creates a parser over it. At run time, text boxes and
 * catalog pickers for profile and material copy values to each other. One combo box shows or hides
 * a group of screw-bolt controls. Six nearly identical handlers open a mask-editing dialog and
 * split its result into a mask part and a delimiter part for one of six export file-name slots.
 */
using System;
using System.Drawing;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Data;
using System.Collections.Generic;
using Tekla.Structures.Dialog;
using Tekla.Structures.Dialog.UIControls;
using Tekla.Structures.Drawing.UI;
using Tekla.Structures;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Model;
using Tekla.Structures.Plugins;
using Tekla.Structures.Geometry3d;
using Point = Tekla.Structures.Geometry3d.Point;
using Line = Tekla.Structures.Geometry3d.Line;


public partial class BrimeVia : PluginFormBase
{
	/// <summary>
	/// Resource-driven translator for the form's texts; created from "Resource.resx" and applied
	/// once in the constructor.
	/// </summary>
	private pelnovel.PrivoRix localization;
	/// <summary>
	/// Connection to the open Tekla model; the constructor reads the model path from it and passes
	/// it to the parser.
	/// </summary>
	private Model model;
	/// <summary>
	/// Static, so one value is shared by every instance of this form; each constructor call resets
	/// it to null.
	/// </summary>
	public static pelnovel.ParserInp parseInp;
	/// <summary>
	/// Folder of the model that was open when the form was built; it is not refreshed if another
	/// model is opened later.
	/// </summary>
	String modelPath;
	/// <summary>
	/// Per-instance parser, built over the model with its other two arguments null; distinct from
	/// the static parseInp field.
	/// </summary>
	pelnovel.ParserInp parser;

	private System.ComponentModel.IContainer components;
	private OkApplyModifyGetOnOffCancel okApplyModifyGetOnOffCancel;
	private SaveLoad saveLoad;
	private TabControl mainTabControl;
	private TabPage tabPage1;
	private ComboBox comboBox1;
	private CheckBox checkBox1;
	private Label label1;
	private Label label2;
	private Label label3;
	private Label label4;
	private Label label5;
	private Label label6;
	private PictureBox pictureBox1;
	private TextBox textBox1;
	private TextBox textBox2;
	private CheckBox checkBox2;
	private CheckBox checkBox3;
	private TextBox textBox3;
	private TextBox textBox4;
	private ComboBox comboBox2;
	private CheckBox checkBox4;
	private CheckBox checkBox5;
	private CheckBox checkBox6;
	private CheckBox checkBox7;
	private CheckBox checkBox8;
	private TextBox textBox5;
	private TextBox textBox6;
	private TabPage tabPage2;
	private HelpProvider helpProvider;
	private Label versionLabel;
	private TabPage tabPage3;
	private Label label7;
	private Label label8;
	private Label label9;
	private Label label10;
	private Label label11;
	private Label label12;
	private Label label13;
	private Label label14;
	private CheckBox checkBox9;
	private CheckBox checkBox10;
	private CheckBox checkBox11;
	private CheckBox checkBox12;
	private CheckBox checkBox13;
	private TextBox textBox7;
	private Label label15;
	private CheckBox checkBox14;
	private TextBox textBox8;
	private Label label16;
	private ComboBox comboBox3;
	private ComboBox comboBox4;
	private ComboBox comboBox5;
	private CheckBox checkBox15;
	private TextBox textBox9;
	private ComboBox comboBox6;
	private CheckBox checkBox16;
	private TextBox textBox10;
	private CheckBox checkBox17;
	private TextBox textBox11;
	private Label label17;
	private CheckBox checkBox18;
	private TextBox textBox12;
	private CheckBox checkBox19;
	private TextBox textBox13;
	private CheckBox checkBox20;
	private TextBox textBox14;
	/// <summary>
	/// Picker kept in step with profileTextBox in both directions through OnProfileTextChanged and
	/// OnProfileCatalogChanged.
	/// </summary>
	private ProfileCatalog profileCatalog;
	private MaterialCatalog materialCatalog;
	private CheckBox checkBox21;
	private CheckBox checkBox22;
	private CheckBox checkBox23;
	private CheckBox checkBox24;
	private CheckBox checkBox25;
	private Label label18;
	private Label label19;
	private Label label20;
	private Label label21;
	private Label label22;
	private Label label23;
	private TextBox textBox15;
	private TextBox textBox16;
	/// <summary>
	/// Paired with materialCatalog the same way profileTextBox is paired with profileCatalog.
	/// </summary>
	private TextBox materialTextBox;
	private TextBox textBox17;
	private TextBox textBox18;
	private TextBox profileTextBox;
	private TextBox textBox19;
	private Label label24;
	private CheckBox checkBox26;
	private TextBox textBox20;
	private PictureBox pictureBox2;
	private Label label25;
	private PictureBox pictureBox3;
	private Label label26;
	/// <summary>
	/// The nine screwBolt controls, three check boxes, two text boxes, one combo box and three
	/// labels, are shown or hidden together by UpdateControlVisibility.
	/// </summary>
	private CheckBox screwBoltCheckBox1;
	private CheckBox screwBoltCheckBox2;
	private CheckBox screwBoltCheckBox3;
	private CheckBox checkBox27;
	private TextBox screwBoltTextBox1;
	private Label screwBoltLabel1;
	private TextBox screwBoltTextBox2;
	private Label screwBoltLabel2;
	private ComboBox screwBoltComboBox;
	private Label screwBoltLabel3;
	/// <summary>
	/// Its selected index decides whether the screwBolt group is visible: index 0 hides it, and any
	/// other index shows it.
	/// </summary>
	private ComboBox indexComboBox;
	private Label label27;
	private CheckBox checkBox28;
	private CheckBox checkBox29;
	private TabPage tabPage4;
	private CheckBox checkBox30;
	private CheckBox checkBox31;
	private CheckBox checkBox32;
	private CheckBox checkBox33;
	private CheckBox checkBox34;
	private CheckBox checkBox35;
	private CheckBox checkBox36;
	private CheckBox checkBox37;
	private CheckBox checkBox38;
	private CheckBox checkBox39;
	private CheckBox checkBox40;
	private CheckBox checkBox41;
	private CheckBox checkBox42;
	private CheckBox checkBox43;
	private CheckBox checkBox44;
	private CheckBox checkBox45;
	private CheckBox checkBox46;
	private CheckBox checkBox47;
	private CheckBox checkBox48;
	private CheckBox checkBox49;
	private CheckBox checkBox50;
	private CheckBox checkBox51;
	private CheckBox checkBox52;
	private CheckBox checkBox53;
	private CheckBox checkBox54;
	private CheckBox checkBox55;
	private CheckBox checkBox56;
	private CheckBox checkBox57;
	private CheckBox checkBox58;
	private CheckBox checkBox59;
	private CheckBox checkBox60;
	private CheckBox checkBox61;
	private CheckBox checkBox62;
	private CheckBox checkBox63;
	private CheckBox checkBox64;
	private CheckBox checkBox65;
	private CheckBox checkBox66;
	private CheckBox checkBox67;
	private CheckBox checkBox68;
	private CheckBox checkBox69;
	private CheckBox checkBox70;
	private CheckBox checkBox71;
	private CheckBox checkBox72;
	private CheckBox checkBox73;
	private CheckBox checkBox74;
	private CheckBox checkBox75;
	private CheckBox checkBox76;
	private CheckBox checkBox77;
	private CheckBox checkBox78;
	private CheckBox checkBox79;
	private Label label28;
	private PictureBox pictureBox4;
	private Label label29;
	private RichTextBox richTextBox1;
	private Button button1;
	private ComboBox comboBox7;
	private ComboBox comboBox8;
	private ComboBox comboBox9;
	private TextBox textBox21;
	private TextBox textBox22;
	private ComboBox comboBox10;
	private ComboBox comboBox11;
	private Label label30;
	private PictureBox pictureBox5;
	private Label label31;
	private RichTextBox richTextBox2;
	private Button button2;
	private ComboBox comboBox12;
	private ComboBox comboBox13;
	private ComboBox comboBox14;
	private TextBox textBox23;
	private TextBox textBox24;
	private ComboBox comboBox15;
	private ComboBox comboBox16;
	private Label label32;
	private PictureBox pictureBox6;
	private Label label33;
	private RichTextBox richTextBox3;
	private Button button3;
	private ComboBox comboBox17;
	private ComboBox comboBox18;
	private ComboBox comboBox19;
	private TextBox textBox25;
	private TextBox textBox26;
	private ComboBox comboBox20;
	private ComboBox comboBox21;
	private Label label34;
	private PictureBox pictureBox7;
	private Label label35;
	private RichTextBox richTextBox4;
	private Button button4;
	private ComboBox comboBox22;
	private ComboBox comboBox23;
	private ComboBox comboBox24;
	private TextBox textBox27;
	private TextBox textBox28;
	private ComboBox comboBox25;
	private ComboBox comboBox26;
	/// <summary>
	/// Each of the six export slots has a Label for the mask part (ExportFileNameNthMask), a Label
	/// for the delimiter part (ExportFileNameNthDelimiter) and a RichTextBox for the full mask
	/// (ExportFileNameMaskNth); the EditFileNameMask handlers update all three.
	/// </summary>
	private Label ExportFileNameSixthDelimiter;
	private PictureBox pictureBox8;
	private Label ExportFileNameSixthMask;
	private RichTextBox ExportFileNameMaskSixth;
	private Button button5;
	private ComboBox comboBox27;
	private ComboBox comboBox28;
	private ComboBox comboBox29;
	private TextBox textBox29;
	private TextBox textBox30;
	private ComboBox comboBox30;
	private ComboBox comboBox31;
	private Label label36;
	private Label label37;
	private Label label38;
	private Label label39;
	private Label ExportFileNameFifthDelimiter;
	private Label ExportFileNameFourthDelimiter;
	private Label ExportFileNameThirdDelimiter;
	private Label ExportFileNameSecondDelimiter;
	private Label ExportFileNameFirstDelimiter;
	private PictureBox pictureBox9;
	private PictureBox pictureBox10;
	private PictureBox pictureBox11;
	private PictureBox pictureBox12;
	private PictureBox pictureBox13;
	private Label label40;
	private Label label41;
	private Label ExportFileNameFifthMask;
	private Label ExportFileNameFourthMask;
	private RichTextBox ExportFileNameMaskFifth;
	private Button button6;
	private ComboBox comboBox32;
	private ComboBox comboBox33;
	private Label ExportFileNameThirdMask;
	private RichTextBox ExportFileNameMaskFourth;
	private ComboBox comboBox34;
	private TextBox textBox31;
	private Button button7;
	private TextBox textBox32;
	private ComboBox comboBox35;
	private ComboBox comboBox36;
	private ComboBox comboBox37;
	private ComboBox comboBox38;
	private Label ExportFileNameSecondMask;
	private TextBox textBox33;
	private ComboBox comboBox39;
	private RichTextBox ExportFileNameMaskThird;
	private Button button8;
	private TextBox textBox34;
	private ComboBox comboBox40;
	private ComboBox comboBox41;
	private ComboBox comboBox42;
	private ComboBox comboBox43;
	private Label ExportFileNameFirstMask;
	private RichTextBox ExportFileNameMaskSecond;
	private ComboBox comboBox44;
	private TextBox textBox35;
	private ComboBox comboBox45;
	private TextBox textBox36;
	private Button button9;
	private ComboBox comboBox46;
	private ComboBox comboBox47;
	private ComboBox comboBox48;
	private RichTextBox ExportFileNameMaskFirst;
	private TextBox textBox37;
	private ComboBox comboBox49;
	private Button button10;
	private ComboBox comboBox50;
	private TextBox textBox38;
	private ComboBox comboBox51;
	private ComboBox comboBox52;
	private ComboBox comboBox53;
	private ComboBox comboBox54;
	private TextBox textBox39;
	private TextBox textBox40;
	private ComboBox comboBox55;
	private ComboBox comboBox56;
	private CheckBox checkBox80;
	private CheckBox checkBox81;
	private CheckBox checkBox82;
	private CheckBox checkBox83;
	private CheckBox checkBox84;
	private CheckBox checkBox85;
	private CheckBox checkBox86;
	private CheckBox checkBox87;
	private CheckBox checkBox88;
	private CheckBox checkBox89;
	private CheckBox checkBox90;
	private CheckBox checkBox91;
	private CheckBox checkBox92;
	private CheckBox checkBox93;
	private CheckBox checkBox94;
	private CheckBox checkBox95;
	private CheckBox checkBox96;
	private CheckBox checkBox97;
	private CheckBox checkBox98;
	private CheckBox checkBox99;
	private CheckBox checkBox100;
	private CheckBox checkBox101;
	private CheckBox checkBox102;
	private CheckBox checkBox103;
	private CheckBox checkBox104;
	private CheckBox checkBox105;
	private CheckBox checkBox106;
	private CheckBox checkBox107;
	private CheckBox checkBox108;
	private CheckBox checkBox109;
	private CheckBox checkBox110;
	private CheckBox checkBox111;
	private CheckBox checkBox112;
	private CheckBox checkBox113;
	private CheckBox checkBox114;
	private CheckBox checkBox115;
	private CheckBox checkBox116;
	private CheckBox checkBox117;
	private CheckBox checkBox118;
	private CheckBox checkBox119;
	private TabPage tabPage5;
	private TabPage tabPage6;
	private PictureBox pictureBox14;
	private PictureBox pictureBox15;
	private ImageListComboBox imageListComboBox1;
	private ImageList imageList1;
	private CheckBox checkBox120;
	private ComboBox comboBox57;
	private CheckBox checkBox121;
	private Label label42;
	private Label label43;
	private TextBox textBox41;
	private CheckBox checkBox122;
	private TextBox textBox42;
	private CheckBox checkBox123;
	private TextBox textBox43;
	private CheckBox checkBox124;
	private TextBox textBox44;
	private CheckBox checkBox125;
	private Label label44;
	private ComboBox comboBox58;
	private CheckBox checkBox126;
	private Label label45;
	private ComboBox typeComboBox;
	private TextBox primaryTextBox;
	private CheckBox primaryCheckBox;
	private Label label46;
	private TextBox secondaryTextBox;
	private CheckBox secondaryCheckBox;
	private Label label47;
	private TextBox textBox45;
	private CheckBox checkBox127;
	private CheckBox checkBox128;
	private Label label48;
	private Label label49;
	private TextBox textBox46;
	private CheckBox checkBox129;
	private TextBox textBox47;
	private CheckBox checkBox130;
	private TextBox textBox48;
	private CheckBox checkBox131;
	private Label label50;

	/// <summary>
	/// Order matters: the controls must exist before the position, help and localization helpers
	/// and the version label use them, and the model must be open before its path is read and the
	/// parser is built.
	/// </summary>
	public BrimeVia()
	{
		InitializeComponent();

		// The helper receives the form itself; the local reference is not kept after the
		// constructor returns.
		pelnovel.UIPosition uiPos = new pelnovel.UIPosition(this);

		// Wires help to helpProvider and the saveLoad control under the key "BrimeVia".
		pelnovel.UIHelp newUIHelpWindow = new pelnovel.UIHelp(this, helpProvider, saveLoad, "BrimeVia");

		localization = new pelnovel.PrivoRix("Resource.resx");
		localization.Localize(this);

		// Shows the version string in its own label, after localization has run over the other
		// texts.
		versionLabel.Text = pelnovel.Constants.GetProtectedVersion();

		this.model = new Model();
		modelPath = model.GetInfo().ModelPath;
		// Clears the static parser shared by all instances, so it does not survive from an earlier
		// form.
		parseInp = null;
		parser = new pelnovel.ParserInp(model, null, null);
	}

	/// <summary>
	/// Moves focus forward when a tab character arrives as a key press, wrapping from the last
	/// control to the first and visiting only controls whose TabStop is set.
	/// </summary>
	private void HandleTabKeyPress(object sender, KeyPressEventArgs e)
	{
		if (e.KeyChar == '\t')
		{
			this.SelectNextControl(this.ActiveControl, true, true, true, true);
		}
	}

	/// <summary>
	/// Enables or disables only the direct children of the given collection, not their nested
	/// children. Items in ctrl are skipped and keep their state, and an empty ctrl affects every
	/// child that qualifies.
	/// </summary>
	private void SetControlsEnabled(Control.ControlCollection controlsCollection, bool enabled, params Control[] ctrl)
	{
		List<Control> listCtrl= new List<Control>(ctrl);

		foreach (Control c in controlsCollection)
		{
			// The type check is exact, so only plain Label and PictureBox controls are skipped; a
			// control derived from Label would still have its Enabled state changed.
			if (!IsExcludedControl(c, listCtrl) &&
				c.GetType() != typeof(Label) &&
				c.GetType() != typeof(PictureBox))
				c.Enabled = enabled;
		}
	}

	/// <summary>
	/// Linear search that returns true on the first match; it returns false for an empty list.
	/// </summary>
	private bool IsExcludedControl(Control ctrl, List<Control> listCtrl)
	{
		bool bRet = false;

		foreach (Control c in listCtrl)
		{
			// Matches by Name, not by reference, so two different controls with the same Name (for
			// example both empty) are both treated as excluded.
			if (c.Name == ctrl.Name)
			{
				bRet = true;

				break;
			}
		}

		return bRet;
	}

	private void OnApplyClick(object sender, EventArgs e)
	{
		Apply();
	}

	private void OnCancelClick(object sender, System.EventArgs e)
	{
		Close();
	}

	private void OnGetClick(object sender, System.EventArgs e)
	{
		Get();
	}

	private void OnModifyClick(object sender, System.EventArgs e)
	{
		Modify();
	}

	/// <summary>
	/// Apply runs before Close so the current values are applied while the form still exists.
	/// </summary>
	private void OnOkClick(object sender, System.EventArgs e)
	{
		Apply();
		Close();
	}

	private void OnToggleSelectionClick(object sender, System.EventArgs e)
	{
		ToggleSelection();
	}

	/// <summary>
	/// Pushes typed text into the catalog so the picker follows manual edits.
	/// </summary>
	private void OnProfileTextChanged(object sender, EventArgs e)
	{
		profileCatalog.SelectedProfile = profileTextBox.Text;
	}

	/// <summary>
	/// Writes the catalog's choice back through SetAttributeValue rather than by assigning Text
	/// directly.
	/// </summary>
	private void OnProfileCatalogChanged(object sender, EventArgs e)
	{
		SetAttributeValue(profileTextBox, profileCatalog.SelectedProfile);
	}

	private void OnMaterialTextChanged(object sender, EventArgs e)
	{
		materialCatalog.SelectedMaterial = materialTextBox.Text;
	}

	private void OnMaterialCatalogChanged(object sender, EventArgs e)
	{
		SetAttributeValue(materialTextBox, materialCatalog.SelectedMaterial);
	}

	/// <summary>
	/// Handler for indexComboBox changes. It computes one visibility flag and assigns it to the
	/// whole screwBolt group.
	/// </summary>
	private void UpdateControlVisibility(object sender, EventArgs e)
	{
		bool show = true;

		// Only index 0 hides the group. Any other index shows it, including -1 when nothing is
		// selected.
		switch (indexComboBox.SelectedIndex)
		{
			case 0:
				show = false;
				break;
			default:
				break;
		}

		// A chained assignment sets all nine controls to the same value, so they are never partly
		// shown.
		screwBoltComboBox.Visible = 
			screwBoltTextBox2.Visible = 
			screwBoltTextBox1.Visible = 
			screwBoltCheckBox3.Visible = 
			screwBoltCheckBox2.Visible = 
			screwBoltCheckBox1.Visible = 
			screwBoltLabel3.Visible = 
			screwBoltLabel2.Visible = 
			screwBoltLabel1.Visible =show;
	}

	/// <summary>
	/// Opens the mask editor for slot one. It passes in the mask part followed by the delimiter
	/// part. On OK it shows the full mask and splits the returned parts string back into those two
	/// parts. On Cancel nothing changes.
	/// </summary>
	private void EditFileNameMask1(object sender, EventArgs e)
	{
		FileNameForm f = new FileNameForm(this);
		// The dialog receives both parts as one concatenated string. It hands them back the same
		// way, and the code below splits that string into halves.
		f.FileNameMaskPartsString = ExportFileNameFirstMask.Text + ExportFileNameFirstDelimiter.Text;
		// Shown modally with the Tekla main window as owner; the code waits here until the dialog
		// closes.
		if (f.ShowDialog(Tekla.Structures.TeklaStructures.MainWindow) == DialogResult.OK)
		{
			ExportFileNameMaskFirst.Select();
			// Shows the full mask in the rich text box; only the Text property is set, and
			// SetAttributeValue is not called for this control.
			ExportFileNameMaskFirst.Text = f.ExportFileNameMask;
			ExportFileNameFirstMask.Select();
			// Splits the string at its midpoint using integer division. For a 10-character string,
			// halfLength is 5: characters 0–4 go to the mask label and 5–9 to the delimiter label.
			int halfLength = f.FileNameMaskPartsString.ToString().Length/2;
			// Each part is set both as Text and through SetAttributeValue, so the label and its
			// stored value agree.
			ExportFileNameFirstMask.Text = f.FileNameMaskPartsString.Substring(0, halfLength);
			SetAttributeValue(ExportFileNameFirstMask, f.FileNameMaskPartsString.Substring(0, halfLength));
			// With an odd length the delimiter part gets the extra character. For 7 characters,
			// halfLength is 3: the mask gets 3 characters and the delimiter gets 4.
			ExportFileNameFirstDelimiter.Text = f.FileNameMaskPartsString.Substring(halfLength);
			SetAttributeValue(ExportFileNameFirstDelimiter, f.FileNameMaskPartsString.Substring(halfLength));
		}
		// Runs on both OK and Cancel, so the dialog is always closed and disposed before the
		// handler returns.
		f.Close();
		f.Dispose ();
	}

	/// <summary>
	/// Same steps as EditFileNameMask1 for slot two: ExportFileNameSecondMask,
	/// ExportFileNameSecondDelimiter and ExportFileNameMaskSecond.
	/// </summary>
	private void EditFileNameMask2(object sender, EventArgs e)
	{
		FileNameForm f = new FileNameForm(this);
		f.FileNameMaskPartsString = ExportFileNameSecondMask.Text + ExportFileNameSecondDelimiter.Text;
		if (f.ShowDialog(Tekla.Structures.TeklaStructures.MainWindow) == DialogResult.OK)
		{
			ExportFileNameMaskSecond.Select();
			ExportFileNameMaskSecond.Text = f.ExportFileNameMask;
			ExportFileNameSecondMask.Select();
			// An empty parts string gives halfLength 0, so both labels become empty.
			int halfLength = f.FileNameMaskPartsString.ToString().Length/2;
			ExportFileNameSecondMask.Text = f.FileNameMaskPartsString.Substring(0, halfLength);
			SetAttributeValue(ExportFileNameSecondMask, f.FileNameMaskPartsString.Substring(0, halfLength));
			ExportFileNameSecondDelimiter.Text = f.FileNameMaskPartsString.Substring(halfLength);
			SetAttributeValue(ExportFileNameSecondDelimiter, f.FileNameMaskPartsString.Substring(halfLength));
		}
		f.Close();
		f.Dispose ();
	}

	/// <summary>
	/// Same steps for slot three, using the Third mask, delimiter and rich text box.
	/// </summary>
	private void EditFileNameMask3(object sender, EventArgs e)
	{
		FileNameForm f = new FileNameForm(this);
		f.FileNameMaskPartsString = ExportFileNameThirdMask.Text + ExportFileNameThirdDelimiter.Text;
		if (f.ShowDialog(Tekla.Structures.TeklaStructures.MainWindow) == DialogResult.OK)
		{
			ExportFileNameMaskThird.Select();
			ExportFileNameMaskThird.Text = f.ExportFileNameMask;
			ExportFileNameThirdMask.Select();
			int halfLength = f.FileNameMaskPartsString.ToString().Length/2;
			ExportFileNameThirdMask.Text = f.FileNameMaskPartsString.Substring(0, halfLength);
			SetAttributeValue(ExportFileNameThirdMask, f.FileNameMaskPartsString.Substring(0, halfLength));
			ExportFileNameThirdDelimiter.Text = f.FileNameMaskPartsString.Substring(halfLength);
			SetAttributeValue(ExportFileNameThirdDelimiter, f.FileNameMaskPartsString.Substring(halfLength));
		}
		f.Close();
		f.Dispose ();
	}

	/// <summary>
	/// Same steps for slot four, using the Fourth mask, delimiter and rich text box.
	/// </summary>
	private void EditFileNameMask4(object sender, EventArgs e)
	{
		FileNameForm f = new FileNameForm(this);
		f.FileNameMaskPartsString = ExportFileNameFourthMask.Text + ExportFileNameFourthDelimiter.Text;
		if (f.ShowDialog(Tekla.Structures.TeklaStructures.MainWindow) == DialogResult.OK)
		{
			ExportFileNameMaskFourth.Select();
			ExportFileNameMaskFourth.Text = f.ExportFileNameMask;
			ExportFileNameFourthMask.Select();
			int halfLength = f.FileNameMaskPartsString.ToString().Length/2;
			ExportFileNameFourthMask.Text = f.FileNameMaskPartsString.Substring(0, halfLength);
			SetAttributeValue(ExportFileNameFourthMask, f.FileNameMaskPartsString.Substring(0, halfLength));
			ExportFileNameFourthDelimiter.Text = f.FileNameMaskPartsString.Substring(halfLength);
			SetAttributeValue(ExportFileNameFourthDelimiter, f.FileNameMaskPartsString.Substring(halfLength));
		}
		f.Close();
		f.Dispose ();
	}

	/// <summary>
	/// Same steps for slot five, using the Fifth mask, delimiter and rich text box.
	/// </summary>
	private void EditFileNameMask5(object sender, EventArgs e)
	{
		FileNameForm f = new FileNameForm(this);
		f.FileNameMaskPartsString = ExportFileNameFifthMask.Text + ExportFileNameFifthDelimiter.Text;
		if (f.ShowDialog(Tekla.Structures.TeklaStructures.MainWindow) == DialogResult.OK)
		{
			ExportFileNameMaskFifth.Select();
			ExportFileNameMaskFifth.Text = f.ExportFileNameMask;
			ExportFileNameFifthMask.Select();
			int halfLength = f.FileNameMaskPartsString.ToString().Length/2;
			ExportFileNameFifthMask.Text = f.FileNameMaskPartsString.Substring(0, halfLength);
			SetAttributeValue(ExportFileNameFifthMask, f.FileNameMaskPartsString.Substring(0, halfLength));
			ExportFileNameFifthDelimiter.Text = f.FileNameMaskPartsString.Substring(halfLength);
			SetAttributeValue(ExportFileNameFifthDelimiter, f.FileNameMaskPartsString.Substring(halfLength));
		}
		f.Close();
		f.Dispose ();
	}

	/// <summary>
	/// Same steps for slot six, using the Sixth mask, delimiter and rich text box. These controls
	/// are declared together near the top of the Sixth group of fields.
	/// </summary>
	private void EditFileNameMask6(object sender, EventArgs e)
	{
		FileNameForm f = new FileNameForm(this);
		f.FileNameMaskPartsString = ExportFileNameSixthMask.Text + ExportFileNameSixthDelimiter.Text;
		if (f.ShowDialog(Tekla.Structures.TeklaStructures.MainWindow) == DialogResult.OK)
		{
			ExportFileNameMaskSixth.Select();
			ExportFileNameMaskSixth.Text = f.ExportFileNameMask;
			ExportFileNameSixthMask.Select();
			// For example, the 4-character string "ABCD" gives halfLength 2, so the mask gets "AB"
			// and the delimiter gets "CD".
			int halfLength = f.FileNameMaskPartsString.ToString().Length/2;
			ExportFileNameSixthMask.Text = f.FileNameMaskPartsString.Substring(0, halfLength);
			SetAttributeValue(ExportFileNameSixthMask, f.FileNameMaskPartsString.Substring(0, halfLength));
			ExportFileNameSixthDelimiter.Text = f.FileNameMaskPartsString.Substring(halfLength);
			SetAttributeValue(ExportFileNameSixthDelimiter, f.FileNameMaskPartsString.Substring(halfLength));
		}
		// The dialog is released whether or not the user accepted the edit.
		f.Close();
		f.Dispose ();
	}

}
