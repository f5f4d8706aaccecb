/*
 * Builds a border beam along the slab edge nearest a given beam, and places work-plane frames and
 * offsets from beams and slab solids. CreateBorderBeam switches the model's transformation plane
 * to a frame built from secondBeam (or the slab) and endMarkerBeam. It cuts the slab solid with
 * planes of constant Y, takes the largest outline in XZ and splits it between its bottom and top
 * extreme points, then inserts firstBeam along the chosen edge before restoring the saved plane.
 * SetOriginAtMidpoint and SetAxesFromBeam then read firstBeam, while secondBeam and endMarkerBeam
 * must hold beams before the methods that Select them run.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using TS = Tekla.Structures;
using TSD = Tekla.Structures.Datatype;
using TSM = Tekla.Structures.Model;
using TSG = Tekla.Structures.Geometry3d;
using TSUI = Tekla.Structures.Model.UI;

using pelnovel;
using GarraVio;

partial class SlabConnectionBuilder
{
    /// <summary>
    /// Settings source; topOffsetSystem, topOffsetVal and borderIndex are read from it below.
    /// </summary>
    private StructuresDataPlugin dataPlugin;
    /// <summary>
    /// Model whose work-plane handler CreateBorderBeam uses to switch and restore the
    /// transformation plane.
    /// </summary>
    private TSM.Model model;
    private ArrayList pointBuffer;
    private PrivoRix localization;
    private double coordT, coordU, coordV, coordW;
    private int extraStartCount, extraEndCount, edgeIndex;
    private double extraStartTotal;
    private double extraEndTotal;
    private double detailSpacing;
    private TSG.Point basePoint;
    /// <summary>
    /// Replaced by the beam CreateBorderBeam inserts, then read as the border edge by
    /// SetOriginAtMidpoint and SetAxesFromBeam.
    /// </summary>
    private TSM.Beam firstBeam;
    /// <summary>
    /// Its start point anchors the line in FindIntersectionPoint and the frame origin for contour
    /// plates in CreateBorderBeam.
    /// </summary>
    private TSM.Beam secondBeam;
    /// <summary>
    /// Its start point sets the X axis direction in CreateBorderBeam and the origin X and Y in
    /// SetOriginFromStart.
    /// </summary>
    private TSM.Beam endMarkerBeam;

    private int[] nodeIds                = new int[ComponentLimits.NodeSlotCount];
    private string[] nodeNames           = new string[ComponentLimits.NodeSlotCount];
    private int[] nodeStates             = new int[ComponentLimits.NodeSlotCount];
    private int[] nodeFlags              = new int[ComponentLimits.NodeSlotCount];
    private int[] nodeLevels             = new int[ComponentLimits.NodeSlotCount];
    /// <summary>
    /// One slot longer than the other node arrays.
    /// </summary>
    private int[] nodeOffsets            = new int[ComponentLimits.NodeSlotCount + 1];
    private List<double> extraStartDistances = new List<double>();
    private List<double> extraEndDistances   = new List<double>();
    private int[] edgeOrder              = new int[ComponentLimits.NodeSlotCount];
    private double[] segmentLengths      = new double[3 * ComponentLimits.MaxExtra];
    private double[] vertexY             = new double[3 * ComponentLimits.MaxExtra];
    private double[] vertexZ             = new double[3 * ComponentLimits.MaxExtra];
    private TSG.Point[] vertexPoints = new TSG.Point[ComponentLimits.MaxLayoutPoints];
    private List<TSG.Point> outlinePoints = new List<TSG.Point>();
    private List<TSG.Point> all = new List<TSG.Point>();
    private List<TSG.Point> centerPoints = new List<TSG.Point>();
    private List<TSG.Point> cutPoints = new List<TSG.Point>();
    private List<TSG.Point> distanceMarks1 = new List<TSG.Point>();
    private List<TSG.Point> bottomPoints = new List<TSG.Point>();

    public SlabConnectionBuilder() { }
    /// <summary>
    /// Keeps the references passed in; pointBuffer starts empty.
    /// </summary>
    public SlabConnectionBuilder(ref StructuresDataPlugin structures, ref TSM.Model currentModel, PrivoRix csLocal)
    {
        dataPlugin = structures;
        model = currentModel;
        pointBuffer = new ArrayList();
        localization = csLocal;
    }

    private string GetSideName(int index, ComponentLimits.ConnectionSide typeofindex)
    {
        string val = string.Empty;
        return val;
    }
    #region 2d 3d to 3d arclist
    /// <summary>
    /// Sums the entries from index tmpmp through TKpart, both included: for [1, 2, 3, 4] with 1 and
    /// 2 it returns 5. A start above the end returns 0, and an index outside the list throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    private double SumRange(List<double> crsecs_strings, int tmpmp, int TKpart)
    {
        double tmpval = 0d;

        for (int tmtakd = tmpmp; tmtakd <= TKpart; tmtakd++)
        {
            tmpval = tmpval + crsecs_strings[tmtakd];
        }
        return tmpval;
    }

    /// <summary>
    /// Returns true when the part's solid reaches farther below Z = 0 than above it, false
    /// otherwise. For Z from -200 to 20 the bottom dominates and it returns true; for Z from -10 to
    /// 300 the top dominates and it returns false. A solid with both limits at zero returns true.
    /// </summary>
    private bool IsSolidOnLowerSide(TSM.Part Part)
    {
        bool check = Part.Select();
        TSM.Solid s = Part.GetSolid();
        bool between_wall = true;
        // The limits come from GetSolid after Select, so they are measured in the transformation
        // plane current at call time.
        double ax = System.Math.Abs(s.MinimumPoint.Z), bx;
        if (ax > (bx = System.Math.Abs(s.MaximumPoint.Z)))
        {
            if (s.MinimumPoint.Z < 0)
                between_wall = true;
            else if (s.MinimumPoint.Z > 0)
                between_wall = false;
        }
        else
        {
            if (s.MaximumPoint.Z > 0)
                between_wall = false;
            else if (s.MinimumPoint.Z < 0)
                between_wall = true;
        }
        return between_wall;
    }
    #endregion

    #region  WorkPlanes etc  ////////
    /// <summary>
    /// Moves wpFrame's origin Z in place, through the Origin point the caller's frame holds,
    /// according to dataPlugin.topOffsetSystem; values outside the listed cases leave it unchanged.
    /// IsSolidOnLowerSide decides whether the offset pushes down or up.
    /// </summary>
    private void ApplyTopOffset(TSM.Beam beam, TSM.Part slab,
        TSG.CoordinateSystem wpFrame)
    {
        bool check = IsSolidOnLowerSide(slab);

        TSM.Solid yx = beam.GetSolid();
        switch (dataPlugin.topOffsetSystem)
        {
            // Cases 0 to 2 start from the beam face on the slab's side and go further that way:
            // with the slab below, beam minimum Z of -150 and offset 20, the origin Z falls by
            // 170.
            case 0:
            case 1:
            case 2:
                if (check)
                {
                    wpFrame.Origin.Z += yx.MinimumPoint.Z;
                    wpFrame.Origin.Z -= dataPlugin.topOffsetVal;
                }
                else
                {
                    wpFrame.Origin.Z += yx.MaximumPoint.Z;
                    wpFrame.Origin.Z += dataPlugin.topOffsetVal;
                }
                break;
            // These cases shift by the offset alone, toward the slab's side.
            case 3:
            case 4:
            case 5:
            case 9:
                if (check)
                {
                    wpFrame.Origin.Z -= dataPlugin.topOffsetVal;
                }
                else
                {
                    wpFrame.Origin.Z += dataPlugin.topOffsetVal;
                }
                break;
            // These cases start from the beam face away from the slab, then still shift the offset
            // toward the slab's side.
            case 6:
            case 7:
            case 8:
                if (check)
                {
                    wpFrame.Origin.Z += yx.MaximumPoint.Z;
                    wpFrame.Origin.Z -= dataPlugin.topOffsetVal;
                }
                else
                {
                    wpFrame.Origin.Z += yx.MinimumPoint.Z;
                    wpFrame.Origin.Z += dataPlugin.topOffsetVal;
                }
                break;
        }
    }

    /// <summary>
    /// Writes into savepoint the point where a line through secondBeam's start meets the beam's
    /// plane, trying two directions and keeping the hit nearer the beam's axis segment.
    /// </summary>
    private void FindIntersectionPoint(TSM.Beam beam, TSM.Part slab, ref TSG.Point savepoint)
    {
        TSG.CoordinateSystem uom = beam.GetCoordinateSystem();
        TSG.Line line = new TSG.Line(uom.Origin, uom.Origin + uom.AxisX);

        TSG.CoordinateSystem sudo = slab.GetCoordinateSystem();
        TSG.Line calca;

        // For a contour plate the direction comes from its longest contour edge; the modulo closes
        // the polygon so the edge from the last point back to the first is tested too.
        if (slab is TSM.ContourPlate)
        {
            TSM.ContourPlate pl = (TSM.ContourPlate)slab;
            int ac = 0;
            double sumed = float.MinValue, tmpDist;
            for (int i = 0; i < pl.Contour.ContourPoints.Count; i++)
            {
                TSM.ContourPoint cPoint1 = pl.Contour.ContourPoints[i] as TSM.ContourPoint;
                TSM.ContourPoint cPoint2 = pl.Contour.ContourPoints[(i + 1) %
                    pl.Contour.ContourPoints.Count] as TSM.ContourPoint;

                tmpDist = Tekla.Structures.Geometry3d.Distance.
                    PointToPoint(cPoint1, cPoint2);
                if (Compare.GT(tmpDist, sumed))
                {
                    sumed = tmpDist;
                    ac = i;
                }
            }

            calca = new TSG.Line(pl.Contour.ContourPoints[ac] as TSG.Point,
                pl.Contour.ContourPoints[(ac + 1) % pl.Contour.ContourPoints.Count] as TSG.Point);
        }
        else
            calca = new TSG.Line(sudo.Origin, sudo.Origin + sudo.AxisX);

        // Only calca's direction is kept; its origin moves to secondBeam's start point, read fresh
        // by Select.
        secondBeam.Select();
        calca.Origin = new TSG.Point(secondBeam.StartPoint.X, secondBeam.StartPoint.Y,
                                     secondBeam.StartPoint.Z);

        // Built from the beam's coordinate system, the plane holds the beam's X and Y axes.
        TSG.GeometricPlane gp = new TSG.GeometricPlane(uom);
        TSG.Point oka = new TSG.Point();
        oka = TSG.Intersection.LineToPlane(calca, gp);

        TSG.Point sukaj = new TSG.Point();
        // Turns the direction a quarter turn about Y, (x, y, z) becoming (z, y, -x), so (1, 0, 0)
        // becomes (0, 0, -1); this gives the second candidate.
        double xtemp = calca.Direction.X;
        calca.Direction.X = calca.Direction.Z;
        calca.Direction.Z = xtemp;
        calca.Direction.Z *= -1;

        sukaj = TSG.Intersection.LineToPlane(calca, gp);
        // A candidate whose intersection is null keeps Double.MaxValue and loses; if both are
        // null, savepoint is set to null.
        double okadis = Double.MaxValue, sukadis = Double.MaxValue;

        if (oka != null)
        {

            // Each hit is moved to the beam origin's Y before measuring, so only its X and Z
            // offset from the segment between the beam origin and origin plus AxisX counts.
            okadis = TSG.Distance.PointToLineSegment(new TSG.Point(oka.X, line.Origin.Y, oka.Z),
                new TSG.LineSegment(new TSG.Point(line.Origin), new TSG.Point(
                                                                    line.Origin + line.Direction)));
        }

        if (sukaj != null)
        {
            sukadis = TSG.Distance.PointToLineSegment(new TSG.Point(sukaj.X, line.Origin.Y, sukaj.Z),
                new TSG.LineSegment(new TSG.Point(line.Origin), new TSG.Point(
                line.Origin + line.Direction)));
        }

        // When both hits lie on that segment, the tie is broken by distance to whichever of the
        // slab origin or slab origin plus AxisX lies nearer the beam line.
        if (Compare.EQ(okadis, 0) &&
            Compare.EQ(sukadis, 0))
        {

            double okaDist = TSG.Distance.PointToLine(sudo.Origin, line), sukajDist =
                TSG.Distance.PointToLine(sudo.Origin +
                                         sudo.AxisX, line);
            TSG.Point point;

            if (okaDist < sukajDist)
                point = sudo.Origin;
            else
                point = sudo.Origin + sudo.AxisX;

            okadis = TSG.Distance.PointToPoint(new TSG.Point(oka.X, line.Origin.Y,
                                                             oka.Z), point);
            sukadis = TSG.Distance.PointToPoint(new TSG.Point(sukaj.X, line.Origin.Y,
                                                              sukaj.Z), point);
        }

        // On equal distances the rotated candidate wins.
        if (okadis < sukadis)
            savepoint = oka;
        else
            savepoint = sukaj;
    }

    /// <summary>
    /// Only X and Y are replaced, on the Origin point the frame already holds; Z is kept.
    /// </summary>
    private void SetOriginFromStart(ref TSG.CoordinateSystem wpFrame)
    {
        endMarkerBeam.Select();
        wpFrame.Origin.X = endMarkerBeam.StartPoint.X;
        wpFrame.Origin.Y = endMarkerBeam.StartPoint.Y;
    }

    /// <summary>
    /// Places the origin at firstBeam's plan midpoint. Z is taken from the beam's lower end when
    /// the slab lies below Z = 0, else from its higher end.
    /// </summary>
    private void SetOriginAtMidpoint(TSM.Part slab, ref TSG.CoordinateSystem wpFrame)
    {
        firstBeam.Select();
        if (IsSolidOnLowerSide(slab))
        {
            if (firstBeam.StartPoint.Z < firstBeam.EndPoint.Z)
                wpFrame.Origin.Z = firstBeam.StartPoint.Z;
            else
                wpFrame.Origin.Z = firstBeam.EndPoint.Z;
        }
        else
        {
            if (firstBeam.StartPoint.Z > firstBeam.EndPoint.Z)
                wpFrame.Origin.Z = firstBeam.StartPoint.Z;
            else
                wpFrame.Origin.Z = firstBeam.EndPoint.Z;
        }

        wpFrame.Origin.X = (firstBeam.StartPoint.X + firstBeam.EndPoint.X) / 2;
        wpFrame.Origin.Y = (firstBeam.StartPoint.Y + firstBeam.EndPoint.Y) /2;
    }

    /// <summary>
    /// Origin goes to firstBeam's midpoint, and AxisX runs from there to the end point, so its
    /// length is half the beam's. AxisY is fixed to (0, 1000, 0) whatever the beam's direction.
    /// </summary>
    private void SetAxesFromBeam(ref TSG.CoordinateSystem wpFrame)
    {
        firstBeam.Select();
        TSG.Point A = MidPoint(firstBeam.StartPoint, firstBeam.EndPoint);
        TSG.Vector Vec = new TSG.Vector(0, 0, 0);
        Vec.X = firstBeam.EndPoint.X - A.X;
        Vec.Y = firstBeam.EndPoint.Y - A.Y;
        Vec.Z = firstBeam.EndPoint.Z - A.Z;
        wpFrame.Origin = new TSG.Point(A);
        wpFrame.AxisX = new TSG.Vector(Vec);
        wpFrame.AxisY = new TSG.Vector(0, 1000, 0);
    }
    /// <summary>
    /// Returns a line on the beam's local X axis, read after Select in the current plane.
    /// </summary>
    private TSG.Line GetBeamLine(TSM.Beam beam)
    {
        beam.Select();
        TSG.CoordinateSystem uadsj = beam.GetCoordinateSystem();
        TSG.Line line = new TSG.Line();
        line.Origin = new TSG.Point(uadsj.Origin);
        line.Direction = new
            TSG.Vector(uadsj.AxisX);
        return line;
    }
    #endregion
    #region Double sum //////
    /// <summary>
    /// Shoelace area of the polygon projected on XZ; Y is ignored and the sign dropped, so winding
    /// order does not matter. For the square (0,0), (10,0), (10,10), (0,10) in X and Z the terms
    /// sum to 200, halved to 100. An empty list gives 0; elements must be TSG.Point or the cast
    /// throws.
    /// </summary>
    private double ComputePolygonArea(ref ArrayList v)
    {
        double area = 0.0;
        for (int p = 0; p < v.Count; p++)
        {
            // The modulo pairs the last vertex with the first, closing the polygon.
            int q = (p + 1) % v.Count;
            area += ((TSG.Point)v[p]).X * ((TSG.Point)v[q]).Z;
            area -= ((TSG.Point)v[p]).Z * ((TSG.Point)v[q]).X;
        }

        area = area / 2.0;

        area = (area < 0) ? -area : area;

        return area;
    }

    /// <summary>
    /// Same XZ shoelace computation as ComputePolygonArea, returning the unsigned area.
    /// </summary>
    private double ComputeAbsoluteArea(ref ArrayList v)
    {

        double area = 0.0;
        for (int p = 0; p < v.Count; p++)
        {
            int q = (p + 1) % v.Count;
            area += ((TSG.Point)v[p]).X * ((TSG.Point)v[q]).Z;
            area -= ((TSG.Point)v[p]).Z * ((TSG.Point)v[q]).X;
        }

        area = area / 2.0;

        area = (area < 0) ? -area : area;

        return area;

    }
    #endregion

    /// <summary>
    /// Inserts firstBeam along the slab outline edge nearest to beam, working in a temporary frame
    /// whose X axis points at endMarkerBeam's start. The plane current on entry is put back at the
    /// end of a normal return.
    /// </summary>
    private void CreateBorderBeam(TSM.Beam beam, TSM.Part part)
    {
        TSG.CoordinateSystem WPFrame = new TSG.CoordinateSystem();
        TSG.CoordinateSystem partFrame = part.GetCoordinateSystem();

        var talca = model.GetWorkPlaneHandler();

        TSM.WorkPlaneHandler talsa = talca;
        // Saved so the last line can restore the caller's plane.
        var yuyu = talca.GetCurrentTransformationPlane();
        TSM.TransformationPlane kadu = yuyu;


        TSM.Beam beamtarg = endMarkerBeam;
        beamtarg.Select();


        TSG.Point He = beamtarg.StartPoint;
        // For a contour plate the frame sits at secondBeam's start with AxisY along the plate
        // normal, so the frame's XZ plane lies in the plate.
        if (part is TSM.ContourPlate)
        {
            secondBeam.Select();
            WPFrame.Origin = secondBeam.StartPoint;
            WPFrame.AxisY = TSG.Vector.Cross(partFrame.AxisX, partFrame.AxisY);
        }


        else
        {
            // Other parts use the point halfway between the part origin and origin plus AxisX,
            // with a fixed AxisY.
            WPFrame.Origin.X = (partFrame.Origin.X + partFrame.Origin.X +partFrame.AxisX.X) / 2;
            WPFrame.Origin.Y = (partFrame.Origin.Y + partFrame.Origin.Y +partFrame.AxisX.Y) / 2;
            WPFrame.Origin.Z = (partFrame.Origin.Z + partFrame.Origin.Z +partFrame.AxisX.Z) / 2;
            WPFrame.AxisY = new TSG.Vector(0, 1000, 0);
        }

        // AxisX points from the frame origin to endMarkerBeam's start.
        WPFrame.AxisX.X = He.X - WPFrame.Origin.X;
        WPFrame.AxisX.Y =             He.Y -WPFrame.Origin.Y;
        WPFrame.AxisX.Z = He.Z - WPFrame.Origin.Z;

        // If that start coincides with the origin the vector is zero, so a direction is derived
        // from the part's X axis instead: (x, y, z) gives (-z, y, x).
        if (Compare.EQ(WPFrame.AxisX.X, 0) 
            && Compare.EQ(WPFrame.AxisX.Y, 0)
            && Compare.EQ(WPFrame.AxisX.Z, 0))
        {
            WPFrame.AxisX.X = partFrame.AxisX.Z * -1;
            WPFrame.AxisX.Y = partFrame.AxisX.Y;
            WPFrame.AxisX.Z = partFrame.AxisX.X;
        }

        // From here on Select, GetSolid and Insert work in this local frame.
        talsa.SetCurrentTransformationPlane(InCurrentPlane(WPFrame));

        part.Select();
        TSM.Solid pSolid = part.GetSolid();
        ArrayList powvm = new ArrayList(), uraa = new ArrayList(), xsac = new ArrayList(), 
            yot = new ArrayList();

        // Cuts at Y = 0 and 2 units inside each Y face of the solid; each result is a list of
        // outlines, each outline a list of points.
        powvm = pelnovel.Intersect.IntersectAllFaces(pSolid,
           new TSG.Point(0, 0, 0), new TSG.Point(1000, 0,
            0), new TSG.Point(            0,     0,            1000));

        uraa = pelnovel.Intersect.IntersectAllFaces(pSolid,
            new TSG.Point(0, pSolid.MinimumPoint.Y + 2, 0), new TSG.Point(
            1000, pSolid.MinimumPoint.Y + 2, 0), new TSG.Point(0,
            pSolid.MinimumPoint.Y + 2, 1000));

        xsac = pelnovel.Intersect.IntersectAllFaces(pSolid,
            new TSG.Point(0, pSolid.MaximumPoint.Y - 2, 0), new TSG.Point(
            1000, pSolid.MaximumPoint.Y - 2, 0), new TSG.Point(0,
            pSolid.MaximumPoint.Y - 2, 1000));

        yot = new ArrayList();
        yot.Add(powvm);
        yot.Add(uraa);
        yot.Add(xsac);


        // If the Y = 0 section is empty, all three sets are replaced by a single set: the cut at the
        // mid Y of the solid (held as the one set, as the loop below reads sets of outlines).
        if (((ArrayList)yot[0]).Count == 0)
        {
            yot = new ArrayList { pelnovel.Intersect.IntersectAllFaces(
                pSolid, new TSG.Point(0,
                    (pSolid.MinimumPoint.Y + pSolid.MaximumPoint.Y) / 2, 0),
                new TSG.Point(1000, (pSolid.MinimumPoint.Y +
                    pSolid.MaximumPoint.Y) / 2, 0), new TSG.Point(0, (pSolid.MinimumPoint.Y + pSolid.MaximumPoint.Y) / 2, 1000)) };
        }


        // ShortestIndex and ShortestDist end up naming the outline with the largest XZ area over
        // all cut sets; if none exceeds zero, the first outline of the first set is used.
        int ShortestIndex = 0, PointIndex = 0;
        double ShortestDist = 0.0;

        for (int i = 0; i < yot.Count; i++)
        {
            ArrayList inincipal = yot[i] as ArrayList;
            for (int j=0; j < inincipal.Count; j++)
            {
                ArrayList bbb = inincipal[j] as ArrayList;

                double temp;
                temp = ComputePolygonArea(ref bbb);

                if (Compare.GT(temp, ShortestDist))
                {
                    ShortestIndex = i; PointIndex = j; ShortestDist = temp;
                }
            }
        }
        ArrayList returnTmp = (ArrayList)((ArrayList)yot[ShortestIndex])[PointIndex];

        // Flattens the chosen outline onto Y = 0, changing the point objects in the list.
        for (int tkm=0;tkm<returnTmp.Count;tkm++)
        {
            ((TSG.Point)returnTmp[tkm]).Y = 0;
        }


        // Finds the bottom point: among points within 50 of the solid's minimum Z, the one with
        // the largest X. Of points with equal X, one with lower Z than the stored one is skipped.
        // If none qualifies the index stays 0.
        int lesserIndex = 0;
        double lessTemp = Double.MinValue, lessTempy = 0;

        for (int i = 0; i < returnTmp.Count; i++)
        {
            if(Compare.IN(((TSG.Point)returnTmp[i]).Z, pSolid.MinimumPoint.Z - 50, pSolid.MinimumPoint.Z + 50)
                && Compare.GE(((TSG.Point)returnTmp[i]).X, lessTemp))
            {
                bool check = true;
                if (Compare.EQ(((TSG.Point)returnTmp[i]).X, lessTemp))
                {
                    if (Compare.LT(((TSG.Point)returnTmp[i]).Z, lessTempy))
                        check = false;
                }
                if (check)
                {
                    lessTemp = ((TSG.Point)returnTmp[i]).X;
                    lessTempy = ((TSG.Point)returnTmp[i]).Z;
                    lesserIndex = i;
                    continue;
                }
            }

        }
        // Same search near the solid's maximum Z. The tie test compares Y, which is 0 on every
        // point after flattening, so of equal-X points the later one is kept.
        int greaterIndex = 0;
        lessTemp = Double.MinValue; lessTempy = 0;
        for (int i = 0; i < returnTmp.Count; i++)
        {
            if (Compare.IN(((TSG.Point)returnTmp[i]).Z, pSolid.MaximumPoint.Z - 50,
                pSolid.MaximumPoint.Z + 50) && Compare.GE(((TSG.Point)returnTmp[i]).X, lessTemp))
            {
                bool check = true;
                if (Compare.EQ(((TSG.Point)returnTmp[i]).X, lessTemp))
                {
                    if (Compare.GT(((TSG.Point)returnTmp[i]).Y, lessTempy))
                        check = false;
                }
                if (check)
                {
                    lessTemp = ((TSG.Point)returnTmp[i]).X;
                    lessTempy = ((TSG.Point)returnTmp[i]).Y;

                    greaterIndex = i;
                    continue;
                }
            }

        }
        // Ordering the two indices lets the loops below walk forward from the smaller.
        if (lesserIndex > greaterIndex) { Swap(ref lesserIndex, ref greaterIndex); }

        // The outline splits into two chains sharing both end points: with six points, lesserIndex
        // 1 and greaterIndex 4, a1 is points 1, 2, 3, 4 and a2 is 4, 5, 0, 1. Equal indices give
        // one point in each chain.
        ArrayList a1 = new ArrayList();
        ArrayList a2 = new ArrayList();

        for (int i = lesserIndex; i <= greaterIndex; i++)
            a1.Add(returnTmp[i]);
        for (int i = greaterIndex; i % returnTmp.Count != lesserIndex; i++)
            a2.Add(returnTmp[i % returnTmp.Count]);
        a2.Add(returnTmp[lesserIndex]);

        // Picks the edge whose midpoint lies nearest the beam's axis line. a1 is searched first,
        // a2 replaces its pick only on a strictly smaller distance, and aa records which chain
        // won.
        if (returnTmp.Count > 1)
        {
            bool aa = true;
            int as1 = 0;
            // GetBeamLine reselects the beam, so its line is in the local frame like the outline.
            TSG.Line bossline = GetBeamLine(beam);
            double maxDist = Double.MaxValue;
            for (int i = 0; i < a1.Count - 1; i++)
            {
                TSG.Point ans = MidPoint(a1[i] as TSG.Point, a1[i + 1] as TSG.Point);
                double tDist = Tekla.Structures.Geometry3d.Distance.PointToLine(ans, bossline);
                if (tDist < maxDist)
                {
                    maxDist = tDist; as1 = i; aa = true;
                }
            }
            for (int i = 0; i < a2.Count - 1; i++)
            {
                TSG.Point ans = MidPoint(a2[i] as TSG.Point, a2[i + 1] as TSG.Point);
                double tDist = Tekla.Structures.Geometry3d.Distance.PointToLine(ans, bossline);
                if (tDist < maxDist)
                {
                    maxDist = tDist; as1 = i; aa = false;
                }
            }

            // A nonzero borderIndex is taken as a one-based edge number and overrides the nearest
            // edge, but the chain chosen by distance is kept.
            if (dataPlugin.borderIndex != 0)
            {
                as1 = dataPlugin.borderIndex - 1;
            }

            if (aa == true)
            {
                // An index past the chain's end falls back to the chain's last edge.
                if (as1 >= a1.Count) as1 = a1.Count - 2;
                firstBeam = new TSM.Beam();

                firstBeam.StartPoint = a1[as1] as TSG.Point;
                firstBeam.EndPoint = a1[(as1 + 1) % a1.Count] as TSG.Point;
                firstBeam.Profile.ProfileString = "MH6X6";
            }

            else
            {
                if (as1 >= a2.Count) as1 = a2.Count - 2;
                firstBeam = new TSM.Beam();
                firstBeam.StartPoint = a2[as1] as TSG.Point;

                firstBeam.EndPoint = a2[(as1 + 1) % a2.Count] as TSG.Point;
                firstBeam.Profile.ProfileString = "MH6X6";
            }



            firstBeam.Class = "6";
            // Inserted with local-frame coordinates, so it follows the slab outline edge in the
            // model.
            firstBeam.Insert();

        }

        // Restores the plane saved at entry.
        talsa.SetCurrentTransformationPlane(kadu);
    }
}
