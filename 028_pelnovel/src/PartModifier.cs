/*
 * Static helpers for Tekla Structures parts and for the flat outlines used by pelnovel: copying a
 * part, recentring a contour plate on its middle plane, joining parts by assembly, weld or boolean
 * cut, and lengthening a beam to a plate's faces. Outline work runs on ClipperLib IntPoint lists
 * made by ToIntPoint, which scales X and Y by 100000 and drops Z, and read back by ToPoint3D.
 * UnitePolygonParts and UnionPaths first try to join two outlines along a shared edge found by
 * GetCloestPoint. If that does not apply, they try a PolygonOperation union and then a Clipper
 * union, and clean each result with MergeClosePoints. An accepted merge replaces the first
 * outline's points, and results of 99 or more points are refused unless UnitePolygonParts is told
 * to modify coordinates.
 */
using ClipperLib;
using pelnovel;
using System;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using static Tekla.Structures.Model.Solid;
using System.Collections.Generic;
using System.Collections;

static class PartModifier
{
    /// <summary>
    /// Gets a copy of a part
    /// </summary>
    /// <param name="part">Part to copy</param>
    /// <param name="model">Current model</param>
    /// <returns>Part copy</returns>
    public static Part CopyPart(Part part, Model model)
    {
        Part partCopy = null;

        // Any part that is not a Beam is read into a ContourPlate, so the copy takes the plate
        // kind for every other part type.
        if (part is Beam)
            partCopy = new Beam();
        else
            partCopy = new ContourPlate();

        // The copy takes the identifier the model holds for the source GUID, so the Select that
        // follows fills it with the source part's current properties.
        Tekla.Structures.Identifier id = model.GetIdentifierByGUID(part.Identifier.GUID.ToString());
        partCopy.Identifier = id;
        partCopy.Select();
        // The class is overwritten from a resource string after the read, so the copy differs from
        // the source in this property.
        partCopy.Class = ResourceStrings.GetString(2542);
        // Insert adds the filled object as a new model part with its own identifier, and the
        // second Select reloads the copy as stored.
        partCopy.Insert();
        partCopy.Select();
        return partCopy;
    }

    /// <summary>
    /// Gets the ContourPlate where its coordinates are attached to its sides.
    /// </summary>
    /// <param name="contourPlate"></param>
    /// <returns></returns>
    public static ContourPlate CreateCorrectedPlate(ContourPlate contourPlate)
    {
        // The original GUID is kept because the Insert below gives contourPlate the identity of a
        // new copy, and the caller's object is pointed back at the original afterwards.
        Guid id = contourPlate.Identifier.GUID;
        string currentContPlateGUID = id.ToString();

        Model model = new Model();
        // Face points of the unchanged solid are taken before anything moves, and CompareAreas
        // later checks the corrected copy against them.
        List<List<Point>> startContourPlateCoordenates = pelnovel.Intersect.GetPartFacesPoints(contourPlate, SolidCreationTypeEnum.NORMAL);
        // Insert creates a copy of the plate in the model and leaves contourPlate referring to
        // that copy, which is read into newContourPlate next.
        contourPlate.Insert();
        ContourPlate newContourPlate = new ContourPlate();
        Tekla.Structures.Identifier newContourPlateId = model.GetIdentifierByGUID(contourPlate.Identifier.GUID.ToString());
        newContourPlate.Identifier = newContourPlateId;
        newContourPlate.Select();
        // Point the caller's object back at the original plate and reload it, so only the copy is
        // edited from here on.
        contourPlate.Identifier = model.GetIdentifierByGUID(currentContPlateGUID);
        contourPlate.Select();

        double thickness = 0;
        newContourPlate.GetReportProperty(ResourceStrings.GetString(2307), ref thickness);
        // The value read into thickness is halved: the distance between a face of the plate and
        // its middle plane.
        thickness /= 2;

        // The work plane is set to the plate's own coordinate system, so its contour points, once
        // reselected, have Z along the plate normal and can be moved by changing Z alone.
        SetPlane smPlane = new SetPlane(new Model());
        smPlane.Begin(newContourPlate.GetCoordinateSystem());
        newContourPlate.Select();
        double depthOffset = newContourPlate.Position.DepthOffset;
        // FRONT gives +1 and BEHIND gives -1. A middle plate already lies on its middle plane, so
        // only its depth offset is applied.
        double sense = 1;
        if (newContourPlate.Position.Depth == Position.DepthEnum.BEHIND)
        {
            sense = -1;
        }
        else if (newContourPlate.Position.Depth == Position.DepthEnum.MIDDLE)
        {
            thickness = 0;
        }
        // Example: 20 thick, FRONT, depth offset 5: thickness becomes 10 and z = (10 + 5) * 1 =
        // 15, so every contour point rises 15 before the position is set to MIDDLE with no offset.
        double z = (thickness + depthOffset) * sense;
        foreach (ContourPoint item in newContourPlate.Contour.ContourPoints)
        {
            item.Z += z;
        }
        // Depth and offset are cleared in the same Modify as the point move, so the contour
        // carries the whole shift from here on.
        newContourPlate.Position.Depth = Position.DepthEnum.MIDDLE;
        newContourPlate.Position.DepthOffset = 0;
        newContourPlate.Modify();
        // The work plane is ended before the second read, so both face sets are read under the
        // same plane.
        smPlane.End();

        newContourPlate.Select();

        List<List<Point>> endContourPlateCoordenates = pelnovel.Intersect.GetPartFacesPoints(newContourPlate, SolidCreationTypeEnum.NORMAL);
        // When the recentred solid does not match the original faces, the points are moved by
        // minus twice the first shift, so they end the same distance from the start on the other
        // side. Example: a first shift of 15 is followed by -30, a net -15.
        if (!CompareAreas(startContourPlateCoordenates, endContourPlateCoordenates))
        {
            smPlane.Begin(newContourPlate.GetCoordinateSystem());
            newContourPlate.Select();
            z = 2 * ((thickness + depthOffset) * -sense);
            foreach (ContourPoint item in newContourPlate.Contour.ContourPoints)
            {
                item.Z += z;
            }
            newContourPlate.Modify();
            smPlane.End();
        }
        // Reload so the returned object holds the contour as stored in the model.
        newContourPlate.Select();
        return newContourPlate;
    }

    /// <summary>
    /// Joins two parts into the same assembly
    /// </summary>
    /// <param name="part1">Part added to the plate assembly</param>
    /// <param name="part2">Part to join</param>
    public static void AddToAssembly(Part part1, Part part2)
    {
        Assembly assemblyAux = part1.GetAssembly();
        // part2 joins the assembly that part1 belongs to, and nothing is committed until Modify
        // runs on that assembly.
        assemblyAux.Add(part2);
        assemblyAux.Modify();
    }

    /// <summary>
    /// Create a weld between two parts
    /// </summary>
    /// <param name="part1"></param>
    /// <param name="part2"></param>
    /// <param name="createShId">True if the weld gets a reference text</param>
    public static Weld CreateWeld(Part part1, Part part2, bool createShId, ConversionSettings info, double weldSize)
    {
        // Root face, effective throat and root opening use one settings value for both sides.
        // Option 0 gives an around weld and option 1 a shop weld, and any other value leaves that
        // flag false.
        var weld = new Weld()
        {
            MainObject = part1,
            SecondaryObject = part2,
            SizeAbove = info.WeldSizeAbove,
            SizeBelow = info.WeldSizeBelow,
            TypeAbove = info.WeldTypeAbove,
            TypeBelow = info.WeldTypeBelow,
            AngleAbove = info.WeldAngleAbove,
            AngleBelow = info.WeldAngleBelow,
            ContourAbove = (Tekla.Structures.Model.BaseWeld.WeldContourEnum)info.WeldContourAbove,
            ContourBelow = (Tekla.Structures.Model.BaseWeld.WeldContourEnum)info.WeldContourBelow,
            FinishAbove = (Tekla.Structures.Model.BaseWeld.WeldFinishEnum)info.WeldFinishAbove,
            FinishBelow = (Tekla.Structures.Model.BaseWeld.WeldFinishEnum)info.WeldFinishBelow,
            LengthAbove = info.WeldLengthAbove,
            LengthBelow = info.WeldLengthBelow,
            PitchAbove = info.WeldPitchAbove,
            PitchBelow = info.WeldPitchBelow,
            AroundWeld = (info.WeldAroundOption == 0),
            ShopWeld = (info.WeldShopOption == 1),
            RootFaceAbove = info.WeldRootFace,
            RootFaceBelow = info.WeldRootFace,
            EffectiveThroatAbove = info.WeldEffectiveThroat,
            EffectiveThroatBelow = info.WeldEffectiveThroat,
            RootOpeningAbove = info.WeldRootOpening,
            RootOpeningBelow = info.WeldRootOpening,
            ConnectAssemblies = false,
            Position = Weld.WeldPositionEnum.WELD_POSITION_MINUS_X
        };
        // Example: pitch 50 above and 0 below gives INTERMITTENT. STAGGERED needs both pitches
        // non-zero and WeldStaggeredOption set to 1. With no pitch the weld is CONTINUOUS.
        bool pitchAbove = Compare.NE(weld.PitchAbove, 0.0);
        bool pitchBelow = Compare.NE(weld.PitchBelow, 0.0);
        weld.IntermittentType = (info.WeldStaggeredOption == 1 && pitchAbove && pitchBelow ? BaseWeld.WeldIntermittentTypeEnum.STAGGERED : (pitchAbove || pitchBelow ? BaseWeld.WeldIntermittentTypeEnum.INTERMITTENT : BaseWeld.WeldIntermittentTypeEnum.CONTINUOUS));
        // The reference text comes from GetRepeatString, which multiplies weldSize by RAD_TO_DEG
        // before formatting it. Without createShId the text is set empty.
        if (createShId)
        {
            weld.ReferenceText = GetRepeatString(weldSize, info);
        }
        else
        {
            weld.ReferenceText = string.Empty;
        }
        // Insert adds the weld to the model before it is returned, so the caller gets an object
        // with a model identifier.
        weld.Insert();
        return weld;
    }
    /// <summary>
    /// Cuts the part by the plate: a boolean of the given type (0 BOOLEAN_CUT) shaped by the plate removes the part's
    /// material inside the plate's faces; the plate stays. With cutPlate the plate is cut by the part the same way.
    /// The settings are not read: the plate's own shape cuts.
    /// </summary>
    /// <returns>Number of booleans made</returns>
    public static int AllCut(ContourPlate plate, Part part, bool cutPlate, ConversionSettings info, int booleanType)
    {
        // The integer is cast to BooleanTypeEnum without a range check.
        BooleanPart.BooleanTypeEnum type = (BooleanPart.BooleanTypeEnum)booleanType;
        int count = 0;
        // Each cut that returns a boolean adds one, so the result is 0, 1 or 2, and the second cut
        // is only tried when cutPlate is set.
        if (pelnovel.ModelTools.CutPartByExistingPart(part, plate, type) != null)
            count++;
        if (cutPlate && pelnovel.ModelTools.CutPartByExistingPart(plate, part, type) != null)
            count++;
        return count;
    }

    /// <summary>
    /// Extends a beam to the plate's faces: where its axis line crosses faces of the plate beyond an end, that end is
    /// moved to the farthest crossing. A beam that ends at or beyond the plate, or a part that is not a beam, stays.
    /// </summary>
    /// <returns>True if the beam was lengthened</returns>
    public static bool ExtendedPointUtilization(ContourPlate plate, Part part)
    {
        Beam beam = part as Beam;
        if (beam == null)
            return false;
        Point start = new Point(beam.StartPoint);
        Point end = new Point(beam.EndPoint);
        double length = Geo.GetDistanceBeetveenTwoPoints3D(start, end);
        // A zero-length beam has no axis to project onto, so it is left as it is.
        if (Compare.LE(length, 0))
            return false;
        // With a unit axis, the dot product of a vector from the start gives its signed distance
        // along the beam.
        Vector axis = Geo.GetVectorLineSegment(start, end).GetNormal();
        Tekla.Structures.Geometry3d.Line line = new Tekla.Structures.Geometry3d.Line(start, end);

        // Positions along the axis, measured from the start point: below 0 lies before the start, above length
        // beyond the end.
        double first = 0;
        double last = length;
        // first and last only move outward, so crossings between 0 and length leave them alone.
        // Example: length 1000 with crossings at -50 and 1030 moves the start back 50 and the end
        // out to 1030, for 1080 in all.
        foreach (List<Point> face in pelnovel.Intersect.GetPartFacesPoints(plate, SolidCreationTypeEnum.NORMAL))
        {
            // Fewer than three points cannot define a plane, so such faces are skipped.
            if (face.Count < 3)
                continue;
            CoordinateSystem faceSystem = Geo.GetCoordinateSystemFromPolygon(face);
            // The face normal is the cross product of the face system's X and Y axes.
            Vector normal = faceSystem.AxisX.Cross(faceSystem.AxisY);
            // An axis parallel to the face never crosses it.
            if (Compare.EQ(Math.Abs(normal.GetNormal().Dot(axis)), 0))
                continue;
            // This is the crossing with the infinite plane of the face, and the steps below check
            // that it lies on the face itself.
            Point crossing = Intersection.LineToPlane(line, new GeometricPlane(faceSystem));
            if (crossing == null)
                continue;
            // The crossing counts when it lies on the face itself, borders included.
            Matrix toFace = MatrixFactory.ToCoordinateSystem(faceSystem);
            // The face and the crossing are moved into the face's own system, where the face lies
            // in the XY plane, so a 2D inside test applies.
            List<Point> flatFace = new List<Point>();
            foreach (Point p in face)
                flatFace.Add(toFace.Transform(p));
            if (!Geo.IsPointInsidePolygon2D(flatFace, toFace.Transform(crossing), true))
                continue;
            double position = Geo.GetVectorLineSegment(start, crossing).Dot(axis);
            if (Compare.LT(position, first))
                first = position;
            if (Compare.GT(position, last))
                last = position;
        }
        // With no crossing beyond either end the beam is not touched and false is returned.
        if (Compare.EQ(first, 0) && Compare.EQ(last, length))
            return false;
        // Both new ends are measured from the saved start point, so the start must come from that
        // copy and not from beam.StartPoint.
        beam.StartPoint = new Point(start.X + axis.X * first, start.Y + axis.Y * first, start.Z + axis.Z * first);
        beam.EndPoint = new Point(start.X + axis.X * last, start.Y + axis.Y * last, start.Z + axis.Z * last);
        // The result is whatever Modify reports.
        return beam.Modify();
    }

    /// <summary>
    /// Draws a line extended along its direction
    /// </summary>
    /// <param name="line">Line to draw</param>
    /// <param name="c">Line color</param>
    public static void DrawExtendedLine(Tekla.Structures.Geometry3d.Line line, Tekla.Structures.Model.UI.Color c)
    {
        Point p1 = new Point(line.Origin);
        Point p2 = new Point(line.Origin);
        // The direction is normalised, so each end lies exactly 10000 from the origin, giving a
        // 20000 segment whatever the length of line.Direction.
        Vector v = line.Direction.GetNormal();
        p1.X += v.X * 10000;
        p1.Y += v.Y * 10000;
        p1.Z += v.Z * 10000;
        p2.X -= v.X * 10000;
        p2.Y -= v.Y * 10000;
        p2.Z -= v.Z * 10000;
        UI.DrawLine(p1, p2, c);
    }

    public static void NoOpPlateStep(ContourPlate part, int innerContours)
    {
    }

    /// <summary>
    /// Draws on 3D model a line from a point along a direction
    /// </summary>
    /// <param name="p">Start point</param>
    /// <param name="v1">Direction</param>
    public static void DrawRayFromPoint(Tekla.Structures.Geometry3d.Point p, Vector v1)
    {
        // Normalised, so the segment is 1000 long whatever the length of v1. The two resource
        // strings are passed on to the drawing call unchanged.
        Vector v = v1.GetNormal();
        Tekla.Structures.Geometry3d.Point p3 = new Tekla.Structures.Geometry3d.Point(p.X + 1000 * v.X, p.Y + 1000 * v.Y, p.Z + 1000 * v.Z);
        UI.DrawLine(p, p3, ResourceStrings.GetString(2309), ResourceStrings.GetString(2328));
    }

    /// <summary>
    /// Returns the angle at p between the segments to p1 and p2, in radians from 0 to pi, using
    /// only X and Y. The cosine is rounded to 5 decimals so values such as 1.0000000002 from
    /// rounding error stay inside the range Acos accepts. Example: p at the origin, p1 (1,0) and p2
    /// (0,1) give a cosine of 0 and pi/2. If p1 or p2 equals p in X and Y, the division is 0/0 and
    /// the result is NaN.
    /// </summary>
    public static double AngleBetweenSegments(Tekla.Structures.Geometry3d.Point p, Tekla.Structures.Geometry3d.Point p1, Tekla.Structures.Geometry3d.Point p2)
    {
        Vector v1 = Geo.GetVectorLineSegment(p1, p);
        Vector v2 = Geo.GetVectorLineSegment(p2, p);

        double arc = (v1.X * v2.X + v1.Y * v2.Y) / (System.Math.Sqrt(v1.X * v1.X + v1.Y * v1.Y) * System.Math.Sqrt(v2.X * v2.X + v2.Y * v2.Y));

        return System.Math.Acos(Math.Round(arc, 5));
    }

    /// <summary>
    /// Gets a 2D coordinate system of a ContourPlate
    /// </summary>
    /// <param name="cPlate">ContourPlate</param>
    /// <returns>Coordinate system</returns>
    public static Tekla.Structures.Geometry3d.CoordinateSystem PlateCoordinateSystem(ContourPlate cPlate)
    {
        // The plate needs at least three contour points, and the first three must not lie on one
        // line, or the cross product below is zero.
        Tekla.Structures.Geometry3d.Point p = new Tekla.Structures.Geometry3d.Point(cPlate.Contour.ContourPoints[0] as Tekla.Structures.Geometry3d.Point);
        Tekla.Structures.Geometry3d.Point p2 = new Tekla.Structures.Geometry3d.Point(cPlate.Contour.ContourPoints[1] as Tekla.Structures.Geometry3d.Point);
        Tekla.Structures.Geometry3d.Point p3 = new Tekla.Structures.Geometry3d.Point(cPlate.Contour.ContourPoints[2] as Tekla.Structures.Geometry3d.Point);

        Vector v1 = Geo.GetVectorLineSegment(p2, p);
        Vector v2 = Geo.GetVectorLineSegment(p3, p);

        // v3 is normal to the plate. Crossing it with v1 gives v4, which lies in the plate
        // perpendicular to v1, so the system has X along the first edge and Y in the plate, with
        // its origin at the first contour point.
        Vector v3 = v1.Cross(v2);
        Vector v4 = v3.Cross(v1);

        Tekla.Structures.Geometry3d.CoordinateSystem cSystem = new Tekla.Structures.Geometry3d.CoordinateSystem(p, v1, v4);

        return cSystem;
    }
    /// <summary>
    /// Converts an ArrayList with point lists to a list of IntPoint lists
    /// </summary>
    /// <param name="coord">ArrayList with Points</param>
    /// <returns>List of IntPoint lists</returns>
    public static List<List<IntPoint>> ConvertToClipperPaths(ArrayList coord)
    {
        List<List<IntPoint>> ret = new List<List<IntPoint>>();
        // Each inner ArrayList becomes one path in the same order, and every element must be a
        // Point. ToIntPoint drops Z, so points that differ only in Z map to the same IntPoint.
        foreach (ArrayList list in coord)
        {
            List<IntPoint> listPoint = new List<IntPoint>();
            foreach (Tekla.Structures.Geometry3d.Point p in list)
            {
                listPoint.Add(p.ToIntPoint());
            }
            ret.Add(listPoint);
        }
        return ret;
    }
    /// <summary>
    /// Gets the minimum corner and the maximum corner
    /// </summary>
    /// <param name="part">ContourPlate to measure</param>
    /// <returns>Point[] minimum corner and maximum corner</returns>
    public static Tekla.Structures.Geometry3d.Point[] GetBoundingBoxPoints(ContourPlate part)
    {
        Tekla.Structures.Geometry3d.Point[] ret = new Tekla.Structures.Geometry3d.Point[]
        {
            new Tekla.Structures.Geometry3d.Point(),new Tekla.Structures.Geometry3d.Point()
        };
        // Extremes start at opposite ends of the double range so the first point sets all six.
        // With an empty contour the corners keep MaxValue and MinValue.
        double xMin = double.MaxValue;
        double yMin = double.MaxValue;
        double zMin = double.MaxValue;

        double xMax = double.MinValue;
        double yMax = double.MinValue;
        double zMax = double.MinValue;

        // Corners come from the contour points as stored, so the box is axis aligned in whatever
        // system those points use and does not include the plate's thickness.
        foreach (Tekla.Structures.Geometry3d.Point p in part.Contour.ContourPoints)
        {
            if (Compare.LT(p.X, xMin))
                xMin = p.X;
            if (Compare.LT(p.Y, yMin))
                yMin = p.Y;
            if (Compare.LT(p.Z, zMin))
                zMin = p.Z;

            if (Compare.GT(p.X, xMax))
                xMax = p.X;
            if (Compare.GT(p.Y, yMax))
                yMax = p.Y;
            if (Compare.GT(p.Z, zMax))
                zMax = p.Z;
        }

        ret[0] = new Tekla.Structures.Geometry3d.Point(xMin, yMin, zMin);
        ret[1] = new Tekla.Structures.Geometry3d.Point(xMax, yMax, zMax);

        return ret;
    }
    /// <summary>
    /// Delete the contour poitns that are too close to each other based on thw length parameter 'l'
    /// </summary>
    /// <param name="polygon">Contour of the ContourPlate</param>
    /// <param name="l">Point size if it is too small</param>
    public static void MergeClosePoints(List<IntPoint> polygon, double l)
    {
        // First pass: each vertex is compared with the next, wrapping from the last to the first.
        // Points go back through ToPoint3D, so l is in model units, not scaled IntPoint units.
        int k = 0;
        while (k < polygon.Count)
        {
            int j = (k + 1) % polygon.Count;
            Point p1 = polygon[k].ToPoint3D();
            Point p2 = polygon[j].ToPoint3D();

            // Example: with l 0.01, neighbours (0,0) and (0.004,0) are replaced by one vertex at
            // (0.002,0).
            if (Compare.LE(Geo.GetDistanceBeetveenTwoPoints3D(p1, p2), l))
            {
                Point center = Geo.GetCenterPoint3D(p1, p2);

                polygon.RemoveAt(k);
                polygon.Insert(k, center.ToIntPoint());
                polygon.RemoveAt(j);

                // Stepping back makes the loop compare the new midpoint with its next neighbour,
                // so a run of close points collapses into one.
                k--;
            }
            k++;
        }

        // Second pass: vertices two apart are compared, which catches a narrow spike or notch
        // whose tip lies between them.
        int count;
        for (; ; )
        {
            count = polygon.Count;
            for (int i = 0; i < polygon.Count && polygon.Count > 2; i++)
            {
                int i2 = (i + 2) % polygon.Count;
                Point p1 = polygon[i].ToPoint3D();
                Point p2 = polygon[i2].ToPoint3D();

                if (Compare.LE(Geo.GetDistanceBeetveenTwoPoints3D(p1, p2), l))
                {
                    Point center = Geo.GetCenterPoint3D(p1, p2);

                    // Example: for A, B, C with A and C within l, A becomes the midpoint of A and
                    // C and both B and C are removed, leaving one vertex where there were three.
                    polygon.RemoveAt(i);
                    polygon.Insert(i, center.ToIntPoint());
                    // The branches pick the two entries to remove after the wrap. For i2 > i they
                    // are the two points after i, for i2 == 0 the last point and the first, and
                    // otherwise, with i2 == 1, the first two.
                    if (i2 > i)
                    {
                        polygon.RemoveAt(i2);
                        polygon.RemoveAt(i2 - 1);
                    }
                    else if (i2 == 0)
                    {
                        polygon.RemoveAt(i + 1);
                        polygon.RemoveAt(i2);
                    }
                    else
                    {
                        polygon.RemoveAt(i2);
                        polygon.RemoveAt(i2 - 1);
                    }
                    // Retry the same index, since its new midpoint may now be close to the vertex
                    // two further on.
                    i--;
                }
            }
            // Passes repeat until one removes nothing, and the inner loop also stops once only two
            // vertices remain.
            if (count == polygon.Count)
                break;
        }
    }

    /// <summary>
    /// Returns a 3D point where its 3D coordinates are fixed by applying a rotation around a line parallel to the Y axis.
    /// </summary>
    /// <param name="p">Point to rotate</param>
    /// <param name="alfa">Rotation angle</param>
    /// <returns></returns>
    public static Tekla.Structures.Geometry3d.Point RotateAroundY(Tekla.Structures.Geometry3d.Point p, double alfa)
    {
        // Rotation by alfa radians about the Y axis through the origin, keeping Y. Example: alfa
        // pi/2 takes (1,0,0) to (0,0,1).
        Tekla.Structures.Geometry3d.Point ret = new Tekla.Structures.Geometry3d.Point(p);
        ret.X = Math.Cos(alfa) * p.X - Math.Sin(alfa) * p.Z;
        ret.Z = Math.Sin(alfa) * p.X + Math.Cos(alfa) * p.Z;
        return ret;
    }

    /// <summary>
    /// Rotation by alfa radians about the X axis through the origin, in the same form, keeping X.
    /// Example: alfa pi/2 takes (0,1,0) to (0,0,1).
    /// </summary>
    public static Tekla.Structures.Geometry3d.Point RotateAroundX(Tekla.Structures.Geometry3d.Point p, double alfa)
    {
        Tekla.Structures.Geometry3d.Point ret = new Tekla.Structures.Geometry3d.Point(p);
        ret.Y = Math.Cos(alfa) * p.Y - Math.Sin(alfa) * p.Z;
        ret.Z = Math.Sin(alfa) * p.Y + Math.Cos(alfa) * p.Z;
        return ret;
    }

    /// <summary>
    /// Rotation by alfa radians about the Z axis through the origin, keeping Z. Example: alfa pi/2
    /// takes (1,0,0) to (0,1,0).
    /// </summary>
    public static Tekla.Structures.Geometry3d.Point RotateAroundZ(Tekla.Structures.Geometry3d.Point p, double alfa)
    {
        Tekla.Structures.Geometry3d.Point ret = new Tekla.Structures.Geometry3d.Point(p);
        ret.X = Math.Cos(alfa) * p.X - Math.Sin(alfa) * p.Y;
        ret.Y = Math.Sin(alfa) * p.X + Math.Cos(alfa) * p.Y;
        return ret;
    }

    /// <summary>
    /// Scales X and Y by 100000 and rounds to whole numbers so Clipper works on integers, and drops
    /// Z. Example: (1.234567, 2) becomes (123457, 200000), and a round trip through ToPoint3D keeps
    /// five decimals.
    /// </summary>
    public static IntPoint ToIntPoint(this Tekla.Structures.Geometry3d.Point p)
    {
        long x = (long)Math.Round(p.X * 100000, 0);
        long y = (long)Math.Round(p.Y * 100000, 0);
        return new IntPoint(x, y);
    }
    /// <summary>
    /// Divides by 100000.0 in floating point and sets Z to 0. Example: (123457, 200000) becomes
    /// (1.23457, 2, 0).
    /// </summary>
    public static Tekla.Structures.Geometry3d.Point ToPoint3D(this IntPoint p)
    {
        return new Tekla.Structures.Geometry3d.Point(p.X / 100000.0, p.Y / 100000.0, 0);
    }

    /// <summary>
    /// Tries to merge part2's outline into part1 and returns true when part1's points and chamfers
    /// were replaced. part2 keeps its own outline apart from the vertex moves made by
    /// GetCloestPoint. potentialSum is set when the shared-edge merge gave 99 or more points
    /// without modifyCoordinates. In that case part1 is left as it is, and false is returned
    /// without trying the other unions.
    /// </summary>
    public static bool UnitePolygonParts(ContourCluster part1, ContourCluster part2, out bool potentialSum, bool modifyCoordinates, double planeDeviation)
    {
        bool applyProcess = false;
        int k1 = -1;
        int k2 = -1;
        int l = -1;
        int l2 = -1;

        potentialSum = false;
        int mV = 0;
        // This call also moves matched vertices of both outlines to their shared midpoints, so
        // part1.Points and part2.Points are changed even when no merge follows.
        GetCloestPoint(part1.Points, part2.Points, ref mV, ref k1, ref k2, ref l, ref l2, planeDeviation);

        // The shared-edge path runs only when exactly two vertex pairs matched and they are
        // distinct vertices on each outline, taken as the two ends of an edge both outlines share.
        if (k1 != k2 && k2 != -1 && l != l2 && l2 != -1 && mV == 2)
        {
            PolygonOperation.CreatePolygons createPolygons = new PolygonOperation.CreatePolygons();
            List<LineSegment> LineSegment = new List<LineSegment>();

            if (k1 > k2)
                Compare.Swap(ref k1, ref k2);
            if (l > l2)
                Compare.Swap(ref l, ref l2);

            // Vertices strictly between the two matched indices are cut from copies of both
            // outlines. Example: 6 points with k1 1 and k2 4 lose indices 2 and 3, leaving 4
            // points.
            List<IntPoint> polygon = new List<IntPoint>();
            polygon.AddRange(part1.Points);
            polygon.RemoveRange(k1 + 1, k2 - k1 - 1);

            List<IntPoint> polygon2 = new List<IntPoint>();
            polygon2.AddRange(part2.Points);
            polygon2.RemoveRange(l + 1, l2 - l - 1);

            // k2 and l2 move down by the number of vertices removed so they still name the matched
            // vertices. In the example k2 goes from 4 to 2.
            k2 -= part1.Points.Count - polygon.Count;
            l2 -= part2.Points.Count - polygon2.Count;

            // Every edge except the shared one, in either direction, goes into the segment list,
            // so the two outlines connect through their remaining edges.
            for (int i = 0; i < polygon.Count; i++)
            {
                int j = (i + 1) % polygon.Count;

                if ((i != k1 || j != k2) && (i != k2 || j != k1))
                    LineSegment.Add(new Tekla.Structures.Geometry3d.LineSegment(polygon[i].ToPoint3D(), polygon[j].ToPoint3D()));
            }


            for (int i = 0; i < polygon2.Count; i++)
            {
                int j = (i + 1) % polygon2.Count;

                if ((i != l || j != l2) && (i != l2 || j != l))
                    LineSegment.Add(new Tekla.Structures.Geometry3d.LineSegment(polygon2[i].ToPoint3D(), polygon2[j].ToPoint3D()));
            }
            List<Tekla.Structures.Model.Polygon> polygonsToUnion = new List<Tekla.Structures.Model.Polygon>();
            // CreatePolygons assembles the segments into closed polygons, and only a single result
            // is taken as the merge.
            createPolygons.Create(LineSegment, ref polygonsToUnion);

            if (polygonsToUnion.Count == 1)
            {
                List<IntPoint> coordenates = new List<IntPoint>();
                foreach (Tekla.Structures.Geometry3d.Point p in polygonsToUnion[0].Points)
                {
                    coordenates.Add(p.ToIntPoint());
                }
                MergeClosePoints(coordenates, planeDeviation);

                // modifyCoordinates skips the size limit. Without it, an outline of 99 or more
                // points is not applied.
                if (modifyCoordinates || coordenates.Count < 99)
                {
                    // Chamfers are rebuilt against the new outline from both parts' chamfers
                    // before part1's lists are replaced.
                    List<Chamfer> chamfer = ContourCluster.MergeChamfers(coordenates, part1, part2);
                    part1.Points.Clear();
                    part1.Points.AddRange(coordenates);
                    part1.Chamfers.Clear();
                    part1.Chamfers.AddRange(chamfer);

                    applyProcess = true;
                }
                else
                {
                    potentialSum = true;
                }
            }
        }
        //UNION clipper lib
        if (!applyProcess && !potentialSum)
        {
            // This runs when no shared-edge merge was applied or refused: both outlines are
            // converted back to model units for a PolygonOperation union.
            PolygonOperation pOp = new PolygonOperation();
            Tekla.Structures.Model.Polygon contourPolygon1 = new Tekla.Structures.Model.Polygon();
            Tekla.Structures.Model.Polygon contourPolygon2 = new Tekla.Structures.Model.Polygon();
            foreach (IntPoint p in part1.Points)
                contourPolygon1.Points.Add(p.ToPoint3D());
            foreach (IntPoint p in part2.Points)
                contourPolygon2.Points.Add(p.ToPoint3D());

            List<PolygonOperation.PolygonWithHoles> polygonOperation = null;
            polygonOperation = pOp.PolygonOperations(contourPolygon1, contourPolygon2, PolygonOperation.PolygonOperationsEnum.UNION);

            // Only the outer contour of the single result is read, so any holes it has are not
            // carried into part1.
            if (polygonOperation.Count == 1)
            {
                List<IntPoint> result = new List<IntPoint>();
                foreach (Tekla.Structures.Geometry3d.Point p in polygonOperation[0].contourPolygon.Points)
                {
                    result.Add(p.ToIntPoint());
                }

                MergeClosePoints(result, planeDeviation);
                // A result of 99 or more points without modifyCoordinates ends the method here
                // with false, and the Clipper union is not tried.
                if (!modifyCoordinates && result.Count >= 99)
                {
                    return applyProcess;
                }
                List<Chamfer> chamfer = ContourCluster.MergeChamfers(result, part1, part2);
                part1.Points.Clear();
                part1.Points.AddRange(result);
                part1.Chamfers.Clear();
                part1.Chamfers.AddRange(chamfer);

                applyProcess = true;
            }
            else
            {
                // When PolygonOperation gives no result or several, a Clipper union runs on the
                // integer outlines with part1 as subject and part2 as clip, and exactly one
                // resulting path is required.
                List<List<IntPoint>> sol = new List<List<IntPoint>>();
                Clipper c = new Clipper();
                c.AddPath(part2.Points, PolyType.ptClip, true);
                c.AddPath(part1.Points, PolyType.ptSubject, true);
                c.Execute(ClipType.ctUnion, sol);

                if (sol.Count == 1)
                {
                    MergeClosePoints(sol[0], planeDeviation);
                    if (modifyCoordinates || sol[0].Count < 99)
                    {
                        List<Chamfer> chamfer = ContourCluster.MergeChamfers(sol[0], part1, part2);
                        part1.Points.Clear();
                        part1.Points.AddRange(sol[0]);
                        part1.Chamfers.Clear();
                        part1.Chamfers.AddRange(chamfer);
                        applyProcess = true;
                    }
                }
            }
        }
        return applyProcess;
    }

    /// <summary>
    /// Merges polygon2 into polygon1 in place by the same three steps as UnitePolygonParts, without
    /// chamfers and always with the limit of fewer than 99 points. Returns true when polygon1 was
    /// replaced. Both lists may have vertices moved by GetCloestPoint even when false is returned.
    /// </summary>
    public static bool UnionPaths(List<IntPoint> polygon1, List<IntPoint> polygon2, double planeDeviation)
    {
        bool applyProcess = false;
        bool potentialSum = false;
        int k1 = -1;
        int k2 = -1;
        int l = -1;
        int l2 = -1;

        int mV = 0;
        GetCloestPoint(polygon1, polygon2, ref mV, ref k1, ref k2, ref l, ref l2, planeDeviation);

        if (k1 != k2 && k2 != -1 && l != l2 && l2 != -1 && mV == 2)
        {
            PolygonOperation.CreatePolygons createPolygons = new PolygonOperation.CreatePolygons();
            List<LineSegment> LineSegment = new List<LineSegment>();

            if (k1 > k2)
                Compare.Swap(ref k1, ref k2);
            if (l > l2)
                Compare.Swap(ref l, ref l2);

            List<IntPoint> polyg1 = new List<IntPoint>();
            polyg1.AddRange(polygon1);
            polyg1.RemoveRange(k1 + 1, k2 - k1 - 1);

            List<IntPoint> polyg2 = new List<IntPoint>();
            polyg2.AddRange(polygon2);
            polyg2.RemoveRange(l + 1, l2 - l - 1);

            k2 -= polygon1.Count - polyg1.Count;
            l2 -= polygon2.Count - polyg2.Count;

            for (int i = 0; i < polyg1.Count; i++)
            {
                int j = (i + 1) % polyg1.Count;

                if ((i != k1 || j != k2) && (i != k2 || j != k1))
                    LineSegment.Add(new Tekla.Structures.Geometry3d.LineSegment(polyg1[i].ToPoint3D(), polyg1[j].ToPoint3D()));
            }


            for (int i = 0; i < polyg2.Count; i++)
            {
                int j = (i + 1) % polyg2.Count;

                if ((i != l || j != l2) && (i != l2 || j != l))
                    LineSegment.Add(new Tekla.Structures.Geometry3d.LineSegment(polyg2[i].ToPoint3D(), polyg2[j].ToPoint3D()));
            }
            List<Tekla.Structures.Model.Polygon> polygonsToUnion = new List<Tekla.Structures.Model.Polygon>();
            createPolygons.Create(LineSegment, ref polygonsToUnion);

            if (polygonsToUnion.Count == 1)
            {
                List<IntPoint> coordenates = new List<IntPoint>();
                foreach (Tekla.Structures.Geometry3d.Point p in polygonsToUnion[0].Points)
                {
                    coordenates.Add(p.ToIntPoint());
                }
                MergeClosePoints(coordenates, planeDeviation);

                if (coordenates.Count < 99)
                {
                    polygon1.Clear();
                    polygon1.AddRange(coordenates);
                    applyProcess = true;
                }
                else
                {
                    potentialSum = true;
                }
            }
        }
        // A shared-edge merge that was applied, or refused for size, ends here. The other unions
        // run only when that path did not yield a single polygon.
        if (applyProcess || potentialSum)
        {
            return applyProcess;
        }
        //UNION clipper lib
        PolygonOperation pOp = new PolygonOperation();
        Tekla.Structures.Model.Polygon contourPolygon1 = new Tekla.Structures.Model.Polygon();
        Tekla.Structures.Model.Polygon contourPolygon2 = new Tekla.Structures.Model.Polygon();
        foreach (IntPoint p in polygon1)
            contourPolygon1.Points.Add(p.ToPoint3D());
        foreach (IntPoint p in polygon2)
            contourPolygon2.Points.Add(p.ToPoint3D());

        List<PolygonOperation.PolygonWithHoles> polygonOperation = null;
        polygonOperation = pOp.PolygonOperations(contourPolygon1, contourPolygon2, PolygonOperation.PolygonOperationsEnum.UNION);

        if (polygonOperation.Count == 1)
        {
            List<IntPoint> result = new List<IntPoint>();
            foreach (Tekla.Structures.Geometry3d.Point p in polygonOperation[0].contourPolygon.Points)
            {
                result.Add(p.ToIntPoint());
            }

            MergeClosePoints(result, planeDeviation);
            // A result of 99 or more points leaves polygon1 unchanged and falls through to false.
            if (result.Count < 99)
            {
                polygon1.Clear();
                polygon1.AddRange(result);

                return true;
            }
        }
        else
        {
            List<List<IntPoint>> sol = new List<List<IntPoint>>();
            Clipper c = new Clipper();
            c.AddPath(polygon2, PolyType.ptClip, true);
            c.AddPath(polygon1, PolyType.ptSubject, true);
            c.Execute(ClipType.ctUnion, sol);

            if (sol.Count == 1)
            {
                MergeClosePoints(sol[0], planeDeviation);
                if (sol[0].Count < 99)
                {
                    polygon1.Clear();
                    polygon1.AddRange(sol[0]);

                    return true;
                }
            }
        }
        return false;
    }
    /// <summary>
    /// Get the closest points between two polygons
    /// </summary>
    /// <param name="polygon1">First polygon</param>
    /// <param name="polygon2">Second Polygon</param>
    /// <param name="count">Count of closer points < planeDeviation</param>
    /// <param name="k1">First index vertex of the first polygon</param>
    /// <param name="k2">Second index vertex of the first polygon</param>
    /// <param name="l1">First index vertex of the second polygon</param>
    /// <param name="l2">Second index vertex of the second polygon</param>
    /// <param name="planeDeviation">Method parameter</param>
    private static void GetCloestPoint(List<IntPoint> polygon1, List<IntPoint> polygon2, ref int count, ref int k1, ref int k2, ref int l1, ref int l2, double planeDeviation)
    {
        // All outputs are reset, so callers see -1 indices and a count of 0 when nothing matches.
        count = 0;
        k1 = -1;
        k2 = -1;
        l1 = -1;
        l2 = -1;

        for (int i = 0; i < polygon1.Count; i++)
        {
            // For each vertex of polygon1, only the first vertex of polygon2 within planeDeviation
            // in X and Y is taken, and the break then moves on to the next i.
            for (int j = 0; j < polygon2.Count; j++)
            {
                IntPoint p1 = polygon1[i];
                IntPoint p2 = polygon2[j];

                Point point1 = p1.ToPoint3D();
                Point point2 = p2.ToPoint3D();

                if (Compare.LE(Geo.GetDistanceBeetveenTwoPoints2D(point1, point2), planeDeviation))
                {
                    // The first match fills k1 and l1, and every later match overwrites k2 and l2.
                    // With three or more matches the second pair holds the last one, and count
                    // tells the caller. A polygon2 vertex matched twice gives l1 equal to l2.
                    if (k1 != -1)
                    {
                        k2 = i;
                    }
                    else
                    {
                        k1 = i;
                    }
                    if (l1 != -1)
                    {
                        l2 = j;
                    }
                    else
                    {
                        l1 = j;
                    }

                    // Example: with planeDeviation 0.01, vertices (1,1) and (1.004,1) both become
                    // (1.002,1), stored as (100200, 100000).
                    Point midPoint = Geo.GetCenterPoint2D(point1, point2);

                    p1.X = (long)Math.Round(midPoint.X * 100000, 0);
                    p1.Y = (long)Math.Round(midPoint.Y * 100000, 0);

                    p2.X = (long)Math.Round(midPoint.X * 100000, 0);
                    p2.Y = (long)Math.Round(midPoint.Y * 100000, 0);

                    // p1 and p2 are edited copies, so they are written back by replacing the list
                    // entries, and later comparisons see the moved vertices.
                    polygon1.RemoveAt(i);
                    polygon1.Insert(i, p1);
                    polygon2.RemoveAt(j);
                    polygon2.Insert(j, p2);
                    count++;
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Gets the weld reference text for an angle given in radians
    /// </summary>
    /// <param name="a">Angle in radians</param>
    /// <param name="cs">Text settings</param>
    /// <returns></returns>
    private static string GetRepeatString(double a, ConversionSettings cs)
    {
        string ret = string.Empty;
        // The input is multiplied by RAD_TO_DEG, so both locals hold the value in degrees.
        double radians = a * Constants.RAD_TO_DEG;
        double degrees = radians;

        switch (cs.ReferenceTextFormat)
        {
            case 0:
                // Format 0 writes whole degrees and whole minutes, each truncated, with a resource
                // string after each. Example: 30.76 degrees gives 30 and floor(0.76 * 60) = 45.
                double f = Math.Floor(degrees);
                double f1 = Math.Floor((degrees - f) * 60);
                ret = cs.ReferenceTextPrefix + f.ToString() + ResourceStrings.GetString(2335) + f1.ToString() + ResourceStrings.GetString(2322) + cs.ReferenceTextSuffix;
                break;
            default:
                string a2 = string.Empty;

                // A ReferenceTextPrecision value outside 0 to 6 leaves the number empty, so the text holds only the
                // prefix and suffix.
                switch (cs.ReferenceTextPrecision)
                {
                    // Odd precisions round and print with the default format of the current
                    // culture. Even ones round to the same digits as the precision below them and
                    // print with a format string from resources.
                    case 0:
                        a2 = Math.Round((degrees), 0).ToString();
                        break;
                    case 1:
                        a2 = Math.Round((degrees), 1).ToString();
                        break;
                    case 2:
                        a2 = Math.Round((degrees), 1).ToString(ResourceStrings.GetString(2320));
                        break;
                    case 3:
                        a2 = Math.Round((degrees), 2).ToString();
                        break;
                    case 4:
                        a2 = Math.Round((degrees), 2).ToString(ResourceStrings.GetString(2324));
                        break;
                    case 5:
                        a2 = Math.Round((degrees), 3).ToString();
                        break;
                    case 6:
                        a2 = Math.Round((degrees), 3).ToString(ResourceStrings.GetString(2409));
                        break;
                }
                ret = cs.ReferenceTextPrefix + a2 + cs.ReferenceTextSuffix;
                break;
        }
        return ret;
    }

    /// <summary>
    /// This function compares the face points of two solids
    /// </summary>
    /// <param name="startPolygonsCoordinates"></param>
    /// <param name="endPolygonsCoordinates"></param>
    /// <returns></returns>
    private static bool CompareAreas(List<List<Tekla.Structures.Geometry3d.Point>> startPolygonsCoordinates, List<List<Tekla.Structures.Geometry3d.Point>> endPolygonsCoordinates)
    {
        // Returns true only when both lists have the same number of faces, each face pair has the
        // same number of points, and every point matches the one at the same index by
        // Geo.CompareTwoPoints3D. Two empty lists count as equal. Order matters, so the same
        // points listed from another start do not match.
        bool ret = false;
        if (startPolygonsCoordinates.Count == endPolygonsCoordinates.Count)
        {
            int faceCoord = 0;
            ret = true;
            // Checking stops at the first face that differs.
            while (faceCoord < startPolygonsCoordinates.Count && ret)
            {
                if (startPolygonsCoordinates[faceCoord].Count == endPolygonsCoordinates[faceCoord].Count)
                {
                    int faceCoordPoint = 0;
                    while (faceCoordPoint < startPolygonsCoordinates[faceCoord].Count
                        && Geo.CompareTwoPoints3D(startPolygonsCoordinates[faceCoord][faceCoordPoint], endPolygonsCoordinates[faceCoord][faceCoordPoint]))
                    {
                        faceCoordPoint++;
                    }
                    if (faceCoordPoint < startPolygonsCoordinates[faceCoord].Count)
                    {
                        ret = false;
                    }
                    faceCoord++;
                }
                else
                {
                    ret = false;
                }
            }
        }

        return ret;
    }
}
