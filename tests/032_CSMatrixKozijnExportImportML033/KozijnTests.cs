using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using OfficeOpenXml;
using Tekla.Structures.Host;
using TeklaHost;
using Xunit;
using static Ui;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CS_Matrix_Kozijn_Export_Import_ML033.Tests
{
    /// <summary>
    /// The tool window opened over a model file as the runner's `form` step opens it. frames.xml holds frame K01 with two
    /// members: SEG-BOTTOM (0,0 to 1000,0; an L-shaped 80 x 60 section, so one notch piece is cut away) and SEG-RIGHT
    /// (1000,0 to 1000,1500; a plain 80 x 60 section whose four corners carry a notch of 10, so four corner covers cut it).
    /// </summary>
    public class KozijnTests
    {
        static string Dir => Path.GetDirectoryName(typeof(KozijnTests).Assembly.Location);
        static string ModelDir;

        static Form Open(string model)
        {
            ModelDir = Path.Combine(Path.GetTempPath(), "032_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(ModelDir);
            foreach (var f in Directory.GetFiles(Dir, "*.model").Concat(Directory.GetFiles(Dir, "*.xml")))
                File.Copy(f, Path.Combine(ModelDir, Path.GetFileName(f)));
            Environment.CurrentDirectory = ModelDir;
            Runner.Open(Path.Combine(ModelDir, model));
            var form = Runner.CreateForm(typeof(MainForm).Assembly.Location, "CS_Matrix_Kozijn_Export_Import_ML033.MainForm");
            form.Show();
            return form;
        }

        static void Set(Form form, string control, string text) => Field<Control>(form, control).Text = text;
        static void Pick(Form form, string combo, int index) => Field<ComboBox>(form, combo).SelectedIndex = index;
        static DataGridView Grid(Form form) => Field<DataGridView>(Field<Form>(form, "mlTool"), "dataGrid");

        /// <summary>Presses the tab's button and pumps messages until its worker (and its completed handler) is done.</summary>
        static Exception Run(Form form, string tab, string button, string worker)
        {
            var w = Field<BackgroundWorker>(form, worker);
            Exception error = null;
            bool done = false;
            w.RunWorkerCompleted += (s, e) => { error = e.Error; done = true; };
            Field<TabControl>(form, "tabControl").SelectedTab = Field<TabPage>(form, tab);
            Field<Button>(form, button).PerformClick();
            Assert.True(Until(() => done && !w.IsBusy));
            Application.DoEvents();
            return error;
        }

        /// <summary>Import settings: all assemblies, frames without a match laid on the grid, hinge spec for plain members.</summary>
        static void ImportSettings(Form form, string file)
        {
            Set(form, "txtAttributeFileEntry", file);
            Pick(form, "cbSubAssemblies", 1);
            Pick(form, "cbIncludeHeaders", 0);
            Pick(form, "cbImportEnabled", 1);
            Set(form, "txtHingeName", "KH");
            Set(form, "txtHingeUsedColumn", "5");
            Set(form, "txtHingeUsedExport", "MERANTI");
            Set(form, "txtHingeUsedColumnNumber", "7");
            Set(form, "txtHingeUsedColumnName", "STIJL");
        }

        /// <summary>Rows of the log workbook from row 3 on (row 1 is the header, row 2 the gap): columns B (key) and D (reference).</summary>
        static List<string[]> LogRows(string file)
        {
            using (var package = new ExcelPackage(new FileInfo(file)))
            {
                var sheet = package.Workbook.Worksheets[1];
                return Enumerable.Range(3, sheet.Dimension.End.Row - 2)
                    .Select(r => new[] { sheet.Cells[r, 2].Text, sheet.Cells[r, 4].Text, sheet.Cells[r, 2].Style.Font.Color.Rgb }).ToList();
            }
        }

        [Fact]
        public void ImportBuildsTheFrameMembersWithTheirCutsAndWritesTheLogWorkbook()
        {
            var form = Open("empty.model");
            try
            {
                // The rows are logged from the import's worker thread; their cells are coloured on the window's thread.
                var styled = new List<int>();
                Grid(form).CellStyleChanged += (s, e) => styled.Add(System.Threading.Thread.CurrentThread.ManagedThreadId);
                ImportSettings(form, Path.Combine(ModelDir, "frames.xml"));
                Assert.Null(Run(form, "tabImport", "btnImport", "backgroundWorkerImport"));

                var store = ModelStore.Current;
                var inserted = store.Inserted.Select(id => store[id]).ToList();
                var beams = inserted.Where(r => r.Type == "Beam").ToList();
                Assert.Equal(2, beams.Count);
                foreach (var beam in beams)
                {
                    // The hinge spec: prefix, start number, material, class and FUNCTION; the profile from the section's bounds.
                    Assert.Equal(new[] { "KH", "5", "MERANTI", "7", "STIJL", "60X80" },
                        new[] { beam["PartNumber.Prefix"], beam["PartNumber.StartNumber"], beam["Material"], beam["Class"], beam["UDA:FUNCTION"], beam["Profile"] });
                    // Each member is as long as its row (HEIGHT 0 to DIMENSION_Y 2000).
                    var s = beam["StartPoint"].Split(',').Select(double.Parse).ToArray();
                    var e = beam["EndPoint"].Split(',').Select(double.Parse).ToArray();
                    Assert.Equal(2000, Math.Sqrt(s.Zip(e, (a, b) => (a - b) * (a - b)).Sum()), 6);
                }
                var cuts = inserted.Where(r => r.Type == "BooleanPart").ToList();
                // SEG-BOTTOM: the notch piece of its L section; SEG-RIGHT: one cover per notched corner. The cutting plates are gone.
                Assert.Single(cuts, c => c["Father"] == beams[0]["id"]);
                Assert.Equal(4, cuts.Count(c => c["Father"] == beams[1]["id"]));
                Assert.DoesNotContain(inserted, r => r.Type == "ContourPlate");
                Assert.Contains(store.Objects, r => r.Type == "Assembly" && r["MainPart"] == beams[0]["id"] && r["Secondaries"] == beams[1]["id"]);
                Assert.True(store.Commits > 0);

                // The log workbook beside the file: the start entry, one success row per member under the frame's type, the
                // frame's summary row and the end entry; all green (status success).
                var rows = LogRows(Path.Combine(ModelDir, "31925.xlsx"));
                Assert.Equal(new[] { "", "K01", "K01", "K01", "" }, rows.Select(r => r[0]));
                Assert.Equal(new[] { "SEG-BOTTOM", "SEG-RIGHT", "" }, rows.Skip(1).Take(3).Select(r => r[1]));
                Assert.StartsWith("31828" + "31909", rows[0][1]);
                Assert.StartsWith("31757" + "31909", rows[4][1]);
                Assert.All(rows, r => Assert.Equal("FF008000", r[2]));
                Assert.Equal(5, Grid(form).Rows.Count);
                Assert.NotEmpty(styled);
                Assert.All(styled, id => Assert.Equal(System.Threading.Thread.CurrentThread.ManagedThreadId, id));
            }
            finally { form.Close(); }
        }

        [Fact]
        public void ALogThatCannotBeSavedIsReportedToTheCaller()
        {
            var form = Open("empty.model");
            try
            {
                // The log's folder does not exist, so the workbook cannot be saved there.
                var results = Field<Form>(form, "mlTool");
                results.GetType().GetMethod("BeginExport").Invoke(results, new object[] { Path.Combine(ModelDir, "missing", "31986"), true });
                var error = Record.Exception(() => results.GetType().GetMethod("SaveExcel").Invoke(results, null));
                Assert.StartsWith("Error saving file", error?.InnerException?.Message);
                Assert.False(Directory.Exists(Path.Combine(ModelDir, "missing")));
            }
            finally { form.Close(); }
        }

        [Fact]
        public void TaperedMembersReachPastTheirEdgeAsPlainOnesDo()
        {
            var form = Open("empty.model");
            try
            {
                // frames.xml with both members tapered ("profile") and their first row reaching 20 past the edge.
                string file = Path.Combine(ModelDir, "tapered.xml");
                File.WriteAllText(file, File.ReadAllText(Path.Combine(ModelDir, "frames.xml"))
                    .Replace("KOZIJNTYPE=\"frame\"", "KOZIJNTYPE=\"profile\" HEIGHT=\"0\"").Replace("DISTANCETOEDGE=\"0\"", "DISTANCETOEDGE=\"20\""));
                ImportSettings(form, file);
                Assert.Null(Run(form, "tabImport", "btnImport", "backgroundWorkerImport"));

                var store = ModelStore.Current;
                var beams = store.Inserted.Select(id => store[id]).Where(r => r.Type == "Beam").ToList();
                Assert.Equal(2, beams.Count);
                foreach (var beam in beams)
                    Assert.Equal(2020, Tekla.Structures.Geometry3d.Distance.PointToPoint(beam.GetPoint("StartPoint"), beam.GetPoint("EndPoint")), 6);
            }
            finally { form.Close(); }
        }

        [Fact]
        public void ImportOfAFileThatIsNotThereLogsOnlyTheEndEntry()
        {
            var form = Open("empty.model");
            try
            {
                ImportSettings(form, Path.Combine(ModelDir, "frames.xml"));
                Run(form, "tabImport", "btnImport", "backgroundWorkerImport");
                int objects = ModelStore.Current.Objects.Count, rows = Grid(form).Rows.Count;

                Set(form, "txtAttributeFileEntry", Path.Combine(ModelDir, "missing.xml"));
                Assert.Null(Run(form, "tabImport", "btnImport", "backgroundWorkerImport"));

                Assert.Equal(objects, ModelStore.Current.Objects.Count);
                Assert.Equal(rows + 1, Grid(form).Rows.Count);
                Assert.StartsWith("31757" + "31909", LogRows(Path.Combine(ModelDir, "31925.xlsx")).Last()[1]);
            }
            finally { form.Close(); }
        }

        [Fact]
        public void ExportStopsAtTheFirstHiddenElementNameAndStillWritesTheLog()
        {
            var form = Open("export.model");
            try
            {
                string file = Path.Combine(ModelDir, "out", "frames.xml");
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                Set(form, "txtKozSavePathEntry", file);
                Pick(form, "cbExportMod", 1);
                Set(form, "txtReference", "KOZIJN");
                Set(form, "txtNotes", "GLAS");
                var error = Run(form, "tabExport", "btnExport", "backgroundWorkerExport");

                // The frame assembly was read (the counter shows 1 of 1), then the writer refuses the element name "28748".
                Assert.IsType<ArgumentException>(error);
                Assert.Contains("'28748'", error.Message);
                Assert.Equal("1" + "29467" + "1", Field<Label>(form, "lblExpCounter").Text);
                Assert.True(File.Exists(file));
                var rows = LogRows(Path.Combine(ModelDir, "out", "31986.xlsx"));
                Assert.Equal(2, rows.Count);
                Assert.StartsWith("31889" + "31909", rows[0][1]);
                Assert.StartsWith("31848" + "31909", rows[1][1]);
            }
            finally { form.Close(); }
        }

        [Fact]
        public void ResultWindowIsShownOrHiddenAndFiltered()
        {
            var form = Open("empty.model");
            try
            {
                var results = Field<Form>(form, "mlTool");
                Pick(form, "cbMirrored", 1);
                Assert.True(results.Visible);
                Assert.True(Field<ComboBox>(form, "cbFormat").Enabled);
                Assert.Equal(form.Location.X + form.Width, results.Location.X);

                // Filter index 2 (failures only): an import that succeeds shows no row, though all are logged.
                Pick(form, "cbFormat", 2);
                ImportSettings(form, Path.Combine(ModelDir, "frames.xml"));
                Run(form, "tabImport", "btnImport", "backgroundWorkerImport");
                Assert.Equal(0, Grid(form).Rows.Count);
                Assert.Equal(5, LogRows(Path.Combine(ModelDir, "31925.xlsx")).Count);

                Pick(form, "cbMirrored", 0);
                Assert.False(results.Visible);
                Assert.False(Field<ComboBox>(form, "cbFormat").Enabled);
            }
            finally { form.Close(); }
        }

        [Fact]
        public void SaveLoadKeepsPresets()
        {
            var form = Open("empty.model");
            try
            {
                var saveLoad = Field<Control>(form, "saveLoad");
                Set(form, "txtHingeUsedExport", "MERANTI");
                Pick(form, "cbPartTypesFilter", 2);
                ((TextBox)saveLoad.Controls.Find("saveAsBox", true)[0]).Text = "oak";
                ((Button)saveLoad.Controls.Find("saveAsButton", true)[0]).PerformClick();

                Set(form, "txtHingeUsedExport", "EIKEN");
                Pick(form, "cbPartTypesFilter", 0);
                ((Button)saveLoad.Controls.Find("loadButton", true)[0]).PerformClick();
                Assert.Equal("MERANTI", Field<Control>(form, "txtHingeUsedExport").Text);
                Assert.Equal(2, Field<ComboBox>(form, "cbPartTypesFilter").SelectedIndex);
            }
            finally { form.Close(); }
        }

        /// <summary>
        /// A material button finds its box by its own name with one hidden text replaced by another; the names are hidden
        /// numbers that do not hold that text, so the button finds itself, not a box, and the click ends in a null reference.
        /// </summary>
        [Fact]
        public void MaterialButtonFindsNoBoxUnderItsHiddenName()
        {
            var form = Open("empty.model");
            try
            {
                Field<TabControl>(form, "tabControl").SelectedTab = Field<TabPage>(form, "tabAttributes");
                Set(form, "txtHingeUsedExport", "MERANTI");
                int lines = HostLog.Lines.Count;
                foreach (var button in new[] { "btnCopyHinge", "btnCopySill", "btnCopyHead", "btnCopyInnerFrame", "btnCopyOuterFrame", "btnCopyHandle" })
                    Assert.IsType<NullReferenceException>(Record.Exception(() => Field<Button>(form, button).PerformClick()));
                Assert.Equal("MERANTI", Field<Control>(form, "txtHingeUsedExport").Text);
                Assert.Equal(lines, HostLog.Lines.Count);
            }
            finally { form.Close(); }
        }
    }
}
