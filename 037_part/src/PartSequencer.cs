/*
 * Keeps an ordered list of report rows for chosen Tekla model objects and, in truck-load mode, a
 * list of trucks, and writes sequence and load data back into the model. Rows are added with
 * duplicate and main-part filtering, then moved, renumbered or sorted through a static sort
 * column, and ApplyChanges pushes each row's values through the property writer before one
 * CommitChanges. Rows belong to a truck when their Category equals the truck's Number;
 * RebuildTruckLoads fills trucks in one of three modes by testing candidate trucks in
 * TryAddToTruck, and CalculateTruckTotals recomputes weight, volume, count and size flags. Many
 * truck methods do nothing, or return a fixed value, unless MainDialog.ToolType is the truck-load
 * tool. A separate path moves and marks user properties on the rows' model objects, reaching into
 * reference models and assembly parts.
 */
using System;
using System.Windows.Forms;
using Tekla.Structures.Model;
using Identifier = Tekla.Structures.Identifier;
using System.Collections.Generic;
using CS_Sequence_Tool;
using pelnovel;

internal class PartSequencer
{
    public const double Infinite = 1000000000.0;

    /// <summary>
    /// Static, so it is shared by every instance; ApplyToModelObject reads it to list an assembly's
    /// parts, so it must be set before assemblies are handled.
    /// </summary>
    internal static MainDialog ActiveDialog;
    ModelHelper m_modelHelper;
    Tekla.Structures.Model.Model m_Model;

    /// <summary>
    /// Static and written by SortParts just before Parts.Sort(), which is given no key or comparer
    /// and uses PartReportRow's default comparison.
    /// </summary>
    public static SortColumn CurrentSortColumn;
    /// <summary>
    /// Static and written by SortTruckLoads just before TruckLoads.Sort(), which likewise gets no
    /// key or comparer.
    /// </summary>
    public static TruckSortColumn CurrentTruckSortColumn;

    List<PartReportRow> _parts;
    List<TruckLoad> _truckLoads;
    /// <summary>
    /// Positions in Parts of rows that AddPart found already present; it is only appended to, never
    /// cleared here.
    /// </summary>
    List<int> _duplicateIndices;
    /// <summary>
    /// Sorted truck numbers with repeats removed, rebuilt in full by InsertTruckLoad after each
    /// insert or replace.
    /// </summary>
    List<int> _loadNumbers;

    public enum SortColumn
    {
        Sequence,
        ModelId,
        AssemblyPosition,
        ObjectType,
        Name,
        Profile,
        ClassNumber,
        BottomLevel,
        TopLevel,
        COGX,
        COGY,
        COGZ,
        Material,
        Category,
        Weight,
        Length,
        Height,
        Width,
        Volume,
        ComputedVolume,
        SequenceCode,
        Quantity
    }

    public enum TruckSortColumn
    {
        TruckColumn0,
        TruckColumn1,
        TruckColumn2,
        TruckColumn3,
        TruckColumn4,
        TruckColumn5,
        TruckColumn6,
        TruckColumn7,
        TruckColumn8,
        TruckColumn9,
        TruckColumn10,
        TruckColumn11,
        TruckColumn12,
        TruckColumn13,
        TruckColumn14,
        TruckColumn15,
        TruckColumn16,
        TruckColumn17,
        TruckColumn18,
        TruckColumn19,
        TruckColumn20,
        TruckColumn21,
        TruckColumn22,
        TruckColumn23,
        TruckColumn24
    }

    /// <summary>
    /// Picks how RebuildTruckLoads fills trucks and which limit test TryAddToTruck uses; Reassign
    /// has no branch in TryAddToTruck, so it always returns false there.
    /// </summary>
    public enum FillMode
    {
        Sequential,
        Checked,
        Reassign
    }

    /// <summary>
    /// All four lists start empty; the model is kept for object reselection and for CommitChanges.
    /// </summary>
    public PartSequencer(Tekla.Structures.Model.Model a)
    {
        m_Model = a;
        Parts = new List<PartReportRow>();
        DuplicateIndices = new List<int>();
        TruckLoads = new List<TruckLoad>();
        LoadNumbers = new List<int>();
        m_modelHelper = new ModelHelper();
    }

    public List<PartReportRow> Parts
    {
        get
        {
            return _parts;
        }
        private set
        {
            _parts = value;
        }
    }

    public List<TruckLoad> TruckLoads
    {
        get
        {
            return _truckLoads;
        }
        private set
        {
            _truckLoads = value;
        }
    }

    public List<int> DuplicateIndices
    {
        get
        {
            return _duplicateIndices;
        }
        private set
        {
            _duplicateIndices = value;
        }
    }

    public List<int> LoadNumbers
    {
        get
        {
            return _loadNumbers;
        }
        private set
        {
            _loadNumbers = value;
        }
    }

    /// <summary>
    /// Returns null without adding when the object is not a main part (with testMainPart set) or is
    /// already listed; in both cases itterationNumber is decremented, so the caller's next insert
    /// lands in the same slot. The insert position is itterationNumber, and an out-of-range
    /// position falls back to appending.
    /// </summary>
    public PartReportRow AddPart(ModelObject modelObj, int loadOrderIndex, int loadOrderIndexDiff, ref int itterationNumber, bool testMainPart, IModelPropertyWriter propertyWriter)
    {
        PartReportRow result = null;

        if (testMainPart && !TestMainPart(modelObj))
        {
            itterationNumber -= 1;
            return result;
        }

        bool partAlreadyExist = false;
        int index = 0;
        // Duplicates are found by model object ID, and the first matching row's position is stored
        // in DuplicateIndices.
        foreach (PartReportRow part in Parts)
        {
            if (part.ModelObject.Identifier.ID == modelObj.Identifier.ID)
            {
                partAlreadyExist = true;
                DuplicateIndices.Add(index);
                break;
            }
            index++;
        }

        if (partAlreadyExist)
        {
            itterationNumber -= 1;
            return result;
        }

        result = new PartReportRow(modelObj, propertyWriter);

        try
        {
            // List.Insert throws when the index is negative or above Count; example: with 3 rows
            // and itterationNumber 7, the catch sets itterationNumber to 3 and the row goes at the
            // end, and the caller sees the new value through ref.
            Parts.Insert(itterationNumber, result);
        }
        catch
        {
            itterationNumber = Parts.Count;
            Parts.Insert(itterationNumber, result);
        }

        return result;
    }

    /// <summary>
    /// Out-of-range numbers are ignored rather than thrown.
    /// </summary>
    public void RemovePart(int elementNumber)
    {
        if (elementNumber < 0 || elementNumber >= Parts.Count)
            return;

        Parts.RemoveAt(elementNumber);
    }

    /// <summary>
    /// Resets the row's sequence and load number to Constants.DEF and, in the truck tool, the five
    /// truck fields to defaults, then commits. It returns false only for an out-of-range index;
    /// otherwise true, since the writer's results are not checked.
    /// </summary>
    public bool SavePartProperties(IModelPropertyWriter propertyWriter, int index)
    {
        bool wasSuccessful = true;

        if (index < 0 || index >= Parts.Count)
            return false;

        propertyWriter.SetSequence(Parts[index].ModelObject, Convert.ToInt32(Constants.DEF));
        propertyWriter.SetLoadNumber(Parts[index].ModelObject, Convert.ToInt32(Constants.DEF));

        if (MainDialog.ToolType == MainDialog.TypeOfTool.TruckLoadTool)
        {
            propertyWriter.SetSequenceCode(Parts[index].ModelObject, Constants.DEF_STR);
            propertyWriter.SetQuantity(Parts[index].ModelObject, Convert.ToInt32(Constants.DEF));
            propertyWriter.SetDepartureTime(Parts[index].ModelObject, Convert.ToInt32(Constants.DEF));
            propertyWriter.SetArrivalTime(Parts[index].ModelObject, Constants.DEF_STR);
            propertyWriter.SetInstallLocation(Parts[index].ModelObject, Constants.DEF_STR);
        }

        m_Model.CommitChanges();
        return wasSuccessful;
    }

    /// <summary>
    /// Fetches a fresh model object for every row from its ModelId, then drops rows for which the
    /// selection gives null; i-- keeps the loop from skipping the row that shifts into the removed
    /// slot.
    /// </summary>
    public void ReselectModelObjects()
    {
        for (int i = 0; i < Parts.Count; i++)
            Parts[i].ModelObject = m_Model.SelectModelObject(new Identifier(Convert.ToInt32(Parts[i].ModelId)));

        for (int i = 0; i < Parts.Count; i++)
        {
            if (Parts[i].ModelObject == null)
            {
                Parts.RemoveAt(i);
                i--;
            }
        }
    }

    /// <summary>
    /// The argument is compared with each row's model object ID, not with a list position or
    /// sequence; returns the first matching position or -1.
    /// </summary>
    public int FindPartIndex(int loadSequenceIndex)
    {
        for (int i = 0; i < Parts.Count; i++)
        {
            if (loadSequenceIndex == Parts[i].ModelObject.Identifier.ID)
                return i;
        }
        return -1;
    }

    /// <summary>
    /// Swaps a row with the one after it; the last row returns false since it has nowhere to go.
    /// </summary>
    public bool MovePartDown(int elementIndex)
    {
        if (elementIndex >= Parts.Count - 1)
            return false;

        //set variable to the array element that will be replaced
        PartReportRow pd = Parts[elementIndex];

        //replace array element
        Parts[elementIndex] = Parts[elementIndex + 1];

        //copy the temporary variable to the next element
        Parts[elementIndex + 1] = pd;

        return true;
    }

    /// <summary>
    /// No range check here, so both indices must be valid. newLocation counts positions after the
    /// removal: rows A,B,C,D with (0, 2) give B,C,A,D.
    /// </summary>
    public void MovePart(int elementIndex, int newLocation)
    {
        PartReportRow pd = Parts[elementIndex];
        Parts.RemoveAt(elementIndex);
        Parts.Insert(newLocation, pd);

    }

    /// <summary>
    /// Swaps a row with the one before it; position 0 and position Count return false.
    /// </summary>
    public bool MovePartUp(int elementIndex)
    {
        if (elementIndex == 0)
            return false;

        if (elementIndex == Parts.Count)
            return false;

        //set variable to the array element that will be replaced
        PartReportRow pd = Parts[elementIndex];
        //replace array element
        Parts[elementIndex] = Parts[elementIndex - 1];
        //copy the temporary variable to the next element
        Parts[elementIndex - 1] = pd;

        return true;
    }

    /// <summary>
    /// Gives rows sequence numbers in their current list order; start 10 with step 5 gives 10, 15,
    /// 20.
    /// </summary>
    public void RenumberParts(int loadStart, int loadSepratation)
    {
        int loadSeq = loadStart;
        foreach (PartReportRow pd in Parts)
        {
            pd.Sequence = loadSeq;
            loadSeq += loadSepratation;
        }
    }

    /// <summary>
    /// Descending is the ascending sort reversed.
    /// </summary>
    public void SortParts(SortColumn sortColumn, SortOrder sortOrder)
    {
        CurrentSortColumn = sortColumn;
        Parts.Sort();
        if (sortOrder == SortOrder.Descending)
            Parts.Reverse();
    }

    /// <summary>
    /// Copies the truck's quantity onto every row whose Category equals the truck number; rows with
    /// a null Category never match.
    /// </summary>
    public void AssignLoadToParts(TruckLoad truckLoad)
    {
        foreach (PartReportRow pd in Parts)
        {
            if (pd.Category == truckLoad.Number)
                pd.Quantity = truckLoad.Quantity;
        }
    }

    /// <summary>
    /// Writes each row's sequence and load number and, in the truck tool, its sequence code,
    /// quantity and the truck's departure, arrival and install location, then commits once for all
    /// rows. Because &amp;= evaluates its right side every time, one failed write does not stop
    /// later writes, but the result stays false. errorMessage is shown whether or not all writes
    /// succeeded.
    /// </summary>
    public bool ApplyChanges(IModelPropertyWriter propertyWriter, AddingParts addingDialog, string errorMessage)
    {
        bool wasSuccessful = true;
        DateTime t0 = new DateTime(1970, 1, 1);

        // The progress range has one step more than the row count, and Report is called once per
        // row.
        addingDialog.SetUp(0, Parts.Count + 1);
        for (int i = 0; i < Parts.Count; i++)
        {
            wasSuccessful &= propertyWriter.SetSequence(Parts[i].ModelObject, Parts[i].Sequence.GetValueOrDefault());
            wasSuccessful &= propertyWriter.SetLoadNumber(Parts[i].ModelObject, Parts[i].Category.GetValueOrDefault());

            if (MainDialog.ToolType == MainDialog.TypeOfTool.TruckLoadTool)
            {
                wasSuccessful &= propertyWriter.SetSequenceCode(Parts[i].ModelObject, Parts[i].SequenceCode);
                wasSuccessful &= propertyWriter.SetQuantity(Parts[i].ModelObject, Parts[i].Quantity);

                // Rows whose load number has no matching truck get no time or location writes.
                TruckLoad truckProperty = FindTruckLoad(Parts[i].Category.GetValueOrDefault());
                if (truckProperty != null)
                {
                    // Departure is stored as whole seconds since t0; Convert.ToInt32 rounds the
                    // seconds and throws OverflowException when they fall outside the int range.
                    int intOutOfDeaparture = Convert.ToInt32(truckProperty.LatestDepartTime.Subtract(t0).TotalSeconds);
                    wasSuccessful &= propertyWriter.SetDepartureTime(Parts[i].ModelObject, intOutOfDeaparture);
                    wasSuccessful &= propertyWriter.SetArrivalTime(Parts[i].ModelObject, truckProperty.TimeTruckArrives);
                    wasSuccessful &= propertyWriter.SetInstallLocation(Parts[i].ModelObject, truckProperty.SafeZone);
                }
            }

            addingDialog.Report();
        }

        m_Model.CommitChanges();

        addingDialog.Visible = false;
        MessageBox.Show(errorMessage);

        return wasSuccessful;
    }

    /// <summary>
    /// Climbs parent assemblies recursively until GetAssembly returns null and returns that top
    /// one.
    /// </summary>
    Assembly GetMainAssembly(Assembly a)
    {
        Assembly parent = a.GetAssembly();

        if (parent != null)
            return GetMainAssembly(parent);

        return a;
    }

    /// <summary>
    /// Uses exact type equality, so subclasses of the listed types fall through to the final check.
    /// For the four part types, the object passes only if it is the main part of its top assembly;
    /// the listed assembly, reference and rebar types always pass; a pour object passes; any other
    /// type fails.
    /// </summary>
    bool TestMainPart(ModelObject modelObj)
    {
        System.Type objectType;
        objectType = modelObj.GetType();

        if (objectType == typeof(Part))
        {
            Part part = (Part)modelObj;

            return GetMainAssembly(part.GetAssembly()).GetMainPart().Identifier.ID == part.Identifier.ID;
        }
        else if (objectType == typeof(Beam))
        {
            Beam beam = (Beam)modelObj;

            return GetMainAssembly(beam.GetAssembly()).GetMainPart().Identifier.ID == beam.Identifier.ID;
        }
        else if (objectType == typeof(ContourPlate))
        {
            ContourPlate contourPlate = (ContourPlate)modelObj;

            return GetMainAssembly(contourPlate.GetAssembly()).GetMainPart().Identifier.ID == contourPlate.Identifier.ID;
        }
        else if (objectType == typeof(PolyBeam))
        {
            PolyBeam polyBeam = (PolyBeam)modelObj;

            return GetMainAssembly(polyBeam.GetAssembly()).GetMainPart().Identifier.ID == polyBeam.Identifier.ID;
        }
        else if (objectType == typeof(Assembly) || objectType == typeof(ReferenceModel) || objectType == typeof(ReferenceModelObject) || objectType == typeof(Reinforcement) || objectType == typeof(RebarGroup) || objectType == typeof(RebarMesh) || objectType == typeof(SingleRebar))
        {
            return true;
        }
        return objectType == typeof(PourObject);
    }

    /// <summary>
    /// For each truck, collects the rows carrying its number, resets the truck, then sums weight
    /// and volume and counts the rows. It also checks each row's turned footprint against the
    /// truck's length and width limits. Flags are only ever cleared in this loop, so one oversized
    /// row marks the whole truck.
    /// </summary>
    public void CalculateTruckTotals()
    {
        if (MainDialog.ToolType == MainDialog.TypeOfTool.TruckLoadTool)
        {
            foreach (TruckLoad tp in TruckLoads)
            {
                // We need to set carried weight variable to 0 before updating
                // because otherwise it would just increment.
                List<PartReportRow> truckData = GetTruckParts(tp);
                tp.ResetTruckProperty();

                foreach (PartReportRow pd in truckData)
                {
                    tp.CarriedWeight += pd.Weight.GetValueOrDefault();

                    // Check volume limit
                    if (MainDialog.VolumeType == MainDialog.SAC_VolumeLimit.VOLUME)
                    {
                        // MainDialog.VolumeType decides whether the row's own volume or its
                        // computed volume is added.
                        tp.CarriedVolume += pd.Volume.GetValueOrDefault();
                    }
                    else
                    {
                        tp.CarriedVolume += pd.ComputedVolume.GetValueOrDefault();
                    }
                    tp.NumberOfLoadsPerTruck++;

                    double laodRot = 0.0;
                    try
                    {
                        // The row's SequenceCode is read as a rotation in degrees; text that does
                        // not parse gives 0, meaning no rotation.
                        laodRot = MainDialog.ParseDouble(pd.SequenceCode, null);
                    }
                    catch
                    {
                        laodRot = 0.0;
                    }

                    double[] rotatedShape = TruckCoordinateRot(pd.Length.GetValueOrDefault(), pd.Height.GetValueOrDefault(), laodRot);
                    // The rotated extents are divided by 1000 before comparison with the truck
                    // maximums.
                    if (rotatedShape[0] / 1000.0 > tp.MaxLoadLength)
                        tp.MaxLoadLengthFlag = false;

                    if (rotatedShape[1] / 1000.0 > tp.MaxLoadWidth)
                        tp.MaxLoadWidthFlag = false;

                    // NumberOfLoadsPerTruck grows per row, so this flag clears as soon as the
                    // count passes MaxNumberOfLoads.
                    if (tp.NumberOfLoadsPerTruck > tp.MaxNumberOfLoads)
                        tp.NumberOfLoadsFlag = false;
                }
            }
        }
    }

    /// <summary>
    /// A valid index replaces that truck. Any other index appends, and the new truck is renumbered
    /// only when the list is not empty and its number equals FirstNumber and is already taken.
    /// </summary>
    public void InsertTruckLoad(TruckLoad truckLoad, int index)
    {
        if (MainDialog.ToolType != MainDialog.TypeOfTool.TruckLoadTool)
            return;

        if (index >= 0 && index < TruckLoads.Count)
        {
            TruckLoads[index] = truckLoad;
        }
        else
        {
            if (TruckLoads.Count != 0 && LoadNumberExists(truckLoad.Number) && truckLoad.Number == TruckLoad.FirstNumber)
                truckLoad.Number = GetNextLoadNumber();

            TruckLoads.Add(truckLoad);
        }

        // LoadNumbers is rebuilt from all trucks, sorted, and stripped of repeats; numbers 3, 1, 3
        // become 1, 3.
        LoadNumbers.Clear();
        foreach (TruckLoad truck in TruckLoads)
            LoadNumbers.Add(truck.Number);

        LoadNumbers.Sort();

        for (int i = 0; i < LoadNumbers.Count; i++)
        {
            int next = i + 1;
            if (next >= LoadNumbers.Count)
                break;

            if (LoadNumbers[i] == LoadNumbers[next])
            {
                LoadNumbers.RemoveAt(i);
                i--;
            }
        }
    }

    /// <summary>
    /// Trucks are reset first and then refilled from rows in list order. Sequential and Checked
    /// walk the existing trucks before making new ones; Reassign places rows from the end of the
    /// list into the first truck that accepts them.
    /// </summary>
    public void RebuildTruckLoads(FillMode fillMode)
    {
        if (MainDialog.ToolType != MainDialog.TypeOfTool.TruckLoadTool)
            return;

        RefreshTruckLoads();

        int firstNumber = TruckLoad.FirstNumber;
        List<PartReportRow> rejectedParts = new List<PartReportRow>();
        int truckIndex = 0;
        TruckLoad truck;

        if (fillMode == FillMode.Sequential)
        {
            if (TruckLoads.Count == 0)
                TruckLoads.Add(new TruckLoad(firstNumber));

            // TryAddToTruck swaps in a new object on success, so the current truck is written back
            // into its slot after every row.
            truck = TruckLoads[truckIndex++];
            foreach (PartReportRow pd in Parts)
            {
                // On rejection the row goes into the next truck with no limit test, so in
                // Sequential mode every row ends up in some truck.
                if (!TryAddToTruck(ref truck, pd, FillMode.Sequential))
                {
                    if (truckIndex < TruckLoads.Count)
                    {
                        truck = TruckLoads[truckIndex++];
                    }
                    else
                    {
                        truck = new TruckLoad(GetNextLoadNumber());
                        truckIndex++;
                        TruckLoads.Add(truck);
                    }
                    truck.AddLoad(pd);
                }
                TruckLoads[truckIndex - 1] = truck;
            }
            return;
        }

        if (fillMode == FillMode.Checked)
        {
            if (TruckLoads.Count == 0)
                TruckLoads.Add(new TruckLoad(firstNumber));

            truck = TruckLoads[truckIndex++];
            foreach (PartReportRow pd in Parts)
            {
                if (!TryAddToTruck(ref truck, pd, FillMode.Checked))
                {
                    bool isNewTruck = false;
                    TruckLoad previousTruck = truck;
                    if (truckIndex < TruckLoads.Count)
                    {
                        truck = TruckLoads[truckIndex++];
                    }
                    else
                    {
                        truck = new TruckLoad(GetNextLoadNumber());
                        truckIndex++;
                        TruckLoads.Add(truck);
                        isNewTruck = true;
                    }

                    // The next truck is tested on a candidate built with new TruckLoad(truck), so
                    // a rejected part never reaches the truck kept in the list.
                    TruckLoad candidate = new TruckLoad(truck);
                    candidate.AddLoad(pd);
                    if (!candidate.AllLimitsOk)
                    {
                        rejectedParts.Add(pd);
                        // A truck created only for this part is removed again, so rejection leaves
                        // no empty new truck behind.
                        if (isNewTruck)
                            TruckLoads.RemoveAt(TruckLoads.Count - 1);

                        // After a rejection, filling carries on with the previous truck, and the
                        // rejected part loses its load number at the end. The previous truck is the
                        // one filled so far.
                        truckIndex--;
                        truck = previousTruck;
                    }
                    else
                    {
                        truck = candidate;
                    }
                }
                TruckLoads[truckIndex - 1] = truck;
            }

            foreach (PartReportRow pd in rejectedParts)
                pd.Category = null;

            return;
        }

        if (fillMode != FillMode.Reassign)
            return;

        RefreshTruckLoads();
        // Rows are consumed from the end of this working list, so the last row in Parts is placed
        // first.
        List<PartReportRow> remainingParts = new List<PartReportRow>(Parts);
        List<PartReportRow> placedParts = new List<PartReportRow>(Parts.Count);

        while (remainingParts.Count > 0)
        {
            PartReportRow lastPart = remainingParts[remainingParts.Count - 1];
            truckIndex = FindFittingTruck(lastPart);
            if (truckIndex == -1)
            {
                // If no existing truck takes the row, a new empty truck is opened when the row
                // would fit an empty one; otherwise TruckLoad.CreateFor builds a truck for that
                // row alone and the row is dropped from the working list.
                if (FitsEmptyTruck(lastPart))
                {
                    TruckLoads.Add(new TruckLoad(GetNextLoadNumber()));
                    truckIndex = TruckLoads.Count - 1;
                }
                else
                {
                    TruckLoads.Add(TruckLoad.CreateFor(lastPart, GetNextLoadNumber()));
                    remainingParts.RemoveAt(remainingParts.Count - 1);
                }
            }

            // A row handled by CreateFor leaves truckIndex at -1, so the loop moves on without a
            // second AddLoad.
            if (truckIndex == -1)
                continue;

            TruckLoads[truckIndex].AddLoad(lastPart);
            placedParts.Add(lastPart);
            remainingParts.RemoveAt(remainingParts.Count - 1);
        }

        foreach (PartReportRow pd in rejectedParts)
            pd.Category = null;
    }

    public void ClearTruckLoads()
    {
        if (MainDialog.ToolType == MainDialog.TypeOfTool.TruckLoadTool)
            TruckLoads.Clear();
    }

    /// <summary>
    /// In the truck tool, reports whether any truck carries the number, and a null argument matches
    /// no truck. The sequence tool always gets true, and any other tool gets false.
    /// </summary>
    public bool LoadNumberExists(int? loadNumber)
    {
        if (MainDialog.ToolType == MainDialog.TypeOfTool.TruckLoadTool)
        {
            foreach (TruckLoad truck in TruckLoads)
            {
                if (truck.Number == loadNumber)
                    return true;
            }
            return false;
        }

        if (MainDialog.ToolType == MainDialog.TypeOfTool.SequenceTool)
            return true;

        return false;
    }

    /// <summary>
    /// An out-of-range index is swallowed by the empty catch, leaving the list unchanged.
    /// </summary>
    public void RemoveTruckLoad(int index)
    {
        if (MainDialog.ToolType == MainDialog.TypeOfTool.TruckLoadTool)
        {
            try
            {
                TruckLoads.RemoveAt(index);
            }
            catch
            {
            }
        }
    }

    public void SortTruckLoads(TruckSortColumn truckSortColumn, SortOrder sortOrder)
    {
        if (MainDialog.ToolType != MainDialog.TypeOfTool.TruckLoadTool)
            return;

        CurrentTruckSortColumn = truckSortColumn;
        TruckLoads.Sort();
        if (sortOrder == SortOrder.Descending)
            TruckLoads.Reverse();
    }

    /// <summary>
    /// Calls ResetTruckProperty on every truck, without any tool check.
    /// </summary>
    public void RefreshTruckLoads()
    {
        foreach (TruckLoad truck in TruckLoads)
            truck.ResetTruckProperty();
    }

    double DegreesToRadians(double degrees)
    {
        return Math.PI * degrees / 180.0;
    }

    /// <summary>
    /// Returns the axis-aligned extent of a length x width rectangle turned by angle. The angle is
    /// first folded into 0..90: 120 becomes 60, 200 becomes 20, 300 becomes 60. Example: 10000 x
    /// 2000 at 30 degrees gives 8660 + 1000 = 9660 and 5000 + 1732 = 6732. At 90 degrees it gives
    /// 2000 and 10000.
    /// </summary>
    double[] TruckCoordinateRot(double length, double width, double angle)
    {
        double[] result = new double[2];

        // Both loops bring the angle into 0..360 before folding; -30 becomes 330, which folds to
        // 30.
        while (angle >= 360.0)
            angle -= 360.0;

        while (angle < 0.0)
            angle += 360.0;

        if (angle > 90.0 && angle <= 180.0)
            angle = 180.0 - angle;
        else if (angle > 180.0 && angle < 270.0)
            angle = angle - 180.0;
        else if (angle >= 270.0 && angle < 360.0)
            angle = 360.0 - angle;

        double lengthX = length * Math.Cos(DegreesToRadians(angle));
        double lengthY = length * Math.Sin(DegreesToRadians(angle));
        double widthX = Math.Sin(DegreesToRadians(angle)) * width;
        double widthY = Math.Cos(DegreesToRadians(angle)) * width;

        result[0] = lengthX + widthX;
        result[1] = lengthY + widthY;
        return result;
    }

    /// <summary>
    /// Returns the first gap from FirstNumber in the sorted truck numbers. When there is no gap it
    /// returns one above the highest number. Example with FirstNumber f and numbers f, f+1, f+3: the result
    /// is f+2. With no trucks the result is f. A repeated number is stepped over and does not count
    /// as a gap.
    /// </summary>
    int GetNextLoadNumber()
    {
        // Numbers are copied and sorted here so the gap search can scan them in ascending order
        // without reordering TruckLoads.
        List<int> numbers = new List<int>(TruckLoads.Count);
        foreach (TruckLoad truck in TruckLoads)
            numbers.Add(truck.Number);

        numbers.Sort();

        int previous = TruckLoad.FirstNumber - 1;
        int next = previous + 1;
        foreach (int number in numbers)
        {
            if (number != previous && number != previous + 1)
            {
                next = previous + 1;
                break;
            }
            previous = number;
            next = previous + 1;
        }
        return next;
    }

    /// <summary>
    /// Returns an empty list outside the truck tool; otherwise rows whose Category equals the truck
    /// number, in list order.
    /// </summary>
    List<PartReportRow> GetTruckParts(TruckLoad truck)
    {
        List<PartReportRow> result = new List<PartReportRow>();
        if (MainDialog.ToolType == MainDialog.TypeOfTool.TruckLoadTool)
        {
            foreach (PartReportRow pd in Parts)
            {
                if (pd.Category == truck.Number)
                    result.Add(pd);
            }
        }
        return result;
    }

    /// <summary>
    /// Returns the first truck with the number, or null when none has it or the tool is not the
    /// truck tool.
    /// </summary>
    TruckLoad FindTruckLoad(int truckNumber)
    {
        TruckLoad result = null;
        if (MainDialog.ToolType == MainDialog.TypeOfTool.TruckLoadTool)
        {
            foreach (TruckLoad truck in TruckLoads)
            {
                if (truckNumber == truck.Number)
                {
                    result = truck;
                    break;
                }
            }
        }
        return result;
    }

    /// <summary>
    /// Each truck is tested on a candidate built from it, so the list is not changed here; returns
    /// the first index that passes the Checked limits, or -1.
    /// </summary>
    int FindFittingTruck(PartReportRow part)
    {
        for (int i = 0; i < TruckLoads.Count; i++)
        {
            TruckLoad candidate = new TruckLoad(TruckLoads[i]);
            if (TryAddToTruck(ref candidate, part, FillMode.Checked))
                return i;
        }
        return -1;
    }

    /// <summary>
    /// Tests the row against a truck made by the parameterless constructor, under the Checked
    /// limits.
    /// </summary>
    bool FitsEmptyTruck(PartReportRow part)
    {
        TruckLoad emptyTruck = new TruckLoad();
        return TryAddToTruck(ref emptyTruck, part, FillMode.Checked);
    }

    /// <summary>
    /// Outside the truck tool this accepts every part and leaves the truck untouched. Otherwise the
    /// part is added to a candidate built from the truck, and on acceptance the caller's reference
    /// is replaced by that candidate. Sequential needs only the weight, volume and axle flags, or
    /// an empty truck while the list is empty; Checked needs AllLimitsOk.
    /// </summary>
    bool TryAddToTruck(ref TruckLoad truck, PartReportRow part, FillMode fillMode)
    {
        if (MainDialog.ToolType != MainDialog.TypeOfTool.TruckLoadTool)
            return true;

        TruckLoad candidate = new TruckLoad(truck);
        candidate.AddLoad(part);

        if (fillMode == FillMode.Sequential)
        {
            if ((candidate.WeightFlag && candidate.VolumeFlag && candidate.AxleWeightFlag) || (TruckLoads.Count == 0 && truck.NumberOfLoadsPerTruck == 0))
            {
                truck = candidate;
                return true;
            }
        }

        if (fillMode == FillMode.Checked && candidate.AllLimitsOk)
        {
            truck = candidate;
            return true;
        }

        return false;
    }

    /// <summary>
    /// Builds one group per distinct load number, in ascending order; each entry keeps the row's
    /// model object and its position in Parts.
    /// </summary>
    public List<List<PartReference>> GroupPartsByLoad()
    {
        List<List<PartReference>> groups = new List<List<PartReference>>();
        List<int> loadNumbers = new List<int>();

        for (int i = 0; i < Parts.Count; i++)
        {
            bool found = false;
            foreach (int loadNumber in loadNumbers)
            {
                // A null Category is read as 0 when the distinct load numbers are gathered.
                if (loadNumber == Parts[i].Category.GetValueOrDefault())
                {
                    found = true;
                    break;
                }
            }

            if (!found)
                loadNumbers.Add(Parts[i].Category.GetValueOrDefault());
        }

        loadNumbers.Sort();

        foreach (int loadNumber in loadNumbers)
        {
            List<PartReference> group = new List<PartReference>();
            for (int i = 0; i < Parts.Count; i++)
            {
                if (Parts[i].Category == loadNumber)
                    group.Add(new PartReference(Parts[i].ModelObject, i));
            }
            groups.Add(group);
        }

        return groups;
    }

    /// <summary>
    /// Clears each row's sort order and, for each row's model object and its dependents, moves the
    /// value from the first resource key to the second and resets the first.
    /// </summary>
    public void ShiftUserPropertiesForward()
    {
        foreach (PartReportRow pd in Parts)
        {
            pd.SortOrder = PartReportRow.SortOrder2.None;
            ApplyToModelObject(pd.ModelObject, obj => MoveUserProperty(obj, ResourceStrings.GetString(34149), ResourceStrings.GetString(34157)));
        }
    }

    /// <summary>
    /// The reverse move of ShiftUserPropertiesForward, with the two resource keys swapped.
    /// </summary>
    public void ShiftUserPropertiesBack()
    {
        foreach (PartReportRow pd in Parts)
        {
            pd.SortOrder = PartReportRow.SortOrder2.None;
            ApplyToModelObject(pd.ModelObject, obj => MoveUserProperty(obj, ResourceStrings.GetString(34157), ResourceStrings.GetString(34149)));
        }
    }

    /// <summary>
    /// Rows marked Current are demoted to Previous first, and only then are rows at the given
    /// positions with no mark promoted to Current. This order keeps rows promoted in this call from
    /// being demoted straight away. The positions must lie within Parts.
    /// </summary>
    public void MarkProcessedParts(List<int> reachCal)
    {
        foreach (PartReportRow pd in Parts)
        {
            if (pd.SortOrder != PartReportRow.SortOrder2.Current)
                continue;

            pd.SortOrder = PartReportRow.SortOrder2.Previous;
            ApplyToModelObject(pd.ModelObject, obj => obj.SetUserProperty(ResourceStrings.GetString(34157), ResourceStrings.GetString(34168)));
        }

        foreach (int index in reachCal)
        {
            if (Parts[index].SortOrder == PartReportRow.SortOrder2.None)
            {
                Parts[index].SortOrder = PartReportRow.SortOrder2.Current;
                ApplyToModelObject(Parts[index].ModelObject, obj => obj.SetUserProperty(ResourceStrings.GetString(34157), ResourceStrings.GetString(34170)));
            }
        }
    }

    /// <summary>
    /// The source value is copied to the target and the source is then set to Constants.DEF_STR, so
    /// a second call with the same keys copies that default over the target.
    /// </summary>
    void MoveUserProperty(ModelObject modelObj, string sourceKey, string targetKey)
    {
        string uProp = string.Empty;
        modelObj.GetUserProperty(sourceKey, ref uProp);
        modelObj.SetUserProperty(targetKey, uProp);
        modelObj.SetUserProperty(sourceKey, Constants.DEF_STR);
    }

    /// <summary>
    /// The action runs on the object itself and then on its dependents. A reference model's
    /// non-null children get it too, and the model is modified; for a reference object, its
    /// reference model is modified; for an assembly, each part from ActiveDialog gets the action.
    /// These checks use exact types, so subclasses get only the first call.
    /// </summary>
    void ApplyToModelObject(ModelObject modelObj, Action<ModelObject> action)
    {
        action(modelObj);

        System.Type objectType = modelObj.GetType();
        if (objectType == typeof(ReferenceModel))
        {
            ReferenceModel refModel = modelObj as ReferenceModel;
            ModelObjectEnumerator children = refModel.GetChildren();
            while (children.MoveNext())
            {
                if (children.Current != null)
                    action(children.Current);
            }
            refModel.Modify();
        }
        else if (objectType == typeof(ReferenceModelObject))
        {
            ReferenceModelObject refObj = modelObj as ReferenceModelObject;
            ((ModelObject)refObj.GetReferenceModel()).Modify();
        }
        else if (objectType == typeof(Assembly))
        {
            List<Part> parts = new List<Part>();
            ActiveDialog.GetAssemblyParts(modelObj as Assembly, ref parts);

            foreach (Part p in parts)
                action(p);
        }
    }

    /// <summary>
    /// A null sequence counts as 0. An empty list returns 0 instead of int.MinValue; sequences
    /// null, 5 and -2 give 5.
    /// </summary>
    public int GetMaxSequenceNumber()
    {
        int maxValue = int.MinValue;

        foreach (PartReportRow pd in Parts)
            if (pd.Sequence.GetValueOrDefault(0) > maxValue)
                maxValue = pd.Sequence.GetValueOrDefault(0);

        if (Parts.Count < 1)
            maxValue = 0;

        return maxValue;
    }

    /// <summary>
    /// Positions outside Parts are skipped and null weights add 0; the sum is rounded to two
    /// decimals, so 1.234 + 2.1 gives 3.33.
    /// </summary>
    public double SumWeights(List<int> selectedIndex)
    {
        double weight = 0;
        foreach (int index in selectedIndex)
        {
            if (Parts.Count > index && index > -1)
                weight += Parts[index].Weight.GetValueOrDefault(0.0);
        }

        return Math.Round(weight, 2);
    }

    /// <summary>
    /// Rows not found in Parts are left out; a row listed twice yields its position twice, so
    /// GetTotalWeight would count its weight twice.
    /// </summary>
    public List<int> GetPartIndices(List<PartReportRow> selectedList)
    {
        List<int> indices = new List<int>();
        foreach (PartReportRow row in selectedList)
        {
            int index = Parts.IndexOf(row);
            if (index >= 0)
                indices.Add(index);
        }

        return indices;
    }

    public double GetTotalWeight(List<PartReportRow> selectedList)
    {
        return SumWeights(GetPartIndices(selectedList));
    }
}
