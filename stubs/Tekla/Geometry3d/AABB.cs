// Stand-in for the host CAD program's API: an axis-aligned bounding box.
using System;

namespace Tekla.Structures.Geometry3d
{
    [Serializable]
    public class AABB
    {
        public Point MinPoint;
        public Point MaxPoint;

        public AABB() { MinPoint = new Point(); MaxPoint = new Point(); }
        public AABB(Point a, Point b)
        {
            MinPoint = new Point(Math.Min(a.X, b.X), Math.Min(a.Y, b.Y), Math.Min(a.Z, b.Z));
            MaxPoint = new Point(Math.Max(a.X, b.X), Math.Max(a.Y, b.Y), Math.Max(a.Z, b.Z));
        }

        public bool IsInside(Point p) =>
            p.X >= MinPoint.X - Eps && p.X <= MaxPoint.X + Eps &&
            p.Y >= MinPoint.Y - Eps && p.Y <= MaxPoint.Y + Eps &&
            p.Z >= MinPoint.Z - Eps && p.Z <= MaxPoint.Z + Eps;

        public bool IsInside(LineSegment s) => IsInside(s.Point1) && IsInside(s.Point2);

        /// <summary>True when the boxes overlap or touch.</summary>
        public bool Collide(AABB o) =>
            MinPoint.X <= o.MaxPoint.X + Eps && o.MinPoint.X <= MaxPoint.X + Eps &&
            MinPoint.Y <= o.MaxPoint.Y + Eps && o.MinPoint.Y <= MaxPoint.Y + Eps &&
            MinPoint.Z <= o.MaxPoint.Z + Eps && o.MinPoint.Z <= MaxPoint.Z + Eps;

        const double Eps = 1e-6;
    }
}
