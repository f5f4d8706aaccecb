/*
 * Tekla plugin that adds extra beams, assembly profiles or custom parts around a picked stair
 * contour plate. DefineInput accepts the plate only if its father component passes a string check,
 * and Run calls RunPermitted once a permission check grants access. CreatePoint cuts the stair
 * solid with the local XY plane and sets a coordinate system from the lowest and highest ends of
 * that section. It then derives up to six named points plus a row of wall "way points", and places
 * one configured part at each point. The point finders share the profilePoint fields and
 * wayPoints, so they must run in the order CreatePoint calls them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Tekla.Structures;
using Tekla.Structures.Dialog;
using Tekla.Structures.Geometry3d;

using Tekla.Structures.Model;
using Tekla.Structures.Model.Operations;
using Tekla.Structures.Model.UI;

using Tekla.Structures.Plugins;

namespace CS_Stair_extra_profiles_Net_m070
{
    [Plugin("CS_Stair_extra_profiles_Net_m070")]
    [PluginUserInterface("CS_Stair_extra_profiles_Net_m070.CSStairExtraProfilesNetm070Form")]
    [InputObjectDependency(PluginBase.InputObjectDependency.GEOMETRY_DEPENDENT)]
    public class CSStairextraprofilesNetm070Plugin : PluginBase
    {
        #region Fields
        private Point profilePoint1;
        private Point profilePoint2;
        private Point profilePoint3;

        /// <summary>
        /// Converts string-table keys into the prompts shown to the user.
        /// </summary>
        private pelnovel.PrivoRix localization;

        /// <summary>
        /// Holds the dialog values, the per-point detail settings and the stair objects resolved
        /// from the input.
        /// </summary>
        private PluginSettings settings;

        private List<InputDefinition> inputDefinitions;

        /// <summary>
        /// Wall-side points filled by FirstProfilePoint. Their last entry is the anchor that
        /// SecondProfilePoint and ThirdProfilePoint measure from.
        /// </summary>
        private List<Point> wayPoints;

        private Point profilePoint4;
        private Point profilePoint5;
        private Point profilePoint6;
        #endregion

        #region Constructor
        public CSStairextraprofilesNetm070Plugin(StructuresData data)
        {
            settings = new PluginSettings(this, data);
            localization = new pelnovel.PrivoRix(StringTable.GetString(25559));

            profilePoint4 = null;
            profilePoint5 = null;
            profilePoint6 = null;
            profilePoint1 = null;
            profilePoint2 = null;
            profilePoint3 = null;
            wayPoints = new List<Point>();
        }
        #endregion

        #region Overrides

        /// <summary>
        /// Define input objects for the plugin.
        /// </summary>
        /// <returns>List of input definitions.</returns>
        public override List<InputDefinition> DefineInput()
        {
            inputDefinitions = new List<InputDefinition>();

            Picker selectObject = new Picker();
            try
            {
                string prompt = localization.GetText(StringTable.GetString(29877));

                // The result is null when the picked object is not a Part, and it is rejected
                // below.
                Part detail = selectObject.PickObject(Picker.PickObjectEnum.PICK_ONE_OBJECT, prompt) as Part;

                bool accepted = false;
                if (detail != null && detail is ContourPlate)
                {
                    // The check is on the text form of the father component's number, which must
                    // contain the table string.
                    int beamPos = detail.GetFatherComponent().Number;

                    if (beamPos.ToString().Contains(StringTable.GetString(29828)))
                    {
                        inputDefinitions.Add(new InputDefinition(detail.Identifier));
                        accepted = true;
                    }
                }

                // A rejected pick shows a prompt and returns an empty list without updating
                // settings.
                if (!accepted)
                {
                    prompt = localization.GetText(StringTable.GetString(29825));
                    Operation.DisplayPrompt(prompt);
                    return new List<InputDefinition>();
                }
            }
            catch { }

            settings.UpdateInputDef(inputDefinitions);
            return inputDefinitions;
        }

        /// <summary>
        /// Always reports success to Tekla. A refused permission or any exception just means no
        /// parts are created.
        /// </summary>
        public override bool Run(List<InputDefinition> input)
        {
            try
            {
                pelnovel.Security sec = pelnovel.Security.GetInstance();
                sec.SecretProgramNameString = StringTable.GetString(31561);
                sec.SecretVersionNumberString = StringTable.GetString(31519);
                bool permission = sec.ObtainPermission();

                if (permission)
                    RunPermitted(input);
            }
            catch (Exception e)
            {
                e.ToString();
            }

            return true;
        }

        /// <summary>
        /// The work done once the permission check has passed.
        /// </summary>
        public void RunPermitted(List<InputDefinition> input)
        {
            Beam trialBeam = new Beam();
            trialBeam.Class = StringTable.GetString(31517);
            trialBeam.StartPoint = new Point(0, 0, 0);
            trialBeam.EndPoint = new Point(10, 0, 0);
            trialBeam.Profile.ProfileString = StringTable.GetString(31510);

            trialBeam.Insert();
            trialBeam.Delete();

            // When DefineInput did not run on this instance, as on a model update, the input
            // passed in by Tekla becomes the input definition.
            if (inputDefinitions == null)
            {
                inputDefinitions = input;
                settings.UpdateInputDef(inputDefinitions);
            }

            if (settings.InputObjectsValid)
                CreatePoint();
            else
            {
                string promt = localization.GetText(StringTable.GetString(29825));
                Operation.DisplayPrompt(promt);
            }
        }
        #endregion

        #region HelpMethods
        /// <summary>
        /// Places one part of the detail's kind at a point. The axis runs along local Z, centred on
        /// the point, with a total length of settings.Width. For each listed part whose XY bounding
        /// rectangle contains the start point, the axis is lengthened by that part's Z height. It
        /// grows downward when the part lies wholly below Z 0 and upward otherwise. Example: Width
        /// 200 at Z 0 gives start 100 and end -100; a part spanning Z -300 to -20 moves the end to
        /// -380.
        /// </summary>
        private void CreateBeamOrProfile(Point point, PluginSettings.ComponentSettings detail, List<Part> parts)
        {
            if (detail.type == PluginSettings.ComponentSettings.PlacementKind.NONE)
                return;

            // A missing point means that profile point was not found, so nothing is placed.
            bool addBeam = point != null;
            if (!addBeam)
                return;

            Point sp = new Point(point.X, point.Y, point.Z + settings.Width / 2);
            Point ep = new Point(point.X, point.Y, point.Z - settings.Width / 2);

            foreach (Part p in parts)
            {
                Solid solid = p.GetSolid();
                List<Point> polygon = new List<Point>();
                polygon.Add(new Point(solid.MinimumPoint.X, solid.MinimumPoint.Y, 0));
                polygon.Add(new Point(solid.MaximumPoint.X, solid.MinimumPoint.Y, 0));
                polygon.Add(new Point(solid.MaximumPoint.X, solid.MaximumPoint.Y, 0));
                polygon.Add(new Point(solid.MinimumPoint.X, solid.MaximumPoint.Y, 0));

                if (!pelnovel.Geo.IsPointInsidePolygon2D(polygon, sp, true))
                    continue;

                if (pelnovel.Compare.LT(solid.MaximumPoint.Z, 0))
                    ep.Z -= Math.Abs(solid.MaximumPoint.Z - solid.MinimumPoint.Z);
                else
                    sp.Z += Math.Abs(solid.MaximumPoint.Z - solid.MinimumPoint.Z);
            }

            if (detail.type == PluginSettings.ComponentSettings.PlacementKind.BEAM || detail.type == PluginSettings.ComponentSettings.PlacementKind.PROFILE)
            {
                Beam beam = new Beam();
                beam.AssemblyNumber.Prefix = detail.assemblyPrefix;
                beam.AssemblyNumber.StartNumber = detail.assemblyNumber;
                beam.Class = detail.classs.ToString();
                beam.EndPoint = ep;
                beam.Material.MaterialString = detail.material;
                beam.Name = detail.name;
                beam.PartNumber.Prefix = detail.numberPrefix;
                beam.PartNumber.StartNumber = detail.number;
                beam.Profile.ProfileString = detail.profile;
                beam.StartPoint = sp;
                beam.Position.Depth = Position.DepthEnum.MIDDLE;
                beam.Position.Plane = Position.PlaneEnum.MIDDLE;
                beam.Insert();
                // PROFILE adds the new beam's whole assembly to the stair assembly, while BEAM
                // adds just the beam.
                if (detail.type == PluginSettings.ComponentSettings.PlacementKind.PROFILE)
                    settings.StairAssembly.Add(beam.GetAssembly());
                else
                    settings.StairAssembly.Add(beam);
                settings.StairAssembly.Modify();
                return;
            }

            // Every other non-NONE kind becomes a custom part. Any failure while building or
            // inserting it is swallowed, so that one point gets no part.
            try
            {
                CustomPart customPart = new CustomPart(sp, ep);
                int customPartNumber = 0;
                // A positive numeric componentNumber selects the component by number. Any other
                // text, such as a name, selects it by name.
                int.TryParse(detail.componentNumber, out customPartNumber);
                if (customPartNumber > 0)
                    customPart.Number = customPartNumber;
                else
                    customPart.Name = detail.componentNumber;

                // A rotation outside the three listed kinds leaves the default offset.
                if (detail.rotation == PluginSettings.ComponentSettings.RotationKind.INSIDE)
                    customPart.Position.RotationOffset = 90;
                else if (detail.rotation == PluginSettings.ComponentSettings.RotationKind.RIGHT)
                    customPart.Position.RotationOffset = 180;
                else if (detail.rotation == PluginSettings.ComponentSettings.RotationKind.OUTSIDE)
                    customPart.Position.RotationOffset = 270;

                customPart.LoadAttributesFromFile(detail.attributesFile);
                customPart.Insert();
                settings.StairAssembly.Add(customPart);
                settings.StairAssembly.Modify();
            }
            catch { }
        }
        /// <summary>
        /// Places the spacing detail at every way point. The empty part list means these axes are
        /// never lengthened.
        /// </summary>
        private void CreateSpacingPart(List<Point> points, PluginSettings.ComponentSettings detail)
        {
            if (detail.type != PluginSettings.ComponentSettings.PlacementKind.NONE)
                foreach (Point p in points)
                    CreateBeamOrProfile(p, detail, new List<Part>());
        }
        /// <summary>
        /// Puts the work plane on the stair's coordinate system and gets the stair's section
        /// polygon. It then builds a local system whose origin is the lower end of the section. The
        /// profile points are found in a fixed order, and one part is placed at each point found.
        /// Nothing is created when the section is empty.
        /// </summary>
        private void CreatePoint()
        {
            pelnovel.SetPlane sp = new pelnovel.SetPlane(settings.WorkPlane);
            CoordinateSystem oldCS = settings.Stair.GetCoordinateSystem();
            sp.Begin(oldCS);

            List<Point> z = GetProfilePoints();
            int count = z.Count;
            if (count > 0)
            {
                sp.AddList(z);
                sp.Begin();
                GeometricPlane geomPlane = new GeometricPlane(new Point(), new Vector(0, 0, 1));
                List<PlanePoint> sortedPoints = new List<PlanePoint>();
                foreach (Point p in z)
                    sortedPoints.Add(new PlanePoint(p, geomPlane));
                // After sorting, only the first and last entries are kept, and the lower one in Z
                // is moved to index 0.
                sortedPoints.Sort();
                sortedPoints.RemoveRange(1, sortedPoints.Count - 2);
                if (pelnovel.Compare.GT(sortedPoints[0].point.Z, sortedPoints[1].point.Z))
                    sortedPoints.Reverse();
                Vector v = pelnovel.Geo.GetVectorLineSegment((Point)sortedPoints[1], (Point)sortedPoints[0]);
                sp.Begin((Point)sortedPoints[0], v, new Vector(0, 0, 1));
                // The winding is normalised so that the index-based searches below always walk the
                // outline in the same direction.
                if (pelnovel.PolygonOperation.GetPolygonOrientation(z))
                    z.Reverse();
                // Rotates the polygon so its start vertex is picked by WayPoints. The point 3 and
                // point 6 fields then take the first two vertices.
                WayPoints(z);
                profilePoint3 = z[0];
                profilePoint6 = z[1];
                profilePoint4 = HighestPoint(z);
                // The order matters. Point 4 feeds FirstProfilePoint, whose last way point anchors
                // points 1 and 2. ThirdProfilePoint reads points 1 and 3, and FifthProfilePoint
                // reads point 4.
                FirstProfilePoint();
                SecondProfilePoint(z);
                FifthProfilePoint(z);
                ThirdProfilePoint(z);
                sp.RemoveAllPoints();
                if (profilePoint1 != null)
                    sp.AddPoints(new Point[] { profilePoint1 });
                if (profilePoint2 != null)
                    sp.AddPoints(new Point[] { profilePoint2 });
                if (profilePoint5 != null)
                    sp.AddPoints(new Point[] { profilePoint5 });
                sp.AddPoints(new Point[] { profilePoint3, profilePoint4, profilePoint6 });
                sp.AddList(wayPoints);
                // Collects the other beams and plates of the stair's assembly that share the
                // stair's father component. Only these can lengthen a detail axis.
                ArrayList secondaryParts = settings.StairAssembly.GetSecondaries();
                List<Part> partsList = new List<Part>();
                BaseComponent stairFather = settings.Stair.GetFatherComponent();
                foreach (object secondaryPart in secondaryParts)
                {
                    if (secondaryPart is ContourPlate || secondaryPart is Beam)
                    {
                        Part secondaryPartt = secondaryPart as Part;
                        if (secondaryPartt.Identifier.GUID.ToString() != settings.Stair.Identifier.GUID.ToString())
                            if (secondaryPartt.GetFatherComponent() != null && stairFather.Identifier.GUID.ToString() == secondaryPartt.GetFatherComponent().Identifier.GUID.ToString())
                                partsList.Add(secondaryPartt);
                    }
                }

                CreateSpacingPart(wayPoints, settings.Spacing);
                CreateBeamOrProfile(profilePoint1, settings.Detail1, partsList);
                CreateBeamOrProfile(profilePoint2, settings.Detail2, partsList);
                CreateBeamOrProfile(profilePoint3, settings.Detail3, partsList);
                CreateBeamOrProfile(profilePoint4, settings.Detail4, partsList);
                CreateBeamOrProfile(profilePoint5, settings.Detail5, partsList);
                CreateBeamOrProfile(profilePoint6, settings.Detail6, partsList);
                sp.End();
                sp.End();
            }
            sp.End();
        }
        /// <summary>
        /// Builds the wall points from point 4. The first is shifted -WallWidth in X, and each of
        /// the next VerticalPoints-1 steps down by DimensionL (first) or DimensionH (later) and
        /// left by DimensionK. Example: point 4 (500,3000), WallWidth 100, VerticalPoints 3, L 200,
        /// H 300, K 50 gives (400,3000), (350,2800), (300,2500).
        /// </summary>
        private void FirstProfilePoint()
        {
            Point wall = new Point(profilePoint4);
            wall.X -= settings.WallWidth;
            wayPoints.Add(wall);
            // A fresh copy is made after each Add so the next step does not move the point already
            // stored.
            wall = new Point(wall);
            int i = 0;
            while (i < settings.VerticalPoints - 1)
            {
                if (i == 0)
                    wall.Y -= settings.DimensionL;
                else
                    wall.Y -= settings.DimensionH;
                wall.X -= settings.DimensionK;
                wayPoints.Add(wall);
                wall = new Point(wall);
                i++;
            }
        }

        /// <summary>
        /// Finds the vertex nearest in 2D to the last way point. LE lets a later vertex win a tie.
        /// From the vertex after it up to the polygon end, it then takes the one with the smallest
        /// X, with the earliest winning a tie. If the nearest vertex is the last one, the index
        /// wraps to 0 and nothing is searched.
        /// </summary>
        private void SecondProfilePoint(List<Point> polygon)
        {
            double c = double.MaxValue;
            Point p = null;
            foreach (Point q in polygon)
            {
                double d = pelnovel.Geo.GetDistanceBeetveenTwoPoints2D(q, wayPoints[wayPoints.Count - 1]);
                if (pelnovel.Compare.LE(d, c))
                {
                    c = d;
                    p = q;
                }
            }
            if (p != null)
            {
                int num = polygon.IndexOf(p);
                num = (num + 1) % polygon.Count;
                if (num != 0)
                {
                    List<Point> ss = polygon.GetRange(num, polygon.Count - num);
                    double t = double.MaxValue;
                    foreach (Point q in ss)
                    {
                        bool r = pelnovel.Compare.LT(q.X, t);
                        if (r)
                        {
                            profilePoint1 = q;
                            t = q.X;
                        }
                    }
                }
            }
            // A candidate that is not left of the last way point is dropped.
            if (profilePoint1 != null)
            {
                bool r = pelnovel.Compare.GE(profilePoint1.X, wayPoints[wayPoints.Count - 1].X);
                if (r)
                    profilePoint1 = null;
            }
        }
        /// <summary>
        /// Scans backward from the polygon end to just after the start vertex and keeps the point
        /// with the largest Y as point 2. The start vertex is point 1, or the vertex nearest the
        /// last way point when point 1 is missing. A start not found by IndexOf, or one that is
        /// last, makes the index 0 and ends the method.
        /// </summary>
        private void ThirdProfilePoint(List<Point> polygon)
        {
            Point start = profilePoint1;
            if (profilePoint1 == null)
            {
                double dist = double.MaxValue;
                foreach (Point p in polygon)
                {
                    double d = pelnovel.Geo.GetDistanceBeetveenTwoPoints2D(p, wayPoints[wayPoints.Count - 1]);
                    if (pelnovel.Compare.LE(d, dist))
                    {
                        dist = d;
                        start = p;
                    }
                }
            }

            int num = polygon.IndexOf(start);
            num = (num + 1) % polygon.Count;
            if (num == 0)
                return;

            List<Point> ss = polygon.GetRange(num, polygon.Count - num);
            ss.Reverse();
            double cond = double.MinValue;
            foreach (Point q in ss)
            {
                bool r = pelnovel.Compare.GT(q.Y, cond);
                if (r)
                {
                    profilePoint2 = q;
                    cond = profilePoint2.Y;
                }
            }
            // Point 2 is dropped when it shares point 1's X and point 3's Y.
            if (profilePoint2 != null)
            {
                if (profilePoint1 != null)
                {
                    bool r = pelnovel.Compare.EQ(profilePoint2.X, profilePoint1.X);
                    if (r)
                    {
                        r = pelnovel.Compare.EQ(profilePoint2.Y, profilePoint3.Y);
                        if (r)
                            profilePoint2 = null;
                    }
                }
            }
        }
        /// <summary>
        /// The outer loop runs only once. It finds the first edge whose next vertex lies more than
        /// 1 unit up in both X and Y. That edge's start index, or 0 when no edge qualifies, is
        /// passed to ListRotator.Rotate.
        /// </summary>
        private void WayPoints(List<Point> p)
        {
            int num = 0;
            while (num < p.Count)
            {
                int num2 = 0;
                while (num2 < p.Count)
                {
                    int num3 = (num2 + 1) % p.Count;
                    int num4 = 1;
                    double dx = p[num3].X - p[num2].X;
                    double dy = p[num3].Y - p[num2].Y;
                    bool cond = pelnovel.Compare.GT(dy, num4);
                    if (cond)
                    {
                        cond = pelnovel.Compare.GT(dx, num4);
                        if (cond)
                        {
                            num = num2;
                            break;
                        }
                    }
                    num2++;
                }
                break;
            }
            ListRotator.Rotate<Point>(p, num);
        }
        /// <summary>
        /// Returns the first point from a run that beats the best so far by more than 1 in Y.
        /// Example: Y values 100, 100.8 and 102 give 100, then skip 100.8, then give 102. With only
        /// 100 and 100.8, the point at 100 is kept. An empty list gives null.
        /// </summary>
        private Point HighestPoint(List<Point> polygon)
        {
            Point p = null;
            double d = double.MinValue;
            foreach (Point q in polygon)
            {
                if (pelnovel.Compare.GT(q.Y, d + 1))
                {
                    d = q.Y;
                    p = q;
                }
            }
            return p;
        }
        /// <summary>
        /// Searches from index 2 up to point 4 and keeps the last point whose X differs from point
        /// 4's. If point 4 sits before index 2, nothing is searched.
        /// </summary>
        private void FifthProfilePoint(List<Point> polygon)
        {
            int index = polygon.IndexOf(profilePoint4);
            if (index < 2)
                return;
            // Index 5 for point 4 scans indices 2, 3 and 4, so point 4 itself is excluded.
            List<Point> range = polygon.GetRange(2, index - 2);
            foreach (Point q in range)
            {
                if (pelnovel.Compare.NE(q.X, profilePoint4.X))
                    profilePoint5 = q;
            }
        }

        /// <summary>
        /// Intersects the stair solid with the plane through the local origin, X and Y axes, which
        /// is the local Z = 0 plane. Only the first returned outline is used, and an empty list
        /// means no intersection.
        /// </summary>
        private List<Point> GetProfilePoints()
        {
            List<Point> pp = new List<Point>();
            pelnovel.Intersect.PlaneSolidIntersect intersect = new pelnovel.Intersect.PlaneSolidIntersect(settings.WorkPlane);
            List<List<Point>> lstPlaneIntersect = intersect.PlaneIntersectList(settings.Stair, new Point(0, 0, 0), new Point(1000, 0, 0), new Point(0, 1000, 0), Solid.SolidCreationTypeEnum.NORMAL);
            if (lstPlaneIntersect.Count > 0)
                pp.AddRange(lstPlaneIntersect[0]);
            return pp;
        }
        #endregion
    }
}
