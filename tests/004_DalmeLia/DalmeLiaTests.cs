using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Tekla.Structures.Dialog.UIControls;
using Tekla.Structures.Host;
using TeklaHost;
using Xunit;
using static Ui;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DalmeLia.Tests
{
    /// <summary>
    /// flat.model: the stair's plan outline, slab 1 (0..3000 x 0..1200 at level 0); the picked start is at level 0,
    /// the end at 1500; four tread lines cross the slab at x = 0, 1000, 2000, 3000, so three steps are built, one per gap.
    /// </summary>
    public class DalmeLiaTests
    {
        static string Dir => Path.GetDirectoryName(typeof(DalmeLiaTests).Assembly.Location);
        static string Dll => typeof(DalmeLia).Assembly.Location;

        static void Open(string model = "flat.model")
        {
            string dir = Path.Combine(Path.GetTempPath(), "004_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.Copy(Path.Combine(Dir, model), Path.Combine(dir, model));
            Runner.Open(Path.Combine(dir, model));
            PluginAttributes.Values.Clear();
        }

        /// <summary>Runs the plugin's work behind the licence check; what it inserted.</summary>
        static List<HostRecord> Run(params string[] attrs)
        {
            Runner.RunGuarded(Dll, "DalmeLia", "RunPermitted", attrs);
            var store = ModelStore.Current;
            return store.Inserted.Select(id => store[id]).ToList();
        }

        static List<HostRecord> Of(List<HostRecord> records, string type) => records.Where(r => r.Type == type).ToList();

        /// <summary>A contour's points without chamfers, rounded, as "x,y,z;...".</summary>
        static string Points(string contour) => string.Join(";", contour.Split(';').Select(p => string.Join(",", p.Split('@')[0].Split(',')
            .Select(v => Math.Round(double.Parse(v, CultureInfo.InvariantCulture), 1).ToString(CultureInfo.InvariantCulture)))));

        static double Level(HostRecord plate) => double.Parse(plate["Contour"].Split(';')[0].Split('@')[0].Split(',')[2], CultureInfo.InvariantCulture);

        [Fact]
        public void OneStepPlatePerTreadGapWithTheSettings()
        {
            Open();
            var plates = Of(Run("crtAsmblyBox=1", "nameBox=STEP", "materialBox=C30", "classBox=7", "prefixBox=ST", "startNumberBox=5"), "ContourPlate");

            // Rise 1500 over 4 - 2 = 2 step heights: 750.
            Assert.Equal(new[] { "0,1200,0;0,0,0;1000,0,0;1000,1200,0", "1000,1200,750;1000,0,750;2000,0,750;2000,1200,750",
                                 "2000,1200,1500;2000,0,1500;3000,0,1500;3000,1200,1500" }, plates.Select(p => Points(p["Contour"])));
            Assert.All(plates, p =>
            {
                Assert.Equal("STEP", p["Name"]);
                Assert.Equal("C30", p["Material"]);
                Assert.Equal("7", p["Class"]);
                Assert.Equal("ST", p["AssemblyNumber.Prefix"]);
                Assert.Equal("5", p["AssemblyNumber.StartNumber"]);
                Assert.Equal("BEHIND", p["Position.Depth"]);
            });
        }

        [Fact]
        public void StepHeightFollowsTheLevelOptions()
        {
            // Typed bottom level 300: rise (1500 - 300) / 2.
            Open();
            Assert.Equal(new[] { 300.0, 900, 1500 }, Of(Run("crtAsmblyBox=1", "botCBox=1", "bottomBox=300"), "ContourPlate").Select(Level));
            // Step level 400 (top option 3) is the step height.
            Open();
            Assert.Equal(new[] { 0.0, 400, 800 }, Of(Run("crtAsmblyBox=1", "topCBox=3", "stepLevelBox=400"), "ContourPlate").Select(Level));
            // A custom first step of 500 takes one tread from the divisor: the rest (1500 - 500) / 1.
            Open();
            Assert.Equal(new[] { 0.0, 500, 1500 }, Of(Run("crtAsmblyBox=1", "firstStepBox=500"), "ContourPlate").Select(Level));
        }

        [Fact]
        public void ATreadLineMissingTheSlabBuildsNothing()
        {
            Open("miss.model");
            Assert.Empty(Run("crtAsmblyBox=1"));
        }

        [Fact]
        public void StepsFollowANotchInTheOutline()
        {
            // notch.model: as flat.model, but the front edge steps back to y = -300 between x = 1200 and 2500.
            Open("notch.model");
            Assert.Equal(new[] { "0,1200,0;0,0,0;1000,0,0;1000,1200,0",
                                 "1000,1200,750;1000,0,750;1200,0,750;1200,-300,750;2000,-300,750;2000,1200,750",
                                 "2000,1200,1500;2000,-300,1500;2500,-300,1500;2500,0,1500;3000,0,1500;3000,1200,1500" },
                Of(Run("crtAsmblyBox=1"), "ContourPlate").Select(p => Points(p["Contour"])));
        }

        [Fact]
        public void AntiSlipStripsAreCutIntoTheStepsAndJoinTheAssembly()
        {
            Open();
            var added = Run("crtAsmblyBox=1", "incInCastUBox=1", "antiScrtCbox=1", "footAntiBox=1", "cutOutBox=1", "profileBox=L50*5",
                "antiSMatBox=S235", "antiSNameBox=NOSING", "antiSClassBox=3", "antiSPrefixBox=N", "antiSStartNBox=2");
            var plates = Of(added, "ContourPlate");
            var strips = Of(added, "Beam");

            // One strip per step (footAntiBox: the first step too), 10 in from the tread edge, 50 short of each end.
            Assert.Equal(new[] { "10,1150,0;10,50,0", "1010,1150,750;1010,50,750", "2010,1150,1500;2010,50,1500" },
                strips.Select(b => Points(b["StartPoint"] + ";" + b["EndPoint"])));
            Assert.All(strips, b =>
            {
                Assert.Equal("L50*5", b["Profile"]);
                Assert.Equal("S235", b["Material"]);
                Assert.Equal("NOSING", b["Name"]);
                Assert.Equal("3", b["Class"]);
                Assert.Equal("N", b["PartNumber.Prefix"]);
                Assert.Equal("2", b["PartNumber.StartNumber"]);
            });
            // Each strip is cut into its step.
            var cuts = Of(added, "BooleanPart");
            Assert.Equal(plates.Select(ModelStore.IdOf), cuts.Select(c => c.GetInt("Father", 0)));
            Assert.Equal(strips.Select(b => b["StartPoint"]), cuts.Select(c => c["OperativePart.StartPoint"]));
            // Concrete steps: one assembly of the first step with the others, the strips' assemblies inside it.
            var store = ModelStore.Current;
            var assembly = store.AssemblyOf(ModelStore.IdOf(plates[0]));
            Assert.Equal(ModelStore.IdOf(plates[0]), assembly.GetInt("MainPart", 0));
            Assert.Equal(plates.Skip(1).Select(ModelStore.IdOf), ModelStore.Ids(assembly["Secondaries"]));
            Assert.Equal(strips.Select(b => ModelStore.IdOf(store.AssemblyOf(ModelStore.IdOf(b)))), ModelStore.Ids(assembly["SubAssemblies"]));
            Assert.Empty(Of(added, "Weld"));
        }

        [Fact]
        public void StripsStayOutWithoutTheirOptionsAndSteelStepsAreWelded()
        {
            Open();
            // No strip on the first step without footAntiBox, no cut without cutOutBox; steel steps are welded in turn.
            var added = Run("crtAsmblyBox=1", "antiScrtCbox=1", "footAntiBox=0", "profileBox=L50*5", "materialBox=S235");
            var plates = Of(added, "ContourPlate");
            Assert.Equal(new[] { 750.0, 1500 }, Of(added, "Beam").Select(b => b.GetPoint("StartPoint").Z));
            Assert.Empty(Of(added, "BooleanPart"));
            var welds = Of(added, "Weld");
            Assert.Equal(plates.Take(2).Select(ModelStore.IdOf), welds.Select(w => w.GetInt("MainObject", 0)));
            Assert.Equal(plates.Skip(1).Select(ModelStore.IdOf), welds.Select(w => w.GetInt("SecondaryObject", 0)));
        }

        [Fact]
        public void PlatesReachingBelowTheBottomOffsetAreCut()
        {
            Open();
            // 300 deep steps: the first two reach below level 0 - 100, the top one does not.
            var added = Run("crtAsmblyBox=1", "depthBox=300", "bottomStepBox=100");
            var plates = Of(added, "ContourPlate");
            var cuts = Of(added, "BooleanPart");
            Assert.Equal(plates.Take(2).Select(ModelStore.IdOf), cuts.Select(c => c.GetInt("Father", 0)));
            Assert.All(cuts, c => Assert.All(c["OperativePart.Contour"].Split(';'), p => Assert.EndsWith(",-100", p)));
            // The cutter reaches 1 past the plate on each side.
            Assert.StartsWith("-1,-1,-100;1001,-1,-100;1001,1201,-100", cuts[0]["OperativePart.Contour"]);

            Open();
            Assert.Empty(Of(Run("crtAsmblyBox=1", "depthBox=300", "bottomStepBox=0"), "BooleanPart"));
        }

        [Fact]
        public void StepChamfersByBottomMiddleAndTopSettings()
        {
            Open();
            var added = Run("crtAsmblyBox=1", "depthBox=300", "ChamferSettings=4",
                "BottomChamferType1=1", "BottomChamferX1=30", "BottomChamferY1=30",
                "MiddleChamferType1=1", "MiddleChamferX1=20", "MiddleChamferY1=20",
                "TopChamferType2=1", "TopChamferX2=15", "TopChamferY2=15");
            var plates = Of(added, "ContourPlate");
            var cuts = Of(added, "BooleanPart");
            Assert.Equal(plates.Select(ModelStore.IdOf), cuts.Select(c => c.GetInt("Father", 0)));
            // The bottom step's front nose takes the bottom type 1 chamfer, the middle step the middle one, the top step
            // (back chamfers on) its type 2 chamfer at the foot of the cut.
            Func<HostRecord, string[]> chamfered = c => c["OperativePart.Contour"].Split(';').Where(p => p.Contains("@")).ToArray();
            Assert.Equal(new[] { "0,600,0@CHAMFER_LINE,30,30" }, chamfered(cuts[0]));
            Assert.Equal(new[] { "1000,600,750@CHAMFER_LINE,20,20" }, chamfered(cuts[1]));
            Assert.Equal(new[] { "2030,600,750@CHAMFER_LINE,15,15" }, chamfered(cuts[2]));
            // The steps' front contour points are moved 10 forward.
            Assert.Equal(new[] { "-10,1200,0", "990,1200,750", "1990,1200,1500" }, plates.Select(p => Points(p["Contour"]).Split(';')[0]));

            Open();
            Assert.Empty(Of(Run("crtAsmblyBox=1", "depthBox=300", "ChamferSettings=0", "MiddleChamferType1=1"), "BooleanPart"));
        }

        [Fact]
        public void DialogAppliesModifiesAndGetsItsValues()
        {
            Open();
            using (var form = Runner.CreateForm(Dll, "DalmeLia.MainForm"))
            {
                form.Show();
                Field<TextBox>(form, "SecondTextOne").Text = "STEP";
                Field<TextBox>(form, "SecondTextFive").Text = "250";
                Field<ComboBox>(form, "SecondChoiceThree").SelectedIndex = 3;
                Field<TextBox>(form, "SecondTextEight").Text = "180";
                Field<ComboBox>(form, "GeneralChoiceOne").SelectedIndex = 1;
                Field<ImageListComboBox>(form, "ViewImageChoiceFive").SelectedIndex = 1;
                Field<TextBox>(form, "ViewTextSixteen").Text = "25";
                var bar = Field<Control>(form, "ButtonBar");
                ((Button)bar.Controls.Find("applyButton", true)[0]).PerformClick();
                Assert.Equal("STEP", PluginAttributes.Values["nameBox"]);
                Assert.Equal("250", PluginAttributes.Values["depthBox"]);
                Assert.Equal("3", PluginAttributes.Values["topCBox"]);
                Assert.Equal("180", PluginAttributes.Values["stepLevelBox"]);
                Assert.Equal("1", PluginAttributes.Values["crtAsmblyBox"]);
                Assert.Equal("1", PluginAttributes.Values["BottomChamferType1"]);
                Assert.Equal("25", PluginAttributes.Values["BottomChamferX1"]);
                Assert.False(PluginAttributes.Values.ContainsKey("topBox"));

                // Modify skips a value whose filter box is cleared; Get puts the stored values back.
                Field<CheckBox>(form, "SecondFlagTwo").Checked = false;
                Field<TextBox>(form, "SecondTextOne").Text = "OTHER";
                Field<TextBox>(form, "SecondTextFive").Text = "260";
                ((Button)bar.Controls.Find("modifyButton", true)[0]).PerformClick();
                Assert.Equal("STEP", PluginAttributes.Values["nameBox"]);
                Assert.Equal("260", PluginAttributes.Values["depthBox"]);
                ((Button)bar.Controls.Find("getButton", true)[0]).PerformClick();
                Assert.Equal("STEP", Field<TextBox>(form, "SecondTextOne").Text);
            }
            // The run takes the applied values.
            var plates = Of(Run(), "ContourPlate");
            Assert.Equal(new[] { 0.0, 180, 360 }, plates.Select(Level));
            Assert.All(plates, p => Assert.Equal("STEP", p["Name"]));
        }

        [Fact]
        public void DialogCatalogsFillTheirBoxesAndChoicesEnableTheirControls()
        {
            Open();
            using (var form = Runner.CreateForm(Dll, "DalmeLia.MainForm"))
            {
                form.Show();
                Field<ProfileCatalog>(form, "ProfileCatalog").SelectedProfile = "L50*5";
                ((Button)Field<Control>(form, "ProfileCatalog").Controls.Find("selectButton", true)[0]).PerformClick();
                Assert.Equal("L50*5", Field<TextBox>(form, "ProfileTextBox").Text);
                // The second catalog (strips, first tab) fills the strips' material box, the main one (steps tab) the steps'.
                Field<MaterialCatalog>(form, "SecondMaterialCatalog").SelectedMaterial = "S235";
                ((Button)Field<Control>(form, "SecondMaterialCatalog").Controls.Find("selectButton", true)[0]).PerformClick();
                Field<TabControl>(form, "MainTabs").SelectedTab = Field<TabPage>(form, "SecondTab");
                Field<MaterialCatalog>(form, "MaterialCatalog").SelectedMaterial = "C30";
                ((Button)Field<Control>(form, "MaterialCatalog").Controls.Find("selectButton", true)[0]).PerformClick();
                Assert.Equal("C30", Field<TextBox>(form, "MaterialSelectedTextTwo").Text);
                Assert.Equal("S235", Field<TextBox>(form, "MaterialSelectedText").Text);

                // Top level option: typed level / spiral (1, 2) use topBox, step level (3) stepLevelBox, picked (0) none.
                var top = Field<ComboBox>(form, "SecondChoiceThree");
                var topBox = Field<TextBox>(form, "SecondTextEleven");
                var stepBox = Field<TextBox>(form, "SecondTextEight");
                top.SelectedIndex = 3;
                Assert.Equal(new[] { false, true }, new[] { topBox.Enabled, stepBox.Enabled });
                top.SelectedIndex = 2;
                Assert.Equal(new[] { true, false }, new[] { topBox.Enabled, stepBox.Enabled });
                top.SelectedIndex = 0;
                Assert.Equal(new[] { false, false }, new[] { topBox.Enabled, stepBox.Enabled });
                var bottom = Field<ComboBox>(form, "SecondChoiceTwo");
                bottom.SelectedIndex = 0;
                Assert.False(Field<TextBox>(form, "SecondTextTwelve").Enabled);
                bottom.SelectedIndex = 1;
                Assert.True(Field<TextBox>(form, "SecondTextTwelve").Enabled);

                // First step option: the bottom step's picture, combo and height (0) or the first step's (1).
                Field<TabControl>(form, "MainTabs").SelectedTab = Field<TabPage>(form, "ViewTab");
                Field<ComboBox>(form, "ViewModeChoice").SelectedIndex = 1;
                Assert.False(Field<TextBox>(form, "ViewTextOne").Visible);
                Assert.True(Field<ImageListComboBox>(form, "ViewImageChoiceFour").Visible);
                Field<ComboBox>(form, "ViewModeChoice").SelectedIndex = 0;
                Assert.True(Field<TextBox>(form, "ViewTextOne").Visible);
                Assert.False(Field<ImageListComboBox>(form, "ViewImageChoiceFour").Visible);

                // A chamfer-type picture combo: none (0) disables its X/Y pair, 2 leaves only X. The group is chosen by
                // hidden name texts, which no control name holds here, so every such combo drives the last pair.
                var type = Field<ImageListComboBox>(form, "ViewImageChoiceSeven");
                type.SelectedIndex = 0;
                Assert.False(Field<TextBox>(form, "ViewTextTwentyFour").Enabled);
                Assert.False(Field<TextBox>(form, "ViewTextTwentyThree").Enabled);
                type.SelectedIndex = 2;
                Assert.True(Field<TextBox>(form, "ViewTextTwentyFour").Enabled);
                Assert.False(Field<TextBox>(form, "ViewTextTwentyThree").Enabled);
                // Chamfer settings: none (0) and any other choice switch the bottom step height box.
                Field<ComboBox>(form, "FilterModeChoice").SelectedIndex = 0;
                Field<TextBox>(form, "ViewTextOne").Enabled = false;
                Field<ComboBox>(form, "FilterModeChoice").SelectedIndex = 3;
                Assert.True(Field<TextBox>(form, "ViewTextOne").Enabled);
            }
        }
    }
}
