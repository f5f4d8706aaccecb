/*
 * Defines the plugin's settings dialog. The constructor builds the controls, then hands the form
 * to position, help and localization helpers and writes a version string to a label. The OK,
 * Apply, Modify, Get, selection-toggle and Cancel handlers route to the form's Apply, Modify, Get,
 * ToggleSelection and Close calls. Catalog handlers copy the chosen profile or material into text
 * boxes. Combo-box handlers enable, disable, show or hide related inputs on the second and view
 * tabs. View-tab controls are grouped by substrings of their Name, so renaming a control in the
 * designer changes which handler logic reaches it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using pelnovel;
using Tekla.Structures.Dialog.UIControls;
using Tekla.Structures.Model;

namespace DalmeLia
{
	public partial class MainForm : Tekla.Structures.Dialog.PluginFormBase
	{
		/// <summary>
		/// Built in the constructor from the assembly name, and applied to the whole form once the
		/// controls exist.
		/// </summary>
		private PrivoRix Localization;
		/// <summary>
		/// Designer component container; Dispose releases it only when it is non-null and disposing
		/// is true.
		/// </summary>
		private System.ComponentModel.IContainer Components;
		private TableLayoutPanel MainLayout;
		private TableLayoutPanel ButtonLayout;
		private OkApplyModifyGetOnOffCancel ButtonBar;
		private TabControl MainTabs;
		private TabPage GeneralTab;
		private CheckBox GeneralFlagOne;
		private ComboBox GeneralChoiceOne;
		private Label GeneralCaptionOne;
		private CheckBox GeneralFlagTwo;
		private ComboBox GeneralChoiceTwo;
		private Label GeneralCaptionTwo;
		private CheckBox GeneralFlagThree;
		private ComboBox GeneralChoiceThree;
		private Label GeneralCaptionThree;
		private TabPage SecondTab;
		private CheckBox SecondFlagOne;
		private ComboBox SecondChoiceOne;
		private Label SecondCaptionOne;
		private CheckBox SecondFlagTwo;
		private TextBox SecondTextOne;
		private CheckBox SecondFlagThree;
		private TextBox SecondTextTwo;
		private CheckBox SecondFlagFour;
		private TextBox SecondTextThree;
		private CheckBox SecondFlagFive;
		private CheckBox SecondFlagSix;
		private CheckBox SecondFlagSeven;
		private CheckBox SecondFlagEight;
		private CheckBox SecondFlagNine;
		private CheckBox SecondFlagTen;
		private CheckBox SecondFlagEleven;
		private CheckBox SecondFlagTwelve;
		private CheckBox SecondFlagThirteen;
		private CheckBox SecondFlagFourteen;
		private CheckBox SecondFlagFifteen;
		private CheckBox SecondFlagSixteen;
		private TextBox SecondTextFour;
		private TextBox SecondTextFive;
		private TextBox SecondTextSix;
		private TextBox SecondTextSeven;
		private Label SecondCaptionTwo;
		private Label SecondCaptionThree;
		private Label SecondCaptionFour;
		private Label SecondCaptionFive;
		private Label SecondCaptionSix;
		private TextBox SecondTextEight;
		private TextBox SecondTextNine;
		private TextBox SecondTextTen;
		private TextBox SecondTextEleven;
		private TextBox SecondTextTwelve;
		private ComboBox SecondChoiceTwo;
		private ComboBox SecondChoiceThree;
		private ComboBox SecondChoiceFour;
		private Label SecondCaptionSeven;
		private CheckBox SecondFlagSeventeen;
		private CheckBox SecondFlagEighteen;
		private TextBox ProfileTextBox;
		private Label ProfileCaption;
		/// <summary>
		/// Source of the profile name that SelectProfileClick copies into ProfileTextBox.
		/// </summary>
		private ProfileCatalog ProfileCatalog;
		private MaterialCatalog MaterialCatalog;
		private CheckBox MaterialFlagOne;
		private ComboBox MaterialChoiceOne;
		private Label MaterialCaptionOne;
		private CheckBox MaterialFlagTwo;
		private TextBox MaterialTextOne;
		private CheckBox MaterialFlagThree;
		private TextBox MaterialTextTwo;
		private CheckBox MaterialFlagFour;
		private TextBox MaterialTextThree;
		private CheckBox MaterialFlagFive;
		private TextBox MaterialTextFour;
		private CheckBox MaterialFlagSix;
		private TextBox MaterialTextFive;
		private Label MaterialCaptionTwo;
		private CheckBox MaterialFlagSeven;
		/// <summary>
		/// Receives the material chosen in SecondMaterialCatalog, not MaterialCatalog; see
		/// SelectSecondMaterialClick.
		/// </summary>
		private TextBox MaterialSelectedText;
		private Label MaterialCaptionThree;
		private MaterialCatalog SecondMaterialCatalog;
		private CheckBox MaterialFlagEight;
		private TextBox MaterialTextSix;
		private Label MaterialCaptionFour;
		private CheckBox MaterialFlagNine;
		private TextBox MaterialTextSeven;
		private Label MaterialCaptionFive;
		private CheckBox MaterialFlagTen;
		private TextBox MaterialTextEight;
		private Label MaterialCaptionSix;
		private TabPage ImageTab;
		private PictureBox LogoPicture;
		private Label InfoCaptionOne;
		private Label InfoCaptionTwo;
		private Label VersionLabel;
		/// <summary>
		/// Receives the material chosen in MaterialCatalog; see SelectMaterialClick.
		/// </summary>
		private TextBox MaterialSelectedTextTwo;
		private SaveLoad SaveLoad;
		private HelpProvider HelpProvider;
		private TabPage ViewTab;
		private PictureBox ViewPictureOne;
		private PictureBox ViewPictureTwo;
		private PictureBox ViewPictureThree;
		private ImageListComboBox ViewImageChoiceOne;
		private ImageList ViewImagesOne;
		private ImageListComboBox ViewImageChoiceTwo;
		private ImageList ViewImagesTwo;
		private ImageListComboBox ViewImageChoiceThree;
		private ImageListComboBox ViewImageChoiceFour;
		private PictureBox ViewPictureFour;
		private ImageList ViewImagesThree;
		private CheckBox ViewFlagOne;
		private CheckBox ViewFlagTwo;
		private CheckBox ViewFlagThree;
		private CheckBox ViewFlagFour;
		private ComboBox ViewModeChoice;
		private ComboBox FilterModeChoice;
		private TextBox ViewTextOne;
		private TextBox ViewTextTwo;
		private TextBox ViewTextThree;
		private TextBox ViewTextFour;
		private TextBox ViewTextFive;
		private TextBox ViewTextSix;
		private TextBox ViewTextSeven;
		private TextBox ViewTextEight;
		private TextBox ViewTextNine;
		private TextBox ViewTextTen;
		private CheckBox ViewFlagFive;
		private CheckBox ViewFlagSix;
		private CheckBox ViewFlagSeven;
		private CheckBox ViewFlagEight;
		private CheckBox ViewFlagNine;
		private CheckBox ViewFlagTen;
		private CheckBox ViewFlagEleven;
		private CheckBox ViewFlagTwelve;
		private CheckBox ViewFlagThirteen;
		private CheckBox ViewFlagFourteen;
		private CheckBox ViewFlagFifteen;
		private CheckBox ViewFlagSixteen;
		private CheckBox ViewFlagSeventeen;
		private CheckBox ViewFlagEighteen;
		private CheckBox ViewFlagNineteen;
		private CheckBox ViewFlagTwenty;
		private CheckBox ViewFlagTwentyOne;
		private CheckBox ViewFlagTwentyTwo;
		private CheckBox ViewFlagTwentyThree;
		private CheckBox ViewFlagTwentyFour;
		private CheckBox ViewFlagTwentyFive;
		private CheckBox ViewFlagTwentySix;
		private CheckBox ViewFlagTwentySeven;
		private CheckBox ViewFlagTwentyEight;
		private CheckBox ViewFlagTwentyNine;
		private CheckBox ViewFlagThirty;
		private CheckBox ViewFlagThirtyOne;
		private CheckBox ViewFlagThirtyTwo;
		private CheckBox ViewFlagThirtyThree;
		private CheckBox ViewFlagThirtyFour;
		private CheckBox ViewFlagThirtyFive;
		private TextBox ViewTextEleven;
		private TextBox ViewTextTwelve;
		private CheckBox ViewFlagThirtySix;
		private TextBox ViewTextThirteen;
		private TextBox ViewTextFourteen;
		private CheckBox ViewFlagThirtySeven;
		private TextBox ViewTextFifteen;
		private TextBox ViewTextSixteen;
		private CheckBox ViewFlagThirtyEight;
		private CheckBox ViewFlagThirtyNine;
		private CheckBox ViewFlagForty;
		private CheckBox ViewFlagFortyOne;
		private CheckBox ViewFlagFortyTwo;
		private CheckBox ViewFlagFortyThree;
		private TextBox ViewTextSeventeen;
		private TextBox ViewTextEighteen;
		private TextBox ViewTextNineteen;
		private TextBox ViewTextTwenty;
		private TextBox ViewTextTwentyOne;
		private TextBox ViewTextTwentyTwo;
		private TextBox ViewTextTwentyThree;
		private TextBox ViewTextTwentyFour;
		private TextBox ViewTextTwentyFive;
		private TextBox ViewTextTwentySix;
		private TextBox ViewTextTwentySeven;
		private TextBox ViewTextTwentyEight;
		private Label ViewCaptionOne;
		private Label ViewCaptionTwo;
		private Label ViewCaptionThree;
		private Label ViewCaptionFour;
		private Label ViewCaptionFive;
		private Label ViewCaptionSix;
		private Label ViewCaptionSeven;
		private Label ViewCaptionEight;
		private Label ViewCaptionNine;
		private ImageListComboBox ViewImageChoiceFive;
		private ImageList ViewImagesFour;
		private Label ViewCaptionTen;
		private Label ViewCaptionEleven;
		private ImageListComboBox ViewImageChoiceSix;
		private ImageListComboBox ViewImageChoiceSeven;
		private ImageListComboBox ViewImageChoiceEight;
		private ImageListComboBox ViewImageChoiceNine;
		private ImageListComboBox ViewImageChoiceTen;
		private ImageListComboBox ViewImageChoiceEleven;
		private ImageListComboBox ViewImageChoiceTwelve;
		private ImageListComboBox ViewImageChoiceThirteen;
		private Label ViewCaptionTwelve;
		private Label ViewCaptionThirteen;
		private CheckBox ViewFlagFortyFour;
		private TextBox ViewTextTwentyNine;
		private TeklaPalette Palette;

		/// <summary>
		/// Every read and write of Model goes to the TeklaModel field, so both names refer to the
		/// same instance.
		/// </summary>
		private Model Model
		{
			get { return TeklaModel; }
			set { TeklaModel = value; }
		}

		/// <summary>
		/// The initializer runs during construction, before the constructor body, so the model
		/// exists before any handler can run.
		/// </summary>
		private Model TeklaModel = new Model();  // Created once when the plugin is launched.

		public MainForm()
		{
			// Must run first: the lines below use HelpProvider, SaveLoad and VersionLabel, which
			// it creates.
			InitializeComponent();
			UIPosition uiP = new UIPosition(this);
			UIHelp uih = new UIHelp(this,HelpProvider,SaveLoad, Constants.getMemoEntry());
			
			Localization = new PrivoRix(Constants.GetAssemblyName());
			// Runs after InitializeComponent so the controls it is given already exist.
			Localization.Localize(this);

			VersionLabel.Text = Constants.GetProtectedVersion();
		}
		
		#region Your user interface event handlers
		void OkClick(object sender, EventArgs e)
		{
			// Apply runs while the form is still open; only then does Close dismiss it.
			Apply();
			Close();
		}

		void ApplyClick(object sender, EventArgs e)
		{
			Apply();
		}

		void ModifyClick(object sender, EventArgs e)
		{
			Modify();
		}

		void GetClick(object sender, EventArgs e)
		{
			Get();
		}

		void ToggleSelectionClick(object sender, EventArgs e)
		{
			ToggleSelection();
		}

		void CancelClick(object sender, EventArgs e)
		{
			Close();
		}
		private void OnEmptyActionOne(object sender, EventArgs e)
		{
		}
		
		private void OnEmptyActionTwo(object sender, EventArgs e)
		{
		}
		
		private void SelectProfileClick(object sender, EventArgs e)
		{
			// Copies the catalog's current profile into the text box and gives that box focus.
			ProfileTextBox.Text=ProfileCatalog.SelectedProfile;
			ProfileTextBox.Select();
		}

		private void SelectMaterialClick(object sender, EventArgs e)
		{
			// MaterialCatalog feeds MaterialSelectedTextTwo, while SecondMaterialCatalog feeds
			// MaterialSelectedText in the handler below.
			MaterialSelectedTextTwo.Text=MaterialCatalog.SelectedMaterial;
			MaterialSelectedTextTwo.Select();
		}
		
		private void SelectSecondMaterialClick(object sender, EventArgs e)
		{
			MaterialSelectedText.Text=SecondMaterialCatalog.SelectedMaterial;
			MaterialSelectedText.Select();
		}

		private void UpdateSecondTextEnabled(object sender, EventArgs e)
		{
			
			// Index 0 disables both boxes, 1 and 2 enable only SecondTextEleven, and 3 enables
			// only SecondTextEight. Any other index, such as -1 when nothing is selected, returns
			// and leaves both boxes as they were.
			switch(SecondChoiceThree.SelectedIndex){
					
				case 0:
					SecondTextEight.Enabled = false;
					SecondTextEleven.Enabled = false;
					break;
					
				case 1:
					SecondTextEleven.Enabled = true;
					SecondTextEight.Enabled = false;
					break;
				case 2:
					SecondTextEleven.Enabled = true;
					SecondTextEight.Enabled = false;
					break;
				case 3:
					SecondTextEleven.Enabled = false;
					SecondTextEight.Enabled = true;
					break;
				default:
					return;
			}
			
		}
		

		void UpdateSecondTextEnabledByChoice(object sender, EventArgs e)
		{
			// Only indices 0 and 1 change SecondTextTwelve; any other index leaves its Enabled
			// state unchanged.
			switch(SecondChoiceTwo.SelectedIndex){
				case 0:
					SecondTextTwelve.Enabled = false;
					break;
				case 1:
					SecondTextTwelve.Enabled = true;
					break;
			}
		}
		void OnComboSelectionChanged(object sender, EventArgs e)
		{
			// Expects sender to be the inner ComboBox hosted directly inside an ImageListComboBox;
			// the parent is the control whose name and index drive UpdateViewTextStates.
			ComboBox cmb = sender as ComboBox;
			ImageListComboBox imgCmb = cmb.Parent as ImageListComboBox;
			
			UpdateViewTextStates(imgCmb);
		}
		
		void RefreshComboState(Control cb)
		{
			// Lets other code refresh a view combo's text boxes without a selection event; cb is
			// expected to be an ImageListComboBox.
			UpdateViewTextStates((cb as ImageListComboBox));
		}

		void UpdateViewTextStates(ImageListComboBox cmb)
		{
			// Picks one of three groups of text boxes by a string-table substring of the combo's
			// Name, then one pair within that group by "Bottom", then "Top", then neither. Within
			// the pair, index 0 disables both, 1 enables both, and 2 enables only the first.
			// Example: a name holding entry 38147 and "Top" at index 2 enables ViewTextFourteen
			// and disables ViewTextThirteen. Any other index changes nothing.
			int index = cmb.SelectedIndex;
			
			if(cmb.Name.Contains(StringTableLoader.GetString(38147))){
				switch(index)
				{
					case 0:
						// "Bottom" is tested before "Top", so a name containing both follows the
						// Bottom branch.
						if(cmb.Name.Contains("Bottom")){
							ViewTextSixteen.Enabled = false;
							ViewTextFifteen.Enabled = false;
						}else if(cmb.Name.Contains("Top")){
							ViewTextFourteen.Enabled = false;
							ViewTextThirteen.Enabled = false;
						}else{
							ViewTextTwelve.Enabled = false;
							ViewTextEleven.Enabled = false;
						}
						break;
						
					case 2:
						if(cmb.Name.Contains("Bottom")){
							ViewTextSixteen.Enabled = true;
							ViewTextFifteen.Enabled = false;
						}else if(cmb.Name.Contains("Top")){
							ViewTextFourteen.Enabled = true;
							ViewTextThirteen.Enabled = false;
						}else{
							ViewTextTwelve.Enabled = true;
							ViewTextEleven.Enabled = false;
						}
						break;
						
					case 1:
						if(cmb.Name.Contains("Bottom")){
							ViewTextSixteen.Enabled = true;
							ViewTextFifteen.Enabled = true;
						}else if(cmb.Name.Contains("Top")){
							ViewTextFourteen.Enabled = true;
							ViewTextThirteen.Enabled = true;
						}else{
							ViewTextTwelve.Enabled = true;
							ViewTextEleven.Enabled = true;
						}
						break;
				}
			}else if(cmb.Name.Contains(StringTableLoader.GetString(38204))){
				switch(index)
				{
					case 0:
						if(cmb.Name.Contains("Bottom")){
							ViewTextTwentyEight.Enabled = false;
							ViewTextTwentySeven.Enabled = false;
						}else if(cmb.Name.Contains("Top")){
							ViewTextTwentySix.Enabled = false;
							ViewTextTwentyFive.Enabled = false;
						}else{
							ViewTextEighteen.Enabled = false;
							ViewTextSeventeen.Enabled = false;
						}
						break;
						
					case 2:
						if(cmb.Name.Contains("Bottom")){
							ViewTextTwentyEight.Enabled = true;
							ViewTextTwentySeven.Enabled = false;
						}else if(cmb.Name.Contains("Top")){
							ViewTextTwentySix.Enabled = true;
							ViewTextTwentyFive.Enabled = false;
						}else{
							ViewTextEighteen.Enabled = true;
							ViewTextSeventeen.Enabled = false;
						}
						break;
						
					case 1:
						if(cmb.Name.Contains("Bottom")){
							ViewTextTwentyEight.Enabled = true;
							ViewTextTwentySeven.Enabled = true;
						}else if(cmb.Name.Contains("Top")){
							ViewTextTwentySix.Enabled = true;
							ViewTextTwentyFive.Enabled = true;
						}else{
							ViewTextEighteen.Enabled = true;
							ViewTextSeventeen.Enabled = true;
						}
						break;
				}
			}else{
				switch(index)
				{
					case 0:
						if(cmb.Name.Contains("Bottom")){
							ViewTextTwentyTwo.Enabled = false;
							ViewTextTwentyOne.Enabled = false;
						}else if(cmb.Name.Contains("Top")){
							ViewTextTwenty.Enabled = false;
							ViewTextNineteen.Enabled = false;
						}else{
							ViewTextTwentyFour.Enabled = false;
							ViewTextTwentyThree.Enabled = false;
						}
						break;
						
					case 2:
						if(cmb.Name.Contains("Bottom")){
							ViewTextTwentyTwo.Enabled = true;
							ViewTextTwentyOne.Enabled = false;
						}else if(cmb.Name.Contains("Top")){
							ViewTextTwenty.Enabled = true;
							ViewTextNineteen.Enabled = false;
						}else{
							ViewTextTwentyFour.Enabled = true;
							ViewTextTwentyThree.Enabled = false;
						}
						break;
						
					case 1:
						if(cmb.Name.Contains("Bottom")){
							ViewTextTwentyTwo.Enabled = true;
							ViewTextTwentyOne.Enabled = true;
						}else if(cmb.Name.Contains("Top")){
							ViewTextTwenty.Enabled = true;
							ViewTextNineteen.Enabled = true;
						}else{
							ViewTextTwentyFour.Enabled = true;
							ViewTextTwentyThree.Enabled = true;
						}
						break;
				}
			}
			
		}
		

		private void UpdateFilterVisibility(object sender, EventArgs e)
		{
			// Three groups are gathered from the direct children of ViewTab by Name substring. A
			// control whose name holds more than one of the substrings appears in more than one
			// group and receives each group's action.
			int mode = FilterModeChoice.SelectedIndex;
			
			List<Control> groupOne = FilterControlsByName(this.ViewTab.Controls,StringTableLoader.GetString(38192));
			List<Control> groupTwo = FilterControlsByName(this.ViewTab.Controls,StringTableLoader.GetString(38147));
			List<Control> groupThree = FilterControlsByName(this.ViewTab.Controls,StringTableLoader.GetString(38204));
			
			// For every mode except 0, groupTwo first loses the controls HasExactName matches, so
			// cases 1 to 4 act on the reduced list. GroupOne is also passed through EnableControl,
			// and its HasPartialName matches are passed to RefreshControl. A SelectedIndex of -1
			// still runs this step, but then matches no case below.
			if(mode != 0){
				groupTwo.RemoveAll(HasExactName);
				groupOne.ForEach(EnableControl);
				groupOne.FindAll(HasPartialName).ForEach(RefreshControl);
			}
			
			switch(mode){
				case 0:
					// Mode 0 passes each control of every group to that group's Disable handler
					// and leaves ViewTextOne as it was. Modes 1 to 4 always enable ViewTextOne.
					groupTwo.ForEach(DisableSelected);
					groupThree.ForEach(DisablePending);
					groupOne.ForEach(DisableExtra);
					break;
				case 1:
					groupTwo.ForEach(DisableStale);
					groupThree.ForEach(DisableHidden);
					ViewTextOne.Enabled = true;
					break;
				case 2:
					groupTwo.ForEach(DisableLocked);
					groupThree.ForEach(EnableUnlocked);
					groupThree.FindAll(HasPartialNameAlt).ForEach(RefreshPanel);
					ViewTextOne.Enabled = true;
					break;
				case 3:
					groupTwo.ForEach(EnableNamed);
					groupThree.ForEach(DisableNamed);
					groupTwo.FindAll(HasSearchName).ForEach(RefreshGroup);
					ViewTextOne.Enabled = true;
					break;
				case 4:
					groupTwo.ForEach(EnableSearchMatch);
					groupThree.ForEach(EnableAllMatches);
					groupTwo.FindAll(HasSearchNameAlt).ForEach(RefreshSearchGroup);
					groupThree.FindAll(HasFilterName).ForEach(RefreshListing);
					ViewTextOne.Enabled = true;
					break;
			}
			
		}
		List<Control> FilterControlsByName(Control.ControlCollection armc, string requested)
		{
			
			List<Control> c = new List<Control>();
			// Copies the collection into a list so FindAll can filter it. Only direct children are
			// examined, not controls nested in panels.
			foreach (Control mc in armc)
			{
				c.Add(mc);
			}
			
			return(c.FindAll(
				delegate(Control c1)
				{
					// string.Contains is an ordinal, case-sensitive test, so "top" would not match
					// "Top".
					return (c1.Name.Contains(requested));
				}));
		}
		
		private void SelectNextTab(object sender, EventArgs e)
		{
			// Selects each tab after the first in turn, then returns to tab 0. The user ends on
			// the first tab, and each other tab has been selected once. With a single tab the loop
			// does nothing.
			for(int i =1;i <  MainTabs.TabCount; i++){
				MainTabs.SelectedIndex = i;
			}
			MainTabs.SelectedIndex = 0;
			
		}
		
		private void UpdateViewVisibility(object sender, EventArgs e)
		{
			// Index 0 shows ViewTextOne, ViewFlagThirtyThree, ViewPictureFour and
			// ViewImageChoiceOne and hides ViewPictureOne and ViewImageChoiceFour. Index 1
			// reverses both sets. Any other index leaves visibility unchanged.
			switch(ViewModeChoice.SelectedIndex)
			{
				case 0:
					ViewTextOne.Visible = true;
					ViewFlagThirtyThree.Visible = true;
					ViewPictureFour.Visible = true;
					ViewImageChoiceOne.Visible = true;
					
					ViewPictureOne.Visible = false;
					ViewImageChoiceFour.Visible = false;
					
					break;
					
				case 1:
					ViewPictureFour.Visible = false;
					ViewImageChoiceOne.Visible = false;
					ViewTextOne.Visible = false;
					ViewFlagThirtyThree.Visible = false;
					ViewImageChoiceFour.Visible = true;
					ViewPictureOne.Visible = true;
					
					break;
				}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && Components != null)
			{
				Components.Dispose();
			}
			// Called whether or not Components was disposed, so the base form always releases its
			// own resources.
			base.Dispose(disposing);
		}
	}
}
#endregion
