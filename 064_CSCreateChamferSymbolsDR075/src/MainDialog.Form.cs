using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Tekla.Structures.Drawing;
using pelnovel;

namespace CS_Create_Chamfer_Symbols_DR075
{
    /// <summary>
    /// The other half of the tool window (written for this build; the original designer and handlers are lost).
    /// It holds only what CreateChamfers.CreateChamfersInit takes: symbol rows (the four side symbols, then the
    /// default part symbol and the default opening symbol), the chamfer settings of main parts, other parts and
    /// openings, view names, check boxes and distances; three apply buttons run CreateChamfers.Process on a
    /// BackgroundWorker, and its warnings show in a box when it ends.
    /// </summary>
    public partial class MainDialog
    {
        private const int SideSymbolCount = 4;
        private const int PartSymbolRow = 4;
        private const int OpeningSymbolRow = 5;

        private CloseDialog closeDialogDelegate;
        private PrivoRix localization;
        private CreateChamfers createChamfers;

        private TextBox[] symbolFileBoxes;
        private TextBox[] symbolNumberBoxes;
        private TextBox[] symbolHeightBoxes;
        private ComboBox[] symbolColorCombos;
        private ComboBox[] applyOnCombos;
        private TextBox[] edgeListBoxes;
        private TextBox[] symbolListBoxes;
        private TextBox viewNamesBox;
        private TextBox distanceBox;
        private TextBox openDistanceBox;
        private CheckBox deleteOldCheck;
        private CheckBox createMainCheck;
        private CheckBox createSecondaryCheck;
        private CheckBox createFrontViewCheck;
        private Button selectedObjectsButton;
        private Button selectedViewsButton;
        private Button selectedDrawingsButton;
        private Button closeButton;
        private ProgressBar progressBar;
        private TextBox warningsBox;
        private BackgroundWorker backgroundWorker;

        public MainDialog()
        {
            InitializeComponent();
            localization = new PrivoRix();
            closeDialogDelegate = new CloseDialog(Close);
        }

        private void InitializeComponent()
        {
            string[] symbolRows = { "Symbol 0 (below)", "Symbol 1 (right)", "Symbol 2 (above)", "Symbol 3 (left)", "Part symbol", "Opening symbol" };
            string[] chamferRows = { "Main parts", "Other parts", "Openings" };
            symbolFileBoxes = new TextBox[symbolRows.Length];
            symbolNumberBoxes = new TextBox[symbolRows.Length];
            symbolHeightBoxes = new TextBox[symbolRows.Length];
            symbolColorCombos = new ComboBox[symbolRows.Length];
            applyOnCombos = new ComboBox[chamferRows.Length];
            edgeListBoxes = new TextBox[chamferRows.Length];
            symbolListBoxes = new TextBox[chamferRows.Length];

            SuspendLayout();
            int y = 10;
            AddLabel("File", 130, y); AddLabel("Number", 260, y); AddLabel("Height", 330, y); AddLabel("Colour", 400, y);
            for (int i = 0; i < symbolRows.Length; i++)
            {
                y += 26;
                AddLabel(symbolRows[i], 10, y);
                symbolFileBoxes[i] = AddTextBox("", 130, y, 120);
                symbolNumberBoxes[i] = AddTextBox("0", 260, y, 60);
                symbolHeightBoxes[i] = AddTextBox("2.5", 330, y, 60);
                symbolColorCombos[i] = AddCombo(Constants.SymbolColorComboboxColorNames, 400, y, 110);
            }

            y += 36;
            AddLabel("Apply on", 130, y); AddLabel("Edges", 260, y); AddLabel("Symbols", 400, y);
            for (int i = 0; i < chamferRows.Length; i++)
            {
                y += 26;
                AddLabel(chamferRows[i], 10, y);
                applyOnCombos[i] = AddCombo(Enum.GetNames(typeof(Constants.ChamferApplyOptions)), 130, y, 120);
                edgeListBoxes[i] = AddTextBox("", 260, y, 130);
                symbolListBoxes[i] = AddTextBox("", 400, y, 110);
            }

            y += 36;
            AddLabel("View names", 10, y);
            viewNamesBox = AddTextBox("", 130, y, 380);
            y += 26;
            AddLabel("Distance", 10, y);
            distanceBox = AddTextBox("0", 130, y, 60);
            AddLabel("Opening distance", 260, y);
            openDistanceBox = AddTextBox("0", 400, y, 60);
            y += 30;
            deleteOldCheck = AddCheck("Delete old", 10, y, false);
            createMainCheck = AddCheck("Main parts", 130, y, true);
            createSecondaryCheck = AddCheck("Other parts", 260, y, true);
            createFrontViewCheck = AddCheck("Section views", 400, y, false);

            y += 34;
            selectedObjectsButton = AddButton("Selected objects", 10, y, SelectedObjectsButton_Click);
            selectedViewsButton = AddButton("Selected views", 140, y, SelectedViewsButton_Click);
            selectedDrawingsButton = AddButton("Selected drawings", 270, y, SelectedDrawingsButton_Click);
            closeButton = AddButton("Close", 400, y, CloseButton_Click);
            y += 34;
            progressBar = new ProgressBar { Location = new Point(10, y), Size = new Size(500, 18), Maximum = 1000 };
            Controls.Add(progressBar);
            y += 26;
            warningsBox = new TextBox { Location = new Point(10, y), Size = new Size(500, 60), Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical };
            Controls.Add(warningsBox);

            backgroundWorker = new BackgroundWorker { WorkerReportsProgress = true };
            backgroundWorker.DoWork += BackgroundWorker_DoWork;
            backgroundWorker.ProgressChanged += BackgroundWorker_ProgressChanged;
            backgroundWorker.RunWorkerCompleted += BackgroundWorker_RunWorkerCompleted;

            ClientSize = new Size(520, y + 70);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            Name = "MainDialog";
            Text = "CS: Create Chamfer Symbols DR075";
            ResumeLayout(false);
            PerformLayout();
        }

        private void AddLabel(string text, int x, int y)
        {
            Controls.Add(new Label { Text = text, Location = new Point(x, y + 3), AutoSize = true });
        }

        private TextBox AddTextBox(string text, int x, int y, int width)
        {
            TextBox box = new TextBox { Text = text, Location = new Point(x, y), Width = width };
            Controls.Add(box);
            return box;
        }

        private ComboBox AddCombo(string[] items, int x, int y, int width)
        {
            ComboBox combo = new ComboBox { Location = new Point(x, y), Width = width, DropDownStyle = ComboBoxStyle.DropDownList };
            combo.Items.AddRange(items);
            combo.SelectedIndex = 0;
            Controls.Add(combo);
            return combo;
        }

        private CheckBox AddCheck(string text, int x, int y, bool check)
        {
            CheckBox box = new CheckBox { Text = text, Location = new Point(x, y), AutoSize = true, Checked = check };
            Controls.Add(box);
            return box;
        }

        private Button AddButton(string text, int x, int y, EventHandler click)
        {
            Button button = new Button { Text = text, Location = new Point(x, y), Size = new Size(120, 26) };
            button.Click += click;
            Controls.Add(button);
            return button;
        }

        private void SelectedObjectsButton_Click(object sender, EventArgs e) { Apply(Constants.ButtonClickedOptions.SELECTED_OBJECTS); }

        private void SelectedViewsButton_Click(object sender, EventArgs e) { Apply(Constants.ButtonClickedOptions.SELECTED_VIEWS); }

        private void SelectedDrawingsButton_Click(object sender, EventArgs e) { Apply(Constants.ButtonClickedOptions.SELECTED_DRAWINGS); }

        private void CloseButton_Click(object sender, EventArgs e) { InvokeCloseDialog(); }

        /// <summary>Hands the dialog's values to a new CreateChamfers and starts the worker.</summary>
        private void Apply(Constants.ButtonClickedOptions option)
        {
            if (backgroundWorker.IsBusy)
                return;

            List<Constants.DialogSymbol> sideSymbols = new List<Constants.DialogSymbol>();
            for (int i = 0; i < SideSymbolCount; i++)
                sideSymbols.Add(GetDialogSymbol(i));

            List<Constants.Chamfering> chamferItems = new List<Constants.Chamfering>();
            for (int i = 0; i < applyOnCombos.Length; i++)
            {
                Constants.Chamfering chamfering = new Constants.Chamfering();
                chamfering.chamferApplyOn = (Constants.ChamferApplyOptions)applyOnCombos[i].SelectedIndex;
                chamfering.edgeList = ToNumbers(edgeListBoxes[i].Text);
                chamfering.symbolList = ToNumbers(symbolListBoxes[i].Text);
                chamferItems.Add(chamfering);
            }

            List<string> viewNames = new List<string>();
            foreach (string name in viewNamesBox.Text.Split(new char[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries))
                if (name.Trim().Length > 0)
                    viewNames.Add(name.Trim().ToUpper());

            createChamfers = new CreateChamfers(new Tekla.Structures.Model.Model(), new DrawingHandler(), localization);
            createChamfers.CreateChamfersInit(sideSymbols, GetDialogSymbol(PartSymbolRow), GetDialogSymbol(OpeningSymbolRow), option, viewNames,
                deleteOldCheck.Checked, chamferItems, ToDouble(distanceBox.Text), ToDouble(openDistanceBox.Text),
                createMainCheck.Checked, createSecondaryCheck.Checked, createFrontViewCheck.Checked);

            SetButtons(false);
            progressBar.Value = 0;
            warningsBox.Text = "";
            backgroundWorker.RunWorkerAsync();
        }

        private Constants.DialogSymbol GetDialogSymbol(int row)
        {
            Constants.DialogSymbol symbol = new Constants.DialogSymbol();
            symbol.file = symbolFileBoxes[row].Text.Trim();
            symbol.number = (int)ToDouble(symbolNumberBoxes[row].Text);
            symbol.height = ToDouble(symbolHeightBoxes[row].Text);
            symbol.color = symbolColorCombos[row].SelectedIndex;
            // The rows have no angle: the geometry's angle is used.
            symbol.angle = -1.0;
            return symbol;
        }

        private static double ToDouble(string text)
        {
            double value;
            return double.TryParse(text.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : 0.0;
        }

        /// <summary>The whole numbers of a text, separated by blanks, commas or semicolons.</summary>
        private static List<int> ToNumbers(string text)
        {
            List<int> numbers = new List<int>();
            foreach (string item in text.Split(new char[] { ' ', ',', ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int number;
                if (int.TryParse(item, NumberStyles.Integer, CultureInfo.InvariantCulture, out number))
                    numbers.Add(number);
            }
            return numbers;
        }

        private void SetButtons(bool enabled)
        {
            selectedObjectsButton.Enabled = enabled;
            selectedViewsButton.Enabled = enabled;
            selectedDrawingsButton.Enabled = enabled;
        }

        private void BackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            e.Result = createChamfers.Process(backgroundWorker);
        }

        private void BackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progressBar.Value = Math.Max(0, Math.Min(progressBar.Maximum, e.ProgressPercentage));
        }

        private void BackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            progressBar.Value = progressBar.Maximum;
            warningsBox.Text = createChamfers.GetWarningMessages() + (e.Error != null ? e.Error.Message : "");
            SetButtons(true);
        }
    }
}
