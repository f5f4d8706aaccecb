using System;
using System.Collections.Generic;
using System.Linq;
using Tekla.Structures;
using Tekla.Structures.Model;
using Tekla.Structures.Geometry3d;

class WeldedPartCollector
{
    #region Properties
    /// <summary>
    /// Gets or sets the export record of the root part.
    /// </summary>
    public PartExportItem RootRecord { get; protected set; }
    /// <summary>
    /// Gets or sets the records of parts welded directly to the root part.
    /// </summary>
    public List<PartExportItem> PrimaryRecords { get; protected set; }
    /// <summary>
    /// Gets or sets the records of parts found through the welds of the primary parts.
    /// </summary>
    public List<PartExportItem> SecondaryRecords { get; protected set; }
    /// <summary>
    /// Gets or sets the root part.
    /// </summary>
    public Part RootPart { get; protected set; }
    #endregion
    #region Barren
    /// <summary>
    /// The list of parts in the active relationship.
    /// </summary>
    private List<Part> activeParts;
    /// <summary>
    /// The list of weld IDs that have been processed.
    /// </summary>
    private List<int> woParts;
    #endregion
    /// <summary>
    /// Initializes a new instance of the <see cref="WeldedPartCollector" />
    /// class.
    /// </summary>
    /// <param name="p">
    /// The part owning this relationship.
    /// </param>
    public WeldedPartCollector(Part p, ref Dictionary<string, string> mdm, ref List<int> writeoutParts, ref List<BaseWeld> generalWeldList, ref List<BaseWeld> extendedWeldList)
    {
        #region Part welds.
        // The caller's list is replaced through the ref parameter, so the caller always gets a
        // fresh list of root welds, while extendedWeldList keeps whatever it already held.
        generalWeldList = new List<BaseWeld>();
        #endregion
        #region Welded parts.
        RootRecord = new PartExportItem(p, ref mdm, ref writeoutParts, true);
        PrimaryRecords = new List<PartExportItem>();
        SecondaryRecords = new List<PartExportItem>();
        RootPart = p;
        activeParts = new List<Part>();
        woParts = new List<int>();
        #endregion
        // The root's welds go first with isFirst set, so parts welded to the root land in
        // PrimaryRecords; everything found later lands in SecondaryRecords.
        SearchWeldsForProcessing(RootPart, ref mdm, ref writeoutParts, ref generalWeldList, true);
        // Count is re-read on every pass, so parts appended to activeParts during this loop are
        // searched as well, and the walk runs until no new part is added.
        for (int i = 0; i < activeParts.Count; i++)
        {
            SearchWeldsForProcessing(activeParts[i], ref mdm, ref writeoutParts, ref extendedWeldList, false);
        }
    }

    #region Support methods.
    /// <summary>
    /// Searches the welds for processing.
    /// </summary>
    /// <param name="part">
    /// The part whose welds are searched.
    /// </param>
    /// <param name="generalWeldList">
    /// Base weld list.
    /// </param>
    /// <param name="isFirst">
    /// First part setting.
    /// </param>
    private void SearchWeldsForProcessing(Part part, ref Dictionary<string, string> mdm, ref List<int> writeoutParts, ref List<BaseWeld> generalWeldList, bool isFirst)
    {
        ModelObjectEnumerator welds = part.GetWelds();
        while (welds.MoveNext())
        {
            BaseWeld baseWeld = welds.Current as BaseWeld;
            #region Process welds.
            // A weld ID is stored once the weld has been handled, so a weld is processed and added
            // to the weld list only the first time it is met.
            bool processed = woParts.Contains(((Tekla.Structures.Model.Object)baseWeld).Identifier.ID);
            if (!processed)
            {
                // Only Weld and PolygonWeld instances are handled; any other weld type is neither
                // processed nor listed.
                if ((baseWeld as Weld) != null || (baseWeld as PolygonWeld) != null)
                {
                    ProcessWelds(baseWeld, ref mdm, ref writeoutParts, isFirst);
                    woParts.Add(((Tekla.Structures.Model.Object)baseWeld).Identifier.ID);
                    generalWeldList.Add(baseWeld);
                }
            }
            #endregion
        }
    }
    #endregion
    /// <summary>
    /// Processes the welds.
    /// </summary>
    /// <param name="w">
    /// The weld.
    /// </param>
    /// <param name="isFirst"></param>
    private bool ProcessWelds(BaseWeld w, ref Dictionary<string, string> mdm, ref List<int> writeoutParts, bool isFirst)
    {
        #region Variables
        PartExportItem child = null;
        #endregion
        Part weldedPart = w.SecondaryObject as Part;
        Part mainPart = w.MainObject as Part;
        bool process = false;
        // The secondary object is taken when it is a Part not yet written out; the main object is
        // used only otherwise, so at most one part is recorded per weld.
        if (!writeoutParts.Contains(w.SecondaryObject.Identifier.ID) && weldedPart != null)
        {
            process = true;
        }
        else if (!writeoutParts.Contains(w.MainObject.Identifier.ID) && mainPart != null)
        {
            weldedPart = mainPart;
            process = true;
        }
        if (process)
        {
            process = !writeoutParts.Contains(weldedPart.Identifier.ID);
            // Building the record is passed writeoutParts by ref, which is where the part is
            // expected to be marked as exported.
            child = new PartExportItem(weldedPart, ref mdm, ref writeoutParts, false);
            if (isFirst)
            {
                PrimaryRecords.Add(child);
                activeParts.Add(weldedPart);
            }
            else
            {
                SecondaryRecords.Add(child);
                if (process)
                {
                    activeParts.Add(weldedPart);
                }
            }
            // True means this weld yielded a record.
            process = true;
        }
        return process;
    }
}
