// Written for this build: the part's own shape and tolerance records, worked out from their uses
// (PolygonGeometry.cs, FiligreeObject.cs, ObnoLiaPlugin*.cs), which name them ObnoLia.Constants.*.
namespace ObnoLia.Constants
{
    using System.Collections.Generic;
    using Tekla.Structures.Geometry3d;

    /// <summary>
    /// How far one outline point may move and still count as the same shape: outward of the main
    /// outline (bigger) and inward of the minimum outline (smaller). A value: copied, changed and
    /// written back (PolygonGeometry.UpdateShapeWithPoints).
    /// </summary>
    public struct PointTolerance
    {
        public double maxBiggerTolerance;
        public double maxSmallerTolerance;
    }

    /// <summary>
    /// One group of unified slab shapes: the largest (main) and smallest (min) outline met so far,
    /// with the tolerance left at each of their points.
    /// </summary>
    public struct ShapeStruct
    {
        public List<Point> mainShape;
        public List<Point> minShape;
        public List<PointTolerance> pointTolerances;
    }

    /// <summary>The bounds of a point list (PolygonGeometry.GetPolygonProperties).</summary>
    public struct PolygonProperties
    {
        public double minX;
        public double maxX;
        public double minY;
        public double maxY;
        public double minZ;
        public double maxZ;
    }
}
