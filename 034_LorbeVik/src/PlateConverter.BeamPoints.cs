/*
 * Helpers for a partial PlateConverter that turn Tekla beams into two-point center lines and
 * adjust the points and offsets used to place generated beams. GetBeamPoints is the entry point:
 * it keeps a static per-beam-ID cache of point lists and fills a missing entry through
 * BuildCenterLinePoints. BuildCenterLinePoints inserts a temporary copy of the beam carrying its
 * cuts, fittings and qualifying boolean cuts, and measures that copy's extent along the beam axis.
 * The other members adjust coordinates or offsets according to the beam's Position and to the
 * Settings fields placing, cornerDetail and rectangularType.
 */
using System;
using System.Linq;

using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;

internal partial class PlateConverter
{
    /// <summary>
    /// Returns the points of the beam, built once per beam ID and served from PolygonCache
    /// afterwards; refresh drops this beam's entry so it is built again. The cached list itself is
    /// never returned: callers get ClonePoint or DuplicatePoint results, registered with a SetPlane
    /// begun on the beam's coordinate system.
    /// </summary>
    private static System.Collections.Generic.List<Point> GetBeamPoints(Beam beam, Model model, bool refresh = false)
    {
        System.Collections.Generic.List<Point> points = new System.Collections.Generic.List<Point>();
        if (PolygonCache == null)
        {
            PolygonCache = new System.Collections.Generic.List<Tuple<int, System.Collections.Generic.List<Point>>>();
        }
        else if (refresh)
        {
            // The refresh filter runs only when the cache already exists, because a freshly
            // created cache has nothing to drop.
            PolygonCache = PolygonCache.Where(item => item.Item1 != beam.Identifier.ID).ToList();
        }
        if (PolygonCache.Any(item => item.Item1 == beam.Identifier.ID) == true)
        {
            int index = -1;
            // Each pass overwrites index with i or -1, so the loop stops at the first match; Any
            // has just confirmed that a match exists.
            for (int i = 0; i < PolygonCache.Count && index == -1; i++)
            {
                index = PolygonCache[i].Item1 == beam.Identifier.ID ? i : -1; 
            }
            pelnovel.SetPlane plane = new pelnovel.SetPlane(model);
            plane.Begin(beam.GetCoordinateSystem());
            points = PolygonCache[index].Item2.Select(item => ClonePoint(item)).ToList();
            plane.AddList(points);
            plane.End();
            return points;
        }
        else
        {
            System.Collections.Generic.List<Point> newPoints = new System.Collections.Generic.List<Point>();
            pelnovel.SetPlane newPlane = new pelnovel.SetPlane(model);
            newPlane.Begin(beam.GetCoordinateSystem());
            newPoints = BuildCenterLinePoints(beam, model);
            // The list stored in the cache is the one that was built, before duplication.
            PolygonCache.Add(new Tuple<int, System.Collections.Generic.List<Point>>(beam.Identifier.ID, newPoints));
            points = newPoints.Select(item => DuplicatePoint(item)).ToList();
            newPlane.AddList(points);
            newPlane.End();
            return points;
        }
    }

    /// <summary>
    /// Measures the beam's length after its cuts and fittings are applied. The center line is
    /// projected onto the segment through the copy's solid minimum and maximum points, and the two
    /// points are ordered to run from the center line's first point. If the copy cannot be
    /// inserted, the beam's own center line is returned unchanged.
    /// </summary>
    private static System.Collections.Generic.List<Point> BuildCenterLinePoints(Beam beam, Model model)
    {
        System.Collections.Generic.List<Point> result = new System.Collections.Generic.List<Point>();
        // The copy is created as the beam's runtime type and given the beam's ID so that Select
        // loads the beam's properties into it. Insert then adds it to the model as a separate
        // object that can take cuts.
        Beam copy = System.Activator.CreateInstance(beam.GetType()) as Beam;
        Tekla.Structures.Identifier identifier = copy.Identifier;
        int beamId = beam.Identifier.ID;
        identifier.ID = beamId;
        copy.Select();
        pelnovel.SetPlane setPlane = new pelnovel.SetPlane(model);
        if (copy.Insert())
        {
            ModelObjectEnumerator children = beam.GetChildren();
            while (children.MoveNext())
            {
                if (children.Current is CutPlane || children.Current is Fitting || children.Current is BooleanPart)
                {
                    CoordinateSystem coordinateSystem = children.Current.GetCoordinateSystem();
                    setPlane.Begin(coordinateSystem);
                    // The child is looked up again by GUID in a second enumeration of the beam's
                    // children, and that instance is used to build the copy's cut.
                    ModelObjectEnumerator innerChildren = beam.GetChildren();
                    ModelObject child = children.Current;
                    bool found = false;
                    while (innerChildren.MoveNext() && !found)
                    {
                        if (innerChildren.Current.Identifier.GUID == child.Identifier.GUID)
                        {
                            child = innerChildren.Current;
                            found = true;
                        }
                    }
                    if (child is CutPlane)
                    {
                        CutPlane cutPlane = (CutPlane)child;
                        // Reassigning Father and inserting adds a matching cut or fitting to the
                        // temporary copy.
                        cutPlane.Father = copy;
                        cutPlane.Insert();
                    }
                    else if (child is Fitting)
                    {
                        Fitting fitting = (Fitting)child;
                        fitting.Father = copy;
                        fitting.Insert();
                    }
                    else if (child is BooleanPart)
                    {
                        BooleanPart booleanPart = (BooleanPart)child;
                        // The operative part is inserted first so that its solid can be read for
                        // the overlap test. It is deleted once the test is done, whatever the
                        // boolean type.
                        Part operativePart = booleanPart.OperativePart;
                        operativePart.Class = StringResourceTable.GetResourceString(22775);
                        operativePart.Insert();
                        booleanPart.OperativePart = operativePart;
                        Solid operativeSolid = operativePart.GetSolid();
                        Tekla.Structures.Geometry3d.AABB operativeBox = new Tekla.Structures.Geometry3d.AABB(operativeSolid.MinimumPoint, operativeSolid.MaximumPoint);
                        // A boolean cut is added to the copy only when the bounding boxes
                        // of the original and the operative part overlap. Other boolean types are
                        // not added back.
                        if (booleanPart.Type == BooleanPart.BooleanTypeEnum.BOOLEAN_CUT)
                        {
                            Tekla.Structures.Geometry3d.AABB beamBox = new Tekla.Structures.Geometry3d.AABB(beam.GetSolid().MinimumPoint, beam.GetSolid().MaximumPoint);
                            if (beamBox.Collide(operativeBox))
                            {
                                booleanPart.Father = copy;
                                booleanPart.Insert();
                            }
                        }
                        operativePart.Delete();
                    }
                    // The plane begun for this child ends before the next child, so each cut is
                    // handled in that child's own coordinate system.
                    setPlane.End();
                }
            }
            Solid copySolid = copy.GetSolid();
            System.Collections.Generic.List<Point> centerLine = beam.GetCenterLine(true).Cast<Point>().ToList();
            // Both solid extremes are projected onto the original center line segment, so the
            // result always lies on the beam axis.
            Point startPoint = pelnovel.Geo.GetClosestPointBetweenPointAndLineSegment3D(copySolid.MinimumPoint, centerLine[0], centerLine[1], true);
            Point endPoint = pelnovel.Geo.GetClosestPointBetweenPointAndLineSegment3D(copySolid.MaximumPoint, centerLine[0], centerLine[1], true);
            // Orders the points by the center line's direction: if the projected minimum is closer
            // to centerLine[0], the list runs minimum to maximum, otherwise it runs maximum to
            // minimum.
            if (pelnovel.Compare.LT(pelnovel.Geo.GetDistanceBeetveenTwoPoints3D(startPoint, centerLine[0]), pelnovel.Geo.GetDistanceBeetveenTwoPoints3D(startPoint, centerLine[1])))
            {
                result = new System.Collections.Generic.List<Point>();
                result.Add(startPoint);
                result.Add(endPoint);
            }
            else
            {
                result = new System.Collections.Generic.List<Point>();
                result.Add(endPoint);
                result.Add(startPoint);
            }
            // The temporary copy and the cuts inserted on it exist only while the length is
            // measured.
            copy.Delete();
        }
        else
        {
            result = beam.GetCenterLine(true).Cast<Point>().ToList();
        }
        return result;
    }

    /// <summary>
    /// Wraps any integer into 0..count-1, including negative values: index -1 with count 4 gives
    /// (-1 + 4) % 4 = 3, and index 5 gives (1 + 4) % 4 = 1. A count of zero throws
    /// DivideByZeroException.
    /// </summary>
    private static int WrapIndex(int index, int count)
    {
        return (index % count + count) % count;
    }

    /// <summary>
    /// Shifts the point from the beam's reference line according to Position. For horizontal beams,
    /// Plane moves Y by half the width and Depth moves Z by half the height, with both offsets
    /// added. Example: RIGHT, width 200, PlaneOffset 10 changes Y by -100 + 10 = -90. For vertical
    /// beams the axes swap and the signs flip.
    /// </summary>
    private void ApplyPositionOffsets(ref Point point, Beam beam, double width, double height, bool horizontal)
    {
        if (horizontal)
        {
            if (beam.Position.Plane == Position.PlaneEnum.RIGHT)
            {
                point.Y -= width / 2;
            }
            else if (beam.Position.Plane == Position.PlaneEnum.LEFT)
            {
                point.Y += width / 2;
            }
            point.Y += beam.Position.PlaneOffset;
            if (beam.Position.Depth == Position.DepthEnum.FRONT)
            {
                point.Z += height / 2;
            }
            else if (beam.Position.Depth == Position.DepthEnum.BEHIND)
            {
                point.Z -= height / 2;
            }
            point.Z += beam.Position.DepthOffset;
        }
        else
        {
            if (beam.Position.Plane == Position.PlaneEnum.RIGHT)
            {
                point.Z += height / 2;
            }
            else if (beam.Position.Plane == Position.PlaneEnum.LEFT)
            {
                point.Z -= height / 2;
            }
            point.Z -= beam.Position.PlaneOffset;
            if (beam.Position.Depth == Position.DepthEnum.FRONT)
            {
                point.Y += width / 2;
            }
            else if (beam.Position.Depth == Position.DepthEnum.BEHIND)
            {
                point.Y -= width / 2;
            }
            point.Y -= beam.Position.DepthOffset;
        }
    }

    /// <summary>
    /// For placing values 0, 1 and 2, the start and end are shifted along X only, by their own
    /// offsets. Any other value leaves the beam's points as they were. start and end are read but
    /// never reassigned.
    /// </summary>
    private void SetBeamEndPoints(Beam beam, ref Point start, ref Point end, double startOffset, double endOffset)
    {
        if (Settings.placing == 0)
        {
            beam.StartPoint = start + new Point(startOffset, 0, 0);
            beam.EndPoint = end + new Point(endOffset, 0, 0);
        }
        else if (Settings.placing == 1)
        {
            beam.StartPoint = start + new Point(startOffset, 0, 0);
            beam.EndPoint = end + new Point(endOffset, 0, 0);
        }
        else if (Settings.placing == 2)
        {
            beam.StartPoint = start + new Point(startOffset, 0, 0);
            beam.EndPoint = end + new Point(endOffset, 0, 0);
        }
    }

    /// <summary>
    /// The gap can be replaced through SetIfDefaultDouble before it is used. For cornerDetail
    /// values 0 to 3 the end offset is always -2 × thickness. Example: thickness 10, gap 5 and
    /// detail 2 give start -10, end -20, while detail 3 gives start +10. Any other value keeps the
    /// incoming offsets.
    /// </summary>
    private void ComputeCornerOffsets(double thickness, double gap, ref double startOffset, ref double endOffset)
    {
        SetIfDefaultDouble(ref gap, thickness);
        if (Settings.cornerDetail == 0)
        {
            startOffset = 0;
            endOffset = -(2 * thickness);
        }
        else if (Settings.cornerDetail == 1)
        {
            startOffset = -(2 * thickness);
            endOffset = -(2 * thickness);
        }
        else if (Settings.cornerDetail == 2)
        {
            startOffset = -2 * gap;
            endOffset = -(2 * thickness);
        }
        else if (Settings.cornerDetail == 3)
        {
            startOffset = 2 * gap;
            endOffset = -(2 * thickness);
        }
    }

    /// <summary>
    /// Single-offset form: 0, thickness, gap or -gap for cornerDetail 0 to 3. Unlike
    /// ComputeCornerOffsets, it passes no default through SetIfDefaultDouble. For other values the
    /// offset is left unchanged.
    /// </summary>
    private void ComputeCornerOffset(double thickness, ref double offset, double gap)
    {
        if (Settings.cornerDetail == 0)
        {
            offset = 0;
        }
        else if (Settings.cornerDetail == 1)
        {
            offset = thickness;
        }
        else if (Settings.cornerDetail == 2)
        {
            offset = gap;
        }
        else if (Settings.cornerDetail == 3)
        {
            offset = -gap;
        }
    }

    /// <summary>
    /// The corners may be given in any order. Each axis is sorted first and the point is then
    /// clamped per axis. Example: point (5, -3, 20) with corners (10, 0, 0) and (0, 10, 10) gives
    /// (5, 0, 10).
    /// </summary>
    private Point ClampPointToBox(Point point, Point corner1, Point corner2)
    {
        Point result = new Point();
        double minX;
        double maxX;
        if (pelnovel.Compare.LE(corner1.X, corner2.X))
        {
            minX = corner1.X;
            maxX = corner2.X;
        }
        else
        {
            minX = corner2.X;
            maxX = corner1.X;
        }
        double minY;
        double maxY;
        if (pelnovel.Compare.LE(corner1.Y, corner2.Y))
        {
            minY = corner1.Y;
            maxY = corner2.Y;
        }
        else
        {
            minY = corner2.Y;
            maxY = corner1.Y;
        }
        double minZ;
        double maxZ;
        if (pelnovel.Compare.LE(corner1.Z, corner2.Z))
        {
            minZ = corner1.Z;
            maxZ = corner2.Z;
        }
        else
        {
            minZ = corner2.Z;
            maxZ = corner1.Z;
        }
        // The comparisons go through pelnovel.Compare, so a coordinate is replaced only when that
        // comparison reports it below the minimum or above the maximum; otherwise the point's own
        // value is kept.
        result.X = pelnovel.Compare.LT(point.X, minX) == true ? minX : pelnovel.Compare.GT(point.X, maxX) == true ? maxX : point.X;
        result.Y = pelnovel.Compare.LT(point.Y, minY) == true ? minY : pelnovel.Compare.GT(point.Y, maxY) == true ? maxY : point.Y;
        result.Z = pelnovel.Compare.LT(point.Z, minZ) == true ? minZ : pelnovel.Compare.GT(point.Z, maxZ) == true ? maxZ : point.Z;
        return result;
    }

    /// <summary>
    /// Width and height are compared with exact equality, not through pelnovel.Compare. For equal
    /// sides, rectangularType 0 gives true and 1 gives false, while any other value returns the
    /// flag passed in. Unequal sides always give false.
    /// </summary>
    private bool IsRectangularType(double width, double height, ref bool isRectangular)
    {
        double first = width;
        double second = height;
        if (first == second)
        {
            if (Settings.rectangularType == 0)
            {
                isRectangular = true;
            }
            else if (Settings.rectangularType == 1)
            {
                isRectangular = false;
            }
        }
        else
        {
            isRectangular = false;
        }
        return isRectangular;
    }
}
