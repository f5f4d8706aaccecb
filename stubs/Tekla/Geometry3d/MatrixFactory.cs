// Stand-in for the host CAD program's API: builds transformation matrices.
using System;

namespace Tekla.Structures.Geometry3d
{
    public static class MatrixFactory
    {
        /// <summary>Global coordinates to coordinates of the given system.</summary>
        public static Matrix ToCoordinateSystem(CoordinateSystem cs) => FromCoordinateSystem(cs).GetTranspose();

        /// <summary>Coordinates of the given system to global coordinates.</summary>
        public static Matrix FromCoordinateSystem(CoordinateSystem cs)
        {
            var x = cs.AxisX.GetNormal();
            var z = Vector.Cross(cs.AxisX, cs.AxisY).GetNormal();
            var y = Vector.Cross(z, x);
            var m = new Matrix();
            Set(m, 0, x); Set(m, 1, y); Set(m, 2, z); Set(m, 3, cs.Origin);
            return m;
        }

        static void Set(Matrix m, int row, Point p) { m[row, 0] = p.X; m[row, 1] = p.Y; m[row, 2] = p.Z; }
    }
}
