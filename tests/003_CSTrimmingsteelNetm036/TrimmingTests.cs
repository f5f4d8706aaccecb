using System.IO;
using System.Linq;
using System.Windows.Forms;
using CS_Trimming_steel_Net_m036;
using Tekla.Structures.Host;
using TeklaHost;
using Xunit;

public class TrimmingTests
{
    static readonly string Dll = typeof(CSTrimmingsteelNetm036Plugin).Assembly.Location;
    const string Name = "CS_Trimming_steel_Net_m036";

    /// <summary>Opens the model, sets the dialog's boxes, presses Apply and runs the plugin's work behind the licence check; true when it ran.</summary>
    static bool Run(string model, params string[] boxes)
    {
        Runner.Open(Path.Combine(Path.GetDirectoryName(Dll), model));
        PluginAttributes.Values.Clear();
        using (var form = Runner.CreateForm(Dll, "CS_Trimming_steel_Net_m036.CSTrimmingsteelNetm036Form"))
        {
            form.Show();
            for (int i = 0; i < boxes.Length; i += 2) form.Controls.Find(boxes[i], true)[0].Text = boxes[i + 1];
            ((Button)form.Controls.Find("applyButton", true)[0]).PerformClick();
        }
        return Runner.RunGuarded(Dll, Name, "RunPermitted");
    }

    static void At(HostRecord r, string key, double x, double y, double z)
    {
        var p = r.GetPoint(key);
        Assert.Equal(new[] { x, y, z }, new[] { p.X, p.Y, p.Z }.Select(v => System.Math.Round(v, 3)));
    }

    [Fact]
    public void TrimsInnerMembersAndAddsSupportPlate()
    {
        double pickX = 200, pickY = 300, pickZ = 0, bottom = -95, plateT = 15, stiffT = 10, offset = 20, mainOffset = 15, enlarge = 5;
        Run("trimming.model", "BasePlateProfile", "PL15*300", "material", "S355", "stiffenerProfile", "FL100*10",
            "MainBeamMaterial", "S355", "SupporthandOffset", "20", "MainbeamOffset", "15", "SupporthandOffsetEnlarge", "5",
            "space", "300", "LoadValue", "2.5", "loadPoint", "0");
        var store = ModelStore.Current;
        var added = store.Inserted.Select(id => store[id]).ToList();

        var cuts = added.Where(r => r.Type == "CutPlane").ToList();
        Assert.Equal(new[] { 2, 3 }, cuts.Select(c => c.GetInt("Father", 0)));
        foreach (var c in cuts) At(c, "Plane.Origin", pickX + offset + plateT, pickY, pickZ);

        var beams = added.Where(r => r.Type == "Beam").ToList();
        var plate = beams.Single(b => b["Profile"] == "PL15*300");
        Assert.Equal("S355", plate["Material"]);
        // Under the inner members, from behind the first member (its far face -500) to before the last (its near face 1100).
        At(plate, "StartPoint", pickX, -500 + enlarge + stiffT, bottom - plateT);
        At(plate, "EndPoint", pickX, 1100 - mainOffset - stiffT, bottom - plateT);
        var stiffeners = beams.Where(b => b["Profile"] == "FL100*10").ToList();
        Assert.Equal(2, stiffeners.Count);
        Assert.All(stiffeners, s => Assert.Equal("S355", s["Material"]));
        Assert.Equal(stiffeners[0].GetPoint("StartPoint").Z, stiffeners[1].GetPoint("StartPoint").Z, 3); // same height: the planes nest

        var welds = added.Where(r => r.Type == "Weld").ToList();
        Assert.All(welds, w => Assert.Equal(ModelStore.IdOf(plate), w.GetInt("MainObject", 0)));
        Assert.Equal(stiffeners.Select(ModelStore.IdOf), welds.Select(w => w.GetInt("SecondaryObject", 0)));
        var loads = added.Where(r => r.Type == "LoadPoint").ToList();
        Assert.Equal(2, loads.Count);
        Assert.All(loads, l => At(l, "P", 0, 0, 2.5 * 1000));
    }

    [Fact]
    public void FewerThanThreeDistinctPartsModelNothing()
    {
        // Three parts are picked (one twice), so the plugin runs, but only two are distinct.
        Assert.True(Run("few.model", "BasePlateProfile", "PL15*300", "stiffenerProfile", "FL100*10"));
        Assert.Empty(ModelStore.Current.Inserted);
        Assert.Empty(ModelStore.Current.Modified);
    }
}
