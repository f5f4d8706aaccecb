using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using Tekla.Structures.Model;
using Tekla.Structures.Solid;
using Tekla.Structures.Geometry3d;
using Point = Tekla.Structures.Geometry3d.Point;
using Polygon = Tekla.Structures.Model.Polygon;
using Boolean = System.Boolean;
using pelnovel;

// The helpers the two other pieces call (their bodies were not in the repo). Flag alongY: beams along Y (true) or X
// (false). All geometry is in the slab's local plane, where the slab lies in XY.
internal partial class ContourPlateBuilder
    {
    /// <summary>The spec table for ReportContext (material, thickness, a, b, c, d). The plugin that fills it is not
    /// in the repo, so it is empty and the entered spec is used.</summary>
    private DataTable CreateSpecTable()
        {
        DataTable table = new DataTable();
        table.Columns.Add("material", typeof(String));
        table.Columns.Add("thickness", typeof(Double));
        table.Columns.Add("a", typeof(Double));
        table.Columns.Add("b", typeof(Double));
        table.Columns.Add("c", typeof(Double));
        table.Columns.Add("d", typeof(Double));
        return table;
        }

    /// <summary>The part's outline: the loop of its face-th face square to Z, counted from the slab's side (the slab's
    /// faces from the highest Z, a beam's from the lowest). Null when it has none.</summary>
    private Polygon GetFacePolygon(Part part, Int32 face, Boolean isBase)
        {
        List<Face> faces = new List<Face>();
        FaceEnumerator enumerator = part.GetSolid().GetFaceEnumerator();
        while (enumerator.MoveNext())
            {
            Vector normal = enumerator.Current.Normal;
            if (Compare.ZR(normal.X) && Compare.ZR(normal.Y) && Compare.NZ(normal.Z))
                {
                faces.Add(enumerator.Current);
                }
            }
        if (faces.Count < face) return null;
        faces = faces.OrderBy(f => FaceZ(f) * (isBase ? -1 : 1)).ToList();
        LoopEnumerator loops = faces[face - 1].GetLoopEnumerator();
        if (!loops.MoveNext()) return null;
        Polygon polygon = new Polygon();
        VertexEnumerator vertices = loops.Current.GetVertexEnumerator();
        while (vertices.MoveNext())
            {
            polygon.Points.Add(vertices.Current);
            }
        return polygon.Points.Count > 2 ? polygon : null;
        }

    private static Double FaceZ(Face face)
        {
        LoopEnumerator loops = face.GetLoopEnumerator();
        loops.MoveNext();
        VertexEnumerator vertices = loops.Current.GetVertexEnumerator();
        vertices.MoveNext();
        return vertices.Current.Z;
        }

    /// <summary>bottomLines: the slab outline's edges running along X.</summary>
    private void FillBottomLines()
        {
        bottomLines = new List<Line>();
        foreach (LineSegment edge in SlabEdges())
            {
            Vector v = edge.GetDirectionVector();
            if (Compare.GE(Math.Abs(v.X), Math.Abs(v.Y))) bottomLines.Add(new Line(edge));
            }
        }

    /// <summary>topLines: the slab outline's edges running along Y.</summary>
    private void FillTopLines()
        {
        topLines = new List<Line>();
        foreach (LineSegment edge in SlabEdges())
            {
            Vector v = edge.GetDirectionVector();
            if (Compare.LT(Math.Abs(v.X), Math.Abs(v.Y))) topLines.Add(new Line(edge));
            }
        }

    private List<LineSegment> SlabEdges()
        {
        List<LineSegment> edges = new List<LineSegment>();
        for (Int32 i = 0; cutPolygon != null && i < cutPolygon.Points.Count; i++)
            {
            edges.Add(new LineSegment(cutPolygon.Points[i] as Point, cutPolygon.Points[(i + 1) % cutPolygon.Points.Count] as Point));
            }
        return edges;
        }

    /// <summary>A class in list 1 is dropped from lists 2 and 3, a class in list 2 from list 3.</summary>
    private void RemoveRepeatedClasses(ArrayList classList1, ref ArrayList classList2, ref ArrayList classList3)
        {
        foreach (String name in classList1)
            {
            classList2.Remove(name);
            classList3.Remove(name);
            }
        foreach (String name in classList2)
            {
            classList3.Remove(name);
            }
        }

    /// <summary>The number of the list holding the class (1 to 3), 0 when none does.</summary>
    private Int32 GetClassListNumber(String partClass, ArrayList classList1, ArrayList classList2, ArrayList classList3)
        {
        if (classList1.Contains(partClass)) return 1;
        if (classList2.Contains(partClass)) return 2;
        if (classList3.Contains(partClass)) return 3;
        return 0;
        }

    /// <summary>The class list's settings: its lock type is the list number; the context holds no per-class length
    /// or values, so they are 0 (the gap to the slab is then used).</summary>
    private Int32 GetClassSettings(Int32 listNumber, out Double length, out Double secondValue, out Double thirdValue)
        {
        length = 0;
        secondValue = 0;
        thirdValue = 0;
        return listNumber;
        }

    /// <summary>True when an edge of the beam outline runs inside the slab outline; the outline goes to polygons.</summary>
    private Boolean CrossesSlab(ref Polygon polygon, ref List<Polygon> polygons)
        {
        for (Int32 i = 0; i < polygon.Points.Count; i++)
            {
            LineSegment edge = new LineSegment(polygon.Points[i] as Point, polygon.Points[(i + 1) % polygon.Points.Count] as Point);
            if (Geo.CutLineByPolygon2D(edge, cutPolygon, true, false).Count > 0)
                {
                polygons.Add(polygon);
                return true;
                }
            }
        return false;
        }

    /// <summary>The index of a candidate with the same outline (a beam lying twice), -1 when there is none.</summary>
    private Int32 FindSameCandidate(ref CutCandidate2 candidate)
        {
        for (Int32 i = 0; i < cutCandidates.Count; i++)
            {
            Polygon known = cutCandidates[i].outline;
            if (known.Points.Count != candidate.outline.Points.Count) continue;
            Boolean same = true;
            for (Int32 j = 0; j < known.Points.Count && same; j++)
                {
                same = Geo.CompareTwoPoints2D(known.Points[j] as Point, candidate.outline.Points[j] as Point);
                }
            if (same) return i;
            }
        return -1;
        }

    /// <summary>The pieces inside the slab of the outline's edges running along Y (alongY) or X.</summary>
    private List<LineSegment> get_line_segments_from_polygon(Polygon polygon, Boolean alongY)
        {
        List<LineSegment> segments = new List<LineSegment>();
        for (Int32 i = 0; i < polygon.Points.Count; i++)
            {
            LineSegment edge = new LineSegment(polygon.Points[i] as Point, polygon.Points[(i + 1) % polygon.Points.Count] as Point);
            Vector v = edge.GetDirectionVector();
            if (Compare.GT(Math.Abs(v.Y), Math.Abs(v.X)) == alongY)
                {
                segments.AddRange(Geo.CutLineByPolygon2D(edge, cutPolygon, true, true));
                }
            }
        return segments;
        }

    /// <summary>The longest of the segments.</summary>
    private LineSegment get_longest_line_segment(List<LineSegment> segments, LineSegment edge, Boolean alongY)
        {
        LineSegment longest = null;
        foreach (LineSegment segment in segments)
            {
            if (longest == null || Compare.GT(segment.Length(), longest.Length())) longest = segment;
            }
        return longest;
        }

    /// <summary>p1 and p2 become the two outermost ends of the pieces, p1 the lower along the pieces' main axis.</summary>
    private void check_order_of_point_in_list_segment(List<LineSegment> pieces, ref Point p1, ref Point p2)
        {
        Boolean alongX = Compare.GE(Math.Abs(p2.X - p1.X), Math.Abs(p2.Y - p1.Y));
        List<Point> ends = new List<Point>();
        foreach (LineSegment piece in pieces)
            {
            ends.Add(piece.Point1);
            ends.Add(piece.Point2);
            }
        ends = ends.OrderBy(p => alongX ? p.X : p.Y).ToList();
        p1 = ends[0];
        p2 = ends[ends.Count - 1];
        }

    /// <summary>True when the segment lies on an edge of the slab outline that has a parallel opposite edge; that
    /// nearest opposite edge is given out.</summary>
    private Boolean is_rectangle(LineSegment segment, out LineSegment opositeSegment)
        {
        opositeSegment = null;
        List<LineSegment> edges = SlabEdges();
        LineSegment onEdge = edges.FirstOrDefault(e => Geo.IsPointInLineSegment2D(e.Point1, e.Point2, segment.Point1)
            && Geo.IsPointInLineSegment2D(e.Point1, e.Point2, segment.Point2));
        if (onEdge == null) return false;
        Double nearest = Double.MaxValue;
        foreach (LineSegment edge in edges)
            {
            Vector a = onEdge.GetDirectionVector();
            Vector b = edge.GetDirectionVector();
            Double distance = Distance.PointToLine(edge.Point1, new Line(onEdge));
            if (Compare.EQ(Math.Abs(a.Dot(b)), 1) && Compare.NZ(distance) && distance < nearest)
                {
                nearest = distance;
                opositeSegment = edge;
                }
            }
        return opositeSegment != null;
        }

    /// <summary>Drops the cuts lying on the main segment's line.</summary>
    private void complete_cut_candidates(ref List<CutCandidate> cuts, ref LineSegment mainSegment, ref LineSegment mainSource)
        {
        if (mainSegment == null) return;
        Line main = new Line(mainSegment);
        cuts.RemoveAll(c => Compare.ZR(Distance.PointToLine(c.l1.Origin, main))
            && Compare.ZR(Distance.PointToLine(new Point(c.l1.Origin + (Point)c.l1.Direction), main)));
        }

    /// <summary>Orders the cuts by their distance from the origin across the beam (X for beams along Y, else Y).</summary>
    private void check_order_TW_lis_for_distance_to_origin(ref List<CutCandidate> cuts, ref LineSegment mainSegment, ref LineSegment mainSource, Boolean alongY)
        {
        cuts = cuts.OrderBy(c => alongY ? c.l1.Origin.X : c.l1.Origin.Y).ToList();
        }

    /// <summary>True when the segment lies on the lower side of the outline's middle (lower X for alongY, else lower Y).</summary>
    private Boolean is_left_right(LineSegment segment, ArrayList points, Boolean alongY)
        {
        Double middle = 0;
        foreach (Point p in points)
            {
            middle += alongY ? p.X : p.Y;
            }
        middle /= points.Count;
        Double at = alongY ? (segment.Point1.X + segment.Point2.X) / 2 : (segment.Point1.Y + segment.Point2.Y) / 2;
        return Compare.LT(at, middle);
        }

    /// <summary>The index of the line nearest to the main line but not on it (secondIndex when none is).</summary>
    private Int32 get_index_from_list_lines(List<Line> lines, Boolean alongY, Int32 secondIndex, Line mainLine)
        {
        Int32 found = -1;
        Double nearest = Double.MaxValue;
        for (Int32 i = 0; i < lines.Count; i++)
            {
            Double distance = Distance.PointToLine(getTSGPoint(lines[i]), mainLine);
            if (Compare.NZ(distance) && distance < nearest)
                {
                nearest = distance;
                found = i;
                }
            }
        if (found < 0) found = secondIndex < 0 ? 0 : secondIndex;
        return found;
        }

    /// <summary>The middle of the line's defining segment.</summary>
    private Point getTSGPoint(Line line)
        {
        return new Point(line.Origin + (Point)(line.Direction * 0.5));
        }

    /// <summary>The distance to the nearest slab edge line parallel to the line (edges along Y for alongY, else along
    /// X) that it does not lie on; that edge goes to referenceLine.</summary>
    private Double get_distance_from_collections_lines(Line line, Boolean alongY, Boolean secondSide, ref Line referenceLine)
        {
        Double nearest = 0;
        foreach (Line edge in alongY ? topLines : bottomLines)
            {
            Double distance = Distance.PointToLine(getTSGPoint(line), edge);
            if (Compare.NZ(distance) && (referenceLine == null || distance < nearest))
                {
                nearest = distance;
                referenceLine = edge;
                }
            }
        return nearest;
        }

    /// <summary>The segment moved twice the offset (to the far side) when it then lies on the reference line, else null.</summary>
    private LineSegment get_offset_sec(LineSegment segment, Vector offset, Line referenceLine)
        {
        LineSegment moved = new LineSegment(new Point(segment.Point1 + (Point)(offset * 2)), new Point(segment.Point2 + (Point)(offset * 2)));
        if (Compare.ZR(Distance.PointToLine(moved.Point1, referenceLine)) && Compare.ZR(Distance.PointToLine(moved.Point2, referenceLine)))
            {
            return moved;
            }
        return null;
        }

    /// <summary>The bearing lines between two edges: each piece of the first inside the slab, from its lower end,
    /// with the second edge across (the secondSide record tells which side the strip was built from).</summary>
    private List<CutSegment> create_cast_units_between_sections(LineSegment first, LineSegment second, Vector offset, Double distance, Boolean alongY, Boolean secondSide, CutCandidate2 candidate, Vector normal)
        {
        List<CutSegment> result = new List<CutSegment>();
        if (first == null || second == null || Compare.ZR(distance) || Compare.ZR(offset.GetLength())) return result;
        foreach (LineSegment piece in Geo.CutLineByPolygon2D(first, cutPolygon, true, true))
            {
            Point start = piece.Point1;
            Point end = piece.Point2;
            check_order_of_point_in_list_segment(new List<LineSegment> { piece }, ref start, ref end);
            result.Add(new CutSegment
                {
                edge = new LineSegment(start, end),
                opposite = second,
                offset = offset,
                width = distance,
                alongY = alongY,
                secondSide = secondSide,
                candidate = candidate,
                normal = normal
                });
            }
        return result;
        }

    /// <summary>As create_cast_units_between_sections, built from the first edge's side.</summary>
    private List<CutSegment> create_cast_units_base_on_position(LineSegment first, LineSegment second, Vector offset, Double distance, Boolean alongY, CutCandidate2 candidate, Vector normal)
        {
        return create_cast_units_between_sections(first, second, offset, distance, alongY, false, candidate, normal);
        }

    /// <summary>
    /// Places the bearing plates: along each bearing line, plates of length b from distance a after its start up to
    /// distance c before its end (c unset: a), b + d apart, as thick as the beam's setting (thickness). The plates get the
    /// slab's material, class, finish, cast-unit type and assembly numbering, the name BEARING BLOCK, part prefix PL
    /// and the slab's user property 31725 as text.
    /// </summary>
    private void CreateBearingPlates(CutPlaneSpec cutSpec, CutPlaneSpec inputSpec, Int32 planeFace)
        {
        String text = "";
        basePart.GetUserProperty(ResourceStringLoader.GetString(31725), ref text);
        sectionInfo = new PlateSettings
            {
            startNumPartPrefix = PlateTypeCode,
            startNumPart = 1,
            startNumAssPrefix = basePart.AssemblyNumber.Prefix,
            startNumAss = basePart.AssemblyNumber.StartNumber,
            material = basePart.Material.MaterialString,
            name = BearingBlockName,
            plateClass = basePart.Class,
            finishPlate = basePart.Finish,
            cast_unit = basePart.CastUnitType,
            text = text
            };
        Double startDistance = cutSpec.a;
        Double endDistance = Compare.EQ(cutSpec.c, Constants.DEF) ? cutSpec.a : cutSpec.c;
        Double step = cutSpec.b + (Compare.EQ(cutSpec.d, Constants.DEF) ? 0 : cutSpec.d);
        if (Compare.LE(cutSpec.b, 0) || Compare.LE(step, 0)) return;
        foreach (CutSegment segment in cutResults)
            {
            Vector along = segment.edge.GetDirectionVector();
            Vector across = new Vector(segment.offset);
            across.Normalize();
            Double length = segment.edge.Length();
            for (Double at = startDistance; Compare.LE(at + cutSpec.b, length - endDistance); at += step)
                {
                CreateContourPlate(new Point(segment.edge.Point1 + (Point)(along * at)), along, segment.edge, segment.opposite, across,
                    cutSpec.b, segment.candidate.thickness, segment.candidate.lockType, segment.candidate.thirdValue);
                }
            }
        }

    /// <summary>
    /// Meets the probe lines from p1 and p3 with the opposite edge's line (s_p, s_p_third). p3 past the end of the low
    /// edge is pulled back to it. False when a probe runs parallel to the opposite edge or meets it in p1 (no width).
    /// </summary>
    private Boolean cp_cut(LineSegment probe1, LineSegment probe3, LineSegment opposite, LineSegment lowEdge, ref Point s_p, ref Point s_p_third, ref Point p3)
        {
        Vector along = lowEdge.GetDirectionVector();
        if (Compare.GT(Vector.Dot(new Vector(p3 - lowEdge.Point1), along), lowEdge.Length()))
            {
            Vector probe = new Vector(probe3.Point2 - probe3.Point1);
            p3 = new Point(lowEdge.Point2);
            probe3 = new LineSegment(p3, new Point(p3 + (Point)probe));
            }
        LineSegment first = Intersection.LineToLine(new Line(probe1), new Line(opposite));
        LineSegment third = Intersection.LineToLine(new Line(probe3), new Line(opposite));
        if (first == null || third == null) return false;
        s_p = first.Point2;
        s_p_third = third.Point2;
        return !Geo.CompareTwoPoints2D(probe1.Point1, s_p);
        }

    /// <summary>The point on the slab's face towards the beams (the highest Z of the slab in its plane).</summary>
    private Point adjust_point(Point point)
        {
        return new Point(point.X, point.Y, bottomPoint.Z);
        }
    }
