using System;
using System.Collections;
using System.Collections.Generic;
using Tekla.Structures;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Plugins;

namespace CS_Part_to_part_fitting
{
    /// <summary>
    /// The class is registered under one name for both the plugin and its dialog. It takes one
    /// secondary part, uses the collision plane as its position type and uses basic auto-direction.
    /// </summary>
    [Plugin("CS_Part_to_part_fitting_Net_j003")]
    [PluginUserInterface("CS_Part_to_part_fitting_Net_j003")]
    [SecondaryType(ConnectionBase.SecondaryType.SECONDARYTYPE_ONE)]
    [PositionType(PositionTypeEnum.COLLISION_PLANE)]
    [AutoDirectionType(AutoDirectionTypeEnum.AUTODIR_BASIC)]

    public class CS_Part_to_part_fitting_Net_j003Plugin : ConnectionBase
    {
        /// <summary>
        /// Holds the settings and the two parts. Every routine reads Type, Variant, Gap and the cut
        /// types from here, and RunPermitted fills MainPart and SecondaryPart before any geometry
        /// runs.
        /// </summary>
        private FittingData fittingData;
        /// <summary>
        /// Working frame created in CreateConnection with X along the main axis.
        /// intersect_LineSegment_Edge registers parts and points with it, so it must exist before
        /// any mode runs, and it stays open until the mode and UpdateAssembly have finished.
        /// </summary>
        private pelnovel.SetPlane ptPlane;
        /// <summary>
        /// Horizontal direction set by EdgeCut when turn is true, or by CutWithDirection when it is
        /// still null. It is never reset, so a later intersect_LineSegment_Edge, CutWithShift or
        /// CutWithDirection in the same run reads whatever the earlier step left.
        /// </summary>
        private Vector task_direction;
        /// <summary>
        /// Ends of the main axis segment, set in CreateConnection so that Start is the end nearer
        /// the frame origin. EdgeCut and CutAlongPlanes measure a hit point's distance to both ends
        /// to choose between a plain CutPlane and ApplyCut.
        /// </summary>
        private Point mainStart;
        private Point mainEnd;
        /// <summary>
        /// The same pair of ends for the secondary axis, read when the part being cut is not the
        /// main part.
        /// </summary>
        private Point secondStart;
        private Point secondEnd;

        // Default constructor with StructuresData parameter is required for PluginUserInterfaceAttribute.
        public CS_Part_to_part_fitting_Net_j003Plugin(StructuresData data)
        {
            // FittingData receives this plugin and the dialog data here. The parts themselves are
            // filled in later, in RunPermitted.
            fittingData = new FittingData(this, data);
        }

        public override bool Run()
        {
            try
            {
                // Permission is requested anew on each run, after the shared instance has been
                // given its program name and version strings.
                pelnovel.Security security = pelnovel.Security.GetInstance();
                security.SecretProgramNameString = "CS_Part_to_part_fitting_Net_j003";
                security.SecretVersionNumberString = "user@licensing.example";
                bool permission = security.ObtainPermission();
                if (!permission)
                {
                    // If permission is refused, the model is left unchanged and the run still
                    // reports success.
                    return true;
                }

                RunPermitted();
            }
            catch (System.Exception ex)
            {
                ex.ToString();
            }
            // Run reports true on every path, including refused permission and caught exceptions.
            return true;
        }

        /// <summary>
        /// The work Run does on permission; its exceptions are swallowed by Run.
        /// </summary>
        void RunPermitted()
        {
            // Only the first entry of Secondaries is read. Both parts must be beams for the
            // as-casts to return objects.
            fittingData.MainPart = fittingData.Model.SelectModelObject(this.Primary) as Beam;
            fittingData.MainPart.Name = "main beam";
            fittingData.SecondaryPart = fittingData.Model.SelectModelObject((Identifier)this.Secondaries[0]) as Beam;
            fittingData.SecondaryPart.Name = "second beam";

            // Geometry is built only when fittingData.IsValid holds; otherwise the run ends with
            // nothing inserted.
            if (fittingData.IsValid)
            {
                this.CreateConnection();
            }
        }

        /// <summary>
        /// Registers p1 and each point with a new SetPlane and makes a copy of each point. It then
        /// opens a frame at pts[0] with X toward pts[1], taking pts[2] as the Y vector, so pts
        /// needs at least three entries. The originals move half the distance one way in Z and the
        /// copies half the other way, and the copies are returned while pts is changed in place.
        /// For example, with distance 20 and p1 below pts[0], the originals rise 10 and the copies
        /// drop 10.
        /// </summary>
        Point[] Reposition(Point p1, Point[] pts, double distance)
        {
            pelnovel.SetPlane setplane = new pelnovel.SetPlane(fittingData.Model);
            setplane.AddPoints(new Point[] { p1 });
            Point[] points = new Point[pts.Length];

            for (int i = 0; i < pts.Length; ++i) {
                setplane.AddPoints(new Point[] { pts[i] });
                points[i] = new Point(pts[i]);
                setplane.AddPoints(new Point[] { points[i] });
            }

            setplane.Begin(pts[0], new Vector(pts[1] - pts[0]), new Vector(pts[2]));

            distance = (p1.Z < pts[0].Z) ? distance / 2 : -1 * distance / 2;

            for (int i = 0; i < pts.Length; ++i) {
                pts[i].Z += distance;
                points[i].Z += -1 * distance;
            }
            setplane.End();
            return points;
        }

        /// <summary>
        /// Same as nls with the position flag dropped. The returned segment lies on beam2's axis,
        /// not on beam1's.
        /// </summary>
        LineSegment nearestEdge(Beam beam1, Beam beam2)
        {
            return nls(beam1, beam2, out _);
        }

        /// <summary>
        /// Finds where beam1's axis passes beam2's axis and returns a segment on beam2's axis, plus
        /// a flag for where that crossing sits. If the two end distances differ by at most gap, the
        /// crossing counts as mid-span: flag becomes 1 or 2 and the segment is the whole axis,
        /// starting at the farther end. Otherwise flag stays 0 and the segment runs from the
        /// farther end for that end's distance to the crossing. Parallel axes give the whole axis
        /// with flag 0, and a caught exception gives null.
        /// </summary>
        LineSegment nls(Beam beam1, Beam beam2, out int flag)
        {
            LineSegment ls = null;

            flag = 0;
            try
            {
                bool buff = false;
                // Passing false requests the centre line without cuts and fittings. line1 is
                // unbounded, so the crossing may lie beyond beam1's ends.
                Line line1 = new Line(beam1.GetCenterLine(buff)[0] as Point, beam1.GetCenterLine(buff)[1] as Point);
                Point[] points = new Point[2];
                points[0] = new Point(beam2.GetCenterLine(buff)[0] as Point);
                points[1] = new Point(beam2.GetCenterLine(buff)[1] as Point);
                // This is the shortest segment between the two infinite axis lines, and it is null
                // when they are parallel. Its Point1 is used as the crossing point below.
                LineSegment find_intersection = Intersection.LineToLine(line1, new Line(points[0], points[1]));
                if (find_intersection != null)
                {
                    double dist_0 = Distance.PointToPoint(points[0], find_intersection.Point1);
                    double dist_1 = Distance.PointToPoint(points[1], find_intersection.Point1);

                    Vector upcoming_vector = new Vector(points[1] - points[0]);
                    upcoming_vector.Normalize();

                    // gap is 2/26.66 of the summed end distances, about 7.5%. For ends 1000 and
                    // 1100 from the crossing, gap ≈ 157.5; 1100 lies inside 1000 ± 157.5, so the
                    // else branch sets flag 2. For ends 3000 and 200, gap ≈ 240; 200 is far
                    // outside that band, so flag stays 0.
                    double gap = (dist_0 + dist_1) / 26.66 * 2;

                    if (dist_0 >= dist_1)
                    {
                        // Starts at points[0], the farther end or an equal one, and runs dist_0
                        // toward points[1]. When the crossing lies on beam2's axis, the segment
                        // ends exactly at it.
                        ls = new LineSegment(points[0], points[0] + dist_0 * upcoming_vector);
                        if (pelnovel.Compare.GE(dist_1, dist_0 - gap) && pelnovel.Compare.LE(dist_1, dist_0 + gap))
                        {
                            flag = 1;
                            ls = new LineSegment(points[0], points[1]);
                        }
                    }
                    else
                    {
                        // Mirror case: starts at the farther end, points[1], and runs dist_1 back
                        // toward points[0].
                        ls = new LineSegment(points[1], points[1] - dist_1 * upcoming_vector);

                        if (pelnovel.Compare.GE(dist_1, dist_0 - gap) && pelnovel.Compare.LE(dist_1, dist_0 + gap))
                        {
                            flag = 2;
                            ls = new LineSegment(points[1], points[0]);
                        }
                    }
                }
                else
                {
                    ls = new LineSegment(points[0], points[1]);
                }
            }
            catch (System.Exception Exception_obj)
            {
                Exception_obj.ToString();
            }
            return ls;
        }

        /// <summary>
        /// Works in be2's local frame and takes the two long bounding-box edges on its max-Y side,
        /// one at min Z and one at max Z. One becomes the face edge, and the other edge's start
        /// becomes a third point. With turn, the edge nearer p1 wins and all three points then move
        /// by offset in Z toward p1's side of Z=0. Without turn, the farther edge wins. Ties go to
        /// the lower edge in both cases.
        /// </summary>
        Tuple<LineSegment, Point> intersect_Box_Edge(Point p1, Beam be2, bool turn = true, double offset = 0)
        {
            pelnovel.SetPlane s = new pelnovel.SetPlane(fittingData.Model);
            LineSegment beam_edge = null;
            Point pointa = null;

            try
            {
                s.AddModelObjects(new ModelObject[] { be2 });
                s.AddPoints(new Point[] { p1 });
                s.Begin(be2.GetCoordinateSystem());
                Solid solid = be2.GetSolid();

                // The solid bounds are read after Begin, so the edges are built from the box in
                // be2's frame.
                Point[] lower = new Point[] { new Point(solid.MinimumPoint.X, solid.MaximumPoint.Y, solid.MinimumPoint.Z), new Point(solid.MaximumPoint.X, solid.MaximumPoint.Y, solid.MinimumPoint.Z) };
                s.AddPoints(lower);
                Point[] upper = new Point[] { new Point(solid.MinimumPoint.X, solid.MaximumPoint.Y, solid.MaximumPoint.Z), new Point(solid.MaximumPoint.X, solid.MaximumPoint.Y, solid.MaximumPoint.Z) };
                s.AddPoints(upper);

                double dist_lower = Distance.PointToLine(p1, new Line(lower[0], lower[1]));
                double dist_upper = Distance.PointToLine(p1, new Line(upper[0], upper[1]));

                // && binds tighter than ||, so this reads as (turn and lower is nearer) or (not
                // turn and lower is farther).
                if (turn && dist_lower <= dist_upper || !turn && dist_lower >= dist_upper)
                {
                    beam_edge = new LineSegment(lower[0], lower[1]);
                    pointa = upper[0];
                }
                else
                {
                    beam_edge = new LineSegment(upper[0], upper[1]);
                    pointa = lower[0];
                }

                if (turn)
                {
                    if (pelnovel.Compare.LT(p1.Z, 0))
                    {
                        // For example, offset 15 with p1 at local Z -300 becomes -15, so the edge
                        // moves down toward p1.
                        offset *= -1;
                    }
                    beam_edge.Point1.Z += offset;
                    beam_edge.Point2.Z += offset;
                    pointa.Z += offset;
                }
                s.End();
            }
            catch (System.Exception Exception_obj)
            {
                Exception_obj.ToString();
            }
            return new Tuple<LineSegment, Point>(beam_edge, pointa);
        }

        /// <summary>
        /// Picks one of be2's four long box edges from GetLines as a face edge and returns it with
        /// a point 100 above its start. With turn, the edge nearest p1 is taken; if a higher edge
        /// ties with it, that one is used instead, reversed to run toward -X. Without turn, the
        /// farthest edge is taken; if a lower edge ties with it, that one is used, run toward +X. A
        /// non-zero offset then moves all three points. Because p1 and be2 go into the shared
        /// ptPlane, CreateConnection must have opened it first.
        /// </summary>
        Tuple<LineSegment, Point> intersect_LineSegment_Edge(Point p1, Beam be2, bool turn = true, double offset = 0)
        {
            LineSegment ls = null;
            Point pointa = null;
            List<LineSegment> lines = new List<LineSegment>();

            try
            {
                ptPlane.AddModelObjects(new ModelObject[] { be2 });
                ptPlane.AddPoints(new Point[] { p1 });
                lines = GetLines(be2);

                double[] distances = new double[lines.Count];

                foreach (LineSegment finalpoints in lines)
                {
                    // Each value is the distance from p1 to the edge's infinite line, not to the
                    // segment.
                    distances[lines.IndexOf(finalpoints)] = Distance.PointToLine(p1, new Line(finalpoints.Point1, finalpoints.Point2));
                }

                int min = 0;
                int max = 0;
                int d = -1;
                int g = -1;

                // min and max start at index 0. d and g end up as the last index whose distance
                // equals the running minimum or maximum when visited, including the index that has
                // just become min or max, so d differs from min only when a later edge ties it.
                // Example: distances 50, 80, 50 and 120 give min 0, d 2, max 3 and g 3.
                for (int i = 1; i < lines.Count; i++)
                {
                    if (pelnovel.Compare.LT(distances[i], distances[min])) min = i;
                    if (pelnovel.Compare.EQ(distances[i], distances[min])) d = i;
                    if (pelnovel.Compare.GT(distances[i], distances[max])) max = i;
                    if (pelnovel.Compare.EQ(distances[i], distances[max])) g = i;
                }

                if (turn)
                {
                    // A tie between two nearest edges is settled by height. Z is compared at each
                    // edge's Point1 in the current frame.
                    if (d != -1 && min != d && pelnovel.Compare.LT(lines[min].Point1.Z, lines[d].Point1.Z))
                    {
                        min = d;
                        if (pelnovel.Compare.LT(lines[min].Point1.X, lines[min].Point2.X))
                        {
                            lines[min] = new LineSegment(lines[min].Point2, lines[min].Point1);
                        }
                    }
                    ls = lines[min];

                }
                else
                {
                    if (g != -1 && max != g && pelnovel.Compare.GT(lines[max].Point1.Z, lines[g].Point1.Z))
                    {
                        max = g;
                        if (pelnovel.Compare.GT(lines[max].Point1.X, lines[max].Point2.X))
                        {
                            lines[max] = new LineSegment(lines[max].Point2, lines[max].Point1);
                        }
                    }
                    ls = lines[max];
                }

                // pointa lies 100 above the chosen edge's start, so callers can span a vertical
                // plane through the edge using the edge direction and pointa minus Point1.
                pointa = new Point(ls.Point1.X, ls.Point1.Y, ls.Point1.Z + 100);
                if (!pelnovel.Compare.EQ(offset, 0))
                {
                    // The offset direction depends on the layout: Types 2 and 4 (turn true) or 2
                    // and 7 (turn false) move along task_direction when EdgeCut has set it,
                    // falling back to a plain axis; other types move along the plain local X, or
                    // along local Y toward p1's side.
                    if (turn)
                    {
                        if (fittingData.Type == 2 || fittingData.Type == 4)
                        {
                            if (task_direction != null)
                            {
                                ls.Point1 += task_direction * offset;
                                ls.Point2 += task_direction * offset;
                                pointa += task_direction * offset;
                            }
                            else
                            {
                                ls.Point1.X += offset;
                                ls.Point2.X += offset;
                                pointa.X += offset;
                            }
                        }
                        else
                        {
                            if (pelnovel.Compare.LT(p1.Y, 0))
                            {
                                // Example: offset 15 with p1 at Y -200 becomes -15.
                                offset *= -1;
                            }
                            ls.Point1.Y += offset;
                            ls.Point2.Y += offset;
                            pointa.Y += offset;
                        }
                    }
                    else
                    {
                        if (fittingData.Type == 2 || fittingData.Type == 7)
                        {
                            if (task_direction != null)
                            {
                                ls.Point1 += task_direction * offset;
                                ls.Point2 += task_direction * offset;
                                pointa += task_direction * offset;
                            }
                            else
                            {
                                ls.Point1.Y += offset;
                                ls.Point2.Y += offset;
                                pointa.Y += offset;
                            }
                        }
                        else
                        {
                            ls.Point1.X += offset;
                            ls.Point2.X += offset;
                            pointa.X += offset;
                        }
                    }
                }
            }
            catch (IndexOutOfRangeException index_out_of_range_exception)
            {
                index_out_of_range_exception.ToString();
            }
            catch (System.Exception Exception_obj)
            {
                Exception_obj.ToString();

            }
            // Any failure, including an empty edge list from GetLines, leaves ls and pointa null
            // in the returned tuple.
            return new Tuple<LineSegment, Point>(ls, pointa);
        }

        /// <summary>
        /// Cuts be1 where its axis meets a face of be2. ls2 is a segment on be1's axis, and
        /// direction tells whether the crossing is mid-span on be1. The face is the be2 edge chosen
        /// from ls2's start. The plane is moved so its origin lies on be1's axis. It is then either
        /// inserted as a CutPlane, with AxisY turned by a Type/Variant table, or passed to Canvi1
        /// and ApplyCut. With turn, task_direction is recomputed first and is then in force for
        /// intersect_LineSegment_Edge and all later calls.
        /// </summary>
        void EdgeCut(Beam be1, Beam be2, bool mainSide, bool turn = true, double offset = 0)
        {
            try
            {
                LineSegment ls1 = nearestEdge(be1, be2);
                int direction;
                LineSegment ls2 = nls(be2, be1, out direction);

                if (turn)
                {
                    // task_direction is be2's axis, flattened to plan and rotated +90° about Z; an
                    // axis along +X gives (0,1,0). It is reversed for a mid-span crossing, and
                    // reversed back when be1 is the main part in Types 2 and 4.
                    Vector buffer1 = new Vector(ls1.Point2 - ls1.Point1);
                    buffer1.Z = 0;
                    buffer1.Normalize();
                    task_direction = new Vector(-buffer1.Y, buffer1.X, 0);
                    if (direction > 0)
                    {
                        task_direction *= -1;
                    }
                    if (direction > 0 && be1.Equals(fittingData.MainPart))
                    {
                        if (fittingData.Type == 2 || fittingData.Type == 4)
                        {
                            task_direction *= -1;
                        }
                    }
                }

                Tuple<LineSegment, Point> edge = intersect_LineSegment_Edge(ls2.Point1, be2, turn, offset);
                // axisX follows the face edge and axisY points to pointa, which lies straight up,
                // so the plane is the vertical plane through that edge.
                Vector axisX = new Vector(edge.Item1.Point2 - edge.Item1.Point1);
                Vector axisY = new Vector(edge.Item2 - edge.Item1.Point1);
                Point hit = Intersection.LineToPlane(new Line(ls2), new GeometricPlane(edge.Item1.Point1, axisX, axisY));
                if (hit != null)
                {
                    // Moves the edge so that Point1 lands on hit: with Point1 at (0,0,0) and hit
                    // at (50,0,0), shift is (-50,0,0). Item2 is changed component by component
                    // because Tuple items are read-only, while a Point's fields can be set.
                    Vector shift = new Vector(edge.Item1.Point1 - hit);
                    edge.Item1.Point1 -= shift;
                    edge.Item1.Point2 -= shift;
                    edge.Item2.X -= shift.X;
                    edge.Item2.Y -= shift.Y;
                    edge.Item2.Z -= shift.Z;
                }

                Plane plane = new Plane();
                plane.Origin = edge.Item1.Point1;
                plane.AxisX = axisX;
                plane.AxisX.Normalize(1000);
                plane.AxisY = axisY;

                // be1's axis is intersected with the moved plane. The resulting point, cross,
                // shows which end of be1 the cut lies near.
                Point cross = Intersection.LineToPlane(new Line(ls2.Point1, ls2.Point2), new GeometricPlane(plane.Origin, plane.AxisX, plane.AxisY));
                if (cross != null)
                {
                    int rot = 1;
                    int type = fittingData.Type;
                    int variant = fittingData.Variant;
                    double distStart;
                    double distEnd;
                    // rot reverses AxisY, and with it the plane normal, for the direction and
                    // Type/Variant pairs listed. Variant is zero-based here, since the RunMode
                    // methods switch on Variant + 1.
                    if (be1.Equals(fittingData.MainPart))
                    {
                        distStart = Distance.PointToPoint(cross, mainStart);
                        distEnd = Distance.PointToPoint(cross, mainEnd);
                        if (direction == 1)
                        {
                            if (type == 2 && variant < 5 || type == 4 && variant == 0 || type == 1)
                            {
                                rot = -1;
                            }
                        }
                        if (direction == 2)
                        {
                            if (type == 2 && (variant == 0 || variant == 2 || variant == 4) || type == 4 && variant == 0 || type == 1 && variant < 2)
                            {
                                rot = -1;
                            }
                        }
                    }
                    else
                    {
                        distStart = Distance.PointToPoint(cross, secondStart);
                        distEnd = Distance.PointToPoint(cross, secondEnd);
                        if (direction == 2)
                        {
                            if (type == 1 && (variant == 0 || variant == 2 || variant == 4) || type == 3 && variant == 0)
                            {
                                rot = -1;
                            }
                        }
                    }

                    // A CutPlane is inserted directly when cross is nearer the stored end than the
                    // start, or when the crossing is mid-span. For example, with mainStart at 0,
                    // mainEnd at 6000 and cross 5800 along, distEnd 200 takes this path.
                    // Otherwise, or when cross is null, the plane goes through Canvi1 and ApplyCut
                    // with the part's cut type.
                    if (pelnovel.Compare.LT(distEnd, distStart) || direction > 0)
                    {
                        CutPlane cut = new CutPlane();
                        cut.Father = be1;
                        plane.AxisY *= rot;
                        cut.Plane = plane;
                        cut.Insert();
                        return;
                    }
                }

                Canvi1(be1, plane);
                ApplyCut(be1, plane.Origin, plane.AxisX, plane.AxisY, Flip(be1));
            }
            catch (System.Exception Exception_obj)
            {
                Exception_obj.ToString();
            }
        }

        /// <summary>
        /// Returns four long edges of b's bounding box in this order: max-Y at min Z, max-Y at max
        /// Z, min-Y at max Z, and min-Y at min Z. Each runs from min X to max X of b's local frame.
        /// Callers rely on this order: edges 0 and 1 span the max-Y face, 1 and 2 the top, 2 and 3
        /// the min-Y face, and 3 and 0 the bottom. A failure returns the edges gathered so far,
        /// possibly none.
        /// </summary>
        List<LineSegment> GetLines(Beam b)
        {
            pelnovel.SetPlane s2 = new pelnovel.SetPlane(fittingData.Model);
            List<LineSegment> lines = new List<LineSegment>();
            try
            {
                s2.AddModelObjects(new ModelObject[] { b });
                s2.Begin(b.GetCoordinateSystem());
                Solid be_solid = (Solid)b.GetSolid();

                lines.Add(new LineSegment(new Point(be_solid.MinimumPoint.X, be_solid.MaximumPoint.Y, be_solid.MinimumPoint.Z), new Point(be_solid.MaximumPoint.X, be_solid.MaximumPoint.Y, be_solid.MinimumPoint.Z)));
                s2.AddPoints(new Point[] { lines[lines.Count - 1].Point1, lines[lines.Count - 1].Point2 });
                lines.Add(new LineSegment(new Point(be_solid.MinimumPoint.X, be_solid.MaximumPoint.Y, be_solid.MaximumPoint.Z), new Point(be_solid.MaximumPoint.X, be_solid.MaximumPoint.Y, be_solid.MaximumPoint.Z)));
                s2.AddPoints(new Point[] { lines[lines.Count - 1].Point1, lines[lines.Count - 1].Point2 });
                lines.Add(new LineSegment(new Point(be_solid.MinimumPoint.X, be_solid.MinimumPoint.Y, be_solid.MaximumPoint.Z), new Point(be_solid.MaximumPoint.X, be_solid.MinimumPoint.Y, be_solid.MaximumPoint.Z)));
                s2.AddPoints(new Point[] { lines[lines.Count - 1].Point1, lines[lines.Count - 1].Point2 });
                lines.Add(new LineSegment(new Point(be_solid.MinimumPoint.X, be_solid.MinimumPoint.Y, be_solid.MinimumPoint.Z), new Point(be_solid.MaximumPoint.X, be_solid.MinimumPoint.Y, be_solid.MinimumPoint.Z)));
                s2.AddPoints(new Point[] { lines[lines.Count - 1].Point1, lines[lines.Count - 1].Point2 });
                s2.End();
            }
            catch (IndexOutOfRangeException index_out_of_range_exception)
            {
                index_out_of_range_exception.ToString();
            }
            catch (System.Exception Exception_obj)
            {
                Exception_obj.ToString();
            }
            return lines;
        }

        /// <summary>
        /// Type 0 cut. Finds where be1's edges 0 and 2 meet be2's side, top and bottom faces,
        /// builds a vertical cut line from two of those points, and cuts be1 and be2 on planes
        /// placed half the gap to either side of it. direction, which marks a crossing mid-span on
        /// be1, decides between Canvi1 with ApplyCut using MainCutType and a plain CutPlane for
        /// be1. flag, the crossing position on be2, decides the same for be2, which uses
        /// SecondaryCutType.
        /// </summary>
        void TestClash(Beam be1, Beam be2, bool choose1 = true)
        {
            pelnovel.SetPlane turned = new pelnovel.SetPlane(fittingData.Model);
            try
            {
                int direction;
                LineSegment ls0 = nls(be2, be1, out direction);
                // The picks below take be1 to run on toward +X from the crossing; when it runs toward
                // -X the plane is turned half round Z for this cut.
                if (direction == 0 && pelnovel.Compare.LT(ls0.Point1.X, ls0.Point2.X))
                {
                    turned.Begin(new Point(0, 0, 0), new Vector(-1, 0, 0), new Vector(0, -1, 0));
                }
                int flag;
                LineSegment ls1 = nls(be1, be2, out flag);
                List<LineSegment> lines1 = GetLines(be1);
                List<LineSegment> lines2 = GetLines(be2);

                Point point = new Point(0,0,0);
                // be1's edge 0 is tested against be2's max-Y face (edges 0 and 1) and its bottom
                // face (edges 0 and 3). When both hit, the one nearer the frame origin is kept;
                // when only one hits, that one is kept.
                Point point_int = Intersection.LineToPlane(new Line(lines1[0].Point1, lines1[0].Point2), new GeometricPlane(lines2[0].Point1, new Vector(lines2[0].Point1 - lines2[0].Point2), new Vector(lines2[1].Point2 - lines2[0].Point2)));
                Point point2 = Intersection.LineToPlane(new Line(lines1[0].Point1, lines1[0].Point2), new GeometricPlane(lines2[0].Point1, new Vector(lines2[0].Point1 - lines2[0].Point2), new Vector(lines2[3].Point2 - lines2[0].Point2)));

                if (point_int != null && point2 != null)
                {
                    if (pelnovel.Compare.LT(Distance.PointToPoint(point2, point), Distance.PointToPoint(point_int, point)))
                    {
                        point_int = point2;
                    }
                }
                else if (point_int == null)
                {
                    point_int = point2;
                }

                // be1's edge 2 is tested against the same two faces.
                Point p1_int = Intersection.LineToPlane(new Line(lines1[2].Point1, lines1[2].Point2), new GeometricPlane(lines2[0].Point1, new Vector(lines2[0].Point1 - lines2[0].Point2), new Vector(lines2[1].Point2 - lines2[0].Point2)));
                Point p2_int = Intersection.LineToPlane(new Line(lines1[2].Point1, lines1[2].Point2), new GeometricPlane(lines2[0].Point1, new Vector(lines2[0].Point1 - lines2[0].Point2), new Vector(lines2[3].Point2 - lines2[0].Point2)));
                if (p1_int != null && p2_int != null)
                {
                    if (pelnovel.Compare.LT(Distance.PointToPoint(p2_int, point), Distance.PointToPoint(p1_int, point)))
                    {
                        p1_int = p2_int;
                    }
                }
                else if (p1_int == null)
                {
                    p1_int = p2_int;
                }

                // be1's edge 2 is tested against be2's top face (edges 2 and 1) and its min-Y face
                // (edges 2 and 3).
                Point p1_int2 = Intersection.LineToPlane(new Line(lines1[2].Point1, lines1[2].Point2), new GeometricPlane(lines2[2].Point1, new Vector(lines2[2].Point1 - lines2[2].Point2), new Vector(lines2[1].Point2 - lines2[2].Point2)));
                Point p2_int2 = Intersection.LineToPlane(new Line(lines1[2].Point1, lines1[2].Point2), new GeometricPlane(lines2[2].Point1, new Vector(lines2[2].Point1 - lines2[2].Point2), new Vector(lines2[3].Point2 - lines2[2].Point2)));
                if (p1_int2 != null && p2_int2 != null)
                {
                    if (pelnovel.Compare.LT(Distance.PointToPoint(p2_int2, point), Distance.PointToPoint(p1_int2, point)))
                    {
                        p1_int2 = p2_int2;
                    }
                }
                else if (p1_int2 == null)
                {
                    p1_int2 = p2_int2;
                }

                // be1's edge 0 is tested against the top and min-Y faces. The roles of the two
                // names are swapped here, so p2_int3 holds the kept point.
                Point p2_int3 = Intersection.LineToPlane(new Line(lines1[0].Point1, lines1[0].Point2), new GeometricPlane(lines2[2].Point1, new Vector(lines2[2].Point1 - lines2[2].Point2), new Vector(lines2[1].Point2 - lines2[2].Point2)));
                Point p1_int3 = Intersection.LineToPlane(new Line(lines1[0].Point1, lines1[0].Point2), new GeometricPlane(lines2[2].Point1, new Vector(lines2[2].Point1 - lines2[2].Point2), new Vector(lines2[3].Point2 - lines2[2].Point2)));
                if (p2_int3 != null && p1_int3 != null)
                {
                    if (pelnovel.Compare.LT(Distance.PointToPoint(p1_int3, point), Distance.PointToPoint(p2_int3, point)))
                    {
                        p2_int3 = p1_int3;
                    }
                }
                else if (p2_int3 == null)
                {
                    p2_int3 = p1_int3;
                }

                // All four candidates must exist; otherwise no cut is made on either part.
                if (point_int != null && p1_int != null && p1_int2 != null && p2_int3 != null)
                {
                    Point point1 = new Point(point_int);

                    // Each end of the cut line may switch to another candidate depending on which
                    // side of local Y=0 be2's axis starts, which side the candidate lies on, and
                    // how the candidates compare in X. For example, with ls1.Point1.Y 300 and
                    // p1_int at (900, 50), while p2_int3 and p1_int2 have X 400 and 600, point_int
                    // becomes p1_int. point1 keeps the earlier point_int for the second test.
                    if (ls1.Point1.Y > 0)
                    {
                        if (p1_int.Y > 0 && pelnovel.Compare.LT(p2_int3.X, p1_int.X) && pelnovel.Compare.LT(p1_int2.X, p1_int.X))
                        {
                            point_int = p1_int;
                        }
                        else if (p1_int.Y < 0 && pelnovel.Compare.GT(p2_int3.X, p1_int.X) && pelnovel.Compare.GT(p1_int2.X, p1_int.X))
                        {
                            point_int = p1_int;
                        }
                        if (p2_int3.Y < 0 && pelnovel.Compare.GT(p1_int.X, p2_int3.X) && pelnovel.Compare.GT(point1.X, p1_int2.X))
                        {
                            p1_int2 = p2_int3;
                        }
                        else if (p2_int3.Y > 0 && pelnovel.Compare.LT(p1_int.X, p2_int3.X) && pelnovel.Compare.LT(point1.X, p1_int2.X))
                        {
                            p1_int2 = p2_int3;
                        }
                    }
                    else
                    {
                        if (p1_int.Y < 0 && pelnovel.Compare.LT(p2_int3.X, p1_int.X) && pelnovel.Compare.LT(p1_int2.X, p1_int.X))
                        {
                            point_int = p1_int;
                        }
                        else if (p1_int.Y > 0 && pelnovel.Compare.GT(p2_int3.X, p1_int.X) && pelnovel.Compare.GT(p1_int2.X, p1_int.X))
                        {
                            point_int = p1_int;
                        }
                        if (p2_int3.Y > 0 && pelnovel.Compare.GT(p1_int.X, p2_int3.X) && pelnovel.Compare.GT(point1.X, p1_int2.X))
                        {
                            p1_int2 = p2_int3;
                        }
                        else if (p2_int3.Y < 0 && pelnovel.Compare.LT(p1_int.X, p2_int3.X) && pelnovel.Compare.LT(point1.X, p1_int2.X))
                        {
                            p1_int2 = p2_int3;
                        }
                    }

                    // vector is the cut line's direction flattened to plan. With Gap 0, vector1
                    // stays zero and both parts are cut on the same plane.
                    Vector vector = new Vector(p1_int2 - point_int);
                    vector.Z = 0;
                    vector.Normalize();
                    Vector vector1 = new Vector(0, 0, 0);
                    // vector1 is half the gap along the horizontal normal of the cut line, pointed
                    // toward +X, be1's side; be1's plane is pushed one way and be2's the other, so with Gap 20
                    // each side moves 10.
                    if (fittingData.Gap > 0)
                    {
                        int rotate = 1;
                        vector1 = new Vector(-vector.Y, vector.X, 0);
                        if (vector1.X < 0)
                        {
                            rotate = -1;
                        }
                        vector1 *= ((fittingData.Gap / 2) * rotate);
                    }
                    Plane plane_int = new Plane();
                    plane_int.Origin = new Point(point_int + vector1);
                    plane_int.AxisX = new Vector(p1_int2 - point_int);
                    // AxisY is vertical with length point_int.Z - 1000, so it points down while
                    // point_int.Z is below 1000 and up above it. Together with AxisX along the cut
                    // line, this makes the plane vertical.
                    plane_int.AxisY = new Vector(0, 0, point_int.Z - 1000);

                    // If be1's crossing is near its end, the main part's cut type setting applies.
                    // If it is mid-span, a plain CutPlane is used, with AxisY reversed when be1 is
                    // the secondary part or the crossing is flagged 1.
                    if (direction == 0)
                    {
                        Plane temp_plane_int = plane_int;
                        Canvi1(be1, temp_plane_int);
                        ApplyCut(be1, temp_plane_int.Origin, temp_plane_int.AxisX, temp_plane_int.AxisY, fittingData.MainCutType);
                    }
                    else
                    {
                        int rot1 = 1;
                        if (be1.Equals(fittingData.SecondaryPart))
                        {
                            rot1 = -1;
                        }
                        else if (direction == 1)
                        {
                            rot1 = -1;
                        }
                        CutPlane cut1 = new CutPlane();
                        cut1.Father = be1;
                        plane_int.AxisY *= rot1;
                        cut1.Plane = plane_int;
                        cut1.Insert();
                    }

                    if (flag == 0)
                    {
                        // plane_int1 is the same Plane object as plane_int, so subtracting 2 *
                        // vector1 moves its origin from point_int + vector1 to point_int -
                        // vector1. With Gap 30, it goes from +15 to -15 along the normal.
                        Plane plane_int1 = plane_int;
                        plane_int1.Origin -= 2 * vector1;
                        Canvi1(be2, plane_int1);
                        ApplyCut(be2, plane_int1.Origin, plane_int1.AxisX, plane_int1.AxisY, fittingData.SecondaryCutType);
                        return;
                    }
                    else
                    {
                        int rot2 = 1;
                        // A mid-span be2 gets the same mirrored origin. rot2 is always 1, so AxisY
                        // is kept as it already stands.
                        plane_int.Origin = new Point(point_int - vector1);
                        CutPlane cut2 = new CutPlane();
                        cut2.Father = be2;
                        plane_int.AxisY *= rot2;
                        cut2.Plane = plane_int;
                        cut2.Insert();
                    }
                }
            }
            catch (System.Exception Exception_obj)
            {
                Exception_obj.ToString();
            }
            finally
            {
                // The finally block closes the turned frame on every exit, including the early
                // return after be2's cut.
                turned.End();
            }
        }

        /// <summary>
        /// Cut type 0 inserts a Fitting with the given plane. Any other value inserts a CutPlane
        /// with AxisY reversed, which flips the plane normal AxisX × AxisY. The cut type comes from
        /// Flip or directly from the caller's setting.
        /// </summary>
        void ApplyCut(ModelObject father, Point origin, Vector axisX, Vector axisY, int cutType)
        {
            if (cutType == 0)
            {
                Fitting fitting = new Fitting();
                fitting.Plane.Origin = origin;
                fitting.Plane.AxisX = axisX;
                fitting.Plane.AxisY = axisY;
                fitting.Father = father;
                fitting.Insert();
                return;
            }

            CutPlane cut = new CutPlane();
            cut.Plane.Origin = origin;
            cut.Plane.AxisX = axisX;
            cut.Plane.AxisY = axisY;
            cut.Plane.AxisY *= -1;
            cut.Father = father;
            cut.Insert();
        }

        /// <summary>
        /// Orients plane_int for be1 in place. In the plane's own frame, it finds be1's centre-line
        /// end (with cuts and fittings) farther from the origin; equal distances take end 1. If
        /// that end has negative local Z, AxisY is reversed, which puts the far end on the positive
        /// side of the normal. Because Plane is a reference type, the caller's plane carries this
        /// change into the following ApplyCut. Example: ends 200 and 3000 away, with the 3000 end
        /// at local Z -2900, so AxisY flips.
        /// </summary>
        void Canvi1(Beam be1, Plane plane_int)
        {
            pelnovel.SetPlane setPlane2 = new pelnovel.SetPlane(fittingData.Model);
            setPlane2.AddModelObjects(new ModelObject[] { be1 });
            setPlane2.Begin(new CoordinateSystem(plane_int.Origin, plane_int.AxisX, plane_int.AxisY));
            ArrayList center_line = be1.GetCenterLine(true);
            double dist00 = Distance.PointToPoint(plane_int.Origin, (Point)center_line[0]);
            double dist11 = Distance.PointToPoint(plane_int.Origin, (Point)center_line[1]);
            if (pelnovel.Compare.GT(dist00, dist11))
            {
                if (pelnovel.Compare.LT(((Point)center_line[0]).Z, 0))
                {
                    plane_int.AxisY *= -1;
                }
            }
            else
            {
                if (pelnovel.Compare.LT(((Point)center_line[1]).Z, 0))
                {
                    plane_int.AxisY *= -1;
                }
            }
            setPlane2.End();
        }

        /// <summary>
        /// Returns be1's cut type setting: MainCutType when be1 is the very object held as
        /// MainPart, otherwise SecondaryCutType. ApplyCut then treats 0 as a Fitting and any other
        /// value as a CutPlane.
        /// </summary>
        int Flip(Beam be1)
        {
            int rot1 = 0;
            if (ReferenceEquals(be1, fittingData.MainPart))
            {
                rot1 = fittingData.MainCutType;
            }
            else
            {
                rot1 = fittingData.SecondaryCutType;
            }
            return rot1;
        }

        /// <summary>
        /// Orders points by Z, descending. On equal Z, points are ordered by Y, descending when Z
        /// is zero or above and ascending below zero. null sorts first. Examples: (0,5,10) precedes
        /// (0,2,10), while (0,2,-3) precedes (0,5,-3).
        /// </summary>
        public class PointComparer : IComparer<Point>
        {
            public int Compare(Point x, Point y)
            {
                if (x == null)
                    return y == null ? 0 : -1;
                if (y == null)
                    return 1;

                if (pelnovel.Compare.EQ(x.Z, y.Z))
                {
                    if (pelnovel.Compare.EQ(x.Y, y.Y))
                        return 0;
                    else if (pelnovel.Compare.GE(x.Z, 0))
                        return pelnovel.Compare.GE(x.Y, y.Y) ? -1 : 1;
                    else
                        return pelnovel.Compare.GE(x.Y, y.Y) ? 1 : -1;
                }
                else
                {
                    return pelnovel.Compare.GE(x.Z, y.Z) ? -1 : 1;
                }
            }
        }

        /// <summary>
        /// Builds one weld between the main and secondary parts from the weld settings and inserts
        /// it; on any exception, the weld object is deleted. WeldAround is inverted (0 means welded
        /// around), WeldShop and WeldConnectAssemblies switch on at 1, and root face, throat and
        /// root opening are applied to both sides.
        /// </summary>
        void ToTopp()
        {
            Weld weld1 = new Weld();

            try
            {
                weld1.MainObject = fittingData.MainPart;
                weld1.SecondaryObject = fittingData.SecondaryPart;
                weld1.SizeAbove = fittingData.WeldSizeAbove;
                weld1.SizeBelow = fittingData.WeldSizeBelow;
                weld1.TypeAbove = Topp_NBasics(fittingData.WeldTypeAbove);
                weld1.TypeBelow = Topp_NBasics(fittingData.WeldTypeBelow);
                weld1.AngleAbove = fittingData.WeldAngleAbove;
                weld1.AngleBelow = fittingData.WeldAngleBelow;
                weld1.ContourAbove = (BaseWeld.WeldContourEnum)fittingData.WeldContourAbove;
                weld1.ContourBelow = (BaseWeld.WeldContourEnum)fittingData.WeldContourBelow;
                weld1.FinishAbove = (BaseWeld.WeldFinishEnum)fittingData.WeldFinishAbove;
                weld1.FinishBelow = (BaseWeld.WeldFinishEnum)fittingData.WeldFinishBelow;
                weld1.LengthAbove = fittingData.WeldLengthAbove;
                weld1.LengthBelow = fittingData.WeldLengthBelow;
                weld1.PitchAbove = fittingData.WeldPitchAbove;
                weld1.PitchBelow = fittingData.WeldPitchBelow;
                weld1.AroundWeld = (fittingData.WeldAround == 0);
                weld1.ShopWeld = (fittingData.WeldShop == 1);
                weld1.RootFaceAbove = fittingData.WeldRootFace;
                weld1.RootFaceBelow = fittingData.WeldRootFace;

                // With WeldIntermittent at 1, two non-zero pitches give CHAIN_INTERMITTENT. With
                // only one non-zero pitch, such as 200 above and 0 below, the result is
                // INTERMITTENT whatever the setting. Two zero pitches give CONTINUOUS.
                if (fittingData.WeldIntermittent == 1)
                {
                    if (pelnovel.Compare.NE(weld1.PitchAbove, 0) && pelnovel.Compare.NE(weld1.PitchBelow, 0))
                    {
                        weld1.IntermittentType = BaseWeld.WeldIntermittentTypeEnum.CHAIN_INTERMITTENT;
                    }
                    else if (pelnovel.Compare.NE(weld1.PitchAbove, 0) || pelnovel.Compare.NE(weld1.PitchBelow, 0))
                    {
                        weld1.IntermittentType = BaseWeld.WeldIntermittentTypeEnum.INTERMITTENT;
                    }
                    else
                    {
                        weld1.IntermittentType = BaseWeld.WeldIntermittentTypeEnum.CONTINUOUS;
                    }
                }
                else
                {
                    if (pelnovel.Compare.NE(weld1.PitchAbove, 0) || pelnovel.Compare.NE(weld1.PitchBelow, 0))
                    {
                        weld1.IntermittentType = BaseWeld.WeldIntermittentTypeEnum.INTERMITTENT;
                    }
                    else
                    {
                        weld1.IntermittentType = BaseWeld.WeldIntermittentTypeEnum.CONTINUOUS;
                    }
                }

                weld1.ReferenceText = fittingData.WeldReferenceText;
                weld1.EffectiveThroatAbove = fittingData.WeldEffectiveThroat;
                weld1.EffectiveThroatBelow = fittingData.WeldEffectiveThroat;
                weld1.RootOpeningAbove = fittingData.WeldRootOpening;
                weld1.RootOpeningBelow = fittingData.WeldRootOpening;
                weld1.ConnectAssemblies = fittingData.WeldConnectAssemblies == 1;
                weld1.Position = Weld.WeldPositionEnum.WELD_POSITION_MINUS_X;
                weld1.Insert();
            }
            catch (System.Exception Exception_obj1)
            {
                Exception_obj1.ToString();
                if (weld1 != null)
                {
                    weld1.Delete();
                    weld1 = null;
                }
            }
        }

        /// <summary>
        /// Maps the dialog's weld type index 0–26 onto BaseWeld.WeldTypeEnum in list order, for
        /// example 1 to fillet and 13 to plug. Any value outside that range, such as -1 or 27,
        /// gives WELD_TYPE_NONE, as 0 does.
        /// </summary>
        BaseWeld.WeldTypeEnum Topp_NBasics(int num_opcio)
        {
            BaseWeld.WeldTypeEnum opcio = BaseWeld.WeldTypeEnum.WELD_TYPE_NONE;
            switch (num_opcio)
            {
                case 0:
                    opcio = BaseWeld.WeldTypeEnum.WELD_TYPE_NONE;
                    break;
                case 1:
                    opcio = BaseWeld.WeldTypeEnum.WELD_TYPE_FILLET;
                    break;
                case 2:
                    opcio = BaseWeld.WeldTypeEnum.WELD_TYPE_BEVEL_GROOVE_SINGLE_V_BUTT;
                    break;
                case 3:
                    opcio = BaseWeld.WeldTypeEnum.WELD_TYPE_BEVEL_GROOVE_SINGLE_BEVEL_BUTT;
                    break;
                case 4:
                    opcio = BaseWeld.WeldTypeEnum.WELD_TYPE_SQUARE_GROOVE_SQUARE_BUTT;
                    break;
                case 5:
                    opcio = BaseWeld.WeldTypeEnum.WELD_TYPE_SINGLE_V_BUTT_WITH_BROAD_ROOT_FACE;
                    break;
                case 6:
                    opcio = BaseWeld.WeldTypeEnum.WELD_TYPE_SINGLE_BEVEL_BUTT_WITH_BROAD_ROOT_FACE;
                    break;
                case 7:
                    opcio = BaseWeld.WeldTypeEnum.WELD_TYPE_U_GROOVE_SINGLE_U_BUTT;
                    break;
                case 8:
                    opcio = BaseWeld.WeldTypeEnum.WELD_TYPE_J_GROOVE_J_BUTT;
                    break;
                case 9:
                    opcio = BaseWeld.WeldTypeEnum.WELD_TYPE_FLARE_V_GROOVE;
                    break;
                case 10:
                    opcio = BaseWeld.WeldTypeEnum.WELD_TYPE_FLARE_BEVEL_GROOVE;
                    break;
                case 11:
                    opcio = BaseWeld.WeldTypeEnum.WELD_TYPE_EDGE_FLANGE;
                    break;
                case 12:
                    opcio = BaseWeld.WeldTypeEnum.WELD_TYPE_CORNER_FLANGE;
                    break;
                case 13:
                    opcio = BaseWeld.WeldTypeEnum.WELD_TYPE_PLUG;
                    break;
                case 14:
                    opcio = BaseWeld.WeldTypeEnum.WELD_TYPE_BEVEL_BACKING;
                    break;
                case 15:
                    opcio = BaseWeld.WeldTypeEnum.WELD_TYPE_SPOT;
                    break;
                case 16:
                    opcio = BaseWeld.WeldTypeEnum.WELD_TYPE_SEAM;
                    break;
                case 17:
                    opcio = BaseWeld.WeldTypeEnum.WELD_TYPE_SLOT;
                    break;
                case 18:
                    opcio = BaseWeld.WeldTypeEnum.WELD_TYPE_PARTIAL_PENETRATION_SINGLE_BEVEL_BUTT_PLUS_FILLET;
                    break;
                case 19:
                    opcio = BaseWeld.WeldTypeEnum.WELD_TYPE_PARTIAL_PENETRATION_SQUARE_GROOVE_PLUS_FILLET;
                    break;
                case 20:
                    opcio = BaseWeld.WeldTypeEnum.WELD_TYPE_MELT_THROUGH;
                    break;
                case 21:
                    opcio = BaseWeld.WeldTypeEnum.WELD_TYPE_STEEP_FLANKED_BEVEL_GROOVE_SINGLE_V_BUTT;
                    break;
                case 22:
                    opcio = BaseWeld.WeldTypeEnum.WELD_TYPE_STEEP_FLANKED_BEVEL_GROOVE_SINGLE_BEVEL_BUTT;
                    break;
                case 23:
                    opcio = BaseWeld.WeldTypeEnum.WELD_TYPE_EDGE_WELD;
                    break;
                case 24:
                    opcio = BaseWeld.WeldTypeEnum.WELD_TYPE_ISO_SURFACING;
                    break;
                case 25:
                    opcio = BaseWeld.WeldTypeEnum.WELD_TYPE_FOLD;
                    break;
                case 26:
                    opcio = BaseWeld.WeldTypeEnum.WELD_TYPE_INCLINED;
                    break;
                default:
                    break;
            }
            return opcio;
        }

        /// <summary>
        /// Applies AssemblyMode to be1's assembly: 1 adds be2 as a part, 2 adds be2's assembly, 0
        /// removes be2, and 3 inserts the weld through ToTopp. Modify runs after every mode,
        /// including 3 and unknown values, which leave the assembly as it was.
        /// </summary>
        void UpdateAssembly(Beam be1, Beam be2)
        {
            try
            {
                Assembly assembly = be1.GetAssembly();
                switch ((AssemblyAction)fittingData.AssemblyMode)
                {
                    case AssemblyAction.AddPart:
                        assembly.Add((IAssemblable)be2);
                        break;
                    case AssemblyAction.AddAssembly:
                        assembly.Add(be2.GetAssembly());
                        break;
                    case AssemblyAction.Unassign:
                        // Unassign removes each secondary whose Identifier matches be2's. When
                        // be1's assembly has no secondaries at all, be2's own assembly is removed
                        // instead.
                        ArrayList secondaries = be1.GetAssembly().GetSecondaries();
                        if (secondaries.Count != 0)
                        {
                            foreach (ModelObject secondary in secondaries)
                            {
                                if (secondary.Identifier.Equals(be2.Identifier))
                                {
                                    assembly.Remove(secondary);
                                }
                            }
                        }
                        else
                        {
                            assembly.Remove(be2.GetAssembly());
                        }
                        break;
                    case AssemblyAction.CreateWeld:
                        ToTopp();
                        break;
                    default:
                        break;
                }
                assembly.Modify();
            }
            catch (System.Exception Exception_obj)
            {
                Exception_obj.ToString();
            }
        }

        void RunMode0()
        {
            // With the main part as be1, the main part gets MainCutType and the secondary gets
            // SecondaryCutType.
            TestClash(fittingData.MainPart, fittingData.SecondaryPart, false);
        }

        /// <summary>
        /// Cuts be2 along the intersection of be1's near face (shifted sideways by distance in the
        /// local Y, toward be2's side) and a face of be2 chosen by which side the crossing falls on.
        /// </summary>
        void CutWithOffset(Beam be1, Beam be2, double distance = 0)
        {
            LineSegment l1 = nearestEdge(be2, be1);
            int direction;
            LineSegment l2 = nls(be1, be2, out direction);
            Tuple<LineSegment, Point> edge1 = intersect_LineSegment_Edge(l2.Point1, be1, true, 0);
            Point top1 = edge1.Item2;
            LineSegment foo = Intersection.LineToLine(new Line(l1.Point1, l1.Point2 - l1.Point1), new Line(l2.Point1, l2.Point2 - l2.Point1));
            // flag is true when, along be1's local X, l1's start lies no farther from l2's start
            // than from the axes' crossing. X values 0, 300 and 1000 give 300 ≤ 1000, so be2's
            // nearest edge is taken.
            bool flag = true;
            if (foo != null)
            {
                pelnovel.SetPlane setPlane2 = new pelnovel.SetPlane(fittingData.Model);
                setPlane2.AddPoints(new Point[] { l2.Point1, l1.Point1, foo.Point1 });
                setPlane2.Begin(be1.GetCoordinateSystem());
                flag = pelnovel.Compare.LE(Math.Abs(l1.Point1.X - l2.Point1.X), Math.Abs(l1.Point1.X - foo.Point1.X));
                setPlane2.End();
            }
            Tuple<LineSegment, Point> edge2 = intersect_LineSegment_Edge(l1.Point1, be2, flag, 0);

            // The shift is along local Y toward l2's side: distance 10 with l2 starting at Y -250
            // gives (0,-10,0), applied to both edge ends and to top1.
            if (distance != 0)
            {
                pelnovel.SetPlane setPlane3 = new pelnovel.SetPlane(fittingData.Model);
                setPlane3.AddPoints(new Point[] { edge1.Item1.Point1, edge1.Item1.Point2, top1, l2.Point1 });
                if (pelnovel.Compare.LT(l2.Point1.Y, 0))
                {
                    distance *= -1;
                }
                Point fin_point = new Point(0, distance, 0);
                setPlane3.AddPoints(new Point[] { fin_point });
                Vector shift = new Vector(fin_point);
                edge1.Item1.Point1 += shift;
                edge1.Item1.Point2 += shift;
                top1 += shift;
                setPlane3.AddPoints(new Point[] { edge1.Item1.Point1, edge1.Item1.Point2, top1 });
            }
            // useFirst is false, so the cut on be2 is square to be2's edge, at the line where that
            // edge's vertical plane meets be1's shifted one.
            CutAlongPlanes(edge1, edge2, be2, false, false, direction);
        }

        /// <summary>
        /// Cuts be1 square to its edge nearest be2's axis start. The cut lies at the vertical line
        /// where that edge's vertical plane meets the one through be2's edge farthest from be1's
        /// axis start.
        /// </summary>
        void CutBetween(Beam be1, Beam be2)
        {
            int direction;
            LineSegment l1 = nls(be2, be1, out direction);
            LineSegment l2 = nearestEdge(be1, be2);
            Tuple<LineSegment, Point> edge1 = intersect_LineSegment_Edge(l2.Point1, be1, true, 0);
            Tuple<LineSegment, Point> edge2 = intersect_LineSegment_Edge(l1.Point1, be2, false, 0);
            CutAlongPlanes(edge1, edge2, be1, true, true, direction);
        }

        /// <summary>
        /// Cuts be1 on the line where two vertical planes meet. One passes through be1's edge,
        /// chosen from be2's axis start and taken as the nearest or farthest by flag. The other
        /// passes through be2's edge farthest from be1's axis start. The plane holds the vertical
        /// and the normal of be1's edge, so it lies square to that edge. Canvi1 then orients it,
        /// and the cut type decides between a Fitting and a CutPlane.
        /// </summary>
        void FitBetween(Beam be1, Beam be2, bool reverse)
        {
            LineSegment l1 = nearestEdge(be2, be1);
            LineSegment l2 = nearestEdge(be1, be2);
            bool flag = true;
            LineSegment foo = Intersection.LineToLine(new Line(l1.Point1, l1.Point2 - l1.Point1), new Line(l2.Point1, l2.Point2 - l2.Point1));
            if (foo != null)
            {
                // flag compares X distances from l1's start to l2's start and to the crossing, as
                // in CutWithOffset, but in the current frame.
                flag = pelnovel.Compare.LE(Math.Abs(l1.Point1.X - l2.Point1.X), Math.Abs(l1.Point1.X - foo.Point1.X));
            }
            Tuple<LineSegment, Point> edge1 = intersect_LineSegment_Edge(l2.Point1, be1, flag, 0);
            Tuple<LineSegment, Point> edge2 = intersect_LineSegment_Edge(l1.Point1, be2, false, 0);
            Line line = Intersection.PlaneToPlane(new GeometricPlane(edge1.Item1.Point1, new Vector(edge1.Item1.Point2 - edge1.Item1.Point1), new Vector(edge1.Item2 - edge1.Item1.Point1)), new GeometricPlane(edge2.Item1.Point1, new Vector(edge2.Item1.Point2 - edge2.Item1.Point1), new Vector(edge2.Item2 - edge2.Item1.Point1)));
            if (line == null) return;

            Plane plane = new Plane();
            plane.Origin = line.Origin;
            plane.AxisX = new Vector(edge1.Item2 - edge1.Item1.Point1);
            plane.AxisY = new Vector(Vector.Cross(new Vector(edge1.Item1.Point2 - edge1.Item1.Point1), new Vector(edge1.Item2 - edge1.Item1.Point1)));
            Canvi1(be1, plane);
            ApplyCut(be1, plane.Origin, plane.AxisX, plane.AxisY, Flip(be1));
        }

        /// <summary>
        /// Like CutBetween, but be1's edge is the one farthest from be2's axis start. The edges are
        /// passed in swapped order, so useFirst false still keeps the cut square to be1's edge.
        /// </summary>
        void CutBetweenLower(Beam be1, Beam be2)
        {
            int direction;
            LineSegment l1 = nls(be2, be1, out direction);
            LineSegment l2 = nearestEdge(be1, be2);
            Tuple<LineSegment, Point> edge2 = intersect_LineSegment_Edge(l1.Point1, be2, false, 0);
            Tuple<LineSegment, Point> edge1 = intersect_LineSegment_Edge(l2.Point1, be1, false, 0);
            CutAlongPlanes(edge2, edge1, be1, true, false, direction);
        }

        /// <summary>
        /// Type 1, Variants 0–5. Each variant makes one cut on each part. EdgeCut(second, ...) and
        /// CutWithOffset cut the secondary and carry the gap, while EdgeCut(main, ...), CutBetween
        /// and CutBetweenLower cut the main part without it. Any other Variant inserts nothing.
        /// </summary>
        void RunMode1()
        {
            Beam main = fittingData.MainPart;
            Beam second = fittingData.SecondaryPart;
            switch (fittingData.Variant + 1)
            {
                case 1:
                    EdgeCut(second, main, false, true, fittingData.Gap);
                    EdgeCut(main, second, true, false, 0);
                    break;
                case 2:
                    EdgeCut(main, second, true, false, 0);
                    CutWithOffset(main, second, fittingData.Gap);
                    break;
                case 3:
                    EdgeCut(second, main, false, true, fittingData.Gap);
                    CutBetween(main, second);
                    break;
                case 4:
                    CutWithOffset(main, second, fittingData.Gap);
                    CutBetween(main, second);
                    break;
                case 5:
                    EdgeCut(second, main, false, true, fittingData.Gap);
                    CutBetweenLower(main, second);
                    break;
                case 6:
                    CutBetweenLower(main, second);
                    CutWithOffset(main, second, fittingData.Gap);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Inserts a Fitting on be2 through the line where the vertical planes of the two nearest
        /// edges meet. The plane holds the vertical and the normal of be2's edge, so it lies square
        /// to that edge.
        /// </summary>
        void FitSecondary(Beam be1, Beam be2)
        {
            LineSegment l1 = nearestEdge(be2, be1);
            LineSegment l2 = nearestEdge(be1, be2);
            Tuple<LineSegment, Point> edge2 = intersect_LineSegment_Edge(l1.Point1, be2, true, 0);
            Tuple<LineSegment, Point> edge1 = intersect_LineSegment_Edge(l2.Point1, be1, true, 0);
            Line line = Intersection.PlaneToPlane(new GeometricPlane(edge2.Item1.Point1, new Vector(edge2.Item1.Point2 - edge2.Item1.Point1), new Vector(edge2.Item2 - edge2.Item1.Point1)), new GeometricPlane(edge1.Item1.Point1, new Vector(edge1.Item1.Point2 - edge1.Item1.Point1), new Vector(edge1.Item2 - edge1.Item1.Point1)));
            if (line == null) return;

            Plane plane = new Plane();
            plane.Origin = line.Origin;
            plane.AxisX = new Vector(edge2.Item2 - edge2.Item1.Point1);
            plane.AxisY = new Vector(Vector.Cross(new Vector(edge2.Item1.Point2 - edge2.Item1.Point1), new Vector(edge2.Item2 - edge2.Item1.Point1)));
            Fitting fitting = new Fitting();
            fitting.Plane = plane;
            fitting.Father = be2;
            fitting.Insert();
        }

        /// <summary>
        /// As FitSecondary, but fits be1. be2's edge is the nearest or farthest by flag, be1's edge
        /// is the farthest, and the plane lies square to be1's edge.
        /// </summary>
        void FitMain(Beam be1, Beam be2)
        {
            LineSegment l1 = nearestEdge(be2, be1);
            LineSegment l2 = nearestEdge(be1, be2);
            LineSegment foo = Intersection.LineToLine(new Line(l1.Point1, l1.Point2 - l1.Point1), new Line(l2.Point1, l2.Point2 - l2.Point1));
            bool flag = true;
            if (foo != null)
            {
                pelnovel.SetPlane setPlane2 = new pelnovel.SetPlane(fittingData.Model);
                setPlane2.AddPoints(new Point[] { l2.Point1, l1.Point1, foo.Point1 });
                flag = pelnovel.Compare.LE(Math.Abs(l1.Point1.X - l2.Point1.X), Math.Abs(l1.Point1.X - foo.Point1.X));
            }
            Tuple<LineSegment, Point> edge2 = intersect_LineSegment_Edge(l1.Point1, be2, flag, 0);
            Tuple<LineSegment, Point> edge1 = intersect_LineSegment_Edge(l2.Point1, be1, false, 0);
            Line line = Intersection.PlaneToPlane(new GeometricPlane(edge2.Item1.Point1, new Vector(edge2.Item1.Point2 - edge2.Item1.Point1), new Vector(edge2.Item2 - edge2.Item1.Point1)), new GeometricPlane(edge1.Item1.Point1, new Vector(edge1.Item1.Point2 - edge1.Item1.Point1), new Vector(edge1.Item2 - edge1.Item1.Point1)));
            if (line == null) return;

            Plane plane = new Plane();
            plane.Origin = line.Origin;
            plane.AxisX = new Vector(edge1.Item2 - edge1.Item1.Point1);
            plane.AxisY = new Vector(Vector.Cross(new Vector(edge1.Item1.Point2 - edge1.Item1.Point1), new Vector(edge1.Item2 - edge1.Item1.Point1)));
            Fitting fitting = new Fitting();
            fitting.Plane = plane;
            fitting.Father = be1;
            fitting.Insert();
        }

        /// <summary>
        /// Type 2 mirrors Type 1 with the roles swapped. The gap goes with the cut on the main
        /// part, made by EdgeCut(main, ...) or CutWithDirection(second, main). The secondary is cut
        /// by EdgeCut, CutBetween or CutBetweenLower without the gap. Only EdgeCut with turn true
        /// sets task_direction; otherwise CutWithDirection computes it.
        /// </summary>
        void RunMode2()
        {
            Beam main = fittingData.MainPart;
            Beam second = fittingData.SecondaryPart;
            switch (fittingData.Variant + 1)
            {
                case 1:
                    EdgeCut(main, second, true, true, fittingData.Gap);
                    EdgeCut(second, main, false, false, 0);
                    break;
                case 2:
                    EdgeCut(second, main, false, false, 0);
                    CutWithDirection(second, main, fittingData.Gap);
                    break;
                case 3:
                    EdgeCut(main, second, true, true, fittingData.Gap);
                    CutBetween(second, main);
                    break;
                case 4:
                    CutWithDirection(second, main, fittingData.Gap);
                    CutBetween(second, main);
                    break;
                case 5:
                    EdgeCut(main, second, true, true, fittingData.Gap);
                    CutBetweenLower(second, main);
                    break;
                case 6:
                    CutBetweenLower(second, main);
                    CutWithDirection(second, main, fittingData.Gap);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Tests whether be1's four long box edges and its axis, run from the end that matches
        /// edge.Point1, pass into be2's solid. More than one hit on a line marks a clash at once. A
        /// single hit strictly inside a line marks a clash and raises depth to that line's Point2
        /// distance from be2's chosen face plane. If no line enters be2, the result is (false, 0).
        /// </summary>
        Tuple<bool, double> CheckOverlap(Beam be1, Beam be2, bool turn = true)
        {
            bool clash = false;
            pelnovel.SetPlane setPlane1 = new pelnovel.SetPlane(fittingData.Model);
            double depth = 0;
            LineSegment edge = nearestEdge(be2, be1);
            Tuple<LineSegment, Point> face = intersect_LineSegment_Edge(edge.Point1, be2, turn, 0);
            List<LineSegment> lines = new List<LineSegment>();
            Action<LineSegment> addLine = line =>
            {
                lines.Add(line);
                setPlane1.AddPoints(new Point[] { line.Point1, line.Point2 });
            };

            try
            {
                setPlane1.Begin(be1.GetCoordinateSystem());
                Solid solid = be1.GetSolid();
                Point min = solid.MinimumPoint;
                Point max = solid.MaximumPoint;
                if (edge.Point1.X == min.X)
                {
                    addLine(new LineSegment(new Point(min.X, max.Y, min.Z), new Point(max.X, max.Y, min.Z)));
                    addLine(new LineSegment(new Point(min.X, max.Y, max.Z), new Point(max.X, max.Y, max.Z)));
                    addLine(new LineSegment(new Point(min.X, min.Y, max.Z), new Point(max.X, min.Y, max.Z)));
                    addLine(new LineSegment(new Point(min.X, min.Y, min.Z), new Point(max.X, min.Y, min.Z)));
                    addLine(new LineSegment(be1.GetCenterLine(false)[0] as Point, be1.GetCenterLine(false)[1] as Point));
                }
                else
                {
                    addLine(new LineSegment(new Point(max.X, max.Y, min.Z), new Point(min.X, max.Y, min.Z)));
                    addLine(new LineSegment(new Point(max.X, max.Y, max.Z), new Point(min.X, max.Y, max.Z)));
                    lines.Add(new LineSegment(new Point(max.X, min.Y, max.Z), new Point(min.X, min.Y, max.Z)));
                    addLine(new LineSegment(new Point(max.X, min.Y, min.Z), new Point(min.X, min.Y, min.Z)));
                    addLine(new LineSegment(be1.GetCenterLine(false)[1] as Point, be1.GetCenterLine(false)[0] as Point));
                }
                setPlane1.End();

                pelnovel.SetPlane setPlane2 = new pelnovel.SetPlane(fittingData.Model);
                foreach (LineSegment line in lines)
                {
                    setPlane2.AddPoints(new Point[] { line.Point1, line.Point2 });
                }
                setPlane2.AddPoints(new Point[] { face.Item1.Point1, face.Item1.Point2, face.Item2 });
                setPlane2.Begin(be2.GetCoordinateSystem());
                solid = be2.GetSolid();
                foreach (LineSegment line in lines)
                {
                    ArrayList hits = solid.Intersect(line);
                    if (hits.Count > 1)
                    {
                        clash = true;
                        break;
                    }
                    // A single hit at either end point means the line only touches be2 there, so
                    // it is not counted.
                    if (hits.Count == 1 && !pelnovel.Geo.CompareTwoPoints3D((Point)hits[0], line.Point1) && !pelnovel.Geo.CompareTwoPoints3D((Point)hits[0], line.Point2))
                    {
                        double distance = Distance.PointToPlane(line.Point2, new GeometricPlane(face.Item1.Point1, new Vector(face.Item1.Point2 - face.Item1.Point1), new Vector(face.Item2 - face.Item1.Point1)));
                        if (pelnovel.Compare.GT(distance, depth))
                        {
                            depth = distance;
                        }
                        clash = true;
                    }
                }
                setPlane2.End();
            }
            catch (System.Exception Exception_obj)
            {
                Exception_obj.ToString();
            }
            return new Tuple<bool, double>(clash, depth);
        }

        /// <summary>
        /// Places a Fitting on be2 as FitSecondary does, after optionally lifting be1's face edge
        /// by distance along be1's local Z. The lift goes toward the side where l2's start lies:
        /// distance 25 with l2 starting at Z -400 gives (0,0,-25). flag is true when l2's start is
        /// no farther in X from l1's start than from l1's end.
        /// </summary>
        void FitWithLift(Beam be1, Beam be2, double distance = 0)
        {
            LineSegment l1 = nearestEdge(be2, be1);
            LineSegment l2 = nearestEdge(be1, be2);
            pelnovel.SetPlane setPlane1 = new pelnovel.SetPlane(fittingData.Model);
            setPlane1.AddPoints(new Point[] { l2.Point1, l2.Point2, l1.Point1, l1.Point2 });
            bool flag = pelnovel.Compare.LE(Math.Abs(l1.Point1.X - l2.Point1.X), Math.Abs(l1.Point2.X - l2.Point1.X));
            Tuple<LineSegment, Point> edge2 = intersect_LineSegment_Edge(l1.Point1, be2, flag, 0);
            Tuple<LineSegment, Point> edge1 = intersect_LineSegment_Edge(l2.Point1, be1, true, 0);
            Point top1 = edge1.Item2;

            if (distance != 0)
            {
                pelnovel.SetPlane setPlane2 = new pelnovel.SetPlane(fittingData.Model);
                setPlane2.AddPoints(new Point[] { edge1.Item1.Point1, edge1.Item1.Point2, top1, l2.Point1 });
                setPlane2.Begin(be1.GetCoordinateSystem());
                Point lift = null;
                if (l2.Point1.Z < 0)
                {
                    lift = new Point(0, 0, -distance);
                }
                else
                {
                    lift = new Point(0, 0, distance);
                }
                setPlane2.AddPoints(new Point[] { lift });
                Vector shift = new Vector(lift);
                edge1.Item1.Point1 += shift;
                edge1.Item1.Point2 += shift;
                top1 += shift;
                setPlane2.AddPoints(new Point[] { edge1.Item1.Point1, edge1.Item1.Point2, top1 });
                setPlane2.End();
            }

            Line line = Intersection.PlaneToPlane(new GeometricPlane(edge2.Item1.Point1, new Vector(edge2.Item1.Point2 - edge2.Item1.Point1), new Vector(edge2.Item2 - edge2.Item1.Point1)), new GeometricPlane(edge1.Item1.Point1, new Vector(edge1.Item1.Point2 - edge1.Item1.Point1), new Vector(edge1.Item2 - edge1.Item1.Point1)));
            if (line == null) return;

            Plane plane = new Plane();
            plane.Origin = line.Origin;
            plane.AxisX = new Vector(edge2.Item2 - edge2.Item1.Point1);
            plane.AxisY = new Vector(Vector.Cross(new Vector(edge2.Item1.Point2 - edge2.Item1.Point1), new Vector(edge2.Item2 - edge2.Item1.Point1)));
            Fitting fitting = new Fitting();
            fitting.Plane = plane;
            fitting.Father = be2;
            fitting.Insert();
        }

        /// <summary>
        /// Cuts be2 square to its face edge at the line where it meets be1's face edge, after
        /// shifting be1's edge by distance. The shift is along task_direction for Types 2 and 4,
        /// along +Y for Type 3, and along -Y otherwise. Types 2 and 4 therefore need task_direction
        /// to have been set by an earlier step in this run.
        /// </summary>
        void CutWithShift(Beam be1, Beam be2, double distance = 0)
        {
            LineSegment l1 = nearestEdge(be2, be1);
            int direction;
            LineSegment l2 = nls(be1, be2, out direction);
            LineSegment foo = Intersection.LineToLine(new Line(l1.Point1, l1.Point2 - l1.Point1), new Line(l2.Point1, l2.Point2 - l2.Point1));
            bool flag = true;
            if (foo != null)
            {
                pelnovel.SetPlane setPlane2 = new pelnovel.SetPlane(fittingData.Model);
                setPlane2.AddPoints(new Point[] { l2.Point1, l1.Point1, foo.Point1 });
                setPlane2.Begin(be1.GetCoordinateSystem());
                flag = pelnovel.Compare.LE(Math.Abs(l1.Point1.X - l2.Point1.X), Math.Abs(l1.Point1.X - foo.Point1.X));
                setPlane2.End();
            }
            Tuple<LineSegment, Point> edge2 = intersect_LineSegment_Edge(l1.Point1, be2, flag, 0);
            Tuple<LineSegment, Point> edge1 = intersect_LineSegment_Edge(l2.Point1, be1, true, 0);
            Point top1 = edge1.Item2;

            if (distance != 0)
            {
                pelnovel.SetPlane setPlane3 = new pelnovel.SetPlane(fittingData.Model);
                setPlane3.AddPoints(new Point[] { edge1.Item1.Point1, edge1.Item1.Point2, top1, l2.Point1 });
                Point fin_point = null;
                if (fittingData.Type == 2)
                {
                    fin_point = new Point(task_direction * distance);
                }
                else if (fittingData.Type == 3)
                {
                    fin_point = new Point(0, distance, 0);
                }
                else if (fittingData.Type == 4)
                {
                    fin_point = new Point(task_direction * distance);
                }
                else
                {
                    fin_point = new Point(0, -distance, 0);
                }
                setPlane3.AddPoints(new Point[] { fin_point });
                Vector shift = new Vector(fin_point);
                edge1.Item1.Point1 += shift;
                edge1.Item1.Point2 += shift;
                top1 += shift;
                setPlane3.AddPoints(new Point[] { edge1.Item1.Point1, edge1.Item1.Point2, top1 });
            }
            CutAlongPlanes(edge2, edge1, be2, true, true, direction);
        }

        /// <summary>
        /// As CutWithShift, but computes task_direction itself when EdgeCut has not run first, so
        /// Types 2 and 4 still get a direction, and shifts Type 3 along local Y toward be2's side.
        /// </summary>
        void CutWithDirection(Beam be1, Beam be2, double distance = 0)
        {
            LineSegment l1 = nearestEdge(be2, be1);
            int direction;
            LineSegment l2 = nls(be1, be2, out direction);
            Tuple<LineSegment, Point> edge1 = intersect_LineSegment_Edge(l2.Point1, be1, true, 0);
            LineSegment foo = Intersection.LineToLine(new Line(l1.Point1, l1.Point2 - l1.Point1), new Line(l2.Point1, l2.Point2 - l2.Point1));
            bool flag = true;
            if (foo != null)
            {
                pelnovel.SetPlane setPlane2 = new pelnovel.SetPlane(fittingData.Model);
                setPlane2.AddPoints(new Point[] { l2.Point1, l1.Point1, foo.Point1 });
                setPlane2.Begin(be1.GetCoordinateSystem());
                // Both sides are distances between points on the X axis, that is |ΔX| in be1's
                // frame, as in CutWithShift.
                flag = pelnovel.Compare.LE(Distance.PointToPoint(new Point(l1.Point1.X, 0), new Point(l2.Point1.X, 0)), Distance.PointToPoint(new Point(l1.Point1.X, 0), new Point(foo.Point1.X, 0)));
                setPlane2.End();
            }
            Tuple<LineSegment, Point> edge2 = intersect_LineSegment_Edge(l1.Point1, be2, flag, 0);
            Point top1 = edge1.Item2;

            if (distance != 0)
            {
                // Computed from l1, a segment on be1's axis, only when no earlier step set it. An
                // axis along +Y gives (-1,0,0), followed by the same reversals as in EdgeCut, with
                // be2 checked against MainPart.
                if (task_direction == null)
                {
                    Vector buffer1 = new Vector(l1.Point2 - l1.Point1);
                    buffer1.Z = 0;
                    buffer1.Normalize();
                    task_direction = new Vector(-buffer1.Y, buffer1.X, 0);
                    if (direction > 0)
                    {
                        task_direction *= -1;
                    }
                    if (direction > 0 && be2.Equals(fittingData.MainPart))
                    {
                        if (fittingData.Type == 2 || fittingData.Type == 4)
                        {
                            task_direction *= -1;
                        }
                    }
                }
                pelnovel.SetPlane setPlane3 = new pelnovel.SetPlane(fittingData.Model);
                setPlane3.AddPoints(new Point[] { edge1.Item1.Point1, edge1.Item1.Point2, top1, l2.Point1 });

                Point fin_point = null;
                if (fittingData.Type == 2)
                {
                    fin_point = new Point(task_direction * distance);
                }
                else if (fittingData.Type == 3)
                {
                    // Type 3 shifts toward l2's side of Y=0: distance 10 with l2 starting at Y
                    // -250 gives (0,-10,0).
                    fin_point = new Point(0, pelnovel.Compare.LT(l2.Point1.Y, 0) ? -distance : distance, 0);
                }
                else if (fittingData.Type == 4)
                {
                    fin_point = new Point(task_direction * distance);
                }
                else
                {
                    fin_point = new Point(0, -distance, 0);
                }
                setPlane3.AddPoints(new Point[] { fin_point });
                Vector upcoming_point = new Vector(fin_point);

                edge1.Item1.Point1 += upcoming_point;
                edge1.Item1.Point2 += upcoming_point;
                top1 += upcoming_point;

                setPlane3.AddPoints(new Point[] { edge1.Item1.Point1, edge1.Item1.Point2, top1 });
            }
            CutAlongPlanes(edge2, edge1, be2, true, true, direction);
        }

        /// <summary>
        /// Type 3 cuts only the secondary part: Variant 1 uses CutWithDirection, and any other
        /// Variant uses EdgeCut carrying the gap.
        /// </summary>
        void RunMode3()
        {
            if (fittingData.Variant + 1 == 2)
            {
                CutWithDirection(fittingData.MainPart, fittingData.SecondaryPart, fittingData.Gap);
                return;
            }
            EdgeCut(fittingData.SecondaryPart, fittingData.MainPart, false, true, fittingData.Gap);
        }

        /// <summary>
        /// Type 4 mirrors Type 3 and cuts only the main part.
        /// </summary>
        void RunMode4()
        {
            if (fittingData.Variant + 1 == 2)
            {
                CutWithDirection(fittingData.SecondaryPart, fittingData.MainPart, fittingData.Gap);
                return;
            }
            EdgeCut(fittingData.MainPart, fittingData.SecondaryPart, true, true, fittingData.Gap);
        }

        /// <summary>
        /// Type 5, Variants 0–3, cuts both parts without gap or offset. Each side is cut by either
        /// EdgeCut with turn false or by FitBetween.
        /// </summary>
        void RunMode5()
        {
            Beam main = fittingData.MainPart;
            Beam second = fittingData.SecondaryPart;
            switch (fittingData.Variant + 1)
            {
                case 1:
                    EdgeCut(second, main, false, false, 0);
                    EdgeCut(main, second, true, false, 0);
                    break;
                case 2:
                    FitBetween(second, main, false);
                    EdgeCut(main, second, true, false, 0);
                    break;
                case 3:
                    EdgeCut(second, main, false, false, 0);
                    FitBetween(main, second, false);
                    break;
                case 4:
                    FitBetween(second, main, true);
                    FitBetween(main, second, false);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Type 6 cuts only the secondary part: Variant 0 by EdgeCut and Variant 1 by FitBetween.
        /// </summary>
        void RunMode6()
        {
            switch (fittingData.Variant + 1)
            {
                case 1:
                    EdgeCut(fittingData.SecondaryPart, fittingData.MainPart, false, false, 0);
                    break;
                case 2:
                    FitBetween(fittingData.SecondaryPart, fittingData.MainPart, true);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Type 7 cuts only the main part: Variant 0 by EdgeCut and Variant 1 by FitBetween.
        /// </summary>
        void RunMode7()
        {
            switch (fittingData.Variant + 1)
            {
                case 1:
                    EdgeCut(fittingData.MainPart, fittingData.SecondaryPart, true, false, 0);
                    break;
                case 2:
                    FitBetween(fittingData.MainPart, fittingData.SecondaryPart, true);
                    break;
                default:
                    break;
            }
        }

        void CreateConnection()
        {
            Point origin_ini = new Point(0, 0, 0);
            // nearestEdge returns a segment on its second argument's axis, so second_edge lies on
            // the secondary part and main_edge on the main part.
            LineSegment second_edge = nearestEdge(fittingData.MainPart, fittingData.SecondaryPart);
            LineSegment main_edge = nearestEdge(fittingData.SecondaryPart, fittingData.MainPart);
            mainStart = main_edge.Point1;
            mainEnd = main_edge.Point2;
            secondStart = second_edge.Point1;
            secondEnd = second_edge.Point2;

            pelnovel.SetPlane viewPlane = new pelnovel.SetPlane(fittingData.Model);
            Vector vector = new Vector(mainEnd - mainStart);
            bool planeSet = false;
            // The view frame opens only when the main axis has a non-zero X or Z part after
            // rounding to two decimals. An axis such as (0, 5000, 0.004) keeps the current frame,
            // and planeSet records which case applied.
            if (Math.Round(vector.X, 2) != 0 || Math.Round(vector.Z, 2) != 0)
            {
                viewPlane.AddPoints(new Point[] { vector, mainStart, mainEnd, secondStart, secondEnd });
                viewPlane.Begin(origin_ini, new Vector(1000, 0, 0), vector);
                planeSet = true;
            }

            // Start becomes the end nearer the frame origin. Ends at 6000 and 0 from it are
            // swapped, so mainStart is the one at 0.
            if (pelnovel.Compare.LT(Distance.PointToPoint(origin_ini, mainEnd), Distance.PointToPoint(origin_ini, mainStart)))
            {
                mainStart = main_edge.Point2;
                mainEnd = main_edge.Point1;
            }
            if (pelnovel.Compare.LT(Distance.PointToPoint(origin_ini, secondEnd), Distance.PointToPoint(origin_ini, secondStart)))
            {
                secondStart = second_edge.Point2;
                secondEnd = second_edge.Point1;
            }

            // Created here and nowhere else. Every later intersect_LineSegment_Edge call registers
            // its points with this instance until End below.
            ptPlane = new pelnovel.SetPlane(fittingData.Model);
            ptPlane.AddPoints(new Point[] { mainStart, mainEnd, secondStart, secondEnd });
            vector = new Vector(mainEnd - mainStart);

            // dist0, dist1 and dist2 are the secondary axis's spread in Y, Z and X, and they
            // decide which neighbour of the main axis becomes AxisY.
            double dist0 = Distance.PointToPoint(new Point(0, secondEnd.Y, 0), new Point(0, secondStart.Y, 0));
            double dist1 = Distance.PointToPoint(new Point(0, 0, secondEnd.Z), new Point(0, 0, secondStart.Z));
            double dist2 = Distance.PointToPoint(new Point(secondEnd.X, 0, 0), new Point(secondStart.X, 0, 0));
            double absX = Math.Abs(vector.X);
            double absY = Math.Abs(vector.Y);
            double absZ = Math.Abs(vector.Z);

            Vector axisY = null;
            // If the main axis runs mostly along X, for example (6000,0,0), a secondary spreading
            // in Y gives AxisY (0,6000,0) and a vertical secondary gives (0,0,6000), so the
            // working plane holds the secondary's run. Ties in the magnitude tests fall through to
            // the later branches.
            if (pelnovel.Compare.GT(absX, absY) && pelnovel.Compare.GT(absX, absZ))
            {
                if (pelnovel.Compare.GT(dist0, dist1))
                {
                    axisY = new Vector(-vector.Y, vector.X, vector.Z);
                }
                else
                {
                    axisY = new Vector(vector.Z, vector.Y, vector.X);
                }
            }
            else if (pelnovel.Compare.GT(absZ, absY) && pelnovel.Compare.GT(absZ, absX))
            {
                if (pelnovel.Compare.GT(dist0, dist2))
                {
                    axisY = new Vector(vector.X, vector.Z, vector.Y);
                }
                else
                {
                    axisY = new Vector(vector.Z, vector.Y, vector.X);
                }
            }
            else if (pelnovel.Compare.GT(dist1, dist2))
            {
                axisY = new Vector(vector.X, vector.Z, vector.Y);
            }
            else if (pelnovel.Compare.LT(secondEnd.X, origin_ini.X))
            {
                int sign = 1;
                if (vector.Y > 0)
                {
                    sign = -1;
                }
                axisY = new Vector(vector.Y * sign, vector.X, vector.Z);
            }
            else
            {
                axisY = new Vector(Math.Abs(vector.Y), vector.X, vector.Z);
            }

            // Opens the working frame with its origin at mainStart, X along the main axis and Y as
            // chosen above.
            ptPlane.Begin(mainStart, vector, axisY);
            // A Type outside 0–7 matches no case and no cuts are made, though UpdateAssembly still
            // runs.
            switch ((FittingType)fittingData.Type)
            {
                case FittingType.Mode0:
                    RunMode0();
                    break;
                case FittingType.Mode1:
                    RunMode1();
                    break;
                case FittingType.Mode2:
                    RunMode2();
                    break;
                case FittingType.Mode3:
                    RunMode3();
                    break;
                case FittingType.Mode4:
                    RunMode4();
                    break;
                case FittingType.Mode5:
                    RunMode5();
                    break;
                case FittingType.Mode6:
                    RunMode6();
                    break;
                case FittingType.Mode7:
                    RunMode7();
                    break;
            }
            UpdateAssembly(fittingData.MainPart, fittingData.SecondaryPart);
            // Frames close in the reverse order of opening: ptPlane first, then viewPlane if it
            // was opened.
            ptPlane.End();

            if (planeSet)
            {
                viewPlane.End();
            }
        }

        /// <summary>
        /// Each edge defines a vertical plane, spanned by its direction and a vertical up vector,
        /// and the two planes meet in a vertical line. The cut plane sits on that line, square to
        /// the edge chosen by useFirst, with AxisX vertical and AxisY = edge × up. Example: edge1
        /// along X at Y=100 and edge2 along Y at X=500 meet at (500,100), and useFirst gives the
        /// plane X=500 across edge1. Parallel edges give no line, and then nothing is cut.
        /// </summary>
        void CutAlongPlanes(Tuple<LineSegment, Point> edge1, Tuple<LineSegment, Point> edge2, Beam beam, bool turn, bool useFirst, int direction)
        {
            Vector axis1 = new Vector(edge1.Item1.Point2 - edge1.Item1.Point1);
            Vector up1 = new Vector(0, 0, edge1.Item1.Point1.Z - 1000);
            Vector axis2 = new Vector(edge2.Item1.Point2 - edge2.Item1.Point1);
            Vector up2 = new Vector(0, 0, edge2.Item1.Point1.Z - 1000);
            Line line = Intersection.PlaneToPlane(new GeometricPlane(edge1.Item1.Point1, axis1, up1), new GeometricPlane(edge2.Item1.Point1, axis2, up2));
            if (line == null) return;

            Plane plane = new Plane();
            plane.Origin = line.Origin;
            Point hit;
            if (useFirst)
            {
                plane.AxisX = up1;
                plane.AxisY = new Vector(Vector.Cross(axis1, up1));
                // hit is where the chosen edge crosses the cut plane. Like cross in EdgeCut, it
                // decides between a plain CutPlane and ApplyCut.
                hit = Intersection.LineToPlane(new Line(edge1.Item1.Point1, edge1.Item1.Point2), new GeometricPlane(plane.Origin, plane.AxisX, plane.AxisY));
            }
            else
            {
                plane.AxisX = up2;
                plane.AxisY = new Vector(Vector.Cross(axis2, up2));
                hit = Intersection.LineToPlane(new Line(edge2.Item1.Point1, edge2.Item1.Point2), new GeometricPlane(plane.Origin, plane.AxisX, plane.AxisY));
            }

            if (hit != null)
            {
                int rot = 1;
                int type = fittingData.Type;
                int variant = fittingData.Variant;
                double distStart;
                double distEnd;
                if (beam.Equals(fittingData.MainPart))
                {
                    distStart = Distance.PointToPoint(hit, mainStart);
                    distEnd = Distance.PointToPoint(hit, mainEnd);
                    if (direction == 2)
                    {
                        if (type == 1 && variant > 1 || type == 2 && (variant == 1 || variant == 3 || variant == 5) || type == 4 && variant == 1)
                        {
                            rot = -1;
                        }
                    }
                }
                else
                {
                    distStart = Distance.PointToPoint(hit, secondStart);
                    distEnd = Distance.PointToPoint(hit, secondEnd);
                    // For the secondary part, a crossing near its end always reverses AxisY. A
                    // mid-span crossing flagged 2 reverses it only for the listed Type/Variant
                    // pairs.
                    if (direction == 0)
                    {
                        rot = -1;
                    }
                    if (direction == 2)
                    {
                        if (type == 2 && (variant == 1 || variant == 4 || variant == 5) || type == 6 && variant == 0 || type == 7)
                        {
                            rot = -1;
                        }
                    }
                }

                // With secondStart at 0, secondEnd at 4000 and hit 3900 along, distEnd 100 takes
                // the CutPlane path. A mid-span crossing always takes it.
                if (pelnovel.Compare.LT(distEnd, distStart) || direction > 0)
                {
                    CutPlane cut = new CutPlane();
                    cut.Father = beam;
                    plane.AxisY *= rot;
                    cut.Plane = plane;
                    cut.Insert();
                    return;
                }
            }

            Canvi1(beam, plane);
            ApplyCut(beam, plane.Origin, plane.AxisX, plane.AxisY, Flip(beam));
        }

        /// <summary>
        /// Names fittingData.Type values 0–7 for the dispatch in CreateConnection.
        /// </summary>
        private enum FittingType
        {
            Mode0 = 0,
            Mode1 = 1,
            Mode2 = 2,
            Mode3 = 3,
            Mode4 = 4,
            Mode5 = 5,
            Mode6 = 6,
            Mode7 = 7,
        }

        /// <summary>
        /// Values of fittingData.AssemblyMode as UpdateAssembly reads them.
        /// </summary>
        private enum AssemblyAction
        {
            Unassign = 0,
            AddPart = 1,
            AddAssembly = 2,
            CreateWeld = 3,
        }

        private enum OnOff
        {
            Off = 0,
            On = 1,
        }

        private enum Corner
        {
            Corner0 = 0,
            Corner1 = 1,
            Corner2 = 2,
            Corner3 = 3,
        }
    }
}
