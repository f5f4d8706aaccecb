using System.Collections.Generic;
using System.ComponentModel;
using Tekla.Structures.Geometry3d;
using TeklaModel = Tekla.Structures.Model;
using Tekla.Structures.Drawing;
using pelnovel;
using Line = Tekla.Structures.Geometry3d.Line;

namespace CS_Create_Chamfer_Symbols_DR075
{
    public class PartsInView
    {
        /// <summary>
        /// Object holding the current drawing.
        /// </summary>
        private Drawing currentDrawing;

        /// <summary>
        /// Object holding the current view.
        /// </summary>
        private View currentView;

        /// <summary>
        /// List of processed parts.
        /// </summary>
        private List<Constants.PartItem> partList;

        /// <summary>
        /// A dictionary of all parts in the drawing or in this case the pre-processed parts.
        /// Used to simplify the function call arguments.
        /// </summary>
        private Dictionary<int, Constants.PartProperties> partsInDrawing;

        /// <summary>
        /// Create a new object of the PartsInView and initialize class variables.
        /// </summary>
        /// <param name="currentDrawing">Drawing where the view resides.</param>
        /// <param name="currentView">View holding the parts.</param>
        public PartsInView(Drawing currentDrawing, View currentView)
        {
            this.currentDrawing = currentDrawing;
            this.currentView = currentView;
            this.partList = new List<Constants.PartItem>();
        }

        /// <summary>
        /// Drawing variable retrieval.
        /// </summary>
        /// <returns>Drawing object.</returns>
        public Drawing GetDrawing()
        {
            return this.currentDrawing;
        }

        /// <summary>
        /// View variable retrieval.
        /// </summary>
        /// <returns>View object.</returns>
        public View GetView()
        {
            return currentView;
        }

        /// <summary>
        /// Adds the parameter item in the predefined part item list.
        /// </summary>
        /// <param name="item">Part item that should be added.</param>
        public void AddPartItem(Constants.PartItem item)
        {
            this.partList.Add(item);
        }

        /// <summary>
        /// Get the part list count.
        /// </summary>
        /// <returns>Returns the count of the part list.</returns>
        public int GetListCount()
        {
            return this.partList.Count;
        }


        /// <summary>
        /// PreProcessing
        /// </summary>
        private bool PreProcessing(TeklaModel.Model model, List<Constants.Chamfering> chamferList, ref int progressBarValue,
                                   BackgroundWorker bckgWorker, int maxSize)
        {
            this.partsInDrawing = new Dictionary<int, Constants.PartProperties>();

            // proccess model parts and put them in the dictionary

            int threshold = (int)((double)(maxSize / this.partList.Count)); // calculate the percent for the operation

            // for cycle that goes over all the parts, gets their outlines, inner polygons etc.
            for (int i = 0; i < this.partList.Count; i++)
            {
                TeklaModel.Part part = this.partList[i].modelPart;

                // select all the operated parts in the model
                part.Select();

                List<List<Point>> retValPointList = new List<List<Point>>();

                // Whether the drawing is a GA drawing is passed in, because the polygon building
                // receives it as a separate flag.
                retValPointList = ChamferGeometry.BuildPartPolygons(part, model, this.currentView,
                                                                    (this.currentDrawing is GADrawing),
                                                                    chamferList, out List<Point> retValOuterPointList,
                                                                    out List<List<Point>> openingPointList,
                                                                    out List<List<Point>> openingOuterPointList);


                // A part that yields no polygons is left out of the dictionary, so it gets no
                // symbols and cannot be used as a neighbour later.
                if (retValPointList.Count > 0)
                {
                    Constants.PartProperties partProperties = default(Constants.PartProperties);
                    
                    partProperties.partPolygonList = retValPointList;
                    partProperties.outerPointsList = retValOuterPointList;
                    partProperties.modelPart = part;
                    partProperties.isMainPart = this.partList[i].isMainPart;
                    partProperties.openingPolygonList = openingPointList;
                    partProperties.openingOuterPointList = openingOuterPointList;

                    // add the returned values
                    this.partsInDrawing.Add(part.Identifier.ID, partProperties);
                }

                // make the progress bar going on
                progressBarValue = threshold + progressBarValue;
                // Progress is reported for every part, including the ones skipped above, so the
                // bar advances evenly.
                bckgWorker.ReportProgress(progressBarValue);
            }

            // The caller stops when no part produced geometry. This also prevents the division by
            // the part count in CreateSymbols.
            return this.partsInDrawing.Count > 0;
        }

        /// <summary>
        /// Processes the part list and creates chamfer symbols.
        /// </summary>
        /// <param name="dialogSymbolList">List of dialog symbols.</param>
        /// <param name="defPartSymb">Default part symbol.</param>
        /// <param name="defOpenSymb">Default opening symbol.</param>
        /// <param name="model">Active model.</param>
        /// <param name="chamferList">List of chamfers.</param>
        /// <param name="progressBarValue">Progress bar value.</param>
        /// <param name="bckgWorker">Background worker.</param>
        /// <param name="maxSize">Max size for progress bar.</param>
        /// <param name="chamferDistance">Main part chamfer distance.</param>
        /// <param name="chamferOpenDistance">Other part chamfer distance.</param>
        /// <param name="createMainOnly">True if symbols should be created only for main part, false if symbols for all parts should be made.</param>
        /// <param name="view">current view</param>
        public void CreateSymbols(List<Constants.DialogSymbol> dialogSymbolList, Constants.DialogSymbol defPartSymb, Constants.DialogSymbol defOpenSymb,
                                  TeklaModel.Model model, List<Constants.Chamfering> chamferList, ref int progressBarValue,
                                  BackgroundWorker bckgWorker, int maxSize, double chamferDistance, double chamferOpenDistance,
                                  bool createMainOnly, View view)
        {
            double partScale;
            double openScale;

            // create dilation for outer and inner chamfer line
            double chamDist = chamferDistance * view.Attributes.Scale;
            double chamOpenDist = chamferOpenDistance * view.Attributes.Scale;

            // decide which distance to use when calculating line dilation
            if (chamferDistance > 0.0)
            {
                partScale = chamDist;
            }
            else
            {
                partScale = 1.0 * view.Attributes.Scale;
            }

            // Openings without their own distance use the same distance as the part outline.
            if (chamferOpenDistance > 0.0)
            {
                openScale = chamOpenDist;
            }
            else
            {
                openScale = partScale;
            }

            // run pre-processing
            if (!PreProcessing(model, chamferList, ref progressBarValue, bckgWorker, maxSize / 2))
            {
                return;
            }

            // create symbols for all of the processed elements
            DrawingObjectEnumerator DOE = view.GetAllObjects();
            // Each part's share of the second half is truncated. For example, 100 / 2 / 3 gives
            // 16, and the bar ends at 48 of 50.
            int partProcThresh = (int)(((double)maxSize / 2.0) / this.partsInDrawing.Count); // percent threshold per maxval

            foreach (var item in this.partsInDrawing)
            {
                var part = item.Value;
                bool mainPartScale = part.isMainPart;
                // chamferList is read by position. Entry 0 holds the main part settings, entry 1
                // the other parts and entry 2 the openings, so at least three entries are needed.
                Constants.Chamfering importantChamferProp = chamferList[0];
                // Placed locations are kept per part. A symbol of one part never blocks a symbol
                // of another part through this list.
                List<Point> incrementedSymbolLocations = new List<Point>();

                if (!mainPartScale)
                {
                    importantChamferProp = chamferList[1];
                }

                // Openings are processed before the outline, so their placed points are already in
                // the list when the outline is checked.
                if (part.openingPolygonList.Count > 0)
                {
                    List<List<Point>> innerPointLists = part.openingPolygonList;
                    for (int i = 0; i < innerPointLists.Count; i++)
                    {
                        // The opening polygons and openingOuterPointList are indexed together, so
                        // both must have the same count and order.
                        this.ProcessChamferSymbol(dialogSymbolList, defOpenSymb, part, chamferList[2], innerPointLists[i], openScale, model,
                                                      true, createMainOnly, part.openingOuterPointList[i], ref incrementedSymbolLocations,
                                                      null);
                    }
                }

                if (importantChamferProp.chamferApplyOn == Constants.ChamferApplyOptions.APPLY_ON_SELECTED)
                {
                    // The list is cleared here, so on selected edges the outline ignores the
                    // points used by the openings. The numbered and all-outer modes keep those
                    // points and skip them.
                    incrementedSymbolLocations.Clear();
                    this.ProcessChamferSymbols(dialogSymbolList, defPartSymb, part, importantChamferProp, partScale, model,
                                               false, createMainOnly, part.outerPointsList, ref incrementedSymbolLocations,
                                               DOE);
                }
                else
                {
                    for (int i = 0; i < part.partPolygonList.Count; i++)
                    {
                        this.ProcessChamferSymbol(dialogSymbolList, defPartSymb, part, importantChamferProp, part.partPolygonList[i], partScale, model,
                                                      false, createMainOnly, part.outerPointsList, ref incrementedSymbolLocations,
                                                      DOE);
                    }
                }

                // make the progress bar going on
                progressBarValue = partProcThresh + progressBarValue;
                bckgWorker.ReportProgress(progressBarValue);
            }
        }

        /// <summary>
        /// Process a chamfer symbol for a single part, set the appropriate attributes for it and place it on the drawing.
        /// </summary>
        /// <param name="dialogSymbolList">List of dialog symbols.</param>
        /// <param name="defaultSymbol">Default symbol for the part.</param>
        /// <param name="partProperties">Part properties.</param>
        /// <param name="chamfering">Chamfer properties.</param>
        /// <param name="pointsToProcess">List of points to process.</param>
        /// <param name="scale">Scale of the current view.</param>
        /// <param name="model">Current model.</param>
        /// <param name="useOpenAngle">Should angle from chamferOpenAngle property be used.</param>
        /// <param name="createMainOnly">Create symbols for only the main parts or if false - all the parts.</param>
        /// <param name="outerPoints">List of outer points of this part.</param>
        /// <param name="incrementedSymbolLocations">List of points where symbols were placed.</param>
        /// <param name="DOE">Drawing object enumerator</param>
        private void ProcessChamferSymbol(List<Constants.DialogSymbol> dialogSymbolList, Constants.DialogSymbol defaultSymbol,
                                          Constants.PartProperties partProperties, Constants.Chamfering chamfering,
                                          List<Point> pointsToProcess, double scale, TeklaModel.Model model, bool useOpenAngle,
                                          bool createMainOnly, List<Point> outerPoints, ref List<Point> incrementedSymbolLocations,
                                          DrawingObjectEnumerator DOE = null)
        {
            // The part ID is written to every symbol and also used to exclude points of the part
            // itself.
            int selectedPartID = partProperties.modelPart.Identifier.ID; // get the selected part ID

            // find the start point and rotate the polygon so that it begins from there
            int startPointIndex = 0;
            ChamferGeometry.ChamferAnchor anchor;
            ChamferGeometry.FindStartPoint(pointsToProcess, ref startPointIndex, out anchor);

            // The polygon is rotated before the loop so that index j counts edges from a fixed
            // start point. The edge numbers in edgeList and the symbol order depend on this
            // rotation.
            ChamferGeometry.RotatePolygonToStart(ref pointsToProcess, startPointIndex);

            List<Point> plistIn = new List<Point>();
            List<Point> plistOut = new List<Point>();

            // get points in to see if our current point is in the inner part
            if (!useOpenAngle)
            {
                // Excluded points are collected only for outline polygons. Opening polygons are
                // never checked against other parts.
                plistIn = ChamferGeometry.CollectExcludedPoints(selectedPartID, partProperties, partsInDrawing,
                                                                model, this.currentView, createMainOnly, DOE, (this.currentDrawing is GADrawing));
            }

            // variable for creating the symbol for the current point in values
            // these values are referenced in the for cycle
            int givenAngle = 0;
            Constants.DialogSymbol symbolProperties = defaultSymbol;

            // launch the for cycle of each point
            for (int j = 0; j < pointsToProcess.Count; j++)
            {
                // check if a symbol was already placed for the point or if this point should be skipped,
                // if so don't proceed to avoid symbol overlaps
                if (incrementedSymbolLocations.Contains(pointsToProcess[j]) || plistOut.Contains(pointsToProcess[j]) ||
                   (!useOpenAngle && plistIn.Contains(pointsToProcess[j])))
                {
                    continue;
                }

                // check whether a symbol should be created for the current point
                if ((chamfering.chamferApplyOn == Constants.ChamferApplyOptions.APPLY_ON_ALL_OUTER && !outerPoints.Contains(pointsToProcess[j])) ||
                    (chamfering.chamferApplyOn == Constants.ChamferApplyOptions.APPLY_ON_SELECTED && chamfering.edgeList.Contains(j)) ||
                    (chamfering.chamferApplyOn == Constants.ChamferApplyOptions.APPLY_ON_OUTER_NUMBERED && !outerPoints.Contains(pointsToProcess[j])) ||
                    chamfering.chamferApplyOn == Constants.ChamferApplyOptions.APPLY_ON_NUMBERED)
                {
                    Point retVal;
                    int symbolPropertiesIndex;
                    double symbolAngle;

                    if (!useOpenAngle)
                    {
                        // The outside point is offset by scale, which is the model distance worked
                        // out in CreateSymbols. The geometry also supplies a suggested symbol
                        // index and angle.
                        retVal = ChamferGeometry.GetOutsideEdgePoint(pointsToProcess, j, this.currentView, scale, out symbolPropertiesIndex,
                                                                     out symbolAngle);
                    }
                    else
                    {
                        retVal = ChamferGeometry.GetInsideEdgePoint(pointsToProcess, j, this.currentView, scale, out symbolPropertiesIndex,
                                                                    out symbolAngle);
                    }


                    if (chamfering.chamferApplyOn == Constants.ChamferApplyOptions.APPLY_ON_NUMBERED
                        || chamfering.chamferApplyOn == Constants.ChamferApplyOptions.APPLY_ON_ALL_OUTER)
                    {
                        symbolProperties = defaultSymbol;
                    }
                    else if (chamfering.chamferApplyOn == Constants.ChamferApplyOptions.APPLY_ON_SELECTED)
                    {
                        // On selected edges, the n-th placed symbol uses the n-th entry of
                        // symbolList. A missing entry or an out-of-range entry falls back to the
                        // default symbol.
                        if (chamfering.symbolList.Count > givenAngle)
                        {
                            int customIndex = chamfering.symbolList[givenAngle];

                            if (customIndex < 0 || customIndex >= dialogSymbolList.Count)
                            {
                                symbolProperties = defaultSymbol;
                            }
                            else
                            {
                                symbolProperties = dialogSymbolList[customIndex];
                            }
                        }
                        else
                        {
                            symbolProperties = defaultSymbol;
                        }
                    }
                    else
                    {
                        // In the outer-numbered mode the geometry picks the symbol, so
                        // symbolPropertiesIndex must fall within dialogSymbolList.
                        symbolProperties = dialogSymbolList[symbolPropertiesIndex];
                    }


                    // determine and assign which symbol angle to use
                    if (symbolProperties.angle < 0.0)
                    {
                        CreateSymbolOutput(this.currentView, retVal, symbolProperties, symbolAngle, selectedPartID);
                    }
                    else
                    {
                        CreateSymbolOutput(this.currentView, retVal, symbolProperties, symbolProperties.angle,
                                           selectedPartID);
                    }

                    // increment the variables for defining the chamfer angle and the symbol to use
                    givenAngle++;

                    // add the current coordinates for the comparison via the .Contains method at
                    // the start of the cycle
                    incrementedSymbolLocations.Add(pointsToProcess[j]);
                }

                // Every visited point is recorded, even when no symbol was made for it, so a
                // repeated vertex later in the same polygon is skipped.
                plistOut.Add(pointsToProcess[j]);
            }
        }

        /// <summary>
        /// Processes all parts and creates chamfer symbols for them.
        /// </summary>
        /// <param name="dialogSymbolList">List of dialog symbols.</param>
        /// <param name="defaultSymbol">Default part symbol.</param>
        /// <param name="partProperties">Part properties.</param>
        /// <param name="chamfering">Chamfer properties.</param>
        /// <param name="scale">Scale of the current view.</param>
        /// <param name="model">Current model.</param>
        /// <param name="useOpenAngle">Should angle from chamferOpenAngle property be used.</param>
        /// <param name="createMainOnly">Create symbols for only the main parts or if false - all the parts.</param>
        /// <param name="outerPoints">List of outer points of this part.</param>
        /// <param name="incrementedSymbolLocations">List of points where symbols were placed.</param>
        /// <param name="DOE">Drawing object enumerator</param>
        private void ProcessChamferSymbols(List<Constants.DialogSymbol> dialogSymbolList, Constants.DialogSymbol defaultSymbol,
                                           Constants.PartProperties partProperties, Constants.Chamfering chamfering, double scale,
                                           TeklaModel.Model model, bool useOpenAngle, bool createMainOnly, List<Point> outerPoints,
                                           ref List<Point> incrementedSymbolLocations, DrawingObjectEnumerator DOE = null)
        {
            // This path handles selected edges. It places symbols by edge number and follows the
            // outline of shared polygons.
            int selectedPartID = partProperties.modelPart.Identifier.ID;
            Constants.DialogSymbol symbol = defaultSymbol;
            int startPointIndex = 0;

            List<List<Point>> bigList;
            if (useOpenAngle)
            {
                bigList = partProperties.openingPolygonList;
            }
            else
            {
                bigList = partProperties.partPolygonList;
            }

            List<Point> plistIn = new List<Point>();

            // get points in to see if our current point is in the inner part
            if (!useOpenAngle)
            {
                plistIn = ChamferGeometry.CollectExcludedPoints(selectedPartID, partProperties, partsInDrawing,
                                                                model, this.currentView, createMainOnly, DOE, (this.currentDrawing is GADrawing));
            }

            // rotate every polygon so that it begins from its start point
            for (int k = 0; k < bigList.Count; k++)
            {
                List<Point> pointsToProcess = bigList[k];
                ChamferGeometry.ChamferAnchor anchor;
                // startPointIndex is passed by reference and not reset between polygons, so each
                // call receives the value from the previous one.
                ChamferGeometry.FindStartPoint(pointsToProcess, ref startPointIndex, out anchor);

                ChamferGeometry.RotatePolygonToStart(ref pointsToProcess, startPointIndex);
                // The rotated list is written back into the part's own list object, so the
                // rotation stays in partsInDrawing after this call.
                bigList[k] = pointsToProcess;
            }

            // group polygons sharing points
            List<int> whichPartsProcessed = new List<int>();

            List<List<List<Point>>> hierarchy = new List<List<List<Point>>>();

            // Polygons are grouped greedily. A later polygon joins a group when it shares more
            // than two points with the polygon that opened that group. Polygons that only touch
            // the group's other members are not joined.
            for (int i = 0; i < bigList.Count; i++)
            {
                if (whichPartsProcessed.Contains(i))
                {
                    continue;
                }
                else
                {
                    whichPartsProcessed.Add(i);

                    var hierarchyCurrentList = new List<List<Point>>();
                    hierarchyCurrentList.Add(bigList[i]);
                    for (int j = i + 1; j < bigList.Count; j++)
                    {
                        if (whichPartsProcessed.Contains(j))
                        {
                            continue;
                        }
                        List<Point> commonPoints = new List<Point>();
                        // Two shared points, which is a single common edge, are not enough to join
                        // a group.
                        if (ChamferGeometry.GetCommonPoints(bigList[i], bigList[j], out commonPoints) && commonPoints.Count > 2)
                        {
                            hierarchyCurrentList.Add(bigList[j]);
                            whichPartsProcessed.Add(j);
                        }
                    }
                    hierarchy.Add(hierarchyCurrentList);
                }
            }

            for (int i = 0; i < hierarchy.Count; i++)
            {
                int edgeIndex = 0;
                List<List<Point>> pisteetLevel = hierarchy[i];

                // A lone polygon uses the rotated index j directly as the edge number that is
                // checked against edgeList.
                if (pisteetLevel.Count == 1)
                {
                    List<Point> pointsToProcess = pisteetLevel[0];

                    for (int j = 0; j < pointsToProcess.Count; j++)
                    {
                        // check if a symbol was already placed for the point or if this point should be skipped,
                        // if so don't proceed to avoid symbol overlaps
                        if (incrementedSymbolLocations.Contains(pointsToProcess[j])
                            || (!useOpenAngle && plistIn.Contains(pointsToProcess[j]))
                            || !chamfering.edgeList.Contains(j))
                        {
                            continue;
                        }

                        Point retVal;
                        int symbolPropertiesIndex;
                        double symbolAngle;

                        if (!useOpenAngle)
                        {
                            retVal = ChamferGeometry.GetOutsideEdgePoint(pointsToProcess, j, this.currentView, scale,
                                                                         out symbolPropertiesIndex, out symbolAngle);
                        }
                        else
                        {
                            retVal = ChamferGeometry.GetInsideEdgePoint(pointsToProcess, j, this.currentView, scale,
                                                                        out symbolPropertiesIndex, out symbolAngle);
                        }

                        // edgeIndex counts the symbols placed in this polygon, so symbolList is
                        // consumed in placing order.
                        if (chamfering.symbolList.Count > edgeIndex)
                        {
                            int index = chamfering.symbolList[edgeIndex];

                            if (index < 0 || index >= dialogSymbolList.Count)
                            {
                                symbol = defaultSymbol;
                            }
                            else
                            {
                                symbol = dialogSymbolList[index];
                            }
                        }
                        else
                        {
                            symbol = defaultSymbol;
                        }

                        // determine and assign which symbol angle to use
                        if (symbol.angle < 0.0)
                        {
                            CreateSymbolOutput(this.currentView, retVal, symbol, symbolAngle, selectedPartID);
                        }
                        else
                        {
                            CreateSymbolOutput(this.currentView, retVal, symbol, symbol.angle, selectedPartID);
                        }

                        // increment the variable for defining the symbol to use
                        edgeIndex++;

                        // add the current coordinates for the comparison via the .Contains method at
                        // the start of the cycle
                        incrementedSymbolLocations.Add(pointsToProcess[j]);
                    }
                }
                else
                {
                    int n = 0;
                    int totalPointCount = 0;

                    List<Point> points = new List<Point>();
                    List<int> levelsProcessed = new List<int>();

                    foreach (List<Point> pisteet in pisteetLevel)
                    {
                        // All polygons of the group are merged to find one common bounding box.
                        points.AddRange(pisteet);
                        levelsProcessed.Add(0);
                        totalPointCount += pisteet.Count;
                    }

                    ChamferGeometry.ChamferAnchor bounds = default(ChamferGeometry.ChamferAnchor);
                    ChamferGeometry.ComputeChamferBounds(points, ref bounds);

                    // The walk starts at the top-left corner of the group's box, with the
                    // reference line pointing in the negative X direction.
                    Point referencePoint = new Point(bounds.MinX, bounds.MaxY);

                    Line lineBeingChecked = new Line(referencePoint, new Vector(-1, 0, 0));

                    bool abort = false;
                    int altSymbolIndex = 0;
                    int incrementionalCounter = 0;

                    // Every point of the group is consumed exactly once, either when it is picked
                    // or when it is skipped as the current reference point, so the loop ends after
                    // totalPointCount steps.
                    while (incrementionalCounter < totalPointCount)
                    {
                        int selectedTraverseLevel = 0;
                        // int.MaxValue is the starting value, so the first candidate always
                        // replaces it.
                        double pointShortestDistance = 2147483647.0;
                        for (int j = 0; j < pisteetLevel.Count; j++)
                        {
                            if (levelsProcessed[j] >= pisteetLevel[j].Count)
                            {
                                continue;
                            }

                            // A candidate lying on the current reference point is a vertex shared
                            // with the polygon just walked. It is consumed without being picked,
                            // and it can finish the walk.
                            if (incrementionalCounter > 0 && Compare.ZR(Distance.PointToPoint(referencePoint, pisteetLevel[j][levelsProcessed[j]])))
                            {
                                levelsProcessed[j]++;
                                incrementionalCounter++;

                                if (incrementionalCounter == totalPointCount)
                                {
                                    abort = true;
                                    break;
                                }
                            }

                            // Among the next unconsumed point of each polygon, the one nearest the
                            // current reference line wins. Ties go to the point nearer the
                            // reference point.
                            if (levelsProcessed[j] < pisteetLevel[j].Count)
                            {
                                double shortTraverseIteration2 = Distance.PointToLine(pisteetLevel[j][levelsProcessed[j]], lineBeingChecked);
                                if (Compare.LT(shortTraverseIteration2, pointShortestDistance))
                                {
                                    pointShortestDistance = shortTraverseIteration2;
                                    selectedTraverseLevel = j;
                                }
                                else if (Compare.EQ(shortTraverseIteration2, pointShortestDistance))
                                {
                                    if (Compare.LT(Distance.PointToPoint(pisteetLevel[j][levelsProcessed[j]], referencePoint), Distance.PointToPoint(pisteetLevel[
                                                                                               selectedTraverseLevel][levelsProcessed[selectedTraverseLevel]], referencePoint)))
                                    {
                                        pointShortestDistance = shortTraverseIteration2;
                                        selectedTraverseLevel = j;
                                    }
                                }
                                else
                                {
                                    // When a polygon has not been entered yet, its second point is
                                    // also tried. If that point wins, the first point is trimmed
                                    // off, so the walk enters the polygon at the closer vertex.
                                    // This needs at least two points in the polygon.
                                    if (levelsProcessed[j] == 0)
                                    {
                                        shortTraverseIteration2 = Distance.PointToLine(pisteetLevel[j][levelsProcessed[j] + 1], lineBeingChecked);
                                        if (Compare.LT(shortTraverseIteration2, pointShortestDistance))
                                        {
                                            pointShortestDistance = shortTraverseIteration2;
                                            List<Point> levelPoints = pisteetLevel[j];
                                            ChamferGeometry.TrimPolygonStart(ref levelPoints, levelsProcessed[j] + 1);
                                            pisteetLevel[j] = levelPoints;
                                            selectedTraverseLevel = j;
                                        }
                                        else if (Compare.EQ(shortTraverseIteration2, pointShortestDistance))
                                        {
                                            if (Compare.LT(Distance.PointToPoint(pisteetLevel[j][levelsProcessed[j] + 1], referencePoint), Distance.PointToPoint(pisteetLevel[
                                                                                                       selectedTraverseLevel][levelsProcessed[selectedTraverseLevel]], referencePoint)))
                                            {
                                                pointShortestDistance = shortTraverseIteration2;
                                                List<Point> levelPoints = pisteetLevel[j];
                                                ChamferGeometry.TrimPolygonStart(ref levelPoints, levelsProcessed[j] + 1);
                                                pisteetLevel[j] = levelPoints;
                                                selectedTraverseLevel = j;
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        if (abort)
                        {
                            break;
                        }

                        // The next reference line runs from the last point to the chosen point.
                        // When the two points coincide, a horizontal line is used instead, because
                        // a line needs two distinct points.
                        if (!referencePoint.Equals(pisteetLevel[selectedTraverseLevel][levelsProcessed[selectedTraverseLevel]]))
                        {
                            lineBeingChecked = new Line(referencePoint, pisteetLevel[selectedTraverseLevel][levelsProcessed[selectedTraverseLevel]]);
                        }
                        else
                        {
                            lineBeingChecked = new Line(pisteetLevel[selectedTraverseLevel][levelsProcessed[selectedTraverseLevel]],
                                                                                                  new Vector(-1, 0, 0));
                        }

                        referencePoint = pisteetLevel[selectedTraverseLevel][levelsProcessed[selectedTraverseLevel]];
                        // Both the geometry calls below and the next pass read the chosen point as
                        // one index back from here.
                        levelsProcessed[selectedTraverseLevel]++;

                        // A point already used by an opening or by an earlier group, or covered by
                        // another part, advances neither counter.
                        if (!incrementedSymbolLocations.Contains(referencePoint) &&
                            (useOpenAngle || !plistIn.Contains(referencePoint)))
                        {
                            Point retVal;
                            // This value is always overwritten by the out parameter below.
                            double minimalSymbolAngle = -2.147483647E+09;

                            if (!useOpenAngle)
                            {
                                retVal = ChamferGeometry.GetOutsideEdgePoint(pisteetLevel[selectedTraverseLevel], 
                                                                             levelsProcessed[selectedTraverseLevel] - 1,
                                                                             this.currentView, scale, out n, out minimalSymbolAngle);
                            }
                            else
                            {
                                retVal = ChamferGeometry.GetInsideEdgePoint(pisteetLevel[selectedTraverseLevel], 
                                                                            levelsProcessed[selectedTraverseLevel] - 1,
                                                                            this.currentView, scale, out n, out minimalSymbolAngle);
                            }

                            Constants.DialogSymbol chamferSymbol;
                            if (chamfering.symbolList.Count > altSymbolIndex)
                            {
                                int index = chamfering.symbolList[altSymbolIndex];
                                if (index < 0 || index >= dialogSymbolList.Count)
                                {
                                    chamferSymbol = defaultSymbol;
                                }
                                else
                                {
                                    chamferSymbol = dialogSymbolList[index];
                                }
                            }
                            else
                            {
                                chamferSymbol = defaultSymbol;
                            }

                            // This if statement checks whether to use the symbolAngle proposed by the minimum distance etc. or from the dialog symbol
                            if (chamfering.edgeList.Contains(edgeIndex))
                            {
                                if (chamferSymbol.angle < 0.0)
                                {
                                    CreateSymbolOutput(this.currentView, retVal, chamferSymbol, minimalSymbolAngle, selectedPartID);
                                }
                                else
                                {
                                    CreateSymbolOutput(this.currentView, retVal, chamferSymbol, chamferSymbol.angle, selectedPartID);
                                }

                                altSymbolIndex++;
                            }

                            edgeIndex++;
                            incrementedSymbolLocations.Add(referencePoint);
                        }

                        incrementionalCounter++;
                    }
                }
            }
        }
							

        /// <summary>
        /// Outputs a single chamfer symbol to the view.
        /// </summary>
        /// <param name="currentView">Current view.</param>
        /// <param name="placingLocation">Placing location in the view.</param>
        /// <param name="chamferSymbol">Symbol to place.</param>
        /// <param name="angleToSet">Symbol angle.</param>
        /// <param name="selectedPartID">Part ID.</param>
        private void CreateSymbolOutput(View currentView, Point placingLocation, Constants.DialogSymbol chamferSymbol,
                                        double angleToSet, int selectedPartID)
        {
            Symbol resultSymb = null;

            // An empty symbol file name produces no symbol, and the part gets no user properties.
            if (chamferSymbol.file != "")
            {
                SymbolInfo symbolInformation = new SymbolInfo(chamferSymbol.file, chamferSymbol.number);

                Symbol.SymbolAttributes attrib = new Symbol.SymbolAttributes();

                attrib.Height = chamferSymbol.height;
                attrib.Color = GetTeklaColourByComboboxIndex(chamferSymbol.color);

                attrib.Angle = angleToSet;
                attrib.PreferredPlacing = PreferredSymbolPlacingTypes.PointPlacingType();

                resultSymb = new Symbol(currentView, placingLocation, symbolInformation, attrib);
            }

            // The user properties can only be set after the insert succeeds. Modify() then saves
            // them to the drawing object.
            if (resultSymb != null && resultSymb.Insert()) // insert symbol
            {
                resultSymb.SetUserProperty(StringResources.GetString(24565), StringResources.GetString(24526));
                // The owning part ID is stored so each symbol can be traced back to its part.
                resultSymb.SetUserProperty(StringResources.GetString(23588), selectedPartID);

                resultSymb.Modify();
            }
        }

        /// <summary>
        /// Retrieves Tekla DrawingColors value by a combobox index.
        /// </summary>
        /// <param name="colourComboboxSelectedIndex">Combobox colour index.</param>
        /// <returns>Found Tekla colour.</returns>
        public DrawingColors GetTeklaColourByComboboxIndex(int colourComboboxSelectedIndex)
        {
            // This is the colour returned when the enum lookup below does not replace it.
            DrawingColors symbolColorFromTeklaDraw = (DrawingColors)153;

            // The combobox name is matched against the enum member names by exact, case-sensitive
            // string comparison. The enum position found is then used to read the value from
            // GetValues.
            int selectedColorIndex = System.Array.FindIndex(System.Enum.GetNames(typeof(DrawingColors)), s => s.Equals(
                                                        Constants.SymbolColorComboboxColorNames[colourComboboxSelectedIndex]));

            // The value taken from GetValues is always a defined member, so when an index is
            // found, it replaces the fallback.
            System.Array colList = System.Enum.GetValues(typeof(DrawingColors));
            if (selectedColorIndex >= 0 && System.Enum.IsDefined(typeof(DrawingColors), (DrawingColors)colList.GetValue(selectedColorIndex)))
            {
                symbolColorFromTeklaDraw = (DrawingColors)colList.GetValue(selectedColorIndex);
            }

            return symbolColorFromTeklaDraw;
        }
    }
}
