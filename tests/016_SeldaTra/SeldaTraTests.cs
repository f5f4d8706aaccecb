using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Tekla.Structures;
using Tekla.Structures.Host;
using Tekla.Structures.Plugins;
using TeklaHost;
using Xunit;
using static Ui;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SeldaTra.Tests
{
    /// <summary>
    /// frame.model: track 1 along X from X=300 (C150-1.5: depth 150, flange 50, thickness 1.5, lip 15), studs 2 (X=600) and 3 (X=1800)
    /// across it in its plane. detail.model: track 1 and a point picked on it at X=1200. Hidden strings are numbers:
    /// 12631 is the user property set on the cuts, 12934 lip cut, 12940 notch, 12980 swage, 12987 dimple.
    /// </summary>
    public class SeldaTraTests
    {
        const string Connection = "SeldaTra";
        const string Detail = "CS_Steel_frame_detail_Net_m092";
        static string Dir => Path.GetDirectoryName(typeof(SeldaTraTests).Assembly.Location);
        static string Dll => typeof(SteelFrameConnection).Assembly.Location;

        static void Open(string model, Func<string, string> edit = null)
        {
            var dir = Path.Combine(Path.GetTempPath(), "016_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            var text = File.ReadAllText(Path.Combine(Dir, model));
            File.WriteAllText(Path.Combine(dir, model), edit == null ? text : edit(text));
            Runner.Open(Path.Combine(dir, model));
            PluginAttributes.Values.Clear();
        }

        /// <summary>Runs the plugin's guarded work (behind the licence check); the records it inserted.</summary>
        static List<HostRecord> Run(string name, out bool result, params string[] attrs)
        {
            result = Runner.RunGuarded(Dll, name, "RunPermitted", attrs);
            var store = ModelStore.Current;
            return store.Inserted.Select(id => store[id]).ToList();
        }

        static List<HostRecord> Cuts(List<HostRecord> records, string kind) => records.Where(r => r.Type == "BooleanPart" && r["UDA:12631"] == kind).ToList();

        static double[] Xs(string points) => points.Split(';').Select(p => Math.Round(HostRecord.ParsePoint(p.Split('@')[0]).X, 3)).Distinct().OrderBy(x => x).ToArray();

        static double[] Ends(HostRecord cut) => Xs(cut["OperativePart.StartPoint"] + ";" + cut["OperativePart.EndPoint"]);

        [Fact]
        public void FrameConnectionCutsAndDimplesEachStud()
        {
            Open("frame.model");
            bool ok;
            var made = Run(Connection, out ok);

            // Lip cuts in the track: the stud's flange (50) widened by the lip (15) each side.
            var lips = Cuts(made, "12934");
            Assert.Equal(new[] { new[] { 560.0, 640 }, new[] { 1760.0, 1840 } }, lips.Select(c => Xs(c["OperativePart.Contour"])));
            Assert.All(lips, c => Assert.Equal(-25, HostRecord.ParsePoint(c["OperativePart.Contour"].Split('@')[0]).Y));
            Assert.All(lips, c => Assert.Equal("1", c["Father"]));
            // Notches in the track over the stud's flange (50 is above the 46 minimum).
            var notches = Cuts(made, "12940");
            Assert.Equal(new[] { new[] { 575.0, 625 }, new[] { 1775.0, 1825 } }, notches.Select(Ends));
            Assert.All(notches, c => Assert.Equal(25, HostRecord.ParsePoint(c["OperativePart.StartPoint"]).Y));
            Assert.All(notches, c => Assert.Equal("1", c["Father"]));
            // Swages in each stud: 46 long, centred on the dimple line (the track's centre line, Y=0).
            var swages = Cuts(made, "12980");
            Assert.Equal(new[] { "2", "3" }, swages.Select(c => c["Father"]));
            Assert.All(swages, c => Assert.Equal(new[] { -23.0, 23 }, new[] { c["OperativePart.StartPoint"], c["OperativePart.EndPoint"] }.Select(p => HostRecord.ParsePoint(p).Y)));

            // Dimples: a hole on each web face (Z = +-75) where each stud crosses the track's centre line.
            var dimples = made.Where(r => r.Type == "BoltArray").ToList();
            Assert.Equal(new[] { "600,0,75", "600,0,-75", "1800,0,75", "1800,0,-75" }, dimples.Select(b => b["FirstPosition"]));
            Assert.Equal(new[] { "2", "2", "3", "3" }, dimples.Select(b => b["PartToBoltTo"]));
            Assert.All(dimples, b => { Assert.Equal("1", b["PartToBeBolted"]); Assert.Equal("true", b["Hole1"]); });
            Assert.Equal("12987", dimples.Last()["UDA:12631"]);
            Assert.True(ok);

            // Only cuts and bolt groups stay: the dummy beam (031014x0043) and the cutting parts are gone.
            Assert.All(made, r => Assert.Contains(r.Type, new[] { "BooleanPart", "BoltArray" }));
            Assert.DoesNotContain(ModelStore.Current.Objects, r => r["Profile"] == "031014x0043");
        }

        [Fact]
        public void FeatureFlagsAndSizesShapeTheCuts()
        {
            Open("frame.model");
            bool ok;
            Assert.Empty(Run(Connection, out ok, "Dimples=1", "Lipcut=1", "Notch=1", "Swage=1"));
            Assert.True(ok);

            Open("frame.model");
            var made = Run(Connection, out ok, "Dimples=1", "Notch=1", "LipcutSize=100", "SwageSize=60");
            // A lip cut shorter than LipcutSize is widened to it about its middle (600 +- 50), plus the lip.
            Assert.Equal(new[] { 535.0, 665 }, Xs(Cuts(made, "12934")[0]["OperativePart.Contour"]));
            Assert.Equal(new[] { -30.0, 30 }, new[] { "StartPoint", "EndPoint" }.Select(k => HostRecord.ParsePoint(Cuts(made, "12980")[0]["OperativePart." + k]).Y));
            Assert.Empty(Cuts(made, "12940"));
            Assert.DoesNotContain(made, r => r.Type == "BoltArray");
            Assert.True(ok);
        }

        [Fact]
        public void CutBackTypesPlaceFittingsOnlyWithTheLibraryDefault()
        {
            // The plugin hands the library the words NONE/AUTOMATIC/FIXED; the library compares them with hidden strings
            // (12363, 12408), so through the plugin no fitting is placed whatever the type.
            foreach (var type in new[] { "CutbackType=1", "CutbackType=2", "CutbackType=0" })
            {
                Open("frame.model");
                bool ok;
                var made = Run(Connection, out ok, type, "CutBackDist=20");
                Assert.DoesNotContain(made, r => r.Type == "Fitting");
                Assert.Equal(2, Cuts(made, "12934").Count);
            }

            // The library's own default is the standard cut-back: each stud gets a fitting across its flange width.
            Open("frame.model");
            new SteelFrameConnections().CreateStdConnection(new Identifier(1), new List<Identifier> { new Identifier(2), new Identifier(3) });
            Runner.Commit();
            var store = ModelStore.Current;
            var fittings = store.Inserted.Select(id => store[id]).Where(r => r.Type == "Fitting").ToList();
            Assert.Equal(new[] { "2", "3" }, fittings.Select(f => f["Father"]));
            Assert.Equal(new[] { 575.0, 1775 }, fittings.Select(f => HostRecord.ParsePoint(f["Plane.Origin"]).X));
            Assert.All(fittings, f => Assert.Equal("50,0,0", f["Plane.AxisX"]));
        }

        [Fact]
        public void NoSecondaryOrAnUnknownProfileTypeMakesNothing()
        {
            Open("frame.model", t => t.Replace("Pick objects=2,3", ""));
            bool ok;
            Assert.Empty(Run(Connection, out ok));
            Assert.False(ok);

            // ValidProfileType takes only the profile types LipC and C-Section.
            Open("frame.model", t => t.Replace("Name=TRACK REPORT:PROFILE.TYPE=LipC", "Name=TRACK REPORT:PROFILE.TYPE=I"));
            Assert.Empty(Run(Connection, out ok));
            Assert.False(ok);
            Open("frame.model", t => t.Replace("REPORT:PROFILE.TYPE=C-Section", "REPORT:PROFILE.TYPE=c-section"));
            Assert.Empty(Run(Connection, out ok));
        }

        [Fact]
        public void FrameDetailPlacesTheFeaturesAtThePickedPoint()
        {
            Open("detail.model");
            bool ok;
            var made = Run(Detail, out ok);
            Assert.True(ok);
            // Lip cut on the lip side (Y=-25) over 46 + the lip each side, notch on the other flange (Y=25), swage 46 long.
            var lip = Cuts(made, "12934").Single();
            Assert.Equal(new[] { 1162.0, 1238 }, Xs(lip["OperativePart.Contour"]));
            Assert.Equal(-25, HostRecord.ParsePoint(lip["OperativePart.Contour"].Split('@')[0]).Y);
            var notch = Cuts(made, "12940").Single();
            Assert.Equal(new[] { 1177.0, 1223 }, Ends(notch));
            Assert.Equal(25, HostRecord.ParsePoint(notch["OperativePart.StartPoint"]).Y);
            Assert.Equal(new[] { 1177.0, 1223 }, Ends(Cuts(made, "12980").Single()));
            Assert.All(made.Where(r => r.Type == "BooleanPart"), c => Assert.Equal("1", c["Father"]));
            var dimples = made.Where(r => r.Type == "BoltArray").ToList();
            Assert.Equal(new[] { "1200,0,75", "1200,0,-75" }, dimples.Select(b => b["FirstPosition"]));
            Assert.Equal("12987", dimples.Last()["UDA:12631"]);

            // A backmark places the dimple that far in from the notch-side flange face (Y = 25 - 10); a set size is the hole's.
            Open("detail.model");
            made = Run(Detail, out ok, "DimpleBackmark=10", "DimpleSize=14", "Lipcut=1", "Notch=1", "Swage=1");
            Assert.Equal(new[] { "1200,15,75", "1200,15,-75" }, made.Select(b => b["FirstPosition"]));
            Assert.All(made, b => Assert.Equal(4, double.Parse(b["Tolerance"], CultureInfo.InvariantCulture)));
        }

        static void Press(Form form, string button) => ((Button)form.Controls.Find(button, true)[0]).PerformClick();

        [Fact]
        public void ConnectionDialogOpensSwitchesGroupsAndApplies()
        {
            Open("frame.model");
            var ui = typeof(SteelFrameConnection).GetCustomAttribute<PluginUserInterfaceAttribute>();
            var form = Runner.CreateForm(Dll, ui.Description);
            form.Show();
            try
            {
                Assert.Equal(typeof(SteelFrameConnection).Assembly.GetName().Version.ToString(), Field<Label>(form, "m_lblAppVersionNameMainText").Text);
                var combo = Field<ComboBox>(form, "m_c04134");
                combo.SelectedIndex = 1;
                Assert.False(Field<TextBox>(form, "m_txt3050").Enabled);
                Assert.True(Field<TextBox>(form, "m_p009").Enabled);
                combo.SelectedIndex = 2;
                Assert.True(Field<TextBox>(form, "m_txt3050").Enabled);
                Assert.False(Field<TextBox>(form, "m_p009").Enabled);

                Field<TextBox>(form, "m_txt5000").Text = "120";
                Press(form, "applyButton");
                // The list stores its index (a drop-down list); none of these attributes is a field of the connection's data.
                Assert.Equal("2", PluginAttributes.Values["btn_MachineBoltSized"]);
                Assert.Equal("120", PluginAttributes.Values["SelfDefined_Depth8"]);
                Field<TextBox>(form, "m_txt5000").Text = "";
                Press(form, "getButton");
                Assert.Equal("120", Field<TextBox>(form, "m_txt5000").Text);
            }
            finally { form.Close(); PluginAttributes.Values.Clear(); }
        }

        [Fact]
        public void DetailDialogHandsItsValuesToTheDetailData()
        {
            Open("detail.model");
            var ui = typeof(AlbenorDetail).GetCustomAttribute<PluginUserInterfaceAttribute>();
            var form = Runner.CreateForm(Dll, ui.Description);
            form.Show();
            try
            {
                // All 12 fields (and their captions) show in the panel between the top and bottom bars.
                var table = Field<Control>(form, "m_TableLayoutPanel");
                Assert.All(table.Controls.Cast<Control>(), c => Assert.InRange(c.Bottom, 0, table.Height));
                table.Controls["m_NotchSize"].Text = "60";
                ((ComboBox)form.Controls.Find("m_Swage", true)[0]).SelectedIndex = 1;
                Press(form, "applyButton");
                var plugin = Runner.CreatePlugin(Runner.FindPlugin(Runner.Load(Dll), Detail), null);
                var data = Field<SteelFrameDetailData>(plugin, "mInputPropertiesData");
                Assert.Equal(60, data.NotchSize);
                Assert.Equal(1, data.PlaceSwage);
                Assert.Equal(0, data.PlaceDimples);
                Assert.Equal(int.MinValue, data.SwageSize);
            }
            finally { form.Close(); PluginAttributes.Values.Clear(); }
        }
    }
}
