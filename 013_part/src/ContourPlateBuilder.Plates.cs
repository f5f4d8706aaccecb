/*
 * Turns the outline of a cut candidate into contour plates. CreatePlates walks each edge of the
 * outline, clips it against cutPolygon and sorts the mostly horizontal pieces into cut candidates,
 * setting one rectangle edge aside as a reference section (rez_sec). The candidates are then
 * ordered and split into a right line, a left line and one secondary line. They are passed to
 * create_cast_units_base_on_position or create_cast_units_between_sections, together with an
 * offset of half the distance between the chosen lines. CreateContourPlate builds and inserts a
 * single plate from a base point, a width and a depth, tags it, attaches it to basePart, and
 * records failures in cutCount and allConnected.
 */
using pelnovel;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using TSM = Tekla.Structures.Model;
using TSG = Tekla.Structures.Geometry3d;

internal partial class ContourPlateBuilder
{

    /// <summary>
    /// Besides passing c on to the cast-unit helpers, only c.outline is read here. Results are
    /// appended to cutResults, and the method returns without output when no candidate survives.
    /// </summary>
    private void CreatePlates(CutCandidate2 c)
    {
        TSM.Polygon p = c.outline;
        // lis_cor_rez collects the candidate edges. rez_sec holds the clipped reference edge of a
        // rectangle and rez_sec_ls the edge it came from. TS_cut records that some clipped piece
        // ran closer to Y than to X.
        List<CutCandidate> lis_cor_rez = new List<CutCandidate>();
        TSG.LineSegment rez_sec = null;
        TSG.LineSegment rez_sec_ls = null;
        bool TS_cut = false;

        // Each polygon edge is visited once, and the last one wraps back to point 0.
        for (int i = 0; i < p.Points.Count; i++)
        {
            int n;
            if (i == p.Points.Count - 1)
                n = 0;
            else
                n = i + 1;
            TSG.Point p2 = p.Points[n] as TSG.Point;
            TSG.Point p1 = p.Points[i] as TSG.Point;
            TSG.LineSegment l = new TSG.LineSegment(p2, p1);

            // Only the parts of the edge inside cutPolygon are kept, so an empty list means no
            // part of the edge lies inside it.
            List<TSG.LineSegment> lis_cut = Geo.CutLineByPolygon2D(l, this.cutPolygon, true, false);
            if (lis_cut.Count == 0)
            {
                TSG.Vector v = new TSG.Vector(p2 - p1);
                v.Normalize();

                // This fallback applies only to mostly horizontal edges: a direction of (0.8,0.6)
                // qualifies, while (0.6,0.8) does not. The longest polygon segment then replaces
                // l, so later steps treat it as the original edge.
                if (Compare.GT(Math.Abs(v.X), Math.Abs(v.Y)))
                {
                    List<TSG.LineSegment> lis_s1 = this.get_line_segments_from_polygon(p, false);
                    TSG.LineSegment longest_sec = null;
                    if (lis_s1.Count > 1)
                        longest_sec = this.get_longest_line_segment(lis_s1, l, false);
                    else if (lis_s1.Count > 0)
                        longest_sec = lis_s1[0];

                    if (longest_sec != null)
                    {
                        lis_cut.Add(longest_sec);
                        l = longest_sec;
                    }
                }
            }


            if (lis_cut.Count > 0)
            {
                // Only the first clipped piece is used, and check_order_of_point_in_list_segment
                // may swap p1 and p2 before the direction is taken.
                int r_index = 0;
                p1 = lis_cut[r_index].Point1;
                p2 = lis_cut[r_index].Point2;
                this.check_order_of_point_in_list_segment(lis_cut, ref p1, ref p2);
                TSG.Vector v = new TSG.Vector(p1 - p2);
                v.Normalize();

                // Mostly vertical pieces become no candidate; they only set TS_cut, which enables
                // the fallback after the loop.
                if (Compare.GT(Math.Abs(v.X), Math.Abs(v.Y)))
                {
                    CutCandidate item = new CutCandidate();
                    TSG.LineSegment opositeSegment;
                    // Non-rectangle edges become candidates at once, while a rectangle edge
                    // competes for the reference slot below.
                    if (!this.is_rectangle(new TSG.LineSegment(p1, p2), out opositeSegment))
                    {
                        item.l1 = new TSG.Line(p1, p2);
                        item.ls_original = l;
                        lis_cor_rez.Add(item);
                    }
                    else
                    {
                        bool connect_to_first = false;
                        if (rez_sec != null)
                        {
                            // Edges are compared on Y only, and each takes the smaller of its
                            // distances to minPoint.Y and bottomPoint.Y. With minPoint.Y 0,
                            // bottomPoint.Y 100 and a stored Point2.Y of 40, the stored edge
                            // scores 40. A current Point2.Y of 95 scores 5, so the current edge
                            // takes over the reference slot.
                            double dist3 = TSG.Distance.PointToPoint(new TSG.Point(0, this.minPoint.Y, 0), new TSG.Point(0, rez_sec.Point2.Y, 0));
                            double dist4 = TSG.Distance.PointToPoint(new TSG.Point(0, this.bottomPoint.Y, 0), new TSG.Point(0, rez_sec.Point2.Y, 0));

                            double dist1 = TSG.Distance.PointToPoint(new TSG.Point(0, this.minPoint.Y, 0), new TSG.Point(0, l.Point2.Y, 0));
                            double dist2 = TSG.Distance.PointToPoint(new TSG.Point(0, this.bottomPoint.Y, 0), new TSG.Point(0, l.Point2.Y, 0));

                            if (Compare.LT(dist3, dist4))
                                dist4 = dist3;
                            if (Compare.LT(dist1, dist2))
                                dist2 = dist1;

                            if (Compare.LT(dist2, dist4))
                                connect_to_first = true;
                        }


                        // The displaced reference becomes an ordinary candidate with its own
                        // original edge, and the current edge is stored as the new reference.
                        if (rez_sec != null && connect_to_first != false)
                        {
                            item.l1 = new TSG.Line(rez_sec.Point1, rez_sec.Point2);
                            item.ls_original = rez_sec_ls;
                            lis_cor_rez.Add(item);
                            rez_sec = new TSG.LineSegment(p1, p2);
                            rez_sec_ls = l;
                        }
                        else if (rez_sec != null)
                        {
                            // A rectangle edge that loses keeps its clipped piece as ls_original
                            // instead of the source edge l.
                            item.l1 = new TSG.Line(p1, p2);
                            item.ls_original = new TSG.LineSegment(p1, p2);
                            lis_cor_rez.Add(item);
                        }
                        else
                        {
                            // The first rectangle edge met is stored without any comparison.
                            rez_sec = new TSG.LineSegment(p1, p2);
                            rez_sec_ls = l;
                        }

                    }
                }
                else
                    TS_cut = true;
            }
        }

        // When only vertical pieces were found, every polygon segment becomes a candidate except
        // the reference, matched in either direction. If no reference exists, the first segment is
        // taken as one and skipped.
        if (lis_cor_rez.Count == 0)
        {
            if (TS_cut)
            {
                //create plates
                List<TSG.LineSegment> ls1 = this.get_line_segments_from_polygon(p, false);
                if (ls1.Count > 0)
                {
                    int i_start = 0;
                    if (rez_sec == null)
                    {
                        rez_sec = ls1[0];
                        rez_sec_ls = rez_sec;
                        ++i_start;
                    }
                    for (int i = i_start; i < ls1.Count; i++)
                    {
                        if (!(Geo.CompareTwoLinesSegment2D(rez_sec, ls1[i]) || Geo.CompareTwoLinesSegment2D(new TSG.LineSegment(rez_sec.Point2, rez_sec.Point1), ls1[i])))
                        {
                            CutCandidate citem = new CutCandidate();
                            citem.l1 = new TSG.Line(ls1[i].Point1, ls1[i].Point2);
                            citem.ls_original = ls1[i];
                            lis_cor_rez.Add(citem);
                        }
                    }
                }
            }
        }

        // complete_cut_candidates may still change the list and both reference values, so the
        // checks below work on its output.
        this.complete_cut_candidates(ref lis_cor_rez, ref rez_sec, ref rez_sec_ls);

        TSG.Line l1 = null;
        TSG.Line l2 = null;
        TSG.Line l2_secundary = null;
        TSG.LineSegment l1_lss = null;
        TSG.LineSegment l2_lss = null;
        TSG.LineSegment l2_lss_seccundary = null;
        TSG.Vector template_line_v = null;

        if (lis_cor_rez.Count > 0)
        {
            // template_line_v is the reference direction turned 90 degrees in the XY plane,
            // mapping (x, y) to (-y, x); a direction of (1,0,0) gives (0,1,0). Without a
            // reference, the first polygon segment supplies the direction.
            if (rez_sec == null)
            {
                List<TSG.LineSegment> ls2 = this.get_line_segments_from_polygon(p, false);
                if (ls2.Count > 0)
                {
                    template_line_v = ls2[0].GetDirectionVector();
                    template_line_v.Normalize();
                    template_line_v = new TSG.Vector(-1 * template_line_v.Y, template_line_v.X, template_line_v.Z);
                }
            }
            if (rez_sec != null)
            {
                template_line_v = rez_sec.GetDirectionVector();
                template_line_v.Normalize();
                template_line_v = new TSG.Vector(-1 * template_line_v.Y, template_line_v.X, template_line_v.Z);
            }

            // The order set here decides which candidate reaches each slot first, and which later
            // candidate overwrites l2_secundary.
            this.check_order_TW_lis_for_distance_to_origin(ref lis_cor_rez, ref rez_sec, ref rez_sec_ls, false);

            for (int i = 0; i < lis_cor_rez.Count; i++)
            {
                TSG.Point pp1 = lis_cor_rez[i].l1.Origin;

                bool is_right = this.is_left_right(lis_cor_rez[i].ls_original, p.Points, false);

                // With several candidates the side test is inverted, so right and left swap
                // compared with the single-candidate case.
                if (lis_cor_rez.Count > 1)
                    is_right = !is_right;

                // Right-hand candidates fill l1 and left-hand ones fill l2. When a side is already
                // taken, the line whose origin has the smaller X stays primary and the other moves
                // to l2_secundary. Both sides share that slot, so a later move overwrites an
                // earlier one.
                if (is_right)
                {
                    if (l1 != null)
                    {
                        if (Compare.LT(l1.Origin.X, (pp1).X))
                        {
                            l2_secundary = lis_cor_rez[i].l1;
                            l2_lss_seccundary = lis_cor_rez[i].ls_original;
                        }
                        else
                        {
                            l2_secundary = l1;
                            l2_lss_seccundary = l1_lss;

                            l1 = lis_cor_rez[i].l1;
                            l1_lss = lis_cor_rez[i].ls_original;
                        }
                    }
                    else
                    {
                        l1 = lis_cor_rez[i].l1;
                        l1_lss = lis_cor_rez[i].ls_original;
                    }
                }
                else
                {
                    if (l2 != null)
                    {
                        if (Compare.LT(l2.Origin.X, (pp1).X))
                        {
                            l2_secundary = lis_cor_rez[i].l1;
                            l2_lss_seccundary = lis_cor_rez[i].ls_original;
                        }
                        else
                        {
                            l2_secundary = l2;
                            l2_lss_seccundary = l2_lss;

                            l2 = lis_cor_rez[i].l1;
                            l2_lss = lis_cor_rez[i].ls_original;
                        }
                    }
                    else
                    {
                        l2 = lis_cor_rez[i].l1;
                        l2_lss = lis_cor_rez[i].ls_original;
                    }

                }
            }
        }
        else
        {
            return;
        }

        TSG.Vector direction_v_right = null;

        // Without a reference, plates are laid between two candidate lines, with l1 preferred as
        // the drawing line; if l2 also exists, it replaces any secondary line. The offset is
        // perpendicular to the secondary line and half their distance long. A zero distance
        // creates nothing, and this branch always returns.
        if (rez_sec == null)
        {
            if (l2_secundary != null || (l1 != null && l2 != null))
            {
                double mode_ab = 1;
                TSG.Line drawing_line;
                TSG.LineSegment drawing_line_seg;
                if (l1 != null)
                {
                    drawing_line = l1;
                    drawing_line_seg = l1_lss;
                    if (l2 != null)
                    {
                        l2_secundary = l2;
                        l2_lss_seccundary = l2_lss;
                    }
                }
                else
                {
                    drawing_line = l2;
                    drawing_line_seg = l2_lss;
                }

                TSG.Vector dir1 = new TSG.Vector(l2_secundary.Direction);
                dir1.Normalize();
                double dist2 = TSG.Distance.PointToLine(this.getTSGPoint(l2_secundary), drawing_line);
                TSG.Vector direction_v = new TSG.Vector(-1 * dir1.Y, dir1.X, 0);
                direction_v *= mode_ab * (dist2 / 2);
                if (Compare.NZ(dist2))
                    this.cutResults.AddRange(this.create_cast_units_base_on_position(drawing_line_seg, new TSG.LineSegment(l2_secundary.Origin, new TSG.Point(l2_secundary.Origin + (TSG.Point)l2_secundary.Direction)), direction_v, dist2, false, c, template_line_v));
                return;
            }
        }

        double mode_a = 1;

        List<TSG.Line> lis_lines = new List<TSG.Line>();
        List<TSG.LineSegment> lis_lines_ss = new List<TSG.LineSegment>();

        // ind_none_zero marks l2 at index 0 and ind_zero_zero marks l1's index, each staying -1
        // when that line is missing. lis_lines_ss stays parallel to lis_lines.
        int ind_zero_zero = -1;
        int ind_none_zero = -1;
        if (l2 != null)
        {
            lis_lines.Add(l2);
            lis_lines_ss.Add(l2_lss);
            ind_none_zero = 0;
        }
        if (l1 != null)
        {
            lis_lines.Add(l1);
            lis_lines_ss.Add(l1_lss);
            ind_zero_zero = lis_lines.Count - 1;
        }
        if (l2_secundary != null)
        {
            lis_lines.Add(l2_secundary);
            lis_lines_ss.Add(l2_lss_seccundary);
        }



        int index_line;
        // With several lines and a reference edge, get_index_from_list_lines picks which one
        // becomes l1. mode_a turns to -1 when the picked line is the right-hand l1, and also when
        // l1 is the only choice; with neither, l2 stands in for l1.
        if (lis_lines.Count > 1 && rez_sec_ls != null)
        {
            index_line = get_index_from_list_lines(lis_lines, false, ind_none_zero, new TSG.Line(rez_sec_ls.Point1, rez_sec_ls.Point2));

            l1 = lis_lines[index_line];
            l1_lss = lis_lines_ss[index_line];

            if (ind_zero_zero == index_line)
                mode_a = -1;
        }
        else if (l1 != null)
        {
            mode_a = -1;
        }
        else
        {
            l1 = l2;
            l1_lss = l2_lss;
        }

        double distance;

        TSG.Line drawing_line_1 = null;
        TSG.LineSegment tw_l3;
        if (rez_sec_ls != null)
        {
            // The distance runs from a point of the reference edge to l1, and the drawing line is
            // the side opposite the reference rectangle. Without a reference edge,
            // get_distance_from_collections_lines supplies both values.
            distance = TSG.Distance.PointToLine(this.getTSGPoint(new TSG.Line(rez_sec_ls.Point1, rez_sec_ls.Point2)), l1);
            tw_l3 = null;
            if (this.is_rectangle(rez_sec, out tw_l3))
                drawing_line_1 = new TSG.Line(tw_l3.Point1, tw_l3.Point2);
        }
        else
            distance = this.get_distance_from_collections_lines(l1, false, !(l2 == null), ref drawing_line_1);
        // No drawing line means no plates.
        if (drawing_line_1 == null)
            return;
        // A zero result is measured again the other way, from a point of l1 to the reference line.
        if (Compare.ZR(distance) && rez_sec_ls != null)
        {
            distance = TSG.Distance.PointToLine(this.getTSGPoint(l1), new TSG.Line(rez_sec_ls.Point1, rez_sec_ls.Point2));
        }

        TSG.Vector v3 = new TSG.Vector(l1.Direction);
        v3.Normalize();

        // The offset is l1's direction turned 90 degrees, half the distance long and signed by
        // mode_a, and it is flipped when both X and Y are negative. Direction (0.6,-0.8) gives
        // (0.8,0.6); a distance of 200 makes (80,60); a mode_a of -1 makes (-80,-60), which is
        // flipped back to (80,60).
        direction_v_right = new TSG.Vector(-1 * v3.Y, v3.X, 0);
        direction_v_right *= (distance / 2);
        direction_v_right *= mode_a;

        if (Compare.LT(direction_v_right.X, 0) && Compare.LT(direction_v_right.Y, 0))
            direction_v_right *= -1;

        // Without a reference edge, one is derived by offsetting l1_lss by the Y part of the
        // offset towards drawing_line_1. If get_offset_sec returns null, a unit-length segment
        // along the drawing line is used instead.
        if (rez_sec_ls == null)
        {
            if (drawing_line_1 != null)
            {
                rez_sec_ls = this.get_offset_sec(l1_lss, new TSG.Vector(0, direction_v_right.Y, 0), drawing_line_1);
                if (rez_sec_ls == null)
                    rez_sec_ls = new TSG.LineSegment(drawing_line_1.Origin, drawing_line_1.Origin + (TSG.Point)drawing_line_1.Direction);
            }
            else
            {
                rez_sec_ls = new TSG.LineSegment(new TSG.Point(l1_lss.Point1 + 2 * direction_v_right), new TSG.Point(l1_lss.Point2 + 2 * direction_v_right));
            }
        }
        // When a left line exists, the offset is reversed and the boolean flag passed to
        // create_cast_units_between_sections is true.
        if (l2 != null)
            this.cutResults.AddRange(this.create_cast_units_between_sections(rez_sec_ls, l1_lss, -1 * direction_v_right, distance, false, true, c, template_line_v));
        else
            this.cutResults.AddRange(this.create_cast_units_between_sections(rez_sec_ls, l1_lss, direction_v_right, distance, false, false, c, template_line_v));
        return;
    }

    /// <summary>
    /// The plate's first side runs from p1 along v_dir for my_dist: p1 (0,0,0), v_dir (1,0,0) and
    /// my_dist 500 give p3 (500,0,0). cp_cut finds the far side from 100-unit probes pointing
    /// against direction_vector. The method returns null when cp_cut rejects the cut, when p3
    /// coincides with p1, or when insertion fails.
    /// </summary>
    private TSM.ContourPlate CreateContourPlate(TSG.Point p1, TSG.Vector v_dir, TSG.LineSegment ls1_low_edge, TSG.LineSegment ls_second, TSG.Vector direction_vector, double my_dist, double prof, int type, double degree)
    {
        TSM.ContourPlate rez = null;

        TSG.Point p3 = new TSG.Point(p1 + v_dir * (my_dist));

        TSG.LineSegment l_p = new TSG.LineSegment(p1, new TSG.Point(p1 - direction_vector * (100)));
        TSG.LineSegment l_p3 = new TSG.LineSegment(p3, new TSG.Point(p3 - direction_vector * (100)));

        TSG.Point s_p = null;
        TSG.Point s_p_third = null;

        //select if is cut or not
        bool cut_b_possible = this.cp_cut(l_p, l_p3, ls_second, ls1_low_edge, ref s_p, ref s_p_third, ref p3);
        if (!cut_b_possible)
            return rez;

        if (Tekla.Structures.Geometry3d.Point.AreEqual(p1, p3))
            return null;

        // All four corners pass through adjust_point before the contour is built.
        p1 = adjust_point(p1);
        p3 = adjust_point(p3);
        s_p_third = adjust_point(s_p_third);
        s_p = adjust_point(s_p);

        //prepare data for plate. change depending of what we get
        TSM.ContourPoint cp1 = new TSM.ContourPoint(p1, null);
        TSM.ContourPoint cp3 = new TSM.ContourPoint(p3, null);
        TSM.ContourPoint cp_s_p_third = new TSM.ContourPoint(s_p_third, null);
        TSM.ContourPoint cp_s_p = new TSM.ContourPoint(s_p, null);

        rez = new TSM.ContourPlate();
        // Corners are added in the order p1, p3, s_p_third, s_p; when the last two coincide in 2D,
        // the plate becomes a triangle.
        rez.AddContourPoint(cp1);
        rez.AddContourPoint(cp3);
        rez.AddContourPoint(cp_s_p_third);
        if (!Geo.CompareTwoPoints2D(cp_s_p_third, cp_s_p))
            rez.AddContourPoint(cp_s_p);

        rez.PartNumber.Prefix = this.sectionInfo.startNumPartPrefix;
        rez.PartNumber.StartNumber = this.sectionInfo.startNumPart;
        rez.AssemblyNumber.Prefix = this.sectionInfo.startNumAssPrefix;
        rez.AssemblyNumber.StartNumber = this.sectionInfo.startNumAss;
        rez.Material.MaterialString = this.sectionInfo.material;
        rez.Name = this.sectionInfo.name;
        rez.Class = this.sectionInfo.plateClass;
        rez.Finish = this.sectionInfo.finishPlate;
        rez.CastUnitType = this.sectionInfo.cast_unit;

        // prof becomes the profile thickness. A type of 1 selects FRONT depth, and any other value
        // selects BEHIND.
        double my_z = prof;
        if (type == 1)
            rez.Position.Depth = TSM.Position.DepthEnum.FRONT;
        else
            rez.Position.Depth = TSM.Position.DepthEnum.BEHIND;

        // The thickness is appended to a resource prefix with commas turned into dots, so a
        // culture that prints 12,5 still yields 12.5.
        rez.Profile.ProfileString = ResourceStringLoader.GetString(31720) + my_z.ToString().Replace(',', '.');

        // On a failed insert, cutCount is incremented and null is returned, so the user property
        // and the connection are skipped.
        if (!rez.Insert())
        {
            this.cutCount++;
            rez = null;
            return rez;
        }
        rez.SetUserProperty(ResourceStringLoader.GetString(31725), this.sectionInfo.text);

        // A cast_unit_mode of 0 joins the plate to basePart as a cast unit and 1 joins it as a
        // subassembly; other values leave it unconnected. Any failed join sets allConnected to
        // false.
        if (this.context.cast_unit_mode == 0)
        {
            if (!Connection.ConnectPartToPart(this.basePart, rez, Constants.ConnectionType.CAST_UNIT, null))
                this.allConnected = false;
        }
        else if (this.context.cast_unit_mode == 1)
        {
            if (!Connection.ConnectPartToPart(this.basePart, rez, Constants.ConnectionType.SUBASSEMBLY, null))
                this.allConnected = false;
        }


        return rez;
    }

}
