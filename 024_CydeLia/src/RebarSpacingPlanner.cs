/*
 * Places rebar wires in rows across a part's section and trims or extends their ends to the part's
 * solid. LayoutWires turns a fixed count or a spacing into a step. For each input wire it then
 * walks down in Z, adding a new wire at each level that crosses an edge of the section contour.
 * AssignWireEnds walks the wires in order and adds up their spacing to get each one's position. It
 * moves a wire's start or end X to the solid boundary only when that position clears both minimum
 * distances. Both read boundary X values from GetSortedIntersections.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using Tekla.Structures.Model;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Filtering;
using Tekla.Structures.Filtering.Categories;
using T3D = Tekla.Structures.Geometry3d;
using TSM = Tekla.Structures.Model;

class RebarSpacingPlanner
{
    double _edgeIn, _edgeOut;

    internal RebarSpacingPlanner(double edgeIn, double edgeOut)
    {
        _edgeIn = edgeIn;
        _edgeOut = edgeOut;
    }
    internal List<RebarWire> LayoutWires(List<RebarWire> wires, double length, double sideX, double startCover, double endCover, double overhangBefore, double overhangAfter, double nominalDiameter, int count,
        Part part, bool fixedCount, double spacing, int mode, RebarWire.SectionKind kind, RebarCatalog catalog, string grade)
    {
        // The nominal diameter is formatted with the invariant culture, so the catalog key uses a
        // dot separator whatever the machine locale.
        double diameter = catalog.GetActualDiameter(nominalDiameter.ToString(System.Globalization.CultureInfo.InvariantCulture), grade);
        // Covers are increased by half the bar diameter, so they measure to the bar centre rather
        // than its face.
        startCover = startCover + diameter / 2;
        endCover = endCover + diameter / 2;

        // Example: length 1000, covers 46 each and count 5 give step (1000-92)/4 = 227. In spacing
        // mode, a spacing of 200 gives count (int)(908/200)+1 = 5.
        double step = (fixedCount) ? (length - (startCover + endCover)) / (count - 1) :
                            spacing;
        count = (fixedCount) ? count : (int)(
           (length - (startCover + endCover)) / spacing) + 1;

        // Cuts the solid with the plane through the first wire's ends and a point high above its
        // start. The first face's points become the contour used to test every wire.
        ArrayList faces = pelnovel.Intersect.IntersectAllFaces(part.GetSolid(), wires[0].startPoint, wires[0].endPoint, new Point(wires[0].startPoint.X, wires[0].startPoint.Y, 50000));

        List<T3D.Point> contour = ConvertArrayListVaria(faces[0] as ArrayList);

        List<RebarWire> result = new List<RebarWire>();
        int total = count;
        for (int i = 0; i < wires.Count; i++)
        {
            // Resets count for each source wire, so every wire gets the same number of rows.
            count = total;
            // Rows start at length/2 minus end cover, with Z centred on zero, and move down by
            // step each time.
            double z = length / 2 - endCover;
            int index = 0;
            List<T3D.Point> points = GetSortedIntersections(part, wires[i].startPoint.Y, z, ref index, sideX);

            // The source wire is kept, and its generated rows follow it in the result.
            result.Add(wires[i]);
            if (count > 0)
            {
                // The new wire spans the chosen boundary X, widened by overhangBefore on one side
                // and overhangAfter on the other.
                T3D.Point start = new Point(points[index].X - overhangBefore, wires[i].startPoint.Y, z);
                T3D.Point end = new Point(points[index].X + overhangAfter, wires[i].startPoint.Y, z);
                T3D.Line line = new T3D.Line(start, end);
                // Mode 1 accepts a crossing with any contour edge. Otherwise only edges that lie
                // on the line at sideX and are parallel to Z count.
                if (IntersectsContour(line, contour, sideX, mode == 1))
                {
                    result.Add(new RebarWire
                    (new CydeLia.WireLine(nominalDiameter, step), start, end, kind, false, true));
                }
                // The first row is handled before the loop, and the loop repeats the same steps
                // for the remaining rows.
                count--;
                z -= step;
                while (count > 0)
                {
                    points = GetSortedIntersections(part, wires[i].startPoint.Y, z, ref index, sideX);
                    start = new Point(points[index].X - overhangBefore, wires[i].startPoint.Y, z);
                    end = new Point(points[index].X + overhangAfter, wires[i].startPoint.Y, z);
                    line = new T3D.Line(start, end);
                    if (IntersectsContour(line, contour, sideX, mode == 1))
                    {
                        result.Add(new RebarWire
                        (new CydeLia.WireLine(nominalDiameter, step), start, end, kind, false, true));
                    }
                    count--;
                    z -= step;
                }
            }
        }
        return result;
    }
    internal List<RebarWire> AssignWireEnds(Tekla.Structures.Model.Part part, List<RebarWire> wires, double length, double sideX, double minStart, double minEnd, double overhang, int mode,
                RebarWire.SectionKind kind, double startOffset)
    {
        // offset is the current wire's position along the length. It grows by each wire's Space
        // after that wire is handled.
        double offset = startOffset;
        List<RebarWire> result = new List<RebarWire>();
        for (int i = 0; i < wires.Count; i++)
        {
            int index = 0;
            List<T3D.Point> points = GetSortedIntersections(part, wires[i].startPoint.Y, wires[i].startPoint.Z, ref index, sideX);
            // Wires closer than minStart to the start or minEnd to the end are added to the result
            // unchanged.
            if (pelnovel.Compare.GE(offset, minStart) && pelnovel.Compare.GE(length - offset, minEnd))
            {
                if (pelnovel.Compare.EQ(points[index].X, sideX) || mode == 1)
                {
                    // Stretch wires are changed only when their section is azu for the start end,
                    // or azt for the end end.
                    if (!wires[i].isStretch || wires[i].Section == RebarWire.SectionKind.azu)
                    {
                        if (kind == RebarWire.SectionKind.azw)
                        {
                            wires[i].startPoint.X = points[index].X - overhang;
                            wires[i].Section = kind;
                        }
                    }
                    if (!wires[i].isStretch || wires[i].Section == RebarWire.SectionKind.azt)
                    {
                        if (kind == RebarWire.SectionKind.azx)
                        {
                            wires[i].endPoint.X = points[index].X + overhang;
                            // A wire whose start end was already set (azw) becomes azy when its
                            // end end is set too.
                            if (wires[i].Section == RebarWire.SectionKind.azw)
                            {
                                wires[i].Section = RebarWire.SectionKind.azy;
                            }
                            else
                            {
                                wires[i].Section = kind;
                            }
                        }
                    }
                }
            }
            result.Add(wires[i]);
            offset = offset + wires[i].Wire.Space;
        }
        return result;
    }

    List<T3D.Point> ConvertArrayListVaria(ArrayList myArrayList)
        {
            List<T3D.Point> points = new List<T3D.Point>();
            foreach (T3D.Point item in myArrayList)
            {
                T3D.Point point = item;
                points.Add(point);
            }
            return points;
        }
        bool IntersectsContour(T3D.Line line, List<Point> contour, double sideX, bool anyEdge)
        {
            for (int current = 0; current < contour.Count; current++)
            {
                // pt sits at sideX, at the current vertex's Y and at Z 0. lt is the vertical line
                // through pt.
                Point pt = new Point(sideX, contour[current].Y, 0);
                T3D.Line lt = new T3D.Line(pt, new Point(sideX, contour[current].Y, 100));
                // The modulo wraps the last vertex back to the first, so the closing edge is
                // tested too.
                int next = (current + 1) % contour.Count;
                T3D.LineSegment ls = new T3D.LineSegment(contour[current], contour[next]);
                bool onEdge = pelnovel.Compare.ZR(T3D.Distance.PointToLine(pt, new T3D.Line(contour[current], contour[next])));
                if (onEdge || anyEdge)
                {
                    if (T3D.Parallel.LineToLine(new T3D.Line(contour[current], contour[next]), lt) || anyEdge)
                    {
                        List<Point> intPts = new List<Point>();
                        if (pelnovel.Intersect.IntersectLineToLineSegment3D(line, ls, ref intPts))
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Casts a line along X from -50000 to 50000 at the given Y and Z. When sideX is zero,
        /// index is left as the caller passed it. Callers pass 0, which picks the smallest X. A
        /// nonzero sideX picks the largest X.
        /// </summary>
        List<T3D.Point> GetSortedIntersections(Part part, double y, double z, ref int index, double sideX)
        {
            List<Point> intersections = new pelnovel.Intersect.LineSolidIntersect(new Model()).LineIntersect(part, new Point(-50000, y, z), new Point(50000, y, z), TSM.Solid.SolidCreationTypeEnum.FITTED);
            List<Point> sorted = intersections;
            // Sorts the list returned by LineIntersect in place, since sorted and intersections
            // are the same list.
            sorted.Sort(CompareByX);
            if (pelnovel.Compare.NZ(sideX))
            {
                index = sorted.Count - 1;
            }
            return sorted;
        }
        int CompareValues(double first, double second)
        {
            // Values equal within the pelnovel tolerance compare as 0, so near-identical X hits
            // keep no fixed order between them.
            bool equal = pelnovel.Compare.EQ(first, second);
            if (!equal)
            {
                if (pelnovel.Compare.GT(first, second))
                {
                    return 1;
                }
                return -1;
            }
            return 0;
        }
        int CompareByX(Point first, Point second)
        {
            double firstX = first.X;
            double secondX = second.X;
            return CompareValues(firstX, secondX);
        }
}
