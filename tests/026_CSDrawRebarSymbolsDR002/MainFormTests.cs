using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Host;
using Tekla.Structures.Model;
using TeklaHost;
using Xunit;
using static Ui;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CS_Draw_Rebar_Symbols_DR002.Tests
{
    /// <summary>
    /// rebars.model: beam 1 (0..4000 along X, 500 high) holds bar 2 (one leg, 100..3900 at height -200) and bar 3 (legs
    /// 300 up and 2900 along, at X 100 and height 200); beam 5 holds bar 6 (1800). The open drawing 100 shows beam 1 in
    /// view 101 (drawing part 102, bars 103 and 104) and beam 5 in view 111 (bar 113); drawing 200 shows beam 5 (bar
    /// 203). Drawing part 102 is selected. The window is opened the way the runner's `form` step opens it (behind
    /// Main's licence check), its boxes set and its buttons pressed: button1 Apply (every part of the open drawing),
    /// button2 the selected views, button3 the selected drawings, button4 the selected rebars.
    /// </summary>
    public class MainFormTests
    {
        static string Dir => Path.GetDirectoryName(typeof(MainFormTests).Assembly.Location);

        /// <summary>Opens the window over a copy of the model (with extra lines; without the open drawing when closed).</summary>
        static Form Open(string[] extraLines = null, bool closed = false)
        {
            string dir = Path.Combine(Path.GetTempPath(), "026_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, "rebars.model");
            var lines = File.ReadAllLines(Path.Combine(Dir, "rebars.model")).Select(l => closed ? l.Replace(" active=1", "") : l);
            File.WriteAllLines(path, lines.Concat(extraLines ?? new string[0]));
            Environment.CurrentDirectory = dir;
            Runner.Open(path);
            var form = Runner.CreateForm(typeof(MainForm).Assembly.Location, "CS_Draw_Rebar_Symbols_DR002.MainForm");
            form.Show();
            return form;
        }

        static void Choose(Form form, string box, int index) => Field<ComboBox>(form, box).SelectedIndex = index;

        /// <summary>Presses the button; message boxes shown meanwhile are closed and their texts returned.</summary>
        static List<string> Press(Form form, string button)
        {
            var texts = new List<string>();
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible);
                if (box == null || texts.Contains(box.GetHashCode() + "")) return;
                texts.Add(box.GetHashCode() + "");
                texts.Add(Field<string>(box, "msgbox_text"));
                box.BeginInvoke(new MethodInvoker(() => box.DialogResult = DialogResult.OK));
            };
            timer.Start();
            try { Field<Button>(form, button).PerformClick(); Application.DoEvents(); }
            finally { timer.Stop(); timer.Dispose(); }
            return texts.Where((t, i) => i % 2 == 1).ToList();
        }

        static IEnumerable<HostRecord> MarkRecords() =>
            DrawingStore.Current.Inserted.Select(id => DrawingStore.Current[id]).Where(r => r.Type == "DrawingMark");

        /// <summary>The marks inserted as "marked bar|text", sorted.</summary>
        static string[] Marks() => MarkRecords().Select(r => r["object"] + "|" + r["Attributes.Content"]).OrderBy(t => t, StringComparer.Ordinal).ToArray();

        static double[] Xy(string p) => p.Split(',').Take(2).Select(v => Math.Round(double.Parse(v, CultureInfo.InvariantCulture), 6)).ToArray();

        [Fact]
        public void ApplyMarksEachLegOfEveryBarWithItsLengthAlongItAndOffTheBox()
        {
            var form = Open();
            try
            {
                var planes = new Model().GetWorkPlaneHandler();
                planes.SetCurrentTransformationPlane(new TransformationPlane(new Point(500, 0, 0), new Vector(0, 1, 0), new Vector(-1, 0, 0)));
                string plane = planes.GetCurrentTransformationPlane().ToString();
                int commits = DrawingStore.Current.Commits, from = HostLog.Lines.Count;

                Assert.Empty(Press(form, "button1"));

                // One mark per leg, its text the leg's length (mm, no decimals), on the drawing bar in its view.
                Assert.Equal(new[] { "103|3800", "104|2900", "104|300", "113|1800" }, Marks());
                var bottom = MarkRecords().Single(r => r["object"] == "103");
                Assert.Equal("101", bottom["view"]);
                // Along the bar (view X along the beam, Y up); the text box (4 x 0.75 x 2.5 by 2.5, scale 20: 50 high)
                // is moved half its height from the centre towards the nearer, lower edge of the beam's box.
                Assert.Equal(new[] { new[] { 3900.0, -200 }, new[] { 100.0, -200 } }, bottom["Placing"].Substring(10).Split(';').Select(Xy));
                Assert.Equal(new[] { 2000.0, -225 }, Xy(bottom["InsertionPoint"]));
                var up = MarkRecords().Single(r => r["Attributes.Content"] == "300");
                Assert.Equal(new[] { 75.0, 50 }, Xy(up["InsertionPoint"]));

                Assert.Equal(commits + 1, DrawingStore.Current.Commits);
                Assert.Equal(plane, planes.GetCurrentTransformationPlane().ToString());
                Assert.Equal(new[] { "[drawing] select 102" }, HostLog.Lines.Skip(from).Where(l => l.Contains("select")));
                Assert.True(Field<Button>(form, "button1").Enabled);

                Runner.Save();
                var saved = File.ReadAllLines(Path.Combine(Environment.CurrentDirectory, "rebars.model"));
                Assert.Equal(4, saved.Count(l => l.StartsWith("DrawingMark")));
            }
            finally { form.Close(); }
        }

        [Fact]
        public void ScopeButtonsMarkTheSelectedViewsDrawingsOrRebars()
        {
            var form = Open(new[] { "Selected drawingobject=104", "Selected drawing=200" });
            try
            {
                Press(form, "button2");
                Assert.Equal(new[] { "103|3800", "104|2900", "104|300" }, Marks());
                DrawingStore.Current.Inserted.Clear();

                Press(form, "button3");
                Assert.Equal(new[] { "203|1800" }, Marks());
                Assert.Equal(100, DrawingStore.Current.Active);
                DrawingStore.Current.Inserted.Clear();

                Press(form, "button4");
                Assert.Equal(new[] { "104|2900", "104|300" }, Marks());
            }
            finally { form.Close(); }
        }

        [Fact]
        public void NumberFormatAndDecimalsGiveTheLengthText()
        {
            var form = Open();
            try
            {
                Choose(form, "comboBox89", 2);
                Choose(form, "comboBox92", 2);
                Press(form, "button1");
                Assert.Equal(new[] { "103|3.80", "104|0.30", "104|2.90", "113|1.80" }, Marks());
            }
            finally { form.Close(); }
        }

        [Fact]
        public void MarkOffOrMarksOffDrawNothing()
        {
            var form = Open();
            try
            {
                int commits = DrawingStore.Current.Commits;
                Choose(form, "comboBox88", 1);
                Press(form, "button1");
                Choose(form, "comboBox88", 0);
                Choose(form, "comboBox61", 1);
                Press(form, "button1");
                Assert.Empty(Marks());
                Assert.Equal(commits, DrawingStore.Current.Commits);
            }
            finally { form.Close(); }
        }

        [Fact]
        public void WithoutAnOpenDrawingTheMessageShowsAndNothingIsDrawn()
        {
            var form = Open(closed: true);
            try
            {
                Assert.Equal(new[] { "11950" }, Press(form, "button1"));
                Assert.Empty(Marks());
                Assert.True(Field<Button>(form, "button1").Enabled);
            }
            finally { form.Close(); }
        }

        [Fact]
        public void SettingsSavedUnderANameLoadBack()
        {
            var form = Open();
            try
            {
                var saveLoad = Field<Control>(form, "saveLoad");
                Control Inner(string name) => saveLoad.Controls.Find(name, true).Single();
                Choose(form, "comboBox89", 1);
                Choose(form, "comboBox92", 3);
                Field<TextBox>(form, "textBox38").Text = "150";
                Inner("saveAsBox").Text = "bars1";
                ((Button)Inner("saveAsButton")).PerformClick();

                Choose(form, "comboBox89", 0);
                Choose(form, "comboBox92", 0);
                Field<TextBox>(form, "textBox38").Text = "0";
                Inner("nameBox").Text = "bars1";
                ((Button)Inner("loadButton")).PerformClick();

                Assert.Equal(1, Field<ComboBox>(form, "comboBox89").SelectedIndex);
                Assert.Equal(3, Field<ComboBox>(form, "comboBox92").SelectedIndex);
                Assert.Equal("150", Field<TextBox>(form, "textBox38").Text);
            }
            finally { form.Close(); }
        }
    }
}
