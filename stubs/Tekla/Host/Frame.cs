// Stand-in for the host CAD program: an orthonormal frame (a work plane) turning points between global and local.
namespace Tekla.Structures.Host
{
    using System;
    using Tekla.Structures.Geometry3d;

    /// <summary>Origin plus unit axes X, Y, Z (Z = X x Y, Y made square to X).</summary>
    public class Frame
    {
        public readonly Point Origin;
        public readonly Vector X, Y, Z;

        public Frame() : this(new Point(), new Vector(1, 0, 0), new Vector(0, 1, 0)) { }

        public Frame(Point origin, Vector axisX, Vector axisY)
        {
            Origin = new Point(origin);
            X = Unit(axisX);
            var z = Vector.Cross(X, axisY);
            if (z.GetLength() < 1e-9) z = Vector.Cross(X, Math.Abs(X.Z) < 0.9 ? new Vector(0, 0, 1) : new Vector(1, 0, 0));
            Z = Unit(z);
            Y = Vector.Cross(Z, X);
        }

        public Frame(CoordinateSystem cs) : this(cs.Origin, cs.AxisX, cs.AxisY) { }

        public static Vector Unit(Point v) { var u = new Vector(v); u.Normalize(); return u; }

        public CoordinateSystem ToCoordinateSystem() { return new CoordinateSystem(Origin, X, Y); }

        /// <summary>Local point (in this frame) to global.</summary>
        public Point ToGlobal(Point p)
        {
            return new Point(Origin.X + p.X * X.X + p.Y * Y.X + p.Z * Z.X,
                             Origin.Y + p.X * X.Y + p.Y * Y.Y + p.Z * Z.Y,
                             Origin.Z + p.X * X.Z + p.Y * Y.Z + p.Z * Z.Z);
        }

        /// <summary>Global point to local (in this frame).</summary>
        public Point ToLocal(Point p)
        {
            var d = new Vector(p.X - Origin.X, p.Y - Origin.Y, p.Z - Origin.Z);
            return new Point(Vector.Dot(d, X), Vector.Dot(d, Y), Vector.Dot(d, Z));
        }

        public Vector DirToGlobal(Vector v) { return new Vector(v.X * X.X + v.Y * Y.X + v.Z * Z.X, v.X * X.Y + v.Y * Y.Y + v.Z * Z.Y, v.X * X.Z + v.Y * Y.Z + v.Z * Z.Z); }
        public Vector DirToLocal(Vector v) { return new Vector(Vector.Dot(v, X), Vector.Dot(v, Y), Vector.Dot(v, Z)); }
    }
}
