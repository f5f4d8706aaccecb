using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Tekla.Structures.Drawing;
using Tekla.Structures.Host;
using TeklaHost;
using Xunit;
using static Ui;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CS_Parts_marking_Net_m049.Tests
{
    /// <summary>
    /// marking.model: beams 1 (top at Z 3095) and 2 (top at Z 4595) seen in the front view 101 (scale 20, view Y =
    /// global Z), drawing parts 102 and 103 selected, picks (3000,3000) and (4000,4000) in the view.
    /// A mark with the elements Name and Profile ("2#3") reads "UPPER HEA200" / "LOWER HEA200": 12 characters of
    /// 0.75 x 2.5 at scale 20 = 450 wide, 2.5 x 20 = 50 high.
    /// </summary>
    public class PartsMarkingTests
    {
        static string Dir => Path.GetDirectoryName(typeof(PartsMarkingTests).Assembly.Location);
        static string Dll => typeof(CSPartsmarkingNetm049Plugin).Assembly.Location;
        static string ModelDir;
        static string Sbl => Path.Combine(ModelDir, "attributes", "standard.sbl");

        /// <summary>Opens a copy of marking.model (a model folder with its attributes folder), with lines changed or added.</summary>
        static void Open(Func<string, string> change = null)
        {
            ModelDir = Path.Combine(Path.GetTempPath(), "006_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(ModelDir, "attributes"));
            string text = File.ReadAllText(Path.Combine(Dir, "marking.model"));
            File.WriteAllText(Path.Combine(ModelDir, "marking.model"), change == null ? text : change(text));
            Runner.Open(Path.Combine(ModelDir, "marking.model"));
            PluginAttributes.Values.Clear();
        }

        /// <summary>Runs the plugin's work behind the licence check; the records it made in the view.</summary>
        static List<HostRecord> Run(params string[] attrs)
        {
            Runner.RunGuarded(Dll, "CS_Parts_marking_Net_m049", "RunPermitted", attrs);
            var store = DrawingStore.Current;
            return store.Inserted.Select(id => store[id]).Where(r => r["view"] == "101").ToList();
        }

        static T Find<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true)[0];

        static List<string> Lines(List<HostRecord> records) =>
            records.Where(r => r.Type == "DrawingLine").Select(r => r["StartPoint"] + ";" + r["EndPoint"]).ToList();

        static Dictionary<string, string> Texts(List<HostRecord> records) =>
            records.Where(r => r.Type == "DrawingText").ToDictionary(r => r["TextString"], r => r["InsertionPoint"]);

        [Fact]
        public void MarksTheTwoPartsOnBothSidesOfTheLeaderLine()
        {
            Open();
            var records = Run("mark1Items=2#3", "mark2Items=2#3", "lineType=1", "lineArrow=1");

            // First segment from the first pick to the second; second segment along +X (A1Prop 0), as long as the wider mark.
            Assert.Equal(new[] { "3000,3000,0;4000,4000,0", "4000,4000,0;4450,4000,0" }, Lines(records));
            var leader = records.First(r => r.Type == "DrawingLine");
            Assert.Equal("DashedLine", leader["Attributes.Line.Type"]);
            Assert.Equal("FilledArrow", leader["Attributes.Arrowhead.Head"]);
            Assert.Equal("Start", leader["Attributes.Arrowhead.ArrowPosition"]);
            Assert.Equal("DashedLine", records.Where(r => r.Type == "DrawingLine").Last()["Attributes.Line.Type"]);
            // Mark 1 (the higher beam 2) above the second segment, its top one mark height + scale off the line; mark 2
            // (beam 1) below it, one scale off; each text centred on its half of the mark.
            Assert.Equal(new Dictionary<string, string> { { "UPPER HEA200", "4225,4045,0" }, { "LOWER HEA200", "4225,3955,0" } }, Texts(records));
        }

        [Fact]
        public void OnlyOnePartSelectedStopsTheInput()
        {
            Open(m => m.Replace("Selected drawingobject=102,103", "Selected drawingobject=102"));
            Assert.Throws<PickerInterruptedException>(() => Run("mark1Items=2#3"));
            Assert.Contains("[prompt] 35199", HostLog.Lines);
            Assert.Empty(DrawingStore.Current.Inserted);
        }

        [Fact]
        public void TheModelsSectionMarkFileIsRestored()
        {
            Open();
            File.WriteAllText(Sbl, "mine\n");
            Assert.NotEmpty(Run("mark1Items=2#3"));
            Assert.Equal("mine\n", File.ReadAllText(Sbl));
            Assert.Empty(Directory.GetFiles(Path.Combine(ModelDir, "attributes"), "*_csm049backup"));
        }

        [Fact]
        public void TheTemporarySectionMarkFileIsRemovedWhenThereWasNone()
        {
            Open();
            Assert.NotEmpty(Run("mark1Items=2#3"));
            Assert.Empty(Directory.GetFiles(Path.Combine(ModelDir, "attributes")));
        }

        [Fact]
        public void DialogValuesReachThePlugin()
        {
            Open();
            using (var form = Runner.CreateForm(Dll, "CS_Parts_marking_Net_m049.CSPartsmarkingNetm049Form"))
            {
                form.Show();
                var type = Find<ComboBox>(form, "lineType");
                Assert.Equal(8, type.Items.Count);
                // The colour names are hidden strings: the list shows their numbers.
                Assert.Equal("34093", Find<ComboBox>(form, "lineColor").Items[1]);
                type.SelectedIndex = 2;
                Find<ComboBox>(form, "lineColor").SelectedIndex = 2;
                Find<ComboBox>(form, "createMark2").SelectedIndex = 1;
                Find<TextBox>(form, "mark1Items").Text = "10.TOP";
                var ok = Field<Control>(form, "okApplyModifyGetOnOffCancel1");
                ((Button)ok.Controls.Find("applyButton", true)[0]).PerformClick();
            }
            Assert.Equal("2", PluginAttributes.Values["lineColor"]);

            var records = Run();
            Assert.All(records.Where(r => r.Type == "DrawingLine"), r => Assert.Equal("SlashedLine", r["Attributes.Line.Type"]));
            // Mark 2 is not created: only mark 1's text (3 characters: 112.5 wide) beside a segment that long.
            Assert.Equal(new[] { "TOP" }, Texts(records).Keys);
            Assert.Equal("4000,4000,0;4112.5,4000,0", Lines(records)[1]);
        }

        [Fact]
        public void AngleModesShapeTheLeader()
        {
            Open();
            // Mode 1: straight to the second pick, then on in the same direction (450 / sqrt 2 along X and Y).
            Assert.Equal("4000,4000,0;4318.198052,4318.198052,0", Lines(Run("imgListCB1=1", "mark1Items=2#3"))[1]);
            Open();
            // Mode 3: the first segment runs at A2Prop (0: along X, to the second pick's projection), the second at A1Prop.
            Assert.Equal(new[] { "3000,3000,0;4000,3000,0", "4000,3000,0;4000,3450,0" },
                Lines(Run("imgListCB1=3", "A2Prop=0", "A1Prop=90", "mark1Items=2#3")));
        }

        [Fact]
        public void UndefinedLineTypeDrawsOnlyTheMarks()
        {
            Open();
            var records = Run("lineType=7", "mark1Items=2#3", "mark2Items=2#3");
            Assert.Empty(Lines(records));
            Assert.Equal(2, Texts(records).Count);
        }

        [Fact]
        public void ContentAttributesReaderReadsTheTypeAndInfoOfAName()
        {
            string att = Path.Combine(Path.GetTempPath(), "006_att_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(att);
            File.WriteAllText(Path.Combine(att, "PartAttributes.att"), "PART_NOTE STRING \"note\" 20\nPART_LOAD DOUBLE kN\nEND\n");
            File.WriteAllText(Path.Combine(att, "CommonAttributes.att"), "assembly_COUNT INTEGER pcs\nEND\n");
            Open(m => m + "Advanced name=XS_ATTRIBUTES_DIRECTORY value=\"" + att + "\"\n");

            var reader = new pelnovel.ContentAttributesReader();
            Assert.Equal(pelnovel.ContentAttributesReader.TargetTypes.String, reader.GetTargetType("PART_NOTE"));
            Assert.Equal(new[] { "STRING", "note", "20" }, reader.GetTargetInfo("PART_NOTE"));
            Assert.Equal(pelnovel.ContentAttributesReader.TargetTypes.Double, reader.GetTargetType("PART_LOAD"));
            // "assembly_" names are answered by the assembly-level files only; an unknown name has no type.
            Assert.Equal(pelnovel.ContentAttributesReader.TargetTypes.Integer, reader.GetTargetType("assembly_COUNT"));
            Assert.Equal(pelnovel.ContentAttributesReader.TargetTypes.NotExist, reader.GetTargetType("PART_COLOR"));
        }
    }
}
