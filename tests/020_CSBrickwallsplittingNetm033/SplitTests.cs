using System.Collections.Generic;
using System.IO;
using System.Linq;
using CS_Brick_wall_splitting_Net_m033;
using Tekla.Structures.Host;
using TeklaHost;
using Xunit;

public class SplitTests
{
    static readonly string Dll = typeof(CSBrickWallSplittingPlugin).Assembly.Location;
    const string Name = "CS_Brick_wall_splitting_Net_m033";

    // wall.model: wall 1 along global X 0..6000, Z 0..3000, 240 thick. Cut parts (class 10): beam 2 at Z 2000 (200 high),
    // column 3 at X 3000 (240 wide). Its plane: X along the wall, Y up (Z 1500 is 0), so the beam is a horizontal cut
    // line and the column a vertical one. Hidden strings: the separator added to prefixes taken from the wall is "20162".
    const double Length = 6000, Height = 3000, Thick = 240, RingZ = 2000, RingH = 200, ColumnX = 3000, ColumnW = 240;
    const string Sep = "20162";

    /// <summary>Opens the model and runs the plugin's work behind the licence check with the values; true when it ran.</summary>
    static bool Run(string model, params string[] attrs)
    {
        Runner.Open(Path.Combine(Path.GetDirectoryName(Dll), model));
        PluginAttributes.Values.Clear();
        return Runner.RunGuarded(Dll, Name, "RunPermitted", attrs);
    }

    static List<HostRecord> Added(string type)
    {
        var store = ModelStore.Current;
        return store.Inserted.Select(id => store[id]).Where(r => r.Type == type).ToList();
    }

    /// <summary>X and Z extents of a plate's contour: "minX..maxX minZ..maxZ" (0.01).</summary>
    static string Box(HostRecord plate)
    {
        var p = plate.GetPoints("Contour");
        string R(double v) => System.Math.Round(v, 2).ToString(System.Globalization.CultureInfo.InvariantCulture);
        return R(p.Min(q => q.X)) + ".." + R(p.Max(q => q.X)) + " " + R(p.Min(q => q.Z)) + ".." + R(p.Max(q => q.Z));
    }

    static string Box(double x1, double x2, double z1, double z2)
    {
        string R(double v) => System.Math.Round(v, 2).ToString(System.Globalization.CultureInfo.InvariantCulture);
        return R(x1) + ".." + R(x2) + " " + R(z1) + ".." + R(z2);
    }

    static int AssemblyIdOf(int partId)
    {
        return ModelStore.IdOf(ModelStore.Current.AssemblyOf(partId));
    }

    [Fact]
    public void SplitsTheWallIntoPlatesAtTheCutLines()
    {
        Assert.True(Run("wall.model", "nx=10", "pj=1", "od=7", "oe=PIECE", "oi=1", "of=2"));
        var plates = Added("ContourPlate");
        // no play: the strips meet at the beam's line less 0.26 (0.13 each side); the column splits each strip
        var gap = 0.26 / 2;
        Assert.Equal(new[]
        {
            Box(0, ColumnX, 0, RingZ - gap), Box(ColumnX, Length, 0, RingZ - gap),
            Box(0, ColumnX, RingZ + gap, Height), Box(ColumnX, Length, RingZ + gap, Height)
        }.OrderBy(b => b), plates.Select(Box).OrderBy(b => b));
        Assert.All(plates, p =>
        {
            Assert.Equal(Thick.ToString(), p["Profile"]);
            Assert.Equal("7", p["Class"]);
            Assert.Equal("PIECE", p["Name"]);
            Assert.Equal("W-1" + Sep, p["AssemblyNumber.Prefix"]);
            Assert.Equal("P-1" + Sep, p["PartNumber.Prefix"]);
            Assert.Equal(0, p.GetPoints("Contour").Max(q => System.Math.Abs(q.Y)), 3);
        });
        // the test beam the work inserts first is gone, nothing of the model is deleted
        Assert.Empty(ModelStore.Current.Objects.Where(r => r["Class"] == "20209"));
        Assert.Empty(ModelStore.Current.Deleted);
    }

    [Fact]
    public void OpeningsAreCutFromThePiecesAndTheCuttersRemoved()
    {
        // opening.model: plate wall X 0..2000, Z 0..3000; window A X 500..1500 Z 1000..1600, window B X 1200..1700
        // Z 1800..2300 across the beam at Z 2000. A plate wall's plane has X down, so the beam is a "vertical" line.
        Assert.True(Run("opening.model", "nx=10", "pj=1"));
        var plates = Added("ContourPlate");
        Assert.Equal(2, plates.Count);
        var lower = plates.Single(p => p.GetPoints("Contour").Min(q => q.Z) < 1);
        var upper = plates.Single(p => p != lower);
        Assert.Equal(Box(0, 2000, 0, 2000), Box(lower));
        Assert.Equal(Box(0, 2000, 2000, 3000), Box(upper));
        // window B crosses the cut: taken out of both outlines (its corners are on them)
        Assert.Contains(lower.GetPoints("Contour"), q => q.X == 1200 && q.Z == 1800);
        Assert.Contains(upper.GetPoints("Contour"), q => q.X == 1700 && q.Z == 2300);
        // window A lies inside the lower piece: cut by a plate 100 thicker than the wall, which is removed again
        var cut = Assert.Single(Added("BooleanPart"));
        Assert.Equal(ModelStore.IdOf(lower), cut.GetInt("Father", 0));
        Assert.Equal("340", cut["OperativePart.Profile"]);
        Assert.Equal(Box(500, 1500, 1000, 1600), Box(new HostRecord("ContourPlate") { ["Contour"] = cut["OperativePart.Contour"] }));
        Assert.Equal(3, ModelStore.Current.Objects.Count(r => r.Type == "ContourPlate"));
    }

    [Fact]
    public void BeamPiecesLeaveTheCutPartsWidthAsPlay()
    {
        // piece type 2 (beams), play by profile both ways: the gaps are the beam's height and the column's width
        Assert.True(Run("wall.model", "nx=10", "pj=2", "po=2", "pm=2"));
        var beams = Added("Beam");
        double below = RingZ - RingH / 2, above = RingZ + RingH / 2, left = ColumnX - ColumnW / 2, right = ColumnX + ColumnW / 2;
        string Piece(double x1, double x2, double z1, double z2) => $"{x1},0,{z1} {x2},0,{z1} {z2 - z1}*{Thick}";
        Assert.Equal(new[]
        {
            Piece(0, left, 0, below), Piece(right, Length, 0, below), Piece(0, left, above, Height), Piece(right, Length, above, Height)
        }.OrderBy(b => b), beams.Select(b => b["StartPoint"] + " " + b["EndPoint"] + " " + b["Profile"]).OrderBy(b => b));
        Assert.All(beams, b => Assert.Equal("LEFT", b["Position.Plane"]));
        Assert.All(beams, b => Assert.Equal("BRICK", b["Material"]));
    }

    [Fact]
    public void CancelledPickSplitsNothing()
    {
        Assert.False(Run("cancel.model", "nx=10", "pj=1"));
        Assert.Empty(ModelStore.Current.Inserted);
        Assert.Empty(ModelStore.Current.Modified);
    }

    [Fact]
    public void CopiesCutsThroughBeamsEmbedsAndUserProperties()
    {
        // through beam 7 (class 20) inside the wall from X 500 to 2500 at Z 500; embed plate 8 (class 30) round X 4500, Z 2500
        Assert.True(Run("wall.model", "nx=10", "nz=20", "ob=30", "pj=1", "ol=21", "ov=31", "ow=EMBED",
            "qn=MARK=P:1 MARK=:0 STAMP=E:3 ALL=1:4"));
        var plates = Added("ContourPlate");
        var pieces = plates.Where(p => p["Profile"] == Thick.ToString()).ToList();
        Assert.Equal(4, pieces.Count);
        var left = pieces.Where(p => p.GetPoints("Contour").Max(q => q.X) <= ColumnX).Select(ModelStore.IdOf).ToList();
        var right = pieces.Select(ModelStore.IdOf).Except(left).ToList();
        // the wall's fitting (X 100) cuts the left pieces, its cut plane (X 5900) the right ones, its window every piece
        Assert.Equal(left.OrderBy(i => i), Added("Fitting").Select(f => f.GetInt("Father", 0)).OrderBy(i => i));
        Assert.All(Added("Fitting"), f => Assert.Equal("100,0,0", f["Plane.Origin"]));
        Assert.Equal(right.OrderBy(i => i), Added("CutPlane").Select(f => f.GetInt("Father", 0)).OrderBy(i => i));
        var cuts = Added("BooleanPart");
        var windows = cuts.Where(c => c["OperativePart.Name"] == "WINDOW").ToList();
        Assert.Equal(pieces.Select(ModelStore.IdOf).OrderBy(i => i), windows.Select(c => c.GetInt("Father", 0)).OrderBy(i => i));

        // the through beam is copied (class ol) and cuts every piece
        var copy = Assert.Single(Added("Beam"));
        Assert.Equal("500,0,500", copy["StartPoint"]);
        Assert.Equal("2500,0,500", copy["EndPoint"]);
        Assert.Equal("21", copy["Class"]);
        var pockets = cuts.Where(c => c["OperativePart.StartPoint"] == "500,0,500").ToList();
        Assert.Equal(pieces.Select(ModelStore.IdOf).OrderBy(i => i), pockets.Select(c => c.GetInt("Father", 0)).OrderBy(i => i));

        // the embed is copied into the piece holding its centre (upper right), as its sub-assembly
        var embed = Assert.Single(plates.Where(p => p["Profile"] == "PL10"));
        Assert.Equal("31", embed["Class"]);
        Assert.Equal("EMBED", embed["Name"]);
        var upperRight = pieces.Single(p => p.GetPoints("Contour").Min(q => q.X) >= ColumnX && p.GetPoints("Contour").Min(q => q.Z) > RingZ);
        var pieceAssembly = ModelStore.Current.AssemblyOf(ModelStore.IdOf(upperRight));
        Assert.Contains(AssemblyIdOf(ModelStore.IdOf(embed)), ModelStore.Ids(pieceAssembly["SubAssemblies"]));

        // user properties: pieces (1) MARK=P, through-beam copies (0) MARK from the source beam, embeds (3) STAMP, all (4) ALL
        Assert.All(pieces, p => Assert.Equal("P", p["UDA:MARK"]));
        Assert.All(pieces, p => Assert.Null(p["UDA:STAMP"]));
        Assert.Equal("T7", copy["UDA:MARK"]);
        Assert.Equal("E", embed["UDA:STAMP"]);
        Assert.Null(embed["UDA:MARK"]);
        Assert.All(pieces.Concat(new[] { copy, embed }), p => Assert.Equal("1", p["UDA:ALL"]));
    }

    [Fact]
    public void PolyBeamEmbedsAreMovedOnceByTheOffset()
    {
        // the poly-beam embed 9 lies in the through beam and in the lower left piece: both copies are moved by the offset once
        Assert.True(Run("wall.model", "nx=10", "nz=20", "ob=30", "pj=1", "pd=100", "pf=50"));
        var copies = Added("PolyBeam");
        Assert.Equal(2, copies.Count);
        Assert.All(copies, c => Assert.Equal("1500,0,550;1700,0,550", c["Contour"]));

        // diag.model: a negative play (an overlap of 100) makes both pieces at the cut hold the embed 9 lying on it
        Assert.True(Run("diag.model", "nx=10", "ob=30", "pj=1", "po=1", "pp=-100", "pm=1", "pn=-100", "pd=100", "pf=50"));
        copies = Added("PolyBeam");
        Assert.Equal(2, copies.Count);
        Assert.All(copies, c => Assert.Equal("1000,0,2050;1200,0,2050", c["Contour"]));
    }

    [Fact]
    public void ThroughBeamsAreCopiedWithoutACutPartFilter()
    {
        // only the through-beam class is given: no cut lines, one piece, which the copy of beam 7 cuts
        Assert.True(Run("wall.model", "nz=20", "pj=1"));
        var copy = Assert.Single(Added("Beam"));
        Assert.Equal("500,0,500", copy["StartPoint"]);
        var piece = Assert.Single(Added("ContourPlate"));
        Assert.Contains(Added("BooleanPart"), c => c["OperativePart.StartPoint"] == "500,0,500" && c.GetInt("Father", 0) == ModelStore.IdOf(piece));
    }

    [Theory]
    [InlineData(1)]
    [InlineData(2)]
    [InlineData(3)]
    [InlineData(0)]
    public void ConnectsThePiecesToTheWall(int type)
    {
        Assert.True(Run("wall.model", "nx=10", "pj=1", $"pg={type}"));
        var pieces = Added("ContourPlate").Select(ModelStore.IdOf).ToList();
        Assert.Equal(4, pieces.Count);
        var wallAssembly = ModelStore.Current[10];
        var secondaries = ModelStore.Ids(wallAssembly["Secondaries"]);
        var subs = ModelStore.Ids(wallAssembly["SubAssemblies"] ?? "");
        var welds = Added("Weld");
        // cast unit: in the wall's assembly (a shop weld joins them into it too)
        if (type == 1 || type == 2) Assert.Equal(pieces, secondaries.Intersect(pieces));
        else Assert.Empty(secondaries.Intersect(pieces));
        if (type == 2) Assert.Equal(pieces, welds.Select(w => w.GetInt("SecondaryObject", 0)));   // one weld each
        if (type == 2) Assert.All(welds, w => Assert.Equal(1, w.GetInt("MainObject", 0)));
        else Assert.Empty(welds);
        if (type == 3) Assert.Equal(pieces.Select(AssemblyIdOf), subs);                      // sub-assemblies of the wall's
        else Assert.Empty(subs);
    }

    [Theory]
    [InlineData(0, 4)]   // through all: the short column splits both strips
    [InlineData(1, 3)]   // only linked lines: it reaches across the lower strip only
    public void VerticalSensitivityChoosesTheColumnsThatCut(int sensitivity, int pieces)
    {
        Assert.True(Run("short.model", "nx=10", "pj=1", $"pl={sensitivity}"));
        Assert.Equal(pieces, Added("ContourPlate").Count);
    }

    [Fact]
    public void OriginOffsetMovesThePieces()
    {
        // the offset (global) is added to the pieces' points; the cut lines stay where they are
        Assert.True(Run("short.model", "nx=10", "pj=1", "pd=100", "pf=50"));
        var boxes = Added("ContourPlate").Select(Box).OrderBy(b => b).ToList();
        Assert.Contains(Box(100, ColumnX + 100, 50, RingZ - 0.13 + 50), boxes);
        Assert.Contains(Box(ColumnX + 100, Length + 100, RingZ + 0.13 + 50, Height + 50), boxes);
    }
}
