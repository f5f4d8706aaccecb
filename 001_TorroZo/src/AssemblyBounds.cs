/*
 * Computes an axis-aligned bounding box for an assembly from the minimum and maximum points of
 * each part's solid, covering sub-assemblies at every depth. Each constructor opens a SetPlane on
 * a coordinate system and seeds the corners with extreme values. It then scans the assembly's own
 * parts, recurses into sub-assemblies and ends the plane. Parts whose numeric class is in the
 * exclude list are skipped. The first constructor uses the main part's coordinate system and reads
 * the corners back from a list of eight box points. The second takes a coordinate system and can
 * swap X and Y between the corners.
 */
using System.Collections.Generic;
using pelnovel;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;

class AssemblyBounds
{
  private Point minPoint;
  private Point maxPoint;
  private List<int> Excludelist;

  public Point MinPoint
  {
    get { return this.minPoint; }
    protected set { this.minPoint = value; }
  }

  public Point MaxPoint
  {
    get { return this.maxPoint; }
    protected set { this.maxPoint = value; }
  }

  private List<int> _Excludelist
  {
    get { return this.Excludelist; }
    set { this.Excludelist = value; }
  }

  public AssemblyBounds(Tekla.Structures.Model.Model model, Assembly assembly, List<int> list)
  {
    ModelObject main_part = assembly.GetMainPart();
    SetPlane plane = new SetPlane(model);
    _Excludelist = list;
    plane.Begin(main_part.GetCoordinateSystem());
    // Seeding min with MaxValue and max with MinValue lets the first measured coordinate replace
    // both; if every part is excluded, the corners keep these extremes.
    minPoint = new Point(double.MaxValue, double.MaxValue, double.MaxValue);
    maxPoint = new Point(double.MinValue, double.MinValue, double.MinValue);
    Iterate_All_Parts_In_Assembly(assembly, plane);
    Recurse_SubAssemblies(assembly, plane);
    plane.AddPoints(new Point[2] { minPoint, maxPoint });

    // Correct Max Min Points
    List<Point> list_point = new List<Point>();
    // The eight box corners are listed with the low-Z face first and the high-Z face last; only
    // the first entry (all minimums) and the last (all maximums) are read back below.
    list_point.Add(new Point(minPoint.X, minPoint.Y, minPoint.Z));
    list_point.Add(new Point(minPoint.X, maxPoint.Y, minPoint.Z));
    list_point.Add(new Point(maxPoint.X, maxPoint.Y, minPoint.Z));
    list_point.Add(new Point(maxPoint.X, minPoint.Y, minPoint.Z));
    list_point.Add(new Point(maxPoint.X, minPoint.Y, maxPoint.Z));
    list_point.Add(new Point(minPoint.X, minPoint.Y, maxPoint.Z));
    list_point.Add(new Point(minPoint.X, maxPoint.Y, maxPoint.Z));
    list_point.Add(new Point(maxPoint.X, maxPoint.Y, maxPoint.Z));
    
    Sort_Correct_Points(list_point, plane);

    // Replace Max Min Points
    plane.End();
    minPoint.X = list_point[0].X;
    minPoint.Y = list_point[0].Y;
    minPoint.Z = list_point[0].Z;
    maxPoint.X = list_point[list_point.Count - 1].X;
    maxPoint.Y = list_point[list_point.Count - 1].Y;
    maxPoint.Z = list_point[list_point.Count - 1].Z;
  }

  public AssemblyBounds(Tekla.Structures.Model.Model model, Assembly assembly, CoordinateSystem coord, bool adjust, List<int> list)
  {
    SetPlane plane = new SetPlane(model);
    _Excludelist = list;
    plane.Begin(coord);
    minPoint = new Point(double.MaxValue, double.MaxValue, double.MaxValue);
    maxPoint = new Point(double.MinValue, double.MinValue, double.MinValue);
    Iterate_All_Parts_In_Assembly(assembly, plane);
    Recurse_SubAssemblies(assembly, plane);
    // Swaps X and Y between the corners and leaves Z alone: min (0,0,0) and max (100,50,20) become
    // min (100,50,0) and max (0,0,20).
    if (adjust)
    {
      double tmp = maxPoint.X;
      maxPoint.X = minPoint.X;
      minPoint.X = tmp;
      tmp = maxPoint.Y;
      maxPoint.Y = minPoint.Y;
      minPoint.Y = tmp;
    }
    plane.AddPoints(new Point[2] { minPoint, maxPoint });
    plane.End();
  }

  private void Sort_Correct_Points(List<Point> list_point, SetPlane plane)
  {
    for (int i = 0; i < list_point.Count; i++)
    {
      plane.AddPoints(new Point[1] { list_point[i] });
    }
  }

  private void Recurse_SubAssemblies(Assembly assembly, SetPlane plane)
  {
    // Depth first: each sub-assembly's own parts are measured before its children, while the
    // top-level parts are handled by the caller.
    foreach (Assembly subAssembly in assembly.GetSubAssemblies())
    {
      Iterate_All_Parts_In_Assembly(subAssembly, plane);
      Recurse_SubAssemblies(subAssembly, plane);
    }
  }

  /// <summary>
  /// A part whose class is not a whole number is never in the exclude list, so it is measured.
  /// </summary>
  private void Iterate_All_Parts_In_Assembly(Assembly assembly, SetPlane plane)
  {
    var secondaries = assembly.GetSecondaries();
    // The main part is appended so it is measured together with the secondaries.
    secondaries.Add(assembly.GetMainPart());

    foreach (Part part in secondaries)
    {
      if (!(int.TryParse(part.Class, out int partClass) && _Excludelist.Contains(partClass)))
      {
        // Include part in below calculations
        plane.AddModelObjects(new ModelObject[] { part });

        Solid solid = part.GetSolid();
        Point tmp_PointMinPoint = solid.MinimumPoint;
        Point tmp_PointMaxPoint = solid.MaximumPoint;

        // Both corners of the solid feed every axis, so the box grows to cover the whole part;
        // ExpandRange only widens the range and never shrinks it.
        GeometryHelpers.ExpandRange(tmp_PointMinPoint.X, ref this.minPoint.X, ref this.maxPoint.X);
        GeometryHelpers.ExpandRange(tmp_PointMinPoint.Y, ref this.minPoint.Y, ref this.maxPoint.Y);
        GeometryHelpers.ExpandRange(tmp_PointMinPoint.Z, ref this.minPoint.Z, ref this.maxPoint.Z);
        GeometryHelpers.ExpandRange(tmp_PointMaxPoint.X, ref this.minPoint.X, ref this.maxPoint.X);
        GeometryHelpers.ExpandRange(tmp_PointMaxPoint.Y, ref this.minPoint.Y, ref this.maxPoint.Y);
        GeometryHelpers.ExpandRange(tmp_PointMaxPoint.Z, ref this.minPoint.Z, ref this.maxPoint.Z);
      }
    }
  }
}
