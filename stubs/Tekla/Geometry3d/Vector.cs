// Stand-in for the host CAD program's API: a direction vector (a Point seen as a direction).
using System;

namespace Tekla.Structures.Geometry3d
{
    [Serializable]
    public class Vector : Point
    {
        public Vector() { }
        public Vector(double x, double y, double z) : base(x, y, z) { }
        public Vector(Point p) : base(p) { }

        public double GetLength() => Math.Sqrt(X * X + Y * Y + Z * Z);

        /// <summary>Scales to unit length in place; returns the new length (0 for a zero vector).</summary>
        public double Normalize() => Normalize(1.0);

        /// <summary>Scales to the given length in place; returns the new length (0 for a zero vector).</summary>
        public double Normalize(double length)
        {
            double l = GetLength();
            if (l < 1e-12) return 0;
            double k = length / l;
            X *= k; Y *= k; Z *= k;
            return GetLength();
        }

        public Vector GetNormal()
        {
            var v = new Vector(this);
            v.Normalize();
            return v;
        }

        public double Dot(Vector v) => Dot(this, v);
        public static double Dot(Vector a, Vector b) => a.X * b.X + a.Y * b.Y + a.Z * b.Z;

        public Vector Cross(Vector v) => Cross(this, v);
        public static Vector Cross(Vector a, Vector b) =>
            new Vector(a.Y * b.Z - a.Z * b.Y, a.Z * b.X - a.X * b.Z, a.X * b.Y - a.Y * b.X);

        /// <summary>Angle between the vectors in radians, 0..PI.</summary>
        public double GetAngleBetween(Vector v)
        {
            double l = GetLength() * v.GetLength();
            if (l < 1e-12) return 0;
            double c = Dot(this, v) / l;
            return Math.Acos(Math.Max(-1.0, Math.Min(1.0, c)));
        }

        public static Vector operator +(Vector a, Vector b) => new Vector(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
        public static Vector operator -(Vector a, Vector b) => new Vector(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
        public static Vector operator -(Vector a) => new Vector(-a.X, -a.Y, -a.Z);
        public static Vector operator *(Vector a, double k) => new Vector(a.X * k, a.Y * k, a.Z * k);
        public static Vector operator *(double k, Vector a) => new Vector(a.X * k, a.Y * k, a.Z * k);
        public static Vector operator /(Vector a, double k) => new Vector(a.X / k, a.Y / k, a.Z / k);
    }
}
