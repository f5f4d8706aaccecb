/*
 * Finds placement points for secondary members on a wall from its outline: points where the
 * outline steps in from the bounding box, and the corners of rectangular notches that rise from a
 * horizontal edge, which the code treats as doors. The constructor does all the work.
 * FindPlanePoints parses the per-notch offset lists and the inset limits from StructuresData,
 * SortPoints rotates the outline to begin at its highest point, and ChooseWallPoints picks
 * candidates and fills the SecondaryPoints fields and door lists. Notch recognition rests on one
 * five-edge shape test (left, up, left, down, left), run over copies of the outline laid end to
 * end so that indexes near either end wrap without modulo arithmetic. Results are only read
 * afterwards, through the properties.
 */
namespace TelbeTec
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using Tekla.Structures.Geometry3d;
    using Tekla.Structures.Model;

    /// <summary>
    /// Each SecondaryPoints value pairs an Origin on the outline with a NewPoint moved by a
    /// configured offset. Origin and NewPoint stay null when their case was rejected or never
    /// reached.
    /// </summary>
    public class VariablePoint
    {
        /// <summary>
        /// Results for the four outline steps: the largest X below the solid's maximum X, the
        /// smallest X above its minimum, and the nearest Z below the top and above the bottom. Each
        /// is filled near the end of ChooseWallPoints, or cleared to null points when its candidate
        /// is rejected.
        /// </summary>
        private SecondaryPoints secondMaximumLengthStruct = default(SecondaryPoints);
        private SecondaryPoints secondMinimumLenghtStruct = default(SecondaryPoints);
        private SecondaryPoints secondMaximumHeightStruct = default(SecondaryPoints);
        private SecondaryPoints secondMinimumHeightStruct = default(SecondaryPoints);
        /// <summary>
        /// Corners of the single notch reached from the bottom-step candidate. FindDoorPoints fills
        /// them in outline order: the point before the start, the start, and the two points after
        /// it.
        /// </summary>
        private SecondaryPoints doorPointFirstStruct = default(SecondaryPoints);
        private SecondaryPoints doorPointSecondStruct = default(SecondaryPoints);
        private SecondaryPoints doorPointThirdStruct = default(SecondaryPoints);
        private SecondaryPoints doorPointFourthStruct = default(SecondaryPoints);
        /// <summary>
        /// Notches found by FindFourPointsOnTheLeft, converted by CalculateDoorPointsCoordinates.
        /// Each list receives the matching corner of each notch, in the order the notches were
        /// found, and is only appended to.
        /// </summary>
        private ArrayList doorFirstPointsList = new ArrayList();
        private ArrayList doorSecondPointsList = new ArrayList();
        private ArrayList doorThirdPointsList = new ArrayList();
        private ArrayList doorFourthPointsList = new ArrayList();
        private SecondaryPoints windowPointLeftTopStruct = default(SecondaryPoints);
        private SecondaryPoints windowPointLeftBottomStruct = default(SecondaryPoints);
        private SecondaryPoints windowPointRightTopStruct = default(SecondaryPoints);
        private SecondaryPoints windowPointRightBottomStruct = default(SecondaryPoints);

        /// <summary>
        /// Bounding-box limits moved inward by the configured margins in FindPlanePoints.
        /// </summary>
        private double maximumLength;
        private double minimumLenght;
        private double maximumHeight;
        private double minimumHeight;
        private StructuresData data;
        private Part wall;
        /// <summary>
        /// Outline points in the caller's order; SortPoints only rotates this order and does not
        /// re-sort by position.
        /// </summary>
        private ArrayList notSortedPoints;
        /// <summary>
        /// Per-notch offsets parsed from StructuresData strings. splitPointsVertical is added to X
        /// of a notch's first two corners, splitPointsLeft is subtracted from X of the last two,
        /// and splitPointsBottom is added to Z of the middle two. In the shape test the first two
        /// corners share the larger X.
        /// </summary>
        private List<double> splitPointsVertical = new List<double>();
        private List<double> splitPointsLeft = new List<double>();
        private List<double> splitPointsBottom = new List<double>();


        /// <summary>
        /// Everything is computed in the constructor, so each wall outline needs a new instance.
        /// </summary>
        public VariablePoint(Part wall, StructuresData data, ArrayList notSortedPoints, ArrayList intersectPoints)
        {
            // With a null data or wall the instance keeps its defaults: zero limits,
            // SecondaryPoints with null points, and empty door lists.
            if (data == null || wall == null)
            {
                return;
            }

            this.data = data;
            this.wall = wall;
            this.notSortedPoints = notSortedPoints;

            if (this.data != null)
            {
                this.FindPlanePoints(wall);
            }
        }

        ////*************************Properties************************

        public double MaximumLength
        {
            // Set in FindPlanePoints during construction; the setter only overwrites the stored
            // value.
            get
            {
                return this.maximumLength;
            }

            set
            {
                this.maximumLength = value;
            }
        }

        public double MinimumLenght
        {
            get
            {
                return this.minimumLenght;
            }

            set
            {
                this.minimumLenght = value;
            }
        }

        public double MaximumHeight
        {
            get
            {
                return this.maximumHeight;
            }

            set
            {
                this.maximumHeight = value;
            }
        }

        public double MinimumHeight
        {
            get
            {
                return this.minimumHeight;
            }

            set
            {
                this.minimumHeight = value;
            }
        }

        public SecondaryPoints SecondMaximumLengthStruct
        {
            // SecondaryPoints is a struct, so this getter returns a copy; to change a member, a
            // caller must set the whole value back.
            get
            {
                return this.secondMaximumLengthStruct;
            }

            set
            {
                this.secondMaximumLengthStruct = value;
            }
        }

        public SecondaryPoints SecondMinimumLenghtStruct
        {
            get
            {
                return this.secondMinimumLenghtStruct;
            }

            set
            {
                this.secondMinimumLenghtStruct = value;
            }
        }

        public SecondaryPoints SecondMaximumHeightStruct
        {
            get
            {
                return this.secondMaximumHeightStruct;
            }

            set
            {
                this.secondMaximumHeightStruct = value;
            }
        }

        public SecondaryPoints SecondMinimumHeightStruct
        {
            get
            {
                return this.secondMinimumHeightStruct;
            }

            set
            {
                this.secondMinimumHeightStruct = value;
            }
        }

        public SecondaryPoints DoorPointFirstStruct
        {
            get
            {
                return this.doorPointFirstStruct;
            }

            set
            {
                this.doorPointFirstStruct = value;
            }
        }

        public SecondaryPoints DoorPointSecondStruct
        {
            get
            {
                return this.doorPointSecondStruct;
            }

            set
            {
                this.doorPointSecondStruct = value;
            }
        }

        public SecondaryPoints DoorPointThirdStruct
        {
            get
            {
                return this.doorPointThirdStruct;
            }

            set
            {
                this.doorPointThirdStruct = value;
            }
        }

        public SecondaryPoints DoorPointFourthStruct
        {
            get
            {
                return this.doorPointFourthStruct;
            }

            set
            {
                this.doorPointFourthStruct = value;
            }
        }

        public ArrayList DoorFirstPointsList
        {
            // The list instance itself is returned, so callers share the object that
            // CalculateDoorPointsCoordinates appended to.
            get
            {
                return this.doorFirstPointsList;
            }

            set
            {
                this.doorFirstPointsList = value;
            }
        }

        public ArrayList DoorSecondPointsList
        {
            get
            {
                return this.doorSecondPointsList;
            }

            set
            {
                this.doorSecondPointsList = value;
            }
        }

        public ArrayList DoorThirdPointsList
        {
            get
            {
                return this.doorThirdPointsList;
            }

            set
            {
                this.doorThirdPointsList = value;
            }
        }

        public ArrayList DoorFourthPointsList
        {
            get
            {
                return this.doorFourthPointsList;
            }

            set
            {
                this.doorFourthPointsList = value;
            }
        }

        public SecondaryPoints WindowPointLeftTopStruct
        {
            get
            {
                return this.windowPointLeftTopStruct;
            }

            set
            {
                this.windowPointLeftTopStruct = value;
            }
        }

        public SecondaryPoints WindowPointLeftBottomStruct
        {
            get
            {
                return this.windowPointLeftBottomStruct;
            }

            set
            {
                this.windowPointLeftBottomStruct = value;
            }
        }

        public SecondaryPoints WindowPointRightTopStruct
        {
            get
            {
                return this.windowPointRightTopStruct;
            }

            set
            {
                this.windowPointRightTopStruct = value;
            }
        }

        public SecondaryPoints WindowPointRightBottomStruct
        {
            get
            {
                return this.windowPointRightBottomStruct;
            }

            set
            {
                this.windowPointRightBottomStruct = value;
            }
        }

        ////***********************Methods*****************************

        private void FindPlanePoints(Part a)
        {
            // Each string becomes a list of per-notch offsets; a notch reads entry index + 1
            // through ModelPlugin.GetListItemOrLast.
            this.splitPointsVertical = ModelPlugin.ParseOpeningList(this.data.DoorBottLeftString);
            this.splitPointsLeft = ModelPlugin.ParseOpeningList(this.data.DoorBottRightString);
            this.splitPointsBottom = ModelPlugin.ParseOpeningList(this.data.DoorTopString);

            Solid y = a.GetSolid();
            // Inset limits from the bounding box. With X from 0 to 6000 and OutVerMALeft 100,
            // maximumLength is 5900; OutVerMARight is added to the minimum X, and the top and
            // bottom margins work the same way on Z.
            this.maximumLength = y.MaximumPoint.X - this.data.OutVerMALeft;
            this.minimumLenght = y.MinimumPoint.X + this.data.OutVerMARight;
            this.maximumHeight = y.MaximumPoint.Z - this.data.OutHorMTTop;
            this.minimumHeight = y.MinimumPoint.Z + this.data.OutHorMTBottom;

            // The sorted outline starts at the highest point, ties going to the greatest X, and
            // keeps the caller's winding.
            ArrayList arrayList = this.SortPoints(this.notSortedPoints, a);

            this.ChooseWallPoints(arrayList, a);
        }

        private void ChooseWallPoints(ArrayList sortedPoints, Part wall)
        {
            // From here on only the solid's bounding corners and its line intersections are used.
            Solid solid = wall.GetSolid();

            // Each candidate starts at the opposite bounding corner, so the first outline point
            // inside the range replaces it. A candidate still at its start value is later treated
            // as not found.
            Point maximumLenghtPoint = solid.MinimumPoint;
            Point minimumLengthPoint = solid.MaximumPoint;
            Point maximumHeightPoint = solid.MinimumPoint;
            Point minimumHeightPoint = solid.MaximumPoint;

            // isLeft and isBottom record whether the top and bottom edges run straight from corner
            // to corner; either one discards the height candidate on that side.
            bool isLeft = false;
            bool isBottom = false;
            int leftPointIndex = -1;
            int bottomPointIndex = -1;

            // The indexes of the outline points at the solid's maximum and minimum corners in X
            // and Z are found first, so the corner checks below see them.
            foreach (Point point in sortedPoints)
            {
                if (this.AreTwoPointsOnTheSameXOrZ(point, solid.MaximumPoint))
                {
                    leftPointIndex = sortedPoints.IndexOf(point);
                }

                if (this.AreTwoPointsOnTheSameXOrZ(point, solid.MinimumPoint))
                {
                    bottomPointIndex = sortedPoints.IndexOf(point);
                }
            }

            // isLeft is true when the outline point at the top-right corner (maximum X and Z) has
            // the top-left corner as a neighbour, so the top edge has no step. isBottom checks the
            // bottom-left point against the bottom-right corner in the same way.
            isLeft = this.IsLeftPointSet(sortedPoints, solid, isLeft, leftPointIndex);
            isBottom = this.IsBottomPointSet(sortedPoints, solid, isBottom, bottomPointIndex);

            // Only an outline with a stepped bottom is searched for a rising notch. Its four
            // corners are kept so that they cannot become the minimum-length candidate below.
            ArrayList verticalIntersctions = null;
            if (!isBottom)
            {
                verticalIntersctions = this.GetVerticalWallIntersections(sortedPoints);
            }

            ArrayList verticalTopIntersections;
            ArrayList verticalBottIntersections;
            foreach (Point point in sortedPoints)
            {
                // Highest point strictly below the top. With a top at 3000 and outline points at
                // 3000, 2400 and 1200, the candidate becomes the 2400 point if its probe passes;
                // later points of equal Z do not replace it because the test is strict.
                if (pelnovel.Compare.GT(point.Z, maximumHeightPoint.Z) && pelnovel.Compare.GT(solid.MaximumPoint.Z, point.Z))
                {
                    // The probe runs straight up from the point to 1 past the top, and the point
                    // is taken only when the solid returns an odd number of hits along it.
                    verticalTopIntersections = solid.Intersect(point, new Point(point.X, point.Y, solid.MaximumPoint.Z + 1));
                    if (verticalTopIntersections.Count % 2 == 1)
                    {
                        this.AssignZ(point, ref maximumHeightPoint);
                    }
                }

                // Mirror of the top case: the lowest point strictly above the bottom, probed
                // straight down to 1 below the bottom.
                if (pelnovel.Compare.LT(point.Z, minimumHeightPoint.Z) && pelnovel.Compare.LT(solid.MinimumPoint.Z, point.Z))
                {
                    verticalBottIntersections = solid.Intersect(point, new Point(point.X, point.Y, solid.MinimumPoint.Z - 1));
                    if (verticalBottIntersections.Count % 2 == 1)
                    {
                        this.AssignZ(point, ref minimumHeightPoint);
                    }
                }

                // Largest X strictly below the maximum X, with no probe. AssignZ copies the
                // coordinates onto the candidate object rather than storing the outline point
                // itself.
                if (pelnovel.Compare.GT(point.X, maximumLenghtPoint.X) && pelnovel.Compare.GT(solid.MaximumPoint.X, point.X))
                {
                    this.AssignZ(point, ref maximumLenghtPoint);
                }

                // Smallest X strictly above the minimum X. When a rising notch was found its four
                // corners are skipped, matched through ArrayList.Contains; with no notch, every
                // point is eligible.
                if (pelnovel.Compare.LT(point.X, minimumLengthPoint.X) && pelnovel.Compare.LT(solid.MinimumPoint.X, point.X))
                {
                    if (verticalIntersctions != null)
                    {
                        if (!verticalIntersctions.Contains(point))
                        {
                            this.AssignZ(point, ref minimumLengthPoint);
                        }
                    }
                    else
                    {
                        this.AssignZ(point, ref minimumLengthPoint);
                    }
                }
            }

            // Every outline point is tried as the upper end of a notch's first vertical edge; each
            // hit yields that notch's four corners.
            ArrayList doors = new ArrayList();
            if (!isBottom)
            {
                foreach (Point point in sortedPoints)
                {
                    ArrayList doorPoints = this.FindFourPointsOnTheLeft(point, sortedPoints, solid);
                    if (doorPoints != null && !doors.Contains(doorPoints))
                    {
                        doors.Add(doorPoints);
                    }
                }
            }

            // With a straight top edge, the top-step candidate is discarded and its struct points
            // are cleared.
            if (isLeft)
            {
                maximumHeightPoint = null;
                this.secondMaximumHeightStruct.NewPoint = null;
                this.secondMaximumHeightStruct.Origin = null;
            }

            // A straight bottom edge discards the bottom-step candidate. Otherwise, if that
            // candidate starts a run of four right angles, its notch fills the single door structs
            // and the candidate is spent. Failing that, the outline is scanned for the first point
            // that passes the same test.
            if (isBottom)
            {
                minimumHeightPoint = null;
                this.secondMinimumHeightStruct.NewPoint = null;
                this.secondMinimumHeightStruct.Origin = null;
            }
            else if (this.IfPointSIsAtStartPoint(minimumHeightPoint, sortedPoints, solid))
            {
                this.FindDoorPoints(minimumHeightPoint, sortedPoints, solid, doors);
                minimumHeightPoint = null;
                this.secondMinimumHeightStruct.NewPoint = null;
                this.secondMinimumHeightStruct.Origin = null;
            }
            else
            {
                // The doubled list lets the loop run from the third entry past the end. IndexOf
                // inside the check maps each entry back to its first position in sortedPoints, so
                // the second pass only revisits points, and positions 0 and 1 fail the check's
                // need for an index of at least 2.
                ArrayList pointsList = new ArrayList();
                pointsList.AddRange(sortedPoints);
                pointsList.AddRange(sortedPoints);
                for (int i = 2; i < pointsList.Count - 3; i++)
                {
                    if (this.IfPointSIsAtStartPoint(pointsList[i] as Point, sortedPoints, solid))
                    {
                        this.FindDoorPoints(pointsList[i] as Point, sortedPoints, solid, doors);
                        break;
                    }
                }
            }

            // Door Points
            if (!isBottom)
            {
                // Turns each notch from FindFourPointsOnTheLeft into four SecondaryPoints in the
                // door lists; with a straight bottom, doors is empty.
                this.CalculateDoorPointsCoordinates(doors, solid);
            }

            // second points
            if (this.IfPointSIsAtSimpleWall(solid))
            {
                // IfPointSIsAtSimpleWall found the vertical line at the maximum corner entering at
                // the top and leaving at the bottom, so the maximum-length candidate is dropped.
                maximumLenghtPoint = null;
            }

            // A candidate still at its start value, the solid's minimum corner, found no real
            // step and is dropped.
            if (maximumLenghtPoint != null && !maximumLenghtPoint.Equals(solid.MinimumPoint))
            {
                // True means the candidate sits at the start of a notch shape read from its side,
                // and the step struct is cleared instead of filled.
                if (this.IfPointSIsAtStartPoint(maximumLenghtPoint, sortedPoints, solid, true))
                {
                    maximumLenghtPoint = null;
                    this.secondMaximumLengthStruct.Origin = null;
                    this.secondMaximumLengthStruct.NewPoint = null;
                }
                else
                {
                    // The candidate is a separate object holding copied coordinates, so IndexOf
                    // finds its outline point through Point equality.
                    int iindex = sortedPoints.IndexOf(maximumLenghtPoint);

                    // The vertical edge through the candidate goes to the neighbour that shares
                    // its X: the next point if it does, otherwise the previous one, wrapping to
                    // the last point from index 0. Example: candidate Z 1500 and partner Z 3000
                    // give ZLower 1500 and ZHigher 3000.
                    if (pelnovel.Compare.EQ((sortedPoints[(iindex + 1) % sortedPoints.Count] as Point).X, maximumLenghtPoint.X))
                    {
                        double zValueInPlane = (sortedPoints[(iindex + 1) % sortedPoints.Count] as Point).Z;
                        if (pelnovel.Compare.LT(maximumLenghtPoint.Z, zValueInPlane))
                        {
                            this.secondMaximumLengthStruct.ZHigher = zValueInPlane;
                            this.secondMaximumLengthStruct.ZLower = maximumLenghtPoint.Z;
                        }
                        else
                        {
                            this.secondMaximumLengthStruct.ZHigher = maximumLenghtPoint.Z;
                            this.secondMaximumLengthStruct.ZLower = zValueInPlane;
                        }
                    }
                    else
                    {
                        // For index 0 the previous point is the last one; otherwise the modulo
                        // leaves iindex - 1 unchanged.
                        double zValueInPlane = (sortedPoints[(iindex - 1 < 0 ? sortedPoints.Count - 1 : (iindex - 1) % sortedPoints.Count)] as Point).Z;
                        if (pelnovel.Compare.LT(maximumLenghtPoint.Z, zValueInPlane))
                        {
                            this.secondMaximumLengthStruct.ZHigher = zValueInPlane;
                            this.secondMaximumLengthStruct.ZLower = maximumLenghtPoint.Z;
                        }
                        else
                        {
                            this.secondMaximumLengthStruct.ZHigher = maximumLenghtPoint.Z;
                            this.secondMaximumLengthStruct.ZLower = zValueInPlane;
                        }
                    }

                    // NewPoint moves the origin toward smaller X by OutSecVerMALeft; with X 4000
                    // and a margin of 200 it lands at X 3800.
                    Point newPointForLength = new Point(maximumLenghtPoint.X - this.data.OutSecVerMALeft, maximumLenghtPoint.Y, maximumLenghtPoint.Z);
                    // Probe one unit to the larger-X side of the step, from the candidate's height
                    // up to the top. More than one hit sets DirectionUp false; otherwise,
                    // including a null result, it is true.
                    ArrayList tempo = solid.Intersect(new Point(maximumLenghtPoint.X + 1, maximumLenghtPoint.Y, maximumLenghtPoint.Z), new Point(maximumLenghtPoint.X + 1, maximumLenghtPoint.Y, solid.MaximumPoint.Z));
                    if (tempo != null && tempo.Count > 1)
                    {
                        this.secondMaximumLengthStruct.DirectionUp = false;
                    }
                    else
                    {
                        this.secondMaximumLengthStruct.DirectionUp = true;
                    }

                    // Origin is the candidate object itself, not a fresh copy.
                    this.secondMaximumLengthStruct.Origin = maximumLenghtPoint;
                    this.secondMaximumLengthStruct.NewPoint = newPointForLength;
                }
            }

            // The same full-height test at the minimum corner; when it passes, the minimum-length
            // candidate is dropped.
            if (this.IfPointSIsAtSimpleWallFromMinimum(solid))
            {
                minimumLengthPoint = null;
            }

            if (minimumLengthPoint != null)
            {
                // A candidate still equal to its start value found no outline point strictly
                // inside the X range.
                if (minimumLengthPoint.Equals(solid.MaximumPoint))
                {
                    minimumLengthPoint = null;
                }
            }

            if (minimumLengthPoint != null)
            {
                // Passing false makes the check start two positions earlier and read the shape the
                // other way round, matching the mirrored side.
                if (this.IfPointSIsAtStartPoint(minimumLengthPoint, sortedPoints, solid, false))
                {
                    minimumLengthPoint = null;
                    this.secondMinimumLenghtStruct.Origin = null;
                    this.secondMinimumLenghtStruct.NewPoint = null;
                }
                else
                {
                    // Same vertical-edge lookup as on the maximum side, feeding
                    // secondMinimumLenghtStruct.
                    int iindex = sortedPoints.IndexOf(minimumLengthPoint);

                    if (pelnovel.Compare.EQ((sortedPoints[(iindex + 1) % sortedPoints.Count] as Point).X, minimumLengthPoint.X))
                    {
                        double zValueInPlane = (sortedPoints[(iindex + 1) % sortedPoints.Count] as Point).Z;
                        if (pelnovel.Compare.LT(minimumLengthPoint.Z, zValueInPlane))
                        {
                            this.secondMinimumLenghtStruct.ZHigher = zValueInPlane;
                            this.secondMinimumLenghtStruct.ZLower = minimumLengthPoint.Z;
                        }
                        else
                        {
                            this.secondMinimumLenghtStruct.ZHigher = minimumLengthPoint.Z;
                            this.secondMinimumLenghtStruct.ZLower = zValueInPlane;
                        }
                    }
                    else
                    {
                        double zValueInPlane = (sortedPoints[(iindex - 1 < 0 ? sortedPoints.Count - 1 : (iindex - 1) % sortedPoints.Count)] as Point).Z;
                        if (pelnovel.Compare.LT(minimumLengthPoint.Z, zValueInPlane))
                        {
                            this.secondMinimumLenghtStruct.ZHigher = zValueInPlane;
                            this.secondMinimumLenghtStruct.ZLower = minimumLengthPoint.Z;
                        }
                        else
                        {
                            this.secondMinimumLenghtStruct.ZHigher = minimumLengthPoint.Z;
                            this.secondMinimumLenghtStruct.ZLower = zValueInPlane;
                        }
                    }

                    // NewPoint moves toward larger X by OutSecVerMARight, and the probe runs one
                    // unit to the smaller-X side of the step.
                    Point newPointForLength = new Point(minimumLengthPoint.X + this.data.OutSecVerMARight, minimumLengthPoint.Y, minimumLengthPoint.Z);
                    ArrayList tempo = solid.Intersect(new Point(minimumLengthPoint.X - 1, minimumLengthPoint.Y, minimumLengthPoint.Z), new Point(minimumLengthPoint.X - 1, minimumLengthPoint.Y, solid.MaximumPoint.Z));
                    if (tempo != null && tempo.Count > 1)
                    {
                        this.secondMinimumLenghtStruct.DirectionUp = false;
                    }
                    else
                    {
                        this.secondMinimumLenghtStruct.DirectionUp = true;
                    }

                    this.secondMinimumLenghtStruct.Origin = minimumLengthPoint;
                    this.secondMinimumLenghtStruct.NewPoint = newPointForLength;
                }
            }

            // A candidate still at its start value, the solid's minimum corner, found no real
            // step and is dropped.
            if (maximumHeightPoint != null && !maximumHeightPoint.Equals(solid.MinimumPoint))
            {
                // A top-step candidate that is a top corner of a notch is cleared instead of
                // placed.
                if (this.IfHeightPointIsAtOpening(maximumHeightPoint, sortedPoints, solid))
                {
                    maximumHeightPoint = null;
                    this.secondMaximumHeightStruct.Origin = null;
                    this.secondMaximumHeightStruct.NewPoint = null;
                }
                else
                {
                    // NewPoint is lowered by OutSecHorMTTop. The probe runs horizontally one unit
                    // above the point out to the solid's maximum X, and more than one hit sets
                    // DirectionUp false.
                    Point newPointForHeight = new Point(maximumHeightPoint.X, maximumHeightPoint.Y, maximumHeightPoint.Z - this.data.OutSecHorMTTop);
                    ArrayList tempo = solid.Intersect(new Point(maximumHeightPoint.X, maximumHeightPoint.Y, maximumHeightPoint.Z + 1), new Point(solid.MaximumPoint.X, maximumHeightPoint.Y, maximumHeightPoint.Z + 1));
                    if (tempo != null && tempo.Count > 1)
                    {
                        this.secondMaximumHeightStruct.DirectionUp = false;
                    }
                    else
                    {
                        this.secondMaximumHeightStruct.DirectionUp = true;
                    }

                    this.secondMaximumHeightStruct.Origin = maximumHeightPoint;
                    this.secondMaximumHeightStruct.NewPoint = newPointForHeight;
                }
            }

            // Likewise a candidate still at the solid's maximum corner is dropped.
            if (minimumHeightPoint != null && !minimumHeightPoint.Equals(solid.MaximumPoint))
            {
                // A bottom-step candidate that is a top corner of a notch is cleared.
                if (this.IfHeightPointIsAtOpening(minimumHeightPoint, sortedPoints, solid))
                {
                    minimumHeightPoint = null;
                    this.secondMinimumHeightStruct.Origin = null;
                    this.secondMinimumHeightStruct.NewPoint = null;
                }
                else
                {
                    // NewPoint is raised by OutSecHorMTBottom, and the horizontal probe runs one
                    // unit below the point toward the maximum X.
                    Point newPointForHeight = new Point(minimumHeightPoint.X, minimumHeightPoint.Y, minimumHeightPoint.Z + this.data.OutSecHorMTBottom);
                    ArrayList tempo = solid.Intersect(new Point(minimumHeightPoint.X, minimumHeightPoint.Y, minimumHeightPoint.Z - 1), new Point(solid.MaximumPoint.X, minimumHeightPoint.Y, minimumHeightPoint.Z - 1));
                    if (tempo != null && tempo.Count > 1)
                    {
                        this.secondMinimumHeightStruct.DirectionUp = false;
                    }
                    else
                    {
                        this.secondMinimumHeightStruct.DirectionUp = true;
                    }

                    this.secondMinimumHeightStruct.Origin = minimumHeightPoint;
                    this.secondMinimumHeightStruct.NewPoint = newPointForHeight;
                }
            }
        }

        private void CalculateDoorPointsCoordinates(ArrayList doors, Solid wall)
        {
            // Each item holds four corners in shape-test order: the lower and upper corner on the
            // larger-X side, then the upper and lower corner on the smaller-X side.
            foreach (ArrayList item in doors)
            {
                try
                {
                    SecondaryPoints firstSidePoint = default(SecondaryPoints);
                    SecondaryPoints secondSidePoint = default(SecondaryPoints);
                    SecondaryPoints thirdSidePoint = default(SecondaryPoints);
                    SecondaryPoints fourthSidePoint = default(SecondaryPoints);

                    // index is looked up from the first corner and selects entry index + 1 of each
                    // offset list.
                    int index = ModelPlugin.FindContainingIndex(doors, item[0] as Point);

                    // Origin and NewPoint each get a fresh Point filled by AssignZ, so shifting
                    // NewPoint leaves both the Origin and the outline point in place.
                    Point originPoint = new Point();
                    this.AssignZ(
                        item[0] as Point,
                        ref originPoint);
                    firstSidePoint.Origin = originPoint;

                    Point newPoint = new Point();
                    this.AssignZ(
                        firstSidePoint.Origin,
                        ref newPoint);

                    // Example: corner X 3000 with a vertical offset of 150 gives NewPoint X 3150,
                    // away from the notch on its larger-X side.
                    newPoint.X = newPoint.X + ModelPlugin.GetListItemOrLast(this.splitPointsVertical, index + 1);
                    firstSidePoint.NewPoint = newPoint;
                    this.doorFirstPointsList.Add(firstSidePoint);

                    Point originPointSS = new Point();
                    this.AssignZ(
                        item[1] as Point,
                        ref originPointSS);
                    secondSidePoint.Origin = originPointSS;

                    Point newPointSS = new Point();
                    this.AssignZ(
                        secondSidePoint.Origin,
                        ref newPointSS);
                    newPointSS.X = newPointSS.X + ModelPlugin.GetListItemOrLast(this.splitPointsVertical, index + 1);
                    // Upper corners are also raised by the splitPointsBottom entry, which puts
                    // them above the notch top.
                    newPointSS.Z = newPointSS.Z + ModelPlugin.GetListItemOrLast(this.splitPointsBottom, index + 1);

                    secondSidePoint.NewPoint = newPointSS;
                    this.doorSecondPointsList.Add(secondSidePoint);

                    Point originPointTS = new Point();
                    this.AssignZ(
                        item[2] as Point,
                        ref originPointTS);
                    thirdSidePoint.Origin = originPointTS;

                    Point newPointTS = new Point();
                    this.AssignZ(
                        thirdSidePoint.Origin,
                        ref newPointTS);
                    // The smaller-X side moves toward smaller X by splitPointsLeft.
                    newPointTS.X = newPointTS.X - ModelPlugin.GetListItemOrLast(this.splitPointsLeft, index + 1);
                    newPointTS.Z = newPointTS.Z + ModelPlugin.GetListItemOrLast(this.splitPointsBottom, index + 1);

                    thirdSidePoint.NewPoint = newPointTS;
                    this.doorThirdPointsList.Add(thirdSidePoint);

                    Point originPointFS = new Point();
                    this.AssignZ(
                        item[3] as Point,
                        ref originPointFS);
                    fourthSidePoint.Origin = originPointFS;

                    Point newPointFS = new Point();
                    this.AssignZ(
                        fourthSidePoint.Origin,
                        ref newPointFS);
                    newPointFS.X = newPointFS.X - ModelPlugin.GetListItemOrLast(this.splitPointsLeft, index + 1);
                    fourthSidePoint.NewPoint = newPointFS;
                    this.doorFourthPointsList.Add(fourthSidePoint);
                }
                catch (Exception ae)
                {
                    // An exception for one item is caught, and the loop goes on with the next
                    // notch.
                    ae.ToString();
                }
            }
        }

        private ArrayList GetVerticalWallIntersections(ArrayList list)
        {
            ArrayList tempList = list;

            // Null, empty and three-point lists give null.
            if (tempList == null)
            {
                return null;
            }

            if (list.Count == 0)
            {
                return null;
            }

            int listCount = list.Count;
            int modulus = 3;
            if (listCount <= modulus)
            {
                return null;
            }

            // Three copies are laid end to end. i runs from Count - 1 to 2 * Count - 1, so i - 1
            // is at least Count - 2 and i + 4 at most 2 * Count + 3, below 3 * Count when Count >
            // 3. Example: Count 4 gives i from 3 to 7 and a last read at index 11.
            ArrayList result = new ArrayList();
            result.AddRange(list);
            result.AddRange(list);
            result.AddRange(list);
            for (int i = list.Count - 1; i < 2 * list.Count; i++)
            {
                Point first = result[i - 1] as Point;
                Point midFirst = result[i] as Point;
                Point mid = result[i + 1] as Point;
                Point midSecond = result[i + 2] as Point;
                Point second = result[i + 3] as Point;
                Point sec = result[i + 4] as Point;

                // The shape read along the outline is left, up, left, down, left. The first match
                // returns its four inner corners, and no later notch is reported.
                if (pelnovel.Compare.EQ(first.Z, midFirst.Z) && pelnovel.Compare.GT(first.X, midFirst.X))
                {
                    if (pelnovel.Compare.EQ(midFirst.X, mid.X) && pelnovel.Compare.GT(mid.Z, midFirst.Z))
                    {
                        if (pelnovel.Compare.EQ(mid.Z, midSecond.Z) && pelnovel.Compare.GT(mid.X, midSecond.X))
                        {
                            if (pelnovel.Compare.EQ(midSecond.X, second.X) && pelnovel.Compare.GT(midSecond.Z, second.Z))
                            {
                                if (pelnovel.Compare.EQ(second.Z, sec.Z) && pelnovel.Compare.GT(second.X, sec.X))
                                {
                                    ArrayList va = new ArrayList();
                                    va.Add(midFirst);
                                    va.Add(mid);
                                    va.Add(midSecond);
                                    va.Add(second);
                                    return va;
                                }
                            }
                        }
                    }
                }
            }

            return null;
        }

        private ArrayList FindFourPointsOnTheLeft(Point last, ArrayList wall, Solid solid)
        {
            if (last == null)
            {
                return null;
            }

            // Needs more than three points, so the reads from indexPoint - 3 to indexPoint + 4
            // stay inside the tripled list.
            int listCount = wall.Count;
            int modulus = 3;
            if (listCount <= modulus)
            {
                return null;
            }

            int indexPoint = wall.IndexOf(last);

            if (indexPoint < 0)
            {
                return null;
            }

            // indexPoint now addresses last in the middle copy.
            indexPoint += wall.Count;

            ArrayList list = new ArrayList();
            list.AddRange(wall);
            list.AddRange(wall);
            list.AddRange(wall);

            // When the edge into last is horizontal, the tripled list is reversed to walk the
            // outline the other way, and the index is moved to last's place in the reversed list.
            if (pelnovel.Compare.EQ(last.Z, (list[indexPoint - 1] as Point).Z) && pelnovel.Compare.NE(last.X, (list[indexPoint - 1] as Point).X))
            {
                list.Reverse();
                // Example: Count 5 and last at 2 give indexPoint 7, and 15 - 1 - 7 keeps it at 7,
                // which in the reversed list is still last.
                indexPoint = list.Count - 1 - indexPoint;
            }

            // Last lands on midSecond, the upper end of the first vertical edge; the returned
            // corners are mid, last, second and sec.
            int ind = indexPoint - 1;

            Point first = list[ind - 2] as Point;
            Point midFirst = list[ind - 1] as Point;
            Point mid = list[ind] as Point;
            Point midSecond = list[ind + 1] as Point;
            Point second = list[ind + 2] as Point;
            Point sec = list[ind + 3] as Point;
            Point fifth = list[ind + 4] as Point;
            Point firstLast = list[ind + 5] as Point;

            // The same left, up, left, down, left shape as IsOpeningOutline, read over midFirst to
            // fifth.
            if (pelnovel.Compare.EQ(midFirst.Z, mid.Z) && pelnovel.Compare.GT(midFirst.X, mid.X))
            {
                if (pelnovel.Compare.EQ(mid.X, midSecond.X) && pelnovel.Compare.GT(midSecond.Z, mid.Z))
                {
                    if (pelnovel.Compare.EQ(midSecond.Z, second.Z) && pelnovel.Compare.GT(midSecond.X, second.X))
                    {
                        if (pelnovel.Compare.EQ(second.X, sec.X) && pelnovel.Compare.GT(second.Z, sec.Z))
                        {
                            if (pelnovel.Compare.EQ(sec.Z, fifth.Z) && pelnovel.Compare.GT(sec.X, fifth.X))
                            {
                                // The outer neighbours must not turn back into the notch: first
                                // lies at or above midFirst and at or right of it, and firstLast
                                // lies at or above fifth and at or left of it.
                                if (pelnovel.Compare.GE(first.Z, midFirst.Z) && pelnovel.Compare.GE(first.X, midFirst.X))
                                {
                                    if (pelnovel.Compare.GE(firstLast.Z, fifth.Z) && pelnovel.Compare.LE(firstLast.X, fifth.X))
                                    {
                                        ArrayList doorPoints = new ArrayList();
                                        doorPoints.Add(mid);
                                        doorPoints.Add(midSecond);
                                        doorPoints.Add(second);
                                        doorPoints.Add(sec);
                                        return doorPoints;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return null;
        }

        private void FindDoorPoints(Point point, ArrayList list, Solid solid, ArrayList doors)
        {
            // doorIndex selects the offset list entries, as in CalculateDoorPointsCoordinates.
            int doorIndex = ModelPlugin.FindContainingIndex(doors, point);

            if (point == null)
            {
                return;
            }

            // Callers pass a point that passed the three-argument start check, whose index lies
            // between 2 and Count - 4, so the reads from index - 1 to index + 2 stay inside the
            // list.
            int indexOfLeftPoint = list.IndexOf(point);

            if (indexOfLeftPoint < 0)
            {
                return;
            }

            ArrayList innerList = new ArrayList();
            innerList.AddRange(list);

            // lastIndex starts after the point. A horizontal edge arriving from the previous point
            // moves it before the point, and the check below then returns without setting any door
            // struct.
            int lastIndex = indexOfLeftPoint + 1;

            if (indexOfLeftPoint < list.Count && indexOfLeftPoint > 0)
            {
                if (pelnovel.Compare.EQ(point.Z, (list[indexOfLeftPoint - 1] as Point).Z)
                    && pelnovel.Compare.NE(point.X, (list[indexOfLeftPoint - 1] as Point).X))
                {
                    lastIndex = indexOfLeftPoint - 1;
                }

                // At the last position the list is doubled so that reads past the end wrap around.
                if (indexOfLeftPoint == list.Count - 1)
                {
                    innerList.AddRange(list);
                }
            }
            else if (indexOfLeftPoint == 0)
            {
                // At index 0 the previous point is the last one, and the index is moved into the
                // second copy.
                if (pelnovel.Compare.EQ(point.Z, (list[list.Count - 1] as Point).Z)
                    && pelnovel.Compare.NE(point.X, (list[list.Count - 1] as Point).X))
                {
                    lastIndex = list.Count - 1;
                }

                indexOfLeftPoint += list.Count;
                innerList.AddRange(list);
            }

            if (indexOfLeftPoint >= lastIndex)
            {
                return;
            }

            // Four points are read in order — the one before the start, the start, and the two
            // after it — filling the first to fourth door structs.
            for (int i = indexOfLeftPoint - 1; i < indexOfLeftPoint + 3; i++)
            {
                if (i == indexOfLeftPoint - 1)
                {
                    Point topPoint = new Point();
                    this.AssignZ(
                        innerList[i] as Point,
                        ref topPoint);
                    // A corner on the solid's bottom is raised by OutHorMTBottom in both Origin
                    // and NewPoint; only the first and fourth structs get this.
                    if (pelnovel.Compare.EQ(topPoint.Z, solid.MinimumPoint.Z))
                    {
                        topPoint.Z = topPoint.Z + this.data.OutHorMTBottom;
                    }

                    this.doorPointFirstStruct.Origin = topPoint;

                    Point newPoint = new Point();
                    this.AssignZ(
                        innerList[i] as Point,
                        ref newPoint);
                    // The offset lists are indexed by this opening's position plus one.
                    newPoint.X = newPoint.X + ModelPlugin.GetListItemOrLast(this.splitPointsVertical, doorIndex + 1);

                    if (pelnovel.Compare.EQ(newPoint.Z, solid.MinimumPoint.Z))
                    {
                        newPoint.Z = newPoint.Z + this.data.OutHorMTBottom;
                    }

                    this.doorPointFirstStruct.NewPoint = newPoint;
                }
                else if (i == indexOfLeftPoint)
                {
                    Point originPoint = new Point();
                    this.AssignZ(
                        innerList[i] as Point,
                        ref originPoint);
                    this.doorPointSecondStruct.Origin = originPoint;
                    Point newPoint = new Point();
                    this.AssignZ(
                        innerList[i] as Point,
                        ref newPoint);
                    // The second corner gets X + splitPointsVertical and Z + splitPointsBottom;
                    // for example (3000, 2100) with 150 and 200 gives (3150, 2300) in X and Z.
                    newPoint.X = newPoint.X + ModelPlugin.GetListItemOrLast(this.splitPointsVertical, doorIndex + 1);
                    newPoint.Z = newPoint.Z + ModelPlugin.GetListItemOrLast(this.splitPointsBottom, doorIndex + 1);

                    this.doorPointSecondStruct.NewPoint = newPoint;
                }
                else if (i == indexOfLeftPoint + 1)
                {
                    Point originPoint = new Point();
                    this.AssignZ(
                        innerList[i] as Point,
                        ref originPoint);
                    this.doorPointThirdStruct.Origin = originPoint;

                    Point newPoint = new Point();
                    this.AssignZ(
                        innerList[i] as Point,
                        ref newPoint);
                    // The third corner moves toward smaller X by splitPointsLeft and up by
                    // splitPointsBottom.
                    newPoint.X = newPoint.X - ModelPlugin.GetListItemOrLast(this.splitPointsLeft, doorIndex + 1);
                    newPoint.Z = newPoint.Z + ModelPlugin.GetListItemOrLast(this.splitPointsBottom, doorIndex + 1);

                    this.doorPointThirdStruct.NewPoint = newPoint;
                }
                else if (i == indexOfLeftPoint + 2)
                {
                    Point originPoint = new Point();
                    this.AssignZ(
                        innerList[i] as Point,
                        ref originPoint);
                    if (pelnovel.Compare.EQ(originPoint.Z, solid.MinimumPoint.Z))
                    {
                        originPoint.Z = originPoint.Z + this.data.OutHorMTBottom;
                    }

                    this.doorPointFourthStruct.Origin = originPoint;

                    Point newPoint = new Point();
                    this.AssignZ(
                        innerList[i] as Point,
                        ref newPoint);
                    newPoint.X = newPoint.X - ModelPlugin.GetListItemOrLast(this.splitPointsLeft, doorIndex + 1);

                    if (pelnovel.Compare.EQ(newPoint.Z, solid.MinimumPoint.Z))
                    {
                        newPoint.Z = newPoint.Z + this.data.OutHorMTBottom;
                    }

                    this.doorPointFourthStruct.NewPoint = newPoint;
                    // The loop ends after the fourth corner.
                    break;
                }
            }
        }

        private bool IfPointSIsAtStartPoint(Point length, ArrayList listOfPoints, Solid solid)
        {
            try
            {
                // length is usually a copied candidate, so IndexOf finds it through Point
                // equality.
                int index = listOfPoints.IndexOf(length);

                // No wrap-around here: the point needs two predecessors and three successors in
                // the list, so indexes 0, 1 and the last three return false.
                if (index <= 1)
                {
                    return false;
                }

                if (index + 3 >= listOfPoints.Count)
                {
                    return false;
                }

                // Four angles are taken between consecutive edges from index - 2 to index + 3,
                // each edge vector built by subtracting coordinates.
                Vector vector = new Vector();
                vector.X = (listOfPoints[index - 2] as Point).X - (listOfPoints[index - 1] as Point).X;
                vector.Y = (listOfPoints[index - 2] as Point).Y - (listOfPoints[index - 1] as Point).Y;
                vector.Z = (listOfPoints[index - 2] as Point).Z - (listOfPoints[index - 1] as Point).Z;

                Vector vectorSecond = new Vector();
                vectorSecond.X = length.X - (listOfPoints[index - 1] as Point).X;
                vectorSecond.Y = length.Y - (listOfPoints[index - 1] as Point).Y;
                vectorSecond.Z = length.Z - (listOfPoints[index - 1] as Point).Z;

                double degrees = vector.GetAngleBetween(vectorSecond);

                Vector firstPointAfter = new Vector();
                firstPointAfter.X = length.X - (listOfPoints[index + 1] as Point).X;
                firstPointAfter.Y = length.Y - (listOfPoints[index + 1] as Point).Y;
                firstPointAfter.Z = length.Z - (listOfPoints[index + 1] as Point).Z;

                double degreeBetweenAfter = vectorSecond.GetAngleBetween(firstPointAfter);

                Vector secondPointAfter = new Vector();
                secondPointAfter.X = (listOfPoints[index + 1] as Point).X - (listOfPoints[index + 2] as Point).X;
                secondPointAfter.Y = (listOfPoints[index + 1] as Point).Y - (listOfPoints[index + 2] as Point).Y;
                secondPointAfter.Z = (listOfPoints[index + 1] as Point).Z - (listOfPoints[index + 2] as Point).Z;

                double secondDeg = firstPointAfter.GetAngleBetween(secondPointAfter);

                Vector thirdPointAfter = new Vector();
                thirdPointAfter.X = (listOfPoints[index + 2] as Point).X - (listOfPoints[index + 3] as Point).X;
                thirdPointAfter.Y = (listOfPoints[index + 2] as Point).Y - (listOfPoints[index + 3] as Point).Y;
                thirdPointAfter.Z = (listOfPoints[index + 2] as Point).Z - (listOfPoints[index + 3] as Point).Z;

                double goThird = secondPointAfter.GetAngleBetween(thirdPointAfter);

                // Angles are compared with ==, so a corner counts only when GetAngleBetween
                // returns exactly Math.PI / 2.
                if (goThird == Math.PI / 2)
                {
                    // Zeroing goThird forces false, so the start point must not lie below its
                    // predecessor.
                    if (pelnovel.Compare.LT((listOfPoints[index] as Point).Z, (listOfPoints[index - 1] as Point).Z))
                    {
                        goThird = 0;
                    }
                    else if (pelnovel.Compare.LT((listOfPoints[index + 1] as Point).Z, (listOfPoints[index + 2] as Point).Z))
                    {
                        goThird = 0;
                    }
                }

                // The point after the start must lie strictly above the one after that. With the
                // reset above, a true result needs the start at or above its predecessor and a
                // drop from index + 1 to index + 2.
                if (secondDeg == Math.PI / 2 && pelnovel.Compare.LE((listOfPoints[index + 1] as Point).Z, (listOfPoints[index + 2] as Point).Z))
                {
                    goThird = 0;
                }

                if (degrees == Math.PI / 2
                    && goThird == Math.PI / 2
                    && secondDeg == Math.PI / 2
                    && degreeBetweenAfter == Math.PI / 2)
                {
                    return true;
                }
            }
            catch (Exception e)
            {
                // Any exception, such as one from a null entry, gives false.
                e.ToString();
                return false;
            }

            return false;
        }

        /// <summary>
        /// Checks whether a length extreme is a corner of an opening that reaches the wall edge.
        /// The list is taken four times so index minus 4 through index plus 4 stays in range for
        /// any position.
        /// </summary>
        private bool IfPointSIsAtStartPoint(Point length, ArrayList listOfPoints, Solid solid, bool isMaximumLength)
        {
            // With three or fewer points the method returns false.
            int count = listOfPoints.Count;
            int modulus = 3;
            if (count <= modulus)
            {
                return false;
            }

            ArrayList resultList = new ArrayList();
            resultList.AddRange(listOfPoints);
            resultList.AddRange(listOfPoints);
            resultList.AddRange(listOfPoints);
            resultList.AddRange(listOfPoints);

            // Offsetting by twice Count points into the third copy, so index minus 4 is never
            // negative, even after the shift below, and index plus 4 stays within the fourth copy.
            // The list must have more than three points, which the guard above ensures.
            int index = listOfPoints.IndexOf(length) + 2 * listOfPoints.Count;
            // For the minimum side the window starts two positions earlier.
            if (!isMaximumLength)
            {
                index -= 2;
            }

            // If the edge leaving the window's next point is horizontal, the reading direction is
            // swapped, so the shape is read from the other side of the point.
            if (pelnovel.Compare.EQ(length.Z, (resultList[index + 1] as Point).Z))
            {
                isMaximumLength = !isMaximumLength;
            }

            // False reads six points backwards from index + 1, and true reads forwards from index
            // - 1, both against the same left, up, left, down, left shape. Example: Count 8 with
            // the point at 3 gives index 19 and a forward read of 18 to 23; the minimum side gives
            // index 17 and a backward read of 18 down to 13.
            if (!isMaximumLength)
            {
                return this.IsOpeningOutline(
                    resultList[index + 1] as Point,
                    resultList[index] as Point,
                    resultList[index - 1] as Point,
                    resultList[index - 2] as Point,
                    resultList[index - 3] as Point,
                    resultList[index - 4] as Point);
            }

            return this.IsOpeningOutline(
                resultList[index - 1] as Point,
                resultList[index] as Point,
                resultList[index + 1] as Point,
                resultList[index + 2] as Point,
                resultList[index + 3] as Point,
                resultList[index + 4] as Point);
        }

        private bool IfHeightPointIsAtOpening(Point height, ArrayList listOfPoints, Solid solid)
        {
            // The point sits in the middle copy, so reads from index - 3 to index + 3 wrap without
            // modulo.
            ArrayList resultList = new ArrayList();
            resultList.AddRange(listOfPoints);
            resultList.AddRange(listOfPoints);
            resultList.AddRange(listOfPoints);

            int index = listOfPoints.IndexOf(height) + listOfPoints.Count;
            Point current = resultList[index] as Point;

            // The point shares X with one neighbour while the other neighbour lies at smaller X,
            // so it is tested as the top corner on the larger-X side of a notch. The shape is read
            // so that the point is third of six, forwards or backwards depending on which
            // neighbour shares its X.
            if ((pelnovel.Compare.EQ(current.X, (resultList[index - 1] as Point).X) && pelnovel.Compare.GT(current.X, (resultList[index + 1] as Point).X))
                || (pelnovel.Compare.EQ(current.X, (resultList[index + 1] as Point).X) && pelnovel.Compare.GT(current.X, (resultList[index - 1] as Point).X)))
            {
                if (pelnovel.Compare.EQ(current.X, (resultList[index - 1] as Point).X))
                {
                    return this.IsOpeningOutline(
                        resultList[index - 2] as Point,
                        resultList[index - 1] as Point,
                        resultList[index] as Point,
                        resultList[index + 1] as Point,
                        resultList[index + 2] as Point,
                        resultList[index + 3] as Point);
                }

                return this.IsOpeningOutline(
                    resultList[index + 2] as Point,
                    resultList[index + 1] as Point,
                    resultList[index] as Point,
                    resultList[index - 1] as Point,
                    resultList[index - 2] as Point,
                    resultList[index - 3] as Point);
            }

            // Otherwise the point is tested as fourth of six, the top corner on the smaller-X
            // side: forwards when the next point shares its X, backwards when it does not.
            if (pelnovel.Compare.EQ(current.X, (resultList[index + 1] as Point).X))
            {
                return this.IsOpeningOutline(
                    resultList[index - 3] as Point,
                    resultList[index - 2] as Point,
                    resultList[index - 1] as Point,
                    resultList[index] as Point,
                    resultList[index + 1] as Point,
                    resultList[index + 2] as Point);
            }

            return this.IsOpeningOutline(
                resultList[index + 3] as Point,
                resultList[index + 2] as Point,
                resultList[index + 1] as Point,
                resultList[index] as Point,
                resultList[index - 1] as Point,
                resultList[index - 2] as Point);
        }

        /// <summary>
        /// Five edges in order: left, up, left, down, left, using the tolerant pelnovel.Compare
        /// tests. Example in X and Z: (4000,0), (3000,0), (3000,2100), (2000,2100), (2000,0),
        /// (1000,0) passes, while any rise on the last edge fails.
        /// </summary>
        private bool IsOpeningOutline(Point first, Point second, Point third, Point fourth, Point fifth, Point sixth)
        {
            return pelnovel.Compare.EQ(first.Z, second.Z) && pelnovel.Compare.GT(first.X, second.X)
                && pelnovel.Compare.EQ(second.X, third.X) && pelnovel.Compare.GT(third.Z, second.Z)
                && pelnovel.Compare.EQ(third.Z, fourth.Z) && pelnovel.Compare.GT(third.X, fourth.X)
                && pelnovel.Compare.EQ(fourth.X, fifth.X) && pelnovel.Compare.GT(fourth.Z, fifth.Z)
                && pelnovel.Compare.EQ(fifth.Z, sixth.Z) && pelnovel.Compare.GT(fifth.X, sixth.X);
        }

        private bool IsLeftPointSet(ArrayList sortedPoints, Solid solid, bool isSet, int pointIndex)
        {
            // The corner is built at minimum X and maximum Z; its Y of 0 is never compared.
            return this.IsPointSetNextToCorner(sortedPoints, new Point(solid.MinimumPoint.X, 0, solid.MaximumPoint.Z), isSet, pointIndex);
        }

        private bool IsBottomPointSet(ArrayList sortedPoints, Solid solid, bool isSet, int pointIndex)
        {
            // The corner is built at maximum X and minimum Z.
            return this.IsPointSetNextToCorner(sortedPoints, new Point(solid.MaximumPoint.X, 0, solid.MinimumPoint.Z), isSet, pointIndex);
        }

        /// <summary>
        /// Returns true when the point at pointIndex has the corner as its previous or next
        /// neighbour, wrapping at both ends. A negative index leaves isSet unchanged.
        /// </summary>
        private bool IsPointSetNextToCorner(ArrayList sortedPoints, Point cornerPoint, bool isSet, int pointIndex)
        {
            if (pointIndex < 0)
            {
                return isSet;
            }

            if (pointIndex > 0)
            {
                if (this.AreTwoPointsOnTheSameXOrZ(sortedPoints[pointIndex - 1] as Point, cornerPoint))
                {
                    isSet = true;
                }
                else if (pointIndex < sortedPoints.Count - 1)
                {
                    if (this.AreTwoPointsOnTheSameXOrZ(sortedPoints[pointIndex + 1] as Point, cornerPoint))
                    {
                        isSet = true;
                    }
                }
                else if (this.AreTwoPointsOnTheSameXOrZ(sortedPoints[0] as Point, cornerPoint))
                {
                    isSet = true;
                }
            }
            else if (this.AreTwoPointsOnTheSameXOrZ(sortedPoints[pointIndex + 1] as Point, cornerPoint))
            {
                isSet = true;
            }
            else if (this.AreTwoPointsOnTheSameXOrZ(sortedPoints[sortedPoints.Count - 1] as Point, cornerPoint))
            {
                isSet = true;
            }

            return isSet;
        }

        private bool IfPointSIsAtSimpleWall(Solid solid)
        {
            // startPoint and endPoint both come from solid.MaximumPoint and get their Z set before
            // the intersection, so the probe is vertical at that corner's X and Y.
            Point startPoint = solid.MaximumPoint;
            Point endPoint = solid.MaximumPoint;
            startPoint.Z = startPoint.Z + 1;
            endPoint.Z = solid.MinimumPoint.Z - 1;

            ArrayList tempList = solid.Intersect(startPoint, endPoint);
            if (tempList == null)
            {
                return false;
            }

            if (tempList.Count < 2)
            {
                return false;
            }

            // True only when the first two returned hits lie at the top and the bottom Z; a null
            // result or fewer than two hits gives false.
            if (pelnovel.Compare.EQ((tempList[0] as Point).Z, solid.MaximumPoint.Z))
            {
                if (pelnovel.Compare.EQ((tempList[1] as Point).Z, solid.MinimumPoint.Z))
                {
                    return true;
                }
            }

            return false;
        }

        private bool IfPointSIsAtSimpleWallFromMinimum(Solid solid)
        {
            // The same vertical probe, taken at the minimum corner's X and Y.
            Point startPoint = solid.MinimumPoint;
            Point endPoint = solid.MinimumPoint;
            startPoint.Z = solid.MaximumPoint.Z + 1;
            endPoint.Z--;

            ArrayList tempList = solid.Intersect(startPoint, endPoint);
            if (tempList == null)
            {
                return false;
            }

            if (tempList.Count < 2)
            {
                return false;
            }

            if (pelnovel.Compare.EQ((tempList[0] as Point).Z, solid.MaximumPoint.Z))
            {
                if (pelnovel.Compare.EQ((tempList[1] as Point).Z, solid.MinimumPoint.Z))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// True only when both X and Z match within pelnovel.Compare's tolerance; Y is ignored. The
        /// while returns on its first pass, so it acts as an if.
        /// </summary>
        private bool AreTwoPointsOnTheSameXOrZ(Point first, Point second)
        {
            bool type = pelnovel.Compare.EQ(
                    first.X,
                    second.X);

            while (type)
            {
                if (pelnovel.Compare.EQ(
                        first.Z, second.Z))

                {
                    return true;
                }

                return false;
            }

            return false;
        }

        /// <summary>
        /// Rotates the outline to begin at its highest point, taking the greatest X among equal
        /// heights, and keeps the original order after it. Example in X and Z: (0,0), (6000,0),
        /// (6000,3000), (0,3000) becomes (6000,3000), (0,3000), (0,0), (6000,0).
        /// </summary>
        private ArrayList SortPoints(ArrayList notSorted, Part wall)
        {
            ////*****************************find beggining point*****************************************
            int count = notSorted.Count;
            int index = 0;
            // The while returns on its first pass, so an empty list gives null.
            while (count == index)
            {
                return null;
            }

            // result is a fresh Point, so IndexOf below locates the chosen outline point through
            // Point equality, taking the first match.
            Point result = new Point();
            this.AssignZ(notSorted[0] as Point, ref result);

            foreach (Point point in notSorted)
            {
                if (pelnovel.Compare.GT(point.Z, result.Z))
                {
                    this.AssignZ(point, ref result);
                }
                else if (pelnovel.Compare.EQ(point.Z, result.Z))
                {
                    if (pelnovel.Compare.GT(point.X, result.X))
                    {
                        this.AssignZ(point, ref result);
                    }
                }
            }

            int indexOfPoint = notSorted.IndexOf(result);
            ArrayList sortedArray = new ArrayList();

            int h = 0;
            for (; h < notSorted.Count; h++)
            {
                sortedArray.Add(notSorted[indexOfPoint]);
                indexOfPoint++;
                // Wraps to 0 after the last point, so each point is copied once.
                if (indexOfPoint > notSorted.Count - 1)
                {
                    indexOfPoint = 0;
                }
            }

            return sortedArray;
        }

        /// <summary>
        /// Copies X, Y and Z of ta onto the Point object that result refers to; temp names that
        /// same object, so X lands there too. Passing a new Point gives an independent copy, which
        /// lets NewPoint values be shifted without moving outline points.
        /// </summary>
        private void AssignZ(Point ta, ref Point result)
        {
            Point temp = result;
            double getValue = ta.X;
            temp.X = getValue;
            result.Y = ta.Y;
            result.Z = ta.Z;
        }

        /// <summary>
        /// A value type: VariablePoint's properties return copies, while ChooseWallPoints writes to
        /// the fields directly so its member changes stick. The door lists hold boxed copies.
        /// </summary>
        public struct SecondaryPoints
        {
            /// <summary>
            /// origin is an outline point or a copy of one, and newPoint is that point moved by a
            /// configured offset.
            /// </summary>
            private Point origin;
            private Point newPoint;
            /// <summary>
            /// The Z range of the vertical edge at a length step; only the two length structs set
            /// these.
            /// </summary>
            private double zLower;
            private double zHigher;
            /// <summary>
            /// Set from an intersection probe next to the point: more than one hit sets it false.
            /// </summary>
            private bool directionUp;

            public Point Origin
            {
                get
                {
                    return this.origin;
                }

                set
                {
                    this.origin = value;
                }
            }

            public Point NewPoint
            {
                get
                {
                    return this.newPoint;
                }

                set
                {
                    this.newPoint = value;
                }
            }

            public double ZLower
            {
                get
                {
                    return this.zLower;
                }

                set
                {
                    this.zLower = value;
                }
            }

            public double ZHigher
            {
                get
                {
                    return this.zHigher;
                }

                set
                {
                    this.zHigher = value;
                }
            }

            public bool DirectionUp
            {
                get
                {
                    return this.directionUp;
                }

                set
                {
                    this.directionUp = value;
                }
            }
        }
    }
}
