using System.Collections.Generic;
using System.Linq;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Solid;

namespace CS_Saw_And_Bevel_Angles_To_UDA
{
    /// <summary>
    /// Written for this build (the original is missing). The face finder CutAngles calls for a boolean cut, as 063's
    /// CustomTeklaVariables.Poly, and the section values CutAngleExporter writes: measures of the beam's solid (with its
    /// cuts and fittings) in the beam's own system, X along the beam from its start point, Y up the section, Z across.
    /// The near end is the half of the solid at the start, the far end the half at the end.
    /// </summary>
    public class BeamSectionAnalyzer
    {
        /// <summary>Section height and width: the solid's extent in Y and in Z.</summary>
        public double SideA { get; private set; }
        public double SideB { get; private set; }

        /// <summary>Extent in X and in Y of the end's corners: the run of its cut along the beam (0 when square) and its height.</summary>
        public double NearX { get; private set; }
        public double NearY { get; private set; }
        public double FarX { get; private set; }
        public double FarY { get; private set; }

        /// <summary>The end's top corner (highest Y, then the outermost X, then the least Z).</summary>
        public double TopXNear { get; private set; }
        public double TopYNear { get; private set; }
        public double TopZNear { get; private set; }
        public double TopXFar { get; private set; }
        public double TopYFar { get; private set; }
        public double TopZFar { get; private set; }

        /// <summary>The near end's bottom corner (lowest Y, then the least X, then the least Z).</summary>
        public double BottomX { get; private set; }
        public double BottomY { get; private set; }
        public double BottomZ { get; private set; }

        /// <summary>Length of the bottom after the cuts: from the near end's bottom corner to the far end's, along X.</summary>
        public double BottomZCut { get; private set; }

        /// <summary>The outer loop of every face, as a polygon.</summary>
        public List<Polygon> CollectFacePolygons(FaceEnumerator faces)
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
        /// The polygons that are square to none of the part's axes: the faces a boolean cut makes. The side and end
        /// faces of the uncut profile are left out.
        /// </summary>
        public List<Polygon> FilterExposedPolygons(List<Polygon> polygons, Part part)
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

        /// <summary>The polygon's plane: origin at its first point, X along its first edge, X x Y the face normal.</summary>
        public CoordinateSystem BuildCoordinateSystem(Polygon polygon)
        {
            Point origin = polygon.Points[0] as Point;
            Vector axisX = new Vector((polygon.Points[1] as Point) - origin);
            Vector axisY = Normal(polygon).Cross(axisX);
            return new CoordinateSystem(origin, axisX, axisY);
        }

        /// <summary>Measures the beam's solid in the beam's own system (the work plane is put back after).</summary>
        public void ComputeSections(Beam beam)
        {
            WorkPlaneHandler planes = new Model().GetWorkPlaneHandler();
            TransformationPlane current = planes.GetCurrentTransformationPlane();
            planes.SetCurrentTransformationPlane(new TransformationPlane(beam.GetCoordinateSystem()));
            List<Point> points = CollectFacePolygons(beam.GetSolid().GetFaceEnumerator())
                .SelectMany(p => p.Points.Cast<Point>()).ToList();
            planes.SetCurrentTransformationPlane(current);
            if (points.Count == 0) return;

            double middle = (points.Min(p => p.X) + points.Max(p => p.X)) / 2;
            List<Point> near = points.Where(p => p.X < middle).ToList();
            List<Point> far = points.Where(p => p.X >= middle).ToList();
            if (near.Count == 0) near = far;

            SideA = points.Max(p => p.Y) - points.Min(p => p.Y);
            SideB = points.Max(p => p.Z) - points.Min(p => p.Z);
            NearX = near.Max(p => p.X) - near.Min(p => p.X);
            NearY = near.Max(p => p.Y) - near.Min(p => p.Y);
            FarX = far.Max(p => p.X) - far.Min(p => p.X);
            FarY = far.Max(p => p.Y) - far.Min(p => p.Y);

            Point topNear = near.OrderByDescending(p => p.Y).ThenBy(p => p.X).ThenBy(p => p.Z).First();
            Point topFar = far.OrderByDescending(p => p.Y).ThenByDescending(p => p.X).ThenBy(p => p.Z).First();
            Point bottomNear = near.OrderBy(p => p.Y).ThenBy(p => p.X).ThenBy(p => p.Z).First();
            Point bottomFar = far.OrderBy(p => p.Y).ThenByDescending(p => p.X).ThenBy(p => p.Z).First();
            TopXNear = topNear.X; TopYNear = topNear.Y; TopZNear = topNear.Z;
            TopXFar = topFar.X; TopYFar = topFar.Y; TopZFar = topFar.Z;
            BottomX = bottomNear.X; BottomY = bottomNear.Y; BottomZ = bottomNear.Z;
            BottomZCut = bottomFar.X - bottomNear.X;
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
