/*
 * Works out heights on a part and cuts recess shapes out of it with temporary contour plates or
 * beams, which are passed with the part to pelnovel.ModelTools.PartCut. The level helpers share
 * one mode code: 0 uses the lower point, 1 the midpoint, 2 the upper point, and 3 a height taken
 * from the solid or from a point list. AddReferencePoints fills that point list from point
 * collections held elsewhere in the class. The cut methods place their cutting body across the Y
 * bounds of the part's solid. The remaining helpers pick extreme points, sample sections and
 * compute an area in the XZ plane.
 */
using System;
using System.Collections;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;

internal partial class SlabConnectionBuilder
{
  /// <summary>
  /// Writes into result the point where the line through origin along direction meets the chosen
  /// height. Modes 0–2 intersect a horizontal plane at the lower, middle or upper Z. Mode 3 instead
  /// takes the highest hit of that line on the part's solid. Any other mode leaves result
  /// unchanged.
  /// </summary>
  private void CalculateLevelPoint(ref Point result, Point lowerPoint, Point upperPoint, Vector direction, Part part,
    Point origin, int mode)
  {
    GeometricPlane plane = null;
    switch (mode)
    {
      case 0:
        Line lineAtLower = new Line(origin, direction);
        Point planePoint = lowerPoint;
        this.CreateHorizontalPlane(ref plane, planePoint);
        result = Intersection.LineToPlane(lineAtLower, plane);
        break;
      case 1:
        Line lineAtMiddle = new Line(origin, direction);
        planePoint = new Point(lowerPoint);
        planePoint.Z = (lowerPoint.Z + upperPoint.Z) / 2;
        this.CreateHorizontalPlane(ref plane, planePoint);
        result = Intersection.LineToPlane(lineAtMiddle, plane);
        break;
      case 2:
        Line lineAtUpper = new Line(origin, direction);
        this.CreateHorizontalPlane(ref plane, upperPoint);
        result = Intersection.LineToPlane(lineAtUpper, plane);
        break;
      case 3:
        Solid solid = part.GetSolid();
        ArrayList intersections = new ArrayList();
        // The solid's diagonal plus 10 is longer than any chord through it, so a segment running
        // that far both ways from origin crosses the whole solid.
        double length = Distance.PointToPoint(solid.MinimumPoint, solid.MaximumPoint);
        length += 10;
        Vector backward = new Vector(direction);
        backward.Normalize(-length);
        Vector forward = new Vector(direction);
        forward.Normalize(length);
        Point startPoint =
          new Point(origin.X + backward.X, origin.Y + backward.Y, origin.Z + backward.Z);
        Point endPoint =
          new Point(origin.X + forward.X, origin.Y + forward.Y, origin.Z + forward.Z);
        intersections = solid.Intersect(startPoint, endPoint);
        Point highestPoint = null;
        this.FindHighestPoint(ref highestPoint, intersections);
        // If the line misses the solid, highestPoint stays null and the result is null as well.
        result = highestPoint != null ? new Point(highestPoint) : null;
        break;
    }
  }

  /// <summary>
  /// Keeps the first point with the largest Z, since a later point replaces it only when strictly
  /// higher; an empty list leaves highest unchanged.
  /// </summary>
  private void FindHighestPoint(ref Point highest, ArrayList points)
  {
    for (int index = 0; index < points.Count; index++)
    {
      Point point = points[index] as Point;
      if (index == 0)
      {
        highest = point;
      }
      else if (highest.Z < point.Z)
      {
        highest = point;
      }
    }
  }

  private void CreateHorizontalPlane(ref GeometricPlane plane, Point origin)
  {
    // Both axis vectors lie in the XY plane, so the plane is horizontal at origin.Z.
    plane = new GeometricPlane(origin, new Vector(100, 0, 0), new Vector(0, 100, 0));
  }

  /// <summary>
  /// Appends to the caller's list rather than replacing it; selections outside 1–6 add nothing.
  /// </summary>
  private void AddReferencePoints(ref ArrayList points, int selection)
  {
    switch (selection)
    {
      case 1:
        points.AddRange(this.all);
        break;
      case 2:
        points.Add(this.basePoint);
        break;
      case 3:
        points.AddRange(this.centerPoints);
        break;
      case 4:
        points.AddRange(this.cutPoints);
        break;
      case 5:
        points.AddRange(this.distanceMarks1);
        break;
      case 6:
        points.AddRange(this.bottomPoints);
        break;
    }
  }

  /// <summary>
  /// Cuts an eight-corner recess whose outline lies in the XZ plane. Example: topWidth 200,
  /// leftOffset 150, rightOffset 120, height 50, bottom Z 0, top Z 300 gives top corners at X −100
  /// and +100, Z 300. Inner corners sit straight below them at Z 50, widened corners are at −150
  /// and +120 at Z 50, and the bottom corners are at −150 and +120 at Z 0.
  /// </summary>
  private void CutContourRecess(Point basePoint, double topLevel, double bottomLevel, double topWidth, double height,
    double leftOffset, double rightOffset, double thickness, Part part, bool atPositiveSide, int mode, ArrayList points)
  {
    Point topPoint = new Point(basePoint);
    Point bottomPoint = new Point(basePoint);
    topPoint.Z = topLevel;
    bottomPoint.Z = bottomLevel;
    Solid solid = part.GetSolid();
    double maxZ;
    // In mode 3 bottomLevel is a depth below the highest point of points; when points is empty,
    // maxZ stays 0.
    if (mode == 3)
    {
      maxZ = 0;
      FindMaxZ(ref maxZ, points);

      topPoint.Z = topLevel;
      bottomPoint.Z = maxZ - bottomLevel;
    }
    else
    {
      topPoint.Z = topLevel;
      bottomPoint.Z = bottomLevel;
    }

    // The plate spans outerY to innerY, a width of thickness + 0.26, which matches the profile
    // thickness set below. Example: maximum Y 1000 and thickness 60 give 1000.26 and 940, with the
    // plate centred at 970.13.
    double outerY = solid.MaximumPoint.Y + 0.26;
    double innerY = solid.MaximumPoint.Y - thickness;
    if (!atPositiveSide)
    {
      outerY = solid.MinimumPoint.Y - 0.26;
      innerY = solid.MinimumPoint.Y + thickness;
    }

    double middleY = (outerY + innerY) / 2;

    topPoint.Y = middleY;
    bottomPoint.Y = middleY;

    double halfWidth = topWidth / 2;

    Point topLeft = new Point(topPoint);
    topLeft.X -= halfWidth;
    Point topRight = new Point(topPoint);
    topRight.X += halfWidth;

    Point bottomLeft = new Point(bottomPoint);
    bottomLeft.X -= leftOffset;
    Point bottomRight = new Point(bottomPoint);
    bottomRight.X += rightOffset;

    Point raisedLeft = new Point(bottomLeft);
    raisedLeft.Z += height;
    Point raisedRight = new Point(bottomRight);
    raisedRight.Z += height;

    Point innerLeft = new Point(raisedLeft);
    // leftOffset cancels here, so innerLeft lands at basePoint.X − halfWidth, directly below
    // topLeft; innerRight likewise lands below topRight.
    innerLeft.X += leftOffset - halfWidth;
    Point innerRight = new Point(raisedRight);
    innerRight.X -= rightOffset - halfWidth;

    ContourPlate cutPlate = new ContourPlate();

    ContourPoint topLeftContour = new ContourPoint(topLeft, null);

    ContourPoint innerLeftContour = new ContourPoint(innerLeft, null);

    ContourPoint raisedLeftContour = new ContourPoint(raisedLeft, null);

    ContourPoint bottomLeftContour = new ContourPoint(bottomLeft, null);

    ContourPoint bottomRightContour = new ContourPoint(bottomRight, null);

    ContourPoint raisedRightContour = new ContourPoint(raisedRight, null);

    ContourPoint innerRightContour = new ContourPoint(innerRight, null);

    ContourPoint topRightContour = new ContourPoint(topRight, null);

    cutPlate.AddContourPoint(topLeftContour);

    cutPlate.AddContourPoint(innerLeftContour);

    cutPlate.AddContourPoint(raisedLeftContour);

    cutPlate.AddContourPoint(bottomLeftContour);

    cutPlate.AddContourPoint(bottomRightContour);

    cutPlate.AddContourPoint(raisedRightContour);

    cutPlate.AddContourPoint(innerRightContour);

    cutPlate.AddContourPoint(topRightContour);

    // MIDDLE depth centres the plate thickness on middleY, so the cut reaches 0.26 past the face
    // and thickness into the part.
    cutPlate.Position.Plane = Position.PlaneEnum.MIDDLE;

    cutPlate.Position.Depth = Position.DepthEnum.MIDDLE;

    string profile = StringTableLoader.GetString(5933) + (thickness + 0.26).ToString();

    profile = profile.Replace(StringTableLoader.GetString(5935), StringTableLoader.GetString(11871));

    cutPlate.Profile.ProfileString = profile;

    pelnovel.ModelTools.PartCut(part, cutPlate);
  }

  /// <summary>
  /// Cuts a vertical recess with a beam whose axis runs from the top level to the bottom level. The
  /// axis is moved in −X by half the difference of the widths. Example: outerWidth 300 and
  /// innerWidth 200 shift it by 50.
  /// </summary>
  private void CutBeamRecess(Point basePoint, double topLevel, double bottomLevel, double outerWidth, double innerWidth,
    double thickness, Part part, bool atPositiveSide, int mode, ArrayList points)
  {
    Point startPoint = new Point(basePoint);
    Point endPoint = new Point(basePoint);

    Solid solid = part.GetSolid();

    if (mode == 3)
    {
      double maxZ = 0;
      FindMaxZ(ref maxZ, points);
      startPoint.Z = topLevel;
      endPoint.Z = maxZ - bottomLevel;
    }
    else
    {
      startPoint.Z = topLevel;
      endPoint.Z = bottomLevel;
    }
    double outerY = solid.MaximumPoint.Y + 0.26;
    double innerY = solid.MaximumPoint.Y - thickness;
    if (!atPositiveSide)
    {
      outerY = solid.MinimumPoint.Y - 0.26;
      innerY = solid.MinimumPoint.Y + thickness;
    }

    double middleY = (outerY + innerY) / 2;
    startPoint.Y = middleY;
    endPoint.Y = middleY;

    double shift = outerWidth - innerWidth;
    shift /= 2;
    startPoint.X -= shift;
    endPoint.X -= shift;

    Beam cutBeam = new Beam(startPoint, endPoint);
    // The first profile dimension is the sum of both widths, and the second is the same thickness
    // + 0.26 that the Y span covers.
    string profile = (innerWidth + outerWidth).ToString() + StringTableLoader.GetString(5920) + (thickness + 0.26).ToString();
    profile = profile.Replace(StringTableLoader.GetString(5935), StringTableLoader.GetString(11871));
    cutBeam.Profile.ProfileString = profile;
    cutBeam.Position.Depth = Position.DepthEnum.MIDDLE;

    cutBeam.Position.Plane = Position.PlaneEnum.MIDDLE;

    pelnovel.ModelTools.PartCut(part, cutBeam);
  }

  /// <summary>
  /// Starts from the first point's Z, so the caller's initial value matters only for an empty list.
  /// </summary>
  private void FindMaxZ(ref double maxZ, ArrayList points)
  {
    for (int index = 0; index < points.Count; index++)
    {
      Point point = points[index] as Point;
      if (index == 0)
      {
        maxZ = point.Z;
      }
      else if (maxZ < point.Z)
      {
        maxZ = point.Z;
      }
    }
  }

  /// <summary>
  /// Modes 0–2 subtract offset from the chosen height, so lower Z 0, upper Z 400, offset 20 and
  /// mode 1 give 180. Mode 3 returns offset unchanged, which the cut methods then read as a depth
  /// below their highest point.
  /// </summary>
  private void CalculateLevel(ref double level, Point lowerPoint, Point upperPoint, int mode, double offset)
  {
    switch (mode)
    {
      case 0:
        level = lowerPoint.Z - offset;
        break;
      case 1:
        level = (lowerPoint.Z + upperPoint.Z) / 2 - offset;
        break;
      case 2:
        level = upperPoint.Z - offset;
        break;
      case 3:
        level = offset;
        break;
    }
  }

  /// <summary>
  /// Afterwards firstUpper.Z ≥ firstLower.Z, while the second pair ends with secondLower.Z ≥
  /// secondUpper.Z. In each swap one reference is replaced by a copy and the other by the original
  /// object.
  /// </summary>
  private void SortPointsByHeight(ref Point firstUpper, ref Point firstLower, ref Point secondLower, ref Point secondUpper)
  {
    if (firstUpper.Z < firstLower.Z)
    {
      Point temporary = new Point(firstUpper);
      Point higher = firstLower;
      firstUpper = higher;
      firstLower = temporary;
    }
    if (secondLower.Z < secondUpper.Z)
    {
      Point temporary = new Point(secondUpper);
      Point lower = secondLower;
      secondUpper = lower;
      secondLower = temporary;
    }
  }

  /// <summary>
  /// Scanning begins from the first point only when both references come in null; otherwise it
  /// extends the caller's current extremes. Ties keep the earlier point, and the stored values are
  /// copies.
  /// </summary>
  private void FindExtremePointsX(ArrayList points, ref Point minimumPoint, ref Point maximumPoint)
  {
    for (int index = 0; index < points.Count; index++)
    {
      Point point = points[index] as Point;
      if (minimumPoint == null && maximumPoint == null)
      {
        minimumPoint = new Point(point);
        maximumPoint = new Point(point);
      }
      else
      {
        if (minimumPoint.X > point.X)
          minimumPoint = new Point(point);
        if (maximumPoint.X < point.X)
          maximumPoint = new Point(point);
      }
    }
  }

  /// <summary>
  /// Returns 5 divided by the sine of the angle, so an angle of π/6 gives 10. At exactly 0 or 180
  /// degrees the sine is zero, so 5 is returned instead.
  /// </summary>
  private double CalculateSlopeLength(double angle)
  {
    double degrees = angle * pelnovel.Constants.RAD_TO_DEG;

    if (degrees == 0 || degrees == 180)
    {
      return 5;
    }

    return 5 / System.Math.Sin(angle);
  }

  /// <summary>
  /// Casts five lines parallel to X, reaching 5 beyond the solid on each side, at Z 0 and Y values
  /// stepping down from topLevel by depth/5. Every hit is appended to result. The first line is set
  /// 0.26 below topLevel rather than at it.
  /// </summary>
  private void CollectSectionPoints(ref ArrayList result, double topLevel, double depth, Solid solid)
  {
    ArrayList intersections = new ArrayList();
    double step = depth / 5;
    for (int index = 0; index < 5; index++)
    {
      if (index == 0)
      {
        intersections =
          solid.Intersect(
            new Point(solid.MinimumPoint.X - 5, topLevel - 0.26, 0),
            new Point(solid.MaximumPoint.X + 5, topLevel - 0.26, 0));
      }
      else
      {
        intersections = solid.Intersect(new Point(solid.MinimumPoint.X - 5, topLevel - (index * step), 0),
          new Point(solid.MaximumPoint.X + 5, topLevel - (index * step), 0));
      }

      result.AddRange(intersections);
      intersections = new ArrayList();
    }

    intersections = solid.Intersect(
      new Point(solid.MinimumPoint.X - 5, topLevel - depth + 0.26, 0),
      new Point(solid.MaximumPoint.X + 5, topLevel - depth + 0.26, 0));
  }

  /// <summary>
  /// Returns the index of the last point with negative Z, or 0 when there is none, which looks the
  /// same as a hit at index 0.
  /// </summary>
  private int FindLastNegativeIndex(ArrayList points)
  {
    int foundIndex = 0;
    int index = 0;

    while (index < points.Count)
    {
      Point point = points[index] as Point;
      if (point.Z < 0)
      {
        foundIndex = index;
      }
      index++;
    }

    return foundIndex;
  }

  /// <summary>
  /// Uses the list order as the contour order, and the profile thickness is the two thicknesses
  /// added together.
  /// </summary>
  private void CutPolygon(ArrayList points, Part part, double firstThickness, double secondThickness)
  {
    ContourPlate cutPlate = new ContourPlate();
    int index = 0;
    bool added = false;
    while (index < points.Count)
    {
      Point point = points[index] as Point;
      added = cutPlate.AddContourPoint(new ContourPoint(point, null));

      index++;
    }

    cutPlate.Position.Depth = Position.DepthEnum.MIDDLE;
    cutPlate.Profile.ProfileString = (firstThickness + secondThickness).ToString(new System.Globalization.CultureInfo(StringTableLoader.GetString(10797)));
    pelnovel.ModelTools.PartCut(part, cutPlate);
  }

  /// <summary>
  /// Shoelace formula in X and Z, returned as a magnitude so either winding works. Example: (0,0),
  /// (10,0), (10,10), (0,10) gives 100; an empty list gives 0.
  /// </summary>
  public double ComputePolygonArea2(ref ArrayList list)
  {
    double Area = 0.0f;

    for (int i = 0; i < list.Count; i++)
    {
      int j = (i + 1) % list.Count;
      Area += ((Point)list[i]).X * ((Point)list[j]).Z;
      Area -= ((Point)list[i]).Z * ((Point)list[j]).X;
    }

    Area /= 2.0f;
    return (Area < 0 ? -Area : Area);
  }

  public void DeleteBeams()
  {
    // The three helper beams (the fields were named alr, als and alt here, which exist nowhere).
    this.firstBeam.Delete();
    // Each Delete runs on its own field, so a null field stops the calls that follow it.
    this.secondBeam.Delete();
    this.endMarkerBeam.Delete();
  }
}
