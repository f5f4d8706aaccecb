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

        /// <summary>The outer loop of every face, as a polygon (063's Poly finds them).</summary>
        public List<Polygon> CollectFacePolygons(FaceEnumerator faces)
        {
            return new CustomTeklaVariables.Poly().GetP(faces);
        }

        /// <summary>
        /// The polygons that are square to none of the part's axes: the faces a boolean cut makes (063's Poly).
        /// </summary>
        public List<Polygon> FilterExposedPolygons(List<Polygon> polygons, Part part)
        {
            return new CustomTeklaVariables.Poly().CheckPoly(polygons, part);
        }

        /// <summary>The polygon's plane: origin at its first point, X along its first edge, X x Y the face normal.</summary>
        public CoordinateSystem BuildCoordinateSystem(Polygon polygon)
        {
            return new CustomTeklaVariables.Poly().PolygonCordSysY(polygon);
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
    }
}
