// Stand-in for the host CAD program's API: a point of a contour with its chamfer.
namespace Tekla.Structures.Model
{
    using System;
    using Tekla.Structures.Geometry3d;

    [Serializable]
    public class ContourPoint : Point
    {
        public Chamfer Chamfer { get; set; } = new Chamfer();

        public ContourPoint() { }
        public ContourPoint(Point point, Chamfer chamfer) : base(point) { Chamfer = chamfer ?? new Chamfer(); }

        public void SetPoint(Point point) { X = point.X; Y = point.Y; Z = point.Z; }
    }
}
