/*
 * Reduces bar-shaped parts to one line segment each, plus a width and depth for the whole side.
 * The frame constructor keeps, per part, the longest bottom edge of its bounding box that lies on
 * one of the given frame lines, and drops parts with no such edge. The other constructor runs a
 * line along the longest box extent, using Y unless X is largest. Width and depth come only from
 * the first part.
 */
using System.Collections.Generic;
using Tekla.Structures.Model;
using Tekla.Structures.Geometry3d;

internal class PanelSide
{
    public bool IsPrimary
    {
        get { return isFrame; }
        protected set { isFrame = value; }
    }

    public double PanelWidth
    {
        // PanelWidth returns the depth value, and PanelHeight below returns the width value.
        get { return Depth; }
        protected set { Depth = value; }
    }

    public double PanelHeight
    {
        get { return Width; }
        protected set { Width = value; }
    }

    public List<PartSegment> Parts
    {
        get { return Segments; }
        protected set { Segments = value; }
    }

    public PanelSide(List<PartBounds> Apart, List<LineSegment> Aoverigeframes)
    {
        isFrame = true;

        Segments = new List<PartSegment>();
        for (int i = 0; i < Apart.Count; i++)
        {
            // Only the first part sets the sizes, from its report properties. When a property is
            // missing, width falls back to the Z extent and depth to the Y extent; an empty list
            // leaves both at 0.
            if (i == 0)
            {
                Part p = Apart[i].Part;
                p.Select();

                double width = 0; double depth = 0;
                if (!p.GetReportProperty(StringTable.LookupString(24965), ref width))
                    width = System.Math.Abs(Apart[i].MaxPoint.Z - Apart[i].MinPoint.Z);

                if (!p.GetReportProperty(StringTable.LookupString(24975), ref depth))
                    depth = System.Math.Abs(Apart[i].MaxPoint.Y - Apart[i].MinPoint.Y);

                Depth = depth;
                Width = width;
            }

            var punten = new List<Point>();
            var sides = new List<LineSegment>();
            // These are the corners of the box's bottom face at minimum Z, in order around the
            // rectangle. Each index and the next, wrapping from 3 to 0, form one edge.
            punten.Add(new Point(Apart[i].MinPoint));
            punten.Add(new Point(Apart[i].MaxPoint.X, Apart[i].MinPoint.Y, Apart[i].MinPoint.Z));
            punten.Add(new Point(Apart[i].MaxPoint.X, Apart[i].MaxPoint.Y, Apart[i].MinPoint.Z));
            punten.Add(new Point(Apart[i].MinPoint.X, Apart[i].MaxPoint.Y, Apart[i].MinPoint.Z));

            for (var j = 0; j < punten.Count; j++)
            {
                Point p1 = punten[j];
                Point p2 = punten[(j + 1) % punten.Count];

                // An edge is kept when both of its ends pass the pelnovel.Compare.ZR test on their
                // distance to the same frame line. The break stops an edge from being added twice.
                foreach (var item in Aoverigeframes)
                    if (pelnovel.Compare.ZR(Distance.PointToLineSegment(p1, item)) && pelnovel.Compare.ZR(Distance.PointToLineSegment(p2, item)))
                    {
                        sides.Add(new LineSegment(p1, p2));
                        break;
                    }
            }

            if (sides.Count > 0)
            {
                // The longest kept edge wins. Example: a box from (0,0,0) to (1000,60,80) lying on
                // a frame line at Y=0 yields edge (0,0,0)-(1000,0,0) of length 1000.
                sides.Sort(new LengthDescendingComparer());

                Segments.Add(new PartSegment(Apart[i].Part, sides[0]));
            }
        }
    }

    public PanelSide(List<PartBounds> Apart)
    {
        isFrame = false;
        Segments = new List<PartSegment>();
        for (int i = 0; i < Apart.Count; i++)
        {
            if (i == 0)
            {
                Part p = Apart[i].Part;
                p.Select();

                double width = 0; double depth = 0;
                if (!p.GetReportProperty(StringTable.LookupString(24965), ref width))
                    width = System.Math.Abs(Apart[i].MaxPoint.Z - Apart[i].MinPoint.Z);

                if (!p.GetReportProperty(StringTable.LookupString(24975), ref depth))
                    depth = System.Math.Abs(Apart[i].MaxPoint.Y - Apart[i].MinPoint.Y);

                Depth = depth;
                Width = width;
            }

            Point min = Apart[i].MinPoint, max = Apart[i].MaxPoint;
            var center = Apart[i].CenterPoint;
            var dX = System.Math.Abs(max.X - min.X);
            var dY = System.Math.Abs(max.Y - min.Y);
            var dZ = System.Math.Abs(max.Z - min.Z);
            LineSegment l;
            // X wins only when pelnovel.Compare.GT reports it larger than both other extents;
            // otherwise the line runs along Y. Example: box (0,0,0)-(60,2000,80) gives
            // (30,0,0)-(30,2000,0).
            if (pelnovel.Compare.GT(dX, dY) && pelnovel.Compare.GT(dX, dZ))
                l = new LineSegment(new Point(min.X, center.Y, min.Z), new Point(max.X, center.Y, min.Z));
            else
                l = new LineSegment(new Point(center.X, min.Y, min.Z), new Point(center.X, max.Y, min.Z));

            Segments.Add(new PartSegment(Apart[i].Part, l));
        }
    }
    bool isFrame;
    double Depth;
    double Width;
    List<PartSegment> Segments;

}
