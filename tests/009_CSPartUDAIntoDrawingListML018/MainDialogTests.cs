using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CS_Part_UDA_Into_Drawing_List_ML018;
using Tekla.Structures.Host;
using TeklaHost;
using Xunit;
using static Ui;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PartUdaIntoDrawingList.Tests
{
    /// <summary>
    /// The tool window opened over a model file the way the runner's `form` step opens it (behind Main's licence
    /// check); rows are filled, Start is pressed and the window's messages are pumped until the worker is done.
    /// </summary>
    public class MainDialogTests
    {
        static string Dir => Path.GetDirectoryName(typeof(MainDialogTests).Assembly.Location);

        /// <summary>
        /// The model folder "udas" with the host's Template.int of drawing user properties. ParserInp reads it as
        /// folder + "\Template.int", which on Linux is a file of that name beside the folder: both are written.
        /// </summary>
        static void WriteTemplate()
        {
            string text = "DRAWING\nPROPERTY(DR_COUNT,\"count\"[count[integer\nPROPERTY(DR_CHECKED,\"checked\"[checked[date.1\n";
            Directory.CreateDirectory(Path.Combine(Dir, "udas"));
            File.WriteAllText(Path.Combine(Dir, "udas", "Template.int"), text);
            File.WriteAllText(Path.Combine(Dir, "udas") + "\\Template.int", text);
        }

        static Form Open(string model)
        {
            Environment.CurrentDirectory = Dir;
            WriteTemplate();
            Runner.Open(Path.Combine(Dir, model));
            var form = Runner.CreateForm(typeof(MainDialog).Assembly.Location, "CS_Part_UDA_Into_Drawing_List_ML018.MainDialog");
            form.Show();
            return form;
        }

        static void Pick(Form form, string combo, int index) => Field<ComboBox>(form, combo).SelectedIndex = index;
        static void Type(Form form, string box, string text) => Field<TextBox>(form, box).Text = text;

        /// <summary>
        /// While the action runs, a timer hands every modal window that opens (a message box, the format dialog) to
        /// answer, which must close it; returns the windows' types in order.
        /// </summary>
        static List<string> Answering(Action<Form> answer, Action action)
        {
            var seen = new List<string>();
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var modal = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible);
                if (modal == null) return;
                timer.Stop();
                seen.Add(modal.GetType().Name);
                answer(modal);
                timer.Start();
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return seen;
        }

        /// <summary>Presses Start and waits for the worker and its completion (which shows the log, if any).</summary>
        static void Run(Form form)
        {
            Field<Button>(form, "startBtn").PerformClick();
            var worker = Field<System.ComponentModel.BackgroundWorker>(form, "drawingWorker");
            Assert.True(Until(() => !worker.IsBusy && !Field<bool>(form, "isOperating")));
        }

        /// <summary>The drawing lines of the model file as the runner writes it back.</summary>
        static Dictionary<string, HostRecord> SavedDrawings(string name)
        {
            string path = Path.Combine(Dir, name);
            ModelFile.Current.Save(path);
            return ModelFile.Load(path).Records.Where(r => r.Type == "Drawing").ToDictionary(r => r["id"]);
        }

        [Fact]
        public void StartCopiesPartAssemblyAndProjectValuesIntoTheSelectedDrawings()
        {
            var form = Open("values.model");
            try
            {
                // Row 1: part name -> title 1. Row 2: assembly user property ZONE -> drawing user property DR_ZONE
                // (text). Row 3: project name -> drawing name. Row 4: typed text -> title 2. Every drawing type, the
                // drawing's own part.
                Pick(form, "partCmb1", 0);
                Pick(form, "targetAttributeCmb1", 1);
                Pick(form, "sourceCmb2", 1);
                Pick(form, "assemblyCmb2", 6);
                Type(form, "attributeTextBox2", "ZONE");
                Pick(form, "targetAttributeCmb2", 4);
                Type(form, "drawingAttributeTextBox2", "DR_ZONE");
                Pick(form, "sourceCmb3", 2);
                Pick(form, "projectCmb3", 0);
                Pick(form, "targetAttributeCmb3", 0);
                Pick(form, "sourceCmb4", 3);
                Type(form, "attributeTextBox4", "REV-A");
                Pick(form, "targetAttributeCmb4", 2);
                Pick(form, "drawingTypeCmb", 4);
                Pick(form, "drawingSourceCmb", 1);
                var boxes = Answering(f => f.Close(), () => Run(form));

                Assert.Empty(boxes);
                Assert.Equal(new[] { 100, 101 }, DrawingStore.Current.Modified.OrderBy(i => i));
                var d = SavedDrawings("values.out.model");
                Assert.Equal(new[] { "BEAM", "north", "Tower", "REV-A" }, new[] { d["100"]["Title1"], d["100"]["UDA:DR_ZONE"], d["100"]["Name"], d["100"]["Title2"] });
                Assert.Equal(new[] { "COLUMN", "south", "Tower", "REV-A" }, new[] { d["101"]["Title1"], d["101"]["UDA:DR_ZONE"], d["101"]["Name"], d["101"]["Title2"] });
                Assert.Equal("plan", d["102"]["Name"]);
                Assert.Null(d["102"]["Title1"]);
            }
            finally { form.Close(); }
        }

        [Fact]
        public void RowWhoseSourceGivesNoValueWritesNothingAndReportsTheDrawing()
        {
            var form = Open("mixed.model");
            try
            {
                // Part name -> title 2: the GA drawing is made of no part, so its row gives no value.
                Pick(form, "partCmb1", 0);
                Pick(form, "targetAttributeCmb1", 2);
                Pick(form, "drawingTypeCmb", 4);
                Pick(form, "drawingSourceCmb", 1);
                var boxes = Answering(f => f.Close(), () => Run(form));

                Assert.Equal(new[] { "MessageBoxForm" }, boxes);
                var updater = Field<object>(form, "updater");
                // Mark, the hidden separators and the hidden "skipped" text around the drawing's name.
                Assert.Equal("13948[G.1]5522plan1271612704" + "4215", Field<string>(updater, "skippedLog"));
                var d = SavedDrawings("mixed.out.model");
                Assert.Equal("BEAM", d["100"]["Title2"]);
                Assert.Equal("keep", d["102"]["Title2"]);
            }
            finally { form.Close(); }
        }

        [Fact]
        public void FormatDialogButtonsBuildTheMaskThatReturnsIntoTheRow()
        {
            var form = Open("values.model");
            try
            {
                Pick(form, "sourceCmb1", 4);
                var boxes = Answering(dialog =>
                {
                    // The user drops the palette keys "LINE" and then "NUM" at the start of the selection (so "NUM"
                    // comes first), then presses OK.
                    var selected = Field<FlowLayoutPanel>(dialog, "selectedFlowLayoutPanel");
                    var at = selected.PointToScreen(new System.Drawing.Point(2, 2));
                    var drop = dialog.GetType().GetMethod("OnDragDrop", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(object), typeof(DragEventArgs) }, null);
                    foreach (var key in new[] { "collectionNameButton", "collectionNumberButton" })
                    {
                        var panel = Field<Button>(dialog, key).Parent;
                        drop.Invoke(dialog, new object[] { selected, new DragEventArgs(new DataObject(panel), 0, at.X, at.Y, DragDropEffects.Move, DragDropEffects.Move) });
                    }
                    Assert.Equal(2, selected.Controls.Count);
                    Field<Button>(dialog, "okButton").PerformClick();
                }, () => Field<Button>(form, "outputFormatBtn1").PerformClick());

                Assert.Equal(new[] { "FileNameForm" }, boxes);
                // Each key's text followed by the hidden separator 5522.
                Assert.Equal("NUM5522LINE5522", Field<RichTextBox>(form, "formatRichTextBox1").Text);
                // The parts string is built with the hidden format 592, which holds no placeholder: one "592" per key.
                Assert.Equal("592592", Field<Label>(form, "formatLabel1").Text);
            }
            finally { form.Close(); }
        }

        [Fact]
        public void ComposedInputJoinsItsPiecesIntoOneValuePerDrawing()
        {
            var form = Open("values.model");
            try
            {
                // The parts string the format dialog leaves in the row: project name, "-", a counter from 7, "/", part name.
                Pick(form, "sourceCmb1", 4);
                Field<Label>(form, "formatLabel1").Text = "proj;dash;countdraw,7;slash;partname";
                Pick(form, "targetAttributeCmb1", 3);
                Pick(form, "drawingSourceCmb", 1);
                Answering(f => f.Close(), () => Run(form));

                var d = SavedDrawings("composed.out.model");
                Assert.Equal("Tower-7/BEAM", d["100"]["Title3"]);
                Assert.Equal("Tower-8/COLUMN", d["101"]["Title3"]);
            }
            finally { form.Close(); }
        }

        [Fact]
        public void TypingAKnownDrawingUserPropertySetsAndLocksTheRowType()
        {
            var form = Open("values.model");
            try
            {
                var type = Field<ComboBox>(form, "targetTypeCmb1");
                Pick(form, "targetAttributeCmb1", 4);
                Type(form, "drawingAttributeTextBox1", "DR_COUNT");
                Assert.Equal(1, type.SelectedIndex);
                Assert.False(type.Enabled);
                Type(form, "drawingAttributeTextBox1", "DR_CHECKED");
                Assert.Equal(4, type.SelectedIndex);
                Type(form, "drawingAttributeTextBox1", "DR_OTHER");
                Assert.True(type.Enabled);
            }
            finally { form.Close(); }
        }
    }
}
