using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CS_Saw_And_Bevel_Angles_To_UDA;
using Tekla.Structures.Host;
using TeklaHost;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CS_Saw_And_Bevel_Angles_To_UDA.Tests
{
    /// <summary>
    /// cuts.model: beams 300 high, 150 wide along X. 1 square; 2 (BRACE) fitted at its end by a vertical plane at 60
    /// degrees to the beam in plan; 3 (BRACE) square; 5 cut at its start by a plane sloping 45 degrees; 7 and 8 (POST_P)
    /// square and cut at 45 degrees in plan at its end; plate 9 (BRACE). Beams 1, 2, 5 are selected.
    /// </summary>
    public class CutAngleExporterTests
    {
        static string Dir => Path.GetDirectoryName(typeof(CutAngleExporterTests).Assembly.Location);

        static readonly List<string> Angles = new List<string>
            { "S1P1", "S1P2", "S1P3", "S1P4", "S2P1", "S2P2", "S2P3", "S2P4", "B1P1", "B1P2", "B1P3", "B1P4", "B2P1", "B2P2", "B2P3", "B2P4" };
        static readonly List<string> Lengths = new List<string> { "YL1", "YL2", "YL3", "YL4" };
        // Paired as the exporter pairs them: [0] BottomY ... [15] SideA.
        static readonly List<string> Sections = new List<string>
            { "BottomY", "BottomX", "TopYNear", "TopXNear", "BottomZCut", "BottomZ", "TopYFar", "TopXFar",
              "NearY", "NearX", "TopZFar", "TopZNear", "FarY", "FarX", "SideB", "SideA" };

        /// <summary>Opens a copy of cuts.model (lines dropped as asked), runs the export on a new form, saves the model
        /// and returns its records by id, the label's text and the texts of message boxes shown.</summary>
        static Dictionary<string, HostRecord> Export(out string label, out List<string> boxes, bool allParts = false,
            string filter = "", string plateSel = "", string stiffenerSel = "", string beamSel = "",
            string plateUda = "", string stiffenerUda = "", string beamUda = "", int rounding = 1, string drop = null)
        {
            string dir = Path.Combine(Path.GetTempPath(), "053_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, "cuts.model");
            File.WriteAllLines(path, File.ReadAllLines(Path.Combine(Dir, "cuts.model")).Where(l => drop == null || !l.StartsWith(drop)));
            Runner.Open(path);
            var culture = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            var shown = new List<string>();
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible);
                if (box == null || box.Tag as string == "seen") return;
                box.Tag = "seen";
                shown.Add(Ui.Field<string>(box, "msgbox_text"));
                box.BeginInvoke(new MethodInvoker(() => box.DialogResult = DialogResult.OK));
            };
            using (var form = new MainForm())
            {
                timer.Start();
                try
                {
                    new CutAngleExporter().ExportCutAngles(form, Angles, Sections, Lengths, allParts, filter,
                        plateSel, stiffenerSel, beamSel, plateUda, stiffenerUda, beamUda, rounding);
                }
                finally { timer.Stop(); timer.Dispose(); CultureInfo.CurrentCulture = culture; }
                label = Ui.Field<Label>(form, "lblExpCounter").Text;
            }
            boxes = shown;
            Runner.Save();
            return ModelFile.Load(path).Records.Where(r => r.Type == "Beam" || r.Type == "ContourPlate").ToDictionary(r => r["id"]);
        }

        static double Uda(Dictionary<string, HostRecord> m, string id, string name) =>
            double.Parse(m[id]["UDA:" + name], CultureInfo.InvariantCulture);

        static bool Written(Dictionary<string, HostRecord> m, string id) => m[id]["UDA:S1P1"] != null;

        [Fact]
        public void SelectedBeamsGetTheirSawAndBevelAnglesAndLengthsRounded()
        {
            var m = Export(out string label, out var boxes);

            // Beam 2's end: a vertical plane at 60 degrees in plan gives saw angles 60 and its supplement; bevels stay square.
            Assert.Equal(60, Uda(m, "2", "S2P4"));
            Assert.Equal(180 - 60, Uda(m, "2", "S1P4"));
            Assert.Equal(90, Uda(m, "2", "B1P4"));
            Assert.Equal(90, Uda(m, "2", "S1P3"));
            // Beam 5's start: the 45-degree slope is a bevel (45 and 135); the saw stays square.
            Assert.Equal(45, Uda(m, "5", "B2P3"));
            Assert.Equal(180 - 45, Uda(m, "5", "B1P3"));
            Assert.Equal(90, Uda(m, "5", "S1P3"));
            // Beam 1 has square ends: every angle is 90; its edge lengths are the section's 150 across, 0 for YL3/YL4.
            Assert.All(Angles, a => Assert.Equal(90, Uda(m, "1", a)));
            Assert.Equal(new[] { 150.0, 150, 0, 0 }, Lengths.Select(l => Uda(m, "1", l)));
            // The fitted end of beam 2 is split in two edges of 75.
            Assert.Equal(new[] { 75.0, 75 }, new[] { Uda(m, "2", "YL2"), Uda(m, "2", "YL4") });
            // Rounded to one decimal: the fitting's run along the beam is 75 tan 30 = 43.30127.
            Assert.Equal(43.3, Uda(m, "2", "FarX"));
            // Only the selection is written; no combined strings without their names.
            Assert.False(Written(m, "3") || Written(m, "7") || Written(m, "8"));
            Assert.Equal(Angles.Concat(Lengths).Concat(Sections).OrderBy(n => n), m["2"].UserProperties.Select(u => u.Key).OrderBy(n => n));
            Assert.Equal("3 / 3", label);
            Assert.Empty(boxes);
        }

        [Fact]
        public void NothingSelectedShowsTheMessageAndWritesNothing()
        {
            var m = Export(out string label, out var boxes, drop: "Selected");

            Assert.Equal(new[] { "NoPartsSelected_String" }, boxes);
            Assert.DoesNotContain(m.Values, r => r.UserProperties.Any());
            Assert.Equal("0 / 0", label);
        }

        [Fact]
        public void CombinedStringsJoinTheChosenValuesWithTwoDecimals()
        {
            var m = Export(out _, out _, plateSel: "", stiffenerSel: "2 4", beamSel: "1 14 16",
                plateUda: "SAW_ALL", stiffenerUda: "EDGES", beamUda: "SECTION", rounding: 0);

            // Blank selection: all 16 angles, S1P1 first and B2P4 last.
            Assert.Equal("90,90,90,120,90,90,90,60,90,90,90,90,90,90,90,90,", m["2"]["UDA:SAW_ALL"]);
            Assert.Equal("75,75,", m["2"]["UDA:EDGES"]);
            // BottomY (1st name), FarX (14th, 43.30127 to two decimals, though the single value is rounded to 0), SideA (16th).
            Assert.Equal("-150,43.3,300,", m["2"]["UDA:SECTION"]);
            Assert.Equal(43, Uda(m, "2", "FarX"));
        }

        [Fact]
        public void SelectionSkipsWhatIsNoPositionAndABlankNameWritesNoString()
        {
            var m = Export(out _, out _, plateSel: "4  x 0 17 8 4", beamSel: "16", plateUda: "SAW", beamUda: "");

            // Two blanks, a non-number and positions out of 1..16 are skipped; a repeated position still names S1P4
            // once in the list the values are matched against.
            Assert.Equal("120,60,", m["2"]["UDA:SAW"]);
            Assert.Null(m["2"]["UDA:SECTION"]);
            Assert.Equal(300, Uda(m, "2", "SideA"));
        }

        [Fact]
        public void AllPartsGivesEveryBeamAndResultsAreSharedByName()
        {
            var m = Export(out string label, out _, allParts: true);

            Assert.All(new[] { "1", "2", "3", "5", "7", "8" }, id => Assert.True(Written(m, id)));
            Assert.False(Written(m, "9"));
            Assert.Equal("6 / 6", label);
            // Beam 3 is named as beam 2: it gets 2's fitted end and section though its own end is square.
            Assert.Equal(60, Uda(m, "3", "S2P4"));
            Assert.Equal(43.3, Uda(m, "3", "FarX"));
            // A name holding "_P" is computed again: beam 8's 45-degree end is its own, beam 7 keeps square ends.
            Assert.Equal(90, Uda(m, "7", "S2P4"));
            Assert.Equal(45, Uda(m, "8", "S2P4"));
            Assert.Equal(75, Uda(m, "8", "FarX"));
        }

        [Fact]
        public void AFilterGivesItsBeams()
        {
            var m = Export(out string label, out _, filter: "BRACES");

            Assert.True(Written(m, "2") && Written(m, "3"));
            Assert.False(Written(m, "1") || Written(m, "5") || Written(m, "9"));
            Assert.Equal("2 / 2", label);
        }

        [Fact]
        public void SectionValuesMeasureTheSolidAtItsEnds()
        {
            var m = Export(out _, out _, rounding: 3);

            // Beam 5 in its own system (X along from the start point, Y up, Z across): 300 x 150; the 45-degree slope
            // through the start point takes the top back to X = 150 and leaves the bottom at X = 0.
            var expected = new Dictionary<string, double>
            {
                ["SideA"] = 300, ["SideB"] = 150,
                ["NearX"] = 150, ["NearY"] = 300, ["FarX"] = 0, ["FarY"] = 300,
                ["TopXNear"] = 150, ["TopYNear"] = 150, ["TopZNear"] = -75,
                ["TopXFar"] = 3000, ["TopYFar"] = 150, ["TopZFar"] = -75,
                ["BottomX"] = 0, ["BottomY"] = -150, ["BottomZ"] = -75, ["BottomZCut"] = 3000,
            };
            Assert.All(expected, kv => Assert.Equal(kv.Value, Uda(m, "5", kv.Key), 6));
            // Beam 2's fitted end runs 75 tan 30 along the beam.
            Assert.Equal(Math.Round(75 * Math.Tan(Math.PI / 6), 3), Uda(m, "2", "FarX"), 6);
        }
    }
}
