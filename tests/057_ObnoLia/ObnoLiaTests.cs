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

namespace ObnoLia.Tests
{
    /// <summary>
    /// slabs.model: main beams HEA300 (height 290) along X at y=3000 (left) and y=0 (right), top at z=145; secondaries at
    /// y=6000 and y=-3000; border beams across at x=0 and x=4800; the slab (reference) beam along X between the mains.
    /// Picked in that order. The default slab is 1200 wide and 200 thick. edge.model: the same with the mains 2400 apart,
    /// so one slab starts at the span's X.
    /// </summary>
    public class ObnoLiaTests
    {
        static string Dir => Path.GetDirectoryName(typeof(ObnoLiaTests).Assembly.Location);
        static string Dll => typeof(ObnoLiaPlugin).Assembly.Location;
        const double Top = 290 / 2.0, Width = 1200, Span = 4800;

        static string Open(string model)
        {
            string dir = Path.Combine(Path.GetTempPath(), "057_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "attributes"));
            File.Copy(Path.Combine(Dir, model), Path.Combine(dir, model));
            Runner.Open(Path.Combine(dir, model));
            PluginAttributes.Values.Clear();
            return dir;
        }

        static List<HostRecord> Run(string model, params string[] attrs)
        {
            Open(model);
            Runner.RunPlugin(Dll, "ObnoLia", attrs);
            var store = ModelStore.Current;
            return store.Inserted.Select(id => store[id]).ToList();
        }

        static double[] P(HostRecord r, string key)
        {
            var p = r.GetPoint(key);
            return new[] { p.X, p.Y, p.Z }.Select(v => Math.Round(v, 3)).ToArray();
        }

        [Theory]
        [InlineData("slabs.model", 3000)]
        [InlineData("edge.model", 2400)]
        public void SlabBeamsFillTheSpanBetweenTheMainBeams(string model, double Left)
        {
            var slabs = Run(model).Where(r => r.Type == "Beam").ToList();

            // One slab per width from the start border to the end border, each on the mains' top, running from the left
            // main to the right one along its middle line; profile thickness + hidden joiner 21527 + width.
            Assert.Equal(Span / Width, slabs.Count);
            for (int i = 0; i < slabs.Count; i++)
            {
                double middle = Width / 2 + i * Width;
                Assert.Equal(new[] { middle, Left, Top }, P(slabs[i], "StartPoint"));
                Assert.Equal(new[] { middle, 0, Top }, P(slabs[i], "EndPoint"));
                Assert.Equal("200215271200", slabs[i]["Profile"]);
                Assert.Equal("FRONT", slabs[i]["Position.Depth"]);
            }
        }

        [Fact]
        public void WithoutTheSlabPickNothingIsInserted()
        {
            Open("noslab.model");
            Assert.False(Runner.RunPlugin(Dll, "ObnoLia"));
            Assert.Empty(ModelStore.Current.Inserted);
        }

        // A filler plate (leftMainObjects=6) picked as the left main: its thickness is read past the profile's prefix,
        // so PL300 gives the same slabs as 300.
        [Fact]
        public void FillerPlateProfileWithAPrefixGivesTheSameSlabs()
        {
            string[] Slabs(string profile)
            {
                string model = Path.Combine(Open("slabs.model"), "slabs.model");
                File.WriteAllLines(model, File.ReadAllLines(model).Select(l => l == "Pick objects=1" ? "Pick objects=8" : l)
                    .Concat(new[] { "ContourPlate id=8 Contour=-500,2850,0;5300,2850,0;5300,3150,0;-500,3150,0 Profile=" + profile + " Material=C30" }));
                Runner.Open(model);
                Assert.True(Runner.RunPlugin(Dll, "ObnoLia", "slabType=1", "leftMainObjects=6"));
                return ModelStore.Current.Inserted.Select(id => ModelStore.Current[id]["Contour"]).ToArray();
            }

            var plain = Slabs("300");
            Assert.NotEmpty(plain);
            Assert.Equal(plain, Slabs("PL300"));
        }

        [Theory]
        [InlineData("slabs.model", 3000)]
        [InlineData("edge.model", 2400)]
        public void PlateSlabsOfUnifiedShapesTakeTheirOutline(string model, double Left)
        {
            var plates = Run(model, "slabType=1", "unifySlabs=1", "slabProfileThick=250").Where(r => r.Type == "ContourPlate").ToList();

            Assert.Equal(Span / Width, plates.Count);
            Assert.All(plates, p => Assert.Equal("21737250", p["Profile"]));
            // Each outline is one slab width of the span, from the left main to the right one.
            var bounds = plates.Select(p => p["Contour"].Split(';').Select(c => c.Split(',').Select(v => double.Parse(v, CultureInfo.InvariantCulture)).ToArray()).ToList())
                               .OrderBy(c => c.Min(v => v[0])).ToList();
            for (int i = 0; i < bounds.Count; i++)
            {
                Assert.Equal(new[] { i * Width, (i + 1) * Width }, new[] { bounds[i].Min(v => v[0]), bounds[i].Max(v => v[0]) });
                Assert.Equal(new[] { 0, Left }, new[] { bounds[i].Min(v => v[1]), bounds[i].Max(v => v[1]) });
                Assert.All(bounds[i], v => Assert.Equal(Top, v[2]));
            }
        }

        [Theory]
        [InlineData("slabs.model", 3000)]
        [InlineData("edge.model", 2400)]
        public void BorderBeamsAreFittedAndJoinedToTheirSlabAsACastUnit(string model, double Left)
        {
            var added = Run(model, "leftBorder=1", "rightBorder=1", "slabJoin=1", "leftBorderProf=HEA300", "rightBorderProf=HEA300");
            var store = ModelStore.Current;
            var slabs = added.Where(r => r.Type == "Beam" && r["Profile"] == "200215271200").ToList();
            var borders = added.Where(r => r.Type == "Beam" && r["Profile"] == "HEA300").ToList();

            // One border beam per slab on each main beam, one slab width long, each cut by two fittings.
            Assert.Equal(Span / Width, slabs.Count);
            Assert.Equal(2 * slabs.Count, borders.Count);
            Assert.Equal(new[] { 0.0, Left }, borders.Select(b => P(b, "StartPoint")[1]).Distinct().OrderBy(y => y));
            Assert.All(borders, b => Assert.Equal(Width, Math.Abs(P(b, "EndPoint")[0] - P(b, "StartPoint")[0])));
            Assert.All(borders, b => Assert.Equal(2, added.Count(r => r.Type == "Fitting" && r.GetInt("Father", 0) == ModelStore.IdOf(b))));
            // The slab heads its group's assembly; its two border beams join it.
            foreach (var slab in slabs)
            {
                var assembly = store.Objects.Single(r => r.Type == "Assembly" && r.GetInt("MainPart", 0) == ModelStore.IdOf(slab));
                double x = P(slab, "StartPoint")[0];
                var members = borders.Where(b => Math.Abs((P(b, "StartPoint")[0] + P(b, "EndPoint")[0]) / 2 - x) < 1).Select(ModelStore.IdOf);
                Assert.Equal(members.OrderBy(i => i), ModelStore.Ids(assembly["Secondaries"]).OrderBy(i => i));
            }
        }

        static Form OpenForm()
        {
            var form = Runner.CreateForm(Dll, "ObnoLia.ObnoLiaForm");
            form.Show();
            return form;
        }

        /// <summary>Brings the tab page holding the control to the front (a control on a hidden page is neither visible nor clickable).</summary>
        static T Shown<T>(Form form, string name) where T : Control
        {
            var control = Field<T>(form, name);
            for (Control c = control; c != null; c = c.Parent)
                if (c is TabPage page) ((TabControl)page.Parent).SelectedTab = page;
            return control;
        }

        static void Press(Form form, string button) =>
            ((Button)Field<Control>(form, "okApplyModifyGetOnOffCancel1").Controls.Find(button, true)[0]).PerformClick();

        [Fact]
        public void DialogAppliesAndGetsItsValues()
        {
            Open("slabs.model");
            using (var form = OpenForm())
            {
                Field<TextBox>(form, "textBox2").Text = "25";
                Press(form, "applyButton");
                // Stored under the dialog's hidden attribute name (16629), not a plain StructuresData name.
                Assert.Equal("25", PluginAttributes.Values["16629"]);

                PluginAttributes.Values["16629"] = "40";
                Press(form, "getButton");
                Assert.Equal("40", Field<TextBox>(form, "textBox2").Text);
            }
        }

        [Fact]
        public void ValueAndAttributeFileCombosShowTheirGroups()
        {
            Open("slabs.model");
            using (var form = OpenForm())
            {
                var kind = Shown<ComboBox>(form, "comboBox4");
                kind.SelectedIndex = 4;
                Assert.True(Shown<TextBox>(form, "textBox8").Visible);
                Assert.False(Shown<ComboBox>(form, "comboBox7").Visible);
                kind.SelectedIndex = 5;
                Assert.False(Shown<TextBox>(form, "textBox8").Visible);
                Assert.True(Shown<ComboBox>(form, "comboBox7").Visible);
                kind.SelectedIndex = 0;
                Assert.False(Shown<TextBox>(form, "textBox8").Visible || Shown<ComboBox>(form, "comboBox7").Visible);

                // The picture combo enables its group only at index 1.
                var group = Field<Tekla.Structures.Dialog.UIControls.ImageListComboBox>(form, "imageListComboBox2");
                group.SelectedIndex = 1;
                Assert.True(kind.Enabled);
                group.SelectedIndex = 0;
                Assert.False(kind.Enabled);
            }
        }

        [Fact]
        public void AttributeFileCombosHoldTheDefaultEntryAndPickersFillTheirBoxes()
        {
            string dir = Open("slabs.model");
            File.WriteAllText(Path.Combine(dir, "attributes", "mine.lay"), "");
            using (var form = OpenForm())
            {
                // The attribute folder (18473) and extension (18484) are hidden strings: only the default entry (18493).
                foreach (var name in new[] { "comboBox7", "comboBox8", "comboBox9", "comboBox10" })
                {
                    var combo = Field<ComboBox>(form, name);
                    Assert.Equal(new object[] { "18493" }, combo.Items.Cast<object>());
                    Assert.Equal("18493", combo.SelectedItem);
                }

                var material = Shown<Tekla.Structures.Dialog.UIControls.MaterialCatalog>(form, "materialCatalog1");
                material.SelectedMaterial = "C35/45";
                ((Button)material.Controls.Find("selectButton", true)[0]).PerformClick();
                Assert.Equal("C35/45", Field<TextBox>(form, "textBox43").Text);

                var profile = Shown<Tekla.Structures.Dialog.UIControls.ProfileCatalog>(form, "profileCatalog1");
                profile.SelectedProfile = "HEA240";
                ((Button)profile.Controls.Find("selectButton", true)[0]).PerformClick();
                Assert.Equal("HEA240", Field<TextBox>(form, "textBox15").Text);
            }
        }
    }
}
