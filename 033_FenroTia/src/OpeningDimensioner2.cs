/*
 * Turns the plugin's StructuresData into typed settings for dimensioning around openings and outer
 * borders, and then checks the drawing input. The constructor copies every field, converts 1/0
 * switches to bools and location codes to Constants.borderTextLocation, and finally calls
 * ApplyDefaults so unset values get fixed fallbacks. ProcessInputs is a separate step: it records
 * the input definitions and clears IsValid if there are none or if reading the first one throws.
 * IsValid starts true, and nothing here sets it back once it is cleared.
 */
using System.Collections.Generic;
using Tekla.Structures.Plugins;
using FenroTia;

internal class OpeningDimensioner2
{
    public bool OutsideDimensionEnabled;
    public int OutsideLongitudinal;
    public string OutsideLongProperty;
    public int OutsideTransversal;
    public string OutsideTranProperty;
    public double OutsideMinDimension;

    public bool OpenDimensionEnabled;
    public int OpenLongitudinal;
    public string OpenLongProperty;
    public int OpenTransversal;
    public string OpenTranProperty;
    public double OpenMinDimension;

    public string ClassList;
    public string NameList;

    public bool OutsideSimpleEnabled;
    public string OutsideSimpleTextProperties;
    public Constants.borderTextLocation OutsideSimpleTextLocation;
    public double OutsideMinSimple;

    public bool OpeningSimpleEnabled;
    public string OpeningSimpleTextProperties;
    public Constants.borderTextLocation OpeningSimpleTextLocation;
    public double OpeningMinSimple;

    public double SimpleTextDistance;

    public Tekla.Structures.Model.Model CurrentModel
    {
        get;
        protected set;
    }

    /// <summary>
    /// True from construction; only ProcessInputs clears it.
    /// </summary>
    public bool IsValid
    {
        get;
        protected set;
    }

    public Tekla.Structures.Model.ModelObject SelectedObject
    {
        get;
        protected set;
    }

    /// <summary>
    /// thePlugin must be assigned before the ApplyDefaults call at the end, because ApplyDefaults
    /// calls thePlugin.IsDefaultValue; a null plugin would throw there.
    /// </summary>
    public OpeningDimensioner2(FenroTiaPlugin currencyPlugin, StructuresData currenyStructureData)
    {
        IsValid = true;

        thePlugin = currencyPlugin;

        CurrentModel = new Tekla.Structures.Model.Model();

        // Only exactly 1 turns a section on; 0, any other number or an unset value leaves it off.
        // The same rule holds for the other three switches.
        OutsideDimensionEnabled = currenyStructureData.outsideDimension == 1;
        OutsideLongitudinal = currenyStructureData.outsideLongitudnial;
        OutsideLongProperty = currenyStructureData.outsideLongProperty;
        OutsideTransversal = currenyStructureData.outsideTransversal;
        OutsideTranProperty = currenyStructureData.outsideTranProperty;
        OutsideMinDimension = currenyStructureData.outsideMinDimension;

        OpenDimensionEnabled = currenyStructureData.openDimension == 1;
        OpenLongitudinal = currenyStructureData.openLongitudnial;
        OpenLongProperty = currenyStructureData.openLongProperty;
        OpenTransversal = currenyStructureData.openTransversal;
        OpenTranProperty = currenyStructureData.openTranProperty;
        OpenMinDimension = currenyStructureData.openMinDimension;

        ClassList = currenyStructureData.classList;
        NameList = currenyStructureData.nameList;

        OutsideSimpleEnabled = currenyStructureData.outsideSimple == 1;
        OutsideSimpleTextProperties = currenyStructureData.outsideSimpleTextProperties;
        
        // MIDDLE is the fallback: code 1 gives FIRST_QUARTER, 2 gives LAST_QUARTER, and 0, 3 or
        // any other value stays MIDDLE. ApplyDefaults never touches the locations, so an unset
        // code also ends up as MIDDLE.
        OutsideSimpleTextLocation = Constants.borderTextLocation.MIDDLE;
        if (currenyStructureData.outsideSimpleTextLocation == 1)
            OutsideSimpleTextLocation = Constants.borderTextLocation.FIRST_QUARTER;
        else if(currenyStructureData.outsideSimpleTextLocation == 2)
            OutsideSimpleTextLocation = Constants.borderTextLocation.LAST_QUARTER;

        OutsideMinSimple = currenyStructureData.outsideMinSimple;

        OpeningSimpleEnabled = currenyStructureData.openingSimple == 1;
        OpeningSimpleTextProperties = currenyStructureData.openingSimpleTextProperties;

        OpeningSimpleTextLocation = Constants.borderTextLocation.MIDDLE;
        if (currenyStructureData.openingSimpleTextLocation == 1)
            OpeningSimpleTextLocation = Constants.borderTextLocation.FIRST_QUARTER;
        else if (currenyStructureData.openingSimpleTextLocation == 2)
            OpeningSimpleTextLocation = Constants.borderTextLocation.LAST_QUARTER;

        OpeningMinSimple = currenyStructureData.openingMinSimple;

        SimpleTextDistance = currenyStructureData.simpleTextDistance;

        // Runs last so that it checks the values just copied from the structure data.
        ApplyDefaults();
    }

    /// <summary>
    /// Stores the list even when it is null or empty, so the inputDefinitions field always reflects
    /// the last call.
    /// </summary>
    public void ProcessInputs(List<DrawingPluginBase.InputDefinition> inputDefinitions)
    {
        try
        {
            this.inputDefinitions = inputDefinitions;

            // A null or empty list marks the instance invalid without throwing.
            if (this.inputDefinitions != null && this.inputDefinitions.Count != 0)
            {
                // Only the first definition is read, and its result is not kept here; any
                // exception it raises is caught below and marks the instance invalid.
                inputDefinitions[0].GetInput();
            }
            else
            {
                IsValid = false;
            }
        }
        catch
        {
            IsValid = false;
        }
    }

    /// <summary>
    /// Replaces each value the plugin reports as default with a fixed fallback: counts become 0,
    /// minimum sizes 100, the text distance 1, the class and name lists empty, and every property
    /// name one shared resource string. Enabled switches and text locations are not checked here
    /// because the constructor has already resolved them.
    /// </summary>
    public void ApplyDefaults()
    {
        if (thePlugin.IsDefaultValue(OutsideLongitudinal))
            OutsideLongitudinal = 0;

        if (thePlugin.IsDefaultValue(OutsideLongProperty))
            OutsideLongProperty = StringResources.GetResourceString(29450);

        if (thePlugin.IsDefaultValue(OutsideTransversal))
            OutsideTransversal = 0;

        if (thePlugin.IsDefaultValue(OutsideTranProperty))
            OutsideTranProperty = StringResources.GetResourceString(29450);

        if (thePlugin.IsDefaultValue(OutsideMinDimension))
            OutsideMinDimension = 100;

        if (thePlugin.IsDefaultValue(OpenLongitudinal))
            OpenLongitudinal = 0;

        if (thePlugin.IsDefaultValue(OpenLongProperty))
            OpenLongProperty = StringResources.GetResourceString(29450);

        if (thePlugin.IsDefaultValue(OpenTransversal))
            OpenTransversal = 0;

        if (thePlugin.IsDefaultValue(OpenTranProperty))
            OpenTranProperty = StringResources.GetResourceString(29450);

        if (thePlugin.IsDefaultValue(OpenMinDimension))
            OpenMinDimension = 100;

        if (thePlugin.IsDefaultValue(ClassList))
            ClassList = "";

        if (thePlugin.IsDefaultValue(NameList))
            NameList = "";

        if (thePlugin.IsDefaultValue(OutsideSimpleTextProperties))
            OutsideSimpleTextProperties = StringResources.GetResourceString(29450);

        if (thePlugin.IsDefaultValue(OutsideMinSimple))
            OutsideMinSimple = 100;

        if (thePlugin.IsDefaultValue(OpeningSimpleTextProperties))
            OpeningSimpleTextProperties = StringResources.GetResourceString(29450);

        if (thePlugin.IsDefaultValue(OpeningMinSimple))
            OpeningMinSimple = 100;

        if (thePlugin.IsDefaultValue(SimpleTextDistance))
            SimpleTextDistance = 1;
    }

    /// <summary>
    /// Null until ProcessInputs is called.
    /// </summary>
    private List<DrawingPluginBase.InputDefinition> inputDefinitions;

    /// <summary>
    /// Set only in the constructor; ApplyDefaults depends on it.
    /// </summary>
    private FenroTiaPlugin thePlugin;
}
