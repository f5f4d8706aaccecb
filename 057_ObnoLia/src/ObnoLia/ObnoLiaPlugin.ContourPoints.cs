/*
 * Helpers that prepare a contour plate's geometry. DetachAssemblyParts removes every sub-assembly
 * and then every secondary from a part's assembly, calling Modify after each stage to save it.
 * InitializeTolerances copies the unify tolerances from settings into the shared pointTolerance
 * and offsets fields. GetContourPoints shifts a plate's contour points to one face, and
 * GetPlaneIntersectionPoints treats such a point list as a closed polygon and collects the
 * distinct points where its edges cross a plane.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Tekla.Structures;
using Tekla.Structures.Catalogs;
using Tekla.Structures.Dialog.UIControls;
using Tekla.Structures.Filtering;
using Tekla.Structures.Filtering.Categories;
using Tekla.Structures.Model;
using Tekla.Structures.Plugins;
using TS = Tekla.Structures;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Solid;
using Tekla.Structures.Geometry3d;
using Constants = ObnoLia.Constants;


namespace ObnoLia
{
    public partial class ObnoLiaPlugin
    {
        private void DetachAssemblyParts(ref Part myObject)
        {
            Assembly objectAssembly = myObject.GetAssembly();

            // The sub-assembly list is read once before the loop, so the removals inside the loop
            // do not change which items are visited.
            ArrayList primaries = objectAssembly.GetSubAssemblies();

            for (int i = 0; i < primaries.Count; i++)
                objectAssembly.Remove(primaries[i] as Assembly);

            // This Modify saves the sub-assembly removals. The secondaries are removed after it and
            // saved by the Modify that follows them.
            objectAssembly.Modify();

            ArrayList secondaries = objectAssembly.GetSecondaries();
            // Each secondary is passed to Remove as a model object, so secondary parts are detached too.
            for (int i = 0; i < secondaries.Count; i++)
                objectAssembly.Remove(secondaries[i] as ModelObject);

            objectAssembly.Modify();
        }

        private void InitializeTolerances()
        {
            pointTolerance = new Constants.PointTolerance();

            pointTolerance.maxBiggerTolerance = settings.UnifyBiggerTolerance;
            pointTolerance.maxSmallerTolerance = settings.UnifySmallerTolerance;

            // The list is rebuilt on each call and holds four equal entries, all set to the bigger
            // unify tolerance.
            offsets = new List<double>();
            for (int i = 0; i < 4; i++)
            {
                offsets.Add(settings.UnifyBiggerTolerance);
            }
        }


        /// <summary>
        /// The part must be a ContourPlate; otherwise currentPlate is null and the loop below
        /// throws. The profile string must also contain a digit, or the parse throws.
        /// </summary>
        private List<Point> GetContourPoints(Part myObject)
        {
            ContourPlate currentPlate = myObject as ContourPlate;

            List<Point> firstPlateFaceLine = new List<Point>();

            // The thickness is read from the profile string after any leading non-digit prefix,
            // e.g. "200", "PL200" or "PL12.5".
            double thickness = double.Parse(string.Concat(myObject.Profile.ProfileString.SkipWhile(c => !char.IsDigit(c))), NumberStyles.Float, CultureInfo.InvariantCulture);

            // For a thickness of 200, depth BEHIND gives 0, MIDDLE gives 100, and any other depth
            // keeps the full 200.
            double factor = thickness;

            switch (myObject.Position.Depth)
            {
                case Position.DepthEnum.BEHIND:
                    factor = 0;
                    break;
                case Position.DepthEnum.MIDDLE:
                    factor = factor / 2;
                    break;
                default:
                    break;
            }

            for (int i = 0; i < currentPlate.Contour.ContourPoints.Count; i++)
            {
                ContourPoint point = (currentPlate.Contour.ContourPoints[i] as ContourPoint);

                Point p3d = point;

                // Each point is raised by the depth factor plus its chamfer's DZ1. For example, Z
                // 0 with factor 100 and DZ1 5 gives Z 105.
                p3d.Z += factor + point.Chamfer.DZ1;

                firstPlateFaceLine.Add(p3d);
            }

            return firstPlateFaceLine;
        }

        /// <summary>
        /// An empty facePoints list throws on the first index. The previous point starts at the
        /// last entry, so the closing edge from last to first is tested first.
        /// </summary>
        private List<Point> GetPlaneIntersectionPoints(List<Point> facePoints, GeometricPlane plane)
        {
            List<Point> visiblePoints = new List<Point>();
            Point previousPoint = facePoints[facePoints.Count - 1];
            for (int j = 0; j < facePoints.Count; j++)
            {
                // The result is null when the edge does not reach the plane, and such edges add
                // nothing.
                Point visiblePoint = Intersection.LineSegmentToPlane(new LineSegment(previousPoint, facePoints[j]), plane);

                if (visiblePoint != null)
                {
                    // When the plane passes through a vertex, both edges that meet there return
                    // that point, and the Contains check keeps only one copy.
                    if (!visiblePoints.Contains(visiblePoint))
                        visiblePoints.Add(visiblePoint);
                }

                previousPoint = facePoints[j];
            }

            return visiblePoints;
        }
    }
}
