using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Host;
using Tekla.Structures.Model;
using TeklaHost;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// plates.model: plates 1 and 2 (1000 x 500, PL20 laid on top of their contour at z 0) share the edge x=1000, plate 3
/// lies apart at x 3000..4000, beam 4 stands on plate 1.
/// </summary>
public class PartHelperTests
{
    static string Dir => Path.GetDirectoryName(typeof(PartHelperTests).Assembly.Location);

    static void Open() { Runner.Open(Path.Combine(Dir, "plates.model")); }

    static T Get<T>(int id) where T : ModelObject, new()
    {
        var o = new T { Identifier = new Tekla.Structures.Identifier(id) };
        Assert.True(o.Select());
        return o;
    }

    static string Points(ContourPlate p) => string.Join(";", p.Contour.ContourPoints.Cast<Point>()
        .Select(q => string.Join(",", new[] { q.X, q.Y, q.Z }.Select(v => System.Math.Round(v, 3).ToString(CultureInfo.InvariantCulture)))));

    [Fact]
    public void CopyPartInsertsACopy()
    {
        Open();
        var copy = PartModifier.CopyPart(Get<ContourPlate>(1), new Model());
        Runner.Commit();

        var store = ModelStore.Current;
        var r = store[store.Inserted.Single()];
        Assert.Equal(copy.Identifier.ID, ModelStore.IdOf(r));
        Assert.NotEqual(1, copy.Identifier.ID);
        Assert.Equal("0,0,0;1000,0,0;1000,500,0;0,500,0", r["Contour"]);
        Assert.Equal("PL20", r["Profile"]);
        Assert.Equal("2542", r["Class"]); // the class the code gives its copies (hidden string)
    }

    [Fact]
    public void CorrectedPlateIsAMidPlaneCopy()
    {
        Open();
        var plate = Get<ContourPlate>(1);
        var mid = PartModifier.CreateCorrectedPlate(plate);
        Runner.Commit();

        // The copy is inserted and set to MIDDLE; the caller's instance still describes plate 1, which is unchanged.
        Assert.Equal(1, plate.Identifier.ID);
        Assert.Equal(new[] { mid.Identifier.ID }, ModelStore.Current.Inserted);
        Assert.Equal(Position.DepthEnum.MIDDLE, mid.Position.Depth);
        Assert.Equal(Position.DepthEnum.FRONT, Get<ContourPlate>(1).Position.Depth);
        // The shift is half the thickness, read as a report property under a hidden name (2307) that no plate has
        // here: the contour stays where it was.
        Assert.Equal("0,0,0;1000,0,0;1000,500,0;0,500,0", Points(mid));

        // A MIDDLE plate with a depth offset: the points move onto its middle plane, where its solid lies.
        Open();
        plate = Get<ContourPlate>(1);
        plate.Position.Depth = Position.DepthEnum.MIDDLE;
        plate.Position.DepthOffset = 5;
        plate.Modify();
        mid = PartModifier.CreateCorrectedPlate(plate);
        Assert.Equal(0, mid.Position.DepthOffset);
        Assert.Equal("0,0,5;1000,0,5;1000,500,5;0,500,5", Points(mid));
    }

    [Fact]
    public void AThinOutlineMergesToTwoPointsNotToNone()
    {
        // Opposite corners 2 apart, within the tolerance 5: they merge, and the two points left are not merged away.
        var thin = new[] { new Point(0, 0, 0), new Point(100, 1, 0), new Point(200, 0, 0), new Point(100, -1, 0) }.Select(p => p.ToIntPoint()).ToList();
        PartModifier.MergeClosePoints(thin, 5);
        Assert.Equal(new[] { (0.0, 0.0), (100.0, 0.0) }, thin.Select(p => p.ToPoint3D()).Select(p => (p.X, p.Y)));
    }

    [Fact]
    public void AssemblyAndWeldJoinTwoParts()
    {
        Open();
        Part plate = Get<ContourPlate>(1), beam = Get<Beam>(4);
        PartModifier.AddToAssembly(plate, beam);
        var info = new ConversionSettings { WeldSizeAbove = 6, WeldSizeBelow = 4, WeldPitchAbove = 50, WeldShopOption = 1, WeldAroundOption = 1, ReferenceTextFormat = 1, ReferenceTextPrecision = 0, ReferenceTextPrefix = "A", ReferenceTextSuffix = "B" };
        var weld = PartModifier.CreateWeld(plate, beam, true, info, 0.5);
        Runner.Commit();

        Assert.Contains(beam.Identifier.ID, plate.GetAssembly().GetSecondaries().Cast<ModelObject>().Select(o => o.Identifier.ID));
        var r = ModelStore.Current[weld.Identifier.ID];
        Assert.Equal("Weld", r.Type);
        Assert.Equal(1, r.GetInt("MainObject", 0));
        Assert.Equal(4, r.GetInt("SecondaryObject", 0));
        Assert.Equal(6, weld.SizeAbove);
        Assert.Equal(4, weld.SizeBelow);
        // A pitch above only: intermittent; WeldAroundOption 1: not all around.
        Assert.Equal(BaseWeld.WeldIntermittentTypeEnum.INTERMITTENT, weld.IntermittentType);
        Assert.False(weld.AroundWeld);
        // 0.5 rad = 28.65 degrees, no decimals: "29" between the prefix and the suffix.
        Assert.Equal("A29B", r["ReferenceText"]);
    }

    [Fact]
    public void PlatesSharingAnEdgeMergeIntoOneOutline()
    {
        Open();
        ContourPlate first = Get<ContourPlate>(1), second = Get<ContourPlate>(2);
        var a = new ContourCluster(first);
        var b = new ContourCluster(second);
        Assert.True(PartModifier.UnitePolygonParts(a, b, out bool potentialSum, false, 1));
        Assert.False(potentialSum);

        // The caller's step: plate 1 takes the merged outline, plate 2 goes.
        first.Contour.ContourPoints.Clear();
        for (int i = 0; i < a.Points.Count; i++)
            first.Contour.AddContourPoint(new ContourPoint(a.Points[i].ToPoint3D(), a.Chamfers[i]));
        first.Modify();
        second.Delete();
        Runner.Commit();

        var corners = Get<ContourPlate>(1).Contour.ContourPoints.Cast<Point>().Select(p => (p.X, p.Y)).OrderBy(p => p).ToList();
        Assert.Equal(new[] { (0.0, 0.0), (0.0, 500.0), (1000.0, 0.0), (1000.0, 500.0), (2000.0, 0.0), (2000.0, 500.0) }, corners);
        Assert.Contains(2, ModelStore.Current.Deleted.Select(ModelStore.IdOf));
    }

    [Fact]
    public void PlatesApartAreNotMerged()
    {
        Open();
        var a = new ContourCluster(Get<ContourPlate>(1));
        var b = new ContourCluster(Get<ContourPlate>(3));
        var before = a.Points.ToList();
        Assert.False(PartModifier.UnitePolygonParts(a, b, out bool potentialSum, false, 1));
        Assert.False(potentialSum);
        Assert.Equal(before, a.Points);
    }

    [Fact]
    public void OverlappingOutlinesAreUnitedAndKeepTheirChamfers()
    {
        // No shared corners: the general union joins them; a corner of either outline keeps its chamfer.
        Open();
        var a = new ContourCluster(Get<ContourPlate>(1));
        var moved = Get<ContourPlate>(3);
        moved.Contour.ContourPoints.Clear();
        foreach (var p in new[] { new Point(500, 100, 0), new Point(1500, 100, 0), new Point(1500, 400, 0), new Point(500, 400, 0) })
            moved.Contour.AddContourPoint(new ContourPoint(p, null));
        ((ContourPoint)moved.Contour.ContourPoints[1]).Chamfer = new Chamfer(10, 10, Chamfer.ChamferTypeEnum.CHAMFER_LINE);
        var b = new ContourCluster(moved);

        Assert.True(PartModifier.UnitePolygonParts(a, b, out bool potentialSum, false, 1));
        var corners = a.Points.Select(p => p.ToPoint3D()).Select(p => (p.X, p.Y)).ToList();
        Assert.Equal(8, corners.Count);
        Assert.Contains((1500.0, 100.0), corners);
        Assert.Contains((1000.0, 400.0), corners);
        Assert.Equal(Chamfer.ChamferTypeEnum.CHAMFER_LINE, a.Chamfers[corners.IndexOf((1500.0, 100.0))].Type);
        Assert.Equal(Chamfer.ChamferTypeEnum.CHAMFER_NONE, a.Chamfers[corners.IndexOf((1000.0, 400.0))].Type);
    }
}
