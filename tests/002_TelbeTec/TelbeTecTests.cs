using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Host;
using TeklaHost;
using Xunit;
using static Ui;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TelbeTec.Tests
{
    /// <summary>wall.model: wall plate 1 (5000 x 3000, 200 thick, in the XZ plane) with a window opening 2000..3000 x 1000..2200, picked.</summary>
    public class TelbeTecTests
    {
        static string Dir => Path.GetDirectoryName(typeof(TelbeTecTests).Assembly.Location);
        static string Dll => typeof(ModelPlugin).Assembly.Location;

        static void Open(string model)
        {
            var dir = Path.Combine(Path.GetTempPath(), "002_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.Copy(Path.Combine(Dir, model), Path.Combine(dir, model));
            Runner.Open(Path.Combine(dir, model));
            PluginAttributes.Values.Clear();
        }

        // Bricks 240 x 65 x 115 with 10 mm joints in both zones; the lower zone is the first 1000 mm.
        static readonly string[] Bricks =
        {
            "BrickType1=1", "BrickType2=1", "TypeDistance=1000", "UpperLength=240", "BottomLength=240",
            "UpperHeight=65", "BottomHeight=65", "UpperWidth=115", "BottomWidth=115",
        };

        static bool Run(params string[] more) => Runner.RunGuarded(Dll, "TelbeTec", "RunPermitted", Bricks.Concat(more).ToArray());

        static List<HostRecord> Inserted(string type) =>
            ModelStore.Current.Inserted.Select(id => ModelStore.Current[id]).Where(r => r.Type == type).ToList();

        static List<Point> Contour(HostRecord r) => r.GetPoints("Contour");

        [Fact]
        public void BrickCladdingLaysBricksCutsThemAtTheOpeningAndCountsThemOnTheWall()
        {
            Open("wall.model");
            Run("CalcSurfCombo1=1", "CalcSurfCombo2=1", "AddBrickCombo=1");

            var bricks = Inserted("Beam");
            Assert.NotEmpty(bricks);
            foreach (var b in bricks)
            {
                Point s = b.GetPoint("StartPoint"), e = b.GetPoint("EndPoint");
                Assert.EndsWith("*115", b["Profile"]);
                Assert.InRange(Math.Abs(s.X - e.X), 1, 240);
                Assert.InRange(Math.Min(s.X, e.X), 0, 5000);
                Assert.InRange(Math.Max(s.X, e.X), 0, 5000);
            }
            // Courses in both zones and end bricks on both jambs of the opening (x 2000 and 3000).
            Assert.Contains(bricks, b => b.GetPoint("StartPoint").Z < 1000);
            Assert.Contains(bricks, b => b.GetPoint("StartPoint").Z > 1000);
            Assert.Contains(bricks, b => b.GetPoint("StartPoint").X == 2000);
            Assert.Contains(bricks, b => b.GetPoint("StartPoint").X == 3000);
            // The two brick surfaces (upper above TypeDistance, lower below), the opening cut out of both by a
            // temporary plate that is gone after the run.
            var surfaces = Inserted("SurfaceTreatment");
            Assert.Equal(new[] { 1000.0, 0.0 }, surfaces.Select(t => t.GetPoints("Polygon").Min(p => p.Z)));
            Assert.Equal(new[] { 3000.0, 1000.0 }, surfaces.Select(t => t.GetPoints("Polygon").Max(p => p.Z)));
            foreach (var t in surfaces)
                Assert.Contains(Inserted("BooleanPart"), c => c["Father"] == t["id"] && c["OperativePart"] == "ContourPlate"
                    && c.GetPoints("OperativePart.Contour").Min(p => p.X) == 2000 && c.GetPoints("OperativePart.Contour").Max(p => p.Z) == 2200);
            Assert.Empty(Inserted("ContourPlate"));
            // AddBrickCombo=1: the bricks belong to the wall's assembly.
            var parts = ModelStore.Current.PartsOf(ModelStore.Current.AssemblyOf(1));
            Assert.All(bricks, b => Assert.Contains(b.GetInt("id", 0), parts));
            // The wall's sizes and brick counts.
            var wall = ModelStore.Current[1];
            Assert.Equal(5000, wall.GetDouble("UDA:21014", 0));
            Assert.Equal(3000, wall.GetDouble("UDA:21004", 0));
            Assert.True(wall.GetInt("UDA:UPPER_STEIN_NUMMER1", 0) > 0);
            Assert.True(wall.GetInt("UDA:LOWER_STEIN_NUMMER1", 0) > 0);
        }

        [Fact]
        public void SoldierRowsStandOverAndUnderTheOpening()
        {
            Open("wall.model");
            Run("SoldierWType1T=1", "SoldierWType1B=1");

            var soldiers = Inserted("ContourPlate");
            var head = soldiers.Where(p => Contour(p).Min(q => q.Z) == 2200).ToList();
            var sill = soldiers.Where(p => Contour(p).Max(q => q.Z) == 1000).ToList();
            Assert.NotEmpty(head);
            Assert.Equal(head.Count, sill.Count);
            Assert.Equal(soldiers.Count, head.Count + sill.Count);
            // Upright bricks: as wide along the wall as a brick is high, within the opening's width.
            foreach (var p in soldiers)
            {
                var c = Contour(p);
                Assert.Equal(65, c.Max(q => q.X) - c.Min(q => q.X), 6);
                Assert.InRange(c.Min(q => q.X), 2000, 3000);
                Assert.InRange(c.Max(q => q.X), 2000, 3000);
            }
        }

        [Theory]
        [InlineData(3, "ContourPlate")]
        [InlineData(4, "SurfaceObject")]
        public void LayerModeBuildsEveryBrickAroundTheOpening(int kind, string type)
        {
            Open("wall.model");
            Run("KindOfSurface=" + kind);

            Assert.Empty(Inserted(kind == 3 ? "SurfaceObject" : "ContourPlate"));
            var bricks = Inserted(type);
            Assert.True(bricks.Count > 2 * (3000 / 75));
            foreach (var b in bricks)
            {
                var c = kind == 3 ? Contour(b) : b.GetPoints("Polymesh.Vertices");
                double x0 = c.Min(q => q.X), x1 = c.Max(q => q.X), z0 = c.Min(q => q.Z), z1 = c.Max(q => q.Z);
                Assert.InRange(x1 - x0, 1, 240);
                Assert.InRange(z1 - z0, 1, 65);
                Assert.InRange(x0, 0, 5000);
                Assert.InRange(x1, 0, 5000);
                Assert.InRange(z1, 0, 3000);
                Assert.False(x0 >= 2000 && x1 <= 3000 && z0 >= 1000 && z1 <= 2200, "brick in the opening");
            }
        }

        [Fact]
        public void ABuildReportsSuccessAndEachLayerBrickStoresItsTopHeight()
        {
            Open("wall.model");
            Assert.True(Run("KindOfSurface=3"));

            // Hidden string 26774 names the height property; a plain brick stores its top Z in the wall's system.
            var plain = Inserted("ContourPlate").Where(b => b["UDA:27621"] == "27481").ToList();
            Assert.NotEmpty(plain);
            Assert.All(plain, b => Assert.Equal(Contour(b).Max(q => q.Z), b.GetDouble("UDA:26774", 0), 6));
        }

        [Fact]
        public void CourseEndingInAnOverhangingBrickDoesNotRepeatForever()
        {
            // The default bricks (100 long, 10 joints) end each course at the wall's left edge in a brick
            // overhanging it: its end is clamped onto the corner point, which left nothing to repeat.
            Open("wall.model");
            Runner.RunGuarded(Dll, "TelbeTec", "RunPermitted", "BrickType1=1", "BrickType2=1", "TypeDistance=1000");

            var bricks = Inserted("Beam");
            Assert.NotEmpty(bricks);
            Assert.All(bricks, b => Assert.InRange(b.GetPoint("EndPoint").X, 0, 5000));
        }

        [Fact]
        public void BrickReachingIntoANotchInTheWallsEndIsCutBackToIt()
        {
            // notched.model: no point of the right end lies at the wall's bottom. The course over the end's notch
            // (4700..5000 x 1000..2000) reaches 15 into it; the end plate over the notch cuts that brick back.
            Open("notched.model");
            Run();

            Assert.Contains(Inserted("BooleanPart"), c => c["OperativePart"] == "ContourPlate"
                && ModelStore.Current[c.GetInt("Father", 0)].Type == "Beam"
                && c.GetPoints("OperativePart.Contour").Min(p => p.X) >= 4700 && c.GetPoints("OperativePart.Contour").Max(p => p.X) == 5000
                && c.GetPoints("OperativePart.Contour").Min(p => p.Z) == 1985 && c.GetPoints("OperativePart.Contour").Max(p => p.Z) == 2000);
        }

        [Fact]
        public void StraightTopAndBottomTakeNoSecondaryHeightOffsets()
        {
            // The wall's top and bottom run straight from corner to corner, so there is no step for the secondary
            // top and bottom offsets to move: the upper surface still ends at the wall's top.
            Open("wall.model");
            Run("OutSecHorMTTop=50", "OutSecHorMTBottom=30");

            Assert.Equal(new[] { 3000.0, 1000.0 }, Inserted("SurfaceTreatment").Select(t => t.GetPoints("Polygon").Max(p => p.Z)));
        }

        [Theory]
        [InlineData("topnotch.model", "OutSecHorMTTop=50", "TypeDistance=0")]
        [InlineData("door.model", "OutSecHorMTBottom=30", "TypeDistance=1000")]
        [InlineData("sloped.model", "OutSecVerMALeft=100", "TypeDistance=1000")]
        public void ASideWithNoStepTakesNoSecondaryOffset(string model, string offset, string typeDistance)
        {
            // No outline point lies between the wall's top and bottom (left and right ends) where the secondary offset
            // would move a step, so the offset moves nothing: the surfaces stay inside the wall.
            Open(model);
            Assert.True(Run(offset, typeDistance));

            var points = Inserted("SurfaceTreatment").SelectMany(t => t.GetPoints("Polygon")).ToList();
            Assert.NotEmpty(points);
            Assert.All(points, p => Assert.InRange(p.X, 0, 5000));
            Assert.All(points, p => Assert.InRange(p.Z, 0, 3000));
        }

        [Fact]
        public void DoorOffsetsWidenTheDoorCutInTheSurface()
        {
            // door.model: the door 2000..3000 x 0..2200 is part of the outline. The door offsets move its jambs out
            // (150 and 100) and its head up (50) in the upper surface.
            Open("door.model");
            Assert.True(Run("DoorBottLeft=100", "DoorBottRight=150", "DoorTop=50"));

            var upper = Inserted("SurfaceTreatment")[0].GetPoints("Polygon").Select(p => p.X + "," + p.Z);
            Assert.Equal(new[] { "5000,3000", "5000,1000", "3100,1000", "3100,2250", "1850,2250", "1850,1000", "0,1000", "0,3000" }, upper);
        }

        [Theory]
        [InlineData("cornercut.model")]
        [InlineData("gable.model")]
        public void WallWithACutCornerOrAGableIsClad(string model)
        {
            // The corner check of a length step reads four points on either side of it, also for a point near the
            // start or the end of a short outline.
            Open(model);
            Assert.True(Run());

            var surfaces = Inserted("SurfaceTreatment");
            Assert.Equal(new[] { 3000.0, 1000.0 }, surfaces.Select(t => t.GetPoints("Polygon").Max(p => p.Z)));
            Assert.NotEmpty(Inserted("Beam"));
        }

        [Fact]
        public void ClassDialogWritesTheSixPartClassIntoTheUpperClassBox()
        {
            // Hidden string 27591 (the separator) is its number here; a blank part keeps its place.
            const string Expected = "C0" + "27591" + "C1" + "27591" + "27591" + "C3" + "27591" + "C4" + "27591" + "C5";
            Open("wall.model");
            using (var form = Runner.CreateForm(Dll, "TelbeTec.BricksOnWallForm"))
            {
                form.Show();
                Form dialog = null;
                var timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is ClassDialog && f.Visible);
                    if (dialog == null) return;
                    timer.Stop();
                    string[] names = { "PropertyCode3Value", "PropertyCode5Value", "PropertyCode6Value", "PropertyCode7Value", "PropertyCode8Value", "PropertyCode9Value" };
                    for (int i = 0; i < names.Length; i++) Field<TextBox>(dialog, names[i]).Text = i == 2 ? " " : "C" + i;
                    Field<Button>(dialog, "SetClassButton").PerformClick();
                };
                timer.Start();
                // The class buttons are enabled in the layer modes (kind of surface 3 and 4).
                Field<ComboBox>(form, "ComboBox001").SelectedIndex = 3;
                Field<TabControl>(form, "MainTabs").SelectedTab = Field<TabPage>(form, "TabPage006");
                Field<Button>(form, "Button001").PerformClick();
                timer.Dispose();
                Assert.NotNull(dialog);
                Assert.Equal(Expected, Field<TextBox>(form, "TextBox047").Text);
                ((Tekla.Structures.Dialog.PluginFormBase)form).Apply();
            }
            Assert.Equal(Expected, PluginAttributes.Values["UpperClass"]);
        }

        [Fact]
        public void NoBrickTypeBuildsNothingAndReturnsTrue()
        {
            Open("wall.model");
            Assert.True(Runner.RunGuarded(Dll, "TelbeTec", "RunPermitted", "BrickType1=0", "BrickType2=0", "BrickType1Ad=0"));
            Assert.Empty(ModelStore.Current.Inserted);
        }

        [Fact]
        public void DialogApplyCarriesThePointAndMaterialsToThePluginData()
        {
            Open("wall.model");
            using (var form = Runner.CreateForm(Dll, "TelbeTec.BricksOnWallForm"))
            {
                form.Show();
                Field<TextBox>(form, "TextBox109").Text = "1200";
                Field<TextBox>(form, "TextBox108").Text = "-50";
                Field<TextBox>(form, "TextBox046").Text = "K1";
                Field<ComboBox>(form, "ComboBox001").SelectedIndex = 3;
                ((Tekla.Structures.Dialog.PluginFormBase)form).Apply();
            }
            Assert.Equal("1200", PluginAttributes.Values["ReferencePointX"]);
            Assert.Equal("-50", PluginAttributes.Values["ReferencePointY"]);
            Assert.Equal("K1", PluginAttributes.Values["UpperMaterial"]);
            Assert.Equal("3", PluginAttributes.Values["KindOfSurface"]);
        }
    }
}
