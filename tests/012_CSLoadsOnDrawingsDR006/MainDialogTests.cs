using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CS_Loads_On_Drawings_DR006;
using Tekla.Structures.Host;
using TeklaHost;
using Xunit;
using static Ui;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LoadsOnDrawings.Tests
{
    /// <summary>
    /// The tool window opened over loads.model the way the runner's `form` step (and the part's Main) opens it; its
    /// boxes are set, Draw is pressed and the window's messages are pumped until the worker is done, then the drawing
    /// objects inserted into the views are read.
    /// </summary>
    public class MainDialogTests
    {
        static string Dir => Path.GetDirectoryName(typeof(MainDialogTests).Assembly.Location);

        static MainDialog Open()
        {
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
            Environment.CurrentDirectory = Dir;
            Runner.Open(Path.Combine(Dir, "loads.model"));
            var form = (MainDialog)Runner.CreateForm(typeof(MainDialog).Assembly.Location, "CS_Loads_On_Drawings_DR006.MainDialog");
            form.Show();
            return form;
        }

        static void Pick(Form form, string combo, int index) => Field<ComboBox>(form, combo).SelectedIndex = index;
        static void Type(Form form, string box, string text) => Field<TextBox>(form, box).Text = text;

        /// <summary>Presses Draw and pumps until the worker is done; returns the text of every message box shown meanwhile (each is closed).</summary>
        static List<string> Draw(Form form)
        {
            var messages = new List<string>();
            var worker = Field<BackgroundWorker>(form, "loadingDrawingsWorker");
            Exception error = null;
            RunWorkerCompletedEventHandler completed = (s, e) => error = e.Error;
            worker.RunWorkerCompleted += completed;
            Field<Button>(form, "button3").PerformClick();
            Assert.True(Until(() =>
            {
                var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible);
                if (box != null)
                {
                    messages.Add(Field<string>(box, "msgbox_text"));
                    box.BeginInvoke(new MethodInvoker(box.Close));
                    Until(() => !box.Visible);
                }
                return !worker.IsBusy;
            }));
            Application.DoEvents();
            worker.RunWorkerCompleted -= completed;
            Assert.Null(error);
            return messages;
        }

        /// <summary>The drawing objects inserted in the view, of the record type.</summary>
        static List<HostRecord> Drawn(int view, string type) =>
            DrawingStore.Current.Inserted.Select(id => DrawingStore.Current[id]).Where(r => r.Type == type && r.GetInt("view", 0) == view).ToList();

        static double[] Xyz(string point) => point.Split(',').Select(v => double.Parse(v, CultureInfo.InvariantCulture)).ToArray();

        static void Near(double[] expected, string point) => Assert.Equal(expected, Xyz(point), new Tolerance());

        class Tolerance : IEqualityComparer<double>
        {
            public bool Equals(double a, double b) => Math.Abs(a - b) < 1e-6;
            public int GetHashCode(double d) => 0;
        }

        /// <summary>Offsets (perpendicular, view Y) of the band edges drawn for the line load lying on y (view coordinates).</summary>
        static double[] Edges(int view, double y) =>
            Drawn(view, "DrawingLine").Select(r => Xyz(r["StartPoint"])[1] - y).Where(d => Math.Abs(d) < 100).OrderBy(d => d).ToArray();

        [Fact]
        public void DrawPutsSymbolsLinesPolygonsAndTextsOfEveryLoadIntoBothViews()
        {
            var form = Open();
            try
            {
                Pick(form, "SymbolLibrary", 1);
                Pick(form, "SymbolNumber", 5);
                Pick(form, "SymbolColor", 2);
                Type(form, "SymbolSize", "4");
                Type(form, "UnitScalingFactor", "0.5");
                Pick(form, "AddLoadValueToAttribute", 1);
                Pick(form, "AddLoadGroupNameToAttribute", 1);
                Assert.Empty(Draw(form));

                Assert.Equal(1000, form.progressBar1.Value);
                Assert.Equal(1, DrawingStore.Current.Commits);
                foreach (var view in new[] { 101, 102 })
                {
                    var symbols = Drawn(view, "DrawingSymbol");
                    Assert.Equal(4, symbols.Count);
                    Assert.All(symbols, s => Assert.Equal(new[] { "loads", "5", "4", "Red" },
                        new[] { s["SymbolInfo.SymbolFile"], s["SymbolInfo.SymbolIndex"], s["Attributes.Height"], s["Attributes.Color"] }));
                    Assert.Equal(4, Drawn(view, "DrawingLine").Count);
                    Assert.Single(Drawn(view, "DrawingPolygon"));
                }
                // Plan (scale 20): symbols at the point load, the middles of the line loads and the area's centre.
                var plan = Drawn(101, "DrawingSymbol").Select(s => Xyz(s["InsertionPoint"])).ToList();
                Assert.Equal(new[] { new[] { 2000.0, 0, 0 }, new[] { 3000.0, 0, 0 }, new[] { 3000.0, 1500, 0 }, new[] { 3000.0, 3000, 0 } }, plan);
                // Line width 0.5 paper mm at 1:20 = a band of 10 mm around each line load; 1:50 in the elevation: 25 mm.
                Assert.Equal(new[] { -5.0, -5, 5, 5 }, Edges(101, 0).Concat(Edges(101, 3000)).OrderBy(d => d));
                Assert.Equal(new[] { -12.5, -12.5, 12.5, 12.5 }, Edges(102, 0));
                Near(new[] { 0, 0, 0, 6000, 0, 0, 6000, 3000, 0, 0, 3000, 0 }.Select(v => (double)v).ToArray(), Drawn(101, "DrawingPolygon")[0]["Points"].Replace(';', ','));
                // Texts 4 paper mm (the symbol height) above each symbol: value in kN, kN/m, kN/m2 and the load group.
                var texts = Drawn(101, "DrawingText");
                Assert.Equal(new[] { "12 kN DEAD", "4 kN/m DEAD", "2.5 kN/m2 LIVE", "10 kN/m LIVE" }, texts.Select(t => t["TextString"]));
                Near(new[] { 2000.0, 80, 0 }, texts[0]["InsertionPoint"]);
                Near(new[] { 2000.0, 200, 0 }, Drawn(102, "DrawingText")[0]["InsertionPoint"]);
            }
            finally { form.Close(); }
        }

        [Fact]
        public void LoadGroupModeDrawsOnlyTheChosenGroupsLoadsAndTextsFollowTheirChoices()
        {
            var form = Open();
            try
            {
                Assert.False(Field<ComboBox>(form, "UnitPresentationFile").Enabled);
                Type(form, "SymbolSize", "3");
                Pick(form, "ModeForSelectingLoadGroup", 1);
                Pick(form, "UnitPresentationFile", 1);
                Pick(form, "AddLoadGroupNameToAttribute", 1);
                Draw(form);

                Assert.Equal(2, Drawn(101, "DrawingSymbol").Count);
                Assert.Equal(2, Drawn(101, "DrawingLine").Count);
                Assert.Single(Drawn(101, "DrawingPolygon"));
                Assert.Equal(new[] { "LIVE", "LIVE" }, Drawn(102, "DrawingText").Select(t => t["TextString"]));
            }
            finally { form.Close(); }
        }

        [Fact]
        public void MessagesStopTheRunBeforeAnythingIsDrawn()
        {
            var form = Open();
            try
            {
                Type(form, "SymbolSize", "0");
                Assert.Equal(new[] { "Loads_On_Drawings_DR006_PositiveNumbers_Exception" }, Draw(form));
                Type(form, "SymbolSize", "3");
                Pick(form, "ExcludeSelectedViews", 1);
                Assert.Equal(new[] { "Loads_On_Drawings_DR006_No_Selection_Exception" }, Draw(form));
                DrawingStore.Current.Active = 0;
                Assert.Equal(new[] { "Loads_On_Drawings_DR006_Active_Drawing_Exception" }, Draw(form));
                Assert.Empty(DrawingStore.Current.Inserted);
            }
            finally { form.Close(); }
        }

        [Fact]
        public void SelectedViewIsLeftOutAndThinLinesBecomeTheThinnestWidth()
        {
            var form = Open();
            try
            {
                DrawingStore.Current.SelectedObjects.Add(102);
                Type(form, "SymbolSize", "3");
                Pick(form, "ExcludeSelectedViews", 1);
                Type(form, "UnitScalingFactor", "0.01");
                Draw(form);

                Assert.Empty(Drawn(102, "DrawingSymbol"));
                Assert.Equal(0.1, form.loadsDraw.lineWidth);
                Assert.Equal(new[] { -1.0, 1 }, Edges(101, 0));
            }
            finally { form.Close(); }
        }

        [Fact]
        public void CombosAreFilledFromTheEnvironmentAndEachChoiceReachesTheEngine()
        {
            var form = Open();
            try
            {
                string[] Items(string combo) => Field<ComboBox>(form, combo).Items.Cast<object>().Select(o => o.ToString()).ToArray();
                Assert.Equal(new[] { "load_text" }, Items("NameTextAttributes"));
                Assert.Equal(new[] { "load_line", "range_heavy", "range_light", "range_thick", "range_thin" }, Items("LineRangeName_9"));
                Assert.Equal(new[] { "arrows", "loads" }, Items("SymbolLibrary"));
                Assert.Equal(new[] { "DEAD", "LIVE" }, Items("UnitPresentationFile"));
                Assert.Equal(256, Items("SymbolNumber").Length);
                Assert.Equal(14, Items("SymbolColor").Length);

                var engine = form.loadsDraw;
                Assert.Equal(new object[] { "load_text", "load_line", "load_line", "arrows", 0, 3, "DEAD" },
                    new object[] { engine.nameTextAttributes, engine.nameLineAttributes, engine.namePolygonAttributes, engine.nameSymbolAttributes, engine.numberSymbolAttributes, engine.indexSymbolColor, engine.filterName });
                Pick(form, "NameLineAttributes", 3);
                Pick(form, "NamePolygonAttributes", 2);
                Pick(form, "SymbolLibrary", 1);
                Pick(form, "SymbolNumber", 42);
                Pick(form, "SymbolColor", 12);
                Type(form, "SymbolSize", "7");
                Pick(form, "ExcludeSelectedViews", 1);
                Pick(form, "AddLoadValueToAttribute", 1);
                Pick(form, "UseLineRanges", 1);
                Pick(form, "UsePolygonRanges", 1);
                Pick(form, "ModeForSelectingLoadGroup", 1);
                Pick(form, "UnitPresentationFile", 1);
                Assert.Equal(new object[] { "range_thick", "range_light", "loads", 42, 12, "7", true, true, true, true, true, "LIVE" },
                    new object[] { engine.nameLineAttributes, engine.namePolygonAttributes, engine.nameSymbolAttributes, engine.numberSymbolAttributes,
                        engine.indexSymbolColor, engine.symbolSize, engine.onlySelectingView, engine.addLoadValue, engine.useLineRanges,
                        engine.usePolygonRanges, engine.excludeLoadGroup, engine.filterName });
                Assert.True(Field<ComboBox>(form, "NameTextAttributes").Enabled);
                Assert.False(Field<ComboBox>(form, "NameLineAttributes").Enabled);

                // The colour combo draws each item's swatch in its colour (index 0 gets a dotted outline).
                var combo = Field<ComboBox>(form, "SymbolColor");
                using (var bitmap = new Bitmap(100, 15))
                using (var g = Graphics.FromImage(bitmap))
                {
                    var draw = typeof(MainDialog).GetMethod("SymbolColorDrawItem", BindingFlags.NonPublic | BindingFlags.Instance);
                    draw.Invoke(form, new object[] { combo, new DrawItemEventArgs(g, combo.Font, new Rectangle(0, 0, 100, 15), 2, DrawItemState.None, Color.Black, Color.White) });
                    Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(20, 7).ToArgb());
                    Assert.Equal(0, bitmap.GetPixel(70, 7).ToArgb());
                }
            }
            finally { form.Close(); }
        }

        [Fact]
        public void RangeRowsBecomeRangesAndLoadsAreDrawnWithTheirRangesWidth()
        {
            var form = Open();
            try
            {
                Pick(form, "UseLineRanges", 1);
                Pick(form, "UsePolygonRanges", 1);
                Pick(form, "LineRangeDefaultName", 1);
                Type(form, "SymbolSize", "3");
                // Line rows: 0..5 thin 0.2 mm, 5..20 thick 1 mm, a row with a bound that is not a number, an empty row.
                Type(form, "SymbolWidth", "0"); Type(form, "LineRangeMax_1", "5"); Pick(form, "LineRangeName_1", 4); Type(form, "LineRangeWidth_1", "0.2");
                Type(form, "LineRangeMin_2", "5"); Type(form, "LineRangeMax_2", "20"); Pick(form, "LineRangeName_2", 3); Type(form, "LineRangeWidth_2", "1");
                Type(form, "LineRangeMin_3", "x"); Type(form, "LineRangeMax_3", "9");
                Type(form, "LineRangeMin_4", "1");
                // Polygon rows: 0..2 light, 2..3 heavy.
                Type(form, "PolygonRangeMin_1", "0"); Type(form, "PolygonRangeMax_1", "2"); Pick(form, "PolygonRangeName_1", 2);
                Type(form, "PolygonRangeMin_2", "2"); Type(form, "PolygonRangeMax_2", "3"); Pick(form, "PolygonRangeName_2", 1);
                Draw(form);

                var engine = form.loadsDraw;
                Assert.Equal(new[] { "range_thin 0 5 0.2", "range_thick 5 20 1" },
                    engine.lineRangeList.Select(r => string.Join(" ", r.name, r.min, r.max, r.width)));
                Assert.Equal(new[] { "range_light 0 2", "range_heavy 2 3" }, engine.polygonRangeList.Select(r => string.Join(" ", r.name, r.min, r.max)));
                Assert.Equal("range_heavy", engine.nameLineAttributes);
                // 4 kN/m lies in 0..5 (0.2 mm: a 4 mm band at 1:20), 10 kN/m in 5..20 (1 mm: 20 mm).
                Assert.Equal(new[] { -2.0, 2 }, Edges(101, 0));
                Assert.Equal(new[] { -10.0, 10 }, Edges(101, 3000));
            }
            finally { form.Close(); }
        }

        [Fact]
        public void LoadDrawStopsWhenTheWorkerIsCancelled()
        {
            var form = Open();
            try
            {
                var engine = form.loadsDraw;
                engine.LoadsDrawingsInit(new Tekla.Structures.Drawing.DrawingHandler(), form.model, null);
                var worker = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
                worker.CancelAsync();
                Assert.Equal(3, engine.LoadDraw(worker));
                Assert.Empty(DrawingStore.Current.Inserted);
            }
            finally { form.Close(); }
        }

        [Fact]
        public void SaveLoadKeepsTheValuesAndCloseActivatesTheHostWindowAndCancels()
        {
            var form = Open();
            try
            {
                Type(form, "SymbolSize", "6");
                Pick(form, "SymbolColor", 5);
                Pick(form, "AddLoadValueToAttribute", 1);
                var strip = Field<Tekla.Structures.Dialog.UIControls.SaveLoad>(form, "saveLoad1");
                Field<TextBox>(strip, "saveAsBox").Text = "loads012";
                Field<Button>(strip, "saveAsButton").PerformClick();
                Type(form, "SymbolSize", "1");
                Pick(form, "SymbolColor", 1);
                Pick(form, "AddLoadValueToAttribute", 0);
                Field<Button>(strip, "loadButton").PerformClick();

                Assert.Equal(new object[] { "6", 5, true }, new object[] { form.loadsDraw.symbolSize, form.loadsDraw.indexSymbolColor, form.loadsDraw.addLoadValue });

                int from = HostLog.Lines.Count;
                Field<Button>(form, "button2").PerformClick();
                Assert.Contains("[window] activate main window", HostLog.Lines.Skip(from));
                Assert.True(form.IsDisposed);
                Assert.True(Field<BackgroundWorker>(form, "loadingDrawingsWorker").CancellationPending);
            }
            finally
            {
                if (!form.IsDisposed) form.Close();
                foreach (var f in Directory.GetFiles(Path.Combine(Dir, "attributes"), "loads012.*")) File.Delete(f);
            }
        }
    }
}
