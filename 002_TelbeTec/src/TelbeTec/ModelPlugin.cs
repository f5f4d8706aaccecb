/*
 * Tekla Structures plugin that, after a permission check, takes one picked part as a wall and lays
 * brick beams over its faces. Run obtains permission and hands off to RunPermitted. RunPermitted
 * reads the settings, changes the work plane, and scans the wall into polygon point lists. For
 * surface kinds other than 3 and 4 it splits the wall at baseHeight into an upper and a lower
 * band. For each band it builds surface treatments, cut plates, row segments and then bricks.
 * Kinds 3 and 4 go to BrickWallBuilder2 instead. The fields hold the state that these steps fill
 * in one run and read in later steps.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using pelnovel;
using Tekla.Structures;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Model;
using Tekla.Structures.Model.Operations;
using Tekla.Structures.Plugins;
using Point = Tekla.Structures.Geometry3d.Point;
using Polygon = Tekla.Structures.Model.Polygon;

namespace TelbeTec
{
    [Plugin("TelbeTec")]
    [PluginUserInterface("TelbeTec.BricksOnWallForm")]
    [InputObjectDependency(PluginBase.InputObjectDependency.GEOMETRY_DEPENDENT)]
    public partial class ModelPlugin : PluginBase
    {
        /// <summary>
        /// Settings handed to the constructor. They are read by almost every step, and
        /// TrimBrickClassNames rewrites the class names in place.
        /// </summary>
        private StructuresData structuresData;
        /// <summary>
        /// Handle to the open model, created in the constructor and used to turn the picked
        /// identifier back into a part.
        /// </summary>
        private Tekla.Structures.Model.Model model;

        private bool addExtraParts;
        /// <summary>
        /// Chooses the brick position plane in CreateBricksAlongSurfaces: 0 gives RIGHT, any other
        /// value gives LEFT.
        /// </summary>
        private int wallSide;

        /// <summary>
        /// Set in RunPermitted to the wall's minimum height plus TypeDistance. It is the height
        /// where the lower band ends and the upper band begins.
        /// </summary>
        internal double baseHeight;
        /// <summary>
        /// Copied from CornerTypeBrick in each run that reaches the band split.
        /// </summary>
        private int ModeFlag;
        private bool HasDuplicatePoints;

        public int UpperOutsideBricksCount;
        public int UpperInsideBricksCount;
        public int BottomOutsideBricksCount;
        public int BottomInsideBricksCount;

        /// <summary>
        /// Receives the scanned polygons after SortPolygonsByArea. The code treats the entry at
        /// index 0 as the wall outline.
        /// </summary>
        private ArrayList polygonPointLists;
        private ArrayList outlinePoints;
        internal VariablePoint wallLimits;
        /// <summary>
        /// Sign applied to DepthOffset when a brick's start point is shifted along Y in
        /// CreateBricksAlongSurfaces.
        /// </summary>
        private int brickDirection;
        /// <summary>
        /// Built anew in each RunPermitted call. WallExamination is called on it before the plates
        /// are made, and CreateSoldier is called near the end of the run.
        /// </summary>
        private SoldierCreator contourAdjuster;
        private int FaceIndex;
        private Point referencePoint;
        private Point endPoint;

        /// <summary>
        /// The six brick lists are passed to AddBricksToAssembly in declaration order when
        /// AddBrickCombo is 1.
        /// </summary>
        public List<Beam> BrickListType1 = new List<Beam>();
        public List<Beam> BrickListType2 = new List<Beam>();
        public List<Beam> SecondBrickListType1 = new List<Beam>();
        public List<Beam> SecondBrickListType2 = new List<Beam>();
        public List<Beam> BackBrickListType1 = new List<Beam>();
        public List<Beam> BackBrickListType2 = new List<Beam>();

        internal List<Beam> Bricks = new List<Beam>();
        internal List<bool> BrickListType1Flags = new List<bool>();
        internal List<bool> BrickListType2Flags = new List<bool>();

        internal ArrayList FirstSurfaceTreatments = new ArrayList();
        internal ArrayList SecondSurfaceTreatments = new ArrayList();

        private ArrayList contourPointLists = new ArrayList();
        private ArrayList createdPlates = new ArrayList();

        private List<Beam> Bricks2 = new List<Beam>();

        /// <summary>
        /// Every beam stored under any key gets CreateHoleOpenings near the end of the brick
        /// sequence.
        /// </summary>
        internal Dictionary<Point, List<Beam>> beamsByPoint =
            new Dictionary<Point, List<Beam>>();

        private List<Point> RemovedPoints = new List<Point>();

        private List<double> XPositiveOffsets = new List<double>();

        private List<double> XNegativeOffsets = new List<double>();

        private List<double> ZPositiveOffsets = new List<double>();

        private List<double> ZNegativeOffsets = new List<double>();

        /// <summary>
        /// Filled by BuildCollisionPolygons from FirstSurfaceTreatments. BottomSurfacesWithHolesXY
        /// below is filled from SecondSurfaceTreatments.
        /// </summary>
        public List<List<Polygon>> UpperSurfacesWithHolesXY = new List<List<Polygon>>();

        public List<List<Polygon>> BottomSurfacesWithHolesXY = new List<List<Polygon>>();

        /// <summary>
        /// Row segments for the upper band, written by CreateRowSegments. BottomBricksLinesXY
        /// receives the lower band's segments in the same way.
        /// </summary>
        public List<List<LineSegment>> UpperBricksLinesXY =
            new List<List<LineSegment>>();

        public List<List<LineSegment>> BottomBricksLinesXY =
            new List<List<LineSegment>>();

        /// <summary>
        /// Targets of OffsetSegments. They are built from UpperBricksLinesXY and
        /// BottomBricksLinesXY, each with its own band's brick and mortar heights.
        /// </summary>
        private List<List<LineSegment>> upperLineSets = new List<List<LineSegment>>();
        private List<List<LineSegment>> bottomLineSets = new List<List<LineSegment>>();

        private ArrayList allSurfaces = new ArrayList();
        private List<Polygon> holePolygons = new List<Polygon>();

        // The culture's name is a hidden string; a name that is no culture (here, its number) gives the invariant
        // culture instead of failing the plugin's construction.
        private CultureInfo culture = CultureOrInvariant(ResourceStringLoader.LookUpString(18220));

        /// <summary>
        /// The result formats brick height and width when the profile string is built in
        /// CreateBricksAlongSurfaces.
        /// </summary>
        private static CultureInfo CultureOrInvariant(string name)
        {
            try { return new CultureInfo(name); }
            catch (CultureNotFoundException) { return CultureInfo.InvariantCulture; }
        }

        /// <summary>
        /// Only stores the settings and opens the model handle. Picking and geometry work happen
        /// later, in DefineInput and Run.
        /// </summary>
        public ModelPlugin(StructuresData data)
        {
            model = new Tekla.Structures.Model.Model();
            structuresData = data;
        }

        /// <summary>
        /// Asks the user to pick one part, with the prompt text looked up through PrivoRix. Any
        /// exception, such as an interrupted pick, is swallowed and an empty list is returned.
        /// RunPermitted rejects that empty input by returning false.
        /// </summary>
        public override List<InputDefinition> DefineInput()
        {
            Picker picker = new Picker();

            List<InputDefinition> inputDefinitionList = new List<InputDefinition>();
            try
            {
                PrivoRix locTxt = new PrivoRix("127");
                var mainPart = picker.PickObject(Picker.PickObjectEnum.PICK_ONE_PART,
                    locTxt.GetText("401"));
                
                var line = new InputDefinition(mainPart.Identifier);
                inputDefinitionList.Add(line);
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            return inputDefinitionList;
        }

        /// <summary>
        /// Permission comes first. When it is denied, Run returns false before any model object is
        /// read or changed.
        /// </summary>
        public override bool Run(List<InputDefinition> input)
        {
            {
                // The program name and version strings are set on the shared Security instance
                // before ObtainPermission, so the check runs against these values.
                Security security = Security.GetInstance();
                security.SecretProgramNameString = ResourceStringLoader.LookUpString(21193);
                security.SecretVersionNumberString = ResourceStringLoader.LookUpString(26657);
                bool permissionGranted = security.ObtainPermission();
                if (!permissionGranted) return false;
            }
            return RunPermitted(input);
        }

        /// <summary>
        /// The plugin's work, which Run does on permission (moved out of Run unchanged).
        /// </summary>
        public bool RunPermitted(List<InputDefinition> input)
        {
            try
            {
                {
                    // Called before the input checks, so it runs even when the input is empty or
                    // null.
                    TestProfileOnBeam();

                    if (input == null)
                        return false;

                    if (input.Count == 0 || input[0] == null)
                        return false;

                    // When all three brick type settings are zero there is nothing to lay. The
                    // method reports success without touching the model.
                    if (structuresData.BrickType1 == 0 && structuresData.BrickType2 == 0
                        && structuresData.BrickType1Advanced == 0)
                        return true;

                    ApplyDefaults();

                    // The identifier comes from DefineInput. If the selected object is not a Part,
                    // mainPart is null, and the resulting exception is caught below and shown in
                    // the prompt.
                    var identifier = input[0].GetInput() as Identifier;
                    Part mainPart = model.SelectModelObject(identifier) as Part;
                    SetPlane beforePlane2;
                    // Both earlier work planes returned here are restored at the end of the try
                    // block, the second one first.
                    SetPlane beforePlane = CreateWallPlane(mainPart, out beforePlane2);

                    SetPartUserProperties(mainPart);
                    SetBrickPartLengths(mainPart);

                    contourAdjuster = new SoldierCreator(structuresData, model, mainPart, structuresData.DepthOffset);
                    ShapeOperations shapeOperations = new ShapeOperations(model, structuresData);

                    // ScanWall returns a list of point lists. After sorting, index 0 is used as
                    // the outline, and the other entries are only handled where Count is greater
                    // than 1.
                    ArrayList soldiest = shapeOperations.ScanWall(mainPart);

                    // Surface kinds 3 and 4 skip the band-based path and go to the shape builder
                    // in the else branch.
                    if (structuresData.KindOfSurface != 3 && structuresData.KindOfSurface != 4)
                    {
                        TrimBrickClassNames();
                        SortPolygonsByArea(ref soldiest);
                        polygonPointLists = soldiest;

                        if (soldiest.Count > 0)
                        {
                            // When PatternOriginPoint is 1, the outline's points are offset before
                            // anything copies them, so every later step sees the shifted outline.
                            if (structuresData.PatternOriginPoint == 1)
                                ApplyOuterMortarOffsets(soldiest[0] as ArrayList);

                            // outlinePoints gets a copy of the outline, which then goes through
                            // RemoveDuplicatePoints. The full outline list is appended after that
                            // copy, so both versions end up in one list.
                            outlinePoints = new ArrayList();
                            CopyPoints(outlinePoints, soldiest[0] as ArrayList);
                            RemoveDuplicatePoints(outlinePoints, mainPart);
                            outlinePoints.AddRange(soldiest[0] as ArrayList);
                            
                            // wallLimits supplies MinimumHeight and MaximumHeight, and these bound
                            // the two bands.
                            wallLimits = new VariablePoint(mainPart, structuresData, soldiest[0] as ArrayList, soldiest);

                            // The treatment lists start as null, so the null checks below skip
                            // cutting and brick creation for a band that yields no surface.
                            FirstSurfaceTreatments = null;
                            SecondSurfaceTreatments = null;
                            ArrayList newSurface = null;
                            // Two slots, filled by ClassifyPoints. ShiftPointsByOffsets reads the
                            // second slot, and only when more than one polygon exists.
                            Dictionary<int, ArrayList>[] pointDoubleDictionary =
                                new Dictionary<int, ArrayList>[2];

                            // Example: MinimumHeight 0 and TypeDistance 900 give 900. The lower
                            // band then spans 0 to 900 and the upper band spans 900 to
                            // MaximumHeight (see the CreateRowSegments calls).
                            baseHeight = wallLimits.MinimumHeight
                                            + structuresData.TypeDistance;
                            ModeFlag = structuresData.CornerTypeBrick;

                            ClassifyPoints(
                                mainPart, soldiest, ref pointDoubleDictionary, true);

                            GetSectionIntersections(mainPart);

                            // The second classification pass and the point shift need polygons
                            // beyond the outline.
                            if (soldiest.Count > 1)
                            {
                                ClassifyPoints(
                                    mainPart, soldiest, ref pointDoubleDictionary, false);
                                ShiftPointsByOffsets(ref soldiest,
                                    ref pointDoubleDictionary[1]);
                            }

                            contourAdjuster.WallExamination(soldiest);
                            
                            CreateOuterPlates(soldiest, mainPart);
                            CreateDoorPlates(mainPart, soldiest, pointDoubleDictionary);
                            // allSurfaces gets the outline points only after the outer and door
                            // plates have been created from soldiest.
                            allSurfaces.AddRange(soldiest[0] as ArrayList);
                            
                            SurfaceTreatment mySurfaceTreatment0 = null;
                            SurfaceTreatment mySurfaceTreatment1 = null;

                            Solid solid = mainPart.GetSolid();
                            // Sum of the absolute Z extents of the part's solid. For example, Z
                            // from -100 to 2900 gives 3000. TypeDistance must stay below this for
                            // the upper band's surfaces and for PlaceBricksOnWall.
                            Double checkThicknesOfRay =
                                Math.Abs(solid.MinimumPoint.Z)
                                + Math.Abs(solid.MaximumPoint.Z);

                            ArrayList newPolygonList = new ArrayList();
                            ArrayList bricksPolygon = new ArrayList();

                            // The upper band needs a nonzero BrickType1. Only the first polygon of
                            // newPolygonList becomes its surface.
                            if (Compare.LT(structuresData.TypeDistance, checkThicknesOfRay)
                                && structuresData.BrickType1 != 0)
                            {
                                ComputeBrickPolygons(
                                    soldiest[0] as ArrayList,
                                    baseHeight, ref bricksPolygon, ref newPolygonList);
                                if (newPolygonList.Count > 0)
                                {
                                    newSurface = newPolygonList[0] as ArrayList;
                                    FirstSurfaceTreatments =
                                        GetSurfaceTreatments(mainPart, newSurface, true);
                                }
                            }

                            // The lower band needs TypeDistance above zero, a nonzero BrickType2,
                            // and surface kind 0 or 2.
                            if (Compare.GT(structuresData.TypeDistance, 0)
                                && structuresData.BrickType2 != 0)
                                if (structuresData.KindOfSurface == 0 || structuresData.KindOfSurface == 2)
                                {
                                    // newSurface still refers to newPolygonList[0], so Clear
                                    // empties that same list, not a copy of it.
                                    if (newSurface != null) newSurface.Clear();
                                    SecondSurfaceTreatments = new ArrayList();
                                    // Each ArrayList entry of bricksPolygon adds its treatments to
                                    // one combined lower-band list. Entries of other types are
                                    // skipped.
                                    foreach (var polygon in bricksPolygon)
                                    {
                                        if (polygon is ArrayList)
                                        {
                                            newSurface = polygon as ArrayList;
                                            ArrayList mySurfaceTreatment2IfNeeded =
                                                GetSurfaceTreatments(mainPart,
                                                    newSurface, false);
                                            foreach (SurfaceTreatment surfaceTreatment in
                                                mySurfaceTreatment2IfNeeded)
                                                SecondSurfaceTreatments.Add(surfaceTreatment);
                                        }
                                    }
                                }

                            // Cut plates are made per treatment, and only when the wall has
                            // polygons beyond its outline.
                            if (soldiest.Count > 1 && FirstSurfaceTreatments != null)
                            {
                                foreach (SurfaceTreatment surfaceTreatment in
                                    FirstSurfaceTreatments)
                                {
                                    CreateSurfaceCutPlates(
                                        mainPart, soldiest, surfaceTreatment);
                                }
                            }

                            if (soldiest.Count > 1 && SecondSurfaceTreatments != null)
                            {
                                foreach (SurfaceTreatment surfaceTreatment in
                                    SecondSurfaceTreatments)
                                {
                                    CreateSurfaceCutPlates(
                                        mainPart, soldiest, surfaceTreatment);
                                }
                            }

                            BuildCollisionPolygons(FirstSurfaceTreatments, ref UpperSurfacesWithHolesXY, true, soldiest, mainPart);
                            BuildCollisionPolygons(SecondSurfaceTreatments, ref BottomSurfacesWithHolesXY, false, soldiest, mainPart);
                            
                            // The upper band runs from MinimumHeight plus TypeDistance to
                            // MaximumHeight, and uses the upper brick and mortar sizes.
                            CreateRowSegments(
                                true, structuresData.BrickType1, wallLimits.MinimumHeight + structuresData.TypeDistance, wallLimits.MaximumHeight, structuresData.BrickPartLength1,
                                structuresData.UpperLength, structuresData.UpperHeight, structuresData.MortarWidth1, structuresData.MortarHeight1,
                                ref UpperBricksLinesXY);

                            // The lower band runs from MinimumHeight up to the same split height,
                            // and uses the bottom sizes.
                            CreateRowSegments(
                                false, structuresData.BrickType2, wallLimits.MinimumHeight, wallLimits.MinimumHeight + structuresData.TypeDistance, structuresData.BrickPartLength2,
                                structuresData.BottomLength, structuresData.BottomHeight, structuresData.MortarWidth2, structuresData.MortarHeight2,
                                ref BottomBricksLinesXY);

                            OffsetSegments(UpperBricksLinesXY, ref upperLineSets, true, structuresData.UpperHeight, structuresData.MortarHeight1);
                            OffsetSegments(BottomBricksLinesXY, ref bottomLineSets, false, structuresData.BottomHeight, structuresData.MortarHeight2);

                            // Bricks are laid only for surface kinds 0 and 1. Kind 2 produces
                            // treatments and plates in this path but no bricks.
                            if (structuresData.KindOfSurface == 0 || structuresData.KindOfSurface == 1)
                            {
                                // With CornerTypeBrick 2, one brick is placed per band from its
                                // treatment list. Any other value runs the full placement, cutting
                                // and collision sequence.
                                if (structuresData.CornerTypeBrick == 2)
                                {
                                    CreateBricksAlongSurfaces(FirstSurfaceTreatments, mainPart, true);
                                    CreateBricksAlongSurfaces(SecondSurfaceTreatments, mainPart, false);
                                }
                                else
                                {
                                    // PlaceBricksOnWall runs only when the split height lies
                                    // strictly inside the part's Z thickness measure.
                                    if (Compare.GT(structuresData.TypeDistance, 0)
                                        && Compare.LT(structuresData.TypeDistance, checkThicknesOfRay))
                                        PlaceBricksOnWall(mainPart,
                                            pointDoubleDictionary);

                                    ApplyBrickOperations(mainPart, soldiest, ref pointDoubleDictionary);
                                    CutBricksWithTreatment(mySurfaceTreatment0, true);
                                    CutBricksWithTreatment(mySurfaceTreatment1, false);
                                    contourPointLists = RemoveOverlappingPolygons(contourPointLists);

                                    // Colliding bricks are deleted before the per-treatment cuts,
                                    // so the cuts only reach the bricks that remain.
                                    DeleteCollidingBricks(FirstSurfaceTreatments, SecondSurfaceTreatments);
                                    if (FirstSurfaceTreatments != null)
                                        foreach (SurfaceTreatment surfaceTreatment in
                                            FirstSurfaceTreatments)
                                        {
                                            CutBricksWithTreatment(surfaceTreatment, true);
                                        }

                                    if (SecondSurfaceTreatments != null)
                                        foreach (SurfaceTreatment surfaceTreatment in
                                            SecondSurfaceTreatments)
                                        {
                                            CutBricksWithTreatment(surfaceTreatment, false);
                                        }

                                    if (beamsByPoint.Count > 0)
                                    {
                                        Solid outerSolid = mainPart.GetSolid();
                                        foreach (var pointBeamRelation in beamsByPoint)
                                        {
                                            foreach (var beam in pointBeamRelation.Value)
                                            {
                                                CreateHoleOpenings(beam);
                                            }
                                        }
                                    }

                                    // When AddBrickCombo is 1, the six brick lists join the main
                                    // part's assembly after all cutting is done.
                                    if (structuresData.AddBrickCombo == 1)
                                        AddBricksToAssembly(mainPart,
                                            new object[]
                                            {
                                                BrickListType1,
                                                BrickListType2,
                                                SecondBrickListType1,
                                                SecondBrickListType2,
                                                BackBrickListType1,
                                                BackBrickListType2
                                            });
                                }
                            }                            

                            // Constructed for its effect. It receives the part, the settings and
                            // this plugin instance.
                            new CountBricks(mainPart, structuresData, this);

                            // Temporary contour plates are deleted only when any were recorded in
                            // createdPlates.
                            if (createdPlates.Count > 0)
                                DeleteContourPlates();
                        }

                        // These three steps run for every surface kind except 3 and 4, even when
                        // the scan found no polygon.
                        DeleteSurfaceTreatments(0);
                        contourAdjuster.CreateSoldier();
                        ApplyDoorAndOpeningProperties(mainPart);
                    }
                    else
                    {
                        // Shape path for kinds 3 and 4. Offsets come from the scanned polygons,
                        // and soldiers and door properties are applied before the bricks are
                        // generated.
                        var myShapes = CreateSettingsItems();
                        var beamForShapes = new BrickWallBuilder2(model, myShapes, structuresData.DepthOffset, structuresData.RotationAngle);
                        var mySettings = shapeOperations.SetShapeOffsets(soldiest, contourAdjuster);
                        contourAdjuster.CreateSoldier();
                        ApplyDoorAndOpeningProperties(mainPart);
                        // Bricks are assigned to layers only when PatternOriginPoint is 1.
                        if (structuresData.PatternOriginPoint == 1)
                            AssignBricksToLayers(myShapes, mySettings);

                        // Kind 3 calls GenerateBricks with false and kind 4 calls it with true.
                        // That flag is the only difference between the two kinds here.
                        if (structuresData.KindOfSurface == 3)
                        {
                            beamForShapes.GenerateBricks(mySettings, mainPart, false);
                        }
                        else
                        {
                            beamForShapes.GenerateBricks(mySettings, mainPart, true);
                        }
                    }

                    // Restores the planes in the reverse order of CreateWallPlane's output.
                    EndPlane(beforePlane2);
                    EndPlane(beforePlane);
                    return true;
                }
            }
            catch (Exception e)
            {
                // The full exception text is shown in the Tekla prompt line.
                Operation.DisplayPrompt(e.ToString());
            }

            // A caught exception returns false. Success and the empty-settings case
            // return true.
            return false;
        }

        /// <summary>
        /// Marks the part with a flag value of 1 and stores its X and Z extents from the normal
        /// solid. For example, X from 0 to 5000 stores 5000.
        /// </summary>
        private static void SetPartUserProperties(Part part)
        {
            part.Select();
            part.SetUserProperty(ResourceStringLoader.LookUpString(21220), 1);
            Solid solid = part.GetSolid(Solid.SolidCreationTypeEnum.NORMAL);
            part.SetUserProperty(ResourceStringLoader.LookUpString(21014),
                solid.MaximumPoint.X - solid.MinimumPoint.X);
            part.SetUserProperty(ResourceStringLoader.LookUpString(21004),
                solid.MaximumPoint.Z - solid.MinimumPoint.Z);
        }

        /// <summary>
        /// True only when the plane-cut solid is wider than 1 in each of X, Y and Z under Compare's
        /// tolerance. A null part or a null solid gives false. For example, a part 0.5 thick in Y
        /// gives false.
        /// </summary>
        private static bool HasVolume(Part part)
        {
            bool result = false;
            if (part != null)
            {
                part.Select();
                Solid solid = part.GetSolid(Solid.SolidCreationTypeEnum.PLANECUTTED);
                if (solid != null)
                {
                    result = !Compare.LE(solid.MaximumPoint.X - solid.MinimumPoint.X, 1);
                    result &= !Compare.LE(solid.MaximumPoint.Y - solid.MinimumPoint.Y, 1);
                    result &= !Compare.LE(solid.MaximumPoint.Z - solid.MinimumPoint.Z, 1);
                }
            }
            return result;
        }

        /// <summary>
        /// Places a single brick for one band. It picks a treatment, finds a corner point on it,
        /// snaps that point to the brick grid and inserts a beam running toward -X.
        /// </summary>
        private void CreateBricksAlongSurfaces(ArrayList surfaceTreatments, Part mainPart, bool upper)
        {
            if (surfaceTreatments == null)
                return;

            ExtentBounds bounds = new ExtentBounds();
            // Starting at double.MinValue lets the first treatment with contour points win the
            // first comparison.
            bounds.TargetX = double.MinValue;

            SurfaceTreatment selectedTreatment = surfaceTreatments[0] as SurfaceTreatment;
            List<Point> selectedPoints = new List<Point>();

            double brickLength = structuresData.UpperLength;
            double mortarWidth = structuresData.MortarWidth1;
            string brickClass = structuresData.UpperClass;
            string brickName = structuresData.BrickNameTop;
            string brickMaterial = structuresData.UpperMaterial;
            double brickHeight = structuresData.UpperHeight;
            double brickWidth = structuresData.UpperWidth;
            double mortarHeight = structuresData.MortarHeight1;
            // For the lower band, every size, class, name and material is switched to the bottom
            // settings.
            if (!upper)
            {
                brickLength = structuresData.BottomLength;
                mortarWidth = structuresData.MortarWidth2;
                brickClass = structuresData.BottomClass;
                brickMaterial = structuresData.BottomMaterial;
                brickName = structuresData.BrickNameBottom;
                brickHeight = structuresData.BottomHeight;
                brickWidth = structuresData.BottomWidth;
                mortarHeight = structuresData.MortarHeight2;
            }

            foreach (SurfaceTreatment surfaceTreatment in surfaceTreatments)
            {
                List<Point> points = new List<Point>();
                foreach (Point contourPoint in surfaceTreatment.Polygon.ContourPoints)
                    points.Add(contourPoint);

                // Compares a treatment's largest GetStartX value with TargetX. After a match,
                // TargetX holds that treatment's largest GetEndX value, so later treatments are
                // measured against an end value.
                if (Compare.GT(points.Max(p => GetStartX(p)), bounds.TargetX))
                {
                    bounds.TargetX = points.Max(p => GetEndX(p));
                    selectedTreatment = surfaceTreatment;
                    selectedPoints = points;
                }
            }

            double minimumX = selectedPoints.Min(p => GetOriginX(p));
            // The edge points are those that MatchesX accepts against the chosen TargetX. The
            // lowest Z among them picks the start point, which is copied so the contour is not
            // moved.
            List<Point> edgePoints = selectedPoints.FindAll(bounds.MatchesX);
            bounds.TargetZ = edgePoints.Min(p => GetPointZ(p));
            Point brickStart = new Point(edgePoints.Find(bounds.MatchesZ));

            // The X offset aligns the start to the mortar grid measured from the treatment's
            // StartPoint. The Z value is aligned to the rows in the same way.
            double xOffset = ComputeBrickX(selectedTreatment.StartPoint, bounds.TargetX, minimumX,
                brickLength, mortarWidth, upper);
            brickStart.X -= xOffset;
            brickStart.Z = ComputeBrickZ(selectedTreatment.StartPoint, brickStart, mortarHeight, brickHeight, upper);
            brickStart.Y += structuresData.DepthOffset * brickDirection;

            Beam brick = new Beam();
            brick.StartPoint = brickStart;
            // The brick runs brickLength toward negative X from its aligned start, at the same Y
            // and Z.
            brick.EndPoint = new Point(brickStart.X - brickLength, brickStart.Y, brickStart.Z);
            brick.Class = brickClass;
            brick.Name = brickName;
            brick.Material.MaterialString = brickMaterial;
            if (wallSide == 0)
                brick.Position.Plane = Position.PlaneEnum.RIGHT;
            else
                brick.Position.Plane = Position.PlaneEnum.LEFT;
            brick.Position.Depth = Position.DepthEnum.FRONT;
            // The profile is the height, then a looked-up separator, then the width. Both numbers
            // are formatted with the plugin's culture.
            brick.Profile.ProfileString = brickHeight.ToString(culture)
                                          + ResourceStringLoader.LookUpString(20995)
                                          + brickWidth.ToString(culture);
            brick.SetUserProperty(ResourceStringLoader.LookUpString(27621),
                ResourceStringLoader.LookUpString(27621));

            // A failed insert ends the method, so no cut and no assembly change follow.
            if (!brick.Insert())
                return;

            // The brick is cut by the selected treatment unless CutOutBricks is 1.
            if (structuresData.CutOutBricks != 1)
                pelnovel.ModelTools.CutModelObjectByExistingPart(selectedTreatment, brick,
                    BooleanPart.BooleanTypeEnum.BOOLEAN_CUT);

            if (structuresData.AddBrickCombo == 1)
            {
                Assembly assembly = mainPart.GetAssembly();
                assembly.Select();
                assembly.Add(brick);
            }
        }

        /// <summary>
        /// Moves point.Z onto the row grid counted from origin.Z, with period brickHeight plus
        /// mortarHeight. Example: height 65 and mortar 10 give period 75. With origin 1000 and
        /// point 730, the distance is 270, the offset 45, rows 3.6 and parity 1, so the result is
        /// 775. Bonds 2 and 3 add one more period, giving 850.
        /// </summary>
        private double ComputeBrickZ(Point origin, Point point, double mortarHeight, double brickHeight, bool upper)
        {
            double offset = 0;
            double distance = 0;
            double rows;
            double parity;

            int brickBond = structuresData.BrickType1;
            if (!upper)
                brickBond = structuresData.BrickType2;

            // Example for the lower branch: origin 700 and point 730 give distance 30, then offset
            // 75 - 30 = 45. Rows are (30 + 45 + 10) / 75 ≈ 1.13, so parity is 1 and the result is
            // 775 before the bond step.
            if (Compare.GE(origin.Z, point.Z))
            {
                distance = origin.Z - point.Z;
                offset = distance % (brickHeight + mortarHeight);
                WrapOffsetAtPeriod(ref offset, brickHeight, mortarHeight);
                rows = distance / (brickHeight + mortarHeight);
                // CS_EPSILON keeps a row count such as 2.9999999 from being floored to 2.
                parity = Math.Floor(rows + Constants.CS_EPSILON) % 2;
            }
            else
            {
                distance = point.Z - origin.Z;
                offset = distance % (brickHeight + mortarHeight);
                offset = brickHeight + mortarHeight - offset;
                WrapOffsetAtPeriod(ref offset, brickHeight, mortarHeight);
                rows = (distance + offset + mortarHeight) / (brickHeight + mortarHeight);
                parity = Math.Floor(rows + Constants.CS_EPSILON) % 2;
            }

            // Only bonds 2 and 3 shift by a whole period, and only on odd rows.
            if ((brickBond == 2 || brickBond == 3) && Compare.NZ(parity))
                offset += brickHeight + mortarHeight;

            offset += point.Z;
            return offset;
        }

        /// <summary>
        /// An offset equal to a full period under Compare.EQ is set to 0, so the point stays where
        /// it is instead of moving up one whole row.
        /// </summary>
        private void WrapOffsetAtPeriod(ref double offset, double size, double gap)
        {
            if (Compare.EQ(offset, size + gap))
                offset = 0;
        }

        /// <summary>
        /// Returns how far to step back in X from maximumX so the brick lines up with the grid from
        /// origin.X, with period brickLength plus mortarWidth. Example: length 215 and mortar 10
        /// give period 225. With maximumX 1000 and origin 150, the offset is 850 mod 225 = 175, so
        /// the start is 825, which equals 150 + 3 × 225.
        /// </summary>
        private double ComputeBrickX(Point origin, double maximumX, double minimumX, double brickLength,
            double mortarWidth, bool upper)
        {
            double distance;
            double offset;
            // Any origin left of maximumX takes this branch. The mortar width subtracted here is
            // added back below.
            if (Compare.LE(origin.X, minimumX) || Compare.LT(origin.X, maximumX))
            {
                distance = maximumX - origin.X;
                offset = distance % (brickLength + mortarWidth);
                offset -= mortarWidth;
            }
            else
            {
                // Example: origin 1100 and maximumX 1000 give distance 100, then 215 - 100 + 10 =
                // 125. The start becomes 875, which equals 1100 - 225.
                distance = origin.X - maximumX;
                offset = distance % (brickLength + mortarWidth);
                offset = brickLength - offset;
            }

            offset += mortarWidth;
            return offset;
        }

        /// <summary>
        /// For both class names, when the looked-up separator occurs, only the text before its
        /// first occurrence is kept. A blank prefix is replaced by another looked-up string. Names
        /// without the separator are left unchanged.
        /// </summary>
        private void TrimBrickClassNames()
        {
            string[] classParts = structuresData.UpperClass.Split(
                new[] { ResourceStringLoader.LookUpString(27591) }, StringSplitOptions.None);
            if (classParts.Length > 1)
            {
                if (string.IsNullOrWhiteSpace(classParts[0]))
                    structuresData.UpperClass = ResourceStringLoader.LookUpString(26657);
                else
                    structuresData.UpperClass = classParts[0];
            }

            classParts = structuresData.BottomClass.Split(
                new[] { ResourceStringLoader.LookUpString(27591) }, StringSplitOptions.None);
            if (classParts.Length > 1)
            {
                if (string.IsNullOrWhiteSpace(classParts[0]))
                {
                    structuresData.BottomClass = ResourceStringLoader.LookUpString(26657);
                    return;
                }
                structuresData.BottomClass = classParts[0];
            }
        }
    }
}
