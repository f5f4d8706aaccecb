using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Tekla.Structures.Host;
using TeklaHost;
using Xunit;
using static Ui;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CS_Create_Chamfer_Symbols_DR075.Tests
{
    /// <summary>
    /// chamfer.model: slab 1 (main part, 0..3000 x 0..2000, CW from its top-left corner: edge 0 top, 1 right,
    /// 2 bottom, 3 left) with hole 500..1000 x 500..1200 (cut 2), plate 3 (secondary) at 3000..4000 beside it;
    /// GA drawing 100 with plan view 101 (scale 20; drawing parts 102 = slab, 103 = plate) and section view 104.
    /// The tool window is opened as the runner's `form` step opens it; its rows are set and a button pressed.
    /// Part symbols: row 4 (xsteel 5, height 3, Red), 2 mm off the edge (40 at scale 20); openings: row 5
    /// (xsteel 6, height 2, Blue), 1 mm (20) inside the hole. Settings "all outer" unless a test says otherwise.
    /// </summary>
    public class ChamferTests : IDisposable
    {
        static string Dir => Path.GetDirectoryName(typeof(ChamferTests).Assembly.Location);
        static string Dll => typeof(MainDialog).Assembly.Location;

        readonly CultureInfo culture = Thread.CurrentThread.CurrentCulture;
        readonly string modelDir = Path.Combine(Path.GetTempPath(), "064_" + Guid.NewGuid().ToString("N"));
        string Attributes => Path.Combine(modelDir, "attributes");
        Form form;
        string planExtra = "";

        public ChamferTests()
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
        }

        public void Dispose()
        {
            if (form != null && !form.IsDisposed) form.Close();
            Thread.CurrentThread.CurrentCulture = culture;
            if (Directory.Exists(modelDir)) Directory.Delete(modelDir, true);
        }

        /// <summary>Opens the window over chamfer.model, drawing 100 open or not, with the given lines added (selections).</summary>
        Form Open(bool active, params string[] lines)
        {
            if (form != null && !form.IsDisposed) form.Close();
            Directory.CreateDirectory(Attributes);
            string model = Path.Combine(modelDir, "chamfer.model");
            File.WriteAllLines(model, File.ReadAllLines(Path.Combine(Dir, "chamfer.model"))
                .Select(l => active && l.StartsWith("Drawing id=100") ? l + " active=1" : l.StartsWith("View id=101") ? l + planExtra : l).Concat(lines));
            Environment.CurrentDirectory = modelDir;
            Runner.Open(model);
            form = Runner.CreateForm(Dll, "CS_Create_Chamfer_Symbols_DR075.MainDialog");
            form.Show();
            Application.DoEvents();
            Row(4, "xsteel", 5, 3, 1);
            Row(5, "xsteel", 6, 2, 3);
            for (int i = 0; i < 3; i++) Chamfer(i, Constants.ChamferApplyOptions.APPLY_ON_ALL_OUTER, "", "");
            Box("distanceBox").Text = "2";
            Box("openDistanceBox").Text = "1";
            return form;
        }

        TextBox Box(string name) => Field<TextBox>(form, name);
        CheckBox Check(string name) => Field<CheckBox>(form, name);

        void Row(int row, string file, int number, double height, int colour)
        {
            Field<TextBox[]>(form, "symbolFileBoxes")[row].Text = file;
            Field<TextBox[]>(form, "symbolNumberBoxes")[row].Text = number.ToString(CultureInfo.InvariantCulture);
            Field<TextBox[]>(form, "symbolHeightBoxes")[row].Text = height.ToString(CultureInfo.InvariantCulture);
            Field<ComboBox[]>(form, "symbolColorCombos")[row].SelectedIndex = colour;
        }

        void Chamfer(int row, Constants.ChamferApplyOptions on, string edges, string symbols)
        {
            Field<ComboBox[]>(form, "applyOnCombos")[row].SelectedIndex = (int)on;
            Field<TextBox[]>(form, "edgeListBoxes")[row].Text = edges;
            Field<TextBox[]>(form, "symbolListBoxes")[row].Text = symbols;
        }

        /// <summary>Presses the button and waits for the worker to end; the warnings box.</summary>
        string Press(string button)
        {
            Field<Button>(form, button).PerformClick();
            Assert.True(Until(() => !Field<BackgroundWorker>(form, "backgroundWorker").IsBusy && Field<Button>(form, button).Enabled));
            return Box("warningsBox").Text;
        }

        /// <summary>The symbols inserted in the view as "x,y angle number", sorted.</summary>
        static List<string> Symbols(int view)
        {
            var store = DrawingStore.Current;
            return store.Inserted.Select(id => store[id]).Where(r => r != null && r.Type == "DrawingSymbol" && r["view"] == view.ToString())
                .Select(r => string.Join(",", r["InsertionPoint"].Split(',').Take(2)) + " " + (r["Attributes.Angle"] ?? "0") + " " + r["SymbolInfo.SymbolIndex"])
                .OrderBy(t => t, StringComparer.Ordinal).ToList();
        }

        static IEnumerable<HostRecord> NewSymbols() => DrawingStore.Current.Inserted.Select(id => DrawingStore.Current[id]).Where(r => r.Type == "DrawingSymbol");

        /// <summary>What stands in the plan view after a run (old symbols 106..108 and new ones).</summary>
        static List<int> OldSymbolsLeft() => DrawingStore.Current.Children(101).Where(r => r.Type == "DrawingSymbol")
            .Select(DrawingStore.IdOf).Where(id => id < 109).ToList();

        // The hole (CW from 500,1200): symbols 20 inside its edges, turned to face them; part 6, opening 5.
        static readonly string[] Hole = { "750,1180 0 6", "980,850 270 6", "750,520 180 6", "520,850 90 6" };
        // Slab with plate 3 in the list: the points at X 3000 lie on the plate, so the edges from them (right, bottom)
        // get none; the plate likewise only its right and bottom edges. 40 off the edge, turned towards it.
        static readonly string[] Both = Hole.Concat(new[] { "1500,2040 180 5", "-40,1000 270 5", "4040,1000 90 5", "3500,-40 0 5" })
            .OrderBy(t => t, StringComparer.Ordinal).ToArray();

        // Job 1: selected drawing parts of the open drawing; each symbol tagged with its part's id under the hidden
        // names; the drawing committed; the attributes folder left as it was (empty: the temporary file deleted).
        [Fact]
        public void SelectedObjectsGetSymbolsOnTheirEdgesAndOpenings()
        {
            Open(true, "Selected drawingobject=102,103");
            Assert.Equal("", Press("selectedObjectsButton"));
            Assert.Equal(Both, Symbols(101));
            Assert.Equal(6, NewSymbols().Count(r => r["UDA:23588"] == "1"));
            Assert.Equal(2, NewSymbols().Count(r => r["UDA:23588"] == "3"));
            Assert.All(NewSymbols(), r => Assert.Equal("24526", r["UDA:24565"]));
            Assert.Equal(new[] { "3 Red", "3 Red", "3 Red", "3 Red" }, NewSymbols().Where(r => r["SymbolInfo.SymbolIndex"] == "5")
                .Select(r => r["Attributes.Height"] + " " + r["Attributes.Color"]));
            Assert.True(DrawingStore.Current.Commits > 0);
            Assert.Empty(Directory.GetFileSystemEntries(Attributes));
        }

        // Job 1 through selected views: the name filter (upper-cased) leaves the section view out.
        [Fact]
        public void SelectedViewsAreFilteredByName()
        {
            Open(true, "Selected drawingobject=101,104");
            Box("viewNamesBox").Text = "plan";
            Press("selectedViewsButton");
            Assert.Equal(Both, Symbols(101));
            Assert.Empty(Symbols(104));
        }

        // Job 1 through selected drawings: the closed drawing is opened, worked, saved and closed again; section views
        // only with the section box checked (the slab's front face there, 0..3000 x -100..100 in the view).
        [Fact]
        public void SelectedDrawingsAreOpenedWorkedAndClosed()
        {
            Open(false, "Selected drawing=100");
            Press("selectedDrawingsButton");
            Assert.Equal(Both, Symbols(101));
            Assert.Empty(Symbols(104));
            Assert.Equal(0, DrawingStore.Current.Active);
            Assert.True(DrawingStore.Current.Commits > 0);

            Open(false, "Selected drawing=100");
            Check("createFrontViewCheck").Checked = true;
            Press("selectedDrawingsButton");
            Assert.Equal(Both, Symbols(101));
            Assert.Equal(new[] { "-40,0 270 5", "1500,-140 0 5", "1500,140 180 5", "3040,0 90 5" }, Symbols(104));
        }

        // Mistake: no drawing selected: the warning (its localisation key: no localisation file here), nothing drawn,
        // and the temporary symbol file is not left behind (mended).
        [Fact]
        public void NoSelectedDrawingsGivesTheWarning()
        {
            Open(true);
            Assert.Contains("CHASE_WARNING_NODRAWINGS", Press("selectedDrawingsButton"));
            Assert.Empty(NewSymbols());
            Assert.Empty(Directory.GetFileSystemEntries(Attributes));
        }

        // A drawing part whose model object is no part (drawing part 109 of assembly 10) is passed over, in selected
        // objects and selected views alike (mended: it stopped the run and left the temporary symbol file behind).
        [Fact]
        public void ADrawingPartOfNoModelPartIsPassedOver()
        {
            const string noPart = "DrawingPart id=109 view=101 model=10";
            Open(true, noPart, "Selected drawingobject=102,109,103");
            Assert.Equal("", Press("selectedObjectsButton"));
            Assert.Equal(Both, Symbols(101));
            Assert.Empty(Directory.GetFileSystemEntries(Attributes));

            Open(true, noPart, "Selected drawingobject=101");
            Assert.Equal("", Press("selectedViewsButton"));
            Assert.Equal(Both, Symbols(101));
            Assert.Empty(Directory.GetFileSystemEntries(Attributes));
        }

        // Job 2: with "delete old", selected objects delete only the tagged symbols of the picked parts; selected views
        // every tagged symbol of the view. The untagged symbol stays (mended: it took the tags read before it).
        [Fact]
        public void DeleteOldRemovesTheTaggedSymbols()
        {
            Open(true, "Selected drawingobject=102");
            Check("deleteOldCheck").Checked = true;
            Press("selectedObjectsButton");
            Assert.Equal(new[] { 107, 108 }, OldSymbolsLeft());

            Open(true, "Selected drawingobject=101");
            Check("deleteOldCheck").Checked = true;
            Press("selectedViewsButton");
            Assert.Equal(new[] { 108 }, OldSymbolsLeft());
            Assert.Equal(Both, Symbols(101));
        }

        // Job 3: an existing standard.sbl is backed up while the run writes its own, then put back; no backup is left.
        [Fact]
        public void AnExistingSymbolFileIsRestored()
        {
            Open(true, "Selected drawingobject=102");
            File.WriteAllText(Path.Combine(Attributes, "standard.sbl"), "the model's own symbols");
            Press("selectedObjectsButton");
            Assert.NotEmpty(NewSymbols());
            Assert.Equal(new[] { "standard.sbl" }, Directory.GetFiles(Attributes).Select(Path.GetFileName));
            Assert.Equal("the model's own symbols", File.ReadAllText(Path.Combine(Attributes, "standard.sbl")));
        }

        // The symbol file cannot be written (no attributes folder): the run stops before drawing anything.
        [Fact]
        public void WithoutAnAttributesFolderNothingIsDrawn()
        {
            Open(true, "Selected drawingobject=102,103");
            Directory.Delete(Attributes);
            Press("selectedObjectsButton");
            Assert.Empty(NewSymbols());
        }

        // Selected edges: only the listed edge numbers (from the top-left corner, clockwise), the n-th symbol from the
        // n-th listed row (an unknown row: the part symbol). Outer numbered: every edge, the symbol row of its side
        // (0 below, 1 right, 2 above, 3 left).
        [Fact]
        public void EdgeChoiceAndSymbolRows()
        {
            Open(true, "Selected drawingobject=102");
            Row(2, "xsteel", 12, 3, 0);
            Chamfer(0, Constants.ChamferApplyOptions.APPLY_ON_SELECTED, "0 1", "2 7");
            Chamfer(2, Constants.ChamferApplyOptions.APPLY_ON_SELECTED, "", "");
            Press("selectedObjectsButton");
            Assert.Equal(new[] { "1500,2040 180 12", "3040,1000 90 5" }, Symbols(101));

            Open(true, "Selected drawingobject=102");
            for (int i = 0; i < 4; i++) Row(i, "xsteel", 20 + i, 3, 0);
            Chamfer(0, Constants.ChamferApplyOptions.APPLY_ON_OUTER_NUMBERED, "", "");
            Chamfer(2, Constants.ChamferApplyOptions.APPLY_ON_SELECTED, "", "");
            Press("selectedObjectsButton");
            Assert.Equal(new[] { "-40,1000 270 23", "1500,-40 0 20", "1500,2040 180 22", "3040,1000 90 21" }, Symbols(101));
        }

        // Main parts only: the other parts drawn in the view still cover the slab's points (plate 3 at X 3000);
        // other parts only: the plate alone, with nothing covering it.
        [Fact]
        public void MainOrOtherPartsOnly()
        {
            Open(true, "Selected drawingobject=101");
            Check("createSecondaryCheck").Checked = false;
            Press("selectedViewsButton");
            Assert.Equal(Hole.Concat(new[] { "1500,2040 180 5", "-40,1000 270 5" }).OrderBy(t => t, StringComparer.Ordinal), Symbols(101));

            Open(true, "Selected drawingobject=101");
            Check("createMainCheck").Checked = false;
            Press("selectedViewsButton");
            Assert.Equal(new[] { "2960,1000 270 5", "3500,-40 0 5", "3500,2040 180 5", "4040,1000 90 5" }, Symbols(101));
        }

        // In a GA drawing the view's restriction box cuts the slab at X 2500: the edges from the points beyond it get none.
        [Fact]
        public void PointsOutsideTheGaViewGetNoSymbols()
        {
            planExtra = " RestrictionBox=-100,-100,-1000;2500,2500,1000";
            Open(true, "Selected drawingobject=102");
            Press("selectedObjectsButton");
            Assert.Equal(Hole.Concat(new[] { "1500,2040 180 5", "-40,1000 270 5" }).OrderBy(t => t, StringComparer.Ordinal), Symbols(101));
        }
    }
}
