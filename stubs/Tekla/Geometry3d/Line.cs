// Stand-in for the host CAD program's API: an endless line through a point along a direction.
using System;

namespace Tekla.Structures.Geometry3d
{
    [Serializable]
    public class Line
    {
        public Point Origin;
        public Vector Direction;

        public Line() { Origin = new Point(); Direction = new Vector(); }
        public Line(Point p1, Point p2) { Origin = new Point(p1); Direction = new Vector(p2 - p1); }
        public Line(Point origin, Vector direction) { Origin = new Point(origin); Direction = new Vector(direction); }
        public Line(LineSegment segment) : this(segment.Point1, segment.Point2) { }

        public override string ToString() => "Origin " + Origin + " Direction " + Direction;
    }
}
