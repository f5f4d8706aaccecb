using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using Tek = Tekla.Structures;
using Tekla.Structures;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Model.Operations;
using Tekla.Structures.Drawing;
using Tekla.Structures.Drawing.UI;
using Tekla.Structures.Dialog;
using Tekla.Structures.Plugins;
using Tekla.Structures.Drawing.Tools;

using pelnovel;


namespace FenroTia
{
    [Plugin("FenroTia")]
    [PluginUserInterface("FenroTia.FenroTiaForm")]
    public class FenroTiaPlugin : DrawingPluginBase
    {
        private OpeningDimensioner2 MainForm1;

        // List with inputs. In drawings we have only one input.
        private List<DrawingPluginBase.InputDefinition> mInputList;

        // Some Tekla Structures paramters.
        private Tekla.Structures.Model.Model mModel;        // Current Tekla Structures model
        private ViewBase mOurView;              // Current drawing view
        private DrawingHandler mDrawingHandler; // To get active drawing etc.

        public FenroTiaPlugin(StructuresData data)
        {
            // Constructor to constructor. Data will be got from Plugin dialog form.
            MainForm1 = new OpeningDimensioner2(this, data);

            // Create model handler.
            mModel = new Tekla.Structures.Model.Model();
        }

        // DefineInput is requered to get right inputs for plugin.
        // This method is called only once after user clicks Apply or OK button from plugin dialog.
        public override List<DrawingPluginBase.InputDefinition> DefineInput()
        {
            // Reset here so that Run can tell whether DefineInput picked an input in this session
            // or whether the saved input has to be used.
            mInputList = null;

            mDrawingHandler = new Tekla.Structures.Drawing.DrawingHandler();
            if (mDrawingHandler.GetConnectionStatus())
            {
                // Get active drawing and current view.
                Tekla.Structures.Drawing.Drawing drawing = mDrawingHandler.GetActiveDrawing();
                PrivoRix localStrings = new PrivoRix("tonttiboxtest.Language.sqlite");
                if (drawing == null)
                {
                    Operation.DisplayPrompt(localStrings.GetText("Please_open_drawing_and_run_plugin_again"));
                }
                else
                {
                    mInputList = new List<DrawingPluginBase.InputDefinition>();

                    // This sheet view is only a fallback. PickObject below overwrites mOurView
                    // with the view that was clicked in.
                    mOurView = drawing.GetSheet().GetView();

                    // Get a reference of the Tekla Structures drawing picker object and the visible things in the drawing
                    Tekla.Structures.Drawing.UI.Picker myPicker = mDrawingHandler.GetPicker();

                    try
                    {
                        // Select object.
                        DrawingObject selectedObject = null;
                        myPicker.PickObject(localStrings.GetText("Pick_part_to_Anchor_dimensions"), out selectedObject, out mOurView);

                        // It is possible that user didn't draw the input object in this view. So we have to check that we have view here.
                        if (mOurView == null)
                        {
                            // This is main view. This is visible in every views.
                            mOurView = selectedObject.GetView();
                        }

                        // Only drawing parts are accepted. Anything else leaves the list empty,
                        // which leads to the prompt below.
                        if (selectedObject is Tekla.Structures.Drawing.Part)
                        {
                            mInputList.Add(InputDefinitionFactory.CreateInputDefinition(mOurView, selectedObject));
                        }
                    }
                    catch
                    {
                    }

                    // If user didn't select right kind of object, show message and leave.
                    if (mInputList.Count == 0)
                    {
                        Operation.DisplayPrompt(localStrings.GetText("Please_select_existing_part_on_a_drawing"));
                    }
                }

                // Set View to Form. Now we can select correct plugin settings from form.
                MainForm1.ProcessInputs(mInputList);
                // Get plugin data values from Form.
                MainForm1.ApplyDefaults();
            }

            // Return input.
            return mInputList;
        }

        // This run method is called when user clicks OK or Apply button.
        public override bool Run(List<DrawingPluginBase.InputDefinition> input)
        {
            try
            {
                // tarkista lisenssi ohjelmalle
                pelnovel.Security tarkx = pelnovel.Security.GetInstance();
                tarkx.SecretVersionNumberString = "1.2";
                tarkx.SecretProgramNameString = "Opening and border dimensioning";
                bool blo;
                blo = tarkx.ObtainPermission();

                // Get input. DefineInput method get us right input definitions for our plugin.
                if (blo == true) // user has given permission
                {
                    DimensionInput(input);
                }
            }
            catch (Exception e1)
            {
                e1.ToString();
            }
            // Run was successful, return true.
            return true;
        }

        // The work Run does when the user has permission: dimensions the picked part in its view.
        private void DimensionInput(List<DrawingPluginBase.InputDefinition> input)
        {
            // When DefineInput was not called in this session, for example when an
            // existing plugin instance is re-run, the input comes from the saved
            // definitions passed in here.
            if (mInputList == null)
            {
                mInputList = input;

                MainForm1.ProcessInputs(input);
            }
            if (MainForm1.IsValid == true)
            {
                if (input.Count > 0)
                {

                    // Get our view from input definitions. You can have multiple
                    // input in some plugins. Now we have only one input in this plugin.
                    Tekla.Structures.Drawing.View ActiveDrawingView =
                    InputDefinitionFactory.GetView(mInputList[0]) as Tekla.Structures.Drawing.View;

                    // Get Tekla Structures Drawing part from inpur.
                    if (InputDefinitionFactory.GetDrawingObject(mInputList[0]) is Tekla.Structures.Drawing.Part)
                    {
                        Tekla.Structures.Drawing.Part myDrawingPart = InputDefinitionFactory.GetDrawingObject(mInputList[0]) as Tekla.Structures.Drawing.Part;

                        Tekla.Structures.Model.Part myModelPart = mModel.SelectModelObject((myDrawingPart as Tekla.Structures.Drawing.ModelObject).ModelIdentifier) as Tekla.Structures.Model.Part;

                        // set work plane and create dimensions
                        CreateDLayers(ActiveDrawingView, myModelPart, myDrawingPart);
                    }
                }
            }
        }

        private void CreateDLayers(Tekla.Structures.Drawing.View ActiveDrawingView, Tekla.Structures.Model.Part myModelPart, Tekla.Structures.Drawing.Part myDrawingPart)
        {
            var orig_CS = ActiveDrawingView.DisplayCoordinateSystem;

            // Save model's current work plane
            var workPlaneHandler = mModel.GetWorkPlaneHandler();
            // The current plane is saved so it can be put back at the end of CreateDLayers. An
            // exception thrown before that point leaves the view plane active.
            var currentWorkPlane = workPlaneHandler.GetCurrentTransformationPlane();

            // Set model's work plane to "Object work plane" - drawing view
            mModel.GetWorkPlaneHandler().SetCurrentTransformationPlane(new TransformationPlane());
            TransformationPlane DrawingViewPlane = new TransformationPlane(orig_CS);
            workPlaneHandler.SetCurrentTransformationPlane(DrawingViewPlane);


            // Nothing is computed unless at least one dimensioning mode is enabled on the form.
            if (MainForm1.OpenDimensionEnabled == true | MainForm1.OutsideDimensionEnabled == true | MainForm1.OpeningSimpleEnabled == true | MainForm1.OutsideSimpleEnabled == true)
            {
                myModelPart.Select();

                // get selected part axis system
                Vector vectorA = (myModelPart.GetCoordinateSystem().AxisX);
                vectorA.Normalize();
                Vector vectorB = (myModelPart.GetCoordinateSystem().AxisY);
                vectorB.Normalize();

                // Keep whichever of the part's X or Y axis lies flatter in the view plane, so the
                // temporary plane is laid along the part rather than across its depth.
                if (pelnovel.Compare.GT(Math.Abs(vectorA.Z), Math.Abs(vectorB.Z)))
                {
                    vectorA = vectorB;
                }
                // For contour plates the axis is taken from the raw solid's bottom edge instead,
                // running from the minimum X to the maximum X at the minimum Z.
                if (myModelPart is Tekla.Structures.Model.ContourPlate)
                {
                    Tekla.Structures.Model.Solid MainSolid1 = myModelPart.GetSolid(Solid.SolidCreationTypeEnum.RAW);
                    // Get lower left and right lower corner.
                    Point ll = new Point(MainSolid1.MinimumPoint.X, 0, MainSolid1.MinimumPoint.Z);
                    Point lr = new Point(MainSolid1.MaximumPoint.X, 0, MainSolid1.MinimumPoint.Z);
                    vectorA = new Vector(lr - ll);
                    vectorA.Normalize();
                }

                // Every point list added to SetPlane between Begin and End is moved into the
                // part's own plane and brought back on End, so any outline built here must be
                // added before End is called.
                SetPlane plane = new SetPlane(mModel);
                plane.AddModelObjects(new Tekla.Structures.Model.ModelObject[] { myModelPart });
                plane.Begin(new Point(0, 0, 0), vectorA, new Vector(0, 0, 1));

                // create hatch outline
                Tekla.Structures.Model.Polygon hatchoutline;
                {
                    // This rectangle spans the solid's X and Z extent at Y = 0; for example, with
                    // the minimum at (0, *, 0) and the maximum at (2000, *, 500), the corners come
                    // out as (0,0,0), (2000,0,0), (2000,0,500) and (0,0,500).
                    Tekla.Structures.Model.Solid MainSolid = myModelPart.GetSolid(Solid.SolidCreationTypeEnum.RAW);
                    // Get lower left and right lower corner.
                    Point ll = new Point(MainSolid.MinimumPoint.X, 0, MainSolid.MinimumPoint.Z);
                    Point lr = new Point(MainSolid.MaximumPoint.X, 0, MainSolid.MinimumPoint.Z);
                    Point ur = new Point(MainSolid.MaximumPoint.X, 0, MainSolid.MaximumPoint.Z);
                    // The upper-left corner is the lower-left corner moved up by the right edge's
                    // height, so the four points always make a parallelogram in the same order.
                    Point ul = ll + (ur - lr);

                    hatchoutline = new Tekla.Structures.Model.Polygon();
                    hatchoutline.Points.Add(ll);
                    hatchoutline.Points.Add(lr);
                    hatchoutline.Points.Add(ur);
                    hatchoutline.Points.Add(ul);
                }
                ArrayList filterClasses = new ArrayList();
                ArrayList filterProfiles = new ArrayList();

                if (MainForm1.OpenDimensionEnabled == true)
                {
                    // The class and name filters are lists separated by spaces. Splitting an empty
                    // string gives one empty entry, and that entry is cleared so that an empty
                    // field means no filter at all.
                    filterClasses = new ArrayList(MainForm1.ClassList.Split(' '));
                    filterProfiles = new ArrayList(MainForm1.NameList.Split(' '));

                    if (filterClasses.Count == 1)
                    {
                        if (filterClasses[0].ToString() == "")
                        {
                            filterClasses = new ArrayList();
                        }
                    }
                    if (filterProfiles.Count == 1 && filterProfiles[0].ToString() == "")
                    {
                        filterProfiles = new ArrayList();
                    }
                    else
                    {
                        for (int i = 0; i < filterProfiles.Count; i++)
                        {
                            // Names are upper-cased here, and operative part names are upper-cased
                            // in FilteredBoolParts as well, so name matching ignores case. Class
                            // matching compares the strings exactly as typed.
                            filterProfiles[i] = ((string) filterProfiles[i]).ToUpper();
                        }
                    }
                }

                // loytyy approcin filterin mukaiset objektit lokaaleina tableina
                var mMainParts = FilteredBoolParts(myModelPart, filterClasses, filterProfiles); //gives list of Main parts
                Tekla.Structures.Model.Polygon OuterProfileOutline;
                List<Tekla.Structures.Model.Polygon> innerPolygons;
                List<List<LineSegment>> cutSegments;
                Tekla.Structures.Model.Polygon InnerProfileOutline = SectionBuilder.CutPartSection(myModelPart, mModel, ref hatchoutline, out OuterProfileOutline, mMainParts, out innerPolygons, out cutSegments);

                plane.AddArrayList(hatchoutline.Points);
                // When the section comes back with no outer outline, the inner outline is used for
                // both so the dimensioners below still get a polygon.
                if (OuterProfileOutline.Points.Count != 0)
                {
                    plane.AddArrayList(OuterProfileOutline.Points);
                }
                else
                {
                    // If splitted then outer and inner outlines are not match
                    OuterProfileOutline = InnerProfileOutline;
                }

                if (InnerProfileOutline != null)
                {
                    plane.AddArrayList(InnerProfileOutline.Points);
                    if (innerPolygons.Count > 0)
                    {
                        for (int i = 0; i < innerPolygons.Count; i++)
                        {
                            plane.AddArrayList(innerPolygons[i].Points);
                        }
                    }
                    if (cutSegments.Count > 0)
                    {
                        for (int i = 0; i < cutSegments.Count; i++)
                        {
                            List<LineSegment> segments = cutSegments[i];
                            for (int j = 0; j < segments.Count; j++)
                            {
                                // The segment endpoints are added to the plane one by one so that
                                // each one goes through the same plane transform as the outlines.
                                plane.AddPoints(new Point[] { segments[j].Point1 });
                                plane.AddPoints(new Point[] { segments[j].Point2 });
                            }
                        }
                    }
                }

                plane.End();

                // Normalization and re-ordering happen only after plane.End, when the points are
                // back in view coordinates.
                if (InnerProfileOutline != null)
                {
                    SectionBuilder.NormalizePolygon(ref InnerProfileOutline, true);
                    SectionBuilder.NormalizePolygon(ref hatchoutline, true);
                    SectionBuilder.NormalizePolygon(ref OuterProfileOutline, true);
                    SectionBuilder.NormalizePolygons(ref innerPolygons, false);
                    SectionBuilder.FlattenSegments(ref cutSegments, false);
                    int ntlp = 0;
                    {
                        // ntlp is passed by ref and reused for each outline, so each
                        // FindClosestPoint call has to set it before the rotation that follows.
                        SectionBuilder.FindClosestPoint(hatchoutline, ref ntlp);
                        SectionBuilder.RotatePolygonStartByY(ref hatchoutline, ntlp);
                        SectionBuilder.FindClosestPoint(InnerProfileOutline, ref ntlp);
                        SectionBuilder.RotatePolygonStartByY(ref InnerProfileOutline, ntlp);
                        SectionBuilder.FindClosestPoint(OuterProfileOutline, ref ntlp);
                        SectionBuilder.RotatePolygonStartByY(ref OuterProfileOutline, ntlp);
                    }
                }

                // The outline dimensioner runs only when a dimension family is enabled and at
                // least one of its longitudinal or transversal options is 1.
                if (MainForm1.OpenDimensionEnabled == true && (MainForm1.OpenLongitudinal == 1 || MainForm1.OpenTransversal == 1) || (MainForm1.OutsideDimensionEnabled == true && (MainForm1.OutsideLongitudinal == 1 || MainForm1.OutsideTransversal == 1)))
                {
                    PolygonDimensioner myclassRLayer = new PolygonDimensioner(MainForm1, ref mModel);
                    myclassRLayer.CreateDimensions(ActiveDrawingView, myDrawingPart, InnerProfileOutline, hatchoutline, OuterProfileOutline, innerPolygons, cutSegments);
                }

                if (MainForm1.OutsideSimpleEnabled == true || MainForm1.OpeningSimpleEnabled == true)
                {
                    OpeningDimensioner myclassBox = new OpeningDimensioner(MainForm1, ref mModel);
                    myclassBox.DrawDimensions(ActiveDrawingView, InnerProfileOutline, hatchoutline, OuterProfileOutline, innerPolygons, cutSegments);
                }
            }

            // Restore model's original work plane
            workPlaneHandler.SetCurrentTransformationPlane(currentWorkPlane);
        }

        /// <summary>
        /// Returns the operative parts of the part's boolean cuts whose class and upper-cased name
        /// pass the filters. An empty filter list lets every cut through.
        /// </summary>
        private List<Tekla.Structures.Model.Part> FilteredBoolParts(Tekla.Structures.Model.Part dpart, ArrayList filterClasses, ArrayList filterProfiles)
        {
            List<Tekla.Structures.Model.Part> boolParts = new List<Tekla.Structures.Model.Part>();

            // check all the boolean parts
            ModelObjectEnumerator objs = dpart.GetBooleans();
            foreach (Tekla.Structures.Model.ModelObject obj in objs)
            {
                if (obj != null)
                {
                    if (obj is BooleanPart)
                    {
                        // The operative part is selected before its Class and Name are read, so
                        // that those properties are filled in from the model.
                        obj.Select();
                        var op = (((obj as BooleanPart)).OperativePart);
                        op.Select();
                        if (filterClasses.Count == 0 || filterClasses.Contains(op.Class))
                        {
                            if (filterProfiles.Count == 0 || filterProfiles.Contains(op.Name.ToUpper()))
                            {
                                boolParts.Add(op);
                            }
                        }
                    }
                }
            }

            return boolParts;
        }
    }
}
