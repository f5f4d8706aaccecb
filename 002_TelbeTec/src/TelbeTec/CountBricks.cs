/*
 * Counts the bricks in a wall's courses and writes the totals to the wall as sixteen integer user
 * properties. Construction does all the work: the constructor copies lists and settings from the
 * ModelPlugin, turns four corner combo-box selections into flags, then runs DrawCoursesInside. For
 * the upper surface, and optionally the lower one, CalculatePositionOfBricks builds reference
 * lines from the first-course bricks and counts every course segment that touches a surface
 * outline. It then classifies the end bricks at outline edges, gaps and openings as long or short,
 * applies corner adjustments and subtracts those classes from the total. All geometry is tested in
 * 2D through a ray-casting point-in-polygon test with tolerant comparisons.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model; // for detailing objects
using pelnovel;
namespace TelbeTec
{
    /// <summary>
    /// A single-use calculator: creating an instance immediately computes the counts and writes
    /// them to the given wall part, and nothing has to be called afterwards.
    /// </summary>
    public class CountBricks
    {
        /// <summary>
        /// The corner flags must be assigned before DrawCoursesInside runs, because CalcBricks
        /// reads them during that call. Moving the call above those assignments would make every
        /// corner count as unselected.
        /// </summary>
        public CountBricks(Part wall, StructuresData data, ModelPlugin actions)
        {
            this.wall = wall;
            this.data = data;
            this.plugin = actions;

            this.wallLimits = actions.wallLimits;
            this.listWithPointsXY = actions.FirstSurfaceTreatments;
            this.listWithPointsYZ = actions.SecondSurfaceTreatments;
            this.BrickListType1 = actions.BrickListType1;
            this.BrickListType2 = actions.BrickListType2;
            this.SecondBrickListType1 = actions.SecondBrickListType1;
            this.SecondBrickListType2 = actions.SecondBrickListType2;
            this.restrictedAreas = actions.Bricks;
            this.TypeDistance = actions.baseHeight;
            // Each corner flag is true only when its combo-box selection equals 1. The top pair is
            // used for the upper pass and the bottom pair for the lower pass.
            this.leftTopCorner = StructuresCombobox(data.LeftTopCoComBox);
            this.rightTopCorner = StructuresCombobox(data.RiTopCoComBox);
            this.leftBottomCorner = StructuresCombobox(data.LeftBotCoComBox);
            this.rightBottomCorner = StructuresCombobox(data.RiBotCoComBox);
            DrawCoursesInside(wall);
        }
        #region Variables
        private Part wall;
        private StructuresData data;
        private ModelPlugin plugin;
        private VariablePoint wallLimits;
        private System.Collections.ArrayList listWithPointsXY;
        private System.Collections.ArrayList listWithPointsYZ;
        private List<Beam> BrickListType1;
        private List<Beam> BrickListType2;
        private List<Beam> SecondBrickListType1;
        private List<Beam> SecondBrickListType2;
        private List<Beam> restrictedAreas;
        private double TypeDistance;


        /// <summary>
        /// Corner flags decide whether the first or last brick of each course gets corner handling
        /// in CalcBricks. When a flag is false, that side adds nothing to the corner counters.
        /// </summary>
        private bool leftTopCorner;
        private bool rightTopCorner;
        private bool leftBottomCorner;
        private bool rightBottomCorner;
        #endregion
        /// <summary>
        /// Convenience overload that treats points lying on the polygon border as outside.
        /// </summary>
        public bool IsPointInsidePolygon2D(Polygon polygon, Point testPoint)
        {
            return IsPointInsidePolygon2D(polygon, testPoint, false);
        }
        /// <summary>
        /// Uses even-odd ray casting in the XY plane only, so Z is ignored. For each edge that
        /// straddles the horizontal line through the test point, it computes where the edge crosses
        /// that line and toggles the result when the crossing lies left of the point. Example with
        /// the square (0,0),(10,0),(10,10),(0,10) and the point (5,5): the edges at x=0 and x=10
        /// straddle y=5, only x=0 is below 5, so there is one crossing and the point is inside.
        /// </summary>
        public bool IsPointInsidePolygon2D(Polygon polygon, Point testPoint, bool considerBorders)
        {
            bool flag = false;
            int index1;
            for (int num1 = 0; num1 < polygon.Points.Count; ++num1)
            {
                // Wraps to vertex 0 so that the closing edge from the last vertex back to the
                // first is also tested.
                index1 = num1 + 1;
                if (index1 == polygon.Points.Count)
                {
                    index1 = 0;
                }
                // The strict-lower and greater-or-equal pair counts a vertex lying exactly on the
                // ray once rather than twice. It also skips horizontal edges, which rules out the
                // division by zero on the next line.
                if (Compare.LT((polygon.Points[num1] as Point).Y, testPoint.Y) && Compare.GE((polygon.Points[index1] as Point).Y, testPoint.Y) || Compare.LT((polygon.Points[index1] as Point).Y, testPoint.Y) && Compare.GE((polygon.Points[num1] as Point).Y, testPoint.Y))
                {
                    if ((polygon.Points[num1] as Point).X + (testPoint.Y - (polygon.Points[num1] as Point).Y) / ((polygon.Points[index1] as Point).Y - (polygon.Points[num1] as Point).Y) * ((polygon.Points[index1] as Point).X - (polygon.Points[num1] as Point).X) < testPoint.X)
                    {
                        flag = !flag;
                    }
                }
            }
            // Ray casting gives an arbitrary answer for points on an edge. This pass forces border
            // points to inside when borders count, using a 0.01 tolerance. Example: (10,5) on the
            // square above casts as inside, and (0,5) casts as outside.
            if (considerBorders && !flag)
            {
                for (int index2 = 0; index2 < polygon.Points.Count; ++index2)
                {
                    if (Geo.IsPointInLineSegment2D(polygon.Points[index2] as Point, polygon.Points[(index2 + 1) % polygon.Points.Count] as Point, testPoint, 0.01))
                    {
                        flag = true;
                        break;
                    }
                }
            }
            // The opposite correction: with borders excluded, a point that cast as inside but lies
            // within 0.01 of an edge is reported as outside. Together with the previous pass,
            // border points get a consistent answer whatever the ray gave.
            if (!considerBorders && flag)
            {
                for (int index2 = 0; index2 < polygon.Points.Count; ++index2)
                {
                    if (Geo.IsPointInLineSegment2D(polygon.Points[index2] as Point, polygon.Points[(index2 + 1) % polygon.Points.Count] as Point, testPoint, 0.01))
                    {
                        flag = false;
                        break;
                    }
                }
            }
            return flag;
        }
        /// <summary>
        /// Runs at most two counting passes, one for the upper surfaces and one for the bottom
        /// surfaces, each filling eight counters. All sixteen properties are written afterwards
        /// regardless, so a skipped pass writes zeros and overwrites any earlier values on the
        /// wall.
        /// </summary>
        private void DrawCoursesInside(Part _part)
        {
            Solid solid = _part.GetSolid();
            int num1 = 0;
            int num2 = 0;
            int num3 = 0;
            int num4 = 0;
            int num5 = 0;
            int num6 = 0;
            int num7 = 0;
            int num8 = 0;
            int num9 = 0;
            int num10 = 0;
            int num11 = 0;
            int num12 = 0;
            int num13 = 0;
            int num14 = 0;
            int num15 = 0;
            int num16 = 0;
            // The upper pass needs the first calculation option set to 1 and a non-zero brick
            // type.
            if (this.data.CalcSurfCombo1 == 1 && this.data.BrickType1 != 0)
            {
                this.CalculatePositionOfBricks(ref _part, ref solid, true, this.plugin.UpperSurfacesWithHolesXY, this.plugin.UpperBricksLinesXY, this.data.BrickType1, this.data.UpperHeight, this.data.UpperLength, this.data.BrickPartLength1, this.data.MortarWidth1, this.data.MortarHeight1, ref num1, ref num2, ref num3, ref num4, ref num5, ref num6, ref num7, ref num8);
            }
            // The bottom pass additionally needs a positive TypeDistance in the data, so a zero or
            // negative value leaves all LOWER properties at 0.
            if (this.data.CalcSurfCombo2 == 1 && this.data.BrickType2 != 0 && Compare.GT(this.data.TypeDistance, 0.0))
            {
                this.CalculatePositionOfBricks(ref _part, ref solid, false, this.plugin.BottomSurfacesWithHolesXY, this.plugin.BottomBricksLinesXY, this.data.BrickType2, this.data.BottomHeight, this.data.BottomLength, this.data.BrickPartLength2, this.data.MortarWidth2, this.data.MortarHeight2, ref num9, ref num10, ref num11, ref num12, ref num13, ref num14, ref num15, ref num16);
            }
            this.SetUserProperty("UPPER_STEIN_NUMMER1", num1);
            this.SetUserProperty("UPPER_STEIN_NUMMER2", num2);
            this.SetUserProperty("UPPER_MOERTEL_NUMMER1", num3);
            this.SetUserProperty("UPPER_STEIN_LAENGE1", num4);
            this.SetUserProperty("UPPER_STEIN_LAENGE2", num5);
            this.SetUserProperty("UPPER_MOERTEL_LAENGE1", num6);
            this.SetUserProperty("UPPER_STEIN_KUERZUNG1", num7);
            this.SetUserProperty("UPPER_STEIN_KUERZUNG2", num8);
            this.SetUserProperty("LOWER_STEIN_NUMMER1", num9);
            this.SetUserProperty("LOWER_STEIN_NUMMER2", num10);
            this.SetUserProperty("LOWER_MOERTEL_NUMMER1", num11);
            this.SetUserProperty("LOWER_STEIN_LAENGE1", num12);
            this.SetUserProperty("LOWER_STEIN_LAENGE2", num13);
            this.SetUserProperty("LOWER_MOERTEL_LAENGE1", num14);
            this.SetUserProperty("LOWER_STEIN_KUERZUNG1", num15);
            this.SetUserProperty("LOWER_STEIN_KUERZUNG2", num16);
        }
        /// <summary>
        /// Works out the count for one surface set in stages. It first totals every qualifying
        /// segment (num1), then the end bricks at outline edges and gaps (num2 long, num3 short),
        /// then bricks beside openings (num4, num5), then corner bricks through CalcBricks. The
        /// final counts are these classes subtracted from the total. Brick types other than 1, 2
        /// and 3 return before any output is assigned, so the caller's outputs stay 0.
        /// </summary>
        private void CalculatePositionOfBricks(ref Part _part, ref Solid _solidin, bool UpperPart, List<List<Polygon>> MainSurface, List<List<LineSegment>> BricksLines, int BrickType, double Height, double Length, double BrickPartLength, double MortarWidth, double MortarHeight, ref int StoneNumber1, ref int StoneNumber2, ref int MoertelNumber1, ref int StoneLength1, ref int StoneLength2, ref int MoertelLength1, ref int StoneCut1, ref int StoneCut2)
        {
            List<LineSegment> BrickLines = new List<LineSegment>();
            // Reference lines for first-course bricks; every later counter skips segments matching
            // them, so the first course never appears in any count.
            this.GetFirstCourseBrickLines(UpperPart, Height, ref BrickLines);
            int num1 = 0;
            int num2 = 0;
            int num3 = 0;
            int num4 = 0;
            int num5 = 0;
            num1 = this.GetSameCourseWithBrick(ref MainSurface, ref BricksLines, ref BrickLines, Height);
            this.CalcShortNotCuttedBricks(ref MainSurface, ref BricksLines, ref BrickLines, BrickType, ref num2, ref num3, Length, MortarWidth);
            this.GetBricksWithInsideLines(ref MainSurface, UpperPart, ref BricksLines, ref BrickLines, BrickType, ref num4, ref num5, Length, MortarWidth);
            int num6 = 0;
            int num7 = 0;
            int num8 = 0;
            int num9 = 0;
            int num10 = 0;
            int num11 = 0;
            int num12 = 0;
            int num13 = 0;
            // Ref slots map as follows: num6/num8 take the left corner's long/short counts and
            // num7/num9 the right corner's, num10/num12 the end-stone counts and num11/num13 the
            // end-mortar counts. num4 is passed again, so type-1 corner bricks are added to the
            // opening count from the previous step.
            this.CalcBricks(MainSurface, BricksLines, BrickLines, BrickType, ref num6, ref num7, ref num4, ref num8, ref num9, ref num10, ref num11, ref num12, ref num13, Length, MortarWidth, UpperPart);
            if (BrickType == 1)
            {
                // Type 1 example: total 50, edge bricks 8, corner bricks 4 and opening bricks 6
                // give StoneCut1 4, MoertelNumber1 8 - 4 = 4, StoneNumber2 6 and StoneNumber1 50 -
                // 4 - 6 = 40. Corner bricks are subtracted from the edge class because the edge
                // scan counted them as well.
                StoneCut1 = num6 + num7;
                MoertelNumber1 = num2 - StoneCut1;
                StoneNumber2 = num4;
                StoneNumber1 = num1 - MoertelNumber1 - StoneNumber2;
            }
            else
            {
                if (BrickType != 2 && BrickType != 3)
                    return;
                // For types 2 and 3 the left/right corner splits are taken out of the long and
                // short edge classes. Opening, end-stone and end-mortar counts are pooled, and
                // StoneNumber1 keeps whatever remains of the total.
                StoneCut2 = num8 + num9;
                StoneCut1 = num6 + num7;
                MoertelLength1 = num5 + num11 + num13;
                StoneLength2 = num3 - StoneCut2;
                StoneLength1 = num2 - StoneCut1;
                StoneNumber2 = num4 + num10 + num12;
                StoneNumber1 = num1 - MoertelLength1 - StoneLength2 - StoneLength1 - StoneNumber2;
            }
        }
        /// <summary>
        /// Turns each first-course brick of the chosen list into a horizontal 2D segment spanning
        /// the solid's X range. The solid's minimum Z plus half the given height becomes the
        /// segment's Y, which places the line inside the course height rather than on its bottom
        /// face. The upper pass uses plugin.BrickListType1 and the lower pass BrickListType2.
        /// </summary>
        private void GetFirstCourseBrickLines(bool UpperPart, double MortarHeight, ref List<LineSegment> BrickLines)
        {
            bool flag = UpperPart;
            List<Beam> brickListType1 = (List<Beam>)null;
            if (flag)
                brickListType1 = this.plugin.BrickListType1;
            else if (!flag)
                brickListType1 = this.plugin.BrickListType2;
            for (int index = 0; index < brickListType1.Count; ++index)
            {
                Solid _solidin2 = (brickListType1[index] as Part).GetSolid();
                Point point1 = new Point(_solidin2.MinimumPoint.X, _solidin2.MinimumPoint.Z + MortarHeight / 2.0, 0.0);
                Point point2 = new Point(_solidin2.MaximumPoint.X, _solidin2.MinimumPoint.Z + MortarHeight / 2.0, 0.0);
                BrickLines.Add(new LineSegment(point1, point2));
            }
        }
        /// <summary>
        /// True only when neither endpoint is inside, with borders excluded. A segment that crosses
        /// the whole polygon with both ends outside also returns true.
        /// </summary>
        private bool LineSegmentIsOutsidePolygon(Polygon TestPolygon, LineSegment BrickSurfacePolygon)
        {
            return !this.IsPointInsidePolygon2D(TestPolygon, BrickSurfacePolygon.Point1) && !this.IsPointInsidePolygon2D(TestPolygon, BrickSurfacePolygon.Point2);
        }
        /// <summary>
        /// Both endpoints must pass. The result can still be true for a segment whose middle leaves
        /// a non-convex polygon.
        /// </summary>
        private bool LineSegmentIsInsidePolygon2D(Polygon TestPolygon, LineSegment BrickSurfacePolygon, bool considerBorders)
        {
            return this.IsPointInsidePolygon2D(TestPolygon, BrickSurfacePolygon.Point1, considerBorders) && this.IsPointInsidePolygon2D(TestPolygon, BrickSurfacePolygon.Point2, considerBorders);
        }
        /// <summary>
        /// Either endpoint passing is enough, which is how the counters decide that a brick at
        /// least partly overlaps a polygon.
        /// </summary>
        private bool LineSegmentHasPointInsidePolygon2D(Polygon TestPolygon, LineSegment BrickSurfacePolygon, bool considerBorders)
        {
            return this.IsPointInsidePolygon2D(TestPolygon, BrickSurfacePolygon.Point1, considerBorders) || this.IsPointInsidePolygon2D(TestPolygon, BrickSurfacePolygon.Point2, considerBorders);
        }
        /// <summary>
        /// Within each surface group, index 0 is the outer outline and the following polygons are
        /// openings. A segment is counted when an endpoint lies strictly inside the outline, it
        /// lies fully inside none of the openings (borders count as inside), and it does not match
        /// a first-course line. A segment that qualifies for several groups is counted once per
        /// group.
        /// </summary>
        private int GetSameCourseWithBrick(ref List<List<Polygon>> _MainSurface, ref List<List<LineSegment>> _BricksLines, ref List<LineSegment> BrickLines, double Length)
        {
            int num1 = 0;
            for (int index1 = 0; index1 < _MainSurface.Count; ++index1)
            {
                for (int index2 = 0; index2 < _BricksLines.Count; ++index2)
                {
                    for (int index3 = 0; index3 < _BricksLines[index2].Count; ++index3)
                    {
                        if (this.LineSegmentHasPointInsidePolygon2D(_MainSurface[index1][0], _BricksLines[index2][index3], false))
                        {
                            bool flag = false;
                            for (int index4 = 1; index4 < _MainSurface[index1].Count; ++index4)
                            {
                                if (this.LineSegmentIsInsidePolygon2D(_MainSurface[index1][index4], _BricksLines[index2][index3], true))
                                {
                                    flag = true;
                                    break;
                                }
                            }
                            if (!flag && !this.IsFirstCourseBrick(_BricksLines[index2][index3], ref BrickLines))
                                ++num1;
                        }
                    }
                }
            }
            return num1;
        }
        /// <summary>
        /// For each outline and course, the first and the last segments touching the outline are
        /// the bricks cut by the wall's edges. Each is classified by the length left inside: type 1
        /// always counts as long. Other types count as long only above (Length + MortarWidth) / 2;
        /// for example, Length 240 and MortarWidth 10 give a threshold of 125, so a 100-long piece
        /// counts as short.
        /// </summary>
        private void CalcShortNotCuttedBricks(ref List<List<Polygon>> _MainSurface, ref List<List<LineSegment>> _BricksLines, ref List<LineSegment> BrickLines, int BrickType, ref int LongBricks, ref int ShortBricks, double Length, double MortarWidth)
        {
            for (int index1 = 0; index1 < _MainSurface.Count; ++index1)
            {
                Polygon outline = _MainSurface[index1][0];
                for (int index2 = 0; index2 < _BricksLines.Count; ++index2)
                {
                    List<LineSegment> course = _BricksLines[index2];
                    int firstIndex = -1;
                    int lastIndex = -1;
                    for (int index3 = 0; index3 < course.Count; ++index3)
                    {
                        if (this.LineSegmentHasPointInsidePolygon2D(outline, course[index3], false))
                        {
                            if (!this.IsFirstCourseBrick(course[index3], ref BrickLines))
                            {
                                double num1 = this.GetPolygonPointCuttedLength(outline, course[index3], false, false, 0.0);
                                if (BrickType == 1 || Compare.GT(num1, (Length + MortarWidth) / 2.0))
                                    ++LongBricks;
                                else
                                    ++ShortBricks;
                            }
                            firstIndex = index3;
                            break;
                        }
                    }
                    // The backward scan stops before index 0, so a course whose only touching
                    // segment is at index 0 leaves lastIndex at -1 and the gap walk below is
                    // skipped.
                    for (int index4 = course.Count - 1; index4 > 0; --index4)
                    {
                        if (this.LineSegmentHasPointInsidePolygon2D(outline, course[index4], false))
                        {
                            if (!this.IsFirstCourseBrick(course[index4], ref BrickLines))
                            {
                                double num2 = this.GetPolygonPointCuttedLength(outline, course[index4], false, false, 0.0);
                                if (BrickType == 1 || Compare.GT(num2, (Length + MortarWidth) / 2.0))
                                    ++LongBricks;
                                else
                                    ++ShortBricks;
                            }
                            lastIndex = index4;
                            break;
                        }
                    }
                    // Between the two end bricks, a segment whose Point2 is not inside the
                    // outline, or that is entirely outside, marks a gap in the outline such as a
                    // notch. The bricks on both sides of the gap are classified as cut bricks.
                    if (firstIndex != -1 && lastIndex != -1)
                    {
                        for (int index5 = firstIndex; index5 < lastIndex; ++index5)
                        {
                            bool flag = !this.IsPointInsidePolygon2D(outline, course[index5].Point2, true) || this.LineSegmentIsOutsidePolygon(outline, course[index5]);
                            if (flag)
                            {
                                this.CountBricksAroundGap(index5, index2, outline, ref _BricksLines, ref BrickLines, BrickType, ref LongBricks, ref ShortBricks, Length, MortarWidth);
                                // Moves index5 to the first segment whose Point2 is strictly back
                                // inside, so one gap is counted only once. The loop's own
                                // increment then steps past that segment.
                                for (int index6 = index5; index6 < lastIndex; ++index6)
                                {
                                    if (this.IsPointInsidePolygon2D(outline, course[index6].Point2, false))
                                    {
                                        index5 = index6;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Reduces to checking whether the chosen length (b when borders count, otherwise a) is
        /// below half of WallLength minus Length. Example: WallLength 500, Length 100 and b 150
        /// give 500 - 100 - 150 = 250, which is greater than 200, so the result is true.
        /// </summary>
        private bool PartOfBrickIsCutted(double WallLength, double a, double b, double Length, bool considerBorders, Point pp)
        {
            if (considerBorders)
            {
                double MaximumDistanceOfWarringBricks = WallLength - Length - b;
                return Compare.GT(MaximumDistanceOfWarringBricks, (WallLength - Length) / 2.0);
            }
            double MaximumDistanceOfWarringBricks1 = WallLength - Length - a;
            return Compare.GT(MaximumDistanceOfWarringBricks1, (WallLength - Length) / 2.0);
        }
        /// <summary>
        /// For each opening (polygon index 1 onward) and each course, it finds the first segment
        /// that overlaps the opening and counts the bricks flanking it. Index 0 also serves as the
        /// not-found marker, so an opening that starts at a course's first segment is not
        /// processed.
        /// </summary>
        private void GetBricksWithInsideLines(ref List<List<Polygon>> _MainSurface, bool UpperPart, ref List<List<LineSegment>> _BricksLines, ref List<LineSegment> BrickLines, int BrickType, ref int LongBricks, ref int ShortBricks, double Length, double MortarWidth)
        {
            for (int index1 = 0; index1 < _MainSurface.Count; ++index1)
            {
                for (int index2 = 1; index2 < _MainSurface[index1].Count; ++index2)
                {
                    for (int index3 = 0; index3 < _BricksLines.Count; ++index3)
                    {
                        int num1 = 0;
                        for (int index4 = 0; index4 < _BricksLines[index3].Count; ++index4)
                        {
                            if (this.LineSegmentHasPointInsidePolygon2D(_MainSurface[index1][index2], _BricksLines[index3][index4], false) || this.LineSegmentIsInsidePolygon2D(_MainSurface[index1][index2], _BricksLines[index3][index4], true))
                            {
                                num1 = index4;
                                break;
                            }
                        }
                        if (num1 != 0)
                            this.CountBricksAroundOpening(num1, index3, _MainSurface[index1][index2], ref _BricksLines, ref BrickLines, BrickType, ref LongBricks, ref ShortBricks, Length, MortarWidth);
                    }
                }
            }
        }
        /// <summary>
        /// From the first overlapping segment, the forward scan looks for the brick that starts
        /// inside the opening and ends outside it, which is the brick cut by the opening's right
        /// side. Its length is measured with the long variant, meaning the part outside the
        /// opening. Both scans stop at a first-course brick, and a fully outside segment is counted
        /// as long and also ends the scan.
        /// </summary>
        private void CountBricksAroundOpening(int StartIndex, int CourseIndex, Polygon Opening, ref List<List<LineSegment>> _BricksLines, ref List<LineSegment> BrickLines, int BrickType, ref int LongBricks, ref int ShortBricks, double Length, double MortarWidth)
        {
            List<LineSegment> course = _BricksLines[CourseIndex];
            for (int index1 = StartIndex; index1 < course.Count; ++index1)
            {
                bool firstInside = this.IsPointInsidePolygon2D(Opening, course[index1].Point1, true);
                bool secondInside = this.IsPointInsidePolygon2D(Opening, course[index1].Point2, true);
                if (firstInside && !secondInside)
                {
                    if (!this.IsFirstCourseBrick(course[index1], ref BrickLines))
                    {
                        double num1 = this.GetPolygonPointCuttedLength(Opening, course[index1], true, false, 0.0);
                        if (BrickType == 1 || Compare.GT(num1, (Length + MortarWidth) / 2.0))
                            ++LongBricks;
                        else
                            ++ShortBricks;
                    }
                    break;
                }
                if (this.IsFirstCourseBrick(course[index1], ref BrickLines))
                    break;
                if (!firstInside && !secondInside)
                {
                    ++LongBricks;
                    break;
                }
            }
            // The backward mirror scan looks for a segment that ends inside the opening but starts
            // outside it, which is the brick cut by the opening's left side. It uses the same stop
            // rules and goes down to index 0.
            for (int index2 = StartIndex; index2 >= 0; --index2)
            {
                bool firstInside = this.IsPointInsidePolygon2D(Opening, course[index2].Point1, true);
                bool secondInside = this.IsPointInsidePolygon2D(Opening, course[index2].Point2, true);
                if (!firstInside && secondInside)
                {
                    if (!this.IsFirstCourseBrick(course[index2], ref BrickLines))
                    {
                        double num2 = this.GetPolygonPointCuttedLength(Opening, course[index2], true, false, 0.0);
                        if (BrickType == 1 || Compare.GT(num2, (Length + MortarWidth) / 2.0))
                            ++LongBricks;
                        else
                            ++ShortBricks;
                    }
                    return;
                }
                if (this.IsFirstCourseBrick(course[index2], ref BrickLines))
                    return;
                if (!firstInside && !secondInside)
                {
                    ++LongBricks;
                    return;
                }
            }
        }
        /// <summary>
        /// Classifies the two bricks that border a gap in the outline. Forward, the first segment
        /// whose Point2 is strictly inside is the brick re-entering the wall. Backward, the first
        /// segment whose Point1 is inside is the brick leaving it. Each is classified by its inside
        /// length against the half-brick threshold.
        /// </summary>
        private void CountBricksAroundGap(int StartIndex, int CourseIndex, Polygon Outline, ref List<List<LineSegment>> _BricksLines, ref List<LineSegment> BrickLines, int BrickType, ref int LongBricks, ref int ShortBricks, double Length, double MortarWidth)
        {
            List<LineSegment> course = _BricksLines[CourseIndex];
            for (int index1 = StartIndex; index1 < course.Count; ++index1)
            {
                if (this.IsPointInsidePolygon2D(Outline, course[index1].Point2, false))
                {
                    if (!this.IsFirstCourseBrick(course[index1], ref BrickLines))
                    {
                        double num1 = this.GetPolygonPointCuttedLength(Outline, course[index1], false, false, 0.0);
                        if (BrickType == 1 || Compare.GT(num1, (Length + MortarWidth) / 2.0))
                            ++LongBricks;
                        else
                            ++ShortBricks;
                    }
                    break;
                }
            }
            // The backward scan stops before index 0, and it does not run at all when StartIndex
            // is 0.
            for (int index2 = StartIndex; index2 != 0; --index2)
            {
                if (this.IsPointInsidePolygon2D(Outline, course[index2].Point1, false))
                {
                    if (!this.IsFirstCourseBrick(course[index2], ref BrickLines))
                    {
                        double num2 = this.GetPolygonPointCuttedLength(Outline, course[index2], false, false, 0.0);
                        if (BrickType == 1 || Compare.GT(num2, (Length + MortarWidth) / 2.0))
                            ++LongBricks;
                        else
                            ++ShortBricks;
                    }
                    return;
                }
            }
        }
        /// <summary>
        /// At the call site, the MortarHeight and OneBrickHeight parameters receive the brick
        /// length and the mortar width. The comparison value (MortarHeight + OneBrickHeight) / 2
        /// therefore equals the (Length + MortarWidth) / 2 threshold used by the other counters.
        /// Only the first and last segment of each non-empty course are considered, once per
        /// surface group.
        /// </summary>
        private void CalcBricks(List<List<Polygon>> _MainSurface, List<List<LineSegment>> _BricksLines, List<LineSegment> BrickLines, int BrickType, ref int StoneNumber, ref int StoneNumber_, ref int StoneLength, ref int MoertelNumber, ref int MoertelNumber_, ref int EndStone, ref int EndMoertel, ref int EndStone_, ref int EndMoertel_, double MortarHeight, double OneBrickHeight, bool UpperPart)
        {
            // Chooses the top corner flags for the upper pass and the bottom flags for the lower
            // pass.
            bool flag = UpperPart;
            bool leftCorner = this.leftTopCorner;
            if (flag)
            {
                leftCorner = this.leftTopCorner;
            }
            else if (!flag)
            {
                leftCorner = this.leftBottomCorner;
            }
            bool rightCorner = this.rightTopCorner;
            if (flag)
            {
                rightCorner = this.rightTopCorner;
            }
            else if (!flag)
            {
                rightCorner = this.rightBottomCorner;
            }
            for (int index1 = 0; index1 < _MainSurface.Count; ++index1)
            {
                for (int index2 = 0; index2 < _BricksLines.Count; ++index2)
                {
                    if (_BricksLines[index2].Count > 0)
                    {
                        LineSegment lineSegment1 = _BricksLines[index2][0];
                        LineSegment lineSegment2 = _BricksLines[index2][_BricksLines[index2].Count - 1];
                        // For type 1, each selected corner adds one to its side's stone count and
                        // one to the shared StoneLength counter, with no length check.
                        if (BrickType == 1)
                        {
                            this.BrickHasToBeNotSucessing(_MainSurface[index1][0], lineSegment1, BrickLines, leftCorner, ref StoneNumber, ref StoneLength);
                            this.BrickHasToBeNotSucessing(_MainSurface[index1][0], lineSegment2, BrickLines, rightCorner, ref StoneNumber_, ref StoneLength);
                        }
                        else
                        {
                            // Alternates the test per course parity. Type 2 uses the first-part
                            // length (a) on even courses, and type 3 does so on odd courses; all
                            // other courses use the second length (b). This follows a bond whose
                            // end bricks change from course to course.
                            bool considerBorders = true;
                            if (index2 % 2 == 0 && BrickType == 2 || index2 % 2 == 1 && BrickType == 3)
                                considerBorders = false;
                            bool PartOfBrickIsCuts;
                            bool PartOfBrickIsCutted;
                            if (UpperPart)
                            {
                                // Each corner has its own total length and part lengths in the
                                // data. The left side passes its lengths in the order first then
                                // second, while the right side passes second then first, so the
                                // same parity selects mirrored values.
                                PartOfBrickIsCuts = this.PartOfBrickIsCutted(data.CoTopLTotLen, data.CoTopLFirBrPaLen, data.CoTopLSeBrickLen, OneBrickHeight, considerBorders, lineSegment1.Point1);
                                PartOfBrickIsCutted = this.PartOfBrickIsCutted(data.CoTopRTotalLen, data.CoTopRSecBriLen, data.CoTopRFiBrPartLen, OneBrickHeight, considerBorders, lineSegment2.Point2);
                            }
                            else
                            {
                                PartOfBrickIsCuts = this.PartOfBrickIsCutted(data.CoBotLTotLen, data.CoBotLFirBrPaLen, data.CoBotLSeBrickLen, OneBrickHeight, considerBorders, lineSegment1.Point1);
                                PartOfBrickIsCutted = this.PartOfBrickIsCutted(data.CoBotRTotalLen, data.CoBotRSecBriLen, data.CoBotRFiBrPartLen, OneBrickHeight, considerBorders, lineSegment2.Point2);
                            }
                            // The shorten option trims each end of the segment by the width
                            // argument plus 0.1 before measuring. As a result, the measured piece
                            // excludes the corner joint.
                            double LongEdgeOfPolygon = this.GetPolygonPointCuttedLength(_MainSurface[index1][0], lineSegment1, false, true, OneBrickHeight);
                            double ShortEdgeOfPolygon = this.GetPolygonPointCuttedLength(_MainSurface[index1][0], lineSegment2, false, true, OneBrickHeight);
                            this.BrickLineHasToBeNotSucessing(_MainSurface[index1][0], lineSegment1, BrickLines, leftCorner, LongEdgeOfPolygon, (MortarHeight + OneBrickHeight) / 2.0, ref StoneNumber, ref MoertelNumber, PartOfBrickIsCuts, ref EndStone, ref EndMoertel);
                            this.BrickLineHasToBeNotSucessing(_MainSurface[index1][0], lineSegment2, BrickLines, rightCorner, ShortEdgeOfPolygon, (MortarHeight + OneBrickHeight) / 2.0, ref StoneNumber_, ref MoertelNumber_, PartOfBrickIsCutted, ref EndStone_, ref EndMoertel_);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Counts a corner brick when it overlaps the outline (borders included), the corner is
        /// selected and the segment is not a first-course brick. Both counters are raised together.
        /// </summary>
        private void BrickHasToBeNotSucessing(Polygon _p, LineSegment BrickSurfacePolygon, List<LineSegment> BrickLines, bool DrawDifferentFirstBrick, ref int StoneNumber, ref int MoertelNumber)
        {
            if (this.LineSegmentHasPointInsidePolygon2D(_p, BrickSurfacePolygon, true) && DrawDifferentFirstBrick && !this.IsFirstCourseBrick(BrickSurfacePolygon, ref BrickLines))
            {
                ++StoneNumber;
                ++MoertelNumber;
            }
        }
        /// <summary>
        /// Applies the same three conditions as the type-1 variant. A corner brick then goes to the
        /// long or the short counter by comparing its cut length with the half-brick threshold.
        /// Independently, it goes to the end-stone or end-mortar counter depending on the
        /// PartOfBrickIsCutted result.
        /// </summary>
        private void BrickLineHasToBeNotSucessing(Polygon _p, LineSegment BrickSurfacePolygon, List<LineSegment> BrickLines, bool DrawDifferentFirstBrick, double CuttedLength, double HalfPossibleHeight, ref int StoneNumber, ref int MoertelNumber, bool PartOfBrickIsCutted, ref int EndStone, ref int EndMoertel)
        {
            if (!this.LineSegmentHasPointInsidePolygon2D(_p, BrickSurfacePolygon, true))
                return;
            if (!DrawDifferentFirstBrick)
                return;
            if (this.IsFirstCourseBrick(BrickSurfacePolygon, ref BrickLines))
                return;
            if (Compare.GT(CuttedLength, HalfPossibleHeight))
                ++StoneNumber;
            else
                ++MoertelNumber;
            if (PartOfBrickIsCutted)
                ++EndStone;
            else
                ++EndMoertel;
        }
        /// <summary>
        /// Measures how much of a brick segment lies inside a polygon along X. Each polygon edge is
        /// tried in order, and the first edge whose vertical plane the segment crosses is used.
        /// Example: a segment from X 0 to 240 crossing an edge at X 100, with Point1 inside, gives
        /// 100, or 240 - 100 = 140 when the long variant is requested.
        /// </summary>
        private double GetPolygonPointCuttedLength(Polygon _p, LineSegment BrickSurfacePolygon, bool ReturnLongCutesBricks, bool ShortenBrickLine, double length = 0.0)
        {
            double _len = 0.0;
            // Works on a copy so that shortening the ends does not move the caller's segment.
            LineSegment lineSegment = new LineSegment(new Point(BrickSurfacePolygon.Point1), new Point(BrickSurfacePolygon.Point2));
            if (ShortenBrickLine)
            {
                lineSegment.Point1.X += length + 0.1;
                lineSegment.Point2.X -= length + 0.1;
            }
            for (int index = 0; index < _p.Points.Count; ++index)
            {
                // Each edge is extended along Z into a plane, since a line segment needs a plane
                // to intersect and not a line.
                Point point2 = new Point((_p.Points[index] as Point).X, (_p.Points[index] as Point).Y, 0.0);
                Point point3 = new Point((_p.Points[(index + 1) % _p.Points.Count] as Point).X, (_p.Points[(index + 1) % _p.Points.Count] as Point).Y, 0.0);
                // The plane is not limited to the edge's length, so a hit can come from the edge's
                // extension. Only the first hit in vertex order is used.
                Point point4 = Intersection.LineSegmentToPlane(lineSegment, new GeometricPlane(point2, new Vector(point3 - point2), new Vector(0.0, 0.0, 1.0)));
                if (point4 != null)
                {
                    Point point5 = new Point();
                    // The inside endpoint is chosen from the original, unshortened segment. When
                    // both endpoints are inside, the one farther from the hit in X is used. When
                    // neither is inside, Point2 is used.
                    if (this.IsPointInsidePolygon2D(_p, new Point(BrickSurfacePolygon.Point1.X, BrickSurfacePolygon.Point1.Y)) && this.IsPointInsidePolygon2D(_p, new Point(BrickSurfacePolygon.Point2.X, BrickSurfacePolygon.Point2.Y)))
                    {
                        double num3 = Math.Abs(point4.X - BrickSurfacePolygon.Point1.X);
                        double num4 = Math.Abs(point4.X - BrickSurfacePolygon.Point2.X);
                        if (num4 > num3)
                            point5 = new Point(BrickSurfacePolygon.Point2);
                        else
                            point5 = new Point(BrickSurfacePolygon.Point1);
                    }
                    else if (this.IsPointInsidePolygon2D(_p, new Point(BrickSurfacePolygon.Point1.X, BrickSurfacePolygon.Point1.Y)))
                        point5 = new Point(BrickSurfacePolygon.Point1);
                    else
                        point5 = new Point(BrickSurfacePolygon.Point2);
                    if (ReturnLongCutesBricks)
                        _len = BrickSurfacePolygon.Length() - Math.Abs(point4.X - point5.X);
                    else
                        _len = Math.Abs(point4.X - point5.X);
                    break;
                }
            }
            // When no plane was hit, or the hit coincides with the reference endpoint, the brick
            // counts as uncut: its full X extent is returned.
            if (Compare.EQ(_len, 0.0))
                _len = Math.Abs(BrickSurfacePolygon.Point2.X - BrickSurfacePolygon.Point1.X);
            return _len;
        }
        /// <summary>
        /// Two segments match when either one contains both endpoints of the other in 2D. A
        /// first-course line therefore matches a brick segment that covers it or lies within it,
        /// not merely one that partly overlaps it.
        /// </summary>
        private bool IsFirstCourseBrick(LineSegment _BrickSegment, ref List<LineSegment> BrickLines)
        {
            bool flag1 = false;
            for (int index = 0; index < BrickLines.Count; ++index)
            {
                if (Geo.IsPointInLineSegment2D(_BrickSegment.Point1, _BrickSegment.Point2, BrickLines[index].Point1) && Geo.IsPointInLineSegment2D(_BrickSegment.Point1, _BrickSegment.Point2, BrickLines[index].Point2))
                {
                    flag1 = true;
                    break;
                }
                if (Geo.IsPointInLineSegment2D(BrickLines[index].Point1, BrickLines[index].Point2, _BrickSegment.Point1) && Geo.IsPointInLineSegment2D(BrickLines[index].Point1, BrickLines[index].Point2, _BrickSegment.Point2))
                {
                    flag1 = true;
                    break;
                }
            }
            return flag1;
        }
        /// <summary>
        /// The loop body runs at most once because of the break, so this returns true exactly when
        /// the selection is 1.
        /// </summary>
        private bool StructuresCombobox(int SelectedItem)
        {
            bool flag = false;
            while (SelectedItem == 1)
            {
                flag = true;
                break;
            }
            return flag;
        }
        /// <summary>
        /// Writes an integer user-defined attribute to the wall passed to the constructor, not to
        /// the part argument of the counting methods.
        /// </summary>
        private void SetUserProperty(string name, int value)
        {
            this.wall.SetUserProperty(name, value);
        }



    }
}
