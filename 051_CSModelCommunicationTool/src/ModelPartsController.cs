/*
 * Keeps three index-aligned lists, modelObjects, sourceParts and displayParts, where entry i of
 * each refers to the same model object, and keeps them aligned while either row list is sorted. A
 * sort first relinks each row's part to the model object at its index and sets the static
 * sortColumn that DataPart.CompareTo reads. It then sorts one list and rebuilds modelObjects and
 * the other row list in the new order by matching Identifier.ID. The Write methods push one column
 * of sourceParts back into the model as user properties, skipping grids, and commit once at the
 * end.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;

using Tekla.Structures.Model;

using CS_Model_Communication_Tool;

internal class ModelPartsController
{
    /// <summary>
    /// Holds one entry per source part once ResetRowStates has run, each starting with TargetIndex
    /// -1.
    /// </summary>
    public List<RowState> rowStates;
    private Model StructuresModel;
    public List<int> modelIds;
    public List<ModelObject> modelObjects;
    public List<DataPart> sourceParts;
    public List<DataPart> displayParts;
    /// <summary>
    /// Static, so it is shared by every controller and every DataPart comparison. The sort methods
    /// set it immediately before calling Sort.
    /// </summary>
    public static SortColumn sortColumn;

    public enum SortColumn
    {
        OrderNumber, Id, Assembly, PartAssembly, Name, Selection, ClassPart, BottomLevel, TopLevel, CogX, CogY,
        /// <summary>
        /// Reserved has no case in DataPart.CompareTo, so sorting by it compares every pair as
        /// equal.
        /// </summary>
        CogZ, Material, Reserved, Weight
    }//endEnum

    public class RowState
    {
        public int Index;
        public int TargetIndex;

        public RowState()
        {
            this.Index = 0;
            this.TargetIndex = -1;
        }

        public RowState(int id)
        {
            this.Index = id;
            this.TargetIndex = -1;
        }
    }

    public ModelPartsController(Model model)
    {
        rowStates = new List<RowState>();
        StructuresModel = model;

        modelIds = new List<int>();
        modelObjects = new List<ModelObject>();

        sourceParts = new List<DataPart>();
        displayParts = new List<DataPart>();
    }//endConstructor

    /// <summary>
    /// Compares the text against each model object's Identifier.ID rendered as a string, so "1234"
    /// matches ID 1234. Returns the first matching index, or -1 when nothing matches or the list is
    /// empty.
    /// </summary>
    public int FindIndexByIdentifier(string idToFind)
    {
        for (int i = 0; i < modelObjects.Count; i++)
        {
            if (idToFind == modelObjects[i].Identifier.ID.ToString())
                return (i);
        }//endFor(i)
        return (-1);
    }//endFindIndexByIdentifier

    public void ResetRowStates()
    {
        // This clears rowStates and adds one entry per source part, so repeated calls do not
        // add duplicate entries.
        rowStates.Clear();
        for (int i = 0; i < sourceParts.Count; i++)
        {
            rowStates.Add(new RowState(i));
        }//endFor(i)
    }//endResetRowStates

    /// <summary>
    /// Relies on sourceParts and displayParts being at least as long as modelObjects and aligned by
    /// index. A null order number is written as 0. A failed SetUserProperty makes the result false,
    /// but the loop goes on. On success the value is copied into displayParts at the same index.
    /// </summary>
    public bool WriteOrderNumberProperty(string userPropertyOrderNumber)
    {
        bool result = true;
        for (int i = 0; i < modelObjects.Count; i++)
        {
            Type t = modelObjects[i].GetType();
            // Grid objects are skipped, and their rows are left unchanged.
            if (!t.Equals(typeof(Tekla.Structures.Model.Grid)))
            {
                if (!modelObjects[i].SetUserProperty(userPropertyOrderNumber, 
                    this.sourceParts[i].orderNumber.GetValueOrDefault()))
                {
                    result = false;
                    continue;
                }//endIfSetUserProperty
                else
                {
                    this.displayParts[i].orderNumber = this.sourceParts[i].orderNumber;
                }//endElse
            }//endIfNotGrid
        }//endFor(i)
        // CommitChanges runs once after the loop, even when some writes failed.
        this.StructuresModel.CommitChanges();
        return (result);
    }//endWriteOrderNumberProperty

    /// <summary>
    /// Writes each source row's assembly text. Unlike the other two writes, it does not copy the
    /// value into displayParts.
    /// </summary>
    public bool WriteAssemblyProperty(string userPropertyAssembly)
    {
        bool result = true;
        for (int i = 0; i < modelObjects.Count; i++)
        {
            Type t = modelObjects[i].GetType();
            if (!t.Equals(typeof(Tekla.Structures.Model.Grid)))
            {
                if (!modelObjects[i].SetUserProperty(userPropertyAssembly, 
                    this.sourceParts[i].assembly))
                {
                    result = false;
                    continue;
                }//endIfSetUserProperty
            }//endIfNotGrid
        }//endFor(i)
        this.StructuresModel.CommitChanges();
        return (result);
    }//endWriteAssemblyProperty


    /// <summary>
    /// Follows the same flow as WriteOrderNumberProperty. A null weight is written as 0, and each
    /// successful write copies the rounded weight into displayParts.
    /// </summary>
    public bool WriteWeightProperty(string userPropertyWeight)
    {
        bool result = true;
        for (int i = 0; i < modelObjects.Count; i++)
        {
            Type t = modelObjects[i].GetType();
            if (!t.Equals(typeof(Tekla.Structures.Model.Grid)))
            {
                if (!modelObjects[i].SetUserProperty(userPropertyWeight, 
                    this.sourceParts[i].weight.GetValueOrDefault()))
                {
                    result = false;
                    continue;
                }//endIfSetUserProperty
                else
                {
                    this.displayParts[i].weight = this.sourceParts[i].weight;
                }//endElse
            }//endIfNotGrid
        }//endFor(i)
        this.StructuresModel.CommitChanges();
        return (result);
    }//endWriteWeightProperty


    /// <summary>
    /// Links sourceParts[i] and displayParts[i] to modelObjects[i] for every i, so both row lists
    /// must hold at least as many entries as modelObjects.
    /// </summary>
    private void setPartsData()
    {
        int index = 0;
        while (index < modelObjects.Count)
        {
            DataPart dataPartSelected = sourceParts[index];
            DataPart dataPartFromSelection = displayParts[index];

            ModelObject selectedObject = modelObjects[index];
            dataPartSelected.part = selectedObject;

            dataPartFromSelection.part = modelObjects[index];

            index++;
        }//end_While(index)
    }//end_SetPartsData

    public void SortSourceParts(ModelPartsController.SortColumn tipoOrdenacion, SortOrder direccionOrdenacion)
    {
        this.setPartsData();

        ModelPartsController.sortColumn = tipoOrdenacion;
        // Sorts ascending through DataPart.CompareTo, then reverses the list for descending order.
        // List.Sort is not stable, so rows that compare equal may end up in any order.
        sourceParts.Sort();

        if (direccionOrdenacion == SortOrder.Descending)
            sourceParts.Reverse();

        // Reorders modelObjects and displayParts to follow the new sourceParts order.
        this.SyncDisplayWithModel();
    }//end_SortSourceParts

    public void SortDisplayParts(ModelPartsController.SortColumn column, SortOrder sortOrder)
    {
        int numPartes = this.displayParts.Count;
        
        // An empty display list leaves everything unchanged; SortSourceParts has no such check.
        if (numPartes > 0)
        {
            this.setPartsData();

            ModelPartsController.sortColumn = column;
            displayParts.Sort();

            if (sortOrder == SortOrder.Descending)
                displayParts.Reverse();

            this.SyncSourceWithModel();
        }//end_If(there is something...)
    }//end_SortDisplayParts

    public void SyncDisplayWithModel()
    {            
        // For each source row in order, scans modelObjects for the same Identifier.ID and takes
        // the object and the display row at that index. If sourceParts is ordered B, A and
        // modelObjects is A, B, the result is modelObjects B, A and displayParts [1], [0]. A row
        // with no match is dropped, and an ID found at several indexes adds every match.
        List<DataPart> tmpdataPartsSelected = new 
            List<DataPart>(displayParts.Count);            
        List<ModelObject> tmpListMarkObjects = new 
            List<ModelObject>(modelObjects.Count);

        foreach (DataPart dp in sourceParts)
        {              
            for (int i = 0; i < this.modelObjects.Count; i++)
            {                       
                // Needs dp.part to be set, which setPartsData ensures before each sort.
                int id1 = dp.part.Identifier.ID;
                int id2 = modelObjects[i].Identifier.ID;

                if (id1 == id2)
                {
                    tmpListMarkObjects.Add(this.modelObjects[i]);
                    tmpdataPartsSelected.Add(this.displayParts[i]);
                }// if (id1 == id2)                    
            }//end_for(int i = 0...                
        }//end_foreach(DataPart dp...

        modelObjects = tmpListMarkObjects;
        displayParts = tmpdataPartsSelected;

    }//end_SyncDisplayWithModel

    public void SyncSourceWithModel()
    {
        // Mirrors SyncDisplayWithModel: it follows the displayParts order and rebuilds
        // modelObjects and sourceParts from the matching indexes.
        List<DataPart> tmpdataPartsSelected = new 
            List<DataPart>(sourceParts.Count);
        List<ModelObject> tmpListMarkObjects = new
            List<ModelObject>(modelObjects.Count);

        foreach (DataPart dp in displayParts)
        {
            for (int i = 0; i < this.modelObjects.Count; i++)
            {
                int id1 = dp.part.Identifier.ID;
                int id2 = modelObjects[i].Identifier.ID;

                if (id1 == id2)
                {
                    tmpListMarkObjects.Add(modelObjects[i]);
                    tmpdataPartsSelected.Add(this.sourceParts[i]);
                }// if (id1 == id2)                                        
            }//end_For(int i...
        }//end_foreach(DataPart dp...

        modelObjects = tmpListMarkObjects;
        sourceParts = tmpdataPartsSelected;
    }//end_SyncSourceWithModel
}//end_Class
