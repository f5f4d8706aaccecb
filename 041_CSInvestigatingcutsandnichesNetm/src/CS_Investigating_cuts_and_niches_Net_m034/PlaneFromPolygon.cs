/*
 * Builds a plane from a polygon by looking for a vertex whose two neighbouring edges meet at 90
 * degrees. That vertex becomes the origin, and the edges to the previous and next points become
 * the X and Y directions. All four properties stay null when the polygon has fewer than three
 * points.
 */
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Plugins;
using pelnovel;

namespace CS_Investigating_cuts_and_niches_Net_m034
{
  ///---------------------------------------///
  /// Class for making plane from polygon
  ///---------------------------------------///
  public class PlaneFromPolygon
  {
    ///---Data filds---///
    // Polygon plane
    private GeometricPlane _plane;
    // Polygon origin
    private Point _origin;
    // Polygon X axis
    private Vector _xVector;
    // Polygon Y axis
    private Vector _yVector;

    public GeometricPlane plane { get { return _plane; } protected set { _plane = value; } }
    public Point origin { get { return _origin; } protected set { _origin = value; } }
    public Vector xVector { get { return _xVector; } protected set { _xVector = value; } }
    public Vector yVector { get { return _yVector; } protected set { _yVector = value; } }
    
    ///--Methods---///
    // Constructor. Making and provid plane[origin, xVector, yVector] from polygon

    public PlaneFromPolygon(Polygon polygon)
    {
      // init
      plane = null;
      origin = null;
      xVector = null;
      yVector = null;

      if (polygon.Points.Count > 2)
      {
        origin = (Point)polygon.Points[1];
        xVector = new Vector((Point)polygon.Points[0] - (Point)polygon.Points[1]);
        yVector = new Vector((Point)polygon.Points[2] - (Point)polygon.Points[1]);
        
        for (int i = 0; i < polygon.Points.Count; ++i)
        {
          // The test runs before each new triple is taken, so the first corner tried is point 1.
          // If no corner reaches 90 degrees, the loop ends after assigning the last triple, whose
          // corner is point 0, and the plane is built from that triple.
          if (Compare.EQ(xVector.GetAngleBetween(yVector).ToDegrees(), 90))
            break;

          // The modulo wraps indices around the polygon: with four points and i = 3, the triple is
          // points 3, 0 and 1.
          Point point0 = (Point)polygon.Points[(i + 0) % polygon.Points.Count];
          Point point1 = (Point)polygon.Points[(i + 1) % polygon.Points.Count];
          Point point2 = (Point)polygon.Points[(i + 2) % polygon.Points.Count];

          origin = point1;
          xVector = new Vector(point0 - point1);
          yVector = new Vector(point2 - point1);
        }

        plane = new GeometricPlane(origin, xVector, yVector);
      }
    }
  }
}
