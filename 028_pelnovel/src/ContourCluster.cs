using System.Collections.Generic;
using ClipperLib;
using Tekla.Structures.Model;

/// <summary>
/// A plate outline for merging (PartModifier.UnitePolygonParts): its points as Clipper integers (PartModifier.ToIntPoint,
/// plane coordinates) in Points and the chamfer of each point in Chamfers.
/// </summary>
class ContourCluster
{
    public List<IntPoint> Points = new List<IntPoint>();
    public List<Chamfer> Chamfers = new List<Chamfer>();

    public ContourCluster(ContourPlate plate)
    {
        foreach (ContourPoint p in plate.Contour.ContourPoints)
        {
            Points.Add(p.ToIntPoint());
            Chamfers.Add(p.Chamfer);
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
        for (int i = 0; i < cluster.Points.Count && i < cluster.Chamfers.Count; i++)
            if (cluster.Points[i].X == p.X && cluster.Points[i].Y == p.Y)
                return cluster.Chamfers[i];
        return null;
    }
}
