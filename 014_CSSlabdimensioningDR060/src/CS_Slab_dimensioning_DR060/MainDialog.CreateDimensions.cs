/*
 * Creates the dimensions of one drawing view for a list of slab parts and their nearby grid lines.
 * CreateDimensions first switches the model work plane to the view's display coordinate system.
 * For each part it builds a bounding rectangle and its dimension points, with SetPlane active, and
 * files every resulting DimensionSegment into the shared dimensions list by type (part or grid,
 * longitudinal or transversal). After the loop it attaches neighbours, removes redundant
 * dimensions, splits off groups, filters and aligns, then draws each dimension set and, last, the
 * grouped dimensions with their part marks. CollectGridLines must run before
 * TryCreateGridDimension, because it fills the horizontal and vertical grid line lists that the
 * second method measures against.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Solid = Tekla.Structures.Model.Solid;
using Polygon = Tekla.Structures.Model.Polygon;
using Part = Tekla.Structures.Model.Part;
using Tekla.Structures.Dialog;

using Tekla.Structures.Drawing;
using Text = Tekla.Structures.Drawing.Text;
using View = Tekla.Structures.Drawing.View;
using DrawingPart = Tekla.Structures.Drawing.Part;

using Line = Tekla.Structures.Geometry3d.Line;
using Point = Tekla.Structures.Geometry3d.Point;

using pelnovel;
using static pelnovel.Drawings;

using Font = System.Drawing.Font;

namespace CS_Slab_dimensioning_DR060
{
    public partial class MainDialog : ApplicationFormBase
    {

        # region Tvorba kot
        /// <summary>
        /// Funkce vytvori relevantni kóty
        /// </summary>
        private void CreateDimensions(List<PartTypes> allDimParts, Drawing currentDrawing)
        {
            // The current plane is saved so the finally block can restore it; the plane is reset
            // to global and then set to the view's display system, so the model coordinates read
            // below are expressed in the view.
            CoordinateSystem plateCS = view.DisplayCoordinateSystem;
            WorkPlaneHandler planeHandler = model.GetWorkPlaneHandler();
            TransformationPlane currentPlane = planeHandler.GetCurrentTransformationPlane();
            planeHandler.SetCurrentTransformationPlane(new TransformationPlane());
            TransformationPlane newPlane = new TransformationPlane(plateCS);
            planeHandler.SetCurrentTransformationPlane(newPlane);
            // The try/finally makes sure the drawing is committed, the previous work plane
            // restored and progress reported even if a step in dimensioning throws.
            try
            {
                SetStatusText(localization.GetText("Create dimensions"));
                // The dimension, group and neighbour lists are fields shared with the helpers;
                // they are recreated here so nothing carries over from a previously dimensioned
                // view.
                view.Select();
                // this is reset every time we dimension a new view
                dimensions = new List<DimensionGroup>();
                groupedDimensions = new List<DimensionGroup>();
                longNeighbours = new List<NeighbourItem>();
                tranNeighbours = new List<NeighbourItem>();

                // Progress
                lastGridDistance = 0;
                // Progress starts at 0; the part loop and the dimension loop each add up to half
                // of defaultAlignValue.
                backgroundWorker.ReportProgress((int)lastGridDistance);

                // 1. get grids for any use
                if ((allDimParts.Count > 0) && gridDimension)
                {
                    // Grid lines are only collected when there are parts and at least one grid
                    // direction is enabled; TryCreateGridDimension reads the lists this fills.
                    if (gridLongitudnial || gridTransversal)
                    {
                        // CollectGridLines fills horizontalGridLines, verticalGridLines and
                        // allGridLines from the view's grid lines.
                        CollectGridLines();
                    }
                }

                // ( #29 ) we need this for counting progress %
                int progressSteps = allDimParts.Count;

                // we will need this later so we need to sort it
                allDimParts.Sort(ComparePartPositions);

                // 2. sort
                for (int i = 0; i < allDimParts.Count; i++)
                {
                    // Each PartTypes entry pairs the model part, used for geometry, with its
                    // drawing part, which is handed to every DimensionSegment.
                    PartTypes mPart = allDimParts[i];
                    Part part = mPart.modelPart;
                    DrawingPart drawP = mPart.drawingPart;

                    // The part is selected from the model so its solid and coordinate system are
                    // read in the current work plane.
                    part.Select();

                    // New method to get better info
                    SetPlane setPlane = new SetPlane(model);
                    // Every point used later for this part's dimensions is registered with
                    // setPlane between Begin and End.
                    setPlane.AddModelObjects(part);

                    // NOTE: (#27)
                    // There was x axis and for curved beam dimensioning was bad
                    Vector partAxisX = part.GetCoordinateSystem().AxisX;
                    // Of the part's X and Y axes, the one with the smaller vertical (Z) component
                    // becomes the plane axis. Example: X (0, 0.8, 0.6) against Y (1, 0, 0) gives
                    // 0.6 > 0, so Y is used.
                    partAxisX.Normalize();

                    Vector partAxisY = part.GetCoordinateSystem().AxisY;
                    partAxisY.Normalize();

                    if (Compare.GT(Math.Abs(partAxisX.Z), Math.Abs(partAxisY.Z)))
                    {
                        partAxisX = partAxisY;
                    }
                    // ======
                    setPlane.Begin(new Point(0, 0, 0), partAxisX, new Vector(0, 0, 1));

                    // contur
                    Polygon polyPart = PolygonHelper.BuildMidPlanePolygon(part, model);
                    // The mid-plane contour points are added so they go through the same plane
                    // handling as the rectangle corners.
                    setPlane.AddArrayList(polyPart.Points);

                    // bounding box
                    Solid solidPart = part.GetSolid(Solid.SolidCreationTypeEnum.FITTED);

                    // The corners come from the fitted solid's minimum and maximum X and Z, with Y
                    // fixed at 0.
                    Point firstPoint = new Point(solidPart.MinimumPoint.X, 0, solidPart.MinimumPoint.Z);
                    Point secondPoint = new Point(solidPart.MaximumPoint.X, 0, solidPart.MinimumPoint.Z);
                    Point thirdPoint = new Point(solidPart.MaximumPoint.X, 0, solidPart.MaximumPoint.Z);
                    // The fourth corner closes the parallelogram as first + (third − second). With
                    // min (0, ·, 0) and max (6000, ·, 2000) the corners are (0,0,0), (6000,0,0),
                    // (6000,0,2000) and (0,0,2000).
                    Point fourtPoint = firstPoint + (thirdPoint - secondPoint);

                    setPlane.AddPoints(firstPoint);
                    setPlane.AddPoints(secondPoint);
                    setPlane.AddPoints(thirdPoint);
                    setPlane.AddPoints(fourtPoint);
                    // ======

                    // Mid points
                    Point longPlus = null;
                    // The "Plus" and "Sli" points are the two ends of the single part dimension
                    // line in each direction; they stay null when that direction is disabled, and
                    // null skips the later DimensionSegment.
                    Point tranPlus = null;

                    // create longsPlus for insert dimension line
                    Point longSli = null;
                    Point tranSli = null;

                    if (partDimension)
                    {
                        // If is longitudnial
                        if (partLongitudnial)
                        {
                            // Location 1 maps to ratio 0.25, location 2 to 0.75, and any other
                            // value to the middle, 0.5.
                            double longPos = 0.5;
                            if (partLongLocation == 1) { longPos = 0.25; }
                            else if (partLongLocation == 2) { longPos = 0.75; }

                            // The longitudinal ends lie on the first–fourth edge and the
                            // second–third edge at the same ratio, so the line runs across the
                            // rectangle between those two opposite edges.
                            longPlus = DimensionHelper.PointAlongLine(firstPoint, fourtPoint, longPos);
                            longSli = DimensionHelper.PointAlongLine(secondPoint, thirdPoint, longPos);

                            setPlane.AddPoints(longPlus);
                            setPlane.AddPoints(longSli);
                        }

                        // If is transversal
                        if (partTransversal)
                        {
                            double tranPos = 0.5;
                            if (partTranLocation == 1) { tranPos = 0.25; }
                            else if (partTranLocation == 2) { tranPos = 0.75; }

                            // The transversal ends lie on the first–second edge and the
                            // fourth–third edge, the other pair of opposite edges, at the chosen
                            // ratio.
                            tranPlus = DimensionHelper.PointAlongLine(firstPoint, secondPoint, tranPos);
                            tranSli = DimensionHelper.PointAlongLine(fourtPoint, thirdPoint, tranPos);

                            setPlane.AddPoints(tranPlus);
                            setPlane.AddPoints(tranSli);
                        }
                    }
                    // ======

                    // 3. contur - but have be checked everytime because it will always take grid point intersect with part
                    Polygon gridPolygon = null;  // NOTE: (#16) need to be separate for setPlane

                    if (gridDimension)
                    {
                        // NOTE: (#16)
                        // no need to do this if there is no grid line dimensioning method enabled
                        if (gridLongitudnial || gridTransversal)
                        {
                            // The view-based part polygon supplies the edges from which grid
                            // dimensions are measured; it stays null when no grid direction is
                            // enabled.
                            gridPolygon = PolygonHelper.BuildPartPolygon(part, model, view);

                            if (gridPolygon != null)
                            {
                                setPlane.AddArrayList(gridPolygon.Points);
                            }
                        }
                    }

                    // End is called once per part, after every point has been added and before any
                    // of them are used.
                    setPlane.End();  // dont forget this after we used setPlane

                    // ======
                    List<PointList> gridLongPointlist = new List<PointList>();
                    List<PointList> gridTranPointlist = new List<PointList>();

                    List<PointList> gridInCenterLong = new List<PointList>();
                    List<PointList> gridInCenterTran = new List<PointList>();

                    // The newPoint variables hold the current edge point that a grid or in-center
                    // dimension is measured from.
                    Point newPoint1 = null;
                    Point newPoint2 = null;
                    Point newPoint3 = null;

                    // 4. Load the gridline in the part and prepare point lists
                    if (gridDimension)
                    {
                        List<LineSegment> longStraigts = new List<LineSegment>();
                        List<LineSegment> tranStraigts = new List<LineSegment>();
                        List<LineSegment> lineForInCenter = new List<LineSegment>();

                        // depAxis is the rectangle's first-to-second direction; the in-center loop
                        // below uses it to decide whether a skewed edge counts as longitudinal.
                        Vector depAxis = new Vector(secondPoint - firstPoint);

                        if (gridPolygon != null)
                        {
                            // ClassifyPolygonEdges splits the polygon edges against the two
                            // rectangle directions into longitudinal edges, transversal edges and
                            // edges for in-center dimensioning, all returned through the ref
                            // lists.
                            ClassifyPolygonEdges(gridPolygon, new Vector(fourtPoint - firstPoint),
                                new Vector(secondPoint - firstPoint), ref longStraigts, ref tranStraigts, ref lineForInCenter);
                        }

                        // loop through both directions straight lines and set points (middle)
                        double longRatio = 0.5;     // Ratio between first and second point (0.5 = middle, 0.25 = 25% from first point)
                        // These ratios keep 0.5 when their direction is disabled, and the
                        // in-center loop below still uses them.
                        double tranRatio = 0.5;

                        // Longitudnial
                        if (gridLongitudnial)
                        {
                            longRatio = 0.5;

                            // Grid locations use the same mapping as part locations: 1 gives 0.25,
                            // 2 gives 0.75, any other value gives 0.5.
                            if (gridLongLocation == 1) { longRatio = 0.25; }
                            else if (gridLongLocation == 2) { longRatio = 0.75; }

                            List<CombinedDimension> combinedList1 = new List<CombinedDimension>();

                            for (int j = 0; j < longStraigts.Count; j++)
                            {
                                // Each longitudinal edge gets one start point at longRatio along
                                // it; grid dimensions are measured from that point.
                                newPoint1 = DimensionHelper.PointAlongLine(longStraigts[j].Point1, (longStraigts[j].Point2), longRatio);
                                
                                // Without gridCombine, each edge yields its own point lists, one
                                // per grid line within reach; with gridCombine, AddGridDimensions
                                // accumulates all edges into combinedList1, and those lists are
                                // taken afterwards.
                                if (!gridCombine)
                                {
                                    List<PointList> pointlists = new List<PointList>();
                                    if (TryCreateGridDimension(longStraigts[j].Point1, longStraigts[j].Point2, newPoint1, out pointlists))
                                    {
                                        gridLongPointlist.AddRange(pointlists);
                                    }
                                }
                                else
                                {
                                    AddGridDimensions(longStraigts[j].Point1, longStraigts[j].Point2, newPoint1, ref combinedList1);
                                }
                            }

                            // dimension come here
                            if (gridCombine && combinedList1.Count > 0)
                            {
                                for (int j = 0; j < combinedList1.Count; j++)
                                {
                                    // Each combined entry gives one point list, so the combined
                                    // mode produces a single list per CombinedDimension.
                                    gridLongPointlist.Add(combinedList1[j].pointList);
                                }
                            }
                        }

                        // Transversal
                        if (gridTransversal)
                        {
                            tranRatio = 0.5;
                            if (gridTranLocation == 1) { tranRatio = 0.25; }
                            else if (gridTranLocation == 2) { tranRatio = 0.75; }

                            List<CombinedDimension> combinedList2 = new List<CombinedDimension>();

                            for (int j = 0; j < tranStraigts.Count; j++)
                            {
                                // The transversal edges follow the same two modes as the
                                // longitudinal ones, using tranRatio and combinedList2.
                                newPoint2 = DimensionHelper.PointAlongLine(tranStraigts[j].Point1, (tranStraigts[j].Point2), tranRatio);

                                if (!gridCombine)
                                {
                                    List<PointList> pointlists = new List<PointList>();
                                    if (TryCreateGridDimension(tranStraigts[j].Point1, tranStraigts[j].Point2, newPoint2, out pointlists))
                                    {
                                        gridTranPointlist.AddRange(pointlists);
                                    }
                                }
                                else
                                {
                                    AddGridDimensions(tranStraigts[j].Point1, tranStraigts[j].Point2, newPoint2, ref combinedList2);
                                }
                            }

                            // dimension come here
                            if (gridCombine && combinedList2.Count > 0)
                            {
                                for (int j = 0; j < combinedList2.Count; j++)
                                {
                                    gridTranPointlist.Add(combinedList2[j].pointList);
                                }
                            }
                        }

                        double inCenterRatio = 0.5;
                        bool longInCenter = true;
                        for (int j = 0; j < lineForInCenter.Count; j++)
                        {
                            // The edge direction is flattened to the XY plane and normalized
                            // before its perpendicular is compared with depAxis.
                            Vector dir = new Line(lineForInCenter[j].Point1, lineForInCenter[j].Point2).Direction;
                            dir.Z = 0;
                            dir.Normalize();

                            // (dir.Y, −dir.X, 0) is dir turned by 90°. If it is parallel to
                            // depAxis, the edge is treated as longitudinal. Example: dir (0,1,0)
                            // gives (1,0,0), which is parallel to an X-directed depAxis.
                            if (PolygonHelper.AreVectorsParallel(new Vector(dir.Y, -1 * dir.X, dir.Z) * gridMaxDistance, depAxis))
                            {
                                inCenterRatio = longRatio;
                                longInCenter = true;
                            }
                            else
                            {
                                inCenterRatio = tranRatio;
                                longInCenter = false;
                            }

                            // The in-center start point uses the ratio of the direction the edge
                            // was assigned to.
                            newPoint3 = DimensionHelper.PointAlongLine(lineForInCenter[j].Point1, (lineForInCenter[j].Point2), inCenterRatio);

                            List<PointList> pointlists = new List<PointList>();
                            // Prepare two lists with specific rotated lines
                            if (CollectPartDimensions(dir, newPoint3, out pointlists))
                            {
                                if (longInCenter)
                                {
                                    gridInCenterLong.AddRange(pointlists);
                                }
                                else
                                {
                                    gridInCenterTran.AddRange(pointlists);
                                }
                            }
                        }
                    }

                    // ======
                    // Clear Z
                    firstPoint.Z = secondPoint.Z = thirdPoint.Z = fourtPoint.Z = 0;

                    // Built polygon for offset dimensions
                    Polygon ownContur = new Polygon();
                    // The corner order first, second, third, fourth is relied on by the neighbour
                    // lead lines and the center-contour tests below through indexes 0, 1, Count−2
                    // and Count−1.
                    ownContur.Points.Add(firstPoint);
                    ownContur.Points.Add(secondPoint);
                    ownContur.Points.Add(thirdPoint);
                    ownContur.Points.Add(fourtPoint);

                    // This flag is false in both calls that use it, so part dimensions are always
                    // created without the grid "do not" condition.
                    bool _gridDoNotCondition = false;
                    // Part will be ownContur
                    if (polyPart.Points.Count == 0)
                    {
                        // When the mid-plane polygon has no points, the rectangle stands in for
                        // it, so polyPart is never empty in the center-contour tests.
                        polyPart = ownContur;
                    }
                    else
                    {
                        // Clear Z
                        for (int j = 0; j < polyPart.Points.Count; j++)
                        {
                            (polyPart.Points[j] as Point).Z = 0;
                        }
                    }

                    // Long partsDimension
                    if (partDimension)
                    {
                        // "Align and condition" has values and dimension is longitudinal
                        if (partLongitudnial && partLongConsiderPlays > 0 && partLongConsiderValue > 0)
                        {
                            // builder insert lines and offset
                            NeighbourItem item = new NeighbourItem();
                            // For the longitudinal direction the lead lines are the rectangle
                            // edges first–fourth and second–third, the same edges the longitudinal
                            // part dimension ends on.
                            item.leadLine = new Line(ownContur.Points[0] as Point, ownContur.Points[ownContur.Points.Count - 1] as Point);   // near lead point
                            item.leadLine2 = new Line(ownContur.Points[1] as Point, ownContur.Points[ownContur.Points.Count - 2] as Point);   // far lead point

                            // add to list
                            longNeighbours.Add(item);
                        }

                        // Neighbour items are only recorded when both the plays count and the
                        // value are positive; AttachNeighbours later uses them with those same two
                        // settings.
                        if (partTransversal && partTranConsiderPlays > 0 && partTranConsiderValue > 0)
                        {
                            NeighbourItem item = new NeighbourItem();
                            // Transversal lead lines are the edges first–second and fourth–third.
                            item.leadLine = new Line(ownContur.Points[0] as Point, ownContur.Points[1] as Point);
                            item.leadLine2 = new Line(ownContur.Points[ownContur.Points.Count - 1] as Point, ownContur.Points[ownContur.Points.Count - 2] as Point);

                            tranNeighbours.Add(item);
                        }
                    }

                    // Longsplus -> Part otherperp
                    if ((longPlus != null) && (longSli != null))
                    {
                        // The boolean true marks a longitudinal segment; AddOrMergeDimension
                        // either merges it into a matching entry of dimensions or adds a new one
                        // of type PARTLONG.
                        DimensionSegment margin = new DimensionSegment(longPlus, longSli, ownContur, drawP, true, _gridDoNotCondition);
                        DimensionHelper.AddOrMergeDimension(margin, Constants.dimensionType.PARTLONG, ref dimensions);
                    }

                    // if there is some mid point (transversal) selected
                    if ((tranPlus != null) && (tranSli != null))
                    {
                        _gridDoNotCondition = false;
                        // Only the transversal ends are flattened here; they go to the segment
                        // with Z equal to 0.
                        tranPlus.Z = 0;
                        tranSli.Z = 0;

                        DimensionSegment offItem = new DimensionSegment(tranPlus, tranSli, ownContur, drawP, false, _gridDoNotCondition);
                        DimensionHelper.AddOrMergeDimension(offItem, Constants.dimensionType.PARTTRAN, ref dimensions);
                    }
                    // ======

                    // Create gridlines based on list created above
                    if (gridLongPointlist.Count > 0)
                    {
                        for (int j = 0; j < gridLongPointlist.Count; j++)
                        {
                            // Each grid point list becomes its own segment against the rectangle
                            // contour, typed GRIDLONG so post-processing can tell it from part
                            // dimensions.
                            DimensionSegment item = new DimensionSegment(gridLongPointlist[j], ownContur, drawP, true, false);
                            DimensionHelper.AddOrMergeDimension(item, Constants.dimensionType.GRIDLONG, ref dimensions);
                        }
                    }

                    // transversal too
                    if (gridTranPointlist.Count > 0)
                    {
                        for (int j = 0; j < gridTranPointlist.Count; j++)
                        {
                            DimensionSegment item = new DimensionSegment(gridTranPointlist[j], ownContur, drawP, false, false);
                            DimensionHelper.AddOrMergeDimension(item, Constants.dimensionType.GRIDTRAN, ref dimensions);
                        }
                    }

                    // Additional 3.5
                    if (gridInCenterLong.Count > 0 && gridLongitudnial)
                    {
                        // NOTE: (#23)
                        Polygon centerContour;
                        // In-center grid dimensions use the real polygon as contour only when
                        // neither of its two long sides (last→first and second→second-to-last)
                        // points along the rectangle's long axis, i.e. when the outline is skewed;
                        // otherwise they use the rectangle.
                        Vector longAxis3 = new Vector(fourtPoint - firstPoint);
                        longAxis3.Normalize();
                        Vector lengthAxis31 = new Vector((polyPart.Points[polyPart.Points.Count - 1] as Point) - (polyPart.Points[0] as Point));
                        lengthAxis31.Normalize();
                        Vector lengthAxis32 = new Vector((polyPart.Points[polyPart.Points.Count - 2] as Point) - (polyPart.Points[1] as Point));
                        lengthAxis32.Normalize();
                        if (!PolygonHelper.AreVectorsEqual(longAxis3, lengthAxis31) && !PolygonHelper.AreVectorsEqual(longAxis3, lengthAxis32))
                        {
                            centerContour = polyPart;
                        }
                        else
                        {
                            centerContour = ownContur;
                        }
                        for (int j = 0; j < gridInCenterLong.Count; j++)
                        {
                            DimensionSegment item = new DimensionSegment(gridInCenterLong[j], centerContour, drawP, true, false);
                            DimensionHelper.AddOrMergeDimension(item, Constants.dimensionType.GRIDLONG, ref dimensions);
                        }
                    }

                    // transversal too
                    if (gridInCenterTran.Count > 0 && gridTransversal)
                    {
                        Polygon centerContour;
                        // The transversal test compares the rectangle's first-to-second axis with
                        // the polygon sides 0→1 and last→second-to-last, choosing the contour the
                        // same way.
                        Vector tranAxis = new Vector(secondPoint - firstPoint);
                        tranAxis.Normalize();
                        Vector lengthAxis3 = new Vector((polyPart.Points[1] as Point) - (polyPart.Points[0] as Point));
                        lengthAxis3.Normalize();
                        Vector lengthAxis32 = new Vector((polyPart.Points[polyPart.Points.Count - 2] as Point) - (polyPart.Points[polyPart.Points.Count - 1] as Point));
                        lengthAxis32.Normalize();
                        if (!PolygonHelper.AreVectorsEqual(tranAxis, lengthAxis3) && !PolygonHelper.AreVectorsEqual(tranAxis, lengthAxis32))
                        {
                            centerContour = polyPart;
                        }
                        else
                        {
                            centerContour = ownContur;
                        }
                        for (int j = 0; j < gridInCenterTran.Count; j++)
                        {
                            DimensionSegment item = new DimensionSegment(gridInCenterTran[j], centerContour, drawP, false, false);
                            DimensionHelper.AddOrMergeDimension(item, Constants.dimensionType.GRIDTRAN, ref dimensions);
                        }
                    }

                    // progress
                    lastGridDistance += (defaultAlignValue * 0.5) / progressSteps;
                    backgroundWorker.ReportProgress((int)lastGridDistance);
                } // end of list 1 loop                

                // ======

                // Postprocess

                // String for progress bar
                string otherTextOfDim = "Dimension";

                // From here progress is counted per dimension group; an empty list skips the loop,
                // so nothing is divided.
                progressSteps = dimensions.Count;

                // NOTE: (#8)
                // second region "we" have to do before combining grid lines to be sorted...
                if (tranNeighbours.Count > 0)
                {
                    // Neighbours are attached before redundancy removal and grouping, since the
                    // existing note says this step has to come before grid lines are combined and
                    // sorted.
                    DimensionHelper.AttachNeighbours(ref dimensions, tranNeighbours, Constants.dimensionType.PARTTRAN, partTranConsiderPlays, partTranConsiderValue);
                }
                if (longNeighbours.Count > 0)
                {
                    DimensionHelper.AttachNeighbours(ref dimensions, longNeighbours, Constants.dimensionType.PARTLONG, partLongConsiderPlays, partLongConsiderValue);
                }

                if (gridDimension)
                {
                    // RemoveRedundantDimensions only runs when grid dimensioning is on, when grid
                    // and part dimensions can coincide.
                    DimensionHelper.RemoveRedundantDimensions(ref dimensions);
                }

                // ======

                if (partDimension)
                {
                    // Condition - (grouping)
                    if ((partLongitudnial && (partLongGroupNum > 0)) || (partTransversal && (partTranGroupNum > 0)))
                    {
                        // SplitByCondition receives dimensions by ref; its result is kept in
                        // groupedDimensions, which is drawn last, with part marks instead of plain
                        // dimension sets.
                        groupedDimensions = DimensionHelper.SplitByCondition(ref dimensions, partLongGroupNum, partTranGroupNum);
                    }

                    // (#16) - Eliminate characteristic lines
                    if ((partLongitudnial && partLongEliminateIdent) || (partTransversal && partTranEliminateIdent))
                    {
                        // ApplyPartFilters gets both eliminate flags and the transversal eliminate
                        // value, and edits dimensions in place.
                        DimensionHelper.ApplyPartFilters(ref dimensions, partLongEliminateIdent, partTranEliminateIdent, partTranEliminValue);
                    }

                    // Align to floatin
                    if (partLongitudnial && (partLongAlign > 1) && (partLongAlignValue > 0))
                    {
                        // Align modes above 1 with a positive value are grouped and aligned by
                        // that value; mode 3 also goes through the fixed grouping below, while
                        // mode 2 only gets this step.
                        DimensionHelper.GroupAndAlignDimensions(ref dimensions, Constants.dimensionType.PARTLONG, partLongAlignValue);
                    }
                    if (partTransversal && (partTranAlign > 1) && (partTranAlignValue > 0))
                    {
                        DimensionHelper.GroupAndAlignDimensions(ref dimensions, Constants.dimensionType.PARTTRAN, partTranAlignValue);
                    }

                    // Align to fixed
                    if (partLongitudnial)
                    {
                        // Modes 1 and 3 group every dimension of the type together through
                        // GroupByDimensionType.
                        if (partLongAlign == 1 || partLongAlign == 3)       // Fixed or axis
                        {
                            DimensionHelper.GroupByDimensionType(ref dimensions, Constants.dimensionType.PARTLONG);
                        }
                    }
                    if (partTransversal)
                    {
                        if (partTranAlign == 1 || partTranAlign == 3)       // Fixed or axis
                        {
                            DimensionHelper.GroupByDimensionType(ref dimensions, Constants.dimensionType.PARTTRAN);
                        }
                    }
                }
                
                // ======

                // Adding points to dimensions
                for (int i = 0; i < dimensions.Count; i++)
                {
                    // Segments are sorted before the point lists are filled, so each list is in
                    // order along the dimension line.
                    dimensions[i].SortSegments();
                    Constants.dimensionType dType = dimensions[i].GetDimensionKind();

                    // The property name picks the dimension settings for the kind; for an
                    // unmatched kind, otherTextOfDim keeps its previous value, initially
                    // "Dimension".
                    switch (dType)
                    {
                        case Constants.dimensionType.PARTLONG:
                            otherTextOfDim = partLongProperty;
                            break;
                        case Constants.dimensionType.PARTTRAN:
                            otherTextOfDim = partTranProperty;
                            break;
                        case Constants.dimensionType.GRIDLONG:
                            otherTextOfDim = gridLongProperty;
                            break;
                        case Constants.dimensionType.GRIDTRAN:
                            otherTextOfDim = gridTranProperty;
                            break;
                    }

                    List<PointList> pointLists = new List<PointList>();
                    // One group can produce several point lists, and each becomes a separate
                    // dimension set with the same property.
                    dimensions[i].FillPointLists(ref pointLists);

                    for (int j = 0; j < pointLists.Count; j++)
                    {
                        PointList pl = pointLists[j];
                        CreateDimensionSet2(pl, otherTextOfDim, null);
                    }

                    // Progress
                    lastGridDistance += (defaultAlignValue * 0.5) / progressSteps;
                    backgroundWorker.ReportProgress((int)lastGridDistance);
                }

                // ======
                // NOTE: order of creation is essential


                // Grouped items in dimensions
                if (groupedDimensions.Count > 0)
                {
                    DrawingPartMark preMark = null;
                    DrawingPartMark secMark = null;
                    DrawingPartMark preMark2 = null;
                    DrawingPartMark secMark2 = null;

                    // The view scale and two text attribute sets (longitudinal and transversal)
                    // are prepared once and shared by every mark created below.
                    double scale = view.Attributes.Scale;
                    Text.TextAttributes localAttrib = CreateDimensionTextAttributes(partLongProperty, null);
                    Text.TextAttributes localAttrib2 = CreateDimensionTextAttributes(partTranProperty, null);

                    for (int j = 0; j < groupedDimensions.Count; j++)
                    {
                        // Defaults are the longitudinal attributes and location; a PARTTRAN group
                        // switches to the transversal ones.
                        Text.TextAttributes currAttr = localAttrib;
                        int location = partLongGroupLocation;

                        groupedDimensions[j].SortSegments();
                        Constants.dimensionType dType = groupedDimensions[j].GetDimensionKind();

                        switch (dType)
                        {
                            case Constants.dimensionType.PARTLONG:
                                otherTextOfDim = partLongGroupProperty;
                                currAttr = localAttrib;
                                location = partLongGroupLocation;
                                break;
                            case Constants.dimensionType.PARTTRAN:
                                otherTextOfDim = partTranGroupProperty;
                                currAttr = localAttrib2;
                                location = partTranGroupLocation;
                                break;
                        }

                        DimensionGroup item = groupedDimensions[j];
                        PointList outline;
                        // Groups without an outline create no marks and no dimension, but they
                        // still count toward progress.
                        if (item.TryGetOutline(out outline))
                        {
                            Part modV = item.GetModelPart();
                            string firLeadPointString = "";
                            string secLeadPointString = "";
                            string firstLeadUnit = "";
                            string secondLeadUnit = "";
                            View vie = item.GetView();


                            // prefixNumPos decides which lead string gets the segment count
                            // followed by "units"; 1 means the first, 2 the second, and anything
                            // else neither.
                            if (prefixNumPos == 1)         // first
                            {
                                firLeadPointString = item.GetSegments().Count.ToString();
                                firstLeadUnit = "units";
                            }
                            else if (prefixNumPos == 2)    // second
                            {
                                secLeadPointString = item.GetSegments().Count.ToString();
                                secondLeadUnit = "units";
                            }

                            // prefixLengthPos appends the formatted length of the first segment.
                            // With 5 segments and both positions at 1, the first string is
                            // "5units" plus the formatted length; if the count sits in the other
                            // string, the unit text stays empty.
                            if (prefixLengthPos == 1)      // first
                            {
                                firLeadPointString = firLeadPointString + firstLeadUnit + FormatDimensionValue(item.GetDrawingPart(), otherTextOfDim, item.GetFirstSegmentLength());
                            }
                            else if (prefixLengthPos == 2) // second
                            {
                                secLeadPointString = secLeadPointString + secondLeadUnit + FormatDimensionValue(item.GetDrawingPart(), otherTextOfDim, item.GetFirstSegmentLength());
                            }

                            if (firLeadPointString != string.Empty)
                            {
                                // A prefix mark is created only when its lead string has content;
                                // the item mark (prefixItems) and suffix mark (suffixItems) are
                                // created for every group.
                                preMark = new DrawingPartMark(modV, vie, "", "", prefixStandard, 1, firLeadPointString, scale, currAttr);
                            }
                            
                            secMark = new DrawingPartMark(modV, vie, prefixItems, "", prefixStandard, 0, "", scale, currAttr);

                            if (secLeadPointString != string.Empty)
                            {
                                preMark2 = new DrawingPartMark(modV, vie, "", "", prefixStandard, 1, secLeadPointString, scale, currAttr);
                            }

                            secMark2 = new DrawingPartMark(modV, vie, suffixItems, "", prefixStandard, 0, "", scale, currAttr);

                            // All four marks and the group location go to DrawPartDimension along
                            // with the outline and property.
                            DrawPartDimension(item.GetDrawingPart(), outline, otherTextOfDim, prefixStandard, prefixStandard, preMark, secMark, preMark2, secMark2, location);
                        }

                        // Progress
                        lastGridDistance += (defaultAlignValue * 0.5) / progressSteps;
                        backgroundWorker.ReportProgress((int)lastGridDistance);
                    }
                }

                // ==================================================================
                // NOTE (#25) need to update every time drawing's finished
                backgroundWorker.ReportProgress((int)defaultAlignValue);
            }
            finally
            {
                // Committing the drawing and restoring the saved work plane here undoes the plane
                // change made at the start, on success and on failure alike.
                currentDrawing.CommitChanges();
                planeHandler.SetCurrentTransformationPlane(currentPlane);
                backgroundWorker.ReportProgress((int)defaultAlignValue);
            }
        }
        # endregion 
        # region   territory for gridLines good handling
        /// <summary>
        /// Funkce ktera vytvori gridy do listu v zavislosti na textikkovych hodnot property
        /// </summary>
        private void CollectGridLines()
        {
            // Only GridLine objects are enumerated from the current view.
            Type[] filterDrawingsObjects = new[] {
                  typeof(GridLine),
            };
            DrawingObjectEnumerator doE = view.GetAllObjects(filterDrawingsObjects);

            // The three lists are recreated on every call, so they describe only the view being
            // dimensioned.
            allGridLines = new List<Line>();
            horizontalGridLines = new List<Line>();
            verticalGridLines = new List<Line>();
            while (doE.MoveNext())
            {
                if (doE.Current is GridLine)
                {
                    GridLine gLine = doE.Current as GridLine;
                    // Labels are switched on at both ends of each grid line found in the view.
                    gLine.Attributes.DrawTextAtStartOfGridLine = true;
                    gLine.Attributes.DrawTextAtEndOfGridLine = true;

                    # region   what I need for calculation
                    // The line is rebuilt in 2D from the X and Y of its start and end label grid
                    // points.
                    Line gridLine = new Line(new Point(gLine.StartLabel.GridPoint.X, gLine.StartLabel.GridPoint.Y), new Point(gLine.EndLabel.GridPoint.X, gLine.EndLabel.GridPoint.Y));
                    #endregion 

                    Vector gridAxis = gridLine.Direction;
                    gridAxis.Normalize();

                    // A direction with X non-zero and Y zero counts as horizontal, X zero and Y
                    // non-zero as vertical; zero-length and skewed lines only go to allGridLines.
                    // Each grid line is added to allGridLines exactly once.
                    if (Compare.NZ(gridAxis.X) && Compare.ZR(gridAxis.Y))
                    {
                        horizontalGridLines.Add(gridLine);
                        allGridLines.Add(gridLine);
                        continue;
                    }
                    else if (Compare.ZR(gridAxis.X))
                    {
                        if (!Compare.NZ(gridAxis.Y)) { allGridLines.Add(gridLine); continue; }

                        verticalGridLines.Add(gridLine);
                    }
                    else
                    {
                        allGridLines.Add(gridLine);
                        continue;
                    }

                    // Only vertical lines reach this line, because every other branch adds to
                    // allGridLines and continues.
                    allGridLines.Add(gridLine);
                }
            }
        }

        /// <summary>
        /// Funkce ktera zjisti jestli je dimenzovani dvojici, protoze se cary deli a jsou podle definice v property gridCombine
        /// zahrnuty jako jedna nebo dvojice kot
        /// </summary>
        /// <param name="lineStart"> start of line </param>
        /// <param name="lineEnd"> end of line </param>
        /// <param name="ownerPoint"> owner point </param>
        /// <param name="pointLists"> probable lines </param>
        /// <returns></returns>
        private bool TryCreateGridDimension(Point lineStart, Point lineEnd, Point ownerPoint, out List<PointList> pointLists)
        {
            // The edge direction and the owner point are flattened to Z = 0; the owner point is
            // changed in place, so the caller's point is flattened too.
            bool result = false;
            pointLists = new List<PointList>();
            Vector direction = new Line(lineStart, lineEnd).Direction;
            double distance = 0;
            direction.Z = 0;

            direction.Normalize();
            ownerPoint.Z = 0;

            // Horizontal edges are measured against horizontal grid lines and vertical edges
            // against vertical ones. Any other direction goes to CollectPartDimensions.
            if (Compare.NZ(direction.X) && Compare.ZR(direction.Y))
            {
                for (int i = 0; i < horizontalGridLines.Count; i++)
                {
                    distance = Distance.PointToLine(ownerPoint, horizontalGridLines[i]);
                    // Grid lines closer than 3 or farther than gridMaxDistance from the owner
                    // point are skipped.
                    if (Compare.LE(distance, gridMaxDistance) && Compare.GE(distance, 3))
                    {
                        List<Point> pointsRha = new List<Point>();
                        // A vertical segment from ownerPoint − gridMaxDistance to ownerPoint +
                        // gridMaxDistance in Y is intersected with the grid line. Example: owner
                        // (1000,500), max 2000, grid y = 1500 gives distance 1000 and the list
                        // [(1000,500), (1000,1500)].
                        if (Intersect.IntersectLineToLineSegment3D(horizontalGridLines[i], new LineSegment(ownerPoint + new Point(0, gridMaxDistance * -1, 0), new Point(0, gridMaxDistance, 0) + ownerPoint), ref pointsRha))
                        {
                            if (pointsRha.Count > 0)
                            {
                                PointList l = new PointList();
                                l.Add(ownerPoint);
                                l.Add(pointsRha[0]);
                                pointLists.Add(l);
                            }
                        }
                    }
                }
            }
            else if (Compare.ZR(direction.X) && Compare.NZ(direction.Y))
            {
                for (int i = 0; i < verticalGridLines.Count; i++)
                {
                    distance = Distance.PointToLine(ownerPoint, verticalGridLines[i]);
                    // Vertical edges use a horizontal probe segment of the same half-length in X,
                    // paired with vertical grid lines.
                    if (Compare.LE(distance, gridMaxDistance) && Compare.GE(distance, 3))
                    {
                        List<Point> pointsS = new List<Point>();
                        if (Intersect.IntersectLineToLineSegment3D(verticalGridLines[i], new LineSegment(ownerPoint + new Point(-1 * gridMaxDistance, 0, 0), new Point(gridMaxDistance, 0, 0) + ownerPoint), ref pointsS))
                        {
                            if (pointsS.Count > 0)
                            {
                                PointList l = new PointList();
                                l.Add(ownerPoint);
                                l.Add(pointsS[0]);
                                pointLists.Add(l);
                            }
                        }
                    }
                }
            }
            else
            {
                CollectPartDimensions(direction, ownerPoint, out pointLists);
            }

            // The result is true exactly when at least one point list was produced, whichever
            // branch built it.
            if (pointLists.Count > 0)
            {
                result = true;
            }
            return result;
        }
        # endregion 
    }
}
