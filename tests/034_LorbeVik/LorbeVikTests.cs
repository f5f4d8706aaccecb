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

namespace LorbeVik.Tests
{
    /// <summary>
    /// beam.model: HEA200 beam 1 (h 190, b 200, web 6.5, flanges 10) from 0,0,0 to 4000,0,0 with part prefix P, the UDA
    /// COMMENT=north and cut plane 3 at x 3900; UPE200 beam 4 (h 200, b 80, web 6, flanges 11) at y 1000; L100*10 beam 6
    /// at y 2000. The picks (start point, then the part) are added per test.
    /// </summary>
    public class LorbeVikTests
    {
        static string Dir => Path.GetDirectoryName(typeof(LorbeVikTests).Assembly.Location);
        static string Dll => typeof(TeklaModelPlugin).Assembly.Location;
        /// <summary>The plate profile's size separator is a hidden string: the plugin writes its number.</summary>
        static string Sep => StringResourceTable.GetResourceString(22717);

        static void Open(string model, params string[] picks)
        {
            var dir = Path.Combine(Path.GetTempPath(), "034_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            var path = Path.Combine(dir, model);
            File.WriteAllLines(path, File.ReadAllLines(Path.Combine(Dir, model)).Concat(picks));
            Runner.Open(path);
            PluginAttributes.Values.Clear();
        }

        /// <summary>Runs the conversion behind the licence check on the picked part; what it inserted, by type.</summary>
        static List<HostRecord> Convert(int part, string start, params string[] attrs)
        {
            Open("beam.model", "Pick point=" + start, "Pick object=" + part);
            Assert.True(Runner.RunGuarded(Dll, "LorbeVik", "RunPermitted", new[] { "PlatePrefix=PL" }.Concat(attrs).ToArray()));
            var store = ModelStore.Current;
            return store.Inserted.Select(id => store[id]).ToList();
        }

        static string At(HostRecord r, string key)
        {
            var p = r.GetPoint(key);
            return string.Join(",", new[] { p.X, p.Y, p.Z }.Select(v => Math.Round(v, 3).ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }

        static string Plate(double width, double thickness) => "PL" + width.ToString(System.Globalization.CultureInfo.InvariantCulture) + Sep + thickness.ToString(System.Globalization.CultureInfo.InvariantCulture);

        [Fact]
        public void IBeamBecomesTwoFlangePlatesAndAWebPlate()
        {
            double h = 190, b = 200, tw = 6.5, tf = 10;
            var beams = Convert(1, "0,0,0", "bent=1", "rectType=1").Where(r => r.Type == "Beam").ToList();

            // Flanges at half the height less half their thickness, the web between them; all along the whole beam.
            Assert.Equal(new[] { Plate(b, tf), Plate(tw, h - 2 * tf), Plate(b, tf) }, beams.Select(r => r["Profile"]));
            var z = h / 2 - tf / 2;
            Assert.Equal(new[] { "0,0," + -z, "0,0,0", "0,0," + z }, beams.Select(r => At(r, "StartPoint")));
            Assert.Equal(new[] { "4000,0," + -z, "4000,0,0", "4000,0," + z }, beams.Select(r => At(r, "EndPoint")));
            Assert.All(beams, r => { Assert.Equal("S235", r["Material"]); Assert.Equal("BEAM", r["Name"]); Assert.Equal("3", r["Class"]); });
        }

        [Fact]
        public void ChannelAndAngleBecomeTheirLegPlates()
        {
            // UPE200: flanges 80 x 11 at +-(100 - 5.5), the web (200 - 2 * 11) x 6 at b/2 - tw/2 = 37 across.
            var channel = Convert(4, "0,1000,0", "bent=1", "rectType=1").Where(r => r.Type == "Beam").ToList();
            Assert.Equal(new[] { Plate(80, 11), Plate(178, 6), Plate(80, 11) }, channel.Select(r => r["Profile"]));
            Assert.Equal(new[] { "0,1000,-94.5", "0,1037,0", "0,1000,94.5" }, channel.Select(r => At(r, "StartPoint")));
            Assert.All(channel, r => Assert.Equal("3000", At(r, "EndPoint").Split(',')[0]));

            // L100*10: the full leg 100 x 10 and the other leg less the thickness, 90 x 10.
            var angle = Convert(6, "0,2000,0", "bent=1", "rectType=1").Where(r => r.Type == "Beam").ToList();
            Assert.Equal(new[] { Plate(100, 10), Plate(90, 10) }, angle.Select(r => r["Profile"]));
            Assert.Equal(new[] { "0,1955,-45", "0,2000,5" }, angle.Select(r => At(r, "StartPoint")));
        }

        [Fact]
        public void CutUdaPrefixAndWeldsGoOntoThePlates()
        {
            var made = Convert(1, "0,0,0", "bent=1", "rectType=1", "copyOrEmptyP=0", "Par1UDA=COMMENT", "CreateAsm=0");
            var plates = made.Where(r => r.Type == "Beam").ToList();
            var ids = plates.Select(ModelStore.IdOf).ToList();
            Assert.Equal(3, plates.Count);
            Assert.All(plates, p => { Assert.Equal("P", p["PartNumber.Prefix"]); Assert.Equal("A", p["AssemblyNumber.Prefix"]); Assert.Equal("north", p["UDA:COMMENT"]); });

            // The beam's cut plane, copied once onto each plate where it stood.
            var cuts = made.Where(r => r.Type == "CutPlane").ToList();
            Assert.Equal(ids, cuts.Select(c => c.GetInt("Father", 0)));
            Assert.All(cuts, c => Assert.Equal("3900,0,0", At(c, "Plane.Origin")));

            // Welds chain the three plates of the profile: first to web, web to last.
            var welds = made.Where(r => r.Type == "Weld").ToList();
            Assert.Equal(new[] { ids[0], ids[1] }, welds.Select(w => w.GetInt("MainObject", 0)));
            Assert.Equal(new[] { ids[1], ids[2] }, welds.Select(w => w.GetInt("SecondaryObject", 0)));
        }

        [Fact]
        public void BooleanCutOfTheBeamIsNotAddedToItAgain()
        {
            // Beam 20 (its own id: trimmed centre lines are kept per beam id) with a boolean cut across its middle.
            Open("beam.model", "Beam id=20 StartPoint=0,3000,0 EndPoint=4000,3000,0 Profile=HEA200 Material=S235 Name=BEAM Class=3",
                "BooleanPart id=21 Father=20 Type=BOOLEAN_CUT OperativePart=Beam OperativePart.StartPoint=1900,3000,95 OperativePart.EndPoint=2100,3000,95 OperativePart.Profile=HEA200",
                "Pick point=0,3000,0", "Pick object=20");
            Assert.True(Runner.RunGuarded(Dll, "LorbeVik", "RunPermitted", "PlatePrefix=PL", "bent=1", "rectType=1"));
            var store = ModelStore.Current;
            Assert.DoesNotContain(store.Inserted.Select(id => store[id]), r => r.Type == "BooleanPart" && r.GetInt("Father", 0) == 20);
        }

        [Fact]
        public void PrefixModesAndWeldingFollowTheSettings()
        {
            // Mode 0 with a prefix given overrides the beam's, mode 1 empties it; CreateAsm other than 0 welds nothing.
            var plates = Convert(1, "0,0,0", "bent=1", "rectType=1", "copyOrEmptyP=0", "PartPref=W", "copyOrEmptyA=1", "CreateAsm=1");
            Assert.Empty(plates.Where(r => r.Type == "Weld"));
            Assert.All(plates.Where(r => r.Type == "Beam"), p => { Assert.Equal("W", p["PartNumber.Prefix"]); Assert.True(string.IsNullOrEmpty(p["AssemblyNumber.Prefix"])); });

            // Without bent = 1 the beam's cuts are not copied.
            Assert.Empty(Convert(1, "0,0,0", "rectType=1", "bent=0", "CreateAsm=1").Where(r => r.Type == "CutPlane"));
        }

        [Fact]
        public void CancelledPartPickMakesNothing()
        {
            Open("beam.model", "Pick point=0,0,0", "Pick cancel");
            Assert.False(Runner.RunGuarded(Dll, "LorbeVik", "RunPermitted"));
            Assert.Empty(ModelStore.Current.Inserted);
        }

        [Fact]
        public void DialogModeAndDirectionCombosEnableTheirGroups()
        {
            Open("dialog.model");
            using (var form = Runner.CreateForm(Dll, "LorbeVik.MainForm"))
            {
                form.Show();
                var mode = Field<ComboBox>(form, "offset_type_combo_box");
                var offsets = new[] { "plates_LCS_z_negative_text_box", "plates_LCS_x_positive_text_box", "plates_LCS_z_positive_text_box" }.Select(n => Field<TextBox>(form, n)).ToList();
                var step = Field<TextBox>(form, "offset_ucs_z_text_box");
                var position = Field<GroupBox>(form, "fix_UI");
                var placement = Field<GroupBox>(form, "gravity_centre_UI");
                var direction = Field<ComboBox>(form, "offset_x_combo_box");

                // Mode 0 (the start): the position and direction are used, the offsets are not.
                Assert.Equal(0, mode.SelectedIndex);
                Assert.True(position.Enabled && direction.Enabled && step.Enabled);
                Assert.False(placement.Enabled || offsets.Any(b => b.Enabled));

                // Mode 1: the offsets from the gravity centre, no position, direction or step distance.
                mode.SelectedIndex = 1;
                Assert.True(placement.Enabled && offsets.All(b => b.Enabled));
                Assert.False(position.Enabled || direction.Enabled || step.Enabled);
                var plugin = Field<pelnovel.CreatePluginOnSelectedAdv>(form, "createPluginOnSelectedAdv1");
                Assert.True(plugin.UseOffset);

                mode.SelectedIndex = 0;
                direction.SelectedIndex = 3;
                Assert.Equal(3, (int)plugin.OffsetDirection);
            }
        }

        [Fact]
        public void DialogPickFillsThePositionAndApplyStoresIt()
        {
            Open("dialog.model");
            using (var form = Runner.CreateForm(Dll, "LorbeVik.MainForm"))
            {
                form.Show();
                var boxes = new[] { "fix_cs_text_box", "fix_top_2_text_box", "fix_top_1_text_box" }.Select(n => Field<TextBox>(form, n)).ToList();
                Field<Button>(form, "fix_cs_button").PerformClick();
                Assert.True(Until(() => boxes[2].Text == "300"));
                Assert.Equal(new[] { "1250.5", "-40", "300" }, boxes.Select(b => b.Text));
                var plugin = Field<pelnovel.CreatePluginOnSelectedAdv>(form, "createPluginOnSelectedAdv1");
                Assert.Equal(new[] { 1250.5, -40, 300 }, new[] { plugin.PositionX, plugin.PositionY, plugin.PositionZ });

                // Apply stores each value under the designer's attribute name, a hidden string (its number).
                ((Button)form.Controls.Find("applyButton", true)[0]).PerformClick();
                Assert.Equal("1250.5", PluginAttributes.Values[StringResourceTable.GetResourceString(23125)]);
                Assert.Equal("-40", PluginAttributes.Values[StringResourceTable.GetResourceString(23491)]);
                Assert.Equal("300", PluginAttributes.Values[StringResourceTable.GetResourceString(23528)]);
            }
        }
    }
}
