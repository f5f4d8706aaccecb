/*
 * Provides the plug-in's dialog on top of Tekla's PluginFormBase. The constructor builds and
 * localizes the controls, sets a version label, opens the model, and fills four attribute-file
 * combo boxes from the model folder and from folder lists in advanced options. Selection handlers
 * show or hide value fields and attribute-file fields for a chosen mode index, or enable and
 * disable whole groups of inputs from an image combo's index. Button handlers pass on to the base
 * methods Apply, Modify, Get, ToggleSelection and Close, and catalog handlers copy a chosen
 * profile or material into a text box and its attribute value. The model field must be set before
 * LoadAttributeFiles runs, because both it and GetAttributeFileNames read the model path.
 */
using pelnovel;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Tekla.Structures;
using Tekla.Structures.Dialog;
using Tekla.Structures.Dialog.UIControls;
using TSM = Tekla.Structures.Model;

namespace ObnoLia
{
	public partial class ObnoLiaForm : PluginFormBase
	{
		/// <summary>
		/// Created from a looked-up key and applied to the whole form in the constructor.
		/// </summary>
		private PrivoRix localization;
		/// <summary>
		/// Connection to the open model; only its model path is read here, when attribute folders
		/// are scanned, so it has to exist before LoadAttributeFiles is called.
		/// </summary>
		private TSM.Model model;
		private IContainer components;
		private TableLayoutPanel tableLayoutPanel1;
		private SaveLoad saveLoad1;
		private TableLayoutPanel tableLayoutPanel2;
		private OkApplyModifyGetOnOffCancel okApplyModifyGetOnOffCancel1;
		private HelpProvider helpProvider1;
		private TabControl tabControl1;
		private TabPage tabPage1;
		private TextBox textBox1;
		private TabPage tabPage2;
		// This build: versionLabel, label8-15, comboBox10, textBox43/47/48, checkBox64/65 and imageListComboBox5 are read
		// by the code but not created by the designer's version (ObnoLiaForm.Designer.cs): they are created here, unplaced.
		private Label versionLabel = new Label();
		private Label label1;
		private Label label2;
		private PictureBox pictureBox1;
		private ImageListComboBox imageListComboBox1;
		private ImageList imageList1;
		private PictureBox pictureBox2;
		private ImageList imageList2;
		private TabPage tabPage3;
		private ImageListComboBox imageListComboBox2;
		private CheckBox checkBox1;
		private CheckBox checkBox2;
		private TextBox textBox2;
		private CheckBox checkBox3;
		private TextBox textBox3;
		private CheckBox checkBox4;
		private TextBox textBox4;
		private CheckBox checkBox5;
		private TextBox textBox5;
		private CheckBox checkBox6;
		private TextBox textBox6;
		private ComboBox comboBox1;
		private CheckBox checkBox7;
		private CheckBox checkBox8;
		private ComboBox comboBox2;
		private ComboBox comboBox3;
		private CheckBox checkBox9;
		private CheckBox checkBox10;
		private ComboBox comboBox4;
		private Label label3;
		private Label label4;
		private Label label5;
		private Label label6;
		private Label label7;
		private CheckBox checkBox11;
		private CheckBox checkBox12;
		private CheckBox checkBox13;
		private Label label8 = new Label();
		private Label label9 = new Label();
		private TextBox textBox7;
		private CheckBox checkBox14;
		private TextBox textBox8;
		private TextBox textBox9;
		private CheckBox checkBox15;
		private TextBox textBox10;
		private CheckBox checkBox16;
		private Label label10 = new Label();
		private Label label11 = new Label();
		private TextBox textBox11;
		private CheckBox checkBox17;
		private TextBox textBox12;
		private CheckBox checkBox18;
		private Label label12 = new Label();
		private Label label13 = new Label();
		private TextBox textBox13;
		private CheckBox checkBox19;
		private TextBox textBox14;
		private CheckBox checkBox20;
		private Label label14 = new Label();
		private Label label15 = new Label();
		private Label label16;
		private Label label17;
		private Label label18;
		private Label label19;
		private Label label20;
		private ImageListComboBox imageListComboBox3;
		private ImageList imageList3;
		private ImageListComboBox imageListComboBox4;
		private ImageList imageList4;
		private PictureBox pictureBox3;
		private ProfileCatalog profileCatalog1;
		private Label label21;
		private TextBox textBox15;
		private CheckBox checkBox21;
		private TextBox textBox16;
		private CheckBox checkBox22;
		private TextBox textBox17;
		private CheckBox checkBox23;
		private Label label22;
		private TextBox textBox18;
		private CheckBox checkBox24;
		private TextBox textBox19;
		private CheckBox checkBox25;
		private CheckBox checkBox26;
		private CheckBox checkBox27;
		private TextBox textBox20;
		private TextBox textBox21;
		private CheckBox checkBox28;
		private CheckBox checkBox29;
		private Label label23;
		private Label label24;
		private TextBox textBox22;
		private CheckBox checkBox30;
		private Label label25;
		private TextBox textBox23;
		private CheckBox checkBox31;
		private Label label26;
		private Label label27;
		private ComboBox comboBox5;
		private CheckBox checkBox32;
		private TextBox textBox24;
		private CheckBox checkBox33;
		private Label label28;
		private TextBox textBox25;
		private CheckBox checkBox34;
		private Label label29;
		private TextBox textBox26;
		private TextBox textBox27;
		private CheckBox checkBox35;
		private CheckBox checkBox36;
		private Label label30;
		private Label label31;
		private ProfileCatalog profileCatalog2;
		private Label label32;
		private TextBox textBox28;
		private CheckBox checkBox37;
		private TextBox textBox29;
		private CheckBox checkBox38;
		private TextBox textBox30;
		private CheckBox checkBox39;
		private Label label33;
		private TextBox textBox31;
		private CheckBox checkBox40;
		private TextBox textBox32;
		private CheckBox checkBox41;
		private Label label34;
		private ComboBox comboBox6;
		private CheckBox checkBox42;
		private ComboBox comboBox7;
		private CheckBox checkBox43;
		private ComboBox comboBox8;
		private CheckBox checkBox44;
		private ComboBox comboBox9;
		private CheckBox checkBox45;
		private ComboBox comboBox10 = new ComboBox();
		private CheckBox checkBox46;
		private TabPage tabPage4;
		private CheckBox checkBox47;
		private Label label35;
		private TextBox textBox33;
		private CheckBox checkBox48;
		private Label label36;
		private Label label37;
		private TextBox textBox34;
		private CheckBox checkBox49;
		private ComboBox comboBox11;
		private CheckBox checkBox50;
		private ComboBox comboBox12;
		private CheckBox checkBox51;
		private Label label38;
		private Label label39;
		private TextBox textBox35;
		private CheckBox checkBox52;
		private Label label40;
		private CheckBox checkBox53;
		private TextBox textBox36;
		private TextBox textBox37;
		private CheckBox checkBox54;
		private Label label41;
		private MaterialCatalog materialCatalog1;
		private TextBox textBox38;
		private CheckBox checkBox55;
		private TextBox textBox39;
		private CheckBox checkBox56;
		private TextBox textBox40;
		private TextBox textBox41;
		private TextBox textBox42;
		private CheckBox checkBox57;
		private CheckBox checkBox58;
		private CheckBox checkBox59;
		private Label label42;
		private Label label43;
		private Label label44;
		private Label label45;
		private Label label46;
		private Label label47;
		private Label label48;
		private TextBox textBox43 = new TextBox();
		private CheckBox checkBox60;
		private Label label49;
		private TextBox textBox44;
		private CheckBox checkBox61;
		private TextBox textBox45;
		private CheckBox checkBox62;
		private CheckBox checkBox63;
		private TextBox textBox46;
		private Label label50;
		private ImageListComboBox imageListComboBox5 = new ImageListComboBox();
		private ImageList imageList5;
		private PictureBox pictureBox4;
		private TextBox textBox47 = new TextBox();
		private CheckBox checkBox64 = new CheckBox();
		private Label label51;
		private TextBox textBox48 = new TextBox();
		private CheckBox checkBox65 = new CheckBox();
		private Label label52;
		private Label label53;
		private PictureBox pictureBox5;
		private Label label54;
		private CheckBox checkBox66;
		private ComboBox comboBox13;

		/// <summary>
		/// Matches by Name, not by reference, so a different instance with the same name counts as
		/// found, and two controls whose Name is empty also match; an empty list gives false.
		/// </summary>
		private bool ContainsControlByName(Control control, List<Control> controls)
		{
			bool found = false;
			foreach (Control item in controls)
			{
				if (item.Name == control.Name)
				{
					found = true;
					break;
				}
			}
			return found;
		}

		/// <summary>
		/// Reacts only to the tab character: focus moves forward from the active control among tab
		/// stops, nested children included, and wraps from the last control back to the first.
		/// </summary>
		private void TabKeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\t')
			{
				base.SelectNextControl(base.ActiveControl, true, true, true, true);
			}
		}

		/// <summary>
		/// Touches only the direct children of the passed collection, so controls inside a panel or
		/// tab page need that container's collection; exclusion goes through ContainsControlByName
		/// and so works by name.
		/// </summary>
		private void SetControlsEnabled(Control.ControlCollection controls, bool enabled, params Control[] excluded)
		{
			List<Control> excludedList = new List<Control>();
			excludedList.AddRange(excluded);
			foreach (Control control in controls)
			{
				// The type test is exact, so Label and PictureBox keep their state but a control
				// derived from either one is still switched.
				if (!this.ContainsControlByName(control, excludedList) && control.GetType() != typeof(Label) && control.GetType() != typeof(PictureBox))
				{
					control.Enabled = enabled;
				}
			}
		}

		private void OkClicked(object sender, EventArgs e)
		{
			// Apply runs before Close so that the values are applied while the form and its
			// controls still exist.
			this.Apply();
			base.Close();
		}

		private void ApplyClicked(object sender, EventArgs e)
		{
			this.Apply();
		}

		private void ModifyClicked(object sender, EventArgs e)
		{
			this.Modify();
		}

		private void GetClicked(object sender, EventArgs e)
		{
			base.Get();
		}

		private void OnOffClicked(object sender, EventArgs e)
		{
			base.ToggleSelection();
		}

		private void CancelClicked(object sender, EventArgs e)
		{
			base.Close();
		}

		/// <summary>
		/// The box text and the base form's attribute value are both set from the same selection,
		/// so the two stay in step.
		/// </summary>
		private void materialCatalog1_SelectClicked(object sender, EventArgs e)
		{
			this.textBox43.Text = this.materialCatalog1.SelectedMaterial;
			base.SetAttributeValue(this.textBox43, this.textBox43.Text);
		}

		/// <summary>
		/// Index 4 shows the two label, check and text rows for values, and index 5 shows the check
		/// box and the attribute-file combo filled by LoadAttributeFiles. Any other index,
		/// including -1 for no selection, hides both groups. Example: index 5 gives showValues
		/// false and showAttributes true, so the label8 and label9 rows vanish and comboBox7
		/// appears.
		/// </summary>
		private void comboBox4_SelectedIndexChanged(object sender, EventArgs e)
		{
			bool showValues = false;
			bool showAttributes = false;
			if (this.comboBox4.SelectedIndex == 4)
			{
				showValues = true;
			}
			else if (this.comboBox4.SelectedIndex == 5)
			{
				showAttributes = true;
			}
			this.label9.Visible = showValues;
			this.checkBox13.Visible = showValues;
			this.textBox8.Visible = showValues;
			this.label8.Visible = showValues;
			this.checkBox14.Visible = showValues;
			this.textBox7.Visible = showValues;
			this.checkBox43.Visible = showAttributes;
			this.comboBox7.Visible = showAttributes;
		}

		/// <summary>
		/// Same index rule as comboBox4_SelectedIndexChanged, here driving the label14 and label15
		/// rows and the comboBox10 attribute-file combo.
		/// </summary>
		private void comboBox3_SelectedIndexChanged(object sender, EventArgs e)
		{
			bool showValues = false;
			bool showAttributes = false;
			if (this.comboBox3.SelectedIndex == 4)
			{
				showValues = true;
			}
			else if (this.comboBox3.SelectedIndex == 5)
			{
				showAttributes = true;
			}
			this.label15.Visible = showValues;
			this.checkBox20.Visible = showValues;
			this.textBox14.Visible = showValues;
			this.label14.Visible = showValues;
			this.checkBox19.Visible = showValues;
			this.textBox13.Visible = showValues;
			this.checkBox46.Visible = showAttributes;
			this.comboBox10.Visible = showAttributes;
		}

		/// <summary>
		/// Same index rule, here for the label12 and label13 rows and comboBox9.
		/// </summary>
		private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
		{
			bool showValues = false;
			bool showAttributes = false;
			if (this.comboBox1.SelectedIndex == 4)
			{
				showValues = true;
			}
			else if (this.comboBox1.SelectedIndex == 5)
			{
				showAttributes = true;
			}
			this.label13.Visible = showValues;
			this.checkBox18.Visible = showValues;
			this.textBox12.Visible = showValues;
			this.label12.Visible = showValues;
			this.checkBox17.Visible = showValues;
			this.textBox11.Visible = showValues;
			this.checkBox45.Visible = showAttributes;
			this.comboBox9.Visible = showAttributes;
		}

		/// <summary>
		/// Same index rule, here for the label10 and label11 rows and comboBox8.
		/// </summary>
		private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
		{
			bool showValues = false;
			bool showAttributes = false;
			if (this.comboBox2.SelectedIndex == 4)
			{
				showValues = true;
			}
			else if (this.comboBox2.SelectedIndex == 5)
			{
				showAttributes = true;
			}
			this.label11.Visible = showValues;
			this.checkBox16.Visible = showValues;
			this.textBox10.Visible = showValues;
			this.label10.Visible = showValues;
			this.checkBox15.Visible = showValues;
			this.textBox9.Visible = showValues;
			this.checkBox44.Visible = showAttributes;
			this.comboBox8.Visible = showAttributes;
		}

		/// <summary>
		/// Builds the folder list in a fixed order: the model path plus a looked-up suffix first,
		/// then each ';'-separated entry from three advanced options. An empty option splits into
		/// one empty entry, which the scan later skips through its catch.
		/// </summary>
		private void LoadAttributeFiles()
		{
			string text = string.Empty;
			string text2 = string.Empty;
			string text3 = string.Empty;
			TeklaStructuresSettings.GetAdvancedOption(ResourceStrings.LookupString(18506), ref text);
			TeklaStructuresSettings.GetAdvancedOption(ResourceStrings.LookupString(18527), ref text2);
			TeklaStructuresSettings.GetAdvancedOption(ResourceStrings.LookupString(18519), ref text3);
			List<string> list = new List<string>
			{
				this.model.GetInfo().ModelPath + ResourceStrings.LookupString(18473)
			};
			list.AddRange(text.Split(new char[]
			{
				';'
			}));
			list.AddRange(text2.Split(new char[]
			{
				';'
			}));
			list.AddRange(text3.Split(new char[]
			{
				';'
			}));
			// The four combos are cleared before refilling, so a repeat call does not stack items.
			this.comboBox7.Items.Clear();
			this.comboBox10.Items.Clear();
			this.comboBox9.Items.Clear();
			this.comboBox8.Items.Clear();
			// The default entry goes in first so it sits at the top, ahead of the sorted file
			// names.
			this.comboBox7.Items.Add(ResourceStrings.LookupString(18493));
			this.comboBox10.Items.Add(ResourceStrings.LookupString(18493));
			this.comboBox9.Items.Add(ResourceStrings.LookupString(18493));
			this.comboBox8.Items.Add(ResourceStrings.LookupString(18493));
			List<string> list2 = this.GetAttributeFileNames(list);
			// List.Remove takes out only the first match, but the names are already deduplicated,
			// so no second default entry is left to follow the top one.
			list2.Remove(ResourceStrings.LookupString(18493));
			this.comboBox7.Items.AddRange(list2.ToArray());
			this.comboBox10.Items.AddRange(list2.ToArray());
			this.comboBox9.Items.AddRange(list2.ToArray());
			this.comboBox8.Items.AddRange(list2.ToArray());
			// Each combo then starts on the default entry.
			this.SelectComboItem(this.comboBox7, ResourceStrings.LookupString(18493));
			this.SelectComboItem(this.comboBox10, ResourceStrings.LookupString(18493));
			this.SelectComboItem(this.comboBox9, ResourceStrings.LookupString(18493));
			this.SelectComboItem(this.comboBox8, ResourceStrings.LookupString(18493));
		}

		/// <summary>
		/// Setting SelectedItem is tried first; if that throws, the looked-up default is tried
		/// instead, and a second exception is swallowed so loading does not fail here.
		/// </summary>
		private void SelectComboItem(ComboBox comboBox, string item)
		{
			try
			{
				comboBox.SelectedItem = item;
			}
			catch
			{
				try
				{
					comboBox.SelectedItem = ResourceStrings.LookupString(18493);
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// Sorts and deduplicates the caller's list in place, then collects the names, without
		/// extension, of files whose upper-cased extension equals a looked-up string. The model
		/// folder is scanned once more after the loop, and a final sort and dedupe collapse names
		/// found twice.
		/// </summary>
		private List<string> GetAttributeFileNames(List<string> paths)
		{
			List<string> list = new List<string>();
			// After sorting, equal entries sit next to each other; each entry is compared with its
			// right neighbour, and the last with the first. Example: with [a, a, b], i=0 matches
			// i=1, so index 0 is removed and i steps back, leaving [a, b], where no pair matches.
			paths.Sort();
			for (int i = 0; i < paths.Count; i++)
			{
				int j = i + 1;
				// Wrapping to index 0 for the last entry keeps j in range; in a one-item list this
				// compares index 0 with itself, and the i != j test keeps that item.
				if (j == paths.Count)
				{
					j = 0;
				}
				if (paths[i] == paths[j] && i != j)
				{
					paths.RemoveAt(i);
					i--;
				}
			}
			foreach (string path in paths)
			{
				try
				{
					// Directory.GetFiles throws for an empty, invalid or missing path; the empty
					// catch skips that folder and goes on with the next one.
					string[] files = Directory.GetFiles(path);
					for (int j = 0; j < files.Length; j++)
					{
						string extension = Path.GetExtension(files[j]);
						// Path.GetExtension returns the extension with its leading dot, and it is
						// upper-cased before the comparison.
						if (extension.ToUpper() == ResourceStrings.LookupString(18484))
						{
							list.Add(Path.GetFileNameWithoutExtension(files[j]));
						}
					}
				}
				catch
				{
				}
			}
			// The model folder is already in paths when the list comes from LoadAttributeFiles, so
			// its names can arrive twice here; the dedupe below reduces them to one.
			try
			{
				string[] files = Directory.GetFiles(this.model.GetInfo().ModelPath + ResourceStrings.LookupString(18473));
				for (int j = 0; j < files.Length; j++)
				{
					string extension = Path.GetExtension(files[j]);
					if (extension.ToUpper() == ResourceStrings.LookupString(18484))
					{
						list.Add(Path.GetFileNameWithoutExtension(files[j]));
					}
				}
			}
			catch
			{
			}
			// Same sort-and-dedupe as above, now over file names, so each name is returned once
			// and in sorted order.
			list.Sort();
			for (int i = 0; i < list.Count; i++)
			{
				int j = i + 1;
				if (j == list.Count)
				{
					j = 0;
				}
				if (list[i] == list[j] && i != j)
				{
					list.RemoveAt(i);
					i--;
				}
			}
			return list;
		}

		/// <summary>
		/// Only index 1 enables the comboBox4 group, its value and attribute-file fields, and the
		/// checkBox1/textBox1 and checkBox6/textBox6 pairs; any other index, -1 included, disables
		/// them. This handler sets only Enabled, while visibility stays with
		/// comboBox4_SelectedIndexChanged.
		/// </summary>
		private void imageListComboBox2_SelectedIndexChanged(object sender, EventArgs e)
		{
			bool enabled = false;
			if (this.imageListComboBox2.SelectedIndex == 1)
			{
				enabled = true;
			}
			this.checkBox10.Enabled = enabled;
			this.comboBox4.Enabled = enabled;
			this.checkBox13.Enabled = enabled;
			this.textBox8.Enabled = enabled;
			this.checkBox14.Enabled = enabled;
			this.textBox7.Enabled = enabled;
			this.checkBox43.Enabled = enabled;
			this.comboBox7.Enabled = enabled;
			this.checkBox1.Enabled = enabled;
			this.textBox1.Enabled = enabled;
			this.checkBox6.Enabled = enabled;
			this.textBox6.Enabled = enabled;
		}

		/// <summary>
		/// Same index-1 rule, for the comboBox2 group and the checkBox2/textBox2 and
		/// checkBox3/textBox3 pairs.
		/// </summary>
		private void imageListComboBox1_SelectedIndexChanged(object sender, EventArgs e)
		{
			bool enabled = false;
			if (this.imageListComboBox1.SelectedIndex == 1)
			{
				enabled = true;
			}
			this.checkBox8.Enabled = enabled;
			this.comboBox2.Enabled = enabled;
			this.checkBox16.Enabled = enabled;
			this.textBox10.Enabled = enabled;
			this.checkBox15.Enabled = enabled;
			this.textBox9.Enabled = enabled;
			this.checkBox44.Enabled = enabled;
			this.comboBox8.Enabled = enabled;
			this.checkBox3.Enabled = enabled;
			this.textBox3.Enabled = enabled;
			this.checkBox2.Enabled = enabled;
			this.textBox2.Enabled = enabled;
		}

		/// <summary>
		/// Index 1 enables profileCatalog1 with its text boxes, check boxes and comboBox6; any
		/// other index disables them all.
		/// </summary>
		private void imageListComboBox4_SelectedIndexChanged(object sender, EventArgs e)
		{
			bool enabled = false;
			if (this.imageListComboBox4.SelectedIndex == 1)
			{
				enabled = true;
			}
			this.textBox15.Enabled = enabled;
			this.checkBox21.Enabled = enabled;
			this.profileCatalog1.Enabled = enabled;
			this.textBox18.Enabled = enabled;
			this.textBox16.Enabled = enabled;
			this.checkBox24.Enabled = enabled;
			this.checkBox22.Enabled = enabled;
			this.textBox19.Enabled = enabled;
			this.textBox17.Enabled = enabled;
			this.checkBox25.Enabled = enabled;
			this.checkBox23.Enabled = enabled;
			this.textBox21.Enabled = enabled;
			this.checkBox29.Enabled = enabled;
			this.textBox20.Enabled = enabled;
			this.checkBox28.Enabled = enabled;
			this.textBox23.Enabled = enabled;
			this.checkBox31.Enabled = enabled;
			this.textBox22.Enabled = enabled;
			this.checkBox30.Enabled = enabled;
			this.comboBox6.Enabled = enabled;
			this.checkBox42.Enabled = enabled;
		}

		/// <summary>
		/// Same index-1 rule for profileCatalog2 and its inputs, including comboBox5.
		/// </summary>
		private void imageListComboBox3_SelectedIndexChanged(object sender, EventArgs e)
		{
			bool enabled = false;
			if (this.imageListComboBox3.SelectedIndex == 1)
			{
				enabled = true;
			}
			this.textBox28.Enabled = enabled;
			this.checkBox37.Enabled = enabled;
			this.profileCatalog2.Enabled = enabled;
			this.textBox31.Enabled = enabled;
			this.checkBox40.Enabled = enabled;
			this.textBox29.Enabled = enabled;
			this.checkBox38.Enabled = enabled;
			this.textBox32.Enabled = enabled;
			this.checkBox41.Enabled = enabled;
			this.textBox30.Enabled = enabled;
			this.checkBox39.Enabled = enabled;
			this.textBox27.Enabled = enabled;
			this.checkBox36.Enabled = enabled;
			this.textBox26.Enabled = enabled;
			this.checkBox35.Enabled = enabled;
			this.textBox25.Enabled = enabled;
			this.checkBox34.Enabled = enabled;
			this.textBox24.Enabled = enabled;
			this.checkBox33.Enabled = enabled;
			this.comboBox5.Enabled = enabled;
			this.checkBox32.Enabled = enabled;
		}

		/// <summary>
		/// The catalog's selection goes into textBox15 and, through SetAttributeValue, into the
		/// base form's value for that box.
		/// </summary>
		private void profileCatalog1_SelectClicked(object sender, EventArgs e)
		{
			this.textBox15.Text = this.profileCatalog1.SelectedProfile;
			base.SetAttributeValue(this.textBox15, this.profileCatalog1.SelectedProfile);
		}

		/// <summary>
		/// Same as profileCatalog1_SelectClicked, writing into textBox28.
		/// </summary>
		private void profileCatalog2_SelectClicked(object sender, EventArgs e)
		{
			this.textBox28.Text = this.profileCatalog2.SelectedProfile;
			base.SetAttributeValue(this.textBox28, this.profileCatalog2.SelectedProfile);
		}

		/// <summary>
		/// Inverted rule: only index 0 disables the three text and check pairs, so any other index,
		/// including -1 when nothing is selected, leaves them enabled.
		/// </summary>
		private void imageListComboBox5_SelectedIndexChanged(object sender, EventArgs e)
		{
			bool enabled = true;
			if (this.imageListComboBox5.SelectedIndex == 0)
			{
				enabled = false;
			}
			this.checkBox48.Enabled = enabled;
			this.textBox33.Enabled = enabled;
			this.checkBox65.Enabled = enabled;
			this.textBox48.Enabled = enabled;
			this.checkBox64.Enabled = enabled;
			this.textBox47.Enabled = enabled;
		}

		/// <summary>
		/// Designer components are disposed only on an explicit dispose, before the base form
		/// releases its own resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		public ObnoLiaForm()
		{
			// The controls must exist before positioning, help, localization and the version label
			// touch them.
			this.InitializeComponent();
			new UIPosition(this);
			new UIHelp(this, this.helpProvider1, this.saveLoad1, ResourceStrings.LookupString(18839));
			this.localization = new PrivoRix(ResourceStrings.LookupString(18834));
			this.localization.Localize(this);
			this.versionLabel.Text = pelnovel.Constants.GetProtectedVersion();
			// The model is created before LoadAttributeFiles, which reads its path; with these two
			// lines swapped, the call would meet a null model.
			this.model = new TSM.Model();
			this.LoadAttributeFiles();
		}
	}
}
