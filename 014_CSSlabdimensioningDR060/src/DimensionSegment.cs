/*
 * Describes one dimension run on a part: start and end points, a unit direction, the point list
 * handed to the drawing, rounded lengths measured from the start, and one or two reference lines
 * taken from the part's polygon. The constructors build it from two points, from an existing point
 * list, or as an extension stretched before another segment's start or past its end. Moving or
 * resetting the points keeps the point list in step, and all such changes except SetEndpoints
 * recompute the lengths. DimensionGroup reads these values to group segments.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Tekla.Structures.Geometry3d;
using TSD = Tekla.Structures.Drawing;
using CS_Slab_dimensioning_DR060;
using Constants = CS_Slab_dimensioning_DR060.Constants;
using pelnovel;

class DimensionSegment
{
    #region Private VARIABLES

    private Point started;
    private Point ended;
    private TSD.Part detailedPart;
    private Vector direction;
    /// <summary>
    /// Reference line through polygon vertices; its end is used as origin plus Direction, so
    /// GetLineLength gives the edge length.
    /// </summary>
    private Line polygonLine;
    private Line secondPolygonLine;
    private TSD.PointList line;
    /// <summary>
    /// Distances from the start to each later point of the list, rounded to dimPrecision decimals.
    /// </summary>
    private List<double> distances;
    private Tekla.Structures.Model.Polygon polygon;


    #endregion

    #region Constructors

    /// <summary>
    /// Drops the Z of both points, so lengths are measured in the XY plane. Example: start (0,0,5)
    /// and end (300,400,9) give direction (0.6,0.8,0) and one length of 500.
    /// </summary>
    public DimensionSegment(Point startPoint, Point endPoint, Tekla.Structures.Model.Polygon pline, TSD.Part p, bool gridDir, bool normal)
    {
        started = new Point(startPoint.X, startPoint.Y);
        ended = new Point(endPoint.X, endPoint.Y);
        detailedPart = p;

        direction = new Vector(ended - started);
        double dist = direction.Normalize();
        distances = new List<double>();
        distances.Add(Math.Round(Tekla.Structures.Geometry3d.Distance.PointToPoint(started, ended), Constants.dimPrecision));
        polygon = pline;

        // With gridDir, the first line joins the first and last vertices and, unless normal, the
        // second line joins the second and second-to-last. Otherwise, the first line joins the
        // first two vertices and, unless normal, the second joins the last two. With normal, both
        // fields refer to the same Line. Every branch except gridDir with normal indexes the
        // second vertex, so the polygon needs at least two points.
        if (gridDir)
        {
            if (!normal)
            {
                polygonLine = new Line(pline.Points[0] as Point, pline.Points[pline.Points.Count - 1] as Point);
                secondPolygonLine = new Line(pline.Points[1] as Point, pline.Points[pline.Points.Count - 2] as Point);
            }
            else
            {
                polygonLine = new Line(pline.Points[0] as Point, pline.Points[pline.Points.Count - 1] as Point);
                secondPolygonLine = polygonLine;                    
            }
        }
        else
        {
            polygonLine = new Line(pline.Points[0] as Point, pline.Points[1] as Point);
            if (normal)
            {
                secondPolygonLine = polygonLine;
            }
            else
            {
               secondPolygonLine = new Line(pline.Points[pline.Points.Count - 1] as Point, pline.Points[pline.Points.Count - 2] as Point);
            }
        }
        line = new TSD.PointList();
        line.Add(started);
        line.Add(ended);

    }

    // da punti
    public DimensionSegment(TSD.PointList partialLine, Tekla.Structures.Model.Polygon pline, TSD.Part part, bool gridDir, bool normal)
    {
        started = partialLine[0];
        ended = partialLine[1];
        detailedPart = part;
        direction = new Vector(ended - started);
        direction.Normalize();
        polygon = pline;
        if (gridDir)
        {
            if (!normal)
            {
                polygonLine = new Line(pline.Points[0] as Point, pline.Points[pline.Points.Count - 1] as Point);
                secondPolygonLine = new Line(pline.Points[1] as Point, pline.Points[pline.Points.Count - 2] as Point);
            }
            else
            {
                polygonLine = new Line(pline.Points[0] as Point, pline.Points[pline.Points.Count - 1] as Point);
                secondPolygonLine = polygonLine;
            }

        }
        else
        {
            polygonLine = new Line(pline.Points[0] as Point, pline.Points[1] as Point);
            if (normal)
            {
                secondPolygonLine = polygonLine;
            }
            else
            {
                secondPolygonLine = new Line(pline.Points[pline.Points.Count - 1] as Point, pline.Points[pline.Points.Count - 2] as Point);
            }
        }

        // Keeps the caller's list object itself, so SetEndpoints and the Move methods write into
        // that same list.
        line = partialLine;
        // Gives one length per point after the first, each from the start. Example: points at 0,
        // 300 and 750 along the run give [300, 750].
        calculateDistances();
    }

    /// <summary>
    /// Builds an extension of atom along its direction. With old, the new piece ends at atom's
    /// start; otherwise it starts at atom's end. Example: atom (0,0)-(1000,0), distance 200, old
    /// false gives (1000,0)-(1200,0) with length 200. It has no drawing part, so GetView2 returns
    /// null. Its polygon is empty, so GetFirstPoint and GetLastPoint return a default point at the
    /// origin.
    /// </summary>
    public DimensionSegment(DimensionSegment atom, Line newl, Line newl2, double distance, bool old)
    {
        if (old)
        {
            ended = atom.started;
            started = new Point(atom.started - (atom.direction * distance));
        }
        else
        {
            started = atom.ended;
            ended = new Point(atom.ended + (atom.direction * distance));
        }
        detailedPart = null;
        direction = atom.direction;
        polygonLine = newl;
        secondPolygonLine = newl2;
        distances = new List<double>();
        distances.Add(Math.Round(Tekla.Structures.Geometry3d.Distance.PointToPoint(started, ended), Constants.dimPrecision));
        line = new TSD.PointList();
        line.Add(started);
        line.Add(ended);
        polygon = new Tekla.Structures.Model.Polygon();
    }

    #endregion

    #region Public METHODS

    public Vector GetDirection()
    {
        return direction;
    }

    public Line GetLine()
    {
        return polygonLine;
    }

    public Point GetLineEnd()
    {
        return polygonLine.Origin + polygonLine.Direction;
    }

    public double GetLineLength()
    {
        return Tekla.Structures.Geometry3d.Distance.PointToPoint(polygonLine.Origin, polygonLine.Origin + polygonLine.Direction);
    }

    public Line GetSecondLine()
    {
        return secondPolygonLine;
    }

    public double GetSecondLineLength()
    {
        return Tekla.Structures.Geometry3d.Distance.PointToPoint(secondPolygonLine.Origin, secondPolygonLine.Origin + secondPolygonLine.Direction);
    }

    public Point GetStartPoint()
    {
        return started;
    }

    public Point GetEndPoint()
    {
        return ended;
    }

    public TSD.PointList GetPointList()
    {
        return line;
    }

    public TSD.Part GetDrawingPart()
    {
        return detailedPart;
    }

    public Tekla.Structures.Drawing.View GetView2()
    {
        Tekla.Structures.Drawing.View viewTmp = null;
        if (detailedPart != null)
            viewTmp = detailedPart.GetView() as Tekla.Structures.Drawing.View;
        return viewTmp;
    }

    /// <summary>
    /// Each entry is measured from started, not between neighbouring points; a list with fewer than
    /// two points leaves it empty.
    /// </summary>
    private void calculateDistances()
    {
        distances = new List<double>();
        for (int i = 1; i < line.Count; i++)
        {
            distances.Add(Math.Round(Tekla.Structures.Geometry3d.Distance.PointToPoint(started, line[i]), Constants.dimPrecision));
        }

    }

    public List<double> GetLengths()
    {
        return distances;
    }

    /// <summary>
    /// Returns point-list positions (length index plus one) whose length matches val within
    /// Compare's tolerance. Example: lengths [300, 750, 300] and val 300 give [1, 3].
    /// </summary>
    public List<int> FindLengthIndexes(double val)
    {
        List<int> pos = new List<int>();

        for (int i = 0; i < distances.Count; i++)
        {
           if (Compare.EQ(distances[i], val))
               pos.Add(i + 1);
        }

        return pos;
    }

    public void SetPointList(TSD.PointList l)
    {
        line = l;
        calculateDistances();
    }

    /// <summary>
    /// Rounds both sides to one decimal before comparing, so 300.04 and 299.96 both become 300.0
    /// and match. Lists of different counts never match.
    /// </summary>
    public bool HasSameLengths(List<double> dists)
    {
        bool ret = false;
        if (distances.Count == dists.Count)
        {
            ret = true;
            for (int i = 0; i < distances.Count; i++)
            {
                if (Compare.NE(Math.Round(distances[i], 1), Math.Round(dists[i], 1)))
                {
                    ret = false;
                    break;
                }

            }
        }
        return ret;
    }

    /// <summary>
    /// Moves the start backwards along direction by val, so a negative val shortens the run. Then
    /// it rewrites point 0 and the lengths.
    /// </summary>
    public void MoveStartBy(double val)
    {
        started = new Point(started - (direction * val));
        line[0] = started;
        calculateDistances();
    }

    public void MoveEndBy(double val)
    {
        ended = new Point(ended + (direction * val));
        line[1] = ended;
        calculateDistances();
    }

    /// <summary>
    /// Does not recompute the lengths, so GetLengths keeps the values from before this call.
    /// </summary>
    public void SetEndpoints(Point first, Point second)
    {
        started = first;
        line[0] = started;
        ended = second;
        line[1] = ended;
    }

    /// <summary>
    /// An empty polygon yields a default point at the origin; otherwise the search starts with
    /// index 0.
    /// </summary>
    public Point GetFirstPoint()
    {
        Point p = new Point();
        int index = 0;
        if (polygon.Points.Count > 0)
        {
            p = PolygonHelper.FindClosestPoint(polygon, ref index);
        }
        return p;
    }

    public Point GetLastPoint()
    {
        Point p = new Point();
        int index = polygon.Points.Count;
        if (index > 0)
        {
            p = PolygonHelper.FindFarthestPoint(polygon);
        }
        return p;
    }

    #endregion

}
