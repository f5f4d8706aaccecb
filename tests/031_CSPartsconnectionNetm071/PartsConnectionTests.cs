using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CS_Parts_connection_Net_m071;
using Tekla.Structures.Dialog.UIControls;
using Tekla.Structures.Host;
using Tekla.Structures.Plugins;
using TeklaHost;
using Xunit;
using static Ui;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// wall.model: wall 1 (200 thick, x 0..3000, z 0..3000, faces at y = +-100) under slab 2 (x 0..3000, y -100..4000,
/// z 3000..3200); the joint picked from 0,0,3000 to 3000,0,3000. The distribution starts and ends 100 inside the
/// parts' common length (the default dist_start and dist_end).
/// </summary>
public class PartsConnectionTests
{
    static string Dir => Path.GetDirectoryName(typeof(PartsConnectionTests).Assembly.Location);
    static string Dll => typeof(CSPartsconnectionNetm071Plugin).Assembly.Location;
    const string Name = "CS_Parts_connection_Net_m071";
    static string ModelDir;

    static void Open(string model)
    {
        ModelDir = Path.Combine(Path.GetTempPath(), "031_" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(ModelDir);
        File.Copy(Path.Combine(Dir, model), Path.Combine(ModelDir, model));
        Runner.Open(Path.Combine(ModelDir, model));
        PluginAttributes.Values.Clear();
    }

    /// <summary>Runs the plugin's work behind the licence check; the records it inserted.</summary>
    static List<HostRecord> Run(string model, params string[] attrs)
    {
        Open(model);
        return Guarded(attrs);
    }

    static List<HostRecord> Guarded(params string[] attrs)
    {
        Runner.RunGuarded(Dll, Name, "RunPermitted", attrs);
        var store = ModelStore.Current;
        return store.Inserted.Select(id => store[id]).ToList();
    }

    static string P(double x, double y, double z) => HostRecord.Format(new Tekla.Structures.Geometry3d.Point(x, y, z));

    static readonly string[] Item = { "shapeItem1=ANCHOR_A", "materialItem1=S235", "nameItem1=ANCHOR" };

    [Fact]
    public void ItemsAlongTheJointAreWeldedToTheWall()
    {
        // All positions (createPos 1) with 2 extra between the ends: 2800 split in three gaps.
        var added = Run("wall.model", Item.Concat(new[] { "createPosItem1=1", "nr_extra_det=2", "connectionItem1=2", "connectToItem1=0" }).ToArray());
        var items = added.Where(r => r.Type == "Brep").ToList();
        double gap = 2800.0 / 3;
        Assert.Equal(new[] { 100, 100 + gap, 100 + 2 * gap, 2900 }.Select(x => P(x, 0, 3000)), items.Select(i => i["StartPoint"]));
        // direction 0: 100 along the joint.
        Assert.Equal(new[] { 200, 200 + gap, 200 + 2 * gap, 3000 }.Select(x => P(x, 0, 3000)), items.Select(i => i["EndPoint"]));
        Assert.All(items, i => Assert.Equal(new[] { "ANCHOR_A", "S235", "ANCHOR" }, new[] { i["Profile"], i["Material"], i["Name"] }));
        var welds = added.Where(r => r.Type == "Weld").ToList();
        Assert.All(welds, w => Assert.Equal("1", w["MainObject"]));
        Assert.Equal(items.Select(ModelStore.IdOf), welds.Select(w => w.GetInt("SecondaryObject", 0)));
        // The helper lines, the cut helper and the temporary "Jo" beam are gone.
        Assert.DoesNotContain(ModelStore.Current.Objects, r => r.Type == "Beam");
    }

    [Fact]
    public void MostExtrasAtStartBetweenAndEndAreAllPlaced()
    {
        // 100 start extras of 5, 100 between, 100 end extras of 5: the start, 302 gaps and the end.
        var added = Run("wall.model", Item.Concat(new[] { "createPosItem1=1", "extra_dist_start=100*5", "nr_extra_det=100", "extra_dist_end=100*5" }).ToArray());
        var items = added.Where(r => r.Type == "Brep").ToList();
        Assert.Equal(302, items.Count);
        Assert.Equal(new[] { P(100, 0, 3000), P(105, 0, 3000), P(2900, 0, 3000) }, new[] { items[0], items[1], items[301] }.Select(i => i["StartPoint"]));
    }

    [Fact]
    public void OneEndChoiceKeepsTheSameEndForEndsAndAllPositions()
    {
        // left_right 1 keeps only the end, 2 only the start: the ends (createPos 3) and all positions (createPos 1) agree.
        foreach (var (leftRight, end, all) in new[] { ("1", 2900, new[] { 1500, 2900 }), ("2", 100, new[] { 100, 1500 }) })
        {
            var ends = Run("wall.model", Item.Concat(new[] { "createPosItem1=3", "left_right=" + leftRight }).ToArray());
            Assert.Equal(new[] { P(end, 0, 3000) }, ends.Where(r => r.Type == "Brep").Select(i => i["StartPoint"]));
            var line = Run("wall.model", Item.Concat(new[] { "createPosItem1=1", "nr_extra_det=1", "left_right=" + leftRight }).ToArray());
            Assert.Equal(all.Select(x => P(x, 0, 3000)), line.Where(r => r.Type == "Brep").Select(i => i["StartPoint"]));
        }
    }

    [Fact]
    public void CastUnitItemsAtTheEndsJoinTheSlabsAssembly()
    {
        var added = Run("wall.model", Item.Concat(new[] { "createPosItem1=3", "dist_start=300", "dist_end=500", "connectionItem1=1", "connectToItem1=1" }).ToArray());
        var items = added.Where(r => r.Type == "Brep").ToList();
        Assert.Equal(new[] { P(300, 0, 3000), P(2500, 0, 3000) }, items.Select(i => i["StartPoint"]));
        Assert.Empty(added.Where(r => r.Type == "Weld"));
        var slabAssembly = ModelStore.Current.AssemblyOf(2);
        Assert.All(items, i => Assert.Same(slabAssembly, ModelStore.Current.AssemblyOf(ModelStore.IdOf(i))));
    }

    [Fact]
    public void OnePartPickedIsAskedAgain()
    {
        HostLog.Lines.Clear();
        var added = Run("pick_one.model", Item.Concat(new[] { "createPosItem1=2" }).ToArray());
        Assert.Contains(HostLog.Lines, l => l.Contains("PartsAreNotPicked?ContinuePicking"));
        // The second pick brought wall and slab: one item at the middle of the slab.
        Assert.Equal(P(1500, 0, 3000), added.Single(r => r.Type == "Brep")["StartPoint"]);
    }

    [Fact]
    public void DetailsComponentPartsSeamsAndJoints()
    {
        var added = Run("wall.model", "ccpd_name1=DetailPlate", "ccpd_create_pos1=3", "ccpd_con_to1=1", "ccpd_file1=standard",
            "ccpp_name1=EmbedPart", "ccpp_create_pos1=2", "ccpp_file1=plates",
            "ccps_name1=SlabSeam", "ccps_create_pos1=3", "ccps_updir1=1",
            "ccpj_name1=WallSlab", "ccpj_rotation1=5", "ccpj_file1=standard", "ccpj_nr2=1004", "ccpj_app_nr2=0", "ccpj_rotation2=2");
        // Details on the slab at both ends of the distribution.
        var details = added.Where(r => r.Type == "Detail").ToList();
        Assert.Equal(new[] { P(100, 0, 3000), P(2900, 0, 3000) }, details.Select(d => d["ReferencePoint"]));
        Assert.All(details, d => Assert.Equal(new[] { "DetailPlate", "standard", "2" }, new[] { d["Name"], d["AttributeFile"], d["Primary"] }));
        // The component part at the middle of the slab, pointing 100 along the joint.
        var part = added.Single(r => r.Type == "Component");
        Assert.Equal(new[] { "EmbedPart", "plates" }, new[] { part["Name"], part["AttributeFile"] });
        Assert.Equal("point:" + P(1500, 0, 3000) + "|point:" + P(1600, 0, 3000), part["Input"]);
        // Seams between wall and slab at the ends; up-vector 1 is +Z of the joint plane (X along the joint, Y up).
        var seams = added.Where(r => r.Type == "Seam").ToList();
        Assert.Equal(new[] { P(100, 0, 3000) + ";" + P(200, 0, 3000), P(2900, 0, 3000) + ";" + P(3000, 0, 3000) }, seams.Select(s => s["InputPositions"]));
        Assert.All(seams, s => Assert.Equal(new[] { "SlabSeam", "1", "2", P(0, -1000, 0) }, new[] { s["Name"], s["Primary"], s["Secondaries"], s["UpVector"] }));
        // The joint by name (up-vector 5: +Y of the plane, up) and the joint by number (2: -Z of the plane).
        var joints = added.Where(r => r.Type == "Connection").ToList();
        Assert.Equal(new[] { "WallSlab", null }, joints.Select(j => j["Name"]));
        Assert.Equal(new[] { "-1", "1004" }, joints.Select(j => j["Number"]));
        Assert.Equal(new[] { P(0, 0, 1000), P(0, 1000, 0) }, joints.Select(j => j["UpVector"]));
        Assert.Equal(new[] { "standard", "0 || 0 || 0" }, joints.Select(j => j["AttributeFile"]));
        Assert.All(joints, j => Assert.Equal(new[] { "1", "2" }, new[] { j["Primary"], j["Secondaries"] }));
    }

    [Fact]
    public void CutsAndFittingOfTheSlab()
    {
        // cutsCB1 1 without cutsCB2: the slab is fitted to the wall's far face; cutsCB4: the upper cope (h_t 20);
        // cutsCB9 3 with cutsCB7 0: a cut beam at each end of the distribution.
        var added = Run("wall.model", "cutsCB1=1", "cutsCB2=0", "cutsCB4=1", "h_t=20", "cutsCB9=3", "cutsCB7=0", "cutsHT2value=30");
        var fitting = added.Single(r => r.Type == "Fitting");
        Assert.Equal(new[] { "2", P(0, 100, 3000) }, new[] { fitting["Father"], fitting["Plane.Origin"] });
        var cuts = added.Where(r => r.Type == "BooleanPart").ToList();
        Assert.All(cuts, c => Assert.Equal("2", c["Father"]));
        // The cope: 20 + 5 thick, its middle 7.5 under the slab's top.
        var cope = cuts.Single(c => c["OperativePart"] == "ContourPlate");
        Assert.Equal("25", cope["OperativePart.Profile"]);
        Assert.All(cope.GetPoints("OperativePart.Contour"), p => Assert.Equal(3192.5, p.Z, 3));
        var ends = cuts.Where(c => c["OperativePart"] == "Beam").ToList();
        Assert.Equal(new[] { 100.0, 2900.0 }, ends.Select(c => c.GetPoint("OperativePart.StartPoint").X));
    }

    [Fact]
    public void LineCutInsteadOfFitting()
    {
        var added = Run("wall.model", "cutsCB1=1", "cutsCB2=1", "offs1=50");
        Assert.Empty(added.Where(r => r.Type == "Fitting"));
        var cut = added.Single(r => r.Type == "CutPlane");
        Assert.Equal("2", cut["Father"]);
        Assert.Equal(100 + 50, Math.Abs(cut.GetPoint("Plane.Origin").Y), 3);
    }

    [Fact]
    public void DialogListsCatalogsAndAppliesToThePlugin()
    {
        Open("wall.model");
        Directory.CreateDirectory(Path.Combine(ModelDir, "attributes"));
        File.WriteAllText(Path.Combine(ModelDir, "attributes", "DetailPlate"), "");
        File.WriteAllText(Path.Combine(ModelDir, "DetailPlate"), "");
        using (var form = Runner.CreateForm(Dll, "CS_Parts_connection_Net_m071.CSPartsconnectionNetm071Form"))
        {
            form.Show();
            // The three shape lists: the first entry, then the catalog's shapes.
            foreach (var name in new[] { "primaryShapeComboBox", "secondaryShapeComboBox", "tertiaryShapeComboBox" })
                Assert.Equal(new object[] { AppResources.DefaultShapeName, "ANCHOR_A", "ANCHOR_B" }, Field<ComboBox>(form, name).Items.Cast<object>());

            // A component picked by name fills the name field; one with a number fills it with the number; a number typed
            // in the field goes to the picker.
            var tabs = Field<TabControl>(form, "mainTabs");
            tabs.SelectedTab = Field<TabPage>(form, "tabPage2");
            var iq = Field<ComponentCatalog>(form, "iq");
            iq.SelectedName = "DetailPlate";
            ((Button)iq.Controls.Find("selectButton", true)[0]).PerformClick();
            Assert.Equal("DetailPlate", Field<TextBox>(form, "ir").Text);
            tabs.SelectedTab = Field<TabPage>(form, "tabPage4");
            var kt = Field<ComponentCatalog>(form, "kt");
            kt.SelectedName = "EmbedPart"; kt.SelectedNumber = 1002;
            ((Button)kt.Controls.Find("selectButton", true)[0]).PerformClick();
            Assert.Equal("1002", Field<TextBox>(form, "kq").Text);
            Field<TextBox>(form, "mo").Text = "1003";
            Assert.Equal(1003, Field<ComponentCatalog>(form, "mr").SelectedNumber);

            // The detail's attribute-file list: the files of that name in the property folders, each once.
            var tl = Field<ComboBox>(form, "tl");
            typeof(ComboBox).GetMethod("OnDropDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(tl, new object[] { EventArgs.Empty });
            Assert.Equal(new object[] { "DetailPlate" }, tl.Items.Cast<object>());

            // Each create-position combo enables its row; the path-cut widths only for cut type 2.
            var hn = Field<ComboBox>(form, "hn");
            hn.SelectedIndex = 1; hn.SelectedIndex = 0;
            Assert.False(Field<Control>(form, "hd").Enabled || Field<Control>(form, "gz").Enabled);
            hn.SelectedIndex = 3;
            Assert.True(Field<Control>(form, "hd").Enabled && Field<Control>(form, "gz").Enabled);
            var pa = Field<ComboBox>(form, "pa");
            pa.SelectedIndex = 1;
            Assert.False(Field<Control>(form, "px").Enabled);
            pa.SelectedIndex = 2;
            Assert.True(Field<Control>(form, "px").Enabled);

            // The distribution-line choice swaps the picture and shows the extra lines' offsets.
            tabs.SelectedTab = Field<TabPage>(form, "tabPage1");
            var lines = Field<ComboBox>(form, "profileComboBox");
            var picture = Field<PictureBox>(form, "ty");
            lines.SelectedIndex = 1;
            var two = picture.Image;
            Assert.True(Field<Control>(form, "ua").Visible);
            lines.SelectedIndex = 0;
            Assert.False(Field<Control>(form, "ua").Visible);
            Assert.NotSame(two, picture.Image);

            // Apply: the plugin's data gets the dialog's values.
            Field<ComboBox>(form, "primaryShapeComboBox").Text = "ANCHOR_B";
            Field<TextBox>(form, "ud").Text = "S235";
            Field<ComboBox>(form, "vk").SelectedIndex = 2;
            ((Button)form.Controls.Find("applyButton", true)[0]).PerformClick();
        }
        Assert.Equal("DetailPlate", PluginAttributes.Values["ccpd_name1"]);
        var item = Guarded().Single(r => r.Type == "Brep");
        Assert.Equal(new[] { "ANCHOR_B", "S235", P(1500, 0, 3000) }, new[] { item["Profile"], item["Material"], item["StartPoint"] });
    }
}
