/*
 * Turns a beam's cross-section into outline polygons. Each edge of the section outline gets a
 * temporary plate, which receives copies of the beam's cuts, fittings and cut planes; the plate is
 * then sliced by a plane to get its contour and deleted. Non-cut boolean parts that match the
 * section thickness and lie within 2 of a plate are collected, and up to two of them are sliced.
 * Their outlines are merged into the nearest polygon. One SetPlane, opened in the beam's
 * coordinate system at the start and closed at the end, brackets all of this work. The remaining
 * helpers pick setting-or-default values, read profile parameters, count and parse dimension
 * strings, and build cut planes, fittings and angles.
 */
using pelnovel;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Tekla.Structures;
using Tekla.Structures.Catalogs;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Model.Operations;


internal partial class PlateConverter
{
    /// <summary>
    /// Returns one polygon per section edge whose slice gives a contour, plus one per touching-part
    /// outline. The out polygonCount counts only the touching-part outlines, not the edge polygons.
    /// </summary>
    private List<List<Point>> CreateOutlinePolygons(Beam beam, double cornerSize, out int polygonCount)
    {
        polygonCount = 0;
        double width = 0;
        double thickness = 0;
        // Width and thickness come back with the points; they size every temporary plate and are
        // the reference for the thickness match below.
        List<Point> sectionPoints = GetSectionPoints(beam, out width, out thickness);
        List<string> touchingGuids = new List<string>();
        // For example, cornerSize 20 gives 30, the distance later passed to AdjustPolygonCorners.
        double cornerDistance = cornerSize * 1.5;
        // The section points are attached to this plane before Begin, and the resulting polygons
        // are attached just before End at the bottom of the method.
        SetPlane planeChange = new SetPlane(model);
        planeChange.AddList(sectionPoints);
        planeChange.Begin(beam.GetCoordinateSystem());

        List<List<Point>> polygons = new List<List<Point>>();
        List<Point> beamPoints = GetBeamPoints(beam, model, false);
        // Snapshot of the beam's booleans used for the touching-part test; it is rebuilt later
        // with only boolean parts.
        List<ModelObject> booleans = new List<ModelObject>();
        foreach (ModelObject item in beam.GetBooleans())
        {
            booleans.Add(item);
        }

        List<LineSegment> segments = new List<LineSegment>();
        // Consecutive points only, so the chain is not closed: 5 section points give 4 segments
        // and no last-to-first edge.
        for (int i = 0; i < sectionPoints.Count - 1; i++)
        {
            LineSegment segment = new LineSegment(sectionPoints[i], sectionPoints[i + 1]);
            segments.Add(segment);
        }

        foreach (LineSegment segment in segments)
        {
            Beam plate = new Beam();
            // A segment whose Y changes gets rotation FRONT; one with equal Y gets BELOW, so the
            // plate's thickness lies across the segment either way.
            if (Compare.NE(segment.Point1.Y, segment.Point2.Y))
            {
                plate.Position.Rotation = Position.RotationEnum.FRONT;
            }
            else
            {
                plate.Position.Rotation = Position.RotationEnum.BELOW;
            }
            plate.Position.Depth = Position.DepthEnum.MIDDLE;
            plate.StartPoint = new Point(segment.Point1);
            plate.EndPoint = new Point(segment.Point2);
            plate.Profile.ProfileString = StringResourceTable.GetResourceString(22691) + FormatSize(width, thickness);
            // The plate must be inserted before it has a solid and before booleans can be fathered
            // to it.
            plate.Insert();
            // Taken before the beam's cuts are copied onto the plate, so the distance test below
            // uses the uncut plate body.
            Solid plateSolid = plate.GetSolid();

            foreach (ModelObject item in beam.GetBooleans())
            {
                if (item is BooleanPart)
                {
                    BooleanPart booleanPart = (BooleanPart)item;
                    if (booleanPart.Type == BooleanPart.BooleanTypeEnum.BOOLEAN_CUT)
                    {
                        // The cut is rebuilt inside the boolean's own coordinate system, and the
                        // plane is ended once the cut is inserted.
                        SetPlane booleanPlane = new SetPlane(model);
                        CoordinateSystem booleanSystem = item.GetCoordinateSystem();
                        booleanPlane.Begin(booleanSystem);
                        // Looks the boolean up again by GUID in a fresh enumeration; if no match
                        // is found, the original object is used unchanged.
                        ModelObjectEnumerator enumerator = beam.GetBooleans();
                        BooleanPart found = booleanPart;
                        bool isFound = false;
                        while (enumerator.MoveNext() && !isFound)
                        {
                            if (enumerator.Current.Identifier.GUID == found.Identifier.GUID)
                            {
                                found = (BooleanPart)enumerator.Current;
                                isFound = true;
                            }
                        }
                        // The cutting part is inserted with the resource class, the cut is
                        // re-fathered to the plate and inserted, and then the inserted cutting
                        // part is deleted.
                        Part operativePart = found.OperativePart;
                        operativePart.Class = StringResourceTable.GetResourceString(22775);
                        operativePart.Insert();
                        booleanPart.OperativePart = operativePart;
                        booleanPart.Father = plate;
                        booleanPart.Insert();
                        operativePart.Delete();
                        booleanPlane.End();
                    }
                }
                else if (item is Fitting)
                {
                    // A fitting becomes a cut plane on the plate. The plate centre is read in the
                    // fitting plane's system, and when it lies at positive Z the Y axis is
                    // negated, which reverses the plane normal.
                    Plane fPlane = ((Fitting)item).Plane;
                    CutPlane cutPlane = new CutPlane();
                    Point partMidle = pelnovel.Geo.GetCenterPoint3D(plate.GetSolid().MinimumPoint, plate.GetSolid().MaximumPoint);
                    SetPlane fittingPlane = new SetPlane(model);
                    fittingPlane.AddPoints(partMidle);
                    fittingPlane.Begin(fPlane.Origin, fPlane.AxisX, fPlane.AxisY);
                    if (Compare.GT(partMidle.Z, 0))
                    {
                        fPlane.AxisY *= -1;
                    }
                    fittingPlane.End();
                    // Detaches the centre point from this plane object once its local Z has been
                    // read.
                    fittingPlane.RemoveAllPoints();
                    cutPlane.Plane = fPlane;
                    cutPlane.Father = plate;
                    cutPlane.Insert();
                }
                else if (item is CutPlane)
                {
                    CutPlane existingCut = (CutPlane)item;
                    existingCut.Father = plate;
                    existingCut.Insert();
                }
            }

            // Only non-cut boolean parts are candidates for touching parts.
            foreach (BooleanPart bp in booleans.Where(IsBooleanPart))
            {
                if (bp.Type != BooleanPart.BooleanTypeEnum.BOOLEAN_CUT)
                {
                    Solid s = bp.OperativePart.GetSolid();
                    SetPlane sp = new SetPlane(model);
                    // In the operative part's own system, the Z and Y extents of its box are
                    // compared with the section thickness. With thickness 10, a 10 by 200 box
                    // matches.
                    sp.Begin(bp.OperativePart.GetCoordinateSystem());
                    Solid localSolid = bp.OperativePart.GetSolid();
                    AABB aabb = new AABB(localSolid.MinimumPoint, localSolid.MaximumPoint);
                    double boxWidth = Math.Abs(aabb.MaxPoint.Z - aabb.MinPoint.Z);
                    double boxHeight = Math.Abs(aabb.MaxPoint.Y - aabb.MinPoint.Y);
                    sp.End();
                    if (Compare.EQ(boxWidth, thickness) || Compare.EQ(boxHeight, thickness))
                    {
                        // The solid s was taken before the part's plane was begun; a gap of 2 or
                        // less counts as touching.
                        double solidDistance = MinDistanceBetweenSolids(s, plateSolid, model);
                        if (Compare.LE(solidDistance, 2))
                        {
                            touchingGuids.Add(bp.OperativePart.Identifier.GUID.ToString());
                        }
                    }
                }
            }
            // The same part can touch several edge plates, so duplicates are removed after each
            // segment.
            touchingGuids = touchingGuids.Distinct().ToList();

            List<Point> contour = new List<Point>();
            pelnovel.Intersect.PlaneSolidIntersect psi = new pelnovel.Intersect.PlaneSolidIntersect(model);
            // The slicing plane passes through both segment ends and through a point that keeps
            // Point1's Y and Z but takes beamPoints[0].X. For example, segment (0,0,0)-(0,100,0)
            // with X 500 gives the plane spanned by the X and Y directions. Only the first contour
            // is kept.
            ArrayList intersections = psi.PlaneIntersect(plate, segment.Point1, segment.Point2,
                new Point(beamPoints[0].X, segment.Point1.Y, segment.Point1.Z),
                Solid.SolidCreationTypeEnum.NORMAL);
            List<List<Point>> contours = intersections.ToArray().Select(ToPointList).ToList();
            if (contours.Count > 0)
            {
                contour = contours[0];
                polygons.Add(contour);
            }
            // The temporary plate is removed once its contour has been read, so only points stay
            // behind.
            plate.Delete();
        }

        List<ModelObject> touchingObjects = new List<ModelObject>();
        List<CoordinateSystem> touchingSystems = new List<CoordinateSystem>();
        // Only the first two touching parts are used; their objects and coordinate systems are
        // stored in parallel lists indexed by i.
        for (int i = 0; i < touchingGuids.Count && i < 2; i++)
        {
            ModelObject touching = model.SelectModelObject(new Identifier(touchingGuids[i]));
            touchingObjects.Add(touching);
            touchingSystems.Add(touching.GetCoordinateSystem());
        }

        for (int i = 0; i < touchingGuids.Count && i < 2; i++)
        {
            if (touchingObjects[i] != null)
            {
                Part part = null;
                if (touchingObjects[i] is BooleanPart && ((BooleanPart)touchingObjects[i]).Type == BooleanPart.BooleanTypeEnum.BOOLEAN_ADD)
                {
                    // For an add boolean, the part is rebuilt from its operative part's type;
                    // otherwise the selected object's own type is used. The ID is then copied and
                    // Select loads the stored data.
                    part = Activator.CreateInstance(((BooleanPart)touchingObjects[i]).OperativePart.GetType()) as Part;
                }
                else
                {
                    part = Activator.CreateInstance(touchingObjects[i].GetType()) as Part;
                }
                part.Identifier.ID = touchingObjects[i].Identifier.ID;
                part.Select();
                // The loaded part is inserted with the resource class and is deleted once its
                // outline has been read.
                part.Class = StringResourceTable.GetResourceString(22775);
                part.Insert();

                SetPlane partPlane = new SetPlane(model);
                partPlane.Begin(touchingSystems[i]);
                List<Point> outline = null;

                // Rebuilt for each touching part, and this time holds boolean parts only.
                booleans = new List<ModelObject>();
                foreach (ModelObject item in beam.GetBooleans())
                {
                    if (item is BooleanPart)
                    {
                        booleans.Add(item);
                    }
                }

                foreach (BooleanPart bp in booleans)
                {
                    SetPlane booleanPlane = new SetPlane(model);
                    booleanPlane.Begin(bp.GetCoordinateSystem());
                    ModelObjectEnumerator enumerator = beam.GetBooleans();
                    BooleanPart found = bp;
                    bool isFound = false;
                    while (enumerator.MoveNext() && !isFound)
                    {
                        if (enumerator.Current is BooleanPart && enumerator.Current.Identifier.GUID == found.Identifier.GUID)
                        {
                            found = (BooleanPart)enumerator.Current;
                            isFound = true;
                        }
                    }
                    // Every boolean of the beam except add types is copied onto the touching part
                    // in the same way as the cuts on the edge plates.
                    if (found.Type != BooleanPart.BooleanTypeEnum.BOOLEAN_ADD)
                    {
                        Part operativePart = found.OperativePart;
                        operativePart.Class = StringResourceTable.GetResourceString(22775);
                        operativePart.Insert();
                        bp.OperativePart = operativePart;
                        bp.Father = part;
                        bp.Insert();
                        operativePart.Delete();
                    }
                    booleanPlane.End();
                }

                pelnovel.Intersect.PlaneSolidIntersect partIntersect = new pelnovel.Intersect.PlaneSolidIntersect(model);
                // The three points span the local XY plane of the touching part's coordinate
                // system, which was begun just above.
                ArrayList partIntersections = partIntersect.PlaneIntersect(part,
                    new Point(),
                    new Point(10, 0, 0),
                    new Point(0, 10, 0),
                    Solid.SolidCreationTypeEnum.NORMAL);

                List<Point> ptsOne = new List<Point>();
                ptsOne.Add(new Point());
                ptsOne.Add(new Point(10, 0, 0));
                ptsOne.Add(new Point(0, 10, 0));
                pelnovel.UI.DrawPolygon(ptsOne, new Tekla.Structures.Model.UI.Color(1, 0, 0), pelnovel.UI.DrawPolygonTextType.NONE, "", 0, 0, 0);

                if (partIntersections.Count > 0)
                {
                    // Only the first intersection loop is used. It is attached to partPlane before
                    // End, and this is the only place polygonCount grows.
                    outline = ((ArrayList)partIntersections[0]).Cast<Point>().ToList();
                    partPlane.AddList(outline);
                    polygonCount = polygonCount + 1;
                }
                partPlane.End();

                if (outline != null)
                {
                    // The outline's corners are adjusted against the edge polygon whose edges come
                    // nearest to it, and then the outline is appended as its own polygon.
                    AdjustPolygonCorners(polygons[FindClosestPolygonIndex(polygons, outline)], outline, cornerDistance);
                    polygons.Add(outline);
                    pelnovel.UI.DrawPolygon(outline, new Tekla.Structures.Model.UI.Color(0.5, 0.5, 1), pelnovel.UI.DrawPolygonTextType.NONE, "", 0, 0, 0);
                }
                part.Delete();
            }
        }

        // Every polygon, both edge contours and part outlines, is attached to the beam-level plane
        // before it is ended.
        planeChange.AddList(polygons);
        planeChange.End();
        return polygons;
    }

    /// <summary>
    /// Settings.placing 0, 1 and 2 select the below-rafter, of-rafter and perpendicular-web
    /// polygons; any other value leaves placingMode as it was.
    /// </summary>
    private void SelectPolygonByPlacing(ref Polygon placingMode, ref Polygon ofRafter, ref Polygon belowRafter, ref Polygon perpWeb)
    {
        switch (Settings.placing)
        {
            case 0:
                placingMode = belowRafter;
                break;
            case 1:
                placingMode = ofRafter;
                break;
            case 2:
                placingMode = perpWeb;
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Treats both lists as closed polygons, with the last point wrapping to index 0. It returns
    /// the edge indices [link, profile] whose midpoints are closest, or {-1,-1} when either list is
    /// empty. The strict comparison keeps the first pair found on ties.
    /// </summary>
    private int[] MatchClosestEdges(List<Point> linkPoints, List<Point> profilePoints)
    {
        int[] index = { -1, -1 };
        double dist = double.MaxValue;
        for (int i = 0; i < linkPoints.Count; i++)
        {
            int i2 = i + 1 >= linkPoints.Count ? 0 : i + 1;
            Point lC = Geo.GetCenterPoint3D(linkPoints[i], linkPoints[i2]);
            for (int j = 0; j < profilePoints.Count; j++)
            {
                int j2 = j + 1 >= profilePoints.Count ? 0 : j + 1;
                Point pC = Geo.GetCenterPoint3D(profilePoints[j], profilePoints[j2]);
                double curDist = Geo.GetDistanceBeetveenTwoPoints3D(lC, pC);
                if (Compare.LT(curDist, dist))
                {
                    dist = curDist;
                    index[0] = i;
                    index[1] = j;
                }
            }
        }
        return index;
    }

    /// <summary>
    /// Compares every edge of each candidate polygon, both polygons closed by wrap-around, with
    /// every edge of mainPoints. It returns the index of the polygon owning the single shortest
    /// edge-to-edge distance, or -1 for an empty list.
    /// </summary>
    private int FindClosestPolygonIndex(List<List<Point>> pointsToCheck, List<Point> mainPoints)
    {
        int index = -1;
        int i = 0;
        double dist = double.MaxValue;
        foreach (var checkPointPair in pointsToCheck)
        {
            for (int j = 0; j < checkPointPair.Count; j++)
            {
                int j2 = j + 1 >= checkPointPair.Count ? 0 : j + 1;
                LineSegment checkLine = new LineSegment(checkPointPair[j], checkPointPair[j2]);
                for (int k = 0; k < mainPoints.Count; k++)
                {
                    int k2 = k + 1 >= mainPoints.Count ? 0 : k + 1;
                    LineSegment mainLine = new LineSegment(mainPoints[k], mainPoints[k2]);

                    double currentDist = Geo.GetDistanceBetweenTwoLineSegments3D(checkLine, mainLine, false);
                    if (Compare.LT(currentDist, dist))
                    {
                        dist = currentDist;
                        index = i;
                    }
                }
            }
            i++;
        }
        return index;
    }

    /// <summary>
    /// Builds a beam without inserting it. Each of name, material, class and numbering comes from
    /// Settings unless the setting holds its default sentinel, in which case the father's value is
    /// used.
    /// </summary>
    private Beam CopyBeamProperties(Point start, Point end, string profString, Beam father, Position.PlaneEnum sect, Position.DepthEnum depth)
    {
        Beam beam = new Beam();
        beam.StartPoint = start;
        beam.EndPoint = end;
        beam.Profile.ProfileString = profString;
        beam.Name = SelectStringOrDefault(Settings.name, father.Name);
        beam.Material.MaterialString = SelectStringOrDefault(Settings.material, father.Material.MaterialString);
        beam.Class = SelectStringOrDefault(Settings.classString, father.Class);
        beam.Position.Plane = sect;
        beam.Position.Depth = depth;
        beam.PartNumber.Prefix = SelectStringOrDefault(Settings.partPref, father.PartNumber.Prefix);
        beam.PartNumber.StartNumber = SelectIntOrDefault(Settings.partStNum, father.PartNumber.StartNumber);
        beam.AssemblyNumber.Prefix = SelectStringOrDefault(Settings.assemblyPref, father.AssemblyNumber.Prefix);
        beam.AssemblyNumber.StartNumber = SelectIntOrDefault(Settings.assemblyStNum, father.AssemblyNumber.StartNumber);
        return beam;
    }

    /// <summary>
    /// Returns height, web thickness, flange thickness, width, flange cut and root radius in that
    /// order. Parameters missing from the profile stay 0, and an unknown profile yields an empty
    /// list.
    /// </summary>
    private List<double> ReadProfileDimensions(string profileName)
    {
        List<double> values = new List<double>();
        double
            height = 0,
            webThick = 0,
            flangeThick = 0;
        double
            width = 0,
            flangeCut = 0,
            rootRadius = 0;

        LibraryProfileItem myProfile = new LibraryProfileItem();
        if (myProfile.Select(profileName))
        {
            foreach (ProfileItemParameter item in myProfile.aProfileItemParameters)
            {
                string symbol = item.Symbol;
                if (symbol == null)
                {
                    continue;
                }
                if (symbol == StringResourceTable.GetResourceString(22694))
                {
                    height = item.Value;
                }
                else if (symbol == StringResourceTable.GetResourceString(22692))
                {
                    width = item.Value;
                }
                else if (symbol == StringResourceTable.GetResourceString(22698)
                    || symbol == StringResourceTable.GetResourceString(22696))
                {
                    webThick = item.Value;
                }
                else if (symbol == StringResourceTable.GetResourceString(22703)
                    || symbol == StringResourceTable.GetResourceString(22701))
                {
                    flangeThick = item.Value;
                }
                else if (symbol == StringResourceTable.GetResourceString(22704))
                {
                    flangeCut = item.Value;
                }
                else if (symbol == StringResourceTable.GetResourceString(22711))
                {
                    rootRadius = item.Value;
                }
            }
            values.Add(height);
            values.Add(webThick);
            values.Add(flangeThick);
            values.Add(width);
            values.Add(flangeCut);
            values.Add(rootRadius);
        }

        return values;
    }

    /// <summary>
    /// Classifies by separator counts: 2 dashes and 1 star give 1, 3 dashes and 2 stars give 2, 3
    /// dashes and 1 star give 3, and anything else gives 4. For example, "a-b-c*d" gives 1.
    /// </summary>
    private int ClassifyDimensionCount(string plateString)
    {
        int dashCount = CountCharOccurrences(plateString, '-');
        int starCount = CountCharOccurrences(plateString, '*');
        if (dashCount == 2 && starCount == 1)
        {
            return 1;
        }
        if (dashCount == 3 && starCount == 2)
        {
            return 2;
        }
        if (dashCount == 3 && starCount == 1)
        {
            return 3;
        }
        return 4;
    }

    /// <summary>
    /// A nonzero mode treats the setting as a multiplier of the library radius, while mode 0 uses
    /// it as an absolute radius.
    /// </summary>
    private double GetBentPlateRadius(double rootRadiusOfLibrary, string method = "#none#")
    {
        double rootRadius = 0;

        int bentPlateRadiusMode = Settings.bentPlateRadiusMode;
        if (bentPlateRadiusMode != 0)
        {
            rootRadius = Settings.bentPlateRadius * rootRadiusOfLibrary;
        }
        else
        {
            rootRadius = Settings.bentPlateRadius;
        }

        // Any radius below 1.09 times the library value is raised to 1.1 times it. For example,
        // library radius 5 with absolute setting 5 gives 5.5, since 5 < 5.45. The method text is
        // then prompted unless it equals the resource string.
        if (Compare.LT(rootRadius, 1.09 * rootRadiusOfLibrary))
        {
            rootRadius = 1.1 * rootRadiusOfLibrary;

            if (method != StringResourceTable.GetResourceString(22714))
            {
                Operation.DisplayPrompt(method);
            }
        }
        return rootRadius;
    }

    private int CountCharOccurrences(string text, char character)
    {
        int count = 0;
        foreach (char c in text)
        {
            if (c == character)
            {
                count++;
            }
        }
        return count;
    }

    /// <summary>
    /// The plane passes through p1, with X along p1 to p2 and Y pointing down global Z.
    /// </summary>
    private CutPlane CreateCutPlane(Point p1, Point p2)
    {
        CutPlane cutP = new CutPlane();
        cutP.Plane.Origin = p1;
        cutP.Plane.AxisX = new Vector(p2 - p1);
        cutP.Plane.AxisY = new Vector(0, 0, -1);
        return cutP;
    }

    /// <summary>
    /// The plane is spanned by global Y and Z, so its normal runs along X through the given origin.
    /// </summary>
    private Fitting CreateFitting(Point plateOriginPoint)
    {
        Fitting fitting = new Fitting();
        fitting.Plane.Origin = new Point(plateOriginPoint);
        fitting.Plane.AxisX = new Vector(0, 1, 0);
        fitting.Plane.AxisY = new Vector(0, 0, 1);
        return fitting;
    }

    /// <summary>
    /// Splits on both separators and keeps only pieces that parse as numbers in the current
    /// culture; for example, "x-10*200" gives [10, 200].
    /// </summary>
    private List<double> ParseDimensionValues(string plateString)
    {
        List<double> returnDims = new List<double>();
        string[] spl = plateString.Split(new char[] { '-', '*' });
        foreach (string item in spl)
        {
            string txt = item;
            double d = 0;
            if (double.TryParse(txt, out d))
            {
                returnDims.Add(d);
            }
        }
        return returnDims;
    }

    private double CalculateHypotenuse(double a, double b)
    {
        return Math.Sqrt(a * a + b * b);
    }

    /// <summary>
    /// The sentinel DEF_STR means the setting was left at its default, so the part's own value is
    /// used.
    /// </summary>
    private string SelectStringOrDefault(string settingsString, string partString)
    {
        if (settingsString == pelnovel.Constants.DEF_STR)
        {
            return partString;
        }
        else
        {
            return settingsString;
        }
    }

    /// <summary>
    /// Same rule for numbers, with DEF as the default sentinel.
    /// </summary>
    private int SelectIntOrDefault(int settinsNumber, int partNumber)
    {
        if (settinsNumber == pelnovel.Constants.DEF)
        {
            return partNumber;
        }
        return settinsNumber;
    }

    /// <summary>
    /// Returns 0 when Geo.CompareTwoPoints2D reports the points equal. Otherwise the angle is
    /// measured from p1 to p3, the result of RotatePoint(p1, p2, 90), in the range 0 to 360
    /// degrees, and converted to radians unless toRad is false.
    /// </summary>
    private double GetAngleBetweenPoints(Point p1, Point p2, bool toRad = true)
    {
        bool is2d = Geo.CompareTwoPoints2D(p1, p2);
        if (is2d)
        {
            return 0;
        }
        Point p3 = RotatePoint(p1, p2, 90);

        double ix = p3.X - p1.X;
        double iy = p3.Y - p1.Y;
        double angleRes = Math.Atan(iy / ix) / Math.PI * 180;
        // The quadrant fixes work on the Atan result. For ix -1 and iy 1, -45 becomes 135; for ix
        // 1 and iy -1, -45 + 180 - 180 + 360 gives 315; for ix -1 and iy -1, 45 becomes 225.
        if (ix < 0 || iy < 0)
        {
            angleRes += 180;
        }
        if (ix > 0 && iy < 0)
        {
            angleRes -= 180;
        }
        if (angleRes < 0)
        {
            angleRes += 360;
        }
        double angleRadn = angleRes % 360;

        // With ix 0, Atan gives ±90 and both cases come out as 90, so p3 below p1 is turned into
        // 270 here.
        if (Compare.EQ(angleRadn, 90))
        {
            if (Compare.LT(p3.Y, p1.Y))
            {
                angleRadn += 180;
            }
        }

        return angleRadn * (toRad ? Math.PI / 180 : 1);
    }
}
