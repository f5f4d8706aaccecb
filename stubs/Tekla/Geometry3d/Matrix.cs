// Stand-in for the host CAD program's API: an affine transformation as 4 rows x 3 columns.
// Rows 0..2 hold the images of the X, Y and Z unit vectors, row 3 the translation; a point
// transforms as a row vector: p' = (x, y, z, 1) * M.
using System;

namespace Tekla.Structures.Geometry3d
{
    [Serializable]
    public class Matrix
    {
        readonly double[,] m = new double[4, 3];

        /// <summary>Identity matrix.</summary>
        public Matrix() { m[0, 0] = m[1, 1] = m[2, 2] = 1; }

        public double this[int row, int column]
        {
            get => m[row, column];
            set => m[row, column] = value;
        }

        public Point Transform(Point p)
        {
            return new Point(
                p.X * m[0, 0] + p.Y * m[1, 0] + p.Z * m[2, 0] + m[3, 0],
                p.X * m[0, 1] + p.Y * m[1, 1] + p.Z * m[2, 1] + m[3, 1],
                p.X * m[0, 2] + p.Y * m[1, 2] + p.Z * m[2, 2] + m[3, 2]);
        }

        /// <summary>Transposes the rotation part and turns the translation with it, so that for a
        /// rotation-plus-translation matrix the result is its inverse.</summary>
        public Matrix GetTranspose()
        {
            var r = new Matrix();
            for (int i = 0; i < 3; i++)
                for (int j = 0; j < 3; j++)
                    r.m[i, j] = m[j, i];
            for (int j = 0; j < 3; j++)
                r.m[3, j] = -(m[3, 0] * r.m[0, j] + m[3, 1] * r.m[1, j] + m[3, 2] * r.m[2, j]);
            return r;
        }

        /// <summary>Composition: (A * B).Transform(p) == B.Transform(A.Transform(p)).</summary>
        public static Matrix operator *(Matrix a, Matrix b)
        {
            var r = new Matrix();
            for (int i = 0; i < 4; i++)
                for (int j = 0; j < 3; j++)
                {
                    double s = i == 3 ? b.m[3, j] : 0;
                    for (int k = 0; k < 3; k++) s += a.m[i, k] * b.m[k, j];
                    r.m[i, j] = s;
                }
            return r;
        }

        public static Point operator *(Matrix a, Point p) => a.Transform(p);

        public override string ToString()
        {
            var s = "";
            for (int i = 0; i < 4; i++) s += m[i, 0] + " " + m[i, 1] + " " + m[i, 2] + "\n";
            return s;
        }
    }
}
