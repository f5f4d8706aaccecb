/*
 * Backs the Windows Forms dialog of a Tekla Structures plugin, built on PluginFormBase, whose
 * controls are created by the designer-generated InitializeComponent. The constructor builds those
 * controls first, then attaches the position and help helpers, localizes every control through
 * PrivoRix, shows the version text and hands the form to DrawContour. The button handlers pass
 * straight through to the base form's Apply, Modify, Get, ToggleSelection and Close. Draw and
 * DrawAlfa are the public drawing entry points: the first swaps background images on three
 * containers, the second paints the preview image onto a caller's Graphics. SetControlsEnabled
 * toggles a control collection in bulk, sparing labels, picture boxes and any controls whose names
 * are passed as exceptions.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using pelnovel;

using Tekla.Structures.Dialog;
using Tekla.Structures.Dialog.UIControls;

namespace PelviNor
{
	/// <summary>
	/// Summary description for PelviNorForm.
	/// </summary>
	public partial class PelviNorForm : PluginFormBase
	{
        private const Int32 ControlWidth = 60;
        private const Int32 LabelWidth = 90;
        private const Int32 RowHeight = 20;
        /// <summary>
        /// PrivoRix
        /// </summary>
        private PrivoRix localization;
        private List<TextBox> rowOffsetBoxes;
        private List<TextBox> rowValueBoxes;
        private List<TextBox> rowAngleBoxes;
        private List<TextBox> rowHeightBoxes;
        private List<ComboBox> rowModeBoxes;
        private List<Label> rowLabels;
        private List<CheckBox> rowCheckBoxes;
        private List<TextBox> rowNameBoxes;
        private List<TextBox> rowClassBoxes;
        private List<TextBox> rowTextBoxes;
        private List<TextBox> contourEditBoxes;
        private List<ComboBox> rowTypeBoxes;
        private List<ComboBox> rowShapeBoxes;
        private List<CheckBox> rowEnableChecks;
        private List<CheckBox> rowVisibleChecks;
        private List<CheckBox> rowFlagChecks;
        private List<ImageListComboBox> rowImageBoxes;
        private List<TextBox> fieldsTextBoxes;
        private List<ComboBox> fieldTypeBoxes;
        private List<TextBox> fieldPosTextboxes;
        private List<TextBox> peakPosTextboxes;
        private List<TextBox> pointPosTextboxes;
        private List<ImageListComboBox> cornerImages;
        private System.ComponentModel.IContainer componentContainer = null;

        private TableLayoutPanel bottomPanel;
        /// <summary>
        /// The same instance is handed to UIHelp in the constructor, so it has to exist before that
        /// call, which InitializeComponent ensures.
        /// </summary>
        private SaveLoad saveLoad;
        private TableLayoutPanel mainLayout;
        private OkApplyModifyGetOnOffCancel okApplyCancel;
        /// <summary>
        /// Handed to UIHelp in the constructor along with saveLoad, so help lookup for this form
        /// runs through this provider.
        /// </summary>
        private HelpProvider helpProvider;
        private TabControl tabControl;
        /// <summary>
        /// tabPage3, declared below, is one of the three targets whose background Draw replaces.
        /// </summary>
        private TabPage tabPage1;
        private TabPage tabPage2;
        /// <summary>
        /// Its Text is set in the constructor to the value from Constants.GetProtectedVersion,
        /// replacing whatever the designer or localization put there.
        /// </summary>
        private Label versionLabel;
        private Label label01;
        private Label label02;
        private PictureBox logoPictureBox;
        private TabPage tabPage3;
        private ComboBox selectBox01;
        private ComboBox selectBox02;
        private ComboBox selectBox03;
        private ComboBox selectBox04;
        private ComboBox selectBox05;
        private ComboBox selectBox06;
        private ComboBox selectBox07;
        private ComboBox selectBox08;
        private ComboBox selectBox09;
        private ComboBox selectBox10;
        private ComboBox selectBox11;
        private ComboBox selectBox12;
        private ComboBox selectBox13;
        private ComboBox selectBox14;
        private ComboBox selectBox15;
        private ComboBox selectBox16;
        private ComboBox selectBox17;
        private ComboBox selectBox18;
        private ComboBox selectBox19;
        private ComboBox selectBox20;
        private TextBox contourEditBox01;
        private TextBox contourEditBox02;
        private TextBox contourEditBox03;
        private TextBox contourEditBox04;
        private TextBox contourEditBox05;
        private TextBox contourEditBox06;
        private TextBox contourEditBox07;
        private TextBox contourEditBox08;
        private TextBox contourEditBox09;
        private TextBox contourEditBox10;
        private TextBox contourEditBox11;
        private TextBox contourEditBox12;
        private TextBox contourEditBox13;
        private TextBox contourEditBox14;
        private TextBox contourEditBox15;
        private TextBox contourEditBox16;
        private TextBox contourEditBox17;
        private TextBox contourEditBox18;
        private TextBox contourEditBox19;
        private TextBox contourEditBox20;
        private TextBox paramBox01;
        private TextBox paramBox02;
        private TextBox paramBox03;
        private TextBox paramBox04;
        private TextBox paramBox05;
        private TextBox paramBox06;
        private TextBox paramBox07;
        private TextBox paramBox08;
        private TextBox paramBox09;
        private TextBox paramBox10;
        private TextBox paramBox11;
        private TextBox paramBox12;
        private TextBox paramBox13;
        private TextBox paramBox14;
        private TextBox paramBox15;
        private TextBox paramBox16;
        private TextBox paramBox17;
        private TextBox paramBox18;
        private TextBox paramBox19;
        private TextBox paramBox20;
        private TextBox paramBox21;
        private TextBox paramBox22;
        private TextBox paramBox23;
        private TextBox paramBox24;
        private TextBox paramBox25;
        private TextBox paramBox26;
        private TextBox paramBox27;
        private TextBox paramBox28;
        private TextBox paramBox29;
        private TextBox paramBox30;
        private TextBox paramBox31;
        private TextBox paramBox32;
        private TextBox paramBox33;
        private TextBox paramBox34;
        private TextBox paramBox35;
        private TextBox paramBox36;
        private TextBox paramBox37;
        private TextBox paramBox38;
        private TextBox paramBox39;
        private TextBox paramBox40;
        private TabPage tabPage4;
        private TabPage tabPage5;
        private CheckBox checkBox01;
        private CheckBox checkBox02;
        private TextBox textBox01;
        private TextBox textBox02;
        private MaterialCatalog materialCatalog;
        private CheckBox checkBox03;
        private CheckBox checkBox04;
        private CheckBox checkBox05;
        private CheckBox checkBox06;
        private CheckBox checkBox07;
        private CheckBox checkBox08;
        private CheckBox checkBox09;
        private CheckBox checkBox10;
        private CheckBox checkBox11;
        private Label label03;
        private Label label04;
        private Label label05;
        private Label label06;
        private Label label07;
        private Label label08;
        private Label label09;
        private Label label10;
        private Label label11;
        private Label label12;
        private TextBox textBox03;
        private TextBox textBox04;
        private TextBox textBox05;
        private TextBox materialTextBox;
        private TextBox textBox06;
        private TextBox textBox07;
        private TextBox textBox08;
        private TextBox textBox09;
        private TextBox textBox10;
        private CheckBox checkBox12;
        private CheckBox checkBox13;
        private Label label13;
        private ComboBox comboBox01;
        private ComboBox comboBox02;
        private Label label14;
        private CheckBox checkBox14;
        private TextBox textBox11;
        private Label label15;
        private CheckBox checkBox15;
        private ComboBox comboBox03;
        private CheckBox checkBox16;
        private CheckBox checkBox17;
        private CheckBox checkBox18;
        private TextBox textBox12;
        private TextBox textBox13;
        private ComboBox comboBox04;
        private CheckBox checkBox19;
        private CheckBox checkBox20;
        private CheckBox checkBox21;
        private TextBox textBox14;
        private TextBox textBox15;
        private ComboBox comboBox05;
        private CheckBox checkBox22;
        private CheckBox checkBox23;
        private CheckBox checkBox24;
        private TextBox textBox16;
        private TextBox textBox17;
        private ComboBox comboBox06;
        private CheckBox checkBox25;
        private CheckBox checkBox26;
        private CheckBox checkBox27;
        private TextBox textBox18;
        private TextBox textBox19;
        private ComboBox comboBox07;
        private Label label16;
        private Label label17;
        private Label label18;
        private CheckBox checkBox28;
        private CheckBox checkBox29;
        private CheckBox checkBox30;
        private TextBox textBox20;
        private TextBox textBox21;
        private ComboBox comboBox08;
        private TextBox valueBox01;
        private TextBox valueBox02;
        private TextBox valueBox03;
        private TextBox valueBox04;
        private TextBox valueBox05;
        private TextBox valueBox06;
        private TextBox valueBox07;
        private TextBox valueBox08;
        private TextBox valueBox09;
        private TextBox valueBox10;
        private TextBox valueBox11;
        private TextBox valueBox12;
        private TextBox valueBox13;
        private TextBox valueBox14;
        private TextBox valueBox15;
        private TextBox valueBox16;
        private TextBox valueBox17;
        private TextBox valueBox18;
        private TextBox valueBox19;
        private TextBox valueBox20;
        /// <summary>
        /// Draw puts the first of its three images on Panel1 of this splitter as its background.
        /// </summary>
        private SplitContainer drawingSplit;
        private TextBox valueBox21;
        private TextBox valueBox22;
        private TextBox valueBox23;
        private TextBox valueBox24;
        private TextBox valueBox25;
        private TextBox valueBox26;
        private TextBox valueBox27;
        private TextBox valueBox28;
        private TextBox valueBox29;
        private TextBox valueBox30;
        private TextBox valueBox31;
        private TextBox valueBox32;
        private TextBox valueBox33;
        private TextBox valueBox34;
        private TextBox valueBox35;
        private TextBox valueBox36;
        private TextBox valueBox37;
        private TextBox valueBox38;
        private TextBox valueBox39;
        private TextBox valueBox40;
        private TextBox valueBox41;
        private TextBox valueBox42;
        private TextBox valueBox43;
        private TextBox valueBox44;
        private TextBox valueBox45;
        private TextBox valueBox46;
        private TextBox valueBox47;
        private TextBox valueBox48;
        private TextBox valueBox49;
        private TextBox valueBox50;
        private TextBox valueBox51;
        private TextBox valueBox52;
        private TextBox valueBox53;
        private TextBox valueBox54;
        private TextBox valueBox55;
        private TextBox valueBox56;
        private TextBox valueBox57;
        private TextBox valueBox58;
        private TextBox valueBox59;
        private TextBox valueBox60;
        private TextBox valueBox61;
        private ComboBox comboBox09;
        private ComboBox comboBox10;
        private ComboBox comboBox11;
        private ComboBox comboBox12;
        private ComboBox comboBox13;
        private ComboBox comboBox14;
        private ComboBox comboBox15;
        private ComboBox comboBox16;
        private ComboBox comboBox17;
        private ComboBox comboBox18;
        private ComboBox comboBox19;
        private ComboBox comboBox20;
        private ComboBox comboBox21;
        private ComboBox comboBox22;
        private ComboBox comboBox23;
        private ComboBox comboBox24;
        private ComboBox comboBox25;
        private ComboBox comboBox26;
        private ComboBox comboBox27;
        private ComboBox comboBox28;
        /// <summary>
        /// DrawAlfa reads this box's Image, so the box must hold an image before DrawAlfa is
        /// called; Graphics.DrawImage throws ArgumentNullException for a null image.
        /// </summary>
        private PictureBox previewPictureBox;
        private TextBox textBox22;
        private TextBox textBox23;
        private TextBox textBox24;
        private TextBox textBox25;
        private TextBox textBox26;
        private TextBox textBox27;
        private TextBox textBox28;
        private TextBox textBox29;
        private TextBox textBox30;
        private TextBox textBox31;
        private TextBox textBox32;
        private TextBox textBox33;
        private TextBox textBox34;
        private TextBox textBox35;
        private TextBox textBox36;
        private TextBox textBox37;
        private TextBox textBox38;
        private TextBox textBox39;
        private TextBox textBox40;
        private TextBox textBox41;
        private TextBox valueBox62;
        private TextBox valueBox63;
        private TextBox valueBox64;
        private TextBox valueBox65;
        private TextBox valueBox66;
        private TextBox valueBox67;
        private TextBox valueBox68;
        private TextBox textBox42;
        private TextBox textBox43;
        private TextBox textBox44;
        private TextBox textBox45;
        private TextBox textBox46;
        private TextBox textBox47;
        private TextBox textBox48;
        private Label label19;
        private Label label20;
        private Label label21;
        private CheckBox checkBox31;
        private CheckBox checkBox32;
        private ComboBox comboBox29;
        private CheckBox checkBox33;
        private TextBox textBox49;
        private ComboBox comboBox30;
        private CheckBox checkBox34;
        private CheckBox checkBox35;
        private ComboBox comboBox31;
        private CheckBox checkBox36;
        private TextBox textBox50;
        private ComboBox comboBox32;
        private CheckBox checkBox37;
        private CheckBox checkBox38;
        private ComboBox comboBox33;
        private CheckBox checkBox39;
        private TextBox textBox51;
        private ComboBox comboBox34;
        private CheckBox checkBox40;
        private CheckBox checkBox41;
        private ComboBox comboBox35;
        private CheckBox checkBox42;
        private TextBox textBox52;
        private ComboBox comboBox36;
        private CheckBox checkBox43;
        private CheckBox checkBox44;
        private CheckBox checkBox45;
        private CheckBox checkBox46;
        private ComboBox comboBox37;
        private CheckBox checkBox47;
        private TextBox textBox53;
        private ComboBox comboBox38;
        private CheckBox checkBox48;
        private ComboBox comboBox39;
        private CheckBox checkBox49;
        private TextBox textBox54;
        private ComboBox comboBox40;
        private CheckBox checkBox50;
        private ComboBox comboBox41;
        private CheckBox checkBox51;
        private TextBox textBox55;
        private ComboBox comboBox42;
        private CheckBox checkBox52;
        private ComboBox roofTypeBox;
        private CheckBox checkBox53;
        private CheckBox checkBox54;
        private CheckBox checkBox55;
        private CheckBox checkBox56;
        private CheckBox checkBox57;
        private CheckBox checkBox58;
        private CheckBox checkBox59;
        private Label label22;
        private Label label23;
        private Label label24;
        private Label label25;
        private Label label26;
        private Label label27;
        private Label label28;
        private TextBox statusTextBox;
        private TextBox textBox56;
        private TextBox textBox57;
        private TextBox textBox58;
        private TextBox textBox59;
        private TextBox textBox60;
        private TextBox textBox61;
        private TextBox textBox62;
        private ImageList cornerImageA;
        private ImageList cornerImageB;
        private ImageList cornerImageC;
        private ImageList cornerImageD;
        private TabPage tabPage6;
        private Label label29;
        private CheckBox checkBox60;
        private ComboBox peakModeBox;
        private Label label30;
        private CheckBox allowPeaksCheck;
        private TextBox peakValueBox;
        private TextBox textBox63;
        private TextBox textBox64;
        private TextBox textBox65;
        private TextBox textBox66;
        private TextBox textBox67;
        private TextBox textBox68;
        private TextBox textBox69;
        private TextBox textBox70;
        private TextBox textBox71;
        private TextBox textBox72;
        private TextBox textBox73;
        private TextBox textBox74;
        private TextBox textBox75;
        private TextBox textBox76;
        private TextBox textBox77;
        private TextBox textBox78;
        private TextBox textBox79;
        private TextBox textBox80;
        private TextBox textBox81;
        private TextBox textBox82;
        private ImageListComboBox cornerImage01;
        private ImageListComboBox cornerImage02;
        private ImageListComboBox cornerImage03;
        private ImageListComboBox cornerImage04;
        private ImageListComboBox cornerImage05;
        private ImageListComboBox cornerImage06;
        private ImageListComboBox cornerImage07;
        private ImageListComboBox cornerImage08;
        private ImageListComboBox cornerImage09;
        private ImageListComboBox cornerImage10;
        private ImageListComboBox cornerImage11;
        private ImageListComboBox cornerImage12;
        private ImageListComboBox cornerImage13;
        private ImageListComboBox cornerImage14;
        private ImageListComboBox cornerImage15;
        private ImageListComboBox cornerImage16;
        private ImageListComboBox cornerImage17;
        private ImageListComboBox cornerImage18;
        private ImageListComboBox cornerImage19;
        private ImageListComboBox cornerImage20;
        /// <summary>
        /// Draw puts the third of its three images on Panel1 of this splitter as its background.
        /// </summary>
        private SplitContainer outerSplit;

		public PelviNorForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Attaches position handling to this form; the reference is not kept in a field, so
			// the object's effect depends on its constructor linking it to the form.
			UIPosition UIPosition1 = new UIPosition(this);
			// The help helper gets the form, its help provider, the save/load control and a
			// resource string looked up by id; like the line above, the instance is not stored.
			UIHelp UIHelp1 = new UIHelp(this, this.helpProvider, this.saveLoad, StringResources.GetString(15193));
			// Localization runs after InitializeComponent so that every control already exists
			// when Localize walks the form; calling it earlier would find no controls to
			// translate.
			this.localization = new PrivoRix(StringResources.GetString(15198));
			this.localization.Localize(this);
			// Set after Localize, so the version text is not overwritten by the localization pass.
			this.versionLabel.Text = Constants.GetProtectedVersion();
			// DrawContour gets the form, whose public Draw and DrawAlfa are its drawing entry
			// points; the instance is not kept in a field here.
			DrawContour DrawContour1 = new DrawContour(this);
		}
		/// <param name="componentsToControl">The components to control.</param>
		/// <param name="control">The control.</param>
		/// <returns>bool.</returns>
		private bool ContainsControlNamed(Control control, List<Control> componentsToControl)
		{
			// Stays false unless a match is found, so an empty list gives false and
			// SetControlsEnabled then treats the control as not exempt.
			bool flag = false;
			// A linear scan, so each call costs one string compare per listed control, and
			// SetControlsEnabled pays this once for each control in its collection.
			foreach (Control control2 in componentsToControl)
			{
				// Matches by Name and not by reference, so a different control with an equal name
				// also counts as contained; the loop stops at the first match.
				if (control2.Name == control.Name)
				{
					flag = true;
					break;
				}
			}
			return flag;
		}

		/// <param name="sender">The sender.</param>
		/// <param name="e">The e.</param>
		private void OnTabKeyPress(object sender, KeyPressEventArgs e)
		{
			// Only a literal tab character arriving through KeyPress is handled; other keys pass
			// through untouched.
			if (e.KeyChar == '\t')
			{
				// Moves focus forward to the next control with a tab stop, searching nested
				// containers too and wrapping from the last control back to the first.
				base.SelectNextControl(base.ActiveControl, true, true, true, true);
			}
		}

		/// <param name="allCompsToEnable">All comps to enable.</param>
		/// <param name="extraCompsToEnable">The extra comps to enable.</param>
		/// <param name="isEnabled">if set to <c>true</c> [is enabled].</param>
		private void SetControlsEnabled(Control.ControlCollection allCompsToEnable, bool isEnabled, params Control[] extraCompsToEnable)
		{
			// Copies the params array into a list so ContainsControlNamed can scan it; with no
			// extra arguments the list is empty and no control is exempt by name.
			List<Control> componentsToControl = new List<Control>(extraCompsToEnable);
			// Only the direct members of the given collection are visited; a control inside a
			// nested container is affected only through its parent's Enabled value.
			foreach (Control control in allCompsToEnable)
			{
				// Uses exact type equality, so only plain Label and PictureBox instances are
				// skipped; a subclass such as LinkLabel fails both checks and is toggled like any
				// other control. For example, with one TextBox, one Label and a listed CheckBox,
				// only the TextBox changes.
				if ((!this.ContainsControlNamed(control, componentsToControl) && (control.GetType() != typeof(Label))) && (control.GetType() != typeof(PictureBox)))
				{
					// Sets the same value on every control that passes the filter, so calling with
					// true after false restores all of them, including any the designer had
					// disabled on purpose.
					control.Enabled = isEnabled;
				}
			}
		}

		/// <param name="sender">The sender.</param>
		/// <param name="e">The e.</param>
		private void OnApplyAndClose(object sender, EventArgs e)
		{
			// Apply runs before Close so the dialog's values are handed to the base form while the
			// form and its controls are still open.
			this.Apply();
			base.Close();
		}

		/// <param name="sender">The sender.</param>
		/// <param name="e">The e.</param>
		private void OnApply(object sender, EventArgs e)
		{
			// Same as OnApplyAndClose except the dialog stays open, so the user can keep editing
			// after applying.
			this.Apply();
		}

		/// <param name="sender">The sender.</param>
		/// <param name="e">The e.</param>
		private void OnModify(object sender, EventArgs e)
		{
			// Hands control to the form's Modify, which is separate from Apply; this handler does
			// not close the dialog.
			this.Modify();
		}

		/// <param name="sender">The sender.</param>
		/// <param name="e">The e.</param>
		private void OnGet(object sender, EventArgs e)
		{
			// Passes straight to the base form's Get with no extra steps in this class.
			base.Get();
		}

		/// <param name="sender">The sender.</param>
		/// <param name="e">The e.</param>
		private void OnToggleSelection(object sender, EventArgs e)
		{
			// Passes straight to the base form's ToggleSelection with no extra steps in this
			// class.
			base.ToggleSelection();
		}

		/// <param name="sender">The sender.</param>
		/// <param name="e">The e.</param>
		private void OnCancel(object sender, EventArgs e)
		{
			// Closes without calling Apply, so edits not yet applied are not handed to the base
			// form.
			base.Close();
		}

		/// <summary>
		/// Draws the specified bitmap1.
		/// </summary>
		/// <param name="bitmap1">The bitmap1.</param>
		/// <param name="bitmap2">The bitmap2.</param>
		/// <param name="bitmap3">The bitmap3.</param>
		public void Draw(Image bitmap1, Image bitmap2, Image bitmap3)
		{
            // Each call replaces the image that was there before; passing null clears the
            // background of that panel.
            this.drawingSplit.Panel1.BackgroundImage = bitmap1;
            // The second image goes on the tab page itself, unlike the other two, which go on a
            // splitter's first panel.
            tabPage3.BackgroundImage = bitmap2;
            // The three assignments are independent of each other, so their order does not matter
            // and any of the images may be null.
            this.outerSplit.Panel1.BackgroundImage = bitmap3;
		}
		/// <summary>
		/// Draws the alfa.
		/// </summary>
		/// <param name="g">The g.</param>
		/// <param name="coord">The coord.</param>
		public void DrawAlfa(ref Graphics g, Point coord)
		{
			// Draws the preview image with its upper-left corner at coord, using the image's own
			// size. The Graphics is passed by ref but never reassigned here, so the caller's
			// variable is unchanged.
			g.DrawImage(previewPictureBox.Image, coord);
		}
	}
}
