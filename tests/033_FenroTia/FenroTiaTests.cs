using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Tekla.Structures.Host;
using TeklaHost;
using Xunit;
using static Ui;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FenroTia.Tests
{
    /// <summary>
    /// plate.model: slab 1 is 3000 x 2000 in the top view 101 (scale 20); boolean cut 2 (class 11, HOLE) makes the
    /// opening 500..1000 x 500..1200, cut 3 (class 9, RECESS) the opening 2000..2600 x 300..800. Drawing part 102 is picked.
    /// </summary>
    public class FenroTiaTests
    {
        static string Dir => Path.GetDirectoryName(typeof(FenroTiaTests).Assembly.Location);
        static string Dll => typeof(FenroTiaPlugin).Assembly.Location;
        static string ModelDir;

        static void Open()
        {
            ModelDir = Path.Combine(Path.GetTempPath(), "033_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(ModelDir);
            File.Copy(Path.Combine(Dir, "plate.model"), Path.Combine(ModelDir, "plate.model"));
            Runner.Open(Path.Combine(ModelDir, "plate.model"));
            PluginAttributes.Values.Clear();
        }

        /// <summary>Runs the plugin's work behind the licence check on the picked part; the records it made in the view.</summary>
        static List<HostRecord> Run(params string[] attrs)
        {
            Runner.RunGuarded(Dll, "FenroTia", "DimensionInput", attrs);
            var store = DrawingStore.Current;
            return store.Inserted.Select(id => store[id]).Where(r => r["view"] == "101").ToList();
        }

        static List<HostRecord> Sets(List<HostRecord> records) => records.Where(r => r.Type == "DimensionSet").ToList();

        /// <summary>The first two points of a set (the dimensioned edge) as "x,y;x,y".</summary>
        static string Edge(HostRecord set) => string.Join(";", set["Points"].Split(';').Take(2).Select(p => string.Join(",", p.Split(',').Take(2))));

        [Fact]
        public void OpeningAndBorderDimensionSets()
        {
            Open();
            var sets = Sets(Run("openDim=1", "openLong=1", "openTran=1", "outsideDim=1", "outsideLong=1", "outsideTran=1"));

            // Each opening: one set along the edge of each direction farthest from the nearest border edge, reaching the
            // border on the same line; the border: one set per outline edge.
            var edges = sets.Select(Edge).ToList();
            Assert.Equal(new[] { "500,1200;1000,1200", "2000,800;2600,800", "1000,1200;1000,500", "2000,300;2000,800",
                                 "0,0;3000,0", "3000,2000;0,2000", "0,2000;0,0", "3000,0;3000,2000" }, edges);
            var third = sets[0]["Points"].Split(';')[2];
            Assert.Contains(third, new[] { "0,1200,0", "3000,1200,0" });
            // Dimension lines stand two text heights (2.5) at scale 20 from the edge.
            Assert.All(sets, s => Assert.Equal(100, Math.Abs(double.Parse(s["Distance"], System.Globalization.CultureInfo.InvariantCulture))));
        }

        [Fact]
        public void ClassFilterAndMinimumLengthChooseTheOpeningEdges()
        {
            Open();
            Assert.Equal(new[] { "500,1200;1000,1200", "1000,1200;1000,500" },
                Sets(Run("openDim=1", "openLong=1", "openTran=1", "classList=11")).Select(Edge));
            Open();
            // Only edges longer than 600 count: the 700 long sides of the hole (the recess's 600 is not longer).
            Assert.Equal(new[] { "1000,1200;1000,500" }, Sets(Run("openDim=1", "openLong=1", "openTran=1", "openMinDim=600")).Select(Edge));
        }

        [Fact]
        public void NothingIsDimensionedWithEveryModeOff()
        {
            Open();
            Assert.Empty(Run("openLong=1", "outsideLong=1"));
        }

        [Fact]
        public void SimpleLengthTextsAndTheTextAttributeFileIsRestored()
        {
            Open();
            string file = new Tekla.Structures.Model.Model().GetInfo().ModelPath + "29644" + "29304";
            File.WriteAllText(file, "mine");
            var texts = Run("openingSimple=1", "outsideSimple=1").Where(r => r.Type == "DrawingText").ToList();

            Assert.Equal(new[] { "2000", "2000", "3000", "3000", "500", "500", "500", "500", "600", "600", "700", "700" },
                texts.Select(t => t["TextString"]).OrderBy(s => s, StringComparer.Ordinal));
            // The bottom edge's text sits inside the slab: 1 (paper) x 20 + half its height 2.5 x 20 above the edge's middle.
            Assert.Contains(texts, t => t["TextString"] == "3000" && t["InsertionPoint"] == "1500,45,0");
            Assert.Equal("mine", File.ReadAllText(file));
            Assert.False(File.Exists(new Tekla.Structures.Model.Model().GetInfo().ModelPath + "29644" + "29263"));
        }

        [Fact]
        public void TemporaryTextAttributeFileIsRemovedWhenThereWasNone()
        {
            Open();
            Assert.NotEmpty(Run("outsideSimple=1"));
            Assert.False(File.Exists(new Tekla.Structures.Model.Model().GetInfo().ModelPath + "29644" + "29304"));
        }

        [Fact]
        public void DialogListsSettingsEnablesRowsAndApplies()
        {
            Open();
            File.WriteAllText(Path.Combine(ModelDir, "walls.DST_DIM_OPENING_AND_BORDER_"), "");
            File.WriteAllText(Path.Combine(ModelDir, "rows.DST_DIM_GROUP_"), "");
            using (var form = Runner.CreateForm(Dll, "FenroTia.FenroTiaForm"))
            {
                form.Show();
                Assert.Equal(new object[] { "29450", "walls" }, Field<ComboBox>(form, "cbHorOpeningSetting").Items.Cast<object>());
                Assert.Equal(new object[] { "rows" }, Field<ComboBox>(form, "cbVerGroupSetting").Items.Cast<object>());

                var create = Field<ComboBox>(form, "cbHorCreate");
                create.SelectedIndex = 1;
                Assert.True(Field<ComboBox>(form, "cbHorOpening").Enabled);
                create.SelectedIndex = 0;
                Assert.False(Field<ComboBox>(form, "cbHorOpening").Enabled);
                Field<ComboBox>(form, "cbVerCreate").SelectedIndex = 1;
                Assert.True(Field<TextBox>(form, "tbVerDistance").Enabled);
                Field<ComboBox>(form, "cbHorGroupCreate").SelectedIndex = 1;
                Assert.True(Field<ComboBox>(form, "cbHorGroupType").Enabled);

                Field<ComboBox>(form, "cbHorOpeningSetting").SelectedIndex = 1;
                Field<TextBox>(form, "tbVerDistance").Text = "12.5";
                var ok = Field<Control>(form, "okApplyModifyGetOnOffCancel");
                ((Button)ok.Controls.Find("applyButton", true)[0]).PerformClick();
            }
            // Stored under the dialog's (hidden) attribute names, as the host hands them to the plugin; the create combos'
            // type and property names are hidden too, so they store their chosen item's text (items 28690, 28698).
            Assert.Equal("28690", PluginAttributes.Values["28723"]);
            Assert.Equal("28698", PluginAttributes.Values["30436"]);
            Assert.Equal("walls", PluginAttributes.Values["28964"]);
            Assert.Equal("12.5", PluginAttributes.Values["28848"]);
        }
    }
}
