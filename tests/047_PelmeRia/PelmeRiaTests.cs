using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using Tekla.Structures.Host;
using TeklaHost;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// beam.model: beam 1 runs 0..6000 along X with the section 600*300 (300 wide, 600 high) centred on its axis, so in the
/// beam's system the section's bottom is Y -300 and its sides Z -150 / 150; the beam's local Y is global Z and its
/// local Z is global -Y. The strand ends are the solid's ends (strandExtIndex1/2 = 1: hit points never count here).
/// </summary>
public class PelmeRiaTests
{
    static string Dir => Path.GetDirectoryName(typeof(PelmeRiaTests).Assembly.Location);
    static string Dll => typeof(PelmeRia.PelmeRiaPlugin).Assembly.Location;
    static readonly string[] Ends = { "strandExtIndex1=1", "strandExtIndex2=1" };

    static void Open(string model)
    {
        Runner.Open(Path.Combine(Dir, model));
        PluginAttributes.Values.Clear();
    }

    /// <summary>Runs the plugin's work behind the licence check with the strand ends at the solid's ends.</summary>
    static void Run(params string[] attrs) => Runner.RunGuarded(Dll, "PelmeRia", "RunPermitted", Ends.Concat(attrs).ToArray());

    static List<HostRecord> Added(string type) =>
        ModelStore.Current.Inserted.Select(id => ModelStore.Current[id]).Where(r => r.Type == type).ToList();

    /// <summary>A strand's start as "x,y,z" (global), and its end's X.</summary>
    static string Start(HostRecord r) => string.Join(",", new[] { r.GetPoint("StartPoint").X, r.GetPoint("StartPoint").Y, r.GetPoint("StartPoint").Z }.Select(v => Math.Round(v, 3)));
    static double EndX(HostRecord r) => Math.Round(r.GetPoint("EndPoint").X, 3);

    [Fact]
    public void RowsGiveOneStrandPerGridPositionWithItsUserProperties()
    {
        Open("beam.model");
        HostLog.Lines.Clear();
        double pull = 100, bottom = -300, side = -150;
        Run("rebarDataSource=0", "gridSpacingX=50 100 100", "gridSpacingY=50 60", "rowNumberList_11=1 2", "column_11=1-3",
            "size_11=12.5", "grade_11=Y1860", "pull_11=100", "createLinesOnStrandlocations=1",
            "strandName=STRAND", "strandClass=7", "strandPrefix=S", "startNumber=3", "strandComment=C1",
            "strandConfNum=CONF", "valueUDA=5", "typeUDA=3", "strandNum=NR", "typeUDA2=1",
            "coordinX=ZZ", "coordinY=YY", "centerX=CX", "centerY=CY", "totalForcesValue=TOTAL");

        var strands = Added("RebarStrand");
        // Rows at bottom + 50 and + 110, columns at side + 50, + 150, + 250; numbered bottom row first, across the row.
        double[] ys = { bottom + 50, bottom + 110 }, zs = { side + 50, side + 150, side + 250 };
        var expected = ys.SelectMany(y => zs.Select(z => "0," + (-z) + "," + y)).ToList();
        Assert.Equal(expected, strands.OrderBy(s => s.GetInt("UDA:NR", 0)).Select(Start));
        Assert.Equal(new[] { 1, 2, 3, 4, 5, 6 }, strands.Select(s => s.GetInt("UDA:NR", 0)).OrderBy(n => n));
        Assert.All(strands, s =>
        {
            Assert.Equal(6000, EndX(s));
            Assert.Equal(new[] { "12.5", "Y1860", "100000", "STRAND", "7", "S", "3", "C1", "5" },
                new[] { "Size", "Grade", "PullPerStrand", "Name", "Class", "NumberingSeries.Prefix", "NumberingSeries.StartNumber", "UDA:10923", "UDA:CONF" }.Select(k => s[k]));
            Assert.Null(s["Unbondings"]);
        });
        var first = strands.Single(s => s["UDA:NR"] == "1");
        Assert.Equal(new[] { side + 50, bottom + 50 }, new[] { first.GetDouble("UDA:ZZ", 0), first.GetDouble("UDA:YY", 0) });

        // Total force and centre of pull on the beam, the centre as a control point and a red mark; the grid drawn.
        var beam = ModelStore.Current.Modified.Select(id => ModelStore.Current[id]).Single(r => r.Type == "Beam");
        Assert.Equal(new[] { 6 * pull, 0, (ys[0] + ys[1]) / 2 }, new[] { "UDA:TOTAL", "UDA:CX", "UDA:CY" }.Select(k => beam.GetDouble(k, 0)));
        Assert.Equal("0,0,-220", string.Join(",", Added("ControlPoint").Select(c => c.GetPoint("Point")).Select(p => p.X + "," + p.Y + "," + p.Z)));
        Assert.Equal(7, HostLog.Lines.Count(l => l.StartsWith("[draw] line") && l.EndsWith("rgb(1,0,0)")));
        Assert.Contains(HostLog.Lines, l => l.StartsWith("[draw] line") && l.EndsWith("rgb(1,0.5,0)"));
        // The temporary beam that carries the looked-up profile is gone again.
        Assert.Empty(Added("Beam"));
        Assert.Empty(ModelStore.Current.Deleted);
    }

    [Fact]
    public void PickedPartThatIsNoBeamBuildsNothing()
    {
        Open("plate.model");
        Run("rebarDataSource=0", "gridSpacingX=50", "gridSpacingY=50", "rowNumberList_11=1", "column_11=1", "pull_11=100");
        Assert.Empty(ModelStore.Current.Inserted);
        Assert.Empty(ModelStore.Current.Modified);
    }

    [Fact]
    public void MatrixGroupsGiveDebondedStrandsAndTubesInTheBeamsAssembly()
    {
        Open("beam.model");
        // Pras20 is the bottom grid row, Pras19 the next; 21 cells joined by blanks.
        Run("rebarDataSource=1", "columnLocation=0", "gridSpacingX=50 100 100", "gridSpacingY=50 60",
            "Pras20=A B A" + new string(' ', 18), "Pras19=  C" + new string(' ', 18),
            "rowNr_G01=A", "size_G01=12.5", "grade_G01=Y1860", "pull_G01=100",
            "rowNr_G02=B", "size_G02=15.2", "grade_G02=Y1860", "pull_G02=150", "deb_G02=1", "start_G02=500", "end_G02=800", "debProfile_G02=1",
            "rowNr_G03=C", "size_G03=9.3", "grade_G03=Y1770", "pull_G03=80", "deb_G03=1", "start_G03=400", "end_G03=0", "debProfile_G03=2",
            "tubeAroundDebonding=1", "tubeAddAs=2", "tubeProfileDeb_01=D20", "tubeMaterialDeb_01=PE", "tubeNameDeb_01=TUBE", "tubeClassDeb_01=9",
            "tubeCommentDeb_01=T1", "tubeProfileComp_02=1", "tubeCompName_02=TubeComp", "tubeConfigFile_02=tube",
            "groupNum=GRP", "debondLenStart=DS", "debondLenEnd=DE", "debondLenStartP=PS", "debondLenEndP=PE");

        var strands = Added("RebarStrand");
        Assert.Equal(new[] { "0,100,-250 A 12.5 100000", "0,0,-250 B 15.2 150000", "0,-100,-250 A 12.5 100000", "0,-100,-190 C 9.3 80000" },
            strands.Select(s => Start(s) + " " + s["UDA:GRP"] + " " + s["Size"] + " " + s["PullPerStrand"]));
        var b = strands[1];
        Assert.Equal("1:500,800,0,0", b["Unbondings"]);
        Assert.Equal(new[] { 500d, 800d }, new[] { b.GetDouble("UDA:DS", 0), b.GetDouble("UDA:DE", 0) });
        Assert.Equal("1:400,0,0,0", strands[3]["Unbondings"]);
        Assert.Null(strands[0]["Unbondings"]);

        // Group B's tubes (group 1: beams) cover the debonded lengths at both ends and join the beam's cast unit.
        var tubes = Added("Beam");
        Assert.Equal(new[] { "0,0,-250 500", "5200,0,-250 6000" }, tubes.Select(t => Start(t) + " " + EndX(t)));
        Assert.All(tubes, t => Assert.Equal(new[] { "D20", "PE", "TUBE", "9", "T1" }, new[] { "Profile", "Material", "Name", "Class", "UDA:10923" }.Select(k => t[k])));
        Assert.All(tubes, t => Assert.Equal(new[] { 500d, 800d }, new[] { t.GetDouble("UDA:PS", 0), t.GetDouble("UDA:PE", 0) }));
        Assert.All(tubes, t => Assert.Equal(1, ModelStore.Current.AssemblyOf(ModelStore.IdOf(t)).GetInt("MainPart", 0)));
        // Group C's start tube (group 2) is a component on the debonded length.
        var component = Added("Component").Single();
        Assert.Equal(new[] { "TubeComp", "tube", "point:0,-100,-190|point:400,-100,-190" }, new[] { component["Name"], component["AttributeFile"], component["Input"] });
    }

    [Fact]
    public void PatternFileSetsColumnLocationAndSpacings()
    {
        // The file lies in the model folder; the hidden path separator 10915 stands between folder and name.
        string dir = Path.Combine(Path.GetTempPath(), "047_" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        File.WriteAllText(Path.Combine(dir, "beam.model"), File.ReadAllText(Path.Combine(Dir, "beam.model")) + "ModelInfo name=beam path=" + dir + "/\n");
        File.Copy(Path.Combine(Dir, "pattern.txt"), Path.Combine(dir, "10915pattern.txt"));
        Runner.Open(Path.Combine(dir, "beam.model"));
        PluginAttributes.Values.Clear();
        Run("rebarDataSource=0", "columnLocation=6", "fileName=pattern.txt", "gridSpacingX=50 100", "gridSpacingY=50",
            "rowNumberList_11=1", "column_11=1 2", "pull_11=100");

        // Location 10867 (5): columns stepped from the far side Z 150 by 40 and 80; the row 70 above the bottom.
        Assert.Equal(new[] { "0,-110,-230", "0,-30,-230" }, Added("RebarStrand").Select(Start).OrderBy(s => s));
        Directory.Delete(dir, true);
    }

    [Fact]
    public void DialogJoinsTheRowCellsIntoItsPrasAttributeForThePlugin()
    {
        Open("beam.model");
        using (var form = Runner.CreateForm(Dll, "PelmeRia.PelmeRiaForm"))
        {
            form.Show();
            // bih is the target of the twentieth row (Pras20); arj, ari, arh its first three cells.
            form.Controls.Find("arj", true)[0].Text = "A";
            form.Controls.Find("arh", true)[0].Text = "A";
            ((Button)form.Controls.Find("applyButton", true)[0]).PerformClick();
            Assert.Equal("A  A" + new string(' ', 18), form.Controls.Find("bih", true)[0].Text);
        }
        Assert.Equal("A  A" + new string(' ', 18), PluginAttributes.Values["Pras20"]);
        Assert.Equal(new string(' ', 20), PluginAttributes.Values["Pras01"]);

        Run("rebarDataSource=1", "columnLocation=0", "gridSpacingX=50 100 100", "gridSpacingY=50", "rowNr_G01=A", "pull_G01=100");
        Assert.Equal(new[] { "0,100,-250", "0,-100,-250" }, Added("RebarStrand").Select(Start));
    }

    [Fact]
    public void BorderDistanceLeavesOutStrandsNearTheEdgeUnlessAllAreWanted()
    {
        string[] grid = { "rebarDataSource=0", "gridSpacingX=50 100 100", "gridSpacingY=50 60", "rowNumberList_11=1 2", "column_11=1-3", "pull_11=100", "minimalBorderDistance=60" };
        // Only the middle column of the upper row lies 60 or more from every edge (the others are 50 from a side or the bottom).
        Open("beam.model");
        Run(grid.Concat(new[] { "whichStrandsCreate=0" }).ToArray());
        Assert.Equal(new[] { "0,0,-190" }, Added("RebarStrand").Select(Start));
        Open("beam.model");
        Run(grid.Concat(new[] { "whichStrandsCreate=1" }).ToArray());
        Assert.Equal(6, Added("RebarStrand").Count);
    }

    [Fact]
    public void RowDebondingIsCappedBelowHalfTheLengthAndCanFollowTheStart()
    {
        string[] row = { "rebarDataSource=0", "gridSpacingX=50 100 100", "gridSpacingY=50", "rowNumberList_11=1", "column_11=1 3", "columnD_11=2", "pull_11=100" };
        // sameAsFrontStart=0: the end debonding is the start's.
        Open("beam.model");
        Run(row.Concat(new[] { "start_11=500", "end_11=800", "sameAsFrontStart=0" }).ToArray());
        Assert.Equal(new[] { null, "1:500,500,0,0", null }, Added("RebarStrand").Select(s => s["Unbondings"]));
        // A debonding of half the 6000 length or more is cut to just under half.
        Open("beam.model");
        Run(row.Concat(new[] { "start_11=4000", "end_11=800", "sameAsFrontStart=1" }).ToArray());
        Assert.Equal("1:2999.9,800,0,0", Added("RebarStrand").Single(s => s["Unbondings"] != null)["Unbondings"]);
    }

    [Fact]
    public void CentreLocationMirrorsMatrixColumnsAboutTheBeamsAxis()
    {
        Open("beam.model");
        // Location 2: the middle cell is the centre column, cells left of it mirror those right of it.
        Run("rebarDataSource=1", "columnLocation=2", "gridSpacingX=50", "gridSpacingY=50",
            "Pras20=" + new string(' ', 9) + "A A A" + new string(' ', 9), "rowNr_G01=A", "pull_G01=100");
        Assert.Equal(new[] { "0,-50,-250", "0,0,-250", "0,50,-250" }, Added("RebarStrand").Select(Start).OrderBy(s => double.Parse(s.Split(',')[1], System.Globalization.CultureInfo.InvariantCulture)));

        // Each side keeps its own group: B left of the centre, A right of it; the last group (G10) has its name too.
        Open("beam.model");
        Run("rebarDataSource=1", "columnLocation=2", "gridSpacingX=50", "gridSpacingY=50", "groupNum=GRP",
            "Pras20=" + new string(' ', 9) + "B A J" + new string(' ', 9), "rowNr_G01=A", "pull_G01=100", "rowNr_G02=B", "pull_G02=100",
            "rowNr_G10=J", "pull_G10=100");
        Assert.Equal(new[] { "0,-50,-250 J", "0,0,-250 A", "0,50,-250 B" }, Added("RebarStrand").Select(s => Start(s) + " " + s["UDA:GRP"])
            .OrderBy(s => double.Parse(s.Split(',')[1], System.Globalization.CultureInfo.InvariantCulture)));
    }
}
