using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Tekla.Structures.Host;
using TeklaHost;
using Xunit;
using static Ui;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CydeLia.Tests
{
    /// <summary>
    /// slab.model: slab 1 is 6000 x 2400 x 200 (global X, Y; centred on z=0). The plugin's plane: X along the slab, Y up,
    /// Z across it, so long wires run along global X and cross wires along global Y. pattern.txt holds two wire patterns
    /// (8 at 150, 10 at 100).
    /// </summary>
    public class CydeLiaTests
    {
        static string Dir => Path.GetDirectoryName(typeof(CydeLiaTests).Assembly.Location);
        static string Dll => typeof(CydeLiaPlugin).Assembly.Location;
        static string ModelDir;

        static void Open(string model)
        {
            ModelDir = Path.Combine(Path.GetTempPath(), "024_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(ModelDir);
            foreach (var f in new[] { model, "pattern.txt", "girders.txt" }) File.Copy(Path.Combine(Dir, f), Path.Combine(ModelDir, f));
            Runner.Open(Path.Combine(ModelDir, model));
            PluginAttributes.Values.Clear();
        }

        static List<HostRecord> Run(params string[] attrs)
        {
            var all = new List<string> { "DatFileNameLong=" + Path.Combine(ModelDir, "pattern.txt") };
            all.AddRange(attrs);
            Runner.RunGuarded(Dll, "CydeLia", "RunPermitted", all.ToArray());
            var store = ModelStore.Current;
            return store.Inserted.Select(id => store[id]).Where(r => r.Type == "RebarGroup").ToList();
        }

        static double[] Xs(HostRecord g) => g["Polygons"].Split('|', ';').Select(p => double.Parse(p.Split(',')[0], CultureInfo.InvariantCulture)).ToArray();
        static double[] Ys(HostRecord g) => g["Polygons"].Split('|', ';').Select(p => double.Parse(p.Split(',')[1], CultureInfo.InvariantCulture)).ToArray();
        static string Uda(string name) => ModelStore.Current[1]["UDA:" + name];
        static double D(string v) => double.Parse(v, CultureInfo.InvariantCulture);

        /// <summary>Each wire of the groups as (global Y, size): a group's first polygon, then one spacing further each.</summary>
        static List<Tuple<double, double>> WiresAcrossY(IEnumerable<HostRecord> groups)
        {
            var wires = new List<Tuple<double, double>>();
            foreach (var g in groups)
            {
                double y = Ys(g)[0], step = Math.Sign(Ys(g).Last() - y);
                wires.Add(Tuple.Create(y, D(g["Size"])));
                if (g["SpacingType"] == "SPACING_TYPE_EXACT_SPACINGS")
                    foreach (var s in g["Spacings"].Split(';')) wires.Add(Tuple.Create(y += step * D(s), D(g["Size"])));
            }
            return wires.OrderBy(w => w.Item1).ToList();
        }

        [Fact]
        public void MeshOnSlabMakesLongAndCrossGroupsAndDensities()
        {
            Open("slab.model");
            var groups = Run();
            var longs = groups.Where(g => g["Class"] == "14").ToList();
            var cross = groups.Where(g => g["Class"] == "2").ToList();
            Assert.NotEmpty(longs);
            Assert.NotEmpty(cross);
            // Long wires run along X to the side cover 25, from 25 + overhang 25 = 50 on, across 2400 - 50 at most.
            Assert.All(longs, g => Assert.Equal(new[] { 25.0, 5975.0 }, Xs(g).Distinct().OrderBy(v => v).Select(v => Math.Round(v, 3))));
            Assert.Equal(50, Math.Round(longs.SelectMany(Ys).Min(), 3));
            Assert.True(longs.SelectMany(Ys).Max() <= 2350 + 1e-6);
            // Cross wires: the file's pattern 10 at 100 fits the default 100 per metre best; they run along Y to the cover.
            Assert.All(cross, g => Assert.Equal("10", g["Size"]));
            Assert.All(cross, g => Assert.Equal(new[] { 25.0, 2375.0 }, Ys(g).Distinct().OrderBy(v => v).Select(v => Math.Round(v, 3))));
            Assert.All(cross.SelectMany(g => g["Spacings"].Split(';')), s => Assert.Equal("100", s));
            // Densities: required 150 (long) and 100 (cross) per metre; the cross pattern gives 10 * 10 * pi / 4 * 10 = 785.
            Assert.Equal("150.0", Uda("24902"));
            Assert.Equal("100.0", Uda("25003"));
            Assert.Equal("785.0", Uda("24972"));
            Assert.NotNull(Uda("24991"));
        }

        [Fact]
        public void CrossDensityFromPercentOfUnsetLongZonesUsesTheirDefault()
        {
            // Mode 1: 20 % of the largest long-zone area, which defaults to the minimum 150 when not given.
            Open("slab.model");
            Run("MinMeshAreaCross=1");
            Assert.Equal("30.0", Uda("25003"));
        }

        [Fact]
        public void TaggedGroupIsReadBackAsControlWire()
        {
            Open("control.model");
            var groups = Run();
            var closed = groups.Single(g => g["Name"] == "CTRL");
            // The control wire keeps its place and its marks, and is tagged again for the next run.
            Assert.Equal(new[] { 1000.0 }, Ys(closed).Distinct().Select(v => Math.Round(v, 3)));
            Assert.Equal("7", closed["Class"]);
            Assert.Equal("K", closed["NumberingSeries.Prefix"]);
            Assert.Equal("25056", closed["UDA:25072"]);
            // Open groups are never tagged.
            Assert.All(groups.Where(g => g["Name"] != "CTRL"), g => Assert.Null(g["UDA:25072"]));
        }

        [Fact]
        public void SlabShorterThanMinimumMeshGivesPromptAndNoLongWires()
        {
            Open("slab.model");
            var log = new StringWriter();
            var old = Console.Out;
            Console.SetOut(log);
            List<HostRecord> groups;
            try { groups = Run("MinMeshDimensionL=7000"); }
            finally { Console.SetOut(old); }
            Assert.Contains("25060", log.ToString());
            Assert.DoesNotContain(groups, g => g["Class"] == "14");
        }

        [Fact]
        public void NeighbourPlatesGiveTheZones()
        {
            // zones.model: plates over the slab's halves ask for 300/120 (y 0..1200) and 150/100 (y 1200..2400).
            Open("zones.model");
            var groups = Run("CreationMethod=1");
            Assert.Equal("300.0", Uda("24902"));
            Assert.Equal("120.0", Uda("25003"));
            var wires = WiresAcrossY(groups.Where(g => g["Class"] == "14"));
            // The 150 half keeps the file's pattern 8 at 150 from the cover (2350) down to its zone edge.
            var upper = wires.Where(w => w.Item1 > 1200 + 1e-6).ToList();
            Assert.Equal(new[] { 1300.0, 1450, 1600, 1750, 1900, 2050, 2200, 2350 }, upper.Select(w => Math.Round(w.Item1, 3)));
            Assert.All(upper, w => Assert.Equal(8, w.Item2));
            // The 300 half (1.2 m wide) gets at least 300 * 1.2 = 360 mm2 of long wires.
            double lowerArea = wires.Where(w => w.Item1 <= 1200 + 1e-6).Sum(w => Math.PI * w.Item2 * w.Item2 / 4);
            Assert.True(lowerArea >= 360, lowerArea.ToString(CultureInfo.InvariantCulture));
            Assert.Contains(groups, g => g["Class"] == "2");
        }

        [Fact]
        public void NeighbourPlatesWithEqualCrossValuesGiveOneCrossZone()
        {
            // One outline left in a row of the cross zones (it was once united with itself and dropped).
            Open("zones.model");
            File.WriteAllText(Path.Combine(ModelDir, "zones.model"), File.ReadAllText(Path.Combine(ModelDir, "zones.model")).Replace("CubeCrossbars=120", "CubeCrossbars=100"));
            Runner.Open(Path.Combine(ModelDir, "zones.model"));
            var groups = Run("CreationMethod=1");
            Assert.Equal("300.0", Uda("24902"));
            Assert.Equal("100.0", Uda("25003"));
            Assert.Contains(groups, g => g["Class"] == "2");
        }

        [Fact]
        public void SlabWithoutNeighboursFillsZoneOneOfTheDialog()
        {
            Open("slab.model");
            using (var form = Runner.CreateForm(Dll, "CydeLia.CydeLiaForm"))
            {
                form.Show();
                Application.DoEvents();
                Run("CreationMethod=1", "MinMeshAreaL=200");
                // With no neighbour plates the slab is the one zone, across its whole 2400.
                Assert.Equal(200, D(Field<TextBox>(form, "txt_Zone1AreaLong").Text));
                Assert.Equal(2400, D(Field<TextBox>(form, "txt_Zone1WidthLong").Text));
                Assert.Equal(6000, D(Field<TextBox>(form, "txt_Zone1WidthCross").Text));
                Assert.Equal(0, D(Field<TextBox>(form, "txt_Zone2WidthLong").Text));
            }
        }

        private void RunOnForm(string model, Action<Form> check)
        {
            Runner.Open(model);
            PluginAttributes.Values.Clear();
            using (var form = Runner.CreateForm(Dll, "CydeLia.CydeLiaForm"))
            {
                form.Show();
                Application.DoEvents();
                Run("CreationMethod=1");
                check(form);
            }
        }

        [Fact]
        public void FourPlatesAlongTheSlabGiveTheLargestAsZoneAndTheRestAsReduction()
        {
            // Plates over x 0..3000 (400), 3000..4000 (300), 4000..5000 (250) and 5000..6000 (200), each across the whole slab.
            Open("slab.model");
            string model = Path.Combine(ModelDir, "slab.model");
            double[] xs = { -500, 3000, 4000, 5000, 6500 };
            double[] areas = { 400, 300, 250, 200 };
            for (int k = 0; k < 4; k++)
                File.AppendAllText(model, string.Format(CultureInfo.InvariantCulture,
                    "ContourPlate id={0} Contour={1},-300,300;{2},-300,300;{2},2700,300;{1},2700,300 Profile=PL10 Material=C30/37 Name=ZONE Class=7 UDA:CubeLongbars={3} UDA:CubeCrossbars=100\n",
                    k + 2, xs[k], xs[k + 1], areas[k]));
            RunOnForm(model, form =>
            {
                // The 400 plate is the zone; the three others are merged into one end reduction of 300 over 3000.
                Assert.Equal(400, D(Field<TextBox>(form, "txt_Zone1AreaLong").Text));
                Assert.Equal(2400, D(Field<TextBox>(form, "txt_Zone1WidthLong").Text));
                Assert.Equal(300, D(Field<TextBox>(form, "txt_Mode1End1").Text));
                Assert.Equal(3000, D(Field<TextBox>(form, "txt_CommonEnd1").Text));
            });
        }

        [Fact]
        public void PlateWithTheSlabsValueInTheMiddleGivesOneZoneWithoutReduction()
        {
            // A plate over x 2000..4000 asks for the slab's own 150: the three pieces along the slab are merged into one zone.
            Open("slab.model");
            string model = Path.Combine(ModelDir, "slab.model");
            File.AppendAllText(model, "ContourPlate id=2 Contour=2000,-300,300;4000,-300,300;4000,2700,300;2000,2700,300 Profile=PL10 Material=C30/37 Name=ZONE Class=7 UDA:CubeLongbars=150 UDA:CubeCrossbars=100\n");
            RunOnForm(model, form =>
            {
                Assert.Equal(150, D(Field<TextBox>(form, "txt_Zone1AreaLong").Text));
                Assert.Equal(2400, D(Field<TextBox>(form, "txt_Zone1WidthLong").Text));
                // No reduction is written at either end (once two of the three pieces were merged and the third was
                // left over as a 4000 long end reduction).
                Assert.True(D(Field<TextBox>(form, "txt_CommonStart1").Text) <= 0);
                Assert.True(D(Field<TextBox>(form, "txt_CommonEnd1").Text) <= 0);
            });
        }

        [Fact]
        public void LineCrossingBothArmsOfAUShapedSlabSplitsItOnce()
        {
            // A U-shaped slab (notch x 2000..4000, y 1000..2400; its contour starts along global Y, so the long wires run
            // along Y and the zones are strips along X) and a 300 plate over x 500..1500, y 1800..2400. The plate's edge
            // y = 1800 crosses both arms; each arm is cut once (the whole slab was once cut for each arm, doubling pieces).
            Open("slab.model");
            string model = Path.Combine(ModelDir, "slab.model");
            File.WriteAllText(model, File.ReadAllText(model).Replace("Contour=0,0,0;6000,0,0;6000,2400,0;0,2400,0",
                "Contour=6000,0,0;6000,2400,0;4000,2400,0;4000,1000,0;2000,1000,0;2000,2400,0;0,2400,0;0,0,0"));
            File.AppendAllText(model, "ContourPlate id=2 Contour=500,1800,300;1500,1800,300;1500,2700,300;500,2700,300 Profile=PL10 Material=C30/37 Name=ZONE Class=7 UDA:CubeLongbars=300 UDA:CubeCrossbars=100\n");
            RunOnForm(model, form =>
            {
                // The strip x 0..500 is a plain zone with no reduction; the strip x 500..1500 is the plate's 300 with the
                // 1800 below it as a start reduction.
                Assert.Equal(150, D(Field<TextBox>(form, "txt_Zone1AreaLong").Text));
                Assert.Equal(500, Math.Round(D(Field<TextBox>(form, "txt_Zone1WidthLong").Text), 3));
                Assert.True(D(Field<TextBox>(form, "txt_CommonEnd1").Text) <= 0);
                Assert.Equal(300, D(Field<TextBox>(form, "txt_Zone2AreaLong").Text));
                Assert.Equal(1000, Math.Round(D(Field<TextBox>(form, "txt_Zone2WidthLong").Text), 3));
                Assert.Equal(1800, Math.Round(D(Field<TextBox>(form, "txt_CommonStart2").Text), 3));
            });
        }

        [Fact]
        public void CommonReductionLengthWithoutDistanceTypeReducesNoWire()
        {
            // A common start reduction of 1000 to 50 with its distance type not given: the type defaults to 0 (none), so
            // every long wire keeps its full length (it was once a garbage type that cut wires back from the middle).
            Open("slab.model");
            var longs = Run("ReductionLegthBeg=1000", "Zone1MeshRedBegin=50").Where(g => g["Class"] == "14").ToList();
            Assert.NotEmpty(longs);
            Assert.All(longs, g => Assert.Equal(new[] { 25.0, 5975.0 }, Xs(g).Distinct().OrderBy(v => v).Select(v => Math.Round(v, 3))));
        }

        [Fact]
        public void BracedGirdersFromTheTableLowerTheRequiredDensity()
        {
            Open("slab.model");
            Run("BracedGirderType=3", "BrGirderExcelLib=" + Path.Combine(ModelDir, "girders.txt"), "BrGirderGroup=KT",
                "LongDiameters=8 10", "CrossDiameters=8 10", "CountWithBrGir=0", "Zone1AreaLong=1000");
            var store = ModelStore.Current;
            // Every girder component left in the model is one of this run (the trial girder is deleted again).
            var girders = store.Objects.Where(r => r.Type == "Component").ToList();
            Assert.All(girders, g => Assert.Contains(ModelStore.IdOf(g), store.Inserted));
            Assert.Equal(6, girders.Count);
            Assert.All(girders, g => Assert.Equal("150000089", g["Number"]));
            // Height 250 - (30 + 12) top - (25 + 10) bottom = 173: the table's largest KT not above it is KT160.
            Assert.All(girders, g => Assert.Equal("KT160", g["AttributeFile"]));
            // Covers 200 at both sides, 2400 - 400 = 2000 split by spacing 500 into 5 steps of 400; ends at the side covers 25.
            var inputs = girders.Select(g => g["Input"].Split('|').Skip(1).Select(p => p.Substring(6).Split(',').Select(D).ToArray()).ToArray()).ToList();
            Assert.Equal(new[] { 200.0, 600, 1000, 1400, 1800, 2200 }, inputs.Select(i => Math.Round(i[0][1], 3)).OrderBy(v => v));
            Assert.All(inputs, i => Assert.Equal(new[] { 25.0, 5975.0 }, new[] { Math.Round(i[0][0], 3), Math.Round(i[1][0], 3) }));
            // Each girder's two chords (bar 6) take pi * 6 * 6 from the zone's 1000 * 2.4 required.
            Assert.Equal(Math.Round(1000 - 6 * 2 * Math.PI * 36 / 2.4).ToString("0.0", CultureInfo.InvariantCulture), Uda("24902"));
        }

        [Fact]
        public void BracedGirdersFromStartOrEndFollowTheFirstOrLastGirderSpacing()
        {
            Func<string[], IEnumerable<double>> girderYs = attrs =>
            {
                Open("slab.model");
                Run(new[] { "BracedGirderType=3", "BrGirderExcelLib=" + Path.Combine(ModelDir, "girders.txt"), "BrGirderGroup=KT",
                    "LongDiameters=8 10", "CrossDiameters=8 10" }.Concat(attrs).ToArray());
                return ModelStore.Current.Objects.Where(r => r.Type == "Component")
                    .Select(g => Math.Round(D(g["Input"].Split('|')[1].Substring(6).Split(',')[1]), 3)).OrderBy(v => v).ToList();
            };
            // From the start cover 200 (global y 200): the second girder 100 further, then every 500, the last on the end cover.
            Assert.Equal(new[] { 200.0, 300, 800, 1300, 1800, 2200 }, girderYs(new[] { "BrGirdSpacingType=1", "FirstGirderSpace=100" }));
            // The same from the end cover (global y 2200).
            Assert.Equal(new[] { 200.0, 600, 1100, 1600, 2100, 2200 }, girderYs(new[] { "BrGirdSpacingType=2", "LastGirderSpace=100" }));
        }

        [Fact]
        public void FeatureTagsOnlyTheComponentsGroups()
        {
            Open("feature.model");
            new CydeLia_DM.RebarsFiligranModifyFeature().Activate();
            Assert.Equal("_MASTER_", ModelStore.Current[2]["UDA:_READ_ONLY_DEMO_RFMH_"]);
            Assert.Null(ModelStore.Current[3]["UDA:_READ_ONLY_DEMO_RFMH_"]);
        }

        [Fact]
        public void DialogFillsCombosFromFilesAndAppliesValues()
        {
            Open("slab.model");
            // The property-file pattern and the filter folder option are hidden strings: here the file is named 14567 and
            // the option 14873 names the filter folder.
            Directory.CreateDirectory(Path.Combine(ModelDir, "attributes"));
            File.WriteAllText(Path.Combine(ModelDir, "attributes", "14567"), "");
            string filters = Path.Combine(ModelDir, "filters");
            Directory.CreateDirectory(filters);
            File.WriteAllText(Path.Combine(filters, "EMBEDS.PObjGrp"), "");
            File.AppendAllText(Path.Combine(ModelDir, "slab.model"), "Advanced name=14873 value=" + filters + "\n");
            string table = Path.Combine(ModelDir, "girders.txt");
            File.WriteAllText(table, "key;name;size\nKT;KT800;80\nKT;KT1000;100\nEQ;EQ90;90\n");
            Runner.Open(Path.Combine(ModelDir, "slab.model"));
            PluginAttributes.Values.Clear();
            PluginAttributes.Values["BrGirderExcelLib"] = table;
            using (var form = Runner.CreateForm(Dll, "CydeLia.CydeLiaForm"))
            {
                form.Show();
                Application.DoEvents();
                Assert.Contains("EMBEDS", Field<ComboBox>(form, "StackingFilterPart").Items.Cast<object>().Select(o => o.ToString()));
                var mode = Field<ComboBox>(form, "modeComboBox");
                mode.SelectedIndex = 1;
                Assert.Contains("14567", Field<ComboBox>(form, "detailComboBox").Items.Cast<object>().Select(o => o.ToString()));
                Assert.False(Field<ComboBox>(form, "typeComboBox").Visible);
                mode.SelectedIndex = 2;
                var type = Field<ComboBox>(form, "typeComboBox");
                Assert.True(type.Visible);
                Assert.Equal(new[] { "KT", "EQ" }, type.Items.Cast<object>().Select(o => o.ToString()));
                Assert.Equal(new[] { "KT800", "KT1000" }, Field<ComboBox>(form, "detailComboBox").Items.Cast<object>().Select(o => o.ToString()));
                type.SelectedIndex = 1;
                Assert.Equal("EQ90", Field<TextBox>(form, "attributeTextBox").Text);
                Field<TextBox>(form, "txt_RebarName").Text = "MESH";
                ((Button)form.Controls.Find("applyButton", true)[0]).PerformClick();
            }
            Assert.Equal("2", PluginAttributes.Values["BracedGirderType"]);
            Assert.Equal("EQ", PluginAttributes.Values["BrGirderGroup"]);
            Assert.Equal("EQ90", PluginAttributes.Values["BrGirderStandard"]);
            Open("slab.model");
            PluginAttributes.Values["NameLong"] = "MESH";
            Assert.All(Run().Where(g => g["Class"] == "14"), g => Assert.Equal("MESH", g["Name"]));
        }
    }
}
