using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Tekla.Structures.Dialog.UIControls;
using Tekla.Structures.Host;
using TeklaHost;
using Xunit;
using static Ui;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RalreDexs_to_profiles_ML052.Tests
{
    /// <summary>
    /// The coding window opened over a model file the way the runner's `form` step opens it; its controls are set and
    /// the work Apply's worker does behind the licence check (MainDialog.CodeParts) is called on the form. Message boxes
    /// it shows are read and closed. The code library lives beside the model folder under hidden names: the folder
    /// MODEL + "16786", the file MODEL + "16786" + "22012" + "S355" (material key), the backup MODEL + "16786" + "16502".
    /// </summary>
    public class MainDialogTests : IDisposable
    {
        static string Dir => Path.GetDirectoryName(typeof(MainDialogTests).Assembly.Location);
        static string Library => Dir + "1678622012S355";
        static string LibraryFolder => Dir + "16786";
        static string Backup => Dir + "1678616502";

        readonly CultureInfo culture = Thread.CurrentThread.CurrentCulture;
        Form form;

        public MainDialogTests()
        {
            foreach (var d in new[] { LibraryFolder, Path.Combine(Dir, "attributes"), Path.Combine(Dir, "project"), Path.Combine(Dir, "firm") })
                if (Directory.Exists(d)) Directory.Delete(d, true);
            foreach (var f in new[] { Library, Backup })
                if (File.Exists(f)) File.Delete(f);
        }

        public void Dispose()
        {
            if (form != null && !form.IsDisposed) form.Close();
            // the code sets the invariant culture while it reads or writes the library (and keeps it when reading fails)
            Thread.CurrentThread.CurrentCulture = culture;
        }

        MainDialog Open(string model)
        {
            Environment.CurrentDirectory = Dir;
            Runner.Open(Path.Combine(Dir, model));
            form = Runner.CreateForm(typeof(MainDialog).Assembly.Location, "RalreDexs_to_profiles_ML052.MainDialog");
            form.Show();
            Application.DoEvents();
            return (MainDialog)form;
        }

        /// <summary>Runs the coding; every message box it shows meanwhile is read and closed. Returns their texts.</summary>
        static List<string> Code(MainDialog dialog)
        {
            var messages = new List<string>();
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible);
                if (box == null) return;
                messages.Add(Field<string>(box, "msgbox_text"));
                box.Close();
            };
            timer.Start();
            try { dialog.CodeParts(); }
            finally { timer.Stop(); timer.Dispose(); }
            return messages;
        }

        /// <summary>The beam's user property as the model holds it after the run (null when it has none).</summary>
        static string Uda(int id, string name) => ModelStore.Current[id]["UDA:" + name];

        static string[] Codes(int id, string code = "CS_positionNumber", string dimensions = "CS_DIMENSIONS") => new[] { Uda(id, code), Uda(id, dimensions) };

        static void Touch(params string[] files)
        {
            foreach (var f in files)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(Dir, f)));
                File.WriteAllText(Path.Combine(Dir, f), "");
            }
        }

        // Job 1: the selected beams of the first material (24295) are cut at every vertex station, their section
        // outlines merged and grouped: the three angles (one laid the other way round, one with an end cut that leaves
        // its section whole) are one shape "A" with height x width 100x60, the channel the next shape "B" (120x60). The
        // flat bar is a plain rectangle: the rectangular set comes first with an empty code and, counted as a tube by
        // the outer/inner size check, no dimension key. The channel of S235 and the unselected channel get nothing.
        [Fact]
        public void SelectedBeamsOfTheMaterialAreCodedBySection()
        {
            var dialog = Open("profiles.model");
            int commits = ModelStore.Current.Commits;
            Code(dialog);

            Assert.Equal(new[] { "A", "100x60" }, Codes(1));
            Assert.Equal(new[] { "A", "100x60" }, Codes(2));
            Assert.Equal(new[] { "A", "100x60" }, Codes(4));
            Assert.Equal(new[] { "B", "120x60" }, Codes(3));
            Assert.Equal(new[] { "", "" }, Codes(5));
            Assert.Equal(new string[] { null, null }, Codes(6));
            Assert.Equal(new string[] { null, null }, Codes(7));
            Assert.True(ModelStore.Current.Commits > commits);
        }

        // All parts through "so filter": every beam of the material, selected or not, reached through its assembly;
        // the codes go to the user properties named on the UDA tab.
        [Fact]
        public void AllPartsThroughSoFilterAreCodedUnderTheUdaTabNames()
        {
            var dialog = Open("profiles.model");
            Field<ComboBox>(dialog, "comboBoxSelection").SelectedIndex = 1;
            Field<TextBox>(dialog, "textBoxPrefix").Text = "POS";
            Field<TextBox>(dialog, "textBoxDimension").Text = "DIMS";
            Code(dialog);

            foreach (int id in new[] { 1, 2, 4 }) Assert.Equal(new[] { "A", "100x60" }, Codes(id, "POS", "DIMS"));
            foreach (int id in new[] { 3, 7 }) Assert.Equal(new[] { "B", "120x60" }, Codes(id, "POS", "DIMS"));
            Assert.Equal(new string[] { null, null }, Codes(6, "POS", "DIMS"));
            Assert.Equal(new string[] { null, null }, Codes(1));
        }

        // All parts through a named filter (Filter name=angles PROFILE=L*, listed from attributes/angles.PObjGrp):
        // only the beams it matches are grouped, so the angles are the first shape and the channels stay uncoded.
        [Fact]
        public void AllPartsThroughANamedFilterCodeOnlyTheBeamsItMatches()
        {
            Touch("attributes/angles.PObjGrp");
            var dialog = Open("profiles.model");
            Field<ComboBox>(dialog, "comboBoxSelection").SelectedIndex = 1;
            Field<ComboBox>(dialog, "comboBoxFilter").SelectedItem = "angles";
            Code(dialog);

            foreach (int id in new[] { 1, 2, 4 }) Assert.Equal(new[] { "A", "100x60" }, Codes(id));
            foreach (int id in new[] { 3, 5, 7 }) Assert.Equal(new string[] { null, null }, Codes(id));
        }

        // Reset mode "No": a beam whose codes differ keeps them, and a beam already carrying both code properties
        // (24317, 24257) is left out. "Only changed profiles" rewrites both.
        [Theory]
        [InlineData("radioButtonNo", new[] { "Q", "1x1" }, new string[] { null, null })]
        [InlineData("radioButtonOnlyWithWrongCodes", new[] { "A", "100x60" }, new[] { "A", "100x60" })]
        public void ResetModeDecidesWhetherExistingCodesAreRewritten(string mode, string[] coded, string[] marked)
        {
            var dialog = Open("coded.model");
            Field<RadioButton>(dialog, mode).Checked = true;
            Code(dialog);

            Assert.Equal(coded, Codes(1));
            Assert.Equal(marked, Codes(2));
            Assert.Equal(new[] { "A", "100x60" }, Codes(3));
        }

        // Job 2: before grouping the library of the material (key S355 for any hidden material name) is looked for
        // and its folder made; after grouping it is written. Its element names are hidden numbers, which XML refuses:
        // the save ends in its own message (16614, 22947, the error), the file keeps only the XML declaration and no
        // backup is left. The codes were written before that.
        [Fact]
        public void LibrarySaveFailsOnTheHiddenElementNamesAfterTheCodesAreWritten()
        {
            var dialog = Open("profiles.model");
            var messages = Code(dialog);

            Assert.Single(messages);
            Assert.StartsWith("1661422947System.ArgumentException: Invalid name character in '16467'", messages[0]);
            Assert.True(Directory.Exists(LibraryFolder));
            Assert.Equal("<?xml version=\"1.0\" encoding=\"utf-8\"?>", File.ReadAllText(Library));
            Assert.False(File.Exists(Backup));
            Assert.Equal(new[] { "A", "100x60" }, Codes(1));
            Assert.Equal(new[] { "B", "120x60" }, Codes(3));
        }

        // A second run finds that file, backs it up and reads it: a declaration without a root element fails, the
        // run ends in the error's message box and codes nothing (the backup stays).
        [Fact]
        public void SecondRunStopsOnTheLibraryLeftByTheFirst()
        {
            Code(Open("profiles.model"));
            form.Close();
            var dialog = Open("profiles.model");
            var messages = Code(dialog);

            Assert.Single(messages);
            Assert.StartsWith("System.Xml.XmlException: Root element is missing", messages[0]);
            Assert.True(File.Exists(Backup));
            Assert.Equal(new string[] { null, null }, Codes(1));
        }

        // Job 3: the filter combo lists "so filter", then the .PObjGrp files of the model's attributes folder and the
        // XS_PROJECT / XS_FIRM / XS_SYSTEM folders once each, sorted. The reset mode is kept in the hidden bound box
        // labelWarning: saved with a set and loaded back, it checks its radio button again.
        [Fact]
        public void FilterComboListsFilterFilesAndResetModeComesBackThroughTheBoundLabel()
        {
            Touch("attributes/angles.PObjGrp", "project/columns.PObjGrp", "project/angles.PObjGrp", "firm/plates.PObjGrp", "firm/notes.txt");
            var dialog = Open("profiles.model");
            var combo = Field<ComboBox>(dialog, "comboBoxFilter");
            Assert.Equal(new[] { "so filter", "angles", "columns", "plates" }, combo.Items.Cast<string>());
            Assert.Equal("so filter", combo.SelectedItem);

            var saveLoad = Field<SaveLoad>(dialog, "saveLoadAttributes");
            Field<RadioButton>(dialog, "radioButtonOnlyWithWrongCodes").Checked = true;
            saveLoad.SaveAsText = "mine";
            Field<Button>(saveLoad, "saveAsButton").PerformClick();
            Field<RadioButton>(dialog, "radioButtonNo").Checked = true;
            Field<TextBox>(dialog, "textBoxPrefix").Text = "";
            Assert.Equal(Constants.ResetCodingEnum.NO, dialog.resetCoding);

            Field<Button>(saveLoad, "loadButton").PerformClick();
            Assert.True(Field<RadioButton>(dialog, "radioButtonOnlyWithWrongCodes").Checked);
            Assert.Equal(Constants.ResetCodingEnum.YES_ONLY_CHANGED, dialog.resetCoding);
            Assert.True(dialog.rewriteCodes);
            Assert.Equal("CS_positionNumber", Field<TextBox>(dialog, "textBoxPrefix").Text);
        }
    }
}
