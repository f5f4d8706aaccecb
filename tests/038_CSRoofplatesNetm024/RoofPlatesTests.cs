using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CS_Roof_plates_Net_m024;
using Tekla.Structures.Host;
using TeklaHost;
using Xunit;

public class RoofPlatesTests
{
    static readonly string Dll = typeof(CSRoofPlatesm024Plugin).Assembly.Location;
    const string Name = "CS_Roof_plates_Net_m024";

    static bool Run(string model, params string[] attrs)
    {
        Runner.Open(Path.Combine(Path.GetDirectoryName(Dll), model));
        PluginAttributes.Values.Clear();
        return Runner.RunGuarded(Dll, Name, "RunPermitted", attrs);
    }

    static List<HostRecord> Plates()
    {
        var store = ModelStore.Current;
        return store.Inserted.Select(id => store[id]).Where(r => r.Type == "ContourPlate").ToList();
    }

    /// <summary>A plate's contour as rounded "x,y,z" texts, in order.</summary>
    static string[] Contour(HostRecord plate)
    {
        return plate["Contour"].Split(';').Select(p => string.Join(",", p.Split(',')
            .Select(v => Math.Round(double.Parse(v, CultureInfo.InvariantCulture), 1).ToString(CultureInfo.InvariantCulture)))).ToArray();
    }

    static string P(double x, double y, double z)
    {
        return string.Join(",", new[] { x, y, z }.Select(v => Math.Round(v, 1).ToString(CultureInfo.InvariantCulture)));
    }

    /// <summary>The plate whose contour holds exactly these corners (in any order and start).</summary>
    static HostRecord PlateWith(List<HostRecord> plates, params string[] corners)
    {
        return Assert.Single(plates, p => Contour(p).OrderBy(s => s).SequenceEqual(corners.OrderBy(s => s)));
    }

    static double Tan(double degrees) { return Math.Tan(degrees * Math.PI / 180); }

    [Fact]
    public void HipRoofOnRectangle()
    {
        Assert.True(Run("rectangle.model", "angleEdge11=30", "angleEdge12=45", "angleEdge13=30", "angleEdge14=45",
            "plProfile=PL10", "plMaterial=S235", "plName=ROOF", "plClass=3", "plPrefix1=R", "plStartNumber1=5",
            "plPrefix2=RA", "plStartNumber2=7", "udaName1=ROOF", "udaValue1=A", "udaName2=SLOPE", "udaType2=1", "udaValue2=30"));
        var plates = Plates();
        Assert.Equal(4, plates.Count);
        // The long edges at 30 meet at the ridge halfway across; the short edges at 45 reach it as far in as it is high.
        double h = 2000 * Tan(30), run = h / Tan(45);
        PlateWith(plates, P(0, 0, 0), P(6000, 0, 0), P(6000 - run, 2000, h), P(run, 2000, h));
        PlateWith(plates, P(6000, 0, 0), P(6000, 4000, 0), P(6000 - run, 2000, h));
        PlateWith(plates, P(6000, 4000, 0), P(0, 4000, 0), P(run, 2000, h), P(6000 - run, 2000, h));
        PlateWith(plates, P(0, 4000, 0), P(0, 0, 0), P(run, 2000, h));
        Assert.All(plates, p =>
        {
            Assert.Equal(new[] { "PL10", "S235", "ROOF", "3", "R", "5", "RA", "7", "A", "30" },
                new[] { p["Profile"], p["Material"], p["Name"], p["Class"], p["PartNumber.Prefix"], p["PartNumber.StartNumber"],
                    p["AssemblyNumber.Prefix"], p["AssemblyNumber.StartNumber"], p["UDA:ROOF"], p["UDA:SLOPE"] });
        });
    }

    [Fact]
    public void GableEdgeGivesVerticalEnd()
    {
        Assert.True(Run("rectangle.model", "angleEdge11=30", "angleEdge12=90", "angleEdge13=30", "angleEdge14=30", "plProfile=PL10"));
        var plates = Plates();
        Assert.Equal(4, plates.Count);
        double h = 2000 * Tan(30);
        // Edge 2 (x = 6000) stands upright up to the ridge; the long planes run to it at full length.
        PlateWith(plates, P(6000, 0, 0), P(6000, 4000, 0), P(6000, 2000, h));
        PlateWith(plates, P(0, 0, 0), P(6000, 0, 0), P(6000, 2000, h), P(2000, 2000, h));
        PlateWith(plates, P(6000, 4000, 0), P(0, 4000, 0), P(2000, 2000, h), P(6000, 2000, h));
        PlateWith(plates, P(0, 4000, 0), P(0, 0, 0), P(2000, 2000, h));
    }

    [Fact]
    public void ThreePointsThenCancelMakeNothing()
    {
        HostLog.Lines.Clear();
        Assert.False(Run("three.model", "angleEdge11=30", "angleEdge12=30", "angleEdge13=30", "angleEdge14=30", "plProfile=PL10"));
        Assert.Empty(ModelStore.Current.Inserted);
        Assert.Contains("[prompt] 16910", HostLog.Lines);
    }

    [Fact]
    public void EdgeOffsetMovesEdgeOutAndHangOverRunsDownTheSlope()
    {
        // Both short edges upright; edge 1 moved 500 out and hanging 200 over along its slope.
        Assert.True(Run("rectangle.model", "angleEdge11=30", "angleEdge12=90", "angleEdge13=30", "angleEdge14=90",
            "offsetE1=500", "hangOverA=200", "plProfile=PL10"));
        var plates = Plates();
        Assert.Equal(4, plates.Count);
        double ridgeY = (4000 - 500) / 2.0, h = (4000 + 500) / 2.0 * Tan(30);
        double eaveY = -500 - 200 * Math.Cos(Math.PI / 6), eaveZ = -200 * Math.Sin(Math.PI / 6);
        PlateWith(plates, P(0, eaveY, eaveZ), P(6000, eaveY, eaveZ), P(6000, ridgeY, h), P(0, ridgeY, h));
        PlateWith(plates, P(6000, -500, 0), P(6000, 4000, 0), P(6000, ridgeY, h));
        PlateWith(plates, P(6000, 4000, 0), P(0, 4000, 0), P(0, ridgeY, h), P(6000, ridgeY, h));
    }

    [Fact]
    public void DialogApplyReachesThePlates()
    {
        Runner.Open(Path.Combine(Path.GetDirectoryName(Dll), "rectangle.model"));
        PluginAttributes.Values.Clear();
        using (var form = Runner.CreateForm(Dll, "CS_Roof_plates_Net_m024.CSRoofPlatesNetm024Form"))
        {
            form.Show();
            foreach (var box in new[] { "angleEdge11", "angleEdge12", "angleEdge13", "angleEdge14" })
                form.Controls.Find(box, true)[0].Text = "45";
            form.Controls.Find("plProfile", true)[0].Text = "PL12";
            form.Controls.Find("udaName1", true)[0].Text = "LEVEL";
            form.Controls.Find("udaType1", true)[0].Text = "2";
            form.Controls.Find("udaValue1", true)[0].Text = "2.5";
            ((Button)form.Controls.Find("applyButton", true)[0]).PerformClick();
        }
        Assert.True(Runner.RunGuarded(Dll, Name, "RunPermitted"));
        var plates = Plates();
        Assert.Equal(4, plates.Count);
        // All at 45: the long planes meet at a ridge 2000 high, from x = 2000 to 4000.
        PlateWith(plates, P(0, 0, 0), P(6000, 0, 0), P(4000, 2000, 2000), P(2000, 2000, 2000));
        Assert.All(plates, p => Assert.Equal(new[] { "PL12", "2.5" }, new[] { p["Profile"], p["UDA:LEVEL"] }));
    }
}
