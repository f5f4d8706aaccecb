// Stand-in for the host CAD program's API: the direct-manipulation geometry (points and vectors as Vector3).
namespace Tekla.Common.Geometry
{
    using System;

    public struct Vector3
    {
        public Vector3(double x, double y, double z) { X = x; Y = y; Z = z; }

        public double X { get; }
        public double Y { get; }
        public double Z { get; }

        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.X + b.X, a.Y + b.Y, a.Z + b.Z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.X - b.X, a.Y - b.Y, a.Z - b.Z); }

        internal double Dot(Vector3 v) { return X * v.X + Y * v.Y + Z * v.Z; }
        internal Vector3 Times(double f) { return new Vector3(X * f, Y * f, Z * f); }
        internal double Length { get { return Math.Sqrt(Dot(this)); } }
    }

    /// <summary>A direction of length one (the given components are normalised).</summary>
    public struct UnitVector3
    {
        public UnitVector3(double x, double y, double z)
        {
            double l = Math.Sqrt(x * x + y * y + z * z);
            if (l == 0) l = 1;
            X = x / l; Y = y / l; Z = z / l;
        }

        public double X { get; }
        public double Y { get; }
        public double Z { get; }

        internal Vector3 AsVector { get { return new Vector3(X, Y, Z); } }
    }
}
