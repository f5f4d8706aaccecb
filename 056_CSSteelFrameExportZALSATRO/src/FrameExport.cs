/*
 * Exports the selected beams of a Tekla model as delimited text files with one frame line per
 * member, giving its mark, orientation, count, length and tool commands. ExportFrame drives it in
 * a fixed order: GetAssemblyData records the model's assemblies in _assemblies, GetBeamsInAssembly
 * files each selected BEAM or POLYBEAM under an assembly found by walking parent links, and then
 * one output routine groups the collected beams into files. Each file is opened by
 * CreateLengthFile into the shared writer sw, filled by AddMachineCommands and closed by
 * CloseOutputFile. The Tekla work plane is moved for each beam and restored when the export ends.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using pelnovel;
using Tekla.Structures;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Assembly = Tekla.Structures.Model.Assembly;
using Distance = Tekla.Structures.Geometry3d.Distance;
using Object = System.Object;

namespace CS_Steel_Frame_Export_ZALSATRO
{
	public class FrameExport
	{
	    #region Attributes

        /// <summary>
        /// Tekla model that is read and whose current work plane is changed and later restored
        /// during the export.
        /// </summary>
        private Model _model;
        private PrivoRix _localization;
        private string _folderPath = String.Empty;
        private string _projectNumber = String.Empty;
        private string _projectBuilder = String.Empty;
        private string _projectName = String.Empty;
        /// <summary>
        /// Log that receives warnings and errors; it is opened and closed only inside ExportFrame.
        /// </summary>
        private LogFile _logFile;
        /// <summary>
        /// Worker that receives progress messages, which implies the export runs off the UI thread.
        /// </summary>
        private BackgroundWorker _worker;
        private SteelFrameExportForm _form;
        /// <summary>
        /// Writer for the output file being produced. CreateLengthFile opens it, AddMachineCommands
        /// writes to it, and CloseOutputFile closes it and sets it to null, so only one file is
        /// open at a time.
        /// </summary>
        private StreamWriter sw;
        /// <summary>
        /// Assembly data keyed by Tekla assembly ID. It is rebuilt on each ExportFrame call, and
        /// because it is sorted, per-assembly output and GetAvailableBeams follow ascending
        /// assembly ID.
        /// </summary>
        private SortedDictionary<int, AlbenorAssemblyData> _assemblies;
        /// <summary>
        /// Tool-command collector shared by every frame line. It is reset before each line and
        /// written out at the end of that line.
        /// </summary>
        private readonly AlbenorToolData _toolData;
        private SteelFrameExportForm.ProfileType _profileType;
        private NumberFormatInfo _numberFormat;
        private string _separator;
        /// <summary>
        /// When true, a beam with Count N is written as N lines with count 1 each instead of one
        /// line with count N.
        /// </summary>
        private bool _singleMemberPerLine;
        /// <summary>
        /// When true, each output is split into several files of at most _maxSticksPerFile beam
        /// entries each.
        /// </summary>
        private bool _splitFiles;
        private MachinesData _machinesData;
        private FileContent _fileContent;
        /// <summary>
        /// Chunk size used when splitting. It counts AlbenorBeam entries, not their Count values,
        /// and it must be positive for the split loops to advance.
        /// </summary>
        private int _maxSticksPerFile;
        private string _logFilePath;
        /// <summary>
        /// Signature used to marshal ProgressBarMaxVal onto the progress bar's UI thread.
        /// </summary>
        private delegate void ProgressMaxSetter(int value);

	    #endregion Attributes

        #region Constructor

        /// <summary>
        /// Stores the export settings and caches the project number, name and builder once, so the
        /// file headers need no further model reads.
        /// </summary>
        public FrameExport(Model model, PrivoRix localization, BackgroundWorker backgroundWorker,
            LogFile exportLogFile, SteelFrameExportForm form, string folderPath, AlbenorToolData toolData,
            SteelFrameExportForm.ProfileType exportProfileType, NumberFormatInfo nfi, string frameSetSeparator,
            bool singleMemberPerLine, bool checkSplitFiles, string logFilePath, int maxSticksPerFile, 
            MachinesData machinesData, int fileContentIndex)
	    {
	        _model = model;
	        _localization = localization;
	        _worker = backgroundWorker;
	        _logFile = exportLogFile;
	        _form = form;
	        _folderPath = folderPath;
	        _toolData = toolData;
	        _profileType = exportProfileType;
	        _numberFormat = nfi;
	        _separator = frameSetSeparator;
	        _singleMemberPerLine = singleMemberPerLine;
	        _splitFiles = checkSplitFiles;
	        _logFilePath = logFilePath;
	        _maxSticksPerFile = maxSticksPerFile;
	        _machinesData = machinesData;
	        // The int index is cast straight to the enum, so it must follow the order of the
	        // FileContent members. An out-of-range value falls to the default branch in
	        // ExportFrame, which writes one file per assembly.
	        _fileContent = (FileContent) fileContentIndex;

	        _projectName = _model.GetProjectInfo().Name;
	        _projectNumber = _model.GetProjectInfo().ProjectNumber;
	        _projectBuilder = _model.GetProjectInfo().Builder;
	    }

	    #endregion Constructor

        #region Private Methods

        /// <summary>
        /// Records the model's assemblies in _assemblies so that GetBeamsInAssembly can look up
        /// each selected beam's assembly and parents. It must run before GetBeamsInAssembly.
        /// </summary>
        private void GetAssemblyData()
        {
            var counter = 0;

            ModelObjectEnumerator assemblies =
                _model.GetModelObjectSelector().GetAllObjectsWithType(ModelObject.ModelObjectEnum.ASSEMBLY);

            // Only the assemblies themselves are enumerated, not instance objects.
            assemblies.SelectInstances = false;

            // Adds three progress units per assembly to the budget that ExportFrame set from the
            // selection size.
            SteelFrameExportForm.ProgressBarMaxVal += (assemblies.GetSize() * 3);

            while (assemblies.MoveNext())
            {
                counter++;

                _worker.ReportProgress(1, _localization.GetText("strGettingModelAssemblies") + ", " +
                                          _localization.GetText("strAssemblies") + " " + counter + " " +
                                          _localization.GetText("strOf") + " " + assemblies.GetSize());

                // Select loads the assembly's properties from the model before they are read.
                var assem = assemblies.Current as Assembly;

                assem.Select();

                var data = new AlbenorAssemblyData();
                GetParentAssemblyData(assem, ref data);

                assemblies.SelectInstances = false;
            }
        }

        /// <summary>
        /// Fills data from one assembly and adds it to _assemblies under its own ID. An assembly
        /// without a main part is logged as an error and not added, so beams belonging to it are
        /// not exported.
        /// </summary>
        private void GetParentAssemblyData(Assembly assembly, ref AlbenorAssemblyData data)
        {
            var parentAssemblyId = 0;

            // The flag starts as false here. FindParentWithAlbenorAttribute stops its parent walk
            // early only at an assembly whose flag is set.
            data.HasAlbenorAttribute = false;

            // ASSEMBLY.ID reported on an assembly is stored as its parent assembly ID. A value of
            // 0 ends the upward walk in FindParentWithAlbenorAttribute.
            assembly.GetReportProperty("ASSEMBLY.ID", ref parentAssemblyId);

            data.AssemblyId = assembly.Identifier.ID;

            if (assembly.GetMainPart() == null)
            {
                _logFile.WriteError(_localization.GetText("strAssemblies") + " " + assembly.Identifier.ID + " " +
                                    _localization.GetText("strMainMemberNotFound") + " - " +
                                    _localization.GetText("strProcessingAborted"));
                return;
            }

            data.MainMemberId = assembly.GetMainPart().Identifier.ID;
            var assemblyMark = "";

            // The assembly position mark (this read "strAssemblyMark", no report property: every mark was empty).
            assembly.GetReportProperty("ASSEMBLY_POS", ref assemblyMark);

            data.AssemblyMark = assemblyMark;

            data.AssemblyName = assembly.Name;

            data.ParentAssemblyId = parentAssemblyId;

            // Dictionary.Add throws if the same assembly ID is added twice.
            _assemblies.Add(data.AssemblyId, data);
        }

        /// <summary>
        /// Files one selected beam under the assembly that the parent walk resolves to. A beam with
        /// assembly ID 0, or one whose assembly or any parent is missing from _assemblies, is
        /// skipped.
        /// </summary>
        private void GetBeamMembers(Beam beam, int assemblyId)
        {
            if (assemblyId == 0) return;

            AlbenorAssemblyData assembly = FindParentWithAlbenorAttribute(assemblyId);

            if (assembly == null) return;

            // The main-member flag compares the beam with the main part of the resolved assembly,
            // which may be an ancestor of the beam's own assembly. The beam's own assembly ID is
            // still passed along.
            assembly.AddBeam(beam, assemblyId, assembly.MainMemberId == beam.Identifier.ID, _form);
        }

        /// <summary>
        /// This walks up the ParentAssemblyId chain. It returns the first assembly flagged with the
        /// Albenor attribute, or the assembly where the chain ends at parent 0.
        /// </summary>
        AlbenorAssemblyData FindParentWithAlbenorAttribute(int assemblyId)
        {
            // An ID that is not in _assemblies returns null. A null anywhere up the chain makes
            // the whole lookup null, so GetBeamMembers drops the beam.
            if (!_assemblies.TryGetValue(assemblyId, out var data)) return data;
            if (data.HasAlbenorAttribute) return data;

            // For example, for a chain 12 → 5 → 0 with no flagged assembly, the walk goes 12 → 5
            // and returns assembly 5.
            if (data.ParentAssemblyId != 0)
            {
                data = FindParentWithAlbenorAttribute(data.ParentAssemblyId);
            }

            return data;
        }

        /// <summary>
        /// Returns the larger of profile height and width, for example 50 for a height of 50 and a
        /// width of 40. It falls back to PROFILE.RIGHT_LEG when height and width are not both
        /// available, and returns 0 when none of these is found. The loop body runs only once
        /// because of the break.
        /// </summary>
        private double GetMaximumMemberDimension(Part part)
        {
            double partheight = 0;

            while (part != null)
            {
                double prophw = 0;
                bool hasHWProperties = false;

                var hwabh = new ArrayList();
                var hwHash = new Hashtable();
                // The height must be readable as a single property, in addition to appearing in
                // the batch read below, before the height/width branch is used.
                if (part.GetReportProperty("PROFILE.HEIGHT", ref prophw))
                    hasHWProperties = true;

                hwabh.Add("PROFILE.HEIGHT");
                hwabh.Add("PROFILE.WIDTH");
                hwabh.Add("PROFILE.RIGHT_LEG");

                // Properties that the part does not have are simply absent from hwHash, which is
                // why each key is checked before it is cast.
                part.GetDoubleReportProperties(hwabh, ref hwHash);

                if (hwHash.ContainsKey("PROFILE.HEIGHT") && hwHash.ContainsKey("PROFILE.WIDTH") && hasHWProperties)
                {
                    var height = (double)hwHash["PROFILE.HEIGHT"];
                    var width = (double)hwHash["PROFILE.WIDTH"];
                    partheight = Math.Max(height, width);
                }
                else
                {
                    if (hwHash.ContainsKey("PROFILE.RIGHT_LEG"))
                    {
                        partheight = (double)hwHash["PROFILE.RIGHT_LEG"];
                    }
                }

                break;
            }

            return partheight;
        }

        /// <summary>
        /// Writes the frame lines for a list of AlbenorBeam entries to the open writer sw. It saves
        /// the current work plane and restores it afterwards, because the per-beam overload moves
        /// it.
        /// </summary>
        private void AddMachineCommands(ArrayList beamList)
        {
            var originalTransformationPlane = _model.GetWorkPlaneHandler().GetCurrentTransformationPlane();

            // Resets the UI progress bar so it counts this list's beams.
            ProgressBarMaxVal(beamList.Count);

            foreach (AlbenorBeam albenorBeam in beamList)
            {
                // The Tekla beam is rebuilt from its stored ID. Beams that can no longer be
                // selected in the model write nothing, but they still advance the progress.
                var beam = new Beam {Identifier = {ID = albenorBeam.BeamId}};

                if (beam.Select())
                {
                    // For example, a beam with Count 3 produces three lines with count 1 here, or
                    // one line with count 3 in the else branch. ExportedSticksCount rises by 3
                    // either way.
                    if (_singleMemberPerLine)
                    {
                        for (var i = 0; i < albenorBeam.Count; i++)
                        {
                            AddMachineCommands(beam, albenorBeam, 1);
                        }
                    }
                    else
                    {
                        AddMachineCommands(beam, albenorBeam, albenorBeam.Count);
                    }
                }

                _worker.ReportProgress(1, _localization.GetText("strWritingAlbenorTextFile"));
            }

            _model.GetWorkPlaneHandler().SetCurrentTransformationPlane(originalTransformationPlane);
        }

        /// <summary>
        /// Writes one complete frame line for a beam. The line holds the part mark, the orientation
        /// keyword, the count and the length, followed by the tool commands from every boolean cut
        /// and bolt group, and then a line break.
        /// </summary>
        private void AddMachineCommands(Beam beam, AlbenorBeam albenorBeam, int count)
        {
            // The beam is read in the global plane (the previous line left its own plane current).
            ResetWorkplaneToModelOrigin();
            beam.Select();
            // The dimension is read before the work plane moves. It is used later by lip cuts.
            var maximumMemberDimension = GetMaximumMemberDimension(beam);
            var beamSolid = beam.GetSolid();

            // Moves the work plane so that local X starts at the solid's lowest X along the beam.
            // The maximum X of the next solid is then the member length.
            SetWorkplaneAtBeamPoint1(beam, beamSolid);

            // The beam is selected again so that the next GetSolid is taken in the new workplane.
            // (SetWorkplaneAtBeamPoint1 reads the minimum X from the solid in the beam's own plane.)
            beam.Select();
            var solidAfterCutPlanes = beam.GetSolid();

            sw.Write("StartNewFrame" + _separator + beam.GetPartMark());

            // A flipped beam gets NoseOut and an unflipped beam gets FxdNose. The count is
            // substituted through the format overload, so with separator "," and count 2 the text
            // is ",FxdNose,FxdNone,2,".
            sw.Write((albenorBeam.Flipped
                    ? _separator + "NoseOut" + _separator + "FxdNone" + _separator
                    : _separator + "FxdNose" + _separator + "FxdNone" + _separator) + "{0}" + _separator,
                count);

            // The length uses at least one and at most two decimals, so 2400 becomes 2400.0 and
            // 2400.456 becomes 2400.46, with the decimal mark from _numberFormat.
            sw.Write(solidAfterCutPlanes.MaximumPoint.X.ToString("0.0#", _numberFormat));
            SteelFrameExportForm.ExportedSticksCount += count;
            // Clears the tool commands of the previous line before this beam's cuts and bolts add
            // theirs.
            _toolData.ResetList();

            var booleans = beam.GetBooleans();
            while (booleans.MoveNext())
            {
                ProcessBooleanPart(booleans, solidAfterCutPlanes, maximumMemberDimension, beam);
            }

            var dimples = beam.GetBolts();
            while (dimples.MoveNext())
            {
                ProcessDimple(dimples, solidAfterCutPlanes, beam);
            }

            // Tool commands are appended to the same line after the length, in the order that
            // _toolData holds them.
            _toolData.WriteToolCommands(ref sw);

            sw.WriteLine(String.Empty);
        }

        /// <summary>
        /// Turns one bolt group into tool commands, using the operations of the currently selected
        /// machine. The loop body runs at most once because of the break.
        /// </summary>
        private void ProcessDimple(ModelObjectEnumerator dimples, Solid solid, Beam beam)
        {
            var dimple = dimples.Current as BoltArray;

            while (dimple != null)
            {
                var machine = _machinesData.Machines[_machinesData.SelectedMachine];
                var dimpleValue = String.Empty;
                // Bolt groups without a AlbenorMachOp user property produce no tool command.
                if (dimple.GetUserProperty("AlbenorMachOp", ref dimpleValue))
                {
                    // The value is matched case-insensitively, so "dimple" and "DIMPLE" both pass
                    // every DIMPLE operation of the machine to ProcessDimple.
                    if (String.Compare(dimpleValue, MachinesData.OperationType.DIMPLE.ToString(), true) == 0)
                    {
                        var patternOperations = machine.MachineOperations.FindAll(operation => operation.OriginalName.ToUpper().Equals(MachinesData.OperationType.DIMPLE.ToString()));

                        var success = _toolData.ProcessDimple(solid, beam, dimple, patternOperations);
                        if (!success)
                        {
                            _logFile.WriteError(string.Format(
                                _localization.GetText("strLogMachineCmd") + " [{0}] " +
                                _localization.GetText("strFailed"), beam.GetPartMark()));
                        }
                    }
                    else
                    {
                        // Any other operation value is handed over unchanged as an extra tool.
                        var success = _toolData.ProcessExtraTool(solid, dimpleValue, dimple);
                        if (!success)
                        {
                            _logFile.WriteError(string.Format(
                                _localization.GetText("strLogMachineCmd") + " [{0}] " +
                                _localization.GetText("strFailed"), beam.GetPartMark()));
                        }
                    }
                }

                break;
            }
        }

        /// <summary>
        /// Turns one boolean of the beam into tool commands, according to its AlbenorMachOp user
        /// property and the selected machine's operations. Booleans without that property, and
        /// boolean types other than BooleanPart and CutPlane, add nothing.
        /// </summary>
        private void ProcessBooleanPart(ModelObjectEnumerator booleans, Solid albenorSolid, double maximumMemberDimension, Beam beam)
        {
            var albenorFlipped = false;
            var isTruss = false;
            var machineOperationName = String.Empty;
            var machine = _machinesData.Machines[_machinesData.SelectedMachine];

            if (booleans.Current is BooleanPart bp)
            {
                var bpValue = String.Empty;
                if (bp.GetUserProperty("AlbenorMachOp", ref bpValue))
                {
                    if (String.Compare(bpValue, MachinesData.OperationType.LIP_CUT.ToString(), true) == 0)
                    {
                        // The selected machine must define an operation with this original name.
                        // Otherwise Find returns null, the property access throws, and ExportFrame
                        // logs the export as aborted.
                        machineOperationName = machine.MachineOperations
                            .Find(operation =>
                                operation.OriginalName.ToUpper().Equals(MachinesData.OperationType.LIP_CUT.ToString()))
                            .CustomerOperationName;

                        _toolData.AddLipCut(albenorSolid, maximumMemberDimension, bp, machineOperationName);
                    }
                    else if (String.Compare(bpValue, MachinesData.OperationType.NOTCH.ToString(), true) == 0)
                    {
                        machineOperationName = machine.MachineOperations
                            .Find(operation =>
                                operation.OriginalName.ToUpper().Equals(MachinesData.OperationType.NOTCH.ToString()))
                            .CustomerOperationName;

                        _toolData.AddNotch(albenorSolid, bp, machineOperationName);
                    }
                    else if (String.Compare(bpValue, MachinesData.OperationType.SERVICE_HOLE.ToString(), true) == 0)
                    {
                        // Service holes pass every matching operation, not just one name. A
                        // failure is logged and the line continues.
                        var patternOperations = machine.MachineOperations.FindAll(operation =>
                            operation.OriginalName.ToUpper().Equals(MachinesData.OperationType.SERVICE_HOLE.ToString()));

                        var success = _toolData.ProcessServiceHole(albenorSolid, bp, patternOperations);
                        if (!success)
                        {
                            _logFile.WriteError(
                                string.Format(
                                    _localization.GetText("strLogMachineCmd") + " [{0}] " +
                                    _localization.GetText("strFailedProcessHole"),
                                    beam.GetPartMark()));
                        }
                    }
                    else if (String.Compare(bpValue, MachinesData.OperationType.SWAGE.ToString(), true) == 0)
                    {
                        machineOperationName = machine.MachineOperations
                            .Find(operation =>
                                operation.OriginalName.ToUpper().Equals(MachinesData.OperationType.SWAGE.ToString()))
                            .CustomerOperationName;

                        _toolData.AddSwage(albenorSolid, bp, machineOperationName);
                    }
                    else if (String.Compare(bpValue, MachinesData.OperationType.TRUSS.ToString(), true) == 0)
                    {
                        machineOperationName = machine.MachineOperations
                            .Find(operation =>
                                operation.OriginalName.ToUpper().Equals(MachinesData.OperationType.TRUSS.ToString()))
                            .CustomerOperationName;

                        // A truss cut whose origin lies nearer the beam's start point is treated
                        // as flipped. A cut at the end, or one at exactly equal distance, is
                        // treated as truss. Only one of the two flags is ever set.
                        if (Distance.PointToPoint(bp.GetCoordinateSystem().Origin, beam.StartPoint) <
                            Distance.PointToPoint(bp.GetCoordinateSystem().Origin, beam.EndPoint))
                        {
                            albenorFlipped = true;
                        }
                        else
                        {
                            isTruss = true;
                        }
                    }
                    else
                    {
                        var msg = String.Empty;

                        // An unrecognised operation value is still passed to the tool data. A
                        // warning is logged only when it returns a message.
                        var hasMessage = _toolData.ProcessUnknownCut(albenorSolid, bp, ref msg);
                        if (hasMessage)
                        {
                            _logFile.WriteWarning(msg);
                        }
                    }
                }
            }
            else if (booleans.Current is CutPlane cutPlane)
            {
                var cutPlaneValue = String.Empty;

                // For a cut plane, only the TRUSS operation is handled. Other values on cut planes
                // add nothing.
                if (cutPlane.GetUserProperty("AlbenorMachOp", ref cutPlaneValue))
                {
                    if (String.Compare(cutPlaneValue, MachinesData.OperationType.TRUSS.ToString(), true) == 0)
                    {
                        machineOperationName = machine.MachineOperations
                            .Find(operation =>
                                operation.OriginalName.ToUpper().Equals(MachinesData.OperationType.TRUSS.ToString()))
                            .CustomerOperationName;

                        if (Distance.PointToPoint(cutPlane.Plane.Origin, beam.StartPoint) <
                            Distance.PointToPoint(cutPlane.Plane.Origin, beam.EndPoint))
                        {
                            albenorFlipped = true;
                        }
                        else
                        {
                            isTruss = true;
                        }
                    }
                }
            }

            // Each truss-marked boolean adds its own truss commands, using the operation name that
            // was found for it.
            if (albenorFlipped || isTruss)
            {
                _toolData.AddTrussCommands(albenorSolid, albenorFlipped, isTruss, machineOperationName);
            }
        }

        /// <summary>
        /// Orders an assembly's beams for output: all tracks, then noggins, then studs, then beams
        /// of any other type. Within each group, flipped beams come before unflipped ones, each in
        /// its dictionary's enumeration order.
        /// </summary>
        private ArrayList GetListOfBeamsToProcess(Dictionary<string, AlbenorBeam> flippedBeams,
            Dictionary<string, AlbenorBeam> unFlippedBeams)
        {
            var studList = new ArrayList();
            var trackList = new ArrayList();
            var nogginList = new ArrayList();
            var noBeamTypeList = new ArrayList();

            foreach (var kvp in flippedBeams)
            {
                switch (kvp.Value.BeamType)
                {
                    case AlbenorBeam.beamTypeEnum.stud:
                        studList.Add(flippedBeams[kvp.Key]);
                        break;
                    case AlbenorBeam.beamTypeEnum.track:
                        trackList.Add(flippedBeams[kvp.Key]);
                        break;
                    case AlbenorBeam.beamTypeEnum.noggin:
                        nogginList.Add(flippedBeams[kvp.Key]);
                        break;
                    default:
                        noBeamTypeList.Add(flippedBeams[kvp.Key]);
                        break;
                }
            }

            foreach (var kvp in unFlippedBeams)
            {
                switch (kvp.Value.BeamType)
                {
                    case AlbenorBeam.beamTypeEnum.stud:
                        studList.Add(unFlippedBeams[kvp.Key]);
                        break;
                    case AlbenorBeam.beamTypeEnum.track:
                        trackList.Add(unFlippedBeams[kvp.Key]);
                        break;
                    case AlbenorBeam.beamTypeEnum.noggin:
                        nogginList.Add(unFlippedBeams[kvp.Key]);
                        break;
                    default:
                        noBeamTypeList.Add(unFlippedBeams[kvp.Key]);
                        break;
                }
            }

            var allBeams = new ArrayList();

            allBeams.AddRange(trackList);
            allBeams.AddRange(nogginList);
            allBeams.AddRange(studList);
            allBeams.AddRange(noBeamTypeList);

            return allBeams;
        }

        /// <summary>
        /// Makes a plane at the beam's coordinate system current, reads the solid's minimum X
        /// there, and then sets a plane with the same axes whose origin lies at that minimum. For
        /// example, if the solid spans -10 to 2390 along the beam, the origin moves 10 back from
        /// the start point and the later MaximumPoint.X is 2400.
        /// </summary>
        private void SetWorkplaneAtBeamPoint1(Beam b, Solid beamSolid)
        {
            var coordinateSystem = b.GetCoordinateSystem();
            var startPoint = new Point(coordinateSystem.Origin);
            var tp1 = new TransformationPlane(startPoint, coordinateSystem.AxisX, coordinateSystem.AxisY);

            _model.GetWorkPlaneHandler().SetCurrentTransformationPlane(tp1);
            // Selecting again makes the next GetSolid report its coordinates in the newly set
            // plane.
            b.Select();
            beamSolid = b.GetSolid();

            // A plane is given in global coordinates: the beam's plane with only the origin moved,
            // along the beam's X to the solid's minimum read in the beam's plane just above. (This
            // gave the moved origin and global axes as if relative to the beam's plane, so members
            // not along global X got other lengths and tool positions.)
            var tp = new TransformationPlane(startPoint + beamSolid.MinimumPoint.X * coordinateSystem.AxisX.GetNormal(),
                coordinateSystem.AxisX, coordinateSystem.AxisY);
            _model.GetWorkPlaneHandler().SetCurrentTransformationPlane(tp);
        }

        private void ResetWorkplaneToModelOrigin()
        {
            // A default TransformationPlane is the global model plane, which is the plane that
            // coordinate systems and report values are read in before each beam's plane is set.
            var tp = new TransformationPlane();
            _model.GetWorkPlaneHandler().SetCurrentTransformationPlane(tp);
        }

        #endregion Private Methods

        #region Public Methods
        /// <summary>
        /// Runs the whole export for the selected objects. An empty selection, or a log file that
        /// fails to start, writes nothing but still restores the work plane. Any exception during
        /// collection or output is logged as an abort, and the log is always closed with the number
        /// of sticks written.
        /// </summary>
        public void ExportFrame(List<ModelObject> selectedBeams)
        {
            SteelFrameExportForm.ExportedSticksCount = 0;
            var originalTransformationPlane = _model.GetWorkPlaneHandler().GetCurrentTransformationPlane();

            ResetWorkplaneToModelOrigin();

            _assemblies = new SortedDictionary<int, AlbenorAssemblyData>();

            if (selectedBeams.Count > 0)
            {
                // The budget assumes ten progress units per selected object. GetAssemblyData adds
                // three per assembly, and ProgressBarMaxVal later replaces the maximum for each
                // list of beams written.
                SteelFrameExportForm.ProgressBarMaxVal = (selectedBeams.Count * 10);

                if (_logFile.StartLogFile(_logFilePath))
                {
                    try
                    {
                        // Assemblies must be collected before beams are assigned, because
                        // GetBeamMembers looks them up in _assemblies.
                        GetAssemblyData();

                        GetBeamsInAssembly(selectedBeams);

                        switch (_fileContent)
                        {
                            case FileContent.All_IN_ONE_FILE:
                                OutputFramesInOneFile();
                                break;
                            case FileContent.FILE_PER_ASSEMBLY_NUMBER:
                                OutputFilePerAssembly();
                                break;
                            case FileContent.FILE_PER_PROFILE:
                                OutputFilePerProfile();
                                break;
                            default:
                                OutputFilePerAssembly();
                                break;
                        }
                    }
                    catch (Exception exception)
                    {
                        _logFile.WriteError(_localization.GetText("strProcessingAborted") + " - " + exception.Message);
                    }
                    finally
                    {
                        _logFile.CloseLogFile(SteelFrameExportForm.ExportedSticksCount);
                    }
                }
            }

            _model.GetWorkPlaneHandler().SetCurrentTransformationPlane(originalTransformationPlane);
        }

        /// <summary>
        /// Assigns each selected part that is a Beam of TYPE BEAM or POLYBEAM to its resolved
        /// assembly. Other objects only advance the progress counter.
        /// </summary>
        private void GetBeamsInAssembly(List<ModelObject> selectedBeams)
        {
            var counter = 0;

            // The counter is cleared again so that only sticks written afterwards count towards
            // the log total.
            SteelFrameExportForm.ExportedSticksCount = 0;

            foreach (var selectedObject in selectedBeams)
            {
                counter++;

                _worker.ReportProgress(10, _localization.GetText("strProcessMemberInAssemblies") + " " + counter + " " + _localization.GetText("strOf") +
                                      " " + selectedBeams.Count);
                var beam = selectedObject as Beam;
                if (beam == null) continue;

                var assemblyId = 0;
                var beamMark = "";

                beam.GetReportProperty("ASSEMBLY.ID", ref assemblyId);
                beam.GetReportProperty("TYPE", ref beamMark);

                // Only parts whose TYPE report value is BEAM or POLYBEAM, compared
                // case-insensitively, are exported (this read PART_POS, a part's position mark, which is never
                // BEAM: nothing was exported). All other selected parts are skipped.
                if (string.Compare(beamMark, "BEAM", true) != 0 && string.Compare(beamMark, "POLYBEAM", true) != 0) continue;

                GetBeamMembers(beam, assemblyId);
            }
        }

        /// <summary>
        /// Flattens all collected beams in ascending assembly ID order, following each assembly's
        /// Beams dictionary order within an assembly.
        /// </summary>
        private ArrayList GetAvailableBeams()
        {
            var beamArrayList = new ArrayList();
            foreach (var d in _assemblies)
            {
                foreach (var albenorBeam in d.Value.Beams.Values)
                {
                    beamArrayList.Add(albenorBeam);
                }
            }
            return beamArrayList;
        }

        /// <summary>
        /// Groups beams by the Tekla profile string of their model beam, with keys sorted. Beams
        /// that share a profile keep their input order inside the group.
        /// </summary>
        private SortedDictionary<string, ArrayList> GetBeamDictionary(ArrayList beams)
        {
            var dictionaryBeams = new SortedDictionary<string, ArrayList>();

            foreach (AlbenorBeam albenor in beams)
            {
                ArrayList arrayBeams = null;

                // The beam is fetched from the model again by ID to read its profile. This assumes
                // the ID still resolves to a Beam.
                var beamTekla = _model.SelectModelObject(new Identifier(albenor.BeamId)) as Beam;

                if (dictionaryBeams.TryGetValue(beamTekla.Profile.ProfileString, out arrayBeams))
                {
                    arrayBeams.Add(albenor);
                }
                else
                {
                    arrayBeams = new ArrayList();
                    arrayBeams.Add(albenor);

                    dictionaryBeams.Add(beamTekla.Profile.ProfileString, arrayBeams);
                }
            }

            return dictionaryBeams;
        }

        /// <summary>
        /// Writes every collected beam either to frames.txt or to numbered chunk files. The Profile
        /// line of these files is left empty. A file that cannot be created is logged as an
        /// open-file error, and the remaining chunks are not written.
        /// </summary>
        private void OutputFramesInOneFile()
        {
            _worker.ReportProgress(1, _localization.GetText("strWritingAlbenorTextFile"));

            var outputFileName = _folderPath + @"\frames.txt";

            try
            {
                var allBeams = GetAvailableBeams();
                if (_splitFiles)
                {
                    var listCount = allBeams.Count;
                    var fileCount = 1;
                    var iterationCount = 0;

                    // For example, 25 beams with a chunk size of 10 give frames_x1.txt,
                    // frames_x2.txt and frames_x3.txt with 10, 10 and 5 beams. StreamWriter
                    // overwrites files that already exist under these names.
                    while (listCount > 0)
                    {
                        outputFileName = _folderPath + @"\frames_x" +
                                         fileCount.ToString(CultureInfo.InvariantCulture) + ".txt";
                        CreateLengthFile(String.Empty, outputFileName, false);

                        var count = _maxSticksPerFile;

                        if (count > listCount) count = listCount;

                        var piece = new ArrayList(allBeams.GetRange(iterationCount, count));

                        AddMachineCommands(piece);

                        CloseOutputFile();

                        listCount -= count;
                        iterationCount += count;
                        fileCount++;
                    }
                }
                else
                {
                    CreateLengthFile(String.Empty, outputFileName, false);

                    AddMachineCommands(allBeams);

                    CloseOutputFile();
                }
            }
            catch (IOException)
            {
                _logFile.WriteError(_localization.GetText("strErrorCreatingFile") + " " + outputFileName + " - " + _localization.GetText("strIsOpen"));
            }
        }
        /// <summary>
        /// Writes one file, or one chunked set of files, per distinct profile string. Each file is
        /// named after the profile with invalid file-name and path characters removed, and the
        /// profile is written in its header. Beams keep the Flipped value they already carry,
        /// because only the per-assembly output sets it here.
        /// </summary>
        private void OutputFilePerProfile()
        {
            _worker.ReportProgress(1, _localization.GetText("strWritingAlbenorTextFile"));

            var beams = GetAvailableBeams();
            var dict = GetBeamDictionary(beams);

            foreach (var profile in dict.Keys)
            {
                var profileBeams = dict[profile];

                var invalidFileNameChars = new string(Path.GetInvalidFileNameChars());
                var regexForFileNameChars = new Regex(string.Format("[{0}]", Regex.Escape(invalidFileNameChars)));
                // For example, the profile "C150/1.5" becomes the file C1501.5.txt, since '/' is
                // not allowed in a Windows file name.
                var cleanProfile = regexForFileNameChars.Replace(profile, String.Empty);
                var invalidPathChars = new string(Path.GetInvalidPathChars());
                var regexForPathChars = new Regex(string.Format("[{0}]", Regex.Escape(invalidPathChars)));
                cleanProfile = regexForPathChars.Replace(cleanProfile, String.Empty);

                var outputFileName = _folderPath + @"\" + cleanProfile + ".txt";

                try
                {
                    if (_splitFiles)
                    {
                        var listCount = profileBeams.Count;
                        var fileCount = 1;
                        var iterationCount = 0;

                        while (listCount > 0)
                        {
                            outputFileName = _folderPath + @"\" + cleanProfile + "_x" + fileCount.ToString(CultureInfo.InvariantCulture) + ".txt";
                            CreateLengthFile(profile, outputFileName, true);

                            var count = _maxSticksPerFile;

                            if (count > listCount) count = listCount;

                            var piece = new ArrayList(profileBeams.GetRange(iterationCount, count));

                            AddMachineCommands(piece);

                            CloseOutputFile();

                            listCount -= count;
                            iterationCount += count;
                            fileCount++;
                        }
                    }
                    else
                    {
                        CreateLengthFile(profile, outputFileName, true);

                        AddMachineCommands(profileBeams);

                        CloseOutputFile();
                    }
                }
                catch (IOException)
                {
                    _logFile.WriteError(_localization.GetText("strErrorCreatingFile") + " " + cleanProfile + " - " +
                                  _localization.GetText("strIsOpen"));
                }
            }
        }
        /// <summary>
        /// For each assembly, decides the orientation of each beam, logs rotation and section-size
        /// warnings, and writes one file or chunked files named after the cleaned assembly mark.
        /// Assemblies without beams produce no file.
        /// </summary>
        private void OutputFilePerAssembly()
        {
            _worker.ReportProgress(1, _localization.GetText("strWritingAlbenorTextFile"));

            foreach (var kvp in _assemblies)
            {
                var tempFileName = string.Empty;
                var beamCount = 0;
                var firstTime = true;

                // The envelope is computed first, because CheckRotation uses it to decide each
                // beam's orientation.
                kvp.Value.CalculateEnvelopeVertecies(_model);

                foreach (var albenorBeamKvp in kvp.Value.Beams)
                {
                    var beamCanBeFlipped = false;
                    var beamWorldXYFlipped = false;

                    if (!kvp.Value.CheckRotation(albenorBeamKvp.Value, ref beamWorldXYFlipped, ref beamCanBeFlipped))
                    {
                        _logFile.WriteWarning(string.Format(_localization.GetText("strLogMachineCmd") + " [{0}] " + _localization.GetText("strBeamVisibleInARotationPerspective"), albenorBeamKvp.Value.BeamId.ToString()));
                    }

                    if (beamWorldXYFlipped)
                    {
                        _logFile.WriteWarning(string.Format(_localization.GetText("strLogMachineCmd") + " [{0}] " + _localization.GetText("strAssemblyWithPartsInDifferentPerspective"), kvp.Value.AssemblyMark));
                        var warnMsg = string.Format(_localization.GetText("strLogMachineCmd") + " [{0}; {1}] " + _localization.GetText("strWillProduceOneLengthFile"), albenorBeamKvp.Value.PartMark, albenorBeamKvp.Value.BeamId.ToString());
                        warnMsg += _localization.GetText("strWarningAddingOneBeam");
                        _logFile.WriteWarning(warnMsg);
                    }

                    // Each beam's Flipped value is set from CheckRotation and decides NoseOut or
                    // FxdNose on its frame line. The beam is also sorted into the flipped or
                    // unflipped set that GetListOfBeamsToProcess reads.
                    albenorBeamKvp.Value.Flipped = beamCanBeFlipped;

                    if (beamCanBeFlipped)
                    {
                        kvp.Value.AddFlippedBeam(albenorBeamKvp.Value);
                    }
                    else
                    {
                        kvp.Value.AddUnFlippedBeam(albenorBeamKvp.Value);
                    }

                    if (firstTime)
                    {
                        // The first beam's section size becomes the profile written in this
                        // assembly's header. Each later beam with a different size, compared
                        // case-insensitively, logs one warning.
                        tempFileName = albenorBeamKvp.Value.AlbenorSectionSize;
                        beamCount++;
                        firstTime = false;
                    }
                    else
                    {
                        if (String.Compare(tempFileName, albenorBeamKvp.Value.AlbenorSectionSize, true) != 0)
                        {
                            _logFile.WriteWarning(string.Format(_localization.GetText("strAssembly") + " [{0}] " + _localization.GetText("strNotAllMembersHaveTheSameSizeMarkWarning"), kvp.Value.AssemblyMark));
                        }

                        beamCount++;
                    }
                }

                if (beamCount <= 0) continue;

                var validName =
                    new string(Path.GetInvalidFileNameChars()) + new string(Path.GetInvalidPathChars());
                var regexForSpecialChars = new Regex(
                    string.Format("[{0}]", Regex.Escape(validName)));
                // Marks that clean to the same text give the same file name. StreamWriter
                // overwrites the file, so only the assembly written last remains in it.
                var cleanAssemblyMark = regexForSpecialChars.Replace(kvp.Value.AssemblyMark, String.Empty);

                var outputFileName = _folderPath + @"\" + cleanAssemblyMark + ".txt";

                try
                {
                    var allBeams = this.GetListOfBeamsToProcess(kvp.Value.FlippedBeams, kvp.Value.UnFlippedBeams);

                    if (_splitFiles)
                    {
                        var listCount = allBeams.Count;
                        var fileCount = 1;
                        var iterationCount = 0;

                        while (listCount > 0)
                        {
                            outputFileName = _folderPath + @"\" + cleanAssemblyMark + "_x" +
                                             fileCount.ToString(CultureInfo.InvariantCulture) + ".txt";
                            CreateLengthFile(kvp, tempFileName, outputFileName);

                            var count = _maxSticksPerFile;

                            if (count > listCount) count = listCount;

                            var piece = new ArrayList(allBeams.GetRange(iterationCount, count));

                            AddMachineCommands(piece);

                            CloseOutputFile();
                            
                            listCount -= count;
                            iterationCount += count;
                            fileCount++;
                        }
                    }
                    else
                    {
                        CreateLengthFile(kvp, tempFileName, outputFileName);
                        AddMachineCommands(allBeams);
                        CloseOutputFile();

                    }
                }
                catch (IOException)
                {
                    _logFile.WriteError(_localization.GetText("strErrorCreatingFile") + " " + outputFileName + " - " +
                                  _localization.GetText("strIsOpen"));
                }
            }
        }

        /// <summary>
        /// Flushes and closes the current output file if one is open. sw is set to null in both
        /// cases, so calling this twice is harmless.
        /// </summary>
        private void CloseOutputFile()
        {
            if (sw != null)
            {
                sw.Flush();
                sw.Close();
            }

            sw = null;
        }

        /// <summary>
        /// Opens fileName, overwriting any existing file, and writes the three header lines: the
        /// format line, the Profile line and Header_Info. With DefaultProfile a fixed profile text
        /// replaces the given one. Header_Info joins the project number and name, where present,
        /// with the assembly mark; for example, with separator ";" this gives
        /// "Header_Info;P12;Hall;A1".
        /// </summary>
        private void CreateLengthFile(KeyValuePair<int, AlbenorAssemblyData> kvp, string profile, string fileName)
        {
            sw = new StreamWriter(fileName);

            sw.WriteLine("BTLx" + _separator + "2");

            var s =
                _profileType == SteelFrameExportForm.ProfileType.DefaultProfile
                    ? "100x100x10L"
                    : profile;

            sw.WriteLine("Profile" + _separator + s + _separator + "0");

            var data = "";

            if (!String.IsNullOrEmpty(_projectNumber))
            {
                data = _projectNumber + _separator;
            }

            if (!String.IsNullOrEmpty(_projectName))
            {
                data = data + _projectName + _separator;
            }

            data = data + kvp.Value.AssemblyMark;

            sw.WriteLine("Header_Info" + _separator + data);
        }

        /// <summary>
        /// Like the per-assembly overload, but Header_Info has no assembly mark and keeps a
        /// trailing separator when the project number or name is set. When exportertAssemblyBeam is
        /// false, the Profile field is empty whatever the profile type.
        /// </summary>
        private void CreateLengthFile(string profile, string fileName, bool exportertAssemblyBeam = true)
        {
            sw = new StreamWriter(fileName);
            
            sw.WriteLine("BTLx" + _separator + "2");

            var s = String.Empty;

            if (exportertAssemblyBeam)
            {
                s = _profileType == SteelFrameExportForm.ProfileType.DefaultProfile ? "100x100x10L" : profile;
            }

            sw.WriteLine("Profile" + _separator + s + _separator + "0");

            var data = "";

            if (!String.IsNullOrEmpty(_projectNumber))
            {
                data = _projectNumber + _separator;
            }

            if (!String.IsNullOrEmpty(_projectName))
            {
                data = data + _projectName + _separator;
            }

            sw.WriteLine("Header_Info" + _separator + data);
        }

        /// <summary>
        /// Sets the progress bar maximum and resets its value to 0. When called from the worker
        /// thread, it re-invokes itself on the bar's UI thread and returns, so the bar is only
        /// changed on that thread.
        /// </summary>
        private void ProgressBarMaxVal(int value)
        {
            ProgressBar pb = _form.GetProgressBar;

            if (pb.InvokeRequired)
            {
                pb.Invoke(new ProgressMaxSetter(ProgressBarMaxVal), value);
                return;
            }

            pb.Value = 0;
            pb.Maximum = value;

            SteelFrameExportForm.ProgressBarMaxVal = value;
        }
        #endregion Public Methods

        /// <summary>
        /// The member order must match the index that the form passes to the constructor: 0 gives
        /// one file, 1 gives one file per assembly and 2 gives one file per profile.
        /// </summary>
        public enum FileContent
        {
            All_IN_ONE_FILE,
            FILE_PER_ASSEMBLY_NUMBER,
            FILE_PER_PROFILE
        }
    }
}
