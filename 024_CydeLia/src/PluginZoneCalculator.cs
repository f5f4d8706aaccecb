/*
 * Derives up to five longitudinal and five cross zones for a selected part from the plates around
 * it, and writes them into the shared StructuresDataPlugin. ComputeZones cuts the part's solid at
 * the middle of its Y range to get a main outline. CollectNeighbourPlates then finds nearby parts
 * that match the name or class lists, moves their cut outlines onto that plane and clips them to
 * it; each outline carries two values read from user properties. With only the main outline left,
 * one zone of each kind is written. Otherwise ProcessMultipleZones cuts the main outline along
 * every plate edge, unites matching neighbours, groups the pieces into rows along X and along Z,
 * and turns each row into a zone, with begin and end reductions where other pieces flank the
 * largest one. All results land in the fields of data, which are then passed to
 * FormHelper.ApplyPluginValues.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Tekla.Structures.Catalogs;
using Tekla.Structures.Dialog.UIControls;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Plugins;
using Tekla.Structures;
using pelnovel;
using CydeLia;

class PluginZoneCalculator
{
    /// <summary>
    /// The plugin object this calculator reads its settings from and writes its zone results into;
    /// every Set* helper changes it, and ComputeZones returns this same object.
    /// </summary>
    private StructuresDataPlugin data;
    internal PluginZoneCalculator(StructuresDataPlugin sdp)
    {
        // Kept by reference, so the caller sees every write made by ComputeZones even without
        // using its return value.
        data = sdp;
    }
    internal StructuresDataPlugin ComputeZones()
    {
        // selectedObject must be a Part: for anything else the as cast yields null and GetSolid on
        // the next line throws.
        Part parentPart = data.selectedObject as Part;

        Solid solid = parentPart.GetSolid();
        // These are the solid's bounding corners. The Y midpoint fixes the cutting level, and the
        // X and Z ranges give the zone sizes when there is only one zone.
        Point MaximumPoint = solid.MaximumPoint,
            MinimumPoint = solid.MinimumPoint;
        // All three points handed to IntersectAllFaces sit at the middle Y of the part: the origin
        // and two opposite corners of the X and Z range.
        Point Origin = new Point(0, (MinimumPoint.Y + MaximumPoint.Y) / 2, 0),
        P1 = new Point(MinimumPoint.X, Origin.Y, MinimumPoint.Z),
        P2 = new Point(MaximumPoint.X, Origin.Y, MaximumPoint.Z);

        var intersects = pelnovel.Intersect.IntersectAllFaces(solid, Origin, P1, P2);
        Polygon mesh = new Polygon();
        // Only the first result is used, as the main outline, so at least one result must come
        // back because intersects[0] is read without a check.
        mesh.Points = intersects[0] as ArrayList;
        List<double> surfaceList = new List<double>();
        // surfaceList is filled by reference with the first user value of every plate accepted by
        // name or class.
        List<ZoneOutline> sizesList = CollectNeighbourPlates(mesh, Origin.Y, MinimumPoint, MaximumPoint, ref surfaceList);
        // The main outline must be added last, because SplitByOutlineLines takes the last entry as
        // the shape it cuts. CalculateMinMeshArea runs here, before the zone fields below are
        // cleared, so in mode 1 with no plates it reads the zone areas that data already held.
        sizesList.Add(new ZoneOutline(data.minMeshAreaL, CalculateMinMeshArea(surfaceList), mesh));

        // Both width types are set to 1 on every run, whichever branch follows.
        data.zoneWidthTypeLong = 1;
        data.zoneWidthTypeCross = 1;

        if (sizesList.Count > 0)
        {
            // Every zone is cleared first, so zones that the later steps do not write end up as
            // zero instead of keeping earlier values.
            data.zone1AreaLong = 0;
            data.zone1WidthLong = 0;
            data.zone2AreaLong = 0;
            data.zone2WidthLong = 0;
            data.zone3AreaLong = 0;
            data.zone3WidthLong = 0;
            data.zone4AreaLong = 0;
            data.zone4WidthLong = 0;
            data.zone5AreaLong = 0;
            data.zone5WidthLong = 0;

            data.zone1AreaCross = 0;
            data.zone1WidthCross = 0;
            data.zone2AreaCross = 0;
            data.zone2WidthCross = 0;
            data.zone3AreaCross = 0;
            data.zone3WidthCross = 0;
            data.zone4AreaCross = 0;
            data.zone4WidthCross = 0;
            data.zone5AreaCross = 0;
            data.zone5WidthCross = 0;

            // One entry means no neighbour plate survived CollectNeighbourPlates. The main outline
            // then becomes zone 1 in both directions, with no reduction: its Z range is the
            // longitudinal width and its X range the cross width.
            if (sizesList.Count == 1)
            {
                data.redValType = 0;

                SetLongZone(0, sizesList[0].Width, MaximumPoint.Z - MinimumPoint.Z, false, false, 0, 0, 0, 0);
                SetCrossZone(0, sizesList[0].Height, MaximumPoint.X - MinimumPoint.X);
            }
            else
            {
                data = ProcessMultipleZones(sizesList, mesh, MaximumPoint, MinimumPoint);
            }

            // Runs for both branches, once all zone fields are final.
            FormHelper.ApplyPluginValues(data);
        }

        return data;
    }

    /// <summary>
    /// data.minMeshAreaCross selects how the value for the main outline is found. Mode 0 returns
    /// minMeshAreaCA as it is. Mode 1 uses the largest collected plate value as the base, and any
    /// other mode uses minMeshAreaL. The base is multiplied by minMeshAreaCP over 100d, so plate
    /// values 200 and 350 with minMeshAreaCP 50 give 350 × 0.5 = 175 in mode 1.
    /// </summary>
    private double CalculateMinMeshArea(List<double> areal)
    {
        int zi = data.minMeshAreaCross;
        if (zi == 0)
        {
            return data.minMeshAreaCA;
        }

        if (zi == 1)
        {
            double[] arealArray = new double[5] {
                data.zone1AreaLong,
                data.zone2AreaLong,
                data.zone3AreaLong,
                data.zone4AreaLong,
                data.zone5AreaLong};

            // With no plate values, the five longitudinal zone areas already in data are used as
            // the candidates instead.
            if (areal.Count > 0)
            {
                arealArray = areal.ToArray();
            }

            return GeometryHelper.MaxOfArray(arealArray) * (data.minMeshAreaCP / 100d);
        }

        return data.minMeshAreaL * (data.minMeshAreaCP / 100d);
    }

    /// <summary>
    /// Outlines that do not line up with the main outline are first boxed. The pieces are then
    /// grouped twice: rows along X (z true) give the longitudinal zones and rows along Z (z false)
    /// give the cross zones. The row index becomes the zone index, so rows past the fifth are
    /// ignored by the switches in SetLongZone and SetCrossZone.
    /// </summary>
    private StructuresDataPlugin ProcessMultipleZones(List<ZoneOutline> spL, Polygon mesh, Point MaximumPoint, Point MinimumPoint)
    {
        // ReplaceWithBoundingBoxes changes the entries of spL in place and returns the same list,
        // so both groupings start from the boxed outlines.
        List<ZoneOutline> spl = ReplaceWithBoundingBoxes(spL, mesh);

        // With z true, pieces are grouped on lines parallel to X, with the groups ordered by Z and
        // the pieces in each group by centroid X. With z false the roles of X and Z swap.
        List<List<ZoneOutline>> spcl = GroupByLines(spl, true);
        List<List<ZoneOutline>> sprl = GroupByLines(spl, false);

        for (int i = 0; i < spcl.Count; i++)
        {
            // A row with a single piece gives a plain zone: that piece's Width and its Z extent,
            // with no reduction.
            if (spcl[i].Count == 1)
            {
                double xMax, xMin, ZMax, ZMin;
                GeometryHelper.GetPolygonBounds(spcl[i][0].Outline, out xMax, out xMin, out ZMax, out ZMin);

                SetLongZone(i, spcl[i][0].Width, ZMax - ZMin, false, false, 0, 0, 0, 0);

            }
            else if (spcl[i].Count == 2)
            {
                // Two pieces in a row mean a reduction on one side. redValType becomes 1 for every
                // row with more than one piece.
                data.redValType = 1;

                SetTwoPlateReduction(i, spcl[i]);
            }
            else
            {
                data.redValType = 1;

                // minzi is the index of the row's main piece, the one IndexOfMaxDimension picks.
                // Its Z extent, taken here, still holds after the merges below, because
                // MergeNeighbours never unites the protected index.
                int minzi = IndexOfMaxDimension(spcl[i], true);
                double xMax, xMin, zMax, zMin;
                GeometryHelper.GetPolygonBounds(spcl[i][minzi].Outline, out xMax, out xMin, out zMax, out zMin);

                // A three-part layout with the largest part in the middle is used as is. Otherwise
                // pairs of neighbours that do not include the largest part are merged, one pair at
                // a time, until that layout or two outlines remain or no pair can be merged. The
                // index of the largest part is found again after each merge.
                ZoneOutline main = spcl[i][minzi];
                // count holds the row length from the previous pass. Starting at 0 lets the first
                // pass run, and an unchanged length stops the loop once MergeNeighbours finds no
                // pair to unite. Example: for pieces a, M, b, c with M the main piece, pairs that
                // touch M are skipped, so b and c are united first; that leaves a, M, bc with M in
                // the middle, and the loop stops.
                int count = 0;
                while ((minzi == 0 || minzi == spcl[i].Count - 1 || spcl[i].Count > 3) && spcl[i].Count > 2 && spcl[i].Count != count)
                {
                    count = spcl[i].Count;
                    spcl[i] = MergeNeighbours(spcl[i], true, minzi);
                    // IndexOf finds the main piece by reference, because removals before it shift
                    // its index.
                    minzi = spcl[i].IndexOf(main);
                }

                // If the merges leave two outlines, the zone is handled as a single-sided
                // reduction instead.
                if (spcl[i].Count == 2)
                {
                    SetTwoPlateReduction(i, spcl[i]);
                    continue;
                }

                // Here the row holds at least three pieces, and only indices 0, 1 and 2 are read.
                // The outer two give the begin and end reduction values and X lengths, the middle
                // one gives the zone value, and the main piece's Z extent gives the width.
                double xMax1, xMin1, ZMax1, ZMin1;
                GeometryHelper.GetPolygonBounds(spcl[i][0].Outline, out xMax1, out xMin1, out ZMax1, out ZMin1);
                double xMax2, xMin2, ZMax2, ZMin2;
                GeometryHelper.GetPolygonBounds(spcl[i][2].Outline, out xMax2, out xMin2, out ZMax2, out ZMin2);

                SetLongZone(i, spcl[i][1].Width, zMax - zMin, true, true, spcl[i][0].Width, spcl[i][2].Width, xMax1 - xMin1, xMax2 - xMin2);
            }
        }

        for (int i = 0; i < sprl.Count; i++)
        {
            // Each cross row gets one MergeNeighbours pass with no protected index, so at most one
            // pair per row is united.
            sprl[i] = MergeNeighbours(sprl[i], false, -1);
        }

        sprl = MergeEqualRows(sprl);

        for (int i = 0; i < sprl.Count; i++)
        {
            // The piece chosen by IndexOfMaxDimension with z false sets the cross zone, through
            // its Height and its X extent.
            int miniz = IndexOfMaxDimension(sprl[i], false);
            double XMax, XMin, ZMax, ZMin;
            GeometryHelper.GetPolygonBounds(sprl[i][miniz].Outline, out XMax, out XMin, out ZMax, out ZMin);

            SetCrossZone(i, sprl[i][miniz].Height, XMax - XMin);
        }

        return data;
    }

    /// <summary>
    /// Only the first piece of each pair of consecutive rows is compared. When Compare.EQ holds for
    /// their cross values and the union returns a result, its first contour replaces the first
    /// row's first outline. The whole second row is then removed, together with its other pieces,
    /// and i-- compares the grown row with its new neighbour. Rows whose first values are 5, 5 and
    /// 7 end as two rows.
    /// </summary>
    private List<List<ZoneOutline>> MergeEqualRows(List<List<ZoneOutline>> cl)
    {
        PolygonOperation po = new PolygonOperation();
        for (int i = 0; i < cl.Count - 1; i++)
        {
            int j = i + 1;

            if (Compare.EQ(cl[i][0].GetDimension(false), cl[j][0].GetDimension(false)))
            {
                SetPlane sp = new pelnovel.SetPlane(data.model);
                sp.AddPolygons(new Polygon[2] { cl[i][0].Outline, cl[j][0].Outline });
                sp.Begin(GeometryHelper.CreatePolygonCoordinateSystem(cl[i][0].Outline));
                // Only the first contour of the union is kept.
                List<PolygonOperation.PolygonWithHoles> u = po.PolygonOperations(cl[i][0].Outline, cl[j][0].Outline, pelnovel.PolygonOperation.PolygonOperationsEnum.UNION);
                if (u.Count > 0)
                {
                    sp.AddPolygons(new Polygon[1] { u[0].contourPolygon });
                }
                sp.End();

                if (u.Count > 0)
                {
                    cl[i][0].Outline = u[0].contourPolygon;
                    cl.RemoveAt(j);
                    i--;
                }
            }
        }

        return cl;
    }

    /// <summary>
    /// The piece chosen by IndexOfMaxDimension becomes the zone and the other piece its reduction.
    /// Rows are sorted by centroid X, so a main piece at index 0 has the other piece after it and
    /// gets an end reduction; otherwise the other piece comes first and gives a begin reduction.
    /// The other piece's Width and X length fill the reduction values.
    /// </summary>
    private void SetTwoPlateReduction(int index, List<ZoneOutline> spd)
    {
        int zi = IndexOfMaxDimension(spd, true);

        double xmin1, xmax1, ZMin1, ZMax1;
        GeometryHelper.GetPolygonBounds(spd[zi].Outline, out xmax1, out xmin1, out ZMax1, out ZMin1);
        double xMin2, xMax2, ZMin2, ZMax2;
        // For a two-piece row, (zi + 1) % 2 picks the other index: 0 gives 1 and 1 gives 0.
        int j = (zi + 1) % spd.Count;

        GeometryHelper.GetPolygonBounds(spd[j].Outline, out xMax2, out xMin2, out ZMax2, out ZMin2);

        if (zi == 0)
        {
            SetLongZone(index, spd[zi].Width, ZMax1 - ZMin1, false, true, 0, spd[j].Width, 0, xMax2 - xMin2);
        }
        else
        {
            SetLongZone(index, spd[zi].Width, ZMax1 - ZMin1, true, false, spd[j].Width, 0, xMax2 - xMin2, 0);
        }
    }

    /// <summary>
    /// Tries consecutive pairs in order, wrapping from the last piece back to the first, and skips
    /// any pair that includes index l. It unites the first pair whose union returns a result and
    /// then stops, so one call merges at most one pair. Passing -1 as l protects no piece.
    /// </summary>
    private List<ZoneOutline> MergeNeighbours(List<ZoneOutline> spL, bool z, int l)
    {
        PolygonOperation po = new PolygonOperation();
        for (int i = 0; i < spL.Count; i++)
        {
            int j = (i + 1) % spL.Count;

            // i == j: a single outline would be united with itself and removed, leaving the row empty.
            if (i == l || j == l || i == j)
            {
                continue;
            }

            // ZMin1 and ZMin2 hold the two pieces' values along z. max takes ZMin1 when Compare.GT
            // holds against ZMin2, and ZMin2 otherwise.
            double max, ZMin1 = spL[i].GetDimension(z), ZMin2 = spL[j].GetDimension(z);
            if (Compare.GT(ZMin1, ZMin2))
            {
                max = ZMin1;
            }
            else
            {
                max = ZMin2;
            }

            SetPlane sp = new pelnovel.SetPlane(data.model);
            sp.AddPolygons(new Polygon[2] { spL[i].Outline, spL[j].Outline });
            sp.Begin(GeometryHelper.CreatePolygonCoordinateSystem(spL[i].Outline));
            List<PolygonOperation.PolygonWithHoles> u = po.PolygonOperations(spL[i].Outline, spL[j].Outline, pelnovel.PolygonOperation.PolygonOperationsEnum.UNION);
            if (u.Count > 0)
            {
                sp.AddPolygons(new Polygon[1] { u[0].contourPolygon });
            }
            sp.End();

            if (u.Count > 0)
            {
                spL[i].Outline = u[0].contourPolygon;
                // The kept piece takes the larger value of the pair, so values 4 and 6 give 6, and
                // the second piece is dropped.
                spL[i].SetDimension(max, z);
                spL.RemoveAt(j);

                break;
            }
        }

        return spL;
    }

    /// <summary>
    /// Scans from the front with the best value starting at 0. A piece replaces the current choice
    /// only when Compare.GT holds against the best so far, so an empty list, or one where no piece
    /// passes that test, returns -1. Both branches run the same loop; z is only passed on to
    /// GetDimension.
    /// </summary>
    private int IndexOfMaxDimension(List<ZoneOutline> spL, bool z)
    {
        int l = -1;
        double max = 0;

        if (z)
        {
            for (int i = 0; i < spL.Count; i++)
            {
                if (Compare.GT(spL[i].GetDimension(z), max))
                {
                    max = spL[i].GetDimension(z);
                    l = i;
                }
            }

            return l;
        }
        else
        {
            for (int i = 0; i < spL.Count; i++)
            {
                if (Compare.GT(spL[i].GetDimension(z), max))
                {
                    max = spL[i].GetDimension(z);
                    l = i;
                }
            }

            return l;
        }
    }

    /// <summary>
    /// Maps a row index from 0 to 4 onto the matching cross zone fields; any other index writes
    /// nothing.
    /// </summary>
    private void SetCrossZone(int i, double area, double width)
    {
        switch (i)
        {
            case 0:
                data.zone1AreaCross = area;
                data.zone1WidthCross = width;
                break;

            case 1:
                data.zone2AreaCross = area;
                data.zone2WidthCross = width;
                break;

            case 2:
                data.zone3AreaCross = area;
                data.zone3WidthCross = width;
                break;

            case 3:
                data.zone4AreaCross = area;
                data.zone4WidthCross = width;
                break;

            case 4:
                data.zone5AreaCross = area;
                data.zone5WidthCross = width;
                break;
        }
    }

    /// <summary>
    /// Writes one longitudinal zone and, when asked, its begin and end reductions. The reduction
    /// lengths and distance types go into arrays indexed by the zone index, so those arrays need an
    /// entry for each index used. reductionOptionType is only ever set to 1 here, never back to 0.
    /// </summary>
    private void SetLongZone(int index, double area, double width, bool reduceBegin, bool reduceEnd, double beginArea, double endArea, double beginLength, double endLength)
    {
        if (reduceBegin || reduceEnd)
        {
            data.reductionOptionType = 1;
        }

        switch (index)
        {
            case 0:
                data.zone1AreaLong = area;
                data.zone1WidthLong = width;
                if (reduceBegin)
                {
                    data.zone1MeshRedBegin = beginArea;
                    data.reductionLegthBeg[index] = beginLength;
                    data.reductionDistanceBeginType[index] = 1;
                }
                if (reduceEnd)
                {
                    data.zone1MeshRedEnd = endArea;
                    data.reductionLegthEnd[index] = endLength;
                    data.reductionDistanceEndType[index] = 1;
                }
                break;

            case 1:
                data.zone2AreaLong = area;
                data.zone2WidthLong = width;
                if (reduceBegin)
                {
                    data.zone2MeshRedBegin = beginArea;
                    data.reductionLegthBeg[index] = beginLength;
                    data.reductionDistanceBeginType[index] = 1;
                }
                if (reduceEnd)
                {
                    data.zone2MeshRedEnd = endArea;
                    data.reductionLegthEnd[index] = endLength;
                    data.reductionDistanceEndType[index] = 1;
                }
                break;

            case 2:
                data.zone3AreaLong = area;
                data.zone3WidthLong = width;
                if (reduceBegin)
                {
                    data.zone3MeshRedBegin = beginArea;
                    data.reductionLegthBeg[index] = beginLength;
                    data.reductionDistanceBeginType[index] = 1;
                }
                if (reduceEnd)
                {
                    data.zone3MeshRedEnd = endArea;
                    data.reductionLegthEnd[index] = endLength;
                    data.reductionDistanceEndType[index] = 1;
                }
                break;

            case 3:
                data.zone4AreaLong = area;
                data.zone4WidthLong = width;
                if (reduceBegin)
                {
                    data.zone4MeshRedBegin = beginArea;
                    data.reductionLegthBeg[index] = beginLength;
                    data.reductionDistanceBeginType[index] = 1;
                }
                if (reduceEnd)
                {
                    data.zone4MeshRedEnd = endArea;
                    data.reductionLegthEnd[index] = endLength;
                    data.reductionDistanceEndType[index] = 1;
                }
                break;

            case 4:
                data.zone5AreaLong = area;
                data.zone5WidthLong = width;
                if (reduceBegin)
                {
                    data.zone5MeshRedBegin = beginArea;
                    data.reductionLegthBeg[index] = beginLength;
                    data.reductionDistanceBeginType[index] = 1;
                }
                if (reduceEnd)
                {
                    data.zone5MeshRedEnd = endArea;
                    data.reductionLegthEnd[index] = endLength;
                    data.reductionDistanceEndType[index] = 1;
                }
                break;
        }
    }

    /// <summary>
    /// Cuts the main outline into pieces along all the outline edges, joins matching neighbours,
    /// and then assigns each piece to the first axis line, in sorted order, that passes the
    /// Compare.ZR test against its centroid. Pieces are removed from cl2 as they are taken, so each
    /// lands in one group only; i-- keeps the scan on the entry that moved into the freed slot.
    /// </summary>
    private List<List<ZoneOutline>> GroupByLines(List<ZoneOutline> spL, bool z)
    {
        List<ZoneOutline> cl1 = SplitByOutlineLines(spL, z),
            cl2 = MergeAdjacent(cl1, z);

        List<Line> lines = GetAxisLines(cl2, z);

        List<List<ZoneOutline>> buffer = new List<List<ZoneOutline>>();
        foreach (Line sl in lines)
        {
            List<ZoneOutline> sl2 = new List<ZoneOutline>();

            for (int i = 0; i < cl2.Count; i++)
            {
                Point p = GeometryHelper.GetCentroid(cl2[i].Outline);
                if (Compare.ZR(Tekla.Structures.Geometry3d.Distance.PointToLine(p, sl)))
                {
                    sl2.Add(cl2[i]);
                    cl2.RemoveAt(i);

                    i--;
                }
            }

            if (z)
            {
                sl2.Sort(delegate (ZoneOutline ab, ZoneOutline bc) { return GeometryHelper.GetCentroid(ab.Outline).X.CompareTo(GeometryHelper.GetCentroid(bc.Outline).X); });
            }
            else
            {
                sl2.Sort(delegate (ZoneOutline ab, ZoneOutline bc) { return GeometryHelper.GetCentroid(ab.Outline).Z.CompareTo(GeometryHelper.GetCentroid(bc.Outline).Z); });
            }

            buffer.Add(sl2);
        }

        return buffer;
    }

    /// <summary>
    /// Makes one line through each piece's centroid, along X when z is true and along Z otherwise.
    /// A line is skipped when the centroid already passes the Compare.ZR distance test against an
    /// earlier line. The vector length of 100 only sets the direction. Sorting by origin Z, or by
    /// origin X, fixes the order of the zones.
    /// </summary>
    private List<Line> GetAxisLines(List<ZoneOutline> cl, bool z)
    {
        List<Line> ll = new List<Line>();
        for (int i = 0; i < cl.Count; i++)
        {
            Point p = GeometryHelper.GetCentroid(cl[i].Outline);

            Vector on = new Vector();
            if (z)
            {
                on = new Vector(100, 0, 0);
            }
            else
            {
                on = new Vector(0, 0, 100);
            }

            Line l = new Line(p, on);

            bool isNew = true;
            foreach (Line a in ll)
            {
                if (Compare.ZR(Tekla.Structures.Geometry3d.Distance.PointToLine(p, a)))
                {
                    isNew = false;
                    break;
                }
            }

            if (isNew)
            {
                ll.Add(l);
            }
        }

        if (z)
        {
            ll.Sort((a, b) => a.Origin.Z.CompareTo(b.Origin.Z));
        }
        else
        {
            ll.Sort((a, b) => a.Origin.X.CompareTo(b.Origin.X));
        }

        return ll;
    }

    /// <summary>
    /// Joins two pieces when three checks pass: FindSharedEdge finds an edge of the second on the
    /// first, that edge's X component passes Compare.ZR (z true) or its Z component does (z false),
    /// and Compare.EQ holds for their values along z. After each merge the scan starts over, so it
    /// ends only when no such pair is left.
    /// </summary>
    private List<ZoneOutline> MergeAdjacent(List<ZoneOutline> cl, bool z)
    {
        PolygonOperation po = new PolygonOperation();
        for (int i = 0; i < cl.Count - 1; i++)
        {
            for (int j = i + 1; j < cl.Count; j++)
            {
                LineSegment ls = FindSharedEdge(cl[i].Outline, cl[j].Outline);

                if (ls != null)
                {
                    Vector ds = new Vector(ls.Point2 - ls.Point1);

                    if (Compare.ZR(ds.X) && z || Compare.ZR(ds.Z) && !z)
                    {
                        if (Compare.EQ(cl[i].GetDimension(z), cl[j].GetDimension(z)))
                        {
                            SetPlane sp = new pelnovel.SetPlane(data.model);
                            sp.AddPolygons(new Polygon[2] { cl[i].Outline, cl[j].Outline });
                            sp.Begin(GeometryHelper.CreatePolygonCoordinateSystem(cl[i].Outline));
                            List<PolygonOperation.PolygonWithHoles> u = po.PolygonOperations(cl[i].Outline, cl[j].Outline, pelnovel.PolygonOperation.PolygonOperationsEnum.UNION);
                            if (u.Count > 0)
                            {
                                sp.AddPolygons(new Polygon[1] { u[0].contourPolygon });
                            }
                            sp.End();

                            if (u.Count > 0)
                            {
                                cl[i].Outline = u[0].contourPolygon;
                                cl.RemoveAt(j);

                                // The loop's i++ brings the scan back to the first piece.
                                i = -1;

                                break;
                            }
                        }
                    }
                }
            }
        }

        return cl;
    }

    /// <summary>
    /// Walks p2's edges, including the closing edge from the last point to the first. It returns
    /// the first edge whose two end points both pass the 2D inside test against p1 with the third
    /// argument true, and null when none does. The tests run between Begin and End of a SetPlane
    /// that holds both polygons and is set up from p1's coordinate system.
    /// </summary>
    private LineSegment FindSharedEdge(Polygon p1, Polygon p2)
    {
        LineSegment ls = null;
        {
            SetPlane sp = new pelnovel.SetPlane(data.model);
            sp.AddPolygons(new Polygon[2] { p1, p2 });
            sp.Begin(GeometryHelper.CreatePolygonCoordinateSystem(p1));

            for (int i = 0; i < p2.Points.Count; i++)
            {
                int j = (i + 1) % p2.Points.Count;

                Point pi = p2.Points[i] as Point, pj = p2.Points[j] as Point;

                if (pelnovel.Geo.IsPointInsidePolygon2D(p1, pi, true) && pelnovel.Geo.IsPointInsidePolygon2D(p1, pj, true))
                {
                    ls = new LineSegment(pi, pj);

                    break;
                }
            }

            sp.End();
        }

        return ls;
    }

    /// <summary>
    /// Starts from the last entry of cl only, the main outline, and cuts it along every edge of
    /// every outline. Each edge is extended to a segment reaching 100000 to either side of its line
    /// origin. A piece that splits is replaced by its parts, appended at the end with the cut
    /// piece's value along z, and j-- keeps the index on the entry that moved down. The appended
    /// parts are reached later in the same pass, so the same segment can cut them again.
    /// </summary>
    private List<ZoneOutline> SplitByOutlineLines(List<ZoneOutline> cl, bool z)
    {
        List<ZoneOutline> cl2 = new List<ZoneOutline>();

        // This first entry is the caller's own object. If it is never cut, SetDimension below
        // changes it in the caller's list too.
        cl2.Add(cl[cl.Count - 1]);

        for (int i = 0; i < cl.Count; i++)
        {
            List<Line> meshLin = GetEdgeLines(cl[i].Outline);

            foreach (Line l in meshLin)
            {
                Vector dir = l.Direction;
                dir.Normalize(100000);

                LineSegment ls = new LineSegment(l.Origin - dir, l.Origin + dir);

                for (int j = 0; j < cl2.Count; j++)
                {
                    List<Polygon> bp = SplitPolygon(cl2[j].Outline, ls);

                    if (bp.Count > 0)
                    {
                        foreach (Polygon bps in bp)
                        {
                            cl2.Add(new ZoneOutline(cl2[j].GetDimension(z), bps));
                        }
                        cl2.RemoveAt(j);
                        j--;
                    }
                }
            }
        }

        // Each piece then takes the largest value along z among the input outlines that fully
        // contain it according to IsInside. Example: a piece inside the main outline with value
        // 100 and inside a plate with value 250 gets 250.
        for (int j = 0; j < cl2.Count; j++)
        {
            List<double> sl = new List<double>();
            for (int i = 0; i < cl.Count; i++)
            {
                if (IsInside(cl2[j].Outline, cl[i].Outline))
                {
                    sl.Add(cl[i].GetDimension(z));
                }
            }

            double aDouble = GeometryHelper.MaxOfArray(sl.ToArray());

            cl2[j].SetDimension(aDouble, z);
        }

        return cl2;
    }

    /// <summary>
    /// Returns true when every vertex of p1 passes the 2D inside test against p2 with the third
    /// argument true. Only vertices are checked, and a p1 with no points gives true.
    /// </summary>
    private bool IsInside(Polygon p1, Polygon p2)
    {
        bool yay = true;
        {
            SetPlane sp = new pelnovel.SetPlane(data.model);
            sp.AddPolygons(new Polygon[2] { p1, p2 });
            sp.Begin(GeometryHelper.CreatePolygonCoordinateSystem(p2));

            foreach (Point p in p1.Points)
            {
                if (!pelnovel.Geo.IsPointInsidePolygon2D(p2, p, true))
                {
                    yay = false;
                    break;
                }
            }

            sp.End();
        }

        return yay;
    }

    /// <summary>
    /// Cuts p1 along spL2. The result is two polygons when a single chord crosses the polygon
    /// fully, none when no proper cut happens, and, when several chords exist, the two halves of
    /// the first chord that splits it (the caller cuts those again along the same line).
    /// </summary>
    private List<Polygon> SplitPolygon(Polygon p1, LineSegment spL2)
    {
        SetPlane sp = new pelnovel.SetPlane(data.model);
        List<Polygon> list = new List<Polygon>();

        sp.AddPolygons(new Polygon[] { p1 });
        sp.AddPoints(new Point[] { spL2.Point1, spL2.Point2 });
        sp.Begin(GeometryHelper.CreatePolygonCoordinateSystem(p1));

        // lineList holds the segments that CutLineByPolygon2D returns for spL2 against p1.
        var lineList = pelnovel.Geo.CutLineByPolygon2D(spL2, p1, true, false);

        if (lineList.Count == 1)
        {
            // A single segment is used only when neither of its ends passes the inside test with
            // false as the third argument. ExtendSegment then lengthens it along a parallel edge
            // that shares one of its ends.
            if (!pelnovel.Geo.IsPointInsidePolygon2D(p1, lineList[0].Point1, false) && !pelnovel.Geo.IsPointInsidePolygon2D(p1, lineList[0].Point2, false))
            {
                ExtendSegment(lineList[0], p1);

                Polygon newPolygon1 = new Polygon(), newPolygon2 = new Polygon();
                bool bo = true;
                // Walks the outline once and adds each vertex to the half chosen by bo. Where a
                // segment end passes the Compare.ZR distance test against the current edge, or the
                // vertex passes it against the segment, that point goes into both halves and bo
                // flips. Example: the square (0,0),(0,10),(10,10),(10,0) in X and Z with segment
                // (5,0)–(5,10), whose ends pass only on the bottom and top edges, gives halves
                // (0,0),(0,10),(5,10),(5,0) and (5,10),(10,10),(10,0),(5,0).
                for (int i = 0; i < p1.Points.Count; i++)
                {
                    int j = (i + 1) % p1.Points.Count;

                    LineSegment ls = new LineSegment(p1.Points[i] as Point, p1.Points[j] as Point);

                    if (bo)
                    {
                        if (!newPolygon1.Points.Contains(p1.Points[i]))
                        {
                            newPolygon1.Points.Add(new Point(p1.Points[i] as Point));
                        }
                    }
                    else
                    {
                        if (!newPolygon2.Points.Contains(p1.Points[i]))
                        {
                            newPolygon2.Points.Add(new Point(p1.Points[i] as Point));
                        }
                    }

                    if (Compare.ZR(Tekla.Structures.Geometry3d.Distance.PointToLineSegment(lineList[0].Point1, ls)) && lineList[0].Point1 != ls.Point2)
                    {
                        if (!newPolygon1.Points.Contains(lineList[0].Point1))
                        {
                            newPolygon1.Points.Add(new Point(lineList[0].Point1));
                        }
                        if (!newPolygon2.Points.Contains(lineList[0].Point1))
                        {
                            newPolygon2.Points.Add(new Point(lineList[0].Point1));
                        }

                        bo = !bo;
                    }
                    if (Compare.ZR(Tekla.Structures.Geometry3d.Distance.PointToLineSegment(lineList[0].Point2, ls)) && lineList[0].Point2 != ls.Point2)
                    {
                        if (!newPolygon1.Points.Contains(lineList[0].Point2))
                        {
                            newPolygon1.Points.Add(new Point(lineList[0].Point2));
                        }
                        if (!newPolygon2.Points.Contains(lineList[0].Point2))
                        {
                            newPolygon2.Points.Add(new Point(lineList[0].Point2));
                        }
                        bo = !bo;
                    }
                    if (Compare.ZR(Tekla.Structures.Geometry3d.Distance.PointToLineSegment(p1.Points[i] as Point, lineList[0])) && (p1.Points[i] as Point) != lineList[0].Point1 && (p1.Points[i] as Point) != lineList[0].Point2)
                    {
                        if (!newPolygon1.Points.Contains(p1.Points[i]))
                        {
                            newPolygon1.Points.Add(new Point(p1.Points[i] as Point));
                        }
                        if (!newPolygon2.Points.Contains(p1.Points[i]))
                        {
                            newPolygon2.Points.Add(new Point(p1.Points[i] as Point));
                        }
                        bo = !bo;
                    }
                }

                // RemoveCollinearPoints thins both halves, and the split counts only when each
                // half keeps more than two points; otherwise the list stays empty.
                RemoveCollinearPoints(newPolygon1);
                RemoveCollinearPoints(newPolygon2);

                if (newPolygon1.Points.Count > 2 && newPolygon2.Points.Count > 2)
                {
                    list.Add(newPolygon1);
                    list.Add(newPolygon2);
                }
            }
        }
        else if (lineList.Count > 1)
        {
            // With several segments, each one is tried alone through a recursive call, and the
            // first that yields halves ends the loop.
            foreach (LineSegment sl in lineList)
            {
                list.AddRange(SplitPolygon(p1, sl));
                if (list.Count > 0)
                {
                    break;
                }
            }
        }

        // The halves are added to sp before End, just as p1 and the segment ends were added before
        // Begin.
        sp.AddPolygons(list.ToArray());
        sp.End();

        return list;
    }

    /// <summary>
    /// Finds the first polygon edge parallel to ls that shares an end with it while its other end
    /// differs. It moves that shared end of ls to the edge's far end, changing ls in place.
    /// Example: segment (5,0)–(5,4) and edge (5,4)–(5,10) turn the segment into (5,0)–(5,10).
    /// </summary>
    private void ExtendSegment(LineSegment ls, Polygon p)
    {
        for (int i = 0; i < p.Points.Count; i++)
        {
            int j = (i + 1) % p.Points.Count;

            LineSegment l = new LineSegment(p.Points[i] as Point, p.Points[j] as Point);

            if (Tekla.Structures.Geometry3d.Parallel.LineSegmentToLineSegment(l, ls))
            {
                if (l.Point1 == ls.Point1)
                {
                    if (l.Point2 != ls.Point2)
                    {
                        ls.Point1 = new Point(l.Point2);
                        return;
                    }
                }
                if (l.Point2 == ls.Point1 && l.Point1 != ls.Point2)
                {
                    ls.Point1 = new Point(l.Point1);
                    return;
                }
                else if (l.Point1 == ls.Point2 && l.Point2 != ls.Point1)
                {
                    ls.Point2 = new Point(l.Point2);
                    return;
                }
                else if (l.Point2 == ls.Point2)
                {
                    if (l.Point1 != ls.Point1)
                    {
                        ls.Point2 = new Point(l.Point1);
                        return;
                    }
                }
            }
        }
    }

    /// <summary>
    /// For each vertex i and the next two vertices, j and k, j is removed when it passes the
    /// Compare.ZR distance test against segment i–k, or when k passes it against segment i–j; i--
    /// then checks the same vertex again. Otherwise every other point that passes that test against
    /// segment i–j is removed, and i is reset to 0, which the loop's increment turns into 1.
    /// </summary>
    private void RemoveCollinearPoints(Polygon p)
    {
        for (int i = 0; i < p.Points.Count; i++)
        {
            int j = (i + 1) % p.Points.Count;
            int k = (j + 1) % p.Points.Count;

            LineSegment ls1 = new LineSegment(p.Points[i] as Point, p.Points[k] as Point);
            LineSegment ls2 = new LineSegment(p.Points[i] as Point, p.Points[j] as Point);

            if (Compare.ZR(Tekla.Structures.Geometry3d.Distance.PointToLineSegment(p.Points[j] as Point, ls1)))
            {
                p.Points.RemoveAt(j);
                i--;
            }
            else if (Compare.ZR(Tekla.Structures.Geometry3d.Distance.PointToLineSegment(p.Points[k] as Point, ls2)))
            {
                p.Points.RemoveAt(j);
                i--;
            }
            else
            {
                bool ji = false;
                for (int m = 0; m < p.Points.Count; m++)
                {
                    Point pp = p.Points[m] as Point;
                    if (pp == ls2.Point1 || pp == ls2.Point2)
                    {
                        continue;
                    }

                    if (Compare.ZR(Tekla.Structures.Geometry3d.Distance.PointToLineSegment(p.Points[m] as Point, ls2)))
                    {
                        p.Points.RemoveAt(m);
                        m--;
                        ji = true;
                    }
                }

                if (ji)
                {
                    i = 0;
                }
            }
        }
    }

    /// <summary>
    /// Outlines whose edges are all parallel to some edge of the main outline are kept, and that
    /// includes the main outline itself. Every other outline is replaced in place by its X and Z
    /// bounding rectangle, built at Y = 0. Example: a triangle spanning X 0–600 and Z 0–400 becomes
    /// the rectangle with corners (0,0) and (600,400).
    /// </summary>
    private List<ZoneOutline> ReplaceWithBoundingBoxes(List<ZoneOutline> sp, Polygon mesh)
    {
        List<Line> meshLin = GetEdgeLines(mesh);
        for (int i = 0; i < sp.Count; i++)
        {
            if (HasParallelEdges(sp[i].Outline, meshLin))
            {
                continue;
            }
            double xMaximum, MinimumX, MaximumZ, MinimumZ;
            GeometryHelper.GetPolygonBounds(sp[i].Outline, out xMaximum, out MinimumX, out MaximumZ, out MinimumZ);
            Polygon n = new Polygon();
            n.Points.Add(new Point(MinimumX, 0, MinimumZ));
            n.Points.Add(new Point(MinimumX, 0, MaximumZ));
            n.Points.Add(new Point(xMaximum, 0, MaximumZ));
            n.Points.Add(new Point(xMaximum, 0, MinimumZ));
            sp[i].Outline = n;
        }

        return sp;
    }

    /// <summary>
    /// Returns false at the first edge of the outline that is parallel to none of meshLin, and true
    /// otherwise, including for an outline with no points.
    /// </summary>
    private bool HasParallelEdges(Polygon mesh, List<Line> meshLin)
    {
        bool result = true;
        List<Line> linList = GetEdgeLines(mesh);

        foreach (Line ll1 in linList)
        {
            bool weq = false;
            foreach (Line ll2 in meshLin)
            {
                if (Tekla.Structures.Geometry3d.Parallel.LineToLine(ll1, ll2))
                {
                    weq = true;
                    break;
                }
            }

            if (weq)
            {
                continue;
            }

            return false;
        }

        return result;
    }

    /// <summary>
    /// Gives one Line per vertex, from it to the next, with the last vertex joined back to the
    /// first, so n points give n lines.
    /// </summary>
    private List<Line> GetEdgeLines(Polygon mesh)
    {
        List<Line> meshLin = new List<Line>();
        for (int i = 0; i < mesh.Points.Count; i++)
        {
            int j = (i + 1) % mesh.Points.Count;
            Point p1 = mesh.Points[i] as Point;
            Point p2 = mesh.Points[j] as Point;

            meshLin.Add(new Line(p1, p2));
        }

        return meshLin;
    }

    /// <summary>
    /// Searches a box covering the selected part's X and Z range, with its Y range widened by
    /// underPlateScan below and abovePlateScan above. Every other part is cut at the middle of its
    /// own Y range and kept when the cut returns a result and its name is in nameList or its class
    /// in classList. Its first result becomes an outline whose points are all moved to fiY, the
    /// selected part's middle Y. dQ and dE come from the longUDA and crossUDA user properties.
    /// </summary>
    private List<ZoneOutline> CollectNeighbourPlates(Polygon mesh, double fiY, Point p1, Point p2, ref List<double> arealList)
    {
        Point underPoint = new Point(p1), abovePoint = new Point(p2);

        double underPlatePoint = p1.Y - data.underPlateScan, abovePlatePoint = p2.Y + data.abovePlateScan;
        underPoint.Y = underPlatePoint;
        abovePoint.Y = abovePlatePoint;

        ModelObjectSelector mos = data.model.GetModelObjectSelector();
        ModelObjectEnumerator moe = mos.GetObjectsByBoundingBox(underPoint, abovePoint);

        List<ZoneOutline> sizesList = new List<ZoneOutline>();
        while (moe.MoveNext())
        {
            if (moe.Current is Tekla.Structures.Model.Part)
            {
                // The selected part itself is skipped by comparing GUID strings.
                if (((Tekla.Structures.Model.ModelObject)moe.Current).Identifier.GUID.ToString() == ((Tekla.Structures.Model.ModelObject)data.selectedObject).Identifier.GUID.ToString())
                {
                    continue;
                }

                Part relationPart = moe.Current as Part;
                Solid sol = relationPart.GetSolid();
                Point relationMinimumPoint = sol.MinimumPoint,
                    relationMaximumPoint = sol.MaximumPoint;

                double dQ = GetUserValue(data.longUDA, relationPart);
                double dE = GetUserValue(data.crossUDA, relationPart);

                Point relationOrigin = new Point(0, (relationMinimumPoint.Y + relationMaximumPoint.Y) / 2, 0);
                // Setting both corners to the middle Y puts all three points handed to
                // IntersectAllFaces on one Y level, as for the main part.
                relationMinimumPoint.Y = relationOrigin.Y;
                relationMaximumPoint.Y = relationOrigin.Y;

                ArrayList relationIntersects = pelnovel.Intersect.IntersectAllFaces(sol, relationOrigin, relationMinimumPoint, relationMaximumPoint);

                if (relationIntersects.Count > 0)
                {
                    if (data.nameList.Contains(relationPart.Name) || data.classList.Contains(relationPart.Class))
                    {
                        Polygon relationMesh = new Polygon();
                        relationMesh.Points = relationIntersects[0] as ArrayList;

                        foreach (Point p in relationMesh.Points)
                        {
                            p.Y = fiY;
                        }

                        sizesList.Add(new ZoneOutline(dQ, dE, relationMesh));

                        // arealList is filled here, before the filtering below, so it also holds
                        // values of plates that the filter later removes.
                        arealList.Add(dQ);
                    }
                }
            }
        }

        if (sizesList.Count > 0)
        {
            //для исключения плит не на 1 плоскости изделия
            SetPlane sp = new SetPlane(data.model);
            foreach (ZoneOutline sl in sizesList)
            {
                sp.AddPolygons(new Polygon[1] { sl.Outline });
            }
            sp.AddPolygons(new Polygon[1] { mesh });
            sp.Begin(GeometryHelper.CreatePolygonCoordinateSystem(mesh));

            PolygonOperation po = new PolygonOperation();

            // An outline stays only when three things hold: CsCmpTwoPolygons does not report
            // POL_OUTSIDE, the INTERSECT operation returns a result, and the centroid of that
            // result's first contour is inside the main outline. A plate that stays takes the
            // clipped contour as its outline. Each removal is followed by i-- so the entry moved
            // into the freed slot is checked as well.
            for (int i = 0; i < sizesList.Count; i++)
            {
                List<PolygonOperation.PolygonWithHoles> polHo = new List<PolygonOperation.PolygonWithHoles>();
                if (po.CsCmpTwoPolygons(mesh, sizesList[i].Outline) != pelnovel.PolygonOperation.ComparePolygonTypeEnum.POL_OUTSIDE)
                {
                    polHo = po.PolygonOperations(mesh, sizesList[i].Outline, pelnovel.PolygonOperation.PolygonOperationsEnum.INTERSECT);

                    if (polHo.Count > 0)
                    {
                        Point c = GeometryHelper.GetCentroid(polHo[0].contourPolygon);
                        if (pelnovel.Geo.IsPointInsidePolygon2D(mesh, c))
                        {
                            sizesList[i].Outline = polHo[0].contourPolygon;
                            sp.AddPolygons(new Polygon[1] { polHo[0].contourPolygon });
                        }
                        else
                        {
                            sizesList.RemoveAt(i);
                            i--;
                        }
                    }
                    else
                    {
                        sizesList.RemoveAt(i);
                        i--;
                    }
                }
                else
                {
                    sizesList.RemoveAt(i);
                    i--;
                }
            }

            sp.End();
        }

        return sizesList;
    }

    /// <summary>
    /// Reads the same user property as a double, a string and an int. If Compare.LE holds for the
    /// double against 0, a positive int is used instead, and failing that a non-empty string is
    /// parsed with GeometryHelper.ParseLength; otherwise the double is returned as read.
    /// </summary>
    private double GetUserValue(string ded, Part part)
    {
        double keri = 0;
        string Keri = string.Empty;
        int keriI = 0;

        part.GetUserProperty(ded, ref keri);
        part.GetUserProperty(ded, ref Keri);
        part.GetUserProperty(ded, ref keriI);
        if (Compare.LE(keri, 0))
        {
            if (keriI > 0)
            {
                keri = keriI;
            }
            else if (Keri != string.Empty)
            {
                keri = GeometryHelper.ParseLength(Keri);
            }
        }

        return keri;
    }
}
