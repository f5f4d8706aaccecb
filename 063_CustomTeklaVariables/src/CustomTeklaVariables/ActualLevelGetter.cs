using System.Collections.Generic;
using System.Linq;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;

namespace CustomTeklaVariables
{
    /// <summary>
    /// Actual levels of a beam, read from its solid in global coordinates. The solid's corners are
    /// taken at four places: 1 start left, 2 start right, 3 end left, 4 end right (left is the
    /// beam's local -Z side, seen from start to end). B1 to B4 are the top levels there (highest
    /// vertex), B5 to B8 the bottom levels (lowest vertex). Each H is its B less the level of the
    /// beam's reference point at that end, so H is the height above (or below) the set-out line.
    /// </summary>
    public class ActualLevelGetter
    {
        public double B1, B2, B3, B4, B5, B6, B7, B8;
        public double H1, H2, H3, H4, H5, H6, H7, H8;

        public void Get(Beam beam)
        {
            // The levels are global, so the work plane is set to global for the reading and put
            // back afterwards.
            WorkPlaneHandler handler = new Model().GetWorkPlaneHandler();
            TransformationPlane current = handler.GetCurrentTransformationPlane();
            handler.SetCurrentTransformationPlane(new TransformationPlane());
            beam.Select();
            CoordinateSystem cs = beam.GetCoordinateSystem();
            List<Point> points = GetVertices(beam.GetSolid());
            double startLevel = beam.StartPoint.Z;
            double endLevel = beam.EndPoint.Z;
            handler.SetCurrentTransformationPlane(current);
            beam.Select();
            if (points.Count == 0) return;

            Vector along = cs.AxisX.GetNormal();
            Vector side = cs.AxisX.Cross(cs.AxisY).GetNormal();
            List<double> t = points.Select(p => along.Dot(new Vector(p - cs.Origin))).ToList();
            List<double> s = points.Select(p => side.Dot(new Vector(p - cs.Origin))).ToList();
            double midT = (t.Min() + t.Max()) / 2;
            double midS = (s.Min() + s.Max()) / 2;

            double[] top = new double[4], bottom = new double[4];
            for (int corner = 0; corner < 4; corner++)
            {
                bool atEnd = corner > 1, right = corner % 2 == 1;
                List<double> z = new List<double>();
                for (int i = 0; i < points.Count; i++)
                    if ((t[i] >= midT) == atEnd && (s[i] >= midS) == right) z.Add(points[i].Z);
                if (z.Count == 0) continue;
                top[corner] = z.Max();
                bottom[corner] = z.Min();
            }

            B1 = top[0]; B2 = top[1]; B3 = top[2]; B4 = top[3];
            B5 = bottom[0]; B6 = bottom[1]; B7 = bottom[2]; B8 = bottom[3];
            H1 = B1 - startLevel; H2 = B2 - startLevel; H3 = B3 - endLevel; H4 = B4 - endLevel;
            H5 = B5 - startLevel; H6 = B6 - startLevel; H7 = B7 - endLevel; H8 = B8 - endLevel;
        }

        private static List<Point> GetVertices(Solid solid)
        {
            List<Point> points = new List<Point>();
            var faces = solid.GetFaceEnumerator();
            while (faces.MoveNext())
            {
                var loops = faces.Current.GetLoopEnumerator();
                while (loops.MoveNext())
                {
                    var vertices = loops.Current.GetVertexEnumerator();
                    while (vertices.MoveNext()) points.Add(new Point(vertices.Current));
                }
            }
            return points;
        }
    }
}
