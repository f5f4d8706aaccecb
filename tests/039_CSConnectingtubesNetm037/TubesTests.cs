using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CS_Connecting_tubes_Net_m037;
using Tekla.Structures.Host;
using TeklaHost;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The tubes lie along X, stacked end to end. The plane at each point has its Z along the tubes (towards +X once the
/// top tube is found: the list is reversed so the first tube is the one of largest X) and its X across them (global +Y),
/// so a point's "level" is its X, offsetX moves along global Y and offsetY along global Z (the tube's Y axis).
/// </summary>
public class TubesTests
{
    static string Dir => Path.GetDirectoryName(typeof(TubesTests).Assembly.Location);
    static string Dll => typeof(CSConnectingtubesNetm037Plugin).Assembly.Location;
    const string Name = "CS_Connecting_tubes_Net_m037";
    static readonly string[] Job = { "embedsProfile=D60", "cutoutsProfile=D80", "embedsMaterial=S235", "nameEmbeds=EMBED", "commentEmbeds=TEST" };

    static void Open(string model)
    {
        var dir = Path.Combine(Path.GetTempPath(), "039_" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        File.Copy(Path.Combine(Dir, model), Path.Combine(dir, model));
        Runner.Open(Path.Combine(dir, model));
        PluginAttributes.Values.Clear();
    }

    /// <summary>Runs the plugin's work behind the licence check; what it inserted. ran: false when DefineInput gave no input.</summary>
    static List<HostRecord> Run(out bool ran, params string[] attrs)
    {
        ran = Runner.RunGuarded(Dll, Name, "RunPermitted", attrs);
        var store = ModelStore.Current;
        return store.Inserted.Select(id => store[id]).ToList();
    }

    static List<HostRecord> Run(string model, params string[] attrs)
    {
        Open(model);
        bool ran;
        var made = Run(out ran, attrs);
        Assert.True(ran);
        return made;
    }

    static double[] P(HostRecord r, string key)
    {
        var p = r.GetPoint(key);
        return new[] { p.X, p.Y, p.Z }.Select(v => Math.Round(v, 3)).ToArray();
    }

    static List<HostRecord> Cuts(List<HostRecord> made) => made.Where(r => r.Type == "BooleanPart").ToList();
    static List<HostRecord> Embeds(List<HostRecord> made) => made.Where(r => r.Type == "Beam").ToList();

    [Fact]
    public void ConnectsStackedTubesAtThePickedPoints()
    {
        var made = Run("stack.model", Job.Concat(new[] { "offsetX=0", "offsetY=0" }).ToArray());
        var cuts = Cuts(made);
        var embeds = Embeds(made);

        // Per point (4500,0,0) and (4500,200,0): a cut in every tube, tubes ordered top (largest X) first: 3, 1, 2.
        Assert.Equal(new[] { 3, 1, 2, 3, 1, 2 }, cuts.Select(c => c.GetInt("Father", 0)));
        Assert.All(cuts, c => Assert.Equal("D80", c["OperativePart.Profile"]));
        Assert.All(cuts, c => Assert.Equal("11", c["OperativePart.Class"]));
        // From 1 above the point's level down to 1 past the bottom tube's bottom (x=0).
        Assert.All(cuts.Take(3), c => Assert.Equal(new[] { 4501.0, 0, 0, -1, 0, 0 }, P(c, "OperativePart.StartPoint").Concat(P(c, "OperativePart.EndPoint"))));
        Assert.All(cuts.Skip(3), c => Assert.Equal(new[] { 4501.0, 200, 0, -1, 200, 0 }, P(c, "OperativePart.StartPoint").Concat(P(c, "OperativePart.EndPoint"))));

        // Per point: an inner tube through the top tube (9000..6000) and one through the bottom tube (3000..0), none in the middle one.
        Assert.Equal(4, embeds.Count);
        Assert.Equal(new[] { 9000.0, 0, 0, 6000, 0, 0 }, P(embeds[0], "StartPoint").Concat(P(embeds[0], "EndPoint")));
        Assert.Equal(new[] { 3000.0, 0, 0, 0, 0, 0 }, P(embeds[1], "StartPoint").Concat(P(embeds[1], "EndPoint")));
        Assert.Equal(new[] { 9000.0, 200, 0, 6000, 200, 0 }, P(embeds[2], "StartPoint").Concat(P(embeds[2], "EndPoint")));
        Assert.Equal(new[] { 3000.0, 200, 0, 0, 200, 0 }, P(embeds[3], "StartPoint").Concat(P(embeds[3], "EndPoint")));
        foreach (var e in embeds)
        {
            Assert.Equal("D60", e["Profile"]);
            Assert.Equal("S235", e["Material"]);
            Assert.Equal("EMBED", e["Name"]);
            Assert.Equal("TEST", e["UDA:COMMENT"]);
        }
        // The temporary cut beam is gone.
        Assert.DoesNotContain(ModelStore.Current.OfType<Tekla.Structures.Model.Beam>(), b => b["Profile"] == "D80");
    }

    [Fact]
    public void EachPointTakesItsOwnOffset()
    {
        // offsetX "100 2*50" gives 100, 50, 50; offsetY "20" gives 20 and then 0 for the second point.
        var made = Run("tubes.model", Job.Concat(new[] { "offsetX=100 2*50", "offsetY=20" }).ToArray());
        var cuts = Cuts(made);
        var embeds = Embeds(made);
        Assert.Equal(4, cuts.Count);
        Assert.Equal(new[] { 2501.0, 100, 20, -1, 100, 20 }, P(cuts[0], "OperativePart.StartPoint").Concat(P(cuts[0], "OperativePart.EndPoint")));
        Assert.Equal(new[] { 3501.0, 50, 0, -1, 50, 0 }, P(cuts[2], "OperativePart.StartPoint").Concat(P(cuts[2], "OperativePart.EndPoint")));
        Assert.Equal(new[] { 100.0, 100, 50, 50 }, embeds.Select(e => P(e, "StartPoint")[1]));
        Assert.Equal(new[] { 20.0, 20, 0, 0 }, embeds.Select(e => P(e, "StartPoint")[2]));
        Assert.Equal(new[] { 6000.0, 3000, 6000, 3000 }, embeds.Select(e => P(e, "StartPoint")[0]));
    }

    [Fact]
    public void DialogValuesReachThePluginData()
    {
        Open("tubes.model");
        using (var form = Runner.CreateForm(Dll, "CS_Connecting_tubes_Net_m037.CSConnectingtubesNetm037Form"))
        {
            form.Show();
            string[] boxes = { "embedsProfile", "D50", "embedsMaterial", "S355", "nameEmbeds", "SLEEVE", "classEmbeds", "7",
                               "prefixEmbeds", "E", "startNumEmbeds", "5", "prefix2Embeds", "A", "startNum2Embeds", "9",
                               "commentEmbeds", "FROM DIALOG", "cutoutsProfile", "D70", "offsetX", "30", "offsetY", "" };
            for (int i = 0; i < boxes.Length; i += 2) form.Controls.Find(boxes[i], true)[0].Text = boxes[i + 1];
            ((Button)form.Controls.Find("applyButton", true)[0]).PerformClick();
        }
        bool ran;
        var made = Run(out ran);
        Assert.All(Cuts(made), c => Assert.Equal("D70", c["OperativePart.Profile"]));
        var embeds = Embeds(made);
        Assert.Equal(4, embeds.Count);
        foreach (var e in embeds)
        {
            Assert.Equal(new[] { "D50", "S355", "SLEEVE", "7", "E", "5", "A", "9", "FROM DIALOG" },
                new[] { "Profile", "Material", "Name", "Class", "PartNumber.Prefix", "PartNumber.StartNumber",
                        "AssemblyNumber.Prefix", "AssemblyNumber.StartNumber", "UDA:COMMENT" }.Select(k => e[k]));
        }
        Assert.Equal(new[] { 30.0, 30, 0, 0 }, embeds.Select(e => P(e, "StartPoint")[1]));
    }

    [Fact]
    public void OnePickedTubeGetsOneInnerTubeWithTheDefaults()
    {
        // No attributes: the defaults RO60.3*3 for both profiles, material "undefine", name and class "inner_part".
        var made = Run("single.model");
        var cuts = Cuts(made);
        Assert.Equal(new[] { 1, 1 }, cuts.Select(c => c.GetInt("Father", 0)));
        Assert.Equal(new[] { 1001.0, 0, 0, -1, 0, 0 }, P(cuts[0], "OperativePart.StartPoint").Concat(P(cuts[0], "OperativePart.EndPoint")));
        Assert.Equal(new[] { 2001.0, 0, 0, -1, 0, 0 }, P(cuts[1], "OperativePart.StartPoint").Concat(P(cuts[1], "OperativePart.EndPoint")));
        Assert.All(cuts, c => Assert.Equal("RO60.3*3", c["OperativePart.Profile"]));
        var embeds = Embeds(made);
        Assert.Equal(2, embeds.Count);
        foreach (var e in embeds)
        {
            Assert.Equal(new[] { 3000.0, 0, 0, 0, 0, 0 }, P(e, "StartPoint").Concat(P(e, "EndPoint")));
            Assert.Equal(new[] { "RO60.3*3", "undefine", "inner_part", "inner_part" }, new[] { "Profile", "Material", "Name", "Class" }.Select(k => e[k]));
        }
    }

    [Theory]
    [InlineData("nopoint.model", "[prompt] No points picked.")]
    [InlineData("empty.model", "[prompt] 6658")]
    public void NoInputMakesNothing(string model, string prompt)
    {
        Open(model);
        int logged = HostLog.Lines.Count;
        bool ran;
        var made = Run(out ran, Job);
        Assert.False(ran);
        Assert.Empty(made);
        Assert.Contains(prompt, HostLog.Lines.Skip(logged));
    }
}
