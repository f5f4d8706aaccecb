// Stand-in for the host CAD program's API: a line segment between two points.
using System;

namespace Tekla.Structures.Geometry3d
{
    [Serializable]
    public class LineSegment
    {
        public Point Point1;
        public Point Point2;

        public LineSegment() { Point1 = new Point(); Point2 = new Point(); }
        public LineSegment(Point p1, Point p2) { Point1 = p1; Point2 = p2; }

        public double Length() => Distance.PointToPoint(Point1, Point2);
        public Vector GetDirectionVector() => new Vector(Point2 - Point1).GetNormal();

        public static bool operator ==(LineSegment a, LineSegment b)
        {
            if (ReferenceEquals(a, b)) return true;
            if ((object)a == null || (object)b == null) return false;
            return a.Point1 == b.Point1 && a.Point2 == b.Point2 || a.Point1 == b.Point2 && a.Point2 == b.Point1;
        }
        public static bool operator !=(LineSegment a, LineSegment b) => !(a == b);
        public override bool Equals(object obj) => obj is LineSegment s && this == s;
        public override int GetHashCode() => 0;

        public override string ToString() => Point1 + " - " + Point2;
    }
}
