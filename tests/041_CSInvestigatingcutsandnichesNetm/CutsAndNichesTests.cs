using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CS_Investigating_cuts_and_niches_Net_m034;
using Tekla.Structures.Host;
using TeklaHost;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The plugin run the way the runner runs it (`plugin MODEL DLL NAME attr=value ...`) on the beams the model file
/// picks. The hidden strings stand as their numbers: the comment attribute is "38593", a length the code does not
/// measure is the text "38599".
/// </summary>
public class CutsAndNichesTests : IDisposable
{
    static readonly string Dll = typeof(CSInvestigatingcutsandnichesNetm034Plugin).Assembly.Location;
    static string Dir => Path.GetDirectoryName(Dll);
    const string Name = "CS_Investigating_cuts_and_niches_Net_m034";
    static readonly string[] Measures = { "IdUDA=CN_ID", "HeightUDA=CN_HEIGHT", "WidthUDA=CN_WIDTH", "LengthUDA=CN_LENGTH" };

    public CutsAndNichesTests()
    {
        PluginAttributes.Values.Clear();
        var filters = Path.Combine(Dir, "attributes");
        if (Directory.Exists(filters)) Directory.Delete(filters, true);
    }

    public void Dispose()
    {
        PluginAttributes.Values.Clear();
    }

    static ModelStore Run(string model, params string[] attrs)
    {
        Runner.Open(Path.Combine(Dir, model));
        Assert.True(Runner.RunPlugin(Dll, Name, Measures.Concat(attrs).ToArray()));
        return ModelStore.Current;
    }

    static List<HostRecord> Inserted(string type)
    {
        var s = ModelStore.Current;
        return s.Inserted.Select(id => s[id]).Where(r => r.Type == type).ToList();
    }

    static void At(HostRecord r, string key, double x, double y, double z)
    {
        var p = r.GetPoint(key);
        Assert.Equal(new[] { x, y, z }.Select(v => Math.Round(v, 3)), new[] { p.X, p.Y, p.Z }.Select(v => Math.Round(v, 3)));
    }

    static void Filter(string name)
    {
        Directory.CreateDirectory(Path.Combine(Dir, "attributes"));
        File.WriteAllText(Path.Combine(Dir, "attributes", name + ".SObjGrp"), "");
    }

    [Fact]
    public void SlopedCutPlaneMakesChamferSizedFromTheCutFace()
    {
        // The 45 degree cut face: 100 wide, 200 high, so 200 * sqrt(2) up the slope; its middle is the plane's origin.
        double length = 50, slope = Math.Sqrt(2) * 200, half = length / Math.Sqrt(2);
        Run("chamfer.model", "cName=CHAMFER", "cClass=7", "cProfile=PL10*50", "cMaterial=S355", "ChamferLength=50",
            "cPrefix=CH", "cStartNumber=5", "cAPrefix=CA", "cAStartNumber=8", "cComment=sloped");
        var chamfer = Inserted("Beam").Single();
        Assert.Equal(new[] { "CHAMFER", "7", "PL10*50", "S355", "CH", "5", "CA", "8" },
            new[] { "Name", "Class", "Profile", "Material", "PartNumber.Prefix", "PartNumber.StartNumber", "AssemblyNumber.Prefix", "AssemblyNumber.StartNumber" }.Select(k => chamfer[k]));
        // From the face's middle, square to the cut, on the side the cut takes away.
        At(chamfer, "StartPoint", 2900, 0, 0);
        At(chamfer, "EndPoint", 2900 + half, 0, -half);
        Assert.Equal("1", chamfer["UDA:CN_ID"]);
        Assert.Equal(((int)Math.Round(slope)).ToString(), chamfer["UDA:CN_HEIGHT"]);
        Assert.Equal("100", chamfer["UDA:CN_WIDTH"]);
        // ChamfDimens 0: twice the distance along the beam from the face's middle to its corner (2 x 100).
        Assert.Equal("200", chamfer["UDA:CN_LENGTH"]);
        Assert.Equal("sloped", chamfer["UDA:38593"]);
        Assert.Equal("1", chamfer["UDA:" + Constants.internalUDAName]);
    }

    [Fact]
    public void AxisAlignedBooleanCutMakesNarrowingWithDefaultLength()
    {
        // NarLength 0: the default length; the part stands on the middle of the 3000 x 100 face, away from the beam.
        Run("narrowing.model", "NarName=NARROW", "NarClass=9", "NarProfile=PL20*60", "NarMaterial=S275", "NarLength=0",
            "NarPrefix=N", "NarStartNum=3", "NarAPrefix=NA", "NarAStartNum=4", "NarComment=narrow");
        var narrowing = Inserted("Beam").Single();
        Assert.Equal(new[] { "NARROW", "9", "PL20*60", "S275", "N", "3", "NA", "4" },
            new[] { "Name", "Class", "Profile", "Material", "PartNumber.Prefix", "PartNumber.StartNumber", "AssemblyNumber.Prefix", "AssemblyNumber.StartNumber" }.Select(k => narrowing[k]));
        At(narrowing, "StartPoint", 1500, 0, 100);
        At(narrowing, "EndPoint", 1500, 0, 100 + Constants.narrowingLength);
        Assert.Equal(new[] { "1", "3000", "100", "38599", "narrow" },
            new[] { "UDA:CN_ID", "UDA:CN_HEIGHT", "UDA:CN_WIDTH", "UDA:CN_LENGTH", "UDA:38593" }.Select(k => narrowing[k]));
    }

    [Fact]
    public void TwoCutFacesSharingAnEdgeMakeNotchCentredOnIt()
    {
        // The shared edge runs at X 3000, Z 100 from Y 50 to -50; a notch of 60 keeps its middle 60.
        Run("notch.model", "nName=NOTCH", "nClass=11", "nProfile=PL10*50", "nMaterial=S355", "NotchLength=60",
            "nPrefix=NO", "nStartNumber=2", "nAPrefix=NB", "nAStartNumber=6", "nComment=niche");
        var notch = Inserted("Beam").Single();
        Assert.Equal(new[] { "NOTCH", "11", "PL10*50", "S355", "NO", "2", "NB", "6" },
            new[] { "Name", "Class", "Profile", "Material", "PartNumber.Prefix", "PartNumber.StartNumber", "AssemblyNumber.Prefix", "AssemblyNumber.StartNumber" }.Select(k => notch[k]));
        At(notch, "StartPoint", 3000, 30, 100);
        At(notch, "EndPoint", 3000, -30, 100);
        // Placed RIGHT/BEHIND, then turned to the other side of both faces where its solid lay on the wrong one.
        Assert.Equal("LEFT", notch["Position.Plane"]);
        Assert.Equal("FRONT", notch["Position.Depth"]);
        // The gaps: the top face reaches 3000 from the edge, the end face 200; the longer of edge and far side is 100.
        Assert.Equal(new[] { "1", "3000", "200", "100", "niche" },
            new[] { "UDA:CN_ID", "UDA:CN_LENGTH", "UDA:CN_HEIGHT", "UDA:CN_WIDTH", "UDA:38593" }.Select(k => notch[k]));
    }

    [Fact]
    public void PartsAreWeldedAddedOrSubAssembledAndMarkedByPartType()
    {
        var udas = new[]
        {
            "UDA1Name=ALL_INT", "UDA1Type=1", "UDA1Value=42", "UDA1Part=0",
            "UDA2Name=CHAMFER_TEXT", "UDA2Type=0", "UDA2Value=yes", "UDA2Part=1",
            "UDA3Name=NOTCH_NUMBER", "UDA3Type=2", "UDA3Value=2.5", "UDA3Part=3",
        };
        Run("chamfer.model", udas.Concat(new[] { "PartAdd=2" }).ToArray());
        var chamfer = Inserted("Beam").Single();
        var weld = Inserted("Weld").Single();
        Assert.Equal(new[] { 1, ModelStore.IdOf(chamfer) }, new[] { weld.GetInt("MainObject", 0), weld.GetInt("SecondaryObject", 0) });
        Assert.Equal("42", chamfer["UDA:ALL_INT"]);
        Assert.Equal("yes", chamfer["UDA:CHAMFER_TEXT"]);
        Assert.Null(chamfer["UDA:NOTCH_NUMBER"]);

        Run("notch.model", udas.Concat(new[] { "PartAdd=1", "NotchLength=60" }).ToArray());
        var notch = Inserted("Beam").Single();
        Assert.Empty(Inserted("Weld"));
        var assembly = ModelStore.Current.Objects.Single(r => r.Type == "Assembly" && r["MainPart"] == "1");
        Assert.Contains(ModelStore.IdOf(notch).ToString(), assembly["Secondaries"].Split(','));
        Assert.Equal(new[] { "42", null, "2.5" }, new[] { "UDA:ALL_INT", "UDA:CHAMFER_TEXT", "UDA:NOTCH_NUMBER" }.Select(k => notch[k]));
        Assert.Equal("1", notch["UDA:" + Constants.internalUDAName]);

        Run("narrowing.model", "PartAdd=0");
        var narrowing = Inserted("Beam").Single();
        var own = ModelStore.Current.Objects.Single(r => r.Type == "Assembly" && r["MainPart"] == ModelStore.IdOf(narrowing).ToString());
        assembly = ModelStore.Current.Objects.Single(r => r.Type == "Assembly" && r["MainPart"] == "1");
        Assert.Equal(ModelStore.IdOf(own).ToString(), assembly["SubAssemblies"]);
    }

    [Fact]
    public void NotchFilterInTheListThatTheBeamFailsMakesNoNotch()
    {
        Filter("COLUMNS");
        Run("notch.model", "NFilter=COLUMNS", "NotchLength=60");
        Assert.Empty(Inserted("Beam"));
    }

    [Fact]
    public void FilterIsAppliedOnlyWhenTheListHoldsIt()
    {
        // COLUMNS is no known filter here (no COLUMNS.SObjGrp): it does not stop the notch.
        Run("notch.model", "NFilter=COLUMNS", "NotchLength=60");
        Assert.Single(Inserted("Beam"));
        // BEAMS is known and the beam (NAME BEAM) matches it.
        Filter("BEAMS");
        Run("notch.model", "NFilter=BEAMS", "NotchLength=60");
        Assert.Single(Inserted("Beam"));
        // The chamfer's filter works the same way.
        Filter("COLUMNS");
        Run("chamfer.model", "CFilter=COLUMNS");
        Assert.Empty(Inserted("Beam"));
    }

    [Fact]
    public void ChamferLengthIsFixedTextUnlessChamfDimensIsZeroAndEmptyLengthTakesDefault()
    {
        Run("chamfer.model", "ChamfDimens=1");
        var chamfer = Inserted("Beam").Single();
        Assert.Equal("38599", chamfer["UDA:CN_LENGTH"]);
        double half = Constants.notchLength / Math.Sqrt(2);
        At(chamfer, "EndPoint", 2900 + half, 0, -half);
    }

    [Fact]
    public void CutSquareToTheBeamMakesNothing()
    {
        Run("square.model", "cProfile=PL10*50");
        Assert.Empty(ModelStore.Current.Inserted);
    }

    [Fact]
    public void DialogAppliesItsBoxesAndListsTheKnownFilters()
    {
        Filter("BEAMS");
        Runner.Open(Path.Combine(Dir, "chamfer.model"));
        using (var form = Runner.CreateForm(Dll, "CS_Investigating_cuts_and_niches_Net_m034.CSInvestigatingcutsandnichesm034Form"))
        {
            form.Show();
            var filter = (ComboBox)form.Controls.Find("CFilter", true)[0];
            Assert.Equal(new[] { "BEAMS" }, filter.Items.Cast<string>());
            form.Controls.Find("cProfile", true)[0].Text = "PL12*40";
            form.Controls.Find("cName", true)[0].Text = "FROM_DIALOG";
            ((Button)form.Controls.Find("applyButton", true)[0]).PerformClick();
        }
        Assert.True(Runner.RunPlugin(Dll, Name));
        var chamfer = Inserted("Beam").Single();
        Assert.Equal(new[] { "PL12*40", "FROM_DIALOG" }, new[] { chamfer["Profile"], chamfer["Name"] });
    }
}
