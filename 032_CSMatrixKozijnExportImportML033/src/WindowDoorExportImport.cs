/// <summary>
/// Finds the points where a part's solid meets a plane through its center, and supplies comparers
/// for ordering points and part bounds. PlanePointCollector builds that plane from the center and
/// two points offset 100 along X and Y. It keeps the first group of intersection points in sorted
/// order and passes each one to a SetPlane helper. PartXYComparer orders bounds by minimum X, then
/// by minimum Y. PointComparer and PartPointComparer both defer to NumberFormat2.ComparePoints, the
/// latter using center points.
/// </summary>
internal class PlanePointCollector : PartBounds {
  public System.Collections.Generic.List<Tekla.Structures.Geometry3d.Point> IntersectionPoints;

  public PlanePointCollector(Tekla.Structures.Model.Part part) : base(part) {
    this.IntersectionPoints = new System.Collections.Generic.List<Tekla.Structures.Geometry3d.Point>();
    Tekla.Structures.Geometry3d.Point point1 = new Tekla.Structures.Geometry3d.Point(this.CenterPoint);
    Tekla.Structures.Geometry3d.Point point2 = new Tekla.Structures.Geometry3d.Point(point1);
    // With the center, these two shifted copies span a plane parallel to X and Y through the
    // center.
    point1.X += 100.0;
    point2.Y += 100.0;
    System.Collections.ArrayList arrayList = pelnovel.Intersect.IntersectAllFaces(this.solid, this.CenterPoint, point1, point2);
    pelnovel.SetPlane setPlane = new pelnovel.SetPlane(new Tekla.Structures.Model.Model());
    // With a null or empty result, IntersectionPoints stays empty and SetPlane is never begun or
    // ended; otherwise only the first result entry is read.
    if (arrayList != null && arrayList.Count > 0) {
      foreach (Tekla.Structures.Geometry3d.Point point3 in (System.Collections.ArrayList) arrayList[0]) {
        this.IntersectionPoints.Add(point3);
        setPlane.AddPoints(new Tekla.Structures.Geometry3d.Point[1]
        {
          point3
        });
      }
      // Begin runs only after every point is added, using axes of length 100 at the solid's
      // minimum point; End follows the sort.
      setPlane.Begin(new Tekla.Structures.Geometry3d.CoordinateSystem(this.solid.MinimumPoint, new Tekla.Structures.Geometry3d.Vector(100.0, 0.0, 0.0), new Tekla.Structures.Geometry3d.Vector(0.0, 100.0, 0.0)));
      this.IntersectionPoints.Sort(new PointComparer());
      setPlane.End();
    }
  }
}

internal class PartXYComparer : System.Collections.Generic.IComparer<PartBounds> {
  public int Compare(PartBounds part1, PartBounds part2) {
    double x1 = part1.MinPoint.X;
    double x2 = part2.MinPoint.X;
    double num1;
    double num2;
    // Minimum X decides unless EQ finds the values equal; for example 10.0 against 10.0 falls
    // through to minimum Y, and equal Y then gives 0.
    if (pelnovel.Compare.EQ(x1, x2)) {
      num1 = part1.MinPoint.Y;
      num2 = part2.MinPoint.Y;
    } else {
      num1 = x1;
      num2 = x2;
    }
    return num1.CompareTo(num2);
  }
}

internal class PointComparer : System.Collections.Generic.IComparer<Tekla.Structures.Geometry3d.Point> {
  public int Compare(Tekla.Structures.Geometry3d.Point point1, Tekla.Structures.Geometry3d.Point point2) {
    return NumberFormat2.ComparePoints(point1, point2);
  }
}

internal class PartPointComparer : System.Collections.Generic.IComparer<PartBounds> {
  public int Compare(PartBounds part1, PartBounds part2) {
    Tekla.Structures.Geometry3d.Point center1 = part1.CenterPoint;
    Tekla.Structures.Geometry3d.Point center2 = part2.CenterPoint;
    return NumberFormat2.ComparePoints(center1, center2);
  }
}
