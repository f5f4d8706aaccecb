using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using CS_Tubes_in_floor_slabs_Net_m063;
using Tekla.Structures;
using Tekla.Structures.Host;
using Tekla.Structures.Model;
using TeklaHost;
using Xunit;

public class TubesTests
{
    static readonly string Dll = typeof(CSTubesinfloorslabsNetm063Plugin).Assembly.Location;
    const string Name = "CS_Tubes_in_floor_slabs_Net_m063";
    static readonly string[] Lists = { "classListPipe=7", "nameListPipe=PIPE", "slabClassList=2", "slabNameList=SLAB", "slabMaterial=C30/37", "bottomLevelLimit=20" };

    /// <summary>Opens the model and runs the plugin's guarded work (behind the licence check); the prompts it gave.</summary>
    static List<string> Run(string model, params string[] attrs)
    {
        Runner.Open(Path.Combine(Path.GetDirectoryName(Dll), model));
        int from = HostLog.Lines.Count;
        Runner.RunGuarded(Dll, Name, "RunPermitted", attrs);
        return HostLog.Lines.Skip(from).Where(l => l.StartsWith("[prompt]")).Select(l => l.Substring(9)).ToList();
    }

    [Fact]
    public void CutThroughSlabsStopsWhereTheSlabTypesAreHidden()
    {
        // The slab search keeps the model's contour plates and beams by their type text (hidden strings 27527/27557),
        // which here are numbers: no slab is found, prompt 25607, and the model is left as it was.
        var prompts = Run("slabs.model", Lists.Concat(new[] { "topLevelLimit=20" }).ToArray());
        Assert.Equal(new[] { "25607" }, prompts);
        Assert.Empty(ModelStore.Current.Inserted);
        Assert.Empty(ModelStore.Current.Deleted);
        Assert.Empty(ModelStore.Current.Modified);
    }

    [Fact]
    public void NoMatchingPipePromptsAndChangesNothing()
    {
        var prompts = Run("slabs.model", "classListPipe=9", "topLevelLimit=20");
        Assert.Equal(new[] { "25648" }, prompts);
        Assert.Empty(ModelStore.Current.Inserted);
        Assert.Empty(ModelStore.Current.Deleted);
    }

    [Fact]
    public void BendThroughOneSlabPutsARoundedPolyBeamAndCutsPockets()
    {
        Runner.Open(Path.Combine(Path.GetDirectoryName(Dll), "bend.model"));
        double top = 200, bottom = 0, eStart = 50, eEnd = -30, r = 40, rEnd = 60, midS = 80, midE = 70;
        var plugin = Runner.CreatePlugin(Runner.FindPlugin(Runner.Load(Dll), Name), Runner.Pairs(new[] {
            "startCBup=3", "endCBup=4", "e_start=50", "e_end=-30", "rValue=40", "rValueEnd=60",
            "startCBdown=1", "sCBdownTop=100", "sCBdownMid=80", "sCBdownDown=100",
            "endCBdown=2", "eCBdownTop=90", "eCBdownMid=70", "eCBdownDown=90" }));
        var model = new Model();
        var piece = (Beam)model.SelectModelObject(new Identifier(6));
        var slab = (Part)model.SelectModelObject(new Identifier(3));
        var pipes = new Pipes { pipe = piece };
        pipes.cuttedPipes.Add(piece);
        pipes.slabs.Add(slab);
        var list = new List<Pipes> { pipes };
        plugin.GetType().GetMethod("ReplaceWithPolyBeam", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(plugin, new object[] { list });
        Runner.Commit();
        var store = ModelStore.Current;
        var added = store.Inserted.Select(id => store[id]).ToList();

        Assert.Contains(store.Deleted, d => ModelStore.IdOf(d) == 6);
        var poly = added.Single(x => x.Type == "PolyBeam");
        // Up from the start through the slab's top (+ e_start), along the piece, down through its bottom (+ e_end).
        Assert.Equal($"1500,0,{top + eStart};1500,0,100@CHAMFER_ROUNDING,{r},0;3000,0,100@CHAMFER_ROUNDING,{rEnd},0;3000,0,{bottom + eEnd}", poly["Contour"]);
        Assert.Equal("PIPE", poly["Name"]);
        Assert.Equal("D50", poly["Profile"]);

        var cuts = added.Where(x => x.Type == "BooleanPart").ToList();
        Assert.Equal(2, cuts.Count);
        Assert.All(cuts, c => Assert.Equal(3, c.GetInt("Father", 0)));
        // The start pocket goes down from the top by sCBdownMid, the end pocket up from the bottom by eCBdownMid.
        Assert.Equal(new[] { $"1500,0,{top}", $"1500,0,{top - midS}" }, new[] { cuts[0]["OperativePart.StartPoint"], cuts[0]["OperativePart.EndPoint"] });
        Assert.Equal(new[] { $"3000,0,{bottom}", $"3000,0,{bottom + midE}" }, new[] { cuts[1]["OperativePart.StartPoint"], cuts[1]["OperativePart.EndPoint"] });
    }
}
