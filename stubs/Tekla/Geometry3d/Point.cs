// Stand-in for the host CAD program's API: a point in model space.
using System;
using System.Globalization;

namespace Tekla.Structures.Geometry3d
{
    [Serializable]
    public class Point
    {
        /// <summary>Coordinate tolerance used by the equality helpers.</summary>
        public const double EPSILON_SQUARED = 1e-6;

        public double X;
        public double Y;
        public double Z;

        public Point() { }
        public Point(double x, double y) { X = x; Y = y; }
        public Point(double x, double y, double z) { X = x; Y = y; Z = z; }
        public Point(Point p) { X = p.X; Y = p.Y; Z = p.Z; }

        public void Translate(double x, double y, double z) { X += x; Y += y; Z += z; }

        public static bool AreEqual(Point a, Point b)
        {
            if (ReferenceEquals(a, b)) return true;
            if ((object)a == null || (object)b == null) return false;
            double dx = a.X - b.X, dy = a.Y - b.Y, dz = a.Z - b.Z;
            return dx * dx + dy * dy + dz * dz < EPSILON_SQUARED;
        }

        public static Point operator +(Point a, Point b) => new Point(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
        public static Point operator -(Point a, Point b) => new Point(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
        public static Point operator *(Point a, double k) => new Point(a.X * k, a.Y * k, a.Z * k);
        public static Point operator *(double k, Point a) => new Point(a.X * k, a.Y * k, a.Z * k);
        public static Point operator /(Point a, double k) => new Point(a.X / k, a.Y / k, a.Z / k);
        public static bool operator ==(Point a, Point b) => AreEqual(a, b);
        public static bool operator !=(Point a, Point b) => !AreEqual(a, b);

        public override bool Equals(object obj) => obj is Point p && AreEqual(this, p);
        public override int GetHashCode() => 0; // tolerant equality: no finer hash is consistent with it

        public override string ToString() => "(" + F(X) + ", " + F(Y) + ", " + F(Z) + ")";
        static string F(double v) => v.ToString("0.000", CultureInfo.InvariantCulture);
    }
}
