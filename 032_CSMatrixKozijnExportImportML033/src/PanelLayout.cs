/*
 * Assembles everything exported for one window frame assembly from an AssemblyParts result: frame
 * and hinge sides, window, door and panel groups, the infill beams, the model's current work plane
 * and a fixed local coordinate system. Frame parts are matched against the given frame line
 * segments, while hinges and beams get segments from their own bounding boxes. Project and
 * assembly level values live in static fields shared by all instances; they are read once and
 * reused until ResetStatics clears them. CollectParts must run before FatherComponent is filled.
 */
using System.Collections;
using Tekla.Structures.Datatype;
using Tekla.Structures.Dialog;
using Tekla.Structures.Model;
using Tekla.Structures.Geometry3d;

internal class PanelLayout
{
    #region Constructors

    public PanelLayout(
        AssemblyParts ASettings,
        System.Collections.Generic.List<LineSegment> AFrames,
        Model AModel,
        string AName,
        string ADir
        )
    {
        Dir = ADir;

        // The axis points lie 1000 units from the origin along global X and Y, and both
        // GetCoordinateSystem and AddOriginPoints use these three points.
        originPoint = new Point(0, 0, 0);
        xAxisPoint = new Point(1000, 0, 0);
        yAxisPoint = new Point(0, 1000, 0);

        #region Frames and hinges

        var Fr = new PanelSide(ASettings.MainParts, AFrames);
        var Hi = new PanelSide(ASettings.SideParts);
        // Frames come first and hinges second in SideGroups, and only the frame side uses AFrames.
        Frame_Hinge_Parts = new System.Collections.Generic.List<PanelSide>() { Fr, Hi };

        #region Panels

        var Window = new PanelGroup(Axes.panelType.Window, ASettings.WindowPanels);
        var Door = new PanelGroup(Axes.panelType.Door, ASettings.DoorPanels);
        var Panel = new PanelGroup(Axes.panelType.Panel, ASettings.OtherPanels);

        // The order Window, Door, Panel is kept in PanelGroups and in the parts returned by
        // CollectParts.
        Panels = new System.Collections.Generic.List<PanelGroup>() { Window, Door, Panel };

        #endregion Panels

        #region Model Cooridinatesystem
        Model_coordsystem = new System.Collections.Generic.List<WorkPlaneFrame>();
        // The list holds a single entry, taken from the work plane that is current when the
        // constructor runs.
        Model_coordsystem.Add(new WorkPlaneFrame(AModel));
        #endregion Model Cooridinatesystem

        #region extra attributes

        ModelFolder = AName;
        Frames_Infill_Secondaries = new PanelSide(ASettings.Beams);

        // Model_Material guards all the statics. When it is non-null, the unit type, project name,
        // project number and both assembly values from an earlier instance are kept, even if this
        // instance has another model or assembly.
        if (Model_Material == null)
        {
            System.Collections.Hashtable hTprojectinfo = new System.Collections.Hashtable();
            System.Collections.Hashtable hTRebars = new System.Collections.Hashtable();

            ProjectInfo projectinfo = AModel.GetProjectInfo();
            projectinfo.GetStringUserProperties(ref hTprojectinfo);
            Tekla.Structures.Dialog.Dialogs.SetSettings(string.Empty);

            Model_UnitType = Tekla.Structures.Datatype.Distance.CurrentUnitType;
            // A missing property yields the common fallback text, which is also the marker tested
            // for the two assembly values below.
            Model_Material = GetPropertyValue(StringTable.LookupString(24625), hTprojectinfo, StringTable.LookupString(29028));
            Model_Name = projectinfo.Name;
            Model_Number = projectinfo.ProjectNumber;


            // Select loads the assembly's current data from the model before its user properties
            // are read.
            ASettings.Assembly.Select();
            ASettings.Assembly.GetStringUserProperties(ref hTRebars);
            Rebar_lintel = GetPropertyValue(StringTable.LookupString(25029), hTRebars, StringTable.LookupString(29028));
            Rebar_threshold = GetPropertyValue(StringTable.LookupString(25040), hTRebars, StringTable.LookupString(29028));
            // Values not found on the assembly are looked up on its main part, and a value already
            // found on the assembly is never overwritten. Example: the lintel value is found and
            // the threshold is missing, so only the threshold is read from the main part. It stays
            // the fallback if the main part lacks it too.
            if (Rebar_lintel == StringTable.LookupString(29028) || Rebar_threshold == StringTable.LookupString(29028))
            {
                ModelObject mainpart = ASettings.Assembly.GetMainPart();
                mainpart.Select();
                mainpart.GetStringUserProperties(ref hTRebars);

                if (Rebar_lintel == StringTable.LookupString(29028))
                    Rebar_lintel = GetPropertyValue(StringTable.LookupString(25029), hTRebars, StringTable.LookupString(29028));

                if (Rebar_threshold == StringTable.LookupString(29028))
                    Rebar_threshold = GetPropertyValue(StringTable.LookupString(25040), hTRebars, StringTable.LookupString(29028));

            }
        }
        #endregion extra attributes

        #endregion Frames and hinges
    }
    #endregion Constructors

    #region methods

    /// <summary>
    /// Retrieves the string property value of a hashtable if it exists.
    /// </summary>
    /// <param name="property">The name of the wanted property</param>
    /// <param name="hashtable">The hashtable data of a tekla part</param>
    /// <param name="nullValue">What has to be returned if the property does not exist</param>
    /// <returns></returns>
    public static string GetPropertyValue(string property, System.Collections.Hashtable hashtable, string nullValue)
    {
        // Converts the stored value with ToString, and returns the fallback only when the key is
        // absent.
        return hashtable.ContainsKey(property) ? hashtable[property].ToString() : nullValue;
    }

    /// <summary>
    /// Clears the shared values so the next instance reads them again from the model and assembly.
    /// DistanceUnit is not cleared, but it is reassigned on that next read.
    /// </summary>
    public static void ResetStatics()
    {
        Model_Material = null;
        Model_Name = null;
        Model_Number = null;
        Rebar_lintel = null;
        Rebar_threshold = null;

    }

    public CoordinateSystem GetCoordinateSystem()
    {
        // Builds a new coordinate system on each call from the fixed origin and axis points.
        return new CoordinateSystem(originPoint, pelnovel.Geo.GetVectorLineSegment(xAxisPoint, originPoint),
            pelnovel.Geo.GetVectorLineSegment(yAxisPoint, originPoint));
    }

    public void AddOriginPoints(pelnovel.SetPlane Aplane)
    {
        // Passes the points in the order origin, X axis point, Y axis point.
        Aplane.AddPoints(new Point[] { originPoint, xAxisPoint, yAxisPoint });
    }

    public System.Collections.Generic.List<Part> CollectParts()
    {
        // Parts are added in SideGroups order, then PanelGroups order. Frame and hinge parts are
        // cast to Beam and panel parts to ContourPlate, and the as cast yields null for a part of
        // another type.
        var models = new System.Collections.Generic.List<Part>();
        foreach (var frameHinge in Frame_Hinge_Parts)
            foreach (var item in frameHinge.Parts)
            {
                // Select loads each part's data from the model before it is returned.
                item.ModelPart.Select();
                models.Add(item.ModelPart as Beam);
            }
        foreach (var panel in Panels)
            foreach (var item in panel.Parts)
            {
                item.ModelPart.Select();
                models.Add(item.ModelPart as ContourPlate);
            }

        if (models.Count > 0)
        {
            // Only the first collected part is checked. Its father component is kept only when its
            // name matches the expected component name; otherwise FatherComponent keeps its
            // earlier value.
            var parent = models[0].GetFatherComponent();
            if (parent != null && parent.Name == StringTable.LookupString(25063))
            {
                parent.Select();
                model_component = parent;
            }
        }
        return models;
    }
    #endregion methods

    #region properties
    public System.Collections.Generic.List<WorkPlaneFrame> Frames
    {
        get { return Model_coordsystem; }
        protected set { Model_coordsystem = value; }
    }

    public string BasePath
    {
        get { return ModelFolder; }
        protected set { ModelFolder = value; }
    }

    /// <summary>
    /// All panels in the window frame
    /// </summary>
    public System.Collections.Generic.List<PanelGroup> PanelGroups
    {
        get { return Panels; }
        protected set { Panels = value; }
    }

    /// <summary>
    /// All hinges or frames inside the window frame
    /// </summary>
    public System.Collections.Generic.List<PanelSide> SideGroups
    {
        get { return Frame_Hinge_Parts; }
        protected set { Frame_Hinge_Parts = value; }
    }

    /// <summary>
    /// All infill bars in the window frame
    /// </summary>
    public PanelSide BottomSide
    {
        get { return Frames_Infill_Secondaries; }
        private set { Frames_Infill_Secondaries = value; }
    }


    /// <summary>
    /// Model's unit type
    /// </summary>
    public static Tekla.Structures.Datatype.Distance.UnitType DistanceUnit
    {
        get { return Model_UnitType; }
        protected set { Model_UnitType = value; }
    }


    /// <summary>
    /// Value of a user property in the project properties
    /// </summary>
    public static string MainLabel
    {
        get { return Model_Material; }
        protected set { Model_Material = value; }
    }


    /// <summary>
    /// Model's project number
    /// </summary>
    public static string ProjectNumber
    {
        get { return Model_Number; }
        protected set { Model_Number = value; }
    }


    /// <summary>
    /// Model's name (in the project properties)
    /// </summary>
    public static string ProjectName
    {
        get { return Model_Name; }
        protected set { Model_Name = value; }
    }


    /// <summary>
    /// First user property value of the assembly (or of its main part)
    /// </summary>
    public static string PrimaryLabel
    {
        get { return Rebar_lintel; }
        protected set { Rebar_lintel = value; }
    }

    /// <summary>
    /// Second user property value of the assembly (or of its main part)
    /// </summary>
    public static string SecondaryLabel
    {
        get { return Rebar_threshold; }
        protected set { Rebar_threshold = value; }
    }

    /// <summary>
    /// Returns the ADir value passed to the constructor, not a name read from the assembly.
    /// </summary>
    public string AssemblyName
    {
        get { return Dir; }
        private set { Dir = value; }
    }

    /// <summary>
    /// Father component of the collected parts, when it has the expected component name.
    /// </summary>
    public BaseComponent FatherComponent
    {
        get { return model_component; }
        private set { model_component = value; }
    }
    #endregion properties

    #region fields
    private System.Collections.Generic.List<WorkPlaneFrame> Model_coordsystem;
    private string ModelFolder;
    private System.Collections.Generic.List<PanelGroup> Panels;
    private System.Collections.Generic.List<PanelSide> Frame_Hinge_Parts;
    private PanelSide Frames_Infill_Secondaries;
    /// <summary>
    /// Shared across all instances and filled together in the constructor's guarded block.
    /// </summary>
    private static Tekla.Structures.Datatype.Distance.UnitType Model_UnitType;
    private static string Model_Material;
    private static string Model_Number;
    private static string Model_Name;
    private static string Rebar_lintel;
    private static string Rebar_threshold;
    private Point originPoint, xAxisPoint, yAxisPoint;
    private string Dir;
    private BaseComponent model_component;


    #endregion fields
}
