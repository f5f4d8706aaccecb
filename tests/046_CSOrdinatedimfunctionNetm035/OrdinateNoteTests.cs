using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CS_Ordinate_dim_function_Net_m035;
using Tekla.Structures.Host;
using TeklaHost;
using Xunit;
using static Ui;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CS_Ordinate_dim_function_Net_m035.Tests
{
    /// <summary>
    /// note.model: front view 101 (scale 20) and top view 102 of a GA drawing; the picks are (0,0) and (4000,3000) in
    /// view 101, so the line is 5000 long at 36.8699 degrees. twoviews.model picks the second point in view 102.
    /// origin.model: two model picks, (1000,2000,500) and (0,1000,0), for the dialog's "get angle from view".
    /// </summary>
    public class OrdinateNoteTests
    {
        const string Name = "CS_Ordinate_dim_function_Net_m035";
        const string FormType = "CS_Ordinate_dim_function_Net_m035.CSOrdinatedimfunctionNetm035Form";
        static string Dir => Path.GetDirectoryName(typeof(OrdinateNoteTests).Assembly.Location);
        static string Dll => typeof(CSOrdinatedimfunctionNetm035Plugin).Assembly.Location;
        static string ModelDir;

        /// <summary>Opens a copy of the model file in a folder of its own, with the extra lines added.</summary>
        static void Open(string model, params string[] lines)
        {
            ModelDir = Path.Combine(Path.GetTempPath(), "046_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(ModelDir);
            string path = Path.Combine(ModelDir, model);
            File.WriteAllLines(path, File.ReadAllLines(Path.Combine(Dir, model)).Concat(lines));
            Runner.Open(path);
            PluginAttributes.Values.Clear();
        }

        /// <summary>The plugin's work behind the licence check; the records it left in view 101.</summary>
        static List<HostRecord> Run(params string[] attrs)
        {
            Runner.RunGuarded(Dll, Name, "RunPermitted", attrs);
            var store = DrawingStore.Current;
            return store.Inserted.Select(id => store[id]).Where(r => r["view"] == "101").ToList();
        }

        static HostRecord Only(List<HostRecord> records, string type) => Assert.Single(records, r => r.Type == type);

        static double[] Xyz(string point) => point.Split(',').Select(v => double.Parse(v, System.Globalization.CultureInfo.InvariantCulture)).ToArray();

        /// <summary>Console output that copies view 101's records when a given prompt is printed (the picker waits there).</summary>
        class PromptWatch : StringWriter
        {
            readonly string prompt;
            public List<HostRecord> Seen;
            public PromptWatch(string prompt) { this.prompt = prompt; }
            public override void WriteLine(string value)
            {
                if (value == "[prompt] " + prompt)
                    Seen = DrawingStore.Current.Records.Where(r => r["view"] == "101").ToList();
                base.WriteLine(value);
            }
        }

        [Fact]
        public void NoteBetweenTwoPointsAfterATemporaryMarker()
        {
            Open("note.model");
            var watch = new PromptWatch("12659");
            var console = Console.Out;
            Console.SetOut(watch);
            List<HostRecord> made;
            try { made = Run(); }
            finally { Console.SetOut(console); }

            // While the second point is picked: an X of two lines through the first point (50 paper units each way at
            // scale 20, drawn at angle 0: the angle text's culture is a hidden string) and the two axis texts.
            var marker = watch.Seen.Where(r => r.Type != "DrawingPart").ToList();
            Assert.Equal(new[] { "DrawingLine", "DrawingLine", "DrawingText", "DrawingText" }, marker.Select(r => r.Type));
            foreach (var line in marker.Take(2))
            {
                double[] a = Xyz(line["StartPoint"]), b = Xyz(line["EndPoint"]);
                Assert.Equal(0, (a[0] + b[0]) / 2, 3);
                Assert.Equal(0, (a[1] + b[1]) / 2, 3);
                Assert.Equal(2000, Math.Sqrt(Math.Pow(b[0] - a[0], 2) + Math.Pow(b[1] - a[1], 2)), 3);
            }
            Assert.Equal(new[] { "12626", "12636" }, marker.Skip(2).Select(r => r["TextString"]));

            // After the second pick the marker is gone; the note: the line between the points and the angle against X
            // (atan 3000/4000), 2 decimals, above the middle by (gap 1 + half the 2.5 height) x 20 = 45 along the normal.
            Assert.Equal(2, made.Count);
            var note = Only(made, "DrawingLine");
            Assert.Equal("0,0,0", note["StartPoint"]);
            Assert.Equal("4000,3000,0", note["EndPoint"]);
            var text = Only(made, "DrawingText");
            Assert.Equal("36.87", text["TextString"]);
            Assert.Equal("1973,1536,0", text["InsertionPoint"]);
            Assert.Empty(DrawingStore.Current.Deleted);
        }

        [Fact]
        public void NoteTypeAndLabelPositionChooseTextAndPlace()
        {
            // Any NoteType but 0: the sloped distance; LabelPosition 1 below the line, anything but 0/1 on it.
            Open("note.model");
            var below = Only(Run("12857=1", "13552=1"), "DrawingText");
            Assert.Equal("5000.00", below["TextString"]);
            Assert.Equal("2027,1464,0", below["InsertionPoint"]);
            Open("note.model");
            var middle = Only(Run("12857=4", "13552=2"), "DrawingText");
            Assert.Equal("5000.00", middle["TextString"]);
            Assert.Equal("2000,1500,0", middle["InsertionPoint"]);
        }

        [Fact]
        public void SettingsShapeTheNote()
        {
            // angle 30 (the ordinate X axis), value 1 = line extension 10, value 2 = 1 decimal, value 3 = text height 5,
            // value 4 = gap 2 (paper units, x 20).
            Open("note.model");
            var made = Run("13729=30", "13103=10", "13173=1", "13163=5", "13246=2");
            var line = Only(made, "DrawingLine");
            Assert.Equal("-160,-120,0", line["StartPoint"]);
            Assert.Equal("4160,3120,0", line["EndPoint"]);
            var text = Only(made, "DrawingText");
            Assert.Equal("6.9", text["TextString"]);
            // (2 + 5 / 2) x 20 = 90 along the normal (-0.6, 0.8).
            Assert.Equal("1946,1572,0", text["InsertionPoint"]);
        }

        [Fact]
        public void SecondPointInAnotherViewGivesNoInput()
        {
            Open("twoviews.model");
            Assert.False(Runner.RunGuarded(Dll, Name, "RunPermitted"));
            Assert.Contains("[message] no input: the plugin is not created", HostLog.Lines);
            var store = DrawingStore.Current;
            Assert.Empty(store.Inserted);
            Assert.Empty(store.Deleted);
            Assert.DoesNotContain(store.Records, r => r.Type == "DrawingLine" || r.Type == "DrawingText");
        }

        [Fact]
        public void AngleFromViewFillsOriginAndSignedAngle()
        {
            string program = Path.Combine(Path.GetTempPath(), "046_" + Guid.NewGuid().ToString("N")) + "/";
            Open("origin.model", "Advanced name=XSPROGRAMFOLDER value=" + program);
            using (var form = Runner.CreateForm(Dll, FormType))
            {
                form.Show();
                int macros = HostLog.Lines.Count(l => l == "[macro] cs_localization.txt");
                typeof(CSOrdinatedimfunctionNetm035Form).GetMethod("PickAngleFromView", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(form, null);
                var x = Field<TextBox>(form, "text_x_coordinate");
                Assert.True(Until(() => x.Text != ""));
                // Origin (1000, 2000) in mm; the X axis runs to (0, 1000): 135 degrees from X, negative as it runs down in Y.
                Assert.Equal("1000", x.Text);
                Assert.Equal("2000", Field<TextBox>(form, "text_y_coordinate").Text);
                Assert.Equal("-135", Field<TextBox>(form, "text_box_angle_value").Text);
                Assert.Equal(macros + 1, HostLog.Lines.Count(l => l == "[macro] cs_localization.txt"));
            }
            Assert.Equal(new[] { "cs_localization.txt" }, Directory.GetFiles(Path.Combine(program, "api", "update")).Select(Path.GetFileName));
        }

        [Fact]
        public void DialogListsSettingFilesAndApplyReachesThePlugin()
        {
            string common = Path.Combine(Path.GetTempPath(), "046_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(common);
            File.WriteAllText(Path.Combine(common, "shared.14090"), "");
            Open("note.model", "Advanced name=XSECOMMONSHAREDFOLDER value=" + common);
            File.WriteAllText(Path.Combine(ModelDir, "mine.14090"), "");
            File.WriteAllText(Path.Combine(ModelDir, "other.txt"), "");
            using (var form = Runner.CreateForm(Dll, FormType))
            {
                form.Show();
                Assert.Equal(typeof(CSOrdinatedimfunctionNetm035Form).Assembly.GetName().Version.ToString(), Field<Label>(form, "label_version_number").Text);
                var files = Field<ComboBox>(form, "comboBox_setting_file_selection");
                Assert.Equal(new object[] { "mine", "shared" }, files.Items.Cast<object>());

                foreach (var box in new[] { "checkBox_image_list_1", "checkBox_image_list_2", "checkBox_value_2", "checkBox_angle_value", "checkBox_setting_file_selection" })
                    Field<CheckBox>(form, box).Checked = true;
                Field<Tekla.Structures.Dialog.UIControls.ImageListComboBox>(form, "imageListComboBox_1").SelectedIndex = 1;
                Field<Tekla.Structures.Dialog.UIControls.ImageListComboBox>(form, "imageListComboBox_2").SelectedIndex = 2;
                Field<TextBox>(form, "text_value_2").Text = "0";
                Field<TextBox>(form, "text_box_angle_value").Text = "-12.5";
                files.SelectedIndex = 1;
                var buttons = Field<Control>(form, "okApplyModifyGetOnOffCancel1");
                ((Button)buttons.Controls.Find("applyButton", true)[0]).PerformClick();
            }
            Assert.Equal("-12.5", CSOrdinatedimfunctionNetm035Form.GetAngleValue());
            Assert.Equal("1", PluginAttributes.Values["12857"]);
            Assert.Equal("2", PluginAttributes.Values["13552"]);
            Assert.Equal("shared", PluginAttributes.Values["13808"]);
            Assert.False(PluginAttributes.Values.ContainsKey("13103"));

            // The plugin's data gets the applied values: sloped distance, no decimals, on the line.
            var text = Only(Run(), "DrawingText");
            Assert.Equal("5000", text["TextString"]);
            Assert.Equal("2000,1500,0", text["InsertionPoint"]);
        }
    }
}
