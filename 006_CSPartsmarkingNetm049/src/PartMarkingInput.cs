/*
 * Copies the saved settings from StructuresData, then replaces each value the plugin reports as
 * unset with a fallback, so later code sees filled-in settings. It also gathers drawing input:
 * GetInputFromForm asks the first input definition for its input and clears mallManageriArvuti
 * when there is nothing to read or the call fails.
 */
using System.Collections.Generic;
using pelnovel;

using CS_Parts_marking_Net_m049;
using Tekla.Structures.Plugins;
using Tekla.Structures.Model;
using ComponentAttributes = System.Collections.Hashtable;

class PartMarkingInput
{
    #region Internal Data Memmber
    /// <summary>
    /// Keeps the last list passed to GetInputFromForm.
    /// </summary>
    private List<DrawingPluginBase.InputDefinition> thisData;
    /// <summary>
    /// Supplies IsDefaultValue to AssignDefaults; a null plugin makes the constructor throw when
    /// AssignDefaults runs.
    /// </summary>
    private CSPartsmarkingNetm049Plugin thisPlugInForm;
    #endregion

    #region Public Properties
    public string textMark1;
    public string textMark1PosAttr;
    public int createMark1;
    public int partPosMark1;
    public string mark1Items;

    public string textMark2;
    public string textMark2PosAttr;
    public int createMark2;
    public int partPosMark2;
    public string mark2Items;



    public int indexCB1;
    public double A2Prop;
    public double A1Prop;

    public int lineType;
    public int lineColor;
    public int lineArrow;
    #endregion

    #region Public Properties
    public Model modeliGraafiliselt { get; protected set; }
    public bool mallManageriArvuti { get; protected set; }
    public ModelObject katsetatavObjekt { get; protected set; }

    #endregion

    /// <summary>
    /// Sets mallManageriArvuti true and creates a new Model before copying; AssignDefaults runs
    /// last so it judges the copied values.
    /// </summary>
    public PartMarkingInput(CSPartsmarkingNetm049Plugin katsetuse, StructuresData andmed)
    {
        mallManageriArvuti = true;
        thisPlugInForm = katsetuse;
        modeliGraafiliselt = new Model();

        textMark1 = andmed.textMark1;
        textMark1PosAttr = andmed.textMark1PosAttr;
        createMark1 = andmed.createMark1;
        partPosMark1 = andmed.partPosMark1;
        mark1Items = andmed.mark1Items;
        textMark2 = andmed.textMark2;
        textMark2PosAttr = andmed.textMark2PosAttr;
        createMark2 = andmed.createMark2;
        partPosMark2 = andmed.partPosMark2;
        mark2Items = andmed.mark2Items;

        indexCB1 = andmed.indexCB1;
        A1Prop = andmed.A1Prop;
        A2Prop = andmed.A2Prop;

        lineType = andmed.lineType;
        lineColor = andmed.lineColor;
        lineArrow = andmed.lineArrow;
        AssignDefaults();
   }

    /// <summary>
    /// Only the first definition is asked, and the value GetInput returns is not kept; a null or
    /// empty list, or an exception, sets mallManageriArvuti false, while success leaves it as it
    /// was.
    /// </summary>
    public void GetInputFromForm(List<DrawingPluginBase.InputDefinition> inputList)
    {
        try
        {
            thisData = inputList;
            if ((thisData != null) && (thisData.Count > 0))
                inputList[0].GetInput();
            else
                mallManageriArvuti = false;
        }
        catch { mallManageriArvuti = false; }

    }
    /// <summary>
    /// Called before the dialog opens; it has no visible effect: the values AssignDefaults set stand.
    /// </summary>
    public void OrderDialog() { }
    /// <summary>
    /// Text and position attribute names fall back to "MassPartMarkingLineAttributes", item lists
    /// to an empty string, and every number to 0; values the plugin does not report as unset are
    /// kept.
    /// </summary>
    public void AssignDefaults()
    {
        if (thisPlugInForm.IsDefaultValue(textMark1))
            textMark1 = "MassPartMarkingLineAttributes";

        if (thisPlugInForm.IsDefaultValue(textMark1PosAttr))
            textMark1PosAttr = "MassPartMarkingLineAttributes";

        if (thisPlugInForm.IsDefaultValue(createMark1))
            createMark1 = 0;

        if (thisPlugInForm.IsDefaultValue(partPosMark1))
            partPosMark1 = 0;

        if (thisPlugInForm.IsDefaultValue(mark1Items))
            mark1Items = "";

        if (thisPlugInForm.IsDefaultValue(textMark2))
            textMark2 = "MassPartMarkingLineAttributes";

        if (thisPlugInForm.IsDefaultValue(textMark2PosAttr))
            textMark2PosAttr = "MassPartMarkingLineAttributes";

        if (thisPlugInForm.IsDefaultValue(createMark2))
            createMark2 = 0;

        if (thisPlugInForm.IsDefaultValue(partPosMark2))
            partPosMark2 = 0;

        if (thisPlugInForm.IsDefaultValue(mark2Items))
            mark2Items = "";

        if (thisPlugInForm.IsDefaultValue(indexCB1))
            indexCB1 = 0;

        if (thisPlugInForm.IsDefaultValue(A1Prop))
            A1Prop = 0;

        if (thisPlugInForm.IsDefaultValue(A2Prop))
            A2Prop = 0;

        if (thisPlugInForm.IsDefaultValue(lineType))
            lineType = 0;

        if (thisPlugInForm.IsDefaultValue(lineColor))
            lineColor = 0;

        if (thisPlugInForm.IsDefaultValue(lineArrow))
            lineArrow = 0;
    }
}
