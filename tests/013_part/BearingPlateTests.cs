using System.Collections.Generic;
using System.IO;
using System.Linq;
using Tekla.Structures.Host;
using Tekla.Structures.Model;
using TeklaHost;
using Xunit;

public class BearingPlateTests
{
    /// <summary>Opens the slab model (optionally changed first), runs the builder on the slab (id 1) and commits; the inserted records.</summary>
    static List<HostRecord> Run(BuildContext context, System.Action<ModelStore> prepare = null)
    {
        Runner.Open(Path.Combine(Path.GetDirectoryName(typeof(BearingPlateTests).Assembly.Location), "slab.model"));
        HostLog.Lines.Clear();
        prepare?.Invoke(ModelStore.Current);
        Model model = new Model();
        var builder = new ContourPlateBuilder(context, ref model, new pelnovel.PrivoRix());
        builder.CutNeighbouringParts((Part)ModelStore.Current.Load(1));
        Runner.Commit();
        return ModelStore.Current.Inserted.Select(id => ModelStore.Current[id]).ToList();
    }

    // Beams 2 (class 11, along X at Y 900..1100) and 3 (class 12, along Y at X 4400..4600) lie 10 below the slab; beam 4 lies 1850 below.
    static BuildContext Spec(int castUnitMode = 0, int reportMode = 0) =>
        new BuildContext { classList1 = "11", classList2 = "12", classList3 = "", maxBottomGap = 300, maxTopGap = 50, startDistance = 100, plateLength = 400, plateGap = 600, cast_unit_mode = castUnitMode, reportMode = reportMode };

    static string Prompts() => string.Join("|", HostLog.Lines.Where(l => l.StartsWith("[prompt]")).Select(l => l.Substring(9)));

    static double[] Contour(HostRecord plate) =>
        plate["Contour"].Split(';').SelectMany(p => p.Split(',')).Select(v => System.Math.Round(double.Parse(v, System.Globalization.CultureInfo.InvariantCulture), 3)).ToArray();

    [Fact]
    public void BearingPlatesGoUnderTheSlabAlongBothBeamsAndJoinItsCastUnit()
    {
        double start = 100, length = 400, gap = 600, slabLength = 6000, slabWidth = 4000, bottom = -200;
        var plates = Run(Spec()).Where(r => r.Type == "ContourPlate").ToList();

        // Along X: from 100 after the slab's edge, 400 long, 1000 apart, up to 100 before the far edge; across the beam's width.
        var alongX = plates.Where(p => Contour(p)[1] == Contour(p)[4]).ToList();   // first edge along X
        var xStarts = Enumerable.Range(0, 6).Select(k => start + k * (length + gap)).ToList();
        Assert.True(xStarts.Last() + length <= slabLength - start);
        Assert.Equal(xStarts.Select(x => new[] { x, 900, bottom, x + length, 900, bottom, x + length, 1100, bottom, x, 1100, bottom }),
            alongX.Select(Contour));
        // Along Y: the slab's plane runs Y the other way, so the plates start at the slab's far edge (Y 4000).
        var alongY = plates.Except(alongX).ToList();
        var yStarts = Enumerable.Range(0, 4).Select(k => slabWidth - start - k * (length + gap)).ToList();
        Assert.Equal(yStarts.Select(y => new[] { 4600, y, bottom, 4600, y - length, bottom, 4400, y - length, bottom, 4400, y, bottom }),
            alongY.Select(Contour));

        Assert.All(plates, p =>
        {
            Assert.Equal("31720" + 10, p["Profile"]);          // thick as the gap between slab and beams
            Assert.Equal("C30/37", p["Material"]);
            Assert.Equal("BEARING BLOCK", p["Name"]);
            Assert.Equal("7", p["Class"]);
            Assert.Equal("PL", p["PartNumber.Prefix"]);
            Assert.Equal("S", p["AssemblyNumber.Prefix"]);
            Assert.Equal("5", p["AssemblyNumber.StartNumber"]);
            Assert.Equal("north", p["UDA:31725"]);
        });
        // Class list 1 (beam 2) puts the plates in front, list 2 (beam 3) behind.
        Assert.All(alongX, p => Assert.Equal("FRONT", p["Position.Depth"]));
        Assert.All(alongY, p => Assert.Equal("BEHIND", p["Position.Depth"]));
        var slabAssembly = ModelStore.Current.AssemblyOf(1);
        Assert.Equal(plates.Select(ModelStore.IdOf).OrderBy(i => i), ModelStore.Ids(slabAssembly["Secondaries"]).OrderBy(i => i));
        Assert.Equal("", Prompts());
    }

    [Fact]
    public void SubAssemblyModeJoinsEachPlatesAssembly()
    {
        var plates = Run(Spec(castUnitMode: 1)).Where(r => r.Type == "ContourPlate").ToList();
        var subs = ModelStore.Ids(ModelStore.Current.AssemblyOf(1)["SubAssemblies"]);
        Assert.Equal(10, plates.Count);
        Assert.All(plates, p => Assert.Contains(ModelStore.IdOf(ModelStore.Current.AssemblyOf(ModelStore.IdOf(p))), subs));
    }

    [Fact]
    public void WithoutASpecOnlyTheMaterialPromptShows()
    {
        var context = Spec();
        context.startDistance = pelnovel.Constants.DEF;
        Assert.Empty(Run(context));
        Assert.Equal("31383" + "31615" + "C30/37", Prompts());
    }

    [Fact]
    public void WithoutBeamsOfTheClassesOnlyTheNoResultPromptShows()
    {
        var context = Spec();
        context.classList1 = "21";
        context.classList2 = "22";
        Assert.Empty(Run(context));
        Assert.Equal("31499", Prompts());
    }

    [Theory]
    [InlineData(0, "31520" + "31615" + "31553" + "31615" + "31534")]
    [InlineData(1, "31520" + "31615" + "31566" + "31615" + "31534")]
    [InlineData(2, "")]
    public void PlatesThatCannotBeJoinedAreReported(int reportMode, string report)
    {
        // The slab's assembly is gone, so no plate can join it.
        var plates = Run(Spec(reportMode: reportMode), store => store.Remove(ModelStore.IdOf(store.AssemblyOf(1))));
        Assert.Equal(10, plates.Count(r => r.Type == "ContourPlate"));
        Assert.Equal(report, Prompts().TrimStart('|'));
    }
}
