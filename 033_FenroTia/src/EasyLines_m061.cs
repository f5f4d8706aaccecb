/*
 * Builds two-point segments on a Tekla drawing part and groups them into DimensionChain objects. A
 * DimensionSegment stores its end points, a unit direction, a list of rounded distances from its
 * start point, and a primary and secondary edge line taken from the part's polygon.
 * AddDimensionEntry compares a new segment with each existing chain by distance pattern, kind,
 * direction and whether their edge lines cross, then either appends the segment to that chain or
 * starts a new one. IntersectsSegment supplies the crossing test, and OffsetPoint is a standalone
 * interpolation helper.
 */
using System;
using System.CodeDom;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Tekla.Structures.Geometry3d;
using pelnovel;
using Drawing = Tekla.Structures.Drawing;
using Model = Tekla.Structures.Model;

class DimensionSegment
{
    private Point startPoint;
    private Point endPoint;
    private Drawing.Part part;
    private Vector direction;        
    private Line primaryLine;
    private Line secondaryLine;
    private Drawing.PointList points;
    /// <summary>
    /// For the point-list constructor, entry k is the distance from startPoint to points[k+1], so
    /// the entries line up with points from index 1 onward.
    /// </summary>
    private List<double> distances;


    /// <summary>
    /// Keeps only X and Y of the given points, and records a single distance, the start-to-end
    /// length rounded to one decimal.
    /// </summary>
    public DimensionSegment(Point startP, Point endP, Model.Polygon polygon, Drawing.Part part, bool insulation, bool againstTheWall)
    {
        this.startPoint = new Point(startP.X, startP.Y);
        this.endPoint = new Point(endP.X, endP.Y);            
        this.part = part;
        this.direction = new Vector(endPoint - startPoint);
        double nr = direction.Normalize();

        this.distances = new List<double>();
        this.distances.Add(Math.Round(Distance.PointToPoint(startPoint, endPoint), 1));
        
        // With insulation, the edges come from the polygon's outer vertices (first with last,
        // second with second-to-last); otherwise they come from its first two and last two
        // vertices. When againstTheWall is set, both edges are the same Line object, so the chain
        // tests in AddDimensionEntry compare one edge twice.
        if (insulation)
        {
            primaryLine = new Line((Point)polygon.Points[0], (Point)polygon.Points[polygon.Points.Count - 1]);
            if (!againstTheWall)
            {
                secondaryLine = new Line((Point)polygon.Points[1], (Point)polygon.Points[polygon.Points.Count - 2]);
            }
            else
                secondaryLine = primaryLine;
        }
        else
        {
            primaryLine = new Line((Point)polygon.Points[0], (Point)polygon.Points[1]);
            if (!againstTheWall)
            {
                secondaryLine = new Line((Point)polygon.Points[polygon.Points.Count - 1], (Point)polygon.Points[polygon.Points.Count - 2]);
            }
            else
                secondaryLine = primaryLine;
        }
            
        points = new Drawing.PointList();
        points.Add(startPoint);
        points.Add(endPoint);

    }
    /// <summary>
    /// Uses the list's first two entries as start and end, and computes distances to every later
    /// point, so a list of n points gives n-1 distances.
    /// </summary>
    public DimensionSegment(Drawing.PointList pointList, Model.Polygon polygon, Drawing.Part part, bool insulation, bool againstTheWall)
    {
        this.startPoint = pointList[0];
        this.endPoint = pointList[1];
        this.part = part;
        this.direction = new Vector(endPoint - startPoint);
        direction.Normalize();
        if (insulation)
        {
            primaryLine = new Line((Point)polygon.Points[0], (Point)polygon.Points[polygon.Points.Count - 1]);
            if (!againstTheWall)
            {
                secondaryLine = new Line((Point)polygon.Points[1], (Point)polygon.Points[polygon.Points.Count - 2]);
            }
            else
                secondaryLine = primaryLine;
        }
        else
        {
            primaryLine = new Line((Point)polygon.Points[0], (Point)polygon.Points[1]);
            if (!againstTheWall)
            {
                secondaryLine = new Line((Point)polygon.Points[polygon.Points.Count - 1], (Point)polygon.Points[polygon.Points.Count - 2]);
            }
            else
                secondaryLine = primaryLine;
        }
        this.points = pointList;
        this.CalculateDimensionsToPart();

    }

    public Vector GetDirection()
    {
        return this.direction;
    }
    public Line GetPrimaryLine()
    {
        return this.primaryLine;
    }
    public Point GetPrimaryEndPoint()
    {
        // Treats Origin plus Direction as the line's far point, so the result depends on Direction
        // not being normalized.
        return this.primaryLine.Origin + this.primaryLine.Direction;

    }
    public double GetPrimaryLength()
    {
        return Distance.PointToPoint(this.primaryLine.Origin, this.primaryLine.Origin + this.primaryLine.Direction);
    }
    public Line GetSecondaryLine()
    {
        return this.secondaryLine;
    }
    public double GetSecondaryLength()
    {
        return Distance.PointToPoint(this.secondaryLine.Origin, this.secondaryLine.Origin + this.secondaryLine.Direction);
    }
    public Point GetStartPoint()
    {
        return this.startPoint;
    }
    public Point GetEndPoint()
    {
        return this.endPoint;
    }
    public Drawing.PointList GetPoints()
    {
        return this.points;
    }
    private void CalculateDimensionsToPart()
    {
        this.distances = new List<double>();
        for (int i = 1; i < this.points.Count; i++)
        {
            this.distances.Add(Math.Round(Distance.PointToPoint(startPoint, points[i]), 1));
        }

    }
    public List<double> GetDistances()
    {
        return this.distances;
    }
    /// <summary>
    /// Returns point indices rather than distance indices: a match at distances[0] is reported as 1
    /// because distances begin at points[1].
    /// </summary>
    public List<int> FindIndices(double offset)
    {
        List<int> hits = new List<int>();
        for (int i = 0; i < distances.Count; i++)
        {
            if (Compare.EQ(distances[i], offset))
            {   //Array starten fra 1
                hits.Add(i + 1);
            }

        }
        return hits;
    }
    /// <summary>
    /// The lists must have the same length and match element by element under Compare.NE. Two empty
    /// lists therefore match.
    /// </summary>
    public bool MatchesDistances(List<double> introduntInnerOffset)
    {
        bool output = false;
        if (this.distances.Count == introduntInnerOffset.Count)
        {
            output = true; //alle like
            for (int i = 0; i < distances.Count; i++)
            {
                if (Compare.NE(distances[i], introduntInnerOffset[i]))
                {
                    output = false;
                    break;
                }
            }
        }
        return output;
    }
    /// <summary>
    /// Steps the start point backwards along the unit direction, lengthening the segment. For
    /// direction (1,0) and scale 5, a start at (0,0) becomes (-5,0). Distances and direction are
    /// not recalculated.
    /// </summary>
    public void MoveStart(double scale)
    {
        this.startPoint -= this.direction * scale;
        this.points[0] = this.startPoint;
    }
    public void MoveEnd(double scale)
    {
        this.endPoint += this.direction * scale;
        this.points[1] = this.endPoint;
    }

    /// <summary>
    /// Replaces both end points in place. Direction and distances keep the values from the old
    /// points.
    /// </summary>
    public void SetPoints(Point s, Point e)
    {
        this.startPoint = s;
        this.endPoint = e;
        this.points[0] = this.startPoint;

        this.points[1] = this.endPoint;

    }
}

static class DimensionHelpers
{

    /// <summary>
    /// The first chain whose positions, kind and direction all match, and whose edge lines cross
    /// the segment's edge lines, receives the segment. If no chain qualifies, the segment starts a
    /// new chain. The list is modified in place.
    /// </summary>
    public static void AddDimensionEntry(DimensionSegment part, FenroTia.Constants.dimensionType main, ref List<DimensionChain> dimList)
    {
        bool found = false;
        foreach (DimensionChain dim in dimList)
        {
            bool isEqualReferenceVector = part.MatchesDistances(dim.GetPositions());
            if (isEqualReferenceVector && main == dim.GetDimensionKind() && SectionBuilder.VectorsEqual(part.GetDirection(), dim.GetDirection()))
            {
                // The segment's primary edge is checked against the chain's first line, and its
                // secondary edge against the chain's last line.
                if (IntersectsSegment(part.GetPrimaryLine(), dim.GetFirstLine()) ||
                    IntersectsSegment(part.GetSecondaryLine(), dim.GetLastLine()))
                {
                    dimList[dimList.IndexOf(dim)].AddSegment(part);
                    found = true;
                    break;
                }
            }
        }
        if (!found)
        {
            DimensionChain addNewOne = new DimensionChain(part, main);
            dimList.Add(addNewOne);
        }
    }

    /// <summary>
    /// Returns true only when the 2D intersection call succeeds, yields at least two points, and
    /// its first two points differ in 2D. In every other case the result is false.
    /// </summary>
    public static bool IntersectsSegment(Line first, Line second)
    {
        bool output = false;            
        List<Point> introductPoints = new List<Point>();
        bool crashPossible = Intersect.IntersectLineToLineSegment2D(first,new LineSegment(second.Origin, second.Origin+second.Direction), ref introductPoints);
        // The loop body runs at most once because of the unconditional break.
        while (crashPossible)
        {
            if (introductPoints.Count > 1)
            {
                if (Geo.CompareTwoPoints2D(introductPoints[0], introductPoints[1]) == false)
                {
                    output = true;
                }
            }
                
            break;
        }
        return output;

    }
    /// <summary>
    /// Returns the point at fraction scale of the way from startPoint toward endPoint. For start
    /// (0,0,0), end (10,0,0) and scale 0.3, the length is 10, so the result is (3,0,0). A scale
    /// above 1 lands beyond endPoint, and a negative scale lands before startPoint.
    /// </summary>
    public static Point OffsetPoint(Point startPoint, Point endPoint, double scale)
    {

        double len = Distance.PointToPoint(startPoint, endPoint);
        Vector vector = new Vector(endPoint - startPoint);
        vector.Normalize();
        return new Point(startPoint + vector * (len * scale));

    }
}
