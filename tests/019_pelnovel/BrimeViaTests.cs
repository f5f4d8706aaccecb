using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Tekla.Structures;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Host;
using Tekla.Structures.Plugins;
using TeklaHost;
using Xunit;
using static Ui;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BrimeVia.Tests
{
    /// <summary>
    /// slab.model: slab 1 spans 0..4000 x 0..3000 with its top at Z 0 and its underside at Z -400; the project's taken
    /// level (user property 4615, a hidden name) is -250, so levels are measured from Z 250; the slab and the point
    /// 1000,1500,0 (on its centre line) are picked.
    /// The plugin's type check compares the part's type with hidden names, so the piles are made by the method it calls
    /// on a match (PlacePiles), after the project info is read (GetProjectInfo), as Run's guarded work does.
    /// </summary>
    public class BrimeViaTests
    {
        static string Dir => Path.GetDirectoryName(typeof(BrimeViaTests).Assembly.Location);
        static string Dll => typeof(Custom.Components.BrimeViaPlugin).Assembly.Location;
        static string ModelDir;

        /// <summary>The pile settings every run starts from (the dialog's values); a test adds or overrides some.</summary>
        static readonly string[] Pile = { "pile.profile=D400", "pile.material=C40/50", "pileName=PILE", "group_no=7",
            "prefix_pile.pos=P", "startno_pile.pos=1", "prefix_pile.pos2=PA", "startno_pile.pos2=100", "height=-4000",
            "inColumnHeight=50", "dowelHeight=200", "xoffset=0", "yoffset=0", "rotation=0", "cutOutCB=0", "columnRound=0",
            "roundOffset=0", "slopedPile=0", "pileCUType=0", "layoutPoint=0", "CreateRectang=0", "CreateCircular=0" };

        const string Template = "PART\nPROPERTY(SEGMENTS,\"segments\"[segments[integer\nPROPERTY(NOTE,\"note\"[note[string\n";

        static void Open()
        {
            ModelDir = Path.Combine(Path.GetTempPath(), "019_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(ModelDir);
            File.Copy(Path.Combine(Dir, "slab.model"), Path.Combine(ModelDir, "slab.model"));
            // The host's Template.int (user property types). ParserInp reads folder + "\Template.int": on Linux a file of
            // that name beside the folder; both are written.
            File.WriteAllText(Path.Combine(ModelDir, "Template.int"), Template);
            File.WriteAllText(ModelDir + "\\Template.int", Template);
            Runner.Open(Path.Combine(ModelDir, "slab.model"));
            PluginAttributes.Values.Clear();
        }

        /// <summary>The plugin on the picked part and point: the project info read, then the work done on a matching part type.</summary>
        static ModelStore Place(params string[] attrs)
        {
            var plugin = Picked(attrs);
            var part = new Tekla.Structures.Model.Model().SelectModelObject(plugin.Primary);
            Call(plugin, "GetProjectInfo");
            Call(plugin, "PlacePiles", part, plugin.Positions[0], new Point(0, 0, 0));
            Runner.Commit();
            return ModelStore.Current;
        }

        /// <summary>The plugin with its primary part and position from the picks.</summary>
        static ConnectionBase Picked(string[] attrs)
        {
            var plugin = (ConnectionBase)Runner.CreatePlugin(Runner.FindPlugin(Runner.Load(Dll), "BrimeVia"), Runner.Pairs(Pile.Concat(attrs)));
            plugin.Primary = new Identifier(Picks.Next("primary").GetInt("object", 0));
            plugin.Positions.Add(Picks.Next("position").GetPoint("point"));
            return plugin;
        }

        static void Call(object o, string method, params object[] args)
        {
            try { o.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        static List<HostRecord> Piles(ModelStore s) => s.Objects.Where(r => r.Type == "Beam" && r["Name"] == "PILE").ToList();

        static string Xy(HostRecord r, string key) => string.Join(",", r[key].Split(',').Take(2).Select(v => Math.Round(double.Parse(v, CultureInfo.InvariantCulture)).ToString(CultureInfo.InvariantCulture)));

        static double Z(HostRecord r, string key) => double.Parse(r[key].Split(',')[2], CultureInfo.InvariantCulture);

        [Fact]
        public void TypeCheckRefusesThePrimaryWithItsPromptAndInsertsNothing()
        {
            Open();
            HostLog.Lines.Clear();
            Runner.RunGuarded(Dll, "BrimeVia", "RunPermitted", Pile);
            Assert.Contains("[prompt] 5046", HostLog.Lines);
            Assert.Empty(ModelStore.Current.Inserted);
        }

        [Fact]
        public void OnePileWithItsCutInTheSlabAndNoHelperBeamsLeft()
        {
            Open();
            var s = Place("xoffset=100", "yoffset=-50");
            var pile = Piles(s).Single();
            // Top: slab underside -400 + inColumnHeight 50 + dowelHeight 200; toe: height -4000 below the taken level (Z 250).
            Assert.Equal("1100,1450", Xy(pile, "StartPoint"));
            Assert.Equal(-150, Z(pile, "StartPoint"), 6);
            Assert.Equal(-3750, Z(pile, "EndPoint"), 6);
            Assert.Equal(new[] { "D400", "C40/50", "7", "P", "PA", "100", "CAST_IN_PLACE" },
                new[] { pile["Profile"], pile["Material"], pile["Class"], pile["PartNumber.Prefix"], pile["AssemblyNumber.Prefix"], pile["AssemblyNumber.StartNumber"], pile["CastUnitType"] });
            var cut = s.Objects.Single(r => r.Type == "CutPlane");
            Assert.Equal(ModelStore.IdOf(pile).ToString(), cut["Father"]);
            Assert.Equal(-350, Z(cut, "Plane.Origin"), 6);
            var boolean = s.Objects.Single(r => r.Type == "BooleanPart");
            Assert.Equal("1", boolean["Father"]);
            Assert.Equal("4729", boolean["OperativePart.Class"]);
            Assert.Equal(-350, Z(boolean, "OperativePart.StartPoint"), 6);
            Assert.Equal(-400.26, Z(boolean, "OperativePart.EndPoint"), 6);
            // The three helper beams and the cutting copy are gone.
            Assert.Equal(new[] { "1", ModelStore.IdOf(pile).ToString() }, s.Objects.Where(r => r.Type == "Beam" || r.Type == "ContourPlate").Select(r => r["id"]));
        }

        [Fact]
        public void CutOutOffLeavesTheSlabUncutAndPrecastIsKept()
        {
            Open();
            var s = Place("cutOutCB=1", "pileCUType=1");
            Assert.NotEqual("CAST_IN_PLACE", Piles(s).Single()["CastUnitType"]);
            Assert.DoesNotContain(s.Objects, r => r.Type == "BooleanPart");
            Assert.Single(s.Objects, r => r.Type == "CutPlane");
        }

        [Fact]
        public void SlopedPileLeansToItsToeAndCutsTheSlabAlongItsAxis()
        {
            Open();
            var s = Place("slopedPile=1", "slopedDimension=1", "slopedDimX=500", "slopedDimY=0");
            var pile = Piles(s).Single();
            // The toe is moved 500 along X; the head stays on the pick.
            Assert.Equal("1500,1500", Xy(pile, "EndPoint"));
            Assert.True(double.Parse(pile["StartPoint"].Split(',')[0], CultureInfo.InvariantCulture) < 1000);
            // The cutting copy keeps the pile's slope: from the cut level (-350.5) down to the underside margin.
            var boolean = s.Objects.Single(r => r.Type == "BooleanPart");
            Assert.Equal("1", boolean["Father"]);
            Assert.Equal(-400.26, Z(boolean, "OperativePart.EndPoint"), 6);
            Assert.True(double.Parse(boolean["OperativePart.StartPoint"].Split(',')[0], CultureInfo.InvariantCulture) < double.Parse(boolean["OperativePart.EndPoint"].Split(',')[0], CultureInfo.InvariantCulture));
            // Its level fittings go with it when the copy is deleted.
            Assert.DoesNotContain(s.Objects, r => r.Type == "Fitting");
        }

        [Fact]
        public void RectangularGridOnePilePerPositionLeavingTheSkippedOne()
        {
            Open();
            var s = Place("CreateRectang=1", "RectangXDist=1000 1000", "RectangYDist=500", "RectangNotCreate=2", "RectangPtPos=3", "RectangRotation=0");
            // Row 1 at the pick, row 2 500 toward -Y; columns at 0, 1000, 2000; pile 2 left out.
            Assert.Equal(new[] { "1000,1500", "3000,1500", "1000,1000", "2000,1000", "3000,1000" }, Piles(s).Select(p => Xy(p, "StartPoint")));
            Assert.Equal(5, s.Objects.Count(r => r.Type == "BooleanPart"));
        }

        [Fact]
        public void CircleByCountAndRotatedGridKeepTheirShape()
        {
            Open();
            var s = Place("CreateCircular=1", "CircNumPilesOpt=0", "CircNumPiles=4", "CircFillAngle=360", "CircularRadius=500", "CircNotCreate=3", "CircRotation=0");
            Assert.Equal(new[] { "1500,1500", "1000,2000", "1000,1000" }, Piles(s).Select(p => Xy(p, "StartPoint")));
            Open();
            // By angle: 3 piles 120 apart.
            s = Place("CreateCircular=1", "CircNumPilesOpt=1", "CircNumPiles=3", "CircBetwAngle=120", "CircularRadius=1000", "CircNotCreate=", "CircRotation=0");
            Assert.Equal(new[] { "2000,1500", "500,2366", "500,634" }, Piles(s).Select(p => Xy(p, "StartPoint")));
            Open();
            // A rotation of 90 turns the grid about the pick: its X distances run along global Y, at the taken level.
            s = Place("CreateRectang=1", "RectangXDist=1000 1000", "RectangYDist=500", "RectangNotCreate=", "RectangPtPos=3", "RectangRotation=90");
            var first = Piles(s).Select(p => p["StartPoint"].Split(',').Select(v => double.Parse(v, CultureInfo.InvariantCulture)).ToArray()).ToList();
            Assert.Equal(new[] { "0,0", "0,1000", "0,2000", "500,0", "500,1000", "500,2000" },
                first.Select(p => Math.Round(p[0] - first[0][0]) + "," + Math.Round(p[1] - first[0][1])));
            Assert.Equal("1000,1500", Xy(Piles(s)[0], "StartPoint"));
            Assert.Equal(-3750, Z(Piles(s)[0], "EndPoint"), 6);
            Open();
            // A turned grid with an unturned circle: the circle is placed as without the grid.
            s = Place("CreateRectang=1", "RectangXDist=1000", "RectangYDist=500", "RectangNotCreate=", "RectangPtPos=3", "RectangRotation=90",
                "CreateCircular=1", "CircNumPilesOpt=0", "CircNumPiles=4", "CircFillAngle=360", "CircularRadius=500", "CircNotCreate=3", "CircRotation=0");
            Assert.Equal(new[] { "1500,1500", "1000,2000", "1000,1000" }, Piles(s).Skip(4).Select(p => Xy(p, "StartPoint")));
        }

        [Fact]
        public void LayoutPointComponentAtThePileHead()
        {
            Open();
            var s = Place("layoutPoint=1", "layoutPointSet=survey");
            var c = s.Objects.Single(r => r.Type == "Component");
            Assert.Equal(new[] { "4661", "-100000", "survey", "point:1000,1500,-350" }, new[] { c["Name"], c["Number"], c["AttributeFile"], c["Input"] });
        }

        [Fact]
        public void UserPropertiesFromTheOutputRows()
        {
            Open();
            var s = Place("cbFrom=3", "sourceText=A-1", "textTarget=PILE_MARK", "cbType=0",
                "cbFrom2=4", "textAdvanced2=TOPOFPILE", "textAdvancedS2=", "textTarget2=PILE_TOP", "cbType2=2",
                "cbFrom3=4", "textAdvanced3=DOWELLENGTH;PILETOP", "textAdvancedS3=INCONC", "textTarget3=DOWEL", "cbType3=1",
                "cbFrom4=4", "textAdvanced4=PART.NAME;TEXTINPUT,-", "textAdvancedS4=;PILETOPINCONC", "textTarget4=LABEL", "cbType4=0",
                "cbFrom5=2", "cbProject5=1", "textTarget5=PROJ", "cbType5=0",
                "cbFrom6=0", "cbPart6=9", "sourceText6=NOT_THERE", "textTarget6=EMPTY", "cbType6=1",
                "cbFrom7=3", "sourceText7=12x", "textTarget7=COUNT", "cbType7=1");
            var pile = Piles(s).Single();
            Assert.Equal("A-1", pile["UDA:PILE_MARK"]);
            // Top of the pile's solid (-150) in the pile's work plane (origin at Z 250), written as a number; the dowel length
            // as a whole number.
            Assert.Equal(-400, double.Parse(pile["UDA:PILE_TOP"], CultureInfo.InvariantCulture), 6);
            Assert.Equal("20050", pile["UDA:DOWEL"]);
            Assert.Equal("PILE-50", pile["UDA:LABEL"]);
            Assert.Equal("P-17", pile["UDA:PROJ"]);
            // A missing part property gives no value that parses; typed text that is not a whole number writes nothing.
            Assert.Null(pile["UDA:EMPTY"]);
            Assert.Null(pile["UDA:COUNT"]);
        }

        [Fact]
        public void TemplateTypeFromTemplateInt()
        {
            Open();
            Assert.Equal(UserFileReader.TargetTypes.INTEGER, UserFileReader.ContentAttributesGlobalReader.GetTargetType("SEGMENTS"));
            Assert.Equal(UserFileReader.TargetTypes.STRING, UserFileReader.ContentAttributesGlobalReader.GetTargetType("NOTE"));
            Assert.Equal(UserFileReader.TargetTypes.STRING, UserFileReader.ContentAttributesGlobalReader.GetTargetType("OTHER"));
        }

        static void Press(Form form, string button) => ((Button)Field<Control>(form, "okApplyModifyGetOnOffCancel").Controls.Find(button, true)[0]).PerformClick();

        [Fact]
        public void DialogValuesReachThePluginData()
        {
            Open();
            using (var form = Runner.CreateForm(Dll, "BrimeVia"))
            {
                form.Show();
                Field<TextBox>(form, "profileTextBox").Text = "D500";
                Field<TextBox>(form, "textBox7").Text = "-6000";
                Field<ComboBox>(form, "maskTypeCombo3").SelectedIndex = 3;
                Field<TextBox>(form, "valueTextBox3").Text = "X";
                Field<ComboBox>(form, "targetTypeCombo3").SelectedIndex = 1;
                Press(form, "applyButton");
                var data = Field<StructuresData>(Runner.CreatePlugin(Runner.FindPlugin(Runner.Load(Dll), "BrimeVia"), null), "Data");
                Assert.Equal(new object[] { "D500", -6000, 3, "X", 1 }, new object[] { data.pileProfile, data.height, data.cbFrom3, data.sourceText3, data.cbType3 });

                Field<TextBox>(form, "profileTextBox").Text = "D600";
                Press(form, "modifyButton");
                Field<TextBox>(form, "profileTextBox").Text = "";
                Press(form, "getButton");
                Assert.Equal("D600", Field<TextBox>(form, "profileTextBox").Text);
            }
        }
    
        [Fact]
        public void MaskEditedInFileNameFormComesBackAsMaskAndDelimiter()
        {
            Open();
            using (var form = Runner.CreateForm(Dll, "BrimeVia"))
            {
                form.Show();
                string parts = null, export = null;
                var timer = new Timer { Interval = 50 };
                timer.Tick += (o, e) =>
                {
                    var editor = Application.OpenForms.OfType<FileNameForm>().FirstOrDefault(f => f.Visible);
                    if (editor == null) return;
                    timer.Stop();
                    // Two palette parts (their tags are hidden names) dropped into the preview.
                    editor.FileNameMaskPartsString = "15495;15446";
                    parts = editor.FileNameMaskPartsString;
                    export = editor.ExportFileNameMask;
                    Field<Button>(editor, "resetButton").PerformClick();
                };
                timer.Start();
                Field<TabControl>(form, "mainTabControl").SelectedTab = Field<TabPage>(form, "tabPage4");
                var edit = Field<Button>(form, "editMaskButton1");
                edit.Visible = true;
                edit.PerformClick();
                timer.Dispose();

                int half = parts.Length / 2;
                Assert.Equal(parts.Substring(0, half), Field<Label>(form, "ExportFileNameFirstMask").Text);
                Assert.Equal(parts.Substring(half), Field<Label>(form, "ExportFileNameFirstDelimiter").Text);
                Assert.Equal(export, Field<RichTextBox>(form, "ExportFileNameMaskFirst").Text);
                Press(form, "applyButton");
                Assert.Equal(parts.Substring(0, half), PluginAttributes.Values["textAdvanced"]);
                Assert.Equal(parts.Substring(half), PluginAttributes.Values["textAdvancedS"]);
            }
        }
    }
}
