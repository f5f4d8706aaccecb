using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CS_Generate_window_frame_Net_m054;
using Tekla.Structures.Host;
using TeklaHost;
using Xunit;

public class FrameTests
{
    static readonly string Dll = typeof(CSGeneratewindowframeNetm054Plugin).Assembly.Location;
    const string Name = "CS_Generate_window_frame_Net_m054";
    const string FormType = "CS_Generate_window_frame_Net_m054.CSGeneratewindowframeNetm054Form";
    const string On = "11069", Off = "11071";

    /// <summary>The 24 bar flags with the given bars on (0..11 horizontal row by row, 12..23 vertical row by row).</summary>
    static string Bars(params int[] on) { return string.Join(";", Enumerable.Range(0, 24).Select(i => on.Contains(i) ? On : Off)); }

    // One opening: the bottom and top bars of the first column (0, 3), its left and right bars (12, 13).
    static readonly string[] OneOpening = { "ActiveBlocks=" + Bars(0, 3, 12, 13), "SizeEnabled=" + Off + ";" + Off + ";" + Off + ";" + Off,
        "InputType=0", "Profile1=60*80", "Material1=S235", "Class1=3", "Name1=FRAME", "Prefix1=F", "StartNumber1=5",
        "Profile10=10*10", "ProfileP1=20", "MaterialP1=GLASS", "NameP1=PANE", "P1EntityType=1", "P1VerticalHinge1=1",
        "AssPrefix=W", "AssStartNumber=7" };

    static List<HostRecord> Added(string type) { var s = ModelStore.Current; return s.Inserted.Select(id => s[id]).Where(r => r.Type == type).ToList(); }

    static double Dist(Tekla.Structures.Geometry3d.Point a, Tekla.Structures.Geometry3d.Point b) { return Math.Round(Tekla.Structures.Geometry3d.Distance.PointToPoint(a, b), 3); }

    static void Open() { Runner.Open(Path.Combine(Path.GetDirectoryName(Dll), "frame.model")); PluginAttributes.Values.Clear(); }

    [Fact]
    public void OneOpeningGivesFourFrameBeamsInOneAssemblyAndAPanel()
    {
        Open();
        Assert.True(Runner.RunGuarded(Dll, Name, "RunPermitted", OneOpening));
        var beams = Added("Beam");
        var frame = beams.Where(b => b["Profile"] == "60*80").ToList();
        Assert.Equal(4, frame.Count);
        Assert.All(frame, b => { Assert.Equal("S235", b["Material"]); Assert.Equal("FRAME", b["Name"]); Assert.Equal("F", b["PartNumber.Prefix"]); });
        // Width 3000 and height 2000 from the picks; lengths: the bottom and top bars span the width, the sides the
        // height less the two bars (60 high for rotation FRONT of 60*80).
        Assert.Equal(new[] { 1880.0, 1880.0, 3000.0, 3000.0 }, frame.Select(b => Dist(b.GetPoint("StartPoint"), b.GetPoint("EndPoint"))).OrderBy(x => x));
        // The panel (transom with a hinge on the left): two symbol members of part template 10.
        Assert.Equal(2, beams.Count(b => b["Profile"] == "10*10"));
        var plate = Added("ContourPlate").Single();
        Assert.Equal("PANE", plate["Name"]);
        Assert.Equal("GLASS", plate["Material"]);
        // The opening inside the bars: 3000 - 2 x 60 by 2000 - 2 x 60.
        var c = plate["Contour"].Split(';').Select(p => { var v = p.Split(',').Select(x => double.Parse(x, System.Globalization.CultureInfo.InvariantCulture)).ToArray(); return new Tekla.Structures.Geometry3d.Point(v[0], v[1], v[2]); }).ToList();
        Assert.Equal(new[] { 1880.0, 1880.0, 2880.0, 2880.0 }, new[] { Dist(c[0], c[1]), Dist(c[1], c[2]), Dist(c[2], c[3]), Dist(c[3], c[0]) }.OrderBy(x => x));
        Assert.Equal("0;0;0;1;0;0;0;0", plate["UDA:26177"]);   // side, hinges, slides as given
        Assert.Equal("26141", plate["UDA:26228"]);             // transom, point left: its panel code
        var assembly = ModelStore.Current.Objects.Single(r => r.Type == "Assembly" && r["AssemblyNumber.Prefix"] == "W");
        Assert.Equal("7", assembly["AssemblyNumber.StartNumber"]);
    }

    [Fact]
    public void OffsetsWiderThanTheLineGiveTheWidthPromptAndNothing()
    {
        Open();
        var pairs = OneOpening.Concat(new[] { "OffsetLeft=2000", "OffsetRight=1500" }).ToArray();
        int before = HostLog.Lines.Count;
        Runner.RunGuarded(Dll, Name, "RunPermitted", pairs);
        Assert.Empty(Added("Beam").Where(b => b["Profile"] == "60*80"));
        Assert.Empty(Added("ContourPlate"));
        // Width 3000 - 3500 < 0: the last failing check is the width mismatch, prompt 24709.
        Assert.Contains(HostLog.Lines.Skip(before), l => l.Contains("24709"));
    }

    static void Click(Control c) { typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { EventArgs.Empty }); }

    static Control Find(Form f, string name) { return f.Controls.Find(name, true)[0]; }

    [Fact]
    public void DialogCellStateIsStoredRestoredAndReachesThePlugin()
    {
        Open();
        using (var form = Runner.CreateForm(Dll, FormType))
        {
            form.Show();
            foreach (int n in new[] { 1, 4, 13, 14 }) Click(Find(form, "11029" + n));   // bars 1, 4, 13, 14 = indexes 0, 3, 12, 13
            Assert.Equal(Bars(0, 3, 12, 13), Find(form, "dtbPycu3").Text);
            Click(Find(form, "11029" + 4));                                          // toggles bar 4 off again
            Assert.Equal(Bars(0, 12, 13), Find(form, "dtbPycu3").Text);
            Click(Find(form, "11029" + 4));
            foreach (var pair in OneOpening.Skip(1)) { var kv = pair.Split(new[] { '=' }, 2); var box = form.Controls.Find(kv[0], true); if (box.Length > 0) box[0].Text = kv[1]; }
            ((Button)Find(form, "applyButton")).PerformClick();
        }
        Assert.Equal(Bars(0, 3, 12, 13), PluginAttributes.Values["ActiveBlocks"]);

        using (var form = Runner.CreateForm(Dll, FormType))
        {
            form.Show();
            var cell = Find(form, "110294");
            Assert.True(Ui.Until(() => cell.BackColor == System.Drawing.Color.DimGray));   // restored on the start-up tick
            Assert.Equal(System.Drawing.Color.Gainsboro, Find(form, "110292").BackColor);
        }
        Assert.True(Runner.RunGuarded(Dll, Name, "RunPermitted", "InputType=0", "SizeEnabled=" + Off + ";" + Off + ";" + Off + ";" + Off));
        Assert.Equal(4, Added("Beam").Count(b => b["Profile"] == "60*80"));
    }

    [Fact]
    public void SelectClearAndConnectAllSetTheBars()
    {
        Open();
        using (var form = Runner.CreateForm(Dll, FormType))
        {
            form.Show();
            ((Button)Find(form, "selectAllButton")).PerformClick();
            Assert.Equal(Bars(Enumerable.Range(0, 24).ToArray()), Find(form, "dtbPycu3").Text);
            ((Button)Find(form, "clearAllButton")).PerformClick();
            Assert.Equal(Bars(), Find(form, "dtbPycu3").Text);
            // No bar of the third column on: the first two columns are linked (bars 0-1 on each line, lines 0 and 2).
            ((Button)Find(form, "connectButton")).PerformClick();
            Assert.Equal(Bars(0, 1, 3, 4, 6, 7, 9, 10, 12, 14, 16, 18, 20, 22), Find(form, "dtbPycu3").Text);
        }
    }
}
