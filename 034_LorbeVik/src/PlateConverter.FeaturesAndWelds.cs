/*
 * Moves a beam's features onto the plates built from it and finishes those plates.
 * CopyPartFeatures reads the beam's cut planes, boolean parts, fittings, bolt groups and welds,
 * pairing each with the coordinate system it was read in, and then reinserts them under the plates
 * according to Settings flags. CopyPartPrefixes and CopyUserProperties carry numbering prefixes
 * and user-defined attributes from a beam to new objects. CreateBentPlates chains contour plates
 * into one bent plate, and WeldPartPairs welds neighbouring plates through CreateWeld. The methods
 * share the model field and the static Settings values, and they use SetPlane Begin and End calls
 * as nested pairs so each work plane they open is closed again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Tekla.Structures;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Model.Operations;
using Tekla.Structures.Plugins;
using Tekla.Structures.Geometry3d;
using pelnovel;





internal partial class PlateConverter
{
    /// <summary>
    /// Does nothing when plates is empty. Cut planes, fittings and booleans are copied only when
    /// Settings.bentPlate is 1, welds only when copyWeldedParts is 0, and bolt holes only when
    /// copyHoles is 0.
    /// </summary>
    private void CopyPartFeatures(List<Part> plates, Beam beam, Point point)
    {
        if (plates.Count > 0)
        {

            // coordinate system placed at the given point
            CoordinateSystem cs = new CoordinateSystem(point, new Vector(1000, 0, 0), new Vector(0, 1000, 0));
            // foreach child of the beam add element of tuple and which coordinates it has.
            List<Tuple<CutPlane, CoordinateSystem>> cutPlanes = new List<Tuple<CutPlane, CoordinateSystem>>();
            // Each list pairs an object with the coordinate system it reported, so the object can
            // later be inserted while the same plane is active again.
            List<Tuple<BooleanPart, CoordinateSystem>> booleans = new List<Tuple<BooleanPart, CoordinateSystem>>();
            List<Tuple<BoltGroup, CoordinateSystem>>  boltGroups = new List<Tuple<BoltGroup, CoordinateSystem>>();
            List<Tuple<Fitting, CoordinateSystem>> fittings = new List<Tuple<Fitting, CoordinateSystem>>();
            List<Tuple<Weld, CoordinateSystem>> welds = new List<Tuple<Weld, CoordinateSystem>>();
            // Holds the GUID strings of BOOLEAN_ADD booleans already inserted, so that later
            // passes over the plates do not insert them again.
            List<String> copiedBooleans = new List<String>();
            SetPlane setplane = new SetPlane(model);
            /// Setting planes with coordinates remembering on what profile they exist
            setplane.Begin(beam.GetCoordinateSystem());
            // A second plane is opened on top of the beam's own system, with the origin moved to
            // the first point returned by GetBeamPoints; the End calls further down close both of
            // them.
            CoordinateSystem temp = beam.GetCoordinateSystem();
            temp.Origin = GetBeamPoints(beam, model, false)[0];
            setplane.Begin(temp); // beam coordinates

            // Each child is fetched again by GUID from a fresh enumeration while its own
            // coordinate system is active, so the stored object is the one read in that plane; if
            // no match is found, the original mo is kept. Children that are not cut planes,
            // booleans or fittings are ignored.
            foreach (ModelObject mo in beam.GetChildren())
            {
                /// Add Cutplanes, Fittings and booleans to Beam with there coordinate system
                CoordinateSystem cs2 = mo.GetCoordinateSystem();
                setplane.Begin(cs2);
                ModelObjectEnumerator enu2 = beam.GetChildren();
                ModelObject moModified = mo;

                {
                    bool found = false;
                    while (enu2.MoveNext() && !found)
                    {
                        if (enu2.Current.Identifier.GUID == moModified.Identifier.GUID)
                        {
                            moModified = enu2.Current;
                            found = true;
                        }
                    }
                }
                setplane.End();
                if (mo is CutPlane)
                {

                    cutPlanes.Add(new Tuple<CutPlane, CoordinateSystem>(moModified as CutPlane, cs2));

                }
                else if (mo is BooleanPart)
                {
                    booleans.Add(new Tuple<BooleanPart, CoordinateSystem>(moModified as BooleanPart, cs2));
                }
                else if (mo is Fitting)
                {
                    fittings.Add(new Tuple<Fitting, CoordinateSystem>(moModified as Fitting, cs2));
                }

            }

            // Bolt groups go through the same re-fetch by GUID in their own plane; only BoltGroup
            // objects are kept.
            foreach (ModelObject mo in beam.GetBolts())
            {

                CoordinateSystem cs2 = mo.GetCoordinateSystem();
                setplane.Begin(cs2);
                ModelObjectEnumerator enu2 = beam.GetBolts();
                ModelObject moModified = mo;

                {
                    bool found = false;
                    while (enu2.MoveNext() && !found)
                    {
                        if (enu2.Current.Identifier.GUID == moModified.Identifier.GUID)
                        {
                            moModified = enu2.Current;
                            found = true;
                        }
                    }
                }
                setplane.End();

                if (mo is BoltGroup)
                {
                    boltGroups.Add(new Tuple<BoltGroup, CoordinateSystem>(moModified as BoltGroup, cs2));

                }
            }
            // Welds are collected the same way, each with the coordinate system it reported.
            foreach (ModelObject mo in beam.GetWelds())
            {
                CoordinateSystem cs2 = mo.GetCoordinateSystem();
                setplane.Begin(cs2);
                ModelObjectEnumerator enu2 = beam.GetWelds();
                ModelObject moModified = mo;

                {
                    bool found = false;
                    while (enu2.MoveNext() && !found)
                    {
                        if (enu2.Current.Identifier.GUID == moModified.Identifier.GUID)
                        {
                            moModified = enu2.Current;
                            found = true;
                        }
                    }
                }
                setplane.End();

                if (mo is Weld)
                {
                    welds.Add(new Tuple<Weld, CoordinateSystem>(moModified as Weld, cs2));

                }
            }


            setplane.End();
            setplane.End();


            /// Setting planes

            CoordinateSystem final = cs;

            // A separate plane object, started on cs (global axes moved to point), is active for
            // the rest of the copying and is closed at the very end.
            SetPlane finalSet = new SetPlane(model);
            finalSet.Begin(final);


            /////copying cuts and combining it with plates
            if (Settings.bentPlate == 1)
            {
                // The whole feature set is applied once for every plate, so the same cut plane
                // object is inserted again under each plate in turn.
                foreach (Part part in plates)
                {
                    foreach (Tuple<CutPlane, CoordinateSystem> cutplanesTemp in cutPlanes)
                    {
                        // The object's own coordinate system is made current before the insert, so
                        // its stored geometry is read in the same frame it was captured in.
                        setplane.Begin(cutplanesTemp.Item2);

                        cutplanesTemp.Item1.Father = part as ModelObject;
                        cutplanesTemp.Item1.Insert();
                        setplane.End();
                    }
                    /////copying fittings
                    foreach (Tuple<Fitting, CoordinateSystem> fitTemp in fittings)
                    {
                        setplane.Begin(fitTemp.Item2);
                        Plane plane = fitTemp.Item1.Plane; // Copy the plane from the original fitting
                        CutPlane        cut = new CutPlane();
                        // Centre of the plate's bounding box, built from the minimum and maximum
                        // points of its solid.
                        Point           centerPoint = Geo.GetCenterPoint3D(part.GetSolid().MinimumPoint, part.GetSolid().MaximumPoint);
                        SetPlane        planeUser = new SetPlane(model);
                        SetPlane        plane2 = planeUser;
                        // The centre point is registered with planeUser before Begin. Its Z value
                        // is then tested while the fitting's plane is active, and the plane's Y
                        // axis is reversed when Z is above zero.
                        plane2.AddPoints(centerPoint);
                        planeUser.Begin(plane.Origin, plane.AxisX, plane.AxisY);
                        if (Compare.GT(centerPoint.Z, 0))
                        {
                            plane.AxisY *= -1;
                        }
                        planeUser.End();
                        planeUser.RemoveAllPoints();
                        cut.Plane = plane;
                        cut.Father = part as ModelObject;
                        cut.Insert(); // insert a new cut plane in place of the fitting
                        setplane.End();
                    }
                    /////copying booleans with parts

                    foreach (Tuple<BooleanPart, CoordinateSystem> boolTemp in booleans)
                    {
                        setplane.Begin(boolTemp.Item2);

                        // select partfather system

                        setplane.Begin(beam.GetCoordinateSystem());
                        setplane.Begin(boolTemp.Item2);

                        // of part with coordinates

                        ModelObjectEnumerator enu = boolTemp.Item1.GetChildren();
                        setplane.End();
                        setplane.End();

                        /// Choosing a part of boolean wich will be connected with father
                        Part operativepart = boolTemp.Item1.OperativePart;
                        operativepart.Class = StringResourceTable.GetResourceString(22775);
                        operativepart.Insert();
                        boolTemp.Item1.OperativePart = operativepart;
                        Solid solidBoolPart = operativepart.GetSolid();
                        // Bounding box of the operative part, used for the overlap test against
                        // each plate.
                        AABB a = new AABB(solidBoolPart.MinimumPoint, solidBoolPart.MaximumPoint);

                        // A cutting boolean is inserted once under every plate whose bounding box
                        // overlaps the operative part's box, so it can end up on several plates.
                        if (boolTemp.Item1.Type == BooleanPart.BooleanTypeEnum.BOOLEAN_CUT)
                        {
                            foreach (Part plateTemp in plates)
                            {
                                AABB b = new AABB(plateTemp.GetSolid().MinimumPoint, plateTemp.GetSolid().MaximumPoint);

                                if (b.Collide(a))
                                {
                                    boolTemp.Item1.Father = plateTemp as ModelObject;
                                    boolTemp.Item1.Insert();
                                }
                            }

                        }
                        else if (boolTemp.Item1.Type == BooleanPart.BooleanTypeEnum.BOOLEAN_ADD && Settings.bentPlate == 1)
                        {
                            // For an adding boolean, the plate with the smallest solid-to-solid
                            // distance becomes its father. Compare.LT is strict, so on a tie the
                            // earlier plate wins: distances 12, 5, 5 pick index 1.
                            int indexNearestPart = -1;
                            double shortestDistance = double.MaxValue;
                            // True when the GUID is not yet recorded. When false, the search loop
                            // does not run, indexNearestPart stays -1 and nothing is inserted.
                            bool booleanCopied = !copiedBooleans.Contains(boolTemp.Item1.Identifier.GUID.ToString());
                            for (int platesIt2 = 0; platesIt2 < plates.Count && booleanCopied != false; ++platesIt2)
                            {

                                double currentDist = MinDistanceBetweenSolids(solidBoolPart, plates[platesIt2].GetSolid(), model);

                                if (Compare.LT(currentDist, shortestDistance))
                                {
                                    shortestDistance = currentDist;
                                    indexNearestPart = platesIt2;
                                }
                            }
                            if (indexNearestPart >= 0)
                            {

                                boolTemp.Item1.Father = plates[indexNearestPart] as ModelObject;
                                boolTemp.Item1.Insert();

                                // searching for parts inside Boolean to insert them into corresponding modelobjects 
                                foreach (ModelObject moBool in enu)
                                {
                                    // Child booleans go through the block below, while child cut
                                    // planes and fittings of the original boolean are reinserted
                                    // with the boolean as their father.
                                    if (moBool is BooleanPart)
                                    {
                                        Part operativeCopy = boolTemp.Item1.OperativePart;
                                        operativeCopy.Class = StringResourceTable.GetResourceString(22775);
                                        operativeCopy.Insert();
                                        boolTemp.Item1.OperativePart = operativeCopy;
                                        boolTemp.Item1.Father = boolTemp.Item1 as ModelObject;
                                        boolTemp.Item1.Insert();
                                        operativeCopy.Delete();
                                    }
                                    else if (moBool is CutPlane)
                                    {
                                        (moBool as CutPlane).Father = boolTemp.Item1 as ModelObject;
                                        (moBool as CutPlane).Insert();
                                    }

                                    else if (moBool is Fitting)
                                    {
                                        (moBool as Fitting).Father = boolTemp.Item1 as ModelObject;
                                        (moBool as Fitting).Insert();
                                    }
                                }
                                // Records the boolean so the following plates in the outer loop
                                // skip it.
                                copiedBooleans.Add(boolTemp.Item1.Identifier.GUID.ToString());
                            }
                        }
                        operativepart.Delete();
                        setplane.End();
                    }
                }
            }


            /////copying of welds for connected parts 
            if (Settings.copyWeldedParts == 0)
            {
                // Because plates is not empty here, this flag becomes true on the first weld and
                // is never reset.
                bool foundObject = false;

                foreach (Tuple<Weld, CoordinateSystem> weldTemp in welds)
                {
                    setplane.Begin(weldTemp.Item2);

                    // select partfather system
                    Part secondaryObject = (Part)weldTemp.Item1.SecondaryObject;

                    finalSet.Begin(weldTemp.Item1.GetCoordinateSystem());
                    // The loop sets MainObject once for each plate, so the last plate stays as the
                    // main object. With plates A, B and C, the weld is inserted once with C as its
                    // main part.
                    foreach (Part plateTemp in plates)
                    {
                        weldTemp.Item1.MainObject = plateTemp as ModelObject;
                        weldTemp.Item1.SecondaryObject = secondaryObject;
                        foundObject = true;
                    }
                    finalSet.End();
                    if (foundObject)
                    {
                        secondaryObject.Insert();
                        weldTemp.Item1.Insert();
                    }
                    setplane.End();
                }
            }

            //////Bolting by boltgroups
            if (Settings.copyHoles == 0)
            {
                // Only bolt groups that have at least one position and touch the beam, as reported
                // by IsBoltOnPart with the beam's ID, are moved to a plate.
                foreach (Tuple<BoltGroup, CoordinateSystem> boltGroupTemp in boltGroups)
                {

                    setplane.Begin(boltGroupTemp.Item2);

                    ArrayList temp1 = boltGroupTemp.Item1.BoltPositions;
                    if (temp1.Count > 0 && IsBoltOnPart(boltGroupTemp.Item1, beam.Identifier.ID) == true)
                    {
                        Point bolt_pos1 = new Tekla.Structures.Geometry3d.Point(temp1[0] as Point); //getting position
                        Point bolt_pos2 = new Tekla.Structures.Geometry3d.Point(bolt_pos1); //second bolt position which will help in adjusting
                        // myPlane and finalSet refer to the same object, so both points are
                        // registered on finalSet before it begins the bolt group's own coordinate
                        // system.
                        SetPlane myPlane = finalSet;
                        myPlane.AddPoints(bolt_pos2, bolt_pos1);
                        finalSet.Begin(boltGroupTemp.Item1.GetCoordinateSystem());

                        bolt_pos2.Z += 50000; // second position is 50m over beam
                        bolt_pos1.Z -= 1; // first position is 1mm under beam

                        bool found = false;
                        double distp = 0.0;  // distance between positions

                        distp = double.MaxValue;

                        // A vertical test line through the first bolt position is cut against
                        // every plate. The plate whose first intersection lies closest to the
                        // lower end wins: intersections 1 mm and 21 mm away choose the 1 mm plate.
                        foreach (Part plateTemp in plates)
                        {
                            // A new Model and intersector are created for each plate, and the
                            // intersection uses the plate's PLANECUTTED solid.
                            Tekla.Structures.Model.Model boltModel = new Tekla.Structures.Model.Model();
                            pelnovel.Intersect.LineSolidIntersect boltIntersection = new pelnovel.Intersect.LineSolidIntersect(boltModel);

                            /// Preparing Line for intersect check
                            ///
                            List<Point> intersectionPoints = boltIntersection.LineIntersect(plateTemp, bolt_pos1, bolt_pos2, Solid.SolidCreationTypeEnum.PLANECUTTED);
                            if (intersectionPoints.Count > 0)
                            {

                                double distBoltPlate = Distance.PointToPoint(bolt_pos1, intersectionPoints[0]);
                                // check if distance between first bolt position and the point how will intersect with plate is not bigger then distp
                                if (Compare.LT(distBoltPlate, distp))
                                {
                                    // The chosen plate becomes both parts of the connection and
                                    // any other bolted parts are cleared, so the group only makes
                                    // holes in that single plate.
                                    boltGroupTemp.Item1.OtherPartsToBolt.RemoveRange(0, boltGroupTemp.Item1.OtherPartsToBolt.Count);
                                    boltGroupTemp.Item1.PartToBoltTo = plateTemp;
                                    boltGroupTemp.Item1.PartToBeBolted = plateTemp;
                                    distp = distBoltPlate;  // if found is intersection set new minimal intersection
                                    found = true;
                                }
                            }
                        }
                        finalSet.End();
                        if (found != false)
                        {
                            // With Bolt set to false, the group is inserted as holes only, without
                            // bolts.
                            boltGroupTemp.Item1.Bolt = false;
                            boltGroupTemp.Item1.Insert();
                        }
                    }
                    setplane.End();
                }
            }
            finalSet.End();
        }
    }



    //copy prefix in selected assembly
    private void CopyPartPrefixes(Beam newobject, Beam oldobject)
    {

        // Mode 0 passes the configured prefix and the old beam's prefix to SelectStringOrDefault,
        // and mode 1 clears the prefix. Any other value leaves the new object's prefix as it is.
        if (Settings.copyOrEmptyPartPrefix == 0) //copy
        {
            newobject.PartNumber.Prefix = SelectStringOrDefault(Settings.partPref, oldobject.PartNumber.Prefix);
        }
        else if (Settings.copyOrEmptyPartPrefix == 1) // empty
        {
            newobject.PartNumber.Prefix = string.Empty;
        }


        // The assembly prefix follows the same 0 (copy) and 1 (empty) modes, controlled by a
        // separate setting.
        if (Settings.copyOrEmptyAssemblyPrefix == 0) // copy
        {
            newobject.AssemblyNumber.Prefix = SelectStringOrDefault(Settings.assemblyPref, oldobject.AssemblyNumber.Prefix);
        }
        else if (Settings.copyOrEmptyAssemblyPrefix == 1) // empty
        {
            newobject.AssemblyNumber.Prefix = string.Empty;
        }

    }

    //copy user properties to their assemblies
    private void CopyUserProperties(List<Part> plates, Beam beam, params string[] names)
    {
        // Three tables hold the beam's string, double and integer user properties, filled from the
        // beam after it is read again from the model.
        Hashtable myUserProperties = new Hashtable();

        Hashtable myDoubleUserProperties = new Hashtable();

        Hashtable myIntegerUserProperties = new Hashtable();

        bool selected = beam.Select();
        beam.GetIntegerUserProperties(ref myIntegerUserProperties);

        beam.GetDoubleUserProperties(ref myDoubleUserProperties);
        beam.GetStringUserProperties(ref myUserProperties);
        foreach (string word in names)
        {
            // Names equal to Constants.DEF_STR are skipped.
            if (word != Constants.DEF_STR)
            {
                //	Set the user defined property with correct type
                foreach (Part plateTemp in plates)
                {
                    // The string table is checked first, then the double table, then the integer
                    // table, so a name found in more than one table is written with the first
                    // matching type. A name found in none of them is not set on any plate. Each
                    // continue only moves on to the next plate.
                    if (myUserProperties.ContainsKey(word) == true)
                    {
                        plateTemp.SetUserProperty(word, (string)myUserProperties[word]);
                        continue;
                    }
                    else if (myDoubleUserProperties.ContainsKey(word) == true)
                    {
                        plateTemp.SetUserProperty(word, (double)myDoubleUserProperties[word]);
                        continue;
                    }
                    else if (myIntegerUserProperties.ContainsKey(word) == true)
                    {
                        plateTemp.SetUserProperty(word, (int)myIntegerUserProperties[word]);
                        continue;
                    }
                }
            }
        }
    }

    //  welding the plates to each other
    private void WeldPartPairs(List<Part> plates)
    {
        // Runs only when Settings.createAsm is 0. Two plates get one weld (0 to 1), three plates
        // get two welds (0 to 1 and 1 to 2), and with four or more plates only the 0 to 1 weld is
        // made.
        if (Settings.createAsm == 0)
        {
            int count = plates.Count;

            if (count > 1)
            {
                CreateWeld(plates[0], plates[1]);
                if (plates.Count == 3)
                {
                    CreateWeld(plates[1], plates[2]);
                }
            }
        }
    }

    // Make bent between plates bottom shapes API code 
    private void CreateBentPlates(ref List<ContourPlate> bc, ref List<Part> plates, double dist)
    {
        Part contP1 = null;
        Part contP2 = null;
        // Runs only when Settings.bentPlate is 0. Each contour plate is selected again by GUID,
        // and each bent plate result becomes the first part of the next step: for p0, p1, p2 the
        // result is the bend of (the bend of p0 and p1) with p2.
        if (Settings.bentPlate == 0)
        {
            for (int i = 1; i < bc.Count; ++i)
            {
                if (i == 1)
                {
                    contP1 = model.SelectModelObject(new Tekla.Structures.Identifier(bc[0].Identifier.GUID)) as Part;
                }

                contP2 = model.SelectModelObject(new Tekla.Structures.Identifier(bc[i].Identifier.GUID)) as Part;

                contP1 = Operation.CreateBentPlateByParts(contP1, contP2, dist);

            }

            // Only the final bent plate is appended. With fewer than two contour plates the loop
            // does not run, so contP1 stays null and null is appended.
            plates.Add(contP1);
        }
    }
    // Create welds
    private void CreateWeld(Part plate, Part secondObj)
    {
        // Every weld property comes from Settings. Root face, root opening and effective throat
        // use one value for both the above and below sides.
        Weld weld = new Weld();
        weld.MainObject = plate;
        weld.SecondaryObject = secondObj;
        weld.SizeAbove = Settings.sizeAbove;
        weld.SizeBelow = Settings.sizeBelow;
        weld.TypeAbove = (Weld.WeldTypeEnum)Settings.typeAb;
        weld.TypeBelow = (Weld.WeldTypeEnum)Settings.typeBel;
        weld.AngleAbove = Settings.angleAb;
        weld.AngleBelow = Settings.angleBel;
        weld.ContourAbove = (Weld.WeldContourEnum)Settings.contourAb;
        weld.ContourBelow = (Weld.WeldContourEnum)Settings.contourBel;
        weld.FinishAbove = (Weld.WeldFinishEnum)Settings.finishAb;
        weld.FinishBelow = (Weld.WeldFinishEnum)Settings.finishBel;
        weld.LengthAbove = Settings.lengthAb;
        weld.LengthBelow = Settings.lengthBel;
        weld.PitchAbove = Settings.pitchAb;
        weld.PitchBelow = Settings.pitchBel;
        weld.PrefixAboveLine = Settings.prefixAb;
        weld.PrefixBelowLine = Settings.prefixBel;
        // Both flags are looked up in FlagPair, and ShopWeld takes the negation of the looked-up
        // value.
        weld.AroundWeld = FlagPair[Settings.around];
        weld.ShopWeld = !FlagPair[Settings.shop];
        weld.RootFaceAbove = Settings.rootFace;
        weld.RootFaceBelow = Settings.rootFace;
        weld.IntermittentType = (Weld.WeldIntermittentTypeEnum)Settings.stitch;
        weld.RootOpeningAbove = Settings.rootOpen;
        weld.RootOpeningBelow = Settings.rootOpen;
        weld.ReferenceText = Settings.refText;
        weld.EffectiveThroatAbove = Settings.effThroat;
        weld.EffectiveThroatBelow = Settings.effThroat;
        weld.Insert();

    }
    // check whether the bolt group connects the part with the given ID
    private bool IsBoltOnPart(BoltGroup bolt, int ID)
    {
        // The part ID is compared with the main bolted part, then with the second part, then with
        // each non-null entry of OtherPartsToBolt. Any exception raised during that last scan is
        // swallowed, and the result stays false.
        bool A = bolt.PartToBoltTo.Identifier.ID == ID;
        if (A != true)
        {
            A = bolt.PartToBeBolted.Identifier.ID == ID;
            if (A != true)
            {
                try
                {
                    foreach (Tekla.Structures.Model.ModelObject mo in bolt.OtherPartsToBolt)
                    {
                        if (mo != null)
                        {
                            if (mo.Identifier.ID == ID)
                            {
                                A = true;
                                break;
                            }
                        }
                    }
                }
                catch
                {
                }
            }
        }
        return A;
    }
}
