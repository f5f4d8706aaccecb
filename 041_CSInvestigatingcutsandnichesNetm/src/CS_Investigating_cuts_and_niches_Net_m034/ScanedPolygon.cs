/*
 * Measures a polygon's height and width and picks a centre point for it. A PlaneFromPolygon result
 * gives the coordinate system passed to actualPlane.Begin, and all point coordinates are read
 * after that call. A flattened copy of the polygon is scanned with five vertical lines and five
 * horizontal lines, and the chord lengths from each direction are averaged. Two reference points
 * registered with actualPlane before Begin decide at the end whether height and width are swapped,
 * and End runs only after every read.
 */
using System;
using System.Collections.Generic;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Plugins;
using pelnovel;


namespace CS_Investigating_cuts_and_niches_Net_m034
{
  ///---------------------------------------///
  /// Class for working with polygons
  ///---------------------------------------///
  public class ScanedPolygon
  {
    ///---Data filds---///
    // Polygon height
    private double _height;
    // Polygon width
    private double _width;
    // Point on the polygon plane
    private Point _planePoint;

    public double height { get { return _height; } protected set { _height = value; } }
    public double width { get { return _width; } protected set { _width = value; } }
    public Point planePoint { get { return _planePoint; } protected set { _planePoint = value; } }

    public ScanedPolygon(Polygon inputPolygon, SetPlane actualPlane, bool forceWidthToXAxis, bool showLines = false)
    {
      // making plane parameters
      PlaneFromPolygon geometricPlane = new PlaneFromPolygon(inputPolygon);

      // init
      planePoint = null;

      // making details for setting plane on XZ while calculating
      Point aPlanePoint = new Point(0, 0, 0);
      // Both reference points lie on the global X axis when created. Their difference is compared
      // with the Y axis after the scans.
      Point bPlanePoint = new Point(100, 0, 0);
      actualPlane.AddPoints(aPlanePoint, bPlanePoint);

      // setting plane
      actualPlane.Begin(new CoordinateSystem(geometricPlane.origin, geometricPlane.xVector, geometricPlane.yVector));

      // polygon bounding box limits
      double maxX = Double.MinValue, minX = Double.MaxValue, maxY = Double.MinValue, minY = Double.MaxValue;

      // polygon copy
      Polygon tempPolygon = new Polygon();

      // finding polygon limits
      for (int i = 0; i < inputPolygon.Points.Count; ++i)
      {
        // The bounds start at opposite extremes, so the first point sets both the min and the max
        // on each axis.
        double pX = ((Point)inputPolygon.Points[i]).X;
        double pY = ((Point)inputPolygon.Points[i]).Y;

        // The copy keeps only X and Y, giving the flat polygon that the 2D cutting calls below
        // work on.
        tempPolygon.Points.Add(new Point(((Point)inputPolygon.Points[i]).X, ((Point)inputPolygon.Points[i]).Y));

        // X
        if (Compare.GT(pX, maxX))
          maxX = pX;
        if (Compare.LT(pX, minX))
          minX = pX;

        // Y
        if (Compare.GT(pY, maxY))
          maxY = pY;
        if (Compare.LT(pY, minY))
          minY = pY;
      }

      // calculate aprox polygon plane center
      planePoint = new Point((maxX - minX) / 2 + minX, (maxY - minY) / 2 + minY, 0);

      #region search polygon center point
      {
        //  these calculations are matter )) in topic for Niches
        List<Tekla.Structures.Geometry3d.LineSegment> midLineCutLines = Geo.CutLineByPolygon2D(
          new Tekla.Structures.Geometry3d.LineSegment(new Point(minX - 100, planePoint.Y), new Point(maxX + 100, planePoint.Y)),
          tempPolygon, true, false);

        // If the bounding-box centre is not on the first chord of the horizontal mid line, X moves
        // to that chord's middle. For example, a box spanning X 0 to 1000 gives 500, and a chord
        // from 600 to 1000 moves X to 800. The vertical pass then does the same for Y at the new
        // X.
        if (midLineCutLines != null && midLineCutLines.Count > 0 && Compare.NZ(Distance.PointToLineSegment(planePoint, midLineCutLines[0])))
        {
          if (Compare.LT(midLineCutLines[0].Point1.X, midLineCutLines[0].Point2.X))
            planePoint.X = Math.Abs(midLineCutLines[0].Point2.X - midLineCutLines[0].Point1.X) / 2 + midLineCutLines[0].Point1.X;
          else
            planePoint.X = Math.Abs(midLineCutLines[0].Point1.X - midLineCutLines[0].Point2.X) / 2 + midLineCutLines[0].Point2.X;
        }

        midLineCutLines = Geo.CutLineByPolygon2D(
          new Tekla.Structures.Geometry3d.LineSegment(new Point(planePoint.X, minY - 100), new Point(planePoint.X, maxY + 100)),
          tempPolygon, true, false);

        if (midLineCutLines != null && midLineCutLines.Count > 0 && Compare.NZ(Distance.PointToLineSegment(planePoint, midLineCutLines[0])))
        {
          if (Compare.LT(midLineCutLines[0].Point1.Y, midLineCutLines[0].Point2.Y))
            planePoint.Y = Math.Abs(midLineCutLines[0].Point2.Y - midLineCutLines[0].Point1.Y) / 2 + midLineCutLines[0].Point1.Y;
          else
            planePoint.Y = Math.Abs(midLineCutLines[0].Point1.Y - midLineCutLines[0].Point2.Y) / 2 + midLineCutLines[0].Point2.Y;
        }
      }
      #endregion

      actualPlane.AddPoints(planePoint);

      // calculating height from 5 scans
      double tempDimenchen = 0;
      int totalScans = 0;

      // compute polygon height
      double diff = Math.Abs(maxX - minX);

      // scanning polygon with points
      List<double> stepList = new List<double>();

      // scan polygon with parallel lines
      stepList.Add(Constants.polygonScanOffset);
      // Scan positions are offsets from minX: the polygonScanOffset inset at each end, plus the
      // quarter, half and three-quarter points. For a box 1000 wide they are the offset, 250, 500,
      // 750, and 1000 minus the offset.
      stepList.Add(diff / 4);
      stepList.Add(diff / 2);
      stepList.Add(diff * 0.75);
      stepList.Add(diff - Constants.polygonScanOffset);

      foreach (double xStep in stepList)
      {
        // Each scan line reaches 100 past the box at both ends so it crosses the whole polygon.
        // Every chord it yields is counted separately.
        List<LineSegment> cutLines = Geo.CutLineByPolygon2D(new LineSegment(new Point(minX + xStep, minY - 100), new Point(minX + xStep, maxY + 100)), tempPolygon, true, false);

        if (cutLines != null)
          foreach (LineSegment cutLine in cutLines)
          {
            tempDimenchen += cutLine.Length();
            totalScans++;
          }
      }

      // Height is the mean chord length. For a 1000 by 400 rectangle each scan gives one chord of
      // 400, so height is 400. If no line crosses the polygon, totalScans stays 0 and the double
      // division yields NaN.
      height = tempDimenchen / totalScans;

      // calculating width from 5 scans
      tempDimenchen = 0;
      totalScans = 0;

      // compute polygon width
      diff = Math.Abs(maxY - minY);

      // scanning polygon with points
      stepList = new List<double>();

      // scan polygon with parallel lines
      stepList.Add(Constants.polygonScanOffset);
      stepList.Add(diff / 4);
      stepList.Add(diff / 2);
      stepList.Add(diff * 0.75);
      stepList.Add(diff - Constants.polygonScanOffset);

      foreach (double yStep in stepList)
      {
        // Width repeats the same scan with horizontal lines stepped up from minY.
        List<LineSegment> cutLines = Geo.CutLineByPolygon2D(new LineSegment(new Point(minX - 100, minY + yStep), new Point(maxX + 100, minY + yStep)), tempPolygon, true, false);

        if (cutLines != null && cutLines.Count > 0)
          foreach (LineSegment cutLine in cutLines)
          {
            tempDimenchen += cutLine.Length();
            totalScans++;
          }
      }

      width = tempDimenchen / totalScans;

      // view X axis should be longer
      Vector testVector = new Vector(bPlanePoint - aPlanePoint);
      double betweenXAxisAngle = new Vector(0, 100, 0).GetAngleBetween(testVector).ToDegrees();

      // An angle of at most 45 or at least 135 degrees means the reference vector lies nearer the
      // Y axis than the X axis. In that case width and height are exchanged.
      if (Compare.LE(betweenXAxisAngle, 45) || Compare.GE(betweenXAxisAngle, 135)) // 0 <= angle <= 45  OR  135 <= angle < 180
      {
        double test = width;
        width = height;
        height = test;
      }

      // End pairs with the Begin above and runs after every coordinate read.
      actualPlane.End();
    }
  }
}
