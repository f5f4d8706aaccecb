using System;
using System.Collections.Generic;
using System.Linq;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Catalogs;
using Compare = pelnovel.Compare;
using Geo = pelnovel.Geo;

internal partial class PlateConverter
{
    // Splits a profile into separate or bent plates depending on the profile type and the settings
    private List<Part> BuildProfileParts(
        Beam part,
        List<double> profile_params,
        Point position,
        int variant,
        Point pt1,
        Point pt2,
        bool reverse_contour,
        ProfileItem.ProfileItemTypeEnum profileType,
        pelnovel.PrivoRix loc
        )
    {
        // Collects every part this method creates. It is returned to the caller and also passed to
        // the welding and property-copy steps at the end.
        List<Part> output = new List<Part>();
        // plate1 to plate5 are the straight plates built after the branch chain from the matching
        // pt1_n/pt2_n start/end pairs and cont_n size names.
        Beam plate1 = null;
        Beam plate2 = null;
        Beam plate3 = null;
        Beam plate4 = null;
        Beam plate5 = null;
        // pt1_n/pt2_n are the start and end points of straight plate n. pt1_6/pt2_6 are reused for
        // each outline segment in the generic path.
        Point pt1_1 = new Point();
        Point pt2_1 = new Point();
        Point pt1_2 = new Point();
        Point pt2_2 = new Point();
        Point pt1_3 = new Point();
        Point pt2_3 = new Point();
        Point pt1_4 = new Point();
        Point pt2_4 = new Point();
        Point pt1_5 = new Point();
        Point pt2_5 = new Point();
        Point pt1_6 = new Point();
        Point pt2_6 = new Point();
        // Corner points of a bent cross-section polyline. They stay null unless a bent branch
        // runs.
        Point pt1j = null;
        Point pt2j = null;
        Point pt1j1 = null;
        Point pt2j1 = null;
        // Size names for plates 1 to 5. cont_6 is the size string that goes into CutPartOffsets
        // for a bent polyline.
        string cont_1 = string.Empty;
        string cont_2 = string.Empty;
        string cont_3 = string.Empty;
        string cont_4 = string.Empty;
        string cont_5 = string.Empty;
        string cont_6 = string.Empty;
        // Set by a branch that filled the pt1_n/pt2_n pairs. Without it, none of the straight
        // plates near the end are built.
        bool changed_positions = false;
        CutPlane cutPlane = null;
        Fitting start_2 = null;
        Fitting start_4 = null;
        // Per-plate switches. Plates 4 and 5 are further limited to tube profiles, and plate2 is
        // skipped for them.
        bool is_plate1_create = true;
        bool is_plate2_create = true;
        bool is_plate3_create = true;
        bool is_plate4_create = true;
        bool is_plate5_create = true;
        // Read only by the C branch, which builds nothing unless the parameter count is 3 or 4.
        bool is_params_valid = false;
        // W is the overall width, W3 the height, and W1/W2 the thicknesses as each branch reads
        // them. W and W3 are also passed to CreatePlates, so they stay 0.0 after branches that
        // don't set them.
        double W = 0.0;
        double W1 = 0.0;
        double W2 = 0.0;
        double W3 = 0.0;
        // Half the X distance between the beam's start and end points; for example start X 0 and
        // end X 6000 give 3000. Cross-section points use it as their X.
        double shrt = Math.Abs(part.EndPoint.X - part.StartPoint.X) / 2;
        // Corner-overlap amounts filled by ComputeCornerOffset(s). The generic outline loop later
        // reuses _offset_1 for an angle and _offset_3 for an X shift.
        double _offset_1 = 0;
        double _offset_2 = 0;
        double _offset_3 = 0;
        bool bend_create;
        // TryCreatePolygons fills contour, contour1 and contour2 by ref. SelectPolygonByPlacing
        // then picks one of them into contourm.
        Polygon contour = new Polygon();
        Polygon contour1 = new Polygon();
        Polygon contour2 = new Polygon();
        Polygon contourm = new Polygon();
        double profile_w = 0.0;
        // A point 1000 units along X, used as the third reference point when a segment's work
        // plane and beam plane are set.
        Vector info_par_1 = new Vector(0, 0, 1000);
        Point _pt1_;
        // Beams inserted one per outline segment. They reach output only in the last else of the
        // generic path.
        List<Beam> modeled_parts = new List<Beam>();
        // Parallel lists: each polyline in contourPolygons has its size string at the same index
        // in CutPartOffsets, and CreatePlates reads them as pairs.
        List<List<Point>> contourPolygons = new List<List<Point>>();
        List<string> CutPartOffsets = new List<string>();
        int i;
        // Each pass overwrites profile_w, so it ends up with the thickness of the last BeamItems
        // entry, or stays 0.0 when the list is empty.
        for (i = 0; i < BeamItems.Count; i++)
        {
            profile_w = GetProfileThickness(((Part)BeamItems[i].Beam).Profile.ProfileString);
        }
        if (profileType == ProfileItem.ProfileItemTypeEnum.PROFILE_T)
        {
            // position is passed by ref, so any shift made here applies to every point computed
            // below.
            ApplyPositionOffsets(
                ref position,
                part,
                profile_params[0],
                profile_params[3],
                reverse_contour
                );
            // A T profile yields only two plates, the flange (plate1) and the stem (plate2).
            is_plate3_create = false;
            // Flange centre line sits (p0 - p2)/2 above position.Y. For p0 = 200 and p2 = 10 that
            // is +95. Its length is the X span of pt1..pt2, measured from position.X.
            pt1_1 = new Point(position.X, position.Y + (profile_params[0] / 2 - profile_params[2] / 2), position.Z);
            pt2_1 = new Point(position.X + Math.Abs(pt2.X - pt1.X), position.Y + (profile_params[0] / 2 - profile_params[2] / 2), position.Z);
            cont_1 = FormatPlateName(profile_params[3], profile_params[2]);
            // The stem sits p2/2 below position.Y and gets depth p0 - p2. With the numbers above
            // that is Y - 5 and a depth of 190.
            pt1_2 = new Point(position.X, position.Y - profile_params[2] / 2, position.Z);
            pt2_2 = new Point(position.X + Math.Abs(pt2.X - pt1.X), position.Y - profile_params[2] / 2, position.Z);
            cont_2 = FormatPlateName(profile_params[0] - profile_params[2], profile_params[1]);
            changed_positions = true;
        }
        else if (profileType == ProfileItem.ProfileItemTypeEnum.PROFILE_L && Settings.rectangularType == 1 && Settings.bentPlate == 1)
        {
            // The L branch runs only with rectangularType 1 and bentPlate 1. Wl1 and Wl2 are the
            // two leg thicknesses.
            double Wl1;
            double Wl2;
            W = profile_params[0];
            // With three parameters both legs share thickness p2 and the height is p1. Otherwise
            // p1 and p2 are the two thicknesses and p3 the height.
            if (profile_params.Count == 3)
            {
                W3 = profile_params[1];
                Wl1 = profile_params[2];
                Wl2 = Wl1;
            }
            else
            {
                Wl1 = profile_params[1];
                Wl2 = profile_params[2];
                W3 = profile_params[3];
            }
            bend_create = false;
            // bend_create starts false and is set through ref, so it stays false unless
            // IsRectangularType sets it.
            IsRectangularType(Wl1, Wl2, ref bend_create);
            if (bend_create)
            {
                // Three centre-line points at X = shrt: the free end of the horizontal leg, the
                // corner, then the top of the vertical leg.
                pt1j = new Point(shrt, position.Y + W / 2, position.Z - W3 / 2 + Wl1 / 2);
                pt2j = new Point(shrt, position.Y - W / 2 + Wl1 / 2, position.Z - W3 / 2 + Wl1 / 2);
                pt1j1 = new Point(shrt, position.Y - W / 2 + Wl1 / 2, position.Z + W3 / 2);
                cont_6 = FormatSize(Math.Abs(pt2.X - pt1.X), Wl1);
                // Adding this point moves every corner by position.X in X and by |pt1j1.Y -
                // position.Y| + W2/2 in Y; the Z component is 0, so Z is unchanged.
                Point newPointVector = new Point(position.X, Math.Abs(pt1j1.Y - position.Y) + W2 / 2, 0);

                contourPolygons.Add(new List<Point> { pt1j + newPointVector, pt2j + newPointVector, pt1j1 + newPointVector });
                CutPartOffsets.Add(cont_6);
            }
            else
            {
                // _offset_3 comes from the second leg thickness and the cornerOverlap setting, and
                // is taken off the vertical plate's height.
                ComputeCornerOffset(Wl2, ref _offset_3, Settings.cornerOverlap);
                // The vertical leg's Z centre includes half of _offset_3, matching the _offset_3
                // removed from its size name on the next lines.
                pt1_1 = new Point(position.X, position.Y - W / 2 + Wl2 / 2, position.Z + _offset_3 / 2 + W3 / 2 - Wl2 / 2);
                pt2_1 = new Point(pt1_1.X + Math.Abs(pt2.X - pt1.X), pt1_1.Y, pt1_1.Z);
                cont_1 = FormatPlateName(W3 - _offset_3, Wl1);
                // The horizontal leg is shortened by Wl2 and centred Wl2/2 off position.Y, so it
                // ends where the vertical leg begins.
                pt1_2 = new Point(position.X, position.Y + Wl2 / 2, position.Z);
                pt2_2 = new Point(position.X + Math.Abs(pt2.X - pt1.X), pt1_2.Y, position.Z);
                cont_2 = FormatPlateName(W - Wl2, Wl1);
                changed_positions = true;
                // An L gives no third plate.
                is_plate3_create = false;
            }

        }
        else if (profileType == ProfileItem.ProfileItemTypeEnum.PROFILE_U && Settings.rectangularType == 1 && Settings.bentPlate == 1
            && (profile_params.Count == 3 || profile_params.Count == 6))
        {
            // The condition above admits only 3 or 6 parameters. With three, the web takes the
            // flange thickness.
            W = profile_params[0];
            if (profile_params.Count == 3)
            {
                W3 = profile_params[1];
                W2 = profile_params[2];
                W1 = W2;
            }
            else
            {
                W1 = profile_params[1];
                W2 = profile_params[2];
                W3 = profile_params[3];
                // A zero web thickness falls back to the flange thickness W2.
                if (Compare.EQ(W1, 0))
                {
                    W1 = W2;
                }
            }
            bend_create = false;
            IsRectangularType(W1, W2, ref bend_create);
            if (bend_create)
            {
                // The four points trace the U centre line: pt1j left top, pt2j left bottom, pt1j1
                // right bottom, pt2j1 right top. For W = 100, W2 = 6, W3 = 50 and W1 = 6, the legs
                // sit at Y ±47, the top at Z + 25 and the web line at Z - 22.
                pt2j1 = new Point(shrt, position.Y + W / 2 - W2 / 2, position.Z + W3 / 2);
                pt1j1 = new Point(shrt, pt2j1.Y, position.Z - W3 / 2 + W1 / 2);
                pt2j = new Point(shrt, position.Y - W / 2 + W2 / 2, pt1j1.Z);
                pt1j = new Point(shrt, pt2j.Y, pt2j1.Z);
                cont_6 = FormatSize(Math.Abs(pt2.X - pt1.X), W2);
                // Same shift as the L polyline: X by position.X and Y by the leg offset plus W2/2.
                Point newPointVector = new Point(position.X, Math.Abs(pt1j1.Y - position.Y) + W2 / 2, 0);

                contourPolygons.Add(new List<Point> { pt1j + newPointVector, pt2j + newPointVector, pt1j1 + newPointVector, pt2j1 + newPointVector });
                CutPartOffsets.Add(cont_6);
            }
            else if (!bend_create)
            {
                // Without a bend, a U becomes two leg plates and one web plate.
                ComputeCornerOffset(W1, ref _offset_3, Settings.cornerOverlap);
                // Legs are centred W/2 - W2/2 either side of position.Y, shortened by _offset_3,
                // and raised by half of it.
                pt1_1 = new Point(position.X, position.Y - W / 2 + W2 / 2, position.Z + _offset_3 / 2);
                pt2_1 = new Point(position.X + Math.Abs(pt2.X - pt1.X), pt1_1.Y, position.Z + _offset_3 / 2);
                cont_1 = FormatPlateName(W3 - _offset_3, W2);
                // The web centre line sits W1/2 above the bottom face.
                pt1_2 = new Point(position.X, position.Y, position.Z - W3 / 2 + W1 / 2);
                pt2_2 = new Point(position.X + Math.Abs(pt2.X - pt1.X), pt1_2.Y, pt1_2.Z);
                // The web width leaves out both legs; for example W = 100 and W2 = 6 give 88.
                cont_2 = FormatPlateName(W - 2 * W2, W1);
                pt1_3 = new Point(position.X, position.Y + W / 2 - W2 / 2, position.Z + _offset_3 / 2);
                pt2_3 = new Point(position.X + Math.Abs(pt2.X - pt1.X), pt1_3.Y, position.Z + _offset_3 / 2);
                cont_3 = FormatPlateName(W3 - _offset_3, W2);
                changed_positions = true;
            }
        }
        else if (profileType == ProfileItem.ProfileItemTypeEnum.PROFILE_P)
        {
            // Two parameters mean a square tube (W by W, wall p1). Three give W, height and wall.
            // Any other count reads W, wall and height from indices 0, 2 and 3.
            if (profile_params.Count == 2)
            {
                W = profile_params[0];
                W2 = profile_params[1];
                W3 = W;
            }
            else if (profile_params.Count == 3)
            {
                W = profile_params[0];
                W3 = profile_params[1];
                W2 = profile_params[2];
            }
            else
            {
                W = profile_params[0];
                W2 = profile_params[2];
                W3 = profile_params[3];
            }
            // rectangularType 0 splits the tube into two bent halves at mid-height.
            if (Settings.rectangularType == 0)
            {
                // The second polyline is the lower half: left at mid-height, down to the bottom
                // wall line, across, and back up to mid-height on the right.
                pt2j1 = new Point(shrt, (position.Y + W / 2 - W2 / 2), position.Z);
                pt1j1 = new Point(shrt, pt2j1.Y, position.Z - W3 / 2 + W2 / 2);
                pt2j = new Point(shrt, (position.Y - W / 2 + W2 / 2), pt1j1.Z);
                pt1j = new Point(shrt, pt2j.Y, pt2j1.Z);
                cont_6 = FormatSize(Math.Abs(pt2.X - pt1.X), W2);
                // pt_a to pt_d form the upper half in the same way. These points get no position.X
                // shift, unlike the L and U polylines.
                Point pt_a = new Point(shrt, position.Y + W / 2 - W2 / 2, position.Z);
                Point pt_b = new Point(shrt, pt2j1.Y, position.Z + W3 / 2 - W2 / 2);
                Point pt_c = new Point(shrt, (position.Y - W / 2 + W2 / 2), pt_b.Z);
                Point pt_d = new Point(shrt, pt2j.Y, pt_a.Z);
                contourPolygons.Add(new List<Point> { pt_d, pt_c, pt_b, pt_a });
                contourPolygons.Add(new List<Point> { pt1j, pt2j, pt1j1, pt2j1 });
                // Both halves use the same size string, added once per polyline so the two lists
                // stay aligned.
                CutPartOffsets.Add(cont_6);
                CutPartOffsets.Add(cont_6);
            }
            else if (Settings.rectangularType == 1)
            {
                // _offset_2 lengthens the side plates and _offset_1 widens the top and bottom
                // plates by the corner overlap.
                ComputeCornerOffsets(W2, Settings.cornerOverlap, ref _offset_2, ref _offset_1);
                // Tube plates run from X 0 to shrt * 2, the beam's X length, instead of from
                // position.X.
                pt1_1 = new Point(0, position.Y - W / 2 + W2 / 2, position.Z);
                pt2_1 = new Point(shrt * 2, (position.Y - W / 2 + W2 / 2), position.Z);
                cont_1 = FormatPlateName(W3 + _offset_2, W2);
                // Plate5 is the bottom wall and plate4 (below) the top wall. Plate2 is never built
                // for a tube.
                pt1_5 = new Point(0, position.Y, position.Z - W3 / 2 + W2 / 2);
                pt2_5 = new Point(shrt * 2, position.Y, position.Z - W3 / 2 + W2 / 2);
                cont_5 = FormatPlateName(W + _offset_1, W2);
                pt1_3 = new Point(0, position.Y + W / 2 - W2 / 2, position.Z);
                pt2_3 = new Point(shrt * 2, position.Y + W / 2 - W2 / 2, position.Z);
                cont_3 = FormatPlateName(W3 + _offset_2, W2);
                pt1_4 = new Point(0, position.Y, position.Z + W3 / 2 - W2 / 2);
                pt2_4 = new Point(shrt * 2, position.Y, position.Z + W3 / 2 - W2 / 2);
                cont_4 = FormatPlateName(W + _offset_1, W2);
                changed_positions = true;
            }
        }
        else if (profileType == ProfileItem.ProfileItemTypeEnum.PROFILE_C && Settings.rectangularType == 1 && Settings.bentPlate == 1)
        {
            // The C branch needs exactly 3 or 4 parameters. Any other count leaves is_params_valid
            // false, and the branch adds nothing.
            if (profile_params.Count == 3)
            {
                W = profile_params[0];
                W3 = profile_params[1];
                W2 = profile_params[2];
                W1 = W2;
                is_params_valid = true;
            }
            else if (profile_params.Count == 4)
            {
                W = profile_params[0];
                W3 = profile_params[1];
                W2 = profile_params[2];
                W1 = profile_params[3];
                is_params_valid = true;
            }
            bend_create = false;
            // This runs before the validity check, so with a bad count it sees W1 = W2 = 0, and
            // its result is not used.
            IsRectangularType(W1, W2, ref bend_create);
            if (is_params_valid)
            {
                if (bend_create)
                {
                    pt2j1 = new Point(shrt, position.Y + W / 2 - W2 / 2, position.Z + W3 / 2);
                    pt1j1 = new Point(shrt, pt2j1.Y, position.Z - W3 / 2 + W1 / 2);
                    pt2j = new Point(shrt, position.Y - W / 2 + W2 / 2, pt1j1.Z);
                    pt1j = new Point(shrt, pt2j.Y, pt2j1.Z);
                    cont_6 = FormatSize(Math.Abs(pt2.X - pt1.X), W2);
                    // Same U-shaped centre line as the U branch, but added without the position
                    // shift.
                    contourPolygons.Add(new List<Point> { pt1j, pt2j, pt1j1, pt2j1 });
                    CutPartOffsets.Add(cont_6);
                }
                else if (!bend_create)
                {
                    // Plate layout matches the non-bent U: two shortened legs and a web of width W
                    // - 2*W2.
                    ComputeCornerOffset(W1, ref _offset_3, Settings.cornerOverlap);
                    pt1_1 = new Point(position.X, position.Y - W / 2 + W2 / 2, position.Z + _offset_3 / 2);
                    pt2_1 = new Point(position.X + Math.Abs(pt2.X - pt1.X), pt1_1.Y, position.Z + _offset_3 / 2);
                    cont_1 = FormatPlateName(W3 - _offset_3, W2);
                    pt1_2 = new Point(position.X, position.Y, position.Z - W3 / 2 + W1 / 2);
                    pt2_2 = new Point(position.X + Math.Abs(pt2.X - pt1.X), pt1_2.Y, pt1_2.Z);
                    cont_2 = FormatPlateName(W - 2 * W2, W1);
                    pt1_3 = new Point(position.X, position.Y + W / 2 - W2 / 2, position.Z + _offset_3 / 2);
                    pt2_3 = new Point(position.X + Math.Abs(pt2.X - pt1.X), pt1_3.Y, position.Z + _offset_3 / 2);
                    cont_3 = FormatPlateName(W3 - _offset_3, W2);
                    changed_positions = true;
                }
            }
        }
        else if (profileType == ProfileItem.ProfileItemTypeEnum.PROFILE_I)
        {
            ApplyPositionOffsets(
                ref position,
                part,
                profile_params[0],
                profile_params[3],
                reverse_contour
                );
            switch (variant)
            {
                case 1:
                case 5:
                    // Symmetric I: p0 is the height, p2 the flange thickness, p3 the flange size
                    // and p1 the web thickness.
                    if (profile_params.Count == 4 || profile_params.Count == 6)
                    {
                        // Flanges are centred (p0 - p2)/2 either side of position.Y. For p0 = 300
                        // and p2 = 10 that is ±145, with a web depth of 280.
                        pt1_1 = new Point(position.X, position.Y - (profile_params[0] / 2 - profile_params[2] / 2), position.Z);
                        pt2_1 = new Point(position.X + Math.Abs(pt2.X - pt1.X), position.Y - (profile_params[0] / 2 - profile_params[2] / 2), position.Z);
                        cont_1 = FormatPlateName(profile_params[3], profile_params[2]);
                        pt1_2 = new Point(position);
                        pt2_2 = new Point(position.X + Math.Abs(pt2.X - pt1.X), position.Y, position.Z);
                        cont_2 = FormatPlateName(profile_params[1], profile_params[0] - profile_params[2] * 2);
                        pt1_3 = new Point(position.X, position.Y + (profile_params[0] / 2 - profile_params[2] / 2), position.Z);
                        pt2_3 = new Point(position.X + Math.Abs(pt2.X - pt1.X), position.Y + (profile_params[0] / 2 - profile_params[2] / 2), position.Z);
                        cont_3 = cont_1;
                        changed_positions = true;
                    }
                    break;
                case 2:
                    // Unequal flanges: p4/p5 describe the bottom flange and p2/p3 the top one. The
                    // web depth is p0 - (p2 + p4).
                    if (profile_params.Count == 6)
                    {
                        pt1_1 = new Point(position.X, position.Y - (profile_params[0] / 2 - profile_params[4] / 2), position.Z);
                        pt2_1 = new Point(position.X + Math.Abs(pt2.X - pt1.X), position.Y - (profile_params[0] / 2 - profile_params[4] / 2), position.Z);
                        cont_1 = FormatPlateName(profile_params[5], profile_params[4]);
                        pt1_2 = new Point(pt1_1);
                        // The web centre is half the bottom flange plus half the web above plate1.
                        // With p0 = 400, p2 = 20 and p4 = 10: web 370, plate1 at Y - 195, web at Y
                        // - 5, top flange at Y + 190.
                        pt1_2.Y += (profile_params[4] + (profile_params[0] - (profile_params[2] + profile_params[4]))) / 2;
                        pt2_2 = new Point(pt2_1);
                        pt2_2.Y = pt1_2.Y;
                        cont_2 = FormatPlateName(profile_params[1], profile_params[0] - (profile_params[2] + profile_params[4]));
                        pt1_3 = new Point(pt1_2);
                        pt1_3.Y += (profile_params[0] - (profile_params[2] + profile_params[4]) + profile_params[2]) / 2;
                        pt2_3 = new Point(pt2_2);
                        pt2_3.Y = pt1_3.Y;
                        cont_3 = FormatPlateName(profile_params[3], profile_params[2]);
                        changed_positions = true;
                    }
                    break;
                case 3:
                    // Tapered I: p0 is the height at the start, p1 the height at the end, p3 the
                    // flange thickness, p4 the flange size and p2 the web thickness.
                    if (profile_params.Count == 5)
                    {
                        pt1_1 = new Point(position.X, position.Y - (profile_params[1] / 2 - profile_params[3] / 2), position.Z);
                        pt2_1 = new Point(position.X + Math.Abs(pt2.X - pt1.X), position.Y - (profile_params[1] / 2 - profile_params[3] / 2), position.Z);
                        cont_1 = FormatPlateName(profile_params[4], profile_params[3]);
                        // The web plate uses the larger clear height, so it covers the deeper end,
                        // and the cut plane trims it to the slope. For p0 = 300, p1 = 500 and p3 =
                        // 10 the web is 480.
                        double web_1 = profile_params[1] - profile_params[3] * 2;
                        double web_2 = profile_params[0] - profile_params[3] * 2;
                        double web;
                        if (Compare.GT(web_1, web_2))
                        {
                            web = web_1;
                        }
                        else
                        {
                            web = web_2;
                        }
                        pt1_2 = new Point(pt1_1);
                        pt1_2.Y += (profile_params[3] + web) / 2;
                        pt2_2 = new Point(pt2_1);
                        pt2_2.Y = pt1_2.Y;
                        cont_2 = FormatPlateName(profile_params[2], web);
                        Point cut_1 = new Point(pt1_2);
                        Point cut_2 = new Point(pt2_2);
                        // cut_1 and cut_2 land on the top of the web at each end, at Y - p1/2 + p0
                        // - p3 and Y + p1/2 - p3.
                        cut_1.Y += profile_params[0] - 2 * profile_params[3] - web / 2;
                        cut_2.Y += profile_params[1] - 2 * profile_params[3] - web / 2;
                        // The cut plane is created from the sloped web top. It is attached to
                        // plate2 only after that plate is inserted.
                        cutPlane = CreateCutPlane(cut_1, cut_2);
                        // The top flange centre line runs half a flange thickness above the sloped
                        // cut line, so the flange follows the taper.
                        pt1_3 = new Point(cut_1);
                        pt1_3.Y += profile_params[3] / 2;
                        pt2_3 = new Point(cut_2);
                        pt2_3.Y += profile_params[3] / 2;
                        cont_3 = FormatPlateName(profile_params[4], profile_params[3]);
                        // Fittings at both ends of the top flange. They get plate3 as father after
                        // it is inserted.
                        start_2 = CreateFitting(pt1_3);
                        start_4 = CreateFitting(pt2_3);
                        changed_positions = true;
                    }
                    break;
                case 4:
                    // Seven parameters: p3/p4 describe the top flange, p5/p6 the bottom flange,
                    // and p2 the web thickness.
                    if (profile_params.Count == 7)
                    {
                        pt1_1 = new Point(position.X, position.Y - (profile_params[1] / 2 - profile_params[5] / 2), position.Z);
                        pt2_1 = new Point(position.X + Math.Abs(pt2.X - pt1.X), position.Y - (profile_params[1] / 2 - profile_params[5] / 2), position.Z);
                        cont_1 = FormatPlateName(profile_params[6], profile_params[5]);
                        // Same logic as variant 3, but the clear heights subtract both flange
                        // thicknesses.
                        double web_1 = profile_params[1] - (profile_params[3] + profile_params[5]);
                        double web_2 = profile_params[0] - (profile_params[3] + profile_params[5]);
                        double web;
                        if (Compare.GT(web_1, web_2))
                        {
                            web = web_1;
                        }
                        else
                        {
                            web = web_2;
                        }
                        pt1_2 = new Point(pt1_1);
                        pt1_2.Y += (profile_params[5] + web) / 2;
                        pt2_2 = new Point(pt2_1);
                        pt2_2.Y = pt1_2.Y;
                        cont_2 = FormatPlateName(profile_params[2], web);
                        Point cut_1 = new Point(pt1_2);
                        Point cut_2 = new Point(pt2_2);
                        // The cut points again mark the web top at each end, now using the
                        // separate flange thicknesses.
                        cut_1.Y += profile_params[0] - profile_params[5] - profile_params[3] - web / 2;
                        cut_2.Y += profile_params[1] - profile_params[5] - profile_params[3] - web / 2;
                        cutPlane = CreateCutPlane(cut_1, cut_2);
                        pt1_3 = new Point(cut_1);
                        pt1_3.Y += profile_params[3] / 2;
                        pt2_3 = new Point(cut_2);
                        pt2_3.Y += profile_params[3] / 2;
                        cont_3 = FormatPlateName(profile_params[4], profile_params[3]);
                        start_2 = CreateFitting(pt1_3);
                        start_4 = CreateFitting(pt2_3);
                        changed_positions = true;
                    }
                    break;
            }
        }
        else if (TryCreatePolygons(
            part,
            profile_params,
            ref contour,
            ref contour2,
            ref contour1
            ) == true)
        {
            // Generic path for any other profile whose outline TryCreatePolygons could build.
            pelnovel.SetPlane plane = new pelnovel.SetPlane(model);
            SelectPolygonByPlacing(ref contourm, ref contour, ref contour2, ref contour1);
            // An empty polyline is put at index 0. The segment loop fills it with endpoints, and
            // its size string is added further below.
            if (Settings.rectangularType == 0 && Settings.bentPlate == 1) { contourPolygons.Add(new List<Point>()); }
            double bend_radius = 0.0;
            List<List<Point>> contourPolygons1 = new List<List<Point>>();
            List<CutPlane> l_0 = new List<CutPlane>();
            List<BooleanPart> l_1 = new List<BooleanPart>();
            List<Fitting> l_2 = new List<Fitting>();
            if (Settings.bentPlate == 0)
            {

                // The bend radius is looked up from the plate thickness; the localized
                // "Undefined_profile" text is passed along.
                bend_radius = GetBentPlateRadius(profile_w, loc.GetText("Undefined_profile"));
                // The source beam's child cuts, boolean parts and fittings are sorted by type into
                // l_0, l_1 and l_2.
                ModelObjectEnumerator children = part.GetChildren();
                while (children.MoveNext())
                {
                    if (children.Current is CutPlane) { l_0.Add(children.Current as CutPlane); }
                    else if (children.Current is BooleanPart) { l_1.Add(children.Current as BooleanPart); }
                    else if (children.Current is Fitting) { l_2.Add(children.Current as Fitting); }
                }
            }
            // Set by CreateOutlinePolygons. It is the number of trailing polygons left out of the
            // edge trimming below.
            int last_digit = 0;

            if (Settings.bentPlate == 0)
            {
                foreach (List<Point> v in CreateOutlinePolygons(
                    part,
                    bend_radius,
                    out last_digit
                    ))
                {
                    contourPolygons1.Add(v);
                }
            }
            else
            {
                // One segment per consecutive point pair. The loop stops at Count - 1, so there is
                // no segment from the last point back to the first.
                for (i = 0; i < contourm.Points.Count - 1; i++)
                {
                    pt1_6 = new Point(shrt, position.Y + ((Point)contourm.Points[i]).Y, position.Z + ((Point)contourm.Points[i]).Z);
                    pt2_6 = new Point(shrt, position.Y + ((Point)contourm.Points[i + 1]).Y, position.Z + ((Point)contourm.Points[i + 1]).Z);
                    // The third point that fixes the segment's plane is the point after next. For
                    // the last segment it is the point before.
                    if (i != contourm.Points.Count - 2)
                    {
                        _pt1_ = new Point(shrt, position.Y + ((Point)contourm.Points[(i + 2) % contourm.Points.Count]).Y, position.Z + ((Point)contourm.Points[(i + 2) % contourm.Points.Count]).Z);
                    }
                    else
                    {
                        _pt1_ = new Point(
                            shrt,
                            position.Y + ((Point)contourm.Points[(i - 1) % contourm.Points.Count]).Y,
                            position.Z + ((Point)contourm.Points[(i - 1) % contourm.Points.Count]).Z);
                    }
                    // This shift puts every point at X = position.X plus half the pt1..pt2 span.
                    // For shrt = 3000, position.X = 500 and a span of 6000, _offset_3 = -500, and
                    // X becomes 3500.
                    _offset_3 = pt1_6.X - position.X - (Math.Abs(pt2.X - pt1.X) / 2);
                    _pt1_ = new Point(_pt1_.X - _offset_3, _pt1_.Y, _pt1_.Z);
                    pt1_6 = new Point(pt1_6.X - _offset_3, pt1_6.Y, pt1_6.Z);
                    pt2_6 = new Point(pt2_6.X - _offset_3, pt2_6.Y, pt2_6.Z);
                    info_par_1 = new Vector(pt1_6.X + 1000, pt1_6.Y, pt1_6.Z);
                    // The three reference points are registered with the plane before Begin.
                    plane.AddPoints(new Point[] { pt1_6 });
                    plane.AddPoints(new Point[] { pt2_6 });
                    plane.AddPoints(new Point[] { info_par_1 });
                    plane.Begin(pt1_6, pt2_6, _pt1_);
                    // The angle at pt1_6 between the segment and the third point is compared with
                    // 3.14159 through Compare.EQ. A straight continuation gives FRONT rotation;
                    // anything else gives BELOW.
                    _offset_1 = Geo.GetAngle3D(pt2_6, pt1_6, _pt1_);
                    Beam beam_1 = new Beam();
                    if (Compare.EQ(_offset_1, 3.14159))
                    {
                        beam_1.Position.Rotation = Position.RotationEnum.FRONT;
                    }
                    else
                    {
                        beam_1.Position.Rotation = Position.RotationEnum.BELOW;
                    }
                    SetBeamPlane(beam_1, ref info_par_1);
                    // In rectangularType 0 bent mode no beam is inserted. Endpoints are appended
                    // in order, and the Contains checks stop a shared endpoint from being added
                    // twice.
                    if (Settings.rectangularType == 0 && Settings.bentPlate == 1)
                    {
                        if (!contourPolygons[0].Contains(pt1_6))
                        {
                            contourPolygons[0].Add(pt1_6);
                        }
                        if (!contourPolygons[0].Contains(pt2_6))
                        {
                            contourPolygons[0].Add(pt2_6);
                        }
                    }
                    else
                    {
                        // The segment plate's width is the Z difference between the first two
                        // points returned by GetBeamPoints.
                        List<Point> dists = GetBeamPoints(
                            part,
                            model,
                            false);
                        beam_1.Position.Depth = Position.DepthEnum.MIDDLE;
                        beam_1.StartPoint = pt1_6;
                        beam_1.EndPoint = pt2_6;
                        // The material string comes from resource table entry 22744.
                        beam_1.Material.MaterialString = StringResourceTable.GetResourceString(22744);
                        beam_1.Class = part.Class;
                        beam_1.Profile.ProfileString = "PL" + FormatSize(Math.Abs(dists[0].Z - dists[1].Z), profile_w);
                        CopyPartProperties(beam_1, part);
                        // Inserted at once but held in modeled_parts; only the last else below
                        // returns them in output.
                        beam_1.Insert(); modeled_parts.Add(beam_1);
                    }
                    // Ends the plane begun for this segment, so each iteration opens and closes
                    // its own plane.
                    plane.End();
                }
            }
            if (Settings.bentPlate == 0)
            {
                // Work plane at position with global-aligned axes, kept active while the contour
                // plates are inserted.
                CoordinateSystem info_coord = new CoordinateSystem(position, new Vector(1000, 0, 0), new Vector(0, 1000, 0));
                plane.Begin(info_coord);
                List<ContourPlate> plates = new List<ContourPlate>();
                for (i = 0; i < contourPolygons1.Count; i++)
                {
                    List<Point> polygonPoints = contourPolygons1[i];
                    // The centroid is the vertex average; for example a square (0,0), (10,0),
                    // (10,10), (0,10) gives (5,5). It is taken before any trimming.
                    Point polyPoint = polygonPoints.Aggregate((p, q) => new Point(p.X + q.X, p.Y + q.Y, p.Z + q.Z));
                    polyPoint = new Point(polyPoint.X / polygonPoints.Count, polyPoint.Y / polygonPoints.Count, polyPoint.Z / polygonPoints.Count);
                    // Each polygon is paired with the next one, except the last last_digit
                    // polygons. With 4 polygons and last_digit 1, only i = 0 and i = 1 are paired.
                    if (i + 1 < contourPolygons1.Count - last_digit)
                    {
                        List<Point> polygonPoints1 = contourPolygons1[i + 1];
                        Point polyPoint1 = polygonPoints1.Aggregate((p, q) => new Point(p.X + q.X, p.Y + q.Y, p.Z + q.Z));
                        polyPoint1 = new Point(polyPoint1.X / polygonPoints1.Count, polyPoint1.Y / polygonPoints1.Count, polyPoint1.Z / polygonPoints1.Count);
                        // Every edge of polygon i is tested against every edge of polygon i + 1.
                        // Index Count wraps to 0, so closing edges are included.
                        for (int ind_pat = 0; ind_pat < polygonPoints.Count; ind_pat++)
                        {
                            int ind_pat1 = ind_pat + 1;
                            if (ind_pat1 >= polygonPoints.Count) { ind_pat1 = 0; }
                            for (int ind_pat2 = 0; ind_pat2 < polygonPoints1.Count; ind_pat2++)
                            {
                                int ind_pat3 = ind_pat2 + 1;
                                if (ind_pat3 >= polygonPoints1.Count) { ind_pat3 = 0; }
                                Point _pattern_1_ = new Point(polygonPoints[ind_pat]);
                                Point _pattern_2_ = new Point(polygonPoints[ind_pat1]);
                                Point _pattern_3_ = new Point(polygonPoints1[ind_pat2]);
                                Point _pattern_4_ = new Point(polygonPoints1[ind_pat3]);
                                List<Point> _pattern_5 = GetOverlapPoints(_pattern_1_, _pattern_2_, _pattern_3_, _pattern_4_);
                                // More than one overlap point means the two polygons share an
                                // edge, which is where the bend goes.
                                if (_pattern_5.Count > 1)
                                {
                                    LineSegment lineSegment = new LineSegment(polygonPoints1[ind_pat2], polygonPoints1[ind_pat3]);
                                    // v0_0 points from the shared edge towards the next polygon's
                                    // centroid, and its length is kept in v0_0_l.
                                    Point pattern6 = Geo.GetClosestPointBetweenPointAndLineSegment3D(polyPoint1, lineSegment, true);
                                    Vector v0_0 = new Vector(polyPoint1 - pattern6);
                                    double v0_0_l = v0_0.GetLength();
                                    v0_0.Normalize();
                                    LineSegment lineSegment1 = new LineSegment(polygonPoints[ind_pat], polygonPoints[ind_pat1]);
                                    // v1_0 does the same for the current polygon.
                                    Point pattern7 = Geo.GetClosestPointBetweenPointAndLineSegment3D(polyPoint, lineSegment1, true);
                                    Vector v1_0 = new Vector(polyPoint - pattern7);
                                    v1_0.GetLength();
                                    v1_0.Normalize();
                                    double _offset_4 = 0;
                                    double _offset_5 = 0;
                                    // pattern8 is the edge point pushed into the next polygon by
                                    // the same distance. pattern7, polyPoint and pattern8 form the
                                    // corner the fillet is built in.
                                    Point pattern8 = pattern7 + (Point)(v0_0 * v0_0_l);

                                    pelnovel.SetPlane plane1 = new pelnovel.SetPlane(model);
                                    plane1.AddPoints(new Point[] { pattern8, polyPoint, pattern7 });
                                    // A local plane through the three corner points is opened for
                                    // BuildFilletPoints and closed right after.
                                    plane1.Begin(Geo.GetCoordinateSystemFromPolygon(new List<Point> { pattern8, polyPoint, pattern7 }));
                                    List<Point> isim = BuildFilletPoints(pattern7, pattern8, polyPoint, bend_radius, 0);
                                    // Of the fillet points at index 0 and 3, the nearer distance
                                    // from pattern7 trims the next polygon and the farther one
                                    // trims the current polygon.
                                    if (Compare.GT(Geo.GetDistanceBeetveenTwoPoints3D(pattern7, isim[3]), Geo.GetDistanceBeetveenTwoPoints3D(pattern7, isim[0])))
                                    {
                                        _offset_4 = Geo.GetDistanceBeetveenTwoPoints3D(pattern7, isim[0]);
                                        _offset_5 = Geo.GetDistanceBeetveenTwoPoints3D(pattern7, isim[3]);
                                    }
                                    else
                                    {
                                        _offset_4 = Geo.GetDistanceBeetveenTwoPoints3D(pattern7, isim[3]);
                                        _offset_5 = Geo.GetDistanceBeetveenTwoPoints3D(pattern7, isim[0]);
                                    }
                                    plane1.End();
                                    // Both endpoints of the shared edge move inward along the
                                    // centroid direction. polygonPoints is the same list as
                                    // contourPolygons1[i], so the plate built below sees the trim,
                                    // and the next polygon is already trimmed when its turn comes.
                                    contourPolygons1[i + 1][ind_pat2] = contourPolygons1[i + 1][ind_pat2] + (Point)(v0_0 * _offset_4);
                                    contourPolygons1[i + 1][ind_pat3] = contourPolygons1[i + 1][ind_pat3] + (Point)(v0_0 * _offset_4);
                                    contourPolygons1[i][ind_pat] = contourPolygons1[i][ind_pat] + (Point)(v1_0 * _offset_5);
                                    contourPolygons1[i][ind_pat1] = contourPolygons1[i][ind_pat1] + (Point)(v1_0 * _offset_5);
                                }
                            }
                        }
                    }

                    // Each polygon, trimmed or not, becomes a contour plate with no chamfers on
                    // its points.
                    ContourPlate plate_p_0 = new ContourPlate();
                    foreach (Point polygonPoint in polygonPoints)
                    {
                        plate_p_0.AddContourPoint(new ContourPoint(polygonPoint, null));
                    }
                    // ToString follows the current culture, so a decimal comma is turned into a
                    // dot; for example 2,5 becomes "PL2.5".
                    plate_p_0.Profile.ProfileString = "PL" + profile_w.ToString().Replace(',', '.');
                    CopyPartProperties(plate_p_0, part);
                    plate_p_0.Insert();
                    plates.Add(plate_p_0);
                }
                // All inserted contour plates are passed on with the bend radius; results are
                // added to output through ref.
                CreateBentPlates(ref plates, ref output, bend_radius);
                plane.End();
            }
            else if (Settings.rectangularType == 0 && Settings.bentPlate == 1)
            {
                // The size string for the placeholder polyline uses the distance between the first
                // and last beam points and the plate thickness.
                List<Point> l_0p = GetBeamPoints(part, model, false);
                CutPartOffsets.Add(FormatSize(Geo.GetDistanceBeetveenTwoPoints3D(l_0p.First(), l_0p.Last()), profile_w));
            }
            else
            {
                // In segment-beam mode the beams inserted in the loop become the output.
                foreach (Part iaa in modeled_parts)
                {
                    output.Add(iaa);
                }
            }
        }
        // Builds the straight plates whose centre lines a profile branch filled in. Each plate is
        // added to output only if its Insert succeeds.
        if (changed_positions == true)
        {
            if (is_plate1_create)
            {
                plate1 = CopyBeamProperties(
                    pt1_1, pt2_1, cont_1,
                    part, Position.PlaneEnum.MIDDLE, Position.DepthEnum.MIDDLE);
                CopyPartPrefixes(plate1, part);
                if (plate1.Insert()) { output.Add(plate1); }
            }
            // Tubes skip plate2, because they use plates 4 and 5 for their top and bottom walls.
            if (profileType != ProfileItem.ProfileItemTypeEnum.PROFILE_P)
            {
                if (is_plate2_create)
                {
                    plate2 = CopyBeamProperties(pt1_2, pt2_2, cont_2, part, Position.PlaneEnum.MIDDLE, Position.DepthEnum.MIDDLE);
                    CopyPartPrefixes(plate2, part);
                    // FRONT rotation is set after CopyBeamProperties, so it replaces whatever
                    // rotation that call set.
                    plate2.Position.Rotation = Position.RotationEnum.FRONT;
                    if (plate2.Insert())
                    {
                        // The cut is inserted only once plate2 exists in the model, with plate2 as
                        // its father.
                        if (cutPlane != null) { cutPlane.Father = plate2; cutPlane.Insert(); }
                        output.Add(plate2);
                    }

                }
            }
            if (is_plate3_create)
            {
                plate3 = CopyBeamProperties(pt1_3, pt2_3, cont_3, part, Position.PlaneEnum.MIDDLE, Position.DepthEnum.MIDDLE);
                CopyPartPrefixes(plate3, part);
                if (plate3.Insert())
                {
                    if (start_4 != null && start_2 != null)
                    {
                        start_4.Father = plate3;
                        start_2.Father = plate3;
                        start_4.Insert();
                        start_2.Insert();
                    }
                    output.Add(plate3);
                }
            }
            if (profileType == ProfileItem.ProfileItemTypeEnum.PROFILE_P)
            {
                if (is_plate4_create)
                {
                    plate4 = CopyBeamProperties(pt1_4, pt2_4, cont_4, part, Position.PlaneEnum.MIDDLE, Position.DepthEnum.MIDDLE);
                    // Top and bottom tube walls get FRONT rotation like the web plate2 of other
                    // profiles.
                    plate4.Position.Rotation = Position.RotationEnum.FRONT;
                    CopyPartPrefixes(plate4, part);
                    if (plate4.Insert())
                    {
                        output.Add(plate4);
                    }
                }
                if (is_plate5_create)
                {
                    plate5 = CopyBeamProperties(pt1_5, pt2_5, cont_5, part, Position.PlaneEnum.MIDDLE, Position.DepthEnum.MIDDLE);
                    plate5.Position.Rotation = Position.RotationEnum.FRONT;
                    CopyPartPrefixes(plate5, part);
                    if (plate5.Insert())
                    {
                        output.Add(plate5);
                    }
                }

            }
        }
        // Builds parts from the bent polylines and their parallel size strings. W and W3 are still
        // 0.0 for branches that never set them.
        CreatePlates(contourPolygons, CutPartOffsets, ref output, part, W, W3);
        // WeldPartPairs is called only when at least two parts exist.
        if (output.Count > 1) { WeldPartPairs(output); }
        ApplyBeamReportProperties(output, part);
        // User-defined attribute values are copied for the ten names held in the par1UDA to
        // par10UDA settings.
        CopyUserProperties(output, part, new string[] { Settings.par1UDA, Settings.par2UDA, Settings.par3UDA, Settings.par4UDA, Settings.par5UDA, Settings.par6UDA, Settings.par7UDA, Settings.par8UDA, Settings.par9UDA, Settings.par10UDA });
        return output;
    }
}
