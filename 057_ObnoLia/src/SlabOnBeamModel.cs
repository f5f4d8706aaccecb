/*
 * Holds the settings and the picked model objects for one slab-on-beam plugin run. The constructor
 * copies every value from an ObnoLia.StructuresData, opens a Tekla Model connection and then calls
 * SetDefaults to replace any value the plugin still marks as default. ReadInputs has to be called
 * after construction, because it resolves the plugin's input identifiers through that Model. It
 * fills the main and secondary selections for both sides, the two border objects and the slab
 * object. IsValid is set to true in the constructor and only ReadInputs switches it to false: when
 * inputs are missing, when a required selection stays empty, or when any step throws. Every
 * property has a private setter, so callers only read what these two steps leave behind.
 */
using pelnovel;
using System.Collections;
using System.Collections.Generic;
using Tekla.Structures;
using Tekla.Structures.Datatype;
using Tekla.Structures.Model;
using Tekla.Structures.Model.Operations;
using Tekla.Structures.Model.UI;

/// <summary>
/// Setting values live in private fields behind read-only properties; only the constructor,
/// SetDefaults and ReadInputs assign them.
/// </summary>
class SlabOnBeamModel {
    /// <summary>
    /// When LeftMainObjects or RightMainObjects equals this value, ReadInputs resolves only the
    /// first identifier of that side's input, and casts it to a Part instead of building a list.
    /// </summary>
    private const int PartObjectType = 6;

    /// <summary>
    /// Keeps the list passed to the last ReadInputs call and stays null until then; ReadInputs
    /// checks it for null and for being empty before reading any input.
    /// </summary>
    private List<Tekla.Structures.Plugins.PluginBase.InputDefinition> inputDefinitions = null;
    /// <summary>
    /// Needed by SetDefaults for IsDefaultValue, so the constructor assigns it before SetDefaults
    /// runs; calling SetDefaults without it would throw.
    /// </summary>
    private Tekla.Structures.Plugins.PluginBase plugin = null;

    /// <summary>
    /// The six distance values are copied from the data object; SetDefaults turns any plugin
    /// default among them into 0.
    /// </summary>
    private double leftLeftDist;

    public double LeftLeftDist {
        get { return this.leftLeftDist; }
        private set { this.leftLeftDist = value; }
    }

    private double leftRightDist;

    public double LeftRightDist {
        get { return this.leftRightDist; }
        private set { this.leftRightDist = value; }
    }

    private double mainLeftDist;

    public double MainLeftDist {
        get { return this.mainLeftDist; }
        private set { this.mainLeftDist = value; }
    }

    private double mainRightDist;

    public double MainRightDist {
        get { return this.mainRightDist; }
        private set { this.mainRightDist = value; }
    }

    private double rightLeftDist;

    public double RightLeftDist {
        get { return this.rightLeftDist; }
        private set { this.rightLeftDist = value; }
    }

    private double rightRightDist;

    public double RightRightDist {
        get { return this.rightRightDist; }
        private set { this.rightRightDist = value; }
    }

    /// <summary>
    /// Copied from data; a plugin default becomes 0 in SetDefaults, as it does for MainRightSlab.
    /// </summary>
    private int mainLeftSlab;

    public int MainLeftSlab {
        get { return this.mainLeftSlab; }
        private set { this.mainLeftSlab = value; }
    }

    private int mainRightSlab;

    public int MainRightSlab {
        get { return this.mainRightSlab; }
        private set { this.mainRightSlab = value; }
    }

    /// <summary>
    /// Copied from data and reset to 0 when it holds a plugin default; ReadInputs does not check
    /// it, and always reads the left secondary input as a list.
    /// </summary>
    private int leftSecondaryObjects;

    public int LeftSecondaryObjects {
        get { return this.leftSecondaryObjects; }
        private set { this.leftSecondaryObjects = value; }
    }

    private string leftSecondaryClasses;

    public string LeftSecondaryClasses {
        get { return this.leftSecondaryClasses; }
        private set { this.leftSecondaryClasses = value; }
    }

    private string leftSecondaryNames;

    public string LeftSecondaryNames {
        get { return this.leftSecondaryNames; }
        private set { this.leftSecondaryNames = value; }
    }

    /// <summary>
    /// A plugin default is replaced by a value from ResourceStrings; the three other filter strings
    /// get the same lookup.
    /// </summary>
    private string leftSecondaryFilter;

    public string LeftSecondaryFilter {
        get { return this.leftSecondaryFilter; }
        private set { this.leftSecondaryFilter = value; }
    }

    /// <summary>
    /// Selects how ReadInputs treats input 0: a value equal to PartObjectType gives one Part in
    /// LeftMainPart, and any other value, including the default 0, gives a list in
    /// LeftMainSelection.
    /// </summary>
    private int leftMainObjects;

    public int LeftMainObjects {
        get { return this.leftMainObjects; }
        private set { this.leftMainObjects = value; }
    }

    private string leftMainClasses;

    public string LeftMainClasses {
        get { return this.leftMainClasses; }
        private set { this.leftMainClasses = value; }
    }

    private string leftMainNames;

    public string LeftMainNames {
        get { return this.leftMainNames; }
        private set { this.leftMainNames = value; }
    }

    private string leftMainFilter;

    public string LeftMainFilter {
        get { return this.leftMainFilter; }
        private set { this.leftMainFilter = value; }
    }

    /// <summary>
    /// Decides for input 1 what LeftMainObjects decides for input 0, filling either RightMainPart
    /// or RightMainSelection.
    /// </summary>
    private int rightMainObjects;

    public int RightMainObjects {
        get { return this.rightMainObjects; }
        private set { this.rightMainObjects = value; }
    }

    private string rightMainClasses;

    public string RightMainClasses {
        get { return this.rightMainClasses; }
        private set { this.rightMainClasses = value; }
    }

    private string rightMainNames;

    public string RightMainNames {
        get { return this.rightMainNames; }
        private set { this.rightMainNames = value; }
    }

    private string rightMainFilter;

    public string RightMainFilter {
        get { return this.rightMainFilter; }
        private set { this.rightMainFilter = value; }
    }

    private int rightSecondaryObjects;

    public int RightSecondaryObjects {
        get { return this.rightSecondaryObjects; }
        private set { this.rightSecondaryObjects = value; }
    }

    private string rightSecondaryClasses;

    public string RightSecondaryClasses {
        get { return this.rightSecondaryClasses; }
        private set { this.rightSecondaryClasses = value; }
    }

    private string rightSecondaryNames;

    public string RightSecondaryNames {
        get { return this.rightSecondaryNames; }
        private set { this.rightSecondaryNames = value; }
    }

    private string rightSecondaryFilter;

    public string RightSecondaryFilter {
        get { return this.rightSecondaryFilter; }
        private set { this.rightSecondaryFilter = value; }
    }

    /// <summary>
    /// SetDefaults replaces a plugin default or any value at or below zero with 200, so -50 and 0
    /// both become 200 while 250 stays.
    /// </summary>
    private int slabProfileThickness;

    public int SlabProfileThickness {
        get { return this.slabProfileThickness; }
        private set { this.slabProfileThickness = value; }
    }

    /// <summary>
    /// Handled like the thickness but with 1200 as the fallback, so a width of 0 becomes 1200.
    /// </summary>
    private int slabProfileWidth;

    public int SlabProfileWidth {
        get { return this.slabProfileWidth; }
        private set { this.slabProfileWidth = value; }
    }

    private string slabPrefix;

    public string SlabPrefix {
        get { return this.slabPrefix; }
        private set { this.slabPrefix = value; }
    }

    /// <summary>
    /// Filled from the data object's SlabPrefix2; likewise SlabSecondStartNum comes from
    /// SlabStartNum2.
    /// </summary>
    private string slabSecondPrefix;

    public string SlabSecondPrefix {
        get { return this.slabSecondPrefix; }
        private set { this.slabSecondPrefix = value; }
    }

    private int slabStartNum;

    public int SlabStartNum {
        get { return this.slabStartNum; }
        private set { this.slabStartNum = value; }
    }

    private int slabSecondStartNum;

    public int SlabSecondStartNum {
        get { return this.slabSecondStartNum; }
        private set { this.slabSecondStartNum = value; }
    }

    /// <summary>
    /// A plugin default for the material, name and class is replaced by a ResourceStrings value in
    /// SetDefaults; comment and finish fall back to empty strings.
    /// </summary>
    private string slabMaterial;

    public string SlabMaterial {
        get { return this.slabMaterial; }
        private set { this.slabMaterial = value; }
    }

    private string slabName;

    public string SlabName {
        get { return this.slabName; }
        private set { this.slabName = value; }
    }

    private string slabClass;

    public string SlabClass {
        get { return this.slabClass; }
        private set { this.slabClass = value; }
    }

    private string slabComment;

    public string SlabComment {
        get { return this.slabComment; }
        private set { this.slabComment = value; }
    }

    private string slabFinish;

    public string SlabFinish {
        get { return this.slabFinish; }
        private set { this.slabFinish = value; }
    }

    /// <summary>
    /// SetDefaults moves a plugin default or any non-positive value to 0, so -5 becomes 0 while
    /// 12.5 stays.
    /// </summary>
    private double playBetweenSlabs;

    public double PlayBetweenSlabs {
        get { return this.playBetweenSlabs; }
        private set { this.playBetweenSlabs = value; }
    }

    private int slabType;

    public int SlabType {
        get { return this.slabType; }
        private set { this.slabType = value; }
    }

    private string slabBeamPrefix;

    public string SlabBeamPrefix {
        get { return this.slabBeamPrefix; }
        private set { this.slabBeamPrefix = value; }
    }

    private int slabJoin;

    public int SlabJoin {
        get { return this.slabJoin; }
        private set { this.slabJoin = value; }
    }

    /// <summary>
    /// A plugin default becomes 0 in SetDefaults.
    /// </summary>
    private int unifySlabs;

    public int UnifySlabs {
        get { return this.unifySlabs; }
        private set { this.unifySlabs = value; }
    }

    /// <summary>
    /// The bigger and smaller tolerances fall back to 100 when they hold a plugin default, and the
    /// angle tolerance falls back to 0.
    /// </summary>
    private double unifyBiggerTolerance;

    public double UnifyBiggerTolerance {
        get { return this.unifyBiggerTolerance; }
        private set { this.unifyBiggerTolerance = value; }
    }

    private double unifySmallerTolerance;

    public double UnifySmallerTolerance {
        get { return this.unifySmallerTolerance; }
        private set { this.unifySmallerTolerance = value; }
    }

    private double unifyAngleTolerance;

    public double UnifyAngleTolerance {
        get { return this.unifyAngleTolerance; }
        private set { this.unifyAngleTolerance = value; }
    }

    /// <summary>
    /// Begins the left border settings; each field is copied from the matching LeftBorder value in
    /// data, and a field named Prefix2 or StartNum2 there fills the Second property here.
    /// </summary>
    private int leftBorder;

    public int LeftBorder {
        get { return this.leftBorder; }
        private set { this.leftBorder = value; }
    }

    /// <summary>
    /// When it holds a plugin default, the profile gets the same ResourceStrings value that the
    /// right border profile gets.
    /// </summary>
    private string leftBorderProfile;

    public string LeftBorderProfile {
        get { return this.leftBorderProfile; }
        private set { this.leftBorderProfile = value; }
    }

    private string leftBorderPrefix;

    public string LeftBorderPrefix {
        get { return this.leftBorderPrefix; }
        private set { this.leftBorderPrefix = value; }
    }

    private string leftBorderSecondPrefix;

    public string LeftBorderSecondPrefix {
        get { return this.leftBorderSecondPrefix; }
        private set { this.leftBorderSecondPrefix = value; }
    }

    private int leftBorderStartNum;

    public int LeftBorderStartNum {
        get { return this.leftBorderStartNum; }
        private set { this.leftBorderStartNum = value; }
    }

    private int leftBorderSecondStartNum;

    public int LeftBorderSecondStartNum {
        get { return this.leftBorderSecondStartNum; }
        private set { this.leftBorderSecondStartNum = value; }
    }

    private string leftBorderName;

    public string LeftBorderName {
        get { return this.leftBorderName; }
        private set { this.leftBorderName = value; }
    }

    private string leftBorderClass;

    public string LeftBorderClass {
        get { return this.leftBorderClass; }
        private set { this.leftBorderClass = value; }
    }

    private string leftBorderComment;

    public string LeftBorderComment {
        get { return this.leftBorderComment; }
        private set { this.leftBorderComment = value; }
    }

    private string leftBorderFinish;

    public string LeftBorderFinish {
        get { return this.leftBorderFinish; }
        private set { this.leftBorderFinish = value; }
    }

    /// <summary>
    /// A plugin default becomes 0 in SetDefaults.
    /// </summary>
    private int leftBorderRotation;

    public int LeftBorderRotation {
        get { return this.leftBorderRotation; }
        private set { this.leftBorderRotation = value; }
    }

    /// <summary>
    /// Begins the right border settings, which mirror the left ones field for field, with the same
    /// fallbacks in SetDefaults.
    /// </summary>
    private int rightBorder;

    public int RightBorder {
        get { return this.rightBorder; }
        private set { this.rightBorder = value; }
    }

    private string rightBorderProfile;

    public string RightBorderProfile {
        get { return this.rightBorderProfile; }
        private set { this.rightBorderProfile = value; }
    }

    private string rightBorderPrefix;

    public string RightBorderPrefix {
        get { return this.rightBorderPrefix; }
        private set { this.rightBorderPrefix = value; }
    }

    private string rightBorderSecondPrefix;

    public string RightBorderSecondPrefix {
        get { return this.rightBorderSecondPrefix; }
        private set { this.rightBorderSecondPrefix = value; }
    }

    private int rightBorderStartNum;

    public int RightBorderStartNum {
        get { return this.rightBorderStartNum; }
        private set { this.rightBorderStartNum = value; }
    }

    private int rightBorderSecondStartNum;

    public int RightBorderSecondStartNum {
        get { return this.rightBorderSecondStartNum; }
        private set { this.rightBorderSecondStartNum = value; }
    }

    private string rightBorderName;

    public string RightBorderName {
        get { return this.rightBorderName; }
        private set { this.rightBorderName = value; }
    }

    private string rightBorderClass;

    public string RightBorderClass {
        get { return this.rightBorderClass; }
        private set { this.rightBorderClass = value; }
    }

    private string rightBorderComment;

    public string RightBorderComment {
        get { return this.rightBorderComment; }
        private set { this.rightBorderComment = value; }
    }

    private string rightBorderFinish;

    public string RightBorderFinish {
        get { return this.rightBorderFinish; }
        private set { this.rightBorderFinish = value; }
    }

    private int rightBorderRotation;

    public int RightBorderRotation {
        get { return this.rightBorderRotation; }
        private set { this.rightBorderRotation = value; }
    }

    /// <summary>
    /// Copied from data; a plugin default becomes 0.
    /// </summary>
    private int borderPosition;

    public int BorderPosition {
        get { return this.borderPosition; }
        private set { this.borderPosition = value; }
    }

    /// <summary>
    /// The constructor sets it to true and ReadInputs only ever lowers it, so it reads true until
    /// ReadInputs finds a problem.
    /// </summary>
    private bool isValid;

    public bool IsValid {
        get { return this.isValid; }
        private set { this.isValid = value; }
    }

    /// <summary>
    /// Created once in the constructor; ReadInputs resolves every input identifier through it, so
    /// it must exist before ReadInputs runs.
    /// </summary>
    private Tekla.Structures.Model.Model model;

    public Tekla.Structures.Model.Model Model {
        get { return this.model; }
        private set { this.model = value; }
    }

    private Tekla.Structures.Model.ModelObject primaryModelObject;

    public Tekla.Structures.Model.ModelObject PrimaryModelObject {
        get { return this.primaryModelObject; }
        private set { this.primaryModelObject = value; }
    }

    /// <summary>
    /// ReadInputs creates this list afresh on each call; it stays empty when input 0 is read as a
    /// single Part.
    /// </summary>
    private List<Tekla.Structures.Model.ModelObject> leftMainSelection;

    public List<Tekla.Structures.Model.ModelObject> LeftMainSelection {
        get { return this.leftMainSelection; }
        private set { this.leftMainSelection = value; }
    }

    /// <summary>
    /// Set only when LeftMainObjects equals PartObjectType; the validity check accepts the left
    /// main side if this is non-null or LeftMainSelection has items.
    /// </summary>
    private Tekla.Structures.Model.Part leftMainPart;

    public Tekla.Structures.Model.Part LeftMainPart {
        get { return this.leftMainPart; }
        private set { this.leftMainPart = value; }
    }

    /// <summary>
    /// Filled from input 1 in the same way that LeftMainSelection is filled from input 0.
    /// </summary>
    private List<Tekla.Structures.Model.ModelObject> rightMainSelection;

    public List<Tekla.Structures.Model.ModelObject> RightMainSelection {
        get { return this.rightMainSelection; }
        private set { this.rightMainSelection = value; }
    }

    /// <summary>
    /// Set only when RightMainObjects equals PartObjectType; it pairs with RightMainSelection in
    /// the validity check.
    /// </summary>
    private Tekla.Structures.Model.Part rightMainPart;

    public Tekla.Structures.Model.Part RightMainPart {
        get { return this.rightMainPart; }
        private set { this.rightMainPart = value; }
    }

    /// <summary>
    /// Filled from inputs 2 and 3 in ReadInputs; both lists must hold at least one entry for
    /// IsValid to stay true.
    /// </summary>
    private List<Tekla.Structures.Model.ModelObject> leftSecondarySelection;

    public List<Tekla.Structures.Model.ModelObject> LeftSecondarySelection {
        get { return this.leftSecondarySelection; }
        private set { this.leftSecondarySelection = value; }
    }

    private List<Tekla.Structures.Model.ModelObject> rightSecondarySelection;

    public List<Tekla.Structures.Model.ModelObject> RightSecondarySelection {
        get { return this.rightSecondarySelection; }
        private set { this.rightSecondarySelection = value; }
    }

    /// <summary>
    /// Resolved from single identifiers in inputs 4 and 5; the validity check requires both to be
    /// non-null.
    /// </summary>
    private Tekla.Structures.Model.ModelObject leftBorderObject;

    public Tekla.Structures.Model.ModelObject LeftBorderObject {
        get { return this.leftBorderObject; }
        private set { this.leftBorderObject = value; }
    }

    private Tekla.Structures.Model.ModelObject rightBorderObject;

    public Tekla.Structures.Model.ModelObject RightBorderObject {
        get { return this.rightBorderObject; }
        private set { this.rightBorderObject = value; }
    }

    /// <summary>
    /// Resolved from input 6; ReadInputs clears IsValid when it comes back null.
    /// </summary>
    private Tekla.Structures.Model.ModelObject slabObject;

    public Tekla.Structures.Model.ModelObject SlabObject {
        get { return this.slabObject; }
        private set { this.slabObject = value; }
    }

    /// <summary>
    /// Expects seven inputs in a fixed order: left main, right main, left secondary and right
    /// secondary lists, then the left border, right border and slab identifiers. With fewer than
    /// seven, the index of a missing input throws, and the catch clears IsValid.
    /// </summary>
    public void ReadInputs(List<Tekla.Structures.Plugins.PluginBase.InputDefinition> inputs) {
        try
        {
            // Stored before the checks, so even a rejected list is kept.
            this.inputDefinitions = inputs;

            // With a null or empty list the selections are never created; the validity check below
            // then throws on the null LeftMainSelection, and the catch also leaves IsValid false.
            if (this.inputDefinitions != null && this.inputDefinitions.Count > 0)
            {
                // The as-cast gives null when the input is not an ArrayList; the Count access then
                // throws and the catch clears IsValid.
                ArrayList aList = inputs[0].GetInput() as ArrayList;
                this.LeftMainSelection = new List<Tekla.Structures.Model.ModelObject>();

                // An empty list leaves LeftMainSelection empty and LeftMainPart unchanged, so the
                // validity check then rejects the left main side.
                if (aList.Count > 0) 
                {
                    if(this.LeftMainObjects != PartObjectType)
                    {
                        for (int i = 0; i < aList.Count; i++) 
                        {
                            // Identifiers are resolved one by one in input order, so the selection
                            // keeps the order in which the objects were picked.
                            this.LeftMainSelection.Add(this.Model.SelectModelObject(aList[i] as Identifier));
                        }
                    } else
                    {
                        // Extra identifiers after the first are ignored here; if the resolved
                        // object is not a Part, the as-cast gives null and the left main side
                        // fails the validity check.
                        this.LeftMainPart = this.Model.SelectModelObject(aList[0] as Identifier) as Part;
                    }
                }

                // The same local is reused for each list input; the new list for each side is
                // created before the count check, so an empty input still leaves an empty,
                // non-null list.
                aList = inputs[1].GetInput() as ArrayList;
                this.RightMainSelection = new List<Tekla.Structures.Model.ModelObject>();
                
                if(aList.Count > 0)
                {
                    if (this.RightMainObjects != PartObjectType)
                    {
                        for (int i = 0; i < aList.Count; i++)
                        {
                            this.RightMainSelection.Add(this.Model.SelectModelObject(aList[i] as Identifier));
                        }
                    }
                    else
                    {
                        // As on the left, only the first identifier counts, and a non-Part object
                        // leaves RightMainPart null.
                        this.RightMainPart = this.Model.SelectModelObject(aList[0] as Identifier) as Part;
                    }
                }

                // Secondary inputs are always read as lists, whatever LeftSecondaryObjects and
                // RightSecondaryObjects hold.
                aList = inputs[2].GetInput() as ArrayList;
                this.LeftSecondarySelection = new List<Tekla.Structures.Model.ModelObject>();
                
                if(aList.Count > 0)
                {
                    for (int i = 0; i < aList.Count; i++)
                    {
                        this.LeftSecondarySelection.Add(this.Model.SelectModelObject(aList[i] as Identifier));
                    }
                }

                aList = inputs[3].GetInput() as ArrayList;
                this.RightSecondarySelection = new List<Tekla.Structures.Model.ModelObject>();
                
                if(aList.Count > 0)
                {
                    for (int i = 0; i < aList.Count; i++)
                    {
                        this.RightSecondarySelection.Add(this.Model.SelectModelObject(aList[i] as Identifier));
                    }
                }

                // Inputs 4 to 6 are single identifiers rather than lists; a value that is not an
                // Identifier becomes null through the as-cast.
                Identifier modID = inputs[4].GetInput() as Identifier;
                this.LeftBorderObject = this.Model.SelectModelObject(modID);

                modID = inputs[5].GetInput() as Identifier;
                this.RightBorderObject = this.Model.SelectModelObject(modID);

                modID = inputs[6].GetInput() as Identifier;
                this.SlabObject = this.Model.SelectModelObject(modID);
            }
            else
            {
                // Marks the run invalid, but the validity check below still runs against the unset
                // selections.
                this.IsValid = false;
            }

            // Each main side needs either a non-empty selection or a Part, both secondary lists
            // need at least one entry, and all three single objects must be non-null. For example,
            // a Part on the left, two beams on the right and an empty right secondary list gives
            // false.
            if (((this.LeftMainSelection.Count == 0 && this.LeftMainPart == null) || (this.RightMainSelection.Count == 0 && this.RightMainPart == null) || this.LeftSecondarySelection.Count == 0 || this.RightSecondarySelection.Count == 0) || (this.LeftBorderObject == null || this.RightBorderObject == null || this.SlabObject == null))
            {
                this.IsValid = false;
            }
        } catch
        {
            // Any exception from indexing, casting or resolving lands here, so a broken input set
            // ends with IsValid false rather than a thrown error.
            this.IsValid = false;
        }
    }

    /// <summary>
    /// Asks the plugin, field by field, whether each value is still the default marker and
    /// substitutes a concrete value when it is; runs once, at the end of the constructor, after
    /// every field has been copied from data.
    /// </summary>
    private void SetDefaults() 
    {
        // Distances, counts and flags fall back to 0 and optional text falls back to an empty
        // string, so later readers never see the default marker.
        if (this.plugin.IsDefaultValue(this.LeftLeftDist))
            this.LeftLeftDist = 0d;
        if (this.plugin.IsDefaultValue(this.LeftRightDist))
            this.LeftRightDist = 0d;
        if (this.plugin.IsDefaultValue(this.MainLeftDist))
            this.MainLeftDist = 0d;
        if (this.plugin.IsDefaultValue(this.MainRightDist))
            this.MainRightDist = 0d;
        if (this.plugin.IsDefaultValue(this.RightLeftDist))
            this.RightLeftDist = 0d;
        if (this.plugin.IsDefaultValue(this.RightRightDist))
            this.RightRightDist = 0d;
        if (this.plugin.IsDefaultValue(this.MainLeftSlab))
            this.MainLeftSlab = 0;
        if (this.plugin.IsDefaultValue(this.MainRightSlab))
            this.MainRightSlab = 0;
        if (this.plugin.IsDefaultValue(this.LeftSecondaryObjects))
            this.LeftSecondaryObjects = 0;
        if (this.plugin.IsDefaultValue(this.LeftSecondaryClasses))
            this.LeftSecondaryClasses = string.Empty;
        if (this.plugin.IsDefaultValue(this.LeftSecondaryNames))
            this.LeftSecondaryNames = string.Empty;
        // The filter, material, name, class and profile fallbacks come from ResourceStrings
        // lookups rather than literals.
        if (this.plugin.IsDefaultValue(this.LeftSecondaryFilter))
            this.LeftSecondaryFilter = ResourceStrings.LookupString(18493);
        if (this.plugin.IsDefaultValue(this.LeftMainObjects))
            this.LeftMainObjects = 0;
        if (this.plugin.IsDefaultValue(this.LeftMainClasses))
            this.LeftMainClasses = string.Empty;
        if (this.plugin.IsDefaultValue(this.LeftMainNames))
            this.LeftMainNames = string.Empty;
        if (this.plugin.IsDefaultValue(this.LeftMainFilter))
            this.LeftMainFilter = ResourceStrings.LookupString(18493);
        if (this.plugin.IsDefaultValue(this.RightMainObjects))
            this.RightMainObjects = 0;
        if (this.plugin.IsDefaultValue(this.RightMainClasses))
            this.RightMainClasses = string.Empty;
        if (this.plugin.IsDefaultValue(this.RightMainNames))
            this.RightMainNames = string.Empty;
        if (this.plugin.IsDefaultValue(this.RightMainFilter))
            this.RightMainFilter = ResourceStrings.LookupString(18493);
        if (this.plugin.IsDefaultValue(this.RightSecondaryObjects))
            this.RightSecondaryObjects = 0;
        if (this.plugin.IsDefaultValue(this.RightSecondaryClasses))
            this.RightSecondaryClasses = string.Empty;
        if (this.plugin.IsDefaultValue(this.RightSecondaryNames))
            this.RightSecondaryNames = string.Empty;
        if (this.plugin.IsDefaultValue(this.RightSecondaryFilter))
            this.RightSecondaryFilter = ResourceStrings.LookupString(18493);
        // Here and for width and play, values that are set but not positive are also overridden,
        // not only plugin defaults.
        if (this.plugin.IsDefaultValue(this.SlabProfileThickness) || Compare.LE(this.SlabProfileThickness, 0))
            this.SlabProfileThickness = 200;
        if (this.plugin.IsDefaultValue(this.SlabProfileWidth) || Compare.LE(this.SlabProfileWidth, 0))
            this.SlabProfileWidth = 1200;
        if (this.plugin.IsDefaultValue(this.SlabPrefix))
            this.SlabPrefix = "";
        if (this.plugin.IsDefaultValue(this.SlabSecondPrefix))
            this.SlabSecondPrefix = "";
        if (this.plugin.IsDefaultValue(this.SlabStartNum))
            this.SlabStartNum = 0;
        if (this.plugin.IsDefaultValue(this.SlabSecondStartNum))
            this.SlabSecondStartNum = 0;
        if (this.plugin.IsDefaultValue(this.SlabMaterial))
            this.SlabMaterial = ResourceStrings.LookupString(21738);
        if (this.plugin.IsDefaultValue(this.SlabName))
            this.SlabName = ResourceStrings.LookupString(21731);
        if (this.plugin.IsDefaultValue(this.SlabClass))
            this.SlabClass = ResourceStrings.LookupString(21758);
        if (this.plugin.IsDefaultValue(this.SlabComment))
            this.SlabComment = "";
        if (this.plugin.IsDefaultValue(this.SlabFinish))
            this.SlabFinish = "";
        // A plugin default or non-positive value becomes 0, so the play can never be negative
        // after this step.
        if (this.plugin.IsDefaultValue(this.PlayBetweenSlabs) || Compare.LE(this.PlayBetweenSlabs, 0))
            this.PlayBetweenSlabs = 0;
        if (this.plugin.IsDefaultValue(this.SlabType))
            this.SlabType = 0;
        if (this.plugin.IsDefaultValue(this.SlabBeamPrefix))
            this.SlabBeamPrefix = "";
        if (this.plugin.IsDefaultValue(this.SlabJoin))
            this.SlabJoin = 0;
        if (this.plugin.IsDefaultValue(this.UnifySlabs))
            this.UnifySlabs = 0;
        // Both size tolerances use 100 and the angle tolerance uses 0 when left at default.
        if (this.plugin.IsDefaultValue(this.UnifyBiggerTolerance))
            this.UnifyBiggerTolerance = 100d;
        if (this.plugin.IsDefaultValue(this.UnifySmallerTolerance))
            this.UnifySmallerTolerance = 100d;
        if (this.plugin.IsDefaultValue(this.UnifyAngleTolerance))
            this.UnifyAngleTolerance = 0d;
        if (this.plugin.IsDefaultValue(this.LeftBorder))
            this.LeftBorder = 0;
        if (this.plugin.IsDefaultValue(this.LeftBorderProfile))
            this.LeftBorderProfile = ResourceStrings.LookupString(21755);
        if (this.plugin.IsDefaultValue(this.LeftBorderPrefix))
            this.LeftBorderPrefix = "";
        if (this.plugin.IsDefaultValue(this.LeftBorderSecondPrefix))
            this.LeftBorderSecondPrefix = "";
        if (this.plugin.IsDefaultValue(this.LeftBorderStartNum))
            this.LeftBorderStartNum = 0;
        if (this.plugin.IsDefaultValue(this.LeftBorderSecondStartNum))
            this.LeftBorderSecondStartNum = 0;
        // For the left border the class is checked before the name, the reverse of the right
        // border; each check is independent, so the order does not change the result.
        if (this.plugin.IsDefaultValue(this.LeftBorderClass))
            this.LeftBorderClass = ResourceStrings.LookupString(21758);
        if (this.plugin.IsDefaultValue(this.LeftBorderName))
            this.LeftBorderName = ResourceStrings.LookupString(21747);
        if (this.plugin.IsDefaultValue(this.LeftBorderComment))
            this.LeftBorderComment = "";
        if (this.plugin.IsDefaultValue(this.LeftBorderFinish))
            this.LeftBorderFinish = "";
        if (this.plugin.IsDefaultValue(this.LeftBorderRotation))
            this.LeftBorderRotation = 0;
        if (this.plugin.IsDefaultValue(this.RightBorder))
            this.RightBorder = 0;
        if (this.plugin.IsDefaultValue(this.RightBorderProfile))
            this.RightBorderProfile = ResourceStrings.LookupString(21755);
        if (this.plugin.IsDefaultValue(this.RightBorderPrefix))
            this.RightBorderPrefix = "";
        if (this.plugin.IsDefaultValue(this.RightBorderSecondPrefix))
            this.RightBorderSecondPrefix = "";
        if (this.plugin.IsDefaultValue(this.RightBorderStartNum))
            this.RightBorderStartNum = 0;
        if (this.plugin.IsDefaultValue(this.RightBorderSecondStartNum))
            this.RightBorderSecondStartNum = 0;
        if (this.plugin.IsDefaultValue(this.RightBorderName))
            this.RightBorderName = ResourceStrings.LookupString(21747);
        if (this.plugin.IsDefaultValue(this.RightBorderClass))
            this.RightBorderClass = ResourceStrings.LookupString(21758);
        if (this.plugin.IsDefaultValue(this.RightBorderComment))
            this.RightBorderComment = "";
        if (this.plugin.IsDefaultValue(this.RightBorderFinish))
            this.RightBorderFinish = "";
        if (this.plugin.IsDefaultValue(this.RightBorderRotation))
            this.RightBorderRotation = 0;
        // Last fallback; after this line no field holds a plugin default value.
        if (this.plugin.IsDefaultValue(this.BorderPosition))
            this.BorderPosition = 0;
    }

    /// <summary>
    /// Copies the plugin's stored settings into this object and applies fallbacks; the selections
    /// stay empty until ReadInputs is called.
    /// </summary>
    public SlabOnBeamModel(Tekla.Structures.Plugins.PluginBase plugin, ObnoLia.StructuresData data) {
        // Starts as valid so that only ReadInputs can later mark the run as invalid.
        this.IsValid = true;

        // Assigned before SetDefaults is called, since that method calls into the plugin for every
        // field.
        this.plugin = plugin;
        // Creates the connection used later by ReadInputs to turn identifiers into model objects.
        this.Model = new Tekla.Structures.Model.Model();

        // Each value is copied one to one; the fallbacks for defaults are applied afterwards in
        // SetDefaults, not here.
        this.LeftLeftDist = data.LeftLeftDist;
        this.LeftRightDist = data.LeftRightDist;
        this.MainLeftDist = data.MainLeftDist;
        this.MainRightDist = data.MainRightDist;
        this.RightLeftDist = data.RightLeftDist;
        this.RightRightDist = data.RightRightDist;
        this.MainLeftSlab = data.MainLeftSlab;
        this.MainRightSlab = data.MainRightSlab;
        this.LeftSecondaryObjects = data.LeftSecondaryObjects;
        this.LeftSecondaryClasses = data.LeftSecondaryClasses;
        this.LeftSecondaryNames = data.LeftSecondaryNames;
        this.LeftSecondaryFilter = data.LeftSecondaryFilter;
        this.LeftMainObjects = data.LeftMainObjects;
        this.LeftMainClasses = data.LeftMainClasses;
        this.LeftMainNames = data.LeftMainNames;
        this.LeftMainFilter = data.LeftMainFilter;
        this.RightMainObjects = data.RightMainObjects;
        this.RightMainClasses = data.RightMainClasses;
        this.RightMainNames = data.RightMainNames;
        this.RightMainFilter = data.RightMainFilter;
        this.RightSecondaryObjects = data.RightSecondaryObjects;
        this.RightSecondaryClasses = data.RightSecondaryClasses;
        this.RightSecondaryNames = data.RightSecondaryNames;
        this.RightSecondaryFilter = data.RightSecondaryFilter;
        this.SlabProfileThickness = data.SlabProfileThickness;
        this.SlabProfileWidth = data.SlabProfileWidth;
        this.SlabPrefix = data.SlabPrefix;
        // The data object's second prefix and second start number go into the Second properties,
        // here and for both borders.
        this.SlabSecondPrefix = data.SlabPrefix2;
        this.SlabStartNum = data.SlabStartNum;
        this.SlabSecondStartNum = data.SlabStartNum2;
        this.SlabMaterial = data.SlabMaterial;
        this.SlabName = data.SlabName;
        this.SlabClass = data.SlabClass;
        this.SlabComment = data.SlabComment;
        this.SlabFinish = data.SlabFinish;
        this.PlayBetweenSlabs = data.PlayBetweenSlabs;
        this.SlabType = data.SlabType;
        this.SlabBeamPrefix = data.SlabBeamPrefix;
        this.SlabJoin = data.SlabJoin;
        this.UnifySlabs = data.UnifySlabs;
        this.UnifyBiggerTolerance = data.UnifyBiggerTolerance;
        this.UnifySmallerTolerance = data.UnifySmallerTolerance;
        this.UnifyAngleTolerance = data.UnifyAngleTolerance;
        this.LeftBorder = data.LeftBorder;
        this.LeftBorderProfile = data.LeftBorderProfile;
        this.LeftBorderPrefix = data.LeftBorderPrefix;
        this.LeftBorderSecondPrefix = data.LeftBorderPrefix2;
        this.LeftBorderStartNum = data.LeftBorderStartNum;
        this.LeftBorderSecondStartNum = data.LeftBorderStartNum2;
        this.LeftBorderName = data.LeftBorderName;
        this.LeftBorderClass = data.LeftBorderClass;
        this.LeftBorderComment = data.LeftBorderComment;
        this.LeftBorderFinish = data.LeftBorderFinish;
        this.LeftBorderRotation = data.LeftBorderRotation;
        this.RightBorder = data.RightBorder;
        this.RightBorderProfile = data.RightBorderProfile;
        this.RightBorderPrefix = data.RightBorderPrefix;
        this.RightBorderSecondPrefix = data.RightBorderPrefix2;
        this.RightBorderStartNum = data.RightBorderStartNum;
        this.RightBorderSecondStartNum = data.RightBorderStartNum2;
        this.RightBorderName = data.RightBorderName;
        this.RightBorderClass = data.RightBorderClass;
        this.RightBorderComment = data.RightBorderComment;
        this.RightBorderFinish = data.RightBorderFinish;
        this.RightBorderRotation = data.RightBorderRotation;
        this.BorderPosition = data.BorderPosition;

        // Must run after all copies above, since it inspects the copied values and overwrites only
        // those still at the plugin default.
        SetDefaults();
    }
}
