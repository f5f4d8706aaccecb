/*
 * Takes two polygons that share the edge from startPoint to endPoint and measures each polygon's
 * vertices that lie off that edge. Each polygon's gap is the larger of its two off-edge vertex
 * distances to the edge. The chord is the larger of the spacing between the second polygon's
 * off-edge vertices and the edge length. Everything is computed once in the constructor and read
 * through properties with protected setters.
 */
using System.Collections.Generic;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using pelnovel;

///---------------------------------------///
/// Class for measuring gaps between two polygons and a common line
///---------------------------------------///
internal class CutMeasurer
{
  ///---Data filds---///
  // Gap of the first polygon
  private double _firstPolygonMinGap;
  // Gap of the second polygon
  private double _secondPolygonMinGap;
  // Chord length
  private double _minimumChordLength;

  public double FirstPolygonMinGap { get { return _firstPolygonMinGap; } protected set { _firstPolygonMinGap = value; } }
  public double SecondPolygonMinGap { get { return _secondPolygonMinGap; } protected set { _secondPolygonMinGap = value; } }
  public double MinimumChordLength { get { return _minimumChordLength; } protected set { _minimumChordLength = value; } }

  public CutMeasurer(Polygon firstPolygon, Polygon secondPolygon, Point startPoint, Point endPoint, List<Polygon> polygons)
  {
    List<Point> firstPoints = GetOtherPoints(firstPolygon, startPoint, endPoint);
    List<Point> secondPoints = GetOtherPoints(secondPolygon, startPoint, endPoint);
    LineSegment commonLine = new LineSegment(startPoint, endPoint);

    // Indices 0 and 1 need at least two off-edge vertices in each polygon, as a quadrilateral
    // sharing one edge has. With fewer, the list indexer throws ArgumentOutOfRangeException.
    double secondPointsDistance = Distance.PointToPoint(secondPoints[0], secondPoints[1]);
    // For example, off-edge vertices 300 apart and an edge of 500 give a chord of 500.
    MinimumChordLength = Larger(secondPointsDistance, commonLine.Length());

    double firstGap0 = Distance.PointToLineSegment(firstPoints[0], commonLine);
    double firstGap1 = Distance.PointToLineSegment(firstPoints[1], commonLine);
    FirstPolygonMinGap = Larger(firstGap0, firstGap1);

    double secondGap0 = Distance.PointToLineSegment(secondPoints[0], commonLine);
    double secondGap1 = Distance.PointToLineSegment(secondPoints[1], commonLine);
    SecondPolygonMinGap = Larger(secondGap0, secondGap1);
  }

  // Returns the greater of two values
  private double Larger(double first, double second)
  {
    // Compare.GT decides ties: when first is not greater, second is returned.
    if (Compare.GT(first, second))
      return first;
    return second;
  }

  // Returns the polygon points that are neither of the two given points
  private List<Point> GetOtherPoints(Polygon polygon, Point startPoint, Point endPoint)
  {
    List<Point> result = new List<Point>();

    foreach (Point point in polygon.Points)
    {
      if (point != startPoint && point != endPoint)
        result.Add(point);
    }

    return result;
  }
}
