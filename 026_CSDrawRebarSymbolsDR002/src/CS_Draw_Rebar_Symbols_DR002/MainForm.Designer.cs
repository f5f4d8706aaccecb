using System.Drawing;
using System.Windows.Forms;

using Tekla.Structures.Dialog.UIControls;
using pelnovel;

namespace CS_Draw_Rebar_Symbols_DR002 {

	// Written for this build: the designer part of MainForm was missing. It makes the controls the code reads,
	// binds them to attribute names for the save/load strip, and wires the buttons to OnButtonClicked.
	public partial class MainForm {

		public MainForm() {
			InitializeComponent();

			localization = new PrivoRix(string.Empty);
			drawingSource = new DrawingSource();
		}

		protected override void Dispose(bool disposing) {
			if(disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>A list of count blank pictures (the dialog's pictures are not part of the sources).</summary>
		private ImageList BlankImages(int count) {
			ImageList list = new ImageList(components);
			list.ImageSize = new Size(32, 16);
			for(int i = 0; i < count; ++i) {
				list.Images.Add(new Bitmap(32, 16));
			}
			return list;
		}

		private ComboBox Choice(string attribute, int selected, params string[] items) {
			ComboBox box = new ComboBox();
			box.DropDownStyle = ComboBoxStyle.DropDownList;
			box.Items.AddRange(items);
			box.SelectedIndex = selected;
			structuresExtender.SetAttributeName(box, attribute);
			structuresExtender.SetAttributeTypeName(box, "Integer");
			structuresExtender.SetBindPropertyName(box, "SelectedIndex");
			return box;
		}

		private TextBox Entry(string attribute, string text) {
			TextBox box = new TextBox();
			box.Text = text;
			structuresExtender.SetAttributeName(box, attribute);
			structuresExtender.SetAttributeTypeName(box, "String");
			structuresExtender.SetBindPropertyName(box, "Text");
			return box;
		}

		private ImageListComboBox Pictures(string attribute, ImageList images) {
			ImageListComboBox box = new ImageListComboBox();
			box.ImageList = images;
			box.SelectedIndex = 0;
			structuresExtender.SetAttributeName(box, attribute);
			structuresExtender.SetAttributeTypeName(box, "Integer");
			structuresExtender.SetBindPropertyName(box, "SelectedIndex");
			return box;
		}

		/// <summary>Adds a caption and its control as the next row of the page.</summary>
		private void Row(Control page, string caption, Control control) {
			int y = 8 + 26 * (page.Controls.Count / 2);
			Label label = new Label();
			label.Text = caption;
			label.Location = new Point(8, y + 3);
			label.Size = new Size(170, 20);
			control.Location = new Point(185, y);
			control.Size = new Size(170, 21);
			page.Controls.Add(label);
			page.Controls.Add(control);
		}

		private Button FooterButton(string text, ButtonClickedOptions option, int x) {
			Button button = new Button();
			button.Text = text;
			button.Location = new Point(x, 8);
			button.Size = new Size(76, 26);
			button.Click += delegate { OnButtonClicked(option); };
			panel1.Controls.Add(button);
			return button;
		}

		private void InitializeComponent() {
			components = new System.ComponentModel.Container();
			structuresExtender = new Tekla.Structures.Dialog.StructuresExtender(components);
			SuspendLayout();

			imageList5 = BlankImages(3);
			imageList6 = BlankImages(3);
			imageList7 = BlankImages(3);
			imageList8 = BlankImages(3);
			imageList9 = BlankImages(3);

			saveLoad = new SaveLoad();
			saveLoad.Dock = DockStyle.Top;
			saveLoad.Height = 32;

			mainTabs = new TabControl();
			mainTabs.Dock = DockStyle.Fill;
			tabPage1 = new TabPage("Bars");
			tabPage2 = new TabPage("Labels");
			tabPage3 = new TabPage("General");
			tabPage2.AutoScroll = true;
			mainTabs.TabPages.AddRange(new TabPage[]{ tabPage1, tabPage2, tabPage3 });

			// BAR LINE (ReadBarOptions)
			comboBox88 = Choice("bar_show", 0, "Yes", "No");
			imageComboBox50 = Pictures("bar_center", imageList5);
			comboBox90 = Choice("bar_anchor", 0, "0", "1", "2", "3", "4", "5", "6", "7");
			comboBox104 = Choice("bar_offset_mode", 0, "Leader", "Points");
			comboBox87 = Choice("bar_spacing_mode", 0, "Fixed", "Percent");
			textBox38 = Entry("bar_spacing", "0");
			textBox37 = Entry("bar_spacing_percent", "0");
			comboBox89 = Choice("bar_format", 0, "mm", "cm", "m", "inch");
			comboBox92 = Choice("bar_decimals", 0, "0", "1", "2", "3");
			comboBox91 = Choice("bar_side", 0, "Along", "1", "2", "3", "4", "5", "6");
			comboBox93 = new ComboBox();
			comboBox93.Text = "standard";
			structuresExtender.SetAttributeName(comboBox93, "bar_font");
			structuresExtender.SetAttributeTypeName(comboBox93, "String");
			structuresExtender.SetBindPropertyName(comboBox93, "Text");
			Row(tabPage1, "Length mark", comboBox88);
			Row(tabPage1, "Placing", imageComboBox50);
			Row(tabPage1, "Anchor", comboBox90);
			Row(tabPage1, "Length from", comboBox104);
			Row(tabPage1, "Spacing mode", comboBox87);
			Row(tabPage1, "Spacing", textBox38);
			Row(tabPage1, "Spacing %", textBox37);
			Row(tabPage1, "Format", comboBox89);
			Row(tabPage1, "Decimals", comboBox92);
			Row(tabPage1, "Side", comboBox91);
			Row(tabPage1, "Text", comboBox93);

			// FIRST AND SECOND LABEL (ReadPlateOptions)
			comboBox84 = Choice("label1_show", 1, "Yes", "No");
			textBox32 = Entry("label1_offset1", "0");
			textBox35 = Entry("label1_offset2", "0");
			comboBox83 = Choice("label1_alignment", 0, "Left", "Center", "Right");
			imageComboBox49 = Pictures("label1_mode", imageList6);
			textBox31 = Entry("label1_distance", "0");
			imageComboBox48 = Pictures("label1_count", imageList7);
			textBox34 = Entry("label1_text", "");
			comboBox79 = Choice("label1_prefix", 0, "", "L=");
			comboBox80 = Choice("label1_precision", 0, "0", "1", "2");
			comboBox81 = Choice("label1_style", 0, "standard");
			comboBox85 = Choice("label2_show", 1, "Yes", "No");
			textBox30 = Entry("label2_offset1", "0");
			textBox36 = Entry("label2_offset2", "0");
			comboBox82 = Choice("label2_alignment", 0, "Left", "Center", "Right");
			imageComboBox47 = Pictures("label2_mode", imageList8);
			textBox29 = Entry("label2_distance", "0");
			imageComboBox46 = Pictures("label2_count", imageList9);
			textBox33 = Entry("label2_text", "");
			comboBox76 = Choice("label2_prefix", 0, "", "L=");
			comboBox78 = Choice("label2_precision", 0, "0", "1", "2");
			comboBox77 = Choice("label2_style", 0, "standard");
			Row(tabPage2, "First label", comboBox84);
			Row(tabPage2, "Link length", textBox32);
			Row(tabPage2, "Link length 2", textBox35);
			Row(tabPage2, "Alignment", comboBox83);
			Row(tabPage2, "Mode", imageComboBox49);
			Row(tabPage2, "Link distance", textBox31);
			Row(tabPage2, "Count", imageComboBox48);
			Row(tabPage2, "Label", textBox34);
			Row(tabPage2, "Prefix", comboBox79);
			Row(tabPage2, "Precision", comboBox80);
			Row(tabPage2, "Text style", comboBox81);
			Row(tabPage2, "Second label", comboBox85);
			Row(tabPage2, "Link length", textBox30);
			Row(tabPage2, "Link length 2", textBox36);
			Row(tabPage2, "Alignment", comboBox82);
			Row(tabPage2, "Mode", imageComboBox47);
			Row(tabPage2, "Link distance", textBox29);
			Row(tabPage2, "Count", imageComboBox46);
			Row(tabPage2, "Label", textBox33);
			Row(tabPage2, "Prefix", comboBox76);
			Row(tabPage2, "Precision", comboBox78);
			Row(tabPage2, "Text style", comboBox77);

			// GENERAL AND VIEW (ReadGeneralOptions, ReadViewOptions)
			comboBox61 = Choice("marks_on", 0, "Yes", "No");
			comboBox62 = Choice("selection_mode", 1, "None", "Parts");
			comboBox64 = Choice("symbols_on", 1, "Yes", "No");
			comboBox65 = Choice("symbol_mode", 0, "None", "Parts");
			Row(tabPage3, "Marks", comboBox61);
			Row(tabPage3, "Selection", comboBox62);
			Row(tabPage3, "Symbols", comboBox64);
			Row(tabPage3, "Symbol mode", comboBox65);

			// BUTTONS
			panel1 = new Panel();
			panel1.Dock = DockStyle.Bottom;
			panel1.Height = 42;
			button1 = FooterButton("Apply", ButtonClickedOptions.APPLY, 8);
			button2 = FooterButton("Views", ButtonClickedOptions.SELECTED_VIEWS, 88);
			button3 = FooterButton("Drawings", ButtonClickedOptions.SELECTED_DRAWINGS, 168);
			button4 = FooterButton("Rebars", ButtonClickedOptions.SELECTED_REBARS, 248);
			button5 = FooterButton("Parts", ButtonClickedOptions.SELECTED_PARTS, 328);

			Controls.Add(mainTabs);
			Controls.Add(panel1);
			Controls.Add(saveLoad);
			ClientSize = new Size(420, 420);
			Name = "MainForm";
			Text = "CS: Draw Rebars Symbols DR002";
			ResumeLayout(false);
		}
	}
}
