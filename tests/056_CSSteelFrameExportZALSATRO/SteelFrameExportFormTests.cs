using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using OfficeOpenXml;
using Tekla.Structures.Host;
using Tekla.Structures.Model;
using TeklaHost;
using Xunit;
using static Ui;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CS_Steel_Frame_Export_ZALSATRO.Tests
{
    /// <summary>
    /// The tool window opened over a copy of a model file in a folder of its own (the runner's `form` step), its controls
    /// set and its buttons pressed. Exports land in the model folder's Exported/ (paths built with backslashes: run with
    /// MONO_IOMAP=all). The machines workbook is written with EPPlus, one sheet a machine.
    /// </summary>
    public class SteelFrameExportFormTests : IDisposable
    {
        static string Dir => Path.GetDirectoryName(typeof(SteelFrameExportFormTests).Assembly.Location);

        readonly CultureInfo culture = Thread.CurrentThread.CurrentCulture;
        readonly string work = Path.Combine(Path.GetTempPath(), "056_" + Guid.NewGuid().ToString("N"));
        Form form;

        public SteelFrameExportFormTests()
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            Directory.CreateDirectory(work);
        }

        public void Dispose()
        {
            if (form != null && !form.IsDisposed) form.Close();
            Thread.CurrentThread.CurrentCulture = culture;
            try { Directory.Delete(work, true); } catch (IOException) { }
        }

        string Exported => Path.Combine(work, "Exported");

        /// <summary>Opens the window over a copy of the model (with extra lines) in a folder of its own.</summary>
        SteelFrameExportForm Open(string model = "frame.model", params string[] extraLines)
        {
            File.WriteAllLines(Path.Combine(work, model), File.ReadAllLines(Path.Combine(Dir, model)).Concat(extraLines));
            Environment.CurrentDirectory = work;
            Runner.Open(Path.Combine(work, model));
            // Run's Apply stores the window's values for the process; each window starts without them.
            PluginAttributes.Values.Clear();
            form = Runner.CreateForm(typeof(SteelFrameExportForm).Assembly.Location, "CS_Steel_Frame_Export_ZALSATRO.SteelFrameExportForm");
            form.Show();
            Application.DoEvents();
            return (SteelFrameExportForm)form;
        }

        /// <summary>Writes a machines workbook: per sheet (machine) its rows of cells.</summary>
        string Machines(params (string name, object[][] rows)[] sheets)
        {
            string path = Path.Combine(work, "machines.xlsx");
            using (var package = new ExcelPackage(new FileInfo(path)))
            {
                foreach (var sheet in sheets)
                {
                    var ws = package.Workbook.Worksheets.Add(sheet.name);
                    for (int r = 0; r < sheet.rows.Length; r++)
                        for (int c = 0; c < sheet.rows[r].Length; c++)
                            ws.Cells[r + 1, c + 1].Value = sheet.rows[r][c];
                }
                package.Save();
            }
            return path;
        }

        static readonly object[][] Howick =
        {
            new object[] { "Operation", "Command", "Diameter" },
            new object[] { "NOTCH", "NOTCH_C" },
            new object[] { "LIP_CUT", "LIP" },
            new object[] { "SWAGE", "SWG" },
            new object[] { "DIMPLE", "DIMPLE_8", 8 },
            new object[] { "DIMPLE", "DIMPLE_10", 10 },
            new object[] { "SERVICE_HOLE", "SERVICE", 32 },
            new object[] { "TRUSS", "WEB" },
        };

        static readonly object[][] Frama =
        {
            new object[] { "NOTCH", "NT" },
            new object[] { "LIP_CUT", "LC" },
            new object[] { "SWAGE", "SW" },
            new object[] { "DIMPLE", "DM12", 12 },
            new object[] { "TRUSS", "TR" },
        };

        /// <summary>Presses the button; message boxes shown meanwhile are closed and their texts returned.</summary>
        static List<string> Press(Form form, string button)
        {
            var texts = new List<string>();
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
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

        static BackgroundWorker Worker(Form f, string name) => Field<BackgroundWorker>(f, name);

        /// <summary>Types the machines file path and waits for the loading worker.</summary>
        static void LoadMachines(Form f, string path)
        {
            Field<TextBox>(f, "textBoxMachinePath").Text = path;
            Assert.True(Until(() => !Worker(f, "backgroundWorker2").IsBusy));
            Application.DoEvents();
        }

        /// <summary>Presses Run and waits until the export worker has finished and Run is enabled again.</summary>
        static List<string> Run(Form f)
        {
            var boxes = Press(f, "ButtonRun");
            Assert.True(Until(() => !Worker(f, "backgroundWorker1").IsBusy && Field<Button>(f, "ButtonRun").Enabled));
            Application.DoEvents();
            return boxes;
        }

        static string Text(Form f, string control) => Field<Control>(f, control).Text;

        /// <summary>The frame with both machines loaded, "Export Select", notch tool 40 wide.</summary>
        SteelFrameExportForm OpenFrame()
        {
            var f = Open();
            LoadMachines(f, Machines(("HOWICK", Howick), ("FRAMA", Frama)));
            Field<RadioButton>(f, "radioButtonSelPieces").Checked = true;
            Field<TextBox>(f, "_txtNotchCutSize").Text = "40";
            return f;
        }

        /// <summary>The GROUP_NAME of a bolt group in the model (null when it has none).</summary>
        static string GroupName(int id)
        {
            string name = null;
            return new Model().SelectModelObject(new Tekla.Structures.Identifier(id)).GetUserProperty("GROUP_NAME", ref name) ? name : null;
        }

        // Job 1 (and 2): the selected track and stud of assembly W1 go to W1.txt (one file per assembly: the file-content
        // combo is unset). The track is 3000 long; the notch cut (X 1000..1100) is cut by the 40 wide tool at centres
        // 1020, 1060 and 1080 (the last one flush with the cut's end); the dimple bolt (size 10) at X 2000 takes the
        // HOWICK sheet's 10 mm dimple name. The stud stands from Z 44.5 to 2400: 2355.5. Each line carries its stick count
        // (1) before the length (mended: the count was never written). Neither member's Y axis is
        // square to the wall plane: two warnings, so the error-log link shows.
        [Fact]
        public void ExportWritesEachAssemblysMembersWithTheirToolCommands()
        {
            var f = OpenFrame();
            Assert.Equal(new[] { "HOWICK", "FRAMA" }, Field<ComboBox>(f, "cbItemMachines").Items.Cast<string>());
            Assert.Equal(0, Field<ComboBox>(f, "cbItemMachines").SelectedIndex);

            Assert.Empty(Run(f));

            Assert.Equal(new[] { "ERRORSandWARNINGS.txt", "W1.txt" }, Directory.GetFiles(Exported).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal));
            Assert.Equal(new[]
            {
                "BTLx,2",
                "Profile,41.0x00.0,0",
                "Header_Info,42,Harbour,W1",
                "StartNewFrame,T1,NoseOut,FxdNone,1,3000.0,NOTCH_C,1020.000,NOTCH_C,1060.000,NOTCH_C,1080.000,DIMPLE_10,2000.000",
                "StartNewFrame,S1,NoseOut,FxdNone,1,2355.5",
            }, File.ReadAllLines(Path.Combine(Exported, "W1.txt")));
            var log = File.ReadAllLines(Path.Combine(Exported, "ERRORSandWARNINGS.txt"));
            Assert.Equal(new[]
            {
                "WARNING: strLogMachineCmd [1] strBeamVisibleInARotationPerspective",
                "WARNING: strLogMachineCmd [2] strBeamVisibleInARotationPerspective",
                "MsgSticksHaveBeenExported(Total of 2 Sticks)",
                "Errors: 0, Warnings: 2",
            }, log.Skip(1));
            Assert.Equal("MsgOperationCompletedSucesfuly\nMsgSticksHaveBeenExported(Total of 2 Sticks)MsgOperationCompletedButWarningsOccurred",
                         Text(f, "LabelProgressBar"));
            Assert.True(Field<LinkLabel>(f, "linkLabelShowErrorLogFile").Visible);
        }

        // The box beside the "Swage Size" label sets the swage tool: 20 wide over a swage cut X 1500..1600 gives centres
        // 1510 to 1590, the last one flush with the cut's end.
        [Fact]
        public void SwageSizeBoxSetsTheSwageToolWidth()
        {
            var f = OpenFrame();
            var tab = Field<TextBox>(f, "_txtNotchCutSize").Parent;
            var label = tab.Controls.OfType<Label>().Single(l => l.Text == "Swage Size (mm)");
            tab.Controls.OfType<TextBox>().Single(b => Math.Abs(b.Top - label.Top) < 10).Text = "20";
            var swage = new BooleanPart { Father = new Model().SelectModelObject(new Tekla.Structures.Identifier(1)), Type = BooleanPart.BooleanTypeEnum.BOOLEAN_CUT };
            swage.OperativePart = new Beam(new Tekla.Structures.Geometry3d.Point(1500, 0, 0), new Tekla.Structures.Geometry3d.Point(1600, 0, 0)) { Profile = { ProfileString = "100*100" } };
            Assert.True(swage.Insert() && swage.SetUserProperty("AlbenorMachOp", "SWAGE"));

            Assert.Empty(Run(f));

            Assert.Contains("SWG,1510.000,SWG,1530.000,SWG,1550.000,SWG,1570.000,SWG,1590.000", File.ReadAllLines(Path.Combine(Exported, "W1.txt"))[3]);
        }

        // A member set off its line (Depth FRONT: its solid lies up its Y axis) takes its solid's centre line as its ends.
        [Fact]
        public void SolidCentreLineFollowsAMemberSetOffItsLine()
        {
            File.WriteAllLines(Path.Combine(work, "frame.model"), File.ReadAllLines(Path.Combine(Dir, "frame.model"))
                .Concat(new[] { "Beam id=30 StartPoint=0,0,3000 EndPoint=3000,0,3000 Profile=C89 Position.Depth=FRONT" }));
            Runner.Open(Path.Combine(work, "frame.model"));
            var beam = (Beam)new Model().SelectModelObject(new Tekla.Structures.Identifier(30));
            var min = beam.GetSolid().MinimumPoint;
            var max = beam.GetSolid().MaximumPoint;
            var member = new AlbenorBeam();

            EnvelopePlane.GetBeamSolidCentreLines(beam, ref member);

            var centre = new Tekla.Structures.Geometry3d.Point(min.X, (min.Y + max.Y) / 2, (min.Z + max.Z) / 2);
            Assert.True(Tekla.Structures.Geometry3d.Distance.PointToPoint(centre, member.SolidStartPnt) < 0.001, $"expected {centre}, got {member.SolidStartPnt}");
        }

        // Job 1, mistake: no machine file was loaded, so Run shows the code's "cannot be read" message and writes nothing.
        [Fact]
        public void RunWithoutMachineFileShowsCannotBeReadAndWritesNothing()
        {
            var f = Open();
            Field<RadioButton>(f, "radioButtonSelPieces").Checked = true;

            Assert.Equal(new[] { "MsgErrorThisFileCannotBeRead" }, Run(f));
            Assert.Empty(Directory.GetFiles(Exported));
        }

        // Job 2: the FRAMA sheet names the tools otherwise; its only dimple is 12 mm, so the 10 mm bolt keeps the plain
        // DIMPLE name. The notch box keeps its default (46mm, no number): the 46 wide default tool, centres 1023, 1069
        // and 1077. A sheet without operations (EMPTY) is refused with the code's message. A sheet without the NOTCH
        // operation (NONOTCH) stops the export at the notch: the failure is logged as an error and the log link shows
        // (mended: it was swallowed, the log said "Errors: 0").
        [Fact]
        public void SelectedMachineSheetNamesTheToolCommands()
        {
            var f = Open();
            LoadMachines(f, Machines(("HOWICK", Howick), ("FRAMA", Frama), ("EMPTY", new[] { new object[] { "Operation", "Command" } }),
                                     ("NONOTCH", new[] { new object[] { "DIMPLE", "DM" } })));
            Field<RadioButton>(f, "radioButtonSelPieces").Checked = true;
            var machines = Field<ComboBox>(f, "cbItemMachines");
            Assert.Equal(new[] { "HOWICK", "FRAMA", "EMPTY", "NONOTCH" }, machines.Items.Cast<string>());

            machines.SelectedIndex = 2;
            Assert.Equal(new[] { "MsgSelectedMachineNotOk" }, Run(f));
            Assert.Empty(Directory.GetFiles(Exported));

            machines.SelectedIndex = 1;
            Assert.Empty(Run(f));
            Assert.Equal("StartNewFrame,T1,NoseOut,FxdNone,1,3000.0,NT,1023.000,NT,1069.000,NT,1077.000,DIMPLE,2000.000",
                         File.ReadAllLines(Path.Combine(Exported, "W1.txt"))[3]);

            machines.SelectedIndex = 3;
            Assert.Empty(Run(f));
            Assert.Contains("Errors: 1, Warnings: 2", File.ReadAllLines(Path.Combine(Exported, "ERRORSandWARNINGS.txt")));
            Assert.Contains("MsgOperationCompletedButErrorsOccurred", Text(f, "LabelProgressBar"));
        }

        // Job 1, file layouts: "F" (index 0) writes one file, split at the batch size (1 stick a file: frames_x1, _x2),
        // with the ';' frame separator and ',' decimals, and no Profile name; the members' nose side is decided only
        // per assembly, so here it is FxdNose. "K" (index 2) writes one file per profile.
        [Fact]
        public void OneFileSplitsAtTheBatchSizeAndPerProfileNamesTheFileByProfile()
        {
            var f = OpenFrame();
            Field<ComboBox>(f, "comboBox1").SelectedIndex = 0;
            Field<CheckBox>(f, "checkBoxAbortExporting").Checked = true;
            Field<NumericUpDown>(f, "numericBatchStick").Value = 1;
            Field<ComboBox>(f, "comboBoxFrameSeparator").SelectedIndex = 2;
            Field<ComboBox>(f, "comboBoxDecimalSeparator").SelectedIndex = 2;
            Run(f);

            Assert.Equal(new[] { "BTLx;2", "Profile;;0", "Header_Info;42;Harbour;",
                                 "StartNewFrame;T1;FxdNose;FxdNone;1;3000,0;NOTCH_C;1020,000;NOTCH_C;1060,000;NOTCH_C;1080,000;DIMPLE_10;2000,000" },
                         File.ReadAllLines(Path.Combine(Exported, "frames_x1.txt")));
            Assert.Equal("StartNewFrame;S1;FxdNose;FxdNone;1;2355,5", File.ReadAllLines(Path.Combine(Exported, "frames_x2.txt"))[3]);
            Assert.False(File.Exists(Path.Combine(Exported, "frames_x3.txt")));

            Field<ComboBox>(f, "comboBox1").SelectedIndex = 2;
            Field<CheckBox>(f, "checkBoxAbortExporting").Checked = false;
            Run(f);
            var lines = File.ReadAllLines(Path.Combine(Exported, "C89.txt"));
            Assert.Equal("Profile;C89;0", lines[1]);
            Assert.Equal(new[] { "T1", "S1" }, lines.Skip(3).Select(l => l.Split(';')[1]));
        }

        // Job 1: with "Export" (the whole model) every beam is taken; a beam just inserted (numbering not up to date)
        // fails the run before anything is written.
        [Fact]
        public void NumberingNotUpToDateFailsTheRun()
        {
            var f = OpenFrame();
            Field<RadioButton>(f, "radioAllInProject").Checked = true;
            new Beam { StartPoint = new Tekla.Structures.Geometry3d.Point(0, 0, 3000), EndPoint = new Tekla.Structures.Geometry3d.Point(3000, 0, 3000),
                       Profile = { ProfileString = "C89" }, Name = "NOTCHED TRACK" }.Insert();
            Run(f);

            Assert.Empty(Directory.GetFiles(Exported));
            Assert.StartsWith("MsgOperationFailed", Text(f, "LabelProgressBar"));
        }

        // Job 3: Set with nothing selected picks bolt groups and writes the box in upper case to their GROUP_NAME;
        // Pick reads a picked group's name back.
        [Fact]
        public void SetWritesTheFolderNameToPickedBoltGroupsAndPickReadsItBack()
        {
            var f = Open("groups.model", "Pick objects=4,5", "Pick object=5");
            Field<TabControl>(f, "tabControl1").SelectedIndex = 2;
            Field<TextBox>(f, "textBoxGroupFolderName").Text = "north";
            Press(f, "buttonSetFilter");
            Assert.Equal("NORTH", GroupName(4));
            Assert.Equal("NORTH", GroupName(5));

            Field<TextBox>(f, "textBoxGroupFolderName").Text = "";
            Press(f, "buttonPickObject");
            Assert.Equal("NORTH", Text(f, "textBoxGroupFolderName"));
        }

        // Job 3: Set writes to the selected bolt groups without a pick; Pick over selected groups with different names
        // gives "standard", which disables Set.
        [Fact]
        public void SelectedBoltGroupsWithDifferentNamesReadAsStandard()
        {
            var f = Open("groups.model", "Selected id=4,5");
            Field<TabControl>(f, "tabControl1").SelectedIndex = 2;
            Field<TextBox>(f, "textBoxGroupFolderName").Text = "west";
            Press(f, "buttonSetFilter");
            Assert.Equal("WEST", GroupName(4));
            Assert.Equal("WEST", GroupName(5));
            new Model().SelectModelObject(new Tekla.Structures.Identifier(5)).SetUserProperty("GROUP_NAME", "EAST");

            Press(f, "buttonPickObject");
            Assert.Equal("standard", Text(f, "textBoxGroupFolderName"));
            Assert.False(Field<Button>(f, "buttonSetFilter").Enabled);
        }

        // Job 4: Save as keeps the tool sizes and the whole-model choice (the hidden batch number 1); Load restores them.
        [Fact]
        public void SettingsSaveAndLoadTheToolSizesAndTheExportChoice()
        {
            var f = Open();
            var saveLoad = Field<Control>(f, "saveLoadAttributes");
            Field<TextBox>(f, "_txtNotchCutSize").Text = "40";
            Field<TextBox>(f, "_txtLipCutSize").Text = "30";
            Field<TextBox>(f, "_txtSwageSize").Text = "20";
            Field<RadioButton>(f, "radioAllInProject").Checked = true;
            Field<TextBox>(saveLoad, "saveAsBox").Text = "frames";
            Field<Button>(saveLoad, "saveAsButton").PerformClick();
            Assert.Contains("cutSizeNotch=40", File.ReadAllLines(Path.Combine(work, "attributes", "frames.SteelFrameExportForm")));

            Field<TextBox>(f, "_txtNotchCutSize").Text = "60";
            Field<TextBox>(f, "_txtLipCutSize").Text = "";
            Field<RadioButton>(f, "radioButtonSelPieces").Checked = true;
            Field<ComboBox>(saveLoad, "nameBox").Text = "frames";
            Field<Button>(saveLoad, "loadButton").PerformClick();

            Assert.Equal("40", Text(f, "_txtNotchCutSize"));
            Assert.Equal("30", Text(f, "_txtLipCutSize"));
            Assert.Equal("20", Text(f, "_txtSwageSize"));
            Assert.True(Field<RadioButton>(f, "radioAllInProject").Checked);
        }
    }
}
