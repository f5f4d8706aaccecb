/*
 * Edits a plug-in's attributes through tabs of check boxes, text boxes, combos and catalog
 * pickers, and enables or disables groups of controls according to the index chosen in the mode,
 * type, shape and choice combos. Catalog pickers are kept in step with text boxes in both
 * directions: typing in a box sets the picker's selection, and a finished picker selection is
 * written back into the box with SetAttributeValue. The constructor builds the controls, links
 * each bolt standard catalog to its size list, localizes the form and sets default combo indexes.
 * The four bolt size lists are re-matched to their stored values by RefreshBoltSizes, which runs
 * after every tab change and on the refresh handler. The button handlers forward to base-class
 * calls, with OK applying before it closes and Get also starting refreshTimer.
 */
namespace CS_Scaffolding_beams_and_columns_Net_m039
{
	public partial class CSScaffoldingbeamsandcolumnsNetm039Form : Tekla.Structures.Dialog.PluginFormBase
	{
		/// <summary>
		/// Built in the constructor from a resource string and applied once to the whole form, then
		/// held in this field for the form's lifetime.
		/// </summary>
		private pelnovel.PrivoRix localization;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TableLayoutPanel mainLayout;
		private Tekla.Structures.Dialog.UIControls.SaveLoad saveLoad;
		private System.Windows.Forms.TableLayoutPanel buttonLayout;
		private Tekla.Structures.Dialog.UIControls.OkApplyModifyGetOnOffCancel okApplyButtons;
		private System.Windows.Forms.HelpProvider helpProvider;
		private System.Windows.Forms.TabControl mainTabs;
		private System.Windows.Forms.TabPage generalTab;
		private System.Windows.Forms.TabPage boltTab;
		private System.Windows.Forms.Label versionLabel;
		private System.Windows.Forms.Label titleLabel;
		private System.Windows.Forms.Label noteLabel;
		private System.Windows.Forms.PictureBox logoBox;
		private Tekla.Structures.Dialog.UIControls.ImageListComboBox modeCombo;
		private Tekla.Structures.Dialog.UIControls.ImageListComboBox shapeCombo;
		private Tekla.Structures.Dialog.UIControls.ImageListComboBox typeCombo;
		private System.Windows.Forms.ImageList modeImages;
		private System.Windows.Forms.ImageList shapeImages;
		private System.Windows.Forms.ImageList typeImages;
		private System.Windows.Forms.CheckBox useBoltsCheck;
		private System.Windows.Forms.CheckBox useWeldsCheck;
		private System.Windows.Forms.TabPage componentTab;
		private System.Windows.Forms.TabPage materialTab;
		private System.Windows.Forms.TabPage profileTab;
		private System.Windows.Forms.CheckBox profileCheck;
		private System.Windows.Forms.Label profileLabel;
		private System.Windows.Forms.TextBox profileText;
		private System.Windows.Forms.CheckBox materialCheck;
		private System.Windows.Forms.TextBox materialText;
		private System.Windows.Forms.CheckBox boltCheck;
		private System.Windows.Forms.TextBox boltText;
		private System.Windows.Forms.CheckBox boltSizeCheck;
		private System.Windows.Forms.TextBox boltSizeText;
		private System.Windows.Forms.CheckBox boltDiameterCheck;
		private System.Windows.Forms.TextBox boltDiameterText;
		private System.Windows.Forms.CheckBox boltGradeCheck;
		private System.Windows.Forms.Label captionLabel1;
		private System.Windows.Forms.Label captionLabel2;
		private System.Windows.Forms.Label captionLabel3;
		private System.Windows.Forms.CheckBox optionCheck1;
		private System.Windows.Forms.CheckBox optionCheck2;
		private System.Windows.Forms.CheckBox optionCheck3;
		private System.Windows.Forms.ComboBox choiceCombo1;
		private System.Windows.Forms.ComboBox choiceCombo2;
		private System.Windows.Forms.ComboBox choiceCombo3;
		private System.Windows.Forms.TextBox valueText1;
		private System.Windows.Forms.CheckBox optionCheck4;
		private System.Windows.Forms.TextBox valueText2;
		private System.Windows.Forms.CheckBox optionCheck5;
		private System.Windows.Forms.TextBox valueText3;
		private System.Windows.Forms.CheckBox optionCheck6;
		private System.Windows.Forms.Label captionLabel4;
		private System.Windows.Forms.Label captionLabel5;
		private System.Windows.Forms.Label captionLabel6;
		private System.Windows.Forms.Label captionLabel7;
		private System.Windows.Forms.TextBox valueText4;
		private System.Windows.Forms.CheckBox optionCheck7;
		private System.Windows.Forms.TextBox valueText5;
		private System.Windows.Forms.CheckBox optionCheck8;
		private System.Windows.Forms.TextBox valueText6;
		private System.Windows.Forms.CheckBox optionCheck9;
		private System.Windows.Forms.TextBox valueText7;
		private System.Windows.Forms.CheckBox optionCheck10;
		private Tekla.Structures.Dialog.UIControls.ProfileCatalog profileCatalog;
		private System.Windows.Forms.CheckBox optionCheck11;
		private System.Windows.Forms.TextBox valueText8;
		private Tekla.Structures.Dialog.UIControls.MaterialCatalog materialCatalog;
		private System.Windows.Forms.CheckBox optionCheck12;
		private System.Windows.Forms.CheckBox optionCheck13;
		private System.Windows.Forms.CheckBox optionCheck14;
		private System.Windows.Forms.CheckBox optionCheck15;
		private System.Windows.Forms.CheckBox optionCheck16;
		private System.Windows.Forms.CheckBox optionCheck17;
		private System.Windows.Forms.CheckBox optionCheck18;
		private System.Windows.Forms.Label captionLabel8;
		private System.Windows.Forms.Label captionLabel9;
		private System.Windows.Forms.Label captionLabel10;
		private System.Windows.Forms.Label captionLabel11;
		private System.Windows.Forms.Label captionLabel12;
		private System.Windows.Forms.Label captionLabel13;
		private System.Windows.Forms.Label captionLabel14;
		private System.Windows.Forms.Label captionLabel15;
		private System.Windows.Forms.TextBox valueText9;
		private System.Windows.Forms.TextBox valueText10;
		private System.Windows.Forms.TextBox valueText11;
		private System.Windows.Forms.TextBox valueText12;
		private System.Windows.Forms.TextBox valueText13;
		private System.Windows.Forms.TextBox valueText14;
		private System.Windows.Forms.TextBox profileValueText;
		private System.Windows.Forms.TextBox valueText15;
		private System.Windows.Forms.TextBox valueText16;
		private System.Windows.Forms.Label captionLabel16;
		private System.Windows.Forms.CheckBox optionCheck19;
		private System.Windows.Forms.ComboBox choiceCombo4;
		private System.Windows.Forms.Label captionLabel17;
		private System.Windows.Forms.CheckBox optionCheck20;
		private System.Windows.Forms.CheckBox optionCheck21;
		private System.Windows.Forms.CheckBox optionCheck22;
		private System.Windows.Forms.CheckBox optionCheck23;
		private Tekla.Structures.Dialog.UIControls.ImageListComboBox imageCombo1;
		private Tekla.Structures.Dialog.UIControls.ImageListComboBox imageCombo2;
		private Tekla.Structures.Dialog.UIControls.ImageListComboBox imageCombo3;
		private Tekla.Structures.Dialog.UIControls.ImageListComboBox imageCombo4;
		private System.Windows.Forms.PictureBox imageBox1;
		private System.Windows.Forms.ImageList imageList4;
		private System.Windows.Forms.TextBox valueText17;
		private System.Windows.Forms.Label captionLabel18;
		private System.Windows.Forms.Label captionLabel19;
		private System.Windows.Forms.Label captionLabel20;
		private System.Windows.Forms.Label captionLabel21;
		private System.Windows.Forms.CheckBox optionCheck24;
		private System.Windows.Forms.TextBox valueText18;
		private System.Windows.Forms.CheckBox optionCheck25;
		private System.Windows.Forms.TextBox valueText19;
		private System.Windows.Forms.PictureBox imageBox2;
		private System.Windows.Forms.CheckBox optionCheck26;
		private System.Windows.Forms.CheckBox optionCheck27;
		private System.Windows.Forms.TextBox valueText20;
		private System.Windows.Forms.CheckBox optionCheck28;
		private System.Windows.Forms.TextBox valueText21;
		private System.Windows.Forms.PictureBox imageBox3;
		private System.Windows.Forms.CheckBox optionCheck29;
		private System.Windows.Forms.TextBox valueText22;
		private System.Windows.Forms.CheckBox optionCheck30;
		private System.Windows.Forms.TextBox valueText23;
		private System.Windows.Forms.CheckBox optionCheck31;
		private System.Windows.Forms.TextBox valueText24;
		private System.Windows.Forms.PictureBox imageBox4;
		private System.Windows.Forms.CheckBox optionCheck32;
		private System.Windows.Forms.TextBox valueText25;
		private System.Windows.Forms.CheckBox optionCheck33;
		private System.Windows.Forms.TextBox valueText26;
		private System.Windows.Forms.CheckBox optionCheck34;
		private System.Windows.Forms.TextBox valueText27;
		private System.Windows.Forms.PictureBox imageBox5;
		private System.Windows.Forms.CheckBox optionCheck35;
		private System.Windows.Forms.TextBox valueText28;
		private System.Windows.Forms.CheckBox optionCheck36;
		private System.Windows.Forms.TextBox valueText29;
		private System.Windows.Forms.CheckBox optionCheck37;
		private System.Windows.Forms.TextBox valueText30;
		private System.Windows.Forms.CheckBox optionCheck38;
		private System.Windows.Forms.TextBox valueText31;
		private System.Windows.Forms.CheckBox optionCheck39;
		private System.Windows.Forms.TextBox valueText32;
		private System.Windows.Forms.CheckBox optionCheck40;
		private System.Windows.Forms.TextBox valueText33;
		private System.Windows.Forms.CheckBox optionCheck41;
		private System.Windows.Forms.TextBox valueText34;
		private System.Windows.Forms.CheckBox optionCheck42;
		private System.Windows.Forms.TextBox valueText35;
		private System.Windows.Forms.CheckBox optionCheck43;
		private System.Windows.Forms.TextBox valueText36;
		private System.Windows.Forms.CheckBox optionCheck44;
		private System.Windows.Forms.TextBox valueText37;
		private System.Windows.Forms.CheckBox optionCheck45;
		private System.Windows.Forms.TextBox valueText38;
		private System.Windows.Forms.CheckBox optionCheck46;
		private System.Windows.Forms.TextBox valueText39;
		private System.Windows.Forms.CheckBox optionCheck47;
		private System.Windows.Forms.TextBox valueText40;
		private System.Windows.Forms.CheckBox optionCheck48;
		private System.Windows.Forms.TextBox valueText41;
		private System.Windows.Forms.CheckBox optionCheck49;
		private System.Windows.Forms.TextBox valueText42;
		private System.Windows.Forms.CheckBox optionCheck50;
		private System.Windows.Forms.TextBox valueText43;
		private System.Windows.Forms.CheckBox optionCheck51;
		private System.Windows.Forms.Label captionLabel22;
		private System.Windows.Forms.Label captionLabel23;
		private System.Windows.Forms.Label captionLabel24;
		private System.Windows.Forms.Label captionLabel25;
		private System.Windows.Forms.Label captionLabel26;
		private System.Windows.Forms.Label captionLabel27;
		private System.Windows.Forms.Label captionLabel28;
		private System.Windows.Forms.Label captionLabel29;
		private System.Windows.Forms.Label captionLabel30;
		private System.Windows.Forms.Label captionLabel31;
		private System.Windows.Forms.TextBox valueText44;
		/// <summary>
		/// Each of the four standard catalogs is linked in the constructor to the size list with
		/// the same ordinal, from boltStandardCatalog1 with FirstBoltSize to boltStandardCatalog4
		/// with FourthBoltSize.
		/// </summary>
		private Tekla.Structures.Dialog.UIControls.BoltCatalogStandard boltStandardCatalog1;
		private System.Windows.Forms.CheckBox optionCheck52;
		private System.Windows.Forms.CheckBox optionCheck53;
		private Tekla.Structures.Dialog.UIControls.BoltCatalogStandard boltStandardCatalog2;
		private System.Windows.Forms.CheckBox optionCheck54;
		private System.Windows.Forms.CheckBox optionCheck55;
		private Tekla.Structures.Dialog.UIControls.BoltCatalogStandard boltStandardCatalog3;
		private System.Windows.Forms.CheckBox optionCheck56;
		private Tekla.Structures.Dialog.UIControls.BoltCatalogStandard boltStandardCatalog4;
		private System.Windows.Forms.CheckBox optionCheck57;
		private System.Windows.Forms.CheckBox optionCheck58;
		private System.Windows.Forms.CheckBox optionCheck59;
		/// <summary>
		/// The selection in each of these four lists is set by SelectMatchingSize from the number
		/// stored for that list, and RefreshBoltSizes does this for all four.
		/// </summary>
		private Tekla.Structures.Dialog.UIControls.BoltCatalogSize FirstBoltSize;
		private Tekla.Structures.Dialog.UIControls.BoltCatalogSize SecondBoltSize;
		private Tekla.Structures.Dialog.UIControls.BoltCatalogSize ThirdBoltSize;
		private Tekla.Structures.Dialog.UIControls.BoltCatalogSize FourthBoltSize;
		private System.Windows.Forms.PictureBox imageBox6;
		private System.Windows.Forms.CheckBox optionCheck60;
		private System.Windows.Forms.TextBox valueText45;
		private Tekla.Structures.Dialog.UIControls.ComponentCatalog componentCatalog;
		private System.Windows.Forms.CheckBox optionCheck61;
		private System.Windows.Forms.TextBox valueText46;
		private System.Windows.Forms.CheckBox optionCheck62;
		private System.Windows.Forms.TextBox valueText47;
		private System.Windows.Forms.CheckBox optionCheck63;
		private System.Windows.Forms.TextBox valueText48;
		private Tekla.Structures.Dialog.UIControls.ProfileCatalog profileCatalog2;
		private Tekla.Structures.Dialog.UIControls.MaterialCatalog materialCatalog2;
		private System.Windows.Forms.CheckBox optionCheck64;
		private System.Windows.Forms.CheckBox optionCheck65;
		private System.Windows.Forms.CheckBox optionCheck66;
		private System.Windows.Forms.CheckBox optionCheck67;
		private System.Windows.Forms.CheckBox optionCheck68;
		private System.Windows.Forms.CheckBox optionCheck69;
		private System.Windows.Forms.Label captionLabel32;
		private System.Windows.Forms.Label captionLabel33;
		private System.Windows.Forms.Label captionLabel34;
		private System.Windows.Forms.Label captionLabel35;
		private System.Windows.Forms.Label captionLabel36;
		private System.Windows.Forms.Label captionLabel37;
		private System.Windows.Forms.Label captionLabel38;
		private System.Windows.Forms.TextBox valueText49;
		private System.Windows.Forms.TextBox valueText50;
		private System.Windows.Forms.TextBox materialValueText;
		private System.Windows.Forms.TextBox valueText51;
		private System.Windows.Forms.TextBox valueText52;
		private System.Windows.Forms.TextBox valueText53;
		private System.Windows.Forms.TextBox valueText54;
		private System.Windows.Forms.TextBox valueText55;
		private System.Windows.Forms.CheckBox optionCheck70;
		private System.Windows.Forms.ComboBox choiceCombo5;
		private System.Windows.Forms.CheckBox optionCheck71;
		private System.Windows.Forms.ComboBox choiceCombo6;
		private System.Windows.Forms.Label captionLabel39;
		private System.Windows.Forms.Label captionLabel40;
		private System.Windows.Forms.CheckBox optionCheck72;
		private System.Windows.Forms.ComboBox choiceCombo7;
		private System.Windows.Forms.CheckBox optionCheck73;
		private System.Windows.Forms.ComboBox choiceCombo8;
		private System.Windows.Forms.Label captionLabel41;
		private System.Windows.Forms.Label captionLabel42;
		private System.Windows.Forms.Label captionLabel43;
		private System.Windows.Forms.Label captionLabel44;
		private System.Windows.Forms.Label captionLabel45;
		private System.Windows.Forms.TextBox valueText56;
		private System.Windows.Forms.CheckBox optionCheck74;
		private System.Windows.Forms.TextBox valueText57;
		private System.Windows.Forms.CheckBox optionCheck75;
		private System.Windows.Forms.TextBox valueText58;
		private System.Windows.Forms.CheckBox optionCheck76;
		private System.Windows.Forms.Label captionLabel46;
		private System.Windows.Forms.TextBox valueText59;
		private System.Windows.Forms.CheckBox optionCheck77;
		private System.Windows.Forms.CheckBox optionCheck78;
		private System.Windows.Forms.Label captionLabel47;
		private System.Windows.Forms.ComboBox choiceCombo9;
		private System.Windows.Forms.CheckBox optionCheck79;
		private System.Windows.Forms.Label captionLabel48;
		private System.Windows.Forms.ComboBox choiceCombo10;
		private System.Windows.Forms.CheckBox optionCheck80;
		private System.Windows.Forms.Label captionLabel49;
		private System.Windows.Forms.ComboBox choiceCombo11;
		private System.Windows.Forms.CheckBox optionCheck81;
		private System.Windows.Forms.Label captionLabel50;
		private System.Windows.Forms.ComboBox choiceCombo12;
		private System.Windows.Forms.Label captionLabel51;
		private System.Windows.Forms.CheckBox optionCheck82;
		private System.Windows.Forms.TextBox valueText60;
		private System.Windows.Forms.TextBox valueText61;
		private System.Windows.Forms.CheckBox optionCheck83;
		private System.Windows.Forms.CheckBox optionCheck84;
		private System.Windows.Forms.CheckBox optionCheck85;
		private System.Windows.Forms.CheckBox optionCheck86;
		private System.Windows.Forms.CheckBox optionCheck87;
		private System.Windows.Forms.TextBox valueText62;
		private System.Windows.Forms.TextBox valueText63;
		private System.Windows.Forms.ComboBox choiceCombo13;
		private System.Windows.Forms.ComboBox choiceCombo14;
		private System.Windows.Forms.CheckBox optionCheck88;
		private System.Windows.Forms.CheckBox optionCheck89;
		private System.Windows.Forms.CheckBox optionCheck90;
		private System.Windows.Forms.CheckBox optionCheck91;
		private System.Windows.Forms.TextBox valueText64;
		private System.Windows.Forms.TextBox valueText65;
		private System.Windows.Forms.ComboBox choiceCombo15;
		private System.Windows.Forms.ComboBox choiceCombo16;
		private System.Windows.Forms.CheckBox optionCheck92;
		private System.Windows.Forms.CheckBox optionCheck93;
		private System.Windows.Forms.CheckBox optionCheck94;
		private System.Windows.Forms.CheckBox optionCheck95;
		private System.Windows.Forms.TextBox valueText66;
		private System.Windows.Forms.TextBox valueText67;
		private System.Windows.Forms.ComboBox choiceCombo17;
		private System.Windows.Forms.ComboBox choiceCombo18;
		private System.Windows.Forms.CheckBox optionCheck96;
		private System.Windows.Forms.CheckBox optionCheck97;
		private System.Windows.Forms.CheckBox optionCheck98;
		private System.Windows.Forms.CheckBox optionCheck99;
		private System.Windows.Forms.TextBox valueText68;
		private System.Windows.Forms.TextBox valueText69;
		private System.Windows.Forms.ComboBox choiceCombo19;
		private System.Windows.Forms.ComboBox choiceCombo20;
		private System.Windows.Forms.CheckBox optionCheck100;
		private System.Windows.Forms.CheckBox optionCheck101;
		private System.Windows.Forms.CheckBox optionCheck102;
		private System.Windows.Forms.CheckBox optionCheck103;
		private System.Windows.Forms.TextBox valueText70;
		private System.Windows.Forms.TextBox valueText71;
		private System.Windows.Forms.ComboBox choiceCombo21;
		private System.Windows.Forms.ComboBox choiceCombo22;
		private System.Windows.Forms.ComboBox choiceCombo23;
		private System.Windows.Forms.CheckBox optionCheck104;
		/// <summary>
		/// Started by the Get handler once Get has filled the controls; no other code in this class
		/// starts it.
		/// </summary>
		private System.Windows.Forms.Timer refreshTimer;
		private System.Windows.Forms.TextBox valueText72;
		private System.Windows.Forms.CheckBox optionCheck105;
		/// <summary>
		/// True only while OnMainTabSelectedIndexChanged moves the tab selection away and back, so
		/// the change events raised by that move return at once instead of repeating the detour and
		/// the refresh.
		/// </summary>
		private bool tabDetourActive;
		/// <summary>
		/// The steps run in a fixed order: InitializeComponent must come first, because every later
		/// line reads controls it creates, and the default combo indexes are set last, after
		/// localization.
		/// </summary>
		public CSScaffoldingbeamsandcolumnsNetm039Form()
		{
			this.InitializeComponent();
			// UIPosition and UIHelp are constructed only for their effect on this form; their
			// instances are not kept.
			new pelnovel.UIPosition(this);
			// Help is attached through helpProvider and saveLoad, with a text fetched from the
			// resources by number.
			new pelnovel.UIHelp(this, this.helpProvider, this.saveLoad, ResourceLookup.GetString(24004));
			// The links go from the fourth catalog down to the first; each standard catalog gets
			// the size list of the same ordinal.
			this.boltStandardCatalog4.LinkedBoltCatalogSize = this.FourthBoltSize;
			this.boltStandardCatalog3.LinkedBoltCatalogSize = this.ThirdBoltSize;
			this.boltStandardCatalog2.LinkedBoltCatalogSize = this.SecondBoltSize;
			this.boltStandardCatalog1.LinkedBoltCatalogSize = this.FirstBoltSize;
			this.localization = new pelnovel.PrivoRix(ResourceLookup.GetString(24015));
			// Localize is called after InitializeComponent, when every control on the form already
			// exists.
			this.localization.Localize(this);
			// Set after localization, so this version text is what the label shows whatever
			// localization did to it.
			this.versionLabel.Text = pelnovel.Constants.GetProtectedVersion();
			this.ResetComboSelections();
		}
		
		/// <summary>
		/// Re-selects the newly chosen tab and then re-matches the four bolt size lists. Example:
		/// the user goes from tab 0 to tab 3; m is 3, the selection moves to 1 and back to 3, and
		/// each move raises this handler again, which returns early. RefreshBoltSizes then runs
		/// once. When m is already 1, neither assignment changes the index.
		/// </summary>
		private void OnMainTabSelectedIndexChanged(object a, System.EventArgs c)
		{
			// Only the outer call goes past this point, so the detour and the refresh are not
			// repeated for the nested events.
			if (this.tabDetourActive)
			{
				return;
			}
			int m = this.mainTabs.SelectedIndex;
			// Switching to tab 1 and straight back raises the change event again, and those nested
			// passes return at once while the flag is set. If the index were the same, no event
			// would be raised, so the detour is what forces the refresh of the tab.
			this.tabDetourActive = true;
			// The finally block clears the flag even if a tab change throws; a flag left set would
			// make every later tab change return at once and skip the refresh.
			try
			{
				this.mainTabs.SelectedIndex = 1;
				this.mainTabs.SelectedIndex = m;
			}
			finally
			{
				this.tabDetourActive = false;
			}
			// Runs after the flag is cleared, once for each tab change the user makes.
			this.RefreshBoltSizes();
		}
		
		/// <summary>
		/// When a key press carries a tab character, focus moves forward to the next tab-stop
		/// control, looking inside containers and wrapping past the last control; other keys are
		/// left to the control.
		/// </summary>
		private void OnKeyPressAdvanceTab(object a, System.Windows.Forms.KeyPressEventArgs c)
		{
			if (c.KeyChar == '\t')
			{
				this.SelectNextControl(this.ActiveControl, true, true, true, true);
			}
		}
		
		/// <summary>
		/// Sets Enabled to c on each control held directly in collection a, skipping controls whose
		/// type is exactly Label or PictureBox and any control whose Name matches a control in d.
		/// Only a itself is walked, not the children of containers inside it. Because the type test
		/// is exact, a subclass of Label is not skipped. Example: a holds a Label, a TextBox named
		/// X and a CheckBox, and d holds a control named X; only the CheckBox is changed.
		/// </summary>
		private void SetEnabledRecursive(System.Windows.Forms.Control.ControlCollection a, bool c, params System.Windows.Forms.Control[] d)
		{
			System.Collections.Generic.List<System.Windows.Forms.Control> m = new System.Collections.Generic.List<System.Windows.Forms.Control>();
			m.AddRange(d);
			foreach (System.Windows.Forms.Control o in a)
			{
				if (this.IsInExcludedList(o, m) == false && o.GetType() != typeof(System.Windows.Forms.Label) && o.GetType() != typeof(System.Windows.Forms.PictureBox))
				{
					o.Enabled = c;
				}
			}
		}
		
		/// <summary>
		/// Linear search that compares Name and not the reference, so a different control with the
		/// same Name also counts as listed; an empty list always gives false.
		/// </summary>
		private bool IsInExcludedList(System.Windows.Forms.Control a, System.Collections.Generic.List<System.Windows.Forms.Control> c)
		{
			bool d = false;
			foreach (System.Windows.Forms.Control m in c)
			{
				if (m.Name == a.Name)
				{
					d = true;
					break;
				}
			}
			return d;
		}
		
		/// <summary>
		/// Apply runs before Close, while the form and its controls still exist.
		/// </summary>
		private void OnOkClicked(object a, System.EventArgs c)
		{
			this.Apply();
			this.Close();
		}
		
		private void OnApplyClicked(object a, System.EventArgs c)
		{
			this.Apply();
		}
		
		private void OnModifyClicked(object a, System.EventArgs c)
		{
			this.Modify();
		}
		
		/// <summary>
		/// Get fills the controls first, and the timer is started only after that.
		/// </summary>
		private void OnGetClicked(object a, System.EventArgs c)
		{
			this.Get();
			this.refreshTimer.Start();
		}
		
		/// <summary>
		/// Forwards to the base form's ToggleSelection with no work of its own.
		/// </summary>
		private void OnToggleSelectionClicked(object a, System.EventArgs c)
		{
			this.ToggleSelection();
		}
		
		private void OnCancelClicked(object a, System.EventArgs c)
		{
			this.Close();
		}
		
		/// <summary>
		/// Each combo must already hold enough items, choiceCombo2 at least two and the others at
		/// least one, or setting SelectedIndex throws ArgumentOutOfRangeException.
		/// </summary>
		private void ResetComboSelections()
		{
			this.choiceCombo3.SelectedIndex = 0;
			this.choiceCombo2.SelectedIndex = 1;
			this.choiceCombo1.SelectedIndex = 0;
			this.choiceCombo23.SelectedIndex = 0;
			this.choiceCombo4.SelectedIndex = 0;
		}
		
		/// <summary>
		/// Chooses one of three states for six bolt controls from modeCombo's index. Index 0
		/// enables boltDiameterText, boltGradeCheck, boltText and boltSizeCheck and disables
		/// boltSizeText and boltDiameterCheck. Index 1 disables boltDiameterText and boltGradeCheck
		/// and enables the other four. Any other index, including -1 when nothing is chosen,
		/// disables boltText and boltSizeCheck and enables the other four.
		/// </summary>
		private void UpdateModeControls(object a, System.EventArgs c)
		{
			int d = this.modeCombo.SelectedIndex;
			if (d == 0)
			{
				this.boltDiameterText.Enabled = true;
				this.boltGradeCheck.Enabled = true;
				this.boltText.Enabled = true;
				this.boltSizeCheck.Enabled = true;
				this.boltSizeText.Enabled = false;
				this.boltDiameterCheck.Enabled = false;
				return;
			}
			if (this.modeCombo.SelectedIndex == 1)
			{
				this.boltDiameterText.Enabled = false;
				this.boltGradeCheck.Enabled = false;
				this.boltText.Enabled = true;
				this.boltSizeCheck.Enabled = true;
				this.boltSizeText.Enabled = true;
				this.boltDiameterCheck.Enabled = true;
				return;
			}
			this.boltDiameterText.Enabled = true;
			this.boltGradeCheck.Enabled = true;
			this.boltText.Enabled = false;
			this.boltSizeCheck.Enabled = false;
			this.boltSizeText.Enabled = true;
			this.boltDiameterCheck.Enabled = true;
		}
		
		/// <summary>
		/// When typeCombo is at index 2, the whole group is disabled, shapeCombo included. Any
		/// other index enables shapeCombo, profileCheck, materialText, boltCheck, valueText10,
		/// optionCheck14, valueText8 and optionCheck11, and then decides two further pairs
		/// separately.
		/// </summary>
		private void UpdateShapeControls(object a, System.EventArgs c)
		{
			int d = this.typeCombo.SelectedIndex;
			if (d == 2)
			{
				this.shapeCombo.Enabled = false;
				this.profileCheck.Enabled = false;
				this.choiceCombo23.Enabled = false;
				this.optionCheck104.Enabled = false;
				this.materialText.Enabled = false;
				this.boltCheck.Enabled = false;
				this.valueText72.Enabled = false;
				this.optionCheck105.Enabled = false;
				this.valueText10.Enabled = false;
				this.optionCheck14.Enabled = false;
				this.valueText8.Enabled = false;
				this.optionCheck11.Enabled = false;
				return;
			}
			this.shapeCombo.Enabled = true;
			this.profileCheck.Enabled = true;
			// choiceCombo23 and optionCheck104 are usable only for shape indexes 2, 4, 7 and 8,
			// the same rule UpdateSizeControls applies. For example, shape 4 enables them and
			// shape 3 disables them.
			if (this.shapeCombo.SelectedIndex == 2 || this.shapeCombo.SelectedIndex == 4 || this.shapeCombo.SelectedIndex == 7 || this.shapeCombo.SelectedIndex == 8)
			{
				this.choiceCombo23.Enabled = true;
				this.optionCheck104.Enabled = true;
			}
			else
			{
				this.choiceCombo23.Enabled = false;
				this.optionCheck104.Enabled = false;
			}
			
			this.materialText.Enabled = true;
			this.boltCheck.Enabled = true;
			this.valueText10.Enabled = true;
			this.optionCheck14.Enabled = true;
			this.valueText8.Enabled = true;
			this.optionCheck11.Enabled = true;
			// optionCheck105 and valueText72 are enabled only when typeCombo is at index 1; index
			// 0 and every index other than 1 or 2 also reach this point but disable them.
			if (this.typeCombo.SelectedIndex == 1)
			{
				this.optionCheck105.Enabled = true;
				this.valueText72.Enabled = true;
				return;
			}
			this.optionCheck105.Enabled = false;
			this.valueText72.Enabled = false;
		}
		
		/// <summary>
		/// Sets six groups of controls from choiceCombo5's index. The groups are: A, valueText53
		/// and optionCheck69; B, the block from valueText55 to optionCheck71; C, valueText47 and
		/// optionCheck62; D, valueText46, valueText45, choiceCombo8 and choiceCombo7 with their
		/// checks; E, valueText48 to optionCheck74; F, choiceCombo11 and optionCheck80. Index 0
		/// enables only F. Index 1 enables A, B, E and F. Index 2 enables B, C, E and F. Any other
		/// index enables only D.
		/// </summary>
		private void UpdateTypeControls(object a, System.EventArgs c)
		{
			int d = this.choiceCombo5.SelectedIndex;
			if (d == 0)
			{
				this.valueText53.Enabled = false;
				this.optionCheck69.Enabled = false;
				this.valueText55.Enabled = false;
				this.optionCheck67.Enabled = false;
				this.valueText52.Enabled = false;
				this.optionCheck68.Enabled = false;
				this.valueText51.Enabled = false;
				this.valueText50.Enabled = false;
				this.materialValueText.Enabled = false;
				this.optionCheck65.Enabled = false;
				this.valueText49.Enabled = false;
				this.optionCheck66.Enabled = false;
				this.valueText54.Enabled = false;
				this.optionCheck64.Enabled = false;
				this.choiceCombo6.Enabled = false;
				this.optionCheck71.Enabled = false;
				this.valueText47.Enabled = false;
				this.optionCheck62.Enabled = false;
				this.valueText46.Enabled = false;
				this.optionCheck61.Enabled = false;
				this.valueText45.Enabled = false;
				this.optionCheck60.Enabled = false;
				this.choiceCombo8.Enabled = false;
				this.optionCheck73.Enabled = false;
				this.choiceCombo7.Enabled = false;
				this.optionCheck72.Enabled = false;
				this.valueText48.Enabled = false;
				this.optionCheck63.Enabled = false;
				this.valueText59.Enabled = false;
				this.optionCheck77.Enabled = false;
				this.valueText61.Enabled = false;
				this.optionCheck83.Enabled = false;
				this.valueText58.Enabled = false;
				this.optionCheck76.Enabled = false;
				this.valueText57.Enabled = false;
				this.optionCheck75.Enabled = false;
				this.valueText56.Enabled = false;
				this.optionCheck74.Enabled = false;
				this.choiceCombo11.Enabled = true;
				this.optionCheck80.Enabled = true;
				return;
			}
			// Index 1 differs from index 2 only in group A, which is on here and off for 2, and in
			// valueText47 with optionCheck62, which are off here and on for 2.
			if (this.choiceCombo5.SelectedIndex == 1)
			{
				this.valueText53.Enabled = true;
				this.optionCheck69.Enabled = true;
				this.valueText55.Enabled = true;
				this.optionCheck67.Enabled = true;
				this.valueText52.Enabled = true;
				this.optionCheck68.Enabled = true;
				this.valueText51.Enabled = true;
				this.valueText50.Enabled = true;
				this.materialValueText.Enabled = true;
				this.optionCheck65.Enabled = true;
				this.valueText49.Enabled = true;
				this.optionCheck66.Enabled = true;
				this.valueText54.Enabled = true;
				this.optionCheck64.Enabled = true;
				this.choiceCombo6.Enabled = true;
				this.optionCheck71.Enabled = true;
				this.valueText47.Enabled = false;
				this.optionCheck62.Enabled = false;
				this.valueText46.Enabled = false;
				this.optionCheck61.Enabled = false;
				this.valueText45.Enabled = false;
				this.optionCheck60.Enabled = false;
				this.choiceCombo8.Enabled = false;
				this.optionCheck73.Enabled = false;
				this.choiceCombo7.Enabled = false;
				this.optionCheck72.Enabled = false;
				this.valueText48.Enabled = true;
				this.optionCheck63.Enabled = true;
				this.valueText59.Enabled = true;
				this.optionCheck77.Enabled = true;
				this.valueText61.Enabled = true;
				this.optionCheck83.Enabled = true;
				this.valueText58.Enabled = true;
				this.optionCheck76.Enabled = true;
				this.valueText57.Enabled = true;
				this.optionCheck75.Enabled = true;
				this.valueText56.Enabled = true;
				this.optionCheck74.Enabled = true;
				this.choiceCombo11.Enabled = true;
				this.optionCheck80.Enabled = true;
				return;
			}
			if (this.choiceCombo5.SelectedIndex == 2)
			{
				this.valueText53.Enabled = false;
				this.optionCheck69.Enabled = false;
				this.valueText55.Enabled = true;
				this.optionCheck67.Enabled = true;
				this.valueText52.Enabled = true;
				this.optionCheck68.Enabled = true;
				this.valueText51.Enabled = true;
				this.valueText50.Enabled = true;
				this.materialValueText.Enabled = true;
				this.optionCheck65.Enabled = true;
				this.valueText49.Enabled = true;
				this.optionCheck66.Enabled = true;
				this.valueText54.Enabled = true;
				this.optionCheck64.Enabled = true;
				this.choiceCombo6.Enabled = true;
				this.optionCheck71.Enabled = true;
				this.valueText47.Enabled = true;
				this.optionCheck62.Enabled = true;
				this.valueText46.Enabled = false;
				this.optionCheck61.Enabled = false;
				this.valueText45.Enabled = false;
				this.optionCheck60.Enabled = false;
				this.choiceCombo8.Enabled = false;
				this.optionCheck73.Enabled = false;
				this.choiceCombo7.Enabled = false;
				this.optionCheck72.Enabled = false;
				this.valueText48.Enabled = true;
				this.optionCheck63.Enabled = true;
				this.valueText59.Enabled = true;
				this.optionCheck77.Enabled = true;
				this.valueText61.Enabled = true;
				this.optionCheck83.Enabled = true;
				this.valueText58.Enabled = true;
				this.optionCheck76.Enabled = true;
				this.valueText57.Enabled = true;
				this.optionCheck75.Enabled = true;
				this.valueText56.Enabled = true;
				this.optionCheck74.Enabled = true;
				this.choiceCombo11.Enabled = true;
				this.optionCheck80.Enabled = true;
				return;
			}
			// Reached for any index other than 0, 1 or 2, including -1. This is the only branch
			// that enables the valueText46, valueText45, choiceCombo8 and choiceCombo7 group, and
			// the only one that disables choiceCombo11 and optionCheck80.
			this.valueText53.Enabled = false;
			this.optionCheck69.Enabled = false;
			this.valueText55.Enabled = false;
			this.optionCheck67.Enabled = false;
			this.valueText52.Enabled = false;
			this.optionCheck68.Enabled = false;
			this.valueText51.Enabled = false;
			this.valueText50.Enabled = false;
			this.materialValueText.Enabled = false;
			this.optionCheck65.Enabled = false;
			this.valueText49.Enabled = false;
			this.optionCheck66.Enabled = false;
			this.valueText54.Enabled = false;
			this.optionCheck64.Enabled = false;
			this.choiceCombo6.Enabled = false;
			this.optionCheck71.Enabled = false;
			this.valueText47.Enabled = false;
			this.optionCheck62.Enabled = false;
			this.valueText46.Enabled = true;
			this.optionCheck61.Enabled = true;
			this.valueText45.Enabled = true;
			this.optionCheck60.Enabled = true;
			this.choiceCombo8.Enabled = true;
			this.optionCheck73.Enabled = true;
			this.choiceCombo7.Enabled = true;
			this.optionCheck72.Enabled = true;
			this.valueText48.Enabled = false;
			this.optionCheck63.Enabled = false;
			this.valueText59.Enabled = false;
			this.optionCheck77.Enabled = false;
			this.valueText61.Enabled = false;
			this.optionCheck83.Enabled = false;
			this.valueText58.Enabled = false;
			this.optionCheck76.Enabled = false;
			this.valueText57.Enabled = false;
			this.optionCheck75.Enabled = false;
			this.valueText56.Enabled = false;
			this.optionCheck74.Enabled = false;
			this.choiceCombo11.Enabled = false;
			this.optionCheck80.Enabled = false;
		}
		
		/// <summary>
		/// Makes the typed text materialCatalog's selection; the handler below carries a catalog
		/// selection the other way.
		/// </summary>
		private void OnMaterialTextChanged(object a, System.EventArgs c)
		{
			this.materialCatalog.SelectedMaterial = this.valueText12.Text;
		}
		
		/// <summary>
		/// Writes materialCatalog's current material into valueText12 through SetAttributeValue, so
		/// a pick in the catalog and typing in the box lead to the same value.
		/// </summary>
		private void SaveMaterialAttribute(object a, System.EventArgs c)
		{
			this.SetAttributeValue(this.valueText12, this.materialCatalog.SelectedMaterial);
		}
		
		/// <summary>
		/// Same text-to-catalog direction as above, but for the second pair, materialValueText and
		/// materialCatalog2.
		/// </summary>
		private void OnMaterialValueChanged(object a, System.EventArgs c)
		{
			this.materialCatalog2.SelectedMaterial = this.materialValueText.Text;
		}
		
		/// <summary>
		/// Writes the material from materialCatalog2 back into materialValueText.
		/// </summary>
		private void SaveMaterialValueAttribute(object a, System.EventArgs c)
		{
			this.SetAttributeValue(this.materialValueText, this.materialCatalog2.SelectedMaterial);
		}
		
		/// <summary>
		/// Pairs profileValueText with profileCatalog, using the same two-way scheme as the
		/// material pairs.
		/// </summary>
		private void OnProfileTextChanged(object a, System.EventArgs c)
		{
			this.profileCatalog.SelectedProfile = this.profileValueText.Text;
		}
		
		/// <summary>
		/// Writes profileCatalog's selected profile back into profileValueText through
		/// SetAttributeValue.
		/// </summary>
		private void SaveProfileAttribute(object a, System.EventArgs c)
		{
			this.SetAttributeValue(this.profileValueText, this.profileCatalog.SelectedProfile);
		}
		
		/// <summary>
		/// Pairs valueText53 with the second profile catalog; the same text box is enabled only in
		/// group A of UpdateTypeControls.
		/// </summary>
		private void OnProfileValueChanged(object a, System.EventArgs c)
		{
			this.profileCatalog2.SelectedProfile = this.valueText53.Text;
		}
		
		private void SaveProfileValueAttribute(object a, System.EventArgs c)
		{
			this.SetAttributeValue(this.valueText53, this.profileCatalog2.SelectedProfile);
		}
		
		/// <summary>
		/// The catalog is updated only when the text parses as an integer. For example, "12" sets
		/// SelectedNumber to 12, while a name or an empty box leaves the catalog's selection
		/// unchanged.
		/// </summary>
		private void OnBoltNumberTextChanged(object a, System.EventArgs c)
		{
			int d;
			if (int.TryParse(this.valueText46.Text, out d))
			{
				this.componentCatalog.SelectedNumber = d;
			}
		}
		
		/// <summary>
		/// A positive SelectedNumber is written as its digits; zero or a negative number writes
		/// SelectedName instead. For example, 0 writes the component's name into valueText46.
		/// </summary>
		private void SaveBoltNumberAttribute(object a, System.EventArgs c)
		{
			if (this.componentCatalog.SelectedNumber > 0)
			{
				this.SetAttributeValue(this.valueText46, this.componentCatalog.SelectedNumber.ToString());
			}
			else
			{
				this.SetAttributeValue(this.valueText46, this.componentCatalog.SelectedName);
			}
		}
		
		/// <summary>
		/// Applies the shape rule for choiceCombo23 and optionCheck104 on its own; it reads only
		/// shapeCombo and does not consult typeCombo.
		/// </summary>
		private void UpdateSizeControls(object a, System.EventArgs c)
		{
			int d = this.shapeCombo.SelectedIndex;
			if (d == 2 || d == 4 || d == 7 || d == 8)
			{
				this.choiceCombo23.Enabled = true;
				this.optionCheck104.Enabled = true;
				return;
			}
			this.choiceCombo23.Enabled = false;
			this.optionCheck104.Enabled = false;
		}
		
		/// <summary>
		/// Does the same bolt size re-matching that follows a tab change.
		/// </summary>
		private void OnRefreshClicked(object a, System.EventArgs c)
		{
			this.RefreshBoltSizes();
		}
		
		/// <summary>
		/// Reads the number stored for size list a, selects the list's first item as a default, and
		/// then looks for a better match. Example: with a stored value of 20 and items 12, 16 and
		/// 20, the item 20 is selected if pelnovel.Compare.EQ holds for 20 and 20. With a stored 18
		/// and no item for which EQ holds, the first item, 12, stays selected.
		/// </summary>
		private void SelectMatchingSize(Tekla.Structures.Dialog.UIControls.BoltCatalogSize a)
		{
			double c = this.GetAttributeValue<double>(a);
			// The first item is selected before the search, so it stays selected when nothing
			// matches; an empty list leaves the selection as it was.
			if (a.Items.Count > 0)
			{
				a.SelectedItem = a.Items[0];
			}
			
			// When pelnovel.Compare.ZR holds for the stored value, the search is skipped and the
			// first item stays selected.
			if (!pelnovel.Compare.ZR(c))
			{
				foreach (Tekla.Structures.Datatype.Distance d in a.Items)
				{
					// The first item for which EQ holds wins, and the loop stops there.
					if (pelnovel.Compare.EQ(d.Value, c))
					{
						a.SelectedItem = d;
						break;
					}
				}
			}
		}
		
		/// <summary>
		/// Re-matches all four size lists, from FourthBoltSize down to FirstBoltSize, each from its
		/// own stored value.
		/// </summary>
		private void RefreshBoltSizes()
		{
			this.SelectMatchingSize(this.FourthBoltSize);
			this.SelectMatchingSize(this.ThirdBoltSize);
			this.SelectMatchingSize(this.SecondBoltSize);
			this.SelectMatchingSize(this.FirstBoltSize);
		}
	}
}
