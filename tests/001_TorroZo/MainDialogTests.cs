using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Host;
using Tekla.Structures.Model;
using TeklaHost;
using Xunit;
using static Ui;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TorroZo.Tests
{
    /// <summary>
    /// The export window opened over a model file the way the runner's `form` step opens it; its controls are set and
    /// the export that Export's worker runs behind the licence check (MainDialog.RunExport) is called on the form.
    /// A bare export file name goes to the model's reports folder as .txt; a rooted path or one with backslashes is kept.
    /// </summary>
    public class MainDialogTests : IDisposable
    {
        static string Dir => Path.GetDirectoryName(typeof(MainDialogTests).Assembly.Location);
        static string Reports => Path.Combine(Dir, "reports");
        static string ExportFolder => Path.Combine(Dir, "GT-Framing-Machine-Export");
        static string Log => Path.Combine(ExportFolder, LogFile.fileName);
        static string Dotted => Path.Combine(Dir, "site.v2");

        readonly CultureInfo culture = Thread.CurrentThread.CurrentCulture;
        Form form;

        public MainDialogTests()
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            foreach (var d in new[] { Reports, ExportFolder, Path.Combine(Dir, "attributes"), Dotted })
                if (Directory.Exists(d)) Directory.Delete(d, true);
        }

        public void Dispose()
        {
            if (form != null && !form.IsDisposed) form.Close();
            Thread.CurrentThread.CurrentCulture = culture;
        }

        MainDialog Open(string model)
        {
            Environment.CurrentDirectory = Dir;
            Runner.Open(Path.Combine(Dir, model));
            form = Runner.CreateForm(typeof(MainDialog).Assembly.Location, "TorroZo.MainDialog");
            form.Show();
            Application.DoEvents();
            return (MainDialog)form;
        }

        static void Pick(Form form, string combo, int index) => Field<ComboBox>(form, combo).SelectedIndex = index;
        static void Type(Form form, string box, string text) => Field<TextBox>(form, box).Text = text;
        static string Text(Form form, string control) => Field<Control>(form, control).Text;

        /// <summary>All assemblies, mill and nail export off, the export file walls.csv (to reports/walls.txt).</summary>
        MainDialog OpenWalls()
        {
            var dialog = Open("walls.model");
            Pick(dialog, "comboBox_selectAssmIndex", 1);
            Pick(dialog, "comboBox_exportMill", 1);
            Pick(dialog, "comboBox_exportNails", 1);
            Type(dialog, "textBox_exportFilePath", "walls.csv");
            return dialog;
        }

        /// <summary>Mill and nail export on (the default) with the part names HOLE and NAILS; files mill_W3-IL/-OL.txt.</summary>
        MainDialog OpenMill()
        {
            var dialog = Open("mill.model");
            Pick(dialog, "comboBox_selectAssmIndex", 1);
            Type(dialog, "textBox_exportFilePath", "mill_walls.csv");
            Type(dialog, "textBox_exportMillFilePath", "mill.csv");
            Type(dialog, "attributefileNameTextBox1", "HOLE");
            Type(dialog, "attributefileNameTextBox4", "NAILS");
            return dialog;
        }

        /// <summary>The log's events as "TYPE message" (the time stamp left off).</summary>
        static string[] Events() => File.ReadAllLines(Log).Select(l => string.Join(" ", l.Split('\t').Skip(1))).ToArray();

        /// <summary>
        /// While the action runs, a timer hands every modal window that opens (the replace question) to answer, which
        /// must close it; returns how many opened.
        /// </summary>
        static int Answering(Action<Form> answer, Action action)
        {
            int seen = 0;
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var modal = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible);
                if (modal == null) return;
                timer.Stop();
                seen++;
                answer(modal);
                timer.Start();
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return seen;
        }

        static void Answer(Form dialog, bool yes, bool forAll)
        {
            Assert.IsType<ReplaceDialog>(dialog);
            Field<CheckBox>(dialog, "checkBox_useForAll").Checked = forAll;
            Field<Button>(dialog, yes ? "buttonYes" : "buttonNo").PerformClick();
        }

        // Job 1: the framing export. Stud positions are the studs' left faces along the wall (45 wide, axes at
        // X 22.5 / 1500 / 2977.5, so 0 / 1477.5 / 2955); full-height studs are type A (LH-NC3S), the short stud in W2
        // that stands on the bottom plate and stops below the top plate type C (AAA). The two W1 walls are equal:
        // one row, count 2 (written again in the "done" column). The widest assembly's row comes first.
        [Fact]
        public void FramingExportWritesOneRowPerDistinctAssemblyWithItsCount()
        {
            var dialog = OpenWalls();
            dialog.RunExport();

            Assert.Equal(new[]
            {
                "Assembly Number,Count,Info,Stanchion Type·1,Stanchion Position·1,Stanchion Type·2,Stanchion Position·2," +
                    "Stanchion Type·3,Stanchion Position·3,Stanchion Type·4,Stanchion Position·4,",
                "W2,1,1,LH-NC3S,0,LH-NC3S,977.5,AAA,1977.5,LH-NC3S,2955,",
                "W1,2,2,LH-NC3S,0,LH-NC3S,1477.5,LH-NC3S,2955,,,",
            }, File.ReadAllLines(Path.Combine(Reports, "walls.txt")));
            Assert.Equal(new[] { "INFO walls.txt·78514094" }, Events());
        }

        [Fact]
        public void EmptyClassListLogsTheErrorAndExportsNothing()
        {
            var dialog = OpenWalls();
            Type(dialog, "textBox_classListText", "");
            dialog.RunExport();

            Assert.False(Directory.Exists(Reports));
            Assert.Equal(new[] { "ERROR 1012" }, Events());
        }

        // The export options: only the selected assemblies (Selected id=120), the content "type and length" (the
        // length joined after the hidden marker 13786), three header rows (header and two empty lines), no "done"
        // column, the separator ';'.
        [Fact]
        public void SelectedAssembliesContentHeaderRowsDoneFieldAndSeparatorShapeTheRows()
        {
            var dialog = OpenWalls();
            Pick(dialog, "comboBox_selectAssmIndex", 0);
            Pick(dialog, "comboBox_contentType", 1);
            Pick(dialog, "comboBox_headerRowNumber", 3);
            Pick(dialog, "comboBox_includeDoneField", 1);
            Pick(dialog, "comboBox_Separator", 1);
            dialog.RunExport();

            Assert.Equal(new[]
            {
                "Assembly Number;Count;Stanchion Type·1;Stanchion Position·1;Stanchion Type·2;Stanchion Position·2;" +
                    "Stanchion Type·3;Stanchion Position·3;Stanchion Type·4;Stanchion Position·4;",
                "",
                "",
                "W2;1;LH-NC3S_137862910;;0;LH-NC3S_137862910;;977.5;AAA_137861455;;1977.5;LH-NC3S_137862910;;2955;",
            }, File.ReadAllLines(Path.Combine(Reports, "walls.txt")));
        }

        // A main part in an excluded class leaves its whole assembly out; studs outside the class list are no
        // stanchions: with W2's short stud in class 73 only its three full studs are left.
        [Fact]
        public void ExcludedAndUnlistedClassesAreLeftOut()
        {
            var dialog = OpenWalls();
            var model = new Model();
            var stud = (Beam)model.SelectModelObject(new Tekla.Structures.Identifier(26));
            stud.Class = "73";
            stud.Modify();
            var plate = (Beam)model.SelectModelObject(new Tekla.Structures.Identifier(1));
            plate.Class = "80";
            plate.Modify();
            Type(dialog, "attributefileNameTextBox2", "80");
            dialog.RunExport();

            Assert.Equal(new[]
            {
                "W1,1,1,LH-NC3S,0,LH-NC3S,1477.5,LH-NC3S,2955,",
                "W2,1,1,LH-NC3S,0,LH-NC3S,977.5,LH-NC3S,2955,",
            }, File.ReadAllLines(Path.Combine(Reports, "walls.txt")).Skip(1));
        }

        // A class that is no whole number is in neither list: the part is measured but is no stanchion.
        [Fact]
        public void ANonNumericClassIsNeitherExcludedNorListed()
        {
            var dialog = OpenWalls();
            var stud = (Beam)new Model().SelectModelObject(new Tekla.Structures.Identifier(26));
            stud.Class = "STUD";
            stud.Modify();

            // A failed export shows a message box: closed here, the run fails instead of hanging.
            Assert.Equal(0, Answering(d => d.Close(), dialog.RunExport));
            Assert.Equal(new[]
            {
                "W1,2,2,LH-NC3S,0,LH-NC3S,1477.5,LH-NC3S,2955,",
                "W2,1,1,LH-NC3S,0,LH-NC3S,977.5,LH-NC3S,2955,",
            }, File.ReadAllLines(Path.Combine(Reports, "walls.txt")).Skip(1));
        }

        // A shorter row is padded to the widest one with two cells per missing stanchion: the W1 walls without their
        // middle studs have two stanchions to W2's four.
        [Fact]
        public void ShortRowsArePaddedWithTwoCellsPerMissingStanchion()
        {
            var dialog = OpenWalls();
            var model = new Model();
            foreach (int id in new[] { 4, 14 })
            {
                var stud = (Beam)model.SelectModelObject(new Tekla.Structures.Identifier(id));
                stud.Class = "73";
                stud.Modify();
            }
            dialog.RunExport();

            Assert.Equal("W1,2,2,LH-NC3S,0,LH-NC3S,2955,,,,,", File.ReadAllLines(Path.Combine(Reports, "walls.txt"))[2]);
        }

        // Job 2: mill and nail export. The board's cut named HOLE (1000..2000 x 1000..2000) is a free contour (process
        // 7) from its lowest left corner round and back to it, on the board's side (-OL, RH-NC3S); the nail line NAILS
        // (Z 100 to 1000, hidden pitch 14010=300) gives nails (process 1) every 300 and one at its end, on the other
        // side (-IL, LH-NC3S). Columns: remark, X, Y, diameter, type, remark 2 and 3.
        [Fact]
        public void MillAndNailExportWritesInnerAndOuterFilesPerAssembly()
        {
            var dialog = OpenMill();
            dialog.RunExport();

            string header = ",,;,Freehole,_UN_500x500_Hole,Hole,,,,,";
            Assert.Equal(new[]
            {
                header,
                "LH-NC3S,500,100,,1,,,",
                "LH-NC3S,500,400,,1,,,",
                "LH-NC3S,500,700,,1,,,",
                "LH-NC3S,500,1000,,1,,,",
            }, File.ReadAllLines(Path.Combine(Reports, "mill_W3-IL.txt")));
            Assert.Equal(new[]
            {
                header,
                "RH-NC3S,1000,1000,,7,,,",
                ",2000,1000,,,,,",
                ",2000,2000,,,,,",
                ",1000,2000,,,,,",
                ",1000,1000,,,,,",
            }, File.ReadAllLines(Path.Combine(Reports, "mill_W3-OL.txt")));
            Assert.Equal(new[] { "W3,1,1,LH-NC3S,0,LH-NC3S,2955," }, File.ReadAllLines(Path.Combine(Reports, "mill_walls.txt")).Skip(1));
        }

        // A path with backslashes is kept (MONO_IOMAP maps them); the assembly and side go before the extension.
        // Without the mill header, with a reset position (X 100, Y 50) closing each file with a row of it.
        [Fact]
        public void MillPathHeaderAndResetRowFollowTheOptions()
        {
            var dialog = OpenMill();
            Type(dialog, "textBox_exportMillFilePath", Dir + "\\GT-Framing-Machine-Export\\mill.csv");
            Pick(dialog, "comboBox_includeHeader", 1);
            Type(dialog, "textBox1", "100");
            Type(dialog, "textBox_resetPosZ", "50");
            dialog.RunExport();

            Assert.Equal(new[]
            {
                "LH-NC3S,500,100,,1,,,",
                "LH-NC3S,500,400,,1,,,",
                "LH-NC3S,500,700,,1,,,",
                "LH-NC3S,500,1000,,1,,,",
                ",100,50,,,,,",
            }, File.ReadAllLines(Path.Combine(ExportFolder, "mill_W3-IL.csv")));
            var outer = File.ReadAllLines(Path.Combine(ExportFolder, "mill_W3-OL.csv"));
            Assert.Equal(new[] { "RH-NC3S,1000,1000,,7,,,", ",100,50,,,,," }, new[] { outer.First(), outer.Last() });
            Assert.Equal(6, outer.Length);
        }

        // The paths the window fills are full paths (rooted, with '/'): they are kept, and in a model folder whose name
        // holds a dot the assembly and side still go into the file's name.
        [Fact]
        public void DefaultPathsWriteThePositionAndMillFilesInTheExportFolder()
        {
            Directory.CreateDirectory(Dotted);
            File.Copy(Path.Combine(Dir, "mill.model"), Path.Combine(Dotted, "mill.model"));
            var dialog = Open(Path.Combine(Dotted, "mill.model"));
            Pick(dialog, "comboBox_selectAssmIndex", 1);
            Type(dialog, "attributefileNameTextBox1", "HOLE");
            Type(dialog, "attributefileNameTextBox4", "NAILS");
            dialog.RunExport();

            string folder = Path.Combine(Dotted, "GT-Framing-Machine-Export");
            Assert.Equal("W3,1,1,LH-NC3S,0,LH-NC3S,2955,", File.ReadAllLines(Path.Combine(folder, "Framing_Machine_Position_Data"))[1]);
            Assert.Equal(5, File.ReadAllLines(Path.Combine(folder, "Framing_Machine_Position_Data_Mill_W3-IL")).Length);
            Assert.Equal(6, File.ReadAllLines(Path.Combine(folder, "Framing_Machine_Position_Data_Mill_W3-OL")).Length);
        }

        [Fact]
        public void ExistingMillFileIsReplacedOnlyWhenTheUserSaysYes()
        {
            var dialog = OpenMill();
            dialog.RunExport();
            string inner = Path.Combine(Reports, "mill_W3-IL.txt"), outer = Path.Combine(Reports, "mill_W3-OL.txt");
            File.WriteAllText(inner, "old");
            File.WriteAllText(outer, "old");

            // No, each time: both files asked for and kept.
            Assert.Equal(2, Answering(d => Answer(d, false, false), dialog.RunExport));
            Assert.Equal("old", File.ReadAllText(inner));
            Assert.Equal("old", File.ReadAllText(outer));

            // Yes for all: asked once, both files written again.
            Assert.Equal(1, Answering(d => Answer(d, true, true), dialog.RunExport));
            Assert.Equal(5, File.ReadAllLines(inner).Length);
            Assert.Equal(6, File.ReadAllLines(outer).Length);
        }

        // Job 3: the window. Shown fills the two paths under <model>/GT-Framing-Machine-Export, the class list "72" and
        // the separator from the culture's list separator (',' here: index 0).
        [Fact]
        public void ShownSetsTheDefaultPathsClassListAndSeparator()
        {
            var dialog = Open("walls.model");

            Assert.Equal(Path.Combine(ExportFolder, "Framing_Machine_Position_Data"), Text(dialog, "textBox_exportFilePath"));
            Assert.Equal(Path.Combine(ExportFolder, "Framing_Machine_Position_Data_Mill"), Text(dialog, "textBox_exportMillFilePath"));
            Assert.Equal("72", Text(dialog, "textBox_classListText"));
            Assert.Equal(0, Field<ComboBox>(dialog, "comboBox_Separator").SelectedIndex);
            Assert.True(Directory.Exists(ExportFolder));
        }

        [Fact]
        public void SeparatorFollowsACultureWhoseListSeparatorIsSemicolon()
        {
            // German: list separator ';', decimal comma.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE", false);
            var dialog = OpenWalls();
            Assert.Equal(1, Field<ComboBox>(dialog, "comboBox_Separator").SelectedIndex);
            dialog.RunExport();

            Assert.Equal("W2;1;1;LH-NC3S;0;LH-NC3S;977,5;AAA;1977,5;LH-NC3S;2955;", File.ReadAllLines(Path.Combine(Reports, "walls.txt"))[1]);
        }

        // Settings are saved and loaded through the SaveLoad strip; loading puts the separator back to the culture's.
        [Fact]
        public void SettingsSaveAndLoadThroughUserCategory()
        {
            var dialog = OpenWalls();
            Type(dialog, "textBox_classListText", "72 74");
            Pick(dialog, "comboBox_Separator", 1);
            var strip = Field<Tekla.Structures.Dialog.UIControls.SaveLoad>(dialog, "userCategory");
            Field<ComboBox>(strip, "nameBox").Text = "walls";
            Field<Button>(strip, "saveButton").PerformClick();

            Type(dialog, "textBox_classListText", "1");
            Field<Button>(strip, "loadButton").PerformClick();

            Assert.Equal("72 74", Text(dialog, "textBox_classListText"));
            Assert.Equal(0, Field<ComboBox>(dialog, "comboBox_Separator").SelectedIndex);
            Assert.True(File.Exists(Path.Combine(Dir, "attributes", "walls.MainDialog")));
        }

        // The export reads the model in the global plane whatever the user's work plane, and puts that plane back.
        [Fact]
        public void WorkPlaneIsGlobalDuringTheExportAndRestoredAfterIt()
        {
            var dialog = OpenWalls();
            var handler = new Model().GetWorkPlaneHandler();
            handler.SetCurrentTransformationPlane(new TransformationPlane(new Point(1000, 500, 0), new Vector(0, 1, 0), new Vector(0, 0, 1)));
            dialog.RunExport();

            Assert.Equal("W1,2,2,LH-NC3S,0,LH-NC3S,1477.5,LH-NC3S,2955,,,", File.ReadAllLines(Path.Combine(Reports, "walls.txt"))[2]);
            var local = handler.GetCurrentTransformationPlane().TransformationMatrixToLocal.Transform(new Point(1000, 700, 300));
            Assert.Equal(new[] { 200.0, 300, 0 }, new[] { local.X, local.Y, local.Z }.Select(v => Math.Round(v, 6)));
            handler.SetCurrentTransformationPlane(new TransformationPlane());
        }

        [Fact]
        public void CloseActivatesTheHostWindow()
        {
            var dialog = Open("walls.model");
            int from = HostLog.Lines.Count;
            Field<Button>(dialog, "buttonClose").PerformClick();

            Assert.Contains("[window] activate main window", HostLog.Lines.Skip(from));
            Assert.True(dialog.IsDisposed);
        }
    }
}
