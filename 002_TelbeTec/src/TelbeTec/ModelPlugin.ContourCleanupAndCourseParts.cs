/*
 * Cleans up wall contour points and works out partial brick lengths for the upper and lower brick
 * courses of a plugin that builds tile surface treatments. The point helpers change Point objects
 * in place. AdjustPointForOpenings moves coordinates that sit on the father solid's bounding box,
 * or on recorded door or secondary origins, onto the values stored in the shared wallLimits.
 * ClampPointHeight wraps that call with a floor at the minimum wall height. The course methods
 * read brick and mortar sizes from the shared structuresData and write the resulting end-piece
 * lengths back into it. They also use the plugin fields referencePoint and endPoint.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using pelnovel;
using Material = Tekla.Structures.Model.Material;
using TeklaSF = Tekla.Structures.Filtering;
using Part = Tekla.Structures.Model.Part;
using Tekla.Structures.Plugins;
using Tekla.Structures.Catalogs;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Point = Tekla.Structures.Geometry3d.Point;

namespace TelbeTec
{
    public partial class ModelPlugin : PluginBase
    {
        /// <summary>
        /// Removes the contour points that lie at the same height as both of their neighbours.
        /// </summary>
        /// <param name="ContourPoints">An arraylist with the Point items of the contour.</param>
        private void RemoveFlatPoints(ArrayList ContourPoints)
        {
            // Set when a point is removed, so the whole list is scanned again from the start
            // afterwards.
            bool deletePoint = false;
            var c = 0;
            while (c < ContourPoints.Count)
            {
                // Neighbours wrap around the closed contour. In C#, (0 - 1) % n is -1, so for the
                // first point the check below picks the last index: with 4 points, c = 0 gives x =
                // 3 and y = 1.
                var x = (c - 1) % ContourPoints.Count;
                if (x < 0)
                    x = ContourPoints.Count - 1;
                var y = c + 1;
                var pointMinus1 = ContourPoints[x] as Point;
                var point = ContourPoints[c] as Point;
                var pointPlus1 = ContourPoints[y % ContourPoints.Count] as Point;

                // A point is flat only when its Z matches the Z of both neighbours within the
                // Compare tolerance.
                if (Compare.EQ(point.Z, pointMinus1.Z) && Compare.EQ(point.Z, pointPlus1.Z))
                {
                    // Only one point is removed per pass because removing it shifts the indices.
                    // Each recursive call removes one more point, until a full pass finds none. A
                    // contour whose points all share one Z is emptied, since with one or two
                    // points left a point's neighbours are itself or each other.
                    ContourPoints.Remove(point);
                    deletePoint = true;
                    break;
                }
                c++;
            }
            if (deletePoint)
                RemoveFlatPoints(ContourPoints);
        }

        /// <summary>
        /// Changes point in place. The Z value never ends up below wallLimits.MinimumHeight.
        /// </summary>
        private void ClampPointHeight(Solid fatherobject, Point point, bool doorUpPosition)
        {
            if (doorUpPosition)
            {
                // Moves a Z that lies within tolerance of the minimum height onto the exact
                // minimum value before the opening adjustments compare coordinates.
                if (Compare.EQ(point.Z, wallLimits.MinimumHeight))
                    point.Z = wallLimits.MinimumHeight;
                AdjustPointForOpenings(point, fatherobject, doorUpPosition);
                // Door remapping can move Z downward, so the floor is applied again afterwards.
                if (Compare.LT(point.Z, wallLimits.MinimumHeight))
                    point.Z = wallLimits.MinimumHeight;
            }
            else
            {
                AdjustPointForOpenings(point, fatherobject, doorUpPosition);
                if (Compare.LT(point.Z, wallLimits.MinimumHeight))
                    point.Z = wallLimits.MinimumHeight;
            }
        }

        /// <summary>
        /// Finds one point of the stored surface treatment's polygon that matches polygont. X is
        /// compared rounded to whole units. The first attempt uses polygont's first point and the
        /// exact Z, and the fallback compares every pair with Z also rounded. It then finds a
        /// second matching point at another index. Returns true only when the two matches occur in
        /// the same strict order in both lists: both ascending or both descending.
        /// </summary>
        private bool IsContourOrderChanged(Contour polygont, SurfaceTreatment omcontour)
        {
            // Reads the treatment back from the model by its identifier, so the polygon reflects
            // what is currently stored rather than the passed-in object.
            SurfaceTreatment omcontour1 = (SurfaceTreatment)model.SelectModelObject(omcontour.Identifier);
            Contour omcontourpoints = omcontour1.Polygon;
            ArrayList poinems = omcontourpoints.ContourPoints;
            int realline = -1;
            int lineable = 0;
            bool rightp = true;
            ArrayList omcontourpoints2 = polygont.ContourPoints;

            foreach (Point p in poinems)
            {
                if (Compare.EQ((int)Math.Round(p.X, 0), (int)Math.Round((omcontourpoints2[0] as Point).X, 0)) && Compare.EQ(p.Z, (omcontourpoints2[0] as Point).Z))
                {
                    realline = poinems.IndexOf(p);
                    break;
                }
            }

            // Fallback search. The inner break leaves only the inner loop, so the last point of
            // polygont with a match sets realline and lineable.
            if (realline == -1)
            {
                foreach (Point p in omcontourpoints2)
                {
                    foreach (Point point in poinems)
                    {
                        if (Compare.EQ((int)Math.Round(point.X, 0), (int)Math.Round(p.X, 0)) && Compare.EQ((int)Math.Round(point.Z, 0), (int)Math.Round(p.Z, 0)))
                        {
                            realline = poinems.IndexOf(point);
                            lineable = omcontourpoints2.IndexOf(p);
                            break;
                        }
                    }

                }
            }

            int realline1 = -1;
            int lineable1 = -1;
            bool findpoint = false;

            for (int i = 0; i < omcontourpoints2.Count; i++)
            {
                if (findpoint)
                    break;

                // Skips the index already used as the first anchor, so the second match comes from
                // a different contour point.
                if (i != lineable)
                {
                    foreach (Point p in poinems)
                    {
                        if (Compare.EQ((int)Math.Round(p.X, 0), (int)Math.Round((omcontourpoints2[i] as Point).X, 0)) && Compare.EQ((int)Math.Round(p.Z, 0), (int)Math.Round((omcontourpoints2[i] as Point).Z, 0)))
                        {
                            realline1 = poinems.IndexOf(p);
                            lineable1 = omcontourpoints2.IndexOf((omcontourpoints2[i] as Point));
                            findpoint = true;
                            break;
                        }
                    }
                }
            }

            // Example: the stored indices are 2 then 5 and the new indices are 0 then 3, which
            // gives true. Stored 2 then 5 against new 3 then 0 gives false. Equal stored indices
            // also give false.
            if (realline < realline1 && lineable < lineable1)
            {
                rightp = true;
            }
            else if (realline > realline1)
            {
                if (lineable > lineable1)
                {
                    rightp = true;
                }

                else
                {
                    rightp = false;
                }
            }
            else
            {
                rightp = false;
            }

            return rightp;
        }

        /// <summary>
        /// Snaps one point in place onto the current wall and opening geometry. The steps run in a
        /// fixed order. Each check compares the point's already-updated coordinates, so a point
        /// moved by an earlier step is matched against its new position. wallLimits must be filled
        /// before this is called.
        /// </summary>
        private void AdjustPointForOpenings(Point point, Solid fatherobject, bool doorUpPosition)
        {
            // Points on the top or bottom face of the father solid's bounding box are moved to the
            // wall's maximum or minimum height.
            if (Compare.EQ(point.Z, fatherobject.MaximumPoint.Z))
            {
                point.Z = wallLimits.MaximumHeight;
            }

            if (Compare.EQ(point.Z, fatherobject.MinimumPoint.Z))
                point.Z = wallLimits.MinimumHeight;

            // Both flags start true, so X snapping to the wall ends happens unless a corner
            // setting turns it off.
            bool rChangeRight = true;
            bool rChangeLeft = true;

            // A corner option with value 1 keeps the X of that side unchanged. The top-corner
            // options count only when doorUpPosition is true, and the bottom-corner options only
            // when it is false.
            if (structuresData.RiTopCoComBox == 1)
            {
                if (doorUpPosition)
                    rChangeRight = false;
            }
            if (structuresData.LeftTopCoComBox == 1)
            {
                if (doorUpPosition)
                    rChangeLeft = false;
            }
            if (structuresData.RiBotCoComBox == 1)
            {
                if (!doorUpPosition)
                    rChangeRight = false;
            }
            if (structuresData.LeftBotCoComBox == 1)
            {
                if (!doorUpPosition)
                    rChangeLeft = false;
            }

            // rChangeLeft controls the maximum-X side and rChangeRight controls the minimum-X
            // side.
            if (Compare.EQ(point.X, fatherobject.MaximumPoint.X) && rChangeLeft == true)
            {
                point.X = wallLimits.MaximumLength;
            }
            if (Compare.EQ(point.X, fatherobject.MinimumPoint.X) && rChangeRight == true)
            {
                point.X = wallLimits.MinimumLenght;
            }

            // Each secondary limit applies only when both its Origin and NewPoint are set. It
            // moves a coordinate equal to the origin's Z or X onto the new value.
            if (wallLimits.SecondMaximumHeightStruct.Origin != null && wallLimits.SecondMaximumHeightStruct.NewPoint != null)
            {
                if (Compare.EQ(point.Z, wallLimits.SecondMaximumHeightStruct.Origin.Z))
                {
                    point.Z = wallLimits.SecondMaximumHeightStruct.NewPoint.Z;
                }
            }
            if (wallLimits.SecondMinimumHeightStruct.Origin != null && wallLimits.SecondMinimumHeightStruct.NewPoint != null)
            {
                if (Compare.EQ(point.Z, wallLimits.SecondMinimumHeightStruct.Origin.Z))
                {
                    point.Z = wallLimits.SecondMinimumHeightStruct.NewPoint.Z;
                }
            }
            if (wallLimits.SecondMaximumLengthStruct.Origin != null && wallLimits.SecondMaximumLengthStruct.NewPoint != null)
            {
                if (Compare.EQ(point.X, wallLimits.SecondMaximumLengthStruct.Origin.X))
                {
                    point.X = wallLimits.SecondMaximumLengthStruct.NewPoint.X;
                }
            }
            if (wallLimits.SecondMinimumLenghtStruct.Origin != null && wallLimits.SecondMinimumLenghtStruct.NewPoint != null)
            {
                if (Compare.EQ(point.X, wallLimits.SecondMinimumLenghtStruct.Origin.X))
                {
                    point.X = wallLimits.SecondMinimumLenghtStruct.NewPoint.X;
                }
            }

            // First-list door points must match on both X and Z. Only X is replaced, clamped to
            // the wall length range: with MinimumLenght 0, MaximumLength 5000 and NewPoint.X -120,
            // X becomes 0.
            if (wallLimits.DoorFirstPointsList != null)
            {
                foreach (VariablePoint.SecondaryPoints p in wallLimits.DoorFirstPointsList)
                {
                    if (p.Origin != null && p.NewPoint != null)
                    {
                        if (Compare.EQ(point.X, p.Origin.X) && Compare.EQ(point.Z, p.Origin.Z))
                        {
                            double x = p.NewPoint.X;

                            if(Compare.LT(x, wallLimits.MinimumLenght))
                            {
                                x = wallLimits.MinimumLenght;
                            }
                            else if (Compare.GT(x, wallLimits.MaximumLength))
                            {
                                x = wallLimits.MaximumLength;
                            }

                            point.X = x;
                        }
                    }
                }
            }
            // Second-list and third-list door points replace both X and Z. Each coordinate is
            // clamped separately to the wall's length and height range.
            if (wallLimits.DoorSecondPointsList != null)
            {
                foreach (VariablePoint.SecondaryPoints p in wallLimits.DoorSecondPointsList)
                {
                    if (p.Origin != null && p.NewPoint != null)
                    {
                        if (Compare.EQ(point.X, p.Origin.X) && Compare.EQ(point.Z, p.Origin.Z))
                        {
                            double x = p.NewPoint.X;
                            double z = p.NewPoint.Z;

                            if (Compare.LT(x, wallLimits.MinimumLenght))
                            {
                                x = wallLimits.MinimumLenght;
                            }
                            else if (Compare.GT(x, wallLimits.MaximumLength))
                            {
                                x = wallLimits.MaximumLength;
                            }

                            if (Compare.LT(z, wallLimits.MinimumHeight))
                            {
                                z = wallLimits.MinimumHeight;
                            }
                            else if (Compare.GT(z, wallLimits.MaximumHeight))
                            {
                                z = wallLimits.MaximumHeight;
                            }

                            point.X = x;
                            point.Z = z;
                        }
                    }
                }
            }
            if (wallLimits.DoorThirdPointsList != null)
            {
                foreach (VariablePoint.SecondaryPoints p in wallLimits.DoorThirdPointsList)
                {
                    if (p.Origin != null && p.NewPoint != null)
                    {
                        if (Compare.EQ(point.X, p.Origin.X) && Compare.EQ(point.Z, p.Origin.Z))
                        {
                            double x = p.NewPoint.X;
                            double z = p.NewPoint.Z;

                            if (Compare.LT(x, wallLimits.MinimumLenght))
                            {
                                x = wallLimits.MinimumLenght;
                            }
                            else if (Compare.GT(x, wallLimits.MaximumLength))
                            {
                                x = wallLimits.MaximumLength;
                            }

                            if (Compare.LT(z, wallLimits.MinimumHeight))
                            {
                                z = wallLimits.MinimumHeight;
                            }
                            else if (Compare.GT(z, wallLimits.MaximumHeight))
                            {
                                z = wallLimits.MaximumHeight;
                            }

                            point.X = x;
                            point.Z = z;
                        }
                    }
                }
            }
            // Fourth-list door points, like the first list, change only X, with the same clamp.
            if (wallLimits.DoorFourthPointsList != null)
            {
                foreach (VariablePoint.SecondaryPoints p in wallLimits.DoorFourthPointsList)
                {
                    if (p.Origin != null && p.NewPoint != null)
                    {
                        if (Compare.EQ(point.X, p.Origin.X) && Compare.EQ(point.Z, p.Origin.Z))
                        {
                            double x = p.NewPoint.X;
                            if (Compare.LT(x, wallLimits.MinimumLenght))
                            {
                                x = wallLimits.MinimumLenght;
                            }
                            else if (Compare.GT(x, wallLimits.MaximumLength))
                                x = wallLimits.MaximumLength;

                            point.X = x;
                        }
                    }
                }
            }

            // Also moves points that lie along a door edge, not only its corners. A point at the
            // first-list origin's X, with Z between that origin's Z and a second-list origin's Z
            // (inclusive), takes the first-list new X. Every first and second pair is tried.
            if (wallLimits.DoorFirstPointsList != null && wallLimits.DoorSecondPointsList != null)
            {
                foreach (VariablePoint.SecondaryPoints pone in wallLimits.DoorFirstPointsList)
                {
                    if (pone.Origin != null && pone.NewPoint != null)
                    {
                        foreach (VariablePoint.SecondaryPoints ptwo in wallLimits.DoorSecondPointsList)
                        {
                            if (ptwo.Origin != null && ptwo.NewPoint != null)
                            {
                                if (Compare.EQ(point.X, pone.Origin.X) && Compare.GE(point.Z, pone.Origin.Z) && Compare.LE(point.Z, ptwo.Origin.Z))
                                {
                                    double x = pone.NewPoint.X;
                                    if (Compare.LT(x, wallLimits.MinimumLenght))
                                    {
                                        x = wallLimits.MinimumLenght;
                                    }
                                    else if (Compare.GT(x, wallLimits.MaximumLength))
                                    {
                                        x = wallLimits.MaximumLength;
                                    }

                                    point.X = x;

                                }
                            }
                        }
                    }

                }
            }

            // The same edge rule for the other door side: fourth-list origins give the lower bound
            // and X value, and third-list origins give the upper Z bound.
            if (wallLimits.DoorFourthPointsList != null && wallLimits.DoorThirdPointsList != null)
            {
                foreach (VariablePoint.SecondaryPoints pone in wallLimits.DoorFourthPointsList)
                {
                    if (pone.Origin != null && pone.NewPoint != null)
                    {
                        foreach (VariablePoint.SecondaryPoints ptwo in wallLimits.DoorThirdPointsList)
                        {
                            if (ptwo.Origin != null && ptwo.NewPoint != null)
                            {
                                if (Compare.EQ(point.X, pone.Origin.X) && Compare.GE(point.Z, pone.Origin.Z) && Compare.LE(point.Z, ptwo.Origin.Z))
                                {
                                    double x = pone.NewPoint.X;
                                    if (Compare.LT(x, wallLimits.MinimumLenght))
                                    {
                                        x = wallLimits.MinimumLenght;
                                    }
                                    else if (Compare.GT(x, wallLimits.MaximumLength))
                                    {
                                        x = wallLimits.MaximumLength;
                                    }

                                    point.X = x;
                                }
                            }
                        }
                    }

                }
            }
        }


        /// <summary>
        /// Removes duplicate points and the points that lie in line with both of their neighbours.
        /// </summary>
        /// <param name="variablePointsList">An ArrayList with the contour points.</param>
        internal void SimplifyContour(ArrayList variablePointsList)
        {
            // Holds each point that occurs more than once, as decided by Point.Equals, listed once
            // only.
            ArrayList arrayList = new ArrayList();
            foreach (Point point in variablePointsList)
            {
                Point point2 = point;
                int num = variablePointsList.IndexOf(point2);
                int num2 = variablePointsList.LastIndexOf(point2);
                if (num != num2 && !arrayList.Contains(point2))
                {
                    arrayList.Add(point2);
                }
            }
            // Only the last occurrence of each repeated point is removed. A point listed twice
            // keeps one copy, and one listed three times keeps two.
            foreach (Point point3 in arrayList)
            {
                variablePointsList.RemoveAt(variablePointsList.LastIndexOf(point3));
            }
            // The first and last points are never removed, because the scan covers interior
            // indices only. The loop bound reads Count on every step, so it follows the shrinking
            // list.
            if (variablePointsList.Count > 3)
            {
                for (int i = 1; i < variablePointsList.Count - 1; i++)
                {
                    Point point4 = variablePointsList[i - 1] as Point;
                    Point point5 = variablePointsList[i] as Point;
                    Point point6 = variablePointsList[i + 1] as Point;
                    // Three consecutive points with the same X lie on one vertical line, so the
                    // middle one is dropped. For X values 0, 0, 0, 500, the second point goes and
                    // 0, 0, 500 remains.
                    if (Compare.EQ(point4.X, point5.X) && Compare.EQ(point5.X, point6.X))
                    {
                        // After a removal i still advances, so the point that shifted into index i
                        // is not tested as a middle point in this pass.
                        variablePointsList.Remove(point5);
                    }
                }
            }
            if (variablePointsList.Count > 3)
            {
                for (int j = 1; j < variablePointsList.Count - 1; j++)
                {
                    Point point7 = variablePointsList[j - 1] as Point;
                    Point point8 = variablePointsList[j] as Point;
                    Point point9 = variablePointsList[j + 1] as Point;
                    // The same check for horizontal runs, using Z, done as a separate pass after
                    // the vertical one.
                    if (Compare.EQ(point7.Z, point8.Z) && Compare.EQ(point8.Z, point9.Z))
                    {
                        variablePointsList.Remove(point8);
                    }
                }
            }
        }

        /// <summary>
        /// Builds a tile surface treatment on the front face of part, offset by the configured
        /// depth, and inserts it into the model. Returns the inserted object, or null when Insert
        /// reports failure.
        /// </summary>
        private SurfaceTreatment CreateSurfaceTreatment(Part part, Contour currentContour, Point st, Point end, bool cbs, double tHickness, bool belowOrAboveMainContourPlate, bool top)
        {
            SurfaceTreatment surfaceTreatment = null;
            bool flag = false;
            surfaceTreatment = new SurfaceTreatment
            {
                Father = part,
                Polygon = currentContour,
                Type = SurfaceTreatment.SurfaceTypeEnum.TILE_SURFACE,
                CutByFatherBooleans = cbs,
                Thickness = tHickness,
                Position =
                {
                    Depth = Position.DepthEnum.FRONT,
                    DepthOffset = structuresData.DepthOffset
                }
            };

            // With pattern origin option 0 the caller's start and end points set the pattern
            // direction. Otherwise the pattern starts at referencePoint at the height of st and
            // runs 100 units toward negative X.
            if (structuresData.PatternOriginPoint == 0)
            {
                surfaceTreatment.StartPoint = st;
                surfaceTreatment.EndPoint = end;
            }
            else
            {
                surfaceTreatment.StartPoint = new Point(referencePoint.X, referencePoint.Y, st.Z);
                surfaceTreatment.EndPoint = new Point(referencePoint.X - 100.0, referencePoint.Y, st.Z);
            }

            // top picks the upper or lower course's material, class and name.
            if (top)
            {
                surfaceTreatment.Material.MaterialString = structuresData.UpperMaterial;
                surfaceTreatment.Class = structuresData.UpperClass;
                surfaceTreatment.Name = structuresData.TopTypeSurfaceName;
            }
            else
            {
                surfaceTreatment.Material.MaterialString = structuresData.BottomMaterial;
                surfaceTreatment.Class = structuresData.BottomClass;
                surfaceTreatment.Name = structuresData.BotTypeSurfaceName;
            }
            flag = surfaceTreatment.Insert();

            if (flag)
            {
                return surfaceTreatment;
            }

            return null;
        }

        /// <summary>
        /// Computes the lengths of the partial bricks at both ends of a course.
        /// </summary>
        /// <param name="secondcontourgeodesic">The Contour of the course.</param>
        /// <param name="startPointUpDown">The Point where the brick pattern starts.</param>
        /// <param name="belowOrAboveMainContourPlate">True for the upper layer, false for the lower layer.</param>
        private void ComputeCourseParts(Contour secondcontourgeodesic, Point startPointUpDown, bool belowOrAboveMainContourPlate)
        {
            // Copies the ArrayList into a typed list so LINQ Max and Min can be used. An empty
            // contour makes Max throw InvalidOperationException.
            List<Point> points = new List<Point>();
            {
                foreach (Point item in secondcontourgeodesic.ContourPoints)
                {
                    points.Add(item);
                }
            }

            double MaxX = points.Max(p => p.X);
            double MinX = points.Min(p => p.X);
            // Upper-course sizes by default. The lower course uses BottomLength and MortarWidth2.
            double length = structuresData.UpperLength;
            double mortarWidth = structuresData.MortarWidth1;

            if (!belowOrAboveMainContourPlate)
            {
                length = structuresData.BottomLength;
                mortarWidth = structuresData.MortarWidth2;
            }

            double leftSmallBrickLength;
            double rightSmallBrickLength;
            double distance;

            // The pattern repeats every brick length plus one mortar joint. Each end piece is the
            // remainder of the distance from the pattern start to that contour end. The branches
            // differ in where the start lies relative to MinX and MaxX.
            if (Compare.LE(startPointUpDown.X, MinX))
            {
                // Start at or left of MinX. Example with length 210, mortar 10 (period 220), start
                // X 0, MinX 0 and MaxX 1000: 1000 % 220 = 120, minus 10 gives a left piece of 110.
                // The right side gives 0 % 220 = 0, so the right piece is 210 - 0 = 210.
                distance = MaxX - startPointUpDown.X;
                leftSmallBrickLength = distance % (length + mortarWidth);
                leftSmallBrickLength -= mortarWidth;
                distance = MinX - startPointUpDown.X;
                rightSmallBrickLength = distance % (length + mortarWidth);
                rightSmallBrickLength = length - rightSmallBrickLength;
            }
            else if (Compare.LT(startPointUpDown.X, MaxX))
            {
                // Start inside the span. With start 500 and the same sizes: (1000 - 500) % 220 =
                // 60, minus 10 gives 50 on the left. (500 - 0) % 220 gives 60 on the right.
                distance = MaxX - startPointUpDown.X;
                leftSmallBrickLength = distance % (length + mortarWidth);
                leftSmallBrickLength -= mortarWidth;
                distance = startPointUpDown.X - MinX;
                rightSmallBrickLength = distance % (length + mortarWidth);
            }
            else
            {
                // Start at or beyond MaxX. With start 1200: (1200 - 1000) % 220 = 200, so the left
                // piece is 210 - 200 = 10. The right piece is 1200 % 220 = 100.
                distance = startPointUpDown.X - MaxX;
                leftSmallBrickLength = distance % (length + mortarWidth);
                leftSmallBrickLength = length - leftSmallBrickLength;
                distance = startPointUpDown.X - MinX;
                rightSmallBrickLength = distance % (length + mortarWidth);
            }

            // Results are stored per course. A zero left remainder, within tolerance, means a
            // whole brick fits, so the full brick length is stored instead.
            if (belowOrAboveMainContourPlate)
            {
                structuresData.RightTopPart = rightSmallBrickLength;
                if (Compare.ZR(leftSmallBrickLength))
                {
                    structuresData.BrickPartLength1 = length;
                }
                else
                {
                    structuresData.BrickPartLength1 = leftSmallBrickLength;
                }
            }
            else
            {
                structuresData.RightBottPart = rightSmallBrickLength;
                if (Compare.ZR(leftSmallBrickLength))
                {
                    structuresData.BrickPartLength2 = length;
                }
                else
                {
                    structuresData.BrickPartLength2 = leftSmallBrickLength;
                }
            }

        }

        /// <summary>
        /// Sets the partial brick lengths or the pattern extents of each brick layer.
        /// </summary>
        /// <param name="ourObjects">The course layouts of the wall.</param>
        /// <param name="BricksOnAGlance">The brick layers to update.</param>
        private void AssignBricksToLayers(List<CourseLayout> ourObjects, List<BrickLayerData> BricksOnAGlance)
        {
            // Updates each layer object in place. A matching course layout must exist, because its
            // BrickType is read directly.
            foreach (BrickLayerData catalogObject in BricksOnAGlance)
            {
                BrickRowContext context = new BrickRowContext();
                context.LayerData = catalogObject;
                CourseLayout objectFromTekla = ourObjects.Find(context.MatchesLayer);
                // Brick types up to 3 get end-piece lengths from the layer's own extents, length
                // and mortar width, with the same full-brick rule for a zero left piece.
                if ((int)objectFromTekla.BrickType <= 3)
                {
                    double leftSmallBrickLength;
                    double rightSmallBrickLength;
                    CalculateBrickOffsets(context.LayerData.Maximum.X, context.LayerData.Minimum.X, context.LayerData.Length, context.LayerData.MortarWidth, out leftSmallBrickLength, out rightSmallBrickLength);
                    context.LayerData.RightSmallBrickLength = rightSmallBrickLength;
                    if (Compare.ZR(leftSmallBrickLength))
                    {
                        context.LayerData.LeftSmallBrickLength = context.LayerData.Length;
                    }
                    else
                    {
                        context.LayerData.LeftSmallBrickLength = leftSmallBrickLength;
                    }
                    continue;
                }
                // Other types instead get their X extents from referencePoint and endPoint. The
                // larger X becomes Maximum whichever point it belongs to.
                if (Compare.GE(referencePoint.X, endPoint.X))
                {
                    context.LayerData.Maximum.X = referencePoint.X;
                    context.LayerData.Minimum.X = endPoint.X;
                    continue;
                }
                context.LayerData.Maximum.X = endPoint.X;
                context.LayerData.Minimum.X = referencePoint.X;
            }
        }

        /// <summary>
        /// Narrows the contour's X span by the outer vertical mortar allowances: the left value is
        /// taken off the maximum X and the right value is added to the minimum X. It then sets end
        /// pieces for both courses from that span. The list must not be empty, because Max and Min
        /// throw on an empty sequence.
        /// </summary>
        private void ApplyOuterMortarOffsets(ArrayList firstcontourpoints)
        {
            List<Point> points = new List<Point>();
            {
                foreach (Point item in firstcontourpoints)
                {
                    points.Add(item);
                }
            }
            double maxLenght = points.Max(p => p.X) - structuresData.OutVerMALeft;
            double minLenght = points.Min(p => p.X) + structuresData.OutVerMARight;

            SetCourseParts(maxLenght, minLenght, true);
            SetCourseParts(maxLenght, minLenght, false);
        }

        /// <summary>
        /// Same storage rules as ComputeCourseParts, but the two end lengths come from
        /// CalculateBrickOffsets for the given span. up selects the upper course's sizes and
        /// fields, and false selects the lower course's.
        /// </summary>
        private void SetCourseParts(double maxLenght, double minLenght, bool up)
        {
            double length = structuresData.UpperLength;
            double mortarWidth = structuresData.MortarWidth1;

            if (!up)
            {
                length = structuresData.BottomLength;
                mortarWidth = structuresData.MortarWidth2;
            }
            double leftSmallBrickLength;
            double rightSmallBrickLength;
            CalculateBrickOffsets(maxLenght, minLenght, length, mortarWidth, out leftSmallBrickLength, out rightSmallBrickLength);

            bool belowOrAboveMainContourPlate = up;
            if (belowOrAboveMainContourPlate)
            {
                structuresData.RightTopPart = rightSmallBrickLength;
                // A zero left piece means a whole brick fits, so the full length is stored and the
                // method returns early.
                if (Compare.ZR(leftSmallBrickLength))
                {
                    structuresData.BrickPartLength1 = length;
                    return;
                }
                structuresData.BrickPartLength1 = leftSmallBrickLength;

            }
            else
            {
                structuresData.RightBottPart = rightSmallBrickLength;
                if (Compare.ZR(leftSmallBrickLength))
                {
                    structuresData.BrickPartLength2 = length;
                    return;
                }
                structuresData.BrickPartLength2 = leftSmallBrickLength;

            }

        }
    }
}
