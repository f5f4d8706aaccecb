/*
 * Lets the user pick one part, lays out mesh wires in that part as Tekla rebar groups in two
 * directions (long and cross), and writes density figures back onto the part as user properties.
 * Run asks Security for permission, then RunPermitted sets work planes from the part and the
 * upDirection setting. It then reads earlier tagged rebar groups, builds zones, plans wire sets
 * per direction through FiligranPlatePlanner, drops wires with too few crossings in MaximizeMesh,
 * inserts the groups and finally calls SetProperties. Part solids are read under the current work
 * plane, so every length here is a local X (cross) or Z (long) extent measured by GetLengthOfPart.
 * The shared `plugin` object carries the model, the picked object and every setting through all of
 * these steps.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Tekla.Structures;
using Tekla.Structures.Dialog;
using Tekla.Structures.Dialog.UIControls;
using Tekla.Structures.Model;
using Tekla.Structures.Model.Operations;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Solid;
using Tekla.Structures.Plugins;
using pelnovel;

namespace CydeLia
{
    /// <summary>
    /// Tekla reruns a GEOMETRICALLY_DEPENDENT plugin when its input part's geometry changes, so Run
    /// must rebuild everything from the part alone.
    /// </summary>
    [Plugin("CydeLia")]
    [PluginUserInterface("CydeLia.CydeLiaForm")]
    [InputObjectDependency(InputObjectDependency.GEOMETRICALLY_DEPENDENT)]
    public class CydeLiaPlugin : PluginBase
    {
        /// <summary>
        /// Holds the model, the picked object and all settings; RunPermitted swaps it for the
        /// result of ComputeZones when creationMethod is 1, and later steps read the swapped
        /// object.
        /// </summary>
        private StructuresDataPlugin plugin;
        /// <summary>
        /// Filled by DefineInput; RunPermitted falls back to Run's argument only while this is
        /// still null.
        /// </summary>
        private List<InputDefinition> input;
        /// <summary>
        /// Null until LoadStrings runs, which must happen before any GetText call.
        /// </summary>
        private PrivoRix localization;

        public CydeLiaPlugin(StructuresData data)
        {
            // Wraps the dialog data so the settings and model handle are available through
            // `plugin` from the first call on.
            plugin = new StructuresDataPlugin(this, data);
        }

        /// <summary>
        /// Picks exactly one part. If the pick throws, for example because it was interrupted, the
        /// list stays empty and is still handed to SetInputObjects and returned.
        /// </summary>
        public override List<InputDefinition> DefineInput()
        {
            input = new List<InputDefinition>();
            Picker picker = new Picker();
            try
            {
                LoadStrings();
                // LoadStrings is called first in the try block because the prompt text comes from
                // `localization`.
                ModelObject mo = picker.PickObject(Picker.PickObjectEnum.PICK_ONE_PART, localization.GetText(EmbeddedStrings.LookupString(24832)));
                input.Add(new InputDefinition(mo.Identifier));
            }
            catch
            {
            }

            // Runs after the try block, so the input objects are recorded even when the pick
            // failed and the list is empty.
            plugin.SetInputObjects(input);

            return input;
        }

        /// <summary>
        /// The loop body runs at most once, since both paths end in break. Any exception ends the
        /// work early, and Run returns true in every case.
        /// </summary>
        public override bool Run(List<InputDefinition> input)
        {
            try
            {
                for (;;)
                {
                    // Both Security fields are filled from embedded strings before
                    // ObtainPermission is asked.
                    Security security = Security.GetInstance();
                    security.SecretVersionNumberString = EmbeddedStrings.LookupString(12690);
                    security.SecretProgramNameString = EmbeddedStrings.LookupString(24948);
                    // Without permission nothing is created and no part property is written.
                    if (!security.ObtainPermission())
                        break;
                    // Only this call creates rebars; everything it throws is caught by the handler
                    // below.
                    RunPermitted(input);
                    break;
                }
            }
            catch (Exception exept)
            {
                exept.ToString();
            }
            return true;
        }

        /// <summary>
        /// The work Run does on permission (moved here from Run unchanged, so it can be run behind the licence check).
        /// </summary>
        void RunPermitted(List<InputDefinition> input)
        {
            // Inserts and deletes a helper beam before the input is read.
            InitModel();
            // On a run without a preceding DefineInput in this instance the field is null, so the
            // list passed to Run becomes the input.
            if (this.input == null)
            {
                this.input = input;
                plugin.SetInputObjects(this.input);
            }
            // With invalid input the method returns before any plane is set, so no rebar or
            // property is written.
            if (plugin.isInputValid == false) return;
            SetPlane localWorkPlane = new SetPlane(plugin.model);
            Part _part = plugin.selectedObject as Part;
            Type type = _part.GetType();

            // For a contour plate a plane is built on the plate. Its origin is at the solid's
            // minimum X and half its maximum Y, for example (-50, 1000, 0) for min X -50 and max Y
            // 2000. It keeps the plate's X axis and takes the plate normal as its Y axis.
            if (type == typeof(ContourPlate))
            {
                localWorkPlane.Begin(_part.GetCoordinateSystem());
                Solid solid = _part.GetSolid();
                // The solid is read under the plate's own plane, so these coordinates are local to
                // the plate.
                Point pt = new Point(solid.MinimumPoint.X, solid.MaximumPoint.Y / 2, 0);
                localWorkPlane.AddPoints(new Point[] { pt });
                localWorkPlane.End();

                CoordinateSystem coordSystem = _part.GetCoordinateSystem();
                GeometricPlane gp = new GeometricPlane(coordSystem);
                // CoordinateSystem takes origin, X axis and Y axis, so the plate normal becomes
                // the new plane's Y axis.
                CoordinateSystem newCoordSystem = new CoordinateSystem(pt, coordSystem.AxisX, gp.Normal);
                localWorkPlane.Begin(newCoordSystem);
            }
            else
            {
                localWorkPlane.Begin(_part.GetCoordinateSystem());
            }

            // Turns the plane so the chosen face is on top. Values not listed, such as 2, keep the
            // plane set above.
            switch (plugin.upDirection)
            {
                case 1:
                    // Keeps X and flips Y to -Y, turning the part over about its X axis.
                    CoordinateSystem newCoordSystem0 = new CoordinateSystem(new Point(), new Vector(1, 0, 0), new Vector(0, -1, 0));
                    localWorkPlane.Begin(newCoordSystem0);
                    break;
                case 3:
                    Solid solid3 = _part.GetSolid();
                    // Origin at half the maximum X and at the minimum Z. The new X axis runs along
                    // old Z and the new Y axis along old -X; case 4 uses +X instead.
                    CoordinateSystem newCoordSystem3 = new CoordinateSystem(new Point(solid3.MaximumPoint.X / 2, 0, solid3.MinimumPoint.Z), new Vector(0, 0, 1), new Vector(-1, 0, 0));
                    localWorkPlane.Begin(newCoordSystem3);
                    break;
                case 5:
                    // Keeps X and takes old -Z as the new Y axis; case 6 takes +Z.
                    CoordinateSystem newCoordSystem5 = new CoordinateSystem(new Point(), new Vector(1, 0, 0), new Vector(0, 0, -1));
                    localWorkPlane.Begin(newCoordSystem5);
                    break;
                case 4:
                    Solid solid4 = _part.GetSolid();
                    CoordinateSystem newCoordSystem4 = new CoordinateSystem(new Point(solid4.MaximumPoint.X / 2, 0, solid4.MinimumPoint.Z), new Vector(0, 0, 1), new Vector(1, 0, 0));
                    localWorkPlane.Begin(newCoordSystem4);
                    break;
                case 6:
                    CoordinateSystem newCoordSystem6 = new CoordinateSystem(new Point(), new Vector(1, 0, 0), new Vector(0, 0, 1));
                    localWorkPlane.Begin(newCoordSystem6);
                    break;
                // Picks automatically the orientation whose X extent times Z extent is largest. A
                // uses the current plane, B a plane with old Z as Y, and C the plane from cases
                // 3/4.
                case 0:

                    double tempZ = GetLengthOfPart(_part, false);
                    double tempX = GetLengthOfPart(_part, true);
                    double tempA = tempZ * tempX;
                    // Read before Begin, so newCoordSystem1's origin uses the solid's coordinates
                    // in the current plane.
                    Solid solid = _part.GetSolid();
                    CoordinateSystem newCoordSystem = new CoordinateSystem(new Point(), new Vector(1, 0, 0), new Vector(0, 0, 1));
                    localWorkPlane.Begin(newCoordSystem);
                    tempZ = GetLengthOfPart(_part, false);
                    tempX = GetLengthOfPart(_part, true);
                    double tempB = tempZ * tempX;

                    // This End closes the plane begun just above, so C is measured from the same
                    // starting plane as A.
                    localWorkPlane.End();
                    CoordinateSystem newCoordSystem1 = new CoordinateSystem(new Point(solid.MaximumPoint.X / 2, 0, solid.MinimumPoint.Z), new Vector(0, 0, 1), new Vector(1, 0, 0));
                    localWorkPlane.Begin(newCoordSystem1);
                    tempZ = GetLengthOfPart(_part, false);
                    tempX = GetLengthOfPart(_part, true);
                    double tempC = tempZ * tempX;
                    localWorkPlane.End();

                    // Comparisons are strict, so only a unique largest area changes the plane.
                    // With A = 2e6, B = 1e6 and C = 3e6, C wins and newCoordSystem1 is begun. When
                    // A is largest, or two values tie, the current plane is kept.
                    if (Compare.GT(tempA, tempC) && Compare.GT(tempA, tempB))
                    {
                    }
                    else if (Compare.GT(tempC, tempA) && Compare.GT(tempC, tempB))
                    {
                        localWorkPlane.Begin(newCoordSystem1);
                    }
                    else if (Compare.GT(tempB, tempA) && Compare.GT(tempB, tempC))
                    {
                        localWorkPlane.Begin(newCoordSystem);
                    }
                    break;
            }
            // Earlier groups carrying this plugin's tag are read before any new group is inserted,
            // so bars from this run are not among them.
            List<RebarHookSet> wiresListOut = WiresListReinforcements();

            // With creationMethod 1 the zones are computed first, and every later call uses the
            // returned plugin object.
            if (plugin.creationMethod == 1)
            {
                PluginZoneCalculator rcgeom = new PluginZoneCalculator(plugin);
                plugin = rcgeom.ComputeZones();
            }

            // Cross zones span the local X extent and long zones the local Z extent of the part.
            List<Zone> zonesCross = plugin.ZonesCross(GetLengthOfPart(_part, true));

            List<Zone> zonesLong = plugin.ZonesLong(GetLengthOfPart(_part, false));

            // Built from the cross length and the long-direction widths and areas; the planner
            // below uses it for both directions.
            RebarReductionCalculator gMGeometry = new RebarReductionCalculator(plugin, GetLengthOfPart(_part, true), plugin.widthToUseLong.ToArray(), plugin.areaToUseLong.ToArray());

            FiligranPlatePlanner err = new FiligranPlatePlanner(plugin.model, plugin, GetLengthOfPart(_part, false), gMGeometry, _part);

            // Long is planned before cross, and both calls share one planner, which is
            // reinitialised for each direction inside MakeListUninterListZZ.
            List<List<ProfileOutline>> listUninterListLong = MakeListUninterListZZ(false, err, _part, zonesLong, wiresListOut);

            List<List<ProfileOutline>> listUninterListCross = MakeListUninterListZZ(true, err, _part, zonesCross, wiresListOut);

            // Long wires are checked against the unpruned cross wires. Cross wires are then
            // checked against the already pruned long set, so this order changes the result.
            listUninterListLong = MaximizeMesh(listUninterListLong, listUninterListCross, false);

            listUninterListCross = MaximizeMesh(listUninterListCross, listUninterListLong, true);


            // Every outline list is turned into rebar groups, with isCross choosing the naming
            // settings for outlines that are not closed.
            foreach (List<ProfileOutline> listUninterZZ in listUninterListLong)
            {
                CreateRebars(listUninterZZ, _part, false);
            }
            foreach (List<ProfileOutline> listUninterZZ in listUninterListCross)
            {
                CreateRebars(listUninterZZ, _part, true);
            }

            // Two End calls close the planes begun for the part and for the orientation.
            localWorkPlane.End();
            localWorkPlane.End();
            // Runs after insertion, so densities are written even if some groups failed to insert.
            SetProperties(zonesCross, zonesLong, _part);
        }

        /// <summary>
        /// For each direction stores two maxima over its zones: the largest pattern average
        /// density, and the largest requiredDensity per Length scaled by 1000. For requiredDensity
        /// 500 and Length 1500 that is 333.33, stored as 333. Empty zone lists leave 0, and because
        /// both maxima start at 0, negative values never replace it.
        /// </summary>
        void SetProperties(List<Zone> zonesCross, List<Zone> zonesLong, Part _part)
        {
            double precalculatedDensityCross = 0;
            double precalculatedDensityLong = 0;
            double factDensityCross = 0;
            double factDensityLong = 0;
            foreach (Zone item in zonesLong)
            {
                double temp = item.PatternAverageDensity(item.Pattern);
                if (Compare.GT(temp, factDensityLong))
                    factDensityLong = temp;

                if (Compare.GT((item.requiredDensity / item.Length) * 1000, precalculatedDensityLong))
                    precalculatedDensityLong = (item.requiredDensity / item.Length) * 1000;
            }
            foreach (Zone item in zonesCross)
            {
                double temp = item.PatternAverageDensity(item.Pattern);
                if (Compare.GT(temp, factDensityCross))
                    factDensityCross = temp;

                if (Compare.GT((item.requiredDensity / item.Length) * 1000, precalculatedDensityCross))
                    precalculatedDensityCross = (item.requiredDensity / item.Length) * 1000;
            }
            // Long values go under the first and third keys and cross values under the second and
            // fourth, each rounded to whole numbers.
            _part.SetUserProperty(EmbeddedStrings.LookupString(24902), System.Math.Round(precalculatedDensityLong, 0));
            _part.SetUserProperty(EmbeddedStrings.LookupString(25003), System.Math.Round(precalculatedDensityCross, 0));
            _part.SetUserProperty(EmbeddedStrings.LookupString(24991), System.Math.Round(factDensityLong, 0));
            _part.SetUserProperty(EmbeddedStrings.LookupString(24972), System.Math.Round(factDensityCross, 0));
        }

        /// <summary>
        /// Turns each outline that passes CreateTypeGeometry into one rebar group. Only groups from
        /// closed outlines get the tag that WiresListReinforcements looks for on the next run.
        /// </summary>
        void CreateRebars(List<ProfileOutline> uninterZZ, Part _part, bool isCross)
        {
            foreach (ProfileOutline item in uninterZZ)
            {
                bool b = CreateTypeGeometry(item);

                if (b)
                {
                    RebarGroup rg = new RebarGroup();
                    // The inner polygon is always the first polygon of the group.
                    int index = rg.Polygons.Add(item.InnerPolygon);

                    // A single node gives one bar between that node's start and end points. The
                    // exact-number spacing type with a value of 1 means a count of one bar, not a
                    // distance.
                    if (item.Nodes.Count == 1)
                    {

                        rg.StartPoint = item.Nodes[0].startPoint;
                        rg.EndPoint = item.Nodes[0].endPoint;
                        rg.SpacingType = BaseRebarGroup.RebarGroupSpacingTypeEnum.SPACING_TYPE_EXACT_NUMBER;
                        rg.Spacings.Add(1);
                    }
                    else
                    {
                        // With several nodes the group spans inner to outer polygon. N nodes give
                        // N-1 exact spacings taken from the first N-1 nodes; with spacings 150 and
                        // 200 on the first two of three nodes, the list is [150, 200].
                        rg.Polygons.Add(item.OuterPolygon);
                        rg.SpacingType = BaseRebarGroup.RebarGroupSpacingTypeEnum.SPACING_TYPE_EXACT_SPACINGS;
                        for (int i = 0; i < item.Nodes.Count - 1; i++)
                        {
                            rg.Spacings.Add(item.Nodes[i].uninterSpace.Space);
                        }
                        rg.ExcludeType = BaseRebarGroup.ExcludeTypeEnum.EXCLUDE_TYPE_NONE;
                    }

                    // Bend radius is fixed at 40, and bar size comes from the first node.
                    rg.RadiusValues.Add(40.0);
                    rg.Father = _part;
                    rg.Size = item.Nodes[0].uninterSpace.Size.ToString();
                    // For outlines that are not closed, the first node's line type chooses between
                    // the loose, extension and direction-specific name, class, numbering and grade
                    // settings.
                    if (!item.IsClosed)
                    {
                        if (item.Nodes[0].lineType == RebarWire.SectionKind.line)
                        {
                            rg.Name = plugin.nameLoose;
                            rg.Class = plugin.classLoose;
                            rg.NumberingSeries.StartNumber = plugin.startNoLoose;
                            rg.NumberingSeries.Prefix = plugin.prefixLoose;
                            rg.Grade = plugin.gradeLoose;
                        }
                        else if (item.Nodes[0].lineType == RebarWire.SectionKind.stretch || item.Nodes[0].lineType == RebarWire.SectionKind.wirelineContainerStretch 
                            || item.Nodes[0].lineType == RebarWire.SectionKind.wirelineContainerUninterStretch)
                        {
                            rg.Name = plugin.nameExtend;
                            rg.Class = plugin.classExtend;
                            rg.NumberingSeries.StartNumber = plugin.startNoExtend;
                            rg.NumberingSeries.Prefix = plugin.prefixExtend;
                            rg.Grade = plugin.gradeExtend;
                        }
                        else
                        {
                            rg.Name = isCross ? plugin.nameCross : plugin.nameLong;
                            rg.Class = isCross ? plugin.classCross : plugin.classLong;
                            rg.NumberingSeries.StartNumber = isCross ? plugin.startNoCross : plugin.startNoLong;
                            rg.NumberingSeries.Prefix = isCross ? plugin.prefixCross : plugin.prefixLong;
                            rg.Grade = isCross ? plugin.gradeCross : plugin.gradeLong;
                        }
                        // These groups are inserted without the tag property, so later runs do not
                        // read them back.
                        rg.Insert();
                        continue;
                    }
                    else
                    {
                        // Closed outlines take their name, class, numbering and grade from the
                        // first node's wire mark.
                        rg.Name = item.Nodes[0].wireMark.Finish;
                        rg.Class = item.Nodes[0].wireMark.Quantity;
                        rg.NumberingSeries.StartNumber = item.Nodes[0].wireMark.Diameter;
                        rg.NumberingSeries.Prefix = item.Nodes[0].wireMark.Mark;
                        rg.Grade = item.Nodes[0].wireMark.Grade;
                    }

                    bool insert = rg.Insert();

                    if (insert == false)
                        continue;

                    // Tagged only after a successful insert, so a failed group leaves no property
                    // behind.
                    rg.SetUserProperty(EmbeddedStrings.LookupString(25072), EmbeddedStrings.LookupString(25056));
                }
            }
        }

        /// <summary>
        /// Outlines without nodes are never created. When createExtendedOnly is 0, only outlines
        /// whose first node is a stretch pass; any other value lets every non-empty outline
        /// through.
        /// </summary>
        bool CreateTypeGeometry(ProfileOutline item)
        {
            bool isCreate = false;
            if (item.Nodes.Count > 0)
            {
                if ((plugin.createExtendedOnly == 0 && item.Nodes[0].isStretch) || plugin.createExtendedOnly != 0)
                    isCreate = true;

            }

            return isCreate;
        }

        /// <summary>
        /// Returns the part's local X extent when isCROSS is true, otherwise its Z extent, both
        /// measured under a temporary plane chosen by longDirection. For min X -100 and max X 2900
        /// the result is 3000. The End call at the end undoes the temporary plane.
        /// </summary>
        double GetLengthOfPart(Part _part, bool isCROSS)
        {
            double val = 0;

            SetPlane _currrentWorkPlane = new SetPlane(plugin.model);

            switch (plugin.longDirection)
            {
                case 0:
                    {
                        CoordinateSystem tempCoordSystem2 = new CoordinateSystem(new Point(), new Vector(1, 0, 0), new Vector(0, 1, 0));
                        _currrentWorkPlane.Begin(tempCoordSystem2);
                        break;
                    }
                case 1:
                    {
                        // Takes old -Z as the X axis and keeps Y, so the X extent measured below
                        // is the part's extent along old Z.
                        CoordinateSystem tempCoordSystem3 = new CoordinateSystem(new Point(), new Vector(0, 0, -1), new Vector(0, 1, 0));
                        _currrentWorkPlane.Begin(tempCoordSystem3);
                        break;
                    }
                case 2:
                    {
                        // The axes are differences of transformed points, so the plane's origin
                        // offset cancels and only the current plane's directions are kept.
                        Point p1 = plugin.model.GetWorkPlaneHandler().GetCurrentTransformationPlane().TransformationMatrixToLocal.Transform(new Point());
                        Point p2 = plugin.model.GetWorkPlaneHandler().GetCurrentTransformationPlane().TransformationMatrixToLocal.Transform(new Point(1, 0, 0));
                        Point p3 = plugin.model.GetWorkPlaneHandler().GetCurrentTransformationPlane().TransformationMatrixToLocal.Transform(new Point(0, 0, 1));
                        CoordinateSystem tempCoordSystem2 = new CoordinateSystem(new Point(), new Vector(p2 - p1), new Vector(p3 - p1));
                        _currrentWorkPlane.Begin(tempCoordSystem2);
                        break;
                    }
                case 3:
                    {
                        // Like case 2, but it uses the current plane's Y direction as the new X
                        // axis.
                        Point p3 = plugin.model.GetWorkPlaneHandler().GetCurrentTransformationPlane().TransformationMatrixToLocal.Transform(new Point());
                        Point p4 = plugin.model.GetWorkPlaneHandler().GetCurrentTransformationPlane().TransformationMatrixToLocal.Transform(new Point(0, 1, 0));
                        Point p5 = plugin.model.GetWorkPlaneHandler().GetCurrentTransformationPlane().TransformationMatrixToLocal.Transform(new Point(0, 0, 1));
                        CoordinateSystem tempCoordSystem3 = new CoordinateSystem(new Point(), new Vector(p4 - p3), new Vector(p5 - p3));
                        _currrentWorkPlane.Begin(tempCoordSystem3);
                        break;
                    }
            }

            Solid tempSolid = _part.GetSolid();
            if (isCROSS)
            {
                // Abs keeps the extent non-negative whatever the axis direction.
                val = System.Math.Abs(tempSolid.MaximumPoint.X - tempSolid.MinimumPoint.X);
            }
            else
            {
                val = System.Math.Abs(tempSolid.MaximumPoint.Z - tempSolid.MinimumPoint.Z);
            }
            _currrentWorkPlane.End();
            return val;
        }

        /// <summary>
        /// Builds a fresh localization object on each call; prompts in MakeListUninterListZZ call
        /// it again before GetText.
        /// </summary>
        private void LoadStrings()
        {
            localization = new PrivoRix(EmbeddedStrings.LookupString(14347));
        }

        /// <summary>
        /// Collects one RebarHookSet per bar geometry of each rebar group on the picked part whose
        /// tag property matches. Each set carries the bar's first and last shape points, its size
        /// and spacing, and the group's class, hooks, grade, name and numbering.
        /// </summary>
        private List<RebarHookSet> WiresListReinforcements()
        {
            ModelObjectEnumerator parts = (plugin.selectedObject as Part).GetReinforcements();
            List<RebarHookSet> wiresList = new List<RebarHookSet>();
            while (parts.MoveNext())
            {
                RebarGroup rebarGroup = parts.Current as RebarGroup;
                if (rebarGroup != null)
                {
                    string tempStr = String.Empty;
                    // Select loads the group's current data from the model before its user
                    // property is read.
                    rebarGroup.Select();
                    rebarGroup.GetUserProperty(EmbeddedStrings.LookupString(25072), ref tempStr);
                    if (tempStr == EmbeddedStrings.LookupString(25056))
                    {
                        ArrayList geom = rebarGroup.GetRebarGeometries(false);
                        int ind = 0;
                        foreach (RebarGeometry item in geom)
                        {
                            double wireD = GeometryHelper.ParseLength(rebarGroup.Size);
                            List<RebarWire> unZZ = new List<RebarWire>();

                            Polygon polg = new Polygon();
                            polg.Points = new ArrayList(item.Shape.Points);

                            double space = 0;
                            // A group with three geometries but only two spacings gives the third
                            // bar a spacing of 0.
                            if (rebarGroup.Spacings.Count > ind)
                            {
                                space = (double)rebarGroup.Spacings[ind];
                            }

                            // Only the end points of the shape are kept, so a bent bar becomes a
                            // straight wire between its ends.
                            int count = item.Shape.Points.Count - 1;
                            Point p1 = item.Shape.Points[0] as Point;
                            Point p2 = item.Shape.Points[count] as Point;

                            WireLine _uninterSpace = new WireLine(wireD, space);
                            RebarWire temp = new RebarWire(_uninterSpace, p1, p2);
                            unZZ.Add(temp);

                            RebarHookSet tempZZ = new RebarHookSet(temp, rebarGroup.Class, rebarGroup.StartHook, rebarGroup.EndHook, rebarGroup.Grade, rebarGroup.Name, rebarGroup.NumberingSeries.StartNumber, rebarGroup.NumberingSeries.Prefix);
                            wiresList.Add(tempZZ);
                            ind++;
                        }
                    }
                }
            }
            return wiresList;
        }

        /// <summary>
        /// Drops from the first list every wire that crosses too few wires in the list at the same
        /// index of the other list. Crossings are counted in the XZ plane, with Y set to 0. The
        /// threshold is minWeldPoints for the direction, or minWeldPointsExtend for stretch wires.
        /// With a threshold of 2, a wire crossing three others is kept once the count reaches 2,
        /// and a wire crossing one is removed.
        /// </summary>
        private List<List<ProfileOutline>> MaximizeMesh(List<List<ProfileOutline>> listUninterListLong, List<List<ProfileOutline>> listUninterListCross, bool isCross)
        {
            int temp = isCross ? plugin.minWeldPointsCross : plugin.minWeldPointsLong;

            // An empty first list is returned as it is.
            if (listUninterListLong.Count == 0)
                return listUninterListLong;

            int gridType = isCross ? plugin.gridTypeLong : plugin.gridTypeCross;

            // With no wires to cross, the whole first list is kept only when the threshold is 0 or
            // the grid type is 4; otherwise an empty list is returned.
            if (listUninterListCross.Count == 0)
            {
                if (temp == 0 || gridType == 4)
                    return listUninterListLong;
                else
                    return new List<List<ProfileOutline>>();
            }

            List<RebarWire> errUnint = new List<RebarWire>();
            for (int j = 0; j < listUninterListLong.Count; j++)
            {
                foreach (ProfileOutline item in listUninterListLong[j])
                {
                    foreach (RebarWire item1 in item.Nodes)
                    {
                        int count = 0;
                        // Y is set to 0 on both segments so that wires in different layers can
                        // still meet in plan.
                        Point p1 = new Point(item1.startPoint.X, 0, item1.startPoint.Z);
                        Point p2 = new Point(item1.endPoint.X, 0, item1.endPoint.Z);
                        LineSegment line = new LineSegment(p1, p2);

                        bool isExit = false;
                        foreach (ProfileOutline item2 in listUninterListCross[j])
                        {
                            foreach (RebarWire item3 in item2.Nodes)
                            {
                                Point p3 = new Point(item3.startPoint.X, 0, item3.startPoint.Z);
                                Point p4 = new Point(item3.endPoint.X, 0, item3.endPoint.Z);
                                LineSegment line2 = new LineSegment(p3, p4);

                                List<Point> intersect = new List<Point>();

                                if (pelnovel.Intersect.IntersectLineSegmentToLineSegment3D(line, line2, ref intersect))
                                {
                                    count++;
                                    if (count >= temp
                                        || (item1.isStretch && count >= plugin.minWeldPointsExtend))
                                    {
                                        isExit = true;
                                        break;
                                    }
                                }
                            }

                            // Also stops the outer loop once enough crossings are found, so
                            // counting ends early.
                            if (count >= temp || (item1.isStretch && count >= plugin.minWeldPointsExtend))
                            {
                                isExit = true;
                                break;
                            }
                        }

                        // Wires that never reach the threshold are collected first and removed
                        // afterwards, so the crossing counts are not affected while the lists are
                        // being scanned.
                        if (!isExit)
                        {
                            isExit = false;
                            errUnint.Add(item1);
                        }
                    }
                }
            }

            foreach (List<ProfileOutline> item in listUninterListLong)
            {
                foreach (ProfileOutline item1 in item)
                {
                    foreach (RebarWire item2 in errUnint)
                    {
                        if (item1.Nodes.Count > 0)
                        {
                            if (isCross == false)
                            {
                                // When the failing wire lies at the first node's Z, the inner
                                // polygon is moved to the second node's Z. A wire at the last node
                                // moves the outer polygon to the second-to-last node. Outlines
                                // with one node keep their polygons.
                                if (Compare.EQ(item2.startPoint.Z, item1.Nodes[0].startPoint.Z))
                                {
                                    foreach (Point item3 in item1.InnerPolygon.Points)
                                    {
                                        if (item1.Nodes.Count > 1)
                                        {
                                            item3.Z = item1.Nodes[1].startPoint.Z;
                                        }
                                    }
                                }
                                if (Compare.EQ(item2.startPoint.Z, item1.Nodes[item1.Nodes.Count - 1].startPoint.Z))
                                {
                                    foreach (Point item3 in item1.OuterPolygon.Points)
                                    {
                                        if (item1.Nodes.Count > 1)
                                        {
                                            item3.Z = item1.Nodes[item1.Nodes.Count - 2].startPoint.Z;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // In the cross direction the same edge shift uses X coordinates
                                // instead of Z.
                                if (Compare.EQ(item2.startPoint.X, item1.Nodes[0].startPoint.X))
                                {
                                    foreach (Point item3 in item1.InnerPolygon.Points)
                                    {
                                        if (item1.Nodes.Count > 1)
                                        {
                                            item3.X = item1.Nodes[1].startPoint.X;
                                        }
                                    }
                                }
                                if (Compare.EQ(item2.startPoint.X, item1.Nodes[item1.Nodes.Count - 1].startPoint.X))
                                {
                                    foreach (Point item3 in item1.OuterPolygon.Points)
                                    {
                                        if (item1.Nodes.Count > 1)
                                        {
                                            item3.X = item1.Nodes[item1.Nodes.Count - 2].startPoint.X;
                                        }
                                    }
                                }
                            }
                        }
                        // Removes the failing wire from any outline that holds it; outlines
                        // without it are left unchanged.
                        item1.Nodes.Remove(item2);
                    }
                }

            }
            return listUninterListLong;
        }

        /// <summary>
        /// Plans the outline lists for one direction. It returns an empty list when the mesh
        /// dimension is out of range (after a prompt) or when the grid type is 4. Rebar sets are
        /// built only when the zone layout succeeds, and then the start or end sets may be removed
        /// according to createRebars.
        /// </summary>
        private List<List<ProfileOutline>> MakeListUninterListZZ(bool isCross, FiligranPlatePlanner err, Part _part, List<Zone> zones, List<RebarHookSet> wiresListOut)
        {
            int wireCount = !isCross ? plugin.gridWireCountLong : plugin.gridWireCountCross;
            int gridType = isCross ? plugin.gridTypeCross : plugin.gridTypeLong;

            double sideCoverSt = !isCross ? plugin.sideCoverStCross : plugin.sideCoverStLong;
            double sideCoverEnd = !isCross ? plugin.sideCoverEndCross : plugin.sideCoverEndLong;
            // The mesh dimension is the part extent across the wires minus both side covers. For
            // long wires that is the X extent minus the two cross covers, for example 2500 - (25 +
            // 25) = 2450.
            double tempD = GetLengthOfPart(_part, !isCross) - (sideCoverSt + sideCoverEnd);

            List<List<ProfileOutline>> listUninterListZZ = new List<List<ProfileOutline>>();
            // Each of the four checks shows a localized prompt and returns an empty list, so this
            // direction gets no bars and MaximizeMesh receives an empty list.
            if (Compare.LT(tempD, plugin.minMeshDimensionL) && !isCross)
            {
                string str = EmbeddedStrings.LookupString(25060);
                LoadStrings();
                Operation.DisplayPrompt(localization.GetText(str));
                return listUninterListZZ;
            }
            if (Compare.LT(tempD, plugin.minMeshDimensionC) && isCross)
            {

                string str = EmbeddedStrings.LookupString(24627);
                LoadStrings();
                Operation.DisplayPrompt(localization.GetText(str));
                return listUninterListZZ;

            }
            if (Compare.GT(tempD, plugin.maxMeshDimensionL) && !isCross)
            {
                string str = EmbeddedStrings.LookupString(24587);
                LoadStrings();
                Operation.DisplayPrompt(localization.GetText(str));
                return listUninterListZZ;

            }
            if (Compare.GT(tempD, plugin.maxMeshDimensionC) && isCross)
            {
                string str = EmbeddedStrings.LookupString(24684);
                LoadStrings();
                Operation.DisplayPrompt(localization.GetText(str));
                return listUninterListZZ;

            }

            if (gridType == 4) return listUninterListZZ;

            bool isBravedGirder = false;
            // Only the long direction, and only with a non-zero girder type, updates zone
            // densities before the layout.
            if (!isCross && plugin.bracedGirderType != 0)
            {
                BracedGirderPlanner braved = new BracedGirderPlanner(plugin);
                braved.ComputeZoneDensities(zones, _part);
            }
            // Must run before TryLayoutZones because the planner is shared between directions and
            // holds the previous direction's state.
            err.InitializeProcessors(plugin, _part, isCross);

            isBravedGirder = err.TryLayoutZones(zones, wireCount, isCross, tempD, plugin.minOverStartCross, plugin.minOverEndCross, 
                plugin.minOverStartLong, plugin.minOverEndLong, plugin.diamPriority);

            if (isBravedGirder)
            {
                double stratExtendLength = plugin.extendStLength;
                double endExtendLength = plugin.extendEndLength;
                // Extension type 2 replaces the extension length with the distance to the bend,
                // separately for each end.
                if (plugin.extendTypeStart == 2)
                    stratExtendLength = plugin.disToBendStart;
                if (plugin.extendTypeEnd == 2)
                    endExtendLength = plugin.disToBendEnd;

                listUninterListZZ = err.BuildRebarSets(_part, isCross, GetLengthOfPart(_part, isCross), plugin.extendStartUpCover, plugin.extendStartDwCover,
                    plugin.extendEndUpCover, plugin.extendEndDwCover, stratExtendLength, endExtendLength, plugin.extendStartCover, plugin.extendEndCover, 
                    plugin.startExtendDiam, plugin.endExtendDiam, plugin.startExtendNumber, plugin.endExtendNumber, plugin.intersectBegin, plugin.intersectEnd, 
                    plugin.showGrid == 1, wiresListOut);
            }

            // Value 1 removes the start rebar sets and 2 the end sets; any other value keeps both.
            // List.Remove leaves the list unchanged when that set is not in it.
            switch (plugin.createRebars)
            {
                case 1:
                    listUninterListZZ.Remove(err.StartRebarSets);
                    break;
                case 2:
                    listUninterListZZ.Remove(err.EndRebarSets);
                    break;
                default: break;
            }

            return listUninterListZZ;
        }

        /// <summary>
        /// Inserts a beam with set class and profile along X and deletes it at once, so no object
        /// from it stays in the model when both calls succeed.
        /// </summary>
        void InitModel()
        {
            Beam modelObject = new Beam();
            modelObject.Class = EmbeddedStrings.LookupString(24646);
            modelObject.StartPoint = new Point(0, 0, 0);
            modelObject.EndPoint = new Point(10, 0, 0);
            modelObject.Profile.ProfileString = EmbeddedStrings.LookupString(24767);
            modelObject.Insert();
            modelObject.Delete();
        }
    }
}
