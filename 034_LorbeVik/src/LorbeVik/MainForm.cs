/*
 * Drives the dialog of a Tekla Structures plugin. The standard buttons hand off to the base
 * dialog's Apply, Modify, Get and ToggleSelection, while the change handlers push parsed numbers,
 * the mode and the offset direction straight into the CreatePluginOnSelectedAdv control reached
 * through plugin. The option, profile, plate, filter, material, layout and mode handlers all call
 * UpdateControlStates. It recomputes which controls are enabled or visible from the current
 * selected indices alone, so its result does not depend on which control changed. The constructor
 * builds the controls first, then sets defaults, runs UpdateControlStates once so the initial
 * layout matches them, and finally applies help, localization and the version text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using pelnovel;
using Tekla.Structures;
using Tekla.Structures.Catalogs;
using Tekla.Structures.Datatype;
using Tekla.Structures.Dialog;
using Tekla.Structures.Dialog.UIControls;
using Tekla.Structures.Filtering;
using Tekla.Structures.Filtering.Categories;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Plugins;

namespace LorbeVik
{
	/// <summary>
	/// Summary description for MainForm.
	/// </summary>
	public partial class MainForm : Tekla.Structures.Dialog.PluginFormBase
	{
		/// <summary>
		/// Built in the constructor from a string resource and applied to the form's controls
		/// there.
		/// </summary>
		private PrivoRix localization;
		/// <summary>
		/// Holds designer-created components; released in Dispose only when disposing is true.
		/// </summary>
		private IContainer components;

		#region Button click events

		/// <summary>
		/// OK stores the dialog values through Apply before closing, so the values are applied
		/// before the form goes away; Cancel below closes without applying.
		/// </summary>
		private void OkClicked(object sender, EventArgs e)
		{
			Apply();
			Close();
		}

		/// <summary>
		/// Applies without closing, leaving the dialog open for further edits.
		/// </summary>
		private void ApplyClicked(object sender, EventArgs e)
		{
			Apply();
		}

		/// <summary>
		/// Modify, Get and ToggleSelection come from the plugin dialog base class; these handlers
		/// only forward the click.
		/// </summary>
		private void ModifyClicked(object sender, EventArgs e)
		{
			Modify();
		}

		private void GetClicked(object sender, EventArgs e)
		{
			Get();
		}

		private void ToggleSelectionClicked(object sender, EventArgs e)
		{
			ToggleSelection();
		}

		private void CancelClicked(object sender, EventArgs e)
		{
			Close();
		}

		#endregion

		// The fields written "=> name" stand for the designer's controls of that name (MainForm.Designer.cs builds the layout).
		private TableLayoutPanel mainLayout;
		private TableLayoutPanel buttonLayout;
		private TabControl mainTabs;
		private TabPage generalTab;
		private TabPage offsetTab;
		private OkApplyModifyGetOnOffCancel standardButtons;
		private TabControl detailTabs;
		private TabPage startTab;
		private Label modeLabel;
		private CheckBox modeCheck;
		/// <summary>
		/// Selected index 1 means offset mode throughout this class, both for UseOffset and for
		/// which controls are enabled.
		/// </summary>
		private ComboBox modeCombo => offset_type_combo_box;
		private Label originLabel;
		private CheckBox offsetZCheck => plates_LCS_x_positive_check_box;
		private TextBox offsetZBox => plates_LCS_z_positive_text_box;
		private CheckBox offsetYCheck => plates_LCS_z_negative_check_box;
		private TextBox offsetYBox => plates_LCS_x_positive_text_box;
		private Label offsetXLabel;
		private CheckBox offsetXCheck => plates_LCS_z_positive_check_box;
		private TextBox offsetXBox => plates_LCS_z_negative_text_box;
		private Label offsetYLabel;
		private TextBox stepDistanceBox => offset_ucs_z_text_box;
		private CheckBox stepDistanceCheck => offset_x_distance_check_box;
		private Label stepDistanceLabel;
		private TabPage previewTab;
		private PictureBox previewPicture;
		private Label previewNoteLabel;
		private Label previewLabel;
		private TabPage filterTab;
		private TextBox filterTextBox;
		private Label filterLabel;
		private Label filterNameLabel;
		private CheckBox filterCheck;
		private Label filterCountLabel;
		private CheckBox filterCheck2;
		private TextBox filterTextBox2;
		private CheckBox filterCheck3;
		private TextBox filterTextBox3;
		private Label filterLabel2;
		private Label filterLabel3;
		private Label filterLabel4;
		private CheckBox filterCheck4;
		private TextBox filterTextBox4;
		private CheckBox filterCheck5;
		private TextBox filterTextBox5;
		private CheckBox filterCheck6;
		private TextBox filterTextBox6;
		private CheckBox filterCheck7;
		private TextBox filterTextBox7;
		private CheckBox filterCheck8;
		private TextBox filterTextBox8;
		private CheckBox filterCheck9;
		private TextBox filterTextBox9;
		private CheckBox filterCheck10;
		private TextBox filterTextBox10;
		private CheckBox filterCheck11;
		private TextBox filterTextBox11;
		private CheckBox filterCheck12;
		private TextBox filterTextBox12;
		private CheckBox filterCheck13;
		private TextBox filterTextBox13;
		private GroupBox modeGroup;
		private GroupBox originGroup;
		private CheckBox originEnableCheck => offset_lcs_x_check_box;
		private ComboBox directionCombo => offset_x_combo_box;
		private CheckBox directionCheck;
		private ComboBox anchorCombo;
		private Label anchorLabel;
		private TabPage materialTab;
		private TextBox materialTextBox;
		private CheckBox materialCheck;
		private Label materialLabel;
		private CheckBox materialCheck2;
		private TextBox materialTextBox2;
		private Label materialLabel2;
		private CheckBox materialCheck3;
		private ImageList materialImages;
		private CheckBox materialCheck4;
		private TextBox materialTextBox3;
		private CheckBox materialCheck5;
		private TextBox materialTextBox4;
		private CheckBox materialCheck6;
		private Label materialLabel3;
		private Label materialLabel4;
		private CheckBox materialCheck7;
		private ImageList materialImages2;
		private CheckBox materialCheck8;
		private Label materialLabel5;
		private CheckBox materialCheck9;
		private ImageList materialImages3;
		private CheckBox materialCheck10;
		private TextBox materialTextBox5;
		private CheckBox materialCheck11;
		private Label materialLabel6;
		private TextBox materialTextBox6;
		private CheckBox materialCheck12;
		private TextBox materialTextBox7;
		private CheckBox materialCheck13;
		private CheckBox materialCheck14;
		private Label materialLabel7;
		private TextBox materialTextBox8;
		private TextBox materialTextBox9;
		private CheckBox materialCheck15;
		private TextBox materialTextBox10;
		private CheckBox materialCheck16;
		private Label materialLabel8;
		private Label materialLabel9;
		private CheckBox materialCheck17;
		private ImageList materialImages4;
		private CheckBox materialCheck18;
		private Label materialLabel10;
		private ImageList materialImages5;
		private Label materialLabel11;
		private TextBox materialTextBox11;
		private CheckBox materialCheck19;
		private Label materialLabel12;
		private ComboBox materialCombo;
		private CheckBox materialCheck20;
		private CheckBox materialCheck21;
		private Label materialLabel13;
		private TextBox materialTextBox12;
		private CheckBox materialCheck22;
		private Label materialLabel14;
		private TextBox materialTextBox13;
		private CheckBox materialCheck23;
		private Label materialLabel15;
		private TextBox materialTextBox14;
		private Label versionLabel => label50;
		private CheckBox materialCheck24;
		private ComboBox materialCombo2;
		private Label materialLabel16;
		private TextBox materialTextBox15;
		private CheckBox materialCheck25;
		private Label materialLabel17;
		private ImageListComboBox profileListCombo;
		private ImageListComboBox plateListCombo;
		private ImageListComboBox boltListCombo;
		private ImageListComboBox weldListCombo;
		private ImageListComboBox partListCombo;
		private ImageListComboBox gradeListCombo;
		private ImageListComboBox finishListCombo;
		private ImageListComboBox coatingListCombo;
		private SaveLoad saveLoad => saveLoad1;
		private HelpProvider helpProvider => helpProvider1;
		private ImageListComboBox sourceListCombo => edit_existing_plates_combo_box;
		private ImageList imageList1;
		private ImageList imageList2;
		private CheckBox sourceCheck => part_new_ability;
		private CheckBox sourceCheck2 => offset_ucs_z_check_box;
		private TextBox sourceTextBox => offset_text_box;
		private ImageListComboBox targetListCombo => parts_option_imagelist1;
		private ComboBox targetCombo;
		private ComboBox targetCombo2;
		private CheckBox targetCheck;
		private CheckBox targetCheck2;
		private Label targetLabel;
		private Label targetLabel2;
		private GroupBox targetGroup;
		private GroupBox targetGroup2;
		private GroupBox targetGroup3;
		private GroupBox targetGroup4;
		private ComboBox targetCombo3;
		private ComboBox targetCombo4;
		private Label targetLabel3;
		private Label targetLabel4;
		private Label targetLabel5;
		private TextBox materialTextBox16 => beam_start_width_text_box;
		private CheckBox targetCheck3;
		private CheckBox targetCheck4;
		private TextBox targetTextBox;
		private TextBox targetTextBox2;
		private Label targetLabel6;
		private CheckBox targetCheck5;
		private CheckBox targetCheck6;
		private TextBox targetTextBox3;
		private TextBox targetTextBox4;
		private CheckBox targetCheck7;
		private CheckBox targetCheck8;
		private Label targetLabel7;
		private TextBox targetTextBox5;
		private MaterialCatalog materialCatalog => materialCatalog1;
		private CheckBox targetCheck9;
		private Label targetLabel8;
		private TextBox targetTextBox6;
		private Label targetLabel9;
		private pelnovel.Filter pluginFilter;
		private CheckBox targetCheck10 => width_same_as_at_start_check_box;
		private ComboBox targetCombo5 => length_input_style_combo_box;
		private Label targetLabel10;
		/// <summary>
		/// Index 0 enables the detail controls and disables the source and target choices in
		/// UpdateControlStates.
		/// </summary>
		private ComboBox originCombo => z_mirror_combo_box;
		private CheckBox targetCheck11;
		private Label targetLabel11;
		private Button selectButton;
		private GroupBox positionGroup => fix_UI;
		private TextBox positionXBox => fix_cs_text_box;
		private Label positionXLabel;
		private CheckBox positionCheck;
		private CheckBox positionCheck2;
		private TextBox positionYBox => fix_top_2_text_box;
		private Label positionYLabel;
		private TextBox positionZBox => fix_top_1_text_box;
		private CheckBox positionCheck3;
		private Label positionZLabel;
		private GroupBox placementGroup => gravity_centre_UI;
		/// <summary>
		/// Receives every value the handlers parse or pick; numbers typed into the position, offset
		/// and step boxes reach it only through their change handlers.
		/// </summary>
		private CreatePluginOnSelectedAdv plugin => createPluginOnSelectedAdv1;
		private GroupBox detailGroup;
		private CheckBox detailCheck => how_check_box;
		private ComboBox detailCombo => how_combo_box;
		private TextBox detailTextBox => height_input;
		private CheckBox detailCheck2 => height_input_check_box;
		private Label detailLabel;
		private Panel detailPanel => panel1;
		private CheckBox detailCheck3;
		private ImageList detailImages;
		private Label detailLabel2;
		private Label detailLabel3;
		private ImageListComboBox detailListCombo => part_up_down_imageListCombo_box;
		private TextBox sourceTextBox2 => copy_part_mark_text_box;
		private TextBox sourceTextBox3 => create_parts_text_box;
		private CheckBox detailCheck4;
		private CheckBox detailCheck5;

		public MainForm()
		{
			// Must run first, because every alias property above returns a designer field that
			// this call creates.
			InitializeComponent();

			// Seeds the step distance with 500, and both combos start at index 0. The dialog
			// therefore opens in the non-offset mode with the step distance and position group
			// enabled, and UpdateControlStates brings the enabled states in line with these
			// defaults.
			plugin.StepOverDistance = 500;
			modeCombo.SelectedIndex = 0;
			directionCombo.SelectedIndex = 0;
			UpdateControlStates();

			UIPosition uiPosition = new UIPosition(this);

			// Links the help provider and the save/load control to the given help page.
			new UIHelp(this, helpProvider, saveLoad, "HelpIndex_ConvertToPlates.html");

			// Localization runs after InitializeComponent so the controls it rewrites already
			// exist.
			localization = new PrivoRix(StringResourceTable.GetResourceString(22797));
			localization.Localize(this);

			// Shows the version string from Constants in the version label.
			versionLabel.Text = Constants.GetProtectedVersion();

		}
		/// <summary>
		/// Reads only selected indices of modeCombo, originCombo, sourceListCombo, targetListCombo
		/// and detailListCombo, and writes only Enabled and Visible flags, so repeated calls give
		/// the same result. Later blocks can overwrite flags set by earlier ones, as with
		/// detailPanel and sourceCheck2, so the order of the blocks matters.
		/// </summary>
		private void UpdateControlStates()
		{
			// Indices 1, 5 and 6 of detailListCombo enable both text boxes, while 2 and 3 enable
			// only sourceTextBox2. Index 0, 4 or any other index, including -1 with nothing
			// selected, disables both.
			sourceTextBox2.Enabled = (new List<int> { 1, 2, 3, 5, 6 }.Contains(detailListCombo.SelectedIndex));
			sourceTextBox3.Enabled = (new List<int> { 1, 5, 6 }.Contains(detailListCombo.SelectedIndex));
			// Provisional value. When originCombo is not 0, the branch below overwrites it from
			// sourceListCombo, so this line only decides the index-0 case: there the panel is
			// disabled but its visibility is left as it was.
			detailPanel.Enabled = (originCombo.SelectedIndex != 0);

			// In offset mode (index 1) the three offset checks and boxes are enabled and step
			// distance is disabled; every other index does the reverse.
			if (modeCombo.SelectedIndex != 1)
			{
				offsetXCheck.Enabled = false;
				offsetYCheck.Enabled = false;
				offsetZCheck.Enabled = false;
				offsetXBox.Enabled = false;
				offsetYBox.Enabled = false;
				offsetZBox.Enabled = false;
				stepDistanceCheck.Enabled = true;
				stepDistanceBox.Enabled = true;
			}
			else
			{
				offsetXCheck.Enabled = true;
				offsetYCheck.Enabled = true;
				offsetZCheck.Enabled = true;
				offsetXBox.Enabled = true;
				offsetYBox.Enabled = true;
				offsetZBox.Enabled = true;
				stepDistanceCheck.Enabled = false;
				stepDistanceBox.Enabled = false;
			}

			// Origin index 0 turns on the detail controls and disables the source and target
			// choices.
			if (originCombo.SelectedIndex == 0)
			{
				targetCheck10.Enabled = false;
				targetCombo5.Enabled = false;
				detailCheck.Enabled = true;
				detailCombo.Enabled = true;
				detailCheck2.Enabled = true;
				detailTextBox.Enabled = true;
				targetListCombo.Enabled = false;
				sourceListCombo.Enabled = false;
				sourceTextBox.Enabled = false;
				sourceCheck.Enabled = false;
				sourceCheck2.Enabled = false;
			}
			else
			{
				// With any other origin the detail controls are off. sourceListCombo index 0 shows
				// and enables detailPanel together with targetCheck10 and targetCombo5; any other
				// index hides and disables them.
				detailCheck.Enabled = false;
				detailCombo.Enabled = false;
				detailCheck2.Enabled = false;
				detailTextBox.Enabled = false;
				if (sourceListCombo.SelectedIndex == 0)
				{
					targetCheck10.Enabled = true;
					targetCombo5.Enabled = true;
					detailPanel.Visible = true;
					detailPanel.Enabled = true;
				}
				else
				{
					targetCheck10.Enabled = false;
					targetCombo5.Enabled = false;
					detailPanel.Visible = false;
					detailPanel.Enabled = false;
				}
				sourceListCombo.Enabled = true;
				sourceCheck2.Enabled = true;
				// Must be set before the test below, which reads targetListCombo.Enabled.
				targetListCombo.Enabled = (sourceListCombo.SelectedIndex != 0);
				// sourceCheck2 and sourceTextBox stay enabled only when the target list is enabled
				// and its index is 2 or more, overriding the value set for sourceCheck2 just
				// above. For example, source index 1 with target index 2 enables both, while
				// source index 0 disables the target list and hence both.
				if (targetListCombo.SelectedIndex == 0 || targetListCombo.SelectedIndex == 1 || !targetListCombo.Enabled)
				{
					sourceCheck2.Enabled = false;
					sourceTextBox.Enabled = false;
				}
				else
				{
					sourceCheck2.Enabled = true;
					sourceTextBox.Enabled = true;
				}
			}

			// Mode index 0 uses the position group, the direction combo and originEnableCheck, and
			// every other mode switches to the placement group instead. In mode 1 the result is
			// the offset boxes and placement group on, and the step distance and position group
			// off.
			if (modeCombo.SelectedIndex == 0)
			{
				placementGroup.Enabled = false;
				positionGroup.Enabled = true;
				directionCombo.Enabled = true;
				originEnableCheck.Enabled = true;
			}
			else
			{
				placementGroup.Enabled = true;
				positionGroup.Enabled = false;
				directionCombo.Enabled = false;
				originEnableCheck.Enabled = false;
			}
		}

		/// <summary>
		/// UseOffset becomes true only for index 1, and it is set before the control states are
		/// refreshed.
		/// </summary>
		private void OnModeChanged(object sender, EventArgs e)
		{
			plugin.UseOffset = modeCombo.SelectedIndex == 1 ? true : false;
			UpdateControlStates();
		}

		/// <summary>
		/// Only refreshes states, since UpdateControlStates reads every relevant index itself; the
		/// profile, plate, filter, material and layout handlers below do the same.
		/// </summary>
		private void OnOptionChanged(object sender, EventArgs e)
		{
			UpdateControlStates();
		}

		private void OnProfileChanged(object sender, EventArgs e)
		{
			UpdateControlStates();
		}

		private void OnPlateChanged(object sender, EventArgs e)
		{
			UpdateControlStates();
		}

		/// <summary>
		/// Copies the catalog's selected material into materialTextBox16 through a string cast and
		/// moves focus to that box.
		/// </summary>
		private void OnMaterialSelected(object sender, EventArgs e)
		{
			materialTextBox16.Text = (string)materialCatalog.SelectedMaterial;
			materialTextBox16.Select();
		}

		private void OnFilterChanged(object sender, EventArgs e)
		{
			UpdateControlStates();
		}

		private void OnMaterialChanged(object sender, EventArgs e)
		{
			UpdateControlStates();
		}

		/// <summary>
		/// Runs PickPointIntoFields on a new thread, so the click handler returns at once; the
		/// thread is started and not joined.
		/// </summary>
		private void OnPreviewClicked(object sender, EventArgs e)
		{
			Thread guiThread = new Thread(PickPointIntoFields);
			guiThread.Start();
		}

		/// <summary>
		/// Maps the combo index onto the Corner enum by numeric value, so index 0 becomes the enum
		/// value 0 and the combo's item order has to follow the enum's order.
		/// </summary>
		private void OnDirectionChanged(object sender, EventArgs e)
		{
			plugin.OffsetDirection = (CreatePluginOnSelectedAdv.Corner)directionCombo.SelectedIndex;
		}

		/// <summary>
		/// Both ',' and '.' are turned into the current culture's decimal separator before parsing,
		/// so '2,5' and '2.5' both give 2.5 whatever the culture. Empty or non-numeric text throws
		/// inside Parse, the empty catch swallows it, and PositionX keeps its previous value.
		/// </summary>
		private void OnPositionXChanged(object sender, EventArgs e)
		{
			try
			{
				string value = positionXBox.Text;
				value = value.Replace(",", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
				value = value.Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
				plugin.PositionX = Double.Parse(value);
			}
			catch { }
		}

		/// <summary>
		/// Same separator handling as for X, written into PositionY; text that does not parse
		/// leaves PositionY unchanged.
		/// </summary>
		private void OnPositionYChanged(object sender, EventArgs e)
		{
			try
			{
				string value = positionYBox.Text;
				value = value.Replace(",", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
				value = value.Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
				plugin.PositionY = Double.Parse(value);
			}
			catch { }
		}

		/// <summary>
		/// Same separator handling, written into PositionZ; text that does not parse leaves
		/// PositionZ unchanged.
		/// </summary>
		private void OnPositionZChanged(object sender, EventArgs e)
		{
			try
			{
				string value = positionZBox.Text;
				value = value.Replace(",", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
				value = value.Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
				plugin.PositionZ = Double.Parse(value);
			}
			catch { }
		}

		/// <summary>
		/// The offset handlers share the same separator handling and keep the previous OffsetX,
		/// OffsetY or OffsetZ when the text does not parse.
		/// </summary>
		private void OnOffsetXChanged(object sender, EventArgs e)
		{
			try
			{
				string value = offsetXBox.Text;
				value = value.Replace(",", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
				value = value.Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
				plugin.OffsetX = Double.Parse(value);
			}
			catch { }
		}

		private void OnOffsetYChanged(object sender, EventArgs e)
		{
			try
			{
				string value = offsetYBox.Text;
				value = value.Replace(",", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
				value = value.Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
				plugin.OffsetY = Double.Parse(value);
			}
			catch { }
		}

		private void OnOffsetZChanged(object sender, EventArgs e)
		{
			try
			{
				string value = offsetZBox.Text;
				value = value.Replace(",", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
				value = value.Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
				plugin.OffsetZ = Double.Parse(value);
			}
			catch { }
		}

		/// <summary>
		/// Parses like the other numeric boxes; the constructor's default of 500 stays in place
		/// until the box holds a parsable number.
		/// </summary>
		private void OnStepDistanceChanged(object sender, EventArgs e)
		{
			try
			{
				string value = stepDistanceBox.Text;
				value = value.Replace(",", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
				value = value.Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
				plugin.StepOverDistance = Double.Parse(value);
			}
			catch { }
		}

		private void OnLayoutChanged(object sender, EventArgs e)
		{
			UpdateControlStates();
		}

		/// <summary>
		/// Releases the designer components only when called with disposing true, then lets the
		/// base form dispose itself.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
