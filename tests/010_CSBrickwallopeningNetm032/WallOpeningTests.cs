using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CS_Brick_wall_opening_Net_m032;
using Tekla.Structures.Host;
using TeklaHost;
using Xunit;

public class WallOpeningTests
{
    static readonly string Dll = typeof(CSBrickwallopeningNetm032Plugin).Assembly.Location;
    const string Name = "CS_Brick_wall_opening_Net_m032";

    // opening.model: wall 1 from x 0 to 6000 on the floor, 3000 high (global Z), 250 thick (global Y -125..125);
    // picked corners (1000, 0, 800) and (2200, 0, 2000). The hidden profile format gives every cut "19655", sized in
    // the model file as the opening below (1280 wide, 1230 high).
    const double X1 = 1000, Z1 = 800, X2 = 2200, Z2 = 2000, Top = 3000, Half = 125;
    static readonly string[] Offsets = { "offsetX1=50", "offsetX2=30", "offsetY1=20", "offsetY2=10", "distance=10" };
    const double Left = X1 - 50, Right = X2 + 30, Bottom = Z1 - 20, Upper = Z2 + 10, Distance = 10;

    /// <summary>Opens the model and runs the plugin's work behind the licence check with the values; true when it ran.</summary>
    static bool Run(string model, params string[] attrs)
    {
        Runner.Open(Path.Combine(Path.GetDirectoryName(Dll), model));
        PluginAttributes.Values.Clear();
        return Runner.RunGuarded(Dll, Name, "RunPermitted", attrs);
    }

    static string[] With(params string[] more) => Offsets.Concat(more).ToArray();

    static List<HostRecord> Added(string type)
    {
        var store = ModelStore.Current;
        return store.Inserted.Select(id => store[id]).Where(r => r.Type == type).ToList();
    }

    static void At(HostRecord r, string key, double x, double y, double z)
    {
        var p = r.GetPoint(key);
        Assert.Equal(new[] { x, y, z }, new[] { p.X, p.Y, p.Z }.Select(v => System.Math.Round(v, 3)));
    }

    [Fact]
    public void OpeningIsCutThroughTheWallWithTheOffsets()
    {
        Assert.True(Run("opening.model", Offsets));
        var cut = Assert.Single(Added("BooleanPart"));
        Assert.Equal(1, cut.GetInt("Father", 0));
        // Centre of the widened rectangle, across the thickness plus distance on each face.
        At(cut, "OperativePart.StartPoint", (Left + Right) / 2, Half + Distance, (Bottom + Upper) / 2);
        At(cut, "OperativePart.EndPoint", (Left + Right) / 2, -Half - Distance, (Bottom + Upper) / 2);
        Assert.Equal("19655", cut["OperativePart.Profile"]);
        // The temporary cut beam is gone: the wall is the only beam.
        Assert.Equal(new[] { 1 }, ModelStore.Current.Objects.Where(r => r.Type == "Beam").Select(ModelStore.IdOf));
        Assert.Empty(ModelStore.Current.Deleted);
    }

    [Fact]
    public void CancelAtTheSecondPointModelsNothing()
    {
        Assert.False(Run("cancel.model", Offsets));
        Assert.Empty(ModelStore.Current.Inserted);
        Assert.Empty(ModelStore.Current.Modified);
    }

    [Fact]
    public void FixedWidthFromTheFirstPointAndHeightFromTheWallBottom()
    {
        // horizontalType 1: openingWidth from the first point toward the wall end; verticalType 5: openingHeight
        // from the wall bottom, and a cut edge on the wall bottom is pushed past it by distance (centre down distance/2).
        Run("opening.model", "horizontalType=1", "openingWidth=800", "verticalType=5", "openingHeight=1500", "distance=10");
        var cut = Assert.Single(Added("BooleanPart"));
        At(cut, "OperativePart.StartPoint", X1 + 800 / 2, Half + 10, 1500 / 2 - 10 / 2.0);
    }

    [Fact]
    public void StripUnderTheWallTopNoTallerThanMaxExistsIsCutToo()
    {
        // Opening top 2900, wall top 3000: the 100 strip (<= maxExists 150) joins the cut, which then overshoots the
        // top by distance.
        Run("opening.model", "offsetY2=900", "maxExists=150", "distance=10");
        var cut = Assert.Single(Added("BooleanPart"));
        double centre = (Z1 + Z2 + 900) / 2, rest = Top - (Z2 + 900);
        At(cut, "OperativePart.StartPoint", (X1 + X2) / 2, Half + 10, centre + rest / 2 + 10 / 2.0);
    }

    [Fact]
    public void CornersPickedRightToLeftOnAWallAlongY()
    {
        // The plugin works in a mirrored wall system: offsetX1 widens at the first point, offsetX2 at the second.
        Run("mirror.model", Offsets);
        var cut = Assert.Single(Added("BooleanPart"));
        double y = (2200 + 50 + 1000 - 30) / 2.0, z = (2000 + 20 + 800 - 10) / 2.0;
        At(cut, "OperativePart.StartPoint", Half + Distance, y, z);
        At(cut, "OperativePart.EndPoint", -Half - Distance, y, z);
    }

    static readonly string[] Lintel = With("lowerFloorHeightType=1", "existhigh2=300", "lintelProfile=LINTEL300",
        "wallForPlank=1", "extend1=40", "material=C25", "name=LINTEL", "rGB_class=5", "prefixPosNum=L", "startPosNum=3",
        "mark=M1", "position=P1");

    [Fact]
    public void LintelOverTheOpeningWithTheZoneCutAbove()
    {
        Run("opening.model", Lintel);
        var lintel = Assert.Single(Added("Beam"));
        At(lintel, "StartPoint", Left, 0, Upper);
        At(lintel, "EndPoint", Right, 0, Upper);
        Assert.Equal(new[] { "LINTEL300", "C25", "LINTEL", "5", "L", "3", "M1", "P1" },
            new[] { "Profile", "Material", "Name", "Class", "PartNumber.Prefix", "PartNumber.StartNumber", "UDA:19663", "UDA:19639" }.Select(k => lintel[k]));
        // The zone cut runs along the lintel, extend1 given alone counting at both ends; the zone beam is gone.
        var zone = Added("BooleanPart").Single(b => b["OperativePart.Name"] == "LINTEL");
        Assert.Equal(1, zone.GetInt("Father", 0));
        At(zone, "OperativePart.StartPoint", Left - 40, 0, Upper);
        At(zone, "OperativePart.EndPoint", Right + 40, 0, Upper);
        Assert.Equal(2, ModelStore.Current.Objects.Count(r => r.Type == "Beam"));
        // selected 0: the lintel joins the wall's assembly.
        Assert.Contains(ModelStore.IdOf(lintel), ModelStore.Ids(ModelStore.Current.AssemblyOf(1)["Secondaries"]));
    }

    [Fact]
    public void ReverseWallTurnsTheLintelEndToEnd()
    {
        Run("opening.model", Lintel.Concat(new[] { "reverseWall=1" }).ToArray());
        var lintel = Assert.Single(Added("Beam"));
        At(lintel, "StartPoint", Right, 0, Upper);
        At(lintel, "EndPoint", Left, 0, Upper);
        Assert.Equal("RIGHT", lintel["Position.Plane"]);
    }

    [Fact]
    public void NoLintelWithoutALowerFloorType()
    {
        Run("opening.model", With("existhigh2=300", "lintelProfile=LINTEL300"));
        Assert.Empty(Added("Beam"));
        Assert.Single(Added("BooleanPart"));
    }

    [Fact]
    public void EdgePlanksStandAtTheChosenCorners()
    {
        Run("opening.model", With("topLeftBeam=1", "topRightBeam=0", "bottomLeftBeam=1", "bottomRightBeam=1", "profile=L100",
            "sideMaterial=S235", "sideName=PLANK", "sideClass=7", "sidePrefixPosNum=P", "sideStartPosNum=11", "sideAssemblyMode=1"));
        var planks = Added("Beam");
        Assert.Equal(3, planks.Count);
        Assert.All(planks, p => Assert.Equal(new[] { "L100", "S235", "PLANK", "7", "P", "11" },
            new[] { "Profile", "Material", "Name", "Class", "PartNumber.Prefix", "PartNumber.StartNumber" }.Select(k => p[k])));
        // Half the 100 wide profile inside the opening's edges; top ones up to the wall top, bottom ones from the floor.
        At(planks[0], "StartPoint", Left + 50, 0, Upper);
        At(planks[0], "EndPoint", Left + 50, 0, Top);
        At(planks[1], "StartPoint", Left + 50, 0, 0);
        At(planks[1], "EndPoint", Left + 50, 0, Bottom);
        At(planks[2], "StartPoint", Right - 50, 0, 0);
        At(planks[2], "EndPoint", Right - 50, 0, Bottom);
        // sideAssemblyMode 1: each plank is welded to the wall.
        var welds = Added("Weld");
        Assert.All(welds, w => Assert.Equal(1, w.GetInt("MainObject", 0)));
        Assert.Equal(planks.Select(ModelStore.IdOf), welds.Select(w => w.GetInt("SecondaryObject", 0)));
    }

    [Fact]
    public void LintelIsWeldedOrAddedAsSubAssemblyByTheMode()
    {
        Run("opening.model", Lintel.Concat(new[] { "selected=1", "weldSizeAbove=6", "weldTypeAbove=2", "weldPitchAbove=100",
            "weldLengthAbove=50", "weldText=W1", "weldAround=1" }).ToArray());
        var lintel = Assert.Single(Added("Beam"));
        var weld = Assert.Single(Added("Weld"));
        Assert.Equal(new[] { "1", ModelStore.IdOf(lintel).ToString(), "6", "WELD_TYPE_BEVEL_GROOVE_SINGLE_V_BUTT", "100", "50", "W1", "CHAIN_INTERMITTENT" },
            new[] { "MainObject", "SecondaryObject", "SizeAbove", "TypeAbove", "PitchAbove", "LengthAbove", "ReferenceText", "IntermittentType" }
                .Select(k => weld[k]));
        Assert.NotEqual("true", weld["AroundWeld"]);

        Run("opening.model", Lintel.Concat(new[] { "selected=2" }).ToArray());
        lintel = Assert.Single(Added("Beam"));
        var store = ModelStore.Current;
        Assert.Equal(new[] { ModelStore.IdOf(store.AssemblyOf(ModelStore.IdOf(lintel))) }, ModelStore.Ids(store.AssemblyOf(1)["SubAssemblies"]));
        Assert.Empty(Added("Weld"));
    }

    [Fact]
    public void DialogValuesReachThePlugin()
    {
        Runner.Open(Path.Combine(Path.GetDirectoryName(Dll), "opening.model"));
        PluginAttributes.Values.Clear();
        using (var form = Runner.CreateForm(Dll, "CS_Brick_wall_opening_Net_m032.CSBrickwallopeningNetm032Form"))
        {
            form.Show();
            foreach (var pair in Offsets)
                form.Controls.Find(pair.Split('=')[0], true)[0].Text = pair.Split('=')[1];
            ((Button)form.Controls.Find("applyButton", true)[0]).PerformClick();
        }
        Runner.RunGuarded(Dll, Name, "RunPermitted");
        var cut = Assert.Single(Added("BooleanPart"));
        At(cut, "OperativePart.StartPoint", (Left + Right) / 2, Half + Distance, (Bottom + Upper) / 2);
    }
}
