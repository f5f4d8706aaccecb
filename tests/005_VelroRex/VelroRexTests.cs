using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Tekla.Structures.Dialog.UIControls;
using Tekla.Structures.Host;
using TeklaHost;
using Xunit;
using static Ui;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VelroRex.Tests
{
    /// <summary>
    /// column.model: column 1 (300 along global X, 200 along Y, 0..3000 high, type COLUMN) with plate 2 (20 thick,
    /// x 150..170) in one assembly; the socket is picked at 150,0,1000. For a column the socket's Y axis runs up, its
    /// build direction is +X (out of the picked face) and its X axis is -Y. The plate's 20 lift the socket onto its
    /// surface (x 170); the column's ends (z 0 and 3000) are the conduits' references.
    /// </summary>
    public class VelroRexTests
    {
        static string Dir => Path.GetDirectoryName(typeof(VelroRexTests).Assembly.Location);
        static string Dll => typeof(VelroRexPlugin).Assembly.Location;
        const string Zone = "UDA:14441";

        static void Open(string model)
        {
            Runner.Open(Path.Combine(Dir, model));
            PluginAttributes.Values.Clear();
        }

        /// <summary>Runs the plugin's work behind the licence check; the records it inserted.</summary>
        static List<HostRecord> Run(string model, params string[] attrs)
        {
            Open(model);
            Assert.True(Runner.RunGuarded(Dll, "VelroRex", "RunPermitted", attrs));
            var store = ModelStore.Current;
            return store.Inserted.Select(id => store[id]).ToList();
        }

        static string Id(HostRecord r) => ModelStore.IdOf(r).ToString();
        static List<HostRecord> OfType(List<HostRecord> records, string type) => records.Where(r => r.Type == type).ToList();
        static List<HostRecord> CutsOf(List<HostRecord> records, string father) => OfType(records, "BooleanPart").Where(c => c["Father"] == father).ToList();
        static string Line(HostRecord r, string prefix = "") => r[prefix + "StartPoint"] + ";" + r[prefix + "EndPoint"];

        [Theory]
        [InlineData(0, "1444560", "1444550", "TOP", 30)]
        [InlineData(1, "14346801439660", "14346701439650", "FRONT", 40)]
        [InlineData(2, "801439660", "701439650", "TOP", 40)]
        public void SocketBoxWithConduitsCutsTheColumnAndPlate(int model, string boxProfile, string voidProfile, string rotation, double halfBox)
        {
            var added = Run("column.model", "BoxModel=" + model, "BoxDiameter=60", "BoxHeight=80", "BoxWidth=60", "BoxThickness=5",
                "BoxDepth=40", "BoxPosition=300", "TubeDiameter=12", "TubeAbove=1", "TubeBeneath=2", "OffsetAbove=50", "OffsetBeneath=100",
                "Zone=3", "BoxName=SOCKET", "TubeName=CONDUIT", "BoxMaterial=PVC", "TubeMaterial=PVC");

            // The box: 300 up from the column's foot on the plate's surface (x 170), 40 deep into the member.
            var box = OfType(added, "Beam").Single();
            Assert.Equal("170,0,300;130,0,300", Line(box));
            Assert.Equal(new[] { boxProfile, rotation, "SOCKET", "PVC", "3" }, new[] { box["Profile"], box.Get("Position.Rotation", "FRONT"), box["Name"], box["Material"], box[Zone] });
            // Its void: from 1 outside the surface to a floor of the wall thickness, less a wall on each side.
            var hollow = CutsOf(added, Id(box)).Single();
            Assert.Equal("171,0,300;135,0,300", Line(hollow, "OperativePart."));
            Assert.Equal(voidProfile, hollow["OperativePart.Profile"]);

            // Conduits at the box's floor (x 170 - 40 + 6), two beneath half a diameter each side, from 100 below the
            // foot (run of 100 more) to the box's lower edge; one above from its upper edge past the top by 50 (and 50).
            var tubes = OfType(added, "PolyBeam");
            Assert.Equal(new[]
            {
                $"136,6,-200;136,6,-100;136,6,{300 - halfBox}", $"136,-6,-200;136,-6,-100;136,-6,{300 - halfBox}",
                $"136,0,{300 + halfBox};136,0,3050;136,0,3100"
            }, tubes.Select(t => t["Contour"]));
            Assert.All(tubes, t => Assert.Equal(new[] { "1444512", "CONDUIT", "PVC", "3" }, new[] { t["Profile"], t["Name"], t["Material"], t[Zone] }));

            // The box mill cuts the neighbouring plate and the column; the temporary mill parts are gone.
            Assert.Equal("180,0,300;120,0,300", Line(CutsOf(added, "2").Single(), "OperativePart."));
            Assert.Contains(CutsOf(added, "1"), c => Line(c, "OperativePart.") == "180,0,300;120,0,300");
            Assert.Single(OfType(added, "Beam"));
            Assert.Equal(1 + 3, OfType(added, "Beam").Count + tubes.Count);
        }

        [Fact]
        public void CancelAtThePartPickBuildsNothing()
        {
            Open("cancel.model");
            var plugin = new VelroRexPlugin(new StructuresData());
            Assert.Empty(plugin.DefineInput());
            var context = Field<object>(plugin, "configInputData");
            Assert.False((bool)context.GetType().GetProperty("IsActive").GetValue(context));

            Open("cancel.model");
            Assert.False(Runner.RunGuarded(Dll, "VelroRex", "RunPermitted"));
            Assert.Empty(ModelStore.Current.Inserted);
        }

        [Fact]
        public void MillCutsFollowTheirTypesAndTolerances()
        {
            var added = Run("column.model", "BoxModel=0", "BoxDiameter=60", "BoxDepth=40", "TubeAbove=1", "TubeBeneath=1",
                "MillBox=1", "MillTolerance=10", "MillAbove=1", "MillAboveType=1", "MillAboveTolerance=2",
                "MillBeneath=1", "MillBeneathType=2", "MillBeneathTol=4", "MillBoxName=MILL");
            var column = CutsOf(added, "1");
            // Box mill: the box's profile widened by the tolerance, from 10 outside the surface to 10 past the box.
            var boxMill = column.Single(c => c["OperativePart.Profile"] == "1444570");
            Assert.Equal("180,0,300;120,0,300", Line(boxMill, "OperativePart."));
            Assert.Equal("MILL", boxMill["OperativePart.Name"]);
            Assert.Equal("1444570", CutsOf(added, "2").Single()["OperativePart.Profile"]);
            // Beneath, type 2: round, tube diameter + 4, along the conduit's axis.
            Assert.Equal("136,0,0;136,0,270", Line(column.Single(c => c["OperativePart.Profile"] == "1444516"), "OperativePart."));
            // Above, type 1: a slot as deep as the column (300) and tube + 2 wide, from the tube's bottom outward.
            Assert.Equal("280,0,330;280,0,3000", Line(column.Single(c => c["OperativePart.Profile"] == "3001439614"), "OperativePart."));
            Assert.Equal(3, column.Count);
        }

        [Fact]
        public void MillsOffLeaveOnlyTheBoxVoidAndExcludedPartsAreLeftOut()
        {
            var added = Run("column.model", "BoxModel=0", "MillBox=0", "MillAbove=0", "MillBeneath=0", "TubeAbove=0", "TubeBeneath=0");
            Assert.Equal(new[] { Id(OfType(added, "Beam").Single()) }, OfType(added, "BooleanPart").Select(c => c["Father"]));
            Assert.Empty(OfType(added, "PolyBeam"));

            // An excluded plate is neither cut nor measured (the box stands on the column's face); an excluded
            // material keeps the column uncut.
            added = Run("column.model", "BoxModel=0", "CpNames2Excl=plate", "BeamMatToExcl=C30/37", "TubeAbove=0", "TubeBeneath=0");
            Assert.Equal("150,0,1300;110,0,1300", Line(OfType(added, "Beam").Single()));
            Assert.Empty(CutsOf(added, "1"));
            Assert.Empty(CutsOf(added, "2"));

            // Picked on the other face: the build direction turns to -X, and the plate filter of that side (14457)
            // does not take the plate.
            string other = Path.Combine(Path.GetTempPath(), "005_" + Guid.NewGuid().ToString("N") + ".model");
            File.WriteAllText(other, File.ReadAllText(Path.Combine(Dir, "column.model")).Replace("Pick point=150,0,1000", "Pick point=-150,0,1000"));
            added = Run(other, "BoxModel=0", "TubeAbove=0", "TubeBeneath=0");
            Assert.Equal("-150,0,300;-110,0,300", Line(OfType(added, "Beam").Single()));
            Assert.Empty(CutsOf(added, "2"));
        }

        [Fact]
        public void WeldsJoinTheBoxAndConduitsToTheColumn()
        {
            var added = Run("column.model", "BoxModel=0", "TubeAbove=1", "TubeBeneath=1", "MillBox=0", "MillAbove=0", "MillBeneath=0",
                "WeldingTypeAbove=1", "WeldingSizeAbove=6", "WeldingTypeBelow=4", "WeldingSizeBelow=3", "WeldingShop=1", "WeldingEdge=1",
                "WeldingPitchAbove=100", "WeldingLengthAbove=50", "WeldingStitch=0", "WeldingText=W1", "WeldingConnect=1");
            var welds = OfType(added, "Weld");
            var parts = added.Where(r => r.Type == "Beam" || r.Type == "PolyBeam").Select(Id).ToList();
            Assert.Equal(parts, welds.Select(w => w["SecondaryObject"]));
            Assert.All(welds, w =>
            {
                Assert.Equal("1", w["MainObject"]);
                Assert.Equal(new[] { "WELD_TYPE_FILLET", "6", "WELD_TYPE_SQUARE_GROOVE_SQUARE_BUTT", "3", "true", "false", "INTERMITTENT", "W1", "true" },
                    new[] { w.Get("TypeAbove", "WELD_TYPE_FILLET"), w["SizeAbove"], w["TypeBelow"], w["SizeBelow"], w.Get("ShopWeld", "true"), w.Get("AroundWeld", "false"),
                            w["IntermittentType"], w["ReferenceText"], w["ConnectAssemblies"] });
            });

            // Stitching with a pitch on both sides staggers the weld; without pitches it is continuous, all around.
            added = Run("column.model", "BoxModel=0", "TubeAbove=0", "TubeBeneath=0", "MillBox=0", "WeldingStitch=1",
                "WeldingPitchAbove=100", "WeldingPitchBelow=100");
            Assert.Equal("STAGGERED_INTERMITTENT", OfType(added, "Weld").Single()["IntermittentType"]);
            added = Run("column.model", "BoxModel=0", "TubeAbove=0", "TubeBeneath=0", "MillBox=0", "WeldingEdge=0");
            var plain = OfType(added, "Weld").Single();
            Assert.Equal(new[] { "CONTINUOUS", "true" }, new[] { plain.Get("IntermittentType", "CONTINUOUS"), plain["AroundWeld"] });
        }

        [Fact]
        public void DialogSetsDefaultsFillsMaterialsEnablesHoleBoxesAndApplies()
        {
            Open("column.model");
            PluginAttributes.Values["boltSize"] = "24";
            using (var form = Runner.CreateForm(Dll, "VelroRex.VelroRexForm"))
            {
                form.Show();
                Application.DoEvents();
                // Load: the two drop-down lists without a value start on their first item; the stored bolt size shows.
                Assert.Equal(0, Field<ComboBox>(form, "comboboxR3C4").SelectedIndex);
                Assert.Equal(0, Field<ComboBox>(form, "comboboxR4").SelectedIndex);
                Assert.Equal("24", Field<TextBox>(form, "textboxBoltSize").Text);

                var holeType = Field<ComboBox>(form, "comboboxHoleType");
                holeType.SelectedIndex = 1;
                Assert.True(Field<TextBox>(form, "textboxIsHex").Enabled);
                Assert.False(Field<TextBox>(form, "textboxSlotDirection").Enabled);
                holeType.SelectedIndex = 0;
                Assert.False(Field<TextBox>(form, "textboxShortenedHole").Enabled);
                Assert.True(Field<CheckBox>(form, "checkboxSlotDirection").Enabled);
                holeType.SelectedIndex = 2;

                // The catalog buttons stand on the socket tab.
                Field<TabControl>(form, "tabControl").SelectedIndex = 1;
                Application.DoEvents();
                var earthing = Field<MaterialCatalog>(form, "materialEarthing");
                earthing.SelectedMaterial = "S355J2";
                ((Button)earthing.Controls.Find("selectButton", true)[0]).PerformClick();
                Assert.Equal("S355J2", Field<TextBox>(form, "textboxPlateMaterial_1").Text);
                var common = Field<MaterialCatalog>(form, "materialCommon");
                common.SelectedMaterial = "C30/37";
                ((Button)common.Controls.Find("selectButton", true)[0]).PerformClick();
                Assert.Equal("C30/37", Field<TextBox>(form, "textboxPlateProfile").Text);

                Field<TextBox>(form, "textboxBoltSize").Text = "20";
                // Each value goes with its filter box checked (the bolt size's is, as it had a stored value).
                foreach (var box in new[] { "checkboxHoleType", "checkboxPlateMaterial_1", "checkboxPlateProfile" })
                    Field<CheckBox>(form, box).Checked = true;
                var buttons = Field<Control>(form, "okApplyModifyGetOnOffCancel1");
                ((Button)buttons.Controls.Find("applyButton", true)[0]).PerformClick();
                Assert.Equal("20", PluginAttributes.Values["boltSize"]);
                Assert.Equal("2", PluginAttributes.Values["holeType"]);
                Assert.Equal("S355J2", PluginAttributes.Values["checkboxPlateMaterial_1"]);
                // Hidden attribute names: stored under their numbers.
                Assert.Equal("C30/37", PluginAttributes.Values["12759"]);

                PluginAttributes.Values["boltSize"] = "16";
                ((Button)buttons.Controls.Find("getButton", true)[0]).PerformClick();
                Assert.Equal("16", Field<TextBox>(form, "textboxBoltSize").Text);
            }
        }
    }
}
