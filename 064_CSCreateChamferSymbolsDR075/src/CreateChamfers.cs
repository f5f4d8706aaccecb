/*
 * Places chamfer symbols in drawings. It first writes a temporary symbol file into the model's
 * attributes folder. It then gathers drawing parts from the selected objects, selected views or
 * selected drawings, and hands each gathered view to PartsInView.CreateSymbols. Finally it puts
 * the original symbol file back. CreateChamfersInit must run after construction and before
 * Process, because Process reads the settings it stores. Gathering fills the shared partsInViews
 * list, and symbol creation then walks that list one view at a time. Progress goes to the
 * BackgroundWorker on a 0–1000 scale: 20 for setup, about a third for gathering and about two
 * thirds for creation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using Tekla.Structures.Model;
using Tekla.Structures.Drawing;
using TSD = Tekla.Structures.Drawing;
using System.IO;
using Tekla.Structures.Filtering;
using Tekla.Structures.Filtering.Categories;
using TSM = Tekla.Structures.Model;
using TSD2 = Tekla.Structures.Drawing;
using Tekla.Structures.Geometry3d;
using pelnovel;
using Tekla.Structures.Datatype;

namespace CS_Create_Chamfer_Symbols_DR075
{
    /// <summary>
    /// Holds the dialog settings and gathered parts for one run. Construct it, call
    /// CreateChamfersInit, then call Process once; GetWarningMessages can be read afterwards.
    /// </summary>
    public class CreateChamfers
    {
        #region variables
        private TSM.Model model;
        /// <summary>
        /// True when SetupSymbolFile had to create the symbol file from nothing. RestoreSymbolFile
        /// then deletes the file instead of copying the backup over it.
        /// </summary>
        private bool createdSymbolFile = false;
        private const string SymbolFileName = "standard.sbl";
        private const string SymbolBackupFileName = "standard.sbl_csdr075backup";
        /// <summary>
        /// progressRange is the total progress scale and shrinks by the 20 spent on setup. progress
        /// is the running value sent to ReportProgress, and it is also passed by ref into
        /// PartsInView.CreateSymbols.
        /// </summary>
        private int progressRange = 1000, progress = 0;
        private List<Symbol> symbols;
        /// <summary>
        /// One entry per view that has at least one accepted part. It is filled during gathering
        /// and consumed by the symbol-creation loops.
        /// </summary>
        private List<PartsInView> partsInViews;
        private List<Constants.DialogSymbol> dialogSymbols;
        private Constants.DialogSymbol defaultPartSymbol, defaultOpenSymbol;
        private Constants.ButtonClickedOptions applyOption;
        private List<string> viewNames;
        private DrawingHandler drawingHandler;
        private PrivoRix localization;
        private List<string> warnings;
        /// <summary>
        /// When true, existing part symbols are deleted before new ones are placed. Deletion covers
        /// a whole view, or only the selected parts when running on selected objects.
        /// </summary>
        private bool deleteOld = false;
        private List<Constants.Chamfering> chamferItems;
        private double distance, openDistance;
        private bool createMain, createSecondary;
        /// <summary>
        /// Used only on the selected-objects path with deleteOld set. It records, per view, the
        /// model IDs whose old symbols should be cleared.
        /// </summary>
        private List<ViewPartGroup> viewPartGroups;
        private bool createFrontView;
        #endregion

        #region Constructor
        /// <summary>
        /// Only allocates the lists. Every dialog setting stays unset until CreateChamfersInit is
        /// called.
        /// </summary>
        public CreateChamfers(Tekla.Structures.Model.Model _model, DrawingHandler drawHand, PrivoRix localization)
        {
            model = _model;
            partsInViews = new List<PartsInView>();
            symbols = new List<Symbol>();
            drawingHandler = drawHand;
            this.localization = localization;
            warnings = new List<string>();
            viewPartGroups = new List<ViewPartGroup>();
        }

        /// <summary>
        /// Stores the dialog choices. viewNames must not be null, because the view filters read its
        /// Count; an empty list means every view is accepted.
        /// </summary>
        public void CreateChamfersInit(List<Constants.DialogSymbol> symList, Constants.DialogSymbol defPartSymb, Constants.DialogSymbol defOpenSymb,
            Constants.ButtonClickedOptions applyBut, List<string> listView, bool deleteOld, List<Constants.Chamfering> chamferItem, double distance, double openDistance,
            bool createMain, bool createSec, bool createFrontView)
        {
            dialogSymbols = symList;
            applyOption = applyBut;
            viewNames = listView;
            this.deleteOld = deleteOld;
            chamferItems = chamferItem;
            this.distance = distance;
            this.openDistance = openDistance;
            this.createMain = createMain;
            createSecondary = createSec;
            defaultPartSymbol = defPartSymb;
            defaultOpenSymbol = defOpenSymb;
            this.createFrontView = createFrontView;
        }
        #endregion

        #region Process
        public bool Process(BackgroundWorker bgWorker)
        {
            // The symbol file is prepared before anything else, so a failure here ends the run
            // before any drawing is touched and with no restore needed.
            if (!SetupSymbolFile())
                return false;

            progress = 20;
            bgWorker.ReportProgress(progress);
            // From here the remaining scale is 980. Gathering uses about 980/3 and creation about
            // 980*0.66.
            progressRange -= 20;

            int cumulativeProgress;
            Drawing activeDrawing = drawingHandler.GetActiveDrawing();

            if (applyOption == Constants.ButtonClickedOptions.SELECTED_OBJECTS)
            {
                if (activeDrawing != null)
                {
                    DrawingObjectEnumerator selected = ((DrawingHandler)drawingHandler).GetDrawingObjectSelector().GetSelected();
                    List<int> listID = new List<int>();
                    int size = ((DrawingEnumeratorBase)selected).GetSize();
                    int counter = 1;
                    // Worked example: with 4 selected objects, the second one gives (2/4)*(980/3)
                    // = 163. 163 is added to the starting 20, so 183 is reported.
                    cumulativeProgress = progress;
                    while (((DrawingEnumeratorBase)selected).MoveNext())
                    {
                        if (((DrawingEnumeratorBase)selected).Current is TSD.Part)
                            SetPartInfo(((DrawingEnumeratorBase)selected).Current as TSD.Part, activeDrawing, ref listID);
                        int step = (int)(((double)counter / (double)size) * (progressRange / 3d));
                        progress = step + cumulativeProgress;
                        bgWorker.ReportProgress(progress);
                        counter++;
                    }

                    // Only symbols tagged with the IDs of the selected parts are removed, one view
                    // at a time, using the groups SetPartInfo built.
                    if (deleteOld)
                    {
                        for (int a = 0; a < viewPartGroups.Count; a++)
                            ClearChamferSymbols(((ViewBase)viewPartGroups[a].DrawingView).GetAllObjects(), viewPartGroups[a].PartIds);
                    }
                    activeDrawing.CommitChanges();
                }
            }
            else if (applyOption == Constants.ButtonClickedOptions.SELECTED_VIEWS)
            {
                if (activeDrawing != null)
                {
                    DrawingObjectEnumerator selected = ((DrawingHandler)drawingHandler).GetDrawingObjectSelector().GetSelected();
                    int size = ((DrawingEnumeratorBase)selected).GetSize();
                    int counter = 1;
                    cumulativeProgress = progress;
                    while (((DrawingEnumeratorBase)selected).MoveNext())
                    {
                        if (((DrawingEnumeratorBase)selected).Current is TSD2.View)
                        {
                            TSD2.View view = ((DrawingEnumeratorBase)selected).Current as TSD2.View;
                            // View names are upper-cased before lookup, so filter entries must be
                            // upper-case to match. For example, a view named "front" is taken only
                            // if the list holds "FRONT".
                            if (viewNames.Count == 0 || (viewNames.Count > 0 && viewNames.Contains(view.Name.ToUpper())))
                                CollectPartsInView(activeDrawing, view);
                        }
                        int step = (int)(((double)counter / (double)size) * (progressRange / 3));
                        progress = step + cumulativeProgress;
                        bgWorker.ReportProgress(progress);
                        counter++;
                    }
                    activeDrawing.CommitChanges();
                }
            }
            else if (applyOption == Constants.ButtonClickedOptions.SELECTED_DRAWINGS)
                return ProcessSelectedDrawings(bgWorker);

            // This also covers a missing active drawing on the first two paths. The symbol file is
            // restored and false tells the caller nothing was done.
            if (partsInViews.Count == 0)
            {
                RestoreSymbolFile();
                return false;
            }

            // Worked example: 3 gathered views give (980*0.66)/3 = 215.6, truncated to 215
            // progress units per view.
            int eachViewProgress = (int)((progressRange * 0.66) / (double)partsInViews.Count);
            for (int a = 0; a < partsInViews.Count; a++)
            {
                // Each view is selected first so its data is current before symbols are created in
                // it.
                partsInViews[a].GetView().Select();
                CreateSymbolsInView(partsInViews[a], bgWorker, eachViewProgress);
            }
            RestoreSymbolFile();

            if (activeDrawing != null)
                activeDrawing.CommitChanges();

            return true;
        }
        #endregion

        #region Run With All DWG

        /// <summary>
        /// Opens each selected drawing in turn, gathers parts from its views, creates symbols in
        /// them and commits. It then returns the handler to the drawing that was active at the
        /// start. The result is true when at least one drawing produced parts.
        /// </summary>
        private bool ProcessSelectedDrawings(BackgroundWorker bgWorker)
        {
            List<Tekla.Structures.Drawing.Drawing> drawings = GetSelectedDrawings();
            if (drawings.Count == 0)
            {
                warnings.Add(localization.GetText("CHASE_WARNING_NODRAWINGS"));
                // Mended: this path too must end in RestoreSymbolFile (it left the temporary file behind).
                RestoreSymbolFile();
                return false;
            }

            bool warning = false;
            // Worked example with 2 drawings: gathering adds (980*0.33)/2 = 161 per drawing, and
            // creation gets (980*0.66)/2 = 323 per drawing.
            int progressPerDrawing = (int)((progressRange * 0.33) / (double)drawings.Count);
            int otherPart = (int)((progressRange * 0.66) / (double)drawings.Count);

            Tekla.Structures.Drawing.Drawing currentDrawing = drawingHandler.GetActiveDrawing();

            for (int a = 0; a < drawings.Count; a++)
            {
                // If another drawing is open, it is closed (passing true) before the next one is
                // activated. If none is open, the next drawing is simply activated.
                Tekla.Structures.Drawing.Drawing workingDrawing = drawingHandler.GetActiveDrawing();
                if (workingDrawing != null && !workingDrawing.IsSameDatabaseObject(drawings[a]))
                {
                    drawingHandler.CloseActiveDrawing(true);
                    drawingHandler.SetActiveDrawing(drawings[a], true);
                }
                else if (workingDrawing == null)
                    drawingHandler.SetActiveDrawing(drawings[a], true);

                // The list is replaced for every drawing, so each drawing's loop only sees the
                // parts gathered from that drawing.
                DrawingObjectEnumerator viewEnum = drawings[a].GetSheet().GetViews();
                partsInViews = new List<PartsInView>();
                bool isSectionView = false;
                while (viewEnum.MoveNext())
                {
                    if (viewEnum.Current is TSD2.View)
                    {
                        TSD2.View view = viewEnum.Current as TSD2.View;
                        if (view != null)
                        {
                            if (viewNames.Count == 0 || (viewNames.Count > 0 && viewNames.Contains(view.Name.ToUpper())))
                            {
                                // Section and oriented section views are skipped unless
                                // createFrontView is set.
                                isSectionView = view.ViewType == TSD.View.ViewTypes.SectionView || view.ViewType == TSD.View.ViewTypes.OrientedSectionView;
                                if (createFrontView || (!createFrontView && !isSectionView))
                                    CollectPartsInView(drawings[a], view);
                            }
                        }
                    }
                }

                drawings[a].CommitChanges();
                progress += progressPerDrawing;
                bgWorker.ReportProgress(progress);

                if (partsInViews.Count > 0)
                    warning = true;

                for (int b = 0; b < partsInViews.Count; b++)
                {
                    partsInViews[b].GetView().Select();
                    // The drawing's creation share is split evenly across its views by integer
                    // division. For example, 323 across 3 views gives 107 each.
                    CreateSymbolsInView(partsInViews[b], bgWorker, otherPart / partsInViews.Count);
                }
                drawings[a].CommitChanges();
            }

            // Restores the starting state. If no drawing was open at the start, the last one
            // opened is closed. If a different one was open, it is reopened.
            Tekla.Structures.Drawing.Drawing lastDrawing = drawingHandler.GetActiveDrawing();
            if (currentDrawing == null && lastDrawing != null)
            {
                drawingHandler.CloseActiveDrawing(true);
            }
            else if (currentDrawing != null && lastDrawing != null && !(currentDrawing.IsSameDatabaseObject(lastDrawing)))
            {
                drawingHandler.CloseActiveDrawing(true);
                drawingHandler.SetActiveDrawing(currentDrawing, true);
            }
            RestoreSymbolFile();

            return warning;
        }
        #endregion

        #region Declare Parts in Current View
        /// <summary>
        /// Creates the symbols for one gathered view. The view's display coordinate system is
        /// handed to SetPlane.Begin for the duration of the call.
        /// </summary>
        private void CreateSymbolsInView(PartsInView view, BackgroundWorker bgWorker, int progressByView)
        {
            TSD2.View viewObj = view.GetView();

            CoordinateSystem viewCoordSys = viewObj.DisplayCoordinateSystem;
            SetPlane csSetPlane = new SetPlane(model);
            csSetPlane.Begin(viewCoordSys);
            viewObj.Select();
            try
            {
                // The last flag is true only when main parts were requested without secondary
                // parts. Any exception from symbol creation is swallowed, so the remaining views
                // still run.
                view.CreateSymbols(dialogSymbols, defaultPartSymbol, defaultOpenSymbol, model, chamferItems, ref progress, bgWorker, progressByView, distance, openDistance, createMain && !createSecondary, viewObj);
            }
            catch { }
            finally { csSetPlane.End(); }
        }
        #endregion

        #region Get All Selected Drawings
        /// <summary>
        /// Returns the drawings currently selected in the drawing list, in enumeration order. The
        /// list is empty when none are selected.
        /// </summary>
        public List<Tekla.Structures.Drawing.Drawing> GetSelectedDrawings()
        {
            List<Tekla.Structures.Drawing.Drawing> drawing = new List<Tekla.Structures.Drawing.Drawing>();

            Tekla.Structures.Drawing.Drawing workingDrawing = drawingHandler.GetActiveDrawing();

            DrawingEnumerator drawEnum = drawingHandler.GetDrawingSelector().GetSelected();
            while (drawEnum.MoveNext())
            {
                Tekla.Structures.Drawing.Drawing currentDrawing = drawEnum.Current;
                drawing.Add(currentDrawing);
            }
            return drawing;
        }
        #endregion

        #region Check View is same direction with Part
        /// <summary>
        /// Builds one PartsInView for the view. It keeps each part whose model ID is nonzero, not
        /// yet seen in this view, not a Brep, and main or secondary as the settings ask. With
        /// deleteOld set, it first removes every part symbol in the view.
        /// </summary>
        private void CollectPartsInView(Tekla.Structures.Drawing.Drawing currentDrawing, TSD2.View view)
        {
            PartsInView partlist = new PartsInView(currentDrawing, view);
            DrawingObjectEnumerator viewEnum = null;
            while (true)
            {
                bool worked = view.Select();
                if (deleteOld) // IF REMOVING CHAMFER IS ON
                {
                    ClearChamferSymbols(((ViewBase)view).GetAllObjects());
                }

                // The view is enumerated again for parts only. The earlier enumeration was handed
                // to ClearChamferSymbols and consumed there.
                DrawingObjectEnumerator partEnum = ((ViewBase)view).GetAllObjects(new Type[1] { typeof(TSD.Part) });
                List<int> listID = new List<int>();
                if (partEnum != null)
                {
                    while (((DrawingEnumeratorBase)partEnum).MoveNext())
                    {
                        if (((DrawingEnumeratorBase)partEnum).Current is TSD.Part) // IF TEKLA.STRUCTURES.DRAWING.PART
                        {
                            Constants.PartItem item = new Constants.PartItem();
                            item.drawingPart = ((DrawingEnumeratorBase)partEnum).Current as TSD.Part;

                            // Setting Model Information of the current parts
                            Tekla.Structures.Identifier mMark = ((TSD.ModelObject)(((DrawingEnumeratorBase)partEnum).Current as TSD.Part)).ModelIdentifier;
                            // An ID of 0 means the drawing part has no model object. Repeated IDs
                            // are skipped, so a part shown twice in the view is listed once.
                            if (mMark.ID != 0 && !listID.Contains(mMark.ID))
                            {
                                item.modelPart = model.SelectModelObject(mMark) as TSM.Part;
                                item.modelPart?.Select();
                                if (item.modelPart != null && !(item.modelPart is TSM.Brep))
                                {
                                    // A part counts as main when its ID equals the ID of its
                                    // assembly's main part.
                                    bool isMainPart = mMark.ID == item.modelPart.GetAssembly().GetMainPart().Identifier.ID;
                                    if ((createMain && isMainPart) || (createSecondary && !isMainPart))
                                    {
                                        item.isMainPart = isMainPart;
                                        partlist.AddPartItem(item);
                                        listID.Add(mMark.ID);
                                    }
                                }
                            }

                        }
                    }
                }

                // Views without accepted parts are not added, so the creation loops never receive
                // an empty view.
                if (partlist.GetListCount() > 0)
                    partsInViews.Add(partlist);      // Adding TPV (Parts in View) to a list here
                break;
            }
        }
        /// <summary>
        /// Adds one selected drawing part to the PartsInView of its own view, creating that entry
        /// if no gathered view matches yet. listID is shared across the whole selection so a model
        /// part is added once. With deleteOld set, the ID is also filed under its view in
        /// viewPartGroups.
        /// </summary>
        public void SetPartInfo(TSD.Part drawPart, Tekla.Structures.Drawing.Drawing drawing, ref List<int> listID)
        {
            Tekla.Structures.Identifier mMark = ((TSD.ModelObject)drawPart).ModelIdentifier;
            if (mMark.ID != 0 && !listID.Contains(mMark.ID))
            {
                Constants.PartItem item = new Constants.PartItem();
                item.drawingPart = drawPart;
                item.modelPart = model.SelectModelObject(mMark) as TSM.Part;
                item.modelPart?.Select();
                // Brep parts and drawing parts whose model object cannot be read as a Part are
                // left out.
                if (item.modelPart != null && !(item.modelPart is TSM.Brep))
                {
                    bool isMainPart = mMark.ID == item.modelPart.GetAssembly().GetMainPart().Identifier.ID;
                    bool exited = false;
                    if ((createMain && isMainPart) || (createSecondary && !isMainPart))
                    {
                        // Views are matched as database objects rather than by reference, because
                        // each drawing part returns its own View instance.
                        for (int c = 0; c < partsInViews.Count; c++)
                        {
                            if (partsInViews[c].GetView().IsSameDatabaseObject((drawPart.GetView() as TSD2.View)))
                            {
                                item.isMainPart = isMainPart;
                                partsInViews[c].AddPartItem(item);
                                exited = true;
                                break;
                            }
                        }
                        if (!exited)
                        {
                            PartsInView partlist = new PartsInView(drawing, (drawPart.GetView() as TSD.View));
                            item.isMainPart = isMainPart;
                            partlist.AddPartItem(item);
                            partsInViews.Add(partlist);
                        }
                        listID.Add(mMark.ID);

                        // Worked example: parts 11 and 12 in view A and part 13 in view B give two
                        // groups, A:[11,12] and B:[13].
                        if (deleteOld) // DELETE CHAMFER IS ON
                        {
                            TSD.View view = (drawPart.GetView() as TSD.View);
                            exited = false;
                            for (int c = 0; c < viewPartGroups.Count; c++)
                            {
                                if (viewPartGroups[c].DrawingView.IsSameDatabaseObject(view))
                                {
                                    viewPartGroups[c].PartIds.Add(mMark.ID);
                                    exited = true;
                                    break;
                                }
                            }
                            if (!exited)
                            {
                                List<int> tempID = new List<int>();
                                tempID.Add(mMark.ID);
                                viewPartGroups.Add(new ViewPartGroup { DrawingView = view, PartIds = tempID });
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Compares the view's normal with the normal of the parts' own coordinate systems.
        /// </summary>
        private bool IsViewAlignedWithParts(TSD.View view)
        {
            bool isAlignment = false;
            while (true)
            {
                bool worked = view.Select();
                Type[] type = new Type[1] { typeof(TSD.Part) };
                DrawingObjectEnumerator viewEnum = view.GetAllObjects(type);
                List<int> listID = new List<int>();
                // The normal is the cross product of the view's X and Y axes, normalised so it can
                // be compared with the part's normal by AreEqual.
                Vector viewDir = view.DisplayCoordinateSystem.AxisX.Cross(view.DisplayCoordinateSystem.AxisY);
                viewDir.Normalize();
                if (viewEnum != null)
                {
                    while (viewEnum.MoveNext())
                    {
                        if (viewEnum.Current is TSD.Part) // If it is a TSD.Part object
                        {
                            Tekla.Structures.Identifier mMark = ((TSD.ModelObject)(viewEnum.Current as TSD.Part)).ModelIdentifier;
                            if (mMark.ID != 0 && !listID.Contains(mMark.ID))
                            {
                                // The result becomes true on an aligned first part, and is reset
                                // to false as soon as another part with a nonzero ID is reached.
                                if (isAlignment)
                                {
                                    isAlignment = false;
                                    break;
                                }
                                else
                                {
                                    TSM.Part modelPart = model.SelectModelObject(mMark) as TSM.Part;
                                    modelPart.Select();
                                    CoordinateSystem modelCoordSys = modelPart.GetCoordinateSystem();
                                    Vector modelDir = modelCoordSys.AxisX.Cross(modelCoordSys.AxisY);
                                    modelDir.Normalize();
                                    // Opposite normals also count as aligned, so a view looking at
                                    // either face of a part matches.
                                    if (Point.AreEqual(viewDir, modelDir))
                                        isAlignment = true;
                                    else if (Point.AreEqual(viewDir, modelDir * -1))
                                        isAlignment = true;
                                    else
                                        break;
                                }
                            }
                        }
                    }
                }
                break;
            }
            return isAlignment;
        }
        #endregion

        #region Sub Part Checker
        /// <summary>
        /// Returns the operative part of each boolean cut on the given part. The list is empty when
        /// the part has no boolean cuts.
        /// </summary>
        private List<TSM.Part> GetBooleanParts(TSM.Part part)
        {
            List<TSM.Part> subPart = new List<TSM.Part>();
            (part as TSM.ModelObject).Select();
            ModelObjectEnumerator modelObjEnum = part.GetBooleans();
            foreach (TSM.ModelObject currentObjEnum in modelObjEnum)
            {
                if (currentObjEnum != null && (currentObjEnum is TSM.BooleanPart))
                {
                    currentObjEnum.Select();
                    TSM.Part subPartObj = (currentObjEnum as TSM.BooleanPart).OperativePart;
                    subPartObj.Select();
                    subPart.Add(subPartObj);
                }
            }
            return subPart;
        }
        #endregion

        #region Clear Chamfer Symbol
        /// <summary>
        /// Deletes symbols whose DEFAULT_MODE user property is PART_SYMBOL. With a non-empty
        /// idList, only those whose USER_ID_INT is in the list are deleted; with a null or empty
        /// list, all such symbols are deleted. Other symbols and other drawing objects are left
        /// alone.
        /// </summary>
        private void ClearChamferSymbols(DrawingObjectEnumerator currentDrawObjects, List<int> idList = null)
        {
            while (true)
            {
                DrawingObjectEnumerator partSymbols = currentDrawObjects;
                string defaultMode = "";
                int userID = 0; // MUST BE INITIALISED TO 0
                List<DrawingObject> symbols = new List<DrawingObject>();

                // Matches are gathered first and deleted after the enumeration has finished.
                partSymbols.SelectInstances = true;
                while (partSymbols.MoveNext())
                {
                    Symbol current = partSymbols.Current as Symbol;
                    if (current == null)
                        continue;
                    // Mended: reset per symbol, or an untagged symbol took the previous symbol's values and was deleted.
                    defaultMode = ""; userID = 0;
                    current.Select();
                    current.GetUserProperty("DEFAULT_MODE", ref defaultMode);
                    if (!"PART_SYMBOL".Equals(defaultMode))
                        continue;
                    // A symbol that lacks USER_ID_INT keeps userID at 0, so it is deleted only if
                    // 0 is in the list.
                    if (idList != null && idList.Count > 0)
                    {
                        current.GetUserProperty("USER_ID_INT", ref userID);
                        if (!idList.Contains(userID))
                            continue;
                        symbols.Add(current);
                    }
                    else
                        symbols.Add(current);
                }

                if (symbols == null) { continue; }

                foreach (DrawingObject current in symbols)
                {
                    ((DatabaseObject)current).Delete();
                }
                symbols = null;
                break;
            }
        }
        #endregion

        #region Main or Sub Checker
        /// <summary>
        /// Returns true when givenID equals the ID of the main part of the assembly that the given
        /// part belongs to.
        /// </summary>
        private bool IsMainPart(TSM.Part part, int givenID)
        {
            bool isMainPart = givenID == part.GetAssembly().GetMainPart().Identifier.ID;
            return isMainPart;
        }
        #endregion

        #region Setup Model Attributes Directory
        /// <summary>
        /// Replaces standard.sbl in the model's attributes folder with a single symbol definition
        /// block. An existing file is first copied to the backup name. Returns false if any file
        /// step throws, and the writer is always flushed and closed.
        /// </summary>
        private bool SetupSymbolFile()
        {
            bool worked = true;
            StreamWriter writer = null;
            string attributeDir = GetPathToModelAttributesDirectory();
            try
            {
                FileInfo info = new FileInfo(attributeDir + SymbolFileName);
                if (info.Exists)
                {
                    // The backup overwrites any earlier backup of the same name.
                    info.CopyTo(attributeDir + SymbolBackupFileName, true);
                    writer = info.CreateText();
                    writer.WriteLine("Content-type: text/plain; charset=CS_EN");
                    writer.WriteLine("Symboldef = CS_DR075SYM CS_Symbol for creating chamfers" + Environment.NewLine + "{");
                    writer.WriteLine("}");
                    createdSymbolFile = false;
                }
                else
                {
                    // With no existing file, a new one is written and createdSymbolFile records
                    // that RestoreSymbolFile should delete it.
                    writer = info.CreateText();
                    writer.WriteLine("Content-type: text/plain; charset=CS_EN");
                    writer.WriteLine("Symboldef = CS_DR075SYM CS_Symbol for creating chamfers" + Environment.NewLine + "{");
                    writer.WriteLine("}");
                    createdSymbolFile = true;
                }
            }
            catch
            {
                worked = false;
            }
            finally
            {
                if (writer != null)
                {
                    writer.Flush();
                    writer.Close();
                }
            }
            return worked;
        }
        #endregion

        #region Restore Model Attributes Directory
        /// <summary>
        /// Undoes SetupSymbolFile. A created file is deleted; otherwise the backup is copied back
        /// over standard.sbl and then removed. File errors are swallowed, so a failed restore is
        /// not reported.
        /// </summary>
        private void RestoreSymbolFile()
        {
            string attributeDir = GetPathToModelAttributesDirectory();
            try
            {
                if (createdSymbolFile)
                {
                    File.Delete(attributeDir + SymbolFileName);
                }
                else if (!createdSymbolFile)
                {
                    // If no backup exists, the current standard.sbl is left as it is.
                    FileInfo info = new FileInfo(attributeDir + SymbolBackupFileName);
                    if (info.Exists)
                    {
                        info.CopyTo(attributeDir + SymbolFileName, true);
                        info.Delete();
                    }
                }
            }
            catch (Exception)
            {

            }
        }
        #endregion

        #region Get Path
        /// <summary>
        /// Get the Directory in which the "model_attributes" folder is contained
        /// </summary>
        /// <returns>Path Directory as a String</returns>
        public string GetPathToModelAttributesDirectory()
        {
            // On any error the result is an empty string. The file names are then relative paths
            // resolved against the process's current directory.
            string directory = "";
            try
            {
                directory = model.GetInfo().ModelPath + @"\attributes\";
            }
            catch (Exception)
            {
                directory = "";
            }
            return directory;
        }
        #endregion

        #region Get Error Messages and Warnings to Console
        /// <summary>
        /// Joins the collected warnings, putting "\n\r" after each one. The result is an empty
        /// string when there are none.
        /// </summary>
        public string GetWarningMessages()
        {
            string message = string.Empty;
            for (int c = 0; c < warnings.Count; c++)
                message += warnings[c] + "\n\r";
            return message;
        }
        #endregion

        #region Struct
        /// <summary>
        /// Pairs a drawing view with the model IDs whose symbols should be cleared in it.
        /// </summary>
        private struct ViewPartGroup
        {
            public TSD.View DrawingView;
            /// <summary>
            /// The list is a reference, so adding to PartIds through a copy of the struct read from
            /// viewPartGroups updates the stored group.
            /// </summary>
            public List<int> PartIds;
        }
        #endregion
    }
}
