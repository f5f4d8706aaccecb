using System.Collections.Generic;
using System.Globalization;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using pelnovel;
using Point = Tekla.Structures.Geometry3d.Point;

namespace CS_Roof_plates_Net_m024
{
    /// <summary>
    /// Builds the roof plates in the current work plane (Run sets it at apex point 0, Z up): one ContourCutter per
    /// edge of the four apex points, at the edge's angle (0 flat, 90 a vertical end), rising towards the inside of
    /// the outline. Each cutter's outline is clipped by the other cutters' planes, keeping the side that holds the
    /// outline's centre below the corners, so the planes end where they meet (hips, ridge, gable ends).
    /// </summary>
    public class PlateBuilder
    {
        private readonly PlateSettings settings;

        public PlateBuilder(PlateSettings settings)
        {
            this.settings = settings;
        }

        /// <summary>
        /// Inserts one ContourPlate per clipped outline with the part settings and the UDA; false when no plate is made.
        /// </summary>
        public bool BuildPlates()
        {
            List<Point> corners = settings._apexPoints;
            double area2 = 0, reach = 0;
            Point centre = new Point();
            for (int i = 0; i < corners.Count; ++i)
            {
                Point a = corners[i], b = corners[(i + 1) % corners.Count];
                area2 += a.X * b.Y - b.X * a.Y;
                reach += Geo.GetDistanceBeetveenTwoPoints3D(a, b) + System.Math.Abs(settings.EdgeOffsets[i]) + System.Math.Abs(settings.HangOvers[i]);
                centre = centre + a / corners.Count;
            }
            // A point surely inside the roof: the outline's centre just under the corners.
            Point inside = new Point(centre.X, centre.Y, centre.Z - 1);

            List<ContourCutter> cutters = new List<ContourCutter>();
            for (int i = 0; i < corners.Count; ++i)
            {
                // The cutter rises to the right of Start->End: the picked order is followed when it runs clockwise.
                Point start = area2 > 0 ? corners[(i + 1) % corners.Count] : corners[i];
                Point end = area2 > 0 ? corners[i] : corners[(i + 1) % corners.Count];
                Vector outward = new Vector(start.Y - end.Y, end.X - start.X, 0).GetNormal();
                double offset = settings.EdgeOffsets[i];

                ContourCutter cutter = new ContourCutter(start + outward * offset, end + outward * offset, settings.EdgeAngles[i], settings.Model);
                if (cutter.IsInvalid || cutter.ProjectedStart == null || Geo.CompareTwoPoints3D(cutter.Start, cutter.End))
                {
                    continue;
                }
                cutter.Offset = offset;

                // The plane's outline, long enough along the edge and up the slope to reach every other plane, and
                // hangOver below the edge (along the slope).
                Vector along = Geo.GetVectorLineSegment(cutter.Start, cutter.End).GetNormal();
                Vector up = Geo.GetVectorLineSegment(cutter.Start, cutter.ProjectedStart).GetNormal();
                double hang = settings.HangOvers[i];
                cutter.BuildOutline();
                cutter.Outline = new List<Point> {
                    cutter.Start - along * reach - up * hang,
                    cutter.Start - along * reach + up * reach,
                    cutter.End + along * reach + up * reach,
                    cutter.End + along * reach - up * hang };
                cutters.Add(cutter);
            }

            foreach (ContourCutter cutter in cutters)
            {
                foreach (ContourCutter other in cutters)
                {
                    if (other != cutter)
                    {
                        cutter.Outline = KeepInside(cutter.Outline, other.GetGeometricPlane(), inside);
                    }
                }
            }

            bool isMade = false;
            foreach (ContourCutter cutter in cutters)
            {
                List<Point> outline = WithoutDuplicates(cutter.Outline);
                if (outline.Count < 3 || Compare.ZR(Area(outline)))
                {
                    continue;
                }
                ContourPlate plate = new ContourPlate();
                foreach (Point point in outline)
                {
                    plate.AddContourPoint(new ContourPoint(point, null));
                }
                plate.Profile.ProfileString = settings.PlProfile;
                plate.Material.MaterialString = settings.PlMaterial;
                plate.Class = settings.PlClass;
                plate.Name = settings.PlName;
                plate.PartNumber.Prefix = settings.PlPrefix1;
                plate.PartNumber.StartNumber = settings.PlStartNumber1;
                plate.AssemblyNumber.Prefix = settings.PlPrefix2;
                plate.AssemblyNumber.StartNumber = settings.PlStartNumber2;
                plate.Position.Depth = (Position.DepthEnum)settings.PlDepth;
                plate.Position.DepthOffset = settings.PlDepthValue;
                if (plate.Insert())
                {
                    SetUserProperties(plate);
                    cutter.Plate = plate;
                    isMade = true;
                }
            }
            return isMade;
        }

        /// <summary>
        /// UDA 1-5 with a name: type 1 an integer, 2 a number, else text (a value that does not read as its type is text).
        /// </summary>
        private void SetUserProperties(ModelObject part)
        {
            for (int i = 0; i < settings.UdaNames.Length; ++i)
            {
                string name = settings.UdaNames[i], value = settings.UdaValues[i];
                int intValue;
                double doubleValue;
                if (name.Length == 0)
                {
                    continue;
                }
                if (settings.UdaTypes[i] == 1 && int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out intValue))
                {
                    part.SetUserProperty(name, intValue);
                }
                else if (settings.UdaTypes[i] == 2 && double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out doubleValue))
                {
                    part.SetUserProperty(name, doubleValue);
                }
                else
                {
                    part.SetUserProperty(name, value);
                }
            }
        }

        /// <summary>The part of a flat outline on the plane's side that holds the given point (Sutherland-Hodgman).</summary>
        private static List<Point> KeepInside(List<Point> outline, GeometricPlane plane, Point inside)
        {
            Vector normal = plane.Normal.GetNormal();
            if (Vector.Dot(normal, Geo.GetVectorLineSegment(plane.Origin, inside)) > 0)
            {
                normal = -normal;
            }
            List<Point> kept = new List<Point>();
            for (int i = 0; i < outline.Count; ++i)
            {
                Point p = outline[i], q = outline[(i + 1) % outline.Count];
                double dp = Vector.Dot(normal, Geo.GetVectorLineSegment(plane.Origin, p));
                double dq = Vector.Dot(normal, Geo.GetVectorLineSegment(plane.Origin, q));
                if (Compare.LE(dp, 0))
                {
                    kept.Add(p);
                }
                if ((Compare.LT(dp, 0) && Compare.GT(dq, 0)) || (Compare.GT(dp, 0) && Compare.LT(dq, 0)))
                {
                    kept.Add(p + (q - p) * (dp / (dp - dq)));
                }
            }
            return kept;
        }

        private static List<Point> WithoutDuplicates(List<Point> outline)
        {
            List<Point> points = new List<Point>();
            foreach (Point point in outline)
            {
                if (points.Count == 0 || !Geo.CompareTwoPoints3D(points[points.Count - 1], point))
                {
                    points.Add(point);
                }
            }
            while (points.Count > 1 && Geo.CompareTwoPoints3D(points[0], points[points.Count - 1]))
            {
                points.RemoveAt(points.Count - 1);
            }
            return points;
        }

        private static double Area(List<Point> outline)
        {
            Vector sum = new Vector();
            for (int i = 1; i + 1 < outline.Count; ++i)
            {
                sum = sum + Vector.Cross(Geo.GetVectorLineSegment(outline[0], outline[i]), Geo.GetVectorLineSegment(outline[0], outline[i + 1]));
            }
            return sum.GetLength() / 2;
        }
    }
}
