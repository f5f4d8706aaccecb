using System.Collections.Generic;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Solid;

namespace CustomTeklaVariables
{
    /// <summary>
    /// Finds the face a boolean cut leaves on a part's solid: CutAngles takes its plane as the cut
    /// plane when exactly one such face is found.
    /// </summary>
    public class Poly
    {
        /// <summary>The outer loop of every face, as a polygon.</summary>
        public List<Polygon> GetP(FaceEnumerator faces)
        {
            List<Polygon> polygons = new List<Polygon>();
            while (faces.MoveNext())
            {
                LoopEnumerator loops = faces.Current.GetLoopEnumerator();
                if (!loops.MoveNext()) continue;
                Polygon polygon = new Polygon();
                VertexEnumerator vertices = loops.Current.GetVertexEnumerator();
                while (vertices.MoveNext()) polygon.Points.Add(new Point(vertices.Current));
                if (polygon.Points.Count > 2) polygons.Add(polygon);
            }
            return polygons;
        }

        /// <summary>
        /// The polygons that are square to none of the part's axes: the faces a boolean cut makes.
        /// The side and end faces of the uncut profile are left out.
        /// </summary>
        public List<Polygon> CheckPoly(List<Polygon> polygons, Part part)
        {
            CoordinateSystem cs = part.GetCoordinateSystem();
            Vector[] axes = { cs.AxisX, cs.AxisY, cs.AxisX.Cross(cs.AxisY) };
            List<Polygon> found = new List<Polygon>();
            foreach (Polygon polygon in polygons)
            {
                Vector normal = Normal(polygon);
                if (normal.GetLength() == 0) continue;
                bool square = false;
                foreach (Vector axis in axes) square |= normal.Cross(axis.GetNormal()).GetLength() < 1e-6;
                if (!square) found.Add(polygon);
            }
            return found;
        }

        /// <summary>
        /// The polygon's plane: origin at its first point, X along its first edge, Y in the plane,
        /// so that X x Y is the face normal.
        /// </summary>
        public CoordinateSystem PolygonCordSysY(Polygon polygon)
        {
            Point origin = polygon.Points[0] as Point;
            Vector axisX = new Vector((polygon.Points[1] as Point) - origin);
            Vector axisY = Normal(polygon).Cross(axisX);
            return new CoordinateSystem(origin, axisX, axisY);
        }

        // Newell's normal of the polygon (its sense follows the point order).
        private static Vector Normal(Polygon polygon)
        {
            Vector n = new Vector();
            for (int i = 0; i < polygon.Points.Count; i++)
            {
                Point a = polygon.Points[i] as Point, b = polygon.Points[(i + 1) % polygon.Points.Count] as Point;
                n.X += (a.Y - b.Y) * (a.Z + b.Z);
                n.Y += (a.Z - b.Z) * (a.X + b.X);
                n.Z += (a.X - b.X) * (a.Y + b.Y);
            }
            if (n.GetLength() > 0) n.Normalize();
            return n;
        }
    }
}
