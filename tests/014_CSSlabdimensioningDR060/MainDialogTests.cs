using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CS_Slab_dimensioning_DR060;
using Tekla.Structures.Host;
using TeklaHost;
using Xunit;
using static Ui;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CS_Slab_dimensioning_DR060.Tests
{
    /// <summary>
    /// The dialog opened over a model file the way the runner's `form` step opens it. Its combo boxes are bound through
    /// hidden bind-property and type names, so the stand-in reads each combo's text as its value: a test writes the
    /// option's number (0 off, 1 on, 1/2 first/second ...) into the combo, as a loaded settings file would.
    /// </summary>
    public class MainDialogTests
    {
        static string Dir => Path.GetDirectoryName(typeof(MainDialogTests).Assembly.Location);
        static string ModelDir;

        /// <summary>Every option combo that the worker reads, all set to 0 (off / middle) before a test sets its own.</summary>
        static readonly string[] Options = { "partDimensionCheck", "gridPlaysBox", "partTranCheck", "gridDimensionCheck", "gridLongCheck",
            "gridTranCheck", "gridCombineCheck", "partLongEliminateCheck", "lowerCombo", "partLongPlaysBox", "partTranPlaysBox", "bottomCombo",
            "middleCombo", "createPrefixCheck", "markLengthBox", "prefixNumberBox", "prefixLengthBox", "partLongLocationBox",
            "partTranLocationBox", "gridLongLocationBox", "gridTranLocationBox", "partLongGroupLocBox", "partTranGroupLocBox" };

        static Form Open(string model, params string[] files)
        {
            ModelDir = Path.Combine(Path.GetTempPath(), "014_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(ModelDir);
            File.Copy(Path.Combine(Dir, model), Path.Combine(ModelDir, model));
            foreach (var f in files) File.WriteAllText(Path.Combine(ModelDir, f), "");
            Environment.CurrentDirectory = Dir;
            Runner.Open(Path.Combine(ModelDir, model));
            var form = Runner.CreateForm(typeof(MainDialog).Assembly.Location, "CS_Slab_dimensioning_DR060.MainDialog");
            form.Show();
            var timer = Field<Timer>(form, "loadTimer");
            Assert.True(Until(() => !timer.Enabled));
            foreach (var c in Options) Set(form, c, "0");
            return form;
        }

        static void Set(Form form, string control, string value) { Field<Control>(form, control).Text = value; }
        static void Press(Form form, string button) { Field<Button>(form, button).PerformClick(); }

        /// <summary>Presses Run and waits for the worker; the drawing records it inserted.</summary>
        static List<HostRecord> Run(Form form)
        {
            var worker = Field<System.ComponentModel.BackgroundWorker>(form, "backgroundWorker");
            Press(form, "runButton");
            Assert.True(Until(() => !worker.IsBusy));
            Application.DoEvents();
            var store = DrawingStore.Current;
            return store.Inserted.Select(id => store[id]).ToList();
        }

        static List<string> Sets(List<HostRecord> records) => records.Where(r => r.Type == "DimensionSet").Select(r => r["Points"]).ToList();

        static void MarkTab(Form form)
        {
            Field<TabControl>(form, "mainTabControl").SelectedTab = Field<TabPage>(form, "markTab");
            Application.DoEvents();
        }

        /// <summary>Answers the next UserDefinedDialog/SymbolDialog with the text and OK, from inside its modal loop.</summary>
        static void Answer<T>(string text) where T : Form
        {
            var timer = new Timer { Interval = 20 };
            timer.Tick += (s, e) =>
            {
                var dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.GetType() == typeof(T));
                if (dialog == null) return;
                timer.Stop();
                Field<TextBox>(dialog, "textBox").Text = text;
                Field<Button>(dialog, "okButton").PerformClick();
            };
            timer.Start();
        }

        static string Items(Form form) => string.Join("|", Field<ListBox>(form, "markList").Items.Cast<object>());

        [Fact]
        public void PartDimensionsOfEachSlabAtItsMiddle()
        {
            var form = Open("slabs.model");
            try
            {
                Set(form, "partDimensionCheck", "1"); Set(form, "gridPlaysBox", "1"); Set(form, "partTranCheck", "1");
                // Slab 1 (y 0..2400) and slab 2 (y 2400..4800), both 6000 long: the length through each slab's middle,
                // the width at x = 3000.
                Assert.Equal(new[] { "0,1200,0;6000,1200,0", "0,3600,0;6000,3600,0", "3000,2400,0;3000,0,0", "3000,4800,0;3000,2400,0" },
                    Sets(Run(form)));
            }
            finally { form.Close(); }
        }

        [Fact]
        public void LocationAndDirectionOptionsChooseTheSets()
        {
            var form = Open("row.model");
            try
            {
                // Longitudinal only, at a quarter (1) of each 1200 wide slab.
                Set(form, "partDimensionCheck", "1"); Set(form, "gridPlaysBox", "1"); Set(form, "partLongLocationBox", "1");
                Assert.Equal(new[] { "300,0,0;300,6000,0", "1500,0,0;1500,6000,0", "2700,0,0;2700,6000,0" }, Sets(Run(form)));
            }
            finally { form.Close(); }
        }

        [Fact]
        public void NotAGADrawingPromptsAndCreatesNothing()
        {
            var form = Open("notga.model");
            try
            {
                Set(form, "partDimensionCheck", "1"); Set(form, "partTranCheck", "1");
                int from = HostLog.Lines.Count;
                Assert.Empty(Run(form));
                Assert.Contains("[prompt] 74831", HostLog.Lines.Skip(from));
            }
            finally { form.Close(); }
        }

        [Fact]
        public void GridDimensionsFromThePartToTheGridLines()
        {
            var form = Open("grid.model");
            try
            {
                Set(form, "gridDimensionCheck", "1"); Set(form, "gridLongCheck", "1"); Set(form, "gridTranCheck", "1");
                // Grid line 1 (x = -1500) from the slab's edge x = 0 at its middle; grid line A (y = -1000) from y = 0.
                Assert.Equal(new[] { "0,1200,0;-1500,1200,0", "3000,0,0;3000,-1000,0" }, Sets(Run(form)));
            }
            finally { form.Close(); }
        }

        [Fact]
        public void CombinedGridDimensionsKeepToTheMaximumDistance()
        {
            var form = Open("grid.model");
            try
            {
                Set(form, "gridDimensionCheck", "1"); Set(form, "gridLongCheck", "1"); Set(form, "gridTranCheck", "1");
                Set(form, "gridCombineCheck", "1"); Set(form, "gridMaxDistanceBox", "1000");
                // Grid line A is 1000 from the slab, grid line 1 is 1500 away: only A is dimensioned.
                Assert.Equal(new[] { "3000,-1000,0;3000,0,0" }, Sets(Run(form)));
            }
            finally { form.Close(); }
        }

        [Fact]
        public void GroupedTransversalDimensionsGetALineWithMarkTexts()
        {
            var form = Open("marks.model");
            try
            {
                Set(form, "partDimensionCheck", "1"); Set(form, "partTranCheck", "1");
                // Without grouping: the width (2400) of each slab.
                Assert.Equal(new[] { "3000,2400,0;3000,0,0", "9000,2400,0;9000,0,0" }, Sets(Run(form)));
                form.Close();

                form = Open("marks.model");
                Set(form, "partDimensionCheck", "1"); Set(form, "partTranCheck", "1");
                // Groups of more than 1 width become a line with marks: the count first (1), the length second (2);
                // prefix content Name, suffix content Material.
                Set(form, "partTranGroupNumBox", "1"); Set(form, "prefixNumberBox", "1"); Set(form, "prefixLengthBox", "2");
                MarkTab(form);
                Field<ListBox>(form, "markAvailableList").SelectedIndex = 2; Press(form, "prefixDownButton");
                Field<ListBox>(form, "markDestList").SelectedIndex = 4; Press(form, "markDownButton");
                var records = Run(form);
                Assert.Empty(Sets(records));
                var line = Assert.Single(records, r => r.Type == "DrawingLine");
                Assert.Equal("0,0,0", line["StartPoint"]);
                Assert.Equal("12000,2400,0", line["EndPoint"]);
                Assert.Equal(new[] { "2", "SLAB", "2400", "C30" }, records.Where(r => r.Type == "DrawingText").Select(r => r["TextString"]));
            }
            finally { form.Close(); }
        }

        [Fact]
        public void MarkContentEditorAddsMovesAndRemovesItems()
        {
            var form = Open("marks.model");
            try
            {
                MarkTab(form);
                var available = Field<ListBox>(form, "markAvailableList");
                var list = Field<ListBox>(form, "markList");
                var text = Field<TextBox>(form, "markTextTran");
                // The separator (71930), the code/value joint (17266) and the Length/Size option suffix (74894) are hidden strings.
                available.SelectedIndex = 2; Press(form, "prefixDownButton");                  // Name: code 2
                Answer<UserDefinedDialog>("ABC");
                available.SelectedIndex = 10; Press(form, "prefixDownButton");                 // Text: 10, joint, text
                available.SelectedIndex = 7; Press(form, "prefixDownButton");                  // Length: 7 and suffix
                Assert.Equal("Name|ABC|Length", Items(form));
                Assert.Equal("2" + "71930" + "1017266ABC" + "71930" + "774894", text.Text);

                list.SelectedIndex = 2; Press(form, "prefixDeleteButton");                      // up
                Assert.Equal("Name|Length|ABC", Items(form));
                list.SelectedIndex = 1; Press(form, "prefixAddButton");                         // down
                Assert.Equal("Name|ABC|Length", Items(form));

                // (Editing by double click splits an item at '.', but the joint is the hidden 17266 here: no item opens.)

                list.SelectedIndex = 0; Press(form, "prefixUpButton");                          // remove
                Assert.Equal("ABC|Length", Items(form));
                Assert.Equal("1017266ABC" + "71930" + "774894", text.Text);
                Assert.Equal(text.Text, MainDialog.prefixItems);

                Answer<SymbolDialog>("arrows@3");
                available.SelectedIndex = 13; Press(form, "prefixDownButton");                 // Symbol: 13, joint, symbol
                Assert.Equal("ABC|Length|arrows@3", Items(form));
                Assert.EndsWith("71930" + "1317266arrows@3", text.Text);
            }
            finally { form.Close(); }
        }

        [Fact]
        public void MarkTextKeepsTo79Characters()
        {
            var form = Open("marks.model");
            try
            {
                MarkTab(form);
                var text = Field<TextBox>(form, "markTextTran");
                var available = Field<ListBox>(form, "markAvailableList");
                // 70 characters, then a separator (5) and "2" make 76: accepted; another 5 + 1 would make 82.
                Answer<UserDefinedDialog>(new string('a', 63));
                available.SelectedIndex = 10; Press(form, "prefixDownButton");
                Assert.Equal(70, text.Text.Length);
                available.SelectedIndex = 2; Press(form, "prefixDownButton");
                Assert.Equal(76, text.Text.Length);
                // The refusal shows a message box: answered by closing it.
                var timer = new Timer { Interval = 20 };
                timer.Tick += (s, e) =>
                {
                    var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != form && f.Visible && f.Modal);
                    if (box == null) return;
                    timer.Stop();
                    box.Close();
                };
                timer.Start();
                available.SelectedIndex = 3; Press(form, "prefixDownButton");
                Assert.Equal(76, text.Text.Length);
                Assert.Equal(2, Field<ListBox>(form, "markList").Items.Count);
            }
            finally { form.Close(); }
        }

        [Fact]
        public void SettingsListTheFilesAndSaveLoadReadsThemBack()
        {
            var form = Open("marks.model", "wide.75110", "narrow.75110", "mark.75130");
            try
            {
                // The property files (hidden ending 75110) after the standard entry 72564; the mark standards (75130).
                Assert.Equal(new[] { "72564", "narrow", "wide" }, Field<ComboBox>(form, "partLongPropertyBox").Items.Cast<string>());
                Assert.Equal(new[] { "72564", "narrow", "wide" }, Field<ComboBox>(form, "gridTranPropertyBox").Items.Cast<string>());
                Assert.Equal(new[] { "mark" }, Field<ComboBox>(form, "suffixCombo").Items.Cast<string>());
                Assert.Equal(new[] { "72564" }, Field<ComboBox>(form, "neighbourBox").Items.Cast<string>());

                MarkTab(form);
                Field<ListBox>(form, "markAvailableList").SelectedIndex = 3; Press(form, "prefixDownButton");   // Profile
                Set(form, "gridMaxDistanceBox", "1500");
                Field<ComboBox>(form, "partLongPropertyBox").SelectedIndex = 2;
                var saveLoad = Field<Control>(form, "saveLoad");
                Field<TextBox>(saveLoad, "saveAsBox").Text = "floor";
                Field<Button>(saveLoad, "saveAsButton").PerformClick();
                Assert.True(File.Exists(Path.Combine(ModelDir, "attributes", "floor.MainDialog")));

                Set(form, "gridMaxDistanceBox", "2000");
                Field<ComboBox>(form, "partLongPropertyBox").SelectedIndex = 0;
                Field<TextBox>(form, "markTextTran").Text = "";
                Field<ListBox>(form, "markList").Items.Clear();
                Field<Button>(saveLoad, "loadButton").PerformClick();
                var timer = Field<Timer>(form, "loadTimer");
                Assert.True(Until(() => !timer.Enabled));
                Assert.Equal("1500", Field<Control>(form, "gridMaxDistanceBox").Text);
                Assert.Equal("wide", Field<ComboBox>(form, "partLongPropertyBox").Text);
                Assert.Equal("3", Field<TextBox>(form, "markTextTran").Text);
                Assert.Equal("Profile", Items(form));
            }
            finally { form.Close(); }
        }
    }
}
