/*
 * Places connection components and seams between a beam and a slab part, one insertion per
 * configured slot and per insertion point. For each active slot, the code reads that slot's plugin
 * settings and may shift the work plane to a reference point from ComputeReferencePoint. It builds
 * insertion points from class-level point lists, gets a 100-long direction vector from
 * ComputeDirection, and inserts at each point. Components that insert successfully are then joined
 * to a beam with a weld. The work plane opened for a slot is closed at the end of that slot.
 */
using System;
using System.Collections.Generic;

using pelnovel;

using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Model.Operations;

internal partial class SlabConnectionBuilder
{
    // Get direction
    private void ComputeDirection(Beam bm1, Part pt1, int direction, ref Vector dir)
    {
        // uptodown sets the sign of the edge-derived vector toAdd and of the local-X directions
        // for codes 0 and 1.
        bool uptodown = IsSolidOnLowerSide(pt1);

        // Select reloads both beams from the model, so secondBeam.StartPoint is current; that
        // point is the reference used to orient the edge vector.
        firstBeam.Select();

        secondBeam.Select();
        Point end = secondBeam.StartPoint;

        Vector toAdd = null;
        Point start, finish;
        // For a contour plate, the reference edge is the longest contour edge, and the modulo
        // wraps the last point back to the first. Compare.GT is strict, so with edge lengths 3000,
        // 6000, 3000, 6000 the first 6000 edge (index 1) wins.
        if (pt1 is ContourPlate)
        {
            ContourPlate plate = pt1 as ContourPlate;
            int longest = 0;
            double maxLength = 0;
            for (int i = 0; i < plate.Contour.ContourPoints.Count; i++)
            {
                double length = Distance.PointToPoint(plate.Contour.ContourPoints[i] as Point, plate.Contour.ContourPoints[(i + 1) % plate.Contour.ContourPoints.Count] as Point);
                if (Compare.GT(length, maxLength))
                {
                    maxLength = length;
                    longest = i;
                }
            }

            start = plate.Contour.ContourPoints[longest] as Point;
            finish = plate.Contour.ContourPoints[(longest + 1) % plate.Contour.ContourPoints.Count] as Point;
        }
        else
        {
            // For other parts, the reference edge runs one unit along the part's local X axis from
            // its origin.
            CoordinateSystem partCs = pt1.GetCoordinateSystem();
            start = partCs.Origin;
            finish = partCs.Origin + partCs.AxisX;
        }

        // Both orientations of the edge are built and scaled to length 500, so only their
        // direction matters for the comparison below.
        Vector v = new Vector(start - finish);
        Vector w = new Vector(finish - start);
        v.Normalize(500);
        w.Normalize(500);

        // Each vector's tip is measured as a point from the global origin, and the one farther
        // from end is kept; on a tie w is kept.
        if (Distance.PointToPoint(v, end) > Distance.PointToPoint(w, end)) toAdd = new Vector(v);
        else toAdd = new Vector(w);

        // Only X and Z are negated here and in every flip below; the Y component always keeps its
        // sign.
        if (!uptodown) { toAdd.X *= -1; toAdd.Z *= -1; }

        bm1.Select();

        CoordinateSystem cs = bm1.GetCoordinateSystem();
        // Codes 1 and 0 both use bm1's local X axis but flip it under opposite uptodown
        // conditions, so for the same part they point opposite ways.
        if (direction == 1)
        {
            dir = new Vector(cs.AxisX);
            if (uptodown) { dir.X *= -1; dir.Z *= -1; }
        }
        else if (direction == 0)
        {
            dir = new Vector(cs.AxisX);
            if (!uptodown) { dir.X *= -1; dir.Z *= -1; }
        } 
        else if (direction == 3)
        {
            // The cross product of local X and Y is the local Z axis; code 3 forces its Z to be
            // zero or negative, and code 2 (below) forces it to be zero or positive.
            dir = new Vector(Vector.Cross(cs.AxisX, cs.AxisY));
            if (dir.Z > 0) { dir.X *= -1; dir.Z *= -1; }
        }
        else if (direction == 2)
        {
            dir = new Vector(Vector.Cross(cs.AxisX, cs.AxisY));
            if (dir.Z < 0) { dir.X *= -1; dir.Z *= -1; }
        }
        else if (direction == 5)
        {
            // Codes 4 to 7 derive from toAdd by intersecting a line through the origin with the
            // global XY plane. A null result triggers a quarter turn about Y, (x,y,z) to (-z,y,x),
            // followed by forcing Z to be non-negative.
            Line x = new Line(new Point(0, 0, 0), toAdd);

            GeometricPlane z = new GeometricPlane(new Point(0, 0, 0), new Vector(100, 0, 0), new Vector(0, 100, 0));
            Point y = null;
            y = Intersection.LineToPlane(x, z);

            if (y == null)
            {
                toAdd = new Vector(-toAdd.Z, toAdd.Y, toAdd.X);

                Vector h = new Vector(toAdd);
                h.Normalize(500);

                if (h.Z < 0)
                {
                    toAdd.Z *= -1;
                    toAdd.X *= -1;
                }
            }

            // A second turn with the same mapping. Example: toAdd (500,0,0) with a null
            // intersection turns to (0,0,500), is not flipped, then turns to (-500,0,0); a
            // non-null toAdd (0,0,500) gets only this turn and also ends at (-500,0,0).
            double addition = toAdd.Z;
            toAdd.Z = toAdd.X;
            toAdd.X = -addition;

            dir = new Vector(toAdd.X, toAdd.Y, toAdd.Z);
        }
        else if (direction == 4)
        {
            Line x = new Line(new Point(0, 0, 0), toAdd);

            GeometricPlane z = new GeometricPlane(new Point(0, 0, 0), new Vector(100, 0, 0), new Vector(0, 100, 0));
            Point y = null;
            y = Intersection.LineToPlane(x, z);

            if (y == null)
            {
                toAdd = new Vector(-toAdd.Z, toAdd.Y, toAdd.X);

                Vector h = new Vector(toAdd);
                h.Normalize(500);

                if (h.Z < 0)
                {
                    toAdd.Z *= -1;
                    toAdd.X *= -1;
                }
            }

            double addition = toAdd.Z;
            toAdd.Z = toAdd.X;
            toAdd.X = -addition;

            // Code 4 is code 5 with X and Z reversed.
            toAdd.X *= -1;
            toAdd.Z *= -1;

            dir = new Vector(toAdd.X, toAdd.Y, toAdd.Z);
        }
        else if (direction == 7)
        {
            Line x = new Line(new Point(0, 0, 0), toAdd);

            GeometricPlane z = new GeometricPlane(new Point(0, 0, 0), new Vector(100, 0, 0), new Vector(0, 100, 0));
            Point y = null;
            y = Intersection.LineToPlane(x, z);

            if (y == null)
            {
                toAdd = new Vector(-toAdd.Z, toAdd.Y, toAdd.X);

                Vector h = new Vector(toAdd);
                h.Normalize(500);

                if (h.Z < 0)
                {
                    toAdd.Z *= -1;
                    toAdd.X *= -1;
                }
            }

            // Code 7 skips the second turn and then reverses X and Z; code 6 below skips both
            // steps.
            toAdd.X *= -1;
            toAdd.Z *= -1;

            dir = new Vector(toAdd.X, toAdd.Y, toAdd.Z);
        }
        else if (direction == 6)
        {
            Line x = new Line(new Point(0, 0, 0), toAdd);

            GeometricPlane z = new GeometricPlane(new Point(0, 0, 0), new Vector(100, 0, 0), new Vector(0, 100, 0));
            Point y = null;
            y = Intersection.LineToPlane(x, z);

            if (y == null)
            {
                toAdd = new Vector(-toAdd.Z, toAdd.Y, toAdd.X);

                Vector h = new Vector(toAdd);
                h.Normalize(500);

                if (h.Z < 0)
                {
                    toAdd.Z *= -1;
                    toAdd.X *= -1;
                }
            }

            dir = new Vector(toAdd.X, toAdd.Y, toAdd.Z);
        }
        else if (direction == 8)
        {
            // Codes 8 and 9 are fixed global +Y and -Y, and any unlisted code falls back to +Y.
            dir = new Vector(0, 1000, 0);
        }
        else if (direction == 9) dir = new Vector(0, -1000, 0);
        else dir = new Vector(0, 1000, 0);

        // Every code ends at length 100; both insert methods use this as the gap between the two
        // input points.
        dir.Normalize(100);
    }

    // Set components
    public void InsertComponents(Beam bm1, Part pt1)
    {
        // These three lists stay index-aligned: entry k in each describes the same successfully
        // inserted component.
        List<Component> ComList = new List<Component>();
        List<int> ConList = new List<int>();
        List<Beam> ConBeam = new List<Beam>();
        Point minPoint = pt1.GetSolid().MinimumPoint;
        Point maxPoint = pt1.GetSolid().MaximumPoint;
        // Both ends share the X and Y of pt1's bounding-box minimum corner, so this is a vertical
        // probe line reaching 5000 past pt1's Z range at each end.
        Point offsetMin = new Point(minPoint.X, minPoint.Y, minPoint.Z - 5000);
        Point offsetMax = new Point(minPoint.X, minPoint.Y, maxPoint.Z + 5000);

        SetPlane sp = new SetPlane(model);
        // A slot is active only when it has a non-empty name and a non-zero creation-position
        // code.
        for (int i = 0; i < ComponentLimits.ComponentCount; i++)
        {
            // Modify component
            if (dataPlugin.ccppName[i].Length > 0 && dataPlugin.ccppCreatePos[i] != 0)
            {
                // Modify position
                if (dataPlugin.PrimaryVer[i] != 0)
                {
                    Point pos = new Point();

                    double length = dataPlugin.ccppCbVerRot[i];
                    // The int.MinValue setting means the length is derived from where the probe
                    // line crosses bm1's solid instead of being taken as entered.
                    if (Compare.EQ(length, -2147483648))
                    {
                        System.Collections.ArrayList al = bm1.GetSolid().Intersect(offsetMax, offsetMin);

                        // Mode 1 uses the distance between the last two crossing points, mode 2
                        // the negated Z of the second-to-last point, and mode 3 the distance from
                        // the first to the second-to-last point.
                        if (al.Count > 1)
                        {
                            if (dataPlugin.PrimaryVer[i] == 1) length = Distance.PointToPoint(al[al.Count - 1] as Point, al[al.Count - 2] as Point);
                            else if (dataPlugin.PrimaryVer[i] == 2) length = 0 - (al[al.Count - 2] as Point).Z;
                            else if (dataPlugin.PrimaryVer[i] == 3) length = Distance.PointToPoint(al[0] as Point, al[al.Count - 2] as Point);
                        }
                        else
                        {
                            // With fewer than two crossing points, the setting is stored back as 0.
                            dataPlugin.ccppCbVerRot[i] = 0;
                            length = dataPlugin.ccppCbVerRot[i];
                        }
                    }

                    // ComputeReferencePoint fills pos from the length and mode. The plane is then
                    // started at pos with global X and Y axes, and sp.End closes it at the end of
                    // this slot.
                    ComputeReferencePoint(bm1, pt1, ref pos, length, dataPlugin.PrimaryVer[i]);

                    sp.Begin(pos, new Vector(1000, 0, 0), new Vector(0, 1000, 0));
                }

                // With a non-zero connect-to setting the target is pt1 cast to Beam, which the as
                // cast makes null when pt1 is not a Beam.
                Beam beampto = dataPlugin.PrimaryConnectTo[i] == 0 ? bm1 : pt1 as Beam;

                // Position
                List<Point> points = new List<Point>();

                Solid solidPto = pt1.GetSolid();
                double height = 0;
                // The height is taken along Y of pt1's solid, minus the slot offset. Example: MinY
                // 0, MaxY 200, offset 20 and position code 1 give 100 - 20 = 80.
                if (dataPlugin.ccppPos[i] == 0) height = solidPto.MinimumPoint.Y - dataPlugin.ccppHOffset[i];
                else if (dataPlugin.ccppPos[i] == 1) height = (solidPto.MaximumPoint.Y + solidPto.MinimumPoint.Y) / 2 - dataPlugin.ccppHOffset[i];
                else height = solidPto.MaximumPoint.Y - dataPlugin.ccppHOffset[i];

                Vector direction = null;
                ComputeDirection(bm1, pt1, dataPlugin.ccppDirection[i], ref direction);

                // Codes 1, 2, 3 and the fallback take only X from their source points, using the
                // computed height and Z 0. Codes 5 and 6 copy their points unchanged, so the
                // height is ignored for them.
                if (dataPlugin.ccppCreatePos[i] == 1)
                {
                    for (int y = 0; y < all.Count; y++) points.Add(new Point(all[y].X, height, 0));
                }
                else if (dataPlugin.ccppCreatePos[i] == 2)
                {
                    points.Add(new Point(basePoint.X, height, 0));
                }
                else if (dataPlugin.ccppCreatePos[i] == 3)
                {
                    for (int y = 0; y < centerPoints.Count; y++) points.Add(new Point(centerPoints[y].X, height, 0));
                }
                else if (dataPlugin.ccppCreatePos[i] == 5)
                {
                    points.AddRange(distanceMarks1);
                }
                else if (dataPlugin.ccppCreatePos[i] == 6)
                {
                    points.AddRange(bottomPoints);
                }
                else
                {
                    for (int yh = 0; yh < cutPoints.Count; yh++) points.Add(new Point(cutPoints[yh].X, height, 0));
                }

                for (int x = 0; x < points.Count; x++)
                {
                    // Create component!
                    ComponentInput ci = new ComponentInput();
                    // The component is defined by two points: the insertion point and a point 100
                    // units along the computed direction.
                    ci.AddOneInputPosition(points[x]);
                    ci.AddOneInputPosition(points[x] + direction);

                    Component c = new Component();
                    c.Name = dataPlugin.ccppName[i];
                    c.Number = -1;
                    // Attributes are loaded from the file first, so the values set afterwards
                    // override the file's values.
                    c.LoadAttributesFromFile(dataPlugin.ccppFile[i]);
                    c.SetAttribute(StringTableLoader.GetString(6056), 0);

                    // Rotation codes 0 to 3 map to 0, 90, 180 and 270 degrees; any other code
                    // keeps the rotation from the attribute file.
                    if (dataPlugin.ccppRotation[i] == 0) c.SetAttribute(StringTableLoader.GetString(6049), 0.0);
                    else if (dataPlugin.ccppRotation[i] == 1) c.SetAttribute(StringTableLoader.GetString(6049), 90.0);
                    else if (dataPlugin.ccppRotation[i] == 2) c.SetAttribute(StringTableLoader.GetString(6049), 180.0);
                    else if (dataPlugin.ccppRotation[i] == 3) c.SetAttribute(StringTableLoader.GetString(6049), 270.0);
                    
                    c.SetComponentInput(ci);

                    // Insert
                    if (!c.Insert())
                    {
                        // A failed insert only shows a prompt with the component name, and nothing
                        // is added to the three lists, which keeps them aligned.
                        Operation.DisplayPrompt(localization.GetText(StringTableLoader.GetString(6067)) + c.Name);
                    }
                    else
                    {
                        ComList.Add(c);
                        ConList.Add(dataPlugin.ccppConnection[i]);
                        ConBeam.Add(beampto);
                    }
                }

                // Modify Cb
                if (dataPlugin.PrimaryVer[i] != 0) sp.End();
            }
        }

        // Only successfully inserted components are passed on here.
        ConnectChildParts(ComList);

        // Connect to elements
        List<pelnovel.Connection.weldStructureData> spls = dataPlugin.GetWeldStructureList();

        // The first weld from the plugin's weld settings is used; with none configured, a
        // default-constructed Weld is used instead.
        List<Weld> weldList = pelnovel.Connection.GetWeldList(ref spls);
        Weld weld1 = new Weld();
        if (weldList.Count > 0)
        {
            weld1 = weldList[0];
        }

        for (int i = 0; i < ComList.Count; i++)
        {
            // The break means only the first child of each component is connected, and a component
            // with no children is skipped.
            ModelObjectEnumerator moe = ComList[i].GetChildren();
            while (moe.MoveNext())
            {
                // The connection type is the slot's stored integer cast to the enum, paired with
                // the beam chosen for that slot.
                pelnovel.Connection.ConnectPartToPart(
                    ConBeam[i],
                    moe.Current,
                    (pelnovel.Constants.ConnectionType)ConList[i],
                    weld1);
                break;
            }
        }
    }

    // Set seams
    public void InsertSeams(Beam bm1, Part pt1)
    {
        // Follows the same slot, plane, height and point logic as InsertComponents, using the seam
        // settings. The length setting is passed straight through with no derived-length case, and
        // inserted seams are not collected or connected afterwards.
        SetPlane sp = new SetPlane(model);
        for (int i = 0; i < ComponentLimits.SeamCount; i++)
        {
            // Modify component
            if (dataPlugin.ccpsName[i].Length > 0 && dataPlugin.ccpsCreatePos[i] != 0)
            {
                // Modify position
                if (dataPlugin.SecondaryVer[i] != 0)
                {
                    Point pointPos = new Point();

                    double length = dataPlugin.ccpsCbVerRot[i];
                    ComputeReferencePoint(bm1, pt1, ref pointPos, length, dataPlugin.SecondaryVer[i]);

                    sp.Begin(pointPos, new Vector(1000, 0, 0), new Vector(0, 1000, 0));
                }

                // Position
                List<Point> points = new List<Point>();

                Solid solidPto = pt1.GetSolid();
                double height = 0;
                if (dataPlugin.ccpsPos[i] == 0) height = solidPto.MinimumPoint.Y - dataPlugin.ccpsHOffset[i];
                else if (dataPlugin.ccpsPos[i] == 1) height = (solidPto.MaximumPoint.Y + solidPto.MinimumPoint.Y) / 2 - dataPlugin.ccpsHOffset[i];
                else height = solidPto.MaximumPoint.Y - dataPlugin.ccpsHOffset[i];

                Vector direction = null;
                ComputeDirection(bm1, pt1, dataPlugin.ccpsDirection[i], ref direction);

                if (dataPlugin.ccpsCreatePos[i] == 1)
                {
                    for (int y = 0; y < all.Count; y++) points.Add(new Point(all[y].X, height, 0));
                }
                else if (dataPlugin.ccpsCreatePos[i] == 2)
                {
                    points.Add(new Point(basePoint.X, height, 0));
                }
                else if (dataPlugin.ccpsCreatePos[i] == 3)
                {
                    for (int y = 0; y < centerPoints.Count; y++) points.Add(new Point(centerPoints[y].X, height, 0));
                }
                else if (dataPlugin.ccpsCreatePos[i] == 5)
                {
                    points.AddRange(distanceMarks1);
                }
                else if (dataPlugin.ccpsCreatePos[i] == 6)
                {
                    points.AddRange(bottomPoints);
                }
                else
                {
                    for (int yh = 0; yh < cutPoints.Count; yh++) points.Add(new Point(cutPoints[yh].X, height, 0));
                }

                for (int x = 0; x < points.Count; x++)
                {
                    // Create component!
                    Seam s = new Seam();

                    s.Name = dataPlugin.ccpsName[i];
                    s.Number = -1;
                    bool y = s.LoadAttributesFromFile(dataPlugin.ccpsFile[i]);

                    // As with components, the second input point lies 100 units along the computed
                    // direction.
                    y = s.SetInputPositions(points[x], points[x] + direction);

                    // Each seam takes bm1 as its primary object and pt1 as its secondary object.
                    y = s.SetPrimaryObject(bm1);

                    y = s.SetSecondaryObject(pt1);

                    // The defaults are no automatic direction and a zero up vector, and the
                    // up-direction code below overrides them.
                    s.AutoPosition = true;
                    s.AutoDirectionType = Tekla.Structures.AutoDirectionTypeEnum.AUTODIR_NA;
                    s.UpVector = new Vector(0, 0, 0);

                    // Code 0 uses global Y auto-direction. Codes 1 and 2 set an up vector of +Z
                    // and -Z, codes 3 and 4 set -X and +X, codes 5 and 6 set +Y and -Y, and any
                    // other code keeps the defaults.
                    if (dataPlugin.ccpsUpdir[i] == 0) s.AutoDirectionType = Tekla.Structures.AutoDirectionTypeEnum.AUTODIR_GLOBAL_Y;
                    else if (dataPlugin.ccpsUpdir[i] == 3) s.UpVector = new Vector(-1000, 0, 0);
                    else if (dataPlugin.ccpsUpdir[i] == 4) s.UpVector = new Vector(1000, 0, 0);
                    else if (dataPlugin.ccpsUpdir[i] == 2) s.UpVector = new Vector(0, 0, -1000);
                    else if (dataPlugin.ccpsUpdir[i] == 1) s.UpVector = new Vector(0, 0, 1000);
                    else if (dataPlugin.ccpsUpdir[i] == 6) s.UpVector = new Vector(0, -1000, 0);
                    else if (dataPlugin.ccpsUpdir[i] == 5) s.UpVector = new Vector(0, 1000, 0);

                    // A failed seam insert only shows a prompt with the seam name, and the loop
                    // moves on to the next point.
                    if (!s.Insert())
                    {
                        Operation.DisplayPrompt(localization.GetText(StringTableLoader.GetString(6039)) + s.Name);
                    }
                }

                // Modify Cb
                if (dataPlugin.SecondaryVer[i] != 0) sp.End();
            }
        }
    }
}
