/*
 * Turns a model part into beams along the lines where a plate's largest face meets the part's two
 * largest faces, and can also cut the plate along those lines. The constructor binds an empty Beam
 * or ContourPlate to the existing part by GUID and records its numbering, name, profile and class.
 * Convert finds the faces, builds the header beams and cutter beams, and deletes the bound part.
 * CommitParts then writes the recorded values into user properties of the header beams, applies
 * the chosen end treatment against the foot plate, and repeats the stored cuts on the head plate.
 * Convert must run before CommitParts, because it fills both lists that CommitParts reads.
 */
using System;
using System.Collections.Generic;
using Tekla.Structures.Model;
using Tekla.Structures.Geometry3d;
using Identifier = Tekla.Structures.Identifier;
using Line = Tekla.Structures.Geometry3d.Line;
using Point = Tekla.Structures.Geometry3d.Point;
using Vector = Tekla.Structures.Geometry3d.Vector;

//Kiểu khác định nghĩa
using pelnovel;

class PlateBeamConverter
{
    /// <summary>
    /// Empty object of the source part's kind, bound to it by identifier, so Select, Modify and
    /// Delete on it act on that existing model part.
    /// </summary>
    Tekla.Structures.Model.Part work_part;
    ConversionSettings info;

    /// <summary>
    /// Cutter beams that Convert inserts, uses and deletes again. The objects are kept so
    /// CommitParts can insert each one once more and cut the head plate with it.
    /// </summary>
    List<Tekla.Structures.Model.Part> lst_part_cut;

    /// <summary>
    /// Snapshot of the source part's attributes taken in the constructor, so they can still be
    /// written into user properties after Convert deletes that part.
    /// </summary>
    string AssemblyNumber;
    string Class;
    string Name;
    string PartNumber;
    string ProfileString;

    /// <summary>
    /// Beams built by Make_part in Convert, whose properties and end treatment CommitParts sets.
    /// </summary>
    List<Tekla.Structures.Model.Part> Lst_header_parts;

    public PlateBeamConverter(Part p, ConversionSettings infor)
    {
        // Only the exact Beam type gives a Beam; every other type, including any subclass of Beam,
        // is handled as a ContourPlate.
        Type part_type = p.GetType();
        if (part_type == typeof(Beam))
        {
            this.work_part = new Tekla.Structures.Model.Beam();
        }
        else
        {
            this.work_part = new Tekla.Structures.Model.ContourPlate();
        }
        this.info = infor;
        // The identifier is looked up again from the GUID in info.model, so the new object refers
        // to the same part in that model, and Select then loads its data.
        this.work_part.Identifier = info.model.GetIdentifierByGUID(p.Identifier.GUID.ToString());
        this.work_part.Select();

        // Numbers are stored as prefix followed by start number; for example, prefix P with start
        // number 12 gives P12.
        PartNumber = p.PartNumber.Prefix + p.PartNumber.StartNumber.ToString();
        AssemblyNumber = p.AssemblyNumber.Prefix + p.AssemblyNumber.StartNumber.ToString();
        Name = p.Name;
        ProfileString=p.Profile.ProfileString;
        Class = p.Class;

        this.lst_part_cut = new List<Part>();
        Lst_header_parts = new List<Part>();
    }

    public void Convert(ContourPlate fromplate)
    {
        bool converted = false;
        try
        {
            // When tron_duong is off and the mode is AUTO, nothing is built, but converted still
            // becomes true and the work part is deleted.
            if (info.tron_duong || info.PP_result != ConversionSettings.ConversionMode.AUTO)
            {
                //Cat ngang
                List<List<Point>> lst_header_face = Cat_ngang(fromplate);
                // The footer faces are read while the work plane is the work part's own coordinate
                // system, and Select reloads the part in that plane first. The second Select after
                // End reloads it for the later steps.
                SetPlane sp1 = new SetPlane(info.model);
                sp1.Begin(this.work_part.GetCoordinateSystem());
                this.work_part.Select();
                List<List<Point>> Lst_footer_face = Cat_ngang(this.work_part);
                sp1.AddList(Lst_footer_face);
                sp1.End();
                this.work_part.Select();

                // With two faces on each side, one header face is kept. If at least half the
                // footer points lie at local Z >= 0, the header face whose first point has the
                // higher Z stays; otherwise the lower one stays. On equal Z, index 1 is kept in
                // the first case and index 0 in the second.
                if (lst_header_face.Count == 2 && Lst_footer_face.Count == 2)
                {
                    int count_p_greater = 0;
                    int count_p_less = 0;
                    // The footer points are global again here; each is counted at its Z in the work part's own coordinates.
                    Matrix toLocal = MatrixFactory.ToCoordinateSystem(this.work_part.GetCoordinateSystem());
                    foreach (List<Point> l in Lst_footer_face)
                    {
                        foreach (Point p in l)
                        {
                            if (Compare.GE(toLocal.Transform(p).Z, 0))
                            {
                                count_p_greater++;
                            }
                            else
                            {
                                count_p_less++;
                            }
                        }
                    }
                    //Giữ lại mặt có point.Z > 0
                    if (count_p_greater >= count_p_less)
                    {
                        if (Compare.GT(lst_header_face[0][0].Z, lst_header_face[1][0].Z))
                        {
                            lst_header_face.RemoveAt(1);
                        }
                        else
                        {
                            lst_header_face.RemoveAt(0);
                        }
                    }
                    else
                    {
                        if (Compare.GT(lst_header_face[0][0].Z, lst_header_face[1][0].Z))
                        {
                            lst_header_face.RemoveAt(0);
                        }
                        else
                        {
                            lst_header_face.RemoveAt(1);
                        }
                    }
                }

                //Tìm đường cắt 
                // Mặt trên
                if (lst_header_face.Count == 1 && Lst_footer_face.Count == 2)
                {
                    // Reached only with one header face and two footer faces. Each face is taken
                    // as the plane through its first three points.
                    Point ph1 = new Point(lst_header_face[0][0]);
                    Point ph2 = new Point(lst_header_face[0][1]);
                    Point ph3 = new Point(lst_header_face[0][2]);

                    Point pf1 = new Point(Lst_footer_face[0][0]);
                    Point pf2 = new Point(Lst_footer_face[0][1]);
                    Point pf3 = new Point(Lst_footer_face[0][2]);
                    Point pf4 = new Point(Lst_footer_face[1][0]);
                    Point pf5 = new Point(Lst_footer_face[1][1]);
                    Point pf6 = new Point(Lst_footer_face[1][2]);

                    GeometricPlane gp1 = new GeometricPlane(ph1, Geo.GetVectorLineSegment(ph1, ph2), Geo.GetVectorLineSegment(ph1, ph3));
                    GeometricPlane gp2 = new GeometricPlane(pf1, Geo.GetVectorLineSegment(pf1, pf2), Geo.GetVectorLineSegment(pf1, pf3));
                    GeometricPlane gp3 = new GeometricPlane(pf4, Geo.GetVectorLineSegment(pf4, pf5), Geo.GetVectorLineSegment(pf4, pf6));

                    // The header plane meets each footer plane in a line, and these two lines are
                    // where cutters and header parts are placed.
                    Line Lin1 = Intersect.IntersectPlaneToPlane(gp1, gp2);
                    Line Lin2 = Intersect.IntersectPlaneToPlane(gp1, gp3);

                    // Each line becomes a segment reaching 100000 units to both sides of its
                    // origin along the unit direction, which is then cut by the plate contour.
                    Point p1 = new Point(Lin1.Origin);
                    Point p2 = new Point(Lin1.Origin);
                    Vector nor_vec = Lin1.Direction.GetNormal();
                    p1.X += nor_vec.X * 100000;
                    p1.Y += nor_vec.Y * 100000;
                    p1.Z += nor_vec.Z * 100000;
                    p2.X -= nor_vec.X * 100000;
                    p2.Y -= nor_vec.Y * 100000;
                    p2.Z -= nor_vec.Z * 100000;

                    Point p3 = new Point(Lin2.Origin);
                    Point p4 = new Point(Lin2.Origin);
                    nor_vec = Lin2.Direction.GetNormal();
                    p3.X += nor_vec.X * 100000;
                    p3.Y += nor_vec.Y * 100000;
                    p3.Z += nor_vec.Z * 100000;
                    p4.X -= nor_vec.X * 100000;
                    p4.Y -= nor_vec.Y * 100000;
                    p4.Z -= nor_vec.Z * 100000;

                    // The contour points are copied, so the clipping works on new Point objects
                    // and not on the plate's own contour.
                    List<Point> lp = new List<Point>();
                    foreach (Point p in fromplate.Contour.ContourPoints)
                    {
                        lp.Add(new Point(p));
                    }

                    List<LineSegment> Lin1_cut_by_contourpoint = Geo.CutLineByPolygon2D(new LineSegment(p1, p2), lp, true, false);
                    List<LineSegment> Lin2_cut_by_contourpoint = Geo.CutLineByPolygon2D(new LineSegment(p3, p4), lp, true, false);
                    // The clipped line becomes one segment from the first piece's start to the
                    // last piece's end, so gaps from a concave contour are bridged. An empty clip
                    // result throws here and goes on to the caller; the work part is kept.
                    LineSegment sector1 = new LineSegment(Lin1_cut_by_contourpoint[0].Point1, Lin1_cut_by_contourpoint[Lin1_cut_by_contourpoint.Count - 1].Point2);
                    LineSegment sector2 = new LineSegment(Lin2_cut_by_contourpoint[0].Point1, Lin2_cut_by_contourpoint[Lin2_cut_by_contourpoint.Count - 1].Point2);

                    double d11 = Geo.GetDistanceBeetveenTwoPoints3D(sector1.Point1, sector2.Point1);
                    double d12 = Geo.GetDistanceBeetveenTwoPoints3D(sector1.Point1, sector2.Point2);

                    // Turns sector2 to run the same way as sector1. For example, with sector1
                    // starting at (0,0) and sector2 running from (1000,50) to (0,50), d11 is about
                    // 1001 and d12 is 50, so sector2 is reversed to start at (0,50).
                    if (Compare.GT(d11, d12)) sector2 = new LineSegment(sector2.Point2, sector2.Point1);

                    Point a1, h1;
                    if (info.tron_duong)
                    {
                        a1 = Geo.MovePointOnLine(sector1.Point1, sector1.Point2, 0);
                        h1 = Geo.MovePointOnLine(sector1.Point2, sector1.Point1, 0);
                        // A temporary beam with the cutter profile, laid along the first line,
                        // cuts fromplate. It is deleted at once but kept in lst_part_cut for
                        // CommitParts.
                        Beam cutter1 = new Beam();
                        cutter1.Profile.ProfileString = info.Profilestring_cutter;
                        cutter1.StartPoint = a1;
                        cutter1.EndPoint = h1;
                        cutter1.Position.Depth = Position.DepthEnum.MIDDLE;
                        cutter1.Class = ResourceStrings.GetString(2542);
                        cutter1.Insert();

                        pelnovel.ModelTools.PartCutByExistingPart(fromplate, cutter1);

                        this.lst_part_cut.Add(cutter1);
                        cutter1.Delete();

                        // The same cut along the second line, which now has the same direction as
                        // the first.
                        a1 = Geo.MovePointOnLine(sector2.Point1, sector2.Point2, 0);
                        h1 = Geo.MovePointOnLine(sector2.Point2, sector2.Point1, 0);
                        cutter1 = new Beam();
                        cutter1.Profile.ProfileString = info.Profilestring_cutter;
                        cutter1.StartPoint = a1;
                        cutter1.EndPoint = h1;
                        cutter1.Position.Depth = Position.DepthEnum.MIDDLE;
                        cutter1.Class = ResourceStrings.GetString(2542);
                        cutter1.Insert();

                        pelnovel.ModelTools.PartCutByExistingPart(fromplate, cutter1);

                        this.lst_part_cut.Add(cutter1);
                        cutter1.Delete();
                    }

                    //Tao part
                    Beam b3;
                    // PART mode makes one beam on each line, both with the configured height
                    // profile.
                    if (info.PP_result == ConversionSettings.ConversionMode.PART)
                    {
                        b3 = Make_part(sector1.Point1, sector1.Point2, info.CutHeaderpartFollowTwoPlane_Height);
                        this.Lst_header_parts.Add(b3);

                        b3 = Make_part(sector2.Point1, sector2.Point2, info.CutHeaderpartFollowTwoPlane_Height);
                        this.Lst_header_parts.Add(b3);
                    }
                    //Tao part
                    else if (info.PP_result == ConversionSettings.ConversionMode.PART_CENTER)
                    {
                        // PART_CENTER mode makes a single beam on the midline between the two
                        // sectors, with its height taken from the larger end gap. For example,
                        // gaps of 240.4 and 239.6 give Round(240.4) = 240, appended to the center
                        // profile. Math.Round rounds halves to even, so 240.5 also gives 240.
                        double height_CenterPart = Geo.GetDistanceBeetveenTwoPoints3D(sector1.Point1, sector2.Point1);
                        double t = Geo.GetDistanceBeetveenTwoPoints3D(sector1.Point2, sector2.Point2);
                        height_CenterPart = Math.Round(Math.Max(height_CenterPart, t), 0);
                        b3 = Make_part(Geo.GetCenterPoint3D(sector1.Point1, sector2.Point1),
                            Geo.GetCenterPoint3D(sector1.Point2, sector2.Point2),
                            info.ProfilestringCenterpart + ResourceStrings.GetString(2506) + height_CenterPart.ToString());
                        this.Lst_header_parts.Add(b3);
                    }
                }
            }
            converted = true;
        }
        finally
        {
            // The work part is deleted only when the conversion went through; after an error it
            // stays in the model and the error goes on to the caller.
            if (converted) this.work_part.Delete();
        }
    }

    /// <summary>
    /// Inserts work_part as a new model part with the resource-string class, instead of modifying
    /// the one it was bound to.
    /// </summary>
    public void InsertPart()
    {
        work_part.Class = ResourceStrings.GetString(2542);
        work_part.Insert();
    }

    /// <summary>
    /// Thin wrappers that write back or reload whichever model part work_part is bound to at the
    /// time.
    /// </summary>
    public void ModifyPart()
    {
        work_part.Modify();
    }

    public void SelectPart()
    {
        work_part.Select();
    }

    //set customerAttribute to part
    public void CommitParts(ContourPlate head_plate, ContourPlate foot_plate)
    {
        // With no foot plate given, the head plate serves as both.
        if (foot_plate == null) foot_plate = head_plate;
        foreach (Part p in Lst_header_parts)
        {
            // A property is written only when its configured name is not empty. The values are the
            // attributes recorded from the source part.
            if (info.CP_PropertyName0 != string.Empty) p.SetUserProperty(info.CP_PropertyName0, AssemblyNumber);
            if (info.CP_PropertyName1 != string.Empty) p.SetUserProperty(info.CP_PropertyName1, Class);
            if (info.CP_PropertyName2 != string.Empty) p.SetUserProperty(info.CP_PropertyName2, Name);
            if (info.CP_PropertyName3 != string.Empty) p.SetUserProperty(info.CP_PropertyName3, PartNumber);
            if (info.CP_PropertyName4 != string.Empty) p.SetUserProperty(info.CP_PropertyName4, ProfileString);
            // Modify commits the properties before PartModifier works on the beam.
            p.Modify();
            // Mode A calls AllCut and mode E calls ExtendedPointUtilization against the foot
            // plate; any other mode leaves the beam as made.
            switch (info.A_or_E)
            {
                case ConversionSettings.OutputMode.A: PartModifier.AllCut(foot_plate, p, false, info, 0); break;
                case ConversionSettings.OutputMode.E: PartModifier.ExtendedPointUtilization(foot_plate, p); break;
                default: break;
            }
        }
        // Each stored cutter is inserted again, used to cut the head plate, and then deleted.
        foreach (Part p in lst_part_cut)
        {
            p.Insert();
            pelnovel.ModelTools.PartCutByExistingPart(head_plate, p);
            p.Delete();
        }
    }

    /// <summary>
    /// Returns the faces of the part's raw solid with the two largest areas, kept in their original
    /// order.
    /// </summary>
    private List<List<Point>> Cat_ngang(Part p)
    {
        List<List<Point>> lst_face = Intersect.GetPartFacesPoints(p, Solid.SolidCreationTypeEnum.RAW);

        // Tinh dien tich cac mat (List<List<Point>>) da tach tren
        List<double> lst_size = new List<double>(lst_face.Count);
        for (int counter = 0; counter < lst_face.Count; counter++)
        {
            // line1 and its cross product with the face normal give two in-plane axes. The plane
            // is set with its origin at the face's first point, so the face lies in the XY plane
            // while its 2D area is summed.
            Vector line1 = Geo.GetVectorLineSegment(lst_face[counter][1], lst_face[counter][0]);
            Vector line2 = Geo.GetVectorLineSegment(lst_face[counter][2], lst_face[counter][0]);
            Vector normal1 = line1.Cross(line2);
            Vector normal2 = normal1.Cross(line1).GetNormal();
            SetPlane sp2 = new SetPlane(info.model);
            sp2.AddPoints(lst_face[counter].ToArray());
            sp2.Begin(lst_face[counter][0], line1, normal2);
            // Inserting at index counter into a list that already holds counter items appends, so
            // lst_size[i] always belongs to lst_face[i].
            lst_size.Insert(counter, PolygonOperation.SummaryPolygonArea2D(lst_face[counter]));
            sp2.End();
        }

        // Chon ra 2 mat (List<List<Point>>) co' dien tich lon nhat
        double max1 = double.MinValue;
        double max2 = double.MinValue;
        int max_index1 = -1;
        int max_index2 = -1;

        // Ties go to the later face. For example, sizes [5, 9, 9, 3] end with max_index1 = 2 and
        // max_index2 = 1, because the second 9 passes GE against max1 and pushes the first 9 down.
        for (int i = 0; i < lst_size.Count; i++)
        {
            if (Compare.GE(lst_size[i], max1))
            {
                max2 = max1;
                max1 = lst_size[i];
                max_index2 = max_index1;
                max_index1 = i;
            }
            else if (Compare.GE(lst_size[i], max2))
            {
                max2 = lst_size[i];
                max_index2 = i;
            }
        }

        //Giu 2 mat (List<List<Point>>) co' dien tich lon nhat
        for (int i = lst_face.Count - 1; i >= 0; i--)
        {
            // Removal runs backwards so indices still to be checked don't shift. With fewer than
            // two faces, an index stays -1, matches nothing, and every face is kept.
            if (i != max_index1 && i != max_index2)
            {
                lst_face.RemoveAt(i);
            }
        }
        return lst_face;
    }

    /// <summary>
    /// Inserts a beam between the two points, with class, material, name and numbering from the
    /// settings and the given profile. It then writes the recorded source attributes into the
    /// configured user properties and commits them with Modify.
    /// </summary>
    private Beam Make_part(Point P1, Point P2, string profilestring)
    {
        Beam b = new Beam();
        b.Position.Depth = Position.DepthEnum.MIDDLE;
        b.Class = info.Class.ToString();
        b.EndPoint = P2;
        b.Material.MaterialString = info.Material;
        b.Name = info.Name;
        b.PartNumber.Prefix = info.HienTienToPart;
        b.PartNumber.StartNumber = info.SoThuTuPart;
        b.AssemblyNumber.Prefix = info.HienTienToAssembly;
        b.AssemblyNumber.StartNumber = info.SoThuTuAssembly;
        b.Profile.ProfileString = profilestring;
        b.StartPoint = P1;
        b.Insert();
        if (info.CP_PropertyName0 != string.Empty) b.SetUserProperty(info.CP_PropertyName0, AssemblyNumber);
        if (info.CP_PropertyName1 != string.Empty) b.SetUserProperty(info.CP_PropertyName1, Class);
        if (info.CP_PropertyName2 != string.Empty) b.SetUserProperty(info.CP_PropertyName2, Name);
        if (info.CP_PropertyName3 != string.Empty) b.SetUserProperty(info.CP_PropertyName3, PartNumber);
        if (info.CP_PropertyName4 != string.Empty) b.SetUserProperty(info.CP_PropertyName4, ProfileString);
        b.Modify();
        return b;
    }
}
