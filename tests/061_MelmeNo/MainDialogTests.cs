using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MelmeNo;
using Tekla.Structures.Host;
using Tekla.Structures.Model;
using TeklaHost;
using Xunit;
using static Ui;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MelmeNo.Tests
{
    /// <summary>
    /// The tool window opened over frame.model the way the runner's `form` step (and the part's Main) opens it; its
    /// boxes are set, Start is pressed and the window's messages are pumped until the export worker is done, then the
    /// .din files in the export folder (the model folder's ML090) and the log are read.
    /// </summary>
    public class MainDialogTests
    {
        static string Dir => Path.GetDirectoryName(typeof(MainDialogTests).Assembly.Location);
        static string Export => Path.Combine(Dir, "ML090");

        static MainDialog Open()
        {
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
            Environment.CurrentDirectory = Dir;
            if (Directory.Exists(Export)) Directory.Delete(Export, true);
            Runner.Open(Path.Combine(Dir, "frame.model"));
            var form = (MainDialog)Runner.CreateForm(typeof(MainDialog).Assembly.Location, "MelmeNo.MainDialog");
            form.Show();
            return form;
        }

        static void Close(Form form)
        {
            Assert.True(Until(() => !Field<BackgroundWorker>(form, "backgroundWorker1").IsBusy));
            form.Close();
            Application.DoEvents();
        }

        static void Pick(Form form, string combo, int index) => Field<ComboBox>(form, combo).SelectedIndex = index;
        static void Type(Form form, string box, string text) => Field<TextBox>(form, box).Text = text;
        static void Tick(Form form, string check, string box, string names) { Field<CheckBox>(form, check).Checked = true; Type(form, box, names); }

        /// <summary>Selected beams, operation names from the cut parts' names, loose beams kept.</summary>
        static void ByPartName(Form form)
        {
            Pick(form, "comboBoxScope", 0);
            Pick(form, "comboBoxSourceUDAOperations", 0);
            Pick(form, "comboBoxLooseBeams", 1);
        }

        class Run { public Exception Error; public List<string> Messages = new List<string>(); }

        /// <summary>Presses Start and pumps until the worker is done; message boxes shown meanwhile are closed and their texts kept.</summary>
        static Run Start(Form form, Action whileRunning = null)
        {
            var run = new Run();
            var worker = Field<BackgroundWorker>(form, "backgroundWorker1");
            RunWorkerCompletedEventHandler completed = (s, e) => run.Error = e.Error;
            worker.RunWorkerCompleted += completed;
            var seen = new List<Form>();
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible && !seen.Contains(f));
                if (box == null) return;
                seen.Add(box);
                run.Messages.Add(Field<string>(box, "msgbox_text"));
                box.BeginInvoke(new MethodInvoker(() => box.DialogResult = DialogResult.OK));
            };
            timer.Start();
            try
            {
                Field<Button>(form, "buttonStart").PerformClick();
                whileRunning?.Invoke();
                Assert.True(Until(() => !worker.IsBusy));
                Application.DoEvents();
            }
            finally { timer.Stop(); timer.Dispose(); worker.RunWorkerCompleted -= completed; }
            return run;
        }

        static string[] Din(string name) => File.ReadAllLines(Path.Combine(Export, name));

        static string Guid(int id) => ModelStore.GuidOf(ModelStore.Current[id]).ToString();

        const string Tail = ";input;inventor;ve;ml090;nc2;Pozicija:;Vreme:;(c) Tekla ";

        [Fact]
        public void StartExportsOneDinFilePerAssemblyAndProfileWithTheBeamsOperations()
        {
            var form = Open();
            try
            {
                ByPartName(form);
                Tick(form, "checkBoxNC", "textBoxNameNC", "notch");
                Tick(form, "checkBoxSW", "textBoxNameSW", "SWAGE");
                Tick(form, "checkBoxCrimp", "textBoxNameCrimp", "CRIMP");
                Type(form, "textBoxOut5", "HOLE11");   // output name of bolt holes
                Type(form, "textBoxPositionBeam", "100");
                Type(form, "textBoxPositionStachion", "50");
                Type(form, "textBoxOrientation", "ORIENT");
                Start(form);

                Assert.Equal(new[] { "P42_F1_C89.din" }, Directory.GetFiles(Export, "*.din").Select(Path.GetFileName));
                Assert.Equal(new[]
                {
                    "910_ML090_v2b",
                    "IDENT_PROFILE:C89 (input)",
                    "IDENT_THICKNESS: 1.2 (input)",   // the profile's d
                    // The chord (main part first): length 3000, orientation P from the frame's geometry, flange h 89.
                    "MEMBER_DATA:P42;ACME;1.2;C89;F1;1;3000;C1P" + Tail + "0;0;3000;0;89",
                    "OPERATION:LABEL;100;C1P",
                    "OPERATION:HOLE11;500",           // the two bolts
                    "OPERATION:HOLE11;600",
                    "OPERATION:NOTCH;1220",           // cut 1200..1240, shorter than the 46.9 tool: one hit at its middle
                    // The stud (90 degrees to the chord: a stachion) takes its orientation from the user property ORIENT.
                    "MEMBER_DATA:P42;ACME;1.2;C89;F1;1;2000;S1O:L" + Tail + "1000;0;1000;2000;89",
                    "OPERATION:CRIMP;0",              // crimps on every beam but the first: at 0 and length + 5
                    "OPERATION:LABEL;50;S1O:L",
                    // Cut 300..420 (120) with the 50 swage tool and overlap at least 1: 3 hits spread from 300 to 420.
                    "OPERATION:SWAGE;325",
                    "OPERATION:SWAGE;360",
                    "OPERATION:SWAGE;395",
                    "OPERATION:CRIMP;2005",
                }, Din("P42_F1_C89.din"));
                Assert.Equal("START_BUTTON", Field<Button>(form, "buttonStart").Text);
            }
            finally { Close(form); }
        }

        [Fact]
        public void RunsEventsGoToTheLogAndTheLogIsWrittenIntoTheExportFolderAfterTheRun()
        {
            var form = Open();
            try
            {
                ByPartName(form);
                Tick(form, "checkBoxNC", "textBoxNameNC", "NOTCH");
                var run = Start(form);

                // The log panel's events (the rows of its LogForm grid and of the file), oldest first.
                var log = Field<pelnovel.Log>(form, "controlLog");
                var events = Field<System.Collections.IList>(log, "_events").Cast<pelnovel.Log.LogEvent>().ToList();
                Assert.StartsWith("albl_Started: ", events[0].Message);
                // One event per operation: process = bolt group or cut, parent = the beam it works on.
                Assert.Equal(2, events.Count(e => e.GUID == Guid(3) && e.ParentGUID == Guid(1)));
                Assert.Single(events, e => e.GUID == Guid(4) && e.ParentGUID == Guid(1) && e.ParentName == "CHORD" && e.ParentProfile == "C89");
                Assert.DoesNotContain(events, e => e.GUID == Guid(5));   // the stud's cut SWAGE is no operation: no swage name typed
                Assert.Equal(2, events.Count(e => e.Message == "Info_MainStartMessage"));   // one per exported beam

                // No spreadsheet program here: the run itself writes the log as CSV and ends without an error.
                Assert.Null(run.Error);
                var csv = File.ReadAllLines(Path.Combine(Export, "1484.csv"));   // FileName is the designer's hidden string 1484
                Assert.Equal("albl_Message_Type;albl_Process_GUID;albl_Event;albl_Part_GUID;albl_Part_Name;albl_Part_Profile;albl_Summary", csv[0]);
                Assert.Equal(events.Select(e => string.Join(";", e.TypeString, e.GUID, e.Message, e.ParentGUID, e.ParentName, e.ParentProfile, e.Summary) + ";"),
                    csv.Skip(2).Take(events.Count));
                Assert.Equal("albl_Info;" + Guid(1) + ";Info_MainStartMessage;;;;;", csv[3]);   // the chord's first event
            }
            finally { Close(form); }
        }

        [Fact]
        public void AMachineFileThatCannotBeWrittenIsAnErrorInTheLog()
        {
            var form = Open();
            try
            {
                ByPartName(form);
                // A folder of the machine file's name stands in the export folder: the file cannot be written.
                Directory.CreateDirectory(Path.Combine(Export, "P42_F1_C89.din"));
                Start(form);
                var events = Field<System.Collections.IList>(Field<pelnovel.Log>(form, "controlLog"), "_events").Cast<pelnovel.Log.LogEvent>();
                Assert.Single(events, e => e.Type == pelnovel.Log.EventType.ERROR && e.Message.EndsWith("P42_F1_C89.din"));
            }
            finally { Close(form); }
        }

        [Fact]
        public void StartPressedAgainDuringTheRunCancelsItAndNothingIsWritten()
        {
            var form = Open();
            try
            {
                ByPartName(form);
                // The worker waits for the window's thread at its first status text, so the second press comes first.
                var run = Start(form, () => Field<Button>(form, "buttonStart").PerformClick());
                Assert.Null(run.Error);   // WriteLogFile was not reached
                Assert.False(Directory.Exists(Export));
                Assert.Equal("START_BUTTON", Field<Button>(form, "buttonStart").Text);
            }
            finally { Close(form); }
        }

        [Fact]
        public void BeamWhoseNumberingIsNotUpToDateGivesTheNoMemberWarningAndNoExport()
        {
            var form = Open();
            try
            {
                ByPartName(form);
                var stud = new Model().SelectModelObject(new Tekla.Structures.Identifier(2));
                Assert.True(stud.Modify());
                var run = Start(form);
                Assert.Equal(new[] { "MESSAGE_NOMEMBER" }, run.Messages);
                Assert.False(Field<BackgroundWorker>(form, "backgroundWorker1").IsBusy);
                Assert.False(Directory.Exists(Export));
            }
            finally { Close(form); }
        }

        [Fact]
        public void NamesFromAUserPropertyTypeBoltsAndCutsAndAnUnknownNameIsAnError()
        {
            var form = Open();
            try
            {
                Pick(form, "comboBoxScope", 0);
                Pick(form, "comboBoxSourceUDAOperations", 1);
                Pick(form, "comboBoxLooseBeams", 1);
                Type(form, "textBoxUDAOperationName", "OPNAME");
                Tick(form, "checkBoxD", "textBoxNameD", "DIMPLE");
                Tick(form, "checkBoxNC", "textBoxNameNC", "NOTCH");
                Tick(form, "checkBoxSW", "textBoxNameSW", "SWAGE");
                Field<CheckBox>(form, "checkBoxCrimp").Checked = false;
                Start(form);

                var lines = Din("P42_F1_C89.din");
                Assert.Equal(new[] { "OPERATION:DIMPLE;500", "OPERATION:DIMPLE;600", "OPERATION:NOTCH;1220" }, lines.Where(l => l.StartsWith("OPERATION:")));
                Assert.Equal(2, lines.Count(l => l.StartsWith("MEMBER_DATA:")));
                var events = Field<System.Collections.IList>(Field<pelnovel.Log>(form, "controlLog"), "_events").Cast<pelnovel.Log.LogEvent>();
                Assert.Single(events, e => e.Type == pelnovel.Log.EventType.ERROR && e.GUID == Guid(5) && e.Message == "Error_NameNotFound" && e.ParentGUID == Guid(2));
            }
            finally { Close(form); }
        }

        [Fact]
        public void AllBeamsGroupByAssemblyAndProfileAndSkippingLooseBeamsDropsASingleBeamAssembly()
        {
            var form = Open();
            try
            {
                ByPartName(form);
                Pick(form, "comboBoxScope", 1);
                Start(form);
                Assert.Equal(new[] { "P42_F1_C89.din", "P42_L1_C150.din" }, Directory.GetFiles(Export, "*.din").Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal));
                Assert.Equal("IDENT_THICKNESS: 1.5 (input)", Din("P42_L1_C150.din")[2]);
                Assert.StartsWith("MEMBER_DATA:P42;ACME;1.5;C150;L1;1;1500;L1", Din("P42_L1_C150.din")[3]);

                Directory.Delete(Export, true);
                Pick(form, "comboBoxLooseBeams", 0);
                Start(form);
                Assert.Equal(new[] { "P42_F1_C89.din" }, Directory.GetFiles(Export, "*.din").Select(Path.GetFileName));
                Assert.Equal(2, Din("P42_F1_C89.din").Count(l => l.StartsWith("MEMBER_DATA:")));
            }
            finally { Close(form); }
        }
    }
}
