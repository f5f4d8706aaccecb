using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Tekla.Structures.Host;
using TeklaHost;
using Xunit;
using static Ui;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DaldaBex.Tests
{
    /// <summary>
    /// The tool window opened over a model file the way the runner's `form` step opens it; its buttons are pressed and
    /// its boxes read while the window's messages are pumped, so the pick worker's updates reach the controls.
    /// </summary>
    public class Form1Tests
    {
        static string Dir => Path.GetDirectoryName(typeof(Form1Tests).Assembly.Location);

        static Form Open(string model)
        {
            Environment.CurrentDirectory = Dir;
            Runner.Open(Path.Combine(Dir, model));
            var form = Runner.CreateForm(typeof(Form1).Assembly.Location, "DaldaBex.Form1");
            form.Show();
            return form;
        }

        static string Text(Form form, string control) => Field<Control>(form, control).Text;
        static double Number(Form form, string box) => double.Parse(Text(form, box));
        static void Press(Form form, string button) => Field<Button>(form, button).PerformClick();

        /// <summary>The host's lines since from, read by index (the pick worker keeps adding to them).</summary>
        static string[] LinesFrom(int from) => Enumerable.Range(from, HostLog.Lines.Count - from).Select(i => HostLog.Lines[i]).ToArray();

        /// <summary>The user switches to point picking and presses OK; the worker ends at its next update of the closed window.</summary>
        static void Finish(Form form)
        {
            var worker = Field<System.ComponentModel.BackgroundWorker>(form, "pickWorker");
            if (!form.IsDisposed) Press(form, "btPickPoints");
            if (!form.IsDisposed) Press(form, "btOk");
            Assert.True(Until(() => !worker.IsBusy));
        }

        [Fact]
        public void PickTwoPointsShowsCoordinatesDistancesBearingAndSlope()
        {
            var form = Open("points.model");
            try
            {
                Press(form, "btPickPoints");
                Assert.True(Until(() => Text(form, "tbActSlope") != ""));
                Assert.Equal(new[] { 1000.0, 2000, 0, 4000, 6000, 500 },
                    new[] { "tbStartX", "tbStartY", "tbStartZ", "tbEndX", "tbEndY", "tbEndZ" }.Select(b => Number(form, b)));
                Assert.Equal(new[] { 3000.0, 4000, 500 }, new[] { "tbDistX", "tbDistY", "tbDistZ" }.Select(b => Number(form, b)));
                Assert.Equal(Math.Sqrt(3000.0 * 3000 + 4000 * 4000 + 500 * 500), Number(form, "tbDistLength"), 3);
                Assert.Equal(Math.Acos(0.6) * 180 / Math.PI, Number(form, "tbActBear"), 3);
                Assert.Equal(Math.Atan(0.1) * 180 / Math.PI, Number(form, "tbActSlope"), 3);
                Assert.False(Field<Label>(form, "lbProfileInfo2").Visible);
            }
            finally { Finish(form); }
        }

        [Fact]
        public void PickBeamShowsItsEndsProfileAndReportValues()
        {
            var form = Open("beam.model");
            try
            {
                Press(form, "btPickObject");
                Assert.True(Until(() => Text(form, "tbActSlope") != ""));
                Assert.Equal(new[] { 5000.0, 1000, 3000, 2000, 1000, -1000 },
                    new[] { "tbStartX", "tbStartY", "tbStartZ", "tbEndX", "tbEndY", "tbEndZ" }.Select(b => Number(form, b)));
                Assert.Equal(5000, Number(form, "tbDistLength"), 3);
                Assert.Equal(180, Number(form, "tbActBear"), 3);
                Assert.Equal(-Math.Atan(4.0 / 3) * 180 / Math.PI, Number(form, "tbActSlope"), 3);
                Assert.Equal("HEA300", Text(form, "lbProfileInfo2"));
                Assert.Equal("5000", Text(form, "lbLengthOut"));
                Assert.Equal("S355J2", Text(form, "lbGradeOut"));
                Assert.True(Field<Label>(form, "lbProfileInfo2").Visible);
            }
            finally { Finish(form); }
        }

        [Fact]
        public void PickedPartThatIsNotABeamShowsNothing()
        {
            var form = Open("plate.model");
            try
            {
                int from = HostLog.Lines.Count;
                Press(form, "btPickObject");
                // The loop has asked again after the plate (each round: activate window, prompt).
                Assert.True(Until(() => HostLog.Lines.Count > from + 4));
                Assert.Equal("", Text(form, "tbStartX"));
                Assert.Equal("", Text(form, "tbDistLength"));
                Assert.False(Field<Label>(form, "lbProfileInfo2").Visible);
            }
            finally { Finish(form); }
        }

        [Fact]
        public void SwitchingModeAndOkRunTheInterruptionMacroWrittenOnce()
        {
            string macro = Path.Combine(Dir, "macros", "78727469");
            var form = Open("points.model");
            try
            {
                Press(form, "btPickPoints");
                Assert.True(Until(() => Text(form, "tbActSlope") != ""));
                int from = HostLog.Lines.Count;
                Press(form, "btPickPoints");
                Assert.Contains("[macro] 7539", LinesFrom(from));
                Assert.Equal(new[] { "7702" }, File.ReadAllLines(macro));
                Assert.True(Directory.Exists(Path.Combine(Dir, "macros", "7872")));

                File.Delete(macro);
                from = HostLog.Lines.Count;
                Press(form, "btOk");
                var after = LinesFrom(from);
                Assert.Equal(2, after.Count(l => l == "[macro] 7539"));
                Assert.Equal("[window] activate main window", after.Last(l => l.StartsWith("[window]") || l.StartsWith("[macro]")));
                Assert.True(form.IsDisposed);
                Assert.False(File.Exists(macro));
            }
            finally { Finish(form); }
        }
    }
}
