/*
 * Creates prestressing strands, optional debonding tubes and marker graphics inside a selected
 * beam, using the settings held in a StructuresData object. BuildStrands drives the run: it
 * switches the work plane to the beam, derives the beam's cross-section contour, builds strand
 * specs from either row slots or a group matrix, parses the grid spacings and picks a placement
 * origin. It then registers every spec with a StrandPlacementHelper keyed by row and column.
 * CreateStrands walks the grid, intersects a line along X with the beam solid at each grid point,
 * and inserts a RebarStrand wherever that segment passes the border check, keeping a record of
 * each one. Afterwards tubes are detached from the beam's assembly and reconnected, and
 * ApplyStrandAttributes sorts the records, writes user properties and returns the pull-weighted
 * centre. The steps share fields such as rowSpacing, columnSpacingPerRow, rowYOffsets and
 * placementMode, so they only work in the order BuildStrands calls them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using PelmeRia;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Model.Operations;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Solid;

/// <summary>
/// The strands, strandRecords, strandGroups, groupRowNames, tube spec, per-row spacing and offset
/// lists are only appended to. ClearTubes and AttachTubesToBeam empty only the two tube lists. So
/// data from an earlier BuildStrands call on the same instance stays in these lists.
/// </summary>
internal class PrestressedCableBuilder
{
    /// <summary>
    /// Settings source for every step. ReadPatternFile writes columnLocation and the grid spacing
    /// strings back into it, so later steps see the file's values.
    /// </summary>
    private StructuresData data;
    private Model model;
    private ArrayList createdObjects;
    private Beam beam;
    /// <summary>
    /// Row definitions read from the twenty numbered row slots, slot 30 first. Each one can stand
    /// for several grid rows through its RowNumberList.
    /// </summary>
    private List<StrandConstants.StrandSpec> strandRows;
    /// <summary>
    /// Expanded specs, one per grid row for row input or one per occupied cell for matrix input.
    /// RegisterStrands turns their column lists into placement-helper entries.
    /// </summary>
    private List<StrandConstants.StrandSpec> strands;
    /// <summary>
    /// Read after the work plane is switched to the beam's coordinate system. Its X range is
    /// therefore the beam length, and Y and Z span the cross-section.
    /// </summary>
    private Solid beamSolid;
    private StrandPlacementHelper placementHelper;
    /// <summary>
    /// Outline of the cross-section in the YZ plane with X set to 0. HasBorderClearance measures
    /// inside tests and edge distances against it.
    /// </summary>
    private Polygon sectionContour;
    /// <summary>
    /// 1 steps columns toward −Z from the solid's maximum Z, 2 steps toward +Z from its minimum Z,
    /// and 3 steps both ways from local Z = 0. It stays 0 for any other column location, and
    /// CreateStrands then makes nothing.
    /// </summary>
    private int placementMode;
    /// <summary>
    /// Grid row index of the highest usable row. It is only computed when some strand runs in
    /// reverse direction, and reversed row numbers are counted down from it.
    /// </summary>
    private int topRowIndex;
    /// <summary>
    /// Longest usable strand line found over the grid. CreateStrand takes a start or end X from it
    /// when that end's extension index is 1 or 3.
    /// </summary>
    private LineSegment longestSegment;
    /// <summary>
    /// Sum of all recorded pulls divided by PullFactor, set by ApplyStrandAttributes.
    /// </summary>
    public double TotalPull;
    /// <summary>
    /// Pull-weighted centre of the strands in section coordinates, returned by
    /// ApplyStrandAttributes and drawn in red.
    /// </summary>
    public Point CenterPoint;
    /// <summary>
    /// Holds only the group slots that have a row name. Each carries its slot number 1–10 in
    /// RowNumber.
    /// </summary>
    private List<StrandConstants.StrandSpec> strandGroups;
    private List<StrandConstants.TubeDebondingSpec> tubeDebondingSpecs;
    private List<StrandConstants.TubeComponentSpec> tubeComponentSpecs;
    /// <summary>
    /// One entry per group slot, with an empty string for unnamed slots. So list position + 1
    /// equals the slot number that FindGroupNumber returns and CreateStrand uses for group names.
    /// </summary>
    private List<string> groupRowNames;
    /// <summary>
    /// One record per inserted strand, sorted and renumbered before attributes are written.
    /// </summary>
    private List<StrandConstants.StrandRecord> strandRecords;
    /// <summary>
    /// Tubes created in the current run. CreateStrand compares this count before and after a strand
    /// to find that strand's own tubes.
    /// </summary>
    private List<Part> tubeParts;
    private List<Component> tubeComponents;
    private pelnovel.PrivoRix localization;
    /// <summary>
    /// Default column steps with a leading 0, so entry k is the Z step from column k − 1 to column
    /// k.
    /// </summary>
    private List<double> defaultColumnSpacing = new List<double>();
    /// <summary>
    /// Row steps with a leading 0, so entry k is the Y step to grid row k. The sum of entries 0..k
    /// is that row's height above origin.Y.
    /// </summary>
    private List<double> rowSpacing = new List<double>();
    /// <summary>
    /// For matrix input only, one step list per matrix row, with index 0 for the first pattern row.
    /// It stays empty for row input, which makes GetColumnSpacing return the default.
    /// </summary>
    private ArrayList columnSpacingPerRow = new ArrayList();
    /// <summary>
    /// Snapshot of columnSpacingPerRow taken before ComputeStrandPositions moves entries. Those
    /// moves read their source data from it.
    /// </summary>
    private ArrayList originalColumnSpacing = new ArrayList();
    /// <summary>
    /// X spacing texts per matrix row; coordinate input has already been rewritten here as steps.
    /// Empty text means the row had no spacing of its own.
    /// </summary>
    private List<string> columnSpacingTexts = new List<string>();
    /// <summary>
    /// Explicit Y offsets per row, sorted and distinct. ComputeStrandPositions gives rows without
    /// any a single offset equal to their grid height.
    /// </summary>
    private ArrayList rowYOffsets = new ArrayList();
    private ArrayList originalRowYOffsets = new ArrayList();
    /// <summary>
    /// Raw Y coordinate texts per matrix row. They are only tested for emptiness to decide whether
    /// a row's offsets move.
    /// </summary>
    private List<string> rowYOffsetTexts = new List<string>();
    private List<Point> sectionContourPoints = new List<Point>();
    private Point origin = new Point(0d, 0d, 0d);
    /// <summary>
    /// Group slot number for each matrix cell, or DEF for an empty cell.
    /// </summary>
    private int[,] matrixCells = new int[StrandConstants.MatrixRowCount, StrandConstants.MatrixColumnCount];
    /// <summary>
    /// Per matrix row: 0 counts derived row numbers from the first row, and 1 counts them from the
    /// other end.
    /// </summary>
    private int[] matrixDirections = new int[StrandConstants.MatrixRowCount];
    /// <summary>
    /// Per matrix row: an explicit grid row number, or DEF to derive it from the row's position.
    /// </summary>
    private int[] matrixNumbers = new int[StrandConstants.MatrixRowCount];
    /// <summary>
    /// Cell separator in pattern strings. ReadStrandMatrix splits each pattern on it and builds its
    /// empty-row text from it.
    /// </summary>
    private char matrixSeparator = ' ';

    /// <summary>
    /// Leaves model and every list null. Only the other constructor yields an instance BuildStrands
    /// can run on.
    /// </summary>
    public PrestressedCableBuilder()
    {
    }

    /// <summary>
    /// Creates every list the build steps append to, and keeps the given settings and model for the
    /// whole run.
    /// </summary>
    public PrestressedCableBuilder(ref StructuresData structuresData, ref Model currentModel)
    {
        data = structuresData;
        model = currentModel;
        createdObjects = new ArrayList();
        strandRows = new List<StrandConstants.StrandSpec>();
        strands = new List<StrandConstants.StrandSpec>();
        placementHelper = new StrandPlacementHelper();
        strandGroups = new List<StrandConstants.StrandSpec>();
        tubeDebondingSpecs = new List<StrandConstants.TubeDebondingSpec>();
        tubeComponentSpecs = new List<StrandConstants.TubeComponentSpec>();
        tubeParts = new List<Part>();
        tubeComponents = new List<Component>();
        groupRowNames = new List<string>();
        strandRecords = new List<StrandConstants.StrandRecord>();
        // This object only supplies the prompt text shown when a control point cannot be inserted.
        localization = new pelnovel.PrivoRix(StringLookup.LookupString(35982));
    }

    /// <summary>
    /// Runs the full build for one beam; a null beam skips every step and returns the list at once.
    /// </summary>
    public ArrayList BuildStrands(Beam selectedBeam)
    {
        if (selectedBeam == null)
            return createdObjects;

        beam = selectedBeam;
        // The beam's coordinate system becomes the current plane before the solid and contour are
        // read. Every later step treats X as the beam axis and Y/Z as the section, which only
        // holds in this plane.
        WorkPlaneHandler workPlaneHandler = model.GetWorkPlaneHandler();
        CoordinateSystem coordinateSystem = selectedBeam.GetCoordinateSystem();
        workPlaneHandler.SetCurrentTransformationPlane(new TransformationPlane(coordinateSystem));
        beamSolid = selectedBeam.GetSolid();
        sectionContour = GetSectionContour(selectedBeam);
        sectionContourPoints = pelnovel.Geo.ConvertListPointsFromPolygon(sectionContour);
        // Validation runs before any value is read. The pattern file is read only for column
        // location 6 with a file name. It can overwrite columnLocation and the grid spacing
        // strings, so it must come before spec building and ParseGridSpacing.
        ValidateData();
        if (data.columnLocation == 6 && data.fileName.Length > 0)
            ReadPatternFile();
        ReadTubeDebondingSpecs();
        ReadTubeComponentSpecs();
        // Row input and matrix input are alternatives. ParseGridSpacing reads matrixNumbers, which
        // only the matrix path fills.
        if (data.rebarDataSource == 0)
            CreateStrandsFromRows();
        else
            CreateStrandsFromMatrix();
        // Order matters here. Spacings and origin feed ComputeStrandPositions, which renumbers
        // reversed rows before RegisterStrands reads them. The tube lists are emptied before
        // CreateStrands so its count comparisons start clean. Tubes are detached and connected
        // only once every strand exists.
        ParseGridSpacing();
        SetPlacementOrigin();
        ComputeStrandPositions();
        RegisterStrands();
        ClearTubes();
        CreateStrands();
        AttachTubesToBeam();
        DrawStrandLocations();
        // Attributes and the centre come last because they need every strand record; the centre is
        // then marked in red.
        CenterPoint = ApplyStrandAttributes();
        DrawCenterMark(CenterPoint, new Color(1d, 0d, 0d));
        return createdObjects;
    }

    /// <summary>
    /// Reads row slots 30 down to 11, so strandRows[0] is slot 30. Pull is multiplied by PullFactor
    /// here, and ApplyStrandAttributes divides the total pull by the same factor.
    /// </summary>
    private void ReadStrandRows()
    {
        strandRows.Add(new StrandConstants.StrandSpec { RowDirection = data.rowDirrection_30, RowNumberList = data.rowNumberList_30, ColumnList = data.column_30, Size = data.size_30, Grade = data.grade_30, PullPerStrand = data.pull_30 * StrandConstants.PullFactor, DebondStart = data.start_30, DebondedColumnList = data.columnD_30, DebondEnd = data.end_30, TubeGroupStart = data.deb_group_nr_30, TubeGroupEnd = data.deb_group_nr_30E, Comment = data.comment_30 });
        strandRows.Add(new StrandConstants.StrandSpec { RowDirection = data.rowDirrection_29, RowNumberList = data.rowNumberList_29, ColumnList = data.column_29, Size = data.size_29, Grade = data.grade_29, PullPerStrand = data.pull_29 * StrandConstants.PullFactor, DebondStart = data.start_29, DebondedColumnList = data.columnD_29, DebondEnd = data.end_29, TubeGroupStart = data.deb_group_nr_29, TubeGroupEnd = data.deb_group_nr_29E, Comment = data.comment_29 });
        strandRows.Add(new StrandConstants.StrandSpec { RowDirection = data.rowDirrection_28, RowNumberList = data.rowNumberList_28, ColumnList = data.column_28, Size = data.size_28, Grade = data.grade_28, PullPerStrand = data.pull_28 * StrandConstants.PullFactor, DebondStart = data.start_28, DebondedColumnList = data.columnD_28, DebondEnd = data.end_28, TubeGroupStart = data.deb_group_nr_28, TubeGroupEnd = data.deb_group_nr_28E, Comment = data.comment_28 });
        strandRows.Add(new StrandConstants.StrandSpec { RowDirection = data.rowDirrection_27, RowNumberList = data.rowNumberList_27, ColumnList = data.column_27, Size = data.size_27, Grade = data.grade_27, PullPerStrand = data.pull_27 * StrandConstants.PullFactor, DebondStart = data.start_27, DebondedColumnList = data.columnD_27, DebondEnd = data.end_27, TubeGroupStart = data.deb_group_nr_27, TubeGroupEnd = data.deb_group_nr_27E, Comment = data.comment_27 });
        strandRows.Add(new StrandConstants.StrandSpec { RowDirection = data.rowDirrection_26, RowNumberList = data.rowNumberList_26, ColumnList = data.column_26, Size = data.size_26, Grade = data.grade_26, PullPerStrand = data.pull_26 * StrandConstants.PullFactor, DebondStart = data.start_26, DebondedColumnList = data.columnD_26, DebondEnd = data.end_26, TubeGroupStart = data.deb_group_nr_26, TubeGroupEnd = data.deb_group_nr_26E, Comment = data.comment_26 });
        strandRows.Add(new StrandConstants.StrandSpec { RowDirection = data.rowDirrection_25, RowNumberList = data.rowNumberList_25, ColumnList = data.column_25, Size = data.size_25, Grade = data.grade_25, PullPerStrand = data.pull_25 * StrandConstants.PullFactor, DebondStart = data.start_25, DebondedColumnList = data.columnD_25, DebondEnd = data.end_25, TubeGroupStart = data.deb_group_nr_25, TubeGroupEnd = data.deb_group_nr_25E, Comment = data.comment_25 });
        strandRows.Add(new StrandConstants.StrandSpec { RowDirection = data.rowDirrection_24, RowNumberList = data.rowNumberList_24, ColumnList = data.column_24, Size = data.size_24, Grade = data.grade_24, PullPerStrand = data.pull_24 * StrandConstants.PullFactor, DebondStart = data.start_24, DebondedColumnList = data.columnD_24, DebondEnd = data.end_24, TubeGroupStart = data.deb_group_nr_24, TubeGroupEnd = data.deb_group_nr_24E, Comment = data.comment_24 });
        strandRows.Add(new StrandConstants.StrandSpec { RowDirection = data.rowDirrection_23, RowNumberList = data.rowNumberList_23, ColumnList = data.column_23, Size = data.size_23, Grade = data.grade_23, PullPerStrand = data.pull_23 * StrandConstants.PullFactor, DebondStart = data.start_23, DebondedColumnList = data.columnD_23, DebondEnd = data.end_23, TubeGroupStart = data.deb_group_nr_23, TubeGroupEnd = data.deb_group_nr_23E, Comment = data.comment_23 });
        strandRows.Add(new StrandConstants.StrandSpec { RowDirection = data.rowDirrection_22, RowNumberList = data.rowNumberList_22, ColumnList = data.column_22, Size = data.size_22, Grade = data.grade_22, PullPerStrand = data.pull_22 * StrandConstants.PullFactor, DebondStart = data.start_22, DebondedColumnList = data.columnD_22, DebondEnd = data.end_22, TubeGroupStart = data.deb_group_nr_22, TubeGroupEnd = data.deb_group_nr_22E, Comment = data.comment_22 });
        strandRows.Add(new StrandConstants.StrandSpec { RowDirection = data.rowDirrection_21, RowNumberList = data.rowNumberList_21, ColumnList = data.column_21, Size = data.size_21, Grade = data.grade_21, PullPerStrand = data.pull_21 * StrandConstants.PullFactor, DebondStart = data.start_21, DebondedColumnList = data.columnD_21, DebondEnd = data.end_21, TubeGroupStart = data.deb_group_nr_21, TubeGroupEnd = data.deb_group_nr_21E, Comment = data.comment_21 });
        strandRows.Add(new StrandConstants.StrandSpec { RowDirection = data.rowDirrection_20, RowNumberList = data.rowNumberList_20, ColumnList = data.column_20, Size = data.size_20, Grade = data.grade_20, PullPerStrand = data.pull_20 * StrandConstants.PullFactor, DebondStart = data.start_20, DebondedColumnList = data.columnD_20, DebondEnd = data.end_20, TubeGroupStart = data.deb_group_nr_20, TubeGroupEnd = data.deb_group_nr_20E, Comment = data.comment_20 });
        strandRows.Add(new StrandConstants.StrandSpec { RowDirection = data.rowDirrection_19, RowNumberList = data.rowNumberList_19, ColumnList = data.column_19, Size = data.size_19, Grade = data.grade_19, PullPerStrand = data.pull_19 * StrandConstants.PullFactor, DebondStart = data.start_19, DebondedColumnList = data.columnD_19, DebondEnd = data.end_19, TubeGroupStart = data.deb_group_nr_19, TubeGroupEnd = data.deb_group_nr_19E, Comment = data.comment_19 });
        strandRows.Add(new StrandConstants.StrandSpec { RowDirection = data.rowDirrection_18, RowNumberList = data.rowNumberList_18, ColumnList = data.column_18, Size = data.size_18, Grade = data.grade_18, PullPerStrand = data.pull_18 * StrandConstants.PullFactor, DebondStart = data.start_18, DebondedColumnList = data.columnD_18, DebondEnd = data.end_18, TubeGroupStart = data.deb_group_nr_18, TubeGroupEnd = data.deb_group_nr_18E, Comment = data.comment_18 });
        strandRows.Add(new StrandConstants.StrandSpec { RowDirection = data.rowDirrection_17, RowNumberList = data.rowNumberList_17, ColumnList = data.column_17, Size = data.size_17, Grade = data.grade_17, PullPerStrand = data.pull_17 * StrandConstants.PullFactor, DebondStart = data.start_17, DebondedColumnList = data.columnD_17, DebondEnd = data.end_17, TubeGroupStart = data.deb_group_nr_17, TubeGroupEnd = data.deb_group_nr_17E, Comment = data.comment_17 });
        strandRows.Add(new StrandConstants.StrandSpec { RowDirection = data.rowDirrection_16, RowNumberList = data.rowNumberList_16, ColumnList = data.column_16, Size = data.size_16, Grade = data.grade_16, PullPerStrand = data.pull_16 * StrandConstants.PullFactor, DebondStart = data.start_16, DebondedColumnList = data.columnD_16, DebondEnd = data.end_16, TubeGroupStart = data.deb_group_nr_16, TubeGroupEnd = data.deb_group_nr_16E, Comment = data.comment_16 });
        strandRows.Add(new StrandConstants.StrandSpec { RowDirection = data.rowDirrection_15, RowNumberList = data.rowNumberList_15, ColumnList = data.column_15, Size = data.size_15, Grade = data.grade_15, PullPerStrand = data.pull_15 * StrandConstants.PullFactor, DebondStart = data.start_15, DebondedColumnList = data.columnD_15, DebondEnd = data.end_15, TubeGroupStart = data.deb_group_nr_15, TubeGroupEnd = data.deb_group_nr_15E, Comment = data.comment_15 });
        strandRows.Add(new StrandConstants.StrandSpec { RowDirection = data.rowDirrection_14, RowNumberList = data.rowNumberList_14, ColumnList = data.column_14, Size = data.size_14, Grade = data.grade_14, PullPerStrand = data.pull_14 * StrandConstants.PullFactor, DebondStart = data.start_14, DebondedColumnList = data.columnD_14, DebondEnd = data.end_14, TubeGroupStart = data.deb_group_nr_14, TubeGroupEnd = data.deb_group_nr_14E, Comment = data.comment_14 });
        strandRows.Add(new StrandConstants.StrandSpec { RowDirection = data.rowDirrection_13, RowNumberList = data.rowNumberList_13, ColumnList = data.column_13, Size = data.size_13, Grade = data.grade_13, PullPerStrand = data.pull_13 * StrandConstants.PullFactor, DebondStart = data.start_13, DebondedColumnList = data.columnD_13, DebondEnd = data.end_13, TubeGroupStart = data.deb_group_nr_13, TubeGroupEnd = data.deb_group_nr_13E, Comment = data.comment_13 });
        strandRows.Add(new StrandConstants.StrandSpec { RowDirection = data.rowDirrection_12, RowNumberList = data.rowNumberList_12, ColumnList = data.column_12, Size = data.size_12, Grade = data.grade_12, PullPerStrand = data.pull_12 * StrandConstants.PullFactor, DebondStart = data.start_12, DebondedColumnList = data.columnD_12, DebondEnd = data.end_12, TubeGroupStart = data.deb_group_nr_12, TubeGroupEnd = data.deb_group_nr_12E, Comment = data.comment_12 });
        strandRows.Add(new StrandConstants.StrandSpec { RowDirection = data.rowDirrection_11, RowNumberList = data.rowNumberList_11, ColumnList = data.column_11, Size = data.size_11, Grade = data.grade_11, PullPerStrand = data.pull_11 * StrandConstants.PullFactor, DebondStart = data.start_11, DebondedColumnList = data.columnD_11, DebondEnd = data.end_11, TubeGroupStart = data.deb_group_nr_11, TubeGroupEnd = data.deb_group_nr_11E, Comment = data.comment_11 });
    }

    /// <summary>
    /// Chooses the grid origin and step direction from columnLocation. Locations 0 and 6 start at
    /// the solid's minimum corner and step toward +Z (mode 2). Locations 1–4 start at Z = 0 and
    /// step both ways (mode 3). Location 5 starts at maximum Z and steps toward −Z (mode 1). Any
    /// other value leaves origin and placementMode unchanged.
    /// </summary>
    private void SetPlacementOrigin()
    {
        int location = data.columnLocation;
        if (location == 0 || location == 6)
        {
            placementMode = 2;
            origin.X = beamSolid.MinimumPoint.X;
            origin.Y = beamSolid.MinimumPoint.Y;
            origin.Z = beamSolid.MinimumPoint.Z;
        }
        else if (location == 1 || location == 2 || location == 3 || location == 4)
        {
            placementMode = 3;
            origin.X = beamSolid.MinimumPoint.X;
            origin.Y = beamSolid.MinimumPoint.Y;
            origin.Z = 0d;
        }
        else if (location == 5)
        {
            placementMode = 1;
            origin.X = beamSolid.MinimumPoint.X;
            origin.Y = beamSolid.MinimumPoint.Y;
            origin.Z = beamSolid.MaximumPoint.Z;
        }
    }

    /// <summary>
    /// Expands each row slot into one spec per row number it names. A slot is skipped when it has
    /// no row numbers, or has neither plain nor debonded columns. Column lists stay as text until
    /// RegisterStrands parses them.
    /// </summary>
    private void CreateStrandsFromRows()
    {
        ReadStrandRows();
        for (int i = 0; i < strandRows.Count; i++)
        {
            StrandConstants.StrandSpec row = strandRows[i];
            if (row.RowNumberList.Length <= 0)
                continue;
            if (row.ColumnList.Length <= 0 && row.DebondedColumnList.Length <= 0)
                continue;

            // Zero is dropped only inside ranges, and the check below also drops a plain 0 or a
            // negative number. For example, "2-4" gives rows 2, 3 and 4, each with a copy of this
            // slot's settings.
            List<int> rowNumbers = ParseNumberList(row.RowNumberList, false);
            foreach (int rowNumber in rowNumbers)
            {
                if (rowNumber <= 0)
                    continue;

                StrandConstants.StrandSpec strand = default(StrandConstants.StrandSpec);
                strand.RowNumber = rowNumber;
                strand.RowDirection = row.RowDirection;
                strand.Size = row.Size;
                strand.Grade = row.Grade;
                strand.PullPerStrand = row.PullPerStrand;
                strand.DebondStart = row.DebondStart;
                strand.DebondEnd = row.DebondEnd;
                strand.ColumnList = row.ColumnList;
                strand.DebondedColumnList = row.DebondedColumnList;
                // With sameAsFrontStart 0, the end debond length copies the start length.
                if (data.sameAsFrontStart == 0)
                    strand.DebondEnd = strand.DebondStart;
                strand.TubeGroupStart = row.TubeGroupStart;
                strand.TubeGroupEnd = row.TubeGroupEnd;
                strand.Comment = row.Comment;
                // Group index 0 means no group, so CreateStrand leaves the record's group name
                // empty.
                strand.GroupIndex = 0;
                // Extension lengths are kept only for indices 2 and 3, the two modes in which
                // CreateStrand adds a length. Index 1 only aligns the end to the longest segment.
                strand.ExtensionStart = data.strandExtIndex1 > 1 ? data.strandExt1 : 0d;
                strand.ExtensionEnd = data.strandExtIndex2 > 1 ? data.strandExt2 : 0d;
                strands.Add(strand);
            }
        }
    }

    /// <summary>
    /// Keeps groupRowNames aligned with the ten slots by adding an empty name for unnamed slots;
    /// only named slots enter strandGroups. Example: names "A", "", "B" give groupRowNames A,
    /// empty, B, and strandGroups with RowNumber 1 and 3. FindGroupNumber("B") then returns 3.
    /// </summary>
    private void AddStrandGroup(string rowName, StrandConstants.StrandSpec group)
    {
        if (rowName != "")
        {
            strandGroups.Add(group);
            groupRowNames.Add(rowName);
        }
        else
        {
            groupRowNames.Add("");
        }
    }

    /// <summary>
    /// Here RowNumber holds the slot number 1–10 that AddMatrixStrand searches for; the grid row
    /// replaces it later. TubeGroupEnd is not set, so it stays 0, which CreateDebondingTubes maps
    /// to the first tube spec.
    /// </summary>
    private void ReadStrandGroups()
    {
        AddStrandGroup(data.rowNr_G01, new StrandConstants.StrandSpec { RowNumber = 1, Size = data.size_G01, Grade = data.grade_G01, PullPerStrand = data.pull_G01 * StrandConstants.PullFactor, DebondStart = data.start_G01, DebondEnd = data.end_G01, Debonded = data.deb_G01, TubeGroupStart = data.debProfile_G01, GroupIndex = 1, ExtensionStart = data.start_ext_G01, ExtensionEnd = data.end_ext_G01 });
        AddStrandGroup(data.rowNr_G02, new StrandConstants.StrandSpec { RowNumber = 2, Size = data.size_G02, Grade = data.grade_G02, PullPerStrand = data.pull_G02 * StrandConstants.PullFactor, DebondStart = data.start_G02, DebondEnd = data.end_G02, Debonded = data.deb_G02, TubeGroupStart = data.debProfile_G02, GroupIndex = 2, ExtensionStart = data.start_ext_G02, ExtensionEnd = data.end_ext_G02 });
        AddStrandGroup(data.rowNr_G03, new StrandConstants.StrandSpec { RowNumber = 3, Size = data.size_G03, Grade = data.grade_G03, PullPerStrand = data.pull_G03 * StrandConstants.PullFactor, DebondStart = data.start_G03, DebondEnd = data.end_G03, Debonded = data.deb_G03, TubeGroupStart = data.debProfile_G03, GroupIndex = 3, ExtensionStart = data.start_ext_G03, ExtensionEnd = data.end_ext_G03 });
        AddStrandGroup(data.rowNr_G04, new StrandConstants.StrandSpec { RowNumber = 4, Size = data.size_G04, Grade = data.grade_G04, PullPerStrand = data.pull_G04 * StrandConstants.PullFactor, DebondStart = data.start_G04, DebondEnd = data.end_G04, Debonded = data.deb_G04, TubeGroupStart = data.debProfile_G04, GroupIndex = 4, ExtensionStart = data.start_ext_G04, ExtensionEnd = data.end_ext_G04 });
        AddStrandGroup(data.rowNr_G05, new StrandConstants.StrandSpec { RowNumber = 5, Size = data.size_G05, Grade = data.grade_G05, PullPerStrand = data.pull_G05 * StrandConstants.PullFactor, DebondStart = data.start_G05, DebondEnd = data.end_G05, Debonded = data.deb_G05, TubeGroupStart = data.debProfile_G05, GroupIndex = 5, ExtensionStart = data.start_ext_G05, ExtensionEnd = data.end_ext_G05 });
        AddStrandGroup(data.rowNr_G06, new StrandConstants.StrandSpec { RowNumber = 6, Size = data.size_G06, Grade = data.grade_G06, PullPerStrand = data.pull_G06 * StrandConstants.PullFactor, DebondStart = data.start_G06, DebondEnd = data.end_G06, Debonded = data.deb_G06, TubeGroupStart = data.debProfile_G06, GroupIndex = 6, ExtensionStart = data.start_ext_G06, ExtensionEnd = data.end_ext_G06 });
        AddStrandGroup(data.rowNr_G07, new StrandConstants.StrandSpec { RowNumber = 7, Size = data.size_G07, Grade = data.grade_G07, PullPerStrand = data.pull_G07 * StrandConstants.PullFactor, DebondStart = data.start_G07, DebondEnd = data.end_G07, Debonded = data.deb_G07, TubeGroupStart = data.debProfile_G07, GroupIndex = 7, ExtensionStart = data.start_ext_G07, ExtensionEnd = data.end_ext_G07 });
        AddStrandGroup(data.rowNr_G08, new StrandConstants.StrandSpec { RowNumber = 8, Size = data.size_G08, Grade = data.grade_G08, PullPerStrand = data.pull_G08 * StrandConstants.PullFactor, DebondStart = data.start_G08, DebondEnd = data.end_G08, Debonded = data.deb_G08, TubeGroupStart = data.debProfile_G08, GroupIndex = 8, ExtensionStart = data.start_ext_G08, ExtensionEnd = data.end_ext_G08 });
        AddStrandGroup(data.rowNr_G09, new StrandConstants.StrandSpec { RowNumber = 9, Size = data.size_G09, Grade = data.grade_G09, PullPerStrand = data.pull_G09 * StrandConstants.PullFactor, DebondStart = data.start_G09, DebondEnd = data.end_G09, Debonded = data.deb_G09, TubeGroupStart = data.debProfile_G09, GroupIndex = 9, ExtensionStart = data.start_ext_G09, ExtensionEnd = data.end_ext_G09 });
        AddStrandGroup(data.rowNr_G10, new StrandConstants.StrandSpec { RowNumber = 10, Size = data.size_G10, Grade = data.grade_G10, PullPerStrand = data.pull_G10 * StrandConstants.PullFactor, DebondStart = data.start_G10, DebondEnd = data.end_G10, Debonded = data.deb_G10, TubeGroupStart = data.debProfile_G10, GroupIndex = 10, ExtensionStart = data.start_ext_G10, ExtensionEnd = data.end_ext_G10 });
    }

    /// <summary>
    /// Turns each occupied matrix cell into a strand spec whose column number depends on
    /// columnLocation. Groups must be read first, because ReadStrandMatrix resolves cell texts
    /// through groupRowNames and AddMatrixStrand looks groups up in strandGroups.
    /// </summary>
    private void CreateStrandsFromMatrix()
    {
        ReadStrandGroups();
        ReadStrandMatrix();

        // Locations 0 and 6 number the cells left to right starting from 1.
        if (data.columnLocation == 0 || data.columnLocation == 6)
        {
            for (int row = 0; row < StrandConstants.MatrixRowCount; row++)
            {
                for (int column = 0; column < StrandConstants.MatrixColumnCount; column++)
                {
                    int group = matrixCells[row, column];
                    if (group != pelnovel.Constants.DEF)
                        AddMatrixStrand(group, row + 1, column + 1, matrixDirections[row], matrixNumbers[row]);
                }
            }
        }
        else if (data.columnLocation == 5)
        {
            // Location 5 numbers from the right: the last cell becomes column 1 and the first
            // becomes column MatrixColumnCount.
            for (int row = 0; row < StrandConstants.MatrixRowCount; row++)
            {
                for (int column = StrandConstants.MatrixColumnCount - 1; column >= 0; column--)
                {
                    int group = matrixCells[row, column];
                    if (group != pelnovel.Constants.DEF)
                        AddMatrixStrand(group, row + 1, StrandConstants.MatrixColumnCount - column, matrixDirections[row], matrixNumbers[row]);
                }
            }
        }
        else if (data.columnLocation == 3 || data.columnLocation == 1)
        {
            // Locations 1 and 3 read only the middle cell and those to its right; cell middle + k
            // becomes column k. Location 3 drops the middle cell. CreateStrands only looks up a
            // column-0 strand for locations 1 and 2.
            for (int row = 0; row < StrandConstants.MatrixRowCount; row++)
            {
                // Integer division makes this the exact centre index for an odd MatrixColumnCount,
                // and the first cell of the right half for an even one.
                int middle = StrandConstants.MatrixColumnCount / 2;
                for (int column = middle; column < StrandConstants.MatrixColumnCount; column++)
                {
                    int group = matrixCells[row, column];
                    if (group != pelnovel.Constants.DEF && (column != middle || data.columnLocation != 3))
                        AddMatrixStrand(group, row + 1, column - middle, matrixDirections[row], matrixNumbers[row]);
                }
            }
        }
        else if (data.columnLocation == 4 || data.columnLocation == 2)
        {
            // Locations 2 and 4 use signed columns: cell middle − k becomes −k and cell middle + k
            // becomes +k. The −column lookups in CreateStrands find the left-half cells.
            for (int row = 0; row < StrandConstants.MatrixRowCount; row++)
            {
                for (int column = 0; column < StrandConstants.MatrixColumnCount; column++)
                {
                    int group = matrixCells[row, column];
                    if (group == pelnovel.Constants.DEF)
                        continue;
                    int position;
                    if (column < StrandConstants.MatrixColumnCount / 2)
                        position = -1 * (StrandConstants.MatrixColumnCount / 2 - column);
                    else
                        position = column - StrandConstants.MatrixColumnCount / 2;
                    AddMatrixStrand(group, row + 1, position, matrixDirections[row], matrixNumbers[row]);
                }
                if (data.columnLocation == 2)
                {
                    int centerGroup = matrixCells[row, 10];
                    if (centerGroup != pelnovel.Constants.DEF)
                        AddMatrixStrand(centerGroup, row + 1, 0, matrixDirections[row], matrixNumbers[row]);
                }
            }
        }
    }

    /// <summary>
    /// Ten specs stored at index 0–9 for groups 1–10. CreateDebondingTubes turns a group number in
    /// 1–10 into its index and sends any other number to index 0.
    /// </summary>
    private void ReadTubeDebondingSpecs()
    {
        tubeDebondingSpecs.Add(new StrandConstants.TubeDebondingSpec { GroupNumber = 1, Profile = data.tubeProfileDeb_01, Class = data.tubeClassDeb_01, Comment = data.tubeCommentDeb_01, Material = data.tubeMaterialDeb_01, Name = data.tubeNameDeb_01, PartPrefix = data.tubePartPrefixDeb_01, PartStartNumber = data.tubePartStartNoDeb_01, AssemblyPrefix = data.tubeAssemblyPrefixDeb_01, AssemblyStartNumber = data.tubeAssemblyStartNoDeb_01 });
        tubeDebondingSpecs.Add(new StrandConstants.TubeDebondingSpec { GroupNumber = 2, Profile = data.tubeProfileDeb_02, Class = data.tubeClassDeb_02, Comment = data.tubeCommentDeb_02, Material = data.tubeMaterialDeb_02, Name = data.tubeNameDeb_02, PartPrefix = data.tubePartPrefixDeb_02, PartStartNumber = data.tubePartStartNoDeb_02, AssemblyPrefix = data.tubeAssemblyPrefixDeb_02, AssemblyStartNumber = data.tubeAssemblyStartNoDeb_02 });
        tubeDebondingSpecs.Add(new StrandConstants.TubeDebondingSpec { GroupNumber = 3, Profile = data.tubeProfileDeb_03, Class = data.tubeClassDeb_03, Comment = data.tubeCommentDeb_03, Material = data.tubeMaterialDeb_03, Name = data.tubeNameDeb_03, PartPrefix = data.tubePartPrefixDeb_03, PartStartNumber = data.tubePartStartNoDeb_03, AssemblyPrefix = data.tubeAssemblyPrefixDeb_03, AssemblyStartNumber = data.tubeAssemblyStartNoDeb_03 });
        tubeDebondingSpecs.Add(new StrandConstants.TubeDebondingSpec { GroupNumber = 4, Profile = data.tubeProfileDeb_04, Class = data.tubeClassDeb_04, Comment = data.tubeCommentDeb_04, Material = data.tubeMaterialDeb_04, Name = data.tubeNameDeb_04, PartPrefix = data.tubePartPrefixDeb_04, PartStartNumber = data.tubePartStartNoDeb_04, AssemblyPrefix = data.tubeAssemblyPrefixDeb_04, AssemblyStartNumber = data.tubeAssemblyStartNoDeb_04 });
        tubeDebondingSpecs.Add(new StrandConstants.TubeDebondingSpec { GroupNumber = 5, Profile = data.tubeProfileDeb_05, Class = data.tubeClassDeb_05, Comment = data.tubeCommentDeb_05, Material = data.tubeMaterialDeb_05, Name = data.tubeNameDeb_05, PartPrefix = data.tubePartPrefixDeb_05, PartStartNumber = data.tubePartStartNoDeb_05, AssemblyPrefix = data.tubeAssemblyPrefixDeb_05, AssemblyStartNumber = data.tubeAssemblyStartNoDeb_05 });
        tubeDebondingSpecs.Add(new StrandConstants.TubeDebondingSpec { GroupNumber = 6, Profile = data.tubeProfileDeb_06, Class = data.tubeClassDeb_06, Comment = data.tubeCommentDeb_06, Material = data.tubeMaterialDeb_06, Name = data.tubeNameDeb_06, PartPrefix = data.tubePartPrefixDeb_06, PartStartNumber = data.tubePartStartNoDeb_06, AssemblyPrefix = data.tubeAssemblyPrefixDeb_06, AssemblyStartNumber = data.tubeAssemblyStartNoDeb_06 });
        tubeDebondingSpecs.Add(new StrandConstants.TubeDebondingSpec { GroupNumber = 7, Profile = data.tubeProfileDeb_07, Class = data.tubeClassDeb_07, Comment = data.tubeCommentDeb_07, Material = data.tubeMaterialDeb_07, Name = data.tubeNameDeb_07, PartPrefix = data.tubePartPrefixDeb_07, PartStartNumber = data.tubePartStartNoDeb_07, AssemblyPrefix = data.tubeAssemblyPrefixDeb_07, AssemblyStartNumber = data.tubeAssemblyStartNoDeb_07 });
        tubeDebondingSpecs.Add(new StrandConstants.TubeDebondingSpec { GroupNumber = 8, Profile = data.tubeProfileDeb_08, Class = data.tubeClassDeb_08, Comment = data.tubeCommentDeb_08, Material = data.tubeMaterialDeb_08, Name = data.tubeNameDeb_08, PartPrefix = data.tubePartPrefixDeb_08, PartStartNumber = data.tubePartStartNoDeb_08, AssemblyPrefix = data.tubeAssemblyPrefixDeb_08, AssemblyStartNumber = data.tubeAssemblyStartNoDeb_08 });
        tubeDebondingSpecs.Add(new StrandConstants.TubeDebondingSpec { GroupNumber = 9, Profile = data.tubeProfileDeb_09, Class = data.tubeClassDeb_09, Comment = data.tubeCommentDeb_09, Material = data.tubeMaterialDeb_09, Name = data.tubeNameDeb_09, PartPrefix = data.tubePartPrefixDeb_09, PartStartNumber = data.tubePartStartNoDeb_09, AssemblyPrefix = data.tubeAssemblyPrefixDeb_09, AssemblyStartNumber = data.tubeAssemblyStartNoDeb_09 });
        tubeDebondingSpecs.Add(new StrandConstants.TubeDebondingSpec { GroupNumber = 10, Profile = data.tubeProfileDeb_10, Class = data.tubeClassDeb_10, Comment = data.tubeCommentDeb_10, Material = data.tubeMaterialDeb_10, Name = data.tubeNameDeb_10, PartPrefix = data.tubePartPrefixDeb_10, PartStartNumber = data.tubePartStartNoDeb_10, AssemblyPrefix = data.tubeAssemblyPrefixDeb_10, AssemblyStartNumber = data.tubeAssemblyStartNoDeb_10 });
    }

    /// <summary>
    /// This list shares its indexing with tubeDebondingSpecs. A nonzero AsComponent in an entry makes
    /// that group use a component instead of a beam part.
    /// </summary>
    private void ReadTubeComponentSpecs()
    {
        tubeComponentSpecs.Add(new StrandConstants.TubeComponentSpec { ComponentName = data.tubeCompName_01, AttributeFile = data.tubeConfigFile_01, AsComponent = data.tubeProfileComp_01 });
        tubeComponentSpecs.Add(new StrandConstants.TubeComponentSpec { ComponentName = data.tubeCompName_02, AttributeFile = data.tubeConfigFile_02, AsComponent = data.tubeProfileComp_02 });
        tubeComponentSpecs.Add(new StrandConstants.TubeComponentSpec { ComponentName = data.tubeCompName_03, AttributeFile = data.tubeConfigFile_03, AsComponent = data.tubeProfileComp_03 });
        tubeComponentSpecs.Add(new StrandConstants.TubeComponentSpec { ComponentName = data.tubeCompName_04, AttributeFile = data.tubeConfigFile_04, AsComponent = data.tubeProfileComp_04 });
        tubeComponentSpecs.Add(new StrandConstants.TubeComponentSpec { ComponentName = data.tubeCompName_05, AttributeFile = data.tubeConfigFile_05, AsComponent = data.tubeProfileComp_05 });
        tubeComponentSpecs.Add(new StrandConstants.TubeComponentSpec { ComponentName = data.tubeCompName_06, AttributeFile = data.tubeConfigFile_06, AsComponent = data.tubeProfileComp_06 });
        tubeComponentSpecs.Add(new StrandConstants.TubeComponentSpec { ComponentName = data.tubeCompName_07, AttributeFile = data.tubeConfigFile_07, AsComponent = data.tubeProfileComp_07 });
        tubeComponentSpecs.Add(new StrandConstants.TubeComponentSpec { ComponentName = data.tubeCompName_08, AttributeFile = data.tubeConfigFile_08, AsComponent = data.tubeProfileComp_08 });
        tubeComponentSpecs.Add(new StrandConstants.TubeComponentSpec { ComponentName = data.tubeCompName_09, AttributeFile = data.tubeConfigFile_09, AsComponent = data.tubeProfileComp_09 });
        tubeComponentSpecs.Add(new StrandConstants.TubeComponentSpec { ComponentName = data.tubeCompName_10, AttributeFile = data.tubeConfigFile_10, AsComponent = data.tubeProfileComp_10 });
    }

    /// <summary>
    /// Finds the first group whose slot number equals the cell's group number; a number with no
    /// named group adds nothing. The spec is a struct, so the changes below affect only the copy
    /// added to strands, not strandGroups.
    /// </summary>
    private void AddMatrixStrand(int group, int row, int column, int direction, int number)
    {
        int index = -1;
        for (int i = 0; i < strandGroups.Count; i++)
        {
            if (strandGroups[i].RowNumber == group)
            {
                index = i;
                break;
            }
        }
        if (index < 0)
            return;

        StrandConstants.StrandSpec strand = strandGroups[index];
        strand.RowDirection = direction;
        // With no explicit row number, direction 0 counts rows from the bottom (row) and direction
        // 1 from the other end (MatrixRowCount - row + 1).
        if (number == pelnovel.Constants.DEF)
            strand.RowNumber = direction == 0 ? row : StrandConstants.MatrixRowCount - row + 1;
        else
            strand.RowNumber = number;

        // Groups with Debonded == 1 place their column in the debonded column list. That list is the one
        // RegisterStrands passes debond lengths with.
        if (strand.Debonded == 1)
            strand.DebondedColumnList = column.ToString();
        else
            strand.ColumnList = column.ToString();
        strands.Add(strand);
    }

    /// <summary>
    /// Patterns come slot 20 first, so matrix row index 0 is slot 20. The direction, number,
    /// spacing and Y arrays use the same order, and so does every per-row list in this class.
    /// </summary>
    private string[] GetRowPatterns()
    {
        return new string[]
        {
            data.Pras20, data.Pras19, data.Pras18, data.Pras17, data.Pras16,
            data.Pras15, data.Pras14, data.Pras13, data.Pras12, data.Pras11,
            data.Pras10, data.Pras09, data.Pras08, data.Pras07, data.Pras06,
            data.Pras05, data.Pras04, data.Pras03, data.Pras02, data.Pras01
        };
    }

    /// <summary>
    /// X spacing texts per matrix row, in the same slot-20-first order.
    /// </summary>
    private string[] GetGridSpacingsX()
    {
        return new string[]
        {
            data.gridSpacingXPras20, data.gridSpacingXPras19, data.gridSpacingXPras18, data.gridSpacingXPras17, data.gridSpacingXPras16,
            data.gridSpacingXPras15, data.gridSpacingXPras14, data.gridSpacingXPras13, data.gridSpacingXPras12, data.gridSpacingXPras11,
            data.gridSpacingXPras10, data.gridSpacingXPras09, data.gridSpacingXPras08, data.gridSpacingXPras07, data.gridSpacingXPras06,
            data.gridSpacingXPras05, data.gridSpacingXPras04, data.gridSpacingXPras03, data.gridSpacingXPras02, data.gridSpacingXPras01
        };
    }

    /// <summary>
    /// Y coordinate texts per matrix row, in the same slot-20-first order.
    /// </summary>
    private string[] GetCoordinatesY()
    {
        return new string[]
        {
            data.coordYPras20, data.coordYPras19, data.coordYPras18, data.coordYPras17, data.coordYPras16,
            data.coordYPras15, data.coordYPras14, data.coordYPras13, data.coordYPras12, data.coordYPras11,
            data.coordYPras10, data.coordYPras09, data.coordYPras08, data.coordYPras07, data.coordYPras06,
            data.coordYPras05, data.coordYPras04, data.coordYPras03, data.coordYPras02, data.coordYPras01
        };
    }

    /// <summary>
    /// Fills matrixCells, the per-row directions and numbers, and the per-row spacing texts. A
    /// row's cells are all DEF when its pattern is null, empty, only separators, or doesn't split
    /// into exactly MatrixColumnCount cells.
    /// </summary>
    private void ReadStrandMatrix()
    {
        int undefined = (int)pelnovel.Constants.DEF;
        // emptyRow is MatrixColumnCount − 1 separators, the text of a row whose cells are all
        // blank.
        string emptyRow = "";
        for (int i = 1; i < StrandConstants.MatrixColumnCount; i++)
            emptyRow += matrixSeparator;

        string[] patterns = GetRowPatterns();
        for (int row = 0; row < StrandConstants.MatrixRowCount; row++)
        {
            string pattern = patterns[row];
            bool filled = false;
            if (pattern != null && pattern != "" && pattern != emptyRow && groupRowNames != null)
            {
                string[] cells = pattern.Split(matrixSeparator);
                if (cells.Length == StrandConstants.MatrixColumnCount)
                {
                    for (int column = 0; column < StrandConstants.MatrixColumnCount; column++)
                    {
                        // With strandsEqual set, every cell takes the group of the row's last
                        // cell. A blank cell can match an unnamed slot in FindGroupNumber;
                        // AddMatrixStrand then finds no group for it.
                        if (data.strandsEqual == 0)
                            matrixCells[row, column] = FindGroupNumber(cells[column]);
                        else
                            matrixCells[row, column] = FindGroupNumber(cells[cells.Length - 1]);
                    }
                    filled = true;
                }
            }
            if (!filled)
            {
                for (int column = 0; column < StrandConstants.MatrixColumnCount; column++)
                    matrixCells[row, column] = undefined;
            }
        }

        int[] directions =
        {
            data.matrixDirrection_20, data.matrixDirrection_19, data.matrixDirrection_18, data.matrixDirrection_17, data.matrixDirrection_16,
            data.matrixDirrection_15, data.matrixDirrection_14, data.matrixDirrection_13, data.matrixDirrection_12, data.matrixDirrection_11,
            data.matrixDirrection_10, data.matrixDirrection_09, data.matrixDirrection_08, data.matrixDirrection_07, data.matrixDirrection_06,
            data.matrixDirrection_05, data.matrixDirrection_04, data.matrixDirrection_03, data.matrixDirrection_02, data.matrixDirrection_01
        };
        int[] numbers =
        {
            data.matrixNumber_20, data.matrixNumber_19, data.matrixNumber_18, data.matrixNumber_17, data.matrixNumber_16,
            data.matrixNumber_15, data.matrixNumber_14, data.matrixNumber_13, data.matrixNumber_12, data.matrixNumber_11,
            data.matrixNumber_10, data.matrixNumber_09, data.matrixNumber_08, data.matrixNumber_07, data.matrixNumber_06,
            data.matrixNumber_05, data.matrixNumber_04, data.matrixNumber_03, data.matrixNumber_02, data.matrixNumber_01
        };
        for (int i = 0; i < StrandConstants.MatrixRowCount; i++)
        {
            matrixDirections[i] = directions[i];
            matrixNumbers[i] = numbers[i];
        }

        string[] spacingsX = GetGridSpacingsX();
        // spacingX 0 keeps the texts as step lists; otherwise each non-empty text is a coordinate
        // list rewritten to steps in place. Empty texts are passed through, since
        // CoordinatesToSpacing needs at least one value when it rewrites.
        if (data.spacingX == 0)
        {
            columnSpacingTexts.AddRange(spacingsX);
        }
        else
        {
            for (int i = 0; i < StrandConstants.MatrixRowCount; i++)
            {
                string text = spacingsX[i];
                if (text != "")
                    CoordinatesToSpacing(ref text, true);
                columnSpacingTexts.Add(text);
            }
        }

        // Y coordinate texts are kept raw; ParseGridSpacing parses them into offset lists.
        rowYOffsetTexts.AddRange(GetCoordinatesY());
    }

    /// <summary>
    /// Takes a 0-based grid row index. It returns the default steps whenever no per-row lists
    /// exist, which is always the case for row input.
    /// </summary>
    private List<double> GetColumnSpacing(int index)
    {
        if (columnSpacingPerRow.Count != 0)
            return (List<double>)columnSpacingPerRow[index];
        return defaultColumnSpacing;
    }

    /// <summary>
    /// True when either end takes its X from the longest segment, which is extension index 1 or 3.
    /// </summary>
    private bool ExtendsToLongestSegment()
    {
        return data.strandExtIndex1 == 1 || data.strandExtIndex1 == 3 || data.strandExtIndex2 == 1 || data.strandExtIndex2 == 3;
    }

    /// <summary>
    /// Returns true when the line at (z, y) hits the solid as a non-degenerate segment that keeps
    /// the minimal border distance. Such a segment replaces longestSegment when it is longer.
    /// Callers use the result to spot usable rows and rely on the side effect to collect the
    /// longest line.
    /// </summary>
    private bool TryUpdateLongestSegment(double z, double y)
    {
        LineSegment segment = GetStrandSegment(z, y);
        if (!IsValidSegment(segment) || !HasBorderClearance(segment, data.minimalBorderDistance))
            return false;
        if (longestSegment == null || pelnovel.Compare.GT(segment.Length(), longestSegment.Length()))
            longestSegment = segment;
        return true;
    }

    /// <summary>
    /// When any strand runs in reverse direction (RowDirection == 1), this finds topRowIndex, the highest
    /// usable row, and renumbers those strands from it. It then moves the per-row spacing and Y
    /// offsets to the renumbered rows. Finally it fills and flips the Y offset lists.
    /// </summary>
    public void ComputeStrandPositions()
    {
        bool hasReversedRows = false;
        double maxY = beamSolid.MaximumPoint.Y;
        int upperRow = 0;
        int lowerRow = 0;
        int sideRow = 0;
        double totalHeight = 0d;
        List<int> flippedRows = new List<int>();

        // Only the longest-segment search runs unless at least one strand has RowDirection 1.
        for (int i = 0; i < strands.Count; i++)
        {
            if (strands[i].RowDirection == 1)
            {
                hasReversedRows = true;
                break;
            }
        }

        if (hasReversedRows)
        {
            // Entry 0 of rowSpacing is 0, so totalHeight is the height of the last grid row above
            // origin.Y.
            for (int i = 0; i < rowSpacing.Count; i++)
                totalHeight += rowSpacing[i];
            double topY = origin.Y + totalHeight;

            // Mode 0 finds the top row geometrically. Each scan walks rows from the top and
            // records the first row where some grid point gives a usable strand; topRowIndex is
            // the highest of these results. Example: steps 0, 50, 50, 50 put rows 3, 2, 1 at 150,
            // 100, 50. If 150 fails and 100 passes, topRowIndex is 2.
            if (data.whichStrandsCreate == 0)
            {
                double z = origin.Z;
                double y = origin.Y + totalHeight;
                bool found = false;
                bool foundSide = false;
                if (placementMode == 2 || placementMode == 3)
                {
                    // Locations 1 and 2 also have a centre-line column at origin.Z, which is
                    // scanned separately as sideRow.
                    if (data.columnLocation == 2 || data.columnLocation == 1)
                    {
                        z = origin.Z;
                        for (int row = rowSpacing.Count - 1; row >= 0; row--)
                        {
                            if (TryUpdateLongestSegment(z, y) && !foundSide)
                            {
                                sideRow = row;
                                foundSide = true;
                            }
                            y -= rowSpacing[row];
                        }
                    }
                    y = origin.Y + totalHeight;
                    for (int row = rowSpacing.Count - 1; row >= 0; row--)
                    {
                        z = origin.Z;
                        List<double> spacing = GetColumnSpacing(row);
                        for (int column = 1; column < spacing.Count; column++)
                        {
                            z += spacing[column];
                            if (TryUpdateLongestSegment(z, y) && !found)
                            {
                                upperRow = row;
                                found = true;
                            }
                        }
                        y -= rowSpacing[row];
                    }
                }

                y = origin.Y + totalHeight;
                if (placementMode == 1 || placementMode == 3)
                {
                    found = false;
                    for (int row = rowSpacing.Count - 1; row >= 0; row--)
                    {
                        z = origin.Z;
                        List<double> spacing = GetColumnSpacing(row);
                        for (int column = 1; column < spacing.Count; column++)
                        {
                            z -= spacing[column];
                            if (TryUpdateLongestSegment(z, y) && !found)
                            {
                                lowerRow = row;
                                found = true;
                            }
                        }
                        y -= rowSpacing[row];
                    }
                }
                topRowIndex = Math.Max(Math.Max(upperRow, lowerRow), sideRow);
            }
            else if (data.whichStrandsCreate == 1)
            {
                // Mode 1 only compares heights and tests no intersection. topRowIndex is the
                // highest row whose height plus the minimal border distance stays below the
                // solid's top Y.
                for (int row = rowSpacing.Count - 1; row >= 0; row--)
                {
                    if (topY + data.minimalBorderDistance < maxY)
                    {
                        topRowIndex = row;
                        break;
                    }
                    topY -= rowSpacing[row];
                }
                // The height scan above doesn't touch longestSegment, so it is searched for
                // separately when an end needs it.
                if (ExtendsToLongestSegment())
                    FindLongestSegment();
            }

            // Reversed strands count down from the top row. With topRowIndex 5, row number 1
            // becomes 5 and row number 2 becomes 4.
            for (int i = 0; i < strands.Count; i++)
            {
                if (strands[i].RowDirection == 1)
                {
                    StrandConstants.StrandSpec strand = strands[i];
                    strand.RowNumber = topRowIndex - strands[i].RowNumber + 1;
                    strands[i] = strand;
                }
            }

            // Moves each matrix row's own spacing and Y offsets to the grid row its strands now
            // occupy. reassignedRows stops a row that already received moved data from being reset
            // to defaults when its own turn comes.
            List<int> reassignedRows = new List<int>();
            for (int i = 0; i < matrixNumbers.Length; i++)
            {
                bool spacingMoved = false;
                if (matrixNumbers[i] != pelnovel.Constants.DEF)
                {
                    if (matrixNumbers[i] <= topRowIndex && matrixNumbers[i] > 0)
                    {
                        // Target is the 0-based grid row: the number minus one for direction 0, or
                        // topRowIndex minus the number for direction 1. Example: topRowIndex 5,
                        // number 2, direction 1 gives 3, the index of row 4, which matches the
                        // renumbering above.
                        int target = matrixDirections[i] == 0 ? matrixNumbers[i] - 1 : topRowIndex - matrixNumbers[i];
                        if (target >= 0)
                        {
                            if (columnSpacingTexts[i] != "")
                            {
                                columnSpacingPerRow[target] = originalColumnSpacing[i];
                                if (!reassignedRows.Contains(i) && i != target && columnSpacingPerRow.Count > 0)
                                    columnSpacingPerRow[i] = defaultColumnSpacing;
                                reassignedRows.Add(target);
                                spacingMoved = true;
                            }
                            if (rowYOffsetTexts[i] != "")
                            {
                                rowYOffsets[target] = originalRowYOffsets[i];
                                if ((spacingMoved || !reassignedRows.Contains(i)) && i != target && rowYOffsets.Count > 0)
                                    rowYOffsets[i] = new List<double>();
                                // Offsets moved to a reversed row are flagged so they are later
                                // measured from the top face.
                                if (matrixDirections[i] != 0 && !flippedRows.Contains(target))
                                    flippedRows.Add(target);
                                reassignedRows.Add(target);
                            }
                        }
                    }
                    else
                    {
                        // A number outside 1..topRowIndex moves nothing. The row's own entries are
                        // reset unless another row already moved data into it.
                        if (!reassignedRows.Contains(i) && columnSpacingPerRow.Count > 0)
                            columnSpacingPerRow[i] = defaultColumnSpacing;
                        if (!reassignedRows.Contains(i) && rowYOffsets.Count > 0)
                            rowYOffsets[i] = new List<double>();
                    }
                }
                else if (matrixDirections[i] == 0)
                {
                    // With no explicit number and direction 0, the row keeps its own original
                    // spacing and offsets.
                    if (columnSpacingTexts[i] != "" && columnSpacingPerRow.Count > 0)
                        columnSpacingPerRow[i] = originalColumnSpacing[i];
                    if (rowYOffsetTexts[i] != "" && rowYOffsets.Count > 0)
                        rowYOffsets[i] = originalRowYOffsets[i];
                }
                else
                {
                    // With no explicit number and direction 1, AddMatrixStrand gave this row the
                    // number MatrixRowCount − i. After the renumbering above, its 0-based grid
                    // index is topRowIndex minus that number. A negative target means the row lies
                    // above the top row, and its entries are only reset.
                    int target = topRowIndex - (matrixNumbers.Length - i);
                    if (target >= 0)
                    {
                        columnSpacingPerRow[target] = originalColumnSpacing[i];
                        rowYOffsets[target] = originalRowYOffsets[i];
                        if (!reassignedRows.Contains(i) && columnSpacingPerRow.Count > 0)
                            columnSpacingPerRow[i] = defaultColumnSpacing;
                        if (!reassignedRows.Contains(i) && rowYOffsets.Count > 0)
                            rowYOffsets[i] = new List<double>();
                    }
                    else
                    {
                        if (!reassignedRows.Contains(i) && columnSpacingTexts[i] != "" && columnSpacingPerRow.Count > 0)
                            columnSpacingPerRow[i] = defaultColumnSpacing;
                        if (!reassignedRows.Contains(i) && rowYOffsetTexts[i] != "" && rowYOffsets.Count > 0)
                            rowYOffsets[i] = new List<double>();
                    }
                    // Rows that end up with explicit offsets are flagged so those offsets are
                    // measured from the top face.
                    if (target >= 0 && !flippedRows.Contains(target) && ((List<double>)rowYOffsets[target]).Count != 0)
                        flippedRows.Add(target);
                }
            }
        }
        else if (ExtendsToLongestSegment())
        {
            FindLongestSegment();
        }

        // A copy turned into running totals: steps 0, 50, 60 give 0, 50, 110, the height of each
        // grid row above origin.Y.
        List<double> cumulativeRows = new List<double>(rowSpacing);
        ToCumulative(ref cumulativeRows);
        // Rows with no explicit offsets get one offset equal to their grid height; list index i −
        // 1 belongs to grid row i. For row input rowYOffsets is empty, so this does nothing.
        for (int i = 1; i <= rowYOffsets.Count; i++)
        {
            if (((List<double>)rowYOffsets[i - 1]).Count == 0 && i < cumulativeRows.Count)
                rowYOffsets[i - 1] = new List<double> { cumulativeRows[i] };
        }

        // Flipped rows measure their offsets from the top of the solid. With a section height of
        // 800, offset 50 becomes 750.
        double height = Distance.PointToPoint(new Point(0d, beamSolid.MaximumPoint.Y, 0d), new Point(0d, beamSolid.MinimumPoint.Y, 0d));
        foreach (int row in flippedRows)
        {
            List<double> offsets = (List<double>)rowYOffsets[row];
            for (int i = 0; i < offsets.Count; i++)
                offsets[i] = height - offsets[i];
            rowYOffsets[row] = offsets;
        }
    }

    /// <summary>
    /// Parses the default column and row steps and, for matrix input, a step list and Y offset list
    /// per matrix row. The leading 0 makes index k address column or row k. X text "100 50" gives
    /// 0, 100, 50, which puts columns at origin.Z + 100 and + 150 in mode 2.
    /// </summary>
    private void ParseGridSpacing()
    {
        pelnovel.Input.ParseFloatList(data.gridSpacingX, ref defaultColumnSpacing);
        defaultColumnSpacing.Insert(0, 0d);
        // Copy taken after the leading 0 is added; rows without their own spacing get this list.
        List<double> defaultSpacing = new List<double>(defaultColumnSpacing);
        pelnovel.Input.ParseFloatList(data.gridSpacingY, ref rowSpacing);
        rowSpacing.Insert(0, 0d);
        // Row input stops here and has no per-row lists.
        if (data.rebarDataSource != 1)
            return;

        string[] spacingsX = GetGridSpacingsX();
        string[] coordinatesY = GetCoordinatesY();
        List<double> values = new List<double>();
        // Rows are added from the last slot backwards and reversed afterwards, leaving index 0 for
        // matrix row 0 (slot 20).
        for (int i = 19; i >= 0; i--)
        {
            // A row whose number is exactly 0 gets the defaults, whatever its texts hold.
            if (matrixNumbers[i] != 0)
            {
                string spacingText = spacingsX[i];
                string yText = coordinatesY[i];
                values = new List<double>();
                if (spacingText != "")
                {
                    // Coordinate input becomes steps here without the text being rewritten. The
                    // leading 0 then aligns the list with defaultColumnSpacing.
                    if (data.spacingX == 0)
                        pelnovel.Input.ParseFloatList(spacingText, ref values);
                    else
                        values = CoordinatesToSpacing(ref spacingText, false);
                    values.Insert(0, 0d);
                    columnSpacingPerRow.Add(new List<double>(values));
                }
                else
                {
                    columnSpacingPerRow.Add(defaultSpacing);
                }

                if (yText != "")
                {
                    values.Clear();
                    pelnovel.Input.ParseFloatList(yText, ref values);
                    // Y offsets are deduplicated and sorted. Each one becomes a separate strand in
                    // the same column in CreateStrands.
                    SortDistinct(ref values);
                    rowYOffsets.Add(new List<double>(values));
                }
                else
                {
                    rowYOffsets.Add(new List<double>());
                }
            }
            else
            {
                columnSpacingPerRow.Add(defaultSpacing);
                rowYOffsets.Add(new List<double>());
            }
        }
        columnSpacingPerRow.Reverse();
        rowYOffsets.Reverse();

        // Pads to one list per grid row so GetColumnSpacing can be called for every index of
        // rowSpacing.
        for (int i = columnSpacingPerRow.Count; i < rowSpacing.Count; i++)
            columnSpacingPerRow.Add(defaultSpacing);

        // Snapshots taken before ComputeStrandPositions rearranges the live lists. The ArrayList
        // copies hold the same inner lists, not copies of them.
        originalColumnSpacing = new ArrayList(columnSpacingPerRow);
        originalRowYOffsets = new ArrayList(rowYOffsets);
    }

    private void ValidateData()
    {
        data.Validate();
    }

    /// <summary>
    /// Records the lowest and highest X among polygon entries whose runtime type name matches a
    /// StringLookup entry; other entries are skipped. The caller's start values of ±50000 must lie
    /// beyond every real X for a hit to be picked.
    /// </summary>
    private void FindExtremePoints(Polygon polygon, ref double minX, ref int minIndex, ref double maxX, ref int maxIndex)
    {
        for (int i = 0; i < polygon.Points.Count; i++)
        {
            if (!polygon.Points[i].GetType().FullName.Equals(StringLookup.LookupString(10993)))
                continue;
            Point point = polygon.Points[i] as Point;
            if (pelnovel.Compare.LT(point.X, minX))
            {
                minX = point.X;
                minIndex = i;
            }
            if (pelnovel.Compare.GT(point.X, maxX))
            {
                maxX = point.X;
                maxIndex = i;
            }
        }
    }

    /// <summary>
    /// Builds the strand line for one grid point by intersecting the solid with a line along X at
    /// (y, z) that reaches 50000 past each end. With no hit, a full-length segment is returned only
    /// when whichStrandsCreate is 1 or forceFullLength is set; otherwise the result is null.
    /// </summary>
    private LineSegment IntersectStrandLine(double z, double y, bool retryWithOffset, bool forceFullLength = false)
    {
        Polygon intersection = new Polygon();
        LineSegment result = null;
        double minX = 50000d;
        double maxX = -50000d;
        int minIndex = 0;
        int maxIndex = 0;
        Point start = new Point(beamSolid.MinimumPoint.X - 50000d, y, z);
        Point end = new Point(beamSolid.MaximumPoint.X + 50000d, y, z);
        ArrayList hits = beamSolid.Intersect(start, end);
        intersection.Points.AddRange(hits);
        FindExtremePoints(intersection, ref minX, ref minIndex, ref maxX, ref maxIndex);

        // A single hit is a grazing contact, so the line is retried just beside the requested
        // point. retryWithOffset is false inside that retry, so it cannot recurse.
        if (intersection.Points.Count == 1 && retryWithOffset)
        {
            intersection.Points.Clear();
            intersection = FindOffsetIntersection(z, y);
            minX = 50000d;
            maxX = -50000d;
            minIndex = 0;
            maxIndex = 0;
            FindExtremePoints(intersection, ref minX, ref minIndex, ref maxX, ref maxIndex);
        }

        // Two or more hits give a segment. Its ends come from the outermost hits for extension
        // index 0 or 2, or from the solid's X range for 1 or 3. Any other index leaves an end
        // null, and the result is null.
        if (intersection.Points.Count >= 2)
        {
            start = null;
            end = null;
            // For indices 1 and 3 the solid's X range is only provisional. CreateStrand replaces
            // it from longestSegment when one exists.
            if (data.strandExtIndex1 == 0 || data.strandExtIndex1 == 2)
                start = new Point(intersection.Points[minIndex] as Point);
            else if (data.strandExtIndex1 == 1 || data.strandExtIndex1 == 3)
                start = new Point(beamSolid.MinimumPoint.X, y, z);

            if (data.strandExtIndex2 == 0 || data.strandExtIndex2 == 2)
                end = new Point(intersection.Points[maxIndex] as Point);
            else if (data.strandExtIndex2 == 1 || data.strandExtIndex2 == 3)
                end = new Point(beamSolid.MaximumPoint.X, y, z);

            if (start != null && end != null)
                result = new LineSegment(start, end);
        }
        else if (intersection.Points.Count == 0)
        {
            if (data.whichStrandsCreate == 1 || forceFullLength)
            {
                start = new Point(beamSolid.MinimumPoint.X, y, z);
                end = new Point(beamSolid.MaximumPoint.X, y, z);
                result = new LineSegment(start, end);
            }
        }
        return result;
    }

    /// <summary>
    /// Always allows the single-hit retry.
    /// </summary>
    private LineSegment GetStrandSegment(double z, double y, bool forceFullLength = false)
    {
        return IntersectStrandLine(z, y, true, forceFullLength);
    }

    /// <summary>
    /// Tries the line shifted by 0.26 in +Z, −Z, +Y and −Y, in that order, and takes the first
    /// shift that gives a segment. Its ends are shifted back by the same amount so they lie on the
    /// requested line. If no shift works, an empty polygon is returned, which the caller treats as
    /// no hit.
    /// </summary>
    private Polygon FindOffsetIntersection(double z, double y)
    {
        Polygon result = new Polygon();
        int direction = 0;
        LineSegment segment = IntersectStrandLine(z + 0.26, y, false);
        if (segment != null)
        {
            direction = 3;
        }
        else
        {
            segment = IntersectStrandLine(z - 0.26, y, false);
            if (segment != null)
            {
                direction = 4;
            }
            else
            {
                segment = IntersectStrandLine(z, y + 0.26, false);
                if (segment != null)
                {
                    direction = 1;
                }
                else
                {
                    segment = IntersectStrandLine(z, y - 0.26, false);
                    if (segment != null)
                        direction = 2;
                }
            }
        }

        if (segment == null || direction == 0)
            return result;

        Point start = segment.Point1;
        Point end = segment.Point2;
        if (direction == 1)
        {
            start.Y -= 0.26;
            end.Y -= 0.26;
        }
        else if (direction == 2)
        {
            start.Y += 0.26;
            end.Y += 0.26;
        }
        else if (direction == 3)
        {
            start.Z -= 0.26;
            end.Z -= 0.26;
        }
        else if (direction == 4)
        {
            start.Z += 0.26;
            end.Z += 0.26;
        }
        result.Points.Add(start);
        result.Points.Add(end);
        return result;
    }

    /// <summary>
    /// whichStrandsCreate 0 requires border clearance, 1 accepts every segment, and any other value
    /// rejects all segments.
    /// </summary>
    private bool IsStrandAllowed(LineSegment segment)
    {
        if (data.whichStrandsCreate == 0)
            return HasBorderClearance(segment, data.minimalBorderDistance);
        return data.whichStrandsCreate == 1;
    }

    /// <summary>
    /// row is the 1-based grid row, and its explicit offsets sit at index row − 1. Without them,
    /// the single offset is the row's cumulative height.
    /// </summary>
    private List<double> GetRowYOffsets(int row, List<double> cumulativeRows)
    {
        if (rowYOffsets.Count > row && ((List<double>)rowYOffsets[row - 1]).Count != 0)
            return (List<double>)rowYOffsets[row - 1];
        return new List<double> { cumulativeRows[row] };
    }

    /// <summary>
    /// Walks the grid in the direction set by placementMode. It creates a strand for every grid
    /// point with a registered spec, once per Y offset of that row. Each step list's first entry is
    /// the leading 0, which is why column loops start at 1.
    /// </summary>
    private void CreateStrands()
    {
        double z = origin.Z;
        double y = origin.Y;
        double debondEnd = 0d;
        double debondStart = 0d;
        string grade = string.Empty;
        double pull = 0d;
        string size = string.Empty;
        int tubeGroupStart = 0;
        int tubeGroupEnd = 0;
        int groupIndex = 0;
        double extensionStart = 0d;
        double extensionEnd = 0d;
        double mirrorExtensionStart = 0d;
        double mirrorExtensionEnd = 0d;
        string comment = string.Empty;
        double mirrorDebondEnd = 0d;
        double mirrorDebondStart = 0d;
        string mirrorGrade = string.Empty;
        double mirrorPull = 0d;
        string mirrorSize = string.Empty;
        int mirrorTubeGroupStart = 0;
        int mirrorTubeGroupEnd = 0;
        int mirrorGroupIndex = 0;
        string mirrorComment = string.Empty;

        // ToCumulative assigns a new list to this local, so rowSpacing itself keeps its step
        // values.
        List<double> cumulativeRows = rowSpacing;
        ToCumulative(ref cumulativeRows);
        // Every strand gets the same numbering start number.
        int startNumber = data.startNumber;

        // In mode 2, z grows by each step from origin.Z. With steps 0, 100, 50 and origin.Z −200,
        // the columns lie at −100 and −50.
        if (placementMode == 2)
        {
            for (int row = 1; row < rowSpacing.Count; row++)
            {
                z = origin.Z;
                List<double> spacing = GetColumnSpacing(row - 1);
                for (int column = 1; column < spacing.Count; column++)
                {
                    z += spacing[column];
                    List<double> offsets = GetRowYOffsets(row, cumulativeRows);
                    // TryGetStrand fills the ref locals from the spec registered for this row and
                    // column. A grid point with no spec is skipped, and so are all its offsets.
                    if (!placementHelper.TryGetStrand(row, column, ref size, ref grade, ref pull, ref debondStart, ref debondEnd, ref tubeGroupStart, ref tubeGroupEnd, ref groupIndex, ref extensionStart, ref extensionEnd, ref comment))
                        continue;
                    foreach (double offset in offsets)
                    {
                        y = origin.Y + offset;
                        LineSegment segment = GetStrandSegment(z, y);
                        if (IsValidSegment(segment) && IsStrandAllowed(segment))
                            CreateStrand(segment, startNumber, size, grade, pull, debondStart, debondEnd, row, column, tubeGroupStart, tubeGroupEnd, groupIndex, extensionStart, extensionEnd, comment);
                    }
                }
            }
        }
        else if (placementMode == 3)
        {
            // In mode 3, zUp and zDown restart at z for every row; z is still origin.Z because
            // this branch never changes it.
            for (int row = 1; row < rowSpacing.Count; row++)
            {
                double zUp = z;
                double zDown = z;
                List<double> offsets = GetRowYOffsets(row, cumulativeRows);
                // Locations 1 and 2 have a centre-line column 0 placed at z itself.
                if (data.columnLocation == 1 || data.columnLocation == 2)
                {
                    if (placementHelper.TryGetStrand(row, 0, ref size, ref grade, ref pull, ref debondStart, ref debondEnd, ref tubeGroupStart, ref tubeGroupEnd, ref groupIndex, ref extensionStart, ref extensionEnd, ref comment))
                    {
                        foreach (double offset in offsets)
                        {
                            y = origin.Y + offset;
                            LineSegment segment = GetStrandSegment(zUp, y);
                            if (IsValidSegment(segment) && IsStrandAllowed(segment))
                                CreateStrand(segment, startNumber, size, grade, pull, debondStart, debondEnd, row, 0, tubeGroupStart, tubeGroupEnd, groupIndex, extensionStart, extensionEnd, comment);
                        }
                    }
                }

                List<double> spacing = GetColumnSpacing(row - 1);
                for (int column = 1; column < spacing.Count; column++)
                {
                    zUp += spacing[column];
                    zDown -= spacing[column];
                    offsets = GetRowYOffsets(row, cumulativeRows);
                    bool upperFound = placementHelper.TryGetStrand(row, column, ref size, ref grade, ref pull, ref debondStart, ref debondEnd, ref tubeGroupStart, ref tubeGroupEnd, ref groupIndex, ref extensionStart, ref extensionEnd, ref comment);
                    bool mirrorFound = false;
                    // The mirror side uses the same column number for locations 1 and 3, and the
                    // negated number for 2 and 4. That matches the negative columns
                    // CreateStrandsFromMatrix gives left-half cells.
                    if (data.columnLocation == 1 || data.columnLocation == 3)
                        mirrorFound = placementHelper.TryGetStrand(row, column, ref mirrorSize, ref mirrorGrade, ref mirrorPull, ref mirrorDebondStart, ref mirrorDebondEnd, ref mirrorTubeGroupStart, ref mirrorTubeGroupEnd, ref mirrorGroupIndex, ref mirrorExtensionStart, ref mirrorExtensionEnd, ref mirrorComment);
                    else if (data.columnLocation == 2 || data.columnLocation == 4)
                        mirrorFound = placementHelper.TryGetStrand(row, -1 * column, ref mirrorSize, ref mirrorGrade, ref mirrorPull, ref mirrorDebondStart, ref mirrorDebondEnd, ref mirrorTubeGroupStart, ref mirrorTubeGroupEnd, ref mirrorGroupIndex, ref mirrorExtensionStart, ref mirrorExtensionEnd, ref mirrorComment);

                    foreach (double offset in offsets)
                    {
                        y = origin.Y + offset;
                        if (upperFound)
                        {
                            LineSegment segment = GetStrandSegment(zUp, y);
                            if (IsValidSegment(segment) && IsStrandAllowed(segment))
                                CreateStrand(segment, startNumber, size, grade, pull, debondStart, debondEnd, row, column, tubeGroupStart, tubeGroupEnd, groupIndex, extensionStart, extensionEnd, comment);
                        }
                        if (mirrorFound)
                        {
                            LineSegment segment = GetStrandSegment(zDown, y);
                            if (IsValidSegment(segment) && IsStrandAllowed(segment))
                                CreateStrand(segment, startNumber, mirrorSize, mirrorGrade, mirrorPull, mirrorDebondStart, mirrorDebondEnd, row, column, mirrorTubeGroupStart, mirrorTubeGroupEnd, mirrorGroupIndex, mirrorExtensionStart, mirrorExtensionEnd, mirrorComment);
                        }
                    }
                }
            }
        }
        else if (placementMode == 1)
        {
            // Mode 1 works like mode 2 but steps toward −Z from the solid's maximum Z.
            for (int row = 1; row < rowSpacing.Count; row++)
            {
                z = origin.Z;
                List<double> spacing = GetColumnSpacing(row - 1);
                for (int column = 1; column < spacing.Count; column++)
                {
                    z -= spacing[column];
                    List<double> offsets = GetRowYOffsets(row, cumulativeRows);
                    if (!placementHelper.TryGetStrand(row, column, ref size, ref grade, ref pull, ref debondStart, ref debondEnd, ref tubeGroupStart, ref tubeGroupEnd, ref groupIndex, ref extensionStart, ref extensionEnd, ref comment))
                        continue;
                    foreach (double offset in offsets)
                    {
                        y = origin.Y + offset;
                        LineSegment segment = GetStrandSegment(z, y);
                        if (IsValidSegment(segment) && IsStrandAllowed(segment))
                            CreateStrand(segment, startNumber, size, grade, pull, debondStart, debondEnd, row, column, tubeGroupStart, tubeGroupEnd, groupIndex, extensionStart, extensionEnd, comment);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Splits on commas when the text contains a particular StringLookup entry, otherwise on
    /// spaces. Each piece is parsed as an integer, and a piece that fails goes to ParseNumberRange;
    /// "1 3-5" gives 1, 3, 4, 5. A plain 0 or negative number is kept whatever allowZero says, and
    /// an empty piece from doubled separators yields nothing.
    /// </summary>
    private List<int> ParseNumberList(string text, bool allowZero)
    {
        List<int> result = new List<int>();
        if (text == null || text.Length == 0)
            return result;

        // The culture's name is the hidden string 10963; where that is no culture name the invariant
        // culture is used.
        CultureInfo culture = CultureInfo.InvariantCulture;
        try { culture = new CultureInfo(StringLookup.LookupString(10963)); } catch (CultureNotFoundException) { }
        string[] parts;
        if (text.Contains(StringLookup.LookupString(10921)))
            parts = text.Split(',');
        else
            parts = text.Split(' ');

        foreach (string part in parts)
        {
            try
            {
                result.Add(int.Parse(part, culture));
            }
            catch
            {
                result.AddRange(ParseNumberRange(part, culture, allowZero));
            }
        }
        return result;
    }

    /// <summary>
    /// Reads a "first-last" range split on '-'. An empty first part makes first negative, and a
    /// later empty part makes last negative: "-2-2" gives −2, −1, 1, 2, plus 0 when allowZero. A
    /// failed parse, a missing bound, or first ≥ last gives an empty list, so "5-3" and "4-4" add
    /// nothing. Parts after the second number are ignored.
    /// </summary>
    private List<int> ParseNumberRange(string text, CultureInfo culture, bool allowZero)
    {
        List<int> result = new List<int>();
        int first = 0;
        int last = 0;
        int firstSign = 1;
        int lastSign = 1;
        bool firstRead = false;
        bool lastRead = false;
        bool firstValid = false;
        bool lastValid = false;

        string[] parts = text.Split('-');
        for (int i = 0; i < parts.Length; i++)
        {
            if (parts[i] == string.Empty && i == 0)
            {
                firstSign = -1;
            }
            else if (parts[i] == string.Empty && i > 0)
            {
                lastSign = -1;
            }
            else if (!firstRead)
            {
                try
                {
                    first = int.Parse(parts[i], culture) * firstSign;
                    firstValid = true;
                }
                catch
                {
                    firstValid = false;
                }
                firstRead = true;
            }
            else if (!lastRead)
            {
                try
                {
                    last = int.Parse(parts[i], culture) * lastSign;
                    lastValid = true;
                }
                catch
                {
                    lastValid = false;
                }
                lastRead = true;
            }
        }

        if (!firstRead || !lastRead || !firstValid || !lastValid || first >= last)
            return result;

        for (int value = first; value < last + 1; value++)
        {
            if (value == 0 && !allowZero)
                continue;
            result.Add(value);
        }
        return result;
    }

    /// <summary>
    /// Inserts one strand along the segment with the given spec, adjusts its ends for extensions,
    /// and adds debonding and tubes. It keeps a record for ApplyStrandAttributes. A null segment or
    /// a failed insert records nothing.
    /// </summary>
    private void CreateStrand(LineSegment segment, int startNumber, string size, string grade, double pull, double debondStart, double debondEnd, int row, int column, int tubeGroupStart, int tubeGroupEnd, int groupIndex, double extensionStart, double extensionEnd, string comment)
    {
        if (segment == null)
            return;

        // Tube counts taken before this strand let the end of the method pick out the tubes made
        // for it.
        int tubePartsBefore = tubeParts.Count;
        int tubeComponentsBefore = tubeComponents.Count;
        StrandConstants.StrandRecord record = default(StrandConstants.StrandRecord);
        Polygon pattern = new Polygon();
        pattern.Points.Add(segment.Point1);
        RebarStrand strand = new RebarStrand();
        strand.Patterns.Add(pattern);
        // New points, so the end adjustments below leave the segment unchanged; the record still
        // uses the segment's section coordinates.
        strand.StartPoint = new Point(segment.Point1.X, segment.Point1.Y, segment.Point1.Z);
        strand.EndPoint = new Point(segment.Point2.X, segment.Point2.Y, segment.Point2.Z);

        // Index 1 takes the longest segment's start X, and 3 takes that X minus extensionStart.
        // Index 2 subtracts extensionStart from this strand's own hit point, so a hit at X 0 with
        // 500 starts at −500. Without a longest segment, indices 1 and 3 keep the solid's minimum
        // X.
        if (longestSegment != null && (data.strandExtIndex1 == 1 || data.strandExtIndex1 == 3))
        {
            if (data.strandExtIndex1 == 1)
                strand.StartPoint.X = longestSegment.Point1.X;
            else
                strand.StartPoint.X = longestSegment.Point1.X - extensionStart;
        }
        if (data.strandExtIndex1 == 2)
            strand.StartPoint.X -= extensionStart;

        // The end follows the same rules, adding extensionEnd instead of subtracting.
        if (longestSegment != null && (data.strandExtIndex2 == 1 || data.strandExtIndex2 == 3))
        {
            if (data.strandExtIndex2 == 1)
                strand.EndPoint.X = longestSegment.Point2.X;
            else
                strand.EndPoint.X = longestSegment.Point2.X + extensionEnd;
        }
        if (data.strandExtIndex2 == 2)
            strand.EndPoint.X += extensionEnd;

        strand.Father = beam;
        strand.Name = data.strandName;
        strand.Class = data.strandClass;
        strand.Size = size;
        strand.NumberingSeries.StartNumber = startNumber;
        strand.NumberingSeries.Prefix = data.strandPrefix;
        strand.Grade = grade;
        strand.PullPerStrand = pull;

        // Each debond length is capped just under half the strand length, so the two zones can't
        // overlap: length 10000 with 6000 requested gives 4999.9.
        if (debondStart != 0d || debondEnd != 0d)
        {
            StrandUnbondingData unbonding = new StrandUnbondingData();
            double length = Math.Abs(strand.EndPoint.X - strand.StartPoint.X);
            if (pelnovel.Compare.LE(length / 2d, debondStart))
                debondStart = length / 2d - 0.1;
            if (pelnovel.Compare.LE(length / 2d, debondEnd))
                debondEnd = length / 2d - 0.1;
            unbonding.FromStart = debondStart;
            unbonding.FromEnd = debondEnd;
            unbonding.MiddleToEnd = 0d;
            unbonding.MiddleToStart = 0d;
            unbonding.StrandIndex = 1;
            strand.Unbondings.Add(unbonding);
            // Tubes follow the adjusted strand line and use the capped lengths, as does the
            // record.
            if (data.tubeAroundDebonding == 1)
                CreateDebondingTubes(new LineSegment(strand.StartPoint, strand.EndPoint), debondStart, debondEnd, tubeGroupStart, tubeGroupEnd);
            record.DebondStart = debondStart;
            record.DebondEnd = debondEnd;
        }

        // A provisional number; ApplyStrandAttributes renumbers the records after sorting.
        record.StrandNumber = strandRecords.Count + 1;
        record.GroupName = "";
        // groupIndex is the 1-based group slot; 0 leaves the name empty.
        if (groupIndex > 0 && groupIndex <= groupRowNames.Count)
            record.GroupName = groupRowNames[groupIndex - 1];
        record.SectionZ = segment.Point1.Z;
        record.SectionY = segment.Point1.Y;
        record.Pull = pull;

        // A failed insert returns before any marker, property or record is made.
        if (!strand.Insert())
            return;

        // Option 3 puts a control point at every strand start, and higher values only at starts
        // with border clearance. Options 1 and 2 draw a temporary cross instead when
        // showTemporaryPoints is above 0.
        if (data.createLinesOnStrandlocations > 2)
        {
            if (data.createLinesOnStrandlocations == 3)
                InsertControlPoint(strand.StartPoint);
            else if (HasBorderClearance(segment, data.minimalBorderDistance))
                InsertControlPoint(strand.StartPoint);
        }
        else if (data.createLinesOnStrandlocations != 0 && data.showTemporaryPoints > 0)
        {
            DrawTemporaryPoint(strand.StartPoint);
        }

        record.Strand = strand;
        // The strand's own comment wins; otherwise the general strand comment is stored under the
        // same property name.
        if (comment != string.Empty)
            strand.SetUserProperty(StringLookup.LookupString(10923), comment);
        else
            strand.SetUserProperty(StringLookup.LookupString(10923), data.strandComment);

        // Two new tubes become the start and end tubes. A single new tube is always stored as
        // StartTube, even when only the end debond length was positive.
        if (tubeParts.Count > 0)
        {
            if (tubeParts.Count - tubePartsBefore == 2)
            {
                record.StartTube = tubeParts[tubeParts.Count - 2];
                record.EndTube = tubeParts[tubeParts.Count - 1];
            }
            else if (tubeParts.Count - tubePartsBefore == 1)
            {
                record.StartTube = tubeParts[tubeParts.Count - 1];
            }
        }
        if (tubeComponents.Count > 0)
        {
            if (tubeComponents.Count - tubeComponentsBefore == 2)
            {
                record.StartTubeComponent = tubeComponents[tubeComponents.Count - 2];
                record.EndTubeComponent = tubeComponents[tubeComponents.Count - 1];
            }
            else if (tubeComponents.Count - tubeComponentsBefore == 1)
            {
                record.StartTubeComponent = tubeComponents[tubeComponents.Count - 1];
            }
        }
        strandRecords.Add(record);
    }

    /// <summary>
    /// Makes up to two tubes along X: one from the start point to startLength past it, and one from
    /// endLength before the end point to the end. A strand from X 0 to 12000 with lengths 1500 and
    /// 1000 gives tubes 0–1500 and 11000–12000. A zero length makes no tube on that side.
    /// </summary>
    private void CreateDebondingTubes(LineSegment segment, double startLength, double endLength, int startGroup, int endGroup)
    {
        if (segment == null)
            return;

        Point startTubeStart = segment.Point1;
        Point startTubeEnd = segment.Point1 + new Point(startLength, 0d, 0d);
        Point endTubeStart = segment.Point2 - new Point(endLength, 0d, 0d);
        Point endTubeEnd = segment.Point2;

        // Group numbers 1–10 become list indices 0–9; anything else, 0 included, uses index 0.
        if (startGroup >= 1 && startGroup <= 10)
            startGroup--;
        else
            startGroup = 0;
        if (endGroup >= 1 && endGroup <= 10)
            endGroup--;
        else
            endGroup = 0;

        string startComment = tubeDebondingSpecs[startGroup].Comment;
        string endComment = tubeDebondingSpecs[endGroup].Comment;

        if (pelnovel.Compare.GT(startLength, 0d))
        {
            // A zero AsComponent builds a beam part from the debonding spec; otherwise the
            // component spec at the same index is inserted.
            if (tubeComponentSpecs[startGroup].AsComponent == 0)
            {
                StrandConstants.TubeDebondingSpec spec = tubeDebondingSpecs[startGroup];
                NumberingSeries partNumber = new NumberingSeries(spec.PartPrefix, spec.PartStartNumber);
                NumberingSeries assemblyNumber = new NumberingSeries(spec.AssemblyPrefix, spec.AssemblyStartNumber);
                CreateTubePart(startTubeStart, startTubeEnd, spec.Class, spec.Material, spec.Name, spec.Profile, startComment, partNumber, assemblyNumber);
            }
            else
            {
                CreateTubeComponent(startTubeStart, startTubeEnd, tubeComponentSpecs[startGroup].ComponentName, tubeComponentSpecs[startGroup].AttributeFile);
            }
        }

        if (pelnovel.Compare.GT(endLength, 0d))
        {
            if (tubeComponentSpecs[endGroup].AsComponent == 0)
            {
                StrandConstants.TubeDebondingSpec spec = tubeDebondingSpecs[endGroup];
                NumberingSeries partNumber = new NumberingSeries(spec.PartPrefix, spec.PartStartNumber);
                NumberingSeries assemblyNumber = new NumberingSeries(spec.AssemblyPrefix, spec.AssemblyStartNumber);
                CreateTubePart(endTubeStart, endTubeEnd, spec.Class, spec.Material, spec.Name, spec.Profile, endComment, partNumber, assemblyNumber);
            }
            else
            {
                CreateTubeComponent(endTubeStart, endTubeEnd, tubeComponentSpecs[endGroup].ComponentName, tubeComponentSpecs[endGroup].AttributeFile);
            }
        }
    }

    private void ClearTubes()
    {
        tubeParts.Clear();
        tubeComponents.Clear();
    }

    /// <summary>
    /// Takes every tube out of the other tubes' assemblies and the beam's assembly, both as
    /// sub-assembly and as secondary. It then connects each tube to the beam with the type
    /// tubeAddAs selects. The lists are emptied at the end, but the strand records still reference
    /// the tubes for ApplyStrandAttributes.
    /// </summary>
    private void AttachTubesToBeam()
    {
        for (int i = 0; i < tubeParts.Count; i++)
        {
            for (int j = 0; j < tubeParts.Count; j++)
            {
                if (i == j)
                    continue;
                RemoveSubAssembly(tubeParts[i], tubeParts[j]);
                RemoveSecondary(tubeParts[i], tubeParts[j]);
            }
            RemoveSubAssembly(beam, tubeParts[i]);
            RemoveSecondary(beam, tubeParts[i]);
        }

        for (int i = 0; i < tubeComponents.Count; i++)
        {
            DetachComponentAssembly(beam, tubeComponents[i]);
            DetachComponentSecondary(beam, tubeComponents[i]);
        }

        // tubeAddAs 0, 1 and 2 map to connection types 3, 2 and 1. Any other value maps to 0, and
        // no connection is made.
        int connectionType;
        if (data.tubeAddAs == 0)
            connectionType = 3;
        else if (data.tubeAddAs == 1)
            connectionType = 2;
        else if (data.tubeAddAs == 2)
            connectionType = 1;
        else
            connectionType = 0;

        if (connectionType != 0)
        {
            Weld weld = new Weld();
            for (int i = 0; i < tubeParts.Count; i++)
                pelnovel.Connection.ConnectPartToPart(beam, tubeParts[i], (pelnovel.Constants.ConnectionType)connectionType, weld);
            for (int i = 0; i < tubeComponents.Count; i++)
                pelnovel.Connection.ConnectPartToPart(beam, tubeComponents[i], (pelnovel.Constants.ConnectionType)connectionType, weld);
        }

        tubeParts.Clear();
        tubeComponents.Clear();
    }

    /// <summary>
    /// Middle depth and plane centre the profile on the line between the two points. Only an
    /// inserted tube gets its comment and enters tubeParts.
    /// </summary>
    private void CreateTubePart(Point start, Point end, int tubeClass, string material, string name, string profile, string comment, NumberingSeries partNumber, NumberingSeries assemblyNumber)
    {
        Beam tube = new Beam();
        tube.StartPoint = start;
        tube.EndPoint = end;
        tube.Class = tubeClass.ToString();
        tube.Material.MaterialString = material;
        tube.Name = name;
        tube.Profile.ProfileString = profile;
        tube.Position.Depth = Position.DepthEnum.MIDDLE;
        tube.Position.Plane = Position.PlaneEnum.MIDDLE;
        tube.AssemblyNumber = assemblyNumber;
        tube.PartNumber = partNumber;
        if (tube.Insert())
        {
            tube.SetUserProperty(StringLookup.LookupString(10923), comment);
            tubeParts.Add(tube);
        }
    }

    /// <summary>
    /// A numeric name selects the component by number, with values above 1000000 reduced by
    /// 1000000, so 1000030 becomes 30. Any other name is used as the component name with number −1.
    /// An empty attribute file name falls back to a fixed StringLookup entry, and only an inserted
    /// component enters tubeComponents.
    /// </summary>
    private void CreateTubeComponent(Point start, Point end, string componentName, string attributeFile)
    {
        Component component = new Component();
        ComponentInput input = new ComponentInput();
        input.AddOneInputPosition(start);
        input.AddOneInputPosition(end);

        int number;
        if (int.TryParse(componentName, out number))
        {
            if (number > 1000000)
                component.Number = number - 1000000;
            else
                component.Number = number;
        }
        else
        {
            component.Name = componentName;
            component.Number = -1;
        }

        if (attributeFile != string.Empty)
            component.LoadAttributesFromFile(attributeFile);
        else
            component.LoadAttributesFromFile(StringLookup.LookupString(11006));
        component.SetComponentInput(input);

        if (component.Insert())
            tubeComponents.Add(component);
    }

    /// <summary>
    /// Registers every spec's columns under the spec's current row number, so it must run after
    /// ComputeStrandPositions has renumbered reversed rows. Plain columns get no debonding and tube
    /// group 0, while debonded columns carry the spec's lengths and groups. allowZero keeps column
    /// 0 inside ranges for locations 1 and 2, the ones with a centre-line column.
    /// </summary>
    private void RegisterStrands()
    {
        bool allowZero = data.columnLocation == 1 || data.columnLocation == 2;
        List<int> columns = new List<int>();
        List<int> debondedColumns = new List<int>();
        for (int i = 0; i < strands.Count; i++)
        {
            columns.Clear();
            debondedColumns.Clear();
            StrandConstants.StrandSpec strand = strands[i];
            columns = ParseNumberList(strand.ColumnList, allowZero);
            debondedColumns = ParseNumberList(strand.DebondedColumnList, allowZero);
            foreach (int column in columns)
                placementHelper.RegisterStrand(strand.RowNumber, column, strand.Size, strand.Grade, strand.PullPerStrand, 0d, 0d, 0, 0, strand.GroupIndex, strand.ExtensionStart, strand.ExtensionEnd, strand.Comment);
            foreach (int column in debondedColumns)
                placementHelper.RegisterStrand(strand.RowNumber, column, strand.Size, strand.Grade, strand.PullPerStrand, strand.DebondStart, strand.DebondEnd, strand.TubeGroupStart, strand.TubeGroupEnd, strand.GroupIndex, strand.ExtensionStart, strand.ExtensionEnd, strand.Comment);
        }
    }

    /// <summary>
    /// A name containing neither of two StringLookup entries is taken as relative to the model
    /// folder. Lines starting with the first entry are skipped. A keyword line sets columnLocation
    /// from its first non-empty value, and an unknown value leaves it unchanged. Two other keyword
    /// lines replace gridSpacingX and gridSpacingY. A file that can't be opened makes the
    /// StreamReader constructor throw, and nothing here catches it.
    /// </summary>
    private void ReadPatternFile()
    {
        string path = "";
        ModelInfo modelInfo = model.GetInfo();
        if (data.fileName.Length > 0)
        {
            if (!data.fileName.Contains(StringLookup.LookupString(10915)) && !data.fileName.Contains(StringLookup.LookupString(10940)))
                path = modelInfo.ModelPath + StringLookup.LookupString(10915) + data.fileName;
            else
                path = data.fileName;
        }
        if (path.Length <= 0)
            return;

        using (TextReader reader = new StreamReader(path))
        {
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                if (line.StartsWith(StringLookup.LookupString(10915)))
                    continue;

                if (line.ToLower().StartsWith(StringLookup.LookupString(10942)))
                {
                    string[] parts = line.Split(' ');
                    if (parts.Length >= 2 && parts[0].ToLower().Equals(StringLookup.LookupString(10942)))
                    {
                        // valueIndex stays 0 if every later token is empty, so the keyword token
                        // itself is then compared.
                        int valueIndex = 0;
                        for (int i = 1; i < parts.Length; i++)
                        {
                            if (parts[i].Length > 0)
                            {
                                valueIndex = i;
                                break;
                            }
                        }
                        string value = parts[valueIndex].ToLower();
                        if (value.Equals(StringLookup.LookupString(10928)))
                            data.columnLocation = 0;
                        else if (value.Equals(StringLookup.LookupString(10895)))
                            data.columnLocation = 1;
                        else if (value.Equals(StringLookup.LookupString(10911)))
                            data.columnLocation = 2;
                        else if (value.Equals(StringLookup.LookupString(10899)))
                            data.columnLocation = 3;
                        else if (value.Equals(StringLookup.LookupString(10877)))
                            data.columnLocation = 4;
                        else if (value.Equals(StringLookup.LookupString(10867)))
                            data.columnLocation = 5;
                    }
                }

                if (line.ToLower().StartsWith(StringLookup.LookupString(10825)))
                {
                    string[] parts = line.Split(' ');
                    if (parts.Length >= 2)
                    {
                        // Every token after the keyword is appended with a StringLookup separator,
                        // including empty tokens from repeated spaces.
                        string spacing = "";
                        for (int i = 1; i < parts.Length; i++)
                            spacing = spacing + parts[i] + StringLookup.LookupString(11540);
                        data.gridSpacingX = spacing;
                    }
                }

                if (line.ToLower().StartsWith(StringLookup.LookupString(10819)))
                {
                    string[] parts = line.Split(' ');
                    if (parts.Length >= 2)
                    {
                        string spacing = "";
                        for (int i = 1; i < parts.Length; i++)
                            spacing = spacing + parts[i] + StringLookup.LookupString(11540);
                        data.gridSpacingY = spacing;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Draws a temporary orange line; a null segment draws nothing.
    /// </summary>
    private void DrawSegment(LineSegment segment)
    {
        if (segment == null)
            return;
        Color color = new Color(1d, 0.5, 0d);
        GraphicsDrawer drawer = new GraphicsDrawer();
        drawer.DrawLineSegment(segment, color);
    }

    private void DrawTemporaryPoint(Point point)
    {
        DrawCross(point, 0.45, 0.24, 0.85);
    }

    /// <summary>
    /// Draws a mark with arms of ±100 along Y and Z, ±20 along X, and two diagonal pairs, then
    /// inserts a control point at the centre. A null point draws nothing.
    /// </summary>
    private void DrawCenterMark(Point point, Color color)
    {
        if (point == null)
            return;
        GraphicsDrawer drawer = new GraphicsDrawer();
        drawer.DrawLineSegment(new LineSegment(new Point(point.X, point.Y - 100d, point.Z), new Point(point.X, point.Y + 100d, point.Z)), color);
        drawer.DrawLineSegment(new LineSegment(new Point(point.X, point.Y, point.Z - 100d), new Point(point.X, point.Y, point.Z + 100d)), color);
        drawer.DrawLineSegment(new LineSegment(new Point(point.X - 20d, point.Y, point.Z), new Point(point.X + 20d, point.Y, point.Z)), color);
        drawer.DrawLineSegment(new LineSegment(new Point(point.X - 15d, point.Y + 15d, point.Z), new Point(point.X + 15d, point.Y - 15d, point.Z)), color);
        drawer.DrawLineSegment(new LineSegment(new Point(point.X + 15d, point.Y + 15d, point.Z), new Point(point.X - 15d, point.Y - 15d, point.Z)), color);
        drawer.DrawLineSegment(new LineSegment(new Point(point.X, point.Y - 15d, point.Z + 15d), new Point(point.X, point.Y + 15d, point.Z - 15d)), color);
        drawer.DrawLineSegment(new LineSegment(new Point(point.X, point.Y + 15d, point.Z + 15d), new Point(point.X, point.Y - 15d, point.Z - 15d)), color);
        InsertControlPoint(point);
    }

    /// <summary>
    /// Draws a cross with arms of ±20 along each axis and diagonals of ±15 in the XY and YZ planes.
    /// </summary>
    private void DrawCross(Point point, double red, double green, double blue)
    {
        if (point == null)
            return;
        Color color = new Color(red, green, blue);
        GraphicsDrawer drawer = new GraphicsDrawer();
        drawer.DrawLineSegment(new LineSegment(new Point(point.X - 20d, point.Y, point.Z), new Point(point.X + 20d, point.Y, point.Z)), color);
        drawer.DrawLineSegment(new LineSegment(new Point(point.X, point.Y - 20d, point.Z), new Point(point.X, point.Y + 20d, point.Z)), color);
        drawer.DrawLineSegment(new LineSegment(new Point(point.X, point.Y, point.Z - 20d), new Point(point.X, point.Y, point.Z + 20d)), color);
        drawer.DrawLineSegment(new LineSegment(new Point(point.X - 15d, point.Y + 15d, point.Z), new Point(point.X + 15d, point.Y - 15d, point.Z)), color);
        drawer.DrawLineSegment(new LineSegment(new Point(point.X + 15d, point.Y + 15d, point.Z), new Point(point.X - 15d, point.Y - 15d, point.Z)), color);
        drawer.DrawLineSegment(new LineSegment(new Point(point.X, point.Y - 15d, point.Z + 15d), new Point(point.X, point.Y + 15d, point.Z - 15d)), color);
        drawer.DrawLineSegment(new LineSegment(new Point(point.X, point.Y + 15d, point.Z + 15d), new Point(point.X, point.Y - 15d, point.Z - 15d)), color);
    }

    /// <summary>
    /// On failure the prompt line shows a localized message; nothing is thrown.
    /// </summary>
    private void InsertControlPoint(Point point)
    {
        ControlPoint controlPoint = new ControlPoint(point);
        if (!controlPoint.Insert())
            Operation.DisplayPrompt(localization.GetText(StringLookup.LookupString(10837)));
    }

    /// <summary>
    /// Draws consecutive edges and closes back to the first point; fewer than two points draw
    /// nothing.
    /// </summary>
    public void DrawPolygonEdges(Polygon polygon)
    {
        if (polygon == null)
            return;
        if (polygon.Points.Count < 2)
            return;

        Point previous = polygon.Points[0] as Point;
        Point current = null;
        for (int i = 1; i < polygon.Points.Count; i++)
        {
            if (previous != null)
            {
                current = polygon.Points[i] as Point;
                DrawSegment(new LineSegment(previous, current));
                previous = current;
            }
        }
        DrawSegment(new LineSegment(current, polygon.Points[0] as Point));
    }

    /// <summary>
    /// Forces a full-length line so grid points outside the solid still give a segment. Option 1
    /// marks every such point, and option 2 only those with border clearance. The cross is drawn at
    /// X 0, in the section plane.
    /// </summary>
    private void MarkStrandLocation(double z, double y)
    {
        LineSegment segment = GetStrandSegment(z, y, true);
        if (!IsValidSegment(segment))
            return;
        bool show = data.createLinesOnStrandlocations == 1 || HasBorderClearance(segment, data.minimalBorderDistance);
        if (show)
            DrawTemporaryPoint(new Point(0d, segment.Point1.Y, segment.Point1.Z));
    }

    /// <summary>
    /// Runs only for line options 1 and 2. Grid lines are always drawn, and crosses at grid points
    /// unless showTemporaryPoints is 1. Crosses use cumulative row heights only, not per-row Y
    /// offsets.
    /// </summary>
    private void DrawStrandLocations()
    {
        if (data.createLinesOnStrandlocations == 0 || data.createLinesOnStrandlocations > 2)
            return;
        DrawGridLines();
        if (data.showTemporaryPoints == 1)
            return;

        double z = origin.Z;
        double y = origin.Y;
        if (placementMode == 2 || placementMode == 3)
        {
            // Locations 1 and 2 also mark the centre-line column at origin.Z on every row.
            if (data.columnLocation == 2 || data.columnLocation == 1)
            {
                for (int row = 1; row < rowSpacing.Count; row++)
                {
                    y += rowSpacing[row];
                    MarkStrandLocation(z, y);
                }
            }
            y = origin.Y;
            for (int row = 1; row < rowSpacing.Count; row++)
            {
                z = origin.Z;
                y += rowSpacing[row];
                List<double> spacing = GetColumnSpacing(row - 1);
                for (int column = 1; column < spacing.Count; column++)
                {
                    z += spacing[column];
                    MarkStrandLocation(z, y);
                }
            }
        }

        y = origin.Y;
        if (placementMode == 1 || placementMode == 3)
        {
            for (int row = 1; row < rowSpacing.Count; row++)
            {
                z = origin.Z;
                y += rowSpacing[row];
                List<double> spacing = GetColumnSpacing(row - 1);
                for (int column = 1; column < spacing.Count; column++)
                {
                    z -= spacing[column];
                    MarkStrandLocation(z, y);
                }
            }
        }
    }

    /// <summary>
    /// rowWidths[0] is the default total width, and rowWidths[k] is the total of per-row list k −
    /// 1. So grid line k is drawn as wide as the spacing CreateStrands uses for grid row k.
    /// </summary>
    private void DrawGridLines()
    {
        double y;
        LineSegment line;
        List<double> rowWidths = new List<double>();
        double defaultWidth = 0d;
        for (int i = 0; i < defaultColumnSpacing.Count; i++)
            defaultWidth += defaultColumnSpacing[i];
        rowWidths.Add(defaultWidth);

        for (int i = 0; i < columnSpacingPerRow.Count; i++)
        {
            double width = 0d;
            List<double> spacing = (List<double>)columnSpacingPerRow[i];
            for (int j = 0; j < spacing.Count; j++)
                width += spacing[j];
            rowWidths.Add(width);
        }

        if (placementMode == 2 || placementMode == 3)
        {
            y = origin.Y;
            for (int i = 0; i < rowSpacing.Count; i++)
            {
                y += rowSpacing[i];
                Point start = new Point(origin.X, y, origin.Z);
                Point end;
                if (i < rowWidths.Count)
                    end = new Point(origin.X, y, origin.Z + rowWidths[i]);
                else
                    end = new Point(origin.X, y, origin.Z + defaultWidth);

                if (data.createLinesOnStrandlocations == 1)
                {
                    if (i == 0)
                    {
                        start.Z -= 200d;
                        end.Z += 200d;
                    }
                    DrawSegment(new LineSegment(start, end));
                }
                else if (data.createLinesOnStrandlocations == 2)
                {
                    line = new LineSegment(start, end);
                    if (pelnovel.Compare.GE(line.Point1.Y, beamSolid.MinimumPoint.Y) && pelnovel.Compare.LE(line.Point1.Y, beamSolid.MaximumPoint.Y))
                    {
                        double low = Math.Max(beamSolid.MinimumPoint.Z, line.Point1.Z);
                        double high = Math.Min(beamSolid.MaximumPoint.Z, line.Point2.Z);
                        if (i == 0)
                        {
                            low -= 200d;
                            high += 200d;
                        }
                        line.Point1.Z = low;
                        line.Point2.Z = high;
                        DrawSegment(line);
                    }
                }
            }
        }

        // The same lines are drawn toward −Z for modes 1 and 3.
        if (placementMode == 1 || placementMode == 3)
        {
            y = origin.Y;
            for (int i = 0; i < rowSpacing.Count; i++)
            {
                y += rowSpacing[i];
                Point start = new Point(origin.X, y, origin.Z);
                Point end;
                if (i < rowWidths.Count)
                    end = new Point(origin.X, y, origin.Z - rowWidths[i]);
                else
                    end = new Point(origin.X, y, origin.Z - defaultWidth);

                if (data.createLinesOnStrandlocations == 1)
                {
                    if (i == 0)
                    {
                        start.Z += 200d;
                        end.Z -= 200d;
                    }
                    DrawSegment(new LineSegment(start, end));
                }
                else if (data.createLinesOnStrandlocations == 2)
                {
                    line = new LineSegment(start, end);
                    if (pelnovel.Compare.GE(line.Point1.Y, beamSolid.MinimumPoint.Y) && pelnovel.Compare.LE(line.Point1.Y, beamSolid.MaximumPoint.Y))
                    {
                        double low = Math.Min(beamSolid.MinimumPoint.Z, line.Point1.Z);
                        double high = Math.Max(beamSolid.MaximumPoint.Z, line.Point2.Z);
                        if (i == 0)
                        {
                            low -= 200d;
                            high += 200d;
                        }
                        line.Point1.Z = low;
                        line.Point2.Z = high;
                        DrawSegment(line);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Projects the strand start onto the section at X 0, where it must lie inside the contour.
    /// With a positive minimal distance, every edge, the closing one included, must also be at
    /// least that distance less 0.26 away; 40 gives a limit of 39.74. A null contour fails, and one
    /// with fewer than two points passes after the inside test.
    /// </summary>
    private bool HasBorderClearance(LineSegment segment, double minimalDistance)
    {
        bool result = true;
        LineSegment probe = new LineSegment(new Point(segment.Point1), new Point(segment.Point2));
        Polygon contour = sectionContour;
        if (contour == null)
            return false;

        probe.Point1.X = 0d;
        if (!IsPointInContour(sectionContourPoints, probe.Point1))
            return false;
        if (minimalDistance <= 0d)
            return true;

        minimalDistance -= 0.26;
        if (contour.Points.Count < 2)
            return result;

        Point previous = contour.Points[0] as Point;
        Point edgeStart = null;
        Point edgeEnd = null;
        LineSegment edge;
        double distance;
        for (int i = 1; i < contour.Points.Count; i++)
        {
            if (previous != null)
            {
                edgeStart = previous;
                edgeEnd = contour.Points[i] as Point;
                edge = new LineSegment(edgeStart, edgeEnd);
                distance = DistanceInSection(edge, probe.Point1);
                if (pelnovel.Compare.LT(distance, minimalDistance))
                    result = false;
                previous = edgeEnd;
            }
        }
        edgeStart = edgeEnd;
        edgeEnd = contour.Points[0] as Point;
        edge = new LineSegment(edgeStart, edgeEnd);
        distance = DistanceInSection(edge, probe.Point1);
        if (pelnovel.Compare.LT(distance, minimalDistance))
            result = false;
        return result;
    }

    /// <summary>
    /// Measures distance in the YZ plane only, with the edge and the point both projected to X 0.
    /// </summary>
    private double DistanceInSection(LineSegment edge, Point point)
    {
        Point start = new Point(0d, edge.Point1.Y, edge.Point1.Z);
        Point end = new Point(0d, edge.Point2.Y, edge.Point2.Z);
        Point projected = new Point(0d, point.Y, point.Z);
        return Distance.PointToLineSegment(projected, new LineSegment(start, end));
    }

    /// <summary>
    /// A null segment, or one whose two ends coincide, is invalid.
    /// </summary>
    private bool IsValidSegment(LineSegment segment)
    {
        if (segment == null)
            return false;
        Point start = segment.Point1;
        Point end = segment.Point2;
        if (pelnovel.Compare.EQ(start.X, end.X) && pelnovel.Compare.EQ(start.Y, end.Y) && pelnovel.Compare.EQ(start.Z, end.Z))
            return false;
        return true;
    }

    /// <summary>
    /// Even-odd test in the YZ plane that counts edge crossings on the −Z side of the point. An
    /// edge counts when one end is strictly below the point's Y and the other at or above it.
    /// includeEdges also accepts points on an edge, and polygons with fewer than three points
    /// contain nothing.
    /// </summary>
    public bool IsPointInPolygon(Polygon polygon, Point point, bool includeEdges)
    {
        int next = 0;
        bool inside = false;
        if (polygon == null || point == null)
            return false;
        if (polygon.Points.Count < 3)
            return false;

        Polygon projected = new Polygon();
        Point projectedPoint = new Point(0d, point.Y, point.Z);
        for (int i = 0; i < polygon.Points.Count; i++)
        {
            Point vertex = new Point(polygon.Points[i] as Point);
            projected.Points.Add(new Point(0d, vertex.Y, vertex.Z));
        }

        for (int i = 0; i < projected.Points.Count; i++)
        {
            next++;
            if (next == projected.Points.Count)
                next = 0;
            Point current = projected.Points[i] as Point;
            Point following = projected.Points[next] as Point;
            if (pelnovel.Compare.LT(current.Y, projectedPoint.Y) && pelnovel.Compare.GE(following.Y, projectedPoint.Y)
                || pelnovel.Compare.LT(following.Y, projectedPoint.Y) && pelnovel.Compare.GE(current.Y, projectedPoint.Y))
            {
                if (pelnovel.Compare.LT(current.Z + (projectedPoint.Y - current.Y) / (following.Y - current.Y) * (following.Z - current.Z), projectedPoint.Z))
                    inside = !inside;
            }
        }

        if (includeEdges && !inside)
        {
            for (int i = 0; i < projected.Points.Count; i++)
            {
                LineSegment edge = new LineSegment(projected.Points[i] as Point, projected.Points[(i + 1) % projected.Points.Count] as Point);
                if (IsPointOnSegment(edge, projectedPoint))
                    return true;
            }
        }
        return inside;
    }

    /// <summary>
    /// Exact test, with no tolerance, of whether a point lies on the segment in Y/Z; callers pass
    /// points at X 0. Segment (Y 0, Z 0)–(Y 0, Z 10) with a point at Z 4 gives 4, within 0..10, and
    /// a Y offset of 0, so true.
    /// </summary>
    private bool IsPointOnSegment(LineSegment segment, Point point)
    {
        if (segment == null || point == null)
            return false;

        Point start = segment.Point1;
        Point end = segment.Point2;
        double length = Distance.PointToPoint(start, end);
        if (end.Z - start.Z == 0d)
        {
            if (end.Y - start.Y == 0d)
                return start.Z == point.Z && start.Y == point.Y;

            double alongY = length * (point.Y - start.Y) / (end.Y - start.Y);
            if (alongY >= 0d && alongY <= length)
                return (end.Z - start.Z) * alongY / length + start.Z - point.Z == 0d;
            return false;
        }

        double alongZ = length * (point.Z - start.Z) / (end.Z - start.Z);
        if (alongZ >= 0d && alongZ <= length)
            return (end.Y - start.Y) * alongZ / length + start.Y - point.Y == 0d;
        return false;
    }

    /// <summary>
    /// Removes every sub-assembly whose main part has the given part's ID from the main part's
    /// assembly, then commits with Modify.
    /// </summary>
    private void RemoveSubAssembly(Part mainPart, Part part)
    {
        Assembly assembly = mainPart.GetAssembly();
        ArrayList subAssemblies = assembly.GetSubAssemblies();
        for (int i = 0; i < subAssemblies.Count; i++)
        {
            Assembly subAssembly = subAssemblies[i] as Assembly;
            ModelObject subMainPart = subAssembly.GetMainPart();
            if (subMainPart.Identifier.ID == part.Identifier.ID)
                assembly.Remove(subAssembly);
        }
        assembly.Modify();
    }

    /// <summary>
    /// Takes the part out of the main part's assembly and commits with Modify.
    /// </summary>
    private void RemoveSecondary(Part mainPart, Part part)
    {
        Assembly assembly = mainPart.GetAssembly();
        ArrayList secondaries = assembly.GetSecondaries();
        for (int i = 0; i < secondaries.Count; i++)
        {
            ModelObject secondary = secondaries[i] as ModelObject;
            if (secondary.Identifier.ID == part.Identifier.ID)
            {
                assembly.Remove(part);
                assembly.Modify();
            }
        }
        assembly.Remove(part);
        assembly.Modify();
    }

    /// <summary>
    /// Works like RemoveSubAssembly but matches the component's ID.
    /// </summary>
    private void RemoveComponentSubAssembly(Assembly assembly, Component component)
    {
        ArrayList subAssemblies = assembly.GetSubAssemblies();
        for (int i = 0; i < subAssemblies.Count; i++)
        {
            Assembly subAssembly = subAssemblies[i] as Assembly;
            ModelObject subMainPart = subAssembly.GetMainPart();
            if (subMainPart.Identifier.ID == component.Identifier.ID)
                assembly.Remove(subAssembly);
        }
        assembly.Modify();
    }

    /// <summary>
    /// Gets the main part's assembly and removes the component's sub-assembly from it.
    /// </summary>
    private void DetachComponentAssembly(Part mainPart, Component component)
    {
        Assembly assembly = mainPart.GetAssembly();
        RemoveComponentSubAssembly(assembly, component);
    }

    /// <summary>
    /// Works like RemoveSecondary but for a component.
    /// </summary>
    private void RemoveComponentSecondary(Assembly assembly, Component component)
    {
        ArrayList secondaries = assembly.GetSecondaries();
        for (int i = 0; i < secondaries.Count; i++)
        {
            ModelObject secondary = secondaries[i] as ModelObject;
            if (secondary.Identifier.ID == component.Identifier.ID)
            {
                assembly.Remove(component);
                assembly.Modify();
            }
        }
        assembly.Remove(component);
        assembly.Modify();
    }

    /// <summary>
    /// Gets the main part's assembly and removes the component from it.
    /// </summary>
    private void DetachComponentSecondary(Part mainPart, Component component)
    {
        Assembly assembly = mainPart.GetAssembly();
        RemoveComponentSecondary(assembly, component);
    }

    /// <summary>
    /// Returns the plane that was current before, so the caller can restore it.
    /// </summary>
    public TransformationPlane SetWorkPlane(Point planeOrigin, Vector axisX, Vector axisY)
    {
        TransformationPlane previous = model.GetWorkPlaneHandler().GetCurrentTransformationPlane();
        TransformationPlane plane = new TransformationPlane(planeOrigin, axisX, axisY);
        model.GetWorkPlaneHandler().SetCurrentTransformationPlane(plane);
        return previous;
    }

    /// <summary>
    /// Returns the 1-based slot of the first group whose row name equals the text, or DEF. An empty
    /// cell text matches the first unnamed slot, and AddMatrixStrand then finds no group with that
    /// number.
    /// </summary>
    private int FindGroupNumber(string rowName)
    {
        int result = (int)pelnovel.Constants.DEF;
        if (groupRowNames.Contains(rowName))
            result = groupRowNames.IndexOf(rowName) + 1;
        return result;
    }

    /// <summary>
    /// Cuts the text at its first '.' or ',', depending on which of two StringLookup entries it
    /// contains; text with neither is returned whole.
    /// </summary>
    private string TrimDecimals(string text)
    {
        if (text.Contains(StringLookup.LookupString(10815)))
            return text.Substring(0, text.IndexOf('.'));
        if (text.Contains(StringLookup.LookupString(10921)))
            return text.Substring(0, text.IndexOf(','));
        return text;
    }

    /// <summary>
    /// Sorts the records, numbers them 1..n in that order, and writes the configured user
    /// properties to each strand and its tubes. It also computes the pull-weighted centre. An empty
    /// property name skips that property. With no records, the default point is returned and
    /// nothing is written.
    /// </summary>
    private Point ApplyStrandAttributes()
    {
        double sumZ = 0d;
        double sumY = 0d;
        double sumPull = 0d;
        int intValue = 0;
        double doubleValue = 0d;
        int undefined = (int)pelnovel.Constants.DEF;
        Point center = new Point();
        if (strandRecords == null || strandRecords.Count <= 0)
            return center;

        strandRecords.Sort(CompareStrandRecords);
        RenumberStrandRecords();
        for (int i = 0; i < strandRecords.Count; i++)
        {
            StrandConstants.StrandRecord record = strandRecords[i];
            if (data.strandConfNum != string.Empty && data.valueUDA != string.Empty)
            {
                // typeUDA picks how valueUDA is stored: 0 as text, 1 as integer text, 2 as double,
                // 3 as integer. A value that fails to parse is not written.
                switch (data.typeUDA)
                {
                    case 0:
                        record.Strand.SetUserProperty(data.strandConfNum, data.valueUDA);
                        break;
                    case 1:
                        if (int.TryParse(data.valueUDA, out intValue))
                            record.Strand.SetUserProperty(data.strandConfNum, TrimDecimals(intValue.ToString()));
                        break;
                    case 2:
                        if (double.TryParse(data.valueUDA, out doubleValue))
                            record.Strand.SetUserProperty(data.strandConfNum, doubleValue);
                        break;
                    case 3:
                        if (int.TryParse(data.valueUDA, out intValue))
                            record.Strand.SetUserProperty(data.strandConfNum, intValue);
                        break;
                }
            }

            if (data.strandNum != string.Empty)
            {
                // typeUDA2 stores the strand number as text for 0, as an integer for 1 and 3, and
                // as a double for 2.
                switch (data.typeUDA2)
                {
                    case 0:
                        record.Strand.SetUserProperty(data.strandNum, TrimDecimals(record.StrandNumber.ToString()));
                        break;
                    case 1:
                        record.Strand.SetUserProperty(data.strandNum, record.StrandNumber);
                        break;
                    case 2:
                        doubleValue = record.StrandNumber;
                        record.Strand.SetUserProperty(data.strandNum, doubleValue);
                        break;
                    case 3:
                        record.Strand.SetUserProperty(data.strandNum, record.StrandNumber);
                        break;
                }
            }

            if (data.groupNum != string.Empty)
                record.Strand.SetUserProperty(data.groupNum, record.GroupName);
            if (data.coordinX != string.Empty)
                record.Strand.SetUserProperty(data.coordinX, record.SectionZ);
            if (data.coordinY != string.Empty)
                record.Strand.SetUserProperty(data.coordinY, record.SectionY);
            if (data.debondLenStart != string.Empty)
                record.Strand.SetUserProperty(data.debondLenStart, record.DebondStart);
            if (data.debondLenEnd != string.Empty)
                record.Strand.SetUserProperty(data.debondLenEnd, record.DebondEnd);

            // Records with a coordinate or pull equal to DEF stay out of the sums. Z −100 with
            // pull 2 and Z 100 with pull 1 give (−200 + 100) / 3 ≈ −33.3 for the centre Z.
            if (record.SectionZ != undefined && record.SectionY != undefined && record.Pull != undefined)
            {
                sumZ += record.SectionZ * record.Pull;
                sumY += record.SectionY * record.Pull;
                sumPull += record.Pull;
            }

            // Tubes get the strand's capped debond lengths under the tube property names.
            if (record.StartTube != null)
            {
                if (data.debondLenStartP != string.Empty)
                    record.StartTube.SetUserProperty(data.debondLenStartP, record.DebondStart);
                if (data.debondLenEndP != string.Empty)
                    record.StartTube.SetUserProperty(data.debondLenEndP, record.DebondEnd);
            }
            if (record.EndTube != null)
            {
                if (data.debondLenStartP != string.Empty)
                    record.EndTube.SetUserProperty(data.debondLenStartP, record.DebondStart);
                if (data.debondLenEndP != string.Empty)
                    record.EndTube.SetUserProperty(data.debondLenEndP, record.DebondEnd);
            }
        }

        center.Z = sumZ / sumPull;
        center.Y = sumY / sumPull;
        center.X = 0d;
        // Pulls were multiplied by PullFactor when read, so dividing by PullFactor gives the total back
        // in input units.
        TotalPull = sumPull / StrandConstants.PullFactor;
        // The beam gets the centre's Z under centerX and its Y under centerY.
        if (data.centerX != string.Empty)
            beam.SetUserProperty(data.centerX, center.Z);
        if (data.centerY != string.Empty)
            beam.SetUserProperty(data.centerY, center.Y);
        if (data.totalForcesValue != string.Empty)
            beam.SetUserProperty(data.totalForcesValue, TotalPull);
        return center;
    }

    /// <summary>
    /// Orders by Y, then Z, both ascending, so numbering runs row by row and then by Z within a
    /// row. List.Sort is not stable, so records equal in both keys keep no particular order.
    /// </summary>
    private int CompareStrandRecords(StrandConstants.StrandRecord first, StrandConstants.StrandRecord second)
    {
        if (first.SectionY < second.SectionY)
            return -1;
        if (first.SectionY > second.SectionY)
            return 1;
        if (first.SectionZ < second.SectionZ)
            return -1;
        if (first.SectionZ > second.SectionZ)
            return 1;
        return 0;
    }

    /// <summary>
    /// Records are structs, so each changed copy is written back.
    /// </summary>
    private void RenumberStrandRecords()
    {
        for (int i = 0; i < strandRecords.Count; i++)
        {
            StrandConstants.StrandRecord record = strandRecords[i];
            record.StrandNumber = i + 1;
            strandRecords[i] = record;
        }
    }

    /// <summary>
    /// Keeps the first of each exactly equal value, then sorts ascending: 50, 20, 50 becomes 20,
    /// 50.
    /// </summary>
    private void SortDistinct(ref List<double> values)
    {
        if (values.Count <= 0)
            return;
        List<double> result = new List<double>();
        result.Add(values[0]);
        for (int i = 1; i < values.Count; i++)
        {
            if (!result.Contains(values[i]))
                result.Add(values[i]);
        }
        result.Sort();
        values = result;
    }

    /// <summary>
    /// Replaces the list with a new list of running totals: 0, 40, 60 becomes 0, 40, 100. An empty
    /// list is left as it is.
    /// </summary>
    private void ToCumulative(ref List<double> values)
    {
        if (values.Count <= 0)
            return;
        List<double> result = new List<double>();
        result.Add(values[0]);
        double sum = values[0];
        for (int i = 1; i < values.Count; i++)
        {
            sum += values[i];
            result.Add(sum);
        }
        values = result;
    }

    /// <summary>
    /// Turns coordinates into steps: they are sorted, the first step is the first coordinate, and
    /// each later step is the gap to the previous one, so "300 100 200" gives 100, 100, 100. With
    /// rewriteText, the text becomes the steps joined by a StringLookup separator, with commas
    /// turned into dots. That path reads spacings[0], so it needs at least one parsed value.
    /// </summary>
    private List<double> CoordinatesToSpacing(ref string text, bool rewriteText)
    {
        List<double> coordinates = new List<double>();
        List<double> spacings = new List<double>();
        if (text != "")
        {
            pelnovel.Input.ParseFloatList(text, ref coordinates);
            coordinates.Sort();
            if (coordinates.Count > 0)
            {
                double step = coordinates[0];
                spacings.Add(step);
                double position = step;
                for (int i = 1; i < coordinates.Count; i++)
                {
                    step = coordinates[i] - position;
                    position += step;
                    spacings.Add(step);
                }
            }
        }

        if (rewriteText)
        {
            text = spacings[0].ToString();
            for (int i = 1; i < spacings.Count; i++)
                text = text + StringLookup.LookupString(11540) + spacings[i].ToString();
            text = text.Replace(',', '.');
        }
        return spacings;
    }

    /// <summary>
    /// Runs the same grid scans as ComputeStrandPositions, but only to keep the longest usable
    /// segment. It does nothing for a whichStrandsCreate other than 0 or 1.
    /// </summary>
    private void FindLongestSegment()
    {
        double totalHeight = 0d;
        for (int i = 0; i < rowSpacing.Count; i++)
            totalHeight += rowSpacing[i];

        if (data.whichStrandsCreate != 0 && data.whichStrandsCreate != 1)
            return;

        double z = origin.Z;
        double y = origin.Y + totalHeight;
        if (placementMode == 2 || placementMode == 3)
        {
            if (data.columnLocation == 2 || data.columnLocation == 1)
            {
                z = origin.Z;
                for (int row = rowSpacing.Count - 1; row >= 0; row--)
                {
                    TryUpdateLongestSegment(z, y);
                    y -= rowSpacing[row];
                }
            }
            y = origin.Y + totalHeight;
            for (int row = rowSpacing.Count - 1; row >= 0; row--)
            {
                z = origin.Z;
                List<double> spacing = GetColumnSpacing(row);
                for (int column = 1; column < spacing.Count; column++)
                {
                    z += spacing[column];
                    TryUpdateLongestSegment(z, y);
                }
                y -= rowSpacing[row];
            }
        }

        y = origin.Y + totalHeight;
        if (placementMode == 1 || placementMode == 3)
        {
            for (int row = rowSpacing.Count - 1; row >= 0; row--)
            {
                z = origin.Z;
                List<double> spacing = GetColumnSpacing(row);
                for (int column = 1; column < spacing.Count; column++)
                {
                    z -= spacing[column];
                    TryUpdateLongestSegment(z, y);
                }
                y -= rowSpacing[row];
            }
        }
    }

    /// <summary>
    /// Cuts the part with a YZ plane at each distinct vertex X and keeps the first polygon of each
    /// cut, rounded to four decimals. All of them are then flattened to X 0, deduplicated and
    /// merged by union, starting from the polygon with the fewest points. A union that returns
    /// nothing leaves the running contour unchanged, and with no section at all an empty polygon is
    /// returned.
    /// </summary>
    private Polygon GetSectionContour(Part part)
    {
        Polygon contour = new Polygon();
        ArrayList sections;
        List<double> processedX = new List<double>();
        List<Polygon> sectionPolygons = new List<Polygon>();
        Point planeOrigin = new Point(0d, 0d, 0d);
        // The plane is defined by three points: the vertex, and points 1000 away along Y and along
        // Z at the same X.
        Point planePointY = new Point(0d, 1000d, 0d);
        Point planePointZ = new Point(0d, 0d, 1000d);
        pelnovel.Intersect.PlaneSolidIntersect intersector = new pelnovel.Intersect.PlaneSolidIntersect(model);

        List<Point> vertices = GetSolidVertices(part);
        for (int i = 0; i < vertices.Count; i++)
        {
            planeOrigin = vertices[i];
            planePointY.X = planeOrigin.X;
            planePointZ.X = planeOrigin.X;
            // X values are compared exactly, so a vertex position shared by several faces is only
            // cut once.
            if (processedX.Contains(planeOrigin.X))
                continue;

            sections = intersector.PlaneIntersectPolygonsWithHoles(part, planeOrigin, planePointY, planePointZ, Solid.SolidCreationTypeEnum.FITTED);
            if (sections.Count > 0)
            {
                Polygon section = ToRoundedPolygon((sections[0] as ArrayList)[0] as ArrayList);
                RemoveCollinearPoints(ref section);
                if (!sectionPolygons.Contains(section))
                    sectionPolygons.Add(section);
            }
            processedX.Add(planeOrigin.X);
        }

        FlattenToSectionPlane(ref sectionPolygons);
        RemoveDuplicatePolygons(ref sectionPolygons);
        sectionPolygons.Sort(ComparePolygonsByPointCount);

        pelnovel.PolygonOperation polygonOperation = new pelnovel.PolygonOperation();
        pelnovel.SetPlane setPlane = new pelnovel.SetPlane(model);
        for (int i = 0; i < sectionPolygons.Count; i++)
            setPlane.AddPolygons(new Polygon[] { sectionPolygons[i] });

        if (sectionPolygons.Count <= 0)
            return contour;

        setPlane.Begin(new Point(0d, 0d, 0d), new Vector(0d, 1d, 0d), new Vector(0d, 0d, 1d));
        contour = sectionPolygons[0];
        bool merged = false;
        for (int i = 1; i < sectionPolygons.Count; i++)
        {
            List<pelnovel.PolygonOperation.PolygonWithHoles> union = polygonOperation.PolygonOperations(contour, sectionPolygons[i], pelnovel.PolygonOperation.PolygonOperationsEnum.UNION);
            if (union.Count > 0)
            {
                contour = union[0].contourPolygon;
                merged = true;
            }
        }
        if (merged)
            setPlane.AddPolygons(new Polygon[] { contour });
        RemoveCollinearPoints(ref contour);
        setPlane.End();
        RemoveCollinearPoints(ref contour);
        return contour;
    }

    /// <summary>
    /// Collects every vertex of every loop of every face; a shared vertex appears once per loop.
    /// </summary>
    private List<Point> GetSolidVertices(Part part)
    {
        List<Point> vertices = new List<Point>();
        Solid solid = part.GetSolid();
        FaceEnumerator faces = solid.GetFaceEnumerator();
        while (faces.MoveNext())
        {
            Face face = faces.Current;
            if (face == null)
                continue;
            LoopEnumerator loops = face.GetLoopEnumerator();
            while (loops.MoveNext())
            {
                Loop loop = loops.Current;
                if (loop == null)
                    continue;
                VertexEnumerator vertexEnumerator = loop.GetVertexEnumerator();
                while (vertexEnumerator.MoveNext())
                {
                    Point vertex = vertexEnumerator.Current;
                    if (vertex != null)
                        vertices.Add(vertex);
                }
            }
        }
        return vertices;
    }

    /// <summary>
    /// Uses the same even-odd crossing rule in Y/Z as IsPointInPolygon, without the edge check; X
    /// is ignored.
    /// </summary>
    private bool IsPointInContour(List<Point> contour, Point point)
    {
        bool inside = false;
        for (int i = 0; i < contour.Count; i++)
        {
            int next = i + 1;
            if (next == contour.Count)
                next = 0;
            if ((pelnovel.Compare.LT(contour[i].Y, point.Y) && pelnovel.Compare.GE(contour[next].Y, point.Y))
                || (pelnovel.Compare.LT(contour[next].Y, point.Y) && pelnovel.Compare.GE(contour[i].Y, point.Y)))
            {
                double deltaY = point.Y - contour[i].Y;
                double edgeY = contour[next].Y - contour[i].Y;
                double edgeZ = contour[next].Z - contour[i].Z;
                if (pelnovel.Compare.LT(contour[i].Z + deltaY / edgeY * edgeZ, point.Z))
                    inside = !inside;
            }
        }
        return inside;
    }

    /// <summary>
    /// Removes later polygons equal to an earlier one. j steps back after a removal so the element
    /// shifted into its place is also checked, and equality needs the same points in the same
    /// order.
    /// </summary>
    private void RemoveDuplicatePolygons(ref List<Polygon> polygons)
    {
        for (int i = 0; i < polygons.Count - 1; i++)
        {
            for (int j = i + 1; j < polygons.Count; j++)
            {
                if (ArePolygonsEqual(polygons[i], polygons[j]))
                {
                    polygons.Remove(polygons[j]);
                    j--;
                }
            }
        }
    }

    /// <summary>
    /// Keeps a vertex only when the unit direction of the edge arriving at it differs from the edge
    /// leaving it; polygons with three or fewer points are kept whole. The last vertex is compared
    /// with the closing edge in either orientation.
    /// </summary>
    private void RemoveCollinearPoints(ref Polygon polygon)
    {
        if (polygon.Points.Count <= 3)
            return;

        Polygon result = new Polygon();
        int last = polygon.Points.Count - 1;
        Vector following = new Vector((polygon.Points[0] as Point) - (polygon.Points[last] as Point));
        following.Normalize();
        Vector current = new Vector((polygon.Points[1] as Point) - (polygon.Points[0] as Point));
        current.Normalize();
        if (!current.Equals(following))
            result.Points.Add(polygon.Points[0] as Point);

        for (int i = 2; i < polygon.Points.Count; i++)
        {
            following = new Vector((polygon.Points[i] as Point) - (polygon.Points[i - 1] as Point));
            following.Normalize();
            if (!current.Equals(following))
                result.Points.Add(polygon.Points[i - 1] as Point);
            current = following;
        }

        following = new Vector((polygon.Points[last] as Point) - (polygon.Points[0] as Point));
        following.Normalize();
        if (!current.Equals(following) && !current.Equals(following * -1d))
            result.Points.Add(polygon.Points[last] as Point);
        polygon = result;
    }

    /// <summary>
    /// Replaces every point with a copy at X 0, so all sections lie in one plane before they are
    /// compared and merged.
    /// </summary>
    private void FlattenToSectionPlane(ref List<Polygon> polygons)
    {
        for (int i = 0; i < polygons.Count; i++)
        {
            Polygon polygon = polygons[i];
            for (int j = 0; j < polygon.Points.Count; j++)
            {
                Point point = new Point(polygon.Points[j] as Point);
                point.X = 0d;
                polygon.Points[j] = point;
            }
            polygons[i] = polygon;
        }
    }

    /// <summary>
    /// Orders polygons by point count, ascending.
    /// </summary>
    private int ComparePolygonsByPointCount(Polygon first, Polygon second)
    {
        if (first.Points.Count == second.Points.Count)
            return 0;
        if (first.Points.Count > second.Points.Count)
            return 1;
        return -1;
    }

    /// <summary>
    /// Equal only when both have the same count and match point by point in the same order.
    /// </summary>
    private bool ArePolygonsEqual(Polygon first, Polygon second)
    {
        if (pelnovel.Compare.NE(first.Points.Count, second.Points.Count))
            return false;
        for (int i = 0; i < first.Points.Count; i++)
        {
            if (!pelnovel.Geo.CompareTwoPoints3D(first.Points[i] as Point, second.Points[i] as Point))
                return false;
        }
        return true;
    }

    /// <summary>
    /// Rounds the given points in place to four decimals; Math.Round's default rounds halves to
    /// even. It then collects them into a polygon.
    /// </summary>
    private Polygon ToRoundedPolygon(ArrayList points)
    {
        Polygon result = new Polygon();
        for (int i = 0; i < points.Count; i++)
        {
            Point point = points[i] as Point;
            point.X = Math.Round(point.X, 4);
            point.Y = Math.Round(point.Y, 4);
            point.Z = Math.Round(point.Z, 4);
            result.Points.Add(point);
        }
        return result;
    }

    /// <summary>
    /// Draws a closed outline; DrawColoredSegment turns a null color into orange.
    /// </summary>
    public void DrawColoredPolygon(Polygon polygon, Color color = null)
    {
        if (polygon == null)
            return;
        if (polygon.Points.Count < 2)
            return;

        Point previous = polygon.Points[0] as Point;
        Point current = null;
        for (int i = 1; i < polygon.Points.Count; i++)
        {
            if (previous != null)
            {
                current = polygon.Points[i] as Point;
                DrawColoredSegment(new LineSegment(previous, current), color);
                previous = current;
            }
        }
        DrawColoredSegment(new LineSegment(current, polygon.Points[0] as Point), color);
    }

    private void DrawColoredSegment(LineSegment segment, Color color = null)
    {
        if (segment == null)
            return;
        if (color == null)
            color = new Color(1d, 0.5, 0d);
        GraphicsDrawer drawer = new GraphicsDrawer();
        drawer.DrawLineSegment(segment, color);
    }
}
