using Tekla.Structures.Model;
using Tekla.Structures.Geometry3d;

/// <summary>
/// Defines the user defined coordinate system that is used in the Model class data output, selectable by the user
/// </summary>
internal class WorkPlaneFrame
{
    #region Constructors

    public WorkPlaneFrame(Model AModel)
    {
        TransformationPlane UserWorkPlane = AModel.GetWorkPlaneHandler().GetCurrentTransformationPlane();
        // Points 100 units along each local axis are mapped to global coordinates; subtracting the
        // origin and normalising gives the unit axis directions.
        Point origin = UserWorkPlane.TransformationMatrixToGlobal.Transform(new Point(0, 0, 0));
        Point zPoint = UserWorkPlane.TransformationMatrixToGlobal.Transform(new Point(0, 0, 100));
        Point yPoint = UserWorkPlane.TransformationMatrixToGlobal.Transform(new Point(0, 100, 0));
        Point xPoint = UserWorkPlane.TransformationMatrixToGlobal.Transform(new Point(100, 0, 0));

        Directionz = new Vector((zPoint - origin));
        Directionz.Normalize();
        Directiony = new Vector((yPoint - origin));
        Directiony.Normalize();
        Directionx = new Vector((xPoint - origin));
        Directionx.Normalize();

        // A separate copy of the origin point is stored.
        Orig = new Point(origin.X, origin.Y, origin.Z);

    }
    #endregion Constructors

    #region properties
    /// <summary>
    /// Directionvector of z-axel.
    /// </summary>
    public Vector ZAxis
    {
        get { return Directionz; }
        protected set { Directionz = value; }

    }
    /// <summary>
    /// Point of Origin in global coordinates
    /// </summary>
    public Point Origin
    {
        get { return Orig; }
        protected set { Orig = value; }
    }
    /// <summary>
    /// Directionvector of x-axel.
    /// </summary>
    public Vector XAxis
    {
        get { return Directionx; }
        protected set { Directionx = value; }
    }
    /// <summary>
    /// Directionvector of y-axel.
    /// </summary>
    public Vector YAxis
    {
        get { return Directiony; }
        protected set { Directiony = value; }
    }
    #endregion properties

    #region fields
    private Vector Directionz;
    private Point Orig;
    private Vector Directionx;
    private Vector Directiony;
    #endregion fields
}
