using System.Collections.Generic;
using ClipperLib;
using Tekla.Structures.Model;

/// <summary>
/// A plate outline for merging (PartModifier.UnitePolygonParts): its points as Clipper integers (PartModifier.ToIntPoint,
/// plane coordinates) in bui and the chamfer of each point in bug.
/// </summary>
class ContourCluster
{
    public List<IntPoint> bui = new List<IntPoint>();
    public List<Chamfer> bug = new List<Chamfer>();

    public ContourCluster(ContourPlate plate)
    {
        foreach (ContourPoint p in plate.Contour.ContourPoints)
        {
            bui.Add(p.ToIntPoint());
            bug.Add(p.Chamfer);
        }
    }

    /// <summary>The chamfers of a merged outline: each point keeps the chamfer it had in the first or the second outline; a new point gets none.</summary>
    public static List<Chamfer> MergeChamfers(List<IntPoint> points, ContourCluster first, ContourCluster second)
    {
        List<Chamfer> chamfers = new List<Chamfer>();
        foreach (IntPoint p in points)
        {
            Chamfer chamfer = Find(first, p) ?? Find(second, p);
            chamfers.Add(chamfer ?? new Chamfer());
        }
        return chamfers;
    }

    private static Chamfer Find(ContourCluster cluster, IntPoint p)
    {
        for (int i = 0; i < cluster.bui.Count && i < cluster.bug.Count; i++)
            if (cluster.bui[i].X == p.X && cluster.bui[i].Y == p.Y)
                return cluster.bug[i];
        return null;
    }
}
