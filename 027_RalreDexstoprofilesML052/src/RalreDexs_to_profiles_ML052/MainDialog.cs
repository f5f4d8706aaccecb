/*
 * Groups the steel beams of one chosen grade by the cross-section contour obtained from slicing
 * their solids, and writes a series code and dimensions into two user attributes through the group
 * objects. Apply starts a BackgroundWorker, whose DoWork runs CodeParts once permission is
 * granted. CodeParts gathers beams from the selection, a named filter or the whole model, and
 * keeps only those still needing codes. It then loads the stored sets, computes each beam's
 * contour and recesses, and merges them into PolygonSet entries. Finally it labels, sorts and
 * saves those sets. The worker rebuilds the fields leftGroup, rightGroup, IDs and mergedclasses on
 * each run, and the completion handler shows new_cells and old_cells.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using pelnovel;
using Tekla.Structures.Dialog;
using Tekla.Structures.Dialog.UIControls;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Model.Operations;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Solid;
using Color = Tekla.Structures.Model.UI.Color;
using Distance = Tekla.Structures.Geometry3d.Distance;
using LineSegment = Tekla.Structures.Geometry3d.LineSegment;
using Point = Tekla.Structures.Geometry3d.Point;

namespace RalreDexs_to_profiles_ML052 {
  /// <summary>
  /// The structuresExtender calls in InitializeComponent bind controls to attribute names, and the
  /// SaveLoad control stores and reloads those values; AttributesLoaded fires after a load.
  /// </summary>
  public class MainDialog : ApplicationFormBase
    {
        // ReSharper disable once InconsistentNaming
        public Model model;
        public delegate void CloseDialog();

        /// <summary>
        /// Created and registered only when a model connection exists, so it stays null when the
        /// process exits at startup.
        /// </summary>
        public Tekla.Structures.Model.Events TSEvents { get; protected set; }
        /// <summary>
        /// Set to CloseMyDialog in the constructor and called from the Tekla exit event handler.
        /// </summary>
        public CloseDialog closeDialogDelegate;
        /// <summary>
        /// Every beam of the selected material found in the current run, including main parts and
        /// secondaries pulled out of assemblies; it may hold null entries when an assembly's main
        /// part is not a Beam.
        /// </summary>
        private List<Beam> leftGroup;
        /// <summary>
        /// Subset of leftGroup that is actually coded: all of them when rewriteCodes is set,
        /// otherwise only beams for which HasBothUserProperties is false.
        /// </summary>
        private List<Beam> rightGroup;
        /// <summary>
        /// Identifiers already taken in this run, for assemblies and parts alike; this stops a part
        /// reached both directly and through its assembly from being added twice, and it ends the
        /// recursion between process and checkForInternalObjects.
        /// </summary>
        private List<int> IDs;
        /// <summary>
        /// The working list of section sets: loaded from XML, extended with new contours,
        /// relabelled, sorted and saved back; GetPartGroups returns this same list.
        /// </summary>
        private List<PolygonSet> mergedclasses;
        public bool numberingValid = true;
        public string selectedMaterial;
        public bool selectedParts;
        public bool rewriteCodes;
        public Constants.ResetCodingEnum resetCoding;
        /// <summary>
        /// Running progress as a double so that fractional steps such as 200/3 per item add up
        /// before being cast to int for ReportProgress.
        /// </summary>
        private double progressBar = 0;
        /// <summary>
        /// Matches the progress bar's Maximum of 1000 only until the first run, because CodeParts
        /// sets it to 200 and nothing restores it; the selection pass spends half of it and each
        /// later phase spends the whole value.
        /// </summary>
        private double progressBarMaxValue = 1000;
        /// <summary>
        /// new_cells is shown as "Plain profiles" and old_cells as "Profile codes"; both are
        /// computed near the end of CodeParts and displayed in RunWorkerCompleted.
        /// </summary>
        int old_cells, new_cells;
        Point maxPoint;
        /// <summary>
        /// Localizes the form and supplies every message and status text through GetText keys.
        /// </summary>
        private PrivoRix cslang;
        /// <summary>
        /// Name of the selection filter to apply; the combo's first entry "so filter" is treated by
        /// CodeParts as no filter at all.
        /// </summary>
        private string filter;
        /// <summary>
        /// Attribute names passed to ApplyProperties and CollectConflictingIds; saveGlobalSettings
        /// overwrites both from the UDA text boxes at the start of every run.
        /// </summary>
        public string prefix_UDA = "CS_positionNumber";
        public string dimensions_UDA = "CS_DIMENSIONS";

        /// <summary>
        /// Axis-aligned X and Y extents of a point list, filled by GetPlanBounds; Z plays no part.
        /// </summary>
        private struct PlanBounds
        {
            public double MaxX;
            public double MaxY;
            public double MinX;
            public double MinY;
        }

        public MainDialog() {
            InitializeComponent();
            // Must follow InitializeComponent so that the form base works on controls that already
            // exist.
            InitializeForm(); // Required new initialize method for using with dialog

            labelVersion.Text = pelnovel.Constants.GetProtectedVersion();
            new UIPosition(this);
            // Attaches the help behaviour to the form and the SaveLoad control.
            new UIHelp(
                this, helpProvider, this.saveLoadAttributes, "https://bim.prilevik.org/c-sharp-tekla/randprofil-nach-cs-code-ml052/");

            // Run Tekla model
            model = new Model();
            // Without a live model the message is shown and Environment.Exit ends the whole
            // process, not only this form, so nothing below ever runs against a null connection.
            if (model.GetConnectionStatus())
            {
                //Register for Tekla Event
                closeDialogDelegate = CloseMyDialog;
                TSEvents = new Tekla.Structures.Model.Events();
                TSEvents.TeklaStructuresExit += TSEvents_TeklaStructuresExit;
                // Register is needed before TeklaStructuresExit is raised at all.
                TSEvents.Register();
                // Localization
                cslang = new PrivoRix("ML052_V05_CS2tagToProfiles");
                cslang.Localize(this);
                FillFilterComboBox();

                // These defaults match the designer state: "Selected parts" and the No radio
                // button, meaning codes are neither rewritten nor reset.
                selectedMaterial = Constants.SelectedMaterialList[0];
                selectedParts = true;
                rewriteCodes = false;
                resetCoding = Constants.ResetCodingEnum.NO;
                
                labelCutCounter.Text = new_cells.ToString();
                labelWarningCutCounter.Text = old_cells.ToString();
                maxPoint = new Point(0, 0, 0);
            }
            else
            {
                MessageBox.Show("Program needs Tekla Model. Please, open Tekla first.", "Error", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                Environment.Exit(-1);
            }
        }


        public void CloseMyDialog()
        {
            // Invoke marshals Close onto the thread that owns the form, since the exit event can
            // arrive from another thread.
            this.Invoke(new MethodInvoker(Close));
        }

        private void buttonCancel_Click(object sender, System.EventArgs e)
        {
            // Brings the Tekla window back to the front before the dialog disappears.
            Tekla.Structures.TeklaStructures.MainWindow.Activate();
            Close();
        }

        /// <summary>
        /// Runs after the SaveLoad control has loaded a saved attribute set. It clears the counters
        /// and the progress, refills empty UDA names with their defaults, and restores the reset
        /// mode from the hidden labelWarning box.
        /// </summary>
        private void Control_AttributesLoaded(object sender, System.EventArgs e)
        {
            old_cells = 0;
            new_cells = 0;
            labelCutCounter.Text = new_cells.ToString();
            labelWarningCutCounter.Text = old_cells.ToString();

            progressBar = 0;
            progressBarMain.Value = 0;
            // An empty loaded name would make the attribute writes target a blank attribute, so
            // the default is put into both the box and the stored attribute value.
            if (textBoxPrefix.Text.Trim() == String.Empty)
            {
                textBoxPrefix.Text = "CS_positionNumber";
                this.SetAttributeValue(this.textBoxPrefix, "CS_positionNumber");
            }
            if (textBoxDimension.Text.Trim() == String.Empty)
            {
                textBoxDimension.Text = "CS_DIMENSIONS";
                this.SetAttributeValue(this.textBoxDimension, "CS_DIMENSIONS");
            }

            // labelWarning is a hidden text box bound to "resetCodingMode"; its text carries the
            // mode string, and an empty value falls back to "resetCodingNo".
            this.labelWarning.Text = this.GetAttributeValue<string>(this.labelWarning);
            if (this.labelWarning.Text == String.Empty)
            {
                this.labelWarning.Text = "resetCodingNo";
                this.SetAttributeValue(this.labelWarning, "resetCodingNo");
            }
            // Checking a radio button fires its CheckedChanged handler, which sets rewriteCodes
            // and resetCoding and writes the same string back to the attribute.
            if (this.labelWarning.Text == "resetCodingOnlyChanged")
            {
                this.radioButtonOnlyWithWrongCodes.Checked = true;
            }
            else if (this.labelWarning.Text == "resetCodingAll")
            {
                this.radioButtonAll.Checked = true;
            }
            else
            {
                this.radioButtonNo.Checked = true;
            }
        }

        private void buttonApply_Click(object sender, System.EventArgs e)
        {
            try
            {
                // A second click while a run is in progress is ignored rather than queued.
                if (!backgroundWorkerPreloadAssemblies.IsBusy)
                {
                    backgroundWorkerPreloadAssemblies.RunWorkerAsync();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                // Runs as soon as RunWorkerAsync returns, before the background work has done
                // anything; the changes made by the run are committed inside CodeParts.
                model.CommitChanges();
            }
        }

        /// <summary>
        /// Runs on the worker thread. CodeParts is executed only when ObtainPermission returns
        /// true; otherwise the worker completes at once and RunWorkerCompleted just shows the
        /// unchanged counters.
        /// </summary>
        private void backgroundWorkerPreloadAssemblies_DoWork(object sender, DoWorkEventArgs e)
        {
            Security sec = Security.GetInstance();
            sec.SecretProgramNameString = "ML052";
            sec.SecretVersionNumberString = "3.07";
            if (sec.ObtainPermission())
            {
                CodeParts();
            }
        }

        /// <summary>
        /// The coding DoWork runs on permission: collects the beams of the chosen material, groups
        /// their sections, writes the codes and saves the code library.
        /// </summary>
        public void CodeParts()
        {
            try
            {
                ModelObjectEnumerator selectedObjectsEnum;
                Tekla.Structures.Model.UI.ModelObjectSelector MS = new Tekla.Structures.Model.UI.ModelObjectSelector();

                string operationStatusCaption = cslang.GetText("orientedNumbers_OpStatusPreparingData");
                // Called from the worker thread, so clearStatusStrip goes through
                // labelStatus.Invoke.
                clearStatusStrip(operationStatusCaption);

                //Reset progress bar
                progressBar = 0;

                //Make lists
                List<Assembly> assemblies = new List<Assembly>();
                // Recreated on every run so that beams and IDs from a previous Apply never leak
                // into this one.
                leftGroup = new List<Beam>();
                IDs = new List<int>();

                // Set only in the filtered whole-model path, where it turns off the "remove
                // changed sets" handling through resetCodesForChangedOnly.
                bool noCheckJustPerform = false;
                // Reads the UDA names before any attribute is written, so edits to the text boxes
                // take effect on this run without saving attributes.
                saveGlobalSettings();

                double maxValue;
                // Three sources: the current selection, all beams passing the chosen filter, or
                // all assemblies and beams when no filter is chosen.
                if (selectedParts)
                {
                    selectedObjectsEnum = MS.GetSelectedObjects();
                    maxValue = selectedObjectsEnum.GetSize();

                    // With no filter the selected objects are not read here; the enumerator stays
                    // untouched and the loop guarded by leftGroup.Count == 0 walks it instead.
                    // With a filter this loop consumes it, so that later loop finds nothing more
                    // to read.
                    if (filter != "so filter")
                    {
                        while (selectedObjectsEnum.MoveNext())
                        {
                            ModelObject mo = selectedObjectsEnum.Current;
                            // Objects failing the filter are skipped without advancing the
                            // progress bar, so this pass can end below half of
                            // progressBarMaxValue.
                            if (Operation.ObjectMatchesToFilter(mo, filter))
                            {
                                if (mo is Assembly)
                                {
                                    var elementInScope = mo as Assembly;
                                    elementInScope.Select();
                                    if ((!IDs.Contains(((Tekla.Structures.Model.Object)elementInScope).Identifier.ID)))
                                    {
                                        assemblies.Add(elementInScope);
                                        // Pulls the assembly's main part, secondaries and
                                        // sub-assembly main parts into leftGroup through the same
                                        // material and ID checks.
                                        checkForInternalObjects(elementInScope);
                                        IDs.Add(((Tekla.Structures.Model.Object)elementInScope).Identifier.ID);
                                    }
                                }
                                else if (mo is Beam)
                                {
                                    var elementInScope = mo as Beam;
                                    elementInScope.Select();
                                    string reportProperty = "";
                                    elementInScope.GetReportProperty("MATERIAL", ref reportProperty);
                                    // The MATERIAL report value is upper-cased and must then equal
                                    // the chosen list entry exactly; for example "s355" matches
                                    // only an entry that reads "S355".
                                    if ((!IDs.Contains(((Tekla.Structures.Model.Object)elementInScope).Identifier.ID)) && reportProperty.ToUpper() == selectedMaterial)
                                    {
                                        leftGroup.Add(elementInScope);
                                        IDs.Add(((Tekla.Structures.Model.Object)elementInScope).Identifier.ID);
                                    }
                                }

                                // The first half of the bar: with progressBarMaxValue 1000 and 50
                                // selected objects each match adds 1000/2/50 = 10.
                                progressBar += progressBarMaxValue / 2 / maxValue;
                                backgroundWorkerPreloadAssemblies.ReportProgress((int)progressBar);
                            }
                        }
                    }
                }
                else if (filter != "so filter")
                {
                    // Only beams are returned here, so no assembly traversal happens in this path.
                    selectedObjectsEnum = model.GetModelObjectSelector().GetFilteredObjectsWithType(ModelObject.ModelObjectEnum.BEAM, filter);
                    noCheckJustPerform = true;
                }
                else
                {
                    Type[] types = new Type[2];
                    types.SetValue(typeof(Assembly), 0);
                    types.SetValue(typeof(Beam), 1);
                    // No filter over the whole model: both assemblies and loose beams are
                    // enumerated, and assemblies are expanded through checkForInternalObjects.
                    selectedObjectsEnum = model.GetModelObjectSelector().GetAllObjectsWithType(types);
                }

                PolygonXmlStore polygonXmlStore = new PolygonXmlStore(model);

                mergedclasses = new List<PolygonSet>();
                // Recomputed from whichever enumerator this run uses, to scale the steps of the
                // loop below.
                maxValue = selectedObjectsEnum.GetSize();

                // From here on each phase (collection, filtering, loading, contour building,
                // labelling) spends this amount of the bar.
                progressBarMaxValue = 200;
                // Stays true only when no stored sets are loaded; it then forces the branch that
                // relabels every set from A onward.
                bool isPurlinsOrGirtsSeriesSeparated = true;
                // Column number of the last stored label; new sets are numbered after it.
                int lastColumnID = 0;

                if (leftGroup.Count == 0)//checks whether elements have already been found in the selected parts stage
                {
                    while (selectedObjectsEnum.MoveNext())
                    {
                        ModelObject mo = selectedObjectsEnum.Current;
                        if (mo is Assembly)
                        {
                            var elementInScope = mo as Assembly;
                            elementInScope.Select();
                            if ((!IDs.Contains(((Tekla.Structures.Model.Object)elementInScope).Identifier.ID)))
                            {
                                assemblies.Add(elementInScope);
                                checkForInternalObjects(elementInScope);
                                IDs.Add(((Tekla.Structures.Model.Object)elementInScope).Identifier.ID);
                            }
                        }
                        else if (mo is Beam)
                        {
                            var elementInScope = mo as Beam;
                            elementInScope.Select();
                            string reportProperty = "";
                            elementInScope.GetReportProperty("MATERIAL", ref reportProperty);
                            if ((!IDs.Contains(((Tekla.Structures.Model.Object)elementInScope).Identifier.ID)) && reportProperty.ToUpper() == selectedMaterial)
                            {
                                leftGroup.Add(elementInScope);
                                IDs.Add(((Tekla.Structures.Model.Object)elementInScope).Identifier.ID);
                            }
                        }

                        progressBar += progressBarMaxValue / 2 / maxValue;
                        backgroundWorkerPreloadAssemblies.ReportProgress((int)progressBar);
                    }
                }

                // The second collection pass decides which beams get codes.
                rightGroup = new List<Beam>();

                if (leftGroup.Count > 0)
                {

                    maxValue = leftGroup.Count;

                    for (var i = 0; i < leftGroup.Count; i++)
                    {
                        // Null entries come from checkForInternalObjects, which adds the main part
                        // cast with "as Beam" even when that part is not a Beam.
                        if (leftGroup[i] != null)
                        {
                            if ((rewriteCodes) || !AngleExtensions.HasBothUserProperties(leftGroup[i]))
                            {
                                rightGroup.Add(leftGroup[i]);
                            }
                        }

                        progressBar += (progressBarMaxValue / 2) / maxValue;
                        backgroundWorkerPreloadAssemblies.ReportProgress((int)progressBar);
                    }
                }

                if (rightGroup.Count > 0)
                {
                    // Stored sets are loaded in every case except the whole-model "reset all" run
                    // (all parts, rewriteCodes set, mode not YES_ONLY_CHANGED); skipping the load
                    // still advances the bar by a full phase.
                    if (selectedParts || !rewriteCodes || resetCoding == Constants.ResetCodingEnum.YES_ONLY_CHANGED)
                    {
                        mergedclasses = polygonXmlStore.LoadXml(backgroundWorkerPreloadAssemblies, progressBarMaxValue, ref progressBar,
                            getMaterial());
                    } else
                    {
                        progressBar += progressBarMaxValue;
                        backgroundWorkerPreloadAssemblies.ReportProgress((int)progressBar);
                    }

                    if (mergedclasses.Count > 0)
                    {
                        // Loaded sets keep their labels, so the gap-filling branch is used instead
                        // of full relabelling.
                        isPurlinsOrGirtsSeriesSeparated = false;
                        // The last loaded set is taken as the highest label because SaveXml
                        // receives the list after Sort(BigComparison); for example labels A, B, F
                        // give lastColumnID 6.
                        lastColumnID = GetColumnNumber(mergedclasses[mergedclasses.Count - 1].GetLabel());
                        // Brings the stored angle lists in line with the first group's current
                        // polygon before any matching is done.
                        UpdateSetAngles();
                    }

                    Beam beam;
                    CoordinateSystem tempCoordinateSystem;
                    // Each beam is added to this object and Begin is called with the beam's own
                    // coordinate system, so the solid extents below are read in the beam's local
                    // axes.
                    SetPlane setPlane = new SetPlane(model);
                    double beamDimensionHorizontal = 0, beamDimensionVertical = 0;
                    maxValue = rightGroup.Count;

                    for (int i = 0; i < rightGroup.Count; i++)
                    {
                        beam = rightGroup[i];
                        beam.Select();
                        tempCoordinateSystem = beam.GetCoordinateSystem();
                        setPlane.AddModelObjects(new ModelObject[] { beam });

                        tempCoordinateSystem = beam.GetCoordinateSystem();
                        setPlane.Begin(tempCoordinateSystem);

                        // The default solid and the NORMAL solid are measured separately; their Y
                        // and Z extents are compared for the tube test.
                        Point outerMax = beam.GetSolid().MaximumPoint;
                        Point outerMin = beam.GetSolid().MinimumPoint;
                        Point innerMax = beam.GetSolid(Solid.SolidCreationTypeEnum.NORMAL).MaximumPoint;
                        Point innerMin = beam.GetSolid(Solid.SolidCreationTypeEnum.NORMAL).MinimumPoint;

                        Polygon contourPolygon = FindBeamCountourPolygon(beam);
                        // Beams whose contour has two points or fewer are left out entirely: they
                        // join no set and do not advance the progress bar.
                        if (contourPolygon.Points.Count > 2)
                        {
                            List<Polygon> holes = new List<Polygon>();

                            holes = OperationsWithHoles(beam, contourPolygon);

                            // A distance between points that differ only in Y is the absolute Y
                            // extent, rounded to whole units; for example Y from -50 to 50 gives
                            // 100.
                            beamDimensionHorizontal = Math.Round(Distance.PointToPoint(new Point(0, outerMin.Y, 0), new Point(0, outerMax.Y, 0)));
                            beamDimensionVertical = Math.Round(Distance.PointToPoint(new Point(0, 0, outerMin.Z), new Point(0, 0, outerMax.Z)));

                            double beamDimensionHorizontalInner = Math.Round(Distance.PointToPoint(new Point(0, innerMin.Y, 0), new Point(0, innerMax.Y, 0)));
                            double beamDimensionVerticalInner = Math.Round(Distance.PointToPoint(new Point(0, 0, innerMin.Z), new Point(0, 0, innerMax.Z)));

                            var isTube = false;
                            // Only a four-corner contour without recesses can be a tube. The
                            // default and NORMAL extents must agree either as they are or
                            // crosswise; for example outer 100 x 200 with inner 200 x 100 sets
                            // isTube.
                            if (contourPolygon.Points.Count == 4 && holes.Count == 0)
                            {
                                if ((Compare.EQ(beamDimensionHorizontal, beamDimensionVerticalInner) && Compare.EQ(beamDimensionVertical, beamDimensionHorizontalInner)) || (Compare.EQ(beamDimensionHorizontal, beamDimensionHorizontalInner) && Compare.EQ(beamDimensionVertical, beamDimensionVerticalInner)))
                                {
                                    isTube = true;
                                }
                            }

                            PolygonPartGroup partGroup = new PolygonPartGroup(beam, contourPolygon, beamDimensionVertical, beamDimensionHorizontal, isTube);

                            if (mergedclasses.Count > 0)
                            {
                                List<double> angleList;

                                // The first set whose MatchesPolygonSet accepts the contour, holes
                                // and angle list receives the group; the angle list is handed back
                                // so a new set can be created with it.
                                int index = CheckIdenticalCutElementPolygon(contourPolygon, holes, out angleList);
                                if (index > -1)
                                {
                                    mergedclasses[index].AddOrMergeGroup(partGroup);
                                }
                                else
                                {
                                    PolygonSet polygonSet = new PolygonSet(contourPolygon, holes, angleList);
                                    polygonSet.AddGroup(partGroup);
                                    mergedclasses.Add(polygonSet);
                                }
                            }
                            else
                            {
                                PolygonSet polygonSet = new PolygonSet(contourPolygon, holes);
                                polygonSet.AddGroup(partGroup);
                                mergedclasses.Add(polygonSet);
                            }
                            setPlane.End();

                            // Each beam with a usable contour adds progressBarMaxValue/count, for
                            // example 200/40 = 5.
                            progressBar += progressBarMaxValue / maxValue;
                            backgroundWorkerPreloadAssemblies.ReportProgress((int)progressBar);
                        }
                    }

                    // -1 means no rectangular set exists; 0 means it is already first. A positive
                    // index moves that set to the front, after which indexOfTheLast is 0 and means
                    // "a rectangular set leads the list".
                    int indexOfTheLast = CheckCutsForFirst();
                    if (indexOfTheLast > 0)
                    {
                        var list = new List<PolygonSet>();
                        // put the rectangular set to first place
                        list.Add(mergedclasses[indexOfTheLast]);
                        // and fill the rest
                        for (var i = 0; i < mergedclasses.Count; i++)
                        {
                            if (i != indexOfTheLast)
                            {
                                list.Add(mergedclasses[i]);
                            }
                        }
                        mergedclasses = list;
                        indexOfTheLast = 0;
                    }

                    if (mergedclasses.Count > 0)
                    {
                        // Full relabelling happens for a whole-model "reset all" run, or whenever
                        // nothing was loaded from the store.
                        if ((!selectedParts && rewriteCodes && resetCoding == Constants.ResetCodingEnum.YES_ALL) || isPurlinsOrGirtsSeriesSeparated)
                        {
                            maxValue = mergedclasses.Count;
                            var column = 0;
                            // The leading rectangular set gets an empty label, and its groups get
                            // an empty code through ApplyProperties.
                            if (indexOfTheLast == 0)
                            {
                                var groups = mergedclasses[indexOfTheLast].GetGroups();

                                for (var j = 0; j < groups.Count; j++)
                                {
                                    // Flipped groups keep their current key, but ApplyProperties
                                    // still runs for every group.
                                    if (!groups[j].IsFlipped())
                                    {
                                        groups[j].BuildKey();
                                        mergedclasses[column].SetLabel("");
                                    }
                                    groups[j].ApplyProperties(rewriteCodes, "", prefix_UDA, dimensions_UDA);
                                }

                                progressBar += (progressBarMaxValue / maxValue);
                                backgroundWorkerPreloadAssemblies.ReportProgress((int)progressBar);
                                column++;
                            }
                            else
                            {
                                // Without a rectangular set the offset becomes 1 so naming still
                                // starts at A: with no rectangle set 0 gets GetColumnName(1) =
                                // "A"; with one, set 1 gets GetColumnName(1 + 0) = "A".
                                indexOfTheLast = 1;
                            }
                            for (var i = column; i < mergedclasses.Count; i++)
                            {
                                var groups = mergedclasses[i].GetGroups();
                                mergedclasses[i].SetLabel(GetColumnName(i + indexOfTheLast));
                                for (var j = 0; j < groups.Count; j++)
                                {
                                    groups[j].BuildKey();
                                    groups[j].ApplyProperties(rewriteCodes, GetColumnName(i + indexOfTheLast), prefix_UDA, dimensions_UDA);
                                }

                                progressBar += (progressBarMaxValue / maxValue);
                                backgroundWorkerPreloadAssemblies.ReportProgress((int)progressBar);
                            }
                        }
                        else
                        {
                            // Incremental labelling keeps existing labels, reuses free gaps and
                            // appends after the highest label. Groups whose stored codes disagree
                            // are collected into wrongSeries instead of being written blindly.
                            maxValue = mergedclasses.Count;

                            var wrongSeries = new List<int>();
                            var tempstrings = new List<string>();
                            var column = 0;
                            // Sets are only dropped in a whole-model, unfiltered "only changed"
                            // run.
                            bool resetCodesForChangedOnly = (resetCoding == Constants.ResetCodingEnum.YES_ONLY_CHANGED) && !selectedParts && !noCheckJustPerform;
                            bool onlyChanged = resetCoding == Constants.ResetCodingEnum.YES_ONLY_CHANGED;

                            if (indexOfTheLast == 0)
                            {
                                var groups = mergedclasses[indexOfTheLast].GetGroups();
                                // When RemoveEmptyGroups returns false the rectangular set is
                                // removed. column becomes -1 and the later column++ brings it back
                                // to 0, so the next loop starts at the set that moved into index
                                // 0, and the offset 1 skips the rectangle handling.
                                if (resetCodesForChangedOnly && !mergedclasses[indexOfTheLast].RemoveEmptyGroups())
                                {
                                    mergedclasses.RemoveAt(indexOfTheLast);
                                    indexOfTheLast = 1;
                                    column--;
                                }
                                if (indexOfTheLast == 0)
                                {
                                    for (var j = 0; j < groups.Count; j++)
                                    {
                                        if (!groups[j].IsFlipped())
                                        {
                                            groups[j].BuildKey();
                                            mergedclasses[indexOfTheLast].SetLabel("");
                                        }
                                        groups[j].CollectConflictingIds(ref wrongSeries, "", prefix_UDA, dimensions_UDA, onlyChanged);
                                    }
                                }
                                progressBar += (progressBarMaxValue / maxValue);
                                backgroundWorkerPreloadAssemblies.ReportProgress((int)progressBar);
                                column++;
                            }
                            else
                            {
                                indexOfTheLast = 1;
                            }
                            // Walks the sets that already carry a label; it stops at the first
                            // unlabeled one, which is where the sets created in this run begin.
                            for (; column < mergedclasses.Count && mergedclasses[column].GetLabel() != ""; column++)
                            {
                                string seriesName = mergedclasses[column].GetLabel();
                                var groups = mergedclasses[column].GetGroups();
                                bool helpingBoolean = true;
                                if (resetCodesForChangedOnly && !mergedclasses[column].RemoveEmptyGroups())
                                {
                                    // After RemoveAt the same index holds the next set, so
                                    // column-- together with the loop's column++ visits it; the
                                    // groups variable still refers to the removed set, and the
                                    // flag skips it.
                                    mergedclasses.RemoveAt(column);
                                    column--;
                                    helpingBoolean = false;
                                }

                                if (helpingBoolean)
                                {
                                    for (var j = 0; j < groups.Count; j++)
                                    {
                                        // Existing keys of loaded groups are kept; only groups
                                        // without a key get one built.
                                        if (groups[j].GetKey() == "")
                                        {
                                            groups[j].BuildKey();
                                        }
                                        groups[j].CollectConflictingIds(ref wrongSeries, seriesName, prefix_UDA, dimensions_UDA, onlyChanged);
                                    }
                                }

                                progressBar += (progressBarMaxValue / maxValue);
                                backgroundWorkerPreloadAssemblies.ReportProgress((int)progressBar);
                            }

                            // Collects the column codes missing between the used ones
                            var tempint = GetColumnNumber("A");
                            var lastUsed = 0;
                            if (indexOfTheLast == 0)
                            {
                                // The rectangular set has an empty label and is not part of the
                                // gap scan.
                                lastUsed = 1;
                            }
                            for (var i = lastUsed; i < mergedclasses.Count; i++)
                            {
                                string label = mergedclasses[i].GetLabel();
                                if (label == string.Empty)
                                {
                                    // Reaching the first unlabeled set fixes lastColumnID at the
                                    // highest label seen, for example 6 after A, C, F; if every
                                    // set is labelled the value from the store is kept.
                                    lastColumnID = tempint - 1;
                                    break;
                                }
                                while (GetColumnNumber(label) > tempint)
                                {
                                    tempstrings.Add(GetColumnName(tempint));
                                    tempint++;
                                }
                                tempint++;
                            }

                            // Fills the missing column codes first
                            for (var i = 0; i < tempstrings.Count; i++)
                            {
                                // Gap labels go only to unlabeled sets in list order; the loop
                                // stops when it runs out of them or of gaps.
                                if (column >= mergedclasses.Count || mergedclasses[column].GetLabel() != "")
                                {
                                    break;
                                }

                                var groups = mergedclasses[column].GetGroups();

                                mergedclasses[column].SetLabel(tempstrings[i]);

                                for (var j = 0; j < groups.Count; j++)
                                {
                                    groups[j].BuildKey();
                                    groups[j].CollectConflictingIds(ref wrongSeries, tempstrings[i], prefix_UDA, dimensions_UDA, onlyChanged);
                                }

                                progressBar += (progressBarMaxValue / maxValue);
                                backgroundWorkerPreloadAssemblies.ReportProgress((int)progressBar);
                                column++;
                            }

                            // Continues after the last used column code
                            var nextColumn = lastColumnID + 1;
                            for (; column < mergedclasses.Count && mergedclasses[column].GetLabel() == ""; column++)
                            {
                                var groups = mergedclasses[column].GetGroups();

                                mergedclasses[column].SetLabel(GetColumnName(nextColumn));

                                for (var j = 0; j < groups.Count; j++)
                                {
                                    groups[j].BuildKey();
                                    groups[j].CollectConflictingIds(ref wrongSeries, GetColumnName(nextColumn), prefix_UDA, dimensions_UDA, onlyChanged);
                                }

                                progressBar += (progressBarMaxValue / maxValue);
                                backgroundWorkerPreloadAssemblies.ReportProgress((int)progressBar);

                                nextColumn += 1;
                            }

                            // Conflicts are only reported in "No" mode; getObjectsLabel lists
                            // their identifiers separated by commas.
                            if (wrongSeries.Count > 0 && resetCoding == Constants.ResetCodingEnum.NO)
                            {
                                MessageBox.Show(cslang.GetText("orientedNumbers_customNumberingDetected")
                                                + "\n" + getObjectsLabel(wrongSeries));
                            }
                        }
                    }

                    // With a leading rectangular set (index 0) new_cells is its group count;
                    // otherwise it keeps the index value, normally 1. old_cells counts the
                    // labelled sets without the rectangle; for example a rectangle with 5 groups
                    // plus sets A and B gives 5 and 2.
                    new_cells = indexOfTheLast;
                    if (indexOfTheLast == 0) {
                        indexOfTheLast = 1;
                        new_cells = mergedclasses[0].GetGroups().Count;
                    } else {
                        indexOfTheLast = 0;
                    }
                    old_cells = mergedclasses.Count - indexOfTheLast;
                    // An empty label converts to 0, so the rectangular set sorts ahead of A (1), B
                    // (2) and the rest before saving.
                    mergedclasses.Sort(BigComparison);

                    // The list is saved in label order, which is the order the next run's
                    // lastColumnID and gap scan read it in.
                    polygonXmlStore.SaveXml(mergedclasses, backgroundWorkerPreloadAssemblies, progressBarMaxValue, ref progressBar, cslang, getMaterial());

                    model.CommitChanges();
                }
                else
                {
                    // CodeParts normally runs on the worker thread, so the message is posted to
                    // the UI thread with BeginInvoke.
                    if (this.InvokeRequired)
                    {
                        this.BeginInvoke(new MethodInvoker(ShowNothingToProcessMessage));
                    }
                    else
                    {
                        MessageBox.Show(this, cslang.GetText("orientedNumbers_nothingToProcess"));
                    }
                }

                // Fills the bar when the run finishes, whatever fraction the phase steps reached.
                backgroundWorkerPreloadAssemblies.ReportProgress(progressBarMain.Maximum);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
                // Any exception in CodeParts ends the run here; the changes already made are not
                // committed by this method.
                backgroundWorkerPreloadAssemblies.ReportProgress(progressBarMain.Maximum);
            }
        }

        /// <summary>
        /// Clamps the reported value into 0..Maximum, because the summed phase steps and the final
        /// report can exceed the bar.
        /// </summary>
        private void backgroundWorkerPreloadAssemblies_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            int argValue = e.ProgressPercentage;
            int minimumValue = 0;

            if (e.ProgressPercentage > progressBarMain.Maximum)
                progressBarMain.Value = progressBarMain.Maximum;
            else if (argValue > minimumValue)
                progressBarMain.Value = e.ProgressPercentage;
            else
                progressBarMain.Value = 0;
        }

        /// <summary>
        /// Runs on the UI thread after DoWork, so the counter labels can be set directly.
        /// </summary>
        private void backgroundWorkerPreloadAssemblies_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled == true)
            {
                progressBarMain.Value = 0;
            }
            labelCutCounter.Text = new_cells.ToString();
            labelWarningCutCounter.Text = old_cells.ToString();
            clearStatusStrip(cslang.GetText("orientedNumbers_OpStatusReady"));
        }

        private void ShowNothingToProcessMessage()
        {
            MessageBox.Show(this, cslang.GetText("orientedNumbers_nothingToProcess"));
        }

        /// <summary>
        /// Orders sets by the numeric value of their labels; an empty label is 0 and comes first.
        /// </summary>
        private int BigComparison(PolygonSet polygonSet1, PolygonSet polygonSet2)
        {
            int number1 = GetColumnNumber(polygonSet1.GetLabel());
            int number2 = GetColumnNumber(polygonSet2.GetLabel());
            if (number1 > number2)
            {
                return 1;
            }
            if (number1 < number2)
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Converts a 1-based number to letters: 1 is A, 26 is Z, 27 is AA. For 28, (28-1)%26 = 1
        /// gives B, then (28-1)/26 = 1 gives A, so the result is "AB"; 0 or below returns an empty
        /// string.
        /// </summary>
        private string GetColumnName(int index)
        {
            int dividend = index;
            string columnName = string.Empty;
            while (dividend > 0)
            {
                int modulo = (dividend - 1) % 26;
                char Letter = System.Convert.ToChar(65 + modulo);
                columnName = Letter.ToString() + columnName;
                dividend = (dividend - modulo) / 26;
            }
            return columnName;
        }

        /// <summary>
        /// Inverse of GetColumnName for capital letters: "AB" is 2*1 + 1*26 = 28 and an empty
        /// string is 0; other characters produce values outside that scheme.
        /// </summary>
        public static int GetColumnNumber(string name)
        {
            int number = 0;
            int pow = 1;
            for (int i = name.Length - 1; i >= 0; i--)
            {
                number += (name[i] - 'A' + 1) * pow;
                pow *= 26;
            }
            return number;
        }

        /// <summary>
        /// Joins the identifiers with ", " and drops the leading separator; it is called only with
        /// a non-empty list, since Substring(2) on an empty string would throw.
        /// </summary>
        private string getObjectsLabel(List<int> indexesList)
        {
            string str = "";
            for (int i = 0; i < indexesList.Count; i++)
            {
                str = str + ", " + indexesList[i];
            }
            return str.Substring(2);
        }

        /// <summary>
        /// Maps the chosen grade to the string handed to both LoadXml and SaveXml; any other value
        /// falls back to "S355".
        /// </summary>
        private string getMaterial()
        {
            switch (this.selectedMaterial)
            {
                case "S 355":
                    return "S355";
                case "S 275":
                    return "S275";
                case "S 235":
                    return "S235";
                default:
                    return "S355";
            }
        }

        /// <summary>
        /// An empty or whitespace box falls back to the default attribute name instead of writing
        /// to a blank one.
        /// </summary>
        private void saveGlobalSettings()
        {
            if (textBoxPrefix.Text.Trim() != string.Empty)
            {
                prefix_UDA = textBoxPrefix.Text.Trim();
            }
            else
            {
                prefix_UDA = "CS_positionNumber";
            }
            if (textBoxDimension.Text.Trim() != string.Empty)
            {
                dimensions_UDA = textBoxDimension.Text.Trim();
            }
            else
            {
                dimensions_UDA = "CS_DIMENSIONS";
            }
        }

        private void TSEvents_TeklaStructuresExit()
        {
            closeDialogDelegate();
        }

        /// <summary>
        /// Invoke blocks until the UI thread has set the text; on the UI thread itself the delegate
        /// just runs directly.
        /// </summary>
        void clearStatusStrip(string operationStatusCaption)
        {
            labelStatus.Invoke(new MethodInvoker(delegate
            {
                labelStatus.Text = operationStatusCaption;
            }));
        }

        /// <summary>
        /// Adds an assembly's main part when it matches, then scans its secondaries as parts and
        /// its sub-assemblies through their main parts.
        /// </summary>
        private void checkForInternalObjects(Assembly assembly)
        {
            // Assemblies whose main part is not a Part are skipped entirely, including their
            // secondaries.
            var part = assembly.GetMainPart() as Part;
            string reportProperty = "";
            if (part == null)
            {
                return;
            }

            part.Select();
            part.GetReportProperty("MATERIAL", ref reportProperty);
            if ((!IDs.Contains(part.Identifier.ID)) && reportProperty.ToUpper() == selectedMaterial)
            {
                // The cast yields null when the main part is not a Beam; that null still enters
                // leftGroup and is skipped later in CodeParts.
                leftGroup.Add(part as Beam);
                IDs.Add(part.Identifier.ID);
            }

            var secondaries = assembly.GetSecondaries();
            if (secondaries != null && secondaries.Count > 0)
            {
                process(secondaries, false);
            }

            secondaries = assembly.GetSubAssemblies();

            if (secondaries != null)
            {
                if (secondaries.Count > 0)
                {
                    process(secondaries, true);
                }
            }
        }

        /// <summary>
        /// finds object with needed material
        /// </summary>
        /// <param name="list"></param>
        /// <param name="isCheckForBeamList">if TRUE assumes every object in list is Assembly</param>
        private void process(ArrayList list, bool isCheckForBeamList)
        {
            for (var i = 0; i < list.Count; i++)
            {
                Beam elementInScope = null;

                if (isCheckForBeamList)
                {
                    // With isCheckForBeamList every item is cast to Assembly, and only its main
                    // part is considered.
                    elementInScope = (list[i] as Assembly).GetMainPart() as Beam;
                }
                else if (list[i] as Part != null)
                {
                    elementInScope = list[i] as Beam;
                }

                string reportProperty = "";
                if (elementInScope != null)
                {
                    elementInScope.Select();
                    elementInScope.GetReportProperty("MATERIAL", ref reportProperty);
                    if ((!IDs.Contains(((Tekla.Structures.Model.Object)elementInScope).Identifier.ID)) && reportProperty.ToUpper() == selectedMaterial)
                    {
                        leftGroup.Add(elementInScope);
                        IDs.Add(((Tekla.Structures.Model.Object)elementInScope).Identifier.ID);
                        // Rescans the part's own assembly, which can reach further sub-assemblies;
                        // the IDs check above ensures each part is added once, so the recursion
                        // ends.
                        checkForInternalObjects(elementInScope.GetAssembly());
                    }
                }
            }
        }

        /// <summary>
        /// Slices the fitted solid with a plane normal to local X at each distinct vertex X, keeps
        /// the first loop of each cut, and flattens and deduplicates the slices. It then merges
        /// them by union into one outline, normalizes its start corner and direction, and drops
        /// points that are not corners. Beams with no usable slice give an empty Polygon.
        /// </summary>
        private Polygon FindBeamCountourPolygon(Part beam)
        {
            Polygon poly = new Polygon();
            Polygon holePoly;
            ArrayList holes = new ArrayList();

            List<double> xmls = new List<double>();
            List<Polygon> polygons = new List<Polygon>();

            Point X = new Point(0, 0, 0);
            Point pointSub1 = new Point(0, 1000, 0);
            Point pointSub2 = new Point(0, 0, 1000);

            Intersect.PlaneSolidIntersect psi = new Intersect.PlaneSolidIntersect(model);

            List<Point> beamPoints = GetAllPointFromPart(beam);
            List<List<Point>> facesPoints = Intersect.GetPartFacesPoints(beam, Solid.SolidCreationTypeEnum.FITTED);
            Solid solid = beam.GetSolid(Solid.SolidCreationTypeEnum.FITTED);

            for (int i = 0; i < beamPoints.Count; i++)
            {
                // X is rounded to two decimals, so vertices within 0.005 of each other produce
                // only one slice.
                if (!xmls.Contains(Math.Round(beamPoints[i].X, 2)))
                {
                    xmls.Add(Math.Round(beamPoints[i].X, 2));
                    X = beamPoints[i];
                    // A vertex at the solid's end would put the plane on an end face; moving it
                    // 0.25 inward makes the plane cut through material.
                    if (Compare.EQ(X.X, solid.MinimumPoint.X))
                    {
                        X.X += 0.25;
                    }
                    else if (Compare.EQ(X.X, solid.MaximumPoint.X))
                    {
                        X.X -= 0.25;
                    }
                    // The three points (x,0,0), (x,1000,0) and (x,0,1000) span the plane x =
                    // const.
                    pointSub1.X = X.X;
                    pointSub2.X = X.X;

                    holes = psi.PlaneIntersectPolygonsWithHoles(facesPoints, X, pointSub1, pointSub2);
                    if (holes.Count > 0 && (holes[0] as ArrayList).Count > 0)
                    {
                        // Only the first point list of the first result is used as the slice
                        // outline.
                        holePoly = FromPointListToPolygon((holes[0] as ArrayList)[0] as ArrayList);
                        FixPolygonPoints(ref holePoly);

                        // Slices with two points or fewer, or whose few edges are all short per
                        // CheckMinPolygonDistance, are dropped.
                        if (holePoly.Points.Count > 2 && !polygons.Contains(holePoly) && CheckMinPolygonDistance(holePoly.Points))
                        {
                            polygons.Add(holePoly);
                        }
                    }
                }
            }
            // Zeroes every X, so slices taken at different stations become comparable point by
            // point in CheckIfPolygonsAreSame.
            RemoveImpossibleNegativeVaules(ref polygons);
            CheckIfPolygonsAreSame(ref polygons);
            // Ascending point count then reversed, so polygons[0] is the slice with the most
            // points and serves as the starting outline.
            polygons.Sort(BigComparison);
            polygons.Reverse();
            PolygonOperation polygonOperations = new PolygonOperation();

            SetPlane setPlane = new SetPlane(model);
            for (int i = 0; i < polygons.Count; i++)
            {
                setPlane.AddPolygons(new Polygon[] { polygons[i] });
            }
            if (polygons.Count > 0)
            {
                setPlane.Begin(new Point(0, 0, 0), new Vector(0, 1, 0), new Vector(0, 0, 1));

                poly = polygons[0];
                bool hasIntersected = false;
                for (int i = 1; i < polygons.Count; i++)
                {
                    // Slices already inside the current outline add nothing and are not unioned.
                    if (polygons[i].Points.Count > 2 && !PolygonOperations.IsPolygonInsideAnotherPolygon(poly, polygons[i]))
                    {
                        List<PolygonOperation.PolygonWithHoles> tempPolGons = polygonOperations.PolygonOperations(poly, polygons[i], PolygonOperation.PolygonOperationsEnum.UNION);
                        if (tempPolGons.Count > 0)
                        {
                            // A union result is accepted only if it keeps at least three points
                            // fewer than the current outline; for example a 12-point outline
                            // accepts a 9-point result but not an 8-point one.
                            if (tempPolGons[0].contourPolygon.Points.Count >= poly.Points.Count - 3)
                            {
                                poly = new Polygon();
                                poly = tempPolGons[0].contourPolygon;
                                hasIntersected = true;
                            }
                        }
                    }
                }
                if (hasIntersected)
                    setPlane.AddPolygons(new Polygon[] { poly });

                FixPolygonPoints(ref poly);

                int index = 0;
                // Finds the vertex nearest the lower-left bounding corner, and FixPolygon then
                // starts the outline there.
                FindPolygonsMinPoint(poly, beam, ref index);
                FixPolygon(ref poly, index);

                setPlane.End();
                // Runs last, so duplicate and near-duplicate points created by the union are gone
                // before corner filtering.
                OrderListOfPoints(ref poly);
            }
            return poly;
        }

        /// <summary>
        /// Returns the regions of the bounding rectangle that the contour does not cover, computed
        /// as rectangle minus contour. These serve as the "holes" used to tell sets apart.
        /// </summary>
        private List<Polygon> OperationsWithHoles(Part part, Polygon polygon)
        {
            List<Polygon> holes = new List<Polygon>();

            // A true four-corner rectangle leaves no difference area, so the polygon work is
            // skipped.
            if (polygon.Points.Count == 4 && IsRectangular(polygon))
            {
                return holes;
            }

            PolygonOperation polygonOperation = new PolygonOperation();
            SetPlane setPlane = new SetPlane(model);
            setPlane.AddPolygons(new Polygon[] { polygon });
            setPlane.Begin(new Point(0, 0, 0), new Vector(0, 1, 0), new Vector(0, 0, 1));

            // Built from X and Y only, so the rectangle lies in the same plane as the flattened
            // contour.
            PlanBounds bounds = GetPlanBounds(polygon.Points);
            Polygon boundingPolygon = new Polygon();
            boundingPolygon.Points.Add(new Point(bounds.MinX, bounds.MinY));
            boundingPolygon.Points.Add(new Point(bounds.MinX, bounds.MaxY));
            boundingPolygon.Points.Add(new Point(bounds.MaxX, bounds.MaxY));
            boundingPolygon.Points.Add(new Point(bounds.MaxX, bounds.MinY));
            setPlane.AddPolygons(new Polygon[] { boundingPolygon });

            List<PolygonOperation.PolygonWithHoles> pol = polygonOperation.PolygonOperations(boundingPolygon, polygon, PolygonOperation.PolygonOperationsEnum.DIFFERENCE);
            for (int j = 0; j < pol.Count; j++)
            {
                Polygon p1 = pol[j].contourPolygon;

                setPlane.AddPolygons(new Polygon[] { p1 });
                FixPolygonPoints(ref p1);
                int index2 = 0;
                FindPolygonsMinPoint(p1, part, ref index2);
                FixPolygon(ref p1, index2);

                OrderListOfPoints(ref p1);
                // Very small leftovers of the difference, such as slivers with all short edges,
                // are not kept.
                if (p1.Points.Count > 2 && CheckMinPolygonDistance(p1.Points))
                {
                    holes.Add(p1);
                }
            }
            setPlane.End();

            // Holes are sorted by ascending point count, so their order does not depend on the
            // order the difference returned them in.
            holes.Sort(BigComparison);
            RemoveImpossibleNegativeVaules(ref holes);
            return holes;
        }

        /// <summary>
        /// Collects every vertex of every loop of every face of the default solid; shared vertices
        /// appear once per face, and the caller deduplicates them by X.
        /// </summary>
        private List<Point> GetAllPointFromPart(Part part)
        {
            List<Point> points = new List<Point>();
            Solid solid = part.GetSolid();
            FaceEnumerator faceEnumerator = solid.GetFaceEnumerator();
            while (faceEnumerator.MoveNext())
            {
                Face current = faceEnumerator.Current;
                if (current == null)
                {
                    continue;
                }

                LoopEnumerator loopEnumerator = current.GetLoopEnumerator();
                while (loopEnumerator.MoveNext())
                {
                    Loop loop = loopEnumerator.Current;
                    if (loop != null)
                    {
                        VertexEnumerator vertexEnumerator = loop.GetVertexEnumerator();
                        while (vertexEnumerator.MoveNext())
                        {
                            Point point = vertexEnumerator.Current;
                            if (point != null)
                            {
                                points.Add(point);
                            }
                        }
                    }
                }
            }
            return points;
        }

        private Polygon FromPointListToPolygon(ArrayList pointArray) 
        {
            Polygon polygon = new Polygon();
            for (int i = 0; i < pointArray.Count; i++)
            {
                polygon.Points.Add(pointArray[i] as Point);
            }

            return polygon;
        }

        public static Polygon GetPolygonFromList(List<Point> list)
        {
            Polygon polygon = new Polygon();
            for (int i = 0; i < list.Count; i++)
            {
                polygon.Points.Add(list[i]);
            }

            return polygon;
        }

        /// <summary>
        /// When a plane is given, each point is also registered with it as it is copied.
        /// </summary>
        public List<Point> GetPointsFromPolygon(Polygon polygon, SetPlane plane = null)
        {
            List<Point> list = new List<Point>();
            for (int i = 0; i < polygon.Points.Count; i++)
            {
                list.Add(polygon.Points[i] as Point);
                if (plane != null)
                {
                    plane.AddPoints(new Point[] { polygon.Points[i] as Point });
                }
            }

            return list;
        }

        /// <summary>
        /// Draws the outline as a closed chain; with fewer than two points nothing is drawn.
        /// </summary>
        public void DrawPolygon(Polygon polygon, Color color = null)
        {
            if (polygon == null)
                return;
            Point start = null;
            Point end = null;
            LineSegment line;
            if (polygon.Points.Count >= 2)
            {
                start = polygon.Points[0] as Point;

                for (int i = 1; i < polygon.Points.Count; i++)
                {
                    if (start != null)
                    {
                        end = polygon.Points[i] as Point;
                        line = new LineSegment(start, end);
                        DrawLine(line, color);
                        start = end;
                    }
                }
                // The closing segment runs from the last point back to the first.
                start = end;
                end = polygon.Points[0] as Point;
                line = new LineSegment(start, end);
                DrawLine(line, color);
            }
        }

        /// <summary>
        /// Despite its name it sets X to 0 in every point of every polygon, replacing each point
        /// with a copy so the original Point objects stay unchanged.
        /// </summary>
        private void RemoveImpossibleNegativeVaules(ref List<Polygon> pointList)
        {
            for (int i = 0; i < pointList.Count; i++)
            {
                Polygon polygon = pointList[i];

                for (int j = 0; j < polygon.Points.Count; j++)
                {
                    Point point = new Point(polygon.Points[j] as Point);
                    double tempDouble = 0;
                    point.X = tempDouble;
                    polygon.Points[j] = point;
                }
                pointList[i] = polygon;
            }
        }

        /// <summary>
        /// Returns the vertex nearest the corner (minX, minY) of the bounding box and writes its
        /// index. The corner takes the first point's Z, so only the X and Y differences count.
        /// </summary>
        private Point FindPolygonsMinPoint(Polygon polygon, Part part, ref int index)
        {
            PlanBounds bounds = GetPlanBounds(polygon.Points);
            Point minCorner = new Point(bounds.MinX, bounds.MinY);
            Point nearestPoint = new Point(polygon.Points[0] as Point);
            minCorner.Z = nearestPoint.Z;
            double distance1 = Distance.PointToPoint(minCorner, nearestPoint);
            index = 0;
            for (int i = 1; i < polygon.Points.Count; i++)
            {
                double d = Distance.PointToPoint(minCorner, new Point(polygon.Points[i] as Point));
                // Only a strictly smaller distance replaces the current best, so on a tie the
                // earliest vertex wins.
                if (Compare.LT(d * 100.0, distance1 * 100.0))
                {
                    nearestPoint = polygon.Points[i] as Point;
                    distance1 = d;
                    index = i;
                }
            }
            return nearestPoint;
        }

        /// <summary>
        /// Rotates the point list so startPoint comes first, then reverses it if needed so it runs
        /// along +X first. For [(0,0),(0,5),(10,5),(10,0)] the last point's X of 10 is at least the
        /// second's 0, so the result is [(0,0),(10,0),(10,5),(0,5)].
        /// </summary>
        private void FixPolygon(ref Polygon polygon, int startPoint)
        {
            Polygon newPolygon = new Polygon();
            for (int i = startPoint; i < polygon.Points.Count; i++)
            {
                newPolygon.Points.Add(polygon.Points[i]);
            }
            for (int i = 0; i < startPoint; i++)
            {
                newPolygon.Points.Add(polygon.Points[i]);
            }
            if (newPolygon.Points.Count > 1)
            {
                Point secondPoint = newPolygon.Points[1] as Point;
                Point lastPoint = newPolygon.Points[newPolygon.Points.Count - 1] as Point;
                polygon = newPolygon;
                // The order is kept only if the last point lies left of and above the second; any
                // other case reverses everything after the first point.
                if (Compare.GE(lastPoint.X, secondPoint.X) || Compare.LE(lastPoint.Y, secondPoint.Y))
                {
                    newPolygon = new Polygon();
                    newPolygon.Points.Add(polygon.Points[0]);
                    for (int i = polygon.Points.Count - 1; i > 0; i--)
                    {
                        newPolygon.Points.Add(polygon.Points[i]);
                    }
                }
            }
            polygon = newPolygon;
        }

        /// <summary>
        /// Removes every later polygon equal to an earlier one; j-- re-checks the index that the
        /// next polygon moved into.
        /// </summary>
        private void CheckIfPolygonsAreSame(ref List<Polygon> pointList)
        {
            for (int i = 0; i < pointList.Count - 1; i++)
            {
                for (int j = i + 1; j < pointList.Count; j++)
                {
                    if (CheckIfPolygonsAreEqual(pointList[i], pointList[j]))
                    {
                        pointList.Remove(pointList[j]);
                        j--;
                    }
                }
            }
        }

        /// <summary>
        /// Removes repeated neighbouring points. It then collapses spikes where a point equals the
        /// one two places ahead, so P, Q, P, R becomes P, R.
        /// </summary>
        private void FixPolygonPoints(ref Polygon polygon)
        {
            for (int i = 1; i < polygon.Points.Count; i++)
            {
                if (Geo.CompareTwoPoints3D(polygon.Points[i] as Point, polygon.Points[i - 1] as Point))
                {
                    // Of two equal neighbours the earlier is removed and i-- compares the survivor
                    // with its new predecessor.
                    polygon.Points.RemoveAt(i - 1);
                    i--;
                }
            }
            if (polygon.Points.Count > 2)
            {
                // next runs two places ahead of i and wraps to 0, then 1, near the end of the
                // list.
                int next = 1;
                for (int i = 0; i < polygon.Points.Count; i++)
                {
                    next++;
                    if (next > polygon.Points.Count - 1)
                    {
                        next = 0;
                    }
                    if (Geo.CompareTwoPoints3D(polygon.Points[i] as Point, polygon.Points[next] as Point) && polygon.Points.Count > 1)
                    {
                        polygon.Points.RemoveAt(next);
                        if (i < polygon.Points.Count - 1)
                        {
                            polygon.Points.RemoveAt(i + 1);
                        }
                        else if (polygon.Points.Count > 0)
                        {
                            polygon.Points.RemoveAt(0);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Drops points within 0.25 of their predecessor, then keeps only the corner points, each
        /// tested against its two neighbours around the closed outline. Outlines with three points
        /// or fewer after the first step are returned without corner filtering.
        /// </summary>
        private void OrderListOfPoints(ref Polygon polygon)
        {
            Polygon newPolygon = new Polygon();
            for (int i = 1; i < polygon.Points.Count; i++)
            {
                if (Geo.CompareTwoPoints3D(polygon.Points[i] as Point, polygon.Points[i - 1] as Point)
                    || Compare.LE(Distance.PointToPoint(polygon.Points[i] as Point, polygon.Points[i - 1] as Point), 0.25))
                {
                    polygon.Points.RemoveAt(i - 1);
                    i--;
                }
            }
            if (polygon.Points.Count <= 3)
            {
                return;
            }
            // The first point's predecessor is the last point, so the test wraps around the closed
            // outline.
            int previous = polygon.Points.Count - 1;
            for (int i = 1; i < polygon.Points.Count; i++)
            {
                if (IsCornerPoint(polygon.Points[previous] as Point, polygon.Points[i - 1] as Point, polygon.Points[i] as Point))
                {
                    newPolygon.Points.Add(polygon.Points[i - 1] as Point);
                }
                previous = i - 1;
            }
            // The last point is tested separately against the second-to-last and the first point.
            if (IsCornerPoint(polygon.Points[polygon.Points.Count - 2] as Point, polygon.Points[polygon.Points.Count - 1] as Point, polygon.Points[0] as Point))
            {
                newPolygon.Points.Add(polygon.Points[polygon.Points.Count - 1] as Point);
            }
            polygon = newPolygon;
        }

        /// <summary>
        /// A clear bend is always a corner. An exactly straight or folded point never is. A
        /// near-straight point counts only if one adjacent edge is over 5 long and more than four
        /// times the other, so angle 178.5 with edges 20 and 3 is kept and with edges 6 and 5 is
        /// dropped.
        /// </summary>
        private bool IsCornerPoint(Point previousPoint, Point point, Point nextPoint)
        {
            double angle = PolygonOperations.GetAngleBetween3Points(previousPoint, point, nextPoint);
            if (!PolygonOperations.CompareDoubleWithTollerance(angle, 180, 2.5)
                && !PolygonOperations.CompareDoubleWithTollerance(angle, 0, 2.5))
            {
                return true;
            }
            if (!Compare.NZ(angle) || !Compare.NE(angle, 180))
            {
                return false;
            }

            var distanceBetween2p = Distance.PointToPoint(previousPoint, point);
            var distanceBetween3p = Distance.PointToPoint(point, nextPoint);
            if (!Compare.GT(distanceBetween2p, 5) && !Compare.GT(distanceBetween3p, 5))
            {
                return false;
            }
            return Compare.GT(distanceBetween2p, 4 * distanceBetween3p) || Compare.GT(distanceBetween3p, 4 * distanceBetween2p);
        }

        /// <summary>
        /// Orders polygons by point count only; polygons with equal counts compare as equal.
        /// </summary>
        private int BigComparison(Polygon polygon1, Polygon polygon2)
        {
            int num = polygon1.Points.Count, num2 = polygon2.Points.Count;

            if (num == num2)
            {
                return 0;
            }
            if (num > num2)
            {
                return 1;
            }
            return -1;
        }

        /// <summary>
        /// Equal only with the same point count and the same point at every index, so a rotated or
        /// reversed copy counts as different; this is why the start and direction are normalized
        /// first.
        /// </summary>
        private bool CheckIfPolygonsAreEqual(Polygon polygon1, Polygon polygon2)
        {
            if (Compare.NE(polygon1.Points.Count, polygon2.Points.Count))
            {
                return false;
            }

            for (int j = 0; j < polygon1.Points.Count; j++)
            {
                if (!Geo.CompareTwoPoints3D(polygon1.Points[j] as Point, polygon2.Points[j] as Point))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Computes the candidate's angle list once, returns the first matching set's index or -1,
        /// and hands the list back for building a new set.
        /// </summary>
        private int CheckIdenticalCutElementPolygon(Polygon polygonCheckIfSame, List<Polygon> holes, out List<double> angleList)
        {
            int index = -1;
            angleList = PolygonOperations.GetAngleList(polygonCheckIfSame);

            for (int i = 0; i < mergedclasses.Count; i++)
            {
                if (mergedclasses[i].MatchesPolygonSet(polygonCheckIfSame, holes, angleList))
                {
                    index = i;
                    break;
                }
            }
            return index;
        }

        /// <summary>
        /// returns the index of the first set whose contour is a rectangle, or -1
        /// </summary>
        private int CheckCutsForFirst()
        {
            int index = -1;
            for (int i = 0; i < mergedclasses.Count; i++)
            {
                // Uses the first group's polygon, so every set must hold at least one group.
                PolygonPartGroup group = mergedclasses[i].GetGroups()[0];
                if (group.GetPolygon().Points.Count != 4)
                {
                    continue;
                }

                Polygon polygon = group.GetPolygon();
                Point point0 = polygon.Points[0] as Point;
                Point point1 = polygon.Points[1] as Point;
                Point point2 = polygon.Points[2] as Point;
                Point point3 = polygon.Points[3] as Point;
                Vector side01 = new Vector(point1 - point0);
                Vector side03 = new Vector(point3 - point0);
                side01.Normalize();
                side03.Normalize();
                // Each corner is tested by the dot product of its two normalized sides, which must
                // be zero within Compare's tolerance: corner 0 with sides 01 and 03, corner 1 with
                // 01 and 12, and so on.
                if (!Compare.ZR(side01.Dot(side03)))
                {
                    continue;
                }
                Vector side12 = new Vector(point2 - point1);
                side12.Normalize();
                if (!Compare.ZR(side01.Dot(side12)))
                {
                    continue;
                }
                Vector side23 = new Vector(point3 - point2);
                side23.Normalize();
                if (!Compare.ZR(side23.Dot(side12)))
                {
                    continue;
                }
                if (Compare.ZR(side23.Dot(side03)))
                {
                    return i;
                }
            }
            return index;
        }

        /// <summary>
        /// Every corner angle must be 90 degrees within 0.1 after converting with RAD_TO_DEG. For
        /// four points the first test covers corner 0, and the loop covers corners 1, 2 and 3
        /// through index triples (0,1,2), (1,2,3) and (2,3,0).
        /// </summary>
        private bool IsRectangular(Polygon polygon)
        {
            double angle = Geo.VectorAngle(polygon.Points[polygon.Points.Count - 1] as Point, polygon.Points[0] as Point, polygon.Points[0] as Point, polygon.Points[1] as Point);
            if (!PolygonOperations.CompareDoubleWithTollerance(pelnovel.Constants.RAD_TO_DEG * angle, 90, 0.1))
            {
                return false;
            }
            for (int i = 0; i < polygon.Points.Count - 1; i++)
            {
                int next = i + 2 >= polygon.Points.Count ? 0 : i + 2;
                angle = Geo.VectorAngle(polygon.Points[i] as Point, polygon.Points[i + 1] as Point, polygon.Points[i + 1] as Point, polygon.Points[next] as Point);
                if (!PolygonOperations.CompareDoubleWithTollerance(pelnovel.Constants.RAD_TO_DEG * angle, 90, 0.1))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Recomputes the angle list of each set's first polygon and replaces the stored list
        /// whenever CompareTwoPolygons reports a difference.
        /// </summary>
        private void UpdateSetAngles()
        {
            for (int i = 0; i < mergedclasses.Count; i++)
            {
                PolygonSet polygonSet = mergedclasses[i];
                Polygon polygon = polygonSet.GetGroups()[0].GetPolygon();
                List<double> storedAngles = polygonSet.GetAngles();
                List<double> angles = PolygonOperations.GetAngleList(polygon);
                if (!PolygonOperations.CompareTwoPolygons(storedAngles, angles))
                {
                    polygonSet.SetAngles(angles);
                    mergedclasses[i] = polygonSet;
                }
            }
        }

        /// <summary>
        /// Outlines with more than four points always pass. Smaller ones pass if any edge,
        /// including the closing one, is longer than 3, so a triangle with edges 1, 2 and 2.5
        /// fails.
        /// </summary>
        public static bool CheckMinPolygonDistance(ArrayList pointList)
        {
            if (pointList.Count > 4)
            {
                return true;
            }
            for (int j = 0; j < pointList.Count; j++)
            {
                int k = j - 1;
                if (j == 0)
                {
                    k = pointList.Count - 1;
                }
                if (Compare.GT(Distance.PointToPoint(pointList[j] as Point, pointList[k] as Point), 3))
                {
                    return true;
                }
            }
            return false;
        }

        private void DrawLine(LineSegment lineSegment, Color color = null)
        {
            if (lineSegment == null)
                return;
            // Draws in orange (1, 0.5, 0) when no colour is given.
            if (color == null)
                color = new Color(1, 0.5, 0);
            GraphicsDrawer gd = new GraphicsDrawer();
            gd.DrawLineSegment(lineSegment, color);
        }

        /// <summary>
        /// Returns the live list, not a copy, so callers see and affect later changes.
        /// </summary>
        internal List<PolygonSet> GetPartGroups()
        {
            return mergedclasses;
        }

        /// <summary>
        /// Requires at least one point, because points[0] seeds the bounds. A point cannot raise
        /// the maximum and lower the minimum of the same axis at once, so the else-if checks are
        /// enough.
        /// </summary>
        private PlanBounds GetPlanBounds(ArrayList points)
        {
            PlanBounds bounds = default(PlanBounds);
            Point point = points[0] as Point;
            double maxX = point.X;
            double minX = point.X;
            double maxY = point.Y;
            double minY = point.Y;
            for (int i = 1; i < points.Count; i++)
            {
                point = points[i] as Point;
                if (Compare.GT(point.X, maxX))
                {
                    maxX = point.X;
                }
                else if (Compare.LT(point.X, minX))
                {
                    minX = point.X;
                }
                if (Compare.GT(point.Y, maxY))
                {
                    maxY = point.Y;
                }
                else if (Compare.LT(point.Y, minY))
                {
                    minY = point.Y;
                }
            }
            bounds.MinX = minX;
            bounds.MaxX = maxX;
            bounds.MinY = minY;
            bounds.MaxY = maxY;
            return bounds;
        }

        /// <summary>
        /// Index 0 means "Selected parts", which cannot use "Reset all codes". If that mode was
        /// checked it switches to No, whose handler clears rewriteCodes and resetCoding, and the
        /// option is disabled.
        /// </summary>
        private void comboBoxSelection_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (comboBoxSelection.SelectedIndex == 0)
            {
                selectedParts = true;
                if (radioButtonAll.Checked)
                {
                    radioButtonNo.Checked = true;
                }
                radioButtonAll.Enabled = false;
            }
            else
            {
                selectedParts = false;
                radioButtonAll.Enabled = true;
            }
        }

        /// <summary>
        /// The combo index picks the entry of Constants.SelectedMaterialList, so the two lists must
        /// keep the same order.
        /// </summary>
        private void comboBoxMaterial_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            selectedMaterial = Constants.SelectedMaterialList[comboBoxMaterial.SelectedIndex];
        }

        /// <summary>
        /// Lists the .PObjGrp filter names from the model's attributes folder and from the
        /// XS_PROJECT, XS_FIRM and XS_SYSTEM folders. These options may hold several folders
        /// separated by ';'. "so filter" is always the first entry and the initial choice.
        /// </summary>
        private void FillFilterComboBox()
        {
            string projectFolders = string.Empty;
            string firmFolders = string.Empty;
            string systemFolders = string.Empty;
            Tekla.Structures.TeklaStructuresSettings.GetAdvancedOption("XS_PROJECT", ref projectFolders);
            Tekla.Structures.TeklaStructuresSettings.GetAdvancedOption("XS_FIRM", ref firmFolders);
            Tekla.Structures.TeklaStructuresSettings.GetAdvancedOption("XS_SYSTEM", ref systemFolders);

            List<string> folders = new List<string>();
            folders.Add(model.GetInfo().ModelPath + "\\attributes");
            folders.AddRange(projectFolders.Split(new char[] { ';' }));
            folders.AddRange(firmFolders.Split(new char[] { ';' }));
            folders.AddRange(systemFolders.Split(new char[] { ';' }));

            comboBoxFilter.Items.Clear();
            comboBoxFilter.Items.Add("so filter");
            List<string> filterNames = GetFilterNames(folders);
            filterNames.Remove("so filter");
            comboBoxFilter.Items.AddRange(filterNames.ToArray());
            SelectFilter("so filter");
        }

        /// <summary>
        /// If the name cannot be selected, the choice falls back to "so filter"; a failure there is
        /// ignored and filter keeps its previous value.
        /// </summary>
        private void SelectFilter(string filterName)
        {
            try
            {
                comboBoxFilter.SelectedItem = filterName;
                filter = filterName;
            }
            catch
            {
                try
                {
                    comboBoxFilter.SelectedItem = "so filter";
                    filter = "so filter";
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Sorts the folder list and removes neighbouring duplicates. It then gathers filter file
        /// names from every folder, including the model attributes folder once more, and sorts and
        /// deduplicates the names the same way. Comparison is case-sensitive.
        /// </summary>
        private List<string> GetFilterNames(List<string> folders)
        {
            List<string> filterNames = new List<string>();
            folders.Sort();
            int next;
            for (int i = 0; i < folders.Count; i++)
            {
                next = i + 1;
                if (next == folders.Count)
                {
                    next = 0;
                }
                // After sorting, duplicates are neighbours; the wrap to index 0 only compares the
                // last entry with the first.
                if (folders[i] == folders[next] && i != next)
                {
                    folders.RemoveAt(i);
                    i--;
                }
            }

            foreach (string folder in folders)
            {
                // Unreadable, missing or empty folder entries (for example from a trailing ';')
                // throw in GetFiles and are skipped.
                try
                {
                    foreach (string file in Directory.GetFiles(folder))
                    {
                        if (Path.GetExtension(file).ToUpper() == ".POBJGRP")
                        {
                            filterNames.Add(Path.GetFileNameWithoutExtension(file));
                        }
                    }
                }
                catch
                {
                }
            }

            try
            {
                foreach (string file in Directory.GetFiles(model.GetInfo().ModelPath + "\\attributes"))
                {
                    if (Path.GetExtension(file).ToUpper() == ".POBJGRP")
                    {
                        filterNames.Add(Path.GetFileNameWithoutExtension(file));
                    }
                }
            }
            catch
            {
            }

            filterNames.Sort();
            for (int i = 0; i < filterNames.Count; i++)
            {
                next = i + 1;
                if (next == filterNames.Count)
                {
                    next = 0;
                }
                if (filterNames[i] == filterNames[next] && i != next)
                {
                    filterNames.RemoveAt(i);
                    i--;
                }
            }
            return filterNames;
        }

        /// <summary>
        /// Each radio handler sets the two mode fields and stores the matching string in the hidden
        /// labelWarning attribute, so the mode is saved and restored with the other attributes.
        /// </summary>
        private void radioButtonNo_CheckedChanged(object sender, System.EventArgs e)
        {
            if (radioButtonNo.Checked)
            {
                rewriteCodes = false;
                resetCoding = Constants.ResetCodingEnum.NO;
                this.SetAttributeValue(this.labelWarning, "resetCodingNo");
            }
        }

        private void radioButtonAll_CheckedChanged(object sender, System.EventArgs e)
        {
            if (radioButtonAll.Checked)
            {
                rewriteCodes = true;
                resetCoding = Constants.ResetCodingEnum.YES_ALL;
                this.SetAttributeValue(this.labelWarning, "resetCodingAll");
            }
        }

        private void radioButtonOnlyWithWrongCodes_CheckedChanged(object sender, System.EventArgs e)
        {
            if (radioButtonOnlyWithWrongCodes.Checked)
            {
                rewriteCodes = true;
                resetCoding = Constants.ResetCodingEnum.YES_ONLY_CHANGED;
                this.SetAttributeValue(this.labelWarning, "resetCodingOnlyChanged");
            }
        }

        /// <summary>
        /// Uses the displayed text, which for this drop-down list is the selected filter name.
        /// </summary>
        private void comboBoxFilter_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            filter = comboBoxFilter.Text;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// labelWarning is hidden and bound to "resetCodingMode". The check boxes sharing an
        /// attribute name with a value control act as filters for that attribute when attributes
        /// are saved and loaded.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainDialog));
            this.saveLoadAttributes = new SaveLoad();
            this.helpProvider = new HelpProvider();
            this.buttonCancel = new Button();
            this.tabPageAbout = new TabPage();
            this.labelVersion = new Label();
            this.labelVersionCaption = new Label();
            this.labelProgramName = new Label();
            this.pictureBoxLogo = new PictureBox();
            this.tabPageSettings = new TabPage();
            this.labelWarning = new TextBox();
            this.checkBoxResetCoding = new CheckBox();
            this.radioButtonOnlyWithWrongCodes = new RadioButton();
            this.radioButtonAll = new RadioButton();
            this.radioButtonNo = new RadioButton();
            this.checkBoxFilter = new CheckBox();
            this.comboBoxFilter = new ComboBox();
            this.labelStatus = new Label();
            this.labelCutCounter = new Label();
            this.labelWarningCutCounter = new Label();
            this.labelCutCaption = new Label();
            this.labelWarningCutCaption = new Label();
            this.progressBarMain = new ProgressBar();
            this.comboBoxMaterial = new ComboBox();
            this.comboBoxSelection = new ComboBox();
            this.checkBoxMaterial = new CheckBox();
            this.checkBoxSelection = new CheckBox();
            this.labelResetCoding = new Label();
            this.labelMaterial = new Label();
            this.labelSelection = new Label();
            this.tabControl = new TabControl();
            this.tabPageUda = new TabPage();
            this.labelUdaType = new Label();
            this.labelDimensionType = new Label();
            this.labelPrefixType = new Label();
            this.labelUdaName = new Label();
            this.textBoxDimension = new TextBox();
            this.textBoxPrefix = new TextBox();
            this.labelDimension = new Label();
            this.labelPrefix = new Label();
            this.buttonApply = new Button();
            this.saveFileDialog = new SaveFileDialog();
            this.backgroundWorkerPreloadAssemblies = new BackgroundWorker();
            this.tabPageAbout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).BeginInit();
            this.tabPageSettings.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabPageUda.SuspendLayout();
            this.SuspendLayout();
            // 
            // saveLoadAttributes
            // 
            this.saveLoadAttributes.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.saveLoadAttributes.Dock = DockStyle.Top;
            this.saveLoadAttributes.HelpFileType = SaveLoad.HelpFileTypeEnum.General;
            this.saveLoadAttributes.HelpKeyword = "";
            this.saveLoadAttributes.HelpUrl = "";
            this.saveLoadAttributes.Location = new System.Drawing.Point(0, 0);
            this.saveLoadAttributes.Name = "saveLoadAttributes";
            this.saveLoadAttributes.SaveAsText = "";
            this.saveLoadAttributes.Size = new System.Drawing.Size(520, 47);
            this.saveLoadAttributes.TabIndex = 21;
            this.saveLoadAttributes.UserDefinedHelpFilePath = null;
            this.saveLoadAttributes.AttributesLoaded += new System.EventHandler(this.Control_AttributesLoaded);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(428, 278);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(80, 25);
            this.buttonCancel.TabIndex = 26;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // tabPageAbout
            // 
            this.tabPageAbout.Controls.Add(this.labelVersion);
            this.tabPageAbout.Controls.Add(this.labelVersionCaption);
            this.tabPageAbout.Controls.Add(this.labelProgramName);
            this.tabPageAbout.Controls.Add(this.pictureBoxLogo);
            this.tabPageAbout.Location = new System.Drawing.Point(4, 22);
            this.tabPageAbout.Name = "tabPageAbout";
            this.tabPageAbout.Size = new System.Drawing.Size(512, 199);
            this.tabPageAbout.TabIndex = 5;
            this.tabPageAbout.Text = "About";
            this.tabPageAbout.UseVisualStyleBackColor = true;
            // 
            // labelVersion
            // 
            this.labelVersion.AutoSize = true;
            this.labelVersion.Location = new System.Drawing.Point(184, 14);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Size = new System.Drawing.Size(0, 13);
            this.labelVersion.TabIndex = 11;
            // 
            // labelVersionCaption
            // 
            this.labelVersionCaption.AutoSize = true;
            this.labelVersionCaption.Location = new System.Drawing.Point(93, 14);
            this.labelVersionCaption.Name = "labelVersionCaption";
            this.labelVersionCaption.Size = new System.Drawing.Size(61, 13);
            this.labelVersionCaption.TabIndex = 10;
            this.labelVersionCaption.Text = "Version:";
            // 
            // labelProgramName
            // 
            this.labelProgramName.AutoSize = true;
            this.labelProgramName.Location = new System.Drawing.Point(35, 14);
            this.labelProgramName.Name = "labelProgramName";
            this.labelProgramName.Size = new System.Drawing.Size(52, 13);
            this.labelProgramName.TabIndex = 9;
            this.labelProgramName.Text = "ML052";
            // 
            // pictureBoxLogo
            // 
            this.pictureBoxLogo.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxLogo.Image")));
            this.pictureBoxLogo.Location = new System.Drawing.Point(15, 30);
            this.pictureBoxLogo.Name = "pictureBoxLogo";
            this.pictureBoxLogo.Size = new System.Drawing.Size(155, 155);
            this.pictureBoxLogo.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBoxLogo.TabIndex = 6;
            this.pictureBoxLogo.TabStop = false;
            // 
            // tabPageSettings
            // 
            this.tabPageSettings.Controls.Add(this.labelWarning);
            this.tabPageSettings.Controls.Add(this.checkBoxResetCoding);
            this.tabPageSettings.Controls.Add(this.radioButtonOnlyWithWrongCodes);
            this.tabPageSettings.Controls.Add(this.radioButtonAll);
            this.tabPageSettings.Controls.Add(this.radioButtonNo);
            this.tabPageSettings.Controls.Add(this.checkBoxFilter);
            this.tabPageSettings.Controls.Add(this.comboBoxFilter);
            this.tabPageSettings.Controls.Add(this.labelStatus);
            this.tabPageSettings.Controls.Add(this.labelCutCounter);
            this.tabPageSettings.Controls.Add(this.labelWarningCutCounter);
            this.tabPageSettings.Controls.Add(this.labelCutCaption);
            this.tabPageSettings.Controls.Add(this.labelWarningCutCaption);
            this.tabPageSettings.Controls.Add(this.progressBarMain);
            this.tabPageSettings.Controls.Add(this.comboBoxMaterial);
            this.tabPageSettings.Controls.Add(this.comboBoxSelection);
            this.tabPageSettings.Controls.Add(this.checkBoxMaterial);
            this.tabPageSettings.Controls.Add(this.checkBoxSelection);
            this.tabPageSettings.Controls.Add(this.labelResetCoding);
            this.tabPageSettings.Controls.Add(this.labelMaterial);
            this.tabPageSettings.Controls.Add(this.labelSelection);
            this.tabPageSettings.Location = new System.Drawing.Point(4, 22);
            this.tabPageSettings.Name = "tabPageSettings";
            this.tabPageSettings.Padding = new Padding(3);
            this.tabPageSettings.Size = new System.Drawing.Size(512, 199);
            this.tabPageSettings.TabIndex = 0;
            this.tabPageSettings.Text = "Parameters";
            this.tabPageSettings.UseVisualStyleBackColor = true;
            // 
            // labelWarning
            // 
            this.structuresExtender.SetAttributeName(this.labelWarning, "resetCodingMode");
            this.structuresExtender.SetAttributeTypeName(this.labelWarning, "String");
            this.structuresExtender.SetBindPropertyName(this.labelWarning, "Text");
            this.labelWarning.Location = new System.Drawing.Point(297, 76);
            this.labelWarning.Name = "labelWarning";
            this.labelWarning.Size = new System.Drawing.Size(27, 20);
            this.labelWarning.TabIndex = 24;
            this.labelWarning.Visible = false;
            // 
            // checkBoxResetCoding
            // 
            this.structuresExtender.SetAttributeName(this.checkBoxResetCoding, "resetCodingMode");
            this.checkBoxResetCoding.AutoSize = true;
            this.checkBoxResetCoding.Checked = true;
            this.checkBoxResetCoding.CheckState = CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.checkBoxResetCoding, true);
            this.checkBoxResetCoding.Location = new System.Drawing.Point(138, 79);
            this.checkBoxResetCoding.Name = "checkBoxResetCoding";
            this.checkBoxResetCoding.Size = new System.Drawing.Size(15, 14);
            this.checkBoxResetCoding.TabIndex = 23;
            this.checkBoxResetCoding.UseVisualStyleBackColor = true;
            // 
            // radioButtonOnlyWithWrongCodes
            // 
            this.radioButtonOnlyWithWrongCodes.AutoSize = true;
            this.radioButtonOnlyWithWrongCodes.Location = new System.Drawing.Point(160, 124);
            this.radioButtonOnlyWithWrongCodes.Name = "radioButtonOnlyWithWrongCodes";
            this.radioButtonOnlyWithWrongCodes.Size = new System.Drawing.Size(198, 17);
            this.radioButtonOnlyWithWrongCodes.TabIndex = 22;
            this.radioButtonOnlyWithWrongCodes.Text = "Only changed profiles";
            this.radioButtonOnlyWithWrongCodes.UseVisualStyleBackColor = true;
            this.radioButtonOnlyWithWrongCodes.CheckedChanged += new System.EventHandler(this.radioButtonOnlyWithWrongCodes_CheckedChanged);
            // 
            // radioButtonAll
            // 
            this.radioButtonAll.AutoSize = true;
            this.radioButtonAll.Location = new System.Drawing.Point(160, 101);
            this.radioButtonAll.Name = "radioButtonAll";
            this.radioButtonAll.Size = new System.Drawing.Size(151, 17);
            this.radioButtonAll.TabIndex = 21;
            this.radioButtonAll.Text = "Reset all codes";
            this.radioButtonAll.UseVisualStyleBackColor = true;
            this.radioButtonAll.CheckedChanged += new System.EventHandler(this.radioButtonAll_CheckedChanged);
            // 
            // radioButtonNo
            // 
            this.radioButtonNo.AutoSize = true;
            this.radioButtonNo.Checked = true;
            this.radioButtonNo.Location = new System.Drawing.Point(160, 78);
            this.radioButtonNo.Name = "radioButtonNo";
            this.radioButtonNo.Size = new System.Drawing.Size(61, 17);
            this.radioButtonNo.TabIndex = 20;
            this.radioButtonNo.TabStop = true;
            this.radioButtonNo.Text = "No";
            this.radioButtonNo.UseVisualStyleBackColor = true;
            this.radioButtonNo.CheckedChanged += new System.EventHandler(this.radioButtonNo_CheckedChanged);
            // 
            // checkBoxFilter
            // 
            this.structuresExtender.SetAttributeName(this.checkBoxFilter, "filter");
            this.checkBoxFilter.AutoSize = true;
            this.checkBoxFilter.Checked = true;
            this.checkBoxFilter.CheckState = CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.checkBoxFilter, true);
            this.checkBoxFilter.Location = new System.Drawing.Point(340, 20);
            this.checkBoxFilter.Name = "checkBoxFilter";
            this.checkBoxFilter.Size = new System.Drawing.Size(15, 14);
            this.checkBoxFilter.TabIndex = 19;
            this.checkBoxFilter.UseVisualStyleBackColor = true;
            // 
            // comboBoxFilter
            // 
            this.structuresExtender.SetAttributeName(this.comboBoxFilter, "filter");
            this.structuresExtender.SetAttributeTypeName(this.comboBoxFilter, "String");
            this.structuresExtender.SetBindPropertyName(this.comboBoxFilter, "Text");
            this.comboBoxFilter.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxFilter.FormattingEnabled = true;
            this.comboBoxFilter.Location = new System.Drawing.Point(361, 17);
            this.comboBoxFilter.Name = "comboBoxFilter";
            this.comboBoxFilter.Size = new System.Drawing.Size(143, 21);
            this.comboBoxFilter.TabIndex = 18;
            this.comboBoxFilter.SelectedIndexChanged += new System.EventHandler(this.comboBoxFilter_SelectedIndexChanged);
            // 
            // labelStatus
            // 
            this.labelStatus.Anchor = AnchorStyles.Left;
            this.labelStatus.AutoSize = true;
            this.labelStatus.Location = new System.Drawing.Point(231, 180);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(46, 13);
            this.labelStatus.TabIndex = 17;
            this.labelStatus.Text = "orientedNumbers_OpStatusReady";
            // 
            // labelCutCounter
            // 
            this.labelCutCounter.AutoSize = true;
            this.labelCutCounter.Location = new System.Drawing.Point(463, 126);
            this.labelCutCounter.Name = "labelCutCounter";
            this.labelCutCounter.Size = new System.Drawing.Size(28, 13);
            this.labelCutCounter.TabIndex = 16;
            this.labelCutCounter.Text = "0";
            // 
            // labelWarningCutCounter
            // 
            this.labelWarningCutCounter.AutoSize = true;
            this.labelWarningCutCounter.Location = new System.Drawing.Point(463, 103);
            this.labelWarningCutCounter.Name = "labelWarningCutCounter";
            this.labelWarningCutCounter.Size = new System.Drawing.Size(28, 13);
            this.labelWarningCutCounter.TabIndex = 15;
            this.labelWarningCutCounter.Text = "0";
            // 
            // labelCutCaption
            // 
            this.labelCutCaption.AutoSize = true;
            this.labelCutCaption.Location = new System.Drawing.Point(340, 126);
            this.labelCutCaption.Name = "labelCutCaption";
            this.labelCutCaption.Size = new System.Drawing.Size(122, 13);
            this.labelCutCaption.TabIndex = 14;
            this.labelCutCaption.Text = "Plain profiles:";
            // 
            // labelWarningCutCaption
            // 
            this.labelWarningCutCaption.AutoSize = true;
            this.labelWarningCutCaption.Location = new System.Drawing.Point(340, 103);
            this.labelWarningCutCaption.Name = "labelWarningCutCaption";
            this.labelWarningCutCaption.Size = new System.Drawing.Size(98, 13);
            this.labelWarningCutCaption.TabIndex = 13;
            this.labelWarningCutCaption.Text = "Profile codes:";
            // 
            // progressBarMain
            // 
            this.progressBarMain.Location = new System.Drawing.Point(10, 157);
            this.progressBarMain.Maximum = 1000;
            this.progressBarMain.Name = "progressBarMain";
            this.progressBarMain.Size = new System.Drawing.Size(496, 20);
            this.progressBarMain.TabIndex = 12;
            // 
            // comboBoxMaterial
            // 
            this.structuresExtender.SetAttributeName(this.comboBoxMaterial, "material");
            this.structuresExtender.SetAttributeTypeName(this.comboBoxMaterial, "Integer");
            this.structuresExtender.SetBindPropertyName(this.comboBoxMaterial, "SelectedIndex");
            this.comboBoxMaterial.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxMaterial.FormattingEnabled = true;
            this.comboBoxMaterial.Items.AddRange(new object[] {
            "S355",
            "S275",
            "S235"});
            this.comboBoxMaterial.Location = new System.Drawing.Point(160, 47);
            this.comboBoxMaterial.Name = "comboBoxMaterial";
            this.comboBoxMaterial.Size = new System.Drawing.Size(164, 21);
            this.comboBoxMaterial.TabIndex = 10;
            this.comboBoxMaterial.SelectedIndexChanged += new System.EventHandler(this.comboBoxMaterial_SelectedIndexChanged);
            // 
            // comboBoxSelection
            // 
            this.structuresExtender.SetAttributeName(this.comboBoxSelection, "selection");
            this.structuresExtender.SetAttributeTypeName(this.comboBoxSelection, "Integer");
            this.structuresExtender.SetBindPropertyName(this.comboBoxSelection, "SelectedIndex");
            this.comboBoxSelection.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxSelection.FormattingEnabled = true;
            this.comboBoxSelection.Items.AddRange(new object[] {
            "Selected parts",
            "All parts"});
            this.comboBoxSelection.Location = new System.Drawing.Point(160, 17);
            this.comboBoxSelection.Name = "comboBoxSelection";
            this.comboBoxSelection.Size = new System.Drawing.Size(164, 21);
            this.comboBoxSelection.TabIndex = 9;
            this.comboBoxSelection.SelectedIndexChanged += new System.EventHandler(this.comboBoxSelection_SelectedIndexChanged);
            // 
            // checkBoxMaterial
            // 
            this.structuresExtender.SetAttributeName(this.checkBoxMaterial, "material");
            this.checkBoxMaterial.AutoSize = true;
            this.checkBoxMaterial.Checked = true;
            this.checkBoxMaterial.CheckState = CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.checkBoxMaterial, true);
            this.checkBoxMaterial.Location = new System.Drawing.Point(138, 50);
            this.checkBoxMaterial.Name = "checkBoxMaterial";
            this.checkBoxMaterial.Size = new System.Drawing.Size(15, 14);
            this.checkBoxMaterial.TabIndex = 7;
            this.checkBoxMaterial.UseVisualStyleBackColor = true;
            // 
            // checkBoxSelection
            // 
            this.structuresExtender.SetAttributeName(this.checkBoxSelection, "selection");
            this.checkBoxSelection.AutoSize = true;
            this.checkBoxSelection.Checked = true;
            this.checkBoxSelection.CheckState = CheckState.Checked;
            this.structuresExtender.SetIsFilter(this.checkBoxSelection, true);
            this.checkBoxSelection.Location = new System.Drawing.Point(138, 20);
            this.checkBoxSelection.Name = "checkBoxSelection";
            this.checkBoxSelection.Size = new System.Drawing.Size(15, 14);
            this.checkBoxSelection.TabIndex = 6;
            this.checkBoxSelection.UseVisualStyleBackColor = true;
            // 
            // labelResetCoding
            // 
            this.labelResetCoding.AutoSize = true;
            this.labelResetCoding.Location = new System.Drawing.Point(8, 80);
            this.labelResetCoding.Name = "labelResetCoding";
            this.labelResetCoding.Size = new System.Drawing.Size(138, 13);
            this.labelResetCoding.TabIndex = 5;
            this.labelResetCoding.Text = "Reset coding:";
            // 
            // labelMaterial
            // 
            this.labelMaterial.AutoSize = true;
            this.labelMaterial.Location = new System.Drawing.Point(8, 50);
            this.labelMaterial.Name = "labelMaterial";
            this.labelMaterial.Size = new System.Drawing.Size(73, 13);
            this.labelMaterial.TabIndex = 4;
            this.labelMaterial.Text = "Material:";
            // 
            // labelSelection
            // 
            this.labelSelection.AutoSize = true;
            this.labelSelection.Location = new System.Drawing.Point(8, 20);
            this.labelSelection.Name = "labelSelection";
            this.labelSelection.Size = new System.Drawing.Size(59, 13);
            this.labelSelection.TabIndex = 3;
            this.labelSelection.Text = "Apply";
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPageSettings);
            this.tabControl.Controls.Add(this.tabPageUda);
            this.tabControl.Controls.Add(this.tabPageAbout);
            this.tabControl.Dock = DockStyle.Top;
            this.tabControl.Location = new System.Drawing.Point(0, 47);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(520, 225);
            this.tabControl.TabIndex = 24;
            // 
            // tabPageUda
            // 
            this.tabPageUda.Controls.Add(this.labelUdaType);
            this.tabPageUda.Controls.Add(this.labelDimensionType);
            this.tabPageUda.Controls.Add(this.labelPrefixType);
            this.tabPageUda.Controls.Add(this.labelUdaName);
            this.tabPageUda.Controls.Add(this.textBoxDimension);
            this.tabPageUda.Controls.Add(this.textBoxPrefix);
            this.tabPageUda.Controls.Add(this.labelDimension);
            this.tabPageUda.Controls.Add(this.labelPrefix);
            this.tabPageUda.Location = new System.Drawing.Point(4, 22);
            this.tabPageUda.Name = "tabPageUda";
            this.tabPageUda.Size = new System.Drawing.Size(512, 199);
            this.tabPageUda.TabIndex = 6;
            this.tabPageUda.Text = "UDA";
            this.tabPageUda.UseVisualStyleBackColor = true;
            // 
            // labelUdaType
            // 
            this.labelUdaType.AutoSize = true;
            this.labelUdaType.Location = new System.Drawing.Point(299, 12);
            this.labelUdaType.Name = "labelUdaType";
            this.labelUdaType.Size = new System.Drawing.Size(78, 13);
            this.labelUdaType.TabIndex = 7;
            this.labelUdaType.Text = "UDA type";
            // 
            // labelDimensionType
            // 
            this.labelDimensionType.AutoSize = true;
            this.labelDimensionType.Location = new System.Drawing.Point(299, 70);
            this.labelDimensionType.Name = "labelDimensionType";
            this.labelDimensionType.Size = new System.Drawing.Size(56, 13);
            this.labelDimensionType.TabIndex = 6;
            this.labelDimensionType.Text = "(string)";
            // 
            // labelPrefixType
            // 
            this.labelPrefixType.AutoSize = true;
            this.labelPrefixType.Location = new System.Drawing.Point(299, 40);
            this.labelPrefixType.Name = "labelPrefixType";
            this.labelPrefixType.Size = new System.Drawing.Size(56, 13);
            this.labelPrefixType.TabIndex = 5;
            this.labelPrefixType.Text = "(string)";
            // 
            // labelUdaName
            // 
            this.labelUdaName.AutoSize = true;
            this.labelUdaName.Location = new System.Drawing.Point(90, 12);
            this.labelUdaName.Name = "labelUdaName";
            this.labelUdaName.Size = new System.Drawing.Size(84, 13);
            this.labelUdaName.TabIndex = 4;
            this.labelUdaName.Text = "UDA name";
            // 
            // textBoxDimension
            // 
            this.structuresExtender.SetAttributeName(this.textBoxDimension, "dimensionsUda");
            this.structuresExtender.SetAttributeTypeName(this.textBoxDimension, "String");
            this.structuresExtender.SetBindPropertyName(this.textBoxDimension, "Text");
            this.textBoxDimension.Location = new System.Drawing.Point(93, 67);
            this.textBoxDimension.Name = "textBoxDimension";
            this.textBoxDimension.Size = new System.Drawing.Size(200, 20);
            this.textBoxDimension.TabIndex = 3;
            // 
            // textBoxPrefix
            // 
            this.structuresExtender.SetAttributeName(this.textBoxPrefix, "prefixUda");
            this.structuresExtender.SetAttributeTypeName(this.textBoxPrefix, "String");
            this.structuresExtender.SetBindPropertyName(this.textBoxPrefix, "Text");
            this.textBoxPrefix.Location = new System.Drawing.Point(93, 37);
            this.textBoxPrefix.Name = "textBoxPrefix";
            this.textBoxPrefix.Size = new System.Drawing.Size(200, 20);
            this.textBoxPrefix.TabIndex = 2;
            // 
            // labelDimension
            // 
            this.labelDimension.AutoSize = true;
            this.labelDimension.Location = new System.Drawing.Point(8, 70);
            this.labelDimension.Name = "labelDimension";
            this.labelDimension.Size = new System.Drawing.Size(83, 13);
            this.labelDimension.TabIndex = 1;
            this.labelDimension.Text = "Dimensions:";
            // 
            // labelPrefix
            // 
            this.labelPrefix.AutoSize = true;
            this.labelPrefix.Location = new System.Drawing.Point(8, 40);
            this.labelPrefix.Name = "labelPrefix";
            this.labelPrefix.Size = new System.Drawing.Size(85, 13);
            this.labelPrefix.TabIndex = 0;
            this.labelPrefix.Text = "Position code:";
            // 
            // buttonApply
            // 
            this.buttonApply.Location = new System.Drawing.Point(12, 278);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(80, 25);
            this.buttonApply.TabIndex = 27;
            this.buttonApply.Text = "Apply";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
            // 
            // backgroundWorkerPreloadAssemblies
            // 
            this.backgroundWorkerPreloadAssemblies.WorkerReportsProgress = true;
            this.backgroundWorkerPreloadAssemblies.WorkerSupportsCancellation = true;
            this.backgroundWorkerPreloadAssemblies.DoWork += new DoWorkEventHandler(this.backgroundWorkerPreloadAssemblies_DoWork);
            this.backgroundWorkerPreloadAssemblies.ProgressChanged += new ProgressChangedEventHandler(this.backgroundWorkerPreloadAssemblies_ProgressChanged);
            this.backgroundWorkerPreloadAssemblies.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.backgroundWorkerPreloadAssemblies_RunWorkerCompleted);
            // 
            // MainDialog
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(520, 311);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.saveLoadAttributes);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(536, 350);
            this.MinimumSize = new System.Drawing.Size(536, 350);
            this.Name = "MainDialog";
            this.Text = "Codes to profiles";
            this.tabPageAbout.ResumeLayout(false);
            this.tabPageAbout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).EndInit();
            this.tabPageSettings.ResumeLayout(false);
            this.tabPageSettings.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.tabPageUda.ResumeLayout(false);
            this.tabPageUda.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private IContainer components = null;
        private SaveLoad saveLoadAttributes;
        private HelpProvider helpProvider;
        private Button buttonCancel;
        private TabPage tabPageAbout;
        private TabPage tabPageSettings;
        private TabControl tabControl;
        private Button buttonApply;
        private Label labelVersion;
        private Label labelVersionCaption;
        private Label labelProgramName;
        private PictureBox pictureBoxLogo;
        private SaveFileDialog saveFileDialog;
        private ComboBox comboBoxMaterial;
        private ComboBox comboBoxSelection;
        private CheckBox checkBoxMaterial;
        private CheckBox checkBoxSelection;
        private Label labelResetCoding;
        private Label labelMaterial;
        private Label labelSelection;
        /// <summary>
        /// Reports progress and is driven only by buttonApply_Click; its handlers are wired in
        /// InitializeComponent.
        /// </summary>
        private BackgroundWorker backgroundWorkerPreloadAssemblies;
        private ProgressBar progressBarMain;
        private Label labelWarningCutCaption;
        private Label labelCutCounter;
        private Label labelWarningCutCounter;
        private Label labelCutCaption;
        private TabPage tabPageUda;
        private Label labelUdaName;
        private TextBox textBoxDimension;
        private TextBox textBoxPrefix;
        private Label labelDimension;
        private Label labelPrefix;
        private Label labelUdaType;
        private Label labelDimensionType;
        private Label labelPrefixType;
        private Label labelStatus;
        private CheckBox checkBoxFilter;
        private ComboBox comboBoxFilter;
        private RadioButton radioButtonOnlyWithWrongCodes;
        private RadioButton radioButtonAll;
        private RadioButton radioButtonNo;
        /// <summary>
        /// A hidden text box despite its name; it holds the reset mode string that
        /// Control_AttributesLoaded reads back.
        /// </summary>
        private TextBox labelWarning;
        private CheckBox checkBoxResetCoding;
    }
}
