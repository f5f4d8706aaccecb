namespace CS_Hollow_Core_Lifting_Tool_Net_m020
{
    using System.Collections.Generic;
    using Tekla.Structures.Geometry3d;

    /// <summary>
    /// Orders points by one coordinate ("X", "Y" or "Z"); points equal in it keep the order of their other
    /// coordinates (X, Y, Z), so hits along a ray square to that coordinate come out in order along the ray.
    /// </summary>
    public class PointSorter : IComparer<Point>
    {
        private readonly string axis;

        public PointSorter(string axis)
        {
            this.axis = axis;
        }

        public int Compare(Point a, Point b)
        {
            int result = Value(a).CompareTo(Value(b));
            if (result == 0) result = a.X.CompareTo(b.X);
            if (result == 0) result = a.Y.CompareTo(b.Y);
            if (result == 0) result = a.Z.CompareTo(b.Z);
            return result;
        }

        private double Value(Point p)
        {
            switch (this.axis)
            {
                case "X": return p.X;
                case "Z": return p.Z;
                default: return p.Y;
            }
        }
    }
}
