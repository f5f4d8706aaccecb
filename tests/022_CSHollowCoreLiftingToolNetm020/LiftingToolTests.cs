using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CS_Hollow_Core_Lifting_Tool_Net_m020;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Host;
using Tekla.Structures.Model;
using Tekla.Structures.Plugins;
using TeklaHost;
using Xunit;

/// <summary>Stands in for the host's lifting anchor component: it makes one bar from its first input point to its second.</summary>
[Plugin("TestLifter")]
public class TestLifter : PluginBase
{
    public override List<InputDefinition> DefineInput() { return new List<InputDefinition>(); }

    public override bool Run(List<InputDefinition> Input)
    {
        var bar = new Beam((Point)Input[0].GetInput(), (Point)Input[1].GetInput()) { Name = "LIFTER" };
        bar.Profile.ProfileString = "D20";
        return bar.Insert();
    }
}

public class LiftingToolTests
{
    static readonly string Dll = typeof(HollowCoreLiftingTool).Assembly.Location;
    const string Name = "CS_Hollow_Core_Lifting_Tool_Net_m020";

    // slab.model: slab along global X from 0 to 6000, 200 high (Z -100..100), 1200 wide (Y -600..600); five
    // 150 wide cores centred at Y 480, 240, 0, -240, -480. Picked point 1000,250,100. In the slab's own plane
    // (x along it, y = global Z, z = -global Y) the webs are at z -577.5, -360, -120, 120, 360, 577.5 and the
    // cores span z -555..-405, -315..-165, -75..75, 165..315, 405..555; the pick is at z -250 (in the core -315..-165).
    const double Top = 100, Width = 1200, Height = 200;

    static ModelStore Run(string model, params string[] attrs)
    {
        Runner.Open(Path.Combine(Path.GetDirectoryName(Dll), model));
        PluginAttributes.Values.Clear();
        Runner.RunGuarded(Dll, Name, "RunPermitted", attrs);
        return ModelStore.Current;
    }

    static List<HostRecord> Added(ModelStore store, string type)
    {
        return store.Inserted.Select(id => store[id]).Where(r => r.Type == type).ToList();
    }

    static void At(HostRecord r, string key, double x, double y, double z)
    {
        var p = r.GetPoint(key);
        Assert.Equal(new[] { x, y, z }, new[] { p.X, p.Y, p.Z }.Select(v => System.Math.Round(v, 3)));
    }

    [Fact]
    public void LocationZeroOpensBothCoresBesideTheNearestWebAndFillsThem()
    {
        var store = Run("slab.model");
        // The nearest web to the pick (z -250) is the one at z -360 (global Y 360); the inner core picked
        // (-315..-165) takes in its nearer neighbour (-555..-405): the opening runs 390 from z -555 to its
        // reference edge z -165 (global Y 165). Default length 100 about the picked X.
        double edgeY = 165, span = 555 - 165, x = 1000, length = 100;
        var cut = Added(store, "BooleanPart").Single();
        Assert.Equal("1", cut["Father"]);
        Assert.Equal("Beam", cut["OperativePart"]);
        At(cut, "OperativePart.StartPoint", x - length / 2, edgeY, Top + 5);
        At(cut, "OperativePart.EndPoint", x + length / 2, edgeY, Top + 5);
        Assert.Equal(span + "x" + (Height + 10), cut["OperativePart.Profile"]);
        Assert.Equal("2", cut["OperativePart.Class"]);
        // The cutter beam was deleted again: no beam of its profile is left.
        Assert.DoesNotContain(store.Objects, r => r.Type == "Beam" && r["Profile"] == span + "x" + (Height + 10));

        var filler = Added(store, "Beam").Single();
        At(filler, "StartPoint", x - length / 2, edgeY, Top);
        At(filler, "EndPoint", x + length / 2, edgeY, Top);
        Assert.Equal(span + "x" + Height, filler["Profile"]);
        Assert.Equal("C45/55", filler["Material"]);
        Assert.Equal("2", filler["Class"]);
        var assembly = store.AssemblyOf(1);
        Assert.Same(assembly, store.AssemblyOf(ModelStore.IdOf(filler)));
        Assert.Contains(ModelStore.IdOf(assembly), store.Modified);
    }

    [Fact]
    public void LifterComponentIsPlacedByQuadrantAndOffsetsAndJoinsTheSlabAssembly()
    {
        var store = Run("slab.model", "lifterComponent=TestLifter", "lifterProperties=anchor_1", "lifterAngle=30",
            "lifterOffsetDx=10", "lifterOffsetDy=20", "lifterOffsetDz=30", "lifterRotation=1");
        var comp = Added(store, "Component").Single();
        Assert.Equal("TestLifter", comp["Name"]);
        Assert.Equal("anchor_1", comp["AttributeFile"]);
        // The snapped point (local 1000, 100, -360) lies in the half x < 6000/2 with z < 0: axes +x, +z and the
        // values unchanged. Offsets: dx along x, dy along z, dz along y; the second point 1000 along +z.
        // Local (1010, 130, -340) is global (1010, 340, 130); +1000 in z is -1000 in global Y.
        Assert.Equal("point:1010,340,130|point:1010,-660,130", comp["Input"]);
        Assert.Equal("1", comp["ATTR:LIFTING_ROTATION"]);
        Assert.Equal(30, comp.GetDouble("ATTR:LIFTING_ROTATION_VALUE", 0));
        Assert.Equal("0", comp["ATTR:LIFTING_ATDEPTH"]);
        Assert.Equal(0, comp.GetDouble("ATTR:LIFTING_ATDEPTH_VALUE", 1));
        Assert.Equal("0", comp["ATTR:LIFTING_ONPLANE"]);
        Assert.Equal(0, comp.GetDouble("ATTR:LIFTING_ONPLANE_VALUE", 1));
        // The component's bar has its own assembly, which becomes a sub-assembly of the slab's.
        var bar = store.Objects.Single(r => r["Name"] == "LIFTER");
        Assert.Equal(comp["id"], bar["component"]);
        var barAssembly = store.AssemblyOf(ModelStore.IdOf(bar));
        Assert.Contains(ModelStore.IdOf(barAssembly), ModelStore.Ids(store.AssemblyOf(1)["SubAssemblies"]));
        // The opening is made as well.
        Assert.Single(Added(store, "BooleanPart"));
    }

    [Fact]
    public void DialogValuesReachThePlugin()
    {
        Runner.Open(Path.Combine(Path.GetDirectoryName(Dll), "slab.model"));
        PluginAttributes.Values.Clear();
        using (var form = Runner.CreateForm(Dll, "CS_Hollow_Core_Lifting_Tool_Net_m020.MainForm"))
        {
            form.Show();
            form.Controls.Find("length", true)[0].Text = "200";
            form.Controls.Find("location", true)[0].Text = "1";
            form.Controls.Find("fillingMaterial", true)[0].Text = "C30/37";
            ((Button)form.Controls.Find("applyButton", true)[0]).PerformClick();
        }
        Runner.RunGuarded(Dll, Name, "RunPermitted");
        var store = ModelStore.Current;
        // location 1: snapped between webs to the core centre z -240; the opening is that core alone
        // (150, from its edge z -165, global Y 165), 200 long about x 1000, filled with C30/37.
        var filler = Added(store, "Beam").Single();
        At(filler, "StartPoint", 900, 165, Top);
        At(filler, "EndPoint", 1100, 165, Top);
        Assert.Equal("150x" + Height, filler["Profile"]);
        Assert.Equal("C30/37", filler["Material"]);
        At(Added(store, "BooleanPart").Single(), "OperativePart.StartPoint", 900, 165, Top + 5);
    }

    [Fact]
    public void LifterValuesChangeSignInTheFarHalfOnThePositiveSide()
    {
        // Pick at global X 5000, Y -250: local x 5000 > 3000 and z 250 > 0, nearest web z 360 (global Y -360).
        var store = Run("far.model", "lifterComponent=TestLifter", "lifterProperties=anchor_1", "lifterAngle=30",
            "lifterOffsetDx=10", "lifterOffsetDy=20", "lifterOffsetDz=30", "lifterRotation=1");
        var comp = Added(store, "Component").Single();
        // Axes -x and -z: local (5000-10, 100+30, 360-20) = global (4990, -340, 130); second point 1000 along -z.
        Assert.Equal("point:4990,-340,130|point:4990,660,130", comp["Input"]);
        Assert.Equal(-30, comp.GetDouble("ATTR:LIFTING_ROTATION_VALUE", 0));
    }

    [Fact]
    public void NothingIsMadeWithoutAHollowCoreBeam()
    {
        // A contour plate is not a beam; a beam with no cores gives no core hits.
        foreach (var model in new[] { "plate.model", "solid.model" })
        {
            var store = Run(model, "lifterComponent=TestLifter", "lifterProperties=anchor_1");
            Assert.Empty(store.Inserted);
            Assert.Empty(store.Modified);
        }
    }
}
