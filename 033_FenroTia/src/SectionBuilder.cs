/*
 * Finds a planar section of a structural part and how the other given parts meet it.
 * CutPartSection first cuts the part's solid with planes of constant X and merges those cuts into
 * one profile lying in the YZ plane (GetSectionPolygon). From that profile GetSurfaceLevels picks
 * a main Y level and an alternative one, and CutAtLevels cuts the solid with a plane of constant Y
 * to get the section in XZ. CollectPartIntersections then cuts each other part at that level and
 * sorts the result into openings or border segments, and a second CutAtLevels on the plane-cut
 * solid gives the outline. The public helpers round, flatten, draw and hatch the resulting
 * polygons.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Tekla.Structures.Geometry3d;

using Geometry3d = Tekla.Structures.Geometry3d;
using Model = Tekla.Structures.Model;
using Solid = Tekla.Structures.Solid;

using Drawing = Tekla.Structures.Drawing;

using pelnovel;

/// <summary>
/// Stateless: every method works only on its arguments, and several of them replace the points of a
/// polygon passed by ref instead of returning a copy.
/// </summary>
static class SectionBuilder
{
    /// <summary>
    /// Returns the section polygon at the chosen level, or null when the profile has fewer than 3
    /// points or the level cut finds nothing; in that case outline is an empty polygon and openings
    /// and borders are empty lists. The surface must hold at least one point, because
    /// GetBoundingBox reads its first point. When a section is found, the surface points are
    /// replaced by copies with Y set to 0, and the outline comes back with Y set to 0 as well.
    /// </summary>
    public static Model.Polygon CutPartSection(
        Model.Part part, Model.Model model, ref Model.Polygon surface,
        out Model.Polygon outline, List<Model.Part> parts, out List<Model.Polygon> openings,
        out List<List<Geometry3d.LineSegment>> borders)
    {
        // Stays null on both early returns, so the caller tests the return value, not the out
        // parameters.
        Model.Polygon section = null;

        // All three out values are set before any return, so callers always receive non-null
        // collections, even when no section is found.
        openings = new List<Model.Polygon>();
        borders = new List<List<Geometry3d.LineSegment>>();
        outline = new Model.Polygon();

        // These high-accuracy face loops are used both for the X-plane profile and for the first
        // level cut below.
        List<List<Geometry3d.Point>> faces = Intersect.GetPartFacesPoints(part, Model.Solid.SolidCreationTypeEnum.HIGH_ACCURACY);

        // After GetSectionPolygon every profile point has X = 0, so the profile is a shape in Y
        // and Z.
        Model.Polygon profile = GetSectionPolygon(part, model, faces);

        if (profile == null || profile.Points.Count <= 2)
            return section;

        // level is the Y value the section is cut at; otherLevel is the alternative Y that
        // CutAtLevels may use instead.
        double otherLevel; double level = GetSurfaceLevels(profile, out otherLevel);

        // Holds min and max of X and Z from the surface; BoundsEqual later compares the level cut
        // against these four values only.
        BoundingBox surfaceBounds = GetBoundingBox(surface.Points, true);

        // Passing whether any other parts exist lets CutAtLevels prefer the alternative level when
        // the cut has four points or fewer.
        section = CutAtLevels(part, model, level, otherLevel, faces, surfaceBounds, parts.Count > 0);

        if (section == null)
            return section;

        // The surface is moved to the section level for the part pass and reset to Y = 0 right
        // after it.
        SetLevel(ref surface, level);

        // Replaces openings and borders with new lists filled from the other parts.
        CollectPartIntersections(parts, model, level, surface, section, ref openings, ref borders);

        SetLevel(ref surface, 0);

        // The outline is cut from the plane-cut solid's face loops at the same two levels, with
        // hasParts false so the four-point rule does not apply.
        outline = CutAtLevels(part, model, level, otherLevel,
             GetSolidFacePoints(part.GetSolid(Model.Solid.SolidCreationTypeEnum.PLANECUTTED)), surfaceBounds, false);

        SetLevel(ref outline, 0);
        return section;
    }

    /// <summary>
    /// Cuts the part with a plane x = const at each distinct floored vertex X and keeps the first
    /// polygon of each cut. It first uses the normal solid and falls back to the high-accuracy
    /// solid only when no cut gave 3 or more points. The cuts are flattened to X = 0, duplicates
    /// are removed, and the cuts are sorted by point count. Each remaining cut that is not fully
    /// inside is then unioned into the one with the most points. Returns an empty polygon, not
    /// null, when nothing was cut.
    /// </summary>
    private static Model.Polygon GetSectionPolygon(Model.Part part, Model.Model model, List<List<Point>> faces)
    {
        Model.Polygon result = new Model.Polygon();

        Model.Polygon cut = new Model.Polygon();

        ArrayList cuts = new ArrayList();

        // Floored X values already used for a cut. The fallback pass shares this list, so it skips
        // any X the first pass tried; vertices at X 10.2 and 10.9 both floor to 10 and give a
        // single cut.
        List<double> usedX = new List<double>();

        List<Model.Polygon> sections = new List<Model.Polygon>();

        // origin, pointY and pointZ set the cutting plane; only their X changes per vertex, so the
        // plane is always x = vertex X.
        Point origin = new Point(0, 0, 0);
        Point pointY = new Point(0, 1000, 0);
        Point pointZ = new Point(0, 0, 1000);

        Intersect.PlaneSolidIntersect planeIntersect = new Intersect.PlaneSolidIntersect(model);

        List<Point> vertices = GetUniqueXVertices(part, Model.Solid.SolidCreationTypeEnum.NORMAL);

        for (int index = 0; index < vertices.Count; index++)
        {
            if (usedX.Contains(Math.Floor(vertices[index].X)))
                continue;

            origin = vertices[index];
            pointY.X = origin.X;
            pointZ.X = origin.X;

            cuts = planeIntersect.PlaneIntersectPolygonsWithHoles(faces, origin, pointY, pointZ);

            if (cuts.Count > 0)
            {
                // Only the first entry of the first result group is used; any further polygons the
                // cut returns are ignored.
                cut = ToPolygon((cuts[0] as ArrayList)[0] as ArrayList);
                RemoveDuplicatePoints(ref cut);
                // Cuts with 2 or fewer points after duplicates are removed have no area and are
                // dropped.
                if (cut.Points.Count > 2)
                    sections.Add(cut);
            }
            // The X is recorded even when the cut was empty, so the same X is not tried again in
            // the fallback pass.
            usedX.Add(Math.Floor(origin.X));
        }

        if (sections.Count == 0)
        {

            // The fallback pass reads vertices from the high-accuracy solid, which can have X
            // positions the normal solid lacks.
            vertices = GetUniqueXVertices(part, Model.Solid.SolidCreationTypeEnum.HIGH_ACCURACY);

            for (int index = 0; index < vertices.Count; index++)
            {
                if (usedX.Contains(Math.Floor(vertices[index].X)))
                    continue;

                origin = vertices[index];
                pointY.X = origin.X;
                pointZ.X = origin.X;

                cuts = planeIntersect.PlaneIntersectPolygonsWithHoles(faces, origin, pointY, pointZ);

                if (cuts.Count > 0)
                {
                    cut = ToPolygon((cuts[0] as ArrayList)[0] as ArrayList);
                    RemoveDuplicatePoints(ref cut);

                    if (cut.Points.Count > 2)
                        sections.Add(cut);
                }
                usedX.Add(Math.Floor(origin.X));
            }
        }

        // Setting X to 0 puts every cut in the same YZ plane, so cuts taken at different X can be
        // compared and unioned.
        ClearX(ref sections);
        RemoveDuplicatePolygons(ref sections);
        // Sorting ascending and then reversing puts the cut with the most points first; that cut
        // becomes the base of the union.
        sections.Sort(ComparePointCount);
        sections.Reverse();

        PolygonOperation polygonOperation = new PolygonOperation();

        SetPlane setPlane = new SetPlane(model);

        for (int index = 0; index < sections.Count; index++)
        {
            // Every cut is handed to setPlane before Begin, and the united result is handed over
            // after the loop; End is called only after the start point is rotated.
            setPlane.AddPolygons(new Model.Polygon[] { sections[index] });
        }

        if (sections.Count > 0)
        {
            setPlane.Begin(new Point(0, 0, 0), new Vector(0, 1, 0), new Vector(0, 0, 1));

            result = sections[0];

            bool united = false;

            for (int index = 1; index < sections.Count; index++)
            {
                // A cut whose points all lie inside or on the current result adds nothing and is
                // skipped, as are cuts with 2 or fewer points.
                if (sections[index].Points.Count > 2 && !IsInsidePolygon(result, sections[index].Points, true))
                {
                    var union = polygonOperation.PolygonOperations(result, sections[index], PolygonOperation.PolygonOperationsEnum.UNION);

                    // A union is accepted only if its first contour has at least as many points as
                    // the current result; otherwise the result stays as it was.
                    if (union.Count > 0 && union[0].contourPolygon.Points.Count >= result.Points.Count)
                    {
                        result = new Model.Polygon();
                        result = union[0].contourPolygon as Model.Polygon;
                        united = true;
                    }
                }
            }
            if (united)
            {
                // Only a changed result is registered with setPlane.
                setPlane.AddPolygons(new Model.Polygon[] { result });
            }

            RemoveDuplicatePoints(ref result);

            int startIndex = 0;
            // Makes the point nearest the (MinX, MinY) corner the first point and sets the order
            // by the Y rule in RotatePolygonStartByY.
            FindClosestPoint(result, ref startIndex);
            RotatePolygonStartByY(ref result, startIndex);

            setPlane.End();

            // Short edges and straight-through vertices are removed last, after setPlane.End.
            RemoveCollinearPoints(ref result);
        }

        return result;
    }

    /// <summary>
    /// Cuts the faces with the plane y = level; the solid supplies only the origin points. If the
    /// two levels differ and the first cut looks incomplete, it also cuts at otherLevel and either
    /// takes that cut or unions the two. Returns null when the first cut is empty. Only in the
    /// two-level branch is the result flattened to Y = 0; otherwise it keeps Y = level. Every
    /// non-null result starts at the point nearest its minimum corner.
    /// </summary>
    private static Model.Polygon CutAtLevels(Model.Part part, Model.Model model, double level, double otherLevel,
        List<List<Point>> faces, BoundingBox surfaceBounds, bool hasParts)
    {
        Model.Polygon result = null;
        Model.Polygon otherCut = null;

        // The part is selected from the model before its solid is read.
        part.Select();

        Point pointX = new Point(1000, 0, 0);
        Point pointZ = new Point(0, 0, 1000);

        Model.Solid solid = part.GetSolid(Model.Solid.SolidCreationTypeEnum.NORMAL);

        ArrayList cuts = new ArrayList();

        Point minimumPoint = solid.MinimumPoint;

        // origin, pointX and pointZ all carry Y = level, which defines the horizontal plane y =
        // level.
        Point origin = new Point(minimumPoint);
        origin.Y = level;
        pointX.Y = level;
        pointZ.Y = level;

        Intersect.PlaneSolidIntersect planeIntersect = new Intersect.PlaneSolidIntersect(model);

        // The cut uses the caller's faces, not this solid, so the same routine serves both the
        // high-accuracy faces and the plane-cut faces.
        cuts = planeIntersect.PlaneIntersectPolygonsWithHoles(faces, origin, pointX, pointZ);

        if (cuts.Count > 0)
        {
            result = ToPolygon((cuts[0] as ArrayList)[0] as ArrayList);
            RemoveCollinearPoints(ref result);

            int startIndex = 0;
            BoundingBox cutBounds = GetBoundingBox(result.Points, true);
            // True when the cut matches the surface in min and max X and Z; Y is not compared.
            bool sameBounds = BoundsEqual(surfaceBounds, cutBounds);

            if (Compare.NE(level, otherLevel))
            {
                // The other level is tried when the cut differs from the surface, when the cut
                // returns several polygons, when it has fewer than 4 points, or, if other parts
                // exist, when it has 4 points or fewer.
                if (!sameBounds || cuts.Count > 1 || result.Points.Count < 4 || (hasParts && result.Points.Count <= 4))
                {
                    // The first cut is flattened to Y = 0 so it can be unioned in the same plane
                    // as the other cut, which is flattened too.
                    SetLevel(ref result, 0);

                    // The second cut tries the solid's maximum point as origin first and its
                    // minimum point only if that cut is empty; both use Y = otherLevel.
                    origin = solid.MaximumPoint;
                    origin.Y = otherLevel;
                    pointX.Y = otherLevel;
                    pointZ.Y = otherLevel;

                    ArrayList otherCuts = planeIntersect.PlaneIntersectPolygonsWithHoles(faces, origin, pointX, pointZ);

                    if (otherCuts.Count == 0)
                    {
                        origin = solid.MinimumPoint;
                        origin.Y = otherLevel;
                        pointX.Y = otherLevel;
                        pointZ.Y = otherLevel;
                        otherCuts = planeIntersect.PlaneIntersectPolygonsWithHoles(faces, origin, pointX, pointZ);
                    }
                    if (otherCuts.Count > 0)
                    {
                        otherCut = ToPolygon((otherCuts[0] as ArrayList)[0] as ArrayList);
                        RemoveCollinearPoints(ref otherCut);
                        SetLevel(ref otherCut, 0);

                        // The other cut replaces the first one outright when the bounds differ,
                        // when only the other level gives a single polygon where the first gave
                        // several, or under the four-point rule.
                        if (!sameBounds || (cuts.Count > 1 && otherCuts.Count == 1) || (hasParts && result.Points.Count <= 4))
                        {
                            result = otherCut;
                        }
                        else
                        {
                            PolygonOperation polygonOperation = new PolygonOperation();
                            // Otherwise the two cuts are unioned. If the other cut has 2 or fewer
                            // points, or the union is rejected, otherCut stays unchanged and still
                            // replaces the first cut at the assignment below.
                            if (otherCut.Points.Count > 2)
                            {
                                var union = polygonOperation.PolygonOperations(otherCut, result, PolygonOperation.PolygonOperationsEnum.UNION);

                                if (union.Count > 0 && union[0].contourPolygon.Points.Count >= result.Points.Count)
                                {
                                    otherCut = new Model.Polygon();
                                    otherCut = union[0].contourPolygon as Model.Polygon;
                                }
                            }
                        }
                    }
                    else
                    {
                        // With no cut at the other level, the first cut, already flattened, is
                        // kept.
                        otherCut = result;
                    }
                    result = otherCut;
                    RemoveCollinearPoints(ref result);
                }
            }

            startIndex = 0;
            // Start point and order are set in the XZ plane by FindClosestPointXZ and
            // RotatePolygonStart.
            FindClosestPointXZ(result, ref startIndex);
            RotatePolygonStart(ref result, startIndex);
        }

        return result;
    }

    /// <summary>
    /// Cuts each other part horizontally at the section level and sorts the result. A cut whose
    /// points all lie strictly inside the surface footprint becomes an opening, kept in 3D. Any
    /// other cut adds a list of segments: the parts of its edges inside the section, lifted back to
    /// Y = level. Parts whose cut is empty add nothing to either list.
    /// </summary>
    private static void CollectPartIntersections(List<Model.Part> parts, Model.Model model, double level,
        Model.Polygon surface, Model.Polygon section, ref List<Model.Polygon> openings,
        ref List<List<Geometry3d.LineSegment>> borders)
    {
        // Both lists are replaced, so anything the caller put in them is discarded.
        openings = new List<Model.Polygon>();
        borders = new List<List<Geometry3d.LineSegment>>();

        Point pointX = new Point(1000, 0, 0);
        Point pointZ = new Point(0, 0, 1000);

        #region Projected polygons on surface plane
        // Both outlines are reduced to 2D, X and Z becoming the polygon's X and Y, for the inside
        // and intersection tests.
        Model.Polygon projectedSurface = ProjectToXZ(surface.Points);
        Model.Polygon projectedSection = ProjectToXZ(section.Points);
        #endregion

        #region part loop
        for (int index = 0; index < parts.Count; index++)
        {
            Model.Part otherPart = parts[index];

            otherPart.Select();

            Model.Solid solid = otherPart.GetSolid(Model.Solid.SolidCreationTypeEnum.NORMAL);

            ArrayList cuts = new ArrayList();

            Point minimumPoint = solid.MinimumPoint;

            Point origin = new Point(minimumPoint);

            double cutLevel = level;

            // A part that does not reach the level is cut at its own lowest Y instead; for
            // example, with level 500 and a part spanning Y 0 to 300, the cut is taken at 0.
            if (Compare.LT(level, minimumPoint.Y) || Compare.GT(level, solid.MaximumPoint.Y))
                cutLevel = minimumPoint.Y;

            pointX.Y = cutLevel;
            pointZ.Y = cutLevel;
            origin.Y = cutLevel;

            Intersect.PlaneSolidIntersect planeIntersect = new Intersect.PlaneSolidIntersect(model);

            // This overload receives the part and a creation type instead of precomputed faces.
            cuts = planeIntersect.PlaneIntersectPolygonsWithHoles(otherPart, origin, pointX, pointZ, Model.Solid.SolidCreationTypeEnum.HIGH_ACCURACY);

            if (cuts.Count > 0)
            {
                Model.Polygon cut = ToPolygon((cuts[0] as ArrayList)[0] as ArrayList);
                RemoveCollinearPoints(ref cut);

                int startIndex = 0;
                FindClosestPointXZ(cut, ref startIndex);
                RotatePolygonStart(ref cut, startIndex);

                Model.Polygon projectedCut = ProjectToXZ(cut.Points);

                // onEdge false: a cut touching the surface border is not treated as an opening and
                // falls through to the segment test.
                if (IsInsidePolygon(projectedSurface, projectedCut.Points, false))
                {
                    openings.Add(cut);
                    continue;
                }

                List<Geometry3d.LineSegment> segments = GetInnerSegments(projectedSection, projectedCut);
                // Segments are lifted to the section level, not to cutLevel, so they lie in the
                // section plane even for parts cut at their own bottom.
                borders.Add(LiftSegments(segments, level));
            }
        }
        #endregion
    }

    /// <summary>
    /// Both polygons are 2D. For every pair of an outer edge and an inner edge: an overlap of two
    /// distinct points adds the outer edge and moves on to the next outer edge. A single crossing,
    /// but only when the outer polygon has 4 points or fewer, adds the piece from an inner endpoint
    /// inside the outer polygon to the crossing. An inner edge with no crossing is added whole when
    /// both its ends lie strictly inside. The closing edges run from point 0 to the last point.
    /// </summary>
    private static List<Geometry3d.LineSegment> GetInnerSegments(Model.Polygon outer, Model.Polygon inner)
    {
        ArrayList outerPoints = outer.Points;

        List<Geometry3d.LineSegment> result = new List<Geometry3d.LineSegment>();

        Geometry3d.LineSegment edge = new Geometry3d.LineSegment();

        Geometry3d.LineSegment segment = new Geometry3d.LineSegment();

        List<Point> intersections = new List<Point>();

        // The loop runs up to Count inclusive; that extra pass builds the closing edge.
        for (int outerIndex = 1; outerIndex <= outerPoints.Count; outerIndex++)
        {
            if (outerIndex < outerPoints.Count)
                edge = new Geometry3d.LineSegment(outerPoints[outerIndex - 1] as Point, outerPoints[outerIndex] as Point);
            else
                edge = new Geometry3d.LineSegment(outerPoints[0] as Point, outerPoints[(outerPoints.Count - 1)] as Point);

            for (int innerIndex = 1; innerIndex <= inner.Points.Count; innerIndex++)
            {
                if (innerIndex < inner.Points.Count)
                    segment = new Geometry3d.LineSegment(inner.Points[innerIndex - 1] as Point, inner.Points[innerIndex] as Point);
                else
                    segment = new Geometry3d.LineSegment(inner.Points[0] as Point, inner.Points[(inner.Points.Count - 1)] as Point);
                #region Intersection
                bool intersects = Intersect.IntersectLineSegmentToLineSegment3D(edge, segment, ref intersections);

                if (intersects)
                {
                    #region Overlapping lines
                    // Two different intersection points mean the edges lie on each other, so the
                    // outer edge itself is taken as border and the inner loop stops.
                    if (intersections.Count > 1 && !Geo.CompareTwoPoints2D(intersections[0], intersections[1]))
                    {
                        result.Add(edge);
                        break;
                    }
                    #endregion
                    #region Check lines
                    if (outer.Points.Count <= 4 && intersections.Count > 0)
                    {
                        #region test Point1
                        // Point1 is tried first; Point2 is used only if Point1 is the crossing
                        // itself or lies outside, so each crossing adds at most one piece.
                        if (!Geo.CompareTwoPoints2D(segment.Point1, intersections[0]) && Geo.IsPointInsidePolygon2D(outer, segment.Point1, false))
                        {
                            result.Add(new Geometry3d.LineSegment(segment.Point1, intersections[0]));
                        }
                        #endregion
                        #region test Point2
                        else if (!Geo.CompareTwoPoints2D(segment.Point2, intersections[0]) && Geo.IsPointInsidePolygon2D(outer, segment.Point2, false))
                        {
                            result.Add(new Geometry3d.LineSegment(segment.Point2, intersections[0]));
                        }
                        #endregion
                    }
                    #endregion
                }
                else
                {
                    #region test both Points
                    if (Geo.IsPointInsidePolygon2D(outer, segment.Point1, false) && Geo.IsPointInsidePolygon2D(outer, segment.Point2, false))
                    {
                        // The same inner edge is tested against every outer edge, so this check
                        // keeps it from being added once per outer edge.
                        if (!result.Contains(segment))
                            result.Add(segment);
                    }
                    #endregion
                }
                #endregion
            }
        }

        return result;
    }

    /// <summary>
    /// Returns one point list per face loop of the given solid.
    /// </summary>
    private static List<List<Geometry3d.Point>> GetSolidFacePoints(Model.Solid solid)
    {
        return GetFaceLoopPoints(solid);
    }

    /// <summary>
    /// Finds the lowest-Z and highest-Z profile points, keeping the first one on ties. A vertical
    /// ray twice the profile height is sent from each of them, up from the low point and down from
    /// the high point. If the low ray reaches farther, it returns lowY, else highY. The other Y is
    /// the alternative level, or a value shifted by 0.15 when both Y are equal. Example: rectangle
    /// with corners (0,0,0), (0,200,0), (0,200,100), (0,0,100) gives a low point with Y 0 and a
    /// high point with Y 200. Both rays reach 100, so it returns 200 with otherLevel 0.
    /// </summary>
    private static double GetSurfaceLevels(Model.Polygon polygon, out double otherLevel)
    {
        double lowY = (polygon.Points[0] as Point).Y;
        double highY = lowY;
        double lowZ = (polygon.Points[0] as Point).Z;
        double highZ = lowZ;
        // After ClearX this X is 0 for every profile point, so both rays run in the profile plane.
        double x = (polygon.Points[0] as Point).X;

        otherLevel = lowY;
        int lowIndex = 0;
        int highIndex = 0;

        for (int index = 1; index < polygon.Points.Count; index++)
        {
            Point point = polygon.Points[index] as Point;

            if (Compare.LT(point.Z * 1, lowZ * 1))
            {
                lowZ = point.Z;
                lowY = point.Y;
                lowIndex = index;
            }

            if (Compare.GT(point.Z * 1, highZ * 1))
            {
                highZ = point.Z;
                highY = point.Y;
                highIndex = index;
            }
        }

        // The absolute Z extent of the profile; doubling it makes each ray long enough to cross
        // the whole profile.
        double height = Geometry3d.Distance.PointToPoint(new Geometry3d.Point(0, 0, lowZ), new Geometry3d.Point(0, 0, highZ));

        if (Compare.GT(GetFarthestIntersection(new Geometry3d.LineSegment(new Geometry3d.Point(x, lowY, lowZ), new Geometry3d.Vector(0, 0, height * 2)), polygon),
            GetFarthestIntersection(new Geometry3d.LineSegment(new Geometry3d.Point(x, highY, highZ), new Geometry3d.Vector(0, 0, -2 * height)), polygon)))
        {
            if (Compare.NE(highY, lowY))
            {
                otherLevel = highY;
            }
            else
            {
                otherLevel = ShiftLevel(polygon.Points, lowIndex, lowY);
            }
            return lowY;
        }
        else
        {
            if (Compare.NE(highY, lowY))
            {
                otherLevel = lowY;
            }
            else
            {
                otherLevel = ShiftLevel(polygon.Points, highIndex, highY);
            }
            return highY;
        }
    }

    /// <summary>
    /// Moves a level by 0.15 toward the neighbouring points: up if the previous or next point
    /// (wrapping around the ends) has a greater Y, else down if either has a smaller Y, else
    /// unchanged. Example: level 100 with neighbours at 100 and 250 gives 100.15.
    /// </summary>
    private static double ShiftLevel(ArrayList points, int index, double level)
    {
        double result = level;

        int previousIndex = index - 1;
        int nextIndex = index + 1;

        if (index == 0)
            previousIndex = points.Count - 1;
        else if (index == (points.Count - 1))
            nextIndex = 0;

        double previousY = (points[previousIndex] as Point).Y;
        double nextY = (points[nextIndex] as Point).Y;

        if (Compare.GT(previousY, level) || Compare.GT(nextY, level))
        {
            result += 0.15;
        }
        else if (Compare.LT(previousY, level) || Compare.LT(nextY, level))
        {
            result -= 0.15;
        }
        return result;
    }

    /// <summary>
    /// Replaces every point with a copy whose X is 0; the polygon objects are changed in place.
    /// </summary>
    private static void ClearX(ref List<Model.Polygon> polygons)
    {
        Point point;

        for (int polygonIndex = 0; polygonIndex < polygons.Count; polygonIndex++)
        {
            Model.Polygon polygon = polygons[polygonIndex];

            for (int pointIndex = 0; pointIndex < polygon.Points.Count; pointIndex++)
            {
                point = new Point(polygon.Points[pointIndex] as Point);

                point.X = 0;

                polygon.Points[pointIndex] = point;
            }
            polygons[polygonIndex] = polygon;
        }
    }

    /// <summary>
    /// Copies are stored instead of changing the points in place, so other polygons sharing the
    /// same Point objects keep their Y.
    /// </summary>
    private static void SetLevel(ref Model.Polygon polygon, double level)
    {
        Point point;

        for (int index = 0; index < polygon.Points.Count; index++)
        {
            point = new Point(polygon.Points[index] as Point);

            point.Y = level;

            polygon.Points[index] = point;
        }
    }

    /// <summary>
    /// new Point(X, Z) stores the old Z in Y, so the 2D tests that follow work on the X and Y of
    /// these points.
    /// </summary>
    private static Model.Polygon ProjectToXZ(ArrayList points)
    {
        Model.Polygon polygon = new Model.Polygon();

        for (int index = 0; index < points.Count; index++)
        {
            Point point = points[index] as Point;

            polygon.Points.Add(new Point(point.X, point.Z));
        }
        return polygon;
    }

    /// <summary>
    /// Reverses ProjectToXZ: the 2D (X, Y) becomes (X, level, Y). The segment objects passed in are
    /// changed in place and added to the result list.
    /// </summary>
    private static List<Geometry3d.LineSegment> LiftSegments(List<Geometry3d.LineSegment> segments, double level)
    {
        List<Geometry3d.LineSegment> result = new List<Geometry3d.LineSegment>();

        for (var index = 0; index < segments.Count; index++)
        {
            Geometry3d.LineSegment segment = segments[index];

            segment.Point1 = new Point(segment.Point1.X, level, segment.Point1.Y);

            segment.Point2 = new Point(segment.Point2.X, level, segment.Point2.Y);

            result.Add(segment);
        }
        return result;
    }

    /// <summary>
    /// Returns one point list per face loop, skipping null loops and null vertices.
    /// </summary>
    private static List<List<Point>> GetFaceLoopPoints(Model.Solid solid)
    {
        List<List<Point>> result = new List<List<Point>>();

        List<Point> loopPoints = new List<Point>();

        Solid.FaceEnumerator faces = solid.GetFaceEnumerator();

        while (faces.MoveNext())
        {
            Solid.Face face = faces.Current;

            if (face != null)
            {
                Solid.LoopEnumerator loops = face.GetLoopEnumerator();

                while (loops.MoveNext())
                {
                    Solid.Loop loop = loops.Current;

                    if (loop == null)
                        continue;

                    Solid.VertexEnumerator vertices = loop.GetVertexEnumerator();

                    while (vertices.MoveNext())
                    {
                        Geometry3d.Point vertex = vertices.Current;

                        if (vertex != null)
                        {
                            loopPoints.Add(vertex);
                        }
                    }

                    // A copy is stored because loopPoints is cleared and reused for the next loop.
                    result.Add(new List<Geometry3d.Point>(loopPoints));
                    loopPoints.Clear();
                }
            }
        }

        return result;
    }

    /// <summary>
    /// Keeps only the first vertex met for each floored X, in face and loop order; X values 10.2,
    /// 10.9 and -0.5 floor to 10, 10 and -1, so two vertices are kept.
    /// </summary>
    private static List<Geometry3d.Point> GetUniqueXVertices(Model.Part part, Model.Solid.SolidCreationTypeEnum creationType)
    {
        List<Geometry3d.Point> result = new List<Geometry3d.Point>();
        List<double> usedX = new List<double>();

        #region get all vertices 

        Model.Solid solid = part.GetSolid(creationType);
        Solid.FaceEnumerator faces = solid.GetFaceEnumerator();

        while (faces.MoveNext())
        {
            Solid.Face face = faces.Current;

            if (face != null)
            {
                Solid.LoopEnumerator loops = face.GetLoopEnumerator();

                while (loops.MoveNext())
                {
                    Solid.Loop loop = loops.Current;

                    if (loop != null)
                    {
                        Solid.VertexEnumerator vertices = loop.GetVertexEnumerator();

                        while (vertices.MoveNext())
                        {
                            Geometry3d.Point vertex = vertices.Current;

                            if (vertex != null && !usedX.Contains(Math.Floor(vertex.X)))
                            {
                                result.Add(vertex);
                                usedX.Add(Math.Floor(vertex.X));
                            }
                        }
                    }
                }
            }
        }
        #endregion

        return result;
    }

    /// <summary>
    /// Adds the same point objects, not copies, so later in-place edits also reach the source list.
    /// </summary>
    private static Model.Polygon ToPolygon(ArrayList points)
    {
        Model.Polygon polygon = new Model.Polygon();

        for (int index = 0; index < points.Count; index++)
        {
            Point point = points[index] as Point;

            polygon.Points.Add(point);
        }
        return polygon;
    }

    /// <summary>
    /// Compares every pair and steps second back after a removal so the element that moved into its
    /// slot is also checked.
    /// </summary>
    private static void RemoveDuplicatePolygons(ref List<Model.Polygon> polygons)
    {
        for (int first = 0; first < polygons.Count - 1; first++)
        {
            for (int second = first + 1; second < polygons.Count; second++)
            {
                if (PolygonsEqual(polygons[first], polygons[second]))
                {
                    polygons.Remove(polygons[second]);
                    second--;
                }
            }
        }
    }

    /// <summary>
    /// The first pass removes consecutive duplicates by deleting the earlier point and stepping
    /// back. The second pass runs only with 3 or more points and compares each point with the one
    /// two places later, wrapping to 0. On a match it deletes that later point and the one in
    /// between, so P, Q, P, R becomes P, R.
    /// </summary>
    private static void RemoveDuplicatePoints(ref Model.Polygon polygon)
    {
        for (int index = 1; index < polygon.Points.Count; index++)
        {
            if (Geo.CompareTwoPoints3D(polygon.Points[index] as Point, polygon.Points[index - 1] as Point))
            {
                polygon.Points.RemoveAt(index - 1);

                index = index - 1;
            }
        }

        if (polygon.Points.Count > 2)
        {
            for (int next = 1, current = 0; current < polygon.Points.Count; current++)
            {
                next++;
                if (next > polygon.Points.Count - 1)
                    next = 0;

                if (Geo.CompareTwoPoints3D(polygon.Points[current] as Point, polygon.Points[next] as Point))
                {
                    if (polygon.Points.Count > 1)
                    {
                        polygon.Points.RemoveAt(next);
                        if (current < polygon.Points.Count - 1)
                            polygon.Points.RemoveAt(current + 1);
                        else
                            polygon.Points.Remove(0);
                    }
                }
            }
        }
    }

    /// <summary>
    /// The first pass deletes a point when the next point equals it or lies within 0.25 of it. With
    /// more than 3 points left, a vertex is kept only when its angle is not within 1.5 degrees of
    /// 180 (straight) or 0 (folding back). The angle at the first vertex uses the last point, and
    /// the angle at the last vertex uses the first point. The polygon is replaced only in that
    /// case, and the new list can have fewer than 3 points.
    /// </summary>
    private static void RemoveCollinearPoints(ref Model.Polygon polygon)
    {
        Model.Polygon result = new Model.Polygon();

        for (int index = 1; index < polygon.Points.Count; index++)
        {
            if (Geo.CompareTwoPoints3D(polygon.Points[index] as Point, polygon.Points[index - 1] as Point) || (Compare.LE(Geometry3d.Distance.PointToPoint(polygon.Points[index] as Point, polygon.Points[index - 1] as Point), 0.25)))
            {
                polygon.Points.RemoveAt(index - 1); index--;
                continue;
            }
        }

        if (polygon.Points.Count > 3)
        {
            double angle = GetAngle(polygon.Points[(polygon.Points.Count - 1)] as Point, polygon.Points[0] as Point, polygon.Points[1] as Point);

            if (!IsNear(angle, 180.00, 1.50) && !IsNear(angle, 0.00, 1.50))
                result.Points.Add(polygon.Points[0] as Point);

            for (int index = 2; index < polygon.Points.Count; index++)
            {
                angle = GetAngle(polygon.Points[(index - 2)] as Point, polygon.Points[(index - 1)] as Point, polygon.Points[(index)] as Point);
                if (!IsNear(angle, 180.00, 1.50) && !IsNear(angle, 0.00, 1.50))
                    result.Points.Add(polygon.Points[(index - 1)] as Point);
            }

            angle = GetAngle(polygon.Points[(polygon.Points.Count - 2)] as Point, polygon.Points[(polygon.Points.Count - 1)] as Point, polygon.Points[0] as Point);
            if (!IsNear(angle, 180.00, 1.50) && !IsNear(angle, 0.00, 1.50))
                result.Points.Add(polygon.Points[(polygon.Points.Count - 1)] as Point);

            polygon = result;
        }
    }

    /// <summary>
    /// Orders by point count alone, smaller first; polygons with the same count compare equal.
    /// </summary>
    private static int ComparePointCount(Model.Polygon first, Model.Polygon second)
    {
        if (first.Points.Count == second.Points.Count)
            return 0;

        if (first.Points.Count > second.Points.Count)
            return 1;

        return -1;
    }

    /// <summary>
    /// Equal only with the same count and the same point at each index, so the same shape with
    /// another start point counts as different.
    /// </summary>
    private static bool PolygonsEqual(Model.Polygon first, Model.Polygon second)
    {
        if (Compare.NE(first.Points.Count, second.Points.Count))
            return false;

        for (int index = 0; index < first.Points.Count; index++)
        {
            if (Geo.CompareTwoPoints3D(first.Points[index] as Point, second.Points[index] as Point))
                continue;
            return false;
        }
        return true;
    }

    /// <summary>
    /// Converts the angle between the vectors from radians to degrees (0 to 180). If the normal of
    /// their cross product has positive X, it becomes 360 minus the angle, so 90 turns into 270.
    /// For vectors in the XZ plane the cross product has no X part and the angle is unchanged; 0
    /// and 180 map to themselves either way.
    /// </summary>
    private static double GetAngle(Geometry3d.Vector first, Geometry3d.Vector second)
    {
        double angle = AngleUtil.RadiansToDegrees(first.GetAngleBetween(second));

        Geometry3d.Vector normal = first.GetNormal().Cross(second.GetNormal()).GetNormal();

        if (Compare.GT(normal.X, 0))
        {
            angle = 360 - angle;
        }

        return angle;
    }

    /// <summary>
    /// Angle at vertex between the directions to first and to last; both vectors are normalized
    /// before they are compared.
    /// </summary>
    private static double GetAngle(Point first, Point vertex, Point last)
    {
        Geometry3d.Vector firstVector = new Geometry3d.Vector(first - vertex);
        Geometry3d.Vector lastVector = new Geometry3d.Vector(last - vertex);

        firstVector.Normalize();
        lastVector.Normalize();

        return GetAngle(firstVector, lastVector);
    }

    /// <summary>
    /// Inclusive band around the target: IsNear(179, 180, 1.5) and IsNear(181.5, 180, 1.5) are both
    /// true.
    /// </summary>
    private static bool IsNear(double value, double target, double tolerance)
    {
        return (Compare.LE(value, target + tolerance) && Compare.GE(value, target - tolerance));
    }

    /// <summary>
    /// True only if every point passes the 2D test; an empty point list gives true.
    /// </summary>
    private static bool IsInsidePolygon(Model.Polygon polygon, ArrayList points, bool onEdge)
    {
        for (int index = 0; index < points.Count; index++)
        {
            if (Geo.IsPointInsidePolygon2D(polygon, points[index] as Point, onEdge))
                continue;
            return false;
        }
        return true;
    }

    /// <summary>
    /// Returns the largest distance from the line's start to the first intersection point with any
    /// edge, including the closing edge; returns 0 when no edge is hit.
    /// </summary>
    private static double GetFarthestIntersection(Geometry3d.LineSegment line, Model.Polygon polygon)
    {
        List<Point> intersections = new List<Point>();
        Geometry3d.LineSegment edge = new Geometry3d.LineSegment();
        double result = 0;

        for (int index = 1; index <= polygon.Points.Count; index++)
        {
            if (index < polygon.Points.Count)
                edge = new Geometry3d.LineSegment(polygon.Points[index - 1] as Point, polygon.Points[index] as Point);
            else
                edge = new Geometry3d.LineSegment(polygon.Points[0] as Point, polygon.Points[(polygon.Points.Count - 1)] as Point);

            bool intersects = Intersect.IntersectLineSegmentToLineSegment3D(line, edge, ref intersections);

            if (intersects && intersections.Count > 0)
            {
                double distance = Geometry3d.Distance.PointToPoint(line.Point1, intersections[0]);

                if (Compare.GT(distance, result))
                {
                    result = distance;
                }
            }
        }
        return result;
    }

    /// <summary>
    /// Picks the vertex nearest the (MinX, MinY, MinZ) corner of the polygon's box; strict
    /// less-than keeps the earliest vertex on ties.
    /// </summary>
    private static Point FindClosestPointXZ(Model.Polygon polygon, ref int closestIndex)
    {
        BoundingBox bounds = GetBoundingBox(polygon.Points, false);

        Point corner = new Point(bounds.MinX, bounds.MinY, bounds.MinZ);

        Point closest = new Point(polygon.Points[0] as Point);

        double closestDistance = Distance.PointToPoint(corner, closest);

        closestIndex = 0;

        for (int index = 1; index < polygon.Points.Count; index++)
        {
            double distance = Distance.PointToPoint(corner, new Point(polygon.Points[index] as Point));

            if (Compare.LT((distance * 100), (closestDistance * 100)))
            {
                closest = polygon.Points[index] as Point;
                closestDistance = distance;
                closestIndex = index;
            }
        }
        return closest;
    }

    /// <summary>
    /// Rotates the point list so startIndex comes first. The order is then reversed, keeping the
    /// first point, unless the last point has a smaller X and a larger Z than the second. Example:
    /// start (0,0,0), second (100,0,0) and last (0,0,50) is kept as is. For empty input the polygon
    /// is replaced by a new empty one.
    /// </summary>
    private static void RotatePolygonStart(ref Model.Polygon polygon, int startIndex)
    {
        Model.Polygon result = new Model.Polygon();

        for (int index = startIndex; index < polygon.Points.Count; index++)
        {
            result.Points.Add(polygon.Points[index]);
        }

        for (int index = 0; index < startIndex; index++)
        {
            result.Points.Add(polygon.Points[index]);
        }

        if (result.Points.Count > 1)
        {
            Point second = result.Points[1] as Point;
            Point last = result.Points[(result.Points.Count - 1)] as Point;

            polygon = result;
            if (Compare.GE(last.X, second.X) || Compare.LE(last.Z, second.Z))
            {
                result = new Model.Polygon();
                result.Points.Add(polygon.Points[0]);
                for (int index = polygon.Points.Count - 1; index > 0; index--)
                {
                    result.Points.Add(polygon.Points[index]);
                }
            }
        }
        polygon = result;
    }

    /// <summary>
    /// Needs at least one point. Y is tracked only as a minimum; MaxX and MaxZ stay 0 unless
    /// withMaximum is true.
    /// </summary>
    private static BoundingBox GetBoundingBox(ArrayList points, bool withMaximum = false)
    {
        BoundingBox result = new BoundingBox();

        Point first = points[0] as Point;

        double minX = first.X;
        double minY = first.Y;
        double minZ = first.Z;

        double maxX = first.X;
        double maxZ = first.Z;

        for (int index = 1; index < points.Count; index++)
        {
            Point point = points[index] as Point;

            if (Compare.LT(point.X, minX))
            {
                minX = point.X;
            }

            if (Compare.LT(point.Y, minY))
            {
                minY = point.Y;
            }

            if (Compare.LT(point.Z, minZ))
            {
                minZ = point.Z;
            }

            if (withMaximum)
            {
                if (Compare.GT(point.X, maxX))
                {
                    maxX = point.X;
                }
                if (Compare.GT(point.Z, maxZ))
                {
                    maxZ = point.Z;
                }
            }
        }
        result.MinX = minX;
        result.MinY = minY;
        result.MinZ = minZ;
        if (withMaximum)
        {
            result.MaxX = maxX;
            result.MaxZ = maxZ;
        }

        return result;
    }

    /// <summary>
    /// Equal only when min and max X and Z all match; MinY plays no part.
    /// </summary>
    private static bool BoundsEqual(BoundingBox first, BoundingBox second)
    {
        if (Compare.EQ(first.MinX, second.MinX))
        {
            if (Compare.EQ(first.MinZ, second.MinZ))
            {
                if (Compare.EQ(first.MaxX, second.MaxX))
                    return (Compare.EQ(first.MaxZ, second.MaxZ));
            }
        }
        return false;
    }

    /// <summary>
    /// Applies NormalizePolygon to each polygon and stores the result back at the same index.
    /// </summary>
    public static void NormalizePolygons(ref List<Model.Polygon> polygons, bool roundX)
    {
        for (int index = 0; index < polygons.Count; index++)
        {
            Model.Polygon polygon = polygons[index];

            NormalizePolygon(ref polygon, roundX);

            polygons[index] = polygon;
        }
    }

    /// <summary>
    /// Sets Z to 0 on the existing segment points in place, so anything else holding those points
    /// sees the change.
    /// </summary>
    public static void FlattenSegments(ref List<List<Geometry3d.LineSegment>> segmentLists, bool roundX)
    {
        Geometry3d.LineSegment segment;

        for (int listIndex = 0; listIndex < segmentLists.Count; listIndex++)
        {
            List<Geometry3d.LineSegment> segments = segmentLists[listIndex];

            for (int index = 0; index < segments.Count; index++)
            {
                segment = segments[index];

                segment.Point1.Z = 0;
                segment.Point2.Z = 0;

                segments[index] = segment;
            }
            segmentLists[listIndex] = segments;
        }
    }

    /// <summary>
    /// Stores copies with Z = 0 and Y rounded to one decimal, and X too when roundX is set.
    /// Math.Round rounds halves to even by default, so 12.25 becomes 12.2 and 12.35 becomes 12.4.
    /// </summary>
    public static void NormalizePolygon(ref Model.Polygon polygon, bool roundX)
    {
        Point point;

        for (int index = 0; index < polygon.Points.Count; index++)
        {
            point = new Point(polygon.Points[index] as Point);

            point.Z = 0;

            if (roundX)
            {
                point.X = System.Math.Round(point.X, 1);
            }
            point.Y = System.Math.Round(point.Y, 1);

            polygon.Points[index] = point;
        }
    }

    /// <summary>
    /// Compares X, Y and Z with Compare.EQ; the Z check runs only when X and Y already match.
    /// </summary>
    public static bool VectorsEqual(Geometry3d.Vector first, Geometry3d.Vector second)
    {
        if (Compare.EQ(first.X, second.X))
        {
            if (Compare.EQ(first.Y, second.Y))
            {
                return Compare.EQ(first.Z, second.Z);
            }
        }
        return false;
    }

    /// <summary>
    /// Each coordinate may differ by at most 1, inclusive.
    /// </summary>
    public static bool PointsNearlyEqual(Point first, Point second)
    {
        return IsNear(first.X, second.X, 1) && IsNear(first.Y, second.Y, 1) && IsNear(first.Z, second.Z, 1);
    }

    /// <summary>
    /// Like FindClosestPointXZ, but the corner is (MinX, MinY) with Z taken from the first point,
    /// so Z differences from that point still count.
    /// </summary>
    public static Point FindClosestPoint(Model.Polygon polygon, ref int closestIndex)
    {
        BoundingBox bounds = GetBoundingBox(polygon.Points, false);

        Point corner = new Point(bounds.MinX, bounds.MinY);

        Point closest = new Point(polygon.Points[0] as Point);

        corner.Z = closest.Z;

        double closestDistance = Distance.PointToPoint(corner, closest);

        closestIndex = 0;

        for (int index = 1; index < polygon.Points.Count; index++)
        {
            double distance = Distance.PointToPoint(corner, new Point(polygon.Points[index] as Point));

            if (Compare.LT((distance * 100), (closestDistance * 100)))
            {
                closest = polygon.Points[index] as Point;
                closestDistance = distance;
                closestIndex = index;
            }
        }
        return closest;
    }

    /// <summary>
    /// Same rotation as RotatePolygonStart, but the reverse test uses Y instead of Z: the order is
    /// kept only when the last point has a smaller X and a larger Y than the second.
    /// </summary>
    public static void RotatePolygonStartByY(ref Model.Polygon polygon, int startIndex)
    {
        Model.Polygon result = new Model.Polygon();

        for (int index = startIndex; index < polygon.Points.Count; index++)
        {
            result.Points.Add(polygon.Points[index]);
        }

        for (int index = 0; index < startIndex; index++)
        {
            result.Points.Add(polygon.Points[index]);
        }

        if (result.Points.Count > 1)
        {
            Point second = result.Points[1] as Point;
            Point last = result.Points[(result.Points.Count - 1)] as Point;

            polygon = result;
            if (Compare.GE(last.X, second.X) || Compare.LE(last.Y, second.Y))
            {
                result = new Model.Polygon();
                result.Points.Add(polygon.Points[0]);
                for (int index = polygon.Points.Count - 1; index > 0; index--)
                {
                    result.Points.Add(polygon.Points[index]);
                }
            }
        }
        polygon = result;
    }

    /// <summary>
    /// Items that are not Geometry3d points are added as null.
    /// </summary>
    public static Drawing.PointList ToDrawingPointList(ArrayList points)
    {
        Drawing.PointList result = new Drawing.PointList();

        for (int index = 0; index < points.Count; index++)
        {
            result.Add(points[index] as Geometry3d.Point);
        }
        return result;
    }

    /// <summary>
    /// A given attributes file sets every attribute; without one, fixed line and hatch values and a
    /// hatch name read from the string resources are used. The polygon is inserted into the view at
    /// the end.
    /// </summary>
    public static void InsertHatchedPolygon(Drawing.View view, Drawing.PointList points, String attributesFile)
    {
        Drawing.Polygon polygon = new Drawing.Polygon(view, points);

        if (attributesFile != null)
        {
            polygon.Attributes.LoadAttributes(attributesFile);
        }
        else
        {
            polygon.Attributes.Line.Color = (Drawing.DrawingColors)165;
            polygon.Attributes.Line.Type = Drawing.LineTypes.SolidLine;
            polygon.Attributes.Hatch.Angle = 0;
            polygon.Attributes.Hatch.Name = StringResources.GetResourceString(31157);
            polygon.Attributes.Hatch.Color = (Drawing.DrawingHatchColors)159;
            polygon.Attributes.Hatch.ScaleX = 1;
            polygon.Attributes.Hatch.ScaleY = 1;
        }
        polygon.Insert();
    }

    /// <summary>
    /// Draws each edge in turn and then the closing edge from the last point back to the first; a
    /// null polygon or one with fewer than 2 points draws nothing.
    /// </summary>
    public static void DrawPolygonOutline(Model.Polygon polygon, Model.UI.Color color = null)
    {
        if (polygon == null)
            return;

        if (polygon.Points.Count < 2)
            return;

        Point previous = polygon.Points[0] as Point;
        Point start = null;
        Point end = null;

        for (int index = 1; index < polygon.Points.Count; index++)
        {
            if (previous != null)
            {
                start = previous;
                end = polygon.Points[index] as Point;
                DrawSegment(new Geometry3d.LineSegment(start, end), color);
                previous = end;
            }
        }

        start = end;
        end = polygon.Points[0] as Point;
        DrawSegment(new Geometry3d.LineSegment(start, end), color);
    }

    /// <summary>
    /// Without a color, the fixed color below is used; each call creates its own drawer.
    /// </summary>
    private static void DrawSegment(Geometry3d.LineSegment segment, Model.UI.Color color = null)
    {
        if (segment == null)
            return;

        if (color == null)
            color = new Model.UI.Color(1, 0.5, 0);

        Model.UI.GraphicsDrawer drawer = new Model.UI.GraphicsDrawer();
        drawer.DrawLineSegment(segment, color);
    }

    /// <summary>
    /// Box returned by GetBoundingBox; it has no MaxY, so it describes the X and Z extent plus the
    /// lowest Y.
    /// </summary>
    public struct BoundingBox
    {
        public double MinX;
        public double MinY;
        public double MinZ;
        public double MaxX;
        public double MaxZ;
    }
}
