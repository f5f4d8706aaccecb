// Stand-in for the host CAD program's API: lists of points and of strings used by drawing objects.
namespace Tekla.Structures.Drawing
{
    using System.Collections;
    using System.Collections.Generic;
    using Tekla.Structures.Geometry3d;

    public class PointList : IEnumerable
    {
        readonly List<Point> points = new List<Point>();

        public PointList() { }

        public int Count { get { return points.Count; } }

        public Point this[int index] { get { return points[index]; } set { points[index] = value; } }

        public int Add(Point point) { points.Add(point); return points.Count - 1; }

        public bool Contains(Point point) { return points.Contains(point); }

        public IEnumerator GetEnumerator() { return points.GetEnumerator(); }
    }

    public class StringList : List<string>
    {
        public StringList() { }
    }
}
