/*
 * Tekla Structures plugin that collects four picked points, checks a licence, sets a work plane
 * from four apex points and builds roof plates on it. DefineInput picks the points and hands them
 * to the PlateSettings object, which holds the model, the apex points and the options that the
 * rest of the code reads. Run shows a wait cursor, asks Security for permission and only then
 * calls RunPermitted. RunPermitted inserts and deletes a temporary beam, sets the plane, runs
 * PlateBuilder and ends the plane. StructuresData carries the dialog values into the settings
 * object through its StructuresField keys.
 */
using System;
using Tekla.Structures.Model;
using Tekla.Structures.Model.Operations;
using Tekla.Structures.Plugins;
using System.Collections.Generic;
using Tekla.Structures.Model.UI;
using System.Windows.Forms;
using Tekla.Structures.Geometry3d;
using pelnovel;
using Point = Tekla.Structures.Geometry3d.Point;

namespace CS_Roof_plates_Net_m024
{

    /// <summary>
    /// The string in PluginUserInterface must name the form class in full, namespace included, for
    /// the dialog to be found.
    /// </summary>
    [Plugin("CS_Roof_plates_Net_m024")]
    [PluginUserInterface("CS_Roof_plates_Net_m024.CSRoofPlatesNetm024Form")]
    [InputObjectDependency(PluginBase.InputObjectDependency.GEOMETRY_DEPENDENT)]
    public class CSRoofPlatesm024Plugin : PluginBase
    {
        #region Fields
        /// <summary>
        /// Built once per plugin instance from this plugin and the dialog data; later calls read
        /// Model, _apexPoints, isApproveZ_Plane and Userpoint from it.
        /// </summary>
        private PlateSettings CSRoofPlatesNetm024Form;
        private List<InputDefinition> _PickedPoints;
        /// <summary>
        /// Its GetText turns each embedded string id into the prompt text shown to the user.
        /// </summary>
        private PrivoRix cS_Localization;
        #endregion

        #region Constructor
        public CSRoofPlatesm024Plugin(StructuresData data)
        {
            CSRoofPlatesNetm024Form = new PlateSettings(this, data);
            cS_Localization = new PrivoRix(EmbeddedStringLoader.GetString(21297));
        }
        #endregion

        #region Overrides
        /// <summary>
        /// Picks four points in order, wrapping each one as an InputDefinition as soon as it is
        /// picked.
        /// </summary>
        public override List<InputDefinition> DefineInput()
        {
            // Assigning the field here is what lets RunPermitted tell that DefineInput already ran
            // on this instance.
            _PickedPoints = new List<InputDefinition>();
            Picker picker = new Picker();

            // If any pick throws, the catch below keeps the points picked so far, so the list can
            // hold 0 to 3 entries and is still loaded and returned.
            try
            {
                //Add the picked input to InputDefinition as each point is picked
                Point PickPoint1 = picker.PickPoint(cS_Localization.GetText(EmbeddedStringLoader.GetString(17235)));
                _PickedPoints.Add(new InputDefinition(PickPoint1));
                Point PickPoint2 = picker.PickPoint(cS_Localization.GetText(EmbeddedStringLoader.GetString(17272)));
                _PickedPoints.Add(new InputDefinition(PickPoint2));
                Point PickPoint3 = picker.PickPoint(cS_Localization.GetText(EmbeddedStringLoader.GetString(17052)));
                _PickedPoints.Add(new InputDefinition(PickPoint3));
                Point PickPoint4 = picker.PickPoint(cS_Localization.GetText(EmbeddedStringLoader.GetString(17057)));
                _PickedPoints.Add(new InputDefinition(PickPoint4));
            }
            catch
            {
                // picking was interrupted or no point picked
            }

            CSRoofPlatesNetm024Form.LoadPropertiesFromAttributes(_PickedPoints);

            return _PickedPoints;
        }

        /// <summary>
        /// Returns false when an exception escapes RunPermitted. If permission is refused,
        /// isRunSuccessful keeps its initial true and nothing is built.
        /// </summary>
        public override bool Run(List<InputDefinition> input)
        {
            Cursor currentBusyCursor = Cursors.WaitCursor;
            bool isRunSuccessful = true;

            try
            {
                // Set inside the try so that the finally block always puts back the default
                // cursor, even after an exception.
                Cursor.Current = currentBusyCursor;

                bool isApprovedSecurity = false;

                Security security = Security.GetInstance();
                // Both strings are set on the instance before ObtainPermission is called.
                security.SecretProgramNameString = EmbeddedStringLoader.GetString(17093);
                security.SecretVersionNumberString = EmbeddedStringLoader.GetString(17136);

                isApprovedSecurity = security.ObtainPermission();

                if (isApprovedSecurity)
                {
                    isRunSuccessful = RunPermitted(input);
                }

            }
            catch (Exception pluginException)
            {
                pluginException.ToString();
                isRunSuccessful = false;
            }
            finally
            {
              
                Cursor.Current = Cursors.Default;
            }

            return isRunSuccessful;
        }

        #endregion

        #region Methods

        /// <summary>
        /// The work Run does once the licence check has passed: the beam check, the plane at apex point 0 and the
        /// build. Returns what Run returns.
        /// </summary>
        public bool RunPermitted(List<InputDefinition> input)
        {
            bool isRunSuccessful = true;

            checkBeam();

            //Set the Input from the Interface
            if (_PickedPoints == null)
            {
                // Only when DefineInput has not filled the field on this instance is the Run input
                // loaded into the settings; otherwise the DefineInput list is kept and the input
                // argument is not used here.
                _PickedPoints = input;
                CSRoofPlatesNetm024Form.LoadPropertiesFromAttributes(_PickedPoints);
            }
            
            // When the settings do not allow the plane, the else branch shows a prompt and returns
            // false without building anything.
            if (CSRoofPlatesNetm024Form.isApproveZ_Plane)
            {
                // This static count is set back to 1 on every run, before PlateBuilder is created.
                ContourCutter.InstanceCount = 1;
                SetPlane setPlaneC = new SetPlane(CSRoofPlatesNetm024Form.Model);

                SetPlane setPlane;

                setPlane = setPlaneC;

                // Reads indices 0 to 3, so _apexPoints needs at least four entries; an index error
                // here reaches Run's catch and gives false.
                setPlane.AddPoints(new Point[] { CSRoofPlatesNetm024Form._apexPoints[0], CSRoofPlatesNetm024Form._apexPoints[1], CSRoofPlatesNetm024Form._apexPoints[2], CSRoofPlatesNetm024Form._apexPoints[3] });

                // Origin is apex point 0. The first direction comes from apex 1 and apex 0, and
                // the global Z axis is passed as the third argument.
                setPlane.BeginZ(CSRoofPlatesNetm024Form._apexPoints[0], Geo.GetVectorLineSegment(CSRoofPlatesNetm024Form._apexPoints[1], CSRoofPlatesNetm024Form._apexPoints[0]), new Vector(0, 0, 1));


                try
                {
                    // Set before PlateBuilder is constructed so that the builder receives the
                    // settings with this point already in place.
                    CSRoofPlatesNetm024Form.Userpoint = new Point(0, 0, 100);

                    PlateBuilder plateBuilder = new PlateBuilder(CSRoofPlatesNetm024Form);

                    isRunSuccessful = plateBuilder.BuildPlates();

                    if (!isRunSuccessful)
                    {
                       
                        // Shows the same prompt text as the else branch below, here because
                        // BuildPlates returned false.
                        string displayPrompt = cS_Localization.GetText(EmbeddedStringLoader.GetString(16910));
                        Operation.DisplayPrompt(displayPrompt);
                    }
                }
                catch (Exception exceptionMacroEnd)
                {
                    // A build exception is turned into a false result here, so control still
                    // reaches setPlane.End.
                    exceptionMacroEnd.ToString();
                    isRunSuccessful = false;
                }

                // Placed after the try/catch so that the plane begun above is ended whether the
                // build succeeded, failed or threw.
                setPlane.End();
                
               
            }
            else
            {
                string displayPrompt = cS_Localization.GetText(EmbeddedStringLoader.GetString(16910));
                Operation.DisplayPrompt(displayPrompt);
                isRunSuccessful = false;
            }


            return isRunSuccessful;
        }


        /// <summary>
        /// Inserts a beam from (0,0,0) to (10,0,0) with class and profile from embedded strings,
        /// then deletes it. Delete runs whatever Insert returns, and an exception from either call
        /// ends up in Run's catch.
        /// </summary>
        private void checkBeam()
        {
            Beam dummyObj = new Beam();
            dummyObj.Class = EmbeddedStringLoader.GetString(16918);
            dummyObj.StartPoint = new Point(0, 0, 0);
            dummyObj.EndPoint = new Point(10, 0, 0);
            dummyObj.Profile.ProfileString = EmbeddedStringLoader.GetString(16943);
            dummyObj.Insert();
            dummyObj.Delete();
        }

        #endregion

    }
    /// <summary>
    /// Each field is filled from the dialog attribute named in its StructuresField key, so a key
    /// must match the dialog attribute name exactly.
    /// </summary>
    public class StructuresData
    {
        [StructuresField("aboveDistance")]
        public double AboveDistance;

        [StructuresField("aboveDistanceAp")]
        public double AboveDistanceAp;

        [StructuresField("angleEdge11")]
        public double AngleEdge11;

        [StructuresField("angleEdge12")]
        public double AngleEdge12;

        /// <summary>
        /// Keys differ in casing, as here next to angleEdge12; each one is matched exactly as
        /// written.
        /// </summary>
        [StructuresField("AngleEdge12Ap")]
        public double AngleEdge12Ap;

        [StructuresField("angleEdge13")]
        public double AngleEdge13;

        [StructuresField("angleEdge14")]
        public double AngleEdge14;

        [StructuresField("AngleEdge14Ap")]
        public double AngleEdge14Ap;

        [StructuresField("angleEdge21")]
        public double AngleEdge21;

        [StructuresField("angleEdge22")]
        public double AngleEdge22;

        [StructuresField("angleEdge23")]
        public double AngleEdge23;

        [StructuresField("angleEdge24")]
        public double AngleEdge24;

        [StructuresField("ApexType")]
        public int ApexType;

        [StructuresField("ApexX")]
        public double ApexX;

        [StructuresField("ApexY")]
        public double ApexY;

        [StructuresField("level1MaxH")]
        public double Level1MaxH;

        [StructuresField("Level1MaxHAp")]
        public double Level1MaxHAp;

        [StructuresField("offsetE1")]
        public double OffsetE1;

        [StructuresField("offsetE2")]
        public double OffsetE2;

        [StructuresField("offsetE3")]
        public double OffsetE3;

        [StructuresField("offsetE4")]
        public double OffsetE4;

        [StructuresField("typeOfAboveDist")]
        public int TypeOfAboveDist;

        [StructuresField("typeOfAboveDistAp")]
        public int TypeOfAboveDistAp;

        [StructuresField("typeOfAngles")]
        public int TypeOfAngles;

        [StructuresField("hangOverA")]
        public double HangOverA;

        [StructuresField("hangOverB")]
        public double HangOverB;

        [StructuresField("hangOverC")]
        public double HangOverC;

        [StructuresField("hangOverD")]
        public double HangOverD;

        [StructuresField("hangOverType")]
        public int HangOverType;

        [StructuresField("hangOverType1a")]
        public int HangOverType1a;

        [StructuresField("hangOverType2b")]
        public int HangOverType2b;

        [StructuresField("hangOverType3c")]
        public int HangOverType3c;

        [StructuresField("hangOverType4d")]
        public int HangOverType4d;

        [StructuresField("fitPlates")]
        public int FitPlates;

        [StructuresField("joinPlates")]
        public int JoinPlates;

        [StructuresField("maximalAngle")]
        public double MaximalAngle;

        [StructuresField("minimalAngle")]
        public double MinimalAngle;

        [StructuresField("plClass")]
        public string PlClass;

        [StructuresField("plComment")]
        public string PlComment;

        [StructuresField("plDepth")]
        public int PlDepth;

        [StructuresField("plDepthValue")]
        public double PlDepthValue;

        [StructuresField("plMaterial")]
        public string PlMaterial;

        [StructuresField("plName")]
        public string PlName;

        [StructuresField("plPrefix1")]
        public string PlPrefix1;

        [StructuresField("plPrefix2")]
        public string PlPrefix2;

        [StructuresField("plProfile")]
        public string PlProfile;

        [StructuresField("plStartNumber1")]
        public int PlStartNumber1;

        [StructuresField("plStartNumber2")]
        public int PlStartNumber2;

        [StructuresField("typeOfCreate")]
        public int TypeOfCreate;

        [StructuresField("udaArea")]
        public string UDAArea;

        [StructuresField("udaAreaWrite")]
        public int UDAAreaWrite;

        /// <summary>
        /// udaName, udaType and udaValue come as five numbered sets, 1 to 5, with the same number
        /// linking a name to its type and value.
        /// </summary>
        [StructuresField("udaName1")]
        public string UDAName1;

        [StructuresField("udaName2")]
        public string UDAName2;

        [StructuresField("udaName3")]
        public string UDAName3;

        [StructuresField("udaName4")]
        public string UDAName4;

        [StructuresField("udaName5")]
        public string UDAName5;

        [StructuresField("udaType1")]
        public int UDAType1;

        [StructuresField("udaType2")]
        public int UDAType2;

        [StructuresField("udaType3")]
        public int UDAType3;

        [StructuresField("udaType4")]
        public int UDAType4;

        [StructuresField("udaType5")]
        public int UDAType5;

        [StructuresField("udaValue1")]
        public string UDAValue1;

        [StructuresField("udaValue2")]
        public string UDAValue2;

        [StructuresField("udaValue3")]
        public string UDAValue3;

        [StructuresField("udaValue4")]
        public string UDAValue4;

        [StructuresField("udaValue5")]
        public string UDAValue5;

    }

}
