/*
 * Defines a Tekla Structures plugin that joins picked parts (a wall, a slab and an optional third
 * part) and builds connection objects between them. DefineInput has the user pick the parts and
 * two points, and hands the list to StructuresDataPlugin. Run asks Security for permission and, if
 * the input is valid, RunPermitted runs. RunPermitted stacks several SetPlane work planes, runs
 * the PartsConnection steps in a fixed order, then deletes the temporary beam and restores the
 * saved transformation plane. State is shared through m_plugin, m_model, m_localization, the input
 * list and the static PartsConnection.slabSideLineBeam.
 */
using System;
using System.Collections.Generic;
using Tekla.Structures.Plugins;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Model;
using Tekla.Structures.Geometry3d;
using pelnovel;


namespace CS_Parts_connection_Net_m071
{
    /// <summary>
    /// The plugin name string and the user interface form's full type name link this class to its
    /// dialog.
    /// </summary>
    [Plugin("CS_Parts_connection_Net_m071")]
    [PluginUserInterface("CS_Parts_connection_Net_m071.CSPartsconnectionNetm071Form")]
    public class CSPartsconnectionNetm071Plugin : PluginBase
    {
        #region Fields
        private StructuresDataPlugin m_plugin;
        private Model m_model;
        /// <summary>
        /// Holds the input list last built or adopted. It stays null until DefineInput or Run sets
        /// it.
        /// </summary>
        private List<InputDefinition> m_testinput;
        /// <summary>
        /// Supplies prompt texts by key through GetText, so it must be set before DefineInput runs.
        /// </summary>
        private PrivoRix m_localization;
        #endregion

        #region Constructor

        public CSPartsconnectionNetm071Plugin(StructuresData _data)
        {
            m_plugin = new StructuresDataPlugin(this, _data);
            m_model = new Model();

            // Runs in the constructor so m_localization is ready before any picking prompt is
            // shown.
            InitializePlugin();
        }
        #endregion

        #region Overrides

        public override List<InputDefinition> DefineInput()
        {
            Picker picker = new Picker();
            m_testinput = new List<InputDefinition>();
            try
            {
                ModelObjectEnumerator beamsOrPlatesEnum = picker.PickObjects(Picker.PickObjectsEnum.PICK_N_OBJECTS, m_localization.GetText("PickSlabAndWall"));

                // Repeats the pick while zero or one object comes back, so at least two objects
                // must be chosen.
                while (beamsOrPlatesEnum.GetSize() <= 1)
                {
                    beamsOrPlatesEnum = picker.PickObjects(Picker.PickObjectsEnum.PICK_N_OBJECTS, m_localization.GetText("PartsAreNotPicked?ContinuePicking") + @"\n" + m_localization.GetText("PickSlabAndWall"));
                }

                while (beamsOrPlatesEnum.MoveNext())
                {
                    Part part = beamsOrPlatesEnum.Current as Part;

                    m_testinput.Add(new InputDefinition(part.Identifier));
                    // Stops after three parts; any further picked objects are ignored.
                    if (m_testinput.Count == 3) break;
                }

                Point point1 = picker.PickPoint(m_localization.GetText("PickThirdPart"));
                Point point2 = picker.PickPoint(m_localization.GetText("PickDirection"));

                // Points are appended after the parts. Two parts give four entries and three parts
                // give five, with the two points always last.
                m_testinput.Add(new InputDefinition(point1));
                m_testinput.Add(new InputDefinition(point2));
            }
            catch { }

            // Runs even when picking threw, passing whatever was collected up to that point.
            m_plugin.SetInputObjects(m_testinput, m_localization);

            return m_testinput;
        }

        private void WATemp()
        {
            Beam tempBeam = new Beam(new Point(0.0, 0.0, 0.0), new Point(0.0, 100.0, 0.0));
            Profile tempBeamProfile = tempBeam.Profile;
            string setprofilestring = @"Jo";
            tempBeamProfile.ProfileString = setprofilestring;
            tempBeam.Class = "234";
            tempBeam.Insert();
            tempBeam.Delete();
        }

        public override bool Run(List<InputDefinition> input)
        {
            if (input != null)
            {
                // Run returns true for any non-empty input, whether or not permission was granted
                // or the input proved valid. It returns false only for null or empty input.
                if (input.Count > 0)
                {
                    try
                    {
                        Security sec = Security.GetInstance();
                        sec.SecretProgramNameString = "CS_Parts_connection_Net_m071";
                        sec.SecretVersionNumberString = "3.0";
                        bool licence = sec.ObtainPermission();

                        // When DefineInput has not run on this instance, the given input is
                        // adopted and parsed here instead.
                        if (m_testinput == null)
                        {
                            m_testinput = input;
                            m_plugin.SetInputObjects(m_testinput, m_localization);
                        }

                        if (licence && m_plugin.isInputValid)
                        {
                            RunPermitted();
                        }
                    }
                    catch (Exception Exc) { Exc.ToString(); }
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The connection work Run does on permission (licence and valid input): helper lines and planes, the anchor
        /// distribution, then details, component parts, items, seams, joints, the fitting and the cuts.
        /// </summary>
        private void RunPermitted()
        {
            // The current transformation plane is saved first so the finally block can restore it
            // whatever happens.
            WorkPlaneHandler workPlaneHandler = null; TransformationPlane currentTransformationPlane = null;
            PartsConnection partsConnection = null;

            try
            {
                m_model = new Model();
                workPlaneHandler = m_model.GetWorkPlaneHandler();
                currentTransformationPlane = workPlaneHandler.GetCurrentTransformationPlane();

                partsConnection = new PartsConnection(ref this.m_plugin, ref this.m_model, this.m_localization);
                CoordinateSystem slabAndWallCoordinateSystem = m_plugin.wall.GetCoordinateSystem();
                Point wallOrigin = slabAndWallCoordinateSystem.Origin;
                try
                {
                    // The out arguments overwrite the wall's coordinate system and origin set just
                    // above. If this call throws, those wall values stay in use.
                    partsConnection.ComputeHelpPoints(m_plugin.wall, m_plugin.slab, out slabAndWallCoordinateSystem, out wallOrigin, m_plugin.thirdPart);
                }
                catch (Exception ex) { ex.ToString(); }

                SetPlane setPlane = new SetPlane(m_model);

                setPlane.AddModelObjects(m_plugin.wall, m_plugin.slab );
                if (m_plugin.thirdPart != null) setPlane.AddModelObjects(m_plugin.thirdPart);
                setPlane.Begin(slabAndWallCoordinateSystem);

                int xScale = 1;

                // The slab side is tested while the plane is in the wall/slab system. xScale
                // becomes -1 when the slab is not in minus Z.
                if (!partsConnection.IsSlabInMinusZ(m_plugin.slab)) xScale = -1;

                // Ending the plane here lets it be begun again below with the X axis possibly
                // reversed.
                setPlane.End();

                setPlane.AddModelObjects(PartsConnection.slabSideLineBeam);
                setPlane.AddPoints(slabAndWallCoordinateSystem.Origin, wallOrigin);
                // With xScale -1, an AxisX of (1,0,0) becomes (-1,0,0), mirroring the plane so
                // later steps see the slab on one fixed side.
                setPlane.Begin(slabAndWallCoordinateSystem.Origin, slabAndWallCoordinateSystem.AxisX * xScale, slabAndWallCoordinateSystem.AxisY);

                Point linePoint;

                partsConnection.MoveCoordSystem(m_plugin.wall, m_plugin.slab, wallOrigin, out linePoint);

                SetPlane setPlane2 = new pelnovel.SetPlane(m_model);

                setPlane2.AddModelObjects(PartsConnection.slabSideLineBeam);
                setPlane2.AddModelObjects(m_plugin.wall, m_plugin.slab);
                // Places a plane at linePoint whose axes run along the current X and Y.
                setPlane2.Begin(new CoordinateSystem(linePoint, new Vector(1000, 0, 0), new Vector(0, 1000, 0)));

                // Swaps the side line's ends so its start has the smaller X in this plane. Modify
                // writes the swap back to the model.
                if (Compare.GT(PartsConnection.slabSideLineBeam.StartPoint.X, PartsConnection.slabSideLineBeam.EndPoint.X))
                {
                    Point tempPoint = new Point(PartsConnection.slabSideLineBeam.StartPoint);
                    PartsConnection.slabSideLineBeam.StartPoint = PartsConnection.slabSideLineBeam.EndPoint;
                    PartsConnection.slabSideLineBeam.EndPoint = tempPoint;
                    PartsConnection.slabSideLineBeam.Modify();
                }

                SetPlane setPlane3 = new SetPlane(m_model);
                CoordinateSystem mainwallcs = m_plugin.wall.GetCoordinateSystem();


                // workplane code
                setPlane3.AddModelObjects(m_plugin.wall);
                setPlane3.Begin(mainwallcs);


                Vector mainwallorgTrans = new Vector(0.0, 0.0, 100.0);
                Solid mainwallsolid = m_plugin.wall.GetSolid();
                Point mainwallmaxpoint = mainwallsolid.MaximumPoint;

                setPlane3.AddPoints(mainwallorgTrans, mainwallmaxpoint);
                // setPlane3 is begun and ended here, so it is not open during the creation steps
                // below.
                setPlane3.End();

                #region side_beam_cuts
                partsConnection.ComputeSlabSideBeamForCuts(m_plugin.slab);

                // The fitting is made only when cutsCB1 is positive and cutsCB2 is zero.
                if (m_plugin.cutsCB1 > 0 && m_plugin.cutsCB2 == 0)
                {
                    partsConnection.CreateFitting(m_plugin.wall, m_plugin.slab, slabAndWallCoordinateSystem);
                }
                #endregion

                // The anchor distribution is computed before the details, parts and items are
                // created.
                partsConnection.ComputeAnchorDistributionInX(m_plugin.wall, m_plugin.slab);
                partsConnection.CreateCCPDetails(m_plugin.wall, m_plugin.slab, m_plugin.thirdPart, slabAndWallCoordinateSystem);
                partsConnection.CreateCCPParts(m_plugin.wall, m_plugin.slab, m_plugin.thirdPart, slabAndWallCoordinateSystem);
                partsConnection.CreateItems(m_plugin.wall, m_plugin.slab, m_plugin.thirdPart, slabAndWallCoordinateSystem);
                partsConnection.CreateCCPSeams(m_plugin.wall, m_plugin.slab, slabAndWallCoordinateSystem);
                partsConnection.CreateCCPJoints(m_plugin.wall, m_plugin.slab);
                partsConnection.CreateSlabCuts(m_plugin.wall, m_plugin.slab, slabAndWallCoordinateSystem);
                partsConnection.CreateExtraCuts(m_plugin.wall, m_plugin.slab, slabAndWallCoordinateSystem);

                // Inserts and then at once deletes a beam, leaving no new part in the model.
                WATemp();

                // The planes are ended in the reverse of the order they were begun, setPlane2
                // inside setPlane.
                setPlane2.End();
                setPlane.End();
            }
            catch (Exception Ex) { Ex.ToString(); }
            finally
            {
                //Do garbage disposal tasks.
                if (partsConnection != null) partsConnection.deleteTempBeam();

                // Restores the saved plane only when both the handler and the plane were obtained
                // before any failure.
                if (workPlaneHandler != null && currentTransformationPlane != null)
                {
                    workPlaneHandler.SetCurrentTransformationPlane(currentTransformationPlane);
                }

            }
        }

        private void InitializePlugin()
        {
            // Takes the localization shared through AppResources.
            m_localization = AppResources.Localization;
        }
        #endregion
    }
}
