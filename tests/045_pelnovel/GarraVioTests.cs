using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Tekla.Structures.Dialog.UIControls;
using Tekla.Structures.Host;
using TeklaHost;
using Xunit;
using static Ui;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GarraVio.Tests
{
    /// <summary>
    /// wall.model: wall beam 1 runs 3000 along X (200 thick, 3000 high); slab plate 2 lies on its top over the whole
    /// length. The picks are added per test.
    /// </summary>
    public class GarraVioTests
    {
        static string Dir => Path.GetDirectoryName(typeof(GarraVioTests).Assembly.Location);
        static string Dll => typeof(GarraVio).Assembly.Location;
        static string ModelDir;

        static void Open(params int[] picks)
        {
            ModelDir = Path.Combine(Path.GetTempPath(), "045_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(ModelDir);
            string model = Path.Combine(ModelDir, "wall.model");
            File.WriteAllText(model, File.ReadAllText(Path.Combine(Dir, "wall.model"))
                + string.Concat(picks.Select(p => "Pick object=" + p + "\n")));
            Runner.Open(model);
            PluginAttributes.Values.Clear();
        }

        static List<HostRecord> Run(params string[] attrs)
        {
            int lines = HostLog.Lines.Count;
            Runner.RunPlugin(Dll, "GarraVio", attrs);
            Prompts = HostLog.Lines.Skip(lines).Where(l => l.StartsWith("[prompt]")).ToList();
            var store = ModelStore.Current;
            return store.Inserted.Select(id => store[id]).Where(r => r != null).ToList();
        }

        static List<string> Prompts;

        static double X(string point) => double.Parse(point.Split(',')[0], CultureInfo.InvariantCulture);

        [Fact]
        public void WallAndSlabGetTheirDetailPartSeamAndJointAndNoHelperBeamStays()
        {
            Open(1, 2);
            var made = Run("ccpd_name1=DetailPlate", "ccpd_create_pos1=2", "ccpp_name1=PartComp", "ccpp_create_pos1=2",
                           "ccps_name1=SeamX", "ccps_create_pos1=2", "ccpj_name1=JointX");

            // Position 2 is the middle of the joint line: X 1500 of the 3000 wall.
            var detail = Assert.Single(made, r => r.Type == "Detail");
            Assert.Equal("DetailPlate", detail["Name"]);
            Assert.Equal("1", detail["Primary"]);
            Assert.Equal(1500, X(detail["ReferencePoint"]));
            var part = Assert.Single(made, r => r.Type == "Component");
            Assert.Equal("PartComp", part["Name"]);
            Assert.Equal(1500, X(part["Input"].Split('|')[0].Substring("point:".Length)));
            var seam = Assert.Single(made, r => r.Type == "Seam");
            Assert.Equal("SeamX", seam["Name"]);
            Assert.Equal(new[] { "1", "2" }, new[] { seam["Primary"], seam["Secondaries"] });
            var joint = Assert.Single(made, r => r.Type == "Connection");
            Assert.Equal("JointX", joint["Name"]);
            Assert.Equal(new[] { "1", "2" }, new[] { joint["Primary"], joint["Secondaries"] });
            // The marker beams, the border beam and the phantom beam were all deleted again.
            Assert.DoesNotContain(made, r => r.Type == "Beam");
            Assert.Equal(new[] { 1 }, ModelStore.Current.OfType<Tekla.Structures.Model.Beam>().Select(ModelStore.IdOf));
        }

        [Fact]
        public void FittingOnTheWallFaceAndCutsAtBothEndsAndNoHelperBeamStays()
        {
            // cutsCB1 1 (cutsCB3 0): the slab is fitted to the wall's face at Y +100, a plane along the wall and up it.
            // cutsCB9 1 (cutsCB7 0): cut beams across the wall's 200 at each end of the distribution (100 inside),
            // one at the slab's top (3200) and one at its bottom (3000), each 0.13 outside.
            Open(1, 2);
            var made = Run("cutsCB1=1", "cutsCB9=1");
            var fitting = Assert.Single(made, r => r.Type == "Fitting");
            Assert.Equal("2", fitting["Father"]);
            Assert.Equal(100, fitting.GetPoint("Plane.Origin").Y, 3);
            Assert.Equal(new[] { "100,0,0", "0,0,1000" }, new[] { fitting["Plane.AxisX"], fitting["Plane.AxisY"] });
            var cuts = made.Where(r => r.Type == "BooleanPart").ToList();
            Assert.All(cuts, c => Assert.Equal(new[] { "2", "Beam" }, new[] { c["Father"], c["OperativePart"] }));
            Assert.Equal(new[] { (100.0, 3200.13), (100.0, 2999.87), (2900.0, 3200.13), (2900.0, 2999.87) },
                cuts.Select(c => c.GetPoint("OperativePart.StartPoint")).Select(p => (Math.Round(p.X, 2), Math.Round(p.Z, 2))));
            Assert.All(cuts, c => Assert.Equal(100, c.GetPoint("OperativePart.EndPoint").Y, 3));
            Assert.DoesNotContain(made, r => r.Type == "Beam");

            // The cut plates (cutsCB4) format their profile with a hidden culture name and stop: the helper beams go all
            // the same.
            Open(1, 2);
            Assert.Empty(Run("cutsCB4=1"));
            Assert.Equal(new[] { 1 }, ModelStore.Current.OfType<Tekla.Structures.Model.Beam>().Select(ModelStore.IdOf));
        }

        [Fact]
        public void ACutPlateWhoseProbeMissesTheSlabIsLeftOutAndTheOthersAreMade()
        {
            // cutsCB7 1 (contour plates): left 500 and right 100 move each plate 200 towards -X, so at the joint's start
            // (X 100) the probe line runs at X -100, off the slab; at its end (X 2900) both plates cut X 2400..3000.
            Open(1, 2);
            var made = Run("cutsCB9=1", "cutsCB7=1", "cutsOffset4=300", "cutsOffset5=300", "cutsHT2value=100", "cutsHT2value2=100",
                           "cutsBLvalue=500", "cutsBRvalue=100");
            var cuts = made.Where(r => r.Type == "BooleanPart").ToList();
            Assert.Equal(2, cuts.Count);
            Assert.All(cuts, c => Assert.Equal(new[] { "2", "ContourPlate" }, new[] { c["Father"], c["OperativePart"] }));
            Assert.All(cuts, c => Assert.Equal(new[] { 2400.0, 2400.0, 3000.0, 3000.0 },
                c["OperativePart.Contour"].Split(';').Select(X)));
        }

        [Fact]
        public void UnsetDistancesAreHundredFromBothEnds()
        {
            // Position 3 places a detail at each end of the joint line, distStart and distEnd inside it.
            Open(1, 2);
            Assert.Equal(new[] { 100.0, 2900.0 },
                Run("ccpd_name1=DetailPlate", "ccpd_create_pos1=3").Where(r => r.Type == "Detail").Select(r => X(r["ReferencePoint"])));
            Open(1, 2);
            Assert.Equal(new[] { 300.0, 2500.0 },
                Run("ccpd_name1=DetailPlate", "ccpd_create_pos1=3", "dist_start=300", "dist_end=500").Where(r => r.Type == "Detail").Select(r => X(r["ReferencePoint"])));
            // Location system 2 measures along the slab's range, from its start.
            Open(1, 2);
            Assert.Equal(new[] { 100.0, 2900.0 },
                Run("ccpd_name1=DetailPlate", "ccpd_create_pos1=3", "location_system=2").Where(r => r.Type == "Detail").Select(r => X(r["ReferencePoint"])));
            // left_right 1 keeps only the end: the ends (position 3) and all positions (1, one extra detail) alike.
            Open(1, 2);
            Assert.Equal(new[] { 2900.0 },
                Run("ccpd_name1=DetailPlate", "ccpd_create_pos1=3", "left_right=1").Where(r => r.Type == "Detail").Select(r => X(r["ReferencePoint"])));
            Open(1, 2);
            Assert.Equal(new[] { 1500.0, 2900.0 },
                Run("ccpd_name1=DetailPlate", "ccpd_create_pos1=1", "nr_extra_det=1", "left_right=1").Where(r => r.Type == "Detail").Select(r => X(r["ReferencePoint"])));
        }

        [Fact]
        public void ARowWithItsOwnReferencePlaneLeavesTheNextRowsInTheWallsFrame()
        {
            // Reference mode 3 with no rotation setting: the component part (or the first seam) moves to the wall's far
            // face, the seam after it stays on the slab side at Y 100, as without that row.
            Open(1, 2);
            var made = Run("ccpp_name1=PartComp", "ccpp_create_pos1=2", "ccpp_ver1=3", "ccps_name1=SeamX", "ccps_create_pos1=2");
            Assert.Equal("1500,100,3000;1600,100,3000", Assert.Single(made, r => r.Type == "Seam")["InputPositions"]);
            Open(1, 2);
            made = Run("ccps_name1=SeamX", "ccps_create_pos1=2", "ccps_ver1=3", "ccps_name2=SeamY", "ccps_create_pos2=2");
            Assert.Equal("1500,100,3000;1600,100,3000", Assert.Single(made, r => r["Name"] == "SeamY")["InputPositions"]);

            // The catalogue component of a detail row: each end of the joint gets it in the same frame.
            Open(1, 2);
            Assert.Equal(new[] { "object:1|polygon:400,0,1500", "object:1|polygon:3200,0,1500" },
                Run("ccpd_name1=HALFENIDpre", "ccpd_create_pos1=3").Where(r => r.Type == "Component").Select(r => r["Input"]));
        }

        [Fact]
        public void TheSamePartTwiceOrASlabAsWallInsertsNothing()
        {
            Open(1, 1);
            Assert.Empty(Run("ccpd_name1=DetailPlate", "ccpd_create_pos1=2"));
            Assert.Contains("[prompt] 5875", Prompts);

            // The first pick must be a beam: a plate as wall is missing input.
            Open(2, 1);
            Assert.Empty(Run("ccpd_name1=DetailPlate", "ccpd_create_pos1=2"));
            Assert.Contains("[prompt] 5776", Prompts);
        }

        [Fact]
        public void DialogShowsVersionSwitchesRowsFillsFileListAndAppliesToThePlugin()
        {
            Open(1, 2);
            File.WriteAllText(Path.Combine(ModelDir, "DetailPlate"), "");
            using (var form = Runner.CreateForm(Dll, "GarraVio.GarraVioForm"))
            {
                form.Show();
                Assert.Equal(pelnovel.Constants.GetProtectedVersion(), Field<Label>(form, "assName_lbl").Text);
                Assert.NotEmpty(Field<Label>(form, "assName_lbl").Text);

                // The fitting side list: 0 (no fitting) switches its offset off.
                var fitting = Field<ImageListComboBox>(form, "ImageCombo15");
                Assert.False(Field<TextBox>(form, "ValueText19").Enabled);
                fitting.SelectedIndex = 1;
                Assert.True(Field<TextBox>(form, "ValueText19").Enabled);
                Assert.True(Field<CheckBox>(form, "OptionCheck47").Enabled);
                // The cut type list switches its two widths on only at 2.
                var cutType = Field<ImageListComboBox>(form, "ImageCombo28");
                cutType.SelectedIndex = 2;
                Assert.True(Field<TextBox>(form, "ValueText43").Enabled);
                cutType.SelectedIndex = 1;
                Assert.False(Field<TextBox>(form, "ValueText43").Enabled);

                // A number typed as the first detail's name picks that catalog number; a name fills the file list from
                // the property folders (the model folder holds the file "DetailPlate").
                var name = Field<TextBox>(form, "ValueText18");
                name.Text = "1001";
                Assert.Equal(1001, Field<ComponentCatalog>(form, "ComponentPicker3").SelectedNumber);
                name.Text = "DetailPlate";
                var files = Field<ComboBox>(form, "ValueCombo42");
                typeof(ComboBox).GetMethod("OnDropDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(files, new object[] { EventArgs.Empty });
                Assert.Equal(new object[] { "DetailPlate" }, files.Items.Cast<object>());
                files.SelectedIndex = 0;
                Assert.Equal("DetailPlate", Field<TextBox>(form, "ValueText68").Text);
                Field<ImageListComboBox>(form, "ImageCombo22").SelectedIndex = 2;

                var buttons = Field<Control>(form, "okApplyModifyGetOnOffCancel");
                ((Button)buttons.Controls.Find("applyButton", true)[0]).PerformClick();
            }
            Assert.Equal("DetailPlate", PluginAttributes.Values["ccpd_name1"]);
            Assert.Equal("DetailPlate", PluginAttributes.Values["ccpd_file1"]);
            Assert.Equal("2", PluginAttributes.Values["ccpd_create_pos1"]);

            // The applied values are the plugin's data: the detail with its file, in the middle of the joint.
            var detail = Assert.Single(Run(), r => r.Type == "Detail");
            Assert.Equal("DetailPlate", detail["Name"]);
            Assert.Equal("DetailPlate", detail["AttributeFile"]);
            Assert.Equal(1500, X(detail["ReferencePoint"]));
        }
    }
}
