using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CS_Rotate_Coordinates_Of_Cross_Section_ML087;
using Tekla.Structures.Dialog.UIControls;
using Tekla.Structures.Host;
using TeklaHost;
using Xunit;
using static Ui;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RotateCoordinatesOfCrossSection.Tests
{
    /// <summary>
    /// The window opened over profiles.model the way the runner's `form` step (and the part's Main) opens it: the source
    /// is picked through the profile catalog button, the name typed, angle and section type chosen and OK pressed; the
    /// window's messages are pumped (message boxes answered) until the worker is done, then the catalog is read back.
    /// </summary>
    public class MainDialogTests
    {
        static string Dir => Path.GetDirectoryName(typeof(MainDialogTests).Assembly.Location);

        // The angle of the source outline in profiles.model, as x,y pairs.
        static readonly double[][] Angle = { new[] { 0.0, 0 }, new[] { 60.0, 0 }, new[] { 60.0, 8 }, new[] { 8.0, 8 }, new[] { 8.0, 100 }, new[] { 0.0, 100 } };

        static MainDialog Open()
        {
            Environment.CurrentDirectory = Dir;
            Runner.Open(Path.Combine(Dir, "profiles.model"));
            var form = (MainDialog)Runner.CreateForm(typeof(MainDialog).Assembly.Location, "CS_Rotate_Coordinates_Of_Cross_Section_ML087.MainDialog");
            form.Show();
            return form;
        }

        static void Pick(Form form, string combo, int index) => Field<ComboBox>(form, combo).SelectedIndex = index;
        static void Type(Form form, string box, string text) => Field<TextBox>(form, box).Text = text;
        static void Press(Control owner, string button) => owner.Controls.Find(button, true).OfType<Button>().First().PerformClick();

        /// <summary>The source picked in the catalog window, as profileCatalog1_SelectionDone takes it.</summary>
        static void PickSource(Form form, string profile)
        {
            var catalog = Field<ProfileCatalog>(form, "profileCatalog1");
            catalog.SelectedProfile = profile;
            Press(catalog, "selectButton");
        }

        /// <summary>
        /// Presses OK and pumps until the worker is done; every message box shown meanwhile (on the window's thread or
        /// the worker's) is answered with answer. Returns the boxes' texts.
        /// </summary>
        static List<string> Ok(Form form, DialogResult answer = DialogResult.OK)
        {
            var texts = new List<string>();
            var worker = Field<BackgroundWorker>(form, "backgroundWorker1");
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible && !texts.Contains(f.GetHashCode() + ""));
                if (box == null) return;
                texts.Add(box.GetHashCode() + "");
                texts.Add(Field<string>(box, "msgbox_text"));
                box.BeginInvoke(new MethodInvoker(() => box.DialogResult = answer));
            };
            timer.Start();
            try
            {
                Field<Button>(form, "okButton").PerformClick();
                Assert.True(Until(() => !worker.IsBusy));
                Application.DoEvents();
            }
            finally { timer.Stop(); timer.Dispose(); }
            return texts.Where((t, i) => i % 2 == 1).ToList();
        }

        /// <summary>The catalog's profile lines of the model file as the runner writes it back, by name.</summary>
        static Dictionary<string, HostRecord> SavedProfiles()
        {
            string path = Path.Combine(Dir, "profiles.out.model");
            ModelFile.Current.Save(path);
            return ModelFile.Load(path).Records.Where(r => r.Type == "Profile").ToDictionary(r => r["name"]);
        }

        /// <summary>The source outline turned by quarter counter-clockwise quarter turns, as the file writes it.</summary>
        static string Turned(int quarter)
        {
            double a = quarter * Math.PI / 2;
            return string.Join(";", Angle.Select(p => HostRecord.Format(new Tekla.Structures.Geometry3d.Point(
                Math.Round(p[0] * Math.Cos(a) - p[1] * Math.Sin(a), 9), Math.Round(p[0] * Math.Sin(a) + p[1] * Math.Cos(a), 9), 0))));
        }

        static string Parameters(HostRecord r) => string.Join(" ", new[] { "h", "b", "t", "s" }.Where(r.Has).Select(k => k + "=" + r[k]));

        [Fact]
        public void OkStoresTheSourceUnderTheNewNameWithTheChosenTypeAndItsSectionTurned()
        {
            var form = Open();
            try
            {
                PickSource(form, "ANGLE100");
                Type(form, "textBox2", "angle100r");
                Pick(form, "angleText", 1);
                Pick(form, "curvatureTypeCombobox", 27);   // item 27 -> sectionTypeIDList[26] = 102
                Assert.Empty(Ok(form));

                Assert.Equal("ANGLE100", Field<TextBox>(form, "textBox1").Text);
                Assert.Equal("8830", Field<Label>(form, "label10").Text);
                Assert.Equal(100, Field<ProgressBar>(form, "progressBar1").Value);
                var p = SavedProfiles();
                Assert.Equal(new[] { "ANGLE100", "HEA200", "ANGLE100R" }, p.Keys);
                Assert.Equal("PROFILE_POLYGON_PLATE", p["ANGLE100R"]["type"]);
                Assert.Equal("h=100 b=60 t=8", Parameters(p["ANGLE100R"]));
                Assert.Equal("0,0,0;0,60,0;-8,60,0;-8,8,0;-100,8,0;-100,0,0", p["ANGLE100R"]["section"]);
                Assert.Equal(Turned(1), p["ANGLE100R"]["section"]);
                Assert.Equal(Turned(0), p["ANGLE100"]["section"]);
            }
            finally { form.Close(); }
        }

        [Theory]
        [InlineData(0, 0, "-100")]                 // section type item 0: no type (-100)
        [InlineData(2, 13, "PROFILE_HQ")]          // item 13 -> 13 (12 is skipped)
        [InlineData(3, 14, "PROFILE_ZZ")]          // item 14 -> 15 (14 is skipped)
        public void AngleItemIsTheNumberOfQuarterTurnsAndTheTypeItemMapsThroughTheTypeList(int angle, int typeItem, string type)
        {
            var form = Open();
            try
            {
                PickSource(form, "ANGLE100");
                Type(form, "textBox2", "TURNED");
                Pick(form, "angleText", angle);
                Pick(form, "curvatureTypeCombobox", typeItem);
                Assert.Empty(Ok(form));

                var p = SavedProfiles()["TURNED"];
                Assert.Equal(type, p["type"]);
                Assert.Equal(Turned(angle), p["section"]);
            }
            finally { form.Close(); }
        }

        [Fact]
        public void NewNameLongerThanTwentyCharactersIsWarnedAndCreatesNothing()
        {
            var form = Open();
            try
            {
                PickSource(form, "ANGLE100");
                Type(form, "textBox2", "ANGLE100-ROTATED-90DG");   // 21 characters
                Pick(form, "angleText", 1);
                Pick(form, "curvatureTypeCombobox", 1);
                Assert.Equal(new[] { "15752" }, Ok(form));

                Assert.Equal("15992", Field<Label>(form, "label10").Text);
                Assert.Equal(new[] { "ANGLE100", "HEA200" }, SavedProfiles().Keys);
            }
            finally { form.Close(); }
        }

        [Theory]
        [InlineData("hea200", DialogResult.No, "HEA200", false)]
        [InlineData("hea200", DialogResult.Yes, "HEA200", true)]
        [InlineData(" ", DialogResult.Yes, "ANGLE100", true)]       // no new name: the source itself is turned
        public void ExistingNameIsAskedForNoKeepsItYesOverwritesIt(string typed, DialogResult answer, string name, bool overwritten)
        {
            var form = Open();
            try
            {
                PickSource(form, "ANGLE100");
                Type(form, "textBox2", typed);
                Pick(form, "angleText", 2);
                Pick(form, "curvatureTypeCombobox", 3);   // item 3 -> PROFILE_L
                Assert.Equal(new[] { "8722" }, Ok(form, answer));

                Assert.Equal("8830", Field<Label>(form, "label10").Text);
                var p = SavedProfiles();
                Assert.Equal(new[] { "ANGLE100", "HEA200" }, p.Keys);
                if (overwritten)
                {
                    Assert.Equal("PROFILE_L", p[name]["type"]);
                    Assert.Equal("h=100 b=60 t=8", Parameters(p[name]));
                    Assert.Equal(Turned(2), p[name]["section"]);
                }
                else
                {
                    Assert.Equal("PROFILE_I", p["HEA200"]["type"]);
                    Assert.Equal("h=190 b=200 t=10 s=6.5", Parameters(p["HEA200"]));
                    Assert.Null(p["HEA200"]["section"]);
                }
            }
            finally { form.Close(); }
        }

        [Fact]
        public void GoToTsActivatesTheHostWindowAndClosesTheDialog()
        {
            var form = Open();
            int from = HostLog.Lines.Count;
            Field<Button>(form, "goTSButton").PerformClick();

            Assert.Contains("[window] activate main window", HostLog.Lines.Skip(from));
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void SaveLoadSavesAndLoadsTheDialogValues()
        {
            var form = Open();
            try
            {
                PickSource(form, "HEA200");
                Type(form, "textBox2", "HEA200R");
                Pick(form, "angleText", 3);
                Pick(form, "curvatureTypeCombobox", 27);
                var saveLoad = Field<SaveLoad>(form, "saveLoad1");
                Press(saveLoad, "saveButton");

                PickSource(form, "ANGLE100");
                Type(form, "textBox2", "OTHER");
                Pick(form, "angleText", 0);
                Pick(form, "curvatureTypeCombobox", 2);
                Press(saveLoad, "loadButton");

                Assert.Equal(new[] { "HEA200", "HEA200R" }, new[] { "textBox1", "textBox2" }.Select(b => Field<TextBox>(form, b).Text));
                Assert.Equal(new[] { 3, 27 }, new[] { "angleText", "curvatureTypeCombobox" }.Select(c => Field<ComboBox>(form, c).SelectedIndex));
            }
            finally { form.Close(); }
        }
    }
}
