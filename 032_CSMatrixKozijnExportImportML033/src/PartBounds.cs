/*
 * Caches a part's solid and the minimum, maximum and center points of that solid's bounding box,
 * which other classes use as the part's extents.
 */
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;

internal class PartBounds
{
    #region constructors
    public PartBounds(Part part)
    {
        solid = part.GetSolid();
        Part = part;
        MinPoint = new Point(solid.MinimumPoint);
        MaxPoint = new Point(solid.MaximumPoint);
        // The center is the average of both corners. Example: corners (0,0,0) and (1000,60,80)
        // give (500,30,40).
        CenterPoint = new Point((MinPoint.X + MaxPoint.X) / 2, (MinPoint.Y + MaxPoint.Y) / 2, (MinPoint.Z + MaxPoint.Z) / 2);
    }
    #endregion constructors
    public Part Part
    {
        get { return thePart; }
        protected set { thePart = value; }
    }

    public Point MinPoint
    {
        get { return minPoint; }
        protected set { minPoint = value; }
    }

    public Point MaxPoint
    {
        get { return maxPoint; }
        protected set { maxPoint = value; }
    }

    public Point CenterPoint
    {
        get { return MidPoint; }
        protected set { MidPoint = value; }
    }


    protected Solid solid;
    Part thePart;
    Point minPoint;
    Point maxPoint;
    Point MidPoint;



}
