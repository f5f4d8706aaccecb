using System.IO;
using System.Linq;
using Tekla.Structures.Host;
using Tekla.Structures.Model;
using TeklaHost;
using Xunit;

/// <summary>
/// fold.model: slab 1 (1000 x 600, PL20 on top of z 0) rests on wall 2 (PL20 centred on x=400, z -1000..0, part W7,
/// assembly WA3, class 5). The wall's faces x=390 and x=410 meet the slab's top face z=20 in the fold lines.
/// Slab 4 on wall 5 is the same pair 5000 lower.
/// </summary>
public class ConverterTests
{
    static string Dir => Path.GetDirectoryName(typeof(ConverterTests).Assembly.Location);

    static ConversionSettings Settings(ConversionSettings.ConversionMode mode, ConversionSettings.OutputMode output) => new ConversionSettings
    {
        PP_result = mode, A_or_E = output, tron_duong = true, Profilestring_cutter = "PL10*50",
        CutHeaderpartFollowTwoPlane_Height = "PL20*100", ProfilestringCenterpart = "PL", Class = "6", Name = "HEADER", Material = "S275",
        HienTienToPart = "H", SoThuTuPart = 1, HienTienToAssembly = "HA", SoThuTuAssembly = 1,
        CP_PropertyName0 = "ORIG_ASSEMBLY", CP_PropertyName1 = "ORIG_CLASS", CP_PropertyName2 = "ORIG_NAME",
        CP_PropertyName3 = "ORIG_PART", CP_PropertyName4 = "ORIG_PROFILE"
    };

    static T Get<T>(int id) where T : ModelObject, new()
    {
        var o = new T { Identifier = new Tekla.Structures.Identifier(id) };
        Assert.True(o.Select());
        return o;
    }

    /// <summary>Converts wall 2 against slab 1 and commits the parts onto the slab (footPlate: another plate for the beams' cuts or ends).</summary>
    static HostRecord[] Convert(ConversionSettings info, int footPlate = 0)
    {
        Runner.Open(Path.Combine(Dir, "fold.model"));
        var slab = Get<ContourPlate>(1);
        var converter = new PlateBeamConverter(Get<ContourPlate>(2), info);
        converter.Convert(slab);
        converter.CommitParts(slab, footPlate == 0 ? null : Get<ContourPlate>(footPlate));
        Runner.Commit();
        var store = ModelStore.Current;
        return store.Inserted.Select(id => store[id]).ToArray();
    }

    static HostRecord[] Beams(HostRecord[] made) => made.Where(r => r.Type == "Beam").ToArray();

    static string[] Lines(HostRecord[] beams) => beams.Select(b => b["StartPoint"] + " " + b["EndPoint"]).OrderBy(s => s).ToArray();

    [Fact]
    public void PartModeMakesABeamOnEachFoldLineWithTheWallsValuesAndCuts()
    {
        var made = Convert(Settings(ConversionSettings.ConversionMode.PART, ConversionSettings.OutputMode.A));
        var beams = Beams(made);

        Assert.Equal(new[] { "390,0,20 390,600,20", "410,0,20 410,600,20" }, Lines(beams));
        foreach (var b in beams)
        {
            Assert.Equal(new[] { "PL20*100", "S275", "HEADER", "6" }, new[] { b["Profile"], b["Material"], b["Name"], b["Class"] });
            Assert.Equal(new[] { "WA3", "5", "WALL", "W7", "PL20" },
                new[] { b["UDA:ORIG_ASSEMBLY"], b["UDA:ORIG_CLASS"], b["UDA:ORIG_NAME"], b["UDA:ORIG_PART"], b["UDA:ORIG_PROFILE"] });
            // Output A: the slab's shape cuts the beam.
            var cut = made.Single(r => r.Type == "BooleanPart" && r.GetInt("Father", 0) == ModelStore.IdOf(b));
            Assert.Equal("ContourPlate", cut["OperativePart"]);
            Assert.Equal("0,0,0;1000,0,0;1000,600,0;0,600,0", cut["OperativePart.Contour"]);
        }
        // The cutters (tron_duong) cut the slab along both fold lines; the wall is gone.
        var slabCuts = made.Where(r => r.Type == "BooleanPart" && r.GetInt("Father", 0) == 1).ToArray();
        Assert.Equal(new[] { "390,0,20 390,600,20", "410,0,20 410,600,20" },
            slabCuts.Select(c => c["OperativePart.StartPoint"] + " " + c["OperativePart.EndPoint"]).Distinct().OrderBy(s => s));
        Assert.All(slabCuts, c => Assert.Equal("PL10*50", c["OperativePart.Profile"]));
        Assert.Contains(2, ModelStore.Current.Deleted.Select(ModelStore.IdOf));
    }

    [Fact]
    public void FoldLinesLieOnTheSameSlabFaceAtAnyHeight()
    {
        // Slab 4 on wall 5 is slab 1 on wall 2 moved 5000 down: the beams lie on its top face as well.
        Runner.Open(Path.Combine(Dir, "fold.model"));
        var slab = Get<ContourPlate>(4);
        var converter = new PlateBeamConverter(Get<ContourPlate>(5), Settings(ConversionSettings.ConversionMode.PART, ConversionSettings.OutputMode.A));
        converter.Convert(slab);
        Runner.Commit();
        var store = ModelStore.Current;
        Assert.Equal(new[] { "390,0,-4980 390,600,-4980", "410,0,-4980 410,600,-4980" }, Lines(Beams(store.Inserted.Select(id => store[id]).ToArray())));
    }

    [Fact]
    public void CentreModeMakesOneBeamBetweenTheFoldLines()
    {
        var beams = Beams(Convert(Settings(ConversionSettings.ConversionMode.PART_CENTER, ConversionSettings.OutputMode.A)));

        Assert.Equal(new[] { "400,0,20 400,600,20" }, Lines(beams));
        // Its height is the 20 between the fold lines, after the centre profile and the hidden separator 2506.
        Assert.All(beams, b => Assert.Equal("PL" + "2506" + "20", b["Profile"]));
        Assert.All(beams, b => Assert.Equal("W7", b["UDA:ORIG_PART"]));
    }

    [Fact]
    public void AutoModeOnlyCutsTheSlab()
    {
        var made = Convert(Settings(ConversionSettings.ConversionMode.AUTO, ConversionSettings.OutputMode.A));
        Assert.Empty(Beams(made));
        Assert.NotEmpty(made);
        Assert.All(made, r => Assert.Equal(1, r.GetInt("Father", 0)));

        var info = Settings(ConversionSettings.ConversionMode.AUTO, ConversionSettings.OutputMode.A);
        info.tron_duong = false;
        Assert.Empty(Convert(info));
    }

    [Fact]
    public void OutputEExtendsTheBeamsToTheFootPlatesFaces()
    {
        // Plate 3 reaches 200 beyond the slab on both sides along the fold lines.
        var beams = Beams(Convert(Settings(ConversionSettings.ConversionMode.PART, ConversionSettings.OutputMode.E), 3));

        Assert.Equal(new[] { "390,-200,20 390,800,20", "410,-200,20 410,800,20" }, Lines(beams));
        // Output E makes no cuts on the beams.
        Assert.DoesNotContain(ModelStore.Current.Objects, r => r.Type == "BooleanPart" && beams.Any(b => ModelStore.IdOf(b) == r.GetInt("Father", 0)));
    }

    [Fact]
    public void FoldLinesThatDoNotMeetKeepThePartAndReportTheError()
    {
        // Plate 3 lies parallel to the slab: its faces meet the slab's top face in no fold line.
        Runner.Open(Path.Combine(Dir, "fold.model"));
        var converter = new PlateBeamConverter(Get<ContourPlate>(3), Settings(ConversionSettings.ConversionMode.PART, ConversionSettings.OutputMode.A));
        Assert.ThrowsAny<System.Exception>(() => converter.Convert(Get<ContourPlate>(1)));
        Runner.Commit();
        Assert.Empty(ModelStore.Current.Deleted);
        Assert.Empty(ModelStore.Current.Inserted);
    }

    [Fact]
    public void EmptyPropertyNameSkipsThatProperty()
    {
        var info = Settings(ConversionSettings.ConversionMode.PART, ConversionSettings.OutputMode.A);
        info.CP_PropertyName1 = string.Empty;
        info.CP_PropertyName3 = string.Empty;
        var beams = Beams(Convert(info));

        Assert.NotEmpty(beams);
        Assert.All(beams, b => Assert.Equal(new[] { "UDA:ORIG_ASSEMBLY", "UDA:ORIG_NAME", "UDA:ORIG_PROFILE" },
            b.Values.Select(kv => kv.Key).Where(k => k.StartsWith("UDA:")).OrderBy(k => k)));
    }
}
