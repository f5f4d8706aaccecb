/*
 * Places slab-connection details or custom components along a wall, one per position, for each
 * configured detail slot, then deletes a temporary phantom beam. For each slot with a non-empty
 * name and a connect-to code other than 3, it can first move the work plane to a reference point
 * taken from the wall's solid (ComputeReferencePoint). It then takes positions from one of several
 * point lists kept as class state (all, basePoint, centerPoints, distanceMarks1, bottomPoints,
 * cutPoints). At each position it inserts either a catalog component through InsertComponent or a
 * Detail positioned by dx/dy attributes. Assembly helpers (RemoveOtherParts, ConnectChildParts)
 * and small point utilities complete the class.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Plugins;
using Tekla.Structures.Geometry3d;
using Tekla.Structures;
using Tekla.Structures.Catalogs;
using Tekla.Structures.Model.Operations;
using pelnovel;
using Tekla.Structures.Filtering.Categories;

internal partial class SlabConnectionBuilder
{
    /// <summary>
    /// Requires the dataPlugin arrays to hold at least ComponentLimits.DetailSlotCount entries,
    /// because every slot index up to that count is read.
    /// </summary>
    public void CreateComponents(Beam wall, Part mainPart)
    {
        // The phantom beam is inserted at the origin of the plane current at this moment. Its
        // start point is re-read later, after the plane has moved, to get the "dx" value for wall
        // details. It is deleted once all slots are done.
        Beam phantomBeam = new Tekla.Structures.Model.Beam(new Point(0, 0, 0), new Point(100, 0, 0));
        phantomBeam.Profile.ProfileString = "Phantom";
        phantomBeam.Class = "9";
        phantomBeam.Insert();

        // Begin and End on this helper are paired per slot, and only when DetailVer is non-zero.
        SetPlane helper = new SetPlane(model);

        for (int i = 0; i < ComponentLimits.DetailSlotCount; i++)
        {
            //check plugin's data
            if (dataPlugin.ccpdName[i].Length > 0 && dataPlugin.DetailConnectTo[i] != 3)
            {
                // DetailVer 1, 2 and 3 pick the point ComputeReferencePoint returns. Any other
                // non-zero value leaves p at its default origin, and the plane still begins there.
                if (dataPlugin.DetailVer[i] != 0)
                {
                    Point p = new Point();
                    // The rotation value is passed as the "width" argument, so it becomes the
                    // length of the offset along vz in ComputeReferencePoint.
                    double angle = dataPlugin.ccpdCbVerRot[i];

                    ComputeReferencePoint(wall, mainPart, ref p, angle, dataPlugin.DetailVer[i]);

                    helper.Begin(p, new Vector(1000, 0, 0), new Vector(0, 1000, 0));
                }

                Part conTo;
                // Code 0 connects to the wall. Every other value reaching here (code 3 is filtered
                // out above) connects to the main part.
                if (dataPlugin.DetailConnectTo[i] == 0) conTo = wall;
                else conTo = mainPart;

                List<Point> verticesPoints = new List<Point>();

                // Re-selecting refreshes the wall so its solid's bounding box is read in the plane
                // current now. The Y and Z centre of that box is used for wall connections.
                wall.Select();
                Solid wallSolid = wall.GetSolid();

                // Creation codes: 1 uses all, 2 uses basePoint, 3 uses centerPoints, 5 uses
                // distanceMarks1, 6 uses bottomPoints, and any other code uses cutPoints. Codes 1,
                // 2, 3 and the default keep only X, with Y and Z zero. Codes 5 and 6 keep the full
                // points, so their Y can feed "dy" for main-part connections.
                if (dataPlugin.ccpdCreatePos[i] == 1)
                    for (int j = 0; j < all.Count; j++) verticesPoints.Add(new Point(all[j].X, 0, 0));

                else if (dataPlugin.ccpdCreatePos[i] == 2)
                    verticesPoints.Add(new Point(basePoint.X, 0, 0));

                else if (dataPlugin.ccpdCreatePos[i] == 3)
                    for (int j = 0; j < centerPoints.Count; j++) verticesPoints.Add(new Point(centerPoints[j].X, 0, 0));

                else if (dataPlugin.ccpdCreatePos[i] == 5)
                    verticesPoints.AddRange(distanceMarks1);

                else if (dataPlugin.ccpdCreatePos[i] == 6)
                    verticesPoints.AddRange(bottomPoints);

                else
                    for (int j = 0; j < cutPoints.Count; j++) verticesPoints.Add(new Point(cutPoints[j].X, 0, 0));

                // One detail or component is inserted per position. An empty list inserts nothing
                // for this slot.
                for (int j = 0; j < verticesPoints.Count; j++)
                {
                    // The current plane is captured per vertex so it can be restored after the
                    // detail or component is inserted. Restoring happens only
                    // when connecting to the wall.
                    Tekla.Structures.Model.WorkPlaneHandler handler = model.GetWorkPlaneHandler();
                    TransformationPlane tp =
                        handler.GetCurrentTransformationPlane();
                    // For wall connections, the plane is moved so its origin lies at the vertex X
                    // and at the middle of the wall's bounding box in Y and Z. The axes are kept
                    // parallel to the current ones.
                    if (dataPlugin.DetailConnectTo[i] == 0)
                    {
                        CoordinateSystem cs = wall.GetCoordinateSystem();
                        handler.SetCurrentTransformationPlane(InCurrentPlane(new CoordinateSystem(
                        new Point(verticesPoints[j].X, (wallSolid.MaximumPoint.Y + wallSolid.MinimumPoint.Y) / 2, (wallSolid.MaximumPoint.Z + wallSolid.MinimumPoint.Z) / 2),
                        new Vector(1000, 0, 0), new Vector(0, 1000, 0))));
                    }

                    // Orientation codes: 3 and 4 give −X and +X, 5 and 6 give +Y and −Y, 1 and 2
                    // give +Z and −Z. Any other code gives +Y. Only the Detail path uses this
                    // vector.
                    Vector upVector = new Vector(0, 1000, 0);
                    if (dataPlugin.ccpdOrientation[i] == 4) upVector = new Vector(1000, 0, 0);
                    else if (dataPlugin.ccpdOrientation[i] == 3)
                        upVector = new Vector(-1000, 0, 0);
                    else if (dataPlugin.ccpdOrientation[i] == 5)
                        upVector = new Vector(0, 1000, 0);
                    else if (dataPlugin.ccpdOrientation[i] == 6)
                        upVector = new Vector(0, -1000, 0);
                    else if (dataPlugin.ccpdOrientation[i] == 1)
                        upVector = new Vector(0, 0, 1000);
                    else if (dataPlugin.ccpdOrientation[i] == 2)
                        upVector = new Vector(0, 0, -1000);

                    // This one name goes through the component path. The slot's height offset and
                    // rotation become the single input point of the component.
                    if (dataPlugin.ccpdName[i] == "HALFENIDpre")
                    {
                        InsertComponent(dataPlugin.ccpdFile[i], dataPlugin.ccpdHOffset[i],
                          conTo, dataPlugin.ccpdCbVerRot[i], dataPlugin.ccpdName[i]);

                        if (dataPlugin.DetailConnectTo[i] == 0)
                            handler.SetCurrentTransformationPlane(tp);
                    }
                    else
                    {
                        // Attributes come from the slot's file first. The position type, up vector
                        // and auto-direction fields are set after loading.
                        Detail detail = new Detail();
                        detail.Name = dataPlugin.ccpdName[i];
                        detail.Number = -1;
                        detail.LoadAttributesFromFile(dataPlugin.ccpdFile[i]);
                        detail.PositionType = PositionTypeEnum.COLLISION_PLANE;
                        detail.UpVector = upVector;
                        detail.AutoDirectionType = AutoDirectionTypeEnum.AUTODIR_NA;
                        detail.SetPrimaryObject(conTo);
                        // The reference point is the origin of the current plane. For wall
                        // connections this is the vertex on the wall's centre line set above.
                        detail.SetReferencePoint(new Point(0.0, 0.0, 0.0));


                        mainPart.Select();
                        Solid mainPartSolid = mainPart.GetSolid();
                        double mainPartPositionY = 0.0;
                        // Pos 0 measures from the bottom of the main part's bounding box, 1 from
                        // its middle, and anything else from its top, each minus the height
                        // offset. Example: Y from −200 to 0, offset 50, pos 1 gives −100 − 50 =
                        // −150.
                        if (dataPlugin.ccpdPos[i] == 0)
                        {
                            mainPartPositionY = mainPartSolid.MinimumPoint.Y - dataPlugin.ccpdHOffset[i];
                        }
                        else if (dataPlugin.ccpdPos[i] == 1)
                        {
                            mainPartPositionY = (mainPartSolid.MaximumPoint.Y + mainPartSolid.MinimumPoint.Y) / 2 - dataPlugin.ccpdHOffset[i];
                        }
                        else {
                            mainPartPositionY = mainPartSolid.MaximumPoint.Y - dataPlugin.ccpdHOffset[i];
                        }

                        // Main-part connections take dy and dx straight from the vertex. Wall
                        // connections use the main-part height computed above and the phantom
                        // beam's Z.
                        if (dataPlugin.DetailConnectTo[i] == 1)
                        {
                            detail.SetAttribute("dy", verticesPoints[j].Y);
                        }
                        else
                        {
                            detail.SetAttribute("dy", mainPartPositionY);
                        }


                        if (dataPlugin.DetailConnectTo[i] == 1)
                        {
                            detail.SetAttribute("dx", verticesPoints[j].X);
                        }
                        else
                        {
                            // Selecting again reloads the phantom beam's coordinates in the plane
                            // set for this vertex, so its start Z is measured relative to that
                            // plane.
                            phantomBeam.Select();
                            detail.SetAttribute("dx", phantomBeam.StartPoint.Z);
                        }



                        // A failed insert only shows a prompt. The loop goes on, and the plane is
                        // still restored below.
                        if (!detail.Insert())
                        {
                            Operation.DisplayPrompt(localization.GetText("Detail not inserted : ") + detail.Name);
                        }

                        if (dataPlugin.DetailConnectTo[i] == 0)
                            handler.SetCurrentTransformationPlane(tp);
                    }
                }
                // Closes the plane that was begun at the reference point for this slot.
                if (dataPlugin.DetailVer[i] != 0)
                {
                    helper.End();
                }
            }
        }

        phantomBeam.Delete();
    }

    /// <summary>
    /// Builds the component input from one part plus a one-point polygon at (offset, rotation, 0).
    /// The catalog number is looked up by name, and the result is −1 if no catalog item matches.
    /// </summary>
    void InsertComponent(string file, double offset, Part propPart, double rotation, string customName)
    {
        List<ComponentItem> components = this.LoadComponentItems();
        ComponentInput componentInput = new ComponentInput();
        Point basicPoint = new Point(offset, rotation);

        Polygon polygon = new Polygon();
        int polyInd = polygon.Points.Add(basicPoint);

        componentInput.AddInputObject(propPart);
        componentInput.AddInputPolygon(polygon);

        Component wideFlanges = new Component(componentInput);
        wideFlanges.Name = customName;
        wideFlanges.Number = FindComponentNumber(components, customName);
        wideFlanges.LoadAttributesFromFile(file);
        if (wideFlanges.Insert())
            return;

        MessageBox.Show("Create h-sistem searching problem, contact firm");
    }

    /// <summary>
    /// Linear search that returns the number of the first item with an exactly equal name, or −1
    /// when none match or the list is empty.
    /// </summary>
    int FindComponentNumber(List<ComponentItem> components, string NameOfComponent)
    {
        int i = -1;
        foreach (ComponentItem j in components)
            if (j.Name == NameOfComponent)
            {
                i = j.Number;
                break;
            }
        return i;
    }

    /// <summary>
    /// Reads the whole component catalog on each call. Null entries are skipped, and any exception
    /// from a single entry is swallowed so the rest still load.
    /// </summary>
    List<ComponentItem> LoadComponentItems()
    {
        CatalogHandler catalogHandler = new CatalogHandler();
        ComponentItemEnumerator iEnum = catalogHandler.GetComponentItems();
        MaterialItemEnumerator MatEnum = catalogHandler.GetMaterialItems();
        List<ComponentItem> Components = new List<ComponentItem>(iEnum.GetSize());
        while (iEnum.MoveNext())
            try
            {
                if (iEnum.Current != null)
                    Components.Add(iEnum.Current);
            }
            catch { }
        return Components;
    }

    /// <summary>
    /// Finds where a line along the wall's local Z axis crosses two planes through the wall solid's
    /// opposite corners. It orders the two hits by Z and then offsets the chosen hit by vz scaled
    /// to "width". Option 1 gives the lower hit plus vz, 2 the midpoint minus vz, 3 the upper hit
    /// minus vz. Any other option leaves p unchanged.
    /// </summary>
    private void ComputeReferencePoint(Beam wall, Part mainPart, ref Point p, double width, int option)
    {
        SetPlane helper = new SetPlane(model);
        wall.Select();
        Solid solid = wall.GetSolid();

        // The larger distance of the two corners from the origin is used as the half-length of the
        // Z line, so the line reaches both planes.
        double xmin = Distance.PointToPoint(new Point(0, 0, 0), solid.MinimumPoint);
        double xmax = Distance.PointToPoint(new Point(0, 0, 0), solid.MaximumPoint);

        double range = xmin;
        if (xmin < xmax) range = xmax;

        Point p1 = null;
        Point p2 = null;
        Point p3 = null;

        Point p4 = null;
        Point p6 = null;

        Vector normal = null;

        ComputeDirection(wall, mainPart, 7, ref normal);

        Line l1 = new Line(new Point(0, 0, 0), new Point(normal));

        Vector vz = null;
        // vz gives the direction of the final offset.
        ComputeDirection(wall, mainPart, 2, ref vz);


        CoordinateSystem cs = wall.GetCoordinateSystem();
        helper.Begin(cs.Origin, cs.AxisX, cs.AxisY);


        // The wall is read again so its bounding box is given in the wall's own coordinate system,
        // begun just above.
        wall.Select();
        solid = wall.GetSolid();

        p3 = solid.MinimumPoint;

        p1 = solid.MaximumPoint;

        p2 = solid.MinimumPoint;
        p2.X += 100;

        p4 = solid.MaximumPoint;
        p4.X += 100;

        helper.AddPoints(p3); helper.AddPoints(p1); helper.AddPoints(p2); helper.AddPoints(p4);

        helper.End();

        //another point for wall1 and 2 calculate
        Point tempP2 = new Point(p2.X, p2.Y + 100, p2.Z);
        Point tempP4 = new Point(p4.X, p4.Y + 100, p4.Z);

        //two vectors for calculate intersect point
        Vector v1 = new Vector(p2 - p3);
        Vector v2 = new Vector(tempP2 - p3);

        Vector v3 = new Vector(p4 - p1);
        Vector v4 = new Vector(tempP4 - p1);

        GeometricPlane w1 = new GeometricPlane(p3, v1, v2);
        GeometricPlane w2 = new GeometricPlane(p1, v3, v4);

        // Spans local Z from +range to −range through the origin.
        Line wLine = new Line(new Point(0, 0, range), new Point(0, 0, -range));

        p4 = Intersection.LineToPlane(wLine, w2);
        p6 = Intersection.LineToPlane(wLine, w1);

        // After this swap, p4 is the hit with the lower Z and p6 the higher one. For example, Z
        // values of 300 and 0 are exchanged so p4.Z is 0.
        if (p4.Z > p6.Z)
        {
            Point _tem = new Point(p6);
            p6 = new Point(p4);
            p4 = new Point(_tem);


        }

        // Scales vz to the given length, for example (0,0,1) with width 50 becomes (0,0,50).
        vz.Normalize(width);

        // Example: p4 = (0,0,0), p6 = (0,0,300), vz = (0,0,50). Option 1 gives (0,0,50), option 2
        // gives (0,0,100), option 3 gives (0,0,250).
        if (option == 1)
        {
            p.X = p4.X + vz.X;
            p.Y = p4.Y + vz.Y;
            p.Z = p4.Z + vz.Z;
        }
        else if (option == 2)
        {
            p.X = (p4.X + p6.X) / 2 - vz.X;
            p.Y = (p4.Y + p6.Y) / 2 - vz.Y;
            p.Z = (p4.Z + p6.Z) / 2 - vz.Z;
        }
        else if (option == 3)
        {
            p.X = p6.X - vz.X;
            p.Y = p6.Y - vz.Y;
            p.Z = p6.Z - vz.Z;
        }
    }

    /// <summary>
    /// Removes from p1's assembly every sub-assembly whose main part has p2's identifier, then
    /// commits with Modify.
    /// </summary>
    void RemoveOtherParts(Part p1, Part p2)
    {
        Assembly myAssembly = p1.GetAssembly();
        ArrayList subAssemblies = myAssembly.GetSubAssemblies();
        foreach (Assembly ass in subAssemblies)
        {
            ModelObject partMain = ass.GetMainPart();
            if (partMain.Identifier.ID == p2.Identifier.ID)
                myAssembly.Remove(ass);
        }

        myAssembly.Modify();
    }

    /// <summary>
    /// For every ordered pair of different components, collects the child parts of both. It then
    /// calls RemoveOtherParts both ways for every part pair, so each unordered pair of components
    /// is processed twice.
    /// </summary>
    void ConnectChildParts(List<Component> hols)
    {
        for (int loopCounter = 0; loopCounter < hols.Count; loopCounter++)
        {
            for (int i = 0; i < hols.Count; i++)
            {
                if (loopCounter == i)
                    continue;

                ArrayList partArray = new ArrayList();

                ModelObjectEnumerator children = hols[loopCounter].GetChildren();
                children.Reset();
                while (children.MoveNext())
                {
                    Part part = children.Current as Part;
                    if (part != null)
                        partArray.Add(part);
                }

                ArrayList mainarray = new ArrayList();
                children = hols[i].GetChildren();
                children.Reset();
                while (children.MoveNext())
                {
                    Part part = children.Current as Part;
                    if (part != null)
                        mainarray.Add(part);
                }

                for (int j = 0; j < partArray.Count; j++)
                {
                    for (int z = 0; z < mainarray.Count; z++)
                    {
                        RemoveOtherParts(partArray[j] as Part, mainarray[z] as Part);
                        RemoveOtherParts(mainarray[z] as Part, partArray[j] as Part);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Component-wise average. For example, (0,0,0) and (100,200,0) give (50,100,0).
    /// </summary>
    Point MidPoint(Point p1, Point p2)
    {
        Point center = new Point();
        center.X = (p1.X + p2.X) / 2;
        center.Y = (p1.Y + p2.Y) / 2;
        center.Z = (p1.Z + p2.Z) / 2;

        return center;
    }

    /// <summary>
    /// Exchanges the two referenced values through a temporary.
    /// </summary>
    void Swap<T>(ref T v1, ref T v2)
    {
        T temp = v1;
        v1 = v2;
        v2 = temp;
    }
}
